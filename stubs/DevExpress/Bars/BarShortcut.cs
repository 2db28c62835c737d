// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars
{
    public partial class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; set; }
        public bool IsExist { get { return Key != System.Windows.Forms.Keys.None; } }
        public override string ToString() { return Key == System.Windows.Forms.Keys.None ? "" : Key.ToString(); }
    }
}
