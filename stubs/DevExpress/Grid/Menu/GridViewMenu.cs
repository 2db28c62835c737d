// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    // The grid's built-in context menu: its item list (a handler may clear it or add to it).
    public partial class GridViewMenu
    {
        public GridViewMenu(GridView view) { View = view; Items = new ArrayList(); }
        public GridView View { get; private set; }
        public ArrayList Items { get; private set; }
    }
}
