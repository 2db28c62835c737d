// Shared base of the report templates' typed DataSets: a typed table holds its columns by name and
// makes rows of its own row class; the DataSet hands its tables out by name, so a Copy/Clone keeps
// typed access.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace ReportTemplates
{
    /// <summary>Base of the typed report DataSets.</summary>
    public class ReportDataSet : DataSet
    {
        public ReportDataSet(string name, params DataTable[] tables)
            : base(name)
        {
            foreach (DataTable t in tables) Tables.Add(t);
        }

        /// <summary>The table of that name as its typed class.</summary>
        protected T Table<T>(string name) where T : DataTable
        {
            return (T)Tables[name];
        }
    }

    /// <summary>Base of a typed report table whose rows are of class TRow.</summary>
    public class ReportDataTable<TRow> : DataTable where TRow : DataRow
    {
        private static readonly ConstructorInfo RowCtor = typeof(TRow).GetConstructor(
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(DataRowBuilder) }, null);

        /// <summary>Columns are given as "Name" (any value) or "Name:Type" (System.Type name, e.g. "Ngay:DateTime").</summary>
        public ReportDataTable(string name, params string[] columns)
            : base(name)
        {
            foreach (string c in columns)
            {
                int i = c.IndexOf(':');
                if (i < 0) Columns.Add(c, typeof(object));
                else Columns.Add(c.Substring(0, i), Type.GetType("System." + c.Substring(i + 1), true));
            }
        }

        public TRow this[int index] { get { return (TRow)Rows[index]; } }

        public int Count { get { return Rows.Count; } }

        public TRow NewTypedRow() { return (TRow)NewRow(); }

        public void AddTypedRow(TRow row) { Rows.Add(row); }

        /// <summary>Adds a row with the values in column order.</summary>
        public TRow AddTypedRow(params object[] values)
        {
            TRow row = NewTypedRow();
            for (int i = 0; i < values.Length && i < Columns.Count; i++)
                row[i] = values[i] ?? DBNull.Value;
            Rows.Add(row);
            return row;
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (DataRow r in Rows) yield return (TRow)r;
        }

        protected override Type GetRowType() { return typeof(TRow); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)RowCtor.Invoke(new object[] { builder });
        }

        protected override DataTable CreateInstance()
        {
            return (DataTable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>Base of a typed report row: value access with DBNull read as the type's default.</summary>
    public class ReportDataRow : DataRow
    {
        protected internal ReportDataRow(DataRowBuilder builder) : base(builder) { }

        protected T Get<T>(string column)
        {
            object v = this[column];
            if (v == null || v == DBNull.Value) return default(T);
            if (v is T) return (T)v;
            Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (t == typeof(Guid)) return (T)(object)(v is string ? new Guid((string)v) : (Guid)v);
            return (T)Convert.ChangeType(v, t);
        }

        protected void Set(string column, object value)
        {
            this[column] = value ?? DBNull.Value;
        }

    }
}
