#region "Imports"

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormRpt
{
    // Delegate of the progress-bar task (VeldaRa.RptDialog.cs).
    public delegate void MyDelegate();

    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region "Declarations"

        private System.ComponentModel.IContainer components = null;

        private string strSQL = "";
        private string strQueryString = "";
        private ReportClass rptcls;

        private CommonService cmnService = new CommonService();
        private DMLService dmlService = new DMLService();
        private DateService dtservice = new DateService();
        private ReportService rptService = new ReportService();
        private CP ChequePrinting = new CP();

        /// <summary>
        /// The open cheque design screen, whose texts the sample cheque prints.
        /// </summary>
        private global::ChequePrinting.FormMst.MstChequeDesign MstChequeDesign
        {
            get { return Application.OpenForms.OfType<global::ChequePrinting.FormMst.MstChequeDesign>().FirstOrDefault(); }
        }

        #endregion

        #region "Controls"

        private System.Windows.Forms.ToolTip ToolTip;
        public System.Windows.Forms.PrintDialog prntDialog;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button BtnOK;

        private System.Windows.Forms.GroupBox grpCombo;
        private System.Windows.Forms.Label lblComboTitle1;
        private System.Windows.Forms.ComboBox cmbCombo1;
        private System.Windows.Forms.Label lblComboTitle2;
        private System.Windows.Forms.ComboBox cmbCombo2;
        private System.Windows.Forms.Label lblComboTitle3;
        private System.Windows.Forms.ComboBox cmbCombo3;
        private System.Windows.Forms.ComboBox cmbComparisonCombo2;

        private System.Windows.Forms.GroupBox grpFromToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.MaskedTextBox mskFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.MaskedTextBox mskToDate;

        private System.Windows.Forms.GroupBox grpAsOnDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox mskAsOnDate;

        private System.Windows.Forms.GroupBox grpCheckBox;
        private System.Windows.Forms.CheckBox chkBox1;
        private System.Windows.Forms.CheckBox chkBox2;
        private System.Windows.Forms.CheckBox chkBox3;
        private System.Windows.Forms.GroupBox grpCheckBox2;
        private System.Windows.Forms.CheckBox chkBox11;
        private System.Windows.Forms.GroupBox grpCheckBox3;

        private System.Windows.Forms.GroupBox grpSort;
        private System.Windows.Forms.RadioButton rbnSort1;
        private System.Windows.Forms.RadioButton rbnSort2;
        private System.Windows.Forms.RadioButton rbnSort3;
        private System.Windows.Forms.GroupBox grpSort1;
        private System.Windows.Forms.RadioButton rbnSort1_1;
        private System.Windows.Forms.RadioButton rbnSort1_2;
        private System.Windows.Forms.RadioButton rbnSort1_3;
        private System.Windows.Forms.GroupBox grpSort2;
        private System.Windows.Forms.RadioButton rbnSort2_1;
        private System.Windows.Forms.RadioButton rbnSort2_2;
        private System.Windows.Forms.RadioButton rbnSort2_3;

        private System.Windows.Forms.Label lblGridViewTitle;
        private System.Windows.Forms.DataGridView grdvDescription;
        private System.Windows.Forms.Panel plnDetails;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkSelectDeselect;
        private System.Windows.Forms.Label lblSelected;

        #endregion

        public RptDialog()
        {
            InitializeComponent();
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Every option group starts hidden; SetRptDialogOptions shows, labels and places the ones
        /// the chosen report uses. Inside the groups the controls sit at their usual places.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.prntDialog = new System.Windows.Forms.PrintDialog();
            this.lblTitle = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.grpCombo = new System.Windows.Forms.GroupBox();
            this.lblComboTitle1 = new System.Windows.Forms.Label();
            this.cmbCombo1 = new System.Windows.Forms.ComboBox();
            this.lblComboTitle2 = new System.Windows.Forms.Label();
            this.cmbCombo2 = new System.Windows.Forms.ComboBox();
            this.lblComboTitle3 = new System.Windows.Forms.Label();
            this.cmbCombo3 = new System.Windows.Forms.ComboBox();
            this.cmbComparisonCombo2 = new System.Windows.Forms.ComboBox();
            this.grpFromToDate = new System.Windows.Forms.GroupBox();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.mskFromDate = new System.Windows.Forms.MaskedTextBox();
            this.lblToDate = new System.Windows.Forms.Label();
            this.mskToDate = new System.Windows.Forms.MaskedTextBox();
            this.grpAsOnDate = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mskAsOnDate = new System.Windows.Forms.MaskedTextBox();
            this.grpCheckBox = new System.Windows.Forms.GroupBox();
            this.chkBox1 = new System.Windows.Forms.CheckBox();
            this.chkBox2 = new System.Windows.Forms.CheckBox();
            this.chkBox3 = new System.Windows.Forms.CheckBox();
            this.grpCheckBox2 = new System.Windows.Forms.GroupBox();
            this.chkBox11 = new System.Windows.Forms.CheckBox();
            this.grpCheckBox3 = new System.Windows.Forms.GroupBox();
            this.grpSort = new System.Windows.Forms.GroupBox();
            this.rbnSort1 = new System.Windows.Forms.RadioButton();
            this.rbnSort2 = new System.Windows.Forms.RadioButton();
            this.rbnSort3 = new System.Windows.Forms.RadioButton();
            this.grpSort1 = new System.Windows.Forms.GroupBox();
            this.rbnSort1_1 = new System.Windows.Forms.RadioButton();
            this.rbnSort1_2 = new System.Windows.Forms.RadioButton();
            this.rbnSort1_3 = new System.Windows.Forms.RadioButton();
            this.grpSort2 = new System.Windows.Forms.GroupBox();
            this.rbnSort2_1 = new System.Windows.Forms.RadioButton();
            this.rbnSort2_2 = new System.Windows.Forms.RadioButton();
            this.rbnSort2_3 = new System.Windows.Forms.RadioButton();
            this.lblGridViewTitle = new System.Windows.Forms.Label();
            this.grdvDescription = new System.Windows.Forms.DataGridView();
            this.plnDetails = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkSelectDeselect = new System.Windows.Forms.CheckBox();
            this.lblSelected = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).BeginInit();
            this.grpCombo.SuspendLayout();
            this.grpFromToDate.SuspendLayout();
            this.grpAsOnDate.SuspendLayout();
            this.grpCheckBox.SuspendLayout();
            this.grpCheckBox2.SuspendLayout();
            this.grpSort.SuspendLayout();
            this.grpSort1.SuspendLayout();
            this.grpSort2.SuspendLayout();
            this.plnDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // prntDialog
            // 
            this.prntDialog.UseEXDialog = true;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(11, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Report";
            // 
            // BtnOK
            // 
            this.BtnOK.BackColor = System.Drawing.Color.AliceBlue;
            this.BtnOK.Location = new System.Drawing.Point(560, 235);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(100, 30);
            this.BtnOK.Text = "&OK";
            this.BtnOK.UseVisualStyleBackColor = false;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // grpCombo: up to three stacked pick lists (height 55, 95 or 158)
            // 
            this.grpCombo.Controls.Add(this.lblComboTitle1);
            this.grpCombo.Controls.Add(this.cmbCombo1);
            this.grpCombo.Controls.Add(this.lblComboTitle2);
            this.grpCombo.Controls.Add(this.cmbCombo2);
            this.grpCombo.Controls.Add(this.lblComboTitle3);
            this.grpCombo.Controls.Add(this.cmbCombo3);
            this.grpCombo.Location = new System.Drawing.Point(293, 41);
            this.grpCombo.Name = "grpCombo";
            this.grpCombo.Size = new System.Drawing.Size(300, 55);
            this.grpCombo.Visible = false;
            SetComboRow(this.lblComboTitle1, this.cmbCombo1, "lblComboTitle1", "cmbCombo1", 12);
            SetComboRow(this.lblComboTitle2, this.cmbCombo2, "lblComboTitle2", "cmbCombo2", 52);
            SetComboRow(this.lblComboTitle3, this.cmbCombo3, "lblComboTitle3", "cmbCombo3", 92);
            this.cmbCombo1.SelectedIndexChanged += new System.EventHandler(this.cmbCombo1_SelectedIndexChanged);
            this.cmbCombo2.SelectedIndexChanged += new System.EventHandler(this.cmbCombo2_SelectedIndexChanged);
            this.cmbCombo2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCombo2_KeyPress);
            this.cmbCombo2.Leave += new System.EventHandler(this.cmbCombo2_Leave);
            this.cmbCombo3.SelectedIndexChanged += new System.EventHandler(this.cmbCombo3_SelectedIndexChanged);
            this.cmbCombo3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCombo3_KeyPress);
            this.cmbCombo3.Leave += new System.EventHandler(this.cmbCombo3_Leave);
            // 
            // cmbComparisonCombo2
            // 
            this.cmbComparisonCombo2.Location = new System.Drawing.Point(600, 280);
            this.cmbComparisonCombo2.Name = "cmbComparisonCombo2";
            this.cmbComparisonCombo2.Size = new System.Drawing.Size(80, 21);
            this.cmbComparisonCombo2.Visible = false;
            this.cmbComparisonCombo2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbComparisonCombo2_KeyPress);
            this.cmbComparisonCombo2.Leave += new System.EventHandler(this.cmbComparisonCombo2_Leave);
            this.cmbComparisonCombo2.SelectedIndexChanged += new System.EventHandler(this.cmbComparisonCombo2_SelectedIndexChanged);
            // 
            // grpFromToDate
            // 
            this.grpFromToDate.Controls.Add(this.lblFromDate);
            this.grpFromToDate.Controls.Add(this.mskFromDate);
            this.grpFromToDate.Controls.Add(this.lblToDate);
            this.grpFromToDate.Controls.Add(this.mskToDate);
            this.grpFromToDate.Location = new System.Drawing.Point(11, 41);
            this.grpFromToDate.Name = "grpFromToDate";
            this.grpFromToDate.Size = new System.Drawing.Size(270, 80);
            this.grpFromToDate.Text = "Select Date Range";
            this.grpFromToDate.Visible = false;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(11, 24);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Text = "From";
            SetDateBox(this.mskFromDate, "mskFromDate", new System.Drawing.Point(60, 21));
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(11, 51);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Text = "To";
            SetDateBox(this.mskToDate, "mskToDate", new System.Drawing.Point(60, 48));
            // 
            // grpAsOnDate
            // 
            this.grpAsOnDate.Controls.Add(this.label5);
            this.grpAsOnDate.Controls.Add(this.mskAsOnDate);
            this.grpAsOnDate.Location = new System.Drawing.Point(11, 41);
            this.grpAsOnDate.Name = "grpAsOnDate";
            this.grpAsOnDate.Size = new System.Drawing.Size(270, 55);
            this.grpAsOnDate.Text = "As on Date";
            this.grpAsOnDate.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 24);
            this.label5.Name = "label5";
            this.label5.Text = "As on";
            SetDateBox(this.mskAsOnDate, "mskAsOnDate", new System.Drawing.Point(60, 21));
            // 
            // grpCheckBox, grpCheckBox2, grpCheckBox3
            // 
            this.grpCheckBox.Controls.Add(this.chkBox1);
            this.grpCheckBox.Controls.Add(this.chkBox2);
            this.grpCheckBox.Controls.Add(this.chkBox3);
            this.grpCheckBox.Location = new System.Drawing.Point(293, 100);
            this.grpCheckBox.Name = "grpCheckBox";
            this.grpCheckBox.Size = new System.Drawing.Size(200, 40);
            this.grpCheckBox.Visible = false;
            SetCheckBox(this.chkBox1, "chkBox1", new System.Drawing.Point(11, 15));
            SetCheckBox(this.chkBox2, "chkBox2", new System.Drawing.Point(11, 17));
            SetCheckBox(this.chkBox3, "chkBox3", new System.Drawing.Point(11, 40));
            this.grpCheckBox2.Controls.Add(this.chkBox11);
            this.grpCheckBox2.Location = new System.Drawing.Point(293, 140);
            this.grpCheckBox2.Name = "grpCheckBox2";
            this.grpCheckBox2.Size = new System.Drawing.Size(210, 42);
            this.grpCheckBox2.Visible = false;
            SetCheckBox(this.chkBox11, "chkBox11", new System.Drawing.Point(11, 17));
            this.grpCheckBox3.Location = new System.Drawing.Point(12, 514);
            this.grpCheckBox3.Name = "grpCheckBox3";
            this.grpCheckBox3.Size = new System.Drawing.Size(210, 42);
            this.grpCheckBox3.Visible = false;
            // 
            // grpSort, grpSort1, grpSort2
            // 
            this.grpSort.Controls.Add(this.rbnSort1);
            this.grpSort.Controls.Add(this.rbnSort2);
            this.grpSort.Controls.Add(this.rbnSort3);
            this.grpSort.Location = new System.Drawing.Point(600, 41);
            this.grpSort.Name = "grpSort";
            this.grpSort.Size = new System.Drawing.Size(210, 70);
            this.grpSort.Text = "Type";
            this.grpSort.Visible = false;
            SetRadioButton(this.rbnSort1, "rbnSort1", 17, this.rbnSort12345_CheckedChanged);
            SetRadioButton(this.rbnSort2, "rbnSort2", 40, this.rbnSort12345_CheckedChanged);
            SetRadioButton(this.rbnSort3, "rbnSort3", 63, this.rbnSort12345_CheckedChanged);
            this.rbnSort1.Checked = true;
            this.grpSort1.Controls.Add(this.rbnSort1_1);
            this.grpSort1.Controls.Add(this.rbnSort1_2);
            this.grpSort1.Controls.Add(this.rbnSort1_3);
            this.grpSort1.Location = new System.Drawing.Point(11, 129);
            this.grpSort1.Name = "grpSort1";
            this.grpSort1.Size = new System.Drawing.Size(140, 80);
            this.grpSort1.Visible = false;
            SetRadioButton(this.rbnSort1_1, "rbnSort1_1", 15, this.rbnSort1_123_CheckedChanged);
            SetRadioButton(this.rbnSort1_2, "rbnSort1_2", 36, this.rbnSort1_123_CheckedChanged);
            SetRadioButton(this.rbnSort1_3, "rbnSort1_3", 57, this.rbnSort1_123_CheckedChanged);
            this.rbnSort1_1.Checked = true;
            this.grpSort2.Controls.Add(this.rbnSort2_1);
            this.grpSort2.Controls.Add(this.rbnSort2_2);
            this.grpSort2.Controls.Add(this.rbnSort2_3);
            this.grpSort2.Location = new System.Drawing.Point(160, 129);
            this.grpSort2.Name = "grpSort2";
            this.grpSort2.Size = new System.Drawing.Size(100, 80);
            this.grpSort2.Visible = false;
            SetRadioButton(this.rbnSort2_1, "rbnSort2_1", 15, null);
            SetRadioButton(this.rbnSort2_2, "rbnSort2_2", 36, null);
            SetRadioButton(this.rbnSort2_3, "rbnSort2_3", 57, null);
            this.rbnSort2_1.Checked = true;
            // 
            // lblGridViewTitle, grdvDescription
            // 
            this.lblGridViewTitle.AutoSize = true;
            this.lblGridViewTitle.Location = new System.Drawing.Point(11, 215);
            this.lblGridViewTitle.Name = "lblGridViewTitle";
            this.lblGridViewTitle.Visible = false;
            this.grdvDescription.AllowUserToAddRows = false;
            this.grdvDescription.AllowUserToDeleteRows = false;
            this.grdvDescription.BackgroundColor = System.Drawing.Color.White;
            this.grdvDescription.Location = new System.Drawing.Point(11, 235);
            this.grdvDescription.Name = "grdvDescription";
            this.grdvDescription.RowHeadersVisible = false;
            this.grdvDescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvDescription.Size = new System.Drawing.Size(530, 230);
            this.grdvDescription.Visible = false;
            this.grdvDescription.CurrentCellDirtyStateChanged += new System.EventHandler(this.grdvDescription_CurrentCellDirtyStateChanged);
            this.grdvDescription.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grdvDescription_DataBindingComplete);
            this.grdvDescription.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdvDescription_CellValueChanged);
            // 
            // plnDetails: search, select / deselect all, view selected
            // 
            this.plnDetails.Controls.Add(this.label2);
            this.plnDetails.Controls.Add(this.txtSearch);
            this.plnDetails.Controls.Add(this.cmbSearch);
            this.plnDetails.Controls.Add(this.chkSelectDeselect);
            this.plnDetails.Controls.Add(this.lblSelected);
            this.plnDetails.Location = new System.Drawing.Point(11, 468);
            this.plnDetails.Name = "plnDetails";
            this.plnDetails.Size = new System.Drawing.Size(530, 46);
            this.plnDetails.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Text = "Search";
            this.txtSearch.Location = new System.Drawing.Point(55, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(250, 20);
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.Location = new System.Drawing.Point(312, 3);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(150, 21);
            this.chkSelectDeselect.AutoSize = true;
            this.chkSelectDeselect.Checked = true;
            this.chkSelectDeselect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectDeselect.Location = new System.Drawing.Point(3, 26);
            this.chkSelectDeselect.Name = "chkSelectDeselect";
            this.chkSelectDeselect.Text = "Select / Deselect All";
            this.chkSelectDeselect.CheckedChanged += new System.EventHandler(this.chkSelectDeselect_CheckedChanged);
            this.lblSelected.AutoSize = true;
            this.lblSelected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelected.ForeColor = System.Drawing.Color.Blue;
            this.lblSelected.Location = new System.Drawing.Point(200, 27);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Text = "View Selected";
            this.lblSelected.Click += new System.EventHandler(this.lblSelected_Click);
            this.lblSelected.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblSelected_MouseMove);
            this.lblSelected.MouseLeave += new System.EventHandler(this.lblSelected_MouseLeave);
            // 
            // RptDialog
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(830, 570);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grpCombo);
            this.Controls.Add(this.grpFromToDate);
            this.Controls.Add(this.grpAsOnDate);
            this.Controls.Add(this.grpCheckBox);
            this.Controls.Add(this.grpCheckBox2);
            this.Controls.Add(this.grpCheckBox3);
            this.Controls.Add(this.grpSort);
            this.Controls.Add(this.grpSort1);
            this.Controls.Add(this.grpSort2);
            this.Controls.Add(this.lblGridViewTitle);
            this.Controls.Add(this.grdvDescription);
            this.Controls.Add(this.plnDetails);
            this.Controls.Add(this.cmbComparisonCombo2);
            this.Controls.Add(this.BtnOK);
            this.Name = "RptDialog";
            this.Text = "Reports";
            ((System.ComponentModel.ISupportInitialize)(this.grdvDescription)).EndInit();
            this.grpCombo.ResumeLayout(false);
            this.grpFromToDate.ResumeLayout(false);
            this.grpAsOnDate.ResumeLayout(false);
            this.grpCheckBox.ResumeLayout(false);
            this.grpCheckBox2.ResumeLayout(false);
            this.grpSort.ResumeLayout(false);
            this.grpSort1.ResumeLayout(false);
            this.grpSort2.ResumeLayout(false);
            this.plnDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // A caption over its pick list inside grpCombo; both start hidden.
        private void SetComboRow(Label lblCaption, ComboBox cmbList, string strLabelName, string strComboName, int intTop)
        {
            lblCaption.AutoSize = true;
            lblCaption.Location = new System.Drawing.Point(11, intTop);
            lblCaption.Name = strLabelName;
            lblCaption.Visible = false;
            cmbList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbList.Location = new System.Drawing.Point(11, intTop + 15);
            cmbList.Name = strComboName;
            cmbList.Size = new System.Drawing.Size(275, 21);
            cmbList.Visible = false;
        }

        // A dd/MM/yyyy date box.
        private void SetDateBox(MaskedTextBox mskDate, string strName, Point ptLocation)
        {
            mskDate.Location = ptLocation;
            mskDate.Mask = "00/00/0000";
            mskDate.Name = strName;
            mskDate.Size = new System.Drawing.Size(80, 20);
            mskDate.TextChanged += new System.EventHandler(this.mskDate_TextChanged);
        }

        // An option box; hidden until a report shows it.
        private void SetCheckBox(CheckBox chkOption, string strName, Point ptLocation)
        {
            chkOption.AutoSize = true;
            chkOption.Location = ptLocation;
            chkOption.Name = strName;
            chkOption.Visible = false;
            chkOption.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
        }

        // A choice of a sort group; hidden until a report shows it.
        private void SetRadioButton(RadioButton rbnOption, string strName, int intTop, EventHandler evhCheckedChanged)
        {
            rbnOption.AutoSize = true;
            rbnOption.Location = new System.Drawing.Point(11, intTop);
            rbnOption.Name = strName;
            rbnOption.Visible = false;
            if (evhCheckedChanged != null)
                rbnOption.CheckedChanged += evhCheckedChanged;
        }

        #endregion
    }
}
