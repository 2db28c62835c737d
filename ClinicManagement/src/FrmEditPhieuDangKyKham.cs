using System;
using Lists;

namespace ClinicManagement
{
    /// <summary>
    /// Phiếu đăng ký khám, mở khi LocalSettings.SuDungLoaiPhieu khác 2. Dùng chung màn hình,
    /// dữ liệu và quyền của FrmEditPhieuDangKyKham_V2; các constructor giống hệt của bản V2.
    /// </summary>
    public class FrmEditPhieuDangKyKham : FrmEditPhieuDangKyKham_V2
    {
        public FrmEditPhieuDangKyKham(Phieu PhieuDangKiKham, LoaiPhieu loaiPhieu)
            : base(PhieuDangKiKham, loaiPhieu)
        {
        }

        public FrmEditPhieuDangKyKham(LoaiPhieu loaiPhieu, Guid benhNhanID, Guid dichVuID, Guid bacSiID, Guid phongBanID, DateTime ngay, string ghiChu, bool autoThuTien, bool autoSave)
            : base(loaiPhieu, benhNhanID, dichVuID, bacSiID, phongBanID, ngay, ghiChu, autoThuTien, autoSave)
        {
        }
    }
}
