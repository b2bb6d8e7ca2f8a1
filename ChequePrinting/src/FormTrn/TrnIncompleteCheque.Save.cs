/*
 * Saves, stages for printing, confirms or clears the cheque leaves of one cheque book from the
 * details grid, and picks which of these to do from the text of lblSearchMode. Save Mode writes a
 * log header with one log detail for each complete row, then updates TRN_CHEQUE_BOOK_DETAIL and
 * EMPTY_LEAVES for each row that holds a date, payee, amount or not-over amount. Print Mode copies
 * those rows into the temporary print table, commits, switches the form to Confirm Mode and passes
 * the collected cheque numbers to RptDialog for printing. Confirm Mode logs each row's Printed,
 * Not Printed or Damaged status, updates the rows marked Printed or Damaged, deletes this book's
 * temporary rows and puts the form back in Print Mode. Delete Mode only blanks one grid row. The
 * database work of each mode runs between J_BeginTransaction and J_Commit on dmlService, and any
 * exception rolls it back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxMSHierarchicalFlexGridLib;
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;
using ChequePrinting.FormRpt;

namespace ChequePrinting.FormTrn
{
    public partial class TrnIncompleteCheque:GenForm
    {
        /// <summary>
        /// Handles the form's save action for whichever of the four mode texts lblSearchMode shows;
        /// any other text falls through the switch and does nothing. It reads these grid columns by
        /// index: 1 cheque number, 3 payee name, 5 amount, 6 not-over amount, 7 cheque date, 8
        /// remarks, 9 print status, 10 print date, 11 account-payee marker and 12, which only
        /// Delete Mode touches. Row 0 is the header row, so every loop starts at row 1.
        /// </summary>
        void Insert_Update_Delete_Data()
        {
            // An exception anywhere in the switch goes to the catch below, which calls J_Rollback
            // and shows the exception message.
            try
            {
                // These locals are reused for every grid row. Each pass overwrites them, except
                // strChequeNos, which Print Mode builds up across rows.
                long lngPayeeId = 0;
                string strPayeeName = "";
                string strChequeNo = "";
                string strRemarks = "";
                string strChequeDate = "";
                string strPrintDate = "";
                string strAmountText = "";
                Double dblAmount = 0;
                string strAmountInWords = "";
                string strNarration = "";
                string strChequeNos = "";
                Double dblExceedChequeAmount = 0;
                string strNewPayee = "";
                string strAcPayeeFlag = "";
                long lngChequeDetailId = 0;

                // These are reset before the mode is checked, so they are reset in every mode,
                // including a mode that returns early.
                blnModify = false;
                txtSetGridText.Visible = false;
                cmbConfirm.Visible = false;
                // The label text decides the mode, so an exact match on these literal strings is
                // needed. Print Mode sets it to "Confirm Mode", and Confirm Mode sets it back to
                // "Print Mode".
                switch (lblSearchMode.Text)
                {
                    case "Save Mode":
                        // A false result from ValidateFields stops the method before any message
                        // or database work.
                        if (ValidateFields() == false)
                            return;
                        // The item data of the selected starting-cheque entry is the cheque book
                        // header ID. Every query below uses it as CHEQUE_HEADER_ID.
                        lngSearchId = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        // Answering No returns before the transaction starts, so nothing is
                        // written.
                        if (cmnService.J_UserMessage("Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                        // Every statement from here to J_Commit belongs to one transaction on
                        // dmlService.
                        dmlService.J_BeginTransaction();
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER ";
                        strSQL = strSQL + "(            MODULE_AFFECTED, ";
                        strSQL = strSQL + "            CREATE_DATE, ";
                        strSQL = strSQL + "            USER_ID) ";
                        // The quoted '/' in the format string makes the slash literal whatever the
                        // culture's date separator is. The date is then wrapped on both sides with
                        // J_DateOperator, and the user ID from J_Var.J_pUserId goes in as a bare
                        // number.
                        strSQL = strSQL + " VALUES    ('CHEQUE MANUAL', " +  cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + ", " + J_Var.J_pUserId + ")";
                        // A failed statement moves focus back to the account combo and leaves the
                        // method.
                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }

                        // The new header's ID is read back as the largest LOG_HEADER_ID in the
                        // table, so the log detail rows below link to the row just inserted.
                        lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID", "");

                        // Only the fixed part of the log detail insert is built here: the column
                        // list and the first two values, the log header ID and the cheque book
                        // header ID.
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL";
                        strSQL = strSQL + "(              LOG_HEADER_ID, ";
                        strSQL = strSQL + "             CHEQUE_HEADER_ID, ";
                        strSQL = strSQL + "             CHEQUE_DETAIL_ID, ";
                        strSQL = strSQL + "             CHEQUE_NO, ";
                        strSQL = strSQL + "             STATUS_ID, ";
                        strSQL = strSQL + "             STATUS, ";
                        strSQL = strSQL + "             PAYEE_NAME, ";
                        strSQL = strSQL + "             CHEQUE_AMOUNT) ";
                        strSQL = strSQL + " VALUES      (" + lngLogHeaderId + ", ";
                        strSQL = strSQL + "             " + lngSearchId + ",";
                        // strNarration keeps that shared prefix. Each qualifying row then builds a
                        // full statement as the prefix plus its own detail ID, cheque number,
                        // status ID, status text, payee and amount.
                        strNarration = strSQL;

                        // The first pass writes only log rows. The cheque book rows are updated in
                        // the second pass below.
                        for (int intGridCounter = 1; intGridCounter <= flxgrdDetails.Rows - 1; intGridCounter++)
                        {
                            // Raw cell text is taken here, not trimmed. The payee is trimmed in
                            // the second pass.
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 1));
                            strChequeDate = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 7));
                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 3) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 3));
                            strAmountText = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 5) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 5));
                            // The detail ID is looked up by cheque number and book header for
                            // every row, even rows that get no log entry below.
                            lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNo) + " AND CHEQUE_HEADER_ID = " + lngSearchId);
                            // A log row is written only when the row has a cheque date, a payee
                            // and an amount above zero. For example, a row with payee and date but
                            // amount "0.00" gets no log entry here, though it can still be updated
                            // in the second pass.
                            if (strChequeDate != "" && strPayeeName != "" && cmnService.J_ReturnDoubleValue(strAmountText) > 0)
                            {
                                // Each statement starts again from the saved prefix, so values
                                // from one row never carry into the next row's statement.
                                strSQL = strNarration + "";
                                strSQL = strSQL + "" + lngChequeDetailId + ",";
                                strSQL = strSQL + "" + cmnService.J_ReturnInt64Value(strChequeNo) + ",";
                                // In Save Mode the status ID is the literal 4 and the status text
                                // is 'SAVE'.
                                strSQL = strSQL + "" + 4.ToString() + ",";
                                // The payee name goes through J_ReplaceQuote before it is put
                                // inside quotes. The amount text goes through J_ReturnDoubleValue
                                // and is written as a bare number.
                                strSQL = strSQL + "'SAVE','" + cmnService.J_ReplaceQuote(strPayeeName) + "'," + cmnService.J_ReturnDoubleValue(strAmountText) + ")";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }

                        // The second pass turns each row into an update of its
                        // TRN_CHEQUE_BOOK_DETAIL record and creates or updates the payee record as
                        // needed.
                        for (int intGridCounter = 1; intGridCounter <= flxgrdDetails.Rows - 1; intGridCounter++)
                        {
                            // Only in this mode is the cheque date also checked with
                            // J_IsDateValid. An empty cell, the bare mask "/  /" or an invalid
                            // date all become the SQL literal null.
                            if (flxgrdDetails.get_TextMatrix(intGridCounter, 7) != "" &&
                                flxgrdDetails.get_TextMatrix(intGridCounter, 7).Trim() != "/  /" &&
                                dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(intGridCounter, 7)) == true)
                                strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intGridCounter, 7)) + cmnService.J_DateOperator();
                            else
                                strChequeDate = "null";
                            // Fallback for the case where the delimiter and converted date join
                            // into an empty string.
                            if (strChequeDate == "")
                                strChequeDate = "NULL";

                            // The print date comes from column 10 and uses the same empty-or-mask
                            // rule, without a validity check.
                            if (flxgrdDetails.get_TextMatrix(intGridCounter, 10) != "" &&
                                flxgrdDetails.get_TextMatrix(intGridCounter, 10).Trim() != "/  /")
                                strPrintDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intGridCounter, 10)) + cmnService.J_DateOperator();
                            else
                                strPrintDate = "null";
                            if (strPrintDate == "")
                                strPrintDate = "NULL";

                            // The payee name is trimmed, so a cell holding only spaces counts as
                            // no payee.
                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 3).Trim());
                            // Any text at all in column 11 makes the flag "1"; an empty cell makes
                            // it "0".
                            strAcPayeeFlag = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 11) == "" ? "0" : "1");
                            // A row with no payee name gets payee ID 0, and the update below
                            // writes that 0.
                            if (strPayeeName != "")
                            {
                                // The payee is matched by its exact trimmed name. J_ReturnId gives
                                // 0 when no row matches, and that 0 triggers the insert.
                                lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
                                // A new payee's display name is the same as its name, and its
                                // account-payee default flag is fixed at 1 here whatever column 11
                                // holds.
                                if (lngPayeeId == 0)
                                {
                                    strSQL = "INSERT INTO MST_PAYEE ";
                                    strSQL = strSQL + "(PAYEE_NAME, ";
                                    strSQL = strSQL + "PAYEE_DISPLAY_NAME, ";
                                    strSQL = strSQL + "USER_ID, ";
                                    strSQL = strSQL + "AC_PAYEE_DEFAULT_FLAG)";
                                    strSQL = strSQL + "VALUES";
                                    strSQL = strSQL + "('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', ";
                                    strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', ";
                                    strSQL = strSQL + " " + J_Var.J_pUserId + ", ";
                                    strSQL = strSQL + " " + 1 + ")";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                        return;
                                    // The new payee's ID is read back as the largest PAYEE_ID,
                                    // then used in the cheque update below.
                                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                    // TEMP_PAYEE is emptied each time a payee is added. The result
                                    // of this statement is not checked.
                                    strSQL = "DELETE FROM TEMP_PAYEE";
                                    dmlService.J_ExecSql(strSQL);
                                }
                                else
                                {
                                    // For an existing payee only the account-payee default flag
                                    // changes, set from column 11 by way of strAcPayeeFlag.
                                    strSQL = "UPDATE MST_PAYEE ";
                                    strSQL = strSQL + "    SET    AC_PAYEE_DEFAULT_FLAG = " + cmnService.J_ReturnInt16Value(strAcPayeeFlag) + " ";
                                    strSQL = strSQL + "    WHERE  PAYEE_ID              = " + lngPayeeId + "";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                        return;
                                    strNewPayee = "";
                                }
                            }
                            else
                                lngPayeeId = 0;
                            // The cheque number is re-read from column 1 because the first pass
                            // overwrote the local.
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 1));
                            strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 8) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 8));
                            dblAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridCounter, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridCounter, 5));
                            if (dblAmount > 0)
                            {
                                // CP.T_pCountryVersionType picks the words routine. Type 1 uses
                                // J_Inwords with paisa placed before; type 2 uses
                                // AmountInwordsInternational with CP.T_pCurrencyBeforeAfter. Both
                                // results are upper-cased.
                                if (CP.T_pCountryVersionType == 1)
                                    strAmountInWords = this.ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                else if (CP.T_pCountryVersionType == 2)
                                {
                                    strAmountInWords = this.ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                                }

                            }
                            else
                                strAmountInWords = "";

                            // The not-over amount comes from column 6, with an empty cell read as
                            // 0.
                            dblExceedChequeAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridCounter, 6) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridCounter, 6));
                            // When no not-over amount is given, the cheque amount rounded up is
                            // used. For example, 1250.40 gives 1251, and 1250.00 stays 1250.
                            if (dblExceedChequeAmount == 0 && dblAmount > 0)
                                dblExceedChequeAmount = Math.Ceiling(dblAmount);
                            // A row is written when any of cheque date, payee, amount or not-over
                            // amount is present. Rows with none of these, such as rows holding
                            // only remarks, are skipped.
                            if (strChequeDate != "null" || lngPayeeId > 0 || dblAmount > 0 || dblExceedChequeAmount > 0)
                            {
                                // The amount goes in as a bare number and the amount in words as a
                                // quoted, escaped string.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL ";
                                strSQL = strSQL + "    SET    PAYEE_ID              = " + lngPayeeId + ", ";
                                strSQL = strSQL + "           CHEQUE_DATE           = " + strChequeDate + ", ";
                                strSQL = strSQL + "           CHEQUE_AMOUNT         = " + dblAmount + ", ";
                                strSQL = strSQL + "           CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountInWords) + "', ";
                                // The cheque flag is the literal 8 in this mode. Confirm Mode uses
                                // ChequeFlags values instead.
                                strSQL = strSQL + "           CHEQUE_FLAG           = " + 8 + ", ";
                                strSQL = strSQL + "           REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "', ";
                                strSQL = strSQL + "           CREATE_DATE           = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + ", ";
                                strSQL = strSQL + "           NOT_OVER_AMOUNT       = " + dblExceedChequeAmount + " ";
                                // The row is found by book header and cheque number. The number is
                                // parsed with J_ReturnInt32Value here, while the log pass used
                                // J_ReturnInt64Value.
                                strSQL = strSQL + "    WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + "";
                                strSQL = strSQL + "    AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo) + "";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }

                                // Each cheque row written in this pass lowers the book's
                                // EMPTY_LEAVES by one. For example, three filled rows on a book
                                // with 40 empty leaves leave 37.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER ";
                                strSQL = strSQL + "    SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) ";
                                strSQL = strSQL + "    WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }
                        // The log rows, payee changes and cheque updates are committed together.
                        dmlService.J_Commit();
                        cmnService.J_UserMessage("Information has been recorded.");
                        // After the commit the form goes back to its start state: cleared
                        // controls, header enabled, grid columns rebuilt and refreshed, grid
                        // height restored from intDetailGridHeight.
                        ClearControls();
                        CP.T_pLoadDefaultModule = "";
                        grpHeader.Enabled = true;
                        setDetailsGridColumns(flxgrdDetails);
                        setDetailsGridRefresh(flxgrdDetails);
                        this.flxgrdDetails.Height = this.intDetailGridHeight;
                        this.grpHeader.Visible = true;
                        cmbAccount.Select();
                        break;
                    // Print Mode is step 1 of 2. It stages the rows to print, prints them, and
                    // leaves the form in Confirm Mode for step 2.
                    case "Print Mode":
                        if (ValidateFields() == false)
                            return;
                        // The header ID comes from the combo, as in Save Mode. Later code in this
                        // mode reads the combo again instead of using this value.
                        lngSearchId = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        if (cmnService.J_UserMessage("Are you sure to Print?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                        // The report dialog is created before anything is written, so its printer
                        // dialog can be shown first. It also does the printing at the end of this
                        // branch.
                        RptDialog objRpt = new RptDialog();
                        // The printer dialog appears only when output is "Direct Print" and the
                        // show-dialog setting is "Yes". Cancel there returns with nothing written.
                        if (CP.T_pMANAGE_OUTPUT == "Direct Print")
                            if (CP.T_pSHOW_PRINT_DIALOG == "Yes")
                                if (objRpt.prntDialog.ShowDialog() == DialogResult.Cancel)
                                    return;
                        // The save button is greyed and disabled while rows are staged. It is
                        // turned back on when the form switches to Confirm Mode.
                        BtnSave.Enabled = false;
                        BtnSave.BackColor = Color.Silver;
                        dmlService.J_BeginTransaction();
                        // Each grid row is staged into the temporary print table and creates or
                        // updates its payee, but TRN_CHEQUE_BOOK_DETAIL is not changed in this
                        // mode.
                        for (int intGridCounter = 1; intGridCounter <= flxgrdDetails.Rows - 1; intGridCounter++)
                        {
                            // Unlike Save Mode, the date is converted without a J_IsDateValid
                            // check.
                            if (flxgrdDetails.get_TextMatrix(intGridCounter, 7) != "" &&
                                flxgrdDetails.get_TextMatrix(intGridCounter, 7).Trim() != "/  /")
                                strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intGridCounter, 7)) + cmnService.J_DateOperator();
                            else
                                strChequeDate = "null";
                            if (strChequeDate == "")
                                strChequeDate = "NULL";
                            // Payee name, account-payee flag and lookup follow the same rules as
                            // in Save Mode.
                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 3).Trim());
                            strAcPayeeFlag = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 11) == "" ? "0" : "1");
                            if (strPayeeName != "")
                            {
                                lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
                                // A payee not found by name is inserted. In this mode its
                                // account-payee default flag comes from column 11.
                                if (lngPayeeId == 0)
                                {
                                    strSQL = "INSERT INTO MST_PAYEE ";
                                    strSQL = strSQL + "(PAYEE_NAME, ";
                                    strSQL = strSQL + "PAYEE_DISPLAY_NAME, ";
                                    strSQL = strSQL + "USER_ID, ";
                                    strSQL = strSQL + "AC_PAYEE_DEFAULT_FLAG)";
                                    strSQL = strSQL + "VALUES";
                                    strSQL = strSQL + "('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', ";
                                    strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', ";
                                    strSQL = strSQL + " " + J_Var.J_pUserId + ", ";
                                    strSQL = strSQL + " " + cmnService.J_ReturnInt16Value(strAcPayeeFlag) + ")";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                        return;
                                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                    // "New Payee" is stored in the NEW_PAYEE column of the staged
                                    // row, so only rows that created a payee carry this text.
                                    strNewPayee = "New Payee";
                                    strSQL = "DELETE FROM TEMP_PAYEE";
                                    dmlService.J_ExecSql(strSQL);
                                }
                                else
                                {
                                    // An existing payee gets its account-payee flag updated, and
                                    // the staged row's NEW_PAYEE stays empty.
                                    strSQL = "UPDATE MST_PAYEE ";
                                    strSQL = strSQL + "    SET    AC_PAYEE_DEFAULT_FLAG = " + cmnService.J_ReturnInt16Value(strAcPayeeFlag) + " ";
                                    strSQL = strSQL + "    WHERE  PAYEE_ID              = " + lngPayeeId + "";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                        return;
                                    strNewPayee = "";
                                }
                            }
                            else
                            {
                                // A row with no payee is staged with payee ID 0 and an empty
                                // NEW_PAYEE.
                                strNewPayee = "";
                                lngPayeeId = 0;
                            }
                            strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 8) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 8));
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 1));
                            // An empty amount counts as 0. Non-numeric text throws and the catch
                            // rolls back the staged rows.
                            dblAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridCounter, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridCounter, 5));
                            if (dblAmount > 0)
                            {
                                if (CP.T_pCountryVersionType == 1)
                                    strAmountInWords = this.ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                else if (CP.T_pCountryVersionType == 2)
                                    strAmountInWords = this.ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                            }
                            else
                                strAmountInWords = "";

                            // The not-over amount gets the same rounded-up default as in Save
                            // Mode.
                            dblExceedChequeAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridCounter, 6) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridCounter, 6));
                            if (dblExceedChequeAmount == 0 && dblAmount > 0)
                                dblExceedChequeAmount = Math.Ceiling(dblAmount);
                            // Qualifying rows get today's date as print date, and their cheque
                            // number is added to the list sent to the printer. Other rows get the
                            // null literal.
                            if (strChequeDate != "null" || lngPayeeId > 0 || dblAmount > 0 || dblExceedChequeAmount > 0)
                            {
                                strPrintDate = cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator();
                                // Each number is put in front of the list with a comma after it,
                                // so the list runs in reverse grid order.
                                strChequeNos = strChequeNo + "," + strChequeNos;
                            }
                            else
                                strPrintDate = "null";

                            // This is the same test as just above, so each row whose number went
                            // into the list is also staged in the temporary table.
                            if (strChequeDate != "null" || lngPayeeId > 0 || dblAmount > 0 || dblExceedChequeAmount > 0)
                            {
                                // CP.T_ptblTEMP_CHEQUE_PRINT names the temporary table, so it is
                                // not fixed here.
                                strSQL = "INSERT INTO " + CP.T_ptblTEMP_CHEQUE_PRINT + "";
                                strSQL = strSQL + "(                 CHEQUE_BOOK_HEADER_ID, ";
                                strSQL = strSQL + "                 CHEQUE_DATE, ";
                                strSQL = strSQL + "                 PAYEE_ID, ";
                                strSQL = strSQL + "                 CHEQUE_NO, ";
                                strSQL = strSQL + "                 CHEQUE_AMOUNT, ";
                                strSQL = strSQL + "                 CHEQUE_AMOUNT_INWORDS, ";
                                strSQL = strSQL + "                 PRINT_DATE, ";
                                strSQL = strSQL + "                 REMARKS, ";
                                strSQL = strSQL + "                 NEW_PAYEE, ";
                                strSQL = strSQL + "                 NOT_OVER_AMOUNT, ";
                                strSQL = strSQL + "                 INCOMPLETE_FLAG, ";
                                strSQL = strSQL + "                 PAYEE_STATUS)";
                                strSQL = strSQL + "      VALUES(     ";
                                strSQL = strSQL + "" + lngSearchId + ", ";
                                strSQL = strSQL + "                 " + strChequeDate + ", ";
                                strSQL = strSQL + "                 " + lngPayeeId + ", ";
                                // In the staged row the cheque number is a quoted string, not a
                                // parsed number as in the detail updates.
                                strSQL = strSQL + "                '" + cmnService.J_ReplaceQuote(strChequeNo) + "', ";
                                strSQL = strSQL + "                 " + dblAmount + ", ";
                                strSQL = strSQL + "                '" + cmnService.J_ReplaceQuote(strAmountInWords) + "', ";
                                strSQL = strSQL + "                 " + strPrintDate + ", ";
                                strSQL = strSQL + "                '" + cmnService.J_ReplaceQuote(strRemarks) + "', ";
                                strSQL = strSQL + "                '" + strNewPayee + "', ";
                                strSQL = strSQL + "                 " + dblExceedChequeAmount + ", ";
                                // INCOMPLETE_FLAG is 1 for rows staged here. The row count that
                                // sizes the grid below filters on that value.
                                strSQL = strSQL + "                 " + 1 + ", ";
                                // PAYEE_STATUS takes the "0" or "1" account-payee flag from column
                                // 11.
                                strSQL = strSQL + "                 " + strAcPayeeFlag + ")";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }
                        // The staged rows and payee changes are committed before printing starts.
                        dmlService.J_Commit();
                        // The UI thread is paused for two seconds and the form is then repainted.
                        System.Threading.Thread.Sleep(2000);
                        Refresh();

                        // The cheque design is taken from TEMP_CHEQUE_DESIGN_ID of the book
                        // header.
                        lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TEMP_CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "")));
                        bool blnConfirmTemplateNotExists = true;
                        // When that ID is 0, CHEQUE_DESIGN_ID is used instead and the flag passed
                        // to the printer becomes false. For example, a header with
                        // TEMP_CHEQUE_DESIGN_ID 0 and CHEQUE_DESIGN_ID 3 prints with design 3 and
                        // false.
                        if (lngChequeDesignId == 0)
                        {
                            lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "")));
                            blnConfirmTemplateNotExists = false;
                        }
                        // Setting the label to "Confirm Mode" sends the next save press to the
                        // Confirm branch.
                        lblSearchMode.Text = "Confirm Mode";
                        lblMode.Text = "Step 2 of 2";
                        BtnSave.Enabled = true;
                        BtnSave.BackColor = Color.AliceBlue;
                        // A doubled ampersand shows a single & in button text, and the first &
                        // makes C the Alt-key mnemonic.
                        BtnSave.Text = "&Confirm && Exit";
                        BtnSave.Width = 282;
                        // Preview, cancel, delete and exit are hidden, so Confirm is the only
                        // button left while this step is open.
                        btnPrintPreview.Visible = false;
                        BtnCancel.Visible = false;
                        BtnDelete.Visible = false;
                        BtnExit.Visible = false;

                        // The grid is reloaded from the database for the same book header before
                        // statuses are chosen.
                        LoadDetailGrid(Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                        // The grid height is 39 plus 19 per staged row of this book with EMI_ID 0,
                        // STACK_ID 0 and INCOMPLETE_FLAG 1. For example, 5 rows give 39 + 95 =
                        // 134. The height is capped at intDetailGridHeight just below.
                        flxgrdDetails.Height = 39 + cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows(CP.T_ptblTEMP_CHEQUE_PRINT, "CHEQUE_BOOK_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND EMI_ID = 0 AND STACK_ID = 0 AND INCOMPLETE_FLAG = " + 1 + ""))) * 19;
                        if (flxgrdDetails.Height > this.intDetailGridHeight)
                            flxgrdDetails.Height = this.intDetailGridHeight;

                        // The header group gives way to the confirm group, which shows the account
                        // and the starting cheque text copied from the combos.
                        grpHeader.Visible = false;
                        grpConfirm.Visible = true;
                        txtShowAccount.Text = cmbAccount.Text;
                        txtShowChequeBookId.Text = String.Format("{0:000000}", cmbStartingChequeNo.Text);
                        // The footer totals are recalculated for the reloaded grid, and the
                        // print-total label is hidden during confirmation.
                        CalculateFooterInformation();
                        lblPrintTotalValue.Visible = false;
                        // blncmbConfirmVisible stays false while the in-grid text box is placed on
                        // column 9 and focus moves to the save button. It is set back to true
                        // afterwards.
                        blncmbConfirmVisible = false;
                        flxgrdDetails.Col = 9;
                        setTextBoxInGrid();
                        BtnSave.Select();
                        blncmbConfirmVisible = true;
                        // The cheque list is built by prepending each cheque number plus a comma, so
                        // it holds the numbers in reverse grid order with a trailing comma that
                        // Substring removes; for cheques 101 and 102 it goes "102,101," and then
                        // "102,101". If no row qualified, the list is empty and nothing is
                        // printed.
                        if (strChequeNos != "")
                            objRpt.PrintChequeNewLogic(lngChequeDesignId, lngSearchId, strChequeNos.Substring(0, strChequeNos.Length - 1), blnConfirmTemplateNotExists);
                        break;
                    // Confirm Mode is step 2. It turns the per-row statuses chosen in column 9
                    // into log rows and cheque book updates, then clears this book's temporary
                    // rows.
                    case "Confirm Mode":
                        if (ValidateFields() == false)
                            return;
                        lngSearchId = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        string strComponentMessage = "";
                        // Only counts above zero are added to the summary. intPrinted, intDamaged
                        // and intNotPrinted are counts held on the form.
                        if (intPrinted > 0)
                            strComponentMessage = strComponentMessage + "Printed Cheque - " + intPrinted + " Nos.\n";
                        if (intDamaged > 0)
                            strComponentMessage = strComponentMessage + "Damaged Cheque - " + intDamaged + " Nos.\n";
                        if (intNotPrinted > 0)
                            strComponentMessage = strComponentMessage + "Cheques not Printed - " + intNotPrinted + " Nos.\n";
                        // The query text is built here and run two lines down, inside the
                        // remaining-cheques line of the summary.
                        strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
                        // The total-used line appears only when there are both printed and damaged
                        // cheques.
                        if (intPrinted > 0 && intDamaged > 0)
                            strComponentMessage = strComponentMessage + "Total " + ((intPrinted + intDamaged)).ToString() + " cheque leaves used.\n";
                        // Remaining leaves are the book's EMPTY_LEAVES minus printed plus damaged.
                        // For example, 50 empty leaves with 3 printed and 1 damaged show 46.
                        strComponentMessage = strComponentMessage + "Total No. of cheques remaining in Cheque Book : " + (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) - (intPrinted + intDamaged)) + " Nos.";
                        // Answering No returns before the transaction starts, so the form stays in
                        // Confirm Mode.
                        if (cmnService.J_UserMessage(strComponentMessage + "\nProceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                        dmlService.J_BeginTransaction();
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER ";
                        strSQL = strSQL + "(            MODULE_AFFECTED, ";
                        strSQL = strSQL + "            CREATE_DATE, ";
                        strSQL = strSQL + "            USER_ID) ";
                        // The log header records 'CHEQUE PRINT' as the module, with today's date
                        // and the user ID.
                        strSQL = strSQL + " VALUES    ('CHEQUE PRINT', " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + ", " + J_Var.J_pUserId + ")";
                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }

                        // As in Save Mode, the detail rows link to the header through the largest
                        // LOG_HEADER_ID.
                        lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID", "");

                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL";
                        strSQL = strSQL + "(              LOG_HEADER_ID, ";
                        strSQL = strSQL + "             CHEQUE_HEADER_ID, ";
                        strSQL = strSQL + "             CHEQUE_DETAIL_ID, ";
                        strSQL = strSQL + "             CHEQUE_NO, ";
                        strSQL = strSQL + "             STATUS_ID, ";
                        strSQL = strSQL + "             STATUS, ";
                        strSQL = strSQL + "             PAYEE_NAME, ";
                        strSQL = strSQL + "             CHEQUE_AMOUNT) ";
                        strSQL = strSQL + " VALUES      (" + lngLogHeaderId + ", ";
                        strSQL = strSQL + "             " + lngSearchId + ",";
                        strNarration = strSQL;
                        // One log row is written per complete row, using the same date, payee and
                        // positive-amount test as Save Mode.
                        for (int intGridCounter = 1; intGridCounter <= flxgrdDetails.Rows - 1; intGridCounter++)
                        {
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 1));
                            strChequeDate = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 7));
                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 3) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 3));
                            strAmountText = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 5) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 5));
                            lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNo) + " AND CHEQUE_HEADER_ID = " + lngSearchId);
                            if (strChequeDate != "" && strPayeeName != "" && cmnService.J_ReturnDoubleValue(strAmountText) > 0)
                            {
                                strSQL = strNarration + "";
                                strSQL = strSQL + "" + lngChequeDetailId + ",";
                                strSQL = strSQL + "" + cmnService.J_ReturnInt64Value(strChequeNo) + ",";
                                // Status ID and text come from column 9: "Printed" gives
                                // CHEQUE_PRINT_CONFIRM and 'CONFIRM', "Not Printed" gives
                                // NOT_PRINTED, and "Damaged" gives DAMAGED.
                                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 9)) == "Printed")
                                    strSQL = strSQL + "" + (int)ChequeFlags.CHEQUE_PRINT_CONFIRM + ",'CONFIRM',";
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 9)) == "Not Printed")
                                    strSQL = strSQL + "" + (int)ChequeFlags.NOT_PRINTED + ",'NOT PRINTED',";
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 9)) == "Damaged")
                                    strSQL = strSQL + "" + (int)ChequeFlags.DAMAGED + ",'DAMAGED',";
                                strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(strPayeeName) + "'," + cmnService.J_ReturnDoubleValue(strAmountText) + ")";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }
                        // The second pass updates TRN_CHEQUE_BOOK_DETAIL only for rows marked
                        // Printed or Damaged. Rows marked Not Printed get a log entry but no
                        // update.
                        for (int intGridCounter = 1; intGridCounter <= flxgrdDetails.Rows - 1; intGridCounter++)
                        {
                            // The cheque date and print date follow the same empty-or-mask rule as
                            // in Print Mode.
                            if (flxgrdDetails.get_TextMatrix(intGridCounter, 7) != "" &&
                                flxgrdDetails.get_TextMatrix(intGridCounter, 7).Trim() != "/  /")
                                strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intGridCounter, 7)) + cmnService.J_DateOperator();
                            else
                                strChequeDate = "null";
                            if (strChequeDate == "")
                                strChequeDate = "NULL";

                            if (flxgrdDetails.get_TextMatrix(intGridCounter, 10) != "" &&
                                flxgrdDetails.get_TextMatrix(intGridCounter, 10).Trim() != "/  /")
                                strPrintDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intGridCounter, 10)) + cmnService.J_DateOperator();
                            else
                                strPrintDate = "null";
                            if (strPrintDate == "")
                                strPrintDate = "NULL";

                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 3).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 3).Trim());
                            // In this mode a missing payee is inserted with flag 1. An existing
                            // payee is used as it is, with no flag update and no TEMP_PAYEE
                            // delete.
                            if (strPayeeName != "")
                            {
                                lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
                                if (lngPayeeId == 0)
                                {
                                    strSQL = "INSERT INTO MST_PAYEE ";
                                    strSQL = strSQL + "(PAYEE_NAME, ";
                                    strSQL = strSQL + "PAYEE_DISPLAY_NAME, ";
                                    strSQL = strSQL + "USER_ID, ";
                                    strSQL = strSQL + "AC_PAYEE_DEFAULT_FLAG)";
                                    strSQL = strSQL + "VALUES";
                                    strSQL = strSQL + "('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', ";
                                    strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', ";
                                    strSQL = strSQL + " " + J_Var.J_pUserId + ", ";
                                    strSQL = strSQL + " " + 1 + ")";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                        return;
                                    // The new payee's ID is read back as the largest PAYEE_ID.
                                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                }
                            }
                            else
                                lngPayeeId = 0;

                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 1));
                            strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 8) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridCounter, 8));
                            // An empty amount counts as 0. Non-numeric text throws, and the catch
                            // rolls back the log rows written so far.
                            dblAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridCounter, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridCounter, 5));
                            if (dblAmount > 0)
                            {
                                if (CP.T_pCountryVersionType == 1)
                                    strAmountInWords = this.ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                else if (CP.T_pCountryVersionType == 2)
                                    strAmountInWords = this.ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                            }
                            else
                                strAmountInWords = "";

                            // The not-over amount is taken as entered here, with no rounded-up
                            // default from the amount.
                            dblExceedChequeAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridCounter, 6) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridCounter, 6));
                            // A printed cheque gets flag CHEQUE_PRINT and the print date from
                            // column 10, and uses up one leaf of the book.
                            if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 9)) == "Printed")
                            {
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL ";
                                strSQL = strSQL + "    SET    PAYEE_ID              = " + lngPayeeId + ", ";
                                strSQL = strSQL + "           CHEQUE_DATE           = " + strChequeDate + ", ";
                                strSQL = strSQL + "           CHEQUE_AMOUNT         = " + dblAmount + ", ";
                                strSQL = strSQL + "           CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountInWords) + "', ";
                                // The flag comes from the ChequeFlags enum cast to int, not from a
                                // literal as in Save Mode.
                                strSQL = strSQL + "           CHEQUE_FLAG           = " + ((int)ChequeFlags.CHEQUE_PRINT) + ", ";
                                strSQL = strSQL + "           PRINT_DATE            = " + strPrintDate + ", ";
                                strSQL = strSQL + "           REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "', ";
                                strSQL = strSQL + "           CREATE_DATE           = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + ", ";
                                strSQL = strSQL + "           NOT_OVER_AMOUNT       = " + dblExceedChequeAmount + " ";
                                strSQL = strSQL + "    WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + "";
                                strSQL = strSQL + "    AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo) + "";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }

                                strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER ";
                                strSQL = strSQL + "    SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) ";
                                strSQL = strSQL + "    WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                            else if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridCounter, 9)) == "Damaged")
                            {
                                // A damaged cheque gets flag CHEQUE_DAMAGED, and its print date is
                                // written as both PRINT_DATE and CANCELLATION_DATE.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL ";
                                strSQL = strSQL + "    SET    PAYEE_ID              = " + lngPayeeId + ", ";
                                strSQL = strSQL + "           CHEQUE_DATE           = " + strChequeDate + ", ";
                                strSQL = strSQL + "           CHEQUE_AMOUNT         = " + dblAmount + ", ";
                                strSQL = strSQL + "           CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountInWords) + "', ";
                                strSQL = strSQL + "           CHEQUE_FLAG           = " + ((int)ChequeFlags.CHEQUE_DAMAGED) + ", ";
                                strSQL = strSQL + "           PRINT_DATE            = " + strPrintDate + ", ";
                                strSQL = strSQL + "           CANCELLATION_DATE     = " + strPrintDate + ", ";
                                strSQL = strSQL + "           REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "', ";
                                strSQL = strSQL + "           CREATE_DATE           = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + ", ";
                                strSQL = strSQL + "           NOT_OVER_AMOUNT         = " + dblExceedChequeAmount + " ";
                                strSQL = strSQL + "    WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + "";
                                strSQL = strSQL + "    AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo) + "";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                                // A damaged leaf is also taken off EMPTY_LEAVES, matching the
                                // printed-plus-damaged count in the summary.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER ";
                                strSQL = strSQL + "    SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) ";
                                strSQL = strSQL + "    WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }
                        // This book's staged rows with EMI_ID 0 and STACK_ID 0 are removed inside
                        // the same transaction, so a failure here is not committed with the
                        // updates.
                        strSQL = "DELETE FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE CHEQUE_BOOK_HEADER_ID = " + lngSearchId + " AND  EMI_ID = 0 AND STACK_ID = 0";
                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }
                        // The log rows, payees, cheque updates and temp-row delete are committed
                        // together.
                        dmlService.J_Commit();
                        cmnService.J_UserMessage("Information has been recorded.");
                        // The form goes back to step 1 in Print Mode: its buttons, labels and grid
                        // are restored, and the confirm and footer groups are hidden.
                        ClearControls();
                        CP.T_pLoadDefaultModule = "";
                        grpHeader.Enabled = true;
                        BtnSave.Text = "&Print Cheques";
                        BtnSave.Width = 200;
                        btnPrintPreview.Visible = true;
                        BtnDelete.Visible = true;
                        BtnCancel.Visible = true;
                        BtnCancel.Enabled = true;
                        BtnCancel.BackColor = Color.AliceBlue;
                        BtnExit.Visible = true;
                        lblSearchMode.Text = "Print Mode";
                        lblMode.Text = "Step 1 of 2";
                        // The grid columns are rebuilt and refreshed so the next book starts from
                        // an empty grid.
                        setDetailsGridColumns(flxgrdDetails);
                        setDetailsGridRefresh(flxgrdDetails);
                        btnViewChequeDesign.Visible = false;
                        lnkPreviouslyPrintedCheques.Visible = false;
                        this.flxgrdDetails.Height = this.intDetailGridHeight;
                        this.grpHeader.Visible = true;
                        grpConfirm.Visible = false;
                        grpFooterMessage.Visible = false;
                        cmbAccount.Select();
                        break;
                    // Delete Mode clears the entered details of one cheque row in the grid only.
                    // Nothing in the database changes.
                    case "Delete Mode":
                        // When every editable cell of the row at intTempGridPosition is already
                        // empty or zero, there is nothing to clear and the method returns.
                        if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 7) == "" && flxgrdDetails.get_TextMatrix(intTempGridPosition, 3) == "" &&
                            cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 5)) == 0 &&
                            cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 6)) == 0 &&
                            flxgrdDetails.get_TextMatrix(intTempGridPosition, 8) == "" &&
                            flxgrdDetails.get_TextMatrix(intTempGridPosition, 12) == "" && flxgrdDetails.get_TextMatrix(intTempGridPosition, 11) == "")
                            return;
                        // No starting cheque selected, index 0 or below, also returns without a
                        // prompt.
                        if (cmbStartingChequeNo.SelectedIndex <= 0)
                            return;

                        // No is the default button, and answering No returns the form to Print
                        // Mode.
                        if (cmnService.J_UserMessage("Are you sure you want to clear the details of Cheque No. '" + flxgrdDetails.get_TextMatrix(intTempGridPosition, 1) + "' ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            lblSearchMode.Text = "Print Mode";
                            return;
                        }
                        // The cells are cleared on the grid's current row. The amount becomes
                        // "0.00", the not-over amount "0", and the other cells empty text.
                        flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 3, "");
                        flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 5, "0.00");
                        flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 6, "0");
                        flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 7, "");
                        flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 8, "");
                        flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 12, "");
                        flxgrdDetails.set_TextMatrix(flxgrdDetails.Row, 11, "");
                        // The print total is recalculated so the footer no longer counts the
                        // cleared cheque.
                        CalcTotalPrintValue();
                        // After a clear the form returns to Print Mode so the next save press
                        // prints.
                        lblSearchMode.Text = "Print Mode";
                        break;
                }
            }
            catch (Exception valueException)
            {
                // Rollback runs for an exception in any mode, including Delete Mode, which opens
                // no transaction.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(valueException.Message);
            }
        }
    }
}
