/*
 * Imports payee rows from an Excel workbook into the TRN_EXCEL_STACK_PRINT queue and lets the user
 * edit that queue in two flex grids before printing cheques. Picking an account fills the cheque
 * book list, and picking a cheque book locks it (package type 2), checks its leaves and design,
 * optionally reads the workbook at CP.T_sExcelPath row by row into the queue, then loads unprinted
 * queue rows into flxgrdDetails. Floating text boxes and a check box are placed over grid cells,
 * and the Enter key moves them from cell to cell. Edits in flxgrdBatchDetails are written back to
 * the queue table as they are typed. Shared state includes the row indexes intTempGridPosition and
 * intTempViewGridPosition, the global CP.T_pCHEQUE_HEADER_ID, and guard flags that mute handlers
 * while the code itself changes controls.
 */
namespace ChequePrinting.FormTrn
{
	using System;
	using System.ComponentModel;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.Compatibility.VB6;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.VisualBasic;
    using System.Data;

	public partial class TrnExcelBulkPrinting : System.Windows.Forms.Form
	{
		
		#region "Form Code"
		
		/// <summary>
		/// Enter in the amount column (3) of the batch grid either moves focus to the proceed
		/// button on the last row, or saves the amount and steps one row down. Other keys in column
		/// 3 go through the numeric filter.
		/// </summary>
		private void txtSetGridTextView_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			
			if (Convert.ToInt32(eventArgs.KeyChar) == 13) {
				
				if (flxgrdBatchDetails.Col == 3) {
					
					if (intTempViewGridPosition == flxgrdBatchDetails.Rows - 1) {
						btnProceedtoPrint.Focus();
					}
					else {
						// A row that has a payee name but a non-positive amount stays where it is
						// and shows a message. A blank row with a zero amount may still move down.
						if (cmnService.J_ReturnDoubleValue(flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 3)) <= 0 && flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 2) != "") {
							cmnService.J_UserMessage("Cheque Amount can not be zero.");
						}
						else {
							// The amount is taken from the editor text, not the grid cell, and is
							// keyed by the STACK_ID held in column 1. This repeats the
							// per-keystroke save from TextChanged, so the stored value matches
							// what was finally typed.
							dmlService.J_ExecSql("UPDATE TRN_EXCEL_STACK_PRINT SET CHEQUE_AMOUNT = " + cmnService.J_ReturnDoubleValue(txtSetGridTextView.Text) + " WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
							flxgrdBatchDetails.Col = 3;
							flxgrdBatchDetails.Row = Convert.ToInt32(flxgrdBatchDetails.Row + 1);
						}
						
						((Control) flxgrdBatchDetails).Select();
						setTextBoxInGridView();
					}
				}
			}
			else {
				if (flxgrdBatchDetails.Col == 3) {
					// Returning Handled = true drops a key that fails the "N,11,2" rule, so it
					// never reaches the text box.
					if (! mainVB.gTextBoxValidation(Convert.ToInt32(eventArgs.KeyChar), "N,11,2", (System.Windows.Forms.TextBox) txtSetGridTextView, "")) {
						eventArgs.Handled = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Runs only while blnTextBox is false. Each change in column 3 is copied into the batch
		/// grid and written to the database at once, so every keystroke issues one UPDATE for the
		/// row at intTempViewGridPosition.
		/// </summary>
		private void txtSetGridTextView_TextChanged(Object eventSender, System.EventArgs eventArgs)
		{
			if (!blnTextBox) {
				if (flxgrdBatchDetails.Col == 3) {
					
					// Partial numeric input ("", "-", ".", "-.") is shown as 0.00 so that neither
					// the grid cell nor the value sent to the database holds non-numeric text.
					if (txtSetGridTextView.Text == "" || txtSetGridTextView.Text == "-" || txtSetGridTextView.Text == "-." || txtSetGridTextView.Text == ".") {
						flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 3, "0.00");
					}
					else {
						flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 3, txtSetGridTextView.Text);
					}
					
					// The value is read back from the grid cell, not the editor, so the 0.00
					// substitution above is what gets stored for partial input.
					dmlService.J_ExecSql("UPDATE TRN_EXCEL_STACK_PRINT SET CHEQUE_AMOUNT = " + cmnService.J_ReturnDoubleValue(flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 3)) + " WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
					
					NumberFormatDetailBatch(flxgrdBatchDetails);
				}
			}
		}
		
		private void txtSetGridTextView_Leave(Object eventSender, System.EventArgs eventArgs)
		{
			txtSetGridTextView.Visible = false;
		}
		
		/// <summary>
		/// Enter in the delete column (6) steps one row down, but never past the last row (Rows -
		/// 1), and then re-places the editor on the new cell.
		/// </summary>
		private void chkDeletePayee_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			if (Convert.ToInt32(eventArgs.KeyChar) == 13) {
				if (flxgrdBatchDetails.Col == 6) {
					flxgrdBatchDetails.Col = 6;
					if (flxgrdBatchDetails.Row < flxgrdBatchDetails.Rows - 1) flxgrdBatchDetails.Row = Convert.ToInt32(flxgrdBatchDetails.Row + 1);
					((Control) flxgrdBatchDetails).Select();
					setTextBoxInGridView();
				}
			}
		}
		
		/// <summary>
		/// Runs only while blnChecked is false. Ticking asks for confirmation: Yes marks the cell
		/// "&gt;&lt;" and sets DELETE_ROW = 1, while No or an untick clears the flag.
		/// CalSummaryRecords runs after each change.
		/// </summary>
		private void chkDeletePayee_CheckedChanged(Object eventSender, System.EventArgs eventArgs)
		{
			if (!blnChecked) {
				if (flxgrdBatchDetails.Col == 6) {
					if (chkDeletePayee.Checked == true) {
						if (cmnService.J_UserMessage("Do you want to mark < " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 2) + " > as DELETE ??", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) {
							// Setting Checked to false here raises this handler again with Checked
							// false. That second run clears column 6, writes DELETE_ROW = 0 once
							// more and calls CalSummaryRecords before this outer call finishes.
							dmlService.J_ExecSql("UPDATE TRN_EXCEL_STACK_PRINT SET DELETE_ROW = 0 WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
							chkDeletePayee.Checked = false;
						}
						else {
							// "><" in column 6 is the visible mark for a row flagged DELETE_ROW =
							// 1.
							flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 6, "><");
							dmlService.J_ExecSql("UPDATE TRN_EXCEL_STACK_PRINT SET DELETE_ROW = 1 WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
						}
					}
					else {
						flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 6, "");
						dmlService.J_ExecSql("UPDATE TRN_EXCEL_STACK_PRINT SET DELETE_ROW = 0 WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
					}
					
					CalSummaryRecords();
				}
			}
		}
		
		private void chkDeletePayee_Leave(Object eventSender, System.EventArgs eventArgs)
		{
			chkDeletePayee.Visible = false;
		}
		
		/// <summary>
		/// For package type 2, closing the form releases the cheque book entry. eventArgs.Cancel is
		/// never set, so the form closes whatever FreeChequeBookEntry returns.
		/// </summary>
		private void TrnExcelBulkPrinting_FormClosing(Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
		{
			
			if (global::ChequePrinting.Classes.CP.T_pPackageType == 2) {
				if (! ChequePrinting.FreeChequeBookEntry()) {
					return;
				}
			}
		}
		
		/// <summary>
		/// While a cheque book is selected (header id &gt; 0) under package type 2, each tick
		/// stamps the server time into TEMP_STACK_CHEQUEBOOK for that header and this product
		/// serial. This keeps the lock row taken in cmbStartingChequeNo_SelectedIndexChanged up to
		/// date.
		/// </summary>
		private void tmrLoginRefresh_Tick(Object eventSender, System.EventArgs eventArgs)
		{
			
			if (global::ChequePrinting.Classes.CP.T_pPackageType == 2) {
				if (global::ChequePrinting.Classes.CP.T_pCHEQUE_HEADER_ID > 0) {
					strSQL = "UPDATE TEMP_STACK_CHEQUEBOOK SET LAST_UPDATED_TIME   = " + cmnService.J_DateOperator() + ChequePrinting.GetServerDateTime() + cmnService.J_DateOperator() + " WHERE CHEQUE_HEADER_ID  = " + global::ChequePrinting.Classes.CP.T_pCHEQUE_HEADER_ID + " AND   PRINT_USER_SERIAL = '" + global::ChequePrinting.Classes.CP.T_pProductSerial + "'";
					
					dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
				}
			}
		}

        /// <summary>
        /// Enter (key code 13) is turned into a Tab so that focus moves to the next control.
        /// </summary>
        private void cmbAccount_KeyDown(Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            if (Convert.ToInt64(eventArgs.KeyCode) == 13)
                SendKeys.Send("{tab}");
        }

        private void cmbAccount_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (Convert.ToInt64(eventArgs.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Runs only while blnShowCompanyNameHelp is set. Index 0 is treated as "no account", which
        /// clears the details grid and the cheque book list.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
        {
            if (!blnShowCompanyNameHelp)
                return;

            if (cmbAccount.SelectedIndex <= 0)
            {
                setDetailsGridRefresh(flxgrdDetails);
                setDetailsGridColumns(flxgrdDetails);
                cmbStartingChequeNo.Items.Clear();
                lblChequeLeavesAvailable.Visible = false;
                lnkPreviouslyPrintedCheques.Visible = false;
            }
            else
            {
                lblChequeLeavesAvailable.Visible = false;
            // Lists only cheque books of this account that have empty leaves and are not blocked.
            // Each item shows the starting number padded to six digits plus the entry date, for
            // example 1234 becomes "001234 - " followed by the date.
            strSQL = "SELECT CHEQUE_HEADER_ID,       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", global::ChequePrinting.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " AND    EMPTY_LEAVES > 0 AND    BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID  ";
            
            // blnChequeBookIdExit is false while the list is being filled, so the
            // SelectedIndexChanged events raised by the fill return early in
            // cmbStartingChequeNo_SelectedIndexChanged. It is set back to true before the
            // automatic selection below, so that selection does run the handler.
            blnChequeBookIdExit = false;
            dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, global::ChequePrinting.Classes.J_ComboBoxSelectedIndex.YES);
            
            blnChequeBookIdExit = true;
            // Index 0 counts as no selection here, so a count of 2 means exactly one cheque book,
            // which is picked at once. A count above 2 leaves the choice to the user, and fewer
            // means none is available.
            if (cmbStartingChequeNo.Items.Count == 2)
            {
                cmbStartingChequeNo.SelectedIndex = 1;
                mskDefaultDate.Select();
            }
            else
            {
                if (cmbStartingChequeNo.Items.Count > 2)
                {
                    cmbStartingChequeNo.Select();
                }
                else
                    cmnService.J_UserMessage("No Cheque Book available for this Account.\n" + "Go to <Cheque Book> to create one.",
                                                                 MessageBoxIcon.Asterisk);
            }
            
            //Calculating the no. of previously printed cheques for an account
            strSQL = "SELECT COUNT(*)      "
                     + "FROM   TRN_CHEQUE_BOOK_HEADER,            " +
                             "TRN_CHEQUE_BOOK_DETAIL      " +
                     "WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID      " +
                     "AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      > " + 0 + "      " +
                     "AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " ";
            
            // Counts cheques of this account whose CHEQUE_FLAG is above 0 in any of its cheque
            // books. The count only decides whether the link is shown and what it says.
            int recCount = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                
            if (recCount == 0)
            {
                lnkPreviouslyPrintedCheques.Visible = false;
            }
            else if (recCount > 0)
            {
                lnkPreviouslyPrintedCheques.Visible = true;
                
                // With T_pViewPrintedCheques = 10, a count of 4 shows "List of Previous Cheques",
                // while a count of 25 shows "List of Previous 10 Cheques".
                if (recCount < global::ChequePrinting.Classes.CP.T_pViewPrintedCheques)
                {
                    lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques";
                }
                else
                    lnkPreviouslyPrintedCheques.Text = "List of Previous " + global::ChequePrinting.Classes.CP.T_pViewPrintedCheques + " Cheques";
            }
            }
        }

        /// <summary>
        /// Only sets or clears the error icon. eventArgs.Cancel is never set, so focus may still
        /// leave a blank combo.
        /// </summary>
        private void cmbAccount_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            if (cmbAccount.Text == "")
            {
                ErrProvider.SetError(cmbAccount, "Account - cannot be blank");
            }
            else
                ErrProvider.SetError(cmbAccount, "");
        }

        private void cmbStartingChequeNo_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            if (cmbStartingChequeNo.Text == "")
            {
                ErrProvider.SetError(cmbStartingChequeNo, "Cheque Book ID - cannot be blank");
            }
            else
                ErrProvider.SetError(cmbStartingChequeNo, "");
        }

        private void cmbStartingChequeNo_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (Convert.ToInt64(eventArgs.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Reacts to a cheque book being chosen. It locks the book, checks its design and leaves,
        /// imports the Excel rows into TRN_EXCEL_STACK_PRINT, then fills flxgrdDetails from the
        /// queue. On any exception the reader, workbook and Excel instance are released and the
        /// message is shown.
        /// </summary>
        private void cmbStartingChequeNo_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
        {

            IDataReader dataReader = null;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Workbook workbook = null;
            
            try
            {
                // Returns at once while cmbAccount_SelectedIndexChanged is refilling the list.
                if (!blnChequeBookIdExit)
                    return;
                // Clearing the selection resets the grid and labels and, for package type 2, frees
                // the book lock. When blnCancelPressed is set this reset is skipped.
                if (cmbStartingChequeNo.SelectedIndex <= 0 && !blnCancelPressed)
                {
                    setDetailsGridRefresh(flxgrdDetails);
                    setDetailsGridColumns(flxgrdDetails);
                    lblChequeLeavesAvailable.Visible = false;
                    btnViewChequeDesign.Visible = false;
                    lblPrintTotalValue.Visible = false;
                    if (global::ChequePrinting.Classes.CP.T_pPackageType == 2)
                    {
                        if (!ChequePrinting.FreeChequeBookEntry())
                            return;
                    }
                    return;
                }
                else
                {
                    // The chosen header id is stored globally, and tmrLoginRefresh_Tick reads it
                    // to refresh the lock.
                    global::ChequePrinting.Classes.CP.T_pCHEQUE_HEADER_ID = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                    if (global::ChequePrinting.Classes.CP.T_pPackageType == 2)
                    {
                        // If the lock cannot be taken, the selection goes back to index 0 and
                        // focus moves to Exit. Setting index 0 raises this handler again, which
                        // takes the reset branch above.
                        if (!ChequePrinting.LockChequeBookEntry("Excel Bulk Printing"))
                        {
                            cmbStartingChequeNo.SelectedIndex = 0;
                            lblChequeLeavesAvailable.Visible = false;
                            BtnExit.Select();
                            return;
                        }
                    }
                
                    if (lblSearchMode.Text == "Print Mode")
                    {
                        if (cmbStartingChequeNo.SelectedIndex > 0)
                        {
                            strSQL = "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
                            // A missing design id (0) only shows a warning, and loading continues.
                            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                            {
                                cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.", MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    
                    strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";
                    // Only a book with at least one empty leaf is loaded. Otherwise just the
                    // design button is hidden.
                    if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                    {
                        ErrProvider.SetError(cmbStartingChequeNo, "");
                        lblChequeLeavesAvailable.Visible = true;
                        btnViewChequeDesign.Visible = true;
                        // The query runs a second time to build the label, for example "12 cheque
                        // available".
                        lblChequeLeavesAvailable.Text = dmlService.J_ExecSqlReturnScalar(strSQL) + " cheque available";
                        
                        LoadDetailGrid(Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                        
                        // No second workbook named: the queue loaded above fills the grid.
                        if (global::ChequePrinting.Classes.CP.T_sExcelPath != "")
                        {
                        blnExcelSheetWithDate  = false;
                        excelApp = new Microsoft.Office.Interop.Excel.Application();

                        excelApp.DisplayAlerts = false;
                        string workbookPath = global::ChequePrinting.Classes.CP.T_sExcelPath;

                        workbook = excelApp.Workbooks.Open(workbookPath,
                            0, false, 5, "", "", false, XlPlatform.xlWindows, "",
                            true, false, 0, true, false, false);
                        
                        Worksheet worksheet = (Worksheet) workbook.ActiveSheet;
                        
                        if(worksheet.Rows.Count > 1)
                        {
							// Row 2 is the header row, compared without regard to case. A third
							// header "Cheque Date" marks a dated sheet, two headers an undated
							// one, and anything else is rejected.
							if (string.Equals(worksheet.get_Range("A2").Text.ToString(), "Payee Name",  StringComparison.CurrentCultureIgnoreCase) &&
                                string.Equals(worksheet.get_Range("B2").Text.ToString(), "Transaction Amount",  StringComparison.CurrentCultureIgnoreCase) &&
                                string.Equals(worksheet.get_Range("C2").Text.ToString(), "Cheque Date" ,   StringComparison.CurrentCultureIgnoreCase))
                            {
                                blnExcelSheetWithDate  = true;

                                int cntRow = 3;
                                // Every date is checked before any row is inserted, from row 3
                                // down to the first blank payee cell. One unparsable date closes
                                // Excel, clears the selection and returns with the queue
                                // untouched.
                                while (!string.IsNullOrWhiteSpace(worksheet.get_Range("A" + cntRow).Text.ToString()))
                                {
                                    DateTime chequeDate;
                                    if (!DateTime.TryParse(worksheet.get_Range("C" + cntRow).Text.ToString(), out chequeDate))
                                    {
                                        cmnService.J_UserMessage("Error: Exists empty cheque date value in worksheet at position row " + cntRow + " with column C (Cheque Date)\nCannot proceed further steps." + Microsoft.VisualBasic.Constants.vbCrLf + "Please check and retry once again", MessageBoxIcon.Exclamation);
                                        workbook.Close(0, Type.Missing, Type.Missing);
                                        workbook = null;
                                        excelApp.Quit();
                                        excelApp = null;
                                        cmbStartingChequeNo.SelectedIndex = -1;
                                        btnViewChequeDesign.Visible = false;
                                        lblChequeLeavesAvailable.Visible = false;
                                        cmbStartingChequeNo.Focus();
                                        cmbStartingChequeNo.SendToBack();
                                        return;
                                    }
                                    cntRow = cntRow + 1;
                                }
                            }
                            else if (string.Equals(worksheet.get_Range("A2").Text.ToString(), "Payee Name",  StringComparison.CurrentCultureIgnoreCase) &&
                                     string.Equals(worksheet.get_Range("B2").Text.ToString(), "Transaction Amount",  StringComparison.CurrentCultureIgnoreCase))
                            {
                                blnExcelSheetWithDate  = false;
                            }
							else
							{
                                cmnService.J_UserMessage("Error: Either Excel worksheet Not In Required Format or Incorrect Excel Attached \nRequired Format Starts from Row 2 'Payee Name','Transaction Amount','Cheque Date' (Optional)", MessageBoxIcon.Exclamation);

                                excelApp.Quit();
                                cmbStartingChequeNo.SelectedIndex = -1;
                                btnViewChequeDesign.Visible = false;
                                lblChequeLeavesAvailable.Visible = false;
                                cmbStartingChequeNo.Focus();
                                cmbStartingChequeNo.SendToBack();
                                return;
							}
						}
                        else
						{
                            cmnService.J_UserMessage("Error: Either Excel already open or excel sheet has no rows for task to proceed. check task manager\nPlease re open excel file again, and retry", MessageBoxIcon.Exclamation);
                            
                            excelApp.Quit();
                            cmbStartingChequeNo.SelectedIndex = -1;
                            btnViewChequeDesign.Visible = false;
                            lblChequeLeavesAvailable.Visible = false;
                            cmbStartingChequeNo.Focus();
                            cmbStartingChequeNo.SendToBack();
                            return;
						}
						
						// Data starts at row 3 and ends at the first row whose column A text is
						// empty.
						int row = 3;
						
    					int successRowsCnt = 0;
    					int failedRowsCnt = 0;
    					while(!string.IsNullOrEmpty(worksheet.get_Range("A"+row).Text.ToString()))
    					{
    						
    						string payeeName = (string) worksheet.get_Range("A"+row).Text;
    						
    						string txnAmt = (string) Convert.ToString(worksheet.get_Range("B"+row).Text);
    						
    						string payeeId = "";
    						
    						// double.Parse throws FormatException for a non-numeric amount. The
    						// catch block then shows the message and stops the import at this row.
    						if(payeeName!="" && txnAmt!="")
    						{
    							double.Parse(txnAmt);
    						}
    						
    						if(payeeName!="")
    						{
    							string strSQLpayee = "" +
    									" SELECT PAYEE_ID AS PAYEE_ID " +
    									" FROM   MST_PAYEE " +
    									" WHERE  PAYEE_NAME = '"+ cmnService.J_ReplaceQuote(payeeName) +"'";
    							
    							// The payee must already exist under exactly this name, with
    							// quotes escaped by J_ReplaceQuote. An unknown name throws, which
    							// ends the import through the catch block.
    							dataReader = dmlService.J_ExecSqlReturnReader(strSQLpayee);
    							if(dataReader.Read())
    							{
    								payeeId = ((string) Convert.ToString(dataReader["PAYEE_ID"])).ToString();
    								dataReader.Close();
    							}
    							else
    							{
    								throw new Exception("Error: Payee couldn't be identified.");
    							}
    						}
    						
    						// A row is queued only if it has a payee name and its amount parses to
    						// more than 0. Blank, zero or negative amounts and blank names go to
    						// failedRowsCnt.
    						if(!string.IsNullOrEmpty(txnAmt) && (double.Parse(txnAmt)>0) && !string.IsNullOrEmpty(payeeName)) 
    						{
    							
								if (blnExcelSheetWithDate)
    							{
    								string Date =  Convert.ToString(worksheet.get_Range("C"+row).Text);
    								
									DateTime chequeDateValue;
									
									// The result of TryParse is not checked here because every
									// date was already validated in the header pass above.
									DateTime.TryParse(Date, out chequeDateValue);
	    							
	    							// The amount is formatted with InvariantCulture, so 1234.5
	    							// goes into the SQL as "1234.5" even under a comma-decimal
	    							// locale. New rows start with CHEQUE_FLAG 0 and DELETE_ROW 0.
	    							string strSQLstack = "" +
	    									" INSERT INTO TRN_EXCEL_STACK_PRINT(PAYEE_ID,PAYEE_NAME,CHEQUE_DATE,CHEQUE_AMOUNT,CHEQUE_FLAG,DELETE_ROW) " +
	    									" VALUES ("+payeeId+",'"+cmnService.J_ReplaceQuote(payeeName)+"',"+ cmnService.J_DateOperator()+ dtService.J_ConvertToDDMMYYYYFormat(chequeDateValue)+ cmnService.J_DateOperator()+","+  double.Parse(txnAmt).ToString(System.Globalization.CultureInfo.InvariantCulture) +",0,0) ";
	    							
	    							dmlService.J_ExecSql(strSQLstack);
									
								}
								else
								{
	    							// Undated sheets take the server date as the cheque date of
	    							// each row.
	    							string strSQLstack = "" +
	    									" INSERT INTO TRN_EXCEL_STACK_PRINT(PAYEE_ID,PAYEE_NAME,CHEQUE_DATE,CHEQUE_AMOUNT,CHEQUE_FLAG,DELETE_ROW) " +
	    									" VALUES ("+payeeId+",'"+cmnService.J_ReplaceQuote(payeeName)+"',"+ cmnService.J_DateOperator()+ dtService.GetServerDateDDMMYYYY.ToString()+ cmnService.J_DateOperator()+","+  double.Parse(txnAmt).ToString(System.Globalization.CultureInfo.InvariantCulture) +",0,0) ";

									dmlService.J_ExecSql(strSQLstack);
								}
								
								successRowsCnt++;
    						}
    						else
    						{
    							failedRowsCnt++;
    						}
    						
    						row++;
    					}
    					
                        //Close and release the Excel objects
                        workbook.Close(0, Type.Missing, Type.Missing);
                        workbook = null;
                        excelApp.Quit();
                        excelApp = null;

                        // For example, 10 data rows with 2 zero amounts report 10 fetched and 8
                        // inserted.
                        cmnService.J_UserMessage("No. of records fetched from Excel: " + (successRowsCnt + failedRowsCnt) + Microsoft.VisualBasic.Constants.vbCrLf +
                                                 "Rows having Transaction Amount as '0.00' or Payee Name Blank are removed" + Microsoft.VisualBasic.Constants.vbCrLf +
                                                 "No. of records inserted: " + successRowsCnt);
                        }

						
                        // The queue is reloaded whether or not an import ran. It loads unprinted
                        // rows (CHEQUE_FLAG 0) with a positive amount, in STACK_ID order, and the
                        // left join keeps rows that have no matching payee.
                        strSQL = "SELECT TRN_EXCEL_STACK_PRINT.STACK_ID        AS STACK_ID,            TRN_EXCEL_STACK_PRINT.PAYEE_ID        AS PAYEE_ID,            TRN_EXCEL_STACK_PRINT.PAYEE_NAME      AS PAYEE_NAME,            " +
                                     cmnService.J_SQLDBFormat("TRN_EXCEL_STACK_PRINT.CHEQUE_DATE", global::ChequePrinting.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,            TRN_EXCEL_STACK_PRINT.CHEQUE_AMOUNT   AS CHEQUE_AMOUNT,            TRN_EXCEL_STACK_PRINT.AC_PAYEE_DEFAULT_FLAG AS AC_PAYEE_DEFAULT_FLAG      FROM  (TRN_EXCEL_STACK_PRINT LEFT JOIN MST_PAYEE             ON TRN_EXCEL_STACK_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID)      WHERE  TRN_EXCEL_STACK_PRINT.CHEQUE_FLAG = " +
                                     0 + "      " +
                                     "AND    TRN_EXCEL_STACK_PRINT.CHEQUE_AMOUNT > 0      ORDER BY TRN_EXCEL_STACK_PRINT.STACK_ID ";
                        
                        dataReader = dmlService.J_ExecSqlReturnReader(strSQL);
                
                        if (dataReader == null)
                            return;
                
                        int intCount = 1;
            
                        while (dataReader.Read())
                        {
                    
                            // Rows are filled from grid row 1 up to Rows - 1. Queue rows beyond
                            // the grid's capacity are still read but not shown.
                            if (intCount != flxgrdDetails.Rows)
                            {
                                flxgrdDetails.set_TextMatrix(intCount, 2, Convert.ToString(dataReader["STACK_ID"]));
                                flxgrdDetails.set_TextMatrix(intCount, 4, Convert.ToString(dataReader["PAYEE_NAME"]));
                                if (blnExcelSheetWithDate)
                                    flxgrdDetails.set_TextMatrix(intCount, 6, Convert.ToString(dataReader["CHEQUE_DATE"]));
                                flxgrdDetails.set_TextMatrix(intCount, 5, Convert.ToString(dataReader["CHEQUE_AMOUNT"]));
                                //Populate Grid for Default account payee
                                if (Convert.ToString(dataReader["AC_PAYEE_DEFAULT_FLAG"]) == "1")
                                    flxgrdDetails.set_TextMatrix(intCount, 10, "√");
                                else
                                    flxgrdDetails.set_TextMatrix(intCount, 10, "");

                                // A PAYEE_ID of "0" marks the row as "New Payee" in column 11.
                                if (Convert.ToString(dataReader["PAYEE_ID"]) == "0")
                                    flxgrdDetails.set_TextMatrix(intCount, 11, "New Payee");

                                intCount++;
                            }
                        }
                        dataReader.Close();
                        dataReader.Dispose();
                        NumberFormatDetail(flxgrdDetails);
                    
                        CalcTotalPrintValue();
                    }
                    else
                        btnViewChequeDesign.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Cleanup runs for whichever objects were created before the failure.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
                if (workbook != null)
                    workbook.Close(0, Type.Missing, Type.Missing);
                if (excelApp != null)
                    excelApp.Quit();
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Enter opens the editor on the first data column for the mode, which is column 4 in Print
        /// Mode and column 8 in Confirm Mode, by reusing the grid click handler.
        /// </summary>
        private void mskDefaultDate_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (Convert.ToInt64(eventArgs.KeyChar) == 13)
            {
                if (lblSearchMode.Text == "Print Mode")
                    flxgrdDetails.Col = 4;
                else if (lblSearchMode.Text == "Confirm Mode")
                    flxgrdDetails.Col = 8;
                flxgrdDetails_ClickEvent(eventSender, (System.EventArgs) eventArgs);
            }
        }
        
        /// <summary>
        /// Runs only when an account is chosen. A blank or invalid date returns focus to the box,
        /// and a date before the cheque book's entry date asks for confirmation.
        /// </summary>
        private void mskDefaultDate_Leave(Object eventSender, System.EventArgs eventArgs)
        {
            if (cmbAccount.SelectedIndex <= 0)
                return;
            // An empty masked date box trims to "/  /", so this text means nothing was entered.
            if (mskDefaultDate.Text.Trim() == "/  /")
            {
                ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - cannot be blank");
                mskDefaultDate.Focus();
            }
            else if (!dtService.J_IsDateValid(mskDefaultDate))
            {
                ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - Incorrect Format");
                mskDefaultDate.Focus();
            }
            else
            {
                strSQL = "SELECT " + cmnService.J_SQLDBFormat("ENTRY_DATE", global::ChequePrinting.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE " +
                              "     FROM   TRN_CHEQUE_BOOK_HEADER " +
                              "     WHERE   CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                
                // Both dates are turned into yyyymmdd integers, so an integer comparison gives
                // calendar order.
                if (dtService.J_ConvertToIntYYYYMMDD(mskDefaultDate.Text) < dtService.J_ConvertToIntYYYYMMDD(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
                {
                    if (cmnService.J_UserMessage("The Default cheque date is before Cheque Book Entry Date\nProceed?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        mskDefaultDate.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Sets or clears the date error icon but never cancels validation.
        /// </summary>
        private void mskDefaultDate_Validating(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            if (mskDefaultDate.Text.Trim() == "/  /")
            {
                ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - cannot be blank");
            }
            else if (!dtService.J_IsDateValid(mskDefaultDate))
            {
                ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - Incorrect Format");
            }
            else
                ErrProvider.SetError(mskDefaultDate, "");
        }

        /// <summary>
        /// On the first data row, the selection of an editable column is collapsed to row 1 before
        /// the editor is placed.
        /// </summary>
        private void flxgrdDetails_ClickEvent(Object eventSender, System.EventArgs eventArgs)
        {

            if (flxgrdDetails.Row == 1)
            {
                if ((flxgrdDetails.Col == 6 || flxgrdDetails.Col == 4 || flxgrdDetails.Col == 5 || flxgrdDetails.Col == 7 || flxgrdDetails.Col == 1 || flxgrdDetails.Col == 8))
                    flxgrdDetails.RowSel = 1;
            }
            setTextBoxInGrid();
        }

        /// <summary>
        /// Enter moves through the columns. In Print Mode the order is 6 to 4 to 5 (or 7), then
        /// column 6 of the next row. In Confirm Mode columns 5 and 7 go to 1, and 1 goes to 1 on
        /// the next row. The row is never advanced past Rows - 1.
        /// </summary>
        private void flxgrdDetails_KeyPressEvent(Object eventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEvent eventArgs)
        {
            if (eventArgs.keyAscii == 13)
            {
                if (flxgrdDetails.Col == 6)
                {
                    flxgrdDetails.Col = 4;
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 4)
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
                        flxgrdDetails.Col = 6;
                        if (flxgrdDetails.Row < flxgrdDetails.Rows - 1) flxgrdDetails.Row = flxgrdDetails.Row + 1;
                    }
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 7)
                {
                    if (lblSearchMode.Text == "Confirm Mode")
                    {
                        flxgrdDetails.Col = 1;
                    }
                    else
                    {
                        flxgrdDetails.Col = 6;
                        if (flxgrdDetails.Row < flxgrdDetails.Rows - 1) flxgrdDetails.Row = flxgrdDetails.Row + 1;
                    }
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 1)
                {
                    if (lblSearchMode.Text == "Confirm Mode")
                    {
                        flxgrdDetails.Col = 1;
                        if (flxgrdDetails.Row < flxgrdDetails.Rows - 1) flxgrdDetails.Row = flxgrdDetails.Row + 1;
                    }
                    else
                    {
                        flxgrdDetails.Col = 4;
                    }
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 8)
                {
                    setTextBoxInGrid();
                }
            }
        }

        private void flxgrdDetails_MouseMoveEvent(Object eventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEvent eventArgs)
        {
            
        }

        /// <summary>
        /// The editors below write to intTempGridPosition, which takes the current RowSel on each
        /// key press in the grid.
        /// </summary>
        private void flxgrdDetails_KeyDownEvent(Object eventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEvent eventArgs)
        {
            intTempGridPosition = flxgrdDetails.RowSel;
        }

        private void txtSetGridText_KeyDown(Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
        }

        /// <summary>
        /// On Enter, the cell being edited is committed and the editor moves on. On other keys, the
        /// input rules for the current column are applied.
        /// </summary>
        private void txtSetGridText_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {

            if (Convert.ToInt32(eventArgs.KeyChar) == 13)
            {
                if (flxgrdDetails.Col == 4)
                {
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 4, txtSetGridText.Text);
                    if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 4) != "")
                    {
                        // A newly named row with no date takes the default cheque date.
                        if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 6) == "")
                            flxgrdDetails.set_TextMatrix(intTempGridPosition, 6, mskDefaultDate.Text);
                        if (flxgrdDetails.Col == 4)
                        {
                            strSQL = "SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote((Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 4)) == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 4))) + "'";
                            // An unknown name is marked "New Payee" with the √ flag set. For a
                            // known payee, the √ flag follows its AC_PAYEE_DEFAULT_FLAG.
                            if (dmlService.J_ReturnId(strSQL) == 0)
                            {
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "New Payee");
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 10, "√");
                            }
                            else
                            {
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "");
                                strSQL = "SELECT AC_PAYEE_DEFAULT_FLAG FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote((Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 4)) == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 4))) + "'";
                                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "1")
                                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 10, "√");
                                else
                                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 10, "");
                            }
                        }
                    }
                    else
                    {
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 6, "");
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "");
                    }
                    // After the name comes the amount column (5) on the same row.
                    flxgrdDetails.Col = 5;
                    ((Control) flxgrdDetails).Select();
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 5)
                {
                    // On the last row, Enter moves focus to Save instead of moving down.
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                    {
                        BtnSave.Focus();
                    }
                    else
                    {
                        // A named row with an amount of 0 or less keeps the editor on the same
                        // cell.
                        if (cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 5)) <= 0 && flxgrdDetails.get_TextMatrix(intTempGridPosition, 4) != "")
                        {
                            cmnService.J_UserMessage("Cheque Amount can not be zero.");
                        }
                        else
                        {
                            flxgrdDetails.Col = 4;
                            flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        }
                        ((Control) flxgrdDetails).Select();
                        setTextBoxInGrid();
                    }
                }
                else if (flxgrdDetails.Col == 7)
                {
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                    {
                        BtnSave.Focus();
                    }
                    else
                    {
                        flxgrdDetails.Col = 4;
                        flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        ((Control) flxgrdDetails).Select();
                        setTextBoxInGrid();
                    }
                }
                else if (flxgrdDetails.Col == 1)
                {
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                    {
                        BtnSave.Focus();
                    }
                    else
                    {
                        flxgrdDetails.Col = 1;
                        flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        ((Control) flxgrdDetails).Select();
                        setTextBoxInGrid();
                    }
                }
            }
            else
            {
                // The amount column uses the same "N,11,2" key filter as the batch grid.
                if (flxgrdDetails.Col == 5)
                    if (!mainVB.gTextBoxValidation(Convert.ToInt32(eventArgs.KeyChar), "N,11,2", (System.Windows.Forms.TextBox)txtSetGridText, ""))
                    {
                        eventArgs.Handled = true;
                    }
                // MaxLength is set on the keystroke, so the limit applies to the text as it is
                // typed in columns 7 and 4.
                if (flxgrdDetails.Col == 7)
                    txtSetGridText.MaxLength = 50;
                if (flxgrdDetails.Col == 4)
                    txtSetGridText.MaxLength = global::ChequePrinting.Classes.CP.T_pMaxLengthPayeeName;
            }
        }

        /// <summary>
        /// Runs only while blnTextBox is false. Columns 7, 5 and 1 are copied to the grid as they
        /// are typed, but the name column (4) is committed only on Enter.
        /// </summary>
        private void txtSetGridText_TextChanged(Object eventSender, System.EventArgs eventArgs)
        {
            if (!blnTextBox)
            {
                if (flxgrdDetails.Col == 4)
                {
                }
                else if (flxgrdDetails.Col == 7)
                {
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 7, txtSetGridText.Text);
                }
                else if (flxgrdDetails.Col == 5)
                {
                    // Partial numbers are shown as 0.00, then the grid is reformatted.
                    if (txtSetGridText.Text == "" || txtSetGridText.Text == "-" || txtSetGridText.Text == "-." || txtSetGridText.Text == ".")
                    {
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 5, "0.00");
                    }
                    else
                    {
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 5, txtSetGridText.Text);
                    }
                    NumberFormatDetail(flxgrdDetails);
                }
                else if (flxgrdDetails.Col == 1)
                {
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 1, txtSetGridText.Text);
                }
            }
        }

        private void txtSetGridText_Leave(Object eventSender, System.EventArgs eventArgs)
        {
            txtSetGridText.Visible = false;
        }

        private void mskChequeDate_Enter(Object eventSender, System.EventArgs eventArgs)
        {
        }

        /// <summary>
        /// Enter on the date column (6) checks the row's date before stepping to the name column of
        /// the next row. On the last row it moves focus to Save instead.
        /// </summary>
        private void mskChequeDate_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (Convert.ToInt32(eventArgs.KeyChar) == 13)
            {
                if (flxgrdDetails.Col == 6)
                {
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                    {
                        BtnSave.Focus();
                    }
                    else
                    {
                        // The date is checked only on rows that have a payee name. An empty mask
                        // or an invalid date keeps the editor on column 6.
                        if (cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 5)) >= 0 && flxgrdDetails.get_TextMatrix(intTempGridPosition, 4) != "")
                        {

                            if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 6) == "" || flxgrdDetails.get_TextMatrix(intTempGridPosition, 6) == "/  /")
                            {
                                cmnService.J_UserMessage("Enter valid Cheque Date");
                                flxgrdDetails.Col = 6;
                            }
                            else if (!dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(intTempGridPosition, 6)))
                            {
                                cmnService.J_UserMessage("Enter valid Cheque Date");
                                flxgrdDetails.Col = 6;
                            }
                            else
                            {
                                flxgrdDetails.Col = 4;
                                flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                            }
                        }
                        ((Control) flxgrdDetails).Select();
                        setTextBoxInGrid();
                    }
                }
            }
        }

        #endregion Form Code
	}
	
}
