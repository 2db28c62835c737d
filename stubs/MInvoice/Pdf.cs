// Stands in for the M-Invoice service's printed invoice (InvoiceApi78/PrintInvoice): draws an invoice's header,
// buyer, lines and totals into a PDF of A4 pages. One TrueType font (--font) is embedded whole as a CID font whose
// character ids are the text's Unicode code points (CIDToGIDMap from the font's cmap), so Vietnamese text shows
// and can be copied; the page contents are left uncompressed.
using System.Globalization;
using System.IO.Compression;
using System.Text;
using System.Text.Json.Nodes;

namespace MInvoiceStandIn
{
    public static class Pdf
    {
        const float Top = 800, Bottom = 50;
        static readonly NumberFormatInfo vn = new NumberFormatInfo { NumberGroupSeparator = ".", NumberDecimalSeparator = "," };

        public static byte[] Draw(string maDvcs, JsonObject h, List<JsonNode> lines, string fontPath)
        {
            var font = new TrueType(File.ReadAllBytes(fontPath));
            var pages = new List<StringBuilder> { new StringBuilder() };
            var used = new SortedSet<int>();
            float y = Top;
            void Text(float x, float size, string text, bool right = false)
            {
                text = (text ?? "").Normalize(NormalizationForm.FormC);
                var hex = new StringBuilder();
                foreach (char c in text)
                {
                    char ch = char.IsSurrogate(c) ? '?' : c;
                    used.Add(ch);
                    hex.Append(((int)ch).ToString("X4"));
                }
                if (right) x -= font.Width(text, size);
                pages[^1].AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0} Tf {1:0.##} {2:0.##} Td <{3}> Tj ET\n", size, x, y, hex);
            }
            void Next(float step)
            {
                y -= step;
                if (y < Bottom) { pages.Add(new StringBuilder()); y = Top; }
            }
            string S(string name) => Service.Str(h[name]);
            string Money(JsonNode n) => (Service.Num(n) ?? 0).ToString("#,##0.##", vn);

            DateTime.TryParse(S("tdlap"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime ngay);
            Text(160, 16, "HÓA ĐƠN GIÁ TRỊ GIA TĂNG"); Next(22);
            Text(40, 10, $"Ký hiệu: {S("khieu")}     Số: {S("shdon")}     Ngày {ngay:dd} tháng {ngay:MM} năm {ngay:yyyy}"); Next(14);
            Text(40, 10, "Mã tra cứu: " + S("sobaomat")); Next(20);
            // The seller appears here only as the unit code the token was issued for. The
            // service's printed VAT invoice shows the seller's name, tax code and address instead.
            Text(40, 10, "Đơn vị bán (mã đơn vị): " + maDvcs); Next(14);
            Text(40, 10, "Họ tên người mua hàng: " + S("tnmua")); Next(14);
            Text(40, 10, "Tên đơn vị: " + S("ten")); Next(14);
            Text(40, 10, "Mã số thuế: " + S("mst")); Next(14);
            Text(40, 10, "Địa chỉ: " + S("dchi")); Next(14);
            Text(40, 10, $"Hình thức thanh toán: {S("htttoan")}     Đồng tiền: {S("dvtte")}"); Next(22);
            Text(40, 9, "STT"); Text(62, 9, "Tên hàng hóa, dịch vụ"); Text(240, 9, "ĐVT"); Text(325, 9, "Số lượng", true);
            Text(395, 9, "Đơn giá", true); Text(465, 9, "Thành tiền", true); Text(505, 9, "Thuế", true); Text(555, 9, "Tiền thuế", true);
            Next(14);
            foreach (JsonNode l in lines)
            {
                int thue = (int)(Service.Num(l["ma_thue"]) ?? 0);
                Text(40, 9, Service.Str(l["stt_rec0"])); Text(62, 9, Service.Str(l["inv_itemName"])); Text(240, 9, Service.Str(l["inv_unitCode"]));
                Text(325, 9, Money(l["inv_quantity"]), true); Text(395, 9, Money(l["inv_unitPrice"]), true);
                Text(465, 9, Money(l["inv_TotalAmountWithoutVat"]), true); Text(505, 9, thue < 0 ? "KCT" : thue + "%", true);
                Text(555, 9, Money(l["inv_vatAmount"]), true);
                Next(13);
            }
            Next(8);
            Text(40, 10, "Cộng tiền hàng: " + Money(h["tgtcthue"])); Next(14);
            Text(40, 10, "Tiền thuế GTGT: " + Money(h["tgtthue"])); Next(14);
            Text(40, 11, "Tổng cộng tiền thanh toán: " + Money(h["tgtttbso"]));

            // objects: 1 catalog, 2 pages, 3 font, 4 CID font, 5 descriptor, 6 font file, 7 ToUnicode, 8 CIDToGIDMap,
            // then a page and its contents for each page
            var objs = new List<byte[]>();
            string kids = string.Join(" ", pages.Select((p, i) => (9 + 2 * i) + " 0 R"));
            objs.Add(Latin("<< /Type /Catalog /Pages 2 0 R >>"));
            objs.Add(Latin($"<< /Type /Pages /Kids [{kids}] /Count {pages.Count} >>"));
            objs.Add(Latin("<< /Type /Font /Subtype /Type0 /BaseFont /" + font.Name + " /Encoding /Identity-H /DescendantFonts [4 0 R] /ToUnicode 7 0 R >>"));
            string widths = string.Join(" ", used.Select(c => $"{c} [{font.Advance(font.Glyph(c)) * 1000 / font.UnitsPerEm}]"));
            objs.Add(Latin($"<< /Type /Font /Subtype /CIDFontType2 /BaseFont /{font.Name} /CIDSystemInfo << /Registry (Adobe) /Ordering (Identity) /Supplement 0 >> /FontDescriptor 5 0 R /DW 1000 /W [{widths}] /CIDToGIDMap 8 0 R >>"));
            objs.Add(Latin($"<< /Type /FontDescriptor /FontName /{font.Name} /Flags 32 /FontBBox [{font.Scaled(font.XMin)} {font.Scaled(font.YMin)} {font.Scaled(font.XMax)} {font.Scaled(font.YMax)}] /ItalicAngle 0 /Ascent {font.Scaled(font.Ascent)} /Descent {font.Scaled(font.Descent)} /CapHeight {font.Scaled(font.Ascent)} /StemV 80 /FontFile2 6 0 R >>"));
            objs.Add(Stream($"/Length1 {font.Data.Length}", font.Data, true));
            var cmap = new StringBuilder("/CIDInit /ProcSet findresource begin 12 dict begin begincmap\n/CIDSystemInfo << /Registry (Adobe) /Ordering (UCS) /Supplement 0 >> def\n/CMapName /Adobe-Identity-UCS def /CMapType 2 def\n1 begincodespacerange <0000> <FFFF> endcodespacerange\n");
            foreach (var chunk in used.Chunk(100))
            {
                cmap.Append(chunk.Length).Append(" beginbfchar\n");
                foreach (int c in chunk) cmap.Append($"<{c:X4}> <{c:X4}>\n");
                cmap.Append("endbfchar\n");
            }
            cmap.Append("endcmap CMapName currentdict /CMap defineresource pop end end");
            objs.Add(Stream("", Latin(cmap.ToString()), false));
            var map = new byte[2 * (used.Max + 1)];
            foreach (int c in used) { int g = font.Glyph(c); map[2 * c] = (byte)(g >> 8); map[2 * c + 1] = (byte)g; }
            objs.Add(Stream("", map, true));
            for (int i = 0; i < pages.Count; i++)
            {
                objs.Add(Latin($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {10 + 2 * i} 0 R >>"));
                objs.Add(Stream("", Latin(pages[i].ToString()), false));
            }

            var pdf = new MemoryStream();
            var offsets = new List<long>();
            pdf.Write(Latin("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n"));
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(pdf.Position);
                pdf.Write(Latin($"{i + 1} 0 obj\n"));
                pdf.Write(objs[i]);
                pdf.Write(Latin("\nendobj\n"));
            }
            long xref = pdf.Position;
            var tail = new StringBuilder($"xref\n0 {objs.Count + 1}\n0000000000 65535 f \n");
            foreach (long o in offsets) tail.Append($"{o:D10} 00000 n \n");
            tail.Append($"trailer\n<< /Size {objs.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            pdf.Write(Latin(tail.ToString()));
            return pdf.ToArray();
        }

        static byte[] Latin(string s) => Encoding.Latin1.GetBytes(s);

        static byte[] Stream(string dict, byte[] data, bool deflate)
        {
            if (deflate)
            {
                var z = new MemoryStream();
                using (var zs = new ZLibStream(z, CompressionLevel.Optimal)) zs.Write(data);
                data = z.ToArray();
            }
            var s = new MemoryStream();
            s.Write(Latin($"<< /Length {data.Length} {(deflate ? "/Filter /FlateDecode " : "")}{dict} >>\nstream\n"));
            s.Write(data);
            s.Write(Latin("\nendstream"));
            return s.ToArray();
        }
    }

    /// <summary>What the PDF needs of a TrueType font: its name, metrics, advance widths and cmap (format 4).</summary>
    public class TrueType
    {
        public readonly byte[] Data;
        readonly Dictionary<string, int> tables = new Dictionary<string, int>();
        public readonly int UnitsPerEm, XMin, YMin, XMax, YMax, Ascent, Descent;
        readonly int hMetrics, cmap4;

        public TrueType(byte[] data)
        {
            Data = data;
            for (int i = 0; i < U16(4); i++)
                tables[Encoding.ASCII.GetString(data, 12 + 16 * i, 4)] = (int)U32(12 + 16 * i + 8);
            int head = tables["head"], hhea = tables["hhea"], cmap = tables["cmap"];
            UnitsPerEm = U16(head + 18);
            XMin = S16(head + 36); YMin = S16(head + 38); XMax = S16(head + 40); YMax = S16(head + 42);
            Ascent = S16(hhea + 4); Descent = S16(hhea + 6); hMetrics = U16(hhea + 34);
            for (int i = 0; i < U16(cmap + 2); i++)
            {
                int platform = U16(cmap + 4 + 8 * i), sub = cmap + (int)U32(cmap + 4 + 8 * i + 4);
                if ((platform == 3 || platform == 0) && U16(sub) == 4) { cmap4 = sub; break; }
            }
        }

        public string Name => NameOf();

        string NameOf()
        {
            // the PostScript name (name id 6) of the naming table, else a fixed one
            if (!tables.TryGetValue("name", out int t)) return "EmbeddedFont";
            int strings = t + U16(t + 4);
            for (int i = 0; i < U16(t + 2); i++)
            {
                int r = t + 6 + 12 * i;
                if (U16(r + 6) != 6) continue;
                string s = U16(r) == 3 ? Encoding.BigEndianUnicode.GetString(Data, strings + U16(r + 10), U16(r + 8))
                                       : Encoding.ASCII.GetString(Data, strings + U16(r + 10), U16(r + 8));
                return new string(s.Where(char.IsLetterOrDigit).ToArray());
            }
            return "EmbeddedFont";
        }

        public int Glyph(int c)
        {
            int segX2 = U16(cmap4 + 6), ends = cmap4 + 14, starts = ends + segX2 + 2, deltas = starts + segX2, ranges = deltas + segX2;
            for (int i = 0; i < segX2; i += 2)
            {
                if (c > U16(ends + i)) continue;
                int start = U16(starts + i);
                if (c < start) return 0;
                int ro = U16(ranges + i);
                if (ro == 0) return (c + S16(deltas + i)) & 0xFFFF;
                int g = U16(ranges + i + ro + 2 * (c - start));
                return g == 0 ? 0 : (g + S16(deltas + i)) & 0xFFFF;
            }
            return 0;
        }

        public int Advance(int glyph) => U16(tables["hmtx"] + 4 * Math.Min(glyph, hMetrics - 1));

        public int Scaled(int v) => v * 1000 / UnitsPerEm;

        public float Width(string text, float size) => text.Sum(c => Advance(Glyph(c))) * size / UnitsPerEm;

        int U16(int o) => (Data[o] << 8) | Data[o + 1];
        int S16(int o) => (short)U16(o);
        uint U32(int o) => (uint)((Data[o] << 24) | (Data[o + 1] << 16) | (Data[o + 2] << 8) | Data[o + 3]);
    }
}
