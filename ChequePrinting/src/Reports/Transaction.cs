/*
 * Builds the layouts of the transaction reports on the two shared bases. The cheque classes fill
 * ChequeReport's details section with text objects, data-bound field objects and a rubber-stamp
 * image; the rest are ListReports that pass a caption plus the names of empty header text objects,
 * which land in the third report header section for the caller to fill.
 */
#region "Imports"

using ChequePrinting.Reports;

#endregion

namespace ChequePrinting.Reports.Transaction
{
    #region "Cheques"

    /// <summary>
    /// The cheque itself, bound to the columns PrintChequeNewLogic/PrintCheque select from
    /// TEMP_CHEQUE_PRINT.
    /// </summary>
    public class crPrintCheque : ChequeReport
    {
        /// <summary>
        /// ChequeReport's constructor runs first and creates the sections, so the details index is
        /// already set when the Add calls below place their objects.
        /// </summary>
        public crPrintCheque()
        {
            // Plain text objects with no data column; they start with empty text.
            AddText("txtAccountPayee", "txtAndCo", "txtStrikeOut");
            // Each row is object name then data column. The date also comes as eight separate
            // columns, two for day, two for month and four for year, and payee name and amount in
            // words each take two lines.
            AddFields(new string[,] {
                { "CHEQUEDATE", "CHEQUE_DATE" },
                { "D1", "CHEQUE_DATE_D1" }, { "D2", "CHEQUE_DATE_D2" },
                { "M1", "CHEQUE_DATE_M1" }, { "M2", "CHEQUE_DATE_M2" },
                { "Y1", "CHEQUE_DATE_Y1" }, { "Y2", "CHEQUE_DATE_Y2" }, { "Y3", "CHEQUE_DATE_Y3" }, { "Y4", "CHEQUE_DATE_Y4" },
                { "PAYEENAME", "PAYEE_DISPLAY_NAME1" }, { "PAYEENAME2", "PAYEE_DISPLAY_NAME2" },
                { "INWORDS1", "CHEQUE_AMOUNT_INWORDS1" }, { "INWORDS2", "CHEQUE_AMOUNT_INWORDS2" },
                { "CHEQUEAMOUNT", "CHEQUE_AMOUNT_COMMA" },
                { "NOTOVER", "NOT_OVER_AMOUNT_COMMA" },
                { "RESPONSIBLE_PERSON", "SIGNATORY" },
                { "COMPANYNAME", "COMPANY_NAME" },
                { "DESIGNATION", "DESIGNATION" },
                { "ACCOUNTNUMBER", "ACCOUNT_NUMBER" } });
            // A blob field, so the stamp prints as an image from that column's bytes.
            AddImage("RUBBERSTAMPIMAGE", "RUBBER_STAMP_IMAGE");
        }
    }

    /// <summary>
    /// The sample cheque of the cheque designer: texts the print code fills from the design
    /// screen, and the rubber stamp of TEMP_MST_CHEQUE_DESIGN.
    /// </summary>
    public class crPrintSampleCheque : ChequeReport
    {
        public crPrintSampleCheque()
        {
            // Apart from the stamp, every object here is a text object with no data column, so the
            // sample shows only text written into these names at run time; the date keeps the D1
            // to Y4 digit names of the real cheque.
            AddText("txtAccountPayee", "txtDate", "D1", "D2", "M1", "M2", "Y1", "Y2", "Y3", "Y4",
                    "txtPayeeNameLine1", "txtPayeeNameLine2", "txtAmountInWordsLine1", "txtAmountInWordsLine2",
                    "txtStrikeOut", "txtChequeAmount", "txtPayerName", "txtCompanyName", "txtNotOver", "txtAccountNo");
            // Same object name and column as in crPrintCheque.
            AddImage("RUBBERSTAMPIMAGE", "RUBBER_STAMP_IMAGE");
        }
    }

    #endregion

    #region "Registers"

    public class crChequeIssueRegister : ListReport
    {
        /// <summary>
        /// Only this register adds txtIssueDateHeading, a second header text after the date range.
        /// </summary>
        public crChequeIssueRegister() : base("Cheque Issue Register", "txtFromToDate", "txtIssueDateHeading") { }
    }

    public class crChequeIssueRegisterSummary : ListReport
    {
        public crChequeIssueRegisterSummary() : base("Cheque Issue Register - Summary", "txtFromToDate") { }
    }

    public class crPayeeWiseChequeIssueRegister : ListReport
    {
        public crPayeeWiseChequeIssueRegister() : base("Payee Cheque Issue Register", "txtFromToDate") { }
    }

    public class crPayeeWiseChequeIssueRegisterSummary : ListReport
    {
        public crPayeeWiseChequeIssueRegisterSummary() : base("Payee Cheque Issue Register - Summary", "txtFromToDate") { }
    }

    public class crPayeeGroupWiseChequeIssueRegister : ListReport
    {
        /// <summary>
        /// The payee group registers and the incomplete/updated register also carry txtTitle
        /// besides the date range.
        /// </summary>
        public crPayeeGroupWiseChequeIssueRegister() : base("Payee Group Cheque Issue Register", "txtFromToDate", "txtTitle") { }
    }

    public class crPayeeGroupWiseChequeIssueRegisterSummary : ListReport
    {
        public crPayeeGroupWiseChequeIssueRegisterSummary() : base("Payee Group Cheque Issue Register - Summary", "txtFromToDate", "txtTitle") { }
    }

    public class crIncompleteUpdatedChequeIssueRegister : ListReport
    {
        public crIncompleteUpdatedChequeIssueRegister() : base("Incomplete / Updated Cheques - Issue Register", "txtFromToDate", "txtTitle") { }
    }

    public class crChequeClearUnclearIssueRegister : ListReport
    {
        public crChequeClearUnclearIssueRegister() : base("Cleared / Uncleared Cheque Listing", "txtFromToDate") { }
    }

    #endregion

    #region "Cheque books"

    public class crChequeBookWiseSummary : ListReport
    {
        public crChequeBookWiseSummary() : base("Cheque Book Summary", "txtFromToDate") { }
    }

    public class crChequeBookWiseDetail : ListReport
    {
        /// <summary>
        /// No header texts here, while the book summary above takes the date range.
        /// </summary>
        public crChequeBookWiseDetail() : base("Cheque Book Detail") { }
    }

    #endregion

    #region "Lists"

    public class crListOfCancelledCheques : ListReport
    {
        public crListOfCancelledCheques() : base("List of Cancelled Cheques", "txtFromToDate") { }
    }

    public class crListOfManualCheques : ListReport
    {
        public crListOfManualCheques() : base("List of Manual Cheques", "txtFromToDate") { }
    }

    public class crListOfPostDatedCheques : ListReport
    {
        /// <summary>
        /// The only report with txtAsOnDate in place of txtFromToDate, so callers must set that
        /// name instead.
        /// </summary>
        public crListOfPostDatedCheques() : base("List of Post Dated Cheques", "txtAsOnDate") { }
    }

    #endregion

    #region "Batches and bulk printing"

    /// <summary>
    /// Every batch and bulk printing report takes only txtFromToDate; each Detail and Summary pair
    /// differs here only in caption.
    /// </summary>
    public class crBatchWiseDetail : ListReport
    {
        public crBatchWiseDetail() : base("Batch Report", "txtFromToDate") { }
    }

    public class crBulkBatchPrintingReportDetail : ListReport
    {
        public crBulkBatchPrintingReportDetail() : base("Batch Printing Report", "txtFromToDate") { }
    }

    public class crBulkBatchPrintingReportSummary : ListReport
    {
        public crBulkBatchPrintingReportSummary() : base("Batch Printing Report - Summary", "txtFromToDate") { }
    }

    public class crBulkEMIPrintingReportDetail : ListReport
    {
        public crBulkEMIPrintingReportDetail() : base("EMI Printing Report", "txtFromToDate") { }
    }

    public class crBulkEMIPrintingReportSummary : ListReport
    {
        public crBulkEMIPrintingReportSummary() : base("EMI Printing Report - Summary", "txtFromToDate") { }
    }

    public class crBulkExcelPrintingReportDetail : ListReport
    {
        public crBulkExcelPrintingReportDetail() : base("Excel Printing Report", "txtFromToDate") { }
    }

    public class crBulkExcelPrintingReportSummary : ListReport
    {
        public crBulkExcelPrintingReportSummary() : base("Excel Printing Report - Summary", "txtFromToDate") { }
    }

    #endregion

    #region "Exception report"

    public class crLogReportModifiedCheques : ListReport
    {
        public crLogReportModifiedCheques() : base("Modification of Cheque Nos.", "txtFromToDate") { }
    }

    public class crLogReportListOfNotprintedDamagedCheques : ListReport
    {
        public crLogReportListOfNotprintedDamagedCheques() : base("List of Not-Printed / Damaged Cheques", "txtFromToDate") { }
    }

    /// <summary>
    /// Like the other exception reports, it takes only the date range header.
    /// </summary>
    public class crLogReportChequesReleasedForReuseRestore : ListReport
    {
        public crLogReportChequesReleasedForReuseRestore() : base("Cheques released for Re-use", "txtFromToDate") { }
    }

    #endregion
}
