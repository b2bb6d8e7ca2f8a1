/*
 * Works out the record counts and money totals that the batch printing form shows for the batch
 * whose id is in lngBATCH_HEADER_ID, and releases the form's components on dispose. The counts and
 * the queue total come from COUNT and SUM queries on TRN_STACK_PRINT through dmlService. The print
 * total comes only from the rows of the flxgrdDetails grid. Each routine writes its results
 * straight into text boxes or labels.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;


namespace ChequePrinting.FormTrn
{
	public partial class TrnBatchPrinting : System.Windows.Forms.Form
	{
		#region User Defined Functions

		/// <summary>
		/// One group of counting queries fills three groups of boxes: the summary group, the View
		/// group and the Print group. Already printed filters only on CHEQUE_FLAG, so a deleted row
		/// that was printed is counted both as Deleted and as Already printed.
		/// </summary>
		private void CalSummaryRecords()
		{
			// Calculate the No. of Records 
			// during selection Batch 
			try 
			{
				// The counts are read inside one transaction so all of them come from the same
				// point in time; if any query throws, the catch ends the transaction and leaves
				// the boxes holding whatever they showed before.
				dmlService.J_BeginTransaction();
			
				// Deleted and Cheques for printing split Total between DELETE_ROW 1 and DELETE_ROW
				// 0, so these two add up to Total when the column holds only those values.
				txtTotalRecords.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID ,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtDeletedRecords.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND DELETE_ROW = 1" ,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtChequesforPrinting.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND DELETE_ROW = 0" ,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtAlreadyPrinted.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 1,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtInQueue.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 0 + " AND DELETE_ROW = 0",global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				
				// The View boxes rerun the same five queries as above, so each of them shows the
				// same figure as its summary box.
				txtTotalRecordsView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID ,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtDeletedRecordsView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND DELETE_ROW = 1" ,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtChequesforPrintingView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND DELETE_ROW = 0" ,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtAlreadyPrintedView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 1,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtInQueueRecordsView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 0 + " AND DELETE_ROW = 0",global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				
				// The Print group shows only the for-printing, printed and in-queue counts.
				txtChequesforPrintingPrint.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND DELETE_ROW = 0" ,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtAlreadyPrintedPrint.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 1,global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				txtInQueuePrint.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = " + 0 + " AND DELETE_ROW = 0",global::ChequePrinting.Classes.J_QueryType.DirectQuery));
				
				dmlService.J_Commit();
			}
			catch
			{
				dmlService.J_Commit();
			}
	
		}

		private void CalcTotalQueueValue()
		{
			// This function calculates the total being paid for cheques 
			// in the print queue
			if (dmlService.J_IsRecordExist("TRN_STACK_PRINT"))
			{
				// The sum covers the rows counted as In queue: the loaded batch's rows that are
				// neither deleted nor printed. The same query runs twice.
				strSQL =	"SELECT SUM(CHEQUE_AMOUNT) FROM TRN_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID + " AND CHEQUE_FLAG = 0 AND DELETE_ROW = 0" ;
				// SUM returns no value when no row matches, and Convert.ToString turns that into
				// "". The first test hides the label in that case, and the second test hides it
				// when the total is zero or less.
				if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) != "" && Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0) 
				{
					lblBatchTotalValue.Visible = true ; 
					// The query runs a third time here to get the amount that is formatted for
					// display.
					lblBatchTotalValue.Text   = "Total Value : " + ChequePrinting.T_CommaSeparatorAmount ((Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(strSQL))));
				}
				else
					lblBatchTotalValue.Visible = false ; 
			}
			else
				lblBatchTotalValue.Visible = false ; 
		}

		private void CalcTotalPrintValue()
		{
			// This function calculates the total being paid for cheques 
			// in the current batch
			double   dblTotalValue = 0 ;
			double   dblValue = 0 ;
			string   strChequeNo = "";
			string   strChequeDate = "";
			int      intChequeCount = 0 ;

		
			// Each row gives a cheque number (column 4), an amount (column 5) and a date (column
			// 6). The loop starts at row 1, so row 0 is never read.
			for (int intRow = 1 ; intRow <= flxgrdDetails.Rows -1 ;intRow++)
			{
				strChequeNo = Convert.ToString(flxgrdDetails.get_TextMatrix(intRow,4) == "" ? "" : flxgrdDetails.get_TextMatrix(intRow,4));
				// A blank date cell, or one that holds only "/  /", counts as having no date.
				if (flxgrdDetails.get_TextMatrix(intRow,6) == "" || flxgrdDetails.get_TextMatrix(intRow,6).Trim() == "/  /" )
					strChequeDate = "";
				else
				{
					// The date is converted and wrapped in J_DateOperator, but this routine only
					// checks whether the result is empty.
					if (! dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(intRow,6)))
						strChequeDate = "";
					else
						strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(intRow,6)) + cmnService.J_DateOperator();
				}

				dblValue = Convert.ToDouble(flxgrdDetails.get_TextMatrix(intRow,5) == "" ? "0" : flxgrdDetails.get_TextMatrix(intRow,5));
				// A row adds its amount to the total when it has a number and a valid date, but it
				// adds to the count only when its amount is positive. For example, rows of 500, 0
				// and 250 give a total of 750 and a count of 2.
				if (strChequeNo != "" && strChequeDate != "")
					dblTotalValue = dblTotalValue + dblValue;
				if (strChequeNo != "" && strChequeDate != "" && dblValue > 0)
					intChequeCount = intChequeCount + 1 ; 
			}
		
			// When the count is zero, the label is hidden even if the total is not zero.
			if (intChequeCount > 0)
			{
				lblPrintTotalValue.Visible = true ; 
				lblPrintTotalValue.Text   = "No. of Cheque(s) : " + intChequeCount + "     Total Value : " + ChequePrinting.T_CommaSeparatorAmount (dblTotalValue);
			}
			else
				lblPrintTotalValue.Visible = false ; 

		}

		#endregion

		#region Dispose

		/// <summary>
		/// Components are disposed only when disposing is true. After that, the base Form releases
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

	}
}
