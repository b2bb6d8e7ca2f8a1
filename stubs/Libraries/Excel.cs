// Stand-in for the Microsoft Office Excel interop assembly (Microsoft.Office.Interop.Excel): the workbook,
// worksheet and range members the program calls, doing the work on .xls/.xlsx files through NPOI instead of a
// running Excel. A workbook is read into memory when opened and written back by Save/SaveAs.

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Workbooks is the root of this object model: Open reads a whole .xls or .xlsx file into an
    /// NPOI workbook, and Add makes a new .xlsx one. Each workbook stays in the open list until
    /// Close removes it. Sheets, Worksheet and Range are new wrappers on each access, all holding
    /// the same NPOI workbook and sheet, so a change made through one is seen by the others.
    /// Styling setters on Range, Borders, Font and Interior go cell by cell through
    /// Workbook.ChangeStyle, which shares one new style per original style and change. SaveAs
    /// rebuilds the workbook in the other format when the chosen format differs from the loaded
    /// one.
    /// </summary>
    public enum XlVAlign
    {
        xlVAlignTop = -4160
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlWorkbookDefault = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    public enum XlPlatform
    {
        xlMacintosh = 1,
        xlWindows = 2,
        xlMSDOS = 3
    }

    /// <summary>
    /// An Excel session: its open workbooks. Nothing runs outside this process.
    /// </summary>
    public class Application
    {
        private readonly Workbooks mWorkbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return mWorkbooks; }
        }

        /// <summary>
        /// Stored but read nowhere in this stub, so it changes nothing here; Excel uses it to
        /// decide whether to show prompts such as the save question at Quit.
        /// </summary>
        public bool DisplayAlerts { get; set; }

        /// <summary>
        /// Ends the session; workbooks still open are dropped without saving.
        /// </summary>
        public void Quit()
        {
            mWorkbooks.CloseAll();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly List<Workbook> mOpen = new List<Workbook>();

        /// <summary>
        /// Reads the file into memory; the other arguments are Excel's options and change nothing
        /// here.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            IWorkbook book;
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(Filename)))
                book = WorkbookFactory.Create(ms);
            Workbook workbook = new Workbook(this, book, Filename);
            mOpen.Add(workbook);
            return workbook;
        }

        /// <summary>
        /// A new, unsaved workbook with one empty sheet.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            // Template is ignored and the result is always .xlsx with one sheet, Sheet1; Excel
            // would base the new workbook on the template.
            IWorkbook book = new XSSFWorkbook();
            book.CreateSheet("Sheet1");
            Workbook workbook = new Workbook(this, book, null);
            mOpen.Add(workbook);
            return workbook;
        }

        internal void Remove(Workbook workbook)
        {
            mOpen.Remove(workbook);
        }

        internal void CloseAll()
        {
            foreach (Workbook workbook in mOpen.ToArray())
                workbook.Close(false);
        }
    }

    public interface _Workbook
    {
        object ActiveSheet { get; }
        Sheets Sheets { get; }
        Sheets Worksheets { get; }
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
        void Save();
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null, object AddToMru = null,
            object TextCodepage = null, object TextVisualLayout = null, object Local = null);
    }

    public class Workbook : _Workbook
    {
        #region Fields

        private readonly Workbooks mOwner;
        private string mPath;
        // Styles made by changing a cell's style, keyed by the old style's index and the change,
        // so that cells changed alike share one style.
        private readonly Dictionary<string, ICellStyle> mStyles = new Dictionary<string, ICellStyle>();

        #endregion

        internal Workbook(Workbooks owner, IWorkbook book, string path)
        {
            mOwner = owner;
            Book = book;
            mPath = path;
        }

        internal IWorkbook Book { get; private set; }

        #region Sheets

        public object ActiveSheet
        {
            get { return new Worksheet(this, Book.GetSheetAt(Book.ActiveSheetIndex)); }
        }

        public Sheets Sheets
        {
            get { return new Sheets(this); }
        }

        public Sheets Worksheets
        {
            get { return new Sheets(this); }
        }

        #endregion

        #region Save and close

        public void Save()
        {
            // Excel saves a never-saved workbook under its default name in the default folder;
            // this stub throws instead.
            if (mPath == null)
                throw new InvalidOperationException("The workbook has never been saved; use SaveAs.");
            Write(mPath);
        }

        /// <summary>
        /// Writes the workbook to Filename as .xls (xlWorkbookNormal) or .xlsx (xlWorkbookDefault);
        /// with no format given the file's extension decides.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null, object AddToMru = null,
            object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string strPath = Convert.ToString(Filename);
            // Password, WriteResPassword, ReadOnlyRecommended, CreateBackup and AccessMode are
            // ignored here, unlike Excel, which applies each of them.
            bool blnXls = IsGiven(FileFormat)
                ? Convert.ToInt32(FileFormat) == (int)XlFileFormat.xlWorkbookNormal
                : string.Equals(Path.GetExtension(strPath), ".xls", StringComparison.OrdinalIgnoreCase);
            if (blnXls != (Book is HSSFWorkbook))
                Book = CopyTo(blnXls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook());
            mPath = strPath;
            Write(mPath);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // With SaveChanges left out, changes are dropped without a word; Excel would ask the
            // user when alerts are on.
            if (IsGiven(SaveChanges) && Convert.ToBoolean(SaveChanges))
            {
                if (IsGiven(Filename))
                    SaveAs(Filename, Missing.Value, null, null, null, null);
                else
                    Save();
            }
            Book.Close();
            mOwner.Remove(this);
        }

        private void Write(string strPath)
        {
            using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
                Book.Write(fs);
        }

        /// <summary>
        /// The sheets and cell values of this workbook in another file format.
        /// </summary>
        private IWorkbook CopyTo(IWorkbook target)
        {
            for (int intSheet = 0; intSheet < Book.NumberOfSheets; intSheet++)
            {
                ISheet source = Book.GetSheetAt(intSheet);
                ISheet copy = target.CreateSheet(source.SheetName);
                foreach (IRow row in source)
                {
                    IRow newRow = copy.CreateRow(row.RowNum);
                    foreach (ICell cell in row)
                    {
                        ICell newCell = newRow.CreateCell(cell.ColumnIndex);
                        if (cell.CellType == CellType.Numeric) newCell.SetCellValue(cell.NumericCellValue);
                        else if (cell.CellType == CellType.Boolean) newCell.SetCellValue(cell.BooleanCellValue);
                        else if (cell.CellType == CellType.String) newCell.SetCellValue(cell.StringCellValue);
                    }
                }
            }
            target.SetActiveSheet(Book.ActiveSheetIndex);
            return target;
        }

        #endregion

        #region Styles

        /// <summary>
        /// Gives the cell a copy of its style with one change made; the same change on the same
        /// style reuses the copy.
        /// </summary>
        internal void ChangeStyle(ICell cell, string strChange, Action<ICellStyle> change)
        {
            string strKey = cell.CellStyle.Index + "|" + strChange;
            ICellStyle style;
            if (!mStyles.TryGetValue(strKey, out style))
            {
                style = Book.CreateCellStyle();
                style.CloneStyleFrom(cell.CellStyle);
                change(style);
                mStyles[strKey] = style;
            }
            cell.CellStyle = style;
        }

        /// <summary>
        /// Gives the cell a new font, a copy of its current one with one change made.
        /// </summary>
        internal void ChangeFont(ICell cell, string strChange, Action<IFont> change)
        {
            ChangeStyle(cell, "font|" + strChange, style =>
            {
                IFont old = style.GetFont(Book);
                IFont font = Book.CreateFont();
                font.FontName = old.FontName;
                font.FontHeightInPoints = old.FontHeightInPoints;
                font.IsBold = old.IsBold;
                font.IsItalic = old.IsItalic;
                font.Underline = old.Underline;
                font.Color = old.Color;
                if (old is XSSFFont && ((XSSFFont)old).GetXSSFColor() != null)
                    ((XSSFFont)font).SetColor(((XSSFFont)old).GetXSSFColor());
                change(font);
                style.SetFont(font);
            });
        }

        /// <summary>
        /// Sets a fill or font colour given as an OLE colour (0x00BBGGRR).
        /// </summary>
        internal void SetFillColor(ICellStyle style, int intOle)
        {
            byte[] rgb = OleToRgb(intOle);
            if (style is XSSFCellStyle)
                ((XSSFCellStyle)style).SetFillForegroundColor(new XSSFColor(rgb));
            else
                style.FillForegroundColor = ((HSSFWorkbook)Book).GetCustomPalette().FindSimilarColor(rgb[0], rgb[1], rgb[2]).Indexed;
            style.FillPattern = FillPattern.SolidForeground;
        }

        internal void SetFontColor(IFont font, int intOle)
        {
            byte[] rgb = OleToRgb(intOle);
            if (font is XSSFFont)
                ((XSSFFont)font).SetColor(new XSSFColor(rgb));
            else
                font.Color = ((HSSFWorkbook)Book).GetCustomPalette().FindSimilarColor(rgb[0], rgb[1], rgb[2]).Indexed;
        }

        private static byte[] OleToRgb(int intOle)
        {
            return new byte[] { (byte)(intOle & 0xFF), (byte)((intOle >> 8) & 0xFF), (byte)((intOle >> 16) & 0xFF) };
        }

        #endregion

        /// <summary>
        /// False for an argument left out (null or Missing.Value).
        /// </summary>
        internal static bool IsGiven(object value)
        {
            return value != null && !(value is Missing);
        }
    }

    /// <summary>
    /// The sheets of a workbook: enumerable, indexed by name or by 1-based position.
    /// </summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook mWorkbook;

        internal Sheets(Workbook workbook)
        {
            mWorkbook = workbook;
        }

        public object this[object Index]
        {
            get
            {
                IWorkbook book = mWorkbook.Book;
                int intIndex = Index is string ? book.GetSheetIndex((string)Index) : Convert.ToInt32(Index) - 1;
                if (intIndex < 0 || intIndex >= book.NumberOfSheets)
                    throw new ArgumentException("No sheet " + Index + " in the workbook");
                return new Worksheet(mWorkbook, book.GetSheetAt(intIndex));
            }
        }

        /// <summary>
        /// Adds a new sheet before the active one (the only placement the program uses) and makes
        /// it the active sheet.
        /// </summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            IWorkbook book = mWorkbook.Book;
            int intActive = book.ActiveSheetIndex;
            int intNumber = book.NumberOfSheets + 1;
            while (book.GetSheetIndex("Sheet" + intNumber) >= 0) intNumber++;

            ISheet sheet = book.CreateSheet("Sheet" + intNumber);
            book.SetSheetOrder(sheet.SheetName, intActive);
            for (int intSheet = 0; intSheet < book.NumberOfSheets; intSheet++)
                book.GetSheetAt(intSheet).IsSelected = intSheet == intActive;
            book.SetActiveSheet(intActive);
            return new Worksheet(mWorkbook, sheet);
        }

        public IEnumerator GetEnumerator()
        {
            IWorkbook book = mWorkbook.Book;
            for (int intSheet = 0; intSheet < book.NumberOfSheets; intSheet++)
                yield return new Worksheet(mWorkbook, book.GetSheetAt(intSheet));
        }
    }

    public class Worksheet
    {
        private readonly Workbook mWorkbook;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            mWorkbook = workbook;
            Sheet = sheet;
        }

        internal ISheet Sheet { get; private set; }

        private int Index
        {
            get { return mWorkbook.Book.GetSheetIndex(Sheet); }
        }

        /// <summary>
        /// The sheet's name; a name already in use or one Excel forbids throws.
        /// </summary>
        public string Name
        {
            get { return Sheet.SheetName; }
            set { mWorkbook.Book.SetSheetName(Index, value); }
        }

        /// <summary>
        /// Removes the sheet; a workbook keeps at least one sheet.
        /// </summary>
        public void Delete()
        {
            IWorkbook book = mWorkbook.Book;
            if (book.NumberOfSheets == 1)
                throw new InvalidOperationException("A workbook must contain at least one visible worksheet.");
            int intIndex = Index;
            book.RemoveSheetAt(intIndex);
            book.SetActiveSheet(Math.Min(intIndex, book.NumberOfSheets - 1));
        }

        /// <summary>
        /// All the rows of the sheet; its Count is the number of rows a sheet of this format has.
        /// </summary>
        public Range Rows
        {
            get
            {
                int intLastRow = mWorkbook.Book.SpreadsheetVersion.LastRowIndex;
                return new Range(mWorkbook, Sheet, new CellRangeAddress(0, intLastRow, 0, mWorkbook.Book.SpreadsheetVersion.LastColumnIndex), true);
            }
        }

        /// <summary>
        /// The range of one cell ("A1"), whole columns ("B:B"), or the block from Cell1 to Cell2.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            string strReference = Convert.ToString(Cell1);
            if (Workbook.IsGiven(Cell2))
                strReference = strReference + ":" + Convert.ToString(Cell2);
            CellRangeAddress address = CellRangeAddress.ValueOf(strReference);
            // A whole-column reference comes back with open row bounds.
            if (address.FirstRow < 0) address.FirstRow = 0;
            if (address.LastRow < 0) address.LastRow = mWorkbook.Book.SpreadsheetVersion.LastRowIndex;
            return new Range(mWorkbook, Sheet, address, false);
        }

        /// <summary>
        /// Protects the sheet with the password; the other flags are Excel's options.
        /// </summary>
        public void Protect(object Password, object DrawingObjects, object Contents, object Scenarios, object UserInterfaceOnly,
            object AllowFormattingCells, object AllowFormattingColumns, object AllowFormattingRows, object AllowInsertingColumns,
            object AllowInsertingRows, object AllowInsertingHyperlinks, object AllowDeletingColumns, object AllowDeletingRows,
            object AllowSorting, object AllowFiltering, object AllowUsingPivotTables)
        {
            // Only the password is used, and every Allow flag as well as DrawingObjects, Contents,
            // Scenarios and UserInterfaceOnly is ignored, unlike Excel, which applies each one.
            Sheet.ProtectSheet(Workbook.IsGiven(Password) ? Convert.ToString(Password) : "");
        }
    }

    /// <summary>
    /// A block of cells. Reading gives the first cell's value; writing sets every cell. Column
    /// widths and row heights apply to the whole columns and rows of the block.
    /// </summary>
    public class Range
    {
        private readonly Workbook mWorkbook;
        private readonly ISheet mSheet;
        private readonly CellRangeAddress mAddress;
        private readonly bool mRowsOnly;

        internal Range(Workbook workbook, ISheet sheet, CellRangeAddress address, bool blnRowsOnly)
        {
            mWorkbook = workbook;
            mSheet = sheet;
            mAddress = address;
            mRowsOnly = blnRowsOnly;
        }

        #region Values

        public int Count
        {
            get
            {
                int intRows = mAddress.LastRow - mAddress.FirstRow + 1;
                return mRowsOnly ? intRows : intRows * (mAddress.LastColumn - mAddress.FirstColumn + 1);
            }
        }

        /// <summary>
        /// The first cell's value as Excel shows it (its number format applied).
        /// </summary>
        public object Text
        {
            get
            {
                ICell cell = FirstCell(false);
                return cell == null ? "" : new DataFormatter().FormatCellValue(cell);
            }
        }

        public object Value2
        {
            get
            {
                // Only the first cell is read; for a block of more than one cell, Excel returns a
                // two-dimensional array instead.
                ICell cell = FirstCell(false);
                if (cell == null) return null;
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    default: return null;
                }
            }
            set
            {
                foreach (ICell cell in Cells())
                {
                    if (value == null) cell.SetBlank();
                    else if (value is string) cell.SetCellValue((string)value);
                    else if (value is bool) cell.SetCellValue((bool)value);
                    else cell.SetCellValue(Convert.ToDouble(value));
                }
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Width of the columns in characters.
        /// </summary>
        public object ColumnWidth
        {
            get { return mSheet.GetColumnWidth(mAddress.FirstColumn) / 256.0; }
            set
            {
                for (int intCol = mAddress.FirstColumn; intCol <= mAddress.LastColumn; intCol++)
                    mSheet.SetColumnWidth(intCol, (int)Math.Round(Convert.ToDouble(value) * 256));
            }
        }

        /// <summary>
        /// Height of the rows in points.
        /// </summary>
        public object RowHeight
        {
            get
            {
                IRow row = mSheet.GetRow(mAddress.FirstRow);
                return (double)(row == null ? mSheet.DefaultRowHeightInPoints : row.HeightInPoints);
            }
            set
            {
                for (int intRow = mAddress.FirstRow; intRow <= mAddress.LastRow; intRow++)
                    (mSheet.GetRow(intRow) ?? mSheet.CreateRow(intRow)).HeightInPoints = (float)Convert.ToDouble(value);
            }
        }

        public object VerticalAlignment
        {
            // Only top alignment is reported; any other alignment gives null, whereas Excel
            // returns the XlVAlign constant in use.
            get { return StyleOfFirstCell().VerticalAlignment == NPOI.SS.UserModel.VerticalAlignment.Top ? (object)XlVAlign.xlVAlignTop : null; }
            set
            {
                // Every value other than top becomes bottom here; Excel also honours centre,
                // justify and distributed.
                NPOI.SS.UserModel.VerticalAlignment alignment = Convert.ToInt32(value) == (int)XlVAlign.xlVAlignTop
                    ? NPOI.SS.UserModel.VerticalAlignment.Top : NPOI.SS.UserModel.VerticalAlignment.Bottom;
                foreach (ICell cell in Cells())
                    mWorkbook.ChangeStyle(cell, "valign|" + alignment, style => style.VerticalAlignment = alignment);
            }
        }

        public object WrapText
        {
            get { return StyleOfFirstCell().WrapText; }
            set
            {
                bool blnWrap = Convert.ToBoolean(value);
                foreach (ICell cell in Cells())
                    mWorkbook.ChangeStyle(cell, "wrap|" + blnWrap, style => style.WrapText = blnWrap);
            }
        }

        public object Locked
        {
            get { return StyleOfFirstCell().IsLocked; }
            set
            {
                bool blnLocked = Convert.ToBoolean(value);
                foreach (ICell cell in Cells())
                    mWorkbook.ChangeStyle(cell, "locked|" + blnLocked, style => style.IsLocked = blnLocked);
            }
        }

        public Borders Borders
        {
            get { return new Borders(this); }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        #endregion

        #region Cells

        internal Workbook Workbook
        {
            get { return mWorkbook; }
        }

        internal ICellStyle StyleOfFirstCell()
        {
            ICell cell = FirstCell(false);
            return cell == null ? mWorkbook.Book.GetCellStyleAt(0) : cell.CellStyle;
        }

        private ICell FirstCell(bool blnCreate)
        {
            IRow row = mSheet.GetRow(mAddress.FirstRow);
            if (row == null && blnCreate) row = mSheet.CreateRow(mAddress.FirstRow);
            if (row == null) return null;
            ICell cell = row.GetCell(mAddress.FirstColumn);
            if (cell == null && blnCreate) cell = row.CreateCell(mAddress.FirstColumn);
            return cell;
        }

        /// <summary>
        /// Every cell of the block, made where missing. A block reaching to the sheet's last row
        /// (whole columns) stops at the last row in use.
        /// </summary>
        internal IEnumerable<ICell> Cells()
        {
            // Because a whole-column block stops at the last used row, a whole-column format does
            // not reach rows filled in later, whereas Excel formats the entire column.
            int intLastRow = mAddress.LastRow == mWorkbook.Book.SpreadsheetVersion.LastRowIndex
                ? Math.Max(mSheet.LastRowNum, mAddress.FirstRow) : mAddress.LastRow;
            for (int intRow = mAddress.FirstRow; intRow <= intLastRow; intRow++)
            {
                IRow row = mSheet.GetRow(intRow) ?? mSheet.CreateRow(intRow);
                for (int intCol = mAddress.FirstColumn; intCol <= mAddress.LastColumn; intCol++)
                    yield return row.GetCell(intCol) ?? row.CreateCell(intCol);
            }
        }

        #endregion
    }

    public class Borders
    {
        private readonly Range mRange;

        internal Borders(Range range)
        {
            mRange = range;
        }

        /// <summary>
        /// True draws a thin line on every side of every cell; false removes them.
        /// </summary>
        public object Value
        {
            get { return mRange.StyleOfFirstCell().BorderTop != BorderStyle.None; }
            set
            {
                BorderStyle border = Convert.ToBoolean(value) ? BorderStyle.Thin : BorderStyle.None;
                foreach (ICell cell in mRange.Cells())
                    mRange.Workbook.ChangeStyle(cell, "border|" + border, style =>
                    {
                        style.BorderTop = border;
                        style.BorderBottom = border;
                        style.BorderLeft = border;
                        style.BorderRight = border;
                    });
            }
        }
    }

    public class Font
    {
        private readonly Range mRange;

        internal Font(Range range)
        {
            mRange = range;
        }

        private IFont Current
        {
            get { return mRange.StyleOfFirstCell().GetFont(mRange.Workbook.Book); }
        }

        public object Name
        {
            get { return Current.FontName; }
            set
            {
                string strName = Convert.ToString(value);
                foreach (ICell cell in mRange.Cells())
                    mRange.Workbook.ChangeFont(cell, "name|" + strName, font => font.FontName = strName);
            }
        }

        public object Bold
        {
            get { return Current.IsBold; }
            set
            {
                bool blnBold = Convert.ToBoolean(value);
                foreach (ICell cell in mRange.Cells())
                    mRange.Workbook.ChangeFont(cell, "bold|" + blnBold, font => font.IsBold = blnBold);
            }
        }

        public object Size
        {
            get { return Current.FontHeightInPoints; }
            set
            {
                double dblSize = Convert.ToDouble(value);
                foreach (ICell cell in mRange.Cells())
                    mRange.Workbook.ChangeFont(cell, "size|" + dblSize, font => font.FontHeightInPoints = dblSize);
            }
        }

        /// <summary>
        /// Font colour as an OLE colour.
        /// </summary>
        public object Color
        {
            // Write-only here, unlike Excel, where the font colour can also be read.
            set
            {
                int intOle = Convert.ToInt32(value);
                foreach (ICell cell in mRange.Cells())
                    mRange.Workbook.ChangeFont(cell, "color|" + intOle, font => mRange.Workbook.SetFontColor(font, intOle));
            }
        }
    }

    public class Interior
    {
        private readonly Range mRange;

        internal Interior(Range range)
        {
            mRange = range;
        }

        /// <summary>
        /// Solid fill colour as an OLE colour.
        /// </summary>
        public object Color
        {
            // Write-only here, unlike Excel, where the fill colour can also be read.
            set
            {
                int intOle = Convert.ToInt32(value);
                foreach (ICell cell in mRange.Cells())
                    mRange.Workbook.ChangeStyle(cell, "fill|" + intOle, style => mRange.Workbook.SetFillColor(style, intOle));
            }
        }
    }
}
