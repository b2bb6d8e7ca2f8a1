namespace ChequePrinting.FormTrn
{
    partial class TrnExcelBulkPrinting : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label lblSearchMode;
        public System.Windows.Forms.Panel pnlHeader;
        public System.Windows.Forms.Panel pnlTitle;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.TabControl tbcBatchPrinting;
        private System.Windows.Forms.TabPage tbpPage1;
        private System.Windows.Forms.TabPage tbpPage2;
        private System.Windows.Forms.TabPage tbpPage3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkDeletePayee;
        private System.Windows.Forms.TextBox txtSetGridTextView;
        private AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxgrdBatchDetails;
        public System.Windows.Forms.GroupBox grpLoadButtons;
        private System.Windows.Forms.Button btnEmptyQueue;
        public System.Windows.Forms.Button BtnExit;
        public System.Windows.Forms.Button btnProceedtoPrint;
        private System.Windows.Forms.GroupBox grpFooterMessage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblNotPrinted;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDamaged;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPrinted;
        private System.Windows.Forms.Label lblTotalCheques;
        private System.Windows.Forms.MaskedTextBox mskChequeDate;
        private System.Windows.Forms.TextBox txtSetGridText;
        private AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxgrdDetails;
        private System.Windows.Forms.Panel pnlViewPreviouslyPrintedCheques;
        private System.Windows.Forms.Panel panel4;
        public DGControl.DGControl ViewGridLoadedRecords;
        internal System.Windows.Forms.Button btnCloseViewLoadedRecords;
        public System.Windows.Forms.GroupBox grpPrintButtons;
        public System.Windows.Forms.Button btnExitPrint;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.GroupBox grpHeader;
        private System.Windows.Forms.LinkLabel lnkPreviouslyPrintedCheques;
        private System.Windows.Forms.LinkLabel lnkViewIssuedCheques;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label lblChequeLeavesAvailable;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlDivider;
        private System.Windows.Forms.MaskedTextBox mskDefaultDate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbStartingChequeNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label52;
        public System.Windows.Forms.Panel pnlFooter;
        public System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ErrorProvider ErrProvider;
        private System.Windows.Forms.CheckBox chkAccountPayee;
        private System.Windows.Forms.ComboBox cmbConfirm;
        private System.Windows.Forms.GroupBox grpConfirm;
        private System.Windows.Forms.Label lblConfirmMessage;
        private System.Windows.Forms.TextBox txtShowChequeBookId;      
        private System.Windows.Forms.TextBox txtShowAccount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlView;
        public System.Windows.Forms.GroupBox grpViewButtons;
        private System.Windows.Forms.Button btnEmptyQueueView;
        public System.Windows.Forms.Button btnExitViewBatch;
        private System.Windows.Forms.Label lblBatchView;
        private System.Windows.Forms.Button btnViewQueue;
        private System.Windows.Forms.Label lblHideTabs;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txtInQueueRecordsView;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAlreadyPrintedView;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTotalRecordsView;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox txtInQueue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAlreadyPrinted;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtTotalRecords;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox txtChequesforPrintingPrint;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtInQueuePrint;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtAlreadyPrintedPrint;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblBatchDisplayPrint;
        public System.Windows.Forms.Button btnBackToBatch;
        private System.Windows.Forms.Button btnCalculator;
        private System.Windows.Forms.Button btnViewChequeDesign;
        private System.Windows.Forms.GroupBox grpSelectSpecifiedLocation;
        internal System.Windows.Forms.Button btnSelectExcelFile;
        private System.Windows.Forms.TextBox txtExcelPath;
        private System.Windows.Forms.Label lblBatchTotalValue;
        private System.Windows.Forms.Label lblPrintTotalValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtListDescription;
        private System.Windows.Forms.ComboBox cmbAccountHolder;
        private System.Windows.Forms.Label State;
        private System.Windows.Forms.LinkLabel lnkExcelError;
        internal System.Windows.Forms.Button btnLoadRecordsBatch;
        private System.Windows.Forms.LinkLabel lnkGetExcelFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRePrint;
        private System.Windows.Forms.ErrorProvider Reprint;
        private System.Windows.Forms.Timer tmrLoginRefresh;
        long lngSearchId;
        string strSQL;
        string strQuery;
        string strOrderBy;
        string strCheckFields;
        string strFilterRecords;
        string strTempMode;
        bool blnChecked;
        bool blnTextBox;
        bool blnMaskEditBox;
        bool blnButton;
        string[,] strArray;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblSearchMode = new System.Windows.Forms.Label();
            this.lblHideTabs = new System.Windows.Forms.Label();
            this.tbcBatchPrinting = new System.Windows.Forms.TabControl();
            this.tbpPage1 = new System.Windows.Forms.TabPage();
            this.tbpPage2 = new System.Windows.Forms.TabPage();
            this.tbpPage3 = new System.Windows.Forms.TabPage();
            this.txtSetGridTextView = new System.Windows.Forms.TextBox();
            this.chkDeletePayee = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtListDescription = new System.Windows.Forms.TextBox();
            this.State = new System.Windows.Forms.Label();
            this.cmbAccountHolder = new System.Windows.Forms.ComboBox();
            this.grpSelectSpecifiedLocation = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtExcelPath = new System.Windows.Forms.TextBox();
            this.btnSelectExcelFile = new System.Windows.Forms.Button();
            this.btnLoadRecordsBatch = new System.Windows.Forms.Button();
            this.lnkGetExcelFile = new System.Windows.Forms.LinkLabel();
            this.lnkExcelError = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.flxgrdBatchDetails = new AxMSHierarchicalFlexGridLib.AxMSHFlexGrid();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTotalRecords = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtAlreadyPrinted = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtInQueue = new System.Windows.Forms.TextBox();
            this.lblBatchTotalValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpLoadButtons = new System.Windows.Forms.GroupBox();
            this.btnEmptyQueue = new System.Windows.Forms.Button();
            this.btnProceedtoPrint = new System.Windows.Forms.Button();
            this.BtnExit = new System.Windows.Forms.Button();
            this.txtSetGridText = new System.Windows.Forms.TextBox();
            this.mskChequeDate = new System.Windows.Forms.MaskedTextBox();
            this.cmbConfirm = new System.Windows.Forms.ComboBox();
            this.chkAccountPayee = new System.Windows.Forms.CheckBox();
            this.pnlViewPreviouslyPrintedCheques = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCloseViewLoadedRecords = new System.Windows.Forms.Button();
            this.ViewGridLoadedRecords = new DGControl.DGControl();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.pnlDivider = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbStartingChequeNo = new System.Windows.Forms.ComboBox();
            this.lblChequeLeavesAvailable = new System.Windows.Forms.Label();
            this.lnkPreviouslyPrintedCheques = new System.Windows.Forms.LinkLabel();
            this.lnkViewIssuedCheques = new System.Windows.Forms.LinkLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.mskDefaultDate = new System.Windows.Forms.MaskedTextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpConfirm = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtShowAccount = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtShowChequeBookId = new System.Windows.Forms.TextBox();
            this.lblConfirmMessage = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblBatchDisplayPrint = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.txtChequesforPrintingPrint = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtInQueuePrint = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAlreadyPrintedPrint = new System.Windows.Forms.TextBox();
            this.flxgrdDetails = new AxMSHierarchicalFlexGridLib.AxMSHFlexGrid();
            this.grpFooterMessage = new System.Windows.Forms.GroupBox();
            this.lblTotalCheques = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPrinted = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDamaged = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNotPrinted = new System.Windows.Forms.Label();
            this.btnRePrint = new System.Windows.Forms.Button();
            this.lblPrintTotalValue = new System.Windows.Forms.Label();
            this.grpPrintButtons = new System.Windows.Forms.GroupBox();
            this.BtnSave = new System.Windows.Forms.Button();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnViewChequeDesign = new System.Windows.Forms.Button();
            this.btnCalculator = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.btnBackToBatch = new System.Windows.Forms.Button();
            this.btnExitPrint = new System.Windows.Forms.Button();
            this.pnlView = new System.Windows.Forms.Panel();
            this.lblBatchView = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTotalRecordsView = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAlreadyPrintedView = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtInQueueRecordsView = new System.Windows.Forms.TextBox();
            this.grpViewButtons = new System.Windows.Forms.GroupBox();
            this.btnViewQueue = new System.Windows.Forms.Button();
            this.btnEmptyQueueView = new System.Windows.Forms.Button();
            this.btnExitViewBatch = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.ErrProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.Reprint = new System.Windows.Forms.ErrorProvider(this.components);
            this.tmrLoginRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlHeader.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.tbcBatchPrinting.SuspendLayout();
            this.tbpPage1.SuspendLayout();
            this.tbpPage2.SuspendLayout();
            this.tbpPage3.SuspendLayout();
            this.grpSelectSpecifiedLocation.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpLoadButtons.SuspendLayout();
            this.pnlViewPreviouslyPrintedCheques.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpHeader.SuspendLayout();
            this.pnlDivider.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpConfirm.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.grpFooterMessage.SuspendLayout();
            this.grpPrintButtons.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.panel6.SuspendLayout();
            this.grpViewButtons.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdBatchDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reprint)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlTitle);
            this.pnlHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1000, 52);
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblMode);
            this.pnlTitle.Controls.Add(this.lblSearchMode);
            this.pnlTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1000, 52);
            this.pnlTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Excel Printing";
            // 
            // lblMode
            // 
            this.lblMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.White;
            this.lblMode.Location = new System.Drawing.Point(760, 6);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(228, 20);
            this.lblMode.TabIndex = 3;
            this.lblMode.Text = "Step 1 of 3";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSearchMode
            // 
            this.lblSearchMode.ForeColor = System.Drawing.Color.White;
            this.lblSearchMode.Location = new System.Drawing.Point(760, 27);
            this.lblSearchMode.Name = "lblSearchMode";
            this.lblSearchMode.Size = new System.Drawing.Size(228, 20);
            this.lblSearchMode.TabIndex = 4;
            this.lblSearchMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHideTabs
            // 
            this.lblHideTabs.Location = new System.Drawing.Point(360, 54);
            this.lblHideTabs.Name = "lblHideTabs";
            this.lblHideTabs.Size = new System.Drawing.Size(640, 22);
            this.lblHideTabs.TabIndex = 5;
            // 
            // tbcBatchPrinting
            // 
            this.tbcBatchPrinting.Controls.Add(this.tbpPage1);
            this.tbcBatchPrinting.Controls.Add(this.tbpPage2);
            this.tbcBatchPrinting.Controls.Add(this.tbpPage3);
            this.tbcBatchPrinting.Location = new System.Drawing.Point(0, 54);
            this.tbcBatchPrinting.Name = "tbcBatchPrinting";
            this.tbcBatchPrinting.Size = new System.Drawing.Size(1000, 600);
            this.tbcBatchPrinting.TabIndex = 6;
            // 
            // tbpPage1
            // 
            this.tbpPage1.Controls.Add(this.txtSetGridTextView);
            this.tbpPage1.Controls.Add(this.chkDeletePayee);
            this.tbpPage1.Controls.Add(this.label12);
            this.tbpPage1.Controls.Add(this.txtListDescription);
            this.tbpPage1.Controls.Add(this.State);
            this.tbpPage1.Controls.Add(this.cmbAccountHolder);
            this.tbpPage1.Controls.Add(this.grpSelectSpecifiedLocation);
            this.tbpPage1.Controls.Add(this.btnLoadRecordsBatch);
            this.tbpPage1.Controls.Add(this.lnkGetExcelFile);
            this.tbpPage1.Controls.Add(this.lnkExcelError);
            this.tbpPage1.Controls.Add(this.label2);
            this.tbpPage1.Controls.Add(this.flxgrdBatchDetails);
            this.tbpPage1.Controls.Add(this.panel7);
            this.tbpPage1.Controls.Add(this.lblBatchTotalValue);
            this.tbpPage1.Controls.Add(this.panel1);
            this.tbpPage1.Controls.Add(this.grpLoadButtons);
            this.tbpPage1.Location = new System.Drawing.Point(4, 22);
            this.tbpPage1.Name = "tbpPage1";
            this.tbpPage1.Size = new System.Drawing.Size(992, 574);
            this.tbpPage1.TabIndex = 7;
            this.tbpPage1.Text = "Import from Excel";
            this.tbpPage1.UseVisualStyleBackColor = true;
            // 
            // tbpPage2
            // 
            this.tbpPage2.Controls.Add(this.txtSetGridText);
            this.tbpPage2.Controls.Add(this.mskChequeDate);
            this.tbpPage2.Controls.Add(this.cmbConfirm);
            this.tbpPage2.Controls.Add(this.chkAccountPayee);
            this.tbpPage2.Controls.Add(this.pnlViewPreviouslyPrintedCheques);
            this.tbpPage2.Controls.Add(this.grpHeader);
            this.tbpPage2.Controls.Add(this.grpConfirm);
            this.tbpPage2.Controls.Add(this.lblBatchDisplayPrint);
            this.tbpPage2.Controls.Add(this.panel8);
            this.tbpPage2.Controls.Add(this.flxgrdDetails);
            this.tbpPage2.Controls.Add(this.grpFooterMessage);
            this.tbpPage2.Controls.Add(this.lblPrintTotalValue);
            this.tbpPage2.Controls.Add(this.grpPrintButtons);
            this.tbpPage2.Location = new System.Drawing.Point(4, 22);
            this.tbpPage2.Name = "tbpPage2";
            this.tbpPage2.Size = new System.Drawing.Size(992, 574);
            this.tbpPage2.TabIndex = 8;
            this.tbpPage2.Text = "Print Cheques";
            this.tbpPage2.UseVisualStyleBackColor = true;
            // 
            // tbpPage3
            // 
            this.tbpPage3.Controls.Add(this.pnlView);
            this.tbpPage3.Location = new System.Drawing.Point(4, 22);
            this.tbpPage3.Name = "tbpPage3";
            this.tbpPage3.Size = new System.Drawing.Size(992, 574);
            this.tbpPage3.TabIndex = 9;
            this.tbpPage3.Text = "Queue";
            this.tbpPage3.UseVisualStyleBackColor = true;
            // 
            // txtSetGridTextView
            // 
            this.txtSetGridTextView.Location = new System.Drawing.Point(100, 100);
            this.txtSetGridTextView.Name = "txtSetGridTextView";
            this.txtSetGridTextView.Size = new System.Drawing.Size(100, 20);
            this.txtSetGridTextView.TabIndex = 10;
            this.txtSetGridTextView.Visible = false;
            this.txtSetGridTextView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetGridTextView_KeyPress);
            this.txtSetGridTextView.TextChanged += new System.EventHandler(this.txtSetGridTextView_TextChanged);
            this.txtSetGridTextView.Leave += new System.EventHandler(this.txtSetGridTextView_Leave);
            this.txtSetGridTextView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSetGridTextView_KeyDown);
            // 
            // chkDeletePayee
            // 
            this.chkDeletePayee.Location = new System.Drawing.Point(100, 100);
            this.chkDeletePayee.Name = "chkDeletePayee";
            this.chkDeletePayee.Size = new System.Drawing.Size(20, 17);
            this.chkDeletePayee.TabIndex = 11;
            this.chkDeletePayee.UseVisualStyleBackColor = true;
            this.chkDeletePayee.Visible = false;
            this.chkDeletePayee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkDeletePayee_KeyPress);
            this.chkDeletePayee.CheckedChanged += new System.EventHandler(this.chkDeletePayee_CheckedChanged);
            this.chkDeletePayee.Leave += new System.EventHandler(this.chkDeletePayee_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 16);
            this.label12.TabIndex = 12;
            this.label12.Text = "List Description :";
            // 
            // txtListDescription
            // 
            this.txtListDescription.Location = new System.Drawing.Point(125, 12);
            this.txtListDescription.Name = "txtListDescription";
            this.txtListDescription.Size = new System.Drawing.Size(320, 20);
            this.txtListDescription.TabIndex = 13;
            // 
            // State
            // 
            this.State.Location = new System.Drawing.Point(460, 15);
            this.State.Name = "State";
            this.State.Size = new System.Drawing.Size(100, 16);
            this.State.TabIndex = 14;
            this.State.Text = "Account Holder :";
            // 
            // cmbAccountHolder
            // 
            this.cmbAccountHolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountHolder.Location = new System.Drawing.Point(563, 12);
            this.cmbAccountHolder.Name = "cmbAccountHolder";
            this.cmbAccountHolder.Size = new System.Drawing.Size(330, 21);
            this.cmbAccountHolder.TabIndex = 15;
            // 
            // grpSelectSpecifiedLocation
            // 
            this.grpSelectSpecifiedLocation.Controls.Add(this.label1);
            this.grpSelectSpecifiedLocation.Controls.Add(this.txtExcelPath);
            this.grpSelectSpecifiedLocation.Controls.Add(this.btnSelectExcelFile);
            this.grpSelectSpecifiedLocation.Location = new System.Drawing.Point(12, 40);
            this.grpSelectSpecifiedLocation.Name = "grpSelectSpecifiedLocation";
            this.grpSelectSpecifiedLocation.Size = new System.Drawing.Size(643, 50);
            this.grpSelectSpecifiedLocation.TabIndex = 16;
            this.grpSelectSpecifiedLocation.TabStop = false;
            this.grpSelectSpecifiedLocation.Text = "Excel File";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 17;
            this.label1.Text = "File Path :";
            // 
            // txtExcelPath
            // 
            this.txtExcelPath.Location = new System.Drawing.Point(83, 19);
            this.txtExcelPath.Name = "txtExcelPath";
            this.txtExcelPath.ReadOnly = true;
            this.txtExcelPath.Size = new System.Drawing.Size(505, 20);
            this.txtExcelPath.TabIndex = 18;
            // 
            // btnSelectExcelFile
            // 
            this.btnSelectExcelFile.Location = new System.Drawing.Point(593, 17);
            this.btnSelectExcelFile.Name = "btnSelectExcelFile";
            this.btnSelectExcelFile.Size = new System.Drawing.Size(40, 24);
            this.btnSelectExcelFile.TabIndex = 19;
            this.btnSelectExcelFile.Text = "...";
            this.btnSelectExcelFile.UseVisualStyleBackColor = true;
            this.btnSelectExcelFile.Click += new System.EventHandler(this.btnSelectExcelPath_Click);
            // 
            // btnLoadRecordsBatch
            // 
            this.btnLoadRecordsBatch.BackColor = System.Drawing.Color.AliceBlue;
            this.btnLoadRecordsBatch.Location = new System.Drawing.Point(670, 55);
            this.btnLoadRecordsBatch.Name = "btnLoadRecordsBatch";
            this.btnLoadRecordsBatch.Size = new System.Drawing.Size(140, 28);
            this.btnLoadRecordsBatch.TabIndex = 20;
            this.btnLoadRecordsBatch.Text = "&Load Records";
            this.btnLoadRecordsBatch.Click += new System.EventHandler(this.btnLoadRecordsBatch_Click);
            // 
            // lnkGetExcelFile
            // 
            this.lnkGetExcelFile.Location = new System.Drawing.Point(820, 45);
            this.lnkGetExcelFile.Name = "lnkGetExcelFile";
            this.lnkGetExcelFile.Size = new System.Drawing.Size(165, 16);
            this.lnkGetExcelFile.TabIndex = 21;
            this.lnkGetExcelFile.Text = "Get Excel File Structure";
            this.lnkGetExcelFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetExcelFile_LinkClicked);
            // 
            // lnkExcelError
            // 
            this.lnkExcelError.Location = new System.Drawing.Point(820, 68);
            this.lnkExcelError.Name = "lnkExcelError";
            this.lnkExcelError.Size = new System.Drawing.Size(165, 16);
            this.lnkExcelError.TabIndex = 22;
            this.lnkExcelError.Text = "Errors written in the Excel file";
            this.lnkExcelError.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(643, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "Sheet 'Payee List' : PAYEE NAME, PAYEE AMOUNT and CHEQUE DATE (DD/MM/YYYY) from row 2";
            // 
            // flxgrdBatchDetails
            // 
            this.flxgrdBatchDetails.Location = new System.Drawing.Point(12, 115);
            this.flxgrdBatchDetails.Name = "flxgrdBatchDetails";
            this.flxgrdBatchDetails.Size = new System.Drawing.Size(643, 350);
            this.flxgrdBatchDetails.TabIndex = 24;
            this.flxgrdBatchDetails.ClickEvent += new System.EventHandler(this.flxgrdBatchDetails_ClickEvent);
            this.flxgrdBatchDetails.KeyPressEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEventHandler(this.flxgrdBatchDetails_KeyPressEvent);
            this.flxgrdBatchDetails.MouseMoveEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEventHandler(this.flxgrdBatchDetails_MouseMoveEvent);
            this.flxgrdBatchDetails.KeyDownEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEventHandler(this.flxgrdBatchDetails_KeyDownEvent);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label19);
            this.panel7.Controls.Add(this.txtTotalRecords);
            this.panel7.Controls.Add(this.label18);
            this.panel7.Controls.Add(this.txtAlreadyPrinted);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.txtInQueue);
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Location = new System.Drawing.Point(670, 115);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(300, 96);
            this.panel7.TabIndex = 25;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(170, 16);
            this.label19.TabIndex = 26;
            this.label19.Text = "Total Records";
            // 
            // txtTotalRecords
            // 
            this.txtTotalRecords.Location = new System.Drawing.Point(185, 8);
            this.txtTotalRecords.Name = "txtTotalRecords";
            this.txtTotalRecords.ReadOnly = true;
            this.txtTotalRecords.Size = new System.Drawing.Size(100, 20);
            this.txtTotalRecords.TabIndex = 27;
            this.txtTotalRecords.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 39);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(170, 16);
            this.label18.TabIndex = 28;
            this.label18.Text = "Already Printed";
            // 
            // txtAlreadyPrinted
            // 
            this.txtAlreadyPrinted.Location = new System.Drawing.Point(185, 36);
            this.txtAlreadyPrinted.Name = "txtAlreadyPrinted";
            this.txtAlreadyPrinted.ReadOnly = true;
            this.txtAlreadyPrinted.Size = new System.Drawing.Size(100, 20);
            this.txtAlreadyPrinted.TabIndex = 29;
            this.txtAlreadyPrinted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 16);
            this.label3.TabIndex = 30;
            this.label3.Text = "In Queue";
            // 
            // txtInQueue
            // 
            this.txtInQueue.Location = new System.Drawing.Point(185, 64);
            this.txtInQueue.Name = "txtInQueue";
            this.txtInQueue.ReadOnly = true;
            this.txtInQueue.Size = new System.Drawing.Size(100, 20);
            this.txtInQueue.TabIndex = 31;
            this.txtInQueue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchTotalValue
            // 
            this.lblBatchTotalValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchTotalValue.Location = new System.Drawing.Point(12, 472);
            this.lblBatchTotalValue.Name = "lblBatchTotalValue";
            this.lblBatchTotalValue.Size = new System.Drawing.Size(643, 16);
            this.lblBatchTotalValue.TabIndex = 32;
            this.lblBatchTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBatchTotalValue.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(8, 505);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 2);
            this.panel1.TabIndex = 33;
            // 
            // grpLoadButtons
            // 
            this.grpLoadButtons.Controls.Add(this.btnEmptyQueue);
            this.grpLoadButtons.Controls.Add(this.btnProceedtoPrint);
            this.grpLoadButtons.Controls.Add(this.BtnExit);
            this.grpLoadButtons.Location = new System.Drawing.Point(8, 510);
            this.grpLoadButtons.Name = "grpLoadButtons";
            this.grpLoadButtons.Size = new System.Drawing.Size(976, 50);
            this.grpLoadButtons.TabIndex = 34;
            this.grpLoadButtons.TabStop = false;
            // 
            // btnEmptyQueue
            // 
            this.btnEmptyQueue.Location = new System.Drawing.Point(10, 15);
            this.btnEmptyQueue.Name = "btnEmptyQueue";
            this.btnEmptyQueue.Size = new System.Drawing.Size(140, 28);
            this.btnEmptyQueue.TabIndex = 35;
            this.btnEmptyQueue.Text = "&Empty Queue";
            this.btnEmptyQueue.UseVisualStyleBackColor = true;
            this.btnEmptyQueue.Click += new System.EventHandler(this.btnEmptyQueue_Click);
            // 
            // btnProceedtoPrint
            // 
            this.btnProceedtoPrint.BackColor = System.Drawing.Color.AliceBlue;
            this.btnProceedtoPrint.Location = new System.Drawing.Point(156, 15);
            this.btnProceedtoPrint.Name = "btnProceedtoPrint";
            this.btnProceedtoPrint.Size = new System.Drawing.Size(160, 28);
            this.btnProceedtoPrint.TabIndex = 36;
            this.btnProceedtoPrint.Text = "&Proceed to Print";
            this.btnProceedtoPrint.Click += new System.EventHandler(this.btnProceedtoPrint_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(866, 15);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(100, 28);
            this.BtnExit.TabIndex = 37;
            this.BtnExit.Text = "E&xit";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // txtSetGridText
            // 
            this.txtSetGridText.Location = new System.Drawing.Point(100, 200);
            this.txtSetGridText.Name = "txtSetGridText";
            this.txtSetGridText.Size = new System.Drawing.Size(100, 20);
            this.txtSetGridText.TabIndex = 38;
            this.txtSetGridText.Visible = false;
            this.txtSetGridText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSetGridText_KeyDown);
            this.txtSetGridText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetGridText_KeyPress);
            this.txtSetGridText.TextChanged += new System.EventHandler(this.txtSetGridText_TextChanged);
            this.txtSetGridText.Leave += new System.EventHandler(this.txtSetGridText_Leave);
            // 
            // mskChequeDate
            // 
            this.mskChequeDate.Location = new System.Drawing.Point(100, 200);
            this.mskChequeDate.Mask = "00/00/0000";
            this.mskChequeDate.Name = "mskChequeDate";
            this.mskChequeDate.Size = new System.Drawing.Size(90, 20);
            this.mskChequeDate.TabIndex = 39;
            this.mskChequeDate.Visible = false;
            this.mskChequeDate.Enter += new System.EventHandler(this.mskChequeDate_Enter);
            this.mskChequeDate.TextChanged += new System.EventHandler(this.mskChequeDate_TextChanged);
            this.mskChequeDate.Leave += new System.EventHandler(this.mskChequeDate_Leave);
            this.mskChequeDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskChequeDate_KeyPress);
            // 
            // cmbConfirm
            // 
            this.cmbConfirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfirm.Location = new System.Drawing.Point(100, 200);
            this.cmbConfirm.Name = "cmbConfirm";
            this.cmbConfirm.Size = new System.Drawing.Size(100, 21);
            this.cmbConfirm.TabIndex = 40;
            this.cmbConfirm.Visible = false;
            this.cmbConfirm.SelectedIndexChanged += new System.EventHandler(this.cmbConfirm_SelectedIndexChanged);
            this.cmbConfirm.Leave += new System.EventHandler(this.cmbConfirm_Leave);
            // 
            // chkAccountPayee
            // 
            this.chkAccountPayee.Location = new System.Drawing.Point(100, 200);
            this.chkAccountPayee.Name = "chkAccountPayee";
            this.chkAccountPayee.Size = new System.Drawing.Size(20, 17);
            this.chkAccountPayee.TabIndex = 41;
            this.chkAccountPayee.UseVisualStyleBackColor = true;
            this.chkAccountPayee.Visible = false;
            this.chkAccountPayee.CheckedChanged += new System.EventHandler(this.chkAccountPayee_CheckedChanged);
            this.chkAccountPayee.Leave += new System.EventHandler(this.chkAccountPayee_Leave);
            // 
            // pnlViewPreviouslyPrintedCheques
            // 
            this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.panel4);
            this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.ViewGridLoadedRecords);
            this.pnlViewPreviouslyPrintedCheques.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlViewPreviouslyPrintedCheques.Location = new System.Drawing.Point(765, 290);
            this.pnlViewPreviouslyPrintedCheques.Name = "pnlViewPreviouslyPrintedCheques";
            this.pnlViewPreviouslyPrintedCheques.Size = new System.Drawing.Size(215, 220);
            this.pnlViewPreviouslyPrintedCheques.TabIndex = 42;
            this.pnlViewPreviouslyPrintedCheques.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCloseViewLoadedRecords);
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(213, 26);
            this.panel4.TabIndex = 43;
            // 
            // btnCloseViewLoadedRecords
            // 
            this.btnCloseViewLoadedRecords.Location = new System.Drawing.Point(186, 2);
            this.btnCloseViewLoadedRecords.Name = "btnCloseViewLoadedRecords";
            this.btnCloseViewLoadedRecords.Size = new System.Drawing.Size(24, 22);
            this.btnCloseViewLoadedRecords.TabIndex = 44;
            this.btnCloseViewLoadedRecords.Text = "X";
            this.btnCloseViewLoadedRecords.UseVisualStyleBackColor = true;
            // 
            // ViewGridLoadedRecords
            // 
            this.ViewGridLoadedRecords.Location = new System.Drawing.Point(0, 28);
            this.ViewGridLoadedRecords.Name = "ViewGridLoadedRecords";
            this.ViewGridLoadedRecords.Size = new System.Drawing.Size(213, 190);
            this.ViewGridLoadedRecords.TabIndex = 45;
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.label6);
            this.grpHeader.Controls.Add(this.cmbAccount);
            this.grpHeader.Controls.Add(this.pnlDivider);
            this.grpHeader.Controls.Add(this.label9);
            this.grpHeader.Controls.Add(this.cmbStartingChequeNo);
            this.grpHeader.Controls.Add(this.lblChequeLeavesAvailable);
            this.grpHeader.Controls.Add(this.lnkPreviouslyPrintedCheques);
            this.grpHeader.Controls.Add(this.lnkViewIssuedCheques);
            this.grpHeader.Controls.Add(this.label13);
            this.grpHeader.Controls.Add(this.mskDefaultDate);
            this.grpHeader.Controls.Add(this.label52);
            this.grpHeader.Controls.Add(this.panel2);
            this.grpHeader.Location = new System.Drawing.Point(8, 2);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(976, 78);
            this.grpHeader.TabIndex = 46;
            this.grpHeader.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 16);
            this.label6.TabIndex = 47;
            this.label6.Text = "Account :";
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.Location = new System.Drawing.Point(105, 17);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(370, 21);
            this.cmbAccount.TabIndex = 48;
            this.cmbAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAccount_KeyDown);
            this.cmbAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAccount_KeyPress);
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            this.cmbAccount.Validating += new System.ComponentModel.CancelEventHandler(this.cmbAccount_Validating);
            // 
            // pnlDivider
            // 
            this.pnlDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDivider.Location = new System.Drawing.Point(485, 12);
            this.pnlDivider.Name = "pnlDivider";
            this.pnlDivider.Size = new System.Drawing.Size(2, 58);
            this.pnlDivider.TabIndex = 49;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(497, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 16);
            this.label9.TabIndex = 50;
            this.label9.Text = "Cheque Book :";
            // 
            // cmbStartingChequeNo
            // 
            this.cmbStartingChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartingChequeNo.Location = new System.Drawing.Point(590, 17);
            this.cmbStartingChequeNo.Name = "cmbStartingChequeNo";
            this.cmbStartingChequeNo.Size = new System.Drawing.Size(200, 21);
            this.cmbStartingChequeNo.TabIndex = 51;
            this.cmbStartingChequeNo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbStartingChequeNo_Validating);
            this.cmbStartingChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStartingChequeNo_KeyPress);
            this.cmbStartingChequeNo.SelectedIndexChanged += new System.EventHandler(this.cmbStartingChequeNo_SelectedIndexChanged);
            // 
            // lblChequeLeavesAvailable
            // 
            this.lblChequeLeavesAvailable.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblChequeLeavesAvailable.Location = new System.Drawing.Point(800, 20);
            this.lblChequeLeavesAvailable.Name = "lblChequeLeavesAvailable";
            this.lblChequeLeavesAvailable.Size = new System.Drawing.Size(170, 16);
            this.lblChequeLeavesAvailable.TabIndex = 52;
            this.lblChequeLeavesAvailable.Visible = false;
            // 
            // lnkPreviouslyPrintedCheques
            // 
            this.lnkPreviouslyPrintedCheques.Location = new System.Drawing.Point(590, 50);
            this.lnkPreviouslyPrintedCheques.Name = "lnkPreviouslyPrintedCheques";
            this.lnkPreviouslyPrintedCheques.Size = new System.Drawing.Size(200, 16);
            this.lnkPreviouslyPrintedCheques.TabIndex = 53;
            this.lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques";
            this.lnkPreviouslyPrintedCheques.Visible = false;
            this.lnkPreviouslyPrintedCheques.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPreviouslyPrintedCheques_LinkClicked);
            // 
            // lnkViewIssuedCheques
            // 
            this.lnkViewIssuedCheques.Location = new System.Drawing.Point(800, 50);
            this.lnkViewIssuedCheques.Name = "lnkViewIssuedCheques";
            this.lnkViewIssuedCheques.Size = new System.Drawing.Size(170, 16);
            this.lnkViewIssuedCheques.TabIndex = 54;
            this.lnkViewIssuedCheques.Text = "View Issued Cheques";
            this.lnkViewIssuedCheques.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 16);
            this.label13.TabIndex = 55;
            this.label13.Text = "Default Date :";
            // 
            // mskDefaultDate
            // 
            this.mskDefaultDate.Location = new System.Drawing.Point(105, 47);
            this.mskDefaultDate.Mask = "00/00/0000";
            this.mskDefaultDate.Name = "mskDefaultDate";
            this.mskDefaultDate.Size = new System.Drawing.Size(80, 20);
            this.mskDefaultDate.TabIndex = 56;
            this.mskDefaultDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskDefaultDate_KeyPress);
            this.mskDefaultDate.Leave += new System.EventHandler(this.mskDefaultDate_Leave);
            this.mskDefaultDate.Validating += new System.ComponentModel.CancelEventHandler(this.mskDefaultDate_Validating);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(190, 50);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(100, 16);
            this.label52.TabIndex = 57;
            this.label52.Text = "(DD/MM/YYYY)";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(10, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(956, 2);
            this.panel2.TabIndex = 58;
            // 
            // grpConfirm
            // 
            this.grpConfirm.Controls.Add(this.label8);
            this.grpConfirm.Controls.Add(this.txtShowAccount);
            this.grpConfirm.Controls.Add(this.panel3);
            this.grpConfirm.Controls.Add(this.label10);
            this.grpConfirm.Controls.Add(this.txtShowChequeBookId);
            this.grpConfirm.Controls.Add(this.lblConfirmMessage);
            this.grpConfirm.Controls.Add(this.panel5);
            this.grpConfirm.Location = new System.Drawing.Point(8, 2);
            this.grpConfirm.Name = "grpConfirm";
            this.grpConfirm.Size = new System.Drawing.Size(976, 78);
            this.grpConfirm.TabIndex = 59;
            this.grpConfirm.TabStop = false;
            this.grpConfirm.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 16);
            this.label8.TabIndex = 60;
            this.label8.Text = "Account :";
            // 
            // txtShowAccount
            // 
            this.txtShowAccount.Location = new System.Drawing.Point(105, 17);
            this.txtShowAccount.Name = "txtShowAccount";
            this.txtShowAccount.ReadOnly = true;
            this.txtShowAccount.Size = new System.Drawing.Size(370, 20);
            this.txtShowAccount.TabIndex = 61;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Location = new System.Drawing.Point(485, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 58);
            this.panel3.TabIndex = 62;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(497, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 16);
            this.label10.TabIndex = 63;
            this.label10.Text = "Cheque Book :";
            // 
            // txtShowChequeBookId
            // 
            this.txtShowChequeBookId.Location = new System.Drawing.Point(590, 17);
            this.txtShowChequeBookId.Name = "txtShowChequeBookId";
            this.txtShowChequeBookId.ReadOnly = true;
            this.txtShowChequeBookId.Size = new System.Drawing.Size(200, 20);
            this.txtShowChequeBookId.TabIndex = 64;
            // 
            // lblConfirmMessage
            // 
            this.lblConfirmMessage.ForeColor = System.Drawing.Color.Red;
            this.lblConfirmMessage.Location = new System.Drawing.Point(10, 50);
            this.lblConfirmMessage.Name = "lblConfirmMessage";
            this.lblConfirmMessage.Size = new System.Drawing.Size(950, 16);
            this.lblConfirmMessage.TabIndex = 65;
            this.lblConfirmMessage.Text = "Mark the print status of each cheque (Printed / Damaged / Not Printed) and press Confirm.";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Location = new System.Drawing.Point(10, 72);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(956, 2);
            this.panel5.TabIndex = 66;
            // 
            // lblBatchDisplayPrint
            // 
            this.lblBatchDisplayPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchDisplayPrint.Location = new System.Drawing.Point(10, 88);
            this.lblBatchDisplayPrint.Name = "lblBatchDisplayPrint";
            this.lblBatchDisplayPrint.Size = new System.Drawing.Size(560, 18);
            this.lblBatchDisplayPrint.TabIndex = 67;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label20);
            this.panel8.Controls.Add(this.txtChequesforPrintingPrint);
            this.panel8.Controls.Add(this.label22);
            this.panel8.Controls.Add(this.txtInQueuePrint);
            this.panel8.Controls.Add(this.label23);
            this.panel8.Controls.Add(this.txtAlreadyPrintedPrint);
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Location = new System.Drawing.Point(575, 84);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(409, 26);
            this.panel8.TabIndex = 68;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(4, 5);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 16);
            this.label20.TabIndex = 69;
            this.label20.Text = "For Printing";
            // 
            // txtChequesforPrintingPrint
            // 
            this.txtChequesforPrintingPrint.Location = new System.Drawing.Point(76, 2);
            this.txtChequesforPrintingPrint.Name = "txtChequesforPrintingPrint";
            this.txtChequesforPrintingPrint.ReadOnly = true;
            this.txtChequesforPrintingPrint.Size = new System.Drawing.Size(55, 20);
            this.txtChequesforPrintingPrint.TabIndex = 70;
            this.txtChequesforPrintingPrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(140, 5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 16);
            this.label22.TabIndex = 71;
            this.label22.Text = "In Queue";
            // 
            // txtInQueuePrint
            // 
            this.txtInQueuePrint.Location = new System.Drawing.Point(202, 2);
            this.txtInQueuePrint.Name = "txtInQueuePrint";
            this.txtInQueuePrint.ReadOnly = true;
            this.txtInQueuePrint.Size = new System.Drawing.Size(55, 20);
            this.txtInQueuePrint.TabIndex = 72;
            this.txtInQueuePrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(266, 5);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 16);
            this.label23.TabIndex = 73;
            this.label23.Text = "Already Printed";
            // 
            // txtAlreadyPrintedPrint
            // 
            this.txtAlreadyPrintedPrint.Location = new System.Drawing.Point(348, 2);
            this.txtAlreadyPrintedPrint.Name = "txtAlreadyPrintedPrint";
            this.txtAlreadyPrintedPrint.ReadOnly = true;
            this.txtAlreadyPrintedPrint.Size = new System.Drawing.Size(55, 20);
            this.txtAlreadyPrintedPrint.TabIndex = 74;
            this.txtAlreadyPrintedPrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // flxgrdDetails
            // 
            this.flxgrdDetails.Location = new System.Drawing.Point(10, 114);
            this.flxgrdDetails.Name = "flxgrdDetails";
            this.flxgrdDetails.Size = new System.Drawing.Size(745, 379);
            this.flxgrdDetails.TabIndex = 75;
            this.flxgrdDetails.ClickEvent += new System.EventHandler(this.flxgrdDetails_ClickEvent);
            this.flxgrdDetails.KeyPressEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEventHandler(this.flxgrdDetails_KeyPressEvent);
            this.flxgrdDetails.MouseMoveEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEventHandler(this.flxgrdDetails_MouseMoveEvent);
            this.flxgrdDetails.KeyDownEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEventHandler(this.flxgrdDetails_KeyDownEvent);
            // 
            // grpFooterMessage
            // 
            this.grpFooterMessage.Controls.Add(this.lblTotalCheques);
            this.grpFooterMessage.Controls.Add(this.label7);
            this.grpFooterMessage.Controls.Add(this.lblPrinted);
            this.grpFooterMessage.Controls.Add(this.label5);
            this.grpFooterMessage.Controls.Add(this.lblDamaged);
            this.grpFooterMessage.Controls.Add(this.label4);
            this.grpFooterMessage.Controls.Add(this.lblNotPrinted);
            this.grpFooterMessage.Controls.Add(this.btnRePrint);
            this.grpFooterMessage.Location = new System.Drawing.Point(765, 110);
            this.grpFooterMessage.Name = "grpFooterMessage";
            this.grpFooterMessage.Size = new System.Drawing.Size(215, 175);
            this.grpFooterMessage.TabIndex = 76;
            this.grpFooterMessage.TabStop = false;
            this.grpFooterMessage.Text = "Summary";
            this.grpFooterMessage.Visible = false;
            // 
            // lblTotalCheques
            // 
            this.lblTotalCheques.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCheques.Location = new System.Drawing.Point(10, 22);
            this.lblTotalCheques.Name = "lblTotalCheques";
            this.lblTotalCheques.Size = new System.Drawing.Size(195, 16);
            this.lblTotalCheques.TabIndex = 77;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 78;
            this.label7.Text = "Printed :";
            // 
            // lblPrinted
            // 
            this.lblPrinted.Location = new System.Drawing.Point(120, 48);
            this.lblPrinted.Name = "lblPrinted";
            this.lblPrinted.Size = new System.Drawing.Size(80, 16);
            this.lblPrinted.TabIndex = 79;
            this.lblPrinted.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 80;
            this.label5.Text = "Damaged :";
            // 
            // lblDamaged
            // 
            this.lblDamaged.Location = new System.Drawing.Point(120, 74);
            this.lblDamaged.Name = "lblDamaged";
            this.lblDamaged.Size = new System.Drawing.Size(80, 16);
            this.lblDamaged.TabIndex = 81;
            this.lblDamaged.Text = "0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 82;
            this.label4.Text = "Not Printed :";
            // 
            // lblNotPrinted
            // 
            this.lblNotPrinted.Location = new System.Drawing.Point(120, 100);
            this.lblNotPrinted.Name = "lblNotPrinted";
            this.lblNotPrinted.Size = new System.Drawing.Size(80, 16);
            this.lblNotPrinted.TabIndex = 83;
            this.lblNotPrinted.Text = "0";
            // 
            // btnRePrint
            // 
            this.btnRePrint.Location = new System.Drawing.Point(10, 135);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(195, 28);
            this.btnRePrint.TabIndex = 84;
            this.btnRePrint.Text = "&Re-Print";
            this.btnRePrint.UseVisualStyleBackColor = true;
            this.btnRePrint.Visible = false;
            // 
            // lblPrintTotalValue
            // 
            this.lblPrintTotalValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintTotalValue.Location = new System.Drawing.Point(10, 496);
            this.lblPrintTotalValue.Name = "lblPrintTotalValue";
            this.lblPrintTotalValue.Size = new System.Drawing.Size(745, 16);
            this.lblPrintTotalValue.TabIndex = 85;
            this.lblPrintTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrintTotalValue.Visible = false;
            // 
            // grpPrintButtons
            // 
            this.grpPrintButtons.Controls.Add(this.BtnSave);
            this.grpPrintButtons.Controls.Add(this.btnPrintPreview);
            this.grpPrintButtons.Controls.Add(this.btnViewChequeDesign);
            this.grpPrintButtons.Controls.Add(this.btnCalculator);
            this.grpPrintButtons.Controls.Add(this.BtnCancel);
            this.grpPrintButtons.Controls.Add(this.btnBackToBatch);
            this.grpPrintButtons.Controls.Add(this.btnExitPrint);
            this.grpPrintButtons.Location = new System.Drawing.Point(8, 512);
            this.grpPrintButtons.Name = "grpPrintButtons";
            this.grpPrintButtons.Size = new System.Drawing.Size(976, 50);
            this.grpPrintButtons.TabIndex = 86;
            this.grpPrintButtons.TabStop = false;
            // 
            // BtnSave
            // 
            this.BtnSave.BackColor = System.Drawing.Color.AliceBlue;
            this.BtnSave.Location = new System.Drawing.Point(10, 15);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(200, 28);
            this.BtnSave.TabIndex = 87;
            this.BtnSave.Text = "&Print Cheques";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(216, 15);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(110, 28);
            this.btnPrintPreview.TabIndex = 88;
            this.btnPrintPreview.Text = "Pre&view";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnViewChequeDesign
            // 
            this.btnViewChequeDesign.Location = new System.Drawing.Point(332, 15);
            this.btnViewChequeDesign.Name = "btnViewChequeDesign";
            this.btnViewChequeDesign.Size = new System.Drawing.Size(140, 28);
            this.btnViewChequeDesign.TabIndex = 89;
            this.btnViewChequeDesign.Text = "View Cheque &Design";
            this.btnViewChequeDesign.UseVisualStyleBackColor = true;
            this.btnViewChequeDesign.Visible = false;
            // 
            // btnCalculator
            // 
            this.btnCalculator.Location = new System.Drawing.Point(478, 15);
            this.btnCalculator.Name = "btnCalculator";
            this.btnCalculator.Size = new System.Drawing.Size(100, 28);
            this.btnCalculator.TabIndex = 90;
            this.btnCalculator.Text = "Calc&ulator";
            this.btnCalculator.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.AliceBlue;
            this.BtnCancel.Location = new System.Drawing.Point(584, 15);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 28);
            this.BtnCancel.TabIndex = 91;
            this.BtnCancel.Text = "&Cancel";
            // 
            // btnBackToBatch
            // 
            this.btnBackToBatch.Location = new System.Drawing.Point(690, 15);
            this.btnBackToBatch.Name = "btnBackToBatch";
            this.btnBackToBatch.Size = new System.Drawing.Size(130, 28);
            this.btnBackToBatch.TabIndex = 92;
            this.btnBackToBatch.Text = "&Back";
            this.btnBackToBatch.UseVisualStyleBackColor = true;
            // 
            // btnExitPrint
            // 
            this.btnExitPrint.Location = new System.Drawing.Point(860, 15);
            this.btnExitPrint.Name = "btnExitPrint";
            this.btnExitPrint.Size = new System.Drawing.Size(100, 28);
            this.btnExitPrint.TabIndex = 93;
            this.btnExitPrint.Text = "E&xit";
            this.btnExitPrint.UseVisualStyleBackColor = true;
            this.btnExitPrint.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlView
            // 
            this.pnlView.Controls.Add(this.lblBatchView);
            this.pnlView.Controls.Add(this.panel6);
            this.pnlView.Controls.Add(this.grpViewButtons);
            this.pnlView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlView.Location = new System.Drawing.Point(8, 8);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(976, 554);
            this.pnlView.TabIndex = 94;
            // 
            // lblBatchView
            // 
            this.lblBatchView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchView.Location = new System.Drawing.Point(15, 15);
            this.lblBatchView.Name = "lblBatchView";
            this.lblBatchView.Size = new System.Drawing.Size(940, 70);
            this.lblBatchView.TabIndex = 95;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.txtTotalRecordsView);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Controls.Add(this.txtAlreadyPrintedView);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.txtInQueueRecordsView);
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Location = new System.Drawing.Point(15, 95);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(300, 96);
            this.panel6.TabIndex = 96;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(170, 16);
            this.label15.TabIndex = 97;
            this.label15.Text = "Total Records";
            // 
            // txtTotalRecordsView
            // 
            this.txtTotalRecordsView.Location = new System.Drawing.Point(185, 8);
            this.txtTotalRecordsView.Name = "txtTotalRecordsView";
            this.txtTotalRecordsView.ReadOnly = true;
            this.txtTotalRecordsView.Size = new System.Drawing.Size(100, 20);
            this.txtTotalRecordsView.TabIndex = 98;
            this.txtTotalRecordsView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 39);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(170, 16);
            this.label14.TabIndex = 99;
            this.label14.Text = "Already Printed";
            // 
            // txtAlreadyPrintedView
            // 
            this.txtAlreadyPrintedView.Location = new System.Drawing.Point(185, 36);
            this.txtAlreadyPrintedView.Name = "txtAlreadyPrintedView";
            this.txtAlreadyPrintedView.ReadOnly = true;
            this.txtAlreadyPrintedView.Size = new System.Drawing.Size(100, 20);
            this.txtAlreadyPrintedView.TabIndex = 100;
            this.txtAlreadyPrintedView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 67);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(170, 16);
            this.label11.TabIndex = 101;
            this.label11.Text = "In Queue";
            // 
            // txtInQueueRecordsView
            // 
            this.txtInQueueRecordsView.Location = new System.Drawing.Point(185, 64);
            this.txtInQueueRecordsView.Name = "txtInQueueRecordsView";
            this.txtInQueueRecordsView.ReadOnly = true;
            this.txtInQueueRecordsView.Size = new System.Drawing.Size(100, 20);
            this.txtInQueueRecordsView.TabIndex = 102;
            this.txtInQueueRecordsView.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpViewButtons
            // 
            this.grpViewButtons.Controls.Add(this.btnViewQueue);
            this.grpViewButtons.Controls.Add(this.btnEmptyQueueView);
            this.grpViewButtons.Controls.Add(this.btnExitViewBatch);
            this.grpViewButtons.Location = new System.Drawing.Point(15, 480);
            this.grpViewButtons.Name = "grpViewButtons";
            this.grpViewButtons.Size = new System.Drawing.Size(944, 55);
            this.grpViewButtons.TabIndex = 103;
            this.grpViewButtons.TabStop = false;
            // 
            // btnViewQueue
            // 
            this.btnViewQueue.Location = new System.Drawing.Point(10, 17);
            this.btnViewQueue.Name = "btnViewQueue";
            this.btnViewQueue.Size = new System.Drawing.Size(140, 28);
            this.btnViewQueue.TabIndex = 104;
            this.btnViewQueue.Text = "&View Queue";
            this.btnViewQueue.UseVisualStyleBackColor = true;
            // 
            // btnEmptyQueueView
            // 
            this.btnEmptyQueueView.Location = new System.Drawing.Point(156, 17);
            this.btnEmptyQueueView.Name = "btnEmptyQueueView";
            this.btnEmptyQueueView.Size = new System.Drawing.Size(140, 28);
            this.btnEmptyQueueView.TabIndex = 105;
            this.btnEmptyQueueView.Text = "&Empty Queue";
            this.btnEmptyQueueView.UseVisualStyleBackColor = true;
            this.btnEmptyQueueView.Click += new System.EventHandler(this.btnEmptyQueue_Click);
            // 
            // btnExitViewBatch
            // 
            this.btnExitViewBatch.Location = new System.Drawing.Point(834, 17);
            this.btnExitViewBatch.Name = "btnExitViewBatch";
            this.btnExitViewBatch.Size = new System.Drawing.Size(100, 28);
            this.btnExitViewBatch.TabIndex = 106;
            this.btnExitViewBatch.Text = "E&xit";
            this.btnExitViewBatch.UseVisualStyleBackColor = true;
            this.btnExitViewBatch.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1000, 8);
            this.pnlFooter.TabIndex = 107;
            // 
            // ErrProvider
            // 
            this.ErrProvider.ContainerControl = this;
            // 
            // Reprint
            // 
            this.Reprint.ContainerControl = this;
            // 
            // tmrLoginRefresh
            // 
            this.tmrLoginRefresh.Interval = 60000;
            this.tmrLoginRefresh.Tick += new System.EventHandler(this.tmrLoginRefresh_Tick);
            // 
            // TrnExcelBulkPrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 662);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblHideTabs);
            this.Controls.Add(this.tbcBatchPrinting);
            this.Controls.Add(this.pnlFooter);
            this.KeyPreview = true;
            this.Name = "TrnExcelBulkPrinting";
            this.Text = "Excel Printing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrnExcelBulkPrinting_FormClosing);
            this.Load += new System.EventHandler(this.TrnBatchPrinting_Load);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.grpViewButtons.ResumeLayout(false);
            this.grpViewButtons.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlView.ResumeLayout(false);
            this.pnlView.PerformLayout();
            this.grpPrintButtons.ResumeLayout(false);
            this.grpPrintButtons.PerformLayout();
            this.grpFooterMessage.ResumeLayout(false);
            this.grpFooterMessage.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grpConfirm.ResumeLayout(false);
            this.grpConfirm.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlDivider.ResumeLayout(false);
            this.pnlDivider.PerformLayout();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlViewPreviouslyPrintedCheques.ResumeLayout(false);
            this.pnlViewPreviouslyPrintedCheques.PerformLayout();
            this.grpLoadButtons.ResumeLayout(false);
            this.grpLoadButtons.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.grpSelectSpecifiedLocation.ResumeLayout(false);
            this.grpSelectSpecifiedLocation.PerformLayout();
            this.tbpPage3.ResumeLayout(false);
            this.tbpPage3.PerformLayout();
            this.tbpPage2.ResumeLayout(false);
            this.tbpPage2.PerformLayout();
            this.tbpPage1.ResumeLayout(false);
            this.tbpPage1.PerformLayout();
            this.tbcBatchPrinting.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdBatchDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reprint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
