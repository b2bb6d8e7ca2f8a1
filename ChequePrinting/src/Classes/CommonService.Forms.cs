#region "Imports"

using System;
using System.Drawing;
using System.Windows.Forms;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

#endregion

namespace ChequePrinting.Classes
{
    // The members of CommonService that name forms and the flex grid, kept apart so the rest of the
    // class compiles without them.
    public partial class CommonService
    {
        #region "Forms"

        /// <summary>
        /// Sets the button bar of a GenForm screen for its mode: in "View Mode" the record buttons
        /// (Add, Edit, Delete, Refresh, Exit) are on and Save/Cancel off; in "Add Mode", "Edit Mode"
        /// and "Delete Mode" only Save and Cancel are on.
        /// </summary>
        public void J_StatusButton(ChequePrinting.FormGen.GenForm frmForm, string strMode)
        {
            bool blnView = !(strMode == "Add Mode" || strMode == "Edit Mode" || strMode == "Delete Mode");

            J_SetButton(frmForm.BtnAdd, blnView);
            J_SetButton(frmForm.BtnEdit, blnView);
            J_SetButton(frmForm.BtnDelete, blnView);
            J_SetButton(frmForm.BtnRefresh, blnView);
            J_SetButton(frmForm.BtnExit, blnView);
            J_SetButton(frmForm.BtnSave, !blnView);
            J_SetButton(frmForm.BtnCancel, !blnView);
        }

        /// <summary>
        /// The print screens' "List of Previous Cheques" link: lists the last cheques issued from
        /// the account chosen in the combo (nothing when no account is chosen).
        /// </summary>
        public void J_ShowPreviousCheques(ComboBox cmbAccount)
        {
            if (cmbAccount.SelectedIndex <= 0) return;

            CP.T_pACCOUNT_ID = VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex);
            new ChequePrinting.FormTrn.TrnViewPreviousCheques().ShowDialog();
        }

        /// <summary>
        /// The print screens' Preview button: puts the cheques entered in the flex grid into the
        /// preview table, ids 1, 2, ... in grid order, and shows them on the cheque design of the
        /// book chosen in the combo. The payee is the display-name column's text, else the payee
        /// column's. A cheque needs a date, a payee and a positive amount, as Print Mode lists them
        /// for printing; an incomplete cheque (blnIncomplete) needs any one of them or a Not Above
        /// amount (intNotAboveCol, 0 for none), as Print Mode stages them. The Not Above amount,
        /// when none is given, is the amount rounded up.
        /// </summary>
        public void J_ShowChequePrintPreview(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxGrid, ComboBox cmbChequeBook, int intChequeNoCol, int intPayeeCol, int intPayeeDisplayCol, int intAmountCol, int intNotAboveCol, int intDateCol, int intAcPayeeCol, bool blnIncomplete)
        {
            try
            {
                if (cmbChequeBook.SelectedIndex <= 0)
                {
                    J_UserMessage("Cheque Book ID - cannot be blank");
                    return;
                }
                CP.T_pCHEQUE_HEADER_ID = VB6.Support.GetItemData(cmbChequeBook, cmbChequeBook.SelectedIndex);
                CP.T_pFromIncompleteChequesModule = blnIncomplete;

                using (DMLService dmlService = new DMLService())
                {
                    if (dmlService.J_pCommand == null) return;

                    CP.T_pCHEQUE_DESIGN_ID = J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalarParameters("SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = ?", CP.T_pCHEQUE_HEADER_ID)));

                    if (!dmlService.J_ExecSql("DELETE FROM " + CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW)) return;

                    DateService dtService = new DateService();
                    CP objChequePrinting = new CP();
                    int intPreviewId = 0;
                    for (int i = 1; i <= flxGrid.Rows - 1; i++)
                    {
                        string strPayee = flxGrid.get_TextMatrix(i, intPayeeDisplayCol).Trim() == "" ? flxGrid.get_TextMatrix(i, intPayeeCol).Trim() : flxGrid.get_TextMatrix(i, intPayeeDisplayCol).Trim();
                        double dblAmount = J_ReturnDoubleValue(flxGrid.get_TextMatrix(i, intAmountCol));
                        double dblNotAboveAmount = intNotAboveCol > 0 ? J_ReturnDoubleValue(flxGrid.get_TextMatrix(i, intNotAboveCol)) : 0;
                        bool blnDate = dtService.J_IsDateValid(flxGrid.get_TextMatrix(i, intDateCol));
                        if (blnIncomplete ? (!blnDate && strPayee == "" && dblAmount <= 0 && dblNotAboveAmount <= 0) : (!blnDate || strPayee == "" || dblAmount <= 0))
                            continue;

                        string strAmountWords = "";
                        if (dblAmount > 0)
                        {
                            if (CP.T_pCountryVersionType == 1)
                                strAmountWords = objChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                            else if (CP.T_pCountryVersionType == 2)
                                strAmountWords = objChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();
                        }
                        if (dblNotAboveAmount == 0 && dblAmount > 0)
                            dblNotAboveAmount = Math.Ceiling(dblAmount);

                        intPreviewId = intPreviewId + 1;
                        if (!dmlService.J_ExecSqlParameters("INSERT INTO " + CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW + " (CHEQUE_PRINT_PREVIEW_ID, CHEQUE_NO, CHEQUE_DATE, PAYEE, CHEQUE_AMOUNT, CHEQUE_AMOUNT_INWORDS, AC_PAYEE, NOT_OVER_AMOUNT) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                            intPreviewId, J_ReturnInt32Value(flxGrid.get_TextMatrix(i, intChequeNoCol)), blnDate ? (object)dtService.J_ConvertddMMyyyy(flxGrid.get_TextMatrix(i, intDateCol)) : DBNull.Value, strPayee,
                            dblAmount, strAmountWords, flxGrid.get_TextMatrix(i, intAcPayeeCol) == "" ? 0 : 1, dblNotAboveAmount))
                            return;
                    }

                    if (intPreviewId == 0)
                    {
                        J_UserMessage("No cheque has been entered to preview");
                        return;
                    }
                }

                ChequePrinting.FormTrn.TrnChequePrintPreview frmPreview = new ChequePrinting.FormTrn.TrnChequePrintPreview();
                frmPreview.ShowDialog();
            }
            catch (Exception ex)
            {
                J_UserMessage(ex.Message);
            }
        }

        private void J_SetButton(Button btnButton, bool blnEnabled)
        {
            btnButton.Enabled = blnEnabled;
            btnButton.BackColor = blnEnabled ? Color.AliceBlue : Color.Lavender;
        }

        /// <summary>
        /// Opens the report dialog for the report, maximised as a child of the MDI window.
        /// </summary>
        public void J_ShowChildReportForm(Form frmMdiParent, J_Reports Report, string strTitle)
        {
            ChequePrinting.FormRpt.RptDialog frmReport = new ChequePrinting.FormRpt.RptDialog();
            frmReport.MdiParent = frmMdiParent;
            frmReport.WindowState = FormWindowState.Maximized;
            frmReport.SetRptDialogOptions(Report, strTitle);
            frmReport.Show();
        }

        /// <summary>
        /// The print screens' payee list under the grid's payee editor: the payees whose names
        /// begin with its text (item data their MST_PAYEE id) and the names of strTempPayeeTable
        /// (item data 0), sorted by name; hidden when the text is blank or nothing matches.
        /// </summary>
        public void J_ShowPayeeHelp(ListBox lstHelp, TextBox txtEditor, string strTempPayeeTable)
        {
            lstHelp.Items.Clear();
            lstHelp.Visible = false;
            if (txtEditor.Text.Trim() == "") return;

            using (DMLService dmlService = new DMLService())
            {
                System.Data.DataSet dsPayee = dmlService.J_ExecSqlReturnDataSetParameters("SELECT MST_PAYEE.PAYEE_ID,       MST_PAYEE.PAYEE_NAME FROM   MST_PAYEE WHERE  MST_PAYEE.PAYEE_NAME LIKE ? AND    MST_PAYEE.HIDE = 0 UNION SELECT 0,       TEMP_PAYEE_NAME FROM   " + strTempPayeeTable + " WHERE  TEMP_PAYEE_NAME LIKE ? ORDER BY PAYEE_NAME",
                    txtEditor.Text.Trim() + "%", txtEditor.Text.Trim() + "%");
                if (dsPayee == null) return;
                foreach (System.Data.DataRow drPayee in dsPayee.Tables[0].Rows)
                    lstHelp.Items.Add(new VB6.ListBoxItem(drPayee["PAYEE_NAME"].ToString(), Convert.ToInt32(drPayee["PAYEE_ID"])));
            }
            // Rows of 19 pixels, as the EMI screen's list, up to about 300 pixels.
            lstHelp.Height = 19 * Math.Min(lstHelp.Items.Count + 1, 17);
            lstHelp.Width = txtEditor.Width;
            lstHelp.Location = new Point(txtEditor.Left, txtEditor.Bottom);
            lstHelp.Visible = lstHelp.Items.Count > 0;
        }

        #endregion

        #region "Grid"

        private ToolTip ttGridToolTip = null;

        /// <summary>
        /// Shows the text of the flex-grid cell under the mouse (x, y in twips) as a tool tip.
        /// </summary>
        public void J_GridToolTip(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxGrid, float x, float y)
        {
            DataGridView.HitTestInfo htCell = flxGrid.HitTest((int)VB6.Support.TwipsToPixelsX(x), (int)VB6.Support.TwipsToPixelsY(y));
            string strText = "";
            if (htCell.RowIndex >= 0 && htCell.ColumnIndex >= 0)
                strText = flxGrid.get_TextMatrix(htCell.RowIndex, htCell.ColumnIndex);

            if (ttGridToolTip == null) ttGridToolTip = new ToolTip();
            if (ttGridToolTip.GetToolTip(flxGrid) != strText)
                ttGridToolTip.SetToolTip(flxGrid, strText);
        }

        #endregion
    }
}
