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
    public partial class RichEditDocumentServer : IDisposable
    {
        public RichEditDocumentServer() { Document = new Document(); }

        public Document Document { get; private set; }
        public string Text { get { return Document.Text; } set { Document.Text = value ?? ""; } }

        /// <summary>
        /// Only .docx, .docm, .dotx, .rtf and .txt are read, and only as plain text, unlike
        /// DevExpress, whose server also loads formats such as .doc, .html and .odt and keeps the
        /// formatting.
        /// </summary>
        public bool LoadDocument(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            try
            {
                if (ext == ".docx" || ext == ".docm" || ext == ".dotx") Document.Text = ReadDocx(path);
                else if (ext == ".rtf") Document.Text = ReadRtf(File.ReadAllText(path, Encoding.Default));
                else if (ext == ".txt") Document.Text = File.ReadAllText(path);
                else { Document.Text = ""; return false; }
                return true;
            }
            catch (Exception)
            {
                Document.Text = "";
                return false;
            }
        }

        static string ReadDocx(string path)
        {
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                if (entry == null) return "";
                var doc = new XmlDocument();
                using (Stream s = entry.Open()) doc.Load(s);
                var ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
                var sb = new StringBuilder();
                foreach (XmlNode p in doc.SelectNodes("//w:body//w:p", ns))
                {
                    foreach (XmlNode n in p.SelectNodes(".//w:t|.//w:tab|.//w:br", ns))
                        sb.Append(n.LocalName == "t" ? n.InnerText : n.LocalName == "tab" ? "\t" : "\n");
                    sb.Append('\n');
                }
                return sb.ToString().TrimEnd('\n');
            }
        }

        static string ReadRtf(string rtf)
        {
            string s = Regex.Replace(rtf, @"\\u(-?\d+)\??", m => ((char)(short)int.Parse(m.Groups[1].Value)).ToString());
            s = Regex.Replace(s, @"\\'([0-9a-fA-F]{2})", m => Encoding.Default.GetString(new[] { Convert.ToByte(m.Groups[1].Value, 16) }));
            s = Regex.Replace(s, @"\{\\\*[^{}]*\}|\{\\(fonttbl|colortbl|stylesheet|info)[^{}]*(\{[^{}]*\}[^{}]*)*\}", "");
            s = Regex.Replace(s, @"\\(par|line)\b ?", "\n");
            s = Regex.Replace(s, @"\\tab\b ?", "\t");
            s = Regex.Replace(s, @"\\[a-zA-Z]+-?\d* ?|[{}]", "");
            return s.Trim();
        }

        // Draws the text on A4 pages (150 dpi) and writes them as a PDF of JPEG pages.
        public void ExportToPdf(string path)
        {
            using (var fs = File.Create(path)) ExportToPdf(fs);
        }

        /// <summary>
        /// Each page is drawn as a JPEG image, so the PDF holds no selectable text, unlike
        /// DevExpress, which lays out the document's real text and formatting.
        /// </summary>
        public void ExportToPdf(Stream stream)
        {
            const int W = 1240, H = 1754, M = 110;
            var pages = new System.Collections.Generic.List<byte[]>();
            using (var font = new Font("Arial", 11f))
            using (var fmt = new StringFormat(StringFormat.GenericTypographic) { Trimming = StringTrimming.Word })
            {
                string rest = Document.Text ?? "";
                do
                {
                    using (var bmp = new Bitmap(W, H))
                    {
                        bmp.SetResolution(150, 150);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.White);
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            var box = new RectangleF(M, M, W - 2 * M, H - 2 * M);
                            int chars, lines;
                            g.MeasureString(rest, font, box.Size, fmt, out chars, out lines);
                            if (chars <= 0) chars = Math.Min(rest.Length, 1);
                            g.DrawString(rest.Substring(0, chars), font, Brushes.Black, box, fmt);
                            rest = rest.Substring(chars);
                        }
                        var ms = new MemoryStream();
                        bmp.Save(ms, ImageFormat.Jpeg);
                        pages.Add(ms.ToArray());
                    }
                } while (rest.Trim().Length > 0);
            }
            PdfPages.Write(stream, pages, W, H, 150);
        }

        /// <summary>
        /// Frees nothing in this stub, unlike DevExpress, whose server releases its document model
        /// here.
        /// </summary>
        public void Dispose() { }
    }
}
