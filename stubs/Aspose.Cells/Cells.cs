// Stands in for Aspose.Cells, as GeneralLibs/src/GeneralLibs/ExportToExcel.cs and
// ImportFromExcel.cs call it: build a sheet (values, styles, merges, a DataTable, auto-fit) and save
// it as .xls; open an .xls/.xlsx and export a range as a string DataTable (columns Column1..N).
// The files are real Excel files, written and read through NPOI.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Excel97To2003 = 5
    }

    public enum CellBorderType
    {
        None = 0
    }

    public enum TextAlignmentType
    {
        General = 0,
        Bottom = 1,
        Center = 3,
        Left = 7
    }

    /// <summary>
    /// Reads a licence file. The stand-in has no evaluation mode to lift, so a licence only has to
    /// be well-formed XML with a License root; anything else is refused as Aspose refuses it.
    /// </summary>
    public class License
    {
        public void SetLicense(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            var doc = new XmlDocument();
            doc.Load(stream);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "License")
                throw new InvalidOperationException("The license is invalid.");
        }
    }

    /// <summary>A workbook: a new one has one empty sheet; one opened from a stream holds that file.</summary>
    public class Workbook
    {
        internal IWorkbook Book;

        public Workbook()
        {
            Book = new HSSFWorkbook();
            Book.CreateSheet("Sheet1");
            Init();
        }

        /// <summary>Opens an .xls or .xlsx file from a stream.</summary>
        public Workbook(Stream stream)
        {
            Book = WorkbookFactory.Create(stream);
            // NPOI reads dates through workbookPr, which some writers leave out of an .xlsx.
            var xssf = Book as NPOI.XSSF.UserModel.XSSFWorkbook;
            if (xssf != null && !xssf.GetCTWorkbook().IsSetWorkbookPr()) xssf.GetCTWorkbook().AddNewWorkbookPr();
            Init();
        }

        private void Init()
        {
            Worksheets = new WorksheetCollection(this);
            Styles = new StyleCollection();
        }

        public WorksheetCollection Worksheets { get; private set; }

        public StyleCollection Styles { get; private set; }

        /// <summary>Writes the workbook to a file.</summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            IWorkbook book = Book;
            if (saveFormat == SaveFormat.Excel97To2003 && !(book is HSSFWorkbook))
                throw new NotSupportedException("A workbook opened from .xlsx cannot be saved as .xls.");
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }

    /// <summary>The sheets of a workbook, 0-based.</summary>
    public class WorksheetCollection
    {
        private readonly Workbook _wb;
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        internal WorksheetCollection(Workbook wb)
        {
            _wb = wb;
            for (int i = 0; i < wb.Book.NumberOfSheets; i++)
                _sheets.Add(new Worksheet(wb, wb.Book.GetSheetAt(i)));
        }

        public Worksheet this[int index] { get { return _sheets[index]; } }

        /// <summary>Adds a sheet named SheetN at the end and gives its index.</summary>
        public int Add()
        {
            int n = _sheets.Count + 1;
            while (_wb.Book.GetSheet("Sheet" + n) != null) n++;
            _sheets.Add(new Worksheet(_wb, _wb.Book.CreateSheet("Sheet" + n)));
            return _sheets.Count - 1;
        }

        /// <summary>The sheet shown when the file is opened.</summary>
        public int ActiveSheetIndex
        {
            get { return _wb.Book.ActiveSheetIndex; }
        }
    }

    /// <summary>The styles made for a workbook; Add gives the index of a new default style.</summary>
    public class StyleCollection
    {
        private readonly List<Style> _styles = new List<Style>();

        public int Add()
        {
            _styles.Add(new Style());
            return _styles.Count - 1;
        }

        public Style this[int index] { get { return _styles[index]; } }
    }

    /// <summary>Cell formatting; applied to a cell by Cell.SetStyle.</summary>
    public class Style
    {
        internal Style()
        {
            Borders = new BorderCollection();
            Font = new Font();
        }

        public BorderCollection Borders { get; private set; }
        public Font Font { get; private set; }
        public bool IsTextWrapped { get; set; }
        public TextAlignmentType HorizontalAlignment { get; set; } = TextAlignmentType.General;
        public TextAlignmentType VerticalAlignment { get; set; } = TextAlignmentType.Bottom;
    }

    /// <summary>The cell's lines; None (the only kind the callers set) draws none.</summary>
    public class BorderCollection
    {
        public CellBorderType DiagonalStyle { get; set; }

        /// <summary>Sets the line of the four edges.</summary>
        public void SetStyle(CellBorderType borderType)
        {
        }
    }

    public class Font
    {
        public bool IsBold { get; set; }
        public int Size { get; set; } = 10;
    }

    /// <summary>One cell of a sheet.</summary>
    public class Cell
    {
        private readonly Worksheet _ws;
        private readonly int _row, _col;

        internal Cell(Worksheet ws, int row, int col)
        {
            _ws = ws;
            _row = row;
            _col = col;
        }

        internal ICell Npoi(bool create)
        {
            IRow row = _ws.Sheet.GetRow(_row) ?? (create ? _ws.Sheet.CreateRow(_row) : null);
            if (row == null) return null;
            return row.GetCell(_col) ?? (create ? row.CreateCell(_col) : null);
        }

        /// <summary>Puts a value: numbers as numbers, dates as dates, text as text, null clears.</summary>
        public void PutValue(object value)
        {
            _ws.Cells.Put(Npoi(true), value);
        }

        public void SetStyle(Style style)
        {
            Npoi(true).CellStyle = _ws.Cells.ToNpoi(style);
        }
    }

    /// <summary>The cells of a sheet, 0-based.</summary>
    public class Cells
    {
        private readonly Worksheet _ws;
        private readonly Dictionary<Style, ICellStyle> _made = new Dictionary<Style, ICellStyle>();
        private ICellStyle _dateStyle;
        private readonly DataFormatter _formatter = new DataFormatter(CultureInfo.CurrentCulture);

        internal Cells(Worksheet ws) { _ws = ws; }

        public Cell this[int row, int column] { get { return new Cell(_ws, row, column); } }

        /// <summary>Merges totalRows x totalColumns cells starting at (firstRow, firstColumn).</summary>
        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            if (totalRows < 1 || totalColumns < 1) throw new ArgumentException("A merge needs at least one row and one column.");
            if (totalRows == 1 && totalColumns == 1) return;
            _ws.Sheet.AddMergedRegion(new CellRangeAddress(firstRow, firstRow + totalRows - 1, firstColumn, firstColumn + totalColumns - 1));
        }

        /// <summary>
        /// Writes the table at firstCell (e.g. "A5"): the column names first when isFieldNameShown,
        /// then one row per data row, each value in its own type.
        /// </summary>
        public int ImportDataTable(DataTable dataTable, bool isFieldNameShown, string firstCell)
        {
            if (dataTable == null) throw new ArgumentNullException(nameof(dataTable));
            var start = new CellReference(firstCell);
            int r = start.Row;
            int c0 = start.Col;
            if (isFieldNameShown)
            {
                for (int j = 0; j < dataTable.Columns.Count; j++)
                    Put(this[r, c0 + j].Npoi(true), dataTable.Columns[j].ColumnName);
                r++;
            }
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                for (int j = 0; j < dataTable.Columns.Count; j++)
                    Put(this[r, c0 + j].Npoi(true), dr[j]);
                r++;
            }
            return r - start.Row;
        }

        /// <summary>0-based index of the last row that has cells; -1 on an empty sheet.</summary>
        public int MaxRow
        {
            get
            {
                ISheet s = _ws.Sheet;
                for (int r = s.LastRowNum; r >= 0; r--)
                {
                    IRow row = s.GetRow(r);
                    if (row != null && row.LastCellNum > 0) return r;
                }
                return -1;
            }
        }

        /// <summary>0-based index of the last column holding a value; -1 on an empty sheet.</summary>
        public int MaxDataColumn
        {
            get
            {
                int max = -1;
                ISheet s = _ws.Sheet;
                for (int r = s.FirstRowNum; r <= s.LastRowNum; r++)
                {
                    IRow row = s.GetRow(r);
                    if (row == null) continue;
                    for (int c = row.LastCellNum - 1; c > max; c--)
                    {
                        ICell cell = row.GetCell(c);
                        if (cell != null && cell.CellType != CellType.Blank && !(cell.CellType == CellType.String && cell.StringCellValue.Length == 0))
                        {
                            max = c;
                            break;
                        }
                    }
                }
                return max;
            }
        }

        /// <summary>The range of totalRows x totalColumns cells from (firstRow, firstColumn).</summary>
        public Range CreateRange(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            if (firstRow < 0 || firstColumn < 0 || totalRows < 0 || totalColumns < 1)
                throw new ArgumentException("Invalid range.");
            return new Range(_ws, firstRow, firstColumn, totalRows, totalColumns);
        }

        internal void Put(ICell cell, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                cell.SetCellType(CellType.Blank);
                return;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    break;
                case TypeCode.Boolean:
                    cell.SetCellValue((bool)value);
                    break;
                case TypeCode.DateTime:
                    cell.SetCellValue((DateTime)value);
                    if (_dateStyle == null)
                    {
                        _dateStyle = _ws.Sheet.Workbook.CreateCellStyle();
                        _dateStyle.DataFormat = _ws.Sheet.Workbook.CreateDataFormat().GetFormat("dd/MM/yyyy");
                    }
                    cell.CellStyle = _dateStyle;
                    break;
                default:
                    cell.SetCellValue(Convert.ToString(value, CultureInfo.CurrentCulture));
                    break;
            }
        }

        internal ICellStyle ToNpoi(Style style)
        {
            ICellStyle made;
            if (_made.TryGetValue(style, out made)) return made;
            IWorkbook book = _ws.Sheet.Workbook;
            made = book.CreateCellStyle();
            made.WrapText = style.IsTextWrapped;
            made.Alignment = ToHorizontal(style.HorizontalAlignment);
            made.VerticalAlignment = ToVertical(style.VerticalAlignment);
            IFont font = book.CreateFont();
            font.FontName = "Arial";
            font.FontHeightInPoints = (short)style.Font.Size;
            font.IsBold = style.Font.IsBold;
            made.SetFont(font);
            _made[style] = made;
            return made;
        }

        private static HorizontalAlignment ToHorizontal(TextAlignmentType t)
        {
            switch (t)
            {
                case TextAlignmentType.Left: return HorizontalAlignment.Left;
                case TextAlignmentType.Center: return HorizontalAlignment.Center;
                default: return HorizontalAlignment.General;
            }
        }

        private static VerticalAlignment ToVertical(TextAlignmentType t)
        {
            switch (t)
            {
                // Aspose takes Left as top and Right as bottom for the vertical alignment.
                case TextAlignmentType.Left: return VerticalAlignment.Top;
                case TextAlignmentType.Center: return VerticalAlignment.Center;
                default: return VerticalAlignment.Bottom;
            }
        }

        /// <summary>The shown text of a cell; a formula shows its last computed value.</summary>
        internal string Display(ICell cell)
        {
            if (cell.CellType != CellType.Formula) return _formatter.FormatCellValue(cell);
            switch (cell.CachedFormulaResultType)
            {
                case CellType.Numeric:
                    return _formatter.FormatRawCellContents(cell.NumericCellValue, cell.CellStyle.DataFormat, cell.CellStyle.GetDataFormatString());
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error: return FormulaError.ForInt(cell.ErrorCellValue).String;
                default: return "";
            }
        }
    }

    /// <summary>A sheet.</summary>
    public class Worksheet
    {
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook wb, ISheet sheet)
        {
            Sheet = sheet;
            Cells = new Cells(this);
        }

        public Cells Cells { get; private set; }

        /// <summary>Widens the column to its longest value.</summary>
        public void AutoFitColumn(int columnIndex)
        {
            Sheet.AutoSizeColumn(columnIndex);
        }

        /// <summary>Sets the row's height so its (wrapped) text shows whole.</summary>
        public void AutoFitRow(int rowIndex)
        {
            IRow row = Sheet.GetRow(rowIndex);
            if (row == null) return;
            float height = Sheet.DefaultRowHeightInPoints;
            foreach (ICell cell in row.Cells)
            {
                string text = Cells.Display(cell);
                if (text.Length == 0) continue;
                ICellStyle st = cell.CellStyle;
                IFont font = st.GetFont(Sheet.Workbook);
                float lineHeight = (float)(font.FontHeightInPoints * 1.3);
                // Character width in 1/256 of a character, as column widths are measured; a merged
                // cell spans the widths of its columns.
                int widthUnits = Sheet.GetColumnWidth(cell.ColumnIndex);
                for (int i = 0; i < Sheet.NumMergedRegions; i++)
                {
                    CellRangeAddress m = Sheet.GetMergedRegion(i);
                    if (m.FirstRow == cell.RowIndex && m.FirstColumn == cell.ColumnIndex)
                    {
                        widthUnits = 0;
                        for (int c = m.FirstColumn; c <= m.LastColumn; c++) widthUnits += Sheet.GetColumnWidth(c);
                    }
                }
                double charsPerLine = Math.Max(1, widthUnits / 256.0 * 10.0 / Math.Max(1, (int)font.FontHeightInPoints));
                int lines = 0;
                foreach (string part in text.Split('\n'))
                    lines += st.WrapText ? Math.Max(1, (int)Math.Ceiling(part.Length / charsPerLine)) : 1;
                if (!st.WrapText) lines = text.Split('\n').Length;
                height = Math.Max(height, lines * lineHeight);
            }
            row.HeightInPoints = height;
        }
    }

    /// <summary>A block of cells.</summary>
    public class Range
    {
        private readonly Worksheet _ws;
        private readonly int _row, _col, _rows, _cols;

        internal Range(Worksheet ws, int row, int col, int rows, int cols)
        {
            _ws = ws;
            _row = row;
            _col = col;
            _rows = rows;
            _cols = cols;
        }

        /// <summary>Splits every merged block that overlaps the range; the value stays in its top-left cell.</summary>
        public void UnMerge()
        {
            ISheet s = _ws.Sheet;
            int lastRow = _row + _rows - 1, lastCol = _col + _cols - 1;
            for (int i = s.NumMergedRegions - 1; i >= 0; i--)
            {
                CellRangeAddress m = s.GetMergedRegion(i);
                if (m.FirstRow <= lastRow && m.LastRow >= _row && m.FirstColumn <= lastCol && m.LastColumn >= _col)
                    s.RemoveMergedRegion(i);
            }
        }

        /// <summary>
        /// The range as a DataTable of strings: columns Column1..ColumnN, one row per sheet row,
        /// each value as the cell shows it; an empty cell is DBNull.
        /// </summary>
        public DataTable ExportDataTableAsString()
        {
            var dt = new DataTable();
            for (int j = 1; j <= _cols; j++) dt.Columns.Add("Column" + j, typeof(string));
            for (int r = _row; r < _row + _rows; r++)
            {
                DataRow dr = dt.NewRow();
                IRow row = _ws.Sheet.GetRow(r);
                for (int j = 0; j < _cols; j++)
                {
                    ICell cell = row == null ? null : row.GetCell(_col + j);
                    string text = cell == null ? "" : _ws.Cells.Display(cell);
                    dr[j] = text.Length == 0 ? (object)DBNull.Value : text;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
