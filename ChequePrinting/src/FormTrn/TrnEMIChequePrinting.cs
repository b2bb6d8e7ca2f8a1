/*
 * Drives a multi-step form for printing EMI cheques and restores any work left queued from an
 * earlier session. On load, pending EMI rows in the temporary cheque print table take priority:
 * the form reselects the account and cheque book on the second tab and reloads the detail grid.
 * Failing that, a batch in TRN_EMI_STACK_PRINT is shown as a read-only summary on the first tab.
 * Otherwise a blank entry area opens. The empty-queue handler relies on lngBATCH_HEADER_ID, which
 * load sets, and deletes the queue inside one transaction.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using JAYA.VB;
using ChequePrinting.Classes;

using CrystalDecisions.CrystalReports.Engine;

using Excel = Microsoft.Office.Interop.Excel;

namespace ChequePrinting.FormTrn
{
	public partial class TrnEMIChequePrinting : Form
	{
		#region "Controls"

		public System.Windows.Forms.Label lblSearchMode;
		public System.Windows.Forms.Panel pnlHeader;
		public System.Windows.Forms.Panel pnlTitle;
		public System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.TabControl tbcBatchPrinting;
		private System.Windows.Forms.TabPage tbpPage1;
		private System.Windows.Forms.TabPage tbpPage2;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.GroupBox grpLoadButtons;
		private System.Windows.Forms.Button btnEmptyQueue;
		public System.Windows.Forms.Button BtnExit;
		public System.Windows.Forms.Button btnProceedtoPrint;
		private System.Windows.Forms.GroupBox grpFooterMessage;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblNotPrinted;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblDamaged;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblPrinted;
		private System.Windows.Forms.Label lblTotalCheques;
		private System.Windows.Forms.MaskedTextBox mskChequeDate;
		private System.Windows.Forms.TextBox txtSetGridText;
		private AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxgrdDetails;
		private System.Windows.Forms.Panel pnlViewPreviouslyPrintedCheques;
		private System.Windows.Forms.Panel panel4;
		public DGControl.DGControl ViewGridLoadedRecords;
		internal System.Windows.Forms.Button btnCloseViewLoadedRecords;
		public System.Windows.Forms.GroupBox grpPrintButtons;
		public System.Windows.Forms.Button btnExitPrint;
		private System.Windows.Forms.Button BtnSave;
		private System.Windows.Forms.Button btnPrintPreview;
		private System.Windows.Forms.GroupBox grpHeader;
		private System.Windows.Forms.LinkLabel lnkPreviouslyPrintedCheques;
		private System.Windows.Forms.LinkLabel lnkViewIssuedCheques;
		private System.Windows.Forms.ComboBox cmbAccount;
		private System.Windows.Forms.Label lblChequeLeavesAvailable;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel pnlDivider;
		private System.Windows.Forms.ComboBox cmbStartingChequeNo;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Panel pnlFooter;
		public System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.ErrorProvider ErrProvider;
		private System.Windows.Forms.CheckBox chkAccountPayee;
		private System.Windows.Forms.ComboBox cmbConfirm;
		private System.Windows.Forms.GroupBox grpConfirm;
		private System.Windows.Forms.Label lblConfirmMessage;
		private System.Windows.Forms.TextBox txtShowChequeBookId;
		private System.Windows.Forms.TextBox txtShowAccount;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblHideTabs;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TextBox txtChequesforPrintingPrint;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtInQueuePrint;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtAlreadyPrintedPrint;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label lblBatchDisplayPrint;
		public System.Windows.Forms.Button btnBackToBatch;
		private System.Windows.Forms.Button btnCalculator;
		private System.Windows.Forms.GroupBox grpEntry;
		private System.Windows.Forms.CheckBox chkAcPayee;
		private System.Windows.Forms.Label lblNewPayee;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPayeeName;
		private System.Windows.Forms.ComboBox cmbInterval;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtNoOfCheques;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtInstallmentAmount;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.MaskedTextBox mskStartDate;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtPurposeEMI;
		private System.Windows.Forms.ListBox lstHelp;
		private System.Windows.Forms.Button btnViewChequeDesign;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox grpShowSummary;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TextBox txtInQueue;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtAlreadyPrinted;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtTotalRecords;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label lblPurpose;
		private System.Windows.Forms.Label lblPayee;
		private System.Windows.Forms.Label lblEMIMessage;
		private System.Windows.Forms.Label lblPrintTotalValue;
		private System.Windows.Forms.ComboBox cmbAccountHolder;
		private System.Windows.Forms.Label State;
		private System.Windows.Forms.Button btnRePrint;
		private System.Windows.Forms.ErrorProvider Reprint;
		private System.Windows.Forms.Timer tmrLoginRefresh;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region "Global Declarations"
		
		/// <summary>
		/// Service objects shared by every handler; dmlService runs the SQL, readers and the
		/// transaction used when the queue is emptied.
		/// </summary>
		DMLService dmlService = new DMLService();
		CommonService cmnService = new CommonService();
		DateService dtService = new DateService();
		ChequePrinting.Classes.CP ChequePrinting = new ChequePrinting.Classes.CP();
		JAYA.VB.JVBCommon mainVB = new JAYA.VB.JVBCommon();
		ToolTip ToolTip = new ToolTip();
		ToolTip ToolTip1 = new ToolTip();
		DataSet dsetGridClone = new DataSet();
        long lngSearchId;
		string strSQL;
		string strQuery;
		string strOrderBy;
		string strCheckFields;
		string strFilterRecords;
		string strTempMode;
		bool blnChecked;
		bool blnTextBox;
		bool blnMaskEditBox;
		bool blnButton;
		string[,] strArray;

		string[,] strMatrix = null;
		string[] strVariables = new string[10];
		/// <summary>
		/// Cleared while load fills the entry fields from a queued batch and set back to true once
		/// they are filled.
		/// </summary>
		bool blnModify = true;
		long lngLogHeaderId = 0;
		bool blnSearchAll = false;		
		bool blnSearchGridAll = false;		
		int intTempGridPosition = 0;
		int intTempViewGridPosition = 0;
		string strExcelPath ="";
		bool blnShowAccountHelp = true;
		bool blnShowPayeeHelp = true;
		bool blnShowChequeBookHelp = true;
		bool blnShowCompanyNameHelp = true;
		bool blnCancelPressed = false;
		bool blnLoopExit = true;
		bool blnChequeBookIdExit = true;
		string strCursorPosition = "";
		long lngChequeDesignId = 0;
		int lngBatchGridColumns = 6;
		int lngDetailGridColumns = 12;
		int intDetailGridHeight = 379;
		int intNoCancelData = 0;
		int intPrinted = 0;
		int intNotPrinted = 0;
		int intDamaged = 0;
		string strPayeeListWorksheet = "Payee List" ;
		long lngLoadedNoBatch = 0;
		long lngNoExcel = 0;
		string strErrorMessage = "";
		string strErrorWorksheetName = "Validation Error" ;
		string strNewPayeeWorkSheetName = "New Payees Found" ;
		/// <summary>
		/// Batch id read from TRN_EMI_STACK_PRINT during load; any value not above zero means no
		/// batch is queued, and btnEmptyQueue_Click uses it to pick the header and detail rows to
		/// delete.
		/// </summary>
		long lngBATCH_HEADER_ID = 0 ;
		/// <summary>
		/// COMPANY_ID of the queued batch; it stays 0 when no batch is queued, so the account list
		/// built in load then filters on COMPANY_ID = 0.
		/// </summary>
		long lngAccountHolderID = 0 ; 
		/// <summary>
		/// Held false while setTextBoxInGrid runs during restoration and set to true right after.
		/// </summary>
		bool blncmbConfirmVisible = false;

		#endregion

        #region "Constructors & Destructors"
        public TrnEMIChequePrinting()
        {
            InitializeComponent();
        }
        #endregion

		#region "Procedures"

		/// <summary>
		/// Picks one of three start states in order: pending temporary EMI rows, then a queued
		/// batch, then a fresh entry area. Each restoring branch returns early so later branches
		/// are skipped.
		/// </summary>
		private void TrnBatchPrinting_Load(System.Object sender, System.EventArgs e)
		{
			IDataReader dr = null ;
			
			try
			{
				GC.Collect();

				lblTitle.Text = "Print EMI Cheques";
				lblMode.Text = "Step 1 of 3";
				lblSearchMode.Text = "EMI Cheques";
				ChequePrinting.GetSetup();

				txtPayeeName.MaxLength = CP.T_pMaxLengthPayeeName ;
				
				//For BatchHeaderID
				strSQL = " SELECT DISTINCT BATCH_HEADER_ID FROM TRN_EMI_STACK_PRINT ";

				// DISTINCT can return several ids, but the scalar call keeps only the first row's
				// value, so only one queued batch is restored.
				lngBATCH_HEADER_ID = (cmnService.J_ReturnInt32Value((System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)))));
				
				// Looked up only for a positive batch id, because the company filter for the
				// account list below depends on it.
				if (lngBATCH_HEADER_ID >0 )
					lngAccountHolderID = (cmnService.J_ReturnInt32Value((System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_ID FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID )))));
						
				CalSummaryRecords();

				// The table's existence is checked before it is queried, so a missing table falls
				// through to the queue and entry branches instead of raising a SQL error.
				if (dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_CHEQUE_PRINT)) 
				{
					// Counts rows that carry an EMI id, are not yet stacked (STACK_ID = 0) and are
					// not flagged incomplete; the same filter selects the cheque book below.
					strSQL = " SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID > 0 AND STACK_ID = 0 AND INCOMPLETE_FLAG = 0";
					// The second tab opens either when the default-module setting is exactly
					// "CHEQUE EMI PRINT" or when at least one such pending row exists.
					if (CP.T_pLoadDefaultModule == "CHEQUE EMI PRINT" || cmnService.J_ReturnInt32Value((System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))>0)
					{
						tbcBatchPrinting.SelectedTab = tbpPage2;

						// Fills the account combo with the queued batch's company accounts,
						// leaving out blocked accounts, sorted by company, bank, account number
						// and branch.
						strSQL = " SELECT MST_ACCOUNT.ACCOUNT_ID,       "; 
						strSQL = strSQL + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK " ;
						strSQL = strSQL + " WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " ;
						strSQL = strSQL + " AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " ;
						strSQL = strSQL + " AND    MST_COMPANY.COMPANY_ID      = " +  lngAccountHolderID ;
						strSQL = strSQL + " AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0";
						strSQL = strSQL + " ORDER BY MST_COMPANY.COMPANY_SHORT_NAME," ;
						strSQL = strSQL + "        MST_BANK.BANK_SHORT_NAME," ;
						strSQL = strSQL + "        MST_ACCOUNT.ACCOUNT_NUMBER," ;
						strSQL = strSQL + "        MST_ACCOUNT.BRANCH_SHORT_NAME" ;
						 
						dmlService.J_PopulateComboBox(strSQL,ref cmbAccount,J_ComboBoxSelectedIndex.YES);

						// Cheque book header of the first pending row; the scalar keeps only the
						// first row, so the rows are taken to share one cheque book.
						long lngChequeHeaderId = cmnService.J_ReturnInt32Value((System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_BOOK_HEADER_ID FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID > 0 AND STACK_ID = 0 AND INCOMPLETE_FLAG = 0"))));
						// Looks up the account text for that cheque book, provided neither the
						// account nor the book is blocked; no row means no restoration on this
						// tab.
						strSQL = " SELECT MST_ACCOUNT.ACCOUNT_ID,       "; 
						strSQL = strSQL + CP.T_pACCOUNT_STRING + " FROM    MST_ACCOUNT,       MST_COMPANY,       MST_BANK,       TRN_CHEQUE_BOOK_HEADER";
						strSQL = strSQL + " WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " ;
						strSQL = strSQL + " AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " ;
						strSQL = strSQL + " AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " ;
						strSQL = strSQL + " AND    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0";
						strSQL = strSQL + " AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0";
						strSQL = strSQL + " AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + lngChequeHeaderId;
						 
						dr = dmlService.J_ExecSqlReturnReader(strSQL);

						// A null reader ends load at once, so neither the queue summary nor the
						// blank entry area is set up.
						if (dr == null)
							return ;

						// The body returns on the first row, so at most one row is handled; the
						// Close and Dispose after the loop run only when the reader returned no
						// rows.
						while (dr.Read())
						{
							blnShowCompanyNameHelp = false;
							// Setting Text should select the matching item, which the
							// SelectedIndex read below depends on to find the account id.
							cmbAccount.Text = System.Convert.ToString(dr["ACCOUNT"]);
							blnShowCompanyNameHelp = true;

							// The reader is closed here because the body never reads from it again
							// before returning.
							dr.Close();
							dr.Dispose();

							// Lists the account's unblocked books that still have empty leaves;
							// each entry reads as the starting number padded to six digits plus
							// the entry date, e.g. 1234 gives "001234 - " followed by the
							// formatted date.
							strSQL = " SELECT CHEQUE_HEADER_ID,       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR("; 
							strSQL = strSQL + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO ";
							strSQL = strSQL + " FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " ;
							strSQL = strSQL + System.Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex));
							strSQL = strSQL + " AND    EMPTY_LEAVES > 0";
							strSQL = strSQL + " AND    BLOCK_CHEQUE_BOOK = 0";
							strSQL = strSQL + " ORDER BY CHEQUE_HEADER_ID " ;
							
							dmlService.J_PopulateComboBox(strSQL,ref cmbStartingChequeNo,J_ComboBoxSelectedIndex.YES);
							
							// Restores the grid only when the combo has two or more items; with
							// fewer, focus still moves to Save and load returns.
							if (!(cmbStartingChequeNo.Items.Count<2))
							{
								LoadDetailGrid(lngChequeHeaderId);																
								
								// Rebuilds the display text in the same format as the list so the
								// combo Text matches an existing item for that cheque book.
								strSQL = " SELECT FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR("; 
								strSQL = strSQL + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO ";
								strSQL = strSQL + " FROM   TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + lngChequeHeaderId ;
		
								cmbStartingChequeNo.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

								ClearControls();
								// The flag is held false while the grid's text box is placed on
								// column 8, then set back once Save has focus.
								blncmbConfirmVisible = false;
								flxgrdDetails.Col = 8;
                                
								setTextBoxInGrid();
								BtnSave.Select();	
								blncmbConfirmVisible = true;

							}

							
							// Reached whether or not the grid was restored; the return skips the
							// queue and entry branches below.
							BtnSave.Focus();

							return ;
						}
						dr.Close();
						dr.Dispose();
					}
				}
	
				// A batch is still queued, so its entry values are reloaded and shown read-only
				// alongside the summary.
				if (lngBATCH_HEADER_ID > 0)
				{
					tbcBatchPrinting.SelectedTab = tbpPage1;
					
					blnModify = false;

					ClearControls();

					txtPurposeEMI.Text =System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_HEADER_IDENTIFIER FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));

					// The cheque count is the number of queued rows; the amount comes from the
					// first row and is shown with two decimals, e.g. 2500 becomes "2500.00".
					txtNoOfCheques.Text =System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));
					txtInstallmentAmount.Text = string.Format("{0:0.00}", (cmnService.J_ReturnDoubleValue(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_AMOUNT FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID)))));

					// TOP 1 without ORDER BY, so the start date is whichever row the database
					// returns first.
					mskStartDate.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TOP 1 CHEQUE_DATE FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));

					cmbInterval.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_INTERVAL FROM TRN_EMI_STACK_PRINT WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));

					txtPayeeName.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_PAYEE.PAYEE_NAME FROM MST_PAYEE,TRN_EMI_STACK_PRINT WHERE MST_PAYEE.PAYEE_ID = TRN_EMI_STACK_PRINT.PAYEE_ID AND TRN_EMI_STACK_PRINT.BATCH_HEADER_ID = " + lngBATCH_HEADER_ID));
					// The payee name is passed through J_ReplaceQuote before being embedded in the
					// SQL; A/c payee is ticked only when the flag reads "1", and any other result,
					// including no matching payee, leaves it unticked.
					if(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT AC_PAYEE_DEFAULT_FLAG FROM MST_PAYEE WHERE PAYEE_NAME ='"+ cmnService.J_ReplaceQuote(txtPayeeName.Text) +"'")) == "1")
						chkAcPayee.Checked = true;
					else
						chkAcPayee.Checked = false;

				    lblEMIMessage.Text =     "The data is in queue for printing and the status is as under :- ";
					lblPurpose.Text = txtPurposeEMI.Text ;
					// The Account Holder caption shows BATCH_HEADER_IDENTIFIER, the same column
					// that fills the purpose field above.
					lblPayee.Text = "Account Holder : " +System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_HEADER_IDENTIFIER FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID= " + lngBATCH_HEADER_ID));
					lblPayee.Text = lblPayee.Text + " | Payee : " + txtPayeeName.Text ;
				

					grpEntry.Visible = false ;
					lblEMIMessage.Visible = true;
					grpShowSummary.Visible = true;
					blnModify = true;
					// The summary is recalculated after the fields are filled and before the entry
					// area is made read-only.
					CalSummaryRecords();
					ReadOnlyEntryArea(true);
					return;

				}

				// No pending rows and no queued batch: a blank entry form with focus on the
				// purpose field.
				ClearControls();
				grpEntry.Visible = true;
				grpShowSummary.Visible = false;
				txtPurposeEMI.Select();
			}
			catch (Exception exp)
			{
				// On any error the message is shown and an open reader is closed so the connection
				// is not left holding it.
				cmnService.J_UserMessage(exp.Message);
				if (dr != null)
				{
					dr.Close();
					dr.Dispose();
				}
			}
		}

		/// <summary>
		/// Reloads setup on every activation, so a change to the all-caps setting takes effect
		/// without reopening the form: "Yes" forces upper case, and any other value gives normal
		/// casing.
		/// </summary>
		private void TrnEMIChequePrinting_Activated(object sender, System.EventArgs e)
		{
				ChequePrinting.GetSetup();
				if (CP.T_pPAYEE_NAME_ALL_CAPS == "Yes") 
				{
					txtPayeeName.CharacterCasing = CharacterCasing.Upper;
				} 
				else 
				{
					txtPayeeName.CharacterCasing = CharacterCasing.Normal;
				}
		}

		private void btnLoadRecordsBatch_Click(object sender, System.EventArgs e)
		{
			
		}		

		/// <summary>
		/// Clears the queued EMI batch after confirmation, then resets the form to the blank entry
		/// state.
		/// </summary>
		private void btnEmptyQueue_Click(object sender, System.EventArgs e)
		{
			// Any row with a positive batch id counts as queued data; without one, a message is
			// shown and nothing is deleted.
			if (!(dmlService.J_IsRecordExist(dmlService.J_pCommand,"TRN_EMI_STACK_PRINT"," BATCH_HEADER_ID > 0")))
			{
				cmnService.J_UserMessage("No data at queue");
				txtPurposeEMI.Select();
				return ;
			}
			
			if (cmnService.J_UserMessage("Do You want to empty the Queue?",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
				return ;

			Cursor =  Cursors.WaitCursor;

			// All deletes share one transaction, and the commit runs only after each statement
			// reports success.
			dmlService.J_BeginTransaction();
			
			// The batch header and detail rows are kept when any TRN_CHEQUE_BOOK_DETAIL row has
			// EMI_PRINT equal to this batch id; only the queue rows are removed then.
			if(!dmlService.J_IsRecordExist("TRN_CHEQUE_BOOK_DETAIL","EMI_PRINT = " + lngBATCH_HEADER_ID))
			{
				strSQL = " DELETE FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID;
				if (!dmlService.J_ExecSql(strSQL))
					return;

				strSQL = " DELETE FROM TRN_BATCH_DETAIL WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID;
				if (!dmlService.J_ExecSql(strSQL))
					return;
			}
			
			// No WHERE clause, so every row in TRN_EMI_STACK_PRINT is removed, not only those of
			// lngBATCH_HEADER_ID.
			strSQL = " DELETE FROM TRN_EMI_STACK_PRINT" ;
			if (!dmlService.J_ExecSql(strSQL))
				return;

			dmlService.J_Commit();

			// After the commit the entry area is unlocked and the summary is recalculated, now
			// with the queue empty.
			ClearControls();

			CalSummaryRecords();
			grpEntry.Visible = true;
			lblEMIMessage.Visible = false;
			grpShowSummary.Visible = false;
			ReadOnlyEntryArea(false);
			txtPurposeEMI.Select();
			
			Cursor =  Cursors.Default;
		}
		#endregion
    }
}
