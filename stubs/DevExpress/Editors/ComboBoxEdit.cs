// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Text with a drop-down list of Properties.Items; EditValue is the chosen item (or the typed text).
    public partial class ComboBoxEdit : PopupBaseEdit
    {
        ListBox list;
        int lastIndex = -1;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        // Set by designers; the list here does not listen to keys after it closes, so nothing reads it.
        [DefaultValue(true)]
        public bool ListeningKeyAfterPopupClosed { get; set; } = true;

        // The item value the list stands for (ImageComboBoxEdit overrides it to the item Value).
        protected virtual object ItemValue(object item) { return item; }

        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; }
            set { int i = Properties.Items.IndexOf(value); EditValue = i >= 0 ? ItemValue(value) : value; }
        }

        protected int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (DataSourceReader.SameKey(ItemValue(Properties.Items[i]), value)) return i;
            if (value is string)
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (string.Equals(Convert.ToString(Properties.Items[i]), (string)value, StringComparison.CurrentCulture)) return i;
            return -1;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex)
            {
                lastIndex = i;
                Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
                var h = SelectedIndexChanged; if (h != null) h(this, EventArgs.Empty);
                Properties.RaiseSelectedValueChanged(this, EventArgs.Empty);
                var v = SelectedValueChanged; if (v != null) v(this, EventArgs.Empty);
            }
        }

        // Typed text that matches an item picks that item.
        protected override object ParseText(string text)
        {
            var v = base.ParseText(text);
            if (v is string)
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (string.Equals(Convert.ToString(Properties.Items[i]), (string)v, Properties.CaseSensitiveSearch ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase))
                        return ItemValue(Properties.Items[i]);
            return v;
        }

        int lastTypedLength;

        // AutoComplete: typing the start of an item completes it, the added part selected.
        protected override void OnUserTyped(string text)
        {
            base.OnUserTyped(text);
            bool grew = text.Length > lastTypedLength;
            lastTypedLength = text.Length;
            if (!Properties.AutoComplete || !grew || text.Length == 0 || MaskBox.SelectionStart != text.Length) return;
            foreach (var item in Properties.Items)
            {
                var s = Convert.ToString(item);
                if (s.Length <= text.Length || !s.StartsWith(text, Properties.CaseSensitiveSearch ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase)) continue;
                SetEditValue(ItemValue(item), true);
                SetTextSilently(s);
                MaskBox.Select(text.Length, s.Length - text.Length);
                return;
            }
        }

        protected override Control GetPopupContent()
        {
            if (list == null)
            {
                list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) ClosePopup(); };
                list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; } else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; } };
            }
            list.BeginUpdate();
            list.Items.Clear();
            foreach (var o in Properties.Items) list.Items.Add(o);
            list.Sorted = Properties.Sorted;
            list.EndUpdate();
            if (Properties.Appearance.Options.UseFont) list.Font = Properties.Appearance.Font; else list.Font = Font;
            list.SelectedIndex = Math.Min(SelectedIndex, list.Items.Count - 1);
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows, Math.Max(1, list.Items.Count)));
            list.Size = new Size(Math.Max(Width, Properties.PopupFormMinSize.Width), rows * list.ItemHeight + 4);
            return list;
        }

        protected override Size GetPopupSize(Control content) { return content.Size; }
        protected override bool AcceptOnOuterClose { get { return false; } }
        protected override void OnPopupShown(Control content) { content.Focus(); }
        protected override object GetPopupValue() { return list == null || list.SelectedItem == null ? EditValue : ItemValue(list.SelectedItem); }

        /// <summary>
        /// Only the Up and Down keys step through Items while the list is closed, and the mouse
        /// wheel leaves the value alone. In DevExpress ComboBoxEdit, by contrast, the wheel also
        /// steps the selection when Properties.AllowMouseWheel is on.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || Properties.ReadOnly || e.Alt || Properties.Items.Count == 0) return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (i >= 0 && i < Properties.Items.Count) SetEditValue(ItemValue(Properties.Items[i]), true);
                e.Handled = true;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Properties.CycleOnDblClick && !IsPopupOpen && !Properties.ReadOnly && Properties.Items.Count > 0 && Properties.TextEditStyle != TextEditStyles.Standard)
                SetEditValue(ItemValue(Properties.Items[(SelectedIndex + 1) % Properties.Items.Count]), true);
        }
    }
}
