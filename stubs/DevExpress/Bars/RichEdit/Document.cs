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
    public partial class Document
    {
        string text = "";
        public string Text { get { return text; } set { text = value ?? ""; } }
        // Characters including the closing paragraph mark (an empty document has length 1).
        public int Length { get { return text.Length + 1; } }
    }
}
