// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.XtraReports.Native
{
    // A small evaluator for the report expressions the layouts use: [Field], ?param, literals, + - * / %,
    // comparisons, and/or/not, Iif, text/date/number functions, sumXxx aggregates and registered custom functions.
    internal partial class ReportExpression
    {
        delegate object Node(ReportDataContext ctx);

        readonly Node _root;
        static readonly Dictionary<string, ReportExpression> _cache = new Dictionary<string, ReportExpression>();

        ReportExpression(Node root) { _root = root; }

        public bool HasAggregate { get; private set; }

        public static ReportExpression Parse(string text)
        {
            lock (_cache)
            {
                ReportExpression e;
                if (_cache.TryGetValue(text, out e)) return e;
                var p = new Parser(text);
                var node = p.ParseAll();
                e = new ReportExpression(node) { HasAggregate = p.HasAggregate };
                _cache[text] = e;
                return e;
            }
        }

        public object Evaluate(ReportDataContext ctx) { return _root(ctx); }

        sealed class Parser
        {
            readonly string _s; int _i;
            public bool HasAggregate;
            public Parser(string s) { _s = s ?? ""; }

            public Node ParseAll()
            {
                if (_s.Trim().Length == 0) return c => null;
                Node n = Or();
                Ws();
                if (_i < _s.Length) throw new FormatException("Unexpected '" + _s.Substring(_i) + "' in expression " + _s);
                return n;
            }

            void Ws() { while (_i < _s.Length && char.IsWhiteSpace(_s[_i])) _i++; }
            bool Eat(string tok)
            {
                Ws();
                if (string.Compare(_s, _i, tok, 0, tok.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
                if (char.IsLetter(tok[0]) && _i + tok.Length < _s.Length && (char.IsLetterOrDigit(_s[_i + tok.Length]) || _s[_i + tok.Length] == '_')) return false;
                _i += tok.Length; return true;
            }

            Node Or() { Node l = And(); while (Eat("||") || Eat("or")) { Node a = l, b = And(); l = c => Truth(a(c)) || Truth(b(c)); } return l; }
            Node And() { Node l = Not(); while (Eat("&&") || Eat("and")) { Node a = l, b = Not(); l = c => Truth(a(c)) && Truth(b(c)); } return l; }
            Node Not() { if (Eat("not") || (Peek('!') && !PeekAt(1, '='))) { if (_s[_i] == '!') _i++; Node a = Not(); return c => !Truth(a(c)); } return Cmp(); }
            bool Peek(char ch) { Ws(); return _i < _s.Length && _s[_i] == ch; }
            bool PeekAt(int off, char ch) { return _i + off < _s.Length && _s[_i + off] == ch; }

            Node Cmp()
            {
                Node l = Add();
                foreach (var op in new[] { "<>", "!=", "==", "<=", ">=", "=", "<", ">" })
                    if (Eat(op))
                    {
                        Node a = l, b = Add(); string o = op;
                        return c => { int r = Compare(a(c), b(c)); switch (o) { case "<>": case "!=": return r != 0; case "==": case "=": return r == 0; case "<=": return r <= 0; case ">=": return r >= 0; case "<": return r < 0; default: return r > 0; } };
                    }
                return l;
            }

            Node Add()
            {
                Node l = Mul();
                while (true)
                {
                    Ws();
                    if (Peek('+')) { _i++; Node a = l, b = Mul(); l = c => Plus(a(c), b(c)); }
                    else if (Peek('-')) { _i++; Node a = l, b = Mul(); l = c => Arith(a(c), b(c), '-'); }
                    else return l;
                }
            }

            Node Mul()
            {
                Node l = Unary();
                while (true)
                {
                    if (Peek('*')) { _i++; Node a = l, b = Unary(); l = c => Arith(a(c), b(c), '*'); }
                    else if (Peek('/')) { _i++; Node a = l, b = Unary(); l = c => Arith(a(c), b(c), '/'); }
                    else if (Peek('%')) { _i++; Node a = l, b = Unary(); l = c => Arith(a(c), b(c), '%'); }
                    else return l;
                }
            }

            Node Unary()
            {
                if (Peek('-')) { _i++; Node a = Unary(); return c => Arith(0m, a(c), '-'); }
                if (Peek('+')) { _i++; return Unary(); }
                return Primary();
            }

            Node Primary()
            {
                Ws();
                if (_i >= _s.Length) throw new FormatException("Unexpected end of expression " + _s);
                char ch = _s[_i];
                if (ch == '(') { _i++; Node n = Or(); Expect(')'); return n; }
                if (ch == '\'')
                {
                    var sb = new StringBuilder(); _i++;
                    while (true)
                    {
                        if (_i >= _s.Length) break;
                        if (_s[_i] == '\'') { if (PeekAt(1, '\'')) { sb.Append('\''); _i += 2; continue; } _i++; break; }
                        sb.Append(_s[_i++]);
                    }
                    string lit = sb.ToString(); return c => lit;
                }
                if (ch == '#')
                {
                    int end = _s.IndexOf('#', _i + 1); string d = _s.Substring(_i + 1, end - _i - 1); _i = end + 1;
                    DateTime dt = DateTime.Parse(d, CultureInfo.InvariantCulture); return c => dt;
                }
                if (ch == '[')
                {
                    int end = _s.IndexOf(']', _i); string name = _s.Substring(_i + 1, end - _i - 1); _i = end + 1;
                    if (name.StartsWith("Parameters.", StringComparison.OrdinalIgnoreCase)) { string pn = name.Substring(11); return c => c.GetParameter(pn); }
                    return c => c.GetValue(name);
                }
                if (ch == '?')
                {
                    _i++; string pn = Ident(); return c => c.GetParameter(pn);
                }
                if (char.IsDigit(ch) || ch == '.')
                {
                    int st = _i; while (_i < _s.Length && (char.IsDigit(_s[_i]) || _s[_i] == '.')) _i++;
                    string num = _s.Substring(st, _i - st);
                    if (_i < _s.Length && "mMdDfFlLuU".IndexOf(_s[_i]) >= 0) _i++;
                    // A number with a point always becomes a decimal, and a type suffix letter is
                    // skipped without changing the type. The library's criteria language reads 1.5
                    // as a double and uses suffixes such as m or f to pick the type.
                    if (num.Contains(".")) { decimal dv = decimal.Parse(num, CultureInfo.InvariantCulture); return c => dv; }
                    long lv = long.Parse(num, CultureInfo.InvariantCulture); object boxed = lv <= int.MaxValue ? (object)(int)lv : lv; return c => boxed;
                }
                if (char.IsLetter(ch) || ch == '_')
                {
                    string id = Ident();
                    if (Peek('('))
                    {
                        _i++;
                        var args = new List<Node>();
                        if (!Peek(')')) { do args.Add(Or()); while (Eat(",")); }
                        Expect(')');
                        return Function(id, args.ToArray());
                    }
                    switch (id.ToLowerInvariant())
                    {
                        case "true": return c => true;
                        case "false": return c => false;
                        case "null": return c => null;
                    }
                    return c => c.GetValue(id);
                }
                throw new FormatException("Unexpected '" + ch + "' in expression " + _s);
            }

            string Ident() { int st = _i; while (_i < _s.Length && (char.IsLetterOrDigit(_s[_i]) || _s[_i] == '_' || _s[_i] == '.')) _i++; return _s.Substring(st, _i - st); }
            void Expect(char ch) { Ws(); if (_i >= _s.Length || _s[_i] != ch) throw new FormatException("Expected '" + ch + "' in expression " + _s); _i++; }

            Node Function(string name, Node[] a)
            {
                string n = name.ToLowerInvariant();
                if (n.StartsWith("sum") && n.Length > 3 && IsAggregate(n.Substring(3)))
                {
                    HasAggregate = true;
                    string f = n.Substring(3); Node arg = a.Length > 0 ? a[0] : null;
                    return c => Aggregate(c, f, arg);
                }
                switch (n)
                {
                    case "iif":
                        return c => { for (int k = 0; k + 1 < a.Length; k += 2) if (Truth(a[k](c))) return a[k + 1](c); return a.Length % 2 == 1 ? a[a.Length - 1](c) : null; };
                    case "isnull":
                        if (a.Length == 1) return c => IsNull(a[0](c));
                        return c => { object v = a[0](c); return IsNull(v) ? a[1](c) : v; };
                    case "isnullorempty": return c => { object v = a[0](c); return IsNull(v) || Convert.ToString(v) == ""; };
                    case "tostr": case "tostring": return c => Str(a[0](c));
                    case "today": return c => DateTime.Today;
                    case "now": case "localdatetimenow": return c => DateTime.Now;
                    case "localdatetimetoday": return c => DateTime.Today;
                    case "formatstring": return c => { object[] v = new object[a.Length - 1]; for (int k = 1; k < a.Length; k++) v[k - 1] = a[k](c); return string.Format(CultureInfo.CurrentCulture, Str(a[0](c)), v); };
                    case "concat": return c => { var sb = new StringBuilder(); foreach (var x in a) sb.Append(Str(x(c))); return sb.ToString(); };
                    case "len": return c => Str(a[0](c)).Length;
                    case "trim": return c => Str(a[0](c)).Trim();
                    case "upper": return c => Str(a[0](c)).ToUpper();
                    case "lower": return c => Str(a[0](c)).ToLower();
                    case "substring": return c => { string s = Str(a[0](c)); int st = Math.Min(s.Length, Convert.ToInt32(a[1](c))); return a.Length > 2 ? s.Substring(st, Math.Min(s.Length - st, Convert.ToInt32(a[2](c)))) : s.Substring(st); };
                    case "replace": return c => Str(a[0](c)).Replace(Str(a[1](c)), Str(a[2](c)));
                    case "contains": return c => Str(a[0](c)).Contains(Str(a[1](c)));
                    case "startswith": return c => Str(a[0](c)).StartsWith(Str(a[1](c)));
                    case "abs": return c => { object v = a[0](c); return IsNull(v) ? null : (object)Math.Abs(Convert.ToDecimal(v)); };
                    case "round": return c => { object v = a[0](c); return IsNull(v) ? null : (object)Math.Round(Convert.ToDecimal(v), a.Length > 1 ? Convert.ToInt32(a[1](c)) : 0, MidpointRounding.AwayFromZero); };
                    case "toint": return c => { object v = a[0](c); return IsNull(v) ? null : (object)Convert.ToInt32(v); };
                    case "tolong": return c => { object v = a[0](c); return IsNull(v) ? null : (object)Convert.ToInt64(v); };
                    case "todecimal": return c => { object v = a[0](c); return IsNull(v) ? null : (object)Convert.ToDecimal(v); };
                    case "todouble": case "tofloat": return c => { object v = a[0](c); return IsNull(v) ? null : (object)Convert.ToDouble(v); };
                    case "getyear": return c => Convert.ToDateTime(a[0](c)).Year;
                    case "getmonth": return c => Convert.ToDateTime(a[0](c)).Month;
                    case "getday": return c => Convert.ToDateTime(a[0](c)).Day;
                    case "getdate": return c => Convert.ToDateTime(a[0](c)).Date;
                    case "max": return c => { object x = a[0](c), y = a[1](c); return Compare(x, y) >= 0 ? x : y; };
                    case "min": return c => { object x = a[0](c), y = a[1](c); return Compare(x, y) <= 0 ? x : y; };
                }
                return c =>
                {
                    var fn = DevExpress.XtraReports.Expressions.CustomFunctions.Find(name) ?? DevExpress.Data.Filtering.CriteriaOperator.GetCustomFunction(name);
                    if (fn == null) throw new FormatException("Unknown function " + name + " in expression " + _s);
                    object[] v = new object[a.Length];
                    for (int k = 0; k < a.Length; k++) v[k] = a[k](c);
                    return fn.Evaluate(v);
                };
            }
        }

        static bool IsAggregate(string f) { switch (f) { case "sum": case "count": case "avg": case "max": case "min": case "recordnumber": case "runningsum": case "dcount": case "dsum": case "davg": return true; } return false; }

        static object Aggregate(ReportDataContext c, string f, Node arg)
        {
            int saved = c.CurrentIndex;
            IReadOnlyCollection<int> rows = c.SummaryRows ?? new RowRange(0, c.Rows.Count);
            if (f == "recordnumber") return rows.Count;
            var values = new List<object>();
            var seen = new HashSet<object>();
            try
            {
                foreach (int r in rows)
                {
                    c.CurrentIndex = r;
                    object v = arg == null ? null : arg(c);
                    if (f == "count") { if (arg == null || !IsNull(v)) values.Add(v); continue; }
                    if (IsNull(v)) continue;
                    if (f.StartsWith("d") && !seen.Add(v)) continue;
                    values.Add(v);
                }
            }
            finally { c.CurrentIndex = saved; }
            switch (f)
            {
                case "count": case "dcount": return values.Count;
                case "max": { object m = null; foreach (var v in values) if (m == null || Compare(v, m) > 0) m = v; return m; }
                case "min": { object m = null; foreach (var v in values) if (m == null || Compare(v, m) < 0) m = v; return m; }
            }
            decimal sum = 0;
            foreach (var v in values) sum += ToDecimal(v);
            if (f == "avg" || f == "davg") return values.Count == 0 ? (object)null : sum / values.Count;
            return sum;
        }

        internal static bool IsNull(object v) { return v == null || v is DBNull; }
        internal static string Str(object v) { return IsNull(v) ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }
        static bool Truth(object v) { if (IsNull(v)) return false; if (v is bool) return (bool)v; if (v is string) { bool b; return bool.TryParse((string)v, out b) && b; } return ToDecimal(v) != 0; }
        static bool IsNumber(object v) { return v is int || v is long || v is decimal || v is double || v is float || v is short || v is byte || v is uint || v is ulong || v is ushort || v is sbyte; }

        internal static decimal ToDecimal(object v)
        {
            if (IsNull(v)) return 0;
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is double) { double d = (double)v; if (double.IsNaN(d) || double.IsInfinity(d)) return 0; }
            if (v is string) { decimal r; if (decimal.TryParse((string)v, NumberStyles.Any, CultureInfo.CurrentCulture, out r) || decimal.TryParse((string)v, NumberStyles.Any, CultureInfo.InvariantCulture, out r)) return r; return 0; }
            try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture); } catch (Exception) { return 0; }
        }

        static object Plus(object a, object b)
        {
            if (a is string || b is string) return Str(a) + Str(b);
            if (a is DateTime && b is TimeSpan) return (DateTime)a + (TimeSpan)b;
            return Arith(a, b, '+');
        }

        /// <summary>
        /// Both operands are turned into decimal, so any + - * / % on numbers gives a decimal even
        /// for two ints; the library's criteria evaluator keeps the operands' numeric type, so int
        /// + int stays int.
        /// </summary>
        static object Arith(object a, object b, char op)
        {
            if (IsNull(a) || IsNull(b)) return null;
            if (a is DateTime && b is DateTime && op == '-') return (DateTime)a - (DateTime)b;
            decimal x = ToDecimal(a), y = ToDecimal(b);
            switch (op)
            {
                case '+': return x + y;
                case '-': return x - y;
                case '*': return x * y;
                case '%': return y == 0 ? (object)null : x % y;
                default: return y == 0 ? (object)null : x / y;
            }
        }

        static int Compare(object a, object b)
        {
            if (IsNull(a) && IsNull(b)) return 0;
            if (IsNull(a)) return -1;
            if (IsNull(b)) return 1;
            if ((IsNumber(a) || a is bool) && (IsNumber(b) || b is bool || b is string)) return ToDecimal(a).CompareTo(ToDecimal(b));
            if (IsNumber(b) && a is string) return ToDecimal(a).CompareTo(ToDecimal(b));
            if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
            return string.CompareOrdinal(Str(a), Str(b));
        }
    }
}
