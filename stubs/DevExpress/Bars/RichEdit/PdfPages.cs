// Stand-in for DevExpress XtraRichEdit (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace DevExpress.XtraRichEdit
{
    // Writes JPEG page images as a minimal PDF.
    internal static partial class PdfPages
    {
        public static void Write(Stream stream, System.Collections.Generic.List<byte[]> jpegs, int w, int h, int dpi)
        {
            var latin = Encoding.GetEncoding(28591);
            var offsets = new System.Collections.Generic.List<long>();
            Action<string> write = t => { byte[] b = latin.GetBytes(t); stream.Write(b, 0, b.Length); };
            long start = stream.Position;
            write("%PDF-1.4\n");
            int n = jpegs.Count;
            float pw = w * 72f / dpi, ph = h * 72f / dpi;
            string pw_ = pw.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture), ph_ = ph.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
            // 1 catalog, 2 pages, then per page: page, image, contents
            offsets.Add(stream.Position - start); write("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
            var kids = new StringBuilder();
            for (int i = 0; i < n; i++) kids.Append(3 + i * 3).Append(" 0 R ");
            offsets.Add(stream.Position - start); write("2 0 obj << /Type /Pages /Kids [" + kids + "] /Count " + n + " >> endobj\n");
            for (int i = 0; i < n; i++)
            {
                int pid = 3 + i * 3;
                offsets.Add(stream.Position - start);
                write(pid + " 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pw_ + " " + ph_ + "] /Resources << /XObject << /Im0 " + (pid + 1) + " 0 R >> >> /Contents " + (pid + 2) + " 0 R >> endobj\n");
                offsets.Add(stream.Position - start);
                write((pid + 1) + " 0 obj << /Type /XObject /Subtype /Image /Width " + w + " /Height " + h + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpegs[i].Length + " >>\nstream\n");
                stream.Write(jpegs[i], 0, jpegs[i].Length);
                write("\nendstream endobj\n");
                string content = "q " + pw_ + " 0 0 " + ph_ + " 0 0 cm /Im0 Do Q";
                offsets.Add(stream.Position - start);
                write((pid + 2) + " 0 obj << /Length " + content.Length + " >>\nstream\n" + content + "\nendstream endobj\n");
            }
            long xref = stream.Position - start;
            var sb = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) sb.Append(o.ToString("0000000000")).Append(" 00000 n \n");
            sb.Append("trailer << /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            write(sb.ToString());
        }
    }
}
