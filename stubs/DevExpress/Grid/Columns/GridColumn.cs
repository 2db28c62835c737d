// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
    // One column of a view: the field it shows, how it shows it, and its footer summary.
    public partial class GridColumn : Component
    {
        bool visible; int visibleIndex = -1; int width = 75; string caption, fieldName = "";
        RepositoryItem columnEdit;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObjectEx(); AppearanceHeader = new AppearanceObjectEx();
            DisplayFormat = new FormatInfo(); OptionsColumn = new OptionsColumn(); OptionsFilter = new OptionsColumnFilter();
            Summary = new GridColumnSummaryItemCollection(this);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public ColumnView View { get; internal set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return caption; } set { caption = value; if (View != null) View.OnColumnLayoutChanged(this); } }
        public string GetCaption() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (value && visibleIndex < 0 && View != null) visibleIndex = View.NextVisibleIndex(); if (!value) visibleIndex = -1; Changed(); } }
        public int VisibleIndex { get { return visible ? visibleIndex : -1; } set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get { return width; } set { width = value; if (View != null) View.OnColumnLayoutChanged(this); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public int ColumnHandle { get { return AbsoluteIndex; } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        RepositoryItem defaultEdit;
        // The editor the column really uses: ColumnEdit, or a default one for the field's type.
        public RepositoryItem RealColumnEdit { get { return columnEdit ?? (defaultEdit ?? (defaultEdit = ColumnType == typeof(bool) ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit())); } }
        public string ColumnEditName { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public AppearanceObjectEx AppearanceCell { get; private set; }
        public AppearanceObjectEx AppearanceHeader { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        int groupIndex = -1;
        // Grouping is shown as sorting by the grouped columns, each group's value written on its first row only.
        public int GroupIndex { get { return groupIndex; } set { if (groupIndex == value) return; groupIndex = value; if (View != null) View.ApplySort(); } }
        public string FieldNameSortGroup { get; set; }
        public FixedStyle Fixed { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public StringAlignment ImageAlignment { get; set; }
        public bool ReadOnly { get { return OptionsColumn.ReadOnly; } set { OptionsColumn.ReadOnly = value; } }
        public GridColumnSummaryItemCollection Summary { get; private set; }
        public GridColumnSummaryItem SummaryItem { get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0] as GridColumnSummaryItem; } }
        public string FilterInfo { get; set; }
        public bool IsUnbound { get { return UnboundType != DevExpress.Data.UnboundColumnType.Bound; } }

        public System.Type ColumnType { get { return View == null ? typeof(object) : View.FieldType(this); } }
        public string SummaryText { get { var s = SummaryItem; return s == null ? "" : s.GetDisplayText(s.SummaryValue, false); } }
        public void Group() { GroupIndex = 0; }
        public void UnGroup() { GroupIndex = -1; }
        public void BestFit() { if (View != null) View.BestFitColumn(this); }
        /// <summary>
        /// The body is empty, so no filter is cleared. In DevExpress this removes the column's
        /// filter.
        /// </summary>
        public void ClearFilter() { }

        void Changed() { if (View != null) View.OnColumnChanged(this); }
        internal void SetWidthQuiet(int w) { width = w; }
        public override string ToString() { return GetCaption(); }
    }
}
