// Stand-in for DevExpress XtraPrinting HTML export (WinForms): plain Windows Forms code with the members the program calls.
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace DevExpress.XtraReports.Native
{
    // Writes the pages as HTML: one positioned block per page, each text at its place.
    internal static partial class HtmlDocumentWriter
    {
        static string P(float v) { return (v * 0.96f).ToString("0.#", CultureInfo.InvariantCulture) + "px"; }

        public static void Write(PrintedDocument doc, Stream output)
        {
            var sb = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(doc.Name) + "</title></head><body style=\"background:#ccc\">");
            foreach (var p in doc.Pages)
            {
                sb.Append("<div style=\"position:relative;background:#fff;margin:10px auto;width:" + P(p.Width) + ";height:" + P(p.Height) + "\">");
                // Picture items match neither branch below, so images never reach the HTML; the
                // library's HTML export does include report pictures.
                foreach (var it in p.Items)
                {
                    if (it.Kind == PrintedItemKind.Line)
                    {
                        var b = it.Bounds;
                        // Every line is drawn as a black 1px border whatever its width, colour or
                        // dash, so these settings are not carried over.
                        sb.Append("<div style=\"position:absolute;left:" + P(b.Left) + ";top:" + P(b.Top) + ";width:" + P(b.Width) + ";height:" + P(b.Height) + ";" + (b.Width >= b.Height ? "border-top" : "border-left") + ":1px solid #000\"></div>");
                    }
                    else if (it.Kind == PrintedItemKind.Box && (!string.IsNullOrEmpty(it.Text) || it.Borders != DevExpress.XtraPrinting.BorderSide.None))
                    {
                        var b = it.Bounds; var f = it.Font;
                        string align = it.Format != null && it.Format.Alignment == System.Drawing.StringAlignment.Center ? "center" : it.Format != null && it.Format.Alignment == System.Drawing.StringAlignment.Far ? "right" : "left";
                        sb.Append("<div style=\"position:absolute;overflow:hidden;left:" + P(b.Left) + ";top:" + P(b.Top) + ";width:" + P(b.Width) + ";height:" + P(b.Height) + ";text-align:" + align);
                        // ForeColor and BackColor are not written, so text and fill colours are
                        // lost; the library's HTML export keeps them.
                        if (f != null) sb.Append(";font-family:'" + f.Name + "';font-size:" + f.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt" + (f.Bold ? ";font-weight:bold" : "") + (f.Italic ? ";font-style:italic" : ""));
                        var bs = it.Borders;
                        if ((bs & DevExpress.XtraPrinting.BorderSide.Left) != 0) sb.Append(";border-left:1px solid #000");
                        if ((bs & DevExpress.XtraPrinting.BorderSide.Top) != 0) sb.Append(";border-top:1px solid #000");
                        if ((bs & DevExpress.XtraPrinting.BorderSide.Right) != 0) sb.Append(";border-right:1px solid #000");
                        if ((bs & DevExpress.XtraPrinting.BorderSide.Bottom) != 0) sb.Append(";border-bottom:1px solid #000");
                        sb.Append("\">" + WebUtility.HtmlEncode(it.Text ?? "").Replace("\n", "<br>") + "</div>");
                    }
                }
                sb.Append("</div>");
            }
            sb.Append("</body></html>");
            var bytes = new UTF8Encoding(false).GetBytes(sb.ToString());
            output.Write(bytes, 0, bytes.Length);
        }
    }
}
