/*
 * Holds the control and state fields of a Windows Forms cheque-printing form derived from GenForm,
 * as one part of a partial class, and releases its component container on disposal. The controls
 * include a hierarchical flex grid, masked date boxes, account and cheque-number text boxes and
 * combo boxes, confirm and footer groups, preview, reprint and calculator buttons and a timer. The
 * fields after the controls keep query text and flags.
 */
namespace ChequePrinting.FormTrn
{
    using System.Data.OleDb;
    using System.Windows.Forms;
    using AxMSHierarchicalFlexGridLib;
    using ChequePrinting.FormGen;
    using ChequePrinting.FormRpt;
    using DGControl;
    using JAYA.VB;

    public partial class TrnPrintCheque : GenForm
    {
        private AxMSHFlexGrid flxgrdDetails;
        private MaskedTextBox mskEntryDate;
        private Panel panel1;
        private TextBox txtSetGridText;
        private MaskedTextBox mskChequeDate;
        private ErrorProvider Reprint;
        private TextBox txtEndChequeNo;
        private TextBox txtNumberOfChequeLeaves;
        private ListBox lstHelp;
        private TextBox txtAccountNo;
        private TextBox txtChequeDesignIdentifier;
        private TextBox txtCompanyName;
        private TextBox txtNextAvailableChequeNo;
        private TextBox txtCompanyId;
        private TextBox txtBank;
        private TextBox txtChequeDesignIdentifierID;
        private ComboBox cmbConfirm;
        private GroupBox grpHeader;
        private ComboBox cmbAccount;
        private Label lblChequeLeavesAvailable;
        private Label label12;
        private Panel pnlDivider;
        private ComboBox cmbStartingChequeNo;
        private Label label9;
        private Panel panel2;
        private Label label52;
        private GroupBox grpConfirm;
        private TextBox txtShowAccount;
        private Label label3;
        private Label label5;
        private Panel panel3;
        private TextBox txtShowChequeBookId;
        private Label lblConfirmMessage;
        private GroupBox grpFooterMessage;
        private Label lblTotalCheques;
        private Label lblPrinted;
        private Label label2;
        private Label label4;
        private Label lblDamaged;
        private Label label7;
        private Label lblNotPrinted;
        private Button btnPrintPreview;
        private Panel pnlViewPreviouslyPrintedCheques;
        private Panel panel4;
        private Label label13;
        private Button btnCalculator;
        private Label lblPrintTotalValue;
        private Button btnRePrint;
        private MaskedTextBox mskDefaultDate;
        private CheckBox chkAccountPayee;
        /// <summary>
        /// A Windows Forms timer raises its Tick event on the UI thread, so handlers can touch
        /// these controls directly.
        /// </summary>
        private Timer tmrLoginRefresh;
   
        private LinkLabel lnkViewIssuedCheques;
        private LinkLabel lnkPreviouslyPrintedCheques;
        private Button btnViewChequeDesign;
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can reach this grid.
        /// </summary>
        public DGControl ViewGridLoadedRecords;
       
        internal Button btnCloseViewLoadedRecords;
        /// <summary>
        /// The fields from here down hold state rather than controls, and each starts at its
        /// default value (zero, null or false) until it is assigned.
        /// </summary>
        private long lngSearchId;
        private string strQuery;
        private string strOrderBy;
        private string strCheckFields;
        private string strFilterRecords;
        private string strTempMode;
        private bool blnChecked;
        private bool blnTextBox;
        private bool blnMaskEditBox;
        private bool blnButton;
        private string[,] strArray;

        /// <summary>
        /// Disposes the component container only when called with disposing true, because during
        /// finalization the managed objects it holds may already be gone. base.Dispose runs either
        /// way, so the base form's disposal always happens.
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
