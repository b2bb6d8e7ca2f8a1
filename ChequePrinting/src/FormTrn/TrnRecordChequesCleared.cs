/*
 * Lists a chosen account's issued cheques that have no clearing date, and records the ticked ones
 * as cleared on the entered date. Loading the form fills the account list and the date. Each
 * change of account, Cancel and a successful save reload the grid through LoadCheques. Save runs
 * ValidateFields, asks for confirmation, then updates every ticked row inside one transaction,
 * which is rolled back on any failure. The grid's cells are read by position: 0 is the tick box, 1
 * the detail id, 2 the cheque number and 3 the date.
 */
#region "Imports"

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormTrn
{
    /// <summary>
    /// Clearing of cheques (Cheques > Clearing of Cheques, shown when the preference "record
    /// cheques cleared" is on). The account's issued cheques (printed or manual, as the
    /// cleared / uncleared report counts them) that have no clearing date are listed; the ticked
    /// ones get CHEQUE_PASSING_FLAG 1 and the clearing date as CHEQUE_PASSING_DATE, which the
    /// report and the cancel / restore screen show. A cheque cannot clear before its own date.
    /// </summary>
    public class TrnRecordChequesCleared : ChequePrinting.FormGen.GenForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox mskClearingDate;
        private System.Windows.Forms.GroupBox grpCheques;
        private System.Windows.Forms.DataGridView grdvDescription;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        /// <summary>
        /// GetSetup and the grid helpers used below (PopulateGridView, the selected count) are
        /// called on this instance.
        /// </summary>
        CP ChequePrinting = new CP();

        // Columns for the grid after its tick box: the detail id is hidden.
        private string[,] strMatrix = new string[,] { { "Detail ID",  "0",   "",  "R", "", "F", "" },
                                                      { "Cheque No.", "90",  "",  "",  "", "T", "" },
                                                      { "Date",       "90",  "",  "",  "", "T", "" },
                                                      { "Payee",      "300", "",  "",  "", "T", "fill" },
                                                      { "Amount",     "120", "N2", "R", "", "T", "" } };

        #endregion Variable Declarations

        public TrnRecordChequesCleared()
        {
            InitializeComponent();
        }

        private void TrnRecordChequesCleared_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Clearing of Cheques";
            lblMode.Text = "Edit Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            // The screen never leaves its entry mode, so Exit is left usable.
            BtnExit.Enabled = true; BtnExit.BackColor = Color.AliceBlue;
            lblSearchMode.Text = "Save Mode";

            // When the setup cannot be read, the form stays open with an empty account list, so no
            // cheques can be listed.
            if (!ChequePrinting.GetSetup())
                return;

            // Only accounts that have at least one cheque book are offered, since a cheque can
            // only come from a book.
            dmlService.J_PopulateComboBox("SELECT MST_ACCOUNT.ACCOUNT_ID, " + CP.T_pACCOUNT_STRING + " " +
                                          "FROM   MST_ACCOUNT, MST_COMPANY, MST_BANK " +
                                          "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                                          "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                                          "AND    MST_ACCOUNT.ACCOUNT_ID IN (SELECT ACCOUNT_ID FROM TRN_CHEQUE_BOOK_HEADER) " +
                                          "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME, MST_BANK.BANK_SHORT_NAME, MST_ACCOUNT.ACCOUNT_NUMBER, MST_ACCOUNT.BRANCH_SHORT_NAME",
                                          ref cmbAccount, J_ComboBoxSelectedIndex.YES);

            // The format matches the 00/00/0000 mask, and ValidateFields reads the date back as
            // day, month and year.
            mskClearingDate.Text = DateTime.Today.ToString("dd'/'MM'/'yyyy");
            // Run with no account chosen, this lays out the grid's columns on an empty list.
            LoadCheques();

            // A single account is chosen at once.
            if (cmbAccount.Items.Count == 2)
                cmbAccount.SelectedIndex = 1;
        }

        #region Buttons

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Insert_Update_Delete_Data();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Reloading from the table drops any ticks not yet saved, while the account and the
            // date are kept.
            LoadCheques();
            cmbAccount.Select();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        #endregion Buttons

        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCheques();
        }

        #region GenTask Methods

        /// <summary>
        /// The uncleared issued cheques of the chosen account, oldest first; an empty list when no
        /// account is chosen.
        /// </summary>
        private void LoadCheques()
        {
            ErrProvider.Clear();

            // A placeholder or empty selection gives id 0, which matches no header row.
            long lngAccountId = cmbAccount.SelectedIndex > 0 ? Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex) : 0;

            IDbCommand cmdCommand = dmlService.J_ParameterCommand(new object[] { lngAccountId });
            if (cmdCommand == null) return;
            try
            {
                ChequePrinting.PopulateGridView(grdvDescription, cmdCommand,
                    "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID, " +
                    "       FORMAT(CSTR(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO),'000000') AS CHEQUE_NO, " +
                    "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE, " +
                    "       MST_PAYEE.PAYEE_NAME AS PAYEE_NAME, " +
                    "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT AS CHEQUE_AMOUNT " +
                    "FROM  ((TRN_CHEQUE_BOOK_DETAIL " +
                    "INNER JOIN TRN_CHEQUE_BOOK_HEADER ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                    "INNER JOIN MST_PAYEE ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) " +
                    "WHERE  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = ? " +
                    "AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN (" + (int)ChequeFlags.Normal + "," + (int)ChequeFlags.Manual + "," + (int)ChequeFlags.Loaded + ") " +
                    "AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE IS NULL " +
                    "ORDER BY TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO",
                    strMatrix);
            }
            finally
            {
                // The finally clears the single ? parameter after the fill, even when the fill
                // throws.
                cmdCommand.Parameters.Clear();
            }

            // Only the tick box column can be changed.
            foreach (DataGridViewColumn grdColumn in grdvDescription.Columns)
                grdColumn.ReadOnly = grdColumn.Index != 0;
        }

        /// <summary>
        /// Each check is refused in turn: the account, the date, at least one tick, then every
        /// ticked cheque's date against the clearing date. The first failure marks its control and
        /// returns false.
        /// </summary>
        private bool ValidateFields()
        {
            ErrProvider.Clear();

            if (cmbAccount.SelectedIndex <= 0)
                return cmnService.J_RefuseField(ErrProvider, cmbAccount, "Account - cannot be blank");
            if (!dtService.J_IsDateValid(mskClearingDate))
                return cmnService.J_RefuseField(ErrProvider, mskClearingDate, "Clearing Date - invalid");
            // Refused when the count returned for column 0, the tick box column, is zero.
            if (ChequePrinting.T_GenerateDataGridViewSelectedCount(grdvDescription, 0) == 0)
                return cmnService.J_RefuseField(ErrProvider, grdvDescription, "Select the Cheques cleared");

            DateTime dtClearing = dtService.J_ConvertddMMyyyy(mskClearingDate.Text);
            foreach (DataGridViewRow grdRow in grdvDescription.Rows)
            {
                if (!Ticked(grdRow)) continue;
                DateTime dtCheque;
                // Column 3 holds the date as dd/MM/yyyy, as the load query formats it. For
                // example, a cheque dated 15/03/2024 with a clearing date of 10/03/2024 is
                // refused. A date that does not parse is not compared.
                if (DateTime.TryParseExact(Convert.ToString(grdRow.Cells[3].Value), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtCheque)
                    && dtClearing < dtCheque)
                    return cmnService.J_RefuseField(ErrProvider, mskClearingDate, "Cheque No. : " + Convert.ToString(grdRow.Cells[2].Value) + " is dated " + Convert.ToString(grdRow.Cells[3].Value) + ".\nClearing Date cannot be before the Cheque Date");
            }
            return true;
        }

        private bool Ticked(DataGridViewRow grdRow)
        {
            // A null tick cell converts to false, so an untouched row counts as not ticked.
            return !grdRow.IsNewRow && Convert.ToBoolean(grdRow.Cells[0].Value);
        }

        private void Insert_Update_Delete_Data()
        {
            try
            {
                // Commits a tick box still being edited to its cell; otherwise the click just made
                // would not be read by Ticked.
                grdvDescription.EndEdit();
                if (!ValidateFields()) return;
                if (cmnService.J_UserMessage("Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                DateTime dtClearing = dtService.J_ConvertddMMyyyy(mskClearingDate.Text);

                // All ticked rows are updated together. One failed update rolls back every update
                // before it and returns without the success message.
                dmlService.J_BeginTransaction();
                foreach (DataGridViewRow grdRow in grdvDescription.Rows)
                {
                    if (!Ticked(grdRow)) continue;
                    if (!dmlService.J_ExecSqlParameters("UPDATE TRN_CHEQUE_BOOK_DETAIL SET CHEQUE_PASSING_FLAG = 1, CHEQUE_PASSING_DATE = ? WHERE CHEQUE_DETAIL_ID = ?",
                                                        dtClearing, cmnService.J_NullToZero(grdRow.Cells[1].Value)))
                    {
                        dmlService.J_Rollback();
                        return;
                    }
                }
                dmlService.J_Commit();

                cmnService.J_UserMessage("Information has been recorded.");
                // The rows just saved now have a passing date, so the reload leaves them out of
                // the list.
                LoadCheques();
            }
            catch (Exception ex)
            {
                // An exception thrown anywhere after the transaction began also undoes the updates
                // made so far.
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

        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mskClearingDate = new System.Windows.Forms.MaskedTextBox();
            this.grpCheques = new System.Windows.Forms.GroupBox();
            this.grdvDescription = new System.Windows.Forms.DataGridView();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.grpCheques.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnSave, BtnCancel, BtnExit (the record buttons are not used here)
            // 
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            this.BtnAdd.Visible = false;
            this.BtnEdit.Visible = false;
            this.BtnDelete.Visible = false;
            this.BtnRefresh.Visible = false;
            // 
            // ViewGrid, grpSearchAll: the cheques are listed in grdvDescription
            // 
            this.ViewGrid.Visible = false;
            this.grpSearchAll.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpEntry);
            this.pnlControls.Controls.Add(this.grpCheques);
            this.pnlControls.Controls.SetChildIndex(this.grpEntry, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpCheques, 0);
            this.pnlBorder.Visible = false;
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.cmbAccount);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.mskClearingDate);
            this.grpEntry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntry.Location = new System.Drawing.Point(174, 10);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(654, 90);
            this.grpEntry.TabIndex = 1;
            this.grpEntry.TabStop = false;
            this.grpEntry.Text = "Account";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "Account";
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.Location = new System.Drawing.Point(170, 24);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(460, 23);
            this.cmbAccount.TabIndex = 1;
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "Clearing Date";
            // 
            // mskClearingDate
            // 
            this.mskClearingDate.Location = new System.Drawing.Point(170, 56);
            this.mskClearingDate.Mask = "00/00/0000";
            this.mskClearingDate.Name = "mskClearingDate";
            this.mskClearingDate.Size = new System.Drawing.Size(100, 21);
            this.mskClearingDate.TabIndex = 3;
            // 
            // grpCheques
            // 
            this.grpCheques.Controls.Add(this.grdvDescription);
            this.grpCheques.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCheques.Location = new System.Drawing.Point(174, 106);
            this.grpCheques.Name = "grpCheques";
            this.grpCheques.Size = new System.Drawing.Size(654, 440);
            this.grpCheques.TabIndex = 2;
            this.grpCheques.TabStop = false;
            this.grpCheques.Text = "Cheques not cleared (tick the cleared ones)";
            // 
            // grdvDescription
            // 
            this.grdvDescription.AllowUserToAddRows = false;
            this.grdvDescription.AllowUserToDeleteRows = false;
            this.grdvDescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdvDescription.Location = new System.Drawing.Point(11, 20);
            this.grdvDescription.Name = "grdvDescription";
            this.grdvDescription.RowHeadersWidth = 15;
            this.grdvDescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvDescription.Size = new System.Drawing.Size(633, 410);
            this.grdvDescription.TabIndex = 0;
            // 
            // TrnRecordChequesCleared
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "TrnRecordChequesCleared";
            this.Text = "Clearing of Cheques";
            this.Load += new System.EventHandler(this.TrnRecordChequesCleared_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.grpCheques.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
