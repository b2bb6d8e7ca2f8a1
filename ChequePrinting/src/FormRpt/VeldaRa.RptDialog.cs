/*
 * Fills the report dialog's selection grid and builds the report queries for several cheque, payee
 * and batch reports on the partial RptDialog form. LOADgrdvDescription picks a query and a column
 * layout from the report enum. It reads the company, account or batch filter from cmbCombo1 and
 * cmbCombo2 and passes both to rptService.J_PopulateGridView. Each Print method builds its query
 * the same way, puts a new Crystal report object into the shared rptcls field and hands it with
 * the query to rptService.J_PreviewReport. Every path writes the shared strSQL field from scratch
 * before using it, so no query carries over from an earlier call. SetProgressBar moves the main
 * form's status-strip progress bar through Invoke from whichever thread calls it.
 */
namespace ChequePrinting.FormRpt
{
	using ADODB;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using System;
	using System.Drawing.Printing;
	using System.Management;
	using System.Security.Cryptography;
	using System.Threading;

	using System.Collections.Generic;

	using System.Windows.Forms;

	using System.Data.SqlClient;
	using Microsoft.VisualBasic.Compatibility.VB6;

	using ChequePrinting.Classes;
	using ChequePrinting.Reports;
	using ChequePrinting.Reports.Master;
	using CrystalDecisions.Windows.Forms;


	public partial class RptDialog : System.Windows.Forms.Form
	{

		#region "Private Methods"

		/// <summary>
		/// Runs on the calling thread and sets each value on the UI thread through Invoke, so
		/// the bar moves from 0 to 89 over about nine seconds.
		/// </summary>
		private void SetProgressBar()
		{
			for (int i = 0; i < 100; i++) {
				if (i == 90)
					break;
				// Invoke runs the delegate synchronously and waits for it, so the captured loop
				// variable i still holds the current value when the bar is set. Items[7] must be a
				// ToolStripProgressBar, or the as cast gives null and setting Value throws.
				this.Invoke((MethodInvoker)delegate { (global::ChequePrinting.Classes.J_Var.frmMain.stbMessage.Items[7] as ToolStripProgressBar).Value = i; });
				// Each pause blocks only the calling thread, for 100 ms between updates.
				System.Threading.Thread.Sleep(100);
			}

		}

		/// <summary>
		/// Runs SetProgressBar on the calling thread; only the value updates go to the UI thread.
		/// </summary>
		private void ThreadTask()
		{
			SetProgressBar();
		}


        #endregion

        #region " Load Grids "


        /// <summary>
        /// Builds the grid query and column layout for the chosen report and fills grdvDescription
        /// through J_PopulateGridView. Returns true when no exception occurs, including for enum
        /// values that match no case: the grid is then left untouched. Any exception is shown to
        /// the user and gives false.
        /// </summary>
        public bool LOADgrdvDescription(J_Reports enmReport)
		{
			try {
				// Stores the chosen report as an integer in the shared J_Var field before any
				// query runs, so code that reads J_pReportEnumIndex sees the current report even
				// if loading fails later.
				global::ChequePrinting.Classes.J_Var.J_pReportEnumIndex = (int)enmReport;

				// Each row describes one grid column, in the same order as the columns the query
				// selects: the ID first, then the account text. Several cases below declare their
				// own copies of this layout.
				string[,] strHeaderinfo = {{ "Account ID",
					"0",
					"",
					"R",
					"",
					"F",
					""
				}, {
					"Account",
					"600",
					"S",
					"",
					"",
					"T",
					"fill"
				}
			};


				// There is no default branch, so an unlisted report leaves strSQL and the grid as
				// they were.
				switch (enmReport) {
					#region "Cheque Issue Detail"
					case J_Reports.ChequeIssueRegister:
					{
						{
							// withBlock is just this, so withBlock.strSQL and strSQL are the same
							// field.
							var withBlock = this;
							// Only accounts that have at least one cheque book with
							// BLOCK_CHEQUE_BOOK = 0 are listed. DISTINCT collapses the repeats an
							// account gets from having several such books.
							withBlock.strSQL = "SELECT DISTINCT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK,       TRN_CHEQUE_BOOK_HEADER " + "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND " + "    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND " + "    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND " + "    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 AND " + "    MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex);
								// With no company chosen (index 0), the item data of that entry is
								// still appended. The always-false 1 = 2 then makes the query
								// return no rows. For example, index 0 gives "COMPANY_ID = <item
								// 0> AND 1 = 2", which yields an empty grid.
								if (!(this.cmbCombo1.SelectedIndex > 0))
									strSQL = strSQL + " AND 1 = 2 ";
							withBlock.strSQL += " ORDER BY MST_ACCOUNT.ACCOUNT_ID ";
						}

						grdvDescription.Visible = true;

						// cmbSearch is passed by ref, so the call may replace the form's cmbSearch
						// reference.
						rptService.J_PopulateGridView(grdvDescription, strSQL, strHeaderinfo, ref cmbSearch, true);
						// Ticks the select-all box once the grid is filled.
						chkSelectDeselect.Checked = true;

						break;
					}
					#endregion
					#region "Payee Wise Cehque Issue Register"
					case J_Reports.PayeeWiseChequeIssueRegister:
					{
						string[,] strPayeeHeaderinfo = {{ "Payee ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Payee Name",
							"600",
							"S",
							"",
							"",
							"T",
							"fill"
						}
					};
						// The joins reach MST_ACCOUNT through the cheque book detail and header,
						// so only payees that appear on a cheque are listed. DISTINCT removes the
						// repeats from payees on several cheques.
						strSQL = "SELECT DISTINCT MST_PAYEE.PAYEE_ID,        MST_PAYEE.PAYEE_NAME " + "FROM   (((MST_PAYEE INNER JOIN TRN_CHEQUE_BOOK_DETAIL        " + "ON MST_PAYEE.PAYEE_ID = TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID) " + "INNER JOIN TRN_CHEQUE_BOOK_HEADER        " + "ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + "INNER JOIN MST_ACCOUNT        " + "ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) ";
							// The account filter is nested inside the company filter. For example,
							// company index 0 with account index 3 adds no WHERE at all, and every
							// payee is listed.
							if ((cmbCombo1.SelectedIndex > 0)) {
								var withBlock1 = this;
								withBlock1.strSQL = strSQL + "WHERE MST_ACCOUNT.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";

								if ((cmbCombo2.SelectedIndex > 0)) {
									this.strSQL = strSQL + "AND MST_ACCOUNT.ACCOUNT_ID = " + Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex) + " ";
								}
							}

						// The trailing spaces left by each filter keep ORDER BY separated from the
						// last clause.
						strSQL = strSQL + "ORDER BY MST_PAYEE.PAYEE_NAME ";

						grdvDescription.Visible = true;
						rptService.J_PopulateGridView(grdvDescription, strSQL, strPayeeHeaderinfo, ref cmbSearch, true);
						break;
					}
					#endregion
					#region "Cheque Book Wise Summery(New)"
					case J_Reports.ChequeBookWiseSummary:
					{
						string[,] strAccHeaderinfo = {{ "Account ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Account",
							"600",
							"S",
							"",
							"",
							"T",
							"fill"
						}
					};

						{
							var withBlock2 = this;
							// Unlike the cheque issue case, there is no join to cheque books here,
							// so every account of the chosen company is listed, with or without
							// books.
							withBlock2.strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,    " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,        MST_COMPANY,        MST_BANK " + "WHERE  MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID AND " + "    MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID AND " + "    MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
								if (!(this.cmbCombo1.SelectedIndex > 0))
									strSQL = strSQL + "AND 1 = 2 ";
							// Rows are sorted by company first, but with the single-company filter
							// this effectively orders by account ID.
							withBlock2.strSQL += " ORDER BY MST_COMPANY.COMPANY_ID, " + "        MST_ACCOUNT.ACCOUNT_ID";
						}

						grdvDescription.Visible = true;
						rptService.J_PopulateGridView(grdvDescription, strSQL, strAccHeaderinfo, ref cmbSearch, true);
						chkSelectDeselect.Checked = true;
						break;
					}
					#endregion
					#region "List of Cancelled Cheques(New)"
					case J_Reports.ListOfCancelledCheques:
					{
						string[,] strAccHeaderinfo = {{ "Account ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Account",
							"600",
							"S",
							"",
							"",
							"T",
							"fill"
						}
					};

						{
							var withBlock3 = this;
							// No ORDER BY is appended in this case, so row order is left to the
							// database.
							withBlock3.strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,        " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,        MST_COMPANY,        MST_BANK " + "WHERE  MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID AND " + "    MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID AND " + "    MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
								// There is no trailing space after 1 = 2, which is harmless here
								// only because nothing is appended afterwards.
								if (!(this.cmbCombo1.SelectedIndex > 0))
									strSQL = strSQL + "AND 1 = 2";
						}

						grdvDescription.Visible = true;
						rptService.J_PopulateGridView(grdvDescription, strSQL, strAccHeaderinfo, ref cmbSearch, true);
						chkSelectDeselect.Checked = true;
						break;
					}
					#endregion
					#region "List Of Manual Cheques(New)"
					case J_Reports.ListofManualCheques:
					{
						string[,] strAccHeaderinfo = {{ "Account ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Account",
							"600",
							"S",
							"",
							"",
							"T",
							"fill"
						}
					};


						{
							var withBlock4 = this;
							// Same account query as the cancelled-cheques case, again without an
							// ORDER BY.
							withBlock4.strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,        " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,        MST_COMPANY,        MST_BANK " + "WHERE  MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID AND " + "    MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID AND " + "    MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
								if (!(this.cmbCombo1.SelectedIndex > 0))
									strSQL = strSQL + "AND 1 = 2";
						}

						grdvDescription.Visible = true;
						rptService.J_PopulateGridView(grdvDescription, strSQL, strAccHeaderinfo, ref cmbSearch, true);
						chkSelectDeselect.Checked = true;
						break;
					}
					#endregion
					#region "List Of Post Dated Cheques(New)"
					case J_Reports.ListofPostdatedCheques:
					{
						string[,] strAccHeaderinfo = {{ "Account ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Account",
							"600",
							"S",
							"",
							"",
							"T",
							"fill"
						}
					};
						{
							var withBlock5 = this;
							// Same account query again; the report enum alone tells these three
							// cases apart.
							withBlock5.strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,        " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,        MST_COMPANY,        MST_BANK " + "WHERE  MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID AND " + "    MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID AND " + "    MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
								if (!(this.cmbCombo1.SelectedIndex > 0))
									strSQL = strSQL + "AND 1 = 2";
						}

						grdvDescription.Visible = true;
						rptService.J_PopulateGridView(grdvDescription, strSQL, strAccHeaderinfo, ref cmbSearch, true);
						chkSelectDeselect.Checked = true;
						break;
					}
					#endregion
					#region "Cheque Book Wise Detail(New)"
					case J_Reports.ChequeBookWiseDetail:
					{
						// Six layout rows match the six selected columns: header ID, account,
						// entry date, cheque range, number of cheques and empty leaves.
						string[,] strChqBkHeaderinfo = {{ "Cheque Header ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Account",
							"300",
							"S",
							"",
							"",
							"T",
							""
						}, {
							"Date",
							"80",
							"S",
							"",
							"",
							"T",
							"fill"
						}, {
							"Cheque Nos.",
							"100",
							"S",
							"",
							"",
							"T",
							"fill"
						}, {
							"No of Leaves",
							"20",
							"",
							"",
							"",
							"",
							"fill"
						}, {
							"Unused",
							"20",
							"",
							"",
							"",
							"",
							"fill"
						}
					};

						{
							var withBlock6 = this;
							// The range is the first and last cheque number, each padded to six
							// digits. For example, a start of 100 with 25 cheques gives 100 + 25 -
							// 1 = 124, shown as "000100 - 000124".
							withBlock6.strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID,        " + CP.T_pACCOUNT_STRING + ",       " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_BOOK_ENTRY_DATE, " + "        FORMAT(TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO,'000000') + ' - ' + " + "       FORMAT((TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO + TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES -1),'000000')  AS CHEQUE_RANGE, " + "       TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES, " + "       TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES " + "FROM   MST_ACCOUNT, " + "       MST_COMPANY, " + "       MST_BANK, " + "       TRN_CHEQUE_BOOK_HEADER " + "WHERE  TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID AND " + "    MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID AND " + "    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND " + "    MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
								if (!(this.cmbCombo1.SelectedIndex > 0))
									strSQL = strSQL + "AND 1 = 2 ";
							// Newest cheque books come first; the header ID breaks ties between
							// books entered on the same date.
							withBlock6.strSQL += "ORDER BY TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE DESC, " + "TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID DESC";
						}

						// The select-all box is not ticked for this report, unlike the account
						// lists.
						grdvDescription.Visible = true;
						rptService.J_PopulateGridView(grdvDescription, strSQL, strChqBkHeaderinfo, ref cmbSearch, true);
						break;

					}
					#endregion
					#region "Payee Batch List Detail"
					case J_Reports.ListBatchSummaryDetail:
					{
						string[,] strPayeeHeaderinfo = {{ "Payee ID",
							"0",
							"",
							"R",
							"",
							"F",
							""
						}, {
							"Payee",
							"600",
							"S",
							"",
							"",
							"T",
							"fill"
						}
					};

						// Payees come from batch detail rows, not cheques. DISTINCT removes the
						// repeats from payees that appear several times in the batch data.
						strSQL = "SELECT DISTINCT MST_PAYEE.PAYEE_ID,        MST_PAYEE.PAYEE_NAME " + "FROM   (MST_PAYEE INNER JOIN TRN_BATCH_DETAIL        " + "ON MST_PAYEE.PAYEE_ID = TRN_BATCH_DETAIL.PAYEE_ID) ";
							// Here cmbCombo1 holds batch headers, not companies. With no batch
							// chosen, there is no WHERE and every payee with a batch detail row is
							// listed.
							if (cmbCombo1.SelectedIndex > 0) {
								this.strSQL = strSQL + "WHERE TRN_BATCH_DETAIL.BATCH_HEADER_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
							}

						this.strSQL = strSQL + "ORDER BY MST_PAYEE.PAYEE_NAME ";

						// Unlike the other cases, Visible is not set here, so the grid keeps
						// whatever visibility it already had.
						rptService.J_PopulateGridView(grdvDescription, strSQL, strPayeeHeaderinfo, ref cmbSearch, true);
						chkSelectDeselect.Checked = true;


						break;
					}
					#endregion
				}
				return true;
			} catch (System.Exception ex) {
				// The exception message is shown to the user, and the false return lets the caller
				// tell a failed load from a good one.
				cmnService.J_UserMessage(ex.Message);
				return false;
			}
        }


        #endregion

        #region " Print Report Methods "

        /// <summary>
        /// Builds the account list query, optionally for one company, and previews it through the
        /// crAccountDetailsList report.
        /// </summary>
        public void PrintAccountDetailsList()
		{
			// The LEFT JOIN keeps accounts that have no account type, with an empty type
			// description. The INNER JOINs drop accounts whose company or bank row is missing.
			strSQL = "SELECT MST_COMPANY.COMPANY_ID             AS COMPANY_ID,       " + "MST_COMPANY.COMPANY_NAME           AS COMPANY_NAME,       " + "MST_COMPANY.COMPANY_SHORT_NAME     AS COMPANY_SHORT_NAME,       " + "MST_COMPANY.NO_OF_ACCOUNTS         AS NO_OF_ACCOUNTS,       " + "MST_ACCOUNT.ACCOUNT_ID             AS ACCOUNT_ID,       " + "MST_ACCOUNT.ACCOUNT_NUMBER         AS ACCOUNT_NUMBER,       " + "MST_ACCOUNT.BRANCH_NAME            AS BRANCH_NAME,       " + "MST_ACCOUNT.BRANCH_SHORT_NAME      AS BRANCH_SHORT_NAME,       " + "MST_ACCOUNT.REMARKS                AS REMARKS,       " + "MST_ACCOUNT.ACCOUNT_TYPE_ID        AS ACCOUNT_TYPE_ID,       " + "MST_ACCOUNT_TYPE.ACCOUNT_TYPE_DESC AS ACCOUNT_TYPE_DESC,       " + "MST_ACCOUNT.BANK_ID                AS BANK_ID,       " + "MST_BANK.BANK_NAME                 AS BANK_NAME,       " + "MST_BANK.BANK_SHORT_NAME           AS BANK_SHORT_NAME " + "FROM  (((MST_COMPANY INNER JOIN MST_ACCOUNT        " + "ON MST_ACCOUNT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " + "LEFT JOIN MST_ACCOUNT_TYPE        " + "ON MST_ACCOUNT.ACCOUNT_TYPE_ID = MST_ACCOUNT_TYPE.ACCOUNT_TYPE_ID) " + "INNER JOIN MST_BANK        " + "ON MST_ACCOUNT.BANK_ID = MST_BANK.BANK_ID) ";
				// With no company chosen, every company's accounts are listed.
				if (cmbCombo1.SelectedIndex > 0) {
					this.strSQL = strSQL + "WHERE MST_COMPANY.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
				}

			strSQL = strSQL + "ORDER BY MST_COMPANY.COMPANY_NAME, " + "MST_ACCOUNT.ACCOUNT_NUMBER, " + "MST_ACCOUNT.ACCOUNT_ID";

			var rptDoc = new crAccountDetailsList();
			// The report object goes into the shared rptcls field first, because J_PreviewReport
			// takes that field by ref.
			rptcls = rptDoc;
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
		}


        /// <summary>
        /// Lists the payees that appear on cheques, optionally with their address fields, and
        /// previews them through crPayeeDetailsList.
        /// </summary>
        public void PrintPayeeDetailsList()
		{
			// DISTINCT is needed because the joins to cheque detail rows would otherwise repeat a
			// payee once per cheque.
			strSQL = "SELECT  DISTINCT MST_PAYEE.PAYEE_ID              AS PAYEE_ID,             " + "MST_PAYEE.PAYEE_NAME            AS PAYEE_NAME,             " + "MST_PAYEE.PAYEE_DISPLAY_NAME    AS PAYEE_DISPLAY_NAME,             " + "MST_PAYEE.AC_PAYEE_DEFAULT_FLAG AS PAYEE_DEFAULT_FLAG,";
			// chkBox2 decides whether the real address columns are read.
			if (chkBox2.Checked) {
				strSQL = strSQL + "MST_PAYEE.ADDRESS1         AS ADDRESS1,             " + "MST_PAYEE.ADDRESS2              AS ADDRESS2,             " + "MST_PAYEE.ADDRESS3              AS ADDRESS3,             " + "MST_PAYEE.CITY                  AS CITY,             " + "MST_PAYEE.STATE_NAME            AS STATE_NAME,             " + "MST_PAYEE.PIN                   AS PIN,             " + "1                               AS ADDRESS_TRUE,";
			} else {
				// When addresses are off, empty strings and ADDRESS_TRUE = 0 keep the same column
				// names and count. This lets one report layout bind either way.
				strSQL = strSQL + "''         AS ADDRESS1,             " + "''              AS ADDRESS2,             " + "''              AS ADDRESS3,             " + "''              AS CITY,             " + "''              AS STATE_NAME,             " + "''              AS PIN,             " + "0               AS ADDRESS_TRUE,";
			}

			// The clause before this one ends in a comma, so REMARKS continues the same column
			// list.
			strSQL = strSQL + "MST_PAYEE.REMARKS              AS REMARKS,             " + "MST_PAYEE.HIDE                  AS HIDE      " + "FROM   (((MST_PAYEE INNER JOIN TRN_CHEQUE_BOOK_DETAIL              " + "ON MST_PAYEE.PAYEE_ID = TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID) " + "INNER JOIN TRN_CHEQUE_BOOK_HEADER              " + "ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID) " + "INNER JOIN MST_ACCOUNT              " + "ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID = MST_ACCOUNT.ACCOUNT_ID) ";
				// The company filter applies through the cheque book's account, not through any
				// field on the payee.
				if (cmbCombo1.SelectedIndex > 0) {
					this.strSQL = strSQL + "WHERE MST_ACCOUNT.COMPANY_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
				}

			strSQL = strSQL + "ORDER BY MST_PAYEE.PAYEE_NAME, " + "MST_PAYEE.PAYEE_ID";

			var rptDoc = new crPayeeDetailsList();
			rptcls = rptDoc;
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
		}


        /// <summary>
        /// Lists every payee and amount per batch, optionally breaking pages per batch, and
        /// previews them through crPayeeBatchListDetails.
        /// </summary>
        public void PrintPayeeBatchListDetails()
		{
			// Set to 1 when chkBox11 is ticked. It goes into the query as a literal PAGE_BREAK
			// column, for example "1 AS PAGE_BREAK", repeated on every row.
			int groupByBatchHeader = 0;

			if (chkBox11.Checked)
				groupByBatchHeader = 1;

			// Only headers of TYPE 'B' are read. The LEFT JOINs keep a header with no detail rows
			// as one row with empty payee and amount fields.
			strSQL = "SELECT   TRN_BATCH_HEADER.BATCH_HEADER_ID         AS BATCH_HEADER_ID,              " + "TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER,              " + "MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME,              " + "TRN_BATCH_DETAIL.BATCH_DETAIL_ID         AS BATCH_DETAIL_ID,              " + "MST_PAYEE.PAYEE_NAME                     AS PAYEE_NAME,              " + "TRN_BATCH_DETAIL.CHEQUE_AMOUNT           AS CHEQUE_AMOUNT,              " + groupByBatchHeader + "                     AS PAGE_BREAK " + "FROM    (((TRN_BATCH_HEADER LEFT JOIN TRN_BATCH_DETAIL               " + "ON TRN_BATCH_HEADER.BATCH_HEADER_ID = TRN_BATCH_DETAIL.BATCH_HEADER_ID)               " + "LEFT JOIN MST_COMPANY               " + "ON TRN_BATCH_HEADER.COMPANY_ID      = MST_COMPANY.COMPANY_ID)               " + "LEFT JOIN MST_PAYEE               " + "ON TRN_BATCH_DETAIL.PAYEE_ID        = MST_PAYEE.PAYEE_ID) " + "WHERE    TRN_BATCH_HEADER.TYPE = 'B' ";
				// cmbCombo1 holds batch headers here; index 0 lists all type 'B' batches.
				if (cmbCombo1.SelectedIndex > 0) {
					this.strSQL = strSQL + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
				}

			strSQL = strSQL + "ORDER BY TRN_BATCH_HEADER.BATCH_HEADER_ID, " + "TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER," + "MST_PAYEE.PAYEE_NAME";

			crPayeeBatchListDetails rptDoc = new crPayeeBatchListDetails();
			rptcls = rptDoc;
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
		}


        /// <summary>
        /// Counts payee rows per batch and previews the totals through crPayeeBatchListSummary.
        /// </summary>
        public void PrintPayeeBatchListSummary()
		{
			// COUNT on the detail ID skips the nulls from the LEFT JOIN. A batch with no detail
			// rows therefore counts 0, not 1, while a batch with three detail rows counts 3.
			strSQL = "SELECT   TRN_BATCH_HEADER.BATCH_HEADER_ID         AS BATCH_HEADER_ID,              " + "TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER AS BATCH_HEADER_IDENTIFIER,              " + "MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME,              " + "COUNT(TRN_BATCH_DETAIL.BATCH_DETAIL_ID)  AS COUNT_PAYEE " + "FROM    ((TRN_BATCH_HEADER LEFT JOIN TRN_BATCH_DETAIL               " + "ON TRN_BATCH_HEADER.BATCH_HEADER_ID = TRN_BATCH_DETAIL.BATCH_HEADER_ID)               " + "LEFT JOIN MST_COMPANY               " + "ON TRN_BATCH_HEADER.COMPANY_ID = MST_COMPANY.COMPANY_ID) " + "WHERE    TRN_BATCH_HEADER.TYPE = 'B' ";
				if (cmbCombo1.SelectedIndex > 0) {
					this.strSQL = strSQL + "AND TRN_BATCH_HEADER.BATCH_HEADER_ID = " + Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex) + " ";
				}

			// The GROUP BY must list every selected column that is not aggregated. Adding a column
			// to the SELECT means adding it here too.
			strSQL = strSQL + "GROUP BY TRN_BATCH_HEADER.BATCH_HEADER_ID, " + "    TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER, " + "    MST_COMPANY.COMPANY_NAME " + " " + "ORDER BY TRN_BATCH_HEADER.BATCH_HEADER_ID, " + "TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER," + "MST_COMPANY.COMPANY_NAME";

			crPayeeBatchListSummary rptDoc = new crPayeeBatchListSummary();
			rptcls = rptDoc;
			rptService.J_PreviewReport(ref rptcls, this, strSQL);
		}

        #endregion

    }

}
