/*
 * Validates the incomplete-cheque form before it is saved, printed or confirmed, and returns false
 * after showing a message and moving focus to the offending control or grid cell. It first checks
 * the selected account and cheque book against the database. It then scans every grid row,
 * recording the first failure as a status code in intCounter and stopping the scan there. The mode
 * is read from the label lblSearchMode, and some checks apply only in Save, Print or Confirm mode.
 * In Print mode it also stores the book's design id in CP.T_pCHEQUE_DESIGN_ID as a side effect.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.Services.Protocols;
using Microsoft.VisualBasic.Compatibility.VB6;
using ADODB;
using DGControl;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;
using ChequePrinting.Help;
using AxMSHierarchicalFlexGridLib;

namespace ChequePrinting.FormTrn
{
	public partial class TrnIncompleteCheque : GenForm
	{
		#region Form Methods

		bool ValidateFields()
		{

			try
			{
				//check if account has been selected
				if (!(cmbAccount.SelectedIndex > 0))
				{
					cmnService.J_UserMessage("Account - Not Found");
					return false;
				}

				//Check if Cheque Book ID has been selected
				if (cmbStartingChequeNo.SelectedIndex <= 0)
				{
					cmnService.J_UserMessage("Cheque Book ID - cannot be blank");
					cmbStartingChequeNo.Select();
					return false;
				}

				//a cheque design must exist for an unblocked cheque book before printing
				if ((lblSearchMode.Text == "Print Mode"))
				{
					// In Print Mode the book must be unblocked and have a design id; a zero result
					// stops validation.
					this.strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
                    if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL))) == 0)
					{
                        cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.");
						return false;
					}
				}

				//Check if Cheque Book ID is valid
				this.strSQL = "SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID =" + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
                // A cheque book id with no matching header row gives 0 and is rejected.
                if (Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL)))) == "" || Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL)))) == "0")
				{
                    cmnService.J_UserMessage("Invalid Cheque Book No.");
					cmbStartingChequeNo.Select();
					return false;
				}

				// Counts headers that match both the chosen account and the chosen book, so a book
				// under another account is rejected.
				this.strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_HEADER WHERE ACCOUNT_ID = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " AND CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL))) == 0)
				{
                    cmnService.J_UserMessage("Starting Cheque No. : " + cmbStartingChequeNo.Text.Trim() + " is not under Account No. : " + txtAccountNo.Text.Trim() + "");
					cmbStartingChequeNo.Select();
					return false;
				}

				// intCounter holds the result code: 0 means no row had data, 10 means data was
				// found, and other values name the first error. intCounter2 stays on the failing
				// row after a break, so later code can move the grid cursor there.
				int intCounter = 0;
				int intCounter2 = 0;

				string strPayeeName = "";
				string strPayDate = "";
				string strBillsClaimedFor = "";
				string strChequeNo = "";
				double dblAmount = 0;
				double dblNotAboveAmt = 0;

				// Row 0 is skipped because data starts at row 1; columns used are 1 cheque no, 3
				// payee, 5 amount, 6 not-above amount, 7 date and 9 bills claimed for.
				for (intCounter2 = 1; intCounter2 <= flxgrdDetails.Rows - 1; intCounter2++)
				{
					// An empty cell, or the bare mask "/  /", is marked with the lowercase "null"
					// marker that later checks test for.
					if (flxgrdDetails.get_TextMatrix(intCounter2, 7) == "" || flxgrdDetails.get_TextMatrix(intCounter2, 7).Trim() == "/  /")
						strPayDate = "null";
					else
						strPayDate = flxgrdDetails.get_TextMatrix(intCounter2, 7).Trim();

					if (strPayDate == "")
						strPayDate = "NULL";

					strPayeeName = Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter2, 3).Trim() == "")?"":String.Concat(flxgrdDetails.get_TextMatrix(intCounter2, 3).Trim()));
					dblAmount = Convert.ToDouble((flxgrdDetails.get_TextMatrix(intCounter2, 5) == "")?"0":String.Concat(flxgrdDetails.get_TextMatrix(intCounter2, 5)));
					dblNotAboveAmt = Convert.ToDouble((flxgrdDetails.get_TextMatrix(intCounter2, 6) == "")?"0":String.Concat(flxgrdDetails.get_TextMatrix(intCounter2, 6)));
					strChequeNo = Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter2, 1) == "")?"":String.Concat(flxgrdDetails.get_TextMatrix(intCounter2, 1)));
					strBillsClaimedFor = Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter2, 9).Trim() == "")?"":String.Concat(flxgrdDetails.get_TextMatrix(intCounter2, 9).Trim()));

					// In Save Mode a not-above amount above zero fails with code 2.
					if (lblSearchMode.Text == "Save Mode")
					{
						//Check if not above amt has been entered for FromMode = "Save"
						if (dblNotAboveAmt > 0)
						{
							intCounter = 2;
							break;
						}
					}

					//Check if date is valid
					if (strPayDate != "null")
					{
						// Only rows that actually carry a date are validated.
						if (!dtService.J_IsDateValid(strPayDate))
						{
							intCounter = 4;
							break;
						}
					}

					//in some cases strPayDate = "null" OR dblNotAboveAmt = 0 - 
					//so we have to see that combination does not exist.
					//atleast one should have a value
					if (strPayDate != "null" || strPayeeName != "" || dblAmount != 0)
						intCounter = 10;

					if (strPayDate != "null" || strPayeeName != "" || dblNotAboveAmt != 0)
						intCounter = 10;

					// A row with date, payee and a positive amount is complete, so it fails with
					// code 11. For example, payee "X" and amount 500 with no date stays at 10 and
					// passes.
					if (strPayDate != "null" && strPayeeName != "" && dblAmount > 0)
					{
						intCounter = 11;
						break;
					}


					//if "Not Over" field of the Cheque Design Format has been dfeactivated then dont print the Incompleye Cheque with this design format
					if ((lblSearchMode.Text == "Print Mode"))
					{
						// The design-format check runs only in Print Mode with rbnPrint checked
						// and a not-above amount above zero.
						if ((rbnPrint).Checked)
						{
							if ((dblNotAboveAmt > 0))
							{
								strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
								// The design id is written to the shared CP field before being
								// used to read NOT_OVER_VISIBLE.
								CP.T_pCHEQUE_DESIGN_ID = cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
									if (CP.T_pCHEQUE_DESIGN_ID > 0)
								{
										strSQL = "SELECT NOT_OVER_VISIBLE FROM MST_CHEQUE_DESIGN WHERE CHEQUE_DESIGN_ID = " + CP.T_pCHEQUE_DESIGN_ID + "";
                                        // A value of 0 means the design hides the not-over field,
                                        // so the row fails with code 12.
                                        if (cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
									{
										intCounter = 12;
										break;
									}
								}

							}
						}
					}

					// Only rows with text in bills-claimed-for are checked. The cheque number must
					// parse as a long and exist in this book, or the code is 7; a nonzero
					// CHEQUE_FLAG gives code 8.
					if (lblSearchMode.Text == "Confirm Mode")
					{
						//Check if Cheque No. is valid
						//Check if Cheque No. has been used already

						if (strBillsClaimedFor != "")
						{
							long lngChequeNo;
							if (!long.TryParse(strChequeNo.Trim(), out lngChequeNo))
							{
								intCounter = 7;
								break;
							}

							this.strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND CHEQUE_NO = " + lngChequeNo + "";
                            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL))) == 0)
							{
								intCounter = 7;
								break;
							}

							this.strSQL = "SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND CHEQUE_NO = " + lngChequeNo + "";
                            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL))) != 0)
							{
								intCounter = 8;
								break;
							}
						}
					}
				}


				// Code 0 means no row held any data. Confirm Mode points at column 9 and the other
				// modes open the editor at column 3.
				if (intCounter == 0)
				{
					if (lblSearchMode.Text == "Confirm Mode")
					{
                        cmnService.J_UserMessage("No records Selected.");
						flxgrdDetails.Col = 9;
						flxgrdDetails.Row = 1;
						flxgrdDetails.Select();
						return false;
					}
					else
					{
						cmnService.J_UserMessage("Please create an Incomplete Cheque");
						flxgrdDetails.Col = 3;
						flxgrdDetails.Row = 1;
						setTextBoxInGrid();
						return false;
					}
				}
				else if (intCounter == 2)
				{
                    cmnService.J_UserMessage("No value should be given in 'Not Above Amt' in case of <Manual Cheques>");
					flxgrdDetails.Col = 6;
					flxgrdDetails.Row = intCounter2;
					setTextBoxInGrid();
					return false;
				}
				else if (intCounter == 7)
				{
                    cmnService.J_UserMessage("Invalid Cheque No.");
					flxgrdDetails.Col = 1;
					flxgrdDetails.Row = intCounter2;
					setTextBoxInGrid();
					return false;
				}
				else if (intCounter == 8)
				{
                    cmnService.J_UserMessage("Cheque No. already used");
					flxgrdDetails.Col = 1;
					flxgrdDetails.Row = intCounter2;
					setTextBoxInGrid();
					return false;
				}
				else if (intCounter == 4)
				{
                    cmnService.J_UserMessage("Enter valid Cheque Date");
					flxgrdDetails.Col = 7;
					flxgrdDetails.Row = intCounter2;
					setTextBoxInGrid();
					return false;
				}
				else if (intCounter == 11)
				{
                    cmnService.J_UserMessage("It is not a Incomplete Cheque");
					flxgrdDetails.Col = 3;
					flxgrdDetails.Row = intCounter2;
					setTextBoxInGrid();
					return false;
				}
				else if (intCounter == 12)
				{
                    cmnService.J_UserMessage("The 'Not Over..' field has been deactivated in the Cheque Design Format, so you cannot print this cheque.");
					flxgrdDetails.Col = 6;
					flxgrdDetails.Row = intCounter2;
					setTextBoxInGrid();
					return false;
				}

				// Reached with intCounter at 10, since every code set before a break returns false
				// above.
				return true;
			}
			catch (Exception ex)
			{
                cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}
		#endregion
	}
}
