// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Views.Base
{
    // A view with columns over the grid's data: row handles are indexes into the view's (sorted, filtered) rows.
    public partial class ColumnView : BaseView
    {
        BindingSource source;
        int lastFocused = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        bool dirty, hooked, syncing, sortApplied, filterApplied;
        string activeFilter = "", baseFilter = "";
        DevExpress.XtraEditors.BaseEdit inplace; int inplaceRow = -1; GridColumn inplaceCol; bool inplaceClosing;
        readonly Dictionary<object, Dictionary<string, object>> unbound = new Dictionary<object, Dictionary<string, object>>();
        readonly HashSet<int> selection = new HashSet<int>();
        internal ColumnViewOptionsBehavior optionsBehavior;
        internal ColumnViewOptionsView optionsView;
        internal ColumnViewOptionsSelection optionsSelection;
        internal ColumnViewOptionsFilter optionsFilter;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            optionsBehavior = CreateOptionsBehavior(); optionsView = CreateOptionsView(); optionsSelection = CreateOptionsSelection();
            optionsFilter = CreateOptionsFilter(); OptionsFind = new ColumnViewOptionsFind();
            FormatConditions = new StyleFormatConditionCollection(this);
            FormatRules = new GridFormatRuleCollection();
            ActiveFilter = new ViewFilter(this);
            optionsBehavior.Changed = RefreshNewRowBar;
        }

        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior() { return new ColumnViewOptionsBehavior(); }
        protected virtual ColumnViewOptionsView CreateOptionsView() { return new ColumnViewOptionsView(); }
        protected virtual ColumnViewOptionsSelection CreateOptionsSelection() { return new ColumnViewOptionsSelection(); }
        protected virtual ColumnViewOptionsFilter CreateOptionsFilter() { return new ColumnViewOptionsFilter(); }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public ColumnViewOptionsView OptionsView { get { return optionsView; } }
        public ColumnViewOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public ColumnViewOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public ColumnViewOptionsFind OptionsFind { get; private set; }
        public StyleFormatConditionCollection FormatConditions { get; private set; }
        public GridFormatRuleCollection FormatRules { get; private set; }
        public ViewFilter ActiveFilter { get; private set; }
        /// <summary>
        /// Changing ActiveFilterEnabled does not refilter the rows here. It takes effect at the
        /// next ApplyFilterCore run: setting ActiveFilterString, typing in the auto-filter boxes,
        /// ApplyColumnsFilter or rebinding. DevExpress updates the rows at once.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;
        /// <summary>
        /// FindFilterText is only stored here and never filters any row. In DevExpress it searches
        /// and filters the rows through the find panel.
        /// </summary>
        public string FindFilterText { get; set; }
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return inplace; } }
        public GridColumnCollection VisibleColumns { get { var c = new GridColumnCollection(null); foreach (var x in OrderedVisibleColumns()) c.Add(x); return c; } }
        public GridColumnCollection SortedColumns { get { var c = new GridColumnCollection(null); foreach (GridColumn x in Columns) if (x.SortOrder != ColumnSortOrder.None) c.Add(x); return c; } }
        public override object DataSource { get { return source == null ? null : source.List; } }
        internal BindingSource Source { get { return source; } }

        // ---------- binding ----------
        internal override void Bind()
        {
            if (!IsMain) return;
            var gc = GridControl;
            if (source != null) { source.PositionChanged -= OnPositionChanged; source.ListChanged -= OnListChanged; }
            source = null; unbound.Clear(); selection.Clear(); sortApplied = filterApplied = false;
            object ds = gc.BoundDataSource; string dm = gc.DataMember;
            var set = ds as DataSet;
            if (set != null && string.IsNullOrEmpty(dm) && set.Tables.Count > 0) dm = set.Tables[0].TableName;
            if (ds != null)
            {
                // a DataView keeps the filter and sort the program gave it (binding must not reset them)
                DataView before = null;
                try { before = ListBindingHelper.GetList(ds, dm ?? "") as DataView; } catch (Exception) { }
                string rowFilter = before == null ? null : before.RowFilter, sort = before == null ? null : before.Sort;
                // a BindingSource given by the program is used as it is, so its Current follows the focused row
                var given = ds as BindingSource;
                if (given != null && string.IsNullOrEmpty(dm)) source = given;
                else
                {
                    source = new BindingSource();
                    try { source.DataSource = ds; source.DataMember = dm ?? ""; }
                    catch (ArgumentException) { source.DataMember = ""; }
                }
                var after = source.List as DataView;
                if (after != null && ReferenceEquals(after, before))
                {
                    if (!string.IsNullOrEmpty(rowFilter) && after.RowFilter != rowFilter) after.RowFilter = rowFilter;
                    if (!string.IsNullOrEmpty(sort) && after.Sort != sort) after.Sort = sort;
                }
                source.PositionChanged += OnPositionChanged; source.ListChanged += OnListChanged;
                if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
                ApplySortCore(); ApplyFilterCore();
            }
            if (InUpdate) dirty = true; else SyncGrid();
            RaiseDataSourceChanged();
            int prev = lastFocused; lastFocused = FocusedRowHandle;
            if (lastFocused != GridControl.InvalidRowHandle || prev != lastFocused) RaiseFocusedRowChanged(prev, lastFocused);
            RaiseRowCountChanged();
        }

        protected override void OnEndUpdate() { if (dirty) SyncGrid(); }
        bool syncPosted;
        internal void OnColumnsChanged()
        {
            if (InUpdate || GridControl == null) { dirty = true; return; }
            var g = Grid;
            if (g != null && IsMain && g.IsHandleCreated && source != null)
            {
                // many column settings usually follow each other: rebuild the grid's columns once, after them
                dirty = true;
                if (!syncPosted) { syncPosted = true; g.BeginInvoke((Action)(() => { syncPosted = false; if (dirty) SyncGrid(); })); }
                return;
            }
            SyncGrid();
        }
        internal void OnColumnChanged(GridColumn c) { OnColumnsChanged(); }
        // A column rebuild still waiting for the message loop is done now, before something reads the grid's columns.
        internal void FlushSync() { if (dirty && syncPosted && !InUpdate) SyncGrid(); }
        internal void OnColumnLayoutChanged(GridColumn c)
        {
            int ci = GridIndexOf(c);
            if (ci < 0 || dirty) return;
            var dc = Grid.Columns[ci];
            dc.HeaderText = c.GetCaption();
            if (Grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill) dc.FillWeight = Math.Max(1, c.Width); else dc.Width = Math.Max(10, c.Width);
        }
        internal int NextVisibleIndex() { int m = -1; foreach (GridColumn c in Columns) if (c.Visible) m = Math.Max(m, c.VisibleIndex); return m + 1; }

        internal virtual IEnumerable<GridColumn> OrderedVisibleColumns()
        {
            // columns fixed to the left come first, those fixed to the right last
            return Columns.Items.Where(c => c.Visible).Select((c, i) => new { c, i })
                .OrderBy(x => x.c.Fixed == FixedStyle.Left ? 0 : x.c.Fixed == FixedStyle.Right ? 2 : 1).ThenBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
        }

        PropertyDescriptorCollection ItemProperties()
        {
            if (source == null) return PropertyDescriptorCollection.Empty;
            try { return ListBindingHelper.GetListItemProperties(source.List); } catch { return PropertyDescriptorCollection.Empty; }
        }
        internal bool IsBoundField(GridColumn c) { return !c.IsUnbound && !string.IsNullOrEmpty(c.FieldName) && ItemProperties().Find(c.FieldName, true) != null; }
        internal Type FieldType(GridColumn c)
        {
            var p = ItemProperties().Find(c.FieldName ?? "", true);
            if (p != null) return Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            switch (c.UnboundType)
            {
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.String: return typeof(string);
            }
            return typeof(object);
        }

        public void PopulateColumns() { PopulateColumnsFrom(ItemProperties()); }

        // The columns of the given list (a lookup editor's view has no source of its own).
        public void PopulateColumns(object dataSource)
        {
            if (dataSource == null) { PopulateColumns(); return; }
            PropertyDescriptorCollection props;
            try { props = ListBindingHelper.GetListItemProperties(dataSource); } catch { props = PropertyDescriptorCollection.Empty; }
            PopulateColumnsFrom(props);
        }

        void PopulateColumnsFrom(PropertyDescriptorCollection props)
        {
            BeginUpdate();
            Columns.Clear();
            int i = 0;
            foreach (PropertyDescriptor p in props)
            {
                if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[])) continue;
                var c = new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name };
                Columns.Add(c); c.VisibleIndex = i++;
            }
            EndUpdate();
        }

        internal void SyncGrid()
        {
            dirty = false;
            var g = Grid;
            if (g == null || !IsMain || GridControl.Initializing) { dirty = true; return; }
            if (inplace != null) CloseEditor();
            HookGrid(g);
            syncing = true;
            try
            {
                g.DataSource = null;
                g.Columns.Clear();
                foreach (var c in OrderedVisibleColumns()) g.Columns.Add(MakeGridColumn(c));
                var lastLeft = g.Columns.Cast<DataGridViewColumn>().LastOrDefault(dc => dc.Tag is GridColumn && ((GridColumn)dc.Tag).Fixed == FixedStyle.Left);
                if (lastLeft != null) lastLeft.Frozen = true;
                ApplyViewOptions(g);
                if (source != null && g.Columns.Count > 0) g.DataSource = source;
            }
            finally { syncing = false; }
            GridControl.Footer.Visible = FooterVisible;
            RefreshNewRowBar();
            BuildFilterBar(g);
            GridControl.Footer.Invalidate();
        }

        internal virtual bool FooterVisible { get { return false; } }
        internal virtual string NewRowText { get { return ""; } }
        internal virtual bool AutoFilterRowVisible { get { return false; } }

        // ---------- auto-filter row: typing in a column's box filters the rows on that column ----------
        readonly Dictionary<GridColumn, string> autoFilterTexts = new Dictionary<GridColumn, string>();
        /// <summary>
        /// The auto-filter row here is a separate bar of TextBox controls, one per bound column,
        /// shown only for a list that supports filtering. In DevExpress it is a row of the grid
        /// itself, so here no row ever resolves to AutoFilterRowHandle.
        /// </summary>
        void BuildFilterBar(DataGridView g)
        {
            var bar = GridControl.FilterBar;
            var old = bar.Controls.Cast<Control>().ToList();
            bar.Controls.Clear();
            foreach (var c in old) c.Dispose();
            bool show = AutoFilterRowVisible && source != null && source.SupportsFiltering;
            bar.Visible = show;
            if (!show) return;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = dc.Tag as GridColumn; if (c == null || !IsBoundField(c)) continue;
                string text; autoFilterTexts.TryGetValue(c, out text);
                var box = new TextBox { Tag = dc, Text = text ?? "", BorderStyle = BorderStyle.FixedSingle };
                box.TextChanged += (s, e) => { autoFilterTexts[c] = box.Text; KeepFocus(ApplyFilterCore, 0); RaiseColumnFilterChanged(); };
                bar.Controls.Add(box);
            }
            GridControl.LayoutFilterBar();
        }

        string AutoFilterExpression()
        {
            var parts = new List<string>();
            foreach (var kv in autoFilterTexts)
            {
                var c = kv.Key; var text = (kv.Value ?? "").Trim();
                if (text.Length == 0 || c.View != this || !IsBoundField(c)) continue;
                string field = "[" + c.FieldName.Replace("]", "\\]") + "]", q = text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                var t = FieldType(c);
                decimal d;
                if (IsNumeric(t) && decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) parts.Add(field + " = " + d.ToString(CultureInfo.InvariantCulture));
                else if (t == typeof(string))
                {
                    var cond = c.OptionsFilter.AutoFilterCondition;
                    parts.Add(field + (cond == AutoFilterCondition.Contains ? " LIKE '%" + q + "%'" : cond == AutoFilterCondition.Equals ? " = '" + text.Replace("'", "''") + "'" : " LIKE '" + q + "%'"));
                }
                else parts.Add("CONVERT(" + field + ", 'System.String') LIKE '%" + q + "%'");
            }
            return string.Join(" AND ", parts);
        }
        internal virtual void ApplyViewOptions(DataGridView g)
        {
            g.ReadOnly = false;
            g.MultiSelect = OptionsSelection.MultiSelect;
        }
        internal bool CanEditView { get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; } }
        internal bool CanEditColumn(GridColumn c) { return CanEditView && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly; }
        internal virtual bool CanSort(GridColumn c) { return c.OptionsColumn.AllowSort != DefaultBoolean.False; }

        internal static bool IsCheckEdit(RepositoryItem r) { return r is RepositoryItemCheckEdit; }

        DataGridViewColumn MakeGridColumn(GridColumn c)
        {
            bool isBool = IsCheckEdit(c.ColumnEdit) || (c.ColumnEdit == null && FieldType(c) == typeof(bool));
            DataGridViewColumn dc = isBool ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            dc.Tag = c;
            dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
            dc.HeaderText = c.GetCaption();
            dc.Width = Math.Max(c.Width, 10);
            dc.DataPropertyName = IsBoundField(c) ? c.FieldName : "";
            dc.SortMode = IsBoundField(c) && CanSort(c) ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            if (!string.IsNullOrEmpty(c.ToolTip)) dc.ToolTipText = c.ToolTip;
            if (!c.OptionsColumn.AllowSize || c.OptionsColumn.FixedWidth) dc.Resizable = DataGridViewTriState.False;
            var ce = c.ColumnEdit;
            if (IsNumeric(FieldType(c)) && (ce == null || ce is RepositoryItemSpinEdit || ce is RepositoryItemCalcEdit || (ce is RepositoryItemTextEdit && !(ce is RepositoryItemButtonEdit)))) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ApplyAppearance(c.AppearanceCell, dc.DefaultCellStyle);
            ApplyAppearance(c.AppearanceHeader, dc.HeaderCell.Style);
            return dc;
        }

        internal static void ApplyAppearance(AppearanceObject a, DataGridViewCellStyle s)
        {
            if (a == null) return;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) s.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) s.ForeColor = a.ForeColor;
            if (a.Options.UseFont) s.Font = a.Font;
            if (a.TextOptions.HAlignment != HorzAlignment.Default)
                s.Alignment = a.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : a.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            if (a.TextOptions.WordWrap == WordWrap.Wrap) s.WrapMode = DataGridViewTriState.True;
        }

        internal GridColumn ColumnAt(int gridColumnIndex)
        {
            var g = Grid;
            if (g == null || gridColumnIndex < 0 || gridColumnIndex >= g.Columns.Count) return null;
            return g.Columns[gridColumnIndex].Tag as GridColumn;
        }
        internal int GridIndexOf(GridColumn c)
        {
            var g = Grid; if (g == null || c == null) return -1;
            foreach (DataGridViewColumn dc in g.Columns) if (dc.Tag == c) return dc.Index;
            return -1;
        }

        // ---------- rows ----------
        public int RowCount { get { return source == null ? 0 : source.Count; } }
        /// <summary>
        /// RowCount and DataRowCount are equal here because no group rows exist. In DevExpress,
        /// RowCount also counts group rows.
        /// </summary>
        public int DataRowCount { get { return RowCount; } }
        public bool IsValidRowHandle(int rowHandle) { return (rowHandle >= 0 && rowHandle < RowCount) || (rowHandle == GridControl.NewItemRowHandle && RowCount > 0 && IsAddingRow(RowCount - 1)); }
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }
        /// <summary>
        /// This is always false in this stub. DevExpress returns true for the negative handles it
        /// gives group rows.
        /// </summary>
        public bool IsGroupRow(int rowHandle) { return false; }
        public bool IsFilterRow(int rowHandle) { return rowHandle == GridControl.AutoFilterRowHandle; }
        /// <summary>
        /// Besides NewItemRowHandle, the ordinary index of a row still being added also counts as
        /// the new item row here. In DevExpress, only NewItemRowHandle does.
        /// </summary>
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle || (IsDataRow(rowHandle) && IsAddingRow(rowHandle)); }
        /// <summary>
        /// Every data row counts as visible here, even one scrolled out of view. DevExpress reports
        /// whether the row is actually on screen.
        /// </summary>
        public bool IsRowVisible(int rowHandle) { return IsDataRow(rowHandle); }
        public bool IsLastRow { get { return FocusedRowHandle == RowCount - 1; } }
        public bool IsFirstRow { get { return FocusedRowHandle == 0; } }
        bool IsAddingRow(int h) { var drv = source[h] as DataRowView; return drv != null && drv.IsNew; }

        /// <summary>
        /// A row being added gets an ordinary index here, because AddNewRow puts it into the list;
        /// DevExpress gives such a row GridControl.NewItemRowHandle until it is posted. So
        /// NewItemRowHandle is mapped to the last row still being added, found by scanning from the
        /// end, or to -1 when there is none. For example, with 5 rows where row 4 is new,
        /// NewItemRowHandle resolves to 4.
        /// </summary>
        int Resolve(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle) { for (int i = RowCount - 1; i >= 0; i--) if (IsAddingRow(i)) return i; return -1; }
            return IsDataRow(rowHandle) ? rowHandle : -1;
        }

        public object GetRow(int rowHandle) { int i = Resolve(rowHandle); return i < 0 ? null : source[i]; }
        public DataRow GetDataRow(int rowHandle) { var drv = GetRow(rowHandle) as DataRowView; return drv == null ? null : drv.Row; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }
        public object GetRowKey(int rowHandle) { return GetRow(rowHandle); }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            var row = GetRow(rowHandle); if (row == null) return -1;
            var drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Rows.IndexOf(drv.Row);
            var list = UnderlyingList(); return list == null ? rowHandle : list.IndexOf(row);
        }
        public int GetRowHandle(int dataSourceIndex)
        {
            if (source == null || dataSourceIndex < 0) return GridControl.InvalidRowHandle;
            var dv = source.List as DataView;
            if (dv != null)
            {
                if (dataSourceIndex >= dv.Table.Rows.Count) return GridControl.InvalidRowHandle;
                var r = dv.Table.Rows[dataSourceIndex];
                for (int i = 0; i < dv.Count; i++) if (dv[i].Row == r) return i;
                return GridControl.InvalidRowHandle;
            }
            var list = UnderlyingList();
            if (list == null || dataSourceIndex >= list.Count) return GridControl.InvalidRowHandle;
            int h = source.IndexOf(list[dataSourceIndex]);
            return h < 0 ? GridControl.InvalidRowHandle : h;
        }
        IList UnderlyingList()
        {
            if (source == null) return null;
            var inner = source.DataSource as BindingSource;
            return inner != null ? inner.List : (source.DataSource as IList ?? source.List);
        }

        public int LocateByValue(string fieldName, object value) { return LocateByValue(0, fieldName, value); }
        public int LocateByValue(int startRowHandle, string fieldName, object value)
        {
            for (int h = Math.Max(0, startRowHandle); h < RowCount; h++) if (ValuesEqual(GetRowCellValue(h, fieldName), value)) return h;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByValue(string fieldName, object value, params object[] args) { return LocateByValue(0, fieldName, value); }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int h = Math.Max(0, startRowHandle); h < RowCount; h++) if (GetRowCellDisplayText(h, column) == text) return h;
            return GridControl.InvalidRowHandle;
        }
        internal static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            try { if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string)) return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { }
            return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.Ordinal);
        }

        // ---------- cell values ----------
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetCellValue(rowHandle, column.FieldName, column); }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetCellValue(rowHandle, fieldName, Columns.ColumnByFieldName(fieldName)); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedValue() { return GetFocusedRowCellValue(FocusedColumn); }
        public string GetFocusedDisplayText() { return GetRowCellDisplayText(FocusedRowHandle, FocusedColumn); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FocusedRowHandle, fieldName); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) { return GetRowCellValue(GetRowHandle(listSourceRowIndex), fieldName); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) { return GetRowCellValue(GetRowHandle(listSourceRowIndex), column); }

        object GetCellValue(int rowHandle, string fieldName, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            if (column == null || !column.IsUnbound)
            {
                var drv = row as DataRowView;
                if (drv != null)
                {
                    if (drv.Row.Table.Columns.Contains(fieldName))
                    {
                        if (drv.Row.RowState == DataRowState.Deleted || drv.Row.RowState == DataRowState.Detached && !drv.IsNew) return null;
                        return drv[fieldName];
                    }
                }
                else
                {
                    var p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
                    if (p != null) return p.GetValue(row);
                }
            }
            Dictionary<string, object> d;
            object v;
            if (unbound.TryGetValue(row, out d) && d.TryGetValue(fieldName, out v)) return v;
            return null;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetCellValue(rowHandle, column.FieldName, column, value); }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetCellValue(rowHandle, fieldName, Columns.ColumnByFieldName(fieldName), value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public void SetFocusedValue(object value)
        {
            if (inplace != null) { inplace.EditValue = value; return; }
            var g = Grid;
            if (g != null && g.IsCurrentCellInEditMode && g.EditingControl != null) g.EditingControl.Text = Convert.ToString(value);
            SetFocusedRowCellValue(FocusedColumn, value);
        }
        public object EditingValue
        {
            get { if (inplace != null) return inplace.EditValue; var g = Grid; if (g != null && g.IsCurrentCellInEditMode) return g.CurrentCell.EditedFormattedValue; return GetFocusedValue(); }
            set { if (inplace != null) inplace.EditValue = value; else SetFocusedValue(value); }
        }

        void SetCellValue(int rowHandle, string fieldName, GridColumn column, object value) { busy++; try { SetCellValueCore(rowHandle, fieldName, column, value); } finally { busy--; } }
        void SetCellValueCore(int rowHandle, string fieldName, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return;
            bool stored = false;
            if (column == null || !column.IsUnbound)
            {
                var drv = row as DataRowView;
                if (drv != null)
                {
                    var dc = drv.Row.Table.Columns[fieldName];
                    if (dc != null) { drv[fieldName] = ConvertTo(value, dc.DataType, true); stored = true; }
                }
                else
                {
                    var p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
                    if (p != null && !p.IsReadOnly) { p.SetValue(row, ConvertTo(value, p.PropertyType, false)); stored = true; }
                }
            }
            if (!stored)
            {
                Dictionary<string, object> d;
                if (!unbound.TryGetValue(row, out d)) unbound[row] = d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                d[fieldName] = value;
            }
            if (row == untouchedNewRow) untouchedNewRow = null;
            RefreshRow(Resolve(rowHandle));
            if (column != null) RaiseCellValueChanged(new CellValueChangedEventArgs(Resolve(rowHandle), column, value));
        }

        internal static object ConvertTo(object value, Type type, bool dbNull)
        {
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && type != typeof(string)))
                return dbNull ? (object)DBNull.Value : null;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            try
            {
                if (t == typeof(Guid)) return value is Guid ? value : new Guid(Convert.ToString(value));
                if (t.IsEnum) return Enum.ToObject(t, value);
                if (value is string && IsNumeric(t)) return Convert.ChangeType(ParseNumber((string)value), t, CultureInfo.CurrentCulture);
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value; }
        }
        internal static bool IsNumeric(Type t)
        {
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        }
        internal static decimal ParseNumber(string s)
        {
            s = (s ?? "").Replace(" ", "").Replace("\u00a0", "");
            decimal d;
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d;
            throw new FormatException("'" + s + "' is not a number.");
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return column == null ? "" : DisplayText(rowHandle, column, GetRowCellValue(rowHandle, column)); }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { var c = Columns.ColumnByFieldName(fieldName); return c != null ? GetRowCellDisplayText(rowHandle, c) : Convert.ToString(GetRowCellValue(rowHandle, fieldName)); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column, object value) { return DisplayText(rowHandle, column, value); }

        internal string DisplayText(int rowHandle, GridColumn column, object value)
        {
            string text;
            if (value == null || value is DBNull) text = "";
            else if (column.ColumnEdit != null) text = column.ColumnEdit.GetDisplayText(column.DisplayFormat.IsEmpty ? null : column.DisplayFormat, value);
            else if (!column.DisplayFormat.IsEmpty) text = column.DisplayFormat.GetDisplayText(value);
            else if (value is DateTime) text = ((DateTime)value).TimeOfDay == TimeSpan.Zero ? ((DateTime)value).ToShortDateString() : ((DateTime)value).ToString(CultureInfo.CurrentCulture);
            else text = Convert.ToString(value, CultureInfo.CurrentCulture);
            var h = CustomColumnDisplayText;
            if (h != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, () => GetDataSourceRowIndex(rowHandle));
                h(this, e); text = e.DisplayText;
            }
            return text ?? "";
        }

        // ---------- focus ----------
        public virtual int FocusedRowHandle
        {
            get
            {
                if (source == null || source.Count == 0) return GridControl.InvalidRowHandle;
                return source.Position;
            }
            set
            {
                int i = Resolve(value);
                // When no row is being added, focusing NewItemRowHandle calls AddNewRow at once
                // (if CanAddRows), so a data row exists before anything is typed. In DevExpress
                // this only moves focus to the new item row, and the data row is created when
                // editing starts.
                if (value == GridControl.NewItemRowHandle && i < 0) { if (CanAddRows) AddNewRow(); return; }
                if (source == null || i < 0) return;
                if (inplace != null && inplaceRow != i) CloseEditor();
                try { if (source.Position != i) source.Position = i; } catch (InvalidOperationException) { }
                MoveGridTo(i);
            }
        }
        void MoveGridTo(int i)
        {
            FlushSync();
            var g = Grid;
            if (g == null || !IsMain || i >= g.Rows.Count || g.Columns.Count == 0) return;
            try
            {
                int ci = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : FirstVisibleGridColumn(g);
                if (ci < 0) return;
                if (g.CurrentCell == null || g.CurrentCell.RowIndex != i) g.CurrentCell = g.Rows[i].Cells[ci];
            }
            catch (InvalidOperationException) { }
        }
        static int FirstVisibleGridColumn(DataGridView g) { foreach (DataGridViewColumn c in g.Columns) if (c.Visible) return c.Index; return -1; }

        public GridColumn FocusedColumn
        {
            get
            {
                FlushSync();
                var g = Grid;
                if (g != null && IsMain && g.CurrentCell != null) { var c = ColumnAt(g.CurrentCell.ColumnIndex); if (c != null) return c; }
                return focusedColumn ?? OrderedVisibleColumns().FirstOrDefault();
            }
            set
            {
                var prev = FocusedColumn;
                focusedColumn = value;
                var g = Grid; int ci = GridIndexOf(value);
                if (g != null && ci >= 0 && g.CurrentCell != null) { try { g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[ci]; } catch (InvalidOperationException) { } }
                if (prev != value) RaiseFocusedColumnChanged(prev, value);
            }
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle = FocusedRowHandle - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = Math.Max(0, Math.Min(RowCount - 1, FocusedRowHandle + delta)); }
        public void MakeRowVisible(int rowHandle) { MakeRowVisible(rowHandle, false); }
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            var g = Grid; int i = Resolve(rowHandle);
            // The row is scrolled to the top even when it is already on screen, and the invalidate
            // argument is ignored. DevExpress scrolls only as far as needed to show the row.
            if (g != null && i >= 0 && i < g.Rows.Count) try { g.FirstDisplayedScrollingRowIndex = i; } catch (InvalidOperationException) { }
        }
        public int TopRowIndex { get { var g = Grid; return g == null ? 0 : Math.Max(0, g.FirstDisplayedScrollingRowIndex); } set { MakeRowVisible(value); } }

        // ---------- selection ----------
        public virtual int[] GetSelectedRows()
        {
            FlushSync();
            var g = Grid;
            var rows = new SortedSet<int>();
            if (g != null && IsMain && g.Rows.Count > 0)
            {
                foreach (DataGridViewRow r in g.SelectedRows) if (r.Index < RowCount) rows.Add(r.Index);
                foreach (DataGridViewCell c in g.SelectedCells) if (c.RowIndex >= 0 && c.RowIndex < RowCount) rows.Add(c.RowIndex);
            }
            else foreach (int i in selection) if (i < RowCount) rows.Add(i);
            if (rows.Count == 0 && IsDataRow(FocusedRowHandle)) rows.Add(FocusedRowHandle);
            if (!OptionsSelection.MultiSelect && rows.Count > 1) return IsDataRow(FocusedRowHandle) ? new[] { FocusedRowHandle } : new[] { rows.Min };
            return rows.ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public bool IsRowSelected(int rowHandle) { return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0; }
        public void SelectRow(int rowHandle)
        {
            int i = Resolve(rowHandle); if (i < 0) return;
            selection.Add(i);
            var g = Grid; if (g != null && IsMain && i < g.Rows.Count) g.Rows[i].Selected = true;
            RaiseSelectionChanged(i, CollectionChangeAction.Add);
        }
        public void UnselectRow(int rowHandle)
        {
            int i = Resolve(rowHandle); if (i < 0) return;
            selection.Remove(i);
            var g = Grid;
            if (g != null && IsMain && i < g.Rows.Count) { g.Rows[i].Selected = false; foreach (DataGridViewCell c in g.Rows[i].Cells) c.Selected = false; }
            RaiseSelectionChanged(i, CollectionChangeAction.Remove);
        }
        public void SelectRows(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i); }
        public void SelectRange(int startRowHandle, int endRowHandle) { SelectRows(startRowHandle, endRowHandle); }
        public void ClearSelection()
        {
            selection.Clear(); var g = Grid; if (g != null && IsMain) g.ClearSelection();
            RaiseSelectionChanged(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh);
        }
        public void SelectAll()
        {
            for (int i = 0; i < RowCount; i++) selection.Add(i);
            var g = Grid; if (g != null && IsMain) g.SelectAll();
            RaiseSelectionChanged(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh);
        }
        /// <summary>
        /// These have empty bodies here. In DevExpress they batch selection changes into one
        /// SelectionChanged notification.
        /// </summary>
        public void BeginSelection() { }
        public void EndSelection() { }

        // ---------- editing ----------
        public virtual void AddNewRow() { busy++; try { AddNewRowCore(); } finally { busy--; } }
        void AddNewRowCore()
        {
            if (source == null) return;
            CloseEditor();
            object row;
            try { row = source.AddNew(); } catch (Exception) { return; }
            int h = source.IndexOf(row);
            if (h >= 0 && source.Position != h) source.Position = h;
            MoveGridTo(h);
            RaiseInitNewRow(h);
            RaiseRowCountChanged();
        }
        public virtual void DeleteRow(int rowHandle) { busy++; try { DeleteRowCore(rowHandle); } finally { busy--; } }
        void DeleteRowCore(int rowHandle)
        {
            int i = Resolve(rowHandle); if (i < 0) return;
            var row = source[i];
            KeepFocus(() => source.RemoveAt(i), Math.Min(FocusedRowHandle, RowCount - 2));
            unbound.Remove(row); selection.Clear();
            RaiseRowCountChanged(); InvalidateFooter();
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(x => x)) DeleteRow(h); }
        public bool PostEditor()
        {
            if (inplace != null) return PostInplace();
            var g = Grid;
            if (g != null && IsMain && g.IsCurrentCellInEditMode) return g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return true;
        }
        public void CloseEditor() { if (inplace != null) { PostInplace(); RemoveInplace(); return; } var g = Grid; if (g != null && IsMain && g.IsCurrentCellInEditMode) g.EndEdit(); }
        public void HideEditor() { if (inplace != null) { RemoveInplace(); return; } var g = Grid; if (g != null && IsMain && g.IsCurrentCellInEditMode) g.CancelEdit(); }
        // The new item row: the grid's own "new row" line is not used (Mono's DataGridView adds two rows for it);
        // a line under the rows ("click here to add a new row"), Down on the last row or ShowEditor on an empty grid add a row with AddNewRow.
        internal virtual bool CanAddRows { get { return false; } }
        internal void AddNewRowByUser()
        {
            if (!CanAddRows) return;
            AddNewRow();
            var g = Grid; int h = FocusedRowHandle;
            untouchedNewRow = IsDataRow(h) && IsAddingRow(h) ? source[h] : null;
            var c = OrderedVisibleColumns().FirstOrDefault(x => CanEditColumn(x) && x.OptionsColumn.TabStop) ?? OrderedVisibleColumns().FirstOrDefault(x => CanEditColumn(x));
            int ci = GridIndexOf(c);
            if (g != null && ci >= 0 && h >= 0 && h < g.Rows.Count) { try { g.CurrentCell = g.Rows[h].Cells[ci]; } catch (InvalidOperationException) { } g.Focus(); }
        }

        internal void RefreshNewRowBar()
        {
            if (GridControl == null || !IsMain) return;
            GridControl.NewRowBar.Visible = CanAddRows;
            GridControl.NewRowBar.Text = NewRowText;
        }

        // ---------- a person typing rows: Down/Tab past the last row, losing focus, the form reading the data ----------
        // The row Down, Tab or the new-row line added, until something is typed into it (such a row is not committed and gets no follower).
        object untouchedNewRow;
        bool committing;
        int busy; // the view itself is changing rows or values: the program's handlers reading the data get it as it is

        // Keys the grid's DataGridView gets, also from its cell editor: Down on the last row and Tab from its last cell
        // post the typed value and the row, then start a new row, as the new item row does.
        internal bool OnGridKey(Keys keyData)
        {
            var g = Grid; var key = keyData & Keys.KeyCode;
            if (g == null || (keyData & Keys.Modifiers) != 0 || (key != Keys.Down && key != Keys.Tab)) return false;
            var cell = g.CurrentCell;
            if (key == Keys.Tab && cell != null)
            {
                // Tab goes to the next column that keeps its tab stop, then to the next row
                int next = NextTabColumn(g, cell.ColumnIndex), row = cell.RowIndex;
                if (next < 0 && row < RowCount - 1) { row++; next = NextTabColumn(g, -1); }
                if (next >= 0)
                {
                    if (g.IsCurrentCellInEditMode && !g.EndEdit()) return true;
                    try { g.CurrentCell = g.Rows[row].Cells[next]; } catch (InvalidOperationException) { }
                    return true;
                }
            }
            if (RowCount == 0 ? key != Keys.Down : cell == null || cell.RowIndex != RowCount - 1) return false;
            if (g.IsCurrentCellInEditMode && !g.EndEdit()) return true;
            // Mono's DataGridView loses its current cell on Tab from the last one: Tab stays there when no row can be added
            if (!CanAddRows) return key == Keys.Tab;
            if (RowCount > 0 && untouchedNewRow != null && source[RowCount - 1] == untouchedNewRow) return true;
            if (RowCount > 0 && !UpdateCurrentRow()) return true;
            AddNewRowByUser();
            return true;
        }
        static int NextTabColumn(DataGridView g, int after)
        {
            int from = after < 0 ? -1 : g.Columns[after].DisplayIndex;
            DataGridViewColumn next = null;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = dc.Tag as GridColumn;
                if (dc.Visible && dc.DisplayIndex > from && (c == null || c.OptionsColumn.TabStop) && (next == null || dc.DisplayIndex < next.DisplayIndex)) next = dc;
            }
            return next == null ? -1 : next.Index;
        }

        // A character typed on a cell whose column edits in its own editor opens that editor with the character in it.
        internal bool OnGridChar(char ch)
        {
            var g = Grid;
            if (g == null || !IsMain || char.IsControl(ch) || g.CurrentCell == null || g.IsCurrentCellInEditMode) return false;
            int row = g.CurrentCell.RowIndex; var c = ColumnAt(g.CurrentCell.ColumnIndex);
            if (!UsesInplaceEditor(c)) return false;
            bool open = inplace != null && inplaceRow == row && inplaceCol == c;
            if (!open && (!CanEditColumn(c) || !RaiseShowingEditor() || !ShowInplaceEditor(row, c))) return true;
            var t = inplace as DevExpress.XtraEditors.TextEdit;
            if (t == null) return true;
            if (open) t.SelectedText = ch.ToString(); else { t.Text = ch.ToString(); t.SelectionStart = t.TextLength; }
            return true;
        }

        // Posts what is being typed: the editor's value into its cell, and the focused row (a new one, or one being edited)
        // into the list. Done when the grid loses focus (the editor closes) and when the program reads the grid's data.
        internal void CommitPendingEdit(bool closeEditor)
        {
            var g = Grid;
            if (!IsMain || source == null || committing || inplaceClosing || busy > 0 || (g is GridDataGridView && ((GridDataGridView)g).Pushing)) return;
            if (closeEditor && inplace != null && PopupOpen(inplace)) return;
            committing = true;
            try
            {
                if (inplace != null) { if (closeEditor) CloseEditor(); else PostInplace(); }
                else if (g != null && g.IsCurrentCellInEditMode) { if (closeEditor) g.EndEdit(); else g.CommitEdit(DataGridViewDataErrorContexts.Commit); }
                int h = FocusedRowHandle;
                var drv = IsDataRow(h) ? source[h] as DataRowView : null;
                if (drv == null || (drv.IsNew && drv == untouchedNewRow) || !(drv.IsNew || drv.IsEdit)) return;
                source.EndEdit();
                InvalidateFooter();
            }
            catch (Exception) { }
            finally { committing = false; }
        }

        public void ShowEditor()
        {
            FlushSync();
            var g = Grid; if (g == null || !IsMain || inplace != null) return;
            if (g.CurrentCell == null && RowCount == 0 && CanAddRows) AddNewRowByUser();
            if (g.CurrentCell == null) return;
            var c = ColumnAt(g.CurrentCell.ColumnIndex);
            if (UsesInplaceEditor(c)) { if (CanEditColumn(c) && RaiseShowingEditor()) ShowInplaceEditor(g.CurrentCell.RowIndex, c); }
            else if (!g.ReadOnly) g.BeginEdit(true);
        }
        public void ShowEditorByMouse() { ShowEditor(); }
        public virtual bool UpdateCurrentRow() { busy++; try { return UpdateCurrentRowCore(); } finally { busy--; } }
        bool UpdateCurrentRowCore()
        {
            CloseEditor();
            int h = FocusedRowHandle;
            if (!IsDataRow(h)) return true;
            if (!ValidateRowCore(h)) return false;
            var g = Grid; if (g != null && IsMain) g.EndEdit();
            try { source.EndEdit(); } catch (Exception ex) { ShowRowError(h, ex.Message); return false; }
            RaiseRowUpdated(h);
            InvalidateFooter();
            return true;
        }
        public void CancelUpdateCurrentRow() { var g = Grid; if (g != null && IsMain) g.CancelEdit(); if (source != null) source.CancelEdit(); }
        public void CancelCurrentRowEdit() { CancelUpdateCurrentRow(); }
        internal bool ValidateRowCore(int h)
        {
            var handler = ValidateRow;
            if (handler == null) return true;
            var e = new ValidateRowEventArgs(h, GetRow(h));
            handler(this, e);
            if (e.Valid) return true;
            var ie = new InvalidRowExceptionEventArgs(e.ErrorText, GetRow(h), h);
            var ih = InvalidRowException; if (ih != null) ih(this, ie);
            if (ie.ExceptionMode == DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError) ShowRowError(h, e.ErrorText);
            // Only ExceptionMode.Ignore lets the row pass. For DisplayError, the text goes into
            // the row's ErrorText rather than the message box DevExpress shows. ThrowException
            // throws nothing here, although DevExpress throws for it.
            return ie.ExceptionMode == DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }
        internal void ShowRowError(int h, string text)
        {
            var g = Grid;
            if (g != null && IsMain && h >= 0 && h < g.Rows.Count) g.Rows[h].ErrorText = text ?? "";
        }
        public void SetColumnError(GridColumn column, string errorText)
        {
            var g = Grid; int h = FocusedRowHandle;
            if (g == null || !IsMain || h < 0 || h >= g.Rows.Count) return;
            int ci = GridIndexOf(column);
            if (ci >= 0) g.Rows[h].Cells[ci].ErrorText = errorText ?? ""; else g.Rows[h].ErrorText = errorText ?? "";
        }
        public void ClearColumnErrors() { var g = Grid; if (g == null || !IsMain) return; foreach (DataGridViewRow r in g.Rows) { r.ErrorText = ""; foreach (DataGridViewCell c in r.Cells) c.ErrorText = ""; } }
        /// <summary>
        /// This is always false in this stub, even after SetColumnError. In DevExpress it is true
        /// while a column error is set.
        /// </summary>
        public bool HasColumnErrors { get { return false; } }

        // ---------- refresh/layout ----------
        public override void RefreshData()
        {
            if (source != null) KeepFocus(() => source.ResetBindings(false), FocusedRowHandle);
            Invalidate(); InvalidateFooter();
        }
        public void RefreshRow(int rowHandle)
        {
            var g = Grid;
            if (g != null && IsMain && rowHandle >= 0 && rowHandle < g.Rows.Count) g.InvalidateRow(rowHandle);
            InvalidateFooter();
        }
        /// <summary>
        /// RefreshRowCell and InvalidateRowCell repaint the whole row here, rather than only the
        /// given cell as DevExpress does.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public void InvalidateRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public void UpdateTotalSummary() { InvalidateFooter(); }
        public void UpdateSummary() { InvalidateFooter(); }
        public void InvalidateFooter() { if (GridControl != null && IsMain) GridControl.Footer.Invalidate(); }
        public virtual void BestFitColumns()
        {
            FlushSync();
            var g = Grid; if (g == null || !IsMain) return;
            try { g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); } catch (InvalidOperationException) { }
            foreach (DataGridViewColumn dc in g.Columns) { var c = dc.Tag as GridColumn; if (c != null) c.SetWidthQuiet(dc.Width); }
        }
        internal void BestFitColumn(GridColumn c)
        {
            var g = Grid; int ci = GridIndexOf(c); if (ci < 0) return;
            try { g.AutoResizeColumn(ci, DataGridViewAutoSizeColumnMode.DisplayedCells); c.SetWidthQuiet(g.Columns[ci].Width); } catch (InvalidOperationException) { }
        }

        // ---------- sorting/filtering ----------
        public void BeginSort() { BeginUpdate(); }
        public void EndSort() { EndUpdate(); ApplySort(); }
        public void ClearSorting() { foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; SortInfo.Clear(); ApplySort(); }
        internal void ApplySort() { KeepFocus(ApplySortCore, 0); Invalidate(); }
        internal List<GridColumn> GroupedColumnList() { return Columns.Items.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList(); }
        internal virtual bool CellMergeEnabled { get { return false; } }

        // Whether the cell shows nothing because the row above shows the same group / merged value.
        bool HiddenAsRepeat(int rowHandle, GridColumn c, object v)
        {
            if (rowHandle <= 0) return false;
            // Grouping makes no group rows here. Grouped columns sort first in ApplySortCore, and
            // a grouped cell is blanked when the row above equals it in that column and in every
            // earlier grouped column; DevExpress draws separate group rows instead. For example,
            // grouped by Country then City, City is blanked only when both Country and City match
            // the previous row.
            var grouped = GroupedColumnList();
            int gi = grouped.IndexOf(c);
            if (gi >= 0)
            {
                for (int i = 0; i <= gi; i++) if (!ValuesEqual(GetRowCellValue(rowHandle - 1, grouped[i]), GetRowCellValue(rowHandle, grouped[i]))) return false;
                return true;
            }
            if (!CellMergeEnabled || c.OptionsColumn.AllowMerge == DefaultBoolean.False) return false;
            bool merge;
            if (RaiseCellMergeCore(rowHandle - 1, rowHandle, c, out merge)) return merge;
            return ValuesEqual(GetRowCellValue(rowHandle - 1, c), v) && !(v == null || v is DBNull);
        }
        internal virtual bool RaiseCellMergeCore(int h1, int h2, GridColumn c, out bool merge) { merge = false; return false; }

        // Runs a change of the list keeping the focused row (or, when it is gone, the given handle), with one FocusedRowChanged at the end.
        int focusLock;
        void KeepFocus(Action change, int fallback)
        {
            if (source == null) { change(); return; }
            var focusedRow = IsDataRow(FocusedRowHandle) ? source[FocusedRowHandle] : null;
            focusLock++;
            try
            {
                change();
                int h = focusedRow == null ? -1 : source.IndexOf(focusedRow);
                if (h < 0) h = Math.Max(0, Math.Min(fallback, RowCount - 1));
                if (RowCount > 0 && source.Position != h) source.Position = h;
                MoveGridTo(h);
            }
            finally { focusLock--; }
            int now = FocusedRowHandle;
            if (now != lastFocused) { int prev = lastFocused; lastFocused = now; RaiseFocusedRowChanged(prev, now); }
        }
        void ApplySortCore()
        {
            if (source == null || !source.SupportsSorting) return;
            // Only bound fields of a list that supports sorting are sorted, through a sort string
            // given to the BindingSource. Grouping or sorting on an unbound column, or any sort of
            // a list without sorting support, has no effect here, whereas DevExpress sorts such
            // data itself.
            var cols = GroupedColumnList().Where(IsBoundField).ToList();
            cols.AddRange(Columns.Items.Where(c => c.SortOrder != ColumnSortOrder.None && c.GroupIndex < 0 && IsBoundField(c)).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex));
            foreach (GridColumnSortInfo s in SortInfo) if (s.Column != null && !cols.Contains(s.Column) && IsBoundField(s.Column)) cols.Add(s.Column);
            string sort = string.Join(", ", cols.Select(c => c.FieldName + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
            // the list's own sort (set by the program on a DataView) is left alone unless the view sorts
            try { if (sort.Length > 0) { source.Sort = sort; sortApplied = true; } else if (sortApplied) { source.Sort = null; sortApplied = false; } } catch (Exception) { }
        }
        public string ActiveFilterString
        {
            get { return activeFilter; }
            set { activeFilter = value ?? ""; KeepFocus(ApplyFilterCore, 0); RaiseColumnFilterChanged(); }
        }
        public void ClearColumnsFilter() { autoFilterTexts.Clear(); if (GridControl != null && IsMain) foreach (Control c in GridControl.FilterBar.Controls) c.Text = ""; ActiveFilterString = ""; }
        public void ApplyColumnsFilter() { KeepFocus(ApplyFilterCore, 0); }
        void ApplyFilterCore()
        {
            if (source == null || !source.SupportsFiltering) return;
            try
            {
                // the view's filter is added to the list's own filter, which comes back when the view's filter is cleared
                if (!filterApplied) { var dv = source.List as DataView; baseFilter = dv == null ? "" : (dv.RowFilter ?? ""); }
                var parts = new List<string>();
                if (baseFilter.Length > 0) parts.Add(baseFilter);
                // ActiveFilterString is joined with the list's own filter and the auto-filter text
                // and handed to BindingSource.Filter as it stands. It must therefore use the
                // list's filter syntax (DataView RowFilter for tables), not the DevExpress
                // criteria language. A list without filtering support is not filtered at all.
                if (ActiveFilterEnabled && activeFilter.Length > 0) parts.Add(activeFilter);
                var auto = AutoFilterExpression(); if (auto.Length > 0) parts.Add(auto);
                if (parts.Count > (baseFilter.Length > 0 ? 1 : 0)) { source.Filter = parts.Count == 1 ? parts[0] : "(" + string.Join(") AND (", parts) + ")"; filterApplied = true; }
                else if (filterApplied) { if (baseFilter.Length > 0) source.Filter = baseFilter; else source.RemoveFilter(); filterApplied = false; }
            }
            catch (Exception) { }
            InvalidateFooter();
        }

        // ---------- summaries ----------
        internal object CalcSummary(GridSummaryItem item, string fieldName)
        {
            // Every summary, group items included, is computed over all RowCount rows of the
            // filtered list, since no groups exist here. DevExpress computes a group summary
            // separately for each group.
            int n = RowCount;
            switch (item.SummaryType)
            {
                case SummaryItemType.None: return null;
                case SummaryItemType.Count: return n;
                case SummaryItemType.Custom:
                    {
                        var h = CustomSummaryCalculate; if (h == null) return null;
                        var e = new CustomSummaryEventArgs { Item = item, SummaryProcess = CustomSummaryProcess.Start, IsTotalSummary = !(item is GridGroupSummaryItem) };
                        h(this, e);
                        for (int i = 0; i < n; i++) { e.SummaryProcess = CustomSummaryProcess.Calculate; e.RowHandle = i; e.Row = GetRow(i); e.FieldValue = GetRowCellValue(i, fieldName); h(this, e); }
                        e.SummaryProcess = CustomSummaryProcess.Finalize; h(this, e);
                        return e.TotalValue;
                    }
            }
            decimal sum = 0; int cnt = 0; object min = null, max = null;
            for (int i = 0; i < n; i++)
            {
                var v = GetRowCellValue(i, fieldName);
                if (v == null || v is DBNull) continue;
                if (item.SummaryType == SummaryItemType.Min || item.SummaryType == SummaryItemType.Max)
                {
                    if (min == null || Comparer.Default.Compare(v, min) < 0) min = v;
                    if (max == null || Comparer.Default.Compare(v, max) > 0) max = v;
                    continue;
                }
                try { sum += v is string ? ParseNumber((string)v) : Convert.ToDecimal(v); cnt++; } catch (Exception) { }
            }
            if (item.SummaryType == SummaryItemType.Min) return min;
            if (item.SummaryType == SummaryItemType.Max) return max;
            if (item.SummaryType == SummaryItemType.Average) return cnt == 0 ? (object)null : sum / cnt;
            return sum;
        }

        internal void PaintFooter(Graphics g, Rectangle bounds)
        {
            var dg = Grid; if (dg == null) return;
            using (var pen = new Pen(SystemColors.ControlDark)) g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
            foreach (DataGridViewColumn dc in dg.Columns)
            {
                var c = dc.Tag as GridColumn; if (c == null || c.Summary.Count == 0) continue;
                var r = dg.GetColumnDisplayRectangle(dc.Index, false);
                if (r.Width <= 0) continue;
                var text = string.Join(" ", c.Summary.Cast<GridSummaryItem>().Where(s => s.SummaryType != SummaryItemType.None).Select(s => s.GetDisplayText(s.SummaryValue, false)));
                var cell = new Rectangle(r.X + 2, bounds.Top + 3, r.Width - 4, bounds.Height - 5);
                var f = new StringFormat { Alignment = IsNumeric(FieldType(c)) ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                g.DrawString(text, dg.Font, SystemBrushes.ControlText, cell, f);
            }
        }

        // ---------- in-place editors: the column's repository item edits the cell in a real editor placed over it ----------
        internal static bool UsesInplaceEditor(GridColumn c) { return c != null && c.ColumnEdit != null && !IsCheckEdit(c.ColumnEdit); }

        internal bool ShowInplaceEditor(int row, GridColumn c)
        {
            var g = Grid; if (g == null || !IsMain || c == null) return false;
            if (inplace != null) CloseEditor();
            if (!CanEditColumn(c)) return false;
            int ci = GridIndexOf(c);
            if (row < 0 || row >= RowCount || ci < 0) return false;
            DevExpress.XtraEditors.BaseEdit ed;
            try { ed = c.ColumnEdit.CreateEditor(); } catch (Exception) { return false; }
            var r = g.GetCellDisplayRectangle(ci, row, false);
            if (r.Width <= 0 || r.Height <= 0) { MakeRowVisible(row); r = g.GetCellDisplayRectangle(ci, row, false); }
            ed.Bounds = r;
            bool locked = c.ColumnEdit.LockEvents;
            c.ColumnEdit.LockEvents = true;
            try { ed.EditValue = GetRowCellValue(row, c); } finally { c.ColumnEdit.LockEvents = locked; }
            ed.IsModified = false;
            inplace = ed; inplaceRow = row; inplaceCol = c;
            ed.EditValueChanged += OnInplaceValueChanged;
            ed.KeyDown += OnInplaceKeyDown;
            ed.Leave += OnInplaceLeave;
            g.Controls.Add(ed); ed.BringToFront(); ed.Focus();
            RaiseShownEditor();
            return true;
        }

        void OnInplaceValueChanged(object sender, EventArgs e)
        {
            if (inplace == null || inplaceClosing || sender != inplace) return;
            RaiseCellValueChanging(new CellValueChangedEventArgs(inplaceRow, inplaceCol, inplace.EditValue));
        }

        static bool PopupOpen(DevExpress.XtraEditors.BaseEdit ed) { var p = ed as DevExpress.XtraEditors.PopupBaseEdit; return p != null && p.IsPopupOpen; }

        void OnInplaceKeyDown(object sender, KeyEventArgs e)
        {
            if (sender != inplace) return;
            RaiseKeyDown(e);
            if (e.Handled || PopupOpen(inplace)) return;
            var g = Grid;
            switch (e.KeyCode)
            {
                case Keys.Enter: CloseEditor(); g.Focus(); e.Handled = true; break;
                case Keys.Escape: HideEditor(); g.Focus(); e.Handled = true; break;
                case Keys.Tab:
                    {
                        int row = inplaceRow; var c = inplaceCol; CloseEditor(); g.Focus();
                        if (!e.Shift) { OnGridKey(Keys.Tab); e.Handled = true; break; }
                        int ci = GridIndexOf(c) - 1;
                        if (ci >= 0 && ci < g.Columns.Count && row < g.Rows.Count) try { g.CurrentCell = g.Rows[row].Cells[ci]; } catch (InvalidOperationException) { }
                        e.Handled = true; break;
                    }
                case Keys.Up:
                case Keys.Down:
                    if (inplace is DevExpress.XtraEditors.PopupBaseEdit) break;
                    {
                        int row = inplaceRow + (e.KeyCode == Keys.Up ? -1 : 1); CloseEditor(); g.Focus();
                        if (row >= 0 && row < RowCount) FocusedRowHandle = row;
                        else if (row == RowCount) OnGridKey(Keys.Down);
                        e.Handled = true; break;
                    }
            }
        }

        void OnInplaceLeave(object sender, EventArgs e)
        {
            var ed = sender as DevExpress.XtraEditors.BaseEdit;
            if (ed == null || ed != inplace) return;
            Action close = () => { if (inplace == ed && !ed.ContainsFocus && !PopupOpen(ed)) CloseEditor(); };
            var g = Grid;
            if (g != null && g.IsHandleCreated) g.BeginInvoke(close); else close();
        }

        bool PostInplace()
        {
            if (inplace == null || inplaceRow < 0 || inplaceRow >= RowCount) return true;
            object v = inplace.EditValue; string err;
            if (ValuesEqual(v, GetRowCellValue(inplaceRow, inplaceCol))) return true;
            if (!RaiseValidatingEditor(ref v, out err)) { inplace.ErrorText = err; return false; }
            var ed = inplace; inplaceClosing = true;
            try { SetRowCellValue(inplaceRow, inplaceCol, v); } finally { inplaceClosing = false; }
            return true;
        }

        void RemoveInplace()
        {
            var ed = inplace; if (ed == null) return;
            inplace = null; inplaceRow = -1; inplaceCol = null;
            ed.EditValueChanged -= OnInplaceValueChanged; ed.KeyDown -= OnInplaceKeyDown; ed.Leave -= OnInplaceLeave;
            var g = Grid;
            if (g != null) { bool had = ed.ContainsFocus; g.Controls.Remove(ed); if (had) g.Focus(); }
            ed.Dispose();
            RaiseHiddenEditor();
        }

        // ---------- events ----------
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged, CellValueChanging;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectEventHandler RowUpdated;
        public event EventHandler RowCountChanged, ColumnFilterChanged, ShownEditor, HiddenEditor, Layout;
        public event CancelEventHandler ShowingEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler InitNewRow;

        internal void RaiseFocusedRowChanged(int prev, int now) { var h = FocusedRowChanged; if (h != null) h(this, new FocusedRowChangedEventArgs(prev, now)); }
        internal void RaiseFocusedColumnChanged(GridColumn prev, GridColumn now) { var h = FocusedColumnChanged; if (h != null) h(this, new FocusedColumnChangedEventArgs(prev, now)); }
        internal void RaiseCellValueChanged(CellValueChangedEventArgs e) { var h = CellValueChanged; if (h != null) h(this, e); InvalidateFooter(); }
        internal void RaiseCellValueChanging(CellValueChangedEventArgs e) { var h = CellValueChanging; if (h != null) h(this, e); }
        internal void RaiseRowCountChanged() { var h = RowCountChanged; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseColumnFilterChanged() { var h = ColumnFilterChanged; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseInitNewRow(int h) { var ev = InitNewRow; if (ev != null) ev(this, new DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs(h)); }
        internal void RaiseRowUpdated(int h) { var ev = RowUpdated; if (ev != null) ev(this, new RowObjectEventArgs(h, GetRow(h))); }
        /// <summary>
        /// This does nothing, and the view declares no SelectionChanged event. In DevExpress,
        /// ColumnView raises SelectionChanged as rows are selected or unselected.
        /// </summary>
        internal void RaiseSelectionChanged(int h, CollectionChangeAction a) { }
        internal bool HasCustomDrawCell { get { return CustomDrawCell != null; } }
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { var h = CustomDrawCell; if (h != null) h(this, e); }
        internal bool RaiseShowingEditor() { var h = ShowingEditor; if (h == null) return true; var e = new CancelEventArgs(); h(this, e); return !e.Cancel; }
        internal void RaiseShownEditor() { var h = ShownEditor; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseHiddenEditor() { var h = HiddenEditor; if (h != null) h(this, EventArgs.Empty); }
        internal bool RaiseValidatingEditor(ref object value, out string error)
        {
            error = null; var h = ValidatingEditor; if (h == null) return true;
            var e = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
            h(this, e); value = e.Value; error = e.ErrorText;
            // The ExceptionMode a handler sets on these arguments is never read, so the value
            // stays rejected whatever the handler chooses. DevExpress acts on that mode.
            if (!e.Valid) { var ih = InvalidValueException; if (ih != null) ih(this, new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs(e.ErrorText, null, value)); }
            return e.Valid;
        }

        // ---------- DataGridView wiring ----------
        void HookGrid(DataGridView g)
        {
            if (hooked) return; hooked = true;
            g.CellFormatting += (s, e) => { if (IsMain) OnCellFormatting(e); };
            g.CellParsing += (s, e) => { if (IsMain) OnCellParsing(e); };
            g.CellPainting += (s, e) => { if (IsMain) OnCellPainting(e); };
            g.CellValueChanged += (s, e) => { if (IsMain && !syncing) OnGridCellValueChanged(e); };
            g.CurrentCellDirtyStateChanged += (s, e) => { if (IsMain && !syncing) OnDirtyStateChanged(); };
            g.CellBeginEdit += (s, e) =>
            {
                if (!IsMain) return;
                var c = ColumnAt(e.ColumnIndex);
                if (c == null || !CanEditColumn(c) || !RaiseShowingEditor()) { e.Cancel = true; return; }
                if (UsesInplaceEditor(c)) { e.Cancel = true; int r = e.RowIndex; if (g.IsHandleCreated) g.BeginInvoke((Action)(() => { if (inplace == null || inplaceRow != r || inplaceCol != c) ShowInplaceEditor(r, c); })); else ShowInplaceEditor(r, c); }
            };
            g.CellClick += (s, e) =>
            {
                if (!IsMain || e.RowIndex < 0 || e.ColumnIndex < 0 || inplace != null || g.IsCurrentCellInEditMode) return;
                var c = ColumnAt(e.ColumnIndex);
                if (c != null && CanEditColumn(c) && !(g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) g.BeginEdit(true);
            };
            g.Scroll += (s, e) => { if (IsMain && inplace != null) CloseEditor(); };
            var kg = g as GridDataGridView; if (kg != null) { kg.ViewKey = k => IsMain && OnGridKey(k); kg.ViewChar = OnGridChar; }
            g.EditingControlShowing += (s, e) => { if (IsMain) RaiseShownEditor(); };
            g.CellEndEdit += (s, e) => { if (IsMain) RaiseHiddenEditor(); };
            g.CellValidating += (s, e) => { if (IsMain && !syncing) OnCellValidating(e); };
            g.RowValidating += (s, e) => { if (IsMain && !syncing) OnRowValidating(e); };
            g.DataError += (s, e) => { e.ThrowException = false; e.Cancel = false; };
            g.CurrentCellChanged += (s, e) => { if (IsMain && !syncing) OnCurrentCellChanged(); };
            g.DefaultValuesNeeded += (s, e) => { if (IsMain) RaiseInitNewRow(e.Row.Index); };
            g.SelectionChanged += (s, e) => { if (IsMain && !syncing) RaiseSelectionChanged(FocusedRowHandle, CollectionChangeAction.Refresh); };
            g.ColumnWidthChanged += (s, e) => { var c = e.Column.Tag as GridColumn; if (c != null && !syncing) c.SetWidthQuiet(e.Column.Width); };
            g.CellMouseClick += (s, e) => { if (IsMain) OnGridCellMouseClick(e); };
            g.CellMouseDown += (s, e) => { if (IsMain && inplace != null && (e.RowIndex != inplaceRow || ColumnAt(e.ColumnIndex) != inplaceCol)) CloseEditor(); if (IsMain) OnGridCellMouseDown(e); };
            g.RowPostPaint += (s, e) => { };
            OnHookGrid(g);
        }
        internal virtual void OnHookGrid(DataGridView g) { }
        internal virtual void OnGridCellMouseClick(DataGridViewCellMouseEventArgs e) { }
        internal virtual void OnGridCellMouseDown(DataGridViewCellMouseEventArgs e) { }
        internal virtual void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !HasCustomDrawCell) return;
            var c = ColumnAt(e.ColumnIndex); if (c == null || e.RowIndex >= RowCount) return;
            var a = new AppearanceObject();
            a.BackColor = e.CellStyle.BackColor; a.ForeColor = e.CellStyle.ForeColor; a.Font = e.CellStyle.Font;
            string text = Convert.ToString(e.FormattedValue);
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, a, e.RowIndex, c, GetRowCellValue(e.RowIndex, c), text);
            RaiseCustomDrawCell(args);
            if (args.Handled) { e.Handled = true; return; }
            // A cell is repainted here only when the display text or a colour changed, so a
            // handler that changes only the font has no effect. DevExpress draws the cell with the
            // appearance the handler leaves.
            if (args.DisplayText != text || a.BackColor != e.CellStyle.BackColor || a.ForeColor != e.CellStyle.ForeColor)
            {
                e.CellStyle.BackColor = a.BackColor; e.CellStyle.ForeColor = a.ForeColor;
                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                TextRenderer.DrawText(e.Graphics, args.DisplayText, a.Font, e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : a.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.Left);
                e.Handled = true;
            }
        }

        void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            var c = ColumnAt(e.ColumnIndex); if (c == null) return;
            object v = GetRowCellValue(e.RowIndex, c);
            if (Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                bool b = false;
                try { b = v != null && !(v is DBNull) && Convert.ToBoolean(v); } catch (Exception) { }
                e.Value = b; e.FormattingApplied = true;
            }
            else { e.Value = HiddenAsRepeat(e.RowIndex, c, v) ? "" : DisplayText(e.RowIndex, c, v); e.FormattingApplied = true; }
            ApplyCellStyle(e.RowIndex, c, e.CellStyle);
        }
        internal virtual void ApplyCellStyle(int rowHandle, GridColumn c, DataGridViewCellStyle style) { }

        void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex); if (c == null) return;
            var s = e.Value as string; if (s == null) return;
            var t = FieldType(c);
            if (s.Trim().Length == 0 && t != typeof(string)) { e.Value = DBNull.Value; e.ParsingApplied = true; return; }
            try
            {
                if (IsNumeric(t)) { e.Value = Convert.ChangeType(ParseNumber(s), t); e.ParsingApplied = true; }
                else if (t == typeof(DateTime)) { e.Value = DateTime.Parse(s, CultureInfo.CurrentCulture); e.ParsingApplied = true; }
            }
            catch (Exception) { }
        }

        void OnGridCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            var c = ColumnAt(e.ColumnIndex); if (c == null) return;
            if (source[e.RowIndex] == untouchedNewRow) untouchedNewRow = null;
            object v = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (!IsBoundField(c))
            {
                var row = source[e.RowIndex];
                Dictionary<string, object> d;
                if (!unbound.TryGetValue(row, out d)) unbound[row] = d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                d[c.FieldName ?? c.Name ?? ""] = v;
            }
            else v = GetRowCellValue(e.RowIndex, c);
            RaiseCellValueChanged(new CellValueChangedEventArgs(e.RowIndex, c, v));
        }

        void OnDirtyStateChanged()
        {
            var g = Grid; var cell = g.CurrentCell; if (cell == null || !g.IsCurrentCellDirty) return;
            var c = ColumnAt(cell.ColumnIndex);
            if (c != null) RaiseCellValueChanging(new CellValueChangedEventArgs(cell.RowIndex, c, cell.EditedFormattedValue));
            if (cell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (ValidatingEditor == null || !Grid.IsCurrentCellInEditMode) return;
            // A Value the handler replaces is dropped here for DataGridView cells, which keep the
            // typed text; PostInplace does post it for in-place editors. DevExpress posts the
            // replaced value in both cases.
            object v = e.FormattedValue; string err;
            if (!RaiseValidatingEditor(ref v, out err)) { e.Cancel = true; Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = err ?? ""; }
            else Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";
        }

        void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            var g = Grid;
            if (!g.IsCurrentRowDirty && !IsAddingRow(e.RowIndex)) return;
            if (!ValidateRowCore(e.RowIndex)) { e.Cancel = true; return; }
            g.Rows[e.RowIndex].ErrorText = "";
        }

        void OnCurrentCellChanged()
        {
            var cc = Grid.CurrentCell;
            if (inplace != null && (cc == null || cc.RowIndex != inplaceRow || ColumnAt(cc.ColumnIndex) != inplaceCol)) CloseEditor();
            var c = FocusedColumn;
            if (c != focusedColumn) { var prev = focusedColumn; focusedColumn = c; RaiseFocusedColumnChanged(prev, c); }
            if (focusLock == 0) { int now = FocusedRowHandle; if (now != lastFocused) { int p = lastFocused; lastFocused = now; RaiseFocusedRowChanged(p, now); } }
        }

        void OnPositionChanged(object sender, EventArgs e)
        {
            if (focusLock > 0) return;
            int now = FocusedRowHandle;
            if (now == lastFocused) return;
            int prev = lastFocused; lastFocused = now;
            RaiseFocusedRowChanged(prev, now);
        }

        bool resyncPosted;
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Mono's DataView reports a committed new row as added a second time and its DataGridView then shows a ghost row: rebuild the rows
            var g = Grid;
            if (e.ListChangedType == ListChangedType.ItemAdded && g != null && IsMain && g.IsHandleCreated && !resyncPosted)
            {
                resyncPosted = true;
                g.BeginInvoke((Action)(() =>
                {
                    resyncPosted = false;
                    if (source != null && g.DataSource == source && g.Rows.Count > source.Count + (g.AllowUserToAddRows ? 1 : 0))
                        KeepFocus(() => source.ResetBindings(false), FocusedRowHandle);
                }));
            }
            if (focusLock > 0) return;
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset)
            {
                RaiseRowCountChanged();
                int now = FocusedRowHandle;
                if (now != lastFocused) { int prev = lastFocused; lastFocused = now; RaiseFocusedRowChanged(prev, now); }
            }
            InvalidateFooter();
        }
    }
}
