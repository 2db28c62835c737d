// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    // Named extra values kept on an appointment; a name never set reads as null.
    public partial class CustomFieldCollection
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal System.Action Changed;

        public object this[string name]
        {
            get { object v; return values.TryGetValue(name, out v) ? v : null; }
            set { values[name] = value; if (Changed != null) Changed(); }
        }

        public int Count { get { return values.Count; } }
        public bool Contains(string name) { return values.ContainsKey(name); }
    }
}
