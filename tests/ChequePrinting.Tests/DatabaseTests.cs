extern alias app;

using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbCommand = app::System.Data.OleDb.OleDbCommand;
using OleDbDataAdapter = app::System.Data.OleDb.OleDbDataAdapter;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The program's own Jet SQL on a fresh database made from ChequePrinting.sql, through the OleDb
    /// connection as DMLService opens it; and the Excel payee list as TrnExcelBulkPrinting reads it.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cp-db-" + Guid.NewGuid().ToString("N"));
        private readonly OleDbConnection connection;

        public DatabaseTests()
        {
            Directory.CreateDirectory(folder);
            string database = Path.Combine(folder, "ChequePrinting.mdb");
            TestDatabase.Create(database);
            connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + ";Persist Security Info=False");
            connection.Open();
        }

        public void Dispose()
        {
            connection.Dispose();
            SqliteConnection.ClearAllPools();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private int Exec(string sql)
        {
            using (OleDbCommand command = new OleDbCommand(sql, connection)) return command.ExecuteNonQuery();
        }

        private object Scalar(string sql)
        {
            using (OleDbCommand command = new OleDbCommand(sql, connection)) return command.ExecuteScalar();
        }

        private DataTable Table(string sql)
        {
            DataTable table = new DataTable();
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, connection)) adapter.Fill(table);
            return table;
        }

        // TrnPrintCheque.2.cs:161, with J_SQLDBFormat(…, DateFormatDDMMYYYY) as FORMAT(…,'dd/mm/yyyy').
        [Fact]
        public void ChequeBookListJoinsFormattedNumberAndDate()
        {
            Exec("INSERT INTO TRN_CHEQUE_BOOK_HEADER (ACCOUNT_ID, ENTRY_DATE, STARTING_CHEQUE_NO, NUMBER_OF_CHEQUES, EMPTY_LEAVES) VALUES (1, #12/25/2024#, 1234, 50, 50)");

            DataRow row = Table("SELECT CHEQUE_HEADER_ID,       FORMAT(CSTR(STARTING_CHEQUE_NO),'000000') + ' - ' + CSTR(FORMAT(TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE,'dd/mm/yyyy')) AS STARTING_CHEQUE_NO " +
                                " FROM   TRN_CHEQUE_BOOK_HEADER WHERE  ACCOUNT_ID   = 1 AND    EMPTY_LEAVES > 0 AND    BLOCK_CHEQUE_BOOK = 0 ORDER BY CHEQUE_HEADER_ID  ").Rows[0];
            Assert.Equal("001234 - 25/12/2024", row["STARTING_CHEQUE_NO"]);
            Assert.Equal(1284L, Convert.ToInt64(Scalar("SELECT STARTING_CHEQUE_NO + NUMBER_OF_CHEQUES FROM TRN_CHEQUE_BOOK_HEADER")));
        }

        [Fact]
        public void DateLiteralsFilterARangeAndReadBackAsDates()
        {
            Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, CHEQUE_NO, CHEQUE_DATE) VALUES (1, 11, #12/31/2024#)");
            Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, CHEQUE_NO, CHEQUE_DATE) VALUES (1, 12, #01/02/2025#)");

            DataTable rows = Table("SELECT CHEQUE_NO, CHEQUE_DATE FROM TRN_CHEQUE_BOOK_DETAIL WHERE CHEQUE_DATE >= #12/01/2024# AND CHEQUE_DATE <= #12/31/2024#");
            Assert.Single(rows.Rows);
            Assert.Equal(new DateTime(2024, 12, 31), rows.Rows[0]["CHEQUE_DATE"]);
        }

        // TrnPrintCheque.6.cs:325
        [Fact]
        public void TopTakesTheFirstRowsInOrder()
        {
            foreach (int number in new[] { 7, 5, 6 })
                Exec("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, CHEQUE_NO, CHEQUE_FLAG) VALUES (1, " + number + ", 0)");

            DataTable rows = Table("SELECT TOP 2 CHEQUE_NO AS CHEQUE_NUMBER,            '' AS PAYEE_ID,            '' AS NEW_PAYEE      " +
                                   "FROM   TRN_CHEQUE_BOOK_DETAIL      WHERE  CHEQUE_FLAG      = 0      AND    CHEQUE_HEADER_ID = 1      ORDER BY CHEQUE_NO");
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal(5L, Convert.ToInt64(rows.Rows[0]["CHEQUE_NUMBER"]));
            Assert.Equal(6L, Convert.ToInt64(rows.Rows[1]["CHEQUE_NUMBER"]));
        }

        // TrnExcelBulkPrinting.cs:581; the names match without regard to case, as in Jet.
        [Fact]
        public void UpdateWithInnerJoinAssignsThePayee()
        {
            Exec("INSERT INTO MST_PAYEE (PAYEE_NAME, AC_PAYEE_DEFAULT_FLAG) VALUES ('ACME TRADERS', 0)");
            Exec("INSERT INTO TRN_EXCEL_STACK_PRINT (PAYEE_NAME, CHEQUE_AMOUNT, AC_PAYEE_DEFAULT_FLAG, BATCH_HEADER_ID) VALUES ('Acme Traders', 100, 1, 1)");

            Exec("UPDATE TRN_EXCEL_STACK_PRINT         INNER JOIN MST_PAYEE         ON TRN_EXCEL_STACK_PRINT.PAYEE_NAME = MST_PAYEE.PAYEE_NAME SET     TRN_EXCEL_STACK_PRINT.PAYEE_ID      = MST_PAYEE.PAYEE_ID");
            Exec("UPDATE TRN_EXCEL_STACK_PRINT         INNER JOIN MST_PAYEE         ON TRN_EXCEL_STACK_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID SET     TRN_EXCEL_STACK_PRINT.AC_PAYEE_DEFAULT_FLAG      = MST_PAYEE.AC_PAYEE_DEFAULT_FLAG WHERE   TRN_EXCEL_STACK_PRINT.PAYEE_ID > 0");

            DataRow row = Table("SELECT PAYEE_ID, AC_PAYEE_DEFAULT_FLAG FROM TRN_EXCEL_STACK_PRINT").Rows[0];
            Assert.Equal(Scalar("SELECT PAYEE_ID FROM MST_PAYEE").ToString(), row["PAYEE_ID"].ToString());
            Assert.Equal("0", row["AC_PAYEE_DEFAULT_FLAG"].ToString());
        }

        // TrnExcelBulkPrinting.5.cs:421
        [Fact]
        public void RunTimeTableInJetDdlNumbersItsRows()
        {
            Exec("CREATE TABLE TEMP_ERR_VALIDATION (                  ERR_VALIDATION_ID COUNTER,                  ERR_TYPE          TEXT(25) DEFAULT \"\"," +
                 "                  ERR_CELL          TEXT(10) DEFAULT \"\",                  ERR_COLUMN        TEXT(50) DEFAULT \"\",                  ERR_SHEET         TEXT(25) DEFAULT \"\"," +
                 "                  ERR_COLOR         TEXT(25) DEFAULT \"\",                  ERR_DESC          TEXT(255) DEFAULT \"\",                  ERR_FORM_NO       TEXT(25) DEFAULT \"\")");
            Exec("INSERT INTO TEMP_ERR_VALIDATION (ERR_CELL) VALUES ('B2')");
            Exec("INSERT INTO TEMP_ERR_VALIDATION (ERR_CELL) VALUES ('B3')");

            DataTable rows = Table("SELECT ERR_VALIDATION_ID, ERR_TYPE FROM TEMP_ERR_VALIDATION WHERE ERR_CELL = 'b3'");
            Assert.Equal(2L, Convert.ToInt64(rows.Rows[0]["ERR_VALIDATION_ID"]));
            Assert.Equal("", rows.Rows[0]["ERR_TYPE"]);
        }

        [Fact]
        public void RolledBackInsertLeavesNoRow()
        {
            var transaction = connection.BeginTransaction();
            using (OleDbCommand command = new OleDbCommand("INSERT INTO MST_PAYEE_GROUP (PAYEE_GROUP_NAME) VALUES ('Suppliers')", connection, transaction))
                command.ExecuteNonQuery();
            transaction.Rollback();

            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM MST_PAYEE_GROUP")));
        }

        // TrnExcelBulkPrinting.5.cs:315 (connection strings) and .6.cs:52 (the read).
        [Theory]
        [InlineData(".xls", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"")]
        [InlineData(".xlsx", "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=Yes;IMEX=1\"")]
        public void ExcelPayeeListReadsRowsAndReportsAMissingColumn(string extension, string connectionString)
        {
            string file = Path.Combine(folder, "payees" + extension);
            IWorkbook workbook = extension == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Payee List");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("PAYEE NAME");
            sheet.GetRow(0).CreateCell(1).SetCellValue("PAYEE AMOUNT");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("Acme Traders");
            sheet.GetRow(1).CreateCell(1).SetCellValue(1500.5);
            using (FileStream stream = File.Create(file)) workbook.Write(stream);

            using (OleDbConnection excel = new OleDbConnection(string.Format(connectionString, file)))
            {
                excel.Open();
                DataSet payees = new DataSet();
                new OleDbDataAdapter("SELECT * FROM [Payee List$]", excel).Fill(payees);
                object[] values = payees.Tables[0].Rows[0].ItemArray;
                Assert.Equal("Acme Traders", Convert.ToString(values[0]));
                Assert.Equal("1500.5", Convert.ToString(values[1], System.Globalization.CultureInfo.InvariantCulture));

                // The program's own check, as TrnExcelBulkPrinting.5.cs:325-349 calls it.
                ChequePrinting.Classes.CP objCP = new ChequePrinting.Classes.CP();
                Assert.True(objCP.T_IsExcelDatabaseObjectExist("Payee List", null, excel));
                Assert.True(objCP.T_IsExcelDatabaseObjectExist("Payee List", "PAYEE AMOUNT", excel));
                Assert.False(objCP.T_IsExcelDatabaseObjectExist("Payee List", "CHEQUE DATE (DD/MM/YYYY)", excel));
                Assert.False(objCP.T_IsExcelDatabaseObjectExist("Payees", null, excel));
            }
        }
    }
}
