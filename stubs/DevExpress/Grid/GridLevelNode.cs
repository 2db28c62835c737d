// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    // A detail level of the grid (master-detail); kept as settings, the detail views are not shown.
    public partial class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; private set; }
    }
}
