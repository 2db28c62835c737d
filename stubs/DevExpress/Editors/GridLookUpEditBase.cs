// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEditBase(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEditBase Properties { get { return (RepositoryItemGridLookUpEditBase)base.Properties; } }

        protected virtual DevExpress.XtraGrid.Views.Grid.GridView PopupGridView { get { return null; } }
        protected override bool FilterWhileTyping { get { return Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard; } }

        // The view's visible columns, in their visible order; all fields when the view has none.
        protected internal override List<PopupColumn> GetPopupColumns()
        {
            var v = PopupGridView;
            var cols = new List<DevExpress.XtraGrid.Columns.GridColumn>();
            if (v != null) foreach (DevExpress.XtraGrid.Columns.GridColumn c in v.Columns) if (c.Visible) cols.Add(c);
            if (cols.Count == 0) return base.GetPopupColumns();
            cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            var l = new List<PopupColumn>();
            foreach (var c in cols) l.Add(new PopupColumn { FieldName = c.FieldName, Caption = c.GetCaption(), Width = c.Width, Format = c.DisplayFormat, Alignment = c.AppearanceCell.TextOptions.HAlignment });
            return l;
        }
    }
}
