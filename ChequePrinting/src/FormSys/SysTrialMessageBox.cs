#region "Imports"

using System;
using System.Windows.Forms;

#endregion

namespace ChequePrinting.FormSys
{
    /// <summary>
    /// Message of the evaluation version about its cheque printing limit. It only informs: the
    /// caller decides whether printing goes on (RptDialog.PrintChequeNewLogic).
    /// </summary>
    public class SysTrialMessageBox : System.Windows.Forms.Form
    {
        #region "Declarations"

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage1;
        public System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.Button BtnOK;

        #endregion

        public SysTrialMessageBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        private void InitializeComponent()
        {
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage1
            // 
            this.lblMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblMessage1.ForeColor = System.Drawing.Color.Maroon;
            this.lblMessage1.Location = new System.Drawing.Point(12, 12);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(370, 22);
            this.lblMessage1.Text = "Trial Version";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(12, 42);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(370, 60);
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(152, 110);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(90, 28);
            this.BtnOK.Text = "&OK";
            // 
            // SysTrialMessageBox
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnOK;
            this.ClientSize = new System.Drawing.Size(394, 150);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.BtnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysTrialMessageBox";
            this.ShowInTaskbar = false;
            this.Text = "VeldaRa";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
