/*
 * Builds the A5 form of PHIẾU CHỈ ĐỊNH (GỬI LÀM BÊN NGOÀI) with one Build call and no extra
 * controls.
 */
namespace ReportTemplates.Clinic.PhieuChiDinh
{
    /// <summary>PHIẾU CHỈ ĐỊNH (GỬI LÀM BÊN NGOÀI): the header fields and lines its caller fills (ChiTietPhieuChiDinh).</summary>
    public class XtraReportPhieuChiDinh_GuiLamBenNgoai_A5 : ReportTemplates.DataSetReport
    {
        public XtraReportPhieuChiDinh_GuiLamBenNgoai_A5()
        {
            // Matches the A4 form argument for argument except the last, which is true here;
            // unlike XtraReportPhieuChiDinh_A5, it keeps Ghi chú in the header array rather than
            // adding it by hand.
            Build("PHIẾU CHỈ ĐỊNH (GỬI LÀM BÊN NGOÀI)",
                  new string[,] { { "Số phiếu:", "[Master_PhieuChiDinh.SoPhieuCD]" }, { "Mã bệnh nhân:", "[Master_PhieuChiDinh.MaBenhNhan]" }, { "Ngày:", "[Master_PhieuChiDinh.Ngay]" }, { "Bác sĩ chỉ định:", "[Master_PhieuChiDinh.BacSi]" }, { "Thứ tự các phòng:", "[Master_PhieuChiDinh.ThuTuCacPhong]" }, { "Ghi chú:", "[Master_PhieuChiDinh.GhiChu]" } },
                  "ChiTietPhieuChiDinh",
                  null,
                  new string[,] { { "Tổng tiền chiết khấu:", "[Master_PhieuChiDinh.TongTienChietKhau]" }, { "Bằng chữ:", "[Master_PhieuChiDinh.DocTien]" }, { "Người thu tiền:", "[Master_PhieuChiDinh.NguoiThuTien]" } },
                  false, true);
        }
    }
}
