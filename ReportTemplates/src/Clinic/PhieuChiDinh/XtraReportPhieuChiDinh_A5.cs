/*
 * Builds the A5 PHIẾU CHỈ ĐỊNH template. Build gets five header pairs, leaving Ghi chú out, and
 * true as its last argument. The constructor then adds a hidden barcode and, below whatever height
 * the header has after Build, a Ghi chú caption, its bound value and a rule. Each of these is kept
 * in a public named field so callers can hide or show the note.
 */
namespace ReportTemplates.Clinic.PhieuChiDinh
{
    /// <summary>PHIẾU CHỈ ĐỊNH: the header fields and lines its caller fills (ChiTietPhieuChiDinh).</summary>
    public class XtraReportPhieuChiDinh_A5 : ReportTemplates.DataSetReport
    {
        public DevExpress.XtraReports.UI.XRBarCode xrBarCode2;
        public DevExpress.XtraReports.UI.XRLabel xrlblGhiChu;
        public DevExpress.XtraReports.UI.XRLabel xrLabelGhiChu;
        /// <summary>
        /// The rule spans the full PageWidthF so it underlines both the caption and the value.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLine xrLineGhiChu;

        public XtraReportPhieuChiDinh_A5()
        {
            Build("PHIẾU CHỈ ĐỊNH",
                  new string[,] { { "Số phiếu:", "[Master_PhieuChiDinh.SoPhieuCD]" }, { "Mã bệnh nhân:", "[Master_PhieuChiDinh.MaBenhNhan]" }, { "Ngày:", "[Master_PhieuChiDinh.Ngay]" }, { "Bác sĩ chỉ định:", "[Master_PhieuChiDinh.BacSi]" }, { "Thứ tự các phòng:", "[Master_PhieuChiDinh.ThuTuCacPhong]" } },
                  "ChiTietPhieuChiDinh",
                  null,
                  new string[,] { { "Tổng tiền chiết khấu:", "[Master_PhieuChiDinh.TongTienChietKhau]" }, { "Bằng chữ:", "[Master_PhieuChiDinh.DocTien]" }, { "Người thu tiền:", "[Master_PhieuChiDinh.NguoiThuTien]" } },
                  false, true);
            // Barcode 2: the patient code, shown where barcode 1 (QR) is not used.
            xrBarCode2 = new DevExpress.XtraReports.UI.XRBarCode { Name = "xrBarCode2", LocationFloat = new DevExpress.Utils.PointFloat(PageWidthF - 190f, 0f), SizeF = new System.Drawing.SizeF(90f, 90f), ShowText = true, Visible = false };
            HeaderBand.Controls.Add(xrBarCode2);
            // The note line, shown only for the stores that print it.
            float y = HeaderBand.HeightF;
            // y is read before any note control is added, so the caption, the value and the rule
            // start at the header's bottom edge; Text gets the fixed caption and Label the bound
            // expression.
            xrlblGhiChu = Text("Ghi chú:", 0f, y, 180f, 20f, false, DevExpress.XtraPrinting.TextAlignment.MiddleLeft);
            xrlblGhiChu.Name = "xrlblGhiChu";
            // The value starts where the 180-wide caption ends and fills the rest of the page
            // width, e.g. 320 wide on a 500-wide page.
            xrLabelGhiChu = Label("[Master_PhieuChiDinh.GhiChu]", 180f, y, PageWidthF - 180f, 20f, false, DevExpress.XtraPrinting.TextAlignment.MiddleLeft);
            xrLabelGhiChu.Name = "xrLabelGhiChu";
            xrLineGhiChu = new DevExpress.XtraReports.UI.XRLine { Name = "xrLineGhiChu", LocationFloat = new DevExpress.Utils.PointFloat(0f, y + 21f), SizeF = new System.Drawing.SizeF(PageWidthF, 2f) };
            HeaderBand.Controls.Add(xrlblGhiChu);
            HeaderBand.Controls.Add(xrLabelGhiChu);
            HeaderBand.Controls.Add(xrLineGhiChu);
            // The rule sits 21 below y, just under the 20-high row, and is 2 high; growing the
            // band to y + 26 keeps all three controls inside it, so a 100-high header becomes 126
            // with the rule at 121 to 123.
            HeaderBand.HeightF = y + 26f;
        }
    }
}
