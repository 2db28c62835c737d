// Stands in for SAP Crystal Reports' report engine (its rendering): renders a report's data as plain tables (the .rpt
// layouts are not in the program). One layout in points on A4 pages serves printing, the viewer and
// PDF export; RTF and .xls exports write the same tables as text and cells.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace CrystalDecisions
{
    /// <summary>
    /// Turns a report's non-empty tables into pages of positioned text boxes once, on first use of
    /// Pages, and reuses that list afterwards. Wide tables are split into column blocks, and the
    /// column header is repeated on each new page. Draw paints one page of those boxes onto any
    /// Graphics, scaled from points to its DPI, and PageImage does so onto a white bitmap. Both PDF
    /// export and printing go through PageImage. The RTF and .xls writers read the DataTables
    /// directly and ignore the page layout, so their column widths and page breaks differ from the
    /// printed pages.
    /// </summary>
    internal sealed class TableReport
    {
        // A4 portrait in points.
        internal const float PageWidth = 595f, PageHeight = 842f;
        private const float Margin = 36f, RowPad = 2f, MaxColumn = 180f, MinColumn = 36f;
        private const string FontFamily = "DejaVu Sans";

        private readonly string _title;
        private readonly List<DataTable> _tables = new List<DataTable>();
        private List<List<Item>> _pages;

        internal enum Kind { Title, Sub, Heading, Header, Cell }

        internal sealed class Item
        {
            public RectangleF Box;
            public string Text;
            public Kind Kind;
            public bool Right;
        }

        internal TableReport(ReportDocument report)
        {
            _title = report.Name;
            foreach (DataTable t in report.Data.Tables)
                if (t.Columns.Count > 0) _tables.Add(t);
        }

        internal static string Format(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            if (v is DateTime)
            {
                var d = (DateTime)v;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("dd/MM/yyyy") : d.ToString("dd/MM/yyyy HH:mm");
            }
            if (v is decimal || v is double || v is float)
                return Convert.ToDecimal(v).ToString("#,##0.##", CultureInfo.CurrentCulture);
            if (v is byte[]) return "[" + ((byte[])v).Length + " bytes]";
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        private static bool IsNumber(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
                case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        // Fonts are sized in device pixels (scale = pixels per point): libgdiplus draws no text in
        // a layout box when the Graphics works in points, so all drawing is done in pixels.
        private static Font FontFor(Kind k, float scale)
        {
            switch (k)
            {
                case Kind.Title: return new Font(FontFamily, 14f * scale, FontStyle.Bold, GraphicsUnit.Pixel);
                case Kind.Heading: return new Font(FontFamily, 10f * scale, FontStyle.Bold, GraphicsUnit.Pixel);
                case Kind.Header: return new Font(FontFamily, 7.5f * scale, FontStyle.Bold, GraphicsUnit.Pixel);
                default: return new Font(FontFamily, 7.5f * scale, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }

        /// <summary>The pages: each a list of boxes with their text, in points from the page's top-left.</summary>
        internal List<List<Item>> Pages
        {
            get
            {
                if (_pages == null) _pages = Layout();
                return _pages;
            }
        }

        internal int PageCount { get { return Pages.Count; } }

        private List<List<Item>> Layout()
        {
            var pages = new List<List<Item>>();
            // Measured at 72 dpi, so one pixel is one point.
            using (var bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font cellFont = FontFor(Kind.Cell, 1f))
            using (Font headFont = FontFor(Kind.Header, 1f))
            {
                bmp.SetResolution(72f, 72f);
                g.PageUnit = GraphicsUnit.Pixel;
                float lineH = cellFont.GetHeight(g) + RowPad * 2;
                float width = PageWidth - 2 * Margin;
                List<Item> page = new List<Item>();
                pages.Add(page);
                float y = Margin;
                Action newPage = () => { page = new List<Item>(); pages.Add(page); y = Margin; };

                page.Add(new Item { Box = new RectangleF(Margin, y, width, 22f), Text = _title, Kind = Kind.Title });
                y += 24f;
                if (_tables.Count == 0)
                    page.Add(new Item { Box = new RectangleF(Margin, y, width, lineH), Text = "(no data)", Kind = Kind.Sub });

                foreach (DataTable t in _tables)
                {
                    // Preferred width of each column: its widest value (first 200 rows) or header.
                    int nc = t.Columns.Count;
                    var want = new float[nc];
                    for (int c = 0; c < nc; c++)
                    {
                        float w = g.MeasureString(t.Columns[c].ColumnName, headFont).Width;
                        int n = 0;
                        foreach (DataRow r in t.Rows)
                        {
                            if (r.RowState == DataRowState.Deleted) continue;
                            if (++n > 200) break;
                            w = Math.Max(w, g.MeasureString(Format(r[c]), cellFont).Width);
                        }
                        want[c] = Math.Min(MaxColumn, Math.Max(MinColumn, w + 2 * RowPad));
                    }
                    // Columns that do not fit across the page go into further blocks of the same rows.
                    var groups = new List<List<int>>();
                    var cur = new List<int>();
                    float used = 0;
                    for (int c = 0; c < nc; c++)
                    {
                        if (cur.Count > 0 && used + want[c] > width)
                        {
                            groups.Add(cur);
                            cur = new List<int>();
                            used = 0;
                        }
                        cur.Add(c);
                        used += want[c];
                    }
                    groups.Add(cur);

                    for (int gi = 0; gi < groups.Count; gi++)
                    {
                        List<int> cols = groups[gi];
                        float total = 0;
                        foreach (int c in cols) total += want[c];
                        float scale = total > width ? width / total : 1f;
                        var xs = new float[cols.Count];
                        var ws = new float[cols.Count];
                        float x = Margin;
                        for (int i = 0; i < cols.Count; i++) { xs[i] = x; ws[i] = want[cols[i]] * scale; x += ws[i]; }

                        if (y + 3 * lineH > PageHeight - Margin) newPage();
                        string heading = (string.IsNullOrEmpty(t.TableName) ? "Table" : t.TableName)
                            + (groups.Count > 1 ? " (" + (gi + 1) + "/" + groups.Count + ")" : "");
                        page.Add(new Item { Box = new RectangleF(Margin, y + 4f, width, lineH + 2f), Text = heading, Kind = Kind.Heading });
                        y += lineH + 8f;
                        Action header = () =>
                        {
                            for (int i = 0; i < cols.Count; i++)
                                page.Add(new Item { Box = new RectangleF(xs[i], y, ws[i], lineH), Text = t.Columns[cols[i]].ColumnName, Kind = Kind.Header });
                            y += lineH;
                        };
                        header();
                        foreach (DataRow r in t.Rows)
                        {
                            if (r.RowState == DataRowState.Deleted) continue;
                            if (y + lineH > PageHeight - Margin) { newPage(); header(); }
                            for (int i = 0; i < cols.Count; i++)
                            {
                                DataColumn col = t.Columns[cols[i]];
                                page.Add(new Item { Box = new RectangleF(xs[i], y, ws[i], lineH), Text = Format(r[col]), Kind = Kind.Cell, Right = IsNumber(col.DataType) });
                            }
                            y += lineH;
                        }
                    }
                }
            }
            return pages;
        }

        /// <summary>Draws one page (0-based) in the Graphics' device pixels.</summary>
        internal void Draw(Graphics g, int pageIndex)
        {
            g.PageUnit = GraphicsUnit.Pixel;
            float k = g.DpiX / 72f;
            Func<RectangleF, RectangleF> px = r => new RectangleF(r.X * k, r.Y * k, r.Width * k, r.Height * k);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            var fonts = new Dictionary<Kind, Font>();
            try
            {
                using (var grid = new Pen(Color.Gray, Math.Max(1f, 0.5f * k)))
                using (var headBack = new SolidBrush(Color.FromArgb(230, 230, 230)))
                {
                    foreach (Item it in Pages[pageIndex])
                    {
                        Kind fk = it.Kind == Kind.Sub ? Kind.Cell : it.Kind;
                        Font f;
                        if (!fonts.TryGetValue(fk, out f)) fonts[fk] = f = FontFor(fk, k);
                        RectangleF box = px(it.Box);
                        if (it.Kind == Kind.Header) g.FillRectangle(headBack, box);
                        using (var sf = new StringFormat(StringFormatFlags.NoWrap))
                        {
                            sf.Trimming = StringTrimming.EllipsisCharacter;
                            sf.LineAlignment = StringAlignment.Center;
                            sf.Alignment = it.Right ? StringAlignment.Far : StringAlignment.Near;
                            RectangleF inner = box;
                            if (it.Kind == Kind.Header || it.Kind == Kind.Cell) inner.Inflate(-RowPad * k, 0);
                            g.DrawString(it.Text, f, Brushes.Black, inner, sf);
                        }
                        if (it.Kind == Kind.Header || it.Kind == Kind.Cell)
                            g.DrawRectangle(grid, box.X, box.Y, box.Width, box.Height);
                    }
                    using (Font foot = FontFor(Kind.Cell, k))
                    using (var sf = new StringFormat { Alignment = StringAlignment.Far })
                        g.DrawString((pageIndex + 1) + "/" + PageCount, foot, Brushes.Black, px(new RectangleF(Margin, PageHeight - Margin + 8f, PageWidth - 2 * Margin, 14f)), sf);
                }
            }
            finally
            {
                foreach (Font f in fonts.Values) f.Dispose();
            }
        }

        /// <summary>One page as a picture at the given resolution.</summary>
        internal Bitmap PageImage(int pageIndex, float dpi)
        {
            var bmp = new Bitmap((int)Math.Ceiling(PageWidth * dpi / 72f), (int)Math.Ceiling(PageHeight * dpi / 72f), PixelFormat.Format24bppRgb);
            bmp.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Draw(g, pageIndex);
            }
            return bmp;
        }

        internal void WritePdf(string path)
        {
            // Each page goes into the PDF as a 150 dpi picture drawn over the whole page, so the
            // file holds no selectable or searchable text, unlike a PDF exported by Crystal
            // Reports.
            var doc = new PdfSharp.Pdf.PdfDocument();
            for (int i = 0; i < PageCount; i++)
            {
                var page = new PdfSharp.Pdf.PdfPage { Width = PageWidth, Height = PageHeight };
                doc.Pages.Add(page);
                using (Bitmap bmp = PageImage(i, 150f))
                {
                    var img = PdfSharp.Drawing.XImage.FromGdiPlusImage(bmp);
                    PdfSharp.Drawing.XGraphics.FromPdfPage(page).DrawImage(img, 0, 0, PageWidth, PageHeight);
                }
            }
            doc.Save(path);
            doc.Close();
        }

        internal void Print(PrinterSettings settings, int startPage, int endPage)
        {
            int first = startPage > 0 ? startPage - 1 : 0;
            int last = endPage > 0 ? Math.Min(endPage, PageCount) - 1 : PageCount - 1;
            if (first > last) return;
            using (var pd = new PrintDocument())
            {
                pd.PrinterSettings = settings;
                pd.DocumentName = _title;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                int current = first;
                pd.PrintPage += (s, e) =>
                {
                    // Each page goes to the printer as a picture: Mono's printing Graphics places
                    // text and lines in different units, pictures it places right.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    using (Bitmap page = PageImage(current, 200f))
                        e.Graphics.DrawImage(page, new RectangleF(0, 0, PageWidth, PageHeight));
                    current++;
                    e.HasMorePages = current <= last;
                };
                pd.BeginPrint += (s, e) => current = first;
                pd.Print();
            }
        }

        private static string Rtf(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s ?? "")
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append("\\line ");
                else if (ch == '\r') { }
                else if (ch < 128) sb.Append(ch);
                else sb.Append("\\u").Append((int)(short)ch).Append('?');
            }
            return sb.ToString();
        }

        /// <summary>Word export: the title, parameters and tables as an RTF document.</summary>
        internal void WriteRtf(string path)
        {
            var sb = new StringBuilder();
            sb.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0\\fswiss Arial;}}\\paperw11906\\paperh16838\\margl720\\margr720\\margt720\\margb720\n");
            sb.Append("{\\pard\\b\\fs28 ").Append(Rtf(_title)).Append("\\par}\n");
            const int usable = 11906 - 1440;
            foreach (DataTable t in _tables)
            {
                sb.Append("{\\pard\\sb200\\b\\fs20 ").Append(Rtf(string.IsNullOrEmpty(t.TableName) ? "Table" : t.TableName)).Append("\\par}\n");
                int nc = t.Columns.Count;
                int cw = Math.Max(300, usable / nc);
                var row = new StringBuilder("\\trowd\\trgaph60");
                for (int c = 1; c <= nc; c++)
                    row.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(c * cw);
                string rowDef = row.ToString();
                sb.Append(rowDef).Append('\n');
                for (int c = 0; c < nc; c++) sb.Append("\\pard\\intbl\\b\\fs16 ").Append(Rtf(t.Columns[c].ColumnName)).Append("\\b0\\cell ");
                sb.Append("\\row\n");
                foreach (DataRow r in t.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    sb.Append(rowDef).Append('\n');
                    for (int c = 0; c < nc; c++)
                        sb.Append(IsNumber(t.Columns[c].DataType) ? "\\pard\\intbl\\qr\\fs16 " : "\\pard\\intbl\\fs16 ").Append(Rtf(Format(r[c]))).Append("\\cell ");
                    sb.Append("\\row\n");
                }
                sb.Append("\\pard\\par\n");
            }
            sb.Append("}");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        /// <summary>Excel export: an .xls with one sheet per table, column names in the first row.</summary>
        internal void WriteXls(string path)
        {
            var book = new HSSFWorkbook();
            ICellStyle bold = book.CreateCellStyle();
            IFont bf = book.CreateFont();
            bf.IsBold = true;
            bold.SetFont(bf);
            ICellStyle date = book.CreateCellStyle();
            date.DataFormat = book.CreateDataFormat().GetFormat("dd/MM/yyyy");
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataTable t in _tables.Count > 0 ? _tables : new List<DataTable> { new DataTable(_title) })
            {
                string name = SheetName(string.IsNullOrEmpty(t.TableName) ? "Table" : t.TableName);
                string unique = name;
                for (int k = 2; !names.Add(unique); k++) unique = name.Substring(0, Math.Min(name.Length, 27)) + "_" + k;
                ISheet sheet = book.CreateSheet(unique);
                IRow head = sheet.CreateRow(0);
                for (int c = 0; c < t.Columns.Count; c++)
                {
                    ICell cell = head.CreateCell(c);
                    cell.SetCellValue(t.Columns[c].ColumnName);
                    cell.CellStyle = bold;
                }
                int r = 1;
                foreach (DataRow dr in t.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    IRow row = sheet.CreateRow(r++);
                    for (int c = 0; c < t.Columns.Count; c++)
                    {
                        object v = dr[c];
                        if (v == null || v == DBNull.Value) continue;
                        ICell cell = row.CreateCell(c);
                        if (v is DateTime) { cell.SetCellValue((DateTime)v); cell.CellStyle = date; }
                        else if (v is bool) cell.SetCellValue((bool)v);
                        else if (IsNumber(v.GetType())) cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                        else cell.SetCellValue(Format(v));
                    }
                }
            }
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }

        private static string SheetName(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s) sb.Append("[]:*?/\\".IndexOf(ch) >= 0 ? '_' : ch);
            string n = sb.ToString();
            return n.Length > 31 ? n.Substring(0, 31) : n;
        }
    }
}
