namespace ReportTemplates.Clinic
{
    /// <summary>PHIẾU KẾT QUẢ ĐIỀU TRỊ: the header fields and lines its caller fills (KhoanMuc_PhieuKetQua).</summary>
    public class XtraReportPhieuKetQuaDieuTri : ReportTemplates.DataSetReport
    {
        public XtraReportPhieuKetQuaDieuTri()
        {
            Build("PHIẾU KẾT QUẢ ĐIỀU TRỊ",
                  new string[,] { { "Số hồ sơ:", "[Master_PhieuKQDieuTri.SoHoSo]" }, { "", "[Master_PhieuKQDieuTri.Text1]" } },
                  "KhoanMuc_PhieuKetQua",
                  null,
                  new string[,] { { "", "[Master_PhieuKQDieuTri.Text2]" }, { "", "[Master_PhieuKQDieuTri.Text3]" } },
                  false, false);
        }
    }
}
