// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid
{
    // The grid's record navigator: settings only.
    public partial class GridControlNavigator
    {
        public GridNavigatorButtons Buttons { get; } = new GridNavigatorButtons();
        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public string TextStringFormat { get; set; }
        public bool Visible { get; set; } = true;
    }
}
