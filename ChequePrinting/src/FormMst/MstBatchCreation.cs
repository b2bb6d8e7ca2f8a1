/*
 * Maintains payee batches: a list of TYPE 'B' batch headers with their account holder, and an
 * entry panel where the user picks an account holder, an identifier and a grid of payees with
 * amounts. Load builds the list query and column layout that ShowGrid runs. Add and Edit hide the
 * list, reset the panel with ClearControls, and for Edit fill it with ShowRecord.
 * Insert_Update_Delete_Data then acts on the text of lblMode, writing the header and its detail
 * rows inside one transaction. lngSearchId carries the current batch id between ShowRecord, the
 * writes, SaveBatchDetail and the return to the list.
 */
#region "Imports"

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ChequePrinting.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

#endregion

namespace ChequePrinting.FormMst
{
    /// <summary>
    /// Payee batch (Setup > Payee Batch). A batch is a named list of payees and amounts for one
    /// account holder (TRN_BATCH_HEADER of TYPE 'B' with its TRN_BATCH_DETAIL rows), which Batch
    /// Printing loads to print a cheque to each. Hide takes a batch off Batch Printing's list. A
    /// batch that has been queued or printed cannot be deleted.
    /// </summary>
    public class MstBatchCreation : ChequePrinting.FormGen.GenListForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAccountHolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBatchIdentifier;
        private System.Windows.Forms.CheckBox chkHide;
        private System.Windows.Forms.GroupBox grpPayees;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbPayee;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAmount;
        public System.Windows.Forms.Button btnAddPayee;
        public System.Windows.Forms.Button btnRemovePayee;
        private System.Windows.Forms.DataGridView grdvPayees;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayee;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        /// <summary>
        /// The same instance opens, commits and rolls back the transaction in
        /// Insert_Update_Delete_Data and runs every statement in between, including those in
        /// SaveBatchDetail.
        /// </summary>
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        CP ChequePrinting = new CP();
        /// <summary>
        /// Used only by CurrencyControl_KeyPress to filter keystrokes in the amount box.
        /// </summary>
        ZALVINOR.VB.JVBCommon mainVB = new ZALVINOR.VB.JVBCommon();

        private string strSQL;
        /// <summary>
        /// Base SELECT for the list. It ends inside its WHERE clause, so ShowGrid can append an AND
        /// filter and then the ORDER BY.
        /// </summary>
        private string strQuery;
        private string strOrderBy;
        /// <summary>
        /// One row per list column, in the same order as the columns of strQuery. Column 0 carries
        /// BATCH_HEADER_ID, which Edit and Delete read back from the grid.
        /// </summary>
        private string[,] strMatrix = null;

        #endregion Variable Declarations

        public MstBatchCreation()
        {
            InitializeComponent();
        }

        private void MstBatchCreation_Load(object sender, EventArgs e)
        {
            lblMode.Text = "View Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblSearchMode.Text = "Step 1 of 2";

            // When this returns false, the method stops here: the list query is never built and
            // the grid stays empty.
            if (!ChequePrinting.GetSetup())
                return;

            // The entry panel stays hidden until Add or Edit shows it.
            ControlVisible(false);
            ClearControls();

            strMatrix = new string[,]{
                {"BatchHeaderID",       "0",    "",     "Right",  "",  "",  ""},
                {"Batch Identifier",    "400",  "S",    "",       "",  "",  ""},
                {"Account Holder",      "400",  "S",    "",       "",  "",  ""},
                {"Hidden",              "60",   "S",    "Center", "",  "",  ""}
                                    };

            // Each row pairs a condition on HIDE with the text shown for it. J_SQLDBFormat turns
            // the pair into the CASE expression of the Hidden column, so hidden batches show Yes
            // and the rest an empty string.
            string[,] strHide = new string[,]{{"TRN_BATCH_HEADER.HIDE = 0", "T", "''", "F"},
                                              {"TRN_BATCH_HEADER.HIDE = 1", "T", "Yes", "T"}};

            strOrderBy = "TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER ";
            // TYPE = 'B' limits the list to payee batches. The joined company name both fills the
            // Account Holder column and is matched by the search.
            strQuery = "SELECT TRN_BATCH_HEADER.BATCH_HEADER_ID         AS BATCH_HEADER_ID, "
                     + "       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER, "
                     + "       MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, "
                     + "       " + cmnService.J_SQLDBFormat(strHide, J_SQLColFormat.Case_End) + " AS HIDDEN "
                     + "FROM   TRN_BATCH_HEADER "
                     + "INNER JOIN MST_COMPANY ON TRN_BATCH_HEADER.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                     + "WHERE  TRN_BATCH_HEADER.TYPE = 'B' ";

            ShowGrid("");

            lblTitle.Text = "Payee Batch";
            ViewGrid_Click(sender, e);

            blnSearchAll = true;
        }

        #region Buttons

        /// <summary>
        /// Switches to an empty entry panel. lngSearchId is left alone here; the insert sets it
        /// once the new header exists.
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

                txtBatchIdentifier.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        /// <summary>
        /// A failed load leaves lblMode unchanged, because Edit Mode is set only after ShowRecord
        /// succeeds.
        /// </summary>
        protected override void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (GridHasRow())
                {
                    ControlVisible(true);
                    ClearControls();

                    // Column 0 of the grid holds BATCH_HEADER_ID. A batch that cannot be loaded sends the
                    // user back to the list.
                    if (!ShowRecord(cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0])))
                    {
                        ControlVisible(false);
                        if (dsetGridClone == null)
                            return;

                        // When the batch has vanished, ShowRecord has already set lngSearchId to 0
                        // and reloaded the list, so this call gets 0.
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "BATCH_HEADER_ID", lngSearchId);
                        return;
                    }

                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "Step 2 of 2";
                    ViewGrid.Visible = false;
                    txtBatchIdentifier.Select();
                }
                else
                    cmnService.J_UserMessage("Record not found");
            }
            catch (Exception exp)
            {
                // An exception while loading also hides the panel again, so the half-filled entry
                // is not left on screen.
                ControlVisible(false);
                cmnService.J_UserMessage(exp.Message);
            }
        }

        protected override void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // lngSearchId still holds the last batch shown or saved, so the list tries to
                // return to it.
                BackToList();

                // A batch that is no longer listed moves the focus to Add.
                if (!dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "BATCH_HEADER_ID", lngSearchId))
                    BtnAdd.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        #endregion Buttons

        #region Payees of the batch

        /// <summary>
        /// Adds the chosen payee with the amount to the batch's list.
        /// </summary>
        private void btnAddPayee_Click(object sender, EventArgs e)
        {
            // Index 0 counts as no choice, as does -1 when nothing is selected.
            if (cmbPayee.SelectedIndex <= 0)
            {
                cmnService.J_UserMessage("Payee Name - cannot be blank");
                cmbPayee.Select();
                return;
            }
            // The text is parsed by J_ReturnDoubleValue; zero or a negative result is refused.
            if (cmnService.J_ReturnDoubleValue(txtAmount.Text) <= 0)
            {
                cmnService.J_UserMessage("Cheque Amount - Cannot be zero");
                txtAmount.Select();
                return;
            }

            // The cells follow the grid columns: the hidden payee id from the combo item's data,
            // the name, and the amount with two decimals, e.g. 12.5 becomes "12.50". No check
            // stops the same payee from being added twice; each row becomes its own detail row.
            grdvPayees.Rows.Add(VB6.Support.GetItemData(cmbPayee, cmbPayee.SelectedIndex), cmbPayee.Text,
                                cmnService.J_ReturnDoubleValue(txtAmount.Text).ToString("0.00"));

            // Resets the pickers so the next payee can be entered at once.
            cmbPayee.SelectedIndex = 0;
            txtAmount.Text = "0.00";
            cmbPayee.Select();
        }

        /// <summary>
        /// Does nothing when the grid has no current row.
        /// </summary>
        private void btnRemovePayee_Click(object sender, EventArgs e)
        {
            if (grdvPayees.CurrentRow != null)
                grdvPayees.Rows.Remove(grdvPayees.CurrentRow);
        }

        private void CurrencyControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into Tab, which moves the focus on.
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                SendKeys.Send("{tab}");

            // The N,14,2 rule of JVBCommon decides which keystrokes the amount accepts.
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,14,2", (TextBox)sender, ""))
                e.Handled = true;
        }

        #endregion Payees of the batch

        #region GenTask Methods

        /// <summary>
        /// The account holder and payee combos are filled again, so holders and payees added
        /// meanwhile are offered; hidden payees are left out. Setting the search box to its
        /// placeholder fires TextChanged, which ignores the placeholder.
        /// </summary>
        protected override void ClearControls()
        {
            // ShowRecord appends to grdvPayees without clearing it, so Edit depends on this method
            // running first to empty the list.
            ErrProvider.Clear();

            txtSearchAll.Text = CP.T_pSearchAllText;
            txtSearchAll.ForeColor = Color.Silver;
            txtSearchAll.BackColor = Color.AliceBlue;

            dmlService.J_PopulateComboBox("SELECT COMPANY_ID, COMPANY_NAME FROM MST_COMPANY ORDER BY COMPANY_NAME", ref cmbAccountHolder, J_ComboBoxSelectedIndex.YES);
            // Only payees with HIDE = 0 can be picked here, although ShowRecord still loads rows
            // of hidden payees already in a batch.
            dmlService.J_PopulateComboBox("SELECT PAYEE_ID, PAYEE_NAME FROM MST_PAYEE WHERE HIDE = 0 ORDER BY PAYEE_NAME", ref cmbPayee, J_ComboBoxSelectedIndex.YES);

            txtBatchIdentifier.Text = "";
            chkHide.Checked = false;
            txtAmount.Text = "0.00";
            grdvPayees.Rows.Clear();
        }

        /// <summary>
        /// Lists the batches; a search text narrows the list to the batches whose identifier or
        /// account holder holds it.
        /// </summary>
        protected override void ShowGrid(string strSearch)
        {
            // The old DataSet is emptied before a new one takes its place.
            if (dsetGridClone != null)
                dsetGridClone.Clear();
            if (strSearch == "")
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + "ORDER BY " + strOrderBy, strMatrix);
            else
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + " AND (TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER LIKE ? OR MST_COMPANY.COMPANY_NAME LIKE ?) ORDER BY " + strOrderBy, strMatrix,
                    "%" + strSearch + "%", "%" + strSearch + "%");
        }

        /// <summary>
        /// Returns false when a query returns null, the batch no longer exists, or an exception
        /// occurs; returns true once the header fields and payee rows are filled.
        /// </summary>
        private bool ShowRecord(long Id)
        {
            try
            {
                DataSet dsShow = dmlService.J_ExecSqlReturnDataSetParameters("SELECT TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER, TRN_BATCH_HEADER.HIDE, MST_COMPANY.COMPANY_NAME " +
                                                                             "FROM   TRN_BATCH_HEADER INNER JOIN MST_COMPANY ON TRN_BATCH_HEADER.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                                                             "WHERE  TRN_BATCH_HEADER.BATCH_HEADER_ID = ?", Id);
                if (dsShow == null)
                    return false;

                // The batch was removed since the list was loaded. lngSearchId is cleared and the
                // list reloaded, so the caller repositions on 0.
                if (dsShow.Tables[0].Rows.Count == 0)
                {
                    cmnService.J_UserMessage("Data does not exist");
                    lngSearchId = 0;
                    ShowGrid("");
                    return false;
                }

                DataRow drShow = dsShow.Tables[0].Rows[0];
                // Set before the payees are read, so a later save writes to this batch.
                lngSearchId = Id;
                txtBatchIdentifier.Text = Convert.ToString(drShow["BATCH_HEADER_IDENTIFIER"]);
                chkHide.Checked = Convert.ToString(drShow["HIDE"]) == "1";
                // The holder is found by exact name. If no combo item matches, the result is -1,
                // and ValidateFields then refuses the empty account holder.
                cmbAccountHolder.SelectedIndex = cmbAccountHolder.FindStringExact(Convert.ToString(drShow["COMPANY_NAME"]));

                // The payee join does not filter on HIDE, so rows for payees hidden since the
                // batch was saved still appear.
                DataSet dsPayees = dmlService.J_ExecSqlReturnDataSetParameters("SELECT TRN_BATCH_DETAIL.PAYEE_ID, MST_PAYEE.PAYEE_NAME, TRN_BATCH_DETAIL.CHEQUE_AMOUNT " +
                                                                               "FROM   TRN_BATCH_DETAIL INNER JOIN MST_PAYEE ON TRN_BATCH_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID " +
                                                                               "WHERE  TRN_BATCH_DETAIL.BATCH_HEADER_ID = ? " +
                                                                               "ORDER BY TRN_BATCH_DETAIL.BATCH_DETAIL_ID", Id);
                if (dsPayees == null)
                    return false;

                // Amounts are shown with two decimals, the same as rows added by
                // btnAddPayee_Click.
                foreach (DataRow drPayee in dsPayees.Tables[0].Rows)
                    grdvPayees.Rows.Add(cmnService.J_NullToZero(drPayee["PAYEE_ID"]), Convert.ToString(drPayee["PAYEE_NAME"]),
                                        cmnService.J_ReturnDoubleValue(Convert.ToString(drPayee["CHEQUE_AMOUNT"])).ToString("0.00"));
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A batch needs its account holder, an identifier no other payee batch has, and at least
        /// one payee, each with an amount.
        /// </summary>
        private bool ValidateFields()
        {
            // SelectedIndex 0 or -1 both count as blank.
            if (cmbAccountHolder.SelectedIndex <= 0)
            {
                cmnService.J_UserMessage("Account Holder - cannot be blank");
                cmbAccountHolder.Select();
                return false;
            }
            if (txtBatchIdentifier.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Batch Identifier - cannot be blank");
                txtBatchIdentifier.Select();
                return false;
            }

            // In Edit Mode the batch itself is left out of the duplicate search.
            object objBatchId;
            // The identifier is compared trimmed. Only TYPE 'B' headers count, so a header of
            // another type with the same identifier does not block the save.
            if (lblMode.Text == "Edit Mode")
                objBatchId = dmlService.J_ExecSqlReturnScalarParameters("SELECT BATCH_HEADER_ID FROM TRN_BATCH_HEADER WHERE TYPE = 'B' AND BATCH_HEADER_IDENTIFIER = ? AND BATCH_HEADER_ID <> ?", txtBatchIdentifier.Text.Trim(), lngSearchId);
            else
                objBatchId = dmlService.J_ExecSqlReturnScalarParameters("SELECT BATCH_HEADER_ID FROM TRN_BATCH_HEADER WHERE TYPE = 'B' AND BATCH_HEADER_IDENTIFIER = ?", txtBatchIdentifier.Text.Trim());

            // J_NullToZero turns "no match" (null) into 0, which passes.
            if (cmnService.J_NullToZero(objBatchId) > 0)
            {
                cmnService.J_UserMessage("Another Batch with same identifier already exists", MessageBoxIcon.Exclamation);
                txtBatchIdentifier.Select();
                return false;
            }

            if (grdvPayees.Rows.Count == 0)
            {
                cmnService.J_UserMessage("No Payee in the Batch");
                cmbPayee.Select();
                return false;
            }
            // The Amount column is editable, so each amount is checked again. A row edited to 0
            // gets the focus on its amount cell.
            foreach (DataGridViewRow dRow in grdvPayees.Rows)
            {
                if (cmnService.J_ReturnDoubleValue(Convert.ToString(dRow.Cells[2].Value)) <= 0)
                {
                    cmnService.J_UserMessage("Cheque Amount - Cannot be zero");
                    grdvPayees.CurrentCell = dRow.Cells[2];
                    grdvPayees.Select();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the payees of the list as the batch's detail rows.
        /// </summary>
        private bool SaveBatchDetail()
        {
            // Each grid row becomes one TRN_BATCH_DETAIL row under lngSearchId, which the caller
            // must set first inside its open transaction. The loop stops at the first failed
            // insert and returns false so the caller rolls back. An empty grid writes nothing and
            // returns true.
            foreach (DataGridViewRow dRow in grdvPayees.Rows)
            {
                if (!dmlService.J_ExecSqlParameters("INSERT INTO TRN_BATCH_DETAIL (BATCH_HEADER_ID, PAYEE_ID, CHEQUE_AMOUNT) VALUES (?, ?, ?)",
                                                    lngSearchId, cmnService.J_NullToZero(dRow.Cells[0].Value), cmnService.J_ReturnDoubleValue(Convert.ToString(dRow.Cells[2].Value))))
                    return false;
            }
            return true;
        }

        protected override void Insert_Update_Delete_Data()
        {
            try
            {
                // Any other mode text falls through without writing anything.
                switch (lblMode.Text)
                {
                    case "Add Mode":
                    {
                        if (!ValidateFields()) return;
                        // A true result ends here, before any transaction is opened.
                        if (cmnService.J_SaveConfirmationMessage(ref txtBatchIdentifier)) return;

                        // The transaction covers the header insert, the id lookup and every detail
                        // insert, so a failure leaves no partial batch.
                        dmlService.J_BeginTransaction();

                        if (!dmlService.J_ExecSqlParameters("INSERT INTO TRN_BATCH_HEADER (BATCH_HEADER_IDENTIFIER, COMPANY_ID, TYPE, HIDE) VALUES (?, ?, 'B', ?)",
                                                            txtBatchIdentifier.Text.Trim(), VB6.Support.GetItemData(cmbAccountHolder, cmbAccountHolder.SelectedIndex), chkHide.Checked ? 1 : 0))
                        {
                            dmlService.J_Rollback();
                            txtBatchIdentifier.Select();
                            return;
                        }

                        // The new batch's id, read inside the same transaction.
                        lngSearchId = dmlService.J_ReturnMaxValue("TRN_BATCH_HEADER", "BATCH_HEADER_ID", " TYPE = 'B'");

                        if (!SaveBatchDetail())
                        {
                            dmlService.J_Rollback();
                            return;
                        }

                        dmlService.J_Commit();
                        // After an add the form stays in Add Mode with a cleared panel, ready for
                        // the next batch.
                        ClearControls();
                        cmnService.J_UserMessage("Information has been recorded.");
                        cmbAccountHolder.Select();
                        break;
                    }

                    case "Edit Mode":
                    {
                        if (!ValidateFields()) return;
                        if (cmnService.J_SaveConfirmationMessage(ref txtBatchIdentifier)) return;

                        // The || chain short-circuits: after the header update, the old details
                        // are deleted and the grid rows inserted, and the first failure skips the
                        // remaining steps and rolls back all of them.
                        dmlService.J_BeginTransaction();

                        // The detail rows are written again from the list.
                        if (!dmlService.J_ExecSqlParameters("UPDATE TRN_BATCH_HEADER SET BATCH_HEADER_IDENTIFIER = ?, COMPANY_ID = ?, HIDE = ? WHERE BATCH_HEADER_ID = ?",
                                                            txtBatchIdentifier.Text.Trim(), VB6.Support.GetItemData(cmbAccountHolder, cmbAccountHolder.SelectedIndex), chkHide.Checked ? 1 : 0, lngSearchId)
                            || !dmlService.J_ExecSqlParameters("DELETE FROM TRN_BATCH_DETAIL WHERE BATCH_HEADER_ID = ?", lngSearchId)
                            || !SaveBatchDetail())
                        {
                            dmlService.J_Rollback();
                            txtBatchIdentifier.Select();
                            return;
                        }

                        dmlService.J_Commit();

                        // Back to the list, on the edited batch.
                        BackToList();
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "BATCH_HEADER_ID", lngSearchId);
                        break;
                    }

                    case "Delete Mode":
                    {
                        // Delete takes the id from the list's current row, not from the entry
                        // panel.
                        lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

                        // A batch whose cheques are queued or printed stays; Hide takes it off the list.
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = ?", lngSearchId)) > 0
                            || cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE BATCH_PRINT = ?", lngSearchId)) > 0)
                        {
                            // Resetting the mode returns the form to View Mode without writing
                            // anything.
                            cmnService.J_UserMessage("The Batch cannot be deleted [present in Cheque Print]");
                            lblMode.Text = "View Mode";
                            return;
                        }

                        // The second button is the default, so Enter answers No.
                        if (cmnService.J_UserMessage("Proceed with Deletion?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            lblMode.Text = "View Mode";
                            return;
                        }

                        dmlService.J_BeginTransaction();

                        // Detail rows are deleted before the header. A failure in either step
                        // rolls back both.
                        if (!dmlService.J_ExecSqlParameters("DELETE FROM TRN_BATCH_DETAIL WHERE BATCH_HEADER_ID = ?", lngSearchId)
                            || !dmlService.J_ExecSqlParameters("DELETE FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = ?", lngSearchId))
                        {
                            lblMode.Text = "View Mode";
                            dmlService.J_Rollback();
                            return;
                        }

                        dmlService.J_Commit();

                        BackToList();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception at any step rolls back, shows its message and leaves lblMode as it
                // was.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion GenTask Methods


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the entry and payee groups. The payee id column is hidden, the name is
        /// read-only and the amount stays editable. Every other entry control shares
        /// Control_KeyPress, while txtAmount uses CurrencyControl_KeyPress. The base list form's
        /// buttons and grid events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAccountHolder = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBatchIdentifier = new System.Windows.Forms.TextBox();
            this.chkHide = new System.Windows.Forms.CheckBox();
            this.grpPayees = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPayee = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnAddPayee = new System.Windows.Forms.Button();
            this.btnRemovePayee = new System.Windows.Forms.Button();
            this.grdvPayees = new System.Windows.Forms.DataGridView();
            this.colPayeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.grpPayees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPayees)).BeginInit();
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
            this.pnlControls.Controls.Add(this.grpPayees);
            this.pnlControls.Controls.SetChildIndex(this.grpEntry, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpPayees, 0);
            this.pnlBorder.Location = new System.Drawing.Point(-4, 500);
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
            this.grpEntry.Controls.Add(this.cmbAccountHolder);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.txtBatchIdentifier);
            this.grpEntry.Controls.Add(this.chkHide);
            this.grpEntry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntry.Location = new System.Drawing.Point(174, 10);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(654, 100);
            this.grpEntry.TabIndex = 1;
            this.grpEntry.TabStop = false;
            this.grpEntry.Text = "Batch";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "Account Holder";
            // 
            // cmbAccountHolder
            // 
            this.cmbAccountHolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountHolder.Location = new System.Drawing.Point(170, 26);
            this.cmbAccountHolder.Name = "cmbAccountHolder";
            this.cmbAccountHolder.Size = new System.Drawing.Size(460, 23);
            this.cmbAccountHolder.TabIndex = 1;
            this.cmbAccountHolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "Batch Identifier";
            // 
            // txtBatchIdentifier
            // 
            this.txtBatchIdentifier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatchIdentifier.Location = new System.Drawing.Point(170, 58);
            this.txtBatchIdentifier.MaxLength = 50;
            this.txtBatchIdentifier.Name = "txtBatchIdentifier";
            this.txtBatchIdentifier.Size = new System.Drawing.Size(340, 21);
            this.txtBatchIdentifier.TabIndex = 3;
            this.txtBatchIdentifier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // chkHide
            // 
            this.chkHide.Location = new System.Drawing.Point(530, 58);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(100, 21);
            this.chkHide.TabIndex = 4;
            this.chkHide.Text = "Hide";
            this.chkHide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // grpPayees
            // 
            this.grpPayees.Controls.Add(this.label4);
            this.grpPayees.Controls.Add(this.cmbPayee);
            this.grpPayees.Controls.Add(this.label5);
            this.grpPayees.Controls.Add(this.txtAmount);
            this.grpPayees.Controls.Add(this.btnAddPayee);
            this.grpPayees.Controls.Add(this.btnRemovePayee);
            this.grpPayees.Controls.Add(this.grdvPayees);
            this.grpPayees.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPayees.Location = new System.Drawing.Point(174, 115);
            this.grpPayees.Name = "grpPayees";
            this.grpPayees.Size = new System.Drawing.Size(654, 375);
            this.grpPayees.TabIndex = 2;
            this.grpPayees.TabStop = false;
            this.grpPayees.Text = "Payees";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 21);
            this.label4.TabIndex = 0;
            this.label4.Text = "Payee";
            // 
            // cmbPayee
            // 
            this.cmbPayee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayee.Location = new System.Drawing.Point(80, 26);
            this.cmbPayee.Name = "cmbPayee";
            this.cmbPayee.Size = new System.Drawing.Size(250, 23);
            this.cmbPayee.TabIndex = 1;
            this.cmbPayee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(340, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 21);
            this.label5.TabIndex = 2;
            this.label5.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Location = new System.Drawing.Point(400, 26);
            this.txtAmount.MaxLength = 15;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 21);
            this.txtAmount.TabIndex = 3;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CurrencyControl_KeyPress);
            // 
            // btnAddPayee
            // 
            this.btnAddPayee.BackColor = System.Drawing.Color.AliceBlue;
            this.btnAddPayee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddPayee.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnAddPayee.Location = new System.Drawing.Point(510, 25);
            this.btnAddPayee.Name = "btnAddPayee";
            this.btnAddPayee.Size = new System.Drawing.Size(60, 23);
            this.btnAddPayee.TabIndex = 4;
            this.btnAddPayee.Text = "A&dd";
            this.btnAddPayee.UseVisualStyleBackColor = false;
            this.btnAddPayee.Click += new System.EventHandler(this.btnAddPayee_Click);
            // 
            // btnRemovePayee
            // 
            this.btnRemovePayee.BackColor = System.Drawing.Color.AliceBlue;
            this.btnRemovePayee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemovePayee.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnRemovePayee.Location = new System.Drawing.Point(574, 25);
            this.btnRemovePayee.Name = "btnRemovePayee";
            this.btnRemovePayee.Size = new System.Drawing.Size(70, 23);
            this.btnRemovePayee.TabIndex = 5;
            this.btnRemovePayee.Text = "Re&move";
            this.btnRemovePayee.UseVisualStyleBackColor = false;
            this.btnRemovePayee.Click += new System.EventHandler(this.btnRemovePayee_Click);
            // 
            // grdvPayees
            // 
            this.grdvPayees.AllowUserToAddRows = false;
            this.grdvPayees.AllowUserToDeleteRows = false;
            this.grdvPayees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPayeeId,
            this.colPayee,
            this.colAmount});
            this.grdvPayees.Location = new System.Drawing.Point(16, 58);
            this.grdvPayees.Name = "grdvPayees";
            this.grdvPayees.RowHeadersWidth = 15;
            this.grdvPayees.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvPayees.Size = new System.Drawing.Size(628, 305);
            this.grdvPayees.TabIndex = 6;
            // 
            // colPayeeId
            // 
            this.colPayeeId.HeaderText = "Payee ID";
            this.colPayeeId.Name = "colPayeeId";
            this.colPayeeId.Visible = false;
            // 
            // colPayee
            // 
            this.colPayee.HeaderText = "Payee";
            this.colPayee.Name = "colPayee";
            this.colPayee.ReadOnly = true;
            this.colPayee.Width = 450;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Width = 140;
            // 
            // MstBatchCreation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "MstBatchCreation";
            this.Text = "Batch Creation";
            this.Load += new System.EventHandler(this.MstBatchCreation_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.grpPayees.ResumeLayout(false);
            this.grpPayees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPayees)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
