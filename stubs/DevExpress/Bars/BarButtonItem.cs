// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars
{
    public partial class BarButtonItem : BarItem
    {
        bool down;

        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; if (manager != null) manager.Items.Add(this); }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }

        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public object DropDownControl { get; set; }
        public int GroupIndex { get; set; }
        public bool Down { get { return down; } set { down = value; OnChanged(); } }

        protected internal override void OnClick(BarItemLink link)
        {
            if (Enabled && (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown))
                Down = !Down || GroupIndex != 0;
            base.OnClick(link);
        }
    }
}
