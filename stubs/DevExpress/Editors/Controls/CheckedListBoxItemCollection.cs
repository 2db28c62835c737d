// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public partial class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
        public CheckedListBoxItem Add(object value) { var i = value as CheckedListBoxItem ?? new CheckedListBoxItem(value); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, string description) { var i = new CheckedListBoxItem(value, description); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, bool isChecked) { var i = new CheckedListBoxItem(value, isChecked); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, string description, System.Windows.Forms.CheckState state, bool enabled) { var i = new CheckedListBoxItem(value, description, state, enabled); base.Add(i); return i; }
        public CheckedListBoxItem this[object value] { get { foreach (var i in this) if (DevExpress.XtraEditors.Repository.DataSourceReader.SameKey(i.Value, value)) return i; return null; } }
        /// <summary>
        /// Empty here, so nothing is batched; in DevExpress, BeginUpdate holds back refreshes until
        /// the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}
