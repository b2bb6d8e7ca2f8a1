namespace ChequePrinting.FormTrn
{
    partial class TrnEMIChequePrinting
    {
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
            this.lstHelp = new System.Windows.Forms.ListBox();
            this.lblEMIMessage = new System.Windows.Forms.Label();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPurposeEMI = new System.Windows.Forms.TextBox();
            this.State = new System.Windows.Forms.Label();
            this.cmbAccountHolder = new System.Windows.Forms.ComboBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtInstallmentAmount = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNoOfCheques = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.mskStartDate = new System.Windows.Forms.MaskedTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbInterval = new System.Windows.Forms.ComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPayeeName = new System.Windows.Forms.TextBox();
            this.chkAcPayee = new System.Windows.Forms.CheckBox();
            this.lblNewPayee = new System.Windows.Forms.Label();
            this.grpShowSummary = new System.Windows.Forms.GroupBox();
            this.lblPurpose = new System.Windows.Forms.Label();
            this.lblPayee = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTotalRecords = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtAlreadyPrinted = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtInQueue = new System.Windows.Forms.TextBox();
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
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.ErrProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.Reprint = new System.Windows.Forms.ErrorProvider(this.components);
            this.tmrLoginRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlHeader.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.tbcBatchPrinting.SuspendLayout();
            this.tbpPage1.SuspendLayout();
            this.tbpPage2.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.grpShowSummary.SuspendLayout();
            this.panel6.SuspendLayout();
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
            this.pnlFooter.SuspendLayout();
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
            this.lblTitle.Text = "Print EMI Cheques";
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
            this.tbcBatchPrinting.Location = new System.Drawing.Point(0, 54);
            this.tbcBatchPrinting.Name = "tbcBatchPrinting";
            this.tbcBatchPrinting.Size = new System.Drawing.Size(1000, 600);
            this.tbcBatchPrinting.TabIndex = 6;
            // 
            // tbpPage1
            // 
            this.tbpPage1.Controls.Add(this.lstHelp);
            this.tbpPage1.Controls.Add(this.lblEMIMessage);
            this.tbpPage1.Controls.Add(this.grpEntry);
            this.tbpPage1.Controls.Add(this.grpShowSummary);
            this.tbpPage1.Controls.Add(this.panel1);
            this.tbpPage1.Controls.Add(this.grpLoadButtons);
            this.tbpPage1.Location = new System.Drawing.Point(4, 22);
            this.tbpPage1.Name = "tbpPage1";
            this.tbpPage1.Size = new System.Drawing.Size(992, 574);
            this.tbpPage1.TabIndex = 7;
            this.tbpPage1.Text = "EMI Details";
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
            // lstHelp
            // 
            this.lstHelp.Location = new System.Drawing.Point(203, 329);
            this.lstHelp.Name = "lstHelp";
            this.lstHelp.Size = new System.Drawing.Size(300, 19);
            this.lstHelp.TabIndex = 9;
            this.lstHelp.Visible = false;
            this.lstHelp.Click += new System.EventHandler(this.lstHelp_Click);
            this.lstHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstHelp_KeyPress);
            // 
            // lblEMIMessage
            // 
            this.lblEMIMessage.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMIMessage.Location = new System.Drawing.Point(10, 10);
            this.lblEMIMessage.Name = "lblEMIMessage";
            this.lblEMIMessage.Size = new System.Drawing.Size(700, 18);
            this.lblEMIMessage.TabIndex = 10;
            this.lblEMIMessage.Visible = false;
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.label12);
            this.grpEntry.Controls.Add(this.txtPurposeEMI);
            this.grpEntry.Controls.Add(this.State);
            this.grpEntry.Controls.Add(this.cmbAccountHolder);
            this.grpEntry.Controls.Add(this.panel9);
            this.grpEntry.Controls.Add(this.label17);
            this.grpEntry.Controls.Add(this.txtInstallmentAmount);
            this.grpEntry.Controls.Add(this.label16);
            this.grpEntry.Controls.Add(this.txtNoOfCheques);
            this.grpEntry.Controls.Add(this.label25);
            this.grpEntry.Controls.Add(this.mskStartDate);
            this.grpEntry.Controls.Add(this.label27);
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.cmbInterval);
            this.grpEntry.Controls.Add(this.panel10);
            this.grpEntry.Controls.Add(this.label1);
            this.grpEntry.Controls.Add(this.txtPayeeName);
            this.grpEntry.Controls.Add(this.chkAcPayee);
            this.grpEntry.Controls.Add(this.lblNewPayee);
            this.grpEntry.Location = new System.Drawing.Point(10, 10);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(620, 372);
            this.grpEntry.TabIndex = 11;
            this.grpEntry.TabStop = false;
            this.grpEntry.Text = "EMI Schedule";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(15, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(170, 16);
            this.label12.TabIndex = 12;
            this.label12.Text = "Purpose of EMI Payment :";
            // 
            // txtPurposeEMI
            // 
            this.txtPurposeEMI.Location = new System.Drawing.Point(193, 25);
            this.txtPurposeEMI.Name = "txtPurposeEMI";
            this.txtPurposeEMI.Size = new System.Drawing.Size(400, 20);
            this.txtPurposeEMI.TabIndex = 13;
            this.txtPurposeEMI.Validating += new System.ComponentModel.CancelEventHandler(this.txtPurposeEMI_Validating);
            // 
            // State
            // 
            this.State.Location = new System.Drawing.Point(15, 63);
            this.State.Name = "State";
            this.State.Size = new System.Drawing.Size(170, 16);
            this.State.TabIndex = 14;
            this.State.Text = "Account Holder :";
            // 
            // cmbAccountHolder
            // 
            this.cmbAccountHolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountHolder.Location = new System.Drawing.Point(193, 60);
            this.cmbAccountHolder.Name = "cmbAccountHolder";
            this.cmbAccountHolder.Size = new System.Drawing.Size(400, 21);
            this.cmbAccountHolder.TabIndex = 15;
            this.cmbAccountHolder.Validating += new System.ComponentModel.CancelEventHandler(this.cmbAccountHolder_Validating);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Location = new System.Drawing.Point(15, 92);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(590, 2);
            this.panel9.TabIndex = 16;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(15, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(170, 16);
            this.label17.TabIndex = 17;
            this.label17.Text = "Installment Amount :";
            // 
            // txtInstallmentAmount
            // 
            this.txtInstallmentAmount.Location = new System.Drawing.Point(193, 105);
            this.txtInstallmentAmount.Name = "txtInstallmentAmount";
            this.txtInstallmentAmount.Size = new System.Drawing.Size(120, 20);
            this.txtInstallmentAmount.TabIndex = 18;
            this.txtInstallmentAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInstallmentAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInstallmentAmount_KeyPress);
            this.txtInstallmentAmount.Leave += new System.EventHandler(this.txtInstallmentAmount_Leave);
            this.txtInstallmentAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtInstallmentAmount_Validating);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(15, 143);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(170, 16);
            this.label16.TabIndex = 19;
            this.label16.Text = "No. of Cheques :";
            // 
            // txtNoOfCheques
            // 
            this.txtNoOfCheques.Location = new System.Drawing.Point(193, 140);
            this.txtNoOfCheques.Name = "txtNoOfCheques";
            this.txtNoOfCheques.Size = new System.Drawing.Size(60, 20);
            this.txtNoOfCheques.TabIndex = 20;
            this.txtNoOfCheques.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNoOfCheques.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoOfCheques_KeyPress);
            this.txtNoOfCheques.Leave += new System.EventHandler(this.txtNoOfCheques_Leave);
            this.txtNoOfCheques.Validating += new System.ComponentModel.CancelEventHandler(this.txtNoOfCheques_Validating);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(15, 178);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(170, 16);
            this.label25.TabIndex = 21;
            this.label25.Text = "Start Date :";
            // 
            // mskStartDate
            // 
            this.mskStartDate.Location = new System.Drawing.Point(193, 175);
            this.mskStartDate.Mask = "00/00/0000";
            this.mskStartDate.Name = "mskStartDate";
            this.mskStartDate.Size = new System.Drawing.Size(80, 20);
            this.mskStartDate.TabIndex = 22;
            this.mskStartDate.Leave += new System.EventHandler(this.mskStartDate_Leave);
            this.mskStartDate.Validating += new System.ComponentModel.CancelEventHandler(this.mskStartDate_Validating);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(280, 178);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 16);
            this.label27.TabIndex = 23;
            this.label27.Text = "(DD/MM/YYYY)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 16);
            this.label2.TabIndex = 24;
            this.label2.Text = "Interval :";
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.Items.AddRange(new object[] {
                "Monthly",
                "Bi-Monthly",
                "Quarterly"});
            this.cmbInterval.Location = new System.Drawing.Point(193, 210);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(120, 21);
            this.cmbInterval.TabIndex = 25;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel10.Location = new System.Drawing.Point(15, 283);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(590, 2);
            this.panel10.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 299);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 16);
            this.label1.TabIndex = 27;
            this.label1.Text = "Payee Name :";
            // 
            // txtPayeeName
            // 
            this.txtPayeeName.Location = new System.Drawing.Point(193, 296);
            this.txtPayeeName.Name = "txtPayeeName";
            this.txtPayeeName.Size = new System.Drawing.Size(300, 20);
            this.txtPayeeName.TabIndex = 28;
            this.txtPayeeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayeeName_KeyPress);
            this.txtPayeeName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPayeeName_Validating);
            this.txtPayeeName.TextChanged += new System.EventHandler(this.txtPayeeName_TextChanged);
            this.txtPayeeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayeeName_KeyDown);
            this.txtPayeeName.Leave += new System.EventHandler(this.txtPayeeName_Leave);
            // 
            // chkAcPayee
            // 
            this.chkAcPayee.Location = new System.Drawing.Point(505, 297);
            this.chkAcPayee.Name = "chkAcPayee";
            this.chkAcPayee.Size = new System.Drawing.Size(100, 18);
            this.chkAcPayee.TabIndex = 29;
            this.chkAcPayee.Text = "A/c Payee";
            this.chkAcPayee.UseVisualStyleBackColor = true;
            // 
            // lblNewPayee
            // 
            this.lblNewPayee.ForeColor = System.Drawing.Color.Red;
            this.lblNewPayee.Location = new System.Drawing.Point(505, 322);
            this.lblNewPayee.Name = "lblNewPayee";
            this.lblNewPayee.Size = new System.Drawing.Size(100, 16);
            this.lblNewPayee.TabIndex = 30;
            this.lblNewPayee.Text = "New Payee";
            this.lblNewPayee.Visible = false;
            // 
            // grpShowSummary
            // 
            this.grpShowSummary.Controls.Add(this.lblPurpose);
            this.grpShowSummary.Controls.Add(this.lblPayee);
            this.grpShowSummary.Controls.Add(this.panel6);
            this.grpShowSummary.Controls.Add(this.panel7);
            this.grpShowSummary.Location = new System.Drawing.Point(10, 35);
            this.grpShowSummary.Name = "grpShowSummary";
            this.grpShowSummary.Size = new System.Drawing.Size(620, 250);
            this.grpShowSummary.TabIndex = 31;
            this.grpShowSummary.TabStop = false;
            this.grpShowSummary.Visible = false;
            // 
            // lblPurpose
            // 
            this.lblPurpose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurpose.Location = new System.Drawing.Point(15, 22);
            this.lblPurpose.Name = "lblPurpose";
            this.lblPurpose.Size = new System.Drawing.Size(590, 18);
            this.lblPurpose.TabIndex = 32;
            // 
            // lblPayee
            // 
            this.lblPayee.Location = new System.Drawing.Point(15, 46);
            this.lblPayee.Name = "lblPayee";
            this.lblPayee.Size = new System.Drawing.Size(590, 18);
            this.lblPayee.TabIndex = 33;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Location = new System.Drawing.Point(15, 70);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(590, 2);
            this.panel6.TabIndex = 34;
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
            this.panel7.Location = new System.Drawing.Point(15, 82);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(300, 96);
            this.panel7.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(170, 16);
            this.label19.TabIndex = 36;
            this.label19.Text = "Total Cheques";
            // 
            // txtTotalRecords
            // 
            this.txtTotalRecords.Location = new System.Drawing.Point(185, 8);
            this.txtTotalRecords.Name = "txtTotalRecords";
            this.txtTotalRecords.ReadOnly = true;
            this.txtTotalRecords.Size = new System.Drawing.Size(100, 20);
            this.txtTotalRecords.TabIndex = 37;
            this.txtTotalRecords.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 39);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(170, 16);
            this.label18.TabIndex = 38;
            this.label18.Text = "Already Printed";
            // 
            // txtAlreadyPrinted
            // 
            this.txtAlreadyPrinted.Location = new System.Drawing.Point(185, 36);
            this.txtAlreadyPrinted.Name = "txtAlreadyPrinted";
            this.txtAlreadyPrinted.ReadOnly = true;
            this.txtAlreadyPrinted.Size = new System.Drawing.Size(100, 20);
            this.txtAlreadyPrinted.TabIndex = 39;
            this.txtAlreadyPrinted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 16);
            this.label3.TabIndex = 40;
            this.label3.Text = "In Queue";
            // 
            // txtInQueue
            // 
            this.txtInQueue.Location = new System.Drawing.Point(185, 64);
            this.txtInQueue.Name = "txtInQueue";
            this.txtInQueue.ReadOnly = true;
            this.txtInQueue.Size = new System.Drawing.Size(100, 20);
            this.txtInQueue.TabIndex = 41;
            this.txtInQueue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(8, 505);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 2);
            this.panel1.TabIndex = 42;
            // 
            // grpLoadButtons
            // 
            this.grpLoadButtons.Controls.Add(this.btnEmptyQueue);
            this.grpLoadButtons.Controls.Add(this.btnProceedtoPrint);
            this.grpLoadButtons.Controls.Add(this.BtnExit);
            this.grpLoadButtons.Location = new System.Drawing.Point(8, 510);
            this.grpLoadButtons.Name = "grpLoadButtons";
            this.grpLoadButtons.Size = new System.Drawing.Size(976, 50);
            this.grpLoadButtons.TabIndex = 43;
            this.grpLoadButtons.TabStop = false;
            // 
            // btnEmptyQueue
            // 
            this.btnEmptyQueue.Location = new System.Drawing.Point(10, 15);
            this.btnEmptyQueue.Name = "btnEmptyQueue";
            this.btnEmptyQueue.Size = new System.Drawing.Size(140, 28);
            this.btnEmptyQueue.TabIndex = 44;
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
            this.btnProceedtoPrint.TabIndex = 45;
            this.btnProceedtoPrint.Text = "&Proceed to Print";
            this.btnProceedtoPrint.Click += new System.EventHandler(this.btnProceedtoPrint_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(866, 15);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(100, 28);
            this.BtnExit.TabIndex = 46;
            this.BtnExit.Text = "E&xit";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // txtSetGridText
            // 
            this.txtSetGridText.Location = new System.Drawing.Point(100, 200);
            this.txtSetGridText.Name = "txtSetGridText";
            this.txtSetGridText.Size = new System.Drawing.Size(100, 20);
            this.txtSetGridText.TabIndex = 47;
            this.txtSetGridText.Visible = false;
            this.txtSetGridText.TextChanged += new System.EventHandler(this.txtSetGridText_TextChanged);
            this.txtSetGridText.Leave += new System.EventHandler(this.txtSetGridText_Leave);
            // 
            // mskChequeDate
            // 
            this.mskChequeDate.Location = new System.Drawing.Point(100, 200);
            this.mskChequeDate.Mask = "00/00/0000";
            this.mskChequeDate.Name = "mskChequeDate";
            this.mskChequeDate.Size = new System.Drawing.Size(90, 20);
            this.mskChequeDate.TabIndex = 48;
            this.mskChequeDate.Visible = false;
            this.mskChequeDate.TextChanged += new System.EventHandler(this.mskChequeDate_TextChanged);
            this.mskChequeDate.Leave += new System.EventHandler(this.mskChequeDate_Leave);
            // 
            // cmbConfirm
            // 
            this.cmbConfirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfirm.Location = new System.Drawing.Point(100, 200);
            this.cmbConfirm.Name = "cmbConfirm";
            this.cmbConfirm.Size = new System.Drawing.Size(100, 21);
            this.cmbConfirm.TabIndex = 49;
            this.cmbConfirm.Visible = false;
            this.cmbConfirm.SelectedIndexChanged += new System.EventHandler(this.cmbConfirm_SelectedIndexChanged);
            this.cmbConfirm.Leave += new System.EventHandler(this.cmbConfirm_Leave);
            // 
            // chkAccountPayee
            // 
            this.chkAccountPayee.Location = new System.Drawing.Point(100, 200);
            this.chkAccountPayee.Name = "chkAccountPayee";
            this.chkAccountPayee.Size = new System.Drawing.Size(20, 17);
            this.chkAccountPayee.TabIndex = 50;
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
            this.pnlViewPreviouslyPrintedCheques.TabIndex = 51;
            this.pnlViewPreviouslyPrintedCheques.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCloseViewLoadedRecords);
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(213, 26);
            this.panel4.TabIndex = 52;
            // 
            // btnCloseViewLoadedRecords
            // 
            this.btnCloseViewLoadedRecords.Location = new System.Drawing.Point(186, 2);
            this.btnCloseViewLoadedRecords.Name = "btnCloseViewLoadedRecords";
            this.btnCloseViewLoadedRecords.Size = new System.Drawing.Size(24, 22);
            this.btnCloseViewLoadedRecords.TabIndex = 53;
            this.btnCloseViewLoadedRecords.Text = "X";
            this.btnCloseViewLoadedRecords.UseVisualStyleBackColor = true;
            // 
            // ViewGridLoadedRecords
            // 
            this.ViewGridLoadedRecords.Location = new System.Drawing.Point(0, 28);
            this.ViewGridLoadedRecords.Name = "ViewGridLoadedRecords";
            this.ViewGridLoadedRecords.Size = new System.Drawing.Size(213, 190);
            this.ViewGridLoadedRecords.TabIndex = 54;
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
            this.grpHeader.Controls.Add(this.panel2);
            this.grpHeader.Location = new System.Drawing.Point(8, 2);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(976, 78);
            this.grpHeader.TabIndex = 55;
            this.grpHeader.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 16);
            this.label6.TabIndex = 56;
            this.label6.Text = "Account :";
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.Location = new System.Drawing.Point(105, 17);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(370, 21);
            this.cmbAccount.TabIndex = 57;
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
            this.pnlDivider.TabIndex = 58;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(497, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 16);
            this.label9.TabIndex = 59;
            this.label9.Text = "Cheque Book :";
            // 
            // cmbStartingChequeNo
            // 
            this.cmbStartingChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartingChequeNo.Location = new System.Drawing.Point(590, 17);
            this.cmbStartingChequeNo.Name = "cmbStartingChequeNo";
            this.cmbStartingChequeNo.Size = new System.Drawing.Size(200, 21);
            this.cmbStartingChequeNo.TabIndex = 60;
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
            this.lblChequeLeavesAvailable.TabIndex = 61;
            this.lblChequeLeavesAvailable.Visible = false;
            // 
            // lnkPreviouslyPrintedCheques
            // 
            this.lnkPreviouslyPrintedCheques.Location = new System.Drawing.Point(590, 50);
            this.lnkPreviouslyPrintedCheques.Name = "lnkPreviouslyPrintedCheques";
            this.lnkPreviouslyPrintedCheques.Size = new System.Drawing.Size(200, 16);
            this.lnkPreviouslyPrintedCheques.TabIndex = 62;
            this.lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques";
            this.lnkPreviouslyPrintedCheques.Visible = false;
            this.lnkPreviouslyPrintedCheques.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPreviouslyPrintedCheques_LinkClicked);
            // 
            // lnkViewIssuedCheques
            // 
            this.lnkViewIssuedCheques.Location = new System.Drawing.Point(800, 50);
            this.lnkViewIssuedCheques.Name = "lnkViewIssuedCheques";
            this.lnkViewIssuedCheques.Size = new System.Drawing.Size(170, 16);
            this.lnkViewIssuedCheques.TabIndex = 63;
            this.lnkViewIssuedCheques.Text = "View Issued Cheques";
            this.lnkViewIssuedCheques.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(10, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(956, 2);
            this.panel2.TabIndex = 64;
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
            this.grpConfirm.TabIndex = 65;
            this.grpConfirm.TabStop = false;
            this.grpConfirm.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 16);
            this.label8.TabIndex = 66;
            this.label8.Text = "Account :";
            // 
            // txtShowAccount
            // 
            this.txtShowAccount.Location = new System.Drawing.Point(105, 17);
            this.txtShowAccount.Name = "txtShowAccount";
            this.txtShowAccount.ReadOnly = true;
            this.txtShowAccount.Size = new System.Drawing.Size(370, 20);
            this.txtShowAccount.TabIndex = 67;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Location = new System.Drawing.Point(485, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 58);
            this.panel3.TabIndex = 68;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(497, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 16);
            this.label10.TabIndex = 69;
            this.label10.Text = "Cheque Book :";
            // 
            // txtShowChequeBookId
            // 
            this.txtShowChequeBookId.Location = new System.Drawing.Point(590, 17);
            this.txtShowChequeBookId.Name = "txtShowChequeBookId";
            this.txtShowChequeBookId.ReadOnly = true;
            this.txtShowChequeBookId.Size = new System.Drawing.Size(200, 20);
            this.txtShowChequeBookId.TabIndex = 70;
            // 
            // lblConfirmMessage
            // 
            this.lblConfirmMessage.ForeColor = System.Drawing.Color.Red;
            this.lblConfirmMessage.Location = new System.Drawing.Point(10, 50);
            this.lblConfirmMessage.Name = "lblConfirmMessage";
            this.lblConfirmMessage.Size = new System.Drawing.Size(950, 16);
            this.lblConfirmMessage.TabIndex = 71;
            this.lblConfirmMessage.Text = "Mark the print status of each cheque (Printed / Damaged / Not Printed) and press Confirm.";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Location = new System.Drawing.Point(10, 72);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(956, 2);
            this.panel5.TabIndex = 72;
            // 
            // lblBatchDisplayPrint
            // 
            this.lblBatchDisplayPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchDisplayPrint.Location = new System.Drawing.Point(10, 88);
            this.lblBatchDisplayPrint.Name = "lblBatchDisplayPrint";
            this.lblBatchDisplayPrint.Size = new System.Drawing.Size(560, 18);
            this.lblBatchDisplayPrint.TabIndex = 73;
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
            this.panel8.TabIndex = 74;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(4, 5);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 16);
            this.label20.TabIndex = 75;
            this.label20.Text = "For Printing";
            // 
            // txtChequesforPrintingPrint
            // 
            this.txtChequesforPrintingPrint.Location = new System.Drawing.Point(76, 2);
            this.txtChequesforPrintingPrint.Name = "txtChequesforPrintingPrint";
            this.txtChequesforPrintingPrint.ReadOnly = true;
            this.txtChequesforPrintingPrint.Size = new System.Drawing.Size(55, 20);
            this.txtChequesforPrintingPrint.TabIndex = 76;
            this.txtChequesforPrintingPrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(140, 5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 16);
            this.label22.TabIndex = 77;
            this.label22.Text = "In Queue";
            // 
            // txtInQueuePrint
            // 
            this.txtInQueuePrint.Location = new System.Drawing.Point(202, 2);
            this.txtInQueuePrint.Name = "txtInQueuePrint";
            this.txtInQueuePrint.ReadOnly = true;
            this.txtInQueuePrint.Size = new System.Drawing.Size(55, 20);
            this.txtInQueuePrint.TabIndex = 78;
            this.txtInQueuePrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(266, 5);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 16);
            this.label23.TabIndex = 79;
            this.label23.Text = "Already Printed";
            // 
            // txtAlreadyPrintedPrint
            // 
            this.txtAlreadyPrintedPrint.Location = new System.Drawing.Point(348, 2);
            this.txtAlreadyPrintedPrint.Name = "txtAlreadyPrintedPrint";
            this.txtAlreadyPrintedPrint.ReadOnly = true;
            this.txtAlreadyPrintedPrint.Size = new System.Drawing.Size(55, 20);
            this.txtAlreadyPrintedPrint.TabIndex = 80;
            this.txtAlreadyPrintedPrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // flxgrdDetails
            // 
            this.flxgrdDetails.Location = new System.Drawing.Point(10, 114);
            this.flxgrdDetails.Name = "flxgrdDetails";
            this.flxgrdDetails.Size = new System.Drawing.Size(745, 379);
            this.flxgrdDetails.TabIndex = 81;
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
            this.grpFooterMessage.TabIndex = 82;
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
            this.lblTotalCheques.TabIndex = 83;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 84;
            this.label7.Text = "Printed :";
            // 
            // lblPrinted
            // 
            this.lblPrinted.Location = new System.Drawing.Point(120, 48);
            this.lblPrinted.Name = "lblPrinted";
            this.lblPrinted.Size = new System.Drawing.Size(80, 16);
            this.lblPrinted.TabIndex = 85;
            this.lblPrinted.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 86;
            this.label5.Text = "Damaged :";
            // 
            // lblDamaged
            // 
            this.lblDamaged.Location = new System.Drawing.Point(120, 74);
            this.lblDamaged.Name = "lblDamaged";
            this.lblDamaged.Size = new System.Drawing.Size(80, 16);
            this.lblDamaged.TabIndex = 87;
            this.lblDamaged.Text = "0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 88;
            this.label4.Text = "Not Printed :";
            // 
            // lblNotPrinted
            // 
            this.lblNotPrinted.Location = new System.Drawing.Point(120, 100);
            this.lblNotPrinted.Name = "lblNotPrinted";
            this.lblNotPrinted.Size = new System.Drawing.Size(80, 16);
            this.lblNotPrinted.TabIndex = 89;
            this.lblNotPrinted.Text = "0";
            // 
            // btnRePrint
            // 
            this.btnRePrint.Location = new System.Drawing.Point(10, 135);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(195, 28);
            this.btnRePrint.TabIndex = 90;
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
            this.lblPrintTotalValue.TabIndex = 91;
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
            this.grpPrintButtons.TabIndex = 92;
            this.grpPrintButtons.TabStop = false;
            // 
            // BtnSave
            // 
            this.BtnSave.BackColor = System.Drawing.Color.AliceBlue;
            this.BtnSave.Location = new System.Drawing.Point(10, 15);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(200, 28);
            this.BtnSave.TabIndex = 93;
            this.BtnSave.Text = "&Print Cheques";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(216, 15);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(110, 28);
            this.btnPrintPreview.TabIndex = 94;
            this.btnPrintPreview.Text = "Pre&view";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnViewChequeDesign
            // 
            this.btnViewChequeDesign.Location = new System.Drawing.Point(332, 15);
            this.btnViewChequeDesign.Name = "btnViewChequeDesign";
            this.btnViewChequeDesign.Size = new System.Drawing.Size(140, 28);
            this.btnViewChequeDesign.TabIndex = 95;
            this.btnViewChequeDesign.Text = "View Cheque &Design";
            this.btnViewChequeDesign.UseVisualStyleBackColor = true;
            this.btnViewChequeDesign.Visible = false;
            // 
            // btnCalculator
            // 
            this.btnCalculator.Location = new System.Drawing.Point(478, 15);
            this.btnCalculator.Name = "btnCalculator";
            this.btnCalculator.Size = new System.Drawing.Size(100, 28);
            this.btnCalculator.TabIndex = 96;
            this.btnCalculator.Text = "Calc&ulator";
            this.btnCalculator.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.AliceBlue;
            this.BtnCancel.Location = new System.Drawing.Point(584, 15);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 28);
            this.BtnCancel.TabIndex = 97;
            this.BtnCancel.Text = "&Cancel";
            // 
            // btnBackToBatch
            // 
            this.btnBackToBatch.Location = new System.Drawing.Point(690, 15);
            this.btnBackToBatch.Name = "btnBackToBatch";
            this.btnBackToBatch.Size = new System.Drawing.Size(130, 28);
            this.btnBackToBatch.TabIndex = 98;
            this.btnBackToBatch.Text = "&Back";
            this.btnBackToBatch.UseVisualStyleBackColor = true;
            // 
            // btnExitPrint
            // 
            this.btnExitPrint.Location = new System.Drawing.Point(860, 15);
            this.btnExitPrint.Name = "btnExitPrint";
            this.btnExitPrint.Size = new System.Drawing.Size(100, 28);
            this.btnExitPrint.TabIndex = 99;
            this.btnExitPrint.Text = "E&xit";
            this.btnExitPrint.UseVisualStyleBackColor = true;
            this.btnExitPrint.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1000, 8);
            this.pnlFooter.TabIndex = 100;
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
            // 
            // TrnEMIChequePrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 662);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblHideTabs);
            this.Controls.Add(this.tbcBatchPrinting);
            this.Controls.Add(this.pnlFooter);
            this.KeyPreview = true;
            this.Name = "TrnEMIChequePrinting";
            this.Text = "Print EMI Cheques";
            this.Activated += new System.EventHandler(this.TrnEMIChequePrinting_Activated);
            this.Load += new System.EventHandler(this.TrnBatchPrinting_Load);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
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
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.grpShowSummary.ResumeLayout(false);
            this.grpShowSummary.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.tbpPage2.ResumeLayout(false);
            this.tbpPage2.PerformLayout();
            this.tbpPage1.ResumeLayout(false);
            this.tbpPage1.PerformLayout();
            this.tbcBatchPrinting.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reprint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
