// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItemCollection : Collection<DXMenuItem>
    {
        public void AddRange(DXMenuItem[] items) { foreach (var i in items) Add(i); }
    }
}
