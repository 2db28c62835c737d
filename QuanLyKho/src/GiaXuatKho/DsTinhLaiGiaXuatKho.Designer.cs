namespace QuanLyKho.GiaXuatKho
{
    /// <summary>
    /// Typed data set of the issue-price recomputation screens (FIFO and weighted average): the
    /// KhoanMucNhapXuat table holds one receipt or issue line per row, with the running stock.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DsTinhLaiGiaXuatKho : global::System.Data.DataSet
    {
        private global::System.Data.DataTable tableKhoanMucNhapXuat;

        public DsTinhLaiGiaXuatKho()
        {
            this.DataSetName = "DsTinhLaiGiaXuatKho";
            this.tableKhoanMucNhapXuat = new global::System.Data.DataTable("KhoanMucNhapXuat");
            global::System.Data.DataColumnCollection c = this.tableKhoanMucNhapXuat.Columns;
            c.Add("KhoanMucChungTuID", typeof(global::System.Guid));
            c.Add("ChungTuID", typeof(global::System.Guid));
            c.Add("KhoID", typeof(global::System.Guid));
            c.Add("VatTuHangHoaID", typeof(global::System.Guid));
            c.Add("Ngay", typeof(global::System.DateTime));
            c.Add("So", typeof(string));
            c.Add("NhapKho", typeof(bool));
            c.Add("SoLuongNhap", typeof(decimal));
            c.Add("SoLuongXuat", typeof(decimal));
            c.Add("DonGia", typeof(decimal));
            c.Add("ThanhTien", typeof(decimal));
            c.Add("SoLuongTon", typeof(decimal));
            c.Add("DonGiaTon", typeof(decimal));
            c.Add("ThanhTienTon", typeof(decimal));
            this.Tables.Add(this.tableKhoanMucNhapXuat);
        }

        public global::System.Data.DataTable KhoanMucNhapXuat
        {
            get { return this.tableKhoanMucNhapXuat; }
        }
    }
}
