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
        private System.ComponentModel.IContainer components;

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
