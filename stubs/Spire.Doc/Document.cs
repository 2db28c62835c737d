// Stands in for Spire.Doc (Spire.Doc.Document, FileFormat), as the clinic result-form generators in
// ListForms/_raldeDor and ClinicManagement call it: open a Word template, replace its
// [PLACEHOLDER] texts, read its text, save it as .doc/.docx/.pdf. The document is edited as .docx
// through NPOI XWPF; .doc/.rtf templates are converted to .docx on load, and saving as .doc or PDF
// is converted back, by LibreOffice (soffice --headless, Debian package libreoffice-writer-nogui).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using NPOI.XWPF.UserModel;

namespace Spire.Doc
{
    public enum FileFormat
    {
        Doc = 0,
        Docx = 2,
        Rtf = 7,
        PDF = 21
    }

    /// <summary>A Word document held in memory.</summary>
    public class Document
    {
        private XWPFDocument _doc;

        public Document()
        {
            _doc = new XWPFDocument();
        }

        /// <summary>Opens a .docx, or a .doc/.rtf converted to .docx by LibreOffice.</summary>
        public void LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("File not found.", fileName);
            byte[] data = File.ReadAllBytes(fileName);
            bool zip = data.Length > 4 && data[0] == (byte)'P' && data[1] == (byte)'K';
            // A file that does not start with the ZIP signature "PK" is taken as .doc or .rtf and
            // sent through LibreOffice before NPOI reads it, so a damaged or non-Word file fails
            // inside soffice with an IOException rather than in a Spire.Doc loader.
            if (!zip) data = Office.Convert(fileName, "docx");
            using (var ms = new MemoryStream(data))
                _doc = new XWPFDocument(ms);
        }

        /// <summary>
        /// Replaces every occurrence of matchString with newValue in the body, tables, headers and
        /// footers, also where Word has split the text over several runs; the replacement takes the
        /// formatting of the run where the match starts. Gives the number of replacements.
        /// </summary>
        public int Replace(string matchString, string newValue, bool caseSensitive, bool wholeWord)
        {
            if (string.IsNullOrEmpty(matchString)) throw new ArgumentException("The text to find is empty.", nameof(matchString));
            newValue = newValue ?? "";
            int count = 0;
            foreach (XWPFParagraph p in Paragraphs())
                count += ReplaceIn(p, matchString, newValue, caseSensitive, wholeWord);
            return count;
        }

        /// <summary>The text of the document, one paragraph a line.</summary>
        public string GetText()
        {
            var sb = new StringBuilder();
            foreach (XWPFParagraph p in Paragraphs())
                sb.Append(p.Text).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>Saves in the format the file name's extension names.</summary>
        public void SaveToFile(string fileName)
        {
            SaveToFile(fileName, FormatOf(fileName));
        }

        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            byte[] data = Bytes(fileFormat);
            File.WriteAllBytes(fileName, data);
        }

        public void SaveToFile(Stream stream, FileFormat fileFormat)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            byte[] data = Bytes(fileFormat);
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        private static FileFormat FormatOf(string fileName)
        {
            switch ((Path.GetExtension(fileName) ?? "").ToLowerInvariant())
            {
                case ".doc": return FileFormat.Doc;
                case ".pdf": return FileFormat.PDF;
                case ".rtf": return FileFormat.Rtf;
                default: return FileFormat.Docx;
            }
        }

        private byte[] Bytes(FileFormat format)
        {
            byte[] docx;
            using (var ms = new MemoryStream())
            {
                _doc.Write(ms);
                docx = ms.ToArray();
            }
            switch (format)
            {
                case FileFormat.Docx: return docx;
                // Saving as .doc, .rtf or PDF runs the in-memory .docx through LibreOffice, so the
                // layout is LibreOffice's rendering, and with no soffice installed the save throws
                // NotSupportedException; Spire.Doc converts inside the process without an office
                // suite.
                case FileFormat.Doc: return Office.Convert(docx, "doc");
                case FileFormat.Rtf: return Office.Convert(docx, "rtf");
                case FileFormat.PDF: return Office.Convert(docx, "pdf");
                // Only the four formats this enum names can be saved, and any other cast value
                // throws; Spire.Doc's FileFormat also offers formats such as HTML and plain text.
                default: throw new NotSupportedException("File format " + format + " is not supported.");
            }
        }

        private IEnumerable<XWPFParagraph> Paragraphs()
        {
            foreach (XWPFHeader h in _doc.HeaderList)
                foreach (XWPFParagraph p in InBody(h.BodyElements)) yield return p;
            foreach (XWPFParagraph p in InBody(_doc.BodyElements)) yield return p;
            foreach (XWPFFooter f in _doc.FooterList)
                foreach (XWPFParagraph p in InBody(f.BodyElements)) yield return p;
        }

        private static IEnumerable<XWPFParagraph> InBody(IList<IBodyElement> elements)
        {
            foreach (IBodyElement e in elements)
            {
                var p = e as XWPFParagraph;
                if (p != null) { yield return p; continue; }
                var t = e as XWPFTable;
                if (t == null) continue;
                foreach (XWPFTableRow row in t.Rows)
                    foreach (XWPFTableCell cell in row.GetTableCells())
                        foreach (XWPFParagraph q in InBody(cell.BodyElements)) yield return q;
            }
        }

        private static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }

        private static int ReplaceIn(XWPFParagraph p, string match, string value, bool caseSensitive, bool wholeWord)
        {
            IList<XWPFRun> runs = p.Runs;
            if (runs.Count == 0) return 0;
            var texts = new List<string>();
            var starts = new List<int>();
            var all = new StringBuilder();
            foreach (XWPFRun r in runs)
            {
                string t = r.ToString() ?? "";
                starts.Add(all.Length);
                texts.Add(t);
                all.Append(t);
            }
            string whole = all.ToString();
            StringComparison cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var found = new List<int>();
            for (int i = whole.IndexOf(match, cmp); i >= 0; i = whole.IndexOf(match, i + match.Length, cmp))
            {
                if (wholeWord)
                {
                    bool before = i > 0 && IsWordChar(whole[i - 1]) && IsWordChar(match[0]);
                    int end = i + match.Length;
                    bool after = end < whole.Length && IsWordChar(whole[end]) && IsWordChar(match[match.Length - 1]);
                    if (before || after) continue;
                }
                found.Add(i);
            }
            // Last match first, so earlier offsets stay right.
            for (int k = found.Count - 1; k >= 0; k--)
            {
                int s = found[k], e = s + match.Length;
                int first = RunAt(starts, texts, s), last = RunAt(starts, texts, e - 1);
                string head = texts[first].Substring(0, s - starts[first]);
                if (first == last)
                {
                    texts[first] = head + value + texts[first].Substring(e - starts[first]);
                }
                else
                {
                    texts[first] = head + value;
                    for (int m = first + 1; m < last; m++) texts[m] = "";
                    texts[last] = texts[last].Substring(e - starts[last]);
                }
            }
            if (found.Count > 0)
                for (int i = 0; i < runs.Count; i++)
                    if (texts[i] != (runs[i].ToString() ?? "")) SetRunText(runs[i], texts[i]);
            return found.Count;
        }

        private static int RunAt(List<int> starts, List<string> texts, int offset)
        {
            for (int i = starts.Count - 1; i >= 0; i--)
                if (starts[i] <= offset && texts[i].Length > 0) return i;
            return 0;
        }

        private static void SetRunText(XWPFRun run, string text)
        {
            // One text element holds the run's new text; line breaks in it become Word breaks.
            NPOI.OpenXmlFormats.Wordprocessing.CT_R r = run.GetCTR();
            for (int i = r.Items.Count - 1; i >= 0; i--)
            {
                if (r.Items[i] is NPOI.OpenXmlFormats.Wordprocessing.CT_Text || r.Items[i] is NPOI.OpenXmlFormats.Wordprocessing.CT_Br)
                {
                    r.Items.RemoveAt(i);
                    if (i < r.ItemsElementName.Count) r.ItemsElementName.RemoveAt(i);
                }
            }
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0) run.AddBreak(BreakType.TEXTWRAPPING);
                run.AppendText(lines[i]);
            }
        }
    }

    /// <summary>Converts between Word formats with LibreOffice.</summary>
    internal static class Office
    {
        internal static byte[] Convert(byte[] data, string toExtension)
        {
            string dir = Path.Combine(Path.GetTempPath(), "spiredoc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string src = Path.Combine(dir, "document.docx");
                File.WriteAllBytes(src, data);
                return Convert(src, toExtension);
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        internal static byte[] Convert(string sourceFile, string toExtension)
        {
            string outDir = Path.Combine(Path.GetTempPath(), "spiredoc-out-" + Guid.NewGuid().ToString("N"));
            string profile = Path.Combine(Path.GetTempPath(), "spiredoc-profile-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            try
            {
                var psi = new ProcessStartInfo
                {
                    FileName = "soffice",
                    // .docx is written with the "MS Word 2007 XML" filter: the default one writes
                    // alignment values (start/end) that NPOI cannot read.
                    Arguments = "-env:UserInstallation=file://" + profile + " --headless --norestore --convert-to \""
                        + (toExtension == "docx" ? "docx:MS Word 2007 XML" : toExtension)
                        + "\" --outdir \"" + outDir + "\" \"" + sourceFile + "\"",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                Process proc;
                try
                {
                    proc = Process.Start(psi);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    throw new NotSupportedException("Converting to ." + toExtension + " needs LibreOffice (soffice), which is not installed.", ex);
                }
                using (proc)
                {
                    string err = proc.StandardError.ReadToEnd();
                    proc.StandardOutput.ReadToEnd();
                    // A LibreOffice run still going after 120000 ms is killed, and the load or
                    // save fails with IOException; this limit comes from converting in an outside
                    // process.
                    if (!proc.WaitForExit(120000))
                    {
                        try { proc.Kill(); } catch (InvalidOperationException) { }
                        throw new IOException("LibreOffice did not finish converting " + sourceFile);
                    }
                    string produced = Path.Combine(outDir, Path.GetFileNameWithoutExtension(sourceFile) + "." + toExtension);
                    if (!File.Exists(produced))
                        throw new IOException("LibreOffice could not convert " + sourceFile + " to ." + toExtension + ": " + err.Trim());
                    return File.ReadAllBytes(produced);
                }
            }
            finally
            {
                try { Directory.Delete(outDir, true); } catch (IOException) { }
                try { Directory.Delete(profile, true); } catch (IOException) { }
            }
        }
    }
}
