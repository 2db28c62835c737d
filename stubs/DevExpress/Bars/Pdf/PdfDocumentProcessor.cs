// Stand-in for DevExpress Pdf (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Pdf
{
    // Loads PDF files and joins their pages into one file (classic cross-reference PDFs:
    // objects are copied with new numbers and the pages put under one new page tree).
    public partial class PdfDocumentProcessor : IDisposable
    {
        /// <summary>
        /// This stub finds objects by scanning the text for "n g obj … endobj", drops generation
        /// numbers and writes an uncompressed file. As a result, objects held in compressed object
        /// streams are not seen, whereas DevExpress Pdf reads such files.
        /// </summary>
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        static readonly Regex ObjRx = new Regex(@"(\d+)\s+(\d+)\s+obj\b(.*?)\bendobj", RegexOptions.Singleline);
        static readonly Regex RefRx = new Regex(@"(\d+)\s+(\d+)\s+R\b");
        readonly List<string> objects = new List<string>();
        readonly List<int> pages = new List<int>();
        string outputPath;

        public void LoadDocument(string path)
        {
            objects.Clear(); pages.Clear(); outputPath = null;
            Append(File.ReadAllBytes(path));
        }

        public void LoadDocument(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            objects.Clear(); pages.Clear(); outputPath = null;
            Append(ms.ToArray());
        }

        // Starts a new, empty document written to the path when closed.
        public void CreateEmptyDocument(string path) { objects.Clear(); pages.Clear(); outputPath = path; }
        public void CreateEmptyDocument() { CreateEmptyDocument((string)null); }

        public void AppendDocument(string path) { Append(File.ReadAllBytes(path)); }


        public void SaveDocument(string path) { File.WriteAllBytes(path, Build()); }

        public void CloseDocument()
        {
            if (outputPath != null) SaveDocument(outputPath);
            outputPath = null;
        }

        public void Dispose() { CloseDocument(); }

        void Append(byte[] data)
        {
            string s = Latin1.GetString(data);
            if (!s.StartsWith("%PDF-")) throw new InvalidDataException("Not a PDF file.");
            var src = new Dictionary<int, string>();
            foreach (Match m in ObjRx.Matches(s)) src[int.Parse(m.Groups[1].Value)] = m.Groups[3].Value;
            Match root = Regex.Match(s, @"/Root\s+(\d+)\s+\d+\s+R");
            if (!root.Success || !src.ContainsKey(int.Parse(root.Groups[1].Value))) throw new InvalidDataException("The PDF has no readable catalog.");
            Match pagesRef = Regex.Match(src[int.Parse(root.Groups[1].Value)], @"/Pages\s+(\d+)\s+\d+\s+R");
            if (!pagesRef.Success) throw new InvalidDataException("The PDF has no page tree.");

            int offset = objects.Count;
            var found = new List<int>();
            CollectPages(src, int.Parse(pagesRef.Groups[1].Value), new Dictionary<string, string>(), found, 0);
            int maxId = 0;
            foreach (int id in src.Keys) maxId = Math.Max(maxId, id);
            for (int id = 1; id <= maxId; id++)
            {
                string body = src.ContainsKey(id) ? src[id] : " null ";
                objects.Add(RefRx.Replace(body, m => (int.Parse(m.Groups[1].Value) + offset) + " 0 R"));
            }
            foreach (int p in found) pages.Add(p + offset);
        }

        // Walks the page tree, copying inherited page attributes onto each page.
        static void CollectPages(Dictionary<int, string> src, int id, Dictionary<string, string> inherited, List<int> found, int depth)
        {
            string body;
            if (depth > 64 || !src.TryGetValue(id, out body)) return;
            var inh = new Dictionary<string, string>(inherited);
            foreach (string key in new[] { "MediaBox", "Resources", "Rotate", "CropBox" })
            {
                string v = DictValue(body, key);
                if (v != null) inh[key] = v;
            }
            if (Regex.IsMatch(body, @"/Type\s*/Pages\b"))
            {
                Match kids = Regex.Match(body, @"/Kids\s*\[(.*?)\]", RegexOptions.Singleline);
                if (kids.Success) foreach (Match k in RefRx.Matches(kids.Groups[1].Value)) CollectPages(src, int.Parse(k.Groups[1].Value), inh, found, depth + 1);
                return;
            }
            int open = body.IndexOf("<<", StringComparison.Ordinal);
            if (open < 0) return;
            var add = new StringBuilder();
            foreach (var kv in inh) if (DictValue(body, kv.Key) == null) add.Append(" /").Append(kv.Key).Append(' ').Append(kv.Value);
            src[id] = body.Insert(open + 2, add.ToString());
            found.Add(id);
        }

        // The raw value of a key at the top level of the object's dictionary (a reference, array, dictionary or simple value).
        static string DictValue(string body, string key)
        {
            Match m = Regex.Match(body, "/" + key + @"(?![A-Za-z])\s*");
            if (!m.Success) return null;
            int i = m.Index + m.Length;
            if (i >= body.Length) return null;
            Match r = RefRx.Match(body, i);
            if (r.Success && r.Index == i) return r.Value;
            char c = body[i];
            if (c == '[' || (c == '<' && i + 1 < body.Length && body[i + 1] == '<'))
            {
                string open = c == '[' ? "[" : "<<", close = c == '[' ? "]" : ">>";
                int level = 0;
                for (int j = i; j < body.Length; j++)
                {
                    if (string.CompareOrdinal(body, j, open, 0, open.Length) == 0) { level++; j += open.Length - 1; }
                    else if (string.CompareOrdinal(body, j, close, 0, close.Length) == 0) { level--; j += close.Length - 1; if (level == 0) return body.Substring(i, j + 1 - i); }
                }
                return null;
            }
            Match simple = Regex.Match(body.Substring(i), @"^[^\s/\]>]+");
            return simple.Success ? simple.Value : null;
        }

        byte[] Build()
        {
            int pagesId = objects.Count + 1, catalogId = objects.Count + 2;
            var all = new List<string>(objects);
            var kids = new StringBuilder();
            foreach (int p in pages)
            {
                string body = all[p - 1];
                body = Regex.IsMatch(body, @"/Parent\s+\d+\s+\d+\s+R")
                    ? Regex.Replace(body, @"/Parent\s+\d+\s+\d+\s+R", "/Parent " + pagesId + " 0 R")
                    : body.Insert(body.IndexOf("<<", StringComparison.Ordinal) + 2, " /Parent " + pagesId + " 0 R");
                all[p - 1] = body;
                kids.Append(p).Append(" 0 R ");
            }
            all.Add(" << /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >> ");
            all.Add(" << /Type /Catalog /Pages " + pagesId + " 0 R >> ");
            var ms = new MemoryStream();
            Action<string> write = t => { byte[] b = Latin1.GetBytes(t); ms.Write(b, 0, b.Length); };
            write("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var offsets = new long[all.Count];
            for (int i = 0; i < all.Count; i++)
            {
                offsets[i] = ms.Position;
                write((i + 1) + " 0 obj" + all[i] + "endobj\n");
            }
            long xref = ms.Position;
            var sb = new StringBuilder();
            sb.Append("xref\n0 ").Append(all.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long o in offsets) sb.Append(o.ToString("0000000000")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(all.Count + 1).Append(" /Root ").Append(catalogId).Append(" 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            write(sb.ToString());
            return ms.ToArray();
        }
    }
}
