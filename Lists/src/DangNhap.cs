/*
 * Gives typed access to the Ma, Ten and IsBuiltInRecord columns of a DataRow, reading and writing
 * the row directly.
 */
using System.Data;

namespace Lists
{
    public class DangNhap : DoiTuong
    {
        public string Ma // required
        {
            get
            {
                return (string)_DataRow["Ma"];
            }
            set
            {
                _DataRow["Ma"] = value;
            }
        }

        public string Ten // required
        {
            get
            {
                return (string)_DataRow["Ten"];
            }
            set
            {
                _DataRow["Ten"] = value;
            }
        }

        public bool IsBuiltInRecord // required
        {
            get
            {
                // A DBNull in this column makes the bool cast throw InvalidCastException; it does
                // not read as false.
                return (bool)_DataRow["IsBuiltInRecord"];
            }
            set
            {
                _DataRow["IsBuiltInRecord"] = value;
            }
        }

        public DangNhap(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
}
