/*
 * Saves a bulk cheque run loaded from Excel in two steps, chosen by the lblSearchMode caption. In
 * "Print Mode" it walks the detail grid inside one transaction, finds or creates each payee, and
 * writes a batch-detail row and a row in the temporary print table for every grid row. It then
 * commits, switches the form to the confirm step and prints the qualifying cheques through
 * RptDialog. In "Confirm Mode" the user has marked each row Printed, Damaged or Not Printed, and a
 * second transaction writes the log, updates the cheque book detail, stack and header tables for
 * each status, and removes the staged rows. Afterwards the form closes if no stack rows remain
 * unprinted, or returns to the print step if some do; any exception rolls back and shows its
 * message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.Win32;
using ChequePrinting.Classes;
using ChequePrinting.FormRpt;
using ADODB;

namespace ChequePrinting.FormTrn
{
    public partial class TrnExcelBulkPrinting : System.Windows.Forms.Form
    {
        #region INSERT DATA
        /// <summary>
        /// Runs the save action for the current step. Only the captions "Print Mode" and "Confirm
        /// Mode" do database work; "Delete Mode" and any other caption fall through with nothing
        /// written. Form fields such as lngSearchId, lngBATCH_HEADER_ID, lngLogHeaderId,
        /// lngChequeDesignId and the intPrinted, intDamaged and intNotPrinted counts are read or
        /// set here and carry state between the two steps.
        /// </summary>
        private void Insert_Update_Delete_Data()
        {
            // Each branch opens a transaction through dmlService, and the catch at the end rolls
            // it back when any exception is thrown.
            try
            {
                // strInsert is reused. In print mode it holds each row's cheque number. In confirm
                // mode it first holds the shared prefix of the log-detail INSERT and is then
                // overwritten with the cheque number in the update loop.
                string strInsert = "";
                long lngPayeeId = 0;
                string strPayeeName = "";
                string strRemarks = "";
                string strChequeNo = "";
                string strChequeDate = "";
                string strPrintDate = "";
                string strDateOfCancel = "";
                double dblAmount = 0;

                // Holds the amount rounded up to a whole unit, which is written to
                // NOT_OVER_AMOUNT.
                double dblAmountInDouble = 0;
                // In print mode this collects the cheque numbers of the rows that will be printed;
                // in confirm mode it holds each row's amount in words.
                string strAmountInWords = "";
                // In print mode this holds the amount in words; in confirm mode it is reused for
                // the raw amount text from column 5.
                string strAmountInWords_1 = "";
                // Set to "1" when grid column 10 has any text and "0" when it is empty; it becomes
                // the payee's AC_PAYEE_DEFAULT_FLAG.
                string strFlag = "";

                long lngChequeBkID;
                int intSTACK_ID = 0;

                // Clears blnModify and hides the in-grid text box and status combo before either
                // branch runs.
                blnModify = false;
                txtSetGridText.Visible = false;
                cmbConfirm.Visible = false;

                switch (lblSearchMode.Text)
                {
                    // Step 2 of the flow: stage every grid row for printing, then print.
                    case "Print Mode":
                        #region PRINT MODE
                        {
                            // A validation failure exits before any prompt or database work.
                            if (ValidateFields() == false) return;

                            // The item data of the selected starting cheque number is the cheque
                            // book header id. It is used below both as CHEQUE_BOOK_HEADER_ID and
                            // as CHEQUE_HEADER_ID.
                            lngSearchId = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                            if (cmnService.J_UserMessage("Are you sure to Print?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                                DialogResult.No) return;


                            // The dialog is created before the transaction opens. When output is
                            // "Direct Print" and the show-dialog setting is "Yes", cancelling the
                            // printer choice returns with nothing written.
                            RptDialog rptDiag = new RptDialog();
                            if (CP.T_pMANAGE_OUTPUT == "Direct Print")
                            {
                                if (CP.T_pSHOW_PRINT_DIALOG == "Yes")
                                {
                                    if (rptDiag.prntDialog.ShowDialog() == DialogResult.Cancel) return;
                                }
                            }

                            // The save button stays disabled and grey until the form has switched
                            // to confirm mode, so a second click cannot start the same batch
                            // again.
                            BtnSave.Enabled = false;
                            BtnSave.BackColor = System.Drawing.Color.Silver;
                            dmlService.J_BeginTransaction();

                            // Row 0 is the header row, so data rows run from 1 to Rows − 1.
                            for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                            {
                                // Column 2 holds the stack id, and an empty cell becomes 0. The
                                // same value fills both STACK_ID and EXCEL_ID in the staging row.
                                intSTACK_ID = Convert.ToInt32(flxgrdDetails.get_TextMatrix(i, 2) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 2));

                                // CHEQUE DATE Check
                                if (flxgrdDetails.get_TextMatrix(i, 6) == "" || flxgrdDetails.get_TextMatrix(i, 6).Trim() == "/  /" || !dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(i, 6)))
                                    strChequeDate = "null";
                                else
                                    strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 6)) + cmnService.J_DateOperator();
                                
                                // A blank cell, an empty mask "/  /" or an invalid date becomes
                                // the SQL literal null. A valid date becomes its MM/dd/yyyy form
                                // wrapped on both sides in the J_DateOperator delimiter, so it can
                                // be placed straight into the SQL text.
                                if (strChequeDate == "") 
                                    strChequeDate = "NULL";

                                // PAYEE ID Check
                                strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 4).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 4).Trim());
                                // Any text at all in column 10, not one particular value, sets the
                                // flag to "1".
                                strFlag = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 10) == "" ? "0" : "1");
                                // A blank payee name gives payee id 0 and creates no payee row.
                                if (strPayeeName != "")
                                {
                                    // Payees are matched by exact name after quote escaping, and 0
                                    // is taken to mean no payee with that name exists.
                                    lngPayeeId =
                                        dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
                                    if (lngPayeeId == 0)
                                    {
                                        // A new payee gets the grid name as both its name and its
                                        // display name, the current user id, and the default flag
                                        // from column 10.
                                        strSQL = "INSERT INTO MST_PAYEE                  (PAYEE_NAME,                  PAYEE_DISPLAY_NAME,                  USER_ID,                  AC_PAYEE_DEFAULT_FLAG)      VALUES      ('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "',                  '" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "',                   " + J_Var.J_pUserId + ",                   " + cmnService.J_ReturnInt16Value(strFlag) + ")";
                                        if (dmlService.J_ExecSql(strSQL) == false) return;
                                        // The new id is read back as the table's highest PAYEE_ID.
                                        lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");

                                        // strPrintDate is reused here as the NEW_PAYEE text of the
                                        // staging row. "New Payee" marks a payee created by this
                                        // run, and an empty string marks an existing one.
                                        strPrintDate = "New Payee";
                                    }
                                    else
                                    {
                                        // update flag
                                        strSQL = "UPDATE MST_PAYEE      SET    AC_PAYEE_DEFAULT_FLAG = " +
                                                 cmnService.J_ReturnInt16Value(strFlag) +
                                                 "      WHERE  PAYEE_ID              = " + lngPayeeId;
                                        // For an existing payee only the default flag is refreshed
                                        // from column 10. A false result returns at once.
                                        if (dmlService.J_ExecSql(strSQL) == false) return;

                                        strPrintDate = "";
                                    }
                                }
                                else
                                {
                                    // Rows without a payee are still staged, with payee id 0.
                                    strPrintDate = "";
                                    lngPayeeId = 0;
                                }

                                // Remarks
                                strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 7));

                                // Cheque No
                                strInsert = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1));

                                // Amount
                                dblAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5));
                                // Only positive amounts get words. The country setting selects the
                                // routine: India uses the Indian routine with paisa placed before,
                                // and Other uses the international routine with the configured
                                // currency placement.
                                if (dblAmount > 0)
                                {
                                    if (CP.T_pCountryVersionType == (int)J_CountryVersion.India)
                                        strAmountInWords_1 = ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                    else if (CP.T_pCountryVersionType == (int)J_CountryVersion.Other)
                                        strAmountInWords_1 = ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                                    
                                }
                                else
                                    strAmountInWords_1 = "";
                                // Rounds up to the next whole unit. For example, 1250.40 becomes
                                // 1251, and 1250 stays 1250.
                                dblAmountInDouble = Math.Ceiling(dblAmount);

                                //Cancellation Date
                                if (strChequeDate != "" && lngPayeeId > 0 && dblAmount > 0)
                                {
                                    // Today's date in MM/dd/yyyy, wrapped in the same delimiter
                                    // used for the cheque date.
                                    strDateOfCancel = cmnService.J_DateOperator() + DateTime.Now.ToString("MM'/'dd'/'yyyy") +
                                                      cmnService.J_DateOperator();
                                    strAmountInWords = strInsert + "," + strAmountInWords;
                                }
                                else
                                    strDateOfCancel = "null";

                                // Each grid row also adds a batch-detail line under the current
                                // batch header, holding the payee id and amount.
                                strSQL = "INSERT INTO TRN_BATCH_DETAIL (            " +
                                         "BATCH_HEADER_ID,            PAYEE_ID,            CHEQUE_AMOUNT)      VALUES(" +
                                         lngBATCH_HEADER_ID +
                                         ",            " + lngPayeeId + ",            " + cmnService.J_ReturnDoubleValue(dblAmount) + ")";
                                // On failure, focus goes back to the account combo before
                                // returning.
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }

                                // The name of the temporary print table comes from configuration.
                                // Each row stores the cheque book id, cheque date, payee, cheque
                                // number, amount and amount in words, print date, remarks, the
                                // new-payee marker, the stack id twice and the rounded amount. The
                                // confirm step later deletes these rows by the same cheque book
                                // id.
                                strSQL = "INSERT INTO " + CP.T_ptblTEMP_CHEQUE_PRINT + "                  (" +
                                         "CHEQUE_BOOK_HEADER_ID,                 " +
                                         "CHEQUE_DATE,                 PAYEE_ID,                 " +
                                         "CHEQUE_NO,                 CHEQUE_AMOUNT,                 " +
                                         "CHEQUE_AMOUNT_INWORDS,                 PRINT_DATE,                 REMARKS,                 " +
                                         "NEW_PAYEE," +
                                         "STACK_ID, EXCEL_ID, NOT_OVER_AMOUNT)      VALUES(     " +
                                         lngSearchId + ",                 " + strChequeDate + ",                 " +
                                         lngPayeeId + ",                '" + cmnService.J_ReplaceQuote(strInsert) +
                                         "',                 " + dblAmount + ",                '" +
                                         cmnService.J_ReplaceQuote(strAmountInWords_1) +
                                         "',                 " + strDateOfCancel + ",                '" +
                                         cmnService.J_ReplaceQuote(strRemarks) + "',                '" + strPrintDate + "',                 " + intSTACK_ID + ",                 " + intSTACK_ID
                                         +
                                         ",                 " + dblAmountInDouble + ")";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                            // The staged rows are committed before the design lookup and the print
                            // call that follow.
                            dmlService.J_Commit();
                            // Pauses the UI thread for two seconds, then repaints the form.
                            System.Threading.Thread.Sleep(2000);
                            Refresh();

                            // The cheque book's TEMP_CHEQUE_DESIGN_ID is used first. When it is 0,
                            // the regular CHEQUE_DESIGN_ID is used instead and blnFlag becomes
                            // false; both values go to the print call.
                            lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TEMP_CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)))));
                            bool blnFlag = true;
                            if (lngChequeDesignId == 0)
                            {
                                lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)))));
                                blnFlag = false;
                            }

                            // Changing the caption makes the next save run the confirm branch.
                            // Every button except save is then hidden.
                            lblSearchMode.Text = "Confirm Mode";
                            ClearControls();
                            lblMode.Text = "Step 3 of 3";

                            BtnSave.Enabled = true;
                            BtnSave.BackColor = System.Drawing.Color.AliceBlue;
                            BtnSave.Text = "&Confirm && Exit";
                            BtnSave.Width = 200;
                            btnPrintPreview.Visible = false;
                            btnViewChequeDesign.Visible = false;
                            BtnCancel.Visible = false;
                            btnBackToBatch.Visible = false;
                            btnExitPrint.Visible = false;

                            // Reloads the grid for the same cheque book so the user can mark each
                            // row's result in column 8.
                            LoadDetailGrid(Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));

                            grpHeader.Visible = false;
                            grpConfirm.Visible = true;
                            txtShowAccount.Text = cmbAccount.Text;
                            // Shows the account and the cheque book number in the confirm panel.
                            txtShowChequeBookId.Text = String.Format("{0:000000}",cmbStartingChequeNo.Text);
                            // Recomputes the footer totals for the reloaded grid.
                            CalculateFooterInformation();

                            lblPrintTotalValue.Visible = false;
                            // Puts the grid cursor on the status column and attaches the in-grid
                            // editor there.
                            flxgrdDetails.Col = 8;
                            setTextBoxInGrid();
                            BtnSave.Select();
                            blncmbConfirmVisible = true;

                            // Printing runs only when at least one row qualified. The trailing
                            // comma is removed, so "102,101," is passed as "102,101". By this
                            // point the form is already in confirm mode, so a false result just
                            // returns and leaves that mode in place.
                            if (strAmountInWords != "" && rptDiag.PrintChequeNewLogic(lngChequeDesignId, lngSearchId, strAmountInWords.Substring(0, strAmountInWords.Length - 1), blnFlag) == false) return;
                            break;
                        }
                        #endregion

                    // Step 3: record each row's result and post it to the cheque book.
                    case "Confirm Mode":
                        #region CONFIRM MODE
                        {
                            if (ValidateFields() == false) return;

                            // The same cheque book header id as in print mode.
                            lngSearchId = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));

                            // Each count line is added to the prompt only when its count is
                            // positive.
                            string strMessage = "";
                            if (intPrinted > 0)
                                strMessage += "Printed Cheque - " + intPrinted + " Nos.\n";
                            if (intDamaged > 0)
                                strMessage += "Damaged Cheque - " + intDamaged + " Nos.\n";
                            if (intNotPrinted > 0)
                                strMessage += "Cheques not Printed - " + intNotPrinted + " Nos.\n";

                            // The remaining leaves shown are the stored EMPTY_LEAVES minus printed
                            // plus damaged. For example, 20 empty leaves with 3 printed and 1
                            // damaged shows 16. Not-printed cheques are not subtracted.
                            strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                            // The total-used line appears only when both the printed and the
                            // damaged counts are positive.
                            if (intPrinted > 0 && intDamaged > 0)
                                strMessage += "Total " + Convert.ToString(intPrinted + intDamaged) + " cheque leaves used.\n";
                       
                            strMessage += "Total No. of cheques remaining in Cheque Book : " + Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) - (intPrinted + intDamaged)) + " Nos.";

                            if (cmnService.J_UserMessage(strMessage + "\nProceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                                DialogResult.No) return;


                            // The log header, log details, cheque book updates and staging cleanup
                            // all run inside this one transaction.
                            dmlService.J_BeginTransaction();
                            // The log header records the module name, today's date and the user
                            // id.
                            strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER (            MODULE_AFFECTED,            CREATE_DATE,            USER_ID)  VALUES    ('CHEQUE PRINT',             " +
                                     cmnService.J_DateOperator() + DateTime.Now.ToString("MM'/'dd'/'yyyy") +
                                     cmnService.J_DateOperator() + ",             " + J_Var.J_pUserId + ")";
                            if (dmlService.J_ExecSql(strSQL) == false)
                            {
                                cmbAccount.Select();
                                return;
                            }

                            // The header id is read back as the highest LOG_HEADER_ID and built
                            // into the shared prefix of every log-detail insert.
                            lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID", "");
                            strInsert = "INSERT INTO TRN_CHEQUE_LOG_DETAIL(              LOG_HEADER_ID,             CHEQUE_HEADER_ID,             CHEQUE_DETAIL_ID,             CHEQUE_NO,             STATUS_ID,             STATUS,             PAYEE_NAME,             CHEQUE_AMOUNT) VALUES      (" +
                                        lngLogHeaderId + ",             " + lngSearchId + ",";
                            // 3) LOG VALUES FOR DATA
                            for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                            {
                                // Each row's cheque number, date text, payee name and amount text
                                // are read straight from the grid, with no date conversion in this
                                // pass.
                                strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1));
                                strChequeDate = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 6) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 6));
                                strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 4) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 4));
                                strAmountInWords_1 = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 5));
                                // Looks up the cheque detail id by cheque number within this
                                // cheque book.
                                lngChequeBkID = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNo) + " AND CHEQUE_HEADER_ID = " + lngSearchId);


                                // Only rows with a date, a payee and a positive amount are logged.
                                if (strChequeDate != "" && strPayeeName != "" && cmnService.J_ReturnDoubleValue(strAmountInWords_1) > 0)
                                {
                                    // Appends the detail id and cheque number to the shared
                                    // prefix. The status pair chosen from column 8 follows, then
                                    // the payee and the amount.
                                    strSQL = strInsert + "" + lngChequeBkID + "," + cmnService.J_ReturnInt64Value(strChequeNo) + ",";

                                    //CHEQUE FLAG = 1 -- FOR PRINTED
                                    //           = 5 -- FOR NOT PRINTED
                                    //           = 6 -- FOR DAMAGED

                                    if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Printed") strSQL += "1," + "'CONFIRM',";
                                    else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Not Printed") strSQL += "5," + "'NOT PRINTED',";
                                    else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Damaged") strSQL += "6," + "'DAMAGED',";


                                    // The amount is parsed again from the grid text for the last
                                    // column.
                                    strSQL += "'" + cmnService.J_ReplaceQuote(strPayeeName) + "'," + cmnService.J_ReturnDoubleValue(strAmountInWords_1) + ")";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }
                                }
                            }


                            //UPDATE ALL INFORMATION 
                            for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                            {
                                // A second pass over the same rows posts each row's result to the
                                // cheque book tables.
                                intSTACK_ID = Convert.ToInt32(flxgrdDetails.get_TextMatrix(i, 2) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 2));
                                // CHEQUE DATE Check
                                if (flxgrdDetails.get_TextMatrix(i, 6) == "" || flxgrdDetails.get_TextMatrix(i, 6).Trim() == "/  /" || !dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(i, 6)))
                                    strChequeDate = "null";
                                else
                                    strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 6)) + cmnService.J_DateOperator();
                                // Uses the same date handling as print mode. The column 9 print
                                // date below is converted the same way.
                                if (strChequeDate == "") strChequeDate = "NULL";

                                // Print Date
                                if (flxgrdDetails.get_TextMatrix(i, 9) == "" || flxgrdDetails.get_TextMatrix(i, 9).Trim() == "/  /" || !dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(i, 9)))
                                    strPrintDate = "null";
                                else
                                    strPrintDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 9)) + cmnService.J_DateOperator();
                                if (strPrintDate == "") strPrintDate = "NULL";

                                // PAYEE ID Check
                                strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 4).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 4).Trim());
                                // In this pass an existing payee is left unchanged. A new payee is
                                // created with its default flag fixed at 1, not taken from column
                                // 10.
                                if (strPayeeName != "")
                                {
                                    lngPayeeId =
                                        dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
                                    if (lngPayeeId == 0)
                                    {
                                        strSQL = "INSERT INTO MST_PAYEE                  (PAYEE_NAME,                  PAYEE_DISPLAY_NAME,                  USER_ID,                  AC_PAYEE_DEFAULT_FLAG)      VALUES      ('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "',                  '" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "',                   " + J_Var.J_pUserId + ",                   1)";
                                        if (dmlService.J_ExecSql(strSQL) == false) return;
                                        lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                    }
                                }
                                else
                                    lngPayeeId = 0;

                                // The cheque number text is matched below against CHEQUE_NO after
                                // integer conversion.
                                strInsert = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1));
                                strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 7));

                                dblAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5));
                                // The words are rebuilt from the amount using the same country
                                // rule as print mode. A zero or negative amount stores empty
                                // words.
                                if (dblAmount > 0)
                                {
                                    //AmountInWords
                                    if (CP.T_pCountryVersionType == (int)J_CountryVersion.India)
                                        strAmountInWords = ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                    else if (CP.T_pCountryVersionType == (int)J_CountryVersion.Other)
                                        strAmountInWords = ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                                    
                                }
                                else
                                    strAmountInWords = "";

                                // A printed row sets CHEQUE_FLAG 1 on its cheque leaf. It also
                                // writes the payee, date, amount, words, print date, remarks,
                                // today's create date, and the batch header id into EXCEL_PRINT.
                                if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Printed")
                                {
                                    // CHEQUE_FLAG = 1 FOR NORMAL CHEQUE
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL      SET    PAYEE_ID              = " + lngPayeeId +
                                             ",            CHEQUE_DATE           = " + strChequeDate + ",            CHEQUE_AMOUNT         = " + dblAmount +
                                             ",            CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountInWords) +
                                             "',            CHEQUE_FLAG           = " + 1 + ",            PRINT_DATE            = " + strPrintDate +
                                             ",            REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "',            CREATE_DATE           = " +
                                             cmnService.J_DateOperator() + DateTime.Now.ToString("MM'/'dd'/'yyyy") +
                                             cmnService.J_DateOperator() + ",            EXCEL_PRINT           = " + lngBATCH_HEADER_ID +
                                             "      WHERE  CHEQUE_HEADER_ID      = " + lngSearchId +
                                             "      AND    CHEQUE_NO             = " +
                                             cmnService.J_ReturnInt32Value(strInsert);
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }


                                    // Only printed rows mark their stack row as done with flag 1.
                                    // The count of flag-0 stack rows decides below whether the
                                    // form closes.
                                    strSQL = "UPDATE TRN_EXCEL_STACK_PRINT SET CHEQUE_FLAG = " + 1 +
                                        " WHERE STACK_ID = " + intSTACK_ID;
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }

                                    // Each printed leaf lowers the book's empty-leaf count by one.
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER      SET    EMPTY_LEAVES     = (EMPTY_LEAVES - " + 1 + ")      WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }


                                }
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Damaged")
                                {

                                    //CHEQUE_FLAG = 2 FOR CHEQUE CANCELLED
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL      SET    PAYEE_ID              = " + lngPayeeId +
                                    ",            CHEQUE_DATE           = " + strChequeDate + ",            CHEQUE_AMOUNT         = " + dblAmount +
                                    ",            CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountInWords) +
                                    "',            CHEQUE_FLAG           = " + 2 + ",            PRINT_DATE            = " + strPrintDate +
                                    ",            CANCELLATION_DATE     = " + strPrintDate + ",            REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "',            CREATE_DATE           = " +
                                    cmnService.J_DateOperator() + DateTime.Now.ToString("MM'/'dd'/'yyyy") +
                                    cmnService.J_DateOperator() +
                                    "      WHERE  CHEQUE_HEADER_ID      = " + lngSearchId +
                                    "      AND    CHEQUE_NO             = " +
                                    cmnService.J_ReturnInt32Value(strInsert);
                                    // A damaged row sets CHEQUE_FLAG 2 and reuses the print date
                                    // as its cancellation date. Its stack row keeps flag 0, so it
                                    // still counts as pending in the check below.
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }

                                    // NUMBER OF LEAVES MUST BE DECLINED BY 1 - FOR PRINTED OR DAMAGED
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER      SET    EMPTY_LEAVES     = (EMPTY_LEAVES - " + 1 + ")      WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }

                                }
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Not Printed")
                                {
                                    //IF(NOT PRINTED) - NOTHING IS DONE
                                }
                            }

                            // Removes this book's staged rows that came from the stack (positive
                            // STACK_ID and EXCEL_ID) and have EMI_ID 0. Other staged rows in the
                            // same table are kept.
                            strSQL = "DELETE FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE CHEQUE_BOOK_HEADER_ID = " + lngSearchId + " AND  EMI_ID = 0 AND STACK_ID > 0 AND EXCEL_ID > 0";
                            if (dmlService.J_ExecSql(strSQL) == false)
                            {
                                cmbAccount.Select();
                                return;
                            }

                            // The commit runs only after every log insert, update and the cleanup
                            // have succeeded.
                            dmlService.J_Commit();
                            cmnService.J_UserMessage("Information has been recorded.");

                            // When no stack rows with flag 0 remain, the whole stack table is
                            // emptied and the form closes. Otherwise the form returns to step 2
                            // for the remaining rows.
                            if (Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE CHEQUE_FLAG = " + 0, J_QueryType.DirectQuery)) == "0")
                            {
                                strSQL = "DELETE FROM TRN_EXCEL_STACK_PRINT";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    return;
                                }
                                // Disposes the shared command object and the form before closing.
                                dmlService.J_pCommand.Dispose();
                                this.Dispose();
                                this.Close();
                            }
                            else
                            {
                                // This is the reset path. It clears the inputs, recalculates the
                                // summary, and restores the print-step buttons and captions so the
                                // next save runs print mode again.
                                ClearControls();
                                CalSummaryRecords();
                                CP.T_pLoadDefaultModule = "";

                                grpHeader.Enabled = true;
                                BtnSave.Text = "&Print Cheques";
                                BtnSave.Width = 200;
                                btnPrintPreview.Visible = true;
                                btnViewChequeDesign.Visible = true;
                                BtnCancel.Visible = true;
                                BtnCancel.Enabled = true;
                                BtnCancel.BackColor = System.Drawing.Color.AliceBlue;
                                btnExitPrint.Visible = true;
                                btnBackToBatch.Visible = true;

                                lblSearchMode.Text = "Print Mode";
                                lblMode.Text = "Step 2 of 3";

                                // Rebuilds the grid columns and contents for the print layout.
                                setDetailsGridColumns(flxgrdDetails);
                                setDetailsGridRefresh(flxgrdDetails);
                                ClearControls();

                                // The design button, made visible a few lines earlier, is hidden
                                // again together with the previously-printed link.
                                btnViewChequeDesign.Visible = false;
                                lnkPreviouslyPrintedCheques.Visible = false;
                                // Restores the saved grid height and swaps the confirm panel back
                                // for the header panel.
                                flxgrdDetails.Height = intDetailGridHeight;
                                grpHeader.Visible = true;
                                grpConfirm.Visible = false;
                                grpFooterMessage.Visible = false;
                                cmbAccount.Select();
                            }
                            break;
                        }
                        #endregion

                    // Delete mode takes no action here.
                    case "Delete Mode":
                        #region DELETE MODE
                        {
                            break;
                        }
                        #endregion
                }
            }
            catch (Exception ex)
            {
                // Rolls back the open transaction and shows the exception message. Nothing is
                // retried.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
    }
}
