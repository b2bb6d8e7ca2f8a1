/*
 * Event handlers for the cheque-printing form tie the cheque book picker, the detail grid
 * flxgrdDetails, its floating edit box txtSetGridText and the help list lstHelp into one entry
 * flow. When a cheque book is picked, the filled grid rows are stashed in a temp table, the grid
 * is reloaded for the new book and the stashed rows are copied back. Key handlers move the active
 * cell in a fixed column order and call setTextBoxInGrid to place the edit box over it. Several
 * handlers share form state: strSQL, lblSearchMode.Text ("Print Mode", "Confirm Mode" or "Delete
 * Mode"), and intTempGridPosition, which flxgrdDetails_KeyDownEvent sets and the edit box and help
 * list handlers read. ViewGrid handlers keep lngSearchId in step with the selected row before edit
 * or delete runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.VisualBasic;
using ChequePrinting.FormGen;
using ChequePrinting.Classes;

namespace ChequePrinting.FormTrn
{
	public partial class TrnPrintCheque : ChequePrinting.FormGen.GenForm
	{
		/// <summary>
		/// Enter (character 13) is turned into a Tab keystroke so focus moves to the next control;
		/// every other key passes through untouched.
		/// </summary>
		private void cmbStartingChequeNo_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}





		/// <summary>
		/// Reacts to a cheque book choice: it resets the grid for the placeholder entry, otherwise
		/// checks the book, saves the current rows, reloads the grid for the book and puts the
		/// saved rows back.
		/// </summary>
		private void cmbStartingChequeNo_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			IDataReader IdataReader = null;				
			
			try
			{
				// Until blnChequeBookIdExit is set, selection changes are ignored.
				if (blnChequeBookIdExit == false)
					return;
				
				// Index 0 is the placeholder entry, so this branch means there is no real book.
				// The `&` evaluates both operands, which gives the same result here as `&&`.
				if (cmbStartingChequeNo.SelectedIndex <= 0 & blnCancelPressed == false)
				{
					setDetailsGridRefresh(flxgrdDetails);
					setDetailsGridColumns(flxgrdDetails);
					
					lblChequeLeavesAvailable.Visible = false;
					btnViewChequeDesign.Visible = false;

					if (CP.T_pPackageType == 2)
					{
						// Both outcomes of this call end in a return, so only its side effect
						// matters here.
						if (ChequePrinting.FreeChequeBookEntry() == false)
							return ;
					}
					
					return;
				}
				
				// The selected item's data is the cheque header id, and it is stored in
				// CP.T_pCHEQUE_HEADER_ID before the lock attempt.
				CP.T_pCHEQUE_HEADER_ID = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));

				if (CP.T_pPackageType == 2)
				{
					// A failed lock sets the index back to 0, which raises this handler again and
					// runs the clearing branch above.
					if (ChequePrinting.LockChequeBookEntry("Print Cheques") == false)
					{
						cmbStartingChequeNo.SelectedIndex = 0;
						lblChequeLeavesAvailable.Visible = false;
						BtnExit.Select();
						return;
					}
				}
				
				if (lblSearchMode.Text == "Print Mode")
				{
					if (!(cmbStartingChequeNo.SelectedIndex > 0))
						return;

					// A blocked book (BLOCK_CHEQUE_BOOK not 0) returns no row from this query.
					strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
					
					if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
					{
						cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.", MessageBoxIcon.Asterisk);
						return;
					}
				}
				
				
				if (lblSearchMode.Text == "Print Mode")
				{
					// The temp table is emptied first so that it holds only the rows copied from
					// the grid now on screen.
					strSQL = "DELETE FROM " + CP.T_ptblTEMP_CANCEL_CHEQUE_PRINT;
					if (dmlService.J_ExecSql(strSQL) == false)
					{
						cmbAccount.Select();
						return;
					}
					
					string strPayeeName = "";
					string strRemarks = "";
					string strReEnterRemarks = "";
					string strChequeDate = "";
					double intChequeAmount = 0;
					double intChequeAmountRe = 0;
					int intACPayeeDefaultFlag = 0;
					
					// Row 0 is the header, so data rows run from 1 to Rows - 1. Column 7 holds the
					// date, 3 the payee, 5 and 6 the amount and its re-entry, 8 the remarks, 11
					// the tick and 12 the text stored as NEW_PAYEE.
					for (int intCount = 1; intCount <= flxgrdDetails.Rows - 1; intCount++)
					{
						// An empty cell or the blank mask "/  /" becomes the SQL literal null. Any
						// other date is converted to MM/dd/yyyy and wrapped in J_DateOperator on
						// both sides.
						if (flxgrdDetails.get_TextMatrix(intCount, 7) == "" || flxgrdDetails.get_TextMatrix(intCount, 7).Trim() == "/  /")
							strChequeDate = "null";
						else
							strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intCount, 7)) + cmnService.J_DateOperator();
						
						if (strChequeDate == "")
							strChequeDate = "NULL";


						strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(intCount, 3) == "" ? "" : flxgrdDetails.get_TextMatrix(intCount, 3));
						strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(intCount, 8) == "" ? "" : flxgrdDetails.get_TextMatrix(intCount, 8));
						strReEnterRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(intCount, 12) == "" ? "" : flxgrdDetails.get_TextMatrix(intCount, 12));
						intChequeAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intCount, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(intCount, 5));
						intChequeAmountRe = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intCount, 6) == "" ? "0" : flxgrdDetails.get_TextMatrix(intCount, 6));
						
						// Any text at all in column 11 (the tick mark) sets the flag to 1.
						if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCount, 11) == "" ? "" : flxgrdDetails.get_TextMatrix(intCount, 11)) != "")
							intACPayeeDefaultFlag = 1;
						else
							intACPayeeDefaultFlag = 0;
						
						// A row is copied only when at least one field holds data, so fully blank
						// rows are skipped. The date test compares against the lowercase "null"
						// that was set above.
						if (strChequeDate != "null" || strPayeeName != "" || strRemarks != "" || intChequeAmount > 0 || intChequeAmountRe > 0 || strReEnterRemarks != "")
						{
							
							// The question is asked once, at the first row that holds data.
							// Answering No breaks out before that row is inserted, so the temp
							// table stays empty. Answering Yes clears the flag so the question is
							// not asked again.
							if (blnLoopExit == true)
							{
								if (cmnService.J_UserMessage("The Grid below contains Cheque Data.\nBy changing the Account/Cheque Book Id the grid will be blanked.\nDo You wish to copy Cheque Data in the new grid ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								{
									blnLoopExit = false;
									break;
								}
								blnLoopExit = false;
							}
							
							strSQL = "INSERT INTO " + CP.T_ptblTEMP_CANCEL_CHEQUE_PRINT + " (                 PAYEE_NAME,                 CHEQUE_AMOUNT,                 CHEQUE_AMOUNT_RE,                 CHEQUE_DATE,                 REMARKS,                 NEW_PAYEE,                 AC_PAYEE_DEFAULT_FLAG)      VALUES(    '" + cmnService.J_ReplaceQuote(strPayeeName) + "',                 " + intChequeAmount + ",                 " + intChequeAmountRe + ",                 " + strChequeDate + ",                '" + cmnService.J_ReplaceQuote(strRemarks) + "',                '" + cmnService.J_ReplaceQuote(strReEnterRemarks) + "',                 " + intACPayeeDefaultFlag + ")";
							if (dmlService.J_ExecSql(strSQL) == false)
							{
								cmbAccount.Select();
								return;
							}
						}
					}

					// The flag is false after the loop whenever a row with data was found,
					// whatever the answer was, and then the grid is blanked and re-totalled.
					if (blnLoopExit == false)
					{
						setDetailsGridRefresh(flxgrdDetails);
						setDetailsGridColumns(flxgrdDetails);
						NumberFormatDetail(flxgrdDetails);
						CalcTotalPrintValue();
					}
				}
				
				
				// The same scalar query runs twice, once for the test and once for the label text.
				strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
				{
					ErrProvider.SetError(cmbStartingChequeNo, "");
					lblChequeLeavesAvailable.Visible = true;
					btnViewChequeDesign.Visible = true;
					lblChequeLeavesAvailable.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) + " cheque available";

					LoadDetailGrid(Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
				}
				else
					btnViewChequeDesign.Visible = false;


				
				if (lblSearchMode.Text == "Print Mode")
				{
					// A count above zero means rows were stashed above and now have to be written
					// back into the freshly loaded grid.
					intNoCancelData = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CANCEL_CHEQUE_PRINT)));
					
					if (intNoCancelData > 0)
					{
						// An empty cell at row 1, column 1 after LoadDetailGrid stops the restore,
						// and the stashed rows are not copied.
						if (flxgrdDetails.get_TextMatrix(1, 1) == "")
						{
							cmnService.J_UserMessage("No available rows", MessageBoxIcon.Exclamation);
							return ;
						}
						
						// This is only a warning. The copy loop below stops at the last grid row,
						// so any extra stashed rows are dropped.
						if (flxgrdDetails.Rows - 1 < intNoCancelData)
							cmnService.J_UserMessage("Available rows of the selected cheque book contains less record than the previously entered records", MessageBoxIcon.Exclamation);						
						
						// This local shadows the form field intTempGridPosition, so the field used
						// by the other handlers is not changed here.
						int intTempGridPosition = 0;
						strArray = new string[intNoCancelData, 7];
						
						// CHEQUE_DATE is returned in DDMMYYYY form so it can go straight back into
						// the grid cell.
						strSQL = "SELECT PAYEE_NAME,            CHEQUE_AMOUNT,            CHEQUE_AMOUNT_RE,            " + cmnService.J_SQLDBFormat("CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,            REMARKS,            NEW_PAYEE,            AC_PAYEE_DEFAULT_FLAG      FROM   " + CP.T_ptblTEMP_CANCEL_CHEQUE_PRINT + "      ORDER BY TEMP_CANCEL_CHEQUE_PRINT_ID";
						
						IdataReader = dmlService.J_ExecSqlReturnReader(strSQL);
						if (IdataReader == null)
							return;
						
						while (IdataReader.Read())
						{
							strArray[intTempGridPosition, 0] = Convert.ToString(IdataReader["PAYEE_NAME"]);
							strArray[intTempGridPosition, 1] = Convert.ToString(IdataReader["CHEQUE_AMOUNT"]);
							strArray[intTempGridPosition, 2] = Convert.ToString(IdataReader["CHEQUE_AMOUNT_RE"]);
							strArray[intTempGridPosition, 3] = Convert.ToString(IdataReader["CHEQUE_DATE"]);
							strArray[intTempGridPosition, 4] = Convert.ToString(IdataReader["REMARKS"]);
							strArray[intTempGridPosition, 5] = Convert.ToString(IdataReader["NEW_PAYEE"]);
							strArray[intTempGridPosition, 6] = Convert.ToString(IdataReader["AC_PAYEE_DEFAULT_FLAG"]);
							
							intTempGridPosition = intTempGridPosition + 1;
						}
						IdataReader.Close();
						IdataReader.Dispose();
						
						// Stash slot intCount - 1 maps to grid row intCount, so slot 0 fills row
						// 1. Column 11 is written only when the flag is "1", otherwise it keeps
						// what LoadDetailGrid put there.
						for (int intCount = 1; intCount <= intTempGridPosition; intCount++)
						{
							if (flxgrdDetails.Rows - 1 < intCount)
							{
								break;
							}
							flxgrdDetails.set_TextMatrix(intCount, 3, strArray[intCount - 1, 0]);
							flxgrdDetails.set_TextMatrix(intCount, 5, strArray[intCount - 1, 1]);
							flxgrdDetails.set_TextMatrix(intCount, 6, strArray[intCount - 1, 2]);
							flxgrdDetails.set_TextMatrix(intCount, 7, strArray[intCount - 1, 3]);
							flxgrdDetails.set_TextMatrix(intCount, 8, strArray[intCount - 1, 4]);
							flxgrdDetails.set_TextMatrix(intCount, 12, strArray[intCount - 1, 5]);
							
							if (strArray[intCount - 1, 6] == "1")
								flxgrdDetails.set_TextMatrix(intCount, 11, "√");
						}
						
						NumberFormatDetail(flxgrdDetails);
						CalcTotalPrintValue();
					}
				}
			}
			catch (Exception e)
			{
				// The reader is closed here only on error, because the normal path closes it after
				// reading. The exception is shown as a message and not rethrown.
				if (IdataReader != null)
				{
					IdataReader.Close();
					IdataReader.Dispose();
				}
				
				cmnService.J_UserMessage(e.Message);
			}
		}
		/// <summary>
		/// Only the PAYEE_NAME position does any work here. The chosen payee is written into grid
		/// row intTempGridPosition: name in column 3, id in column 2 and display name in column 4.
		/// </summary>
		private void lstHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (strCursorPosition == "ACCOUNT")
			{
			}
			else if (strCursorPosition == "PAYEE_NAME")
			{
				long lngTempPayeeId = 0;
				
				if (lstHelp.SelectedIndex < 0)
					return;
				
				lngTempPayeeId = Convert.ToInt32(Support.GetItemData(lstHelp, lstHelp.SelectedIndex));
				
				
				// Item data 0 marks a payee from the temp payee table, which is found by its
				// displayed text. Any other value is a MST_PAYEE id.
				if (lngTempPayeeId == 0)
					strSQL = "SELECT TEMP_PAYEE_NAME FROM " + CP.T_ptblTEMP_PAYEE + " WHERE TEMP_PAYEE_NAME ='" + cmnService.J_ReplaceQuote(lstHelp.Text) + "'";
				else
					strSQL = "SELECT PAYEE_NAME FROM MST_PAYEE WHERE PAYEE_ID = " + lngTempPayeeId;
				
				txtSetGridText.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
				flxgrdDetails.set_TextMatrix(intTempGridPosition, 3, txtSetGridText.Text.Trim());
				flxgrdDetails.set_TextMatrix(intTempGridPosition, 2, Convert.ToString(lngTempPayeeId));
				
				string strTempPayeeDisplayName = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PAYEE_DISPLAY_NAME FROM MST_PAYEE WHERE PAYEE_ID = " + lngTempPayeeId));
				flxgrdDetails.set_TextMatrix(intTempGridPosition, 4, strTempPayeeDisplayName);
				
				// The grid click is replayed so the edit box is placed back over the current cell.
				flxgrdDetails_ClickEvent(eventSender, eventArgs);
			}

			// This runs on every path except the early return taken when nothing is selected.
			lstHelp.Visible = false;
		}

		/// <summary>
		/// Enter acts like a click on the list, and in the CHEQUE_BOOK position it also replays the
		/// grid click. Escape (27) hides the list and returns focus based on strCursorPosition.
		/// </summary>
		private void lstHelp_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
			{
				lstHelp_Click(eventSender, eventArgs);

				if (strCursorPosition == "CHEQUE_BOOK")
				{
					flxgrdDetails_ClickEvent(eventSender, eventArgs);
				}
			}
			else if (Convert.ToInt64(eventArgs.KeyChar) == 27)
			{
				lstHelp.Visible = false;

				if (strCursorPosition == "COMPANY_NAME")
					cmbStartingChequeNo.Select();
				
				if (strCursorPosition == "ACCOUNT")
					txtAccountNo.Select();
				else if (strCursorPosition == "PAYEE_NAME")
					setTextBoxInGrid();
			}
		}

		private void cmbChequeDesignIdentifier_Enter(Object eventSender, EventArgs eventArgs)
		{

		}
		
		private void ViewGrid_Click(Object eventSender, EventArgs eventArgs)
		{
			// A negative CurrentRowIndex means there is no current row, so focus goes to BtnAdd.
			if (Convert.ToInt64(Convert.ToString(ViewGrid.CurrentRowIndex)) < 0)
			{
				BtnAdd.Focus();
			}
			
			else
			{
				// Column 0 of the current row gives the record id kept in lngSearchId.
				lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
				ViewGrid.Select(ViewGrid.CurrentRowIndex);
				ViewGrid.Select();
				ViewGrid.Focus();
			}
		}
		
		private void ViewGrid_DoubleClick(Object eventSender, EventArgs eventArgs)
		{
			BtnEdit_Click(eventSender, eventArgs);
		}
		
		/// <summary>
		/// lngSearchId is set before BtnEdit_Click or BtnDelete_Click is called. A CurrentRowIndex
		/// of -1 exits before the grid is indexed.
		/// </summary>
		private void ViewGrid_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{
				if (ViewGrid.CurrentRowIndex == -1)
					return;
				
				lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
				
				if ((eventArgs.KeyCode == Keys.Return))
					BtnEdit_Click(eventSender, eventArgs);
				
				if ((eventArgs.KeyCode == Keys.Delete))
					BtnDelete_Click(eventSender, eventArgs);

				// lblMode.Text is copied after either button handler has run.
				strTempMode = lblMode.Text;
			}
			catch (Exception e)
			{
				cmnService.J_UserMessage(e.Message);
			}
		}
		
		private void ViewGrid_CurrentCellChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// This keeps lngSearchId in step with the current row on every cell move.
			lngSearchId = Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
		}
		private void ViewGrid_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// The mouse release reuses the click logic so the id and selection follow the row
			// under the pointer.
			ViewGrid_Click(eventSender, eventArgs);
		}
		private void ViewGrid_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{

		}






		private void txtPayeeName_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}





		/// <summary>
		/// eventArgs.Cancel is never set, so focus can still leave the field while the error icon
		/// is shown.
		/// </summary>
		private void mskEntryDate_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			if (mskEntryDate.Text.Trim() == "/  /")
			{
				ErrProvider.SetError(mskEntryDate, "Entry Date - cannot be blank");
			}
			else if (dtService.J_IsDateValid(mskEntryDate) == false)
			{
				ErrProvider.SetError(mskEntryDate, "Entry Date - Incorrect Format");
			}
			else
				ErrProvider.SetError(mskEntryDate, "");
		}
		
		private void mskEntryDate_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}





		private void txtEndChequeNo_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}



		private void txtNumberOfChequeLeaves_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{

		}





		private void txtRemarks_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt64(eventArgs.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
		}

		private void flxgrdDetails_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
		{
			// On row 1 and the editable columns, RowSel is collapsed to row 1 before the edit box
			// is placed.
			if (flxgrdDetails.Row == 1 & (flxgrdDetails.Col == 7 || flxgrdDetails.Col == 3 || flxgrdDetails.Col == 5 || flxgrdDetails.Col == 6 || flxgrdDetails.Col == 8 || flxgrdDetails.Col == 1 || flxgrdDetails.Col == 9))
				flxgrdDetails.RowSel = 1;

			setTextBoxInGrid();
		}
		
		
		/// <summary>
		/// Handles Enter on the grid itself. Outside Confirm Mode the order is 7, 3, 5, then column
		/// 7 of the next row; 6 goes to 8, 8 goes to the next row's column 7, and 1 goes to 3. In
		/// Confirm Mode, columns 5, 6 and 8 go to column 1, and 1 moves down a row. The row
		/// advances only when it is not the last row.
		/// </summary>
		private void flxgrdDetails_KeyPressEvent(System.Object eventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEvent eventArgs)
		{
			if (eventArgs.keyAscii == 13)
			{
				if (flxgrdDetails.Col == 7)
				{
					flxgrdDetails.Col = 3;
					setTextBoxInGrid();
				}
				else if (flxgrdDetails.Col == 3)
				{
					flxgrdDetails.Col = 5;
					setTextBoxInGrid();
				}
				else if (flxgrdDetails.Col == 5)
				{
					if (lblSearchMode.Text == "Confirm Mode")
					{
						flxgrdDetails.Col = 1;
					}
					else
					{
						flxgrdDetails.Col = 7;
						if (flxgrdDetails.Row < flxgrdDetails.Rows - 1)
							flxgrdDetails.Row = flxgrdDetails.Row + 1;
					}
					
					setTextBoxInGrid();
				}

				else if (flxgrdDetails.Col == 8)
				{
					if (lblSearchMode.Text == "Confirm Mode")
					{
						flxgrdDetails.Col = 1;
					}
					else
					{
						flxgrdDetails.Col = 7;
						if (flxgrdDetails.Row < flxgrdDetails.Rows - 1)
							flxgrdDetails.Row = flxgrdDetails.Row + 1;
					}
					
					setTextBoxInGrid();
				}

				else if (flxgrdDetails.Col == 6)
				{
					if (lblSearchMode.Text == "Confirm Mode")
					{
						flxgrdDetails.Col = 1;
					}
					else
					{
						flxgrdDetails.Col = 8;
					}
					
					setTextBoxInGrid();
				}
				
				else if (flxgrdDetails.Col == 1)
				{
					if (lblSearchMode.Text == "Confirm Mode")
					{
						flxgrdDetails.Col = 1;
						if (flxgrdDetails.Row < flxgrdDetails.Rows - 1)
							flxgrdDetails.Row = flxgrdDetails.Row + 1;
					}
					else
					{
						flxgrdDetails.Col = 3;
					}
					
					setTextBoxInGrid();
				}
				
				else if (flxgrdDetails.Col == 9)
				{
					setTextBoxInGrid();
				}
			}
		}
		
		
		private void flxgrdDetails_MouseMoveEvent(System.Object eventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEvent eventArgs)
		{

		}
		private void flxgrdDetails_KeyDownEvent(System.Object eventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEvent eventArgs)
		{
			// RowSel is recorded on every key press, and the help list and edit box handlers later
			// write to this row.
			intTempGridPosition = flxgrdDetails.RowSel;
			
			// Key code 46 is Delete. In Print Mode the label is switched to "Delete Mode" for the
			// Insert_Update_Delete_Data call and then set back.
			if (eventArgs.keyCode == 46)
			{
				if (lblSearchMode.Text == "Print Mode")
				{
					lblSearchMode.Text = "Delete Mode";
					Insert_Update_Delete_Data();
					lblSearchMode.Text = "Print Mode";
				}
				else
					cmnService.J_UserMessage("Deletion not allowed in " + lblSearchMode.Text);
			}
		}
		private void txtSetGridText_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			// In the payee column, Down arrow moves focus into the open help list and selects its
			// first item.
			if (eventArgs.KeyCode == Keys.Down)
			{
				if (flxgrdDetails.Col == 3)
				{
					if (lstHelp.Visible == true)
					{
						lstHelp.Focus();
						lstHelp.SelectedIndex = 0;
					}
				}
			}
		}
		
		
		/// <summary>
		/// Enter commits the edit box by column and moves on. Other keys are filtered or
		/// length-limited by column.
		/// </summary>
		private void txtSetGridText_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt32(eventArgs.KeyChar) == 13)
			{
				if (flxgrdDetails.Col == 3)
				{
					lstHelp.Visible = false;
					// The typed payee name goes into both column 3 and column 4.
					flxgrdDetails.set_TextMatrix(intTempGridPosition, 3, txtSetGridText.Text.Trim());
					flxgrdDetails.set_TextMatrix(intTempGridPosition, 4, txtSetGridText.Text.Trim());
					
					if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim() != "")
					{
						// A row without a date takes mskDefaultDate, but only when that field is
						// neither blank nor invalid.
						if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 7) == "")
						{
							if (mskDefaultDate.Text.Trim() != "/  /" && dtService.J_IsDateValid(mskDefaultDate) == true)
								flxgrdDetails.set_TextMatrix(intTempGridPosition, 7, mskDefaultDate.Text);
						}
						
						if (flxgrdDetails.Col == 3)
						{
							strSQL = "SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim())) + "'";
							
							// An id of 0 means the name is not in MST_PAYEE. The row is then
							// marked "New Payee" with a tick, and InsertPayeeTemp records it. If
							// that call fails, the handler exits with the cell unchanged.
							if (dmlService.J_ReturnId(strSQL) == 0)
							{
								flxgrdDetails.set_TextMatrix(intTempGridPosition, 12, "New Payee");
								flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "√");
								if (InsertPayeeTemp(flxgrdDetails.get_TextMatrix(intTempGridPosition, 3), 1) == false)
									return;
							}
							else
							{
								flxgrdDetails.set_TextMatrix(intTempGridPosition, 12, "");
								
								strSQL = "SELECT AC_PAYEE_DEFAULT_FLAG FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 3).Trim())) + "'";
								// For a known payee, the tick in column 11 follows that payee's
								// AC_PAYEE_DEFAULT_FLAG, and "1" shows the tick.
								if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "1")
									flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "√");
								else
									flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "");
							}
						}
					}
					else
					{
						// Clearing the payee also clears the row's date and the new-payee marker.
						flxgrdDetails.set_TextMatrix(intTempGridPosition, 7, "");
						flxgrdDetails.set_TextMatrix(intTempGridPosition, 12, "");
					}
					
					flxgrdDetails.Col = 5;
					flxgrdDetails.Select();
					
					setTextBoxInGrid();
				}
				else if (flxgrdDetails.Col == 5)
				{
					// On the last grid row, Enter moves focus to BtnSave instead of going down.
					if (intTempGridPosition == flxgrdDetails.Rows - 1)
						BtnSave.Focus();
					else
					{
						// An amount of 0 or less is rejected only when the row has a payee, and
						// the cursor stays in column 5. In Print Mode with CP.T_pDoubleEntry set
						// to "Yes", it goes to column 6 for re-entry; otherwise it goes to column
						// 3 of the next row.
						if (cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 5)) <= 0 & flxgrdDetails.get_TextMatrix(intTempGridPosition, 3) != "")
						{
							cmnService.J_UserMessage("Cheque Amount can not be zero.");
						}
						else
						{
							if (lblSearchMode.Text == "Print Mode" & CP.T_pDoubleEntry == "Yes")
							{
								flxgrdDetails.Col = 6;
							}
							else
							{
								flxgrdDetails.Col = 3;
								flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
							}
						}
						
						flxgrdDetails.Select();
						setTextBoxInGrid();
					}
				}
				
				else if (flxgrdDetails.Col == 8)
				{
					if (intTempGridPosition == flxgrdDetails.Rows - 1)
						BtnSave.Focus();
					else
					{
						flxgrdDetails.Col = 3;
						flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
						flxgrdDetails.Select();
						setTextBoxInGrid();
					}
				}
				
				else if (flxgrdDetails.Col == 6)
				{
					if (intTempGridPosition == flxgrdDetails.Rows - 1)
						BtnSave.Focus();
					else
					{
						// The two cells are compared as text, so "100" and "100.00" count as a
						// mismatch, and the cursor stays in column 6 until they match.
						if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 5) != flxgrdDetails.get_TextMatrix(intTempGridPosition, 6))
						{
							cmnService.J_UserMessage("Re-enter Amount mismatch");
							flxgrdDetails.Col = 6;
						}
						else
						{
							flxgrdDetails.Col = 3;
							flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
						}
						
						flxgrdDetails.Select();
						setTextBoxInGrid();
					}
				}
				
				else if (flxgrdDetails.Col == 1)
				{
					if (intTempGridPosition == flxgrdDetails.Rows - 1)
						BtnSave.Focus();
					else
					{
						flxgrdDetails.Col = 1;
						flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
						flxgrdDetails.Select();
						setTextBoxInGrid();
					}
				}
			}
			else
			{
				// Keys rejected by mainVB.gTextBoxValidation are marked Handled, so they never
				// reach the edit box. MaxLength is set again on each key press, to 50 for remarks
				// and to CP.T_pMaxLengthPayeeName for the payee column.
				if (flxgrdDetails.Col == 5)
					if (!(mainVB.gTextBoxValidation(Convert.ToInt32(eventArgs.KeyChar), "N,11,2", txtSetGridText, "")))
						eventArgs.Handled = true;
				
				if (flxgrdDetails.Col == 6)
					if (!(mainVB.gTextBoxValidation(Convert.ToInt32(eventArgs.KeyChar), "N,11,2", txtSetGridText, "")))
						eventArgs.Handled = true;
				
				if (flxgrdDetails.Col == 8)
					txtSetGridText.MaxLength = 50;
				
				if (flxgrdDetails.Col == 3)
					txtSetGridText.MaxLength = CP.T_pMaxLengthPayeeName;
			}
		}
	}
}
