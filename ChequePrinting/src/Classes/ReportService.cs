#region "Imports"

using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Runs the report queries, fills the report header texts, shows reports in the preview window
    /// and loads the selection grids of the report dialog.
    /// </summary>
    public class ReportService
    {
        #region "Declarations"

        /// <summary>
        /// Section index of the report header texts (txtTitle, txtFromToDate, ...).
        /// </summary>
        public enum ReportType
        {
            Transaction = 2
        }

        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();

        #endregion

        #region "Report"

        /// <summary>
        /// Runs the SQL into the report and shows it in the preview window, beside the owner in its
        /// MDI window. False after "Record not found" when the query returns no rows, or when it fails.
        /// </summary>
        public bool J_PreviewReport(ref ReportClass rptReport, Form frmOwner, string strSQL)
        {
            try
            {
                DataSet dsReport = dmlService.J_ExecSqlReturnDataSet(strSQL);
                if (dsReport == null) return false;

                if (dsReport.Tables[0].Rows.Count == 0)
                {
                    cmnService.J_UserMessage("Record not found");
                    return false;
                }

                rptReport.SetDataSource(dsReport.Tables[0]);

                ChequePrinting.FormRpt.RptPreview frmPreview = new ChequePrinting.FormRpt.RptPreview();
                if (frmOwner != null && frmOwner.MdiParent != null)
                {
                    frmPreview.MdiParent = frmOwner.MdiParent;
                    frmPreview.WindowState = FormWindowState.Maximized;
                }
                frmPreview.CRViewer.ReportSource = rptReport;
                frmPreview.Show();
                frmPreview.CRViewer.Refresh();
                return true;
            }
            catch (Exception ex)
            {
                if (ex.Message.ToUpper().Contains("CRYSTALDECISIONS"))
                    cmnService.J_UserMessage(CP.T_pCrystalNotFoundMessage, MessageBoxIcon.Error);
                else
                    cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets the text of the named text object of the section.
        /// </summary>
        public void J_SetTextToReport(ref ReportClass rptReport, int intSection, string strTextObject, string strText)
        {
            try
            {
                ((TextObject)rptReport.ReportDefinition.Sections[intSection].ReportObjects[strTextObject]).Text = strText;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        public void J_SetTextToReport(ref ReportClass rptReport, J_CrReportSection Section, string strTextObject, string strText)
        {
            J_SetTextToReport(ref rptReport, (int)Section, strTextObject, strText);
        }

        #endregion

        #region "Selection grid"

        /// <summary>
        /// Loads the query into the grid as CP.PopulateGridView does (check-box column 0, the
        /// matrix laying out data columns 1..n). The search combo lists the captions of the visible
        /// columns (only the first when blnMultipleColumns is false), the first one selected.
        /// False when the query fails.
        /// </summary>
        public bool J_PopulateGridView(DataGridView grdView, string strSQL, string[,] strColumns, ref ComboBox cmbSearch, bool blnMultipleColumns)
        {
            if (!new CP().PopulateGridView(grdView, strSQL, strColumns)) return false;

            cmbSearch.Items.Clear();
            for (int intCol = 0; intCol < strColumns.GetLength(0) && intCol + 1 < grdView.Columns.Count; intCol++)
                if (grdView.Columns[intCol + 1].Visible && (blnMultipleColumns || cmbSearch.Items.Count == 0))
                    cmbSearch.Items.Add(strColumns[intCol, 0]);
            if (cmbSearch.Items.Count > 0) cmbSearch.SelectedIndex = 0;
            return true;
        }

        #endregion
    }
}
