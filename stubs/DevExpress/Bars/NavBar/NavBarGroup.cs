// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraNavBar
{
    public partial class NavBarGroup : Component
    {
        string caption;
        bool expanded, visible = true;

        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }

        public NavLinkCollection ItemLinks { get; private set; }
        public NavBarControl NavBar { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// A group's SmallImage, LargeImage and Hint are only stored: the headers NavBarControl
        /// builds show just the caption. Setting them or GroupStyle does not call Changed, unlike
        /// XtraNavBar, which repaints.
        /// </summary>
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public string Hint { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }

        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        internal void Changed() { if (NavBar != null) NavBar.Changed(); }
    }
}
