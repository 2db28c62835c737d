// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraReports.Native
{
    internal partial class PrintedPage
    {
        public PrintedPage(float width, float height) { Width = width; Height = height; }
        public float Width, Height;
        public readonly List<PrintedItem> Items = new List<PrintedItem>();
    }
}
