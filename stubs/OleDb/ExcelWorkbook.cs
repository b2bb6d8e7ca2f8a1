// Stand-in for the Jet/ACE Excel provider behind System.Data.OleDb ("Extended Properties=Excel 8.0" /
// "Excel 12.0 Xml"): reads an .xls or .xlsx with NPOI. Each sheet is a table named "Sheet$"; the first
// row holds the column names (HDR=Yes). A column whose cells mix kinds is read as text (IMEX=1).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal class ExcelWorkbook
    {
        private readonly IWorkbook workbook;

        public ExcelWorkbook(string file)
        {
            try
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    workbook = WorkbookFactory.Create(stream);
            }
            catch (Exception ex)
            {
                throw new OleDbException("External table is not in the expected format.", ex);
            }
        }

        public List<string> TableNames()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < workbook.NumberOfSheets; i++) names.Add(workbook.GetSheetName(i) + "$");
            return names;
        }

        public List<string> ColumnNames(string table)
        {
            List<string> names = new List<string>();
            foreach (DataColumn column in Read(table).Columns) names.Add(column.ColumnName);
            return names;
        }

        /// <summary>The sheet as a table: names from row 1 (F1, F2, … where blank), one row per later row.</summary>
        public DataTable Read(string table)
        {
            string name = table.Trim('\'');
            if (name.EndsWith("$")) name = name.Substring(0, name.Length - 1);
            ISheet sheet = workbook.GetSheet(name);
            if (sheet == null)
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + table + "'.  Make sure the object exists and that you spell its name and the path name correctly.");

            DataTable result = new DataTable(name + "$");
            IRow header = sheet.GetRow(sheet.FirstRowNum);
            if (header == null) return result;
            int width = header.LastCellNum;
            for (int c = sheet.FirstRowNum + 1; c <= sheet.LastRowNum; c++)
                if (sheet.GetRow(c) != null) width = Math.Max(width, sheet.GetRow(c).LastCellNum);

            List<object[]> rows = new List<object[]>();
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                object[] values = new object[width];
                for (int c = 0; c < width; c++) values[c] = Value(row == null ? null : row.GetCell(c));
                rows.Add(values);
            }

            for (int c = 0; c < width; c++)
            {
                string title = Convert.ToString(Value(header.GetCell(c)), CultureInfo.CurrentCulture);
                if (string.IsNullOrEmpty(title) || result.Columns.Contains(title)) title = "F" + (c + 1);
                Type type = null;
                // Every row is scanned to choose the column type. The Jet provider by default
                // guesses it from the first eight rows only (TypeGuessRows), so a column can come
                // out as text here where Jet returns numbers, or the other way round.
                foreach (object[] values in rows)
                {
                    if (values[c] is DBNull) continue;
                    if (type == null) type = values[c].GetType();
                    else if (type != values[c].GetType()) type = typeof(string);
                }
                result.Columns.Add(title, type ?? typeof(string));
            }
            foreach (object[] values in rows)
            {
                object[] item = new object[width];
                for (int c = 0; c < width; c++)
                    item[c] = values[c] is DBNull || result.Columns[c].DataType != typeof(string) ? values[c] : Convert.ToString(values[c], CultureInfo.CurrentCulture);
                result.Rows.Add(item);
            }
            return result;
        }

        private static object Value(ICell cell)
        {
            if (cell == null) return DBNull.Value;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    string text = cell.StringCellValue;
                    return string.IsNullOrEmpty(text) ? (object)DBNull.Value : text;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell)) return DateUtil.GetJavaDate(cell.NumericCellValue);
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return DBNull.Value;
            }
        }
    }
}
