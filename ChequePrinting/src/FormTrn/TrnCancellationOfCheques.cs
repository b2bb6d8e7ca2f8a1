/*
 * Cancels or restores cheque leaves in TRN_CHEQUE_BOOK_DETAIL, either one at a time or as a batch
 * from a grid. On the single tab, a typed number is looked up, a book is picked when the number
 * repeats across books, and ShowRecord displays the leaf. BtnSave_Click then writes log rows,
 * updates the leaf and adjusts EMPTY_LEAVES in one transaction. On the bulk tab, a book's leaves
 * are loaded into a flex grid, and overlaid editors set an action and a reason for each row before
 * btnBulkYes_Click applies them together. Lookups store CP.T_pCHEQUE_HEADER_ID, and when
 * CP.T_pPackageType is 2 the code calls LockChequeBookEntry and FreeChequeBookEntry and a timer
 * keeps refreshing that header's row.
 */
namespace ChequePrinting.FormTrn
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ADODB;
    using ChequePrinting.Classes;
    using ChequePrinting.FormGen;
    using JAYA.VB;
    using Microsoft.VisualBasic.Compatibility.VB6;



        /// <summary>
        /// Extends GenForm and uses its inherited BtnSave, BtnCancel, BtnExit, lblMode,
        /// lblSearchMode, pnlControls, ErrProvider and txtSearchAll. InitializeComponent hides the
        /// inherited add, edit, delete, refresh, save and cancel buttons. The screen is therefore
        /// driven by its own Confirm, No and Get Details buttons, the tab-switching link and
        /// BtnExit.
        /// </summary>
        public class TrnCancellationOfCheques : GenForm
        {
            #region    **************** DECLARE ####################
            /// <summary>
            /// Owns tmrLoginRefresh, which InitializeComponent creates with this container, so
            /// Dispose(true) releases the timer along with it.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            internal Label lblShowNote;
            internal TabControl tbcCancellation;
            internal TabPage tbpSingleCancellation;
            internal TabPage tbpBulkCancellation;
            internal Label lblMessage;
            internal GroupBox grpChequeDetails;
            private Label lblCancelledRemarks;
            private Label labelCancelledRemarks;
            private Label lblAccount;
            private Label label9;
            private Label lblRemarks;
            private Label lblChequeAmount;
            private Label lblPayeeName;
            private Label label8;
            private Label label7;
            private Label label6;
            private Label lblChequeDate;
            private Label label4;
            private CheckBox chkReuse;
            private GroupBox grpYesNoButtons;
            private TextBox txtCancellationReasons;
            private Label label3;
            public Button btnNo;
            public Button btnYes;
            private GroupBox grpAccount;
            private Label lblShowAccount;
            private Label label10;
            private ComboBox cmbChequeBookId;
            private Panel pnlSearchCheque;
            public Button btnSaveAccount;
            private TextBox txtChequeNo;
            private Label label2;
            private Panel panel1;
            private CheckBox checkBox1;
            private TextBox textBox1;
            private Label label5;
            private Label lblHide;
            /// <summary>
            /// Runs every SQL statement on this screen, including the begin, commit and rollback of
            /// both save paths. BtnExit_Click disposes it before closing the form.
            /// </summary>
            private DMLService dmlService = new DMLService();
            /// <summary>
            /// Supplies the message boxes, the text-to-number conversions, quote replacement and
            /// the date delimiter and column-format helpers used to build the SQL strings.
            /// </summary>
            private CommonService cmnService = new CommonService();
            private DateService dtService = new DateService();
            /// <summary>
            /// Instance used for GetSetup, LockChequeBookEntry, FreeChequeBookEntry,
            /// GetServerDateTime and T_CommaSeparatorAmount. The static CP.T_p values are read
            /// through the type name instead.
            /// </summary>
            private CP ChequePrinting = new CP();
            private long lngSearchId;
            private string strSQL;
            private DataSet dsetGridClone = new DataSet();
            private string strQuery;
            private string strOrderBy;
            private string strCheckFields;
            private JVBCommon mainVB = new JVBCommon();
            private string[,] strMatrix = null;
            private string[] strVariables = new string[1];
            /// <summary>
            /// Guards cmbChequeBookId_SelectedIndexChanged. It is false while txtChequeNo_Leave
            /// refills the book picker and true afterward, so only a choice made after the fill
            /// loads a record.
            /// </summary>
            private bool blnModify = false;
            /// <summary>
            /// Id of the log header written by the latest save. Each save reads it back as the
            /// column maximum right after its own insert.
            /// </summary>
            private long lngLogHeaderId = 0;
            private string strTempMode;

            /// <summary>
            /// Set true by setTextBoxInGrid while it rebuilds and presets cmbAction, so
            /// cmbAction_SelectedIndexChanged ignores those changes and writes nothing to the grid.
            /// </summary>
            private bool blnMaskEditBox;
            private bool blnSearchAll = false;
            /// <summary>
            /// Cheque number of the row ShowRecord found, as text. Empty means nothing is loaded,
            /// and BtnSave_Click then refuses to save.
            /// </summary>
            private string strChequeNo = "";
            /// <summary>
            /// PAYEE_ID of the loaded leaf as text. ShowRecord compares it with "0" to tell a blank
            /// leaf from one that still carries payee data.
            /// </summary>
            private string strPayeeId = "";
            /// <summary>
            /// CHEQUE_FLAG of the loaded leaf as text. BtnSave_Click restores when it is "2" and
            /// otherwise cancels, lowering EMPTY_LEAVES only when it is "0".
            /// </summary>
            private string strChequeFlag = "";

            /// <summary>
            /// Grid column count: the fixed column 0 plus the ten columns numbered 1 to 10 by
            /// enmBulkChequeCancel.
            /// </summary>
            private int lngDetailGridColumns = 11;
            /// <summary>
            /// Grid row that the overlaid editors write back to. It is copied from RowSel on key
            /// down and when an editor is placed, because the grid's current row can move before
            /// the editor writes.
            /// </summary>
            private int intTempGridPosition = 0;
            internal GroupBox grpHeader;
            internal ComboBox cmbAccount;
            private Label label12;
            internal ComboBox cmbStartingChequeNo;
            private Label label11;
            internal Panel panel2;
            private AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxgrdDetails;
            internal GroupBox groupBox1;
            public Button btnBulkNo;
            public Button btnBulkYes;
            private GroupBox groupBox2;
            private Label label13;
            private Label lblCancel;
            private Label label14;
            private Label lblRestore;

            /// <summary>
            /// Kept true except while the link handler sets cmbAccount.Text in code.
            /// </summary>
            private bool blnShowCompanyNameHelp = true;
            /// <summary>
            /// True while setTextBoxInGrid loads txtSetGridText from a cell. It is false afterward,
            /// so typed text flows back into column 10.
            /// </summary>
            private bool blnTextBox = true;


            /// <summary>
            /// Column indices of the bulk grid, in the same order as the columns selected in
            /// LoadDetailGrid, with column 0 left as the fixed column. ACTION is 9 and REMARKS is
            /// 10, which are the literal numbers the grid event handlers test.
            /// </summary>
            private enum enmBulkChequeCancel
            {
                CHEQUE_DETAIL_ID = 1,
                CHEQUE_NO,
                PAYEE_ID,
                PAYEE_NAME,
                CHEQUE_AMOUNT,
                CHEQUE_DATE,
                STATUS,
                PRINT_DATE,
                ACTION,
                REMARKS
            }

            /// <summary>
            /// Drop-down laid over the Action cell of the current row. Its choices depend on that
            /// row's Status text.
            /// </summary>
            private ComboBox cmbAction;
            /// <summary>
            /// Text box laid over the Reasons cell. Its text is copied into column 10 on every
            /// change.
            /// </summary>
            private TextBox txtSetGridText;
            private LinkLabel lnkMultipleChequeCancellation;

            /// <summary>
            /// Default reasons that CalculateFooterInformation writes into the changed row's
            /// Reasons cell when that row's action is CANCEL or RESTORE. The user may overwrite
            /// them before saving.
            /// </summary>
            private string strCancelRemarks = "BULK CANCEL";
            private string strRestoreRemarks = "BULK RESTORE";
            /// <summary>
            /// Ticks every 5000 milliseconds once Load enables it, and each tick runs
            /// tmrLoginRefresh_Tick.
            /// </summary>
            private System.Windows.Forms.Timer tmrLoginRefresh;

            #endregion
            #region    ***************** CONSTRUCTOR ****************

            /// <summary>
            /// Builds the controls only. The data is loaded by TrnCancellationOfCheques_Load and by
            /// the lookup handlers.
            /// </summary>
            public TrnCancellationOfCheques() : base()
            {

                //This call is required by the Windows Form Designer.
                InitializeComponent();

            }

            #endregion
            #region    ***************** DISPOSE ******************
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #endregion
            #region    **************** INITIALIZE COMPONENT ****************
            //NOTE: The following procedure is required by the Windows Form Designer
            //It can be modified using the Windows Form Designer.
            //Do not modify it using the code editor.
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrnCancellationOfCheques));
                this.lblShowNote = new System.Windows.Forms.Label();
                this.tbcCancellation = new System.Windows.Forms.TabControl();
                this.tbpSingleCancellation = new System.Windows.Forms.TabPage();
                this.lblMessage = new System.Windows.Forms.Label();
                this.grpChequeDetails = new System.Windows.Forms.GroupBox();
                this.lblCancelledRemarks = new System.Windows.Forms.Label();
                this.labelCancelledRemarks = new System.Windows.Forms.Label();
                this.lblAccount = new System.Windows.Forms.Label();
                this.label9 = new System.Windows.Forms.Label();
                this.lblRemarks = new System.Windows.Forms.Label();
                this.lblChequeAmount = new System.Windows.Forms.Label();
                this.lblPayeeName = new System.Windows.Forms.Label();
                this.label8 = new System.Windows.Forms.Label();
                this.label7 = new System.Windows.Forms.Label();
                this.label6 = new System.Windows.Forms.Label();
                this.lblChequeDate = new System.Windows.Forms.Label();
                this.label4 = new System.Windows.Forms.Label();
                this.chkReuse = new System.Windows.Forms.CheckBox();
                this.grpYesNoButtons = new System.Windows.Forms.GroupBox();
                this.txtCancellationReasons = new System.Windows.Forms.TextBox();
                this.label3 = new System.Windows.Forms.Label();
                this.btnNo = new System.Windows.Forms.Button();
                this.btnYes = new System.Windows.Forms.Button();
                this.grpAccount = new System.Windows.Forms.GroupBox();
                this.lblShowAccount = new System.Windows.Forms.Label();
                this.label10 = new System.Windows.Forms.Label();
                this.cmbChequeBookId = new System.Windows.Forms.ComboBox();
                this.pnlSearchCheque = new System.Windows.Forms.Panel();
                this.btnSaveAccount = new System.Windows.Forms.Button();
                this.txtChequeNo = new System.Windows.Forms.TextBox();
                this.label2 = new System.Windows.Forms.Label();
                this.panel1 = new System.Windows.Forms.Panel();
                this.checkBox1 = new System.Windows.Forms.CheckBox();
                this.textBox1 = new System.Windows.Forms.TextBox();
                this.label5 = new System.Windows.Forms.Label();
                this.tbpBulkCancellation = new System.Windows.Forms.TabPage();
                this.cmbAction = new System.Windows.Forms.ComboBox();
                this.txtSetGridText = new System.Windows.Forms.TextBox();
                this.groupBox2 = new System.Windows.Forms.GroupBox();
                this.label13 = new System.Windows.Forms.Label();
                this.lblCancel = new System.Windows.Forms.Label();
                this.label14 = new System.Windows.Forms.Label();
                this.lblRestore = new System.Windows.Forms.Label();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.btnBulkNo = new System.Windows.Forms.Button();
                this.btnBulkYes = new System.Windows.Forms.Button();
                this.flxgrdDetails = new AxMSHierarchicalFlexGridLib.AxMSHFlexGrid();
                this.grpHeader = new System.Windows.Forms.GroupBox();
                this.cmbAccount = new System.Windows.Forms.ComboBox();
                this.label12 = new System.Windows.Forms.Label();
                this.cmbStartingChequeNo = new System.Windows.Forms.ComboBox();
                this.label11 = new System.Windows.Forms.Label();
                this.panel2 = new System.Windows.Forms.Panel();
                this.lblHide = new System.Windows.Forms.Label();
                this.lnkMultipleChequeCancellation = new System.Windows.Forms.LinkLabel();
                this.tmrLoginRefresh = new System.Windows.Forms.Timer(this.components);
                this.grpButton.SuspendLayout();
                this.pnlTitle.SuspendLayout();
                this.pnlControls.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
                this.grpSearchAll.SuspendLayout();
                this.tbcCancellation.SuspendLayout();
                this.tbpSingleCancellation.SuspendLayout();
                this.grpChequeDetails.SuspendLayout();
                this.grpYesNoButtons.SuspendLayout();
                this.grpAccount.SuspendLayout();
                this.pnlSearchCheque.SuspendLayout();
                this.panel1.SuspendLayout();
                this.tbpBulkCancellation.SuspendLayout();
                this.groupBox2.SuspendLayout();
                this.groupBox1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).BeginInit();
                this.grpHeader.SuspendLayout();
                this.SuspendLayout();
                // 
                // BtnCancel
                // 
                this.BtnCancel.Location = new System.Drawing.Point(403, 15);
                this.BtnCancel.Size = new System.Drawing.Size(25, 23);
                this.BtnCancel.Visible = false;
                this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
                // 
                // BtnSave
                // 
                this.BtnSave.Location = new System.Drawing.Point(376, 15);
                this.BtnSave.Size = new System.Drawing.Size(27, 23);
                this.BtnSave.Visible = false;
                this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
                // 
                // BtnEdit
                // 
                this.BtnEdit.Location = new System.Drawing.Point(30, 15);
                this.BtnEdit.Size = new System.Drawing.Size(11, 23);
                this.BtnEdit.Visible = false;
                // 
                // BtnAdd
                // 
                this.BtnAdd.Location = new System.Drawing.Point(8, 15);
                this.BtnAdd.Size = new System.Drawing.Size(16, 23);
                this.BtnAdd.Visible = false;
                // 
                // BtnExit
                // 
                this.BtnExit.Location = new System.Drawing.Point(460, 15);
                this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
                // 
                // BtnRefresh
                // 
                this.BtnRefresh.Location = new System.Drawing.Point(64, 19);
                this.BtnRefresh.Size = new System.Drawing.Size(14, 23);
                this.BtnRefresh.Visible = false;
                // 
                // BtnDelete
                // 
                this.BtnDelete.Location = new System.Drawing.Point(47, 16);
                this.BtnDelete.Size = new System.Drawing.Size(11, 23);
                this.BtnDelete.Visible = false;
                // 
                // pnlControls
                // 
                this.pnlControls.Controls.Add(this.tbcCancellation);
                this.pnlControls.Controls.Add(this.lblShowNote);
                this.pnlControls.Location = new System.Drawing.Point(9, 61);
                this.pnlControls.Size = new System.Drawing.Size(1003, 535);
                this.pnlControls.Controls.SetChildIndex(this.pnlBorder, 0);
                this.pnlControls.Controls.SetChildIndex(this.lblShowNote, 0);
                this.pnlControls.Controls.SetChildIndex(this.tbcCancellation, 0);
                // 
                // ViewGrid
                // 
                this.ViewGrid.Location = new System.Drawing.Point(9, 596);
                this.ViewGrid.Size = new System.Drawing.Size(1003, 3);
                // 
                // grpSearchAll
                // 
                this.grpSearchAll.Size = new System.Drawing.Size(1002, 0);
                // 
                // txtSearchAll
                // 
                this.txtSearchAll.ForeColor = System.Drawing.Color.Blue;
                this.txtSearchAll.Text = "";
                // 
                // pnlBorder
                // 
                this.pnlBorder.Visible = false;
                // 
                // lblShowNote
                // 
                this.lblShowNote.AutoSize = true;
                this.lblShowNote.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblShowNote.ForeColor = System.Drawing.Color.Blue;
                this.lblShowNote.Location = new System.Drawing.Point(296, 459);
                this.lblShowNote.Name = "lblShowNote";
                this.lblShowNote.Size = new System.Drawing.Size(414, 16);
                this.lblShowNote.TabIndex = 11;
                this.lblShowNote.Text = "NOTE : After restoration, this Cheque will be available for reuse.";
                this.lblShowNote.Visible = false;
                // 
                // tbcCancellation
                // 
                this.tbcCancellation.Controls.Add(this.tbpSingleCancellation);
                this.tbcCancellation.Controls.Add(this.tbpBulkCancellation);
                this.tbcCancellation.Location = new System.Drawing.Point(8, 2);
                this.tbcCancellation.Name = "tbcCancellation";
                this.tbcCancellation.SelectedIndex = 0;
                this.tbcCancellation.Size = new System.Drawing.Size(995, 534);
                this.tbcCancellation.TabIndex = 15;
                this.tbcCancellation.TabStop = false;
                // 
                // tbpSingleCancellation
                // 
                this.tbpSingleCancellation.BackColor = System.Drawing.SystemColors.Control;
                this.tbpSingleCancellation.Controls.Add(this.lblMessage);
                this.tbpSingleCancellation.Controls.Add(this.grpChequeDetails);
                this.tbpSingleCancellation.Controls.Add(this.chkReuse);
                this.tbpSingleCancellation.Controls.Add(this.grpYesNoButtons);
                this.tbpSingleCancellation.Controls.Add(this.grpAccount);
                this.tbpSingleCancellation.Controls.Add(this.pnlSearchCheque);
                this.tbpSingleCancellation.Controls.Add(this.panel1);
                this.tbpSingleCancellation.Location = new System.Drawing.Point(4, 22);
                this.tbpSingleCancellation.Name = "tbpSingleCancellation";
                this.tbpSingleCancellation.Padding = new System.Windows.Forms.Padding(3);
                this.tbpSingleCancellation.Size = new System.Drawing.Size(987, 508);
                this.tbpSingleCancellation.TabIndex = 0;
                this.tbpSingleCancellation.Text = "tabPage1";
                // 
                // lblMessage
                // 
                this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblMessage.ForeColor = System.Drawing.Color.Red;
                this.lblMessage.Location = new System.Drawing.Point(33, 148);
                this.lblMessage.Name = "lblMessage";
                this.lblMessage.Size = new System.Drawing.Size(922, 31);
                this.lblMessage.TabIndex = 19;
                this.lblMessage.Text = "label3";
                this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.lblMessage.Visible = false;
                // 
                // grpChequeDetails
                // 
                this.grpChequeDetails.Controls.Add(this.lblCancelledRemarks);
                this.grpChequeDetails.Controls.Add(this.labelCancelledRemarks);
                this.grpChequeDetails.Controls.Add(this.lblAccount);
                this.grpChequeDetails.Controls.Add(this.label9);
                this.grpChequeDetails.Controls.Add(this.lblRemarks);
                this.grpChequeDetails.Controls.Add(this.lblChequeAmount);
                this.grpChequeDetails.Controls.Add(this.lblPayeeName);
                this.grpChequeDetails.Controls.Add(this.label8);
                this.grpChequeDetails.Controls.Add(this.label7);
                this.grpChequeDetails.Controls.Add(this.label6);
                this.grpChequeDetails.Controls.Add(this.lblChequeDate);
                this.grpChequeDetails.Controls.Add(this.label4);
                this.grpChequeDetails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.grpChequeDetails.Location = new System.Drawing.Point(101, 179);
                this.grpChequeDetails.Name = "grpChequeDetails";
                this.grpChequeDetails.Size = new System.Drawing.Size(796, 158);
                this.grpChequeDetails.TabIndex = 20;
                this.grpChequeDetails.TabStop = false;
                this.grpChequeDetails.Text = "Cheque Details";
                this.grpChequeDetails.Visible = false;
                // 
                // lblCancelledRemarks
                // 
                this.lblCancelledRemarks.AutoSize = true;
                this.lblCancelledRemarks.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblCancelledRemarks.ForeColor = System.Drawing.Color.Red;
                this.lblCancelledRemarks.Location = new System.Drawing.Point(200, 140);
                this.lblCancelledRemarks.Name = "lblCancelledRemarks";
                this.lblCancelledRemarks.Size = new System.Drawing.Size(48, 15);
                this.lblCancelledRemarks.TabIndex = 11;
                this.lblCancelledRemarks.Text = "label11";
                this.lblCancelledRemarks.Visible = false;
                // 
                // labelCancelledRemarks
                // 
                this.labelCancelledRemarks.AutoSize = true;
                this.labelCancelledRemarks.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelCancelledRemarks.ForeColor = System.Drawing.Color.Red;
                this.labelCancelledRemarks.Location = new System.Drawing.Point(71, 140);
                this.labelCancelledRemarks.Name = "labelCancelledRemarks";
                this.labelCancelledRemarks.Size = new System.Drawing.Size(124, 15);
                this.labelCancelledRemarks.TabIndex = 10;
                this.labelCancelledRemarks.Text = "Cancelled Remarks :";
                this.labelCancelledRemarks.Visible = false;
                // 
                // lblAccount
                // 
                this.lblAccount.AutoSize = true;
                this.lblAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblAccount.ForeColor = System.Drawing.Color.Blue;
                this.lblAccount.Location = new System.Drawing.Point(200, 24);
                this.lblAccount.Name = "lblAccount";
                this.lblAccount.Size = new System.Drawing.Size(41, 15);
                this.lblAccount.TabIndex = 9;
                this.lblAccount.Text = "label5";
                // 
                // label9
                // 
                this.label9.AutoSize = true;
                this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label9.ForeColor = System.Drawing.Color.RoyalBlue;
                this.label9.Location = new System.Drawing.Point(135, 24);
                this.label9.Name = "label9";
                this.label9.Size = new System.Drawing.Size(60, 15);
                this.label9.TabIndex = 8;
                this.label9.Text = "Account :";
                // 
                // lblRemarks
                // 
                this.lblRemarks.AutoSize = true;
                this.lblRemarks.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblRemarks.ForeColor = System.Drawing.Color.Blue;
                this.lblRemarks.Location = new System.Drawing.Point(200, 116);
                this.lblRemarks.Name = "lblRemarks";
                this.lblRemarks.Size = new System.Drawing.Size(48, 15);
                this.lblRemarks.TabIndex = 7;
                this.lblRemarks.Text = "label11";
                // 
                // lblChequeAmount
                // 
                this.lblChequeAmount.AutoSize = true;
                this.lblChequeAmount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblChequeAmount.ForeColor = System.Drawing.Color.Blue;
                this.lblChequeAmount.Location = new System.Drawing.Point(200, 93);
                this.lblChequeAmount.Name = "lblChequeAmount";
                this.lblChequeAmount.Size = new System.Drawing.Size(48, 15);
                this.lblChequeAmount.TabIndex = 6;
                this.lblChequeAmount.Text = "label10";
                // 
                // lblPayeeName
                // 
                this.lblPayeeName.AutoSize = true;
                this.lblPayeeName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblPayeeName.ForeColor = System.Drawing.Color.Blue;
                this.lblPayeeName.Location = new System.Drawing.Point(200, 70);
                this.lblPayeeName.Name = "lblPayeeName";
                this.lblPayeeName.Size = new System.Drawing.Size(41, 15);
                this.lblPayeeName.TabIndex = 5;
                this.lblPayeeName.Text = "label9";
                // 
                // label8
                // 
                this.label8.AutoSize = true;
                this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label8.ForeColor = System.Drawing.Color.RoyalBlue;
                this.label8.Location = new System.Drawing.Point(130, 116);
                this.label8.Name = "label8";
                this.label8.Size = new System.Drawing.Size(65, 15);
                this.label8.TabIndex = 4;
                this.label8.Text = "Remarks :";
                // 
                // label7
                // 
                this.label7.AutoSize = true;
                this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label7.ForeColor = System.Drawing.Color.RoyalBlue;
                this.label7.Location = new System.Drawing.Point(92, 93);
                this.label7.Name = "label7";
                this.label7.Size = new System.Drawing.Size(103, 15);
                this.label7.TabIndex = 3;
                this.label7.Text = "Cheque Amount :";
                // 
                // label6
                // 
                this.label6.AutoSize = true;
                this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label6.ForeColor = System.Drawing.Color.RoyalBlue;
                this.label6.Location = new System.Drawing.Point(111, 70);
                this.label6.Name = "label6";
                this.label6.Size = new System.Drawing.Size(84, 15);
                this.label6.TabIndex = 2;
                this.label6.Text = "Payee Name :";
                // 
                // lblChequeDate
                // 
                this.lblChequeDate.AutoSize = true;
                this.lblChequeDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblChequeDate.ForeColor = System.Drawing.Color.Blue;
                this.lblChequeDate.Location = new System.Drawing.Point(200, 47);
                this.lblChequeDate.Name = "lblChequeDate";
                this.lblChequeDate.Size = new System.Drawing.Size(41, 15);
                this.lblChequeDate.TabIndex = 1;
                this.lblChequeDate.Text = "label5";
                // 
                // label4
                // 
                this.label4.AutoSize = true;
                this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label4.ForeColor = System.Drawing.Color.RoyalBlue;
                this.label4.Location = new System.Drawing.Point(110, 47);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(85, 15);
                this.label4.TabIndex = 0;
                this.label4.Text = "Cheque Date :";
                // 
                // chkReuse
                // 
                this.chkReuse.AutoSize = true;
                this.chkReuse.Location = new System.Drawing.Point(769, 58);
                this.chkReuse.Name = "chkReuse";
                this.chkReuse.Size = new System.Drawing.Size(80, 17);
                this.chkReuse.TabIndex = 18;
                this.chkReuse.Text = "checkBox2";
                this.chkReuse.UseVisualStyleBackColor = true;
                this.chkReuse.Visible = false;
                // 
                // grpYesNoButtons
                // 
                this.grpYesNoButtons.Controls.Add(this.txtCancellationReasons);
                this.grpYesNoButtons.Controls.Add(this.label3);
                this.grpYesNoButtons.Controls.Add(this.btnNo);
                this.grpYesNoButtons.Controls.Add(this.btnYes);
                this.grpYesNoButtons.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.grpYesNoButtons.Location = new System.Drawing.Point(114, 360);
                this.grpYesNoButtons.Name = "grpYesNoButtons";
                this.grpYesNoButtons.Size = new System.Drawing.Size(763, 84);
                this.grpYesNoButtons.TabIndex = 17;
                this.grpYesNoButtons.TabStop = false;
                this.grpYesNoButtons.Visible = false;
                // 
                // txtCancellationReasons
                // 
                this.txtCancellationReasons.BackColor = System.Drawing.Color.White;
                this.txtCancellationReasons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtCancellationReasons.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtCancellationReasons.ForeColor = System.Drawing.Color.Black;
                this.txtCancellationReasons.Location = new System.Drawing.Point(95, 23);
                this.txtCancellationReasons.MaxLength = 255;
                this.txtCancellationReasons.Name = "txtCancellationReasons";
                this.txtCancellationReasons.Size = new System.Drawing.Size(626, 21);
                this.txtCancellationReasons.TabIndex = 0;
                this.txtCancellationReasons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCancellationReasons_KeyPress);
                // 
                // label3
                // 
                this.label3.AutoSize = true;
                this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label3.ForeColor = System.Drawing.Color.Black;
                this.label3.Location = new System.Drawing.Point(41, 25);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(50, 15);
                this.label3.TabIndex = 5;
                this.label3.Text = "Reason";
                // 
                // btnNo
                // 
                this.btnNo.BackColor = System.Drawing.Color.AliceBlue;
                this.btnNo.Cursor = System.Windows.Forms.Cursors.Hand;
                this.btnNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
                this.btnNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.btnNo.Location = new System.Drawing.Point(710, 50);
                this.btnNo.Name = "btnNo";
                this.btnNo.Size = new System.Drawing.Size(53, 23);
                this.btnNo.TabIndex = 2;
                this.btnNo.Text = "&No";
                this.btnNo.UseVisualStyleBackColor = false;
                this.btnNo.Visible = false;
                this.btnNo.Click += new System.EventHandler(this.BtnCancel_Click);
                // 
                // btnYes
                // 
                this.btnYes.BackColor = System.Drawing.Color.AliceBlue;
                this.btnYes.Cursor = System.Windows.Forms.Cursors.Hand;
                this.btnYes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
                this.btnYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.btnYes.Location = new System.Drawing.Point(355, 52);
                this.btnYes.Name = "btnYes";
                this.btnYes.Size = new System.Drawing.Size(68, 23);
                this.btnYes.TabIndex = 1;
                this.btnYes.Text = "&Confirm";
                this.btnYes.UseVisualStyleBackColor = false;
                this.btnYes.Click += new System.EventHandler(this.BtnSave_Click);
                // 
                // grpAccount
                // 
                this.grpAccount.Controls.Add(this.lblShowAccount);
                this.grpAccount.Controls.Add(this.label10);
                this.grpAccount.Controls.Add(this.cmbChequeBookId);
                this.grpAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.grpAccount.Location = new System.Drawing.Point(29, 91);
                this.grpAccount.Name = "grpAccount";
                this.grpAccount.Size = new System.Drawing.Size(928, 54);
                this.grpAccount.TabIndex = 16;
                this.grpAccount.TabStop = false;
                this.grpAccount.Text = "Account";
                this.grpAccount.Visible = false;
                // 
                // lblShowAccount
                // 
                this.lblShowAccount.AutoSize = true;
                this.lblShowAccount.ForeColor = System.Drawing.Color.Blue;
                this.lblShowAccount.Location = new System.Drawing.Point(334, 22);
                this.lblShowAccount.Name = "lblShowAccount";
                this.lblShowAccount.Size = new System.Drawing.Size(86, 15);
                this.lblShowAccount.TabIndex = 10;
                this.lblShowAccount.Text = "ShowAccount";
                this.lblShowAccount.Visible = false;
                // 
                // label10
                // 
                this.label10.AutoSize = true;
                this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label10.ForeColor = System.Drawing.Color.Black;
                this.label10.Location = new System.Drawing.Point(22, 21);
                this.label10.Name = "label10";
                this.label10.Size = new System.Drawing.Size(96, 15);
                this.label10.TabIndex = 8;
                this.label10.Text = "Cheque Book ID";
                // 
                // cmbChequeBookId
                // 
                this.cmbChequeBookId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbChequeBookId.FormattingEnabled = true;
                this.cmbChequeBookId.Location = new System.Drawing.Point(126, 18);
                this.cmbChequeBookId.Name = "cmbChequeBookId";
                this.cmbChequeBookId.Size = new System.Drawing.Size(200, 23);
                this.cmbChequeBookId.TabIndex = 0;
                this.cmbChequeBookId.SelectedIndexChanged += new System.EventHandler(this.cmbChequeBookId_SelectedIndexChanged);
                this.cmbChequeBookId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbChequeBookId_KeyPress);
                // 
                // pnlSearchCheque
                // 
                this.pnlSearchCheque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.pnlSearchCheque.Controls.Add(this.btnSaveAccount);
                this.pnlSearchCheque.Controls.Add(this.txtChequeNo);
                this.pnlSearchCheque.Controls.Add(this.label2);
                this.pnlSearchCheque.Location = new System.Drawing.Point(338, 34);
                this.pnlSearchCheque.Name = "pnlSearchCheque";
                this.pnlSearchCheque.Size = new System.Drawing.Size(367, 49);
                this.pnlSearchCheque.TabIndex = 14;
                // 
                // btnSaveAccount
                // 
                this.btnSaveAccount.BackColor = System.Drawing.Color.AliceBlue;
                this.btnSaveAccount.Cursor = System.Windows.Forms.Cursors.Hand;
                this.btnSaveAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnSaveAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
                this.btnSaveAccount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.btnSaveAccount.Location = new System.Drawing.Point(258, 12);
                this.btnSaveAccount.Name = "btnSaveAccount";
                this.btnSaveAccount.Size = new System.Drawing.Size(85, 23);
                this.btnSaveAccount.TabIndex = 1;
                this.btnSaveAccount.Text = "Get Details";
                this.btnSaveAccount.UseVisualStyleBackColor = false;
                this.btnSaveAccount.Click += new System.EventHandler(this.txtChequeNo_Leave);
                // 
                // txtChequeNo
                // 
                this.txtChequeNo.BackColor = System.Drawing.Color.Honeydew;
                this.txtChequeNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtChequeNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtChequeNo.ForeColor = System.Drawing.Color.Blue;
                this.txtChequeNo.Location = new System.Drawing.Point(126, 13);
                this.txtChequeNo.MaxLength = 6;
                this.txtChequeNo.Name = "txtChequeNo";
                this.txtChequeNo.Size = new System.Drawing.Size(110, 21);
                this.txtChequeNo.TabIndex = 0;
                this.txtChequeNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.txtChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeNo_KeyPress);
                this.txtChequeNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtChequeNo_Validating);
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label2.ForeColor = System.Drawing.Color.Blue;
                this.label2.Location = new System.Drawing.Point(16, 15);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(104, 15);
                this.label2.TabIndex = 0;
                this.label2.Text = "Enter Cheque No.";
                // 
                // panel1
                // 
                this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panel1.Controls.Add(this.checkBox1);
                this.panel1.Controls.Add(this.textBox1);
                this.panel1.Controls.Add(this.label5);
                this.panel1.Location = new System.Drawing.Point(338, 34);
                this.panel1.Name = "panel1";
                this.panel1.Size = new System.Drawing.Size(315, 49);
                this.panel1.TabIndex = 15;
                // 
                // checkBox1
                // 
                this.checkBox1.AutoSize = true;
                this.checkBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.checkBox1.Location = new System.Drawing.Point(248, 15);
                this.checkBox1.Name = "checkBox1";
                this.checkBox1.Size = new System.Drawing.Size(61, 18);
                this.checkBox1.TabIndex = 2;
                this.checkBox1.Text = "Reuse";
                this.checkBox1.UseVisualStyleBackColor = true;
                this.checkBox1.Visible = false;
                // 
                // textBox1
                // 
                this.textBox1.BackColor = System.Drawing.Color.Honeydew;
                this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.textBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.textBox1.ForeColor = System.Drawing.Color.Blue;
                this.textBox1.Location = new System.Drawing.Point(142, 13);
                this.textBox1.MaxLength = 6;
                this.textBox1.Name = "textBox1";
                this.textBox1.Size = new System.Drawing.Size(100, 21);
                this.textBox1.TabIndex = 1;
                this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // 
                // label5
                // 
                this.label5.AutoSize = true;
                this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label5.ForeColor = System.Drawing.Color.Blue;
                this.label5.Location = new System.Drawing.Point(32, 15);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(104, 15);
                this.label5.TabIndex = 0;
                this.label5.Text = "Enter Cheque No.";
                // 
                // tbpBulkCancellation
                // 
                this.tbpBulkCancellation.BackColor = System.Drawing.SystemColors.Control;
                this.tbpBulkCancellation.Controls.Add(this.cmbAction);
                this.tbpBulkCancellation.Controls.Add(this.txtSetGridText);
                this.tbpBulkCancellation.Controls.Add(this.groupBox2);
                this.tbpBulkCancellation.Controls.Add(this.groupBox1);
                this.tbpBulkCancellation.Controls.Add(this.flxgrdDetails);
                this.tbpBulkCancellation.Controls.Add(this.grpHeader);
                this.tbpBulkCancellation.Location = new System.Drawing.Point(4, 22);
                this.tbpBulkCancellation.Name = "tbpBulkCancellation";
                this.tbpBulkCancellation.Padding = new System.Windows.Forms.Padding(3);
                this.tbpBulkCancellation.Size = new System.Drawing.Size(987, 508);
                this.tbpBulkCancellation.TabIndex = 1;
                this.tbpBulkCancellation.Text = "tabPage2";
                // 
                // cmbAction
                // 
                this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbAction.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cmbAction.FormattingEnabled = true;
                this.cmbAction.Location = new System.Drawing.Point(561, 118);
                this.cmbAction.Name = "cmbAction";
                this.cmbAction.Size = new System.Drawing.Size(123, 23);
                this.cmbAction.TabIndex = 228;
                this.cmbAction.Visible = false;
                this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
                this.cmbAction.Leave += new System.EventHandler(this.cmbAction_Leave);
                this.cmbAction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAction_KeyPress);
                // 
                // txtSetGridText
                // 
                this.txtSetGridText.BackColor = System.Drawing.Color.White;
                this.txtSetGridText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.txtSetGridText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtSetGridText.Location = new System.Drawing.Point(421, 145);
                this.txtSetGridText.Name = "txtSetGridText";
                this.txtSetGridText.Size = new System.Drawing.Size(101, 21);
                this.txtSetGridText.TabIndex = 227;
                this.txtSetGridText.Visible = false;
                this.txtSetGridText.TextChanged += new System.EventHandler(this.txtSetGridText_TextChanged);
                this.txtSetGridText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetGridText_KeyPress);
                this.txtSetGridText.Leave += new System.EventHandler(this.txtSetGridText_Leave);
                // 
                // groupBox2
                // 
                this.groupBox2.Controls.Add(this.label13);
                this.groupBox2.Controls.Add(this.lblCancel);
                this.groupBox2.Controls.Add(this.label14);
                this.groupBox2.Controls.Add(this.lblRestore);
                this.groupBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.groupBox2.Location = new System.Drawing.Point(112, 439);
                this.groupBox2.Name = "groupBox2";
                this.groupBox2.Size = new System.Drawing.Size(763, 32);
                this.groupBox2.TabIndex = 226;
                this.groupBox2.TabStop = false;
                // 
                // label13
                // 
                this.label13.AutoSize = true;
                this.label13.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label13.Location = new System.Drawing.Point(637, 13);
                this.label13.Name = "label13";
                this.label13.Size = new System.Drawing.Size(57, 15);
                this.label13.TabIndex = 235;
                this.label13.Text = "Cancel : ";
                // 
                // lblCancel
                // 
                this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
                this.lblCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblCancel.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblCancel.Location = new System.Drawing.Point(698, 11);
                this.lblCancel.Name = "lblCancel";
                this.lblCancel.Size = new System.Drawing.Size(48, 17);
                this.lblCancel.TabIndex = 234;
                this.lblCancel.Text = "0";
                this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // label14
                // 
                this.label14.AutoSize = true;
                this.label14.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label14.Location = new System.Drawing.Point(517, 12);
                this.label14.Name = "label14";
                this.label14.Size = new System.Drawing.Size(63, 15);
                this.label14.TabIndex = 233;
                this.label14.Text = "Restore : ";
                // 
                // lblRestore
                // 
                this.lblRestore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                this.lblRestore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblRestore.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblRestore.Location = new System.Drawing.Point(584, 11);
                this.lblRestore.Name = "lblRestore";
                this.lblRestore.Size = new System.Drawing.Size(48, 17);
                this.lblRestore.TabIndex = 232;
                this.lblRestore.Text = "0";
                this.lblRestore.TextAlign = System.Drawing.ContentAlignment.TopRight;
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.btnBulkNo);
                this.groupBox1.Controls.Add(this.btnBulkYes);
                this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.groupBox1.Location = new System.Drawing.Point(112, 469);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(763, 36);
                this.groupBox1.TabIndex = 224;
                this.groupBox1.TabStop = false;
                // 
                // btnBulkNo
                // 
                this.btnBulkNo.BackColor = System.Drawing.Color.AliceBlue;
                this.btnBulkNo.Cursor = System.Windows.Forms.Cursors.Hand;
                this.btnBulkNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnBulkNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
                this.btnBulkNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.btnBulkNo.Location = new System.Drawing.Point(561, 10);
                this.btnBulkNo.Name = "btnBulkNo";
                this.btnBulkNo.Size = new System.Drawing.Size(53, 23);
                this.btnBulkNo.TabIndex = 2;
                this.btnBulkNo.Text = "&No";
                this.btnBulkNo.UseVisualStyleBackColor = false;
                this.btnBulkNo.Visible = false;
                this.btnBulkNo.Click += new System.EventHandler(this.btnBulkNo_Click);
                // 
                // btnBulkYes
                // 
                this.btnBulkYes.BackColor = System.Drawing.Color.AliceBlue;
                this.btnBulkYes.Cursor = System.Windows.Forms.Cursors.Hand;
                this.btnBulkYes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnBulkYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
                this.btnBulkYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.btnBulkYes.Location = new System.Drawing.Point(324, 10);
                this.btnBulkYes.Name = "btnBulkYes";
                this.btnBulkYes.Size = new System.Drawing.Size(72, 23);
                this.btnBulkYes.TabIndex = 1;
                this.btnBulkYes.Text = "&Confirm";
                this.btnBulkYes.UseVisualStyleBackColor = false;
                this.btnBulkYes.Click += new System.EventHandler(this.btnBulkYes_Click);
                // 
                // flxgrdDetails
                // 
                this.flxgrdDetails.DataSource = null;
                this.flxgrdDetails.Location = new System.Drawing.Point(15, 57);
                this.flxgrdDetails.Name = "flxgrdDetails";
                this.flxgrdDetails.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("flxgrdDetails.OcxState")));
                this.flxgrdDetails.Size = new System.Drawing.Size(954, 379);
                this.flxgrdDetails.TabIndex = 223;
                this.flxgrdDetails.ClickEvent += new System.EventHandler(this.flxgrdDetails_ClickEvent);
                this.flxgrdDetails.KeyPressEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEventHandler(this.flxgrdDetails_KeyPressEvent);
                this.flxgrdDetails.KeyDownEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEventHandler(this.flxgrdDetails_KeyDownEvent);
                // 
                // grpHeader
                // 
                this.grpHeader.Controls.Add(this.cmbAccount);
                this.grpHeader.Controls.Add(this.label12);
                this.grpHeader.Controls.Add(this.cmbStartingChequeNo);
                this.grpHeader.Controls.Add(this.label11);
                this.grpHeader.Controls.Add(this.panel2);
                this.grpHeader.Location = new System.Drawing.Point(5, 3);
                this.grpHeader.Name = "grpHeader";
                this.grpHeader.Size = new System.Drawing.Size(977, 47);
                this.grpHeader.TabIndex = 222;
                this.grpHeader.TabStop = false;
                // 
                // cmbAccount
                // 
                this.cmbAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
                this.cmbAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
                this.cmbAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cmbAccount.FormattingEnabled = true;
                this.cmbAccount.Location = new System.Drawing.Point(110, 13);
                this.cmbAccount.Name = "cmbAccount";
                this.cmbAccount.Size = new System.Drawing.Size(556, 23);
                this.cmbAccount.TabIndex = 0;
                this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
                // 
                // label12
                // 
                this.label12.AutoSize = true;
                this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label12.ForeColor = System.Drawing.Color.Black;
                this.label12.Location = new System.Drawing.Point(10, 17);
                this.label12.Name = "label12";
                this.label12.Size = new System.Drawing.Size(93, 15);
                this.label12.TabIndex = 227;
                this.label12.Text = "Select Account";
                // 
                // cmbStartingChequeNo
                // 
                this.cmbStartingChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbStartingChequeNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cmbStartingChequeNo.FormattingEnabled = true;
                this.cmbStartingChequeNo.IntegralHeight = false;
                this.cmbStartingChequeNo.Location = new System.Drawing.Point(820, 12);
                this.cmbStartingChequeNo.Name = "cmbStartingChequeNo";
                this.cmbStartingChequeNo.Size = new System.Drawing.Size(147, 23);
                this.cmbStartingChequeNo.TabIndex = 1;
                this.cmbStartingChequeNo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbStartingChequeNo_Validating);
                this.cmbStartingChequeNo.SelectedIndexChanged += new System.EventHandler(this.cmbStartingChequeNo_SelectedIndexChanged);
                this.cmbStartingChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStartingChequeNo_KeyPress);
                // 
                // label11
                // 
                this.label11.AutoSize = true;
                this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label11.Location = new System.Drawing.Point(678, 16);
                this.label11.Name = "label11";
                this.label11.Size = new System.Drawing.Size(135, 15);
                this.label11.TabIndex = 226;
                this.label11.Text = "Select Cheque Book ID";
                // 
                // panel2
                // 
                this.panel2.BackColor = System.Drawing.Color.Blue;
                this.panel2.Location = new System.Drawing.Point(2, 41);
                this.panel2.Name = "panel2";
                this.panel2.Size = new System.Drawing.Size(972, 1);
                this.panel2.TabIndex = 228;
                // 
                // lblHide
                // 
                this.lblHide.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblHide.ForeColor = System.Drawing.Color.Black;
                this.lblHide.Location = new System.Drawing.Point(17, 62);
                this.lblHide.Name = "lblHide";
                this.lblHide.Size = new System.Drawing.Size(995, 22);
                this.lblHide.TabIndex = 51;
                // 
                // lnkMultipleChequeCancellation
                // 
                this.lnkMultipleChequeCancellation.AutoSize = true;
                this.lnkMultipleChequeCancellation.Cursor = System.Windows.Forms.Cursors.Hand;
                this.lnkMultipleChequeCancellation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lnkMultipleChequeCancellation.Location = new System.Drawing.Point(664, 66);
                this.lnkMultipleChequeCancellation.Name = "lnkMultipleChequeCancellation";
                this.lnkMultipleChequeCancellation.Size = new System.Drawing.Size(342, 16);
                this.lnkMultipleChequeCancellation.TabIndex = 52;
                this.lnkMultipleChequeCancellation.TabStop = true;
                this.lnkMultipleChequeCancellation.Text = "For multiple cheque cancellation/restore - Click here";
                this.lnkMultipleChequeCancellation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMultipleChequeCancellation_LinkClicked);
                // 
                // tmrLoginRefresh
                // 
                this.tmrLoginRefresh.Interval = 5000;
                this.tmrLoginRefresh.Tick += new System.EventHandler(this.tmrLoginRefresh_Tick);
                // 
                // TrnCancellationOfCheques
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.ClientSize = new System.Drawing.Size(1026, 672);
                this.Controls.Add(this.lnkMultipleChequeCancellation);
                this.Controls.Add(this.lblHide);
                this.Location = new System.Drawing.Point(0, 0);
                this.Name = "TrnCancellationOfCheques";
                this.Load += new System.EventHandler(this.TrnCancellationOfCheques_Load);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrnCancellationOfCheques_FormClosing);
                this.Controls.SetChildIndex(this.pnlControls, 0);
                this.Controls.SetChildIndex(this.lblMode, 0);
                this.Controls.SetChildIndex(this.pnlTitle, 0);
                this.Controls.SetChildIndex(this.grpButton, 0);
                this.Controls.SetChildIndex(this.pnlFooter, 0);
                this.Controls.SetChildIndex(this.pnlHeader, 0);
                this.Controls.SetChildIndex(this.lblSearchMode, 0);
                this.Controls.SetChildIndex(this.ViewGrid, 0);
                this.Controls.SetChildIndex(this.grpSearchAll, 0);
                this.Controls.SetChildIndex(this.lblHide, 0);
                this.Controls.SetChildIndex(this.lnkMultipleChequeCancellation, 0);
                this.grpButton.ResumeLayout(false);
                this.pnlTitle.ResumeLayout(false);
                this.pnlControls.ResumeLayout(false);
                this.pnlControls.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
                this.grpSearchAll.ResumeLayout(false);
                this.grpSearchAll.PerformLayout();
                this.tbcCancellation.ResumeLayout(false);
                this.tbpSingleCancellation.ResumeLayout(false);
                this.tbpSingleCancellation.PerformLayout();
                this.grpChequeDetails.ResumeLayout(false);
                this.grpChequeDetails.PerformLayout();
                this.grpYesNoButtons.ResumeLayout(false);
                this.grpYesNoButtons.PerformLayout();
                this.grpAccount.ResumeLayout(false);
                this.grpAccount.PerformLayout();
                this.pnlSearchCheque.ResumeLayout(false);
                this.pnlSearchCheque.PerformLayout();
                this.panel1.ResumeLayout(false);
                this.panel1.PerformLayout();
                this.tbpBulkCancellation.ResumeLayout(false);
                this.tbpBulkCancellation.PerformLayout();
                this.groupBox2.ResumeLayout(false);
                this.groupBox2.PerformLayout();
                this.groupBox1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).EndInit();
                this.grpHeader.ResumeLayout(false);
                this.grpHeader.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion
        #region    ***************** FORM EVENTS ****************
        /// <summary>
        /// Prepares the screen when it first shows. It sets the step and mode labels, enables the
        /// exit button, shows the controls panel, clears the inputs, reloads the account list
        /// through ClearControls and starts the refresh timer.
        /// </summary>
        private void TrnCancellationOfCheques_Load(System.Object sender, System.EventArgs e)
            {
                System.GC.Collect();

            // J_StatusButton receives "Add Mode", and the label is changed to "View Mode" only
            // after that call returns. The text the user sees is therefore not the one the buttons
            // were set from.
            lblSearchMode.Text = "Step 1 of 1";
            lblMode.Text = "Add Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            lblMode.Text = "View Mode";
            // BtnExit is enabled and coloured after J_StatusButton, so these settings override
            // whatever that call set for it.
            BtnExit.Enabled = true;
            BtnExit.BackColor = System.Drawing.Color.AliceBlue;
            txtChequeNo.Select();
            ControlVisible(true);
            ClearControls();
            // This form never stops the timer. Its tick does nothing unless CP.T_pPackageType is 2
            // and a header id above 0 has been stored.
            tmrLoginRefresh.Enabled = true;
            lblTitle.Text = "Cheque Cancel / Restore";
        }

        /// <summary>
        /// Looks up the cheque number typed into txtChequeNo. Despite its name, it is wired to the
        /// Get Details button's Click, not to a Leave event. A blank entry shows a prompt. A number
        /// held by several books shows the book picker and stops there. Otherwise the book's header
        /// id is stored, LockChequeBookEntry is called when CP.T_pPackageType is 2, and ShowRecord
        /// fills the details.
        /// </summary>
        private void txtChequeNo_Leave(object sender, System.EventArgs e)
            {
                try
                {
                    // GetSetup runs before every lookup, whether the number is blank or not.
                    this.ChequePrinting.GetSetup();
                    if (txtChequeNo.Text.Trim().Length > 0)
                    {
                        // The entry is padded to six digits to match the stored display format,
                        // e.g. "42" becomes "000042".
                        txtChequeNo.Text = string.Format("{0:000000}", cmnService.J_ReturnInt32Value(txtChequeNo.Text));

                        // To load the account name combobox if the cheque no. is present in multple accounts
                        strSQL = "SELECT COUNT(CHEQUE_DETAIL_ID) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim());
                        // A count above 1 means the same cheque number exists in more than one
                        // book. The user must then pick the book before any record is shown, so
                        // the method returns early.
                        if ((cmnService.J_ReturnInt16Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) > 1)
                        {
                            // Shows the picker group that holds cmbChequeBookId. Because the combo
                            // is then visible, BtnSave_Click demands a choice from it.
                            grpAccount.Visible = true;
                            // Each item's text is the book's starting number padded to six digits,
                            // a dash and the entry date. A book starting at 101 begins "000101 -
                            // ". The header id column becomes the item data that later handlers
                            // read with GetItemData.
                            strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID " +
                                     "                    AS CHEQUE_HEADER_ID,"
                                   + "       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR("
                                   + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY)
                                   + ") AS STARTING_CHEQUE_NO"
                                   + "      FROM   TRN_CHEQUE_BOOK_HEADER,           "
                                   + "           TRN_CHEQUE_BOOK_DETAIL     "
                                   + "      WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID "
                                   + "      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + ""
                                    ;
                            // blnModify is false while the combo is filled, so
                            // cmbChequeBookId_SelectedIndexChanged treats the fill as no selection
                            // and does not load a record.
                            blnModify = false;
                            dmlService.J_PopulateComboBox(strSQL, ref this.cmbChequeBookId);
                            blnModify = true;
                            // Focus moves to the picker. The user's choice then runs
                            // cmbChequeBookId_SelectedIndexChanged, which calls ShowRecord with
                            // that book's id.
                            cmbChequeBookId.Select();
                            return;
                        }
                        else
                        {
                            // A single match hides any picker left over from an earlier multi-book
                            // search.
                            grpAccount.Visible = false;
                        }

                        // With at most one detail row for the number, this join returns that row's
                        // book header id.
                        strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID "
                               + "                    AS CHEQUE_HEADER_ID "
                               + "      FROM   TRN_CHEQUE_BOOK_HEADER,       "
                               + "           TRN_CHEQUE_BOOK_DETAIL "
                               + "      WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID "
                               + "      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + ""
                               ;

                        // The header id is stored globally so that the lock and the refresh timer
                        // work on this book.
                        CP.T_pCHEQUE_HEADER_ID = dmlService.J_ReturnId(strSQL);
                        // When the package type is 2, the book is locked for this screen before
                        // any details are shown. If the lock is refused, the user stays on the
                        // number field.
                        if (CP.T_pPackageType == 2)
                        {
                            if (this.ChequePrinting.LockChequeBookEntry("Cheque Cancel / Restore") == false)
                            {
                                txtChequeNo.Select();
                                return;
                            }
                        }
                        // Book id 0 makes ShowRecord search by number alone. The count check above
                        // has already ruled out more than one match.
                        ShowRecord(txtChequeNo.Text.Trim(), 0);
                    }
                    else
                    {
                        // An empty number releases any book lock held from an earlier search.
                        if (CP.T_pPackageType == 2)
                        {
                            // If FreeChequeBookEntry returns false, the prompt is skipped and the
                            // method simply ends.
                            if (this.ChequePrinting.FreeChequeBookEntry() == false)
                                return;
                        }
                        cmnService.J_UserMessage("Enter Cheque no.");
                        txtChequeNo.Select();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the queries, the lock call or ShowRecord is reported by
                    // message only.
                    cmnService.J_UserMessage(ex.Message);
                }
            }

            /// <summary>
            /// Only shows or clears the error icon. e.Cancel is never set, so focus may leave a
            /// blank field.
            /// </summary>
            private void txtChequeNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                if ((txtChequeNo.Text.Trim() == ""))
                {
                    this.ErrProvider.SetError(txtChequeNo, "Cheque No. - cannot be blank");
                }
                else
                    this.ErrProvider.SetError(txtChequeNo, "");
            }

            /// <summary>
            /// gTextBoxValidation decides from the key and the rule string whether the key may
            /// enter the box. A false result marks the key handled, so it never reaches the text.
            /// </summary>
            private void txtChequeNo_KeyPress(object sender, KeyPressEventArgs e)
            {
                if ((mainVB.gTextBoxValidation(System.Convert.ToInt32(e.KeyChar), "N,6,0", txtChequeNo, "") == false))
                    e.Handled = true;
                // Enter moves to the next field, as in the other input handlers.
                if (System.Convert.ToInt32(e.KeyChar) == 13)
                    System.Windows.Forms.SendKeys.Send("{tab}");
            }

            /// <summary>
            /// Resets the single-cheque tab. It is also wired to btnNo.Click and is called at the
            /// end of BtnSave_Click. ClearControls hides the details group but not grpYesNoButtons,
            /// so GrpVisible(false) is what hides the confirm group.
            /// </summary>
            private void BtnCancel_Click(object sender, System.EventArgs e)
            {
                ClearControls();
                GrpVisible(false);
                txtChequeNo.Select();
            }

            /// <summary>
            /// Closes the screen after disposing dmlService. TrnCancellationOfCheques_FormClosing
            /// runs during Close.
            /// </summary>
            private void BtnExit_Click(object sender, System.EventArgs e)
            {
                System.GC.Collect();
                dmlService.Dispose();
                Close();
                this.Dispose();
            }

            /// <summary>
            /// Cancels or restores the cheque shown on the single tab. The guards run in order: a
            /// number is present, a book is chosen when the picker is visible, a record is loaded,
            /// and a reason is typed. strChequeFlag then picks the path. Each path inserts a
            /// TRN_CHEQUE_LOG_HEADER row, reads its id, finds the leaf's header and detail ids,
            /// inserts a TRN_CHEQUE_LOG_DETAIL row, updates the leaf, changes EMPTY_LEAVES, commits
            /// and resets the screen.
            /// </summary>
            private void BtnSave_Click(object sender, System.EventArgs e)
            {
                try
                {
                    System.GC.Collect();

                    // Ids of the leaf being changed. They are filled inside the transaction from
                    // the number and, when one is chosen, the picked book.
                    long lngChequeHeaderId = 0;
                    long lngChequeDetailId = 0;

                    // A blank number stops here, before any database work.
                    if ((this.txtChequeNo.Text.Trim() == ""))
                    {
                        cmnService.J_UserMessage("Enter Cheque No.");
                        this.txtChequeNo.Select();
                        return;
                    }

                    // When several books hold the number, a book must be chosen. Index 0 is the
                    // blank entry.
                    if ((cmbChequeBookId.Visible == true))
                    {
                        if (cmbChequeBookId.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Select Cheque Book Id");
                            this.cmbChequeBookId.Select();
                            return;
                        }
                    }

                    // strChequeNo is set only by ShowRecord when a row is found, so an empty value
                    // means no record is loaded.
                    if ((strChequeNo.Length == 0))
                    {
                        cmnService.J_UserMessage("The Cheque No. cannot be found");
                        this.txtChequeNo.Select();
                        return;
                    }


                    // The reason is stored in the log detail and, for a cancel, in
                    // CANCELLATION_REMARKS, so it cannot be blank.
                    if ((txtCancellationReasons.Text.Trim() == ""))
                    {
                        cmnService.J_UserMessage("Reasons - Cannot be blank");
                        txtCancellationReasons.Select();
                        return;
                    }


                    // A cheque flag of 2 marks a cancelled leaf, so this branch restores it and
                    // the else branch cancels it. The log detail records STATUS_ID 0 for a restore
                    // and 2 for a cancel.
                    if ((strChequeFlag == System.Convert.ToString(2)))
                    {
                        // Choosing No leaves the record as shown, since nothing has been written
                        // yet.
                        if ((cmnService.J_UserMessage("This Cheque is already cancelled, do you want to restore it ??", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No))
                            return;

                        // The log insert, the detail update and the header count change run in one
                        // transaction, so the audit row and the leaf count are written together.
                        dmlService.J_BeginTransaction();
                        // The log header records the module name, today's date as month/day/year
                        // between J_DateOperator delimiters, and the current J_Var.J_pUserId.
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER ("
                                + "            MODULE_AFFECTED,"
                                + "            CREATE_DATE,"
                                + "            USER_ID)"
                                + "  VALUES    ('CHEQUE CANCELLATION', " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + ", "
                                + "             " + J_Var.J_pUserId + ")";
                        // If the insert fails, focus returns to the number field and the method
                        // ends here.
                        if ((dmlService.J_ExecSql(strSQL) == false))
                        {
                            txtChequeNo.Select();
                            return;
                        }

                        // The new log header's id is read back as the column maximum, so it must
                        // be read straight after the header insert and before the detail insert
                        // that refers to it.
                        lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID");

                        // A picked book (index above 0) narrows both lookups to that book.
                        // Otherwise the number alone identifies the leaf, and the earlier count
                        // has limited it to one book.
                        if ((cmbChequeBookId.SelectedIndex > 0))
                        {
                            lngChequeHeaderId = dmlService.J_ReturnId("SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt64((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbChequeBookId, cmbChequeBookId.SelectedIndex))) + "");
                            lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt64((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbChequeBookId, cmbChequeBookId.SelectedIndex))) + "");
                        }
                        else
                        {
                            lngChequeHeaderId = dmlService.J_ReturnId("SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + "");
                            lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + "");
                        }

                        // STATUS_ID 0 and STATUS 'RESTORE' mark this audit row. The typed reason
                        // passes through J_ReplaceQuote before it is placed inside the quoted SQL
                        // literal.
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL("
                                + "              LOG_HEADER_ID,"
                                + "             CHEQUE_HEADER_ID,"
                                + "             CHEQUE_DETAIL_ID,"
                                + "             CHEQUE_NO,"
                                + "             STATUS_ID,"
                                + "             STATUS,"
                                + "             STATUS_REMARKS)"
                                + " VALUES      (" + lngLogHeaderId + ","
                                + "             " + lngChequeHeaderId + ","
                                + "             " + lngChequeDetailId + ","
                                + "             " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + ","
                                + "             " + 0 + ","
                                + "            'RESTORE',"
                                + "            '" + cmnService.J_ReplaceQuote(txtCancellationReasons.Text) + "')";
                        if ((dmlService.J_ExecSql(strSQL) == false))
                        {
                            txtChequeNo.Select();
                            return;
                        }

                        // Restoring clears every print, payee, amount, cancellation and passing
                        // field and sets the flag to 0. The row then looks like a fresh unused
                        // leaf. Any field left set here would still show on a reused cheque.
                        strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL "
                                + "      SET    PAYEE_ID              = 0,"
                                + "            CHEQUE_DATE           = NULL,"
                                + "            CHEQUE_AMOUNT         = 0,"
                                + "            CHEQUE_AMOUNT_INWORDS = '',"
                                + "            PRINT_DATE            = NULL,"
                                + "            REMARKS               = '',"
                                + "            CREATE_DATE           = NULL,"
                                + "            CHEQUE_FLAG           = " + 0 + ","
                                + "            CANCELLATION_REMARKS  ='',"
                                + "            CANCELLATION_DATE     = NULL,"
                                + "            BATCH_PRINT           = 0,"
                                + "            EXCEL_PRINT           = 0,"
                                + "            EMI_PRINT             = 0,"
                                + "            CHEQUE_PASSING_DATE   = NULL "
                                + "      WHERE  CHEQUE_NO             = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text) + " ";
                        // When the number exists in several books, the update is limited to the
                        // chosen book. Without this, every book holding that number would be
                        // reset.
                        if ((cmbChequeBookId.SelectedIndex > 0)) strSQL = strSQL + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt64((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbChequeBookId, cmbChequeBookId.SelectedIndex))) + "";
                        if ((dmlService.J_ExecSql(strSQL) == false))
                            return;

                        // A restored leaf is blank and usable again, so the book's unused-leaf
                        // count goes up by one. This keeps it in step with the detail row reset
                        // above.
                        strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER "
                                + "      SET    EMPTY_LEAVES     = (EMPTY_LEAVES + 1) "
                                + "      WHERE  CHEQUE_HEADER_ID = " + lngChequeHeaderId + " ";
                        if ((dmlService.J_ExecSql(strSQL) == false))
                            return;

                        // The commit makes the log rows, the reset leaf and the EMPTY_LEAVES
                        // change permanent together.
                        dmlService.J_Commit();

                        // The message echoes the padded number, e.g. "Cheque No. : 000042 is
                        // restored and now can be used again".
                        cmnService.J_UserMessage("Cheque No. : " + txtChequeNo.Text + " is restored and now can be used again");

                    }
                    else
                    {
                        // Flag 0 means an unused leaf, so the user is asked to confirm cancelling
                        // a cheque that was never issued.
                        if ((strChequeFlag == System.Convert.ToString(0)))
                        {
                            if ((cmnService.J_UserMessage("As per system records the Cheque No. has not been used.\nDo you want to still Cancel it??", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No))
                                return;
                        }
                        else
                        {
                            // Any other flag, such as 1 for a printed leaf, gets the plain
                            // cancellation prompt.
                            if ((cmnService.J_UserMessage("Proceed with Cancellation of the Cheque??", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No))
                                return;
                        }
                        // The cancel path repeats the restore path's transaction and log-header
                        // steps.
                        dmlService.J_BeginTransaction();

                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER ("
                                + "            MODULE_AFFECTED,"
                                + "            CREATE_DATE,"
                                + "            USER_ID)"
                                + "  VALUES    ('CHEQUE CANCELLATION', " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + ", "
                                + "             " + J_Var.J_pUserId + ")";
                        if ((dmlService.J_ExecSql(strSQL) == false))
                        {
                            txtChequeNo.Select();
                            return;
                        }

                        lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID");

                        // The book narrowing works the same way as in the restore path.
                        if ((cmbChequeBookId.SelectedIndex > 0))
                        {
                            lngChequeHeaderId = dmlService.J_ReturnId("SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt64((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbChequeBookId, cmbChequeBookId.SelectedIndex))) + "");
                            lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt64((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbChequeBookId, cmbChequeBookId.SelectedIndex))) + "");
                        }
                        else
                        {
                            lngChequeHeaderId = dmlService.J_ReturnId("SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + "");
                            lngChequeDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + "");
                        }

                        // This audit row carries STATUS_ID 2 and STATUS 'CANCEL', matching the
                        // CHEQUE_FLAG written to the leaf below.
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL("
                                + "              LOG_HEADER_ID,"
                                + "             CHEQUE_HEADER_ID,"
                                + "             CHEQUE_DETAIL_ID,"
                                + "             CHEQUE_NO,"
                                + "             STATUS_ID,"
                                + "             STATUS,"
                                + "             STATUS_REMARKS)"
                                + " VALUES      (" + lngLogHeaderId + ","
                                + "             " + lngChequeHeaderId + ","
                                + "             " + lngChequeDetailId + ","
                                + "             " + cmnService.J_ReturnInt64Value(txtChequeNo.Text.Trim()) + ","
                                + "             " + 2 + ","
                                + "            'CANCEL',"
                                + "            '" + cmnService.J_ReplaceQuote(txtCancellationReasons.Text) + "')";
                        if ((dmlService.J_ExecSql(strSQL) == false))
                        {
                            txtChequeNo.Select();
                            return;
                        }


                        // On cancel, CREATE_DATE and CANCELLATION_DATE are both set to today, in
                        // month/day/year format wrapped by the database's date delimiter.
                        strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL "
                                + "      SET    CREATE_DATE          = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + ","
                                + "            CHEQUE_FLAG          = " + 2 + ","
                                + "            CANCELLATION_REMARKS ='" + cmnService.J_ReplaceQuote(txtCancellationReasons.Text) + "',"
                                + "            CANCELLATION_DATE    = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + "" +
                                  "      WHERE  CHEQUE_NO            = " + cmnService.J_ReturnInt64Value(txtChequeNo.Text) + " ";
                        // Same book filter as the restore path. It stops a cancel from marking the
                        // same number in other books.
                        if ((cmbChequeBookId.SelectedIndex > 0))
                            strSQL = strSQL + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt64((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbChequeBookId, cmbChequeBookId.SelectedIndex))) + "";

                        // If the leaf update fails, the method stops before touching EMPTY_LEAVES
                        // or committing.
                        if ((dmlService.J_ExecSql(strSQL) == false))
                            return;

                        // EMPTY_LEAVES goes down only when the cancelled leaf was unused (flag 0).
                        // A printed or otherwise used leaf has already left the unused count, so
                        // decrementing it again would undercount the book.
                        if ((strChequeFlag == System.Convert.ToString(0)))
                        {
                            strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER "
                                    + "      SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) "
                                    + "      WHERE  CHEQUE_HEADER_ID = " + lngChequeHeaderId + " ";
                            if ((dmlService.J_ExecSql(strSQL) == false))
                                return;
                        }

                        // Committing here writes the log rows, the cancelled leaf and any
                        // EMPTY_LEAVES change as one unit.
                        dmlService.J_Commit();

                        cmnService.J_UserMessage("Cheque No. : " + txtChequeNo.Text + " is cancelled");
                    }

                    // After a save the screen is reset, so the next search starts with no leftover
                    // record or reason.
                    ClearControls();
                    // BtnCancel_Click clears the screen again, hides both groups and puts focus
                    // back on the number field for the next search.
                    BtnCancel_Click(sender, e);
                }
                catch (Exception ex)
                {
                    // An exception undoes the whole transaction, including the log header.
                    dmlService.J_Rollback();
                    cmnService.J_UserMessage(ex.Message);
                }
            }

            /// <summary>
            /// Handles a choice in the book picker that appears when a number exists in several
            /// books. A real choice shows the account text for that book, stores its header id,
            /// calls LockChequeBookEntry when CP.T_pPackageType is 2, and calls ShowRecord with the
            /// chosen header id. The blank entry, or a refill, clears what was shown.
            /// </summary>
            private void cmbChequeBookId_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Index 0 is the blank entry. Selecting it, or a change made while the list is
                // being filled, clears the shown record and frees the lock.
                if ((((cmbChequeBookId.SelectedIndex <= 0) | (blnModify == false))))
                {
                    // The earlier book is released before the display is cleared. If
                    // FreeChequeBookEntry returns false, the display is left as it was.
                    if (CP.T_pPackageType == 2)
                    {
                        if (this.ChequePrinting.FreeChequeBookEntry() == false)
                            return;
                    }
                    lblShowAccount.Visible = false;
                    grpChequeDetails.Visible = false;
                    lblMessage.Visible = false;
                    // Clearing strChequeNo makes BtnSave_Click refuse to act until a record is
                    // shown again.
                    strChequeNo = "";
                }
                else
                {
                    // To display the account name to the selected cheque book                    
                    strSQL = "SELECT " + CP.T_pACCOUNT_STRING + " " +
                             "      FROM   TRN_CHEQUE_BOOK_HEADER, " +
                             "           MST_COMPANY, " +
                             "           MST_ACCOUNT, " +
                             "           MST_BANK" +
                             "      WHERE  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID " +
                             "      AND    MST_ACCOUNT.BANK_ID               = MST_BANK.BANK_ID " +
                             "      AND    MST_ACCOUNT.COMPANY_ID            = MST_COMPANY.COMPANY_ID " +
                             "      AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                             "      AND    CHEQUE_HEADER_ID = " + System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbChequeBookId, cmbChequeBookId.SelectedIndex)));
                    // The scalar holds CP.T_pACCOUNT_STRING for the chosen book. A book whose
                    // account has BLOCK_ACCOUNT other than 0 matches no row.
                    lblShowAccount.Visible = true;
                    lblShowAccount.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // to load the  T_pCHEQUE_HEADER_ID for flashing it's details to other machines
                    CP.T_pCHEQUE_HEADER_ID = System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbChequeBookId, cmbChequeBookId.SelectedIndex)));
                    if (CP.T_pPackageType == 2)
                    {
                        if (this.ChequePrinting.LockChequeBookEntry("Cheque Cancel / Restore") == false)
                        {
                            // If the lock is refused, the selection goes back to the blank entry.
                            // This clears the display through the branch above.
                            cmbChequeBookId.SelectedIndex = 0;
                            return;
                        }
                    }

                    // ShowRecord receives the chosen header id, which adds a CHEQUE_HEADER_ID
                    // filter so that only that book's leaf is read.
                    ShowRecord(txtChequeNo.Text.Trim(), System.Convert.ToInt64((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbChequeBookId, cmbChequeBookId.SelectedIndex))));
                }
            }

            /// <summary>
            /// Enter skips straight to the reasons box instead of sending a Tab.
            /// </summary>
            private void cmbChequeBookId_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (System.Convert.ToInt32(e.KeyChar) == 13)
                    txtCancellationReasons.Select();
            }

            /// <summary>
            /// Enter acts as Tab, so focus moves from the reason to the Confirm button, which is
            /// next in that group's tab order.
            /// </summary>
            private void txtCancellationReasons_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (System.Convert.ToInt32(e.KeyChar) == 13)
                    System.Windows.Forms.SendKeys.Send("{tab}");
            }

        /// <summary>
        /// Switches between the single and bulk tabs and changes the link text to point at the
        /// other mode. On entering the bulk tab it may auto-fill the account and book, as described
        /// at the row-count check. Otherwise it puts focus on cmbAccount.
        /// </summary>
        private void lnkMultipleChequeCancellation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                IDataReader dr = null;
                try
                {
                    if ((this.tbcCancellation.SelectedTab == this.tbpSingleCancellation))
                    {
                        tbcCancellation.SelectTab(this.tbpBulkCancellation);
                        lnkMultipleChequeCancellation.Text = "For single cheque cancellation/restore - Click here";

                        // TO FILL ACCOUNT COMBOBOX AUTOMATICALLY WHEN ONLY 1 BANK ACCOUNT EXIST
                        if ((dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_HEADER") == 1))
                        {
                            // The preceding check passes the table name TRN_CHEQUE_BOOK_HEADER, so
                            // it concerns the number of cheque book header rows rather than
                            // accounts. This query lists the account of each book with its company
                            // and bank, skips blocked accounts, and orders by company name,
                            // account number and bank name.
                            strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK,       TRN_CHEQUE_BOOK_HEADER WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 ORDER BY MST_COMPANY.COMPANY_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_BANK.BANK_NAME";
                            dr = dmlService.J_ExecSqlReturnReader(strSQL);
                            if ((dr == null)) { return; }
                            // Only the first row is used. The reader is closed before the combo
                            // fill, which runs another query.
                            while (dr.Read())
                            {
                                blnShowCompanyNameHelp = false;
                                // The GetItemData call below reads cmbAccount.SelectedIndex, so it
                                // uses whatever item setting Text has selected.
                                cmbAccount.Text = System.Convert.ToString(dr["ACCOUNT"]);
                                blnShowCompanyNameHelp = true;

                                // to close the reader and dispose the command variable, if some other process follows
                                dr.Close();
                                dr.Dispose();

                                // Only books with unused leaves and not blocked are offered here.
                                // The manual account change below does not filter on EMPTY_LEAVES.
                                strSQL = "SELECT CHEQUE_HEADER_ID," + "       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO" + "  FROM   TRN_CHEQUE_BOOK_HEADER" + " WHERE  ACCOUNT_ID   = " + System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex))) + "" + " AND    EMPTY_LEAVES > 0" + " AND    BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID  ";
                                dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
                                // The list always has a blank first item, so fewer than 2 items
                                // means the account has no usable book.
                                if (cmbStartingChequeNo.Items.Count < 2)
                                    return;
                                else
                                {
                                    // Selecting item 1 raises
                                    // cmbStartingChequeNo_SelectedIndexChanged, which can load the
                                    // grid itself. LoadDetailGrid is then called again directly.
                                    cmbStartingChequeNo.SelectedIndex = 1;
                                    LoadDetailGrid(System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))));
                                }
                                // Returning here skips cmbAccount.Select, because the account and
                                // book are already chosen.
                                return;
                            }
                            // Reached only when the query returned no rows. The reader is closed
                            // and focus goes to the account box.
                            dr.Close();
                            dr.Dispose();
                        }
                        cmbAccount.Select();
                    }
                    else if ((this.tbcCancellation.SelectedTab == this.tbpBulkCancellation))
                    {
                        // Going back to the single tab leaves the bulk grid and combos as they
                        // were.
                        tbcCancellation.SelectTab(this.tbpSingleCancellation);
                        lnkMultipleChequeCancellation.Text = "For multiple cheque cancellation/restore - Click here";

                        txtChequeNo.Select();
                    }
                }
                catch (Exception ex)
                {
                    cmnService.J_UserMessage(ex.Message);
                }
            }

            private void cmbAccount_KeyDown(object EventSender, KeyEventArgs EventArgs)
            {
                if (EventArgs.KeyCode == Keys.Enter)
                    System.Windows.Forms.SendKeys.Send("{tab}");
            }

            private void cmbAccount_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (System.Convert.ToInt32(e.KeyChar) == 13)
                    System.Windows.Forms.SendKeys.Send("{tab}");
            }

            /// <summary>
            /// Refills the book list when the account changes. A blank account empties the grid and
            /// the book list. A real account lists its unblocked books, picks the book at once when
            /// there is exactly one, and otherwise leaves the choice to the user.
            /// </summary>
            private void cmbAccount_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                try
                {
                    // Suppresses this handler while cmbAccount.Text is set in code during
                    // auto-fill.
                    if ((blnShowCompanyNameHelp == false))
                        return;

                    if ((cmbAccount.SelectedIndex <= 0))
                    {

                        // The grid is cut back to one blank data row and its captions are
                        // rewritten, the same steps the blank book choice takes.
                        setDetailsGridRefresh(flxgrdDetails);
                        setDetailsGridColumns(flxgrdDetails);

                        cmbStartingChequeNo.Items.Clear();
                    }
                    else
                    {
                            // This list includes books with no empty leaves, so books whose leaves
                            // are all used can still be opened for restoring.
                            strSQL = "SELECT CHEQUE_HEADER_ID," +
                                     "       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO" +
                                     "  FROM   TRN_CHEQUE_BOOK_HEADER" +
                                     " WHERE  ACCOUNT_ID   = " + System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, cmbAccount.SelectedIndex))) +
                                     " AND    BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID  ";
                            // This overload also takes dmlService.J_pCommand. The count checks
                            // below treat item 0 as the blank entry.
                            dmlService.J_PopulateComboBox(dmlService.J_pCommand, strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);

                            // Two items means the blank entry plus one book, which is selected at
                            // once. More than two leaves the choice to the user.
                            if ((cmbStartingChequeNo.Items.Count == 2))
                            {
                                // Setting index 1 raises cmbStartingChequeNo_SelectedIndexChanged,
                                // which handles the book claim and loads the grid.
                                cmbStartingChequeNo.SelectedIndex = 1;
                            }
                            else if ((cmbStartingChequeNo.Items.Count > 2))
                            {
                                cmbStartingChequeNo.Select();
                            }
                            else
                            {
                                // One item means only the blank entry, so the account has no
                                // unblocked book. Any exception in this handler is swallowed by
                                // the empty catch.
                                cmnService.J_UserMessage("No Cheque Book available for this Account.\nGo to <Cheque Book> to create one.", MessageBoxIcon.Information);
                            }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Sets or clears the error icon for a blank account text and never blocks focus from
            /// leaving.
            /// </summary>
            private void cmbAccount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                if ((cmbAccount.Text == ""))
                {
                    this.ErrProvider.SetError(cmbAccount, "Account - cannot be blank");
                }
                else
                    this.ErrProvider.SetError(cmbAccount, "");
            }

            /// <summary>
            /// Uses the same pattern for the book combo: the error icon is set or cleared, and
            /// validation never blocks focus.
            /// </summary>
            private void cmbStartingChequeNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                if ((cmbStartingChequeNo.Text == ""))
                {
                    this.ErrProvider.SetError(cmbStartingChequeNo, "Cheque Book ID - cannot be blank");
                }
                else
                    this.ErrProvider.SetError(cmbStartingChequeNo, "");
            }

            private void cmbStartingChequeNo_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (System.Convert.ToInt32(e.KeyChar) == 13)
                    System.Windows.Forms.SendKeys.Send("{tab}");
            }

            /// <summary>
            /// Loads the bulk grid for the chosen book. A real choice records the book's header id
            /// in CP.T_pCHEQUE_HEADER_ID, calls LockChequeBookEntry when CP.T_pPackageType is 2,
            /// and passes the id to LoadDetailGrid.
            /// </summary>
            private void cmbStartingChequeNo_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                IDataReader dr = null;
                try
                {
                    // A blank book choice empties the grid and frees any book lock held.
                    if ((cmbStartingChequeNo.SelectedIndex <= 0))
                    {
                        setDetailsGridRefresh(flxgrdDetails);
                        setDetailsGridColumns(flxgrdDetails);
                        if (CP.T_pPackageType == 2)
                        {
                            if (this.ChequePrinting.FreeChequeBookEntry() == false)
                                return;
                        }
                        return;
                    }
                    CP.T_pCHEQUE_HEADER_ID = System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                    if (CP.T_pPackageType == 2)
                    {
                        if (this.ChequePrinting.LockChequeBookEntry("Cheque Cancel / Restore") == false)
                        {
                            // If the lock is refused, the selection goes back to blank and focus
                            // moves off the combo.
                            cmbStartingChequeNo.SelectedIndex = 0;
                            BtnExit.Select();
                            return;
                        }
                    }
                    LoadDetailGrid(System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))));

                }
                catch (Exception ex)
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                    cmnService.J_UserMessage(ex.Message);
                }
            }

            /// <summary>
            /// Column 9 is ACTION. After the selection is adjusted, setTextBoxInGrid decides
            /// whether to lay the action combo or the reasons box over the clicked cell.
            /// </summary>
            private void flxgrdDetails_ClickEvent(object sender, System.EventArgs e)
            {
                // Clicking the action cell on the first row keeps the selection on that row.
                if (((flxgrdDetails.Row == 1) & (flxgrdDetails.Col == 9)))
                    flxgrdDetails.RowSel = 1;

                setTextBoxInGrid();
            }

            /// <summary>
            /// Enter on columns 2, 4, 5, 6, 7 or 8 (number, payee, amount, date, status and status
            /// date) moves to column 9 of the same row and opens the action combo there.
            /// </summary>
            private void flxgrdDetails_KeyPressEvent(object EventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEvent EventArgs)
            {
                if (EventArgs.keyAscii == 13)
                {
                    if (((flxgrdDetails.Col == 2) | (flxgrdDetails.Col == 6) | (flxgrdDetails.Col == 4) | (flxgrdDetails.Col == 5) | (flxgrdDetails.Col == 7) | (flxgrdDetails.Col == 8)))
                    {
                        flxgrdDetails.Col = 9;
                        setTextBoxInGrid();
                    }
                }
            }

            private void flxgrdDetails_KeyDownEvent(object EventSender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEvent EventArgs)
            {
                // Saves the row before a key moves the selection. The grid editors write back to
                // this row.
                intTempGridPosition = flxgrdDetails.RowSel;
            }

            /// <summary>
            /// Handles keys in the reasons editor. Enter in column 10 either moves focus to BtnSave
            /// or opens the action combo on the next row. Any other key in column 10 sets MaxLength
            /// to 255, the same limit as txtCancellationReasons on the single tab.
            /// </summary>
            private void txtSetGridText_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (System.Convert.ToInt32(e.KeyChar) == 13)
                {
                    if (flxgrdDetails.Col == 10)
                    {
                        // On the last row, Enter in the reasons column moves on to saving.
                        // Otherwise it moves to the action cell of the next row.
                        if (intTempGridPosition == flxgrdDetails.Rows - 1)
                            BtnSave.Focus();
                        else
                        {
                            flxgrdDetails.Col = 9;
                            // For example, in a grid of 10 rows (the header plus 9 leaves), Enter
                            // on row 3 moves to row 4, column 9. On row 9 it goes to BtnSave
                            // instead.
                            flxgrdDetails.Row = System.Convert.ToInt32(flxgrdDetails.Row + 1);
                            flxgrdDetails.Select();
                            setTextBoxInGrid();
                        }
                    }
                }
                else
                {
                    if (flxgrdDetails.Col == 10)
                        txtSetGridText.MaxLength = 255;
                }
            }

            private void txtSetGridText_TextChanged(object sender, System.EventArgs e)
            {
                // blnTextBox is true while the editor is loaded from the cell, so loading does not
                // write back into the grid.
                if (blnTextBox == false)
                {
                    if (flxgrdDetails.Col == 10)
                    {
                        // Writes to the saved row, not the current one, because focus may have
                        // moved the grid selection.
                        flxgrdDetails.set_TextMatrix(intTempGridPosition, 10, txtSetGridText.Text);
                    }
                }
            }

            /// <summary>
            /// Hides the editor when focus leaves. Each change was already copied into the grid, so
            /// no text is lost. Any exception from hiding it is swallowed.
            /// </summary>
            private void txtSetGridText_Leave(object sender, System.EventArgs e)
            {
                try
                {
                    txtSetGridText.Visible = false;
                }
                catch
                {
                }
            }

            /// <summary>
            /// Enter in the action combo opens the reasons box on the same row, or moves focus to
            /// BtnSave when the row is the grid's last.
            /// </summary>
            private void cmbAction_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (System.Convert.ToInt32(e.KeyChar) == 13)
                {
                    if (flxgrdDetails.Col == 9)
                    {
                        if (intTempGridPosition == flxgrdDetails.Rows - 1)
                            BtnSave.Focus();
                        else
                        {
                            flxgrdDetails.Col = 10;
                            setTextBoxInGrid();
                        }
                    }
                }
            }

            private void cmbAction_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // blnMaskEditBox is true while setTextBoxInGrid rebuilds the item list, so that
                // rebuild does not count as a user choice.
                if (blnMaskEditBox == false)
                {
                    // The value is written to the saved row. CalculateFooterInformation then
                    // recounts all rows and fills the default reason for this row.
                    flxgrdDetails.set_TextMatrix(intTempGridPosition, 9, cmbAction.Text);
                    CalculateFooterInformation();
                }
            }

            /// <summary>
            /// Hides the combo when focus leaves. The chosen value was already written to the grid
            /// when it changed.
            /// </summary>
            private void cmbAction_Leave(object sender, System.EventArgs e)
            {
                cmbAction.Visible = false;
            }

            /// <summary>
            /// Applies every row's action in the bulk grid. A first pass checks that some row has
            /// an action and that each actioned row has a reason, and collects the cheque numbers
            /// for the prompt. After the user confirms, a second pass runs in one transaction. Each
            /// actioned row gets its own log header and log detail, its leaf is restored or
            /// cancelled within the chosen book, and EMPTY_LEAVES is adjusted. Any failure rolls
            /// back the whole batch.
            /// </summary>
            private void btnBulkYes_Click(object sender, System.EventArgs e)
            {
                try
                {
                    string strChequeNoGrid = "";
                    string Value = "";
                    string strNULL = "";
                    int intValidate = 0;
                    int intCounter = 0;
                    string strAlertCancel = "";
                    int intAlertCounter = 0;
                    string strAlertRestore = "";

                    intCounter = 1;
                    // Check pass: intValidate stays 0 if no row has an action, becomes 1 when
                    // every actioned row has a reason, and becomes 2 on the first actioned row
                    // without one. The break leaves intCounter on that row, which is used for
                    // focus below.
                    for (; intCounter <= flxgrdDetails.Rows - 1; intCounter++)
                    {
                        // Column 2 holds the six-digit cheque number that NumberFormatDetail
                        // wrote, so the prompt shows padded numbers.
                        strChequeNoGrid = System.Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter, 2) == "" ? "" : flxgrdDetails.get_TextMatrix(intCounter, 2)));
                        Value = System.Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter, 9).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intCounter, 9).Trim()));

                        if ((Value != ""))
                        {
                            if ((Value == "CANCEL"))
                            {
                                // intAlertCounter counts the actioned rows. The number lists are
                                // joined with commas, e.g. "000101,000103".
                                intAlertCounter = intAlertCounter + 1;
                                if ((strAlertCancel == ""))
                                    strAlertCancel = strChequeNoGrid;
                                else
                                    strAlertCancel = strAlertCancel + "," + strChequeNoGrid;
                            }
                            else if ((Value == "RESTORE"))
                            {
                                intAlertCounter = intAlertCounter + 1;
                                if ((strAlertRestore == ""))
                                    strAlertRestore = strChequeNoGrid;
                                else
                                    strAlertRestore = strAlertRestore + "," + strChequeNoGrid;
                            }
                            // Column 10 holds the reason. A row with an action but a blank reason
                            // ends the pass at that row.
                            Value = System.Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter, 10).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intCounter, 10).Trim()));
                            if ((Value == ""))
                            {
                                intValidate = 2;
                                break;
                            }
                            else
                                intValidate = 1;
                        }
                    }

                    if ((intValidate == 0))
                    {
                        cmnService.J_UserMessage("No Action taken.");
                        flxgrdDetails.Col = 9;
                        flxgrdDetails.Row = 1;
                        flxgrdDetails.Select();
                        return;
                    }

                    if ((intValidate == 2))
                    {
                        cmnService.J_UserMessage("Enter Remarks");
                        flxgrdDetails.Col = (int)enmBulkChequeCancel.REMARKS;
                        // intCounter still points at the first actioned row missing a reason.
                        flxgrdDetails.Row = intCounter;
                        flxgrdDetails.Select();
                        return;
                    }


                    var msg = "";

                    // For example, row 000101 set to CANCEL and row 000105 set to RESTORE fill
                    // both lists, so the third message is used and lists each on its own line.
                    if (strAlertCancel != "" && strAlertRestore == "") msg = "Cancel Cheque(s) : " + strAlertCancel + "\nProceed ??";
                    else if (strAlertRestore != "" && strAlertCancel == "") msg = "Restore Cheque(s) : " + strAlertRestore + "\nProceed ??";
                    else msg = "Cancel Cheque(s)   : " + strAlertCancel + "\nRestore Cheque(s) : " + strAlertRestore + "\nProceed ??";

                    // The default button is No, so pressing Enter does not run a bulk change.
                    if ((cmnService.J_UserMessage(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No))
                        return;

                    var lngChequeBookHeaderId = 0L;
                    var lngChequeBookDetailId = 0L;
                    string strStatus = "";

                    // From here on, every failure calls J_Rollback before returning, so none of
                    // the batch's changes is kept unless all of them succeed.
                    dmlService.J_BeginTransaction();

                    intCounter = 1;
                    for (; intCounter <= flxgrdDetails.Rows - 1; intCounter++)
                    {
                        strChequeNoGrid = System.Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter, 2) == "" ? "" : flxgrdDetails.get_TextMatrix(intCounter, 2)));
                        Value = System.Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter, 9) == "" ? "" : flxgrdDetails.get_TextMatrix(intCounter, 9)));
                        strStatus = System.Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter, 7) == "" ? "" : flxgrdDetails.get_TextMatrix(intCounter, 7)));

                        if ((Value != ""))
                        {
                            // strNULL holds the row's trimmed reason. It is used for both the log
                            // detail and CANCELLATION_REMARKS.
                            strNULL = System.Convert.ToString((flxgrdDetails.get_TextMatrix(intCounter, 10).Trim() == "" ? "" : flxgrdDetails.get_TextMatrix(intCounter, 10).Trim()));

                            strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER ("
                                + "            MODULE_AFFECTED,"
                                + "            CREATE_DATE,"
                                + "            USER_ID)"
                                + "  VALUES    ('CHEQUE CANCELLATION', " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + ", "
                                + "             " + J_Var.J_pUserId + ")";
                            if ((dmlService.J_ExecSql(strSQL) == false))
                            {
                                txtChequeNo.Select();
                                dmlService.J_Rollback();
                                return;
                            }

                            // Each actioned grid row gets its own log header. The id is read back
                            // as the maximum right after the insert, and the detail insert below
                            // uses it.
                            lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID");


                            // Header and detail ids are looked up within the book chosen in
                            // cmbStartingChequeNo, because cheque numbers can repeat across books.
                            lngChequeBookHeaderId = dmlService.J_ReturnId("SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNoGrid) + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))) + "");
                            lngChequeBookDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChequeNoGrid) + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex))) + "");

                            // RESTORE follows the single-cheque restore: a log detail with
                            // STATUS_ID 0, a full reset of the leaf, and EMPTY_LEAVES increased by
                            // one.
                            if ((Value == "RESTORE"))
                            {
                                strSQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL("
                                        + "              LOG_HEADER_ID,"
                                        + "             CHEQUE_HEADER_ID,"
                                        + "             CHEQUE_DETAIL_ID,"
                                        + "             CHEQUE_NO,"
                                        + "             STATUS_ID,"
                                        + "             STATUS,"
                                        + "             STATUS_REMARKS)"
                                        + " VALUES      (" + lngLogHeaderId + ","
                                        + "             " + lngChequeBookHeaderId + ","
                                        + "             " + lngChequeBookDetailId + ","
                                        + "             " + cmnService.J_ReturnInt64Value(strChequeNoGrid) + ","
                                        + "             " + 0 + ","
                                        + "            'RESTORE',"
                                        + "            '" + cmnService.J_ReplaceQuote(strNULL) + "')";
                                if ((dmlService.J_ExecSql(strSQL) == false))
                                {
                                    txtChequeNo.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // The reset is limited to the chosen book through the
                                // CHEQUE_HEADER_ID condition at its end.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL "
                                        + "      SET    PAYEE_ID              = 0,"
                                        + "            CHEQUE_DATE           = NULL,"
                                        + "            CHEQUE_AMOUNT         = 0,"
                                        + "            CHEQUE_AMOUNT_INWORDS = '',"
                                        + "            PRINT_DATE            = NULL,"
                                        + "            REMARKS               = '',"
                                        + "            CREATE_DATE           = NULL,"
                                        + "            CHEQUE_FLAG           = " + 0 + ","
                                        + "            CANCELLATION_REMARKS  ='',"
                                        + "            CANCELLATION_DATE     = NULL,"
                                        + "            BATCH_PRINT           = 0,"
                                        + "            EXCEL_PRINT           = 0,"
                                        + "            EMI_PRINT             = 0,"
                                        + "            CHEQUE_PASSING_DATE   = NULL "
                                        + "      WHERE  CHEQUE_NO             = " + cmnService.J_ReturnInt64Value(strChequeNoGrid) + "" +
                                        "      AND    CHEQUE_HEADER_ID = " + System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                                if ((dmlService.J_ExecSql(strSQL) == false))
                                {
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // A bulk restore adds the leaf back to the book's unused count, as
                                // the single restore does.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER "
                                        + "      SET    EMPTY_LEAVES     = (EMPTY_LEAVES + 1) "
                                        + "      WHERE  CHEQUE_HEADER_ID = " + lngChequeBookHeaderId + " ";
                                if ((dmlService.J_ExecSql(strSQL) == false))
                                {
                                    dmlService.J_Rollback();
                                    return;
                                }
                            }
                            else if ((Value == "CANCEL"))
                            {
                                // The stored flag is read before the update below sets it to 2.
                                var lngPreviousFlag = dmlService.J_ReturnId("SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_DETAIL_ID = " + lngChequeBookDetailId + "");
                                strSQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL("
                                        + "              LOG_HEADER_ID,"
                                        + "             CHEQUE_HEADER_ID,"
                                        + "             CHEQUE_DETAIL_ID,"
                                        + "             CHEQUE_NO,"
                                        + "             STATUS_ID,"
                                        + "             STATUS,"
                                        + "             STATUS_REMARKS)"
                                        + " VALUES      (" + lngLogHeaderId + ","
                                        + "             " + lngChequeBookHeaderId + ","
                                        + "             " + lngChequeBookDetailId + ","
                                        + "             " + cmnService.J_ReturnInt64Value(strChequeNoGrid) + ","
                                        + "             " + 2 + ","
                                        + "            'CANCEL',"
                                        + "            '" + cmnService.J_ReplaceQuote(strNULL) + "')";
                                if ((dmlService.J_ExecSql(strSQL) == false))
                                {
                                    txtChequeNo.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // Cancelling sets CHEQUE_FLAG to 2 and puts today's date in
                                // CREATE_DATE and CANCELLATION_DATE. The payee, amount and print
                                // fields are left as they were.
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL "
                                        + "      SET    CREATE_DATE          = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + ","
                                        + "            CHEQUE_FLAG          = " + 2 + ","
                                        + "            CANCELLATION_REMARKS ='" + cmnService.J_ReplaceQuote(strNULL) + "',"
                                        + "            CANCELLATION_DATE    = " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + "" + cmnService.J_DateOperator() + "" +
                                          "      WHERE  CHEQUE_NO            = " + cmnService.J_ReturnInt64Value(strChequeNoGrid) + " " +
                                          "      AND CHEQUE_HEADER_ID = " + System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));

                                if ((dmlService.J_ExecSql(strSQL) == false))
                                {
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // Only a leaf whose stored flag was 0 is an unused leaf, and only
                                // then is EMPTY_LEAVES decremented.
                                if ((lngPreviousFlag == 0))
                                {
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER "
                                            + "      SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) "
                                            + "      WHERE  CHEQUE_HEADER_ID = " + lngChequeBookHeaderId + " ";
                                    if ((dmlService.J_ExecSql(strSQL) == false))
                                    {
                                        dmlService.J_Rollback();
                                        return;
                                    }
                                }
                            }

                        }
                    }

                    // One commit covers the log rows and leaf updates of every actioned row.
                    dmlService.J_Commit();

                    // ClearControls resets the single-tab fields, reloads cmbAccount and zeroes
                    // the footer counts. It does not reload the grid. Focus then returns to the
                    // account box.
                    ClearControls();
                    cmbAccount.Select();
                }
                catch (Exception ex)
                {
                    dmlService.J_Rollback();
                    cmnService.J_UserMessage(ex.Message);
                }
            }
        #endregion
            #region    ******************* FUNCTIONS ***************

            /// <summary>
            /// Releases the book lock when the form closes.
            /// </summary>
            private void TrnCancellationOfCheques_FormClosing(object sender, FormClosingEventArgs e)
            {
                // If FreeChequeBookEntry returns false, the method just returns. e.Cancel is not
                // set, so the form still closes.
                if (CP.T_pPackageType == 2)
                {
                    if (this.ChequePrinting.FreeChequeBookEntry() == false)
                        return;
                }
            }

            /// <summary>
            /// While the package type is 2 and a book is held, this repeatedly refreshes
            /// LAST_UPDATED_TIME for this book and product serial at the server time.
            /// </summary>
            private void tmrLoginRefresh_Tick(object sender, EventArgs e)
            {
                if (CP.T_pPackageType == 2)
                {
                    if (CP.T_pCHEQUE_HEADER_ID > 0)
                    {
                        // The time comes from GetServerDateTime rather than the local clock. The
                        // row is matched on both the header id and CP.T_pProductSerial.
                        strSQL = "UPDATE TEMP_STACK_CHEQUEBOOK SET LAST_UPDATED_TIME   = " + cmnService.J_DateOperator() + this.ChequePrinting.GetServerDateTime() + cmnService.J_DateOperator() + " WHERE CHEQUE_HEADER_ID  = " + CP.T_pCHEQUE_HEADER_ID + " AND   PRINT_USER_SERIAL = '" + CP.T_pProductSerial + "'";
                        // Each tick simply runs the update again, whatever the previous tick
                        // returned.
                        dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                    }
                }
            }

            /// <summary>
            /// Shows or hides the whole inherited controls panel, which holds both tabs.
            /// </summary>
            private void ControlVisible(bool bVisible)
            {
                pnlControls.Visible = bVisible;
            }

        //  Internal Procedures
            private void ClearControls()
            {
                // Resets the single-cheque tab and reloads the bulk account list. The bulk grid
                // and the book combo are left as they are.
                ErrProvider.Clear();
                // txtSearchAll shows the CP.T_pSearchAllText hint in silver on an AliceBlue
                // background.
                txtSearchAll.Text = CP.T_pSearchAllText;
                txtSearchAll.ForeColor = System.Drawing.Color.Silver;
                txtSearchAll.BackColor = System.Drawing.Color.AliceBlue;

                txtChequeNo.Text = "";
                // The prompt defaults to cancellation. ShowRecord switches it to restoration for
                // cancelled or previously used leaves.
                grpYesNoButtons.Text = "Proceed with Cancellation";
                cmbChequeBookId.Items.Clear();
                grpChequeDetails.Visible = false;
                grpAccount.Visible = false;
                lblMessage.Visible = false;
                txtCancellationReasons.Text = "";
                // The account list holds only accounts that are not blocked. It is reloaded on
                // every clear.
                strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + " " + "      FROM   MST_ACCOUNT,      " + "       MST_COMPANY,       MST_BANK " + "      WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " + "      AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " + "      AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 ORDER BY " + "      MST_COMPANY.COMPANY_SHORT_NAME, " + "      MST_BANK.BANK_SHORT_NAME, " + "      MST_ACCOUNT.ACCOUNT_NUMBER, " + "      MST_ACCOUNT.BRANCH_SHORT_NAME";
                // The item data is MST_ACCOUNT.ACCOUNT_ID, which the bulk handlers read back with
                // GetItemData to find the account's books.
                dmlService.J_PopulateComboBox(strSQL, ref this.cmbAccount, 0);
                // The footer counters go back to zero. CalculateFooterInformation recomputes them
                // from the grid.
                lblRestore.Text = "0";
                lblCancel.Text = "0";
            }

            /// <summary>
            /// Reads one leaf by number, optionally limited to a book id, and fills the details
            /// group, the status message and the prompt text from its CHEQUE_FLAG. It returns true
            /// when a row was found and shown, and false when none matched or an error occurred.
            /// strChequeNo, strPayeeId and strChequeFlag are reset first, so a failed lookup leaves
            /// nothing for BtnSave_Click to act on.
            /// </summary>
            private bool ShowRecord(string ChequeNo, long lngChequeBookId)
            {
                IDataReader dr = null;
                try
                {
                    strChequeNo = "";
                    strPayeeId = "";
                    strChequeFlag = "";
                    lblMessage.Visible = false;
                    grpChequeDetails.Visible = false;
                    // Red is the default colour. Only the unused-leaf branch and the informational
                    // flags change it.
                    lblMessage.ForeColor = System.Drawing.Color.Red;

                    labelCancelledRemarks.Visible = false;
                    lblCancelledRemarks.Visible = false;
                    lblShowNote.Visible = false;

                    // CP.T_pACCOUNT_STRING is spliced in as a column expression and read back
                    // later as the ACCOUNT field. The four date columns come back already
                    // formatted as day/month/year text.
                    strSQL = "SELECT  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO" + "            AS CHEQUE_NO," + "        TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID" + "     AS CHEQUE_HEADER_ID," + "        TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO" + "   AS STARTING_CHEQUE_NO," + "        MST_ACCOUNT.ACCOUNT_NUMBER" + "                  AS ACCOUNT_NUMBER," + "        MST_COMPANY.COMPANY_NAME" + "                    AS COMPANY_NAME," + "        MST_BANK.BANK_NAME" + "                          AS BANK_NAME,       " + CP.T_pACCOUNT_STRING + "," + "        TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID" + "             AS PAYEE_ID," + "        MST_PAYEE.PAYEE_NAME" + "                        AS PAYEE_NAME," + "      " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," + "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT" + "        AS CHEQUE_AMOUNT," + "        TRN_CHEQUE_BOOK_DETAIL.REMARKS" + "              AS REMARKS," + "      " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CANCELLATION_DATE," + "        TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_REMARKS" + " AS CANCELLATION_REMARKS," + "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG" + "  AS CHEQUE_PASSING_FLAG," + "      " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE," + "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG" + "          AS CHEQUE_FLAG," + "      " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_PASSING_DATE";
                    // The inner joins require the book's account, company and bank rows to exist.
                    // The payee join is LEFT, so a blank leaf with PAYEE_ID 0 still returns a row,
                    // with an empty PAYEE_NAME.
                    strSQL = strSQL + " FROM  (((((TRN_CHEQUE_BOOK_HEADER" + " INNER JOIN TRN_CHEQUE_BOOK_DETAIL" + "         ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID)" + "         INNER JOIN MST_ACCOUNT" + "         ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID    = MST_ACCOUNT.ACCOUNT_ID)" + "        INNER JOIN MST_COMPANY" + "         ON MST_COMPANY.COMPANY_ID               = MST_ACCOUNT.COMPANY_ID)" + "        INNER JOIN MST_BANK" + "         ON MST_BANK.BANK_ID                     = MST_ACCOUNT.BANK_ID)" + "        LEFT JOIN MST_PAYEE" + "         ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID      = MST_PAYEE.PAYEE_ID)";
                    // ChequeNo is placed as a numeric literal, so the padded text "000042"
                    // compares equal to a stored 42.
                    strSQL = strSQL + "WHERE   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO = " + ChequeNo + " ";
                    // A book id of 0 means no book filter. This is used when the number exists in
                    // only one book.
                    if ((lngChequeBookId > 0))
                        strSQL = strSQL + " AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + lngChequeBookId + "";

                    dr = dmlService.J_ExecSqlReturnReader(strSQL);
                    if ((dr == null)) { return false; }
                    // Only the first matching row is used. The method returns inside the loop, and
                    // falling out of it means no row matched.
                    while (dr.Read())
                    {
                        strChequeNo = System.Convert.ToString(dr["CHEQUE_NO"]);

                        // Groups are shown first and hidden again below if the number turns out
                        // empty.
                        GrpVisible(true);

                        if ((strChequeNo.Length == 0))
                        {
                            lblMessage.Visible = true;
                            lblMessage.Text = "Cheque No. not found.";
                            GrpVisible(false);
                        }

                        strPayeeId = System.Convert.ToString(dr["PAYEE_ID"]);
                        strChequeFlag = System.Convert.ToString(dr["CHEQUE_FLAG"]);

                        // Flag 0 with a nonzero payee means the leaf carries old issue data. It is
                        // shown as used and cancelled, and the prompt text switches to
                        // restoration. Payee "0" is a truly unused leaf.
                        if ((strChequeFlag == System.Convert.ToString(0)))
                        {
                            lblMessage.Visible = true;

                            if (strPayeeId != "0")
                            {
                                lblMessage.Text = "As per records this Cheque No. has been previously used && cancelled subsequently.";
                                lblMessage.ForeColor = System.Drawing.Color.Red;

                                labelCancelledRemarks.Visible = true;
                                lblCancelledRemarks.Visible = true;
                                lblCancelledRemarks.Text = dr["CANCELLATION_REMARKS"].ToString();

                                grpYesNoButtons.Text = "Proceed with Restoration";
                                lblShowNote.Visible = true;
                            }
                            else
                            {
                                grpYesNoButtons.Text = "Proceed with Cancellation";
                                lblMessage.Text = "As per records this Cheque No. has not been used.";
                                lblMessage.ForeColor = System.Drawing.Color.Blue;
                            }

                            grpChequeDetails.Visible = true;
                        }
                        else if ((strChequeFlag == System.Convert.ToString(2)))
                        {
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Red;
                            lblMessage.Text = "As per records this Cheque No. has been Cancelled previously on : " + System.Convert.ToString(dr["CANCELLATION_DATE"]);
                            grpChequeDetails.Visible = true;

                            labelCancelledRemarks.Visible = true;
                            lblCancelledRemarks.Visible = true;
                            lblCancelledRemarks.Text = dr["CANCELLATION_REMARKS"].ToString();

                            grpYesNoButtons.Text = "Proceed with Restoration";
                            lblShowNote.Visible = true;

                        }
                        else if ((strChequeFlag == System.Convert.ToString(3)))
                        {
                            // For flag 3, grpChequeDetails is not set in this branch.
                            // GrpVisible(true) above has already shown it.
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Black;
                            lblMessage.Text = "As per records this Cheque No. has been Dishonured.";
                        }
                        else if ((strChequeFlag == System.Convert.ToString(4)))
                        {
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Black;
                            lblMessage.Text = "As per records this Cheque No. has been issued Manually.";
                            grpChequeDetails.Visible = true;
                        }
                        else if ((strChequeFlag == System.Convert.ToString(7)))
                        {
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Black;
                            lblMessage.Text = "As per records this Cheque No. is Incomplete.";
                            grpChequeDetails.Visible = true;
                        }
                        else if ((strChequeFlag == System.Convert.ToString(9)))
                        {
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Black;
                            lblMessage.Text = "As per records this Cheque No. was Incomplete and later Updated.";
                            grpChequeDetails.Visible = true;
                        }
                        else if ((strChequeFlag == System.Convert.ToString(8)))
                        {
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Black;
                            lblMessage.Text = "As per records this Cheque No. is Incomplete (Manual entry).";
                            grpChequeDetails.Visible = true;
                        }
                        else if ((strChequeFlag == System.Convert.ToString(10)))
                        {
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Black;
                            lblMessage.Text = "As per records this Cheque No. was Incomplete (Manual entry) and later Updated.";
                            grpChequeDetails.Visible = true;
                        }
                        else if ((strChequeFlag == System.Convert.ToString(1)))
                        {
                            lblMessage.Visible = true;
                            lblMessage.ForeColor = System.Drawing.Color.Black;
                            lblMessage.Text = "As per records this Cheque No. has been Printed on : " + System.Convert.ToString(dr["PRINT_DATE"]);
                            grpChequeDetails.Visible = true;
                        }

                        // These labels are filled for every flag, including flags with no branch
                        // above, so the details show whatever the row holds.
                        lblAccount.Text = dr["ACCOUNT"].ToString();
                        lblChequeDate.Text = System.Convert.ToString(dr["CHEQUE_DATE"]);
                        lblPayeeName.Text = System.Convert.ToString(dr["PAYEE_NAME"]);
                        // A blank amount becomes 0 before T_CommaSeparatorAmount formats it for
                        // display.
                        lblChequeAmount.Text = this.ChequePrinting.T_CommaSeparatorAmount(System.Convert.ToDouble((System.Convert.ToString(dr["CHEQUE_AMOUNT"]) == "" ? "0" : System.Convert.ToString(dr["CHEQUE_AMOUNT"]))));
                        lblRemarks.Text = System.Convert.ToString(dr["REMARKS"]);

                        // The cleared date is appended to whatever status message was set above.
                        if (System.Convert.ToString(dr["CHEQUE_PASSING_DATE"]) != "")
                        {
                            lblMessage.Text = lblMessage.Text + "\n This Cheque had been cleared on : " + System.Convert.ToString(dr["CHEQUE_PASSING_DATE"]);
                        }

                        // to close the reader and dispose the command variable, if some other process follows
                        dr.Close();
                        dr.Dispose();

                        // Focus goes to the reason box, ready for BtnSave_Click.
                        txtCancellationReasons.Select();
                        return true;
                    }
                    // The loop returns on the first row, so reaching here means no cheque matched.
                    dr.Close();
                    dr.Dispose();
                    lblMessage.Visible = true;
                    lblMessage.Text = "Cheque No. not found.";
                    GrpVisible(false);
                    return false;
                }
                catch (Exception ex)
                {
                    // The reader is closed only if it was opened before the failure.
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                    cmnService.J_UserMessage(ex.Message);
                    return false;
                }
            }

            /// <summary>
            /// Shows or hides the details group and the reason/confirm group together.
            /// </summary>
            private void GrpVisible(bool bln)
            {
                grpChequeDetails.Visible = bln;
                grpYesNoButtons.Visible = bln;
            }

        /// <summary>
        /// Empties the bulk grid without removing its captions. It fixes the column count, blanks
        /// every cell from row 1 onward, and shrinks the grid to the header row plus one blank row.
        /// </summary>
        private void setDetailsGridRefresh(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
            {
                // Column 0 is the fixed column and the enum runs 1 to 10, which gives 11 columns.
                HFlexGrid.set_Cols(0, lngDetailGridColumns);

                // to delete all the rows in the flex grid
                int intCounter = default(int);
                int intCounterSub = default(int);
                intCounter = 1;
                for (; intCounter <= HFlexGrid.Rows - 1; intCounter++)
                {
                    // Columns 0 to 10 are blanked in each data row. Row 0, which holds the
                    // captions, is not touched.
                    for (intCounterSub = 0; intCounterSub < lngDetailGridColumns; intCounterSub++)
                        HFlexGrid.set_TextMatrix(intCounter, intCounterSub, "");
                }

                // Two rows leaves the header plus one blank data row. setTextBoxInGrid checks row
                // 1's cheque number for this empty state.
                HFlexGrid.Rows = 2;
            }

            /// <summary>
            /// Writes the captions, widths and alignments of the eleven grid columns in row 0.
            /// Widths use twips, the same unit the grid reports for CellLeft, so 1100 is about 73
            /// pixels at 96 dpi (15 twips per pixel).
            /// </summary>
            private void setDetailsGridColumns(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
            {
                //  DISPLAY COLUMN CAPTION
                HFlexGrid.Row = 0;
                HFlexGrid.Col = 0;
                HFlexGrid.set_ColWidth(0, 0, 200);

                // CHEQUE_DETAIL_ID
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.CHEQUE_DETAIL_ID;
                HFlexGrid.Text = "CHEQUE_DETAIL_ID";
                // Zero width hides the id column while keeping its value in the grid for lookups.
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.CHEQUE_DETAIL_ID, 0, 0);

                // CHEQUE_NO
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.CHEQUE_NO;
                HFlexGrid.Text = "Cheque No.";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.CHEQUE_NO, 0, 1100);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.CHEQUE_NO, 4);

                // PAYEE_ID
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.PAYEE_ID;
                HFlexGrid.Text = "PAYEE_ID";
                // PAYEE_ID is kept in the grid but hidden with width 0, like CHEQUE_DETAIL_ID.
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.PAYEE_ID, 0, 0);

                // PAYEE_NAME
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.PAYEE_NAME;
                HFlexGrid.Text = "Payee Name";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.PAYEE_NAME, 0, 3800);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.PAYEE_NAME, 1);

                // CHEQUE_AMOUNT
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.CHEQUE_AMOUNT;
                HFlexGrid.Text = "Amount";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.CHEQUE_AMOUNT, 0, 1200);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.CHEQUE_AMOUNT, 7);

                // CHEQUE_DATE
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.CHEQUE_DATE;
                HFlexGrid.Text = "Cheque Date";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.CHEQUE_DATE, 0, 1300);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.CHEQUE_DATE, 4);

                // STATUS
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.STATUS;
                HFlexGrid.Text = "Status";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.STATUS, 0, 1500);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.STATUS, 4);

                // PRINT_DATE
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.PRINT_DATE;
                HFlexGrid.Text = "Date";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.PRINT_DATE, 0, 1300);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.PRINT_DATE, 4);

                // ACTION - So that the user can take appropriate action for the cheque into the grid
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.ACTION;
                HFlexGrid.Text = "Action";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.ACTION, 0, 1300);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.ACTION, 4);
                // Row 0 and column 9 are current here, so these colours apply to the Action
                // caption cell only. The same holds for column 10 below.
                HFlexGrid.CellBackColor = System.Drawing.Color.White;
                HFlexGrid.CellForeColor = System.Drawing.Color.Red;

                // REMARKS - So that the user can take appropriate Remarks into the grid
                HFlexGrid.Row = 0;
                HFlexGrid.Col = (int)enmBulkChequeCancel.REMARKS;
                HFlexGrid.Text = "Reasons";
                HFlexGrid.set_ColWidth((int)enmBulkChequeCancel.REMARKS, 0, 2200);
                HFlexGrid.set_ColAlignment((int)enmBulkChequeCancel.REMARKS, 1);
                HFlexGrid.CellBackColor = System.Drawing.Color.White;
                HFlexGrid.CellForeColor = System.Drawing.Color.Red;

            }

            /// <summary>
            /// Fills the bulk grid with every leaf of one book, ordered by cheque number.
            /// Conditional columns built from the field arrays show the amount, date, status and
            /// status date according to CHEQUE_FLAG. Two constant columns provide the Action and
            /// Reasons cells. The recordset is bound to the grid, numbers and amounts are
            /// reformatted, the captions are rewritten and the recordset is closed.
            /// </summary>
            private void LoadDetailGrid(long ChequeBookHeaderId)
            {
                ADODB._Recordset rstSource = null;
                // This local strSQL hides the form's strSQL field inside this method.
                string strSQL = "";
                try
                {
                    // Each array row gives a CHEQUE_FLAG condition, a result in its third place
                    // and two further strings that J_SQLDBFormat interprets. The call with
                    // J_SQLColFormat.Case_End builds one conditional column from an array. In
                    // every array used, the flag = 2 row is listed first.
                    string[,] field1 = new string[2, 4]{
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =2","F","","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG >= 0","F","TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT","F"}
			};
                    string[,] field2 = new string[3, 4]{
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =2","F","","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG >=1","F",cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE",J_SQLColFormat.DateFormatDDMMYYYY),"F"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = 0","F","","T"}
			};
                    string[,] field3 = new string[2, 4]{
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =2","F","","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG >= 0","F","TRN_CHEQUE_BOOK_DETAIL.REMARKS","F"}
			};
                    // field4 produces the Status text. Flag 2 reads "Cancel", which
                    // setTextBoxInGrid compares against to offer RESTORE. Flags 7 and 8 both read
                    // "Incomplete".
                    string[,] field4 = new string[6, 4]{
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =2","F","Cancel","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =4","F","Manual Entry","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =7","F","Incomplete","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =8","F","Incomplete","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =0","F","","T"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =1","F","Print","T"}
			};
                    // field5 produces the date column: the cancellation date for flag 2, and the
                    // print date for flags of 1 or more.
                    string[,] field5 = new string[3, 4]{
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG =2","F",cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_DATE",J_SQLColFormat.DateFormatDDMMYYYY),"F"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG >=1","F",cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE",J_SQLColFormat.DateFormatDDMMYYYY),"F"},
				{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = 0","F","","T"}
			};

                    // The column order here fixes grid columns 1 to 10 and matches
                    // enmBulkChequeCancel. ACTION_DO and REMARKS are constant columns that become
                    // the editable Action and Reasons cells.
                    strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID," +
                        "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO        AS CHEQUE_NUMBER," +
                        "       MST_PAYEE.PAYEE_ID                      AS PAYEE_ID," +
                        "       MST_PAYEE.PAYEE_NAME                    AS PAYEE_NAME," +
                        "       " + cmnService.J_SQLDBFormat(field1, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT," +
                        "       " + cmnService.J_SQLDBFormat(field2, J_SQLColFormat.Case_End) + " AS CHEQUE_DATE," +
                        "       " + cmnService.J_SQLDBFormat(field4, J_SQLColFormat.Case_End) + " AS STATUS," +
                        "       " + cmnService.J_SQLDBFormat(field5, J_SQLColFormat.Case_End) + " AS DATE1," +
                        "       '' AS ACTION_DO," +
                        "       '' AS REMARKS" +
                        "      FROM  (TRN_CHEQUE_BOOK_DETAIL " +
                        " LEFT JOIN MST_PAYEE" +
                        "             ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID)" +
                        "      WHERE  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID = " + ChequeBookHeaderId + "" +
                        "      ORDER BY TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

                    rstSource = dmlService.J_ExecSqlReturnADODBRecordset(strSQL);

                    // A null recordset leaves the grid as it was.
                    if (rstSource == null)
                        return;

                    setDetailsGridRefresh(flxgrdDetails);

                    //Rearrange grid
                    if ((rstSource.RecordCount > 0))
                    {
                        // The recordset is bound to the grid, then cheque numbers and amounts are
                        // reformatted cell by cell.
                        flxgrdDetails.Clear();
                        // Binding fills the grid from the recordset rows. NumberFormatDetail then
                        // loops over the rows the bind produced.
                        flxgrdDetails.DataSource = (msdatasrc.DataSource)(rstSource);
                        NumberFormatDetail(flxgrdDetails);
                    }
                    else
                        flxgrdDetails.FixedRows = 1;

                    // With no leaves, the grid keeps one fixed header row and the blank data row
                    // left by setDetailsGridRefresh. In either case the captions and widths are
                    // applied after binding, so they replace whatever the bind placed in row 0.
                    setDetailsGridColumns(flxgrdDetails);

                    rstSource.Close();
                }
                catch (Exception ex)
                {
                    cmnService.J_UserMessage(ex.Message);
                }
            }

            /// <summary>
            /// Rewrites columns 2 and 5 of every data row as display text after binding.
            /// </summary>
            private void NumberFormatDetail(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
            {
                int intCounter = 0;
                intCounter = 1;
                for (; intCounter <= HFlexGrid.Rows - 1; intCounter++)
                {
                    // Cheque numbers are padded to six digits, e.g. 42 becomes "000042". Amounts
                    // get two decimals, e.g. 1500 becomes "1500.00". Blanks become 0.
                    HFlexGrid.set_TextMatrix(intCounter, (int)enmBulkChequeCancel.CHEQUE_NO, string.Format("{0:000000}", System.Convert.ToDouble((HFlexGrid.get_TextMatrix(intCounter, (int)enmBulkChequeCancel.CHEQUE_NO) == "" ? "0" : HFlexGrid.get_TextMatrix(intCounter, (int)enmBulkChequeCancel.CHEQUE_NO)))));
                    HFlexGrid.set_TextMatrix(intCounter, (int)enmBulkChequeCancel.CHEQUE_AMOUNT, string.Format("{0:0.00}", System.Convert.ToDouble((HFlexGrid.get_TextMatrix(intCounter, (int)enmBulkChequeCancel.CHEQUE_AMOUNT) == "" ? "0" : HFlexGrid.get_TextMatrix(intCounter, (int)enmBulkChequeCancel.CHEQUE_AMOUNT)))));
                }
            }

            /// <summary>
            /// Lays the right editor over the current grid cell: the action combo on column 9, the
            /// reasons box on column 10, and nothing elsewhere. It first records the row in
            /// intTempGridPosition, because both editors write back to that row.
            /// </summary>
            private void setTextBoxInGrid()
            {
                intTempGridPosition = flxgrdDetails.RowSel;

                if ((flxgrdDetails.Rows > 1))
                {
                    // A blank cheque number in row 1 means the grid holds only the empty
                    // placeholder row.
                    if ((cmnService.J_ReturnStringValue(flxgrdDetails.get_TextMatrix(1, (int)enmBulkChequeCancel.CHEQUE_NO)) != ""))
                    {
                        if ((flxgrdDetails.Col == (int)enmBulkChequeCancel.ACTION))
                        {
                            cmbAction.Visible = true;
                            // Grid cell positions are in twips, so they are converted to pixels to
                            // lay the editor over the cell.
                            cmbAction.Left = System.Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1);
                            cmbAction.Top = System.Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);
                            cmbAction.Width = System.Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellWidth));
                            cmbAction.Height = System.Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5);

                            blnMaskEditBox = true;
                            cmbAction.Text = "";
                            // A cancelled leaf can only be restored. Any other status, or a blank
                            // one, can only be cancelled. The blank item clears the action.
                            if ((cmnService.J_ReturnStringValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmBulkChequeCancel.STATUS)) != ""))
                            {
                                if ((flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmBulkChequeCancel.STATUS) == "Cancel"))
                                {
                                    cmbAction.Items.Clear();
                                    cmbAction.Items.Add("");
                                    cmbAction.Items.Add("RESTORE");
                                }
                                else
                                {
                                    cmbAction.Items.Clear();
                                    cmbAction.Items.Add("");
                                    cmbAction.Items.Add("CANCEL");
                                }
                            }
                            else
                            {
                                cmbAction.Items.Clear();
                                cmbAction.Items.Add("");
                                cmbAction.Items.Add("CANCEL");
                            }
                            // The combo is then preset to the cell's current value, e.g. "CANCEL"
                            // if it was chosen earlier. blnMaskEditBox is still true at this
                            // point, so the preset is not written back.
                            cmbAction.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, flxgrdDetails.ColSel);
                            blnMaskEditBox = false;
                            cmbAction.Select();
                            cmbAction.Focus();
                            return;
                        }

                        if ((flxgrdDetails.Col == (int)enmBulkChequeCancel.REMARKS))
                        {
                            // A reason can only be typed once an action is chosen for the row.
                            if ((flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmBulkChequeCancel.ACTION) == ""))
                                return;

                            txtSetGridText.Visible = true;
                            txtSetGridText.Left = System.Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1);
                            txtSetGridText.Top = System.Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);
                            txtSetGridText.Width = System.Convert.ToInt32(Support.TwipsToPixelsX(flxgrdDetails.CellWidth));
                            txtSetGridText.Height = System.Convert.ToInt32(Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5);

                            blnTextBox = true;
                            txtSetGridText.Text = "";
                            // Setting Text to blank and then to the cell value raises TextChanged
                            // twice while blnTextBox is true, so neither change writes to the
                            // grid.
                            txtSetGridText.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, flxgrdDetails.ColSel);

                            txtSetGridText.TextAlign = HorizontalAlignment.Left;
                            blnTextBox = false;
                            txtSetGridText.Select();
                            txtSetGridText.Focus();
                        }
                    }
                }
            }

            /// <summary>
            /// Counts the rows marked RESTORE and CANCEL and shows the totals in the footer, while
            /// resetting the reason of the row just changed. For example, CANCEL on rows 1 and 4
            /// and RESTORE on row 3 give lblCancel 2 and lblRestore 1. If row 3 was the row
            /// changed, its reason becomes "BULK RESTORE".
            /// </summary>
            private void CalculateFooterInformation()
            {
                int intRestore = 0;
                int intCancel = 0;
                int intCounter = 0;
                intCounter = 1;
                for (; intCounter <= flxgrdDetails.Rows - 1; intCounter++)
                {
                    // Only the changed row's reason is reset to the default bulk text for its
                    // action. Reasons typed on other rows are kept.
                    if (intCounter == intTempGridPosition)
                        flxgrdDetails.set_TextMatrix(intCounter, (int)enmBulkChequeCancel.REMARKS, "");

                    if (System.Convert.ToString(flxgrdDetails.get_TextMatrix(intCounter, (int)enmBulkChequeCancel.ACTION)) == "RESTORE")
                    {
                        if (intCounter == intTempGridPosition)
                            flxgrdDetails.set_TextMatrix(intCounter, (int)enmBulkChequeCancel.REMARKS, strRestoreRemarks);
                        intRestore = intRestore + 1;
                    }

                    if (System.Convert.ToString(flxgrdDetails.get_TextMatrix(intCounter, (int)enmBulkChequeCancel.ACTION)) == "CANCEL")
                    {
                        if (intCounter == intTempGridPosition)
                            flxgrdDetails.set_TextMatrix(intCounter, (int)enmBulkChequeCancel.REMARKS, strCancelRemarks);
                        intCancel = intCancel + 1;
                    }
                }

                lblRestore.Text = System.Convert.ToString(intRestore);
                lblCancel.Text = System.Convert.ToString(intCancel);
            }

            private void btnBulkNo_Click(object sender, System.EventArgs e)
            {

            }
        #endregion
        }
    }
