// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraReports.Expressions
{
    public static partial class CustomFunctions
    {
        static readonly Dictionary<string, ICustomFunctionOperator> _functions = new Dictionary<string, ICustomFunctionOperator>(System.StringComparer.OrdinalIgnoreCase);
        public static void Register(params ICustomFunctionOperator[] functions) { lock (_functions) foreach (var f in functions) _functions[f.Name] = f; }
        internal static ICustomFunctionOperator Find(string name) { lock (_functions) { ICustomFunctionOperator f; return _functions.TryGetValue(name, out f) ? f : null; } }
    }
}
