/*
 * Lists cheque-book detail rows whose CHEQUE_FLAG is FLAG_INCOMPLETE_CHEQUE or MANUAL_ENTRY in a
 * grid. The user opens one row, fills in whichever of payee, amount and cheque date are still
 * blank, and saves it back with an outstanding-cheque flag. Load builds the base query once in
 * strQuery, and every reload appends a filter or an ORDER BY to it. Grid events keep lngSearchId
 * on the selected row. Editing fills the entry fields through ShowRecord and then locks the filled
 * ones through EnableControls. The text of lblMode is the mode switch that
 * Insert_Update_Delete_Data branches on, and each successful save reloads the grid and repositions
 * it by lngSearchId.
 */
#region NameSpaces

using System;
using System.Data; 
using System.Windows.Forms; 
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormTrn
{
    /// <summary>
    /// Form for completing cheques. The grid, the base buttons, the mode labels, the search box,
    /// pnlControls and ErrProvider are not declared here, so they come from GenForm; this class
    /// adds the entry group, the payee suggestion list and the handlers below.
    /// </summary>
    public class TrnUpdationIncompleteCheques : ChequePrinting.FormGen.GenForm
    {
        #region Form Controls

        public System.Windows.Forms.Button btnXit;
        private System.Windows.Forms.GroupBox grpEntry;
        public System.Windows.Forms.Button BtnCancelPayee;
        public System.Windows.Forms.Button BtnSavePayee;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblChequeBookId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPayeeName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox mskChequeDate;
        /// <summary>
        /// Its state is written as AC_PAYEE_DEFAULT_FLAG only when a save inserts a new payee.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAcPayee;
        private System.Windows.Forms.Label lblNewPayee;
        /// <summary>
        /// Holds the STATUS text of the loaded cheque, and the save reads it to choose the new
        /// CHEQUE_FLAG, so it is more than a display.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblNotAbove;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Payee suggestion list, filled and sized by txtPayeeName_TextChanged and placed under the
        /// payee box.
        /// </summary>
        private System.Windows.Forms.ListBox lstHelp;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Extern Objects

        /// <summary>
        /// Runs every query here, fills and positions ViewGrid, and supplies the BeginTransaction,
        /// Commit and Rollback calls used by the saves.
        /// </summary>
        DMLService dmlService = new DMLService();

        /// <summary>
        /// Used for user messages, J_ReplaceQuote on each user value put into SQL,
        /// J_ReturnDoubleValue for amounts and J_SQLDBFormat for the formatted and case columns.
        /// </summary>
        CommonService cmnService = new CommonService();

        /// <summary>
        /// Used to check and convert the masked cheque date through J_IsDateValid and
        /// J_ConvertMMddyyyy.
        /// </summary>
        DateService dtService = new DateService();

        /// <summary>
        /// Inside the method bodies of this class the name ChequePrinting refers to this field, not
        /// to the namespace; it is used for GetSetup, T_CommaSeparatorAmount and the
        /// amount-in-words calls, while static members are read through the class name CP.
        /// </summary>
        CP ChequePrinting = new CP();
        #endregion

        #region Instance Objects
        /// <summary>
        /// Dataset returned by the last J_ShowDataInGrid call. It is cleared before each reload and
        /// passed to J_setGridPosition to find the row holding lngSearchId; when a reload returns
        /// null, callers return without repositioning.
        /// </summary>
        System.Data.DataSet dsetGridClone = new System.Data.DataSet();

        /// <summary>
        /// Used only by CurrencyControl_KeyPress to vet keystrokes in the amount box.
        /// </summary>
        ZALVINOR.VB.JVBCommon mainVB = new ZALVINOR.VB.JVBCommon();
        #endregion

        #region Extern Variables

        /// <summary>
        /// Grid column layout built once in Load and passed with every reload, so the headers stay
        /// the same whichever query filled the grid.
        /// </summary>
        string[,] strMatrix = null;
        string[] strVariables = new string[10];

        /// <summary>
        /// False while ShowRecord fills the fields and from the start of a save, so the payee box's
        /// TextChanged does not open suggestions for text the code itself wrote; it becomes true
        /// only after a record has been loaded.
        /// </summary>
        bool blnModify = false;

        /// <summary>
        /// CHEQUE_DETAIL_ID of the current row. Grid events keep it current, ShowRecord sets it to
        /// the loaded id or to 0 when the row is gone, every reload repositions on it, and the Edit
        /// save uses it as the WHERE key of the UPDATE.
        /// </summary>
        Int64 lngSearchId;
        Int64 lngLogHeaderId = 0;

        /// <summary>
        /// Scratch holder reused by several methods, so its value only means something right after
        /// it is assigned.
        /// </summary>
        string strSQL;
        /// <summary>
        /// Base SELECT built once in Load. It already ends in a WHERE clause and a trailing space,
        /// so callers append " AND (...)" filters or "ORDER BY" straight onto it.
        /// </summary>
        string strQuery;
        private string strOrderBy;
        /// <summary>
        /// Filter that ShowRecord appends to strQuery when it reloads the grid; blank means no
        /// filter. The search box keeps its filter in a local of the same name, so this field does
        /// not hold it.
        /// </summary>
        string strCheckFields;

        string strTempMode;

        // Declaration for 'Find' button
        private bool blnSearchAll = false;

        #endregion

        #region Constructor
        public TrnUpdationIncompleteCheques()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Events

        #region Load

        /// <summary>
        /// Runs once when the form opens: it sets View Mode, builds the grid layout and the base
        /// query, loads the grid, and only at the end lets the search box react.
        /// </summary>
        private void TrnUpdationIncompleteCheques_Load(object sender, System.EventArgs e)
        {
            // Disable Controls
            lblMode.Text = "View Mode";

            // EnableControls runs before ClearControls here, so it sees the fields as the designer
            // left them.
            EnableControls();

            ClearControls();

            // Ten rows, one for each column of the SELECT below and in the same order. The first
            // entry of each row is the grid header text, and the tenth header is blank for the
            // STATUS column.
            string[,] strConvertMatrix = new string[10, 7];

            strConvertMatrix[0, 0] = "ChequeDetailID";
            strConvertMatrix[0, 1] = "0";
            strConvertMatrix[0, 2] = "";
            strConvertMatrix[0, 3] = "Right";
            strConvertMatrix[0, 4] = "";
            strConvertMatrix[0, 5] = "";
            strConvertMatrix[0, 6] = "";

            strConvertMatrix[1, 0] = "ChequeHeaderID";
            strConvertMatrix[1, 1] = "0";
            strConvertMatrix[1, 2] = "";
            strConvertMatrix[1, 3] = "Right";
            strConvertMatrix[1, 4] = "";
            strConvertMatrix[1, 5] = "";
            strConvertMatrix[1, 6] = "";

            strConvertMatrix[2, 0] = "Cheque No";
            strConvertMatrix[2, 1] = "80";
            strConvertMatrix[2, 2] = "000000";
            strConvertMatrix[2, 3] = "C";
            strConvertMatrix[2, 4] = "";
            strConvertMatrix[2, 5] = "";
            strConvertMatrix[2, 6] = "";

            strConvertMatrix[3, 0] = "Account";
            strConvertMatrix[3, 1] = "240";
            strConvertMatrix[3, 2] = "";
            strConvertMatrix[3, 3] = "";
            strConvertMatrix[3, 4] = "";
            strConvertMatrix[3, 5] = "";
            strConvertMatrix[3, 6] = "";

            strConvertMatrix[4, 0] = "Payee Name";
            strConvertMatrix[4, 1] = "235";
            strConvertMatrix[4, 2] = "S";
            strConvertMatrix[4, 3] = "";
            strConvertMatrix[4, 4] = "";
            strConvertMatrix[4, 5] = "";
            strConvertMatrix[4, 6] = "";

            strConvertMatrix[5, 0] = "Cheque Amount";
            strConvertMatrix[5, 1] = "90";
            strConvertMatrix[5, 2] = "0.00";
            strConvertMatrix[5, 3] = "Right";
            strConvertMatrix[5, 4] = "";
            strConvertMatrix[5, 5] = "";
            strConvertMatrix[5, 6] = "";

            strConvertMatrix[6, 0] = "Not Above Amt";
            strConvertMatrix[6, 1] = "90";
            strConvertMatrix[6, 2] = "0";
            strConvertMatrix[6, 3] = "Right";
            strConvertMatrix[6, 4] = "";
            strConvertMatrix[6, 5] = "";
            strConvertMatrix[6, 6] = "";

            strConvertMatrix[7, 0] = "Cheque Date";
            strConvertMatrix[7, 1] = "80";
            strConvertMatrix[7, 2] = "dd/MM/yyyy";
            strConvertMatrix[7, 3] = "";
            strConvertMatrix[7, 4] = "";
            strConvertMatrix[7, 5] = "";
            strConvertMatrix[7, 6] = "";

            strConvertMatrix[8, 0] = "A/c Payee";
            strConvertMatrix[8, 1] = "60";
            strConvertMatrix[8, 2] = "";
            strConvertMatrix[8, 3] = "C";
            strConvertMatrix[8, 4] = "";
            strConvertMatrix[8, 5] = "";
            strConvertMatrix[8, 6] = "";

            strConvertMatrix[9, 0] = "";
            strConvertMatrix[9, 1] = "60";
            strConvertMatrix[9, 2] = "S";
            strConvertMatrix[9, 3] = "";
            strConvertMatrix[9, 4] = "";
            strConvertMatrix[9, 5] = "";
            strConvertMatrix[9, 6] = "";


            // Kept for every later reload so that the layout stays the same.
            strMatrix = strConvertMatrix;

            string[,] strCase, strCase2;
            // Each row pairs a condition on AC_PAYEE_DEFAULT_FLAG with the value to show when it
            // holds. J_SQLDBFormat turns the table into the DEFAULT_FLAG column expression, so a
            // flag of 1 shows a check mark and a flag of 0 shows an empty string.
            string[,] strTemp1 = new string[3, 4];
            strTemp1[0, 0] = "MST_PAYEE.AC_PAYEE_DEFAULT_FLAG = 0";
            strTemp1[0, 1] = "T";
            strTemp1[0, 2] = "''";
            strTemp1[0, 3] = "F";
            strTemp1[1, 0] = "MST_PAYEE.AC_PAYEE_DEFAULT_FLAG = 1";
            strTemp1[1, 1] = "T";
            strTemp1[1, 2] = "√";
            strTemp1[1, 3] = "T";
            strTemp1[2, 0] = "MST_PAYEE.AC_PAYEE_DEFAULT_FLAG = ''";
            strTemp1[2, 1] = "T";
            strTemp1[2, 2] = "";
            strTemp1[2, 3] = "T";
            strCase = strTemp1;

            // Same kind of table for STATUS: incomplete cheques show an empty string and manual
            // entries show 'Manual'.
            string[,] strTemp2 = new string[2, 4];
            // The enum is cast to its integer so that the SQL compares numbers.
            strTemp2[0, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (Int32)ChequeFlag.FLAG_INCOMPLETE_CHEQUE;
            strTemp2[0, 1] = "T";
            strTemp2[0, 2] = "''";
            strTemp2[0, 3] = "F";
            strTemp2[1, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (Int32)ChequeFlag.MANUAL_ENTRY;
            strTemp2[1, 1] = "T";
            strTemp2[1, 2] = "'Manual'";
            strTemp2[1, 3] = "F";
            strCase2 = strTemp2;

            // Every reload in this form orders by this field, so grid rows always come in
            // cheque-number order.
            this.strOrderBy = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

            // The INNER JOINs drop any detail row whose header, account, company or bank is
            // missing. The LEFT JOINs keep rows with no matching account type or payee and leave
            // those columns null. The WHERE clause limits the list to the two flags.
            this.strQuery = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID   AS CHEQUE_DETAIL_ID," +
                            "              TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID   AS CHEQUE_HEADER_ID," +
                            "              TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO          AS CHEQUE_NO," +
                            "              " + CP.T_pACCOUNT_STRING + "" +
                            ",              MST_PAYEE.PAYEE_NAME                      AS PAYEE_NAME," +
                            "              TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT      AS CHEQUE_AMOUNT," +
                            "              TRN_CHEQUE_BOOK_DETAIL.NOT_OVER_AMOUNT    AS NOT_OVER_AMOUNT," +
                            "              " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," +
                            "              " + cmnService.J_SQLDBFormat(strCase, J_SQLColFormat.Case_End) + " AS DEFAULT_FLAG," +
                            "              " + cmnService.J_SQLDBFormat(strCase2, J_SQLColFormat.Case_End) + " AS STATUS" +
                            " FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
                            "  INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
                            "  ON  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                            "  INNER JOIN MST_ACCOUNT " +
                            "  ON  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
                            "  INNER JOIN MST_COMPANY " +
                            "  ON  MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
                            "  INNER JOIN MST_BANK " +
                            "  ON  MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) " +
                            "  LEFT JOIN MST_ACCOUNT_TYPE " +
                            "  ON  MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " +
                            "  LEFT  JOIN MST_PAYEE " +
                            "  ON  TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID) " +

                            "WHERE TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN (" + ((int)ChequeFlag.FLAG_INCOMPLETE_CHEQUE).ToString() +
                            "," + ((int)ChequeFlag.MANUAL_ENTRY).ToString() + ") " +
                            "";

            // The first load has no search filter.
            strSQL = strQuery + "ORDER BY " + this.strOrderBy;

            // Close Datagrid Clone Dataset
            if (dsetGridClone != null) dsetGridClone.Clear();

            // J_ShowDataInGrid fills ViewGrid by reference and returns the dataset that is kept
            // for later positioning.
            dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

            // Form Caption
            lblTitle.Text = "Updation of Incomplete Cheques";


            // Activate Focus Event
            ViewGrid_Click(sender, e);

            // Set last: the placeholder that ClearControls wrote earlier in Load already raised
            // TextChanged, and that handler returned at once because this was still false.
            blnSearchAll = true;

        }

        #endregion

        /// <summary>
        /// Runs on every activation, so the casing rule is applied again each time the user comes
        /// back to the form. GetSetup is called before CP.T_pPAYEE_NAME_ALL_CAPS is read. With
        /// Upper casing, letters typed into the payee box are entered as capitals.
        /// </summary>
        private void TrnUpdationIncompleteCheques_Activated(object sender, System.EventArgs e)
        {

            ChequePrinting.GetSetup();

            if (CP.T_pPAYEE_NAME_ALL_CAPS == "Yes")
                txtPayeeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            else
                txtPayeeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;

        
        }

        #region User Button Click and Function Events

        #region Add
        /// <summary>
        ///  Fire on Add button is clicked
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Event Arguments</param>
        public void BtnAdd_Click(Object sender, EventArgs e)
        {
            // Puts the form in Add Mode with empty fields. Insert_Update_Delete_Data returns
            // without saving in this mode, so no row is written from here.
            try
            {
                // Set label to 'Add Mode'
                lblMode.Text = "Add Mode";

                EnableControls();

                // Search Caption
                lblSearchMode.Text = "Step 1 of 1";

                ClearControls();

                // To Check with 'Delete' or 'Navigation' Functions
                strCheckFields = "";

                // Cursor to 'PayeeName' Control
                txtPayeeName.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
                return;
            }
        }

        #endregion

        #region Edit

        /// <summary>
        /// Opens the selected grid row for editing; double-click and Enter on the grid also reach
        /// it. ClearControls runs first so that fields ShowRecord only sets conditionally, such as
        /// A/c Payee, start empty. EnableControls runs after ShowRecord so that only the fields
        /// still blank are unlocked.
        /// </summary>
        private void BtnEdit_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // CurrentRowIndex is -1 when the grid has no current row.
                if (ViewGrid.CurrentRowIndex >= 0)
                {
                    ClearControls();

                    // Returns true if Id exist
                    if (!ShowRecord(Convert.ToInt64(ViewGrid[ViewGrid.CurrentRowIndex, 0])))
                    {
                        // A failed ShowRecord may already have reloaded the grid and set
                        // lngSearchId to 0, and the grid is repositioned on whatever lngSearchId
                        // now holds.
                        if (dsetGridClone == null) return;
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DETAIL_ID", lngSearchId);
                    }

                    lblMode.Text = "Edit Mode";

                    // Search Caption
                    lblSearchMode.Text = "Step 1 of 1";

                    EnableControls();

                    strCheckFields = "";
                }
                else
                {
                    // No current row: nothing is loaded and the mode is left unchanged.
                    cmnService.J_UserMessage("Record not found");

                    if (dsetGridClone == null) return;
                    dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DETAIL_ID", lngSearchId);
                    return;
                }
            }
            catch (Exception err)
            {
                ControlVisible(false);
                cmnService.J_UserMessage(err.Message);
                return;
            }
        }

        #endregion

        #region Save & Update

        /// <summary>
        /// The base Save button and BtnSavePayee both land here; what gets saved depends on the
        /// current text of lblMode.
        /// </summary>
        private void BtnSave_Click(Object sender, System.EventArgs e)
        {
            Insert_Update_Delete_Data();
            
        }

        #endregion

        #region Cancel

        /// <summary>
        /// Drops unsaved edits by clearing the fields and reloading the unfiltered grid, then
        /// returns to the row in lngSearchId. Focus goes to BtnAdd when J_setGridPosition returns
        /// false.
        /// </summary>
        private void BtnCancel_Click(Object sender, System.EventArgs e)
        {

            try
            {
                lblMode.Text = "View Mode";

                EnableControls();

                ClearControls();

                strSQL = strQuery + "order by " + this.strOrderBy;

                if (dsetGridClone != null) dsetGridClone.Clear();

                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

                if (dsetGridClone == null) return;

                if (dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DETAIL_ID", lngSearchId) == false) BtnAdd.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
                return;
            }

        }
        #endregion

        #region Delete

        /// <summary>
        /// Fire when Delete button is Clicked
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArguements</param>
        private void BtnDelete_Click(Object sender, System.EventArgs e)
        {
            // The Delete key on the grid also reaches this. Setting Delete Mode before the call is
            // what selects the delete branch.
            if (ViewGrid.CurrentRowIndex >= 0)
            {
                lblMode.Text = "Delete Mode";
                Insert_Update_Delete_Data();
            }
            else
                cmnService.J_UserMessage("Record not found");

        }

        #endregion
        #region Refresh

        /// <summary>
        /// Reloads the full list and returns to the row in lngSearchId. Button states are set
        /// through J_StatusButton rather than EnableControls, so the field locking stays as it was.
        /// </summary>
        private void BtnRefresh_Click(Object sender, System.EventArgs e)
        {
            try
            {
                lblMode.Text = "View Mode";

                cmnService.J_StatusButton(this, lblMode.Text);

                // Search Caption
                lblSearchMode.Text = "Step 1 of 1";

                ClearControls();

                // To Check with 'Delete' or 'Navigation' Functions
                strCheckFields = "";

                // To reload all the records
                strSQL = strQuery + "order by " + this.strOrderBy;

                if (dsetGridClone != null) dsetGridClone.Clear();

                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

                if (dsetGridClone == null) return;

                dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DETAIL_ID", lngSearchId);
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
                return;
            }

        }

        #endregion

        #region Exit

        /// <summary>
        /// Shared by the base Exit button and btnXit.
        /// </summary>
        private void BtnExit_Click(Object sender, System.EventArgs e)
        {

            Close();
            Dispose();
        }
        #endregion

        #region Search

        private void MstCompany_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        #endregion

        #region SearchAll

        /// <summary>
        /// Filters the grid as the user types. It returns early until Load has finished, and also
        /// whenever the text equals the placeholder ClearControls writes, so clearing the form does
        /// not start a query. The text is trimmed, upper-cased and passed through J_ReplaceQuote,
        /// then matched anywhere in the cheque number, payee name, both amounts or the cheque date.
        /// For example, typing 52 keeps a row with cheque number 105200 or amount 5200. Any error
        /// is swallowed without a message.
        /// </summary>
        private void txtSearchAll_TextChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (!blnSearchAll) return;

                if (txtSearchAll.Text == CP.T_pSearchAllText) return;

                // This local hides the field of the same name, so the filter built here is not
                // what ShowRecord appends when it reloads.
                string strCheckFields = "";

                // White while a search is typed, AliceBlue when the box is empty.
                if (txtSearchAll.Text.Length > 0)
                    txtSearchAll.BackColor = System.Drawing.Color.White;
                else
                    txtSearchAll.BackColor = System.Drawing.Color.AliceBlue;


                // Begins with AND because strQuery already ends in a WHERE clause.
                strCheckFields = " AND (TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%'" +
                                 " OR MST_PAYEE.PAYEE_NAME LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%'" +
                                 " OR TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%'" +
                                 " OR TRN_CHEQUE_BOOK_DETAIL.NOT_OVER_AMOUNT LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%'" +
                                 " OR TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE LIKE '%" + cmnService.J_ReplaceQuote(txtSearchAll.Text.Trim().ToUpper()) + "%') " +
                                 "";

                strSQL = strQuery + strCheckFields + "ORDER BY " + this.strOrderBy;



                if (dsetGridClone != null) dsetGridClone.Clear();

                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

                if (dsetGridClone == null) return;

            }
            catch
            {
            }

        }

        /// <summary>
        /// Enter moves focus into the grid and records its current row.
        /// </summary>
        private void txtSearchAll_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                ViewGrid_Click(sender, e);

        }
        #endregion

        #endregion

        #region ViewGrid

        /// <summary>
        /// Also called by Load, MouseUp and Enter in the search box. With no current row it sends
        /// focus to BtnAdd. Otherwise it stores the row's id in lngSearchId, then selects and
        /// focuses that row.
        /// </summary>
        private void ViewGrid_Click(Object sender, System.EventArgs e)
        {
            if (System.Convert.ToInt64(System.Convert.ToString(ViewGrid.CurrentRowIndex)) < 0)
            {
                BtnAdd.Focus();
                return;
            }

            // Column 0 is CHEQUE_DETAIL_ID because that is the first column of strQuery.
            lngSearchId = Convert.ToInt64(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

            ViewGrid.Select(ViewGrid.CurrentRowIndex);
            ViewGrid.Select();
            ViewGrid.Focus();
        }

        private void ViewGrid_DoubleClick(Object sender, System.EventArgs e)
        {
            BtnEdit_Click(sender, e);
        }

        /// <summary>
        /// lngSearchId is refreshed before Enter or Delete is acted on, so the edit or delete works
        /// on the row under the cursor.
        /// </summary>
        private void ViewGrid_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (ViewGrid.CurrentRowIndex == -1) return;

                lngSearchId = Convert.ToInt64(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                    BtnEdit_Click(sender, e);

                if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                    BtnDelete_Click(sender, e);

                strTempMode = lblMode.Text;

            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
                return;
            }
        }

        /// <summary>
        /// Keeps lngSearchId on the row reached by arrow keys or clicks, so Cancel and Refresh come
        /// back to it.
        /// </summary>
        private void ViewGrid_CurrentCellChanged(Object sender, System.EventArgs e)
        {
            if (ViewGrid.CurrentRowIndex < 0) return;
            lngSearchId = Convert.ToInt64(ViewGrid[ViewGrid.CurrentRowIndex, 0]);
        }

        /// <summary>
        /// Select the Record under the Mouse
        /// </summary>
        /// <param name="sender">DataGrid</param>
        /// <param name="e">Mouse Event Arguements</param>
        private void ViewGrid_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ViewGrid_Click(sender, e);
        }

        private void ViewGrid_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        #endregion

        #region Keypress Events

        /// <summary>
        /// Enter is sent on as a Tab keystroke so that the user moves to the next field; the
        /// handlers below follow the same rule.
        /// </summary>
        private void txtAddress1_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void txtAddress2_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void txtAddress3_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void txtCity_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void txtPIN_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtRemarks_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void cmbState_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void cmbCrossing_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }


        /// <summary>
        /// Marks the date through ErrProvider but never sets e.Cancel, so focus still leaves the
        /// box; ValidateFields repeats both checks at save time. With the mask 00/00/0000 and
        /// nothing typed, the trimmed Text is the literal "/  /", which is what the first check
        /// matches.
        /// </summary>
        private void mskChequeDate_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (mskChequeDate.Text.Trim() == "/  /")
            {
                ErrProvider.SetError(mskChequeDate, "Cheque Date - cannot be blank");
                return;
            }

            if (dtService.J_IsDateValid(mskChequeDate) == false)
            {
                ErrProvider.SetError(mskChequeDate, "Cheque Date - Incorrect Format");
                return;
            }

            ErrProvider.SetError(mskChequeDate, "");
        }


        /// <summary>
        /// Compares the literal text, so only "", "0" and "0.00" are flagged; ValidateFields checks
        /// the parsed value at save time. e.Cancel is not set, so focus still moves on.
        /// </summary>
        private void txtAmount_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (txtAmount.Text.Trim() == "")
            {
                ErrProvider.SetError(txtAmount, "Amount - cannot be blank");
                return;
            }

            if (txtAmount.Text.Trim() == "0" || txtAmount.Text.Trim() == "0.00")
            {
                ErrProvider.SetError(txtAmount, "Amount - Cannot be zero");
                return;
            }

            ErrProvider.SetError(txtAmount, "");
        }

        /// <summary>
        /// Normalises the amount when focus leaves: blank or "0" becomes "0.00", and anything else
        /// is parsed with J_ReturnDoubleValue and rewritten by T_CommaSeparatorAmount. Later code
        /// reads this text back through J_ReturnDoubleValue, so the rewritten form must stay
        /// parseable by it.
        /// </summary>
        private void txtAmount_Leave(System.Object sender, System.EventArgs e)
        {

            if (txtAmount.Text == "" || txtAmount.Text == "0")
            {
                txtAmount.Text = "0.00";
                return;
            }

            txtAmount.Text = ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(txtAmount.Text));

        }

        /// <summary>
        /// Shows a list of payees with HIDE = 0 whose names start with the typed text. An empty box
        /// hides the list, and nothing is queried while blnModify is false. Any error leaves the
        /// list as it was.
        /// </summary>
        private void txtPayeeName_TextChanged(System.Object sender, System.EventArgs e)
        {
            System.Data.IDataReader idrPayee = null;

            try
            {
                if (txtPayeeName.Text.Trim() == "")
                {
                    lstHelp.Visible = false;
                    return;
                }

                if (blnModify == false) return;  // To display Help




                // A local strSQL, so the field of the same name keeps its value.
                string strSQL = "SELECT MST_PAYEE.PAYEE_ID," +
                                "                            MST_PAYEE.PAYEE_NAME" +
                                "                      FROM   MST_PAYEE" +
                                "                      WHERE  MST_PAYEE.PAYEE_NAME LIKE '" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "%'" +
                                "                      AND    MST_PAYEE.HIDE = 0" +
                                "                      ORDER BY MST_PAYEE.PAYEE_NAME";

                idrPayee = dmlService.J_ExecSqlReturnReader(strSQL);

                if (idrPayee == null)
                {
                    lstHelp.Visible = false;
                    return;
                }

                // The list is reset to one row of 19 px and grows 19 px per name while it is at
                // most 300 px high. After 15 names it reaches 304 px and grows no further.
                lstHelp.Items.Clear();

                lstHelp.Height = 19;
                lstHelp.Visible = true;

                while (idrPayee.Read())
                {
                    // Names are padded to 25 characters, and PAYEE_ID is stored as the item data
                    // that lstHelp_Click reads back.
                    lstHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(idrPayee["PAYEE_NAME"].ToString().PadRight(25), Convert.ToInt32(idrPayee["PAYEE_ID"])));
                    if (lstHelp.Height <= 300) lstHelp.Height = lstHelp.Height + 19;
                    lstHelp.Width = 468;
                    lstHelp.Location = new System.Drawing.Point(211, 541);
                }

                // With no matches the list is hidden again.
                if (!(lstHelp.Items.Count > 0)) lstHelp.Visible = false;

                idrPayee.Close();

                idrPayee.Dispose();
            }
            catch
            {
                return;
            }


        }

        /// <summary>
        /// The down arrow moves into the suggestion list and selects its first entry.
        /// </summary>
        private void txtPayeeName_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (lstHelp.Visible)
                {
                    lstHelp.Focus();
                    lstHelp.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// Enter closes the list and moves on without taking a suggestion.
        /// </summary>
        private void txtPayeeName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                lstHelp.Visible = false;
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Only marks a blank name; e.Cancel is not set, and ValidateFields blocks the save.
        /// </summary>
        private void txtPayeeName_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (txtPayeeName.Text.Trim() == "")
            {
                ErrProvider.SetError(txtPayeeName, "Payee Name - cannot be blank");
                return;
            }

            ErrProvider.SetError(txtPayeeName, "");
        }


        /// <summary>
        /// Skipped while the suggestion list is open, so moving into the list does not mark the
        /// name as new. A name not found in MST_PAYEE shows "New Payee" and enables and ticks A/c
        /// Payee, whose state becomes AC_PAYEE_DEFAULT_FLAG when the save inserts that payee. A
        /// known name disables the box and keeps whatever ShowRecord set.
        /// </summary>
        private void txtPayeeName_Leave(System.Object sender, System.EventArgs e)
        {

            if (lstHelp.Visible) return;

            if (txtPayeeName.Text.Trim().Length == 0) return;

            if (dmlService.J_IsRecordExist("MST_PAYEE", "PAYEE_NAME = '" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "'") == false)
            {
                lblNewPayee.Visible = true;
                chkAcPayee.Enabled = true;
                chkAcPayee.Checked = true;
            }
            else
            {
                lblNewPayee.Visible = false;
                chkAcPayee.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the PAYEE_ID stored with the selected item and fetches the name from MST_PAYEE, so
        /// the box receives the stored name without the padding. Focus then moves on to the amount.
        /// </summary>
        private void lstHelp_Click(System.Object sender, System.EventArgs e)
        {
            Int64 lngPayeeId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(lstHelp, lstHelp.SelectedIndex));

            strSQL = "SELECT PAYEE_NAME FROM MST_PAYEE WHERE PAYEE_ID = " + lngPayeeId;

            txtPayeeName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

            // Hidden after the text is set, because setting the text reopens the list through
            // TextChanged.
            lstHelp.Visible = false;

            txtAmount.Select();
        }

        /// <summary>
        /// Enter takes the highlighted payee; Esc (27) closes the list and returns to the payee
        /// box.
        /// </summary>
        private void lstHelp_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (System.Convert.ToInt64(e.KeyChar) == 13)
            {
                lstHelp_Click(sender, e);
            }
            else if (System.Convert.ToInt64(e.KeyChar) == 27)
            {
                lstHelp.Visible = false;
                txtPayeeName.Select();
            }
        }


        /// <summary>
        /// Key Press
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">Key Event Args</param>
        private void Control_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // Wired to the cheque date box: Enter moves to the next field.
            if (Convert.ToInt32(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }


        /// <summary>
        /// Used by txtAmount. Enter sends a Tab, and every key, Enter included, is also checked by
        /// gTextBoxValidation with the rule string "N,14,2"; a false result sets Handled so the key
        /// is not entered.
        /// </summary>
        private void CurrencyControl_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox txtTempCurrency = (TextBox)sender;

            if (System.Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");


            if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,14,2", txtTempCurrency, ""))
                e.Handled = true;
        }
        #endregion

        #region Procedures

        #region Control Visible

        /// <summary>
        /// To Set Control Visibility
        /// </summary>
        /// <param name="bVisible">Boolean</param>
        private void ControlVisible(bool bVisible)
        {
            // Shows or hides the base panel that holds the entry group; within this class only the
            // error path of BtnEdit_Click calls it, with false.
            pnlControls.Visible = bVisible;
        }
        #endregion

        #region Clear Controls

        /// <summary>
        /// Returns the entry fields and the search box to their empty state and clears the
        /// ErrProvider marks. Writing the placeholder raises the search box's TextChanged, which
        /// returns because the text equals CP.T_pSearchAllText. Emptying txtPayeeName hides the
        /// suggestion list in the same way. txtRemarks and lblStatus are not set here; ShowRecord
        /// overwrites both.
        /// </summary>
        private void ClearControls()
        {
            ErrProvider.Clear();

            // Text
            txtSearchAll.Text = CP.T_pSearchAllText;
            txtSearchAll.ForeColor = System.Drawing.Color.Silver;
            txtSearchAll.BackColor = System.Drawing.Color.AliceBlue;
            lblAccount.Text = "";
            lblChequeBookId.Text = "";
            lblChequeNo.Text = "";
            txtPayeeName.Text = "";
            txtAmount.Text = "0.00";
            lblNotAbove.Text = "";
            mskChequeDate.Text = "";
            chkAcPayee.Checked = false;
            lblNewPayee.Visible = false;
        }


        #endregion

        #region Show Record

        /// <summary>
        /// To Show Selected Record
        /// </summary>
        /// <param name="Id"></param>
        /// <returns>Boolean True on retrieving Cheque Detail</returns>
        private bool ShowRecord(Int64 Id)
        {
            // Loads one cheque by CHEQUE_DETAIL_ID into the entry fields and returns true. If the
            // row no longer exists, it says so, sets lngSearchId to 0, reloads the grid and
            // returns false. On an error it closes the reader, shows the message and returns
            // false.
            System.Data.IDataReader idrTemp = null;

            try
            {
                // Here STATUS shows 'Manual Entry' for MANUAL_ENTRY and an empty string for
                // incomplete cheques. The save chooses the new flag from whether lblStatus is
                // empty, so these texts matter.
                string[,] strCase;
                string[,] strTemp2 = new string[2, 4];
                strTemp2[0, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (Int32)ChequeFlag.FLAG_INCOMPLETE_CHEQUE;
                strTemp2[0, 1] = "T";
                strTemp2[0, 2] = "''";
                strTemp2[0, 3] = "F";
                strTemp2[1, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (Int32)ChequeFlag.MANUAL_ENTRY;
                strTemp2[1, 1] = "T";
                strTemp2[1, 2] = "'Manual Entry'";
                strTemp2[1, 3] = "F";
                strCase = strTemp2;

                // CHEQUE_BOOK_ID joins the starting cheque number, padded to six digits, to the
                // header entry date: a starting number of 4521 gives "004521 - " followed by the
                // date. Reading idrTemp["ACCOUNT"] below requires CP.T_pACCOUNT_STRING to produce
                // a column named ACCOUNT.
                strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID," +
                         "       " + CP.T_pACCOUNT_STRING + "" +
                         ",       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID, " +
                         "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE, " +
                         "       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS CHEQUE_BOOK_ID, " +
                         "       FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') AS CHEQUE_BOOK_STARTING_CHEQUE_NO, " +
                         "       TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID, " +
                         "       MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME, " +
                         "       MST_PAYEE.AC_PAYEE_DEFAULT_FLAG            AS AC_PAYEE_DEFAULT_FLAG, " +
                         "       FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO, " +
                         "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," +
                         "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT       AS CHEQUE_AMOUNT," +
                         "       TRN_CHEQUE_BOOK_DETAIL.NOT_OVER_AMOUNT     AS NOT_OVER_AMOUNT," +
                         "       TRN_CHEQUE_BOOK_DETAIL.REMARKS             AS CHEQUE_REMARKS," +
                         "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG, " +
                         "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE," +
                         "       " + cmnService.J_SQLDBFormat(strCase, J_SQLColFormat.Case_End) + " AS STATUS " +
                         " FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
                         "  INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
                         "  ON  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                         "  INNER JOIN MST_ACCOUNT " +
                         "  ON  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
                         "  INNER JOIN MST_COMPANY " +
                         "  ON  MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
                         "  INNER JOIN MST_BANK " +
                         "  ON  MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) " +
                         "  LEFT JOIN MST_ACCOUNT_TYPE " +
                         "  ON  MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " +
                         "  LEFT  JOIN MST_PAYEE " +
                         "  ON  TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID) " +
                         "WHERE  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID = " + Id;

                // A null reader returns false without a message and without reloading the grid.
                idrTemp = dmlService.J_ExecSqlReturnReader(strSQL);

                if (idrTemp == null)
                {
                    return false;
                }

                // The body returns on the first row, so at most one row is read, and leaving the
                // loop means no row matched.
                while (idrTemp.Read())
                {
                    lngSearchId = Id;

                    // Kept false while the fields are filled, so the payee box does not open
                    // suggestions.
                    blnModify = false;

                    // Text
                    lblAccount.Text = Convert.ToString(idrTemp["ACCOUNT"]);
                    lblChequeBookId.Text = Convert.ToString(idrTemp["CHEQUE_BOOK_ID"]);
                    lblChequeNo.Text = Convert.ToString(idrTemp["CHEQUE_NO"]);
                    txtPayeeName.Text = Convert.ToString(idrTemp["PAYEE_NAME"]);
                    // The amount shows two decimals and Not Above shows none: 1500.5 shows as
                    // "1500.50", and a Not Above of 2500.4 shows as "2500".
                    txtAmount.Text = string.Format("{0:0.00}", idrTemp["CHEQUE_AMOUNT"]);
                    lblNotAbove.Text = string.Format("{0:0}", idrTemp["NOT_OVER_AMOUNT"]);
                    mskChequeDate.Text = Convert.ToString(idrTemp["CHEQUE_DATE"]);
                    txtRemarks.Text = Convert.ToString(idrTemp["CHEQUE_REMARKS"]);
                    lblStatus.Text = Convert.ToString(idrTemp["STATUS"]);

                    // This only ever ticks the box and relies on ClearControls, which
                    // BtnEdit_Click runs first, to untick it. A detail row whose payee is missing
                    // from MST_PAYEE gets a null flag, and the box stays unticked.
                    if (Convert.ToString(idrTemp["AC_PAYEE_DEFAULT_FLAG"]) == "1")
                        chkAcPayee.Checked = true;


                    blnModify = true;

                    idrTemp.Close();
                    idrTemp.Dispose();

                    return true;
                }

                idrTemp.Close();
                idrTemp.Dispose();

                // Reached when the id matched no row, for example when the grid held a row that is
                // no longer stored.
                cmnService.J_UserMessage("Data does not exist");

                // Show Record Search - due to, Record not identified after being searched
                lngSearchId = 0;

                // The reload keeps strCheckFields when it is set, and the caller then repositions
                // with lngSearchId = 0.
                if (strCheckFields == "")
                    strSQL = strQuery + "order by " + this.strOrderBy;
                else
                    strSQL = strQuery + strCheckFields + "order by " + this.strOrderBy;

                if (dsetGridClone != null) dsetGridClone.Clear();

                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);


                return false;
            }
            catch (Exception err)
            {
                // The reader may be null if the failure came before or during
                // J_ExecSqlReturnReader.
                if (idrTemp != null)
                {
                    idrTemp.Close();
                    idrTemp.Dispose();
                }
                cmnService.J_UserMessage(err.Message);

                return false;
            }
        }
        #endregion

        #region Validate Fields

        /// <summary>
        /// Save-time checks in screen order: payee, amount, date. The first failure shows a
        /// message, moves focus to that field and returns false.
        /// </summary>
        private bool ValidateFields()
        {

            try
            {
                if (txtPayeeName.Text.Trim() == "")
                {
                    cmnService.J_UserMessage("Payee Name - cannot be blank");
                    txtPayeeName.Select();
                    return false;
                }

                // Checks the parsed value, so any text that J_ReturnDoubleValue reads as 0 is
                // refused, not just the literals txtAmount_Validating looks for.
                if (cmnService.J_ReturnDoubleValue(txtAmount.Text) == 0)
                {
                    cmnService.J_UserMessage("Cheque Amount - Cannot be zero");
                    txtAmount.Select();
                    return false;
                }

                if (mskChequeDate.Text.Trim() == "/  /")
                {
                    cmnService.J_UserMessage("Cheque Date - cannot be blank");
                    mskChequeDate.Select();
                    return false;
                }

                if (dtService.J_IsDateValid(mskChequeDate) == false)
                {
                    cmnService.J_UserMessage("Incorrect Format of the Cheque Date");
                    mskChequeDate.Select();
                    return false;
                }


                // Returns true if this point in code is reached
                return true;
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
                return false;
            }
        }
        #endregion

        #region Insert, Update, Delete Data

        /// <summary>
        /// Runs the save for the mode named by lblMode.Text. Add Mode saves nothing, Edit Mode
        /// updates the loaded cheque, and Delete Mode runs the payee delete path. An exception
        /// rolls back and shows the message.
        /// </summary>
        private void Insert_Update_Delete_Data()
        {
            try
            {
                // Cleared so that the text changes made while saving and clearing do not open
                // payee suggestions; it stays false until the next ShowRecord.
                blnModify = false;

                switch (lblMode.Text)
                {

                    // BtnAdd_Click can set this mode, but nothing is inserted from this form.
                    case "Add Mode":
                        return;

                    case "Edit Mode":

                        // Validation and confirmation happen before the transaction opens, so
                        // refusing either leaves nothing to roll back.
                        if (ValidateFields() == false) return;

                        // Confirmation before Saving
                        if (cmnService.J_UserMessage("Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                        Int64 lngPayeeId = 0;

                        Int32 intChkAcPayeeDefault = 0;

                        Int32 intChequeFlag = 0;

                        // The transaction covers both the optional payee insert and the cheque
                        // update, so a failed update also undoes a payee inserted just before it.
                        dmlService.J_BeginTransaction();

                        if (chkAcPayee.Checked == true) intChkAcPayeeDefault = 1;

                        // lblStatus was filled by ShowRecord. The "Manual Entry" text of a
                        // MANUAL_ENTRY row gives MANUAL_OUTSTDG_CHEQUE, and the empty text of an
                        // incomplete row gives OUTSTDG_CHEQUE.
                        if (lblStatus.Text != "")
                            intChequeFlag = (Int32)ChequeFlag.MANUAL_OUTSTDG_CHEQUE;
                        else
                            intChequeFlag = (Int32)ChequeFlag.OUTSTDG_CHEQUE;


                        // ValidateFields has already refused a blank name, so this branch always
                        // runs when reached through a save.
                        if (txtPayeeName.Text.Trim() != "")
                        {

                            // Looks the payee up by exact name, and a result of 0 is taken as no
                            // match, which leads to the insert below.
                            lngPayeeId = dmlService.J_ReturnId("SELECT PAYEE_ID FROM MST_PAYEE WHERE PAYEE_NAME ='" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "'");

                            // if Payee not exists; Insert Payee into MST_PAYEE
                            if (lngPayeeId == 0)
                            {
                                // Insert Payee
                                strSQL = "INSERT INTO MST_PAYEE" +
                                         "                  (PAYEE_NAME," +
                                         "                  PAYEE_DISPLAY_NAME," +
                                         "                  USER_ID," +
                                         "                  AC_PAYEE_DEFAULT_FLAG)" +
                                         "      VALUES" +
                                         "      ('" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "'," +
                                         "                  '" + cmnService.J_ReplaceQuote(txtPayeeName.Text.Trim()) + "'," +
                                         "                   " + J_Var.J_pUserId + "," +
                                         "                   " + intChkAcPayeeDefault + ")";

                                // A failed insert rolls back and ends the save with the form still
                                // in Edit Mode.
                                if ((dmlService.J_ExecSql( strSQL)) == false)
                                {
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // The new id is taken as the largest PAYEE_ID, read inside the
                                // same transaction as the insert.
                                lngPayeeId = dmlService.J_ReturnMaxValue("MST_PAYEE", "PAYEE_ID");
                            }

                        }

                        // Amount in Words

                        string strAmountInWords = "";

                        // The words text depends on CP.T_pCountryVersionType. A value of 1 uses
                        // J_Inwords with DISP_PAISA_BEFORE, 2 uses AmountInwordsInternational with
                        // CP.T_pCurrencyBeforeAfter, and any other value stores an empty string;
                        // the result is upper-cased before it is stored.
                        if (CP.T_pCountryVersionType == 1)
                            strAmountInWords = ChequePrinting.J_Inwords(cmnService.J_ReturnDoubleValue(txtAmount.Text), J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
                        else if (CP.T_pCountryVersionType == 2)
                            strAmountInWords = ChequePrinting.AmountInwordsInternational(cmnService.J_ReturnDoubleValue(txtAmount.Text), CP.T_pCurrencyBeforeAfter).ToUpper();


                        //Update Cheque Detail
                        strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL" +
                                 "      SET    PAYEE_ID              = " + lngPayeeId + "" +
                                 "            ,CHEQUE_DATE           = " + cmnService.J_DateOperator() + "" +
                                                                              dtService.J_ConvertMMddyyyy(mskChequeDate) + "" +
                                                                              cmnService.J_DateOperator() + "" +
                                 "            ,CHEQUE_AMOUNT         = " + cmnService.J_ReturnDoubleValue(txtAmount.Text) + "" +
                                 "            ,CHEQUE_AMOUNT_INWORDS ='" + cmnService.J_ReplaceQuote(strAmountInWords) + "'" +
                                 "            ,CHEQUE_FLAG           = " + intChequeFlag + "" +
                                 "            ,REMARKS               ='" + cmnService.J_ReplaceQuote(txtRemarks.Text) + "'" +
                                 "            ,UPDATE_DATE           = " + cmnService.J_DateOperator() + "" +
                                                                            System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" +
                                                                          cmnService.J_DateOperator() + "" +
                                 "      WHERE  CHEQUE_DETAIL_ID      = " + lngSearchId + " ";

                        // When the update fails, the transaction is rolled back and the method
                        // returns.
                        if ((dmlService.J_ExecSql( strSQL)) == false)
                        {
                            dmlService.J_Rollback();
                            txtPayeeName.Select();
                            return;
                        }


                        // Committed only after the update has succeeded. In that update,
                        // UPDATE_DATE uses the custom format MM'/'dd'/'yyyy, whose quoted slashes
                        // stay slashes whatever the current culture's date separator is, and both
                        // dates are wrapped in J_DateOperator.
                        dmlService.J_Commit();


                        // Cleared first so that EnableControls below works on the emptied fields.
                        ClearControls();

                        // The reload drops any search filter.
                        strSQL = strQuery + "ORDER BY " + this.strOrderBy;

                        if (dsetGridClone != null) dsetGridClone.Clear();

                        dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

                        // If the reload fails, the method returns here and the mode label still
                        // reads Edit Mode.
                        if (dsetGridClone == null) return;

                        // Restoring the control to 'View Mode'
                        lblMode.Text = "View Mode";
                        EnableControls();


                        // The saved cheque is found again only if its new flag is still one of the
                        // two listed by strQuery.
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DETAIL_ID", lngSearchId);

                        break;

                    // Acts on the MST_PAYEE row linked to the selected cheque, not on the cheque
                    // row. lngSearchId is read again from the grid, so the current row is used
                    // even without an earlier click.
                    case "Delete Mode":

                        //Searchid
                        lngSearchId = Convert.ToInt64(ViewGrid[ViewGrid.CurrentRowIndex, 0]);

                        // lngSearchId is the selected cheque; its payee is the one checked and deleted.
                        strSQL = "SELECT PAYEE_ID" +
                                 "      FROM   TRN_CHEQUE_BOOK_DETAIL" +
                                 "      WHERE  PAYEE_ID = (SELECT PAYEE_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_DETAIL_ID = " + lngSearchId + ") ";

                        // Each of the two lookups stops the delete and returns to View Mode when
                        // it finds the payee id in TRN_CHEQUE_BOOK_DETAIL or TRN_BATCH_DETAIL.
                        // J_NullToZero turns a null result into 0, so only a result of 0 lets the
                        // delete continue.
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
                        {
                            cmnService.J_UserMessage("The Payee cannot be deleted [present in Cheque Print]");

                            lblMode.Text = "View Mode";
                            return;
                        }

                        strSQL = "SELECT PAYEE_ID" +
                                 "      FROM   TRN_BATCH_DETAIL" +
                                 "      WHERE  PAYEE_ID = (SELECT PAYEE_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_DETAIL_ID = " + lngSearchId + ") ";

                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
                        {
                            cmnService.J_UserMessage("The Payee cannot be deleted [present in Batch]");

                            lblMode.Text = "View Mode";
                            return;
                        }

                        // To write Confirmation Message to Warn while Deleting
                        if (cmnService.J_UserMessage("Proceed with Deletion?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            lblMode.Text = "View Mode";
                            dmlService.J_Rollback();
                            return;
                        }

                        // The transaction opens only after the user confirms the deletion.
                        dmlService.J_BeginTransaction();

                        // The subquery resolves the payee from the cheque id inside the same
                        // statement.
                        strSQL = "DELETE FROM MST_PAYEE WHERE PAYEE_ID = (SELECT PAYEE_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_DETAIL_ID = " + lngSearchId + ")";

                        if ((dmlService.J_ExecSql(strSQL)) == false)
                        {
                            lblMode.Text = "View Mode";
                            dmlService.J_Rollback();
                            return;
                        }

                        dmlService.J_Commit();

                        strSQL = strQuery + "ORDER BY " + this.strOrderBy;

                        if (dsetGridClone != null) dsetGridClone.Clear();

                        dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);

                        if (dsetGridClone == null) return;

                        // Restoring the control to 'View Mode'
                        lblMode.Text = "View Mode";
                        EnableControls();

                        // The grid is repositioned on the cheque whose payee was removed.
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_DETAIL_ID", lngSearchId);

                        break;
                }
            }
            catch (Exception err)
            {
                dmlService.J_Rollback();
                cmnService.J_UserMessage(err.Message);
                return;
            }
        }

        #endregion


        #endregion

        #endregion

        /// <summary>
        /// Locks each entry field that already holds a value and unlocks the blank ones, so an edit
        /// can only fill in what is missing. A payee name, an amount above 0 or a valid date makes
        /// that field read-only, Info-coloured and out of the tab order. The first blank field in
        /// the order payee, amount, date gets focus: a cheque with a payee and an amount but no
        /// date leaves only the date open and focuses it. A locked payee also disables A/c Payee.
        /// </summary>
        private void EnableControls()
        {
            // A local, so the first-blank-field focus rule starts over on each call.
            bool blnSetFocus = false;

            if (txtPayeeName.Text.Trim().Length > 0)
            {
                txtPayeeName.ReadOnly = true;
                txtPayeeName.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Info);
                txtPayeeName.TabStop = false;
                chkAcPayee.Enabled = false;
            }
            else
            {
                txtPayeeName.ReadOnly = false;
                txtPayeeName.BackColor = System.Drawing.Color.White;
                txtPayeeName.TabStop = true;
                chkAcPayee.Enabled = true;


                if (blnSetFocus == false)
                {
                    txtPayeeName.Select();
                    blnSetFocus = true;
                }
            }

            if (cmnService.J_ReturnDoubleValue(txtAmount.Text) > 0)
            {
                txtAmount.ReadOnly = true;
                txtAmount.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Info);
                txtAmount.TabStop = false;
            }
            else
            {
                txtAmount.ReadOnly = false;
                txtAmount.BackColor = System.Drawing.Color.White;
                txtAmount.TabStop = true;


                if (blnSetFocus == false)
                {
                    txtAmount.Select();
                    blnSetFocus = true;
                }
            }

            if (dtService.J_IsDateValid(mskChequeDate) == true)
            {
                mskChequeDate.ReadOnly = true;
                mskChequeDate.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Info);
                mskChequeDate.TabStop = false;
            }
            else
            {
                mskChequeDate.ReadOnly = false;
                mskChequeDate.BackColor = System.Drawing.Color.White;
                mskChequeDate.TabStop = true;


                if (blnSetFocus == false)
                {
                    mskChequeDate.Select();
                    blnSetFocus = true;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer components before the base form releases its own resources.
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
        /// Designer layout. It moves and rewires controls inherited from GenForm: the base Save,
        /// Cancel and Exit buttons are hidden, while BtnSavePayee, BtnCancelPayee and btnXit call
        /// the same handlers. lstHelp is added to the form itself rather than to grpEntry, and its
        /// SetChildIndex to 0 comes last, so it draws above the entry group. Tab order in the entry
        /// group runs payee 0, amount 1, date 2, Save 3, Cancel 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnXit = new System.Windows.Forms.Button();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNotAbove = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkAcPayee = new System.Windows.Forms.CheckBox();
            this.lblNewPayee = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.mskChequeDate = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPayeeName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblChequeBookId = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.BtnCancelPayee = new System.Windows.Forms.Button();
            this.BtnSavePayee = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lstHelp = new System.Windows.Forms.ListBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(460, 15);
            this.BtnCancel.Visible = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(376, 15);
            this.BtnSave.TabIndex = 1;
            this.BtnSave.Visible = false;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(26, 15);
            this.BtnEdit.Size = new System.Drawing.Size(16, 23);
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(7, 15);
            this.BtnAdd.Size = new System.Drawing.Size(16, 23);
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(544, 15);
            this.BtnExit.Visible = false;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(9, 654);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(60, 15);
            this.BtnRefresh.Size = new System.Drawing.Size(18, 23);
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(46, 15);
            this.BtnDelete.Size = new System.Drawing.Size(11, 23);
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // grpButton
            // 
            this.grpButton.Location = new System.Drawing.Point(9, 659);
            this.grpButton.Size = new System.Drawing.Size(1002, 12);
            this.grpButton.TabIndex = 1;
            this.grpButton.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnXit);
            this.pnlControls.Controls.Add(this.label14);
            this.pnlControls.Controls.Add(this.grpEntry);
            this.pnlControls.Size = new System.Drawing.Size(1003, 600);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.Controls.SetChildIndex(this.pnlBorder, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpEntry, 0);
            this.pnlControls.Controls.SetChildIndex(this.label14, 0);
            this.pnlControls.Controls.SetChildIndex(this.btnXit, 0);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Location = new System.Drawing.Point(9, 101);
            this.ViewGrid.Size = new System.Drawing.Size(1003, 321);
            this.ViewGrid.TabIndex = 3;
            this.ViewGrid.DoubleClick += new System.EventHandler(this.ViewGrid_DoubleClick);
            this.ViewGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseUp);
            this.ViewGrid.CurrentCellChanged += new System.EventHandler(this.ViewGrid_CurrentCellChanged);
            this.ViewGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseMove);
            this.ViewGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewGrid_KeyDown);
            this.ViewGrid.Click += new System.EventHandler(this.ViewGrid_Click);
            // 
            // grpSearchAll
            // 
            this.grpSearchAll.Location = new System.Drawing.Point(9, 45);
            this.grpSearchAll.TabIndex = 2;
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.ForeColor = System.Drawing.Color.Blue;
            this.txtSearchAll.Text = "";
            this.txtSearchAll.TextChanged += new System.EventHandler(this.txtSearchAll_TextChanged);
            this.txtSearchAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchAll_KeyPress);
            // 
            // pnlBorder
            // 
            this.pnlBorder.Location = new System.Drawing.Point(-5, 398);
            this.pnlBorder.Size = new System.Drawing.Size(1010, 2);
            // 
            // btnXit
            // 
            this.btnXit.BackColor = System.Drawing.Color.AliceBlue;
            this.btnXit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXit.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnXit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnXit.Location = new System.Drawing.Point(911, 572);
            this.btnXit.Name = "btnXit";
            this.btnXit.Size = new System.Drawing.Size(83, 23);
            this.btnXit.TabIndex = 205;
            this.btnXit.Text = "E&xit";
            this.btnXit.UseVisualStyleBackColor = false;
            this.btnXit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.txtRemarks);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.lblNotAbove);
            this.grpEntry.Controls.Add(this.lblStatus);
            this.grpEntry.Controls.Add(this.chkAcPayee);
            this.grpEntry.Controls.Add(this.lblNewPayee);
            this.grpEntry.Controls.Add(this.label52);
            this.grpEntry.Controls.Add(this.label5);
            this.grpEntry.Controls.Add(this.mskChequeDate);
            this.grpEntry.Controls.Add(this.label7);
            this.grpEntry.Controls.Add(this.txtPayeeName);
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.lblChequeNo);
            this.grpEntry.Controls.Add(this.label10);
            this.grpEntry.Controls.Add(this.lblChequeBookId);
            this.grpEntry.Controls.Add(this.label6);
            this.grpEntry.Controls.Add(this.lblAccount);
            this.grpEntry.Controls.Add(this.label4);
            this.grpEntry.Controls.Add(this.BtnCancelPayee);
            this.grpEntry.Controls.Add(this.BtnSavePayee);
            this.grpEntry.Controls.Add(this.label8);
            this.grpEntry.Controls.Add(this.txtAmount);
            this.grpEntry.Location = new System.Drawing.Point(8, 405);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(986, 163);
            this.grpEntry.TabIndex = 208;
            this.grpEntry.TabStop = false;
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(429, 116);
            this.txtRemarks.MaxLength = 255;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(233, 21);
            this.txtRemarks.TabIndex = 248;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(360, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 247;
            this.label3.Text = "Remarks : ";
            // 
            // lblNotAbove
            // 
            this.lblNotAbove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNotAbove.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotAbove.ForeColor = System.Drawing.Color.Blue;
            this.lblNotAbove.Location = new System.Drawing.Point(558, 93);
            this.lblNotAbove.Name = "lblNotAbove";
            this.lblNotAbove.Size = new System.Drawing.Size(104, 19);
            this.lblNotAbove.TabIndex = 246;
            this.lblNotAbove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblStatus.Location = new System.Drawing.Point(668, 23);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 15);
            this.lblStatus.TabIndex = 245;
            // 
            // chkAcPayee
            // 
            this.chkAcPayee.AutoSize = true;
            this.chkAcPayee.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAcPayee.Location = new System.Drawing.Point(745, 68);
            this.chkAcPayee.Name = "chkAcPayee";
            this.chkAcPayee.Size = new System.Drawing.Size(82, 19);
            this.chkAcPayee.TabIndex = 243;
            this.chkAcPayee.Text = "A/c Payee";
            this.chkAcPayee.UseVisualStyleBackColor = true;
            // 
            // lblNewPayee
            // 
            this.lblNewPayee.AutoSize = true;
            this.lblNewPayee.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewPayee.ForeColor = System.Drawing.Color.Blue;
            this.lblNewPayee.Location = new System.Drawing.Point(668, 71);
            this.lblNewPayee.Name = "lblNewPayee";
            this.lblNewPayee.Size = new System.Drawing.Size(70, 15);
            this.lblNewPayee.TabIndex = 244;
            this.lblNewPayee.Text = "New Payee";
            this.lblNewPayee.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.Blue;
            this.label52.Location = new System.Drawing.Point(282, 121);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(77, 15);
            this.label52.TabIndex = 242;
            this.label52.Text = "DD/MM/YYYY";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(104, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 15);
            this.label5.TabIndex = 241;
            this.label5.Text = "Cheque Date :";
            // 
            // mskChequeDate
            // 
            this.mskChequeDate.BackColor = System.Drawing.SystemColors.Window;
            this.mskChequeDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskChequeDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskChequeDate.Location = new System.Drawing.Point(194, 117);
            this.mskChequeDate.Mask = "00/00/0000";
            this.mskChequeDate.Name = "mskChequeDate";
            this.mskChequeDate.Size = new System.Drawing.Size(80, 21);
            this.mskChequeDate.TabIndex = 2;
            this.mskChequeDate.ValidatingType = typeof(System.DateTime);
            this.mskChequeDate.Validating += new System.ComponentModel.CancelEventHandler(this.mskChequeDate_Validating);
            this.mskChequeDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(458, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 15);
            this.label7.TabIndex = 239;
            this.label7.Text = "Not Above Amt :";
            // 
            // txtPayeeName
            // 
            this.txtPayeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayeeName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPayeeName.Location = new System.Drawing.Point(194, 67);
            this.txtPayeeName.MaxLength = 255;
            this.txtPayeeName.Name = "txtPayeeName";
            this.txtPayeeName.Size = new System.Drawing.Size(468, 21);
            this.txtPayeeName.TabIndex = 0;
            this.txtPayeeName.TextChanged += new System.EventHandler(this.txtPayeeName_TextChanged);
            this.txtPayeeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayeeName_KeyDown);
            this.txtPayeeName.Leave += new System.EventHandler(this.txtPayeeName_Leave);
            this.txtPayeeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayeeName_KeyPress);
            this.txtPayeeName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPayeeName_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(102, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 236;
            this.label2.Text = "Payee Name : ";
            // 
            // lblChequeNo
            // 
            this.lblChequeNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChequeNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChequeNo.ForeColor = System.Drawing.Color.Blue;
            this.lblChequeNo.Location = new System.Drawing.Point(558, 44);
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Size = new System.Drawing.Size(104, 19);
            this.lblChequeNo.TabIndex = 235;
            this.lblChequeNo.Text = "lblChequeNo";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(473, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 15);
            this.label10.TabIndex = 234;
            this.label10.Text = "Cheque No. : ";
            // 
            // lblChequeBookId
            // 
            this.lblChequeBookId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChequeBookId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChequeBookId.ForeColor = System.Drawing.Color.Blue;
            this.lblChequeBookId.Location = new System.Drawing.Point(194, 44);
            this.lblChequeBookId.Name = "lblChequeBookId";
            this.lblChequeBookId.Size = new System.Drawing.Size(189, 19);
            this.lblChequeBookId.TabIndex = 233;
            this.lblChequeBookId.Text = "lblChequeBookId";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(85, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 15);
            this.label6.TabIndex = 232;
            this.label6.Text = "Cheque Book Id : ";
            // 
            // lblAccount
            // 
            this.lblAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccount.ForeColor = System.Drawing.Color.Blue;
            this.lblAccount.Location = new System.Drawing.Point(194, 21);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(468, 19);
            this.lblAccount.TabIndex = 231;
            this.lblAccount.Text = "Account";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(126, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 15);
            this.label4.TabIndex = 230;
            this.label4.Text = "Account : ";
            // 
            // BtnCancelPayee
            // 
            this.BtnCancelPayee.BackColor = System.Drawing.Color.AliceBlue;
            this.BtnCancelPayee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancelPayee.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancelPayee.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.BtnCancelPayee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnCancelPayee.Location = new System.Drawing.Point(875, 128);
            this.BtnCancelPayee.Name = "BtnCancelPayee";
            this.BtnCancelPayee.Size = new System.Drawing.Size(83, 23);
            this.BtnCancelPayee.TabIndex = 4;
            this.BtnCancelPayee.Text = "&Cancel";
            this.BtnCancelPayee.UseVisualStyleBackColor = false;
            this.BtnCancelPayee.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSavePayee
            // 
            this.BtnSavePayee.BackColor = System.Drawing.Color.AliceBlue;
            this.BtnSavePayee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSavePayee.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSavePayee.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.BtnSavePayee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnSavePayee.Location = new System.Drawing.Point(791, 128);
            this.BtnSavePayee.Name = "BtnSavePayee";
            this.BtnSavePayee.Size = new System.Drawing.Size(83, 23);
            this.BtnSavePayee.TabIndex = 3;
            this.BtnSavePayee.Text = "&Save";
            this.BtnSavePayee.UseVisualStyleBackColor = false;
            this.BtnSavePayee.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(132, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 15);
            this.label8.TabIndex = 223;
            this.label8.Text = "Amount :";
            // 
            // txtAmount
            // 
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(194, 92);
            this.txtAmount.MaxLength = 255;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(131, 21);
            this.txtAmount.TabIndex = 1;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CurrencyControl_KeyPress);
            this.txtAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmount_Validating);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.SaddleBrown;
            this.label14.Location = new System.Drawing.Point(288, 377);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(502, 15);
            this.label14.TabIndex = 209;
            this.label14.Text = "For updating please select the record and double click / press <Enter> on the key board";
            // 
            // lstHelp
            // 
            this.lstHelp.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lstHelp.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstHelp.FormattingEnabled = true;
            this.lstHelp.ItemHeight = 16;
            this.lstHelp.Location = new System.Drawing.Point(211, 541);
            this.lstHelp.Name = "lstHelp";
            this.lstHelp.Size = new System.Drawing.Size(468, 20);
            this.lstHelp.TabIndex = 250;
            this.lstHelp.Visible = false;
            this.lstHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstHelp_KeyPress);
            this.lstHelp.Click += new System.EventHandler(this.lstHelp_Click);
            // 
            // TrnUpdationIncompleteCheques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Controls.Add(this.lstHelp);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TrnUpdationIncompleteCheques";
            this.Load += new System.EventHandler(this.TrnUpdationIncompleteCheques_Load);
            this.Activated += new System.EventHandler(this.TrnUpdationIncompleteCheques_Activated);
            this.Controls.SetChildIndex(this.pnlControls, 0);
            this.Controls.SetChildIndex(this.lblMode, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.grpButton, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.lblSearchMode, 0);
            this.Controls.SetChildIndex(this.ViewGrid, 0);
            this.Controls.SetChildIndex(this.grpSearchAll, 0);
            this.Controls.SetChildIndex(this.lstHelp, 0);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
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
