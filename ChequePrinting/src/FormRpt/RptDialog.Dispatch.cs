#region "Imports"

using System;
using System.Data;
using System.Windows.Forms;
using ChequePrinting.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

#endregion

namespace ChequePrinting.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region "OK"

        /// <summary>
        /// Checks the options shown for the report, then runs the print method of the report
        /// recorded in J_pReportEnumIndex. Where the dialog offers Detail / Summary (or the
        /// exception types) in grpSort, the checked button picks the method.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateFields()) return;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                SaveSelectedGridItems();

                switch ((J_Reports)J_Var.J_pReportEnumIndex)
                {
                    case J_Reports.AccountDetailsList:
                        PrintAccountDetailsList();
                        break;
                    case J_Reports.PayeeList:
                        PrintPayeeDetailsList();
                        break;
                    case J_Reports.PayeeBatchList:
                        // rbnSort1 is "Summary" and rbnSort2 "Details" in this report.
                        if (rbnSort1.Checked) PrintPayeeBatchListSummary();
                        else PrintPayeeBatchListDetails();
                        break;
                    case J_Reports.ChequeIssueRegister:
                        if (rbnSort1.Checked) PrintChequeIssueRegister();
                        else PrintChequeIssueRegisterSummary();
                        break;
                    case J_Reports.PayeeWiseChequeIssueRegister:
                        if (rbnSort1.Checked) PrintPayeeWiseChequeIssueRegister();
                        else PrintPayeeWiseChequeIssueRegisterSummary();
                        break;
                    case J_Reports.ChequeBookWiseSummary:
                        PrintChequeBookWiseSummary();
                        break;
                    case J_Reports.ChequeBookWiseDetail:
                        PrintChequeBookWiseDetail();
                        break;
                    case J_Reports.ListOfCancelledCheques:
                        PrintListOfCancelledCheques();
                        break;
                    case J_Reports.ListofManualCheques:
                        PrintListOfManualCheques();
                        break;
                    case J_Reports.ListofPostdatedCheques:
                        PrintPostdatedCheques();
                        break;
                    case J_Reports.ListofIncompleteCheques:
                        PrintListOfIncompleteUpdatedCheques();
                        break;
                    case J_Reports.ListBatchSummaryDetail:
                        if (rbnSort1.Checked) PrintBatchWiseDetail();
                        else PrintBatchWiseSummary();
                        break;
                    case J_Reports.BulkBatchPrintingReport:
                        if (rbnSort1.Checked) PrintBulkBatchPrintingReportDetail();
                        else PrintBulkBatchPrintingReportSummary();
                        break;
                    case J_Reports.BulkEMIPrintingReport:
                        if (rbnSort1.Checked) PrintBulkEMIPrintingReportDetail();
                        else PrintBulkEMIPrintingReportSummary();
                        break;
                    case J_Reports.BulkExcelPrintingReport:
                        if (rbnSort1.Checked) PrintBulkExcelPrintingReportDetail();
                        else PrintBulkExcelPrintingReportSummary();
                        break;
                    case J_Reports.ExceptionReport:
                        if (rbnSort1.Checked) PrintChequesModified();
                        else if (rbnSort2.Checked) PrintListOfNotprintedDamagedCheques();
                        else PrintChequesReleasedForReuseRestore();
                        break;
                    case J_Reports.ChequeClearUnclearReport:
                        PrintChequeClearUnclearReport();
                        break;
                    case J_Reports.PayeeGroupWiseChequeIssueRegister:
                        if (rbnSort1.Checked) PrintPayeeGroupWiseChequeIssueRegister();
                        else PrintPayeeGroupWiseChequeIssueRegisterSummary();
                        break;
                    case J_Reports.LogReport:
                        PrintLogReport();
                        break;
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The dates of the date groups shown must be real dd/MM/yyyy dates, the range in order;
        /// reports on one bank account or one payee group need that choice; and a filtered grid
        /// needs at least one ticked row.
        /// </summary>
        private bool ValidateFields()
        {
            if (grpFromToDate.Visible)
            {
                if (!dtservice.J_IsDateValid(mskFromDate))
                {
                    cmnService.J_UserMessage("Enter valid From Date");
                    mskFromDate.Focus();
                    return false;
                }
                if (!dtservice.J_IsDateValid(mskToDate))
                {
                    cmnService.J_UserMessage("Enter valid To Date");
                    mskToDate.Focus();
                    return false;
                }
                if (dtservice.J_ConvertToIntYYYYMMDD(mskFromDate.Text) > dtservice.J_ConvertToIntYYYYMMDD(mskToDate.Text))
                {
                    cmnService.J_UserMessage("From Date cannot be after To Date");
                    mskFromDate.Focus();
                    return false;
                }
            }

            if (grpAsOnDate.Visible && !dtservice.J_IsDateValid(mskAsOnDate))
            {
                cmnService.J_UserMessage("Enter valid " + label5.Text + " Date");
                mskAsOnDate.Focus();
                return false;
            }

            if ((J_Var.J_pReportEnumIndex == (int)J_Reports.ChequeClearUnclearReport ||
                 J_Var.J_pReportEnumIndex == (int)J_Reports.PayeeGroupWiseChequeIssueRegister) &&
                cmbCombo1.SelectedIndex <= 0)
            {
                cmnService.J_UserMessage(cmbCombo1.Text);
                cmbCombo1.Focus();
                return false;
            }

            // The print methods put the ticked ids in an IN (...) list, which may not be empty.
            if (grdvDescription.Visible && grdvDescription.Rows.Count > 0 &&
                ChequePrinting.T_GenerateDataGridViewSelectedCount(grdvDescription, 0) == 0)
            {
                cmnService.J_UserMessage(lblGridViewTitle.Text);
                grdvDescription.Focus();
                return false;
            }
            return true;
        }

        #endregion

        #region "Selection grid"

        /// <summary>
        /// A new account holder (or batch) reloads the grid of the reports that list its
        /// accounts, cheque books or payees; for the payee register it refills the account list,
        /// whose first entry then loads the payees.
        /// </summary>
        private void cmbCombo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((J_Reports)J_Var.J_pReportEnumIndex)
            {
                case J_Reports.PayeeWiseChequeIssueRegister:
                    dmlService.J_PopulateComboBoxParameters(
                        "SELECT MST_ACCOUNT.ACCOUNT_ID, " + CP.T_pACCOUNT_STRING +
                        " FROM MST_ACCOUNT, MST_COMPANY, MST_BANK" +
                        " WHERE MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                        " AND MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID" +
                        " AND MST_ACCOUNT.COMPANY_ID = ?" +
                        " ORDER BY MST_ACCOUNT.ACCOUNT_NUMBER",
                        ref cmbCombo2, VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex));
                    break;

                case J_Reports.ChequeIssueRegister:
                case J_Reports.ChequeBookWiseSummary:
                case J_Reports.ChequeBookWiseDetail:
                case J_Reports.ListOfCancelledCheques:
                case J_Reports.ListofManualCheques:
                case J_Reports.ListofPostdatedCheques:
                case J_Reports.ListBatchSummaryDetail:
                    if (!LOADgrdvDescription((J_Reports)J_Var.J_pReportEnumIndex))
                        return;
                    chkSelectDeselect_CheckedChanged(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Ticks or clears every row of the grid as the box says.
        /// </summary>
        private void chkSelectDeselect_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow grdRow in grdvDescription.Rows)
                grdRow.Cells[0].Value = chkSelectDeselect.Checked;
            SaveSelectedGridItems();
        }

        /// <summary>
        /// The grid makes its rows only when it binds, which for a dialog not yet shown comes
        /// after the load; the rows then take the state of the select / deselect box.
        /// </summary>
        private void grdvDescription_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            chkSelectDeselect_CheckedChanged(sender, e);
        }

        private void grdvDescription_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                SaveSelectedGridItems();
        }

        /// <summary>
        /// Keeps TEMP_REPORT_GRID_ITEMS_SELECTED as the ids of the ticked rows, for the payee
        /// register and for the view of the selected records.
        /// </summary>
        private void SaveSelectedGridItems()
        {
            if (grdvDescription.Columns.Count < 2) return;

            if (!dmlService.J_ExecSql("DELETE FROM TEMP_REPORT_GRID_ITEMS_SELECTED")) return;

            foreach (DataGridViewRow grdRow in grdvDescription.Rows)
            {
                if (!Convert.ToBoolean(grdRow.Cells[0].Value)) continue;

                if (!dmlService.J_ExecSqlParameters("INSERT INTO TEMP_REPORT_GRID_ITEMS_SELECTED (ITEM_ID) VALUES (?)",
                                                    cmnService.J_ReturnInt32Value(Convert.ToString(grdRow.Cells[1].Value)))) break;
            }
        }

        #endregion
    }
}
