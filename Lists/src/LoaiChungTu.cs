/*
 * Wraps one DataRow of a LoaiChungTu, with typed getters and setters over its columns. The getters
 * unbox directly, so DBNull in Ma, Ten, SoThuTu, AutoSave or SapXepKhoanMucTheoTen throws
 * InvalidCastException.
 */
using System.Data;
using System.Data.SqlClient;

namespace Lists
{
    public class LoaiChungTu : DoiTuong
    {

        #region Properties

        public string Ma
        {
            get { return (string)_DataRow["Ma"]; }
            set { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }
            set { _DataRow["Ten"] = value; }
        }

        public int SoThuTu
        {
            get { return (int)_DataRow["SoThuTu"]; }
            set { _DataRow["SoThuTu"] = value; }
        }

        public bool AutoSave
        {
            get { return (bool)_DataRow["AutoSave"]; }
            set { _DataRow["AutoSave"] = value; }
        }

        public bool NhoGiaMuaBanNhapXuat
        {
            get
            {
                // Only this flag tolerates DBNull or any other non-bool value, reading it as
                // false.
                if (_DataRow["NhoGiaMuaBanNhapXuat"] is bool) return (bool)_DataRow["NhoGiaMuaBanNhapXuat"]; 
                else return false;
            }
            set { _DataRow["NhoGiaMuaBanNhapXuat"] = value; }
        }

        public bool SapXepKhoanMucTheoTen
        {
            get { return (bool)_DataRow["SapXepKhoanMucTheoTen"]; }
            set { _DataRow["SapXepKhoanMucTheoTen"] = value; }
        }

        #endregion

        public LoaiChungTu(DataRow dataRow) : base(dataRow)
        {

        }
    }
}
