// Stands in for Microsoft.Office.Interop.Excel (the Excel COM interop assembly). The program only
// imports spreadsheets through it: open a workbook, take the active sheet's UsedRange, read
// Cells[row, col].Value2 / .Text, close. Here the workbook is a real .xls/.xlsx file read with
// NPOI; values come back the way Excel gives them (numbers and dates as double, text as string,
// booleans as bool, blanks as null). Nothing is written back.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform
    {
        xlWindows = 2
    }

    /// <summary>The Excel application: a holder of open workbooks.</summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Closes every workbook still open.</summary>
        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class ApplicationClass : Application
    {
    }

    /// <summary>The workbooks open in an application.</summary>
    public class Workbooks
    {
        private readonly List<Workbook> _open = new List<Workbook>();

        internal Workbooks(Application application)
        {
        }

        /// <summary>
        /// Opens the file (.xls or .xlsx, told apart by content) read-only. The other arguments
        /// are Excel's open options and change nothing here.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            if (Filename == null) throw new ArgumentNullException(nameof(Filename));
            IWorkbook book;
            using (var fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = WorkbookFactory.Create(fs);
            // NPOI reads dates through workbookPr, which some writers leave out of an .xlsx.
            var xssf = book as NPOI.XSSF.UserModel.XSSFWorkbook;
            if (xssf != null && !xssf.GetCTWorkbook().IsSetWorkbookPr()) xssf.GetCTWorkbook().AddNewWorkbookPr();
            var wb = new Workbook(this, book, Path.GetFullPath(Filename));
            _open.Add(wb);
            return wb;
        }

        internal void Close()
        {
            foreach (Workbook wb in _open.ToArray()) wb.Close();
        }

        internal void Remove(Workbook wb) { _open.Remove(wb); }
    }

    /// <summary>Workbook members the callers reach through the _Workbook name.</summary>
    public class _Workbook
    {
        internal IWorkbook Book;
        private readonly Workbooks _owner;
        private Sheets _sheets;

        internal _Workbook(Workbooks owner, IWorkbook book, string fullName)
        {
            _owner = owner;
            Book = book;
            FullName = fullName;
        }

        internal string FullName { get; private set; }

        /// <summary>The sheets, 1-based.</summary>
        public Sheets Worksheets { get { return _sheets ?? (_sheets = new Sheets(Book)); } }

        /// <summary>The sheet that was active when the file was saved (a Worksheet).</summary>
        public dynamic ActiveSheet { get { return Worksheets[Book.ActiveSheetIndex + 1]; } }

        /// <summary>Closes the workbook; nothing is saved.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            Book = null;
            _owner.Remove((Workbook)this);
        }

        internal void CheckOpen()
        {
            if (Book == null) throw new InvalidOperationException("The workbook is closed.");
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Workbooks owner, IWorkbook book, string fullName) : base(owner, book, fullName) { }
    }

    /// <summary>The sheets of a workbook, 1-based.</summary>
    public class Sheets
    {
        private readonly IWorkbook _book;
        private readonly Dictionary<int, Worksheet> _made = new Dictionary<int, Worksheet>();

        internal Sheets(IWorkbook book) { _book = book; }

        /// <summary>A sheet by 1-based position or by name (a Worksheet).</summary>
        public object this[object Index]
        {
            get
            {
                int i;
                if (Index is string name)
                {
                    i = _book.GetSheetIndex(name);
                    if (i < 0) throw new ArgumentException("No sheet named " + name);
                }
                else
                {
                    i = Convert.ToInt32(Index) - 1;
                    if (i < 0 || i >= _book.NumberOfSheets) throw new ArgumentOutOfRangeException(nameof(Index));
                }
                Worksheet ws;
                if (!_made.TryGetValue(i, out ws))
                    _made[i] = ws = new Worksheet(_book.GetSheetAt(i), _book);
                return ws;
            }
        }
    }

    /// <summary>Worksheet members the callers reach through the _Worksheet name.</summary>
    public class _Worksheet
    {
        internal readonly ISheet Sheet;
        internal readonly DataFormatter Formatter = new DataFormatter(System.Globalization.CultureInfo.CurrentCulture);

        internal _Worksheet(ISheet sheet, IWorkbook book)
        {
            Sheet = sheet;
            RangeByAddress = new RangeIndexer(this);
        }

        public string Name { get { return Sheet.SheetName; } }

        /// <summary>
        /// The rectangle from the first used row and column to the last; A1 on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int firstRow = -1, lastRow = -1, firstCol = int.MaxValue, lastCol = -1;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row == null || row.FirstCellNum < 0) continue;
                    if (firstRow < 0) firstRow = r;
                    lastRow = r;
                    firstCol = Math.Min(firstCol, row.FirstCellNum);
                    lastCol = Math.Max(lastCol, row.LastCellNum - 1);
                }
                if (firstRow < 0) return new Range(this, 1, 1, 1, 1, RangeKind.Cells);
                return new Range(this, firstRow + 1, firstCol + 1, lastRow + 1, lastCol + 1, RangeKind.Cells);
            }
        }

        internal RangeIndexer RangeByAddress;

        /// <summary>Range["A1", "C3"].</summary>
        public RangeIndexer Range { get { return RangeByAddress; } }

        /// <summary>Gives the Range between two cell addresses.</summary>
        public class RangeIndexer
        {
            private readonly _Worksheet _sheet;

            internal RangeIndexer(_Worksheet sheet) { _sheet = sheet; }

            public Range this[object Cell1, object Cell2]
            {
                get
                {
                    var a = new NPOI.SS.Util.CellReference(Convert.ToString(Cell1));
                    var b = new NPOI.SS.Util.CellReference(Convert.ToString(Cell2));
                    return new Range(_sheet, Math.Min(a.Row, b.Row) + 1, Math.Min(a.Col, b.Col) + 1,
                        Math.Max(a.Row, b.Row) + 1, Math.Max(a.Col, b.Col) + 1, RangeKind.Cells);
                }
            }
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(ISheet sheet, IWorkbook book) : base(sheet, book) { }
    }

    internal enum RangeKind { Cells, Rows, Columns }

    /// <summary>
    /// A rectangle of cells (1-based, inclusive). Cells[r, c] is relative to its top-left cell;
    /// Rows.Count / Columns.Count are its height / width.
    /// </summary>
    public class Range
    {
        private readonly _Worksheet _ws;
        private readonly RangeKind _kind;

        internal Range(_Worksheet ws, int row1, int col1, int row2, int col2, RangeKind kind)
        {
            _ws = ws;
            Row = row1;
            Column = col1;
            LastRow = row2;
            LastColumn = col2;
            _kind = kind;
        }

        /// <summary>First row number (1-based).</summary>
        internal int Row { get; private set; }

        /// <summary>First column number (1-based).</summary>
        internal int Column { get; private set; }

        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        public Range Cells { get { return new Range(_ws, Row, Column, LastRow, LastColumn, RangeKind.Cells); } }

        public Range Rows { get { return new Range(_ws, Row, Column, LastRow, LastColumn, RangeKind.Rows); } }

        public Range Columns { get { return new Range(_ws, Row, Column, LastRow, LastColumn, RangeKind.Columns); } }

        /// <summary>Rows for Rows, columns for Columns, cells otherwise.</summary>
        public int Count
        {
            get
            {
                int rows = LastRow - Row + 1, cols = LastColumn - Column + 1;
                switch (_kind)
                {
                    case RangeKind.Rows: return rows;
                    case RangeKind.Columns: return cols;
                    default: return rows * cols;
                }
            }
        }

        /// <summary>
        /// The cell at (RowIndex, ColumnIndex) counted from this range's top-left cell (a Range).
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Convert.ToInt32(RowIndex);
                int c = Convert.ToInt32(ColumnIndex);
                return new Range(_ws, Row + r - 1, Column + c - 1, Row + r - 1, Column + c - 1, RangeKind.Cells);
            }
        }

        private ICell TopLeft
        {
            get
            {
                IRow row = _ws.Sheet.GetRow(Row - 1);
                return row == null ? null : row.GetCell(Column - 1);
            }
        }

        /// <summary>
        /// The value as Excel gives it: double for numbers and dates, string, bool, or null for a
        /// blank cell; for a formula, its last computed value. For a block of cells, a 1-based
        /// object[,].
        /// </summary>
        public object Value2
        {
            get
            {
                if (Row == LastRow && Column == LastColumn) return CellValue(TopLeft);
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { LastRow - Row + 1, LastColumn - Column + 1 }, new[] { 1, 1 });
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                    {
                        IRow row = _ws.Sheet.GetRow(r - 1);
                        values[r - Row + 1, c - Column + 1] = CellValue(row == null ? null : row.GetCell(c - 1));
                    }
                return values;
            }
        }

        /// <summary>The text as the cell displays it (number formats applied); "" for a blank cell.</summary>
        public object Text
        {
            get
            {
                ICell cell = TopLeft;
                return cell == null ? "" : Display(cell, _ws.Formatter);
            }
        }

        /// <summary>
        /// The shown text of a cell; a formula shows its last computed (saved) value, as the file
        /// is only read.
        /// </summary>
        internal static string Display(ICell cell, DataFormatter formatter)
        {
            if (cell.CellType != CellType.Formula) return formatter.FormatCellValue(cell);
            switch (cell.CachedFormulaResultType)
            {
                case CellType.Numeric:
                    return formatter.FormatRawCellContents(cell.NumericCellValue, cell.CellStyle.DataFormat, cell.CellStyle.GetDataFormatString());
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error: return FormulaError.ForInt(cell.ErrorCellValue).String;
                default: return "";
            }
        }

        private static object CellValue(ICell cell)
        {
            if (cell == null) return null;
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String:
                    string s = cell.StringCellValue;
                    return string.IsNullOrEmpty(s) ? null : s;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Error: return (int)cell.ErrorCellValue;
                default: return null;
            }
        }
    }
}
