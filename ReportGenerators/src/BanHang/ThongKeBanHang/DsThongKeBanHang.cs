using System;
using System.ComponentModel;
using System.Data;

namespace ReportGenerators.BanHang.ThongKeBanHang
{
    /// <summary>
    /// Typed DataSet của thống kê bán hàng (FrmChiTietHangBan, FrmCongNoChiTiet_DalviLin):
    /// Detail_ThongKeBanHang nhận kết quả câu lệnh thống kê của form (các cột tạo khi Fill);
    /// VatTuHangHoa (danh sách hàng có cột Choose để đánh dấu), DoiTuongNghiepVu và A0_Bep là danh
    /// mục để chọn, nạp bằng Merge.
    /// </summary>
    public class DsThongKeBanHang : DataSet
    {
        private DataTable tableDetail_ThongKeBanHang;
        private DataTable tableVatTuHangHoa;
        private DataTable tableDoiTuongNghiepVu;
        private DataTable tableA0_Bep;

        public DsThongKeBanHang()
        {
            this.DataSetName = "DsThongKeBanHang";
            tableDetail_ThongKeBanHang = new DataTable("Detail_ThongKeBanHang");
            this.Tables.Add(tableDetail_ThongKeBanHang);
            tableVatTuHangHoa = TaoDanhMuc("VatTuHangHoa");
            tableVatTuHangHoa.Columns.Add("Choose", typeof(bool)).DefaultValue = false;
            tableDoiTuongNghiepVu = TaoDanhMuc("DoiTuongNghiepVu");
            tableA0_Bep = TaoDanhMuc("A0_Bep");
        }

        private DataTable TaoDanhMuc(string ten)
        {
            DataTable table = new DataTable(ten);
            DataColumn id = table.Columns.Add("ID", typeof(Guid));
            table.Columns.Add("Ma", typeof(string));
            table.Columns.Add("Ten", typeof(string));
            table.PrimaryKey = new DataColumn[] { id };
            this.Tables.Add(table);
            return table;
        }

        public DataTable Detail_ThongKeBanHang { get { return tableDetail_ThongKeBanHang; } }
        public DataTable VatTuHangHoa { get { return tableVatTuHangHoa; } }
        public DataTable DoiTuongNghiepVu { get { return tableDoiTuongNghiepVu; } }
        public DataTable A0_Bep { get { return tableA0_Bep; } }
    }
}

namespace ReportGenerators.BanHang.ThongKeBanHang.DsThongKeBanHangTableAdapters
{
    /// <summary>Bộ nạp bảng DoiTuongNghiepVu của DsThongKeBanHang (form chỉ khai báo).</summary>
    public class DoiTuongNghiepVuTableAdapter : Component
    {
    }

    /// <summary>Bộ nạp bảng VatTuHangHoa của DsThongKeBanHang (form chỉ khai báo).</summary>
    public class VatTuHangHoaTableAdapter : Component
    {
    }
}
