#region "Imports"

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormSys
{
    /// <summary>
    /// Backup (Utilities > Tasks > Backup). A data backup copies the database file into the chosen
    /// folder under a dated name ending in .MDB; an image backup copies the files of the scanned
    /// cheque images folder into a dated folder there. Each backup is recorded in TRN_BACKUP
    /// (path, file or folder name, date, time, notes and type), the list the restore program
    /// offers; the row is written before the database is copied, so the copy lists itself too.
    /// </summary>
    public class SysBackup : ChequePrinting.FormGen.GenForm
    {
        #region Controls

        private System.Windows.Forms.GroupBox grpBackupType;
        private System.Windows.Forms.RadioButton rbnDataBackup;
        private System.Windows.Forms.RadioButton rbnImageBackup;
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBackupPath;
        internal System.Windows.Forms.Button btnChangePath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBackupNotes;
        private System.ComponentModel.IContainer components = null;

        #endregion Controls

        #region Variable Declarations

        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        CP ChequePrinting = new CP();

        /// <summary>
        /// TRN_BACKUP.TYPE, as the restore program names the two kinds.
        /// </summary>
        public struct T_BACKUP_TYPE
        {
            public const string DATA_BACKUP = "Data Backup";
            public const string IMAGE_BACKUP = "Image Backup";
        }

        #endregion Variable Declarations

        public SysBackup()
        {
            InitializeComponent();
        }

        private void SysBackup_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Backup";
            lblMode.Text = "Add Mode";
            cmnService.J_StatusButton(this, lblMode.Text);
            // The screen never leaves its entry mode, so Exit is left usable.
            BtnExit.Enabled = true; BtnExit.BackColor = Color.AliceBlue;
            lblSearchMode.Text = "Backup Mode";

            // The backup goes beside the database unless another folder is chosen.
            string strDatabaseFolder;
            ChequePrinting.GetDatabasePathExists(out strDatabaseFolder);
            txtBackupPath.Text = strDatabaseFolder;
            rbnDataBackup.Checked = true;
        }

        #region Buttons

        private void btnChangePath_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the earlier folder.
            string strFolder = cmnService.J_OpenFolderDialog("Choose the folder for the backup");
            if (strFolder != "")
                txtBackupPath.Text = strFolder;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Insert_Update_Delete_Data();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            txtBackupNotes.Text = "";
            rbnDataBackup.Checked = true;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        #endregion Buttons

        #region GenTask Methods

        private bool ValidateFields()
        {
            ErrProvider.Clear();

            if (txtBackupPath.Text.Trim() == "" || !Directory.Exists(txtBackupPath.Text.Trim()))
            {
                ErrProvider.SetError(txtBackupPath, "Backup folder not found");
                cmnService.J_UserMessage("Backup folder not found");
                btnChangePath.Select();
                return false;
            }

            if (rbnDataBackup.Checked)
            {
                string strDatabaseFolder;
                if (!ChequePrinting.GetDatabasePathExists(out strDatabaseFolder))
                {
                    cmnService.J_UserMessage("Database file not found");
                    return false;
                }
            }
            else if (ImageFiles().Length == 0)
            {
                cmnService.J_UserMessage("There are no Cheque Images to backup");
                rbnDataBackup.Select();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The files directly in the scanned cheque images folder (the restore copies back only
        /// these).
        /// </summary>
        private string[] ImageFiles()
        {
            string strImageFolder = Path.Combine(Application.StartupPath, CP.T_pSCANNED_IMAGE_FOLDER);
            if (!Directory.Exists(strImageFolder))
                return new string[0];
            return Directory.GetFiles(strImageFolder);
        }

        private void Insert_Update_Delete_Data()
        {
            if (!ValidateFields()) return;

            string strBackupPath = txtBackupPath.Text.Trim();
            DateTime dtNow = DateTime.Now;
            string strStamp = "-" + dtNow.ToString("yyyyMMdd") + "-" + dtNow.ToString("HHmmss");
            string strBackupName;
            string strType;

            // A data backup is named as the update does it: the first six letters of the database
            // file, the date and the time, e.g. "Cheque-20240105-143012.MDB".
            if (rbnDataBackup.Checked)
            {
                strBackupName = cmnService.J_Left(J_Var.J_pMsAccessDatabaseName, 6) + strStamp + ".MDB";
                strType = T_BACKUP_TYPE.DATA_BACKUP;
            }
            else
            {
                strBackupName = CP.T_pSCANNED_IMAGE_FOLDER + strStamp;
                strType = T_BACKUP_TYPE.IMAGE_BACKUP;
            }

            if (File.Exists(Path.Combine(strBackupPath, strBackupName)) || Directory.Exists(Path.Combine(strBackupPath, strBackupName)))
            {
                cmnService.J_UserMessage(strBackupName + " already exists in the Backup folder. Try again.");
                return;
            }

            if (!dmlService.J_ExecSqlParameters("INSERT INTO TRN_BACKUP (BACKUP_DATE, BACKUP_TIME, BACKUP_PATH, BACKUP_FILE_NAME, BACKUP_NOTES, TYPE) VALUES (?, ?, ?, ?, ?, ?)",
                                                dtNow.Date, dtNow.ToString("HH:mm:ss"), strBackupPath, strBackupName, txtBackupNotes.Text.Trim(), strType))
                return;
            long lngBackupId = dmlService.J_ReturnMaxValue("TRN_BACKUP", "BACKUP_ID");

            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (rbnDataBackup.Checked)
                {
                    string strDatabaseFolder;
                    ChequePrinting.GetDatabasePathExists(out strDatabaseFolder);
                    File.Copy(Path.Combine(strDatabaseFolder, J_Var.J_pMsAccessDatabaseName), Path.Combine(strBackupPath, strBackupName));
                }
                else
                {
                    Directory.CreateDirectory(Path.Combine(strBackupPath, strBackupName));
                    foreach (string strFile in ImageFiles())
                        File.Copy(strFile, Path.Combine(Path.Combine(strBackupPath, strBackupName), Path.GetFileName(strFile)));
                }
            }
            catch (Exception ex)
            {
                // A backup that was not written is not offered for restore.
                this.Cursor = Cursors.Default;
                dmlService.J_ExecSqlParameters("DELETE FROM TRN_BACKUP WHERE BACKUP_ID = ?", lngBackupId);
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.Default;

            txtBackupNotes.Text = "";
            cmnService.J_UserMessage("Backup completed\n" + Path.Combine(strBackupPath, strBackupName));
        }

        #endregion GenTask Methods

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpBackupType = new System.Windows.Forms.GroupBox();
            this.rbnDataBackup = new System.Windows.Forms.RadioButton();
            this.rbnImageBackup = new System.Windows.Forms.RadioButton();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBackupPath = new System.Windows.Forms.TextBox();
            this.btnChangePath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBackupNotes = new System.Windows.Forms.TextBox();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).BeginInit();
            this.grpSearchAll.SuspendLayout();
            this.grpBackupType.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnSave, BtnCancel, BtnExit (the record buttons are not used here)
            // 
            this.BtnSave.Text = "&Backup";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            this.BtnAdd.Visible = false;
            this.BtnEdit.Visible = false;
            this.BtnDelete.Visible = false;
            this.BtnRefresh.Visible = false;
            // 
            // ViewGrid, grpSearchAll: no list on this screen
            // 
            this.ViewGrid.Visible = false;
            this.grpSearchAll.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpBackupType);
            this.pnlControls.Controls.Add(this.grpEntry);
            this.pnlControls.Controls.SetChildIndex(this.grpBackupType, 0);
            this.pnlControls.Controls.SetChildIndex(this.grpEntry, 0);
            // 
            // grpBackupType
            // 
            this.grpBackupType.Controls.Add(this.rbnDataBackup);
            this.grpBackupType.Controls.Add(this.rbnImageBackup);
            this.grpBackupType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBackupType.Location = new System.Drawing.Point(174, 60);
            this.grpBackupType.Name = "grpBackupType";
            this.grpBackupType.Size = new System.Drawing.Size(654, 56);
            this.grpBackupType.TabIndex = 1;
            this.grpBackupType.TabStop = false;
            this.grpBackupType.Text = "Backup of";
            // 
            // rbnDataBackup
            // 
            this.rbnDataBackup.Location = new System.Drawing.Point(20, 22);
            this.rbnDataBackup.Name = "rbnDataBackup";
            this.rbnDataBackup.Size = new System.Drawing.Size(150, 21);
            this.rbnDataBackup.TabIndex = 0;
            this.rbnDataBackup.Text = "Data Backup";
            // 
            // rbnImageBackup
            // 
            this.rbnImageBackup.Location = new System.Drawing.Point(190, 22);
            this.rbnImageBackup.Name = "rbnImageBackup";
            this.rbnImageBackup.Size = new System.Drawing.Size(200, 21);
            this.rbnImageBackup.TabIndex = 1;
            this.rbnImageBackup.Text = "Cheque Images Backup";
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.txtBackupPath);
            this.grpEntry.Controls.Add(this.btnChangePath);
            this.grpEntry.Controls.Add(this.label3);
            this.grpEntry.Controls.Add(this.txtBackupNotes);
            this.grpEntry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEntry.Location = new System.Drawing.Point(174, 122);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Size = new System.Drawing.Size(654, 100);
            this.grpEntry.TabIndex = 2;
            this.grpEntry.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "Backup Folder";
            // 
            // txtBackupPath
            // 
            this.txtBackupPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBackupPath.Location = new System.Drawing.Point(130, 28);
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.ReadOnly = true;
            this.txtBackupPath.Size = new System.Drawing.Size(420, 21);
            this.txtBackupPath.TabIndex = 1;
            // 
            // btnChangePath
            // 
            this.btnChangePath.BackColor = System.Drawing.Color.AliceBlue;
            this.btnChangePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePath.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnChangePath.Location = new System.Drawing.Point(556, 27);
            this.btnChangePath.Name = "btnChangePath";
            this.btnChangePath.Size = new System.Drawing.Size(83, 23);
            this.btnChangePath.TabIndex = 2;
            this.btnChangePath.Text = "C&hange";
            this.btnChangePath.UseVisualStyleBackColor = false;
            this.btnChangePath.Click += new System.EventHandler(this.btnChangePath_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "Notes";
            // 
            // txtBackupNotes
            // 
            this.txtBackupNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBackupNotes.Location = new System.Drawing.Point(130, 60);
            this.txtBackupNotes.MaxLength = 100;
            this.txtBackupNotes.Name = "txtBackupNotes";
            this.txtBackupNotes.Size = new System.Drawing.Size(509, 21);
            this.txtBackupNotes.TabIndex = 4;
            // 
            // SysBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1026, 672);
            this.Name = "SysBackup";
            this.Text = "Backup";
            this.Load += new System.EventHandler(this.SysBackup_Load);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrProvider)).EndInit();
            this.grpSearchAll.ResumeLayout(false);
            this.grpSearchAll.PerformLayout();
            this.grpBackupType.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
