// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Linq;

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumnCollection : CollectionBase
    {
        public TreeListColumnCollection(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; private set; }
        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }
        public TreeListColumn ColumnByFieldName(string fieldName) { return List.Cast<TreeListColumn>().FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        public TreeListColumn ColumnByName(string name) { return List.Cast<TreeListColumn>().FirstOrDefault(c => c.Name == name); }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public int Add(TreeListColumn column) { return List.Add(column); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Remove(TreeListColumn column) { List.Remove(column); }
        public int IndexOf(TreeListColumn column) { return List.IndexOf(column); }
        internal int NextVisibleIndex() { int m = -1; foreach (TreeListColumn c in List) if (c.Visible) m = Math.Max(m, c.VisibleIndex); return m + 1; }
        protected override void OnInsertComplete(int index, object value)
        {
            var c = (TreeListColumn)value; c.TreeList = TreeList;
            if (c.Visible && c.VisibleIndex < 0) c.VisibleIndex = NextVisibleIndex();
            if (TreeList != null) TreeList.RefreshTexts();
        }
        protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).TreeList = null; if (TreeList != null) TreeList.RefreshTexts(); }
    }
}
