// Stands in for PDFsharp (GDI+ build), namespace PdfSharp.Pdf: PdfDocument (Pages.Add, Save,
// Close) and PdfPage (Width, Height), as GeneralLibs/src/GeneralLibs/CaptureForm.cs calls them.
// Save writes a real PDF 1.4 file with each drawn image embedded as JPEG (DCTDecode).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using PdfSharp.Drawing;

namespace PdfSharp.Pdf
{
    /// <summary>One page; sizes are in points (1/72 inch). A new page is A4 portrait.</summary>
    public class PdfPage
    {
        internal class PlacedImage
        {
            public XImage Image;
            public double X, Y, Width, Height;
        }

        internal readonly List<PlacedImage> Images = new List<PlacedImage>();

        public double Width { get; set; } = 595;
        public double Height { get; set; } = 842;
    }

    /// <summary>The pages of a document.</summary>
    public class PdfPages : IEnumerable<PdfPage>
    {
        private readonly List<PdfPage> _pages = new List<PdfPage>();

        public PdfPage Add(PdfPage page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            _pages.Add(page);
            return page;
        }

        /// <summary>
        /// Count is internal in this stub, whereas PDFsharp's PdfPages.Count is public, so code
        /// outside this assembly cannot read the page count here.
        /// </summary>
        internal int Count { get { return _pages.Count; } }

        public IEnumerator<PdfPage> GetEnumerator() { return _pages.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return _pages.GetEnumerator(); }
    }

    /// <summary>A PDF document built in memory and written by Save.</summary>
    public class PdfDocument
    {
        public PdfDocument()
        {
            Pages = new PdfPages();
        }

        public PdfPages Pages { get; private set; }

        public void Save(string path)
        {
            if (Pages.Count == 0) throw new InvalidOperationException("Cannot save a PDF document with no pages.");
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                Write(fs);
        }

        public void Close() { }

        private static string N(double v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

        private void Write(Stream output)
        {
            var offsets = new List<long>();
            var body = new MemoryStream();
            Action<string> text = s => { byte[] b = Encoding.ASCII.GetBytes(s); body.Write(b, 0, b.Length); };
            // Object numbers: 1 catalog, 2 page tree, then per page: page, content, images.
            int next = 3;
            var pageIds = new List<int>();
            var plan = new List<Tuple<int, int, List<int>>>();
            foreach (PdfPage page in Pages)
            {
                int pageId = next++;
                int contentId = next++;
                var imageIds = new List<int>();
                foreach (var unused in page.Images) imageIds.Add(next++);
                pageIds.Add(pageId);
                plan.Add(Tuple.Create(pageId, contentId, imageIds));
            }
            var objects = new SortedDictionary<int, byte[]>();
            Func<string, byte[]> ascii = s => Encoding.ASCII.GetBytes(s);
            objects[1] = ascii("<< /Type /Catalog /Pages 2 0 R >>");
            var kids = new StringBuilder();
            foreach (int id in pageIds) kids.Append(id).Append(" 0 R ");
            objects[2] = ascii("<< /Type /Pages /Kids [" + kids + "] /Count " + pageIds.Count + " >>");
            int pi = 0;
            foreach (PdfPage page in Pages)
            {
                var p = plan[pi++];
                var res = new StringBuilder();
                var content = new StringBuilder();
                for (int i = 0; i < page.Images.Count; i++)
                {
                    PdfPage.PlacedImage im = page.Images[i];
                    res.Append("/Im").Append(i).Append(' ').Append(p.Item3[i]).Append(" 0 R ");
                    // PDF's origin is bottom-left; the caller's y runs down from the top.
                    content.Append("q ").Append(N(im.Width)).Append(" 0 0 ").Append(N(im.Height)).Append(' ')
                        .Append(N(im.X)).Append(' ').Append(N(page.Height - im.Y - im.Height)).Append(" cm /Im").Append(i).Append(" Do Q\n");
                    byte[] jpeg = im.Image.Jpeg;
                    var imgObj = new MemoryStream();
                    // Each placed image is written as a JPEG with DCTDecode, even one made from a
                    // lossless bitmap; PDFsharp stores non-JPEG images losslessly with
                    // FlateDecode, so captured screens can show JPEG artifacts in this stub's
                    // output.
                    byte[] head = ascii("<< /Type /XObject /Subtype /Image /Width " + im.Image.PixelWidth + " /Height " + im.Image.PixelHeight
                        + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
                    imgObj.Write(head, 0, head.Length);
                    imgObj.Write(jpeg, 0, jpeg.Length);
                    byte[] tail = ascii("\nendstream");
                    imgObj.Write(tail, 0, tail.Length);
                    objects[p.Item3[i]] = imgObj.ToArray();
                }
                objects[p.Item1] = ascii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(page.Width) + " " + N(page.Height) + "] /Resources << /XObject << "
                    + res + ">> >> /Contents " + p.Item2 + " 0 R >>");
                string c = content.ToString();
                objects[p.Item2] = ascii("<< /Length " + c.Length + " >>\nstream\n" + c + "endstream");
            }
            text("%PDF-1.4\n");
            body.Write(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' }, 0, 6);
            foreach (var kv in objects)
            {
                offsets.Add(body.Position);
                text(kv.Key + " 0 obj\n");
                body.Write(kv.Value, 0, kv.Value.Length);
                text("\nendobj\n");
            }
            long xref = body.Position;
            text("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) text(o.ToString("0000000000") + " 00000 n \n");
            text("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            body.Position = 0;
            body.CopyTo(output);
        }
    }
}
