// Stand-in for DevExpress XtraBars Ribbon (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPage : Component
    {
        string text = "";
        bool visible = true;

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }

        public RibbonPageGroupCollection Groups { get; private set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public string KeyTip { get; set; }
        internal RibbonControl OwnerRibbon { get; set; }

        public RibbonControl Ribbon { get { return OwnerRibbon; } }

        public string Text { get { return text; } set { text = value ?? ""; if (Ribbon != null) Ribbon.PageChanged(this); } }
        public bool Visible { get { return visible; } set { visible = value; if (Ribbon != null) Ribbon.PageChanged(this); } }

        internal void StructureChanged() { if (Ribbon != null) Ribbon.RequestRebuild(); }

        public override string ToString() { return Text; }
    }
}
