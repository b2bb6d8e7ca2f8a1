/*
 * Runs the cheque-printing form's events: loading, the toolbar buttons, and the account,
 * company-name and cheque-book entry controls. On load the form enters a two-step print mode and
 * empties the temporary payee and cancel tables. It then resumes a pending print batch from the
 * temporary cheque-print table, or preselects the account and book when exactly one cheque book
 * has empty leaves; failing both, focus goes to the account combo. Choosing an account refills the
 * cheque-book combo and sets the link to previously printed cheques. The help flags are shared
 * guards: code clears one before writing a control's text so that control's change handler skips
 * its lookups, then sets it again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using AxMSHierarchicalFlexGridLib;
using ZALVINOR.VB;
using Microsoft.VisualBasic.Compatibility.VB6;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;

namespace ChequePrinting.FormTrn
{
	public partial class TrnPrintCheque : GenForm
	{
		#region "Windows Form Designer generated code "
		/// <summary>
		/// The only work here is InitializeComponent. All setup that needs the database runs later,
		/// in TrnChequeEntry_Load.
		/// </summary>
		public TrnPrintCheque()
		{
			//This call is required by the Windows Form Designer.
            InitializeComponent();
		}
		#endregion
		#region Local Variables
        private IContainer components = null;
        /// <summary>
        /// Each form instance builds its own service objects in these initializers. They are used
        /// below to run SQL, fill combos and grids, format SQL columns and show messages.
        /// </summary>
        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();
        private DateService dtService = new DateService();
        /// <summary>
        /// This field has the same name as the namespace, so inside this class ChequePrinting means
        /// this instance. GetSetup is called on it both on load and on every activation.
        /// </summary>
        private CP ChequePrinting = new CP();
        private ToolTip ToolTip = new ToolTip();
        private ToolTip ToolTip1 = new ToolTip();
        /// <summary>
        /// Holds the data set that BtnRefresh_Click loads into ViewGrid. The edit and refresh paths
        /// use it to put the grid back on the row whose CHEQUE_HEADER_ID equals lngSearchId.
        /// Refresh clears it before it is replaced.
        /// </summary>
        private DataSet dsetGridClone = new DataSet();
        private JVBCommon mainVB = new JVBCommon();
        /// <summary>
        /// Stays null in this file and is passed as is to J_ShowDataInGrid when the view grid is
        /// refreshed.
        /// </summary>
        private string[,] strMatrix = null;
        private string[] strVariables = new string[10];
        private bool blnModify = false;
        private long lngLogHeaderId = 0;
        private bool blnSearchAll = false;
        private bool blnSearchGridAll = false;
        private int intTempGridPosition = 0;
        private string strGridQuery = "", strGridSQL = "", strGridOrderBy = "", strGridSearch = "";
        /// <summary>
        /// These flags let code write to a control without setting off its lookup.
        /// blnShowCompanyNameHelp is set false around the code writes to cmbAccount.Text, so
        /// cmbAccount_SelectedIndexChanged returns at once. It also blocks the F1 and typed company
        /// help lists.
        /// </summary>
        private bool blnShowAccountHelp = true;
        private bool blnShowPayeeHelp = true;
        private bool blnShowChequeBookHelp = true;
        private bool blnShowCompanyNameHelp = true;
        /// <summary>
        /// BtnCancel_Click sets both flags to true. No other code in this file reads them.
        /// </summary>
        private bool blnCancelPressed = false;
        private bool blnLoopExit = true;
        /// <summary>
        /// Lowered only while cmbAccount_SelectedIndexChanged refills the cheque-book combo, and
        /// raised again right after.
        /// </summary>
        private bool blnChequeBookIdExit = true;
        /// <summary>
        /// Set to "COMPANY_NAME" whenever one of the company or account help lists is opened.
        /// </summary>
        private string strCursorPosition = "";
        private long lngChequeDesignId = 0;
        private int lngDetailGridColumns = 13;
        private int intDetailGridHeight = 397;
        private int intNoCancelData = 0, intPrinted = 0, intNotPrinted = 0, intDamaged = 0;
        private int intViewPrevCheques = 0;
        /// <summary>
        /// Kept false while the resume path places the grid text box on column 9, then set true.
        /// </summary>
        private bool blncmbConfirmVisible = false;
		#endregion
		#region Methods
        /// <summary>
        /// Load sets up the print mode, then picks one of three focus targets. A pending batch puts
        /// focus on Save, a single cheque book with empty leaves puts it on the default date, and
        /// anything else puts it on the account combo. Each path that finds a row returns early.
        /// Errors are shown as a message, and any open reader is closed.
        /// </summary>
        private void TrnChequeEntry_Load(System.Object sender, System.EventArgs e)
        {
            System.Data.IDataReader dtrTemp = null;
            try
            {

                GC.Collect();
                // The cast applies to the setting before the multiplication, so any fraction of a
                // minute is dropped. A setting of 5 gives 5 × 60000 = 300000 ms.
                tmrLoginRefresh.Interval = (int)CP.T_pLockInterval * 60000;
                tmrLoginRefresh.Start();
                // J_StatusButton receives the label text, so "Edit Mode" has to be in place when
                // it is called. The label is changed to "Step 1 of 2" only after the buttons are
                // set.
                lblMode.Text = "Edit Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblMode.Text = "Step 1 of 2";
                // BtnDelete_Click allows deletion only while this label reads "Print Mode".
                lblSearchMode.Text = "Print Mode";

                // In this form Save is the print button. Delete is shown but stays disabled until
                // other code enables it.
                BtnSave.Text = "&Print Cheques";
                BtnSave.Width = 200;
                BtnCancel.Visible = true;
                BtnDelete.Visible = true;
                BtnExit.Visible = true;
                BtnExit.Enabled = true;
                BtnExit.BackColor = System.Drawing.Color.AliceBlue;
                BtnDelete.Enabled = false;
                BtnDelete.BackColor = System.Drawing.Color.Silver;

                ChequePrinting.GetSetup();
                ControlVisible(true);
                ClearControls();

                lblTitle.Text = "Print Cheques";
                // The payee table is emptied without checking the result. A failed delete of the
                // cancel table below stops the whole load with focus on the account combo.
                if(dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_PAYEE))
                {
                    strSQL = "DELETE FROM " + CP.T_ptblTEMP_PAYEE;
                    dmlService.J_ExecSql(strSQL);
                }
                if(dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_CANCEL_CHEQUE_PRINT))
                {
                    strSQL = "DELETE FROM " + CP.T_ptblTEMP_CANCEL_CHEQUE_PRINT;
                    if(!dmlService.J_ExecSql(strSQL))
                    {
                        cmbAccount.Select();
                        return;
                    }
                }
                if(dmlService.J_IsDatabaseObjectExist(CP.T_ptblTEMP_CHEQUE_PRINT))
                {
                    // Counts rows in the temporary print table whose EMI_ID, STACK_ID and
                    // INCOMPLETE_FLAG are all 0. A positive count means a batch is waiting to be
                    // printed.
                    strSQL = "SELECT COUNT(*) FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = 0 AND STACK_ID = 0 AND INCOMPLETE_FLAG = 0";
                    // The resume path is also entered when the default module is "CHEQUE PRINT",
                    // even if the count is 0. In that case the header lookup below may find no
                    // row.
                    if(CP.T_pLoadDefaultModule == "CHEQUE PRINT" || (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0))
                    {
                        // A scalar query supplies the header id. If several rows qualify, only the
                        // first one returned is used.
                        long lngChequeBookHeaderId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_BOOK_HEADER_ID FROM " + CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = 0 AND STACK_ID = 0 AND INCOMPLETE_FLAG = 0")));
                        // Finds the account of that cheque book, but only if both the book and the
                        // account are unblocked. With no row the loop is skipped and the
                        // single-book check below runs instead.
                        strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       "                        +
                                 CP.T_pACCOUNT_STRING                                            +
                                 " FROM   MST_ACCOUNT,       "                                   +
                                 "MST_COMPANY,       "                                           +
                                 "MST_BANK,       "                                              +
                                 "TRN_CHEQUE_BOOK_HEADER "                                       +
                                 "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID "       +
                                 "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID "             +
                                 "AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                                 "AND    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 "          +
                                 "AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 "                         +
                                 "AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + lngChequeBookHeaderId;
                        dtrTemp = dmlService.J_ExecSqlReturnReader(strSQL);
                        if(dtrTemp == null)
                            return;

                        // The loop body always returns, so at most the first row is read. The
                        // reader is closed inside the loop for that reason.
                        while(dtrTemp.Read())
                        {
                            // The guard stops cmbAccount_SelectedIndexChanged from refilling the
                            // book combo and changing focus while the account text is written.
                            blnShowCompanyNameHelp = false;
                            cmbAccount.Text = Convert.ToString(dtrTemp["ACCOUNT"]);
                            blnShowCompanyNameHelp = true;
                            dtrTemp.Close();
                            dtrTemp.Dispose();

                            // FORMAT pads the starting cheque number to six digits and adds the
                            // entry date. A book starting at 1234 shows as "001234 - " followed by
                            // the formatted date.
                            strSQL = "SELECT CHEQUE_HEADER_ID,       "+
                                     "FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR("+ cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +") AS STARTING_CHEQUE_NO "+
                                     " FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) +
                                     " AND    EMPTY_LEAVES > 0 AND    BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID  ";
                            dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
                            // Index 0 of the book combo is never treated as a book in this file;
                            // the account change handler, for one, ignores index 0. So at least
                            // two items means at least one real book.
                            if(cmbStartingChequeNo.Items.Count >= 2)
                            {
                                // The grid is loaded straight from the pending header id. The
                                // combo text is then set with the same FORMAT expression, so it
                                // matches one of the items just added.
                                LoadDetailGrid(lngChequeBookHeaderId);
                                cmbStartingChequeNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                                                            "SELECT FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR("+cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +") AS STARTING_CHEQUE_NO "+
                                                            " FROM   TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + lngChequeBookHeaderId));

                                blncmbConfirmVisible = false;
                                // With blncmbConfirmVisible lowered, the grid's editing text box
                                // is placed on column 9, before focus moves to Save.
                                flxgrdDetails.Col = 9;
                                setTextBoxInGrid();
                                BtnSave.Select();
                                blncmbConfirmVisible = true;
                            }
                            // Focus ends on the print button, so the pending batch can be printed
                            // straight away.
                            BtnSave.Focus();
                            return;
                        }
                    }
                }
                // The reader is closed only if it is still open from the resume path.
                if(dtrTemp != null)
                    if(!dtrTemp.IsClosed)
                    {
                        // Reached when the resume path found no pending rows, or found no
                        // unblocked account for the pending book.
                        dtrTemp.Close();
                        dtrTemp.Dispose();
                    }
                // Account and book are picked automatically only when exactly one cheque book in
                // the whole table has empty leaves. The account query below is limited to the
                // account of that book.
                if(dmlService.J_ReturnNoOfRows("TRN_CHEQUE_BOOK_HEADER", "EMPTY_LEAVES > 0") == 1)
                {
                    // This account query has no BLOCK_CHEQUE_BOOK filter, but the book query below
                    // does. So if the only book with empty leaves is blocked, its account is still
                    // picked while the book combo gets no real book.
                    strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING     +
                             " FROM   MST_ACCOUNT,       "          +
                             "MST_COMPANY,       "                  +
                             "MST_BANK,       "                     +
                             "TRN_CHEQUE_BOOK_HEADER "              +
                             "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID " +
                             "AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID " +
                             "AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                             "AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 "            +
                             "AND    TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES > 0 " +
                             "ORDER BY MST_COMPANY.COMPANY_NAME,       " +
                             "MST_ACCOUNT.ACCOUNT_NUMBER,       " +
                             "MST_BANK.BANK_NAME";
                    dtrTemp = dmlService.J_ExecSqlReturnReader(strSQL);
                    if(dtrTemp == null) return;
                    // As with the resume path, the body returns after the first row.
                    while(dtrTemp.Read())
                    {
                        blnShowCompanyNameHelp = false;
                        cmbAccount.Text = Convert.ToString(dtrTemp["ACCOUNT"]);
                        blnShowCompanyNameHelp = true;
                        dtrTemp.Close();
                        dtrTemp.Dispose();

                        strSQL = "SELECT CHEQUE_HEADER_ID,       " +
                                     "FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" +cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +") AS STARTING_CHEQUE_NO " +
                                 " FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) +
                                 " AND    EMPTY_LEAVES > 0 AND    BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID  ";
                        dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
                        // The first real book is selected, and the grid is loaded from that item's
                        // data, which holds the cheque header id.
                        if(cmbStartingChequeNo.Items.Count >= 2)
                        {
                            cmbStartingChequeNo.SelectedIndex = 1;
                            LoadDetailGrid(Convert.ToInt32(Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)));
                        }

                        // Counts cheque leaves with CHEQUE_FLAG above 0 across every cheque book
                        // of the chosen account.
                        strSQL = "SELECT COUNT(*)      FROM   TRN_CHEQUE_BOOK_HEADER,            TRN_CHEQUE_BOOK_DETAIL      WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      > 0      AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " ";
                        int intNoOfChqs = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        if(intNoOfChqs == 0)
                        {
                            lnkPreviouslyPrintedCheques.Visible = false;
                        }
                        else if(intNoOfChqs > 0)
                        {
                            lnkPreviouslyPrintedCheques.Visible = true;
                            // If T_pViewPrintedCheques is 20, a count of 7 shows "List of Previous
                            // Cheques", while counts of 20 or 35 show "List of Previous 20
                            // Cheques".
                            if(intNoOfChqs < CP.T_pViewPrintedCheques)
                                lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques";
                            else
                                lnkPreviouslyPrintedCheques.Text = "List of Previous " + CP.T_pViewPrintedCheques + " Cheques";
                        }

                        mskDefaultDate.Select();
                        return;
                    }
                    // Reached only when the account query returned no row.
                    dtrTemp.Close();
                    dtrTemp.Dispose();
                }
                cmbAccount.Select();
            }
            catch(Exception e_General)
            {
                cmnService.J_UserMessage(e_General.Message);
                if(dtrTemp != null)
                {
                    dtrTemp.Close();
                    dtrTemp.Dispose();
                }
            }
        }
        /// <summary>
        /// GetSetup is run again whenever the form becomes active.
        /// </summary>
        private void TrnChequeEntry_Activated(System.Object sender, System.EventArgs e)
        {
            ChequePrinting.GetSetup();
        }
        /// <summary>
        /// The search mode becomes "General Mode", so BtnDelete_Click refuses to delete until the
        /// form is reloaded. strCheckFields is cleared for the new entry.
        /// </summary>
        public void BtnAdd_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "General Mode";
                ControlVisible(true);
                ClearControls();
                strCheckFields = "";
                cmbAccount.Select();
            }
            catch(Exception e_General)
            {
                cmnService.J_UserMessage(e_General.Message);
            }
        }
        /// <summary>
        /// The record id comes from column 0 of the current view-grid row. If ShowRecord fails, the
        /// entry controls are hidden and the grid is put back on lngSearchId.
        /// </summary>
        private void BtnEdit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if(ViewGrid.CurrentRowIndex >= 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    ControlVisible(true);
                    ClearControls();
                    if(!ShowRecord(Convert.ToInt64(Convert.ToString(ViewGrid[ViewGrid.CurrentRowIndex, 0]))))
                    {
                        ControlVisible(false);
                        if(dsetGridClone != null)
                            dmlService.J_setGridPosition(
                                ref ViewGrid, dsetGridClone,
                                "CHEQUE_HEADER_ID", lngSearchId);
                        return;
                    }
                    // The cheque-design combo's Enter handler is called directly so its entry
                    // logic runs for the loaded record.
                    cmbChequeDesignIdentifier_Enter(eventSender, eventArgs);
                    lblMode.Text = "Edit Mode";
                    cmnService.J_StatusButton(this, lblMode.Text);
                    lblSearchMode.Text = "General Mode";
                    strCheckFields = "";
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    cmnService.J_UserMessage("Record not found");
                    if(dsetGridClone != null)
                        dmlService.J_setGridPosition(
                            ref ViewGrid, dsetGridClone,
                            "CHEQUE_HEADER_ID", lngSearchId);
                    return;
                }
            }
            catch(Exception e_General)
            {
                ControlVisible(false);
                cmnService.J_UserMessage(e_General.Message);
            }
        }
        private void BtnSave_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Insert_Update_Delete_Data decides what to do from the mode labels. In Print Mode
            // this button prints.
            GC.Collect();
            Insert_Update_Delete_Data();
        }
        private void BtnCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Cancel only unlocks the header group, moves focus and sets flags. It does not
                // clear the grid or the entry controls.
                grpHeader.Enabled = true;
                cmbAccount.Select();
                blnCancelPressed = true;
                blnLoopExit = true;
            }
            catch(Exception e_General)
            {
                cmnService.J_UserMessage(e_General.Message);
            }
        }
        private void BtnDelete_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The label is switched to "Delete Mode" so the shared routine takes its delete path,
            // then set back. The switch only happens in Print Mode, which only the load sets.
            if(lblSearchMode.Text == "Print Mode")
            {
                lblSearchMode.Text = "Delete Mode";
                Insert_Update_Delete_Data();
                lblSearchMode.Text = "Print Mode";
            }
            else
                cmnService.J_UserMessage("Deletion not allowed in " + lblSearchMode.Text);
        }
        private void BtnRefresh_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblSearchMode.Text = "General Mode";
                ClearControls();
                strCheckFields = "";
                // strQuery and strFilterRecords are joined with no separator before "order by".
                // The text before it must therefore end in a space.
                strSQL = strQuery + strFilterRecords + "order by " + strOrderBy;
                if(dsetGridClone != null)
                    dsetGridClone.Clear();
                // The data set is replaced and the grid moved back to the row for lngSearchId, so
                // the user keeps their place.
                dsetGridClone = dmlService.J_ShowDataInGrid(ref ViewGrid, strSQL, strMatrix);
                if(dsetGridClone != null)
                    dmlService.J_setGridPosition(ref ViewGrid, dsetGridClone, "CHEQUE_HEADER_ID", lngSearchId);
            }
            catch(Exception e_General)
            {
                cmnService.J_UserMessage(e_General.Message);
            }
        }
        private void BtnExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            GC.Collect();
            // Close is followed by Dispose, so the form instance cannot be shown again.
            this.Close();
            this.Dispose();
        }
        private void MstCompany_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
        }
        private void cmbAccount_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            // Key code 13 is Enter. It is turned into a Tab so Enter moves to the next control.
            if(Convert.ToInt64(eventArgs.KeyCode) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }
        private void cmbAccount_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if(Convert.ToInt64(eventArgs.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }
        private void cmbAccount_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int intNoOfChqs = 0;
            try
            {
                // Code that writes cmbAccount.Text clears this flag first, so those writes do not
                // refill the book combo.
                if(blnShowCompanyNameHelp == false) return;

                // Index 0 or -1 means no account is chosen. The book combo and the detail grid are
                // reset, and the label and link are hidden.
                if(cmbAccount.SelectedIndex <= 0)
                {
                    setDetailsGridRefresh(flxgrdDetails);
                    setDetailsGridColumns(flxgrdDetails);
                    cmbStartingChequeNo.Items.Clear();

                    lblChequeLeavesAvailable.Visible = false;
                    lnkPreviouslyPrintedCheques.Visible = false;
                    return;
                }

                lblChequeLeavesAvailable.Visible = false;

                // Lists the account's unblocked books with empty leaves, oldest header first, with
                // the same FORMAT display text as on load.
                strSQL = "SELECT CHEQUE_HEADER_ID,       "+
                         "FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" +cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +") AS STARTING_CHEQUE_NO "+
                         " FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) +
                         " AND    EMPTY_LEAVES > 0 AND    BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID  ";
                blnChequeBookIdExit = false;
                dmlService.J_PopulateComboBox(dmlService.J_pCommand, strSQL, ref cmbStartingChequeNo, J_ComboBoxSelectedIndex.YES);
                blnChequeBookIdExit = true;
                // Two items means one real book, which is selected at once so focus can go to the
                // default date. More than two items leaves the choice to the user. Fewer gives the
                // no-book message.
                if(cmbStartingChequeNo.Items.Count == 2)
                {
                    cmbStartingChequeNo.SelectedIndex = 1;
                    mskDefaultDate.Select();
                }
                else if(cmbStartingChequeNo.Items.Count > 2)
                    cmbStartingChequeNo.Select();
                else
                {
                    cmnService.J_UserMessage("No Cheque Book available for this Account.\nGo to <Cheque Book> to create one.", MessageBoxIcon.Information);
                }

                // The printed-cheque count still runs when no book is available. The link can
                // therefore show past cheques for an account with no free leaves.
                strSQL = "SELECT COUNT(*)      FROM   TRN_CHEQUE_BOOK_HEADER,            TRN_CHEQUE_BOOK_DETAIL      WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID      AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG      > 0      AND    TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = " + Convert.ToInt32(Support.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) + " ";
                intNoOfChqs = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                if(intNoOfChqs == 0)
                {
                    lnkPreviouslyPrintedCheques.Visible = false;
                }
                else if(intNoOfChqs > 0)
                {
                    lnkPreviouslyPrintedCheques.Visible = true;
                    if(intNoOfChqs < CP.T_pViewPrintedCheques)
                        lnkPreviouslyPrintedCheques.Text = "List of Previous Cheques";
                    else
                        lnkPreviouslyPrintedCheques.Text = "List of Previous " + CP.T_pViewPrintedCheques + " Cheques";
                }
            }
            catch
            {
            }
        }
        private void cmbAccount_Validating(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            // Only an empty string counts as blank, so text made only of spaces passes this check.
            if(cmbAccount.Text == "")
                ErrProvider.SetError(cmbAccount, "Account - cannot be blank");
            else
                ErrProvider.SetError(cmbAccount, "");
        }
        private void txtMainEntry_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
        }
        private void txtMainEntry_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if(Convert.ToInt64(eventArgs.KeyChar) == 13)
            {
                // The help list is hidden whenever it has no items, so when it is visible it has
                // at least one item and selecting index 0 works.
                if(lstHelp.Visible)
                {
                    lstHelp.Focus();
                    lstHelp.SelectedIndex = 0;
                }
                else System.Windows.Forms.SendKeys.Send("{tab}");
            }
        }
        private void txtMainEntry_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
        }
        private void txtMainEntry_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
        }
        private void txtMainEntry_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            System.Data.IDataReader dtrTemp = null;
            try
            {
                // Key code 112 is F1. It opens a help list of every account, shown as company,
                // account number and bank, with ACCOUNT_ID as each item's data.
                if(Convert.ToInt64(eventArgs.KeyCode) == 112)
                {
                    if(blnShowCompanyNameHelp == false) return;
                    strCursorPosition = "COMPANY_NAME";
                    string strHelpSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID,                          MST_COMPANY.COMPANY_NAME,                          MST_ACCOUNT.ACCOUNT_NUMBER,                          MST_BANK.BANK_NAME                    FROM   MST_ACCOUNT,                          MST_COMPANY,                          MST_BANK                    WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID                    AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID                    ORDER BY MST_COMPANY.COMPANY_NAME,                          MST_ACCOUNT.ACCOUNT_NUMBER,                          MST_BANK.BANK_NAME";
                    dtrTemp = dmlService.J_ExecSqlReturnReader(strHelpSQL);

                    if(dtrTemp == null)
                    {
                        lstHelp.Visible = false;
                        return;
                    }
                    lstHelp.Items.Clear();
                    lstHelp.Height = 19;
                    lstHelp.Visible = true;
                    while(dtrTemp.Read())
                    {
                        lstHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(((System.Data.IDataRecord)dtrTemp)["COMPANY_NAME"].ToString() + " - " + ((System.Data.IDataRecord)dtrTemp)["ACCOUNT_NUMBER"].ToString() + " - " + ((System.Data.IDataRecord)dtrTemp)["BANK_NAME"].ToString(), Convert.ToInt32(((System.Data.IDataRecord)dtrTemp)["ACCOUNT_ID"])));
                        // The list starts 19 pixels high and grows 19 per row while it is 300 or
                        // less. Height stops at 304 after 15 rows, and later rows scroll.
                        if(lstHelp.Height <= 300)
                            lstHelp.Height = lstHelp.Height + 19;
                        lstHelp.Width = 852;
                        lstHelp.Location = new Point(96, 47);
                    }
                    // An empty result hides the list again, so Enter in the box falls back to
                    // moving to the next control.
                    if(lstHelp.Items.Count <= 0)
                        lstHelp.Visible = false;
                    dtrTemp.Close();
                    dtrTemp.Dispose();
                }
            }
            catch(Exception e_General)
            {
                if(dtrTemp != null)
                {
                    dtrTemp.Close();
                    dtrTemp.Dispose();
                }
                cmnService.J_UserMessage(e_General.Message);
            }
        }
        private void txtCompanyName_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            System.Data.IDataReader dtrTemp = null;
            try
            {
                // The blank check comes before the guard flag. Clearing the box hides the list and
                // clears the controls even while help is turned off.
                if(txtCompanyName.Text.Trim() == "")
                {
                    lstHelp.Visible = false;
                    ClearControls();
                    return;
                }
                if(blnShowCompanyNameHelp == false) return;
                strCursorPosition = "COMPANY_NAME";
                // Prefix search on company name, with quotes passed through J_ReplaceQuote. Typing
                // "Ab" lists companies with at least one account whose names start with "Ab".
                string strHelpSQL = "SELECT DISTINCT MST_COMPANY.COMPANY_ID,                            MST_COMPANY.COMPANY_NAME                      FROM   MST_ACCOUNT,                            MST_COMPANY                      WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID                      AND    MST_COMPANY.COMPANY_NAME LIKE '" + cmnService.J_ReplaceQuote(txtCompanyName.Text) + "%'                      ORDER BY MST_COMPANY.COMPANY_NAME";
                dtrTemp = dmlService.J_ExecSqlReturnReader(strHelpSQL);

                if(dtrTemp == null)
                {
                    lstHelp.Visible = false;
                    return;
                }
                lstHelp.Items.Clear();
                lstHelp.Height = 19;
                lstHelp.Visible = true;
                while(dtrTemp.Read())
                {
                    lstHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(((System.Data.IDataRecord)dtrTemp)["COMPANY_NAME"].ToString(), Convert.ToInt32(((System.Data.IDataRecord)dtrTemp)["COMPANY_ID"])));
                    if(lstHelp.Height <= 300)
                        lstHelp.Height = lstHelp.Height + 19;
                    lstHelp.Width = 332;
                    lstHelp.Location = new Point(119, 28);
                }
                if(lstHelp.Items.Count <= 0)
                    lstHelp.Visible = false;
                dtrTemp.Close();
                dtrTemp.Dispose();
            }
            catch(Exception e_General)
            {
                if(dtrTemp != null)
                {
                    dtrTemp.Close();
                    dtrTemp.Dispose();
                }
                cmnService.J_UserMessage(e_General.Message);
            }
        }
        private void txtCompanyName_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if(Convert.ToInt64(eventArgs.KeyChar) == 13)
            {
                if(lstHelp.Visible)
                {
                    lstHelp.Focus();
                    lstHelp.SelectedIndex = 0;
                }
                else System.Windows.Forms.SendKeys.Send("{tab}");
            }
        }
        private void txtCompanyName_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            // While the help list is open, leaving the box means moving into the list, so no
            // lookup runs yet.
            if(lstHelp.Visible) return;
            if(txtCompanyName.Text.Trim() == "")
                return;
            // An exact name match gives the company id. A result of "0" or empty is reported as an
            // invalid name, and focus returns to the box.
            strSQL = "SELECT COMPANY_ID FROM MST_COMPANY WHERE COMPANY_NAME ='" + cmnService.J_ReplaceQuote(txtCompanyName.Text.Trim()) + "'";
            txtCompanyId.Text = Convert.ToString(cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));
            if(txtCompanyId.Text == "" || txtCompanyId.Text == "0")
            {
                cmnService.J_UserMessage("Invalid Company Name");
                txtCompanyName.Select();
            }
        }
        private void txtCompanyName_Validating(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            if(txtCompanyName.Text == "")
                ErrProvider.SetError(txtCompanyName, "Company Name - cannot be blank");
            else
                ErrProvider.SetError(txtCompanyName, "");
        }
        private void txtCompanyName_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            System.Data.IDataReader dtrTemp = null;
            try
            {
                // F1 lists every company that has at least one account. DISTINCT keeps a company
                // with several accounts to one line, and COMPANY_ID is each item's data.
                if(Convert.ToInt64(eventArgs.KeyCode) == 112)
                {
                    if(blnShowCompanyNameHelp == false) return;
                    strCursorPosition = "COMPANY_NAME";
                    string strHelpSQL = "SELECT DISTINCT MST_COMPANY.COMPANY_ID,                            MST_COMPANY.COMPANY_NAME                      FROM   MST_ACCOUNT,                            MST_COMPANY                      WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID                      ORDER BY MST_COMPANY.COMPANY_NAME";
                    dtrTemp = dmlService.J_ExecSqlReturnReader(strHelpSQL);

                    if(dtrTemp == null)
                    {
                        lstHelp.Visible = false;
                        return;
                    }
                    lstHelp.Items.Clear();
                    lstHelp.Height = 19;
                    lstHelp.Visible = true;
                    while(dtrTemp.Read())
                    {
                        lstHelp.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(((System.Data.IDataRecord)dtrTemp)["COMPANY_NAME"].ToString(), Convert.ToInt32(((System.Data.IDataRecord)dtrTemp)["COMPANY_ID"])));
                        if(lstHelp.Height <= 300)
                            lstHelp.Height = lstHelp.Height + 19;
                        lstHelp.Width = 332;
                        lstHelp.Location = new Point(119, 28);
                    }
                    if(lstHelp.Items.Count <= 0)
                        lstHelp.Visible = false;
                    dtrTemp.Close();
                    dtrTemp.Dispose();
                }
            }
            catch(Exception e_General)
            {
                if(dtrTemp != null)
                {
                    dtrTemp.Close();
                    dtrTemp.Dispose();
                }
                cmnService.J_UserMessage(e_General.Message);
            }
        }
        private void txtChequeBookNo_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
        }
        private void cmbStartingChequeNo_Validating(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            // Only an empty string counts as blank. The message calls this combo the Cheque Book
            // ID because each item carries a cheque header id.
            if(cmbStartingChequeNo.Text == "")
                ErrProvider.SetError(cmbStartingChequeNo, "Cheque Book ID - cannot be blank");
            else
                ErrProvider.SetError(cmbStartingChequeNo, "");
        }
		#endregion
	}
}
