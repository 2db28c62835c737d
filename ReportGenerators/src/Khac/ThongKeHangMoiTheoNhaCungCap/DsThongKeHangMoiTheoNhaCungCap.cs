using System;
using System.ComponentModel;
using System.Data;

namespace ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap
{
    /// <summary>
    /// Typed DataSet của thống kê hàng mới theo nhà cung cấp: Detail_ThongKeHangMoiTheoNhaCungCap
    /// (hàng nhập mua trong kỳ mà khách hàng chưa lấy; các cột tạo khi Fill, trừ SoLuongTon
    /// form điền khi chọn kho), danh mục nhà cung cấp
    /// (DoiTuongNghiepVu, cột Choose để đánh dấu) và hàng hóa, các bảng in ThongTinDoanhNghiep,
    /// ThongSoKhac (người lập, ngày lập, kỳ) và KhachHang.
    /// </summary>
    public class DsThongKeHangMoiTheoNhaCungCap : DataSet
    {
        private DataTable tableDetail;
        private DataTable tableDoiTuongNghiepVu;
        private DataTable tableVatTuHangHoa;
        private DataTable tableThongTinDoanhNghiep;
        private DataTable tableThongSoKhac;
        private DataTable tableKhachHang;

        public DsThongKeHangMoiTheoNhaCungCap()
        {
            this.DataSetName = "DsThongKeHangMoiTheoNhaCungCap";
            tableDetail = new DataTable("Detail_ThongKeHangMoiTheoNhaCungCap");
            tableDetail.Columns.Add("SoLuongTon", typeof(decimal));
            this.Tables.Add(tableDetail);
            tableDoiTuongNghiepVu = TaoDanhMuc("DoiTuongNghiepVu");
            tableDoiTuongNghiepVu.Columns.Add("Choose", typeof(bool)).DefaultValue = false;
            tableVatTuHangHoa = TaoDanhMuc("VatTuHangHoa");
            tableThongTinDoanhNghiep = new DataTable("ThongTinDoanhNghiep");
            this.Tables.Add(tableThongTinDoanhNghiep);
            tableThongSoKhac = new DataTable("ThongSoKhac");
            tableThongSoKhac.Columns.Add("UserCreate", typeof(string));
            tableThongSoKhac.Columns.Add("NgayCreate", typeof(DateTime));
            tableThongSoKhac.Columns.Add("TuNgay", typeof(DateTime));
            tableThongSoKhac.Columns.Add("DenNgay", typeof(DateTime));
            this.Tables.Add(tableThongSoKhac);
            tableKhachHang = new DataTable("KhachHang");
            tableKhachHang.Columns.Add("TenKhachHang", typeof(string));
            tableKhachHang.Columns.Add("DiaChiKhachHang", typeof(string));
            this.Tables.Add(tableKhachHang);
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

        public DataTable Detail_ThongKeHangMoiTheoNhaCungCap { get { return tableDetail; } }
        public DataTable DoiTuongNghiepVu { get { return tableDoiTuongNghiepVu; } }
        public DataTable VatTuHangHoa { get { return tableVatTuHangHoa; } }
        public DataTable ThongTinDoanhNghiep { get { return tableThongTinDoanhNghiep; } }
        public DataTable ThongSoKhac { get { return tableThongSoKhac; } }
        public DataTable KhachHang { get { return tableKhachHang; } }
    }
}

namespace ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.DsThongKeHangMoiTheoNhaCungCapTableAdapters
{
    /// <summary>Bộ nạp bảng DoiTuongNghiepVu (form chỉ tạo và đặt ClearBeforeFill).</summary>
    public class DoiTuongNghiepVuTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }

    /// <summary>Bộ nạp bảng VatTuHangHoa (form chỉ tạo và đặt ClearBeforeFill).</summary>
    public class VatTuHangHoaTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }

    /// <summary>Bộ nạp bảng Detail_ThongKeHangMoiTheoNhaCungCap (form chỉ tạo và đặt ClearBeforeFill).</summary>
    public class Detail_ThongKeHangMoiTheoNhaCungCapTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
