// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new PopupContainerEdit(); }

        public PopupContainerControl PopupControl { get; set; }
        public bool FocusPopupControl { get; set; } = true;

        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        protected internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) { var h = QueryResultValue; if (h != null) h(sender, e); }

        // QueryDisplayText handlers decide the text shown for a value.
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            var text = base.GetValueText(format, editValue);
            var h = QueryDisplayText;
            if (h != null) { var e = new QueryDisplayTextEventArgs(editValue, text); h(OwnerEdit ?? (object)this, e); text = e.DisplayText; }
            return text;
        }

        /// <summary>
        /// Assign leaves FocusPopupControl unchanged, whereas the DevExpress Assign copies all of
        /// the source item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var p = item as RepositoryItemPopupContainerEdit;
            if (p == null) return;
            PopupControl = p.PopupControl; QueryResultValue = p.QueryResultValue; QueryDisplayText = p.QueryDisplayText;
        }
    }
}
