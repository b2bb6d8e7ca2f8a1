/*
 * Builds a query over cheque book detail rows and previews it in a cheque register report. The
 * rows are joined to their cheque book header, account, company and bank, and optionally to
 * account type and payee. They are limited to a creation-date range, an optional company, and
 * cheque flag sets picked by two radio groups. The SQL goes into the form's shared strSQL field
 * and the report object into rptcls. The report's text fields are filled before J_PreviewReport
 * runs the query against it.
 */
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using ChequePrinting.Classes;
namespace ChequePrinting.FormRpt {
public partial class RptDialog : System.Windows.Forms.Form {

	/// <summary>
	/// Reads the dialog's date boxes, company combo, check boxes and radio buttons, and turns them
	/// into one SQL string. It then sets the report's date-range and title text and opens the
	/// preview.
	/// </summary>
	public void PrintListOfIncompleteUpdatedCheques() {
		// missing_arg becomes 1 only when chkBox11 is checked and is emitted as the constant
		// PAGE_BREAK column. pageBrk is never changed here, so FILTERED_REPORT is always 0.
		int missing_arg = 0;
		int pageBrk = 0;

		// Each row of these arrays is handed to J_SQLDBFormat with Case_End to build a computed
		// column. Column 0 holds a SQL condition on CHEQUE_FLAG and column 2 the value or
		// expression for that case. Columns 1 and 3 carry the single-letter codes that
		// J_SQLDBFormat reads.
		string[,] setStatus = null;
		string[,] setAmountBlank = null;

		global::ChequePrinting.Reports.Transaction.crIncompleteUpdatedChequeIssueRegister ls_reportPath = new global::ChequePrinting.Reports.Transaction.crIncompleteUpdatedChequeIssueRegister();


		// Sized 1 + 3 by 3 + 1, giving four cases with four entries each.
		setStatus = new string[1 + 3, 3 + 1];
		setStatus[0, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.ManualEntry;
		setStatus[0, 1] = "F";
		setStatus[0, 2] = "Manual Entry";
		setStatus[0, 3] = "T";
		setStatus[1, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 10;
		setStatus[1, 1] = "F";
		// Here the result is itself SQL: a literal prefix concatenated with the row's formatted
		// UPDATE_DATE. Rows with flag 10 or 9 therefore show their own update date in
		// CANCELLATION_FLAG.
		setStatus[1, 2] = "'Updt. - ' + " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.UPDATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY);
		setStatus[1, 3] = "F";
		setStatus[2, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + 9;
		setStatus[2, 1] = "F";
		setStatus[2, 2] = "'Updt. - ' + " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.UPDATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY);
		setStatus[2, 3] = "F";
		setStatus[3, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)CP.ChequeFlag.Printed;
		setStatus[3, 1] = "F";
		setStatus[3, 2] = "";
		setStatus[3, 3] = "T";

		// Two complementary cases cover every row. A cancelled cheque yields "0" as CHEQUE_AMOUNT,
		// and any other cheque yields its stored amount.
		setAmountBlank = new string[1 + 1, 3 + 1];
		setAmountBlank[0, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   = " + (int)CP.ChequeFlag.Cancelled + "";
		setAmountBlank[0, 1] = "F";
		setAmountBlank[0, 2] = "0";
		setAmountBlank[0, 3] = "N";
		setAmountBlank[1, 0] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + (int)CP.ChequeFlag.Cancelled;
		setAmountBlank[1, 1] = "F";
		setAmountBlank[1, 2] = "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT";
		setAmountBlank[1, 3] = "F";

		if (chkBox11.Checked)
			missing_arg = 1;
//1-PageBreak


		strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID," + "        MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID, " + "        MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME, " + "        MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME, " + "        MST_COMPANY.DESIGNATION                    AS DESIGNATION, " + "        MST_COMPANY.REMARKS                        AS COMPANY_REMARKS, " + "        MST_BANK.BANK_ID                           AS BANK_ID, " + "        MST_BANK.BANK_NAME                         AS BANK_NAME, " + "        MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID, " + "        MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER, " + "        " + CP.T_pACCOUNT_STRING + "," + "       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING, " + "        MST_ACCOUNT.SIGNATORY                      AS SIGNATORY, " + "        MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME, " +
	"        MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS, " + "        MST_ACCOUNT.ACCOUNT_TYPE_ID                AS ACCOUNT_TYPE_ID, " + "        MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC, " + "        TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID, " + "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE, " + "        FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') AS CHEQUE_BOOK_STARTING_CHEQUE_NO, " + "        TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES, " + "        TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID, " + "        MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME, " + "        FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO, " + "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE, " + "        TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO, " + "        " + cmnService.J_SQLDBFormat(setAmountBlank, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT,";

		// With remarks off, an empty literal keeps the CHEQUE_REMARKS column in the result set
		// either way.
		if (chkBox2.Checked)
			strSQL = strSQL + "  TRN_CHEQUE_BOOK_DETAIL.REMARKS             AS CHEQUE_REMARKS,  ";
		else
			strSQL = strSQL + "  ''                                         AS CHEQUE_REMARKS,  ";


		// The date filter is inclusive at both ends. Each MMddyyyy-converted date is wrapped in
		// the database's date delimiter from J_DateOperator. Both flag CASE columns are spliced in
		// here, and NOT_OVER_AMOUNT_TEXT joins the display text and currency with the amount
		// converted by CSTR.
		strSQL = strSQL + " " + cmnService.J_SQLDBFormat(setStatus, J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG," + "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG, " + "        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE, " + "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG," + "       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE,       " + "" + missing_arg + " AS PAGE_BREAK,       " + "" + pageBrk + " AS FILTERED_REPORT,       '" + CP.T_pDisplayNotOverText + " " + CP.T_pDisplayNotOverCurrency + " ' + CSTR(TRN_CHEQUE_BOOK_DETAIL.NOT_OVER_AMOUNT) AS NOT_OVER_AMOUNT_TEXT,       TRN_CHEQUE_BOOK_DETAIL.UPDATE_DATE         AS UPDATE_DATE,       TRN_CHEQUE_BOOK_DETAIL.NOT_OVER_AMOUNT     AS NOT_OVER_AMOUNT " + "FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " + " INNER JOIN TRN_CHEQUE_BOOK_HEADER " + "       ON  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + " INNER JOIN MST_ACCOUNT " + "       ON  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID) " + " INNER JOIN MST_COMPANY " + "       ON  MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " + " INNER JOIN MST_BANK " + "       ON  MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) " + " LEFT JOIN MST_ACCOUNT_TYPE " + "       ON  MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " + " LEFT  JOIN MST_PAYEE " + "       ON  TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID) " + "" + "WHERE TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND   TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

		// Index 0 adds no company clause. Any later index filters by the company id stored as that
		// item's data.
		if (cmbCombo1.SelectedIndex > 0) {
			strSQL = strSQL + "AND MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
		}

		// Both radio groups can each add an IN clause, and the clauses are ANDed, so the effective
		// flags are their intersection. For example, rbnSort2_2 (7,9) with rbnSort1_1 (7,8) leaves
		// only flag 7. A group with no checked button adds nothing.
		if (rbnSort2_1.Checked) {
			strSQL = strSQL + " AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN(" + 7 + "," + 8 + "," + 9 + "," + 10 + ") ";
		} else if (rbnSort2_2.Checked) {
			strSQL = strSQL + " AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN(" + 7 + "," + 9 + ") ";
		} else if (rbnSort2_3.Checked) {
			strSQL = strSQL + " AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN(" + 8 + "," + 10 + ") ";
		}

		if (rbnSort1_1.Checked) {
			strSQL = strSQL + " AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN(" + 7 + "," + 8 + ") ";
		} else if (rbnSort1_2.Checked) {
			strSQL = strSQL + " AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN(" + 9 + "," + 10 + ") ";
		} else if (rbnSort1_3.Checked) {
			strSQL = strSQL + " AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN(" + 7 + "," + 8 + "," + 9 + "," + 10 + ") ";
		}

		// Rows are grouped by company, account and cheque book. Within a book they are ordered by
		// cheque date only under rbnSort1_1, otherwise by creation date, with cheque number
		// breaking ties.
		strSQL = strSQL + "ORDER BY MST_ACCOUNT.COMPANY_ID,  MST_ACCOUNT.ACCOUNT_ID,  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID, ";
		if (rbnSort1_1.Checked)
			strSQL = strSQL + " TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";
		else
			strSQL = strSQL + " TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";



		// rptcls must hold the report instance before the text calls below, which receive it by
		// ref.
		rptcls = ls_reportPath;

		rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", " From  " + mskFromDate.Text + " to " + mskToDate.Text);
		// The title follows the rbnSort1 group alone. Any state other than rbnSort1_1 or
		// rbnSort1_2 falls to the combined title.
		if (rbnSort1_1.Checked)
			rptService.J_SetTextToReport(ref rptcls, 2, "txtTitle", "List of Incompleted Cheques");
		else if (rbnSort1_2.Checked)
			rptService.J_SetTextToReport(ref rptcls, 2, "txtTitle", "List of Updated Cheques");
		else
			rptService.J_SetTextToReport(ref rptcls, 2, "txtTitle", "List of Incompleted/Updated Cheques");


		// strSQL must be complete at this point, since the preview runs it against the prepared
		// report.
		rptService.J_PreviewReport(ref rptcls, this, strSQL);


	}
}
}
