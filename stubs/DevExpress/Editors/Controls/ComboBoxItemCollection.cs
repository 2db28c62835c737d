// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public partial class ComboBoxItemCollection : Collection<object>
    {
        int updates;
        public event EventHandler CollectionChanged;
        void Changed() { if (updates == 0) { var h = CollectionChanged; if (h != null) h(this, EventArgs.Empty); } }

        public void AddRange(object[] items) { BeginUpdate(); try { foreach (var i in items) Add(i); } finally { EndUpdate(); } }
        public void AddRange(System.Collections.ICollection items) { BeginUpdate(); try { foreach (var i in items) Add(i); } finally { EndUpdate(); } }
        public void BeginUpdate() { updates++; }
        public void EndUpdate() { if (updates > 0) updates--; Changed(); }
        public void Assign(ComboBoxItemCollection source) { BeginUpdate(); try { Clear(); foreach (var i in source) Add(i); } finally { EndUpdate(); } }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }
}
