// Stand-in for DevExpress XtraNavBar (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraNavBar
{
    public partial class NavBarItem : Component
    {
        string caption;
        bool enabled = true, visible = true;

        public NavBarItem() { }
        public NavBarItem(string caption) { this.caption = caption; }

        public NavBarControl NavBar { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        /// <summary>
        /// Setting the images, image indexes or Hint does not call Changed, so the bar shows them
        /// only after some later change rebuilds it. XtraNavBar repaints on such changes.
        /// </summary>
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;

        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseClicked(NavBarLinkEventArgs e)
        {
            if (LinkClicked != null) LinkClicked(this, e);
        }

        void Changed() { if (NavBar != null) NavBar.Changed(); }
    }
}
