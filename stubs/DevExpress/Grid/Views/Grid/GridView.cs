// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Menu;

namespace DevExpress.XtraGrid.Views.Grid
{
    // The table view: rows and columns shown in the grid's DataGridView, with the grid options applied to it.
    public partial class GridView : ColumnView
    {
        public GridView()
        {
            Appearance = new GridViewAppearances(); AppearancePrint = new GridViewAppearances();
            OptionsCustomization = new GridOptionsCustomization(); OptionsNavigation = new GridOptionsNavigation(); OptionsPrint = new GridOptionsPrint();
            OptionsMenu = new GridOptionsMenu(); OptionsDetail = new GridOptionsDetail();
            GroupSummary = new GridGroupSummaryItemCollection(this);
            FocusRectStyle = DrawFocusRectStyle.CellFocus;
            OptionsView.Changed = () => { if (GridControl != null && IsMain && !InUpdate) SyncGrid(); };
            OptionsView.NewRowChanged = RefreshNewRowBar;
            OptionsView.FooterChanged = () => { if (GridControl != null && IsMain) { GridControl.Footer.Visible = OptionsView.ShowFooter; GridControl.Footer.Invalidate(); } };
            GroupPanelText = "Drag a column header here to group by that column";
            NewItemRowText = "";
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        protected override ColumnViewOptionsBehavior CreateOptionsBehavior() { return new GridOptionsBehavior(); }
        protected override ColumnViewOptionsView CreateOptionsView() { return new GridOptionsView(); }
        protected override ColumnViewOptionsSelection CreateOptionsSelection() { return new GridOptionsSelection(); }
        protected override ColumnViewOptionsFilter CreateOptionsFilter() { return new GridOptionsFilter(); }

        public new GridOptionsBehavior OptionsBehavior { get { return (GridOptionsBehavior)optionsBehavior; } }
        public new GridOptionsView OptionsView { get { return (GridOptionsView)optionsView; } }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)optionsSelection; } }
        public new GridOptionsFilter OptionsFilter { get { return (GridOptionsFilter)optionsFilter; } }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsPrint OptionsPrint { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public GridViewAppearances AppearancePrint { get; private set; }
        /// <summary>
        /// PaintAppearance is the same object as Appearance in this stub. In DevExpress it holds
        /// the appearances actually used for painting, with skin and default values merged in.
        /// </summary>
        public GridViewAppearances PaintAppearance { get { return Appearance; } }
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }

        public string GroupPanelText { get; set; }
        public string NewItemRowText { get; set; }
        public string PreviewFieldName { get; set; }
        public string ChildGridLevelName { get; set; }
        public string GroupFormat { get; set; }
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int RowSeparatorHeight { get; set; }
        public int DetailHeight { get; set; } = 350;
        public int LevelIndent { get; set; } = -1;
        public int PreviewIndent { get; set; } = -1;
        public int PreviewLineCount { get; set; } = -1;
        public int FixedLineWidth { get; set; } = 2;
        public int HorzScrollStep { get; set; } = 3;
        public int BestFitMaxRowCount { get; set; } = -1;
        public string PaintStyleName { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public GridScrollStyle ScrollStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        int groupCountToApply;
        // Designers set GroupCount before SortInfo: the first GroupCount sort columns are grouped once they are there.
        public int GroupCount { get { return GroupedColumnList().Count; } set { groupCountToApply = value; ApplyGroupCount(); } }
        internal void ApplyGroupCount() { for (int i = 0; i < SortInfo.Count && i < groupCountToApply; i++) if (SortInfo[i].Column != null) SortInfo[i].Column.GroupIndex = i; }
        public GridColumnCollection GroupedColumns { get { var c = new GridColumnCollection(null); foreach (var x in GroupedColumnList()) c.Add(x); return c; } }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        internal override bool CellMergeEnabled { get { return OptionsView.AllowCellMerge; } }
        internal override bool RaiseCellMergeCore(int h1, int h2, GridColumn c, out bool merge) { return RaiseCellMerge(h1, h2, c, out merge); }
        public bool IsShowingDetails { get { return false; } }

        /// <summary>
        /// Group and master-detail row calls do nothing in this stub, and the getters below give
        /// fixed answers: never expanded, level 0, no parent and no child rows. DevExpress expands,
        /// collapses and reports the actual group and detail rows.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupRow(int rowHandle) { }
        public void CollapseGroupRow(int rowHandle) { }
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void SetMasterRowExpanded(int rowHandle, bool expanded) { }
        public bool GetRowExpanded(int rowHandle) { return false; }
        public int GetRowLevel(int rowHandle) { return 0; }
        public int GetParentRowHandle(int rowHandle) { return GridControl.InvalidRowHandle; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return GridControl.InvalidRowHandle; }
        public int GetChildRowCount(int rowHandle) { return 0; }
        /// <summary>
        /// GetVisibleIndex returns the handle unchanged in this stub. In DevExpress the visible
        /// index follows sorting and grouping and can differ from the row handle.
        /// </summary>
        public int GetVisibleIndex(int rowHandle) { return rowHandle; }
        public int GetVisibleRowHandle(int visibleIndex) { return IsDataRow(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle; }
        /// <summary>
        /// These do nothing in this stub, unlike DevExpress, which opens or closes the column
        /// customization form, the filter editor or the find panel. ApplyFindFilter here only
        /// stores the text in FindFilterText.
        /// </summary>
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ShowFilterEditor(GridColumn column) { }
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        public void ApplyFindFilter(string text) { FindFilterText = text; }
        public void CopyToClipboard()
        {
            var rows = GetSelectedRows(); var cols = OrderedVisibleColumns().ToList();
            var lines = rows.Select(h => string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c))));
            try { Clipboard.SetText(string.Join(Environment.NewLine, lines)); } catch (Exception) { }
        }

        internal override bool FooterVisible { get { return OptionsView.ShowFooter; } }
        internal override bool CanAddRows { get { return CanEditView && OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.AllowAddRows != DefaultBoolean.False && Source != null && Source.AllowNew; } }
        internal override string NewRowText { get { return string.IsNullOrEmpty(NewItemRowText) ? "Click here to add a new row" : NewItemRowText; } }
        internal override bool AutoFilterRowVisible { get { return OptionsView.ShowAutoFilterRow; } }
        internal override bool CanSort(GridColumn c) { return OptionsCustomization.AllowSort && base.CanSort(c); }

        internal override void ApplyViewOptions(DataGridView g)
        {
            base.ApplyViewOptions(g);
            var o = OptionsView;
            g.RowHeadersVisible = o.ShowIndicator;
            if (IndicatorWidth > 0) g.RowHeadersWidth = Math.Max(IndicatorWidth, 4);
            g.ColumnHeadersVisible = o.ShowColumnHeaders;
            g.AutoSizeColumnsMode = o.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (o.ColumnAutoWidth) foreach (DataGridViewColumn dc in g.Columns) { var c = dc.Tag as GridColumn; dc.FillWeight = Math.Max(1, c != null ? c.Width : 75); if (c != null && c.OptionsColumn.FixedWidth) dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; }
            g.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false; // rows are deleted by the program (DeleteRow), not by the Delete key
            bool fullRow = FocusRectStyle == DrawFocusRectStyle.RowFocus || FocusRectStyle == DrawFocusRectStyle.RowFullFocus || !OptionsSelection.EnableAppearanceFocusedCell || !CanEditView;
            g.SelectionMode = fullRow ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            g.ScrollBars = (HorzScrollVisibility == ScrollVisibility.Never || (o.ColumnAutoWidth && HorzScrollVisibility != ScrollVisibility.Always) ? ScrollBars.None : ScrollBars.Horizontal) | (VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Vertical);
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            if (ColumnPanelRowHeight > 0) { g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing; g.ColumnHeadersHeight = ColumnPanelRowHeight; }
            g.CellBorderStyle = o.ShowVerticalLines && o.ShowHorzLines != DefaultBoolean.False ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal;
            var row = new DataGridViewCellStyle(g.DefaultCellStyle); ApplyAppearance(Appearance.Row, row); g.DefaultCellStyle = row;
            if (Appearance.FocusedRow.Options.UseBackColor) g.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (Appearance.FocusedRow.Options.UseForeColor) g.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            var header = new DataGridViewCellStyle(g.ColumnHeadersDefaultCellStyle); ApplyAppearance(Appearance.HeaderPanel, header); g.ColumnHeadersDefaultCellStyle = header;
            if (Appearance.HeaderPanel.Options.UseBackColor) g.EnableHeadersVisualStyles = false;
            var alt = new DataGridViewCellStyle();
            if (o.EnableAppearanceEvenRow) ApplyAppearance(Appearance.EvenRow, alt);
            g.AlternatingRowsDefaultCellStyle = alt;
        }

        internal override void ApplyCellStyle(int rowHandle, GridColumn c, DataGridViewCellStyle style)
        {
            if (OptionsView.EnableAppearanceOddRow && rowHandle % 2 == 0) ApplyAppearance(Appearance.OddRow, style);
            foreach (StyleFormatCondition f in FormatConditions)
            {
                if (!f.Enabled || (!f.ApplyToRow && f.Column != c)) continue;
                var col = f.Column ?? c;
                if (f.Matches(GetRowCellValue(rowHandle, col))) ApplyAppearance(f.Appearance, style);
            }
            var rs = RowStyle;
            if (rs != null)
            {
                var a = new AppearanceObject();
                rs(this, new RowStyleEventArgs(rowHandle, a, StateOf(rowHandle)));
                ApplyAppearance(a, style);
                if (a.Options.UseBackColor) style.SelectionBackColor = a.BackColor;
            }
            var cs = RowCellStyle;
            if (cs != null)
            {
                var a = new AppearanceObject();
                var e = new RowCellStyleEventArgs(rowHandle, c, StateOf(rowHandle), a) { CellValue = GetRowCellValue(rowHandle, c) };
                cs(this, e);
                ApplyAppearance(a, style);
            }
        }
        GridRowCellState StateOf(int rowHandle)
        {
            var s = rowHandle % 2 == 0 ? GridRowCellState.Even : GridRowCellState.Odd;
            if (rowHandle == FocusedRowHandle) s |= GridRowCellState.Focused;
            return s;
        }

        // ---------- hit testing / mouse ----------
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
        public GridHitInfo CalcHitInfo(Point pt)
        {
            FlushSync();
            var hi = new GridHitInfo { View = this, HitPoint = pt, RowHandle = GridControl.InvalidRowHandle, HitTest = GridHitTest.None };
            var g = Grid; if (g == null) return hi;
            var p = new Point(pt.X - g.Left, pt.Y - g.Top);
            if (!g.ClientRectangle.Contains(p))
            {
                if (GridControl.Footer.Visible && GridControl.Footer.Bounds.Contains(pt)) hi.HitTest = GridHitTest.Footer;
                return hi;
            }
            var t = g.HitTest(p.X, p.Y);
            int r = t.RowIndex;
            int handle = r < 0 ? GridControl.InvalidRowHandle : (r < RowCount ? r : GridControl.NewItemRowHandle);
            hi.Column = t.ColumnIndex >= 0 ? ColumnAt(t.ColumnIndex) : null;
            switch (t.Type)
            {
                case DataGridViewHitTestType.Cell: hi.RowHandle = handle; hi.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: hi.RowHandle = handle; hi.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: hi.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader: hi.HitTest = GridHitTest.ColumnPanel; break;
                case DataGridViewHitTestType.HorizontalScrollBar: hi.HitTest = GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar: hi.HitTest = GridHitTest.VScrollBar; break;
                default: hi.HitTest = GridHitTest.EmptyRow; break;
            }
            return hi;
        }

        internal override void OnGridCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            var g = Grid;
            var r = g.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var me = new MouseEventArgs(e.Button, e.Clicks, r.X + e.X + g.Left, r.Y + e.Y + g.Top, 0);
            var rc = RowClick; if (rc != null) rc(this, new RowClickEventArgs(me, e.RowIndex));
            var c = ColumnAt(e.ColumnIndex);
            var cc = RowCellClick; if (cc != null && c != null) cc(this, new RowCellClickEventArgs(me, e.RowIndex, c, GetRowCellValue(e.RowIndex, c)));
        }

        internal override void OnGridCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var g = Grid;
            if (e.RowIndex >= 0 && e.RowIndex < RowCount && e.ColumnIndex >= 0)
            {
                try { if (!g.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected) g.CurrentCell = g.Rows[e.RowIndex].Cells[e.ColumnIndex]; } catch (InvalidOperationException) { }
            }
            var h = PopupMenuShowing; if (h == null) return;
            var p = g.PointToClient(Control.MousePosition);
            p.Offset(g.Left, g.Top);
            var hi = CalcHitInfo(p);
            var type = hi.InRow ? GridMenuType.Row : hi.InColumnPanel ? GridMenuType.Column : hi.InFooter ? GridMenuType.Summary : GridMenuType.User;
            h(this, new PopupMenuShowingEventArgs(type, new GridViewMenu(this), hi, p));
        }

        internal override void OnHookGrid(DataGridView g)
        {
            g.RowPostPaint += (s, e) => { if (IsMain) OnRowPostPaint(e); };
            g.DataBindingComplete += (s, e) => { if (IsMain) ApplyRowHeights(g); };
            g.CellPainting += (s, e) => { if (IsMain && e.ColumnIndex < 0 && e.RowIndex >= 0) OnIndicatorPainting(e); };
        }

        void OnIndicatorPainting(DataGridViewCellPaintingEventArgs e)
        {
            var h = CustomDrawRowIndicator; if (h == null) return;
            int handle = e.RowIndex < RowCount ? e.RowIndex : GridControl.NewItemRowHandle;
            var info = new IndicatorObjectInfoArgs { IsRowIndicator = true, Bounds = e.CellBounds, Graphics = e.Graphics, Kind = IndicatorKind.Row };
            var args = new RowIndicatorCustomDrawEventArgs(e.Graphics, e.CellBounds, info.Appearance, handle, info);
            h(this, args);
            if (args.Handled) { e.Handled = true; return; }
            if (!string.IsNullOrEmpty(info.DisplayText))
            {
                e.PaintBackground(e.CellBounds, false);
                TextRenderer.DrawText(e.Graphics, info.DisplayText, Grid.Font, e.CellBounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                e.Handled = true;
            }
        }
        void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e) { }

        // CalcRowHeight handlers give each row its height.
        void ApplyRowHeights(DataGridView g)
        {
            var h = CalcRowHeight; if (h == null) return;
            int baseHeight = RowHeight > 0 ? RowHeight : g.RowTemplate.Height;
            for (int i = 0; i < g.Rows.Count && i < RowCount; i++)
            {
                var e = new RowHeightEventArgs(i, baseHeight);
                h(this, e);
                if (e.RowHeight > 0 && g.Rows[i].Height != e.RowHeight) g.Rows[i].Height = Math.Min(e.RowHeight, 65535);
            }
        }

        // ---------- cell merging, row height ----------
        internal bool RaiseCellMerge(int h1, int h2, GridColumn c, out bool merge)
        {
            merge = false; var h = CellMerge; if (h == null) return false;
            var e = new CellMergeEventArgs(h1, h2, c, GetRowCellValue(h1, c), GetRowCellValue(h2, c));
            h(this, e); merge = e.Merge; return e.Handled;
        }

        // ---------- print/export ----------
        public override void ExportToXls(string filePath) { GridExporter.Export(this, filePath, false); }
        public override void ExportToXlsx(string filePath) { GridExporter.Export(this, filePath, true); }
        public override void ExportToCsv(string filePath) { GridExporter.ExportCsv(this, filePath); }
        public override void ExportToHtml(string filePath) { GridExporter.ExportHtml(this, filePath); }
        public override void ExportToPdf(string filePath) { GridExporter.ExportPdf(this, filePath); }
        public override void ShowPrintPreview() { GridExporter.ShowPreview(this); }
        public override void Print() { GridExporter.Print(this); }

        // ---------- events ----------
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CellMergeEventHandler CellMerge;
        public event RowHeightEventHandler CalcRowHeight;
        public event CustomRowCellEditEventHandler CustomRowCellEdit, CustomRowCellEditForEditing;
    }
}
