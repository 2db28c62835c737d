// Stands in for Microsoft SQL Server: its data types, their conversions and the built-in functions,
// as the SQLite functions the translated statements call.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

enum K { Unknown, Bit, TinyInt, SmallInt, Int, BigInt, SmallMoney, Money, Decimal, Real, Float, Date, SmallDateTime, DateTime, DateTime2, Guid, Char, VarChar, NChar, NVarChar, Text, NText, Binary, VarBinary, Image }

/// <summary>A SQL Server type: kind, length (-1 = max), precision and scale.</summary>
sealed record Ty(K K, int Len, int Prec, int Scale)
{
    public static Ty Of(K k) => k switch
    {
        K.Decimal => new Ty(k, 0, 18, 0), K.Money => new Ty(k, 0, 19, 4), K.SmallMoney => new Ty(k, 0, 10, 4),
        K.NVarChar or K.VarChar => new Ty(k, 4000, 0, 0), _ => new Ty(k, 0, 0, 0)
    };
    public static readonly Ty Unknown = new(K.Unknown, 0, 0, 0), Int = Of(K.Int), NVar = new(K.NVarChar, 4000, 0, 0);
    public bool IsMax => Len == -1;
    public bool IsText => K is K.Char or K.VarChar or K.NChar or K.NVarChar or K.Text or K.NText;
    public bool IsUnicode => K is K.NChar or K.NVarChar or K.NText;
    public bool IsDate => K is K.Date or K.SmallDateTime or K.DateTime or K.DateTime2;
    public bool IsInteger => K is K.Bit or K.TinyInt or K.SmallInt or K.Int or K.BigInt;
    public bool IsNumber => K >= K.Bit && K <= K.Float;
    public bool IsExact => K is K.SmallMoney or K.Money or K.Decimal;
    public bool IsBinary => K is K.Binary or K.VarBinary or K.Image;
    public int Rank => K switch
    {   // data type precedence of SQL Server (higher wins)
        K.DateTime2 => 30, K.DateTime => 29, K.SmallDateTime => 28, K.Date => 27, K.Float => 26, K.Real => 25, K.Decimal => 24,
        K.Money => 23, K.SmallMoney => 22, K.BigInt => 21, K.Int => 20, K.SmallInt => 19, K.TinyInt => 18, K.Bit => 17,
        K.NText => 16, K.Text => 15, K.Image => 14, K.Guid => 13, K.NVarChar => 12, K.NChar => 11, K.VarChar => 10, K.Char => 9,
        K.VarBinary => 8, K.Binary => 7, _ => 0
    };
    public static Ty Max(Ty a, Ty b)
    {
        if (a.K == K.Unknown) return b; if (b.K == K.Unknown) return a;
        if (a.IsText && b.IsText) { var k = a.IsUnicode || b.IsUnicode ? K.NVarChar : K.VarChar; return new Ty(k, a.IsMax || b.IsMax ? -1 : Math.Max(a.Len, b.Len), 0, 0); }
        if (a.K == K.Decimal && b.K == K.Decimal) { int s = Math.Max(a.Scale, b.Scale); return new Ty(K.Decimal, 0, Math.Min(38, Math.Max(a.Prec - a.Scale, b.Prec - b.Scale) + s), s); }
        return a.Rank >= b.Rank ? a : b;
    }

    /// <summary>The SQL Server name, as it is declared (and kept in SQLite's declared type).</summary>
    public string Decl => K switch
    {
        K.Decimal => $"DECIMAL({Prec},{Scale})",
        K.Char or K.VarChar or K.NChar or K.NVarChar or K.Binary or K.VarBinary => $"{K.ToString().ToUpperInvariant()}({(IsMax ? "MAX" : Len.ToString())})",
        K.Guid => "UNIQUEIDENTIFIER", K.Unknown => "SQL_VARIANT",
        _ => K.ToString().ToUpperInvariant()
    };

    /// <summary>
    /// In this stub some types map to nearer kinds, unlike SQL Server where each is its own type:
    /// time becomes nvarchar(16), datetimeoffset is kept as datetime2 without its offset, xml
    /// becomes ntext and sql_variant becomes nvarchar.
    /// </summary>
    static readonly Dictionary<string, K> Names = new(StringComparer.OrdinalIgnoreCase)
    {
        ["bit"] = K.Bit, ["tinyint"] = K.TinyInt, ["smallint"] = K.SmallInt, ["int"] = K.Int, ["integer"] = K.Int, ["bigint"] = K.BigInt,
        ["smallmoney"] = K.SmallMoney, ["money"] = K.Money, ["decimal"] = K.Decimal, ["numeric"] = K.Decimal, ["dec"] = K.Decimal,
        ["real"] = K.Real, ["float"] = K.Float, ["date"] = K.Date, ["smalldatetime"] = K.SmallDateTime, ["datetime"] = K.DateTime,
        ["datetime2"] = K.DateTime2, ["datetimeoffset"] = K.DateTime2, ["time"] = K.NVarChar, ["uniqueidentifier"] = K.Guid,
        ["char"] = K.Char, ["varchar"] = K.VarChar, ["nchar"] = K.NChar, ["nvarchar"] = K.NVarChar, ["text"] = K.Text, ["ntext"] = K.NText,
        ["binary"] = K.Binary, ["varbinary"] = K.VarBinary, ["image"] = K.Image, ["timestamp"] = K.Binary, ["rowversion"] = K.Binary,
        ["sysname"] = K.NVarChar, ["xml"] = K.NText, ["sql_variant"] = K.NVarChar, ["uniqueidentifierstr"] = K.Guid
    };

    /// <summary>A type from its declaration; defLen is the length when none is given (1 in declarations, 30 in CAST).</summary>
    public static Ty From(DataTypeReference d, int defLen = 1)
    {
        string name = d is SqlDataTypeReference s ? s.SqlDataTypeOption.ToString() : d.Name.BaseIdentifier.Value;
        if (name == "UniqueIdentifier") name = "uniqueidentifier";
        if (!Names.TryGetValue(name, out var k)) throw new SqlError(2715, $"Column, parameter, or variable #1: Cannot find data type {name}.");
        var ps = (d as ParameterizedDataTypeReference)?.Parameters;
        int P(int i, int def) => ps != null && ps.Count > i ? (ps[i] is MaxLiteral ? -1 : int.Parse(ps[i].Value)) : def;
        if (name.Equals("sysname", StringComparison.OrdinalIgnoreCase)) return new Ty(K.NVarChar, 128, 0, 0);
        if (name.Equals("time", StringComparison.OrdinalIgnoreCase)) return new Ty(K.NVarChar, 16, 0, 0);
        return k switch
        {
            K.Decimal => new Ty(k, 0, P(0, 18), P(1, 0)),
            K.Float => P(0, 53) <= 24 ? Of(K.Real) : Of(K.Float),
            K.Money or K.SmallMoney => Of(k),
            K.Char or K.VarChar or K.NChar or K.NVarChar or K.Binary or K.VarBinary => new Ty(k, P(0, defLen), 0, 0),
            K.Text or K.NText or K.Image => new Ty(k, -1, 0, 0),
            _ => new Ty(k, 0, 0, 0)
        };
    }
    public static Ty Parse(string decl)
    {
        var m = Regex.Match(decl.Trim(), @"^(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+))?\s*\))?", RegexOptions.IgnoreCase);
        if (!m.Success || !Names.TryGetValue(m.Groups[1].Value, out var k)) return Unknown;
        int a = m.Groups[2].Success ? (m.Groups[2].Value.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(m.Groups[2].Value)) : 0;
        int b = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
        return k switch { K.Decimal => new Ty(k, 0, m.Groups[2].Success ? a : 18, b), K.Money or K.SmallMoney => Of(k), _ => new Ty(k, a, 0, 0) };
    }
}

/// <summary>An error as SQL Server reports it.</summary>
sealed class SqlError : Exception
{
    public int Number, Class;
    public SqlError(int number, string msg, int cls = 16) : base(msg) { Number = number; Class = cls; }
}

static class Conv
{
    static readonly DateTime Base = new(1900, 1, 1);

    /// <summary>Datetime as stored in SQLite: 'yyyy-MM-dd HH:mm:ss.fff', rounded to SQL Server's 1/300 second.</summary>
    public static string DtText(DateTime d)
    {
        // Every DateTime stored through ToDb comes here, so datetime2 values are also rounded to
        // 1/300 second, whereas SQL Server keeps datetime2 to 100 ns.
        long n300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
        var day = d.Date; if (n300 >= 300L * 86400) { day = day.AddDays(1); n300 = 0; }
        var t = day.AddTicks((long)Math.Round(n300 * (double)TimeSpan.TicksPerSecond / 300.0));
        return t.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }

    static readonly Regex Ymd = new(@"^\s*(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,7}))?)?\s*([AaPp][Mm])?)?\s*$");
    static readonly Regex Mdy = new(@"^\s*(\d{1,2})[-/.](\d{1,2})[-/.](\d{2,4})(?:\s+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,7}))?)?\s*([AaPp][Mm])?)?\s*$");
    static readonly Regex Compact = new(@"^\s*(\d{4})(\d{2})(\d{2})(?:\s+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,7}))?)?)?\s*$");

    /// <summary>String to datetime as SQL Server converts it (us_english, mdy); dmy when the style says so.</summary>
    public static DateTime ParseDt(string s, int style = 0)
    {
        Match m;
        if ((m = Ymd.Match(s)).Success || (m = Compact.Match(s)).Success) return Build(m, 1, 2, 3);
        if ((m = Mdy.Match(s)).Success)
            return style is 103 or 104 or 105 or 3 or 4 or 5 ? Build(m, 3, 2, 1) : Build(m, 3, 1, 2);
        if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
        if (s.Trim().Length == 0) return Base;
        if (Regex.IsMatch(s, @"^\s*\d{4}\s*$")) return new DateTime(int.Parse(s.Trim()), 1, 1);
        throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
    }
    static DateTime Build(Match m, int y, int mo, int d)
    {
        try
        {
            // Years 1 to 1752 are accepted here because .NET DateTime allows them, whereas SQL
            // Server's datetime and smalldatetime start at 1753 and give error 242 for earlier
            // dates.
            int year = int.Parse(m.Groups[y].Value); if (year < 100) year += year < 50 ? 2000 : 1900;
            var r = new DateTime(year, int.Parse(m.Groups[mo].Value), int.Parse(m.Groups[d].Value));
            if (m.Groups[4].Success)
            {
                int h = int.Parse(m.Groups[4].Value); var ap = m.Groups[8].Value.ToUpperInvariant();
                if (ap == "PM" && h < 12) h += 12; if (ap == "AM" && h == 12) h = 0;
                r = r.AddHours(h).AddMinutes(int.Parse(m.Groups[5].Value));
                if (m.Groups[6].Success) r = r.AddSeconds(int.Parse(m.Groups[6].Value));
                if (m.Groups[7].Success) r = r.AddTicks((long)(double.Parse("0." + m.Groups[7].Value, CultureInfo.InvariantCulture) * TimeSpan.TicksPerSecond));
            }
            return r;
        }
        catch (ArgumentOutOfRangeException) { throw new SqlError(242, "The conversion of a varchar data type to a datetime data type resulted in an out-of-range value."); }
    }
    public static DateTime ToDt(object v, int style = 0) => v switch
    {
        DateTime d => d, string s => ParseDt(s, style), long l => Base.AddDays(l), double x => Base.AddDays(x),
        _ => throw new SqlError(241, "Conversion failed when converting date and/or time from character string.")
    };

    public static Guid ToGuid(object v)
    {
        if (v is Guid g) return g; if (v is byte[] b && b.Length == 16) return new Guid(b);
        if (v is string s && Guid.TryParse(s.Trim(), out g)) return g;
        throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
    }
    public static bool ToBit(object v) => v switch
    {
        bool b => b, long l => l != 0, int i => i != 0, double d => d != 0, decimal m => m != 0,
        string s when s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) => true,
        string s when s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) => false,
        string s when double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) => d != 0,
        _ => throw new SqlError(245, $"Conversion failed when converting the varchar value '{v}' to data type bit.")
    };
    public static long ToLong(object v, string target = "int") => v switch
    {
        long l => l, int i => i, bool b => b ? 1 : 0, double d => (long)Math.Truncate(d), decimal m => (long)Math.Truncate(m),
        byte x => x, short x => x, DateTime d => (long)(d - Base).TotalDays,
        string s when long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var l) => l,
        _ => throw new SqlError(245, $"Conversion failed when converting the {(v is string ? "varchar" : "nvarchar")} value '{v}' to data type {target}.")
    };
    public static decimal ToDec(object v) => v switch
    {
        decimal m => m, long l => l, int i => i, bool b => b ? 1 : 0, byte x => x, short x => x,
        double d => Math.Abs(d) < 7.9e27 ? (decimal)d : throw new SqlError(8115, "Arithmetic overflow error converting float to data type numeric."),
        string s when decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var m) => m,
        _ => throw new SqlError(8114, "Error converting data type varchar to numeric.")
    };
    public static double ToDouble(object v) => v switch
    {
        double d => d, long l => l, int i => i, decimal m => (double)m, bool b => b ? 1 : 0, byte x => x, short x => x,
        string s when double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) => d,
        _ => throw new SqlError(8114, "Error converting data type varchar to float.")
    };

    /// <summary>.NET value to the value kept in SQLite.</summary>
    public static object ToDb(object v) => v switch
    {
        null or DBNull => DBNull.Value, bool b => b ? 1L : 0L, Guid g => g.ToString("D").ToUpperInvariant(),
        DateTime d => DtText(d), decimal m => (double)m, byte x => (long)x, short x => (long)x, int x => (long)x,
        float f => (double)f, _ => v
    };

    /// <summary>A value read from SQLite (or computed) to the .NET value of the SQL Server type t.</summary>
    public static object FromDb(object v, Ty t)
    {
        if (v == null || v is DBNull) return null;
        switch (t.K)
        {
            case K.Bit: return ToBit(v);
            // No range check is made for tinyint or smallint here, as there is for int, whereas
            // SQL Server raises an arithmetic overflow error for 300 as tinyint.
            case K.TinyInt: return (byte)ToLong(v, "tinyint");
            case K.SmallInt: return (short)ToLong(v, "smallint");
            case K.Int:
                { long l = ToLong(v); if (l > int.MaxValue || l < int.MinValue) throw new SqlError(8115, "Arithmetic overflow error converting expression to data type int."); return (int)l; }
            case K.BigInt: return ToLong(v, "bigint");
            case K.Decimal: case K.Money: case K.SmallMoney:
                // The value is rounded to the scale, cut to 28 because .NET decimal keeps no more,
                // but its precision is never checked. So 12345.6 read as decimal(5,2) comes back
                // as 12345.60, where SQL Server raises overflow error 8115. SQL Server scales go
                // up to 38.
                return Math.Round(ToDec(v), Math.Min(t.K == K.Decimal ? t.Scale : 4, 28), MidpointRounding.AwayFromZero);
            // Real values come back as double with full precision here, while SQL Server keeps
            // real in 4 bytes, about 7 digits.
            case K.Float: case K.Real: return ToDouble(v);
            case K.Date: return ToDt(v).Date;
            // Smalldatetime is not rounded to the minute here as SQL Server rounds it.
            case K.DateTime: case K.SmallDateTime: case K.DateTime2: return ToDt(v);
            case K.Guid: return ToGuid(v);
            // Every string becomes UTF-16 bytes, varchar too, and a number becomes the 8
            // little-endian bytes of a long, so 1 gives 01 00 00 00 00 00 00 00. SQL Server uses
            // the single-byte code page for varchar, and CAST(1 AS varbinary) gives the 4
            // big-endian bytes 0x00000001. binary(n) is neither padded nor cut here.
            case K.Binary: case K.VarBinary: case K.Image: return v is byte[] ? v : v is string s ? Encoding.Unicode.GetBytes(s) : BitConverter.GetBytes(ToLong(v));
            case K.Unknown: return v switch { long l when l <= int.MaxValue && l >= int.MinValue => (int)l, _ => v };
            // Text comes back whatever its length: nothing is cut to varchar(n) and char(n) is not
            // padded with spaces, both of which SQL Server does.
            default: return ToText(v);
        }
    }
    public static string ToText(object v) => v switch
    {
        string s => s, double d => d.ToString("R", CultureInfo.InvariantCulture), decimal m => m.ToString(CultureInfo.InvariantCulture),
        byte[] b => Encoding.Unicode.GetString(b), bool b => b ? "1" : "0", DateTime d => DtFmt(d, 0), Guid g => g.ToString().ToUpperInvariant(),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture)
    };

    /// <summary>The type SQLite's own value suggests, for results whose type the statement does not tell.</summary>
    public static Ty Guess(object v) => v switch
    {
        long l => l is > int.MaxValue or < int.MinValue ? Ty.Of(K.BigInt) : Ty.Int, double => Ty.Of(K.Float),
        byte[] => new Ty(K.VarBinary, -1, 0, 0), string s => new Ty(K.NVarChar, s.Length > 4000 ? -1 : 4000, 0, 0), _ => Ty.Int
    };

    static readonly string[] Mon = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
    /// <summary>CONVERT(varchar, datetime, style).</summary>
    public static string DtFmt(DateTime d, int style)
    {
        string F(string f) => d.ToString(f, CultureInfo.InvariantCulture);
        string hm12() => $"{(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d:mm}{(d.Hour < 12 ? "AM" : "PM")}";
        return style switch
        {
            0 or 100 => $"{Mon[d.Month - 1]} {d.Day,2} {d.Year} {hm12()}",
            1 => F("MM/dd/yy"), 101 => F("MM/dd/yyyy"), 2 => F("yy.MM.dd"), 102 => F("yyyy.MM.dd"),
            3 => F("dd/MM/yy"), 103 => F("dd/MM/yyyy"), 4 => F("dd.MM.yy"), 104 => F("dd.MM.yyyy"),
            5 => F("dd-MM-yy"), 105 => F("dd-MM-yyyy"), 6 => F("dd ") + Mon[d.Month - 1] + F(" yy"), 106 => F("dd ") + Mon[d.Month - 1] + F(" yyyy"),
            7 => Mon[d.Month - 1] + F(" dd, yy"), 107 => Mon[d.Month - 1] + F(" dd, yyyy"), 8 or 108 => F("HH:mm:ss"),
            9 or 109 => $"{Mon[d.Month - 1]} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d:mm:ss:fff}{(d.Hour < 12 ? "AM" : "PM")}",
            10 => F("MM-dd-yy"), 110 => F("MM-dd-yyyy"), 11 => F("yy/MM/dd"), 111 => F("yyyy/MM/dd"), 12 => F("yyMMdd"), 112 => F("yyyyMMdd"),
            13 or 113 => F("dd ") + Mon[d.Month - 1] + F(" yyyy HH:mm:ss:fff"), 14 or 114 => F("HH:mm:ss:fff"),
            20 or 120 => F("yyyy-MM-dd HH:mm:ss"), 21 or 121 => F("yyyy-MM-dd HH:mm:ss.fff"), 126 => F("yyyy-MM-ddTHH:mm:ss.fff"),
            23 => F("yyyy-MM-dd"), 24 => F("HH:mm:ss"), 25 => F("yyyy-MM-dd HH:mm:ss.fff"),
            _ => throw new SqlError(281, $"{style} is not a valid style number when converting from datetime to a character string.")
        };
    }

    /// <summary>CAST(number AS varchar): money and decimal keep their scale, float is shown as SQL Server shows it.</summary>
    public static string NumText(object v, int scale)
    {
        if (v is long l) return scale > 0 ? ((decimal)l).ToString("F" + scale, CultureInfo.InvariantCulture) : l.ToString(CultureInfo.InvariantCulture);
        if (scale < 0) { double d = ToDouble(v); return Math.Abs(d) >= 1e6 || (d != 0 && Math.Abs(d) < 1e-4) ? d.ToString("0.#####e+000", CultureInfo.InvariantCulture) : Math.Round(d, 6 - (int)Math.Max(0, Math.Floor(Math.Log10(Math.Abs(d) + 1e-300)) + 1)).ToString(CultureInfo.InvariantCulture); }
        return Math.Round(ToDec(v), scale, MidpointRounding.AwayFromZero).ToString("F" + scale, CultureInfo.InvariantCulture);
    }
}

/// <summary>Text comparison of SQL Server's default collation: case-insensitive, accent-sensitive, trailing spaces ignored.</summary>
static class Collation
{
    static readonly CompareInfo Ci = CultureInfo.InvariantCulture.CompareInfo;
    const CompareOptions Opt = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;
    public static int Compare(string a, string b) => Ci.Compare(a.TrimEnd(' '), b.TrimEnd(' '), Opt);
    public static bool Eq(string a, string b) => Compare(a, b) == 0;

    static readonly Dictionary<string, Regex> Likes = new();
    /// <summary>T-SQL LIKE pattern (%, _, [abc], [a-z], [^x]) as a regular expression.</summary>
    public static Regex Like(string pat, char? esc)
    {
        var key = pat + "\u0001" + esc;
        lock (Likes) if (Likes.TryGetValue(key, out var r)) return r;
        var sb = new StringBuilder("^");
        for (int i = 0; i < pat.Length; i++)
        {
            char c = pat[i];
            if (esc.HasValue && c == esc.Value && i + 1 < pat.Length) { sb.Append(Regex.Escape(pat[++i].ToString())); continue; }
            if (c == '%') sb.Append(".*");
            else if (c == '_') sb.Append('.');
            else if (c == '[')
            {
                int j = pat.IndexOf(']', i + 1);
                if (j < 0) { sb.Append("\\["); continue; }
                var cls = pat.Substring(i + 1, j - i - 1); i = j;
                bool neg = cls.StartsWith('^'); if (neg) cls = cls[1..];
                sb.Append('[').Append(neg ? "^" : "").Append(Regex.Escape(cls).Replace("\\-", "-").Replace("]", "\\]")).Append(']');
            }
            else sb.Append(Regex.Escape(c.ToString()));
        }
        sb.Append("$");
        var rx = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
        lock (Likes) { if (Likes.Count > 5000) Likes.Clear(); Likes[key] = rx; }
        return rx;
    }
}
