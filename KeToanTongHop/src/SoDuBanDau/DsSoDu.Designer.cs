using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace KeToanTongHop.SoDuBanDau
{
    /// <summary>
    /// Typed DataSet of the opening-balance screens: account balances, partner balances, stock
    /// balances and the closing points, one table each, with the columns the forms read and bind.
    /// </summary>
    [DesignerCategory("code")]
    [Serializable]
    public partial class DsSoDu : DataSet
    {
        private SoDuTaiKhoanDataTable tableSoDuTaiKhoan;
        private SoDuTheoDoiTuongDataTable tableSoDuTheoDoiTuong;
        private TonKhoDataTable tableTonKho;
        private ThoiDiemKhoaSoDataTable tableThoiDiemKhoaSo;

        public DsSoDu()
        {
            this.DataSetName = "DsSoDu";
            this.tableSoDuTaiKhoan = new SoDuTaiKhoanDataTable();
            this.tableSoDuTheoDoiTuong = new SoDuTheoDoiTuongDataTable();
            this.tableTonKho = new TonKhoDataTable();
            this.tableThoiDiemKhoaSo = new ThoiDiemKhoaSoDataTable();
            this.Tables.Add(this.tableSoDuTaiKhoan);
            this.Tables.Add(this.tableSoDuTheoDoiTuong);
            this.Tables.Add(this.tableTonKho);
            this.Tables.Add(this.tableThoiDiemKhoaSo);
        }

        public SoDuTaiKhoanDataTable SoDuTaiKhoan { get { return this.tableSoDuTaiKhoan; } }
        public SoDuTheoDoiTuongDataTable SoDuTheoDoiTuong { get { return this.tableSoDuTheoDoiTuong; } }
        public TonKhoDataTable TonKho { get { return this.tableTonKho; } }
        public ThoiDiemKhoaSoDataTable ThoiDiemKhoaSo { get { return this.tableThoiDiemKhoaSo; } }

        [Serializable]
        public partial class SoDuTaiKhoanDataTable : DataTable
        {
            public SoDuTaiKhoanDataTable() : base("SoDuTaiKhoan")
            {
                Columns.Add("ThoiDiemKhoaSoID", typeof(Guid));
                Columns.Add("TaiKhoanID", typeof(Guid));
                Columns.Add("TaiKhoanIDForSoHieu", typeof(Guid));
                Columns.Add("DuNo", typeof(decimal));
                Columns.Add("DuCo", typeof(decimal));
            }
        }

        [Serializable]
        public partial class SoDuTheoDoiTuongDataTable : DataTable
        {
            public SoDuTheoDoiTuongDataTable() : base("SoDuTheoDoiTuong")
            {
                Columns.Add("ThoiDiemKhoaSoID", typeof(Guid));
                Columns.Add("TaiKhoanID", typeof(Guid));
                Columns.Add("DoiTuongNghiepVuID", typeof(Guid));
                Columns.Add("DoiTuongNghiepVu1ID", typeof(Guid));
                Columns.Add("DuNo", typeof(decimal));
                Columns.Add("DuCo", typeof(decimal));
            }
        }

        [Serializable]
        public partial class TonKhoDataTable : DataTable
        {
            public TonKhoDataTable() : base("TonKho")
            {
                Columns.Add("ID", typeof(Guid));
                Columns.Add("ThoiDiemKhoaSoID", typeof(Guid));
                Columns.Add("KhoID", typeof(Guid));
                Columns.Add("VatTuHangHoaID", typeof(Guid));
                Columns.Add("SoLuong", typeof(decimal));
                Columns.Add("DonGia", typeof(decimal));
                Columns.Add("ThanhTien", typeof(decimal));
                Columns.Add("TenKho", typeof(string));
                Columns.Add("MaHang", typeof(string));
                Columns.Add("TenHang", typeof(string));
                Columns.Add("GiaBia", typeof(decimal));
                Columns.Add("ThanhTienGiaBia", typeof(decimal));
                Columns.Add("PhanTramThue1", typeof(decimal));
            }
        }

        [Serializable]
        public partial class ThoiDiemKhoaSoDataTable : DataTable
        {
            public ThoiDiemKhoaSoDataTable() : base("ThoiDiemKhoaSo")
            {
                Columns.Add("ID", typeof(Guid));
                Columns.Add("ThoiDiem", typeof(DateTime));
                Columns.Add("ThucHienChotSoDu", typeof(bool));
                Columns.Add("DienGiai", typeof(string));
            }
        }
    }
}

namespace KeToanTongHop.SoDuBanDau.DsSoDuTableAdapters
{
    /// <summary>
    /// Reads the table of the same name into its DsSoDu table.
    /// </summary>
    [DesignerCategory("code")]
    public partial class TonKhoTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DsSoDu.TonKhoDataTable dataTable)
        {
            return DsSoDuAdapterFill.Fill(dataTable, "SELECT ID, ThoiDiemKhoaSoID, KhoID, VatTuHangHoaID, SoLuong, DonGia, ThanhTien FROM TonKho", ClearBeforeFill);
        }
    }

    [DesignerCategory("code")]
    public partial class ThoiDiemKhoaSoTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DsSoDu.ThoiDiemKhoaSoDataTable dataTable)
        {
            return DsSoDuAdapterFill.Fill(dataTable, "SELECT ID, ThoiDiem, ThucHienChotSoDu, DienGiai FROM ThoiDiemKhoaSo ORDER BY ThoiDiem", ClearBeforeFill);
        }
    }

    internal static class DsSoDuAdapterFill
    {
        internal static int Fill(DataTable dataTable, string sql, bool clearBeforeFill)
        {
            if (clearBeforeFill) dataTable.Clear();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            using (SqlDataAdapter da = new SqlDataAdapter(sql, cnn))
            {
                return da.Fill(dataTable);
            }
        }
    }
}
