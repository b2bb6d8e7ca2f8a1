namespace ChequePrinting.FormTrn
{
    partial class TrnIncompleteCheque
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flxgrdDetails = new AxMSHierarchicalFlexGridLib.AxMSHFlexGrid();
            this.mskEntryDate = new System.Windows.Forms.MaskedTextBox();
            this.txtEndChequeNo = new System.Windows.Forms.TextBox();
            this.txtNumberOfChequeLeaves = new System.Windows.Forms.TextBox();
            this.txtSetGridText = new System.Windows.Forms.TextBox();
            this.mskChequeDate = new System.Windows.Forms.MaskedTextBox();
            this.lstHelp = new System.Windows.Forms.ListBox();
            this.txtAccountNo = new System.Windows.Forms.TextBox();
            this.txtChequeDesignIdentifier = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.txtNextAvailableChequeNo = new System.Windows.Forms.TextBox();
            this.txtCompanyId = new System.Windows.Forms.TextBox();
            this.txtBank = new System.Windows.Forms.TextBox();
            this.txtChequeDesignIdentifierID = new System.Windows.Forms.TextBox();
            this.cmbConfirm = new System.Windows.Forms.ComboBox();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.lblChequeLeavesAvailable = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlDivider = new System.Windows.Forms.Panel();
            this.cmbStartingChequeNo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpConfirm = new System.Windows.Forms.GroupBox();
            this.txtShowAccount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtShowChequeBookId = new System.Windows.Forms.TextBox();
            this.lblConfirmMessage = new System.Windows.Forms.Label();
            this.grpFooterMessage = new System.Windows.Forms.GroupBox();
            this.lblTotalCheques = new System.Windows.Forms.Label();
            this.lblPrinted = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDamaged = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblNotPrinted = new System.Windows.Forms.Label();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.chkAccountPayee = new System.Windows.Forms.CheckBox();
            this.pnlViewPreviouslyPrintedCheques = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ViewGridLoadedRecords = new DGControl.DGControl();
            this.btnCloseViewLoadedRecords = new System.Windows.Forms.Button();
            this.lnkViewIssuedCheques = new System.Windows.Forms.LinkLabel();
            this.lnkPreviouslyPrintedCheques = new System.Windows.Forms.LinkLabel();
            this.btnViewChequeDesign = new System.Windows.Forms.Button();
            this.btnCalculator = new System.Windows.Forms.Button();
            this.lblPrintTotalValue = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbnPrint = new System.Windows.Forms.RadioButton();
            this.rbnManual = new System.Windows.Forms.RadioButton();
            this.btnRePrint = new System.Windows.Forms.Button();
            this.Reprint = new System.Windows.Forms.ErrorProvider(this.components);
            this.tmrLoginRefresh = new System.Windows.Forms.Timer(this.components);
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).BeginInit();
            this.grpHeader.SuspendLayout();
            this.grpConfirm.SuspendLayout();
            this.grpFooterMessage.SuspendLayout();
            this.pnlViewPreviouslyPrintedCheques.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Reprint)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnAdd
            // 
            this.BtnAdd.Visible = false;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Visible = false;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Text = "&Print Cheques";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Visible = false;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.txtSetGridText);
            this.pnlControls.Controls.Add(this.mskChequeDate);
            this.pnlControls.Controls.Add(this.lstHelp);
            this.pnlControls.Controls.Add(this.cmbConfirm);
            this.pnlControls.Controls.Add(this.grpHeader);
            this.pnlControls.Controls.Add(this.pnlDivider);
            this.pnlControls.Controls.Add(this.grpConfirm);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.grpFooterMessage);
            this.pnlControls.Controls.Add(this.btnPrintPreview);
            this.pnlControls.Controls.Add(this.chkAccountPayee);
            this.pnlControls.Controls.Add(this.pnlViewPreviouslyPrintedCheques);
            this.pnlControls.Controls.Add(this.lnkViewIssuedCheques);
            this.pnlControls.Controls.Add(this.btnViewChequeDesign);
            this.pnlControls.Controls.Add(this.btnCalculator);
            this.pnlControls.Controls.Add(this.lblPrintTotalValue);
            this.pnlControls.Controls.Add(this.flxgrdDetails);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Visible = false;
            this.ViewGrid.Click += new System.EventHandler(this.ViewGrid_Click);
            this.ViewGrid.DoubleClick += new System.EventHandler(this.ViewGrid_DoubleClick);
            this.ViewGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewGrid_KeyDown);
            this.ViewGrid.CurrentCellChanged += new System.EventHandler(this.ViewGrid_CurrentCellChanged);
            this.ViewGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseUp);
            this.ViewGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseMove);
            // 
            // grpSearchAll
            // 
            this.grpSearchAll.Visible = false;
            // 
            // flxgrdDetails
            // 
            this.flxgrdDetails.Location = new System.Drawing.Point(8, 88);
            this.flxgrdDetails.Name = "flxgrdDetails";
            this.flxgrdDetails.Size = new System.Drawing.Size(985, 397);
            this.flxgrdDetails.TabIndex = 0;
            this.flxgrdDetails.ClickEvent += new System.EventHandler(this.flxgrdDetails_ClickEvent);
            this.flxgrdDetails.KeyPressEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEventHandler(this.flxgrdDetails_KeyPressEvent);
            this.flxgrdDetails.MouseMoveEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEventHandler(this.flxgrdDetails_MouseMoveEvent);
            this.flxgrdDetails.KeyDownEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEventHandler(this.flxgrdDetails_KeyDownEvent);
            // 
            // mskEntryDate
            // 
            this.mskEntryDate.Location = new System.Drawing.Point(530, 45);
            this.mskEntryDate.Name = "mskEntryDate";
            this.mskEntryDate.Size = new System.Drawing.Size(10, 20);
            this.mskEntryDate.TabIndex = 1;
            this.mskEntryDate.Mask = "00/00/0000";
            this.mskEntryDate.Visible = false;
            this.mskEntryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskEntryDate_KeyPress);
            this.mskEntryDate.Validating += new System.ComponentModel.CancelEventHandler(this.mskEntryDate_Validating);
            // 
            // txtEndChequeNo
            // 
            this.txtEndChequeNo.Location = new System.Drawing.Point(530, 45);
            this.txtEndChequeNo.Name = "txtEndChequeNo";
            this.txtEndChequeNo.Size = new System.Drawing.Size(10, 20);
            this.txtEndChequeNo.TabIndex = 2;
            this.txtEndChequeNo.Visible = false;
            this.txtEndChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndChequeNo_KeyPress);
            // 
            // txtNumberOfChequeLeaves
            // 
            this.txtNumberOfChequeLeaves.Location = new System.Drawing.Point(530, 45);
            this.txtNumberOfChequeLeaves.Name = "txtNumberOfChequeLeaves";
            this.txtNumberOfChequeLeaves.Size = new System.Drawing.Size(10, 20);
            this.txtNumberOfChequeLeaves.TabIndex = 3;
            this.txtNumberOfChequeLeaves.Visible = false;
            this.txtNumberOfChequeLeaves.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumberOfChequeLeaves_KeyPress);
            // 
            // txtSetGridText
            // 
            this.txtSetGridText.Location = new System.Drawing.Point(20, 100);
            this.txtSetGridText.Name = "txtSetGridText";
            this.txtSetGridText.Size = new System.Drawing.Size(100, 20);
            this.txtSetGridText.TabIndex = 4;
            this.txtSetGridText.Visible = false;
            this.txtSetGridText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSetGridText_KeyDown);
            this.txtSetGridText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetGridText_KeyPress);
            this.txtSetGridText.TextChanged += new System.EventHandler(this.txtSetGridText_TextChanged);
            this.txtSetGridText.Leave += new System.EventHandler(this.txtSetGridText_Leave);
            // 
            // mskChequeDate
            // 
            this.mskChequeDate.Location = new System.Drawing.Point(20, 100);
            this.mskChequeDate.Name = "mskChequeDate";
            this.mskChequeDate.Size = new System.Drawing.Size(100, 20);
            this.mskChequeDate.TabIndex = 5;
            this.mskChequeDate.Mask = "00/00/0000";
            this.mskChequeDate.Visible = false;
            this.mskChequeDate.TextChanged += new System.EventHandler(this.mskChequeDate_TextChanged);
            this.mskChequeDate.Leave += new System.EventHandler(this.mskChequeDate_Leave);
            // 
            // lstHelp
            // 
            this.lstHelp.Location = new System.Drawing.Point(119, 28);
            this.lstHelp.Name = "lstHelp";
            this.lstHelp.Size = new System.Drawing.Size(332, 19);
            this.lstHelp.TabIndex = 6;
            this.lstHelp.Visible = false;
            this.lstHelp.Click += new System.EventHandler(this.lstHelp_Click);
            this.lstHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstHelp_KeyPress);
            // 
            // txtAccountNo
            // 
            this.txtAccountNo.Location = new System.Drawing.Point(530, 45);
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountNo.Size = new System.Drawing.Size(10, 20);
            this.txtAccountNo.TabIndex = 7;
            this.txtAccountNo.Visible = false;
            // 
            // txtChequeDesignIdentifier
            // 
            this.txtChequeDesignIdentifier.Location = new System.Drawing.Point(530, 45);
            this.txtChequeDesignIdentifier.Name = "txtChequeDesignIdentifier";
            this.txtChequeDesignIdentifier.Size = new System.Drawing.Size(10, 20);
            this.txtChequeDesignIdentifier.TabIndex = 8;
            this.txtChequeDesignIdentifier.Visible = false;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(530, 45);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(10, 20);
            this.txtCompanyName.TabIndex = 9;
            this.txtCompanyName.Visible = false;
            this.txtCompanyName.TextChanged += new System.EventHandler(this.txtCompanyName_TextChanged);
            this.txtCompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCompanyName_KeyPress);
            this.txtCompanyName.Leave += new System.EventHandler(this.txtCompanyName_Leave);
            this.txtCompanyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtCompanyName_Validating);
            this.txtCompanyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCompanyName_KeyDown);
            // 
            // txtNextAvailableChequeNo
            // 
            this.txtNextAvailableChequeNo.Location = new System.Drawing.Point(530, 45);
            this.txtNextAvailableChequeNo.Name = "txtNextAvailableChequeNo";
            this.txtNextAvailableChequeNo.Size = new System.Drawing.Size(10, 20);
            this.txtNextAvailableChequeNo.TabIndex = 10;
            this.txtNextAvailableChequeNo.Visible = false;
            // 
            // txtCompanyId
            // 
            this.txtCompanyId.Location = new System.Drawing.Point(530, 45);
            this.txtCompanyId.Name = "txtCompanyId";
            this.txtCompanyId.Size = new System.Drawing.Size(10, 20);
            this.txtCompanyId.TabIndex = 11;
            this.txtCompanyId.Visible = false;
            // 
            // txtBank
            // 
            this.txtBank.Location = new System.Drawing.Point(530, 45);
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(10, 20);
            this.txtBank.TabIndex = 12;
            this.txtBank.Visible = false;
            // 
            // txtChequeDesignIdentifierID
            // 
            this.txtChequeDesignIdentifierID.Location = new System.Drawing.Point(530, 45);
            this.txtChequeDesignIdentifierID.Name = "txtChequeDesignIdentifierID";
            this.txtChequeDesignIdentifierID.Size = new System.Drawing.Size(10, 20);
            this.txtChequeDesignIdentifierID.TabIndex = 13;
            this.txtChequeDesignIdentifierID.Visible = false;
            // 
            // cmbConfirm
            // 
            this.cmbConfirm.Location = new System.Drawing.Point(20, 100);
            this.cmbConfirm.Name = "cmbConfirm";
            this.cmbConfirm.Size = new System.Drawing.Size(100, 21);
            this.cmbConfirm.TabIndex = 14;
            this.cmbConfirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfirm.Visible = false;
            this.cmbConfirm.SelectedIndexChanged += new System.EventHandler(this.cmbConfirm_SelectedIndexChanged);
            this.cmbConfirm.Leave += new System.EventHandler(this.cmbConfirm_Leave);
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.mskEntryDate);
            this.grpHeader.Controls.Add(this.txtEndChequeNo);
            this.grpHeader.Controls.Add(this.txtNumberOfChequeLeaves);
            this.grpHeader.Controls.Add(this.txtAccountNo);
            this.grpHeader.Controls.Add(this.txtChequeDesignIdentifier);
            this.grpHeader.Controls.Add(this.txtCompanyName);
            this.grpHeader.Controls.Add(this.txtNextAvailableChequeNo);
            this.grpHeader.Controls.Add(this.txtCompanyId);
            this.grpHeader.Controls.Add(this.txtBank);
            this.grpHeader.Controls.Add(this.txtChequeDesignIdentifierID);
            this.grpHeader.Controls.Add(this.cmbAccount);
            this.grpHeader.Controls.Add(this.lblChequeLeavesAvailable);
            this.grpHeader.Controls.Add(this.label12);
            this.grpHeader.Controls.Add(this.cmbStartingChequeNo);
            this.grpHeader.Controls.Add(this.label9);
            this.grpHeader.Controls.Add(this.panel2);
            this.grpHeader.Controls.Add(this.lnkPreviouslyPrintedCheques);
            this.grpHeader.Controls.Add(this.panel5);
            this.grpHeader.Location = new System.Drawing.Point(8, 0);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(985, 78);
            this.grpHeader.TabIndex = 15;
            // 
            // cmbAccount
            // 
            this.cmbAccount.Location = new System.Drawing.Point(95, 15);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(560, 21);
            this.cmbAccount.TabIndex = 16;
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAccount_KeyDown);
            this.cmbAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAccount_KeyPress);
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            this.cmbAccount.Validating += new System.ComponentModel.CancelEventHandler(this.cmbAccount_Validating);
            // 
            // lblChequeLeavesAvailable
            // 
            this.lblChequeLeavesAvailable.Location = new System.Drawing.Point(325, 48);
            this.lblChequeLeavesAvailable.Name = "lblChequeLeavesAvailable";
            this.lblChequeLeavesAvailable.Size = new System.Drawing.Size(200, 16);
            this.lblChequeLeavesAvailable.TabIndex = 17;
            this.lblChequeLeavesAvailable.ForeColor = System.Drawing.Color.Blue;
            this.lblChequeLeavesAvailable.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.TabIndex = 18;
            this.label12.Text = "Account";
            // 
            // pnlDivider
            // 
            this.pnlDivider.Location = new System.Drawing.Point(8, 82);
            this.pnlDivider.Name = "pnlDivider";
            this.pnlDivider.Size = new System.Drawing.Size(985, 2);
            this.pnlDivider.TabIndex = 19;
            this.pnlDivider.BackColor = System.Drawing.Color.Gray;
            // 
            // cmbStartingChequeNo
            // 
            this.cmbStartingChequeNo.Location = new System.Drawing.Point(95, 45);
            this.cmbStartingChequeNo.Name = "cmbStartingChequeNo";
            this.cmbStartingChequeNo.Size = new System.Drawing.Size(220, 21);
            this.cmbStartingChequeNo.TabIndex = 20;
            this.cmbStartingChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartingChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStartingChequeNo_KeyPress);
            this.cmbStartingChequeNo.SelectedIndexChanged += new System.EventHandler(this.cmbStartingChequeNo_SelectedIndexChanged);
            this.cmbStartingChequeNo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbStartingChequeNo_Validating);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 21;
            this.label9.Text = "Cheque Book";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(662, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 58);
            this.panel2.TabIndex = 22;
            this.panel2.BackColor = System.Drawing.Color.Gray;
            // 
            // grpConfirm
            // 
            this.grpConfirm.Controls.Add(this.txtShowAccount);
            this.grpConfirm.Controls.Add(this.label3);
            this.grpConfirm.Controls.Add(this.label5);
            this.grpConfirm.Controls.Add(this.panel3);
            this.grpConfirm.Controls.Add(this.txtShowChequeBookId);
            this.grpConfirm.Controls.Add(this.lblConfirmMessage);
            this.grpConfirm.Location = new System.Drawing.Point(8, 0);
            this.grpConfirm.Name = "grpConfirm";
            this.grpConfirm.Size = new System.Drawing.Size(985, 78);
            this.grpConfirm.TabIndex = 23;
            this.grpConfirm.Visible = false;
            // 
            // txtShowAccount
            // 
            this.txtShowAccount.Location = new System.Drawing.Point(95, 15);
            this.txtShowAccount.Name = "txtShowAccount";
            this.txtShowAccount.Size = new System.Drawing.Size(560, 20);
            this.txtShowAccount.TabIndex = 24;
            this.txtShowAccount.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 25;
            this.label3.Text = "Account";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(8, 488);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(985, 2);
            this.panel1.TabIndex = 26;
            this.panel1.BackColor = System.Drawing.Color.Gray;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "Cheque Book";
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(662, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 58);
            this.panel3.TabIndex = 28;
            this.panel3.BackColor = System.Drawing.Color.Gray;
            // 
            // txtShowChequeBookId
            // 
            this.txtShowChequeBookId.Location = new System.Drawing.Point(95, 45);
            this.txtShowChequeBookId.Name = "txtShowChequeBookId";
            this.txtShowChequeBookId.Size = new System.Drawing.Size(220, 20);
            this.txtShowChequeBookId.TabIndex = 29;
            this.txtShowChequeBookId.ReadOnly = true;
            // 
            // lblConfirmMessage
            // 
            this.lblConfirmMessage.Location = new System.Drawing.Point(325, 48);
            this.lblConfirmMessage.Name = "lblConfirmMessage";
            this.lblConfirmMessage.Size = new System.Drawing.Size(650, 16);
            this.lblConfirmMessage.TabIndex = 30;
            this.lblConfirmMessage.Text = "Set the print status of each cheque and click <Confirm & Exit>.";
            this.lblConfirmMessage.ForeColor = System.Drawing.Color.Red;
            // 
            // grpFooterMessage
            // 
            this.grpFooterMessage.Controls.Add(this.lblTotalCheques);
            this.grpFooterMessage.Controls.Add(this.lblPrinted);
            this.grpFooterMessage.Controls.Add(this.label2);
            this.grpFooterMessage.Controls.Add(this.label4);
            this.grpFooterMessage.Controls.Add(this.lblDamaged);
            this.grpFooterMessage.Controls.Add(this.label7);
            this.grpFooterMessage.Controls.Add(this.lblNotPrinted);
            this.grpFooterMessage.Controls.Add(this.btnRePrint);
            this.grpFooterMessage.Location = new System.Drawing.Point(8, 505);
            this.grpFooterMessage.Name = "grpFooterMessage";
            this.grpFooterMessage.Size = new System.Drawing.Size(985, 45);
            this.grpFooterMessage.TabIndex = 31;
            this.grpFooterMessage.Visible = false;
            // 
            // lblTotalCheques
            // 
            this.lblTotalCheques.Location = new System.Drawing.Point(10, 18);
            this.lblTotalCheques.Name = "lblTotalCheques";
            this.lblTotalCheques.Size = new System.Drawing.Size(210, 16);
            this.lblTotalCheques.TabIndex = 32;
            // 
            // lblPrinted
            // 
            this.lblPrinted.Location = new System.Drawing.Point(300, 18);
            this.lblPrinted.Name = "lblPrinted";
            this.lblPrinted.Size = new System.Drawing.Size(50, 16);
            this.lblPrinted.TabIndex = 33;
            this.lblPrinted.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(230, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 16);
            this.label2.TabIndex = 34;
            this.label2.Text = "Printed :";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(370, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 16);
            this.label4.TabIndex = 35;
            this.label4.Text = "Damaged :";
            // 
            // lblDamaged
            // 
            this.lblDamaged.Location = new System.Drawing.Point(450, 18);
            this.lblDamaged.Name = "lblDamaged";
            this.lblDamaged.Size = new System.Drawing.Size(50, 16);
            this.lblDamaged.TabIndex = 36;
            this.lblDamaged.Text = "0";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(520, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 16);
            this.label7.TabIndex = 37;
            this.label7.Text = "Not Printed :";
            // 
            // lblNotPrinted
            // 
            this.lblNotPrinted.Location = new System.Drawing.Point(615, 18);
            this.lblNotPrinted.Name = "lblNotPrinted";
            this.lblNotPrinted.Size = new System.Drawing.Size(50, 16);
            this.lblNotPrinted.TabIndex = 38;
            this.lblNotPrinted.Text = "0";
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(855, 492);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(135, 24);
            this.btnPrintPreview.TabIndex = 39;
            this.btnPrintPreview.Text = "Print Pre&view";
            this.btnPrintPreview.BackColor = System.Drawing.Color.AliceBlue;
            this.btnPrintPreview.UseVisualStyleBackColor = false;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // chkAccountPayee
            // 
            this.chkAccountPayee.Location = new System.Drawing.Point(20, 100);
            this.chkAccountPayee.Name = "chkAccountPayee";
            this.chkAccountPayee.Size = new System.Drawing.Size(40, 17);
            this.chkAccountPayee.TabIndex = 40;
            this.chkAccountPayee.Visible = false;
            this.chkAccountPayee.CheckedChanged += new System.EventHandler(this.chkAccountPayee_CheckedChanged);
            this.chkAccountPayee.Leave += new System.EventHandler(this.chkAccountPayee_Leave);
            // 
            // pnlViewPreviouslyPrintedCheques
            // 
            this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.panel4);
            this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.ViewGridLoadedRecords);
            this.pnlViewPreviouslyPrintedCheques.Controls.Add(this.btnCloseViewLoadedRecords);
            this.pnlViewPreviouslyPrintedCheques.Location = new System.Drawing.Point(100, 95);
            this.pnlViewPreviouslyPrintedCheques.Name = "pnlViewPreviouslyPrintedCheques";
            this.pnlViewPreviouslyPrintedCheques.Size = new System.Drawing.Size(800, 380);
            this.pnlViewPreviouslyPrintedCheques.TabIndex = 41;
            this.pnlViewPreviouslyPrintedCheques.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlViewPreviouslyPrintedCheques.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(798, 28);
            this.panel4.TabIndex = 42;
            this.panel4.BackColor = System.Drawing.Color.AliceBlue;
            // 
            // ViewGridLoadedRecords
            // 
            this.ViewGridLoadedRecords.Location = new System.Drawing.Point(5, 33);
            this.ViewGridLoadedRecords.Name = "ViewGridLoadedRecords";
            this.ViewGridLoadedRecords.Size = new System.Drawing.Size(788, 302);
            this.ViewGridLoadedRecords.TabIndex = 43;
            // 
            // btnCloseViewLoadedRecords
            // 
            this.btnCloseViewLoadedRecords.Location = new System.Drawing.Point(693, 342);
            this.btnCloseViewLoadedRecords.Name = "btnCloseViewLoadedRecords";
            this.btnCloseViewLoadedRecords.Size = new System.Drawing.Size(100, 26);
            this.btnCloseViewLoadedRecords.TabIndex = 44;
            this.btnCloseViewLoadedRecords.Text = "&Close";
            this.btnCloseViewLoadedRecords.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCloseViewLoadedRecords.UseVisualStyleBackColor = false;
            // 
            // lnkViewIssuedCheques
            // 
            this.lnkViewIssuedCheques.Location = new System.Drawing.Point(8, 516);
            this.lnkViewIssuedCheques.Name = "lnkViewIssuedCheques";
            this.lnkViewIssuedCheques.Size = new System.Drawing.Size(250, 16);
            this.lnkViewIssuedCheques.TabIndex = 45;
            this.lnkViewIssuedCheques.Text = "View Issued Cheques";
            this.lnkViewIssuedCheques.Visible = false;
            // 
            // lnkPreviouslyPrintedCheques
            // 
            this.lnkPreviouslyPrintedCheques.Location = new System.Drawing.Point(670, 18);
            this.lnkPreviouslyPrintedCheques.Name = "lnkPreviouslyPrintedCheques";
            this.lnkPreviouslyPrintedCheques.Size = new System.Drawing.Size(250, 16);
            this.lnkPreviouslyPrintedCheques.TabIndex = 46;
            this.lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques";
            this.lnkPreviouslyPrintedCheques.Visible = false;
            this.lnkPreviouslyPrintedCheques.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPreviouslyPrintedCheques_LinkClicked);
            // 
            // btnViewChequeDesign
            // 
            this.btnViewChequeDesign.Location = new System.Drawing.Point(575, 492);
            this.btnViewChequeDesign.Name = "btnViewChequeDesign";
            this.btnViewChequeDesign.Size = new System.Drawing.Size(135, 24);
            this.btnViewChequeDesign.TabIndex = 47;
            this.btnViewChequeDesign.Text = "View Cheque &Design";
            this.btnViewChequeDesign.BackColor = System.Drawing.Color.AliceBlue;
            this.btnViewChequeDesign.UseVisualStyleBackColor = false;
            // 
            // btnCalculator
            // 
            this.btnCalculator.Location = new System.Drawing.Point(715, 492);
            this.btnCalculator.Name = "btnCalculator";
            this.btnCalculator.Size = new System.Drawing.Size(135, 24);
            this.btnCalculator.TabIndex = 48;
            this.btnCalculator.Text = "Calc&ulator";
            this.btnCalculator.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCalculator.UseVisualStyleBackColor = false;
            // 
            // lblPrintTotalValue
            // 
            this.lblPrintTotalValue.Location = new System.Drawing.Point(8, 494);
            this.lblPrintTotalValue.Name = "lblPrintTotalValue";
            this.lblPrintTotalValue.Size = new System.Drawing.Size(500, 16);
            this.lblPrintTotalValue.TabIndex = 49;
            this.lblPrintTotalValue.ForeColor = System.Drawing.Color.Blue;
            this.lblPrintTotalValue.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbnPrint);
            this.panel5.Controls.Add(this.rbnManual);
            this.panel5.Location = new System.Drawing.Point(670, 40);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(305, 30);
            this.panel5.TabIndex = 50;
            // 
            // rbnPrint
            // 
            this.rbnPrint.Location = new System.Drawing.Point(0, 5);
            this.rbnPrint.Name = "rbnPrint";
            this.rbnPrint.Size = new System.Drawing.Size(145, 20);
            this.rbnPrint.TabIndex = 51;
            this.rbnPrint.Text = "Print Incomplete";
            this.rbnPrint.Checked = true;
            // 
            // rbnManual
            // 
            this.rbnManual.Location = new System.Drawing.Point(150, 5);
            this.rbnManual.Name = "rbnManual";
            this.rbnManual.Size = new System.Drawing.Size(150, 20);
            this.rbnManual.TabIndex = 52;
            this.rbnManual.Text = "Manual Incomplete";
            // 
            // btnRePrint
            // 
            this.btnRePrint.Location = new System.Drawing.Point(855, 12);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(120, 26);
            this.btnRePrint.TabIndex = 53;
            this.btnRePrint.Text = "&Reprint";
            this.btnRePrint.BackColor = System.Drawing.Color.AliceBlue;
            this.btnRePrint.UseVisualStyleBackColor = false;
            this.btnRePrint.Visible = false;
            this.btnRePrint.Click += new System.EventHandler(this.btnRePrint_Click);
            // 
            // Reprint
            // 
            // 
            // tmrLoginRefresh
            // 
            this.tmrLoginRefresh.Tick += new System.EventHandler(this.tmrLoginRefresh_Tick);
            // 
            // TrnIncompleteCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "TrnIncompleteCheque";
            this.Load += new System.EventHandler(this.TrnChequeEntry_Load);
            this.Activated += new System.EventHandler(this.TrnChequeEntry_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MstCompany_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrnIncompleteCheque_FormClosing);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpConfirm.ResumeLayout(false);
            this.grpConfirm.PerformLayout();
            this.grpFooterMessage.ResumeLayout(false);
            this.grpFooterMessage.PerformLayout();
            this.pnlViewPreviouslyPrintedCheques.ResumeLayout(false);
            this.pnlViewPreviouslyPrintedCheques.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Reprint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
