/*
 * Builds the shared screen layout once, from the constructor: mode, title and search-mode labels
 * on top, a controls panel with a grey border strip, a search-all box, a read-only DataGrid, a
 * footer strip and a seven-button group. Layout is suspended, and the grid and error provider are
 * put in BeginInit, before properties are set; all are resumed or ended afterwards, so the layout
 * is computed once. SetButtonStyle gives the buttons their shared look, and entering the search
 * box clears its placeholder text.
 */
#region "Imports"

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ChequePrinting.FormGen
{
    /// <summary>
    /// Base form of the master and transaction screens. It creates the parts every such screen
    /// shares: the mode labels and title bar on top, the controls panel in the middle, the
    /// search-all bar with the list grid, and the button bar at the foot. A derived form moves,
    /// hides or renames these in its own InitializeComponent and adds its controls to pnlControls.
    /// The fields are public because CommonService.J_StatusButton sets the buttons from outside.
    /// </summary>
    public class GenForm : Form
    {
        #region Declarations-Controls

        public Label lblMode;
        public Panel pnlTitle;
        public Label lblTitle;
        public Label lblSearchMode;
        public Panel pnlHeader;
        public Panel pnlControls;
        public Panel pnlBorder;
        public GroupBox grpSearchAll;
        public Label label1;
        public TextBox txtSearchAll;
        public DataGrid ViewGrid;
        public Panel pnlFooter;
        public GroupBox grpButton;
        public Button BtnAdd;
        public Button BtnEdit;
        public Button BtnDelete;
        public Button BtnSave;
        public Button BtnCancel;
        public Button BtnRefresh;
        public Button BtnExit;
        public ErrorProvider ErrProvider;
        /// <summary>
        /// Owns the ErrorProvider, which is created with it, so disposing this container releases
        /// it.
        /// </summary>
        private IContainer components = null;

        #endregion

        public GenForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblMode = new Label();
            this.pnlTitle = new Panel();
            this.lblTitle = new Label();
            this.lblSearchMode = new Label();
            this.pnlHeader = new Panel();
            this.pnlControls = new Panel();
            this.pnlBorder = new Panel();
            this.grpSearchAll = new GroupBox();
            this.label1 = new Label();
            this.txtSearchAll = new TextBox();
            this.ViewGrid = new DataGrid();
            this.pnlFooter = new Panel();
            this.grpButton = new GroupBox();
            this.BtnAdd = new Button();
            this.BtnEdit = new Button();
            this.BtnDelete = new Button();
            this.BtnSave = new Button();
            this.BtnCancel = new Button();
            this.BtnRefresh = new Button();
            this.BtnExit = new Button();
            this.ErrProvider = new ErrorProvider(this.components);
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.grpSearchAll.SuspendLayout();
            ((ISupportInitialize)(this.ViewGrid)).BeginInit();
            this.grpButton.SuspendLayout();
            ((ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.BackColor = Color.FromArgb(224, 224, 224);
            this.lblMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblMode.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = Color.FromArgb(0, 93, 163);
            this.lblMode.Location = new Point(9, 10);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(175, 24);
            this.lblMode.TabIndex = 54;
            this.lblMode.Text = "View Mode";
            this.lblMode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new Point(183, 10);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(656, 24);
            this.pnlTitle.TabIndex = 53;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(53, 127, 182);
            this.lblTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblTitle.Font = new Font("Arial", 11.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.FromArgb(255, 242, 0);
            this.lblTitle.Location = new Point(0, -2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(654, 26);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSearchMode
            // 
            this.lblSearchMode.BackColor = Color.FromArgb(224, 224, 224);
            this.lblSearchMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblSearchMode.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchMode.ForeColor = Color.FromArgb(0, 93, 163);
            this.lblSearchMode.Location = new Point(838, 10);
            this.lblSearchMode.Name = "lblSearchMode";
            this.lblSearchMode.Size = new Size(175, 24);
            this.lblSearchMode.TabIndex = 55;
            this.lblSearchMode.Text = "General Mode";
            this.lblSearchMode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.Gray;
            this.pnlHeader.Location = new Point(9, 39);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1004, 3);
            this.pnlHeader.TabIndex = 56;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.pnlBorder);
            this.pnlControls.Location = new Point(9, 42);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new Size(1003, 554);
            this.pnlControls.TabIndex = 50;
            // 
            // pnlBorder
            // 
            this.pnlBorder.BackColor = Color.Gray;
            this.pnlBorder.Location = new Point(-4, 363);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new Size(1005, 2);
            this.pnlBorder.TabIndex = 0;
            // 
            // grpSearchAll
            // 
            this.grpSearchAll.Controls.Add(this.label1);
            this.grpSearchAll.Controls.Add(this.txtSearchAll);
            this.grpSearchAll.Location = new Point(9, 45);
            this.grpSearchAll.Name = "grpSearchAll";
            this.grpSearchAll.Size = new Size(1002, 50);
            this.grpSearchAll.TabIndex = 51;
            this.grpSearchAll.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(73, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Search All :";
            // 
            // txtSearchAll
            // 
            this.txtSearchAll.Location = new Point(95, 18);
            this.txtSearchAll.Name = "txtSearchAll";
            this.txtSearchAll.Size = new Size(895, 20);
            this.txtSearchAll.TabIndex = 0;
            this.txtSearchAll.Enter += new EventHandler(this.txtSearchAll_Enter);
            // 
            // ViewGrid
            // 
            this.ViewGrid.CaptionVisible = false;
            this.ViewGrid.DataMember = "";
            this.ViewGrid.HeaderForeColor = SystemColors.ControlText;
            this.ViewGrid.Location = new Point(9, 101);
            this.ViewGrid.Name = "ViewGrid";
            this.ViewGrid.ReadOnly = true;
            this.ViewGrid.Size = new Size(1003, 300);
            this.ViewGrid.TabIndex = 52;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.Gray;
            this.pnlFooter.Location = new Point(9, 602);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1003, 3);
            this.pnlFooter.TabIndex = 57;
            // 
            // grpButton
            // 
            this.grpButton.Controls.Add(this.BtnAdd);
            this.grpButton.Controls.Add(this.BtnEdit);
            this.grpButton.Controls.Add(this.BtnDelete);
            this.grpButton.Controls.Add(this.BtnSave);
            this.grpButton.Controls.Add(this.BtnCancel);
            this.grpButton.Controls.Add(this.BtnRefresh);
            this.grpButton.Controls.Add(this.BtnExit);
            this.grpButton.Location = new Point(9, 604);
            this.grpButton.Name = "grpButton";
            this.grpButton.Size = new Size(1002, 48);
            this.grpButton.TabIndex = 58;
            this.grpButton.TabStop = false;
            // 
            // BtnAdd
            // 
            this.SetButtonStyle(this.BtnAdd, "BtnAdd", "&Add", 126, 2);
            // 
            // BtnEdit
            // 
            this.SetButtonStyle(this.BtnEdit, "BtnEdit", "&Edit", 209, 3);
            // 
            // BtnDelete
            // 
            this.SetButtonStyle(this.BtnDelete, "BtnDelete", "&Delete", 292, 4);
            // 
            // BtnSave
            // 
            this.SetButtonStyle(this.BtnSave, "BtnSave", "&Save", 376, 5);
            // 
            // BtnCancel
            // 
            this.SetButtonStyle(this.BtnCancel, "BtnCancel", "&Cancel", 460, 6);
            // 
            // BtnExit
            // 
            this.SetButtonStyle(this.BtnExit, "BtnExit", "E&xit", 543, 7);
            // 
            // BtnRefresh
            // 
            this.SetButtonStyle(this.BtnRefresh, "BtnRefresh", "&Refresh", 626, 8);
            // 
            // ErrProvider
            // 
            this.ErrProvider.ContainerControl = this;
            // 
            // GenForm
            // 
            // The derived form states the design font size (6 x 13) in its own InitializeComponent,
            // so the whole form is scaled once there; stating it here too would scale these
            // controls twice.
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1026, 672);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblSearchMode);
            this.Controls.Add(this.ViewGrid);
            this.Controls.Add(this.grpSearchAll);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "GenForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GenForm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            ((ISupportInitialize)(this.ViewGrid)).EndInit();
            this.grpButton.ResumeLayout(false);
            ((ISupportInitialize)(this.ErrProvider)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The bar's buttons share one look, 83 x 23 on the bar's middle line; only the name, text,
        /// left edge and tab order differ.
        /// </summary>
        private void SetButtonStyle(Button btnButton, string strName, string strText, int intLeft, int intTabIndex)
        {
            btnButton.BackColor = Color.Lavender;
            btnButton.Cursor = Cursors.Hand;
            btnButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnButton.ForeColor = Color.FromArgb(0, 0, 64);
            // A top of 16 in the 48-high group ends the 23-high button at 39, near the middle.
            // Callers space the left edges 83 or 84 apart, about one button width.
            btnButton.Location = new Point(intLeft, 16);
            btnButton.Name = strName;
            btnButton.Size = new Size(83, 23);
            btnButton.TabIndex = intTabIndex;
            btnButton.Text = strText;
            // Without false, visual styles may paint the system button colour instead of Lavender.
            btnButton.UseVisualStyleBackColor = false;
        }

        #endregion

        /// <summary>
        /// Entering the search box takes away the placeholder text that ClearControls puts there,
        /// so what the user types is searched alone.
        /// </summary>
        private void txtSearchAll_Enter(object sender, EventArgs e)
        {
            // Any other text is what the user typed, and it is kept.
            if (txtSearchAll.Text != ChequePrinting.Classes.CP.T_pSearchAllText) return;
            txtSearchAll.Text = "";
            // Typed text is drawn in blue.
            txtSearchAll.ForeColor = Color.Blue;
        }
    }
}
