// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    // A rule "when the column's value meets Condition, paint with Appearance" (the whole row when ApplyToRow).
    public partial class StyleFormatCondition
    {
        public StyleFormatCondition() { Appearance = new AppearanceObjectEx(); Enabled = true; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) : this() { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1, object value2, bool applyToRow) : this(condition, column, tag, value1) { Value2 = value2; ApplyToRow = applyToRow; }
        public AppearanceObjectEx Appearance { get; private set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Expression is only stored: Matches never reads it, whereas XtraGrid evaluates this
        /// expression when the condition type is Expression.
        /// </summary>
        public string Expression { get; set; }

        internal bool Matches(object v)
        {
            if (v is DBNull) v = null;
            switch (Condition)
            {
                case FormatConditionEnum.None: return false;
                case FormatConditionEnum.Equal: return Views.Base.ColumnView.ValuesEqual(v, Value1);
                case FormatConditionEnum.NotEqual: return !Views.Base.ColumnView.ValuesEqual(v, Value1);
            }
            int c1 = Compare(v, Value1), c2 = Compare(v, Value2);
            switch (Condition)
            {
                case FormatConditionEnum.Greater: return c1 > 0;
                case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                case FormatConditionEnum.Less: return c1 < 0 && v != null;
                case FormatConditionEnum.LessOrEqual: return c1 <= 0 && v != null;
                case FormatConditionEnum.Between: return c1 > 0 && c2 < 0;
                case FormatConditionEnum.NotBetween: return !(c1 > 0 && c2 < 0);
            }
            return false;
        }
        static int Compare(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
            catch (Exception) { return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture); }
        }
    }
}
