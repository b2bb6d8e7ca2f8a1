/*
 * Drives the bank, account, payee and payee-batch master forms through their buttons, as a user
 * would, inside an MDI host. The tests then check what the forms left in the database with SQL
 * through DMLService. The class fixture gives every test in the class one shared database, so each
 * test uses its own names, and a test that counts rows reads the count before acting rather than
 * assuming an empty table. The static J_Var.J_pDatabaseName is pointed at that database before any
 * service or form opens a connection. MessageAnswers collects the text of each message box a form
 * raises, so the asserts can check prompts and refusals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormGen;
using ChequePrinting.FormMst;
using Xunit;
using static ChequePrinting.Tests.TestSupport;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The Setup menu's masters (bank, account setup, payee, payee batch), each opened as the main
    /// window opens it (J_ShowChildForm into an MDI window) and driven through its buttons, under
    /// Xvfb, on a fresh database. Message boxes are answered "Yes" and their texts kept.
    /// </summary>
    public class MasterSetupTests : IClassFixture<TestDatabase>, IDisposable
    {
        /// <summary>
        /// Created anew for each test, because xUnit builds a new instance of the class per test;
        /// Dispose releases both the connection and the MDI host.
        /// </summary>
        private readonly CommonService cmnService = new CommonService();
        private readonly DMLService dmlService = new DMLService();
        private readonly MdiHost frmMdi = new MdiHost();

        public MasterSetupTests(TestDatabase fixture)
        {
            // A static setting, so it also reaches every DMLService the forms create. It must be
            // set before the first connection is opened.
            J_Var.J_pDatabaseName = fixture.strFolder;
        }

        public void Dispose()
        {
            // Closes the connection this instance's DMLService opened, so the next test starts
            // without a connection left open on the shared file.
            dmlService.J_CloseConnection();
            frmMdi.Dispose();
        }

        [Fact]
        public void BankAndAccountSavedThroughTheFormsAreOfferedForPrinting()
        {
            using (MessageAnswers answers = new MessageAnswers())
            {
                GenForm frmBank = frmMdi.Open(new MstBank(), "Bank Master");
                frmBank.BtnAdd.PerformClick();
                Find<TextBox>(frmBank, "txtBankName").Text = "STATE BANK";
                Find<TextBox>(frmBank, "txtBankShortName").Text = "SB";
                frmBank.BtnSave.PerformClick();
                frmBank.Close();

                GenForm frmAccount = frmMdi.Open(new MstAccountDetailsNew(), "Account Details");
                frmAccount.BtnAdd.PerformClick();
                Find<TextBox>(frmAccount, "txtCompanyName").Text = "JAYA TRADING";
                Find<TextBox>(frmAccount, "txtCompanyShortName").Text = "JT";
                ComboBox cmbBank = Find<ComboBox>(frmAccount, "cmbBank");
                cmbBank.SelectedIndex = cmbBank.FindStringExact("STATE BANK");
                Find<TextBox>(frmAccount, "txtAccountNumber").Text = "0012345678";
                Find<TextBox>(frmAccount, "txtBranchName").Text = "MAIN ROAD";
                Find<TextBox>(frmAccount, "txtBranchShortName").Text = "MR";
                frmAccount.BtnSave.PerformClick();
                frmAccount.Close();

                // Exactly two such messages are expected: one for the bank save and one for the
                // account save. A refused save would lower the count.
                Assert.Equal(2, answers.Texts.Count(s => s.Contains("Information has been recorded.")));
            }

            // The account combo as TrnPrintCheque fills it (TrnPrintCheque.Helpers.cs).
            ComboBox cmbAccount = new ComboBox();
            // Fills a combo with the same query the print screen uses: accounts that are not
            // blocked, joined to their company and bank, with CP.T_pACCOUNT_STRING as the text
            // shown.
            dmlService.J_PopulateComboBox("SELECT MST_ACCOUNT.ACCOUNT_ID,       " + CP.T_pACCOUNT_STRING + " FROM   MST_ACCOUNT,       MST_COMPANY,       MST_BANK WHERE  MST_COMPANY.COMPANY_ID = MST_ACCOUNT.COMPANY_ID AND    MST_ACCOUNT.BANK_ID    = MST_BANK.BANK_ID AND    MST_ACCOUNT.BLOCK_ACCOUNT = 0 ORDER BY MST_COMPANY.COMPANY_SHORT_NAME,       MST_BANK.BANK_SHORT_NAME,       MST_ACCOUNT.ACCOUNT_NUMBER,       MST_ACCOUNT.BRANCH_SHORT_NAME", ref cmbAccount, J_ComboBoxSelectedIndex.YES);
            // The expected text is the company short name, account number, bank short name and
            // branch short name, joined by " - ", for the account saved above.
            Assert.Contains("JT - 0012345678 - SB - MR", cmbAccount.Items.Cast<object>().Select(o => o.ToString()));
            // J_NullToZero gives a long, and 0 for a null scalar. A value of 1 shows that saving
            // the account counted it against its company.
            Assert.Equal(1L, cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT NO_OF_ACCOUNTS FROM MST_COMPANY WHERE COMPANY_NAME = 'JAYA TRADING'")));
        }

        [Fact]
        public void PayeeIsSavedEditedAndDeleted()
        {
            using (MessageAnswers answers = new MessageAnswers())
            {
                GenForm frmPayee = frmMdi.Open(new MstPayee(), "Payee Master");
                frmPayee.BtnAdd.PerformClick();
                Find<TextBox>(frmPayee, "txtPayeeName").Text = "ACME TRADERS";
                Find<CheckBox>(frmPayee, "chkAcPayee").Checked = true;
                Find<TextBox>(frmPayee, "txtCity").Text = "PUNE";
                frmPayee.BtnSave.PerformClick();
                frmPayee.BtnCancel.PerformClick();
                // The display name was never typed, so the saved value shows that the form fills
                // it from the payee name. The ticked box is stored as "1".
                Assert.Equal("ACME TRADERS", PayeeValue("PAYEE_DISPLAY_NAME", "ACME TRADERS"));
                Assert.Equal("1", PayeeValue("AC_PAYEE_DEFAULT_FLAG", "ACME TRADERS"));

                SelectRow(frmPayee, "ACME TRADERS");
                frmPayee.BtnEdit.PerformClick();
                // Edit loads the saved row back into the boxes. The city is checked here so the
                // later rename can be seen to keep it.
                Assert.Equal("PUNE", Find<TextBox>(frmPayee, "txtCity").Text);
                Find<TextBox>(frmPayee, "txtPayeeName").Text = "ACME TRADING CO";
                frmPayee.BtnSave.PerformClick();
                // The row is looked up by its new name and still has the old city, so the edit
                // updated the existing row.
                Assert.Equal("PUNE", PayeeValue("CITY", "ACME TRADING CO"));

                SelectRow(frmPayee, "ACME TRADING CO");
                frmPayee.BtnDelete.PerformClick();
                // The delete asks for confirmation first, and MessageAnswers answers it Yes.
                Assert.Contains(answers.Texts, s => s.Contains("Proceed with Deletion?"));
                frmPayee.Close();
            }
            // LIKE 'ACME TRAD%' matches both the first and the renamed name. A count of 0 shows
            // the edit added no second row and the delete removed the one row.
            Assert.Equal(0L, cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_PAYEE WHERE PAYEE_NAME LIKE 'ACME TRAD%'")));
        }

        [Fact]
        public void PayeeBatchIsSavedWithItsTwoPayees()
        {
            // The company and payees go straight in by SQL, so the batch form's combos have
            // entries without going through the other masters.
            dmlService.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES ('BATCH HOLDER', 'BH')");
            dmlService.J_ExecSql("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME) VALUES ('FIRST PAYEE', 'FIRST PAYEE')");
            dmlService.J_ExecSql("INSERT INTO MST_PAYEE (PAYEE_NAME, PAYEE_DISPLAY_NAME) VALUES ('SECOND PAYEE', 'SECOND PAYEE')");

            using (MessageAnswers answers = new MessageAnswers())
            {
                GenForm frmBatch = frmMdi.Open(new MstBatchCreation(), "Batch Creation");
                frmBatch.BtnAdd.PerformClick();
                ComboBox cmbAccountHolder = Find<ComboBox>(frmBatch, "cmbAccountHolder");
                cmbAccountHolder.SelectedIndex = cmbAccountHolder.FindStringExact("BATCH HOLDER");
                Find<TextBox>(frmBatch, "txtBatchIdentifier").Text = "SALARIES";
                ComboBox cmbPayee = Find<ComboBox>(frmBatch, "cmbPayee");
                foreach (string strPayee in new[] { "FIRST PAYEE", "SECOND PAYEE" })
                {
                    cmbPayee.SelectedIndex = cmbPayee.FindStringExact(strPayee);
                    // 1000 and 250.50 are added one payee at a time, so the batch detail should
                    // total 1250.50.
                    Find<TextBox>(frmBatch, "txtAmount").Text = strPayee == "FIRST PAYEE" ? "1000" : "250.50";
                    Find<Button>(frmBatch, "btnAddPayee").PerformClick();
                }
                frmBatch.BtnSave.PerformClick();
                frmBatch.Close();

                Assert.Contains(answers.Texts, s => s.Contains("Information has been recorded."));
            }

            // The query joins header and company with HIDE = 0 and TYPE = 'B', and its scalar is
            // the first row. That row is the one saved here as long as no other visible 'B' batch
            // is in the shared database.
            Assert.Equal("SALARIES -- BATCH HOLDER", Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                "SELECT TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER + ' -- ' + MST_COMPANY.COMPANY_NAME AS IDENTIFIER FROM TRN_BATCH_HEADER, MST_COMPANY " +
                "WHERE TRN_BATCH_HEADER.COMPANY_ID = MST_COMPANY.COMPANY_ID AND TRN_BATCH_HEADER.HIDE = 0 AND TRN_BATCH_HEADER.TYPE = 'B'")));
            // The sum is compared to two decimal places, so a floating-point remainder in the
            // stored amounts does not fail it.
            Assert.Equal(1250.50, Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(
                "SELECT SUM(CHEQUE_AMOUNT) FROM TRN_BATCH_DETAIL, TRN_BATCH_HEADER WHERE TRN_BATCH_DETAIL.BATCH_HEADER_ID = TRN_BATCH_HEADER.BATCH_HEADER_ID " +
                "AND TRN_BATCH_HEADER.BATCH_HEADER_IDENTIFIER = 'SALARIES'")), 2);
        }

        [Fact]
        public void BankWithoutNameIsRefused()
        {
            // Counted first, because other tests in the class add banks to the same database.
            long lngBanks = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_BANK"));
            using (MessageAnswers answers = new MessageAnswers())
            {
                GenForm frmBank = frmMdi.Open(new MstBank(), "Bank Master");
                frmBank.BtnAdd.PerformClick();
                Find<TextBox>(frmBank, "txtBankShortName").Text = "XB";
                frmBank.BtnSave.PerformClick();
                frmBank.Close();

                Assert.Contains(answers.Texts, s => s.Contains("Bank Name - cannot be blank"));
                // The blank-name refusal comes before the save question, so the save is never
                // offered.
                Assert.DoesNotContain(answers.Texts, s => s.Contains("Do you want to save the record?"));
            }
            Assert.Equal(lngBanks, cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_BANK")));
        }

        [Fact]
        public void BankThatAnAccountUsesIsNotDeleted()
        {
            dmlService.J_ExecSql("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES ('USED BANK', 'UB')");
            dmlService.J_ExecSql("INSERT INTO MST_COMPANY (COMPANY_NAME, COMPANY_SHORT_NAME) VALUES ('USER CO', 'UC')");
            // MAX(COMPANY_ID) picks the company inserted just before, and the subquery finds the
            // bank by name, so the account links the two new rows.
            dmlService.J_ExecSql("INSERT INTO MST_ACCOUNT (COMPANY_ID, BANK_ID, ACCOUNT_NUMBER, BRANCH_SHORT_NAME) " +
                                 "SELECT MAX(COMPANY_ID), (SELECT BANK_ID FROM MST_BANK WHERE BANK_NAME = 'USED BANK'), '999', 'BR' FROM MST_COMPANY");

            using (MessageAnswers answers = new MessageAnswers())
            {
                GenForm frmBank = frmMdi.Open(new MstBank(), "Bank Master");
                SelectRow(frmBank, "USED BANK");
                frmBank.BtnDelete.PerformClick();
                frmBank.Close();

                Assert.Contains(answers.Texts, s => s.Contains("The Bank cannot be deleted [present in Account]"));
            }
            // The bank row is still there after the refused delete.
            Assert.Equal(1L, cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_BANK WHERE BANK_NAME = 'USED BANK'")));
        }

        [Fact]
        public void SearchAllFindsWhatIsTypedAfterEnteringTheBox()
        {
            dmlService.J_ExecSql("INSERT INTO MST_BANK (BANK_NAME, BANK_SHORT_NAME) VALUES ('NORTHERN BANK', 'NB')");
            GenForm frmBank = frmMdi.Open(new MstBank(), "Bank Master");
            // The box gets focus before text is appended, because the test's claim is about text
            // typed once the box has been entered. AppendText raises TextChanged just as typing
            // does.
            frmBank.txtSearchAll.Focus();
            frmBank.txtSearchAll.AppendText("NORTHERN");

            System.Data.DataTable dtRows = (System.Data.DataTable)frmBank.ViewGrid.DataSource;
            // Column 1 of the grid's table holds the bank name. Exactly one row matches
            // "NORTHERN", so the search has narrowed the list.
            Assert.Equal(new[] { "NORTHERN BANK" }, dtRows.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[1])));
            frmBank.Close();
        }

        #region Helpers

        private string PayeeValue(string strColumn, string strPayee)
        {
            // Convert.ToString turns a null or DBNull scalar into "", so a missing payee yields an
            // empty string rather than an exception.
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT " + strColumn + " FROM MST_PAYEE WHERE PAYEE_NAME = '" + strPayee + "'"));
        }

        /// <summary>
        /// Moves the list grid to the row whose column 1 holds the text, as a click on it does.
        /// </summary>
        private static void SelectRow(GenForm frm, string strText)
        {
            System.Data.DataTable dtRows = (System.Data.DataTable)frm.ViewGrid.DataSource;
            // FindIndex gives -1 when no row matches, and the assert then fails with the searched
            // text as its message.
            int intRow = dtRows.Rows.Cast<System.Data.DataRow>().ToList().FindIndex(r => Convert.ToString(r[1]) == strText);
            Assert.True(intRow >= 0, strText);
            // The table's row index is used as the grid's row index, and setting CurrentRowIndex
            // makes that row current.
            frm.ViewGrid.CurrentRowIndex = intRow;
        }

        #endregion
    }
}
