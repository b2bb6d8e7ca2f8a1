/*
 * Records a cheque written by hand on a blank leaf of a cheque book. Three combo boxes cascade:
 * choosing an account lists its books, and choosing a book lists its free leaves. Each combo's
 * item data holds the row ID, and ItemData reads it back. Save checks the fields in screen order,
 * then re-checks that the leaf is still free. In one transaction it finds or adds the payee,
 * writes a log header and detail, fills the leaf and lowers the book's empty-leaf count. Any
 * failed write rolls back the whole entry.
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
    /// Manual cheques (Cheques > Manual Cheques): a cheque written by hand on a leaf of a cheque
    /// book is recorded so the leaf is no longer offered for printing. The leaf gets the payee,
    /// date, amount and remarks and CHEQUE_FLAG 4 (manual entry, listed by the manual cheques
    /// report); the book loses one empty leaf, and the entry is logged as 'CHEQUE MANUAL', as the
    /// incomplete cheques screen logs its manual leaves. A new payee name is added to the payees.
    /// </summary>
    public class TrnManualCheque : ChequePrinting.FormGen.GenForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Index 0 of each combo is treated as "nothing chosen": ItemData returns 0 for it and
        /// ValidateFields refuses it, so real rows start at index 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbStartingChequeNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbChequeNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPayeeName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox mskChequeDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtChequeAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        /// <summary>
        /// Named like the namespace, so inside this class ChequePrinting means this CP instance; it
        /// converts amounts to words and comma form when saving.
        /// </summary>
        CP ChequePrinting = new CP();

        #endregion Variable Declarations

        public TrnManualCheque()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup must load before anything else, because the CP settings read below (payee casing,
        /// account display string) come after GetSetup; if it fails the form stays empty.
        /// </summary>
        private void TrnManualCheque_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Manual Cheques";
            lblMode.Text = "Add Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            // The screen never leaves its entry mode, so Exit is left usable.
            BtnExit.Enabled = true; BtnExit.BackColor = Color.AliceBlue;
            lblSearchMode.Text = "Save Mode";

            if (!ChequePrinting.GetSetup())
                return;

            txtPayeeName.CharacterCasing = CP.T_pPAYEE_NAME_ALL_CAPS == "Yes" ? CharacterCasing.Upper : CharacterCasing.Normal;

            // Only accounts that have a cheque book are listed.
            dmlService.J_PopulateComboBox("SELECT MST_ACCOUNT.ACCOUNT_ID, " + CP.T_pACCOUNT_STRING + " " +
                                          "FROM   MST_ACCOUNT, MST_COMPANY, MST_BANK " +
                                          "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                                          "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                                          "AND    MST_ACCOUNT.ACCOUNT_ID IN (SELECT ACCOUNT_ID FROM TRN_CHEQUE_BOOK_HEADER) " +
                                          "AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                                          "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME, MST_BANK.BANK_SHORT_NAME, MST_ACCOUNT.ACCOUNT_NUMBER, MST_ACCOUNT.BRANCH_SHORT_NAME",
                                          ref cmbAccount, J_ComboBoxSelectedIndex.YES);

            // ClearControls runs after the accounts are filled, so index 0 is selected on a
            // populated list.
            ClearControls();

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
            // Resets every field, including the account, then returns focus to the account so a
            // fresh entry starts from the top of the cascade.
            ClearControls();
            cmbAccount.Select();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Dispose follows Close so the form's controls and components are released at once.
            Close();
            Dispose();
        }

        #endregion Buttons

        #region Entry fields

        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The account's unblocked books with empty leaves, shown as the print screens show
            // them: starting number and entry date.
            dmlService.J_PopulateComboBoxParameters("SELECT CHEQUE_HEADER_ID, " +
                                                    "FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO " +
                                                    "FROM   TRN_CHEQUE_BOOK_HEADER WHERE ACCOUNT_ID = ? AND EMPTY_LEAVES > 0 AND BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID",
                                                    ref cmbStartingChequeNo, ItemData(cmbAccount));

            // As with accounts, a single book is picked automatically, which in turn fills the
            // leaf list.
            if (cmbStartingChequeNo.Items.Count == 2)
                cmbStartingChequeNo.SelectedIndex = 1;
        }

        /// <summary>
        /// A leaf counts as free only when its flag is AVAILABLE and it has no payee;
        /// ValidateFields repeats this same test just before saving.
        /// </summary>
        private void cmbStartingChequeNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank (unused) leaves of the book.
            dmlService.J_PopulateComboBoxParameters("SELECT CHEQUE_DETAIL_ID, FORMAT(CSTR(CHEQUE_NO),'000000') AS CHEQUE_NO FROM TRN_CHEQUE_BOOK_DETAIL " +
                                                    "WHERE CHEQUE_HEADER_ID = ? AND CHEQUE_FLAG = ? AND PAYEE_ID = 0 ORDER BY CHEQUE_NO",
                                                    ref cmbChequeNo, ItemData(cmbStartingChequeNo), J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE);
        }

        /// <summary>
        /// Typing '.' is refused once the text already has one: with "12.5" in the box a second '.'
        /// is dropped, while digits and control keys such as Backspace pass. Accepted keys go on to
        /// Control_KeyPress so Enter still moves on.
        /// </summary>
        private void txtChequeAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and one decimal point.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(e.KeyChar == '.' && !txtChequeAmount.Text.Contains(".")))
                e.Handled = true;
            else
                Control_KeyPress(sender, e);
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert.ToInt64 of the char gives its code, 13 for Enter; sending Tab moves focus to
            // the next control in tab order.
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                SendKeys.Send("{tab}");
        }

        #endregion Entry fields

        #region GenTask Methods

        /// <summary>
        /// Returns 0 for no selection or the index-0 entry, so queries run with ID 0 instead of
        /// failing; otherwise it returns the VB6-style item data stored with the item.
        /// </summary>
        private long ItemData(ComboBox cmbCombo)
        {
            if (cmbCombo.SelectedIndex <= 0) return 0;
            return Support.GetItemData(cmbCombo, cmbCombo.SelectedIndex);
        }

        /// <summary>
        /// Both lower combos are emptied here directly: if the account is already at index 0,
        /// setting it again fires no change event, so nothing else would clear them.
        /// </summary>
        private void ClearControls()
        {
            ErrProvider.Clear();

            if (cmbAccount.Items.Count > 0) cmbAccount.SelectedIndex = 0;
            cmbStartingChequeNo.Items.Clear();
            cmbChequeNo.Items.Clear();
            txtPayeeName.Text = "";
            // The quoted slashes are literal, so the text fits the 00/00/0000 mask whatever date
            // separator the current culture uses.
            mskChequeDate.Text = DateTime.Today.ToString("dd'/'MM'/'yyyy");
            txtChequeAmount.Text = "";
            txtRemarks.Text = "";
        }

        private bool ValidateFields()
        {
            // Checks stop at the first failure and return J_RefuseField's result, so only one
            // field is flagged at a time.
            ErrProvider.Clear();

            if (cmbAccount.SelectedIndex <= 0)
                return cmnService.J_RefuseField(ErrProvider, cmbAccount, "Account - cannot be blank");
            if (cmbStartingChequeNo.SelectedIndex <= 0)
                return cmnService.J_RefuseField(ErrProvider, cmbStartingChequeNo, "Cheque Book - cannot be blank");
            if (cmbChequeNo.SelectedIndex <= 0)
                return cmnService.J_RefuseField(ErrProvider, cmbChequeNo, "Cheque No. - cannot be blank");
            if (txtPayeeName.Text.Trim() == "")
                return cmnService.J_RefuseField(ErrProvider, txtPayeeName, "Payee Name - cannot be blank");
            if (!dtService.J_IsDateValid(mskChequeDate))
                return cmnService.J_RefuseField(ErrProvider, mskChequeDate, "Cheque Date - invalid");
            // Any amount not above zero is refused, not only an empty one.
            if (cmnService.J_ReturnDoubleValue(txtChequeAmount.Text) <= 0)
                return cmnService.J_RefuseField(ErrProvider, txtChequeAmount, "Cheque Amount - cannot be blank");

            // The leaf may have been used on another screen or machine since the list was filled.
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_DETAIL_ID = ? AND CHEQUE_FLAG = ? AND PAYEE_ID = 0",
                                                                                   ItemData(cmbChequeNo), J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE)) == 0)
                return cmnService.J_RefuseField(ErrProvider, cmbChequeNo, "Cheque No. : " + cmbChequeNo.Text + " is not free for allocation");

            return true;
        }

        /// <summary>
        /// The amount in words is worked out before the transaction begins. Every write after
        /// J_BeginTransaction either commits together at the end or is rolled back.
        /// </summary>
        private void Insert_Update_Delete_Data()
        {
            try
            {
                if (!ValidateFields()) return;
                // A true result from the confirmation ends the save before anything is written.
                if (cmnService.J_SaveConfirmationMessage(ref txtPayeeName)) return;

                long lngChequeHeaderId = ItemData(cmbStartingChequeNo);
                long lngChequeDetailId = ItemData(cmbChequeNo);
                // The leaf number is parsed from the displayed text, so "000123" gives 123.
                long lngChequeNo = cmnService.J_ReturnInt64Value(cmbChequeNo.Text);
                string strPayeeName = txtPayeeName.Text.Trim();
                double dblAmount = cmnService.J_ReturnDoubleValue(txtChequeAmount.Text);
                DateTime dtToday = DateTime.Today;

                // Words as the country version writes them on a cheque.
                string strAmountInWords;
                // India amounts use the paisa form of words; every other country version uses the
                // international form with the configured currency position.
                if (CP.T_pCountryVersionType == (int)J_CountryVersion.India)
                    strAmountInWords = ChequePrinting.J_Inwords(dblAmount, J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                else
                    strAmountInWords = ChequePrinting.AmountInwordsInternational(dblAmount, CP.T_pCurrencyBeforeAfter).ToUpper();

                dmlService.J_BeginTransaction();

                // The payee is found by an exact match on the trimmed name, with the casing set on
                // the text box.
                long lngPayeeId = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = ?", strPayeeName));
                if (lngPayeeId == 0)
                {
                    if (!dmlService.J_ExecSqlParameters("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME, USER_ID, AC_PAYEE_DEFAULT_FLAG) VALUES (?, ?, ?, 1)",
                                                        strPayeeName, strPayeeName, J_Var.J_pUserId))
                    {
                        dmlService.J_Rollback();
                        return;
                    }
                    // The new payee's ID is taken as the highest PAYEE_ID, read inside the same
                    // transaction right after the insert.
                    lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                    // The payee list kept for the print screens is rebuilt when next needed.
                    dmlService.J_ExecSqlParameters("DELETE FROM " + CP.T_ptblTEMP_PAYEE);
                }

                if (!dmlService.J_ExecSqlParameters("INSERT INTO TRN_CHEQUE_LOG_HEADER (MODULE_AFFECTED, CREATE_DATE, USER_ID) VALUES ('CHEQUE MANUAL', ?, ?)",
                                                    dtToday, J_Var.J_pUserId))
                {
                    dmlService.J_Rollback();
                    return;
                }
                // The detail row links to its log header by reading the highest LOG_HEADER_ID
                // right after inserting the header.
                long lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID");

                // The three writes are joined with ||, so the first one that fails skips the rest
                // and the whole entry is rolled back. The leaf gets the date converted from
                // dd/MM/yyyy, the amount in figures, in words and in comma form, and the manual
                // flag.
                if (!dmlService.J_ExecSqlParameters("INSERT INTO TRN_CHEQUE_LOG_DETAIL (LOG_HEADER_ID, CHEQUE_HEADER_ID, CHEQUE_DETAIL_ID, CHEQUE_NO, STATUS_ID, STATUS, PAYEE_NAME, CHEQUE_AMOUNT) " +
                                                    "VALUES (?, ?, ?, ?, ?, 'SAVE', ?, ?)",
                                                    lngLogHeaderId, lngChequeHeaderId, lngChequeDetailId, lngChequeNo, (int)J_ChequeDetailStatusId.ManualEntry, strPayeeName, dblAmount)
                    || !dmlService.J_ExecSqlParameters("UPDATE TRN_CHEQUE_BOOK_DETAIL SET PAYEE_ID = ?, CHEQUE_DATE = ?, CHEQUE_AMOUNT = ?, CHEQUE_AMOUNT_INWORDS = ?, " +
                                                       "       CHEQUE_AMOUNT_COMMA = ?, CHEQUE_FLAG = ?, REMARKS = ?, CREATE_DATE = ? " +
                                                       "WHERE  CHEQUE_DETAIL_ID = ?",
                                                       lngPayeeId, dtService.J_ConvertddMMyyyy(mskChequeDate.Text), dblAmount, strAmountInWords,
                                                       ChequePrinting.T_CommaSeparatorAmount(dblAmount), CP.MANUAL_CHEQUE, txtRemarks.Text.Trim(), dtToday,
                                                       lngChequeDetailId)
                    || !dmlService.J_ExecSqlParameters("UPDATE TRN_CHEQUE_BOOK_HEADER SET EMPTY_LEAVES = (EMPTY_LEAVES - 1) WHERE CHEQUE_HEADER_ID = ?", lngChequeHeaderId))
                {
                    dmlService.J_Rollback();
                    return;
                }

                dmlService.J_Commit();
                cmnService.J_UserMessage("Information has been recorded.");

                // The same book stays chosen with its remaining leaves.
                txtPayeeName.Text = "";
                txtChequeAmount.Text = "";
                txtRemarks.Text = "";
                // Calling the handler directly refills the leaf list for the same book. The leaf
                // just used now has a payee, so it no longer appears. The date field keeps its
                // value for the next entry.
                cmbStartingChequeNo_SelectedIndexChanged(this, EventArgs.Empty);
                cmbChequeNo.Select();
            }
            catch (Exception ex)
            {
                // Exceptions from any step are also rolled back, and only their message is shown
                // to the user.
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
        /// Adds the entry group to the panel inherited from GenForm and hides the inherited list
        /// and record buttons. It wires Enter-to-Tab on payee and date, and the digit filter on the
        /// amount, which takes at most 15 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbStartingChequeNo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbChequeNo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPayeeName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mskChequeDate = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtChequeAmount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpEntry.SuspendLayout();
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
            // ViewGrid, grpSearchAll: no list on this screen
            // 
            this.ViewGrid.Visible = false;
            this.grpSearchAll.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpEntry);
            this.pnlControls.Controls.SetChildIndex(this.grpEntry, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.cmbAccount);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.cmbStartingChequeNo);
            this.grpEntry.Controls.Add(this.label4);
            this.grpEntry.Controls.Add(this.cmbChequeNo);
            this.grpEntry.Controls.Add(this.label5);
            this.grpEntry.Controls.Add(this.txtPayeeName);
            this.grpEntry.Controls.Add(this.label6);
            this.grpEntry.Controls.Add(this.mskChequeDate);
            this.grpEntry.Controls.Add(this.label7);
            this.grpEntry.Controls.Add(this.txtChequeAmount);
            this.grpEntry.Controls.Add(this.label8);
            this.grpEntry.Controls.Add(this.txtRemarks);
            this.grpEntry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntry.Location = new System.Drawing.Point(174, 60);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(654, 260);
            this.grpEntry.TabIndex = 1;
            this.grpEntry.TabStop = false;
            this.grpEntry.Text = "Manual Cheque";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "Account";
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.Location = new System.Drawing.Point(170, 28);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(460, 23);
            this.cmbAccount.TabIndex = 1;
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "Cheque Book";
            // 
            // cmbStartingChequeNo
            // 
            this.cmbStartingChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartingChequeNo.Location = new System.Drawing.Point(170, 60);
            this.cmbStartingChequeNo.Name = "cmbStartingChequeNo";
            this.cmbStartingChequeNo.Size = new System.Drawing.Size(200, 23);
            this.cmbStartingChequeNo.TabIndex = 3;
            this.cmbStartingChequeNo.SelectedIndexChanged += new System.EventHandler(this.cmbStartingChequeNo_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 21);
            this.label4.TabIndex = 4;
            this.label4.Text = "Cheque No.";
            // 
            // cmbChequeNo
            // 
            this.cmbChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChequeNo.Location = new System.Drawing.Point(170, 92);
            this.cmbChequeNo.Name = "cmbChequeNo";
            this.cmbChequeNo.Size = new System.Drawing.Size(120, 23);
            this.cmbChequeNo.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 21);
            this.label5.TabIndex = 6;
            this.label5.Text = "Payee Name";
            // 
            // txtPayeeName
            // 
            this.txtPayeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayeeName.Location = new System.Drawing.Point(170, 124);
            this.txtPayeeName.MaxLength = 100;
            this.txtPayeeName.Name = "txtPayeeName";
            this.txtPayeeName.Size = new System.Drawing.Size(460, 21);
            this.txtPayeeName.TabIndex = 7;
            this.txtPayeeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 21);
            this.label6.TabIndex = 8;
            this.label6.Text = "Cheque Date";
            // 
            // mskChequeDate
            // 
            this.mskChequeDate.Location = new System.Drawing.Point(170, 156);
            this.mskChequeDate.Mask = "00/00/0000";
            this.mskChequeDate.Name = "mskChequeDate";
            this.mskChequeDate.Size = new System.Drawing.Size(100, 21);
            this.mskChequeDate.TabIndex = 9;
            this.mskChequeDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 21);
            this.label7.TabIndex = 10;
            this.label7.Text = "Cheque Amount";
            // 
            // txtChequeAmount
            // 
            this.txtChequeAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChequeAmount.Location = new System.Drawing.Point(170, 188);
            this.txtChequeAmount.MaxLength = 15;
            this.txtChequeAmount.Name = "txtChequeAmount";
            this.txtChequeAmount.Size = new System.Drawing.Size(120, 21);
            this.txtChequeAmount.TabIndex = 11;
            this.txtChequeAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChequeAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeAmount_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 222);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 21);
            this.label8.TabIndex = 12;
            this.label8.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks.Location = new System.Drawing.Point(170, 220);
            this.txtRemarks.MaxLength = 100;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(460, 21);
            this.txtRemarks.TabIndex = 13;
            // 
            // TrnManualCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "TrnManualCheque";
            this.Text = "Manual Cheques";
            this.Load += new System.EventHandler(this.TrnManualCheque_Load);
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
