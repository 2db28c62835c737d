/*
 * Builds the A5 THẺ LIỆU TRÌNH template from the same title, header pairs, KhoanMuc_TheLieuTrinh
 * lines and footer pairs as XtraReportTheLieuTrinh_Type1.
 */
namespace ReportTemplates.Clinic.PhieuChiDinh
{
    /// <summary>THẺ LIỆU TRÌNH: the header fields and lines its caller fills (KhoanMuc_TheLieuTrinh).</summary>
    public class XtraReportTheLieuTrinh_Type1_A5 : ReportTemplates.DataSetReport
    {
        public XtraReportTheLieuTrinh_Type1_A5()
        {
            // The only difference from the Type1 form is the final Build argument, true here;
            // every form with _A5 in its name passes true, and the forms without it pass false.
            Build("THẺ LIỆU TRÌNH",
                  new string[,] { { "Số phiếu:", "[Master_PhieuChiDinh.SoPhieuCD]" }, { "Mã bệnh nhân:", "[Master_PhieuChiDinh.MaBenhNhan]" }, { "Ngày:", "[Master_PhieuChiDinh.Ngay]" }, { "Bác sĩ chỉ định:", "[Master_PhieuChiDinh.BacSi]" }, { "Thứ tự các phòng:", "[Master_PhieuChiDinh.ThuTuCacPhong]" }, { "Ghi chú:", "[Master_PhieuChiDinh.GhiChu]" } },
                  "KhoanMuc_TheLieuTrinh",
                  null,
                  new string[,] { { "Tổng tiền chiết khấu:", "[Master_PhieuChiDinh.TongTienChietKhau]" }, { "Bằng chữ:", "[Master_PhieuChiDinh.DocTien]" }, { "Người thu tiền:", "[Master_PhieuChiDinh.NguoiThuTien]" } },
                  false, true);
        }
    }
}
