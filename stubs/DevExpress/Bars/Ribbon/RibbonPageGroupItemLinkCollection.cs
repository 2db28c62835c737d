// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageGroupItemLinkCollection : BarItemLinkCollection
    {
        internal RibbonPageGroupItemLinkCollection(Action changed) : base(changed) { }
    }
}
