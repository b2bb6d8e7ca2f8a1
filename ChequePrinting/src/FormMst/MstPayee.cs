/*
 * Keeps the payee table behind a list-and-entry screen. Load reads the setup, builds one grid
 * query with the two flags turned into text columns, and lists the payees by name. Add, Edit and
 * Delete set the text of lblMode, and Insert_Update_Delete_Data chooses its work by that text.
 * Edit loads the payee whose id is in grid column 0 and keeps that id in lngSearchId, which the
 * duplicate check, the UPDATE and the return to the grid after Save or Cancel all read. Each write
 * runs in a transaction that is rolled back when a statement fails or an exception is thrown.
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
    /// Payee master (Setup > Payee Details). The grid lists the payees; Add and Edit open the entry
    /// panel for the name, the name printed on the cheque, the A/c Payee default, the address, the
    /// remarks and Hide (a hidden payee is left out of the payee look-ups). A payee that a cheque or
    /// a batch uses cannot be deleted. Group membership is set on the Payee Group screen.
    /// </summary>
    public class MstPayee : ChequePrinting.FormGen.GenListForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPayeeName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPayeeDisplayName;
        private System.Windows.Forms.CheckBox chkAcPayee;
        private System.Windows.Forms.CheckBox chkHide;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtRemarks;
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        /// <summary>
        /// GetSetup is called on Load before the grid query is built, and again on every Activated
        /// before the static CP values are read.
        /// </summary>
        CP ChequePrinting = new CP();

        private string strSQL;
        /// <summary>
        /// Built once in Load. It ends in "WHERE  1 = 1 " so that ShowGrid can add " AND (...)" or
        /// "ORDER BY" without checking for an existing clause.
        /// </summary>
        private string strQuery;
        private string strOrderBy;
        /// <summary>
        /// One row per column of strQuery's SELECT list, in the same order. Edit and Delete read
        /// grid column 0 as PAYEE_ID, so the first row here must stay the id column.
        /// </summary>
        private string[,] strMatrix = null;

        #endregion Variable Declarations

        public MstPayee()
        {
            InitializeComponent();
        }

        private void MstPayee_Load(object sender, EventArgs e)
        {
            lblMode.Text = "View Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblSearchMode.Text = "Step 1 of 2";

            // A false return ends Load before strQuery is built or the grid is filled.
            if (!ChequePrinting.GetSetup())
                return;

            ControlVisible(false);
            ClearControls();

            strMatrix = new string[,]{
                {"PayeeID",             "0",    "",     "Right",  "",  "",  ""},
                {"Payee Name",          "330",  "S",    "",       "",  "",  ""},
                {"Name on Cheque",      "330",  "S",    "",       "",  "",  ""},
                {"A/c Payee",           "70",   "S",    "Center", "",  "",  ""},
                {"City",                "150",  "S",    "",       "",  "",  ""},
                {"Hidden",              "60",   "S",    "Center", "",  "",  ""}
                                    };

            // Each row pairs a flag condition with the value given for it in the third entry.
            // J_SQLDBFormat with Case_End turns each table into one expression in the SELECT list,
            // so the grid shows an empty value or Yes rather than 0 or 1.
            string[,] strAcPayee = new string[,]{{"MST_PAYEE.AC_PAYEE_DEFAULT_FLAG = 0", "T", "''", "F"},
                                                 {"MST_PAYEE.AC_PAYEE_DEFAULT_FLAG = 1", "T", "Yes", "T"}};
            string[,] strHide = new string[,]{{"MST_PAYEE.HIDE = 0", "T", "''", "F"},
                                              {"MST_PAYEE.HIDE = 1", "T", "Yes", "T"}};

            strOrderBy = "MST_PAYEE.PAYEE_NAME ";
            // The trailing spaces matter. With no search, strQuery + "ORDER BY " + strOrderBy
            // gives "... WHERE  1 = 1 ORDER BY MST_PAYEE.PAYEE_NAME ", and without the space after
            // "1 = 1" the words would run together.
            strQuery = "SELECT MST_PAYEE.PAYEE_ID           AS PAYEE_ID, "
                     + "       MST_PAYEE.PAYEE_NAME         AS PAYEE_NAME, "
                     + "       MST_PAYEE.PAYEE_DISPLAY_NAME AS PAYEE_DISPLAY_NAME, "
                     + "       " + cmnService.J_SQLDBFormat(strAcPayee, J_SQLColFormat.Case_End) + " AS AC_PAYEE, "
                     + "       MST_PAYEE.CITY               AS CITY, "
                     + "       " + cmnService.J_SQLDBFormat(strHide, J_SQLColFormat.Case_End) + " AS HIDDEN "
                     + "FROM   MST_PAYEE "
                     + "WHERE  1 = 1 ";

            ShowGrid("");

            lblTitle.Text = "Payee Master";
            ViewGrid_Click(sender, e);

            blnSearchAll = true;
        }

        private void MstPayee_Activated(object sender, EventArgs e)
        {
            // The setup is read again on every visit, so a change of the all-caps preference
            // shows at once.
            ChequePrinting.GetSetup();

            // Only the exact text Yes turns on upper case. Any other value, an empty one included,
            // gives normal casing.
            if (CP.T_pPAYEE_NAME_ALL_CAPS == "Yes")
            {
                txtPayeeName.CharacterCasing = CharacterCasing.Upper;
                txtPayeeDisplayName.CharacterCasing = CharacterCasing.Upper;
            }
            else
            {
                txtPayeeName.CharacterCasing = CharacterCasing.Normal;
                txtPayeeDisplayName.CharacterCasing = CharacterCasing.Normal;
            }
        }

        #region Buttons

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // This label text is the mode key. Insert_Update_Delete_Data and ValidateFields
                // compare it with these exact strings, so changing the wording stops saving from
                // working.
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "Step 2 of 2";

                ViewGrid.Visible = false;
                ControlVisible(true);
                ClearControls();

                txtPayeeName.Select();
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
                if (GridHasRow())
                {
                    // The panel is shown and cleared before the record is loaded, so the fields
                    // never keep text from an earlier payee.
                    ControlVisible(true);
                    ClearControls();

                    // Column 0 of the grid holds PAYEE_ID. A payee that cannot be loaded sends the
                    // user back to the list.
                    if (!ShowRecord(cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0])))
                    {
                        ControlVisible(false);
                        if (dsetGridClone == null)
                            return;

                        // When the row was missing, ShowRecord has set lngSearchId to 0 and
                        // reloaded the grid. After a null result or an error, lngSearchId still
                        // holds the previous payee's id.
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "PAYEE_ID", lngSearchId);
                        return;
                    }

                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "Step 2 of 2";
                    ViewGrid.Visible = false;
                    txtPayeeName.Select();
                }
                else
                    cmnService.J_UserMessage("Record not found");
            }
            catch (Exception exp)
            {
                // Any failure hides the entry panel again, leaving the user on the list.
                ControlVisible(false);
                cmnService.J_UserMessage(exp.Message);
            }
        }

        protected override void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                BackToList();

                // A payee that is no longer listed moves the focus to Add.
                if (!dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "PAYEE_ID", lngSearchId))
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

            // lngSearchId is not touched here. After Add, Cancel therefore still finds the last
            // payee that was saved or viewed.
            txtPayeeName.Text = "";
            txtPayeeDisplayName.Text = "";
            chkAcPayee.Checked = false;
            chkHide.Checked = false;
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtAddress3.Text = "";
            txtCity.Text = "";
            txtState.Text = "";
            txtPIN.Text = "";
            txtRemarks.Text = "";
        }

        /// <summary>
        /// Lists the payees; a search text narrows the list to the payees whose name, name on the
        /// cheque or city holds it.
        /// </summary>
        protected override void ShowGrid(string strSearch)
        {
            // Empties the previous data set before the new one replaces it. The reference stays
            // null only until the first load.
            if (dsetGridClone != null)
                dsetGridClone.Clear();
            // An empty search text lists every payee. Any other text adds the filter below.
            if (strSearch == "")
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + "ORDER BY " + strOrderBy, strMatrix);
            else
                dsetGridClone = dmlService.J_ShowDataInGridParameters(ref ViewGrid, strQuery + " AND (MST_PAYEE.PAYEE_NAME LIKE ? OR MST_PAYEE.PAYEE_DISPLAY_NAME LIKE ? OR MST_PAYEE.CITY LIKE ?) ORDER BY " + strOrderBy, strMatrix,
                    "%" + strSearch + "%", "%" + strSearch + "%", "%" + strSearch + "%");
        }

        private bool ShowRecord(long Id)
        {
            try
            {
                // The id is passed as a parameter for the single ? in the query.
                DataSet dsShow = dmlService.J_ExecSqlReturnDataSetParameters("SELECT PAYEE_ID, PAYEE_NAME, PAYEE_DISPLAY_NAME, AC_PAYEE_DEFAULT_FLAG, HIDE, " +
                                                                             "       ADDRESS1, ADDRESS2, ADDRESS3, CITY, STATE_NAME, PIN, REMARKS " +
                                                                             "FROM   MST_PAYEE WHERE PAYEE_ID = ?", Id);
                // A null data set means the query did not run. The caller then hides the panel
                // without any message being shown here.
                if (dsShow == null)
                    return false;

                // No row has this id. The grid is reloaded so it no longer lists the row, and
                // lngSearchId is cleared so nothing later looks for it.
                if (dsShow.Tables[0].Rows.Count == 0)
                {
                    cmnService.J_UserMessage("Data does not exist");
                    lngSearchId = 0;
                    ShowGrid("");
                    return false;
                }

                DataRow drShow = dsShow.Tables[0].Rows[0];
                // lngSearchId changes only on a successful load. The UPDATE and the duplicate
                // check in Edit Mode rely on it.
                lngSearchId = Id;
                // Convert.ToString turns a DBNull column into an empty string, so an empty address
                // or remark shows as a blank box.
                txtPayeeName.Text = Convert.ToString(drShow["PAYEE_NAME"]);
                txtPayeeDisplayName.Text = Convert.ToString(drShow["PAYEE_DISPLAY_NAME"]);
                // The flags are compared as text "1". Any other value, including DBNull, leaves
                // the box unchecked.
                chkAcPayee.Checked = Convert.ToString(drShow["AC_PAYEE_DEFAULT_FLAG"]) == "1";
                chkHide.Checked = Convert.ToString(drShow["HIDE"]) == "1";
                txtAddress1.Text = Convert.ToString(drShow["ADDRESS1"]);
                txtAddress2.Text = Convert.ToString(drShow["ADDRESS2"]);
                txtAddress3.Text = Convert.ToString(drShow["ADDRESS3"]);
                txtCity.Text = Convert.ToString(drShow["CITY"]);
                txtState.Text = Convert.ToString(drShow["STATE_NAME"]);
                txtPIN.Text = Convert.ToString(drShow["PIN"]);
                txtRemarks.Text = Convert.ToString(drShow["REMARKS"]);
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The name is needed and no other payee may have it: the cheque screens find a payee by
        /// its name.
        /// </summary>
        private bool ValidateFields()
        {
            // Because of Trim, a name made only of spaces counts as blank.
            if (txtPayeeName.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Payee Name - cannot be blank");
                txtPayeeName.Select();
                return false;
            }

            // In Edit Mode the payee itself is left out of the duplicate search.
            object objPayeeId;
            if (lblMode.Text == "Edit Mode")
                objPayeeId = dmlService.J_ExecSqlReturnScalarParameters("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = ? AND PAYEE_ID <> ?", txtPayeeName.Text.Trim(), lngSearchId);
            else
                objPayeeId = dmlService.J_ExecSqlReturnScalarParameters("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME = ?", txtPayeeName.Text.Trim());

            // No match returns null, which J_NullToZero makes 0, so the name passes. For example,
            // when payee 7 is edited to "ABC" while payee 9 is already "ABC", the query returns 9
            // and the save is refused.
            if (cmnService.J_NullToZero(objPayeeId) > 0)
            {
                cmnService.J_UserMessage("Another Payee with same name already exists", MessageBoxIcon.Exclamation);
                txtPayeeName.Select();
                return false;
            }
            return true;
        }

        protected override void Insert_Update_Delete_Data()
        {
            try
            {
                // A blank name on the cheque takes the payee's name, as the cheque screens store it.
                string strDisplayName = txtPayeeDisplayName.Text.Trim();
                if (strDisplayName == "")
                    strDisplayName = txtPayeeName.Text.Trim();

                // A mode text that matches no case falls through and writes nothing.
                switch (lblMode.Text)
                {
                    case "Add Mode":
                    {
                        if (!ValidateFields()) return;
                        // A true return ends the save before any transaction is opened, so the
                        // early returns leave nothing to roll back.
                        if (cmnService.J_SaveConfirmationMessage(ref txtPayeeName)) return;

                        dmlService.J_BeginTransaction();

                        // Both flags are stored as 1 or 0. USER_ID is written only here; the
                        // UPDATE below leaves it as it was.
                        if (!dmlService.J_ExecSqlParameters("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME, USER_ID, AC_PAYEE_DEFAULT_FLAG, HIDE, " +
                                                            "                       ADDRESS1, ADDRESS2, ADDRESS3, CITY, STATE_NAME, PIN, REMARKS) " +
                                                            "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                                                            txtPayeeName.Text.Trim(), strDisplayName, J_Var.J_pUserId,
                                                            chkAcPayee.Checked ? 1 : 0, chkHide.Checked ? 1 : 0,
                                                            txtAddress1.Text.Trim(), txtAddress2.Text.Trim(), txtAddress3.Text.Trim(),
                                                            txtCity.Text.Trim(), txtState.Text.Trim(), txtPIN.Text.Trim(), txtRemarks.Text.Trim()))
                        {
                            // A failed INSERT rolls back and keeps the entered values on screen so
                            // they can be corrected.
                            dmlService.J_Rollback();
                            txtPayeeName.Select();
                            return;
                        }

                        // The new payee's id, read inside the same transaction.
                        lngSearchId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");

                        dmlService.J_Commit();
                        // The label stays at Add Mode, so the cleared panel is ready for the next
                        // payee.
                        ClearControls();
                        cmnService.J_UserMessage("Information has been recorded.");
                        txtPayeeName.Select();
                        break;
                    }

                    case "Edit Mode":
                    {
                        if (!ValidateFields()) return;
                        if (cmnService.J_SaveConfirmationMessage(ref txtPayeeName)) return;

                        dmlService.J_BeginTransaction();

                        // The row is chosen by lngSearchId, set when ShowRecord loaded it. The
                        // names and address fields are trimmed just as on insert.
                        if (!dmlService.J_ExecSqlParameters("UPDATE MST_PAYEE SET PAYEE_NAME = ?, PAYEE_DISPLAY_NAME = ?, AC_PAYEE_DEFAULT_FLAG = ?, HIDE = ?, " +
                                                            "       ADDRESS1 = ?, ADDRESS2 = ?, ADDRESS3 = ?, CITY = ?, STATE_NAME = ?, PIN = ?, REMARKS = ? " +
                                                            "WHERE  PAYEE_ID = ?",
                                                            txtPayeeName.Text.Trim(), strDisplayName,
                                                            chkAcPayee.Checked ? 1 : 0, chkHide.Checked ? 1 : 0,
                                                            txtAddress1.Text.Trim(), txtAddress2.Text.Trim(), txtAddress3.Text.Trim(),
                                                            txtCity.Text.Trim(), txtState.Text.Trim(), txtPIN.Text.Trim(), txtRemarks.Text.Trim(),
                                                            lngSearchId))
                        {
                            // The entered values stay on screen and the mode stays Edit Mode, so
                            // Save can be tried again.
                            dmlService.J_Rollback();
                            txtPayeeName.Select();
                            return;
                        }

                        dmlService.J_Commit();

                        // Back to the list, on the edited payee.
                        BackToList();
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "PAYEE_ID", lngSearchId);
                        break;
                    }

                    case "Delete Mode":
                    {
                        // The id comes from the grid's current row, not from any earlier edit. It
                        // also replaces lngSearchId for the reposition that follows.
                        lngSearchId = cmnService.J_NullToZero(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

                        // A payee named on a cheque or in a batch stays.
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE PAYEE_ID = ?", lngSearchId)) > 0)
                        {
                            cmnService.J_UserMessage("The Payee cannot be deleted [present in Cheque Print]");
                            // Each refusal, and each No below, sets the label back to View Mode,
                            // which matches no case here.
                            lblMode.Text = "View Mode";
                            return;
                        }
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarParameters("SELECT COUNT(*) FROM TRN_BATCH_DETAIL WHERE PAYEE_ID = ?", lngSearchId)) > 0)
                        {
                            cmnService.J_UserMessage("The Payee cannot be deleted [present in Batch]");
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

                        // The delete runs only after both reference counts are 0 and the user has
                        // said Yes.
                        if (!dmlService.J_ExecSqlParameters("DELETE FROM MST_PAYEE WHERE PAYEE_ID = ?", lngSearchId))
                        {
                            lblMode.Text = "View Mode";
                            dmlService.J_Rollback();
                            return;
                        }

                        dmlService.J_Commit();

                        // No reposition follows, because the deleted payee is no longer in the
                        // list.
                        BackToList();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from a query or from a message call, ends here with a
                // rollback and the exception's message shown to the user.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion GenTask Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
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
        /// Wires the base form's buttons, grid and search box to their handlers, and places
        /// grpEntry in pnlControls at child index 0. MaxLength limits the typed input: 100 for both
        /// names and the remarks, 50 for each address line, 30 for city and state, and 10 for PIN.
        /// Each field's KeyPress goes to Control_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPayeeName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPayeeDisplayName = new System.Windows.Forms.TextBox();
            this.chkAcPayee = new System.Windows.Forms.CheckBox();
            this.chkHide = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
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
            this.grpEntry.Controls.Add(this.txtPayeeName);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.txtPayeeDisplayName);
            this.grpEntry.Controls.Add(this.chkAcPayee);
            this.grpEntry.Controls.Add(this.chkHide);
            this.grpEntry.Controls.Add(this.label4);
            this.grpEntry.Controls.Add(this.txtAddress1);
            this.grpEntry.Controls.Add(this.txtAddress2);
            this.grpEntry.Controls.Add(this.txtAddress3);
            this.grpEntry.Controls.Add(this.label5);
            this.grpEntry.Controls.Add(this.txtCity);
            this.grpEntry.Controls.Add(this.label6);
            this.grpEntry.Controls.Add(this.txtState);
            this.grpEntry.Controls.Add(this.label7);
            this.grpEntry.Controls.Add(this.txtPIN);
            this.grpEntry.Controls.Add(this.label8);
            this.grpEntry.Controls.Add(this.txtRemarks);
            this.grpEntry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntry.Location = new System.Drawing.Point(174, 60);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(654, 320);
            this.grpEntry.TabIndex = 1;
            this.grpEntry.TabStop = false;
            this.grpEntry.Text = "Payee";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "Payee Name";
            // 
            // txtPayeeName
            // 
            this.txtPayeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayeeName.Location = new System.Drawing.Point(170, 28);
            this.txtPayeeName.MaxLength = 100;
            this.txtPayeeName.Name = "txtPayeeName";
            this.txtPayeeName.Size = new System.Drawing.Size(460, 21);
            this.txtPayeeName.TabIndex = 2;
            this.txtPayeeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "Name on Cheque";
            // 
            // txtPayeeDisplayName
            // 
            this.txtPayeeDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayeeDisplayName.Location = new System.Drawing.Point(170, 56);
            this.txtPayeeDisplayName.MaxLength = 100;
            this.txtPayeeDisplayName.Name = "txtPayeeDisplayName";
            this.txtPayeeDisplayName.Size = new System.Drawing.Size(460, 21);
            this.txtPayeeDisplayName.TabIndex = 4;
            this.txtPayeeDisplayName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // chkAcPayee
            // 
            this.chkAcPayee.Location = new System.Drawing.Point(170, 84);
            this.chkAcPayee.Name = "chkAcPayee";
            this.chkAcPayee.Size = new System.Drawing.Size(200, 21);
            this.chkAcPayee.TabIndex = 5;
            this.chkAcPayee.Text = "A/c Payee by default";
            this.chkAcPayee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // chkHide
            // 
            this.chkHide.Location = new System.Drawing.Point(400, 84);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(200, 21);
            this.chkHide.TabIndex = 6;
            this.chkHide.Text = "Hide";
            this.chkHide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "Address";
            // 
            // txtAddress1
            // 
            this.txtAddress1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress1.Location = new System.Drawing.Point(170, 112);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(460, 21);
            this.txtAddress1.TabIndex = 8;
            this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtAddress2
            // 
            this.txtAddress2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress2.Location = new System.Drawing.Point(170, 140);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(460, 21);
            this.txtAddress2.TabIndex = 9;
            this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtAddress3
            // 
            this.txtAddress3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress3.Location = new System.Drawing.Point(170, 168);
            this.txtAddress3.MaxLength = 50;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(460, 21);
            this.txtAddress3.TabIndex = 10;
            this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 21);
            this.label5.TabIndex = 11;
            this.label5.Text = "City";
            // 
            // txtCity
            // 
            this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCity.Location = new System.Drawing.Point(170, 196);
            this.txtCity.MaxLength = 30;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(200, 21);
            this.txtCity.TabIndex = 12;
            this.txtCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 226);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "State";
            // 
            // txtState
            // 
            this.txtState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtState.Location = new System.Drawing.Point(170, 224);
            this.txtState.MaxLength = 30;
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(200, 21);
            this.txtState.TabIndex = 14;
            this.txtState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 254);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 21);
            this.label7.TabIndex = 15;
            this.label7.Text = "PIN";
            // 
            // txtPIN
            // 
            this.txtPIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPIN.Location = new System.Drawing.Point(170, 252);
            this.txtPIN.MaxLength = 10;
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.Size = new System.Drawing.Size(100, 21);
            this.txtPIN.TabIndex = 16;
            this.txtPIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 282);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 21);
            this.label8.TabIndex = 17;
            this.label8.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks.Location = new System.Drawing.Point(170, 280);
            this.txtRemarks.MaxLength = 100;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(460, 21);
            this.txtRemarks.TabIndex = 18;
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // MstPayee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "MstPayee";
            this.Text = "Payee Master";
            this.Load += new System.EventHandler(this.MstPayee_Load);
            this.Activated += new System.EventHandler(this.MstPayee_Activated);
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
