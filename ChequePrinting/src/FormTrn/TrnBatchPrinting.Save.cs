/*
 * Saves the batch cheque printing screen in two steps, chosen by the text of lblSearchMode. In
 * Print Mode, every grid row is written to a temporary print table inside one transaction, and
 * each payee is looked up or created. The cheque design is then chosen, the form switches to
 * Confirm Mode, and the qualifying cheque numbers are printed. In Confirm Mode, each row's
 * user-set status is logged and applied to the cheque book detail, stack and header tables, and
 * the stack-sourced temporary rows are deleted. Afterwards the form either closes, when no
 * unconfirmed stack rows remain for the batch, or returns to Print Mode for the next account.
 */
#region "IMPORT NAMESPACES..."

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Linq;

using Chequ = ChequePrinting.Classes;
using ChequePrinting.FormRpt;
using ChequePrinting.FormMst;
using ChequePrinting.FormUty;
using ChequePrinting.FormTrn;
using ChequePrinting.Classes;

using Microsoft.VisualBasic;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using VBA = Microsoft.VisualBasic.Compatibility.VB6;
#endregion

namespace ChequePrinting.FormTrn
{
    public partial class TrnBatchPrinting : System.Windows.Forms.Form
    {
        #region "USER DEFINED FUNCTIONS..."

        /// <summary>
        /// Runs one save step selected by lblSearchMode, so Print Mode must run before Confirm Mode
        /// for the same cheque book. Print Mode leaves rows in the temporary table and sets the
        /// label to Confirm Mode; Confirm Mode removes those rows and sets it back to Print Mode.
        /// Any other label text matches no case, so only the three resets at the top run.
        /// </summary>
        private void Insert_Update_Delete_Data()
        {
            // Any exception raised inside, including while a transaction is open, reaches the
            // catch block at the end, which rolls back through dmlService and shows the exception
            // message.
            try
            {
                #region "VARIABLE DECLARATION SECTION..."

                string strFormatSql = "";
                long lngPayeeId = 0;
                string strPayee = "";
                string strChequeNo = "";
                string strRemarks = "";
                string strChequeDate = "";
                string strPrintDate = "";
                string strAmtInWords = "";
                double dblAmount = 0.0;
                double dblNOT_OVER_AMOUNT = 0.0;
                string strUpdatePayee = "";
                // Collects the cheque numbers to print as a comma list, newest row first, always
                // ending with a trailing comma that is cut off before the list is passed to the
                // print routine.
                string strReportPrintWhere = "";
                string strACC_PAYEE_DEFAULT = "";
                long lngChequeDetailId;
                // Links a grid row to its TRN_STACK_PRINT record; both loops read it from grid
                // column 2, with empty text giving 0.
                int intStackID;

                #endregion

                // These resets run before either mode, so the in-grid edit text box and the
                // confirm combo are hidden even when validation later stops the save.
                blnModify = false;
                txtSetGridText.Visible = false;
                cmbConfirm.Visible = false;

                switch (lblSearchMode.Text)
                {
                    //***************************PRINT MODE STARTS HERE***************************
                    //***************************PRINT MODE STARTS HERE***************************
                    //***************************PRINT MODE STARTS HERE***************************
                    case "Print Mode":
                        if (ValidateFields() == false)
                        {
                            return;
                        }
                        // The selected starting cheque entry's ItemData is the cheque book header
                        // id; lngSearchId carries it into every insert, update and delete below as
                        // CHEQUE_BOOK_HEADER_ID or CHEQUE_HEADER_ID.
                        lngSearchId = Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        if (cmnService.J_UserMessage("Are you sure to Print?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }

                        RptDialog rptDialogPrint = new RptDialog();
                        // The printer dialog appears only when output is set to Direct Print and
                        // the show-dialog setting is Yes. Cancelling it stops the save before any
                        // database write, so nothing needs undoing.
                        if (global::ChequePrinting.Classes.CP.T_pMANAGE_OUTPUT  == "Direct Print")
                        {
                            if (global::ChequePrinting.Classes.CP.T_pSHOW_PRINT_DIALOG == "Yes")
                            {
                                if (rptDialogPrint.prntDialog.ShowDialog() == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // Save stays disabled and grey while rows are written; the confirm-mode
                        // setup further down enables it again with new text.
                        BtnSave.Enabled = false;
                        BtnSave.BackColor = Color.Silver;

                        // All payee changes and temporary print rows for this batch go into one
                        // transaction, committed only after every grid row is written.
                        dmlService.J_BeginTransaction();

                        // Grid columns used here: 1 cheque number, 2 stack id, 4 payee name, 5
                        // amount, 6 cheque date, 7 remarks, 8 status, 9 print date, 10
                        // account-payee marker. The loop starts at row 1, leaving out row 0, and
                        // runs to Rows - 1, the last row index.
                        for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                        {
                            intStackID = Convert.ToInt32(flxgrdDetails.get_TextMatrix(i, 2) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 2));
                            // An empty cell, the blank mask text "/  /" or any text J_IsDateValid
                            // rejects becomes the literal SQL null, so the column is stored as
                            // NULL instead of as a bad date.
                            if (flxgrdDetails.get_TextMatrix(i, 6) == "" || flxgrdDetails.get_TextMatrix(i, 6).Trim() == "/  /" || dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(i, 6)) != true)
                            {
                                strChequeDate = "null";
                            }
                            else
                            {
                                // A valid date is converted to MM/dd/yyyy and wrapped on both
                                // sides by J_DateOperator, giving the database's date literal
                                // delimiters.
                                strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 6)) + cmnService.J_DateOperator();
                            }
                            if(strChequeDate=="")
                            {
                                strChequeDate = "NULL";
                            }
                            strPayee = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 4).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 4).Trim());
                            // Any text at all in column 10 sets the account-payee default flag to
                            // "1"; only an empty cell gives "0".
                            strACC_PAYEE_DEFAULT = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 10) == "" ? "0" : "1");
                            if (strPayee != "")
                            {
                                // Payees are matched by exact name after quote escaping; a
                                // returned id of 0 is treated as "no such payee".
                                lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayee.Trim()) + "'");
                                if (lngPayeeId == 0)
                                {
                                    // A new payee gets the same text as name and display name, the
                                    // current user id, and the flag taken from column 10.
                                    strSQL= "INSERT INTO MST_PAYEE " +
                                         "(PAYEE_NAME, " +
                                         "PAYEE_DISPLAY_NAME, " +
                                         "USER_ID, " +
                                         "AC_PAYEE_DEFAULT_FLAG) " +
                                         "VALUES " +
                                         "('" + cmnService.J_ReplaceQuote(strPayee.Trim()) + "', " +
                                         "'" + cmnService.J_ReplaceQuote(strPayee.Trim()) + "', " +
                                         "" + global::ChequePrinting.Classes.J_Var.J_pUserId + ", " +
                                         "" + cmnService.J_ReturnInt16Value(strACC_PAYEE_DEFAULT) + ")";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        return;
                                    }
                                    // The new payee's id is read back as the largest PAYEE_ID,
                                    // which assumes the row just inserted holds the highest id.
                                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                    // "New Payee" is stored in the temporary row's NEW_PAYEE
                                    // column; existing payees store an empty string there.
                                    strUpdatePayee = "New Payee";
                                }
                                else
                                {
                                    // For a payee already on file, only the account-payee default
                                    // flag is overwritten with this row's column 10 setting.
                                    strSQL= "UPDATE MST_PAYEE " +
                                     "SET    AC_PAYEE_DEFAULT_FLAG = " + cmnService.J_ReturnInt16Value(strACC_PAYEE_DEFAULT) + " " +
                                     "WHERE  PAYEE_ID              = " + lngPayeeId + "";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        return;
                                    }
                                    strUpdatePayee = "";
                                }
                            }
                            else
                            {
                                // A row without a payee name is written with PAYEE_ID 0, which
                                // also keeps it out of the print list below.
                                strUpdatePayee = "";
                                lngPayeeId = 0;
                            }
                            strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 7));
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1));
                            dblAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5));

                            // Words are produced only for a positive amount. Country version type
                            // 1 uses J_Inwords with paisa shown before, and type 2 uses the
                            // international form with the configured currency position; both are
                            // upper-cased.
                            if (dblAmount > 0)
                            {
                                if (global::ChequePrinting.Classes.CP.T_pCountryVersionType==1)
                                {
                                strAmtInWords = ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                }
                                else if (global::ChequePrinting.Classes.CP.T_pCountryVersionType==2)
                                {
                                strAmtInWords = ChequePrinting.AmountInwordsInternational(dblAmount,global::ChequePrinting.Classes.CP.T_pCurrencyBeforeAfter).ToUpper();
                                }
                            }
                            else
                            {
                                strAmtInWords = "";
                            }

                            // The not-over amount is the amount rounded up to a whole number, e.g.
                            // 1250.40 becomes 1251 and 1250.00 stays 1250.
                            dblNOT_OVER_AMOUNT = System.Math.Ceiling(dblAmount);

                            // A row with a payee id and a positive amount (and non-empty date
                            // text) is stamped with today's print date and added to the print
                            // list. Others get a null print date but are still inserted.
                            if(strChequeDate!="" && lngPayeeId>0 && dblAmount>0) 
                            {
                            // Quoting the slashes in "MM'/'dd'/'yyyy" forces literal slashes, so
                            // the date reads like 03/07/2024 whatever the current culture's date
                            // separator is.
                            strPrintDate=cmnService.J_DateOperator()+ System.DateTime.Now.ToString("MM'/'dd'/'yyyy")+cmnService.J_DateOperator();
                            // Each number is put in front of the list: rows 101 then 102 give
                            // "101," and then "102,101,".
                            strReportPrintWhere=strChequeNo+","+strReportPrintWhere;
                            }
                            else
                            {
                            strPrintDate="null";
                            }

                            // The temporary table's name comes from CP.T_ptblTEMP_CHEQUE_PRINT.
                            // Each grid row becomes one record keyed by the cheque book header id
                            // and stack id.
                            strSQL= "INSERT INTO " + global::ChequePrinting.Classes.CP.T_ptblTEMP_CHEQUE_PRINT + "( " +
                                      "CHEQUE_BOOK_HEADER_ID, " +
                                      "CHEQUE_DATE, " +
                                      "PAYEE_ID, " +
                                      "CHEQUE_NO, " +
                                      "CHEQUE_AMOUNT, " +
                                      "CHEQUE_AMOUNT_INWORDS, " +
                                      "PRINT_DATE, " +
                                      "REMARKS, " +
                                      "NEW_PAYEE, " +
                                      "STACK_ID, " +
                                      "NOT_OVER_AMOUNT)  " +
                                      "VALUES(" +
                                     "" + lngSearchId + ", " +
                                     "" + strChequeDate + ", " +
                                     "" + lngPayeeId + ", " +
                                     "'" + cmnService.J_ReplaceQuote(strChequeNo) + "', " +
                                     "" + dblAmount + ", " +
                                     "'" + cmnService.J_ReplaceQuote(strAmtInWords) + "', " +
                                     "" + strPrintDate + ", " +
                                     "'" + cmnService.J_ReplaceQuote(strRemarks) + "', " +
                                     "'" + strUpdatePayee + "', " +
                                     "" + intStackID + ", " +
                                     "" + dblNOT_OVER_AMOUNT + ")";
                            // If a write fails, focus moves to the account combo and the save
                            // stops without going on to the commit.
                            if (dmlService.J_ExecSql(strSQL) == false)
                            {
                                cmbAccount.Select();
                                return;
                            }

                        }
                        // After the commit the UI thread is blocked for two seconds and the form
                        // is repainted before the design lookup.
                        dmlService.J_Commit();

                        System.Threading.Thread.Sleep(2000);
                        Refresh();
                        // The cheque book header's TEMP_CHEQUE_DESIGN_ID is tried first. If it is
                        // 0, CHEQUE_DESIGN_ID is used instead and blnNEW_CHECK is false, which
                        // tells the print routine which design was chosen.
                        lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TEMP_CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "")));
                        bool blnNEW_CHECK = true;
                        if (lngChequeDesignId == 0)
                        {
                            lngChequeDesignId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "")));
                            blnNEW_CHECK = false;
                        }

                        // Switching the label here makes the next Save click run the Confirm Mode
                        // case.
                        lblSearchMode.Text = "Confirm Mode";

                        ClearControls();
                        // Step 3 shows the confirm panel in place of the header panel, hides the
                        // print-stage buttons and reloads the grid for the same cheque book.
                        lblMode.Text = "Step 3 of 3";
                        BtnSave.Enabled = true;
                        BtnSave.BackColor = Color.AliceBlue;
                        BtnSave.Text = "&Confirm && Exit";
                        BtnSave.Width = 200;
                        btnPrintPreview.Visible = false;
                        btnViewChequeDesign.Visible = false;
                        BtnCancel.Visible = false;
                        btnBackToBatch.Visible = false;
                        btnExitPrint.Visible = false;
                        LoadDetailGrid(Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                        grpHeader.Visible = false;
                        grpConfirm.Visible = true;
                        txtShowAccount.Text = cmbAccount.Text;
                        txtShowChequeBookId.Text = String.Format("{0:000000}", cmbStartingChequeNo.Text);
                        // Footer totals are recalculated for the reloaded grid, but the print
                        // total label is hidden in this step.
                        CalculateFooterInformation();
                        lblPrintTotalValue.Visible = false;
                        // Column 8 holds each row's status (Printed, Not Printed, Damaged), which
                        // Confirm Mode later reads; it is made current before the in-grid text box
                        // is placed.
                        flxgrdDetails.Col = 8;
                        setTextBoxInGrid();
                        BtnSave.Select();
                        blncmbConfirmVisible = true ;

                        // Printing runs only when at least one row qualified. Substring removes
                        // the trailing comma, so "102,101," is passed as "102,101".
                        if (strReportPrintWhere.Length > 0)
                        {
                            rptDialogPrint.PrintChequeNewLogic(lngChequeDesignId, lngSearchId, strReportPrintWhere.Substring(0, strReportPrintWhere.Length - 1), blnNEW_CHECK);
                        }

                        break;

                    //***************************CONFIRM MODE STARTS HERE***************************
                    //***************************CONFIRM MODE STARTS HERE***************************
                    //***************************CONFIRM MODE STARTS HERE***************************
                    case "Confirm Mode":
                        // Confirm Mode re-reads the same cheque book header id from the combo, so
                        // the selection must not have changed since Print Mode.
                        if (ValidateFields() == false)
                        {
                            return;
                        }
                        lngSearchId = Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));
                        string strMessage = "";

                        // intPrinted, intDamaged and intNotPrinted are form fields holding the
                        // status counts; each line of the summary appears only when its count is
                        // above zero.
                        if (intPrinted > 0)
                        {
                            strMessage = strMessage + "Printed Cheque - " + intPrinted + " Nos.\n";
                        }
                        if (intDamaged > 0)
                        {
                            strMessage = strMessage + "Damaged Cheque - " + intDamaged + " Nos.\n";
                        }
                        if (intNotPrinted > 0)
                        {
                            strMessage = strMessage + "Cheques not Printed - " + intNotPrinted + " Nos.\n";
                        }

                        strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
                        // The total-used line appears only when both printed and damaged counts
                        // are above zero.
                        if (intPrinted > 0 && intDamaged > 0)
                        {
                            strMessage = strMessage + "Total " + Convert.ToString(intPrinted + intDamaged) + " cheque leaves used.\n";
                        }

                        // Remaining leaves are EMPTY_LEAVES minus printed and damaged cheques,
                        // e.g. 25 empty leaves with 3 printed and 1 damaged shows 21. Not Printed
                        // cheques are not subtracted.
                        strMessage = strMessage + "Total No. of cheques remaining in Cheque Book : " + Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) - (intPrinted + intDamaged)) + " Nos.";

                        if (cmnService.J_UserMessage(strMessage + "\nProceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                        // One transaction covers the log, the detail, stack and header updates,
                        // and the temporary-row delete; it is committed only after the delete
                        // succeeds.
                        dmlService.J_BeginTransaction();

                        // One log header is created per confirmation with module CHEQUE PRINT,
                        // today's date and the current user.
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER (" +
                            "MODULE_AFFECTED," +
                            "CREATE_DATE," +
                            "USER_ID)  VALUES    ('CHEQUE PRINT', " +
                            "" + cmnService.J_DateOperator() + "" + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + ", " +
                            ""+global::ChequePrinting.Classes.J_Var.J_pUserId+")";

                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }

                        // The new log header's id is read back as the largest LOG_HEADER_ID, which
                        // every detail row below refers to.
                        lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID", "");


                        // This fixed prefix holds the log header and cheque book header ids; each
                        // row appends its detail id, cheque number, status code and text, payee,
                        // and amount to finish the statement.
                        strFormatSql = "INSERT INTO TRN_CHEQUE_LOG_DETAIL(" +
                                 "LOG_HEADER_ID, " +
                                 "CHEQUE_HEADER_ID, " +
                                 "CHEQUE_DETAIL_ID, " +
                                 "CHEQUE_NO, " +
                                 "STATUS_ID, " +
                                 "STATUS, " +
                                 "PAYEE_NAME, " +
                                 "CHEQUE_AMOUNT) VALUES      (" +
                                 "" + lngLogHeaderId + ", " +
                                 "" + lngSearchId + "," +
                                 "";

                        for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                        {
                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1));
                            strChequeDate = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 6) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 6));
                            strPayee = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 4) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 4));
                            // Here strAmtInWords holds the raw amount text from column 5, not
                            // words; it is converted to a number for the check and the logged
                            // amount.
                            strAmtInWords = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 5));
                            // The cheque book detail id is found by the numeric cheque number
                            // within this cheque book header.
                            lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNo) + " AND CHEQUE_HEADER_ID = " + lngSearchId + "");

                            // A log row is written only when the cheque date and payee are present
                            // and the amount is positive. Other rows are skipped from the log but
                            // still handled by the next loop.
                            if (strChequeDate != "" && strPayee != "" && cmnService.J_ReturnDoubleValue(strAmtInWords) > 0)
                            {
                                strSQL = strFormatSql + "" + lngChequeDetailId + "," + cmnService.J_ReturnInt64Value(strChequeNo) + ",";

                                // Status codes written to the log: Printed gives 1 with CONFIRM,
                                // Not Printed gives 5, and Damaged gives 6, each with its matching
                                // text.
                                if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Printed")
                                {
                                    strSQL = strSQL + 1 + ",'CONFIRM',";
                                }
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Not Printed")
                                {
                                    strSQL = strSQL + 5 + ",'NOT PRINTED',";
                                }
                                else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Damaged")
                                {
                                    strSQL = strSQL + 6 + ",'DAMAGED',";
                                }

                                strSQL = strSQL +
                                        "'" + cmnService.J_ReplaceQuote(strPayee) + "'," +
                                        "" + cmnService.J_ReturnDoubleValue(strAmtInWords) + ")";

                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }

                        // A second pass applies each row's status to the cheque book tables. It
                        // rebuilds the dates, payee and amount words from the grid as in Print
                        // Mode.
                        for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                        {
                            intStackID = Convert.ToInt32(flxgrdDetails.get_TextMatrix(i, 2) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 2));
                            // Unlike Print Mode, the cheque date is not checked with J_IsDateValid
                            // here; only an empty cell or the blank mask "/  /" gives NULL.
                            if (flxgrdDetails.get_TextMatrix(i, 6) == "" || flxgrdDetails.get_TextMatrix(i, 6).Trim() == "/  /")
                            {
                                strChequeDate = "null";
                            }
                            else
                            {
                                strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 6)) + cmnService.J_DateOperator();
                            }
                            if(strChequeDate=="")
                            {
                                strChequeDate = "NULL";
                            }
                            // The print date comes from column 9 and follows the same NULL rules
                            // as the cheque date.
                            if (flxgrdDetails.get_TextMatrix(i, 9) == "" || flxgrdDetails.get_TextMatrix(i, 9).Trim() == "/  /")
                            {
                                strPrintDate = "null";
                            }
                            else
                            {
                                strPrintDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(i, 9)) + cmnService.J_DateOperator();
                            }
                            if(strPrintDate=="")
                            {
                                strPrintDate = "NULL";
                            }

                            strPayee = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 4).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(i, 4).Trim());

                            // A missing payee is created with the account-payee flag fixed at 1.
                            // An existing payee is used as found, with no flag update in this
                            // mode.
                            if (strPayee != "")
                            {
                                lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(strPayee.Trim()) + "'");
                                if (lngPayeeId == 0)
                                {
                                    strSQL= "INSERT INTO MST_PAYEE " +
                                         "(PAYEE_NAME, " +
                                         "PAYEE_DISPLAY_NAME, " +
                                         "USER_ID, " +
                                         "AC_PAYEE_DEFAULT_FLAG) " +
                                         "VALUES " +
                                         "('" + cmnService.J_ReplaceQuote(strPayee.Trim()) + "', " +
                                         "'" + cmnService.J_ReplaceQuote(strPayee.Trim()) + "', " +
                                         "" + global::ChequePrinting.Classes.J_Var.J_pUserId + ", " +
                                         "1)";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        return;
                                    }
                                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                                }
                            }
                            else
                            {
                                lngPayeeId = 0;
                            }

                            strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 1) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 1));
                            strRemarks = Convert.ToString(flxgrdDetails.get_TextMatrix(i, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(i, 7));
                            dblAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(i, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix(i, 5));

                            if (dblAmount > 0)
                            {
                                if (global::ChequePrinting.Classes.CP.T_pCountryVersionType==1)
                                {
                                strAmtInWords = ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                                }
                                else if (global::ChequePrinting.Classes.CP.T_pCountryVersionType==2)
                                {
                                strAmtInWords = ChequePrinting.AmountInwordsInternational(dblAmount,global::ChequePrinting.Classes.CP.T_pCurrencyBeforeAfter).ToUpper();
                                }
                            }
                            else
                            {
                                strAmtInWords = "";
                            }

                            // A Printed row fills the cheque book detail with payee, dates, amount
                            // and words. It sets CHEQUE_FLAG to 1 and records the batch in
                            // BATCH_PRINT.
                            if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Printed")
                            {
                                strSQL= "UPDATE TRN_CHEQUE_BOOK_DETAIL " +
                                 "SET    PAYEE_ID              = " + lngPayeeId + "," +
                                 "       CHEQUE_DATE           = " + strChequeDate + "," +
                                 "       CHEQUE_AMOUNT         = " + dblAmount + "," +
                                 "       CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmtInWords) + "'," +
                                 "       CHEQUE_FLAG           = " + Convert.ToString(1) + "," +
                                 "       PRINT_DATE            = " + strPrintDate + "," +
                                 "       REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "'," +
                                 "       CREATE_DATE           = " + cmnService.J_DateOperator() + "" + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + "," +
                                 "       BATCH_PRINT           = " + lngBATCH_HEADER_ID + " " +
                                 "WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + " " +
                                 "AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo) + "";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                                // Flagging the stack row as 1 removes it from the unconfirmed
                                // count checked after the commit.
                                strSQL= "UPDATE TRN_STACK_PRINT SET CHEQUE_FLAG = " + Convert.ToString(1) + " WHERE STACK_ID = " + intStackID + "";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                                // Every Printed or Damaged row uses one leaf, so EMPTY_LEAVES
                                // drops by one per such row.
                                strSQL= "UPDATE TRN_CHEQUE_BOOK_HEADER " +
                                        "SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) " +
                                        "WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";

                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                            else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Damaged")
                            {
                                strSQL= "UPDATE TRN_CHEQUE_BOOK_DETAIL " +
                                "SET    PAYEE_ID              = " + lngPayeeId + "," +
                                "       CHEQUE_DATE           = " + strChequeDate + "," +
                                "       CHEQUE_AMOUNT         = " + dblAmount + "," +
                                "       CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmtInWords) + "'," +
                                "       CHEQUE_FLAG           = " + Convert.ToString(2) + "," +
                                "       PRINT_DATE            = " + strPrintDate + "," +
                                "       CANCELLATION_DATE     = " + strPrintDate + "," +
                                "       REMARKS               ='" + cmnService.J_ReplaceQuote(strRemarks) + "'," +
                                "       CREATE_DATE           = " + cmnService.J_DateOperator() + "" + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + " " +
                                "WHERE  CHEQUE_HEADER_ID      = " + lngSearchId + " " +
                                "AND    CHEQUE_NO             = " + cmnService.J_ReturnInt32Value(strChequeNo) + "";

                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }

                                strSQL= "UPDATE TRN_CHEQUE_BOOK_HEADER " +
                                        "SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) " +
                                        "WHERE  CHEQUE_HEADER_ID = " + lngSearchId + " ";

                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                            else if (Convert.ToString(flxgrdDetails.get_TextMatrix(i, 8)) == "Not Printed")
                            {
                            }
                        }

                        //deleting printed records
                        strSQL= "DELETE FROM  " + global::ChequePrinting.Classes.CP.T_ptblTEMP_CHEQUE_PRINT + " " +
                                 "WHERE CHEQUE_BOOK_HEADER_ID = " + lngSearchId + " " +
                                 "AND  EMI_ID = 0 " +
                                 "AND STACK_ID  > 0 " +
                                 "AND EXCEL_ID = 0";
                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }

                        // The commit makes the log, status updates, leaf counts and temporary-row
                        // delete permanent together, and the user is told.
                        dmlService.J_Commit();
                        cmnService.J_UserMessage("Information has been recorded.");

                        // The batch is finished when no stack row for it still has CHEQUE_FLAG 0
                        // with DELETE_ROW 0; the count is compared as the string "0".
                        if (Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 0 + " AND DELETE_ROW = 0", J_QueryType.DirectQuery)) == "0")
                        {
                            // With the batch finished, every row of TRN_STACK_PRINT is deleted,
                            // not only this batch's, in its own transaction.
                            strSQL = "DELETE FROM TRN_STACK_PRINT";
                            dmlService.J_BeginTransaction();
                            if (dmlService.J_ExecSql(strSQL) == false)
                            {
                                return;
                            }
                            else
                            {
                                dmlService.J_Commit();
                                // After this commit the command object is disposed and the form is
                                // disposed and closed. A failed delete returns with the form left
                                // open.
                                dmlService.J_pCommand.Dispose();
                                Dispose();
                                Close();
                                return;
                            }
                        }
                        else
                        {
                            // With rows still unconfirmed, the form returns to Print Mode step 2
                            // with the print-stage buttons shown and the grid columns rebuilt,
                            // ready for another account.
                            ClearControls();
                            CalSummaryRecords();
                            // The default-module setting is cleared before the account list is
                            // reloaded.
                            global::ChequePrinting.Classes.CP.T_pLoadDefaultModule = "";
                            grpHeader.Enabled = true;
                            BtnSave.Text = "&Print Cheques";
                            BtnSave.Width = 200;
                            btnPrintPreview.Visible = true;
                            btnViewChequeDesign.Visible = true;
                            BtnCancel.Visible = true;
                            BtnCancel.Enabled = true;
                            BtnCancel.BackColor = Color.AliceBlue;
                            btnExitPrint.Visible = true;
                            btnBackToBatch.Visible = true;
                            lblSearchMode.Text = "Print Mode";
                            lblMode.Text = "Step 2 of 3";
                            setDetailsGridColumns(flxgrdDetails);
                            setDetailsGridRefresh(flxgrdDetails);

                            // Accounts are reloaded for the company of the batch selected in
                            // cmbBatch, leaving out blocked accounts. They are ordered by company,
                            // bank, account number and branch; T_pACCOUNT_STRING supplies the
                            // display column.
                            strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " +
                                    "" + global::ChequePrinting.Classes.CP.T_pACCOUNT_STRING + " " +
                                    "FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK,       TRN_BATCH_HEADER " +
                                    "WHERE  MST_COMPANY.COMPANY_ID      = MST_ACCOUNT.COMPANY_ID " +
                                    "AND    MST_ACCOUNT.BANK_ID         = MST_BANK.BANK_ID " +
                                    "AND    TRN_BATCH_HEADER.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                                    "AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                                    "AND    TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Convert.ToInt32(VB6.GetItemData(cmbBatch, cmbBatch.SelectedIndex)) + " " +
                                    "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";

                            dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, J_ComboBoxSelectedIndex.YES);
                            btnViewChequeDesign.Visible = false;
                            lnkPreviouslyPrintedCheques.Visible = false;
                            // The grid gets back its height stored in intDetailGridHeight, and the
                            // header panel replaces the confirm panel.
                            flxgrdDetails.Height = intDetailGridHeight;
                            grpHeader.Visible = true;
                            grpConfirm.Visible = false;
                            grpFooterMessage.Visible = false;
                            cmbAccount.Select();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception rolls back the current transaction and shows the exception text to
                // the user.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion
    }
}
