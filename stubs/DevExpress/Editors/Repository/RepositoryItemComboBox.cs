// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        ComboBoxItemCollection items;

        public RepositoryItemComboBox() { items = CreateItemCollection(); items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new ComboBoxEdit(); }

        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public bool ImmediatePopup { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { var h = SelectedIndexChanged; if (h != null && !LockEvents) h(sender, e); }
        protected internal void RaiseSelectedValueChanged(object sender, EventArgs e) { var h = SelectedValueChanged; if (h != null) h(sender, e); }

        /// <summary>
        /// Assign copies only the items, DropDownRows, Sorted, AutoComplete and both selection
        /// handlers, so CycleOnDblClick, CaseSensitiveSearch and ImmediatePopup keep their own
        /// values, whereas the DevExpress Assign copies all of the source item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var c = item as RepositoryItemComboBox;
            if (c == null) return;
            items.Assign(c.items); DropDownRows = c.DropDownRows; Sorted = c.Sorted; AutoComplete = c.AutoComplete;
            SelectedIndexChanged = c.SelectedIndexChanged; SelectedValueChanged = c.SelectedValueChanged;
        }
    }
}
