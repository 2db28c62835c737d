// Stands in for Microsoft SQL Server: its built-in scalar functions, registered on each SQLite connection
// so that the translated statements compute what SQL Server computes.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Functions
{
    static bool N(object v) => v == null || v is DBNull;
    static string S(object v) => Conv.ToText(v);
    static object Err(SqlError e) => throw new InvalidOperationException("#" + e.Number + "#" + e.Message);
    static object Guard(Func<object> f) { try { return f(); } catch (SqlError e) { return Err(e); } }

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("TSQL", (a, b) => Collation.Compare(a, b));
        c.CreateFunction("like", (string p, object v) => N(v) || p == null ? (object)DBNull.Value : Collation.Like(p, null).IsMatch(S(v)) ? 1L : 0L);
        c.CreateFunction("like", (string p, object v, string e) => N(v) || p == null ? (object)DBNull.Value : Collation.Like(p, string.IsNullOrEmpty(e) ? null : e[0]).IsMatch(S(v)) ? 1L : 0L);
        c.CreateFunction("getdate", () => Conv.DtText(DateTime.Now), false);
        c.CreateFunction("getutcdate", () => Conv.DtText(DateTime.UtcNow), false);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString("D").ToUpperInvariant(), false);
        // conversions to the stored form of a type
        c.CreateFunction("cv_dt", (object v) => N(v) ? DBNull.Value : Guard(() => Conv.DtText(Conv.ToDt(v))));
        c.CreateFunction("cv_dt", (object v, long style) => N(v) ? DBNull.Value : Guard(() => Conv.DtText(Conv.ToDt(v, (int)style))));
        c.CreateFunction("cv_date", (object v) => N(v) ? DBNull.Value : Guard(() => Conv.DtText(Conv.ToDt(v).Date)));
        c.CreateFunction("cv_guid", (object v) => N(v) ? DBNull.Value : Guard(() => Conv.ToGuid(v).ToString("D").ToUpperInvariant()));
        c.CreateFunction("cv_bit", (object v) => N(v) ? DBNull.Value : Guard(() => Conv.ToBit(v) ? 1L : 0L));
        c.CreateFunction("cv_int", (object v, string t) => N(v) ? DBNull.Value : Guard(() => Conv.ToLong(v is string x && x.Contains('.') && double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out _) && t == "float" ? Conv.ToDouble(x) : v, t)));
        c.CreateFunction("cv_num", (object v) => N(v) ? DBNull.Value : Guard(() => v is string x ? (x.Trim().Length == 0 ? 0.0 : Conv.ToDouble(Conv.ToDec(x))) : v));
        c.CreateFunction("cv_str", (object v) => N(v) ? DBNull.Value : (object)S(v));
        c.CreateFunction("dt_fmt", (object v, long style) => N(v) ? DBNull.Value : Guard(() => Conv.DtFmt(Conv.ToDt(v), (int)style)));
        c.CreateFunction("num_str", (object v, long scale) => N(v) ? DBNull.Value : Guard(() => Conv.NumText(v, (int)scale)));
        // dates
        c.CreateFunction("datepart", (string p, object v) => N(v) ? DBNull.Value : Guard(() => (object)DatePart(p, Conv.ToDt(v))));
        c.CreateFunction("datename", (string p, object v) => N(v) ? DBNull.Value : Guard(() => DateName(p, Conv.ToDt(v))));
        c.CreateFunction("dateadd", (string p, object n, object v) => N(v) || N(n) ? DBNull.Value : Guard(() => Conv.DtText(DateAdd(p, Conv.ToDouble(n), Conv.ToDt(v)))));
        c.CreateFunction("datediff", (string p, object a, object b) => N(a) || N(b) ? DBNull.Value : Guard(() => (object)DateDiff(p, Conv.ToDt(a), Conv.ToDt(b))));
        c.CreateFunction("eomonth", (object v) => N(v) ? DBNull.Value : Guard(() => { var d = Conv.ToDt(v); return Conv.DtText(new DateTime(d.Year, d.Month, 1).AddMonths(1).AddDays(-1)); }));
        c.CreateFunction("isdate", (object v) => { if (N(v)) return 0L; try { Conv.ToDt(v); return 1L; } catch (SqlError) { return 0L; } });
        // strings
        c.CreateFunction("len", (object v) => N(v) ? DBNull.Value : (object)(long)S(v).TrimEnd(' ').Length);
        // Any value that is neither bytes nor text gives 8, and text always counts 2 bytes per
        // character, whereas SQL Server gives the storage size of the actual type, such as 4 for
        // int or 1 per character for varchar.
        c.CreateFunction("datalength", (object v) => N(v) ? DBNull.Value : (object)(long)(v is byte[] b ? b.Length : v is string x ? x.Length * 2 : 8));
        c.CreateFunction("charindex", (object f, object v) => N(f) || N(v) ? DBNull.Value : (object)CharIndex(S(f), S(v), 1));
        c.CreateFunction("charindex", (object f, object v, long st) => N(f) || N(v) ? DBNull.Value : (object)CharIndex(S(f), S(v), (int)st));
        c.CreateFunction("patindex", (object p, object v) => N(p) || N(v) ? DBNull.Value : (object)PatIndex(S(p), S(v)));
        // A negative length gives an empty string here and in t_right, where SQL Server's LEFT and
        // RIGHT raise an invalid length error.
        c.CreateFunction("t_left", (object v, long n) => N(v) ? DBNull.Value : (object)(S(v) is var x && n < x.Length ? x[..(int)Math.Max(0, n)] : S(v)));
        c.CreateFunction("t_right", (object v, long n) => N(v) ? DBNull.Value : (object)(S(v) is var x && n < x.Length ? x[(x.Length - (int)Math.Max(0, n))..] : S(v)));
        c.CreateFunction("t_replace", (object v, object a, object b) => N(v) || N(a) || N(b) ? DBNull.Value : (object)Replace(S(v), S(a), S(b)));
        c.CreateFunction("t_upper", (object v) => N(v) ? DBNull.Value : (object)S(v).ToUpperInvariant());
        c.CreateFunction("t_lower", (object v) => N(v) ? DBNull.Value : (object)S(v).ToLowerInvariant());
        // A negative count gives an empty string here, where SQL Server's REPLICATE returns NULL.
        c.CreateFunction("replicate", (object v, long n) => N(v) ? DBNull.Value : (object)string.Concat(Enumerable.Repeat(S(v), (int)Math.Max(0, n))));
        // A negative count gives an empty string, where SQL Server's SPACE returns NULL.
        c.CreateFunction("space", (long n) => new string(' ', (int)Math.Max(0, n)));
        c.CreateFunction("reverse", (object v) => N(v) ? DBNull.Value : (object)new string(S(v).Reverse().ToArray()));
        c.CreateFunction("stuff", (object v, long st, long n, object r) => N(v) ? DBNull.Value : (object)Stuff(S(v), (int)st, (int)n, N(r) ? "" : S(r)));
        // A number wider than the length comes back unpadded and whole, where SQL Server's STR
        // fills the field with asterisks.
        c.CreateFunction("t_str", (object v, long len, long dec) => N(v) ? DBNull.Value : (object)Math.Round(Conv.ToDouble(v), (int)dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture).PadLeft((int)len));
        c.CreateFunction("t_concat", (object[] a) => string.Concat(a.Select(x => N(x) ? "" : S(x))));
        c.CreateFunction("xml_esc", (object v) => N(v) ? DBNull.Value : (object)S(v).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
        // Codes outside 0 to 255 still give a character here, where SQL Server's CHAR returns
        // NULL.
        c.CreateFunction("t_char", (object v) => N(v) ? DBNull.Value : (object)((char)Conv.ToLong(v)).ToString());
        c.CreateFunction("t_ascii", (object v) => N(v) || S(v).Length == 0 ? DBNull.Value : (object)(long)S(v)[0]);
        c.CreateFunction("isnumeric", (object v) => N(v) ? 0L : v is long or double ? 1L : double.TryParse(S(v), NumberStyles.Any, CultureInfo.InvariantCulture, out _) ? 1L : 0L);
        c.CreateFunction("t_format", (object v, string f, string cul) => N(v) ? DBNull.Value : Guard(() => Format(v, f, cul)));
        // numbers
        c.CreateFunction("t_round", (object v, long n, long trunc) => N(v) ? DBNull.Value : Guard(() => { var d = Conv.ToDouble(v); var p = Math.Pow(10, n); return trunc != 0 ? Math.Truncate(d * p) / p : Math.Round((double)Math.Round((decimal)d * (decimal)p, MidpointRounding.AwayFromZero)) / p; }));
        c.CreateFunction("t_floor", (object v) => N(v) ? DBNull.Value : (object)Math.Floor(Conv.ToDouble(v)));
        c.CreateFunction("t_ceiling", (object v) => N(v) ? DBNull.Value : (object)Math.Ceiling(Conv.ToDouble(v)));
        c.CreateFunction("t_power", (object v, object p) => N(v) || N(p) ? DBNull.Value : (object)Math.Pow(Conv.ToDouble(v), Conv.ToDouble(p)));
        // A negative input gives NaN here and in t_log, and zero gives negative infinity in t_log,
        // where SQL Server raises an invalid floating point operation error.
        c.CreateFunction("t_sqrt", (object v) => N(v) ? DBNull.Value : (object)Math.Sqrt(Conv.ToDouble(v)));
        c.CreateFunction("t_sign", (object v) => N(v) ? DBNull.Value : (object)(long)Math.Sign(Conv.ToDouble(v)));
        c.CreateFunction("t_log", (object v) => N(v) ? DBNull.Value : (object)Math.Log(Conv.ToDouble(v)));
        c.CreateFunction("t_div0", (object a, object b) => N(a) || N(b) ? DBNull.Value : Conv.ToDouble(b) == 0 ? Err(new SqlError(8134, "Divide by zero error encountered.")) : (object)(a is long x && b is long y ? x / y : Conv.ToDouble(a) / Conv.ToDouble(b)));
        // user scalar functions run by the interpreter
        c.CreateFunction("udf", (object[] a) => Guard(() => Session.Current.CallFunction((string)a[0], a.Skip(1).ToArray())), false);
    }

    /// <summary>
    /// Week and weekday always count from Sunday, matching SQL Server only under the default
    /// DATEFIRST of 7, with no SET DATEFIRST. Units such as iso_week, microsecond and nanosecond
    /// raise error 155 here, though SQL Server accepts them.
    /// </summary>
    public static long DatePart(string p, DateTime d) => Unit(p) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
        "week" => CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
        "weekday" => (int)d.DayOfWeek + 1, "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond,
        _ => throw new SqlError(155, $"'{p}' is not a recognized datepart option.")
    };
    static string DateName(string p, DateTime d) => Unit(p) switch
    {
        "month" => CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(d.Month), "weekday" => d.DayOfWeek.ToString(),
        var u => DatePart(u, d).ToString(CultureInfo.InvariantCulture)
    };
    public static DateTime DateAdd(string p, double n, DateTime d)
    {
        int i = (int)Math.Truncate(n);
        return Unit(p) switch
        {
            "year" => d.AddYears(i), "quarter" => d.AddMonths(3 * i), "month" => d.AddMonths(i), "day" or "dayofyear" or "weekday" => d.AddDays(i),
            "week" => d.AddDays(7 * i), "hour" => d.AddHours(i), "minute" => d.AddMinutes(i), "second" => d.AddSeconds(i), "millisecond" => d.AddMilliseconds(i),
            _ => throw new SqlError(155, $"'{p}' is not a recognized datepart option.")
        };
    }
    static long DateDiff(string p, DateTime a, DateTime b) => Unit(p) switch
    {
        "year" => b.Year - a.Year, "quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3, "month" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "day" or "dayofyear" or "weekday" => (long)(b.Date - a.Date).TotalDays,
        "week" => (long)((b.Date.AddDays(-(int)b.DayOfWeek)) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7,
        "hour" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
        "minute" => (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
        "second" => (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
        "millisecond" => (long)(b - a).TotalMilliseconds,
        _ => throw new SqlError(155, $"'{p}' is not a recognized datepart option.")
    };
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;
    public static string Unit(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "dayofyear", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week",
        "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", var x => x
    };

    static long CharIndex(string f, string s, int start)
    {
        if (f.Length == 0) return 0; start = Math.Max(1, start); if (start > s.Length) return 0;
        return s.IndexOf(f, start - 1, StringComparison.OrdinalIgnoreCase) + 1;
    }
    static long PatIndex(string p, string s)
    {
        var rx = Collation.Like(p.StartsWith('%') ? p[1..] : p, null).ToString();
        var core = rx[1..^1]; bool anchoredEnd = !p.EndsWith('%'); if (!anchoredEnd && core.EndsWith(".*")) core = core[..^2];
        var m = System.Text.RegularExpressions.Regex.Match(s, (p.StartsWith('%') ? "" : "^") + core + (anchoredEnd ? "$" : ""), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        return m.Success ? m.Index + 1 : 0;
    }
    static string Replace(string s, string a, string b) => a.Length == 0 ? s : s.Replace(a, b, StringComparison.OrdinalIgnoreCase);
    static object Stuff(string s, int st, int n, string r)
    {
        if (st < 1 || st > s.Length || n < 0) return DBNull.Value;
        return s[..(st - 1)] + r + (st - 1 + n < s.Length ? s[(st - 1 + n)..] : "");
    }
    static object Format(object v, string f, string cul)
    {
        var ci = string.IsNullOrEmpty(cul) ? CultureInfo.GetCultureInfo("en-US") : CultureInfo.GetCultureInfo(cul);
        if (v is string s && (s.Contains('-') || s.Contains(':')) && s.Length >= 10) { try { return Conv.ParseDt(s).ToString(f, ci); } catch (SqlError) { } }
        if (v is long l) return l.ToString(f, ci);
        return Conv.ToDec(v).ToString(f, ci);
    }
}
