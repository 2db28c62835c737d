// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars
{
    // A drop-down (sub menu) whose links are shown when it is opened.
    public partial class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; if (manager != null) manager.Items.Add(this); }
        public event System.EventHandler Popup;
        internal void OnPopup() { if (Popup != null) Popup(this, System.EventArgs.Empty); }
    }
}
