// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // One RadioButton per item, laid out in Properties.Columns columns; EditValue is the chosen item Value.
    public partial class RadioGroup : BaseEdit
    {
        /// <summary>
        /// The items are real Windows Forms RadioButton children of this table, so focus and tab
        /// stops move between those child controls; the DevExpress RadioGroup paints its items
        /// itself inside one control.
        /// </summary>
        readonly TableLayoutPanel table;
        int lastIndex = -1;

        public RadioGroup()
        {
            table = new TableLayoutPanel { Dock = DockStyle.Fill, Margin = Padding.Empty, Padding = new Padding(2) };
            Controls.Add(table);
            Size = new Size(100, 96);
            BuildItems();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); if (table != null) BuildItems(); }

        void BuildItems()
        {
            table.SuspendLayout();
            foreach (Control c in table.Controls.Snapshot()) c.Dispose();
            table.Controls.Clear();
            table.ColumnStyles.Clear(); table.RowStyles.Clear();
            int n = Properties.Items.Count;
            int cols = Properties.Columns > 0 ? Properties.Columns : 1;
            if (Properties.Columns <= 0 && Width > Height * 2 && n > 0) cols = n;
            int rows = Math.Max(1, (n + cols - 1) / cols);
            table.ColumnCount = cols; table.RowCount = rows;
            for (int i = 0; i < cols; i++) table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
            for (int i = 0; i < rows; i++) table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            int sel = SelectedIndex;
            for (int i = 0; i < n; i++)
            {
                var item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, Tag = i, Dock = DockStyle.Fill, AutoCheck = false, Checked = i == sel, Margin = Padding.Empty };
                if (Properties.Appearance.Options.UseFont) rb.Font = Properties.Appearance.Font;
                if (Properties.Appearance.Options.UseForeColor) rb.ForeColor = Properties.Appearance.ForeColor;
                rb.Click += (s, e) => { if (!Properties.ReadOnly) SetEditValue(Properties.Items[(int)((Control)s).Tag].Value, true); };
                Relay(rb);
                table.Controls.Add(rb, i % cols, i / cols);
            }
            table.ResumeLayout();
            UpdateDisplay();
        }

        protected override void UpdateDisplay()
        {
            if (table == null) return;
            int sel = SelectedIndex;
            foreach (Control c in table.Controls) { var rb = c as RadioButton; if (rb != null) { rb.Checked = (int)rb.Tag == sel; rb.TabStop = TabStop && ((int)rb.Tag == sel || (sel < 0 && (int)rb.Tag == 0)); } }
        }

        protected override void OnEditValueChanged()
        {
            UpdateDisplay();
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex)
            {
                lastIndex = i;
                Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
                var h = SelectedIndexChanged; if (h != null) h(this, EventArgs.Empty);
            }
        }

        protected override void FocusInner()
        {
            foreach (Control c in table.Controls) { var rb = c as RadioButton; if (rb != null && rb.Checked) { rb.Focus(); return; } }
            if (table.Controls.Count > 0) table.Controls[0].Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly || Properties.Items.Count == 0) return;
            int d = e.KeyCode == Keys.Down || e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ? -1 : 0;
            if (d == 0) return;
            int i = Math.Max(0, Math.Min(Properties.Items.Count - 1, SelectedIndex + d));
            SetEditValue(Properties.Items[i].Value, true);
            FocusInner();
            e.Handled = true;
        }
    }
}
