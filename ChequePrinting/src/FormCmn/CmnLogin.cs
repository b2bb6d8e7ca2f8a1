/*
 * Implements a password-only login dialog. On load it fills a hidden login combo from MST_USER,
 * sets the title, and picks help text by country version type. OK first compares the password with
 * one the CP object generates from today's date; if that fails, it looks for a matching PASSWORD1
 * row in MST_SETUP, filtered by machine id for package type 2. On success the dialog hides, shows
 * the main MDI window modally, and exits the application once that window closes. Enter, Escape
 * and Space in the password box are handled by the key handlers below.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ChequePrinting.FormCmn
{
    public class CmnLogin : Form
    {

        Classes.DMLService dmlService;
        Classes.CommonService cmnService;
        IDataReader reader;
        /// <summary>
        /// Shared by ClearControls and BtnOK_Click; each builds its own query here before running
        /// it.
        /// </summary>
        string strSQL;
        internal Label Label2;
        internal Label Label1;
        internal TextBox txtPassword;
        private PictureBox pctPictureBox;
        private ComboBox cmbLoginId;
        internal Button BtnOK;
        internal Button BtnCancel;
        internal Label lblHelpMessage;
        Classes.DateService dtService = new Classes.DateService();
        /// <summary>
        /// Used only to produce the date-based password that BtnOK_Click checks before the
        /// database.
        /// </summary>
        Classes.CP ChequePrinting = new Classes.CP();
        private IContainer components = null;

        public CmnLogin()
        {
            InitializeComponent();

            dmlService = new Classes.DMLService();
            cmnService = new Classes.CommonService();

            reader = null;
            strSQL = "";
        }

        ~CmnLogin()
        {
            dmlService.Dispose();
            Dispose(true);
        }

        private void ClearControls()
        {
            strSQL = "" +
                     "SELECT USER_ID,       LOGIN_NAME " +
                     "FROM   MST_USER " +
                     "ORDER BY LOGIN_NAME " +
                     "";
            // The combo is invisible, so this list is loaded but takes no part in deciding the
            // login.
            dmlService.J_PopulateComboBox(strSQL, ref cmbLoginId, Classes.J_ComboBoxSelectedIndex.YES);

            txtPassword.Text = "";
        }

        /// <summary>
        /// Only an empty password is rejected; any other text goes on to the checks in BtnOK_Click.
        /// </summary>
        private bool ValidateFields()
        {
            if (txtPassword.Text == "") 
            {
                cmnService.J_UserMessage("Please enter the password");
                txtPassword.Focus();
                return false;
            }
            return true;
        }

        private void CmnLogin_Load(object sender, EventArgs e)
        {
            ClearControls();
            this.Text = ":: " + Classes.J_Var.J_pProjectName + " :: " + "Login";

            // Type 1 and type 2 get different help texts; any other value keeps the designer text
            // "Password".
            if (Classes.CP.T_pCountryVersionType == 1)
                lblHelpMessage.Text = "If you have forgotten / lost your password, please contact the helpdesk at " +
                                      "\nEmail : support@helpdesk.example " +
                                      "\nPhone : +00-00-55501234, 55505678";
            else if (Classes.CP.T_pCountryVersionType == 2)
                lblHelpMessage.Text = "If you have forgotten / lost your password, please contact the helpdesk at " +
                                      "\nEmail : support@helpdesk-ae.example " +
                                      "\nPhone : +00-00-55501234, 55505678";
        }
        
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try{

               if (!ValidateFields())
                   return;

               string DaScriptDate;
               // Eight digits, year then month then day, from the local clock, so the generated
               // password changes when the date does.
               DaScriptDate = System.DateTime.Now.ToString("yyyyMMdd");

               // When this matches, the database is never queried.
               if (txtPassword.Text == ChequePrinting.T_GeneratePassword(DaScriptDate))
                    {
                        // The login form is hidden rather than closed while the main window runs
                        // modally. Application.Exit after it closes ends the program instead of
                        // returning to this dialog.
                        Hide();
                        Classes.J_Var.frmMain = new FormSys.mdiChequePrinting();
                        Classes.J_Var.frmMain.ShowDialog();
                        Application.Exit();
                    }
                    else 
                    {
                        // J_ReplaceQuote is applied to the typed text before it is placed inside
                        // the quoted literal.
                        strSQL = "" +
                                    "SELECT PASSWORD1 " +
                                    "FROM   MST_SETUP " +
                                    "WHERE  PASSWORD1 = '" + cmnService.J_ReplaceQuote(txtPassword.Text) + "' " +
                                    "";


                        if (Classes.CP.T_pPackageType == 2)
                        {
                            // Without a positive machine id, or for other package types, any setup
                            // row whose PASSWORD1 matches is accepted.
                            if (Classes.CP.T_pMACHINE_ID > 0)
                                strSQL = strSQL + "AND MACHINE_ID = " + Classes.CP.T_pMACHINE_ID + " ";
                        }


                        DataSet ds;
                        ds = dmlService.J_ExecSqlReturnDataSet(strSQL);
                        // A null result only puts focus back in the password box; no message is
                        // shown here.
                        if (ds == null)
                        {
                            txtPassword.Select();
                            return;
                        }

                        // One matching row is enough; the selected column itself is not read.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            Hide();
                            Classes.J_Var.frmMain = new FormSys.mdiChequePrinting();
                            Classes.J_Var.frmMain.ShowDialog();
                            Application.Exit();
                        }
                        else
                        {
                            cmnService.J_UserMessage("Incorrect Credentials !!", MessageBoxIcon.Error);
                            // Selecting the whole entry lets the next keystrokes replace the wrong
                            // password.
                            txtPassword.Select(0, txtPassword.Text.Length);
                        }
                    }
            }
            catch (Exception exc)
            {
                // Any error from generation, the query or opening the main window is reported as
                // its message, and the user can retry.
                cmnService.J_UserMessage(exc.Message);
                txtPassword.Select();
            }
        }
        
		private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        private void cmbLoginId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on by simulating a Tab key.
            if (Convert.ToInt64(e.KeyChar) == Convert.ToInt64(Keys.Enter))
                SendKeys.Send("{tab}");
            if (Convert.ToInt64(e.KeyChar) == Convert.ToInt64(Keys.Escape))
                BtnCancel_Click(sender, e);
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter submits directly from the password box, the same as clicking OK.
            if (Convert.ToInt64(e.KeyChar) == Convert.ToInt64(Keys.Enter))
                BtnOK_Click(sender, e);
            if (Convert.ToInt64(e.KeyChar) == Convert.ToInt64(Keys.Escape))
                BtnCancel_Click(sender, e);
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing Space means typed passwords cannot contain spaces.
            if (e.KeyCode == Keys.Space)
                e.SuppressKeyPress = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Login id label and combo are sized tiny and hidden; the password box holds at most 10
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CmnLogin));
            this.Label2 = new Label();
            this.Label1 = new Label();
            this.txtPassword = new TextBox();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.pctPictureBox = new PictureBox();
            this.cmbLoginId = new ComboBox();
            this.lblHelpMessage = new Label();
            ((ISupportInitialize)(this.pctPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.BackColor = Color.Transparent;
            this.Label2.FlatStyle = FlatStyle.Flat;
            this.Label2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = Color.White;
            this.Label2.ImeMode = ImeMode.NoControl;
            this.Label2.Location = new Point(5, 27);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(68, 18);
            this.Label2.TabIndex = 26;
            this.Label2.Text = "Password";
            this.Label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label1
            // 
            this.Label1.BackColor = Color.Transparent;
            this.Label1.FlatStyle = FlatStyle.Flat;
            this.Label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = Color.Black;
            this.Label1.ImeMode = ImeMode.NoControl;
            this.Label1.Location = new Point(386, 112);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(10, 18);
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Login Id";
            this.Label1.TextAlign = ContentAlignment.MiddleRight;
            this.Label1.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = SystemColors.Window;
            this.txtPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtPassword.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ForeColor = Color.Black;
            this.txtPassword.Location = new Point(75, 24);
            this.txtPassword.MaxLength = 10;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(166, 26);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyPress += new KeyPressEventHandler(this.txtPassword_KeyPress);
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // BtnOK
            // 
            this.BtnOK.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnOK.Cursor = Cursors.Hand;
            this.BtnOK.Font = new Font("Trebuchet MS", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnOK.ForeColor = Color.Black;
            this.BtnOK.ImeMode = ImeMode.NoControl;
            this.BtnOK.Location = new Point(267, 102);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(69, 24);
            this.BtnOK.TabIndex = 4;
            this.BtnOK.Text = "&OK";
            this.BtnOK.UseVisualStyleBackColor = false;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnCancel.Cursor = Cursors.Hand;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Font = new Font("Trebuchet MS", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = Color.Black;
            this.BtnCancel.ImeMode = ImeMode.NoControl;
            this.BtnCancel.Location = new Point(336, 102);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(69, 24);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "&Cancel";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // pctPictureBox
            // 
            this.pctPictureBox.BackColor = Color.Transparent;
            this.pctPictureBox.Image = ((Image)(resources.GetObject("pctPictureBox.Image")));
            this.pctPictureBox.Location = new Point(262, 1);
            this.pctPictureBox.Name = "pctPictureBox";
            this.pctPictureBox.Size = new Size(143, 99);
            this.pctPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pctPictureBox.TabIndex = 30;
            this.pctPictureBox.TabStop = false;
            // 
            // cmbLoginId
            // 
            this.cmbLoginId.BackColor = SystemColors.Window;
            this.cmbLoginId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLoginId.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbLoginId.ForeColor = Color.Black;
            this.cmbLoginId.FormattingEnabled = true;
            this.cmbLoginId.Location = new Point(402, 109);
            this.cmbLoginId.Name = "cmbLoginId";
            this.cmbLoginId.Size = new Size(10, 23);
            this.cmbLoginId.TabIndex = 1;
            this.cmbLoginId.Visible = false;
            this.cmbLoginId.KeyPress += new KeyPressEventHandler(this.cmbLoginId_KeyPress);
            // 
            // lblHelpMessage
            // 
            this.lblHelpMessage.BackColor = Color.Transparent;
            this.lblHelpMessage.FlatStyle = FlatStyle.Flat;
            this.lblHelpMessage.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpMessage.ForeColor = Color.White;
            this.lblHelpMessage.ImeMode = ImeMode.NoControl;
            this.lblHelpMessage.Location = new Point(5, 61);
            this.lblHelpMessage.Name = "lblHelpMessage";
            this.lblHelpMessage.Size = new Size(253, 63);
            this.lblHelpMessage.TabIndex = 31;
            this.lblHelpMessage.Text = "Password";
            // 
            // CmnLogin
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 93, 163);
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(406, 129);
            this.Controls.Add(this.lblHelpMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.cmbLoginId);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.pctPictureBox);
            this.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CmnLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ":: VeldaRa :: User Login";
            this.Load += new EventHandler(this.CmnLogin_Load);
            ((ISupportInitialize)(this.pctPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
