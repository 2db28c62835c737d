/*
 * Wraps one SuKienHoiDap row and exposes its columns as typed properties over the row held by the
 * DoiTuong base. Each getter falls back to a default (Guid.Empty, an empty string or false) when
 * the column is DBNull or holds another type, and each setter writes the value straight into the
 * row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    public class SuKienHoiDap : DoiTuong
    {
        public Guid SuKienID
        {
            get
            {
                // DBNull, or a value that is not a Guid, reads as Guid.Empty.
                if (this._DataRow["SuKienID"] is Guid) return (Guid)this._DataRow["SuKienID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["SuKienID"] = value;
            }
        }
        public String ChuDe
        {
            get
            {
                if (this._DataRow["ChuDe"] is String) return (String)this._DataRow["ChuDe"];
                return "";
            }
            set
            {
                this._DataRow["ChuDe"] = value;
            }
        }
        public String CauHoi
        {
            get
            {
                if (this._DataRow["CauHoi"] is String) return (String)this._DataRow["CauHoi"];
                return "";
            }
            set
            {
                this._DataRow["CauHoi"] = value;
            }
        }
        public String TraLoi
        {
            get
            {
                if (this._DataRow["TraLoi"] is String) return (String)this._DataRow["TraLoi"];
                return "";
            }
            set
            {
                this._DataRow["TraLoi"] = value;
            }
        }
        public Boolean HienThi
        {
            get
            {
                // DBNull reads as false, so a null HienThi column and a stored false look the
                // same.
                if (this._DataRow["HienThi"] is Boolean) return (Boolean)this._DataRow["HienThi"];
                return false;
            }
            set
            {
                this._DataRow["HienThi"] = value;
            }
        }
        /// <summary>
        /// Adds nothing to the base constructor; the row must contain each column the properties
        /// name, or the indexer throws on access.
        /// </summary>
        public SuKienHoiDap(DataRow dataRow)
            : base(dataRow)
        {

        }
    }
}
