/*
 * Checks the bulk cheque printing form's inputs and places an editor over cells of the batch
 * details grid. ValidateFields branches on the search-mode label. In import mode it checks the
 * list description and account holder. In other modes it checks the account, cheque book and
 * default date, then scans the detail grid into one error code. It turns that code into a message
 * and uses setTextBoxInGrid to move focus to the failing cell. setTextBoxInGridView lays a text
 * box or check box over the current batch cell. Both methods share form fields such as strSQL,
 * lngSearchId and intTempViewGridPosition.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ADODB;
using ChequePrinting.Classes;
using ChequePrinting.FormMst;
using ChequePrinting.FormRpt;
using ChequePrinting.FormTrn;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.Office.Interop.Excel;
#endregion

namespace ChequePrinting.FormTrn
{
	public partial class TrnExcelBulkPrinting: System.Windows.Forms.Form
	
	{
        bool ValidateFields()
		{
			
			try
			{
				
				
				if (lblSearchMode.Text == "Import from Excel")
				{
					if (txtListDescription.Text.Trim() == "")
					{
						cmnService.J_UserMessage("List Description - cannot be blank");
						txtListDescription.Select();
						return false;
					}
					// The description must be unique among batch headers of type 'E'; quotes are
					// escaped through J_ReplaceQuote before being inlined into the SQL.
					strSQL = "SELECT BATCH_HEADER_ID "  + " FROM   TRN_BATCH_HEADER " + 
						" WHERE  BATCH_HEADER_IDENTIFIER  ='" + cmnService.J_ReplaceQuote(txtListDescription.Text) + "' " + ""  + 
						" AND    TYPE ='E' ";
					// In edit mode the record being edited is excluded by its own id, so saving it
					// under its unchanged name is not flagged as a duplicate.
					if (lblMode.Text == "Edit Mode")
						strSQL = strSQL + "AND BATCH_HEADER_ID <> " + lngSearchId;
					if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
					{
						cmnService.J_UserMessage("List Description with same name already exists.");
						txtListDescription.Select();
						return false;
					}
					// Index 0 counts as no selection, the same as -1.
					if (cmbAccountHolder.SelectedIndex <= 0)
					{
						cmnService.J_UserMessage("Account Holder - cannot be blank");
						cmbAccountHolder.Select();
						return false;
					}
				}
				else
				{
					
					if (cmbAccount.SelectedIndex > 0 == false)
					{
						cmnService.J_UserMessage("Account - Not Found");
						return false;
					}
					if (cmbStartingChequeNo.SelectedIndex > 0 == false)
					{
						cmnService.J_UserMessage("Cheque Book ID - cannot be blank");
						cmbStartingChequeNo.Select();
						return false;
					}
					// "/  /" is the text of the masked date box when nothing has been typed into
					// it.
					if (mskDefaultDate.Text.Trim() == "/  /")
					{
						cmnService.J_UserMessage("Date - cannot be blank");
						mskDefaultDate.Select();
						return false;
					}
					if (dtService.J_IsDateValid(mskDefaultDate) == false)
					{
						cmnService.J_UserMessage("Incorrect Format of the Date");
						mskDefaultDate.Select();
						return false;
					}
					// Only unblocked books are considered, so a blocked book also ends up at a
					// result of 0 and is refused here.
					strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
					if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
					{
						cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.");
						return false;
					}
					
					strSQL = "SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID =" + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
					if (Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "" || Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "0")
					{
						cmnService.J_UserMessage("Invalid Cheque Book No.");
						cmbStartingChequeNo.Select();
						return false;
					}

                    // Error codes: 0 nothing entered, 1 a row is marked, 2 missing amount, 3 blank
                    // date, 4 invalid date, 5 missing payee, 7 bad cheque number, 8 cheque already
                    // used, 10 row has data. Only 2 to 8 stop the scan. The value is never reset
                    // per row, so a later clean row keeps an earlier 1 or 10.
                    int intErrNum = 0;
                    int i = 0;
                    string strPayeeName = "";
                    string strChequeDateTemp = "";
                    string strDeletePayeeYN = "";
                    string strChequeNoTemp = "";
                    long lngChequeNoTemp = 0;
                    double dblChequeAmountTemp = 0;
                    string strMsg = "";
                    // Row 0 is the grid header. i is declared outside the loop, so after a break
                    // it still holds the failing row; a break on row 3 leaves i = 3 for the focus
                    // code below.
                    for (i = 1; i <= flxgrdDetails.Rows - 1; i++)
                    {
                    strChequeDateTemp = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 6));
						strPayeeName = flxgrdDetails.get_TextMatrix(i, 4).Trim();
						dblChequeAmountTemp = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5));
						strChequeNoTemp = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1));

						strDeletePayeeYN = flxgrdDetails.get_TextMatrix(i, 8).Trim();
						if (strDeletePayeeYN != "")
						{
							intErrNum = 1;
						}

						// A row with a payee needs a date, then a valid date, then a non-zero
						// amount, and the first missing item decides the code. A row with no payee
						// but a positive amount ends at code 5 once its date passes.
						if (strPayeeName != "")
						{
							if (strChequeDateTemp == "/  /" || strChequeDateTemp == "")
							{
								intErrNum = 3;
								break;
							}
							if (dtService.J_IsDateValid(strChequeDateTemp) == false)
							{
								intErrNum = 4;
								break;
							}
							if (dblChequeAmountTemp == 0)
							{
								intErrNum = 2;
								break;
							}
						}
                        else if (dblChequeAmountTemp > 0)
                        {
							if (strChequeDateTemp == "/  /" || strChequeDateTemp == "")
							{
								intErrNum = 3;
								break;
							}
							if (dtService.J_IsDateValid(strChequeDateTemp) == false)
							{
								intErrNum = 4;
								break;
							}
							if (strPayeeName == "")
							{
								intErrNum = 5;
								break;
							}
						}
						else if (strChequeDateTemp != "" && strChequeDateTemp != "/  /" && dtService.J_IsDateValid(strChequeDateTemp))
						{
							if (dblChequeAmountTemp == 0)
							{
								intErrNum = 2;
								break;
							}
							if (strPayeeName == "")
							{
								intErrNum = 5;
								break;
							}
						}
						
						// Any row with content raises the code to 10, replacing a 1 set for the
						// same row. A grid with no content and no marks therefore stays at 0.
						if (strChequeDateTemp != "" || strPayeeName != "" || dblChequeAmountTemp > 0)
							intErrNum = 10;
						
						// In confirm mode every marked row must name a cheque that parses as a
						// long, exists in the selected book, and has a CHEQUE_FLAG of 0.
						if (lblSearchMode.Text == "Confirm Mode")
						{
							if (strDeletePayeeYN != "")
							{
								if (!long.TryParse(strChequeNoTemp, out lngChequeNoTemp))
								{
									intErrNum = 7;
									break;
								}
                                strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " +
									Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + 
									" AND CHEQUE_NO = " + lngChequeNoTemp;
								if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
								{
									intErrNum = 7;
									break;
								}
								strSQL = "SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " +
									Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + 
									" AND CHEQUE_NO = " + lngChequeNoTemp;
								if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) != 0)
								{
									intErrNum = 8;
									break;
								}
							}
						}
					}
					
					// Code 0 means nothing to act on. Confirm mode sends focus to the mark column
					// 8, print and delete modes to column 1, and any other mode falls through to
					// return true.
					if (intErrNum == 0)
					{
						if (lblSearchMode.Text == "Confirm Mode")
						{
							cmnService.J_UserMessage("No records Selected.");
							flxgrdDetails.Col = 8;
							flxgrdDetails.Row = 1;
							flxgrdDetails.Select();
							return false;
						}
						else if (lblSearchMode.Text == "Print Mode" | lblSearchMode.Text == "Delete Mode")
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
						// Each code selects the column of its cell: 5 amount, 6 date, 4 payee, 1
						// cheque number. Codes 1 and 10 match no branch, so the method returns
						// true.
						if (intErrNum == 2)
						{
							cmnService.J_UserMessage("Enter Cheque Amount");
							flxgrdDetails.Col = 5;
							flxgrdDetails.Row = i;
							setTextBoxInGrid();
							return false;
						}
						else if (intErrNum == 3)
						{
                            cmnService.J_UserMessage("Enter Cheque Date");
							flxgrdDetails.Col = 6;
							flxgrdDetails.Row = i;
							setTextBoxInGrid();
							return false;
						}
						else if (intErrNum == 4)
						{
                            cmnService.J_UserMessage("Enter valid Cheque Date");
							flxgrdDetails.Col = 6;
							flxgrdDetails.Row = i;
							setTextBoxInGrid();
							return false;
						}
						else if (intErrNum == 5)
						{
                            cmnService.J_UserMessage("Enter Payee Name");
							flxgrdDetails.Col = 4;
							flxgrdDetails.Row = i;
							setTextBoxInGrid();
							return false;
						}
						else if (intErrNum == 7)
						{
                            cmnService.J_UserMessage("Invalid Cheque No.");
							flxgrdDetails.Col = 1;
							flxgrdDetails.Row = i;
							setTextBoxInGrid();
							return false;
						}
						else if (intErrNum == 8)
						{
                            cmnService.J_UserMessage("Cheque No. already used");
							flxgrdDetails.Col = 1;
							flxgrdDetails.Row = i;
							setTextBoxInGrid();
							return false;
						}
						else if (intErrNum == 11)
						{
							cmnService.J_UserMessage(strMsg);
							flxgrdDetails.Col = 6;
							flxgrdDetails.Row = i;
							setTextBoxInGrid();
							return false;
						}
					}
				}
				
				return true;
			}
			catch (System.Exception excep)
			{
				// Any exception, such as a failed conversion or query, is shown to the user and
				// counts as a failed validation.
				cmnService.J_UserMessage(excep.Message);
				return false;
			}
		}

		void setTextBoxInGridView()
		{
			// The selected row is stored in a form field, and the code below reads the cell text
			// through it.
			intTempViewGridPosition = flxgrdBatchDetails.RowSel;
			// Nothing is placed unless the grid has a data row and column 1 of row 1 is filled.
			if (flxgrdBatchDetails.Rows > 1 && flxgrdBatchDetails.get_TextMatrix(1, 1) != "")
			{
				if (flxgrdBatchDetails.Col == 3)
				{
					// Column 3 is not editable in confirm mode, nor on rows whose column 5 already
					// holds a value.
					if (lblSearchMode.Text == "Confirm Mode")
						return;
					if (flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 5) != "")
						return;
					txtSetGridTextView.Visible = true;
					// Cell positions come in twips and are converted to pixels, then offset by the
					// grid's own position on the form so the box sits over the cell.
					txtSetGridTextView.Left = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdBatchDetails.CellLeft) + flxgrdBatchDetails.Left - 1);
					txtSetGridTextView.Top = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdBatchDetails.CellTop) + flxgrdBatchDetails.Top - 1);
					txtSetGridTextView.Width = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdBatchDetails.CellWidth));
					txtSetGridTextView.Height = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdBatchDetails.CellHeight) - 5);
					// blnTextBox is true only while the text box is loaded from the grid cell.
					blnTextBox = true;
					txtSetGridTextView.Text = "";
					txtSetGridTextView.Text = flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, flxgrdBatchDetails.ColSel);
					if (flxgrdBatchDetails.Col == 3)
						txtSetGridTextView.TextAlign = HorizontalAlignment.Right;
					blnTextBox = false;
					txtSetGridTextView.Select();
					txtSetGridTextView.Focus();
				}
				else if (flxgrdBatchDetails.Col == 6)
				{
					// The check box appears only on rows with column 2 filled and column 5 empty.
					if (flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 2) == "")
						return;
					if (flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 5) != "")
						return;
					chkDeletePayee.Visible = true;
					chkDeletePayee.Left = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdBatchDetails.CellLeft) + flxgrdBatchDetails.Left + 30);
					chkDeletePayee.Top = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdBatchDetails.CellTop) + flxgrdBatchDetails.Top + 2);
					chkDeletePayee.Width = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdBatchDetails.CellWidth) - 20);
					chkDeletePayee.Height = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdBatchDetails.CellHeight) - 2);
					// blnChecked is true only while the check box state is set from the cell.
					// Setting it to false first and then to the cell's value means its final state
					// always comes from the cell.
					blnChecked = true;
					chkDeletePayee.Checked = false;
					// A cell holding "><" shows as checked, any other text as unchecked.
					chkDeletePayee.Checked = flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, flxgrdBatchDetails.ColSel) == "><";
					blnChecked = false;
					chkDeletePayee.Select();
					chkDeletePayee.Focus();
				}
			}
		}
	}
}
