// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Globalization;

namespace DevExpress.XtraEditors.Mask
{
    // What a TextEdit accepts: numbers, dates or text matching a regular expression.
    public partial class MaskProperties
    {
        MaskType maskType;
        string editMask = "";

        public event EventHandler Changed;
        void OnChanged() { var h = Changed; if (h != null) h(this, EventArgs.Empty); }

        public MaskType MaskType { get { return maskType; } set { maskType = value; OnChanged(); } }
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; OnChanged(); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public CultureInfo Culture { get; set; }

        public bool IsNumeric { get { return maskType == MaskType.Numeric; } }
        public bool IsDateTime { get { return maskType == MaskType.DateTime || maskType == MaskType.DateTimeAdvancingCaret || maskType == MaskType.DateOnly; } }

        public void Assign(MaskProperties source)
        {
            if (source == null) return;
            maskType = source.maskType; editMask = source.editMask; UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat; IgnoreMaskBlank = source.IgnoreMaskBlank;
            SaveLiteral = source.SaveLiteral; ShowPlaceHolders = source.ShowPlaceHolders; PlaceHolder = source.PlaceHolder; BeepOnError = source.BeepOnError; AutoComplete = source.AutoComplete; Culture = source.Culture;
            OnChanged();
        }

        // The .NET format string the mask stands for ("n2", "dd/MM/yyyy", ...), or null.
        public string FormatString
        {
            get
            {
                if (string.IsNullOrEmpty(editMask) || (!IsNumeric && !IsDateTime)) return null;
                return editMask;
            }
        }

        // The text shown for a value when the mask is used as display format.
        public string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            var f = FormatString;
            var c = Culture ?? CultureInfo.CurrentCulture;
            try
            {
                if (IsNumeric)
                {
                    decimal d;
                    if (value is string) { if (!decimal.TryParse((string)value, NumberStyles.Any, c, out d)) return (string)value; }
                    else d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    return f == null ? d.ToString(c) : d.ToString(f, c);
                }
                if (IsDateTime && value is DateTime) return f == null ? ((DateTime)value).ToString(c) : ((DateTime)value).ToString(f, c);
            }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            return Convert.ToString(value, c);
        }

        // Reads typed text back to a value: a decimal for numbers, a DateTime for dates, the text otherwise.
        public object Parse(string text)
        {
            var c = Culture ?? CultureInfo.CurrentCulture;
            if (IsNumeric)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                decimal d;
                var t = text.Trim();
                var pct = t.EndsWith("%");
                if (pct) t = t.TrimEnd('%').Trim();
                if (decimal.TryParse(t, NumberStyles.Any, c, out d)) return pct ? d / 100m : d;
                return null;
            }
            if (IsDateTime)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                DateTime d;
                var f = FormatString;
                if (f != null && f.Length > 1 && DateTime.TryParseExact(text.Trim(), f, c, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
                if (DateTime.TryParse(text, c, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
                return null;
            }
            return text;
        }

        // Whether a typed character may go into the text.
        public bool AcceptsChar(char ch)
        {
            if (char.IsControl(ch)) return true;
            if (IsNumeric)
            {
                var nf = (Culture ?? CultureInfo.CurrentCulture).NumberFormat;
                // Numeric masks accept digits, minus signs, separators, percent signs, dots and
                // commas anywhere and in any number, whereas DevExpress numeric masks keep typed
                // text in the shape of the format.
                return char.IsDigit(ch) || ch == '-' || nf.NumberDecimalSeparator.IndexOf(ch) >= 0 || nf.NumberGroupSeparator.IndexOf(ch) >= 0 || ch == '%' || ch == '.' || ch == ',';
            }
            return true;
        }

        // Whether the whole text satisfies the mask (regular expressions must match all of it).
        public bool IsMatch(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            // Only RegEx and Regular masks are checked here; in this stub Simple, DateTime and
            // other mask types accept any text, whereas DevExpress enforces them.
            if ((maskType == MaskType.RegEx || maskType == MaskType.Regular) && !string.IsNullOrEmpty(editMask))
            {
                try { return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + editMask + ")$"); }
                catch (ArgumentException) { return true; }
            }
            return true;
        }
    }
}
