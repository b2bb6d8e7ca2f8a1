/*
 * Builds four cheque reports for the report dialog: cheque-book detail, batch-wise detail,
 * batch-wise summary and bulk batch printing summary. Each method reads the dialog's controls
 * (check boxes, combo boxes, the selection in grdvDescription and the from/to date boxes) and
 * assembles a SQL string in the shared strSQL field. It then puts a new Crystal report object in
 * the shared rptcls field and hands both to rptService.J_PreviewReport. Two methods first use
 * strSQL for a count query and then overwrite it with the report query, so the count must run
 * before the report SQL is built.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.Finance;
using ChequePrinting.Master;
using ChequePrinting.Reports;
using ChequePrinting.Transaction;

namespace ChequePrinting.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Lists every cheque leaf of the chosen cheque books with company, bank, account and payee
        /// details, ordered by company, account, book and cheque number, and previews it with
        /// crChequeBookWiseDetail. With no company chosen, every cheque book is listed.
        /// </summary>
        public void PrintChequeBookWiseDetail()
        {
            // Sent to the report as the constant PAGE_BREAK column: 1 when chkBox11 is ticked,
            // otherwise 0, so the same value appears on every row.
            int intCount                                = 0;

            if (chkBox11.Checked)
                intCount                                = 1;

            // Each row pairs a SQL condition on the detail row with the label shown in
            // CANCELLATION_FLAG, and is turned into one column expression by J_SQLDBFormat with
            // Case_End. Flag-based rows come first, then the BATCH_PRINT, EXCEL_PRINT and
            // EMI_PRINT rows, and flag 0 maps to an empty label. Text labels carry "T" in the last
            // column.
            string[,] strSign                           = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled, "F", "Cancel", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.ManualEntry, "F", "Manual Entry", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + ((int)CP.ChequeFlag.SystemCheques + (int)CP.ChequeFlag.Printed), "F", "Manual Entry", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.GeneralSlips, "F", "Incomplete", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.IncompleteASII, "F", "Incomplete", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.BATCH_PRINT > 0", "F", "Batch", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.EXCEL_PRINT > 0", "F", "Excel Import", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.EMI_PRINT   > 0", "F", "EMI Chqs", "T"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 0, "F", "", "T"}};

            // Amount rule shared in shape by all four reports: a cancelled cheque yields the
            // literal 0 (marked "N"), and any other flag yields the stored CHEQUE_AMOUNT column
            // (marked "F"). Cancelled leaves therefore add nothing to report totals.
            string[,] strSumAmt                         = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled + "", "F", "0", "N"},
                                                           {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + (int)CP.ChequeFlag.Cancelled, "F", "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT", "F"}};

            // Assignment rather than append, so whatever an earlier report left in strSQL is
            // discarded. CHEQUE_RANGE shows the book's first and last leaf padded to six digits.
            // For example, STARTING_CHEQUE_NO 1001 with NUMBER_OF_CHEQUES 50 gives "001001 -
            // 001050", because the last leaf is start + count - 1. Date columns are rendered as
            // day-month-year text through J_SQLDBFormat.
            strSQL                                      = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID," +
                                                          "       MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID, " +
                                                          "       MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME, " +
                                                          "       MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME, " +
                                                          "       MST_COMPANY.DESIGNATION                    AS DESIGNATION, " +
                                                          "       MST_COMPANY.REMARKS                        AS COMPANY_REMARKS, " +
                                                          "       MST_BANK.BANK_ID                           AS BANK_ID, " +
                                                          "       MST_BANK.BANK_NAME                         AS BANK_NAME, " +
                                                          "       MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID, " +
                                                          "       " + CP.T_pACCOUNT_STRING + "," +
                                                          "       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING, " +
                                                          "       MST_ACCOUNT.SIGNATORY                      AS SIGNATORY, " +
                                                          "       MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME, " +
                                                          "       MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS, " +
                                                          "       MST_ACCOUNT.ACCOUNT_TYPE_ID                AS MST_ACCOUNT, " +
                                                          "       MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC, " +
                                                          "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID, " +
                                                          "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE, " +
                                                          "       FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' + " +
                                                          "       FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000')  AS CHEQUE_RANGE, " +
                                                          "       TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES, " +
                                                          "       TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID, " +
                                                          "       MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME, " +
                                                          "       FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO, " +
                                                          "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE," + 
                                                          "       TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO, " +
                                                          "       " + cmnService.J_SQLDBFormat(strSumAmt, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT, ";
                                                          
            // When chkBox3 is clear, an empty literal takes the place of the remarks. This way the
            // result has a CHEQUE_REMARKS column in both cases.
            if(chkBox3.Checked)
            strSQL                                      +="TRN_CHEQUE_BOOK_DETAIL.REMARKS       AS CHEQUE_REMARKS,";
            else
            strSQL                                      +="''                                   AS CHEQUE_REMARKS,";

            // Appends the flag label, the print and create dates, the PAGE_BREAK constant and the
            // header's EMPTY_LEAVES, then the joins. Each join is wrapped in parentheses so the
            // joins nest one inside the next. The account-type and payee joins are LEFT joins, so
            // cheques with no payee or an unmatched account type still appear with nulls. "WHERE 1
            // = 1" lets the optional filter below start with AND whether or not it is added.
            strSQL                                       = strSQL + " " +
                                                           "       " + cmnService.J_SQLDBFormat(strSign, J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG, +" +
                                                          "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG, " +
                                                          "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE, " +
                                                          "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG, " +
                                                          "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE, " +
                                                          "       " + intCount + " AS PAGE_BREAK, " +
                                                          "       TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES AS EMPTY_LEAVES" +
                                                          " FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
                                                          " INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
                                                          "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                                                          " INNER JOIN MST_ACCOUNT " +
                                                          "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
                                                          " INNER JOIN MST_COMPANY " +
                                                          "        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
                                                          " INNER JOIN MST_BANK " +
                                                          "        ON MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) " +
                                                          " LEFT JOIN MST_ACCOUNT_TYPE " +
                                                          "        ON MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " +
                                                          " LEFT  JOIN MST_PAYEE " +
                                                          "        ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID) " +
                                                          " WHERE   1 = 1 ";
                                                          
            // Index 0 leaves the query unfiltered. A later index adds two filters: the company
            // stored as item data on the chosen combo entry, and only the cheque-book header IDs
            // selected in grdvDescription, joined into an IN list.
            if (cmbCombo1.SelectedIndex > 0)
                strSQL                                   = strSQL + " " + "AND MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " " 
                                                              + " AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " ;
                                                         
            // The sort order matches the report's grouping: company, then account, then cheque
            // book, then cheque number.
            strSQL += "ORDER BY MST_ACCOUNT.COMPANY_ID,"  +
                      "          MST_ACCOUNT.ACCOUNT_ID," +
                      "         TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID, " +
                      "          TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

			// A new report object is created for each call and replaces whatever rptcls held
			// before. The finished SQL is then passed with it to the preview.
			rptcls      = new global::ChequePrinting.Reports.Transaction.crChequeBookWiseDetail();
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }

        /// <summary>
        /// Lists cheques dated within the from/to range together with the batches their payees
        /// belong to, ordered by batch, and previews them with crBatchWiseDetail. FILTERED_REPORT
        /// tells the report whether only part of the company's accounts was selected.
        /// </summary>
        public void PrintBatchWiseDetail()
        {
            // Stays 0 unless a company is chosen and the grid selection is smaller than the count
            // worked out below. The value is sent as the constant FILTERED_REPORT column.
            int summaryType                        = 0;
            int intCount                           = 0;

            if (cmbCombo1.SelectedIndex > 0)
            {
                // Preliminary query that collects the distinct accounts of the chosen company that
                // have at least one cheque book with BLOCK_CHEQUE_BOOK = 0. Only its row count is
                // used, and strSQL is overwritten afterwards.
                strSQL                             = "SELECT DISTINCT MST_ACCOUNT.ACCOUNT_ID AS ACCOUNT_ID " +
                                                     "FROM   MST_ACCOUNT, " + 
                                                     "       MST_COMPANY, " + 
                                                     "       MST_BANK, " + 
                                                     "       TRN_CHEQUE_BOOK_HEADER " + 
                                                     "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                                                     "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                                                     "AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                                                     "AND    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 " +
                                                     "AND    MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex);

				// Compares the number of selected grid rows with the number of eligible accounts.
				// For example, if 5 accounts qualify and 3 are selected, 3 < 5 makes summaryType
				// 1. Selecting all 5 leaves it 0.
				if (ChequePrinting.T_GenerateDataGridViewSelectedCount(grdvDescription, 0) < dmlService.J_ReturnNoOfRows(strSQL, J_QueryType.DirectQuery))
					summaryType                    = 1;
            }

            // Labels for this report are reduced to three cases: cancelled, manual entry, and an
            // empty label for flag 0.
            string[,] strSign                      = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled + "", "F", "Cancelled", "T"}, 
														  {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.ManualEntry, "F", "Manual", "T"},  
														  {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 0, "F", "", "T"}};

			// Same rule as the other reports: cancelled cheques show amount 0, and all others show
			// CHEQUE_AMOUNT.
			string[,] strSumAmt                    = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG  = " + (int)CP.ChequeFlag.Cancelled + "", "F", "0", "N"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + (int)CP.ChequeFlag.Cancelled, "F", "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT", "F"}};

            if (chkBox11.Checked)
                intCount                           = 1;

            // Starts the report query, dropping the count query above. Batch header ID and
            // identifier lead the column list because the report is grouped by batch.
            strSQL                                 = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID,  " +
                                                     "       TRN_BATCH_HEADER.BATCH_HEADER_ID           AS BATCH_HEADER_ID,  " +
                                                     "       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER   AS BATCH_HEADER_IDENTIFIER,  " +
                                                     "       MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID,  " +
                                                     "       MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME,  " +
                                                     "       MST_BANK.BANK_ID                           AS BANK_ID,  " +
                                                     "       MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID,  " +
                                                     "       " + CP.T_pACCOUNT_STRING + "," +
                                                     "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,  " +
                                                     "       TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID,  " +
                                                     "       MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME,  " +
                                                     "       FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO,  " +
                                                     "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,  " +
                                                     "       " + cmnService.J_SQLDBFormat(strSumAmt, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT,";
                                                     
			// This report uses chkBox2, not chkBox3, to decide whether real remarks or an empty
			// CHEQUE_REMARKS column is returned.
			if (chkBox2.Checked)
				strSQL                             = strSQL + "  TRN_CHEQUE_BOOK_DETAIL.REMARKS             AS CHEQUE_REMARKS,  ";
			else
				strSQL                             = strSQL + "  ''                                         AS CHEQUE_REMARKS,  ";

            // Cheques reach a batch only through their payee: TRN_BATCH_DETAIL is INNER joined on
            // MST_PAYEE.PAYEE_ID. As a result, a cheque whose payee has no batch detail row is
            // dropped, and a cheque is repeated once for each batch detail row naming its payee.
            // Both date bounds are inclusive. Each bound is converted by dtservice from the masked
            // box and enclosed by J_DateOperator on both sides.
            strSQL                                 = strSQL + " " +
                                                     " " + intCount + " AS PAGE_BREAK,  " + 
                                                     "       " + summaryType + " AS FILTERED_REPORT  " +
                                                     "FROM   ((((((((TRN_CHEQUE_BOOK_DETAIL " +
                                                     "        INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
                                                     "        ON  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                                                     "        INNER JOIN MST_ACCOUNT " +
                                                     "        ON  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
                                                     "        INNER JOIN MST_COMPANY " +
                                                     "        ON  MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
                                                     "        INNER JOIN MST_BANK " +
                                                     "        ON  MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) " +
                                                     "        LEFT JOIN MST_ACCOUNT_TYPE " +
                                                     "        ON  MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " +
                                                     "        LEFT  JOIN MST_PAYEE " +
                                                     "        ON  TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID) " +
                                                     "        INNER JOIN TRN_BATCH_DETAIL " +
                                                     "        ON  TRN_BATCH_DETAIL.PAYEE_ID               = MST_PAYEE.PAYEE_ID) " +
                                                     "        INNER JOIN TRN_BATCH_HEADER " +
                                                     "        ON  TRN_BATCH_HEADER.BATCH_HEADER_ID        = TRN_BATCH_DETAIL.BATCH_HEADER_ID) " +
                                                     "WHERE TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE          >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                                     "AND   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE          <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

            // With a combo entry chosen, rows are limited to the batch header ID held as that
            // entry's item data, and to the payee IDs selected in grdvDescription.
            if (cmbCombo1.SelectedIndex > 0)
                strSQL                             = strSQL + " " + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)
                                                         + " AND    TRN_BATCH_DETAIL.PAYEE_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")  ";
                                                         
            // Batch comes first in the sort, then company, account and cheque book. Within a book,
            // cheques are sorted by date and then by number.
            strSQL                                 = strSQL + " " +
                                                     "ORDER BY TRN_BATCH_HEADER.BATCH_HEADER_ID,  " +
                                                     "       MST_ACCOUNT.COMPANY_ID,  " +
                                                     "       MST_ACCOUNT.ACCOUNT_ID,  " +
                                                     "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID,  " +
                                                     "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE,  " +
                                                     "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

			// The from/to caption is written into the report's txtFromToDate text object on rptcls
			// before the object goes to J_PreviewReport. The caption uses the masked boxes' text
			// exactly as typed.
			rptcls                                  = new global::ChequePrinting.Reports.Transaction.crBatchWiseDetail();
			rptService.J_SetTextToReport(ref rptcls, (Int32)ReportService.ReportType.Transaction, "txtFromToDate", " From  " + mskFromDate.Text + " to " + mskToDate.Text);
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }

        /// <summary>
        /// Summarises cheques with a non-zero flag dated within the from/to range, one row per
        /// cheque, ordered by company, account and cheque book, and previews them with
        /// crChequeIssueRegisterSummary. Totalling is left to the report.
        /// </summary>
        public void PrintBatchWiseSummary()
        {
			// Sent as FILTERED_REPORT: 1 only when a company is chosen and fewer grid rows are
			// selected than the count returned by the query below.
			int summaryType                        = 0;

            if (cmbCombo1.SelectedIndex > 0)
            {
                // Counts joined rows rather than distinct accounts, which gives one row per
                // unblocked cheque book of the chosen company. For example, two accounts holding
                // three unblocked books between them return 3.
                strSQL                             = "SELECT COUNT(*) AS COUNT_ROWS" +
                                                     " FROM   MST_ACCOUNT, " + 
                                                     "       MST_COMPANY, " + 
                                                     "       MST_BANK, " + 
                                                     "       TRN_CHEQUE_BOOK_HEADER " + 
                                                     "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                                                     "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                                                     "AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                                                     "AND    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 " +
                                                     "AND    MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex);

				// The scalar is converted to string and then to Int32 through cmnService before
				// the comparison. A selection smaller than that count sets summaryType to 1.
				if (ChequePrinting.T_GenerateDataGridViewSelectedCount(grdvDescription, 0) < cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
					summaryType                    = 1;
            }

            // Cancelled cheques contribute 0 to CHEQUE_AMOUNT, and every other cheque contributes
            // its stored amount.
            string[,] strSumAmt                    = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   = " + (int)CP.ChequeFlag.Cancelled + "", "F", "0", "N"},
													  {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + (int)CP.ChequeFlag.Cancelled, "F", "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT", "F"}};

            // Overwrites the count query. "CHEQUE_FLAG > 0" leaves out leaves whose flag is 0.
            // Only the chosen range of CHEQUE_DATE is kept, with both ends included.
            strSQL                                 = "SELECT MST_COMPANY.COMPANY_ID, " +
                                                     "       MST_COMPANY.COMPANY_NAME, " +
                                                     "       MST_ACCOUNT.ACCOUNT_ID, " +
                                                     "       " + CP.T_pACCOUNT_STRING + "," +
                                                     "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID, " +
                                                     "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID, " +
                                                     "       " + cmnService.J_SQLDBFormat(strSumAmt, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT, " +
                                                     "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG AS CHEQUE_FLAG, " +
                                                     "       " + summaryType + " AS FILTERED_REPORT" +
                                                     " FROM ((((TRN_CHEQUE_BOOK_DETAIL INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
                                                     "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                                                     "        INNER JOIN MST_ACCOUNT " +
                                                     "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
                                                     "        INNER JOIN MST_COMPANY " +
                                                     "        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
                                                     "        INNER JOIN MST_BANK " +
                                                     "        ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
                                                     "        LEFT JOIN MST_ACCOUNT_TYPE " +
                                                     "        ON MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID" +
                                                     " WHERE  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG > 0 " +
                                                     " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                                     " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

            // With a company chosen, rows are limited to that company and to the account IDs
            // selected in grdvDescription. Here the grid selection is read as account IDs, not
            // cheque-book or payee IDs.
            if (cmbCombo1.SelectedIndex > 0)
                strSQL                             = strSQL + " " + "AND MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " " + "AND MST_ACCOUNT.ACCOUNT_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " ;

            // Ordered so the report can group by company, then account, then cheque book.
            strSQL                                 = strSQL + "ORDER BY MST_COMPANY.COMPANY_ID,MST_ACCOUNT.ACCOUNT_ID,TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID ";

			// The same caption mechanism as the batch detail report sets the date range on the
			// summary report before preview.
			rptcls                                  = new global::ChequePrinting.Reports.Transaction.crChequeIssueRegisterSummary();
			rptService.J_SetTextToReport(ref rptcls, (Int32)ReportService.ReportType.Transaction, "txtFromToDate", " From  " + mskFromDate.Text + " to " + mskToDate.Text);
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }

        /// <summary>
        /// Produces one row per company, create date, batch identifier and cheque flag for cheques
        /// printed through a batch, and previews it with crBulkBatchPrintingReportSummary. The date
        /// filter is on the creation date, not the cheque date.
        /// </summary>
        public void PrintBulkBatchPrintingReportSummary()
        {
			// Sent as the constant PAGE_BREAK column: 1 when chkBox11 is ticked, otherwise 0.
			int intCount                           = 0;

			if (chkBox11.Checked)
				intCount                           = 1;

			// Unlike the other reports, the non-cancelled branch wraps the amount in SUM because
			// this query is grouped. CHEQUE_FLAG is one of the GROUP BY columns, so every group is
			// entirely cancelled or entirely not. For example, a batch with 2 cancelled cheques
			// and 8 others of one flag at 100 each yields a row with count 2 and amount 0, and a
			// row with count 8 and amount 800.
			string[,] strSumAmt                    = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled + "", "F", "0", "N"},
													  {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + (int)CP.ChequeFlag.Cancelled, "F", "SUM(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT)", "F"}};

            // TRN_BATCH_HEADER is INNER joined on BATCH_PRINT, so only cheques whose BATCH_PRINT
            // matches an existing batch header are counted. COUNT returns the number of cheque
            // detail rows in each group, cancelled ones included.
            strSQL                                 = "SELECT MST_COMPANY.COMPANY_NAME  AS COMPANY_NAME, " +
                                                     "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE, " +
                                                     "       COUNT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID) AS COUNT_CHEQUE_DETAIL_ID, " +
                                                     "       " + cmnService.J_SQLDBFormat(strSumAmt, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT,  " +
                                                     "       " + intCount + " AS PAGE_BREAK, " +
                                                     "       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER, " +
                                                     "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG       AS CHEQUE_FLAG" +
                                                     " FROM   ((((TRN_CHEQUE_BOOK_DETAIL " +
                                                     "         INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
                                                     "         ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                                                     "         INNER JOIN MST_ACCOUNT " +
                                                     "         ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
                                                     "         INNER JOIN MST_COMPANY " +
                                                     "         ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
                                                     "         INNER JOIN TRN_BATCH_HEADER " +
                                                     "         ON TRN_BATCH_HEADER.BATCH_HEADER_ID        = TRN_CHEQUE_BOOK_DETAIL.BATCH_PRINT)" +
                                                     " WHERE   TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                                     " AND     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

            // The company filter and the batch filter below are independent. Either one, both or
            // neither may be applied, depending on whether each combo is past index 0.
            if (cmbCombo1.SelectedIndex > 0)
                strSQL                             = strSQL + " " + "AND MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";

            // cmbCombo2's item data holds the batch header ID, which is compared with the joined
            // batch header.
            if (cmbCombo2.SelectedIndex > 0)
                strSQL                             = strSQL + " " + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";

            // Every non-aggregated column in the select list appears in GROUP BY. CREATE_DATE is
            // grouped on the raw column while the formatted text is selected. Rows are sorted by
            // creation date first and then company name.
            strSQL                                 = strSQL +    " " +
                                                     "GROUP BY  MST_COMPANY.COMPANY_NAME, " +
                                                     "          TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE, " +
                                                     "          TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER, " +
                                                     "          TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG" + 
                                                     "  ORDER BY TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE, " + 
                                                     "           MST_COMPANY.COMPANY_NAME ";
           
            // The caption for this report reads as an entry-date range, matching the CREATE_DATE
            // filter, and is set before the preview call.
            rptcls                                  = new global::ChequePrinting.Reports.Transaction.crBulkBatchPrintingReportSummary();
			rptService.J_SetTextToReport(ref rptcls, (Int32)ReportService.ReportType.Transaction, "txtFromToDate", "Entry Date from : " + mskFromDate.Text + " to : " + mskToDate.Text);
			rptService.J_PreviewReport(ref rptcls, this, strSQL);            
        }
    }
}
