// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public partial class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] { get { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; } }
        public int VisibleCount { get { int n = 0; foreach (var c in this) if (c.Visible) n++; return n; } }
        public LookUpColumnInfo Add(string fieldName) { var c = new LookUpColumnInfo(fieldName); Add(c); return c; }
    }
}
