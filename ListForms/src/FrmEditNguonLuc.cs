using System.Data;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Outside resources of an event (rows of SuKienNguonLuc without a staff member): what is hired,
    /// from which supplier, at what price. The event's staff are in FrmEditNhanLuc.
    /// </summary>
    public class FrmEditNguonLuc : FrmEditSuKienDanhSach
    {
        public FrmEditNguonLuc(SuKien suKien)
            : base(suKien)
        {
            this.Name = "FrmEditNguonLuc";
            if (_SuKien == null) return;
            _SuKien.LoadKhoanMucNguonLuc();
            AddColumn("Ten", "Nguồn lực", 250);
            AddLookUpColumn("DoiTuongNghiepVuID", "Nhà cung cấp", 200, DanhMucDoiTuongNghiepVu.Instance.DataView, "TenCongTy");
            AddColumn("GiaMua", "Giá mua", 100);
        }

        protected override string TieuDe
        {
            get { return "Nguồn lực"; }
        }

        protected override string RowFilter
        {
            get { return "UserID IS NULL"; }
        }

        protected override DanhMucDoiTuong DanhSach
        {
            get { return _SuKien._DanhSachSuKienNguonLuc; }
        }

        protected override DoiTuong NewDoiTuong(DataRow row)
        {
            return new SuKienNguonLuc(row);
        }
    }
}
