/*
 * Lets a user give new numbers to cheque leaves inside one cheque book of an account. The header
 * combos cascade: picking an account fills the book list, picking a book fills the From and To
 * lists and calls btnShowGrid_Click, and LoadDetailGrid binds the matching leaves to
 * flxgrdDetails. A hidden text box is laid over the Modified Cheque No. cell by setTextBoxInGrid,
 * and its TextChanged handler copies each keystroke back into the grid. Save calls
 * Insert_Update_Delete_Data, which runs ValidateFields, logs each change, swaps or moves numbers
 * row by row, and may then reset leftover duplicates. strSQL is rewritten by most methods, and
 * lngSearchId holds different ids at different stages, so neither can be read across calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ADODB;
using msdatasrc;

using AxMSHierarchicalFlexGridLib;

namespace ChequePrinting.FormTrn
{
    /// <summary>
    /// Form for renumbering cheques inside one cheque book: the user picks an account, a book and a
    /// From/To range, types a new number per row in the grid, and Save swaps or moves the numbers
    /// and writes one log header plus one log detail row per changed cheque.
    /// </summary>
    public class TrnChangeChequeNo : ChequePrinting.FormGen.GenForm
    {
        /// <summary>
        /// Service helpers shared by the handlers: dmlService runs SQL, fills combo boxes and grids
        /// and opens and commits the transactions used by the save, while cmnService shows
        /// messages, converts text to numbers and formats SQL date expressions.
        /// </summary>
        Classes.DMLService dmlService = new Classes.DMLService();
        Classes.CommonService cmnService = new Classes.CommonService();
        Classes.DateService dtService = new Classes.DateService();
        /// <summary>
        /// Inside this class the simple name ChequePrinting binds to this field rather than to the
        /// namespace, so calls such as ChequePrinting.GetSetup() and
        /// ChequePrinting.T_CommaSeparatorAmount go to this instance.
        /// </summary>
        Classes.CP ChequePrinting = new Classes.CP();

        ToolTip ToolTip = new ToolTip();
        /// <summary>
        /// Dataset last returned by J_ShowDataInGrid for ViewGrid; BtnEdit_Click and
        /// BtnRefresh_Click pass it to J_setGridPosition to put the cursor back on the row whose
        /// CHEQUE_HEADER_ID equals lngSearchId.
        /// </summary>
        DataSet dsetGridClone = new DataSet();


        public struct T_ENTRY_POSITION_HELP
        {
            public const string ACCOUNT = "ACCOUNT";
            public const string COMPANY_NAME = "COMPANY_NAME";
            public const string CHEQUE_BOOK = "CHEQUE_BOOK";
            public const string PAYEE_NAME = "PAYEE_NAME";
        }

        public struct T_GRID_BUTTON_CAPTION
        {
            public const string CANCELLATION = "Cancel";
            public const string REPRINT = "Reprint";
        }

        /// <summary>
        /// Provides gTextBoxValidation, which txtSetGridText_KeyPress uses to filter the keys typed
        /// into the Modified Cheque No. editor.
        /// </summary>
        JAYA.VB.JVBCommon mainVB = new JAYA.VB.JVBCommon();
        string[,] strMatrix = null;
        string[] strVariables = new string[10];
        /// <summary>
        /// Id of the log header written by the current save; it is read back after the header
        /// insert and embedded in every TRN_CHEQUE_LOG_DETAIL row of that save.
        /// </summary>
        long lngLogHeaderId = 0;
        /// <summary>
        /// Grid row the floating editor belongs to. setTextBoxInGrid sets it from RowSel,
        /// txtSetGridText_TextChanged writes into this row rather than the current Row, and
        /// txtSetGridText_KeyPress compares it with Rows - 1 to detect the last data row.
        /// </summary>
        int intTempGridPosition = 0;



        /// <summary>
        /// Builds the controls only; accounts and books are loaded by TrnChequeEntry_Load, which
        /// the designer wires to the Load event.
        /// </summary>
        public TrnChangeChequeNo()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        private AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxgrdDetails;
        private System.Windows.Forms.ComboBox cmbChequeNo;
        private System.Windows.Forms.GroupBox grpHeader;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label lblChequeLeavesAvailable;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbStartingChequeNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbToChequeNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbFromChequeNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblInformationMessage;
        private System.Windows.Forms.TextBox txtSetGridText;
        private System.Windows.Forms.Button btnShowGrid;

        /// <summary>
        /// Disposes the designer components, then lets the base form release the rest.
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
        /// Designer layout. The Edit, Add, Refresh and Delete buttons inherited from GenForm are
        /// shrunk and hidden, and ViewGrid is only 3 pixels high, so the working area is grpHeader
        /// above flxgrdDetails. txtSetGridText (MaxLength 6) and cmbChequeNo start hidden and are
        /// moved over grid cells at run time. The event wiring here is the only link between
        /// controls and the handlers below, so a renamed handler must be renamed here as well.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChequePrinting.FormTrn.TrnChangeChequeNo));
            this.flxgrdDetails = new AxMSHierarchicalFlexGridLib.AxMSHFlexGrid();
            this.cmbChequeNo = new System.Windows.Forms.ComboBox();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.btnShowGrid = new System.Windows.Forms.Button();
            this.lblInformationMessage = new System.Windows.Forms.Label();
            this.cmbToChequeNo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFromChequeNo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.lblChequeLeavesAvailable = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbStartingChequeNo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSetGridText = new System.Windows.Forms.TextBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flxgrdDetails)).BeginInit();
            this.grpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(460, 13);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(377, 13);
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(873, 16);
            this.BtnEdit.Size = new System.Drawing.Size(18, 23);
            this.BtnEdit.Text = "&Enter";
            this.BtnEdit.Visible = false;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(937, 15);
            this.BtnAdd.Size = new System.Drawing.Size(10, 23);
            this.BtnAdd.Visible = false;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(543, 13);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // lblSearchMode
            // 
            this.lblSearchMode.Location = new System.Drawing.Point(10, 10);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(897, 13);
            this.BtnRefresh.Size = new System.Drawing.Size(16, 23);
            this.BtnRefresh.Visible = false;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(919, 16);
            this.BtnDelete.Size = new System.Drawing.Size(12, 23);
            this.BtnDelete.Visible = false;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(837, 10);
            this.lblMode.Text = "Step 1 of 1";
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpHeader);
            this.pnlControls.Controls.Add(this.cmbChequeNo);
            this.pnlControls.Controls.Add(this.txtSetGridText);
            this.pnlControls.Controls.Add(this.flxgrdDetails);
            this.pnlControls.Location = new System.Drawing.Point(9, 54);
            this.pnlControls.Size = new System.Drawing.Size(1003, 542);
            this.pnlControls.Controls.SetChildIndex(this.pnlBorder, 0);
            this.pnlControls.Controls.SetChildIndex(this.flxgrdDetails, 0);
            this.pnlControls.Controls.SetChildIndex(this.txtSetGridText, 0);
            this.pnlControls.Controls.SetChildIndex(this.cmbChequeNo, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpHeader, 0);
            // 
            // ViewGrid
            // 
            this.ViewGrid.Location = new System.Drawing.Point(9, 591);
            this.ViewGrid.Size = new System.Drawing.Size(1003, 3);
            this.ViewGrid.DoubleClick += new System.EventHandler(this.ViewGrid_DoubleClick);
            this.ViewGrid.CurrentCellChanged += new System.EventHandler(this.ViewGrid_CurrentCellChanged);
            this.ViewGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseUp);
            this.ViewGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewGrid_MouseMove);
            this.ViewGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewGrid_KeyDown);
            this.ViewGrid.Click += new System.EventHandler(this.ViewGrid_Click);
            // 
            // grpSearchAll
            // 
            this.grpSearchAll.Size = new System.Drawing.Size(1002, 10);
            this.grpSearchAll.Visible = false;
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.ForeColor = System.Drawing.Color.Blue;
            this.txtSearchAll.TabIndex = 0;
            this.txtSearchAll.Text = "";
            // 
            // label1
            // 
            this.label1.TabIndex = 1;
            // 
            // pnlBorder
            // 
            this.pnlBorder.Visible = false;
            // 
            // flxgrdDetails
            // 
            this.flxgrdDetails.DataSource = ((msdatasrc.DataSource)(null));
            this.flxgrdDetails.Location = new System.Drawing.Point(37, 128);
            this.flxgrdDetails.Name = "flxgrdDetails";
            this.flxgrdDetails.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("flxgrdDetails.OcxState")));
            this.flxgrdDetails.Size = new System.Drawing.Size(923, 360);
            this.flxgrdDetails.TabIndex = 5;
            this.flxgrdDetails.MouseMoveEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEventHandler(this.flxgrdDetails_MouseMoveEvent);
            this.flxgrdDetails.KeyDownEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEventHandler(this.flxgrdDetails_KeyDownEvent);
            this.flxgrdDetails.KeyPressEvent += new AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEventHandler(this.flxgrdDetails_KeyPressEvent);
            this.flxgrdDetails.ClickEvent += new System.EventHandler(this.flxgrdDetails_ClickEvent);
            // 
            // cmbChequeNo
            // 
            this.cmbChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChequeNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChequeNo.FormattingEnabled = true;
            this.cmbChequeNo.Location = new System.Drawing.Point(499, 260);
            this.cmbChequeNo.Name = "cmbChequeNo";
            this.cmbChequeNo.Size = new System.Drawing.Size(123, 23);
            this.cmbChequeNo.TabIndex = 220;
            this.cmbChequeNo.Visible = false;
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.btnShowGrid);
            this.grpHeader.Controls.Add(this.lblInformationMessage);
            this.grpHeader.Controls.Add(this.cmbToChequeNo);
            this.grpHeader.Controls.Add(this.label3);
            this.grpHeader.Controls.Add(this.cmbFromChequeNo);
            this.grpHeader.Controls.Add(this.label2);
            this.grpHeader.Controls.Add(this.cmbAccount);
            this.grpHeader.Controls.Add(this.lblChequeLeavesAvailable);
            this.grpHeader.Controls.Add(this.label12);
            this.grpHeader.Controls.Add(this.cmbStartingChequeNo);
            this.grpHeader.Controls.Add(this.label9);
            this.grpHeader.Controls.Add(this.panel2);
            this.grpHeader.Location = new System.Drawing.Point(0, -6);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(1001, 115);
            this.grpHeader.TabIndex = 221;
            this.grpHeader.TabStop = false;
            // 
            // btnShowGrid
            // 
            this.btnShowGrid.BackColor = System.Drawing.Color.AliceBlue;
            this.btnShowGrid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowGrid.ForeColor = System.Drawing.Color.Black;
            this.btnShowGrid.Location = new System.Drawing.Point(748, 80);
            this.btnShowGrid.Name = "btnShowGrid";
            this.btnShowGrid.Size = new System.Drawing.Size(50, 22);
            this.btnShowGrid.TabIndex = 238;
            this.btnShowGrid.Text = "Sho&w";
            this.btnShowGrid.UseVisualStyleBackColor = false;
            this.btnShowGrid.Click += new System.EventHandler(this.btnShowGrid_Click);
            // 
            // lblInformationMessage
            // 
            this.lblInformationMessage.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformationMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblInformationMessage.Location = new System.Drawing.Point(141, 54);
            this.lblInformationMessage.Name = "lblInformationMessage";
            this.lblInformationMessage.Size = new System.Drawing.Size(719, 14);
            this.lblInformationMessage.TabIndex = 237;
            this.lblInformationMessage.Text = "ChequeLeavesAvailable";
            this.lblInformationMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbToChequeNo
            // 
            this.cmbToChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToChequeNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbToChequeNo.FormattingEnabled = true;
            this.cmbToChequeNo.IntegralHeight = false;
            this.cmbToChequeNo.Location = new System.Drawing.Point(594, 80);
            this.cmbToChequeNo.Name = "cmbToChequeNo";
            this.cmbToChequeNo.Size = new System.Drawing.Size(147, 23);
            this.cmbToChequeNo.TabIndex = 235;
            this.cmbToChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbToChequeNo_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(503, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 15);
            this.label3.TabIndex = 236;
            this.label3.Text = "Cheque No. To";
            // 
            // cmbFromChequeNo
            // 
            this.cmbFromChequeNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromChequeNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFromChequeNo.FormattingEnabled = true;
            this.cmbFromChequeNo.IntegralHeight = false;
            this.cmbFromChequeNo.Location = new System.Drawing.Point(335, 80);
            this.cmbFromChequeNo.Name = "cmbFromChequeNo";
            this.cmbFromChequeNo.Size = new System.Drawing.Size(147, 23);
            this.cmbFromChequeNo.TabIndex = 233;
            this.cmbFromChequeNo.SelectedIndexChanged += new System.EventHandler(this.cmbFromChequeNo_SelectedIndexChanged);
            this.cmbFromChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFromChequeNo_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(229, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 15);
            this.label2.TabIndex = 234;
            this.label2.Text = "Cheque No. From";
            // 
            // cmbAccount
            // 
            this.cmbAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.Location = new System.Drawing.Point(117, 14);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(443, 23);
            this.cmbAccount.TabIndex = 0;
            this.cmbAccount.Validating += new System.ComponentModel.CancelEventHandler(this.cmbAccount_Validating);
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            this.cmbAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAccount_KeyPress);
            this.cmbAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAccount_KeyDown);
            // 
            // lblChequeLeavesAvailable
            // 
            this.lblChequeLeavesAvailable.AutoSize = true;
            this.lblChequeLeavesAvailable.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChequeLeavesAvailable.ForeColor = System.Drawing.Color.Blue;
            this.lblChequeLeavesAvailable.Location = new System.Drawing.Point(848, 19);
            this.lblChequeLeavesAvailable.Name = "lblChequeLeavesAvailable";
            this.lblChequeLeavesAvailable.Size = new System.Drawing.Size(139, 14);
            this.lblChequeLeavesAvailable.TabIndex = 232;
            this.lblChequeLeavesAvailable.Text = "ChequeLeavesAvailable";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(20, 18);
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
            this.cmbStartingChequeNo.Location = new System.Drawing.Point(707, 15);
            this.cmbStartingChequeNo.Name = "cmbStartingChequeNo";
            this.cmbStartingChequeNo.Size = new System.Drawing.Size(140, 23);
            this.cmbStartingChequeNo.TabIndex = 1;
            this.cmbStartingChequeNo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbStartingChequeNo_Validating);
            this.cmbStartingChequeNo.SelectedIndexChanged += new System.EventHandler(this.cmbStartingChequeNo_SelectedIndexChanged);
            this.cmbStartingChequeNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStartingChequeNo_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(570, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 15);
            this.label9.TabIndex = 226;
            this.label9.Text = "Select Cheque Book ID";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Blue;
            this.panel2.Location = new System.Drawing.Point(2, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1001, 1);
            this.panel2.TabIndex = 228;
            // 
            // txtSetGridText
            // 
            this.txtSetGridText.BackColor = System.Drawing.Color.White;
            this.txtSetGridText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSetGridText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSetGridText.Location = new System.Drawing.Point(184, 223);
            this.txtSetGridText.MaxLength = 6;
            this.txtSetGridText.Name = "txtSetGridText";
            this.txtSetGridText.Size = new System.Drawing.Size(101, 21);
            this.txtSetGridText.TabIndex = 190;
            this.txtSetGridText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSetGridText.Visible = false;
            this.txtSetGridText.Leave += new System.EventHandler(this.txtSetGridText_Leave);
            this.txtSetGridText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetGridText_KeyPress);
            this.txtSetGridText.TextChanged += new System.EventHandler(this.txtSetGridText_TextChanged);
            this.txtSetGridText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSetGridText_KeyDown);
            // 
            // TrnChangeChequeNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 647);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "TrnChangeChequeNo";
            this.Activated += new System.EventHandler(this.TrnChequeEntry_Activated);
            this.Load += new System.EventHandler(this.TrnChequeEntry_Load);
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
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Column indexes of flxgrdDetails. They start at 1 because column 0 is the fixed
        /// row-selector column, and the order must match the SELECT list in LoadDetailGrid, since
        /// the recordset is bound column by column.
        /// </summary>
        private enum enmChequeBookEntry
        {
            /// <summary>
            /// MODIFY_CHEQUE_NO is the only editable column; the query fills it with an empty
            /// string so that a blank cell means "leave this cheque unchanged".
            /// </summary>
            CHEQUE_DETAIL_ID = 1, CHEQUE_NO, MODIFY_CHEQUE_NO, CHEQUE_DATE,
            /// <summary>
            /// PAYEE_ID, CHEQUE_REMARKS, CHECK_FLAG, CHEQUE_PRINT_DATE and both empty flags get
            /// width 0 in setDetailsGridColumns, as does CHEQUE_DETAIL_ID; they hold data without
            /// being shown, and EnableHeader reads CHEQUE_REMARKS while the save reads
            /// CHEQUE_DETAIL_ID.
            /// </summary>
            PAYEE_ID, PAYEE_NAME, CHEQUE_AMOUNT, CHEQUE_REMARKS, CHECK_FLAG_DESC, CHECK_FLAG,
            /// <summary>
            /// EMPTY_FLAG and EMPTY_FLAG_M are both filled from strArrayCondition in
            /// LoadDetailGrid, which labels an AVAILABLE leaf "0" and any other leaf "1".
            /// </summary>
            CHEQUE_PRINT_DATE, EMPTY_FLAG, EMPTY_FLAG_M
        }

        #region Initialisation Declaration
        /// <summary>
        /// Holds different ids at different times: the id in column 0 of the current ViewGrid row
        /// in the ViewGrid handlers, the selected book id while the save writes its log rows, and
        /// the CHEQUE_DETAIL_ID of the row being renumbered in the save's second loop.
        /// </summary>
        long lngSearchId = 0;
        /// <summary>
        /// Shared scratch buffer for SQL text; nearly every method overwrites it before use, so its
        /// value means something only right after it is assigned. LoadDetailGrid declares a local
        /// of the same name instead.
        /// </summary>
        string strSQL;
        string strQuery;
        string strOrderBy;
        string strCheckFields;
        string strFilterRecords;
        string strTempMode;

        /// <summary>
        /// Must be at least one more than the highest enmChequeBookEntry value (EMPTY_FLAG_M = 13),
        /// or setDetailsGridColumns writes past the last column.
        /// </summary>
        int lngDetailGridColumns = 14;
        /// <summary>
        /// Height restored after a save; it is applied only there.
        /// </summary>
        int intDetailGridHeight = 397;
        long lngChequeDesignId = 0;

        /// <summary>
        /// Left true so a user's choice in cmbAccount rebuilds the book list; TrnChequeEntry_Load
        /// turns it off only around its own assignment to cmbAccount.Text.
        /// </summary>
        bool blnShowCompanyNameHelp = true;

        /// <summary>
        /// strArray rows hold, for each swap recorded during the save, the row's old number, the
        /// detail id of the leaf it swapped with and the new number; strArray1 holds the cheque
        /// numbers that occur more than once in the book after the swaps. The cleanup pass pairs
        /// the two arrays by position.
        /// </summary>
        string[,] strArray;
        string[,] strArray1;
        int intNoCancelData = 0;

        private string strGridQuery = "";
        private string strGridSQL = "";
        private string strGridOrderBy = "";


        #endregion

        #region Main Entry
        /// <summary>
        /// Entry point when the form opens. It puts the buttons into edit state, loads setup and
        /// the account list, and, when the data allows, jumps straight to an account and book.
        /// Exceptions are reported and the reader, if one was opened, is closed.
        /// </summary>
        private void TrnChequeEntry_Load(object sender, System.EventArgs e)
        {
            System.Data.IDataReader dr = null;
            try
            {
                System.GC.Collect();

                lblMode.Text = "Edit Mode";
                // J_StatusButton receives "Edit Mode" before lblMode is changed to the step
                // caption, so the button state follows edit mode although the label then shows
                // "Step 1 of 1".
                cmnService.J_StatusButton(this, lblMode.Text);

                lblMode.Text = "Step 1 of 1";
                lblSearchMode.Text = "Save Mode";
                BtnCancel.Visible = true;
                BtnExit.Visible = true;
                BtnExit.Enabled = true;
                BtnExit.BackColor = System.Drawing.Color.AliceBlue;

                // GetSetup runs here and again in TrnChequeEntry_Activated, each time the form is
                // activated.
                ChequePrinting.GetSetup();

                ControlVisible(true);
                // ClearControls must come before the shortcut below: it fills cmbAccount, and the
                // shortcut selects an account by matching its text against those items.
                ClearControls();

                lblTitle.Text = "Modify Cheque No.";
                lblInformationMessage.Text = "Select the range of Cheque Nos you want to change.";

                // This shortcut runs only when exactly one book in the system still has empty
                // leaves: the account of that book is preselected and focus moves to the range.
                // The reader is closed inside the loop, before further queries, because only the
                // first row is used.
                if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_HEADER", "EMPTY_LEAVES > 0") == 1)
                {
                    // Joins unblocked accounts to books with EMPTY_LEAVES above zero.
                    // dr["ACCOUNT"] below relies on T_pACCOUNT_STRING producing a column named
                    // ACCOUNT, the same text that ClearControls shows in cmbAccount.
                    strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + Classes.CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK,       TRN_CHEQUE_BOOK_HEADER WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND    TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES > 0";
                    dr = dmlService.J_ExecSqlReturnReader(strSQL);
                    // With no reader the method returns before any control gets focus.
                    if (dr == null) return;
                    while (dr.Read())
                    {
                        blnShowCompanyNameHelp = false;
                        // Assigning Text to the combo selects the matching item, which raises
                        // SelectedIndexChanged; the flag makes that handler return early, so the
                        // book list is built here with the EMPTY_LEAVES filter. GetItemData below
                        // reads the account id from the item just selected.
                        cmbAccount.Text = System.Convert.ToString(dr["ACCOUNT"]);
                        blnShowCompanyNameHelp = true;

                        dr.Close();
                        dr.Dispose();

                        // Unlike the list built in cmbAccount_SelectedIndexChanged, this one keeps
                        // only books with empty leaves and sorts by header id ascending. Each item
                        // shows the starting number padded to six digits, so 101 shows as 000101,
                        // followed by " - " and the entry date; its item data is CHEQUE_HEADER_ID.
                        strSQL = "SELECT CHEQUE_HEADER_ID,       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex)) + " AND    EMPTY_LEAVES > 0 ORDER BY CHEQUE_HEADER_ID  ";
                        dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, Classes.J_ComboBoxSelectedIndex.YES);
                        // Index 0 is the placeholder that J_PopulateComboBox adds, so index 1 is
                        // the first real book.
                        if (cmbStartingChequeNo.Items.Count >= 2)
                        {
                            // Selecting index 1 raises cmbStartingChequeNo_SelectedIndexChanged,
                            // which fills the From and To lists and calls btnShowGrid_Click.
                            cmbStartingChequeNo.SelectedIndex = 1;
                        }

                        cmbFromChequeNo.Select();

                        // Returning here skips the fallback that puts focus on the account list.
                        return;
                    }
                }
                // Reached when no book, or more than one, has empty leaves: the user starts by
                // choosing an account.
                cmbAccount.Select();
            }
            catch (System.Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }

        }

        /// <summary>
        /// Reloads setup whenever the user returns to this form, not only when it first opens.
        /// </summary>
        private void TrnChequeEntry_Activated(object sender, System.EventArgs e)
        {
            ChequePrinting.GetSetup();
        }
        #endregion
        #region Button Events
        /// <summary>
        /// Puts the header into Add mode: button state, an empty header and grid, and focus on the
        /// account list. It sets lblSearchMode to "General Mode", a value the save switch has no
        /// case for.
        /// </summary>
        public void BtnAdd_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "General Mode";
                ControlVisible(true);
                ClearControls();
                strCheckFields = "";
                cmbAccount.Select();
            }
            catch (System.Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }

        }

        /// <summary>
        /// Needs a current ViewGrid row. With one it redraws the panel and sets Edit mode; with
        /// none it reports "Record not found" and moves ViewGrid back to the row whose
        /// CHEQUE_HEADER_ID equals lngSearchId. On an exception the panel is hidden and the message
        /// shown.
        /// </summary>
        private void BtnEdit_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (ViewGrid.CurrentRowIndex >= 0)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    ControlVisible(true);
                    ClearControls();

                    cmbChequeDesignIdentifier_Enter(sender, e);


                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "General Mode";
                    strCheckFields = "";

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    cmnService.J_UserMessage("Record not found");
                    // A null dataset, which BtnRefresh_Click can leave behind, means there is
                    // nothing to reposition against.
                    if (dsetGridClone == null) return;
                    dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
                }
            }
            catch (System.Exception exc)
            {
                ControlVisible(false);
                cmnService.J_UserMessage(exc.Message);
            }
        }

        /// <summary>
        /// Forces a garbage collection and hands the whole save to Insert_Update_Delete_Data, which
        /// does its own validation and confirmation.
        /// </summary>
        private void BtnSave_Click(System.Object sender, System.EventArgs e)
        {
            System.GC.Collect();
            Insert_Update_Delete_Data();
        }

        /// <summary>
        /// Unlocks the header that EnableHeader may have locked and restores the Show button
        /// colours. Values typed into the grid are kept; they are replaced only by a later grid
        /// reload or cleared by a successful save.
        /// </summary>
        private void BtnCancel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                btnShowGrid.BackColor = Color.PaleTurquoise;
                btnShowGrid.ForeColor = Color.Blue;
                grpHeader.Enabled = true;
                cmbAccount.Select();
                cmbChequeNo.Visible = false;

            }
            catch (System.Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only reports a message; this form performs no delete.
        /// </summary>
        private void BtnDelete_Click(System.Object sender, System.EventArgs e)
        {
            if (ViewGrid.CurrentRowIndex >= 0)
            {
                cmnService.J_UserMessage("MODULE NOT READY !!");
            }
            else cmnService.J_UserMessage("Record not found");
        }

        /// <summary>
        /// Rebuilds ViewGrid from strQuery, strFilterRecords and strOrderBy, keeps the returned
        /// dataset for later positioning and moves back to the row whose CHEQUE_HEADER_ID equals
        /// lngSearchId.
        /// </summary>
        private void BtnRefresh_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "General Mode";
                ClearControls();
                strCheckFields = "";
                strSQL = strQuery + strFilterRecords + "order by " + strOrderBy;
                if (dsetGridClone != null) dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);
                if (dsetGridClone == null) return;
                dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
            }
            catch (System.Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        /// <summary>
        /// Closes the form and then disposes it through the base class.
        /// </summary>
        private void BtnExit_Click(System.Object sender, System.EventArgs e)
        {
            System.GC.Collect();
            this.Close();
            base.Dispose();
        }

        private void MstCompany_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        #endregion

        #region Account
        /// <summary>
        /// Keys.Enter has the value 13, so pressing Enter sends a Tab and focus moves to the next
        /// control in tab order.
        /// </summary>
        private void cmbAccount_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyCode) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Character 13 is the carriage return that Enter produces; it is also turned into a Tab.
        /// </summary>
        private void cmbAccount_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void cmbAccount_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // This is false while code sets cmbAccount.Text, which stops the book list from being
            // rebuilt during a programmatic selection.
            if (blnShowCompanyNameHelp == false) return;

            // Index 0 is the placeholder and -1 means nothing is selected; either clears the grid,
            // empties the book list and hides the leaf count, so no stale book stays selectable.
            if (cmbAccount.SelectedIndex <= 0)
            {
                setDetailsGridRefresh(flxgrdDetails);
                setDetailsGridColumns(flxgrdDetails);
                cmbStartingChequeNo.Items.Clear();
                lblChequeLeavesAvailable.Visible = false;
                return;
            }

            lblChequeLeavesAvailable.Visible = false;

            // Every book of the account is listed, newest header id first, with no EMPTY_LEAVES
            // filter. Item data carries CHEQUE_HEADER_ID, which the later handlers and the save
            // read back with GetItemData.
            strSQL = "SELECT CHEQUE_HEADER_ID,       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex)) + " ORDER BY CHEQUE_HEADER_ID DESC ";
            dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, Classes.J_ComboBoxSelectedIndex.YES);
            // Two items means the placeholder plus exactly one book, so that book is selected at
            // once and its numbers load. With three or more items the user must choose, so focus
            // moves to the book list; with fewer than two nothing is selected.
            if (cmbStartingChequeNo.Items.Count == 2)
            {
                cmbStartingChequeNo.SelectedIndex = 1;
            }
            else if (cmbStartingChequeNo.Items.Count > 2)
            {
                cmbStartingChequeNo.Select();
            }
        }

        /// <summary>
        /// Only shows or clears the error icon; e.Cancel is never set, so focus can still leave the
        /// combo while it is blank.
        /// </summary>
        private void cmbAccount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cmbAccount.Text == "")
            {
                ErrProvider.SetError(this.cmbAccount, "Account - cannot be blank");
            }
            else this.ErrProvider.SetError(this.cmbAccount, "");
        }

        private void txtChequeBookNo_Leave(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Same pattern as cmbAccount_Validating, applied to the book list.
        /// </summary>
        private void cmbStartingChequeNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cmbStartingChequeNo.Text == "")
            {
                ErrProvider.SetError(this.cmbStartingChequeNo, "Cheque Book ID - cannot be blank");
            }
            else this.ErrProvider.SetError(this.cmbStartingChequeNo, "");
        }
        #endregion

        #region Company
        /// <summary>
        /// Enter acts as Tab in the book list as well.
        /// </summary>
        private void cmbStartingChequeNo_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }
        #endregion

        #region Cheque Design Entry
        /// <summary>
        /// Runs whenever the chosen book changes, including when TrnChequeEntry_Load or
        /// cmbAccount_SelectedIndexChanged select it in code. It shows the number of empty leaves,
        /// fills From and To and refreshes the grid.
        /// </summary>
        private void cmbStartingChequeNo_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            System.Data.IDataReader dr = null;

            try
            {
                // No book selected: the grid, the leaf label and both range lists are cleared, and
                // btnShowGrid_Click is called, which with no From or To selection only resets the
                // grid.
                if (cmbStartingChequeNo.SelectedIndex <= 0)
                {
                    setDetailsGridRefresh(flxgrdDetails);
                    setDetailsGridColumns(flxgrdDetails);
                    lblChequeLeavesAvailable.Visible = false;

                    cmbFromChequeNo.Items.Clear();
                    cmbToChequeNo.Items.Clear();

                    this.btnShowGrid_Click(sender, e);
                }
                else
                {
                    // The leaf count is shown only when above zero, so for a full book the label
                    // stays hidden.
                    strSQL = "SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "";
                    if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                    {
                        ErrProvider.SetError(cmbStartingChequeNo, "");
                        lblChequeLeavesAvailable.Visible = true;
                        // The same scalar query runs a second time to build the label, so a count
                        // of 5 shows "5 cheque available". When the count is 0 the label keeps
                        // whatever visibility it had before.
                        lblChequeLeavesAvailable.Text = dmlService.J_ExecSqlReturnScalar(strSQL) + " cheque available";
                    }

                    // From and To receive the same list: the book's leaves whose CHEQUE_FLAG is
                    // neither AVAILABLE nor CANCELLED, ordered by number and padded to six digits.
                    // Item data is CHEQUE_DETAIL_ID, but the range code later reads only the text.
                    strSQL = "SELECT CHEQUE_DETAIL_ID,       FORMAT(CSTR(CHEQUE_NO),'000000') AS CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_DETAIL WHERE  CHEQUE_HEADER_ID   = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND    CHEQUE_FLAG   NOT IN (" + Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE + "," + Classes.J_Enum_Cheque.CHEQUE_FLAG.CANCELLED + ") ORDER BY CHEQUE_NO ";
                    dmlService.J_PopulateComboBox(strSQL, ref cmbFromChequeNo, Classes.J_ComboBoxSelectedIndex.YES);

                    strSQL = "SELECT CHEQUE_DETAIL_ID,       FORMAT(CSTR(CHEQUE_NO),'000000') AS CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_DETAIL WHERE  CHEQUE_HEADER_ID   = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND    CHEQUE_FLAG   NOT IN (" + Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE + "," + Classes.J_Enum_Cheque.CHEQUE_FLAG.CANCELLED + ") ORDER BY CHEQUE_NO ";
                    dmlService.J_PopulateComboBox(strSQL, ref cmbToChequeNo, Classes.J_ComboBoxSelectedIndex.YES);

                    // If From and To hold no selection yet, btnShowGrid_Click only resets the
                    // grid; the rows appear once the user picks both and presses Show.
                    this.btnShowGrid_Click(sender, e);
                }
            }
            catch
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
        }

        private void cmbChequeDesignIdentifier_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Grid Events
        /// <summary>
        /// Stores the id in column 0 of the clicked ViewGrid row in lngSearchId and selects that
        /// row; with no current row, focus goes to the Add button instead.
        /// </summary>
        private void ViewGrid_Click(System.Object sender, System.EventArgs e)
        {
            if (System.Convert.ToInt64(System.Convert.ToString(ViewGrid.CurrentRowIndex)) < 0)
            {
                BtnAdd.Focus();
                return;
            }
            // The cell passes through a string before Convert.ToInt64, so numeric and text cells
            // convert the same way; a non-numeric cell throws.
            lngSearchId = System.Convert.ToInt64(System.Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
            ViewGrid.Select(ViewGrid.CurrentRowIndex);
            ViewGrid.Select();
            ViewGrid.Focus();
        }

        /// <summary>
        /// A double-click opens the row the same way Edit does.
        /// </summary>
        private void ViewGrid_DoubleClick(System.Object sender, System.EventArgs e)
        {
            BtnEdit_Click(sender, e);
        }

        /// <summary>
        /// Return acts as Edit and Delete acts as Delete on the current ViewGrid row, after
        /// lngSearchId has been updated to that row's id.
        /// </summary>
        private void ViewGrid_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (ViewGrid.CurrentRowIndex == -1) return;
                lngSearchId = System.Convert.ToInt64(System.Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
                if (e.KeyCode == System.Windows.Forms.Keys.Return) BtnEdit_Click(sender, e);
                if (e.KeyCode == System.Windows.Forms.Keys.Delete) BtnDelete_Click(sender, e);
                strTempMode = lblMode.Text;
            }
            catch (System.Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void ViewGrid_CurrentCellChanged(System.Object sender, System.EventArgs e)
        {
            // Keeps lngSearchId in step with the ViewGrid row as the cursor moves.
            lngSearchId = System.Convert.ToInt64(System.Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]));
        }

        /// <summary>
        /// A mouse release repeats the click logic.
        /// </summary>
        private void ViewGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ViewGrid_Click(sender, e);
        }
        private void ViewGrid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion

        #region PAYEE / AMOUNT / REMARKS
        /// <summary>
        /// Enter acts as Tab here too.
        /// </summary>
        private void txtPayeeName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }

        #endregion

        #region Check Number
        /// <summary>
        /// Enter acts as Tab here too.
        /// </summary>
        private void txtEndChequeNo_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }
        private void txtNumberOfChequeLeaves_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        #endregion

        #region Remarks

        /// <summary>
        /// Enter acts as Tab in the remarks box.
        /// </summary>
        private void txtRemarks_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }
        #endregion

        #region FlexGrid Events
        private void flxgrdDetails_ClickEvent(object sender, System.EventArgs e)
        {
            // A click in the first edit cell resets the row selection to row 1, because
            // setTextBoxInGrid positions itself by RowSel.
            if ((flxgrdDetails.Row == 1) && (flxgrdDetails.Col == (int)enmChequeBookEntry.MODIFY_CHEQUE_NO)) flxgrdDetails.RowSel = 1;

            // setTextBoxInGrid shows the editor only when the current column is MODIFY_CHEQUE_NO
            // and the grid holds data; a click in any other column hides it.
            setTextBoxInGrid();
        }

        private void flxgrdDetails_KeyPressEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEvent e)
        {
            // keyAscii 13 is Enter; it opens the editor only in the Modified Cheque No. column, so
            // Enter elsewhere in the grid does nothing.
            if (e.keyAscii == 13)
            {
                if (flxgrdDetails.Col == (int)enmChequeBookEntry.MODIFY_CHEQUE_NO)
                {
                    setTextBoxInGrid();
                }
            }
        }

        private void flxgrdDetails_MouseMoveEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEvent e)
        {
            // Passes the pointer position reported by the grid to J_GridToolTip on every mouse
            // move over it.
            cmnService.J_GridToolTip(this.flxgrdDetails, e.x, e.y);
        }

        private void flxgrdDetails_KeyDownEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEvent e)
        {
        }

        private void txtSetGridText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtSetGridText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter adds nothing to the cell, since TextChanged has already copied the text; it
            // only moves on. With Rows = 6 (header plus five data rows), Enter on row 5 moves
            // focus to Save, while Enter on row 3 reopens the editor on row 4.
            if (System.Convert.ToInt32(e.KeyChar) == 13)
            {
                if (flxgrdDetails.Col == (int)enmChequeBookEntry.MODIFY_CHEQUE_NO)
                {
                    // On the last data row, Enter moves to Save instead of wrapping.
                    if (intTempGridPosition == flxgrdDetails.Rows - 1) this.BtnSave.Focus();
                    else
                    {
                        flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                        // Col stays on the edit column while Row moves down one, so
                        // setTextBoxInGrid opens the editor in the same column of the next row.
                        flxgrdDetails.Row = System.Convert.ToInt32(flxgrdDetails.Row + 1);

                        flxgrdDetails.Select();
                        setTextBoxInGrid();
                    }
                }

            }
            else
            {
                if (flxgrdDetails.Col == (int)enmChequeBookEntry.MODIFY_CHEQUE_NO)
                {
                    // Only digits are accepted, with at most 6 of them, matching the 000000 format
                    // and MaxLength 6.
                    if (!mainVB.gTextBoxValidation(System.Convert.ToInt32(e.KeyChar), "N,6,0", txtSetGridText, "")) e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Mirrors typed text into the grid cell, zero-padded to six digits, e.g. "42" becomes
        /// "000042". Empty text clears the cell.
        /// </summary>
        private void txtSetGridText_TextChanged(object sender, System.EventArgs e)
        {
            if (blnTextBox == false)
            {
                if (flxgrdDetails.Col == (int)enmChequeBookEntry.MODIFY_CHEQUE_NO)
                {
                    // J_ReturnInt32Value parses the text before padding, so "42" is written as
                    // "000042". This padding lets ValidateFields and the save compare old and new
                    // numbers as plain strings against the CHEQUE_NO column, which
                    // NumberFormatDetail pads the same way.
                    if (txtSetGridText.Text != "") flxgrdDetails.set_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO, String.Format("{0:000000}", cmnService.J_ReturnInt32Value(txtSetGridText.Text)));
                    else flxgrdDetails.set_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO, txtSetGridText.Text);
                }
            }
        }

        /// <summary>
        /// Hiding the editor loses nothing: each keystroke was already copied into the grid by
        /// txtSetGridText_TextChanged.
        /// </summary>
        private void txtSetGridText_Leave(object sender, System.EventArgs e)
        {
            txtSetGridText.Visible = false;
        }

        private bool blnTextBox;
        private bool blnChecked;

        private void txtNoOfChequesToBeEntered_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void txtNoOfChequesToBeEntered_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                // MODIFY_CHEQUE_NO + 1 is 4, the CHEQUE_DATE column, so the click handler that
                // follows hides the editor instead of opening it.
                flxgrdDetails.Col = System.Convert.ToInt32(enmChequeBookEntry.MODIFY_CHEQUE_NO + 1);
                this.flxgrdDetails_ClickEvent(sender, e);
            }
        }
        #endregion
        private void cmbFromChequeNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter acts as Tab in the From list.
            if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void cmbToChequeNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter acts as Tab in the To list.
            if (System.Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }

        private void cmbFromChequeNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Without a book neither list has a source, so both are emptied.
            if (cmbStartingChequeNo.SelectedIndex <= 0)
            {
                cmbFromChequeNo.Items.Clear();
                cmbToChequeNo.Items.Clear();
                return;
            }
            // Clearing From also empties To, because the To list is built from the From number.
            if (cmbFromChequeNo.SelectedIndex <= 0)
            {
                cmbToChequeNo.Items.Clear();
                return;
            }

            // The To list is limited to numbers from the chosen From number up, so From can never
            // be above To.
            strSQL = "SELECT CHEQUE_DETAIL_ID,       FORMAT(CSTR(CHEQUE_NO),'000000') AS CHEQUE_NO  FROM   TRN_CHEQUE_BOOK_DETAIL WHERE  CHEQUE_HEADER_ID  = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND    CHEQUE_NO        >= " + cmnService.J_ReturnInt64Value(cmbFromChequeNo.Text) + " AND    CHEQUE_FLAG  NOT IN (" + Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE + "," + Classes.J_Enum_Cheque.CHEQUE_FLAG.CANCELLED + ") ORDER BY CHEQUE_NO ";
            // Refilling To drops any earlier To choice, so To must be picked after From. The From
            // text is parsed with J_ReturnInt64Value, so "000120" is sent to the query as 120.
            dmlService.J_PopulateComboBox(strSQL, ref cmbToChequeNo, Classes.J_ComboBoxSelectedIndex.YES);
        }
        private void btnShowGrid_Click(object sender, System.EventArgs e)
        {
            // Both lists need a real item chosen; index 0 or no selection resets the grid to its
            // empty state instead of loading.
            if ((cmbFromChequeNo.SelectedIndex <= 0) || (cmbToChequeNo.SelectedIndex <= 0))
            {
                setDetailsGridRefresh(flxgrdDetails);
                setDetailsGridColumns(flxgrdDetails);
                return;
            }

            // The From and To texts are six-digit strings that Convert.ToInt64 parses, so "000120"
            // becomes 120; the book id comes from the item data of the book list.
            LoadDetailGrid
                (System.Convert.ToInt64(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)), 
                System.Convert.ToInt64(cmbFromChequeNo.Text), 
                System.Convert.ToInt64(cmbToChequeNo.Text));
        }


        #region Common Functions

        private void ControlVisible(bool bVisible)
        {
            // Shows or hides the whole working panel, header and grid together.
            pnlControls.Visible = bVisible;
        }

        /// <summary>
        /// Resets the form for a new entry: clears error icons and the search box, reloads the
        /// account list, which drops any selection, empties the range lists and the book text,
        /// refills the hidden cmbChequeNo and returns the grid to one empty row with captions.
        /// </summary>
        private void ClearControls()
        {
            ErrProvider.Clear();

            // The search box shows the placeholder text from T_pSearchAllText in silver on a light
            // blue background.
            txtSearchAll.Text = Classes.CP.T_pSearchAllText;
            txtSearchAll.ForeColor = Color.Silver;
            txtSearchAll.BackColor = Color.AliceBlue;


            // Lists unblocked accounts only, sorted by company, bank, account number and branch
            // short names; the item data is ACCOUNT_ID, which later queries read with GetItemData.
            strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + Classes.CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME";
            dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, Classes.J_ComboBoxSelectedIndex.YES);

            cmbFromChequeNo.Items.Clear();
            cmbToChequeNo.Items.Clear();

            cmbStartingChequeNo.Text = "";

            lngChequeDesignId = 0;

            // cmbChequeNo is refilled with three fixed choices but stays hidden; Cancel and the
            // save hide it again.
            cmbChequeNo.Items.Clear();
            cmbChequeNo.Items.Add("Printed");
            cmbChequeNo.Items.Add("Damaged");
            cmbChequeNo.Items.Add("Not Printed");

            setDetailsGridRefresh(flxgrdDetails);
            setDetailsGridColumns(flxgrdDetails);
        }

        /// <summary>
        /// Clears the data cells and shrinks the grid to the header plus one blank row; row 0 is
        /// left as it is.
        /// </summary>
        private void setDetailsGridRefresh(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            // Fixes the column count at lngDetailGridColumns first, since both loops below and
            // setDetailsGridColumns address columns up to that count minus one. With Rows = 5,
            // rows 1 to 4 are cleared across columns 0 to 13.
            HFlexGrid.set_Cols(0, lngDetailGridColumns);
            for (int R = 1; R <= HFlexGrid.Rows - 1; R++)
            {
                for (int c = 0; c < lngDetailGridColumns; c++) HFlexGrid.set_TextMatrix(R, c, "");
            }
            // Two rows remain: the header and one blank data row. setTextBoxInGrid treats an empty
            // CHEQUE_NO in row 1 as a grid with no data.
            HFlexGrid.Rows = 2;
        }

        /// <summary>
        /// Writes each caption by moving the current cell to row 0 of the column and setting Text,
        /// then sets widths in twips; a width of 0 hides a column. ColAlignment 4 centres, 1 aligns
        /// left and 7 aligns right, all vertically centred. The current cell ends on row 0 of the
        /// last column set, so callers that need a data cell must position it again.
        /// </summary>
        private void setDetailsGridColumns(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            HFlexGrid.Row = 0;
            HFlexGrid.Col = 0;
            // Column 0 is the fixed selector column, 250 twips wide; the middle argument of
            // set_ColWidth is the band, 0 here.
            HFlexGrid.set_ColWidth(0, 0, 250);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHEQUE_DETAIL_ID;
            HFlexGrid.Text = "CHEQUE_DETAIL_ID";
            // CHEQUE_DETAIL_ID is hidden, but the save reads it from each row.
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHEQUE_DETAIL_ID, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHEQUE_NO;
            HFlexGrid.Text = "Cheque No.";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHEQUE_NO, 0, 1050);
            HFlexGrid.set_ColAlignment((int)enmChequeBookEntry.CHEQUE_NO, 4);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
            HFlexGrid.Text = "Modified Cheque No.";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.MODIFY_CHEQUE_NO, 0, 2000);
            HFlexGrid.set_ColAlignment((int)enmChequeBookEntry.MODIFY_CHEQUE_NO, 4);

            // CellBackColor and CellForeColor apply to the current cell, which at this point is
            // the Modified Cheque No. header cell, so only that caption is drawn red on white.
            HFlexGrid.CellBackColor = Color.White;
            HFlexGrid.CellForeColor = Color.Red;

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHEQUE_DATE;
            HFlexGrid.Text = "Cheque Date";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHEQUE_DATE, 0, 1300);
            HFlexGrid.set_ColAlignment((int)enmChequeBookEntry.CHEQUE_DATE, 4);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.PAYEE_ID;
            HFlexGrid.Text = "PAYEE_ID";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.PAYEE_ID, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.PAYEE_NAME;
            HFlexGrid.Text = "Payee Name";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.PAYEE_NAME, 0, 3000);
            HFlexGrid.set_ColAlignment((int)enmChequeBookEntry.PAYEE_NAME, 1);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHEQUE_AMOUNT;
            HFlexGrid.Text = "Cheque Amount";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHEQUE_AMOUNT, 0, 1500);
            HFlexGrid.set_ColAlignment((int)enmChequeBookEntry.CHEQUE_AMOUNT, 7);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHEQUE_REMARKS;
            HFlexGrid.Text = "Remarks";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHEQUE_REMARKS, 0, 0);
            HFlexGrid.set_ColAlignment((int)enmChequeBookEntry.CHEQUE_REMARKS, 1);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHECK_FLAG;
            HFlexGrid.Text = "";
            // CellAlignment also applies only to the current header cell; CHECK_FLAG has no
            // caption and is hidden.
            HFlexGrid.CellAlignment = 4;
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHECK_FLAG, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHECK_FLAG_DESC;
            HFlexGrid.Text = "Final Status";
            HFlexGrid.CellAlignment = 4;
            // Final Status, the label built from strArrayStatus, is the widest visible column at
            // 4000 twips.
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHECK_FLAG_DESC, 0, 4000);
            HFlexGrid.set_ColAlignment((int)enmChequeBookEntry.CHECK_FLAG_DESC, 4);
                        

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.CHEQUE_PRINT_DATE;
            HFlexGrid.Text = "Print Date";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.CHEQUE_PRINT_DATE, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.EMPTY_FLAG;
            HFlexGrid.Text = "Empty Flag";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.EMPTY_FLAG, 0, 0);

            HFlexGrid.Row = 0;
            HFlexGrid.Col = (int)enmChequeBookEntry.EMPTY_FLAG_M;
            HFlexGrid.Text = "Empty Flag";
            HFlexGrid.set_ColWidth((int)enmChequeBookEntry.EMPTY_FLAG_M, 0, 0);
        }

        /// <summary>
        /// Normalises bound values for display and comparison. CHEQUE_NO becomes six digits, so 120
        /// shows as "000120"; CHEQUE_AMOUNT is first formatted with two decimals, 1500 becoming
        /// "1500.00", and then passed through T_CommaSeparatorAmount for display.
        /// </summary>
        private void NumberFormatDetail(AxMSHierarchicalFlexGridLib.AxMSHFlexGrid HFlexGrid)
        {
            for (int iR = 1; iR <= HFlexGrid.Rows - 1; iR++)
            {
                // Blank cells are formatted as 0, giving "000000" and "0.00", so empty rows still
                // parse.
                HFlexGrid.set_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_NO, String.Format("{0:000000}", System.Convert.ToDouble((HFlexGrid.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_NO) == "") ? "0" : HFlexGrid.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_NO))));
                HFlexGrid.set_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_AMOUNT, String.Format("{0:0.00}", System.Convert.ToDouble((HFlexGrid.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_AMOUNT) == "") ? "0" : HFlexGrid.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_AMOUNT))));
                HFlexGrid.set_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_AMOUNT, ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(HFlexGrid.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_AMOUNT))));
            }
        }

        /// <summary>
        /// Checks every grid row before saving and returns false after focusing the offending cell.
        /// intErrorNumber holds the first failure found, and a break leaves i at the row that
        /// failed.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                // Header checks run first and in this order: account, book, From, To. Each failure
                // reports the field and, except for the account, moves focus to it.
                if (cmbAccount.SelectedIndex <= 0)
                {
                    cmnService.J_UserMessage("Account - Not Found");
                    return false;
                }

                if (cmbStartingChequeNo.SelectedIndex <= 0)
                {
                    cmnService.J_UserMessage("Cheque Book ID - cannot be blank");
                    cmbStartingChequeNo.Select();
                    return false;
                }
                if (cmbFromChequeNo.SelectedIndex <= 0)
                {
                    cmnService.J_UserMessage("Enter a value for From Cheque No.");
                    cmbFromChequeNo.Select();
                    return false;
                }
                if (cmbToChequeNo.SelectedIndex <= 0)
                {
                    cmnService.J_UserMessage("Enter a value for To Cheque No.");
                    cmbToChequeNo.Select();
                    return false;
                }

                // Confirms the chosen book still exists as a header row.
                strSQL = "SELECT CHEQUE_HEADER_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID =" + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "";
                // The same scalar query runs twice. J_ReturnInt32Value turns a missing book into
                // 0, which is treated as invalid.
                if (System.Convert.ToString(cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "" || System.Convert.ToString(cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))) == "0")
                {
                    cmnService.J_UserMessage("Invalid Cheque Book No.");
                    cmbStartingChequeNo.Select();
                    return false;
                }

                // The selected book must belong to the selected account; a count of 0 rejects it.
                strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_HEADER WHERE ACCOUNT_ID = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex)) + " AND CHEQUE_HEADER_ID = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "";
                if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                {
                    cmnService.J_UserMessage("Starting Cheque No. : " + cmbStartingChequeNo.Text.Trim() + " is not under Account No. : " + cmbAccount.Text.Trim());
                    cmbStartingChequeNo.Select();
                    return false;
                }

                // Error codes set by the row loop: 2 same old and new number, 3 new number
                // unknown, 5 new number not free, 6 new number cancelled, 7 new number in another
                // account, 8 old number not in this book, 9 new number typed twice. i is declared
                // here so the messages after the loop can move to the failing row.
                int intErrorNumber = 0;
                int i = 0;
                string strCheckNo_1 = "";
                string strCheckNo_2 = "";
                string strCheckNo_3 = "";
                string strCheckNo_4 = "";
                // blnFound and the S_ and T_ strings keep their values from one row to the next,
                // since they are declared outside the loop.
                bool blnFound = true;

                string S_CHQ = "";
                string S_TOCHQ = "";
                string T_CHQ = "";
                string T_TOCHQ = "";

                i = 1;
                // Checks every data row, including one with a blank new number, which still goes
                // through the old-number check.
                for (i = 1; i <= flxgrdDetails.Rows - 1; i++)
                {
                    // Old number as shown in the grid, already padded to six digits by
                    // NumberFormatDetail.
                    strCheckNo_1 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(i, (int)enmChequeBookEntry.CHEQUE_NO).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(i, (int)enmChequeBookEntry.CHEQUE_NO).Trim());


                    // Each original number must exist in the selected book. The query is not
                    // limited by header, so the same number in several books returns several rows
                    // and every row is checked.
                    strSQL = "SELECT CHEQUE_HEADER_ID FROM   TRN_CHEQUE_BOOK_DETAIL WHERE  CHEQUE_NO = " + cmnService.J_ReturnInt32Value(strCheckNo_1) + " ";
                    // A scalar above 0 means at least one header was found, so all rows are
                    // scanned with a reader. Otherwise the scalar (0) is compared with the book id
                    // directly.
                    if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                    {
                        System.Data.IDataReader dr1 = null;
                        // A null reader ends validation with false and no message.
                        dr1 = dmlService.J_ExecSqlReturnReader(strSQL); if (dr1 == null) return false;
                        bool blnFlag1 = false;

                        while (dr1.Read())
                        {
                            // GetItemData of the book list is the selected CHEQUE_HEADER_ID; one
                            // matching row is enough to set the flag.
                            if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dr1["CHEQUE_HEADER_ID"])) == System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)))
                            {
                                blnFlag1 = true;
                            }
                        }
                        dr1.Close();
                        dr1.Dispose();

                        if (blnFlag1 == false)
                        {
                            intErrorNumber = 8;
                            break;
                        }
                    }
                    else
                    {
                        if(cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) != (System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex))))
                        {
                            intErrorNumber = 8;
                            break;
                        }
                    }

                        // New number from the editor column, padded by txtSetGridText_TextChanged;
                        // blank means the row is left unchanged.
                        strCheckNo_2 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(i, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(i, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim());
                    // Error 1 has no matching message branch below. It is overwritten or ignored,
                    // and on its own it does not block the save.
                    if (S_CHQ != "")
                    {
                        intErrorNumber = 1;
                    }

                    // A row whose new number equals its old number is rejected. Two blanks also
                    // match here, but only if the original number is blank too.
                    if (strCheckNo_1 == strCheckNo_2)
                    {
                        intErrorNumber = 2;
                        break;
                    }

                    int intChqCounter = 0;

                    string strChqNo = "";

                    // The same new number typed on two rows is rejected. The count includes the
                    // current row, so a count above 1 means a duplicate.
                    if (strCheckNo_2 != "")
                    {
                        // Rows with new numbers 000130, 000125 and 000130 give a count of 2 on the
                        // first row, so error 9 stops validation there and the message points to
                        // row 1.
                        for (int j = 1; j <= flxgrdDetails.Rows - 1; j++)
                        {
                            strChqNo = System.Convert.ToString((flxgrdDetails.get_TextMatrix(j, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(j, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim());

                            if (strCheckNo_2 == strChqNo)
                                intChqCounter = intChqCounter + 1;
                        }

                        if (intChqCounter > 1)
                        {
                            intErrorNumber = 9;
                            break;
                        }
                    }

                    if (strCheckNo_2 != "")
                    {
                        // The new number must exist somewhere in TRN_CHEQUE_BOOK_DETAIL; this
                        // prevents inventing numbers.
                        strSQL = "SELECT COUNT(*)      FROM   TRN_CHEQUE_BOOK_DETAIL      WHERE  CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strCheckNo_2) + "";
                        // J_ReturnInt64Value turns the padded text into a number, so "000130" is
                        // looked up as 130 across all books.
                        if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                        {
                            intErrorNumber = 3;
                            break;
                        }

                        // Every book that holds the new number must belong to the selected
                        // account; otherwise error 7.
                        strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AS ACCOUNT_ID FROM   TRN_CHEQUE_BOOK_HEADER,       TRN_CHEQUE_BOOK_DETAIL WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strCheckNo_2) + " ";
                        // As in the old-number check, a positive scalar leads to a full reader
                        // scan for a matching ACCOUNT_ID, and any other scalar is compared with
                        // the account id directly.
                        if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            System.Data.IDataReader dr1 = null;
                            dr1 = dmlService.J_ExecSqlReturnReader(strSQL); if (dr1 == null) return false;
                            bool blnFlag1 = false;

                            while (dr1.Read())
                            {
                                if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dr1["ACCOUNT_ID"])) == System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex)))
                                {
                                    blnFlag1 = true;
                                }
                            }
                            dr1.Close();
                            dr1.Dispose();

                            if (blnFlag1 == false)
                            {
                                intErrorNumber = 7;
                                break;
                            }
                        }
                        else
                        {
                            if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) != (System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex))))
                            {
                                intErrorNumber = 7;
                                break;
                            }
                        }

                        // Applies only when the new number is already in this book. A cancelled
                        // number can never be taken, and the holder of that number must itself
                        // appear in the grid with a new number, otherwise it would be left without
                        // one (error 5).
                        strSQL = "SELECT CHEQUE_FLAG      FROM   TRN_CHEQUE_BOOK_DETAIL      WHERE  CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strCheckNo_2) + "      AND    CHEQUE_HEADER_ID = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "";
                        if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            // The flag is read without a header filter, so another book's copy of
                            // the number may be the one returned.
                            strSQL = "SELECT CHEQUE_FLAG      FROM   TRN_CHEQUE_BOOK_DETAIL      WHERE  CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strCheckNo_2) + " ";
                            if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == (int)Classes.J_Enum_Cheque.CHEQUE_FLAG.CANCELLED)
                            {
                                intErrorNumber = 6;
                                break;
                            }

                            // Finds the grid row that holds the new number as its old number,
                            // follows that row's own new number to the row that owns it, and
                            // requires that row to carry a new number too. With row A 000120 to
                            // 000125 and row B 000125 to 000120, checking A finds B; B's new
                            // number 000120 is A's old number, and A has a new number, so there is
                            // no error.
                            for (int j = 1; j <= flxgrdDetails.Rows - 1; j++)
                            {
                                strCheckNo_3 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(j, (int)enmChequeBookEntry.CHEQUE_NO).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(j, (int)enmChequeBookEntry.CHEQUE_NO).Trim());
                                strCheckNo_4 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(j, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(j, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim());

                                if (strCheckNo_3 == strCheckNo_2)
                                {
                                    for (int k = 1; k <= flxgrdDetails.Rows - 1; k++)
                                    {
                                        S_CHQ = System.Convert.ToString((flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.CHEQUE_NO).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.CHEQUE_NO).Trim());
                                        S_TOCHQ = System.Convert.ToString((flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim() == "") ? "" : flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO).Trim());

                                        if (S_CHQ == strCheckNo_4)
                                        {
                                            if (S_TOCHQ == "")
                                            {
                                                intErrorNumber = 5;
                                                break;
                                            }
                                        }
                                    }
                                    if (intErrorNumber == 5) break;
                                    // A match sets blnFound true and leaves the loop at once.
                                    blnFound = true;
                                    break;
                                }
                                else
                                {
                                    // Set on each row that does not hold the number, so if no row
                                    // matches, the loop ends with blnFound false.
                                    blnFound = false;
                                }
                            }

                            if (intErrorNumber == 5) break;

                            if (blnFound == false)
                            {
                                intErrorNumber = 5;
                                break;
                            }
                        }
                    }

                    // When the new number is outside this book, it can come only from an AVAILABLE
                    // leaf of another book of the same account. The user must confirm that move;
                    // with no such leaf the number is not free.
                    if (strCheckNo_2 != "")
                    {
                        strSQL = "SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL      WHERE  CHEQUE_HEADER_ID = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "      AND    CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strCheckNo_2) + "";
                        if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) == 0)
                        {
                            // Counts AVAILABLE leaves with that number in other books of the same
                            // account; the save's move path later takes one of them.
                            strSQL = "SELECT COUNT(*) FROM   TRN_CHEQUE_BOOK_HEADER,       TRN_CHEQUE_BOOK_DETAIL WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex)) + " AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID <> " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strCheckNo_2) + " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      = " + Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE + "";
                            if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                            {
                                // Answering No reopens the editor on the current row and stops the
                                // save; Yes continues with the next row, so the question can come
                                // once for each row that needs such a move.
                                if (cmnService.J_UserMessage("Cheque No. : " + strCheckNo_2 + " is under another Cheque Book of this Account." + "\n" + "Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                                    flxgrdDetails.Row = i;
                                    this.setTextBoxInGrid();
                                    return false;
                                }
                            }
                            else
                            {
                                // No AVAILABLE leaf elsewhere in the account holds the number, so
                                // it cannot be brought into this book.
                                intErrorNumber = 5;
                                break;
                            }
                        }
                    }
                }

                // The loop left i on the failing row, so each branch moves the grid there. For
                // codes 2, 3, 5, 6, 7 and 9 the column is Modified Cheque No., and
                // setTextBoxInGrid reopens the editor on it.
                if (intErrorNumber == 0)
                {
                    ////Do Nothing
                }
                else if (intErrorNumber == 2)
                {
                    cmnService.J_UserMessage("Cheque No. & Modified Cheque No. cannot be same");
                    flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                    flxgrdDetails.Row = i;
                    this.setTextBoxInGrid();
                    return false;
                }
                else if (intErrorNumber == 3)
                {
                    cmnService.J_UserMessage("Invalid Cheque No.");
                    flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                    flxgrdDetails.Row = i;
                    this.setTextBoxInGrid();
                    return false;
                }
                else if (intErrorNumber == 5)
                {
                    cmnService.J_UserMessage("Cheque No. : " + strCheckNo_2 + " is not free for allocation");
                    flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                    flxgrdDetails.Row = i;
                    this.setTextBoxInGrid();
                    return false;
                }
                else if (intErrorNumber == 6)
                {
                    cmnService.J_UserMessage("Cheque No. : " + strCheckNo_2 + " is Cancelled so it can not be allocated");
                    flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                    flxgrdDetails.Row = i;
                    this.setTextBoxInGrid();
                    return false;
                }
                else if (intErrorNumber == 7)
                {
                    cmnService.J_UserMessage("Cheque No. : " + strCheckNo_2 + " belongs to other Account");
                    flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                    flxgrdDetails.Row = i;
                    this.setTextBoxInGrid();
                    return false;
                }
                else if (intErrorNumber == 8)
                {
                    // Error 8 points at the old-number column, so setTextBoxInGrid hides the
                    // editor and only the grid cursor marks the row.
                    cmnService.J_UserMessage("Cheque No. : " + strCheckNo_1 + " does not belong to this Cheque Book");
                    flxgrdDetails.Col = (int)enmChequeBookEntry.CHEQUE_NO;
                    flxgrdDetails.Row = i;
                    this.setTextBoxInGrid();
                    return false;
                }
                else if (intErrorNumber == 9)
                {
                    cmnService.J_UserMessage("Duplicate entry of Cheque No. : " + strCheckNo_2 + ".");
                    flxgrdDetails.Col = (int)enmChequeBookEntry.MODIFY_CHEQUE_NO;
                    flxgrdDetails.Row = i;
                    this.setTextBoxInGrid();
                    return false;
                }

                // Passes when no code was set, or when only code 1 was set.
                return true;
            }
            catch (System.Exception exc)
            {
                // Any exception counts as failed validation, so the save stops.
                cmnService.J_UserMessage(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Saves the grid in three phases. First it validates and asks for confirmation, then it
        /// writes the audit log in one transaction, and then it renumbers each changed row in its
        /// own transaction. A failure after the log commit leaves the log written while the
        /// renumbering is only partly applied.
        /// </summary>
        private void Insert_Update_Delete_Data()
        {
            // dr is used only by the duplicate scan in the cleanup pass.
            System.Data.IDataReader dr = null;
            try
            {
                string S_SQL = "";
                string strChqNo_1 = ""; string strChqNo_2 = "";
                long lngDetailId = 0;
                string strConfirmMessage = "";
                // Both floating editors are hidden first, so neither stays over the grid while the
                // messages and writes run.
                txtSetGridText.Visible = false;
                cmbChequeNo.Visible = false;

                switch (lblSearchMode.Text)
                {
                    // Only "Save Mode" is handled, and the form load sets exactly that label. Any
                    // other label makes Save do nothing.
                    case "Save Mode": if (!ValidateFields()) return;
                        // Builds one confirmation line per row with a new number, such as "Cheque
                        // No. 000120 change to No. 000125", so the user sees the whole set of
                        // changes before anything is written.
                        for (int iR = 1; iR <= flxgrdDetails.Rows - 1; iR++)
                        {
                            strChqNo_1 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_NO) == "") ? "" : flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_NO));
                            strChqNo_2 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO) == "") ? "" : flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO));

                            // String.Format with a 000000 pattern leaves a string argument
                            // unchanged, so this relies on txtSetGridText_TextChanged having
                            // already zero-padded the cell.
                            if(strChqNo_2 != "")
                            strConfirmMessage = strConfirmMessage + "Cheque No. " + strChqNo_1 + " change to No. " + String.Format("{0:000000}", strChqNo_2) + "\n";
                        }

                        // An empty message means no row has a modified number, so nothing is
                        // written and no transaction is opened.
                        if (strConfirmMessage != "")
                        {
                            if (cmnService.J_UserMessage(strConfirmMessage + "Proceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                        }
                        else
                        {
                            cmnService.J_UserMessage("No modifications made", MessageBoxIcon.Exclamation);
                            return;
                        }

                        // Opens the transaction for the log header and all log detail rows; it is
                        // committed once all of them are written.
                        dmlService.J_BeginTransaction();

                        // The log header stores only today's date. Its new id is then read back as
                        // the MAX of LOG_HEADER_ID inside the same transaction, which assumes no
                        // concurrent insert.
                        strSQL = "INSERT INTO TRN_CHEQUE_LOG_HEADER (            MODULE_AFFECTED,            CREATE_DATE,            USER_ID)  VALUES    ('CHANGE CHEQUE NO.',             " + cmnService.J_DateOperator() + System.DateTime.Now.ToString("MM'/'dd'/'yyyy") + cmnService.J_DateOperator() + ",             " + Classes.J_Var.J_pUserId + ")";
                        // On a failed insert, focus goes to the account list and the method
                        // returns.
                        if (dmlService.J_ExecSql(strSQL) == false)
                        {
                            cmbAccount.Select();
                            return;
                        }

                        lngLogHeaderId = dmlService.J_ReturnMaxValue("TRN_CHEQUE_LOG_HEADER", "LOG_HEADER_ID", "");

                        // lngSearchId now holds the selected book id, which the log detail prefix
                        // below embeds.
                        lngSearchId = System.Convert.ToInt64(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex));

                        // Shared prefix of the detail INSERT; each row appends its detail id, old
                        // number and new number, then closes the parenthesis.
                        S_SQL = "INSERT INTO TRN_CHEQUE_LOG_DETAIL(              LOG_HEADER_ID,             CHEQUE_HEADER_ID,             CHEQUE_DETAIL_ID,             CHEQUE_NO,             NEW_CHEQUE_NO) VALUES      (" + lngLogHeaderId + ",             " + lngSearchId + ",";

                        for (int iR = 1; iR <= flxgrdDetails.Rows - 1; iR++)
                        {
                            lngDetailId = System.Convert.ToInt64((flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_DETAIL_ID) == "") ? "" : flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_DETAIL_ID));
                            strChqNo_1 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_NO) == "") ? "" : flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_NO));
                            strChqNo_2 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO) == "") ? "" : flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO));

                            // The detail id is looked up again by cheque number within the
                            // selected book and overrides the value read from the grid on the line
                            // above.
                            lngDetailId = dmlService.J_ReturnId("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = " + cmnService.J_ReturnInt64Value(strChqNo_1) + " AND CHEQUE_HEADER_ID = " + lngSearchId + "");

                            // Only rows with a new number get a log row. With log header 7, book
                            // 3, detail 41, old 000120 and new 000125, the statement ends with 7,
                            // 3, 41, 120, 125 in its VALUES list.
                            if (strChqNo_2 != "")
                            {
                                strSQL = S_SQL + "" + lngDetailId + "," + cmnService.J_ReturnInt64Value(strChqNo_1) + ",";
                                strSQL = strSQL + "" + cmnService.J_ReturnInt64Value(strChqNo_2) + ")";
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }

                        // The log is committed before any cheque is renumbered.
                        dmlService.J_Commit();

                        // This local shadows the field of the same name. The array gets one slot
                        // per grid row, so at most Rows-1 deferred fixes can be recorded.
                        long intNoCancelData = flxgrdDetails.Rows - 1;
                        // The three columns of each entry are the old number, the other leaf's
                        // detail id and the new number.
                        strArray = new string[intNoCancelData, 3];
                        // j counts the entries written to strArray and bounds the cleanup loop.
                        long j = 0;
                        // blnError becomes true once any entry is recorded, and that turns on the
                        // cleanup pass.
                        bool blnError = false;

                        for (int iR1 = 1; iR1 <= flxgrdDetails.Rows - 1; iR1++)
                        {
                            // lngSearchId is reused here to hold the detail id of the row whose
                            // number is changing.
                            lngSearchId = System.Convert.ToInt64((flxgrdDetails.get_TextMatrix(iR1, (int)enmChequeBookEntry.CHEQUE_DETAIL_ID) == "") ? "" : flxgrdDetails.get_TextMatrix(iR1, (int)enmChequeBookEntry.CHEQUE_DETAIL_ID));
                            strChqNo_1 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(iR1, (int)enmChequeBookEntry.CHEQUE_NO) == "") ? "" : flxgrdDetails.get_TextMatrix(iR1, (int)enmChequeBookEntry.CHEQUE_NO));
                            strChqNo_2 = System.Convert.ToString((flxgrdDetails.get_TextMatrix(iR1, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO) == "") ? "" : flxgrdDetails.get_TextMatrix(iR1, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO));

                            // Grid values are not updated during the save, so each row is
                            // processed with the numbers shown before it started, even after
                            // earlier rows changed the database. With row A 000120 to 000125 and
                            // row B 000125 to 000120, A's pass finds B holding 125 and swaps them;
                            // on B's pass the lookup of 120 returns B itself, so the guard below
                            // skips it and the pair is swapped once.
                            if (strChqNo_2 != "")
                            {
                                // Each changed row gets its own transaction, committed at the end
                                // of its pass.
                                dmlService.J_BeginTransaction();

                                // The lookup runs on the transaction's command and finds the row
                                // that already holds the target number in this book. 0 means the
                                // target number is not in this book.
                                lngDetailId = dmlService.J_ReturnId(dmlService.J_pCommand, "SELECT CHEQUE_DETAIL_ID      FROM   TRN_CHEQUE_BOOK_DETAIL      WHERE  CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strChqNo_2) + "      AND    CHEQUE_HEADER_ID = " + System.Convert.ToInt64(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + "");

                                // The target number is not in this book. It is taken from an
                                // AVAILABLE leaf in another book of the same account, and the two
                                // detail rows trade both their header and their number.
                                if (lngDetailId == 0)
                                {
                                    long lngNewChqDetailId = 0;
                                    long lngNewChqHeaderId = 0;

                                    // Both lookups use the same WHERE clause: the first returns
                                    // the donor leaf's detail id and the second its header id.
                                    lngNewChqDetailId = dmlService.J_ReturnId(dmlService.J_pCommand, "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID FROM   TRN_CHEQUE_BOOK_HEADER,       TRN_CHEQUE_BOOK_DETAIL WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex)) + " AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID <> " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strChqNo_2) + " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      = " + Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE + "");
                                    lngNewChqHeaderId = dmlService.J_ReturnId(dmlService.J_pCommand, "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID FROM   TRN_CHEQUE_BOOK_HEADER,       TRN_CHEQUE_BOOK_DETAIL WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbAccount, this.cmbAccount.SelectedIndex)) + " AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID <> " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strChqNo_2) + " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      = " + Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE + "");

                                    // With no donor book found, the row stays in the current book,
                                    // and the leave counts below are then adjusted against the
                                    // same book.
                                    if (lngNewChqHeaderId == 0) lngNewChqHeaderId = System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex));

                                    // Leaf 41 in book 3 holds 000120 and asks for 000500, found on
                                    // AVAILABLE leaf 88 in book 9. This update moves leaf 41 to
                                    // book 9 with number 500, and the next one moves leaf 88 to
                                    // book 3 with number 120.
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL      SET    CHEQUE_HEADER_ID = " + lngNewChqHeaderId + ",            CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strChqNo_2) + "      WHERE  CHEQUE_DETAIL_ID = " + lngSearchId + " ";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }

                                    // The donor leaf takes the row's old number and joins the
                                    // selected book.
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL      SET    CHEQUE_HEADER_ID = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + ",            CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strChqNo_1) + "      WHERE  CHEQUE_DETAIL_ID = " + lngNewChqDetailId + " ";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }

                                    // The donor book loses an empty leaf and the current book
                                    // gains one, so EMPTY_LEAVES keeps matching the moved
                                    // AVAILABLE leaf.
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER SET    EMPTY_LEAVES     = (EMPTY_LEAVES - 1) WHERE  CHEQUE_HEADER_ID = " + lngNewChqHeaderId + " ";
                                    // Both header updates use the same failure handling: focus
                                    // moves to the account list and the method returns.
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }
                                    strSQL = "UPDATE TRN_CHEQUE_BOOK_HEADER SET    EMPTY_LEAVES     = (EMPTY_LEAVES + 1) WHERE  CHEQUE_HEADER_ID = " + System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbStartingChequeNo, this.cmbStartingChequeNo.SelectedIndex)) + " ";
                                    if (dmlService.J_ExecSql(strSQL) == false)
                                    {
                                        cmbAccount.Select();
                                        return;
                                    }
                                }
                                else
                                {
                                    // The target number is already inside this book on another
                                    // row, so the two rows swap numbers. If lngDetailId equals
                                    // lngSearchId, nothing is updated.
                                    if (lngDetailId != lngSearchId)
                                    {
                                        bool blnFlag1 = false;
                                        // This checks whether the row's old number is itself
                                        // reassigned elsewhere in the grid, meaning it is part of
                                        // a swap chain.
                                        for (int nR1 = 1; nR1 <= flxgrdDetails.Rows - 1; nR1++)
                                        {
                                            // The compared cell is the raw editor text, padded by
                                            // TextChanged, so it matches the padded old number as
                                            // a string.
                                            if (strChqNo_1 == System.Convert.ToString(flxgrdDetails.get_TextMatrix(nR1, (int)enmChequeBookEntry.MODIFY_CHEQUE_NO)))
                                            {
                                                blnFlag1 = true;
                                            }
                                        }

                                        // When the old number is not reused elsewhere, the other
                                        // row is recorded for the cleanup pass below, keyed by
                                        // position j.
                                        if (blnFlag1 == false)
                                        {
                                            blnError = true;
                                            // Stores the old number, the id of the leaf that held
                                            // the new number and the new number at position j.
                                            strArray[j, 0] = strChqNo_1;
                                            strArray[j, 1] = System.Convert.ToString(lngDetailId);
                                            strArray[j, 2] = strChqNo_2;
                                            j = j + 1;
                                        }

                                        //Swap numbers
                                        strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL      SET    CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strChqNo_2) + "      WHERE  CHEQUE_DETAIL_ID = " + lngSearchId + " ";
                                        if (dmlService.J_ExecSql(strSQL) == false)
                                        {
                                            cmbAccount.Select();
                                            return;
                                        }
                                        strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL      SET    CHEQUE_NO        = " + cmnService.J_ReturnInt64Value(strChqNo_1) + "      WHERE  CHEQUE_DETAIL_ID = " + lngDetailId + " ";
                                        if (dmlService.J_ExecSql(strSQL) == false)
                                        {
                                            cmbAccount.Select();
                                            return;
                                        }
                                    }
                                }

                                // Commits this row's changes before the next row is read.
                                dmlService.J_Commit();
                            }
                        }

                        // The cleanup pass runs only when some swapped row's old number was not
                        // claimed by another grid row.
                        if (blnError == true)
                        {
                            long intNoCancelData1 = flxgrdDetails.Rows - 1;
                            long k = 0;
                            // Sized from intNoCancelData, the same row count as strArray.
                            strArray1 = new string[intNoCancelData, 1];

                            // This lists the numbers that occur more than once in the book after
                            // the swaps.
                            strSQL = "SELECT   CHEQUE_NO\r\n                                       FROM     TRN_CHEQUE_BOOK_DETAIL\r\n                                       WHERE    CHEQUE_HEADER_ID = " + System.Convert.ToInt64(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " \r\n                                       GROUP BY CHEQUE_NO\r\n                                       HAVING   COUNT(CHEQUE_NO) > 1";
                            dr = dmlService.J_ExecSqlReturnReader(strSQL);
                            // A null reader ends the save without the success message.
                            if (dr == null) return;
                            while (dr.Read())
                            {
                                // k counts the duplicate numbers read; they fill strArray1 in the
                                // order the query returns them.
                                strArray1[k, 0] = System.Convert.ToString(dr["CHEQUE_NO"]);
                                k = k + 1;
                            }
                            dr.Close();
                            dr.Dispose();

                            // The i-th recorded row is paired with the i-th duplicate number by
                            // position. Each duplicate with PAYEE_ID = 0 gets the recorded old
                            // number back and all cheque details reset to an empty,
                            // AVAILABLE-style leaf (CHEQUE_FLAG = 0). These updates run outside
                            // any explicit transaction.
                            for (int iCount = 0; iCount <= (j - 1); iCount++)
                            {
                                strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL \r\n                                           SET    CHEQUE_NO             = " + cmnService.J_ReturnInt64Value(strArray[iCount, 0]) + ",\r\n                                                  PAYEE_ID              = 0,\r\n                                                  CHEQUE_DATE           = NULL,\r\n                                                  CHEQUE_AMOUNT         = 0,\r\n                                                  CHEQUE_AMOUNT_INWORDS = '',\r\n                                                  REMARKS               = '',\r\n                                                  BEARER_FLAG           = 0,\r\n                                                  CANCELLATION_FLAG     = 0,\r\n                                                  CHEQUE_PASSING_FLAG   = 0,\r\n                                                  PRINT_DATE            = NULL,\r\n                                                  INWORDS_TEXT_SIZE     = 0,\r\n                                                  PAYEE_NAME_TEXT_SIZE  = 0,\r\n                                                  CHEQUE_FLAG           = 0,\r\n                                                  CANCELLATION_DATE     = NULL,\r\n                                                  CANCELLATION_REMARKS  = '',\r\n                                                  PAYEE_LINE_1          = '',\r\n                                                  PAYEE_LINE_2          = '',\r\n                                                  INWORDS_LINE_1        = '',\r\n                                                  INWORDS_LINE_2        = '',\r\n                                                  CHEQUE_AMOUNT_COMMA   = '',\r\n                                                  CREATE_DATE           = NULL,\r\n                                                  BATCH_PRINT           = 0,\r\n                                                  EXCEL_PRINT           = 0,\r\n                                                  EMI_PRINT             = 0,\r\n                                                  NOT_OVER_AMOUNT       = 0,\r\n                                                  UPDATE_DATE           = NULL \r\n                                           WHERE  CHEQUE_NO             = " + cmnService.J_ReturnInt64Value(strArray1[iCount, 0]) + "\r\n                                           AND    PAYEE_ID              = 0 \r\n                                           AND    CHEQUE_HEADER_ID      = " + System.Convert.ToInt64(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + "";
                                // Each statement changes only leaves with PAYEE_ID = 0 in the
                                // selected book, so a duplicate that carries a payee is left as it
                                // is.
                                if (dmlService.J_ExecSql(strSQL) == false)
                                {
                                    cmbAccount.Select();
                                    return;
                                }
                            }
                        }
                        // Success path: report, reset the header and grid through ClearControls,
                        // clear T_pLoadDefaultModule and unlock the header.
                        cmnService.J_UserMessage("Information has been recorded.");
                        ClearControls();
                        Classes.CP.T_pLoadDefaultModule = "";

                        btnShowGrid.BackColor = Color.PaleTurquoise;
                        btnShowGrid.ForeColor = Color.Blue;
                        grpHeader.Enabled = true;

                        // The grid headers are written before the rows are reset.
                        // setDetailsGridRefresh only clears rows 1 and up, so row 0 keeps the
                        // captions.
                        setDetailsGridColumns(flxgrdDetails);
                        setDetailsGridRefresh(flxgrdDetails);
                        // Restores the grid height from intDetailGridHeight.
                        flxgrdDetails.Height = intDetailGridHeight;

                        grpHeader.Visible = true;

                        // Focus returns to the account list, ready for the next change.
                        cmbAccount.Select();

                        break;
                }
            }
            catch (System.Exception exc)
            {
                // This undoes only the transaction that is open when the exception is thrown; log
                // and per-row transactions already committed stay in place.
                dmlService.J_Rollback();
                // The exception text is shown after the rollback.
                cmnService.J_UserMessage(exc.Message);
            }
        }

        /// <summary>
        /// Overlays txtSetGridText on the selected MODIFY_CHEQUE_NO cell. The grid reports
        /// positions in twips, so they are converted to pixels, and 1 px is pulled back so the box
        /// covers the cell border.
        /// </summary>
        private void setTextBoxInGrid()
        {
            // The row is taken from RowSel, and txtSetGridText_TextChanged later writes to this
            // stored row even if the grid cursor moves.
            intTempGridPosition = flxgrdDetails.RowSel;

            // This does nothing while the grid has no data; a cleared grid keeps one blank data
            // row whose cheque number is empty.
            if ((flxgrdDetails.Rows > 1) && (flxgrdDetails.get_TextMatrix(1, (int)enmChequeBookEntry.CHEQUE_NO) != ""))
            {
                // EnableHeader runs each time the editor might open, so the header is locked as
                // soon as the shown rows carry a payee, amount, date or remarks.
                EnableHeader();
                if (flxgrdDetails.Col == (int)enmChequeBookEntry.MODIFY_CHEQUE_NO)
                {
                    txtSetGridText.Visible = true;
                    // TwipsToPixels uses the screen's twips per pixel; at 96 DPI that is 15, so a
                    // CellLeft of 1500 twips is 100 px, and with the grid at Left 37 the box lands
                    // at 136.
                    txtSetGridText.Left = System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellLeft)) + flxgrdDetails.Left - 1);
                    txtSetGridText.Top = System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellTop)) + flxgrdDetails.Top - 1);
                    txtSetGridText.Width = System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellWidth)));
                    // The box is 5 px shorter than the converted cell height.
                    txtSetGridText.Height = System.Convert.ToInt32((Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5));
                    // blnTextBox stops txtSetGridText_TextChanged from writing the loaded value
                    // straight back into the grid.
                    blnTextBox = true;
                    txtSetGridText.Text = "";
                    // Loads the cell at the stored row and the ColSel column, so the editor starts
                    // with any number already typed there.
                    txtSetGridText.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, flxgrdDetails.ColSel);
                    blnTextBox = false;
                    txtSetGridText.Select();
                    txtSetGridText.Focus();
                    // Returning here keeps the editor visible; every other path through this
                    // method hides it.
                    return;
                }
                else txtSetGridText.Visible = false;
            }
            else txtSetGridText.Visible = false;
        }

        /// <summary>
        /// Binds the non-AVAILABLE, non-cancelled leaves of one book with numbers from FromNo to
        /// ToNo, inclusive, to the grid.
        /// </summary>
        private void LoadDetailGrid(long ChequeBookHeaderId, long FromNo, long ToNo)
        {
            // From 120 to 125 gives at most six rows. The recordset is closed once it has been
            // bound.
            ADODB._Recordset rc = null;
            string strSQL = "";

            try
            {
                // Each row pairs a CHEQUE_FLAG condition with the label shown in Final Status;
                // J_SQLDBFormat with Case_End turns the table into the CHECK_FLAG_DESC expression.
                // MANUAL_PRINT and MANUAL_PRINT_CANCEL both read MANUAL, PRINTED and BATCH_PRINT
                // both read PRINTED, the two incomplete flags read INCOMPLETE, and AVAILABLE gives
                // empty text.
                string[,] strArrayStatus ={
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.CANCELLED,"F","CANCELLED","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.PRINTED,"F","PRINTED","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.MANUAL_PRINT,"F","MANUAL","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.MANUAL_PRINT_CANCEL,"F","MANUAL","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.BATCH_PRINT,"F","PRINTED","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.INCOMPLETE_ALLOCATION,"F","INCOMPLETE","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.INCOMPLETE,"F","INCOMPLETE","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+ Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE,"F","","T"}
                                                        };

                // A two-way table for both empty-flag columns: AVAILABLE gives "0" and any other
                // flag gives "1".
                string[,] strArrayCondition ={{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "+Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE,"F","0","T"}, 
                        {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> "+Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE,"F","1","T"}
                                                     };


                // Column order follows enmChequeBookEntry, starting at column 1 after the fixed
                // column, and MODIFIED_CHEQUE_NUMBER is an empty literal, so the edit column
                // starts blank. The LEFT JOIN keeps leaves that have no matching payee.
                strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID,        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO     AS CHEQUE_NUMBER,        ''                                   AS MODIFIED_CHEQUE_NUMBER,        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,        TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID      AS PAYEE_ID,        MST_PAYEE.PAYEE_NAME                 AS PAYEE_NAME,        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT AS CHEQUE_AMOUNT,        TRN_CHEQUE_BOOK_DETAIL.REMARKS       AS CHECK_REMARKS,        " + cmnService.J_SQLDBFormat(strArrayStatus, Classes.J_SQLColFormat.Case_End) + " AS CHECK_FLAG_DESC,        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   AS CHECK_FLAG,        TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE    AS PRINT_DATE,        " + cmnService.J_SQLDBFormat(strArrayCondition, Classes.J_SQLColFormat.Case_End) + " AS EMPTY_FLAG,        " + cmnService.J_SQLDBFormat(strArrayCondition, Classes.J_SQLColFormat.Case_End) + " AS EMPTY_FLAG_M FROM    (TRN_CHEQUE_BOOK_DETAIL LEFT JOIN MST_PAYEE         ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID      = MST_PAYEE.PAYEE_ID) WHERE   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID = " + ChequeBookHeaderId + " AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO        >= " + FromNo + " AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO        <= " + ToNo + " AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   NOT IN (" + Classes.J_Enum_Cheque.CHEQUE_FLAG.AVAILABLE + "," + Classes.J_Enum_Cheque.CHEQUE_FLAG.CANCELLED + ") ORDER BY TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

                // A null recordset returns at once and leaves the grid as it was.
                rc = dmlService.J_ExecSqlReturnADODBRecordset(strSQL); if (rc == null) return;
                // The old rows are cleared before the new data arrives.
                setDetailsGridRefresh(flxgrdDetails);

                if (rc.RecordCount > 0)
                {
                    // Clear runs before binding so that stale text from earlier loads does not
                    // stay in cells the new recordset leaves empty.
                    flxgrdDetails.Clear();
                    // Binding fills one grid row per record.
                    flxgrdDetails.DataSource = (msdatasrc.DataSource)rc;
                    // Formatting runs after binding, so the padded numbers are what the editor and
                    // validation compare against.
                    NumberFormatDetail(flxgrdDetails);
                }
                else
                {
                    // With no rows found, the grid keeps only the header row.
                    flxgrdDetails.FixedRows = 1;
                }
                // Captions and widths are applied after binding, so row 0 shows this form's
                // captions and the hidden columns stay hidden.
                setDetailsGridColumns(flxgrdDetails);
                rc.Close();
            }
            catch (System.Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        /// <summary>
        /// Reads one book header by id and, if it exists, stores the id in lngSearchId and puts its
        /// STARTING_CHEQUE_NO into the book list's text. It returns true whether or not a row is
        /// found, and false only after an exception.
        /// </summary>
        private bool LoadHeaderData(long ChequeBookHeaderId)
        {
            System.Data.IDataReader dr = null;
            try
            {
                strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,            " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE,            MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER AS CHEQUE_DESIGN_IDENTIFIER,            TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID    AS CHEQUE_DESIGN_ID,            TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO  AS STARTING_CHEQUE_NO,            TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS NUMBER_OF_CHEQUES,            MST_BANK.BANK_NAME                         AS BANK_NAME,            (TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO +             TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES)  AS END_CHEQUE_NO,            TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES        AS EMPTY_LEAVES       FROM  TRN_CHEQUE_BOOK_HEADER,            MST_BANK,            MST_ACCOUNT,            MST_CHEQUE_DESIGN       WHERE TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID       AND   MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID       AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID = MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID       AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + ChequeBookHeaderId + " ";
                dr = dmlService.J_ExecSqlReturnReader(strSQL); if (dr == null) return false;
                while (dr.Read())
                {
                    lngSearchId = ChequeBookHeaderId;
                    cmbStartingChequeNo.Text = System.Convert.ToString(dr["STARTING_CHEQUE_NO"]);

                    dr.Close();
                    dr.Dispose();
                    return true;
                }

                return true;
            }
            catch (System.Exception exc)
            {
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                cmnService.J_UserMessage(exc.Message);

                return false;
            }
        }

        /// <summary>
        /// Locks the header once any shown cheque has a payee, a positive amount, a date or
        /// remarks, so the book or range cannot be changed under rows already being edited.
        /// Otherwise the header is unlocked.
        /// </summary>
        private void EnableHeader()
        {
            // The scan stops at the first row with a payee name, a positive amount, a date or
            // remarks; all four branches lock the header the same way.
            for (int iR = 1; iR <= flxgrdDetails.Rows - 1; iR++)
            {
                if (System.Convert.ToString(flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.PAYEE_NAME)) != "")
                {
                    btnShowGrid.BackColor = Color.Silver;
                    this.grpHeader.Enabled = false;
                    return;
                }
                if (cmnService.J_ReturnDoubleValue(System.Convert.ToString(flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_AMOUNT))) > 0)
                {
                    btnShowGrid.BackColor = Color.Silver;
                    this.grpHeader.Enabled = false;
                    return;
                }
                if (System.Convert.ToString(flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_DATE)) != "")
                {
                    btnShowGrid.BackColor = Color.Silver;
                    this.grpHeader.Enabled = false;
                    return;
                }
                if (System.Convert.ToString(flxgrdDetails.get_TextMatrix(iR, (int)enmChequeBookEntry.CHEQUE_REMARKS)) != "")
                {
                    btnShowGrid.BackColor = Color.Silver;
                    this.grpHeader.Enabled = false;
                    return;
                }
            }
            // No row carries any of those values, so the header is unlocked and the Show button
            // gets its normal colours.
            btnShowGrid.BackColor = Color.PaleTurquoise;
            btnShowGrid.ForeColor = Color.Blue;
            this.grpHeader.Enabled = true;
        }
        #endregion
    }


}
