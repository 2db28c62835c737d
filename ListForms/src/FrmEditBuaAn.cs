using System.Data;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Meals of an event (SuKienBuaAn): day, restaurant, menu and number of guests.
    /// </summary>
    public class FrmEditBuaAn : FrmEditSuKienDanhSach
    {
        public FrmEditBuaAn(SuKien suKien)
            : base(suKien)
        {
            // Overrides the name set by the base form.
            this.Name = "FrmEditBuaAn";
            _SuKien.LoadKhoanMucBuaAn();
            AddColumn("STT", "STT", 40);
            AddColumn("Ngay", "Ngày", 90);
            AddColumn("Ma", "Mã", 70);
            AddColumn("Ten", "Bữa ăn", 150);
            AddColumn("NhaHang", "Nhà hàng", 150);
            AddColumn("Menu", "Thực đơn", 200);
            AddColumn("SoLuong", "Số lượng", 70);
            AddColumn("GhiChu", "Ghi chú", 150);
        }

        protected override string TieuDe
        {
            get { return "Bữa ăn"; }
        }

        /// <summary>
        /// Rows are read from and written to this event's own meal list, not a shared catalog.
        /// </summary>
        protected override DanhMucDoiTuong DanhSach
        {
            get { return _SuKien._DanhSachSuKienBuaAn; }
        }

        /// <summary>
        /// Each row of that list is wrapped as a SuKienBuaAn.
        /// </summary>
        protected override DoiTuong NewDoiTuong(DataRow row)
        {
            return new SuKienBuaAn(row);
        }
    }
}
