// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    // A SimpleButton that stays pressed: each click toggles Checked; buttons sharing a GroupIndex are exclusive.
    public partial class CheckButton : SimpleButton
    {
        bool isChecked;
        public CheckButton() { }
        public CheckButton(bool check) { isChecked = check; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                if (value && GroupIndex >= 0 && Parent != null)
                    foreach (Control c in Parent.Controls) { var b = c as CheckButton; if (b != null && b != this && b.GroupIndex == GroupIndex) b.Checked = false; }
                var h = CheckedChanged; if (h != null) h(this, EventArgs.Empty);
            }
        }
        public int GroupIndex { get; set; } = -1;
        public bool AllowAllUnchecked { get; set; }
        public event EventHandler CheckedChanged;

        protected override void OnClick(EventArgs e)
        {
            if (!(isChecked && GroupIndex >= 0 && !AllowAllUnchecked)) Checked = !Checked;
            base.OnClick(e);
        }
    }
}
