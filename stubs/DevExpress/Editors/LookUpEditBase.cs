// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Editors whose value is a row key of Properties.DataSource; the drop-down lists the rows in a DataGridView.
    public partial class LookUpEditBase : PopupBaseEdit
    {
        protected internal sealed class PopupColumn
        {
            public string FieldName; public string Caption; public int Width; public FormatInfo Format = new FormatInfo(); public HorzAlignment Alignment;
        }

        Panel popupPanel;
        string typedFilter = "";
        int lastTypedLength;
        TextBox searchBox;
        DataGridView grid;
        IList popupRows;
        int chosenIndex = -1;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        // The index in the data source of the row holding EditValue.
        public int ItemIndex
        {
            get { return Properties.GetDataSourceRowIndexByKeyValue(EditValue); }
            set { EditValue = value < 0 ? null : Properties.GetKeyValue(value); }
        }

        public object GetSelectedDataRow() { return Properties.GetDataSourceRowByKeyValue(EditValue); }
        public object GetColumnValue(string fieldName) { var r = GetSelectedDataRow(); return r == null ? null : DataSourceReader.GetValue(r, fieldName); }
        public object GetColumnValue(LookUpColumnInfo column) { return GetColumnValue(column.FieldName); }
        public object GetDataSourceRowByKeyValue(object keyValue) { return Properties.GetDataSourceRowByKeyValue(keyValue); }

        protected override object ParseText(string text)
        {
            var e = new ConvertEditValueEventArgs(text);
            Properties.RaiseParseEditValue(this, e);
            if (e.Handled) return e.Value;
            if (string.IsNullOrEmpty(text)) return null;
            return Properties.GetKeyValueByDisplayText(text);
        }

        protected override bool AcceptsParsed(object value, string text) { return value != null || text.Length == 0; }
        protected override string GetEditText(object value) { return GetDisplayText(value); }

        // Leaving with text no row shows: first row starting with it, else ProcessNewValue, else the old text again.
        protected override void CommitText()
        {
            var text = MaskBox.Text;
            if (text.Length == 0 || text == GetDisplayText(EditValue)) return;
            var key = FindByPrefix(text);
            if (key != null) { SetEditValue(key, true); return; }
            var pe = new ProcessNewValueEventArgs(text);
            if (Properties.RaiseProcessNewValue(this, pe))
            {
                var v = Properties.GetKeyValueByDisplayText(Convert.ToString(pe.DisplayValue));
                if (v != null) { SetEditValue(v, true); return; }
                if (!(pe.DisplayValue is string)) { SetEditValue(pe.DisplayValue, true); return; }
            }
            ShowCurrentText();
        }

        object FindByPrefix(string text)
        {
            foreach (var r in Properties.GetRows())
            {
                var d = Convert.ToString(DataSourceReader.GetValue(r, Properties.DisplayMember));
                if (d.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) return DataSourceReader.GetValue(r, Properties.ValueMember);
            }
            return null;
        }

        // The columns the drop-down shows; by default every field of the source (or just DisplayMember).
        protected internal virtual List<PopupColumn> GetPopupColumns()
        {
            var l = new List<PopupColumn>();
            foreach (PropertyDescriptor p in DataSourceReader.GetProperties(Properties.DataSource))
            {
                if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[])) continue;
                l.Add(new PopupColumn { FieldName = p.Name, Caption = p.DisplayName });
            }
            return l;
        }

        protected virtual bool ShowSearchBox { get { return false; } }
        // Typing filters the drop-down (grid lookups) instead of completing the text (LookUpEdit).
        protected virtual bool FilterWhileTyping { get { return false; } }

        protected override void OnUserTyped(string text)
        {
            base.OnUserTyped(text);
            if (Properties.ReadOnly || Properties.DataSource == null) return;
            bool grew = text.Length > lastTypedLength;
            lastTypedLength = text.Length;
            if (FilterWhileTyping)
            {
                typedFilter = text;
                if (text.Length == 0) { if (IsPopupOpen) FillRows(""); return; }
                if (!IsPopupOpen) ShowPopup(); else FillRows(text);
                return;
            }
            if (!grew || text.Length == 0 || MaskBox.SelectionStart != text.Length) return;
            foreach (var r in Properties.GetRows())
            {
                var d = Convert.ToString(DataSourceReader.GetValue(r, Properties.DisplayMember));
                if (!d.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) continue;
                SetEditValue(DataSourceReader.GetValue(r, Properties.ValueMember), true);
                SetTextSilently(d);
                MaskBox.Select(text.Length, d.Length - text.Length);
                return;
            }
        }

        // With the drop-down open and the focus still in the text, Enter takes the current row and Up/Down move into the list.
        // (Mono's drop-down may swallow the key-down of these keys, so the key-up does it too.)
        bool HandlePopupKey(KeyEventArgs e)
        {
            if (!IsPopupOpen || grid == null || grid.ContainsFocus || e.Alt) return false;
            if (e.KeyCode == Keys.Enter) { chosenIndex = grid.CurrentRow == null ? -1 : RowSourceIndex(grid.CurrentRow.Index); ClosePopup(); return true; }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) { grid.Focus(); return true; }
            return false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (HandlePopupKey(e)) { e.Handled = true; e.SuppressKeyPress = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (HandlePopupKey(e)) { e.Handled = true; return; }
            base.OnKeyUp(e);
        }
        protected virtual bool ShowColumnHeaders { get { return true; } }
        protected virtual int PopupRowCount { get { return 10; } }

        protected override Control GetPopupContent()
        {
            if (Properties.DataSource == null) return null;
            if (popupPanel == null)
            {
                popupPanel = new Panel { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window,
                    AutoGenerateColumns = false, StandardTab = true
                };
                grid.CellClick += (s, e) => { if (e.RowIndex >= 0) { chosenIndex = RowSourceIndex(e.RowIndex); ClosePopup(); } };
                grid.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter) { chosenIndex = grid.CurrentRow == null ? -1 : RowSourceIndex(grid.CurrentRow.Index); ClosePopup(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; }
                };
                popupPanel.Controls.Add(grid);
                searchBox = new TextBox { Dock = DockStyle.Top };
                searchBox.TextChanged += (s, e) => FillRows(searchBox.Text);
                searchBox.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Down) { grid.Focus(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Enter) { chosenIndex = grid.CurrentRow == null ? -1 : RowSourceIndex(grid.CurrentRow.Index); ClosePopup(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; }
                };
                popupPanel.Controls.Add(searchBox);
            }
            searchBox.Visible = ShowSearchBox;
            searchBox.Text = "";
            grid.ColumnHeadersVisible = ShowColumnHeaders;
            if (Properties.Appearance.Options.UseFont) grid.Font = Properties.Appearance.Font; else grid.Font = Font;
            grid.Columns.Clear();
            var cols = GetPopupColumns();
            int totalWidth = 0;
            foreach (var c in cols)
            {
                var col = new DataGridViewTextBoxColumn { Name = c.FieldName, HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption, Tag = c, SortMode = DataGridViewColumnSortMode.Automatic };
                if (c.Width > 0) col.Width = c.Width; else col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                if (c.Alignment == HorzAlignment.Far) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (c.Alignment == HorzAlignment.Center) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns.Add(col);
                totalWidth += col.Width;
            }
            if (grid.Columns.Count > 0 && totalWidth + 22 < Math.Max(Width, Properties.PopupWidth)) grid.Columns[grid.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            chosenIndex = -1;
            FillRows(FilterWhileTyping && MaskBox.Text == typedFilter ? typedFilter : "");
            int rows = Math.Max(3, Math.Min(PopupRowCount, Math.Max(1, grid.Rows.Count)));
            int w = Math.Max(Width, Math.Max(Properties.PopupWidth, Math.Min(totalWidth + 22, 800)));
            int h = (grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0) + rows * grid.RowTemplate.Height + 4 + (ShowSearchBox ? searchBox.PreferredHeight : 0);
            popupPanel.Size = new Size(w, h);
            return popupPanel;
        }

        int RowSourceIndex(int gridRow) { return gridRow < 0 || gridRow >= grid.Rows.Count ? -1 : (int)grid.Rows[gridRow].Tag; }

        // Lists the source rows containing the search text in any shown column.
        void FillRows(string filter)
        {
            popupRows = Properties.GetRows();
            grid.SuspendLayout();
            grid.Rows.Clear();
            var cols = new List<PopupColumn>();
            foreach (DataGridViewColumn c in grid.Columns) cols.Add((PopupColumn)c.Tag);
            int current = -1;
            var key = EditValue;
            for (int i = 0; i < popupRows.Count; i++)
            {
                var r = popupRows[i];
                var cells = new object[cols.Count];
                bool match = string.IsNullOrEmpty(filter);
                for (int j = 0; j < cols.Count; j++)
                {
                    var text = cols[j].Format.GetDisplayText(DataSourceReader.GetValue(r, cols[j].FieldName));
                    cells[j] = text;
                    if (!match && text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0) match = true;
                }
                if (!match) continue;
                int n = grid.Rows.Add(cells);
                grid.Rows[n].Tag = i;
                if (current < 0 && key != null && DataSourceReader.SameKey(DataSourceReader.GetValue(r, Properties.ValueMember), key)) current = n;
            }
            grid.ResumeLayout();
            if (grid.Rows.Count > 0 && grid.Columns.Count > 0)
            {
                int row = current >= 0 ? current : 0;
                grid.CurrentCell = grid.Rows[row].Cells[0];
            }
        }

        protected override Size GetPopupSize(Control content) { return content.Size; }
        protected override bool AcceptOnOuterClose { get { return false; } }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); if (!MaskBox.ContainsFocus) { typedFilter = ""; lastTypedLength = 0; } }

        protected override void OnPopupShown(Control content)
        {
            if (ShowSearchBox) searchBox.Focus();
            else if (FilterWhileTyping && typedFilter.Length > 0 && MaskBox.ContainsFocus) { }
            else grid.Focus();
        }

        protected override object GetPopupValue()
        {
            int i = chosenIndex;
            if (i < 0 || popupRows == null || i >= popupRows.Count) return EditValue;
            return DataSourceReader.GetValue(popupRows[i], Properties.ValueMember);
        }
    }
}
