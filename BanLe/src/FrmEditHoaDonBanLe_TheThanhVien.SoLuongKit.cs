using System;
using Lists;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien
    {
        /// <summary>
        /// Quantity a new line of the item vatTuHangHoaID starts with on the invoice chungTuID:
        /// one unit, or for an item set up as a kit (ThietLapSanPhamTheoKit) the units in one kit,
        /// that is its conversion to the second unit (GiaTriQuyDoiDVT2) when that is set. The
        /// quantity only depends on the item, the same for every invoice.
        /// </summary>
        private decimal updateSlValue(Guid chungTuID, Guid vatTuHangHoaID)
        {
            VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
            if (vatTu != null && vatTu.ThietLapSanPhamTheoKit && vatTu.GiaTriQuyDoiDVT2 > 0)
                return vatTu.GiaTriQuyDoiDVT2;
            return 1;
        }
    }
}
