// Stands in for Microsoft SQL Server: one client connection (login, batches, RPC, transactions, result streams).
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Var { public Ty T; public object Value; }

/// <summary>What one batch, procedure, function or trigger sees: its variables, table variables, cursors and error state.</summary>
sealed class Frame
{
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, (string Sql, TableDef Def)> TableVars = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, Cursor> Cursors = new(StringComparer.OrdinalIgnoreCase);
    public Frame Caller; public int Depth; public decimal? ScopeIdentity; public SqlError Caught; public object ReturnValue;
    public (string Ins, string Del, TableDef Table)? Trigger;
    public string Module;
    public Var Var(string name) => Vars.TryGetValue(name, out var v) ? v : throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
}

sealed class Cursor { public SelectStatement Select; public List<object[]> Rows; public List<SCol> Cols; public int Pos = -1; }

sealed partial class Session
{
    /// <summary>
    /// Session ids count up from 51 and are never reused, unlike SQL Server, which hands freed
    /// session ids out again.
    /// </summary>
    static int _nextId = 50;
    readonly Server _srv; readonly TdsStream _io;
    public readonly int Spid = Interlocked.Increment(ref _nextId);
    public string Login = "sa", Host = "", App = "", DbName, LoginDbName;
    public Db Db; public SqliteConnection Conn => Db.Conn;
    [ThreadStatic] public static Session Current;
    public int TranCount; public decimal? LastIdentity; public long RowCount; public int LastError; public int FetchStatus = -1;
    public bool FmtOnly, BrowseMode, NoCount, InRpc;
    public readonly Dictionary<string, TableDef> Temps = new(StringComparer.OrdinalIgnoreCase);
    public List<(List<SCol> Cols, List<object[]> Rows)> Capture;
    int _seq; bool _errorInRequest;
    readonly HashSet<string> _firing = new(StringComparer.OrdinalIgnoreCase);

    public Session(Server srv, Stream s) { _srv = srv; _io = new TdsStream(s); }

    public void Run()
    {
        while (true)
        {
            int type = _io.ReadMessage(out var data);
            if (type < 0) break;
            _errorInRequest = false;
            // Batches, RPC calls and transaction requests of all sessions run one at a time under
            // the server-wide lock, whereas SQL Server runs the requests of different sessions
            // concurrently.
            bool locked = type is 0x01 or 0x03 or 0x0E;
            if (locked) Monitor.Enter(_srv.ExecLock);
            Current = this;
            try
            {
                if (_io.ResetConnection && Db != null)
                {   // a pooled connection taken again: temp tables and SET options of the last user go, and it is back in its login's database
                    foreach (var t in Temps.Keys.ToList()) Raw($"DROP TABLE IF EXISTS temp.{Sql.Q(TempName(t))}");
                    Temps.Clear(); NoCount = FmtOnly = BrowseMode = false;
                    if (DbName != LoginDbName) { var was = DbName; UseDatabase(LoginDbName); _io.EnvChange(1, DbName, was); }
                }
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login7(data); break;
                    case 0x01:
                        {
                            var r = new TdsReader(data); r.SkipAllHeaders();
                            var text = Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos);
                            InRpc = false;
                            RunRequest(() => RunText(text, new Frame()));
                            _io.Done(0xFD, _errorInRequest ? 2 : 0, 0, 0);
                            break;
                        }
                    case 0x03: Rpc(data); break;
                    case 0x0E: TransactionRequest(data); break;
                    // An attention is acknowledged at once with no cancelling. Each request here
                    // runs to its end on this thread before the next message is read.
                    case 0x06: _io.Done(0xFD, 0x20, 0, 0); _io.Send(); break;
                    default: throw new SqlError(4014, $"Unsupported TDS packet type 0x{type:X2}.", 20);
                }
            }
            catch (SqlError e) when (type != 0x10)
            {
                _io.Error(e.Number, 1, e.Class, e.Message); _io.Done(0xFD, 2, 0, 0);
            }
            catch (SqlError e)
            {
                _io.Error(e.Number, 1, 14, e.Message); _io.Done(0xFD, 2, 0, 0); _io.Send(); break;
            }
            catch (Exception e) when (e is not IOException && type != 0x10)
            {
                _srv.Log("internal error: " + e);
                _io.Error(50000, 1, 16, "The SQL Server stand-in failed: " + e.Message); _io.Done(0xFD, 2, 0, 0);
            }
            finally { if (locked) Monitor.Exit(_srv.ExecLock); }
            if (locked) _io.Send();
        }
        if (Db != null) lock (_srv.ExecLock) { Current = this; EndSession(); }
    }

    /// <summary>At disconnect: an open transaction is rolled back and the session's temporary tables go.</summary>
    void EndSession()
    {
        try { if (TranCount > 0) RollbackTran(); } catch { }
        foreach (var t in Temps.Keys.ToList()) try { Raw($"DROP TABLE IF EXISTS temp.{Sql.Q(TempName(t))}"); } catch { }
        Temps.Clear();
    }
    public string TempName(string name) => name + "@" + Spid;

    void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        var opts = new (int Token, byte[] Data)[] { (0, new byte[] { 15, 0, 0x10, 0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[4]), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (t, d) in opts) { _io.U8(t); _io.U16BE(off); _io.U16BE(d.Length); off += d.Length; }
        _io.U8(0xFF);
        foreach (var (_, d) in opts) _io.Bytes(d);
        _io.Send();
    }

    /// <summary>
    /// The password in the login record is never read, so any login name and password are accepted,
    /// unlike SQL Server, which authenticates them.
    /// </summary>
    void Login7(byte[] d)
    {
        var r = new TdsReader(d);
        var tdsVersion = new[] { d[7], d[6], d[5], d[4] };
        int packetSize = BitConverter.ToInt32(d, 8);
        string Field(int at) { int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2); r.Pos = off; return r.Str(len); }
        Host = Field(36); Login = Field(40); App = Field(48); var db = Field(68);
        _srv.Log($"login {Login} from {Host} ({App}) database '{db}'");
        UseDatabase(string.IsNullOrEmpty(db) ? _srv.DefaultDb : db, true);
        LoginDbName = DbName;
        _io.PacketSize = Math.Clamp(packetSize, 512, 32767);
        _io.EnvChange(1, DbName, "master");
        _io.EnvChangeBytes(7, TdsStream.Collation, Array.Empty<byte>());
        _io.Error(5701, 2, 0, $"Changed database context to '{DbName}'.", info: true);
        var prog = "Microsoft SQL Server";
        _io.U8(0xAD); _io.U16(1 + 4 + 1 + prog.Length * 2 + 4); _io.U8(1); _io.Bytes(tdsVersion); _io.BVarChar(prog); _io.Bytes(new byte[] { 15, 0, 0x10, 0 });
        _io.EnvChange(4, _io.PacketSize.ToString(), "4096");
        _io.Done(0xFD, 0, 0, 0);
        _io.Send();
    }

    public void UseDatabase(string name, bool login = false)
    {
        var db = _srv.GetDb(name) ?? throw new SqlError(login ? 4060 : 911, login ? $"Cannot open database \"{name}\" requested by the login. The login failed." : $"Database '{name}' does not exist. Make sure that the name is entered correctly.", login ? 11 : 16);
        // SQL Server allows USE inside a transaction; here it is refused. Outside one, the switch
        // drops the session's temporary tables, which in SQL Server live in tempdb and survive
        // USE.
        if (TranCount > 0) throw new SqlError(3902, "USE cannot be run inside a transaction in the stand-in.");
        if (Db != null) EndSession();
        Db = db; DbName = db.Name;
    }

    public void Attach(Db db) { Db = db; DbName = db.Name; Current = this; }
    public void Detach() { EndSession(); }
    /// <summary>Runs a script file batch by batch (split on GO lines), reporting errors and going on.</summary>
    public void RunScript(string file)
    {
        _scriptFile = Path.GetFileName(file);
        foreach (var piece in GoLine.Split(File.ReadAllText(file)))
        {
            if (piece.Trim().Length == 0) continue;
            RunRequest(() => RunText(piece, new Frame()));
            _io.Send();
        }
    }

    /// <summary>Runs one request; an error that ends the batch is reported here.</summary>
    void RunRequest(Action a)
    {
        try { a(); }
        catch (SqlError e) { ReportError(e); }
    }
    public Action<string, SqlError> ErrorHook; string _scriptFile;
    public void ReportError(SqlError e)
    {
        _errorInRequest = true; LastError = e.Number;
        ErrorHook?.Invoke(_scriptFile, e);
        if (e.Class <= 10) { _io.Error(e.Number, 1, e.Class, e.Message, info: true); return; }
        _io.Error(e.Number, 1, e.Class, e.Message);
        _io.Done(InRpc ? 0xFF : 0xFD, 0x03, 0, 0);
    }
    public void Info(string msg) => _io.Error(0, 1, 0, msg, info: true);

    // ---------------- RPC ----------------
    void Rpc(byte[] data)
    {
        var r = new TdsReader(data); r.SkipAllHeaders();
        while (!r.End)
        {
            int nl = r.U16(); string name;
            if (nl == 0xFFFF) { int id = r.U16(); name = id switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_procid" + id }; }
            else name = r.Str(nl);
            r.U16();
            var args = new List<(string Name, bool Out, Ty T, object V)>();
            while (!r.End && r.Peek() is not (0x80 or 0xFF or 0xFE))
            {
                var pn = r.BVarChar(); int status = r.U8(); var (t, v) = r.TypedValue();
                args.Add((pn, (status & 1) != 0, t, v));
            }
            bool more = !r.End; if (more) r.U8();
            _errorInRequest = false; InRpc = true;
            int ret = 0; List<(int Ord, string Name, Ty T, object V)> outs = new();
            RunRequest(() => (ret, outs) = CallRpc(name, args));
            _io.U8(0x79); _io.I32(ret);
            foreach (var o in outs)
            {
                _io.U8(0xAC); _io.U16(o.Ord); _io.BVarChar(o.Name); _io.U8(1); _io.I32(0); _io.U16(1);
                _io.TypeInfo(o.T); _io.Value(o.T, o.V);
            }
            _io.Done(0xFE, (more ? 1 : 0) | (_errorInRequest ? 2 : 0), 0, 0);

        }
    }

    (int, List<(int, string, Ty, object)>) CallRpc(string name, List<(string Name, bool Out, Ty T, object V)> args)
    {
        var outs = new List<(int, string, Ty, object)>();
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var f = new Frame { Depth = 1 };
            var text = Conv.ToText(args[0].V);
            if (args.Count > 1 && args[1].V is string decl && decl.Trim().Length > 0)
            {
                foreach (var (n, t) in ParseParamDecls(decl)) f.Vars[n] = new Var { T = t };
                foreach (var a in args.Skip(2))
                    if (f.Vars.TryGetValue(a.Name, out var v)) v.Value = ConvertTo(a.V, a.T, v.T);
            }
            RunText(text, f);
            for (int i = 2; i < args.Count; i++) if (args[i].Out) outs.Add((i, args[i].Name, args[i].T, ConvertTo(f.Vars[args[i].Name].Value, f.Vars[args[i].Name].T, args[i].T)));
            return (0, outs);
        }
        var pargs = args.Select(a => (a.Name, a.V, a.T, a.Out)).ToList();
        var (ret, vals) = CallProc(name, pargs, new Frame(), true);
        for (int i = 0; i < args.Count; i++) if (args[i].Out && vals.TryGetValue(i, out var val)) outs.Add((i, args[i].Name, args[i].T, ConvertTo(val.V, val.T, args[i].T)));
        return (ret, outs);
    }

    List<(string, Ty)> ParseParamDecls(string decl)
    {
        var clean = Regex.Replace(decl, @"(?<![@\w])(OUTPUT|OUT|READONLY)\b", "", RegexOptions.IgnoreCase);
        clean = Regex.Replace(clean, @"=\s*(?:N?'(?:[^']|'')*'|[^,]+)", "");
        var frag = Parse("DECLARE " + clean);
        var res = new List<(string, Ty)>();
        foreach (var st in frag.Batches.SelectMany(b => b.Statements).OfType<DeclareVariableStatement>())
            foreach (var d in st.Declarations) res.Add((d.VariableName.Value, Ty.From(d.DataType)));
        return res;
    }

    public static object ConvertTo(object v, Ty from, Ty to)
    {
        if (v == null) return null;
        if (to.K == K.Unknown) return v;
        var r = Conv.FromDb(v is DateTime or Guid or bool or decimal ? v : Conv.ToDb(v), to);
        return r is string s && to.Len > 0 && s.Length > to.Len ? s[..to.Len] : r; // assignment truncates as in SQL Server
    }

    // ---------------- transactions ----------------
    static readonly byte[] TxnId = BitConverter.GetBytes(1L);
    void TransactionRequest(byte[] data)
    {
        var r = new TdsReader(data); r.SkipAllHeaders();
        int kind = r.U16();
        _errorInRequest = false; InRpc = false;
        RunRequest(() =>
        {
            switch (kind)
            {
                case 5: BeginTran(); break;
                case 7: CommitTran(); break;
                case 8: RollbackTran(); break;
                // No savepoint is recorded, so a later rollback always undoes the whole
                // transaction rather than going back to the savepoint as SQL Server does.
                case 9: break; // save point
                default: throw new SqlError(3906, "Unsupported transaction manager request.");
            }
        });
        _io.Done(0xFD, _errorInRequest ? 2 : 0, 0, 0);
    }
    /// <summary>
    /// Every transaction is announced with the same descriptor, where SQL Server gives each
    /// transaction its own.
    /// </summary>
    public void BeginTran()
    {
        // all sessions share the database's SQLite connection: its transaction is open while any session has one
        if (TranCount == 0) { if (Db.OpenTrans++ == 0) Raw("BEGIN"); _io.EnvChangeBytes(8, TxnId, Array.Empty<byte>()); }
        TranCount++;
    }
    public void CommitTran()
    {
        if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--TranCount == 0)
        {
            if (Db.OpenTrans > 0 && --Db.OpenTrans == 0 && !Conn_AutoCommit()) Raw("COMMIT");
            _io.EnvChangeBytes(9, Array.Empty<byte>(), TxnId);
        }
    }
    public void RollbackTran()
    {
        if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        // The SQLite transaction is shared, so this rollback undoes the open work of every session
        // on this database. SQL Server rolls back only this session's transaction. Other sessions
        // keep a nonzero TranCount while no SQLite transaction is open.
        TranCount = 0;
        if (!Conn_AutoCommit()) Raw("ROLLBACK");
        Db.OpenTrans = 0;
        _io.EnvChangeBytes(10, Array.Empty<byte>(), TxnId);
        Db.Load(Conn);
        foreach (var t in Temps.Keys.ToList()) // temp tables made inside the transaction are gone with it
            if (Convert.ToInt64(Scalar($"SELECT count(*) FROM temp.sqlite_master WHERE name = {Sql.Lit(TempName(t))}")) == 0) Temps.Remove(t);
    }
    bool Conn_AutoCommit()
    {
        return SQLitePCL.raw.sqlite3_get_autocommit(Conn.Handle) != 0;
    }

    // ---------------- SQLite access ----------------
    public void Raw(string sql)
    {
        using var c = Conn.CreateCommand(); c.CommandText = sql; c.CommandTimeout = 30;
        try { c.ExecuteNonQuery(); } catch (SqliteException e) { throw MapError(e, sql); }
    }
    public SqliteCommand Cmd(string sql, Translator tr)
    {
        var c = Conn.CreateCommand(); c.CommandText = sql; c.CommandTimeout = 30;
        if (tr != null) foreach (var (k, v) in tr.Params) c.Parameters.AddWithValue(k, v);
        return c;
    }
    public int NonQuery(string sql, Translator tr)
    {
        using var c = Cmd(sql, tr);
        try { return c.ExecuteNonQuery(); } catch (SqliteException e) { throw MapError(e, sql); } catch (InvalidOperationException e) { throw MapError(e, sql); }
    }
    public object Scalar(string sql, Translator tr = null)
    {
        using var c = Cmd(sql, tr);
        try { return c.ExecuteScalar(); } catch (SqliteException e) { throw MapError(e, sql); } catch (InvalidOperationException e) { throw MapError(e, sql); }
    }
    public List<object[]> Rows(string sql, Translator tr, List<SCol> cols)
    {
        using var c = Cmd(sql, tr);
        var rows = new List<object[]>();
        try
        {
            using var r = c.ExecuteReader();
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                r.GetValues(row);
                if (cols != null) for (int i = 0; i < row.Length && i < cols.Count; i++) row[i] = Conv.FromDb(row[i], cols[i].T);
                rows.Add(row);
            }
        }
        catch (SqliteException e) { throw MapError(e, sql); }
        catch (InvalidOperationException e) { throw MapError(e, sql); }
        return rows;
    }

    public Exception MapError(Exception e, string sql)
    {
        var msg = e.InnerException?.Message ?? e.Message;
        var m = Regex.Match(msg, @"#(\d+)#([^#]*?)'?\.?\s*$", RegexOptions.Singleline);
        if (m.Success) return new SqlError(int.Parse(m.Groups[1].Value), m.Groups[2].Value.TrimEnd('\'', '.', ' ') + ".");
        if (e is SqliteException se)
        {
            var t = se.Message;
            if ((m = Regex.Match(t, @"UNIQUE constraint failed: ([^\s']+)")).Success)
            {
                var parts = m.Groups[1].Value.Split(", "); var table = parts[0].Split('.')[0];
                var cols = parts.Select(p => p.Split('.').Last()).ToList();
                var def = FindTableDef(table);
                if (def?.Pk != null && def.Pk.Cols.SequenceEqual(cols, StringComparer.OrdinalIgnoreCase))
                    return new SqlError(2627, $"Violation of PRIMARY KEY constraint '{def.Pk.Name ?? "PK_" + table}'. Cannot insert duplicate key in object 'dbo.{table}'.", 14);
                var u = def?.Uniques.FirstOrDefault(x => !x.Index && x.Cols.SequenceEqual(cols, StringComparer.OrdinalIgnoreCase));
                if (u != null) return new SqlError(2627, $"Violation of UNIQUE KEY constraint '{u.Name}'. Cannot insert duplicate key in object 'dbo.{table}'.", 14);
                return new SqlError(2601, $"Cannot insert duplicate key row in object 'dbo.{table}' with unique index '{IndexNameFor(table, cols)}'.", 14);
            }
            if (t.Contains("UNIQUE constraint failed: index"))
                return new SqlError(2601, "Cannot insert duplicate key row with unique index.", 14);
            // This foreign key error names neither the constraint, the table nor the column, all
            // of which SQL Server's message 547 names.
            if (t.Contains("FOREIGN KEY constraint failed"))
                return new SqlError(547, $"The {StatementKind(sql)} statement conflicted with the FOREIGN KEY constraint. The conflict occurred in database '{DbName}'.");
            if ((m = Regex.Match(t, @"NOT NULL constraint failed: (\S+?)\.([^\s']+)")).Success)
                return new SqlError(515, $"Cannot insert the value NULL into column '{m.Groups[2].Value}', table '{DbName}.dbo.{m.Groups[1].Value}'; column does not allow nulls. {StatementKind(sql)} fails.");
            if ((m = Regex.Match(t, @"no such table: (?:\w+\.)?([^\s']+)")).Success) return new SqlError(208, $"Invalid object name '{m.Groups[1].Value}'.");
            if ((m = Regex.Match(t, @"no such column: ([^\s']+)")).Success) return new SqlError(207, $"Invalid column name '{m.Groups[1].Value.Split('.').Last()}'.");
            // A busy SQLite file gives lock timeout 1222 after the 30-second busy wait, while SQL
            // Server by default waits for locks without limit.
            if (t.Contains("database is locked") || t.Contains("SQLITE_BUSY")) return new SqlError(1222, "Lock request time out period exceeded.");
            if (t.Contains("syntax error")) return new SqlError(102, "Incorrect syntax (stand-in translation): " + t + " in: " + sql);
        }
        return new SqlError(50000, msg + (e is SqliteException ? " [in: " + sql + "]" : ""));
    }
    static string StatementKind(string sql) => Regex.Match(sql, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
    /// <summary>
    /// The cols argument is ignored. The first index found on the table is named whatever its
    /// columns, where SQL Server names the index that was violated.
    /// </summary>
    string IndexNameFor(string table, List<string> cols)
    {
        foreach (var (n, (t, s)) in Db.Indexes) if (t.Equals(table, StringComparison.OrdinalIgnoreCase)) return n;
        return "IX_" + table;
    }
    TableDef FindTableDef(string table) => Db.Tables.TryGetValue(table, out var t) ? t : Temps.TryGetValue(table.Split('@')[0], out t) ? t : null;

    // ---------------- results ----------------
    public void SendResult(List<SCol> cols, IEnumerable<object[]> rows, Frame f)
    {
        if (Capture != null) { Capture.Add((cols, rows.ToList())); return; }
        _io.U8(0x81); _io.U16(cols.Count);
        foreach (var c in cols)
        {
            _io.I32(0);
            // Every column carries the nullable flag whatever its definition, whereas SQL Server
            // reports each column's real nullability.
            int flags = 1 | (c.BaseTable != null && !c.Identity ? 0x08 : 0) | (c.Identity ? 0x10 : 0) | (c.Key && BrowseMode ? 0x4000 : 0);
            _io.U16(flags); _io.TypeInfo(c.T); _io.BVarChar(c.Name ?? "");
        }
        if (BrowseMode)
        {
            var tables = cols.Where(c => c.BaseTable != null).Select(c => c.BaseTable).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            var ms = new MemoryStream();
            foreach (var t in tables) { ms.WriteByte(1); ms.Write(BitConverter.GetBytes((ushort)t.Length)); ms.Write(Encoding.Unicode.GetBytes(t)); }
            _io.U8(0xA4); _io.U16((int)ms.Length); _io.Bytes(ms.ToArray());
            var ci = new MemoryStream();
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i]; int ti = c.BaseTable == null ? 0 : tables.FindIndex(t => t.Equals(c.BaseTable, StringComparison.OrdinalIgnoreCase)) + 1;
                bool diff = c.BaseCol != null && !c.BaseCol.Equals(c.Name);
                int st = (c.BaseTable == null ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (diff ? 0x20 : 0);
                ci.WriteByte((byte)(i + 1)); ci.WriteByte((byte)ti); ci.WriteByte((byte)st);
                if (diff) { ci.WriteByte((byte)c.BaseCol.Length); ci.Write(Encoding.Unicode.GetBytes(c.BaseCol)); }
            }
            _io.U8(0xA5); _io.U16((int)ci.Length); _io.Bytes(ci.ToArray());
        }
        long n = 0;
        foreach (var row in rows)
        {
            _io.U8(0xD1);
            for (int i = 0; i < cols.Count; i++) _io.Value(cols[i].T, row[i]);
            n++;
        }
        Done(0xC1, n, f);
    }
    public void Done(int curCmd, long count, Frame f)
    {
        if (Capture != null) return;
        _io.Done(InRpc || f.Depth > 0 ? 0xFF : 0xFD, 0x01 | (NoCount ? 0 : 0x10), count, curCmd);
    }

    /// <summary>Streams a query's rows to the client, converting each value to its column's SQL Server type.</summary>
    public void SendQuery(string sql, Translator tr, List<SCol> cols, Frame f)
    {
        if (FmtOnly) { SendResult(cols, Array.Empty<object[]>(), f); return; }
        if (Capture != null) { SendResult(cols, Rows(sql, tr, cols), f); RowCount = Capture[^1].Rows.Count; return; }
        using var c = Cmd(sql, tr);
        try
        {
            using var r = c.ExecuteReader();
            // columns whose type the statement did not tell take the type of the first value
            var rows = new List<object[]>(); bool typed = cols.All(x => x.T.K != K.Unknown);
            IEnumerable<object[]> Stream()
            {
                var buf = new object[r.FieldCount];
                while (r.Read())
                {
                    r.GetValues(buf); var row = new object[cols.Count];
                    for (int i = 0; i < cols.Count; i++) row[i] = Conv.FromDb(buf[i], cols[i].T);
                    yield return row;
                }
            }
            if (!typed)
            {
                var all = new List<object[]>(); var buf = new object[r.FieldCount];
                while (r.Read()) { r.GetValues(buf); all.Add((object[])buf.Clone()); }
                for (int i = 0; i < cols.Count; i++)
                    if (cols[i].T.K == K.Unknown) { var v = all.Select(x => x[i]).FirstOrDefault(x => x is not DBNull); cols[i].T = v == null ? Ty.Int : Conv.Guess(v); }
                SendResult(cols, all.Select(x => x.Select((v, i) => Conv.FromDb(v, cols[i].T)).ToArray()).ToList(), f);
                RowCount = all.Count;
                return;
            }
            long before = 0;
            var counted = Stream().Select(x => { before++; return x; });
            SendResult(cols, counted, f);
            RowCount = before;
        }
        catch (SqliteException e) { throw MapError(e, sql); }
        catch (InvalidOperationException e) { throw MapError(e, sql); }
    }

    public string NewTempName(string prefix) => $"__{prefix}{Interlocked.Increment(ref _seq)}";
}

static class TdsReaderExt { public static int Peek(this TdsReader r) => r.PeekByte(); }
