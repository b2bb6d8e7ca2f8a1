/*
 * Builds SQL text for several cheque reports on the RptDialog form and previews the results
 * through Crystal Reports classes. Filters come from the form's masked date boxes, combo boxes,
 * radio buttons and check boxes. Each print method assigns the shared field strSQL from scratch
 * before adding conditions, so the field holds only the latest query. Each previewing method then
 * replaces rptcls with a new report instance, sets its heading text objects and passes both to
 * rptService.J_PreviewReport. Helpers read one column of a table into a comma-joined string, print
 * a report directly through a hidden preview form, and commit grid cell edits as soon as they
 * change.
 */
#pragma warning disable 108,114

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.VisualBasic;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using ChequePrinting;
using ChequePrinting.Classes;

namespace ChequePrinting.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		#region Dispose method
		/// <summary>
		/// Releases the designer's component container only on an explicit dispose; the base call
		/// runs in both cases so the form's own resources are freed either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When called from a finalizer (disposing false), other managed objects may already be
			// gone, so only the base cleanup runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		//'////////////////////////////////////////////////
		// To Print Log Report
		//'////////////////////////////////////////////////
		public void PrintLogReport()
		{
			string sTempSelFlds = "";
			int iChkBox11Val = 0;
			string[,] sChqFlag;
			string[,] sChqNo = { {$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   = {(int) ChequeFlags.Cancelled}",
									"F", "0", "N" },
						{$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> {(int) ChequeFlags.Cancelled}",
							"F", "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT", "F" } };
			sChqFlag = new string[,] { {$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = {(int) ChequeFlags.Cancelled}",
											"F", "Cancelled", "T" },
							{$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = {(int)ChequeFlags.Manual}",
								"F", "Manual", "T" },
							{$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = {(int)ChequeFlags.Auto}", "F", "", "T" } };

			if (chkBox11.Checked == true)
				iChkBox11Val = 1;

			// Only builds the log query into strSQL; no report is created or previewed in this
			// method. Each log detail row is joined to its cheque book header and to every detail
			// row of that book, then to account, company and bank with inner joins, so a log row
			// is dropped if any of those is missing. The payee join is a LEFT JOIN, so cheques
			// without a payee still appear. CHEQUE_NO_RANGE spans the book: a start of 101 with 50
			// cheques gives '000101 - 000150'. The date filter formats CREATE_DATE_TIME as
			// MM/dd/yyyy and compares it with both bounds inclusively. Rows are sorted newest log
			// header first.
			strSQL = "SELECT " + " TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID," +
				" TRN_CHEQUE_LOG_HEADER.MODULE_AFFECTED," +
				" TRN_CHEQUE_LOG_HEADER.CREATE_DATE_TIME," +
				" TRN_CHEQUE_LOG_DETAIL.CHEQUE_HEADER_ID," +
				" TRN_CHEQUE_LOG_DETAIL.LOG_DETAIL_ID," +
				" TRN_CHEQUE_LOG_DETAIL.CHEQUE_DETAIL_ID," +
				" FORMAT(TRN_CHEQUE_LOG_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO," +
				" FORMAT(TRN_CHEQUE_LOG_DETAIL.NEW_CHEQUE_NO,'000000') AS NEW_CHEQUE_NO," +
				" TRN_CHEQUE_LOG_DETAIL.STATUS_ID," +
				" TRN_CHEQUE_LOG_DETAIL.STATUS," +
				" TRN_CHEQUE_LOG_DETAIL.STATUS_REMARKS," +
				" " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE, " +
				" FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') AS STARTING_CHEQUE_NO," +
				" FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' + " +
				" FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000') AS CHEQUE_NO_RANGE," +
				" TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES," +
				" TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES," +
				" TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK," +
				" " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE, " +
				" " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE, " +
				" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG," +
				" MST_ACCOUNT.ACCOUNT_ID," +
				" MST_ACCOUNT.ACCOUNT_NUMBER," +
                " " + CP.T_pACCOUNT_STRING + "," +
				" MST_ACCOUNT.BRANCH_NAME," +
				" MST_ACCOUNT.BRANCH_SHORT_NAME," +
				" MST_BANK.BANK_NAME," +
				" MST_BANK.BANK_SHORT_NAME " +
				" FROM " +
				" (((((((TRN_CHEQUE_LOG_HEADER INNER JOIN TRN_CHEQUE_LOG_DETAIL " +
				" ON TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID = TRN_CHEQUE_LOG_DETAIL.LOG_HEADER_ID) " +
				" INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				" ON TRN_CHEQUE_LOG_DETAIL.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID) " +
				" INNER JOIN TRN_CHEQUE_BOOK_DETAIL " +
				" ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
				" INNER JOIN MST_ACCOUNT " +
				" ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
				" INNER JOIN MST_COMPANY " +
				" ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
				" INNER JOIN MST_BANK " +
				" ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
				" LEFT JOIN MST_PAYEE " +
				" ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) " +
				" WHERE " +
				" (FORMAT(TRN_CHEQUE_LOG_HEADER.CREATE_DATE_TIME,'MM/dd/yyyy') " +
				" >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() +
				" AND FORMAT(TRN_CHEQUE_LOG_HEADER.CREATE_DATE_TIME,'MM/dd/yyyy') <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() +
				") ORDER BY " +
				" TRN_CHEQUE_LOG_HEADER.LOG_HEADER_ID DESC," +
				" MST_ACCOUNT.ACCOUNT_ID," +
				" TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," +
				" TRN_CHEQUE_LOG_DETAIL.CHEQUE_DETAIL_ID";
		}

		/// <summary>
		/// Builds and previews either the uncleared-as-on-date register or the
		/// cleared-between-dates register, depending on the radio buttons.
		/// </summary>
		public void PrintChequeClearUnclearReport()
		{
			// tmpCondition becomes the literal STATUS column of every row. It stays empty unless
			// the cleared-between-dates option is chosen.
			string tmpCondition = "";
			string tmpHeading = "";

			// The cleared option takes its heading from the From and To boxes; every other case,
			// including no option checked, takes it from mskAsOnDate.
			if (rbnSort1_2.Checked == true)
			{
				tmpCondition = $"Cleared on ";
				tmpHeading = $"Cleared date from  " + mskFromDate.Text + " to " + mskToDate.Text;
			}
			else
				tmpHeading = $"As on date " + mskAsOnDate.Text;

			// MST_PAYEE is joined with INNER JOIN here, so cheques without a payee row are left
			// out. The account comes from the item data of the entry selected in cmbCombo1. Only
			// Normal, Manual, Loaded and LoadedManual flags are kept, so cancelled and
			// stop-payment cheques never appear.
			strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID                  AS ACCOUNT_ID," +
				"MST_COMPANY.COMPANY_ID                  AS COMPANY_ID," +
				"MST_COMPANY.COMPANY_NAME                AS COMPANY_NAME," +
				$"{CP.T_pACCOUNT_STRING}," +
				"TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID AS CHEQUE_HEADER_ID," +
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID," +
				"FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NUMBER," +
				"MST_PAYEE.PAYEE_ID                      AS PAYEE_ID," +
				"MST_PAYEE.PAYEE_NAME                    AS PAYEE_NAME," +
				$"{cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY)} AS CHEQUE_DATE," +
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT    AS CHEQUE_AMOUNT," +
				"TRN_CHEQUE_BOOK_DETAIL.REMARKS          AS CHECK_REMARKS," +
				$"{cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE", J_SQLColFormat.DateFormatDDMMYYYY)}" +
				$" AS CLEAR_DATE,'{tmpCondition}'" +
				" AS STATUS ";

			// Source add
			strSQL = strSQL + $" FROM  (((((TRN_CHEQUE_BOOK_DETAIL INNER JOIN MST_PAYEE " +
				"ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) " +
				"INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				"ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
				"INNER JOIN MST_ACCOUNT " +
				"ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
				"INNER JOIN MST_COMPANY " +
				"ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
				"INNER JOIN MST_BANK " +
				"ON MST_BANK.BANK_ID = MST_ACCOUNT.BANK_ID) " +
				$"WHERE  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
				$"    = {Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)} " +
				$"AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      IN ({(int)ChequeFlags.Normal},{(int)ChequeFlags.Manual}" +
					$",{(int)ChequeFlags.Loaded},{(int)ChequeFlags.LoadedManual}) ";

			// sorting based on things
			if (rbnSort1_1.Checked == true)
			{
				// Cleared Vs As on Date.....
				// This report is based on asondate...
				strSQL = strSQL + " AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= "
					+ cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskAsOnDate) + cmnService.J_DateOperator()
					+ "      AND    (TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE IS NULL " +
					$"OR TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE > "
					+ cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskAsOnDate) + cmnService.J_DateOperator() + ")";
				// The as-on-date branch keeps cheques dated on or before the date that were
				// unpassed, or passed after that date. For example, with as-on 31/03, a cheque
				// dated 25/03 and passed 02/04 is listed, while one passed 30/03 is not. Sorting
				// by cheque date within each book keeps the issue order.
				strSQL = strSQL + "      ORDER BY TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID," +
					"              TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," +
					"              TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE," +
					"              TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID";

			}
			else if (rbnSort1_2.Checked == true)
			{
				// Cleared Vs Cleared between dates.....
				// This report is based on Cheque_passing_date between ...
				strSQL = strSQL + $"AND  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE >= "
					+ cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator()
					+ "      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE            <= "
					+ cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator();
				// The cleared branch keeps cheques whose passing date lies inclusively between
				// From and To, sorted by passing date within each book. Its AND has no leading
				// space and relies on the trailing space after the flag list. If neither radio
				// button is checked, no date condition and no ORDER BY are added.
				strSQL = strSQL + "      ORDER BY TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID," +
					"              TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," +
					"              TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_DATE," +
					"              TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID";
			}

			// A fresh report object is created on each call, so heading text set by an earlier run
			// is not carried over.
			rptcls = new global::ChequePrinting.Reports.Transaction.crChequeClearUnclearIssueRegister();

			// Sets the txtFromToDate text object with argument 2, the same value the other reports
			// in this file use.
			rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", tmpHeading);

			// The preview is handed strSQL as it stands after the branch above.
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
		}

		/// <summary>
		/// Lists every cheque issued to payees of the group chosen in cmbCombo1 within the From–To
		/// cheque-date range, with optional company and account filters.
		/// </summary>
		public void PrintPayeeGroupWiseChequeIssueRegister()
		{
			// Each row pairs a SQL condition with the label CANCELLATION_FLAG should carry when it
			// matches. The whole table is passed to cmnService.J_SQLDBFormat with Case_End further
			// down. The last row gives Auto cheques an empty label.
			string[,] sChqFlag = { {$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   = {(int)ChequeFlags.Manual}",
									"F", "Manual Entry", "T" },
								{"TRN_CHEQUE_BOOK_DETAIL.BATCH_PRINT > 0",
									"F", "Batch", "T" },
								{"TRN_CHEQUE_BOOK_DETAIL.EXCEL_PRINT > 0",
									"F", "Excel Import", "T" },
								{"TRN_CHEQUE_BOOK_DETAIL.EMI_PRINT   > 0",
									"F", "EMI Chqs", "T" },
								{$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = {(int) ChequeFlags.Auto}",
									"F", "", "T" } };

			// The column list ends with a trailing comma because the CHEQUE_REMARKS column is
			// appended next.
			strSQL = "SELECT  " +
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID," +
				"MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID," +
				"MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME," +
				"MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME," +
				"MST_COMPANY.DESIGNATION                    AS DESIGNATION," +
				"MST_COMPANY.REMARKS                        AS COMPANY_REMARKS," +
				"MST_BANK.BANK_ID                           AS BANK_ID," +
				"MST_BANK.BANK_NAME                         AS BANK_NAME," +
				"MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID," +
				"MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER," +
				$"{CP.T_pACCOUNT_STRING}," +
                "MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING," +
				"MST_ACCOUNT.SIGNATORY                      AS SIGNATORY," +
				"MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME," +
				"MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS," +
				"MST_ACCOUNT.ACCOUNT_TYPE_ID                AS MST_ACCOUNT," +
				"MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC," +
				"TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID," +
				$"{ cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY)} " +
				$" AS CHEQUE_BOOK_ENTRY_DATE," +
				$"FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') " +
				$" AS CHEQUE_BOOK_STARTING_CHEQUE_NO," +
				$"TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES," +
				$"TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID," +
				$"MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME," +
				$"FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO," +
				$"{cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY)}" +
				$" AS CHEQUE_DATE," +
				$"TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO," +
				$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT       AS CHEQUE_AMOUNT,";

			// When chkBox2 is unchecked an empty CHEQUE_REMARKS column is still selected, so the
			// report always receives the same set of fields.
			if (chkBox2.Checked == true)
				strSQL = strSQL + "TRN_CHEQUE_BOOK_DETAIL.REMARKS       AS CHEQUE_REMARKS,";
			else
				strSQL = strSQL + " ''                                  AS CHEQUE_REMARKS,";

			// CANCELLATION_FLAG is the expression J_SQLDBFormat builds from sChqFlag. The raw
			// CHEQUE_FLAG is also returned for the report to use.
			strSQL = strSQL + $"       {cmnService.J_SQLDBFormat(sChqFlag, J_SQLColFormat.Case_End)} AS CANCELLATION_FLAG," +
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG," +
				$" {cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY)}" +
				$" AS PRINT_DATE," +
				$"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG," +
				$" {cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY)}" +
				$" AS CREATE_DATE ";

			// Source add;
			strSQL = strSQL + $"FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
				" INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				" ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
				" INNER JOIN MST_ACCOUNT " +
				" ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
				" INNER JOIN MST_COMPANY " +
				" ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
				" INNER JOIN MST_BANK " +
				" ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
				" LEFT JOIN MST_ACCOUNT_TYPE " +
				" ON MST_ACCOUNT.ACCOUNT_TYPE_ID = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " +
				" LEFT  JOIN MST_PAYEE " +
				" ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) " +
				" WHERE " +
				$"   MST_PAYEE.PAYEE_GROUP_ID = {Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)} " +
				$" AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG NOT IN({(int)ChequeFlags.Cancelled}," +
					$"{(int)ChequeFlags.StopPayment},{(int)ChequeFlags.StopPaymentLoaded}) " +
				$" AND      TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " +
				cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) +
				cmnService.J_DateOperator() +
				" AND      TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " +
				cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() +
				" ";
			// Index 0 of cmbCombo2 (and no selection, -1) adds no company filter; any later entry
			// limits rows to that entry's item data.
			if (cmbCombo2.SelectedIndex > 0)
				strSQL = strSQL + " AND MST_ACCOUNT.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex);

			// Same rule for cmbCombo3 and the account id.
			if (cmbCombo3.SelectedIndex > 0)
				strSQL = strSQL + " AND MST_ACCOUNT.ACCOUNT_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex);

			// Sorting by payee name and then payee id keeps two payees with the same name in
			// separate groups. Ordering then follows company, bank, account, book, date and cheque
			// number.
			strSQL = strSQL + " ORDER BY MST_PAYEE.PAYEE_NAME, " +
				" MST_PAYEE.PAYEE_ID, " +
				" MST_ACCOUNT.COMPANY_ID, " +
				" MST_BANK.BANK_ID, " +
				" MST_ACCOUNT.ACCOUNT_ID, " +
				" TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID, " +
				" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE, " +
				" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO ";

			// Both heading text objects are set on the new instance before preview. The title
			// shows the visible text of cmbCombo1, not its id.
			rptcls = new global::ChequePrinting.Reports.Transaction.crPayeeGroupWiseChequeIssueRegister();

			rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", " From : " + mskFromDate.Text + " to : " + mskToDate.Text);
			rptService.J_SetTextToReport(ref rptcls, 2, "txtTitle", "Cheque Issue Register of Payee Group : " + cmbCombo1.Text);

			rptService.J_PreviewReport(ref rptcls, this, strSQL);
		}

		/// <summary>
		/// Summary form of the payee-group register with fewer columns, no remarks option and no
		/// cancellation label. It keeps only Normal, Manual, Loaded and LoadedManual flags, while
		/// the detailed register only excludes the cancelled and stop-payment flags. The company
		/// and account filters and the sort order follow the detailed version.
		/// </summary>
		public void PrintPayeeGroupWiseChequeIssueRegisterSummary()
		{
			strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID," +
				"MST_ACCOUNT.COMPANY_ID                  AS COMPANY_ID," +
				"MST_COMPANY.COMPANY_NAME                AS COMPANY_NAME," +
				"MST_BANK.BANK_ID                        AS BANK_ID," +
				"MST_ACCOUNT.ACCOUNT_ID                  AS ACCOUNT_ID," +
				"MST_ACCOUNT.ACCOUNT_NUMBER              AS ACCOUNT_NUMBER," +
				$"{CP.T_pACCOUNT_STRING}," +
				"TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID AS CHEQUE_HEADER_ID," +
				"TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         AS PAYEE_ID," +
				"MST_PAYEE.PAYEE_NAME                    AS PAYEE_NAME," +
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      AS CHEQUE_FLAG," +
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT    AS CHEQUE_AMOUNT " +
				$"FROM   (((((TRN_CHEQUE_BOOK_DETAIL " +
				" INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
				" ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
				" INNER JOIN MST_ACCOUNT " +
				" ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
				" INNER JOIN MST_COMPANY " +
				" ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
				" INNER JOIN MST_BANK " +
				" ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
				" LEFT  JOIN MST_PAYEE " +
				" ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) " +
				$" WHERE   MST_PAYEE.PAYEE_GROUP_ID = {Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)} " +
				$" AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN ({(int)ChequeFlags.Normal},{(int)ChequeFlags.Manual}," +
					$"{(int)ChequeFlags.Loaded},{(int)ChequeFlags.LoadedManual}) " +
				$" AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " +
				cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() +
				" AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " +
				cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() +
				" ";

			// Index 0 or no selection in cmbCombo2 leaves every company included.
			if (cmbCombo2.SelectedIndex > 0)
				strSQL = strSQL + " AND MST_ACCOUNT.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex);

			// Index 0 or no selection in cmbCombo3 leaves every account included.
			if (cmbCombo3.SelectedIndex > 0)
				strSQL = strSQL + " AND MST_ACCOUNT.ACCOUNT_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex);

			strSQL = strSQL + " ORDER BY MST_PAYEE.PAYEE_NAME, " +
				"         MST_PAYEE.PAYEE_ID, " +
				"         MST_ACCOUNT.COMPANY_ID, " +
				"         MST_BANK.BANK_ID, " +
				"         MST_ACCOUNT.ACCOUNT_ID, " +
				"         TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID, " +
				"        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE, " +
				"        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO ";
			// Title and date-range text are set before the preview runs the query.
			rptcls = new global::ChequePrinting.Reports.Transaction.crPayeeGroupWiseChequeIssueRegisterSummary();
			rptService.J_SetTextToReport(ref rptcls, 2, "txtTitle", "Cheque Issue Summary of Payee Group : " + cmbCombo1.Text);
			rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", " From : " + mskFromDate.Text + " to : " + mskToDate.Text);
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
		}

		//'*********************************************************
		//'Procedure   : GenerateIDFromTable - Form_RptEmployeeSalaryGenerateIDFromTable
		//'Description : This Procedure is used to Generate the DataString from Table
		//'*********************************************************
		public string GenerateIDFromTable(string ColumnName, string TableName)
		{
			// Reads ColumnName from every row of TableName and joins the values with commas. Each
			// value is prefixed with a comma, so values 3 and 7 build ",3,7" before the final
			// J_Mid trim.
			System.Data.IDataReader lrsRecordSet = null;
			string sIDString = "";
			try
			{
				// strSQL is overwritten here, so a report query built earlier on this form is lost
				// if this runs between building and previewing it.
				strSQL = "SELECT " + ColumnName + " AS IDS" + " FROM " + TableName;

				lrsRecordSet = dmlService.J_ExecSqlReturnReader(strSQL);
				// A null reader is treated as no data and yields an empty string rather than an
				// error.
				if (lrsRecordSet == null)
					return "";

				while (lrsRecordSet.Read())
				{
					sIDString = sIDString + "," + Convert.ToString(lrsRecordSet["IDS"]);
				}
				lrsRecordSet.Close();
				lrsRecordSet.Dispose();

				// The trim is skipped for an empty result, so a table with no rows returns "".
				if (sIDString.Length > 0)
					sIDString = cmnService.J_Mid(sIDString, 1, sIDString.Length - 1);

				return sIDString;
			}
			catch (System.Exception excep)
			{
				// Any failure is shown to the user and reported to the caller as an empty string,
				// indistinguishable from an empty table.
				cmnService.J_UserMessage(excep.Message);
				return "";
			}
		}

		/// <summary>
		/// Fills reportClass from QueryString and sends it straight to the printer. Returns false
		/// when the query gives no DataSet or no rows (the latter with a message), and true once
		/// PrintReport has been called.
		/// </summary>
		public bool PrintDirecttoPrinter(ref CrystalDecisions.CrystalReports.Engine.ReportClass reportClass, Form ReportDialog, string QueryString)
		{
			DataSet reportDs = dmlService.J_ExecSqlReturnDataSet(QueryString);

			// Only the first table of the DataSet is used as the report source.
			if (reportDs == null)
				return false;
			else if (reportDs.Tables[0].Rows.Count > 0)
			{
				((CrystalDecisions.CrystalReports.Engine.ReportDocument)reportClass).SetDataSource(reportDs.Tables[0]);

				// A preview form hosts the viewer that does the printing, because the report is
				// printed through CRViewer.PrintReport.
				var reportObj = new RptPreview();

				reportObj.CRViewer.ReportSource = reportClass;

				reportObj.CRViewer.Refresh();

				// The preview joins the same MDI parent as the calling dialog.
				reportObj.MdiParent = ReportDialog.MdiParent;
				// Show creates the form and its viewer before it is hidden again, so PrintReport
				// acts on a loaded viewer without leaving a preview window on screen.
				reportObj.Show();
				reportObj.Hide();
				reportObj.CRViewer.PrintReport();
				return true;
			}
			else
			{
				cmnService.J_UserMessage("Could not Print");
				return false;
			}
		}

		/// <summary>
		/// Commits the edit as soon as the current cell becomes dirty, so the grid stores the new
		/// value at once rather than when the cell loses focus.
		/// </summary>
		private void grdvDescription_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			if (grdvDescription.IsCurrentCellDirty)
			{
				grdvDescription.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
	}
}
