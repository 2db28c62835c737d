// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Drops down Properties.PopupControl; on close QueryResultValue gives the new value and QueryDisplayText its text.
    public partial class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;

        protected override Control GetPopupContent()
        {
            var c = Properties.PopupControl;
            if (c == null) return null;
            c.OwnerEdit = this;
            if (c.Width < Width) c.Width = Width;
            return c;
        }

        protected override void OnPopupShown(Control content) { if (Properties.FocusPopupControl) content.SelectNextControl(null, true, true, true, false); }

        protected override object GetPopupValue()
        {
            var e = new QueryResultValueEventArgs(EditValue);
            Properties.RaiseQueryResultValue(this, e);
            var h = QueryResultValue; if (h != null) h(this, e);
            return e.Value;
        }

        public override string GetDisplayText(object value)
        {
            var text = base.GetDisplayText(value);
            var h = QueryDisplayText;
            if (h != null) { var e = new QueryDisplayTextEventArgs(value, text); h(this, e); text = e.DisplayText; }
            return text;
        }
    }
}
