#region "Imports"

using System;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

#endregion

namespace ChequePrinting.FormRpt
{
    /// <summary>
    /// The report preview window: a report viewer filling the form. ReportService.J_PreviewReport
    /// shows it beside the report dialog; RptDialog.PrintDirecttoPrinter prints through it.
    /// </summary>
    public class RptPreview : System.Windows.Forms.Form
    {
        #region "Declarations"

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public so other forms can set the report on this viewer and print through it; Fill
        /// docking keeps it sized to the window.
        /// </summary>
        public CrystalReportViewer CRViewer;

        #endregion

        public RptPreview()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing here assigns components, so it stays null unless set elsewhere.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        private void InitializeComponent()
        {
            this.CRViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // CRViewer
            // 
            this.CRViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRViewer.Location = new System.Drawing.Point(0, 0);
            this.CRViewer.Name = "CRViewer";
            this.CRViewer.Size = new System.Drawing.Size(800, 560);
            // 
            // RptPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.CRViewer);
            this.Name = "RptPreview";
            this.Text = "Report Preview";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
