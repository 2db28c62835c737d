// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A ComboBoxEdit over ImageComboBoxItems: EditValue is the item Value, the text its Description.
    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override object ItemValue(object item) { var i = item as ImageComboBoxItem; return i != null ? i.Value : item; }
        public new ImageComboBoxItem SelectedItem { get { return base.SelectedItem as ImageComboBoxItem; } set { base.SelectedItem = value; } }
    }
}
