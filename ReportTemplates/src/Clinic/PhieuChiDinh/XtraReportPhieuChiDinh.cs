/*
 * Builds the PHIẾU CHỈ ĐỊNH template with one Build call: the title, six header label/value pairs
 * read from Master_PhieuChiDinh, lines from ChiTietPhieuChiDinh and three footer pairs; a hidden
 * barcode is then added to the header band.
 */
namespace ReportTemplates.Clinic.PhieuChiDinh
{
    /// <summary>PHIẾU CHỈ ĐỊNH: the header fields and lines its caller fills (ChiTietPhieuChiDinh).</summary>
    public class XtraReportPhieuChiDinh : ReportTemplates.DataSetReport
    {
        /// <summary>
        /// Public and hidden when created, so the code holding the report decides when to show it.
        /// </summary>
        public DevExpress.XtraReports.UI.XRBarCode xrBarCode2;

        public XtraReportPhieuChiDinh()
        {
            Build("PHIẾU CHỈ ĐỊNH",
                  new string[,] { { "Số phiếu:", "[Master_PhieuChiDinh.SoPhieuCD]" }, { "Mã bệnh nhân:", "[Master_PhieuChiDinh.MaBenhNhan]" }, { "Ngày:", "[Master_PhieuChiDinh.Ngay]" }, { "Bác sĩ chỉ định:", "[Master_PhieuChiDinh.BacSi]" }, { "Thứ tự các phòng:", "[Master_PhieuChiDinh.ThuTuCacPhong]" }, { "Ghi chú:", "[Master_PhieuChiDinh.GhiChu]" } },
                  "ChiTietPhieuChiDinh",
                  null,
                  new string[,] { { "Tổng tiền chiết khấu:", "[Master_PhieuChiDinh.TongTienChietKhau]" }, { "Bằng chữ:", "[Master_PhieuChiDinh.DocTien]" }, { "Người thu tiền:", "[Master_PhieuChiDinh.NguoiThuTien]" } },
                  false, false);
            // Barcode 2: the patient code, shown where barcode 1 (QR) is not used.
            xrBarCode2 = new DevExpress.XtraReports.UI.XRBarCode { Name = "xrBarCode2", LocationFloat = new DevExpress.Utils.PointFloat(PageWidthF - 190f, 0f), SizeF = new System.Drawing.SizeF(90f, 90f), ShowText = true, Visible = false };
            // The barcode starts at x = PageWidthF − 190 and is 90 wide, so its right edge sits
            // 100 units inside the page width; with a width of 500 it spans 310 to 400.
            HeaderBand.Controls.Add(xrBarCode2);
        }
    }
}
