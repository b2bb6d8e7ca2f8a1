/*
 * Builds the SQL for a detailed cheque issue register and a summary register from the dialog's
 * controls, then previews each one in a Crystal Reports document. Both methods use the form's
 * strSQL and rptcls fields in the same order. strSQL first holds an account-count query, and then
 * it is overwritten with the report query. A new report object is then put in rptcls, its header
 * text is set, and it is passed with the SQL to J_PreviewReport. The company and account filters
 * come from cmbCombo1 and grdvDescription, and the date range comes from mskFromDate and
 * mskToDate.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using CrystalDecisions.CrystalReports.Engine;

using ChequePrinting.Classes;
using ChequePrinting.Reports.Masters;

namespace ChequePrinting.FormRpt
{
public partial class RptDialog : System.Windows.Forms.Form
{
#region Cheque Issue Register
#region Option Strict Off
#pragma warning disable 0162
/// <summary>
/// Detailed register, one row per cheque. The checkboxes and radio buttons choose which columns and
/// filters go into the SQL. The report gets its page-break, filtered and suppress-entry-date
/// settings as constant columns in every row.
/// </summary>
public void PrintChequeIssueRegister()
{
	string strOrderBy;
	// These three flags stay 0 unless a condition below sets them to J_FieldValue.IsTrue. They are
	// concatenated into the SELECT as literal values.
	int intPageBreak=0;
	int intReportFiltered=0;
	int intSupressEntryDate=0;
	
	// An index of 0 or below adds no company filter, so no count query runs and the report is
	// never marked as filtered.
	if(cmbCombo1.SelectedIndex > 0)
	{
		// Counts the distinct accounts of the chosen company that have at least one cheque book
		// with BLOCK_CHEQUE_BOOK equal to ChequeBookUnblocked.
		strSQL=
			"SELECT COUNT(*) AS COUNT_ROWS FROM (SELECT DISTINCT " + "\r\n" +
			"       MST_ACCOUNT.ACCOUNT_ID AS ACCOUNT_ID " + "\r\n" +
			"FROM   MST_ACCOUNT," + "\r\n" +
			"       MST_COMPANY," + "\r\n" +
			"       MST_BANK," + "\r\n" +
			"       TRN_CHEQUE_BOOK_HEADER" + "\r\n" +
			"WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND " + "\r\n" +
			"    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND " + "\r\n" +
			"    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND " + "\r\n" +
			"    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = " + J_FieldValue.ChequeBookUnblocked + " AND " + "\r\n" +
			"    MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + ") AS DISTINCT_ACCOUNTS";
		
		// Example: the company has 5 such accounts and the grid count for column 0 is 3. Since 3 <
		// 5, FILTERED_REPORT is set. A count equal to 5 leaves it at 0.
		if(ChequePrinting.T_GenerateDataGridViewSelectedCount(grdvDescription,0) 
				<
				dmlService.J_ReturnNoOfRows(strSQL,J_QueryType.DirectQuery))
		{
			intReportFiltered=J_FieldValue.IsTrue;
		}
	}
	
	// Each row pairs an SQL condition in its first column with a label in its third column.
	// J_SQLDBFormat with Case_End turns the rows into the CANCELLATION_FLAG expression. Two
	// conditions share the Manual Entry label, and the last two rows have an empty label.
	string[,] arrChequeFlag=
		{
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + J_FieldValue.ChequeCancel  +"",
				"F",
				"Cancel",
				"T"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + J_FieldValue.ChequeStandBy,
				"F",
				"Manual Entry",
				"T"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + J_FieldValue.ChequeDynamicStandBy,
				"F",
				"Manual Entry",
				"T"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.BATCH_PRINT > " + J_FieldValue.ReturnsNothing,
				"F",
				"Batch",
				"T"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.EXCEL_PRINT > " + J_FieldValue.ReturnsNothing,
				"F",
				"Excel Import",
				"T"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.EMI_PRINT   > " + J_FieldValue.ReturnsNothing,
				"F",
				"EMI Chqs",
				"T"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + J_FieldValue.ChequePrintStandBy,
				"F",
				"",
				"T"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG = " + J_FieldValue.ChequeIssued,
				"F",
				"",
				"T"
			}
		};
	
	// Cancelled cheques give the text 0 and all other cheques give their CHEQUE_AMOUNT. Cancelled
	// cheques that are listed therefore add nothing to the amount column.
	string[,] arrCancelledFlag=
		{
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   = " + J_FieldValue.ChequeCancel  +"",
				"F",
				"0",
				"N"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + J_FieldValue.ChequeCancel,
				"F",
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT",
				"F"
			}
		};
	
	if(chkBox11.Checked)
	{
		intPageBreak=J_FieldValue.IsTrue;;
	}
	
	if(chkBox1.Checked)
	{
		intSupressEntryDate=J_FieldValue.IsTrue;;
	}
	
	// The SELECT list is built in pieces. Dates pass through J_SQLDBFormat as day-month-year text.
	// FORMAT(...,'000000') pads cheque numbers, so cheque 42 is shown as 000042.
	strSQL="SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID    AS CHEQUE_DETAIL_ID, " + "\r\n" +
       "       MST_ACCOUNT.COMPANY_ID                     AS COMPANY_ID, " + "\r\n" +
       "       MST_COMPANY.COMPANY_NAME                   AS COMPANY_NAME, " + "\r\n" +
       "       MST_COMPANY.RESPONSIBLE_PERSON_NAME        AS RESPONSIBLE_PERSON_NAME, " + "\r\n" +
       "       MST_COMPANY.DESIGNATION                    AS DESIGNATION, " + "\r\n" +
       "       MST_COMPANY.REMARKS                        AS COMPANY_REMARKS, " + "\r\n" +
       "       MST_BANK.BANK_ID                           AS BANK_ID, " + "\r\n" +
       "       MST_BANK.BANK_NAME                         AS BANK_NAME, " + "\r\n" +
       "       MST_ACCOUNT.ACCOUNT_ID                     AS ACCOUNT_ID, " + "\r\n" +
       "       MST_ACCOUNT.ACCOUNT_NUMBER                 AS ACCOUNT_NUMBER, " + "\r\n" +
       "       " + CP.T_pACCOUNT_STRING + "," + "\r\n" +
       "       MST_ACCOUNT.DATE_OF_OPENING                AS DATE_OF_OPENING, " + "\r\n" +
       "       MST_ACCOUNT.SIGNATORY                      AS SIGNATORY, " + "\r\n" +
       "       MST_ACCOUNT.BRANCH_NAME                    AS BRANCH_NAME, " + "\r\n" +
       "       MST_ACCOUNT.REMARKS                        AS ACCOUNT_REMARKS, " + "\r\n" +
       "       MST_ACCOUNT.ACCOUNT_TYPE_ID                AS ACCOUNT_TYPE_ID, " + "\r\n" +
       "       MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC         AS ACCOUNT_TYPE_DESC, " + "\r\n" +
       "       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID, " + "\r\n" +
       "       "+cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", 
												J_SQLColFormat.DateFormatDDMMYYYY)
												+" AS CHEQUE_BOOK_ENTRY_DATE, " + "\r\n" +
       "       FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') AS CHEQUE_BOOK_STARTING_CHEQUE_NO, " + "\r\n" +
       "       TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS CHEQUE_BOOK_NUMBER_OF_CHEQUES, " + "\r\n" +
       "       TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID            AS PAYEE_ID, " + "\r\n" +
       "       MST_PAYEE.PAYEE_NAME                       AS PAYEE_NAME, " + "\r\n" +
       "       FORMAT(TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO,'000000') AS CHEQUE_NO, " + "\r\n" +
       "       "+cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", 
												J_SQLColFormat.DateFormatDDMMYYYY)
												+" AS CHEQUE_DATE, " + "\r\n" +
       "       TRN_CHEQUE_BOOK_DETAIL.SL_NO               AS SL_NO, " + "\r\n" +
       "       "+cmnService.J_SQLDBFormat(arrCancelledFlag, J_SQLColFormat.Case_End) 
                                + " AS CHEQUE_AMOUNT,";				

	// The CHEQUE_REMARKS alias is produced in both branches, so the report always finds the field.
	// It only holds an empty string when chkBox2 is unchecked.
	if(chkBox2.Checked)
		strSQL=strSQL + 
						"  TRN_CHEQUE_BOOK_DETAIL.REMARKS             AS CHEQUE_REMARKS,  ";
	else
		strSQL=strSQL + 
						"  ''                                         AS CHEQUE_REMARKS,  ";

	// The text ends with an open WHERE. Each optional filter added below ends in AND, and the date
	// condition is always added last, so the clause is always complete. The nested parentheses
	// around the joins follow the Jet/Access syntax for chaining several joins.
	strSQL=strSQL + 
       "       "+cmnService.J_SQLDBFormat(arrChequeFlag, J_SQLColFormat.Case_End) 
                                + " AS CANCELLATION_FLAG, +" + "\r\n" +
       "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_PASSING_FLAG AS CHEQUE_PASSING_FLAG, " + "\r\n" +
       "       "+cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.PRINT_DATE", 
												J_SQLColFormat.DateFormatDDMMYYYY)
                        + " AS PRINT_DATE, " + "\r\n" +
       "       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG         AS CHEQUE_FLAG, " + "\r\n" +
		 "       "+cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE", 
                                    J_SQLColFormat.DateFormatDDMMYYYY)+" AS CREATE_DATE, " + "\r\n" +
       "       " + intPageBreak + " AS PAGE_BREAK, " + "\r\n" +
       "       " + intReportFiltered + " AS FILTERED_REPORT, " + "\r\n" +
       "       " + intSupressEntryDate + " AS SUPPRESS_ENTRY_DATE " + "\r\n" +
       "FROM   ((((((TRN_CHEQUE_BOOK_DETAIL " + "\r\n" + 
       "       INNER JOIN TRN_CHEQUE_BOOK_HEADER " + "\r\n" + 
       "       ON  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + "\r\n" +  
       "       INNER JOIN MST_ACCOUNT " + "\r\n" + 
       "       ON  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID)  " + "\r\n" + 
       "       INNER JOIN MST_COMPANY " + "\r\n" + 
       "       ON  MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID) " + "\r\n" +
       "       INNER JOIN MST_BANK " + "\r\n" + 
       "       ON  MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID) " + "\r\n" + 
       "       LEFT JOIN MST_ACCOUNT_TYPE " + "\r\n" + 
       "       ON  MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " + "\r\n" + 
       "       LEFT  JOIN MST_PAYEE " + "\r\n" + 
       "       ON  TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID         = MST_PAYEE.PAYEE_ID) WHERE ";
	
	// Limits the rows to the chosen company and to the account ids that
	// J_GenerateDataGridViewSelectedId builds from the grid.
	if(cmbCombo1.SelectedIndex > 0)
	{
		strSQL=strSQL+
				" MST_COMPANY.COMPANY_ID = "+			Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) +
		" AND  " +
				" MST_ACCOUNT.ACCOUNT_ID IN ("		+ cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
		") AND ";
  
	}
	
	// The status filter depends on the radio button. The first option excludes flag values 7 and
	// 8. The second keeps issued and print-standby cheques. The third keeps standby and
	// dynamic-standby cheques. chkBox3 adds cancelled cheques to each option. If none of the three
	// options is checked, no status filter is added.
	if(rbnSort2_1.Checked)
	{
		if(chkBox3.Checked)
			strSQL=strSQL+
					" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG NOT IN(7,8) AND ";
		else
			strSQL=strSQL+
					" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG NOT IN("+
					J_FieldValue.ChequeCancel+",7,8" + 
					") AND ";
  }
	else if(rbnSort2_2.Checked)
	{
		if(chkBox3.Checked)
			strSQL=strSQL+
					" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN("+J_FieldValue.ChequeCancel+","+J_FieldValue.ChequeIssued+","+J_FieldValue.ChequePrintStandBy+ ") AND ";
		else
			strSQL=strSQL+
					" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN("+J_FieldValue.ChequeIssued+","+J_FieldValue.ChequePrintStandBy+ ") AND ";
	}
	else if(rbnSort2_3.Checked)
	{
		if(chkBox3.Checked)
			strSQL=strSQL+
					" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN("+J_FieldValue.ChequeCancel+","+J_FieldValue.ChequeStandBy+","+J_FieldValue.ChequeDynamicStandBy + ") AND ";
		else
			strSQL=strSQL+
					" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG IN("+J_FieldValue.ChequeStandBy+","+J_FieldValue.ChequeDynamicStandBy + ") AND ";
	}
	
	// rbnSort1_1 filters and sorts by cheque date; otherwise creation date is used. The radio's
	// caption becomes the order heading. Both bounds are inclusive and are wrapped by
	// J_DateOperator after J_ConvertMMddyyyy converts them.
	if(rbnSort1_1.Checked)
	{
		strOrderBy=rbnSort1_1.Text;
		strSQL=strSQL+
				" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " +	cmnService.J_DateOperator()+ dtservice.J_ConvertMMddyyyy(mskFromDate) +	cmnService.J_DateOperator()+
				" AND  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " +	cmnService.J_DateOperator()+ dtservice.J_ConvertMMddyyyy(mskToDate) +	cmnService.J_DateOperator() + 
				" ORDER BY ";
	}
	else 
	{
		strOrderBy=rbnSort1_2.Text;
		strSQL=strSQL+
				" TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE >= " + 		cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) +	cmnService.J_DateOperator()+
				" AND  TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE <= " + 		cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + 	cmnService.J_DateOperator() + 
				" ORDER BY ";
	}	
	
	//For Group
	strSQL=strSQL+
			" MST_ACCOUNT.COMPANY_ID,"+
			" MST_ACCOUNT.ACCOUNT_ID,"+
			" TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID, ";
   
	//--Order By Cause
	if(rbnSort1_1.Checked)
		strSQL=strSQL+
				" TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";
	else
		strSQL=strSQL+
				" TRN_CHEQUE_BOOK_DETAIL.CREATE_DATE, TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";
                        
	
	// A new report object replaces whatever rptcls held, so settings from an earlier preview do
	// not carry over.
	rptcls=new global::ChequePrinting.Reports.Transaction.crChequeIssueRegister();
	
	// The header shows the raw text of the masked date boxes, not the converted dates used in the
	// SQL.
	rptService.J_SetTextToReport(ref rptcls, J_CrReportSection.ReportHeaderSection,
								"txtFromToDate"
								, " From  " + mskFromDate.Text + " to " + mskToDate.Text);

	rptService.J_SetTextToReport(ref rptcls, J_CrReportSection.ReportHeaderSection,
								"txtIssueDateHeading"
								, "Order : " + strOrderBy);

	// The preview runs strSQL as the report's data source, so the field aliases above must match
	// the fields that crChequeIssueRegister expects.
	rptService.J_PreviewReport(ref rptcls, this, strSQL);
                        
}
#pragma warning restore 0162
#endregion Option Strict On

#region Option Strict Off
#pragma warning disable 0162
/// <summary>
/// Summary register. It always filters on cheque date and always leaves out cancelled cheques and
/// flag values 7 and 8. The status radios and the column checkboxes are not read.
/// </summary>
public void PrintChequeIssueRegisterSummary()
{
	// Stays 0 unless the company filter below shows a partial account selection.
	int intReportFiltered=0;
	if(cmbCombo1.SelectedIndex > 0)
	{
		// Uses the same distinct-account count as the detailed register.
		strSQL=
			"SELECT COUNT(*) AS COUNT_ROWS FROM (SELECT DISTINCT MST_ACCOUNT.ACCOUNT_ID " + "\r\n" +
			"FROM   MST_ACCOUNT," + "\r\n" +
			"       MST_COMPANY," + "\r\n" +
			"       MST_BANK," + "\r\n" +
			"       TRN_CHEQUE_BOOK_HEADER" + "\r\n" +
			"WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND " + "\r\n" +
			"    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND " + "\r\n" +
			"    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND " + "\r\n" +
			"    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = " + J_FieldValue.ChequeBookUnblocked + " AND " + "\r\n" +
			"    MST_COMPANY.COMPANY_ID = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + ") AS DISTINCT_ACCOUNTS";
		
		// This has the same test as the detailed register, on the same count of distinct
		// accounts. A null or empty result is first turned into a string and then
		// into an integer.
		if(ChequePrinting.T_GenerateDataGridViewSelectedCount(grdvDescription,0) 
				<
				cmnService.J_ReturnInt32Value(
					Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))
				))
		{
			// FILTERED_REPORT is emitted as this constant in every row of the summary query.
			intReportFiltered=J_FieldValue.IsTrue;
		}
	}
	
	// Same amount rule as the detailed register: cancelled cheques give 0, and other cheques give
	// CHEQUE_AMOUNT.
	string[,] arrCancelledFlag=
		{
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG   = " + J_FieldValue.ChequeCancel  +"",
				"F",
				"0",
				"N"
			},
			{
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG <> " + J_FieldValue.ChequeCancel,
				"F",
				"TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT",
				"F"
			}
		};	

	// Selects only the ids, names, amount and flag columns that the summary needs, and has no
	// payee join. Unlike the detailed query, the date condition comes first, so the optional
	// company filter begins with AND.
	strSQL=
		"SELECT MST_COMPANY.COMPANY_ID," + "\r\n" +
		"       MST_COMPANY.COMPANY_NAME," + "\r\n" +
		"       MST_ACCOUNT.ACCOUNT_ID," + "\r\n" +
		"       " + CP.T_pACCOUNT_STRING + "," + "\r\n" +
		"       TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID," + "\r\n" +
		"       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID AS CHEQUE_DETAIL_ID," + "\r\n" +
		"       " + cmnService.J_SQLDBFormat(arrCancelledFlag, J_SQLColFormat.Case_End) + " AS CHEQUE_AMOUNT," + "\r\n" +
		"       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG AS CHEQUE_FLAG," + "\r\n" +
		"       " + intReportFiltered + " AS FILTERED_REPORT" + "\r\n" +
		"FROM ((((TRN_CHEQUE_BOOK_DETAIL" + "\r\n" +
		"       INNER JOIN TRN_CHEQUE_BOOK_HEADER" + "\r\n" +
		"       ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID)" + "\r\n" +
		"       INNER JOIN MST_ACCOUNT" + "\r\n" +
		"       ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID)" + "\r\n" +
		"       INNER JOIN MST_COMPANY" + "\r\n" +
		"       ON MST_ACCOUNT.COMPANY_ID                  = MST_COMPANY.COMPANY_ID)" + "\r\n" +
		"       INNER JOIN MST_BANK" + "\r\n" +
		"       ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID)" + "\r\n" +
		"       LEFT JOIN MST_ACCOUNT_TYPE" + "\r\n" +
		"       ON MST_ACCOUNT.ACCOUNT_TYPE_ID             = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID" + "\r\n" +
		"WHERE " + "\r\n" +
		"       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG NOT IN( "+J_FieldValue.ChequeCancel+", 7, 8 ) AND "+ "\r\n" +
		"       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE >= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND " + "\r\n" +
		"       TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE <= " + cmnService.J_DateOperator() + dtservice.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " " + "\r\n";
		
		// Adds the company and selected-account limits after the date range. When no company is
		// chosen, all companies are included.
		if(cmbCombo1.SelectedIndex > 0)
		{
			strSQL=strSQL+
					"AND MST_COMPANY.COMPANY_ID = "+			Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)+
			" AND MST_ACCOUNT.ACCOUNT_ID IN ("+ cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +") ";
		}
		
	// Sorting by company, account and cheque book header keeps each group's rows together for the
	// report.
	strSQL=strSQL+
			"ORDER BY MST_COMPANY.COMPANY_ID,MST_ACCOUNT.ACCOUNT_ID,TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID ";
	
	// A new summary report object replaces the shared rptcls.
	rptcls=new global::ChequePrinting.Reports.Transaction.crChequeIssueRegisterSummary();
   
	// Only the date range header is set, because the summary has no order heading.
	rptService.J_SetTextToReport(ref rptcls, J_CrReportSection.ReportHeaderSection,
								"txtFromToDate"
								, " From  " + mskFromDate.Text + " to " + mskToDate.Text);
	
	// The SQL is passed to the preview, which takes crChequeIssueRegisterSummary's data from it.
	rptService.J_PreviewReport(ref rptcls, this, strSQL);
}
#pragma warning restore 0162
#endregion Option Strict On


#endregion Cheque Issue Register

} //End of class RptDialog
} //End of namespace ChequePrinting.FormRpt
