/*
 * Shows, read-only, the records ticked in the report dialog, picking the table by the report that
 * J_Var.J_pReportEnumIndex names. The load handler builds one query, with the ids read from
 * TEMP_REPORT_GRID_ITEMS_SELECTED, and binds its first table to the grid. The form owns its
 * DMLService and disposes of it with the form.
 */
#region "Imports"

using System;
using System.Data;
using System.Windows.Forms;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormTrn
{
    /// <summary>
    /// Lists the records ticked in the report dialog's grid, as the dialog keeps them in
    /// TEMP_REPORT_GRID_ITEMS_SELECTED: payees, cheque books or accounts, by the report shown.
    /// </summary>
    public class TrnViewSelectedReportGridItems : System.Windows.Forms.Form
    {
        #region "Declarations"

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView grdvSelected;
        private System.Windows.Forms.Button BtnExit;

        private DMLService dmlService = new DMLService();

        #endregion

        public TrnViewSelectedReportGridItems()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                // The data service is created per form, so it is disposed of here with the form.
                dmlService.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        private void InitializeComponent()
        {
            this.grdvSelected = new System.Windows.Forms.DataGridView();
            this.BtnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdvSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // grdvSelected
            // 
            this.grdvSelected.AllowUserToAddRows = false;
            this.grdvSelected.AllowUserToDeleteRows = false;
            this.grdvSelected.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvSelected.BackgroundColor = System.Drawing.Color.White;
            this.grdvSelected.Location = new System.Drawing.Point(12, 12);
            this.grdvSelected.Name = "grdvSelected";
            this.grdvSelected.ReadOnly = true;
            this.grdvSelected.RowHeadersVisible = false;
            this.grdvSelected.Size = new System.Drawing.Size(460, 300);
            // 
            // BtnExit
            // 
            this.BtnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnExit.Location = new System.Drawing.Point(382, 320);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(90, 28);
            this.BtnExit.Text = "E&xit";
            // 
            // TrnViewSelectedReportGridItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnExit;
            this.ClientSize = new System.Drawing.Size(484, 358);
            this.Controls.Add(this.grdvSelected);
            this.Controls.Add(this.BtnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrnViewSelectedReportGridItems";
            this.ShowInTaskbar = false;
            this.Text = "Selected Records";
            this.Load += new System.EventHandler(this.TrnViewSelectedReportGridItems_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdvSelected)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void TrnViewSelectedReportGridItems_Load(object sender, EventArgs e)
        {
            // Leading and trailing spaces let the filter be pasted between an id column and the
            // ORDER BY.
            string strSelected = " IN (SELECT ITEM_ID FROM TEMP_REPORT_GRID_ITEMS_SELECTED) ";
            string strSQL;

            switch ((J_Reports)J_Var.J_pReportEnumIndex)
            {
                // Both payee reports select payees, so they share one query.
                case J_Reports.PayeeWiseChequeIssueRegister:
                case J_Reports.ListBatchSummaryDetail:
                    strSQL = "SELECT PAYEE_NAME AS PAYEE FROM MST_PAYEE WHERE PAYEE_ID" + strSelected + "ORDER BY PAYEE_NAME";
                    break;
                case J_Reports.ChequeBookWiseDetail:
                    // The range runs from the first cheque to first + count − 1. For example, a
                    // book starting at 100 with 50 cheques shows 000100 - 000149.
                    strSQL = "SELECT " + CP.T_pACCOUNT_STRING + ", " +
                             "FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' + " +
                             "FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000') AS CHEQUE_RANGE " +
                             "FROM MST_ACCOUNT, MST_COMPANY, MST_BANK, TRN_CHEQUE_BOOK_HEADER " +
                             "WHERE TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID " +
                             "AND MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID " +
                             "AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID" + strSelected +
                             "ORDER BY TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID";
                    break;
                // Any other report has accounts ticked in its grid, so the ids are matched against
                // ACCOUNT_ID.
                default:
                    strSQL = "SELECT " + CP.T_pACCOUNT_STRING + " " +
                             "FROM MST_ACCOUNT, MST_COMPANY, MST_BANK " +
                             "WHERE MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID " +
                             "AND MST_ACCOUNT.ACCOUNT_ID" + strSelected +
                             "ORDER BY MST_ACCOUNT.ACCOUNT_ID";
                    break;
            }

            DataSet dsSelected = dmlService.J_ExecSqlReturnDataSet(strSQL);
            // When no data set comes back, the grid is left empty.
            if (dsSelected != null)
                grdvSelected.DataSource = dsSelected.Tables[0];
        }
    }
}
