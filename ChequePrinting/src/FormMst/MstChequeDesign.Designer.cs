namespace ChequePrinting.FormMst
{
    partial class MstChequeDesign
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.txtChequeDesignIdentifier = new System.Windows.Forms.TextBox();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlDesigner = new System.Windows.Forms.Panel();
            this.txtPayeeDate = new System.Windows.Forms.TextBox();
            this.txtPayerName = new System.Windows.Forms.TextBox();
            this.txtChequeAmount = new System.Windows.Forms.TextBox();
            this.txtAmountInWords2ndLine = new System.Windows.Forms.TextBox();
            this.txtAmountInWords1stLine = new System.Windows.Forms.TextBox();
            this.txtPayeeName2ndLine = new System.Windows.Forms.TextBox();
            this.txtPayeeName1stLine = new System.Windows.Forms.TextBox();
            this.txtAcPayeeOnly = new System.Windows.Forms.TextBox();
            this.btnPlaceImage = new System.Windows.Forms.Button();
            this.pctHorizontalRule = new System.Windows.Forms.PictureBox();
            this.pctVerticleRule = new System.Windows.Forms.PictureBox();
            this.txtNotOver = new System.Windows.Forms.TextBox();
            this.txtAccountNo = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.btnSamplePrint = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkFormatObsolete = new System.Windows.Forms.CheckBox();
            this.grpImportTemplate = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpSelectSpecifiedLocation = new System.Windows.Forms.GroupBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.txtChequeDesignCode = new System.Windows.Forms.TextBox();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.HlpPrvdr = new System.Windows.Forms.HelpProvider();
            this.label2 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.grpCoordinates = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkVisibility = new System.Windows.Forms.CheckBox();
            this.btnChangeEffect = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnImportTemplate = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.bckGrndWrkr = new System.ComponentModel.BackgroundWorker();
            this.label9 = new System.Windows.Forms.Label();
            this.lnkClickHere = new System.Windows.Forms.LinkLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkBlockPattern = new System.Windows.Forms.CheckBox();
            this.grpImageSize = new System.Windows.Forms.GroupBox();
            this.txtImageWidth = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtImageHeight = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRubberStamp = new System.Windows.Forms.PictureBox();
            this.grpVisibility = new System.Windows.Forms.GroupBox();
            this.chkAccountNumber = new System.Windows.Forms.CheckBox();
            this.chkRubberStamp = new System.Windows.Forms.CheckBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.pnlDesigner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctHorizontalRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctVerticleRule)).BeginInit();
            this.grpImportTemplate.SuspendLayout();
            this.grpSelectSpecifiedLocation.SuspendLayout();
            this.grpCoordinates.SuspendLayout();
            this.grpImageSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubberStamp)).BeginInit();
            this.grpVisibility.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnAdd
            // 
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnSave
            // 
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
            this.BtnRefresh.Text = "Import &Template";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.txtChequeDesignIdentifier);
            this.pnlControls.Controls.Add(this.cmbBank);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.pnlDesigner);
            this.pnlControls.Controls.Add(this.btnPlaceImage);
            this.pnlControls.Controls.Add(this.pctHorizontalRule);
            this.pnlControls.Controls.Add(this.pctVerticleRule);
            this.pnlControls.Controls.Add(this.btnSamplePrint);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.chkFormatObsolete);
            this.pnlControls.Controls.Add(this.grpCoordinates);
            this.pnlControls.Controls.Add(this.btnSaveAs);
            this.pnlControls.Controls.Add(this.btnImportTemplate);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.grpImageSize);
            this.pnlControls.Controls.Add(this.grpVisibility);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Click += new System.EventHandler(this.ViewGrid_Click);
            this.ViewGrid.DoubleClick += new System.EventHandler(this.ViewGrid_DoubleClick);
            this.ViewGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewGrid_KeyDown);
            this.ViewGrid.CurrentCellChanged += new System.EventHandler(this.ViewGrid_CurrentCellChanged);
            this.ViewGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseUp);
            this.ViewGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseMove);
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.TextChanged += new System.EventHandler(this.txtSearchAll_TextChanged);
            this.txtSearchAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchAll_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Bank Name";
            // 
            // txtChequeDesignIdentifier
            // 
            this.txtChequeDesignIdentifier.Location = new System.Drawing.Point(545, 10);
            this.txtChequeDesignIdentifier.Name = "txtChequeDesignIdentifier";
            this.txtChequeDesignIdentifier.Size = new System.Drawing.Size(250, 20);
            this.txtChequeDesignIdentifier.TabIndex = 1;
            this.txtChequeDesignIdentifier.MaxLength = 50;
            this.txtChequeDesignIdentifier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeDesignIdentifier_KeyPress);
            this.txtChequeDesignIdentifier.Validating += new System.ComponentModel.CancelEventHandler(this.txtChequeDesignIdentifier_Validating);
            this.txtChequeDesignIdentifier.TextChanged += new System.EventHandler(this.EnableDisable);
            // 
            // cmbBank
            // 
            this.cmbBank.Location = new System.Drawing.Point(115, 10);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(260, 21);
            this.cmbBank.TabIndex = 2;
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBank_KeyPress);
            this.cmbBank.Validating += new System.ComponentModel.CancelEventHandler(this.cmbBank_Validating);
            this.cmbBank.SelectedIndexChanged += new System.EventHandler(this.EnableDisable);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(390, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Cheque Design Identifier";
            // 
            // pnlDesigner
            // 
            this.pnlDesigner.Controls.Add(this.txtPayeeDate);
            this.pnlDesigner.Controls.Add(this.txtPayerName);
            this.pnlDesigner.Controls.Add(this.txtChequeAmount);
            this.pnlDesigner.Controls.Add(this.txtAmountInWords2ndLine);
            this.pnlDesigner.Controls.Add(this.txtAmountInWords1stLine);
            this.pnlDesigner.Controls.Add(this.txtPayeeName2ndLine);
            this.pnlDesigner.Controls.Add(this.txtPayeeName1stLine);
            this.pnlDesigner.Controls.Add(this.txtAcPayeeOnly);
            this.pnlDesigner.Controls.Add(this.txtNotOver);
            this.pnlDesigner.Controls.Add(this.txtAccountNo);
            this.pnlDesigner.Controls.Add(this.txtCompanyName);
            this.pnlDesigner.Controls.Add(this.txtRubberStamp);
            this.pnlDesigner.Location = new System.Drawing.Point(30, 60);
            this.pnlDesigner.Name = "pnlDesigner";
            this.pnlDesigner.Size = new System.Drawing.Size(770, 300);
            this.pnlDesigner.TabIndex = 4;
            this.pnlDesigner.BackColor = System.Drawing.Color.White;
            this.pnlDesigner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlDesigner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // txtPayeeDate
            // 
            this.txtPayeeDate.Location = new System.Drawing.Point(612, 37);
            this.txtPayeeDate.Name = "txtPayeeDate";
            this.txtPayeeDate.Size = new System.Drawing.Size(100, 20);
            this.txtPayeeDate.TabIndex = 5;
            this.txtPayeeDate.Text = "DD/MM/YYYY";
            this.txtPayeeDate.BackColor = System.Drawing.Color.White;
            this.txtPayeeDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayeeDate.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtPayeeDate.ReadOnly = true;
            this.txtPayeeDate.Tag = "1";
            this.txtPayeeDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPayeeDate_MouseDown);
            this.txtPayeeDate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtPayeeDate_MouseMove);
            this.txtPayeeDate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPayeeDate_MouseUp);
            this.txtPayeeDate.Click += new System.EventHandler(this.txtPayeeDate_Click);
            this.txtPayeeDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayeeDate_KeyDown);
            // 
            // txtPayerName
            // 
            this.txtPayerName.Location = new System.Drawing.Point(535, 215);
            this.txtPayerName.Name = "txtPayerName";
            this.txtPayerName.Size = new System.Drawing.Size(143, 20);
            this.txtPayerName.TabIndex = 6;
            this.txtPayerName.Text = "Authorised Signatory";
            this.txtPayerName.BackColor = System.Drawing.Color.White;
            this.txtPayerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayerName.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtPayerName.ReadOnly = true;
            this.txtPayerName.Tag = "1";
            this.txtPayerName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPayerName_MouseDown);
            this.txtPayerName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtPayerName_MouseMove);
            this.txtPayerName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPayerName_MouseUp);
            this.txtPayerName.Click += new System.EventHandler(this.txtPayerName_Click);
            // 
            // txtChequeAmount
            // 
            this.txtChequeAmount.Location = new System.Drawing.Point(611, 171);
            this.txtChequeAmount.Name = "txtChequeAmount";
            this.txtChequeAmount.Size = new System.Drawing.Size(100, 20);
            this.txtChequeAmount.TabIndex = 7;
            this.txtChequeAmount.Text = "**9,99,999.00";
            this.txtChequeAmount.BackColor = System.Drawing.Color.White;
            this.txtChequeAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChequeAmount.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtChequeAmount.ReadOnly = true;
            this.txtChequeAmount.Tag = "1";
            this.txtChequeAmount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtChequeAmount_MouseDown);
            this.txtChequeAmount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtChequeAmount_MouseMove);
            this.txtChequeAmount.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtChequeAmount_MouseUp);
            this.txtChequeAmount.Click += new System.EventHandler(this.txtChequeAmount_Click);
            this.txtChequeAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeAmount_KeyDown);
            // 
            // txtAmountInWords2ndLine
            // 
            this.txtAmountInWords2ndLine.Location = new System.Drawing.Point(40, 152);
            this.txtAmountInWords2ndLine.Name = "txtAmountInWords2ndLine";
            this.txtAmountInWords2ndLine.Size = new System.Drawing.Size(469, 20);
            this.txtAmountInWords2ndLine.TabIndex = 8;
            this.txtAmountInWords2ndLine.Text = "Amount in Words - 2nd Line";
            this.txtAmountInWords2ndLine.BackColor = System.Drawing.Color.White;
            this.txtAmountInWords2ndLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmountInWords2ndLine.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtAmountInWords2ndLine.ReadOnly = true;
            this.txtAmountInWords2ndLine.Tag = "1";
            this.txtAmountInWords2ndLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtAmountInWords2ndLine_MouseDown);
            this.txtAmountInWords2ndLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtAmountInWords2ndLine_MouseMove);
            this.txtAmountInWords2ndLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtAmountInWords2ndLine_MouseUp);
            this.txtAmountInWords2ndLine.Click += new System.EventHandler(this.txtAmountInWords2ndLine_Click);
            this.txtAmountInWords2ndLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmountInWords2ndLine_KeyDown);
            // 
            // txtAmountInWords1stLine
            // 
            this.txtAmountInWords1stLine.Location = new System.Drawing.Point(192, 126);
            this.txtAmountInWords1stLine.Name = "txtAmountInWords1stLine";
            this.txtAmountInWords1stLine.Size = new System.Drawing.Size(469, 20);
            this.txtAmountInWords1stLine.TabIndex = 9;
            this.txtAmountInWords1stLine.Text = "Amount in Words - 1st Line";
            this.txtAmountInWords1stLine.BackColor = System.Drawing.Color.White;
            this.txtAmountInWords1stLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmountInWords1stLine.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtAmountInWords1stLine.ReadOnly = true;
            this.txtAmountInWords1stLine.Tag = "1";
            this.txtAmountInWords1stLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtAmountInWords1stLine_MouseDown);
            this.txtAmountInWords1stLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtAmountInWords1stLine_MouseMove);
            this.txtAmountInWords1stLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtAmountInWords1stLine_MouseUp);
            this.txtAmountInWords1stLine.Click += new System.EventHandler(this.txtAmountInWords1stLine_Click);
            this.txtAmountInWords1stLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmountInWords1stLine_KeyDown);
            // 
            // txtPayeeName2ndLine
            // 
            this.txtPayeeName2ndLine.Location = new System.Drawing.Point(40, 91);
            this.txtPayeeName2ndLine.Name = "txtPayeeName2ndLine";
            this.txtPayeeName2ndLine.Size = new System.Drawing.Size(469, 20);
            this.txtPayeeName2ndLine.TabIndex = 10;
            this.txtPayeeName2ndLine.Text = "Payee Name - 2nd Line";
            this.txtPayeeName2ndLine.BackColor = System.Drawing.Color.White;
            this.txtPayeeName2ndLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayeeName2ndLine.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtPayeeName2ndLine.ReadOnly = true;
            this.txtPayeeName2ndLine.Tag = "1";
            this.txtPayeeName2ndLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPayeeName2ndLine_MouseDown);
            this.txtPayeeName2ndLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtPayeeName2ndLine_MouseMove);
            this.txtPayeeName2ndLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPayeeName2ndLine_MouseUp);
            this.txtPayeeName2ndLine.Click += new System.EventHandler(this.txtPayeeName2ndLine_Click);
            this.txtPayeeName2ndLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayeeName2ndLine_KeyDown);
            // 
            // txtPayeeName1stLine
            // 
            this.txtPayeeName1stLine.Location = new System.Drawing.Point(87, 65);
            this.txtPayeeName1stLine.Name = "txtPayeeName1stLine";
            this.txtPayeeName1stLine.Size = new System.Drawing.Size(469, 20);
            this.txtPayeeName1stLine.TabIndex = 11;
            this.txtPayeeName1stLine.Text = "Payee Name - 1st Line";
            this.txtPayeeName1stLine.BackColor = System.Drawing.Color.White;
            this.txtPayeeName1stLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayeeName1stLine.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtPayeeName1stLine.ReadOnly = true;
            this.txtPayeeName1stLine.Tag = "1";
            this.txtPayeeName1stLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPayeeName1stLine_MouseDown);
            this.txtPayeeName1stLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtPayeeName1stLine_MouseMove);
            this.txtPayeeName1stLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPayeeName1stLine_MouseUp);
            this.txtPayeeName1stLine.Click += new System.EventHandler(this.txtPayeeName1stLine_Click);
            this.txtPayeeName1stLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayeeName1stLine_KeyDown);
            // 
            // txtAcPayeeOnly
            // 
            this.txtAcPayeeOnly.Location = new System.Drawing.Point(47, 24);
            this.txtAcPayeeOnly.Name = "txtAcPayeeOnly";
            this.txtAcPayeeOnly.Size = new System.Drawing.Size(100, 20);
            this.txtAcPayeeOnly.TabIndex = 12;
            this.txtAcPayeeOnly.Text = "A/c Payee Only";
            this.txtAcPayeeOnly.BackColor = System.Drawing.Color.White;
            this.txtAcPayeeOnly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAcPayeeOnly.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtAcPayeeOnly.ReadOnly = true;
            this.txtAcPayeeOnly.Tag = "1";
            this.txtAcPayeeOnly.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtAcPayeeOnly_MouseDown);
            this.txtAcPayeeOnly.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtAcPayeeOnly_MouseMove);
            this.txtAcPayeeOnly.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtAcPayeeOnly_MouseUp);
            this.txtAcPayeeOnly.Click += new System.EventHandler(this.txtAcPayeeOnly_Click);
            this.txtAcPayeeOnly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcPayeeOnly_KeyDown);
            // 
            // btnPlaceImage
            // 
            this.btnPlaceImage.Location = new System.Drawing.Point(30, 372);
            this.btnPlaceImage.Name = "btnPlaceImage";
            this.btnPlaceImage.Size = new System.Drawing.Size(130, 26);
            this.btnPlaceImage.TabIndex = 13;
            this.btnPlaceImage.Text = "Place &Image";
            this.btnPlaceImage.BackColor = System.Drawing.Color.AliceBlue;
            this.btnPlaceImage.UseVisualStyleBackColor = false;
            this.btnPlaceImage.Click += new System.EventHandler(this.btnPlaceImage_Click);
            this.btnPlaceImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPlaceImage_MouseMove);
            // 
            // pctHorizontalRule
            // 
            this.pctHorizontalRule.Location = new System.Drawing.Point(30, 40);
            this.pctHorizontalRule.Name = "pctHorizontalRule";
            this.pctHorizontalRule.Size = new System.Drawing.Size(770, 20);
            this.pctHorizontalRule.TabIndex = 14;
            this.pctHorizontalRule.BackColor = System.Drawing.Color.LightYellow;
            this.pctHorizontalRule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctHorizontalRule.TabStop = false;
            // 
            // pctVerticleRule
            // 
            this.pctVerticleRule.Location = new System.Drawing.Point(10, 60);
            this.pctVerticleRule.Name = "pctVerticleRule";
            this.pctVerticleRule.Size = new System.Drawing.Size(20, 300);
            this.pctVerticleRule.TabIndex = 15;
            this.pctVerticleRule.BackColor = System.Drawing.Color.LightYellow;
            this.pctVerticleRule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctVerticleRule.TabStop = false;
            // 
            // txtNotOver
            // 
            this.txtNotOver.Location = new System.Drawing.Point(40, 215);
            this.txtNotOver.Name = "txtNotOver";
            this.txtNotOver.Size = new System.Drawing.Size(143, 20);
            this.txtNotOver.TabIndex = 16;
            this.txtNotOver.Text = "Not Over";
            this.txtNotOver.BackColor = System.Drawing.Color.White;
            this.txtNotOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNotOver.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtNotOver.ReadOnly = true;
            this.txtNotOver.Tag = "1";
            this.txtNotOver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtNotOver_MouseDown);
            this.txtNotOver.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtNotOver_MouseMove);
            this.txtNotOver.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtNotOver_MouseUp);
            this.txtNotOver.Click += new System.EventHandler(this.txtNotOver_Click);
            this.txtNotOver.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNotOver_KeyDown);
            // 
            // txtAccountNo
            // 
            this.txtAccountNo.Location = new System.Drawing.Point(40, 188);
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountNo.Size = new System.Drawing.Size(143, 20);
            this.txtAccountNo.TabIndex = 17;
            this.txtAccountNo.Text = "Account No.";
            this.txtAccountNo.BackColor = System.Drawing.Color.White;
            this.txtAccountNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccountNo.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtAccountNo.ReadOnly = true;
            this.txtAccountNo.Tag = "1";
            this.txtAccountNo.Visible = false;
            this.txtAccountNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtAccountNo_MouseDown);
            this.txtAccountNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtAccountNo_MouseMove);
            this.txtAccountNo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtAccountNo_MouseUp);
            this.txtAccountNo.Click += new System.EventHandler(this.txtAccountNo_Click);
            this.txtAccountNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountNo_KeyDown);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(261, 215);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(143, 20);
            this.txtCompanyName.TabIndex = 18;
            this.txtCompanyName.Text = "Company Name";
            this.txtCompanyName.BackColor = System.Drawing.Color.White;
            this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyName.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtCompanyName.ReadOnly = true;
            this.txtCompanyName.Tag = "1";
            this.txtCompanyName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCompanyName_MouseDown);
            this.txtCompanyName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtCompanyName_MouseMove);
            this.txtCompanyName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtCompanyName_MouseUp);
            this.txtCompanyName.Click += new System.EventHandler(this.txtCompanyName_Click);
            this.txtCompanyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCompanyName_KeyDown);
            // 
            // btnSamplePrint
            // 
            this.btnSamplePrint.Location = new System.Drawing.Point(310, 372);
            this.btnSamplePrint.Name = "btnSamplePrint";
            this.btnSamplePrint.Size = new System.Drawing.Size(130, 26);
            this.btnSamplePrint.TabIndex = 19;
            this.btnSamplePrint.Text = "Sample &Print";
            this.btnSamplePrint.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSamplePrint.UseVisualStyleBackColor = false;
            this.btnSamplePrint.Click += new System.EventHandler(this.btnSamplePrint_Click);
            this.btnSamplePrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnSamplePrint_MouseMove);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(30, 405);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(770, 2);
            this.panel1.TabIndex = 20;
            this.panel1.BackColor = System.Drawing.Color.Gray;
            // 
            // chkFormatObsolete
            // 
            this.chkFormatObsolete.Location = new System.Drawing.Point(815, 11);
            this.chkFormatObsolete.Name = "chkFormatObsolete";
            this.chkFormatObsolete.Size = new System.Drawing.Size(150, 18);
            this.chkFormatObsolete.TabIndex = 21;
            this.chkFormatObsolete.Text = "Format Obsolete";
            this.chkFormatObsolete.Visible = false;
            // 
            // grpImportTemplate
            // 
            this.grpImportTemplate.Controls.Add(this.panel2);
            this.grpImportTemplate.Controls.Add(this.btnClose);
            this.grpImportTemplate.Controls.Add(this.grpSelectSpecifiedLocation);
            this.grpImportTemplate.Controls.Add(this.btnDownload);
            this.grpImportTemplate.Controls.Add(this.txtChequeDesignCode);
            this.grpImportTemplate.Controls.Add(this.lblPleaseWait);
            this.grpImportTemplate.Controls.Add(this.label2);
            this.grpImportTemplate.Controls.Add(this.label9);
            this.grpImportTemplate.Controls.Add(this.lnkClickHere);
            this.grpImportTemplate.Controls.Add(this.label10);
            this.grpImportTemplate.Location = new System.Drawing.Point(262, 170);
            this.grpImportTemplate.Name = "grpImportTemplate";
            this.grpImportTemplate.Size = new System.Drawing.Size(500, 250);
            this.grpImportTemplate.TabIndex = 22;
            this.grpImportTemplate.Text = "Import Cheque Design Template";
            this.grpImportTemplate.BackColor = System.Drawing.Color.AliceBlue;
            this.grpImportTemplate.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(15, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(470, 2);
            this.panel2.TabIndex = 23;
            this.panel2.BackColor = System.Drawing.Color.Gray;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(385, 212);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 26);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "&Close";
            this.btnClose.BackColor = System.Drawing.Color.AliceBlue;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpSelectSpecifiedLocation
            // 
            this.grpSelectSpecifiedLocation.Controls.Add(this.btnImport);
            this.grpSelectSpecifiedLocation.Controls.Add(this.label11);
            this.grpSelectSpecifiedLocation.Location = new System.Drawing.Point(15, 122);
            this.grpSelectSpecifiedLocation.Name = "grpSelectSpecifiedLocation";
            this.grpSelectSpecifiedLocation.Size = new System.Drawing.Size(470, 80);
            this.grpSelectSpecifiedLocation.TabIndex = 25;
            this.grpSelectSpecifiedLocation.Text = "Import from a design file";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(385, 25);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 26);
            this.btnDownload.TabIndex = 26;
            this.btnDownload.Text = "&Download";
            this.btnDownload.BackColor = System.Drawing.Color.AliceBlue;
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            this.btnDownload.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDownload_MouseMove);
            // 
            // txtChequeDesignCode
            // 
            this.txtChequeDesignCode.Location = new System.Drawing.Point(110, 28);
            this.txtChequeDesignCode.Name = "txtChequeDesignCode";
            this.txtChequeDesignCode.Size = new System.Drawing.Size(265, 20);
            this.txtChequeDesignCode.TabIndex = 27;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.Location = new System.Drawing.Point(110, 55);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(265, 16);
            this.lblPleaseWait.TabIndex = 28;
            this.lblPleaseWait.Text = "Please wait ...";
            this.lblPleaseWait.ForeColor = System.Drawing.Color.Red;
            this.lblPleaseWait.Visible = false;
            // 
            // HlpPrvdr
            // 
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.TabIndex = 30;
            this.label2.Text = "Design Code";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(360, 45);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 26);
            this.btnImport.TabIndex = 31;
            this.btnImport.Text = "&Import";
            this.btnImport.BackColor = System.Drawing.Color.AliceBlue;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // grpCoordinates
            // 
            this.grpCoordinates.Controls.Add(this.label6);
            this.grpCoordinates.Controls.Add(this.label5);
            this.grpCoordinates.Controls.Add(this.chkVisibility);
            this.grpCoordinates.Controls.Add(this.btnChangeEffect);
            this.grpCoordinates.Controls.Add(this.label3);
            this.grpCoordinates.Controls.Add(this.txtWidth);
            this.grpCoordinates.Controls.Add(this.txtTop);
            this.grpCoordinates.Controls.Add(this.txtLeft);
            this.grpCoordinates.Controls.Add(this.lblWidth);
            this.grpCoordinates.Controls.Add(this.lblTop);
            this.grpCoordinates.Controls.Add(this.lblLeft);
            this.grpCoordinates.Controls.Add(this.chkBlockPattern);
            this.grpCoordinates.Location = new System.Drawing.Point(815, 40);
            this.grpCoordinates.Name = "grpCoordinates";
            this.grpCoordinates.Size = new System.Drawing.Size(180, 190);
            this.grpCoordinates.TabIndex = 32;
            this.grpCoordinates.Text = "Position (mm)";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(140, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 16);
            this.label6.TabIndex = 33;
            this.label6.Text = "mm";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(140, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 16);
            this.label5.TabIndex = 34;
            this.label5.Text = "mm";
            // 
            // chkVisibility
            // 
            this.chkVisibility.Location = new System.Drawing.Point(10, 100);
            this.chkVisibility.Name = "chkVisibility";
            this.chkVisibility.Size = new System.Drawing.Size(160, 18);
            this.chkVisibility.TabIndex = 35;
            this.chkVisibility.Text = "Visible";
            this.chkVisibility.CheckedChanged += new System.EventHandler(this.chkVisibility_CheckedChanged);
            // 
            // btnChangeEffect
            // 
            this.btnChangeEffect.Location = new System.Drawing.Point(10, 152);
            this.btnChangeEffect.Name = "btnChangeEffect";
            this.btnChangeEffect.Size = new System.Drawing.Size(160, 26);
            this.btnChangeEffect.TabIndex = 36;
            this.btnChangeEffect.Text = "&Apply";
            this.btnChangeEffect.BackColor = System.Drawing.Color.AliceBlue;
            this.btnChangeEffect.UseVisualStyleBackColor = false;
            this.btnChangeEffect.Click += new System.EventHandler(this.btnChangeEffect_Click);
            this.btnChangeEffect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChangeEffect_MouseMove);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(140, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 16);
            this.label3.TabIndex = 37;
            this.label3.Text = "mm";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(70, 74);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(65, 20);
            this.txtWidth.TabIndex = 38;
            this.txtWidth.Text = "0";
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidth_KeyPress);
            this.txtWidth.Leave += new System.EventHandler(this.txtWidth_Leave);
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(70, 48);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(65, 20);
            this.txtTop.TabIndex = 39;
            this.txtTop.Text = "0";
            this.txtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTop_KeyPress);
            this.txtTop.Leave += new System.EventHandler(this.txtTop_Leave);
            // 
            // txtLeft
            // 
            this.txtLeft.Location = new System.Drawing.Point(70, 22);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(65, 20);
            this.txtLeft.TabIndex = 40;
            this.txtLeft.Text = "0";
            this.txtLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLeft_KeyPress);
            this.txtLeft.Leave += new System.EventHandler(this.txtLeft_Leave);
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(10, 77);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(55, 16);
            this.lblWidth.TabIndex = 41;
            this.lblWidth.Text = "Width";
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(10, 51);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(55, 16);
            this.lblTop.TabIndex = 42;
            this.lblTop.Text = "Top";
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(10, 25);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(55, 16);
            this.lblLeft.TabIndex = 43;
            this.lblLeft.Text = "Left";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(450, 372);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(130, 26);
            this.btnSaveAs.TabIndex = 44;
            this.btnSaveAs.Text = "Save &As";
            this.btnSaveAs.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSaveAs.UseVisualStyleBackColor = false;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnImportTemplate
            // 
            this.btnImportTemplate.Location = new System.Drawing.Point(170, 372);
            this.btnImportTemplate.Name = "btnImportTemplate";
            this.btnImportTemplate.Size = new System.Drawing.Size(130, 26);
            this.btnImportTemplate.TabIndex = 45;
            this.btnImportTemplate.Text = "Import &Template";
            this.btnImportTemplate.BackColor = System.Drawing.Color.AliceBlue;
            this.btnImportTemplate.UseVisualStyleBackColor = false;
            this.btnImportTemplate.Click += new System.EventHandler(this.btnImportTemplate_Click);
            this.btnImportTemplate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnImportTemplate_MouseMove);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(30, 412);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(770, 16);
            this.label8.TabIndex = 46;
            this.label8.Text = "Click a field on the cheque, then drag it or move it with the arrow keys (Ctrl + Left/Right changes its width).";
            // 
            // bckGrndWrkr
            // 
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(15, 85);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(170, 16);
            this.label9.TabIndex = 48;
            this.label9.Text = "Don't know the Design Code?";
            // 
            // lnkClickHere
            // 
            this.lnkClickHere.Location = new System.Drawing.Point(190, 85);
            this.lnkClickHere.Name = "lnkClickHere";
            this.lnkClickHere.Size = new System.Drawing.Size(80, 16);
            this.lnkClickHere.TabIndex = 49;
            this.lnkClickHere.Text = "Click here";
            this.lnkClickHere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClickHere_LinkClicked);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(270, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(215, 16);
            this.label10.TabIndex = 50;
            this.label10.Text = "to search the design portal.";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(450, 16);
            this.label11.TabIndex = 51;
            this.label11.Text = "Type the path of the design XML file in the Design Code box.";
            // 
            // chkBlockPattern
            // 
            this.chkBlockPattern.Location = new System.Drawing.Point(10, 124);
            this.chkBlockPattern.Name = "chkBlockPattern";
            this.chkBlockPattern.Size = new System.Drawing.Size(160, 18);
            this.chkBlockPattern.TabIndex = 52;
            this.chkBlockPattern.Text = "Block Pattern";
            this.chkBlockPattern.Visible = false;
            this.chkBlockPattern.CheckedChanged += new System.EventHandler(this.chkBlockPattern_CheckedChanged);
            // 
            // grpImageSize
            // 
            this.grpImageSize.Controls.Add(this.txtImageWidth);
            this.grpImageSize.Controls.Add(this.label12);
            this.grpImageSize.Controls.Add(this.txtImageHeight);
            this.grpImageSize.Controls.Add(this.label13);
            this.grpImageSize.Controls.Add(this.label14);
            this.grpImageSize.Controls.Add(this.label15);
            this.grpImageSize.Location = new System.Drawing.Point(815, 345);
            this.grpImageSize.Name = "grpImageSize";
            this.grpImageSize.Size = new System.Drawing.Size(180, 80);
            this.grpImageSize.TabIndex = 53;
            this.grpImageSize.Text = "Image Size";
            this.grpImageSize.Visible = false;
            // 
            // txtImageWidth
            // 
            this.txtImageWidth.Location = new System.Drawing.Point(70, 22);
            this.txtImageWidth.Name = "txtImageWidth";
            this.txtImageWidth.Size = new System.Drawing.Size(65, 20);
            this.txtImageWidth.TabIndex = 54;
            this.txtImageWidth.Text = "0";
            this.txtImageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtImageWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImageWidth_KeyPress);
            this.txtImageWidth.Leave += new System.EventHandler(this.txtImageWidth_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(55, 16);
            this.label12.TabIndex = 55;
            this.label12.Text = "Width";
            // 
            // txtImageHeight
            // 
            this.txtImageHeight.Location = new System.Drawing.Point(70, 48);
            this.txtImageHeight.Name = "txtImageHeight";
            this.txtImageHeight.Size = new System.Drawing.Size(65, 20);
            this.txtImageHeight.TabIndex = 56;
            this.txtImageHeight.Text = "0";
            this.txtImageHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtImageHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImageHeight_KeyPress);
            this.txtImageHeight.Leave += new System.EventHandler(this.txtImageHeight_Leave);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 16);
            this.label13.TabIndex = 57;
            this.label13.Text = "Height";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(140, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 16);
            this.label14.TabIndex = 58;
            this.label14.Text = "mm";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(140, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 16);
            this.label15.TabIndex = 59;
            this.label15.Text = "mm";
            // 
            // txtRubberStamp
            // 
            this.txtRubberStamp.Location = new System.Drawing.Point(600, 240);
            this.txtRubberStamp.Name = "txtRubberStamp";
            this.txtRubberStamp.Size = new System.Drawing.Size(100, 50);
            this.txtRubberStamp.TabIndex = 60;
            this.txtRubberStamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRubberStamp.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtRubberStamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.txtRubberStamp.Tag = "1";
            this.txtRubberStamp.Visible = false;
            this.txtRubberStamp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtRubberStamp_MouseDown);
            this.txtRubberStamp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtRubberStamp_MouseMove);
            this.txtRubberStamp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRubberStamp_MouseUp);
            this.txtRubberStamp.Click += new System.EventHandler(this.txtRubberStamp_Click);
            this.txtRubberStamp.MouseHover += new System.EventHandler(this.txtRubberStamp_MouseHover);
            this.txtRubberStamp.MouseLeave += new System.EventHandler(this.txtRubberStamp_MouseLeave);
            this.txtRubberStamp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRubberStamp_KeyDown);
            this.txtRubberStamp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtRubberStamp_PreviewKeyDown);
            // 
            // grpVisibility
            // 
            this.grpVisibility.Controls.Add(this.chkAccountNumber);
            this.grpVisibility.Controls.Add(this.chkRubberStamp);
            this.grpVisibility.Location = new System.Drawing.Point(815, 235);
            this.grpVisibility.Name = "grpVisibility";
            this.grpVisibility.Size = new System.Drawing.Size(180, 107);
            this.grpVisibility.TabIndex = 61;
            this.grpVisibility.Text = "Print Options";
            this.grpVisibility.Visible = false;
            // 
            // chkAccountNumber
            // 
            this.chkAccountNumber.Location = new System.Drawing.Point(14, 66);
            this.chkAccountNumber.Name = "chkAccountNumber";
            this.chkAccountNumber.Size = new System.Drawing.Size(160, 24);
            this.chkAccountNumber.TabIndex = 62;
            this.chkAccountNumber.Text = "Account Number";
            this.chkAccountNumber.Visible = false;
            this.chkAccountNumber.CheckedChanged += new System.EventHandler(this.chkAccountNumber_CheckedChanged);
            // 
            // chkRubberStamp
            // 
            this.chkRubberStamp.Location = new System.Drawing.Point(14, 20);
            this.chkRubberStamp.Name = "chkRubberStamp";
            this.chkRubberStamp.Size = new System.Drawing.Size(160, 24);
            this.chkRubberStamp.TabIndex = 63;
            this.chkRubberStamp.Text = "Rubber Stamp";
            this.chkRubberStamp.Visible = false;
            this.chkRubberStamp.CheckedChanged += new System.EventHandler(this.chkRubberStamp_CheckedChanged);
            // 
            // MstChequeDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Controls.Add(this.grpImportTemplate);
            this.Controls.SetChildIndex(this.grpImportTemplate, 0);
            this.Name = "MstChequeDesign";
            this.Load += new System.EventHandler(this.MstChequeDesign_Load);
            this.Activated += new System.EventHandler(this.MstChequeDesign_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MstCompany_KeyDown);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.pnlDesigner.ResumeLayout(false);
            this.pnlDesigner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctHorizontalRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctVerticleRule)).EndInit();
            this.grpImportTemplate.ResumeLayout(false);
            this.grpImportTemplate.PerformLayout();
            this.grpSelectSpecifiedLocation.ResumeLayout(false);
            this.grpSelectSpecifiedLocation.PerformLayout();
            this.grpCoordinates.ResumeLayout(false);
            this.grpCoordinates.PerformLayout();
            this.grpImageSize.ResumeLayout(false);
            this.grpImageSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubberStamp)).EndInit();
            this.grpVisibility.ResumeLayout(false);
            this.grpVisibility.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
