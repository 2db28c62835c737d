// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A lookup whose drop-down shows Properties.Columns.
    public partial class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override bool ShowColumnHeaders { get { return Properties.ShowHeader; } }
        protected override int PopupRowCount { get { return Properties.DropDownRows; } }

        protected internal override List<PopupColumn> GetPopupColumns()
        {
            var cols = new List<PopupColumn>();
            foreach (var c in Properties.Columns)
                if (c.Visible) cols.Add(new PopupColumn { FieldName = c.FieldName, Caption = c.Caption, Width = c.Width > 20 ? c.Width : 0, Alignment = c.Alignment, Format = new DevExpress.Utils.FormatInfo { FormatType = c.FormatType, FormatString = c.FormatString } });
            if (cols.Count == 0 && Properties.Columns.Count == 0)
            {
                // With no columns defined this stub shows only DisplayMember, unlike DevExpress,
                // which creates a column for every field of the source.
                if (!string.IsNullOrEmpty(Properties.DisplayMember)) cols.Add(new PopupColumn { FieldName = Properties.DisplayMember, Caption = Properties.DisplayMember });
                else cols = base.GetPopupColumns();
            }
            return cols;
        }
    }
}
