// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Drops down a CheckedListBox; EditValue is the checked values joined by SeparatorChar.
    public partial class CheckedComboBoxEdit : PopupBaseEdit
    {
        Panel pad;
        CheckBox all;
        CheckedListBox list;
        List<KeyValuePair<object, string>> choices;
        bool filling;

        public CheckedComboBoxEdit() { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        protected override object ParseText(string text) { return EditValue; }
        protected override bool AcceptsParsed(object value, string text) { return false; }

        string Join(IEnumerable<object> values)
        {
            var l = new List<string>();
            foreach (var v in values) l.Add(Convert.ToString(v));
            return string.Join(Properties.Separator, l);
        }

        // The values checked now (from EditValue).
        public List<object> GetCheckedValues()
        {
            var r = new List<object>();
            var vals = Properties.SplitValue(EditValue);
            foreach (var c in Properties.GetChoices()) if (vals.Contains(Convert.ToString(c.Key))) r.Add(c.Key);
            return r;
        }

        public void SetEditValue(object value) { EditValue = value; SyncItems(); }

        void SetChecked(bool check)
        {
            var l = new List<object>();
            if (check) foreach (var c in Properties.GetChoices()) l.Add(c.Key);
            SetEditValue(l.Count == 0 ? "" : Join(l), true);
            SyncItems();
        }

        // Keeps Properties.Items check states in step with the value.
        void SyncItems()
        {
            var vals = Properties.SplitValue(EditValue);
            foreach (var i in Properties.Items) i.CheckState = vals.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
        }

        protected override void OnEditValueChanged() { SyncItems(); base.OnEditValueChanged(); }

        protected override Control GetPopupContent()
        {
            if (pad == null)
            {
                pad = new Panel { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
                // Select All here is a separate CheckBox docked above the list. In DevExpress
                // CheckedComboBoxEdit it is shown as the first item of the checked list itself.
                all = new CheckBox { Dock = DockStyle.Top };
                all.CheckedChanged += (s, e) => { if (filling) return; filling = true; for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, all.Checked); filling = false; };
                list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; } else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; } };
                pad.Controls.Add(list); pad.Controls.Add(all);
            }
            filling = true;
            all.Text = Properties.SelectAllItemCaption;
            all.Visible = Properties.SelectAllItemVisible;
            choices = Properties.GetChoices();
            var vals = Properties.SplitValue(EditValue);
            list.Items.Clear();
            foreach (var c in choices) list.Items.Add(c.Value, vals.Contains(Convert.ToString(c.Key)));
            all.Checked = choices.Count > 0 && list.CheckedItems.Count == choices.Count;
            filling = false;
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows, Math.Max(1, choices.Count)));
            pad.Size = new Size(Math.Max(Width, 120), rows * list.ItemHeight + 6 + (all.Visible ? all.PreferredSize.Height : 0));
            return pad;
        }

        protected override Size GetPopupSize(Control content) { return content.Size; }
        protected override void OnPopupShown(Control content) { list.Focus(); }

        protected override object GetPopupValue()
        {
            var l = new List<object>();
            for (int i = 0; i < list.Items.Count && i < choices.Count; i++) if (list.GetItemChecked(i)) l.Add(choices[i].Key);
            return Join(l);
        }
    }
}
