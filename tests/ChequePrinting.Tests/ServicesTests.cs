/*
 * Calls CommonService, DateService and DMLService directly against the shared fixture database.
 * The tests check SQL fragments built by the services, date validation, how a combo box is filled,
 * and transaction rollback. The constructor points the static database settings at the fixture
 * before any DMLService is created.
 */
using System;
using System.Windows.Forms;
using ChequePrinting.Classes;
using Xunit;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace ChequePrinting.Tests
{
    public class ServicesTests : IClassFixture<TestDatabase>
    {
        private readonly CommonService cmnService = new CommonService();
        private readonly DateService dtService = new DateService();

        public ServicesTests(TestDatabase fixture)
        {
            J_Var.J_pDatabaseName = fixture.strFolder;
            // Both statics must be set before a DMLService is created, since that is where the
            // connection is opened.
            J_Var.J_pMsAccessDatabaseName = "ChequePrinting.mdb";
        }

        [Fact]
        public void SQLDBFormat_CaseEnd_And_Date_Run_On_The_Database()
        {
            string[,] flag = { { "PAYEE_GROUP_ID = 1", "T", "Owner's", "T" },
                               { "PAYEE_GROUP_ID <> 1", "T", "''", "F" } };
            // The CASE text is built from the flag array, and the date is wrapped in
            // J_DateOperator on both sides before J_SQLDBFormat formats it. The database then
            // evaluates both expressions.
            string sql = "SELECT " + cmnService.J_SQLDBFormat(flag, J_SQLColFormat.Case_End) + " AS LABEL, "
                       + cmnService.J_SQLDBFormat(cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("05/03/2024") + cmnService.J_DateOperator(), J_SQLColFormat.DateFormatDDMMYYYY)
                       + " AS DAY_TEXT FROM MST_PAYEE_GROUP WHERE PAYEE_GROUP_ID = 1";

            using (DMLService dmlService = new DMLService())
            {
                var ds = dmlService.J_ExecSqlReturnDataSet(sql);
                Assert.NotNull(ds);
                // "Owner's" holds an apostrophe, so this shows the value survives the quoting done
                // when the CASE text is built.
                Assert.Equal("Owner's", Convert.ToString(ds.Tables[0].Rows[0]["LABEL"]));
                // The date comes back from the database as the same dd/MM/yyyy text that went in.
                Assert.Equal("05/03/2024", Convert.ToString(ds.Tables[0].Rows[0]["DAY_TEXT"]));
            }
        }

        [Fact]
        public void IsDateValid_Rejects_A_Day_The_Month_Does_Not_Have()
        {
            Assert.False(dtService.J_IsDateValid("31/02/2024"));
            Assert.False(dtService.J_IsDateValid("  /  /"));
            // 2024 is a leap year, so 29 February is accepted while 31 February and the blank mask
            // are not.
            Assert.True(dtService.J_IsDateValid("29/02/2024"));
        }

        [Fact]
        public void PopulateComboBox_Puts_The_Placeholder_First_And_Ids_As_ItemData()
        {
            using (DMLService dmlService = new DMLService())
            {
                Assert.True(dmlService.J_ExecSql("INSERT INTO MST_PAYEE_GROUP (PAYEE_GROUP_NAME) VALUES ('Suppliers')"));
                // The largest id is taken as the id of the row just inserted.
                long id = dmlService.J_ReturnMaxValue("MST_PAYEE_GROUP", "PAYEE_GROUP_ID");

                ComboBox cmb = new ComboBox();
                Assert.True(dmlService.J_PopulateComboBox("SELECT PAYEE_GROUP_ID, PAYEE_GROUP_NAME FROM MST_PAYEE_GROUP WHERE PAYEE_GROUP_NAME = 'Suppliers'",
                    ref cmb, J_ComboBoxSelectedIndex.YES));

                // Two items: a placeholder at index 0, selected because
                // J_ComboBoxSelectedIndex.YES was passed, then the one matching row. Each row's id
                // is stored as its ItemData, and the placeholder's is 0.
                Assert.Equal(2, cmb.Items.Count);
                Assert.Equal(0, cmb.SelectedIndex);
                Assert.Equal(0, VB6.Support.GetItemData(cmb, 0));
                Assert.Equal("Suppliers", cmb.Items[1].ToString());
                Assert.Equal(id, VB6.Support.GetItemData(cmb, 1));
            }
        }

        [Fact]
        public void Rollback_Undoes_Work_Done_Inside_The_Transaction_By_Every_Overload()
        {
            using (DMLService dmlService = new DMLService())
            {
                // The count before the transaction is the value the rollback must restore.
                long before = dmlService.J_ReturnNoOfRows("MST_PAYEE_GROUP");

                dmlService.J_BeginTransaction();
                Assert.True(dmlService.J_ExecSql(dmlService.J_pCommand, "INSERT INTO MST_PAYEE_GROUP (PAYEE_GROUP_NAME) VALUES ('Rolled back')"));
                // A call without the command runs inside the same open transaction and sees the row.
                Assert.True(dmlService.J_IsRecordExist("MST_PAYEE_GROUP", "PAYEE_GROUP_NAME = 'Rolled back'"));
                dmlService.J_Rollback();

                Assert.Equal(before, dmlService.J_ReturnNoOfRows("MST_PAYEE_GROUP"));
                // A second rollback with no transaction open does nothing.
                dmlService.J_Rollback();
            }
        }
    }
}
