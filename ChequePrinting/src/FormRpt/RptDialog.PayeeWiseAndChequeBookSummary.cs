/*
 * Builds and previews three Crystal reports on cheque-book data: a payee-wise cheque register, a
 * payee-wise summary, and a per-cheque-book summary. Each method builds SQL text in the shared
 * strSQL field from the form's filters: the company and account combos, the check boxes, the
 * masked date boxes and the selected grid rows. It then puts a new report object in the shared
 * rptcls field, sets its heading text and hands both to rptService for preview. The two payee
 * methods first run a count query through strSQL and only then overwrite it with the report query,
 * so that order must be kept. The count sets the FILTERED_REPORT value, which is written as a
 * constant column into every result row.
 */
using System;

// MicroSoft References
using System.Windows.Forms;

// Crystal Report reference
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

// Other Standard References
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

using ChequePrinting.Classes;
using ChequePrinting.Reports.Transaction;

namespace ChequePrinting.FormRpt
{
    public partial class RptDialog : Form
    {
        public void PrintPayeeWiseChequeIssueRegister()
        {
            // Stays 0 unless the count check below finds that fewer payees are ticked in the grid
            // than exist for the chosen company and account; it is emitted as the FILTERED_REPORT
            // column.
            int CompleteReportFlag = default(int);
            // Five rows of four strings, each starting with a SQL condition on a cheque detail and
            // carrying a display label in the third slot. The array is passed in row order to
            // J_SQLDBFormat with the Case_End format, and its output becomes the CANCELLATION_FLAG
            // column; the last row matches not-printed cheques with an empty label.
            string[,] statusArray = new string[,] {
                {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)J_ChequeDetailStatusId.ManualEntry, "F", "Manual Entry", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.BATCH_PRINT > 0", "F", "Batch", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.EXCEL_PRINT > 0", "F", "Excel Import", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.EMI_PRINT   > 0", "F", "EMI Chqs", "T"}, {"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + (int)J_ChequeDetailStatusId.NotPrinted, "F", "", "T"}
            };

            //***************************************************************
            //To Find out whether we are generating a filtered report
            //Check how many payees are there for the given combo1 and combo2 selection
            //***************************************************************
            if ((cmbCombo2.SelectedIndex > 0))
            {
                // The count check runs only when an account is chosen, since index 0 of each combo
                // counts as no filter. It counts the distinct payees that have at least one cheque
                // in any account, narrowed below by company and account.
                strSQL = "SELECT Count(*) AS N FROM (SELECT DISTINCT MST_PAYEE.PAYEE_ID " + "FROM " + "  (((MST_PAYEE " + "INNER JOIN TRN_CHEQUE_BOOK_DETAIL " + "        ON MST_PAYEE.PAYEE_ID = TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID) " + "INNER JOIN TRN_CHEQUE_BOOK_HEADER " + "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + "INNER JOIN MST_ACCOUNT " + "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) ";
                if ((cmbCombo1.SelectedIndex > 0))
                {
                    // GetItemData returns the ID stored with the selected combo item. The account
                    // condition is appended only inside the company branch, so an account chosen
                    // without a company leaves the count unfiltered.
                    strSQL = strSQL + "WHERE MST_ACCOUNT.COMPANY_ID = " + VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
                    if ((cmbCombo2.SelectedIndex > 0))
                        this.strSQL = this.strSQL + "AND MST_ACCOUNT.ACCOUNT_ID = " + VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";
                }

                // Closes the derived table opened by "FROM (SELECT DISTINCT", so the outer
                // Count(*) counts payees rather than cheque rows.
                strSQL =strSQL + ")";
                // Compares the number of selected rows in grid column 0 with the payee count,
                // after the scalar passes through Convert.ToString and J_ReturnInt32Value. For
                // example, 5 ticked out of 12 payees gives 5 < 12 and marks the report as
                // filtered, while ticking all 12 leaves the flag at 0.
                if (ChequePrinting.T_GenerateDataGridViewSelectedCount(this.grdvDescription, 0) < cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
                {
                    CompleteReportFlag = 1;
                }
            }

            // Main query, with one row per cheque detail and columns from company, bank, account,
            // account type, cheque-book header and payee; CP.T_pACCOUNT_STRING is spliced in as a
            // ready-made select item. Dates pass through J_SQLDBFormat in DD/MM/YYYY form, and
            // cheque numbers are FORMAT-ed to six digits, so 123 becomes 000123.
            strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID,        " + "MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID,         " + "MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME,         " + "MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME,         " + "MST_COMPANY.DESIGNATION                    AS DESIGNATION,         " + "MST_COMPANY.REMARKS                        AS COMPANY_REMARKS,         " + "MST_BANK.BANK_ID                           AS BANK_ID,         " + "MST_BANK.BANK_NAME                         AS BANK_NAME,         " + "MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID,         " + "MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER,         " + CP.T_pACCOUNT_STRING + ",       " + "MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING,         " + "MST_ACCOUNT.SIGNATORY                      AS SIGNATORY,         " + "MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME,         " + "MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS,         " + "MST_ACCOUNT.ACCOUNT_TYPE_ID                AS MST_ACCOUNT,         " + "MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC,         " + "TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,         " + this.cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE,         " + "FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000')  AS CHEQUE_BOOK_STARTING_CHEQUE_NO,         " + "TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES,         " + "TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID,         " + "MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME,         " + "FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO,         " + this.cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,         " + "TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO,         " + "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT       AS CHEQUE_AMOUNT,  ";
            // When chkBox2 is cleared the column is still emitted as an empty string, so the
            // report always receives a CHEQUE_REMARKS field.
            if ((this.chkBox2.Checked))
                strSQL += "TRN_CHEQUE_BOOK_DETAIL.REMARKS AS CHEQUE_REMARKS,  ";
            else
                strSQL += " ''                                               AS CHEQUE_REMARKS,  ";

            // The WHERE drops cancelled, stopped and duplicate cheques and keeps only payees whose
            // IDs GenerateIDFromTable reads from ITEM_ID of TEMP_REPORT_GRID_ITEMS_SELECTED.
            // Although MST_PAYEE is LEFT JOINed, the IN test on its PAYEE_ID removes detail rows
            // that have no matching payee.
            strSQL = strSQL +
                     "       " + this.cmnService.J_SQLDBFormat(statusArray, J_SQLColFormat.Case_End) +
                     " AS CANCELLATION_FLAG, +" +
                     "        TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG,         " +
                     this.cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PRINT_DATE,         " +
                     "TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG,        " +
                     this.cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CREATE_DATE,       " +
                     CompleteReportFlag + " AS FILTERED_REPORT " +
                     "FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " +
                     " INNER JOIN TRN_CHEQUE_BOOK_HEADER " +
                     "         ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " +
                     "INNER JOIN MST_ACCOUNT " +
                     "         ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " +
                     " INNER JOIN MST_COMPANY " +
                     "         ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
                     "INNER JOIN MST_BANK " +
                     "         ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " +
                     "LEFT JOIN MST_ACCOUNT_TYPE " +
                     "         ON MST_ACCOUNT.ACCOUNT_TYPE_ID = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " +
                     "LEFT  JOIN MST_PAYEE " +
                     "         ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) " +
                     "WHERE   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG NOT IN(" + (int)J_ChequeDetailStatusId.Cancelled + "," + (int)J_ChequeDetailStatusId.Stopped + "," + (int)J_ChequeDetailStatusId.Duplicate + ") " +
                     "AND     MST_PAYEE.PAYEE_ID IN (" + GenerateIDFromTable("ITEM_ID","TEMP_REPORT_GRID_ITEMS_SELECTED") + ") ";

            // Here the company and account filters are independent, unlike in the count query, so
            // an account chosen alone still narrows the rows.
            if ((cmbCombo1.SelectedIndex > 0))
                strSQL = strSQL + "AND MST_ACCOUNT.COMPANY_ID = " + VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";

            if ((cmbCombo2.SelectedIndex > 0))
                strSQL = strSQL + "AND MST_ACCOUNT.ACCOUNT_ID = " + VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";

            // Both bounds are inclusive. J_ConvertMMddyyyy turns each masked box's contents into a
            // date literal, and J_DateOperator wraps that literal on both sides.
            strSQL = strSQL + "AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " + cmnService.J_DateOperator() + this.dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " + "AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " + cmnService.J_DateOperator() + this.dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

            // Payee name sorts first and payee ID breaks ties between payees with the same name;
            // rows then nest by company, bank, account, cheque book, cheque date and cheque
            // number.
            strSQL = strSQL + "ORDER BY MST_PAYEE.PAYEE_NAME, " + "         MST_PAYEE.PAYEE_ID, " + "         MST_ACCOUNT.COMPANY_ID, " + "         MST_BANK.BANK_ID, " + "         MST_ACCOUNT.ACCOUNT_ID, " + "         TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," + "         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE," + "         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO ";

            // rptcls is replaced on every call. The txtFromToDate heading shows the raw text of
            // both date boxes, and J_PreviewReport receives the report, this form and the finished
            // query.
            rptcls = new crPayeeWiseChequeIssueRegister();
            rptService.J_SetTextToReport(ref rptcls, (int)J_ActionRptSetText.Report, "txtFromToDate", " From : " + mskFromDate.Text + " to : " + mskToDate.Text);
            rptService.J_PreviewReport(ref rptcls, this, strSQL);
            
        }

        public void PrintPayeeWiseChequeIssueRegisterSummary()
        {

            // Plays the same FILTERED_REPORT role as in the register, but here the count check
            // below runs whatever the combo selections are.
            int CompleteReportFlag = default(int);

            //***************************************************************
            //To Find out whether we are generating a filtered report
            //Check how many payees are there for the given combo1 and combo2 selection
            //***************************************************************
            strSQL = "SELECT Count(*) AS N FROM (SELECT DISTINCT MST_PAYEE.PAYEE_ID " + "FROM " + "  (((MST_PAYEE " + "INNER JOIN TRN_CHEQUE_BOOK_DETAIL " + "        ON MST_PAYEE.PAYEE_ID = TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID) " + "INNER JOIN TRN_CHEQUE_BOOK_HEADER " + "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + "INNER JOIN MST_ACCOUNT " + "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) ";
            // With no company chosen, the count covers every payee with a cheque, so every grid
            // row must be selected to keep the flag at 0.
            if ((cmbCombo1.SelectedIndex > 0))
            {
                strSQL = strSQL + "WHERE MST_ACCOUNT.COMPANY_ID = " + VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";

                if ((cmbCombo2.SelectedIndex > 0))
                    strSQL = strSQL + "AND MST_ACCOUNT.ACCOUNT_ID = " + VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";
            }

            strSQL = strSQL + ")";

            // The count query's result is read through J_ReturnNoOfRows with DirectQuery rather
            // than as a scalar, and the selected count in grid column 0 is compared with what it
            // returns.
            if ((ChequePrinting.T_GenerateDataGridViewSelectedCount(this.grdvDescription, 0) < dmlService.J_ReturnNoOfRows(strSQL,J_QueryType.DirectQuery)))
            {
                CompleteReportFlag = 1;
            }

            // Uses a lean column set for totals: identifiers, names, flag and amount per cheque.
            // Payee IDs come straight from the grid's selected rows through
            // J_GenerateDataGridViewSelectedId. Unlike the register, which excludes certain
            // statuses, this query keeps only issued, manual-entry, reprint and FloatStatus1
            // cheques.
            strSQL = "SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID, " + "       MST_ACCOUNT.COMPANY_ID                  AS COMPANY_ID, " + "       MST_COMPANY.COMPANY_NAME                AS COMPANY_NAME, " + "       MST_BANK.BANK_ID                        AS BANK_ID, " + "       MST_ACCOUNT.ACCOUNT_ID                  AS ACCOUNT_ID, " + "       MST_ACCOUNT.ACCOUNT_NUMBER              AS ACCOUNT_NUMBER, " + "       " + CP.T_pACCOUNT_STRING + ", " + "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID AS CHEQUE_HEADER_ID, " + "       TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         AS PAYEE_ID, " + "       MST_PAYEE.PAYEE_NAME                    AS PAYEE_NAME, " + "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      AS CHEQUE_FLAG, " + "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT    AS CHEQUE_AMOUNT, " + "       " + CompleteReportFlag + " AS FILTERED_REPORT " + "FROM   (((((TRN_CHEQUE_BOOK_DETAIL " + " INNER JOIN TRN_CHEQUE_BOOK_HEADER " + "         ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + "INNER JOIN MST_ACCOUNT " + "         ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) " + " INNER JOIN MST_COMPANY " + "         ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " + "INNER JOIN MST_BANK " + "         ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) " + "LEFT  JOIN MST_PAYEE " + "         ON TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID = MST_PAYEE.PAYEE_ID) " + "WHERE   MST_PAYEE.PAYEE_ID IN " + "(" + cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + ") AND     TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN (" + (int)J_ChequeDetailStatusId.Issued + "," + (int)J_ChequeDetailStatusId.ManualEntry + "," + (int)J_ChequeDetailStatusId.Reprint + "," + (int)J_ChequeDetailStatusId.FloatStatus1 + ")";

            if ((cmbCombo1.SelectedIndex > 0))
                strSQL = strSQL + "AND MST_ACCOUNT.COMPANY_ID = " + VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";

            if ((cmbCombo2.SelectedIndex > 0))
                strSQL = strSQL + "AND MST_ACCOUNT.ACCOUNT_ID = " + VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";

            // Applies the same inclusive cheque-date window as the register, built from the same
            // masked boxes.
            strSQL = strSQL + "AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " + cmnService.J_DateOperator() + this.dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " + "AND TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " + cmnService.J_DateOperator() + this.dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

            strSQL = strSQL + "ORDER BY MST_PAYEE.PAYEE_NAME, " + "         MST_PAYEE.PAYEE_ID, " + "         MST_ACCOUNT.COMPANY_ID, " + "         MST_BANK.BANK_ID, " + "         MST_ACCOUNT.ACCOUNT_ID, " + "         TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," + "         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE," + "         TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO ";

            rptcls = new crPayeeWiseChequeIssueRegisterSummary();
            rptService.J_SetTextToReport(ref rptcls, (int)J_ActionRptSetText.Report, "txtFromToDate", " From : " + mskFromDate.Text + " to : " + mskToDate.Text);
            rptService.J_PreviewReport(ref rptcls, this, strSQL);

        }

        public void PrintChequeBookWiseSummary()
        {
            int CompleteReportFlag = default(int);

            // Returns one row per cheque detail, with its book's company, account, entry date and
            // BLOCK_CHEQUE_BOOK value. CHEQUE_NO_RANGE spans the first to the last leaf, and the
            // -1 makes the end inclusive: a book starting at 100 with 50 cheques gives "000100 -
            // 000149". "WHERE 1 =1" lets every later filter begin with AND.
            strSQL = "SELECT MST_COMPANY.COMPANY_ID," +
                     "       MST_COMPANY.COMPANY_NAME," +
                     "       MST_ACCOUNT.ACCOUNT_ID," +
                     "       " + CP.T_pACCOUNT_STRING + "," +
                     "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," +
                     "       " + this.cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                     " AS ENTRY_DATE, " +
                     "       TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK," +
                     "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID," +
                     "       TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES AS NUMBER_OF_CHEQUES," +
                     "       FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' + " +
                     "       FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000') AS CHEQUE_NO_RANGE," +
                     "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG AS CHEQUE_FLAG," +
                     "       " + CompleteReportFlag + " AS FILTERED_REPORT " +
                     "FROM ((((TRN_CHEQUE_BOOK_DETAIL" +
                     " INNER JOIN TRN_CHEQUE_BOOK_HEADER" +
                     "        ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID)" +
                     "        INNER JOIN MST_ACCOUNT" +
                     "        ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID)" +
                     "        INNER JOIN MST_COMPANY" +
                     "        ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID)" +
                     "        INNER JOIN MST_BANK" +
                     "        ON MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) WHERE  1 =1 ";

             // Unless chkBox1 is ticked, only books whose header records EMPTY_LEAVES above zero
             // are listed.
             if (!chkBox1.Checked)
            this.strSQL = this.strSQL + "AND TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES    > 0 ";

            // Choosing a company also restricts accounts to the IDs selected in the grid. At index
            // 0 neither a company nor an account filter is applied, so every book appears; this
            // report has no date filter at all.
            if ((cmbCombo1.SelectedIndex > 0))
                strSQL = strSQL + " AND MST_COMPANY.COMPANY_ID = "+VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + 
                                  "  AND MST_ACCOUNT.ACCOUNT_ID IN ("+cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription)+") ";

            // Ordering by company, account, header and detail keeps each book's leaves together in
            // detail-ID order.
            strSQL = strSQL + "ORDER BY MST_COMPANY.COMPANY_ID," +
                              "       MST_ACCOUNT.ACCOUNT_ID," +
                              "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," +
                              "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID";

            rptcls = new crChequeBookWiseSummary();
            // The heading shows today's date as dd/MM/yyyy in place of a date range.
            rptService.J_SetTextToReport(ref rptcls, (int)J_ActionRptSetText.Report, "txtFromToDate", " Print Date : " + System.DateTime.Now.ToString("dd/MM/yyyy"));
            rptService.J_PreviewReport(ref rptcls, this, strSQL);  

        }

    }
}
