/*
 * Runs the incomplete-cheques screen of the cheque printing program. On load it empties TEMP_PAYEE
 * and TEMP_CANCEL_CHEQUE_PRINT. It then either restores the account and cheque book of a print
 * left with INCOMPLETE_FLAG set in the temp print table, or, when exactly one cheque book still
 * has empty leaves, preselects that book and its account. Choosing an account fills the
 * cheque-book combo from TRN_CHEQUE_BOOK_HEADER and sets up a link based on how many cheques were
 * printed before; choosing a book loads the detail grid. Typing a company name, or pressing F1 in
 * the main entry box, fills a floating help list. blnShowCompanyNameHelp is cleared while code
 * sets the account text, so the change handlers skip their lookups during that time.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using ChequePrinting.Classes;
using JAYA.VB;
using System.Drawing;
using System.Management;

namespace ChequePrinting.FormTrn {    
	public partial class TrnIncompleteCheque : ChequePrinting.FormGen.GenForm {

		/// <summary>
		/// Key used by J_setGridPosition to put the ViewGrid cursor back on the row whose
		/// CHEQUE_HEADER_ID matches it after a failed edit or a refresh.
		/// </summary>
		long lngSearchId;
		string strSQL;
		string strQuery;
		/// <summary>
		/// strQuery, strFilterRecords and strOrderBy are joined with no separators by
		/// BtnRefresh_Click, so strQuery and any filter text must end in whitespace before the
		/// literal "order by".
		/// </summary>
		string strOrderBy;
		string strCheckFields;
		string strFilterRecords;
		string strTempMode;
		bool blnChecked;
		bool blnTextBox;
		bool blnMaskEditBox;
		bool blnButton;
		string[,] strArray;
		DMLService dmlService = new DMLService();
		CommonService cmnService = new CommonService();
		DateService dtService = new DateService();
		CP ChequePrinting = new CP();
		ToolTip ToolTip = new ToolTip();
        ToolTip ToolTip1 = new ToolTip();
		/// <summary>
		/// Holds the data set last returned by J_ShowDataInGrid; it is the source J_setGridPosition
		/// searches when repositioning ViewGrid, and it is cleared and replaced on each refresh.
		/// </summary>
		private System.Data.DataSet dsetGridClone = new System.Data.DataSet();
		private AxMSHierarchicalFlexGridLib.AxMSHFlexGrid flxgrdDetails;
		private JVBCommon mainVB = new JVBCommon();
		private System.Windows.Forms.MaskedTextBox mskEntryDate;
		private System.Windows.Forms.TextBox txtEndChequeNo;
		private System.Windows.Forms.TextBox txtNumberOfChequeLeaves;
		private System.Windows.Forms.TextBox txtSetGridText;
		private System.Windows.Forms.MaskedTextBox mskChequeDate;
        private System.Windows.Forms.ListBox lstHelp;
		private System.Windows.Forms.TextBox txtAccountNo;
		private System.Windows.Forms.TextBox txtChequeDesignIdentifier;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.TextBox txtNextAvailableChequeNo;
		private System.Windows.Forms.TextBox txtCompanyId;
		private System.Windows.Forms.TextBox txtBank;
		private System.Windows.Forms.TextBox txtChequeDesignIdentifierID;
		private System.Windows.Forms.ComboBox cmbConfirm;
        long lngChequeDesignId = 0;
        private System.Windows.Forms.GroupBox grpHeader;
		private System.Windows.Forms.ComboBox cmbAccount;
		private System.Windows.Forms.Label lblChequeLeavesAvailable;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel pnlDivider;
		private System.Windows.Forms.ComboBox cmbStartingChequeNo;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox grpConfirm;
		private System.Windows.Forms.TextBox txtShowAccount;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtShowChequeBookId;
		private System.Windows.Forms.Label lblConfirmMessage;
		private System.Windows.Forms.GroupBox grpFooterMessage;
		private System.Windows.Forms.Label lblTotalCheques;
		private System.Windows.Forms.Label lblPrinted;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDamaged;
        private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblNotPrinted;
		private System.Windows.Forms.Button btnPrintPreview;
		private System.Windows.Forms.CheckBox chkAccountPayee;
		private System.Windows.Forms.Panel pnlViewPreviouslyPrintedCheques;
		private System.Windows.Forms.Panel panel4;
		public DGControl.DGControl ViewGridLoadedRecords;
		internal System.Windows.Forms.Button btnCloseViewLoadedRecords;
		private System.Windows.Forms.LinkLabel lnkViewIssuedCheques;
		private System.Windows.Forms.LinkLabel lnkPreviouslyPrintedCheques;
		private System.Windows.Forms.Button btnViewChequeDesign;
		private System.Windows.Forms.Button btnCalculator;
		private System.Windows.Forms.Label lblPrintTotalValue;
		private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rbnPrint;
		private System.Windows.Forms.RadioButton rbnManual;
		private System.Windows.Forms.Button btnRePrint;
		private System.Windows.Forms.ErrorProvider Reprint;

		/// <summary>
		/// Passed as the column layout argument to J_ShowDataInGrid on refresh; it stays null
		/// unless something assigns it.
		/// </summary>
		string[,] strMatrix = null;
		string[] strVariables = new string[10];

		private bool blnModify = false;
		long lngLogHeaderId = 0;

        bool blnSearchAll = false;
        bool blnSearchGridAll = false;
        int intTempGridPosition = 0;
        string strGridQuery = "";
        string strGridSQL = "";
        string strGridOrderBy = "";
        string strGridSearch = "";

        /// <summary>
        /// Guard flags for the help lookups. In the handlers here, only blnShowCompanyNameHelp is
        /// read: when it is false, account selection, company-name typing and F1 help all return
        /// before querying.
        /// </summary>
        bool blnShowAccountHelp = true;
        bool blnShowPayeeHelp = true;
        bool blnShowChequeBookHelp = true;
        bool blnShowCompanyNameHelp = true;

        /// <summary>
        /// Set to true by Cancel so that code running a longer operation can notice the request and
        /// stop.
        /// </summary>
        bool blnCancelPressed = false;
        bool blnLoopExit = true;
        /// <summary>
        /// Held false while the cheque-book combo is being refilled and set back to true
        /// afterwards, so code that reads it can tell a programmatic refill from a user choice.
        /// </summary>
        bool blnChequeBookIdExit = true;

        string strCursorPosition = "";

        int lngDetailGridColumns = 13;
        int intDetailGridHeight = 397;

        int intNoCancelData = 0;
        int intPrinted = 0, intNotPrinted = 0, intDamaged = 0;

        int intViewPrevCheques = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cleared around the grid-cell setup during load and raised again once focus has moved to
        /// the Save button.
        /// </summary>
        private bool blncmbConfirmVisible = false;
        private System.Windows.Forms.Timer tmrLoginRefresh;
		
		public TrnIncompleteCheque() {
			// Required designer support //
			InitializeComponent();
		}

		/// <summary>
		/// Sets up the form for printing and then tries to preselect work in this order: a pending
		/// incomplete print first, then the only cheque book with empty leaves, and otherwise
		/// leaves the user on the account combo.
		/// </summary>
		private void TrnChequeEntry_Load(object sender, System.EventArgs e) {
            System.Data.IDataReader dtrIncomplete = null;
            try {
                System.GC.Collect();
                // J_StatusButton is given "Edit Mode" to set the toolbar state; the label is then
                // reused as a step indicator, and the buttons are adjusted further below.
                lblMode.Text = "Edit Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblMode.Text = "Step 1 of 2";
                lblSearchMode.Text = "Print Mode";

                BtnSave.Text = "&Print Cheques";
                BtnSave.Width = 200;
                BtnCancel.Visible = true;
                BtnDelete.Visible = true;
                BtnExit.Visible = true;
                BtnExit.Enabled = true;
                BtnExit.BackColor = Color.AliceBlue;
                BtnDelete.Enabled = false;
                BtnDelete.BackColor = Color.Silver;

                // Reloads the CP settings before anything reads CP values such as
                // T_pLoadDefaultModule or T_pViewPrintedCheques; Activated repeats this each time
                // the form regains focus.
                ChequePrinting.GetSetup();
                
                ControlVisible(true);
				ClearControls();

				lblTitle.Text = "Incomplete Cheques";
                

                // Both temp tables are emptied at the start of each session. If the second delete
                // fails, the form stops here with focus on the account combo.
                strSQL = "DELETE FROM TEMP_PAYEE";
                dmlService.J_ExecSql(strSQL);

                strSQL = "DELETE FROM TEMP_CANCEL_CHEQUE_PRINT";
                if (dmlService.J_ExecSql(strSQL) == false) {
                    cmbAccount.Select();
                    return;
                }

                // The incomplete-print check only runs when the temp print table exists, so a
                // missing table falls through to the single-book check.
                if (dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_CHEQUE_PRINT) == true) {
                    //Checking records in TEMP_CHEQUE_PRINT and getting total count where INCOMPLETE CHEQUE flag = 1
                    strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE INCOMPLETE_FLAG = " + (int)J_TriState.True;
                    // This branch is taken when the program's default module is "INCOMPLETE
                    // CHEQUE", or when at least one temp row has INCOMPLETE_FLAG equal to the True
                    // value.
                    if (CP.T_pLoadDefaultModule == "INCOMPLETE CHEQUE" ||
                        cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0) {
                        // The scalar query takes the cheque book header id from the first flagged
                        // temp row; that id both filters the account query and drives the grid
                        // load.
                        long lngChequeHeaderId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_BOOK_HEADER_ID FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE INCOMPLETE_FLAG = " + (int)J_TriState.True)));
                        // Finds the account that owns that cheque book. The book must not be
                        // blocked and the account must not be blocked, so a blocked book or
                        // account returns no rows and falls through to the single-book check.
                        strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID, " +
                            @"       " + CP.T_pACCOUNT_STRING + @" " +
                            @"FROM   MST_ACCOUNT, " +
                            @"       MST_COMPANY, " +
                            @"       MST_BANK, " +
                            @"       TRN_CHEQUE_BOOK_HEADER " +
                            @"WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                            @"AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                            @"AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                            @"AND    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = " + (int)J_TriState.False + " " +
                            @"AND    MST_ACCOUNT.BLOCK_ACCOUNT = " + (int)J_TriState.False + " " +
                            @"AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + (long)lngChequeHeaderId + " ";
                        dtrIncomplete = dmlService.J_ExecSqlReturnReader(strSQL);
                        if (dtrIncomplete == null) {
                            return;
                        }
                        // The loop body returns on its first row, so only one account is ever
                        // applied; the Close after the loop runs only when no row matched.
                        while (dtrIncomplete.Read()) {
                            // The guard is lowered so that assigning the text does not make
                            // SelectedIndexChanged refill the books and show its messages; the
                            // load code fills the books itself.
                            blnShowCompanyNameHelp = false;
                            cmbAccount.Text = dtrIncomplete["ACCOUNT"].ToString();
                            blnShowCompanyNameHelp = true;

                            // The reader is closed before further queries run, because the
                            // following steps issue new database calls.
                            dtrIncomplete.Close();
                            dtrIncomplete.Dispose();
                            //Retrieve Account related Cheque Book number 
                            strSQL = @"SELECT CHEQUE_HEADER_ID, " +
                                @"       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE",J_SQLColFormat.DateFormatDDMMYYYY) + @") AS STARTING_CHEQUE_NO " +
                                @"FROM   TRN_CHEQUE_BOOK_HEADER " +
                                @"WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " " +
                                @"AND    EMPTY_LEAVES > " + (int)J_SQLOperators.Zero + @" " +
                                @"AND    BLOCK_CHEQUE_BOOK = " + (int)J_TriState.False + @" " +
                                @"ORDER BY CHEQUE_HEADER_ID " +
                                @" ";                            
                            // Books are listed in CHEQUE_HEADER_ID order and displayed as the
                            // starting number padded to six digits plus the entry date; for
                            // example, starting number 123 shows as "000123 - " followed by the
                            // date.
                            dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);                            

                            //If Cheque Book available for Account then load grid
                            if (cmbStartingChequeNo.Items.Count >= 2) {
                                LoadDetailGrid(lngChequeHeaderId);

                                // The book text is rebuilt with the same format as the combo
                                // items, so that assigning it selects the book of the incomplete
                                // print.
                                cmbStartingChequeNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") AS STARTING_CHEQUE_NO " +
                                @"FROM   TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + lngChequeHeaderId +
                                " "));
                                // Column 9 of the detail grid is made current before
                                // setTextBoxInGrid runs. The confirm flag stays off until focus
                                // has moved to Save.
                                blncmbConfirmVisible = false;
                                flxgrdDetails.Col = 9;
                                setTextBoxInGrid();
                                BtnSave.Select();
                                blncmbConfirmVisible = true;
                            }
                            // Focus goes to the print button even when no book was found, and load
                            // ends here without running the single-book path.
                            BtnSave.Focus();
                            return;
                        }
                        dtrIncomplete.Close();
                        dtrIncomplete.Dispose();
                    }
                }

                // This path runs only when exactly one header row in the whole table still has
                // empty leaves; zero or several open books leave the choice to the user.
                if (dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_HEADER", "EMPTY_LEAVES > " + (int)J_SQLOperators.Zero + "") == 1) {

                    strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID, " +
                        @"       " + CP.T_pACCOUNT_STRING + @" " +
                        @"FROM   MST_ACCOUNT, " +
                        @"       MST_COMPANY, " +
                        @"       MST_BANK, " +
                        @"       TRN_CHEQUE_BOOK_HEADER " +
                        @"WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                        @"AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                        @"AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                        @"AND    MST_ACCOUNT.BLOCK_ACCOUNT = " + (int)J_TriState.False + " " +
                        @"AND    TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES > " + (int)J_SQLOperators.Zero + " " +
                        @"ORDER BY MST_COMPANY.COMPANY_NAME, " +
                        @"       MST_ACCOUNT.ACCOUNT_NUMBER, " +
                        @"       MST_BANK.BANK_NAME";
                    // This query is limited to the account of the single open book, and the first
                    // account row read is the one that gets selected.
                    dtrIncomplete = dmlService.J_ExecSqlReturnReader(strSQL);
                    if (dtrIncomplete == null) {
                        return;
                    }
                    // As above, the first row read is applied and the method returns, so the Close
                    // after the loop runs only for an empty result.
                    while (dtrIncomplete.Read()) {
                        blnShowCompanyNameHelp = false;
                        cmbAccount.Text = dtrIncomplete["ACCOUNT"].ToString();
                        blnShowCompanyNameHelp = true;

                        dtrIncomplete.Close();
                        dtrIncomplete.Dispose();

                        strSQL = @"SELECT CHEQUE_HEADER_ID, " +
                        @"       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") AS STARTING_CHEQUE_NO " +
                        @"FROM   TRN_CHEQUE_BOOK_HEADER " +
                        @"WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " " +
                        @"AND    EMPTY_LEAVES > " + (int)J_SQLOperators.Zero + @" " +
                        @"AND    BLOCK_CHEQUE_BOOK = " + (int)J_TriState.False + @" " +
                        @"ORDER BY CHEQUE_HEADER_ID " +
                        @" ";
                        dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
                        // With at least one real book listed, the first real entry (index 1) is
                        // selected and its item data, the header id, is passed to LoadDetailGrid.
                        if (cmbStartingChequeNo.Items.Count >= 2) {
                            cmbStartingChequeNo.SelectedIndex = 1;
                            LoadDetailGrid(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                        }
                        
                        // Counts the detail rows of this account's books whose CHEQUE_FLAG is
                        // above the zero value, which is taken as the number of cheques already
                        // printed.
                        strSQL = "SELECT COUNT(*)" +
                                @"      FROM   TRN_CHEQUE_BOOK_HEADER," +
                                @"            TRN_CHEQUE_BOOK_DETAIL" +
                                @"      WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID" +
                                @"      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      > " + (int)J_SQLOperators.Zero + @"" +
                                @"      AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " " +
                                @" ";
                        int intNoOfPrevCheq = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                        if (intNoOfPrevCheq == 0) {
                            lnkPreviouslyPrintedCheques.Visible = false;
                        } else if (intNoOfPrevCheq > 0) {
                            lnkPreviouslyPrintedCheques.Visible = true;
                            // The link names a count only when the history reaches the configured
                            // limit. With a limit of 10, a count of 4 shows "List of Previous
                            // Cheques", while a count of 25 shows "List of Previous 10 Cheques".
                            if (intNoOfPrevCheq < CP.T_pViewPrintedCheques) {
                                lnkPreviouslyPrintedCheques.Text = @"List of Previous Cheques";
                            } else
                                lnkPreviouslyPrintedCheques.Text = @"List of Previous " + CP.T_pViewPrintedCheques + " Cheques";
                        }

                        // Focus is placed on the Print option, ready for entry.
                        rbnPrint.Select();
                        return;
                    }
                    dtrIncomplete.Close();
                    dtrIncomplete.Dispose();
                }
                cmbAccount.Select();
            } catch (Exception ex) {
                cmnService.J_UserMessage(ex.Message);
                if (dtrIncomplete != null) {
                    dtrIncomplete.Close();
                    dtrIncomplete.Dispose();
                }
            }
        }

        private void TrnChequeEntry_Activated(object sender, System.EventArgs e) {
            ChequePrinting.GetSetup();
        }

		/// <summary>
		/// Switches to Add Mode, shows and clears the entry controls, resets the field-check text
		/// and puts focus on the account combo.
		/// </summary>
		public void BtnAdd_Click(object sender, System.EventArgs e)
		{
            try {
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "General Mode";
            
                ControlVisible(true);
				ClearControls();
                strCheckFields = "";

                cmbAccount.Select();
            } catch (Exception ex) {
                cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// Opens the record under the ViewGrid cursor for editing, reading its id from column 0 of
		/// the current row.
		/// </summary>
		private void BtnEdit_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (((System.Windows.Forms.DataGrid)ViewGrid).CurrentRowIndex >= 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    ControlVisible(true);
                    ClearControls();
                    // When ShowRecord fails, the entry controls are hidden and the grid cursor is
                    // returned to lngSearchId. The mode labels below are still set to Edit Mode
                    // afterwards.
                    if (ShowRecord(Convert.ToInt64(Convert.ToString(((System.Windows.Forms.DataGrid)ViewGrid)[((System.Windows.Forms.DataGrid)ViewGrid).CurrentRowIndex, 0]))) == false)
                    {
                        ControlVisible(false);
                        if (dsetGridClone == null) return;
                        dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
                    }

                    // The design-identifier Enter handler is called directly, so the work it does
                    // on focus also runs when a record is opened.
                    cmbChequeDesignIdentifier_Enter(sender, e);

                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "General Mode";
                    strCheckFields = "";
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    Cursor = Cursors.Default;
                    cmnService.J_UserMessage("Record not found");
                    if (dsetGridClone == null) return;
                    dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
                }
                
            } catch (Exception ex) {
                ControlVisible(false);
                cmnService.J_UserMessage(ex.Message);
			}
		}
		
		/// <summary>
		/// Printing and saving both go through Insert_Update_Delete_Data.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
            System.GC.Collect();
			Insert_Update_Delete_Data();
        }
		
		/// <summary>
		/// Enables the header group again and sets both loop flags to true, so any loop that checks
		/// them can stop.
		/// </summary>
		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
            try
            {
                grpHeader.Enabled = true;
                cmbAccount.Select();
                blnCancelPressed = true;
                blnLoopExit = true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
		}
		
		/// <summary>
		/// Deletion is allowed only in Print Mode. The label is switched to "Delete Mode" for the
		/// length of the call and then restored, so anything that reads it during the call sees the
		/// delete request.
		/// </summary>
		private void BtnDelete_Click(object sender, System.EventArgs e) {
            if (lblSearchMode.Text == "Print Mode") {
                lblSearchMode.Text = "Delete Mode";
                Insert_Update_Delete_Data();
                lblSearchMode.Text = "Print Mode";
            } else cmnService.J_UserMessage("Deletion not allowed in " + lblSearchMode.Text);
        }

		/// <summary>
		/// Rebuilds the ViewGrid from the stored query pieces and tries to keep the cursor on
		/// lngSearchId.
		/// </summary>
		private void BtnRefresh_Click(object sender, System.EventArgs e)
		{
            try
            {
                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "General Mode";
                ClearControls();
                strCheckFields = "";
                strSQL = strQuery + strFilterRecords + "order by " + strOrderBy;
                // The old data set is cleared before being replaced; if the new load returns null,
                // repositioning is skipped.
                if (dsetGridClone != null) dsetGridClone.Clear();
                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);
                if (dsetGridClone == null) return;
                dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
		}
		
		/// <summary>
		/// Closes the form and then releases its resources.
		/// </summary>
		private void BtnExit_Click(object sender, System.EventArgs e) {
            System.GC.Collect();
            Close();
            Dispose();
        }		

		private void MstCompany_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void cmbAccount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // KeyCode 13 is Enter; it is turned into a Tab press so that Enter moves to the next
            // control.
            if (Convert.ToInt64(e.KeyCode) == 13)
            {
                SendKeys.Send("{tab}");
            }
		}

		private void cmbAccount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
		}

		/// <summary>
		/// Reacts to a user-chosen account by refilling the cheque-book combo and the
		/// previous-cheques link. Choosing index 0, the no-account entry, resets the grid and
		/// empties the book combo instead.
		/// </summary>
		private void cmbAccount_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (!blnShowCompanyNameHelp) return;

            if (cmbAccount.SelectedIndex > 0) {
                lblChequeLeavesAvailable.Visible = false;
                //Retrieve Account related Cheque Book number 
                strSQL = "SELECT CHEQUE_HEADER_ID, " +
                    @"       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") AS STARTING_CHEQUE_NO " +
                    @"FROM   TRN_CHEQUE_BOOK_HEADER " +
                    @"WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " " +
                    @"AND    EMPTY_LEAVES > " + (int)J_SQLOperators.Zero + @" " +
                    @"AND    BLOCK_CHEQUE_BOOK = " + (int)J_TriState.False + @" " +
                    @"ORDER BY CHEQUE_HEADER_ID " +
                    @" ";
                blnChequeBookIdExit = false;
                dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
                blnChequeBookIdExit = true;
                // Two items means the no-book entry plus one real book, so that book is selected
                // automatically; with more items the user is left to choose; with fewer, the user
                // is told to create a book first.
                if (cmbStartingChequeNo.Items.Count == 2)
                {
                    cmbStartingChequeNo.SelectedIndex = 1;
                }
                else if (cmbStartingChequeNo.Items.Count > 2)
                {
                    cmbStartingChequeNo.Select();
                }
                else cmnService.J_UserMessage("No Cheque Book available for this Account.\nGo to <Cheque Book> to create one.", MessageBoxIcon.Information);

                strSQL = "SELECT COUNT(*)" +
                        @"      FROM   TRN_CHEQUE_BOOK_HEADER," +
                        @"            TRN_CHEQUE_BOOK_DETAIL" +
                        @"      WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID" +
                        @"      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      > " + (int)J_SQLOperators.Zero + @"" +
                        @"      AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " " +
                        @" ";
                // The count comes back as a database scalar and goes through a string before being
                // converted to an int.
                int intNoOfPrevCheq = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (intNoOfPrevCheq == 0) {
                    lnkPreviouslyPrintedCheques.Visible = false;
                } else if (intNoOfPrevCheq > 0) {
                    lnkPreviouslyPrintedCheques.Visible = true;
                    if (intNoOfPrevCheq < CP.T_pViewPrintedCheques) {
                        lnkPreviouslyPrintedCheques.Text = @"List of Previous Cheques";
                    } else
                        lnkPreviouslyPrintedCheques.Text = @"List of Previous " + CP.T_pViewPrintedCheques + " Cheques";
                }
            } else {
                // With no account chosen, the grid is cleared and its columns are rebuilt, so no
                // rows from a previous account remain on screen.
                setDetailsGridRefresh(flxgrdDetails);
                setDetailsGridColumns(flxgrdDetails);
                cmbStartingChequeNo.Items.Clear();
                lblChequeLeavesAvailable.Visible = false;
                lnkPreviouslyPrintedCheques.Visible = false;
            }
        }        

		/// <summary>
		/// Only sets or clears the error marker; it never sets e.Cancel, so focus can still leave a
		/// blank account combo.
		/// </summary>
		private void cmbAccount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (cmbAccount.Text == "")
			{
                ErrProvider.SetError(cmbAccount, "Account - cannot be blank");
			}
			else ErrProvider.SetError(cmbAccount, "");
		}

		private void txtMainEntry_TextChanged(System.Object sender, System.EventArgs e)
        {

        }


	    /// <summary>
	    /// When the help list is showing, Enter moves into the list and selects its first item;
	    /// otherwise Enter acts as Tab.
	    /// </summary>
	    private void txtMainEntry_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                if (lstHelp.Visible)
                {
                    lstHelp.Focus();
                    lstHelp.SelectedIndex = 0;
                }
                else SendKeys.Send("{tab}");
            }
		}

		private void txtMainEntry_Leave(object sender, System.EventArgs e)
		{
		}

		private void txtMainEntry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// F1 fills the help list with every account, shown as company, account number and bank,
		/// and stores each ACCOUNT_ID as the item data.
		/// </summary>
		private void txtMainEntry_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            System.Data.IDataReader deHelp = null;
            try {
                // KeyCode 112 is F1, and the guard check comes before any query is run.
                if (Convert.ToInt64(e.KeyCode) == 112) { //If F1 'Help' is pressed                   
                    if (!blnShowCompanyNameHelp) return;
                    strCursorPosition = "COMPANY_NAME";
                    string strHelpSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID, " +
                        @"                         MST_COMPANY.COMPANY_NAME, " +
                        @"                         MST_ACCOUNT.ACCOUNT_NUMBER, " +
                        @"                         MST_BANK.BANK_NAME " +
                        @"                   FROM   MST_ACCOUNT, " +
                        @"                         MST_COMPANY, " +
                        @"                         MST_BANK " +
                        @"                   WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                        @"                   AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                        @"                   ORDER BY MST_COMPANY.COMPANY_NAME, " +
                        @"                         MST_ACCOUNT.ACCOUNT_NUMBER, " +
                        @"                         MST_BANK.BANK_NAME";
                    deHelp = dmlService.J_ExecSqlReturnReader(strHelpSQL);
                    if (deHelp == null) {
                        lstHelp.Visible = false;
                        return;
                    }
                    lstHelp.Items.Clear();
                    // The list starts 19 pixels high and grows by 19 per row while it is at most
                    // 300, so it stops at 304 pixels once 15 rows are loaded; for example, 285
                    // grows to 304, and 304 stops.
                    lstHelp.Height = 19;
                    lstHelp.Visible = true;
                    while (deHelp.Read()) {
                        lstHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(deHelp["COMPANY_NAME"].ToString() + " - " + deHelp["ACCOUNT_NUMBER"].ToString() + " - " + deHelp["BANK_NAME"].ToString(), Convert.ToInt32(deHelp["ACCOUNT_ID"])));
                        if (lstHelp.Height <= 300) lstHelp.Height = lstHelp.Height + 19;
                        lstHelp.Width = 852;
                        lstHelp.Location = new System.Drawing.Point(96, 47);
                    }
                    // An empty result hides the list again instead of leaving an empty box on
                    // screen.
                    if (lstHelp.Items.Count <= 0) lstHelp.Visible = false;
                    deHelp.Close();
                    deHelp.Dispose();
                }
            } catch (Exception ex) {
                if (deHelp != null) {
                    deHelp.Close();
                    deHelp.Dispose();
                }
                cmnService.J_UserMessage(ex.Message);
            }
		}

		/// <summary>
		/// Clearing the company name hides the help list and clears the controls. This blank check
		/// comes before the guard flag, so it runs even while lookups are suppressed.
		/// </summary>
		private void txtCompanyName_TextChanged(object sender, System.EventArgs e)
		{
            System.Data.IDataReader deHelp = null;
            try {
                if (txtCompanyName.Text.Trim() == "") {
                    lstHelp.Visible = false;
                    ClearControls();
                    return;
                }

                if (!blnShowCompanyNameHelp) return;
                strCursorPosition = "COMPANY_NAME";
                // Lists each company that has at least one account and whose name starts with the
                // typed text, with quotes in the text passed through J_ReplaceQuote before they go
                // into the LIKE pattern.
                string strHelpSQL = "SELECT DISTINCT MST_COMPANY.COMPANY_ID, " +
                    @"                            MST_COMPANY.COMPANY_NAME " +
                    @"                      FROM   MST_ACCOUNT, " +
                    @"                            MST_COMPANY " +
                    @"                      WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                    @"                      AND    MST_COMPANY.COMPANY_NAME LIKE '" + cmnService.J_ReplaceQuote(txtCompanyName.Text) + "%' " +
                    @"                      ORDER BY MST_COMPANY.COMPANY_NAME";
                deHelp = dmlService.J_ExecSqlReturnReader(strHelpSQL);
                if (deHelp == null) {
                    lstHelp.Visible = false;
                    return;
                }
                lstHelp.Items.Clear();
                lstHelp.Height = 19;
                lstHelp.Visible = true;
                while (deHelp.Read()) {
                    // Each item shows the company name and stores COMPANY_ID as its item data; the
                    // list is narrower and placed nearer the top than the F1 account list.
                    lstHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(deHelp["COMPANY_NAME"].ToString(), Convert.ToInt32(deHelp["COMPANY_ID"])));
                    if (lstHelp.Height <= 300) lstHelp.Height = lstHelp.Height + 19;
                    lstHelp.Width = 332;
                    lstHelp.Location = new System.Drawing.Point(119, 28);
                }
                if (lstHelp.Items.Count <= 0) lstHelp.Visible = false;
                deHelp.Close();
                deHelp.Dispose();
            } catch (Exception ex) {
                if (deHelp != null) {
                    deHelp.Close();
                    deHelp.Dispose();
                }
                cmnService.J_UserMessage(ex.Message);
            }
        }

		/// <summary>
		/// Enter goes into the company help list when it is visible, selecting its first entry;
		/// otherwise it moves focus on like Tab.
		/// </summary>
		private void txtCompanyName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                if (lstHelp.Visible)
                {
                    lstHelp.Focus();
                    lstHelp.SelectedIndex = 0;
                }
                else SendKeys.Send("{tab}");
            }
		}
	}
}
