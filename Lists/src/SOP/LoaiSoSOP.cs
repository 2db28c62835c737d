/*
 * Wraps one LoaiSoSOP DataRow. Ma and DienGiai read "" when the cell is DBNull or not a string,
 * and writes go straight into the row.
 */
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists.SOP
{
    public class LoaiSoSOP : DoiTuong
    {
        public LoaiSoSOP(DataRow dataRow) : base(dataRow) { }

        #region Properties list
        public string Ma { get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; } set { _DataRow["Ma"] = value; } }
        public string DienGiai { get { if (_DataRow["DienGiai"] is string) return (string)_DataRow["DienGiai"]; else return ""; } set { _DataRow["DienGiai"] = value; } }
        #endregion
    }
}
