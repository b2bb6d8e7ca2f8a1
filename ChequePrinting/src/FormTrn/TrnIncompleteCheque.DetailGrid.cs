/*
 * Manages the cheque detail grid of the incomplete-cheque screen, from loading rows to opening
 * cell editors to summing totals. LoadHeaderData copies a cheque book header into the header
 * controls. LoadDetailGrid counts pending rows for that header in the temporary print table; if
 * there are any, the form enters a confirm step over those rows, and otherwise it lists unprinted
 * leaves for manual saving or printing. The text of lblSearchMode holds the current mode, and
 * setTextBoxInGrid reads it to decide which editor, if any, to lay over the selected cell. The row
 * stored in intTempGridPosition and the loading flags blnChecked, blnTextBox and blnMaskEditBox
 * are state shared with the form's other members. EnableHeader, CalculateFooterInformation and
 * CalcTotalPrintValue each scan every data row from row 1, because row 0 is the fixed header.
 */
#region "Import Directives"
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using msdatasrc;
using AxMSHierarchicalFlexGridLib;
using JAYA.VB;
using ChequePrinting.Classes;
#endregion

namespace ChequePrinting.FormTrn
{
    public partial class TrnIncompleteCheque : ChequePrinting.FormGen.GenForm
    {
        #region "User Defined Functions"
        /// <summary>
        /// Derives the last cheque number as start + leaves - 1 and writes it to the end number
        /// box. For example, start 100001 with 10 leaves gives 100010. Parse errors and other
        /// exceptions are shown to the user and not rethrown, so the caller carries on.
        /// </summary>
        private void CalculateEndChequeNumber()
        {
            try
            {
                long StartingChequeNo = 0; long LeaveCount = 0; long EndChequeNo = 0;

                StartingChequeNo = cmnService.J_ReturnInt64Value(this.cmbStartingChequeNo.Text);

                LeaveCount = cmnService.J_ReturnInt64Value(this.txtNumberOfChequeLeaves.Text);

                // A start or leave count that is zero or negative cannot form a range, so the end
                // number is shown as 0.
                if (StartingChequeNo <= 0 || LeaveCount <= 0)
                {
                    this.txtEndChequeNo.Text = System.Convert.ToString(0);
                    // The grid is refreshed and its columns set again, so rows from an earlier
                    // range do not stay on screen beside a zero end number.
                    setDetailsGridRefresh(this.flxgrdDetails);
                    setDetailsGridColumns(this.flxgrdDetails);
                    return;
                }

                // The leave count includes the starting leaf, hence the minus one.
                this.txtEndChequeNo.Text = System.Convert.ToString(StartingChequeNo + LeaveCount - 1);

                EndChequeNo = cmnService.J_ReturnInt64Value(this.txtEndChequeNo.Text);

            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills one grid row per leaf with consecutive cheque numbers, starting at
        /// StartingChequeNumber, and puts the entry date in each row's date cell. For example,
        /// start 500 with 3 leaves writes 500, 501 and 502 into rows 1 to 3.
        /// </summary>
        private void PopulateDetailGrid(long StartingChequeNumber, long NoOfLeaves, long EndChequeNo)
        {
            try
            {

                string PrintDate = "";
                // An entry date that fails validation leaves every cheque date cell blank instead
                // of copying bad text into the grid.
                if (!dtService.J_IsDateValid(this.mskEntryDate.Text)) PrintDate = ""; else PrintDate = this.mskEntryDate.Text;

                setDetailsGridRefresh(this.flxgrdDetails);
                setDetailsGridColumns(this.flxgrdDetails);
                // Rows start at 1 because row 0 is the header. Row 1 is written before any row is
                // added, so the reset grid must already hold one data row.
                for (int intGridPosition = 1; intGridPosition <= NoOfLeaves; intGridPosition++)
                {
                    this.flxgrdDetails.set_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeNumber, System.Convert.ToString(StartingChequeNumber));
                    this.flxgrdDetails.set_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeDate, PrintDate);
                    StartingChequeNumber = StartingChequeNumber + 1;

                    // A row is added only between leaves, so no blank row trails the last cheque.
                    // The grid ends with NoOfLeaves data rows plus the header.
                    if (intGridPosition != NoOfLeaves) this.flxgrdDetails.Rows = this.flxgrdDetails.Rows + 1;
                }

                // Number formatting runs once, after all rows are written.
                NumberFormatDetail(this.flxgrdDetails);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Called when a cell is selected. Depending on the column and the mode label, it lays a
        /// combo box, text box, masked date box or check box over the cell and loads it with the
        /// cell's text, or for the cheque number column it only decides whether Delete is enabled.
        /// Nothing opens while row 1 has no cheque number.
        /// </summary>
        private void setTextBoxInGrid()
        {
            // The selected row is kept in a form field, and every cell read below uses it.
            this.intTempGridPosition = this.flxgrdDetails.RowSel;

            // Delete starts disabled on every selection and is turned back on only in the cheque
            // number branch when the row holds data.
            this.BtnDelete.Enabled = false; this.BtnDelete.BackColor = Color.Silver;

            if (this.flxgrdDetails.Rows > 1 && this.flxgrdDetails.get_TextMatrix(1, (int)TrnCheque.iNDColumn.ChequeNumber) != "")
            {
                this.lstHelp.Visible = false;
                // The header lock is recomputed on each selection, so it follows whatever is in
                // the grid at that moment.
                EnableHeader();

                if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.Status)
                {
                    // In Print Mode the status cannot be changed.
                    if (this.lblSearchMode.Text == "Print Mode") return;

                    // A row whose date, payee, amount and cheque number are all blank gets no
                    // status editor.
                    if (this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition , (int)TrnCheque.iNDColumn.ChequeDate ) == "" &&
                        this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition , (int)TrnCheque.iNDColumn.PayeeDisplayName ) == "" &&
                        this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition , (int)TrnCheque.iNDColumn.ChequeAmount ) == "" &&
                        this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition , (int)TrnCheque.iNDColumn.ChequeNumber ) == "") return;

                    this.cmbConfirm.Visible = true;

                    // Grid cell positions are in twips and converted to pixels. The combo sits a
                    // fixed 73 pixels right of the cell and has a fixed width of 100 instead of
                    // the cell's width.
                    this.cmbConfirm.Left = System.Convert.ToInt32(Support.TwipsToPixelsX(this.flxgrdDetails.CellLeft) + this.flxgrdDetails.Left - 1) + 73;
                    this.cmbConfirm.Top = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellTop) + this.flxgrdDetails.Top - 1);
                    this.cmbConfirm.Width = 100;
                    this.cmbConfirm.Height = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellHeight) - 5);
                    // The flag is raised only while the cell text is copied into the combo and
                    // lowered straight after, which marks that assignment as a load from the grid.
                    this.blnChecked = true;
                    this.cmbConfirm.Text = this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, this.flxgrdDetails.ColSel);

                    this.blnChecked = false;
                    this.cmbConfirm.Select();
                    this.cmbConfirm.Focus();
                }
                else if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.PayeeDisplayName ||
                    this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeAmount ||
                    this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeAmountRE ||
                    this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.CheckRemarks)
                {
                    // In Confirm Mode the payee, amount and remarks cells are read only.
                    if (this.lblSearchMode.Text == "Confirm Mode") return;

                    // The two amount columns exclude each other. If a row's ChequeAmountRE is 250,
                    // selecting its ChequeAmount opens nothing, and the same holds the other way
                    // round.
                    if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeAmount)
                    {
                        if (cmnService.J_ReturnDoubleValue(this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.ChequeAmountRE)) > 0) return;
                    }
                    else if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeAmountRE)
                    {
                        // In Save Mode the ChequeAmountRE column cannot be edited at all.
                        if (this.lblSearchMode.Text == "Save Mode") return;
                        if (cmnService.J_ReturnDoubleValue(this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.ChequeAmount)) > 0) return;
                    }

                    this.txtSetGridText.Visible = true;

                    this.txtSetGridText.Left = System.Convert.ToInt32(Support.TwipsToPixelsX(this.flxgrdDetails.CellLeft) + this.flxgrdDetails.Left - 1);
                    this.txtSetGridText.Top = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellTop) + this.flxgrdDetails.Top - 1);
                    this.txtSetGridText.Width = System.Convert.ToInt32(Support.TwipsToPixelsX(this.flxgrdDetails.CellWidth));
                    this.txtSetGridText.Height = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellHeight) - 5);
                    this.blnTextBox = true;

                    if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.PayeeDisplayName)
                    {
                        // Payee names are typed in upper case only when the setting is exactly
                        // "Yes".
                        if (CP.T_pPAYEE_NAME_ALL_CAPS == "Yes") this.txtSetGridText.CharacterCasing = CharacterCasing.Upper;
                        else this.txtSetGridText.CharacterCasing = CharacterCasing.Normal;
                    }
                    else this.txtSetGridText.CharacterCasing = CharacterCasing.Normal;

                    // Clearing the box first means the cell text always counts as a change, even
                    // when the box already held the same text, because a WinForms Text assignment
                    // raises TextChanged only when the value differs.
                    this.txtSetGridText.Text = ""; this.txtSetGridText.Text = this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, this.flxgrdDetails.ColSel);
         
                    // Text columns align left and amount columns align right, matching how the
                    // grid shows them.
                    if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.PayeeDisplayName || this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.CheckRemarks) this.txtSetGridText.TextAlign = HorizontalAlignment.Left;
                    else if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeAmount) this.txtSetGridText.TextAlign = HorizontalAlignment.Right;
                    else if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeAmountRE) this.txtSetGridText.TextAlign = HorizontalAlignment.Right;

                    // The loading flag is lowered before focus moves, so only the programmatic
                    // fill above happens while it is raised.
                    this.blnTextBox = false;
                    this.txtSetGridText.Select();
                    this.txtSetGridText.Focus();
                }
                else if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeNumber)/*Number*/
                {
                    // Delete is enabled when any of these cells has content. The amounts count
                    // only when they parse above zero, so an amount of "0" alone does not enable
                    // Delete.
                    if (this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.ChequeDate) != "" ||
                        this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.PayeeDisplayName) != "" ||

                        cmnService.J_ReturnDoubleValue(this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.ChequeAmount)) > 0 ||
                        cmnService.J_ReturnDoubleValue(this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.ChequeAmountRE)) > 0 ||

                        this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.CheckRemarks) != "" ||

                        this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.NewPayee) != "" ||

                        this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, (int)TrnCheque.iNDColumn.AC_PayeeFlag) != "")
                    {
                        this.BtnDelete.Enabled = true; this.BtnDelete.BackColor = Color.AliceBlue;
                    }
                }
                else if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.ChequeDate)
                {
                    // Dates can be edited in Save Mode and Print Mode but not in Confirm Mode.
                    if (this.lblSearchMode.Text == "Confirm Mode") return;

                    this.mskChequeDate.Visible = true;

                    this.mskChequeDate.Left = System.Convert.ToInt32(Support.TwipsToPixelsX(this.flxgrdDetails.CellLeft) + this.flxgrdDetails.Left - 1);
                    this.mskChequeDate.Top = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellTop) + this.flxgrdDetails.Top - 1);
                    this.mskChequeDate.Width = System.Convert.ToInt32(Support.TwipsToPixelsX(this.flxgrdDetails.CellWidth));
                    this.mskChequeDate.Height = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellHeight) - 5);
                    this.blnMaskEditBox = true;

                    // The clear-then-assign order makes the cell's date always count as a change
                    // in the mask box.
                    this.mskChequeDate.Text = ""; this.mskChequeDate.Text = this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, this.flxgrdDetails.ColSel);

                    this.mskChequeDate.TextAlign = HorizontalAlignment.Center;

                    this.blnMaskEditBox = false;
                    this.mskChequeDate.Select();
                    this.mskChequeDate.Focus();
                }
                else if (this.flxgrdDetails.Col == (int)TrnCheque.iNDColumn.AC_PayeeFlag)
                {
                    if (this.lblSearchMode.Text == "Confirm Mode") return;

                    this.chkAccountPayee.Visible = true;

                    // The check box gets fixed offsets of 30 and 2 pixels and is 20 pixels
                    // narrower than the cell, unlike the other editors, which cover the whole
                    // cell.
                    this.chkAccountPayee.Left = System.Convert.ToInt32(Support.TwipsToPixelsX(this.flxgrdDetails.CellLeft) + this.flxgrdDetails.Left + 30);
                    this.chkAccountPayee.Top = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellTop) + this.flxgrdDetails.Top + 2);
                    this.chkAccountPayee.Width = System.Convert.ToInt32(Support.TwipsToPixelsX(this.flxgrdDetails.CellWidth) - 20);
                    this.chkAccountPayee.Height = System.Convert.ToInt32(Support.TwipsToPixelsY(this.flxgrdDetails.CellHeight) - 2);

                    this.blnChecked = true;
                    // Setting false first makes the next assignment a change whenever the cell is
                    // ticked. Only the exact "√" mark ticks the box, and any other text leaves it
                    // unticked.
                    this.chkAccountPayee.Checked = false;
                    this.chkAccountPayee.Checked = (this.flxgrdDetails.get_TextMatrix(this.intTempGridPosition, this.flxgrdDetails.ColSel) == "√" ? true : false);
                    this.blnChecked = false;

                    this.chkAccountPayee.Select();
                    this.chkAccountPayee.Focus();
                }
            }
        }

        /// <summary>
        /// Chooses between the confirm step and the entry step for a cheque book header, sets the
        /// buttons and labels for that mode, binds the matching query to the grid, then sizes the
        /// grid.
        /// </summary>
        private void LoadDetailGrid(long ChequeBookHeaderId)
        {
            ADODB._Recordset objRsData = null; string strSQL = "";
            try
            {
                // Only rows with EMI_ID 0, STACK_ID 0 and the incomplete flag set count, and the
                // same filter is used by the detail query and the height count below.
                this.strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE CHEQUE_BOOK_HEADER_ID = " + ChequeBookHeaderId 
                    + " AND EMI_ID = 0 "
                    + " AND STACK_ID = 0 "
                    + " AND INCOMPLETE_FLAG = " + (int)TrnCheque.J_IncompleteFlag.Yes;

                // A count above zero means cheques from this book are waiting for confirmation,
                // and this value picks the branch here and the height rule at the end.
                int intTempRows  = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL)));

                /*Call To Confirm*/
                if (intTempRows  > 0)
                {
                    // Each row pairs a PAYEE_STATUS condition with values for the generated
                    // expression. The status 1 row carries the same "√" mark that the account
                    // payee check box compares against.
                    string[,] strIfArray  = new string [2, 4]{
                                { "TEMP_CHEQUE_PRINT.PAYEE_STATUS = 0", "T", "''", "F" },
                                { "TEMP_CHEQUE_PRINT.PAYEE_STATUS = 1", "T", "√", "T" }
                    };

                    // The left join keeps temporary rows whose payee has no master record, with
                    // their payee columns empty. Every row gets the literal 'Printed' as
                    // CHECK_FLAG, and rows are ordered by cheque number.
                    strSQL = "SELECT TEMP_CHEQUE_PRINT.CHEQUE_NO      AS CHEQUE_NUMBER, ";
                        strSQL += " MST_PAYEE.PAYEE_ID               AS PAYEE_ID, ";
                        strSQL += " MST_PAYEE.PAYEE_NAME             AS PAYEE_NAME, ";
                        strSQL += " MST_PAYEE.PAYEE_DISPLAY_NAME     AS PAYEE_DISPLAY_NAME, ";
                        strSQL += " TEMP_CHEQUE_PRINT.CHEQUE_AMOUNT  AS CHEQUE_AMOUNT, ";
                        strSQL += " TEMP_CHEQUE_PRINT.NOT_OVER_AMOUNT AS NOT_OVER_AMOUNT, ";
                        strSQL += cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE, ";
                        strSQL += " TEMP_CHEQUE_PRINT.REMARKS        AS CHECK_REMARKS, ";
                        strSQL += " 'Printed' AS CHECK_FLAG, ";
                        strSQL += cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE, ";
                        strSQL += cmnService.J_SQLDBFormat(strIfArray , J_SQLColFormat.Case_End) + " AS PAYEE_STATUS, ";
                        strSQL += " TEMP_CHEQUE_PRINT.NEW_PAYEE      AS NEW_PAYEE ";
                        strSQL += " FROM  (" + CP.T_ptblTEMP_CHEQUE_PRINT + " AS TEMP_CHEQUE_PRINT LEFT JOIN MST_PAYEE ";
                        strSQL += " ON TEMP_CHEQUE_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID)";
                        strSQL += " WHERE  TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID = " + ChequeBookHeaderId ;
                        strSQL += "      AND    TEMP_CHEQUE_PRINT.EMI_ID = 0 ";
                        strSQL += "      AND    TEMP_CHEQUE_PRINT.STACK_ID = 0 ";
                        strSQL += "      AND    TEMP_CHEQUE_PRINT.INCOMPLETE_FLAG = " + (int)TrnCheque.J_IncompleteFlag.Yes ;
                        strSQL += "      ORDER BY TEMP_CHEQUE_PRINT.CHEQUE_NO";

                    // In the confirm step the wide confirm button is the only one of these buttons
                    // left visible.
                    this.BtnSave.Text = "&Confirm && Exit";
                    this.BtnSave.Width = 282;
                    this.btnPrintPreview.Visible = false;
                    this.BtnCancel.Visible = false;
                    this.BtnDelete.Visible = false;
                    this.BtnExit.Visible = false;

                    // This label text is the mode that setTextBoxInGrid checks, so changing the
                    // wording here changes which cells can be edited.
                    this.lblSearchMode.Text = "Confirm Mode";
                    this.lblMode.Text = "Step 2 of 2";

                    this.BtnCancel.Enabled = false; this.BtnCancel.BackColor = Color.LightGray;

                    this.grpHeader.Visible = false;
                    this.grpConfirm.Visible = true;

                    this.txtShowAccount.Text  = this.cmbAccount.Text;
                    this.txtShowChequeBookId.Text = System.String.Format("{0:000000}", this.cmbStartingChequeNo.Text);

                    CalculateFooterInformation();
                }
                else
                {
                    // Lists at most T_pNoOfChequesToBeEntered unprinted leaves of the book, lowest
                    // number first. Every other column is an empty placeholder for the user to
                    // fill in.
                    strSQL = "SELECT TOP " + CP.T_pNoOfChequesToBeEntered.ToString() + " CHEQUE_NO AS CHEQUE_NUMBER, ";
                    strSQL += "            '' AS PAYEE_ID,";
                    strSQL += "            '' AS PAYEE_NAME, ";
                    strSQL += "            '' AS PAYEE_DISPLAY_NAME,";
                    strSQL += "            '' AS CHEQUE_AMOUNT, ";
                    strSQL += "            '' AS CHEQUE_AMOUNT_RE,";
                    strSQL += "            '' AS CHEQUE_DATE, ";
                    strSQL += "            '' AS CHECK_REMARKS,";
                    strSQL += "            '' AS CHECK_FLAG, ";
                    strSQL += "            '' AS PRINT_DATE,";
                    strSQL += "            '' AS PAYEE_STATUS, ";
                    strSQL += "            '' AS NEW_PAYEE ";
                    strSQL += "      FROM   TRN_CHEQUE_BOOK_DETAIL ";
                    strSQL += "      WHERE  CHEQUE_FLAG      = " + (int)TrnCheque.J_ChequeStatus.NotPrinted;
                    strSQL += "      AND    CHEQUE_HEADER_ID = " + ChequeBookHeaderId;
                    strSQL += "      ORDER BY CHEQUE_NO";
                    // If neither option is checked, the mode label and button captions keep their
                    // previous text.
                    if (this.rbnManual.Checked) 
                        { 
                            this.lblSearchMode.Text = "Save Mode";
                            this.lblMode.Text = "Step 1 of 1";
                            this.BtnSave.Text = "&Save";
                            this.btnPrintPreview.Visible = false;
                        }
                    else if (this.rbnPrint.Checked) 
                        { 
                            this.lblSearchMode.Text = "Print Mode";
                            this.lblMode.Text = "Step 1 of 2";

                            this.BtnSave.Text = "&Print Cheques"; this.BtnSave.Width = 200;
                            this.btnPrintPreview.Visible = true;
                        }

                    // Returning from a confirm step restores the buttons that the confirm branch
                    // hid.
                    this.BtnCancel.Visible = true;
                    this.BtnDelete.Visible = true;
                    this.BtnExit.Visible = true;

                    this.BtnCancel.Enabled = true; this.BtnCancel.BackColor = Color.AliceBlue; 

                    this.grpHeader.Visible = true;
                    this.grpConfirm.Visible = false;
                    this.grpFooterMessage.Visible = false;
                }

                objRsData = dmlService.J_ExecSqlReturnADODBRecordset(strSQL);

                // If no recordset comes back, the method returns before the grid is refreshed or
                // resized.
                if (objRsData == null) return;
                setDetailsGridRefresh(this.flxgrdDetails);
                // Binding the recordset fills the grid. When the result is empty, the grid is left
                // with only its fixed header row.
                if (objRsData.RecordCount > 0)
                {
                    this.flxgrdDetails.Clear();
                    this.flxgrdDetails.DataSource = (msdatasrc.DataSource)objRsData;

                    NumberFormatDetail(this.flxgrdDetails);
                }
                else this.flxgrdDetails.FixedRows = 1;

                // The column layout is applied after binding, so it is set on the loaded rows.
                setDetailsGridColumns(this.flxgrdDetails);
                objRsData.Close();

                if (intTempRows > 0)
                {
                    // The height allows 39 pixels plus 19 per pending row, capped at
                    // intDetailGridHeight. For example, 5 rows give 39 + 95 = 134. The row count
                    // uses the header id from the combo's item data, not from the parameter.
                    this.flxgrdDetails.Height = 39 + (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnNoOfRows(CP.T_ptblTEMP_CHEQUE_PRINT,
                        "CHEQUE_BOOK_HEADER_ID = " + System.Convert.ToInt32(Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + 
                        " AND EMI_ID = 0 " +
                        " AND STACK_ID = 0 " +
                        " AND INCOMPLETE_FLAG = " + (int)TrnCheque.J_IncompleteFlag.Yes))) * 19);

                    if (this.flxgrdDetails.Height > this.intDetailGridHeight) this.flxgrdDetails.Height = this.intDetailGridHeight;
                }
                else this.flxgrdDetails.Height = this.intDetailGridHeight;

            }
            catch (Exception ex)
            {
                // Errors are reported to the user and not rethrown, so the grid may be left partly
                // loaded.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads the cheque book header with its bank and cheque design and copies the entry date,
        /// design, starting number and leaf count into the header controls. It returns true after
        /// the first row, and also when no row matches, in which case the controls are left
        /// unchanged. It returns false only on a null reader or an exception.
        /// </summary>
        private bool LoadHeaderData(long ChequeBookHeaderId)
        {
            IDataReader objRsData = null;

            try
            {
                // The header is joined to bank, account and cheque design through WHERE
                // conditions, so a header missing any of these links returns no row.
                strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID, " +
                    cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE, " +
                    "            MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER AS CHEQUE_DESIGN_IDENTIFIER, " +
                    "            TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID    AS CHEQUE_DESIGN_ID, " +
                    "            TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO  AS STARTING_CHEQUE_NO, " +
                    "            TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS NUMBER_OF_CHEQUES, " +
                    "            MST_BANK.BANK_NAME                         AS BANK_NAME, " +
                    "            (TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + " +
                    "            TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES)  AS END_CHEQUE_NO, " +
                    "            TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES        AS EMPTY_LEAVES";
                    strSQL += "       FROM  TRN_CHEQUE_BOOK_HEADER, " ;
                    strSQL += "            MST_BANK, " ;
                    strSQL += "            MST_ACCOUNT, " ;
                    strSQL += "            MST_CHEQUE_DESIGN";
                    strSQL += "       WHERE TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID";
                    strSQL += "       AND   MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID";
                    strSQL += "       AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID = MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID";
                    strSQL += "       AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + ChequeBookHeaderId + " ";

                objRsData = dmlService.J_ExecSqlReturnReader(strSQL);
                if (objRsData == null) return false;

                while (objRsData.Read())
                {
                    // lngSearchId records which header the form now shows.
                    lngSearchId = ChequeBookHeaderId;
                    this.mskEntryDate.Text = System.Convert.ToString(objRsData["ENTRY_DATE"]);
                    this.txtChequeDesignIdentifier.Text = System.Convert.ToString(objRsData["CHEQUE_DESIGN_IDENTIFIER"]);
                    this.txtChequeDesignIdentifierID.Text = System.Convert.ToString(objRsData["CHEQUE_DESIGN_ID"]);
                    this.cmbStartingChequeNo.Text = System.Convert.ToString(objRsData["STARTING_CHEQUE_NO"]);
                    this.txtNumberOfChequeLeaves.Text = System.Convert.ToString(objRsData["NUMBER_OF_CHEQUES"]);
                    // The reader is closed before the early return, because the return leaves the
                    // loop.
                    objRsData.Close(); objRsData.Dispose();
                    return true;
                }
                return true;

            }
            catch (Exception ex)
            {
                // On failure the reader is closed if it was opened, and false tells the caller
                // nothing was loaded.
                if (objRsData != null) { objRsData.Close(); objRsData.Dispose(); }
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Locks the header group as soon as any row holds a payee, a positive amount in either
        /// amount column, a date, a new payee or remarks. The header is unlocked only when a full
        /// scan finds none of these. The account payee flag is not checked, so a row with only that
        /// flag set keeps the header open.
        /// </summary>
        private void EnableHeader()
        {
            // Scanning stops at the first row with data, so the cost depends on where that row is.
            for (int intGridPosition = 1; intGridPosition <= this.flxgrdDetails.Rows - 1 ; intGridPosition++)
            {
                if ((Convert.ToString(this.flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.PayeeDisplayName)) != ""))
                {
                    this.grpHeader.Enabled = false;
                    return;
                }
                if ((cmnService.J_ReturnDoubleValue(Convert.ToString(this.flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeAmount))) > 0))
                {
                    this.grpHeader.Enabled = false;
                    return;
                }
                if ((cmnService.J_ReturnDoubleValue(Convert.ToString(this.flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeAmountRE))) > 0))
                {
                    this.grpHeader.Enabled = false;
                    return;
                }
                if ((Convert.ToString(this.flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeDate)) != ""))
                {
                    this.grpHeader.Enabled = false;
                    return;
                }
                if ((Convert.ToString(this.flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.NewPayee)) != ""))
                {
                    this.grpHeader.Enabled = false;
                    return;
                }
                if ((Convert.ToString(this.flxgrdDetails.get_TextMatrix (intGridPosition, (int)TrnCheque.iNDColumn.CheckRemarks)) != ""))
                {
                    this.grpHeader.Enabled = false;
                    return;
                }
            }

            this.grpHeader.Enabled = true;
        }

        /// <summary>
        /// Counts rows by exact status text into the printed, not printed and damaged totals, and
        /// shows these counts in the footer. Any other status text adds only to the total, which is
        /// Rows - 1 because of the header. For example, 10 rows with 7 Printed, 2 Not Printed and 1
        /// Damaged show 10 total and make the reprint button visible.
        /// </summary>
        private void CalculateFooterInformation()
        {
            // The counters are form fields and are reset on each call so earlier counts do not add
            // up.
            this.intPrinted = 0; this.intNotPrinted = 0; this.intDamaged = 0;
            this.btnRePrint.Visible = false;
            for (int intGridPosition = 1; intGridPosition <= this.flxgrdDetails.Rows - 1; intGridPosition++)
            {
                string Status  = Convert.ToString(this.flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.Status));
                if (Status == "Printed")
                {
                    this.intPrinted = this.intPrinted + 1;
                }
                if (Status == "Not Printed")
                {
                    this.intNotPrinted = this.intNotPrinted + 1;
                }
                if (Status == "Damaged")
                {
                    this.intDamaged = this.intDamaged + 1;
                }
            }
            // Reprint is offered only when at least one cheque is not printed, because it was
            // hidden at the start of this method.
            if (this.intNotPrinted > 0)
            {
                this.btnRePrint.Visible = true;
            }
            this.lblTotalCheques.Text = "Total Cheques :   " + Convert.ToString(this.flxgrdDetails.Rows - 1) + " Nos. ";
            this.lblPrinted.Text = Convert.ToString(this.intPrinted);
            this.lblDamaged.Text = Convert.ToString(this.intDamaged);
            this.lblNotPrinted.Text = Convert.ToString(this.intNotPrinted);
            this.grpFooterMessage.Visible = true;
        }
        /// <summary>
        /// Adds a payee name to TEMP_PAYEE unless a row with the same trimmed name already exists.
        /// For an existing name it returns true without touching its stored flag. Quotes are
        /// escaped by J_ReplaceQuote before the name goes into the SQL text.
        /// </summary>
        private bool InsertPayeeTemp(string PayeeName,int PayeeStatus)
        {
            if(dmlService.J_IsRecordExist("TEMP_PAYEE", "TEMP_PAYEE_NAME ='" + cmnService.J_ReplaceQuote(PayeeName.Trim()) + "'")) return true;
            else
            {
                this.strSQL = "INSERT INTO TEMP_PAYEE " + 
                 " (TEMP_PAYEE_NAME," + 
                 " TEMP_AC_PAYEE_DEFAULT_FLAG)" +  
                 " VALUES " + 
                 "('" + cmnService.J_ReplaceQuote(PayeeName.Trim()) + "', " +
                 " " + PayeeStatus + ")" ;
                // The result of J_ExecSql is passed back as the result, so false means the insert
                // failed.
                if (dmlService.J_ExecSql(this.strSQL) == false) return false;
                else return true;
            }
        }

        /// <summary>
        /// Counts rows that hold a payee, a date or a positive amount in either amount column, and
        /// adds up ChequeAmount only. For example, amounts of 100, blank (with ChequeAmountRE 50)
        /// and 250 give a count of 3 and a total of 350.
        /// </summary>
        private void CalcTotalPrintValue()
        {
            double ChequeTotal = 0;
            double Amount = 0;
            double AmountIn = 0;
            String PayeeName;
            String ChequeDate;
            
            int Count = 0;

            for (int intGridPosition = 1; intGridPosition <= flxgrdDetails.Rows - 1; intGridPosition++)
            {
                PayeeName = Convert .ToString (flxgrdDetails .get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.PayeeDisplayName) == "" ? "" : flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.PayeeDisplayName));
                // An empty mask shows as "/  /", so it is treated the same as a blank date.
                if (flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeDate) == "" ||  
                    flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeDate).Trim() == "/  /") ChequeDate = "";
                else ChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeDate)) + cmnService.J_DateOperator();
                Amount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeAmount) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeAmount));
                AmountIn = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeAmountRE) == "" ? "0" : flxgrdDetails.get_TextMatrix(intGridPosition, (int)TrnCheque.iNDColumn.ChequeAmountRE));
                ChequeTotal = ChequeTotal + Amount;
                // ChequeAmountRE is only tested here to decide whether the row counts. It is never
                // added to the total.
                if (PayeeName != "" || ChequeDate != "" || Amount > 0 || AmountIn > 0) Count++;
            }

            lblPrintTotalValue.Text = "";
            // The label is hidden when no row has data, instead of showing a zero count.
            if (Count > 0)
            {
                lblPrintTotalValue.Visible = true;
                lblPrintTotalValue.Text = "No. of Cheque(s) : " + Count + "     Total Value : " + this.ChequePrinting.T_CommaSeparatorAmount(ChequeTotal);
            }
            else lblPrintTotalValue.Visible = false;
        }
        #endregion

        /// <summary>
        /// Releases the form's component container when disposing, then lets the base form dispose.
        /// The attribute makes the debugger step over this method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
