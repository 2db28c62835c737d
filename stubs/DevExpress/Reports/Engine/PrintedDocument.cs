// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraReports.Native
{
    // A laid-out document: pages of positioned items, in hundredths of an inch.
    internal partial class PrintedDocument
    {
        public readonly List<PrintedPage> Pages = new List<PrintedPage>();
        public string Name = "";
    }
}
