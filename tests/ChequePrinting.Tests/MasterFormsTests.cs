/*
 * Drives the maintenance screens through their controls as a user would, then checks the rows each
 * screen wrote and the texts of the message boxes it raised. Every test builds on the seed the
 * constructor lays down, so the flags, ids and counts in the assertions follow from that seed, and
 * changing a seeded row changes those numbers. Screens are opened with frmMdi.Open and buttons are
 * pressed with PerformClick. Events with no public trigger (link click, key press, focus, double
 * click) are reached by reflection on the protected On... methods. Message texts are asserted
 * inside the MessageAnswers block that collected them.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;
using ChequePrinting.FormMst;
using ChequePrinting.FormSys;
using ChequePrinting.FormTrn;
using Xunit;
using static ChequePrinting.Tests.TestSupport;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The GenForm screens (cancel / restore, modify cheque no., incomplete-cheque updation,
    /// preferences, print setup, payee groups), each opened as the main window opens it
    /// (J_ShowChildForm into an MDI window) under Xvfb, on a fresh database from the shipped
    /// script seeded with an account, a cheque book and printed cheques. Message boxes are
    /// answered by a timer and their texts kept.
    /// </summary>
    public class MasterFormsTests : TestDatabase
    {
        /// <summary>
        /// MDI parent that every screen opens into. xUnit builds a new class instance for each
        /// test, so each test gets its own window, and Dispose closes it.
        /// </summary>
        private readonly MdiHost frmMdi = new MdiHost();

        public MasterFormsTests() : base("MasterForms_")
        {
            // As the main window's Load does before any screen opens.
            CP cp = new CP();
            // The machine id, the temp tables and the setup are loaded before any row is seeded.
            // GetSetup fills CP's static settings, such as CP.T_pDoubleEntry, which the
            // preferences test reads back.
            cp.GetMachineID();
            cp.GET_TEMP_TABLES();
            cp.GetSetup();

            // Account ACME/1234567890 with one book 100-105: 100-102 printed, 103 an incomplete
            // (manual) leaf, 104-105 unused.
            Exec("INSERT INTO MST_COMPANY (COMPANY_ID, COMPANY_NAME, COMPANY_SHORT_NAME) VALUES (1, 'ACME TRADERS', 'ACME')");
            Exec("INSERT INTO MST_BANK (BANK_ID, BANK_NAME, BANK_SHORT_NAME) VALUES (1, 'FIRST BANK', 'FB')");
            Exec("INSERT INTO MST_CHEQUE_DESIGN (CHEQUE_DESIGN_ID, BANK_ID, CHEQUE_DESIGN_IDENTIFIER) VALUES (1, 1, 'FB STANDARD')");
            Exec("INSERT INTO MST_ACCOUNT (ACCOUNT_ID, COMPANY_ID, BANK_ID, ACCOUNT_TYPE_ID, ACCOUNT_NUMBER, BRANCH_NAME, BRANCH_SHORT_NAME) VALUES (1, 1, 1, 2, '1234567890', 'MAIN STREET', 'MAIN')");
            Exec("INSERT INTO MST_PAYEE (PAYEE_ID, PAYEE_NAME) VALUES (1, 'JOHN SMITH')");
            Exec("INSERT INTO MST_PAYEE (PAYEE_ID, PAYEE_NAME) VALUES (2, 'MARY JONES')");
            // Six leaves starting at 100 give numbers 100 to 105. EMPTY_LEAVES 2 counts the two
            // flag-0 leaves, 104 and 105, and the restore test expects it to reach 3 once leaf 101
            // is freed.
            Exec("INSERT INTO TRN_CHEQUE_BOOK_HEADER (CHEQUE_HEADER_ID, ACCOUNT_ID, CHEQUE_DESIGN_ID, ENTRY_DATE, STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES) VALUES (1, 1, 1, '2024-01-02', 100, 6, 2)");
            // Leaves 100, 101 and 102 get SL_NO 1 to 3, payees 1, 2, 1 (from 1 + i % 2), amounts
            // 1000, 1001, 1002 and flag 1. The swap test tells JOHN SMITH's and MARY JONES's
            // cheques apart by these amounts.
            for (int intLeaf = 0; intLeaf < 3; intLeaf++)
                Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, PAYEE_ID, CHEQUE_DATE, CHEQUE_AMOUNT, CHEQUE_FLAG, PRINT_DATE, CREATE_DATE) VALUES (1, @p0, @p1, @p2, '2024-01-05', @p3, 1, '2024-01-05', '2024-01-05')",
                    intLeaf + 1, 100 + intLeaf, 1 + intLeaf % 2, 1000 + intLeaf);
            // This is the fourth detail row inserted, so its CHEQUE_DETAIL_ID is 4, which the
            // delete test checks and relies on. It has no payee, amount or cheque date.
            Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, CHEQUE_FLAG, CREATE_DATE) VALUES (1, 4, 103, 8, '2024-01-08')");
            Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, CHEQUE_FLAG) VALUES (1, 5, 104, 0)");
            Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, SL_NO, CHEQUE_NO, CHEQUE_FLAG) VALUES (1, 6, 105, 0)");
        }

        /// <summary>
        /// The MDI window and its screens are disposed before the base Dispose runs.
        /// </summary>
        public override void Dispose()
        {
            frmMdi.Dispose();
            base.Dispose();
        }

        #region Cancel / restore

        [Fact]
        public void ChequeCancelledThenRestored()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new TrnCancellationOfCheques(), "Cheque Cancel / Restore");
                Find<TextBox>(frm, "txtChequeNo").Text = "101";
                // btnSaveAccount loads the leaf typed in txtChequeNo; the reason is then entered
                // and btnYes confirms. The same three steps are repeated for the restore.
                Find<Button>(frm, "btnSaveAccount").PerformClick();
                Find<TextBox>(frm, "txtCancellationReasons").Text = "TORN";
                Find<Button>(frm, "btnYes").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Proceed with Cancellation of the Cheque??"));
                // Flag 2 is what a cancelled leaf holds after this screen; the cancelled-leaf test
                // seeds the same value.
                Assert.Equal(2L, Number("SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = 101"));
                Assert.Equal("TORN", Scalar("SELECT CANCELLATION_REMARKS FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = 101"));

                Find<TextBox>(frm, "txtChequeNo").Text = "101";
                Find<Button>(frm, "btnSaveAccount").PerformClick();
                Find<TextBox>(frm, "txtCancellationReasons").Text = "FOUND";
                Find<Button>(frm, "btnYes").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("already cancelled, do you want to restore it"));
            }
            DataRow drLeaf = Row("SELECT * FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = 101");
            Assert.Equal(0L, Convert.ToInt64(drLeaf["CHEQUE_FLAG"]));
            Assert.Equal(0L, Convert.ToInt64(drLeaf["PAYEE_ID"]));
            Assert.Equal(3L, Number("SELECT EMPTY_LEAVES FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = 1"));
            Assert.Equal("CANCEL,RESTORE", string.Join(",", Column("SELECT STATUS FROM TRN_CHEQUE_LOG_DETAIL WHERE CHEQUE_NO = 101 ORDER BY LOG_DETAIL_ID")));
        }

        [Fact]
        public void CancellationWithoutReasonIsRefused()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new TrnCancellationOfCheques(), "Cheque Cancel / Restore");
                Find<TextBox>(frm, "txtChequeNo").Text = "100";
                Find<Button>(frm, "btnSaveAccount").PerformClick();
                Find<Button>(frm, "btnYes").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Reasons - Cannot be blank"));
            }
            Assert.Equal(1L, Number("SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = 100"));
            Assert.Equal(0L, Number("SELECT COUNT(*) FROM TRN_CHEQUE_LOG_HEADER"));
        }

        [Fact]
        public void MultipleCancellationListsTheBookWhateverStateItsFirstLeafIsIn()
        {
            // A cancelled leaf after a printed one: its amount column is blank, the other's a number.
            Exec("UPDATE TRN_CHEQUE_BOOK_DETAIL SET CHEQUE_FLAG = 2 WHERE CHEQUE_NO = 101");
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new TrnCancellationOfCheques(), "Cheque Cancel / Restore");
                LinkLabel lnkMultiple = Find<LinkLabel>(frm, "lnkMultipleChequeCancellation");
                // OnLinkClicked is protected, so it is invoked by reflection with event args
                // holding a null link. This reaches the screen's LinkClicked handler as a real
                // click would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(lnkMultiple, new object[] { new LinkLabelLinkClickedEventArgs(null) });

                // Columns 5 and 7: the amount (blank for a cancelled leaf) and the status.
                Control flxgrdDetails = Find<Control>(frm, "flxgrdDetails");
                // The grid is typed here only as Control, so its TextMatrix(row, col) getter is
                // fetched by reflection. Each Invoke returns the cell text as an object, which is
                // compared to a string.
                MethodInfo getCell = flxgrdDetails.GetType().GetMethod("get_TextMatrix", new[] { typeof(int), typeof(int) });
                Assert.Empty(answers.Texts);
                Assert.Equal("1000.00", getCell.Invoke(flxgrdDetails, new object[] { 1, 5 }));
                Assert.Equal("0.00", getCell.Invoke(flxgrdDetails, new object[] { 2, 5 }));
                Assert.Equal("Print", getCell.Invoke(flxgrdDetails, new object[] { 1, 7 }));
                Assert.Equal("Cancel", getCell.Invoke(flxgrdDetails, new object[] { 2, 7 }));
            }
        }

        #endregion

        #region Modify cheque no.

        [Fact]
        public void ChequeNumbersSwappedAndLogged()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                // The numbers are passed zero-padded to six digits because FindStringExact needs
                // the combo's exact text.
                GenForm frm = ShowChangeGrid("000100", "000101");
                Control flxgrdDetails = Find<Control>(frm, "flxgrdDetails");
                SetCell(flxgrdDetails, 1, 3, "000101");
                SetCell(flxgrdDetails, 2, 3, "000100");
                frm.BtnSave.PerformClick();
            }
            // JOHN SMITH's cheque (amount 1000) now carries no. 101, MARY JONES's (1001) no. 100.
            Assert.Equal(101L, Number("SELECT CHEQUE_NO FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_AMOUNT = 1000"));
            Assert.Equal(100L, Number("SELECT CHEQUE_NO FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_AMOUNT = 1001"));
            Assert.Equal("CHANGE CHEQUE NO.", Scalar("SELECT MODULE_AFFECTED FROM TRN_CHEQUE_LOG_HEADER"));
            Assert.Equal(101L, Number("SELECT NEW_CHEQUE_NO FROM TRN_CHEQUE_LOG_DETAIL WHERE CHEQUE_NO = 100"));
        }

        [Fact]
        public void ChequeNumberChangedToItselfIsRefused()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = ShowChangeGrid("000100", "000100");
                SetCell(Find<Control>(frm, "flxgrdDetails"), 1, 3, "000100");
                frm.BtnSave.PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Cheque No. & Modified Cheque No. cannot be same"));
            }
            Assert.Equal(0L, Number("SELECT COUNT(*) FROM TRN_CHEQUE_LOG_HEADER"));
        }

        /// <summary>
        /// Opens Modify Cheque No. and shows the grid for the seeded book's range, as the user does
        /// with the account, book and From / To combos.
        /// </summary>
        private GenForm ShowChangeGrid(string strFrom, string strTo)
        {
            GenForm frm = frmMdi.Open(new TrnChangeChequeNo(), "Modify Cheque No.");
            ComboBox cmbAccount = Find<ComboBox>(frm, "cmbAccount");
            // The index is only moved when it is 0 or -1, so a selection the screen already made
            // is kept. Otherwise index 1, the entry after index 0, is chosen; the same rule is
            // then applied to the book combo.
            if (cmbAccount.SelectedIndex <= 0) cmbAccount.SelectedIndex = 1;
            ComboBox cmbBook = Find<ComboBox>(frm, "cmbStartingChequeNo");
            if (cmbBook.SelectedIndex <= 0) cmbBook.SelectedIndex = 1;
            ComboBox cmbFrom = Find<ComboBox>(frm, "cmbFromChequeNo");
            // FindStringExact returns -1 when no entry matches, which leaves the combo with
            // nothing selected instead of failing here.
            cmbFrom.SelectedIndex = cmbFrom.FindStringExact(strFrom);
            ComboBox cmbTo = Find<ComboBox>(frm, "cmbToChequeNo");
            cmbTo.SelectedIndex = cmbTo.FindStringExact(strTo);
            Find<Button>(frm, "btnShowGrid").PerformClick();
            return frm;
        }

        #endregion

        #region Incomplete cheques - updation

        [Fact]
        public void IncompleteChequeUpdatedWithPayeeAndAmount()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = OpenIncompleteCheque();
                Find<TextBox>(frm, "txtPayeeName").Text = "MARY JONES";
                Find<TextBox>(frm, "txtAmount").Text = "2500";
                // The date is typed as dd/MM/yyyy into the mask.
                Find<MaskedTextBox>(frm, "mskChequeDate").Text = "15/02/2024";
                Find<Button>(frm, "BtnSavePayee").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Proceed ??"));
            }
            DataRow drLeaf = Row("SELECT * FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = 103");
            Assert.Equal(2L, Convert.ToInt64(drLeaf["PAYEE_ID"]));
            Assert.Equal(2500.0, Convert.ToDouble(drLeaf["CHEQUE_AMOUNT"]), 2);
            // Incomplete(M) 8 becomes Updated(M) 10, the codes the previous-cheques list names.
            Assert.Equal(10L, Convert.ToInt64(drLeaf["CHEQUE_FLAG"]));
        }

        [Fact]
        public void IncompleteChequeWithoutAmountIsRefused()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = OpenIncompleteCheque();
                Find<TextBox>(frm, "txtPayeeName").Text = "MARY JONES";
                Find<TextBox>(frm, "txtAmount").Text = "0";
                Find<MaskedTextBox>(frm, "mskChequeDate").Text = "15/02/2024";
                Find<Button>(frm, "BtnSavePayee").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Cheque Amount - Cannot be zero"));
            }
            Assert.Equal(8L, Number("SELECT CHEQUE_FLAG FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = 103"));
        }

        [Fact]
        public void IncompleteChequeDeletedLeavesOtherPayeesAlone()
        {
            // A payee that no cheque uses, whose id is the incomplete leaf's row id.
            Assert.Equal(4L, Number("SELECT CHEQUE_DETAIL_ID FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_NO = 103"));
            // No cheque refers to payee 4, so nothing else could remove or keep it.
            Exec("INSERT INTO MST_PAYEE (PAYEE_ID, PAYEE_NAME) VALUES (4, 'CITY FINANCE')");
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new TrnUpdationIncompleteCheques(), "Updation of Incomplete Cheques");
                frm.ViewGrid.CurrentRowIndex = 0;
                // OnKeyDown is protected on Control, so the Delete key is sent by reflection to
                // the grid with row 0, the incomplete leaf, current.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm.ViewGrid, new object[] { new KeyEventArgs(Keys.Delete) });
            }
            Assert.Equal("CITY FINANCE", Scalar("SELECT PAYEE_NAME FROM MST_PAYEE WHERE PAYEE_ID = 4"));
        }

        /// <summary>
        /// Opens the updation screen and picks the incomplete leaf from its list with a double
        /// click, which puts the screen in Edit Mode.
        /// </summary>
        private GenForm OpenIncompleteCheque()
        {
            GenForm frm = frmMdi.Open(new TrnUpdationIncompleteCheques(), "Updation of Incomplete Cheques");
            frm.ViewGrid.CurrentRowIndex = 0;
            Raise(frm.ViewGrid, "OnDoubleClick");
            // The test stops here if the double click did not load the leaf, before any field is
            // typed.
            Assert.Equal("Edit Mode", frm.lblMode.Text);
            return frm;
        }

        #endregion

        #region Preferences and print setup

        [Fact]
        public void PreferenceSavedIsReadBackByGetSetup()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new SysSettings(), "Preferences");
                Find<ComboBox>(frm, "cmbDoubleEntry").Text = "Yes";
                Find<ComboBox>(frm, "cmbManageOutput").Text = "Show Preview";
                frm.BtnSave.PerformClick();
            }
            // GetSetup reloads CP's static settings, so the assertions see what was saved rather
            // than values the screen left in memory.
            new CP().GetSetup();
            Assert.Equal("Yes", CP.T_pDoubleEntry);
            Assert.Equal("Show Preview", CP.T_pMANAGE_OUTPUT);
        }

        [Fact]
        public void DateValidationWithoutDatesIsRefused()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new SysSettings(), "Preferences");
                Find<ComboBox>(frm, "cmbDoubleEntry").Text = "Yes";
                Find<CheckBox>(frm, "chkDateValidation").Checked = true;
                Find<MaskedTextBox>(frm, "mskFromDate").Text = "";
                Find<MaskedTextBox>(frm, "mskToDate").Text = "";
                frm.BtnSave.PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Enter either From Date or To Date"));
            }
            Assert.Equal(0L, Number("SELECT DOUBLE_ENTRY FROM MST_SETUP"));
        }

        [Fact]
        public void PrintPositionSaved()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new SysSetPrint(), "Print Setup");
                Find<RadioButton>(frm, "rbnLeftTop").Checked = true;
                frm.BtnSave.PerformClick();
            }
            Assert.Equal((long)CP.ePageFeederLR.Left, Number("SELECT PAGE_FEEDER_LR FROM MST_SETUP"));
            Assert.Equal((long)CP.ePageFeederTCB.Top, Number("SELECT PAGE_FEEDER_TCB FROM MST_SETUP"));
        }

        [Fact]
        public void PrintPositionNotSavedWhenNotConfirmed()
        {
            long lngBefore = Number("SELECT PAGE_FEEDER_LR FROM MST_SETUP");
            using (MessageAnswers answers = new MessageAnswers(DialogResult.No))
            {
                GenForm frm = frmMdi.Open(new SysSetPrint(), "Print Setup");
                Find<RadioButton>(frm, "rbnLeftTop").Checked = true;
                frm.BtnSave.PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Proceed ??"));
            }
            Assert.Equal(lngBefore, Number("SELECT PAGE_FEEDER_LR FROM MST_SETUP"));
        }

        #endregion

        #region Payee groups

        [Fact]
        public void PayeeGroupCreatedWithItsPayees()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new MstPayeeGroups(), "Payee Groups");
                ComboBox cmbGroups = Find<ComboBox>(frm, "cmbPayeeGroups");
                SelectItemData(cmbGroups, 1);
                TextBox txtGroup = Find<TextBox>(frm, "txtNewPayeeGroup");
                // OnEnter is raised before typing, as focus arriving in the box would raise it.
                Raise(txtGroup, "OnEnter");
                txtGroup.Text = "SUPPLIERS";
                Find<Button>(frm, "btnSaveGroup").PerformClick();

                // After btnSaveGroup the combo must show the new name before the payees are
                // ticked.
                Assert.Equal("SUPPLIERS", cmbGroups.Text);
                DataGridView grdvPayees = Find<DataGridView>(frm, "grdvDescription");
                foreach (DataGridViewRow dRow in grdvPayees.Rows)
                    if (Convert.ToString(dRow.Cells[3].Value) == "JOHN SMITH") dRow.Cells[0].Value = true;
                Find<Button>(frm, "btnSavePayee").PerformClick();
            }
            long lngGroupId = Number("SELECT PAYEE_GROUP_ID FROM MST_PAYEE_GROUP WHERE PAYEE_GROUP_NAME = 'SUPPLIERS'");
            Assert.Equal(lngGroupId, Number("SELECT PAYEE_GROUP_ID FROM MST_PAYEE WHERE PAYEE_NAME = 'JOHN SMITH'"));
            Assert.Equal(0L, Number("SELECT PAYEE_GROUP_ID FROM MST_PAYEE WHERE PAYEE_NAME = 'MARY JONES'"));
        }

        [Fact]
        public void PayeeGroupRenamedAfterFocusReturnsToItsName()
        {
            // Insert returns the new row's id, which is used to pick the group in the combo by its
            // item data.
            long lngGroupId = Insert("INSERT INTO MST_PAYEE_GROUP (PAYEE_GROUP_NAME) VALUES (@p0)", "SUPPLIERS");
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new MstPayeeGroups(), "Payee Groups");
                SelectItemData(Find<ComboBox>(frm, "cmbPayeeGroups"), (int)lngGroupId);
                Find<Button>(frm, "btnEditGroup").PerformClick();
                TextBox txtGroup = Find<TextBox>(frm, "txtNewPayeeGroup");
                Raise(txtGroup, "OnEnter");
                txtGroup.Text = "VENDORS";
                Find<Button>(frm, "btnSaveGroup").PerformClick();
            }
            Assert.Equal("VENDORS", Scalar("SELECT PAYEE_GROUP_NAME FROM MST_PAYEE_GROUP WHERE PAYEE_GROUP_ID = @p0", lngGroupId));
            Assert.Equal(0L, Number("SELECT COUNT(*) FROM MST_PAYEE_GROUP WHERE PAYEE_GROUP_NAME = 'SUPPLIERS'"));
        }

        [Fact]
        public void PayeeGroupWithoutNameIsRefused()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                GenForm frm = frmMdi.Open(new MstPayeeGroups(), "Payee Groups");
                SelectItemData(Find<ComboBox>(frm, "cmbPayeeGroups"), 1);
                Find<Button>(frm, "btnSaveGroup").PerformClick();

                Assert.Contains(answers.Texts, s => s.Contains("Payee Group - cannot be blank"));
            }
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM MST_PAYEE_GROUP"));
        }

        /// <summary>
        /// Scans from index 0 and selects the first entry whose VB6 item data equals the value. If
        /// no entry matches, it throws ArgumentException carrying the value, so a missing entry
        /// fails the test at once.
        /// </summary>
        private static void SelectItemData(ComboBox cmb, int intItemData)
        {
            for (int intIndex = 0; intIndex < cmb.Items.Count; intIndex++)
                if (Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmb, intIndex) == intItemData)
                {
                    cmb.SelectedIndex = intIndex;
                    return;
                }
            throw new ArgumentException(intItemData.ToString());
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Raises a control event the way the user's focus or mouse would (OnEnter, OnDoubleClick).
        /// </summary>
        private static void Raise(Control ctl, string strMethod)
        {
            // Fetches the named protected method from Control and invokes it with EventArgs.Empty.
            // Invoking a virtual method this way still runs the control's override. A name that
            // matches no method makes GetMethod return null, and the Invoke call then throws.
            typeof(Control).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, new object[] { EventArgs.Empty });
        }

        private long Number(string strSQL, params object[] args)
        {
            // Widens the scalar to long, so integer columns compare with literals such as 2L
            // whatever numeric type the provider returns.
            return Convert.ToInt64(Scalar(strSQL, args));
        }

        #endregion
    }
}
