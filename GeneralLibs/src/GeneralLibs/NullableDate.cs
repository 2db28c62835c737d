using System;
using System.Globalization;

namespace GeneralLibs
{
    /// <summary>
    /// Ngày tháng có thể để trống. ToString() cho ra hằng ngày giờ viết thẳng vào câu SQL
    /// ('yyyy-MM-dd HH:mm:ss.fff', hoặc NULL khi để trống); ToVnFormat() cho ra dd/MM/yyyy để hiển thị.
    /// </summary>
    [Serializable]
    public class NullableDate
    {
        private bool _IsNull = true;
        private DateTime _Date = DateTime.MinValue;

        /// <summary>
        /// Ngày để trống
        /// </summary>
        public NullableDate()
        {
        }

        public NullableDate(DateTime date)
        {
            _Date = date;
            _IsNull = false;
        }

        /// <summary>
        /// True khi chưa có ngày
        /// </summary>
        public bool IsNull
        {
            get { return _IsNull; }
        }

        /// <summary>
        /// Ngày đang giữ; DateTime.MinValue khi để trống
        /// </summary>
        public DateTime Date
        {
            get { return _Date; }
        }

        /// <summary>
        /// Hằng ngày giờ dùng trong câu SQL, ví dụ '2024-03-05 08:30:00.000'; NULL khi để trống
        /// </summary>
        public override string ToString()
        {
            if (_IsNull) return "NULL";
            return "'" + _Date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Ngày theo kiểu Việt Nam dd/MM/yyyy; chuỗi rỗng khi để trống
        /// </summary>
        public string ToVnFormat()
        {
            if (_IsNull) return "";
            return _Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
