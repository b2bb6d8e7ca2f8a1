/*
 * Runs a two-pass save of EMI cheques for one cheque book, and the text of lblSearchMode picks the
 * pass. In Print Mode each grid row is staged in a temporary print table, payees are looked up or
 * added, the work is committed and the staged cheques are sent to print; the form then switches to
 * Confirm Mode. In Confirm Mode each row's outcome is logged, printed and damaged cheques are
 * written to the cheque book tables, the book's empty leaves drop by one per used leaf, and EMI
 * stack rows are flagged. Both passes read the same grid columns and use lngSearchId, the selected
 * cheque book header id. An exception rolls back the open transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ChequePrinting.FormRpt;
using ChequePrinting.Classes;
using ChequePrinting.Master;
using DGControl;
using System.Runtime.InteropServices;

namespace ChequePrinting.FormTrn
{
	public partial class TrnEMIChequePrinting
		: System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles the save button for whichever step the form is on. Print Mode must run first: it
		/// sets lblSearchMode to "Confirm Mode", so the next call writes the final records for the
		/// same cheque book.
		/// </summary>
		private void Insert_Update_Delete_Data()
		{ 
			// An exception anywhere below, including a failed number conversion of grid text,
			// lands in the catch, which rolls back and shows the message.
			try
			{
                // Holds two things in Confirm Mode: first the summary text shown to the user, then
                // the fixed prefix of the log detail INSERT.
                string strSQLFile = "";
                long lngPayeeId = 0;
                string strChkDate = "";
                string strRemarks = "";
                string strPrintDate = "";
                string strPayeeName = "";
                // Collects the cheque numbers to print, newest first, each followed by a comma.
                // For cheques 101 then 102 it becomes "101," and then "102,101,".
                string strChequeNos = "";
                // dblAmount is the rounded-up copy of dblOrgAmount. It is stored as
                // NOT_OVER_AMOUNT, while dblOrgAmount is the exact cheque amount.
                double dblAmount = 0.00;
                double dblOrgAmount = 0.00;
                string strChequeNo = "";
                // Holds flag text, "0" or "1", that feeds AC_PAYEE_DEFAULT_FLAG. It is not an
                // amount.
                string strAmount = "";
                string strNewPayee = "";
                string strAmtInWords = "";
                
                // EMI
                Int32 intEMI_ID = 0;
                // EMI

                blnModify = false;
                // Hides the in-grid editor and the confirm combo so no cell edit is pending while
                // the rows are read.
                txtSetGridText.Visible = false;
                cmbConfirm.Visible = false;

                // Only Confirm Mode validates in this first switch. Print Mode validates at the
                // start of its own case in the switch below.
                switch (lblSearchMode.Text)
                {
                    case "Print Mode" :
                        break;

                    case "Confirm Mode" :
                        // A failed validation leaves before any transaction starts, so nothing is
                        // written.
                        if (ValidateFields() == false) return;
                        break;

                    case "Delete Mode" :
                        break;
                }
                // Does the actual work for the current mode. "Delete Mode" and any other label
                // text fall through without writing anything.
                switch (lblSearchMode.Text)
                {
                    case "Print Mode":
                        if (ValidateFields() == false) return;

                        // The item data of the selected starting cheque entry is the cheque book
                        // header id. It is used below as CHEQUE_BOOK_HEADER_ID in the temporary
                        // table and as CHEQUE_HEADER_ID in the book tables.
                        lngSearchId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        // Answering No stops here, before the button is disabled or any row is
                        // written.
                        if (cmnService.J_UserMessage("Are you sure to Print?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                        // Created before the print dialog check so that the printer chosen in its
                        // prntDialog is on the same instance that later runs PrintChequeNewLogic.
                        RptDialog rptDialog = new RptDialog();

                        // The printer dialog appears only when CP.T_pMANAGE_OUTPUT is "Direct
                        // Print" and CP.T_pSHOW_PRINT_DIALOG is "Yes". Cancelling it returns with
                        // nothing written.
                        if (CP.T_pMANAGE_OUTPUT == "Direct Print")
                        {
                            if (CP.T_pSHOW_PRINT_DIALOG == "Yes")
                            {
                                if (rptDialog.prntDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
                            }
                        }

                        // Locks the save button while rows are staged. It is re-enabled at the end
                        // of this case once the form has moved to the confirm step.
                        BtnSave.Enabled = false;
                        BtnSave.BackColor = System.Drawing.Color.Silver;

                        // Every payee write and staged insert in the loop below shares this
                        // transaction until the commit that follows the loop.
                        dmlService.J_BeginTransaction();

                        // Reads rows 1 to Rows-1 inclusive; row 0 is never read.
                        for (int I = 1; I <= flxgrdDetails.Rows - 1; I++)
                        {
                            // EMI
                            intEMI_ID = Convert.ToInt32(flxgrdDetails.get_TextMatrix(I, 2) == "" ? "0" : flxgrdDetails.get_TextMatrix(I, 2));
                            // EMI

                            if (flxgrdDetails.get_TextMatrix(I, 6) == "" || flxgrdDetails.get_TextMatrix(I, 6).Trim() == "/  /" || dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(I, 6)) == false)
                            {
                                // The text "null" is spliced into the SQL unquoted, so an empty
                                // cell, the blank mask "/  /" or a date that J_IsDateValid rejects
                                // is stored as SQL NULL.
                                strChkDate = "null";
                            }
                            else
                            {
                                // Wraps the date, converted to MM/dd/yyyy, in J_DateOperator on
                                // both sides to form a date literal for the INSERT.
                                strChkDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(I, 6)) + cmnService.J_DateOperator();
                            }
                            // If the assembled date text comes out empty, it falls back to the
                            // NULL literal so that the VALUES list keeps a value in this slot.
                            if (strChkDate == "") strChkDate = "NULL";
                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 4).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(I, 4).Trim());
                            // Column 10 only decides the flag: any text there gives "1", an empty
                            // cell gives "0".
                            strAmount = System.Convert.ToString(flxgrdDetails.get_TextMatrix(I, 10) == "" ? "0" : "1");
                            if (strPayeeName != "")
                            {
                                // Finds the payee by exact trimmed name. The name passes through
                                // J_ReplaceQuote because it is embedded inside quotes in the SQL.
                                lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
                                if (lngPayeeId == 0)
                                {
                                    // An unknown name becomes a new payee. Its display name is the
                                    // same as its name, and it carries the current user id and the
                                    // column 10 flag.
                                    strSQL = "INSERT INTO MST_PAYEE " +
                                             "                 (PAYEE_NAME, " +
                                             "                 PAYEE_DISPLAY_NAME, " +
                                             "                 USER_ID, " +
                                             "                 AC_PAYEE_DEFAULT_FLAG) " +
                                             "     VALUES " +
                                             "     ('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', " +
                                             "                 '" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', " +
                                             "                  " + J_Var.J_pUserId + ", " +
                                             "                  " + cmnService.J_ReturnInt16Value(strAmount) + ")";
                                    if (dmlService.J_ExecSql(strSQL) == false) return;
                                    // Takes the new payee's id as the largest PAYEE_ID, read right
                                    // after the insert inside the same transaction.
                                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                    strNewPayee = "New Payee";
                                }
                                else
                                {
                                    // A known payee keeps its id, but its default flag is
                                    // overwritten with this row's column 10 flag.
                                    strSQL = "UPDATE MST_PAYEE " +
                                     "     SET    AC_PAYEE_DEFAULT_FLAG = " + cmnService.J_ReturnInt16Value(strAmount) +
                                     "      WHERE  PAYEE_ID              = " + lngPayeeId + "";
                                    if (dmlService.J_ExecSql(strSQL) == false) return;
                                    strNewPayee = "";
                                }
                            }
                            else
                            {
                                // A row with no payee name is staged with PAYEE_ID 0, and this
                                // also keeps it out of the print list below.
                                strNewPayee = "";
                                lngPayeeId = 0;
                            }
                            strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 7));
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 1));
                            dblOrgAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(I, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(I, 5));
                            if (dblOrgAmount > 0)
                            {
                                // The words form depends on CP.T_pCountryVersionType: 1 calls
                                // J_Inwords with DISP_PAISA_BEFORE, and 2 calls
                                // AmountInwordsInternational with CP.T_pCurrencyBeforeAfter.
                                // Either result is upper-cased.
                                if (CP.T_pCountryVersionType == 1)
                                {
                                    strAmtInWords = ChequePrinting.J_Inwords(dblOrgAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                }
                                else if (CP.T_pCountryVersionType == 2)
                                {
                                    strAmtInWords = ChequePrinting.AmountInwordsInternational(dblOrgAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                                }
                            }
                            else
                            {
                                // A zero or negative amount is stored with empty amount words.
                                strAmtInWords = "";
                            }
                            // Rounds up to the next whole unit, so 1234.25 becomes 1235 and 500
                            // stays 500.
                            dblAmount = Math.Ceiling(dblOrgAmount);

                            // strChkDate is never empty at this point, so the test turns on a
                            // payee id above 0 and a positive amount. Such a row gets today's date
                            // as PRINT_DATE and its number added to the print list.
                            if (strChkDate != "" && lngPayeeId > 0 && dblOrgAmount > 0)
                            {
                                strPrintDate = (cmnService.J_DateOperator()) + (System.DateTime.Now.ToString("MM'/'dd'/'yyyy")) + (cmnService.J_DateOperator());
								// Prepends the number, so the list ends with a comma that is
								// removed before printing.
								strChequeNos = strChequeNo + "," + strChequeNos;
                            }
                            else
                            {
                                // Rows that will not print are still staged, but with a NULL print
                                // date.
                                strPrintDate = "null";
                            }
							// Stages the row in the table named by CP.T_ptblTEMP_CHEQUE_PRINT. The
							// amount and NOT_OVER_AMOUNT go in unquoted, as numbers; the cheque
							// number, amount words, remarks and NEW_PAYEE flag go in quoted.
							strSQL = "INSERT INTO " + CP.T_ptblTEMP_CHEQUE_PRINT + " ( " +
                                "                CHEQUE_BOOK_HEADER_ID, " +
                                "                CHEQUE_DATE, " +
                                "                PAYEE_ID, " +
                                "                CHEQUE_NO, " +
                                "                CHEQUE_AMOUNT, " +
                                "                CHEQUE_AMOUNT_INWORDS, " +
                                "                PRINT_DATE, " +
                                "                REMARKS, " +
                                "                NEW_PAYEE, " +
                                "                EMI_ID, " +
                                "                NOT_OVER_AMOUNT)" +
                                "      VALUES( " +
                                "    " + lngSearchId + ", " +
                                "                " + strChkDate + ", " +
                                "                " + lngPayeeId + ", " +
                                "               '" + cmnService.J_ReplaceQuote(strChequeNo) + "', " +
                                "                " + dblOrgAmount + ", " +
                                "               '" + cmnService.J_ReplaceQuote(strAmtInWords) + "', " +
                                "                " + strPrintDate + ", " +
                                "               '" + cmnService.J_ReplaceQuote(strRemarks) + "', " +
                                "               '" + strNewPayee + "', " +
                                "                " + intEMI_ID + ", " +
                                "                " + dblAmount + ")";
                            // On a failed insert the method returns and moves focus to the account
                            // combo. The save button stays disabled.
                            if (dmlService.J_ExecSql(strSQL) == false)
                            {
                                cmbAccount.Select();
                                return;
                            }
                        }
                        // Commits all staged rows before printing, so the print step below reads
                        // committed data.
                        dmlService.J_Commit();

                        // Blocks the UI thread for two seconds, then repaints the form.
                        System.Threading.Thread.Sleep(2000);
                        this.Refresh();

                        // Reads TEMP_CHEQUE_DESIGN_ID of the book first. IsTemplate stays true
                        // when that id is non-zero.
                        lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TEMP_CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)))));

                        bool IsTemplate = true;
                        // A zero template id falls back to the book's CHEQUE_DESIGN_ID and passes
                        // IsTemplate false to the print call.
                        if (lngChequeDesignId == 0)
                        {
                            lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)))));
                            IsTemplate = false;
                        }
                        // Switching the label here is what routes the next save into the Confirm
                        // Mode case.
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

                        // Reloads the grid from the selected cheque book, so the confirm step
                        // works on fresh rows rather than on the edited ones.
                        LoadDetailGrid(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                        grpHeader.Visible = false;
                        grpConfirm.Visible = true;
                        txtShowAccount.Text = cmbAccount.Text;
                        txtShowChequeBookId.Text = string.Format("{0:000000}", cmbStartingChequeNo.Text);
                        lblPrintTotalValue.Visible = false;
                        CalculateFooterInformation();
                        blncmbConfirmVisible = false;
                        // blncmbConfirmVisible is held false while the grid's column 8 editor is
                        // set up and focus moves to the save button, then set back to true.
                        flxgrdDetails.Col = 8;
                        setTextBoxInGrid();
                        BtnSave.Select();
                        blncmbConfirmVisible = true;
                        // Prints only when at least one row qualified. Substring drops the
                        // trailing comma, so "102,101," is passed as "102,101"; without the guard,
                        // Substring would get a length of -1.
                        if (strChequeNos != "")
                            rptDialog.PrintChequeNewLogic(lngChequeDesignId, lngSearchId, strChequeNos.Substring(0, strChequeNos.Length - 1), IsTemplate);
                        break;

                    // ******************************************************************************* In CONFIRM MODE ******************************************************************************* //

                    case "Confirm Mode":

                        // Uses the same cheque book header id as the print step, read again from
                        // the combo.
                        lngSearchId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        strSQLFile = "";
                        // intPrinted, intDamaged and intNotPrinted are fields set outside this
                        // method. A count of 0 leaves its line out of the summary.
                        if (intPrinted > 0)
                            strSQLFile = strSQLFile + "Printed Cheque - " + intPrinted + " Nos.\n";
                        if (intDamaged > 0)
                            strSQLFile = strSQLFile + "Damaged Cheque - " + intDamaged + " Nos.\n";
                        if (intNotPrinted > 0)
                            strSQLFile = strSQLFile + "Cheques not Printed - " + intNotPrinted + " Nos.\n";

                        strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        // The combined "leaves used" line appears only when both printed and
                        // damaged counts are above 0.
                        if (intPrinted > 0 && intDamaged > 0)
                            strSQLFile = strSQLFile + "Total " + Convert.ToString(intPrinted + intDamaged) + " cheque leaves used.\n";
                        // Remaining leaves are the book's EMPTY_LEAVES minus printed plus damaged;
                        // not-printed cheques are not subtracted. With 25 empty leaves, 3 printed
                        // and 1 damaged, it shows 21.
                        strSQLFile = strSQLFile + "Total No. of cheques remaining in Cheque Book : " + Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) - (intPrinted + intDamaged)) + " Nos.";

                        // Answering No returns before the transaction opens.
                        if (cmnService.J_UserMessage(strSQLFile + "\nProceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                        // The log rows, book updates, stack flags and temp-row cleanup all share
                        // this transaction until the commit that follows the temp-row delete.
                        dmlService.J_BeginTransaction();

                        // One log header per confirm, stamped with today's date and the current
                        // user.
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER ( " +
                                 "           MODULE_AFFECTED, " +
                                 "           CREATE_DATE, " +
                                 "           USER_ID) " +
                                 " VALUES " +
                                 "   ('CHEQUE PRINT', " +
                                 "            " + cmnService.J_DateOperator() + (System.DateTime.Now.ToString("MM'/'dd'/'yyyy")) + cmnService.J_DateOperator() + ", " +
                                 "            " + J_Var.J_pUserId + ")";

                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }

                        // The new header's id is taken as the largest LOG_HEADER_ID, and every
                        // detail row below links to it.
                        lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID", "");

                        // Holds the fixed start of each detail INSERT up to the cheque header id.
                        // Each row appends its own detail id, number, status, payee and amount.
                        strSQLFile = "INSERT INTO TRN_CHEQUE_LOG_DETAIL( " +
                                     "             LOG_HEADER_ID, " +
                                     "            CHEQUE_HEADER_ID, " +
                                     "            CHEQUE_DETAIL_ID, " +
                                     "            CHEQUE_NO, " +
                                     "            STATUS_ID, " +
                                     "            STATUS, " +
                                     "            PAYEE_NAME, " +
                                     "            CHEQUE_AMOUNT) VALUES      (" + lngLogHeaderId + ", " +
                                     "            " + lngSearchId + ",";

                        // First pass over the grid: writes one log detail per complete row. The
                        // book tables are updated in a second pass.
                        for (int I = 1; I <= flxgrdDetails.Rows - 1; I++)
                        { 
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 1));
                            strChkDate = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 6) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 6));
                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 4) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 4));
                            // Here this variable holds the raw amount text from column 5, not
                            // amount words.
                            strAmtInWords = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 5) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 5));

                            // Looks up the book detail row by numeric cheque number within this
                            // cheque book.
                            long lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNo) + " AND CHEQUE_HEADER_ID = " + lngSearchId);

                            // Only rows with a date, a payee and a positive amount are logged.
                            // Rows lacking any of these are skipped silently.
                            if (strChkDate != "" && strPayeeName != "" && cmnService.J_ReturnDoubleValue(strAmtInWords) > 0)
                            {
                                strSQL = strSQLFile + "" + lngChequeDetailId + "," + cmnService.J_ReturnInt64Value(strChequeNo) + ",";

                                // Column 8 text maps to a status id and label: "Printed" gives 1
                                // and 'CONFIRM', "Not Printed" gives 5 and 'NOT PRINTED',
                                // "Damaged" gives 6 and 'DAMAGED'.
                                if (Convert.ToString(flxgrdDetails.get_TextMatrix(I, 8)) == "Printed")
                                    strSQL = strSQL + 1 + ",'CONFIRM',";
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(I, 8)) == "Not Printed")
                                    strSQL = strSQL + 5 + ",'NOT PRINTED',";
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(I, 8)) == "Damaged")
                                    strSQL = strSQL + 6 + ",'DAMAGED',";

                                // Closes the VALUES list with the quoted payee name and the
                                // numeric amount.
                                strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(strPayeeName) + "'," + cmnService.J_ReturnDoubleValue(strAmtInWords) + ")";

                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }

                        // Second pass: writes each row's final state to the book. Unlike the print
                        // step, the cheque date here is not checked with J_IsDateValid; only an
                        // empty cell or the blank mask becomes NULL.
                        for (int I = 1; I <= flxgrdDetails.Rows - 1; I++)
                        {
                            // EMI
                            intEMI_ID = Convert.ToInt32(flxgrdDetails.get_TextMatrix(I, 2) == "" ? "0" : flxgrdDetails.get_TextMatrix(I, 2));
                            // EMI

                            if (flxgrdDetails.get_TextMatrix(I, 6) == "" || flxgrdDetails.get_TextMatrix(I, 6).Trim() == "/  /")
                            {
                                // Unquoted "null" stores SQL NULL for the cheque date.
                                strChkDate = "null";
                            }
                            else
                            {
                                strChkDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(I, 6)) + cmnService.J_DateOperator();
                            }
                            if (strChkDate == "") strChkDate = "NULL";

                            if (flxgrdDetails.get_TextMatrix(I, 9) == "" || flxgrdDetails.get_TextMatrix(I, 9).Trim() == "/  /")
                            {
                                // The print date comes from grid column 9; an empty cell or the
                                // blank mask stores NULL.
                                strPrintDate = "null";
                            }
                            else
                            {
                                strPrintDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(I, 9)) + cmnService.J_DateOperator();
                            }
                            if (strPrintDate == "") strPrintDate = "NULL";

                            strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 4).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(I, 4).Trim());
                            // Payees missing by now are inserted, always with default flag 1. An
                            // existing payee is not updated in this pass.
                            if (strPayeeName != "")
                            {
                                lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "'");
                                if (lngPayeeId == 0)
                                {
                                    strSQL = "INSERT INTO MST_PAYEE " +
                                             "                 (PAYEE_NAME, " +
                                             "                 PAYEE_DISPLAY_NAME, " +
                                             "                 USER_ID, " +
                                             "                 AC_PAYEE_DEFAULT_FLAG) " +
                                             "     VALUES " +
                                             "     ('" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', " +
                                             "                 '" + cmnService.J_ReplaceQuote(strPayeeName.Trim()) + "', " +
                                             "                  " + J_Var.J_pUserId + ", " +
                                             "                  1)";

                                    if (dmlService.J_ExecSql(strSQL) == false) return;
                                    // As in the print step, the new id is the largest PAYEE_ID
                                    // read inside the open transaction.
                                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                }
                            }
                            else
                            {
                                // A row without a payee is written with PAYEE_ID 0.
                                lngPayeeId = 0;
                            }

                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 1));
                            strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(I, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(I, 7));
                            dblOrgAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(I, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(I, 5));
                            if (dblOrgAmount > 0)
                            {
                                if (CP.T_pCountryVersionType == 1)
                                {
                                    strAmtInWords = ChequePrinting.J_Inwords(dblOrgAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                }
                                else if (CP.T_pCountryVersionType == 2)
                                {
                                    strAmtInWords = ChequePrinting.AmountInwordsInternational(dblOrgAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                                }
                            }
                            else
                            {
                                strAmtInWords = "";
                            }
                            // Only "Printed" and "Damaged" rows change the book. "Not Printed" and
                            // other rows leave the book detail and its leaf count as they are.
                            if (Convert.ToString(flxgrdDetails.get_TextMatrix(I, 8)) == "Printed")
                            {
                                // A printed cheque gets CHEQUE_FLAG 1, today's CREATE_DATE and
                                // EMI_PRINT set to lngBATCH_HEADER_ID. The detail row is matched
                                // by cheque header and integer cheque number.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL " +
                                     "     SET    PAYEE_ID              = " + lngPayeeId + ", " +
                                     "           CHEQUE_DATE           = " + strChkDate + ", " +
                                     "           CHEQUE_AMOUNT         = " + dblOrgAmount + ", " +
                                     "           CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmtInWords) + "', " +
                                     "           CHEQUE_FLAG           = " + 1 + ", " +
                                     "           PRINT_DATE            = " + strPrintDate + ", " +
                                     "           REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "', " +
                                     "           CREATE_DATE           = " + (cmnService.J_DateOperator()) + (System.DateTime.Now.ToString("MM'/'dd'/'yyyy")) + (cmnService.J_DateOperator()) + ", " +
                                     "           EMI_PRINT             = " + lngBATCH_HEADER_ID + " " +
                                     "     WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + " " +
                                     "     AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo) + "";

                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }

                                // Flags the EMI stack row whose STACK_ID is the grid's column 2
                                // value. That flag is what the remaining-leaves check below
                                // counts.
                                strSQL = "UPDATE TRN_EMI_STACK_PRINT SET CHEQUE_FLAG = " + 1 + " WHERE STACK_ID = " + intEMI_ID + "";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }

                                // Each printed cheque uses one leaf, so the book's EMPTY_LEAVES
                                // goes down by 1.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER " +
                                "     SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) " +
                                "     WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                            else if (Convert.ToString(flxgrdDetails.get_TextMatrix(I, 8)) == "Damaged")
                            {
                                // A damaged cheque gets CHEQUE_FLAG 2 and a cancellation date
                                // equal to its print date. Its EMI stack row is not flagged, so
                                // that EMI stays pending.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL " +
                                     "     SET    PAYEE_ID              = " + lngPayeeId + ", " +
                                     "           CHEQUE_DATE           = " + strChkDate + ", " +
                                     "           CHEQUE_AMOUNT         = " + dblOrgAmount + ", " +
                                     "           CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmtInWords) + "', " +
                                     "           CHEQUE_FLAG           = " + 2 + ", " +
                                     "           PRINT_DATE            = " + strPrintDate + ", " +
                                     "           CANCELLATION_DATE     = " + strPrintDate + ", " +
                                     "           REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "', " +
                                     "           CREATE_DATE           = " + (cmnService.J_DateOperator()) + (System.DateTime.Now.ToString("MM'/'dd'/'yyyy")) + (cmnService.J_DateOperator()) + " " +
                                     "     WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + " " +
                                     "     AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo) + "";

                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }

                                // A damaged leaf is also used up, so EMPTY_LEAVES drops by 1 here
                                // too.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER " +
                                    "     SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) " +
                                    "     WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }

                        // Removes this book's staged EMI rows, those with EMI_ID above 0 and
                        // STACK_ID 0, from the temporary print table.
                        strSQL = "DELETE FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE CHEQUE_BOOK_HEADER_ID = " + lngSearchId + " AND  EMI_ID > 0 AND STACK_ID = 0";
                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }

                        // Commits the whole confirm step at once; the message appears only after
                        // the commit.
                        dmlService.J_Commit();
                        cmnService.J_UserMessage("Information has been recorded.");

                        #region Checking Remaining Leaves

                        // Counts this batch's stack rows that still have CHEQUE_FLAG 0. A count of
                        // 0 means every EMI in the batch was printed.
                        if (Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 0 + " ", J_QueryType.DirectQuery)) == "0")
                        {
                            // With the batch done, every row of TRN_EMI_STACK_PRINT is deleted,
                            // not only this batch's rows.
                            strSQL = "DELETE FROM TRN_EMI_STACK_PRINT";
                            if (dmlService.J_ExecSql(strSQL) == false)
                            {
                                return;
                            }

                            // Disposes and closes the form; the method returns without resetting
                            // the controls.
                            this.Dispose();
                            this.Close();
                            return;
                        }
                        #endregion

                        // Some EMIs are still pending, so the form goes back to Print Mode, step
                        // 2, for the next cheque run.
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
                        // Reloads the account holder id from the batch's COMPANY_ID before the
                        // grid is rebuilt.
                        lngAccountHolderID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_ID FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID)));
                        ClearControls();
                        // Rebuilds the grid columns and contents for the print step.
                        setDetailsGridColumns(flxgrdDetails);
                        setDetailsGridRefresh(flxgrdDetails);
                        btnViewChequeDesign.Visible = false;
                        lnkPreviouslyPrintedCheques.Visible = false;
                        ((System.Windows.Forms.Control)flxgrdDetails).Height = intDetailGridHeight;
                        grpHeader.Visible = true;
                        grpConfirm.Visible = false;
                        grpFooterMessage.Visible = false;
                        cmbAccount.Select();
                        break;
                        // ******************************************************************************* In Delete MODE ******************************************************************************* //

                    case "Delete Mode":
                        break;
                }
            }
			catch (System.Exception excep)
			{
				// Undoes whatever the open transaction holds, then shows the exception text to the
				// user.
				dmlService.J_Rollback();
                cmnService.J_UserMessage(excep.Message); 
			}
		}
	}
}
