using System;
using System.Drawing;
using System.Globalization;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.UI;

namespace ReportTemplates
{
    /// <summary>
    /// Hàm tùy biến cho biểu thức XR — định dạng số/ngày giống Crystal trong
    /// các mẫu đã chuyển (.repx). Đăng ký qua <see cref="Register"/> trước khi mở file.
    /// </summary>
    public static class XtraCrystalFunctions
    {
        private static readonly object _lock = new object();
        private static bool _registered;

        public static void Register()
        {
            if (_registered) return;
            lock (_lock)
            {
                if (_registered) return;
                ICustomFunctionOperator[] fns =
                {
                    new CrNumFunction(),
                    new CrDateFunction()
                };
                // DX crashes on duplicate; only register ones not already present.
                foreach (ICustomFunctionOperator fn in fns)
                {
                    if (CriteriaOperator.GetCustomFunction(fn.Name) == null)
                        CriteriaOperator.RegisterCustomFunction(fn);
                }
                CustomFunctions.Register(fns);
                _registered = true;
            }
        }

        /// <summary>
        /// Attach runtime behaviours to a report:
        ///  - lines named "<name>_Duoi" drive the labels "<name>_DongTrang" and
        ///    "<name>_MoTrang" (matches Crystal's per-page Frame suppression).
        /// </summary>
        public static void AttachFramePageBreakFix(XtraReport report)
        {
            // Each closing line (e.g. HoaDon?_Duoi) knows the names of its labels
            // (HoaDon?_DongTrang / HoaDon?_MoTrang). The DongTrang label is hidden
            // from the first page the line prints on; the MoTrang label shows only
            // before that page while detail rows remain.
            foreach (XRLine l in report.AllControls<XRLine>())
            {
                if (!l.Name.EndsWith("_Duoi")) continue;
                string baseName = l.Name.Substring(0, l.Name.Length - "_Duoi".Length);
                XRControl daulabel = report.FindControl(baseName + "_DongTrang", true);
                // Both labels are optional; a line with neither label gets no handlers, and a line
                // with only one still wires that one.
                XRControl cuoilabel = report.FindControl(baseName + "_MoTrang", true);
                if (daulabel == null && cuoilabel == null) continue;

                int closedPage = int.MaxValue; // first page the closing line printed on
                int totalRowsPrinted = 0;

                report.BeforePrint += (s, e) =>
                {
                    // Reset on every report print so a second export or preview starts with no
                    // closed page and zero counted rows; the lambdas capture these locals per
                    // line.
                    closedPage = int.MaxValue;
                    totalRowsPrinted = 0;
                };

                l.PrintOnPage += (s, e) =>
                {
                    // Keeps the smallest page index seen, so a line printing on pages 2 and 5
                    // leaves closedPage at 2 whatever order the events arrive in.
                    if (e.PageIndex < closedPage) closedPage = e.PageIndex;
                };

                if (daulabel != null)
                {
                    daulabel.PrintOnPage += (s, e) =>
                        e.Cancel = (e.PageIndex >= closedPage);
                }
                if (cuoilabel != null)
                {
                    // Track rows printed on `counter` (the first detail label)
                    // and cancel the label once all detail rows are out or the
                    // closing line has already printed.
                    XRControl counter = null;
                    Band detail = report.Bands[BandKind.Detail];
                    if (detail != null)
                        foreach (XRControl c in detail.Controls)
                            if (c is XRLabel) { counter = c; break; }
                    if (counter != null)
                        counter.PrintOnPage += (s, e) => totalRowsPrinted++;
                    cuoilabel.PrintOnPage += (s, e) =>
                    {
                        // With no counter this is always false, so the MoTrang label is then
                        // cancelled on every page.
                        bool lastGroupMemberPrinted = counter != null
                            && totalRowsPrinted < report.RowCount;
                        // Shows only while fewer rows than RowCount have printed and the page is
                        // before the closing page; e.g. 10 rows with 10 counted cancels it.
                        e.Cancel = !(lastGroupMemberPrinted && e.PageIndex < closedPage);
                    };
                }
            }
        }

        /// <summary>
        /// Tag token: CrFit[:minRatio] — text auto-shrinks (labels are
        /// CanGrow=false so Crystal left them one line; long descriptions
        /// were cut off).
        /// </summary>
        public static void AttachShrinkToFit(XtraReport report)
        {
            foreach (XRLabel l in report.AllControls<XRLabel>())
            {
                string tag = l.Tag as string;
                if (tag == null || !tag.StartsWith("CrFit")) continue;
                float minRatio = 0.6f;
                // The token is "CrFit" plus one separator character, so "CrFit:0.5" parses from
                // index 6; if parsing fails, TryParse sets minRatio to 0.
                if (tag.Length > 6) float.TryParse(tag.Substring(6), NumberStyles.Float,
                        CultureInfo.InvariantCulture, out minRatio);
                XRLabel label = l;
                // The design font is captured once, so each print measures from the original size
                // instead of shrinking a font already reduced on an earlier row.
                Font designFont = label.Font;
                label.BeforePrint += (s, e) =>
                {
                    string t = label.Text;
                    // sumAccumulate: label's own Summary hasn't finalized in
                    // BeforePrint — compute the detail sum from the data directly.
                    try
                    {
                        if (label.Summary != null
                            && label.Summary.Running == SummaryRunning.Report)
                        {
                            // Only report-running summaries are recomputed; any exception here
                            // leaves t as the label's current text.
                            string sumText = TongTruoc(label);
                            if (sumText != null) t = sumText;
                        }
                    }
                    catch { }
                    // Applied on every BeforePrint, so a short text restores the design font after
                    // a long one shrank it.
                    label.Font = VuaO(label, designFont, t, minRatio);
                };
            }
        }

        /// <summary>
        /// Label sum: text is an expression such as "sumSum([Col]) + 'd'".
        /// Substitute each sumSum(...) with the column's total over all rows.
        /// Other expressions return null (caller falls back to t).
        /// </summary>
        private static string TongTruoc(XRLabel label)
        {
            ExpressionBinding bd = null;
            foreach (ExpressionBinding b in label.ExpressionBindings)
                if (b.PropertyName == "Text") bd = b;
            if (bd == null) return null;
            XtraReport r = label.RootReport;
            // Works only with a DataSet source whose DataMember names one of its tables; anything
            // else returns null.
            if (!(r.DataSource is System.Data.DataSet ds) || string.IsNullOrEmpty(r.DataMember)
                || !ds.Tables.Contains(r.DataMember)) return null;
            System.Data.DataTable tb = ds.Tables[r.DataMember];
            bool ok = true;
            string expr = System.Text.RegularExpressions.Regex.Replace(
                bd.Expression, @"sumSum\(\[(\w+)\]\)",
                m =>
                {
                    // An unknown column leaves the call unreplaced and marks the whole expression
                    // as unusable.
                    if (!tb.Columns.Contains(m.Groups[1].Value)) { ok = false; return m.Value; }
                    decimal sum = 0;
                    foreach (System.Data.DataRow rr in tb.Rows)
                    {
                        // Deleted rows and nulls are skipped; e.g. values 1.5, null, 2 give 3.5.
                        if (rr.RowState != System.Data.DataRowState.Deleted
                            && rr[m.Groups[1].Value] != DBNull.Value)
                            sum += Convert.ToDecimal(rr[m.Groups[1].Value], CultureInfo.InvariantCulture);
                    }
                    // The "m" suffix writes the total as a decimal literal, so "sumSum([Tien]) +
                    // 'd'" with total 3.5 becomes "3.5m + 'd'".
                    return sum.ToString(CultureInfo.InvariantCulture) + "m";
                });
            // Returns null if nothing was replaced or any "sum" text is left, such as another
            // aggregate the regex did not match.
            if (!ok || expr == bd.Expression || expr.Contains("sum")) return null;
            // The rewritten expression may call CrNum or CrDate, so the functions must be
            // registered before parsing.
            Register();
            DevExpress.Data.Filtering.Helpers.ExpressionEvaluator ev =
                new DevExpress.Data.Filtering.Helpers.ExpressionEvaluator(
                    new DevExpress.Data.Filtering.Helpers.EvaluatorContextDescriptorDefault(typeof(object)),
                    CriteriaOperator.Parse(expr));
            return Convert.ToString(ev.Evaluate(null), CultureInfo.InvariantCulture);
        }

        private static Font VuaO(XRLabel label, Font goc, string text0, float minRatio)
        {
            try
            {
                string t = text0 ?? "";
                // e.g. a 200-unit-wide label allows 200 * 0.96 - 1 = 191.
                float maxW = label.WidthF * 0.96f - 1f; // 96% usable width, minus a small buffer
                Font chon = goc;
                using (var bmp = new System.Drawing.Bitmap(1, 1))
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                {
                    // Widths are measured in pixels on a 1x1 bitmap and compared directly with
                    // WidthF.
                    g.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                    float size = goc.SizeInPoints;
                    // Shrinks in 0.5 pt steps while the text is too wide and the size is above the
                    // floor; e.g. 10 pt with ratio 0.6 stops at 6 pt even if the text still does
                    // not fit.
                    while (size > goc.SizeInPoints * minRatio
                           && g.MeasureString(t,
                                new Font(goc.FontFamily, size, goc.Style,
                                    System.Drawing.GraphicsUnit.Point),
                                int.MaxValue,
                                System.Drawing.StringFormat.GenericTypographic).Width > maxW)
                        size -= 0.5f;
                    // A new Font is created only when shrinking happened; otherwise the design
                    // font object itself is returned.
                    if (size < goc.SizeInPoints)
                        chon = new Font(goc.FontFamily, size, goc.Style,
                            System.Drawing.GraphicsUnit.Point);
                }
                return chon;
            }
            catch { return goc; }
        }

        /// <summary>
        /// Labels tagged CrGroupNumber: number +1 each time the label prints,
        /// restarting at the beginning of the report.
        /// </summary>
        public static void AttachGroupNumber(XtraReport report)
        {
            foreach (XRLabel l in report.AllControls<XRLabel>())
            {
                if (!"CrGroupNumber".Equals(l.Tag)) continue;
                XRLabel label = l;
                int n = 0;
                // One counter per tagged label, cleared at the start of each report print.
                report.BeforePrint += (s, e) => n = 0;
                label.BeforePrint += (s, e) =>
                {
                    n++;
                    label.Text = n.ToString();
                };
            }
        }

        /// <summary>
        /// Crystal number layout: display decimals are hard-rounded, a zero
        /// result with "zero value as blank" off shows "0", with the
        /// suppress flag on shows blank; thousands/decimal separators per the
        /// Numeric FieldFormat.
        /// </summary>
        public static string FormatNumber(object value, int decimals,
            string thousandSymbol, string decimalSymbol, bool suppressZero)
        {
            if (value == null || value == DBNull.Value) return "";
            decimal d;
            try { d = Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
            catch { return Convert.ToString(value); }
            // Rounds before the zero test, so 0.004 with 2 decimals becomes 0 and is blanked when
            // suppressZero is set.
            d = Math.Round(d, decimals, MidpointRounding.AwayFromZero);
            if (suppressZero && d == 0m) return "";
            NumberFormatInfo nf = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            nf.NumberGroupSeparator = thousandSymbol ?? "";
            nf.NumberDecimalSeparator = string.IsNullOrEmpty(decimalSymbol) ? "." : decimalSymbol;
            // An empty thousands symbol switches to "F" so no grouping is applied; e.g. 1234.5
            // with 2 decimals, "." and "," gives "1.234,50".
            string spec = string.IsNullOrEmpty(thousandSymbol) ? ("F" + decimals) : ("N" + decimals);
            return d.ToString(spec, nf);
        }

        /// <summary>
        /// Crystal dd/MM/yyyy hh:mm:ss AM/PM — the am/pm literals come from the
        /// Crystal Date FieldFormat (often Vietnamese "SA"/"CH").
        /// </summary>
        public static string FormatDate(object value, string pattern, string am, string pm)
        {
            if (value == null || value == DBNull.Value) return "";
            DateTime dt;
            if (value is DateTime) dt = (DateTime)value;
            else if (!DateTime.TryParse(Convert.ToString(value), out dt)) return Convert.ToString(value);
            string ampm = dt.Hour >= 12 ? (pm ?? "PM") : (am ?? "AM");
            // Every "tt" in the pattern becomes a quoted literal with apostrophes removed, so
            // "SA"/"CH" print as given instead of the culture's AM/PM.
            string pat = (pattern ?? "dd/MM/yyyy").Replace("tt", "'" + ampm.Replace("'", "") + "'");
            return dt.ToString(pat, CultureInfo.InvariantCulture);
        }

        // ---- Custom functions ---------------------------------------------

        private class CrNumFunction : ICustomFunctionOperatorBrowsable
        {
            public const string FunctionName = "CrNum";
            public string Name => FunctionName;
            public object Evaluate(params object[] operands)
            {
                object v = operands.Length > 0 ? operands[0] : null;
                // A null decimals operand means 0; a non-numeric one throws from Convert.ToInt32.
                int decimals = operands.Length > 1 && operands[1] != null ? Convert.ToInt32(operands[1]) : 0;
                // If an operand is present but null, Convert.ToString gives an empty string, which
                // turns grouping off here.
                string thousand = operands.Length > 2 ? Convert.ToString(operands[2]) : ",";
                string dec = operands.Length > 3 ? Convert.ToString(operands[3]) : ".";
                bool suppressZero = operands.Length > 4 && operands[4] != null && Convert.ToBoolean(operands[4]);
                return FormatNumber(v, decimals, thousand, dec, suppressZero);
            }
            public Type ResultType(params Type[] operands) { return typeof(string); }
            public FunctionCategory Category => FunctionCategory.Text;
            public string Description => "CrNum(value, decimals, thousandSymbol, decimalSymbol, suppressZero) - định dạng số như Crystal";
            public bool IsValidOperandCount(int count) { return count >= 1 && count <= 5; }
            public bool IsValidOperandType(int operandIndex, int operandCount, Type type) { return true; }
            public int MaxOperandCount => 5;
            public int MinOperandCount => 1;
        }

        private class CrDateFunction : ICustomFunctionOperatorBrowsable
        {
            public const string FunctionName = "CrDate";
            public string Name => FunctionName;
            public object Evaluate(params object[] operands)
            {
                object v = operands.Length > 0 ? operands[0] : null;
                string pattern = operands.Length > 1 ? Convert.ToString(operands[1]) : "dd/MM/yyyy";
                string am = operands.Length > 2 ? Convert.ToString(operands[2]) : "AM";
                string pm = operands.Length > 3 ? Convert.ToString(operands[3]) : "PM";
                return FormatDate(v, pattern, am, pm);
            }
            public Type ResultType(params Type[] operands) { return typeof(string); }
            public FunctionCategory Category => FunctionCategory.DateTime;
            public string Description => "CrDate(value, pattern, am, pm) - định dạng ngày như Crystal";
            public bool IsValidOperandCount(int count) { return count >= 1 && count <= 4; }
            public bool IsValidOperandType(int operandIndex, int operandCount, Type type) { return true; }
            public int MaxOperandCount => 4;
            public int MinOperandCount => 1;
        }
    }
}
