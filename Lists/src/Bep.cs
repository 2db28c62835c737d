/*
 * Wraps one row holding a code, a name, three free-text fields and a business object ID, exposing
 * each column as a typed property. Reads fall back to an empty string or Guid.Empty when the
 * column holds DBNull or a value of another type, so callers never get null. Writes store the
 * value on the row unchanged.
 */
namespace Lists
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using GeneralLibs;


    /// <summary> 
    /// Summary description for Bep.
    /// </summary>
    /// 
    public class Bep : DoiTuong
    {
        public String Ma
        {
            get
            {
                if (this._DataRow["Ma"] is String)
                    return (String)this._DataRow["Ma"];
                return "";
            }
            set
            {
                this._DataRow["Ma"] = value;
            }
        }

        public String Ten
        {
            get
            {
                if (this._DataRow["Ten"] is String)
                    return (String)this._DataRow["Ten"];
                return "";
            }
            set
            {
                this._DataRow["Ten"] = value;
            }
        }
        public String Text1
        {
            get
            {
                if (this._DataRow["Text1"] is String)
                    return (String)this._DataRow["Text1"];
                return "";
            }
            set
            {
                this._DataRow["Text1"] = value;
            }
        }

        public String Text2
        {
            get
            {
                if (this._DataRow["Text2"] is String)
                    return (String)this._DataRow["Text2"];
                return "";
            }
            set
            {
                this._DataRow["Text2"] = value;
            }
        }

        public String Text3
        {
            get
            {
                if (this._DataRow["Text3"] is String)
                    return (String)this._DataRow["Text3"];
                return "";
            }
            set
            {
                this._DataRow["Text3"] = value;
            }
        }

        /// <summary>
        /// On read, Guid.Empty stands for a missing business object. It is written back only if a
        /// caller sets it explicitly.
        /// </summary>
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
        /// <summary>
        /// Unlike BaoGia and BaoGiaDoiTuong, this constructor does not assign _DataRow itself;
        /// every property depends on the base constructor having stored the row there.
        /// </summary>
        public Bep(DataRow dataRow): base(dataRow)
        {
        }
    }

}
