// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Parameters
{
    public partial class ParameterCollection : Collection<Parameter>
    {
        public void AddRange(Parameter[] items) { foreach (var p in items) Add(p); }
        public Parameter this[string name] { get { foreach (var p in this) if (p.Name == name) return p; return null; } }
    }
}
