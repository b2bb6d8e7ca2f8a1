/*
 * Tests log-in, main-window start-up, the restore and update menu paths, and the print form's
 * preview and previous-cheques controls, each on a new database from the base class. The
 * constructor writes an encoded connection file into the test folder and points the static
 * connection-file name at it through a path relative to the start-up folder. It also resets static
 * flags a previous test may have left set. Dialogs, a timer run on the UI thread, answers message
 * boxes and closes modal windows. This lets code that calls ShowDialog return, and the texts and
 * window names it collects are what the tests assert on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormSys;
using ChequePrinting.FormTrn;
using Xunit;
using static ChequePrinting.Tests.TestSupport;
using SysLogin = ChequePrinting.FormCmn.CmnLogin;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// Log-in, the main window's start-up and the print form's preview / previous-cheques
    /// controls, under Xvfb on a fresh database; the connection file read at start-up points at
    /// that database. Message boxes are answered "Yes"; other modal windows are noted and closed.
    /// </summary>
    public class StartupTests : TestDatabase
    {
        private readonly string strConnectionFileName = J_Var.J_pXmlConnectionFileName;
        /// <summary>
        /// The slashes are quoted so they stay literal; an unquoted '/' in a custom format is
        /// replaced by the culture's date separator.
        /// </summary>
        private readonly string strToday = DateTime.Today.ToString("dd'/'MM'/'yyyy");

        public StartupTests()
        {
            CommonService cmnService = new CommonService();
            DataSet dsConnection = new DataSet("CONNECTION");
            DataTable dtConnection = dsConnection.Tables.Add("Table1");
            dtConnection.Columns.Add(cmnService.J_Encode("SERVERNAME"));
            dtConnection.Columns.Add(cmnService.J_Encode("DATABASENAME"));
            // Column names and values are both passed through J_Encode, and the database name is
            // the test folder.
            dtConnection.Rows.Add(cmnService.J_Encode("localhost"), cmnService.J_Encode(strFolder));
            dsConnection.WriteXml(Path.Combine(strFolder, "Connection.xml"));

            // The main window reads the file from its start-up folder.
            string strUp = string.Concat(Enumerable.Repeat("../", Application.StartupPath.Trim('/').Split('/').Length));
            // For a start-up path of /home/u/app, the three parts give "../../../", so a folder
            // /tmp/x becomes "../../../tmp/x/Connection.xml", climbing to the root and back down
            // to the test folder.
            J_Var.J_pXmlConnectionFileName = strUp + strFolder.TrimStart('/') + "/Connection.xml";
            new CP().GET_TEMP_TABLES();
            // Both are statics: Dialogs sets MDIExit and a start-up test sets T_pLoadDefaultModule
            // to "CHEQUE PRINT", so each test starts from the same values.
            CP.MDIExit = false;
            CP.T_pLoadDefaultModule = "";
        }

        public override void Dispose()
        {
            // Copied with ToList first, because disposing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                frm.Dispose();
            CP.MDIExit = false;
            J_Var.J_pXmlConnectionFileName = strConnectionFileName;
            base.Dispose();
        }

        #region Login

        [Fact]
        public void LoginRefusesAnEmptyPassword()
        {
            using (Dialogs dialogs = new Dialogs())
            using (SysLogin frmLogin = new SysLogin())
            {
                frmLogin.Show();
                Find<Button>(frmLogin, "BtnOK").PerformClick();

                // Only the one message appears and no window opens, so the log-in stops at the
                // empty-password check.
                Assert.Equal(new[] { "Please enter the password" }, dialogs.Texts);
                Assert.Empty(dialogs.Windows);
            }
        }

        [Fact]
        public void LoginRefusesAWrongPassword()
        {
            using (Dialogs dialogs = new Dialogs())
            using (SysLogin frmLogin = new SysLogin())
            {
                frmLogin.Show();
                Find<TextBox>(frmLogin, "txtPassword").Text = "wrong";
                Find<Button>(frmLogin, "BtnOK").PerformClick();

                Assert.Contains("Incorrect Credentials !!", dialogs.Texts);
                Assert.Empty(dialogs.Windows);
            }
        }

        [Fact]
        public void LoginOpensTheMainWindowOnTheSeededPassword()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                SysLogin frmLogin = new SysLogin();
                frmLogin.Show();
                Find<TextBox>(frmLogin, "txtPassword").Text = "admin";
                Find<Button>(frmLogin, "BtnOK").PerformClick();

                // Dialogs notes only modal windows, so this entry shows the log-in opened the main
                // window modally, with the quick-links form as its one MDI child.
                Assert.Equal(new[] { "mdiChequePrinting: MstQuickLinks" }, dialogs.Windows);
                Assert.DoesNotContain("Incorrect Credentials !!", dialogs.Texts);
            }
        }

        #endregion

        #region Main window start-up

        [Fact]
        public void StartUpOnAFreshDatabaseLeavesTheEvaluationMenus()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                mdiChequePrinting frmMain = OpenMainWindow();

                Assert.Equal(new[] { "MstQuickLinks" }, frmMain.MdiChildren.Select(frm => frm.Name));
                // Assert.All also passes when no message was raised, so this allows either no
                // message or only the screen-resolution notice.
                Assert.All(dialogs.Texts, s => Assert.Contains("screen resolution", s));
                // Evaluation copy, single machine: only the network items go; the standard
                // edition's limits apply to a purchased copy.
                Assert.False(Find<ToolStripMenuItem>(frmMain, "mnuUnregisterUsers").Available);
                Assert.False(Find<ToolStripMenuItem>(frmMain, "mnuKillUserProcess").Available);
                Assert.False(Find<ToolStripMenuItem>(frmMain, "mnuPayeeGroup").Available);
                Assert.False(Find<ToolStripMenuItem>(frmMain, "mnuRecordChequesCleared").Available);
                Assert.True(Find<ToolStripMenuItem>(frmMain, "mnuBatchPrinting").Available);
                Assert.True(Find<ToolStripMenuItem>(frmMain, "mnuPrintEMICheques").Available);
                Assert.True(Find<ToolStripMenuItem>(frmMain, "mnuQueryReport").Available);
                Assert.True(Find<ToolStripMenuItem>(frmMain, "mnuListofChequesPrintedFromBatch").Available);
                Assert.Equal("Serial No. : ", Find<ToolStripMenuItem>(frmMain, "mnuSerialNo").Text);
            }
        }

        [Fact]
        public void StartUpWithALeftOverPrintRowOpensThePrintModule()
        {
            long lngBookId = SeedChequeBook();
            // A leftover row on leaf 100001 of the new book is the state the main window must find
            // at start-up.
            Exec("INSERT INTO TEMP_CHEQUE_PRINT (CHEQUE_BOOK_HEADER_ID, CHEQUE_NO, PAYEE_ID, CHEQUE_AMOUNT) VALUES (@p0, 100001, 0, 0)", lngBookId);
            using (Dialogs dialogs = new Dialogs())
            {
                mdiChequePrinting frmMain = OpenMainWindow();

                Assert.Contains(dialogs.Texts, s => s.Contains("the Step 2 of 'Printing of Cheques' remains incomplete"));
                Assert.Contains(frmMain.MdiChildren, frm => frm is TrnPrintCheque);
                Assert.Equal("CHEQUE PRINT", CP.T_pLoadDefaultModule);
            }
        }

        #endregion

        #region Restore and optimise

        [Fact]
        public void ProgramsAndTestSheetTheMainWindowStartsAreBuiltBesideIt()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test's base folder until the solution file is found. If it is
            // never found, Parent becomes null and the loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "ChequePrinting.sln")))
                dir = dir.Parent;
            foreach (string strProgram in new[] { CP.T_pRestoreApplication, CP.T_pCompressDatabase, CP.T_pLoadBeforeUpdaterApplication, "Cheque.doc" })
                Assert.True(File.Exists(Path.Combine(dir.FullName, "bin", strProgram)), strProgram);
        }

        [Fact]
        public void RestoreAnsweredNoAtTheExitQuestionLeavesTheMainWindowRunning()
        {
            // The menu goes on only when the restore program stands in the start-up folder (the
            // test host's): an empty file is put there for the run.
            string strRestore = Path.Combine(Application.StartupPath, CP.T_pRestoreApplication);
            // True only when this test creates the file, so the finally block deletes only a file
            // placed here.
            bool blnPlaced = !File.Exists(strRestore);
            if (blnPlaced) File.WriteAllText(strRestore, "");
            mdiChequePrinting frmMain;
            // Dialogs is disposed before MessageAnswers starts, so only MessageAnswers handles the
            // exit question.
            using (new Dialogs())
                frmMain = OpenMainWindow();
            try
            {
                using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, "exit from application"))
                {
                    Find<ToolStripMenuItem>(frmMain, "mnuRestore").PerformClick();

                    Assert.Contains(answers.Texts, s => s.Contains("exit from application"));
                }
            }
            finally
            {
                if (blnPlaced) File.Delete(strRestore);
            }
            // The window is neither disposed nor hidden after the exit question.
            Assert.False(frmMain.IsDisposed);
            Assert.True(frmMain.Visible);
        }

        [Fact]
        public void UpdateCheckThatReachesTheServiceShowsTheUpdateNotice()
        {
            // The check reads the version of the program file it names in the start-up folder (the
            // test host's): a copy of the program is put there for the run. The registration
            // service's address (this machine) answers every request.
            string strProgram = Path.Combine(Application.StartupPath, J_Var.J_pProjectName + ".EXE");
            // The test's copy of the program assembly stands in as the program file, so the check
            // has a file whose version it can read.
            File.Copy(typeof(CP).Assembly.Location, strProgram, true);
            // The private method is called by reflection to get the address the check will use, so
            // the listener can take that address.
            Uri uriService = new Uri(Convert.ToString(typeof(CP).GetMethod("T_RegistrationServiceUrl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new CP(), null)));
            using (HttpListener lsnService = new HttpListener())
            {
                // Only scheme, host and port are kept, and the prefix ends in "/", so requests to
                // any path on that address reach the listener.
                lsnService.Prefixes.Add(uriService.GetLeftPart(UriPartial.Authority) + "/");
                lsnService.Start();
                new System.Threading.Thread(() =>
                {
                    // Each request is answered by closing an empty response. When the using block
                    // ends the listener, GetContext throws and the thread leaves the loop; as a
                    // background thread it would not keep the process alive either.
                    try { while (true) lsnService.GetContext().Response.Close(); }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                // Set to true first, so the later false shows the popup path ran and cleared the
                // flag.
                CP.T_pShowPopup = true;
                using (new Dialogs())
                {
                    // As the window's activation does.
                    typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(OpenMainWindow(), new object[] { EventArgs.Empty });
                    // Pumps messages every 50 ms for up to 20 seconds, stopping as soon as a
                    // SysPopup is open. The check runs while messages are pumped, so the popup can
                    // appear only during DoEvents.
                    for (DateTime dtUntil = DateTime.Now.AddSeconds(20); DateTime.Now < dtUntil && !Application.OpenForms.OfType<SysPopup>().Any(); System.Threading.Thread.Sleep(50))
                        Application.DoEvents();
                }
            }
            File.Delete(strProgram);
            Assert.Single(Application.OpenForms.OfType<SysPopup>());
            // One popup and a cleared flag show the notice was raised once.
            Assert.False(CP.T_pShowPopup);
        }

        #endregion

        #region Preview and previous cheques

        [Fact]
        public void PrintPreviewShowsTheEnteredCheque()
        {
            SeedChequeBook();
            using (Dialogs dialogs = new Dialogs())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                Control flxgrdDetails = Find<Control>(frmPrint, "flxgrdDetails");
                // Row 1 gets a payee, an amount and today's date, which is what the preview needs.
                SetCell(flxgrdDetails, 1, 3, "ACME TRADERS");
                SetCell(flxgrdDetails, 1, 5, "1500.50");
                SetCell(flxgrdDetails, 1, 7, strToday);
                Find<Button>(frmPrint, "btnPrintPreview").PerformClick();

                Assert.Equal(new[] { "TrnChequePrintPreview" }, dialogs.Windows);
            }
            DataTable dtPreview = Table("SELECT * FROM TMP_CHEQUE_PRINT_PREVIEW");
            Assert.Single(dtPreview.Rows);
            // The single preview row takes id 1 and the first blank leaf, 100001, of the seeded
            // book.
            Assert.Equal(1L, Convert.ToInt64(dtPreview.Rows[0]["CHEQUE_PRINT_PREVIEW_ID"]));
            Assert.Equal(100001L, Convert.ToInt64(dtPreview.Rows[0]["CHEQUE_NO"]));
            Assert.Equal("ACME TRADERS", dtPreview.Rows[0]["PAYEE"]);
            Assert.Equal(1500.50, Convert.ToDouble(dtPreview.Rows[0]["CHEQUE_AMOUNT"]), 2);
        }

        [Fact]
        public void PrintPreviewWithNothingEnteredOpensNoPreview()
        {
            SeedChequeBook();
            using (Dialogs dialogs = new Dialogs())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                Find<Button>(frmPrint, "btnPrintPreview").PerformClick();

                Assert.Contains("No cheque has been entered to preview", dialogs.Texts);
                Assert.Empty(dialogs.Windows);
            }
        }

        [Fact]
        public void PreviousChequesLinkListsTheChosenAccount()
        {
            SeedChequeBook();
            long lngAccountId = Convert.ToInt64(Table("SELECT ACCOUNT_ID FROM MST_ACCOUNT").Rows[0][0]);
            using (Dialogs dialogs = new Dialogs())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                LinkLabel lnkPrevious = Find<LinkLabel>(frmPrint, "lnkPreviouslyPrintedCheques");
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(lnkPrevious, new object[] { new LinkLabelLinkClickedEventArgs(null) });

                Assert.Equal(new[] { "TrnViewPreviousCheques" }, dialogs.Windows);
                // The database has only the seeded account, so the id the link passes on must be
                // that one.
                Assert.Equal(lngAccountId, CP.T_pACCOUNT_ID);
            }
        }

        #endregion

        #region Helpers

        private static mdiChequePrinting OpenMainWindow()
        {
            mdiChequePrinting frmMain = new mdiChequePrinting();
            // Set before Show, so the static already refers to this window while it loads.
            J_Var.frmMain = frmMain;
            frmMain.Show();
            Application.DoEvents();
            return frmMain;
        }

        /// <summary>
        /// One account with one cheque book of five blank leaves (100001 to 100005).
        /// </summary>
        private long SeedChequeBook()
        {
            long lngBankId = Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES ('STATE BANK', 'SB')");
            long lngCompanyId = Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES ('JAYA TRADING', 'JT')");
            // Each Insert returns the new row's id, and that id is passed as @p0 or @p1 to link
            // the next row.
            long lngAccountId = Insert("INSERT INTO MST_ACCOUNT (COMPANY_ID, BANK_ID, ACCOUNT_NUMBER, BRANCH_NAME, BRANCH_SHORT_NAME, BLOCK_ACCOUNT) VALUES (@p0, @p1, '0012345678', 'MAIN ROAD', 'MR', 0)", lngCompanyId, lngBankId);
            long lngDesignId = Insert("INSERT INTO MST_CHEQUE_DESIGN (BANK_ID, CHEQUE_DESIGN_IDENTIFIER, NOT_OVER_VISIBLE) VALUES (@p0, 'SB STANDARD', 1)", lngBankId);
            // The book starts at 100001 with 5 cheques, and all 5 are empty leaves; the date is
            // stored as yyyy-MM-dd text.
            long lngBookId = Insert("INSERT INTO TRN_CHEQUE_BOOK_HEADER (ACCOUNT_ID, CHEQUE_DESIGN_ID, TEMP_CHEQUE_DESIGN_ID, ENTRY_DATE, STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES, BLOCK_CHEQUE_BOOK) VALUES (@p0, @p1, 0, @p2, 100001, 5, 5, 0)",
                lngAccountId, lngDesignId, DateTime.Today.ToString("yyyy-MM-dd"));
            // Leaves 1 to 5 get cheque numbers 100001 to 100005, with no payee and no flags set.
            for (int intLeaf = 1; intLeaf <= 5; intLeaf++)
                Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, PAYEE_ID, CHEQUE_FLAG, CANCELLATION_FLAG) VALUES (@p0, @p1, @p2, 0, 0, 0)",
                    lngBookId, intLeaf, 100000 + intLeaf);
            return lngBookId;
        }

        /// <summary>
        /// While it lives, answers every message box "Yes" and keeps its text, and closes every
        /// other modal window, noting its type (for the main window also its MDI children).
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            public readonly List<string> Windows = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, including inside a modal loop, so its
            /// handler can set DialogResult and end that ShowDialog call.
            /// </summary>
            private readonly Timer tmrAnswer = new Timer();

            public Dialogs()
            {
                tmrAnswer.Interval = 100;
                tmrAnswer.Tick += (sender, e) =>
                {
                    foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // A modal form whose DialogResult is already set is closing. Skipping it
                        // keeps one box from being counted twice if the timer ticks again before
                        // it goes.
                        if (!frm.Modal || frm.DialogResult != DialogResult.None) continue;
                        // The program's message box is told apart from other modal forms by its
                        // private msgbox_text field.
                        FieldInfo fldText = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (fldText != null)
                        {
                            Texts.Add(Convert.ToString(fldText.GetValue(frm)));
                            frm.DialogResult = DialogResult.Yes;
                        }
                        else if (frm is mdiChequePrinting)
                        {
                            // The main window is recorded with the names of its MDI children, so a
                            // test can check which modules it opened.
                            Windows.Add(frm.GetType().Name + ": " + string.Join(", ", frm.MdiChildren.Select(frmChild => frmChild.Name)));
                            // The exit is taken as confirmed, so closing asks nothing.
                            CP.MDIExit = true;
                            frm.DialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            Windows.Add(frm.GetType().Name);
                            frm.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                tmrAnswer.Start();
            }

            public void Dispose()
            {
                tmrAnswer.Stop();
                tmrAnswer.Dispose();
            }
        }

        #endregion
    }
}
