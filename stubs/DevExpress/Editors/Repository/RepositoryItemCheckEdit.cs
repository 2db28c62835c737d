// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    // How a value maps to the check state: ValueChecked / ValueUnchecked / ValueGrayed (true / false / null by default).
    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public override string EditorTypeName { get { return "CheckEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new CheckEdit(); }

        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AutoWidth { get; set; }
        public DevExpress.Utils.ImageOptions ImageOptions { get; } = new DevExpress.Utils.ImageOptions();

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;
        public event QueryValueByCheckStateEventHandler QueryValueByCheckState;

        protected internal void RaiseCheckedChanged(object sender, EventArgs e) { var h = CheckedChanged; if (h != null && !LockEvents) h(sender, e); }
        protected internal void RaiseCheckStateChanged(object sender, EventArgs e) { var h = CheckStateChanged; if (h != null && !LockEvents) h(sender, e); }

        public CheckState GetStateByValue(object value)
        {
            var h = QueryCheckStateByValue;
            if (h != null) { var e = new QueryCheckStateByValueEventArgs(value); h(this, e); if (e.Handled) return e.CheckState; }
            if (value is DBNull) value = null;
            if (SameValue(value, ValueChecked)) return CheckState.Checked;
            if (SameValue(value, ValueUnchecked)) return CheckState.Unchecked;
            if (value == null || SameValue(value, ValueGrayed)) return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            try { return Convert.ToDecimal(value) != 0 ? CheckState.Checked : CheckState.Unchecked; } catch { return CheckState.Unchecked; }
        }

        public object GetValueByState(CheckState state)
        {
            var h = QueryValueByCheckState;
            if (h != null) { var e = new QueryValueByCheckStateEventArgs(state); h(this, e); if (e.Handled) return e.Value; }
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        }

        static bool SameValue(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            try { return Convert.ToString(a) == Convert.ToString(b) || (IsNumber(a) && IsNumber(b) && Convert.ToDecimal(a) == Convert.ToDecimal(b)); } catch { return false; }
        }

        static bool IsNumber(object o) { return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float; }

        /// <summary>
        /// The check state is shown as fixed English words here, whereas DevExpress takes these
        /// texts from its localizer.
        /// </summary>
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            var s = GetStateByValue(editValue);
            return s == CheckState.Checked ? "Checked" : s == CheckState.Unchecked ? "Unchecked" : "Indeterminate";
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var c = item as RepositoryItemCheckEdit;
            if (c == null) return;
            caption = c.caption; ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked; ValueGrayed = c.ValueGrayed; AllowGrayed = c.AllowGrayed; CheckStyle = c.CheckStyle;
            CheckedChanged = c.CheckedChanged; CheckStateChanged = c.CheckStateChanged; QueryCheckStateByValue = c.QueryCheckStateByValue; QueryValueByCheckState = c.QueryValueByCheckState;
        }
    }

}
