// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.Utils
{
    // How a value is turned into text: FormatType + FormatString (a .NET format string, "{0:...}" or plain "n2").
    public partial class FormatInfo
    {
        public FormatInfo() { }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public bool IsEmpty { get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString); } }

        public void Assign(FormatInfo source)
        {
            if (source == null) return;
            FormatType = source.FormatType; FormatString = source.FormatString; Format = source.Format;
        }

        public void Reset() { FormatType = FormatType.None; FormatString = ""; Format = null; }

        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(val);
            if (FormatType == FormatType.Numeric && val is string)
            {
                decimal d;
                if (decimal.TryParse((string)val, out d)) val = d;
            }
            if (FormatType == FormatType.DateTime && val is string)
            {
                DateTime d;
                if (DateTime.TryParse((string)val, out d)) val = d;
            }
            try
            {
                if (FormatString.Contains("{0")) return string.Format(Format, FormatString, val);
                var f = val as IFormattable;
                return f != null ? f.ToString(FormatString, Format) : Convert.ToString(val);
            }
            catch (FormatException) { return Convert.ToString(val); }
        }
    }
}
