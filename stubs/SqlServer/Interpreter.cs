// Stands in for Microsoft SQL Server: runs procedural T-SQL (batches, variables, IF/WHILE, TRY/CATCH, cursors,
// procedures, functions, triggers) and the data statements, handing each set-based statement to SQLite.
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Splits text into batches, parses each with ScriptDom and walks the statements, keeping loop,
/// TRY/CATCH, cursor and procedure state in frames and turning each set-based statement into SQLite
/// SQL; unlike SQL Server, where a GO line sent to the server is a syntax error, GO lines are split
/// on here.
/// </summary>
enum Flow { Normal, Break, Continue, Return }

sealed partial class Session
{
    static readonly Regex GoLine = new(@"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
    static readonly Regex SetOpt = new(@"^\s*SET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);
    static readonly Dictionary<string, TSqlScript> ParseCache = new();

    public static TSqlScript Parse(string text)
    {
        lock (ParseCache) if (ParseCache.TryGetValue(text, out var s)) return s;
        var parser = new TSql160Parser(true);
        var script = (TSqlScript)parser.Parse(new StringReader(text), out var errors);
        if (errors.Count > 0)
        {
            var e = errors[0];
            var near = e.Offset >= 0 && e.Offset < text.Length ? Regex.Match(text[e.Offset..], @"^\s*(\[[^\]]*\]|'[^']*'|\w+|\S)").Groups[1].Value : "";
            throw new SqlError(102, near.Length > 0 ? $"Incorrect syntax near '{near}'." : $"Incorrect syntax near line {e.Line}: {e.Message}", 15);
        }
        lock (ParseCache) { if (ParseCache.Count > 4000) ParseCache.Clear(); ParseCache[text] = script; }
        return script;
    }

    /// <summary>Runs the text of a batch (which may hold several batches separated by GO lines) in frame f.</summary>
    public void RunText(string text, Frame f)
    {
        Match m;
        while ((m = SetOpt.Match(text)).Success)
        {
            bool on = m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
            if (m.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase)) FmtOnly = on; else BrowseMode = on;
            text = text[m.Length..];
        }
        if (text.Trim().Length == 0) return;
        foreach (var piece in GoLine.Split(text))
        {
            if (piece.Trim().Length == 0) continue;
            foreach (var batch in Parse(piece).Batches) ExecList(batch.Statements, f);
        }
    }

    Flow ExecList(IList<TSqlStatement> list, Frame f)
    {
        foreach (var st in list)
        {
            Flow fl;
            try { fl = ExecSafe(st, f); }
            catch (SqlError e) when (!InTry && StatementLevel(e))
            {
                ReportError(e); fl = Flow.Normal;
            }
            if (fl != Flow.Normal) return fl;
        }
        return Flow.Normal;
    }
    Flow ExecSafe(TSqlStatement st, Frame f)
    {
        try { return Exec(st, f); }
        catch (SqlError) { throw; }
        catch (Exception e) when (e is not IOException)
        {
            _srv.Log($"internal error at line {st.StartLine}: {e}");
            throw new SqlError(50000, $"The SQL Server stand-in failed on a statement at line {st.StartLine}: {e.GetType().Name}: {e.Message}");
        }
    }
    int _tryDepth; bool InTry => _tryDepth > 0;
    static bool StatementLevel(SqlError e) => e.Number is 2627 or 2601 or 547 or 515 or 8152 or 2714 or 2705 or 1913 or 3701 or 4902 or 1781 or 50000 or 8134 or 208 or 207 or 2812 or 102 or 156 or 137 or 1779 or 8197 or 3902 or 3903 or 40000 or 195 or 4104 or 209 or 245 or 241 or 8114 or 8169 or 1801 or 911;

    public Flow Exec(TSqlStatement st, Frame f)
    {
        switch (st)
        {
            case SelectStatement s: Select(s, f); return Flow.Normal;
            case InsertStatement or UpdateStatement or DeleteStatement when FmtOnly: return Flow.Normal;
            case InsertStatement s: Insert(s.InsertSpecification, f); return Flow.Normal;
            case UpdateStatement s: Update(s.UpdateSpecification, f); return Flow.Normal;
            case DeleteStatement s: Delete(s.DeleteSpecification, f); return Flow.Normal;
            case DeclareVariableStatement d:
                foreach (var el in d.Declarations)
                {
                    var t = el.DataType == null ? Ty.Unknown : Ty.From(el.DataType);
                    // a DECLARE met again (in a loop) keeps the value unless it assigns one, as in SQL Server
                    if (!f.Vars.TryGetValue(el.VariableName.Value, out var v) || el.Value != null) f.Vars[el.VariableName.Value] = v = new Var { T = t };
                    if (el.Value != null) v.Value = ConvertTo(Eval(el.Value, f).Value, Ty.Unknown, t);
                }
                return Flow.Normal;
            case DeclareTableVariableStatement dt:
                {
                    var def = TableFromDefinition(dt.Body.VariableName.Value, dt.Body.Definition);
                    var sqlName = "temp." + Sql.Q(NewTempName("tv"));
                    NonQuery(def.CreateSql(sqlName, DefaultSql), null);
                    f.TableVars[dt.Body.VariableName.Value] = (sqlName, def);
                    return Flow.Normal;
                }
            case SetVariableStatement sv:
                {
                    var v = f.Var(sv.Variable.Name);
                    // Cursor variables are refused here, while SQL Server accepts SET @cursor =
                    // CURSOR FOR ....
                    if (sv.CursorDefinition != null) throw new SqlError(40000, "Cursor variables are not supported by the stand-in.");
                    var (val, _) = Eval(sv.Expression, f);
                    v.Value = Assign(v, val, sv.AssignmentKind);
                    return Flow.Normal;
                }
            case IfStatement i:
                if (EvalBool(i.Predicate, f)) return Exec(i.ThenStatement, f);
                return i.ElseStatement != null ? Exec(i.ElseStatement, f) : Flow.Normal;
            case WhileStatement w:
                for (int guard = 0; EvalBool(w.Predicate, f); guard++)
                {
                    var fl = Exec(w.Statement, f);
                    if (fl == Flow.Break) break;
                    if (fl == Flow.Return) return fl;
                }
                return Flow.Normal;
            case BeginEndBlockStatement b: return ExecList(b.StatementList.Statements, f);
            case TryCatchStatement tc:
                {
                    _tryDepth++;
                    try { return ExecList(tc.TryStatements.Statements, f); }
                    catch (SqlError e)
                    {
                        _tryDepth--; LastError = e.Number;
                        var prev = f.Caught; f.Caught = e;
                        try { return ExecList(tc.CatchStatements.Statements, f); } finally { f.Caught = prev; _tryDepth++; }
                    }
                    finally { _tryDepth--; }
                }
            case ReturnStatement r:
                f.ReturnValue = r.Expression != null ? Eval(r.Expression, f).Value : null;
                return Flow.Return;
            case BreakStatement: return Flow.Break;
            case ContinueStatement: return Flow.Continue;
            case PrintStatement p: Info(Conv.ToText(Eval(p.Expression, f).Value ?? "")); return Flow.Normal;
            case RaiseErrorStatement re:
                {
                    var msg = Conv.ToText(Eval(re.FirstParameter, f).Value);
                    var args = re.OptionalParameters.Select(p => Eval(p, f).Value).ToArray();
                    int ai = 0;
                    // Each format specifier only takes the next argument as text, ignoring the
                    // width, precision and flags that SQL Server applies; a numeric first
                    // parameter is also treated as message text here rather than looked up as a
                    // message number.
                    msg = Regex.Replace(msg, @"%[-+ #0]*\d*(?:\.\d+)?[sdiuxX]", _ => ai < args.Length ? Conv.ToText(args[ai++]) : "");
                    int sev = (int)Conv.ToLong(Eval(re.SecondParameter, f).Value);
                    if (sev <= 10) { Info(msg); return Flow.Normal; }
                    throw new SqlError(50000, msg, sev);
                }
            case ThrowStatement th:
                if (th.ErrorNumber == null) throw f.Caught ?? new SqlError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                throw new SqlError((int)Conv.ToLong(Eval(th.ErrorNumber, f).Value), Conv.ToText(Eval(th.Message, f).Value));
            case ExecuteStatement ex: Execute(ex.ExecuteSpecification, f); return Flow.Normal;
            // The cursor type and options in the declaration are ignored: OPEN reads every row at
            // once, so later changes to the tables are not seen, unlike a SQL Server cursor
            // declared without STATIC or INSENSITIVE.
            case DeclareCursorStatement dc: f.Cursors[dc.Name.Value] = new Cursor { Select = dc.CursorDefinition.Select }; return Flow.Normal;
            case OpenCursorStatement oc:
                {
                    var c = FindCursor(oc.Cursor, f);
                    var tr = new Translator(this, f);
                    var sql = tr.Query(c.Select.QueryExpression, null, out var cols);
                    c.Rows = Rows(sql, tr, cols); c.Cols = cols; c.Pos = -1;
                    return Flow.Normal;
                }
            case FetchCursorStatement fc:
                {
                    var c = FindCursor(fc.Cursor, f);
                    if (c.Rows == null) throw new SqlError(16917, "Cursor is not open.");
                    // Every fetch direction is accepted without a SCROLL cursor, and FETCH
                    // ABSOLUTE with a negative number lands before the first row here; SQL Server
                    // requires SCROLL for directions other than NEXT and counts a negative
                    // ABSOLUTE back from the last row.
                    var o = fc.FetchType?.Orientation ?? FetchOrientation.Next;
                    c.Pos = o switch
                    {
                        FetchOrientation.First => 0, FetchOrientation.Last => c.Rows.Count - 1, FetchOrientation.Prior => c.Pos - 1,
                        FetchOrientation.Absolute => (int)Conv.ToLong(Eval(fc.FetchType.RowOffset, f).Value) - 1,
                        FetchOrientation.Relative => c.Pos + (int)Conv.ToLong(Eval(fc.FetchType.RowOffset, f).Value), _ => c.Pos + 1
                    };
                    if (c.Pos < 0 || c.Pos >= c.Rows.Count) { FetchStatus = -1; c.Pos = Math.Clamp(c.Pos, -1, c.Rows.Count); return Flow.Normal; }
                    FetchStatus = 0;
                    var row = c.Rows[c.Pos];
                    for (int i = 0; i < fc.IntoVariables.Count; i++) { var v = f.Var(fc.IntoVariables[i].Name); v.Value = ConvertTo(row[i], c.Cols[i].T, v.T); }
                    return Flow.Normal;
                }
            case CloseCursorStatement cc: FindCursor(cc.Cursor, f).Rows = null; return Flow.Normal;
            case DeallocateCursorStatement dc2:
                for (var fr = f; fr != null; fr = fr.Caller) if (fr.Cursors.Remove(dc2.Cursor.Name.Value)) break;
                return Flow.Normal;
            case BeginTransactionStatement: BeginTran(); return Flow.Normal;
            case CommitTransactionStatement: CommitTran(); return Flow.Normal;
            // A named ROLLBACK undoes the whole transaction here, whereas in SQL Server naming a
            // savepoint rolls back only to it and leaves the transaction open; SAVE TRANSACTION
            // below does nothing.
            case RollbackTransactionStatement rb: if (rb.Name == null || TranCount > 0) RollbackTran(); return Flow.Normal;
            case SaveTransactionStatement: return Flow.Normal;
            case PredicateSetStatement ps:
                if (ps.Options.HasFlag(SetOptions.NoCount)) NoCount = ps.IsOn;
                if (ps.Options.HasFlag(SetOptions.FmtOnly)) FmtOnly = ps.IsOn;
                return Flow.Normal;
            // These statements are accepted and ignored, so SET ROWCOUNT does not limit rows, SET
            // IDENTITY_INSERT does not change what may be inserted, WAITFOR does not wait and DBCC
            // does no work, as each does in SQL Server.
            case SetTransactionIsolationLevelStatement or SetIdentityInsertStatement or SetRowCountStatement or SetCommandStatement
                or SetStatisticsStatement or SetOffsetsStatement or DbccStatement or UpdateStatisticsStatement or CheckpointStatement
                or AlterTableConstraintModificationStatement or AlterTableTriggerModificationStatement or EnableDisableTriggerStatement
                or AlterIndexStatement or AlterDatabaseSetStatement or SetErrorLevelStatement or WaitForStatement:
                return Flow.Normal;
            case UseStatement u: UseDatabase(u.DatabaseName.Value); _io.EnvChange(1, DbName, DbName); return Flow.Normal;
            // SQL Server supports GOTO and labels; here they fail with error 40000.
            case GoToStatement or LabelStatement: throw new SqlError(40000, "GOTO is not supported by the stand-in.");
            default: Ddl(st, f); return Flow.Normal;
        }
    }

    Cursor FindCursor(CursorId id, Frame f)
    {
        var name = id.Name.Value;
        for (var fr = f; fr != null; fr = fr.Caller) if (fr.Cursors.TryGetValue(name, out var c)) return c;
        throw new SqlError(16916, $"A cursor with the name '{name}' does not exist.");
    }

    static object Assign(Var v, object val, AssignmentKind k)
    {
        if (k == AssignmentKind.Equals) return ConvertTo(val, Ty.Unknown, v.T);
        if (v.Value == null || val == null) return null;
        if (v.T.IsText) return k == AssignmentKind.AddEquals ? Conv.ToText(v.Value) + Conv.ToText(val) : throw new SqlError(402, "The data types are incompatible in the operator.");
        decimal a = Conv.ToDec(v.Value), b = Conv.ToDec(val);
        decimal r = k switch { AssignmentKind.AddEquals => a + b, AssignmentKind.SubtractEquals => a - b, AssignmentKind.MultiplyEquals => a * b, AssignmentKind.DivideEquals => v.T.IsInteger ? Math.Truncate(a / b) : a / b, AssignmentKind.ModEquals => a % b, _ => b };
        return ConvertTo(r, Ty.Unknown, v.T);
    }

    // ---------------- expressions evaluated outside queries ----------------
    public (object Value, Ty T) Eval(ScalarExpression e, Frame f)
    {
        switch (e)
        {
            case VariableReference v: { var x = f.Var(v.Name); return (x.Value, x.T); }
            case IntegerLiteral i when int.TryParse(i.Value, out var n): return (n, Ty.Int);
            case StringLiteral s: return (s.Value, new Ty(s.IsNational ? K.NVarChar : K.VarChar, Math.Max(1, s.Value.Length), 0, 0));
            case NullLiteral: return (null, Ty.Unknown);
            case GlobalVariableExpression g: return Global(g.Name, f);
        }
        var tr = new Translator(this, f);
        var x2 = tr.E(e, null);
        var val = Scalar("SELECT " + x2.S, tr);
        var t = x2.T.K == K.Unknown && val is not null and not DBNull ? Conv.Guess(val) : x2.T;
        return (Conv.FromDb(val, t), t);
    }
    public bool EvalBool(BooleanExpression b, Frame f)
    {
        var tr = new Translator(this, f);
        var sql = "SELECT CASE WHEN " + tr.B(b, null) + " THEN 1 ELSE 0 END";
        return Convert.ToInt64(Scalar(sql, tr)) == 1;
    }

    public (object, Ty) Global(string name, Frame f) => name.ToUpperInvariant() switch
    {
        "@@IDENTITY" => (LastIdentity, new Ty(K.Decimal, 0, 38, 0)),
        "@@ROWCOUNT" => ((int)RowCount, Ty.Int),
        "@@ERROR" => (LastError, Ty.Int),
        "@@FETCH_STATUS" => (FetchStatus, Ty.Int),
        "@@TRANCOUNT" => (TranCount, Ty.Int),
        "@@SPID" => ((short)Spid, Ty.Of(K.SmallInt)),
        "@@SERVERNAME" => (Environment.MachineName, new Ty(K.NVarChar, 128, 0, 0)),
        "@@VERSION" => ("SQL Server stand-in (TDS over SQLite) on " + Environment.OSVersion, new Ty(K.NVarChar, 300, 0, 0)),
        "@@NESTLEVEL" => (f.Depth, Ty.Int),
        "@@DATEFIRST" => ((byte)7, Ty.Of(K.TinyInt)),
        "@@LANGUAGE" => ("us_english", new Ty(K.NVarChar, 128, 0, 0)),
        "@@MAX_PRECISION" => ((byte)38, Ty.Of(K.TinyInt)),
        _ => throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15)
    };

    // ---------------- SELECT ----------------
    void Select(SelectStatement s, Frame f)
    {
        var tr = new Translator(this, f);
        var ctes = s.WithCtesAndXmlNamespaces?.CommonTableExpressions;
        string with = ctes != null && ctes.Count > 0 ? With(ctes, tr, f) : "";
        if (s.Into != null)
        {
            var q = tr.Query(s.QueryExpression, null, out var qc, forceAliases: true);
            var name = s.Into.BaseIdentifier.Value;
            var def = new TableDef { Name = name, Cols = qc.Select(c => new ColDef { Name = c.Name, Type = (c.T.K == K.Unknown ? Ty.Int : c.T).Decl, Identity = c.Identity }).ToList() };
            CreateTable(def, f);
            var target = name.StartsWith('#') ? "temp." + Sql.Q(TempName(name)) : Sql.Q(name);
            var n = NonQuery($"{with}INSERT INTO {target} ({string.Join(", ", def.Cols.Select(c => Sql.Q(c.Name)))}) SELECT * FROM ({q})", tr);
            RowCount = n; Done(0xC1, n, f);
            return;
        }
        var sql = with + tr.Query(s.QueryExpression, null, out var cols, keyInfo: BrowseMode && f.Depth == 0);
        if (tr.Assigns != null)
        {
            if (tr.Assigns.Count != cols.Count) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            var rows = Rows(sql, tr, cols);
            foreach (var row in rows)
                for (int i = 0; i < cols.Count; i++) { var v = f.Var(tr.Assigns[i].Var); v.Value = Assign(v, row[i], tr.Assigns[i].Kind); }
            RowCount = rows.Count;
            return;
        }
        SendQuery(sql, tr, cols, f);
    }

    readonly Dictionary<string, Src> _ctes = new(StringComparer.OrdinalIgnoreCase);
    string With(IList<CommonTableExpression> ctes, Translator tr, Frame f)
    {
        var parts = new List<string>();
        foreach (var c in ctes)
        {
            var name = c.ExpressionName.Value;
            var q = tr.Query(c.QueryExpression, null, out var cols);
            if (c.Columns.Count > 0) cols = cols.Select((x, i) => x.Copy(c.Columns[i].Value)).ToList();
            parts.Add($"{Sql.Q(name)}({string.Join(", ", cols.Select(x => Sql.Q(x.Name)))}) AS ({q})");
            _ctes[name] = new Src { Sql = Sql.Q(name), BaseName = name, Cols = cols };
        }
        return "WITH " + string.Join(", ", parts) + " ";
    }

    // ---------------- table names ----------------
    public Src ResolveTable(SchemaObjectName n, Frame f, Translator tr)
    {
        var name = n.BaseIdentifier.Value; var db = n.DatabaseIdentifier?.Value; var schema = n.SchemaIdentifier?.Value;
        if (name.StartsWith('#'))
        {
            if (!Temps.TryGetValue(name, out var td)) throw new SqlError(208, $"Invalid object name '{name}'.");
            return TableSrc(td, "temp." + Sql.Q(TempName(name)), name);
        }
        if (db == null && schema == null && f.Trigger != null && (name.Equals("inserted", StringComparison.OrdinalIgnoreCase) || name.Equals("deleted", StringComparison.OrdinalIgnoreCase)))
        {
            var (ins, del, t) = f.Trigger.Value;
            var src = TableSrc(t, "temp." + Sql.Q(name.Equals("inserted", StringComparison.OrdinalIgnoreCase) ? ins : del), name);
            foreach (var c in src.Cols) { c.BaseTable = null; c.Key = false; }
            src.Table = null; return src;
        }
        if (db == null && schema == null && _ctes.TryGetValue(name, out var cte)) return new Src { Sql = cte.Sql, BaseName = name, Cols = cte.Cols.Select(c => c.Copy()).ToList() };
        var sys = SysView(db, schema, name);
        if (sys != null) return sys;
        var target = Db; string prefix = "";
        if (db != null && !db.Equals(DbName, StringComparison.OrdinalIgnoreCase))
        {
            target = _srv.GetDb(db) ?? throw new SqlError(208, $"Invalid object name '{db}.{schema}.{name}'.");
            var alias = "db_" + Regex.Replace(target.Name, @"\W", "_");
            if (Db.Attached.Add(alias))
            {
                // Reaching another database for the first time inside an open transaction is
                // refused here, which SQL Server allows.
                if (!Conn_AutoCommit()) { Db.Attached.Remove(alias); throw new SqlError(40000, $"The stand-in cannot reach database '{db}' inside a transaction for the first time."); }
                Raw($"ATTACH DATABASE {Sql.Lit(target.Path)} AS {Sql.Q(alias)}");
            }
            prefix = Sql.Q(alias) + ".";
        }
        if (target.Tables.TryGetValue(name, out var def)) return TableSrc(def, prefix + Sql.Q(def.Name), def.Name);
        if (target.Modules.TryGetValue(name, out var m) && m.Kind == "V")
        {
            var vs = (ViewStatementBody)Module(target, m);
            var vtr = new Translator(this, new Frame());
            var q = vtr.Query(vs.SelectStatement.QueryExpression, null, out var cols);
            foreach (var (k, v) in vtr.Params) tr.Params[Regex.IsMatch(k, @"^@__p\d+$") ? k + "v" + m.Id : k] = v;
            q = Regex.Replace(q, @"@__p(\d+)\b", mm => mm.Value + "v" + m.Id);
            if (vs.Columns.Count > 0) cols = cols.Select((c, i) => c.Copy(vs.Columns[i].Value)).ToList();
            return new Src { Sql = "(" + q + ")", BaseName = m.Name, Cols = cols };
        }
        throw new SqlError(208, $"Invalid object name '{(db != null ? db + "." + (schema ?? "") + "." : "")}{name}'.");
    }

    static Src TableSrc(TableDef def, string sql, string alias) => new()
    {
        Sql = sql, BaseName = alias, Table = def,
        Cols = def.Cols.Select(c => new SCol { Name = c.Name, T = c.T(), BaseTable = def.Name, BaseCol = c.Name, Key = def.IsKey(c.Name), Identity = c.Identity, Nullable = c.Nullable }).ToList()
    };

    public Src TableVar(string name, Frame f)
    {
        for (var fr = f; fr != null; fr = null)
            if (fr.TableVars.TryGetValue(name, out var tv)) { var s = TableSrc(tv.Def, tv.Sql, name); foreach (var c in s.Cols) c.BaseTable = null; s.Table = tv.Def; return s; }
        throw new SqlError(1087, $"Must declare the table variable \"{name}\".", 15);
    }

    static readonly Dictionary<(string, string, int), TSqlStatement> ModuleCache = new();
    /// <summary>The parsed CREATE/ALTER statement of a view, procedure, function or trigger.</summary>
    public static TSqlStatement Module(Db db, ModuleDef m)
    {
        var key = (db.Path, m.Name, m.Text.GetHashCode());
        lock (ModuleCache) if (ModuleCache.TryGetValue(key, out var s)) return s;
        var st = Parse(m.Text).Batches.SelectMany(b => b.Statements).First();
        lock (ModuleCache) ModuleCache[key] = st;
        return st;
    }

    // ---------------- INSERT / UPDATE / DELETE ----------------
    (Src Src, string Sql) Target(TableReference t, Frame f, Translator tr)
    {
        Src src = t switch
        {
            NamedTableReference n => ResolveTable(n.SchemaObject, f, tr),
            VariableTableReference v => TableVar(v.Variable.Name, f),
            _ => throw new SqlError(40000, "Unsupported target of a data modification.")
        };
        if (src.Table == null) throw new SqlError(4405, $"View or function '{src.BaseName}' is not updatable because the modification affects multiple base tables.");
        return (src, src.Sql);
    }

    /// <summary>An expression as the value stored in a column of type t.</summary>
    public static string Store(X x, Ty t)
    {
        if (x.S == "NULL" || x.T.K == t.K && !(t.K == K.Decimal && x.T.Scale > t.Scale)) return x.S;
        if (t.IsDate) return x.IsLit && x.Lit is string s ? Sql.Lit(Conv.DtText(Conv.ParseDt(s))) : x.T.IsDate ? x.S : $"cv_dt({x.S})";
        if (t.K == K.Guid) return x.IsLit && x.Lit is string g ? Sql.Lit(Conv.ToGuid(g).ToString().ToUpperInvariant()) : $"cv_guid({x.S})";
        if (t.K == K.Bit) return x.IsLit ? (Conv.ToBit(x.Lit) ? "1" : "0") : $"cv_bit({x.S})";
        if (t.IsInteger) return x.T.IsText || x.T.K == K.Unknown ? $"cv_int({x.S}, '{t.K.ToString().ToLowerInvariant()}')" : x.T.IsInteger ? x.S : $"CAST({x.S} AS INTEGER)";
        if (t.IsExact) { var v = x.T.IsText || x.T.K == K.Unknown ? $"cv_num({x.S})" : x.S; return x.T.IsInteger ? v : $"round({v}, {(t.K == K.Decimal ? t.Scale : 4)})"; }
        if (t.IsNumber) return x.T.IsText || x.T.K == K.Unknown ? $"cv_num({x.S})" : x.S;
        if (t.IsText) return x.T.IsDate ? $"dt_fmt({x.S}, 0)" : x.T.IsText ? x.S : x.T.IsExact ? $"num_str({x.S}, {(x.T.K == K.Decimal ? x.T.Scale : 2)})" : $"cv_str({x.S})";
        return x.S;
    }

    void Insert(InsertSpecification ins, Frame f)
    {
        var tr = new Translator(this, f);
        var (src, target) = Target(ins.Target, f, tr);
        var def = src.Table;
        var cols = ins.Columns.Count > 0
            ? ins.Columns.Select(c => def.Col(c.MultiPartIdentifier.Identifiers[^1].Value) ?? throw new SqlError(207, $"Invalid column name '{c.MultiPartIdentifier.Identifiers[^1].Value}'.")).ToList()
            : def.Cols.Where(c => !c.Identity).ToList();
        string colList = "(" + string.Join(", ", cols.Select(c => Sql.Q(c.Name))) + ")";
        string sql;
        switch (ins.InsertSource)
        {
            case ValuesInsertSource v when v.IsDefaultValues: sql = $"INSERT INTO {target} DEFAULT VALUES"; break;
            case ValuesInsertSource v:
                {
                    var rows = new List<string>();
                    foreach (var rv in v.RowValues)
                    {
                        if (rv.ColumnValues.Count != cols.Count) throw new SqlError(rv.ColumnValues.Count > cols.Count ? 110 : 109, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                        rows.Add("(" + string.Join(", ", rv.ColumnValues.Select((e, i) => e is DefaultLiteral ? DefaultOf(cols[i]) : Store(tr.E(e, null), cols[i].T()))) + ")");
                    }
                    sql = $"INSERT INTO {target} {colList} VALUES {string.Join(", ", rows)}";
                    break;
                }
            case SelectInsertSource s:
                {
                    var q = tr.Query(s.Select, null, out var qc, forceAliases: true);
                    if (qc.Count != cols.Count) throw new SqlError(120, "The select list for the INSERT statement contains fewer items than the insert list. The number of SELECT values must match the number of INSERT columns.");
                    sql = $"INSERT INTO {target} {colList} SELECT {string.Join(", ", qc.Select((c, i) => Store(new X($"\"__c{i}\"", c.T), cols[i].T())))} FROM ({q})";
                    break;
                }
            case ExecuteInsertSource es:
                {
                    var saved = Capture; Capture = new();
                    try { Execute(es.Execute, f); } finally { (Capture, saved) = (saved, Capture); }
                    var pl = new List<string>();
                    foreach (var (rc, rows) in saved)
                        foreach (var row in rows)
                            pl.Add("(" + string.Join(", ", row.Take(cols.Count).Select((v, i) => Store(new X(tr.Param(Conv.ToDb(v)), rc[i].T), cols[i].T()))) + ")");
                    // An INSERT ... EXEC that yields no rows returns before any trigger is looked
                    // up or fired, while SQL Server fires AFTER triggers once per statement even
                    // when no rows are affected.
                    if (pl.Count == 0) { RowCount = 0; Done(0xC3, 0, f); return; }
                    sql = $"INSERT INTO {target} {colList} VALUES {string.Join(", ", pl)}";
                    break;
                }
            default: throw new SqlError(40000, "Unsupported INSERT source.");
        }
        var triggers = Triggers(def, 'I', src);
        long before = triggers.Count > 0 ? Convert.ToInt64(Scalar($"SELECT ifnull(max(rowid), 0) FROM {target}")) : 0;
        int n = NonQuery(sql, tr);
        if (def.IdentityCol != null && n > 0)
        {
            LastIdentity = Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
            f.ScopeIdentity = LastIdentity;
        }
        RowCount = n;
        if (triggers.Count > 0) Fire(triggers, def, target, $"rowid > {before}", null, f);
        RowCount = n;
        Done(0xC3, n, f);
    }

    string DefaultOf(ColDef c) => c.Default != null ? DefaultSql(c.Default, c.T()) : "NULL";
    public string DefaultSql(string expr, Ty t)
    {
        var p = new TSql160Parser(true);
        var e = p.ParseExpression(new StringReader(expr), out var errs);
        if (errs.Count > 0) throw new SqlError(102, "Incorrect syntax in default: " + expr);
        var tr = new Translator(this, new Frame());
        return Store(tr.E(e, null), t);
    }

    void Update(UpdateSpecification u, Frame f)
    {
        var tr = new Translator(this, f);
        var sc = new Scope();
        Src src; string from;
        if (u.FromClause != null)
        {
            from = string.Join(", ", u.FromClause.TableReferences.Select(t => tr.TRef(t, sc)));
            var tname = (u.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
            src = sc.Srcs.FirstOrDefault(s => s.Alias.Equals(tname, StringComparison.OrdinalIgnoreCase))
                ?? sc.Srcs.FirstOrDefault(s => s.Table != null && s.Table.Name.Equals(tname, StringComparison.OrdinalIgnoreCase));
            if (src == null) { var (ts, _) = Target(u.Target, f, tr); ts.Alias = ts.BaseName; sc.Srcs.Insert(0, ts); src = ts; from = ts.Sql + " AS " + Sql.Q(ts.Alias) + ", " + from; }
        }
        else
        {
            var (ts, _) = Target(u.Target, f, tr); ts.Alias = (u.Target as NamedTableReference)?.Alias?.Value ?? ts.BaseName; sc.Srcs.Add(ts); src = ts;
            from = ts.Sql + " AS " + Sql.Q(ts.Alias);
        }
        if (src.Table == null) throw new SqlError(4405, "The target of the UPDATE is not updatable.");
        var def = src.Table;
        var sets = new List<(ColDef Col, string Val)>();
        var varSets = new List<(string Var, string Val, AssignmentKind Kind)>();
        foreach (var sc0 in u.SetClauses)
        {
            if (sc0 is not AssignmentSetClause a) throw new SqlError(40000, "Unsupported SET clause.");
            if (a.Column == null) { varSets.Add((a.Variable.Name, tr.E(a.NewValue, sc).S, a.AssignmentKind)); continue; }
            var col = def.Col(a.Column.MultiPartIdentifier.Identifiers[^1].Value) ?? throw new SqlError(207, $"Invalid column name '{a.Column.MultiPartIdentifier.Identifiers[^1].Value}'.");
            var x = tr.E(a.NewValue, sc);
            if (a.AssignmentKind != AssignmentKind.Equals)
            {
                var op = a.AssignmentKind switch { AssignmentKind.AddEquals => "+", AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/", _ => "%" };
                x = new X($"({Sql.Q(src.Alias)}.{Sql.Q(col.Name)} {(col.T().IsText && op == "+" ? "||" : op)} {x.S})", col.T());
            }
            sets.Add((col, a.NewValue is DefaultLiteral ? DefaultOf(col) : Store(x, col.T())));
        }
        // SQL Server allows SET @variable = expression in an UPDATE, also mixed with column
        // assignments; here it fails with error 40000.
        if (varSets.Count > 0) throw new SqlError(40000, "UPDATE ... SET @variable is not supported by the stand-in.");
        string where = u.WhereClause?.SearchCondition != null ? " WHERE " + tr.B(u.WhereClause.SearchCondition, sc) : "";
        string top = u.TopRowFilter != null ? " LIMIT " + tr.E(u.TopRowFilter.Expression, sc).S : "";
        var tmp = NewTempName("upd");
        var rid = $"{Sql.Q(src.Alias)}.rowid";
        NonQuery($"CREATE TEMP TABLE {Sql.Q(tmp)} AS SELECT {rid} AS __rid{string.Concat(sets.Select((s, i) => $", {s.Val} AS __v{i}"))} FROM {from}{where}{top}", tr);
        try
        {
            var triggers = Triggers(def, 'U', src);
            string del = null;
            if (triggers.Count > 0) { del = NewTempName("del"); NonQuery($"CREATE TEMP TABLE {Sql.Q(del)} AS SELECT * FROM {src.Sql} WHERE rowid IN (SELECT __rid FROM temp.{Sql.Q(tmp)})", null); }
            var setSql = string.Join(", ", sets.Select((s, i) => $"{Sql.Q(s.Col.Name)} = (SELECT __v{i} FROM temp.{Sql.Q(tmp)} WHERE __rid = {src.Sql}.rowid LIMIT 1)"));
            int n = sets.Count == 0 ? 0 : NonQuery($"UPDATE {src.Sql} SET {setSql} WHERE rowid IN (SELECT __rid FROM temp.{Sql.Q(tmp)})", null);
            RowCount = n;
            if (triggers.Count > 0) Fire(triggers, def, src.Sql, $"rowid IN (SELECT __rid FROM temp.{Sql.Q(tmp)})", del, f);
            RowCount = n;
            Done(0xC5, n, f);
        }
        finally { Raw($"DROP TABLE IF EXISTS temp.{Sql.Q(tmp)}"); }
    }

    void Delete(DeleteSpecification d, Frame f)
    {
        var tr = new Translator(this, f);
        var sc = new Scope(); Src src; string from;
        if (d.FromClause != null)
        {
            from = string.Join(", ", d.FromClause.TableReferences.Select(t => tr.TRef(t, sc)));
            var tname = (d.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
            src = sc.Srcs.FirstOrDefault(s => s.Alias.Equals(tname, StringComparison.OrdinalIgnoreCase))
                ?? sc.Srcs.FirstOrDefault(s => s.Table != null && s.Table.Name.Equals(tname, StringComparison.OrdinalIgnoreCase));
            if (src == null) { var (ts, _) = Target(d.Target, f, tr); ts.Alias = ts.BaseName; sc.Srcs.Insert(0, ts); src = ts; from = ts.Sql + " AS " + Sql.Q(ts.Alias) + ", " + from; }
        }
        else
        {
            var (ts, _) = Target(d.Target, f, tr); ts.Alias = (d.Target as NamedTableReference)?.Alias?.Value ?? ts.BaseName; sc.Srcs.Add(ts); src = ts;
            from = ts.Sql + " AS " + Sql.Q(ts.Alias);
        }
        if (src.Table == null) throw new SqlError(4405, "The target of the DELETE is not updatable.");
        string where = d.WhereClause?.SearchCondition != null ? " WHERE " + tr.B(d.WhereClause.SearchCondition, sc) : "";
        string top = d.TopRowFilter != null ? " LIMIT " + tr.E(d.TopRowFilter.Expression, sc).S : "";
        var triggers = Triggers(src.Table, 'D', src);
        var sel = $"SELECT {Sql.Q(src.Alias)}.rowid FROM {from}{where}{top}";
        int n;
        if (triggers.Count > 0)
        {
            var del = NewTempName("del");
            NonQuery($"CREATE TEMP TABLE {Sql.Q(del)} AS SELECT * FROM {src.Sql} WHERE rowid IN ({sel})", tr);
            n = NonQuery($"DELETE FROM {src.Sql} WHERE rowid IN ({sel})", tr);
            RowCount = n;
            Fire(triggers, src.Table, null, null, del, f);
        }
        else n = NonQuery(d.FromClause == null && top == "" ? $"DELETE FROM {src.Sql} AS {Sql.Q(src.Alias)}{where}" : $"DELETE FROM {src.Sql} WHERE rowid IN ({sel})", tr);
        RowCount = n;
        Done(0xC4, n, f);
    }

    // ---------------- triggers ----------------
    List<ModuleDef> Triggers(TableDef def, char action, Src src)
    {
        if (src.Sql.StartsWith("temp.")) return new();
        lock (Db.Lock)
            return Db.Modules.Values.Where(m => m.Kind == "TR" && m.Table.Equals(def.Name, StringComparison.OrdinalIgnoreCase) && m.Actions.Contains(action) && !_firing.Contains(m.Name)).ToList();
    }

    /// <summary>Runs AFTER triggers once for the statement, with inserted/deleted holding the affected rows.</summary>
    void Fire(List<ModuleDef> triggers, TableDef def, string target, string insWhere, string delTemp, Frame caller)
    {
        string ins = NewTempName("ins");
        if (target != null && insWhere != null) NonQuery($"CREATE TEMP TABLE {Sql.Q(ins)} AS SELECT * FROM {target} WHERE {insWhere}", null);
        else NonQuery($"CREATE TEMP TABLE {Sql.Q(ins)} AS SELECT * FROM temp.{Sql.Q(delTemp ?? ins)} WHERE 0", null);
        if (delTemp == null) { delTemp = NewTempName("del"); NonQuery($"CREATE TEMP TABLE {Sql.Q(delTemp)} AS SELECT * FROM temp.{Sql.Q(ins)} WHERE 0", null); }
        var rc = RowCount;
        try
        {
            foreach (var m in triggers)
            {
                var body = (TriggerStatementBody)Module(Db, m);
                var tf = new Frame { Depth = caller.Depth + 1, Caller = caller, Trigger = (ins, delTemp, def), Module = m.Name };
                // A trigger that is already firing is left out by Triggers, so neither direct nor
                // indirect recursion reaches it again; SQL Server by default blocks only direct
                // recursion and lets indirect nesting go on up to 32 levels.
                _firing.Add(m.Name); var noCount = NoCount;
                try { RowCount = rc; ExecList(body.StatementList.Statements, tf); }
                finally { _firing.Remove(m.Name); NoCount = noCount; }
            }
        }
        finally
        {
            Raw($"DROP TABLE IF EXISTS temp.{Sql.Q(ins)}"); Raw($"DROP TABLE IF EXISTS temp.{Sql.Q(delTemp)}");
        }
    }

    // ---------------- EXEC ----------------
    void Execute(ExecuteSpecification spec, Frame f)
    {
        switch (spec.ExecutableEntity)
        {
            case ExecutableStringList sl:
                {
                    var text = string.Concat(sl.Strings.Select(s => Conv.ToText(Eval(s, f).Value)));
                    RunText(text, new Frame { Depth = f.Depth + 1, Caller = f });
                    return;
                }
            case ExecutableProcedureReference pr:
                {
                    var name = pr.ProcedureReference?.ProcedureReference?.Name.BaseIdentifier.Value
                        ?? Conv.ToText(f.Var(pr.ProcedureReference.ProcedureVariable.Name).Value);
                    var args = new List<(string Name, object V, Ty T, bool Out)>();
                    foreach (var p in pr.Parameters)
                    {
                        var (v, t) = p.ParameterValue is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular
                            ? (cr.MultiPartIdentifier.Identifiers[^1].Value, Ty.NVar) : Eval(p.ParameterValue, f);
                        args.Add((p.Variable?.Name ?? "", v, t, p.IsOutput));
                    }
                    var (ret, outs) = CallProc(name, args, f, false);
                    for (int i = 0; i < pr.Parameters.Count; i++)
                        if (pr.Parameters[i].IsOutput && pr.Parameters[i].ParameterValue is VariableReference vr && outs.TryGetValue(i, out var o))
                        { var v = f.Var(vr.Name); v.Value = ConvertTo(o.V, o.T, v.T); }
                    if (spec.Variable != null) f.Var(spec.Variable.Name).Value = ret;
                    return;
                }
        }
        throw new SqlError(40000, "Unsupported EXEC form.");
    }

    /// <summary>Runs a stored procedure (or a system procedure); returns its return status and the values of its parameters by argument position.</summary>
    public (int, Dictionary<int, (object V, Ty T)>) CallProc(string name, List<(string Name, object V, Ty T, bool Out)> args, Frame caller, bool rpc)
    {
        var outs = new Dictionary<int, (object, Ty)>();
        name = name.Split('.').Last().Trim('[', ']');
        if (SystemProc(name, args, caller)) return (0, outs);
        if (!Db.Modules.TryGetValue(name, out var m) || m.Kind != "P") throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var body = (ProcedureStatementBody)Module(Db, m);
        var f = new Frame { Depth = rpc ? 1 : caller.Depth + 1, Caller = rpc ? null : caller, Module = m.Name };
        if (f.Depth > 32) throw new SqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
        var map = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < body.Parameters.Count; i++)
        {
            var p = body.Parameters[i]; var t = Ty.From(p.DataType); var pn = p.VariableName.Value;
            int ai = args.FindIndex(a => a.Name.Equals(pn, StringComparison.OrdinalIgnoreCase));
            if (ai < 0 && i < args.Count && args[i].Name == "") ai = i;
            object val;
            if (ai >= 0 && args[ai].V is not DefaultMarker) val = ConvertTo(args[ai].V, args[ai].T, t);
            else if (p.Value != null) val = ConvertTo(Eval(p.Value, f).Value, Ty.Unknown, t);
            else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
            f.Vars[pn] = new Var { T = t, Value = val };
            if (ai >= 0) map[pn] = ai;
        }
        foreach (var a in args) if (a.Name != "" && !f.Vars.ContainsKey(a.Name)) throw new SqlError(8145, $"{a.Name} is not a parameter for procedure {name}.");
        var noCount = NoCount; // SET options made inside a procedure end with it
        try { ExecList(body.StatementList?.Statements ?? new List<TSqlStatement>(), f); } finally { NoCount = noCount; }
        foreach (var (pn, ai) in map) outs[ai] = (f.Vars[pn].Value, f.Vars[pn].T);
        return (f.ReturnValue == null ? 0 : (int)Conv.ToLong(f.ReturnValue), outs);
    }
    sealed class DefaultMarker { }

    /// <summary>The return type of a scalar user function, or null when there is none by that name.</summary>
    public (Ty ret, FunctionStatementBody body)? Function(string name)
    {
        if (!Db.Modules.TryGetValue(name, out var m) || m.Kind != "FN") return null;
        var body = (FunctionStatementBody)Module(Db, m);
        // Table-valued user functions, which SQL Server supports, are refused here.
        if (body.ReturnType is not ScalarFunctionReturnType rt) throw new SqlError(40000, "Only scalar user functions are supported by the stand-in.");
        return (Ty.From(rt.DataType), body);
    }
    public object CallFunction(string name, object[] args)
    {
        var (ret, body) = Function(name) ?? throw new SqlError(4121, $"Cannot find the user-defined function \"dbo.{name}\".");
        var f = new Frame { Depth = 1, Module = name };
        for (int i = 0; i < body.Parameters.Count; i++)
        {
            var p = body.Parameters[i]; var t = Ty.From(p.DataType);
            // Missing arguments are filled from the parameter default or with NULL, whereas SQL
            // Server requires every argument of a scalar function, with DEFAULT written out where
            // the default is wanted.
            f.Vars[p.VariableName.Value] = new Var { T = t, Value = i < args.Length ? Conv.FromDb(args[i], t) : p.Value != null ? Eval(p.Value, f).Value : null };
        }
        var saved = (RowCount, FetchStatus);
        ExecList(body.StatementList.Statements, f);
        (RowCount, FetchStatus) = saved;
        return Conv.ToDb(ConvertTo(f.ReturnValue, Ty.Unknown, ret));
    }

    public object IdentCurrent(string table)
    {
        var r = Scalar($"SELECT seq FROM sqlite_sequence WHERE name = {Sql.Lit(table)} COLLATE NOCASE");
        // IDENT_CURRENT gives a double here, while SQL Server returns numeric(38,0); a table with
        // no sqlite_sequence row gives NULL.
        return r == null || r is DBNull ? DBNull.Value : Convert.ToDouble(r);
    }
    public object ObjectId(string name)
    {
        var n = Regex.Replace(name, @"[\[\]]", ""); var parts = n.Split('.'); var bn = parts[^1];
        if (bn.StartsWith('#')) return Temps.ContainsKey(bn) ? -1L * (Math.Abs(bn.GetHashCode()) % 100000 + 1) : DBNull.Value;
        var db = parts.Length >= 3 && parts[0].Length > 0 ? _srv.GetDb(parts[0]) : Db;
        if (db == null) return DBNull.Value;
        if (db.Tables.TryGetValue(bn, out var t)) return t.Id;
        if (db.Modules.TryGetValue(bn, out var m)) return m.Id;
        return DBNull.Value;
    }

    /// <summary>COL_LENGTH: the column's length in bytes as sys.columns gives it, NULL when there is no such column.</summary>
    public object ColLength(string table, string col)
    {
        var bn = Regex.Replace(table, @"[\[\]]", "").Split('.')[^1];
        if (!Db.Tables.TryGetValue(bn, out var t) || t.Col(col) is not { } c) return DBNull.Value;
        var ty = c.T();
        return (long)(ty.IsMax ? -1 : ty.IsUnicode ? ty.Len * 2 : ty.Len);
    }
}
