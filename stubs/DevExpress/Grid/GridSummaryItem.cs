// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    // A summary (sum, count, ...) of one field over the view's rows; SummaryValue is computed from the rows when read.
    public partial class GridSummaryItem
    {
        object customValue; bool hasCustom;
        public GridSummaryItem() { DisplayFormat = ""; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat ?? ""; }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public string Tag2 { get; set; }
        public IFormatProvider Format { get; set; }
        internal ColumnView View { get; set; }
        internal GridColumn OwnerColumn { get; set; }

        protected virtual ColumnView GetView() { return View ?? (OwnerColumn != null ? OwnerColumn.View : null); }
        protected virtual string GetFieldName() { return !string.IsNullOrEmpty(FieldName) ? FieldName : (OwnerColumn != null ? OwnerColumn.FieldName : null); }

        public object SummaryValue
        {
            get
            {
                if (hasCustom) return customValue;
                var v = GetView();
                return v == null ? null : v.CalcSummary(this, GetFieldName());
            }
        }
        internal void SetCustomValue(object value, bool has) { customValue = value; hasCustom = has; }

        public string GetDisplayText(object value, bool forcedFormat)
        {
            if (SummaryType == SummaryItemType.None) return "";
            string fmt = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : (DisplayFormat.Contains("{0") ? DisplayFormat : "{0:" + DisplayFormat + "}");
            try { return string.Format(Format, fmt, value).Trim(); } catch (FormatException) { return Convert.ToString(value); }
        }
        public string GetDefaultDisplayText(object value) { return GetDisplayText(value, false); }
        public override string ToString() { return GetDisplayText(SummaryValue, false); }
    }
}
