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
