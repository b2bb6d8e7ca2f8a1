/*
 * Handles the keyboard, click and value-change events of a batch cheque printing form that has two
 * FlexGrids: a batch grid (flxgrdBatchDetails) of TRN_STACK_PRINT entries and a detail grid
 * (flxgrdDetails) that is filled for the chosen cheque book. The editors txtSetGridTextView,
 * txtSetGridText and chkDeletePayee copy edits into grid cells; for the batch grid they also write
 * amounts and delete flags straight to TRN_STACK_PRINT. The row fields intTempViewGridPosition and
 * intTempGridPosition are captured on grid key-down and then used as the target row by the editor
 * handlers. Choosing an account fills the cheque book combo, and choosing a cheque book loads
 * pending stack rows into the detail grid; under package type 2 that path also calls
 * LockChequeBookEntry and FreeChequeBookEntry, and the timer stamps TEMP_STACK_CHEQUEBOOK. The
 * flags blnTextBox, blnChecked, blnChequeBookIdExit and blnShowCompanyNameHelp make these handlers
 * skip their work.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting;
using System.Data;
using ChequePrinting.Classes;
using JAYA.VB;

namespace ChequePrinting.FormTrn
{
    public partial class TrnBatchPrinting : Form
    {
        /// <summary>
        /// Every key-down stores the selected row in intTempViewGridPosition, which the
        /// txtSetGridTextView and chkDeletePayee handlers use as their target row. Only the Delete
        /// key in Batch Mode does anything more.
        /// </summary>
        private void flxgrdBatchDetails_KeyDownEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEvent e)
        {
            intTempViewGridPosition = flxgrdBatchDetails.RowSel;

            // 46 is the Windows virtual-key code for Delete (Keys.Delete).
            if (e.keyCode == 46)
            {
                if (this.lblSearchMode.Text == "Batch Mode")
                {
                    // Rows with any text in column 4 are left untouched, so the Delete key can
                    // mark a row only while that column is empty.
                    if (this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 4) != "" )
                        return;

                    // The default button is No (Button2), so pressing Enter at the prompt keeps
                    // the row. Answering No also writes DELETE_ROW = 0 for the STACK_ID in column
                    // 1, which clears any earlier mark. Column 2 supplies the name shown in the
                    // prompt.
                    if (cmnService.J_UserMessage("Do you wish to select < " + this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 2) + " > for Deletion ??", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        dmlService.J_ExecSql("UPDATE TRN_STACK_PRINT SET DELETE_ROW = 0 WHERE STACK_ID = " + this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
                        return;
                    }
                    else
                    {
                        // Column 5 gets the same "><" marker that chkDeletePayee_CheckedChanged
                        // writes, so both deletion paths leave the grid in the same state before
                        // DELETE_ROW is set to 1.
                        this.flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 5, "><");
                        dmlService.J_ExecSql("UPDATE TRN_STACK_PRINT SET DELETE_ROW = 1 WHERE STACK_ID = " + this.flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
                    }
                }
            }
        }

        private void txtSetGridTextView_KeyDown(object sender, KeyEventArgs e) { }

        /// <summary>
        /// Enter in the amount column (3) commits the amount and moves down one row. On the last
        /// row it moves focus to btnProceedtoPrint instead. Any other key typed in column 3 goes
        /// through gTextBoxValidation with the "N,11,2" spec, and a rejected character is dropped
        /// by setting e.Handled.
        /// </summary>
        private void txtSetGridTextView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)// Enter
            {
                if (flxgrdBatchDetails.Col == 3)
                {
                    // Data rows run from 1 to Rows - 1, so this test picks the last row, where
                    // there is no row below to move to.
                    if (intTempViewGridPosition == flxgrdBatchDetails.Rows - 1)
                        btnProceedtoPrint.Focus();
                    else
                    {
                        // A row that has a payee name in column 2 but an amount of 0 or less stays
                        // where it is and shows a message. For example, name "X" with 0.00 gives
                        // the message, but Select and setTextBoxInGridView still run, so editing
                        // resumes on the same cell. A row with no name may keep a zero amount and
                        // still advance.
                        if (cmnService.J_ReturnDoubleValue(flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 3)) <= 0 && flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 2) != "")
                        {
                            cmnService.J_UserMessage("Cheque Amount can not be zero.");
                        }
                        else
                        {
                            // The amount comes from the textbox text, not from the grid cell.
                            // TextChanged has already stored the same value, so this UPDATE writes
                            // it again for the STACK_ID in column 1.
                            dmlService.J_ExecSql("UPDATE TRN_STACK_PRINT SET CHEQUE_AMOUNT = " + cmnService.J_ReturnDoubleValue(txtSetGridTextView.Text) + " WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
                            flxgrdBatchDetails.Col = 3;
                            // The last row returned earlier, so Row + 1 is always a valid row
                            // index here.
                            flxgrdBatchDetails.Row = Convert.ToInt32(flxgrdBatchDetails.Row + 1);
                        }

                        flxgrdBatchDetails.Select();
                        setTextBoxInGridView();
                    }
                }
            }
            else
            {
                // Validation runs only while the amount column is current. Other columns accept
                // any character.
                if (flxgrdBatchDetails.Col == 3) if (!mainVB.gTextBoxValidation(Convert.ToInt32(e.KeyChar), "N,11,2", txtSetGridTextView, "")) e.Handled = true;
            }
        }

        /// <summary>
        /// While blnTextBox is false, each change to the text in column 3 is copied into the grid
        /// cell and written to CHEQUE_AMOUNT at once, so the database follows every keystroke.
        /// </summary>
        private void txtSetGridTextView_TextChanged(object sender, EventArgs e)
        {
            if (blnTextBox == false)
            {
                if (flxgrdBatchDetails.Col == 3)
                {
                    // Partial input such as "", "-", "." or "-." is not a number, so the cell
                    // shows 0.00 in its place. Typing "-" then "5" first stores 0.00 and then
                    // "-5".
                    if (txtSetGridTextView.Text == "" || txtSetGridTextView.Text == "-" || txtSetGridTextView.Text == "-." || txtSetGridTextView.Text == ".")
                        flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 3, "0.00");
                    else
                        flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 3, this.txtSetGridTextView.Text);

                    // The UPDATE reads back the cell it has just set, so the stored amount equals
                    // the grid value before NumberFormatDetailBatch reformats the column.
                    dmlService.J_ExecSql("UPDATE TRN_STACK_PRINT SET CHEQUE_AMOUNT = " + cmnService.J_ReturnDoubleValue(flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 3)) + " WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
                    NumberFormatDetailBatch(flxgrdBatchDetails);
                }
            }
        }

        /// <summary>
        /// The queue total is recomputed when the editor loses focus, so it includes every amount
        /// written while typing.
        /// </summary>
        private void txtSetGridTextView_Leave(object sender, EventArgs e)
        {
            txtSetGridTextView.Visible = false;
            CalcTotalQueueValue();
        }

        /// <summary>
        /// Enter on the delete checkbox leaves the check state alone and moves to column 5 of the
        /// next row. On the last row the row stays the same, but the editor is shown again.
        /// </summary>
        private void chkDeletePayee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)// Enter
            {
                if (flxgrdBatchDetails.Col == 5)
                {
                    flxgrdBatchDetails.Col = 5;
                    if (flxgrdBatchDetails.Row < flxgrdBatchDetails.Rows - 1) flxgrdBatchDetails.Row = Convert.ToInt32(flxgrdBatchDetails.Row + 1);
                    flxgrdBatchDetails.Select();
                    setTextBoxInGridView();
                }
            }
        }

        /// <summary>
        /// While blnChecked is false and column 5 is current, checking asks for confirmation and
        /// sets DELETE_ROW to 1. Unchecking clears the marker and sets DELETE_ROW to 0.
        /// </summary>
        private void chkDeletePayee_CheckedChanged(object sender, EventArgs e)
        {
            if (blnChecked == false)
            {
                if (flxgrdBatchDetails.Col == 5)
                {
                    if (chkDeletePayee.Checked == true)
                    {
                        if (cmnService.J_UserMessage("Do you want to mark < " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 2) + " > as DELETE ??", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            dmlService.J_ExecSql("UPDATE TRN_STACK_PRINT SET DELETE_ROW = 0 WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
                            // Setting Checked back to false raises CheckedChanged again, because
                            // blnChecked is not set here. That nested call takes the unchecked
                            // branch: it clears column 5, writes DELETE_ROW = 0 and recalculates
                            // both totals. After it returns, this call recalculates the totals
                            // once more.
                            chkDeletePayee.Checked = false;
                        }
                        else
                        {
                            flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 5, "><");
                            dmlService.J_ExecSql("UPDATE TRN_STACK_PRINT SET DELETE_ROW = 1 WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
                        }
                    }
                    else
                    {
                        flxgrdBatchDetails.set_TextMatrix(intTempViewGridPosition, 5, "");
                        dmlService.J_ExecSql("UPDATE TRN_STACK_PRINT SET DELETE_ROW = 0 WHERE STACK_ID = " + flxgrdBatchDetails.get_TextMatrix(intTempViewGridPosition, 1));
                    }
                    // Both totals are recomputed after every check change, whichever branch ran.
                    CalSummaryRecords();
                    CalcTotalQueueValue();
                }
            }
        }

        /// <summary>
        /// Hides the checkbox editor when focus leaves it, in the same way the textbox editors are
        /// hidden.
        /// </summary>
        private void chkDeletePayee_Leave(object sender, EventArgs e)
        {
            chkDeletePayee.Visible = false;
        }

        /// <summary>
        /// Under package type 2 the form calls FreeChequeBookEntry when it closes. Its result only
        /// ends the handler early; e.Cancel is never set, so the form closes either way.
        /// </summary>
        private void TrnBatchPrinting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CP.T_pPackageType == 2)
            {
                if (!ChequePrinting.FreeChequeBookEntry()) return;
            }
        }

        /// <summary>
        /// Under package type 2, and only while a cheque book header is selected (id &gt; 0), each
        /// tick sets LAST_UPDATED_TIME to the server date and time for that header and this product
        /// serial. J_DateOperator is placed on both sides of the value to form the date literal.
        /// </summary>
        private void tmrLoginRefresh_Tick(object sender, EventArgs e)
        {
            if (CP.T_pPackageType == 2)
            {
                if (CP.T_pCHEQUE_HEADER_ID > 0)
                {
                    strSQL = "UPDATE TEMP_STACK_CHEQUEBOOK SET "
                           + "LAST_UPDATED_TIME   = " + cmnService.J_DateOperator() + ChequePrinting.GetServerDateTime() + cmnService.J_DateOperator()
                           + " WHERE CHEQUE_HEADER_ID  = " + Classes.CP.T_pCHEQUE_HEADER_ID
                           + " AND   PRINT_USER_SERIAL = '" + Classes.CP.T_pProductSerial + "'";
                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                }
            }
        }

        private void cmbAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter becomes a Tab keystroke, which moves focus to the next control.
            if (Convert.ToInt64(e.KeyCode) == 13) SendKeys.Send("{tab}");
        }

        private void cmbAccount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Does nothing while blnShowCompanyNameHelp is false. Index 0 or no selection clears the
        /// detail grid and the cheque book combo. Otherwise the combo is filled with this account's
        /// cheque books that have empty leaves left and are not blocked, ordered by header id.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blnShowCompanyNameHelp == false) return;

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
                // Each item shows the starting cheque number padded to six digits, then " - ",
                // then the entry date formatted by J_SQLDBFormat as day/month/year. For example,
                // starting number 1234 is shown as "001234 - " followed by the date.
                strSQL = "SELECT CHEQUE_HEADER_ID, "
                       + "       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO "
                       + " FROM   TRN_CHEQUE_BOOK_HEADER "
                       + "WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex))
                       + " AND    EMPTY_LEAVES > 0 "
                       + " AND    BLOCK_CHEQUE_BOOK = 0"
                       + " ORDER BY CHEQUE_HEADER_ID ";

                // Setting blnChequeBookIdExit to false makes
                // cmbStartingChequeNo_SelectedIndexChanged return at once while the combo is
                // refilled. It is set back to true before any selection is made below.
                blnChequeBookIdExit = false;
                dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
                blnChequeBookIdExit = true;
                // Index 0 is treated everywhere as no selection, so a count of 2 means exactly one
                // cheque book. That book is selected automatically, which now runs the full
                // selected-index handler, and focus moves to the default date. A count of 1 or
                // less shows the no-cheque-book message.
                if (cmbStartingChequeNo.Items.Count == 2)
                {
                    cmbStartingChequeNo.SelectedIndex = 1;
                    mskDefaultDate.Select();
                }
                else if (cmbStartingChequeNo.Items.Count > 2)
                {
                    cmbStartingChequeNo.Select();
                }
                else cmnService.J_UserMessage("No Cheque Book available for this Account.\nGo to <Cheque Book> to create one.", MessageBoxIcon.Information);

                // Counts detail leaves with CHEQUE_FLAG above 0 across every cheque book of this
                // account, whether or not the book is blocked or still has empty leaves.
                strSQL = "SELECT COUNT(*) "
                       + "     FROM   TRN_CHEQUE_BOOK_HEADER, "
                       + "           TRN_CHEQUE_BOOK_DETAIL "
                       + "     WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID "
                       + "     AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      > " + 0
                       + "      AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex))
                       + " ";

                int intChequeNosCount;
                intChequeNosCount = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (intChequeNosCount == 0)
                {
                    lnkPreviouslyPrintedCheques.Visible = false;
                }
                else if (intChequeNosCount > 0)
                {
                    lnkPreviouslyPrintedCheques.Visible = true;
                    // With limit 10, a count of 7 gives "List of Previous Cheques", while a count
                    // of 10 or 25 gives "List of Previous 10 Cheques".
                    if (intChequeNosCount < CP.T_pViewPrintedCheques) lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques"; else lnkPreviouslyPrintedCheques.Text = "List of Previous " + CP.T_pViewPrintedCheques + " Cheques";
                }
            }
        }

        /// <summary>
        /// Only sets or clears the error icon. e.Cancel is never set, so focus can still leave a
        /// blank combo.
        /// </summary>
        private void cmbAccount_Validating(object sender, CancelEventArgs e)
        {
            if (cmbAccount.Text == "")
            {
                ErrProvider.SetError(cmbAccount, "Account - cannot be blank");
            }
            else ErrProvider.SetError(cmbAccount, "");
        }

        /// <summary>
        /// Only sets or clears the error icon, as for the account combo, and does not hold focus.
        /// </summary>
        private void cmbStartingChequeNo_Validating(object sender, CancelEventArgs e)
        {
            if (cmbStartingChequeNo.Text == "")
            {
                ErrProvider.SetError(cmbStartingChequeNo, "Cheque Book ID - cannot be blank");
            }
            else ErrProvider.SetError(cmbStartingChequeNo, "");
        }

        private void cmbStartingChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter becomes a Tab keystroke, which moves focus to the next control.
            if (Convert.ToInt64(e.KeyChar) == 13) SendKeys.Send("{tab}");
        }

        private void cmbStartingChequeNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDataReader reader = null;
            try
            {
                // Returns while cmbAccount_SelectedIndexChanged is refilling this combo.
                if (blnChequeBookIdExit == false) return;

                // With no book selected, and only while blnCancelPressed is false, this clears the
                // grid and labels and, under package type 2, calls FreeChequeBookEntry. When
                // blnCancelPressed is true, the else branch runs even at index 0.
                if (cmbStartingChequeNo.SelectedIndex <= 0 && blnCancelPressed == false)
                {
                    setDetailsGridRefresh(flxgrdDetails);
                    setDetailsGridColumns(flxgrdDetails);
                    lblChequeLeavesAvailable.Visible = false;
                    btnViewChequeDesign.Visible = false;
                    lblPrintTotalValue.Visible = false;
                    if (CP.T_pPackageType == 2)
                    {
                        if (!ChequePrinting.FreeChequeBookEntry()) return;
                    }
                    return;
                }
                else
                {
                    // The header id is stored in CP.T_pCHEQUE_HEADER_ID before the lock call. From
                    // this point the timer's refresh condition (id > 0) can be met.
                    CP.T_pCHEQUE_HEADER_ID = Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));

                    if (CP.T_pPackageType == 2)
                    {
                        if (!ChequePrinting.LockChequeBookEntry("Batch Printing"))
                        {
                            // Resetting the index to 0 raises this handler again, and with
                            // blnCancelPressed false it runs the clearing branch above, including
                            // FreeChequeBookEntry.
                            cmbStartingChequeNo.SelectedIndex = 0;
                            lblChequeLeavesAvailable.Visible = false;
                            BtnExit.Select();
                            return;
                        }
                    }
                }

                // In Print Mode, a cheque design id of 0 for this unblocked book only shows a
                // warning; loading of the grid still goes on.
                if (lblSearchMode.Text == "Print Mode")
                {
                    if (cmbStartingChequeNo.SelectedIndex <= 0) return;

                    strSQL = "SELECT CHEQUE_DESIGN_ID "
                           + "FROM TRN_CHEQUE_BOOK_HEADER "
                           + "WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))
                            + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";

                    if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                    {
                        cmnService.J_UserMessage("No Cheque Design Identifier have been specified during Cheque Book creation so Printing of Cheques not possible.", MessageBoxIcon.Information);
                    }
                }

                // The same EMPTY_LEAVES query runs twice: once to test for leaves left, and once
                // more to build the label text.
                strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER "
                       + " WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))
                       + " AND TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 ";

                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    ErrProvider.SetError(cmbStartingChequeNo, "");
                    lblChequeLeavesAvailable.Visible = true;
                    btnViewChequeDesign.Visible = true;
                    lblChequeLeavesAvailable.Text = dmlService.J_ExecSqlReturnScalar(strSQL) + " cheque available";
                    // LoadDetailGrid runs first. The stack rows below then overwrite columns 2, 4,
                    // 5, 10 and 11, starting at row 1.
                    LoadDetailGrid(Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));

                    // Selects pending stack entries (not deleted, CHEQUE_FLAG 0, amount above 0)
                    // in STACK_ID order. The LEFT JOIN keeps entries with no matching MST_PAYEE
                    // row; their name and flag come back as DBNull, which Convert.ToString turns
                    // into "".
                    strSQL = "SELECT TRN_STACK_PRINT.STACK_ID        AS STACK_ID, "
                           + "       TRN_STACK_PRINT.PAYEE_ID        AS PAYEE_ID, "
                           + "       MST_PAYEE.PAYEE_NAME            AS PAYEE_NAME, "
                           + "       TRN_STACK_PRINT.CHEQUE_AMOUNT   AS CHEQUE_AMOUNT, "
                           + "       MST_PAYEE.AC_PAYEE_DEFAULT_FLAG AS AC_PAYEE_DEFAULT_FLAG "
                           + "  FROM  (TRN_STACK_PRINT LEFT JOIN MST_PAYEE "
                           + "        ON TRN_STACK_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID) "
                           + " WHERE  TRN_STACK_PRINT.DELETE_ROW  = 0 "
                           + " AND    TRN_STACK_PRINT.CHEQUE_FLAG = " + 0
                           + " AND    TRN_STACK_PRINT.CHEQUE_AMOUNT > 0 "
                           + " ORDER BY TRN_STACK_PRINT.STACK_ID ";

                    reader = dmlService.J_ExecSqlReturnReader(strSQL);
                    if (reader == null) return;
                    int intCount = 1;
                    while (reader.Read())
                    {
                        // Once intCount reaches Rows, the remaining records are read but not
                        // written. For example, with Rows = 6 (data rows 1 to 5) and 8 entries,
                        // five rows are filled and three entries are skipped.
                        if (!(intCount == flxgrdDetails.Rows))
                        {
                            flxgrdDetails.set_TextMatrix(intCount, 2, Convert.ToString(reader["STACK_ID"]));
                            flxgrdDetails.set_TextMatrix(intCount, 4, Convert.ToString(reader["PAYEE_NAME"]));
                            flxgrdDetails.set_TextMatrix(intCount, 5, Convert.ToString(reader["CHEQUE_AMOUNT"]));
                            // √ in column 10 marks the payee's default flag of 1. "New Payee" in
                            // column 11 marks a PAYEE_ID of 0.
                            if (Convert.ToString(reader["AC_PAYEE_DEFAULT_FLAG"]) == "1") flxgrdDetails.set_TextMatrix(intCount, 10, "√");
                            if (Convert.ToString(reader["PAYEE_ID"]) == "0") flxgrdDetails.set_TextMatrix(intCount, 11, "New Payee");
                            intCount += 1;
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                    NumberFormatDetail(flxgrdDetails);

                    CalcTotalPrintValue();
                }
                else btnViewChequeDesign.Visible = false;
            }
            catch
            {
                // Any exception during loading ends here: the reader is closed, no message is
                // shown, and the grid may be partly filled.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        private void mskDefaultDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter picks the starting column by mode: column 4 in Print Mode and column 8 in
            // Confirm Mode. In other modes the current column is kept. It then opens the editor
            // through the click handler.
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                if (lblSearchMode.Text == "Print Mode") flxgrdDetails.Col = 4;
                else if (lblSearchMode.Text == "Confirm Mode") flxgrdDetails.Col = 8;
                flxgrdDetails_ClickEvent(sender, e);
            }
        }

        private void mskDefaultDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // Nothing is checked while no account is selected.
                if (cmbAccount.SelectedIndex <= 0) return;

                // "/  /" is what the empty date mask leaves after trimming, so it means no date
                // was entered.
                if (mskDefaultDate.Text.Trim() == "/  /")
                {
                    ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - cannot be blank");
                    mskDefaultDate.Focus();
                    return;
                }

                if (!dtService.J_IsDateValid(mskDefaultDate))
                {
                    ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - Incorrect Format");
                    mskDefaultDate.Focus();
                    return;
                }

                strSQL = "SELECT " + cmnService.J_SQLDBFormat("ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE "
                       + " FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));

                // Both dates are turned into yyyymmdd integers, so a plain integer comparison
                // orders them by year, month and then day. An earlier date only asks for
                // confirmation.
                if (dtService.J_ConvertToIntYYYYMMDD(mskDefaultDate.Text) < dtService.J_ConvertToIntYYYYMMDD(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
                {
                    if (cmnService.J_UserMessage("The Default cheque date is before Cheque Book Entry Date\nProceed?", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        mskDefaultDate.Focus();
                        return;
                    }
                }

                // Copies the default date into column 6 of every data row from 1 to Rows - 1,
                // overwriting any date already entered for a row.
                for (int intCount = 1; !(intCount > flxgrdDetails.Rows - 1); intCount++)
                {
                    flxgrdDetails.set_TextMatrix(intCount, 6, mskDefaultDate.Text);
                }
            }
            catch { }
        }

        private void mskDefaultDate_Validating(object sender, CancelEventArgs e)
        {
            // The blank check comes first, so an empty mask reports "cannot be blank" rather than
            // a format error.
            if (mskDefaultDate.Text.Trim() == "/  /")
            {
                ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - cannot be blank");
            }
            else if (!dtService.J_IsDateValid(mskDefaultDate))
            {
                ErrProvider.SetError(mskDefaultDate, "Default Cheque Date - Incorrect Format");
            }
            else ErrProvider.SetError(mskDefaultDate, "");
        }

        private void flxgrdDetails_ClickEvent(object sender, EventArgs e)
        {
            // When row 1 is current and the column is one of the editable ones (1, 4, 5, 6, 7, 8),
            // RowSel is set back to 1 so that the selection covers that single row.
            if (flxgrdDetails.Row == 1 && (flxgrdDetails.Col == 6 || flxgrdDetails.Col == 4
                                       || flxgrdDetails.Col == 5 || flxgrdDetails.Col == 7
                                       || flxgrdDetails.Col == 1 || flxgrdDetails.Col == 8
                                       )) flxgrdDetails.RowSel = 1;
            setTextBoxInGrid();
        }

        private void flxgrdDetails_KeyPressEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEvent e)
        {
            // Enter moves the current cell: 6 to 4, and 4 to 5. From 5 or 7 it goes to column 1 of
            // the same row in Confirm Mode, otherwise to column 6 of the next row. From 1 it goes
            // down column 1 in Confirm Mode, otherwise to column 4. Column 8 stays. For example,
            // in Print Mode at row 2 column 5, Enter goes to row 3 column 6, and on the last row
            // it goes to column 6 of the same row.
            if (e.keyAscii == 13)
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

        private void flxgrdDetails_MouseMoveEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEvent e)
        {
        }

        private void flxgrdDetails_KeyDownEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEvent e)
        {
            // Stores the selected row that the txtSetGridText handlers use as their target row.
            intTempGridPosition = flxgrdDetails.RowSel;
        }

        private void txtSetGridText_KeyDown(object sender, KeyEventArgs e) { }

        /// <summary>
        /// Enter in column 4 commits the payee name and runs the payee lookup. In columns 5, 7 and
        /// 1 it moves down a row, or focuses BtnSave on the last row. Other keys are checked or
        /// length-limited according to the column.
        /// </summary>
        private void txtSetGridText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)// Enter
            {
                if (flxgrdDetails.Col == 4)
                {
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 4, txtSetGridText.Text);

                    if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 4) != "")
                    {
                        // A named row that has no cheque date yet takes the default date from
                        // mskDefaultDate.
                        if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 6) == "") flxgrdDetails.set_TextMatrix(intTempGridPosition, 6, mskDefaultDate.Text);

                        if (flxgrdDetails.Col == 4)
                        {
                            // Quotes in the name are escaped by J_ReplaceQuote before the
                            // exact-name lookup. An id of 0 means the name is not in MST_PAYEE.
                            strSQL = "SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 4)) == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 4)) + "'";
                            if (dmlService.J_ReturnId(strSQL) == 0)
                            {
                                // An unknown name is marked "New Payee" and ticked in column 10. A
                                // known name clears that mark and copies its AC_PAYEE_DEFAULT_FLAG
                                // (1 gives √).
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "New Payee");
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 10, "√");
                            }
                            else
                            {
                                flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "");
                                strSQL = "SELECT AC_PAYEE_DEFAULT_FLAG FROM MST_PAYEE WHERE PAYEE_NAME = '" + cmnService.J_ReplaceQuote(Convert.ToString(flxgrdDetails.get_TextMatrix(intTempGridPosition, 4)) == "" ? "" : flxgrdDetails.get_TextMatrix(intTempGridPosition, 4)) + "'";
                                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "1")
                                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 10, "√");
                                else flxgrdDetails.set_TextMatrix(intTempGridPosition, 10, "");
                            }
                        }
                    }
                    else
                    {
                        // Clearing the name clears the date and the New Payee mark; column 10
                        // keeps its value.
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 6, "");
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 11, "");
                    }
                    // After the name is committed, editing moves to the amount column of the same
                    // row.
                    flxgrdDetails.Col = 5;
                    flxgrdDetails.Select();
                    setTextBoxInGrid();
                }
                else if (flxgrdDetails.Col == 5)
                {
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                        BtnSave.Focus();
                    else
                    {
                        // Same rule as in the batch grid: a named row with an amount of 0 or less
                        // stays put and shows a message, while an unnamed row advances.
                        if (cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, 5)) <= 0 && flxgrdDetails.get_TextMatrix(intTempGridPosition, 4) != "")
                        {
                            cmnService.J_UserMessage("Cheque Amount can not be zero.");
                        }
                        else
                        {
                            flxgrdDetails.Col = 4;
                            flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        }

                        flxgrdDetails.Select();
                        setTextBoxInGrid();
                    }

                }
                else if (flxgrdDetails.Col == 7)
                {
                    if (intTempGridPosition == flxgrdDetails.Rows - 1)
                        BtnSave.Focus();
                    else
                    {
                        // The note column (7) has no check and moves to column 4 of the next row.
                        flxgrdDetails.Col = 4;
                        flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        flxgrdDetails.Select();
                        setTextBoxInGrid();
                    }
                }
                else if (flxgrdDetails.Col == 1)
                {
                    if (intTempGridPosition == flxgrdDetails.Rows - 1) BtnSave.Focus(); else
                    {
                        // Column 1 moves straight down in the same column.
                        flxgrdDetails.Col = 1;
                        flxgrdDetails.Row = Convert.ToInt32(flxgrdDetails.Row + 1);
                        flxgrdDetails.Select();
                        setTextBoxInGrid();
                    }
                }
            }
            else
            {
                // Amount keys go through the same "N,11,2" validation as the batch grid. MaxLength
                // is 50 for column 7 and T_pMaxLengthPayeeName for column 4.
                if (flxgrdDetails.Col == 5) if (!mainVB.gTextBoxValidation(Convert.ToInt32(e.KeyChar), "N,11,2", txtSetGridText, "")) e.Handled = true;
                if (flxgrdDetails.Col == 7) txtSetGridText.MaxLength = 50;
                if (flxgrdDetails.Col == 4) txtSetGridText.MaxLength = CP.T_pMaxLengthPayeeName;

            }
        }

        private void txtSetGridText_TextChanged(object sender, EventArgs e)
        {
            // While blnTextBox is false, each change in columns 7, 5 and 1 is copied into the grid
            // cell. Column 4 is not copied here; only the Enter handler writes the payee name,
            // where the lookup runs. Nothing in this grid is written to the database by this
            // handler.
            if (blnTextBox == false)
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
                    // Partial numbers show as 0.00, as in the batch grid, and the column is then
                    // reformatted by NumberFormatDetail.
                    if (txtSetGridText.Text == "" || txtSetGridText.Text == "-" || txtSetGridText.Text == "-." || txtSetGridText.Text == ".")
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 5, "0.00");
                    else
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 5, this.txtSetGridText.Text);
                    NumberFormatDetail(flxgrdDetails);
                }
                else if (flxgrdDetails.Col == 1)
                {
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 1, txtSetGridText.Text);
                }
            }
        }

        private void txtSetGridText_Leave(object sender, EventArgs e)
        {
            // Hides the text editor when focus leaves it, leaving the grid showing the last value
            // copied into it.
            txtSetGridText.Visible = false;
        }

        private void mskChequeDate_Enter(object sender, EventArgs e)
        {

        }
    }
}
