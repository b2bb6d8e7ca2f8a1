/*
 * Drives a cheque-printing form fed from a stack of payees loaded from Excel. LoadBatchGrid fills
 * the batch grid from TRN_EXCEL_STACK_PRINT. LoadDetailGrid checks the temp print table for the
 * chosen cheque book and either enters Confirm Mode with the rows already sent to print, or enters
 * Print Mode with one unused cheque number for each open stack row. Both grid loads follow the
 * same order: blank and shrink the grid, bind the recordset, reformat numbers, then set captions
 * and widths. The caption of lblSearchMode is the state every helper reads to choose widths, which
 * cells may be edited and what ClearControls resets. setTextBoxInGrid places a floating editor
 * over the current detail cell, and the date, check box and status editors write back to the row
 * kept in intTempGridPosition, guarded by flags raised while they are loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;

namespace ChequePrinting.FormTrn
{
    // Helpers that no other piece of this form holds, written after the same-named helpers of
    // TrnBatchPrinting (TrnBatchPrinting.Grids.cs) and adapted to this form's controls and tables.
    public partial class TrnExcelBulkPrinting : System.Windows.Forms.Form
    {
        private void BtnSave_Click(System.Object sender, System.EventArgs e)
        {
            // Print (step 2) and Confirm (step 3) both run from this button; the mode label
            // decides which.
            GC.Collect();
            Insert_Update_Delete_Data();
        }

        /// <summary>
        /// Resets the inputs for the current mode. Print Mode reloads the unblocked accounts of
        /// the account holder and sets the default date. Confirm Mode refills the status choices.
        /// </summary>
        private void ClearControls()
        {
            // The captions are compared as exact text. "Print Mode" and "Confirm Mode" are the
            // captions LoadDetailGrid sets, and these three branches exclude each other. With any
            // other caption, no branch runs, but the tooltips are still cleared and the reprint
            // button is still hidden below.
            if (lblSearchMode.Text == "Import from Excel")
            {
                // The account holders are reloaded with index 0 as no selection.
                strSQL = "SELECT COMPANY_ID, COMPANY_NAME FROM   MST_COMPANY ORDER BY COMPANY_NAME ";
                dmlService.J_PopulateComboBox(strSQL, ref cmbAccountHolder, Classes.J_ComboBoxSelectedIndex.YES);
                lnkExcelError.Visible = false;
            }
            else if (lblSearchMode.Text == "Print Mode")
            {
                // Lists only unblocked accounts (BLOCK_ACCOUNT = 0) of the holder whose id is in
                // lngAccountHolderID, so that field must already hold the chosen holder. Joining
                // company and bank lets the list sort by company short name, bank short name,
                // account number and branch. CP.T_pACCOUNT_STRING supplies the display column.
                strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID, " +
                         "      " + CP.T_pACCOUNT_STRING + " " +
                         "FROM   MST_ACCOUNT, " +
                         "      MST_COMPANY, " +
                         "      MST_BANK " +
                         "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                         "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                         "AND    MST_COMPANY.COMPANY_ID = " + lngAccountHolderID + " " +
                         "AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                         "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME, " +
                         "      MST_BANK.BANK_SHORT_NAME, " +
                         "      MST_ACCOUNT.ACCOUNT_NUMBER, " +
                         "      MST_ACCOUNT.BRANCH_SHORT_NAME";
                dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, J_ComboBoxSelectedIndex.YES);
                // LoadDetailGrid copies this text into the date of every Print Mode row, so it
                // must be set before that grid loads. The dd/MM/yyyy layout is the one the grid's
                // date column uses.
                mskDefaultDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            }
            else if (lblSearchMode.Text == "Confirm Mode")
            {
                // Clearing first keeps repeated resets from adding the five choices twice. The
                // three plain texts are the exact values CalculateFooterInformation counts. The
                // two ending in " (All)" are caught by cmbConfirm_SelectedIndexChanged, which
                // strips the suffix and applies the status to every row.
                cmbConfirm.Items.Clear();
                cmbConfirm.Items.Add("Printed");
                cmbConfirm.Items.Add("Damaged");
                cmbConfirm.Items.Add("Not Printed");
                cmbConfirm.Items.Add("Printed (All)");
                cmbConfirm.Items.Add("Not Printed (All)");
            }

            // Runs whatever the mode. The reprint button stays hidden until
            // CalculateFooterInformation finds a "Not Printed" row.
            ToolTip1.RemoveAll();
            btnRePrint.Visible = false;
        }

        /// <summary>
        /// Blanks every data row from the bottom up, leaving header row 0, then cuts the grid to
        /// two rows: the header and one empty row. This lets a new bind, or an empty result, start
        /// from a clean grid. The column count is set first so every index the inner loop writes
        /// lies inside the grid.
        /// </summary>
        private void setDetailsGridRefresh(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            //HFlexGrid Column Count
            HFlexGrid.set_Cols(0, lngDetailGridColumns);

            //Clear Columns in Flex Grid
            int gridCount = 0;
            for (int GridCountRow = HFlexGrid.Rows - 1; GridCountRow >= 1; GridCountRow--)
            {
                for (gridCount = 0; gridCount < lngDetailGridColumns; gridCount++)
                {
                    HFlexGrid.set_TextMatrix(GridCountRow, gridCount, "");
                }
            }

            //Refresh Grid
            HFlexGrid.Rows = 2;
        }

        /// <summary>
        /// Column indexes follow the order of both SELECT lists in LoadDetailGrid, with column 0 as
        /// the fixed column: 1 cheque number, 2 STACK_ID, 3 PAYEE_ID, 4 payee, 5 amount, 6 date, 7
        /// remarks, 8 print status, 9 print date, 10 A/c payee, 11 new payee. A width of 0 hides a
        /// column but keeps its text readable through get_TextMatrix.
        /// </summary>
        private void setDetailsGridColumns(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            //Initialize Cell To (0,0)
            HFlexGrid.Row = 0;
            // Pointing Row and Col at a header cell makes the following Text, CellAlignment and
            // cell colour settings apply to that one cell. ColAlignment sets the alignment of the
            // data cells below it.
            HFlexGrid.Col = 0;
            HFlexGrid.set_ColWidth(0, 0, 250);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 1;
            HFlexGrid.Text = "Cheque No.";
            HFlexGrid.set_ColWidth(1, 0, 1050);
            HFlexGrid.set_ColAlignment(1, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 2;
            HFlexGrid.Text = "STACK_ID";
            // Both id columns are hidden at width 0 in every mode but stay bound, so other code
            // can read them by index.
            HFlexGrid.set_ColWidth(2, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 3;
            HFlexGrid.Text = "PAYEE_ID";
            HFlexGrid.set_ColWidth(3, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 4;
            HFlexGrid.Text = "Payee Name";
            if (lblSearchMode.Text == "Confirm Mode")
            {
                HFlexGrid.set_ColWidth(4, 0, 4200);
            }
            else
            {
                HFlexGrid.set_ColWidth(4, 0, 4200);
            }
            HFlexGrid.set_ColAlignment(4, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignLeftCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 5;
            HFlexGrid.Text = "Cheque Amount";
            HFlexGrid.set_ColWidth(5, 0, 1500);
            HFlexGrid.set_ColAlignment(5, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignRightCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 6;
            HFlexGrid.Text = "Cheque Date";
            HFlexGrid.set_ColWidth(6, 0, 1300);
            HFlexGrid.set_ColAlignment(6, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 7;
            HFlexGrid.Text = "Remarks";
            // Remarks are hidden in Confirm Mode. In the other modes they show only when
            // CP.T_pShowRemarks is exactly "Yes".
            if (lblSearchMode.Text == "Confirm Mode")
            {
                HFlexGrid.set_ColWidth(7, 0, 0);
            }
            else if (CP.T_pShowRemarks == "Yes")
            {
                HFlexGrid.set_ColWidth(7, 0, 1500);
            }
            else
            {
                HFlexGrid.set_ColWidth(7, 0, 0);
                flxgrdDetails.Width = flxgrdDetails.Width - 100;
            }
            HFlexGrid.set_ColAlignment(7, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignLeftCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 8;
            HFlexGrid.Text = "Print Status ??";
            // CellAlignment centres just the header caption, because Row is 0 and Col is 8. The
            // data cells get their own ColAlignment in Confirm Mode.
            HFlexGrid.CellAlignment = (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter;
            if (lblSearchMode.Text == "Confirm Mode")
            {
                // The status column is visible only in Confirm Mode, where its header is drawn in
                // red on white. In Print Mode the column still exists but has width 0.
                HFlexGrid.set_ColWidth(8, 0, 2600);
                HFlexGrid.set_ColAlignment(8, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignLeftCenter);
                HFlexGrid.CellBackColor = System.Drawing.Color.White;
                HFlexGrid.CellForeColor = System.Drawing.Color.Red;
            }
            else
            {
                HFlexGrid.set_ColWidth(8, 0, 0);
            }

            // Column 10 is set before column 9. Each block sets Row and Col itself, so the order
            // does not matter.
            HFlexGrid.Row = 0;
            HFlexGrid.Col = 10;
            HFlexGrid.Text = "A/c Payee";
            HFlexGrid.CellAlignment = (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter;
            if (lblSearchMode.Text == "Confirm Mode")
            {
                HFlexGrid.set_ColWidth(10, 0, 0);
            }
            else
            {
                HFlexGrid.set_ColWidth(10, 0, 1000);
                HFlexGrid.set_ColAlignment(10, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignLeftCenter);
            }

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 9;
            HFlexGrid.Text = "Cheque Print Date";
            HFlexGrid.set_ColWidth(9, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = 11;
            HFlexGrid.Text = "";
            if (lblSearchMode.Text == "Confirm Mode")
            {
                HFlexGrid.set_ColWidth(11, 0, 0);
            }
            else
            {
                HFlexGrid.set_ColWidth(11, 0, 0);
            }
            HFlexGrid.set_ColAlignment(11, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);

            // The background colour tells the two modes apart, peach for Confirm and azure for
            // Print. The control width is fixed at 745 pixels in both of them.
            if (lblSearchMode.Text == "Confirm Mode")
            {
                HFlexGrid.BackColor = System.Drawing.Color.PeachPuff;
                flxgrdDetails.Width = 745;
            }
            else if (lblSearchMode.Text == "Print Mode")
            {
                HFlexGrid.BackColor = System.Drawing.Color.Azure;
                flxgrdDetails.Width = 745;
            }
        }

        private void NumberFormatDetail(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            for (int GridCountRow = 1; GridCountRow <= HFlexGrid.Rows - 1; GridCountRow++)
            {
                HFlexGrid.set_TextMatrix(GridCountRow, 1, string.Format("{0:000000}", Convert.ToDouble(HFlexGrid.get_TextMatrix(GridCountRow, 1) == "" ? "0" : HFlexGrid.get_TextMatrix(GridCountRow, 1))));
                HFlexGrid.set_TextMatrix(GridCountRow, 5, string.Format("{0:0.00}", Convert.ToDouble(HFlexGrid.get_TextMatrix(GridCountRow, 5) == "" ? "0" : HFlexGrid.get_TextMatrix(GridCountRow, 5))));
                // The two-decimal text written just above is parsed again with J_ReturnDoubleValue
                // and passed to T_CommaSeparatorAmount. Its result becomes the final text of the
                // cell.
                HFlexGrid.set_TextMatrix(GridCountRow, 5, this.ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(HFlexGrid.get_TextMatrix(GridCountRow, 5))));
            }
        }

        /// <summary>
        /// Stores the selected row in intTempGridPosition, the row every editor's change handler
        /// writes to. Nothing opens unless the grid has a data row and row 1 holds a cheque number.
        /// EnableHeader runs first, so the header group locks once any row holds data. Cell
        /// positions from the grid are in twips, so each editor's bounds are converted to pixels
        /// and offset by the grid's own position on the form.
        /// </summary>
        private void setTextBoxInGrid()
        {
            intTempGridPosition = flxgrdDetails.RowSel;

            if (flxgrdDetails.Rows > 1)
            {
                if (flxgrdDetails.get_TextMatrix(1, 1) != "")
                {
                    EnableHeader();

                    //Col 8 represents "Print Status" column
                    if (flxgrdDetails.Col == 8)
                    {
                        // In Print Mode the status column is hidden and cannot be edited. The
                        // combo opens only in the other modes, and only for a row that has its
                        // cheque number, payee, amount and date.
                        if (lblSearchMode.Text == "Print Mode") { return; }

                        //If Cheque No, Payee Name, Amount or Date is Blank then skip
                        if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 6) == "" ||
                            flxgrdDetails.get_TextMatrix(intTempGridPosition, 4) == "" ||
                            flxgrdDetails.get_TextMatrix(intTempGridPosition, 5) == "" ||
                            flxgrdDetails.get_TextMatrix(intTempGridPosition, 1) == "")
                        {
                            return;
                        }

                        cmbConfirm.Visible = true;
                        // The combo starts at the cell's left edge plus 73 pixels and has a fixed
                        // width of 100, rather than taking the cell width as the other editors do.
                        cmbConfirm.Left = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1);
                        cmbConfirm.Left = cmbConfirm.Left + 73;
                        cmbConfirm.Top = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);
                        cmbConfirm.Width = 100;
                        cmbConfirm.Height = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5);
                        // blnChecked is raised while the cell's text is loaded, so
                        // cmbConfirm_SelectedIndexChanged neither writes back nor recounts. The
                        // check box uses the same flag.
                        blnChecked = true;
                        cmbConfirm.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, Convert.ToInt32(flxgrdDetails.ColSel));
                        blnChecked = false;
                        cmbConfirm.Select();
                        cmbConfirm.Focus();
                    }
                    //Col 7 represents "Remarks" column
                    else if (flxgrdDetails.Col == 7)
                    {
                        //Remarks cannot be edited in Confirm Mode
                        if (lblSearchMode.Text == "Confirm Mode") { return; }
                        txtSetGridText.Visible = true;
                        txtSetGridText.Left = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1);
                        txtSetGridText.Top = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);
                        txtSetGridText.Width = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellWidth));
                        txtSetGridText.Height = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5);
                        // blnTextBox is raised around loading the cell text, the same way the
                        // other editors guard their loads.
                        blnTextBox = true;
                        // Normal casing keeps remarks exactly as typed.
                        txtSetGridText.CharacterCasing = CharacterCasing.Normal;
                        txtSetGridText.Text = "";
                        txtSetGridText.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, Convert.ToInt32(flxgrdDetails.ColSel));
                        txtSetGridText.TextAlign = HorizontalAlignment.Left;
                        blnTextBox = false;
                        txtSetGridText.Select();
                        txtSetGridText.Focus();
                    }
                    //Col 6 represents "Date" column
                    else if (flxgrdDetails.Col == 6)
                    {
                        //Date cannot be edited in Confirm Mode
                        if (lblSearchMode.Text == "Confirm Mode") { return; }
                        mskChequeDate.Visible = true;
                        mskChequeDate.Left = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1);
                        mskChequeDate.Top = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);
                        mskChequeDate.Width = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellWidth));
                        mskChequeDate.Height = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5);
                        // The flag is raised before the text is cleared. Both the blank and the
                        // loaded value fire mskChequeDate_TextChanged, and with the flag down the
                        // blank would be written over the cell.
                        blnMaskEditBox = true;
                        mskChequeDate.Text = "";
                        mskChequeDate.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, Convert.ToInt32(flxgrdDetails.ColSel));
                        mskChequeDate.TextAlign = HorizontalAlignment.Center;
                        blnMaskEditBox = false;
                        mskChequeDate.Select();
                        mskChequeDate.Focus();
                    }
                    //Col 10 represents "Account Payee" column
                    else if (flxgrdDetails.Col == 10)
                    {
                        //Account Payee cannot be edited in Confirm Mode
                        if (lblSearchMode.Text == "Confirm Mode") { return; }

                        //Stop It If Payee name is Blank
                        if (flxgrdDetails.get_TextMatrix(intTempGridPosition, 4) == "") { return; }

                        chkAccountPayee.Visible = true;
                        chkAccountPayee.Left = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left + 30);
                        chkAccountPayee.Top = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top + 2);
                        chkAccountPayee.Width = Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellWidth) - 20);
                        chkAccountPayee.Height = Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 2);
                        blnChecked = true;
                        // The check box is reset and then set from the cell, all while blnChecked
                        // is raised, so neither change writes back. Only the text "√" counts as
                        // checked. Any other text, including blank, leaves the box unchecked.
                        chkAccountPayee.Checked = false;
                        chkAccountPayee.Checked = (flxgrdDetails.get_TextMatrix(intTempGridPosition, Convert.ToInt32(flxgrdDetails.ColSel)) == "√" ? true : false);
                        blnChecked = false;
                        chkAccountPayee.Select();
                        chkAccountPayee.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Scans the data rows from the top. The first row with a payee, a positive amount, a date,
        /// a new payee or remarks disables grpHeader and returns. The header is enabled only when
        /// every row is empty in all five columns. Print Mode rows load with the default date in
        /// column 6, so when that date is not blank the header is disabled once this runs.
        /// </summary>
        private void EnableHeader()
        {
            for (int intGridPosition = 1; intGridPosition <= flxgrdDetails.Rows - 1; intGridPosition++)
            {
                //See if Payee Name Is There
                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 4)) != "")
                {
                    grpHeader.Enabled = false;
                    return;
                }

                //See if Cheque Amount Is There
                if (cmnService.J_ReturnDoubleValue(Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 5))) > 0)
                {
                    grpHeader.Enabled = false;
                    return;
                }

                //See if Cheque Date Is There
                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 6)) != "")
                {
                    grpHeader.Enabled = false;
                    return;
                }

                //See if New Payee Is There
                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 11)) != "")
                {
                    grpHeader.Enabled = false;
                    return;
                }

                //See if Remarks Is There
                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 7)) != "")
                {
                    grpHeader.Enabled = false;
                    return;
                }
            }

            //If Nothing Found Then Enable it...........
            grpHeader.Enabled = true;
        }

        /// <summary>
        /// Counts exact matches in column 8. Any other text, including blank, falls in no bucket
        /// but still counts toward the total, which is the number of data rows (Rows minus the
        /// header). For example, the statuses Printed, Printed, Damaged and blank give printed 2,
        /// damaged 1, not printed 0 and a total of 4, and the reprint button stays hidden.
        /// </summary>
        private void CalculateFooterInformation()
        {
            intPrinted = 0;
            intNotPrinted = 0;
            intDamaged = 0;
            btnRePrint.Visible = false;

            for (int intGridPosition = 1; intGridPosition <= flxgrdDetails.Rows - 1; intGridPosition++)
            {
                //Printed
                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 8)) == "Printed")
                {
                    intPrinted = intPrinted + 1;
                }

                //Not Printed
                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 8)) == "Not Printed")
                {
                    intNotPrinted = intNotPrinted + 1;
                }

                //Damaged
                if (Convert.ToString(flxgrdDetails.get_TextMatrix(intGridPosition, 8)) == "Damaged")
                {
                    intDamaged = intDamaged + 1;
                }
            }

            //Display Reprint Button

            if (intNotPrinted > 0)
            {
                // The reprint button appears only when at least one row is marked "Not Printed".
                btnRePrint.Visible = true;
            }

            lblTotalCheques.Text = "Total Cheques :   " + Convert.ToString(flxgrdDetails.Rows - 1) + " Nos. ";
            lblPrinted.Text = Convert.ToString(intPrinted);
            lblDamaged.Text = Convert.ToString(intDamaged);
            lblNotPrinted.Text = Convert.ToString(intNotPrinted);
            grpFooterMessage.Visible = true;
        }

        /// <summary>
        /// Chooses the mode from the temp print table. If rows already exist for this cheque book,
        /// with STACK_ID and EXCEL_ID &gt; 0 and EMI_ID 0, cheques were already sent to print
        /// and the form switches to Confirm Mode. Otherwise it builds Print Mode rows from unused
        /// cheque numbers. Exceptions are shown to the user, and the grid keeps whatever it held
        /// before.
        /// </summary>
        private void LoadDetailGrid(long ChequeBookHeaderId)
        {
            ADODB._Recordset rst = null;
            int lngTotExists = 0;
            long lngSelectNoOfRows;
            string strSelectSQL = "";

            try
            {
                // ChequeBookHeaderId is joined into the SQL as a number. This count alone decides
                // which mode the form enters below.
                strSQL = "SELECT COUNT(*) " +
                         "FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " " +
                         "WHERE CHEQUE_BOOK_HEADER_ID = " + ChequeBookHeaderId + " " +
                         "AND EMI_ID = 0 " +
                         "AND STACK_ID  > 0" + " AND EXCEL_ID > 0";

                // The scalar result is turned into text and then into an int before the
                // comparison.
                lngTotExists = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                if (lngTotExists > 0)
                {
                    // Every row starts with the status 'Printed', in the CHEQUE_REMARKS alias,
                    // which is column 8. The user then marks only the exceptions. The REMARKS
                    // column, aliased CHECK_REMARKS, lands in column 7. This query also requires
                    // PAYEE_ID > 0, which the count above does not. The left join keeps a row
                    // whose payee id has no MST_PAYEE match, with a blank payee name.
                    strSelectSQL = "SELECT TEMP_CHEQUE_PRINT.CHEQUE_NO      AS CHEQUE_NUMBER," +
                                   "       TEMP_CHEQUE_PRINT.STACK_ID       AS STACK_ID," +
                                   "       MST_PAYEE.PAYEE_ID               AS PAYEE_ID," +
                                   "       MST_PAYEE.PAYEE_NAME             AS PAYEE_NAME," +
                                   "       TEMP_CHEQUE_PRINT.CHEQUE_AMOUNT  AS CHEQUE_AMOUNT," +
                                   "       " + cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," +
                                   "       TEMP_CHEQUE_PRINT.REMARKS        AS CHECK_REMARKS," +
                                   "       'Printed' AS CHEQUE_REMARKS," +
                                   "       " + cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE," +
                                   "       ''                               AS PAYEE_STATUS," +
                                   "       TEMP_CHEQUE_PRINT.NEW_PAYEE      AS NEW_PAYEE " +
                                   "FROM  (" + CP.T_ptblTEMP_CHEQUE_PRINT + " AS TEMP_CHEQUE_PRINT" +
                                   "       LEFT JOIN MST_PAYEE " +
                                   "       ON TEMP_CHEQUE_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID)" +
                                   "      WHERE  TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID = " + ChequeBookHeaderId +
                                   "      AND    TEMP_CHEQUE_PRINT.PAYEE_ID > 0 " +
                                   "      AND    TEMP_CHEQUE_PRINT.EMI_ID = 0 " +
                                   "      AND    TEMP_CHEQUE_PRINT.STACK_ID > 0 "
                                   + " AND    TEMP_CHEQUE_PRINT.EXCEL_ID > 0 " +
                                   "      ORDER BY TEMP_CHEQUE_PRINT.CHEQUE_NO";
                    strSQL = strSelectSQL;
                    // In a WinForms caption "&&" shows one literal ampersand, and the single "&"
                    // marks C as the access key.
                    BtnSave.Text = "&Confirm && Exit";
                    BtnSave.Width = 200;

                    btnPrintPreview.Visible = false;
                    btnViewChequeDesign.Visible = false;
                    btnBackToBatch.Visible = false;
                    BtnCancel.Visible = false;
                    btnExitPrint.Visible = false;

                    // These captions are the state every other helper reads, so they switch before
                    // the grid is bound and its columns are set.
                    lblSearchMode.Text = "Confirm Mode";
                    lblMode.Text = "Step 3 of 3";
                    grpHeader.Visible = false;
                    grpConfirm.Visible = true;
                    txtShowAccount.Text = cmbAccount.Text;
                    txtShowChequeBookId.Text = string.Format("{0:000000}", cmbStartingChequeNo.Text);
                }
                else
                {
                    // One cheque number is needed per queued payee still open, meaning not
                    // deleted and not yet flagged as printed.
                    lngLoadedNoExcel = dmlService.J_ReturnNoOfRows("TRN_EXCEL_STACK_PRINT", " DELETE_ROW = 0 AND CHEQUE_FLAG = 0");

                    // With no open stack rows, the method returns before any label, button or grid
                    // changes. The form stays in whatever mode it was in.
                    if (lngLoadedNoExcel == 0)
                    {
                        return;
                    }

                    // The TOP count is the number of open stack rows. For example, 12 open rows
                    // pick the 12 lowest unused cheque numbers of the book, because of ORDER BY
                    // CHEQUE_NO. If the book has fewer unused cheques, fewer rows come back.
                    lngSelectNoOfRows = 0;
                    if (lngLoadedNoExcel > 0)
                    {
                        lngSelectNoOfRows = lngLoadedNoExcel;
                    }

                    // Every column is blank except the cheque number and the date. The date is the
                    // default date text, with any single quote doubled so it stays inside the SQL
                    // string literal.
                    strSelectSQL = "SELECT TOP " + lngSelectNoOfRows.ToString() + " CHEQUE_NO AS CHEQUE_NUMBER," +
                                   "            '' AS STACK_ID," +
                                   "            '' AS PAYEE_ID," +
                                   "            '' AS PAYEE_NAME," +
                                   "            '' AS CHEQUE_AMOUNT," +
                                   "            '" + mskDefaultDate.Text.Replace("'", "''") + "' AS CHEQUE_DATE," +
                                   "            '' AS CHEQUE_REMARKS," +
                                   "            '' AS CHECK_FLAG," +
                                   "            '' AS PRINT_DATE," +
                                   "            '' AS PAYEE_STATUS," +
                                   "            '' AS NEW_PAYEE " +
                                   "      FROM   TRN_CHEQUE_BOOK_DETAIL " +
                                   "      WHERE  CHEQUE_FLAG      = " + 0 + " " +
                                   "      AND    CHEQUE_HEADER_ID = " + ChequeBookHeaderId + " " +
                                   "      ORDER BY CHEQUE_NO";

                    strSQL = strSelectSQL;

                    // Print Mode shows the print buttons again, including those Confirm Mode
                    // hides.
                    lblSearchMode.Text = "Print Mode";
                    BtnSave.Text = "&Print Cheques";
                    BtnSave.Width = 200;

                    btnPrintPreview.Visible = true;
                    btnViewChequeDesign.Visible = true;
                    btnBackToBatch.Visible = true;
                    BtnCancel.Visible = true;
                    btnExitPrint.Visible = true;

                    grpHeader.Visible = true;
                }

                // If no recordset comes back, the method returns with the mode labels already
                // switched but the grid left as it was.
                rst = dmlService.J_ExecSqlReturnADODBRecordset(strSelectSQL);
                if (rst == null)
                {
                    return;
                }

                // The grid is blanked before the bind. NumberFormatDetail runs after the bind
                // because it rewrites the bound text.
                setDetailsGridRefresh(flxgrdDetails);

                if (rst.RecordCount > 0)
                {
                    flxgrdDetails.Clear();
                    flxgrdDetails.DataSource = (msdatasrc.DataSource)rst;
                    NumberFormatDetail(flxgrdDetails);
                }
                else
                {
                    // An empty result keeps one fixed header row above the empty row left by the
                    // refresh.
                    flxgrdDetails.FixedRows = 1;
                }

                // The captions and widths are set after the bind and formatting, so they apply to
                // the bound grid.
                setDetailsGridColumns(flxgrdDetails);
                rst.Close();

                if (lngTotExists > 0)
                {
                    // In Confirm Mode the height is 39 pixels plus 19 for each row matching the
                    // confirm query's filters, capped at intDetailGridHeight. For example, 5 rows
                    // give 39 + 95 = 134. The count uses the book selected in cmbStartingChequeNo,
                    // not the parameter, so both must name the same book for the height to fit the
                    // rows.
                    flxgrdDetails.Height = 39 + cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows(CP.T_ptblTEMP_CHEQUE_PRINT, "CHEQUE_BOOK_HEADER_ID = " + Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND PAYEE_ID > 0 AND EMI_ID = 0 AND STACK_ID  > 0 AND EXCEL_ID > 0"))) * 19;
                    if (flxgrdDetails.Height > intDetailGridHeight) flxgrdDetails.Height = intDetailGridHeight;
                }
                else
                {
                    // Print Mode always uses the full height.
                    flxgrdDetails.Height = intDetailGridHeight;
                }
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
            return;
        }
        /// <summary>
        /// Loads the payees of the Excel stack (it holds one batch at a time) into the batch grid, with CHEQUE_FLAG and DELETE_ROW
        /// turned into display text through CASE expressions. An exception closes the recordset if
        /// it was opened and shows the message. Nothing is rethrown.
        /// </summary>
        private void LoadBatchGrid()
        {
            ADODB._Recordset rst = null;
            try
            {
                // Each row pairs a condition with the text the CASE expression shows for it.
                // CHEQUE_FLAG 1 shows "Printed" and 0 shows blank. In arrDeleteRow below,
                // DELETE_ROW 1 shows "><" and 0 shows blank.
                string[,] arrConditionField = new string[2, 4]
                    {
                        {"TRN_EXCEL_STACK_PRINT.CHEQUE_FLAG = " + 1 + "", "F", "Printed", "T"},
                        {"TRN_EXCEL_STACK_PRINT.CHEQUE_FLAG = " + 0, "F", "", "T"}
                    };

                string[,] arrDeleteRow = new string[2, 4]
                    {
                        {"TRN_EXCEL_STACK_PRINT.DELETE_ROW = 1 ", "F", "><", "T"},
                        {"TRN_EXCEL_STACK_PRINT.DELETE_ROW = 0 ", "F", "", "T"}
                    };

                // There is no WHERE clause, so printed and deleted rows are listed too, ordered by
                // STACK_ID. The fields come in the order of enmLoadBatch.
                strSQL = "SELECT   TRN_EXCEL_STACK_PRINT.STACK_ID AS STACK_ID," +
                         "              TRN_EXCEL_STACK_PRINT.PAYEE_NAME       AS PAYEE_NAME," +
                         "              TRN_EXCEL_STACK_PRINT.CHEQUE_AMOUNT    AS CHEQUE_AMOUNT," +
                         "            " + cmnService.J_SQLDBFormat("TRN_EXCEL_STACK_PRINT.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," +
                         "            " + cmnService.J_SQLDBFormat(arrConditionField, J_SQLColFormat.Case_End) + " AS STATUS," +
                         "            " + cmnService.J_SQLDBFormat(arrDeleteRow, J_SQLColFormat.Case_End) + " AS DELETE_ROW" +
                         "      FROM     TRN_EXCEL_STACK_PRINT " +
                         "      ORDER BY TRN_EXCEL_STACK_PRINT.STACK_ID";

                rst = dmlService.J_ExecSqlReturnADODBRecordset(strSQL);
                if (rst == null)
                {
                    return;
                }

                // Same sequence as the detail grid: blank, bind, format the amounts, then
                // captions. The summary runs only after the grid is filled and the recordset is
                // closed.
                setBatchDetailsGridRefresh(flxgrdBatchDetails);
                if (rst.RecordCount > 0)
                {
                    flxgrdBatchDetails.Clear();
                    flxgrdBatchDetails.DataSource = (msdatasrc.DataSource)rst;
                    NumberFormatDetailBatch(flxgrdBatchDetails);
                }
                else
                {
                    flxgrdBatchDetails.FixedRows = 1;
                }
                setBatchDetailsGridColumns(flxgrdBatchDetails);
                rst.Close();
                CalSummaryRecords();
            }
            catch (Exception err)
            {
                // The recordset is closed only if it was opened before the failure.
                if (rst != null) rst.Close();
                cmnService.J_UserMessage(err.Message);
            }
            return;
        }

        /// <summary>
        /// Blanks every data row of the batch grid from the bottom up, leaving header row 0, then
        /// shrinks the grid to one header row and one empty row.
        /// </summary>
        private void setBatchDetailsGridRefresh(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            // The date column makes one more than lngBatchGridColumns: the fixed column and
            // enmLoadBatch's six.
            int intColumns = (int)enmLoadBatch.DELETE + 1;
            HFlexGrid.set_Cols(0, intColumns);

            for (int GridCountRow = HFlexGrid.Rows - 1; GridCountRow >= 1; GridCountRow--)
            {
                for (int gridCount = 0; gridCount < intColumns; gridCount++)
                {
                    HFlexGrid.set_TextMatrix(GridCountRow, gridCount, "");
                }
            }

            HFlexGrid.Rows = 2;
        }

        /// <summary>
        /// Sets captions, widths and alignment of the batch grid, in the order of enmLoadBatch:
        /// STACK_ID (hidden), payee, amount, date, status and the "><" delete mark.
        /// </summary>
        private void setBatchDetailsGridColumns(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            // Column 0 is the fixed column, kept at 250 as in the detail grid. The STACK_ID column
            // is bound but hidden at width 0.
            HFlexGrid.Row = 0;
            HFlexGrid.Col = 0;
            HFlexGrid.set_ColWidth(0, 0, 250);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.STACK_ID;
            HFlexGrid.Text = "STACK_ID";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.STACK_ID, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.PAYEE_NAME;
            HFlexGrid.Text = "Payee Name";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.PAYEE_NAME, 0, 4200);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.PAYEE_NAME, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignLeftCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.CHEQUE_AMOUNT;
            HFlexGrid.Text = "Cheque Amount";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.CHEQUE_AMOUNT, 0, 1500);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.CHEQUE_AMOUNT, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignRightCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.CHEQUE_DATE;
            HFlexGrid.Text = "Cheque Date";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.CHEQUE_DATE, 0, 1300);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.CHEQUE_DATE, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.STATUS;
            HFlexGrid.Text = "Status";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.STATUS, 0, 1200);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.STATUS, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmLoadBatch.DELETE;
            HFlexGrid.Text = "Delete";
            HFlexGrid.set_ColWidth((int)enmLoadBatch.DELETE, 0, 800);
            HFlexGrid.set_ColAlignment((int)enmLoadBatch.DELETE, (short)MSHierarchicalFlexGridLib.AlignmentSettings.flexAlignCenterCenter);
        }

        /// <summary>
        /// Only the amount is reformatted, to two decimals with blank read as 0, so "1500" becomes
        /// "1500.00". Unlike the detail grid, no comma separator is added.
        /// </summary>
        private void NumberFormatDetailBatch(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            for (int GridCountRow = 1; GridCountRow <= HFlexGrid.Rows - 1; GridCountRow++)
            {
                HFlexGrid.set_TextMatrix(GridCountRow, (int)enmLoadBatch.CHEQUE_AMOUNT, string.Format("{0:0.00}", Convert.ToDouble(HFlexGrid.get_TextMatrix(GridCountRow, (int)enmLoadBatch.CHEQUE_AMOUNT) == "" ? "0" : HFlexGrid.get_TextMatrix(GridCountRow, (int)enmLoadBatch.CHEQUE_AMOUNT))));
            }
        }

        /// <summary>
        /// The date, A/c payee and status editors write back to their cell as they change, as
        /// TrnPrintCheque's do; the flags are raised while setTextBoxInGrid loads them.
        /// </summary>
        private void mskChequeDate_TextChanged(object sender, EventArgs e)
        {
            // Writes on every change to the stored row and the current column, so the cell follows
            // the mask as it is typed, partial entries included.
            if (!blnMaskEditBox)
                flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, mskChequeDate.Text);
        }

        private void mskChequeDate_Leave(object sender, EventArgs e)
        {
            // The typed value is already in the cell, so leaving only hides the editor.
            mskChequeDate.Visible = false;
        }

        private void chkAccountPayee_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the same "√" symbol that setTextBoxInGrid reads back when the box is loaded.
            if (!blnChecked)
                flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, chkAccountPayee.Checked ? "√" : "");
        }

        private void chkAccountPayee_Leave(object sender, EventArgs e)
        {
            chkAccountPayee.Visible = false;
        }

        /// <summary>
        /// A status ending in " (All)" is given to every row.
        /// </summary>
        private void cmbConfirm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blnChecked)
                return;
            // A choice such as "Not Printed (All)" writes "Not Printed" into the current column of
            // every data row. Any other choice changes only the stored row.
            if (cmbConfirm.Text.EndsWith(" (All)"))
                for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
                    flxgrdDetails.set_TextMatrix(i, flxgrdDetails.Col, cmbConfirm.Text.Replace(" (All)", ""));
            else
                flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, cmbConfirm.Text);
            // Recounting after each change keeps the footer totals and the reprint button in step
            // with the grid.
            CalculateFooterInformation();
        }

        private void cmbConfirm_Leave(object sender, EventArgs e)
        {
            cmbConfirm.Visible = false;
        }

        /// <summary>
        /// Lists the last cheques issued from the chosen account.
        /// </summary>
        private void lnkPreviouslyPrintedCheques_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cmnService.J_ShowPreviousCheques(cmbAccount);
        }

        /// <summary>
        /// Puts the cheques entered in the grid (date, payee and a positive amount, as Print Mode
        /// lists them for printing) into the preview table and shows them on the cheque design of
        /// the chosen book.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChequePrintPreview(flxgrdDetails, cmbStartingChequeNo, 1, 4, 4, 5, 0, 6, 10, false);
        }
    }
}
