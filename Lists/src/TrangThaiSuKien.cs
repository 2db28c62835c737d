/*
 * Wraps one TrangThaiSuKien row and exposes Ma, Ten and MoTa as strings, each reading as an empty
 * string when the column is DBNull or not a string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    public class TrangThaiSuKien : DoiTuong
    {
        public String Ma
        {
            get
            {
                if (this._DataRow["Ma"] is String) return (String)this._DataRow["Ma"];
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
                if (this._DataRow["Ten"] is String) return (String)this._DataRow["Ten"];
                return "";
            }
            set
            {
                this._DataRow["Ten"] = value;
            }
        }
        public String MoTa
        {
            get
            {
                if (this._DataRow["MoTa"] is String) return (String)this._DataRow["MoTa"];
                return "";
            }
            set
            {
                this._DataRow["MoTa"] = value;
            }
        }
        /// <summary>
        /// Adds nothing to the base constructor; the row must hold the Ma, Ten and MoTa columns.
        /// </summary>
        public TrangThaiSuKien(DataRow dataRow)
            : base(dataRow)
        {

        }
    }
}
