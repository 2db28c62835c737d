// Stand-in for DevExpress XtraPrinting Excel export (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.Native
{
    // Writes the document's texts as spreadsheet cells: one row per distinct text top, one column per distinct
    // text left, pages one under the other.
    internal static partial class SpreadsheetDocumentWriter
    {
        sealed class Cell { public int Row, Col; public string Text; }

        static List<Cell> Grid(PrintedDocument doc, out float[] colLefts)
        {
            var texts = new List<Tuple<float, float, string>>();
            float yBase = 0;
            foreach (var p in doc.Pages)
            {
                foreach (var it in p.Items)
                    if (it.Kind == PrintedItemKind.Box && !string.IsNullOrEmpty(it.Text) && it.Bounds.Width > 0 && it.Bounds.Height > 0)
                        texts.Add(Tuple.Create((float)Math.Round(it.Bounds.Left / 4f) * 4f, (float)Math.Round((yBase + it.Bounds.Top) / 4f) * 4f, it.Text));
                yBase += p.Height;
            }
            colLefts = texts.Select(t => t.Item1).Distinct().OrderBy(x => x).ToArray();
            var rows = texts.Select(t => t.Item2).Distinct().OrderBy(y => y).ToList();
            var colIndex = new Dictionary<float, int>(); for (int i = 0; i < colLefts.Length; i++) colIndex[colLefts[i]] = i;
            var rowIndex = new Dictionary<float, int>(); for (int i = 0; i < rows.Count; i++) rowIndex[rows[i]] = i;
            var cells = new Dictionary<long, Cell>();
            foreach (var t in texts)
            {
                int r = rowIndex[t.Item2], c = colIndex[t.Item1];
                long key = (long)r * 100000 + c;
                Cell cell;
                if (cells.TryGetValue(key, out cell)) cell.Text += " " + t.Item3;
                else cells[key] = new Cell { Row = r, Col = c, Text = t.Item3 };
            }
            return cells.Values.OrderBy(c => c.Row).ThenBy(c => c.Col).ToList();
        }

        static readonly Regex Number = new Regex(@"^-?(0|[1-9]\d*)(\.\d+)?$");

        static string ColName(int c) { string s = ""; c++; while (c > 0) { int m = (c - 1) % 26; s = (char)('A' + m) + s; c = (c - 1) / 26; } return s; }
        static string X(string s) { return SecurityElement.Escape(Regex.Replace(s ?? "", @"[\x00-\x08\x0B\x0C\x0E-\x1F]", "")); }

        /// <summary>
        /// This stub writes only cell text, with no styles, fonts, borders, colours or merged
        /// cells, unlike DevExpress, whose XLSX export carries the printed items' formatting into
        /// the sheet.
        /// </summary>
        public static void WriteXlsx(PrintedDocument doc, Stream output)
        {
            float[] cols;
            var cells = Grid(doc, out cols);
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                Action<string, string> add = (name, text) =>
                {
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text);
                };
                add("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                add("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                add("xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                add("xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
                if (cols.Length > 0)
                {
                    sb.Append("<cols>");
                    for (int i = 0; i < cols.Length; i++)
                    {
                        float w = i + 1 < cols.Length ? cols[i + 1] - cols[i] : 100f;
                        sb.Append("<col min=\"" + (i + 1) + "\" max=\"" + (i + 1) + "\" width=\"" + Math.Max(2, Math.Round(w / 7.0, 1)).ToString(CultureInfo.InvariantCulture) + "\" customWidth=\"1\"/>");
                    }
                    sb.Append("</cols>");
                }
                sb.Append("<sheetData>");
                foreach (var row in cells.GroupBy(c => c.Row))
                {
                    sb.Append("<row r=\"" + (row.Key + 1) + "\">");
                    foreach (var c in row)
                    {
                        string r = ColName(c.Col) + (c.Row + 1);
                        if (Number.IsMatch(c.Text)) sb.Append("<c r=\"" + r + "\"><v>" + c.Text + "</v></c>");
                        else sb.Append("<c r=\"" + r + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + X(c.Text) + "</t></is></c>");
                    }
                    sb.Append("</row>");
                }
                sb.Append("</sheetData></worksheet>");
                add("xl/worksheets/sheet1.xml", sb.ToString());
            }
            ms.Position = 0;
            ms.CopyTo(output);
        }

        // .xls: an Excel 2003 XML workbook (Excel and LibreOffice open it under the .xls name).
        public static void WriteXml2003(PrintedDocument doc, Stream output)
        {
            float[] cols;
            var cells = Grid(doc, out cols);
            // This stub writes the XML Spreadsheet 2003 text format for .xls, unlike DevExpress,
            // whose XLS export writes the binary Excel workbook format.
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet\"><Table>");
            for (int i = 0; i < cols.Length; i++)
            {
                float w = i + 1 < cols.Length ? cols[i + 1] - cols[i] : 100f;
                sb.Append("<Column ss:Width=\"" + Math.Max(10, Math.Round(w * 0.72)).ToString(CultureInfo.InvariantCulture) + "\"/>");
            }
            foreach (var row in cells.GroupBy(c => c.Row))
            {
                sb.Append("<Row ss:Index=\"" + (row.Key + 1) + "\">");
                foreach (var c in row)
                    sb.Append("<Cell ss:Index=\"" + (c.Col + 1) + "\"><Data ss:Type=\"" + (Number.IsMatch(c.Text) ? "Number" : "String") + "\">" + X(c.Text) + "</Data></Cell>");
                sb.Append("</Row>");
            }
            sb.Append("</Table></Worksheet></Workbook>");
            var b = new UTF8Encoding(false).GetBytes(sb.ToString());
            output.Write(b, 0, b.Length);
        }
    }
}
