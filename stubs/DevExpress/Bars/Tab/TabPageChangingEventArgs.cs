// Stand-in for DevExpress XtraTab (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraTab
{
    public partial class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
