// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new ImageComboBoxEdit(); }
        protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(); }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        // The Description of the item holding the value.
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            var i = Items.GetItem(editValue);
            return i != null ? i.Description : base.GetValueText(format, editValue);
        }
    }
}
