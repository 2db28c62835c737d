// Stands in for Microsoft SQL Server: translates one set-based T-SQL statement (parsed by ScriptDom) into SQLite SQL,
// working out on the way the SQL Server type of every expression and the base table/column of every result column.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class SCol
{
    public string Name; public Ty T; public string BaseTable, BaseCol; public bool Key, Identity, Nullable = true;
    public SCol Copy(string name = null) => new() { Name = name ?? Name, T = T, BaseTable = BaseTable, BaseCol = BaseCol, Key = Key, Identity = Identity, Nullable = Nullable };
}
sealed class Src { public string Alias, Sql, BaseName; public List<SCol> Cols; public TableDef Table; }
sealed class Scope { public List<Src> Srcs = new(); public Scope Up; public List<SCol> Aliases; }
readonly record struct X(string S, Ty T, object Lit = null)
{
    public bool IsLit => Lit != null;
}

sealed class Translator
{
    readonly Session _s; readonly Frame _f;
    public readonly Dictionary<string, object> Params = new();
    public Translator(Session s, Frame f) { _s = s; _f = f; }

    public string Param(object dbValue) { var n = "@__p" + Params.Count; Params[n] = dbValue ?? DBNull.Value; return n; }
    static SqlError Unsupported(TSqlFragment f) => new(40000, $"The SQL Server stand-in does not support {f.GetType().Name} (near line {f.StartLine}).", 16);

    // ================= expressions =================
    public X E(ScalarExpression e, Scope sc)
    {
        switch (e)
        {
            case IntegerLiteral i:
                { long v = long.Parse(i.Value, CultureInfo.InvariantCulture); return new X(i.Value, v is > int.MaxValue or < int.MinValue ? Ty.Of(K.BigInt) : Ty.Int, v); }
            case NumericLiteral n:
                {
                    var v = n.Value; int dot = v.IndexOf('.'); int scale = dot < 0 ? 0 : v.Length - dot - 1;
                    return new X(v.StartsWith('.') ? "0" + v : v, new Ty(K.Decimal, 0, Math.Max(v.Replace(".", "").TrimStart('0').Length, scale), scale), decimal.Parse(v, CultureInfo.InvariantCulture));
                }
            case RealLiteral r: return new X(r.Value, Ty.Of(K.Float));
            case MoneyLiteral m: return new X(m.Value.TrimStart('$'), Ty.Of(K.Money));
            case StringLiteral s: return new X(Sql.Lit(s.Value), new Ty(s.IsNational ? K.NVarChar : K.VarChar, Math.Max(1, s.Value.Length), 0, 0), s.Value);
            case NullLiteral: return new X("NULL", Ty.Unknown);
            case BinaryLiteral b: return new X("X'" + b.Value[2..] + (b.Value.Length % 2 == 1 ? "0" : "") + "'", new Ty(K.VarBinary, (b.Value.Length - 2) / 2, 0, 0));
            case DefaultLiteral: return new X("NULL", Ty.Unknown);
            case VariableReference v: { var vr = _f.Var(v.Name); return new X(Param(Conv.ToDb(vr.Value)), vr.T); }
            case GlobalVariableExpression g: { var (val, t) = _s.Global(g.Name, _f); return new X(Param(Conv.ToDb(val)), t); }
            case ColumnReferenceExpression c: return Col(c, sc);
            case ParenthesisExpression p: { var x = E(p.Expression, sc); return x with { S = "(" + x.S + ")" }; }
            case UnaryExpression u:
                {
                    var x = E(u.Expression, sc);
                    if (u.UnaryExpressionType == UnaryExpressionType.Negative && x.Lit is long l) return new X("-" + x.S, x.T, -l);
                    return new X((u.UnaryExpressionType switch { UnaryExpressionType.Negative => "-", UnaryExpressionType.BitwiseNot => "~", _ => "+" }) + "(" + x.S + ")", x.T);
                }
            case BinaryExpression b: return Arith(b, sc);
            case FunctionCall f: return Func(f, sc);
            case LeftFunctionCall lf: { var a = E(lf.Parameters[0], sc); return new X($"t_left({a.S}, {E(lf.Parameters[1], sc).S})", TextOf(a.T)); }
            case RightFunctionCall rf: { var a = E(rf.Parameters[0], sc); return new X($"t_right({a.S}, {E(rf.Parameters[1], sc).S})", TextOf(a.T)); }
            case CastCall cc: return Cast(E(cc.Parameter, sc), Ty.From(cc.DataType, 30), null);
            case TryCastCall tc: return Cast(E(tc.Parameter, sc), Ty.From(tc.DataType, 30), null);
            case ConvertCall cv: return Cast(E(cv.Parameter, sc), Ty.From(cv.DataType, 30), cv.Style == null ? null : E(cv.Style, sc));
            case TryConvertCall tcv: return Cast(E(tcv.Parameter, sc), Ty.From(tcv.DataType, 30), tcv.Style == null ? null : E(tcv.Style, sc));
            case SearchedCaseExpression sce:
                {
                    var t = Ty.Unknown; var parts = new List<string>();
                    var thens = sce.WhenClauses.Select(w => E(w.ThenExpression, sc)).ToList();
                    var els = sce.ElseExpression == null ? (X?)null : E(sce.ElseExpression, sc);
                    foreach (var x in thens) t = Ty.Max(t, x.T); if (els != null) t = Ty.Max(t, els.Value.T);
                    for (int i = 0; i < thens.Count; i++) parts.Add($"WHEN {B(sce.WhenClauses[i].WhenExpression, sc)} THEN {Fit(thens[i], t)}");
                    return new X($"CASE {string.Join(" ", parts)}{(els != null ? " ELSE " + Fit(els.Value, t) : "")} END", t);
                }
            case SimpleCaseExpression sce:
                {
                    var inp = E(sce.InputExpression, sc); var t = Ty.Unknown; var parts = new List<string>();
                    var thens = sce.WhenClauses.Select(w => E(w.ThenExpression, sc)).ToList();
                    var els = sce.ElseExpression == null ? (X?)null : E(sce.ElseExpression, sc);
                    foreach (var x in thens) t = Ty.Max(t, x.T); if (els != null) t = Ty.Max(t, els.Value.T);
                    for (int i = 0; i < thens.Count; i++) parts.Add($"WHEN {Compare(inp, "=", E(sce.WhenClauses[i].WhenExpression, sc))} THEN {Fit(thens[i], t)}");
                    return new X($"CASE {string.Join(" ", parts)}{(els != null ? " ELSE " + Fit(els.Value, t) : "")} END", t);
                }
            case CoalesceExpression co:
                {
                    var xs = co.Expressions.Select(x => E(x, sc)).ToList(); var t = xs.Aggregate(Ty.Unknown, (a, x) => Ty.Max(a, x.T));
                    return new X($"coalesce({string.Join(", ", xs.Select(x => Fit(x, t)))})", t);
                }
            case NullIfExpression ni: { var a = E(ni.FirstExpression, sc); var b = E(ni.SecondExpression, sc); return new X($"nullif({a.S}, {Fit(b, a.T)})", a.T); }
            case IIfCall ii:
                {
                    var a = E(ii.ThenExpression, sc); var b = E(ii.ElseExpression, sc); var t = Ty.Max(a.T, b.T);
                    return new X($"CASE WHEN {B(ii.Predicate, sc)} THEN {Fit(a, t)} ELSE {Fit(b, t)} END", t);
                }
            case ScalarSubquery sq: { var q = Query(sq.QueryExpression, sc, out var cols); return new X("(" + q + ")", cols.Count > 0 ? cols[0].T : Ty.Unknown); }
            case ParameterlessCall pc:
                // CURRENT_USER, SESSION_USER, USER and SYSTEM_USER all give the login here. SQL
                // Server gives the database user name for all of these except SYSTEM_USER.
                return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? new X("getdate()", Ty.Of(K.DateTime))
                    : new X(Sql.Lit(_s.Login), new Ty(K.NVarChar, 128, 0, 0));
            case IdentifierLiteral il: return new X(Sql.Lit(il.Value), Ty.NVar, il.Value);
        }
        throw Unsupported(e);
    }

    static Ty TextOf(Ty t) => t.IsText ? t : Ty.NVar;

    /// <summary>An expression converted to the representation of type t (used where branches of one type meet).</summary>
    string Fit(X x, Ty t)
    {
        if (x.T.K == K.Unknown || x.T.K == t.K) return x.S;
        if (t.IsDate && !x.T.IsDate) return DateOperand(x);
        if (t.K == K.Guid && (x.T.IsText || x.T.K == K.Unknown)) return x.IsLit && Guid.TryParse((string)x.Lit, out var g) ? Sql.Lit(g.ToString().ToUpperInvariant()) : $"cv_guid({x.S})";
        if (t.K == K.Bit && x.T.IsText) return $"cv_bit({x.S})";
        if (t.IsText && x.T.IsDate) return $"dt_fmt({x.S}, 0)";
        return x.S;
    }
    string DateOperand(X x)
    {
        if (x.IsLit && x.Lit is string s) return Sql.Lit(Conv.DtText(Conv.ParseDt(s)));
        return x.T.IsText || x.T.IsNumber || x.T.K == K.Unknown ? $"cv_dt({x.S})" : x.S;
    }

    X Col(ColumnReferenceExpression c, Scope sc)
    {
        if (c.ColumnType == ColumnType.Wildcard) return new X("*", Ty.Int);
        var ids = c.MultiPartIdentifier.Identifiers;
        string name = ids[^1].Value, qual = ids.Count > 1 ? ids[^2].Value : null;
        if (c.ColumnType == ColumnType.IdentityCol) name = null;
        for (var s = sc; s != null; s = s.Up)
        {
            if (s.Aliases != null && (qual == null || s.Srcs.Count == 0))
            {
                var al = s.Aliases.FirstOrDefault(a => a.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (al != null) return new X(Sql.Q(al.Name), al.T);
            }
            X? found = null;
            foreach (var src in s.Srcs)
            {
                if (qual != null && !src.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
                var col = name == null ? src.Cols.FirstOrDefault(x => x.Identity) : src.Cols.FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (col == null) continue;
                if (found != null) throw new SqlError(209, $"Ambiguous column name '{name}'.");
                found = new X(Sql.Q(src.Alias) + "." + Sql.Q(col.Name), col.T);
            }
            if (found != null) return found.Value;
        }
        if (qual != null && !AnySource(sc, qual)) throw new SqlError(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
        throw new SqlError(207, $"Invalid column name '{name}'.");
    }
    static bool AnySource(Scope sc, string alias) { for (var s = sc; s != null; s = s.Up) if (s.Srcs.Any(x => x.Alias.Equals(alias, StringComparison.OrdinalIgnoreCase))) return true; return false; }

    public static Ty DecOf(Ty t) => t.K switch
    {
        K.Decimal => t, K.Money => new Ty(K.Decimal, 0, 19, 4), K.SmallMoney => new Ty(K.Decimal, 0, 10, 4), K.BigInt => new Ty(K.Decimal, 0, 19, 0),
        K.Int => new Ty(K.Decimal, 0, 10, 0), K.SmallInt => new Ty(K.Decimal, 0, 5, 0), K.TinyInt or K.Bit => new Ty(K.Decimal, 0, 3, 0), _ => new Ty(K.Decimal, 0, 18, 0)
    };
    static Ty DecResult(int p, int s) { if (p > 38) { s = Math.Max(Math.Min(s, 6), s - (p - 38)); p = 38; } return new Ty(K.Decimal, 0, p, Math.Min(s, 20)); }

    X Arith(BinaryExpression b, Scope sc)
    {
        var a = E(b.FirstExpression, sc); var c = E(b.SecondExpression, sc);
        var op = b.BinaryExpressionType;
        bool aStr = a.T.IsText || a.T.K == K.Unknown, cStr = c.T.IsText || c.T.K == K.Unknown;
        if (op == BinaryExpressionType.Add && aStr && cStr && (a.T.IsText || c.T.IsText))
        {
            var t = Ty.Max(a.T, c.T);
            return new X($"({a.S} || {c.S})", t with { Len = a.T.IsMax || c.T.IsMax ? -1 : Math.Min(8000, a.T.Len + c.T.Len) });
        }
        if ((op == BinaryExpressionType.Add || op == BinaryExpressionType.Subtract) && (a.T.IsDate || c.T.IsDate) && !(a.T.IsDate && c.T.IsDate))
        {
            var (d, n) = a.T.IsDate ? (a, c) : (c, a);
            return new X($"dateadd('day', {(op == BinaryExpressionType.Subtract ? "-" : "")}({n.S}), {d.S})", d.T);
        }
        if (op == BinaryExpressionType.Subtract && a.T.IsDate && c.T.IsDate)
            return new X($"dateadd('day', julianday({a.S}) - julianday({c.S}), '1900-01-01 00:00:00.000')", Ty.Of(K.DateTime));
        var rt = Ty.Max(a.T.IsText ? Ty.Unknown : a.T, c.T.IsText ? Ty.Unknown : c.T);
        if (rt.K == K.Unknown) rt = Ty.Int;
        if (rt.K == K.Decimal)
        {
            var x = DecOf(a.T.IsText || a.T.K == K.Unknown ? rt : a.T); var y = DecOf(c.T.IsText || c.T.K == K.Unknown ? rt : c.T);
            rt = op switch
            {
                BinaryExpressionType.Multiply => DecResult(x.Prec + y.Prec + 1, x.Scale + y.Scale),
                BinaryExpressionType.Divide => DecResult(x.Prec - x.Scale + y.Scale + Math.Max(6, x.Scale + y.Prec + 1), Math.Max(6, x.Scale + y.Prec + 1)),
                _ => DecResult(Math.Max(x.Prec - x.Scale, y.Prec - y.Scale) + Math.Max(x.Scale, y.Scale) + 1, Math.Max(x.Scale, y.Scale))
            };
        }
        string sop = op switch
        {
            BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*", BinaryExpressionType.Divide => "/",
            BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&", BinaryExpressionType.BitwiseOr => "|", _ => "^"
        };
        if (op == BinaryExpressionType.BitwiseXor) return new X($"(({a.S} | {c.S}) - ({a.S} & {c.S}))", rt);
        // Any division whose result type is not an integer type is computed after a cast to REAL,
        // that is in floating point. SQL Server divides decimal and money operands in exact
        // decimal arithmetic.
        if (op == BinaryExpressionType.Divide && !rt.IsInteger) return new X($"(CAST({a.S} AS REAL) / {c.S})", rt);
        if (op == BinaryExpressionType.Divide) return new X($"t_div0({a.S}, {c.S})", rt);
        return new X($"({a.S} {sop} {c.S})", rt);
    }

    X Cast(X x, Ty t, X? style)
    {
        string st = style?.S;
        if (t.IsDate)
        {
            if (x.T.IsDate) return new X(t.K == K.Date ? $"cv_date({x.S})" : x.S, t);
            if (x.IsLit && x.Lit is string s && st == null) { var d = Conv.ParseDt(s); return new X(Sql.Lit(Conv.DtText(t.K == K.Date ? d.Date : d)), t); }
            return new X(t.K == K.Date ? $"cv_date({x.S})" : st != null ? $"cv_dt({x.S}, {st})" : $"cv_dt({x.S})", t);
        }
        if (t.K == K.Guid) return new X(x.T.K == K.Guid ? x.S : $"cv_guid({x.S})", t);
        if (t.K == K.Bit) return new X(x.T.K == K.Bit ? x.S : $"cv_bit({x.S})", t);
        if (t.IsInteger)
        {
            if (x.T.IsInteger) return new X(x.S, t);
            if (x.T.IsText || x.T.K == K.Unknown) return new X($"cv_int({x.S}, '{t.K.ToString().ToLowerInvariant()}')", t);
            if (x.T.IsDate) return new X($"datediff('day', '1900-01-01', {x.S})", t);
            return new X($"CAST({x.S} AS INTEGER)", t);
        }
        if (t.IsNumber)
        {
            if (x.T.IsText || x.T.K == K.Unknown) return new X($"cv_num({x.S})", t);
            if (t.K == K.Float || t.K == K.Real) return new X($"CAST({x.S} AS REAL)", t);
            if (x.T.IsInteger) return new X(x.S, t);
            return new X($"round({x.S}, {(t.K == K.Decimal ? t.Scale : 4)})", t);
        }
        if (t.IsText)
        {
            string r = x.T.IsDate ? $"dt_fmt({x.S}, {st ?? (x.T.K == K.Date ? "23" : "0")})"
                : x.T.IsExact ? $"num_str({x.S}, {(x.T.K == K.Decimal ? x.T.Scale : (st == "2" ? 4 : 2))})"
                : x.T.K is K.Float or K.Real ? $"num_str({x.S}, -1)"
                : x.T.IsText ? x.S : $"cv_str({x.S})";
            if (t.Len > 0) r = $"substr({r}, 1, {t.Len})";
            return new X(r, t);
        }
        return new X(x.S, t);
    }

    X Agg(string fn, FunctionCall f, Scope sc)
    {
        var distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        var a = E(f.Parameters[0], sc);
        var over = f.OverClause != null ? Over(f.OverClause, sc) : "";
        var t = fn switch
        {
            "COUNT" => Ty.Int, "COUNT_BIG" => Ty.Of(K.BigInt),
            "SUM" => a.T.K switch { K.TinyInt or K.SmallInt or K.Int or K.Bit => Ty.Int, K.Decimal => new Ty(K.Decimal, 0, 38, a.T.Scale), K.Real => Ty.Of(K.Float), K.Unknown => Ty.Int, _ => a.T },
            "AVG" => a.T.K switch { K.TinyInt or K.SmallInt or K.Int or K.Bit => Ty.Int, K.Decimal => new Ty(K.Decimal, 0, 38, Math.Max(6, a.T.Scale)), K.Real => Ty.Of(K.Float), _ => a.T },
            "STDEV" or "STDEVP" or "VAR" or "VARP" => Ty.Of(K.Float),
            _ => a.T
        };
        string arg = a.S;
        if ((fn == "MIN" || fn == "MAX") && a.T.IsText) arg = $"{a.S} COLLATE TSQL";
        string sqlFn = fn == "COUNT_BIG" ? "count" : fn.ToLowerInvariant();
        string body = $"{sqlFn}({distinct}{arg}){over}";
        if (fn == "AVG" && t.IsInteger) body = $"CAST({body} AS INTEGER)";
        // STDEV, STDEVP, VAR and VARP are rejected as unsupported here, although SQL Server
        // supports them.
        if (fn is "STDEV" or "VAR" or "STDEVP" or "VARP") throw Unsupported(f);
        return new X(body, t);
    }

    string Over(OverClause o, Scope sc)
    {
        var parts = new List<string>();
        if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(p => Coll(E(p, sc)))));
        if (o.OrderByClause != null) parts.Add("ORDER BY " + OrderBy(o.OrderByClause, sc));
        return " OVER (" + string.Join(" ", parts) + ")";
    }
    static string Coll(X x) => x.T.IsText ? x.S + " COLLATE TSQL" : x.S;

    string DatePartName(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression c => Functions.Unit(c.MultiPartIdentifier.Identifiers[^1].Value),
        StringLiteral s => Functions.Unit(s.Value),
        IdentifierLiteral il => Functions.Unit(il.Value),
        _ => throw Unsupported(e)
    };

    X Func(FunctionCall f, Scope sc)
    {
        var name = f.FunctionName.Value.ToUpperInvariant();
        var ps = f.Parameters;
        if (f.CallTarget != null || _s.Db.Modules.TryGetValue(f.FunctionName.Value, out var m0) && m0.Kind == "FN" && !IsBuiltin(name))
        {
            var udf = _s.Function(f.FunctionName.Value) ?? throw new SqlError(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{f.FunctionName.Value}\", or the name is ambiguous.");
            var args = ps.Select(p => E(p, sc).S);
            return new X($"udf({Sql.Lit(f.FunctionName.Value)}{string.Concat(args.Select(a => ", " + a))})", udf.ret);
        }
        string A(int i) => E(ps[i], sc).S;
        X First() => E(ps[0], sc);
        switch (name)
        {
            case "COUNT" when ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }:
                return new X("count(*)" + (f.OverClause != null ? Over(f.OverClause, sc) : ""), Ty.Int);
            case "COUNT_BIG" when ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }:
                return new X("count(*)" + (f.OverClause != null ? Over(f.OverClause, sc) : ""), Ty.Of(K.BigInt));
            case "COUNT": case "COUNT_BIG": case "SUM": case "AVG": case "MIN": case "MAX": case "STDEV": case "VAR": case "STDEVP": case "VARP":
                return Agg(name, f, sc);
            case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE":
                return new X($"{name.ToLowerInvariant()}({(ps.Count > 0 ? A(0) : "")}){Over(f.OverClause, sc)}", Ty.Of(K.BigInt));
            case "ISNULL": { var a = First(); var b = E(ps[1], sc); var t = a.T.K == K.Unknown ? b.T : a.T; return new X($"ifnull({a.S}, {Fit(b, t)})", t); }
            // SYSDATETIME here, and SYSUTCDATETIME on the next line, are typed datetime; in SQL
            // Server both return datetime2(7).
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return new X("getdate()", Ty.Of(K.DateTime));
            case "GETUTCDATE": case "SYSUTCDATETIME": return new X("getutcdate()", Ty.Of(K.DateTime));
            case "NEWID": return new X("newid()", Ty.Of(K.Guid));
            case "YEAR": case "MONTH": case "DAY": return new X($"datepart('{name.ToLowerInvariant()}', {DateArg(ps[0], sc)})", Ty.Int);
            case "DATEPART": return new X($"datepart('{DatePartName(ps[0])}', {DateArg(ps[1], sc)})", Ty.Int);
            case "DATENAME": return new X($"datename('{DatePartName(ps[0])}', {DateArg(ps[1], sc)})", Ty.NVar);
            case "DATEADD": { var d = E(ps[2], sc); return new X($"dateadd('{DatePartName(ps[0])}', {A(1)}, {DateOperand(d)})", d.T.IsDate ? d.T : Ty.Of(K.DateTime)); }
            case "DATEDIFF": return new X($"datediff('{DatePartName(ps[0])}', {DateArg(ps[1], sc)}, {DateArg(ps[2], sc)})", Ty.Int);
            case "EOMONTH": return new X($"eomonth({DateArg(ps[0], sc)})", Ty.Of(K.Date));
            case "ISDATE": return new X($"isdate({A(0)})", Ty.Int);
            case "ISNUMERIC": return new X($"isnumeric({A(0)})", Ty.Int);
            case "LEN": return new X($"len({A(0)})", Ty.Int);
            case "DATALENGTH": return new X($"datalength({A(0)})", Ty.Int);
            case "CHARINDEX": return new X($"charindex({A(0)}, {A(1)}{(ps.Count > 2 ? ", " + A(2) : "")})", Ty.Int);
            case "PATINDEX": return new X($"patindex({A(0)}, {A(1)})", Ty.Int);
            case "SUBSTRING": { var a = First(); return new X($"substr({a.S}, {A(1)}, {A(2)})", TextOf(a.T)); }
            case "LEFT": { var a = First(); return new X($"t_left({a.S}, {A(1)})", TextOf(a.T)); }
            case "RIGHT": { var a = First(); return new X($"t_right({a.S}, {A(1)})", TextOf(a.T)); }
            case "REPLACE": { var a = First(); return new X($"t_replace({a.S}, {A(1)}, {A(2)})", TextOf(a.T) with { Len = a.T.IsMax ? -1 : 8000 }); }
            case "UPPER": { var a = First(); return new X($"t_upper({a.S})", TextOf(a.T)); }
            case "LOWER": { var a = First(); return new X($"t_lower({a.S})", TextOf(a.T)); }
            case "LTRIM": { var a = First(); return new X($"ltrim({a.S}, ' ')", TextOf(a.T)); }
            case "RTRIM": { var a = First(); return new X($"rtrim({a.S}, ' ')", TextOf(a.T)); }
            case "TRIM": { var a = First(); return new X($"trim({a.S}, ' ')", TextOf(a.T)); }
            case "REPLICATE": { var a = First(); return new X($"replicate({a.S}, {A(1)})", TextOf(a.T) with { Len = 8000 }); }
            case "SPACE": return new X($"space({A(0)})", new Ty(K.VarChar, 8000, 0, 0));
            case "REVERSE": { var a = First(); return new X($"reverse({a.S})", TextOf(a.T)); }
            case "STUFF": { var a = First(); return new X($"stuff({a.S}, {A(1)}, {A(2)}, {A(3)})", TextOf(a.T) with { Len = 8000 }); }
            case "STR": return new X($"t_str({A(0)}, {(ps.Count > 1 ? A(1) : "10")}, {(ps.Count > 2 ? A(2) : "0")})", new Ty(K.VarChar, 30, 0, 0));
            case "CONCAT": return new X($"t_concat({string.Join(", ", ps.Select((_, i) => A(i)))})", new Ty(K.NVarChar, 8000, 0, 0));
            case "CHAR": case "NCHAR": return new X($"t_char({A(0)})", new Ty(K.NChar, 1, 0, 0));
            case "ASCII": case "UNICODE": return new X($"t_ascii({A(0)})", Ty.Int);
            case "FORMAT": return new X($"t_format({A(0)}, {A(1)}, {(ps.Count > 2 ? A(2) : "NULL")})", new Ty(K.NVarChar, 4000, 0, 0));
            case "ABS": { var a = First(); return new X($"abs({a.S})", a.T); }
            case "ROUND": { var a = First(); return new X($"t_round({a.S}, {A(1)}, {(ps.Count > 2 ? A(2) : "0")})", a.T.K == K.Unknown ? Ty.Of(K.Float) : a.T); }
            case "FLOOR": case "CEILING": { var a = First(); return new X($"t_{name.ToLowerInvariant()}({a.S})", a.T.IsInteger ? a.T : a.T.K == K.Decimal ? a.T with { Scale = 0 } : a.T); }
            case "POWER": { var a = First(); return new X($"t_power({a.S}, {A(1)})", a.T.IsInteger ? a.T : Ty.Of(K.Float)); }
            case "SQRT": return new X($"t_sqrt({A(0)})", Ty.Of(K.Float));
            case "LOG": return new X($"t_log({A(0)})", Ty.Of(K.Float));
            case "SIGN": { var a = First(); return new X($"t_sign({a.S})", a.T); }
            case "COALESCE": { var xs = ps.Select(p => E(p, sc)).ToList(); var t = xs.Aggregate(Ty.Unknown, (a, x) => Ty.Max(a, x.T)); return new X($"coalesce({string.Join(", ", xs.Select(x => Fit(x, t)))})", t); }
            case "NULLIF": { var a = First(); return new X($"nullif({a.S}, {A(1)})", a.T); }
            case "SCOPE_IDENTITY": return new X(Param(_f.ScopeIdentity.HasValue ? (double)_f.ScopeIdentity.Value : DBNull.Value), new Ty(K.Decimal, 0, 38, 0));
            case "IDENT_CURRENT": return new X(Param(_s.IdentCurrent(StrArg(ps[0]))), new Ty(K.Decimal, 0, 38, 0));
            case "OBJECT_ID": return new X(Param(_s.ObjectId(StrArg(ps[0]))), Ty.Int);
            case "COL_LENGTH": return new X(Param(_s.ColLength(StrArg(ps[0]), StrArg(ps[1]))), Ty.Int);
            case "DB_NAME": return new X(Sql.Lit(_s.DbName), new Ty(K.NVarChar, 128, 0, 0));
            // DB_ID always gives 1 here, whatever database is current; SQL Server gives the id of
            // the current database.
            case "DB_ID": return new X("1", Ty.Int);
            // USER_NAME and CURRENT_USER give the login here, while SQL Server gives the database
            // user name. SUSER_SNAME, SUSER_NAME and SYSTEM_USER give the login, as in SQL Server.
            case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "CURRENT_USER": case "SYSTEM_USER": return new X(Sql.Lit(_s.Login), new Ty(K.NVarChar, 128, 0, 0));
            case "HOST_NAME": return new X(Sql.Lit(_s.Host), new Ty(K.NVarChar, 128, 0, 0));
            case "APP_NAME": return new X(Sql.Lit(_s.App), new Ty(K.NVarChar, 128, 0, 0));
            case "ERROR_MESSAGE": return new X(Param(_f.Caught?.Message ?? (object)DBNull.Value), new Ty(K.NVarChar, 4000, 0, 0));
            case "ERROR_NUMBER": return new X(Param(_f.Caught != null ? _f.Caught.Number : DBNull.Value), Ty.Int);
            case "ERROR_SEVERITY": return new X(Param(_f.Caught != null ? _f.Caught.Class : DBNull.Value), Ty.Int);
            // ERROR_STATE here and ERROR_LINE below are fixed at 1 whenever an error was caught.
            // SQL Server reports the actual state and the line where the error was raised.
            case "ERROR_STATE": return new X(Param(_f.Caught != null ? 1L : DBNull.Value), Ty.Int);
            case "ERROR_LINE": return new X(Param(_f.Caught != null ? 1L : DBNull.Value), Ty.Int);
            // ERROR_PROCEDURE is always NULL here, even when the error came from a procedure or
            // trigger, where SQL Server would give its name.
            case "ERROR_PROCEDURE": return new X("NULL", Ty.NVar);
        }
        throw new SqlError(195, $"'{f.FunctionName.Value}' is not a recognized built-in function name.");
    }
    static bool IsBuiltin(string n) => n is "COUNT" or "SUM" or "AVG" or "MIN" or "MAX" or "ISNULL" or "LEN" or "LEFT" or "RIGHT";
    string DateArg(ScalarExpression e, Scope sc) => DateOperand(E(e, sc));
    string StrArg(ScalarExpression e) => e is StringLiteral s ? s.Value : Conv.ToText(_s.Eval(e, _f).Value);

    // ================= predicates =================
    public string B(BooleanExpression b, Scope sc)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<", BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=", _ => throw Unsupported(c)
                    };
                    return Compare(E(c.FirstExpression, sc), op, E(c.SecondExpression, sc));
                }
            case BooleanBinaryExpression bb: return $"{B(bb.FirstExpression, sc)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression, sc)}";
            case BooleanNotExpression n: return $"NOT ({B(n.Expression, sc)})";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression, sc) + ")";
            case BooleanIsNullExpression n: return $"{E(n.Expression, sc).S} IS {(n.IsNot ? "NOT " : "")}NULL";
            case InPredicate ip:
                {
                    var x = E(ip.Expression, sc);
                    string list = ip.Subquery != null ? Query(ip.Subquery.QueryExpression, sc, out _) : string.Join(", ", ip.Values.Select(v => Operand(x, E(v, sc))));
                    return $"{x.S}{(x.T.IsText ? " COLLATE TSQL" : "")} {(ip.NotDefined ? "NOT " : "")}IN ({list})";
                }
            case LikePredicate lp:
                {
                    var esc = lp.EscapeExpression != null ? " ESCAPE " + E(lp.EscapeExpression, sc).S : "";
                    return $"{E(lp.FirstExpression, sc).S} {(lp.NotDefined ? "NOT " : "")}LIKE {E(lp.SecondExpression, sc).S}{esc}";
                }
            case UpdateCall: return "1 = 1"; // IF UPDATE(col) in a trigger: taken as changed
            case ExistsPredicate ep: return $"EXISTS ({Query(ep.Subquery.QueryExpression, sc, out _)})";
            case BooleanTernaryExpression t:
                {
                    var x = E(t.FirstExpression, sc); var lo = Operand(x, E(t.SecondExpression, sc)); var hi = Operand(x, E(t.ThirdExpression, sc));
                    bool coll = x.T.IsText;
                    return $"{x.S}{(coll ? " COLLATE TSQL" : "")} {(t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {lo} AND {hi}";
                }
            case SubqueryComparisonPredicate sq:
                {
                    var x = E(sq.Expression, sc); var q = Query(sq.Subquery.QueryExpression, sc, out var cols, forceAliases: true);
                    string op = sq.ComparisonType switch { BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<", BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", _ => "<>" };
                    return sq.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.Any
                        ? $"EXISTS (SELECT 1 FROM ({q}) WHERE {x.S} {op} \"__c0\")"
                        : $"NOT EXISTS (SELECT 1 FROM ({q}) WHERE NOT ({x.S} {op} \"__c0\"))";
                }
        }
        throw Unsupported(b);
    }

    /// <summary>The right operand of a comparison, converted the way SQL Server converts it against the left one.</summary>
    string Operand(X left, X right)
    {
        if (left.T.IsDate && !right.T.IsDate) return DateOperand(right);
        if (left.T.K == K.Guid && (right.T.IsText || right.T.K == K.Unknown)) return Fit(right, left.T);
        if (left.T.K == K.Bit && right.T.IsText) return right.IsLit && Conv.ToBit(right.Lit) is var bv ? (bv ? "1" : "0") : $"cv_bit({right.S})";
        return right.S;
    }
    public string Compare(X a, string op, X b)
    {
        string sa = a.S, sb = b.S;
        if (b.T.IsDate && !a.T.IsDate || b.T.K == K.Guid && (a.T.IsText || a.T.K == K.Unknown) || b.T.K == K.Bit && a.T.IsText) sa = Operand(b, a); else sb = Operand(a, b);
        bool coll = a.T.IsText && (b.T.IsText || b.T.K == K.Unknown) || (b.T.IsText && a.T.K == K.Unknown);
        return coll ? $"{sa} {op} ({sb}) COLLATE TSQL" : $"{sa} {op} {sb}";
    }

    string OrderBy(OrderByClause o, Scope sc) => string.Join(", ", o.OrderByElements.Select(el =>
    {
        var x = el.Expression is IntegerLiteral il ? new X(il.Value, Ty.Int) : E(el.Expression, sc);
        return Coll(x) + (el.SortOrder == SortOrder.Descending ? " DESC" : "");
    }));

    // ================= queries =================
    /// <summary>Assignments of a SELECT @v = ... statement, filled by Query.</summary>
    public List<(string Var, AssignmentKind Kind)> Assigns;

    public string Query(QueryExpression q, Scope outer, out List<SCol> cols, bool forceAliases = false, bool keyInfo = false)
    {
        switch (q)
        {
            case QuerySpecification qs: return Spec(qs, outer, out cols, forceAliases, keyInfo);
            case QueryParenthesisExpression qp:
                {
                    var inner = Query(qp.QueryExpression, outer, out cols, forceAliases);
                    if (qp.OrderByClause == null && qp.OffsetClause == null) return inner;
                    return $"SELECT * FROM ({inner}) ORDER BY {OrderBy(qp.OrderByClause, new Scope { Aliases = cols })}";
                }
            case BinaryQueryExpression bq:
                {
                    var l = Branch(bq.FirstQueryExpression, outer, out var lc, forceAliases);
                    var r = Branch(bq.SecondQueryExpression, outer, out var rc, forceAliases);
                    cols = lc.Select((c, i) => new SCol { Name = c.Name, T = i < rc.Count ? Ty.Max(c.T, rc[i].T) : c.T }).ToList();
                    string op = bq.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => bq.All ? "UNION ALL" : "UNION", BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT" };
                    var sql = $"{l} {op} {r}";
                    if (bq.OrderByClause != null) sql += " ORDER BY " + OrderBy(bq.OrderByClause, new Scope { Aliases = cols });
                    return sql;
                }
        }
        throw Unsupported(q);
    }
    string Branch(QueryExpression q, Scope outer, out List<SCol> cols, bool forceAliases)
    {
        var s = Query(q, outer, out cols, forceAliases);
        bool wrap = q is QuerySpecification { TopRowFilter: not null } or QuerySpecification { OrderByClause: not null } or QueryParenthesisExpression;
        return wrap ? $"SELECT * FROM ({s})" : s;
    }

    string Spec(QuerySpecification qs, Scope outer, out List<SCol> cols, bool forceAliases, bool keyInfo)
    {
        var sc = new Scope { Up = outer };
        var outCols = new List<SCol>();
        string from = qs.FromClause == null ? null : string.Join(", ", qs.FromClause.TableReferences.Select(t => TRef(t, sc)));
        cols = outCols; var items = new List<string>();
        foreach (var el in qs.SelectElements)
        {
            switch (el)
            {
                case SelectStarExpression st:
                    {
                        var q = st.Qualifier?.Identifiers[^1].Value;
                        var srcs = sc.Srcs.Where(s => q == null || s.Alias.Equals(q, StringComparison.OrdinalIgnoreCase)).ToList();
                        if (q != null && srcs.Count == 0) throw new SqlError(4104, $"The multi-part identifier \"{q}\" could not be bound.");
                        foreach (var s in srcs) foreach (var c in s.Cols) { items.Add(Sql.Q(s.Alias) + "." + Sql.Q(c.Name)); cols.Add(c.Copy()); }
                        break;
                    }
                case SelectScalarExpression ss:
                    {
                        var x = E(ss.Expression, sc);
                        var name = ss.ColumnName?.Value ?? (ss.Expression is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
                        var col = ss.Expression is ColumnReferenceExpression cre ? FindCol(cre, sc) : null;
                        var sc2 = col != null ? col.Copy(name) : new SCol { Name = name, T = x.T };
                        sc2.T = x.T; cols.Add(sc2); items.Add(x.S);
                        break;
                    }
                case SelectSetVariable sv:
                    {
                        // SELECT @s = @s + expr accumulates row by row: the rows give expr, the sum is made afterwards
                        var kind = sv.AssignmentKind; var ex = sv.Expression;
                        if (kind == AssignmentKind.Equals && SplitAccum(ex, sv.Variable.Name, out var rest)) { kind = AssignmentKind.AddEquals; ex = rest; }
                        var x = E(ex, sc);
                        (Assigns ??= new()).Add((sv.Variable.Name, kind));
                        cols.Add(new SCol { Name = sv.Variable.Name, T = x.T }); items.Add(x.S);
                        break;
                    }
                default: throw Unsupported(el);
            }
        }
        var sb = new System.Text.StringBuilder("SELECT ");
        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
        for (int i = 0; i < items.Count; i++)
        {
            if (i > 0) sb.Append(", ");
            sb.Append(items[i]);
            var alias = forceAliases ? "__c" + i : qs.ForClause is XmlForClause ? "__x" + i : cols[i].Name;
            if (!string.IsNullOrEmpty(alias)) sb.Append(" AS ").Append(Sql.Q(alias));
        }
        if (from != null) sb.Append(" FROM ").Append(from);
        if (qs.WhereClause?.SearchCondition != null) sb.Append(" WHERE ").Append(B(qs.WhereClause.SearchCondition, sc));
        if (qs.GroupByClause != null)
            sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? Coll(E(eg.Expression, sc)) : throw Unsupported(g))));
        if (qs.HavingClause != null) sb.Append(" HAVING ").Append(B(qs.HavingClause.SearchCondition, sc));
        if (qs.OrderByClause != null)
        {
            sc.Aliases = outCols.Where(c => !string.IsNullOrEmpty(c.Name) && !outCols.Any(o => o != c && o.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase))).ToList();
            if (forceAliases) sc.Aliases = null;
            sb.Append(" ORDER BY ").Append(OrderBy(qs.OrderByClause, sc));
            sc.Aliases = null;
        }
        // TOP ... PERCENT is rejected and WITH TIES is never checked, so only the first n rows
        // come back. SQL Server would also return the rows that tie on the ORDER BY values.
        if (qs.TopRowFilter != null)
        {
            var top = E(qs.TopRowFilter.Expression, sc).S;
            if (qs.TopRowFilter.Percent) throw Unsupported(qs.TopRowFilter);
            sb.Append(" LIMIT ").Append(top);
        }
        if (qs.OffsetClause != null) sb.Append(qs.TopRowFilter == null ? " LIMIT " + E(qs.OffsetClause.FetchExpression, sc).S : "").Append(" OFFSET ").Append(E(qs.OffsetClause.OffsetExpression, sc).S);
        if (qs.ForClause is XmlForClause xf)
        {   // FOR XML PATH('x'): the rows joined into one text, each column as <name>value</name> (unnamed or [text()] as text)
            // Only FOR XML PATH is handled; the RAW, AUTO and EXPLICIT modes, which SQL Server
            // supports, are rejected.
            var path = xf.Options.FirstOrDefault(o => o.OptionKind == XmlForClauseOptions.Path);
            if (path == null) throw Unsupported(xf);
            var rowTag = path.Value?.Value ?? "row";
            var parts = outCols.Select((c, i) =>
            {
                // A NULL value in a named column becomes an empty element here, whereas SQL
                // Server's FOR XML PATH leaves the element out. Column names starting with '@' or
                // containing '/' are used as raw tag names rather than as attributes or nested
                // paths.
                var v = $"ifnull(xml_esc(\"__x{i}\"), '')";
                return c.Name == "" || c.Name.Equals("text()", StringComparison.OrdinalIgnoreCase) ? v : $"'<{c.Name}>' || {v} || '</{c.Name}>'";
            }).ToList();
            var inner = sb.ToString();
            var row = string.Join(" || ", parts);
            if (rowTag != "") row = $"'<{rowTag}>' || {row} || '</{rowTag}>'";
            cols = new List<SCol> { new SCol { Name = "", T = new Ty(K.NVarChar, -1, 0, 0) } };
            return $"SELECT group_concat({row}, '') FROM ({inner})";
        }
        return sb.ToString();
    }

    static bool SplitAccum(ScalarExpression e, string var, out ScalarExpression rest)
    {
        rest = null;
        if (e is ParenthesisExpression p) return SplitAccum(p.Expression, var, out rest);
        if (e is not BinaryExpression { BinaryExpressionType: BinaryExpressionType.Add } b) return false;
        if (b.FirstExpression is VariableReference v && v.Name.Equals(var, StringComparison.OrdinalIgnoreCase)) { rest = b.SecondExpression; return true; }
        if (!SplitAccum(b.FirstExpression, var, out var r)) return false;
        rest = new BinaryExpression { BinaryExpressionType = BinaryExpressionType.Add, FirstExpression = r, SecondExpression = b.SecondExpression };
        return true;
    }

    SCol FindCol(ColumnReferenceExpression c, Scope sc)
    {
        if (c.ColumnType != ColumnType.Regular) return null;
        var ids = c.MultiPartIdentifier.Identifiers; string name = ids[^1].Value, qual = ids.Count > 1 ? ids[^2].Value : null;
        foreach (var s in sc.Srcs)
        {
            if (qual != null && !s.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
            var col = s.Cols.FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (col != null) return col;
        }
        return null;
    }

    public string TRef(TableReference t, Scope sc)
    {
        switch (t)
        {
            case NamedTableReference n:
                {
                    var src = _s.ResolveTable(n.SchemaObject, _f, this);
                    src.Alias = n.Alias?.Value ?? src.BaseName; sc.Srcs.Add(src);
                    return src.Sql + " AS " + Sql.Q(src.Alias);
                }
            case VariableTableReference v:
                {
                    var src = _s.TableVar(v.Variable.Name, _f); src.Alias = v.Alias?.Value ?? v.Variable.Name; sc.Srcs.Add(src);
                    return src.Sql + " AS " + Sql.Q(src.Alias);
                }
            case QueryDerivedTable d:
                {
                    var alias = d.Alias?.Value ?? "__d" + sc.Srcs.Count;
                    string q;
                    List<SCol> cols;
                    if (d.Columns.Count == 0) q = Query(d.QueryExpression, sc.Up, out cols);
                    else
                    {
                        var inner = Query(d.QueryExpression, sc.Up, out cols, forceAliases: true);
                        cols = cols.Select((c, i) => c.Copy(i < d.Columns.Count ? d.Columns[i].Value : c.Name)).ToList();
                        q = $"SELECT {string.Join(", ", cols.Select((c, i) => $"\"__c{i}\" AS {Sql.Q(c.Name)}"))} FROM ({inner})";
                    }
                    sc.Srcs.Add(new Src { Alias = alias, Cols = cols });
                    return $"({q}) AS {Sql.Q(alias)}";
                }
            case QualifiedJoin j:
                {
                    var l = TRef(j.FirstTableReference, sc); var r = TRef(j.SecondTableReference, sc);
                    string kind = j.QualifiedJoinType switch { QualifiedJoinType.Inner => "JOIN", QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", _ => "FULL JOIN" };
                    return $"{l} {kind} {r} ON {B(j.SearchCondition, sc)}";
                }
            // CROSS JOIN is the only unqualified join handled. CROSS APPLY and OUTER APPLY, which
            // SQL Server supports, are rejected as unsupported.
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return $"{TRef(u.FirstTableReference, sc)} CROSS JOIN {TRef(u.SecondTableReference, sc)}";
            case JoinParenthesisTableReference jp: return "(" + TRef(jp.Join, sc) + ")";
        }
        throw Unsupported(t);
    }
}
