/*
 * Checks the cheque entry grids on the batch printing form before records are acted on, and opens
 * an in-cell editor on the batch grid. ValidateFields branches on the mode caption. In Batch Mode
 * it scans only the batch grid. In other modes it checks the account, cheque book and default
 * date, queries the cheque book header table, then walks each detail row until the first failing
 * one. A numeric code set in that loop picks the message and the cell to reopen: setTextBoxInGrid
 * reopens the details grid, and setTextBoxInGridView overlays a text box or check box on the batch
 * grid's current cell.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;
namespace ChequePrinting{
	namespace FormTrn
	{
		#region "Class: TrnBatchPrinting"
		public partial class TrnBatchPrinting : System.Windows.Forms.Form
		{
			#region "Member Procedures"
			 #region "bool ValidateFields()"
			/// <summary>
			///  Function Name    : ValidateFields()
			///  Return Type      : bool
			///  Arguments        : None
			///  Functionality    : It validates the fields whether any of them left blank before saving the records.
			/// </summary>
			private bool ValidateFields()
			{

				try
				{
					// intId holds the outcome of the row scans. 0 means no row had content or a
					// flag, 1 and 10 mean rows were seen without fault, and every other value
					// names the failure found at intRow.
					int intId;
					int intRow;
					string strChequeNo;
					double lngChequeAmt;
					string strTempFilePath = "";
					// Batch Mode checks only the batch grid and returns before any of the header
					// and detail checks below.
					if(this.lblSearchMode.Text == "Batch Mode")
					{
						intId = 0;
						// Row 0 is the header, so data starts at row 1. For example, a row with an
						// empty column 5 and an empty amount reads as 0 and stops with code 2,
						// while a row with a cheque number passes whatever its amount.
						for(intRow=1; intRow <= flxgrdBatchDetails.Rows - 1; intRow++)
						{
							lngChequeAmt = Convert.ToDouble((flxgrdBatchDetails.get_TextMatrix(intRow, 3) == "")?"0":flxgrdBatchDetails.get_TextMatrix(intRow, 3));
							strChequeNo = Convert.ToString((flxgrdBatchDetails.get_TextMatrix(intRow, 5) == "")?"":flxgrdBatchDetails.get_TextMatrix(intRow, 5));
							if(strChequeNo == "")
							{
								if(lngChequeAmt == 0)
								{
									intId = 2;
									break;
								}
							}
						}
						if(intId == 2)
						{
							this.cmnService.J_UserMessage("There are some record(s) with zero amount which will not appear for Printing.\nEither you enter the amount or mark that record for Deletion / Removal.");
							this.flxgrdBatchDetails.Col = 3;
							// intRow still points at the failing row, because break leaves the
							// loop before the increment.
							this.flxgrdBatchDetails.Row = intRow;
							this.setTextBoxInGridView();
							return false;
						}

						return true;
					}
					
					// Index 0 is rejected as well as no selection (-1), so the first entry never
					// counts as a choice.
					if(this.cmbAccount.SelectedIndex <= 0)
					{
						this.cmnService.J_UserMessage("Account - Not Found");
						return false;
					}
					if(this.cmbStartingChequeNo.SelectedIndex <= 0)
					{
						this.cmnService.J_UserMessage("Cheque Book ID - cannot be blank");
						this.cmbStartingChequeNo.Select();
						return false;
					}

					// An untouched date mask trims to its separators "/  /", which is how a blank
					// date is recognised.
					if(this.mskDefaultDate.Text.Trim() == "/  /")
					{
						this.cmnService.J_UserMessage("Date - cannot be blank");
						this.mskDefaultDate.Select();
						return false;
					}

					if(!(this.dtService.J_IsDateValid(this.mskDefaultDate)))
					{
						this.cmnService.J_UserMessage("Incorrect Format of the Date");
						this.mskDefaultDate.Select();
						return false;
					}
					//To check Cheque Design Identifier for selected cheque book
					this.strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";

					// Only an unblocked book (BLOCK_CHEQUE_BOOK = 0) with a non-zero design id
					// passes; a zero result stops printing.
					if(this.cmnService.J_ReturnInt32Value(Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) == 0)
					{
						this.cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.");
						return false;
					}



					// This query confirms that the selected header id exists. The scalar is
					// fetched once for each comparison in the condition below.
					this.strSQL = "SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID =" + Convert.ToInt32(Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "" ;

					if(Convert.ToString(this.cmnService.J_ReturnInt32Value(Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL)))) == "" || Convert.ToString(this.cmnService.J_ReturnInt32Value(Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL)))) == "0")
					{
						this.cmnService.J_UserMessage("Invalid Cheque Book No.");
						this.cmbStartingChequeNo.Select();
						return false;
					}

					// intId is reset only here, not for each row, so a later empty row does not
					// clear a 1 or 10 left by an earlier row.
					intId = 0;
					for(intRow=1; intRow <= (this.flxgrdDetails.Rows - 1); intRow++)
					{
						string strChequeFlag;
						string strPayee;
						string strDate;
						string strMICRCode;
						double dblAmt = 0.00;
						// Each row is read from five columns: 6 date, 4 payee (trimmed), 5 amount,
						// 1 cheque number and 8 selection flag. An empty amount becomes 0.
						strDate = Convert.ToString((this.flxgrdDetails.get_TextMatrix(intRow, 6)=="")?"":this.flxgrdDetails.get_TextMatrix(intRow, 6));
						strPayee = Convert.ToString((this.flxgrdDetails.get_TextMatrix(intRow, 4).Trim() == "")?"":this.flxgrdDetails.get_TextMatrix(intRow, 4).Trim());
						dblAmt = System.Convert.ToDouble((this.flxgrdDetails.get_TextMatrix(intRow, 5) == "")?"0":this.flxgrdDetails.get_TextMatrix(intRow, 5));
						strMICRCode = Convert.ToString((this.flxgrdDetails.get_TextMatrix(intRow, 1) == "")?"":this.flxgrdDetails.get_TextMatrix(intRow, 1));
						strChequeFlag = Convert.ToString((this.flxgrdDetails.get_TextMatrix(intRow, 8).Trim() == "")?"":this.flxgrdDetails.get_TextMatrix(intRow, 8).Trim());
						// A flag sets 1 even on an otherwise empty row, so in Confirm Mode a
						// selected row is enough to avoid "No records Selected."
						if(strChequeFlag != "")
						{
							intId = 1;
						}
						// Rows are classed by which field is filled. A payee needs a valid date
						// and a non-zero amount. A positive amount without a payee needs a date
						// and then a payee. A valid date alone needs an amount and a payee.
						if(strPayee != "")
						{
							if(strDate == "" || strDate == "/  /")
							{
								intId = 3;	//Enter date
								break;
							}
							if(!(this.dtService.J_IsDateValid(strDate)))
							{
								intId = 4;	//valid date
								break;
							}
							if(this.lblSearchMode.Text == "Print Mode")
							{
								// Date_Validation puts its message into strTempFilePath, and that
								// text is shown as-is. When warnings are set to "Yes", the user may
								// override a failed date: Yes goes on checking this row and the
								// rows after it, No stops at 12. Otherwise the date is rejected
								// (11).
								if(this.ChequePrinting.Date_Validation(strDate, CP.T_pFromDate, CP.T_pToDate, strMICRCode, CP.T_pWarnOnly, out strTempFilePath) == false)
								{
									if(CP.T_pWarnOnly == "Yes")
									{
										// After a Yes, the row goes on to the amount check, and if
										// that passes, the content check below replaces 12 with
										// 10. So 12 survives only when No breaks the loop.
										intId = 12;
										if(this.cmnService.J_UserMessage(strTempFilePath, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
											break;
									}
									else
									{
										intId = 11;
										break;
									}
								}
							}
							if(dblAmt == 0)
							{
								intId = 2;	//Enter amount
								break;
							}
						}
						else if(dblAmt > 0)
						{
							// The payee is always empty in this branch, so a row with a valid date
							// ends at code 5.
							if(strDate == "" || strDate == "/  /")
							{
								intId = 3;			//Enter date
								break;
							}
							if(!(this.dtService.J_IsDateValid(strDate)))
							{
								intId = 4;	//valid date
								break;
							}
							if(strPayee == "")
							{
								intId = 5;	//Enter payee name
								break;
							}
						}
						else if(strDate != "" && strDate != "/  /" && (this.dtService.J_IsDateValid(strDate)))
						{
							// This branch is reached with no payee and an amount of zero or less.
							// A zero amount gives 2, and a negative one falls to the payee check
							// and gives 5.
							if(dblAmt == 0)
							{
								intId = 2 ;	//Enter amount
								break;
							}
							if(strPayee == "")
							{
								intId = 5;	//Enter payee name
								break;
							}
						}
						// Any row with content sets 10, which lets the final step pass. This also
						// overwrites a 1 or 12 set earlier for the same row.
						if(strDate != "" || strPayee != "" || dblAmt > 0)
							intId = 10;
						// Confirm Mode checks each flagged row's cheque number against the detail
						// rows of the selected book.
						if(this.lblSearchMode.Text == "Confirm Mode")
						{
							if(strChequeFlag != "")
							{
								long lngChequeNo;
								// A cheque number that does not parse as a whole number is
								// rejected before it is joined into the SQL text.
								if(!long.TryParse(strMICRCode, out lngChequeNo))
								{
									intId = 7;		//wrong cheque no
									break;
								}
								this.strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND CHEQUE_NO = " + lngChequeNo;
								if(this.cmnService.J_ReturnInt32Value(Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) == 0)
								{
									intId = 7;		//wrong cheque no
									break;
								}
								this.strSQL = "SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND CHEQUE_NO = " + lngChequeNo;
								// A non-zero CHEQUE_FLAG means the leaf was already used, giving
								// code 8.
								if(this.cmnService.J_ReturnInt32Value(Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(this.strSQL))) != 0)
								{
									intId = 8;		//Cheque No. alredy used
									break;
								}
							}
						}
					}
					if(intId == 0)
					{
						// Confirm Mode needs a selected row and puts focus on the flag column.
						// Print and Delete modes need at least one entered cheque. In any other
						// mode an empty grid reaches the final return true.
						if(this.lblSearchMode.Text == "Confirm Mode")
						{
							this.cmnService.J_UserMessage("No records Selected.");
							this.flxgrdDetails.Col = 8;
							this.flxgrdDetails.Row = 1;
							this.flxgrdDetails.Select();
							return false;
						}
						else if(this.lblSearchMode.Text == "Print Mode" || this.lblSearchMode.Text == "Delete Mode")
						{
							this.cmnService.J_UserMessage("No cheques entered.");
							this.flxgrdDetails.Col = 1;
							this.flxgrdDetails.Row = 1;
							this.flxgrdDetails.Select();
							return false;
						}
					}
					else
					{
						// Each code maps to a message and a column, and setTextBoxInGrid reopens
						// the editor at the failing row. Codes 1 and 10 match none of these
						// branches and fall through to return true.
						if(intId == 2)
						{
							this.cmnService.J_UserMessage("Enter Cheque Amount");
							this.flxgrdDetails.Col = 5;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
						else if(intId == 3)
						{
							this.cmnService.J_UserMessage("Enter Cheque Date");
							this.flxgrdDetails.Col = 6;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
						else if(intId == 4)
						{
							this.cmnService.J_UserMessage("Enter valid Cheque Date");
							this.flxgrdDetails.Col = 6;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
						else if(intId == 5)
						{
							this.cmnService.J_UserMessage("Enter Payee Name");
							this.flxgrdDetails.Col = 4;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
						else if(intId == 7)
						{
							this.cmnService.J_UserMessage("Invalid Cheque No.");
							this.flxgrdDetails.Col = 1;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
						else if(intId == 8)
						{
							this.cmnService.J_UserMessage("Cheque No. already used");
							this.flxgrdDetails.Col = 1;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
						else if(intId == 11)
						{
							this.cmnService.J_UserMessage(strTempFilePath);
							this.flxgrdDetails.Col = 6;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
						else if(intId == 12)
						{
							// The date warning was answered No in the loop, which sends the user
							// back to the date cell.
							this.flxgrdDetails.Col = 6;
							this.flxgrdDetails.Row = intRow;
							this.setTextBoxInGrid();
							return false;
						}
					}
				}

				catch(Exception excp)
				{
					this.cmnService.J_UserMessage(excp.Message);
					return false;
				}
				return true;
			}
		#endregion
			#region "void setTextBoxInGridView()"
			/// <summary>
			///  Function Name    : setTextBoxInGridView()
			/// </summary>		

			private void setTextBoxInGridView()
			{
				// The selected row is stored in intTempViewGridPosition and used for every cell
				// read below.
				this.intTempViewGridPosition = this.flxgrdBatchDetails.RowSel;
				// Nothing opens unless the grid has a data row and row 1, column 1 holds text.
				if(flxgrdBatchDetails.Rows > 1 && flxgrdBatchDetails.get_TextMatrix(1, 1) != "")
				{
					// Column 3 gets the text box and column 5 gets the check box; other columns
					// open nothing.
					if(this.flxgrdBatchDetails.Col == 3)
					{
						if(this.lblSearchMode.Text == "Confirm Mode")		// to check that cheque no is not to be edited in Confirm Mode
							return;

						// A row with text in column 4 is not editable in either column.
						if(this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 4) != "")
							return;
						txtSetGridTextView.Visible = true;
						// Cell metrics come in twips and are converted to pixels, then offset by
						// the grid's own position, because the overlay is placed in the form's
						// coordinates.
						txtSetGridTextView.Left = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdBatchDetails.CellLeft) + this.flxgrdBatchDetails.Left - 1);
						txtSetGridTextView.Top = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdBatchDetails.CellTop) + this.flxgrdBatchDetails.Top - 1);
						txtSetGridTextView.Width = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdBatchDetails.CellWidth));
						txtSetGridTextView.Height = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdBatchDetails.CellHeight) - 5);
						// blnTextBox is true only while Text is cleared and reloaded from the
						// cell, and it is lowered before focus moves to the box.
						this.blnTextBox = true;
						this.txtSetGridTextView.Text = "";
						this.txtSetGridTextView.Text = this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, this.flxgrdBatchDetails.ColSel);
						if(this.flxgrdBatchDetails.Col == 3)
							txtSetGridTextView.TextAlign = HorizontalAlignment.Right;
						this.blnTextBox = false;
						txtSetGridTextView.Select();
						txtSetGridTextView.Focus();
					}
					else if(this.flxgrdBatchDetails.Col == 5)
					{
						// The check box opens only on rows with text in column 2.
						if(this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 2) == "")
							return;
						if(this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 4) != "")
							return;
						this.chkDeletePayee.Visible = true;
						// Small fixed pixel offsets inset the check box inside the cell borders.
						this.chkDeletePayee.Left = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(this.flxgrdBatchDetails.CellLeft)+30 + this.flxgrdBatchDetails.Left);
						this.chkDeletePayee.Top = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(this.flxgrdBatchDetails.CellTop) + this.flxgrdBatchDetails.Top + 2);
						this.chkDeletePayee.Width = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(this.flxgrdBatchDetails.CellWidth) - 20);
						this.chkDeletePayee.Height = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(this.flxgrdBatchDetails.CellHeight) - 2);

						// blnChecked brackets both Checked assignments, in the same way blnTextBox
						// brackets the text load above.
						this.blnChecked = true;
						this.chkDeletePayee.Checked = false;
						// The box is ticked only when the cell holds exactly "><"; any other text,
						// including empty, leaves it unticked.
						this.chkDeletePayee.Checked = (this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, this.flxgrdBatchDetails.ColSel) == "><"?true:false);
						this.blnChecked = false;
						chkDeletePayee.Select();
						chkDeletePayee.Focus();
					}
				}
			}
		#endregion
		#endregion
		}
		#endregion
	}
}
