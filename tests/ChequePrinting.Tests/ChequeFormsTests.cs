/*
 * These tests drive the cheque design, cheque print and incomplete-cheque forms through their
 * buttons, grid cells and editors, the way a user would. They then read back what the forms stored
 * in the test database. Each test first seeds its own rows with Insert or Exec, or with
 * SeedChequeBook. It then opens a form inside MessageAnswers, which answers each message box and
 * keeps its text. Assertions check both those texts and the saved rows. Protected or non-public
 * members such as setTextBoxInGrid, the grid's Row and Col, and get_TextMatrix are reached through
 * reflection to place the in-grid editors and to read cells.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormMst;
using ChequePrinting.FormTrn;
using Xunit;
using static ChequePrinting.Tests.TestSupport;


namespace ChequePrinting.Tests
{
    /// <summary>
    /// The cheque design, print and incomplete-cheque screens, run under Xvfb against a fresh
    /// database made from the shipped script. Message boxes are answered "Yes" by a timer and
    /// their texts are kept.
    /// </summary>
    public class ChequeFormsTests : TestDatabase
    {
        /// <summary>
        /// The quoted '/' characters keep slashes whatever the culture's date separator is. The
        /// same text is typed into date cells and compared with what the date cell holds, so both
        /// sides must be built the same way.
        /// </summary>
        private readonly string strToday = DateTime.Today.ToString("dd'/'MM'/'yyyy");
        /// <summary>
        /// Captured at construction so that Dispose can put back the static CP.T_pDisplayNotOver.
        /// Its value outlives this instance and would otherwise carry into whichever test runs
        /// next.
        /// </summary>
        private readonly string strDisplayNotOver = CP.T_pDisplayNotOver;

        public ChequeFormsTests() : base("ChequeForms_")
        {
            // The working-table names are set once at start-up by the main window.
            new CP().GET_TEMP_TABLES();
            // Points CHEQUE_PRINT_DIR at this test's own folder. This is the folder where the
            // image test writes leaf.jpg, and the design later stores only that file name.
            Environment.SetEnvironmentVariable("CHEQUE_PRINT_DIR", strFolder);
        }

        public override void Dispose()
        {
            // Restored before base.Dispose, so the static flag is reset even though the base then
            // tears down the database.
            CP.T_pDisplayNotOver = strDisplayNotOver;
            base.Dispose();
        }

        #region Cheque design

        [Fact]
        public void ChequeDesignSavedWithItsFieldPositions()
        {
            // The bank must exist before the form opens, because the bank combo is filled from
            // MST_BANK and FindStringExact would otherwise return -1.
            long lngBankId = Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (@p0, @p1)", "STATE BANK", "SB");
            using (MessageAnswers answers = new MessageAnswers())
            using (MstChequeDesign frmDesign = new MstChequeDesign())
            {
                frmDesign.Show();
                // Add is pressed first so that Save records a new design rather than acting on an
                // existing one.
                Find<Button>(frmDesign, "BtnAdd").PerformClick();
                ComboBox cmbBank = Find<ComboBox>(frmDesign, "cmbBank");
                cmbBank.SelectedIndex = cmbBank.FindStringExact("STATE BANK");
                Find<TextBox>(frmDesign, "txtChequeDesignIdentifier").Text = "SB STANDARD";
                // Moving and resizing the designer text boxes is what the stored columns must
                // reflect: the Location (300, 50) becomes DATE_LEFT and DATE_TOP, and Width 120
                // becomes AMOUNT_WIDTH.
                Find<TextBox>(frmDesign, "txtPayeeDate").Location = new System.Drawing.Point(300, 50);
                Find<TextBox>(frmDesign, "txtChequeAmount").Width = 120;
                Find<Button>(frmDesign, "BtnSave").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Information has been recorded."));
            }
            DataRow drDesign = Row("SELECT * FROM MST_CHEQUE_DESIGN WHERE CHEQUE_DESIGN_IDENTIFIER = @p0", "SB STANDARD");
            // BANK_ID must be the id of the bank chosen in the combo, not merely some bank.
            Assert.Equal(lngBankId, Convert.ToInt64(drDesign["BANK_ID"]));
            Assert.Equal(300, Convert.ToInt32(drDesign["DATE_LEFT"]));
            Assert.Equal(50, Convert.ToInt32(drDesign["DATE_TOP"]));
            Assert.Equal(120, Convert.ToInt32(drDesign["AMOUNT_WIDTH"]));
        }

        [Fact]
        public void ChequeDesignImagePlacedIsShownSavedWithItsSizeAndOpensForEdit()
        {
            Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (@p0, @p1)", "STATE BANK", "SB");
            string strImage = System.IO.Path.Combine(strFolder, "leaf.jpg");
            // A real 80 by 30 JPEG is written so that the placed image has a non-zero size, which
            // the IMAGE_WIDTH and IMAGE_HEIGHT check at the end relies on.
            using (System.Drawing.Bitmap bmpLeaf = new System.Drawing.Bitmap(80, 30))
                bmpLeaf.Save(strImage, System.Drawing.Imaging.ImageFormat.Jpeg);
            // The image path is handed to MessageAnswers along with the Yes answer, so the file
            // picked when btnPlaceImage is pressed is the bitmap just written.
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes, null, strImage))
            using (MstChequeDesign frmDesign = new MstChequeDesign())
            {
                frmDesign.Show();
                Find<Button>(frmDesign, "BtnAdd").PerformClick();
                ComboBox cmbBank = Find<ComboBox>(frmDesign, "cmbBank");
                cmbBank.SelectedIndex = cmbBank.FindStringExact("STATE BANK");
                Find<TextBox>(frmDesign, "txtChequeDesignIdentifier").Text = "SB IMAGED";
                Find<Button>(frmDesign, "btnPlaceImage").PerformClick();
                Panel pnlDesigner = Find<Panel>(frmDesign, "pnlDesigner");
                Assert.NotNull(pnlDesigner.BackgroundImage);
                Find<Button>(frmDesign, "BtnSave").PerformClick();

                // After Cancel, the panel's image is cleared by hand. The non-null check after
                // Edit can then only pass if Edit reloaded the picture from what was saved.
                Find<Button>(frmDesign, "BtnCancel").PerformClick();
                pnlDesigner.BackgroundImage = null;
                // Row 0 is the only design saved in this test, so Edit opens the imaged one.
                frmDesign.ViewGrid.CurrentRowIndex = 0;
                Find<Button>(frmDesign, "BtnEdit").PerformClick();
                Assert.NotNull(pnlDesigner.BackgroundImage);
                // No message may mention GDI+, so loading the stored image for edit must not fail.
                Assert.DoesNotContain(answers.Texts, s => s.Contains("GDI+"));
            }
            DataRow drDesign = Row("SELECT IMAGE_WIDTH, IMAGE_HEIGHT, IMAGE_PATH FROM MST_CHEQUE_DESIGN");
            Assert.True(Convert.ToDouble(drDesign["IMAGE_WIDTH"]) > 0 && Convert.ToDouble(drDesign["IMAGE_HEIGHT"]) > 0);
            // Only the file name is kept, not the full path inside the test folder.
            Assert.Equal("leaf.jpg", drDesign["IMAGE_PATH"]);
        }

        [Fact]
        public void ChequeDesignImportedFromADesignFileIsShownAndAFileThatIsNotADesignChangesNothing()
        {
            string strDesignFile = System.IO.Path.Combine(strFolder, "design.xml");
            string strOtherFile = System.IO.Path.Combine(strFolder, "other.xml");
            ChequePrinting.WbSrvcVeldaRa.VeldaraDesign xdataDesign = new ChequePrinting.WbSrvcVeldaRa.VeldaraDesign();
            // Only four positions are set on the serialized design. The assertions below check
            // exactly these values after the import.
            xdataDesign.DATE_LEFT = 300; xdataDesign.DATE_TOP = 50; xdataDesign.DATE_WIDTH = 120; xdataDesign.AMOUNT_LEFT = 500;
            using (System.IO.FileStream fsDesign = System.IO.File.Create(strDesignFile))
                new System.Xml.Serialization.XmlSerializer(xdataDesign.GetType()).Serialize(fsDesign, xdataDesign);
            // This XML is well formed but has a different root element, so XmlSerializer refuses
            // it with its "There is an error in XML document" message.
            System.IO.File.WriteAllText(strOtherFile, "<Payees><Payee>ACME</Payee></Payees>");
            using (MessageAnswers answers = new MessageAnswers())
            using (MstChequeDesign frmDesign = new MstChequeDesign())
            {
                frmDesign.Show();
                // After Refresh, the designer is in the layout where txtPayeeDate sits at (612,
                // 37). The failed import must leave it there.
                Find<Button>(frmDesign, "BtnRefresh").PerformClick();
                TextBox txtPayeeDate = Find<TextBox>(frmDesign, "txtPayeeDate");
                Find<TextBox>(frmDesign, "txtChequeDesignCode").Text = strOtherFile;
                Find<Button>(frmDesign, "btnImport").PerformClick();
                Assert.Contains(answers.Texts, s => s.Contains("error in XML document"));
                // A refused file changes nothing: the payee date box keeps its place and the
                // import group box stays open.
                Assert.Equal(new System.Drawing.Point(612, 37), txtPayeeDate.Location);
                Assert.True(Find<GroupBox>(frmDesign, "grpImportTemplate").Visible);

                Find<TextBox>(frmDesign, "txtChequeDesignCode").Text = strDesignFile;
                Find<Button>(frmDesign, "btnImport").PerformClick();
                // A good file moves the date box to (300, 50) and sets its width to 120. The
                // amount box's Left comes from AMOUNT_LEFT, 500, and the import group then closes.
                Assert.Equal(new System.Drawing.Point(300, 50), txtPayeeDate.Location);
                Assert.Equal(120, txtPayeeDate.Width);
                Assert.Equal(500, Find<TextBox>(frmDesign, "txtChequeAmount").Left);
                Assert.False(Find<GroupBox>(frmDesign, "grpImportTemplate").Visible);
            }
        }

        [Fact]
        public void ChequeDesignWithoutIdentifierIsRefused()
        {
            Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (@p0, @p1)", "STATE BANK", "SB");
            using (MessageAnswers answers = new MessageAnswers())
            using (MstChequeDesign frmDesign = new MstChequeDesign())
            {
                frmDesign.Show();
                Find<Button>(frmDesign, "BtnAdd").PerformClick();
                ComboBox cmbBank = Find<ComboBox>(frmDesign, "cmbBank");
                cmbBank.SelectedIndex = cmbBank.FindStringExact("STATE BANK");
                // Save is pressed with a bank chosen but the identifier left blank.
                Find<Button>(frmDesign, "BtnSave").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Cheque Design Identifier - cannot be blank"));
            }
            // The refusal must leave MST_CHEQUE_DESIGN empty, not merely show the message.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM MST_CHEQUE_DESIGN"));
        }

        #endregion

        #region Print cheques

        [Fact]
        public void PrintChequeQueuesThePayeeAndAmount()
        {
            // The print that follows the save keeps the not-over amount only where it is shown.
            Exec("UPDATE MST_SETUP SET DISPLAY_NOT_OVER = 1");
            // The seeded book is the only one with empty leaves, so the print form opens on it
            // without any choice being made.
            long lngBookId = SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                Control flxgrdDetails = Find<Control>(frmPrint, "flxgrdDetails");
                // Grid columns used by these tests are 3 for the payee name, 5 for the cheque
                // amount and 7 for the cheque date.
                SetCell(flxgrdDetails, 1, 3, "ACME TRADERS");
                SetCell(flxgrdDetails, 1, 5, "1500.50");
                SetCell(flxgrdDetails, 1, 7, strToday);
                Find<Button>(frmPrint, "BtnSave").PerformClick();

                // The confirmation text shows that Save reached the print step, and the Yes answer
                // lets it go on to queue the cheque.
                Assert.Contains(answers.Texts, s => s.Contains("Are you sure to Print?"));
            }
            // PAYEE_ID > 0 picks out the queued row that carries the payee typed here.
            DataRow drQueued = Row("SELECT * FROM TEMP_CHEQUE_PRINT WHERE CHEQUE_BOOK_HEADER_ID = @p0 AND PAYEE_ID > 0", lngBookId);
            Assert.Equal(1500.50, Convert.ToDouble(drQueued["CHEQUE_AMOUNT"]), 2);
            // With DISPLAY_NOT_OVER set and the design's NOT_OVER_VISIBLE on, the amount 1500.50
            // gives a not-over amount of 1501.00.
            Assert.Equal(1501.0, Convert.ToDouble(drQueued["NOT_OVER_AMOUNT"]), 2);
            // The print splits the payee over the two lines even where no word fits the width.
            Assert.Equal("ACME TRADERS", Convert.ToString(drQueued["PAYEE_LINE_1"]) + Convert.ToString(drQueued["PAYEE_LINE_2"]));
            // The first blank leaf of the seeded book, 100001, is the one used.
            Assert.Equal(100001L, Convert.ToInt64(drQueued["CHEQUE_NO"]));
            // The payee was typed, not seeded, so saving must also have added it to MST_PAYEE
            // under the id stored on the queued row.
            Assert.Equal("ACME TRADERS", Convert.ToString(Scalar("SELECT PAYEE_NAME FROM MST_PAYEE WHERE PAYEE_ID = @p0", drQueued["PAYEE_ID"])));
        }

        [Fact]
        public void PrintChequeWithoutPayeeIsRefused()
        {
            SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                Control flxgrdDetails = Find<Control>(frmPrint, "flxgrdDetails");
                // The payee cell, column 3, is left empty while the amount and date are filled.
                SetCell(flxgrdDetails, 1, 5, "1500.50");
                SetCell(flxgrdDetails, 1, 7, strToday);
                Find<Button>(frmPrint, "BtnSave").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Enter Payee Name"));
                // The missing payee stops Save before the print confirmation is shown.
                Assert.DoesNotContain(answers.Texts, s => s.Contains("Are you sure to Print?"));
            }
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TEMP_CHEQUE_PRINT"));
        }

        [Fact]
        public void PrintChequeDateOutsideTheRangeAcceptedStillChecksTheRowsAfterIt()
        {
            // WARN_ONLY turns a date outside FROM_DATE to TO_DATE into a "Proceed ??" question
            // rather than a refusal. Today's date falls outside this range.
            Exec("UPDATE MST_SETUP SET WARN_ONLY = 1, FROM_DATE = '2020-01-01', TO_DATE = '2020-12-31'");
            SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                Control flxgrdDetails = Find<Control>(frmPrint, "flxgrdDetails");
                SetCell(flxgrdDetails, 1, 3, "ACME TRADERS");
                SetCell(flxgrdDetails, 1, 5, "1500.50");
                SetCell(flxgrdDetails, 1, 7, strToday);
                // The second row has a payee and a date but no amount, so it is the row that must
                // still be checked after the first row's date warning is answered Yes.
                SetCell(flxgrdDetails, 2, 3, "CITY FINANCE");
                SetCell(flxgrdDetails, 2, 7, strToday);
                Find<Button>(frmPrint, "BtnSave").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Proceed ??"));
                Assert.Contains(answers.Texts, s => s.Contains("Enter Cheque Amount"));
                Assert.DoesNotContain(answers.Texts, s => s.Contains("Are you sure to Print?"));
            }
            // Nothing is queued, not even the valid first row, once any row is refused.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TEMP_CHEQUE_PRINT"));
        }

        [Fact]
        public void PrintChequeAmountTypedInTheGridEditorReachesItsCell()
        {
            SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                Control flxgrdDetails = Find<Control>(frmPrint, "flxgrdDetails");
                TextBox txtSetGridText = Find<TextBox>(frmPrint, "txtSetGridText");
                // Row and Col are set through reflection to point at the amount cell of row 1.
                // setTextBoxInGrid then places the editor there, as moving into that cell would.
                flxgrdDetails.GetType().GetProperty("Row").SetValue(flxgrdDetails, 1);
                flxgrdDetails.GetType().GetProperty("Col").SetValue(flxgrdDetails, 5);
                typeof(TrnPrintCheque).GetMethod("setTextBoxInGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmPrint, null);
                txtSetGridText.Text = "1500.50";

                // The editor lies over the grid, and what is typed in it is the cell's amount.
                Assert.True(flxgrdDetails.Parent.Controls.GetChildIndex(txtSetGridText) < flxgrdDetails.Parent.Controls.GetChildIndex(flxgrdDetails));
                // The text "1500.50" typed into the editor shows up in the cell already formatted,
                // as "1,500.50".
                Assert.Equal("1,500.50", flxgrdDetails.GetType().GetMethod("get_TextMatrix", new[] { typeof(int), typeof(int) }).Invoke(flxgrdDetails, new object[] { 1, 5 }));
            }
        }

        [Fact]
        public void PrintChequeDateAndAcPayeeSetInTheGridEditorsReachTheirCells()
        {
            SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers())
            using (TrnPrintCheque frmPrint = new TrnPrintCheque())
            {
                frmPrint.Show();
                Control flxgrdDetails = Find<Control>(frmPrint, "flxgrdDetails");
                MethodInfo setTextBoxInGrid = typeof(TrnPrintCheque).GetMethod("setTextBoxInGrid", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo getCell = flxgrdDetails.GetType().GetMethod("get_TextMatrix", new[] { typeof(int), typeof(int) });
                SetCell(flxgrdDetails, 1, 3, "ACME TRADERS");
                // The "√" mark in column 11 is the account-payee tick that the checkbox editor
                // must be able to clear.
                SetCell(flxgrdDetails, 1, 11, "√");
                flxgrdDetails.GetType().GetProperty("Row").SetValue(flxgrdDetails, 1);

                flxgrdDetails.GetType().GetProperty("Col").SetValue(flxgrdDetails, 7);
                setTextBoxInGrid.Invoke(frmPrint, null);
                // For the date column, the editor is the masked box, and its text goes straight
                // into cell (1, 7).
                Find<MaskedTextBox>(frmPrint, "mskChequeDate").Text = strToday;
                Assert.Equal(strToday, getCell.Invoke(flxgrdDetails, new object[] { 1, 7 }));

                flxgrdDetails.GetType().GetProperty("Col").SetValue(flxgrdDetails, 11);
                setTextBoxInGrid.Invoke(frmPrint, null);
                // Unchecking the account-payee box empties column 11 rather than writing some
                // other mark.
                Find<CheckBox>(frmPrint, "chkAccountPayee").Checked = false;
                Assert.Equal("", getCell.Invoke(flxgrdDetails, new object[] { 1, 11 }));
            }
        }

        /// <summary>
        /// In both grids, typing part of a payee name in the payee cell lists the matching payees
        /// under the cell; Down-arrow and Enter put the first into the row.
        /// </summary>
        [Fact]
        public void PayeeTypedInTheGridIsListedAndChosen()
        {
            SeedChequeBook();
            // This payee's display name differs from its name, so the test can tell that column 4
            // gets the display name while column 3 gets the name.
            long lngPayeeId = Insert("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME) VALUES (@p0, @p1)", "ACME TRADERS", "M/S ACME TRADERS");
            // @p0 and @p1 are each used twice, so these two payees have display names equal to
            // their names.
            Insert("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME) VALUES (@p0, @p0), (@p1, @p1)", "ACORN LTD", "BETA STORES");
            // Both forms are opened as children of the same host and go through identical steps,
            // so each must list and choose payees in the same way.
            using (MdiHost frmMdi = new MdiHost())
            using (new MessageAnswers())
                foreach (Form frm in new Form[] { new TrnPrintCheque(), new TrnIncompleteCheque() })
                {
                    frmMdi.Open(frm);
                    Control flxgrdDetails = Find<Control>(frm, "flxgrdDetails");
                    TextBox txtSetGridText = Find<TextBox>(frm, "txtSetGridText");
                    ListBox lstHelp = Find<ListBox>(frm, "lstHelp");
                    flxgrdDetails.GetType().GetProperty("Row").SetValue(flxgrdDetails, 1);
                    flxgrdDetails.GetType().GetProperty("Col").SetValue(flxgrdDetails, 3);
                    frm.GetType().GetMethod("setTextBoxInGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
                    // Lower-case "ac" must match the upper-case names ACME TRADERS and ACORN LTD.
                    // BETA STORES has no "AC" and must stay out of the list.
                    txtSetGridText.Text = "ac";

                    Assert.True(lstHelp.Visible);
                    Assert.Equal(new[] { "ACME TRADERS", "ACORN LTD" }, lstHelp.Items.Cast<object>().Select(objItem => objItem.ToString()));
                    // The list is placed at the editor's left edge, directly under its bottom.
                    Assert.Equal(new System.Drawing.Point(txtSetGridText.Left, txtSetGridText.Bottom), lstHelp.Location);

                    // OnKeyDown and OnKeyPress are protected, so they are called through
                    // reflection. Down in the editor moves to the list, and Enter there takes its
                    // first item, ACME TRADERS.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(txtSetGridText, new object[] { new KeyEventArgs(Keys.Down) });
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lstHelp, new object[] { new KeyPressEventArgs('\r') });

                    MethodInfo getCell = flxgrdDetails.GetType().GetMethod("get_TextMatrix", new[] { typeof(int), typeof(int) });
                    // Choosing from the list fills column 2 with the payee's id, column 3 with its
                    // name and column 4 with its display name.
                    Assert.Equal(lngPayeeId.ToString(), getCell.Invoke(flxgrdDetails, new object[] { 1, 2 }));
                    Assert.Equal("ACME TRADERS", getCell.Invoke(flxgrdDetails, new object[] { 1, 3 }));
                    Assert.Equal("M/S ACME TRADERS", getCell.Invoke(flxgrdDetails, new object[] { 1, 4 }));
                    // Once a payee is chosen, the list is hidden again.
                    Assert.False(lstHelp.Visible);
                    // Each form is closed before the next one is opened in the same host.
                    frm.Close();
                }
        }

        #endregion

        #region Incomplete cheques

        [Fact]
        public void IncompleteChequeIsPreparedWithItsNotOverAmount()
        {
            Exec("UPDATE MST_SETUP SET DISPLAY_NOT_OVER = 1");
            long lngBookId = SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers())
            using (TrnIncompleteCheque frmIncomplete = new TrnIncompleteCheque())
            {
                frmIncomplete.Show();
                Control flxgrdDetails = Find<Control>(frmIncomplete, "flxgrdDetails");
                SetCell(flxgrdDetails, 1, 3, "ACME TRADERS");
                // Column 6 holds the not-over amount. Here it is filled while the cheque amount in
                // column 5 is left blank, which is what makes the cheque incomplete.
                SetCell(flxgrdDetails, 1, 6, "2000");
                SetCell(flxgrdDetails, 1, 7, strToday);
                Find<Button>(frmIncomplete, "BtnSave").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Are you sure to Print?"));
            }
            DataRow drQueued = Row("SELECT * FROM TEMP_CHEQUE_PRINT WHERE CHEQUE_BOOK_HEADER_ID = @p0 AND INCOMPLETE_FLAG = 1", lngBookId);
            // The queued incomplete cheque carries no amount, 0, but keeps the typed not-over
            // amount, 2000.
            Assert.Equal(0.0, Convert.ToDouble(drQueued["CHEQUE_AMOUNT"]), 2);
            Assert.Equal(2000.0, Convert.ToDouble(drQueued["NOT_OVER_AMOUNT"]), 2);
            Assert.True(Convert.ToInt64(drQueued["PAYEE_ID"]) > 0);
        }

        [Fact]
        public void IncompleteChequeRefusesAFullyFilledCheque()
        {
            SeedChequeBook();
            using (MessageAnswers answers = new MessageAnswers())
            using (TrnIncompleteCheque frmIncomplete = new TrnIncompleteCheque())
            {
                frmIncomplete.Show();
                Control flxgrdDetails = Find<Control>(frmIncomplete, "flxgrdDetails");
                SetCell(flxgrdDetails, 1, 3, "ACME TRADERS");
                // Filling the cheque amount, column 5, makes this a complete cheque, which the
                // incomplete-cheque form must refuse.
                SetCell(flxgrdDetails, 1, 5, "1500");
                SetCell(flxgrdDetails, 1, 7, strToday);
                Find<Button>(frmIncomplete, "BtnSave").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("It is not a Incomplete Cheque"));
            }
            // The refusal leaves the print queue empty.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TEMP_CHEQUE_PRINT"));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// One account with one cheque book of five blank leaves (100001 to 100005) on a design
        /// that prints the "not over" amount; the forms open it on their own when it is the only
        /// book with empty leaves.
        /// </summary>
        private long SeedChequeBook()
        {
            long lngBankId = Insert("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES (@p0, @p1)", "STATE BANK", "SB");
            long lngCompanyId = Insert("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (@p0, @p1)", "JAYA TRADING", "JT");
            // BLOCK_ACCOUNT is 0, so the account is not blocked.
            long lngAccountId = Insert("INSERT INTO MST_ACCOUNT (COMPANY_ID, BANK_ID, ACCOUNT_NUMBER, BRANCH_NAME, BRANCH_SHORT_NAME, BLOCK_ACCOUNT) VALUES (@p0, @p1, @p2, @p3, @p4, 0)",
                lngCompanyId, lngBankId, "0012345678", "MAIN ROAD", "MR");
            // NOT_OVER_VISIBLE = 1 is the design setting that, together with
            // MST_SETUP.DISPLAY_NOT_OVER, keeps the not-over amount on queued cheques.
            long lngDesignId = Insert("INSERT INTO MST_CHEQUE_DESIGN (BANK_ID, CHEQUE_DESIGN_IDENTIFIER, NOT_OVER_VISIBLE) VALUES (@p0, @p1, 1)", lngBankId, "SB STANDARD");
            // EMPTY_LEAVES equals NUMBER_OF_CHEQUES, 5, so every leaf counts as unused. The entry
            // date is written as yyyy-MM-dd.
            long lngBookId = Insert("INSERT INTO TRN_CHEQUE_BOOK_HEADER (ACCOUNT_ID, CHEQUE_DESIGN_ID, TEMP_CHEQUE_DESIGN_ID, ENTRY_DATE, STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES, BLOCK_CHEQUE_BOOK) VALUES (@p0, @p1, 0, @p2, 100001, 5, 5, 0)",
                lngAccountId, lngDesignId, DateTime.Today.ToString("yyyy-MM-dd"));
            // Each leaf gets SL_NO 1 to 5 and CHEQUE_NO 100000 plus that number, so leaf 1 is
            // 100001. PAYEE_ID and both flags are 0, which marks every leaf blank.
            for (int intLeaf = 1; intLeaf <= 5; intLeaf++)
                Insert("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, PAYEE_ID, CHEQUE_FLAG, CANCELLATION_FLAG) VALUES (@p0, @p1, @p2, 0, 0, 0)",
                    lngBookId, intLeaf, 100000 + intLeaf);
            // The book id is returned so tests can find their queued row by CHEQUE_BOOK_HEADER_ID.
            return lngBookId;
        }

        #endregion
    }
}
