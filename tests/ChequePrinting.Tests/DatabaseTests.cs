/*
 * Builds a one-sheet .xls workbook with two header cells and opens it through the Jet OLE DB
 * provider. It then asks CP.T_IsExcelDatabaseObjectExist about the sheet alone, a present column,
 * an absent column and an absent sheet. The extern alias gives the connection the type from the
 * application's reference, which is the type that method takes.
 */
extern alias app;

using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The program's check of an Excel payee list's sheet and columns, as TrnExcelBulkPrinting
    /// connects to the workbook and calls it.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, and xUnit builds one instance per test, so two
        /// tests never share a workbook file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cp-db-" + Guid.NewGuid().ToString("N"));

        public DatabaseTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // An IOException is swallowed, so a file still held open cannot fail a test after its
            // asserts have passed.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        // TrnExcelBulkPrinting.ExcelWorksheets.cs:315 (the connection string) and :325-349 (the checks).
        [Fact]
        public void ExcelPayeeListCheckFindsTheSheetAndReportsAMissingColumn()
        {
            string file = Path.Combine(folder, "payees.xls");
            IWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Payee List");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("PAYEE NAME");
            sheet.GetRow(0).CreateCell(1).SetCellValue("PAYEE AMOUNT");
            using (FileStream stream = File.Create(file)) workbook.Write(stream);

            // HDR=Yes makes the first row supply the column names, which is how "PAYEE AMOUNT"
            // becomes a column. "Excel 8.0" matches the BIFF format that HSSFWorkbook wrote above.
            using (OleDbConnection excel = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\""))
            {
                excel.Open();
                ChequePrinting.Classes.CP objCP = new ChequePrinting.Classes.CP();
                // A null column name asks about the sheet only.
                Assert.True(objCP.T_IsExcelDatabaseObjectExist("Payee List", null, excel));
                Assert.True(objCP.T_IsExcelDatabaseObjectExist("Payee List", "PAYEE AMOUNT", excel));
                Assert.False(objCP.T_IsExcelDatabaseObjectExist("Payee List", "CHEQUE DATE (DD/MM/YYYY)", excel));
                Assert.False(objCP.T_IsExcelDatabaseObjectExist("Payees", null, excel));
            }
        }
    }
}
