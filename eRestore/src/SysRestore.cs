/*
 * A Windows Forms dialog that copies either a saved database file or a folder of cheque images
 * back into the application's startup folder. On load it fills a grid from TRN_BACKUP, with a
 * check-box column in front, and the user either ticks one archived entry or switches to a
 * specified location and picks an .mdb file or an image folder. The Restore button first runs
 * ValidateFields, which also stores the chosen path in strBackUpFilePath for the later steps, then
 * checks an .mdb for the MST_CP_SETUP table, asks for confirmation and copies. After a successful
 * copy the form closes and the file named by J_Var.J_pEXEName is started if it exists in the
 * startup folder. The grid helpers keep the loaded DataSet, the grid and the search combo in
 * fields, so the search-column properties depend on a populate call having run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Microsoft.VisualBasic.Compatibility.VB6;
using ZALVINOR.VB;
using eRestore.Classes;

namespace eRestore
{
	/// <summary>
	/// Column 0 of grdvDescription holds the check box added by J_PopulateGridView, and column 1
	/// holds the first query column (BACKUP_ID here); the tick handling and the selected-id helpers
	/// rely on that layout.
	/// </summary>
	public class SysRestore : Form
	{
        public Label lblSearchMode;
        public Panel pnlHeader;
        public Panel pnlFooter;
        public GroupBox grpButton;
        public Button BtnExit;
        public Button BtnSave;
        public Panel pnlTitle;
        public Label lblTitle;
        public Label lblMode;
        public Panel pnlControls;
        private GroupBox grpSelectRestorMode;
        private RadioButton rbnRestoreLocation;
        private RadioButton rbnRestoreArchive;
        private GroupBox grpSelectSpecifiedLocation;
        internal Button btnChangePath;
        private TextBox txtRestorePath;
        private GroupBox grpArchive;
        private DataGridView grdvDescription;
        private RadioButton rbnImageBackup;
        private RadioButton rbnDataBackup;
        private IContainer components = null;
        private string strDestinationPath = "";
        private string strFolderPath = "";
        /// <summary>
        /// Connection used for the TRN_BACKUP queries in Load, ValidateFields and BtnSave_Click;
        /// Load closes it once the grid is filled.
        /// </summary>
        DMLService dmlService = new DMLService();
        DateService dtService = new DateService();
        CommonService cmnService = new CommonService();
        JVBCommon mainVB = new JVBCommon();
        IDataReader drdShowDeducteePAN=null;
		ToolTip tllTip=new ToolTip();
        /// <summary>
        /// Written by ValidateFields (from TRN_BACKUP in archive mode, from txtRestorePath in
        /// location mode) and read by BtnSave_Click, so it only holds the current selection after
        /// ValidateFields has returned true.
        /// </summary>
        string strBackUpFilePath = "";
        /// <summary>
        /// Sub-folder of Application.StartupPath that receives restored image files; BtnSave_Click
        /// creates it when it is missing.
        /// </summary>
        string SCANNED_IMAGE_FOLDER = "Scanned Cheque Images";

        /// <summary>
        /// String labels for the two kinds of backup, one for data and one for images.
        /// </summary>
        public struct T_BACKUP_TYPE
        {
            public const string DATA_BACKUP = "Data Backup";
            public const string IMAGE_BACKUP = "Image Backup";
        }

		/// <summary>
		/// Used as the caption of most messages and inside the text shown when a file lacks
		/// MST_CP_SETUP.
		/// </summary>
		string J_pProjectName="VeldaRa"; 
        bool J_blnConnected=true;

        public SysRestore()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Each CheckedChanged handler is attached after the designer sets the initial Checked
        /// values, so neither rbn_CheckedChanged nor rbnDataImage_CheckedChanged runs during
        /// construction. The grid's CellContentClick event is routed to grdvDescription_CellClick.
        /// txtRestorePath is read-only, so its text only changes through btnChangePath_Click or the
        /// clearing done by rbnDataImage_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SysRestore));
            this.lblSearchMode = new Label();
            this.pnlHeader = new Panel();
            this.pnlFooter = new Panel();
            this.grpButton = new GroupBox();
            this.BtnExit = new Button();
            this.BtnSave = new Button();
            this.pnlTitle = new Panel();
            this.lblTitle = new Label();
            this.lblMode = new Label();
            this.pnlControls = new Panel();
            this.grpArchive = new GroupBox();
            this.grdvDescription = new DataGridView();
            this.grpSelectRestorMode = new GroupBox();
            this.rbnRestoreLocation = new RadioButton();
            this.rbnRestoreArchive = new RadioButton();
            this.grpSelectSpecifiedLocation = new GroupBox();
            this.rbnImageBackup = new RadioButton();
            this.rbnDataBackup = new RadioButton();
            this.btnChangePath = new Button();
            this.txtRestorePath = new TextBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.grpArchive.SuspendLayout();
            ((ISupportInitialize)(this.grdvDescription)).BeginInit();
            this.grpSelectRestorMode.SuspendLayout();
            this.grpSelectSpecifiedLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearchMode
            // 
            this.lblSearchMode.BackColor = Color.FromArgb(224, 224, 224);
            this.lblSearchMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblSearchMode.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchMode.ForeColor = Color.FromArgb(0, 93, 163);
            this.lblSearchMode.ImeMode = ImeMode.NoControl;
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
            this.grpButton.Controls.Add(this.BtnExit);
            this.grpButton.Controls.Add(this.BtnSave);
            this.grpButton.Location = new Point(9, 604);
            this.grpButton.Name = "grpButton";
            this.grpButton.Size = new Size(1002, 48);
            this.grpButton.TabIndex = 58;
            this.grpButton.TabStop = false;
            // 
            // BtnExit
            // 
            this.BtnExit.BackColor = Color.Lavender;
            this.BtnExit.Cursor = Cursors.Hand;
            this.BtnExit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnExit.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnExit.ImeMode = ImeMode.NoControl;
            this.BtnExit.Location = new Point(501, 16);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new Size(83, 23);
            this.BtnExit.TabIndex = 9;
            this.BtnExit.Text = "E&xit";
            this.BtnExit.UseVisualStyleBackColor = false;
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.BackColor = Color.Lavender;
            this.BtnSave.Cursor = Cursors.Hand;
            this.BtnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSave.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSave.ImeMode = ImeMode.NoControl;
            this.BtnSave.Location = new Point(418, 16);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new Size(83, 23);
            this.BtnSave.TabIndex = 2;
            this.BtnSave.Text = "&Restore";
            this.BtnSave.UseVisualStyleBackColor = false;
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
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
            this.lblTitle.ImeMode = ImeMode.NoControl;
            this.lblTitle.Location = new Point(0, -2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(654, 26);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMode
            // 
            this.lblMode.BackColor = Color.FromArgb(224, 224, 224);
            this.lblMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblMode.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = Color.FromArgb(0, 93, 163);
            this.lblMode.ImeMode = ImeMode.NoControl;
            this.lblMode.Location = new Point(9, 10);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(175, 24);
            this.lblMode.TabIndex = 54;
            this.lblMode.Text = "View Mode";
            this.lblMode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpArchive);
            this.pnlControls.Controls.Add(this.grpSelectRestorMode);
            this.pnlControls.Controls.Add(this.grpSelectSpecifiedLocation);
            this.pnlControls.Location = new Point(9, 42);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new Size(1003, 554);
            this.pnlControls.TabIndex = 50;
            // 
            // grpArchive
            // 
            this.grpArchive.Controls.Add(this.grdvDescription);
            this.grpArchive.Location = new Point(20, 53);
            this.grpArchive.Name = "grpArchive";
            this.grpArchive.Size = new Size(957, 493);
            this.grpArchive.TabIndex = 2;
            this.grpArchive.TabStop = false;
            // 
            // grdvDescription
            // 
            this.grdvDescription.AllowUserToAddRows = false;
            this.grdvDescription.AllowUserToDeleteRows = false;
            this.grdvDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grdvDescription.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvDescription.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdvDescription.Location = new Point(9, 19);
            this.grdvDescription.MultiSelect = false;
            this.grdvDescription.Name = "grdvDescription";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.grdvDescription.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvDescription.RowHeadersWidth = 15;
            this.grdvDescription.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.grdvDescription.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.White;
            this.grdvDescription.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdvDescription.Size = new Size(940, 430);
            this.grdvDescription.TabIndex = 4;
            this.grdvDescription.CellContentClick += new DataGridViewCellEventHandler(this.grdvDescription_CellClick);
            // 
            // grpSelectRestorMode
            // 
            this.grpSelectRestorMode.Controls.Add(this.rbnRestoreLocation);
            this.grpSelectRestorMode.Controls.Add(this.rbnRestoreArchive);
            this.grpSelectRestorMode.Location = new Point(174, 6);
            this.grpSelectRestorMode.Name = "grpSelectRestorMode";
            this.grpSelectRestorMode.Size = new Size(656, 41);
            this.grpSelectRestorMode.TabIndex = 0;
            this.grpSelectRestorMode.TabStop = false;
            // 
            // rbnRestoreLocation
            // 
            this.rbnRestoreLocation.AutoSize = true;
            this.rbnRestoreLocation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbnRestoreLocation.Location = new Point(344, 14);
            this.rbnRestoreLocation.Name = "rbnRestoreLocation";
            this.rbnRestoreLocation.Size = new Size(207, 17);
            this.rbnRestoreLocation.TabIndex = 1;
            this.rbnRestoreLocation.Text = "Restore from Specified Location";
            this.rbnRestoreLocation.UseVisualStyleBackColor = true;
            this.rbnRestoreLocation.CheckedChanged += new EventHandler(this.rbn_CheckedChanged);
            // 
            // rbnRestoreArchive
            // 
            this.rbnRestoreArchive.AutoSize = true;
            this.rbnRestoreArchive.Checked = true;
            this.rbnRestoreArchive.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbnRestoreArchive.Location = new Point(106, 14);
            this.rbnRestoreArchive.Name = "rbnRestoreArchive";
            this.rbnRestoreArchive.Size = new Size(144, 17);
            this.rbnRestoreArchive.TabIndex = 0;
            this.rbnRestoreArchive.TabStop = true;
            this.rbnRestoreArchive.Text = "Restore from Archive";
            this.rbnRestoreArchive.UseVisualStyleBackColor = true;
            this.rbnRestoreArchive.CheckedChanged += new EventHandler(this.rbn_CheckedChanged);
            // 
            // grpSelectSpecifiedLocation
            // 
            this.grpSelectSpecifiedLocation.Controls.Add(this.rbnImageBackup);
            this.grpSelectSpecifiedLocation.Controls.Add(this.rbnDataBackup);
            this.grpSelectSpecifiedLocation.Controls.Add(this.btnChangePath);
            this.grpSelectSpecifiedLocation.Controls.Add(this.txtRestorePath);
            this.grpSelectSpecifiedLocation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpSelectSpecifiedLocation.ForeColor = Color.Black;
            this.grpSelectSpecifiedLocation.Location = new Point(244, 225);
            this.grpSelectSpecifiedLocation.Name = "grpSelectSpecifiedLocation";
            this.grpSelectSpecifiedLocation.Size = new Size(556, 81);
            this.grpSelectSpecifiedLocation.TabIndex = 1;
            this.grpSelectSpecifiedLocation.TabStop = false;
            this.grpSelectSpecifiedLocation.Text = "Select from Specified Location";
            // 
            // rbnImageBackup
            // 
            this.rbnImageBackup.AutoSize = true;
            this.rbnImageBackup.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbnImageBackup.Location = new Point(122, 23);
            this.rbnImageBackup.Name = "rbnImageBackup";
            this.rbnImageBackup.Size = new Size(159, 19);
            this.rbnImageBackup.TabIndex = 190;
            this.rbnImageBackup.Text = "Cheque Images Backup";
            this.rbnImageBackup.UseVisualStyleBackColor = true;
            this.rbnImageBackup.CheckedChanged += new EventHandler(this.rbnDataImage_CheckedChanged);
            // 
            // rbnDataBackup
            // 
            this.rbnDataBackup.AutoSize = true;
            this.rbnDataBackup.Checked = true;
            this.rbnDataBackup.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbnDataBackup.Location = new Point(17, 23);
            this.rbnDataBackup.Name = "rbnDataBackup";
            this.rbnDataBackup.Size = new Size(97, 19);
            this.rbnDataBackup.TabIndex = 189;
            this.rbnDataBackup.TabStop = true;
            this.rbnDataBackup.Text = "Data Backup";
            this.rbnDataBackup.UseVisualStyleBackColor = true;
            this.rbnDataBackup.CheckedChanged += new EventHandler(this.rbnDataImage_CheckedChanged);
            // 
            // btnChangePath
            // 
            this.btnChangePath.BackColor = Color.Lavender;
            this.btnChangePath.Cursor = Cursors.Hand;
            this.btnChangePath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnChangePath.ForeColor = Color.Black;
            this.btnChangePath.ImeMode = ImeMode.NoControl;
            this.btnChangePath.Location = new Point(517, 50);
            this.btnChangePath.Name = "btnChangePath";
            this.btnChangePath.Size = new Size(33, 23);
            this.btnChangePath.TabIndex = 183;
            this.btnChangePath.Text = "...";
            this.btnChangePath.UseVisualStyleBackColor = false;
            this.btnChangePath.Click += new EventHandler(this.btnChangePath_Click);
            // 
            // txtRestorePath
            // 
            this.txtRestorePath.BackColor = SystemColors.Info;
            this.txtRestorePath.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtRestorePath.Location = new Point(15, 52);
            this.txtRestorePath.MaxLength = 75;
            this.txtRestorePath.Name = "txtRestorePath";
            this.txtRestorePath.ReadOnly = true;
            this.txtRestorePath.Size = new Size(500, 21);
            this.txtRestorePath.TabIndex = 182;
            // 
            // SysRestore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1021, 657);
            this.Controls.Add(this.lblSearchMode);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.pnlControls);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SysRestore";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Restore";
            this.Load += new EventHandler(this.SysRestore_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.grpArchive.ResumeLayout(false);
            ((ISupportInitialize)(this.grdvDescription)).EndInit();
            this.grpSelectRestorMode.ResumeLayout(false);
            this.grpSelectRestorMode.PerformLayout();
            this.grpSelectSpecifiedLocation.ResumeLayout(false);
            this.grpSelectSpecifiedLocation.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Builds the archive list. The columns are defined here, the rows come from TRN_BACKUP,
        /// and the database connection is closed once the grid is bound.
        /// </summary>
        private void SysRestore_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Restore";

            string[,] arrColumns;
            string sqlText;

            // One row per SQL column, in the same order. The fields read by J_PopulateGridView
            // are: 0 the header text, 1 the width, 2 the format, 3 the alignment (blank or LEFT
            // means left, anything else right), 5 the visibility flag (blank or T means visible)
            // and 6 the auto-size mode (blank or NONE means none, anything else fill). For
            // example, the BACKUP ID row gets width 0 raised to the column minimum, right
            // alignment, no sorting and "F", so the id column is hidden.
            string[,] tmparrColumns = new string[,] 
                { 
                    {"BACKUP ID","0","", "R","", "F", ""}, 
                    {"File Name","500", "S", "", "", "T","fill"},
                    {"Date","70", "dd/MM/yyyy", "", "", "",""},
                    {"Time","100", "S", "","", "T","fill"},
                    {"Notes","100", "S", "","", "T","fill"},
                    {"Type","100", "S", "","", "T","fill"}
                };

            arrColumns = tmparrColumns;

            // ORDER BY BACKUP_ID DESC puts the newest backup record at the top of the grid.
            sqlText = "SELECT BACKUP_ID,"
                               + "       BACKUP_FILE_NAME,"
                               + "       BACKUP_DATE,"
                               + "       BACKUP_TIME,"
                               + "       BACKUP_NOTES,"
                               + "       TYPE"
                               + " FROM   TRN_BACKUP ORDER BY  BACKUP_ID DESC ";

            // The six SELECT columns land in grid columns 1 to 6 behind the check box, so the
            // hidden BACKUP_ID sits in column 1 where the selected-id helpers read it.
            J_PopulateGridView(grdvDescription, sqlText, arrColumns);
            dmlService.J_CloseConnection();
        }

        /// <summary>
        /// Picks the restore source for location mode. Data mode asks for a single .mdb file and
        /// image mode asks for a folder, and the result goes into the read-only path box.
        /// </summary>
        private void btnChangePath_Click(object sender, EventArgs e)
        {
            string strFilePath = "";
            if (rbnDataBackup.Checked == true)
            {
                strFilePath = cmnService.J_OpenFileDialog("MS ACCESS File | *.mdb", "MS ACCESS File | *.mdb", "Choose the Access File to restore");
                // A cancelled file dialog returns an empty string, and the previous path is then
                // left untouched.
                if (strFilePath != "")
                    txtRestorePath.Text = strFilePath;
                else
                    return;
            }
            else
                if (rbnImageBackup.Checked == true)
                {
                    strFilePath = cmnService.J_OpenFolderDialog();
                    if (strFilePath != "")
                        txtRestorePath.Text = strFilePath;
                    else
                    {
                        // A cancelled folder dialog leaves the path unchanged and only shows a
                        // prompt.
                        MessageBox.Show("Select the Folder to get Images", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
        }

        /// <summary>
        /// Both mode radio buttons share this handler, so it runs once for the button being cleared
        /// and once for the one being set. It tests the Checked state rather than the sender, so
        /// either call leaves the same group visible.
        /// </summary>
        private void rbn_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnRestoreArchive.Checked == true)
            {
                grpArchive.Visible = true;
                grpSelectSpecifiedLocation.Visible = false;
            }
            else
                if (rbnRestoreLocation.Checked == true)
                {
                    grpSelectSpecifiedLocation.Visible = true;
                    grpArchive.Visible = false;
                }
        }

        /// <summary>
        /// Clears the path whenever the data/image choice changes, so an .mdb path cannot be
        /// carried into image mode or a folder path into data mode.
        /// </summary>
        private void rbnDataImage_CheckedChanged(object sender, EventArgs e)
        {
            txtRestorePath.Text = "";
        }

        #region grid behaviour

        /// <summary>
        /// Keeps at most one row ticked: every row's check box is cleared first, including the
        /// clicked row's, and only then is the clicked row's cell tested and set.
        /// </summary>
        private void grdvDescription_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a click on the column header, which has no check box to
                // change.
                if (e.RowIndex != -1)
                {
                    foreach (DataGridViewRow dataGridViewRow in grdvDescription.Rows)
                    {
                        // A null value, which a cell has before it is ever ticked, is turned into
                        // false as well, so the later (bool) casts in the id helpers do not meet
                        // null.
                        if (dataGridViewRow.Cells[0].Value == null || (bool)dataGridViewRow.Cells[0].Value == true)
                            dataGridViewRow.Cells[0].Value = false;
                    }

                    // The cast holds because the populate method always inserts a
                    // DataGridViewCheckBoxColumn at index 0.
                    DataGridViewCheckBoxCell dataGridViewCBC = (DataGridViewCheckBoxCell)grdvDescription.Rows[e.RowIndex].Cells[0];

                    if (dataGridViewCBC.Value == null || (bool)dataGridViewCBC.Value != true)
                    {
                        grdvDescription.MultiSelect = false;
                        grdvDescription.Rows[e.RowIndex].Selected = true;
                        dataGridViewCBC.Value = true;
                    }
                    else
                    {
                        grdvDescription.Rows[e.RowIndex].Selected = false;
                        dataGridViewCBC.Value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an invalid cast of a cell value, is shown to the user
                // instead of being thrown out of the event.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        private void grdvDescription_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BtnSave.Focus();
        }
        #endregion grid behaviour

        #region Save and Exit
        /// <summary>
        /// The order is fixed: validate, check the database content, confirm, resolve the source
        /// path, copy, then close and relaunch. Each step can stop the restore by returning early,
        /// and no files are touched before the copy step.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // ValidateFields must run first because it fills strBackUpFilePath, which every .MDB
            // test below reads.
            bool boolStatus = ValidateFields();
            if (boolStatus == false)
                return;

            // A database restore goes no further unless the selected file holds the MST_CP_SETUP
            // table. The user is then sent to Exit rather than back to the selection.
            if (cmnService.J_Right(strBackUpFilePath, 4).ToUpper() == ".MDB")
                using (ChequePrinting.Classes.DMLService dmlBackup = new ChequePrinting.Classes.DMLService(strBackUpFilePath))
                    boolStatus = dmlBackup.J_IsDatabaseObjectExist("MST_CP_SETUP");
            // For an image restore boolStatus still holds the true returned by ValidateFields, so
            // this branch only stops .mdb restores whose file lacks the MST_CP_SETUP table.
            if (!boolStatus)
            {
                cmnService.J_UserMessage("The file is not a " + J_pProjectName + " Database file");
                // Focus moves to Exit rather than back to the selection controls.
                BtnExit.Select();
                return;
            }


            // Each prompt defaults to Button2 (No), so pressing Enter cancels the overwrite.
            if (rbnRestoreLocation.Checked == true)
            {
                if (rbnDataBackup.Checked == true)
                {
                    if (cmnService.J_UserMessage("Please note : All your existing database will be over written with the selected database. \nProceed ?", J_pProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        return;
                }
                else if (rbnImageBackup.Checked == true)
                {
                    if (cmnService.J_UserMessage("Please note : All your existing images will be over written with the selected images. \nProceed ?", J_pProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        return;
                }
            }
            else
                if (rbnRestoreArchive.Checked == true)
                {
                    
                    // In archive mode the kind of backup is not taken from a radio button but from
                    // the .MDB test on the stored path; any other path is treated as an image
                    // folder.
                    if (cmnService.J_Right(strBackUpFilePath, 4).ToUpper() == ".MDB")
                    {
                        if (cmnService.J_UserMessage("Please note : All your existing database will be over written with the selected database. \nProceed ?", J_pProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                            return;
                    }
                    else
                    {
                        if (cmnService.J_UserMessage("Please note : All your existing images will be over written with the selected images. \nProceed ?", J_pProjectName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                            return;
                    }
                }

            // In archive mode the path is queried again from TRN_BACKUP with the selected id;
            // ValidateFields has already made sure that exactly one row is ticked, so the WHERE
            // clause gets a single id.
            string sourcePath = "";
            if (rbnRestoreArchive.Checked == true)
                sourcePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BACKUP_PATH + '\\' + BACKUP_FILE_NAME AS BACKUP_FILE FROM TRN_BACKUP WHERE BACKUP_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)));
            else
                sourcePath = txtRestorePath.Text;
            
            // Everything is restored under the folder the application runs from.
            string targetPath = Application.StartupPath;

            // The wait cursor is reset on both the success path and the exception path below.
            this.Cursor = Cursors.WaitCursor;
            try
            {
            if (cmnService.J_Right(strBackUpFilePath, 4).ToUpper() == ".MDB")
            {
                // The database file named by J_Var.J_pMsAccessDatabaseName is overwritten in
                // place; the true argument lets File.Copy replace an existing file.
                System.IO.File.Copy(sourcePath, Path.Combine(targetPath, J_Var.J_pMsAccessDatabaseName), true);
            }
            else
            {
                // Image restores copy nothing unless the source path is an existing directory.
                if (Directory.Exists(sourcePath))
                {


                    if (!Directory.Exists(Path.Combine(targetPath, SCANNED_IMAGE_FOLDER)))
                        Directory.CreateDirectory(Path.Combine(targetPath, SCANNED_IMAGE_FOLDER));

                    // Directory.GetFiles with no search option returns only the files directly in
                    // the folder, so sub-folders are not restored.
                    string[] files = Directory.GetFiles(sourcePath);

                    // Copy the files and overwrite destination files if they already exist.
                    foreach (string s in files)
                    {
                        // Use static Path methods to extract only the file name from the path.
                        string fileName = System.IO.Path.GetFileName(s);
                        // Files keep their names, and an image with the same name already in the
                        // target folder is replaced.
                        string destFile = System.IO.Path.Combine(System.IO.Path.Combine(targetPath, SCANNED_IMAGE_FOLDER), fileName);
                        System.IO.File.Copy(s, destFile, true);
                    }
                }
            }
            }
            catch (Exception ex)
            {
                // On any copy error the cursor is reset and the message shown, the form stays open
                // and no relaunch happens.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(ex.Message, J_pProjectName);
                return;
            }
            this.Cursor = Cursors.Default;

            // Close and Dispose run before Process.Start, so the restore dialog is gone when the
            // executable is started again.
            cmnService.J_UserMessage("Restore completed", J_pProjectName);
            Close();
            Dispose();

            // The relaunch only happens when the file named by J_Var.J_pEXEName exists in the
            // startup folder; otherwise the method just ends.
            if (System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath.ToString(), J_Var.J_pEXEName + "")))
            {
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath.ToString(), J_Var.J_pEXEName));
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
            this.Dispose();
        }
        #endregion Save and Exit
        #region Common

        /// <summary>
        /// Column name of the search column, holding the DataPropertyName of the matched grid
        /// column as set by J_pSearchColumnName or the default-column logic.
        /// </summary>
        string strSearchCol = "";

        /// <summary>
        /// Grid and combo box kept by the populate overloads, which J_pSearchColumnName needs. The
        /// two-argument overload sets ViewGrid only, and the five-argument one sets both.
        /// </summary>
        DataGridView ViewGrid;
        ComboBox SearchCombo;

        J_SearchColumnType emnSearchColType = J_SearchColumnType.String;

        /// <summary>
        /// blnDefaultCol asks for a default search column, and blnDefaultColumnFlag records that
        /// one has already been chosen, so only the first qualifying column becomes the default.
        /// </summary>
        bool blnDefaultCol = false;
        bool blnDefaultColumnFlag = false;
        bool blnGridMultipleColumnStyle = false;

        /// <summary>
        /// The DataSet behind the last populated grid, exposed by J_pGridDataSet.
        /// </summary>
        DataSet dsDataGrid;
        DataSet dsDataPrint;

        #region Populate Grid when Form Loads

        /// <summary>
        /// This function is called from the new screen's Load event (after the InitializeComponent(); in the constructor 
        /// or from the Select statements
        /// This function is used to populate the datagridview with the SQL
        /// </summary>
        public void J_PopulateGridView(DataGridView grdView, string SqlText)
        {
            // The previous DataSet is cleared before it is replaced by the new query result.
            if (dsDataGrid != null)
                dsDataGrid.Clear();

            // Only Tables[0] of the result is used by the code below.
            dsDataGrid = dmlService.J_ExecSqlReturnDataSet(SqlText);

            // The check box column is added before DataSource is set, so the columns generated
            // from the table follow it and start at index 1.
            DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
            chk.ThreeState = false;
            grdView.Columns.Add(chk);

            grdView.DataSource = dsDataGrid.Tables[0];
            grdView.Columns[0].Width = 25;
            ViewGrid = grdView;

            // Unlike the other overloads this one neither clears existing columns nor applies a
            // column spec; it only hides the first data column and stretches the second.
            grdView.Columns[1].DataPropertyName = dsDataGrid.Tables[0].Columns[0].ColumnName.ToString();
            grdView.Columns[1].ReadOnly = true;
            grdView.Columns[1].Visible = false;

            grdView.Columns[2].DataPropertyName = dsDataGrid.Tables[0].Columns[1].ColumnName.ToString();
            grdView.Columns[2].ReadOnly = true;
            grdView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// This function is called from the new screen's Load event (after the InitializeComponent(); in the constructor 
        /// or from the Select statements
        /// This function is used to populate the datagridview with the SQL
        /// </summary>
        public void J_PopulateGridView(DataGridView grdView, string SqlText, string[,] arrColumns)
        {
            try
            {
                if (dsDataGrid != null)
                    dsDataGrid.Clear();

                dsDataGrid = dmlService.J_ExecSqlReturnDataSet(SqlText);

                DataGridViewCheckBoxColumn chk;
                chk = new DataGridViewCheckBoxColumn();
                // Columns are cleared before the check box is added, so calling this again on the
                // same grid does not stack check boxes or data columns.
                grdView.Columns.Clear();

                chk.ThreeState = false;
                grdView.Columns.Add(chk);

                grdView.DataSource = dsDataGrid.Tables[0];
                grdView.Columns[0].Width = 25;

                int iDataControl = 1;
                // GetUpperBound(0) is the last row index of the spec, so six spec rows set grid
                // columns 1 to 6 from table columns 0 to 5. The query must return at least as many
                // columns as the spec has rows, or the index lookup throws and the catch below
                // reports it.
                for (int icounter = 0; icounter <= arrColumns.GetUpperBound(0); icounter++)
                {
                    grdView.Columns[iDataControl].DataPropertyName = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                    grdView.Columns[iDataControl].HeaderText = arrColumns[icounter, 0];
                    // int.Parse throws on a non-numeric width, and a width below the column's
                    // MinimumWidth is raised to it, as with the "0" given for BACKUP ID.
                    grdView.Columns[iDataControl].Width = Math.Max(int.Parse(arrColumns[icounter, 1]), grdView.Columns[iDataControl].MinimumWidth);
                    grdView.Columns[iDataControl].ReadOnly = true;

                    // A blank format leaves the default, while the Date spec row sets "dd/MM/yyyy"
                    // for its column.
                    if (arrColumns[icounter, 2].Trim() != "")
                        grdView.Columns[iDataControl].DefaultCellStyle.Format = arrColumns[icounter, 2];

                    if (arrColumns[icounter, 3].Trim() == "" || arrColumns[icounter, 3].Trim().ToUpper() == "LEFT")
                    {
                        grdView.Columns[iDataControl].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        grdView.Columns[iDataControl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        // Right-aligned columns are also made non-sortable; left-aligned ones keep
                        // their default sort mode.
                        grdView.Columns[iDataControl].SortMode = DataGridViewColumnSortMode.NotSortable;
                        grdView.Columns[iDataControl].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        grdView.Columns[iDataControl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    if (arrColumns[icounter, 5].Trim() == "" || arrColumns[icounter, 5].Trim().ToUpper() == "T")
                        grdView.Columns[iDataControl].Visible = true;
                    else
                        grdView.Columns[iDataControl].Visible = false;

                    if (arrColumns[icounter, 6].Trim() == "" || arrColumns[icounter, 6].Trim().ToUpper() == "NONE")
                        grdView.Columns[iDataControl].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    else
                        grdView.Columns[iDataControl].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    iDataControl = iDataControl + 1;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so the grid may be left partly configured.
                cmnService.J_UserMessage(ex.Message, J_pProjectName);
            }
        }

        /// <summary>
        /// This function is called from the new screen's Load event (after the InitializeComponent(); in the constructor 
        /// or from the Select statements
        /// This function is used to populate the datagridview with the SQL
        /// </summary>
        public void J_PopulateGridView(DataGridView grdView, string SqlText, string[,] arrColumns, ref ComboBox SerchOnComboBox, bool MultipleColumns)
        {
            // Same column setup as the three-argument overload, and it also lists the searchable
            // columns in the given combo box and keeps the grid, the combo and the multiple-column
            // flag in fields for the search properties.
            try
            {
                if (dsDataGrid != null)
                    dsDataGrid.Clear();

                dsDataGrid = dmlService.J_ExecSqlReturnDataSet(SqlText);

                DataGridViewCheckBoxColumn chk;
                chk = new DataGridViewCheckBoxColumn();
                chk.ThreeState = false;
                grdView.Columns.Clear();
                grdView.Columns.Add(chk);

                grdView.DataSource = dsDataGrid.Tables[0];
                grdView.Columns[0].Width = 25;
                SerchOnComboBox.Items.Clear();
                ViewGrid = grdView;
                SearchCombo = SerchOnComboBox;
                blnGridMultipleColumnStyle = MultipleColumns;

                int iDataControl = 1;
                for (int icounter = 0; icounter <= arrColumns.GetUpperBound(0); icounter++)
                {
                    grdView.Columns[iDataControl].DataPropertyName = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                    grdView.Columns[iDataControl].HeaderText = arrColumns[icounter, 0];
                    grdView.Columns[iDataControl].Width = Math.Max(int.Parse(arrColumns[icounter, 1]), grdView.Columns[iDataControl].MinimumWidth);
                    grdView.Columns[iDataControl].ReadOnly = true;

                    if (arrColumns[icounter, 2].Trim() != "")
                        grdView.Columns[iDataControl].DefaultCellStyle.Format = arrColumns[icounter, 2];
                    
                    if (arrColumns[icounter, 3].Trim() == "" || arrColumns[icounter, 3].Trim().ToUpper() == "LEFT")
                    {
                        grdView.Columns[iDataControl].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        grdView.Columns[iDataControl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        grdView.Columns[iDataControl].SortMode = DataGridViewColumnSortMode.NotSortable;
                        grdView.Columns[iDataControl].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        grdView.Columns[iDataControl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    if (arrColumns[icounter, 5].Trim() == "" || arrColumns[icounter, 5].Trim().ToUpper() == "T")
                        grdView.Columns[iDataControl].Visible = true;
                    else
                        grdView.Columns[iDataControl].Visible = false;

                    if (arrColumns[icounter, 6].Trim() == "" || arrColumns[icounter, 6].Trim().ToUpper() == "NONE")
                        grdView.Columns[iDataControl].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    else
                        grdView.Columns[iDataControl].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    // Only columns with a width above zero are searchable. The combo item's number
                    // follows the column's data type: 1 for String and Char, 2 for
                    // Int16/Int32/Int64, 3 for DateTime and 4 for Double and Decimal; other types
                    // are not listed.
                    if (Convert.ToInt32(arrColumns[icounter, 1]) > 0)
                    {
                        if (dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.String")
                        {
                            SerchOnComboBox.Items.Add(new ListBoxItem(arrColumns[icounter, 0], 1));

                            // The non-short-circuit & still gives false unless default selection
                            // is requested and no default has been picked yet.
                            if (!blnDefaultColumnFlag & blnDefaultCol)
                            {
                                strSearchCol = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                                emnSearchColType = J_SearchColumnType.String;
                                blnDefaultColumnFlag = true;
                            }
                        }
                        else
                            if (dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.Int16" || dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.Int32" || dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.Int64")
                            {
                                SerchOnComboBox.Items.Add(new ListBoxItem(arrColumns[icounter, 0], 2));

                                if (!blnDefaultColumnFlag & blnDefaultCol)
                                {
                                    strSearchCol = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                                    emnSearchColType = J_SearchColumnType.Integer;
                                    blnDefaultColumnFlag = true;
                                }
                            }
                            else
                                if (dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.DateTime")
                                {
                                    SerchOnComboBox.Items.Add(new ListBoxItem(arrColumns[icounter, 0], 3));

                                    if (!blnDefaultColumnFlag & blnDefaultCol)
                                    {
                                        strSearchCol = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                                        emnSearchColType = J_SearchColumnType.Date;
                                        blnDefaultColumnFlag = true;
                                    }
                                }
                                else
                                    if (dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.Char")
                                    {
                                        SerchOnComboBox.Items.Add(new ListBoxItem(arrColumns[icounter, 0], 1));

                                        if (!blnDefaultColumnFlag & blnDefaultCol)
                                        {
                                            strSearchCol = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                                            emnSearchColType = J_SearchColumnType.String;
                                            blnDefaultColumnFlag = true;
                                        }
                                    }
                                    else
                                        if (dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.Double")
                                        {
                                            SerchOnComboBox.Items.Add(new ListBoxItem(arrColumns[icounter, 0], 4));

                                            if (!blnDefaultColumnFlag & blnDefaultCol)
                                            {
                                                strSearchCol = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                                                emnSearchColType = J_SearchColumnType.Double;
                                                blnDefaultColumnFlag = true;
                                            }
                                        }
                                        else
                                            if (dsDataGrid.Tables[0].Columns[icounter].DataType.ToString() == "System.Decimal")
                                            {
                                                SerchOnComboBox.Items.Add(new ListBoxItem(arrColumns[icounter, 0], 4));

                                                if (!blnDefaultColumnFlag & blnDefaultCol)
                                                {
                                                    strSearchCol = dsDataGrid.Tables[0].Columns[icounter].ColumnName;
                                                    emnSearchColType = J_SearchColumnType.Double;
                                                    blnDefaultColumnFlag = true;
                                                }
                                            }
                    }
                    iDataControl = iDataControl + 1;
                }

                // The first combo entry is selected only when the grid has rows and a default
                // column was chosen.
                if (grdView.RowCount > 0)
                    if (blnDefaultCol & blnDefaultColumnFlag)
                        SerchOnComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, J_pProjectName);
            }
        }
        #endregion Populate Grid when Form Loads

        #region Generate Selected Ids

        /// <summary>
        /// This function generates a comma seperated id string (first column of the dataset) which is used for delete
        /// </summary>
        public string J_GenerateDataGridViewSelectedId(DataGridView dataGridView)
        {
            // Collects the ids of ticked rows from grid column 1. Each id is appended with a comma
            // in front, so ticked rows with ids 7 and 9 build ",7,9" before the J_Mid call.
            string strSelectedId = "";

            if (dataGridView.RowCount > 0)
            {
                foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
                {
                    // A null cell, one that has never been ticked or cleared, is skipped, so the
                    // (bool) cast only sees set values.
                    if (dataGridViewRow.Cells[0].Value != null)
                        if ((bool)dataGridViewRow.Cells[0].Value == true)
                            strSelectedId = strSelectedId + "," + dataGridViewRow.Cells[1].Value.ToString();
                }

                if (strSelectedId.Length > 0)
                    strSelectedId = cmnService.J_Mid(strSelectedId, 1, strSelectedId.Length - 1);
            }

            return strSelectedId;
        }

        /// <summary>
        /// This function generates a comma seperated id string (first column of the dataset) which is used for delete,
        /// also sets the count of selected items in the out parameter
        /// </summary>
        public string J_GenerateDataGridViewSelectedId(DataGridView dataGridView, out long SelectedItemCount)
        {
            // Same walk as the single-argument overload, and it also counts each ticked row; the
            // count is reset to 0 first, so it is 0 when no row is ticked or the grid is empty.
            SelectedItemCount = 0;

            string strSelectedId = "";

            if (dataGridView.RowCount > 0)
            {
                foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
                {
                    if (dataGridViewRow.Cells[0].Value != null)
                        if ((bool)dataGridViewRow.Cells[0].Value == true)
                        {
                            strSelectedId = strSelectedId + "," + dataGridViewRow.Cells[1].Value.ToString();
                            SelectedItemCount = SelectedItemCount + 1;
                        }
                }

                if (strSelectedId.Length > 0)
                    strSelectedId = cmnService.J_Mid(strSelectedId, 1, strSelectedId.Length - 1);
            }

            return strSelectedId;
        }
        #endregion Generate Selected Ids

        #region Part of Populate Grid when Form Loads

        /// <summary>
        /// The getter returns the stored column name. The setter looks for a grid column whose
        /// trimmed header text matches the value without regard to case, stores that column's
        /// DataPropertyName and shows the value in the search combo. It needs ViewGrid, and for a
        /// match SearchCombo too, to have been set by a populate call; a value with no matching
        /// header changes nothing.
        /// </summary>
        public string J_pSearchColumnName
        {
            get
            {
                return strSearchCol;
            }
            set
            {
                int icounter;
                for (icounter = 0; icounter <= ViewGrid.ColumnCount - 1; icounter++)
                {
                    if (value.ToUpper() == ViewGrid.Columns[icounter].HeaderText.ToString().Trim().ToUpper())
                    {
                        strSearchCol = ViewGrid.Columns[icounter].DataPropertyName;
                        SearchCombo.Text = value;
                        break;
                    }
                }
            }
        }

        public J_SearchColumnType J_pSearchColumnType
        {
            get
            {
                return emnSearchColType;
            }
            set
            {
                emnSearchColType = value;
            }
        }

        public bool J_pGridMultipleColumnStyle
        {
            get
            {
                return blnGridMultipleColumnStyle;
            }
        }

        /// <summary>
        /// Returns the DataSet last loaded by a populate overload, or null if none has run.
        /// </summary>
        public DataSet J_pGridDataSet
        {
            get
            {
                return dsDataGrid;
            }
        }

        public DataSet J_pPrintDataSet
        {
            get
            {
                return dsDataPrint;
            }
        }

        #endregion Part of Populate Grid when Form Loads
        #endregion Common

        #region Validate Fields
        /// <summary>
        /// Returns true when the current selection can be restored, and as a side effect stores its
        /// path in strBackUpFilePath. On each failure it shows a message, moves focus to the
        /// control to fix and returns false; an exception is also reported and yields false.
        /// </summary>
        private bool ValidateFields()
        {
            try
            {
                if (rbnRestoreArchive.Checked == true)
                {
                    // An empty id string means no row is ticked, and a comma in it means more than
                    // one row is.
                    if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                    {
                        cmnService.J_UserMessage("Select one File Name", J_pProjectName);
                        grdvDescription.Select();
                        return false;
                    }
                    if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription).Contains(",") == true)
                    {
                        cmnService.J_UserMessage("Select one File Name only", J_pProjectName);
                        grdvDescription.Select();
                        return false;
                    }

                    // The full path is built in SQL as BACKUP_PATH, a backslash and
                    // BACKUP_FILE_NAME, so a path "Bak" with file "data.mdb" gives "Bak\data.mdb".
                    string sqlText = "SELECT BACKUP_PATH + '\\' + BACKUP_FILE_NAME AS BACKUP_FILE FROM TRN_BACKUP WHERE BACKUP_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);
                    strBackUpFilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(sqlText));

                    // Only archive entries with an .MDB extension get the existence and open-file
                    // checks; other entries pass straight through as image folders.
                    if (Path.GetExtension(strBackUpFilePath.ToUpper()) == ".MDB")
                    {
                        if (Path.GetExtension  (strBackUpFilePath.ToUpper()) != ".MDB")
                        {
                            cmnService.J_UserMessage("Selected file should be a MS ACCESS file", J_pProjectName);
                            grdvDescription.Select();
                            return false;
                        }
                        if (cmnService.J_IsFileExist(strBackUpFilePath) == false)
                        {
                            cmnService.J_UserMessage("Selected BackUp file not found", J_pProjectName);
                            grdvDescription.Select();
                            return false;
                        }
                        // A backup file that J_IsProcessOpen reports as open is refused before any
                        // copy is attempted.
                        if (cmnService.J_IsProcessOpen(strBackUpFilePath))
                        {
                            cmnService.J_UserMessage("Selected file is open", J_pProjectName);
                            grdvDescription.Select();
                            return false;
                        }
                    }
                }
                else
                    if (rbnRestoreLocation.Checked == true)
                    {
                        // Location mode needs a path from btnChangePath_Click, and the path is
                        // kept in strBackUpFilePath for BtnSave_Click.
                        if (txtRestorePath.Text.Trim() == "")
                        {
                            cmnService.J_UserMessage("The Path is Blank", J_pProjectName);
                            btnChangePath.Select();
                            return false;
                        }
                        else
                            strBackUpFilePath = txtRestorePath.Text;


                        // Data restores from a location must be an existing .mdb that is not open;
                        // image folders get no further checks here.
                        if (rbnDataBackup.Checked == true)
                        {
                            if (Path.GetExtension(txtRestorePath.Text).ToUpper() != ".MDB")
                            {
                                cmnService.J_UserMessage("Selected file should be a MS ACCESS file", J_pProjectName);
                                btnChangePath.Select();
                                return false;
                            }
                            if (cmnService.J_IsFileExist(txtRestorePath.Text) == false)
                            {
                                cmnService.J_UserMessage("Selected BackUp file not found", J_pProjectName);
                                btnChangePath.Select();
                                return false;
                            }
                            if (cmnService.J_IsProcessOpen(txtRestorePath.Text))
                            {
                                cmnService.J_UserMessage("Selected file is open", J_pProjectName);
                                btnChangePath.Select();
                                return false;
                            }
                            // This is a plain string comparison with the live database path, so it
                            // only matches when the chosen path is spelled exactly like
                            // Path.Combine's result.
                            if (txtRestorePath.Text == Path.Combine(Application.StartupPath, J_Var.J_pMsAccessDatabaseName))
                            {
                                cmnService.J_UserMessage("Selected database is same as that of the Application's database", J_pProjectName);
                                btnChangePath.Select();
                                return false;
                            }
                        }
                    }
                // Reached when every check that applies to the chosen mode has passed.
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, J_pProjectName);
                return false;
            }
        }
        #endregion Validate Fields
    }
}
