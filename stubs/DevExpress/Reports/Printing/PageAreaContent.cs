// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
    public partial class PageAreaContent : List<string>
    {
        public void AddRange(string[] items) { base.AddRange(items); }
    }
}
