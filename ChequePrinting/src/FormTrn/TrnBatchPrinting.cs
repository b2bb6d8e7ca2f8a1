/*
 * Runs the first steps of batch cheque printing: a batch is picked, its payee rows are copied into
 * the stack print queue, and the user moves to the print tab with an account of the batch's
 * company. On load, the form checks a temporary cheque print table and the queue to choose the tab
 * that opens. A pending bulk print opens the print tab, and queued batch rows open the queue view
 * tab. The queued batch id is kept in lngBATCH_HEADER_ID for later label and count queries. On
 * client packages each queued row is stamped with this machine's name, and any other machine then
 * gets the empty and view buttons disabled.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;

using VB = Microsoft.VisualBasic;

using ChequePrinting;
using ChequePrinting.Classes;
using Microsoft.VisualBasic.Compatibility;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

using DataTable = System.Data.DataTable;

#endregion

namespace ChequePrinting.FormTrn
{
    #region TrnBatchPrinting

    public partial class TrnBatchPrinting : System.Windows.Forms.Form
    {
        #region Windows Locals

        public System.Windows.Forms.Label lblSearchMode;
        public System.Windows.Forms.Panel pnlHeader;
        public System.Windows.Forms.Panel pnlTitle;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.TabControl tbcBatchPrinting;
        private System.Windows.Forms.TabPage tbpPage1;
        private System.Windows.Forms.TabPage tbpPage2;
        private System.Windows.Forms.TabPage tbpPage3;
        private System.Windows.Forms.ComboBox cmbBatch;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button btnLoadRecordsBatch;
        private System.Windows.Forms.CheckBox chkDeletePayee;
        private System.Windows.Forms.TextBox txtSetGridTextView;
        /// <summary>
        /// Grid of the loaded batch on the first tab. The Enter key handler moves between its
        /// columns 3 and 5.
        /// </summary>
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
        /// <summary>
        /// Detail grid on the print tab. The load handler points it at column 8 when it resumes a
        /// pending bulk print.
        /// </summary>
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
        private System.Windows.Forms.TextBox txtChequesforPrintingView;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDeletedRecordsView;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtInQueueRecordsView;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAlreadyPrintedView;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTotalRecordsView;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox txtChequesforPrinting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDeletedRecords;
        private System.Windows.Forms.Label label2;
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
        private System.Windows.Forms.Label lblBatchTotalValue;
        private System.Windows.Forms.Label lblPrintTotalValue;
        private System.Windows.Forms.Button btnRePrint;
        private System.Windows.Forms.ErrorProvider Reprint;
        private System.Windows.Forms.Timer tmrLoginRefresh;

        #endregion

        #region Inherited Handles

        /// <summary>
        /// Every query, transaction and combo fill in this form goes through this service. Inserts
        /// and deletes are wrapped in J_BeginTransaction / J_Commit pairs.
        /// </summary>
        private ChequePrinting.Classes.DMLService dmlService = new DMLService();
        private ChequePrinting.Classes.CommonService cmnService = new CommonService();
        private ChequePrinting.Classes.DateService dtService = new DateService();
        /// <summary>
        /// Inside this class the simple name ChequePrinting finds this field before the namespace
        /// of the same name. So ChequePrinting.GetSetup() in the load handler calls this CP
        /// instance, while CP.T_... members are reached through the class.
        /// </summary>
        private ChequePrinting.Classes.CP ChequePrinting = new CP();
        private System.Windows.Forms.ToolTip ToolTip = new ToolTip();
        private System.Windows.Forms.ToolTip ToolTip1 = new ToolTip();
        private System.Data.DataSet dsetGridClone = new DataSet();
        #endregion

        #region Vb6 Locals

        private JAYA.VB.JVBCommon mainVB = new JAYA.VB.JVBCommon();
        /// <summary>
        /// Shared scratch buffer for SQL text. Each handler overwrites it before running its query,
        /// so its value only means something right after it is assigned.
        /// </summary>
        string strSQL;
        string strQuery;
        string strOrderBy;
        string[,] strMatrix = null;
        string[] strVariables = new string[10];
        string strCheckFields;
        string strFilterRecords;
        string strTempMode;
        bool blnModify = false;
        bool blnChecked;
        long lngSearchId;
        bool blnTextBox;
        bool blnMaskEditBox;
        bool blnButton;
        string[,] strArray;
        long lngLogHeaderId = 0;
        bool blnSearchAll = false;
        bool blnSearchGridAll = false;
        int intTempGridPosition = 0;
        int intTempViewGridPosition = 0;
        string strExcelPath = "";
        bool blnShowAccountHelp = true;
        bool blnShowPayeeHelp = true;
        bool blnShowChequeBookHelp = true;
        bool blnShowCompanyNameHelp = true;
        bool blnCancelPressed = false;
        bool blnLoopExit = true;
        bool blnChequeBookIdExit = true;
        string strCursorPosition = "";
        long lngChequeDesignId = 0;
        int lngBatchGridColumns = 6;
        int lngDetailGridColumns = 12;
        int intDetailGridHeight = 379;
        int intNoCancelData = 0;
        int intPrinted = 0;
        int intNotPrinted = 0;
        int intDamaged = 0;
        string strPayeeListWorksheet = "Payee List";
        /// <summary>
        /// Number of queued rows still to print. The load handler counts rows that are not deleted
        /// and not yet cheque-flagged, and the proceed handler also requires CHEQUE_AMOUNT &gt; 0,
        /// so the two counts can differ.
        /// </summary>
        long lngLoadedNoBatch = 0;
        long lngNoExcel = 0;
        string strErrorMessage = "";
        string strErrorWorksheetName = "Validation Error";
        string strNewPayeeWorkSheetName = "New Payees Found";
        /// <summary>
        /// Batch id read back from TRN_STACK_PRINT. It is set on form load and after a batch is
        /// loaded, and the view label and the proceed count query read it.
        /// </summary>
        long lngBATCH_HEADER_ID = 0;
        /// <summary>
        /// Cleared while the load handler places the grid text box and selects Save, then set again
        /// afterwards.
        /// </summary>
        bool blncmbConfirmVisible = false;
        #endregion

        #region Constructor & Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before any handler below touches a control. Each of these
        /// fields is null until it has run.
        /// </summary>
        public TrnBatchPrinting()
        {
            
            InitializeComponent();   
        }
        #endregion


        #region Form Events
        /// <summary>
        /// Chooses the starting tab. The print tab opens when a bulk print is pending in the
        /// temporary table, and the queue view tab opens when batch rows are already queued.
        /// Otherwise the form stays on the batch tab with the batch list filled and Proceed
        /// disabled.
        /// </summary>
        private void TrnBatchPrinting_Load(System.Object sender, System.EventArgs e)
        {
            IDataReader dr = null;
            try
            {

                GC.Collect();

                lblTitle.Text = "Batch Printing";
                lblMode.Text = "Step 1 of 3";
                lblSearchMode.Text = "Batch Mode";
                // Loads the CP setup before any query in this handler runs.
                ChequePrinting.GetSetup();

                strSQL = "SELECT DISTINCT BATCH_HEADER_ID FROM TRN_STACK_PRINT";
                // The scalar call yields the first column of the first row, so with one batch
                // queued it is that batch's id. Convert.ToString turns null or DBNull into an
                // empty string before J_ReturnInt32Value parses it.
                lngBATCH_HEADER_ID = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Summary figures are only computed when a positive batch id was found in the
                // queue.
                if (lngBATCH_HEADER_ID > 0)
                {
                    CalSummaryRecords();
                }

                setBatchDetailsGridRefresh(flxgrdBatchDetails);
                setBatchDetailsGridColumns(flxgrdBatchDetails);


                // Lists batch headers that are not hidden and have type 'B', shown as "identifier
                // -- company name" and ordered by identifier. The BATCH_HEADER_ID column is what
                // the handlers later read back with GetItemData as the batch id.
                strSQL = "SELECT TRN_BATCH_HEADER.BATCH_HEADER_ID,       " +
                        "TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER + ' -- ' + MST_COMPANY.COMPANY_NAME AS IDENTIFIER FROM   TRN_BATCH_HEADER,       " +
                        "MST_COMPANY WHERE  TRN_BATCH_HEADER.COMPANY_ID = MST_COMPANY.COMPANY_ID AND    " +
                        "TRN_BATCH_HEADER.HIDE = 0 AND    " +
                        "TRN_BATCH_HEADER.TYPE = 'B' ORDER BY TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER";

                dmlService.J_PopulateComboBox(strSQL, ref cmbBatch, J_ComboBoxSelectedIndex.YES);

                // Proceed stays disabled until btnLoadRecordsBatch_Click has copied a batch into
                // the queue and enabled it.
                this.btnProceedtoPrint.Enabled = false;
                this.btnProceedtoPrint.BackColor = Color.LightGray;

                //show the screen if it is Bulk Cheque printing
                //done to show the batch PAyee details screen

                if (dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_CHEQUE_PRINT) == true)
                {
                    // Counts pending rows that come from the stack queue (STACK_ID > 0) and not
                    // from EMI or Excel (both ids 0), and that are not flagged incomplete.
                    strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = 0 AND STACK_ID > 0 AND EXCEL_ID = 0 AND INCOMPLETE_FLAG = " + (int)JBoolean.False + "";
                    // Either the configured default module or at least one pending row sends the
                    // user straight to the print tab.
                    if (CP.T_pLoadDefaultModule == "BULK CHEQUE PRINT BATCH" || cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                    {
                        tbcBatchPrinting.SelectedTab = tbpPage2;
                        lblMode.Text = "Step 3 of 3";

                        // Fills the account list with every unblocked account. The proceed
                        // handler, by contrast, limits the list to the batch's company.
                        strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.BLOCK_ACCOUNT = " + (int)JBoolean.False + " ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";

                        dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, J_ComboBoxSelectedIndex.YES);

                        mskDefaultDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                        // Takes the cheque book id from the first pending row only, because the
                        // scalar call returns a single value.
                        long lngTempChequeBoookId = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_BOOK_HEADER_ID FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = 0 AND STACK_ID > 0 AND EXCEL_ID = 0 AND INCOMPLETE_FLAG = " + (int)JBoolean.False + "")));

                        // Finds the account that owns that cheque book, but only when neither the
                        // book nor the account is blocked. If either is blocked, no row is
                        // returned and the loop below does not run.
                        strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK,       TRN_CHEQUE_BOOK_HEADER WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = " + (int)JBoolean.False + " AND    MST_ACCOUNT.BLOCK_ACCOUNT = " + (int)JBoolean.False + " AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + lngTempChequeBoookId + "";

                        dr = dmlService.J_ExecSqlReturnReader(strSQL);

                        // A null reader ends the handler here, so the queue check further down is
                        // skipped as well.
                        if (dr == null)
                            return;

                        // The loop body ends in a return, so at most the first row is used. The
                        // reader is closed inside the body because the code after the loop is not
                        // reached on that path.
                        while (dr.Read())
                        {
                            // The flag is lowered only for the Text assignment and restored right
                            // after it.
                            blnShowCompanyNameHelp = false;
                            cmbAccount.Text = System.Convert.ToString(dr["ACCOUNT"]);
                            blnShowCompanyNameHelp = true;
                            dr.Close();
                            dr.Dispose();


                            // Lists the selected account's unblocked cheque books that still have
                            // empty leaves, ordered by header id. Each entry shows its starting
                            // number padded to six digits, e.g. 4521 as 004521, then " - " and the
                            // entry date in dd/MM/yyyy form.
                            strSQL = "SELECT CHEQUE_HEADER_ID,       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS " +
                                    "STARTING_CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " + System.Convert.ToInt32(VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " AND    EMPTY_LEAVES > 0 " +
                                    "AND    BLOCK_CHEQUE_BOOK = " + (int)JBoolean.False + " ORDER BY CHEQUE_HEADER_ID  ";

                            dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);

                            // The grid is loaded and the book preselected only when the list holds
                            // at least two entries.
                            if (cmbStartingChequeNo.Items.Count >= 2)
                            {
                                LoadDetailGrid(lngTempChequeBoookId);

                                // The text is built with the same expression as the list entries,
                                // so it matches the pending book's entry.
                                cmbStartingChequeNo.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS " +
                                    "STARTING_CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + lngTempChequeBoookId + ""));


                                // The confirm flag is off while the grid text box is placed at
                                // column 8 and Save is selected, and it is turned back on
                                // afterwards.
                                this.blncmbConfirmVisible = false;

                                flxgrdDetails.Col = 8;
                                setTextBoxInGrid();

                                BtnSave.Select();

                                this.blncmbConfirmVisible = true;
                            }
                            // Whether or not a book was preselected, the controls are cleared,
                            // focus goes to Save, and the queue check below is skipped.
                            ClearControls();
                            BtnSave.Focus();
                            return;
                        }
                        // Reached only when the account query returned no row.
                        dr.Close();
                        dr.Dispose();
                    }
                }

                //Code to check if there is any data regarding the batch
                // This is based on if the print command was fired and the main screen exited using the Home Button
                //During next start of the application this screen will be loaded.

                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, CP.T_ptblSTACK_PRINT, " BATCH_HEADER_ID > 0"))
                {
                    // Any queued row with a positive batch id means a batch was sent to printing
                    // earlier and is still waiting, so the queue view tab opens.
                    tbcBatchPrinting.SelectedTab = tbpPage3;

                    lblBatchView.Text = "";
                    // Uses the batch id read at the top of this handler to show the batch
                    // identifier.
                    lblBatchView.Text = "Loaded Batch : " + System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_HEADER_IDENTIFIER FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + "")) + " \n\n";

                    if (CP.T_pPackageType == T_ValidationCheck.T_CClientPackage)
                    {
                        string strSystemName = "";

                        // A client machine is named by the licensee name in its registry key, and
                        // a server uses the literal SERVER. These are the same values
                        // btnLoadRecordsBatch_Click stamps into MACHINE_SERIAL_NO.
                        if (CP.T_pClientServerMachine == CP.T_CCLIENT)
                            strSystemName = (string)cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName, T_RegistrationInfo.Licensee_Name.ToString());
                        else if (CP.T_pClientServerMachine == CP.T_CSERVER)
                            strSystemName = "SERVER";

                        // When the queue was stamped by another machine, this machine can only
                        // look at it. Emptying and viewing are disabled, and the other machine's
                        // name is added to the label.
                        if (System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DISTINCT MACHINE_SERIAL_NO FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + "")) != strSystemName)
                        {
                            btnEmptyQueueView.Enabled = false;
                            btnViewQueue.Enabled = false;

                            lblBatchView.Text = lblBatchView.Text +
                                    "from Machine : " + System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DISTINCT MACHINE_SERIAL_NO FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + "")) + " \n\n";
                        }
                    }

                    lblBatchView.Text = lblBatchView.Text + "The data for above batch is in queue for printing and the status is as under :- ";

                }
            }
            catch (Exception err)
            {

                // The message is shown and the reader is closed if one was opened before the
                // failure.
                cmnService.J_UserMessage(err.Message);
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
        }

        #endregion

        #region Batch Mode

        /// <summary>
        /// Copies the selected batch's detail rows into the stack print queue, stamps them with
        /// this machine's name on client packages, then fills the batch grid and totals and enables
        /// Proceed. The queue holds one batch at a time, so loading is refused while any queued row
        /// has a batch id.
        /// </summary>
        private void btnLoadRecordsBatch_Click(System.Object sender, System.EventArgs e)
        {
            
            try
            {

                ClearControls();

                // The queue test is repeated just before the insert, after the batch checks.
                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, CP.T_ptblSTACK_PRINT, " BATCH_HEADER_ID > 0") == true)
                {
                    cmnService.J_UserMessage("The Batch printing queue is not empty", MessageBoxIcon.Warning);
                    return;
                }

                // Index 0 is treated as no batch chosen, so only index 1 or higher passes.
                if (cmbBatch.SelectedIndex <= 0)
                {
                    cmnService.J_UserMessage("You will need to select a Batch");
                    cmbBatch.Select();
                    return;
                }

                // A batch with no detail rows is rejected before anything is written.
                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, CP.T_ptblBATCH_DETAIL, " BATCH_HEADER_ID =" + Convert.ToInt32(VB6.Support.GetItemData(cmbBatch, cmbBatch.SelectedIndex)) + "") == false)
                {
                    cmnService.J_UserMessage("There are no Payees under this Batch");
                    btnLoadRecordsBatch.Select();
                    return;
                }

                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, CP.T_ptblSTACK_PRINT, " BATCH_HEADER_ID > 0") == true)
                {
                    cmnService.J_UserMessage("The Batch printing queue is not empty", MessageBoxIcon.Warning);
                    return;
                }

                dmlService.J_BeginTransaction();
                // Only the batch, detail, payee and amount columns are copied. Every other queue
                // column is left out of the insert.
                strSQL = "INSERT INTO " + CP.T_ptblSTACK_PRINT + " (            BATCH_HEADER_ID,            BATCH_DETAIL_ID,            PAYEE_ID,            CHEQUE_AMOUNT)      SELECT BATCH_HEADER_ID,            BATCH_DETAIL_ID,            PAYEE_ID,            CHEQUE_AMOUNT      FROM   " + CP.T_ptblBATCH_DETAIL + "      WHERE  BATCH_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(cmbBatch, cmbBatch.SelectedIndex)) + "";

                if (dmlService.J_ExecSql(strSQL) == false)
                {
                    return;
                }
                dmlService.J_Commit();

                string strSystemName = "";

                if (CP.T_pPackageType == T_ValidationCheck.T_CClientPackage)
                {
                    if (CP.T_pClientServerMachine == CP.T_CCLIENT)
                        strSystemName = (string)cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + "\\" + CP.T_pPackageName, T_RegistrationInfo.Licensee_Name.ToString());
                    else if (CP.T_pClientServerMachine == CP.T_CSERVER)
                        strSystemName = "SERVER";

                    // Single quotes in the machine name are doubled for the SQL literal, so A'B is
                    // written as A''B. A null name becomes an empty string.
                    strSQL = "UPDATE " + CP.T_ptblSTACK_PRINT + " SET MACHINE_SERIAL_NO = '" + (strSystemName ?? "").Replace("'", "''") + "' WHERE  BATCH_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(cmbBatch, cmbBatch.SelectedIndex)) + "";

                    if (dmlService.J_ExecSql(strSQL) == false)
                    {
                        return;
                    }
                }



                // Counts queued rows that are neither deleted nor cheque-flagged.
                lngLoadedNoBatch = dmlService.J_ReturnNoOfRows(CP.T_ptblSTACK_PRINT, " BATCH_HEADER_ID > 0 AND DELETE_ROW = " + (int)JBoolean.False + " AND CHEQUE_FLAG = " + (int)JBoolean.False + "");

                strSQL = "SELECT DISTINCT BATCH_HEADER_ID FROM TRN_STACK_PRINT";
                // Re-reads the queued batch id so that the proceed and view queries use the batch
                // just loaded.
                lngBATCH_HEADER_ID = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));



                LoadBatchGrid(Convert.ToInt32(VB6.Support.GetItemData(cmbBatch, cmbBatch.SelectedIndex)));
                CalcTotalQueueValue();

                this.btnProceedtoPrint.Enabled = true;
                btnProceedtoPrint.BackColor = Color.AliceBlue;
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }

        /// <summary>
        /// Deletes every queued row after the user confirms. It then resets the batch grid,
        /// buttons, summaries and batch list so that a new batch can be loaded.
        /// </summary>
        private void btnEmptyQueue_Click(System.Object sender, System.EventArgs e)
        {
            
            if (dmlService.J_IsRecordExist(dmlService.J_pCommand, CP.T_ptblSTACK_PRINT, " BATCH_HEADER_ID > 0") == false)
            {
                cmnService.J_UserMessage("The cheque printing queue is empty");
                cmbBatch.Select();
                return;
            }

            if (cmnService.J_UserMessage("Do you want to empty / clear the queue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            dmlService.J_BeginTransaction();
            // The DELETE has no WHERE clause, so every row in the queue is removed, not just the
            // selected batch's rows.
            strSQL = "DELETE FROM " + CP.T_ptblSTACK_PRINT;

            if (dmlService.J_ExecSql(strSQL) == false)
            {
                return;
            }
            dmlService.J_Commit();

            dmlService.J_BeginTransaction();
            // Reloads the grid for the selected batch, which now has nothing queued, inside its
            // own transaction.
            LoadBatchGrid(Convert.ToInt32(VB6.Support.GetItemData(cmbBatch, cmbBatch.SelectedIndex)));
            dmlService.J_Commit();

            setBatchDetailsGridRefresh(flxgrdBatchDetails);
            setBatchDetailsGridColumns(flxgrdBatchDetails);
            // Proceed is disabled again, and Load and the batch list are enabled, matching the
            // state of an empty queue.
            this.btnProceedtoPrint.Enabled = false;
            btnProceedtoPrint.BackColor = Color.LightGray;

            btnLoadRecordsBatch.Enabled = true;
            btnLoadRecordsBatch.BackColor = Color.AliceBlue;

            cmbBatch.Enabled = true;

            CalSummaryRecords();
            CalcTotalQueueValue();

            // Rebuilds the batch list with the same query the load handler uses.
            strSQL = "SELECT TRN_BATCH_HEADER.BATCH_HEADER_ID,       " +
                        "TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER + ' -- ' + MST_COMPANY.COMPANY_NAME AS IDENTIFIER FROM   TRN_BATCH_HEADER,       " +
                        "MST_COMPANY WHERE  TRN_BATCH_HEADER.COMPANY_ID = MST_COMPANY.COMPANY_ID AND    " +
                        "TRN_BATCH_HEADER.HIDE = 0 AND    " +
                        "TRN_BATCH_HEADER.TYPE = 'B' ORDER BY TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER";

            dmlService.J_PopulateComboBox(strSQL, ref cmbBatch, J_ComboBoxSelectedIndex.YES);

            cmbBatch.Select();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Moves to the print tab once the queued batch has rows left to print and ValidateFields
        /// passes. It then fills the account list with unblocked accounts of the batch's company
        /// and sets today as the default date.
        /// </summary>
        private void btnProceedtoPrint_Click(System.Object sender, System.EventArgs e)
        {
            try
            {

                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, CP.T_ptblSTACK_PRINT, " BATCH_HEADER_ID > 0") == false)
                {
                    cmnService.J_UserMessage("The Batch is to be loaded for printing cheques", MessageBoxIcon.Warning);
                    return;
                }

                // Counts rows of the queued batch (lngBATCH_HEADER_ID) that are not yet
                // cheque-flagged and not deleted. A result of 0 means everything is printed or
                // removed.
                if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM " + CP.T_ptblSTACK_PRINT + " WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + (int)JBoolean.False + " AND DELETE_ROW = " + (int)JBoolean.False + "", J_QueryType.DirectQuery))) == 0)
                {
                    cmnService.J_UserMessage("There are no Payees for printing cheques", MessageBoxIcon.Warning);
                    return;
                }

                if (ValidateFields() == false)
                    return;

                tbcBatchPrinting.SelectedTab = tbpPage2;

                // Joins on the selected batch header's company, so only that company's unblocked
                // accounts are offered.
                strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + "" +
                            " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK,       TRN_BATCH_HEADER" +
                            " WHERE  MST_COMPANY.COMPANY_ID      = MST_ACCOUNT.COMPANY_ID AND    " +
                            "MST_ACCOUNT.BANK_ID         = MST_BANK.BANK_ID AND    " +
                            "TRN_BATCH_HEADER.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    " +
                            "MST_ACCOUNT.BLOCK_ACCOUNT = " + (int)JBoolean.False + " AND    " +
                            "TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Convert.ToInt32(VB6.Support.GetItemData(cmbBatch, cmbBatch.SelectedIndex)) + " " +
                            "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";

                dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, J_ComboBoxSelectedIndex.YES);

                mskDefaultDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                CalSummaryRecords();

                lblBatchDisplayPrint.Text = "Batch : " + System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_HEADER_IDENTIFIER FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + ""));

                grpHeader.Enabled = true;
                lblMode.Text = "Step 2 of 3";
                lblSearchMode.Text = "Print Mode";
                // Unlike the count taken after loading, zero-amount rows are excluded here. For
                // example, 10 open rows of which 2 have amount 0 give 8.
                lngLoadedNoBatch = dmlService.J_ReturnNoOfRows(CP.T_ptblSTACK_PRINT, " BATCH_HEADER_ID > 0 AND DELETE_ROW = " + (int)JBoolean.False + " AND CHEQUE_FLAG = " + (int)JBoolean.False + " AND CHEQUE_AMOUNT > 0");

                cmbAccount.Select();
            }
            catch (Exception err)
            {
                cmnService.J_UserMessage(err.Message);
            }
        }
        /// <summary>
        /// Forces a collection, disposes the form, then closes it.
        /// </summary>
        private void BtnExit_Click(System.Object sender, System.EventArgs e)
        {
           
            GC.Collect();
            Dispose();
            Close();
        }


        #endregion

        #region Batch Mode - Grid Functions

        /// <summary>
        /// When row 1 is clicked with the batch grid in column 3 or the detail grid in column 5,
        /// the selection end is set to row 1. The view text box is then positioned in every case.
        /// </summary>
        private void flxgrdBatchDetails_ClickEvent(System.Object sender, System.EventArgs e)
        {
            if (flxgrdBatchDetails.Row == 1 && (flxgrdBatchDetails.Col == 3 || flxgrdDetails.Col == 5))
                flxgrdBatchDetails.RowSel = 1;
            setTextBoxInGridView();
        }
        /// <summary>
        /// Enter (ASCII 13) in column 3 moves to column 5 and down one row before placing the edit
        /// box. Enter in column 5 places the view box instead.
        /// </summary>
        private void flxgrdBatchDetails_KeyPressEvent(System.Object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEvent e)
        {
            if (e.keyAscii == 13)
            {
                if (flxgrdBatchDetails.Col == 3)
                {
                    flxgrdBatchDetails.Col = 5;
                    // Row only advances while it is below Rows - 1, the last index. With 5 rows,
                    // Enter on row 4 stays on row 4.
                    if (flxgrdBatchDetails.Row < flxgrdBatchDetails.Rows - 1) flxgrdBatchDetails.Row = flxgrdBatchDetails.Row + 1;
                    setTextBoxInGrid();
                }
                else if (flxgrdBatchDetails.Col == 5)
                {
                    setTextBoxInGridView();
                }
            }
        }

        private void flxgrdBatchDetails_MouseMoveEvent(System.Object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEvent e)
        {
        }

        #endregion
    }

    #endregion
}
