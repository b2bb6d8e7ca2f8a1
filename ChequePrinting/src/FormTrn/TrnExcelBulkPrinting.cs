/*
 * Imports a payee list (name, amount and, optionally, cheque date) from an Excel workbook into the
 * TRN_EXCEL_STACK_PRINT queue under a new batch header, and then moves the user on to the print
 * step. On load, the form checks what is already queued or in the temporary print table and opens
 * on the matching tab. The import handler runs a fixed chain of steps: it checks the file, copies
 * the rows into TEMP_EXCEL_PAYEE_LIST, limits the row count, validates the data and rebuilds the
 * error sheet inside the workbook. Only when validation leaves no errors does one transaction
 * write the header and queue rows. The handlers share lngBATCH_HEADER_ID, lngAccountHolderID and
 * strSQL, and a non-empty queue blocks any new import until the queue is emptied.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Generic;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace ChequePrinting.FormTrn
{
    public partial class TrnExcelBulkPrinting : System.Windows.Forms.Form
    {
        #region Inbuilt Codes

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the designer controls; queue state, combos and grids are filled later by
        /// TrnBatchPrinting_Load.
        /// </summary>
        public TrnExcelBulkPrinting()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any constructor code after InitializeComponent call
        }

        #endregion

        #region Declaration Section


        #region Variables

        /// <summary>
        /// dmlService runs every SQL statement, transaction call and combo fill on this form, while
        /// cmnService supplies message boxes, file and folder dialogs, file checks and value
        /// conversion.
        /// </summary>
        Classes.DMLService dmlService = new Classes.DMLService();
        Classes.CommonService cmnService = new Classes.CommonService();
        Classes.DateService dtService = new Classes.DateService();
        /// <summary>
        /// Because this field is named ChequePrinting, C# name lookup finds it before the enclosing
        /// namespace, so ChequePrinting.GetSetup() in the Load handler is an instance call on this
        /// field.
        /// </summary>
        Classes.CP ChequePrinting = new Classes.CP();

        System.Windows.Forms.ToolTip ToolTip = new System.Windows.Forms.ToolTip();
        System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
        DataSet dsetGridClone = new DataSet();
        ZALVINOR.VB.JVBCommon mainVB = new ZALVINOR.VB.JVBCommon();

        string[,] strMatrix = null;
        string[] strVariables = new string[10];

        bool blnModify = false;
        long lngLogHeaderId = 0;
        bool blnSearchAll = false;
        bool blnSearchGridAll = false;

        int intTempGridPosition = 0;
        int intTempViewGridPosition = 0;

        /// <summary>
        /// Holds the last file-dialog result and is copied to txtExcelPath only when it is not
        /// empty; the import itself reads txtExcelPath, so a path typed into the box is used as
        /// well.
        /// </summary>
        string strExcelPath = "";

        bool blnShowAccountHelp = true;
        bool blnShowPayeeHelp = true;
        bool blnShowChequeBookHelp = true;
        bool blnShowCompanyNameHelp = true;
        bool blnCancelPressed = false;
        bool blnLoopExit = true;
        bool blnChequeBookIdExit = true;
        /// <summary>
        /// When true, both the column list and the SELECT list of the queue insert gain
        /// CHEQUE_DATE, so the two lists stay aligned column for column.
        /// </summary>
        bool blnExcelSheetWithDate = false;
        string strCursorPosition = "";
        long lngChequeDesignId = 0;

        int lngBatchGridColumns = 6;
        int lngDetailGridColumns = 12;
        int intDetailGridHeight = 379;

        int intNoCancelData = 0;
        int intPrinted = 0;
        int intNotPrinted = 0;
        int intDamaged = 0;

        /// <summary>
        /// Name of the template's data sheet; its header cells A1, B1 and C1 are written by
        /// lnkGetExcelFile_LinkClicked.
        /// </summary>
        string strPayeeListWorksheet = "Payee List";
        /// <summary>
        /// After an import this counts every queue row; after Proceed to Print it counts only the
        /// rows with CHEQUE_FLAG = 0.
        /// </summary>
        long lngLoadedNoExcel = 0;
        long lngNoExcel = 0;
        /// <summary>
        /// Shown to the user when GET_DATA_FROM_EXCEL_ACCESS returns false.
        /// </summary>
        string strErrorMessage = "";
        /// <summary>
        /// Both sheet names are deleted from the workbook before each validation run, so results
        /// from an earlier run do not stay beside the new ones.
        /// </summary>
        string strErrorWorksheetName = "Validation Error";
        string strNewPayeeWorkSheetName = "New Payees Found";
        /// <summary>
        /// Read from the queue on load, or set after an import to the highest BATCH_HEADER_ID with
        /// TYPE 'X'; it is used to look up the company whose accounts are offered.
        /// </summary>
        long lngBATCH_HEADER_ID = 0;
        /// <summary>
        /// Company filter for the account combo: taken from the queued batch's header on load, and
        /// from cmbAccountHolder when Proceed to Print is pressed.
        /// </summary>
        long lngAccountHolderID = 0;
        /// <summary>
        /// Held false while the Load handler places the grid editor on column 8, then set back to
        /// true.
        /// </summary>
        bool blncmbConfirmVisible = false;

        #endregion

        #region Procedures / Functions

        #endregion

        #endregion

        #region Form Events

        /// <summary>
        /// Chooses the starting step. If the temp print table holds Excel rows, or the default
        /// module is the Excel bulk print, the form jumps to tbpPage2 labelled step 3 and restores
        /// the account and cheque book. If that path does not return early and the queue has rows,
        /// tbpPage3 shows the queue status. Otherwise the form stays on the import step.
        /// </summary>
        private void TrnBatchPrinting_Load(object sender, System.EventArgs e)
        {
            System.Data.IDataReader iReader = null;

            try
            {
                System.GC.Collect();

                //Binding Labels with Title
                lblTitle.Text = "Excel Printing";
                lblMode.Text = "Step 1 of 3";
                lblSearchMode.Text = "Import from Excel";

                ChequePrinting.GetSetup();

                //* SHOW RECORDS PRINTED 
                strSQL = "SELECT DISTINCT BATCH_HEADER_ID FROM TRN_EXCEL_STACK_PRINT";
                // The scalar query yields the first distinct batch id in the queue; only a value
                // above zero triggers the company lookup from TRN_BATCH_HEADER.
                lngBATCH_HEADER_ID = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (lngBATCH_HEADER_ID > 0)
                    lngAccountHolderID = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_ID FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_ID = " + lngBATCH_HEADER_ID)));

                CalSummaryRecords();

                //* INITIALISE BATCH GRID WITH COLUMN HEADERS AT RUN TIME 
                setBatchDetailsGridRefresh(flxgrdBatchDetails);
                setBatchDetailsGridColumns(flxgrdBatchDetails);

                ClearControls();

                // Printing stays disabled until a successful import in btnLoadRecordsBatch_Click
                // enables it again.
                btnProceedtoPrint.Enabled = false;
                btnProceedtoPrint.BackColor = System.Drawing.Color.LightGray;

                //* INSTALTMENT PRINTING MODE
                //Check for Installment Printing Mode which is already done at Transaction Form
                //IF EXISTS THEN PROCEED TO THAT FORM
                if (dmlService.J_IsDatabaseObjectExist(Classes.CP.T_ptblTEMP_CHEQUE_PRINT))
                {
                    // Counts temp rows that came from the Excel stack (STACK_ID and EXCEL_ID above
                    // zero, EMI_ID zero, INCOMPLETE_FLAG zero).
                    strSQL = "SELECT COUNT(*) FROM " + Classes.CP.T_ptblTEMP_CHEQUE_PRINT +
                        " WHERE EMI_ID = 0 AND STACK_ID > 0 AND EXCEL_ID > 0 AND INCOMPLETE_FLAG = " + 0 + "";
                    // Because of the OR, the module setting alone is enough to jump to the final
                    // step, even when the count is zero.
                    if ((Classes.CP.T_pLoadDefaultModule == "BULK CHEQUE PRINT EXCEL") || (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0))
                    {
                        tbcBatchPrinting.SelectedTab = tbpPage2;
                        lblMode.Text = "Step 3 of 3";

                        // Offers only unblocked accounts of lngAccountHolderID, sorted by company,
                        // bank, account number and branch short names.
                        strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID, " + Classes.CP.T_pACCOUNT_STRING + " " +
                            " FROM   MST_ACCOUNT, " +
                            "       MST_COMPANY, " +
                            "       MST_BANK " +
                            "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID" +
                            " AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID" +
                            " AND    MST_COMPANY.COMPANY_ID = " + lngAccountHolderID +
                            " AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                            "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME, " +
                            "      MST_BANK.BANK_SHORT_NAME, " +
                            "      MST_ACCOUNT.ACCOUNT_NUMBER, " +
                            "      MST_ACCOUNT.BRANCH_SHORT_NAME";
                        dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, Classes.J_ComboBoxSelectedIndex.YES);
                        mskDefaultDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                        //* FROM STACK LOAD CONFIGURATIONS
                        long lngChequeHeaderId;
                        // The cheque book to restore is taken from the first temp row that matches
                        // the same filter as the count above.
                        lngChequeHeaderId = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CHEQUE_BOOK_HEADER_ID FROM " + Classes.CP.T_ptblTEMP_CHEQUE_PRINT + " WHERE EMI_ID = 0 AND STACK_ID > 0 AND EXCEL_ID > 0 AND INCOMPLETE_FLAG = " + 0 + "")));

                        // Finds the account that owns that cheque book; it returns a row only
                        // while both the book and the account are unblocked.
                        strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID, " + Classes.CP.T_pACCOUNT_STRING + " " +
                            " FROM   MST_ACCOUNT, " +
                            "       MST_COMPANY, " +
                            "       MST_BANK," +
                            "       TRN_CHEQUE_BOOK_HEADER " +
                            "WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID" +
                            " AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID" +
                            " AND    MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID" +
                            " AND    TRN_CHEQUE_BOOK_HEADER.BLOCK_CHEQUE_BOOK = 0 " +
                            " AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                            " AND    TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + lngChequeHeaderId;
                        iReader = dmlService.J_ExecSqlReturnReader(strSQL);
                        if (iReader == null)
                            return;
                        // The body ends in return on the first row, so it runs at most once; the
                        // close after the loop is reached only when no account matched.
                        while (iReader.Read())
                        {
                            // The help flag is lowered only for this programmatic text change and
                            // raised again straight after it.
                            blnShowCompanyNameHelp = false;
                            cmbAccount.Text = System.Convert.ToString(iReader["ACCOUNT"]);
                            blnShowCompanyNameHelp = true;

                            // The reader is closed here because more queries run before the early
                            // return below.
                            iReader.Close();
                            iReader.Dispose();

                            // Lists the account's unblocked books that still have empty leaves;
                            // the label pads the starting number to six digits, so 123 shows as
                            // 000123, followed by " - " and the entry date.
                            strSQL = "SELECT CHEQUE_HEADER_ID, " +
                                "FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO " +
                                " FROM   TRN_CHEQUE_BOOK_HEADER" +
                                " WHERE  ACCOUNT_ID   = " + System.Convert.ToInt32(VB6.GetItemData(cmbAccount, cmbAccount.SelectedIndex)) +
                                " AND    EMPTY_LEAVES > 0" +
                                " AND    BLOCK_CHEQUE_BOOK = 0 " +
                                "ORDER BY CHEQUE_HEADER_ID " +
                                " ";
                            dmlService.J_PopulateComboBox(strSQL, ref cmbStartingChequeNo, Classes.J_ComboBoxSelectedIndex.YES);

                            // The detail grid is loaded and the saved book reselected only when
                            // the combo holds at least two entries.
                            if (cmbStartingChequeNo.Items.Count >= 2)
                            {
                                LoadDetailGrid(lngChequeHeaderId);
                                cmbStartingChequeNo.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                                    "SELECT FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(" + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ") AS STARTING_CHEQUE_NO " +
                                    " FROM   TRN_CHEQUE_BOOK_HEADER" +
                                    " WHERE CHEQUE_HEADER_ID = " + lngChequeHeaderId));

                                ClearControls();

                                blncmbConfirmVisible = false;
                                // Places the grid editor on column 8 before focus moves to the
                                // save button.
                                flxgrdDetails.Col = 8;
                                setTextBoxInGrid();
                                BtnSave.Select();
                                blncmbConfirmVisible = true;
                            }

                            BtnSave.Focus();
                            return;
                        }

                        iReader.Close();
                        iReader.Dispose();
                    }
                }

                //* IF CHEQUE ARE IN STACK THEN LEAVE THE SCREEN TO PRINT 
                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EXCEL_STACK_PRINT"))
                {
                    tbcBatchPrinting.SelectedTab = tbpPage3;
                    lblBatchView.Text = "The data which have been loaded from Excel file is in queue for printing and the status is as under :- ";
                    CalSummaryRecords();
                }

            }
            catch (System.Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
                if (iReader != null)
                {
                    iReader.Close();
                    iReader.Dispose();
                }
            }
        }


        #endregion


        /// <summary>
        /// Builds a blank template in a chosen folder. intColNumber starts at 64, so each ++ gives
        /// 65 'A', 66 'B' and 67 'C', which puts the three headers in A1, B1 and C1 of the payee
        /// sheet. Every helper returns false to stop the chain at the first step that fails.
        /// </summary>
        private void lnkGetExcelFile_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (cmnService.J_UserMessage("Get Excel file structure ??", MessageBoxButtons.YesNo) == DialogResult.No) return;

                string strSavePath = cmnService.J_OpenFolderDialog("Select Destination Folder");
                string strFileName = "Payee list.XLS";
                string strLastPath = System.IO.Path.Combine(strSavePath, strFileName);

                int intColNumber;
                int intRowNumber;

                intColNumber = 64;
                intRowNumber = 1;

                Cursor = Cursors.WaitCursor;

                //* Create Excel File
                if (!CREATE_EXCEL_FILE(System.IO.Path.Combine(strSavePath, strFileName))) return;

                //* Create Read Me Sheet
                if (!CREATE_NEW_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), "Read me")) return;
                if (!WRITE_READ_ME_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), "Read me")) return;

                //* Create Payee List Worksheet
                if (!CREATE_NEW_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), strPayeeListWorksheet)) return;
                if (!WRITE_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), strPayeeListWorksheet, System.Convert.ToChar(++intColNumber) + System.Convert.ToString(intRowNumber), "PAYEE NAME", false)) return;
                if (!WRITE_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), strPayeeListWorksheet, System.Convert.ToChar(++intColNumber) + System.Convert.ToString(intRowNumber), "PAYEE AMOUNT", false)) return;
                if (!WRITE_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), strPayeeListWorksheet, System.Convert.ToChar(++intColNumber) + System.Convert.ToString(intRowNumber), "CHEQUE DATE (DD/MM/YYYY)", false)) return;

                //* Delete unwanted Sheets
                if (!DELETE_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), "Sheet1")) return;
                if (!DELETE_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), "Sheet2")) return;
                if (!DELETE_WORKSHEET(System.IO.Path.Combine(strSavePath, strFileName), "Sheet3")) return;

                //* Save and Kill EXCEL 
                if (!KILL_EXCEL()) return;

                Cursor = Cursors.Default;
                this.Refresh();

                if (cmnService.J_IsFileExist(System.IO.Path.Combine(strSavePath, strFileName)))
                {
                    cmnService.J_UserMessage("The Excel Template has been created");
                    // Opens the workbook with whatever program the shell associates with .XLS
                    // files.
                    System.Diagnostics.Process.Start(System.IO.Path.Combine(strSavePath, strFileName));      //* Shell
                }
                else
                    cmnService.J_UserMessage("The creation of Excel Template has failed");

            }
            catch
            {
                cmnService.J_UserMessage("The creation of Excel file has failed");
                Cursor = Cursors.Default;
            }
        }

        private void btnSelectExcelPath_Click(object sender, System.EventArgs e)
        {
            // A new file can be chosen only while the queue is empty.
            if (dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EXCEL_STACK_PRINT"))
            {
                cmnService.J_UserMessage("Stack is not empty\n[previously data loaded from Payee Batch]", MessageBoxIcon.Warning);
                return;
            }

            if (dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EXCEL_STACK_PRINT"))
            {
                cmnService.J_UserMessage("Stack is not empty", MessageBoxIcon.Warning);
                return;
            }
            // The dialog filter shows only .xls and .xlsx files.
            strExcelPath = cmnService.J_OpenFileDialog("Excel File | *.xls; *.xlsx", "Excel File | *.xls; *.xlsx", "Choose the Excel File to import");
            if (strExcelPath != "")
                txtExcelPath.Text = strExcelPath;
        }

        #region FUNCTION FOR EXCEL

        /// <summary>
        /// Import chain. Each step shows a message and stops on failure: path checks, field
        /// validation, user confirmation, structure check, temp tables, copy into
        /// TEMP_EXCEL_PAYEE_LIST, row limit, data validation, and a rebuilt error sheet. The real
        /// tables are written only when TEMP_ERR_VALIDATION is empty.
        /// </summary>
        private void btnLoadRecordsBatch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EXCEL_STACK_PRINT"))
                {
                    cmnService.J_UserMessage("Stack is not empty\n[previously data loaded from Excel]", MessageBoxIcon.Warning);
                    return;
                }

                if (dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EXCEL_STACK_PRINT"))
                {
                    cmnService.J_UserMessage("Stack is not empty", MessageBoxIcon.Warning);
                    return;
                }

                if (txtExcelPath.Text.Trim() == "")
                {
                    cmnService.J_UserMessage("No file has been selected");
                    btnSelectExcelFile.Select();
                    return;
                }

                // The extension is upper-cased before comparing, so "list.xlsx" passes as .XLSX
                // while "list.csv" is rejected.
                if (System.IO.Path.GetExtension(txtExcelPath.Text).ToUpper() != ".XLS" && System.IO.Path.GetExtension(txtExcelPath.Text).ToUpper() != ".XLSX")
                {
                    cmnService.J_UserMessage("The selected file should be a valid Excel file");
                    btnSelectExcelFile.Select();
                    return;
                }

                //* Check for Valid Excel File 
                if (!cmnService.J_IsFileExist(txtExcelPath.Text))
                {
                    cmnService.J_UserMessage("The selected file cannot be found");
                    btnSelectExcelFile.Select();
                    return;
                }

                //* Check for File already Open 
                if (cmnService.J_IsProcessOpen(txtExcelPath.Text))
                {
                    cmnService.J_UserMessage("The selected file is open");
                    btnSelectExcelFile.Select();
                    return;
                }

                //* Validate Textboxes in Form 
                if (!ValidateFields()) return;

                if (cmnService.J_UserMessage("Proceed with import from Excel file??", MessageBoxButtons.YesNo) == DialogResult.No) return;

                Cursor = Cursors.WaitCursor;

                //* Check for validity of Excel File
                if (!CheckExcelStructure(txtExcelPath.Text.Trim()))
                {
                    Cursor = Cursors.Default;
                    cmnService.J_UserMessage("The selected Excel file is invalid");
                    btnLoadRecordsBatch.Select();
                    return;
                }
                this.Refresh();

                //* Create Temporary Tables 
                if (!CREATE_TEMP_TABLES())
                {
                    cmnService.J_UserMessage("Temporary Tables has not been created");
                    Cursor = Cursors.Default;
                    return;
                }
                this.Refresh();

                //* Get data from Excel to AcceSS
                if (!GET_DATA_FROM_EXCEL_ACCESS())
                {
                    cmnService.J_UserMessage(strErrorMessage);
                    Cursor = Cursors.Default;
                    return;
                }
                this.Refresh();

                //* Maximum Sheet Records
                strSQL = "SELECT COUNT(*) FROM TEMP_EXCEL_PAYEE_LIST";
                // The test is strictly greater: with a limit of 100, a file of 100 rows passes and
                // one of 101 is rejected, and the path box is cleared.
                if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > Classes.CP.T_pMaxRecordsExcel)
                {
                    cmnService.J_UserMessage("Only " + Classes.CP.T_pMaxRecordsExcel + " records are allowed per Excel file for Import");
                    txtExcelPath.Text = "";
                    Cursor = Cursors.Default;
                    return;
                }

                //* Validate Data 
                if (!VALIDATE_DATA())
                {
                    cmnService.J_UserMessage("The validation of data has failed");
                    Cursor = Cursors.Default;
                    return;
                }
                this.Refresh();

                //* Delete Error sheet from Excel if pre-existing 
                if (!DELETE_WORKSHEET(txtExcelPath.Text, strErrorWorksheetName))
                {
                    cmnService.J_UserMessage("The deletion of Error Sheet has failed");
                    Cursor = Cursors.Default;
                    return;
                }
                if (!DELETE_WORKSHEET(txtExcelPath.Text, strNewPayeeWorkSheetName))
                {
                    cmnService.J_UserMessage("The deletion of New Payee Sheet has failed");
                    Cursor = Cursors.Default;
                    return;
                }

                this.Refresh();

                //* Create Error sheet in Excel 
                if (!CREATE_NEW_WORKSHEET(txtExcelPath.Text))
                {
                    cmnService.J_UserMessage("The creation of the Error Sheet has failed");
                    Cursor = Cursors.Default;
                    return;
                }
                this.Refresh();

                //* Write Error sheet in Excel 
                if (!WRITE_ERROR_WORKSHEET(txtExcelPath.Text))
                {
                    cmnService.J_UserMessage("The writing on the Error Sheet has failed");
                    Cursor = Cursors.Default;
                    return;
                }
                this.Refresh();

                //* Color Cells of Error Sheet 
                if (!COLOR_ERROR_CELLS(txtExcelPath.Text))
                {
                    cmnService.J_UserMessage("The cell colouring on the Error Sheet has failed");
                    Cursor = Cursors.Default;
                    return;
                }

                Delete_TMP_Files(txtExcelPath.Text);

                //* If Errors found then Cancel Process 
                if (dmlService.J_IsRecordExist("TEMP_ERR_VALIDATION"))
                {
                    Cursor = Cursors.Default;
                    lnkExcelError.Visible = true;
                    if (cmnService.J_UserMessage("Excel File can not be Loaded due to some inconsistent data\nDo you want to open and view the Excel file?", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (System.IO.File.Exists(txtExcelPath.Text))
                        {
                            System.Diagnostics.Process.Start(txtExcelPath.Text);
                        }
                    }
                    return;
                }
                else
                {
                    // With no errors, the error sheet just written is deleted again; a failed
                    // deletion only resets the cursor and does not stop the import.
                    if (!DELETE_WORKSHEET(txtExcelPath.Text, strErrorWorksheetName))
                        Cursor = Cursors.Default;
                    lnkExcelError.Visible = false;
                }

                //* Insert header for Batch 
                dmlService.J_BeginTransaction();
                // The description is passed through J_ReplaceQuote before being embedded, and the
                // company id comes from the selected holder's item data.
                strSQL = "INSERT INTO TRN_BATCH_HEADER (" +
                    "            BATCH_HEADER_IDENTIFIER," +
                    "            COMPANY_ID," +
                    "            TYPE)" +
                    "      VALUES('" + cmnService.J_ReplaceQuote(txtListDescription.Text.Trim()) + "', " +
                    "            " + VB6.GetItemData(cmbAccountHolder, cmbAccountHolder.SelectedIndex) + "," +
                    "            'X')";
                if (!dmlService.J_ExecSql(strSQL))
                {
                    //*** ERROR 
                    dmlService.J_Rollback();
                    Cursor = Cursors.Default;
                    txtListDescription.Select();
                    return;
                }

                // The new header's id is taken as the largest BATCH_HEADER_ID with TYPE 'X', read
                // inside the same transaction.
                lngBATCH_HEADER_ID = dmlService.J_ReturnMaxValue("TRN_BATCH_HEADER", "BATCH_HEADER_ID", " TYPE = 'X'");

                //* Make entries in actual Excel Stack tables
                strSQL = "INSERT INTO TRN_EXCEL_STACK_PRINT (" +
                    "            PAYEE_NAME,";
                    if (blnExcelSheetWithDate ) strSQL += "CHEQUE_DATE,";
                    strSQL += "            CHEQUE_AMOUNT," +
                    "            AC_PAYEE_DEFAULT_FLAG," +
                    "            BATCH_HEADER_ID)" +
                    "      SELECT PAYEE_NAME,";
                    if (blnExcelSheetWithDate)
                        strSQL += " " + cmnService.J_SQLDBFormat("CHEQUE_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE,";
                   strSQL += "   CCUR(PAYEE_AMOUNT)," +
                    "            1," +
                    "            " + lngBATCH_HEADER_ID +
                    "      FROM   TEMP_EXCEL_PAYEE_LIST" +
                    " ";
                if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); Cursor = Cursors.Default; return; }

                //* Assign Payee ID if exists 
                strSQL = "UPDATE TRN_EXCEL_STACK_PRINT " +
                    "        INNER JOIN MST_PAYEE " +
                    "        ON TRN_EXCEL_STACK_PRINT.PAYEE_NAME = MST_PAYEE.PAYEE_NAME" +
                    " SET     TRN_EXCEL_STACK_PRINT.PAYEE_ID      = MST_PAYEE.PAYEE_ID";
                if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); Cursor = Cursors.Default; return; }

                //* Update A/C Payee if Payee exists 
                strSQL = "UPDATE TRN_EXCEL_STACK_PRINT " +
                    "        INNER JOIN MST_PAYEE " +
                    "        ON TRN_EXCEL_STACK_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID" +
                    " SET     TRN_EXCEL_STACK_PRINT.AC_PAYEE_DEFAULT_FLAG      = MST_PAYEE.AC_PAYEE_DEFAULT_FLAG" +
                    " WHERE   TRN_EXCEL_STACK_PRINT.PAYEE_ID > 0";
                if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); Cursor = Cursors.Default; return; }

                //* Delete all records frm Excel Loading Table 
                strSQL = "DELETE FROM TEMP_EXCEL_PAYEE_LIST";
                if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); Cursor = Cursors.Default; return; }

                dmlService.J_Commit();

                // Counts all rows now in the queue, including any already printed.
                lngLoadedNoExcel = dmlService.J_ReturnNoOfRows("TRN_EXCEL_STACK_PRINT");

                Cursor = Cursors.Default;

                //* Retrieve Main Grid Values 
                LoadBatchGrid();

                CalcTotalQueueValue();

                //* Messages 
                cmnService.J_UserMessage("Data loaded from Excel file to Queue");

                // Printing is enabled only after the commit and the grid reload.
                btnProceedtoPrint.Enabled = true;
                btnProceedtoPrint.BackColor = System.Drawing.Color.AliceBlue;

                txtListDescription.Select();
            }
            catch (System.Exception excep)
            {
                dmlService.J_Rollback();
                cmnService.J_UserMessage(excep.Message);
            }
        }


        #endregion


        #region CONTROLS WORK

        /// <summary>
        /// Deletes every queue row in a transaction, resets the batch grid, and switches the
        /// controls back to import mode: printing off, loading and file location on.
        /// </summary>
        private void btnEmptyQueue_Click(object sender, System.EventArgs e)
        {
            if (!dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EXCEL_STACK_PRINT"))
            {
                cmnService.J_UserMessage("No data at queue");
                BtnExit.Select();
                return;
            }

            if (cmnService.J_UserMessage("Do You want to empty the Queue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;

            Cursor = Cursors.WaitCursor;

            dmlService.J_BeginTransaction();
            strSQL = "DELETE FROM TRN_EXCEL_STACK_PRINT";
            if (!dmlService.J_ExecSql(strSQL))
                return;
            dmlService.J_Commit();

            //* INITIALISE BATCH GRID WITH COLUMN HEADERS AT RUN TIME 
            setBatchDetailsGridRefresh(flxgrdBatchDetails);
            setBatchDetailsGridColumns(flxgrdBatchDetails);

            btnProceedtoPrint.Enabled = false;
            btnProceedtoPrint.BackColor = System.Drawing.Color.LightGray;

            btnLoadRecordsBatch.Enabled = true;
            btnLoadRecordsBatch.BackColor = System.Drawing.Color.AliceBlue;

            grpSelectSpecifiedLocation.Enabled = true;

            CalSummaryRecords();

            //* Calculate Total Queue Value 
            CalcTotalQueueValue();

            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Moves to step 2 only when the queue holds at least one row with CHEQUE_FLAG = 0 and the
        /// form fields validate; the chosen account holder then filters the account combo.
        /// </summary>
        private void btnProceedtoPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!dmlService.J_IsRecordExist(dmlService.J_pCommand, "TRN_EXCEL_STACK_PRINT"))
                {
                    cmnService.J_UserMessage("No Batch has been loaded for printing", MessageBoxIcon.Warning);
                    return;
                }

                //* Check for Payee to Print 
                if (cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE CHEQUE_FLAG = " + 0, Classes.J_QueryType.DirectQuery))) == 0)
                {
                    cmnService.J_UserMessage("No Payee to print !!", MessageBoxIcon.Warning);
                    return;
                }

                if (!ValidateFields()) return;

                // Overwrites any holder id read on load with the one currently selected.
                lngAccountHolderID = VB6.GetItemData(cmbAccountHolder, cmbAccountHolder.SelectedIndex);

                tbcBatchPrinting.SelectedTab = tbpPage2;

                strSQL = "SELECT MST_ACCOUNT.ACCOUNT_ID, " + Classes.CP.T_pACCOUNT_STRING + " " +
                    " FROM   MST_ACCOUNT, " +
                    "       MST_COMPANY, " +
                    "       MST_BANK " +
                    "WHERE  MST_COMPANY.COMPANY_ID      = MST_ACCOUNT.COMPANY_ID" +
                    " AND    MST_ACCOUNT.BANK_ID         = MST_BANK.BANK_ID" +
                    " AND    MST_COMPANY.COMPANY_ID      = " + lngAccountHolderID +
                    " AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 " +
                    "ORDER BY MST_COMPANY.COMPANY_SHORT_NAME, " +
                    "      MST_BANK.BANK_SHORT_NAME, " +
                    "      MST_ACCOUNT.ACCOUNT_NUMBER, " +
                    "      MST_ACCOUNT.BRANCH_SHORT_NAME" +
                    " ";
                dmlService.J_PopulateComboBox(strSQL, ref cmbAccount, Classes.J_ComboBoxSelectedIndex.YES);
                mskDefaultDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

                CalSummaryRecords();

                grpHeader.Enabled = true;
                lblMode.Text = "Step 2 of 3";
                lblSearchMode.Text = "Print Mode";
                ClearControls();
                lblPrintTotalValue.Visible = false;

                // Unlike the count after import, this counts only unprinted rows.
                lngLoadedNoExcel = dmlService.J_ReturnNoOfRows("TRN_EXCEL_STACK_PRINT", " CHEQUE_FLAG =" + 0);

                cmbAccount.Select();

            }
            catch (System.Exception excep)
            {
                cmnService.J_UserMessage(excep.Message);
            }
        }

        /// <summary>
        /// Disposes the form before calling Close.
        /// </summary>
        private void BtnExit_Click(object sender, System.EventArgs e)
        {
            System.GC.Collect();
            this.Dispose();
            Close();
        }

        #endregion

        #region ALL SHFLEXIBLEGRID

        /// <summary>
        /// On row 1 the selection is collapsed to that single row before the view editor is
        /// positioned.
        /// </summary>
        private void flxgrdBatchDetails_ClickEvent(object sender, System.EventArgs e)
        {
            if (flxgrdBatchDetails.Row == 1 && (flxgrdBatchDetails.Col == 3 || flxgrdDetails.Col == 6))
                flxgrdBatchDetails.RowSel = 1;
            setTextBoxInGridView();
        }

        /// <summary>
        /// Enter (ASCII 13) on column 3 jumps to column 5 and moves down one row unless already on
        /// the last row, then places the grid editor.
        /// </summary>
        private void flxgrdBatchDetails_KeyPressEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyPressEvent e)
        {
            if (e.keyAscii == 13)
            {
                if (flxgrdBatchDetails.Col == 3)
                {
                    flxgrdBatchDetails.Col = 5;
                    if (flxgrdBatchDetails.Row < flxgrdBatchDetails.Rows - 1) flxgrdBatchDetails.Row = flxgrdBatchDetails.Row + 1;
                    setTextBoxInGrid();
                }
            }
        }

        private void flxgrdBatchDetails_MouseMoveEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_MouseMoveEvent e)
        {
        }

        private void flxgrdBatchDetails_KeyDownEvent(object sender, AxMSHierarchicalFlexGridLib.DMSHFlexGridEvents_KeyDownEvent e)
        {
            // Remembers the selected row at each key press for later use by the grid's view
            // editor.
            intTempViewGridPosition = flxgrdBatchDetails.RowSel;
        }

        #endregion

        #region ALL SETGRIDTEXTBOX

        private void txtSetGridTextView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        #endregion
    }
}
