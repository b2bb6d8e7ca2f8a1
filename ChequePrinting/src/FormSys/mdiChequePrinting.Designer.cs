namespace ChequePrinting.FormSys
{
    partial class mdiChequePrinting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiChequePrinting));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuMasterEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountSetupNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChequeDesign = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolStripMasterEntry = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBankMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepBankName = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPayeeMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayeeGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepPayeeDetails = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransactionEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChequeBookEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepChequeBk = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintCheque = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManualCheque = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancellationOfCheque = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyChequeNo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepModifyChqCheque = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintEMICheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepEMICheque = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBatchPrinting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChequeBulkPrinting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepIncompleteCheque = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIncompleteCheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintManualIncompleteCheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdationIncompleteCheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepRecordChequesCleared = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRecordChequesCleared = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChequeIssueRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayeeWiseChequeIssueRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepChequeIssueRegister = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChequeBookWiseSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChequeBookWiseDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepChequeBkDetail = new System.Windows.Forms.ToolStripSeparator();
            this.mnuListofCancelledCheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListofManualCheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListofPostdatedCheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepCancelledCheques = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBulkPrintingReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEMIPrinting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchPrintingReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListofChequesPrintedFromBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExcelPrinting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepBulkChequePrinting = new System.Windows.Forms.ToolStripSeparator();
            this.listingReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountDetailsList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayeeDetailsList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayeeBatchList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepListingRpt = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQueryReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepQryRpt = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLogReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepIncompleteUpdatedChequesIssueRegister = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIncompleteUpdatedChequesIssueRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepClearUnclearRegister = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClearUnclearRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepPayeeGroupChequeIssueRegister = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPayeeGroupChequeIssueRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackupRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompressDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepUnlock = new System.Windows.Forms.ToolStripSeparator();
            this.mnuKillUserProcess = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnregisterSoftware = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepClientManagement = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUnregisterUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpdateNow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHSep10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdatedDate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSerialNo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTipCustom = new System.Windows.Forms.ToolTip(this.components);
            this.stbMessage = new System.Windows.Forms.StatusStrip();
            this.sbText = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbLTD = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbFAYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbBranchName = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.sbDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.tmrConn = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.stbMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMasterEntry,
            this.mnuTransactionEntry,
            this.mnuReports,
            this.mnuUtilities,
            this.mnuWindows,
            this.mnuHelp,
            this.mnuExit,
            this.mnuUpdatedDate,
            this.mnuSerialNo});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.mnuWindows;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(804, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.menuStrip_MouseClick);
            // 
            // mnuMasterEntry
            // 
            this.mnuMasterEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAccountSetupNew,
            this.mnuChequeDesign,
            this.mnuToolStripMasterEntry,
            this.mnuBankMaster,
            this.mnuSepBankName,
            this.mnuPayeeMaster,
            this.mnuPayeeGroup,
            this.mnuSepPayeeDetails,
            this.mnuBatch,
            this.mnuUserMaster});
            this.mnuMasterEntry.Name = "mnuMasterEntry";
            this.mnuMasterEntry.Size = new System.Drawing.Size(51, 20);
            this.mnuMasterEntry.Text = "Setup";
            this.mnuMasterEntry.ToolTipText = "Setup VeldaRa";
            // 
            // mnuAccountSetupNew
            // 
            this.mnuAccountSetupNew.Name = "mnuAccountSetupNew";
            this.mnuAccountSetupNew.Size = new System.Drawing.Size(221, 22);
            this.mnuAccountSetupNew.Text = "Account Setup";
            this.mnuAccountSetupNew.Click += new System.EventHandler(this.mnuAccountSetupNew_Click);
            // 
            // mnuChequeDesign
            // 
            this.mnuChequeDesign.Name = "mnuChequeDesign";
            this.mnuChequeDesign.Size = new System.Drawing.Size(221, 22);
            this.mnuChequeDesign.Text = "Cheque Design Template";
            this.mnuChequeDesign.Click += new System.EventHandler(this.mnuChequeDesign_Click);
            // 
            // mnuToolStripMasterEntry
            // 
            this.mnuToolStripMasterEntry.Name = "mnuToolStripMasterEntry";
            this.mnuToolStripMasterEntry.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuBankMaster
            // 
            this.mnuBankMaster.Name = "mnuBankMaster";
            this.mnuBankMaster.Size = new System.Drawing.Size(221, 22);
            this.mnuBankMaster.Text = "Bank Name";
            this.mnuBankMaster.Click += new System.EventHandler(this.mnuBankMaster_Click);
            // 
            // mnuSepBankName
            // 
            this.mnuSepBankName.Name = "mnuSepBankName";
            this.mnuSepBankName.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuPayeeMaster
            // 
            this.mnuPayeeMaster.Name = "mnuPayeeMaster";
            this.mnuPayeeMaster.Size = new System.Drawing.Size(221, 22);
            this.mnuPayeeMaster.Text = "Payee Details";
            this.mnuPayeeMaster.Click += new System.EventHandler(this.mnuPayeeMaster_Click);
            // 
            // mnuPayeeGroup
            // 
            this.mnuPayeeGroup.Name = "mnuPayeeGroup";
            this.mnuPayeeGroup.Size = new System.Drawing.Size(221, 22);
            this.mnuPayeeGroup.Text = "Payee Group";
            this.mnuPayeeGroup.Visible = false;
            this.mnuPayeeGroup.Click += new System.EventHandler(this.mnuPayeeGroup_Click);
            // 
            // mnuSepPayeeDetails
            // 
            this.mnuSepPayeeDetails.Name = "mnuSepPayeeDetails";
            this.mnuSepPayeeDetails.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuBatch
            // 
            this.mnuBatch.Name = "mnuBatch";
            this.mnuBatch.Size = new System.Drawing.Size(221, 22);
            this.mnuBatch.Text = "Payee Batch";
            this.mnuBatch.Click += new System.EventHandler(this.mnuBatch_Click);
            // 
            // mnuUserMaster
            // 
            this.mnuUserMaster.Name = "mnuUserMaster";
            this.mnuUserMaster.Size = new System.Drawing.Size(221, 22);
            this.mnuUserMaster.Text = "User";
            this.mnuUserMaster.Visible = false;
            // 
            // mnuTransactionEntry
            // 
            this.mnuTransactionEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChequeBookEntry,
            this.mnuSepChequeBk,
            this.mnuPrintCheque,
            this.mnuManualCheque,
            this.mnuCancellationOfCheque,
            this.mnuModifyChequeNo,
            this.mnuSepModifyChqCheque,
            this.mnuPrintEMICheques,
            this.mnuSepEMICheque,
            this.mnuBatchPrinting,
            this.mnuChequeBulkPrinting,
            this.mnuSepIncompleteCheque,
            this.mnuIncompleteCheques,
            this.mnuSepRecordChequesCleared,
            this.mnuRecordChequesCleared});
            this.mnuTransactionEntry.Name = "mnuTransactionEntry";
            this.mnuTransactionEntry.Size = new System.Drawing.Size(69, 20);
            this.mnuTransactionEntry.Text = "Cheques";
            // 
            // mnuChequeBookEntry
            // 
            this.mnuChequeBookEntry.Name = "mnuChequeBookEntry";
            this.mnuChequeBookEntry.Size = new System.Drawing.Size(218, 22);
            this.mnuChequeBookEntry.Text = "Cheque Book";
            this.mnuChequeBookEntry.Click += new System.EventHandler(this.mnuChequeBookEntry_Click);
            // 
            // mnuSepChequeBk
            // 
            this.mnuSepChequeBk.Name = "mnuSepChequeBk";
            this.mnuSepChequeBk.Size = new System.Drawing.Size(215, 6);
            // 
            // mnuPrintCheque
            // 
            this.mnuPrintCheque.Name = "mnuPrintCheque";
            this.mnuPrintCheque.Size = new System.Drawing.Size(218, 22);
            this.mnuPrintCheque.Text = "Print Cheques";
            this.mnuPrintCheque.Click += new System.EventHandler(this.mnuPrintCheque_Click);
            // 
            // mnuManualCheque
            // 
            this.mnuManualCheque.Name = "mnuManualCheque";
            this.mnuManualCheque.Size = new System.Drawing.Size(218, 22);
            this.mnuManualCheque.Text = "Manual Cheques";
            this.mnuManualCheque.Click += new System.EventHandler(this.mnuManualCheque_Click);
            // 
            // mnuCancellationOfCheque
            // 
            this.mnuCancellationOfCheque.Name = "mnuCancellationOfCheque";
            this.mnuCancellationOfCheque.Size = new System.Drawing.Size(218, 22);
            this.mnuCancellationOfCheque.Text = "Cheque Cancel / Restore";
            this.mnuCancellationOfCheque.Click += new System.EventHandler(this.mnuCancellationOfCheque_Click);
            // 
            // mnuModifyChequeNo
            // 
            this.mnuModifyChequeNo.Name = "mnuModifyChequeNo";
            this.mnuModifyChequeNo.Size = new System.Drawing.Size(218, 22);
            this.mnuModifyChequeNo.Text = "Modify Cheque No.";
            this.mnuModifyChequeNo.Click += new System.EventHandler(this.mnuModifyChequeNo_Click);
            // 
            // mnuSepModifyChqCheque
            // 
            this.mnuSepModifyChqCheque.Name = "mnuSepModifyChqCheque";
            this.mnuSepModifyChqCheque.Size = new System.Drawing.Size(215, 6);
            // 
            // mnuPrintEMICheques
            // 
            this.mnuPrintEMICheques.Name = "mnuPrintEMICheques";
            this.mnuPrintEMICheques.Size = new System.Drawing.Size(218, 22);
            this.mnuPrintEMICheques.Text = "Print EMI Cheques";
            this.mnuPrintEMICheques.Click += new System.EventHandler(this.mnuPrintEMICheques_Click);
            // 
            // mnuSepEMICheque
            // 
            this.mnuSepEMICheque.Name = "mnuSepEMICheque";
            this.mnuSepEMICheque.Size = new System.Drawing.Size(215, 6);
            // 
            // mnuBatchPrinting
            // 
            this.mnuBatchPrinting.Name = "mnuBatchPrinting";
            this.mnuBatchPrinting.Size = new System.Drawing.Size(218, 22);
            this.mnuBatchPrinting.Text = "Batch Printing";
            this.mnuBatchPrinting.Click += new System.EventHandler(this.mnuBatchPrinting_Click);
            // 
            // mnuChequeBulkPrinting
            // 
            this.mnuChequeBulkPrinting.Name = "mnuChequeBulkPrinting";
            this.mnuChequeBulkPrinting.Size = new System.Drawing.Size(218, 22);
            this.mnuChequeBulkPrinting.Text = "Excel Bulk Printing";
            this.mnuChequeBulkPrinting.Click += new System.EventHandler(this.mnuChequeBulkPrinting_Click);
            // 
            // mnuSepIncompleteCheque
            // 
            this.mnuSepIncompleteCheque.Name = "mnuSepIncompleteCheque";
            this.mnuSepIncompleteCheque.Size = new System.Drawing.Size(215, 6);
            // 
            // mnuIncompleteCheques
            // 
            this.mnuIncompleteCheques.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintManualIncompleteCheques,
            this.mnuUpdationIncompleteCheques});
            this.mnuIncompleteCheques.Name = "mnuIncompleteCheques";
            this.mnuIncompleteCheques.Size = new System.Drawing.Size(218, 22);
            this.mnuIncompleteCheques.Text = "Incomplete Cheques";
            // 
            // mnuPrintManualIncompleteCheques
            // 
            this.mnuPrintManualIncompleteCheques.Name = "mnuPrintManualIncompleteCheques";
            this.mnuPrintManualIncompleteCheques.Size = new System.Drawing.Size(146, 22);
            this.mnuPrintManualIncompleteCheques.Text = "Preparation";
            this.mnuPrintManualIncompleteCheques.Click += new System.EventHandler(this.mnuPrintManualIncompleteCheques_Click);
            // 
            // mnuUpdationIncompleteCheques
            // 
            this.mnuUpdationIncompleteCheques.Name = "mnuUpdationIncompleteCheques";
            this.mnuUpdationIncompleteCheques.Size = new System.Drawing.Size(146, 22);
            this.mnuUpdationIncompleteCheques.Text = "Updation";
            this.mnuUpdationIncompleteCheques.Click += new System.EventHandler(this.mnuUpdationIncompleteCheques_Click);
            // 
            // mnuSepRecordChequesCleared
            // 
            this.mnuSepRecordChequesCleared.Name = "mnuSepRecordChequesCleared";
            this.mnuSepRecordChequesCleared.Size = new System.Drawing.Size(215, 6);
            this.mnuSepRecordChequesCleared.Visible = false;
            // 
            // mnuRecordChequesCleared
            // 
            this.mnuRecordChequesCleared.Name = "mnuRecordChequesCleared";
            this.mnuRecordChequesCleared.Size = new System.Drawing.Size(218, 22);
            this.mnuRecordChequesCleared.Text = "Clearing of Cheques";
            this.mnuRecordChequesCleared.Visible = false;
            this.mnuRecordChequesCleared.Click += new System.EventHandler(this.mnuRecordChequesCleared_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChequeIssueRegister,
            this.mnuPayeeWiseChequeIssueRegister,
            this.mnuSepChequeIssueRegister,
            this.mnuChequeBookWiseSummary,
            this.mnuChequeBookWiseDetail,
            this.mnuSepChequeBkDetail,
            this.mnuListofCancelledCheques,
            this.mnuListofManualCheques,
            this.mnuListofPostdatedCheques,
            this.mnuSepCancelledCheques,
            this.mnuBulkPrintingReport,
            this.mnuSepBulkChequePrinting,
            this.listingReportToolStripMenuItem,
            this.mnuSepListingRpt,
            this.mnuQueryReport,
            this.mnuSepQryRpt,
            this.mnuLogReport,
            this.mnuSepIncompleteUpdatedChequesIssueRegister,
            this.mnuIncompleteUpdatedChequesIssueRegister,
            this.mnuSepClearUnclearRegister,
            this.mnuClearUnclearRegister,
            this.mnuSepPayeeGroupChequeIssueRegister,
            this.mnuPayeeGroupChequeIssueRegister});
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(63, 20);
            this.mnuReports.Text = "&Reports";
            // 
            // mnuChequeIssueRegister
            // 
            this.mnuChequeIssueRegister.Name = "mnuChequeIssueRegister";
            this.mnuChequeIssueRegister.Size = new System.Drawing.Size(342, 22);
            this.mnuChequeIssueRegister.Text = "Cheque Issue Register";
            this.mnuChequeIssueRegister.Click += new System.EventHandler(this.mnuChequeIssueRegister_Click);
            // 
            // mnuPayeeWiseChequeIssueRegister
            // 
            this.mnuPayeeWiseChequeIssueRegister.Name = "mnuPayeeWiseChequeIssueRegister";
            this.mnuPayeeWiseChequeIssueRegister.Size = new System.Drawing.Size(342, 22);
            this.mnuPayeeWiseChequeIssueRegister.Text = "Payee Cheque Issue Register";
            this.mnuPayeeWiseChequeIssueRegister.Click += new System.EventHandler(this.mnuPayeeWiseChequeIssueRegister_Click);
            // 
            // mnuSepChequeIssueRegister
            // 
            this.mnuSepChequeIssueRegister.Name = "mnuSepChequeIssueRegister";
            this.mnuSepChequeIssueRegister.Size = new System.Drawing.Size(339, 6);
            // 
            // mnuChequeBookWiseSummary
            // 
            this.mnuChequeBookWiseSummary.Name = "mnuChequeBookWiseSummary";
            this.mnuChequeBookWiseSummary.Size = new System.Drawing.Size(342, 22);
            this.mnuChequeBookWiseSummary.Text = "Cheque Book Summary";
            this.mnuChequeBookWiseSummary.Click += new System.EventHandler(this.mnuChequeBookWiseSummary_Click);
            // 
            // mnuChequeBookWiseDetail
            // 
            this.mnuChequeBookWiseDetail.Name = "mnuChequeBookWiseDetail";
            this.mnuChequeBookWiseDetail.Size = new System.Drawing.Size(342, 22);
            this.mnuChequeBookWiseDetail.Text = "Cheque Book Detail";
            this.mnuChequeBookWiseDetail.Click += new System.EventHandler(this.mnuChequeBookWiseDetail_Click);
            // 
            // mnuSepChequeBkDetail
            // 
            this.mnuSepChequeBkDetail.Name = "mnuSepChequeBkDetail";
            this.mnuSepChequeBkDetail.Size = new System.Drawing.Size(339, 6);
            // 
            // mnuListofCancelledCheques
            // 
            this.mnuListofCancelledCheques.Name = "mnuListofCancelledCheques";
            this.mnuListofCancelledCheques.Size = new System.Drawing.Size(342, 22);
            this.mnuListofCancelledCheques.Text = "List of Cancelled Cheques";
            this.mnuListofCancelledCheques.Click += new System.EventHandler(this.mnuListofCancelledCheques_Click);
            // 
            // mnuListofManualCheques
            // 
            this.mnuListofManualCheques.Name = "mnuListofManualCheques";
            this.mnuListofManualCheques.Size = new System.Drawing.Size(342, 22);
            this.mnuListofManualCheques.Text = "List of Manual Cheques";
            this.mnuListofManualCheques.Click += new System.EventHandler(this.mnuListofManualCheques_Click);
            // 
            // mnuListofPostdatedCheques
            // 
            this.mnuListofPostdatedCheques.Name = "mnuListofPostdatedCheques";
            this.mnuListofPostdatedCheques.Size = new System.Drawing.Size(342, 22);
            this.mnuListofPostdatedCheques.Text = "List of Post Dated Cheques";
            this.mnuListofPostdatedCheques.Click += new System.EventHandler(this.mnuListofPostdatedCheques_Click);
            // 
            // mnuSepCancelledCheques
            // 
            this.mnuSepCancelledCheques.Name = "mnuSepCancelledCheques";
            this.mnuSepCancelledCheques.Size = new System.Drawing.Size(339, 6);
            // 
            // mnuBulkPrintingReport
            // 
            this.mnuBulkPrintingReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEMIPrinting,
            this.mnuBatchPrintingReport,
            this.mnuListofChequesPrintedFromBatch,
            this.mnuExcelPrinting});
            this.mnuBulkPrintingReport.Name = "mnuBulkPrintingReport";
            this.mnuBulkPrintingReport.Size = new System.Drawing.Size(342, 22);
            this.mnuBulkPrintingReport.Text = "Bulk Cheque Printing";
            // 
            // mnuEMIPrinting
            // 
            this.mnuEMIPrinting.Name = "mnuEMIPrinting";
            this.mnuEMIPrinting.Size = new System.Drawing.Size(158, 22);
            this.mnuEMIPrinting.Text = "EMI Cheques";
            this.mnuEMIPrinting.Click += new System.EventHandler(this.mnuEMIPrinting_Click);
            // 
            // mnuBatchPrintingReport
            // 
            this.mnuBatchPrintingReport.Name = "mnuBatchPrintingReport";
            this.mnuBatchPrintingReport.Size = new System.Drawing.Size(158, 22);
            this.mnuBatchPrintingReport.Text = "Batch Printing";
            this.mnuBatchPrintingReport.Click += new System.EventHandler(this.mnuBatchPrintingReport_Click);
            // 
            // mnuListofChequesPrintedFromBatch
            // 
            this.mnuListofChequesPrintedFromBatch.Name = "mnuListofChequesPrintedFromBatch";
            this.mnuListofChequesPrintedFromBatch.Size = new System.Drawing.Size(158, 22);
            this.mnuListofChequesPrintedFromBatch.Text = "Batch Report";
            this.mnuListofChequesPrintedFromBatch.Click += new System.EventHandler(this.mnuListofChequesPrintedFromBatch_Click);
            // 
            // mnuExcelPrinting
            // 
            this.mnuExcelPrinting.Name = "mnuExcelPrinting";
            this.mnuExcelPrinting.Size = new System.Drawing.Size(158, 22);
            this.mnuExcelPrinting.Text = "Excel Printing";
            this.mnuExcelPrinting.Click += new System.EventHandler(this.mnuExcelPrinting_Click);
            // 
            // mnuSepBulkChequePrinting
            // 
            this.mnuSepBulkChequePrinting.Name = "mnuSepBulkChequePrinting";
            this.mnuSepBulkChequePrinting.Size = new System.Drawing.Size(339, 6);
            // 
            // listingReportToolStripMenuItem
            // 
            this.listingReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAccountDetailsList,
            this.mnuPayeeDetailsList,
            this.mnuPayeeBatchList});
            this.listingReportToolStripMenuItem.Name = "listingReportToolStripMenuItem";
            this.listingReportToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
            this.listingReportToolStripMenuItem.Text = "Listing Report";
            // 
            // mnuAccountDetailsList
            // 
            this.mnuAccountDetailsList.Name = "mnuAccountDetailsList";
            this.mnuAccountDetailsList.Size = new System.Drawing.Size(167, 22);
            this.mnuAccountDetailsList.Text = "Account Details";
            this.mnuAccountDetailsList.Click += new System.EventHandler(this.mnuAccountDetailsList_Click);
            // 
            // mnuPayeeDetailsList
            // 
            this.mnuPayeeDetailsList.Name = "mnuPayeeDetailsList";
            this.mnuPayeeDetailsList.Size = new System.Drawing.Size(167, 22);
            this.mnuPayeeDetailsList.Text = "Payee Details";
            this.mnuPayeeDetailsList.Click += new System.EventHandler(this.mnuPayeeDetailsList_Click);
            // 
            // mnuPayeeBatchList
            // 
            this.mnuPayeeBatchList.Name = "mnuPayeeBatchList";
            this.mnuPayeeBatchList.Size = new System.Drawing.Size(167, 22);
            this.mnuPayeeBatchList.Text = "Payee Batch";
            this.mnuPayeeBatchList.Click += new System.EventHandler(this.mnuPayeeBatchList_Click);
            // 
            // mnuSepListingRpt
            // 
            this.mnuSepListingRpt.Name = "mnuSepListingRpt";
            this.mnuSepListingRpt.Size = new System.Drawing.Size(339, 6);
            // 
            // mnuQueryReport
            // 
            this.mnuQueryReport.Name = "mnuQueryReport";
            this.mnuQueryReport.Size = new System.Drawing.Size(342, 22);
            this.mnuQueryReport.Text = "Query Report";
            this.mnuQueryReport.Click += new System.EventHandler(this.mnuQueryReport_Click);
            // 
            // mnuSepQryRpt
            // 
            this.mnuSepQryRpt.Name = "mnuSepQryRpt";
            this.mnuSepQryRpt.Size = new System.Drawing.Size(339, 6);
            // 
            // mnuLogReport
            // 
            this.mnuLogReport.Name = "mnuLogReport";
            this.mnuLogReport.Size = new System.Drawing.Size(342, 22);
            this.mnuLogReport.Text = "Exception Report";
            this.mnuLogReport.Click += new System.EventHandler(this.mnuLogReport_Click);
            // 
            // mnuSepIncompleteUpdatedChequesIssueRegister
            // 
            this.mnuSepIncompleteUpdatedChequesIssueRegister.Name = "mnuSepIncompleteUpdatedChequesIssueRegister";
            this.mnuSepIncompleteUpdatedChequesIssueRegister.Size = new System.Drawing.Size(339, 6);
            // 
            // mnuIncompleteUpdatedChequesIssueRegister
            // 
            this.mnuIncompleteUpdatedChequesIssueRegister.Name = "mnuIncompleteUpdatedChequesIssueRegister";
            this.mnuIncompleteUpdatedChequesIssueRegister.Size = new System.Drawing.Size(342, 22);
            this.mnuIncompleteUpdatedChequesIssueRegister.Text = "Incomplete / Updated Cheques - Issue Register";
            this.mnuIncompleteUpdatedChequesIssueRegister.Click += new System.EventHandler(this.mnuIncompleteUpdatedChequesIssueRegister_Click);
            // 
            // mnuSepClearUnclearRegister
            // 
            this.mnuSepClearUnclearRegister.Name = "mnuSepClearUnclearRegister";
            this.mnuSepClearUnclearRegister.Size = new System.Drawing.Size(339, 6);
            this.mnuSepClearUnclearRegister.Visible = false;
            // 
            // mnuClearUnclearRegister
            // 
            this.mnuClearUnclearRegister.Name = "mnuClearUnclearRegister";
            this.mnuClearUnclearRegister.Size = new System.Drawing.Size(342, 22);
            this.mnuClearUnclearRegister.Text = "Cleared / Uncleared Cheque Listing";
            this.mnuClearUnclearRegister.Visible = false;
            this.mnuClearUnclearRegister.Click += new System.EventHandler(this.mnuClearUnclearRegister_Click);
            // 
            // mnuSepPayeeGroupChequeIssueRegister
            // 
            this.mnuSepPayeeGroupChequeIssueRegister.Name = "mnuSepPayeeGroupChequeIssueRegister";
            this.mnuSepPayeeGroupChequeIssueRegister.Size = new System.Drawing.Size(339, 6);
            this.mnuSepPayeeGroupChequeIssueRegister.Visible = false;
            // 
            // mnuPayeeGroupChequeIssueRegister
            // 
            this.mnuPayeeGroupChequeIssueRegister.Name = "mnuPayeeGroupChequeIssueRegister";
            this.mnuPayeeGroupChequeIssueRegister.Size = new System.Drawing.Size(342, 22);
            this.mnuPayeeGroupChequeIssueRegister.Text = "Payee Group Cheque Issue Register";
            this.mnuPayeeGroupChequeIssueRegister.Visible = false;
            this.mnuPayeeGroupChequeIssueRegister.Click += new System.EventHandler(this.mnupPayeeGroupChequeIssueRegister_Click);
            // 
            // mnuUtilities
            // 
            this.mnuUtilities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBackupRestore,
            this.toolStripSeparator1,
            this.mnuCalculator,
            this.toolStripSeparator8,
            this.mnuPrintSetup,
            this.toolStripSeparator7,
            this.mnuSettings,
            this.mnuSepClientManagement,
            this.mnuUnregisterUsers,
            this.toolStripSeparator15,
            this.mnuUpdateNow});
            this.mnuUtilities.Name = "mnuUtilities";
            this.mnuUtilities.Size = new System.Drawing.Size(60, 20);
            this.mnuUtilities.Text = "Utilities";
            // 
            // mnuBackupRestore
            // 
            this.mnuBackupRestore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBackup,
            this.mnuRestore,
            this.mnuCompressDatabase,
            this.mnuSepUnlock,
            this.mnuKillUserProcess,
            this.mnuUnregisterSoftware});
            this.mnuBackupRestore.Name = "mnuBackupRestore";
            this.mnuBackupRestore.Size = new System.Drawing.Size(189, 22);
            this.mnuBackupRestore.Text = "Tasks";
            // 
            // mnuBackup
            // 
            this.mnuBackup.Name = "mnuBackup";
            this.mnuBackup.Size = new System.Drawing.Size(220, 22);
            this.mnuBackup.Text = "Backup";
            this.mnuBackup.Click += new System.EventHandler(this.mnuBackup_Click);
            // 
            // mnuRestore
            // 
            this.mnuRestore.Name = "mnuRestore";
            this.mnuRestore.Size = new System.Drawing.Size(220, 22);
            this.mnuRestore.Text = "Restore";
            this.mnuRestore.Click += new System.EventHandler(this.mnuRestore_Click);
            // 
            // mnuCompressDatabase
            // 
            this.mnuCompressDatabase.Name = "mnuCompressDatabase";
            this.mnuCompressDatabase.Size = new System.Drawing.Size(220, 22);
            this.mnuCompressDatabase.Text = "Optimize Database";
            this.mnuCompressDatabase.Click += new System.EventHandler(this.mnuCompressDatabase_Click);
            // 
            // mnuSepUnlock
            // 
            this.mnuSepUnlock.Name = "mnuSepUnlock";
            this.mnuSepUnlock.Size = new System.Drawing.Size(217, 6);
            // 
            // mnuKillUserProcess
            // 
            this.mnuKillUserProcess.Name = "mnuKillUserProcess";
            this.mnuKillUserProcess.Size = new System.Drawing.Size(220, 22);
            this.mnuKillUserProcess.Text = "Unlock All Cheque Books";
            this.mnuKillUserProcess.Click += new System.EventHandler(this.mnuKillUserProcess_Click);
            // 
            // mnuUnregisterSoftware
            // 
            this.mnuUnregisterSoftware.Name = "mnuUnregisterSoftware";
            this.mnuUnregisterSoftware.Size = new System.Drawing.Size(220, 22);
            this.mnuUnregisterSoftware.Text = "Unregister Software";
            this.mnuUnregisterSoftware.Visible = false;
            this.mnuUnregisterSoftware.Click += new System.EventHandler(this.mnuUnregisterSoftware_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuCalculator
            // 
            this.mnuCalculator.Name = "mnuCalculator";
            this.mnuCalculator.Size = new System.Drawing.Size(189, 22);
            this.mnuCalculator.Text = "Calculator";
            this.mnuCalculator.Click += new System.EventHandler(this.mnuCalculator_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuPrintSetup
            // 
            this.mnuPrintSetup.Name = "mnuPrintSetup";
            this.mnuPrintSetup.Size = new System.Drawing.Size(189, 22);
            this.mnuPrintSetup.Text = "Print Setup";
            this.mnuPrintSetup.Click += new System.EventHandler(this.mnuPrintSetup_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuSettings
            // 
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(189, 22);
            this.mnuSettings.Text = "Preferences";
            this.mnuSettings.Click += new System.EventHandler(this.mnuSettings_Click);
            // 
            // mnuSepClientManagement
            // 
            this.mnuSepClientManagement.Name = "mnuSepClientManagement";
            this.mnuSepClientManagement.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuUnregisterUsers
            // 
            this.mnuUnregisterUsers.Name = "mnuUnregisterUsers";
            this.mnuUnregisterUsers.Size = new System.Drawing.Size(189, 22);
            this.mnuUnregisterUsers.Text = "Client Management";
            this.mnuUnregisterUsers.Click += new System.EventHandler(this.mnuUnregisterUsers_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuUpdateNow
            // 
            this.mnuUpdateNow.Name = "mnuUpdateNow";
            this.mnuUpdateNow.Size = new System.Drawing.Size(189, 22);
            this.mnuUpdateNow.Text = "Update Now";
            this.mnuUpdateNow.Click += new System.EventHandler(this.mnuUpdateNow_Click);
            // 
            // mnuWindows
            // 
            this.mnuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCloseAll});
            this.mnuWindows.Name = "mnuWindows";
            this.mnuWindows.ShortcutKeyDisplayString = "Test - 1";
            this.mnuWindows.Size = new System.Drawing.Size(70, 20);
            this.mnuWindows.Text = "&Windows";
            this.mnuWindows.Visible = false;
            // 
            // mnuCloseAll
            // 
            this.mnuCloseAll.Name = "mnuCloseAll";
            this.mnuCloseAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X;
            this.mnuCloseAll.Size = new System.Drawing.Size(192, 22);
            this.mnuCloseAll.Text = "C&lose All";
            this.mnuCloseAll.Click += new System.EventHandler(this.mnuCloseAll_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHSep10,
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(43, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Visible = false;
            // 
            // mnuHSep10
            // 
            this.mnuHSep10.Name = "mnuHSep10";
            this.mnuHSep10.Size = new System.Drawing.Size(124, 6);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(127, 22);
            this.mnuHelpAbout.Text = "&About ...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(38, 20);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuUpdatedDate
            // 
            this.mnuUpdatedDate.ForeColor = System.Drawing.Color.FromArgb(0, 93, 163);
            this.mnuUpdatedDate.Name = "mnuUpdatedDate";
            this.mnuUpdatedDate.Padding = new System.Windows.Forms.Padding(100, 0, 4, 0);
            this.mnuUpdatedDate.ShowShortcutKeys = false;
            this.mnuUpdatedDate.Size = new System.Drawing.Size(184, 20);
            this.mnuUpdatedDate.Tag = "";
            this.mnuUpdatedDate.Text = "UpdatedDate";
            this.mnuUpdatedDate.ToolTipText = "Last Updated Date";
            this.mnuUpdatedDate.Visible = false;
            // 
            // mnuSerialNo
            // 
            this.mnuSerialNo.ForeColor = System.Drawing.Color.FromArgb(0, 93, 163);
            this.mnuSerialNo.Name = "mnuSerialNo";
            this.mnuSerialNo.Size = new System.Drawing.Size(70, 20);
            this.mnuSerialNo.Text = "Serial No.";
            this.mnuSerialNo.Visible = false;
            // 
            // stbMessage
            // 
            this.stbMessage.BackColor = System.Drawing.Color.FromArgb(53, 127, 182);
            this.stbMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbText,
            this.sbLTD,
            this.sbFAYear,
            this.sbBranchName,
            this.sbServer,
            this.sbDatabase,
            this.sbUser,
            this.sbProgressBar,
            this.sbDate});
            this.stbMessage.Location = new System.Drawing.Point(0, 528);
            this.stbMessage.Name = "stbMessage";
            this.stbMessage.ShowItemToolTips = true;
            this.stbMessage.Size = new System.Drawing.Size(804, 25);
            this.stbMessage.TabIndex = 6;
            this.stbMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stbMessage_MouseMove);
            // 
            // sbText
            // 
            this.sbText.BackColor = System.Drawing.Color.FromArgb(53, 127, 182);
            this.sbText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbText.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbText.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sbText.ForeColor = System.Drawing.Color.Gold;
            this.sbText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbText.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.sbText.IsLink = true;
            this.sbText.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.sbText.LinkColor = System.Drawing.Color.Gold;
            this.sbText.Name = "sbText";
            this.sbText.Size = new System.Drawing.Size(206, 20);
            this.sbText.Spring = true;
            this.sbText.Text = "http://www.vendor.example/";
            this.sbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbText.Click += new System.EventHandler(this.sbText_Click);
            // 
            // sbLTD
            // 
            this.sbLTD.BackColor = System.Drawing.Color.FromArgb(53, 127, 182);
            this.sbLTD.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbLTD.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sbLTD.ForeColor = System.Drawing.Color.FromArgb(255, 242, 0);
            this.sbLTD.IsLink = true;
            this.sbLTD.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.sbLTD.LinkColor = System.Drawing.Color.FromArgb(255, 242, 0);
            this.sbLTD.Name = "sbLTD";
            this.sbLTD.Size = new System.Drawing.Size(206, 20);
            this.sbLTD.Spring = true;
            this.sbLTD.Text = "info@vendor.example";
            this.sbLTD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLTD.Click += new System.EventHandler(this.sbLTD_Click);
            // 
            // sbFAYear
            // 
            this.sbFAYear.BackColor = System.Drawing.Color.Transparent;
            this.sbFAYear.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbFAYear.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbFAYear.ForeColor = System.Drawing.Color.FromArgb(255, 242, 0);
            this.sbFAYear.Name = "sbFAYear";
            this.sbFAYear.Size = new System.Drawing.Size(206, 20);
            this.sbFAYear.Spring = true;
            this.sbFAYear.Text = "Helpline : +00-00-55501234, 55505678";
            this.sbFAYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbBranchName
            // 
            this.sbBranchName.BackColor = System.Drawing.Color.Transparent;
            this.sbBranchName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbBranchName.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbBranchName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbBranchName.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbBranchName.ForeColor = System.Drawing.Color.Lime;
            this.sbBranchName.Image = resources.GetObject("sbBranchName.Image") as System.Drawing.Image;
            this.sbBranchName.Name = "sbBranchName";
            this.sbBranchName.Size = new System.Drawing.Size(20, 20);
            this.sbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbBranchName.MouseLeave += new System.EventHandler(this.sbBranchName_MouseLeave);
            this.sbBranchName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sbBranchName_MouseMove);
            // 
            // sbServer
            // 
            this.sbServer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbServer.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbServer.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sbServer.ForeColor = System.Drawing.Color.Cyan;
            this.sbServer.Name = "sbServer";
            this.sbServer.Size = new System.Drawing.Size(4, 20);
            this.sbServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbDatabase
            // 
            this.sbDatabase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbDatabase.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDatabase.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbDatabase.ForeColor = System.Drawing.Color.Cyan;
            this.sbDatabase.Name = "sbDatabase";
            this.sbDatabase.Size = new System.Drawing.Size(4, 20);
            this.sbDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbUser
            // 
            this.sbUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sbUser.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbUser.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbUser.ForeColor = System.Drawing.Color.Cyan;
            this.sbUser.Name = "sbUser";
            this.sbUser.Size = new System.Drawing.Size(4, 20);
            // 
            // sbProgressBar
            // 
            this.sbProgressBar.ForeColor = System.Drawing.Color.Cyan;
            this.sbProgressBar.Name = "sbProgressBar";
            this.sbProgressBar.Size = new System.Drawing.Size(100, 19);
            // 
            // sbDate
            // 
            this.sbDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.sbDate.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDate.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbDate.ForeColor = System.Drawing.Color.Cyan;
            this.sbDate.Name = "sbDate";
            this.sbDate.Size = new System.Drawing.Size(4, 20);
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // tmrConn
            // 
            this.tmrConn.Enabled = true;
            this.tmrConn.Tick += new System.EventHandler(this.tmrConn_Tick);
            // 
            // mdiChequePrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(804, 553);
            this.Controls.Add(this.stbMessage);
            this.Controls.Add(this.menuStrip);
            this.Icon = resources.GetObject("$this.Icon") as System.Drawing.Icon;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "mdiChequePrinting";
            this.Text = "VeldaRa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.mdiChequePrinting_Load);
            this.Activated += new System.EventHandler(this.mdiChequePrinting_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiChequePrinting_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.stbMessage.ResumeLayout(false);
            this.stbMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuWindows;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseAll;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        public System.Windows.Forms.ToolTip ToolTipCustom;
        public System.Windows.Forms.StatusStrip stbMessage;
        private System.Windows.Forms.ToolStripStatusLabel sbText;
        private System.Windows.Forms.ToolStripStatusLabel sbServer;
        private System.Windows.Forms.ToolStripStatusLabel sbDatabase;
        private System.Windows.Forms.ToolStripStatusLabel sbUser;
        private System.Windows.Forms.ToolStripProgressBar sbProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel sbDate;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripStatusLabel sbBranchName;
        private System.Windows.Forms.ToolStripStatusLabel sbFAYear;
        private System.Windows.Forms.ToolStripSeparator mnuHSep10;
        private System.Windows.Forms.ToolStripMenuItem mnuMasterEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuBankMaster;
        private System.Windows.Forms.ToolStripSeparator mnuToolStripMasterEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuUserMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuTransactionEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuPayeeMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuChequeBookEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuChequeDesign;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintCheque;
        private System.Windows.Forms.ToolStripStatusLabel sbLTD;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem mnuChequeIssueRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuPayeeWiseChequeIssueRegister;
        private System.Windows.Forms.ToolStripSeparator mnuSepChequeIssueRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuChequeBookWiseSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuChequeBookWiseDetail;
        private System.Windows.Forms.ToolStripSeparator mnuSepChequeBkDetail;
        private System.Windows.Forms.ToolStripMenuItem mnuListofCancelledCheques;
        private System.Windows.Forms.ToolStripMenuItem mnuListofManualCheques;
        private System.Windows.Forms.ToolStripMenuItem mnuListofPostdatedCheques;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintEMICheques;
        private System.Windows.Forms.ToolStripSeparator mnuSepChequeBk;
        private System.Windows.Forms.ToolStripSeparator mnuSepModifyChqCheque;
        private System.Windows.Forms.ToolStripMenuItem mnuManualCheque;
        public System.Windows.Forms.ToolStripSeparator mnuSepIncompleteCheque;
        private System.Windows.Forms.ToolStripMenuItem mnuCancellationOfCheque;
        private System.Windows.Forms.ToolStripMenuItem mnuModifyChequeNo;
        private System.Windows.Forms.ToolStripSeparator mnuSepPayeeDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuChequeBulkPrinting;
        private System.Windows.Forms.ToolStripMenuItem mnuBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdatedDate;
        private System.Windows.Forms.ToolStripSeparator mnuSepBulkChequePrinting;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryReport;
        private System.Windows.Forms.ToolStripSeparator mnuSepListingRpt;
        private System.Windows.Forms.ToolStripMenuItem listingReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAccountDetailsList;
        private System.Windows.Forms.ToolStripMenuItem mnuPayeeDetailsList;
        private System.Windows.Forms.ToolStripMenuItem mnuPayeeBatchList;
        private System.Windows.Forms.ToolStripSeparator mnuSepQryRpt;
        private System.Windows.Forms.ToolStripMenuItem mnuLogReport;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchPrinting;
        private System.Windows.Forms.ToolStripMenuItem mnuAccountSetupNew;
        private System.Windows.Forms.ToolStripSeparator mnuSepEMICheque;
        private System.Windows.Forms.ToolStripSeparator mnuSepCancelledCheques;
        private System.Windows.Forms.ToolStripMenuItem mnuBulkPrintingReport;
        private System.Windows.Forms.ToolStripMenuItem mnuEMIPrinting;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchPrintingReport;
        private System.Windows.Forms.ToolStripMenuItem mnuListofChequesPrintedFromBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuExcelPrinting;
        public System.Windows.Forms.ToolStripMenuItem mnuIncompleteCheques;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintManualIncompleteCheques;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdationIncompleteCheques;
        public System.Windows.Forms.ToolStripSeparator mnuSepIncompleteUpdatedChequesIssueRegister;
        public System.Windows.Forms.ToolStripMenuItem mnuIncompleteUpdatedChequesIssueRegister;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.ToolStripMenuItem mnuSerialNo;
        private System.Windows.Forms.ToolStripMenuItem mnuUtilities;
        private System.Windows.Forms.ToolStripMenuItem mnuBackupRestore;
        private System.Windows.Forms.ToolStripMenuItem mnuBackup;
        private System.Windows.Forms.ToolStripMenuItem mnuRestore;
        private System.Windows.Forms.ToolStripMenuItem mnuCompressDatabase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuCalculator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateNow;
        private System.Windows.Forms.Timer tmrConn;
        public System.Windows.Forms.ToolStripSeparator mnuSepRecordChequesCleared;
        private System.Windows.Forms.ToolStripMenuItem mnuRecordChequesCleared;
        public System.Windows.Forms.ToolStripSeparator mnuSepClearUnclearRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuClearUnclearRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuPayeeGroup;
        private System.Windows.Forms.ToolStripSeparator mnuSepBankName;
        public System.Windows.Forms.ToolStripSeparator mnuSepPayeeGroupChequeIssueRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuPayeeGroupChequeIssueRegister;
        private System.Windows.Forms.ToolStripSeparator mnuSepUnlock;
        private System.Windows.Forms.ToolStripMenuItem mnuKillUserProcess;
        private System.Windows.Forms.ToolStripMenuItem mnuUnregisterSoftware;
        private System.Windows.Forms.ToolStripSeparator mnuSepClientManagement;
        private System.Windows.Forms.ToolStripMenuItem mnuUnregisterUsers;
    }
}
