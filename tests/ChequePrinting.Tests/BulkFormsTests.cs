/*
 * Drives the three bulk printing screens through their first step. Each test seeds rows with the
 * base class's Insert and Exec helpers, opens a form, fills controls looked up by name with Find,
 * and presses buttons with PerformClick. It then checks the message texts that MessageAnswers
 * collected, the form's controls and the rows the form wrote. Private members of the forms and of
 * their grid (CalcTotalQueueValue, setTextBoxInGrid, Row, Col, TextMatrix) are reached through
 * reflection. SeedBatch, SeedChequeBook and WriteWorkbook build the data; ProceedToPrint and
 * ImportExcel repeat the clicks that lead up to the step under test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormTrn;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static ChequePrinting.Tests.TestSupport;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The three bulk printing screens (EMI, payee batch, Excel list), step 1 of each, run under
    /// Xvfb against a fresh database made from the shipped script. Message boxes are answered by a
    /// timer and their texts are kept.
    /// </summary>
    public class BulkFormsTests : TestDatabase
    {

        /// <summary>
        /// xUnit builds a new instance for every [Fact], so this runs before each test. Every form
        /// therefore starts with the working table names set and with CHEQUE_PRINT_DIR pointing at
        /// strFolder, the base class's folder, which is also where WriteWorkbook saves its
        /// workbook.
        /// </summary>
        public BulkFormsTests() : base("BulkForms_")
        {
            // The working table names are set by the main window when it starts.
            new CP().GET_TEMP_TABLES();
            Environment.SetEnvironmentVariable("CHEQUE_PRINT_DIR", strFolder);
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        #region EMI

        [Fact]
        public void EmiScheduleQueuesMonthlyChequesFromTheStartDate()
        {
            Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnEMIChequePrinting frmEMI = new TrnEMIChequePrinting())
            {
                frmEMI.Show();
                FillEmi(frmEMI, "CITY FINANCE");
                Find<Button>(frmEMI, "btnProceedtoPrint").PerformClick();

                // No message box was raised at all, so step 1 passed its checks; the label reading
                // Print Mode shows that the form went on to printing.
                Assert.Empty(answers.Texts);
                Assert.Equal("Print Mode", Find<Label>(frmEMI, "lblSearchMode").Text);
            }
            // The header is stored under the purpose typed into txtPurposeEMI, with TYPE "E".
            // SeedBatch writes "B" for a payee batch, and the Excel test expects "X".
            Assert.Equal("E", Convert.ToString(Scalar("SELECT TYPE FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_IDENTIFIER = @p0", "CAR LOAN")));
            // Each date is the start date plus whole months, clamped to the month's end.
            List<DateTime> lstDates = Column("SELECT CHEQUE_DATE FROM TRN_EMI_STACK_PRINT ORDER BY CHEQUE_DATE").Select(Convert.ToDateTime).ToList();
            // Worked case: 31/01/2025 plus one month clamps to 28/02/2025, since 2025 is not a
            // leap year, and plus two months gives 31/03/2025. Adding a month to the previous
            // cheque's date would give 28 March instead, so this list tells the two ways apart.
            Assert.Equal(new[] { new DateTime(2025, 1, 31), new DateTime(2025, 2, 28), new DateTime(2025, 3, 31) }, lstDates);
            // This test inserts no payee, so the CITY FINANCE row found through the PAYEE_ID join
            // was created by the screen from the typed name. All three cheques must carry the
            // 2500.00 installment.
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TRN_EMI_STACK_PRINT, MST_PAYEE WHERE TRN_EMI_STACK_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID AND MST_PAYEE.PAYEE_NAME = @p0 AND CHEQUE_AMOUNT = 2500", "CITY FINANCE")));
        }

        [Fact]
        public void EmiScheduleWithoutPayeeIsRefused()
        {
            Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnEMIChequePrinting frmEMI = new TrnEMIChequePrinting())
            {
                frmEMI.Show();
                FillEmi(frmEMI, "");
                Find<Button>(frmEMI, "btnProceedtoPrint").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Payee Name - cannot be blank"));
            }
            // Both tables stay empty, so the blank payee is refused before the batch header is
            // written.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TRN_BATCH_HEADER")));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TRN_EMI_STACK_PRINT")));
        }

        /// <summary>
        /// Fills every field of step 1 with valid values except the payee, which the caller
        /// supplies so that one test can leave it blank. The account holder must already exist as a
        /// company, or FindStringExact returns -1 and the combo is left without a selection.
        /// </summary>
        private static void FillEmi(Form frmEMI, string strPayee)
        {
            Find<TextBox>(frmEMI, "txtPurposeEMI").Text = "CAR LOAN";
            ComboBox cmbHolder = Find<ComboBox>(frmEMI, "cmbAccountHolder");
            cmbHolder.SelectedIndex = cmbHolder.FindStringExact("JAYA TRADING");
            Find<TextBox>(frmEMI, "txtInstallmentAmount").Text = "2500.00";
            Find<TextBox>(frmEMI, "txtNoOfCheques").Text = "3";
            Find<MaskedTextBox>(frmEMI, "mskStartDate").Text = "31/01/2025";
            Find<ComboBox>(frmEMI, "cmbInterval").Text = "Monthly";
            Find<TextBox>(frmEMI, "txtPayeeName").Text = strPayee;
        }

        #endregion

        #region Batch

        [Fact]
        public void PayeeBatchIsLoadedIntoTheQueue()
        {
            SeedBatch(1500, 2750.5);
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnBatchPrinting frmBatch = new TrnBatchPrinting())
            {
                frmBatch.Show();
                ComboBox cmbBatch = Find<ComboBox>(frmBatch, "cmbBatch");
                cmbBatch.SelectedIndex = cmbBatch.FindStringExact("PAYROLL -- JAYA TRADING");
                Find<Button>(frmBatch, "btnLoadRecordsBatch").PerformClick();

                Assert.Empty(answers.Texts);
                // Two detail rows from SeedBatch give two queued cheques.
                Assert.Equal("2", Find<TextBox>(frmBatch, "txtInQueue").Text);
                Assert.True(Find<Button>(frmBatch, "btnProceedtoPrint").Enabled);

                // A printed cheque leaves the queue's total value.
                Exec("UPDATE TRN_STACK_PRINT SET CHEQUE_FLAG = 1 WHERE CHEQUE_AMOUNT = 1500");
                // CalcTotalQueueValue is private, so it is invoked by reflection; the UPDATE above
                // goes straight to the table, around the form. With the 1500 cheque flagged, only
                // 2750.5 may remain in the total.
                typeof(TrnBatchPrinting).GetMethod("CalcTotalQueueValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmBatch, null);
                Assert.Equal("Total Value : " + new CP().T_CommaSeparatorAmount(2750.5), Find<Label>(frmBatch, "lblBatchTotalValue").Text);
            }
            // The table still holds both amounts, 1500 + 2750.5 = 4250.5. A printed cheque stays
            // in TRN_STACK_PRINT with its flag set and is only left out of the label's total.
            Assert.Equal(4250.5, Convert.ToDouble(Scalar("SELECT SUM(CHEQUE_AMOUNT) FROM TRN_STACK_PRINT")));
        }

        [Fact]
        public void BatchWithZeroAmountIsNotTakenToPrinting()
        {
            // The second payee's cheque is 0, which the proceed step must refuse.
            SeedBatch(1500, 0);
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnBatchPrinting frmBatch = new TrnBatchPrinting())
            {
                frmBatch.Show();
                ComboBox cmbBatch = Find<ComboBox>(frmBatch, "cmbBatch");
                cmbBatch.SelectedIndex = cmbBatch.FindStringExact("PAYROLL -- JAYA TRADING");
                Find<Button>(frmBatch, "btnLoadRecordsBatch").PerformClick();
                Find<Button>(frmBatch, "btnProceedtoPrint").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("zero amount"));
                // The label staying at Batch Mode shows that the form did not switch to printing
                // after the refusal.
                Assert.Equal("Batch Mode", Find<Label>(frmBatch, "lblSearchMode").Text);
            }
        }

        [Fact]
        public void BatchChequeDateAndAcPayeeSetInTheGridEditorsReachTheirCells()
        {
            SeedBatch(1500, 2500);
            SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnBatchPrinting frmBatch = new TrnBatchPrinting())
            {
                ProceedToPrint(frmBatch);
                Control flxgrdDetails = Find<Control>(frmBatch, "flxgrdDetails");
                MethodInfo setTextBoxInGrid = typeof(TrnBatchPrinting).GetMethod("setTextBoxInGrid", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo getCell = flxgrdDetails.GetType().GetMethod("get_TextMatrix", new[] { typeof(int), typeof(int) });
                // Row 1 is the first payee's row; the Excel test reads the first payee name from
                // row 1 as well.
                flxgrdDetails.GetType().GetProperty("Row").SetValue(flxgrdDetails, 1);

                // Column 6 holds the cheque date and column 10 the A/c Payee mark.
                // setTextBoxInGrid is invoked after each change of Col, so that editing only the
                // editor control must write the value back to cell (1, col).
                flxgrdDetails.GetType().GetProperty("Col").SetValue(flxgrdDetails, 6);
                setTextBoxInGrid.Invoke(frmBatch, null);
                Find<MaskedTextBox>(frmBatch, "mskChequeDate").Text = "20/12/2030";
                Assert.Equal("20/12/2030", getCell.Invoke(flxgrdDetails, new object[] { 1, 6 }));

                flxgrdDetails.GetType().GetProperty("Col").SetValue(flxgrdDetails, 10);
                setTextBoxInGrid.Invoke(frmBatch, null);
                Find<CheckBox>(frmBatch, "chkAccountPayee").Checked = false;
                // Clearing the check box must leave the A/c Payee cell empty, even though
                // SeedBatch gives both payees AC_PAYEE_DEFAULT_FLAG = 1.
                Assert.Equal("", getCell.Invoke(flxgrdDetails, new object[] { 1, 10 }));
            }
        }

        [Fact]
        public void BatchDateOutsideTheRangeAcceptedStillChecksTheRowsAfterIt()
        {
            // WARN_ONLY = 1 with a range covering only 2020 makes today's date out of range but
            // only a warning. MessageAnswers answers it Yes, so the save carries on past row 1.
            Exec("UPDATE MST_SETUP SET WARN_ONLY = 1, FROM_DATE = '2020-01-01', TO_DATE = '2020-12-31'");
            SeedBatch(1500, 2500);
            SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnBatchPrinting frmBatch = new TrnBatchPrinting())
            {
                ProceedToPrint(frmBatch);
                Control flxgrdDetails = Find<Control>(frmBatch, "flxgrdDetails");
                string strToday = DateTime.Today.ToString("dd'/'MM'/'yyyy");
                SetCell(flxgrdDetails, 1, 6, strToday);
                SetCell(flxgrdDetails, 2, 6, strToday);
                // Row 2 gets today's date too, so its only fault is the blanked amount in column
                // 5. The "Enter Cheque Amount" message therefore proves that rows after an
                // accepted warning are still checked.
                SetCell(flxgrdDetails, 2, 5, "");
                Find<Button>(frmBatch, "BtnSave").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Proceed ??"));
                Assert.Contains(answers.Texts, s => s.Contains("Enter Cheque Amount"));
            }
            // The save as a whole must fail: no leaf may be marked used, not even the one for row
            // 1, which passed its checks.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_FLAG <> 0"));
        }

        /// <summary>
        /// An account of the batch's company with one cheque book of two blank leaves (100001, 100002).
        /// </summary>
        private void SeedChequeBook()
        {
            long lngBankId = Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (@p0, @p1)", "STATE BANK", "SB");
            // COMPANY_ID is written as 1, the id the company from SeedBatch gets in the fresh
            // database, so SeedBatch must run before this method.
            long lngAccountId = Insert("INSERT INTO MST_ACCOUNT (COMPANY_ID, BANK_ID, ACCOUNT_NUMBER, BRANCH_NAME, BRANCH_SHORT_NAME, BLOCK_ACCOUNT) VALUES (1, @p0, @p1, @p2, @p3, 0)",
                lngBankId, "0012345678", "MAIN ROAD", "MR");
            long lngDesignId = Insert("INSERT INTO MST_CHEQUE_DESIGN (BANK_ID, CHEQUE_DESIGN_IDENTIFIER) VALUES (@p0, @p1)", lngBankId, "SB STANDARD");
            // EMPTY_LEAVES 2 matches the two detail rows inserted below, whose numbers 100000 +
            // SL_NO give 100001 and 100002 from STARTING_CHEQUE_NO 100001.
            long lngBookId = Insert("INSERT INTO TRN_CHEQUE_BOOK_HEADER (ACCOUNT_ID, CHEQUE_DESIGN_ID, TEMP_CHEQUE_DESIGN_ID, ENTRY_DATE, STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES, BLOCK_CHEQUE_BOOK) VALUES (@p0, @p1, 0, @p2, 100001, 2, 2, 0)",
                lngAccountId, lngDesignId, DateTime.Today.ToString("yyyy-MM-dd"));
            for (int intLeaf = 1; intLeaf <= 2; intLeaf++)
                Insert("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, PAYEE_ID, CHEQUE_FLAG, CANCELLATION_FLAG) VALUES (@p0, @p1, @p2, 0, 0, 0)", lngBookId, intLeaf, 100000 + intLeaf);
        }

        /// <summary>
        /// Loads the batch into the queue, goes on to printing and picks the account and its book.
        /// </summary>
        private static void ProceedToPrint(TrnBatchPrinting frmBatch)
        {
            frmBatch.Show();
            ComboBox cmbBatch = Find<ComboBox>(frmBatch, "cmbBatch");
            cmbBatch.SelectedIndex = cmbBatch.FindStringExact("PAYROLL -- JAYA TRADING");
            Find<Button>(frmBatch, "btnLoadRecordsBatch").PerformClick();
            Find<Button>(frmBatch, "btnProceedtoPrint").PerformClick();
            Find<ComboBox>(frmBatch, "cmbAccount").SelectedIndex = 1;
            ComboBox cmbBook = Find<ComboBox>(frmBatch, "cmbStartingChequeNo");
            // Choosing the account may already have selected a book; the book is set to index 1
            // only when nothing past index 0 is selected, so a choice the form made is kept.
            if (cmbBook.SelectedIndex < 1) cmbBook.SelectedIndex = 1;
        }

        /// <summary>
        /// Adds a company, a type "B" batch named PAYROLL for it, and two payees with one detail
        /// row each, whose amounts are the two arguments in order. The tests pick this batch as
        /// "PAYROLL -- JAYA TRADING", the batch name and the company name joined, so these strings
        /// must stay in step with those selections.
        /// </summary>
        private void SeedBatch(double dblFirst, double dblSecond)
        {
            long lngCompanyId = Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            long lngBatchId = Insert("INSERT INTO TRN_BATCH_HEADER (BATCH_HEADER_IDENTIFIER, COMPANY_ID, TYPE, HIDE) VALUES (@p0, @p1, 'B', 0)", "PAYROLL", lngCompanyId);
            long lngFirst = Insert("INSERT INTO MST_PAYEE (PAYEE_NAME, AC_PAYEE_DEFAULT_FLAG) VALUES (@p0, 1)", "CITY FINANCE");
            long lngSecond = Insert("INSERT INTO MST_PAYEE (PAYEE_NAME, AC_PAYEE_DEFAULT_FLAG) VALUES (@p0, 1)", "ACME LTD");
            Insert("INSERT INTO TRN_BATCH_DETAIL (BATCH_HEADER_ID, PAYEE_ID, CHEQUE_AMOUNT) VALUES (@p0, @p1, @p2)", lngBatchId, lngFirst, dblFirst);
            Insert("INSERT INTO TRN_BATCH_DETAIL (BATCH_HEADER_ID, PAYEE_ID, CHEQUE_AMOUNT) VALUES (@p0, @p1, @p2)", lngBatchId, lngSecond, dblSecond);
        }

        #endregion

        #region Excel

        [Fact]
        public void ExcelPayeeListIsImportedIntoTheQueue()
        {
            Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            string strWorkbook = WriteWorkbook(false, new[] { "CITY FINANCE", "1500" }, new[] { "ACME LTD", "2750.50" });
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnExcelBulkPrinting frmExcel = new TrnExcelBulkPrinting())
            {
                frmExcel.Show();
                ImportExcel(frmExcel, strWorkbook);

                Assert.Contains(answers.Texts, s => s.Contains("Data loaded from Excel file to Queue"));
            }
            Assert.Equal("X", Convert.ToString(Scalar("SELECT TYPE FROM TRN_BATCH_HEADER WHERE BATCH_HEADER_IDENTIFIER = @p0", "MARCH SUPPLIERS")));
            // 1500 + 2750.50 from the two sheet rows.
            Assert.Equal(4250.5, Convert.ToDouble(Scalar("SELECT SUM(CHEQUE_AMOUNT) FROM TRN_EXCEL_STACK_PRINT")));
            // After a clean import the file keeps only its own sheet; the error test below expects
            // a "Validation Error" sheet to be added to the same file when rows fail.
            Assert.Equal(new[] { "Payee List" }, SheetNames(strWorkbook));
        }

        [Fact]
        public void ExcelListLoadedGoesOnToPrintingWithItsPayeesInTheGrid()
        {
            // These are the same rows as SeedChequeBook's, built inline because no SeedBatch runs
            // here; the account is tied to the id that this company insert returns.
            long lngCompanyId = Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            long lngBankId = Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (@p0, @p1)", "STATE BANK", "SB");
            long lngAccountId = Insert("INSERT INTO MST_ACCOUNT (COMPANY_ID, BANK_ID, ACCOUNT_NUMBER, BRANCH_NAME, BRANCH_SHORT_NAME, BLOCK_ACCOUNT) VALUES (@p0, @p1, @p2, @p3, @p4, 0)",
                lngCompanyId, lngBankId, "0012345678", "MAIN ROAD", "MR");
            long lngDesignId = Insert("INSERT INTO MST_CHEQUE_DESIGN (BANK_ID, CHEQUE_DESIGN_IDENTIFIER) VALUES (@p0, @p1)", lngBankId, "SB STANDARD");
            long lngBookId = Insert("INSERT INTO TRN_CHEQUE_BOOK_HEADER (ACCOUNT_ID, CHEQUE_DESIGN_ID, TEMP_CHEQUE_DESIGN_ID, ENTRY_DATE, STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES, BLOCK_CHEQUE_BOOK) VALUES (@p0, @p1, 0, @p2, 100001, 2, 2, 0)",
                lngAccountId, lngDesignId, DateTime.Today.ToString("yyyy-MM-dd"));
            for (int intLeaf = 1; intLeaf <= 2; intLeaf++)
                Insert("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, PAYEE_ID, CHEQUE_FLAG, CANCELLATION_FLAG) VALUES (@p0, @p1, @p2, 0, 0, 0)", lngBookId, intLeaf, 100000 + intLeaf);
            string strWorkbook = WriteWorkbook(false, new[] { "CITY FINANCE", "1500" }, new[] { "ACME LTD", "2750.50" });
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnExcelBulkPrinting frmExcel = new TrnExcelBulkPrinting())
            {
                frmExcel.Show();
                ImportExcel(frmExcel, strWorkbook);
                Find<Button>(frmExcel, "btnProceedtoPrint").PerformClick();
                Find<ComboBox>(frmExcel, "cmbAccount").SelectedIndex = 1;
                Find<ComboBox>(frmExcel, "cmbStartingChequeNo").SelectedIndex = 1;

                Assert.DoesNotContain(answers.Texts, s => s.Contains("already exists"));
                Control flxgrdDetails = Find<Control>(frmExcel, "flxgrdDetails");
                MethodInfo mthText = flxgrdDetails.GetType().GetMethod("get_TextMatrix", new[] { typeof(int), typeof(int) });
                // Column 4 holds the payee name, with the rows in the order of the sheet.
                Assert.Equal("CITY FINANCE", mthText.Invoke(flxgrdDetails, new object[] { 1, 4 }));
                Assert.Equal("ACME LTD", mthText.Invoke(flxgrdDetails, new object[] { 2, 4 }));
            }
        }

        [Fact]
        public void ExcelErrorsAreWrittenBackAndNothingIsQueued()
        {
            Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            // The first row has no payee name, so cell A2 is never created; the second row's date,
            // 31/02/2025, does not exist. The header adds a third column, so the dates sit in
            // column C.
            string strWorkbook = WriteWorkbook(true, new[] { "", "1500", "01/03/2025" }, new[] { "ACME LTD", "2750.50", "31/02/2025" });
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "open and view"))
            using (TrnExcelBulkPrinting frmExcel = new TrnExcelBulkPrinting())
            {
                frmExcel.Show();
                ImportExcel(frmExcel, strWorkbook);

                Assert.Contains(answers.Texts, s => s.Contains("inconsistent data"));
            }
            // Nothing is queued, not even the parts of each row that were valid: one faulty row
            // refuses the whole import.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TRN_EXCEL_STACK_PRINT")));
            using (FileStream fs = File.OpenRead(strWorkbook))
            {
                IWorkbook wbErrors = new HSSFWorkbook(fs);
                ISheet shErrors = wbErrors.GetSheet("Validation Error");
                Assert.NotNull(shErrors);
                // NPOI's row indexes start at 0, so rows 4 and 5 are the sheet's fifth and sixth
                // rows, and cell 1 is column B. Each message starts with the address of the faulty
                // cell: A2 is the first payee's name and C3 the second payee's date.
                List<string> lstErrors = Enumerable.Range(4, 2).Select(i => shErrors.GetRow(i).GetCell(1).StringCellValue).ToList();
                Assert.Contains(lstErrors, s => s.StartsWith("Cell : A2") && s.Contains("Blank/NULL value"));
                Assert.Contains(lstErrors, s => s.StartsWith("Cell : C3") && s.Contains("Invalid value"));
            }
        }

        /// <summary>
        /// The list description becomes the batch identifier that the tests look up. The account
        /// holder must already exist as a company, as in FillEmi.
        /// </summary>
        private static void ImportExcel(Form frmExcel, string strWorkbook)
        {
            Find<TextBox>(frmExcel, "txtListDescription").Text = "MARCH SUPPLIERS";
            ComboBox cmbHolder = Find<ComboBox>(frmExcel, "cmbAccountHolder");
            cmbHolder.SelectedIndex = cmbHolder.FindStringExact("JAYA TRADING");
            Find<TextBox>(frmExcel, "txtExcelPath").Text = strWorkbook;
            Find<Button>(frmExcel, "btnLoadRecordsBatch").PerformClick();
        }

        /// <summary>
        /// Saves an HSSF (.xls) workbook as Payees.xls in strFolder, replacing any earlier file,
        /// with row 0 as the header and each array as one row after it. An empty string creates no
        /// cell at all, which is how the error test gets a blank A2. Every other value, amounts and
        /// dates included, is written as text, so the import has to read numbers and dates from
        /// string cells.
        /// </summary>
        private string WriteWorkbook(bool blnWithDate, params string[][] arrRows)
        {
            string strWorkbook = Path.Combine(strFolder, "Payees.xls");
            IWorkbook wbPayees = new HSSFWorkbook();
            ISheet shPayees = wbPayees.CreateSheet("Payee List");
            string[] arrHeader = blnWithDate ? new[] { "PAYEE NAME", "PAYEE AMOUNT", "CHEQUE DATE (DD/MM/YYYY)" } : new[] { "PAYEE NAME", "PAYEE AMOUNT" };
            List<string[]> lstRows = new List<string[]> { arrHeader };
            lstRows.AddRange(arrRows);
            for (int i = 0; i < lstRows.Count; i++)
            {
                IRow rwPayee = shPayees.CreateRow(i);
                for (int j = 0; j < lstRows[i].Length; j++)
                    if (lstRows[i][j] != "") rwPayee.CreateCell(j).SetCellValue(lstRows[i][j]);
            }
            using (FileStream fs = File.Create(strWorkbook))
                wbPayees.Write(fs);
            return strWorkbook;
        }

        /// <summary>
        /// Opens the saved file again, so the check sees what the screen wrote to disk, with the
        /// sheets listed in workbook order.
        /// </summary>
        private static string[] SheetNames(string strWorkbook)
        {
            using (FileStream fs = File.OpenRead(strWorkbook))
            {
                IWorkbook wbPayees = new HSSFWorkbook(fs);
                return Enumerable.Range(0, wbPayees.NumberOfSheets).Select(wbPayees.GetSheetName).ToArray();
            }
        }

        #endregion
    }
}
