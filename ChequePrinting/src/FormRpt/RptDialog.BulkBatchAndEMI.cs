/*
 * Builds and previews three cheque reports: a detail listing of cheques tied to batch headers of
 * TYPE 'B', a matching detail listing for TYPE 'E' headers, and a summary that counts and totals
 * EMI-linked cheques. Each method writes one SQL string into the form's shared strSQL field, using
 * the from/to date boxes, the page-break checkbox and two optional combo filters. It then passes a
 * new report object through the shared rptcls field to rptService, which sets the date range text
 * and previews the report against that SQL. Each call overwrites strSQL and rptcls.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;

namespace ChequePrinting.FormRpt
{
    public partial class RptDialog : Form
    {
        #region Bulk Batch Printing Report
        /// <summary>
        /// Lists every cheque detail row whose BATCH_PRINT value matches a batch header of TYPE 'B'
        /// and whose CREATE_DATE falls in the chosen range. Each row carries its company, bank,
        /// account, cheque book and payee data for the batch detail report.
        /// </summary>
        public void PrintBulkBatchPrintingReportDetail()
        {
            // Sent to the report as a constant PAGE_BREAK column on every row, so the layout can
            // read the checkbox from the data: 1 when chkBox11 is ticked, otherwise 0.
            int intPageBreak = 0;
            if (chkBox11.Checked) intPageBreak = 1;

            #region Printing Mode Check

            // J_SQLDBFormat with Case_End turns this array into the CANCELLATION_FLAG column
            // expression. Column 0 holds a test on CHEQUE_FLAG and column 2 holds the text shown
            // for it: a Cancelled flag shows "Cancelled", a ManualEntry flag shows "Manual Entry",
            // and flag 0 shows an empty string. No row here matches any other flag value.
            string[,] strChequePrintingModeChkArr = {
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled, "F", "Cancelled", "T"},
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.ManualEntry, "F", "Manual Entry", "T"},
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 0, "F", "", "T"}
            };

            #endregion

            #region Cancellation Check

            // Builds the CHEQUE_AMOUNT column the same way. A cheque whose flag equals 2 reports
            // 0, and any other flag reports the stored CHEQUE_AMOUNT. Summing this column
            // therefore leaves flag-2 cheques out, while their rows still appear.
            string[,] strCancelChkArr = { 
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "
                + 2 + "", "F", "0", "N"},
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> "
                + 2 + "", "F", "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT", "F"}
            };

            #endregion

            // The six opening parentheses pair with the closing one after each of the six joins,
            // so adding or removing a join means changing that count. CHEQUE_RANGE pads both ends
            // to six digits; a book starting at 101 with 50 cheques shows "000101 - 000150".
            // Because of the inner join on BATCH_PRINT, cheques without a matching header are
            // dropped. The LEFT JOIN to MST_PAYEE keeps cheques that have no payee, with a null
            // PAYEE_NAME. Both date bounds are inclusive, and each is wrapped in J_DateOperator on
            // both sides.
            strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID," +
               "        MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID," +
               "        MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME," +
               "        MST_BANK.BANK_ID                           AS BANK_ID," +
               "        MST_BANK.BANK_NAME                         AS BANK_NAME," +
               "        MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID," +
               "        " + CP.T_pACCOUNT_STRING + "" +
               ",       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING," +
               "        TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID," +
               "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE," +
               "        FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' +" +
               "        FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000')" +
               "  AS CHEQUE_RANGE," +
               "        TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES," +
               "        TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID," +
               "        MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME," +
               "        FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO," +
               "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," +
               "       " + cmnService.J_SQLDBFormat(strCancelChkArr, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT," +
               "       TRN_CHEQUE_BOOK_DETAIL.REMARKS       AS CHEQUE_REMARKS," +
               "      " + cmnService.J_SQLDBFormat(strChequePrintingModeChkArr, J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG, +" +
               "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG," +
               "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE," +
               "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG," +
               "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE," +
               "       " + intPageBreak + " AS PAGE_BREAK," +
               "       TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES AS EMPTY_LEAVES," +
               "       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER" +
               " FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
               " INNER JOIN TRN_CHEQUE_BOOK_HEADER" +
               "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
               " INNER JOIN MST_ACCOUNT" +
               "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
               " INNER JOIN MST_COMPANY" +
               "        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID)" +
               " INNER JOIN MST_BANK" +
               "        ON MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID)" +
               " INNER JOIN TRN_BATCH_HEADER" +
               "        ON TRN_BATCH_HEADER.BATCH_HEADER_ID        = TRN_CHEQUE_BOOK_DETAIL.BATCH_PRINT)" +
               " LEFT  JOIN MST_PAYEE" +
               "        ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID)" +
               " WHERE   TRN_BATCH_HEADER.TYPE = 'B' AND" +
               "     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(mskFromDate) + "" + cmnService.J_DateOperator() + "" +
               " AND     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(mskToDate) + "" + cmnService.J_DateOperator() + " ";

            // A SelectedIndex of 0 or -1 adds no company filter. Otherwise the selected entry's
            // item data is appended as a COMPANY_ID condition. Each appended fragment ends with a
            // space so the next clause joins cleanly.
            if (cmbCombo1.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
            }

            // Works the same way for the batch combo: index 0 or -1 leaves every batch header of
            // the chosen type in the result.
            if (cmbCombo2.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";
            }

            // Sorts by creation date, then batch identifier, then the composite account label,
            // then the six-digit cheque number. The padding makes the text order match the numeric
            // order; for example, 000099 sorts before 000100.
            strSQL = strSQL + "ORDER BY TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE," +
                      "          TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER," +
                      "         MST_COMPANY.COMPANY_SHORT_NAME + ' - ' + MST_ACCOUNT.ACCOUNT_NUMBER + ' - ' + MST_BANK.BANK_SHORT_NAME + ' - ' + MST_ACCOUNT.BRANCH_SHORT_NAME," +
                      "         FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000')";

            // A fresh report object is created on each call, so nothing from an earlier preview
            // carries over.
            global::ChequePrinting.Reports.Transaction.crBulkBatchPrintingReportDetail objRpt = new global::ChequePrinting.Reports.Transaction.crBulkBatchPrintingReportDetail();
            // rptcls is the form's shared report reference, which rptService works on by ref, so
            // it is assigned before either call below.
            rptcls = objRpt;
            // Puts the raw text of both date boxes into the txtFromToDate text object. The text is
            // set first so it is in place when the report is previewed.
            rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", "Entry Date from : " + mskFromDate.Text + " to : " + mskToDate.Text + "");
            // Runs strSQL as the report's data and shows the report, passing this dialog along.
            rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }
        #endregion

        #region Bulk EMI Printing Report Detail
        /// <summary>
        /// Produces the same listing as the batch detail report, but links cheques to their header
        /// through EMI_PRINT instead of BATCH_PRINT and accepts only headers of TYPE 'E'. The rows
        /// feed the EMI detail report layout.
        /// </summary>
        public void PrintBulkEMIPrintingReportDetail()
        {
            // Gives the same constant PAGE_BREAK column as the batch report: 1 when chkBox11 is
            // ticked, otherwise 0.
            int intPageBreak = 0;
            if (chkBox11.Checked) intPageBreak = 1;

            #region Printing Mode Check

            // Uses the same flag-to-label mapping as the batch report; keep both arrays in step if
            // a label changes.
            string[,] strChequePrintingModeChkArr = {
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled, "F", "Cancelled", "T"},
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.ManualEntry, "F", "Manual Entry", "T"},
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 0, "F", "", "T"}
            };

            #endregion

            #region Cancellation Check

            // Zeroes the amount for flag 2 and passes the stored amount through for every other
            // flag, as in the batch report.
            string[,] strCancelChkArr = { 
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "
                + 2 + "", "F", "0", "N"},
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> "
                + 2 + "", "F", "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT", "F"}
            };

            #endregion

            // Differs from the batch query only in the EMI_PRINT join column and the TYPE 'E'
            // filter. A cheque with both BATCH_PRINT and EMI_PRINT set can therefore appear in
            // both detail reports.
            strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID," +
               "        MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID," +
               "        MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME," +
               "        MST_BANK.BANK_ID                           AS BANK_ID," +
               "        MST_BANK.BANK_NAME                         AS BANK_NAME," +
               "        MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID," +
               "        " + CP.T_pACCOUNT_STRING + "" +
               ",       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING," +
               "        TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID," +
               "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE," +
               "        FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' +" +
               "        FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000')" +
               "  AS CHEQUE_RANGE," +
               "        TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES," +
               "        TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID," +
               "        MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME," +
               "        FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO," +
               "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," +
               "       " + cmnService.J_SQLDBFormat(strCancelChkArr, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT," +
               "        TRN_CHEQUE_BOOK_DETAIL.REMARKS       AS CHEQUE_REMARKS," +
               "      " + cmnService.J_SQLDBFormat(strChequePrintingModeChkArr, J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG, +" +
               "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG," +
               "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE," +
               "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG," +
               "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE," +
               "       " + intPageBreak + " AS PAGE_BREAK," +
               "       TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES AS EMPTY_LEAVES," +
               "       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER" +
               " FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
               " INNER JOIN TRN_CHEQUE_BOOK_HEADER" +
               "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
               " INNER JOIN MST_ACCOUNT" +
               "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
               " INNER JOIN MST_COMPANY" +
               "        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID)" +
               " INNER JOIN MST_BANK" +
               "        ON MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID)" +
               " INNER JOIN TRN_BATCH_HEADER" +
               "        ON TRN_BATCH_HEADER.BATCH_HEADER_ID        = TRN_CHEQUE_BOOK_DETAIL.EMI_PRINT)" +
               " LEFT  JOIN MST_PAYEE" +
               "        ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID)" +
               " WHERE   TRN_BATCH_HEADER.TYPE = 'E' AND" +
               "     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(mskFromDate) + "" + cmnService.J_DateOperator() + "" +
               " AND     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(mskToDate) + "" + cmnService.J_DateOperator() + " ";

            // Adds the optional company filter on the same terms as the batch report.
            if (cmbCombo1.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
            }

            // Adds the optional batch header filter, matched against the header reached through
            // EMI_PRINT.
            if (cmbCombo2.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";
            }

            // Uses the same ordering as the batch detail report, so both layouts group rows
            // identically.
            strSQL = strSQL + "ORDER BY TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE," +
                      "          TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER," +
                      "         MST_COMPANY.COMPANY_SHORT_NAME + ' - ' + MST_ACCOUNT.ACCOUNT_NUMBER + ' - ' + MST_BANK.BANK_SHORT_NAME + ' - ' + MST_ACCOUNT.BRANCH_SHORT_NAME," +
                      "         FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000')";

            // Binds the EMI detail layout; the SQL columns above must keep the names that layout
            // reads.
            global::ChequePrinting.Reports.Transaction.crBulkEMIPrintingReportDetail objRpt = new global::ChequePrinting.Reports.Transaction.crBulkEMIPrintingReportDetail();
            rptcls = objRpt;
            // Puts the date range heading on the report before it is previewed.
            rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", "Entry Date from : " + mskFromDate.Text + " to : " + mskToDate.Text + "");
            // Previews the report against the assembled strSQL.
            rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }
        #endregion

        #region Bulk EMI Printing Report Summary
        /// <summary>
        /// Aggregates EMI-linked cheques into one row per company, creation date, batch identifier
        /// and cheque flag, with a cheque count and an amount total.
        /// </summary>
        public void PrintBulkEMIPrintingReportSummary()
        {
            // The page-break value is still emitted as a constant column, even though every row
            // here is an aggregate.
            int intPageBreak = 0;
            if (chkBox11.Checked) intPageBreak = 1;


            #region Amount Check

            // SUM sits inside the CASE result. Groups whose flag is not 2 total their
            // CHEQUE_AMOUNT, and flag-2 groups show 0. This works because CHEQUE_FLAG is in the
            // GROUP BY, so the CASE test is constant within each group.
            string[,] strAmountChkArr = { 
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = "
                + 2 + "", "F", "0", "N"},
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> "
                + 2 + "", "F", "SUM(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT)", "F"}
            };

            #endregion

            // Joins only the tables needed for company and batch; there is no bank or payee join.
            // The WHERE clause filters on dates alone, so headers of any TYPE reached through
            // EMI_PRINT are counted.
            strSQL = "SELECT MST_COMPANY.COMPANY_NAME  AS COMPANY_NAME," +
               "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE," +
               "       COUNT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID) AS COUNT_CHEQUE_DETAIL_ID," +
               "       " + cmnService.J_SQLDBFormat(strAmountChkArr, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT," +
               "       " + intPageBreak + " AS PAGE_BREAK," +
               "       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER," +
               "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG       AS CHEQUE_FLAG" +
               " FROM   ((((TRN_CHEQUE_BOOK_DETAIL " +
               " INNER JOIN TRN_CHEQUE_BOOK_HEADER" +
               "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
               " INNER JOIN MST_ACCOUNT" +
               "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
               " INNER JOIN MST_COMPANY" +
               "        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID)" +
               " INNER JOIN TRN_BATCH_HEADER" +
               "        ON TRN_BATCH_HEADER.BATCH_HEADER_ID        = TRN_CHEQUE_BOOK_DETAIL.EMI_PRINT)" +
               " WHERE   TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(mskFromDate) + "" + cmnService.J_DateOperator() + "" +
               " AND     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(mskToDate) + "" + cmnService.J_DateOperator() + " ";

            // Adds the optional company filter; index 0 or -1 keeps every company.
            if (cmbCombo1.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
            }

            // Adds the optional batch filter; index 0 or -1 keeps every EMI-linked header.
            if (cmbCombo2.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";
            }

            // Every non-aggregated SELECT column is listed here, and adding one to the SELECT
            // needs a matching entry. For one company, day and batch with three flag-0 cheques and
            // one flag-2 cheque, the query gives two rows: count 3 with their summed amount, and
            // count 1 with amount 0.
            strSQL = strSQL + "GROUP BY  MST_COMPANY.COMPANY_NAME," +
                      "          TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE," +
                      "          TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER," +
                      "          TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG" +
                      "  ORDER BY TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE," +
                      "           MST_COMPANY.COMPANY_NAME ";

            // Binds the summary layout, which reads COUNT_CHEQUE_DETAIL_ID and the grouped
            // CHEQUE_AMOUNT.
            global::ChequePrinting.Reports.Transaction.crBulkEMIPrintingReportSummary objRpt = new global::ChequePrinting.Reports.Transaction.crBulkEMIPrintingReportSummary();
            rptcls = objRpt;
            // Sets the date range heading in the same way as the detail reports.
            rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", "Entry Date from : " + mskFromDate.Text + " to : " + mskToDate.Text + "");
            // Previews the grouped query through the shared rptcls reference.
            rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }
        #endregion
    }
}
