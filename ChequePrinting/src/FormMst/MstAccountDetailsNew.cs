/*
 * Runs one list-and-entry screen for accounts on top of GenListForm's shared button, search and
 * grid handlers. Load builds the list query and the grid layout once; Add and Edit swap the grid
 * for the entry panel and set lblMode, whose text is what Insert_Update_Delete_Data switches on
 * when Save or Delete reaches it. A save validates, copies a newly picked stamp image, then writes
 * the holder, the account and the holders' account counts inside one transaction. A committed edit
 * or delete returns to the reloaded list, while a committed add clears the panel for the next
 * entry. lngSearchId carries the chosen account between the grid, ShowRecord and the writes; the
 * three subclasses at the end differ only in form name.
 */
#region "Imports"

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ChequePrinting.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

#endregion

namespace ChequePrinting.FormMst
{
    /// <summary>
    /// Account setup (Setup > Account Setup, "Account Details"). One screen holds what the cheque
    /// screens join for an account: the account holder (MST_COMPANY), the bank (MST_BANK, chosen
    /// from the bank master) and the account itself (MST_ACCOUNT, with its type from
    /// MST_ACCOUNT_TYPE). The holder is found by name: a new name adds a holder, a known one is
    /// updated. With the rubber stamp preference on, the account also keeps its stamp image, which
    /// is copied into the scanned images folder, and its size in millimetres.
    /// </summary>
    public class MstAccountDetailsNew : ChequePrinting.FormGen.GenListForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpCompany;
        private System.Windows.Forms.GroupBox grpAccount;
        private System.Windows.Forms.GroupBox grpRubberStamp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCompanyShortName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtResponsiblePerson;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDesignation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAccountNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbAccountType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtBranchName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtBranchShortName;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Masked as 00/00/0000; ShowRecord fills it from a date the query formats as day, month,
        /// year, and the save reads it back through J_ConvertddMMyyyy.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mskDateOfOpening;
        private System.Windows.Forms.CheckBox chkBlockAccount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSignatory;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtRubberStampPath;
        private System.Windows.Forms.Button btnRubberStamp;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtRubberStampHeight;
        private System.Windows.Forms.TextBox txtRubberStampWidth;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        /// <summary>
        /// Used only for GetSetup at load; every other setting is read from static members of CP.
        /// </summary>
        CP ChequePrinting = new CP();

        private string strSQL;
        /// <summary>
        /// The list query, built at load and ending in WHERE 1 = 1 so ShowGrid can append either an
        /// AND search condition or the ORDER BY straight after it.
        /// </summary>
        private string strQuery;
        private string strOrderBy;
        /// <summary>
        /// Grid column layout handed to J_ShowDataInGridParameters on every listing, one row per
        /// selected column in query order.
        /// </summary>
        private string[,] strMatrix = null;
        /// <summary>
        /// The account holder the loaded account had, so its count of accounts is set again when
        /// an edit moves the account to another holder.
        /// </summary>
        private long lngOldCompanyId = 0;
        /// <summary>
        /// The stamp image picked by the user (full path); empty when the stored one is kept.
        /// </summary>
        private string strRubberStampSource = "";

        #endregion Variable Declarations

        public MstAccountDetailsNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// blnSearchAll is set only at the very end, so the TextChanged events raised while
        /// ClearControls writes the placeholder and the first list is shown run no search.
        /// </summary>
        private void MstAccountDetailsNew_Load(object sender, EventArgs e)
        {
            lblMode.Text = "View Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblSearchMode.Text = "Step 1 of 2";

            // When the setup cannot be read the load stops here: the query and layout are never
            // built and blnSearchAll stays false, so the search box does nothing.
            if (!ChequePrinting.GetSetup())
                return;

            // The stamp group shows only when the preference text is exactly "Yes"; the stamp size
            // fields are still saved from their defaults when it is hidden.
            grpRubberStamp.Visible = (CP.T_pDisplayRubberStamp == "Yes");

            ControlVisible(false);
            // ClearControls also fills the bank and account type combos and puts the placeholder
            // into the search box.
            ClearControls();

            // Heading, width and further settings per column; AccountID has width 0 yet stays
            // column 0, which is where every handler reads the account id from.
            strMatrix = new string[,]{
                {"AccountID",           "0",    "",     "Right",  "",  "",  ""},
                {"Account Holder",      "250",  "S",    "",       "",  "",  ""},
                {"Account Number",      "150",  "S",    "",       "",  "",  ""},
                {"Bank",                "200",  "S",    "",       "",  "",  ""},
                {"Branch",              "180",  "S",    "",       "",  "",  ""},
                {"Account Type",        "100",  "S",    "",       "",  "",  ""},
                {"Blocked",             "60",   "S",    "Center", "",  "",  ""}
                                    };

            // Condition and display pairs for J_SQLDBFormat's Case_End form, so the Blocked column
            // reads Yes for BLOCK_ACCOUNT = 1 and an empty string for 0.
            string[,] strBlock = new string[,]{{"MST_ACCOUNT.BLOCK_ACCOUNT = 0", "T", "''", "F"},
                                               {"MST_ACCOUNT.BLOCK_ACCOUNT = 1", "T", "Yes", "T"}};

            strOrderBy = "MST_COMPANY.COMPANY_NAME, MST_ACCOUNT.ACCOUNT_NUMBER ";
            // Inner joins list only accounts whose holder and bank rows exist; the left join keeps
            // accounts with no type, shown with a blank type.
            strQuery = "SELECT MST_ACCOUNT.ACCOUNT_ID             AS ACCOUNT_ID, "
                     + "       MST_COMPANY.COMPANY_NAME           AS COMPANY_NAME, "
                     + "       MST_ACCOUNT.ACCOUNT_NUMBER         AS ACCOUNT_NUMBER, "
                     + "       MST_BANK.BANK_NAME                 AS BANK_NAME, "
                     + "       MST_ACCOUNT.BRANCH_NAME            AS BRANCH_NAME, "
                     + "       MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC AS ACCOUNT_TYPE_DESC, "
                     + "       " + cmnService.J_SQLDBFormat(strBlock, J_SQLColFormat.Case_End) + " AS BLOCK_ACCOUNT "
                     + "FROM   (((MST_ACCOUNT "
                     + "INNER JOIN MST_COMPANY ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) "
                     + "INNER JOIN MST_BANK ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) "
                     + "LEFT JOIN MST_ACCOUNT_TYPE ON MST_ACCOUNT.ACCOUNT_TYPE_ID = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) "
                     + "WHERE  1 = 1 ";

            ShowGrid("");

            lblTitle.Text = "Account Details";
            // Picks up the first row's id into lngSearchId, or puts the focus on Add when nothing
            // is listed.
            ViewGrid_Click(sender, e);

            blnSearchAll = true;
        }

        #region Buttons

        /// <summary>
        /// Add Mode is what Insert_Update_Delete_Data reads to insert; ClearControls runs after the
        /// panel is shown so the combos are refilled and lngOldCompanyId and the picked image are
        /// reset.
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

                txtCompanyName.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        /// <summary>
        /// ClearControls runs before ShowRecord because it refills the bank and type combos that
        /// ShowRecord then selects in; it also resets lngOldCompanyId, which ShowRecord sets again
        /// from the loaded row.
        /// </summary>
        protected override void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (GridHasRow())
                {
                    ControlVisible(true);
                    ClearControls();

                    // Column 0 of the grid holds ACCOUNT_ID. An account that cannot be loaded sends the
                    // user back to the list.
                    if (!ShowRecord(cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0])))
                    {
                        ControlVisible(false);
                        if (dsetGridClone == null)
                            return;

                        // ShowRecord has already set lngSearchId to 0 and reloaded the list when
                        // the account was gone, so the grid is placed on whatever that id matches.
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "ACCOUNT_ID", lngSearchId);
                        return;
                    }

                    // The mode changes only after a successful load, so a failed load leaves the
                    // screen in View Mode and Save does nothing.
                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "Step 2 of 2";
                    ViewGrid.Visible = false;
                    txtCompanyName.Select();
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
                // BackToList also resets the search box to its placeholder and lists every
                // account, so any search text is dropped.
                BackToList();

                // An account that is no longer listed moves the focus to Add.
                if (!dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "ACCOUNT_ID", lngSearchId))
                    BtnAdd.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }

        #endregion Buttons

        /// <summary>
        /// The full path is kept for CopyRubberStamp while only the file name goes into the box and
        /// so into RUBBER_STAMP_PATH; picking a file named stamp1.png stores "stamp1.png".
        /// </summary>
        private void btnRubberStamp_Click(object sender, EventArgs e)
        {
            string strFile = cmnService.J_OpenFileDialog("Image Files (*.jpg;*.jpeg;*.bmp;*.gif;*.png)|*.jpg;*.jpeg;*.bmp;*.gif;*.png", "*.jpg", "Rubber Stamp Image");
            // A cancelled dialog keeps the earlier choice and the stored name.
            if (strFile == null || strFile.Trim() == "")
                return;

            strRubberStampSource = strFile;
            txtRubberStampPath.Text = Path.GetFileName(strFile);
        }

        /// <summary>
        /// Enter moves to the next field; digits, the dot and control keys such as Backspace pass;
        /// every other key is dropped. The text is turned into a number by J_ReturnDoubleValue at
        /// save.
        /// </summary>
        private void Decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == (long)Keys.Enter)
                SendKeys.Send("{tab}");
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        #region GenTask Methods

        /// <summary>
        /// The bank and account type combos are filled again, so a bank added meanwhile on the bank
        /// master is offered. Setting the search box to its placeholder fires TextChanged, which
        /// ignores the placeholder.
        /// </summary>
        protected override void ClearControls()
        {
            ErrProvider.Clear();

            txtSearchAll.Text = CP.T_pSearchAllText;
            txtSearchAll.ForeColor = Color.Silver;
            txtSearchAll.BackColor = Color.AliceBlue;

            // Index 0 of each combo is read as no choice: ValidateFields rejects it for the bank
            // and the save writes a null type for it.
            dmlService.J_PopulateComboBox("SELECT BANK_ID, BANK_NAME FROM MST_BANK ORDER BY BANK_NAME", ref cmbBank, J_ComboBoxSelectedIndex.YES);
            dmlService.J_PopulateComboBox("SELECT ACCOUNT_TYPE_ID, ACCOUNT_TYPE_DESC FROM MST_ACCOUNT_TYPE ORDER BY ACCOUNT_TYPE_DESC", ref cmbAccountType, J_ComboBoxSelectedIndex.YES);

            txtCompanyName.Text = "";
            txtCompanyShortName.Text = "";
            txtResponsiblePerson.Text = "";
            txtDesignation.Text = "";
            txtAccountNumber.Text = "";
            txtBranchName.Text = "";
            txtBranchShortName.Text = "";
            mskDateOfOpening.Text = "";
            txtSignatory.Text = "";
            txtRemarks.Text = "";
            chkBlockAccount.Checked = false;
            txtRubberStampPath.Text = "";
            // A new account starts with the stamp height and width from the setup.
            txtRubberStampHeight.Text = Convert.ToString(CP.T_pRubberStampHeight);
            txtRubberStampWidth.Text = Convert.ToString(CP.T_pRubberStampWidth);
            // Both are reset so an Add after an Edit neither copies the earlier image nor recounts
            // the earlier holder.
            strRubberStampSource = "";
            lngOldCompanyId = 0;
        }

        /// <summary>
        /// Lists the accounts; a search text narrows the list to the accounts whose holder, number,
        /// bank or branch holds it.
        /// </summary>
        protected override void ShowGrid(string strSearch)
        {
            // The old rows are cleared before the new listing replaces the data set that
            // GridHasRow and the grid handlers read.
            if (dsetGridClone != null)
                dsetGridClone.Clear();
            // An empty string lists every account; otherwise the text, wrapped in % on both sides,
            // is bound to each of the four placeholders, so "12" matches account number 0012345 or
            // a branch name holding 12.
            if (strSearch == "")
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + "ORDER BY " + strOrderBy, strMatrix);
            else
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + " AND (MST_COMPANY.COMPANY_NAME LIKE ? OR MST_ACCOUNT.ACCOUNT_NUMBER LIKE ? OR MST_BANK.BANK_NAME LIKE ? OR MST_ACCOUNT.BRANCH_NAME LIKE ?) ORDER BY " + strOrderBy, strMatrix,
                    "%" + strSearch + "%", "%" + strSearch + "%", "%" + strSearch + "%", "%" + strSearch + "%");
        }

        /// <summary>
        /// Returns false when the query yields no data set, when the account is gone (after a
        /// message, lngSearchId = 0 and a full reload) or on any exception.
        /// </summary>
        private bool ShowRecord(long Id)
        {
            try
            {
                DataSet dsShow = dmlService.J_ExecSqlReturnDataSetParameters("SELECT MST_ACCOUNT.COMPANY_ID, MST_COMPANY.COMPANY_NAME, MST_COMPANY.COMPANY_SHORT_NAME, " +
                                                                             "       MST_COMPANY.RESPONSIBLE_PERSON_NAME, MST_COMPANY.DESIGNATION, MST_BANK.BANK_NAME, " +
                                                                             "       MST_ACCOUNT.ACCOUNT_NUMBER, MST_ACCOUNT.ACCOUNT_TYPE_ID, MST_ACCOUNT.BRANCH_NAME, " +
                                                                             "       MST_ACCOUNT.BRANCH_SHORT_NAME, " + cmnService.J_SQLDBFormat("MST_ACCOUNT.DATE_OF_OPENING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_OPENING, " +
                                                                             "       MST_ACCOUNT.SIGNATORY, MST_ACCOUNT.REMARKS, MST_ACCOUNT.BLOCK_ACCOUNT, " +
                                                                             "       MST_ACCOUNT.RUBBER_STAMP_PATH, MST_ACCOUNT.RUBBER_STAMP_HEIGHT, MST_ACCOUNT.RUBBER_STAMP_WIDTH " +
                                                                             "FROM   ((MST_ACCOUNT " +
                                                                             "INNER JOIN MST_COMPANY ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
                                                                             "INNER JOIN MST_BANK ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
                                                                             "WHERE  MST_ACCOUNT.ACCOUNT_ID = ?", Id);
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
                // lngSearchId now names the account the Edit Mode update and duplicate check use.
                lngSearchId = Id;
                // Kept so an edit that moves the account to another holder can recount the holder
                // it left.
                lngOldCompanyId = cmnService.J_NullToZero(drShow["COMPANY_ID"]);
                txtCompanyName.Text = Convert.ToString(drShow["COMPANY_NAME"]);
                txtCompanyShortName.Text = Convert.ToString(drShow["COMPANY_SHORT_NAME"]);
                txtResponsiblePerson.Text = Convert.ToString(drShow["RESPONSIBLE_PERSON_NAME"]);
                txtDesignation.Text = Convert.ToString(drShow["DESIGNATION"]);
                // FindStringExact gives -1 for a bank name not in the combo, leaving no bank
                // chosen, which ValidateFields then rejects.
                cmbBank.SelectedIndex = cmbBank.FindStringExact(Convert.ToString(drShow["BANK_NAME"]));
                // Item data of the type combo is ACCOUNT_TYPE_ID; no type leaves the blank entry.
                cmbAccountType.SelectedIndex = 0;
                // Starts at 1 to skip the blank entry; if several items carry the same id, the
                // last one wins.
                for (int intItem = 1; intItem < cmbAccountType.Items.Count; intItem++)
                {
                    if (VB6.Support.GetItemData(cmbAccountType, intItem) == cmnService.J_NullToZero(drShow["ACCOUNT_TYPE_ID"]))
                        cmbAccountType.SelectedIndex = intItem;
                }
                txtAccountNumber.Text = Convert.ToString(drShow["ACCOUNT_NUMBER"]);
                txtBranchName.Text = Convert.ToString(drShow["BRANCH_NAME"]);
                txtBranchShortName.Text = Convert.ToString(drShow["BRANCH_SHORT_NAME"]);
                mskDateOfOpening.Text = Convert.ToString(drShow["DATE_OF_OPENING"]);
                txtSignatory.Text = Convert.ToString(drShow["SIGNATORY"]);
                txtRemarks.Text = Convert.ToString(drShow["REMARKS"]);
                // Only a stored value whose text is "1" checks the box; the save writes 1 or 0.
                chkBlockAccount.Checked = Convert.ToString(drShow["BLOCK_ACCOUNT"]) == "1";
                txtRubberStampPath.Text = Convert.ToString(drShow["RUBBER_STAMP_PATH"]);
                txtRubberStampHeight.Text = Convert.ToString(drShow["RUBBER_STAMP_HEIGHT"]);
                txtRubberStampWidth.Text = Convert.ToString(drShow["RUBBER_STAMP_WIDTH"]);
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The holder's name and short name, the bank, the account number and the branch short name
        /// are needed (the account string joins the short names and the number); a date of opening,
        /// when given, must be a date; the same number may not be entered twice for one bank.
        /// </summary>
        private bool ValidateFields()
        {
            if (txtCompanyName.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Account Holder - cannot be blank");
                txtCompanyName.Select();
                return false;
            }
            if (txtCompanyShortName.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Account Holder Short Name - cannot be blank");
                txtCompanyShortName.Select();
                return false;
            }
            // Catches both the blank entry at 0 and -1, where nothing is chosen.
            if (cmbBank.SelectedIndex <= 0)
            {
                cmnService.J_UserMessage("Bank Name - cannot be blank");
                cmbBank.Select();
                return false;
            }
            if (txtAccountNumber.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Account Number - cannot be blank");
                txtAccountNumber.Select();
                return false;
            }
            if (txtBranchShortName.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Branch Short Name - cannot be blank");
                txtBranchShortName.Select();
                return false;
            }
            // Removing the slashes and trimming makes an untouched mask read as empty, so a blank
            // date passes and is later saved as null.
            if (mskDateOfOpening.Text.Replace("/", "").Trim() != "" && !dtService.J_IsDateValid(mskDateOfOpening))
            {
                cmnService.J_UserMessage("Incorrect Format of the Date of Opening");
                mskDateOfOpening.Select();
                return false;
            }

            // In Edit Mode the account itself is left out of the duplicate search.
            object objAccountId;
            if (lblMode.Text == "Edit Mode")
                objAccountId = dmlService.J_ExecSqlReturnScalarParameters("SELECT ACCOUNT_ID FROM MST_ACCOUNT WHERE ACCOUNT_NUMBER = ? AND BANK_ID = ? AND ACCOUNT_ID <> ?",
                                                                          txtAccountNumber.Text.Trim(), VB6.Support.GetItemData(cmbBank, cmbBank.SelectedIndex), lngSearchId);
            else
                objAccountId = dmlService.J_ExecSqlReturnScalarParameters("SELECT ACCOUNT_ID FROM MST_ACCOUNT WHERE ACCOUNT_NUMBER = ? AND BANK_ID = ?",
                                                                          txtAccountNumber.Text.Trim(), VB6.Support.GetItemData(cmbBank, cmbBank.SelectedIndex));

            // Any id above 0 is a clash. With number 100200 already on account 7 at the same bank,
            // editing account 7 finds nothing, while adding it again finds 7 and stops. The
            // trimmed number is checked and saved, so " 100200" clashes too.
            if (cmnService.J_NullToZero(objAccountId) > 0)
            {
                cmnService.J_UserMessage("Another Account with same Account Number already exists", MessageBoxIcon.Exclamation);
                txtAccountNumber.Select();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The holder's id by name; a new name is added as a holder and a known one takes the
        /// entered short name, person and designation. 0 when a statement fails.
        /// </summary>
        private long SaveCompany()
        {
            // The holder is matched on the trimmed name only, as the database compares it.
            long lngCompanyId = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COMPANY_ID FROM MST_COMPANY WHERE COMPANY_NAME = ?", txtCompanyName.Text.Trim()));

            if (lngCompanyId == 0)
            {
                // A new holder starts with NO_OF_ACCOUNTS 0; SetNoOfAccounts sets the real count
                // after the account is written.
                if (!dmlService.J_ExecSqlParameters("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME, RESPONSIBLE_PERSON_NAME, DESIGNATION, NO_OF_ACCOUNTS) VALUES (?, ?, ?, ?, 0)",
                                                    txtCompanyName.Text.Trim(), txtCompanyShortName.Text.Trim(), txtResponsiblePerson.Text.Trim(), txtDesignation.Text.Trim()))
                    return 0;

                // The new holder's id is read as the highest COMPANY_ID inside the open
                // transaction.
                return dmlService.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID");
            }

            // The name stays; the short name, person and designation are overwritten, so editing
            // them on one account changes them for every account of that holder.
            if (!dmlService.J_ExecSqlParameters("UPDATE MST_COMPANY SET COMPANY_SHORT_NAME = ?, RESPONSIBLE_PERSON_NAME = ?, DESIGNATION = ? WHERE COMPANY_ID = ?",
                                                txtCompanyShortName.Text.Trim(), txtResponsiblePerson.Text.Trim(), txtDesignation.Text.Trim(), lngCompanyId))
                return 0;

            return lngCompanyId;
        }

        /// <summary>
        /// NO_OF_ACCOUNTS of the holder follows its accounts.
        /// </summary>
        private bool SetNoOfAccounts(long lngCompanyId)
        {
            // Id 0 means no holder to count (an add, or a delete whose holder was not found), and
            // counts as success.
            if (lngCompanyId == 0) return true;

            // The count is recomputed from the rows rather than stepped, so calling it twice for
            // one holder gives the same result.
            long lngAccounts = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM MST_ACCOUNT WHERE COMPANY_ID = ?", lngCompanyId));
            return dmlService.J_ExecSqlParameters("UPDATE MST_COMPANY SET NO_OF_ACCOUNTS = ? WHERE COMPANY_ID = ?", lngAccounts, lngCompanyId);
        }

        /// <summary>
        /// A newly picked stamp image is copied into the scanned images folder beside the program,
        /// where the cheque printing looks for it; a file of that name already there is kept.
        /// </summary>
        private void CopyRubberStamp()
        {
            // Empty when no image was picked since the last clear or load, so the stored name is
            // kept with no copy.
            if (strRubberStampSource == "")
                return;

            // The folder sits under the program's start folder and is created on first use.
            string strFolder = Path.Combine(Application.StartupPath, CP.T_pSCANNED_IMAGE_FOLDER);
            if (!Directory.Exists(strFolder))
                Directory.CreateDirectory(strFolder);
            // A file of the same name already there is not replaced, so a different image under a
            // stored name leaves the earlier file in use.
            if (!File.Exists(Path.Combine(strFolder, Path.GetFileName(strRubberStampSource))))
                File.Copy(strRubberStampSource, Path.Combine(strFolder, Path.GetFileName(strRubberStampSource)));
        }

        /// <summary>
        /// Any mode text other than the three cases, such as View Mode, makes Save do nothing.
        /// </summary>
        protected override void Insert_Update_Delete_Data()
        {
            try
            {
                // Worked out before validation; a blank date stays null, and a non-blank invalid
                // one is rejected by ValidateFields before any write.
                object objDateOfOpening = DBNull.Value;
                if (dtService.J_IsDateValid(mskDateOfOpening))
                    objDateOfOpening = dtService.J_ConvertddMMyyyy(mskDateOfOpening.Text);

                object objAccountType = DBNull.Value;
                if (cmbAccountType.SelectedIndex > 0)
                    objAccountType = VB6.Support.GetItemData(cmbAccountType, cmbAccountType.SelectedIndex);

                switch (lblMode.Text)
                {
                    case "Add Mode":
                    {
                        // A true result from J_SaveConfirmationMessage ends the save with nothing
                        // written.
                        if (!ValidateFields()) return;
                        if (cmnService.J_SaveConfirmationMessage(ref txtCompanyName)) return;

                        // The copy happens before the transaction, so a save rolled back later
                        // leaves the copied file in the folder.
                        CopyRubberStamp();

                        // The holder write, the account insert and the recount commit together or
                        // not at all.
                        dmlService.J_BeginTransaction();

                        long lngCompanyId = SaveCompany();
                        if (lngCompanyId == 0)
                        {
                            dmlService.J_Rollback();
                            txtCompanyName.Select();
                            return;
                        }

                        // Thirteen values in the order of the column list; BLOCK_ACCOUNT gets 1 or
                        // 0.
                        if (!dmlService.J_ExecSqlParameters("INSERT INTO MST_ACCOUNT (COMPANY_ID, BANK_ID, ACCOUNT_TYPE_ID, ACCOUNT_NUMBER, BRANCH_NAME, BRANCH_SHORT_NAME, " +
                                                            "                         DATE_OF_OPENING, SIGNATORY, REMARKS, BLOCK_ACCOUNT, " +
                                                            "                         RUBBER_STAMP_PATH, RUBBER_STAMP_HEIGHT, RUBBER_STAMP_WIDTH) " +
                                                            "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                                                            lngCompanyId, VB6.Support.GetItemData(cmbBank, cmbBank.SelectedIndex), objAccountType,
                                                            txtAccountNumber.Text.Trim(), txtBranchName.Text.Trim(), txtBranchShortName.Text.Trim(),
                                                            objDateOfOpening, txtSignatory.Text.Trim(), txtRemarks.Text.Trim(), chkBlockAccount.Checked ? 1 : 0,
                                                            txtRubberStampPath.Text.Trim(), cmnService.J_ReturnDoubleValue(txtRubberStampHeight.Text), cmnService.J_ReturnDoubleValue(txtRubberStampWidth.Text)))
                        {
                            dmlService.J_Rollback();
                            txtCompanyName.Select();
                            return;
                        }

                        // The new account's id, read inside the same transaction.
                        lngSearchId = dmlService.J_ReturnMaxValue("MST_ACCOUNT", "ACCOUNT_ID");

                        if (!SetNoOfAccounts(lngCompanyId))
                        {
                            dmlService.J_Rollback();
                            return;
                        }

                        // Add Mode stays on for the next entry, and lngSearchId keeps the new id,
                        // so Cancel returns to the list placed on the account just added.
                        dmlService.J_Commit();
                        ClearControls();
                        cmnService.J_UserMessage("Information has been recorded.");
                        txtCompanyName.Select();
                        break;
                    }

                    case "Edit Mode":
                    {
                        if (!ValidateFields()) return;
                        if (cmnService.J_SaveConfirmationMessage(ref txtCompanyName)) return;

                        CopyRubberStamp();

                        dmlService.J_BeginTransaction();

                        long lngCompanyId = SaveCompany();
                        if (lngCompanyId == 0)
                        {
                            dmlService.J_Rollback();
                            txtCompanyName.Select();
                            return;
                        }

                        if (!dmlService.J_ExecSqlParameters("UPDATE MST_ACCOUNT SET COMPANY_ID = ?, BANK_ID = ?, ACCOUNT_TYPE_ID = ?, ACCOUNT_NUMBER = ?, BRANCH_NAME = ?, " +
                                                            "       BRANCH_SHORT_NAME = ?, DATE_OF_OPENING = ?, SIGNATORY = ?, REMARKS = ?, BLOCK_ACCOUNT = ?, " +
                                                            "       RUBBER_STAMP_PATH = ?, RUBBER_STAMP_HEIGHT = ?, RUBBER_STAMP_WIDTH = ? " +
                                                            "WHERE  ACCOUNT_ID = ?",
                                                            lngCompanyId, VB6.Support.GetItemData(cmbBank, cmbBank.SelectedIndex), objAccountType,
                                                            txtAccountNumber.Text.Trim(), txtBranchName.Text.Trim(), txtBranchShortName.Text.Trim(),
                                                            objDateOfOpening, txtSignatory.Text.Trim(), txtRemarks.Text.Trim(), chkBlockAccount.Checked ? 1 : 0,
                                                            txtRubberStampPath.Text.Trim(), cmnService.J_ReturnDoubleValue(txtRubberStampHeight.Text), cmnService.J_ReturnDoubleValue(txtRubberStampWidth.Text),
                                                            lngSearchId))
                        {
                            dmlService.J_Rollback();
                            txtCompanyName.Select();
                            return;
                        }

                        // The count of the holder the account left is set again as well.
                        if (!SetNoOfAccounts(lngCompanyId) || (lngOldCompanyId != lngCompanyId && !SetNoOfAccounts(lngOldCompanyId)))
                        {
                            dmlService.J_Rollback();
                            return;
                        }

                        dmlService.J_Commit();

                        // Back to the list, on the edited account.
                        BackToList();
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "ACCOUNT_ID", lngSearchId);
                        break;
                    }

                    case "Delete Mode":
                    {
                        // The id is read again from the current grid row, which BtnDelete has
                        // checked with GridHasRow.
                        lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

                        // An account with a cheque book stays.
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_HEADER WHERE ACCOUNT_ID = ?", lngSearchId)) > 0)
                        {
                            cmnService.J_UserMessage("The Account cannot be deleted [present in Cheque Book]");
                            // lblMode goes back to View Mode on this and the other early exits, so
                            // a later Save does not run the delete again.
                            lblMode.Text = "View Mode";
                            return;
                        }

                        // The second button is the default, so Enter answers No.
                        if (cmnService.J_UserMessage("Proceed with Deletion?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            lblMode.Text = "View Mode";
                            return;
                        }

                        // The holder is read before the delete, while the account row still
                        // exists.
                        long lngCompanyId = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COMPANY_ID FROM MST_ACCOUNT WHERE ACCOUNT_ID = ?", lngSearchId));

                        dmlService.J_BeginTransaction();

                        // The recount is skipped when the delete fails, and either failure rolls
                        // back.
                        if (!dmlService.J_ExecSqlParameters("DELETE FROM MST_ACCOUNT WHERE ACCOUNT_ID = ?", lngSearchId) || !SetNoOfAccounts(lngCompanyId))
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
                // Reached from any step, including those before J_BeginTransaction.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion GenTask Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components before the base form's own clean-up.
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
        /// Hooks the shared GenListForm handlers to the buttons, grid and search box, and builds
        /// the three groups inside pnlControls. Every entry field but the two stamp size boxes
        /// takes Control_KeyPress so Enter moves on; those two take Decimal_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCompany = new System.Windows.Forms.GroupBox();
            this.grpAccount = new System.Windows.Forms.GroupBox();
            this.grpRubberStamp = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompanyShortName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtResponsiblePerson = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDesignation = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAccountNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbAccountType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBranchName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBranchShortName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mskDateOfOpening = new System.Windows.Forms.MaskedTextBox();
            this.chkBlockAccount = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSignatory = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRubberStampPath = new System.Windows.Forms.TextBox();
            this.btnRubberStamp = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRubberStampHeight = new System.Windows.Forms.TextBox();
            this.txtRubberStampWidth = new System.Windows.Forms.TextBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpCompany.SuspendLayout();
            this.grpAccount.SuspendLayout();
            this.grpRubberStamp.SuspendLayout();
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
            this.pnlControls.Controls.Add(this.grpCompany);
            this.pnlControls.Controls.Add(this.grpAccount);
            this.pnlControls.Controls.Add(this.grpRubberStamp);
            this.pnlControls.Controls.SetChildIndex(this.grpCompany, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpAccount, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpRubberStamp, 0);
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
            // grpCompany
            // 
            this.grpCompany.Controls.Add(this.label2);
            this.grpCompany.Controls.Add(this.txtCompanyName);
            this.grpCompany.Controls.Add(this.label3);
            this.grpCompany.Controls.Add(this.txtCompanyShortName);
            this.grpCompany.Controls.Add(this.label4);
            this.grpCompany.Controls.Add(this.txtResponsiblePerson);
            this.grpCompany.Controls.Add(this.label5);
            this.grpCompany.Controls.Add(this.txtDesignation);
            this.grpCompany.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCompany.Location = new System.Drawing.Point(174, 10);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Size = new System.Drawing.Size(654, 145);
            this.grpCompany.TabIndex = 1;
            this.grpCompany.TabStop = false;
            this.grpCompany.Text = "Account Holder";
            // 
            // grpAccount
            // 
            this.grpAccount.Controls.Add(this.label6);
            this.grpAccount.Controls.Add(this.cmbBank);
            this.grpAccount.Controls.Add(this.label7);
            this.grpAccount.Controls.Add(this.txtAccountNumber);
            this.grpAccount.Controls.Add(this.label8);
            this.grpAccount.Controls.Add(this.cmbAccountType);
            this.grpAccount.Controls.Add(this.label9);
            this.grpAccount.Controls.Add(this.txtBranchName);
            this.grpAccount.Controls.Add(this.label10);
            this.grpAccount.Controls.Add(this.txtBranchShortName);
            this.grpAccount.Controls.Add(this.label11);
            this.grpAccount.Controls.Add(this.mskDateOfOpening);
            this.grpAccount.Controls.Add(this.chkBlockAccount);
            this.grpAccount.Controls.Add(this.label12);
            this.grpAccount.Controls.Add(this.txtSignatory);
            this.grpAccount.Controls.Add(this.label13);
            this.grpAccount.Controls.Add(this.txtRemarks);
            this.grpAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAccount.Location = new System.Drawing.Point(174, 160);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(654, 230);
            this.grpAccount.TabIndex = 2;
            this.grpAccount.TabStop = false;
            this.grpAccount.Text = "Account";
            // 
            // grpRubberStamp
            // 
            this.grpRubberStamp.Controls.Add(this.label14);
            this.grpRubberStamp.Controls.Add(this.txtRubberStampPath);
            this.grpRubberStamp.Controls.Add(this.btnRubberStamp);
            this.grpRubberStamp.Controls.Add(this.label15);
            this.grpRubberStamp.Controls.Add(this.txtRubberStampHeight);
            this.grpRubberStamp.Controls.Add(this.txtRubberStampWidth);
            this.grpRubberStamp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpRubberStamp.Location = new System.Drawing.Point(174, 395);
            this.grpRubberStamp.Name = "grpRubberStamp";
            this.grpRubberStamp.Size = new System.Drawing.Size(654, 90);
            this.grpRubberStamp.TabIndex = 3;
            this.grpRubberStamp.TabStop = false;
            this.grpRubberStamp.Text = "Rubber Stamp";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "Account Holder";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyName.Location = new System.Drawing.Point(170, 26);
            this.txtCompanyName.MaxLength = 50;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(460, 21);
            this.txtCompanyName.TabIndex = 2;
            this.txtCompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "Short Name";
            // 
            // txtCompanyShortName
            // 
            this.txtCompanyShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyShortName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyShortName.Location = new System.Drawing.Point(170, 54);
            this.txtCompanyShortName.MaxLength = 15;
            this.txtCompanyShortName.Name = "txtCompanyShortName";
            this.txtCompanyShortName.Size = new System.Drawing.Size(150, 21);
            this.txtCompanyShortName.TabIndex = 4;
            this.txtCompanyShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 21);
            this.label4.TabIndex = 5;
            this.label4.Text = "Responsible Person";
            // 
            // txtResponsiblePerson
            // 
            this.txtResponsiblePerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResponsiblePerson.Location = new System.Drawing.Point(170, 82);
            this.txtResponsiblePerson.MaxLength = 50;
            this.txtResponsiblePerson.Name = "txtResponsiblePerson";
            this.txtResponsiblePerson.Size = new System.Drawing.Size(460, 21);
            this.txtResponsiblePerson.TabIndex = 6;
            this.txtResponsiblePerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 21);
            this.label5.TabIndex = 7;
            this.label5.Text = "Designation";
            // 
            // txtDesignation
            // 
            this.txtDesignation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesignation.Location = new System.Drawing.Point(170, 110);
            this.txtDesignation.MaxLength = 50;
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(460, 21);
            this.txtDesignation.TabIndex = 8;
            this.txtDesignation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 21);
            this.label6.TabIndex = 9;
            this.label6.Text = "Bank Name";
            // 
            // cmbBank
            // 
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank.Location = new System.Drawing.Point(170, 26);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(460, 21);
            this.cmbBank.TabIndex = 10;
            this.cmbBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 21);
            this.label7.TabIndex = 11;
            this.label7.Text = "Account Number";
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccountNumber.Location = new System.Drawing.Point(170, 54);
            this.txtAccountNumber.MaxLength = 25;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(200, 21);
            this.txtAccountNumber.TabIndex = 12;
            this.txtAccountNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(400, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 21);
            this.label8.TabIndex = 13;
            this.label8.Text = "Account Type";
            // 
            // cmbAccountType
            // 
            this.cmbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountType.Location = new System.Drawing.Point(500, 54);
            this.cmbAccountType.Name = "cmbAccountType";
            this.cmbAccountType.Size = new System.Drawing.Size(130, 21);
            this.cmbAccountType.TabIndex = 14;
            this.cmbAccountType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 21);
            this.label9.TabIndex = 15;
            this.label9.Text = "Branch Name";
            // 
            // txtBranchName
            // 
            this.txtBranchName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBranchName.Location = new System.Drawing.Point(170, 82);
            this.txtBranchName.MaxLength = 50;
            this.txtBranchName.Name = "txtBranchName";
            this.txtBranchName.Size = new System.Drawing.Size(460, 21);
            this.txtBranchName.TabIndex = 16;
            this.txtBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 21);
            this.label10.TabIndex = 17;
            this.label10.Text = "Branch Short Name";
            // 
            // txtBranchShortName
            // 
            this.txtBranchShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBranchShortName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBranchShortName.Location = new System.Drawing.Point(170, 110);
            this.txtBranchShortName.MaxLength = 15;
            this.txtBranchShortName.Name = "txtBranchShortName";
            this.txtBranchShortName.Size = new System.Drawing.Size(150, 21);
            this.txtBranchShortName.TabIndex = 18;
            this.txtBranchShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 140);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 21);
            this.label11.TabIndex = 19;
            this.label11.Text = "Date of Opening";
            // 
            // mskDateOfOpening
            // 
            this.mskDateOfOpening.Mask = "00/00/0000";
            this.mskDateOfOpening.Location = new System.Drawing.Point(170, 138);
            this.mskDateOfOpening.Name = "mskDateOfOpening";
            this.mskDateOfOpening.Size = new System.Drawing.Size(100, 21);
            this.mskDateOfOpening.TabIndex = 20;
            this.mskDateOfOpening.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // chkBlockAccount
            // 
            this.chkBlockAccount.Location = new System.Drawing.Point(400, 138);
            this.chkBlockAccount.Name = "chkBlockAccount";
            this.chkBlockAccount.Size = new System.Drawing.Size(200, 21);
            this.chkBlockAccount.TabIndex = 21;
            this.chkBlockAccount.Text = "Block Account";
            this.chkBlockAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 168);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 21);
            this.label12.TabIndex = 22;
            this.label12.Text = "Signatory";
            // 
            // txtSignatory
            // 
            this.txtSignatory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSignatory.Location = new System.Drawing.Point(170, 166);
            this.txtSignatory.MaxLength = 50;
            this.txtSignatory.Name = "txtSignatory";
            this.txtSignatory.Size = new System.Drawing.Size(460, 21);
            this.txtSignatory.TabIndex = 23;
            this.txtSignatory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 21);
            this.label13.TabIndex = 24;
            this.label13.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks.Location = new System.Drawing.Point(170, 194);
            this.txtRemarks.MaxLength = 100;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(460, 21);
            this.txtRemarks.TabIndex = 25;
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 21);
            this.label14.TabIndex = 26;
            this.label14.Text = "Rubber Stamp Image";
            // 
            // txtRubberStampPath
            // 
            this.txtRubberStampPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRubberStampPath.ReadOnly = true;
            this.txtRubberStampPath.Location = new System.Drawing.Point(170, 26);
            this.txtRubberStampPath.Name = "txtRubberStampPath";
            this.txtRubberStampPath.Size = new System.Drawing.Size(360, 21);
            this.txtRubberStampPath.TabIndex = 27;
            this.txtRubberStampPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // btnRubberStamp
            // 
            this.btnRubberStamp.BackColor = System.Drawing.Color.AliceBlue;
            this.btnRubberStamp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRubberStamp.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnRubberStamp.Location = new System.Drawing.Point(547, 25);
            this.btnRubberStamp.Name = "btnRubberStamp";
            this.btnRubberStamp.Size = new System.Drawing.Size(83, 23);
            this.btnRubberStamp.TabIndex = 28;
            this.btnRubberStamp.Text = "&Browse";
            this.btnRubberStamp.UseVisualStyleBackColor = false;
            this.btnRubberStamp.Click += new System.EventHandler(this.btnRubberStamp_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 21);
            this.label15.TabIndex = 29;
            this.label15.Text = "Height / Width (mm)";
            // 
            // txtRubberStampHeight
            // 
            this.txtRubberStampHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRubberStampHeight.Location = new System.Drawing.Point(170, 54);
            this.txtRubberStampHeight.MaxLength = 6;
            this.txtRubberStampHeight.Name = "txtRubberStampHeight";
            this.txtRubberStampHeight.Size = new System.Drawing.Size(60, 21);
            this.txtRubberStampHeight.TabIndex = 30;
            this.txtRubberStampHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Decimal_KeyPress);
            // 
            // txtRubberStampWidth
            // 
            this.txtRubberStampWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRubberStampWidth.Location = new System.Drawing.Point(240, 54);
            this.txtRubberStampWidth.MaxLength = 6;
            this.txtRubberStampWidth.Name = "txtRubberStampWidth";
            this.txtRubberStampWidth.Size = new System.Drawing.Size(60, 21);
            this.txtRubberStampWidth.TabIndex = 31;
            this.txtRubberStampWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Decimal_KeyPress);
            // 
            // MstAccountDetailsNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "MstAccountDetailsNew";
            this.Text = "Account Details";
            this.Load += new System.EventHandler(this.MstAccountDetailsNew_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpCompany.ResumeLayout(false);
            this.grpCompany.PerformLayout();
            this.grpAccount.ResumeLayout(false);
            this.grpAccount.PerformLayout();
            this.grpRubberStamp.ResumeLayout(false);
            this.grpRubberStamp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

    #region Other names of the account setup

    // The main window also opens the account setup as the company master, the account master and
    // the old account details screen (handlers no menu item reaches). The account setup keeps the
    // holder, the bank and the account together, so each name is that screen under its own form
    // name, which the main window's same-module check reads.

    public class MstCompany : MstAccountDetailsNew
    {
        /// <summary>
        /// The base constructor has already run InitializeComponent, which set Name to
        /// MstAccountDetailsNew, so this assignment replaces it.
        /// </summary>
        public MstCompany()
        {
            this.Name = "MstCompany";
        }
    }

    public class MstAccount : MstAccountDetailsNew
    {
        /// <summary>
        /// Same screen under the form name MstAccount.
        /// </summary>
        public MstAccount()
        {
            this.Name = "MstAccount";
        }
    }

    public class MstAccountDetails : MstAccountDetailsNew
    {
        /// <summary>
        /// Same screen under the form name MstAccountDetails.
        /// </summary>
        public MstAccountDetails()
        {
            this.Name = "MstAccountDetails";
        }
    }

    #endregion
}
