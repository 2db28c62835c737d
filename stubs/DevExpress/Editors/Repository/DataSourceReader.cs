// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    // Reads the rows and field values of any bindable source (DataTable, DataView, BindingSource, IList of objects).
    internal static partial class DataSourceReader
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource == null) return new object[0];
            var l = ListBindingHelper.GetList(dataSource, null) as IList;
            if (l != null) return l;
            var e = ListBindingHelper.GetList(dataSource, null) as IEnumerable;
            var a = new ArrayList();
            if (e != null) foreach (var o in e) a.Add(o);
            return a;
        }

        public static PropertyDescriptorCollection GetProperties(object dataSource)
        {
            if (dataSource == null) return PropertyDescriptorCollection.Empty;
            return ListBindingHelper.GetListItemProperties(dataSource);
        }

        public static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            var rv = row as DataRowView;
            if (rv != null) return rv.Row.Table.Columns.Contains(field) ? rv[field] : null;
            var dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var p = TypeDescriptor.GetProperties(row).Find(field, true);
            return p == null ? null : p.GetValue(row);
        }

        // Key values compare loosely: 5 (int) finds 5 (long), "5" or 5.0m.
        public static bool SameKey(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (IsNumber(a) && IsNumber(b)) { try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (OverflowException) { return false; } }
            if (a is string || b is string) return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
            return false;
        }

        // A text form of a key such that keys SameKey treats as equal get the same text.
        public static string KeyText(object v)
        {
            if (v == null || v is DBNull) return null;
            if (IsNumber(v)) { try { return Convert.ToDecimal(v).ToString("0.#############################", CultureInfo.InvariantCulture); } catch (OverflowException) { return Convert.ToString(v, CultureInfo.InvariantCulture); } }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static bool IsNumber(object o) { return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte; }
    }
}
