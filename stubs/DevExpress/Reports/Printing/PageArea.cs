// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
    public partial class PageArea
    {
        public PageArea() { Content = new PageAreaContent(); Font = new System.Drawing.Font("Tahoma", 8f); }
        public PageAreaContent Content { get; private set; }
        public System.Drawing.Font Font { get; set; }
        public BrickAlignment LineAlignment { get; set; }
    }
}
