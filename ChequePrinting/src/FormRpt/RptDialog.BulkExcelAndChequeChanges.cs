/*
 * Builds the SQL for five reports: bulk Excel printing detail and summary, not-printed and damaged
 * cheques, cheques released for reuse or restore, and cheques whose number was changed. Each
 * report is previewed through the report service. Every method writes its query into the shared
 * strSQL field, creates a report object in rptcls, sets the "txtFromToDate" header text, and only
 * then calls J_PreviewReport. The from and to masks (mskFromDate, mskToDate) bound every query.
 * The three log reports first fill missing TRN_CHEQUE_LOG_HEADER.CREATE_DATE values from
 * CREATE_DATE_TIME, because their date filter and sort read CREATE_DATE.
 */
using System.Windows.Forms;
using ChequePrinting.Classes;

namespace ChequePrinting.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		//NOTE:- THE REPORT CODE STARTS FROM THIS LINE
		public void PrintBulkExcelPrintingReportDetail()
		{
			// Detail report: one row per cheque in an 'X' type batch, with company, bank, account,
			// book, payee and batch columns. PAGE_BREAK is 0 unless chkBox11 is ticked.
			var PAGE_BREAK = new int();
			PAGE_BREAK = 0;

			// The flag is written into the SELECT as a constant, so every row carries the same
			// PAGE_BREAK value for the report layout to read.
			if(chkBox11.Checked){
				PAGE_BREAK = 1;
			}
  
			// Each row pairs a CHEQUE_FLAG condition with the text in its third column. Cancelled
			// cheques show "Cancelled", manual entries show "Manual Entry", and flag 0 shows blank
			// text. The array is turned into a CASE expression for CANCELLATION_FLAG.
			string[,] Case1 = 
				{
					{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled + "", "F", "Cancelled", "T"},
					{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.ManualEntry + "", "F", "Manual Entry", "T"},
					{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 0 + "", "F", "", "T"}
				};

			// Cancelled cheques report an amount of 0, and every other flag reports the stored
			// CHEQUE_AMOUNT. Totals built from this column therefore leave out cancelled cheques.
			string[,] Case2 = 
				{
					{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled + "", "F", "0", "N"},
					{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + (int)CP.ChequeFlag.Cancelled + "", "F", "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT", "F"}
				};

			// CHEQUE_RANGE shows the first and last leaf of the book. For example,
			// STARTING_CHEQUE_NO 101 with 50 cheques gives 101 + 50 - 1 = 150, shown as "000101 -
			// 000150". Each join is wrapped in parentheses, one per join. Adding a join means
			// adding another opening parenthesis at the front. The inner join to TRN_BATCH_HEADER
			// on EXCEL_PRINT drops cheques with no matching batch. The left join keeps cheques
			// without a payee, with PAYEE_NAME null. Both date bounds are inclusive.
			this.strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID," +
				"        MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID, " +
				"        MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME, " +
				"        MST_BANK.BANK_ID                           AS BANK_ID, " +
				"        MST_BANK.BANK_NAME                         AS BANK_NAME, " +
				"        MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID, " +
				"        " + CP.T_pACCOUNT_STRING + "," +
				"       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING, " +
				"        TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID, " +
				"        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE, " +
				"        FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' + " +
				"       FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000')  AS CHEQUE_RANGE, " +
				"        TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES, " +
				"        TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID, " +
				"        MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME, " +
				"        FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO, " +
				"        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE, " +
				"       " + cmnService.J_SQLDBFormat(Case2, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT, " +
				"        TRN_CHEQUE_BOOK_DETAIL.REMARKS       AS CHEQUE_REMARKS, " +
				"      " + cmnService.J_SQLDBFormat(Case1, J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG, +" +
				"        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG, " +
				"       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE, " +
				"       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG, " +
				"       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE, " +
				"       " + PAGE_BREAK + " AS PAGE_BREAK, " +
				"       TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES AS EMPTY_LEAVES, " +
				"       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER " +
				"FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
				" INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				"        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
				" INNER JOIN MST_ACCOUNT " +
				"        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
				" INNER JOIN MST_COMPANY " +
				"        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
				" INNER JOIN MST_BANK " +
				"        ON MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) " +
				" INNER JOIN TRN_BATCH_HEADER " +
				"        ON TRN_BATCH_HEADER.BATCH_HEADER_ID        = TRN_CHEQUE_BOOK_DETAIL.EXCEL_PRINT) " +
				" LEFT  JOIN MST_PAYEE " +
				"        ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID) " +
				"WHERE   TRN_BATCH_HEADER.TYPE = 'X' AND " +
				"     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + this.dtservice.J_ConvertMMddyyyy(this.mskFromDate) + "" + cmnService.J_DateOperator() + " AND " +
				"     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + this.dtservice.J_ConvertMMddyyyy(this.mskToDate) + "" + cmnService.J_DateOperator() + " " + " ";

			// Index 0 of each combo, and no selection (-1), leave the query unfiltered. Any later
			// index adds the numeric id stored as that item's data.
			if (this.cmbCombo1.SelectedIndex > 0) {
				this.strSQL = this.strSQL + "AND MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbCombo1, this.cmbCombo1.SelectedIndex) + " ";
			}

			// Narrows the rows to one batch header. This can combine with the company filter
			// above.
			if (this.cmbCombo2.SelectedIndex > 0) {
				this.strSQL = this.strSQL + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbCombo2, this.cmbCombo2.SelectedIndex) + " ";
			}

			// Cheque numbers are zero-padded to six digits, so text sorting matches numeric order.
			// For example, "000099" sorts before "000100". Without the padding, "100" would sort
			// before "99".
			this.strSQL = this.strSQL + "ORDER BY TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE," + 
				"          TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER," +
				"         MST_COMPANY.COMPANY_SHORT_NAME + ' - ' + MST_ACCOUNT.ACCOUNT_NUMBER + ' - ' + MST_BANK.BANK_SHORT_NAME + ' - ' + MST_ACCOUNT.BRANCH_SHORT_NAME," +
				"         FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000')";

			// rptcls must be replaced before the header text is set, so the text goes into this
			// report and not into the one from an earlier call.
			this.rptcls = new global::ChequePrinting.Reports.Transaction.crBulkExcelPrintingReportDetail();

			this.rptService.J_SetTextToReport(ref this.rptcls, 2, "txtFromToDate", "Entry Date from : " + this.mskFromDate.Text + " to : " + this.mskToDate.Text);
			// Runs strSQL as the data source of the report just prepared and shows it with this
			// form as owner.
			this.rptService.J_PreviewReport(ref this.rptcls, this, this.strSQL);
		}

		/// <summary>
		/// Summary of the same cheques as the detail report, with one row per company, creation
		/// date, batch identifier and cheque flag.
		/// </summary>
		public void PrintBulkExcelPrintingReportSummary()
		{
			var PAGE_BREAK = new int();
			PAGE_BREAK = 0;

			// Same page-break switch as the detail report. It is emitted as a constant column.
			if(chkBox11.Checked){
				PAGE_BREAK = 1;
			}

			// The amount branch uses SUM inside the CASE, so a group of cancelled cheques totals
			// 0. The CASE tests CHEQUE_FLAG outside the aggregate, so CHEQUE_FLAG must stay in the
			// GROUP BY below.
			string[,] Case2 = 
				{
					{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Cancelled + "", "F", "0", "N"},
					{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + (int)CP.ChequeFlag.Cancelled + "", "F", "SUM(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT)", "F"}
				};

			// As in the detail report, only cheques linked to a batch through EXCEL_PRINT whose
			// batch TYPE is 'X' are counted.
			this.strSQL = "SELECT MST_COMPANY.COMPANY_NAME  AS COMPANY_NAME, " +
				"        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE, " +
				"       COUNT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID) AS COUNT_CHEQUE_DETAIL_ID, " +
				"       " + cmnService.J_SQLDBFormat(Case2, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT, " +
				"        " + PAGE_BREAK + " AS PAGE_BREAK, " +
				"       TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER, " +
				"       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG       AS CHEQUE_FLAG " +
				"FROM   ((((TRN_CHEQUE_BOOK_DETAIL " +
				" INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				"        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
				" INNER JOIN MST_ACCOUNT " +
				"        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " +
				" INNER JOIN MST_COMPANY " +
				"        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " +
				" INNER JOIN TRN_BATCH_HEADER " +
				"        ON TRN_BATCH_HEADER.BATCH_HEADER_ID        = TRN_CHEQUE_BOOK_DETAIL.EXCEL_PRINT) " +
				"WHERE   TRN_BATCH_HEADER.TYPE = 'X' AND " +
				"     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + this.dtservice.J_ConvertMMddyyyy(this.mskFromDate) + "" + cmnService.J_DateOperator() + " AND " +
				"     TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + this.dtservice.J_ConvertMMddyyyy(this.mskToDate) + "" + cmnService.J_DateOperator() + " " + " ";

			// The company and batch filters work as in the detail report. They are added after
			// WHERE and before GROUP BY.
			if (this.cmbCombo1.SelectedIndex > 0) {
				this.strSQL = this.strSQL + "AND MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbCombo1, this.cmbCombo1.SelectedIndex) + " ";
			}

			if (this.cmbCombo2.SelectedIndex > 0) {
				this.strSQL = this.strSQL + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbCombo2, this.cmbCombo2.SelectedIndex) + " ";
			}

			// Because CHEQUE_FLAG is a grouping column, one company, date and batch can give
			// several rows, one per flag value. The COUNT column counts cancelled cheques too,
			// even though their amount is 0.
			this.strSQL = this.strSQL + "GROUP BY  MST_COMPANY.COMPANY_NAME, " + 
				"          TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE, " +
				"          TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER, " +
				"          TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG " +
				"ORDER BY TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE, " + 
				"          MST_COMPANY.COMPANY_NAME ";

			// The report object is created fresh here before the date text is applied and the
			// preview runs.
			this.rptcls = new global::ChequePrinting.Reports.Transaction.crBulkExcelPrintingReportSummary();;

			this.rptService.J_SetTextToReport(ref this.rptcls, 2, "txtFromToDate", "Entry Date from : " + this.mskFromDate.Text + " to : " + this.mskToDate.Text);
			this.rptService.J_PreviewReport(ref this.rptcls, this, this.strSQL);
		}
		
		/// <summary>
		/// Lists log entries with STATUS_ID 6 or 5 whose log header date falls in the chosen range.
		/// Two updates run first and change stored data each time the report is opened.
		/// </summary>
		public void PrintListOfNotprintedDamagedCheques()
		{
			// Copies the date part of CREATE_DATE_TIME into headers that have no CREATE_DATE.
			// Otherwise those headers would fail the date filter and drop out of the report. Rows
			// already filled are untouched, so repeated runs change nothing further.
			this.strSQL = "UPDATE TRN_CHEQUE_LOG_HEADER SET " +
				"    CREATE_DATE = FORMAT(CREATE_DATE_TIME,'MM/dd/yyyy') " +
				"WHERE  CREATE_DATE IS NULL";
			
			this.dmlService.J_ExecSql(this.strSQL);


			// Detail rows with STATUS_ID 2 and STATUS 'DAMAGED' are moved to STATUS_ID 6. This
			// brings them into the STATUS_ID list selected below.
			this.strSQL = "UPDATE TRN_CHEQUE_LOG_DETAIL SET " +
				"    STATUS_ID = " + 6 + " " +
				"WHERE  STATUS_ID = " + 2 + " " +
				"AND    STATUS    ='DAMAGED'";

			this.dmlService.J_ExecSql(this.strSQL);

			// Both updates above have run by this point, so the backfilled dates and changed
			// status ids are visible to this select. Rows are ordered by log date and then by
			// header id, which keeps the details of one log entry together.
			this.strSQL = "SELECT TRN_CHEQUE_LOG_DETAIL.LOG_DETAIL_ID AS LOG_DETAIL_ID, " +
				"       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_LOG_HEADER.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS LOG_DATE, " +
				"       FORMAT(TRN_CHEQUE_LOG_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO, " +
				"       " + CP.T_pACCOUNT_STRING + "," +
				"       TRN_CHEQUE_LOG_DETAIL.PAYEE_NAME AS PAYEE_NAME, " +
				"       TRN_CHEQUE_LOG_DETAIL.CHEQUE_AMOUNT AS CHEQUE_AMOUNT, " +
				"       TRN_CHEQUE_LOG_DETAIL.STATUS AS STATUS " +
				"FROM   (((((TRN_CHEQUE_LOG_HEADER " +
				"       INNER JOIN TRN_CHEQUE_LOG_DETAIL " +
				"        ON TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID = TRN_CHEQUE_LOG_DETAIL.LOG_HEADER_ID) " +
				"       INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				"        ON TRN_CHEQUE_LOG_DETAIL.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID) " +
				"        INNER JOIN MST_ACCOUNT " +
				"        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
				"        INNER JOIN MST_COMPANY " +
				"        ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
				"        INNER JOIN MST_BANK " +
				"        ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
				"WHERE  TRN_CHEQUE_LOG_HEADER.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(this.mskFromDate) + "" + cmnService.J_DateOperator() + "" +
				" AND    TRN_CHEQUE_LOG_HEADER.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(this.mskToDate) + "" + cmnService.J_DateOperator() + "" +
				" AND    TRN_CHEQUE_LOG_DETAIL.STATUS_ID IN (" + 6 + "," + 5 + ")" +
				"ORDER BY TRN_CHEQUE_LOG_HEADER.CREATE_DATE, " +
				"       TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID";

			// Each log report uses its own report class, but they share the same header text
			// format.
			this.rptcls = new global::ChequePrinting.Reports.Transaction.crLogReportListOfNotprintedDamagedCheques();
			
			this.rptService.J_SetTextToReport(ref this.rptcls, 2, "txtFromToDate", "Entry date from  " + this.mskFromDate.Text + " to " + this.mskToDate.Text);
			this.rptService.J_PreviewReport(ref this.rptcls, this, this.strSQL);
		}	

		/// <summary>
		/// Lists log entries whose STATUS text is 'RESTORE' or 'REUSED' within the date range.
		/// Before it selects, it runs only the CREATE_DATE backfill.
		/// </summary>
		public void PrintChequesReleasedForReuseRestore()
		{
			// This is the same backfill as the other log reports. It is needed so headers without
			// CREATE_DATE still match the date range.
			this.strSQL = "UPDATE TRN_CHEQUE_LOG_HEADER SET " +
				"    CREATE_DATE = FORMAT(CREATE_DATE_TIME,'MM/dd/yyyy') " +
				"WHERE  CREATE_DATE IS NULL";
			
			this.dmlService.J_ExecSql(this.strSQL);

			// This report selects by STATUS text rather than by STATUS_ID. The 'DAMAGED' status
			// change done by the not-printed report does not affect it.
			this.strSQL = "SELECT TRN_CHEQUE_LOG_DETAIL.LOG_DETAIL_ID AS LOG_DETAIL_ID, " +
				"       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_LOG_HEADER.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS LOG_DATE, " +
				"       FORMAT(TRN_CHEQUE_LOG_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO, " +
				"       " + CP.T_pACCOUNT_STRING + "," +
				"       TRN_CHEQUE_LOG_DETAIL.PAYEE_NAME AS PAYEE_NAME, " +
				"       TRN_CHEQUE_LOG_DETAIL.CHEQUE_AMOUNT AS CHEQUE_AMOUNT, " +
				"       TRN_CHEQUE_LOG_DETAIL.STATUS AS STATUS " +
				"FROM   (((((TRN_CHEQUE_LOG_HEADER " +
				"       INNER JOIN TRN_CHEQUE_LOG_DETAIL " +
				"        ON TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID = TRN_CHEQUE_LOG_DETAIL.LOG_HEADER_ID) " +
				"       INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				"        ON TRN_CHEQUE_LOG_DETAIL.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID) " +
				"        INNER JOIN MST_ACCOUNT " +
				"        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
				"        INNER JOIN MST_COMPANY " +
				"        ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
				"        INNER JOIN MST_BANK " +
				"        ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
				"WHERE  TRN_CHEQUE_LOG_HEADER.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(this.mskFromDate) + "" + cmnService.J_DateOperator() + "" +
				" AND    TRN_CHEQUE_LOG_HEADER.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(this.mskToDate) + "" + cmnService.J_DateOperator() + "" +
				" AND    TRN_CHEQUE_LOG_DETAIL.STATUS IN ('RESTORE','REUSED')" +
				"ORDER BY TRN_CHEQUE_LOG_HEADER.CREATE_DATE, " +
				"       TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID";
			
			// The report class is chosen before the text and preview calls, which both act on
			// rptcls.
			this.rptcls = new global::ChequePrinting.Reports.Transaction.crLogReportChequesReleasedForReuseRestore();

			this.rptService.J_SetTextToReport(ref this.rptcls, 2, "txtFromToDate", "Entry date from  " + this.mskFromDate.Text + " to " + this.mskToDate.Text);
			this.rptService.J_PreviewReport(ref this.rptcls, this, this.strSQL);
		}

		/// <summary>
		/// Lists log entries recorded under the 'CHANGE CHEQUE NO.' module, showing each cheque's
		/// old and new numbers.
		/// </summary>
		public void PrintChequesModified()
		{
			// This backfill must run before the select, because the date range is tested on
			// CREATE_DATE.
			this.strSQL = "UPDATE TRN_CHEQUE_LOG_HEADER SET " +
				"    CREATE_DATE = FORMAT(CREATE_DATE_TIME,'MM/dd/yyyy') " +
				"WHERE  CREATE_DATE IS NULL";
			
			this.dmlService.J_ExecSql(this.strSQL);

			// CHEQUE_NO holds the number before the change and NEW_CHEQUE_NO the number after it.
			// Both are padded to six digits. Headers are chosen by MODULE_AFFECTED alone, so every
			// detail of such a header is listed whatever its STATUS.
			this.strSQL = "SELECT TRN_CHEQUE_LOG_DETAIL.LOG_DETAIL_ID AS LOG_DETAIL_ID, " +
				"       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_LOG_HEADER.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS LOG_DATE, " +
				"       FORMAT(TRN_CHEQUE_LOG_DETAIL.CHEQUE_NO,'000000')     AS ORIGINAL_CHEQUE_NO, " +
				"       FORMAT(TRN_CHEQUE_LOG_DETAIL.NEW_CHEQUE_NO,'000000') AS MODIFIED_CHEQUE_NO, " +
				"       " + CP.T_pACCOUNT_STRING + "," +
				"       TRN_CHEQUE_LOG_DETAIL.PAYEE_NAME AS PAYEE_NAME, " +
				"       TRN_CHEQUE_LOG_DETAIL.CHEQUE_AMOUNT AS CHEQUE_AMOUNT, " +
				"       TRN_CHEQUE_LOG_DETAIL.STATUS AS STATUS " +
				"FROM   (((((TRN_CHEQUE_LOG_HEADER " +
				"       INNER JOIN TRN_CHEQUE_LOG_DETAIL " +
				"        ON TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID = TRN_CHEQUE_LOG_DETAIL.LOG_HEADER_ID) " +
				"       INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				"        ON TRN_CHEQUE_LOG_DETAIL.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID) " +
				"        INNER JOIN MST_ACCOUNT " +
				"        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
				"        INNER JOIN MST_COMPANY " +
				"        ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
				"        INNER JOIN MST_BANK " +
				"        ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
				"WHERE  TRN_CHEQUE_LOG_HEADER.CREATE_DATE >= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(this.mskFromDate) + "" + cmnService.J_DateOperator() + "" +
				" AND    TRN_CHEQUE_LOG_HEADER.CREATE_DATE <= " + cmnService.J_DateOperator() + "" + dtservice.J_ConvertMMddyyyy(this.mskToDate) + "" + cmnService.J_DateOperator() + "" +
				" AND    TRN_CHEQUE_LOG_HEADER.MODULE_AFFECTED = 'CHANGE CHEQUE NO.'" +
				"ORDER BY TRN_CHEQUE_LOG_HEADER.CREATE_DATE, " +
				"       TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID";
			
			// Creates the modified-cheques report that the next two calls fill with header text
			// and query data.
			this.rptcls = new global::ChequePrinting.Reports.Transaction.crLogReportModifiedCheques();
			
			this.rptService.J_SetTextToReport(ref this.rptcls, 2, "txtFromToDate", "Entry date from  " + this.mskFromDate.Text + " to " + this.mskToDate.Text);
			this.rptService.J_PreviewReport(ref this.rptcls, this, this.strSQL);
		}
	}
}
