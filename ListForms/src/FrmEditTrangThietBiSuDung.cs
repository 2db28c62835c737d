using System.Data;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Equipment used by an event (SuKienTrangThietBi): which item of the equipment catalog, how
    /// many, lent and returned when, and whether it was checked.
    /// </summary>
    public class FrmEditTrangThietBiSuDung : FrmEditSuKienDanhSach
    {
        public FrmEditTrangThietBiSuDung(SuKien suKien)
            : base(suKien)
        {
            this.Name = "FrmEditTrangThietBiSuDung";
            _SuKien.LoadKhoanMucTrangThietBi();
            AddLookUpColumn("TrangThietBiID", "Trang thiết bị", 200, DanhMucTrangThietBi.Instance.DataView, "Ten");
            AddColumn("Ten", "Ghi chú", 200);
            AddColumn("SoLuong", "Số lượng", 70);
            AddColumn("NgayMuon", "Ngày mượn", 90);
            AddColumn("NgayTra", "Ngày trả", 90);
            AddColumn("Checked", "Đã kiểm tra", 70);
        }

        protected override string TieuDe
        {
            get { return "Trang thiết bị"; }
        }

        protected override DanhMucDoiTuong DanhSach
        {
            get { return _SuKien._DanhSachSuKienTrangThietBi; }
        }

        protected override DoiTuong NewDoiTuong(DataRow row)
        {
            return new SuKienTrangThietBi(row);
        }
    }
}
