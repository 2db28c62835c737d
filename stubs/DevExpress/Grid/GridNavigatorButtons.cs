// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid
{
    public partial class GridNavigatorButtons
    {
        public GridNavigatorButton First { get; } = new GridNavigatorButton();
        public GridNavigatorButton Prev { get; } = new GridNavigatorButton();
        public GridNavigatorButton PrevPage { get; } = new GridNavigatorButton();
        public GridNavigatorButton Next { get; } = new GridNavigatorButton();
        public GridNavigatorButton NextPage { get; } = new GridNavigatorButton();
        public GridNavigatorButton Last { get; } = new GridNavigatorButton();
        public GridNavigatorButton Append { get; } = new GridNavigatorButton();
        public GridNavigatorButton Remove { get; } = new GridNavigatorButton();
        public GridNavigatorButton Edit { get; } = new GridNavigatorButton();
        public GridNavigatorButton EndEdit { get; } = new GridNavigatorButton();
        public GridNavigatorButton CancelEdit { get; } = new GridNavigatorButton();
    }
}
