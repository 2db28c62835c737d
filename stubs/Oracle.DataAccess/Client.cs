// Stands in for Oracle.DataAccess.Client (unmanaged ODP.NET), as the hospital prescription import
// in BanLe calls it: OracleConnection / OracleCommand / OracleParameter / OracleDataAdapter.
// There is no Oracle server here: the connection string's Data Source names a local SQLite file
// (tables thuoc_xuat, thuoc_xuat_ctiet, ...), and the code's SQL runs on it unchanged through
// Microsoft.Data.Sqlite. ":name" bind variables bind by name (BindByName) or, as in ODP.NET by
// default, by position. Column types follow the columns' declared Oracle types: DATE/TIMESTAMP
// give DateTime, NUMBER gives decimal, text gives string.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Microsoft.Data.Sqlite;

namespace Oracle.DataAccess.Client
{
    /// <summary>An error reported by the database, with Oracle's error number.</summary>
    public class OracleException : DbException
    {
        internal OracleException(int number, string message, Exception inner = null)
            : base("ORA-" + number.ToString("00000") + ": " + message, inner)
        {
        }
    }

    /// <summary>A session on the database file named by the connection string's Data Source.</summary>
    public class OracleConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        /// <summary>The SQLite file named by Data Source.</summary>
        private string DataSource
        {
            get
            {
                var b = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? "" };
                object v;
                return b.TryGetValue("Data Source", out v) ? Convert.ToString(v) : "";
            }
        }

        private static readonly object ProviderLock = new object();
        private static bool _providerSet;

        public void Open()
        {
            lock (ProviderLock)
            {
                if (!_providerSet)
                {
                    SQLitePCL.raw.SetProvider(new SQLitePCL.SQLite3Provider_e_sqlite3());
                    _providerSet = true;
                }
            }
            if (Sqlite != null) throw new InvalidOperationException("The connection is already open.");
            string file = DataSource;
            // Unlike ODP.NET, which resolves Data Source as an Oracle net service name and
            // connects to a server, Open here needs Data Source to name an existing SQLite file,
            // opened read-write, and reports ORA-12154 when the file is absent or cannot be
            // opened.
            if (string.IsNullOrWhiteSpace(file) || !File.Exists(file))
                throw new OracleException(12154, "TNS:could not resolve the connect identifier specified (" + file + ")");
            var sb = new SqliteConnectionStringBuilder { DataSource = file, Mode = SqliteOpenMode.ReadWrite };
            var conn = new SqliteConnection(sb.ToString());
            try
            {
                conn.Open();
            }
            catch (SqliteException ex)
            {
                conn.Dispose();
                throw new OracleException(12154, ex.Message, ex);
            }
            Sqlite = conn;
        }

        public OracleCommand CreateCommand()
        {
            return new OracleCommand { Connection = this };
        }

        public void Dispose()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }
    }

    /// <summary>A bind variable.</summary>
    public class OracleParameter
    {
        public OracleParameter(string parameterName, object obj)
        {
            ParameterName = parameterName;
            Value = obj;
        }

        /// <summary>
        /// ParameterName and Value are internal and read-only here, whereas ODP.NET's
        /// OracleParameter exposes both as public, settable properties.
        /// </summary>
        internal string ParameterName { get; private set; }

        internal object Value { get; private set; }
    }

    /// <summary>The bind variables of a command.</summary>
    public class OracleParameterCollection : IEnumerable<OracleParameter>
    {
        private readonly List<OracleParameter> _list = new List<OracleParameter>();

        public OracleParameter Add(string name, object val)
        {
            return Add(new OracleParameter(name, val));
        }

        public OracleParameter Add(OracleParameter param)
        {
            if (param == null) throw new ArgumentNullException(nameof(param));
            _list.Add(param);
            return param;
        }

        public void Clear()
        {
            _list.Clear();
        }

        internal int Count { get { return _list.Count; } }

        internal OracleParameter this[int index] { get { return _list[index]; } }

        public IEnumerator<OracleParameter> GetEnumerator() { return _list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }

    /// <summary>A SQL statement with its bind variables.</summary>
    public class OracleCommand
    {
        /// <summary>
        /// The constructor is internal here, so commands come only from
        /// OracleConnection.CreateCommand; ODP.NET's OracleCommand also has public constructors.
        /// </summary>
        internal OracleCommand()
        {
            Parameters = new OracleParameterCollection();
        }

        public string CommandText { get; set; }

        internal OracleConnection Connection { get; set; }

        /// <summary>True binds the parameters by name; false (the default) by position.</summary>
        public bool BindByName { get; set; }

        public OracleParameterCollection Parameters { get; private set; }

        /// <summary>Runs the statement and reads its rows.</summary>
        internal OracleDataReader ExecuteReader()
        {
            // ExecuteReader is internal and has no CommandBehavior overload here, while ODP.NET
            // exposes it publicly.
            return new OracleDataReader(Prepare().ExecuteReader());
        }

        private SqliteCommand Prepare()
        {
            if (Connection == null || Connection.Sqlite == null)
                throw new InvalidOperationException("Connection must be open for this operation");
            string sql = CommandText ?? "";
            var cmd = Connection.Sqlite.CreateCommand();
            cmd.CommandText = sql;
            if (BindByName)
            {
                foreach (OracleParameter p in Parameters)
                    cmd.Parameters.AddWithValue(":" + p.ParameterName.TrimStart(':'), ToSqlite(p.Value));
            }
            else
            {
                // Positional: the n-th parameter goes to the n-th placeholder of the statement.
                List<string> names = Placeholders(sql);
                if (names.Count != Parameters.Count && Parameters.Count > 0)
                    throw new OracleException(1008, "not all variables bound");
                var bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                // A name that occurs twice takes the value bound at its first position only, and
                // the parameters given for its later positions are counted but their values
                // unused; Oracle binds every position of a SQL statement separately.
                for (int i = 0; i < names.Count && i < Parameters.Count; i++)
                    if (bound.Add(names[i]))
                        cmd.Parameters.AddWithValue(":" + names[i], ToSqlite(Parameters[i].Value));
            }
            return cmd;
        }

        private static object ToSqlite(object value)
        {
            if (value == null) return DBNull.Value;
            // Dates go to SQLite as text to the whole second, so a fraction of a second is lost
            // even for a TIMESTAMP column, which in Oracle keeps it.
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            return value;
        }

        /// <summary>The ":name" placeholders in order, outside quoted text.</summary>
        private static List<string> Placeholders(string sql)
        {
            var names = new List<string>();
            for (int i = 0; i < sql.Length; i++)
            {
                char ch = sql[i];
                if (ch == '\'' || ch == '"')
                {
                    int end = sql.IndexOf(ch, i + 1);
                    i = end < 0 ? sql.Length : end;
                }
                else if (ch == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    i = end < 0 ? sql.Length : end;
                }
                else if (ch == ':' && i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    var name = new StringBuilder();
                    int j = i + 1;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '$' || sql[j] == '#'))
                        name.Append(sql[j++]);
                    names.Add(name.ToString());
                    i = j - 1;
                }
            }
            return names;
        }
    }

    /// <summary>Reads the rows of a query, giving each column the type of its declared Oracle type.</summary>
    internal class OracleDataReader : IDisposable
    {
        private readonly SqliteDataReader _reader;

        internal OracleDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        public int FieldCount { get { return _reader.FieldCount; } }

        /// <summary>
        /// Every column name is upper-cased, including a quoted mixed-case alias that Oracle would
        /// return as written.
        /// </summary>
        public string GetName(int i) { return _reader.GetName(i).ToUpperInvariant(); }

        public bool Read() { return _reader.Read(); }

        public Type GetFieldType(int i)
        {
            string declared = (_reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
            if (declared.Contains("DATE") || declared.Contains("TIME")) return typeof(DateTime);
            if (declared.StartsWith("NUMBER") || declared.Contains("INT") || declared.StartsWith("DEC") || declared.StartsWith("NUMERIC")
                || declared.Contains("FLOAT") || declared.Contains("DOUBLE") || declared.Contains("REAL"))
                return typeof(decimal);
            if (declared.Contains("BLOB") || declared.Contains("RAW")) return typeof(byte[]);
            if (declared.Length > 0) return typeof(string);
            Type t = _reader.GetFieldType(i);
            if (t == typeof(long) || t == typeof(double)) return typeof(decimal);
            return t == typeof(DBNull) ? typeof(string) : t;
        }

        public object GetValue(int i)
        {
            if (_reader.IsDBNull(i)) return DBNull.Value;
            Type t = GetFieldType(i);
            if (t == typeof(DateTime)) return _reader.GetDateTime(i);
            if (t == typeof(decimal)) return _reader.GetDecimal(i);
            if (t == typeof(string)) return _reader.GetString(i);
            return _reader.GetValue(i);
        }

        public void Dispose() { _reader.Dispose(); }
    }

    /// <summary>Fills a DataTable from its SelectCommand.</summary>
    public class OracleDataAdapter
    {
        public OracleCommand SelectCommand { get; set; }

        /// <summary>Adds the query's rows to the table (columns are added as needed); gives the number of rows added.</summary>
        public int Fill(DataTable dataTable)
        {
            if (dataTable == null) throw new ArgumentNullException(nameof(dataTable));
            if (SelectCommand == null) throw new InvalidOperationException("SelectCommand is not set");
            using (OracleDataReader reader = SelectCommand.ExecuteReader())
            {
                var ordinals = new int[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    DataColumn col = dataTable.Columns[name] ?? dataTable.Columns.Add(name, reader.GetFieldType(i));
                    ordinals[i] = col.Ordinal;
                }
                int n = 0;
                dataTable.BeginLoadData();
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < ordinals.Length; i++)
                        row[ordinals[i]] = reader.GetValue(i);
                    dataTable.Rows.Add(row);
                    n++;
                }
                dataTable.EndLoadData();
                dataTable.AcceptChanges();
                return n;
            }
        }
    }
}
