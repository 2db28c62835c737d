// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public partial class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public event EventHandler CollectionChanged;
        void Changed() { var h = CollectionChanged; if (h != null) h(this, EventArgs.Empty); }
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) base.Add(i); Changed(); }
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (DevExpress.XtraEditors.Repository.DataSourceReader.SameKey(this[i].Value, value)) return i; return -1; }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); Changed(); }
    }
}
