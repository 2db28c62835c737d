using System;
using System.Data;

namespace ReportGenerators.BanHang.ThongKeBanHangLe
{
    /// <summary>
    /// Typed DataSet của thống kê bán lẻ: Select_Detail_KhoanMucThongKeBanLe nhận kết quả của thủ
    /// tục cùng tên (hoặc câu lệnh của form phòng khám; các cột được tạo khi Fill);
    /// DetailVELRIDEX là bảng in chi tiết hàng bán.
    /// </summary>
    public class DsThongKeBanLe : DataSet
    {
        private DataTable tableSelect_Detail_KhoanMucThongKeBanLe;
        private DataTable tableDetailVELRIDEX;

        public DsThongKeBanLe()
        {
            this.DataSetName = "DsThongKeBanLe";
            tableSelect_Detail_KhoanMucThongKeBanLe = new DataTable("Select_Detail_KhoanMucThongKeBanLe");
            this.Tables.Add(tableSelect_Detail_KhoanMucThongKeBanLe);

            tableDetailVELRIDEX = new DataTable("DetailVELRIDEX");
            tableDetailVELRIDEX.Columns.Add("STT", typeof(int));
            tableDetailVELRIDEX.Columns.Add("Tên hàng hóa", typeof(string));
            tableDetailVELRIDEX.Columns.Add("Số lượng", typeof(decimal));
            tableDetailVELRIDEX.Columns.Add("Giá bán lẻ", typeof(decimal));
            tableDetailVELRIDEX.Columns.Add("Chiết khấu", typeof(decimal));
            tableDetailVELRIDEX.Columns.Add("VAT", typeof(decimal));
            tableDetailVELRIDEX.Columns.Add("Thành tiền", typeof(decimal));
            this.Tables.Add(tableDetailVELRIDEX);
        }

        public DataTable Select_Detail_KhoanMucThongKeBanLe
        {
            get { return tableSelect_Detail_KhoanMucThongKeBanLe; }
        }

        public DataTable DetailVELRIDEX
        {
            get { return tableDetailVELRIDEX; }
        }
    }
}
