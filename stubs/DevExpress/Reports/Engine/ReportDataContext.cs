// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    // The rows a report prints and the row being printed; looks field values up for bindings and expressions.
    internal partial class ReportDataContext
    {
        public XtraReportBase Report;
        public object Source;
        public string Member;
        public DataTable Table;
        public List<object> Rows = new List<object>();
        public int CurrentIndex;
        // Rows an aggregate (sumSum, sumCount...) runs over; null means all rows.
        public IReadOnlyCollection<int> SummaryRows;

        public object CurrentRow { get { return CurrentIndex >= 0 && CurrentIndex < Rows.Count ? Rows[CurrentIndex] : null; } }

        public static ReportDataContext Create(XtraReportBase report)
        {
            var c = new ReportDataContext { Report = report };
            object ds = report.DataSource; string member = report.DataMember;
            if (ds == null && report.Parent != null) { var parent = report.Parent.Report; if (parent != null) ds = parent.DataSource; }
            c.Fill(ds, member);
            return c;
        }

        void Fill(object ds, string member)
        {
            var bs = ds as System.Windows.Forms.BindingSource;
            if (bs != null) { if (string.IsNullOrEmpty(member)) member = bs.DataMember; ds = bs.DataSource; if (ds is System.Windows.Forms.BindingSource) { Fill(ds, member); return; } }
            Source = ds; Member = member;
            IEnumerable list = null;
            var set = ds as DataSet;
            if (set != null)
            {
                string tname = string.IsNullOrEmpty(member) ? null : member.Split('.')[0];
                Table = tname != null && set.Tables.Contains(tname) ? set.Tables[tname] : (set.Tables.Count > 0 && tname == null ? set.Tables[0] : null);
                if (Table != null) list = Table.DefaultView;
            }
            else if (ds is DataTable) { Table = (DataTable)ds; list = Table.DefaultView; }
            else if (ds is DataView) { Table = ((DataView)ds).Table; list = (DataView)ds; }
            else if (ds is IListSource) list = ((IListSource)ds).GetList();
            else if (ds is IEnumerable && !(ds is string)) list = (IEnumerable)ds;
            if (list != null) foreach (object o in list) Rows.Add(o);
            // FilterString is applied only when the rows come from a DataTable. Brackets are
            // stripped and the rest is used as a DataView row filter, and a filter that DataView
            // rejects is dropped silently so all rows stay. The library applies a report's filter
            // to list and object sources as well.
            if (Table != null && Report != null && !string.IsNullOrEmpty(Report.FilterString))
            {
                try { var v = new DataView(Table, Report.FilterString.Replace("[", "").Replace("]", ""), "", DataViewRowState.CurrentRows); Rows.Clear(); foreach (object o in v) Rows.Add(o); } catch (Exception) { }
            }
        }

        public object GetValue(string name) { return GetValue(CurrentRow, name); }

        // A context of one object (for expressions evaluated outside a report).
        public static ReportDataContext ForObject(object row)
        {
            var c = new ReportDataContext();
            if (row != null) c.Rows.Add(row);
            return c;
        }

        public object GetValue(object row, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name == "DataSource.CurrentRowIndex") return CurrentIndex;
            if (name == "DataSource.RowCount") return Rows.Count;
            if (name.StartsWith("Parameters.", StringComparison.OrdinalIgnoreCase)) return GetParameter(name.Substring(11));
            object v;
            if (TryGetField(row, name, out v)) return v;
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                string head = name.Substring(0, dot), rest = name.Substring(dot + 1);
                if (Member != null && (string.Equals(head, Member, StringComparison.OrdinalIgnoreCase) || Member.EndsWith("." + head, StringComparison.OrdinalIgnoreCase))) return GetValue(row, rest);
                var drv = row as DataRowView;
                if (drv != null)
                {
                    DataRow p = null;
                    try { if (drv.Row.Table.ParentRelations.Contains(head)) p = drv.Row.GetParentRow(head); } catch (Exception) { }
                    if (p != null && p.Table.Columns.Contains(rest)) return p[rest];
                }
                DataSet set = Source as DataSet ?? (Table != null ? Table.DataSet : null);
                if (set != null && set.Tables.Contains(head))
                {
                    DataTable t = set.Tables[head];
                    if (t == Table) return GetValue(row, rest);
                    if (t.Rows.Count > 0 && t.Columns.Contains(rest)) { foreach (DataRow r in t.Rows) if (r.RowState != DataRowState.Deleted) return r[rest]; }
                    return null;
                }
                object sub;
                if (TryGetField(row, head, out sub) && sub != null) return GetValue(sub, rest);
            }
            return null;
        }

        static bool TryGetField(object row, string name, out object value)
        {
            value = null;
            if (row == null) return false;
            var drv = row as DataRowView;
            if (drv != null)
            {
                if (!drv.Row.Table.Columns.Contains(name)) return false;
                value = drv.Row.RowState == DataRowState.Deleted ? null : drv[name];
                return true;
            }
            var dr = row as DataRow;
            if (dr != null) { if (!dr.Table.Columns.Contains(name)) return false; value = dr[name]; return true; }
            var dict = row as IDictionary;
            if (dict != null) { if (!dict.Contains(name)) return false; value = dict[name]; return true; }
            var pd = TypeDescriptor.GetProperties(row).Find(name, true);
            if (pd == null) return false;
            value = pd.GetValue(row);
            return true;
        }

        public object GetParameter(string name)
        {
            var r = Report;
            while (r != null)
            {
                var rep = r as XtraReport;
                if (rep != null && rep.Parameters[name] != null) return rep.Parameters[name].Value;
                r = r.Parent != null ? r.Parent.Report : null;
            }
            return null;
        }
    }
}
