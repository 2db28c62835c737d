using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace KeToanTongHop.GhiSoLaiChoCacChungTu
{
    /// <summary>
    /// Typed DataSet of the re-posting screen: the vouchers found for re-posting.
    /// </summary>
    [DesignerCategory("code")]
    [Serializable]
    public partial class DsGhiSoLaiCacChungTu : DataSet
    {
        private ChungTuDataTable tableChungTu;

        public DsGhiSoLaiCacChungTu()
        {
            this.DataSetName = "DsGhiSoLaiCacChungTu";
            this.tableChungTu = new ChungTuDataTable();
            this.Tables.Add(this.tableChungTu);
        }

        public ChungTuDataTable ChungTu { get { return this.tableChungTu; } }

        [Serializable]
        public partial class ChungTuDataTable : DataTable
        {
            public ChungTuDataTable() : base("ChungTu")
            {
                Columns.Add("ChungTuID", typeof(Guid));
                Columns.Add("LoaiChungTuID", typeof(Guid));
                Columns.Add("So", typeof(string));
                Columns.Add("Ngay", typeof(DateTime));
                Columns.Add("NgayGhiSo", typeof(DateTime));
                Columns.Add("DoiTuongNghiepVu1ID", typeof(Guid));
                Columns.Add("DienGiai", typeof(string));
                Columns.Add("SoTienNT", typeof(decimal));
                Columns.Add("GhiSo", typeof(bool));
                Columns.Add("LastUpdated", typeof(DateTime));
            }
        }
    }
}

namespace KeToanTongHop.GhiSoLaiChoCacChungTu.DsGhiSoLaiCacChungTuTableAdapters
{
    /// <summary>
    /// Reads the vouchers into DsGhiSoLaiCacChungTu.ChungTu.
    /// </summary>
    [DesignerCategory("code")]
    public partial class ChungTuTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DsGhiSoLaiCacChungTu.ChungTuDataTable dataTable)
        {
            if (ClearBeforeFill) dataTable.Clear();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT ChungTuID, LoaiChungTuID, So, Ngay, NgayGhiSo, DoiTuongNghiepVu1ID, DienGiai, SoTienNT, GhiSo, LastUpdated FROM ChungTu", cnn))
            {
                return da.Fill(dataTable);
            }
        }
    }
}
