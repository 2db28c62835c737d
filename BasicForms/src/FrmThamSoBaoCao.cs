using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;

namespace BasicForms
{
    /// <summary>
    /// Kỳ báo cáo người dùng chọn: tên kỳ và khoảng thời gian (đầu ngày bắt đầu đến cuối ngày kết thúc).
    /// </summary>
    public class KyBaoCao
    {
        public string Ten { get; set; }
        public DateTime ThoiDiemDau { get; set; }
        public DateTime ThoiDiemCuoi { get; set; }

        public KyBaoCao(string ten, DateTime thoiDiemDau, DateTime thoiDiemCuoi)
        {
            Ten = ten;
            ThoiDiemDau = thoiDiemDau;
            ThoiDiemCuoi = thoiDiemCuoi;
        }
    }

    /// <summary>
    /// Form nền của các form chọn tham số báo cáo: chọn kỳ báo cáo (cmbKyBaoCao, dtNgayBatDau,
    /// dtNgayKetThuc), Xem (btnPreview), In (btnPrint), Xuất Excel (btnExportToExcel), Đóng.
    /// Form con nạp dữ liệu vào _Report trong PrepareDataForReport và hiện nó trong PrintReport.
    /// </summary>
    public partial class FrmThamSoBaoCao : FrmClose
    {
        protected KyBaoCao _KyBaoCao;
        protected CrystalDecisions.CrystalReports.Engine.ReportClass _Report;
        protected bool _IsExportExcel = false;

        public FrmThamSoBaoCao()
        {
            InitializeComponent();
        }

        private void FrmThamSoBaoCao_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Form con nạp dữ liệu vào _Report.
        /// </summary>
        protected virtual void PrepareDataForReport()
        {
        }

        /// <summary>
        /// Form con hiện báo cáo đã nạp (xem trước).
        /// </summary>
        protected virtual void PrintReport()
        {
        }

        /// <summary>
        /// Lấy kỳ báo cáo đang chọn trên form.
        /// </summary>
        protected KyBaoCao LayKyBaoCao()
        {
            DateTime dau = dtNgayBatDau.DateTime.Date;
            DateTime cuoi = dtNgayKetThuc.DateTime.Date.AddDays(1).AddSeconds(-1);
            return new KyBaoCao(cmbKyBaoCao.Text, dau, cuoi);
        }

        private bool ChuanBiBaoCao()
        {
            if (!CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc)) return false;
            _KyBaoCao = LayKyBaoCao();
            _Report = null;
            PrepareDataForReport();
            return true;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                _IsExportExcel = false;
                if (!ChuanBiBaoCao()) return;
                PrintReport();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                _IsExportExcel = false;
                if (!ChuanBiBaoCao()) return;
                if (_Report != null)
                    _Report.PrintToPrinter(1, false, 0, 0);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                _IsExportExcel = true;
                ChuanBiBaoCao();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                _IsExportExcel = false;
            }
        }

        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Kiểm tra kỳ báo cáo: đã nhập đủ ngày, ngày bắt đầu không sau ngày kết thúc, và có thời
        /// điểm khóa sổ trước ngày bắt đầu (số dư đầu kỳ tính từ thời điểm khóa sổ gần nhất).
        /// </summary>
        public static bool CheckKyBaoCaoVaThoiDiemKhoaSo(DateEdit dtNgayBatDau, DateEdit dtNgayKetThuc)
        {
            if (dtNgayBatDau.EditValue == null || dtNgayKetThuc.EditValue == null)
            {
                FrmWarning.Show("Cảnh báo", "Chưa chọn ngày bắt đầu hoặc ngày kết thúc của kỳ báo cáo");
                return false;
            }
            DateTime batDau = dtNgayBatDau.DateTime.Date;
            DateTime ketThuc = dtNgayKetThuc.DateTime.Date;
            if (batDau > ketThuc)
            {
                FrmWarning.Show("Cảnh báo", "Ngày bắt đầu phải trước ngày kết thúc của kỳ báo cáo");
                return false;
            }
            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(batDau);
            if (thoiDiemKhoaSo == null)
            {
                FrmWarning.Show("Cảnh báo", "Không có thời điểm khóa sổ trước " + batDau.ToString("dd/MM/yyyy")
                    + ". Hãy chọn ngày bắt đầu sau thời điểm khóa sổ đầu tiên.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Đặt ngày bắt đầu, ngày kết thúc theo kỳ báo cáo chọn trong cmbKyBaoCao (Cả năm, Quý,
        /// Tháng của năm tài chính; Hôm nay, Hôm qua, Tuần này, Tháng này, Năm nay); "Tùy chọn" để
        /// người dùng tự nhập ngày. Ngày kết thúc là thời điểm cuối của ngày cuối kỳ (23:59:59).
        /// </summary>
        public static void ThietLapKhoangThoiGianBaoCao(string kyBaoCao, ComboBoxEdit cmbKyBaoCao, DateEdit dtNgayBatDau, DateEdit dtNgayKetThuc)
        {
            kyBaoCao = (kyBaoCao ?? "").Trim();
            DateTime homNay = DateTime.Today;
            int nam = homNay.Year;
            if (kyBaoCao == "Cả năm" || kyBaoCao.StartsWith("Quý") || (kyBaoCao.StartsWith("Tháng ") && kyBaoCao != "Tháng này"))
            {
                try
                {
                    if (Config.NamTaiChinh > 0) nam = Config.NamTaiChinh;
                }
                catch (Exception)
                {
                    // Không đọc được năm tài chính: dùng năm hiện tại
                }
            }

            DateTime? dau = null, cuoi = null;
            switch (kyBaoCao)
            {
                case "Cả năm":
                case "Năm nay":
                    dau = new DateTime(nam, 1, 1);
                    cuoi = new DateTime(nam, 12, 31);
                    break;
                case "Quý I":
                    dau = new DateTime(nam, 1, 1); cuoi = new DateTime(nam, 3, 31);
                    break;
                case "Quý II":
                    dau = new DateTime(nam, 4, 1); cuoi = new DateTime(nam, 6, 30);
                    break;
                case "Quý III":
                    dau = new DateTime(nam, 7, 1); cuoi = new DateTime(nam, 9, 30);
                    break;
                case "Quý IV":
                    dau = new DateTime(nam, 10, 1); cuoi = new DateTime(nam, 12, 31);
                    break;
                case "Hôm nay":
                    dau = homNay; cuoi = homNay;
                    break;
                case "Hôm qua":
                    dau = homNay.AddDays(-1); cuoi = homNay.AddDays(-1);
                    break;
                case "Tuần này":
                    int lech = ((int)homNay.DayOfWeek + 6) % 7;
                    dau = homNay.AddDays(-lech); cuoi = dau.Value.AddDays(6);
                    break;
                case "Tháng này":
                    dau = new DateTime(homNay.Year, homNay.Month, 1);
                    cuoi = dau.Value.AddMonths(1).AddDays(-1);
                    break;
                default:
                    int thang;
                    if (kyBaoCao.StartsWith("Tháng ") && int.TryParse(kyBaoCao.Substring(6).Trim(), out thang) && thang >= 1 && thang <= 12)
                    {
                        dau = new DateTime(nam, thang, 1);
                        cuoi = dau.Value.AddMonths(1).AddDays(-1);
                    }
                    break;
            }

            bool tuyChon = dau == null;
            if (!tuyChon)
            {
                dtNgayBatDau.DateTime = dau.Value;
                dtNgayKetThuc.DateTime = cuoi.Value.AddDays(1).AddSeconds(-1);
            }
            else if (dtNgayBatDau.EditValue == null || dtNgayKetThuc.EditValue == null)
            {
                // Tùy chọn lần đầu: mặc định từ đầu tháng đến hôm nay
                dtNgayBatDau.DateTime = new DateTime(homNay.Year, homNay.Month, 1);
                dtNgayKetThuc.DateTime = homNay.AddDays(1).AddSeconds(-1);
            }
        }
    }
}
