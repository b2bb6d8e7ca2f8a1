/*
 * Checks the cheque-printing form before it acts. First it checks the account and cheque-book
 * selections against the cheque book tables. Then it scans the detail grid row by row, checking
 * payee, amount, date and cheque number according to the mode shown in lblSearchMode. The first
 * failing row stops the scan with a numeric status, which becomes a message, and the grid cursor
 * moves to the failing cell. Queries are built in the shared strSQL field and run through
 * dmlService, while CP settings control the date range check, warn-only prompting and the
 * re-entered amount match.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using JAYA.VB;
using ChequePrinting.FormGen;
using ChequePrinting.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace ChequePrinting.FormTrn
{
	public partial class TrnPrintCheque : ChequePrinting.FormGen.GenForm
	{

		#region "--Event handelers--"

		#endregion
		#region "--Variables--"

		/// <summary>
		/// Reused by every query in ValidateFields. Each query overwrites it before running, so
		/// between calls it holds only the last query built.
		/// </summary>
		string strSQL = string.Empty;
		#endregion
		#region "--Service Methods--"
		/// <summary>
		/// Shows a message and returns false at the first failed check. Returns true when no check
		/// fails and the grid scan ends on a status that has no message below.
		/// </summary>
		private bool ValidateFields()
		{
			try
			{

				// Index 0 counts as no selection, so a real choice must be at index 1 or later.
				if (cmbAccount.SelectedIndex <= 0)
				{
					cmnService.J_UserMessage("Account - Not Found");
					return false;
				}

				if (cmbStartingChequeNo.SelectedIndex <= 0)
				{
					cmnService.J_UserMessage("Cheque Book ID - cannot be blank");
					return false;
				}
				// The selected item's ItemData is used as CHEQUE_HEADER_ID. This query only
				// matches books whose BLOCK_CHEQUE_BOOK is 0, and a design id of 0 stops
				// validation.
				strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
				{
					cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.");
					return false;
				}
				strSQL = "SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID =" + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
				if (Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "" || Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "0")
				{
					cmnService.J_UserMessage("Invalid Cheque Book No.");
					return false;
				}
				// Counts header rows that pair the selected account with the selected book, so a
				// count of 0 means the book is under a different account.
				strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_HEADER WHERE ACCOUNT_ID = " + Convert.ToInt32(VB6.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " AND CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
				{
					cmnService.J_UserMessage("Starting Cheque No. : " + cmbStartingChequeNo.Text.Trim() + " is not under Account No. : " + txtAccountNo.Text.Trim());
					return false;
				}
				// intErrStatus carries over from row to row. 0 means no row so far had content, 1
				// marks an entry date and 10 marks a row with date, payee or amount. Neither 1 nor
				// 10 has a message below, so both let validation pass, while 2 to 12 are error
				// codes.
				int intErrStatus = 0;
				int i = 0;
				string strPayee1 = "";
				string strChkDate = "";
				string strEntryDate = "";
				string strChqNo = "";
				string strChqNoSql = "";
				long lngChqNo = 0;
				double dblAmt1 = 0;
				double dblAmt2 = 0;
				string strHeadName = "";
				// Row 0 is the header. Columns read are 1 cheque no., 3 payee, 5 amount, 6
				// re-entered amount, 7 cheque date and 9 entry date.
				for (i = 1; i <= flxgrdDetails.Rows - 1; i++)
				{
					strChkDate = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 7).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 7).Trim()));
					strPayee1 = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 3).Trim()));
					// An empty cell becomes 0, and any other non-numeric text throws and is
					// reported by the catch block.
					dblAmt1 = Convert.ToDouble((flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5)));
					dblAmt2 = Convert.ToDouble((flxgrdDetails.get_TextMatrix(i, 6) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 6)));
					strChqNo = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1)));
					// A cheque number that is not a whole number becomes the literal NULL, so the
					// queries below are still well formed SQL. For example, "00123" becomes 123.
					strChqNoSql = long.TryParse(strChqNo.Trim(), out lngChqNo) ? lngChqNo.ToString() : "NULL";
					strEntryDate = Convert.ToString((flxgrdDetails.get_TextMatrix(i, 9).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 9).Trim()));
					if (strEntryDate != "")
					{
						intErrStatus = 1;
					}
					// A payee makes a nonzero amount and a valid date mandatory. The text "/  /"
					// counts as an empty date.
					if (strPayee1 != "")
					{
						if (dblAmt1 == 0)
						{
							intErrStatus = 2;
							break;
						}
						if (strChkDate == "" || strChkDate == "/  /")
						{
							intErrStatus = 3;
							break;
						}
						if (dtService.J_IsDateValid(strChkDate) == false)
						{
							intErrStatus = 4;
							break;
						}
						// The date-range check runs only in Print Mode. When CP.T_pWarnOnly is
						// "Yes", a failure is a Yes/No prompt: No stops at status 12, Yes goes on
						// checking this row and the rows after it. Otherwise it becomes status 11,
						// a hard stop. strHeadName carries the message text for both.
						if (lblSearchMode.Text == "Print Mode" && ChequePrinting.Date_Validation(strChkDate, CP.T_pFromDate, CP.T_pToDate, strChqNo, CP.T_pWarnOnly, out strHeadName) == false)
						{
							if (CP.T_pWarnOnly == "Yes")
							{
								// Button2 (No) is the default, so pressing Enter cancels.
								intErrStatus = 12;
								if (cmnService.J_UserMessage(strHeadName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
									break;
							}
							else
							{
								intErrStatus = 11;
								break;
							}
						}
					}
					else if (dblAmt1 > 0)
					{
						// This branch is reached only when there is no payee, so once the date
						// passes, status 5 always follows.
						if (strChkDate == "" || strChkDate == "/  /")
						{
							intErrStatus = 3;
							break;
						}
						if (dtService.J_IsDateValid(strChkDate) == false)
						{
							intErrStatus = 4;
							break;
						}
						if (strPayee1 == "")
						{
							intErrStatus = 5;
							break;
						}
					}
					else if (strChkDate != "" && strChkDate != "/  /" && dtService.J_IsDateValid(strChkDate) == true)
					{
						// This branch is reached with a valid date, no payee and no positive
						// amount. A zero amount gives status 2 before the payee is checked.
						if (dblAmt1 == 0)
						{
							intErrStatus = 2;
							break;
						}
						if (strPayee1 == "")
						{
							intErrStatus = 5;
							break;
						}
					}
					// This check applies to every row, including empty ones, where both amounts
					// are 0 and so match.
					if (lblSearchMode.Text == "Print Mode" && CP.T_pDoubleEntry == "Yes")
					{
						if (dblAmt1 != dblAmt2)
						{
							intErrStatus = 9;
							break;
						}
					}
					// Replaces a status of 1, or a 12 answered Yes, with 10, which has no message,
					// so an accepted date warning does not block validation.
					if (strChkDate != "" || strPayee1 != "" || dblAmt1 > 0) intErrStatus = 10;
					if (lblSearchMode.Text == "Confirm Mode")
					{
						if (strEntryDate != "")
						{
							// Only rows with an entry date are checked here. The cheque must exist
							// in the selected book (status 7) and have CHEQUE_FLAG 0 (status 8).
							strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND CHEQUE_NO = " + strChqNoSql + "";
							if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
							{
								intErrStatus = 7;
								break;
							}
							strSQL = "SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND CHEQUE_NO = " + strChqNoSql + "";
							if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) != 0)
							{
								intErrStatus = 8;
								break;
							}
						}
					}
					if (lblSearchMode.Text == "Print Mode")
					{
						// Every row is checked here, even a blank one, and a nonzero CHEQUE_FLAG
						// for its cheque number gives status 8.
						strSQL = "SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND CHEQUE_NO = " + strChqNoSql + "";
						if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) != 0)
						{
							intErrStatus = 8;
							break;
						}
					}
				}
				// Status 0 means no row had any content or entry date.
				if (intErrStatus == 0)
				{
					if (lblSearchMode.Text == "Confirm Mode")
					{
						cmnService.J_UserMessage("No records Selected.");
						flxgrdDetails.Col = 9;
						flxgrdDetails.Row = 1;
						flxgrdDetails.Select();
						return false;
					}
					if (lblSearchMode.Text == "Print Mode" || lblSearchMode.Text == "Delete Mode")
					{
						cmnService.J_UserMessage("No cheques entered.");
						flxgrdDetails.Col = 1;
						flxgrdDetails.Row = 1;
						flxgrdDetails.Select();
						return false;
					}
				}
				else
				{
					if (intErrStatus == 2)
					{
						cmnService.J_UserMessage("Enter Cheque Amount");
						flxgrdDetails.Col = 5;
						// i still holds the row where the loop broke, so the cursor lands on the
						// failing cell before setTextBoxInGrid is called.
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 3)
					{
						cmnService.J_UserMessage("Enter Cheque Date");
						flxgrdDetails.Col = 7;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 4)
					{
						cmnService.J_UserMessage("Enter valid Cheque Date");
						flxgrdDetails.Col = 7;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 5)
					{
						cmnService.J_UserMessage("Enter Payee Name");
						flxgrdDetails.Col = 3;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 7)
					{
						cmnService.J_UserMessage("Invalid Cheque No.");
						flxgrdDetails.Col = 1;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 8)
					{
						cmnService.J_UserMessage("Cheque No. already used");
						flxgrdDetails.Col = 1;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 9)
					{
						cmnService.J_UserMessage("Cheque Amount & Re-enter Amount mismatch");
						flxgrdDetails.Col = 6;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 11)
					{
						cmnService.J_UserMessage(strHeadName);
						flxgrdDetails.Col = 7;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
					else if (intErrStatus == 12)
					{
						// The date warning was answered No in the loop.
						flxgrdDetails.Col = 7;
						flxgrdDetails.Row = i;
						setTextBoxInGrid();
						return false;
					}
				}
				return true;
			}
			catch (Exception exceptionObj)
			{
				// Any exception, such as non-numeric text in an amount cell, is shown to the user
				// and counted as a failed validation.
				cmnService.J_UserMessage(exceptionObj.Message);
				return false;
			}
		}

		#endregion
	}
}
