/*
 * Wraps one row that links a quote (BaoGiaID) to a business object (DoiTuongNghiepVuID), together
 * with the partner's code and name and a Checked flag. Each property reads and writes its column
 * directly on the DataRow. A missing or mistyped value reads as Guid.Empty, an empty string or
 * false rather than throwing.
 */
namespace Lists
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Summary description for BaoGiaDoiTuong.
    /// </summary>
    public class BaoGiaDoiTuong : DoiTuong
    {
        public Guid BaoGiaID
        {
            get
            {
                if (this._DataRow["BaoGiaID"] is Guid)
                    return (Guid)this._DataRow["BaoGiaID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["BaoGiaID"] = value;
            }
        }

        public Guid DoiTuongNghiepVuID
        {
            get
            {
                if (this._DataRow["DoiTuongNghiepVuID"] is Guid)
                    return (Guid)this._DataRow["DoiTuongNghiepVuID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["DoiTuongNghiepVuID"] = value;
            }
        }

        public String MaDoiTac
        {
            get
            {
                if (this._DataRow["MaDoiTac"] is String)
                    return (String)this._DataRow["MaDoiTac"];
                return "";
            }
            set
            {
                this._DataRow["MaDoiTac"] = value;
            }
        }
        public String TenDoiTac
        {
            get
            {
                if (this._DataRow["TenDoiTac"] is String)
                    return (String)this._DataRow["TenDoiTac"];
                return "";
            }
            set
            {
                this._DataRow["TenDoiTac"] = value;
            }
        }

        /// <summary>
        /// The setter always writes a bool, but DBNull reads back as false, so an unset row and an
        /// unchecked row look the same to callers.
        /// </summary>
        public bool Checked
        {
            get
            {
                if (this._DataRow["Checked"] is bool)
                    return (bool)this._DataRow["Checked"];
                return false;
            }
            set
            {
                this._DataRow["Checked"] = value;
            }
        }


        /// <summary>
        /// The row goes to the base and is also kept in _DataRow, which the properties use.
        /// </summary>
        public BaoGiaDoiTuong(DataRow dataRow) : base(dataRow)
        {
            this._DataRow = dataRow;
        }

    }
}
