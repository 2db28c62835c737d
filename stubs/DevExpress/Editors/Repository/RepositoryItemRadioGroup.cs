// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName { get { return "RadioGroup"; } }
        protected override BaseEdit CreateEditorCore() { return new RadioGroup(); }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }

        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { var h = SelectedIndexChanged; if (h != null && !LockEvents) h(sender, e); }

        protected override string GetValueText(FormatInfo format, object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return i >= 0 ? Items[i].Description : base.GetValueText(format, editValue);
        }

        /// <summary>
        /// Assign leaves GlyphAlignment unchanged, whereas the DevExpress Assign copies all of the
        /// source item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var r = item as RepositoryItemRadioGroup;
            if (r == null) return;
            Items.Clear(); foreach (var i in r.Items) Items.Add(i);
            columns = r.columns; SelectedIndexChanged = r.SelectedIndexChanged;
        }
    }
}
