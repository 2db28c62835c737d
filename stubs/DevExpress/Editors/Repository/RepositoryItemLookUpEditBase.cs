// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{

    // A popup editor whose value is a ValueMember of a DataSource row and whose text is that row DisplayMember.
    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";

        public override string EditorTypeName { get { return "LookUpEditBase"; } }

        public object DataSource { get { return dataSource; } set { dataSource = value; OnDataSourceChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; keyIndex = null; OnPropertiesChanged(); } }
        public int PopupWidth { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool CaseSensitiveSearch { get; set; }

        public event ProcessNewValueEventHandler ProcessNewValue;
        public event EventHandler DataSourceChanged;

        // Key -> row index, kept for lists that report their changes (DataView, BindingSource...), so grid cells look up fast.
        System.Collections.Generic.Dictionary<string, int> keyIndex;
        IBindingListWatch watched;

        sealed class IBindingListWatch
        {
            readonly System.ComponentModel.IBindingList list; readonly RepositoryItemLookUpEditBase owner;
            public IBindingListWatch(System.ComponentModel.IBindingList list, RepositoryItemLookUpEditBase owner) { this.list = list; this.owner = owner; list.ListChanged += Changed; }
            void Changed(object sender, System.ComponentModel.ListChangedEventArgs e) { owner.keyIndex = null; }
            public void Detach() { list.ListChanged -= Changed; }
            public bool Watches(object l) { return ReferenceEquals(l, list); }
        }

        int IndexOfKey(IList rows, object keyValue)
        {
            var bl = rows as System.ComponentModel.IBindingList;
            if (bl == null || keyValue == null || keyValue is DBNull)
            {
                for (int i = 0; i < rows.Count; i++)
                    if (DataSourceReader.SameKey(DataSourceReader.GetValue(rows[i], valueMember), keyValue)) return i;
                return -1;
            }
            if (watched == null || !watched.Watches(bl)) { if (watched != null) watched.Detach(); watched = new IBindingListWatch(bl, this); keyIndex = null; }
            if (keyIndex == null)
            {
                var d = new System.Collections.Generic.Dictionary<string, int>();
                for (int i = 0; i < rows.Count; i++)
                {
                    var k = DataSourceReader.KeyText(DataSourceReader.GetValue(rows[i], valueMember));
                    if (k != null && !d.ContainsKey(k)) d.Add(k, i);
                }
                keyIndex = d;
            }
            int r;
            var key = DataSourceReader.KeyText(keyValue);
            return key != null && keyIndex.TryGetValue(key, out r) && r < rows.Count ? r : -1;
        }

        protected virtual void OnDataSourceChanged()
        {
            keyIndex = null;
            var h = DataSourceChanged; if (h != null) h(this, EventArgs.Empty);
            OnPropertiesChanged();
        }

        protected internal bool RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e) { var h = ProcessNewValue; if (h != null) h(sender, e); return e.Handled; }

        public IList GetRows() { return DataSourceReader.GetList(dataSource); }

        public int GetDataSourceRowIndexByKeyValue(object keyValue)
        {
            return IndexOfKey(GetRows(), keyValue);
        }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int i = GetDataSourceRowIndexByKeyValue(keyValue);
            return i < 0 ? null : GetRows()[i];
        }

        public object GetDataSourceRowByDisplayValue(object displayValue)
        {
            foreach (var r in GetRows()) if (DataSourceReader.SameKey(DataSourceReader.GetValue(r, displayMember), displayValue)) return r;
            return null;
        }

        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            var rows = GetRows();
            return rowIndex < 0 || rowIndex >= rows.Count ? null : DataSourceReader.GetValue(rows[rowIndex], fieldName);
        }

        public object GetDataSourceValue(object row, string fieldName) { return DataSourceReader.GetValue(row, fieldName); }

        public object GetKeyValue(int rowIndex) { return GetDataSourceValue(valueMember, rowIndex); }

        public object GetDisplayValueByKeyValue(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : DataSourceReader.GetValue(row, displayMember);
        }

        public object GetKeyValueByDisplayValue(object displayValue)
        {
            var row = GetDataSourceRowByDisplayValue(displayValue);
            return row == null ? null : DataSourceReader.GetValue(row, valueMember);
        }

        public object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var r in GetRows())
            {
                var d = DataSourceReader.GetValue(r, displayMember);
                if (string.Equals(Convert.ToString(d), displayText, CaseSensitiveSearch ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase))
                    return DataSourceReader.GetValue(r, valueMember);
            }
            return null;
        }

        // The DisplayMember of the row whose ValueMember equals the value; the value itself when no row has it.
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            if (dataSource == null) return base.GetValueText(format, editValue);
            var row = GetDataSourceRowByKeyValue(editValue);
            if (row == null) return NullText;
            return base.GetValueText(format, DataSourceReader.GetValue(row, displayMember));
        }

        /// <summary>
        /// Assign copies only these settings and the ProcessNewValue handlers, so
        /// CaseSensitiveSearch and the DataSourceChanged handlers keep their own values, whereas
        /// the DevExpress Assign copies all of the source item's settings and events.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var l = item as RepositoryItemLookUpEditBase;
            if (l == null) return;
            dataSource = l.dataSource; displayMember = l.displayMember; valueMember = l.valueMember; PopupWidth = l.PopupWidth; ImmediatePopup = l.ImmediatePopup;
            ProcessNewValue = l.ProcessNewValue;
        }
    }
}
