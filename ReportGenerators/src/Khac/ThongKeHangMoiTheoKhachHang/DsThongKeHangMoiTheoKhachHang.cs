/*
 * Builds in code a DataSet with four named tables for the print layout of new goods by customer.
 * The tables are the item detail rows, the customer name and address, other parameters (creator
 * and date range) and company information. None of the tables has a primary key, and the DataSet
 * has no relations between them. Each property returns the table instance that the constructor
 * created.
 */
using System;
using System.Data;

namespace ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang
{
    /// <summary>
    /// Typed DataSet của mẫu in báo giá hàng mới theo khách hàng
    /// (XtraReportPrintBaoGiaHangMoiTheoKhachHang): Detail_ThongKeHangMoiTheoKhachHang (mã, tên
    /// hàng, tên nhóm, tác giả, nhà xuất bản, giá bìa, chiết khấu bán), KhachHang, ThongSoKhac,
    /// ThongTinDoanhNghiep.
    /// </summary>
    public class DsThongKeHangMoiTheoKhachHang : DataSet
    {
        private DataTable tableDetail;
        private DataTable tableKhachHang;
        private DataTable tableThongSoKhac;
        private DataTable tableThongTinDoanhNghiep;

        public DsThongKeHangMoiTheoKhachHang()
        {
            this.DataSetName = "DsThongKeHangMoiTheoKhachHang";
            // Code that looks up Tables by name must use this exact string, not the property name.
            tableDetail = new DataTable("Detail_ThongKeHangMoiTheoKhachHang");
            tableDetail.Columns.Add("MaHangHoa", typeof(string));
            tableDetail.Columns.Add("TenHangHoa", typeof(string));
            tableDetail.Columns.Add("TenNhomHangHoa", typeof(string));
            tableDetail.Columns.Add("TacGia", typeof(string));
            tableDetail.Columns.Add("NhaXuatBan", typeof(string));
            // GiaBia and ChietKhauBan are decimal, so any value stored in them must convert to
            // decimal.
            tableDetail.Columns.Add("GiaBia", typeof(decimal));
            tableDetail.Columns.Add("ChietKhauBan", typeof(decimal));
            this.Tables.Add(tableDetail);
            tableKhachHang = new DataTable("KhachHang");
            tableKhachHang.Columns.Add("TenKhachHang", typeof(string));
            tableKhachHang.Columns.Add("DiaChiKhachHang", typeof(string));
            this.Tables.Add(tableKhachHang);
            tableThongSoKhac = new DataTable("ThongSoKhac");
            tableThongSoKhac.Columns.Add("UserCreate", typeof(string));
            tableThongSoKhac.Columns.Add("TuNgay", typeof(DateTime));
            tableThongSoKhac.Columns.Add("DenNgay", typeof(DateTime));
            this.Tables.Add(tableThongSoKhac);
            tableThongTinDoanhNghiep = new DataTable("ThongTinDoanhNghiep");
            // ThongTinDoanhNghiep has no columns, so it takes its columns from whatever fills it;
            // SqlDataAdapter.Fill adds missing columns by default.
            this.Tables.Add(tableThongTinDoanhNghiep);
        }

        /// <summary>
        /// Rows added through these properties go straight into this DataSet's tables.
        /// </summary>
        public DataTable Detail_ThongKeHangMoiTheoKhachHang { get { return tableDetail; } }
        public DataTable KhachHang { get { return tableKhachHang; } }
        public DataTable ThongSoKhac { get { return tableThongSoKhac; } }
        public DataTable ThongTinDoanhNghiep { get { return tableThongTinDoanhNghiep; } }
    }
}
