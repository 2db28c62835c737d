// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumnCollection : CollectionBase
    {
        public GridColumnCollection(ColumnView view) { View = view; }
        public ColumnView View { get; private set; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }
        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in List) if (c.Name == name) return c;
            return null;
        }

        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public int Add(GridColumn column) { return List.Add(column); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { if (View != null) View.BeginUpdate(); foreach (var c in columns) Add(c); if (View != null) View.EndUpdate(); }
        public void Insert(int index, GridColumn column) { List.Insert(index, column); }
        public void Remove(GridColumn column) { List.Remove(column); }
        public bool Contains(GridColumn column) { return List.Contains(column); }
        public int IndexOf(GridColumn column) { return List.IndexOf(column); }
        public IEnumerable<GridColumn> Items { get { return List.Cast<GridColumn>(); } }

        protected override void OnInsertComplete(int index, object value)
        {
            if (View == null) return; // a detached list (VisibleColumns, GroupedColumns...) does not own its columns
            var c = (GridColumn)value; c.View = View;
            View.OnColumnsChanged();
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            if (View == null) return;
            var c = (GridColumn)value; if (c.View == View) c.View = null;
            View.OnColumnsChanged();
        }
        protected override void OnClearComplete() { if (View != null) View.OnColumnsChanged(); }
    }
}
