/*
 * Defines a DataSet with two fixed-schema tables for retail sales statistics: a detail table with
 * one row per sold line, and a print table whose column names are Vietnamese captions. The
 * constructor builds both tables and adds them to Tables. The two properties return those same
 * instances, so rows added through a property are the rows the DataSet holds, binds and
 * serialises.
 */
using System;
using System.Data;

namespace BanLe.ThongKeBanHangLe
{
    /// <summary>
    /// Typed DataSet của màn hình thống kê bán lẻ: Select_Detail_KhoanMucThongKeBanLe nhận kết quả
    /// thủ tục cùng tên (từng dòng hàng của các hóa đơn bán lẻ trong kỳ), DetailVELRIDEX giữ các
    /// dòng in theo mẫu riêng (cột tiêu đề tiếng Việt).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [Serializable]
    public partial class DsThongKeBanLeVB : DataSet
    {
        /// <summary>
        /// Each field is assigned once in the constructor and never replaced, so the property and a
        /// lookup through Tables by table name both reach the same object.
        /// </summary>
        private Select_Detail_KhoanMucThongKeBanLeDataTable tableSelect_Detail_KhoanMucThongKeBanLe;
        private DetailVELRIDEXDataTable tableDetailVELRIDEX;

        public DsThongKeBanLeVB()
        {
            // DataSetName becomes the root element name when the DataSet is written to or read
            // from XML.
            this.DataSetName = "DsThongKeBanLeVB";
            this.tableSelect_Detail_KhoanMucThongKeBanLe = new Select_Detail_KhoanMucThongKeBanLeDataTable();
            // Adding the table to Tables is what ties it to this DataSet; without it, the table
            // would be empty in binding, copying and XML output.
            this.Tables.Add(this.tableSelect_Detail_KhoanMucThongKeBanLe);
            this.tableDetailVELRIDEX = new DetailVELRIDEXDataTable();
            this.Tables.Add(this.tableDetailVELRIDEX);
        }

        public Select_Detail_KhoanMucThongKeBanLeDataTable Select_Detail_KhoanMucThongKeBanLe
        {
            get { return this.tableSelect_Detail_KhoanMucThongKeBanLe; }
        }

        public DetailVELRIDEXDataTable DetailVELRIDEX
        {
            get { return this.tableDetailVELRIDEX; }
        }

        [Serializable]
        public partial class Select_Detail_KhoanMucThongKeBanLeDataTable : DataTable
        {
            public Select_Detail_KhoanMucThongKeBanLeDataTable()
            {
                this.TableName = "Select_Detail_KhoanMucThongKeBanLe";
                // Code that fills or reads rows uses these exact names and types; a value that
                // cannot convert to the column type throws when it is set. STT is long here but
                // int in DetailVELRIDEX.
                this.Columns.Add("STT", typeof(long));
                this.Columns.Add("So", typeof(string));
                this.Columns.Add("Ngay", typeof(DateTime));
                this.Columns.Add("MaHangHoa", typeof(string));
                this.Columns.Add("TenHangHoa", typeof(string));
                this.Columns.Add("TenNhomHangHoa", typeof(string));
                this.Columns.Add("TenNhomCha", typeof(string));
                this.Columns.Add("SoLuong", typeof(decimal));
                this.Columns.Add("GiaBia", typeof(decimal));
                this.Columns.Add("ThanhTienGiaBia", typeof(decimal));
                this.Columns.Add("ChietKhau", typeof(decimal));
                this.Columns.Add("VAT", typeof(decimal));
                this.Columns.Add("GiaThanhToan", typeof(decimal));
                this.Columns.Add("ThanhTien", typeof(decimal));
                this.Columns.Add("TongTienTungHoaDon", typeof(decimal));
                this.Columns.Add("TTQuaThe", typeof(decimal));
            }
        }

        [Serializable]
        public partial class DetailVELRIDEXDataTable : DataTable
        {
            public DetailVELRIDEXDataTable()
            {
                this.TableName = "DetailVELRIDEX";
                // These names contain spaces and Vietnamese letters, so any code or report field
                // that refers to them must use the same strings; a name that differs only in
                // diacritics is a different column.
                this.Columns.Add("STT", typeof(int));
                this.Columns.Add("Tên hàng hóa", typeof(string));
                this.Columns.Add("Giá bán lẻ", typeof(decimal));
                this.Columns.Add("Số lượng", typeof(decimal));
                this.Columns.Add("Chiết khấu", typeof(decimal));
                this.Columns.Add("VAT", typeof(decimal));
                this.Columns.Add("Thành tiền", typeof(decimal));
            }
        }
    }
}
