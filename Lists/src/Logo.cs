/*
 * Wraps one DataRow holding a logo image as raw bytes; the getter returns null for DBNull and
 * otherwise returns the stored byte array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lists {
    public class Logo : DoiTuong {
        #region Properties
        public byte[] AnhLogo
        {
            get {
                // An empty byte array is returned as is, since its ToString is the type name and
                // is never empty.
                if (_DataRow["AnhLogo"].GetType().ToString() == "System.DBNull" || _DataRow["AnhLogo"].ToString().Length <= 0) return null;
                return (byte[])_DataRow["AnhLogo"]; 
            }
            set { _DataRow["AnhLogo"] = value; }
        }
        #endregion

        public Logo(DataRow dataRow) : base(dataRow)
        {

        }
    }
}
