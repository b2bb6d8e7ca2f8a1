#region "Imports"

using CrystalDecisions.CrystalReports.Engine;

#endregion

namespace ChequePrinting.Reports
{
    /// <summary>
    /// Layout shared by the list reports: three report header sections, the page header and the
    /// details. Section 2 (J_CrReportSection.ReportHeaderSection) holds the header texts the
    /// report dialog fills (txtFromToDate, txtTitle, ...); section 0 carries the report's caption.
    /// The rows print from the data source the preview sets.
    /// </summary>
    public abstract class ListReport : ReportClass
    {
        protected ListReport(string strCaption, params string[] strHeaderTexts)
        {
            int intCaption = AddSection("ReportHeaderSection1");
            AddSection("ReportHeaderSection2");
            int intHeader = AddSection("ReportHeaderSection3");
            AddSection("PageHeaderSection1");
            AddSection("DetailSection1");

            AddObject(intCaption, new TextObject("txtCaption", strCaption));
            foreach (string strName in strHeaderTexts)
                AddObject(intHeader, new TextObject(strName, ""));
        }
    }

    /// <summary>
    /// Layout shared by the two cheque reports: report header, page header and the details
    /// section 2 that holds the cheque's objects, which the print code places in twips.
    /// </summary>
    public abstract class ChequeReport : ReportClass
    {
        private readonly int intDetails;

        protected ChequeReport()
        {
            AddSection("ReportHeaderSection1");
            AddSection("PageHeaderSection1");
            intDetails = AddSection("DetailSection1");
        }

        protected void AddText(params string[] strNames)
        {
            foreach (string strName in strNames)
                AddObject(intDetails, new TextObject(strName, ""));
        }

        /// <summary>
        /// Field objects as pairs of object name and data column.
        /// </summary>
        protected void AddFields(string[,] strFields)
        {
            for (int intRow = 0; intRow < strFields.GetLength(0); intRow++)
                AddObject(intDetails, new FieldObject(strFields[intRow, 0], strFields[intRow, 1]));
        }

        protected void AddImage(string strName, string strDataField)
        {
            AddObject(intDetails, new BlobFieldObject(strName, strDataField));
        }
    }
}
