/*
 * Runs the report dialog and the cheque printing path end to end. Each test seeds its own bank,
 * company, account, design and book through SeedChequeBook. Report tests then open the dialog as
 * the Reports menu does and read the preview window's text. Issue adds leaves that already count
 * as printed or cancelled, while QueueCheque stages a row in TEMP_CHEQUE_PRINT for
 * PrintChequeNewLogic. The print tests then look for crPrintCheque_*.txt files in the test folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormRpt;
using Xunit;
using static ChequePrinting.Tests.TestSupport;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The report dialog as the Reports menu opens it, and the cheque print through the Crystal
    /// stand-in, against a fresh database made from the shipped script (evaluation version).
    /// Modal boxes are closed by a timer and their texts kept.
    /// </summary>
    public class ReportTests : TestDatabase
    {
        private readonly MdiHost frmMdi = new MdiHost();

        public ReportTests() : base("Reports_")
        {
            new CP().GET_TEMP_TABLES();
            // The environment variable is process-wide, so each test instance points it again at
            // its own folder before any printing.
            Environment.SetEnvironmentVariable("CHEQUE_PRINT_DIR", strFolder);
        }

        public override void Dispose()
        {
            frmMdi.Dispose();
            base.Dispose();
        }

        #region Reports

        [Fact]
        public void ChequeIssueRegisterListsTheIssuedChequesOfTheRange()
        {
            long lngBookId = SeedChequeBook();
            Issue(lngBookId, 100001, "2024-03-05", 1, "ACME TRADERS");
            Issue(lngBookId, 100002, "2024-04-20", 1, "LATE TRADERS");
            Issue(lngBookId, 100003, "2024-03-10", 2, "VOID TRADERS");

            string strPage = RunReport(J_Reports.ChequeIssueRegister, "01/03/2024", "31/03/2024");

            Assert.Contains("100001", strPage);
            Assert.Contains("ACME TRADERS", strPage);
            Assert.DoesNotContain("LATE TRADERS", strPage);
            Assert.DoesNotContain("VOID TRADERS", strPage);
            Assert.Contains("From  01/03/2024 to 31/03/2024", strPage);
            // The account type is named by its description.
            Assert.Contains("Current", strPage);
        }

        [Fact]
        public void CancelledChequesReportListsOnlyCancelledCheques()
        {
            long lngBookId = SeedChequeBook();
            Issue(lngBookId, 100001, "2024-03-05", 1, "ACME TRADERS");
            long lngCancelled = Issue(lngBookId, 100002, "2024-03-06", CP.MANUAL_CANCELLED, "VOID TRADERS");
            Exec("UPDATE TRN_CHEQUE_BOOK_DETAIL SET CANCELLATION_DATE = '2024-03-07' WHERE CHEQUE_DETAIL_ID = @p0", lngCancelled);

            string strPage = RunReport(J_Reports.ListOfCancelledCheques, "01/03/2024", "31/03/2024");

            Assert.Contains("VOID TRADERS", strPage);
            Assert.DoesNotContain("ACME TRADERS", strPage);
        }

        [Fact]
        public void ReportWithAnEmptyDateIsRefused()
        {
            long lngBookId = SeedChequeBook();
            Issue(lngBookId, 100001, "2024-03-05", 1, "ACME TRADERS");

            using (MessageAnswers answers = new MessageAnswers(DialogResult.OK))
            {
                RptDialog frmDialog = OpenDialog(J_Reports.ChequeIssueRegister);
                Find<MaskedTextBox>(frmDialog, "mskFromDate").Text = "";
                Find<Button>(frmDialog, "BtnOK").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Enter valid From Date"));
            }
            Assert.Empty(frmMdi.MdiChildren.OfType<RptPreview>());
        }

        #endregion

        #region Cheque print

        [Fact]
        public void ChequePrintWritesPayeeAmountWordsAndDate()
        {
            long lngBookId = SeedChequeBook();
            string strWords = new CP().J_Inwords(1500.50, J_Display_Paisa.DISP_PAISA_BEFORE);
            QueueCheque(lngBookId, 100001, 1500.50, strWords);

            bool blnPrinted;
            using (MessageAnswers answers = new MessageAnswers(DialogResult.OK))
            using (RptDialog frmDialog = new RptDialog())
                blnPrinted = frmDialog.PrintChequeNewLogic(DesignId(), lngBookId, "100001", false);

            Assert.True(blnPrinted);
            // Single() also fails if zero or several page files were written.
            string strPage = File.ReadAllText(Directory.GetFiles(strFolder, "crPrintCheque_*.txt").Single());
            Assert.Contains("ACME TRADERS", strPage);
            // Commas are stripped, so the amount matches whether or not it is printed with
            // separators.
            Assert.Contains("1500.50", strPage.Replace(",", ""));
            // The words are compared trimmed and ignoring case.
            Assert.Contains(strWords.Trim(), strPage, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("05/03/2024", strPage);
        }

        [Fact]
        public void EvaluationVersionStopsPrintingAtItsLimit()
        {
            long lngBookId = SeedChequeBook();
            for (int intLeaf = 0; intLeaf < CP.CheckNoOfTrialPrintedCheques; intLeaf++)
                Issue(lngBookId, 200000 + intLeaf, "2024-03-05", 1, "ACME TRADERS");
            QueueCheque(lngBookId, 100001, 10, "Ten only");

            bool blnPrinted;
            using (MessageAnswers answers = new MessageAnswers(DialogResult.OK))
            using (RptDialog frmDialog = new RptDialog())
            {
                blnPrinted = frmDialog.PrintChequeNewLogic(DesignId(), lngBookId, "100001", false);
                Assert.Contains(answers.Texts, s => s.Contains("The printing of cheques has been exhausted."));
            }
            Assert.False(blnPrinted);
            Assert.Empty(Directory.GetFiles(strFolder, "crPrintCheque_*.txt"));
        }

        #endregion

        #region Helpers

        private RptDialog OpenDialog(J_Reports enmReport)
        {
            new CommonService().J_ShowChildReportForm(frmMdi, enmReport, enmReport.ToString());
            // Last() picks the most recently listed dialog if several are open; the enum's name is
            // passed as the window title.
            return frmMdi.MdiChildren.OfType<RptDialog>().Last();
        }

        /// <summary>
        /// Opens the report as the menu does, enters the range, presses OK and returns the text
        /// the preview window shows.
        /// </summary>
        private string RunReport(J_Reports enmReport, string strFrom, string strTo)
        {
            // Every box raised while the dialog runs is answered OK; the preview window is read
            // after the block ends.
            using (new MessageAnswers(DialogResult.OK))
            {
                RptDialog frmDialog = OpenDialog(enmReport);
                Find<MaskedTextBox>(frmDialog, "mskFromDate").Text = strFrom;
                Find<MaskedTextBox>(frmDialog, "mskToDate").Text = strTo;
                Find<Button>(frmDialog, "BtnOK").PerformClick();
            }
            // Single() requires exactly one preview. The report text is read from the viewer's
            // first child control.
            RptPreview frmPreview = frmMdi.MdiChildren.OfType<RptPreview>().Single();
            return frmPreview.CRViewer.Controls[0].Text;
        }

        /// <summary>
        /// One account with a cheque book of five blank leaves (100001 to 100005) on a design
        /// that shows the payee, amount, words and date.
        /// </summary>
        private long SeedChequeBook()
        {
            long lngBankId = Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (@p0, @p1)", "STATE BANK", "SB");
            long lngCompanyId = Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            long lngAccountId = Insert("INSERT INTO MST_ACCOUNT (COMPANY_ID, BANK_ID, ACCOUNT_TYPE_ID, ACCOUNT_NUMBER, BRANCH_NAME, BRANCH_SHORT_NAME, BLOCK_ACCOUNT) VALUES (@p0, @p1, 2, @p2, @p3, @p4, 0)",
                lngCompanyId, lngBankId, "0012345678", "MAIN ROAD", "MR");
            long lngDesignId = Insert("INSERT INTO MST_CHEQUE_DESIGN (BANK_ID, CHEQUE_DESIGN_IDENTIFIER, DATE_VISIBILE, PAYEE_LINE1_VISIBILE, PAYEE_LINE1_WIDTH, " +
                                      "INWORDS1_VISIBILE, INWORDS1_WIDTH, AMOUNT_VISIBILE, BLOCK_PATTERN) VALUES (@p0, @p1, 1, 1, 400, 1, 600, 1, 0)", lngBankId, "SB STANDARD");
            // The header describes five leaves from 100001, all counted empty. No detail rows are
            // inserted here, so Issue and QueueCheque add leaves themselves.
            long lngBookId = Insert("INSERT INTO TRN_CHEQUE_BOOK_HEADER (ACCOUNT_ID, CHEQUE_DESIGN_ID, TEMP_CHEQUE_DESIGN_ID, ENTRY_DATE, STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES, BLOCK_CHEQUE_BOOK) VALUES (@p0, @p1, 0, @p2, 100001, 5, 5, 0)",
                lngAccountId, lngDesignId, "2024-03-01");
            return lngBookId;
        }

        private long DesignId()
        {
            // MAX picks the design SeedChequeBook added last, provided ids increase on insert.
            return Convert.ToInt64(Scalar("SELECT MAX(CHEQUE_DESIGN_ID) FROM MST_CHEQUE_DESIGN"));
        }

        private long Issue(long lngBookId, int intChequeNo, string strDate, int intFlag, string strPayee)
        {
            long lngPayeeId = Insert("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME, AC_PAYEE_DEFAULT_FLAG) VALUES (@p0, @p0, 0)", strPayee);
            return Insert("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, PAYEE_ID, CHEQUE_DATE, CREATE_DATE, CHEQUE_AMOUNT, CHEQUE_FLAG, CANCELLATION_FLAG) " +
                          "VALUES (@p0, 1, @p1, @p2, @p3, @p3, 100, @p4, 0)", lngBookId, intChequeNo, lngPayeeId, strDate, intFlag);
        }

        private void QueueCheque(long lngBookId, int intChequeNo, double dblAmount, string strWords)
        {
            long lngPayeeId = Insert("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME, AC_PAYEE_DEFAULT_FLAG) VALUES (@p0, @p0, 1)", "ACME TRADERS");
            Insert("INSERT INTO TEMP_CHEQUE_PRINT (CHEQUE_BOOK_HEADER_ID, CHEQUE_NO, CHEQUE_DATE, PRINT_DATE, PAYEE_ID, CHEQUE_AMOUNT, NOT_OVER_AMOUNT, CHEQUE_AMOUNT_INWORDS) " +
                   "VALUES (@p0, @p1, '2024-03-05', '2024-03-05', @p2, @p3, 0, @p4)", lngBookId, intChequeNo, lngPayeeId, dblAmount, strWords);
        }

        #endregion
    }
}
