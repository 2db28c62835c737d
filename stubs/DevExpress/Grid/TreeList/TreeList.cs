// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;

namespace DevExpress.XtraTreeList
{
    // A tree of the data source's rows (KeyFieldName/ParentFieldName) shown in a TreeView; each node's text is its visible columns' display texts.
    // An editable Boolean column, when visible, is shown as the nodes' check boxes.
    public partial class TreeList : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        readonly TreeView tree;
        object dataSource; string dataMember = ""; BindingSource source;
        int initCount, nextId; bool building;
        readonly List<TreeListNode> all = new List<TreeListNode>();
        TreeListNode focused;

        public TreeList()
        {
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, BorderStyle = BorderStyle.None };
            Controls.Add(tree);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            OptionsView = new TreeListOptionsView(); OptionsBehavior = new TreeListOptionsBehavior(); OptionsSelection = new TreeListOptionsSelection();
            OptionsPrint = new TreeListOptionsPrint(); OptionsFind = new TreeListOptionsFind(); OptionsMenu = new TreeListOptionsMenu(); OptionsCustomization = new TreeListOptionsCustomization();
            Appearance = new TreeListAppearanceCollection();
            FormatConditions = new StyleFormatConditionCollection();
            NodesIterator = new TreeListNodesIterator(this);
            tree.AfterSelect += (s, e) => { if (!building) OnTreeAfterSelect(e); };
            tree.AfterCheck += (s, e) => { if (!building) OnTreeAfterCheck(e); };
            tree.BeforeCheck += (s, e) => { if (!building && !CanEditCheck()) e.Cancel = true; };
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.Click += (s, e) => OnClick(e);
            tree.MouseDown += (s, e) => { var n = tree.GetNodeAt(e.Location); if (n != null && e.Button == MouseButtons.Right) tree.SelectedNode = n; OnMouseDown(e); };
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled && e.KeyCode == Keys.F2) { ShowEditor(); e.Handled = true; } };
            tree.KeyUp += (s, e) => OnKeyUp(e);
            tree.KeyPress += (s, e) => OnKeyPress(e);
        }

        public object DataSource { get { return dataSource; } set { dataSource = value; if (initCount == 0) Rebuild(true); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; if (initCount == 0) Rebuild(true); } }
        string keyFieldName = "ID", parentFieldName = "ParentID";
        public string KeyFieldName { get { return keyFieldName; } set { if (keyFieldName == value) return; keyFieldName = value; if (initCount == 0 && source != null) Rebuild(false); } }
        public string ParentFieldName { get { return parentFieldName; } set { if (parentFieldName == value) return; parentFieldName = value; if (initCount == 0 && source != null) Rebuild(false); } }
        /// <summary>
        /// Only stored in this stub: BuildFrom makes a node a root when its parent key matches no
        /// row's key or would form a cycle. XtraTreeList instead uses RootValue to pick the root
        /// rows.
        /// </summary>
        public object RootValue { get; set; }
        /// <summary>
        /// Both are only stored here, so no preview text and no per-node image come from these
        /// fields, unlike XtraTreeList, which reads them.
        /// </summary>
        public string PreviewFieldName { get; set; }
        public string ImageIndexFieldName { get; set; }
        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListMultiSelection Selection { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListOptionsPrint OptionsPrint { get; private set; }
        public TreeListOptionsFind OptionsFind { get; private set; }
        public TreeListOptionsMenu OptionsMenu { get; private set; }
        public TreeListOptionsCustomization OptionsCustomization { get; private set; }
        public TreeListAppearanceCollection Appearance { get; private set; }
        public StyleFormatConditionCollection FormatConditions { get; private set; }
        public TreeListNodesIterator NodesIterator { get; private set; }
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int TreeLevelWidth { get; set; } = 18;
        public Rectangle CustomizationFormBounds { get; set; }
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public int AllNodesCount { get { return all.Count; } }
        public TreeListColumn FocusedColumn { get; set; }
        /// <summary>
        /// Fixed at true in this stub, whereas XtraTreeList reports whether its printing library is
        /// available.
        /// </summary>
        public bool IsPrintingAvailable { get { return true; } }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set { if (value == null) { tree.SelectedNode = null; SetFocused(null); } else { tree.SelectedNode = value.View; SetFocused(value); } }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0 && dataSource != null) Rebuild(true); }
        public void BeginUpdate() { tree.BeginUpdate(); }
        public void EndUpdate() { tree.EndUpdate(); }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void RefreshDataSource() { Rebuild(false); }
        public void ForceInitialize() { if (initCount == 0) Rebuild(false); }
        public void ExpandAll() { tree.ExpandAll(); }
        public void CollapseAll() { tree.CollapseAll(); }
        /// <summary>
        /// Empty in this stub, whereas XtraTreeList sizes every column to fit its contents.
        /// </summary>
        public void BestFitColumns() { }
        // ---------- in-place editing of one column of the focused node (F2 or ShowEditor); Boolean columns use the check boxes ----------
        DevExpress.XtraEditors.BaseEdit editor; TreeListNode editNode; TreeListColumn editColumn;
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return editor; } }
        public void ShowEditor()
        {
            if (editor != null || focused == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return;
            var check = CheckColumn();
            var col = FocusedColumn != null && FocusedColumn.Visible && FocusedColumn != check && FocusedColumn.OptionsColumn.AllowEdit && !FocusedColumn.OptionsColumn.ReadOnly ? FocusedColumn
                : VisibleColumns().FirstOrDefault(c => c != check && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly);
            if (col == null) return;
            FocusedColumn = col;
            var h = ShowingEditor; if (h != null) { var ce = new CancelEventArgs(); h(this, ce); if (ce.Cancel) return; }
            DevExpress.XtraEditors.BaseEdit ed;
            try { ed = col.RealColumnEdit.CreateEditor(); } catch (Exception) { return; }
            var b = focused.View.Bounds;
            // The stub has no cells, so the editor covers the node's whole line from its left edge
            // to the tree's client width, at least 120 by 20 pixels. XtraTreeList opens it inside
            // the focused cell.
            ed.Bounds = new Rectangle(b.Left, b.Top, Math.Max(120, tree.ClientSize.Width - b.Left), Math.Max(b.Height + 4, 20));
            ed.EditValue = GetNodeValue(focused, col);
            editor = ed; editNode = focused; editColumn = col;
            ed.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseEditor(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { HideEditor(); e.Handled = true; }
            };
            ed.Leave += (s, e) => { if (tree.IsHandleCreated) tree.BeginInvoke((Action)(() => { if (editor == ed && !ed.ContainsFocus) CloseEditor(); })); };
            tree.Controls.Add(ed); ed.BringToFront(); ed.Focus();
        }
        public void PostEditor()
        {
            if (editor == null) return;
            var v = editor.EditValue;
            if (!DevExpress.XtraGrid.Views.Base.ColumnView.ValuesEqual(v, GetNodeValue(editNode, editColumn))) SetNodeValue(editNode, editColumn, v);
        }
        public void CloseEditor() { if (editor == null) return; PostEditor(); HideEditor(); }
        public void HideEditor()
        {
            var ed = editor; if (ed == null) return;
            editor = null; editNode = null; editColumn = null;
            bool had = ed.ContainsFocus; tree.Controls.Remove(ed); ed.Dispose();
            if (had) tree.Focus();
        }
        public void ClearNodes() { BuildFrom(new object[0]); }
        public void PopulateColumns()
        {
            Columns.Clear();
            int i = 0;
            foreach (PropertyDescriptor p in ItemProperties())
            {
                var c = new TreeListColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name };
                Columns.Add(c); c.VisibleIndex = i++;
            }
        }

        public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.Row; }
        public DataRow GetDataRow(TreeListNode node) { var r = GetDataRecordByNode(node) as DataRowView; return r == null ? null : r.Row; }
        public TreeListNode FindNodeByKeyID(object keyID) { return all.FirstOrDefault(n => DevExpress.XtraGrid.Views.Base.ColumnView.ValuesEqual(GetNodeValue(n, KeyFieldName), keyID)); }
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) { return all.FirstOrDefault(n => DevExpress.XtraGrid.Views.Base.ColumnView.ValuesEqual(GetNodeValue(n, fieldName), value)); }
        public TreeListNode FindNodeByID(int id) { return all.FirstOrDefault(n => n.Id == id); }
        /// <summary>
        /// Gives the position in the flat list of all nodes, in data order, whereas XtraTreeList
        /// returns the node's index among its siblings.
        /// </summary>
        public int GetNodeIndex(TreeListNode node) { return all.IndexOf(node); }
        /// <summary>
        /// Indexes the same flat list in data order, counting collapsed children. XtraTreeList
        /// counts only the nodes that are shown, in display order.
        /// </summary>
        public TreeListNode GetNodeByVisibleIndex(int index) { return index >= 0 && index < all.Count ? all[index] : null; }

        // ---------- data ----------
        PropertyDescriptorCollection ItemProperties()
        {
            if (source == null) return PropertyDescriptorCollection.Empty;
            try { return ListBindingHelper.GetListItemProperties(source.List); } catch { return PropertyDescriptorCollection.Empty; }
        }

        internal Type FieldType(string field)
        {
            var p = ItemProperties().Find(field ?? "", true);
            return p == null ? typeof(object) : (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
        }

        void Rebuild(bool newSource)
        {
            if (newSource)
            {
                if (source != null) source.ListChanged -= OnListChanged;
                source = null;
                if (dataSource != null)
                {
                    source = new BindingSource();
                    var set = dataSource as DataSet; string dm = dataMember;
                    if (set != null && string.IsNullOrEmpty(dm) && set.Tables.Count > 0) dm = set.Tables[0].TableName;
                    try { source.DataSource = dataSource; source.DataMember = dm; } catch (ArgumentException) { source.DataMember = ""; }
                    source.ListChanged += OnListChanged;
                    if (Columns.Count == 0) PopulateColumns();
                }
            }
            BuildFrom(source == null ? (IEnumerable)new object[0] : source.List);
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (building) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < all.Count && (e.PropertyDescriptor == null || !IsTreeField(e.PropertyDescriptor.Name)))
            {
                foreach (var n in all) if (ReferenceEquals(n.Row, source[e.NewIndex])) { UpdateNode(n); return; }
            }
            Rebuild(false);
        }
        bool IsTreeField(string name) { return string.Equals(name, KeyFieldName, StringComparison.OrdinalIgnoreCase) || string.Equals(name, ParentFieldName, StringComparison.OrdinalIgnoreCase); }

        void BuildFrom(IEnumerable rows)
        {
            object focusedKey = focused == null ? null : GetRawValue(focused.Row, KeyFieldName);
            var expanded = new HashSet<object>(all.Where(n => n.Expanded).Select(n => GetRawValue(n.Row, KeyFieldName)).Where(k => k != null));
            HideEditor();
            building = true;
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear(); all.Clear(); Nodes.ClearNodes(); focused = null;
                var byKey = new Dictionary<object, TreeListNode>();
                foreach (var row in rows)
                {
                    var n = new TreeListNode(this, nextId++, row);
                    all.Add(n);
                    var key = GetRawValue(row, KeyFieldName);
                    if (key != null && !byKey.ContainsKey(key)) byKey[key] = n;
                }
                foreach (var n in all)
                {
                    var parentKey = GetRawValue(n.Row, ParentFieldName);
                    TreeListNode parent;
                    if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != n && !IsAncestor(n, parent, byKey)) { parent.Nodes.AddNode(n); parent.View.Nodes.Add(n.View); }
                    else { Nodes.AddNode(n); n.ParentNode = null; tree.Nodes.Add(n.View); }
                }
                tree.CheckBoxes = CheckColumn() != null;
                foreach (var n in all) UpdateNode(n);
                foreach (var n in all) { var k = GetRawValue(n.Row, KeyFieldName); if (k != null && expanded.Contains(k)) n.View.Expand(); }
            }
            finally { tree.EndUpdate(); building = false; }
            var f = focusedKey == null ? null : all.FirstOrDefault(n => Equals(GetRawValue(n.Row, KeyFieldName), focusedKey));
            if (f == null && all.Count > 0) f = Nodes.FirstNode;
            if (f != null && focusedKey != null && Equals(GetRawValue(f.Row, KeyFieldName), focusedKey)) { focused = f; Selection.Reset(f); tree.SelectedNode = f.View; }
            else if (f != null) { tree.SelectedNode = f.View; SetFocused(f); } else SetFocused(null);
        }
        bool IsAncestor(TreeListNode node, TreeListNode candidateParent, Dictionary<object, TreeListNode> byKey)
        {
            var seen = new HashSet<TreeListNode>(); var p = candidateParent;
            while (p != null && seen.Add(p))
            {
                if (p == node) return true;
                var k = GetRawValue(p.Row, ParentFieldName); TreeListNode next;
                p = k != null && byKey.TryGetValue(k, out next) ? next : null;
            }
            return false;
        }

        static object GetRawValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            object v = null;
            var drv = row as DataRowView;
            if (drv != null) { if (drv.Row.Table.Columns.Contains(field) && drv.Row.RowState != DataRowState.Deleted) v = drv[field]; }
            else { var p = TypeDescriptor.GetProperties(row).Find(field, true); if (p != null) v = p.GetValue(row); }
            return v is DBNull ? null : v;
        }

        TreeListColumn ColumnOf(object column)
        {
            var c = column as TreeListColumn; if (c != null) return c;
            if (column is int) { int i = (int)column; return i >= 0 && i < Columns.Count ? Columns[i] : null; }
            return Columns[Convert.ToString(column)];
        }

        internal object GetNodeValue(TreeListNode node, object column)
        {
            if (node == null) return null;
            var c = ColumnOf(column);
            string field = c != null ? c.FieldName : Convert.ToString(column);
            if (node.Row == null) { object v; return node.Unbound.TryGetValue(field, out v) ? v : null; }
            var drv = node.Row as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) && drv.Row.RowState != DataRowState.Deleted ? drv[field] : (node.Unbound.ContainsKey(field) ? node.Unbound[field] : null);
            var p = TypeDescriptor.GetProperties(node.Row).Find(field, true);
            if (p != null) return p.GetValue(node.Row);
            object u; return node.Unbound.TryGetValue(field, out u) ? u : null;
        }

        internal void SetNodeValue(TreeListNode node, object column, object value)
        {
            if (node == null) return;
            var c = ColumnOf(column);
            string field = c != null ? c.FieldName : Convert.ToString(column);
            if (c != null) RaiseCellValueChanging(new CellValueChangedEventArgs(c, node, value));
            building = true;
            try
            {
                var drv = node.Row as DataRowView;
                if (drv != null && drv.Row.Table.Columns.Contains(field)) drv[field] = DevExpress.XtraGrid.Views.Base.ColumnView.ConvertTo(value, drv.Row.Table.Columns[field].DataType, true);
                else
                {
                    var p = node.Row == null ? null : TypeDescriptor.GetProperties(node.Row).Find(field, true);
                    if (p != null && !p.IsReadOnly) p.SetValue(node.Row, DevExpress.XtraGrid.Views.Base.ColumnView.ConvertTo(value, p.PropertyType, false));
                    else node.Unbound[field] = value;
                }
                UpdateNode(node);
            }
            finally { building = false; }
            if (c != null) RaiseCellValueChanged(new CellValueChangedEventArgs(c, node, value));
        }

        internal string GetNodeDisplayText(TreeListNode node, object column)
        {
            var c = ColumnOf(column);
            var v = GetNodeValue(node, column);
            if (v == null || v is DBNull) return "";
            if (c != null && c.ColumnEdit != null) return c.ColumnEdit.GetDisplayText(c.Format.IsEmpty ? null : c.Format, v);
            if (c != null && !c.Format.IsEmpty) return c.Format.GetDisplayText(v);
            if (v is DateTime) return ((DateTime)v).ToString(((DateTime)v).TimeOfDay == TimeSpan.Zero ? "d" : "g", CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        // ---------- display ----------
        IEnumerable<TreeListColumn> VisibleColumns() { return Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        TreeListColumn CheckColumn()
        {
            if (!OptionsBehavior.Editable) return null;
            foreach (var c in VisibleColumns())
            {
                if (!c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) continue;
                var p = ItemProperties().Find(c.FieldName ?? "", true);
                var t = p == null ? null : (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                if (t == typeof(bool) || c.ColumnEdit is RepositoryItemCheckEdit || c.UnboundType == Data.UnboundColumnType.Boolean) return c;
            }
            return null;
        }

        internal void RefreshTexts()
        {
            if (building || all.Count == 0) return;
            building = true;
            try { tree.CheckBoxes = CheckColumn() != null; foreach (var n in all) UpdateNode(n); } finally { building = false; }
        }

        void UpdateNode(TreeListNode n)
        {
            var check = CheckColumn();
            var parts = VisibleColumns().Where(c => c != check).Select(c => GetNodeDisplayText(n, c)).Where(s => s.Length > 0);
            // All non-check columns collapse into one line of text, and any column whose display
            // text is empty is dropped, so values do not line up under headers. XtraTreeList draws
            // each column in its own cell.
            n.View.Text = string.Join("  |  ", parts);
            bool old = building; building = true;
            try { if (check != null) { var v = GetNodeValue(n, check); bool b = false; try { b = v != null && !(v is DBNull) && Convert.ToBoolean(v); } catch (Exception) { } n.View.Checked = b; } }
            finally { building = old; }
            var a = new AppearanceObject();
            // Each matching condition colours the whole node line whether or not ApplyToRow is
            // set, since the stub has no separate cells.
            foreach (StyleFormatCondition f in FormatConditions)
                if (f.Enabled && f.Column != null && f.Matches(GetNodeValue(n, f.Column))) a.Assign(f.Appearance);
            var h = NodeCellStyle;
            // Raised once per node with only the first visible column, whereas XtraTreeList raises
            // NodeCellStyle for every cell.
            if (h != null) { var first = VisibleColumns().FirstOrDefault(); if (first != null) h(this, new GetCustomNodeCellStyleEventArgs(first, n, a)); }
            n.View.BackColor = a.Options.UseBackColor ? a.BackColor : Color.Empty;
            n.View.ForeColor = a.Options.UseForeColor ? a.ForeColor : Color.Empty;
            if (a.Options.UseFont) n.View.NodeFont = a.Font;
        }

        bool CanEditCheck()
        {
            var c = CheckColumn(); if (c == null) return false;
            var h = ShowingEditor; if (h == null) return true;
            FocusedColumn = c;
            var e = new CancelEventArgs(); h(this, e); return !e.Cancel;
        }

        void OnTreeAfterCheck(TreeViewEventArgs e)
        {
            var n = e.Node.Tag as TreeListNode; var c = CheckColumn();
            if (n == null || c == null) return;
            SetNodeValue(n, c, e.Node.Checked);
        }

        void OnTreeAfterSelect(TreeViewEventArgs e) { if (editor != null) CloseEditor(); SetFocused(e.Node == null ? null : e.Node.Tag as TreeListNode); }
        void SetFocused(TreeListNode n)
        {
            if (focused == n) return;
            var old = focused; focused = n;
            Selection.Reset(n);
            var h = FocusedNodeChanged; if (h != null) h(this, new FocusedNodeChangedEventArgs(old, n));
            var s = SelectionChanged; if (s != null) s(this, EventArgs.Empty);
        }

        internal TreeListNode AppendNode(object nodeData, TreeListNode parent)
        {
            var n = new TreeListNode(this, nextId++, null);
            var values = nodeData as object[];
            if (values != null) for (int i = 0; i < values.Length && i < Columns.Count; i++) n.Unbound[Columns[i].FieldName ?? ""] = values[i];
            all.Add(n);
            if (parent != null) { parent.Nodes.AddNode(n); parent.View.Nodes.Add(n.View); } else { Nodes.AddNode(n); tree.Nodes.Add(n.View); }
            UpdateNode(n);
            return n;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag) { var n = AppendNode(nodeData, parentNode); n.Tag = tag; return n; }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }
        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            var drv = node.Row as DataRowView;
            if (drv != null) { drv.Delete(); return; }
            node.View.Remove(); all.Remove(node);
            if (focused == node) SetFocused(tree.SelectedNode == null ? null : tree.SelectedNode.Tag as TreeListNode);
        }
        public void DeleteSelectedNodes() { foreach (var n in Selection.Cast<TreeListNode>().ToList()) DeleteNode(n); }
        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }
        /// <summary>
        /// Empty in this stub, whereas XtraTreeList moves the node to the given position among its
        /// siblings.
        /// </summary>
        public void SetNodeIndex(TreeListNode node, int index) { }
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var n = tree.GetNodeAt(pt);
            // Reports only Cell or None, whereas XtraTreeList also tells column headers,
            // indicators, expand buttons and empty space apart.
            return new TreeListHitInfo { Node = n == null ? null : n.Tag as TreeListNode, HitInfoType = n == null ? HitInfoType.None : HitInfoType.Cell };
        }

        // ---------- export / print ----------
        DevExpress.XtraGrid.GridExporter.Table ToTable()
        {
            var t = new DevExpress.XtraGrid.GridExporter.Table();
            var cols = VisibleColumns().ToList();
            foreach (var c in cols) { t.Headers.Add(c.GetCaption()); t.Widths.Add(Math.Max(30, c.Width)); }
            foreach (var n in Flatten(Nodes))
            {
                t.Values.Add(cols.Select(c => GetNodeValue(n, c)).ToArray());
                t.Texts.Add(cols.Select((c, i) => (i == 0 ? new string(' ', 2 * n.Level) : "") + GetNodeDisplayText(n, c)).ToArray());
            }
            return t;
        }
        static IEnumerable<TreeListNode> Flatten(TreeListNodes nodes) { foreach (TreeListNode n in nodes) { yield return n; foreach (var c in Flatten(n.Nodes)) yield return c; } }
        /// <summary>
        /// Writes through the same WriteXlsx call as ExportToXlsx, whereas XtraTreeList's
        /// ExportToXls produces the legacy XLS format.
        /// </summary>
        public void ExportToXls(string filePath) { DevExpress.XtraGrid.GridExporter.WriteXlsx(ToTable(), filePath); }
        public void ExportToXlsx(string filePath) { DevExpress.XtraGrid.GridExporter.WriteXlsx(ToTable(), filePath); }
        /// <summary>
        /// The options argument is ignored in this stub.
        /// </summary>
        public void ExportToXls(string filePath, object options) { ExportToXls(filePath); }
        public void ExportToXlsx(string filePath, object options) { ExportToXlsx(filePath); }
        public void ExportToCsv(string filePath) { DevExpress.XtraGrid.GridExporter.WriteCsv(ToTable(), filePath); }
        public void ExportToHtml(string filePath) { DevExpress.XtraGrid.GridExporter.WriteHtml(ToTable(), filePath); }
        public void ShowPrintPreview() { DevExpress.XtraGrid.GridExporter.ShowPreview(ToTable()); }
        /// <summary>
        /// Opens the same preview as ShowPrintPreview, without a ribbon form.
        /// </summary>
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        public void Print() { DevExpress.XtraGrid.GridExporter.Print(ToTable()); }

        // ---------- events ----------
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CellValueChangedEventHandler CellValueChanged, CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event EventHandler SelectionChanged;
        void RaiseCellValueChanged(CellValueChangedEventArgs e) { var h = CellValueChanged; if (h != null) h(this, e); }
        void RaiseCellValueChanging(CellValueChangedEventArgs e) { var h = CellValueChanging; if (h != null) h(this, e); }
    }
}
