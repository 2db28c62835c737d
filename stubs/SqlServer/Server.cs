// Stands in for Microsoft SQL Server: the server's databases, each a SQLite file (<name>.db in the data folder),
// made from the project's Database/ scripts when new; backup and restore copy the files.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class Server
{
    readonly string _mainPath, _dir, _scripts;
    readonly Dictionary<string, Db> _dbs = new(StringComparer.OrdinalIgnoreCase);
    public readonly string DefaultDb;
    public readonly object ExecLock = new();

    public Server(string mainPath, string dir, string scripts)
    {
        _mainPath = mainPath; _dir = dir; _scripts = scripts;
        DefaultDb = Path.GetFileNameWithoutExtension(mainPath);
        Directory.CreateDirectory(dir);
    }

    public void Log(string s) { lock (this) Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss} {s}"); }

    string PathOf(string name)
    {
        if (name.Equals(DefaultDb, StringComparison.OrdinalIgnoreCase)) return _mainPath;
        var hit = Directory.EnumerateFiles(_dir, "*.db").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));
        return hit ?? Path.Combine(_dir, name + ".db");
    }
    static bool IsSystem(string name) => name.ToLowerInvariant() is "master" or "tempdb" or "model" or "msdb";

    /// <summary>The database of that name; null when it has no file (the default database and system ones are made when missing).</summary>
    public Db GetDb(string name)
    {
        name = name.Trim('[', ']');
        lock (_dbs)
        {
            if (_dbs.TryGetValue(name, out var db) && File.Exists(db.Path)) return db;
            var path = PathOf(name);
            bool isNew = !File.Exists(path);
            if (isNew && !name.Equals(DefaultDb, StringComparison.OrdinalIgnoreCase) && !IsSystem(name)) return null;
            return _dbs[name] = Init(IsSystem(name) ? name.ToLowerInvariant() : name.Equals(DefaultDb, StringComparison.OrdinalIgnoreCase) ? DefaultDb : Path.GetFileNameWithoutExtension(path), path, isNew && !IsSystem(name));
        }
    }

    Db Init(string name, string path, bool runScripts)
    {
        var db = new Db { Name = name, Path = path };
        using (var c = new SqliteConnection($"Data Source={path};Pooling=False"))
        {
            c.Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode=WAL; " + Db.MetaDdl;
            cmd.ExecuteNonQuery();
        }
        db.Conn = Open(db);
        db.Load(db.Conn);
        if (runScripts && _scripts != null && Directory.Exists(_scripts))
        {
            var prev = Session.Current;
            var s = new Session(this, Stream.Null);
            s.Attach(db);
            int errors = 0;
            s.ErrorHook = (file, e) => { errors++; if (errors <= 50) Log($"script {file}: error {e.Number}: {e.Message}"); };
            foreach (var file in Directory.GetFiles(_scripts, "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal))
                s.RunScript(file);
            Log($"database '{name}' created in {path} from {_scripts} ({errors} errors)");
            s.Detach();
            Session.Current = prev;
        }
        return db;
    }

    public SqliteConnection Open(Db db)
    {
        var c = new SqliteConnection($"Data Source={db.Path};Pooling=False;Default Timeout=30");
        c.Open();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "PRAGMA busy_timeout=30000; PRAGMA foreign_keys=ON; PRAGMA legacy_alter_table=ON; PRAGMA temp_store=MEMORY; PRAGMA case_sensitive_like=OFF;";
            cmd.ExecuteNonQuery();
        }
        Functions.Register(c);
        return c;
    }

    public IEnumerable<Db> Databases()
    {
        var names = new[] { "master" }.Concat(Directory.EnumerateFiles(_dir, "*.db").Select(Path.GetFileNameWithoutExtension).Where(n => !IsSystem(n)))
            .Append(DefaultDb).Distinct(StringComparer.OrdinalIgnoreCase);
        return names.Select(GetDb).Where(d => d != null).ToList();
    }

    public void CreateDatabase(string name)
    {
        if (GetDb(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        if (!Regex.IsMatch(name, @"^[\w\-. ]+$")) throw new SqlError(1807, $"Could not create database '{name}'.");
        lock (_dbs) _dbs[name] = Init(name, Path.Combine(_dir, name + ".db"), true);
    }
    public void DropDatabase(string name, bool ifExists)
    {
        var db = GetDb(name);
        if (db == null) { if (ifExists) return; throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission."); }
        // System databases get the in-use error here, where SQL Server refuses them as system
        // databases. The default database is refused even when no session is using it.
        if (IsSystem(name) || db.Path == _mainPath) throw new SqlError(3702, $"Cannot drop database \"{name}\" because it is currently in use.");
        lock (_dbs) _dbs.Remove(name);
        db.Conn.Dispose();
        foreach (var f in new[] { db.Path, db.Path + "-wal", db.Path + "-shm" }) if (File.Exists(f)) File.Delete(f);
    }

    /// <summary>A path of the program's (Windows) disk as used here: backslashes become slashes, a drive letter is dropped.</summary>
    public static string LocalPath(string p)
    {
        p = p.Replace('\\', '/');
        if (Regex.IsMatch(p, "^[A-Za-z]:/")) p = p[2..];
        return p;
    }
    public void Backup(string name, string path)
    {
        var db = GetDb(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        path = LocalPath(path);
        var dir = Path.GetDirectoryName(Path.GetFullPath(path));
        if (!Directory.Exists(dir)) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
        // An existing backup file is replaced. SQL Server by default appends a new backup to the
        // file's media set instead.
        if (File.Exists(path)) File.Delete(path);
        var src = db.Conn;
        using var dst = new SqliteConnection($"Data Source={path};Pooling=False"); dst.Open();
        src.BackupDatabase(dst);
    }
    public void Restore(string name, string path)
    {
        path = LocalPath(path);
        if (!File.Exists(path)) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).");
        var db = GetDb(name);
        if (db == null) { var p = Path.Combine(_dir, name + ".db"); File.Copy(path, p); GetDb(name); return; }
        using var src = new SqliteConnection($"Data Source={path};Pooling=False;Mode=ReadOnly"); src.Open();
        src.BackupDatabase(db.Conn);
        db.Load(db.Conn);
    }
}
