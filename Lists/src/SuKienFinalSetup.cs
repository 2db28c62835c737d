/*
 * Wraps one SuKienFinalSetup row and exposes its columns as typed properties read from and written
 * to the row held by the DoiTuong base. Each getter returns a default (Guid.Empty, 0, an empty
 * string or null) when the stored value is DBNull or of another type, so reading never throws for
 * a null column. The two date properties are nullable and map null to DBNull.Value when written. A
 * column named by a property must exist in the row, because the DataRow indexer throws
 * ArgumentException for an unknown column name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    public class SuKienFinalSetup : DoiTuong
    {
        public Guid SuKienID
        {
            get
            {
                // DBNull, or a value that is not a boxed Guid, reads as Guid.Empty, so an empty
                // link and an unset one look the same to callers.
                if (this._DataRow["SuKienID"] is Guid) return (Guid)this._DataRow["SuKienID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["SuKienID"] = value;
            }
        }
        public int STT
        {
            get
            {
                // The is-test accepts only a boxed Int32; DBNull or an Int64 reads as 0.
                if (this._DataRow["STT"] is int) return (int)this._DataRow["STT"];
                return 0;
            }
            set
            {
                this._DataRow["STT"] = value;
            }
        }
        public Guid CongViecID
        {
            get
            {
                if (this._DataRow["CongViecID"] is Guid) return (Guid)this._DataRow["CongViecID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["CongViecID"] = value;
            }
        }
        public Guid CongViecChaID
        {
            get
            {
                // Guid.Empty here means the column holds no value.
                if (this._DataRow["CongViecChaID"] is Guid) return (Guid)this._DataRow["CongViecChaID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["CongViecChaID"] = value;
            }
        }
        public string TenCongViec
        {
            get
            {
                // DBNull reads as an empty string, so callers cannot tell a null column from one
                // holding "".
                if (this._DataRow["TenCongViec"] is string) return (string)this._DataRow["TenCongViec"];
                return "";
            }
            set
            {
                this._DataRow["TenCongViec"] = value;
            }
        }
        public string NoiDung
        {
            get
            {
                if (this._DataRow["NoiDung"] is string) return (string)this._DataRow["NoiDung"];
                return "";
            }
            set
            {
                this._DataRow["NoiDung"] = value;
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
        public Guid NguonLucID
        {
            get
            {
                if (this._DataRow["NguonLucID"] is Guid) return (Guid)this._DataRow["NguonLucID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["NguonLucID"] = value;
            }
        }
        public string GhiChuTuAdmin
        {
            get
            {
                if (this._DataRow["GhiChuTuAdmin"] is string) return (string)this._DataRow["GhiChuTuAdmin"];
                return "";
            }
            set
            {
                this._DataRow["GhiChuTuAdmin"] = value;
            }
        }
        public string GhiChuTuNguoiThucHien
        {
            get
            {
                if (this._DataRow["GhiChuTuNguoiThucHien"] is string) return (string)this._DataRow["GhiChuTuNguoiThucHien"];
                return "";
            }
            set
            {
                this._DataRow["GhiChuTuNguoiThucHien"] = value;
            }
        }
        public DateTime? Deadline
        {
            get
            {
                // A stored date is a boxed DateTime, which the DateTime? test accepts; DBNull
                // fails it and reads as null.
                if (this._DataRow["Deadline"] is DateTime? ) return (DateTime?)this._DataRow["Deadline"];
                return null;
            }
            set
            {
                // null is written as DBNull.Value, the value a database NULL takes in a DataRow,
                // so the getter reads it back as null.
                this._DataRow["Deadline"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }
        public DateTime? NgayHoanThanh
        {
            get
            {
                if (this._DataRow["NgayHoanThanh"] is DateTime?) return (DateTime?)this._DataRow["NgayHoanThanh"];
                return null;
            }
            set
            {
                // Same mapping as Deadline: null becomes DBNull.Value and a date is stored as its
                // DateTime value.
                this._DataRow["NgayHoanThanh"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }
        public string LogUpdate
        {
            get
            {
                // An empty string comes back both for DBNull and for a stored "".
                if (this._DataRow["LogUpdate"] is string) return (string)this._DataRow["LogUpdate"];
                return "";
            }
            set
            {
                this._DataRow["LogUpdate"] = value;
            }
        }

        /// <summary>
        /// Adds nothing to the DoiTuong base constructor; the row passed in needs every column the
        /// properties name.
        /// </summary>
        public SuKienFinalSetup(DataRow dataRow)
            : base(dataRow)
        {

        }
    }
}
