#region "Imports"

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormGen
{
    /// <summary>
    /// A GenForm screen that lists its records in ViewGrid (column 0 = the record's id) and narrows
    /// the list by the search-all box: the buttons, search and grid handlers these screens share.
    /// The derived form lists (ShowGrid), clears its entry fields (ClearControls), opens the
    /// current record (BtnEdit_Click), goes back to the list on it (BtnCancel_Click) and saves or
    /// deletes as lblMode says (Insert_Update_Delete_Data).
    /// </summary>
    public abstract class GenListForm : GenForm
    {
        #region Variable Declarations

        private CommonService cmnService = new CommonService();

        protected long lngSearchId;
        protected DataSet dsetGridClone = new DataSet();
        protected bool blnSearchAll = false;

        #endregion Variable Declarations

        protected abstract void ShowGrid(string strSearch);

        protected abstract void ClearControls();

        protected abstract void BtnEdit_Click(object sender, EventArgs e);

        protected abstract void BtnCancel_Click(object sender, EventArgs e);

        protected abstract void Insert_Update_Delete_Data();

        #region Buttons

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            Insert_Update_Delete_Data();
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            if (GridHasRow())
            {
                // The mode label tells Insert_Update_Delete_Data to delete.
                lblMode.Text = "Delete Mode";
                Insert_Update_Delete_Data();
            }
            else
                cmnService.J_UserMessage("Record not found");
        }

        protected void BtnRefresh_Click(object sender, EventArgs e)
        {
            BtnCancel_Click(sender, e);
        }

        protected void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        #endregion Buttons

        #region Search All

        protected void txtSearchAll_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Searching is off until Load has finished and while the box holds its placeholder.
                if (!blnSearchAll)
                    return;

                if (txtSearchAll.Text == CP.T_pSearchAllText)
                    return;

                if (txtSearchAll.Text.Length > 0)
                    txtSearchAll.BackColor = Color.White;
                else
                    txtSearchAll.BackColor = Color.AliceBlue;

                ShowGrid(txtSearchAll.Text.Trim());
            }
            catch
            {
            }
        }

        protected void txtSearchAll_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box selects the current grid row, as a click does.
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                ViewGrid_Click(sender, e);
        }

        #endregion Search All

        #region ViewGrid

        /// <summary>
        /// Whether the list has a current row. An empty list can still report row 0 as current,
        /// so the rows are counted as well.
        /// </summary>
        protected bool GridHasRow()
        {
            return ViewGrid.CurrentRowIndex >= 0 && dsetGridClone != null && dsetGridClone.Tables.Count > 0
                && ViewGrid.CurrentRowIndex < dsetGridClone.Tables[0].Rows.Count;
        }

        protected void ViewGrid_Click(object sender, EventArgs e)
        {
            if (GridHasRow())
            {
                lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);
                ViewGrid.Select(ViewGrid.CurrentRowIndex);
                ViewGrid.Select();
                ViewGrid.Focus();
            }
            else
                BtnAdd.Focus();
        }

        protected void ViewGrid_DoubleClick(object sender, EventArgs e)
        {
            BtnEdit_Click(sender, e);
        }

        protected void ViewGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (!GridHasRow()) return;
            lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

            if (e.KeyCode == Keys.Return)
                BtnEdit_Click(sender, e);

            if (e.KeyCode == Keys.Delete)
                BtnDelete_Click(sender, e);
        }

        protected void ViewGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!GridHasRow()) return;
            lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);
        }

        protected void ViewGrid_MouseUp(object sender, MouseEventArgs e)
        {
            ViewGrid_Click(sender, e);
        }

        #endregion ViewGrid

        protected void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the next field, as Tab would.
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                SendKeys.Send("{tab}");
        }

        #region GenTask Methods

        protected void ControlVisible(bool bVisible)
        {
            pnlControls.Visible = bVisible;
        }

        /// <summary>
        /// Back to the list in View Mode, reloaded.
        /// </summary>
        protected void BackToList()
        {
            lblMode.Text = "View Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblSearchMode.Text = "Step 1 of 2";

            ControlVisible(false);
            ClearControls();
            ViewGrid.Visible = true;
            ShowGrid("");
        }

        #endregion GenTask Methods
    }
}
