using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace GeneralLibs
{
    /// <summary>
    /// Sắp xếp dữ liệu theo thứ tự chữ cái tiếng Việt
    /// </summary>
    public static class SortDataAlphabetic
    {
        /// <summary>
        /// Trả về bản sao của bảng, các dòng xếp theo cột columnName (chữ cái tiếng Việt, không phân
        /// biệt hoa thường); kieuSapXep = 0 xếp tăng dần, khác 0 xếp giảm dần.
        /// </summary>
        public static DataTable DataTableSort(DataTable table, string columnName, int kieuSapXep)
        {
            DataTable result = table.Clone();
            StringComparer comparer;
            try
            {
                comparer = StringComparer.Create(new CultureInfo("vi-VN"), true);
            }
            catch (Exception)
            {
                comparer = StringComparer.InvariantCultureIgnoreCase;
            }

            var rows = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
            var sorted = kieuSapXep == 0
                ? rows.OrderBy(r => Convert.ToString(r[columnName]), comparer)
                : rows.OrderByDescending(r => Convert.ToString(r[columnName]), comparer);
            foreach (DataRow row in sorted)
                result.ImportRow(row);
            return result;
        }
    }
}
