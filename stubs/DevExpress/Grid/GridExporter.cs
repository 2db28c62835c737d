// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    // Export and printing of a table of display texts (a view's visible columns and rows).
    // Spreadsheets are written as an Office Open XML workbook (one sheet, numbers as numbers).
    internal static partial class GridExporter
    {
        internal sealed class Table
        {
            public string Title;
            public List<string> Headers = new List<string>();
            public List<int> Widths = new List<int>();
            public List<object[]> Values = new List<object[]>();
            public List<string[]> Texts = new List<string[]>();
        }

        internal static Table FromView(ColumnView view)
        {
            var t = new Table { Title = view.ViewCaption };
            var cols = view.OrderedVisibleColumns().ToList();
            foreach (var c in cols) { t.Headers.Add(c.GetCaption()); t.Widths.Add(Math.Max(c.Width, 30)); }
            for (int h = 0; h < view.RowCount; h++)
            {
                t.Values.Add(cols.Select(c => view.GetRowCellValue(h, c)).ToArray());
                t.Texts.Add(cols.Select(c => view.GetRowCellDisplayText(h, c)).ToArray());
            }
            var sums = cols.Select(c => string.Join(" ", c.Summary.Cast<GridSummaryItem>().Where(s => s.SummaryType != DevExpress.Data.SummaryItemType.None).Select(s => s.GetDisplayText(s.SummaryValue, false)))).ToArray();
            if (sums.Any(s => s.Length > 0)) { t.Values.Add(sums.Cast<object>().ToArray()); t.Texts.Add(sums); }
            return t;
        }

        /// <summary>
        /// The xlsx argument is ignored in this stub, which always writes an Office Open XML
        /// workbook to the path; the library writes the format that was asked for.
        /// </summary>
        public static void Export(ColumnView view, string path, bool xlsx) { WriteXlsx(FromView(view), path); }
        public static void ExportCsv(ColumnView view, string path) { WriteCsv(FromView(view), path); }
        public static void ExportHtml(ColumnView view, string path) { WriteHtml(FromView(view), path); }
        /// <summary>
        /// This stub writes the same HTML table as ExportHtml to the path, not a PDF document as
        /// the library's PDF export does.
        /// </summary>
        public static void ExportPdf(ColumnView view, string path) { WriteHtml(FromView(view), path); }
        public static void ShowPreview(ColumnView view) { ShowPreview(FromView(view)); }
        public static void Print(ColumnView view) { Print(FromView(view)); }

        public static void WriteCsv(Table t, string path)
        {
            var sb = new StringBuilder();
            Func<string, string> q = s => "\"" + (s ?? "").Replace("\"", "\"\"") + "\"";
            sb.AppendLine(string.Join(",", t.Headers.Select(q)));
            foreach (var r in t.Texts) sb.AppendLine(string.Join(",", r.Select(q)));
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }

        public static void WriteHtml(Table t, string path)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\"><tr>");
            foreach (var h in t.Headers) sb.Append("<th>").Append(SecurityElement.Escape(h ?? "")).Append("</th>");
            sb.Append("</tr>");
            foreach (var r in t.Texts) { sb.Append("<tr>"); foreach (var s in r) sb.Append("<td>").Append(SecurityElement.Escape(s ?? "")).Append("</td>"); sb.Append("</tr>"); }
            sb.Append("</table></body></html>");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        static string ColName(int i) { var s = ""; i++; while (i > 0) { int m = (i - 1) % 26; s = (char)('A' + m) + s; i = (i - 1) / 26; } return s; }

        public static void WriteXlsx(Table t, string path)
        {
            var sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            Action<int, IList<object>, IList<string>> row = (ri, vals, texts) =>
            {
                sheet.Append("<row r=\"").Append(ri).Append("\">");
                for (int i = 0; i < texts.Count; i++)
                {
                    var v = vals[i]; string cell = ColName(i) + ri;
                    if (v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool) && !(v is char) && !(v is DBNull) && i < vals.Count)
                        sheet.Append("<c r=\"").Append(cell).Append("\"><v>").Append(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)).Append("</v></c>");
                    else if (!string.IsNullOrEmpty(texts[i]))
                        sheet.Append("<c r=\"").Append(cell).Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(SecurityElement.Escape(texts[i])).Append("</t></is></c>");
                }
                sheet.Append("</row>");
            };
            row(1, t.Headers.Cast<object>().ToList(), t.Headers);
            for (int i = 0; i < t.Texts.Count; i++) row(i + 2, t.Values[i], t.Texts[i]);
            sheet.Append("</sheetData></worksheet>");
            var files = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>"),
                new KeyValuePair<string, string>("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>"),
                new KeyValuePair<string, string>("xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>"),
                new KeyValuePair<string, string>("xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>"),
                new KeyValuePair<string, string>("xl/worksheets/sheet1.xml", sheet.ToString())
            };
            using (var fs = File.Create(path)) WriteZip(fs, files);
        }

        // A zip archive with stored (uncompressed) entries.
        static void WriteZip(Stream s, List<KeyValuePair<string, string>> files)
        {
            var w = new BinaryWriter(s);
            var central = new MemoryStream(); var cw = new BinaryWriter(central);
            foreach (var f in files)
            {
                var name = Encoding.UTF8.GetBytes(f.Key); var data = Encoding.UTF8.GetBytes(f.Value);
                uint crc = Crc32(data); uint offset = (uint)s.Position;
                w.Write(0x04034b50u); w.Write((ushort)20); w.Write((ushort)0x0800); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0x21);
                w.Write(crc); w.Write((uint)data.Length); w.Write((uint)data.Length); w.Write((ushort)name.Length); w.Write((ushort)0); w.Write(name); w.Write(data);
                cw.Write(0x02014b50u); cw.Write((ushort)20); cw.Write((ushort)20); cw.Write((ushort)0x0800); cw.Write((ushort)0); cw.Write((ushort)0); cw.Write((ushort)0x21);
                cw.Write(crc); cw.Write((uint)data.Length); cw.Write((uint)data.Length); cw.Write((ushort)name.Length); cw.Write((ushort)0); cw.Write((ushort)0);
                cw.Write((ushort)0); cw.Write((ushort)0); cw.Write(0u); cw.Write(offset); cw.Write(name);
            }
            uint cdOffset = (uint)s.Position; var cd = central.ToArray(); w.Write(cd);
            w.Write(0x06054b50u); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)files.Count); w.Write((ushort)files.Count); w.Write((uint)cd.Length); w.Write(cdOffset); w.Write((ushort)0);
            w.Flush();
        }
        static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in data) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1; }
            return ~crc;
        }

        // ---------- printing: the table drawn page by page ----------
        // Draws the header and as many rows as fit from row 'next'; returns true while rows remain.
        static bool DrawPage(Graphics g, Rectangle m, Table t, ref int next)
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 8f))
            using (var bold = new Font(font, FontStyle.Bold))
            {
                float total = Math.Max(1, t.Widths.Sum()); float scale = Math.Min(1f, m.Width / total);
                float rowH = font.GetHeight(g) + 4; float y = m.Top;
                var fmt = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center };
                Action<IList<string>, Font> drawRow = (cells, f) =>
                {
                    float x = m.Left;
                    for (int i = 0; i < cells.Count && i < t.Widths.Count; i++)
                    {
                        float w = t.Widths[i] * scale; var r = new RectangleF(x, y, w, rowH);
                        g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                        g.DrawString(cells[i] ?? "", f, Brushes.Black, new RectangleF(r.X + 2, r.Y, r.Width - 4, r.Height), fmt);
                        x += w;
                    }
                    y += rowH;
                };
                if (!string.IsNullOrEmpty(t.Title)) { g.DrawString(t.Title, bold, Brushes.Black, m.Left, y); y += rowH * 1.5f; }
                drawRow(t.Headers, bold);
                int first = next;
                while (next < t.Texts.Count && (y + rowH <= m.Bottom || next == first)) drawRow(t.Texts[next++], font);
                return next < t.Texts.Count;
            }
        }

        static PrintDocument MakeDocument(Table t)
        {
            var doc = new PrintDocument { DocumentName = string.IsNullOrEmpty(t.Title) ? "Grid" : t.Title };
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) => { e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds, t, ref next); };
            return doc;
        }

        static bool HasPrinter() { try { return PrinterSettings.InstalledPrinters.Count > 0; } catch (Exception) { return false; } }

        // With a printer: the standard preview dialog. Without one (the preview dialog cannot lay out pages then),
        // the pages are drawn into images (A4 at 100 dpi) shown in a scrolling window.
        public static void ShowPreview(Table t)
        {
            if (HasPrinter()) { new PrintPreviewDialog { Document = MakeDocument(t), Width = 900, Height = 700 }.Show(); return; }
            var form = new Form { Text = string.IsNullOrEmpty(t.Title) ? "Print Preview" : t.Title, Width = 900, Height = 700, StartPosition = FormStartPosition.CenterScreen };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.AppWorkspace };
            form.Controls.Add(panel);
            int next = 0, pages = 0; bool more = true;
            while (more && pages < 500)
            {
                var bmp = new Bitmap(827, 1169);
                using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); more = DrawPage(g, new Rectangle(60, 60, 707, 1049), t, ref next); }
                panel.Controls.Add(new PictureBox { Image = bmp, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
                pages++;
            }
            form.FormClosed += (s, e) => { foreach (Control c in panel.Controls) { var pb = c as PictureBox; if (pb != null && pb.Image != null) pb.Image.Dispose(); } };
            form.Show();
        }
        public static void Print(Table t)
        {
            if (!HasPrinter()) return;
            try { MakeDocument(t).Print(); } catch (InvalidPrinterException) { }
        }
    }
}
