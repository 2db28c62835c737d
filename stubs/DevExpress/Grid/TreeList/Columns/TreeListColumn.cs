// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    // One column of a tree list: a field of the rows, shown in each node's text when visible.
    public partial class TreeListColumn : Component
    {
        bool visible; int visibleIndex = -1; string caption;
        public TreeListColumn()
        {
            Format = new FormatInfo(); AppearanceCell = new AppearanceObjectEx(); AppearanceHeader = new AppearanceObjectEx();
            OptionsColumn = new TreeListOptionsColumn(); OptionsFilter = new TreeListOptionsColumnFilter();
        }
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string GetCaption() { return string.IsNullOrEmpty(caption) ? FieldName : caption; }
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (value && visibleIndex < 0 && TreeList != null) visibleIndex = TreeList.Columns.NextVisibleIndex(); if (!value) visibleIndex = -1; Changed(); } }
        public int VisibleIndex { get { return visible ? visibleIndex : -1; } set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; private set; }
        public AppearanceObjectEx AppearanceCell { get; private set; }
        public AppearanceObjectEx AppearanceHeader { get; private set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
        public TreeListOptionsColumnFilter OptionsFilter { get; private set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public object Tag { get; set; }
        public TreeList TreeList { get; internal set; }
        public System.Type ColumnType { get { return TreeList == null ? typeof(object) : TreeList.FieldType(FieldName); } }
        public RepositoryItem RealColumnEdit { get { return ColumnEdit ?? (defaultEdit ?? (defaultEdit = new RepositoryItemTextEdit())); } }
        RepositoryItem defaultEdit;
        /// <summary>
        /// Does nothing in this stub, whereas XtraTreeList resizes the column to fit its contents.
        /// </summary>
        public void BestFit() { }
        void Changed() { if (TreeList != null) TreeList.RefreshTexts(); }
        public override string ToString() { return GetCaption(); }
    }
}
