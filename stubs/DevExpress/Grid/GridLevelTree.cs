// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid
{
    public partial class GridLevelTree : GridLevelNode
    {
        public GridLevelTree(GridControl grid) { Grid = grid; }
        public GridControl Grid { get; private set; }
    }
}
