namespace QuanLyQuy {
    /// <summary>
    /// Typed data set of the cash part: the ChungTu table that DsQuanLyQuyTableAdapters.ChungTuTableAdapter
    /// inserts and updates.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DsQuanLyQuy : global::System.Data.DataSet {
        private global::System.Data.DataTable tableChungTu;

        public DsQuanLyQuy() {
            this.DataSetName = "DsQuanLyQuy";
            this.tableChungTu = new global::System.Data.DataTable("ChungTu");
            this.tableChungTu.Columns.Add("ChungTuID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("LoaiChungTuID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("So", typeof(System.String));
            this.tableChungTu.Columns.Add("Ngay", typeof(System.DateTime));
            this.tableChungTu.Columns.Add("NgayGhiSo", typeof(System.DateTime));
            this.tableChungTu.Columns.Add("ChungTuLienQuanID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("ChungTuGocID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("SoChungTuGoc", typeof(System.String));
            this.tableChungTu.Columns.Add("NgayChungTuGoc", typeof(System.DateTime));
            this.tableChungTu.Columns.Add("DoiTuongNghiepVu1ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("DoiTuongNghiepVu2ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("TenNguoiThucHien", typeof(System.String));
            this.tableChungTu.Columns.Add("DienGiai", typeof(System.String));
            this.tableChungTu.Columns.Add("TienTeID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("TyGiaThucTe", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("SoTienNT", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("SoTienQD", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("DinhKhoan", typeof(System.Boolean));
            this.tableChungTu.Columns.Add("GhiSo", typeof(System.Boolean));
            this.tableChungTu.Columns.Add("HoaDonDaKiemTra", typeof(System.Boolean));
            this.tableChungTu.Columns.Add("Text1", typeof(System.String));
            this.tableChungTu.Columns.Add("Text2", typeof(System.String));
            this.tableChungTu.Columns.Add("Value1", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value2", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value3", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value4", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value5", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value6", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value7", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value8", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value9", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value10", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value11", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value12", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("Value13", typeof(System.Decimal));
            this.tableChungTu.Columns.Add("ThueSuat1ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("TaiKhoan1ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("TaiKhoan2ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("TaiKhoan3ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("TaiKhoan4ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("Kho1ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("Kho2ID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("DangNhapID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("DangXuatID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("TrueFalse1", typeof(System.Boolean));
            this.tableChungTu.Columns.Add("DateTime1", typeof(System.DateTime));
            this.tableChungTu.Columns.Add("DateTime2", typeof(System.DateTime));
            this.tableChungTu.Columns.Add("UserID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("State", typeof(System.Byte));
            this.tableChungTu.Columns.Add("LastEditByUserID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("LastUpdated", typeof(System.DateTime));
            this.tableChungTu.Columns.Add("PhuongThucThanhToanMuaBanHangID", typeof(System.Guid));
            this.tableChungTu.Columns.Add("SoKhongKemSoMay", typeof(System.String));
            this.tableChungTu.Columns.Add("NoiBo", typeof(System.Boolean));
            this.tableChungTu.Columns.Add("DaThanhToan", typeof(System.Boolean));
            this.tableChungTu.Columns.Add("ChungTuThanhToanID", typeof(System.Guid));
            this.tableChungTu.PrimaryKey = new global::System.Data.DataColumn[] { this.tableChungTu.Columns["ChungTuID"] };
            this.Tables.Add(this.tableChungTu);
        }

        public global::System.Data.DataTable ChungTu {
            get { return this.tableChungTu; }
        }
    }
}
