// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    // A popup list of check boxes; the value is the checked values joined by SeparatorChar.
    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        object dataSource;
        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new CheckedComboBoxEdit(); }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public int DropDownRows { get; set; } = 7;
        public bool ShowButtons { get; set; } = true;

        // The (value, description) pairs offered: the items, or the rows of DataSource.
        public List<KeyValuePair<object, string>> GetChoices()
        {
            var l = new List<KeyValuePair<object, string>>();
            if (dataSource != null)
            {
                foreach (var r in DataSourceReader.GetList(dataSource))
                {
                    var v = DataSourceReader.GetValue(r, string.IsNullOrEmpty(ValueMember) ? DisplayMember : ValueMember);
                    var d = DataSourceReader.GetValue(r, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember);
                    l.Add(new KeyValuePair<object, string>(v, Convert.ToString(d)));
                }
            }
            else foreach (var i in Items) l.Add(new KeyValuePair<object, string>(i.Value, i.ToString()));
            return l;
        }

        public string Separator { get { return SeparatorChar + " "; } }

        public List<string> SplitValue(object editValue)
        {
            var l = new List<string>();
            if (editValue == null || editValue is DBNull) return l;
            var list = editValue as System.Collections.IEnumerable;
            if (list != null && !(editValue is string)) { foreach (var o in list) l.Add(Convert.ToString(o)); return l; }
            foreach (var p in Convert.ToString(editValue).Split(SeparatorChar)) { var t = p.Trim(); if (t.Length > 0) l.Add(t); }
            return l;
        }

        // The descriptions of the checked values, joined.
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            var vals = SplitValue(editValue);
            if (vals.Count == 0) return NullText;
            var texts = new List<string>();
            var choices = GetChoices();
            foreach (var v in vals)
            {
                string t = v;
                foreach (var c in choices) if (Convert.ToString(c.Key) == v) { t = c.Value; break; }
                texts.Add(t);
            }
            return string.Join(Separator, texts);
        }
    }
}
