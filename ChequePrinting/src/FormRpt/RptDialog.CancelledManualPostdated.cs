/*
 * Three report routines of the RptDialog form turn the dialog's current settings into one SQL
 * query and open a preview report over it: cancelled cheques, manually entered cheques, and
 * cheques dated after a chosen day. Each method overwrites the shared strSQL and rptcls fields, so
 * only the last report built stays in them. Each builds the same select list and join chain, then
 * adds an optional company and account filter from cmbCombo1 and grdvDescription, its own date
 * condition, and an ordering by company, bank, account and cheque book. The report object must be
 * created before its header text is set and before the query is handed to rptService for preview.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using System.Windows.Forms;
using DGControl;
using System.Data.OleDb;
using ChequePrinting.Classes;
using ChequePrinting.Reports.Transaction;
namespace ChequePrinting.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lists cancelled cheques whose cancellation date falls inside the range typed in
		/// mskFromDate and mskToDate, and previews them in the cancelled cheques report.
		/// </summary>
		public void PrintListOfCancelledCheques()
		{
            // Goes into the query as a constant PAGE_BREAK column on every row: 0 by default, 1
            // when chkBox11 is ticked.
            int PageBreak = 0;

            if (chkBox11.Checked) PageBreak = 1;

            // Each row holds a condition on CHEQUE_FLAG, two letters and a label. J_SQLDBFormat
            // with Case_End turns the table into the expression selected as CANCELLATION_FLAG.
            // Because the WHERE clause keeps only MANUAL_CANCELLED rows, every returned row meets
            // the first row's condition.
            string[,] PaymentOrCheckReceipt_Detail = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_CANCELLED + "", "F", "Cancelled", "T"}, 
                                            {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_CHEQUE + "", "F", "Manual Entry", "T"}, 
                                            {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_NO_CHEQUE + "", "F", "", "T"}}; 

            // Cheques whose account, company or bank row is missing are dropped by the inner
            // joins. The left joins still keep cheques with no account type or payee, and leave
            // those columns null. FORMAT pads CHEQUE_NO to six digits, so cheque 4521 prints as
            // 004521. Here STARTING_CHEQUE_NO is left unpadded.
            strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID,        MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID,         MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME,         MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME,         MST_COMPANY.DESIGNATION                    AS DESIGNATION,         MST_COMPANY.REMARKS                        AS COMPANY_REMARKS,         MST_BANK.BANK_ID                           AS BANK_ID,         MST_BANK.BANK_NAME                         AS BANK_NAME,         MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID,         MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER,         " + global::ChequePrinting.Classes.CP.T_pACCOUNT_STRING + ",       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING,         MST_ACCOUNT.SIGNATORY                      AS SIGNATORY,         MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME,         MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS,         MST_ACCOUNT.ACCOUNT_TYPE_ID                AS MST_ACCOUNT,         MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC,         TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE,         TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO  AS CHEQUE_BOOK_STARTING_CHEQUE_NO,         TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES,         TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID,         MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME,         FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CANCELLATION_DATE,         TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_REMARKS AS CANCELLATION_REMARKS,         TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO,         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT       AS CHEQUE_AMOUNT,  " +
            "       TRN_CHEQUE_BOOK_DETAIL.REMARKS             AS CHEQUE_REMARKS,  " +
            "       " + cmnService.J_SQLDBFormat(PaymentOrCheckReceipt_Detail, J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG, +" +
            "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE,         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG,        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE,       " + PageBreak + " AS PAGE_BREAK FROM   ((((((TRN_CHEQUE_BOOK_DETAIL  INNER JOIN TRN_CHEQUE_BOOK_HEADER" +
            "         ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) INNER JOIN MST_ACCOUNT" +
            "         ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID)  INNER JOIN MST_COMPANY" +
            "         ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) INNER JOIN MST_BANK" +
            "         ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) LEFT JOIN MST_ACCOUNT_TYPE" +
            "         ON MST_ACCOUNT.ACCOUNT_TYPE_ID = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) LEFT " +
            " JOIN MST_PAYEE" +
            "         ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) WHERE " +
            "  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_CANCELLED + " ";

            // Index 0 of cmbCombo1 skips the company and account filter, so all companies are
            // listed. Any later entry restricts the list to that company.
            if (cmbCombo1.SelectedIndex > 0)
            {
                // The company id is the item data stored with the selected combo entry. The
                // account list comes from the rows chosen in grdvDescription and is inserted
                // inside IN ( ).
                strSQL = strSQL + "AND MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " AND MST_ACCOUNT.ACCOUNT_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
            }

            // Both bounds use >= and <=, so cheques cancelled on the from or to day are included.
            // Each MM/dd/yyyy value is wrapped in the delimiter returned by J_DateOperator.
            strSQL = strSQL + "AND TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_DATE >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND TRN_CHEQUE_BOOK_DETAIL.CANCELLATION_DATE <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

            // Sorting by company, bank, account and cheque book first keeps each book's cheques
            // together, then orders them by cheque date and number.
            strSQL = strSQL + "ORDER BY MST_ACCOUNT.COMPANY_ID," +
                      "          MST_BANK.BANK_ID," +
                      "          MST_ACCOUNT.ACCOUNT_ID," +
                      "          TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," +
                      "         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE," +
                      "         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

            // rptcls has to hold the new report before the next two calls, which receive it by
            // reference.
            this.rptcls = new global::ChequePrinting.Reports.Transaction.crListOfCancelledCheques();
            // Puts the typed date range into the report's txtFromToDate text. The argument 2 is
            // passed through as given.
            this.rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", " From  " + mskFromDate.Text + " to  " + mskToDate.Text);
            // Previews the report with this form and the finished strSQL.
            this.rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }

        /// <summary>
        /// Lists cheques flagged MANUAL_CHEQUE, filtered by cheque date or by creation date
        /// depending on rbnSort1_1, and previews them in the manual cheques report. Unlike the
        /// other two reports it adds no PAGE_BREAK column.
        /// </summary>
        public void PrintListOfManualCheques()
        {
            // The label table is the same one the cancelled list uses. Here the WHERE clause keeps
            // only MANUAL_CHEQUE rows, so every returned row meets its second condition.
            string[,] PaymentOrCheckReceipt_Detail = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_CANCELLED + "", "F", "Cancelled", "T"}, 
                                            {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_CHEQUE + "", "F", "Manual Entry", "T"}, 
                                            {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_NO_CHEQUE + "", "F", "", "T"}}; 

            // Unlike the cancelled list, this query pads STARTING_CHEQUE_NO to six digits as well
            // as CHEQUE_NO. It also leaves out the cancellation date and remarks columns.
            strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID,        MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID,         MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME,         MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME,         MST_COMPANY.DESIGNATION                    AS DESIGNATION,         MST_COMPANY.REMARKS                        AS COMPANY_REMARKS,         MST_BANK.BANK_ID                           AS BANK_ID,         MST_BANK.BANK_NAME                         AS BANK_NAME,         MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID,         MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER,         " + global::ChequePrinting.Classes.CP.T_pACCOUNT_STRING + ",       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING,         MST_ACCOUNT.SIGNATORY                      AS SIGNATORY,         MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME,         MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS,         MST_ACCOUNT.ACCOUNT_TYPE_ID                AS MST_ACCOUNT,         MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC,         TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE,         FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000')  AS CHEQUE_BOOK_STARTING_CHEQUE_NO,         TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES,         TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID,         MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME,         FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,         TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO,         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT       AS CHEQUE_AMOUNT,  ";
            // When chkBox2 is clear, an empty string is selected under the same CHEQUE_REMARKS
            // alias. The report still finds the column, but it holds no text.
            if (chkBox2.Checked == true) strSQL = strSQL + "       TRN_CHEQUE_BOOK_DETAIL.REMARKS             AS CHEQUE_REMARKS,  "; else strSQL = strSQL + " ''                                               AS CHEQUE_REMARKS,  ";

            strSQL = strSQL + "       " + cmnService.J_SQLDBFormat(PaymentOrCheckReceipt_Detail, J_SQLColFormat.Case_End) + " AS CANCELLATION_FLAG, +" +
            "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE,         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG,        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE FROM   ((((((TRN_CHEQUE_BOOK_DETAIL  INNER JOIN TRN_CHEQUE_BOOK_HEADER" +
            "         ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) INNER JOIN MST_ACCOUNT" +
            "         ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID)  INNER JOIN MST_COMPANY" +
            "         ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) INNER JOIN MST_BANK" +
            "         ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) LEFT JOIN MST_ACCOUNT_TYPE" +
            "         ON MST_ACCOUNT.ACCOUNT_TYPE_ID = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) LEFT " +
            " JOIN MST_PAYEE" +
            "         ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) WHERE " +
            "  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_CHEQUE + " ";

            // The same company and account filter as the cancelled list, skipped when the combo is
            // on index 0.
            if (cmbCombo1.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " AND MST_ACCOUNT.ACCOUNT_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
            }

            // Ticking rbnSort1_1 filters on CHEQUE_DATE. Otherwise the filter uses CREATE_DATE,
            // the day the entry was recorded. Both bounds are inclusive.
            if (rbnSort1_1.Checked == true)
            {
                strSQL = strSQL + "AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
            }
            else
            {
                strSQL = strSQL + "AND TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
            }

            // The trailing comma is needed here, because one of the two date-and-number sort pairs
            // below always completes the ORDER BY.
            strSQL = strSQL + "ORDER BY MST_ACCOUNT.COMPANY_ID," +
            "          MST_BANK.BANK_ID," +
            "          MST_ACCOUNT.ACCOUNT_ID," +
            "          TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID, ";

            // This reads the same radio button as the filter above, so rows are always sorted by
            // the date column they were filtered on.
            if (rbnSort1_1.Checked == true)
                strSQL = strSQL + " TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";
            else
                strSQL = strSQL + " TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";

            // Creates the manual cheques report, whose header field is the same txtFromToDate used
            // by the cancelled list.
            this.rptcls = new global::ChequePrinting.Reports.Transaction.crListOfManualCheques();
            this.rptService.J_SetTextToReport(ref rptcls, 2, "txtFromToDate", " From : " + mskFromDate.Text + " to : " + mskToDate.Text);
            this.rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }

        /// <summary>
        /// Lists cheques dated after the day in mskAsOnDate, skipping cancelled ones, and previews
        /// them in the post-dated cheques report.
        /// </summary>
        public void PrintPostdatedCheques()
        {
            int PageBreak = 0;
            // Labels each cheque's origin in the CHEQUE_STATUS column. A manual flag gives Manual
            // Entry, and a positive BATCH_PRINT, EXCEL_PRINT or EMI_PRINT count gives Batch, Excel
            // Import or EMI Chqs. The MANUAL_NO_CHEQUE row carries an empty label.
            string[,] PaymentOrCheckReceipt_Detail = {{"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_CHEQUE + "", "F", "Manual Entry", "T"}, 
                                                    {"TRN_CHEQUE_BOOK_DETAIL.BATCH_PRINT > " + "0" + "", "F", "Batch", "T"}, 
                                                    {"TRN_CHEQUE_BOOK_DETAIL.EXCEL_PRINT > " + "0" + "", "F", "Excel Import", "T"}, 
                                                    {"TRN_CHEQUE_BOOK_DETAIL.EMI_PRINT   > " + "0" + "", "F", "EMI Chqs", "T"},  
                                                    {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + global::ChequePrinting.Classes.CP.MANUAL_NO_CHEQUE + "", "F", "", "T"}}; 

            // Set to 1 when chkBox11 is ticked, as in the cancelled list, and selected as
            // PAGE_BREAK on every row.
            if (chkBox11.Checked == true) PageBreak = 1;

            // Same select list as the manual list, with both cheque number columns padded to six
            // digits.
            strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID,        MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID,         MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME,         MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME,         MST_COMPANY.DESIGNATION                    AS DESIGNATION,         MST_COMPANY.REMARKS                        AS COMPANY_REMARKS,         MST_BANK.BANK_ID                           AS BANK_ID,         MST_BANK.BANK_NAME                         AS BANK_NAME,         MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID,         MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER,         " + global::ChequePrinting.Classes.CP.T_pACCOUNT_STRING + ",       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING,         MST_ACCOUNT.SIGNATORY                      AS SIGNATORY,         MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME,         MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS,         MST_ACCOUNT.ACCOUNT_TYPE_ID                AS MST_ACCOUNT,         MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC,         TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE,         FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000')  AS CHEQUE_BOOK_STARTING_CHEQUE_NO,         TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES,         TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID,         MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME,         FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO,         " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,         TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO,         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT       AS CHEQUE_AMOUNT,  ";
            // When chkBox2 is clear, CHEQUE_REMARKS still exists but holds an empty string.
            if (chkBox2.Checked == true) strSQL = strSQL + "       TRN_CHEQUE_BOOK_DETAIL.REMARKS             AS CHEQUE_REMARKS,  "; else strSQL = strSQL + " ''                                               AS CHEQUE_REMARKS,  ";

            // The comparison with the as-on date is strict (>), so a cheque dated on that very day
            // is left out. Every flag except MANUAL_CANCELLED is kept, which lets manual, batch,
            // imported and EMI cheques all appear together.
            strSQL = strSQL + "       " + cmnService.J_SQLDBFormat(PaymentOrCheckReceipt_Detail, J_SQLColFormat.Case_End) + " AS CHEQUE_STATUS,        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG,         " +

            cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE,         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG,        " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE,        " + PageBreak + " AS PAGE_BREAK FROM   ((((((TRN_CHEQUE_BOOK_DETAIL  INNER JOIN TRN_CHEQUE_BOOK_HEADER" +
            "         ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) INNER JOIN MST_ACCOUNT" +
            "         ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID)  INNER JOIN MST_COMPANY" +
            "         ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) INNER JOIN MST_BANK" +
            "         ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) LEFT JOIN MST_ACCOUNT_TYPE" +
            "         ON MST_ACCOUNT.ACCOUNT_TYPE_ID = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) LEFT " +
            " JOIN MST_PAYEE" +
            "         ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) WHERE " +
            "  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE > " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskAsOnDate) + cmnService.J_DateOperator() +
            " AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + global::ChequePrinting.Classes.CP.MANUAL_CANCELLED + " ";
            // Optional company and account filter, applied the same way as in the other two lists.
            if (cmbCombo1.SelectedIndex > 0)
            {
                strSQL = strSQL + "AND MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " AND MST_ACCOUNT.ACCOUNT_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
            }
            // Sorted by cheque date within each cheque book, so within a book cheques are listed
            // in date order and then by cheque number.
            strSQL = strSQL + "ORDER BY MST_ACCOUNT.COMPANY_ID," +
                      "          MST_BANK.BANK_ID," +
                      "          MST_ACCOUNT.ACCOUNT_ID," +
                      "          TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," +
                      "          TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";


            // The post-dated report takes a single as-on date instead of a range, so its header
            // field is txtAsOnDate.
            this.rptcls = new global::ChequePrinting.Reports.Transaction.crListOfPostDatedCheques();
            // Shows the as-on date as the report header, since there is no from-to range here.
            this.rptService.J_SetTextToReport(ref rptcls, 2, "txtAsOnDate", "Upto Date : " + mskAsOnDate.Text);
            // Previews the report built from the finished strSQL.
            this.rptService.J_PreviewReport(ref rptcls, this, strSQL);
        }
    }
}
