// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraReports.Native;

namespace DevExpress.Data.Filtering.Helpers
{
    public partial class ExpressionEvaluator
    {
        readonly CriteriaOperator _criteria;
        public ExpressionEvaluator(EvaluatorContextDescriptor descriptor, CriteriaOperator criteria) { Descriptor = descriptor; _criteria = criteria; }
        public EvaluatorContextDescriptor Descriptor { get; private set; }

        // Evaluates the expression with field references read from theObject (a DataRow(View), dictionary or object).
        public object Evaluate(object theObject)
        {
            if (_criteria == null) return null;
            var ctx = ReportDataContext.ForObject(theObject);
            return ReportExpression.Parse(_criteria.Text).Evaluate(ctx);
        }

        public bool Fit(object theObject)
        {
            object v = Evaluate(theObject);
            return v is bool && (bool)v;
        }
    }
}
