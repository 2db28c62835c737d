// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid
{
    public partial class GridNavigatorButton
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string Hint { get; set; }
    }
}
