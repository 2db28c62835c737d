// Stand-in for DevExpress XtraPrinting PDF export (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace DevExpress.XtraReports.Native
{
    // Writes a PDF file: each page is drawn to a 150 dpi bitmap and embedded as a JPEG image filling the page.
    internal static partial class PdfDocumentWriter
    {
        /// <summary>
        /// Each page becomes one JPEG picture, so the PDF has no selectable text or vector shapes;
        /// the library's PDF export writes text and graphics as real PDF content.
        /// </summary>
        const float Dpi = 150f;

        /// <summary>
        /// No export options are taken, so the JPEG quality of 90 and the 150 dpi resolution cannot
        /// be changed, unlike the library's configurable PDF export.
        /// </summary>
        public static void Write(PrintedDocument doc, Stream output)
        {
            var pages = doc.Pages.Count > 0 ? doc.Pages : new List<PrintedPage> { new PrintedPage(827, 1169) };
            var offsets = new List<long>();
            var ms = new MemoryStream();
            Action<string> w = s => { var b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); };
            Action begin = () => { offsets.Add(ms.Position); w(offsets.Count + " 0 obj\n"); };
            w("%PDF-1.4\n%\xE2\xE3\xCF\xD3\n");
            int n = pages.Count;
            // objects: 1 catalog, 2 pages, then 3 per page: page, content, image
            begin(); w("<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            begin();
            var kids = new StringBuilder();
            for (int i = 0; i < n; i++) kids.Append(3 + i * 3).Append(" 0 R ");
            w("<< /Type /Pages /Count " + n + " /Kids [" + kids + "] >>\nendobj\n");
            for (int i = 0; i < n; i++)
            {
                var p = pages[i];
                string pw = F(p.Width * 0.72f), ph = F(p.Height * 0.72f);
                int pageObj = 3 + i * 3, contentObj = pageObj + 1, imageObj = pageObj + 2;
                begin();
                w("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pw + " " + ph + "] /Resources << /XObject << /Im0 " + imageObj + " 0 R >> >> /Contents " + contentObj + " 0 R >>\nendobj\n");
                string content = "q " + pw + " 0 0 " + ph + " 0 0 cm /Im0 Do Q\n";
                begin(); w("<< /Length " + content.Length + " >>\nstream\n" + content + "endstream\nendobj\n");
                byte[] jpeg; int iw, ih;
                using (var bmp = DocumentPainter.RenderBitmap(p, Dpi))
                {
                    iw = bmp.Width; ih = bmp.Height;
                    jpeg = Jpeg(bmp);
                }
                begin();
                w("<< /Type /XObject /Subtype /Image /Width " + iw + " /Height " + ih + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
                ms.Write(jpeg, 0, jpeg.Length);
                w("\nendstream\nendobj\n");
            }
            long xref = ms.Position;
            w("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) w(o.ToString("D10") + " 00000 n \n");
            w("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            ms.Position = 0;
            ms.CopyTo(output);
        }

        static string F(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

        static byte[] Jpeg(Bitmap bmp)
        {
            using (var ms = new MemoryStream())
            {
                ImageCodecInfo codec = null;
                foreach (var c in ImageCodecInfo.GetImageEncoders()) if (c.FormatID == ImageFormat.Jpeg.Guid) codec = c;
                if (codec != null)
                {
                    using (var ps = new EncoderParameters(1))
                    {
                        ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                        bmp.Save(ms, codec, ps);
                    }
                }
                else bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        // All pages one under the other in a single image.
        public static void WriteImage(PrintedDocument doc, Stream output, ImageFormat format)
        {
            const float dpi = 96f;
            var bitmaps = new List<Bitmap>();
            try
            {
                foreach (var p in doc.Pages) bitmaps.Add(DocumentPainter.RenderBitmap(p, dpi));
                int w = 1, h = 0;
                foreach (var b in bitmaps) { w = Math.Max(w, b.Width); h += b.Height; }
                using (var all = new Bitmap(w, Math.Max(1, h)))
                {
                    using (var g = Graphics.FromImage(all))
                    {
                        g.Clear(Color.White);
                        int y = 0;
                        foreach (var b in bitmaps) { g.DrawImageUnscaled(b, 0, y); y += b.Height; }
                    }
                    all.Save(output, format);
                }
            }
            finally { foreach (var b in bitmaps) b.Dispose(); }
        }
    }
}
