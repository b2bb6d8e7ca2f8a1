/*
 * Maintains the MST_BANK table from a list form: the grid shows the banks, optionally narrowed by
 * a search text, and the entry group edits one bank's name and short name. The text of lblMode is
 * the shared state that drives the flow. Add, Edit and the refusal paths set it, and
 * Insert_Update_Delete_Data switches on it to insert, update or delete. lngSearchId carries the
 * bank being worked on; ShowRecord, the insert and the delete path set it, and Edit, Save and
 * Cancel use it to put the grid back on that row. Load must build the column matrix and the base
 * query before the first ShowGrid call. Each of the three writes runs between J_BeginTransaction
 * and J_Commit, with J_Rollback on a failed statement.
 */
#region "Imports"

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormMst
{
    /// <summary>
    /// Bank master (Setup > Bank Name). The grid lists the banks; Add and Edit open the entry panel
    /// for the bank's name and the short name that the account string shows. A bank that an account
    /// or a cheque design uses cannot be deleted.
    /// </summary>
    public class MstBank : ChequePrinting.FormGen.GenListForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBankShortName;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        /// <summary>
        /// Load stops early when this field's GetSetup call returns false, before the grid or the
        /// entry group is set up.
        /// </summary>
        CP ChequePrinting = new CP();

        private string strSQL;
        private string strQuery;
        /// <summary>
        /// Appended after ORDER BY in both ShowGrid queries, so the searched list and the full list
        /// both sort by bank name.
        /// </summary>
        private string strOrderBy;
        /// <summary>
        /// Set once in Load and passed to every ShowGrid call, so it must exist before the first
        /// grid load.
        /// </summary>
        private string[,] strMatrix = null;

        #endregion Variable Declarations

        public MstBank()
        {
            InitializeComponent();
        }

        private void MstBank_Load(object sender, EventArgs e)
        {
            lblMode.Text = "View Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblSearchMode.Text = "Step 1 of 2";

            if (!ChequePrinting.GetSetup())
                return;

            ControlVisible(false);
            ClearControls();

            // One row per grid column, in the query's select order; BankID comes first, which is
            // what puts the id in grid column 0, where Edit and Delete read it.
            strMatrix = new string[,]{
                {"BankID",          "0",    "",     "Right",  "",  "",  ""},
                {"Bank Name",       "500",  "S",    "",       "",  "",  ""},
                {"Short Name",      "200",  "S",    "",       "",  "",  ""}
                                    };

            strOrderBy = "MST_BANK.BANK_NAME ";
            // The WHERE 1 = 1 tail lets ShowGrid append an AND clause for a search without
            // checking whether a WHERE is already present.
            strQuery = "SELECT MST_BANK.BANK_ID         AS BANK_ID, "
                     + "       MST_BANK.BANK_NAME       AS BANK_NAME, "
                     + "       MST_BANK.BANK_SHORT_NAME AS BANK_SHORT_NAME "
                     + "FROM   MST_BANK "
                     + "WHERE  1 = 1 ";

            // The grid is loaded before blnSearchAll is set, so the placeholder text set by
            // ClearControls does not run a search.
            ShowGrid("");

            lblTitle.Text = "Bank Master";
            // Runs the grid's click handler once after the first load, as a click on the grid
            // would.
            ViewGrid_Click(sender, e);

            blnSearchAll = true;
        }

        #region Buttons

        /// <summary>
        /// Add opens an empty entry group and leaves lngSearchId unchanged, so a Cancel from Add
        /// returns the grid to the last bank worked on.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "Step 2 of 2";

                ViewGrid.Visible = false;
                ControlVisible(true);
                ClearControls();

                txtBankName.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        /// <summary>
        /// The selected bank is loaded through ShowRecord before the mode label changes, so a
        /// failed load leaves the form in its earlier mode.
        /// </summary>
        protected override void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (GridHasRow())
                {
                    ControlVisible(true);
                    ClearControls();

                    // Column 0 of the grid holds BANK_ID. A bank that cannot be loaded sends the
                    // user back to the list.
                    if (!ShowRecord(cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0])))
                    {
                        ControlVisible(false);
                        if (dsetGridClone == null)
                            return;

                        // lngSearchId here is 0 when ShowRecord found no row. It keeps the
                        // previous bank's id when the query returned no data set.
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "BANK_ID", lngSearchId);
                        return;
                    }

                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "Step 2 of 2";
                    ViewGrid.Visible = false;
                    txtBankName.Select();
                }
                else
                    cmnService.J_UserMessage("Record not found");
            }
            catch (Exception exp)
            {
                // An exception also hides the entry group again, so the user is not left in a
                // half-opened edit.
                ControlVisible(false);
                cmnService.J_UserMessage(exp.Message);
            }
        }

        protected override void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel returns to the list first, then tries to reselect lngSearchId, the bank
                // last shown, saved or added.
                BackToList();

                // A bank that is no longer listed moves the focus to Add.
                if (!dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "BANK_ID", lngSearchId))
                    BtnAdd.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        #endregion Buttons

        #region GenTask Methods

        /// <summary>
        /// Setting the search box to its placeholder fires TextChanged, which ignores the placeholder.
        /// </summary>
        protected override void ClearControls()
        {
            ErrProvider.Clear();

            txtSearchAll.Text = CP.T_pSearchAllText;
            txtSearchAll.ForeColor = Color.Silver;
            txtSearchAll.BackColor = Color.AliceBlue;

            // Both entry fields are emptied so a second Add starts blank after a save.
            txtBankName.Text = "";
            txtBankShortName.Text = "";
        }

        /// <summary>
        /// Lists the banks; a search text narrows the list to the banks whose name or short name
        /// holds it.
        /// </summary>
        protected override void ShowGrid(string strSearch)
        {
            if (dsetGridClone != null)
                dsetGridClone.Clear();
            // Example: a search for SBI runs the base query plus the AND clause, with both
            // parameters set to %SBI%. This matches SBI anywhere in either the name or the short
            // name, still sorted by name.
            if (strSearch == "")
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + "ORDER BY " + strOrderBy, strMatrix);
            else
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + " AND (MST_BANK.BANK_NAME LIKE ? OR MST_BANK.BANK_SHORT_NAME LIKE ?) ORDER BY " + strOrderBy, strMatrix,
                    "%" + strSearch + "%", "%" + strSearch + "%");
        }

        /// <summary>
        /// Returns true only when the id has a row, and then lngSearchId holds that id for the
        /// update. A null data set returns false with no message and lngSearchId unchanged. A
        /// missing row is reported, lngSearchId is set to 0 and the list is reloaded.
        /// </summary>
        private bool ShowRecord(long Id)
        {
            try
            {
                DataSet dsShow = dmlService.J_ExecSqlReturnDataSetParameters("SELECT BANK_ID, BANK_NAME, BANK_SHORT_NAME FROM MST_BANK WHERE BANK_ID = ?", Id);
                if (dsShow == null)
                    return false;

                if (dsShow.Tables[0].Rows.Count == 0)
                {
                    cmnService.J_UserMessage("Data does not exist");
                    lngSearchId = 0;
                    ShowGrid("");
                    return false;
                }

                DataRow drShow = dsShow.Tables[0].Rows[0];
                lngSearchId = Id;
                txtBankName.Text = Convert.ToString(drShow["BANK_NAME"]);
                txtBankShortName.Text = Convert.ToString(drShow["BANK_SHORT_NAME"]);
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The name and the short name are both needed (the account string joins the short name),
        /// and no other bank may have the same name.
        /// </summary>
        private bool ValidateFields()
        {
            // Trim makes a field holding only spaces fail like an empty one. The same trimmed
            // values are what the insert and update store.
            if (txtBankName.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Bank Name - cannot be blank");
                txtBankName.Select();
                return false;
            }
            if (txtBankShortName.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Bank Short Name - cannot be blank");
                txtBankShortName.Select();
                return false;
            }

            // In Edit Mode the bank itself is left out of the duplicate search.
            object objBankId;
            if (lblMode.Text == "Edit Mode")
                objBankId = dmlService.J_ExecSqlReturnScalarParameters("SELECT BANK_ID FROM MST_BANK WHERE BANK_NAME = ? AND BANK_ID <> ?", txtBankName.Text.Trim(), lngSearchId);
            else
                objBankId = dmlService.J_ExecSqlReturnScalarParameters("SELECT BANK_ID FROM MST_BANK WHERE BANK_NAME = ?", txtBankName.Text.Trim());

            // Any id above zero counts as a clash. Only the name is checked, so two banks may
            // share a short name.
            if (cmnService.J_NullToZero(objBankId) > 0)
            {
                cmnService.J_UserMessage("Another Bank with same name already exists", MessageBoxIcon.Exclamation);
                txtBankName.Select();
                return false;
            }
            return true;
        }

        protected override void Insert_Update_Delete_Data()
        {
            try
            {
                // The label text picks the action. A text other than the three cases below falls
                // through with nothing saved.
                switch (lblMode.Text)
                {
                    case "Add Mode":
                    {
                        if (!ValidateFields()) return;
                        // A true result from the confirmation ends the save before any transaction
                        // begins.
                        if (cmnService.J_SaveConfirmationMessage(ref txtBankName)) return;

                        dmlService.J_BeginTransaction();

                        if (!dmlService.J_ExecSqlParameters("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (?, ?)",
                                                            txtBankName.Text.Trim(), txtBankShortName.Text.Trim()))
                        {
                            dmlService.J_Rollback();
                            txtBankName.Select();
                            return;
                        }

                        // The new bank's id, read inside the same transaction.
                        lngSearchId = dmlService.J_ReturnMaxValue("MST_BANK", "BANK_ID");

                        dmlService.J_Commit();
                        // Add Mode stays active after a save: the fields are cleared for the next
                        // bank, and lngSearchId keeps the new id so that Cancel lands the grid on
                        // it.
                        ClearControls();
                        cmnService.J_UserMessage("Information has been recorded.");
                        txtBankName.Select();
                        break;
                    }

                    case "Edit Mode":
                    {
                        if (!ValidateFields()) return;
                        if (cmnService.J_SaveConfirmationMessage(ref txtBankName)) return;

                        dmlService.J_BeginTransaction();

                        if (!dmlService.J_ExecSqlParameters("UPDATE MST_BANK SET BANK_NAME = ?, BANK_SHORT_NAME = ? WHERE BANK_ID = ?",
                                                            txtBankName.Text.Trim(), txtBankShortName.Text.Trim(), lngSearchId))
                        {
                            dmlService.J_Rollback();
                            txtBankName.Select();
                            return;
                        }

                        // The commit comes before BackToList, so the reloaded list already shows
                        // the new name.
                        dmlService.J_Commit();

                        // Back to the list, on the edited bank.
                        BackToList();
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "BANK_ID", lngSearchId);
                        break;
                    }

                    case "Delete Mode":
                    {
                        // Delete takes the id from the current grid row, not from ShowRecord,
                        // since no entry form is opened for it.
                        lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

                        // A bank in use by an account or a cheque design stays.
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM MST_ACCOUNT WHERE BANK_ID = ?", lngSearchId)) > 0)
                        {
                            cmnService.J_UserMessage("The Bank cannot be deleted [present in Account]");
                            // Each refusal puts the label back to View Mode, so that a later Save
                            // matches no case and does not repeat the delete.
                            lblMode.Text = "View Mode";
                            return;
                        }
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM MST_CHEQUE_DESIGN WHERE BANK_ID = ?", lngSearchId)) > 0)
                        {
                            cmnService.J_UserMessage("The Bank cannot be deleted [present in Cheque Design]");
                            lblMode.Text = "View Mode";
                            return;
                        }

                        // The second button is the default, so Enter answers No.
                        if (cmnService.J_UserMessage("Proceed with Deletion?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            lblMode.Text = "View Mode";
                            return;
                        }

                        // Both usage checks and the confirmation happen before the transaction
                        // opens, so a refusal leaves nothing to roll back.
                        dmlService.J_BeginTransaction();

                        if (!dmlService.J_ExecSqlParameters("DELETE FROM MST_BANK WHERE BANK_ID = ?", lngSearchId))
                        {
                            lblMode.Text = "View Mode";
                            dmlService.J_Rollback();
                            return;
                        }

                        dmlService.J_Commit();

                        // lngSearchId still holds the removed id afterwards, so no grid position
                        // call follows the delete.
                        BackToList();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, the writes or the usage counts ends here, with a
                // rollback and the message shown.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion GenTask Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the entry group and wires the inherited buttons, grid and search box to their
        /// handlers. The bank name takes at most 50 characters. The short name takes at most 15 and
        /// is upper-cased as it is typed. Both fields share Control_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBankName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBankShortName = new System.Windows.Forms.TextBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnAdd, BtnEdit, BtnDelete, BtnSave, BtnCancel, BtnRefresh, BtnExit
            // 
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpEntry);
            this.pnlControls.Controls.SetChildIndex(this.grpEntry, 0);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Size = new System.Drawing.Size(1003, 495);
            this.ViewGrid.DoubleClick += new System.EventHandler(this.ViewGrid_DoubleClick);
            this.ViewGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseUp);
            this.ViewGrid.CurrentCellChanged += new System.EventHandler(this.ViewGrid_CurrentCellChanged);
            this.ViewGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewGrid_KeyDown);
            this.ViewGrid.Click += new System.EventHandler(this.ViewGrid_Click);
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.TextChanged += new System.EventHandler(this.txtSearchAll_TextChanged);
            this.txtSearchAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchAll_KeyPress);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.txtBankName);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.txtBankShortName);
            this.grpEntry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntry.Location = new System.Drawing.Point(174, 60);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(654, 100);
            this.grpEntry.TabIndex = 1;
            this.grpEntry.TabStop = false;
            this.grpEntry.Text = "Bank";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "Bank Name";
            // 
            // txtBankName
            // 
            this.txtBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankName.Location = new System.Drawing.Point(170, 28);
            this.txtBankName.MaxLength = 50;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(460, 21);
            this.txtBankName.TabIndex = 1;
            this.txtBankName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "Short Name";
            // 
            // txtBankShortName
            // 
            this.txtBankShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankShortName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBankShortName.Location = new System.Drawing.Point(170, 60);
            this.txtBankShortName.MaxLength = 15;
            this.txtBankShortName.Name = "txtBankShortName";
            this.txtBankShortName.Size = new System.Drawing.Size(150, 21);
            this.txtBankShortName.TabIndex = 3;
            this.txtBankShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // MstBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "MstBank";
            this.Text = "Bank Master";
            this.Load += new System.EventHandler(this.MstBank_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
