using System;
using System.Data;

namespace ReportGenerators.QuanLyKho.ThongKeNhapXuatTon
{
    /// <summary>
    /// Typed DataSet của các báo cáo nhập xuất tồn (FrmLaiLoDangForm, FrmThongKeCanhBaoTonHangNgay):
    /// bảng VatTuHangHoa là danh sách hàng để người dùng đánh dấu (cột Choose) các mặt hàng cần lấy;
    /// các cột khác của danh mục hàng được thêm khi Merge.
    /// </summary>
    public class DsThongKeNhapXuatTon : DataSet
    {
        private DataTable tableVatTuHangHoa;

        public DsThongKeNhapXuatTon()
        {
            this.DataSetName = "DsThongKeNhapXuatTon";
            tableVatTuHangHoa = new DataTable("VatTuHangHoa");
            DataColumn id = tableVatTuHangHoa.Columns.Add("ID", typeof(Guid));
            tableVatTuHangHoa.Columns.Add("Ma", typeof(string));
            tableVatTuHangHoa.Columns.Add("Ten", typeof(string));
            tableVatTuHangHoa.Columns.Add("DonViTinh", typeof(string));
            tableVatTuHangHoa.Columns.Add("Choose", typeof(bool)).DefaultValue = false;
            tableVatTuHangHoa.PrimaryKey = new DataColumn[] { id };
            this.Tables.Add(tableVatTuHangHoa);
        }

        public DataTable VatTuHangHoa
        {
            get { return tableVatTuHangHoa; }
        }
    }
}
