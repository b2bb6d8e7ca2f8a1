/*
 * Keeps the cheque books of each account: a list view on the inherited ViewGrid and an entry panel
 * for Add and Edit. The text of lblMode is the shared state: the button handlers set it, and
 * Insert_Update_Delete_Data and ValidateFields branch on it. lngSearchId carries the book being
 * worked on, from ShowRecord or the grid into the save code and back into grid positioning. Load
 * must build strQuery, strOrderBy and strMatrix before the first ShowGrid. Adding, editing and
 * deleting each run inside one transaction that is rolled back when any statement fails.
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
    /// Cheque book entry (Cheques > Cheque Book). A book is entered for an account with its first
    /// cheque number and its number of leaves; one TRN_CHEQUE_BOOK_DETAIL row is created per leaf,
    /// numbered on from the first, blank (PAYEE_ID 0) and available (CHEQUE_FLAG 0), and all leaves
    /// are counted as EMPTY_LEAVES. The print screens offer these leaves. A number already entered
    /// for the same account cannot be entered again. Only a book none of whose leaves has been used
    /// can be deleted, and the numbers of a saved book cannot be edited.
    /// </summary>
    public class TrnChequeBookEntry : ChequePrinting.FormGen.GenListForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbChequeDesign;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox mskEntryDate;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// MaxLength 9 limits the starting number to nine digits, and txtNumber_KeyPress blocks
        /// typed non-digit keys.
        /// </summary>
        private System.Windows.Forms.TextBox txtStartingChequeNo;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// MaxLength 4, so one book can have at most 9999 leaves.
        /// </summary>
        private System.Windows.Forms.TextBox txtNumberOfChequeLeaves;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Read-only and skipped by Tab; only ClearControls and CalculateEndChequeNumber write it.
        /// </summary>
        private System.Windows.Forms.TextBox txtEndChequeNo;
        /// <summary>
        /// The three check boxes are saved as 1 or 0 in BLOCK_CHEQUE_BOOK, ACCOUNT_NO_VISIBLE and
        /// RUBBER_STAMP_VISIBLE, and ShowRecord reads them back as "== 1".
        /// </summary>
        private System.Windows.Forms.CheckBox chkBlockChequeBook;
        private System.Windows.Forms.CheckBox chkAccountNoVisible;
        private System.Windows.Forms.CheckBox chkRubberStampVisible;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        CP ChequePrinting = new CP();

        /// <summary>
        /// The list SELECT without its ORDER BY. It ends in "WHERE 1 = 1" so ShowGrid can append "
        /// AND (...)" whether or not a search is given.
        /// </summary>
        private string strQuery;
        private string strOrderBy;
        /// <summary>
        /// One row per column of the SELECT in strQuery, in the same order: caption, width, a flag,
        /// then alignment.
        /// </summary>
        private string[,] strMatrix = null;

        #endregion Variable Declarations

        public TrnChequeBookEntry()
        {
            InitializeComponent();
        }

        private void TrnChequeBookEntry_Load(object sender, EventArgs e)
        {
            // The mode strings must match exactly the ones Insert_Update_Delete_Data and
            // ValidateFields compare against, or a save does nothing.
            lblMode.Text = "View Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblSearchMode.Text = "Step 1 of 2";

            // When GetSetup returns false the form stays in View Mode, with no accounts, no query
            // and an empty list.
            if (!ChequePrinting.GetSetup())
                return;

            // The two print options of a book are offered only when the preference that uses them
            // is on.
            chkAccountNoVisible.Visible = CP.T_pDisplayAccountNumber == "Yes";
            chkRubberStampVisible.Visible = CP.T_pDisplayRubberStamp == "Yes";

            // Only accounts with BLOCK_ACCOUNT = 0 are listed, so a new book can only be entered
            // for an open account.
            dmlService.J_PopulateComboBox("SELECT MST_ACCOUNT.ACCOUNT_ID, " + CP.T_pACCOUNT_STRING + " " +
                                          "FROM   MST_ACCOUNT, MST_COMPANY, MST_BANK " +
                                          "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                                          "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                                          "AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                                          "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME, MST_BANK.BANK_SHORT_NAME, MST_ACCOUNT.ACCOUNT_NUMBER, MST_ACCOUNT.BRANCH_SHORT_NAME",
                                          ref cmbAccount, J_ComboBoxSelectedIndex.YES);

            ControlVisible(false);
            ClearControls();

            // Width "0" hides CHEQUE_HEADER_ID in the first column. BtnEdit_Click and Delete Mode
            // read the book's id from column 0.
            strMatrix = new string[,]{
                {"ChequeHeaderID",  "0",    "",     "Right",  "",  "",  ""},
                {"Account",         "330",  "S",    "",       "",  "",  ""},
                {"Entry Date",      "80",   "S",    "Center", "",  "",  ""},
                {"Starting No.",    "85",   "S",    "Center", "",  "",  ""},
                {"Ending No.",      "85",   "S",    "Center", "",  "",  ""},
                {"Leaves",          "60",   "S",    "Right",  "",  "",  ""},
                {"Empty Leaves",    "85",   "S",    "Right",  "",  "",  ""},
                {"Cheque Design",   "170",  "S",    "",       "",  "",  ""},
                {"Blocked",         "60",   "S",    "Center", "",  "",  ""}
                                    };

            // Pairs of condition and shown text that J_SQLDBFormat turns into a CASE over
            // BLOCK_CHEQUE_BOOK, so the Blocked column reads Yes or No.
            string[,] strBlocked = { { "TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 1", "F", "Yes", "T" },
                                     { "TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0", "F", "No", "T" } };

            strOrderBy = "MST_COMPANY.COMPANY_SHORT_NAME, MST_ACCOUNT.ACCOUNT_NUMBER, TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO ";
            // END_CHEQUE_NO uses the same start + count - 1 rule as CalculateEndChequeNumber,
            // padded to six digits. The LEFT JOIN keeps a book whose CHEQUE_DESIGN_ID matches no
            // design, with a blank design column. The joins are nested in parentheses, as Access
            // SQL requires for chained joins.
            strQuery = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID AS CHEQUE_HEADER_ID, "
                     + "       " + CP.T_pACCOUNT_STRING + ", "
                     + "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE, "
                     + "       FORMAT(CSTR(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO),'000000') AS STARTING_CHEQUE_NO, "
                     + "       FORMAT(CSTR(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES - 1),'000000') AS END_CHEQUE_NO, "
                     + "       TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES AS NUMBER_OF_CHEQUES, "
                     + "       TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES AS EMPTY_LEAVES, "
                     + "       MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER AS CHEQUE_DESIGN_IDENTIFIER, "
                     + "       " + cmnService.J_SQLDBFormat(strBlocked, J_SQLColFormat.Case_End) + " AS BLOCK_CHEQUE_BOOK "
                     + "FROM  ((((TRN_CHEQUE_BOOK_HEADER "
                     + "INNER JOIN MST_ACCOUNT ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) "
                     + "INNER JOIN MST_COMPANY ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) "
                     + "INNER JOIN MST_BANK    ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) "
                     + "LEFT JOIN MST_CHEQUE_DESIGN ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID = MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID) "
                     + "WHERE  1 = 1 ";

            // The grid is loaded before blnSearchAll is set, so the placeholder text set by
            // ClearControls does not run a search.
            ShowGrid("");

            lblTitle.Text = "Cheque Book Entry";
            ViewGrid_Click(sender, e);

            blnSearchAll = true;
        }

        #region Buttons

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Add Mode is what Insert_Update_Delete_Data and ValidateFields check to insert a
                // new book and to run the number and overlap checks.
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "Step 2 of 2";

                ViewGrid.Visible = false;
                ControlVisible(true);
                // ClearControls runs before EnableNumbers(true) so the account and number boxes
                // come back enabled and empty after an Edit has locked them.
                ClearControls();
                EnableNumbers(true);

                cmbAccount.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        protected override void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row there is no CHEQUE_HEADER_ID to load.
                if (GridHasRow())
                {
                    ControlVisible(true);
                    ClearControls();

                    // Column 0 of the grid holds CHEQUE_HEADER_ID. A book that cannot be loaded
                    // sends the user back to the list.
                    if (!ShowRecord(cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0])))
                    {
                        ControlVisible(false);
                        // With no list dataset loaded there is no row to return to.
                        if (dsetGridClone == null)
                            return;

                        // When the book was missing, ShowRecord has already set lngSearchId to 0
                        // and reloaded the list, so this positions against the fresh data.
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
                        return;
                    }

                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "Step 2 of 2";
                    ViewGrid.Visible = false;

                    // The account and the numbers of a saved book stay as they are; its leaves
                    // already carry them.
                    EnableNumbers(false);
                    // Focus goes to the first field that is still editable.
                    cmbChequeDesign.Select();
                }
                else
                    cmnService.J_UserMessage("Record not found");
            }
            catch (Exception exp)
            {
                ControlVisible(false);
                cmnService.J_UserMessage(exp.Message);
            }
        }

        protected override void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The return to the list happens before positioning, so the grid is visible when
                // its row is selected.
                BackToList();

                // A book that is no longer listed moves the focus to Add.
                if (!dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId))
                    BtnAdd.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        #endregion Buttons

        #region Entry fields

        /// <summary>
        /// Runs each time the account changes, including from ClearControls and ShowRecord. It
        /// rebuilds the design list, so a design must be selected after the account, never before.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designs offered are those of the account's bank; index 0 means no design yet
            // (the print screens then refuse to print from the book).
            dmlService.J_PopulateComboBoxParameters(
                "SELECT CHEQUE_DESIGN_ID, CHEQUE_DESIGN_IDENTIFIER FROM MST_CHEQUE_DESIGN " +
                "WHERE  BANK_ID = (SELECT BANK_ID FROM MST_ACCOUNT WHERE ACCOUNT_ID = ?) AND FORMAT_OBSOLETE = 0 " +
                "ORDER BY CHEQUE_DESIGN_IDENTIFIER",
                ref cmbChequeDesign, (long)Support.GetItemData(cmbAccount, Math.Max(cmbAccount.SelectedIndex, 0)));

            // A bank with a single design gets it chosen.
            if (cmbChequeDesign.Items.Count == 2)
                cmbChequeDesign.SelectedIndex = 1;
        }

        /// <summary>
        /// Both number boxes share this handler, so the end number follows an edit to either one.
        /// </summary>
        private void txtNumber_TextChanged(object sender, EventArgs e)
        {
            CalculateEndChequeNumber();
        }

        /// <summary>
        /// The date box shares Control_KeyPress, so keys other than filtered characters get the
        /// same handling on every field.
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Cheque numbers and leaf counts are whole numbers.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            else
                Control_KeyPress(sender, e);
        }

        /// <summary>
        /// The end number is start + leaves - 1: start 100001 with 25 leaves ends at 100025. Either
        /// input zero or less shows 0.
        /// </summary>
        private void CalculateEndChequeNumber()
        {
            long lngStartChequeNo = cmnService.J_ReturnInt64Value(txtStartingChequeNo.Text);
            long lngNumberOfLeaves = cmnService.J_ReturnInt64Value(txtNumberOfChequeLeaves.Text);

            // The format pads to six digits: start 123 with 2 leaves shows 000124. A start of more
            // than six digits shows all of its digits.
            if (lngStartChequeNo <= 0 || lngNumberOfLeaves <= 0)
                txtEndChequeNo.Text = "0";
            else
                txtEndChequeNo.Text = string.Format("{0:000000}", lngStartChequeNo + lngNumberOfLeaves - 1);
        }

        /// <summary>
        /// The account, starting number and leaf count are locked together. The Edit Mode UPDATE
        /// writes only the design, date and flags, so any change to these three would not be saved.
        /// </summary>
        private void EnableNumbers(bool bEnabled)
        {
            cmbAccount.Enabled = bEnabled;
            txtStartingChequeNo.Enabled = bEnabled;
            txtNumberOfChequeLeaves.Enabled = bEnabled;
        }

        #endregion Entry fields

        #region GenTask Methods

        /// <summary>
        /// Setting the search box to its placeholder fires TextChanged, which ignores the
        /// placeholder. The entry date starts at today.
        /// </summary>
        protected override void ClearControls()
        {
            ErrProvider.Clear();

            // ShowGrid's search is driven from this box, so it is reset together with the entry
            // fields.
            txtSearchAll.Text = CP.T_pSearchAllText;
            txtSearchAll.ForeColor = Color.Silver;
            txtSearchAll.BackColor = Color.AliceBlue;

            // Index 0 is the placeholder. Selecting it fires cmbAccount_SelectedIndexChanged,
            // which reloads the designs, so the design combo is reset on the next line, after that
            // reload. The Count guards cover empty combos, such as when no account exists.
            if (cmbAccount.Items.Count > 0) cmbAccount.SelectedIndex = 0;
            if (cmbChequeDesign.Items.Count > 0) cmbChequeDesign.SelectedIndex = 0;
            // Quoting the slashes keeps them literal whatever the culture's date separator is, so
            // the text fits the 00/00/0000 mask.
            mskEntryDate.Text = DateTime.Today.ToString("dd'/'MM'/'yyyy");
            txtStartingChequeNo.Text = "";
            txtNumberOfChequeLeaves.Text = "";
            txtEndChequeNo.Text = "0";
            chkBlockChequeBook.Checked = false;
            chkAccountNoVisible.Checked = false;
            chkRubberStampVisible.Checked = false;
        }

        /// <summary>
        /// Lists the cheque books; a search text narrows the list to the books whose account
        /// number, account holder or starting number holds it.
        /// </summary>
        protected override void ShowGrid(string strSearch)
        {
            // The previous dataset is cleared before it is replaced by the new query's result.
            if (dsetGridClone != null)
                dsetGridClone.Clear();
            if (strSearch == "")
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + "ORDER BY " + strOrderBy, strMatrix);
            else
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + " AND (MST_ACCOUNT.ACCOUNT_NUMBER LIKE ? OR MST_COMPANY.COMPANY_NAME LIKE ? OR CSTR(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO) LIKE ?) ORDER BY " + strOrderBy, strMatrix,
                    "%" + strSearch + "%", "%" + strSearch + "%", "%" + strSearch + "%");
        }

        /// <summary>
        /// Fills the entry fields from one header row and returns true. It returns false on a null
        /// dataset, a missing row or an exception, and BtnEdit_Click then hides the entry panel
        /// again.
        /// </summary>
        private bool ShowRecord(long Id)
        {
            try
            {
                DataSet dsShow = dmlService.J_ExecSqlReturnDataSetParameters("SELECT ACCOUNT_ID, CHEQUE_DESIGN_ID, " +
                                                                             cmnService.J_SQLDBFormat("ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE, " +
                                                                             "STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, BLOCK_CHEQUE_BOOK, ACCOUNT_NO_VISIBLE, RUBBER_STAMP_VISIBLE " +
                                                                             "FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = ?", Id);
                // A null dataset returns false without a message of its own here.
                if (dsShow == null)
                    return false;

                if (dsShow.Tables[0].Rows.Count == 0)
                {
                    cmnService.J_UserMessage("Data does not exist");
                    // The book is gone, so the stale id is dropped and the list is reloaded
                    // without it.
                    lngSearchId = 0;
                    ShowGrid("");
                    return false;
                }

                DataRow drShow = dsShow.Tables[0].Rows[0];
                // Set only once the row is found. The Edit Mode UPDATE uses this id as its key.
                lngSearchId = Id;

                // The account must be selected first: selecting it reloads cmbChequeDesign, which
                // would otherwise wipe the design selected on the next line.
                SelectItem(cmbAccount, cmnService.J_NullToZero(drShow["ACCOUNT_ID"]));
                SelectItem(cmbChequeDesign, cmnService.J_NullToZero(drShow["CHEQUE_DESIGN_ID"]));
                mskEntryDate.Text = Convert.ToString(drShow["ENTRY_DATE"]);
                txtStartingChequeNo.Text = string.Format("{0:000000}", cmnService.J_NullToZero(drShow["STARTING_CHEQUE_NO"]));
                // Setting this text fires txtNumber_TextChanged, so the end number is recalculated
                // and shown.
                txtNumberOfChequeLeaves.Text = Convert.ToString(cmnService.J_NullToZero(drShow["NUMBER_OF_CHEQUES"]));
                chkBlockChequeBook.Checked = cmnService.J_NullToZero(drShow["BLOCK_CHEQUE_BOOK"]) == 1;
                chkAccountNoVisible.Checked = cmnService.J_NullToZero(drShow["ACCOUNT_NO_VISIBLE"]) == 1;
                chkRubberStampVisible.Checked = cmnService.J_NullToZero(drShow["RUBBER_STAMP_VISIBLE"]) == 1;
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Selects the combo item whose ItemData is lngId (the placeholder when none is).
        /// </summary>
        private void SelectItem(ComboBox cmbCombo, long lngId)
        {
            // A linear scan in which the first item with matching ItemData wins. A design not
            // among the account's listed designs, such as an obsolete one, falls to the
            // placeholder below.
            for (int intIndex = 0; intIndex < cmbCombo.Items.Count; intIndex++)
            {
                if (Support.GetItemData(cmbCombo, intIndex) == lngId)
                {
                    cmbCombo.SelectedIndex = intIndex;
                    return;
                }
            }
            if (cmbCombo.Items.Count > 0) cmbCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// An account, a valid entry date, a first number and a number of leaves are needed. In
        /// Add Mode no number of the new book may already be entered for the same account (other
        /// accounts may hold the same numbers).
        /// </summary>
        private bool ValidateFields()
        {
            ErrProvider.Clear();

            // Index 0 is the placeholder, and -1 means nothing is selected; both count as blank.
            if (cmbAccount.SelectedIndex <= 0)
            {
                ErrProvider.SetError(cmbAccount, "Account - cannot be blank");
                cmnService.J_UserMessage("Account - cannot be blank");
                cmbAccount.Select();
                return false;
            }
            if (!dtService.J_IsDateValid(mskEntryDate))
            {
                ErrProvider.SetError(mskEntryDate, "Entry Date - invalid");
                cmnService.J_UserMessage("Entry Date - invalid");
                mskEntryDate.Select();
                return false;
            }

            // Edit Mode locks the numbers, so their checks and the overlap query apply only to a
            // new book.
            if (lblMode.Text != "Add Mode")
                return true;

            long lngStartChequeNo = cmnService.J_ReturnInt64Value(txtStartingChequeNo.Text);
            long lngNumberOfLeaves = cmnService.J_ReturnInt64Value(txtNumberOfChequeLeaves.Text);

            if (lngStartChequeNo <= 0)
            {
                ErrProvider.SetError(txtStartingChequeNo, "Starting Cheque No. - cannot be blank");
                cmnService.J_UserMessage("Starting Cheque No. - cannot be blank");
                txtStartingChequeNo.Select();
                return false;
            }
            if (lngNumberOfLeaves <= 0)
            {
                ErrProvider.SetError(txtNumberOfChequeLeaves, "Number of Cheque Leaves - cannot be blank");
                cmnService.J_UserMessage("Number of Cheque Leaves - cannot be blank");
                txtNumberOfChequeLeaves.Select();
                return false;
            }

            // Counts existing leaves of the same account whose numbers fall in the new range. If
            // leaves 100001–100025 exist and the new book starts at 100020 with 10 leaves, the
            // range 100020–100029 gives a count of 6, and the message reports 6.
            object objCount = dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL, TRN_CHEQUE_BOOK_HEADER " +
                                                                         "WHERE  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID " +
                                                                         "AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = ? " +
                                                                         "AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO >= ? AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO <= ?",
                                                                         (long)Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex), lngStartChequeNo, lngStartChequeNo + lngNumberOfLeaves - 1);
            if (cmnService.J_NullToZero(objCount) > 0)
            {
                ErrProvider.SetError(txtStartingChequeNo, "Cheque No. already entered for this Account");
                // The end of the range comes from txtEndChequeNo, which CalculateEndChequeNumber
                // keeps equal to start + leaves - 1.
                cmnService.J_UserMessage("Cheque No. " + string.Format("{0:000000}", lngStartChequeNo) + " to " + txtEndChequeNo.Text +
                                         " - " + cmnService.J_NullToZero(objCount) + " of these Cheque Nos. have already been entered for this Account", MessageBoxIcon.Exclamation);
                txtStartingChequeNo.Select();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the save for the current lblMode. Add inserts a header and its leaves, Edit updates
        /// the header, and Delete removes an unused book. Any other mode text does nothing.
        /// </summary>
        protected override void Insert_Update_Delete_Data()
        {
            try
            {
                switch (lblMode.Text)
                {
                    case "Add Mode":
                    {
                        if (!ValidateFields()) return;
                        // A true result ends the save before anything is written.
                        if (cmnService.J_SaveConfirmationMessage(ref txtStartingChequeNo)) return;

                        long lngStartChequeNo = cmnService.J_ReturnInt64Value(txtStartingChequeNo.Text);
                        long lngNumberOfLeaves = cmnService.J_ReturnInt64Value(txtNumberOfChequeLeaves.Text);

                        // One transaction covers the header and every leaf, so a failed leaf
                        // insert also removes the header.
                        dmlService.J_BeginTransaction();

                        // Every leaf is empty, so EMPTY_LEAVES starts at the number of leaves.
                        if (!dmlService.J_ExecSqlParameters("INSERT INTO TRN_CHEQUE_BOOK_HEADER (ACCOUNT_ID, CHEQUE_DESIGN_ID, TEMP_CHEQUE_DESIGN_ID, ENTRY_DATE, " +
                                                            "STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES, BLOCK_CHEQUE_BOOK, ACCOUNT_NO_VISIBLE, RUBBER_STAMP_VISIBLE) " +
                                                            "VALUES (?, ?, 0, ?, ?, ?, ?, ?, ?, ?)",
                                                            (long)Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex),
                                                            (long)Support.GetItemData(cmbChequeDesign, Math.Max(cmbChequeDesign.SelectedIndex, 0)),
                                                            dtService.J_ConvertddMMyyyy(mskEntryDate.Text),
                                                            lngStartChequeNo, lngNumberOfLeaves, lngNumberOfLeaves,
                                                            chkBlockChequeBook.Checked ? 1 : 0, chkAccountNoVisible.Checked ? 1 : 0, chkRubberStampVisible.Checked ? 1 : 0))
                        {
                            dmlService.J_Rollback();
                            cmbAccount.Select();
                            return;
                        }

                        // The new book's id, read inside the same transaction.
                        lngSearchId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_BOOK_HEADER", "CHEQUE_HEADER_ID");

                        // One blank, available leaf per cheque, numbered on from the first.
                        for (long lngLeaf = 1; lngLeaf <= lngNumberOfLeaves; lngLeaf++)
                        {
                            // Leaf k gets SL_NO k and number start + k - 1: start 100001 with 3
                            // leaves writes 100001, 100002 and 100003, all under the id read just
                            // above.
                            if (!dmlService.J_ExecSqlParameters("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, PAYEE_ID, CHEQUE_FLAG) VALUES (?, ?, ?, 0, ?)",
                                                                lngSearchId, lngLeaf, lngStartChequeNo + lngLeaf - 1, J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE))
                            {
                                dmlService.J_Rollback();
                                cmbAccount.Select();
                                return;
                            }
                        }

                        // The form stays in Add Mode with the fields cleared, ready for the next
                        // book.
                        dmlService.J_Commit();
                        ClearControls();
                        cmnService.J_UserMessage("Information has been recorded.");
                        cmbAccount.Select();
                        break;
                    }

                    case "Edit Mode":
                    {
                        if (!ValidateFields()) return;
                        if (cmnService.J_SaveConfirmationMessage(ref txtStartingChequeNo)) return;

                        dmlService.J_BeginTransaction();

                        // Only the design, entry date and three flags change. The account, numbers
                        // and leaf rows are left as they are.
                        if (!dmlService.J_ExecSqlParameters("UPDATE TRN_CHEQUE_BOOK_HEADER SET CHEQUE_DESIGN_ID = ?, ENTRY_DATE = ?, BLOCK_CHEQUE_BOOK = ?, " +
                                                            "ACCOUNT_NO_VISIBLE = ?, RUBBER_STAMP_VISIBLE = ? WHERE CHEQUE_HEADER_ID = ?",
                                                            (long)Support.GetItemData(cmbChequeDesign, Math.Max(cmbChequeDesign.SelectedIndex, 0)),
                                                            dtService.J_ConvertddMMyyyy(mskEntryDate.Text),
                                                            chkBlockChequeBook.Checked ? 1 : 0, chkAccountNoVisible.Checked ? 1 : 0, chkRubberStampVisible.Checked ? 1 : 0,
                                                            lngSearchId))
                        {
                            dmlService.J_Rollback();
                            cmbChequeDesign.Select();
                            return;
                        }

                        dmlService.J_Commit();

                        // Back to the list, on the edited book.
                        BackToList();
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
                        break;
                    }

                    case "Delete Mode":
                    {
                        // The id comes from the selected grid row, not from ShowRecord, because
                        // Delete Mode works from the list without loading the book.
                        lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

                        // A book with a leaf printed, written, cancelled or queued for printing stays.
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = ? AND (CHEQUE_FLAG <> 0 OR PAYEE_ID <> 0)", lngSearchId)) > 0
                            || cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE CHEQUE_BOOK_HEADER_ID = ?", lngSearchId)) > 0)
                        {
                            cmnService.J_UserMessage("The Cheque Book cannot be deleted [Cheques of this Cheque Book have been used]");
                            // The mode goes back to View Mode on every early exit, so a later save
                            // cannot repeat the delete.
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

                        // The leaves are deleted before their header. The || short-circuits, so
                        // when the leaf delete fails the header delete is not attempted and both
                        // are rolled back.
                        if (!dmlService.J_ExecSqlParameters("DELETE FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_HEADER_ID = ?", lngSearchId)
                            || !dmlService.J_ExecSqlParameters("DELETE FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = ?", lngSearchId))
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
                // Any exception in the switch rolls back before the message is shown, so a
                // half-written book or deletion is not committed.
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
        /// Creates only the entry group's controls. The buttons, grid, search box and panels are
        /// inherited, and here they only get their events wired. Both number boxes share
        /// txtNumber_TextChanged and txtNumber_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbChequeDesign = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mskEntryDate = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtStartingChequeNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNumberOfChequeLeaves = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEndChequeNo = new System.Windows.Forms.TextBox();
            this.chkBlockChequeBook = new System.Windows.Forms.CheckBox();
            this.chkAccountNoVisible = new System.Windows.Forms.CheckBox();
            this.chkRubberStampVisible = new System.Windows.Forms.CheckBox();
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
            this.grpEntry.Controls.Add(this.cmbAccount);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.cmbChequeDesign);
            this.grpEntry.Controls.Add(this.label4);
            this.grpEntry.Controls.Add(this.mskEntryDate);
            this.grpEntry.Controls.Add(this.label5);
            this.grpEntry.Controls.Add(this.txtStartingChequeNo);
            this.grpEntry.Controls.Add(this.label6);
            this.grpEntry.Controls.Add(this.txtNumberOfChequeLeaves);
            this.grpEntry.Controls.Add(this.label7);
            this.grpEntry.Controls.Add(this.txtEndChequeNo);
            this.grpEntry.Controls.Add(this.chkBlockChequeBook);
            this.grpEntry.Controls.Add(this.chkAccountNoVisible);
            this.grpEntry.Controls.Add(this.chkRubberStampVisible);
            this.grpEntry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntry.Location = new System.Drawing.Point(174, 60);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(654, 290);
            this.grpEntry.TabIndex = 1;
            this.grpEntry.TabStop = false;
            this.grpEntry.Text = "Cheque Book";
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
            this.label3.Text = "Cheque Design";
            // 
            // cmbChequeDesign
            // 
            this.cmbChequeDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChequeDesign.Location = new System.Drawing.Point(170, 60);
            this.cmbChequeDesign.Name = "cmbChequeDesign";
            this.cmbChequeDesign.Size = new System.Drawing.Size(300, 23);
            this.cmbChequeDesign.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 21);
            this.label4.TabIndex = 4;
            this.label4.Text = "Entry Date";
            // 
            // mskEntryDate
            // 
            this.mskEntryDate.Location = new System.Drawing.Point(170, 92);
            this.mskEntryDate.Mask = "00/00/0000";
            this.mskEntryDate.Name = "mskEntryDate";
            this.mskEntryDate.Size = new System.Drawing.Size(100, 21);
            this.mskEntryDate.TabIndex = 5;
            this.mskEntryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 21);
            this.label5.TabIndex = 6;
            this.label5.Text = "Starting Cheque No.";
            // 
            // txtStartingChequeNo
            // 
            this.txtStartingChequeNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartingChequeNo.Location = new System.Drawing.Point(170, 124);
            this.txtStartingChequeNo.MaxLength = 9;
            this.txtStartingChequeNo.Name = "txtStartingChequeNo";
            this.txtStartingChequeNo.Size = new System.Drawing.Size(100, 21);
            this.txtStartingChequeNo.TabIndex = 7;
            this.txtStartingChequeNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartingChequeNo.TextChanged += new System.EventHandler(this.txtNumber_TextChanged);
            this.txtStartingChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 21);
            this.label6.TabIndex = 8;
            this.label6.Text = "Number of Leaves";
            // 
            // txtNumberOfChequeLeaves
            // 
            this.txtNumberOfChequeLeaves.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumberOfChequeLeaves.Location = new System.Drawing.Point(170, 156);
            this.txtNumberOfChequeLeaves.MaxLength = 4;
            this.txtNumberOfChequeLeaves.Name = "txtNumberOfChequeLeaves";
            this.txtNumberOfChequeLeaves.Size = new System.Drawing.Size(100, 21);
            this.txtNumberOfChequeLeaves.TabIndex = 9;
            this.txtNumberOfChequeLeaves.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumberOfChequeLeaves.TextChanged += new System.EventHandler(this.txtNumber_TextChanged);
            this.txtNumberOfChequeLeaves.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 21);
            this.label7.TabIndex = 10;
            this.label7.Text = "Ending Cheque No.";
            // 
            // txtEndChequeNo
            // 
            this.txtEndChequeNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndChequeNo.Location = new System.Drawing.Point(170, 188);
            this.txtEndChequeNo.Name = "txtEndChequeNo";
            this.txtEndChequeNo.ReadOnly = true;
            this.txtEndChequeNo.Size = new System.Drawing.Size(100, 21);
            this.txtEndChequeNo.TabIndex = 11;
            this.txtEndChequeNo.TabStop = false;
            this.txtEndChequeNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkBlockChequeBook
            // 
            this.chkBlockChequeBook.Location = new System.Drawing.Point(170, 220);
            this.chkBlockChequeBook.Name = "chkBlockChequeBook";
            this.chkBlockChequeBook.Size = new System.Drawing.Size(200, 21);
            this.chkBlockChequeBook.TabIndex = 12;
            this.chkBlockChequeBook.Text = "Block Cheque Book";
            // 
            // chkAccountNoVisible
            // 
            this.chkAccountNoVisible.Location = new System.Drawing.Point(170, 246);
            this.chkAccountNoVisible.Name = "chkAccountNoVisible";
            this.chkAccountNoVisible.Size = new System.Drawing.Size(200, 21);
            this.chkAccountNoVisible.TabIndex = 13;
            this.chkAccountNoVisible.Text = "Print Account No.";
            // 
            // chkRubberStampVisible
            // 
            this.chkRubberStampVisible.Location = new System.Drawing.Point(400, 246);
            this.chkRubberStampVisible.Name = "chkRubberStampVisible";
            this.chkRubberStampVisible.Size = new System.Drawing.Size(200, 21);
            this.chkRubberStampVisible.TabIndex = 14;
            this.chkRubberStampVisible.Text = "Print Rubber Stamp";
            // 
            // TrnChequeBookEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "TrnChequeBookEntry";
            this.Text = "Cheque Book Entry";
            this.Load += new System.EventHandler(this.TrnChequeBookEntry_Load);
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
