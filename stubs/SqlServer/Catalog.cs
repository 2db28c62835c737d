// Stands in for Microsoft SQL Server: its catalog (tables with SQL Server column types, keys, identities, defaults;
// views, procedures, functions and triggers kept as their T-SQL text) stored beside the data in the SQLite file.
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class ColDef
{
    public string Name { get; set; }
    public string Type { get; set; }
    public bool Nullable { get; set; } = true;
    public bool Identity { get; set; }
    public long Seed { get; set; } = 1;
    public string Default { get; set; }          // T-SQL expression text
    public string DefaultName { get; set; }
    Ty _t; public Ty T() => _t ??= Ty.Parse(Type);
}
sealed class KeyDef { public string Name { get; set; } public List<string> Cols { get; set; } = new(); public bool Index { get; set; } public string Where { get; set; } }
sealed class FkDef { public string Name { get; set; } public List<string> Cols { get; set; } = new(); public string RefTable { get; set; } public List<string> RefCols { get; set; } = new(); public string OnDelete { get; set; } public string OnUpdate { get; set; } }

sealed class TableDef
{
    public string Name { get; set; }
    public List<ColDef> Cols { get; set; } = new();
    public KeyDef Pk { get; set; }
    public List<KeyDef> Uniques { get; set; } = new();
    public List<FkDef> Fks { get; set; } = new();
    public long Id { get; set; }
    public ColDef Col(string n) => Cols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
    public ColDef IdentityCol => Cols.FirstOrDefault(c => c.Identity);
    public bool IsKey(string col) => Pk != null ? Pk.Cols.Contains(col, StringComparer.OrdinalIgnoreCase)
        : Uniques.FirstOrDefault(u => !u.Index) is { } u && u.Cols.Contains(col, StringComparer.OrdinalIgnoreCase);

    /// <summary>The SQLite CREATE TABLE for this definition (identity column as the rowid alias).</summary>
    public string CreateSql(string qualifiedName, Func<string, Ty, string> defaultSql)
    {
        var sb = new StringBuilder($"CREATE TABLE {qualifiedName} (");
        var ident = IdentityCol;
        for (int i = 0; i < Cols.Count; i++)
        {
            var c = Cols[i]; var t = c.T();
            if (i > 0) sb.Append(", ");
            sb.Append(Sql.Q(c.Name)).Append(' ');
            // Any identity column, whatever its declared T-SQL type (bigint or decimal, say), is
            // created as SQLite's INTEGER rowid alias, and its NOT NULL and default are not
            // written.
            if (c == ident) { sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
            sb.Append(t.Decl.Replace("(MAX)", "(-1)"));
            if (!c.Nullable) sb.Append(" NOT NULL");
            if (c.Default != null) sb.Append(" DEFAULT (").Append(defaultSql(c.Default, t)).Append(')');
            if (t.IsText) sb.Append(" COLLATE TSQL"); // uniqueidentifiers are kept in one canonical upper-case form
        }
        if (Pk != null)
        {
            bool identPk = ident != null && Pk.Cols.Count == 1 && Pk.Cols[0].Equals(ident.Name, StringComparison.OrdinalIgnoreCase);
            // Because the identity column takes SQLite's primary key, a declared primary key on
            // other columns is kept only as UNIQUE; in SQL Server an identity column needs no key,
            // and the declared key stays the primary key.
            if (!identPk) sb.Append(ident != null ? ", UNIQUE (" : ", PRIMARY KEY (").Append(string.Join(", ", Pk.Cols.Select(Sql.Q))).Append(')');
        }
        // SQLite lets a UNIQUE column hold many NULLs, while a SQL Server unique constraint
        // accepts only one, so inserts that SQL Server would reject can succeed here.
        foreach (var u in Uniques.Where(u => !u.Index)) sb.Append(", UNIQUE (").Append(string.Join(", ", u.Cols.Select(Sql.Q))).Append(')');
        foreach (var f in Fks)
        {
            sb.Append(", FOREIGN KEY (").Append(string.Join(", ", f.Cols.Select(Sql.Q))).Append(") REFERENCES ").Append(Sql.Q(f.RefTable))
              .Append(" (").Append(string.Join(", ", f.RefCols.Select(Sql.Q))).Append(')');
            if (f.OnDelete != null) sb.Append(" ON DELETE ").Append(f.OnDelete);
            if (f.OnUpdate != null) sb.Append(" ON UPDATE ").Append(f.OnUpdate);
        }
        return sb.Append(')').ToString();
    }
}

/// <summary>A view, procedure, scalar function or trigger: its T-SQL text (re-parsed when run).</summary>
sealed class ModuleDef
{
    public string Name { get; set; }
    public string Kind { get; set; }   // V, P, FN, TR
    public string Text { get; set; }
    public string Table { get; set; }  // triggers: the table
    public string Actions { get; set; } // triggers: I, U, D letters
    public long Id { get; set; }
}

/// <summary>One database: a SQLite file with its catalog cached in memory, shared by the sessions using it.</summary>
sealed class Db
{
    public string Name, Path;
    public readonly Dictionary<string, TableDef> Tables = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, ModuleDef> Modules = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, (string Table, string Sql)> Indexes = new(StringComparer.OrdinalIgnoreCase);
    public int Version, OpenTrans;
    public SqliteConnection Conn;
    public readonly HashSet<string> Attached = new(StringComparer.OrdinalIgnoreCase);
    public readonly object Lock = new();

    public const string MetaDdl = "CREATE TABLE IF NOT EXISTS __meta (kind TEXT NOT NULL, name TEXT NOT NULL COLLATE NOCASE, body TEXT, PRIMARY KEY (kind, name))";

    public void Load(SqliteConnection c)
    {
        lock (Lock)
        {
            Tables.Clear(); Modules.Clear(); Indexes.Clear();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT kind, name, body, rowid FROM __meta";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                var kind = r.GetString(0); var body = r.GetString(2); long id = r.GetInt64(3);
                if (kind == "T") { var t = JsonSerializer.Deserialize<TableDef>(body); t.Id = id; Tables[t.Name] = t; }
                else if (kind == "I") { var parts = body.Split('\u0001'); Indexes[r.GetString(1)] = (parts[0], parts[1]); }
                else { var m = JsonSerializer.Deserialize<ModuleDef>(body); m.Id = id; Modules[m.Name] = m; }
            }
            Version++;
        }
    }

    public void SaveTable(SqliteConnection c, TableDef t)
    {
        Put(c, "T", t.Name, JsonSerializer.Serialize(t));
        t.Id = RowId(c, "T", t.Name);
        lock (Lock) { Tables[t.Name] = t; Version++; }
    }
    public void SaveModule(SqliteConnection c, ModuleDef m)
    {
        Put(c, "M", m.Name, JsonSerializer.Serialize(m));
        m.Id = RowId(c, "M", m.Name);
        lock (Lock) { Modules[m.Name] = m; Version++; }
    }
    public void SaveIndex(SqliteConnection c, string name, string table, string sql)
    {
        Put(c, "I", name, table + "\u0001" + sql);
        lock (Lock) { Indexes[name] = (table, sql); Version++; }
    }
    public void Remove(SqliteConnection c, string kind, string name)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "DELETE FROM __meta WHERE kind = $k AND name = $n";
        cmd.Parameters.AddWithValue("$k", kind); cmd.Parameters.AddWithValue("$n", name);
        cmd.ExecuteNonQuery();
        lock (Lock)
        {
            if (kind == "T") Tables.Remove(name); else if (kind == "I") Indexes.Remove(name); else Modules.Remove(name);
            Version++;
        }
    }
    static void Put(SqliteConnection c, string kind, string name, string body)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "INSERT OR REPLACE INTO __meta (kind, name, body) VALUES ($k, $n, $b)";
        cmd.Parameters.AddWithValue("$k", kind); cmd.Parameters.AddWithValue("$n", name); cmd.Parameters.AddWithValue("$b", body);
        cmd.ExecuteNonQuery();
    }
    static long RowId(SqliteConnection c, string kind, string name)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT rowid FROM __meta WHERE kind = $k AND name = $n";
        cmd.Parameters.AddWithValue("$k", kind); cmd.Parameters.AddWithValue("$n", name);
        return Convert.ToInt64(cmd.ExecuteScalar() ?? 0L);
    }
    public bool Exists(string name) => Tables.ContainsKey(name) || Modules.ContainsKey(name);
}

static class Sql
{
    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
}
