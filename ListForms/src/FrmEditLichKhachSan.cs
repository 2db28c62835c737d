/*
 * Sets up the hotel-booking grid of one event. The constructor loads the event's hotel-booking
 * items and then declares fifteen columns with their captions and widths. One of them is a
 * supplier lookup that shows the company name. The overrides give the base form its title, the
 * event's booking list and a way to wrap a DataRow as a SuKienLichKhachSan.
 */
using System.Data;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Hotel bookings of an event (SuKienLichKhachSan): guest, hotel, room type, check-in and
    /// check-out, supplier and prices.
    /// </summary>
    public class FrmEditLichKhachSan : FrmEditSuKienDanhSach
    {
        public FrmEditLichKhachSan(SuKien suKien)
            : base(suKien)
        {
            this.Name = "FrmEditLichKhachSan";
            // The items are loaded before any column is declared. _SuKien is used here with no
            // null check, so this form needs a non-null event.
            _SuKien.LoadKhoanMucLichKhachSan();
            AddColumn("STT", "STT", 40);
            AddColumn("HoTen", "Họ tên", 150);
            AddColumn("KhachSan", "Khách sạn", 150);
            AddColumn("LoaiPhong", "Loại phòng", 90);
            AddColumn("CheckinNgay", "Ngày check-in", 90);
            AddColumn("CheckinGio", "Giờ check-in", 70);
            AddColumn("CheckinSom", "Check-in sớm", 70);
            AddColumn("CheckoutNgay", "Ngày check-out", 90);
            AddColumn("CheckoutGio", "Giờ check-out", 70);
            AddColumn("CheckoutMuon", "Check-out muộn", 70);
            AddColumn("NguonLuc", "Nguồn lực", 100);
            // The column holds the supplier's ID. It is tied to TenCongTy in the shared
            // DoiTuongNghiepVu catalog view as the field to display.
            AddLookUpColumn("DoiTuongNghiepVuID", "Nhà cung cấp", 120, DanhMucDoiTuongNghiepVu.Instance.DataView, "TenCongTy");
            AddColumn("GiaMua", "Giá mua", 80);
            AddColumn("GiaBan", "Giá bán", 80);
            AddColumn("GhiChu", "Ghi chú", 150);
        }

        protected override string TieuDe
        {
            get { return "Lịch khách sạn"; }
        }

        protected override DanhMucDoiTuong DanhSach
        {
            get { return _SuKien._DanhSachSuKienLichKhachSan; }
        }

        protected override DoiTuong NewDoiTuong(DataRow row)
        {
            return new SuKienLichKhachSan(row);
        }
    }
}
