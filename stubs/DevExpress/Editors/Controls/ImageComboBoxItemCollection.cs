// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Controls
{
    public partial class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } set { base[index] = value; } }
        public void AddRange(ImageComboBoxItem[] items) { BeginUpdate(); try { foreach (var i in items) Add(i); } finally { EndUpdate(); } }
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (var o in this) { var i = o as ImageComboBoxItem; if (i != null && DevExpress.XtraEditors.Repository.DataSourceReader.SameKey(i.Value, value)) return i; }
            return null;
        }
    }
}
