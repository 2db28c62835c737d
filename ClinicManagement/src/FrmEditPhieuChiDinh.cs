using System;
using Lists;

namespace ClinicManagement
{
    /// <summary>
    /// Phiếu chỉ định dịch vụ, mở khi LocalSettings.SuDungLoaiPhieu khác 2. Dùng chung màn hình,
    /// dữ liệu và quyền của FrmEditPhieuChiDinh_V2; các constructor giống hệt của bản V2.
    /// </summary>
    public class FrmEditPhieuChiDinh : FrmEditPhieuChiDinh_V2
    {
        public FrmEditPhieuChiDinh(Phieu PhieuChiDinh, LoaiPhieu loaiPhieu)
            : base(PhieuChiDinh, loaiPhieu)
        {
        }

        public FrmEditPhieuChiDinh(Phieu PhieuChiDinh, LoaiPhieu loaiPhieu, Guid benhNhanFromDKKhamID, bool dungBHYT, Guid almeTia)
            : base(PhieuChiDinh, loaiPhieu, benhNhanFromDKKhamID, dungBHYT, almeTia)
        {
        }

        public FrmEditPhieuChiDinh(Phieu PhieuChiDinh, LoaiPhieu loaiPhieu, Guid phieuKhamID, Guid bacSiID, Guid phongBanID, bool dungBHYT, String ghiChu, Guid almeTia)
            : base(PhieuChiDinh, loaiPhieu, phieuKhamID, bacSiID, phongBanID, dungBHYT, ghiChu, almeTia)
        {
        }
    }
}
