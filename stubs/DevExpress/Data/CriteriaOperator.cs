// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.Data.Filtering
{
    // A parsed criteria/expression text; evaluated by the small expression evaluator of the report stand-in.
    public partial class CriteriaOperator
    {
        static readonly Dictionary<string, ICustomFunctionOperator> _functions = new Dictionary<string, ICustomFunctionOperator>(System.StringComparer.OrdinalIgnoreCase);

        protected CriteriaOperator() { }
        internal CriteriaOperator(string text) { Text = text; }
        internal string Text { get; private set; }

        public static CriteriaOperator Parse(string criteria, params object[] parameters) { return string.IsNullOrEmpty(criteria) ? null : new CriteriaOperator(criteria); }
        public static void RegisterCustomFunction(ICustomFunctionOperator function) { lock (_functions) _functions[function.Name] = function; }
        public static bool UnregisterCustomFunction(string name) { lock (_functions) return _functions.Remove(name); }
        public static ICustomFunctionOperator GetCustomFunction(string name) { lock (_functions) { ICustomFunctionOperator f; return _functions.TryGetValue(name, out f) ? f : null; } }
        public override string ToString() { return Text ?? ""; }
    }
}
