/*
 * Builds the purchases VAT list for the chosen period with BangKeVat.LayBangKe, input side, then
 * either exports it to Excel or wraps it in a Crystal report. PrintReport opens that report in a
 * preview window, so PrepareDataForReport has to run first; while _Report is null, PrintReport
 * does nothing.
 */
using System;
using System.Data;
using BasicForms;
using GeneralLibs;

namespace ReportGenerators.Thue
{
    /// <summary>
    /// Parameters and output of the input VAT list (purchases) for the chosen period (BangKeVat): preview and
    /// print as a table, or export to Excel.
    /// </summary>
    public class FrmThamSoBangKeVatDauVao : FrmThamSoBaoCao
    {
        private DataTable _BangKe = null;

        public FrmThamSoBangKeVatDauVao()
        {
            this.Name = "FrmThamSoBangKeVatDauVao";
            this.Text = "Bảng kê hóa đơn, chứng từ hàng hóa, dịch vụ mua vào";
        }

        protected override void PrepareDataForReport()
        {
            _BangKe = BangKeVat.LayBangKe(_KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, true);
            // The Excel branch returns before _Report is assigned, so this run leaves it as it
            // was.
            if (_IsExportExcel)
            {
                ExportToExcel.ExportDataToExcel(_BangKe);
                return;
            }
            CrystalDecisions.CrystalReports.Engine.ReportClass report = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            report.SetDataSource(_BangKe);
            _Report = report;
        }

        protected override void PrintReport()
        {
            if (_Report == null) return;
            // The title is the form caption followed by the period's first and last dates, as
            // dd/MM/yyyy, in brackets.
            ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(_Report,
                string.Format("{0} ({1:dd/MM/yyyy} - {2:dd/MM/yyyy})", this.Text, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi));
            frm.Show();
        }
    }
}
