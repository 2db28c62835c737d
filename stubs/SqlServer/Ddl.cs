// Stands in for Microsoft SQL Server: schema statements (tables, columns, constraints, indexes, views, procedures,
// functions, triggers, databases, backup/restore), system procedures and the catalog views the program reads.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed partial class Session
{
    static string Text(TSqlFragment f) =>
        string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));

    void Ddl(TSqlStatement st, Frame f)
    {
        switch (st)
        {
            case CreateTableStatement ct:
                CreateTable(TableFromDefinition(ct.SchemaObjectName.BaseIdentifier.Value, ct.Definition), f); return;
            case AlterTableAddTableElementStatement a:
                {
                    var def = AlterableTable(a.SchemaObjectName); var nd = Clone(def);
                    foreach (var cd in a.Definition.ColumnDefinitions)
                    {
                        if (nd.Col(cd.ColumnIdentifier.Value) != null)
                            throw new SqlError(2705, $"Column names in each table must be unique. Column name '{cd.ColumnIdentifier.Value}' in table '{def.Name}' is specified more than once.");
                        AddColumn(nd, cd);
                    }
                    foreach (var c in a.Definition.TableConstraints) AddConstraint(nd, c);
                    Rebuild(def, nd); return;
                }
            case AlterTableAlterColumnStatement ac:
                {
                    var def = AlterableTable(ac.SchemaObjectName); var nd = Clone(def);
                    var col = nd.Col(ac.ColumnIdentifier.Value) ?? throw new SqlError(4924, $"ALTER TABLE ALTER COLUMN failed because column '{ac.ColumnIdentifier.Value}' does not exist in table '{def.Name}'.");
                    if (ac.DataType != null) { col.Type = Ty.From(ac.DataType).Decl; col.Nullable = ac.AlterTableAlterColumnOption != AlterTableAlterColumnOption.NotNull; }
                    else if (ac.AlterTableAlterColumnOption is AlterTableAlterColumnOption.Null or AlterTableAlterColumnOption.NotNull) col.Nullable = ac.AlterTableAlterColumnOption == AlterTableAlterColumnOption.Null;
                    Rebuild(def, nd); return;
                }
            case AlterTableDropTableElementStatement ad:
                {
                    var def = AlterableTable(ad.SchemaObjectName); var nd = Clone(def);
                    foreach (var el in ad.AlterTableDropTableElements)
                    {
                        var n = el.Name.Value;
                        if (el.TableElementType == TableElementType.Column)
                        {
                            var c = nd.Col(n);
                            if (c == null) { if (el.IsIfExists) continue; throw new SqlError(4924, $"ALTER TABLE DROP COLUMN failed because column '{n}' does not exist in table '{def.Name}'."); }
                            // The column is removed even when a constraint or index still names
                            // it, whereas SQL Server refuses to drop a column that such an object
                            // depends on.
                            nd.Cols.Remove(c);
                            continue;
                        }
                        bool found = false;
                        if (nd.Pk?.Name != null && nd.Pk.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) { nd.Pk = null; found = true; }
                        found |= nd.Uniques.RemoveAll(u => n.Equals(u.Name, StringComparison.OrdinalIgnoreCase)) > 0;
                        found |= nd.Fks.RemoveAll(u => n.Equals(u.Name, StringComparison.OrdinalIgnoreCase)) > 0;
                        foreach (var c in nd.Cols.Where(c => n.Equals(c.DefaultName, StringComparison.OrdinalIgnoreCase))) { c.Default = null; c.DefaultName = null; found = true; }
                        if (!found && !el.IsIfExists) throw new SqlError(3728, $"'{n}' is not a constraint.");
                    }
                    Rebuild(def, nd); return;
                }
            case DropTableStatement dt:
                foreach (var o in dt.Objects)
                {
                    var n = o.BaseIdentifier.Value;
                    if (n.StartsWith('#'))
                    {
                        if (!Temps.Remove(n)) { if (dt.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission."); }
                        Raw($"DROP TABLE temp.{Sql.Q(TempName(n))}"); continue;
                    }
                    if (!Db.Tables.TryGetValue(n, out var def)) { if (dt.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission."); }
                    Raw($"DROP TABLE {Sql.Q(def.Name)}");
                    Db.Remove(Conn, "T", def.Name);
                    foreach (var ix in Db.Indexes.Where(i => i.Value.Table.Equals(def.Name, StringComparison.OrdinalIgnoreCase)).Select(i => i.Key).ToList()) Db.Remove(Conn, "I", ix);
                    foreach (var tg in Db.Modules.Values.Where(m => m.Kind == "TR" && m.Table.Equals(def.Name, StringComparison.OrdinalIgnoreCase)).ToList()) Db.Remove(Conn, "M", tg.Name);
                }
                return;
            case TruncateTableStatement tt:
                {
                    var n = tt.TableName.BaseIdentifier.Value;
                    var sql = n.StartsWith('#') ? "temp." + Sql.Q(TempName(n)) : Sql.Q(Db.Tables.TryGetValue(n, out var d) ? d.Name : throw new SqlError(4701, $"Cannot find the object \"{n}\" because it does not exist or you do not have permissions."));
                    Raw($"DELETE FROM {sql}");
                    if (!n.StartsWith('#')) Raw($"DELETE FROM sqlite_sequence WHERE name = {Sql.Lit(n)} COLLATE NOCASE");
                    return;
                }
            case CreateIndexStatement ci:
                {
                    var tn = ci.OnName.BaseIdentifier.Value; var name = ci.Name.Value;
                    var def = tn.StartsWith('#') ? (Temps.TryGetValue(tn, out var td) ? td : null) : (Db.Tables.TryGetValue(tn, out var d) ? d : null);
                    if (def == null) throw new SqlError(1088, $"Cannot find the object \"{tn}\" because it does not exist or you do not have permissions.");
                    var key = def.Name + "." + name;
                    if (Db.Indexes.ContainsKey(key)) throw new SqlError(1913, $"The operation failed because an index or statistics with name '{name}' already exists on table '{def.Name}'.");
                    string where = "";
                    if (ci.FilterPredicate != null)
                    {
                        var tr = new Translator(this, f); var sc = new Scope(); var src = TableSrc(def, Sql.Q(def.Name), def.Name); src.Alias = def.Name; sc.Srcs.Add(src);
                        where = " WHERE " + tr.B(ci.FilterPredicate, sc).Replace(Sql.Q(def.Name) + ".", "");
                    }
                    // Only key columns, their sort order, UNIQUE and the filter are applied;
                    // INCLUDE columns and CLUSTERED or NONCLUSTERED are not read here, unlike SQL
                    // Server, which honours them.
                    var cols = string.Join(", ", ci.Columns.Select(c => Sql.Q(c.Column.MultiPartIdentifier.Identifiers[^1].Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")));
                    var sql = $"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX {(tn.StartsWith('#') ? "temp." : "")}{Sql.Q((tn.StartsWith('#') ? TempName(def.Name) : def.Name) + "__" + name)} ON {Sql.Q(tn.StartsWith('#') ? TempName(def.Name) : def.Name)} ({cols}){where}";
                    Raw(sql);
                    if (!tn.StartsWith('#')) Db.SaveIndex(Conn, key, def.Name, sql);
                    return;
                }
            case DropIndexStatement di:
                foreach (var c in di.DropIndexClauses)
                {
                    string tn, name;
                    if (c is DropIndexClause dc) { tn = dc.Object.BaseIdentifier.Value; name = dc.Index.Value; }
                    else if (c is BackwardsCompatibleDropIndexClause bc) { tn = bc.Index.BaseIdentifier.Value; name = bc.Index.ChildIdentifier.Value; }
                    else continue;
                    var key = Db.Indexes.Keys.FirstOrDefault(k => k.Equals(tn + "." + name, StringComparison.OrdinalIgnoreCase));
                    if (key == null) { if (di.IsIfExists) continue; throw new SqlError(3701, $"Cannot drop the index '{tn}.{name}', because it does not exist or you do not have permission."); }
                    Raw($"DROP INDEX IF EXISTS {Sql.Q(Db.Indexes[key].Table + "__" + name)}");
                    Db.Remove(Conn, "I", key);
                }
                return;
            case ViewStatementBody v:
                {
                    var name = v.SchemaObjectName.BaseIdentifier.Value;
                    Module(st, name, "V", v is AlterViewStatement, v is CreateOrAlterViewStatement, null, null);
                    return;
                }
            case ProcedureStatementBody p:
                Module(st, p.ProcedureReference.Name.BaseIdentifier.Value, "P", p is AlterProcedureStatement, p is CreateOrAlterProcedureStatement, null, null); return;
            case FunctionStatementBody fn:
                // Table-valued functions are refused here with error 40000, whereas SQL Server
                // accepts both inline and multi-statement table-valued functions alongside scalar
                // ones.
                if (fn.ReturnType is not ScalarFunctionReturnType) throw new SqlError(40000, "Only scalar user functions are supported by the stand-in.");
                Module(st, fn.Name.BaseIdentifier.Value, "FN", fn is AlterFunctionStatement, fn is CreateOrAlterFunctionStatement, null, null); return;
            case TriggerStatementBody tg:
                {
                    var tn = tg.TriggerObject.Name.BaseIdentifier.Value;
                    if (!Db.Tables.TryGetValue(tn, out var td)) throw new SqlError(8197, $"The object '{tn}' does not exist or is invalid for this operation.");
                    if (tg.TriggerType == TriggerType.InsteadOf) throw new SqlError(40000, "INSTEAD OF triggers are not supported by the stand-in.");
                    var acts = string.Concat(tg.TriggerActions.Select(a => a.TriggerActionType switch { TriggerActionType.Insert => "I", TriggerActionType.Update => "U", TriggerActionType.Delete => "D", _ => "" }));
                    Module(st, tg.Name.BaseIdentifier.Value, "TR", tg is AlterTriggerStatement, tg is CreateOrAlterTriggerStatement, td.Name, acts);
                    return;
                }
            case DropObjectsStatement dr:
                {
                    string kind = dr switch { DropProcedureStatement => "P", DropViewStatement => "V", DropFunctionStatement => "FN", DropTriggerStatement => "TR", _ => null };
                    if (kind == null) break;
                    foreach (var o in dr.Objects)
                    {
                        var n = o.BaseIdentifier.Value;
                        if (!Db.Modules.TryGetValue(n, out var m) || m.Kind != kind)
                        {
                            if (dr.IsIfExists) continue;
                            throw new SqlError(3701, $"Cannot drop the {(kind switch { "P" => "procedure", "V" => "view", "FN" => "function", _ => "trigger" })} '{n}', because it does not exist or you do not have permission.");
                        }
                        Db.Remove(Conn, "M", m.Name);
                    }
                    return;
                }
            case CreateDatabaseStatement cd: _srv.CreateDatabase(cd.DatabaseName.Value); return;
            case DropDatabaseStatement dd:
                foreach (var d in dd.Databases) _srv.DropDatabase(d.Value, dd.IsIfExists);
                return;
            case BackupDatabaseStatement bd:
                {
                    var name = Conv.ToText(bd.DatabaseName.Identifier?.Value ?? Eval(bd.DatabaseName.ValueExpression, f).Value);
                    // Only the first backup device is used and the WITH options are not read,
                    // whereas SQL Server can stripe a backup across several devices and applies
                    // its options.
                    var path = Conv.ToText(Eval(bd.Devices[0].PhysicalDevice, f).Value);
                    _srv.Backup(name, path);
                    Info($"BACKUP DATABASE successfully copied database '{name}' to '{path}'.");
                    return;
                }
            case RestoreStatement rs when rs.Kind == RestoreStatementKind.Database:
                {
                    var name = Conv.ToText(rs.DatabaseName.Identifier?.Value ?? Eval(rs.DatabaseName.ValueExpression, f).Value);
                    var path = Conv.ToText(Eval(rs.Devices[0].PhysicalDevice, f).Value);
                    _srv.Restore(name, path);
                    if (name.Equals(DbName, StringComparison.OrdinalIgnoreCase)) Db.Load(Conn);
                    Info($"RESTORE DATABASE successfully restored '{name}' from '{path}'.");
                    return;
                }
            // ALTER DATABASE is accepted and ignored here, so none of its options take effect,
            // unlike SQL Server, which applies them.
            case AlterDatabaseStatement: return;
        }
        throw new SqlError(40000, $"The SQL Server stand-in does not support {st.GetType().Name}.");
    }

    void Module(TSqlStatement st, string name, string kind, bool alter, bool createOrAlter, string table, string actions)
    {
        Db.Modules.TryGetValue(name, out var old);
        if (alter && (old == null || old.Kind != kind)) throw new SqlError(208, $"Invalid object name '{name}'.");
        if (!alter && !createOrAlter && Db.Exists(name)) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        if (kind == "V")
        {   // check that the view's query translates against the current schema
            var vb = (ViewStatementBody)st; var tr = new Translator(this, new Frame());
            tr.Query(vb.SelectStatement.QueryExpression, null, out _);
        }
        Db.SaveModule(Conn, new ModuleDef { Name = old?.Name ?? name, Kind = kind, Text = Text(st), Table = table, Actions = actions });
    }

    TableDef AlterableTable(SchemaObjectName n)
    {
        var name = n.BaseIdentifier.Value;
        // Temporary tables cannot be altered here, whereas SQL Server allows ALTER TABLE on
        // #tables like any other table.
        if (name.StartsWith('#')) throw new SqlError(40000, "ALTER TABLE on temporary tables is not supported by the stand-in.");
        return Db.Tables.TryGetValue(name, out var d) ? d : throw new SqlError(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
    }
    static TableDef Clone(TableDef d) => System.Text.Json.JsonSerializer.Deserialize<TableDef>(System.Text.Json.JsonSerializer.Serialize(d));

    public TableDef TableFromDefinition(string name, TableDefinition td)
    {
        var def = new TableDef { Name = name };
        foreach (var cd in td.ColumnDefinitions) AddColumn(def, cd);
        foreach (var c in td.TableConstraints) AddConstraint(def, c);
        return def;
    }
    void AddColumn(TableDef def, ColumnDefinition cd)
    {
        var col = new ColDef { Name = cd.ColumnIdentifier.Value, Type = cd.DataType != null ? Ty.From(cd.DataType).Decl : "NVARCHAR(4000)" };
        // Computed columns are refused here, whereas SQL Server supports them, including PERSISTED
        // ones.
        if (cd.ComputedColumnExpression != null) throw new SqlError(40000, "Computed columns are not supported by the stand-in.");
        if (cd.IdentityOptions != null) { col.Identity = true; col.Nullable = false; if (cd.IdentityOptions.IdentitySeed != null) col.Seed = long.Parse(Text(cd.IdentityOptions.IdentitySeed)); }
        if (cd.DefaultConstraint != null) { col.Default = Text(cd.DefaultConstraint.Expression); col.DefaultName = cd.DefaultConstraint.ConstraintIdentifier?.Value; }
        def.Cols.Add(col);
        foreach (var c in cd.Constraints)
        {
            switch (c)
            {
                case NullableConstraintDefinition n: col.Nullable = n.Nullable; break;
                case UniqueConstraintDefinition u:
                    {
                        var k = new KeyDef { Name = u.ConstraintIdentifier?.Value ?? (u.IsPrimaryKey ? "PK_" + def.Name : "UQ_" + def.Name + "_" + col.Name), Cols = { col.Name } };
                        if (u.IsPrimaryKey) { def.Pk = k; col.Nullable = false; } else def.Uniques.Add(k);
                        break;
                    }
                case ForeignKeyConstraintDefinition fk:
                    def.Fks.Add(new FkDef { Name = fk.ConstraintIdentifier?.Value, Cols = { col.Name }, RefTable = fk.ReferenceTableName.BaseIdentifier.Value, RefCols = fk.ReferencedTableColumns.Select(x => x.Value).ToList(), OnDelete = Action(fk.DeleteAction), OnUpdate = Action(fk.UpdateAction) });
                    break;
                case DefaultConstraintDefinition dc: col.Default = Text(dc.Expression); col.DefaultName = dc.ConstraintIdentifier?.Value; break;
            }
        }
    }
    static string Action(DeleteUpdateAction a) => a switch { DeleteUpdateAction.Cascade => "CASCADE", DeleteUpdateAction.SetNull => "SET NULL", DeleteUpdateAction.SetDefault => "SET DEFAULT", _ => null };
    void AddConstraint(TableDef def, ConstraintDefinition c)
    {
        switch (c)
        {
            case UniqueConstraintDefinition u:
                {
                    var k = new KeyDef { Name = u.ConstraintIdentifier?.Value ?? (u.IsPrimaryKey ? "PK_" + def.Name : "UQ_" + def.Name), Cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList() };
                    foreach (var n in k.Cols) if (def.Col(n) == null) throw new SqlError(1911, $"Column name '{n}' does not exist in the target table or view.");
                    if (u.IsPrimaryKey)
                    {
                        if (def.Pk != null) throw new SqlError(1779, $"Table '{def.Name}' already has a primary key defined on it.");
                        def.Pk = k; foreach (var n in k.Cols) def.Col(n).Nullable = false;
                    }
                    else def.Uniques.Add(k);
                    break;
                }
            case ForeignKeyConstraintDefinition fk:
                def.Fks.Add(new FkDef { Name = fk.ConstraintIdentifier?.Value, Cols = fk.Columns.Select(x => x.Value).ToList(), RefTable = fk.ReferenceTableName.BaseIdentifier.Value, RefCols = fk.ReferencedTableColumns.Select(x => x.Value).ToList(), OnDelete = Action(fk.DeleteAction), OnUpdate = Action(fk.UpdateAction) });
                break;
            case DefaultConstraintDefinition dc:
                {
                    var col = def.Col(dc.Column.Value) ?? throw new SqlError(1752, $"Column '{dc.Column.Value}' in table '{def.Name}' is invalid for creating a default constraint.");
                    if (col.Default != null) throw new SqlError(1781, "Column already has a DEFAULT bound to it.");
                    col.Default = Text(dc.Expression); col.DefaultName = dc.ConstraintIdentifier?.Value;
                    break;
                }
        }
    }

    public void CreateTable(TableDef def, Frame f)
    {
        bool temp = def.Name.StartsWith('#');
        if (temp ? Temps.ContainsKey(def.Name) : Db.Exists(def.Name)) throw new SqlError(2714, $"There is already an object named '{def.Name}' in the database.");
        if (def.Cols.Count(c => c.Identity) > 1) throw new SqlError(2744, $"Multiple identity columns specified for table '{def.Name}'. Only one identity column per table is allowed.");
        var qn = temp ? "temp." + Sql.Q(TempName(def.Name)) : Sql.Q(def.Name);
        Raw(def.CreateSql(qn, DefaultSql));
        var ident = def.IdentityCol;
        if (ident != null && ident.Seed != 1) Raw($"INSERT INTO {(temp ? "temp." : "")}sqlite_sequence (name, seq) VALUES ({Sql.Lit(temp ? TempName(def.Name) : def.Name)}, {ident.Seed - 1})");
        if (temp) Temps[def.Name] = def; else Db.SaveTable(Conn, def);
    }

    /// <summary>Re-creates a table with a changed definition, keeping the rows of the columns both have.</summary>
    void Rebuild(TableDef old, TableDef nd)
    {
        var tmp = Sql.Q("__rebuild_" + old.Name);
        var common = nd.Cols.Where(c => old.Col(c.Name) != null).Select(c => Sql.Q(c.Name)).ToList();
        bool outer = Conn_AutoCommit();
        if (outer) Raw("BEGIN");
        try
        {
            Raw($"DROP TABLE IF EXISTS {tmp}");
            Raw(nd.CreateSql(tmp, DefaultSql));
            var seq = Scalar($"SELECT seq FROM sqlite_sequence WHERE name = {Sql.Lit(old.Name)}");
            Raw($"INSERT INTO {tmp} ({string.Join(", ", common)}) SELECT {string.Join(", ", common)} FROM {Sql.Q(old.Name)}");
            Raw($"DROP TABLE {Sql.Q(old.Name)}");
            Raw($"ALTER TABLE {tmp} RENAME TO {Sql.Q(old.Name)}");
            if (seq != null && seq is not DBNull) Raw($"UPDATE sqlite_sequence SET seq = {seq} WHERE name = {Sql.Lit(old.Name)}");
            foreach (var (_, (t, sql)) in Db.Indexes.Where(i => i.Value.Table.Equals(old.Name, StringComparison.OrdinalIgnoreCase)).ToList())
                try { Raw(sql); } catch (SqlError) { }
            nd.Id = old.Id;
            Db.SaveTable(Conn, nd);
            if (outer) Raw("COMMIT");
        }
        catch
        {
            if (outer) { try { Raw("ROLLBACK"); } catch { } Db.Load(Conn); }
            throw;
        }
    }

    // ---------------- system procedures ----------------
    bool SystemProc(string name, List<(string Name, object V, Ty T, bool Out)> args, Frame f)
    {
        switch (name.ToLowerInvariant())
        {
            case "sp_executesql":
                {
                    var nf = new Frame { Depth = f.Depth + 1, Caller = f };
                    if (args.Count > 1 && args[1].V is string decl && decl.Trim().Length > 0)
                    {
                        foreach (var (n, t) in ParseParamDecls(decl)) nf.Vars[n] = new Var { T = t };
                        var rest = args.Skip(2).ToList();
                        var names = nf.Vars.Keys.ToList();
                        // Values are copied into the inner frame, but nothing is copied back for
                        // parameters marked OUTPUT, unlike SQL Server, where sp_executesql returns
                        // output parameter values to the caller.
                        for (int i = 0; i < rest.Count; i++)
                        {
                            var key = rest[i].Name != "" ? rest[i].Name : i < names.Count ? names[i] : null;
                            if (key != null && nf.Vars.TryGetValue(key, out var v)) v.Value = ConvertTo(rest[i].V, rest[i].T, v.T);
                        }
                    }
                    RunText(Conv.ToText(args[0].V), nf);
                    return true;
                }
            case "sp_helpuser":
                // One fixed row for dbo is returned with the login's UTF-8 bytes as SID, whereas
                // SQL Server lists every user of the database with its real security identifier.
                SendResult(new List<SCol>
                {
                    new() { Name = "UserName", T = new Ty(K.NVarChar, 128, 0, 0) }, new() { Name = "RoleName", T = new Ty(K.NVarChar, 128, 0, 0) },
                    new() { Name = "LoginName", T = new Ty(K.NVarChar, 128, 0, 0) }, new() { Name = "DefDBName", T = new Ty(K.NVarChar, 128, 0, 0) },
                    new() { Name = "DefSchemaName", T = new Ty(K.NVarChar, 128, 0, 0) }, new() { Name = "UserID", T = Ty.Int }, new() { Name = "SID", T = new Ty(K.VarBinary, 85, 0, 0) }
                }, new[] { new object[] { "dbo", "db_owner", Login, DbName, "dbo", 1, System.Text.Encoding.UTF8.GetBytes(Login) } }, f);
                return true;
            case "sp_rename":
                {
                    var parts = Conv.ToText(args[0].V).Replace("[", "").Replace("]", "").Split('.');
                    var newName = Conv.ToText(args[1].V);
                    var kind = args.Count > 2 ? Conv.ToText(args[2].V) : "";
                    // Any type other than COLUMN is treated as a table rename here, whereas SQL
                    // Server's sp_rename also renames indexes, constraints, databases and user
                    // data types by @objtype.
                    if (kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase))
                    {
                        var def = Db.Tables.TryGetValue(parts[^2], out var d) ? d : throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                        var col = def.Col(parts[^1]) ?? throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                        Raw($"ALTER TABLE {Sql.Q(def.Name)} RENAME COLUMN {Sql.Q(col.Name)} TO {Sql.Q(newName)}");
                        if (def.Pk != null) def.Pk.Cols = def.Pk.Cols.Select(c => c.Equals(col.Name, StringComparison.OrdinalIgnoreCase) ? newName : c).ToList();
                        col.Name = newName; Db.SaveTable(Conn, def);
                    }
                    else
                    {
                        var def = Db.Tables.TryGetValue(parts[^1], out var d) ? d : throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype is wrong.");
                        Raw($"ALTER TABLE {Sql.Q(def.Name)} RENAME TO {Sql.Q(newName)}");
                        Db.Remove(Conn, "T", def.Name); def.Name = newName; Db.SaveTable(Conn, def);
                    }
                    return true;
                }
            // These procedures succeed without doing anything here, whereas in SQL Server they
            // act, for example sp_getapplock takes a lock and sp_updatestats refreshes statistics.
            case "sp_updatestats": case "sp_getapplock": case "sp_releaseapplock": case "sp_addextendedproperty": case "sp_updateextendedproperty":
            case "sp_recompile": case "sp_refreshview": case "sp_configure": case "sp_dboption": case "sp_reset_connection": case "sp_unprepare":
                return true;
            case "sp_databases":
                SendResult(new List<SCol> { new() { Name = "DATABASE_NAME", T = new Ty(K.NVarChar, 128, 0, 0) }, new() { Name = "DATABASE_SIZE", T = Ty.Int }, new() { Name = "REMARKS", T = new Ty(K.VarChar, 254, 0, 0) } },
                    _srv.Databases().Select(d => new object[] { d.Name, (int)(new FileInfo(d.Path).Length / 1024), null }).ToList(), f);
                return true;
        }
        return false;
    }

    // ---------------- catalog views ----------------
    Src SysView(string db, string schema, string name)
    {
        var n = name.ToLowerInvariant(); var sch = schema?.ToLowerInvariant();
        bool sys = sch == "sys" || (sch == null || sch == "dbo") && n.StartsWith("sys") && !Db.Tables.ContainsKey(name);
        bool isv = sch == "information_schema";
        // A database name that is not found falls back to the current database, and master also
        // maps to the current one, whereas SQL Server raises an error for an unknown database and
        // reads master's own catalog.
        var target = db != null && !db.Equals("master", StringComparison.OrdinalIgnoreCase) ? _srv.GetDb(db) ?? Db : Db;
        var nv = new Ty(K.NVarChar, 128, 0, 0);
        (string, Ty)[] cols; IEnumerable<object[]> rows;
        IEnumerable<(string Name, string Type, long Id, long Parent)> Objects()
        {
            foreach (var t in target.Tables.Values) yield return (t.Name, "U", t.Id, 0);
            foreach (var m in target.Modules.Values) yield return (m.Name, m.Kind, m.Id, m.Kind == "TR" && target.Tables.TryGetValue(m.Table, out var tt) ? tt.Id : 0);
        }
        string Desc(string t) => t switch { "U" => "USER_TABLE", "V" => "VIEW", "P" => "SQL_STORED_PROCEDURE", "FN" => "SQL_SCALAR_FUNCTION", _ => "SQL_TRIGGER" };
        if (sys && n is "databases" or "sysdatabases")
        {
            cols = new[] { ("name", nv), ("database_id", Ty.Int), ("dbid", Ty.Of(K.SmallInt)), ("filename", new Ty(K.NVarChar, 260, 0, 0)), ("state_desc", new Ty(K.NVarChar, 60, 0, 0)), ("create_date", Ty.Of(K.DateTime)), ("crdate", Ty.Of(K.DateTime)) };
            // database_id follows the order of the list and state_desc is always ONLINE, whereas
            // SQL Server keeps fixed ids (master is 1) and reports each database's real state.
            rows = _srv.Databases().Select((d, i) => new object[] { d.Name, i + 1, (short)(i + 1), d.Path, "ONLINE", File.GetCreationTime(d.Path), File.GetCreationTime(d.Path) });
        }
        else if (sys && n is "objects" or "sysobjects" or "tables" or "views" or "procedures" or "triggers" or "all_objects")
        {
            // Each view here carries both the sys.objects and the sysobjects column names, and
            // lists only tables and modules, whereas SQL Server also lists constraints such as PK,
            // UQ, F and D as objects.
            cols = new[] { ("name", nv), ("object_id", Ty.Int), ("id", Ty.Int), ("type", new Ty(K.Char, 2, 0, 0)), ("xtype", new Ty(K.Char, 2, 0, 0)), ("type_desc", new Ty(K.NVarChar, 60, 0, 0)), ("parent_object_id", Ty.Int), ("parent_obj", Ty.Int), ("schema_id", Ty.Int), ("uid", Ty.Of(K.SmallInt)), ("is_ms_shipped", Ty.Of(K.Bit)) };
            var want = n switch { "tables" => "U", "views" => "V", "procedures" => "P", "triggers" => "TR", _ => null };
            rows = Objects().Where(o => want == null || o.Type == want).Select(o => new object[] { o.Name, (int)o.Id, (int)o.Id, o.Type, o.Type, Desc(o.Type), (int)o.Parent, (int)o.Parent, 1, (short)1, false });
        }
        else if (sys && n is "columns" or "syscolumns" || isv && n == "columns")
        {
            var list = target.Tables.Values.SelectMany(t => t.Cols.Select((c, i) => (t, c, i))).ToList();
            if (isv)
            {
                cols = new[] { ("TABLE_CATALOG", nv), ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("COLUMN_NAME", nv), ("ORDINAL_POSITION", Ty.Int), ("COLUMN_DEFAULT", new Ty(K.NVarChar, 4000, 0, 0)), ("IS_NULLABLE", new Ty(K.VarChar, 3, 0, 0)), ("DATA_TYPE", nv), ("CHARACTER_MAXIMUM_LENGTH", Ty.Int), ("NUMERIC_PRECISION", Ty.Of(K.TinyInt)), ("NUMERIC_SCALE", Ty.Int) };
                rows = list.Select(x => { var t = x.c.T(); return new object[] { target.Name, "dbo", x.t.Name, x.c.Name, x.i + 1, x.c.Default == null ? null : "(" + x.c.Default + ")", x.c.Nullable ? "YES" : "NO", t.Decl.Split('(')[0].ToLowerInvariant(), t.IsText || t.IsBinary ? t.Len : (object)null, t.IsNumber ? (byte)t.Prec : (object)null, t.IsNumber ? t.Scale : (object)null }; });
            }
            else
            {
                cols = new[] { ("object_id", Ty.Int), ("id", Ty.Int), ("name", nv), ("column_id", Ty.Int), ("colid", Ty.Of(K.SmallInt)), ("max_length", Ty.Of(K.SmallInt)), ("precision", Ty.Of(K.TinyInt)), ("scale", Ty.Of(K.TinyInt)), ("is_nullable", Ty.Of(K.Bit)), ("is_identity", Ty.Of(K.Bit)) };
                rows = list.Select(x => { var t = x.c.T(); return new object[] { (int)x.t.Id, (int)x.t.Id, x.c.Name, x.i + 1, (short)(x.i + 1), (short)(t.IsMax ? -1 : t.IsUnicode ? t.Len * 2 : t.Len), (byte)t.Prec, (byte)t.Scale, x.c.Nullable, x.c.Identity }; });
            }
        }
        else if (isv && n is "tables" or "views" or "routines")
        {
            if (n == "routines")
            {
                cols = new[] { ("ROUTINE_CATALOG", nv), ("ROUTINE_SCHEMA", nv), ("ROUTINE_NAME", nv), ("ROUTINE_TYPE", new Ty(K.NVarChar, 20, 0, 0)) };
                rows = Objects().Where(o => o.Type is "P" or "FN").Select(o => new object[] { target.Name, "dbo", o.Name, o.Type == "P" ? "PROCEDURE" : "FUNCTION" });
            }
            else
            {
                cols = new[] { ("TABLE_CATALOG", nv), ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("TABLE_TYPE", new Ty(K.VarChar, 10, 0, 0)) };
                rows = Objects().Where(o => o.Type == "V" || o.Type == "U" && n == "tables").Select(o => new object[] { target.Name, "dbo", o.Name, o.Type == "U" ? "BASE TABLE" : "VIEW" });
            }
        }
        else return null;
        var tname = "__sys_" + (isv ? "is_" : "") + n + "@" + Spid;
        var def = new TableDef { Name = tname, Cols = cols.Select(c => new ColDef { Name = c.Item1, Type = c.Item2.Decl }).ToList() };
        Raw($"DROP TABLE IF EXISTS temp.{Sql.Q(tname)}");
        Raw(def.CreateSql("temp." + Sql.Q(tname), DefaultSql));
        foreach (var r in rows)
        {
            var tr = new Translator(this, new Frame());
            NonQuery($"INSERT INTO temp.{Sql.Q(tname)} VALUES ({string.Join(", ", r.Select(v => tr.Param(Conv.ToDb(v))))})", tr);
        }
        var src = TableSrc(def, "temp." + Sql.Q(tname), name);
        foreach (var c in src.Cols) c.BaseTable = null;
        src.Table = null;
        return src;
    }
}
