// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraBars
{
    public partial class BarCheckItem : BarItem
    {
        bool check;

        public bool Checked
        {
            get { return check; }
            set { if (check == value) return; check = value; OnChanged(); if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null)); }
        }

        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;

        protected internal override void OnClick(BarItemLink link)
        {
            if (Enabled) Checked = !Checked;
            base.OnClick(link);
        }
    }
}
