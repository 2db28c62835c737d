/*
 * Wraps one SuKienNguonLuc row and exposes its columns as typed properties over the row held by
 * the DoiTuong base. Each getter returns a default (an empty string, 0 or Guid.Empty) when the
 * column is DBNull or holds another type, and each setter writes straight into the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    public class SuKienNguonLuc : DoiTuong
    {
        public String Ten
        {
            get
            {
                if (this._DataRow["Ten"] is String) return (String)this._DataRow["Ten"];
                return "";
            }
            set
            {
                this._DataRow["Ten"] = value;
            }
        }
        public Decimal GiaMua
        {
            get
            {
                // Only a boxed Decimal passes, as SQL decimal and money columns give through
                // SqlClient; a float column gives a Double and reads as 0, the same as DBNull.
                if (this._DataRow["GiaMua"] is Decimal) return (Decimal)this._DataRow["GiaMua"];
                return 0;
            }
            set
            {
                this._DataRow["GiaMua"] = value;
            }
        }
        public Guid SuKienID
        {
            get
            {
                // DBNull reads as Guid.Empty.
                if (this._DataRow["SuKienID"] is Guid) return (Guid)this._DataRow["SuKienID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["SuKienID"] = value;
            }
        }
        public Guid UserID
        {
            get
            {
                if (this._DataRow["UserID"] is Guid) return (Guid)this._DataRow["UserID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["UserID"] = value;
            }
        }
        public Guid DoiTuongNghiepVuID
        {
            get
            {
                if (this._DataRow["DoiTuongNghiepVuID"] is Guid) return (Guid)this._DataRow["DoiTuongNghiepVuID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["DoiTuongNghiepVuID"] = value;
            }
        }
        /// <summary>
        /// Adds nothing to the base constructor; a missing column makes the matching property throw
        /// when read or written.
        /// </summary>
        public SuKienNguonLuc(DataRow dataRow)
            : base(dataRow)
        {

        }
    }
}
