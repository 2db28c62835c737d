/*
 * Shows a clinic operations dashboard: five KPI cards, a revenue chart and a top-services chart,
 * for today, this week or this month, and either one department or all of them. Filter changes and
 * the refresh button call NapDuLieu. It works out the date range on the UI thread, runs one
 * batched SQL query through LayDuLieuTuDB on a thread-pool thread, then marshals the DataSet back
 * to HienThi with BeginInvoke. HienThi fills the cards and keeps the hourly, daily and weekday
 * revenue tables, so the view buttons can redraw the revenue chart without a new query. The
 * _DangNap and _CanNapLai flags keep at most one query in flight, and requests that arrive
 * meanwhile collapse into a single follow-up load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;

namespace ClinicManagement.Dashboard
{
    /// <summary>
    /// Dashboard vận hành: số + biểu đồ. Đọc các bảng Clinic_Phieu/Clinic_KhoanMucPhieu
    /// có sẵn bằng một lô truy vấn chạy trên ThreadPool rồi đẩy kết quả ngược về UI
    /// bằng BeginInvoke khi xong.
    /// Biểu đồ theo giờ/ngày/thứ tính sẵn ngay từ lần nạp cuối (_DtTheo*), đổi kiểu xem là đổi bảng
    /// hiển thị — không phát SQL mới.
    /// </summary>
    public class UcDashboardClinic : UserControl
    {
        /// <summary>
        /// Only the three period buttons set this. The switches in LayKhoangNgay and
        /// CapNhatTieuDeThe treat any value other than TuanNay and ThangNay as today.
        /// </summary>
        private enum KyBaoCao { HomNay = 0, TuanNay = 1, ThangNay = 2 }

        /// <summary>
        /// Starts at today to match the designer, which checks btnHomNay.
        /// </summary>
        private KyBaoCao _Ky = KyBaoCao.HomNay;
        /// <summary>
        /// Guid.Empty means no department filter, both here and in the SQL that LayDuLieuTuDB
        /// builds.
        /// </summary>
        private Guid _PhongBanID = Guid.Empty;
        /// <summary>
        /// True from the moment NapDuLieu queues a query until HienThi runs on the UI thread. It is
        /// read and written only on the UI thread.
        /// </summary>
        private bool _DangNap = false;
        /// <summary>
        /// Set when a load is requested while another is running. HienThi consumes it by starting
        /// one more load, so any number of requests made during a load produce a single reload.
        /// </summary>
        private bool _CanNapLai = false;
        /// <summary>
        /// Becomes true only after the department list is fully bound to the dropdown.
        /// </summary>
        private bool _DaNapDanhMuc = false;
        /// <summary>
        /// Starts at 0 to match btnTheoGio, which the designer checks. Choosing a period other than
        /// today can switch it to 1.
        /// </summary>
        private int _KieuXemDoanhThu = 0;  // 0 = theo giờ, 1 = theo ngày, 2 = theo thứ
        /// <summary>
        /// The three breakdown tables are replaced together in HienThi. They stay null until the
        /// first load succeeds.
        /// </summary>
        private DataTable _DtTheoGio;
        private DataTable _DtTheoNgay;
        private DataTable _DtTheoThu;

        private PanelControl panelFilter;
        /// <summary>
        /// The period buttons share GroupIndex 1, so checking one unchecks the others.
        /// </summary>
        private CheckButton btnHomNay;
        private CheckButton btnTuanNay;
        private CheckButton btnThangNay;
        private LabelControl lblPhongBan;
        /// <summary>
        /// Bound lazily in NapDanhMucPhongBan, not in the designer, where its DataSource is null.
        /// </summary>
        private MultiSearchDropDown cmbPhongBan;
        private SimpleButton btnLamMoi;
        /// <summary>
        /// Doubles as the status line: loading, load error, no data, display error, or the time of
        /// the last update.
        /// </summary>
        private LabelControl lblCapNhat;
        private TableLayoutPanel tblKpi;
        private PanelControl pnlKpi1;
        private LabelControl lblKpi1Title;
        private LabelControl lblKpi1Value;
        private LabelControl lblKpi1Sub;
        private PanelControl pnlKpi2;
        private LabelControl lblKpi2Title;
        private LabelControl lblKpi2Value;
        private LabelControl lblKpi2Sub;
        private PanelControl pnlKpi3;
        private LabelControl lblKpi3Title;
        private LabelControl lblKpi3Value;
        private LabelControl lblKpi3Sub;
        private PanelControl pnlKpi4;
        private LabelControl lblKpi4Title;
        private LabelControl lblKpi4Value;
        private LabelControl lblKpi4Sub;
        private PanelControl pnlKpi5;
        private LabelControl lblKpi5Title;
        private LabelControl lblKpi5Value;
        private LabelControl lblKpi5Sub;
        private SplitContainerControl splitCharts;
        private PanelControl pnlDoanhThu;
        private PanelControl panelKieuXem;
        private LabelControl lblDoanhThu;
        /// <summary>
        /// The view buttons share GroupIndex 2, which is separate from the period group.
        /// </summary>
        private CheckButton btnTheoGio;
        private CheckButton btnTheoNgay;
        private CheckButton btnTheoThu;
        private ChartControl chartDoanhThu;
        private PanelControl pnlTopDichVu;
        private LabelControl lblTopDichVu;
        private ChartControl chartTopDichVu;
        private System.ComponentModel.IContainer components = null;

        public UcDashboardClinic()
        {
            // Handlers are attached after InitializeComponent, so the designer's initial Checked
            // and EditValue settings do not raise them, and constructing the control starts no
            // load.
            InitializeComponent();
            btnHomNay.CheckedChanged     += KyBaoCao_CheckedChanged;
            btnTuanNay.CheckedChanged    += KyBaoCao_CheckedChanged;
            btnThangNay.CheckedChanged   += KyBaoCao_CheckedChanged;
            btnTheoGio.CheckedChanged    += KieuXem_CheckedChanged;
            btnTheoNgay.CheckedChanged   += KieuXem_CheckedChanged;
            btnTheoThu.CheckedChanged    += KieuXem_CheckedChanged;
            btnLamMoi.Click              += btnLamMoi_Click;
            cmbPhongBan.EditValueChanged += cmbPhongBan_EditValueChanged;
            cmbPhongBan.KeyUp            += cmbPhongBan_KeyUp;
        }

        /// <summary>
        /// Starts a background load for the current period and department. While a load is in
        /// flight, further calls mark one more load to run once it completes.
        /// </summary>
        public void NapDuLieu()
        {
            // The flag is cleared only in HienThi, which runs on every completed load, including
            // failed ones.
            if (_DangNap) { _CanNapLai = true; return; }
            // The department list loads once. If it throws, the flag stays false, so the next call
            // tries again.
            NapDanhMucPhongBan();
            // Set before the work item is queued, so a second call made before the worker starts
            // still sees a load in progress.
            _DangNap = true;
            lblCapNhat.Text = "Đang tải...";
            // Uses the same _Ky that LayKhoangNgay reads next, so the titles and the queried range
            // always describe the same period.
            CapNhatTieuDeThe();

            DateTime tu, den;
            LayKhoangNgay(out tu, out den);
            // Period bounds and department are captured on the UI thread, so the worker uses the
            // values as they were when it was queued.
            Guid phongBanID = _PhongBanID;
            // The lambda captures only locals. Apart from the disposal and handle checks, the
            // worker touches no control or field until it hands over to HienThi on the UI thread.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // When the query throws, ds stays null and only the exception message is passed
                // on. HienThi checks loi before ds.
                DataSet ds = null;
                string loi = null;
                try { ds = LayDuLieuTuDB(tu, den, phongBanID); }
                catch (Exception ex) { loi = ex.Message; }
                // BeginInvoke needs a live handle. The catch covers the control being disposed
                // between this check and the call.
                if (IsDisposed || !IsHandleCreated) return;
                try { BeginInvoke((MethodInvoker)(() => HienThi(ds, loi))); } catch (Exception) { }
            });
        }

        /// <summary>
        /// Binds the department list to the dropdown with Ten as the display text and ID as the
        /// edit value. cmbPhongBan_EditValueChanged treats any edit value that is not a Guid as all
        /// departments.
        /// </summary>
        private void NapDanhMucPhongBan()
        {
            if (_DaNapDanhMuc) return;
            try
            {
                var dmPB = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan();
                cmbPhongBan.DataSource = dmPB.DataView;
                cmbPhongBan.DisplayColumn = "Ten";
                cmbPhongBan.ValueColumn = "ID";
                cmbPhongBan.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbPhongBan.AddVisibleColumn("Ten", "Tên phòng ban", 320, 2);
                // The flag is set after every binding step, so a failure partway through leaves it
                // false and the whole binding runs again on the next load.
                _DaNapDanhMuc = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Produces a half-open range: the queries use Ngay &gt;= tu and Ngay &lt; den, so den is
        /// the first instant outside the period. The base date is CommonLib.GetSystemDateTime
        /// truncated to midnight.
        /// </summary>
        private void LayKhoangNgay(out DateTime tu, out DateTime den)
        {
            DateTime homNay = CommonLib.GetSystemDateTime().Date;
            switch (_Ky)
            {

                case KyBaoCao.TuanNay:
                    // Maps DayOfWeek to Monday = 0 through Sunday = 6. On a Sunday (0), (0 + 6) %
                    // 7 = 6, so the week starts six days back on Monday.
                    int thu = ((int)homNay.DayOfWeek + 6) % 7;
                    // On a Wednesday, DayOfWeek is 3, so (3 + 6) % 7 = 2. The range then starts
                    // two days back on Monday and den is the following Monday.
                    tu = homNay.AddDays(-thu);
                    den = tu.AddDays(7);
                    break;
                case KyBaoCao.ThangNay:
                    // The month runs from the 1st to the 1st of the next month. AddMonths rolls
                    // December over into January of the next year.
                    tu = new DateTime(homNay.Year, homNay.Month, 1);
                    den = tu.AddMonths(1);
                    break;
                default:
                    // Today runs from midnight to the next midnight.
                    tu = homNay;
                    den = homNay.AddDays(1);
                    break;
            }
        }

        /// <summary>
        /// Titles are updated before the query runs, so they show the new period during loading.
        /// The fifth card's title does not depend on the period.
        /// </summary>
        private void CapNhatTieuDeThe()
        {
            string ky;
            switch (_Ky)
            {

                case KyBaoCao.TuanNay: ky = "tuần này"; break;
                case KyBaoCao.ThangNay: ky = "tháng này";
                    break;
                default: ky = "hôm nay"; break;
            }

            // The four period-dependent titles share one suffix. For example, choosing the week
            // gives "Lịch hẹn tuần này".
            lblKpi1Title.Text = "Lịch hẹn " + ky;
            lblKpi2Title.Text = "Lượt khám " + ky;
            lblKpi3Title.Text = "Bệnh nhân " + ky;
            lblKpi4Title.Text = "Doanh thu " + ky;
        }

        /// <summary>Một lô truy vấn trả về 5 bảng: các thẻ số tổng hợp, doanh thu theo giờ/ngày/thứ và top 5 dịch vụ.</summary>
        private DataSet LayDuLieuTuDB(DateTime tu, DateTime den, Guid phongBanID)
        {
            // Guid.Empty means all departments. The filter is applied only to Clinic_Phieu
            // queries, so the appointment counts from Clinic_DatLich always cover every
            // department.
            string dkPB = (phongBanID == Guid.Empty)
                          ? ""
                          : $" AND P.PhongBanID = '{phongBanID}' ";
            // Dates are written as yyyyMMdd, which SQL Server parses the same way under any
            // language setting.
            string sql = $@"
DECLARE @Tu DATETIME = '{tu:yyyyMMdd HH:mm:ss}', @Den DATETIME = '{den:yyyyMMdd HH:mm:ss}';

--1) Các thẻ số tổng hợp
SELECT
  (SELECT COUNT(*) FROM Clinic_DatLich WHERE Ngay >= @Tu AND Ngay < @Den) LichHen,
  (SELECT COUNT(*) FROM Clinic_DatLich WHERE Ngay >= @Tu AND Ngay < @Den AND ISNULL(DaXuLy,0) = 1) LichHenDaDen,
  (SELECT COUNT(*) FROM Clinic_Phieu P INNER JOIN Clinic_LoaiPhieu L ON P.LoaiPhieuID = L.ID AND L.Ma = N'PĐK'
     WHERE P.Ngay >= @Tu AND P.Ngay < @Den {dkPB}) LuotKham,
  (SELECT COUNT(*) FROM (
       SELECT P.BenhNhanID FROM Clinic_Phieu P INNER JOIN Clinic_LoaiPhieu L ON P.LoaiPhieuID = L.ID AND L.Ma = N'PĐK'
       WHERE P.Ngay >= @Tu AND P.Ngay < @Den {dkPB}
       GROUP BY P.BenhNhanID) DBN) BenhNhan,
  (SELECT COUNT(*) FROM (
       SELECT X.BenhNhanID FROM (
           SELECT P.BenhNhanID, MIN(P.Ngay) NgayDau
           FROM Clinic_Phieu P INNER JOIN Clinic_LoaiPhieu L ON P.LoaiPhieuID = L.ID AND L.Ma = N'PĐK'
           WHERE P.Ngay >= @Tu AND P.Ngay < @Den {dkPB}
           GROUP BY P.BenhNhanID) X
       INNER JOIN Clinic_BenhNhan BN ON BN.ID = X.BenhNhanID
       WHERE SUBSTRING(BN.Ma, 3, 8) = CONVERT(VARCHAR(8), X.NgayDau, 112)) DMOI) BenhNhanMoi,
  (SELECT ISNULL(SUM(ISNULL(P.TienThanhToan,0)),0) FROM Clinic_Phieu P
     WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 1 {dkPB}) DoanhThu,
  (SELECT ISNULL(SUM(ISNULL(P.TienMat,0)),0) FROM Clinic_Phieu P
     WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 1 {dkPB}) TienMat,
  (SELECT ISNULL(SUM(ISNULL(P.TienChuyenKhoan,0)),0) FROM Clinic_Phieu P
     WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 1 {dkPB}) TienChuyenKhoan,
  (SELECT ISNULL(SUM(ISNULL(P.TienThanhToan,0)),0) FROM Clinic_Phieu P
     WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 0 {dkPB}) ChuaThuTien,
  (SELECT COUNT(*) FROM Clinic_Phieu P
     WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 0 {dkPB}) SoPhieuChuaThu;

--2) Doanh thu theo giờ (chỉ phiếu đã thu tiền)
SELECT DATEPART(HOUR, P.Ngay) Gio, SUM(ISNULL(P.TienThanhToan,0)) Tien
FROM Clinic_Phieu P WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 1 {dkPB}
GROUP BY DATEPART(HOUR, P.Ngay) ORDER BY Gio;

--3) Doanh thu theo ngày (chỉ phiếu đã thu tiền)
SELECT CAST(P.Ngay AS DATE) NgayLoc, SUM(ISNULL(P.TienThanhToan,0)) Tien
FROM Clinic_Phieu P WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 1 {dkPB}
GROUP BY CAST(P.Ngay AS DATE) ORDER BY NgayLoc;

--4) Doanh thu theo thứ trong tuần (chỉ phiếu đã thu tiền)
SELECT DATEPART(WEEKDAY, P.Ngay) Thu, SUM(ISNULL(P.TienThanhToan,0)) Tien
FROM Clinic_Phieu P WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 1 {dkPB}
GROUP BY DATEPART(WEEKDAY, P.Ngay) ORDER BY Thu;

--5) Top 5 dịch vụ theo doanh thu (chỉ phiếu đã thu tiền)
SELECT TOP 5 D.Ten, SUM(ISNULL(K.ThanhTien,0)) Tien
FROM Clinic_Phieu P INNER JOIN Clinic_KhoanMucPhieu K ON K.PhieuID = P.ID
   INNER JOIN Clinic_DichVu D ON D.ID = K.DichVuID
WHERE P.Ngay >= @Tu AND P.Ngay < @Den AND ISNULL(P.DaThuTien,0) = 1 {dkPB}
GROUP BY D.Ten HAVING SUM(ISNULL(K.ThanhTien,0)) > 0 ORDER BY Tien DESC;
";
            DataSet ds = new DataSet();
            // A new connection is opened for each load. The using blocks close it and dispose the
            // command and adapter even when Fill throws, and that exception then reaches the
            // worker's catch.
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                cnn.Open();
                using (SqlCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // @Tu and @Den are declared once for the whole batch. In the first SELECT,
                    // BenhNhan counts distinct patients by grouping their visit receipts.
                    // BenhNhanMoi counts those whose code, from character 3 for 8 characters,
                    // equals the yyyyMMdd form (CONVERT style 112) of their earliest visit in the
                    // period. Revenue figures use only receipts with DaThuTien = 1, the unpaid
                    // figures use DaThuTien = 0, and NULL counts as 0. The top-five SELECT groups
                    // by service name and drops totals of zero or less.
                    cmd.CommandText = sql;
                    // A timeout also throws into the worker's catch, so HienThi shows the
                    // load-error text.
                    cmd.CommandTimeout = 120;
                    using (SqlDataAdapter adp = new SqlDataAdapter(cmd))
                    {
                        // Each SELECT becomes one table, in order: Tables[0] through Tables[4].
                        // Reordering or adding a SELECT shifts the indexes that HienThi reads.
                        adp.Fill(ds);
                    }
                }
            }
            // Read only by the worker, which passes it unchanged to HienThi.
            return ds;
        }

        /// <summary>
        /// Runs on the UI thread. The loading flag is cleared first so that every exit path,
        /// including errors and empty results, allows the next load.
        /// </summary>
        private void HienThi(DataSet ds, string loi)
        {
            _DangNap = false;
            // The finished result belongs to an older period or department, so it is dropped and a
            // fresh load starts. The cards and charts keep their previous contents until that load
            // finishes.
            if (_CanNapLai) { _CanNapLai = false; NapDuLieu(); return; }
            // On a failed query, the cards, charts and cached tables all keep their previous
            // values.
            if (loi != null) { lblCapNhat.Text = "Lỗi tải dữ liệu"; return; }
            // All five result tables are required. If fewer come back, the cards and charts keep
            // their previous values.
            if (ds == null || ds.Tables.Count < 5) { lblCapNhat.Text = "Không có dữ liệu"; return; }
            try
            {
                // The aggregate SELECT always yields one row. The guard only protects against an
                // empty table.
                DataRow row = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
                if (row != null)
                {
                    int lichHen = CommonLib.convertInt(row["LichHen"]);
                    int lichHenDaDen = CommonLib.convertInt(row["LichHenDaDen"]);
                    int luotKham = CommonLib.convertInt(row["LuotKham"]);
                    int benhNhan = CommonLib.convertInt(row["BenhNhan"]);
                    int benhNhanMoi = CommonLib.convertInt(row["BenhNhanMoi"]);
                    // Returning patients are the distinct patients minus the new ones. For
                    // example, 12 patients with 5 new gives 7. The clamp keeps the figure at 0 if
                    // the new count is ever larger.
                    int benhNhanTaiKham = Math.Max(0, benhNhan - benhNhanMoi);
                    decimal doanhThu = CommonLib.ConvertToDecimal(row["DoanhThu"]);
                    decimal tienCK = CommonLib.ConvertToDecimal(row["TienChuyenKhoan"]);
                    // Any part of TienThanhToan not counted as transfer shows up as cash. For
                    // example, a total of 500,000 with a transfer of 200,000 gives 300,000 cash,
                    // shown as "300k".
                    decimal tienMat = doanhThu - tienCK;  // tiền mặt = tổng đã thu − chuyển khoản
                    // ChuaThuTien sums TienThanhToan over receipts not yet paid. It appears on the
                    // fifth card alongside the count of those receipts.
                    decimal chuaThu = CommonLib.ConvertToDecimal(row["ChuaThuTien"]);
                    int soPhieuChuaThu = CommonLib.convertInt(row["SoPhieuChuaThu"]);

                    // Appointments not yet handled are reported as waiting, clamped so the figure
                    // never goes negative.
                    lblKpi1Value.Text = lichHen.ToString("N0"); lblKpi1Sub.Text = string.Format("đã đến {0} · chờ {1}", lichHenDaDen, Math.Max(0, lichHen - lichHenDaDen));
                    lblKpi2Value.Text = luotKham.ToString("N0"); lblKpi2Sub.Text = "phiếu";
                    lblKpi3Value.Text = benhNhan.ToString("N0"); lblKpi3Sub.Text = string.Format("mới {0} · tái khám {1}", benhNhanMoi, benhNhanTaiKham);
                    // The total uses N0 grouping, and the cash and transfer parts use the short
                    // form from RutGonTien.
                    lblKpi4Value.Text = doanhThu.ToString("N0"); lblKpi4Sub.Text = string.Format("tiền mặt {0} · CK {1}", RutGonTien(tienMat), RutGonTien(tienCK));
                    lblKpi5Value.Text = chuaThu.ToString("N0"); lblKpi5Sub.Text = string.Format("{0} phiếu", soPhieuChuaThu);
                }

                // These tables are replaced only after a successful load. Switching the view
                // redraws from whichever tables came from the last successful load.
                _DtTheoGio = ds.Tables[1];
                _DtTheoNgay = ds.Tables[2];
                _DtTheoThu = ds.Tables[3];
                // Draws the newly cached table that matches the current view.
                VeBieuDoDoanhThu();
                VeBieuDoTopDichVu(ds.Tables[4]);
                // The timestamp comes from the local clock, while the period bounds come from
                // CommonLib.GetSystemDateTime.
                lblCapNhat.Text = "Cập nhật " + DateTime.Now.ToString("HH:mm:ss");
            }
            catch (Exception ex)
            {
                // Any fields and labels assigned before the exception keep their new values, so
                // the cards and cached tables can mix old and new data.
                lblCapNhat.Text = "Lỗi hiển thị";
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Short form for the sub-label. For example, 2,500,000 becomes "2.5tr", 45,000 becomes
        /// "45k", and 999 stays "999".
        /// </summary>
        private static string RutGonTien(decimal tien)
        {
            // Math.Abs lets negative amounts be shortened too. "0.#" keeps at most one decimal and
            // drops a trailing zero, so 1,000,000 gives "1tr" and 1,234,000 gives "1.2tr". The
            // decimal separator follows the current culture.
            if (Math.Abs(tien) >= 1000000) return (tien / 1000000).ToString("0.#") + "tr";
            if (Math.Abs(tien) >= 1000) return (tien / 1000).ToString("0.#") + "k";
            // Amounts under 1,000 in absolute value keep their full N0 form.
            return tien.ToString("N0");
        }

        /// <summary>Quy đổi DATEPART(WEEKDAY,...) mặc định của SQL Server (1 = CN) sang tên thứ.</summary>
        private static string TenThu(int thuSql)
        {
            // Any value outside 1 to 6, including 7, returns "T7".
            switch (thuSql)
            {
                case 1: return "CN";
                case 2: return "T2";
                case 3: return "T3";
                case 4: return "T4";
                case 5: return "T5";
                case 6: return "T6";
                default: return "T7";
            }
        }

        /// <summary>
        /// Chooses the cached table and label column from _KieuXemDoanhThu. Any value other than 1
        /// or 2 falls back to the hourly table.
        /// </summary>
        private void VeBieuDoDoanhThu()
        {
            DataTable dt;
            string cotNhan;
            if (_KieuXemDoanhThu == 1)
            {
                dt = _DtTheoNgay; cotNhan = "NgayLoc";
            }
            else if (_KieuXemDoanhThu == 2)
            {
                dt = _DtTheoThu; cotNhan = "Thu";
            }
            else
            {
                dt = _DtTheoGio; cotNhan = "Gio";
            }

            // Clearing comes first, so every redraw replaces the old series instead of stacking a
            // new one on top of it.
            chartDoanhThu.Series.Clear();
            // Before the first successful load the table is null. The series is cleared first, so
            // the chart is left empty.
            if (dt == null) return;
            Series series = new Series("Doanh thu", ViewType.Bar);
            // Arguments are categories, so only hours, days or weekdays that have paid bills get a
            // bar. Gaps are omitted rather than drawn as zero.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ValueScaleType = ScaleType.Numerical;
            series.CrosshairLabelPattern = "{A}: {V:N0}";
            foreach (DataRow row in dt.Rows)
            {
                // The label is the date as dd/MM, the weekday name from TenThu, or the hour
                // zero-padded with "h", so hour 9 becomes "09h".
                string nhan;
                if (_KieuXemDoanhThu == 1)
                    nhan = Convert.ToDateTime(row[cotNhan]).ToString("dd/MM");
                else if (_KieuXemDoanhThu == 2)
                    nhan = TenThu(CommonLib.convertInt(row[cotNhan]));
                else
                    nhan = CommonLib.convertInt(row[cotNhan]).ToString("00") + "h";
                series.Points.Add(new SeriesPoint(nhan, CommonLib.ConvertToDecimal(row["Tien"])));
            }
            ((BarSeriesView)series.View).Color = System.Drawing.Color.FromArgb(43, 127, 196);
            // Bar labels stay hidden. The crosshair pattern shows each value with N0 grouping on
            // hover.
            series.Label.Visible = false;
            chartDoanhThu.Series.Add(series);
            // The pattern check skips axis setup when the chart has no XY diagram.
            if (chartDoanhThu.Diagram is XYDiagram diagram)
            {
                diagram.AxisY.Label.TextPattern = "{V:N0}";
                diagram.AxisY.GridLines.Visible = true;
                diagram.AxisX.GridLines.Visible = false;
            }
        }

        /// <summary>
        /// Draws the top-five table that HienThi passes in. Unlike the revenue chart, this table is
        /// not cached, so changing the view leaves this chart untouched.
        /// </summary>
        private void VeBieuDoTopDichVu(DataTable dt)
        {
            // Cleared before the empty check, matching how VeBieuDoDoanhThu handles a null table.
            chartTopDichVu.Series.Clear();
            // An empty top-five result still clears the previous bars.
            if (dt == null || dt.Rows.Count == 0) return;
            Series series = new Series("Top dịch vụ", ViewType.Bar);
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.CrosshairLabelPattern = "{A}: {V:N0}";
            // Duyệt ngược (dịch vụ doanh thu cao nhất lên trên biểu đồ nằm ngang).
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = dt.Rows[i];
                // The service name is the category argument and Tien is the bar length.
                series.Points.Add(new SeriesPoint(CommonLib.ConvertToString(row["Ten"]), CommonLib.ConvertToDecimal(row["Tien"])));
            }
            BarSeriesView view = (BarSeriesView)series.View;
            view.Color = System.Drawing.Color.FromArgb(43, 127, 196);
            // Values are shown on the bars themselves, formatted with N0 grouping.
            series.Label.Visible = true;
            series.Label.TextPattern = "{V:N0}";
            chartTopDichVu.Series.Add(series);
            if (chartTopDichVu.Diagram is XYDiagram diagram)
            {
                // Rotated makes the bars horizontal. Combined with the reverse loop, the first row
                // (highest revenue) is drawn at the top.
                diagram.Rotated = true;
                diagram.AxisY.Label.TextPattern = "{V:N0}";
                diagram.AxisX.GridLines.Visible = false;
            }
        }

        /// <summary>
        /// Sets the period, may switch the revenue view to days, then reloads. Rapid clicks during
        /// a load collapse into one extra load through _CanNapLai.
        /// </summary>
        private void KyBaoCao_CheckedChanged(object sender, EventArgs e)
        {
            // The buttons share a GroupIndex, so every switch raises CheckedChanged for both the
            // button losing its check and the one gaining it. Only the newly checked button acts.
            if (!(sender is CheckButton btn) || !btn.Checked) return;
            // Any button other than week or month is taken to be today.
            if (btn == btnTuanNay) _Ky = KyBaoCao.TuanNay;
            else if (btn == btnThangNay) _Ky = KyBaoCao.ThangNay;
            else _Ky = KyBaoCao.HomNay;
            // Kỳ dài hơn một ngày mà đang xem theo giờ thì chuyển sang xem theo ngày.
            if (_Ky != KyBaoCao.HomNay && _KieuXemDoanhThu == 0) btnTheoNgay.Checked = true;
            // When the period is longer than one day, the view may already have switched to days
            // above. That redraw uses the old tables until this load completes.
            NapDuLieu();
        }

        /// <summary>
        /// Changes only the chart view and never the period, so it issues no SQL.
        /// </summary>
        private void KieuXem_CheckedChanged(object sender, EventArgs e)
        {
            // Same GroupIndex rule as the period buttons. Only the button that becomes checked
            // changes the view.
            if (!(sender is CheckButton btn) || !btn.Checked) return;
            // Any button other than day or weekday selects the hourly view.
            if (btn == btnTheoNgay) _KieuXemDoanhThu = 1;
            else if (btn == btnTheoThu) _KieuXemDoanhThu = 2;
            else _KieuXemDoanhThu = 0;
            // Redraws from the cached tables without querying again.
            VeBieuDoDoanhThu();
        }

        /// <summary>
        /// Every change of department reloads at once. While a query is running, the change is
        /// queued through _CanNapLai, and the new value is read when that queued load starts.
        /// </summary>
        private void cmbPhongBan_EditValueChanged(object sender, EventArgs e)
        {
            // Any value that is not a Guid, including null, means all departments.
            _PhongBanID = (cmbPhongBan.EditValue is Guid g) ? g : Guid.Empty;
            NapDuLieu();
        }

        private void cmbPhongBan_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the filter. This raises EditValueChanged, which reloads data for all
            // departments.
            if (e.KeyCode == Keys.Delete) cmbPhongBan.EditValue = Guid.Empty;
        }

        /// <summary>
        /// Reloads with the current period and department. If a load is already running, the click
        /// only queues one more load.
        /// </summary>
        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            NapDuLieu();
        }

        /// <summary>
        /// Child controls live in Controls and are released by base.Dispose. A worker still running
        /// after disposal sees IsDisposed and returns without calling HienThi.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a filter strip at the top, a KPI table below it with five 20%
        /// columns, and a split area holding the revenue chart with its view buttons on the left
        /// and the top-services chart on the right.
        /// </summary>
        private void InitializeComponent()
        {
            panelFilter = new PanelControl();
            lblCapNhat = new LabelControl();
            btnLamMoi = new SimpleButton();
            cmbPhongBan = new MultiSearchDropDown();
            lblPhongBan = new LabelControl();
            btnThangNay = new CheckButton();
            btnTuanNay = new CheckButton();
            btnHomNay = new CheckButton();
            tblKpi = new TableLayoutPanel();
            pnlKpi1 = new PanelControl();
            lblKpi1Sub = new LabelControl();
            lblKpi1Value = new LabelControl();
            lblKpi1Title = new LabelControl();
            pnlKpi2 = new PanelControl();
            lblKpi2Sub = new LabelControl();
            lblKpi2Value = new LabelControl();
            lblKpi2Title = new LabelControl();
            pnlKpi3 = new PanelControl();
            lblKpi3Sub = new LabelControl();
            lblKpi3Value = new LabelControl();
            lblKpi3Title = new LabelControl();
            pnlKpi4 = new PanelControl();
            lblKpi4Sub = new LabelControl();
            lblKpi4Value = new LabelControl();
            lblKpi4Title = new LabelControl();
            pnlKpi5 = new PanelControl();
            lblKpi5Sub = new LabelControl();
            lblKpi5Value = new LabelControl();
            lblKpi5Title = new LabelControl();
            splitCharts = new SplitContainerControl();
            pnlDoanhThu = new PanelControl();
            chartDoanhThu = new ChartControl();
            panelKieuXem = new PanelControl();
            btnTheoThu = new CheckButton();
            btnTheoNgay = new CheckButton();
            btnTheoGio = new CheckButton();
            lblDoanhThu = new LabelControl();
            pnlTopDichVu = new PanelControl();
            chartTopDichVu = new ChartControl();
            lblTopDichVu = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)panelFilter).BeginInit();
            panelFilter.SuspendLayout();
            tblKpi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi1).BeginInit();
            pnlKpi1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi2).BeginInit();
            pnlKpi2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi3).BeginInit();
            pnlKpi3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi4).BeginInit();
            pnlKpi4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi5).BeginInit();
            pnlKpi5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitCharts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitCharts.Panel1).BeginInit();
            splitCharts.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitCharts.Panel2).BeginInit();
            splitCharts.Panel2.SuspendLayout();
            splitCharts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlDoanhThu).BeginInit();
            pnlDoanhThu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chartDoanhThu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelKieuXem).BeginInit();
            panelKieuXem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlTopDichVu).BeginInit();
            pnlTopDichVu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chartTopDichVu).BeginInit();
            SuspendLayout();
            //
            // panelFilter
            //
            panelFilter.Controls.Add(lblCapNhat);
            panelFilter.Controls.Add(btnLamMoi);
            panelFilter.Controls.Add(cmbPhongBan);
            panelFilter.Controls.Add(lblPhongBan);
            panelFilter.Controls.Add(btnThangNay);
            panelFilter.Controls.Add(btnTuanNay);
            panelFilter.Controls.Add(btnHomNay);
            panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            panelFilter.Location = new System.Drawing.Point(0, 0);
            panelFilter.Name = "panelFilter";
            panelFilter.Size = new System.Drawing.Size(900, 36);
            panelFilter.TabIndex = 0;
            //
            // lblCapNhat
            //
            lblCapNhat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblCapNhat.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblCapNhat.Appearance.Options.UseForeColor = true;
            lblCapNhat.Location = new System.Drawing.Point(754, 11);
            lblCapNhat.Name = "lblCapNhat";
            lblCapNhat.Size = new System.Drawing.Size(47, 13);
            lblCapNhat.TabIndex = 6;
            lblCapNhat.Text = "Cập nhật ";
            //
            // btnLamMoi
            //
            btnLamMoi.Location = new System.Drawing.Point(572, 6);
            btnLamMoi.Name = "btnLamMoi";
            btnLamMoi.Size = new System.Drawing.Size(72, 24);
            btnLamMoi.TabIndex = 5;
            btnLamMoi.TabStop = false;
            btnLamMoi.Text = "Làm mới";
            //
            // cmbPhongBan
            //
            cmbPhongBan.DataSource = null;
            cmbPhongBan.DisplayColumn = null;
            cmbPhongBan.EditValue = null;
            cmbPhongBan.Location = new System.Drawing.Point(299, 9);
            cmbPhongBan.Name = "cmbPhongBan";
            cmbPhongBan.PopupHeight = 293;
            cmbPhongBan.PopupWidth = 328;
            cmbPhongBan.SearchWithNumber = true;
            cmbPhongBan.ShouldSkipChangingEnterToTab = false;
            cmbPhongBan.ShowAddButton = false;
            cmbPhongBan.Size = new System.Drawing.Size(267, 20);
            cmbPhongBan.SortColumn = "";
            cmbPhongBan.TabIndex = 4;
            cmbPhongBan.ValueColumn = null;
            //
            // lblPhongBan
            //
            lblPhongBan.Location = new System.Drawing.Point(242, 12);
            lblPhongBan.Name = "lblPhongBan";
            lblPhongBan.Size = new System.Drawing.Size(51, 13);
            lblPhongBan.TabIndex = 3;
            lblPhongBan.Text = "Phòng ban";
            //
            // btnThangNay
            //
            btnThangNay.GroupIndex = 1;
            btnThangNay.Location = new System.Drawing.Point(154, 6);
            btnThangNay.Name = "btnThangNay";
            btnThangNay.Size = new System.Drawing.Size(72, 24);
            btnThangNay.TabIndex = 2;
            btnThangNay.TabStop = false;
            btnThangNay.Text = "Tháng này";
            //
            // btnTuanNay
            //
            btnTuanNay.GroupIndex = 1;
            btnTuanNay.Location = new System.Drawing.Point(80, 6);
            btnTuanNay.Name = "btnTuanNay";
            btnTuanNay.Size = new System.Drawing.Size(72, 24);
            btnTuanNay.TabIndex = 1;
            btnTuanNay.TabStop = false;
            btnTuanNay.Text = "Tuần này";
            //
            // btnHomNay
            //
            btnHomNay.Checked = true;
            btnHomNay.GroupIndex = 1;
            btnHomNay.Location = new System.Drawing.Point(6, 6);
            btnHomNay.Name = "btnHomNay";
            btnHomNay.Size = new System.Drawing.Size(72, 24);
            btnHomNay.TabIndex = 0;
            btnHomNay.Text = "Hôm nay";
            //
            // tblKpi
            //
            tblKpi.ColumnCount = 5;
            tblKpi.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tblKpi.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tblKpi.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tblKpi.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tblKpi.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tblKpi.Controls.Add(pnlKpi1, 0, 0);
            tblKpi.Controls.Add(pnlKpi2, 1, 0);
            tblKpi.Controls.Add(pnlKpi3, 2, 0);
            tblKpi.Controls.Add(pnlKpi4, 3, 0);
            tblKpi.Controls.Add(pnlKpi5, 4, 0);
            tblKpi.Dock = System.Windows.Forms.DockStyle.Top;
            tblKpi.Location = new System.Drawing.Point(0, 36);
            tblKpi.Name = "tblKpi";
            tblKpi.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            tblKpi.RowCount = 1;
            tblKpi.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblKpi.Size = new System.Drawing.Size(900, 80);
            tblKpi.TabIndex = 1;
            //
            // pnlKpi1
            //
            pnlKpi1.Controls.Add(lblKpi1Sub);
            pnlKpi1.Controls.Add(lblKpi1Value);
            pnlKpi1.Controls.Add(lblKpi1Title);
            pnlKpi1.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlKpi1.Location = new System.Drawing.Point(6, 6);
            pnlKpi1.Name = "pnlKpi1";
            pnlKpi1.Size = new System.Drawing.Size(172, 71);
            pnlKpi1.TabIndex = 0;
            //
            // lblKpi1Sub
            //
            lblKpi1Sub.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi1Sub.Appearance.Options.UseForeColor = true;
            lblKpi1Sub.Location = new System.Drawing.Point(10, 53);
            lblKpi1Sub.Name = "lblKpi1Sub";
            lblKpi1Sub.Size = new System.Drawing.Size(0, 13);
            lblKpi1Sub.TabIndex = 2;
            //
            // lblKpi1Value
            //
            lblKpi1Value.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            lblKpi1Value.Appearance.Options.UseFont = true;
            lblKpi1Value.Location = new System.Drawing.Point(10, 25);
            lblKpi1Value.Name = "lblKpi1Value";
            lblKpi1Value.Size = new System.Drawing.Size(13, 24);
            lblKpi1Value.TabIndex = 1;
            lblKpi1Value.Text = "0";
            //
            // lblKpi1Title
            //
            lblKpi1Title.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi1Title.Appearance.Options.UseForeColor = true;
            lblKpi1Title.Location = new System.Drawing.Point(10, 8);
            lblKpi1Title.Name = "lblKpi1Title";
            lblKpi1Title.Size = new System.Drawing.Size(83, 13);
            lblKpi1Title.TabIndex = 0;
            lblKpi1Title.Text = "Lịch hẹn hôm nay";
            //
            // pnlKpi2
            //
            pnlKpi2.Controls.Add(lblKpi2Sub);
            pnlKpi2.Controls.Add(lblKpi2Value);
            pnlKpi2.Controls.Add(lblKpi2Title);
            pnlKpi2.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlKpi2.Location = new System.Drawing.Point(184, 6);
            pnlKpi2.Name = "pnlKpi2";
            pnlKpi2.Size = new System.Drawing.Size(172, 71);
            pnlKpi2.TabIndex = 1;
            //
            // lblKpi2Sub
            //
            lblKpi2Sub.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi2Sub.Appearance.Options.UseForeColor = true;
            lblKpi2Sub.Location = new System.Drawing.Point(10, 53);
            lblKpi2Sub.Name = "lblKpi2Sub";
            lblKpi2Sub.Size = new System.Drawing.Size(0, 13);
            lblKpi2Sub.TabIndex = 2;
            //
            // lblKpi2Value
            //
            lblKpi2Value.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            lblKpi2Value.Appearance.Options.UseFont = true;
            lblKpi2Value.Location = new System.Drawing.Point(10, 25);
            lblKpi2Value.Name = "lblKpi2Value";
            lblKpi2Value.Size = new System.Drawing.Size(13, 24);
            lblKpi2Value.TabIndex = 1;
            lblKpi2Value.Text = "0";
            //
            // lblKpi2Title
            //
            lblKpi2Title.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi2Title.Appearance.Options.UseForeColor = true;
            lblKpi2Title.Location = new System.Drawing.Point(10, 8);
            lblKpi2Title.Name = "lblKpi2Title";
            lblKpi2Title.Size = new System.Drawing.Size(94, 13);
            lblKpi2Title.TabIndex = 0;
            lblKpi2Title.Text = "Lượt khám hôm nay";
            //
            // pnlKpi3
            //
            pnlKpi3.Controls.Add(lblKpi3Sub);
            pnlKpi3.Controls.Add(lblKpi3Value);
            pnlKpi3.Controls.Add(lblKpi3Title);
            pnlKpi3.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlKpi3.Location = new System.Drawing.Point(362, 6);
            pnlKpi3.Name = "pnlKpi3";
            pnlKpi3.Size = new System.Drawing.Size(172, 71);
            pnlKpi3.TabIndex = 2;
            //
            // lblKpi3Sub
            //
            lblKpi3Sub.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi3Sub.Appearance.Options.UseForeColor = true;
            lblKpi3Sub.Location = new System.Drawing.Point(10, 53);
            lblKpi3Sub.Name = "lblKpi3Sub";
            lblKpi3Sub.Size = new System.Drawing.Size(0, 13);
            lblKpi3Sub.TabIndex = 2;
            //
            // lblKpi3Value
            //
            lblKpi3Value.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            lblKpi3Value.Appearance.Options.UseFont = true;
            lblKpi3Value.Location = new System.Drawing.Point(10, 25);
            lblKpi3Value.Name = "lblKpi3Value";
            lblKpi3Value.Size = new System.Drawing.Size(13, 24);
            lblKpi3Value.TabIndex = 1;
            lblKpi3Value.Text = "0";
            //
            // lblKpi3Title
            //
            lblKpi3Title.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi3Title.Appearance.Options.UseForeColor = true;
            lblKpi3Title.Location = new System.Drawing.Point(10, 8);
            lblKpi3Title.Name = "lblKpi3Title";
            lblKpi3Title.Size = new System.Drawing.Size(95, 13);
            lblKpi3Title.TabIndex = 0;
            lblKpi3Title.Text = "Bệnh nhân hôm nay";
            //
            // pnlKpi4
            //
            pnlKpi4.Controls.Add(lblKpi4Sub);
            pnlKpi4.Controls.Add(lblKpi4Value);
            pnlKpi4.Controls.Add(lblKpi4Title);
            pnlKpi4.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlKpi4.Location = new System.Drawing.Point(540, 6);
            pnlKpi4.Name = "pnlKpi4";
            pnlKpi4.Size = new System.Drawing.Size(172, 71);
            pnlKpi4.TabIndex = 3;
            //
            // lblKpi4Sub
            //
            lblKpi4Sub.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi4Sub.Appearance.Options.UseForeColor = true;
            lblKpi4Sub.Location = new System.Drawing.Point(10, 53);
            lblKpi4Sub.Name = "lblKpi4Sub";
            lblKpi4Sub.Size = new System.Drawing.Size(0, 13);
            lblKpi4Sub.TabIndex = 2;
            //
            // lblKpi4Value
            //
            lblKpi4Value.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            lblKpi4Value.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 128, 64);
            lblKpi4Value.Appearance.Options.UseFont = true;
            lblKpi4Value.Appearance.Options.UseForeColor = true;
            lblKpi4Value.Location = new System.Drawing.Point(10, 27);
            lblKpi4Value.Name = "lblKpi4Value";
            lblKpi4Value.Size = new System.Drawing.Size(11, 21);
            lblKpi4Value.TabIndex = 1;
            lblKpi4Value.Text = "0";
            //
            // lblKpi4Title
            //
            lblKpi4Title.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKpi4Title.Appearance.Options.UseForeColor = true;
            lblKpi4Title.Location = new System.Drawing.Point(10, 8);
            lblKpi4Title.Name = "lblKpi4Title";
            lblKpi4Title.Size = new System.Drawing.Size(94, 13);
            lblKpi4Title.TabIndex = 0;
            lblKpi4Title.Text = "Doanh thu hôm nay";
            //
            // pnlKpi5
            //
            pnlKpi5.Controls.Add(lblKpi5Sub);
            pnlKpi5.Controls.Add(lblKpi5Value);
            pnlKpi5.Controls.Add(lblKpi5Title);
            pnlKpi5.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlKpi5.Location = new System.Drawing.Point(718, 6);
            pnlKpi5.Name = "pnlKpi5";
            pnlKpi5.Size = new System.Drawing.Size(176, 71);
            pnlKpi5.TabIndex = 4;
            //
            // lblKpi5Sub
            //
            lblKpi5Sub.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            lblKpi5Sub.Appearance.Options.UseForeColor = true;
            lblKpi5Sub.Location = new System.Drawing.Point(10, 53);
            lblKpi5Sub.Name = "lblKpi5Sub";
            lblKpi5Sub.Size = new System.Drawing.Size(0, 13);
            lblKpi5Sub.TabIndex = 2;
            //
            // lblKpi5Value
            //
            lblKpi5Value.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            lblKpi5Value.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            lblKpi5Value.Appearance.Options.UseFont = true;
            lblKpi5Value.Appearance.Options.UseForeColor = true;
            lblKpi5Value.Location = new System.Drawing.Point(10, 27);
            lblKpi5Value.Name = "lblKpi5Value";
            lblKpi5Value.Size = new System.Drawing.Size(11, 21);
            lblKpi5Value.TabIndex = 1;
            lblKpi5Value.Text = "0";
            //
            // lblKpi5Title
            //
            lblKpi5Title.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            lblKpi5Title.Appearance.Options.UseForeColor = true;
            lblKpi5Title.Location = new System.Drawing.Point(10, 8);
            lblKpi5Title.Name = "lblKpi5Title";
            lblKpi5Title.Size = new System.Drawing.Size(66, 13);
            lblKpi5Title.TabIndex = 0;
            lblKpi5Title.Text = "Chưa thu tiền";
            //
            // splitCharts
            //
            splitCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            splitCharts.Location = new System.Drawing.Point(0, 116);
            splitCharts.Name = "splitCharts";
            splitCharts.Panel1.Controls.Add(pnlDoanhThu);
            splitCharts.Panel1.Text = "Panel1";
            splitCharts.Panel2.Controls.Add(pnlTopDichVu);
            splitCharts.Panel2.Text = "Panel2";
            splitCharts.Size = new System.Drawing.Size(900, 344);
            splitCharts.SplitterPosition = 570;
            splitCharts.TabIndex = 2;
            //
            // pnlDoanhThu
            //
            pnlDoanhThu.Controls.Add(chartDoanhThu);
            pnlDoanhThu.Controls.Add(panelKieuXem);
            pnlDoanhThu.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlDoanhThu.Location = new System.Drawing.Point(0, 0);
            pnlDoanhThu.Name = "pnlDoanhThu";
            pnlDoanhThu.Size = new System.Drawing.Size(570, 344);
            pnlDoanhThu.TabIndex = 0;
            //
            // chartDoanhThu
            //
            chartDoanhThu.Dock = System.Windows.Forms.DockStyle.Fill;
            chartDoanhThu.Legend.Name = "Default Legend";
            chartDoanhThu.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chartDoanhThu.Location = new System.Drawing.Point(2, 32);
            chartDoanhThu.Name = "chartDoanhThu";
            chartDoanhThu.SeriesSerializable = new Series[0];
            chartDoanhThu.Size = new System.Drawing.Size(566, 310);
            chartDoanhThu.TabIndex = 1;
            //
            // panelKieuXem
            //
            panelKieuXem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelKieuXem.Controls.Add(btnTheoThu);
            panelKieuXem.Controls.Add(btnTheoNgay);
            panelKieuXem.Controls.Add(btnTheoGio);
            panelKieuXem.Controls.Add(lblDoanhThu);
            panelKieuXem.Dock = System.Windows.Forms.DockStyle.Top;
            panelKieuXem.Location = new System.Drawing.Point(2, 2);
            panelKieuXem.Name = "panelKieuXem";
            panelKieuXem.Size = new System.Drawing.Size(566, 30);
            panelKieuXem.TabIndex = 0;
            //
            // btnTheoThu
            //
            btnTheoThu.GroupIndex = 2;
            btnTheoThu.Location = new System.Drawing.Point(250, 4);
            btnTheoThu.Name = "btnTheoThu";
            btnTheoThu.Size = new System.Drawing.Size(68, 22);
            btnTheoThu.TabIndex = 3;
            btnTheoThu.TabStop = false;
            btnTheoThu.Text = "Theo thứ";
            //
            // btnTheoNgay
            //
            btnTheoNgay.GroupIndex = 2;
            btnTheoNgay.Location = new System.Drawing.Point(180, 4);
            btnTheoNgay.Name = "btnTheoNgay";
            btnTheoNgay.Size = new System.Drawing.Size(68, 22);
            btnTheoNgay.TabIndex = 2;
            btnTheoNgay.TabStop = false;
            btnTheoNgay.Text = "Theo ngày";
            //
            // btnTheoGio
            //
            btnTheoGio.Checked = true;
            btnTheoGio.GroupIndex = 2;
            btnTheoGio.Location = new System.Drawing.Point(110, 4);
            btnTheoGio.Name = "btnTheoGio";
            btnTheoGio.Size = new System.Drawing.Size(68, 22);
            btnTheoGio.TabIndex = 1;
            btnTheoGio.Text = "Theo giờ";
            //
            // lblDoanhThu
            //
            lblDoanhThu.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            lblDoanhThu.Appearance.Options.UseFont = true;
            lblDoanhThu.Location = new System.Drawing.Point(8, 8);
            lblDoanhThu.Name = "lblDoanhThu";
            lblDoanhThu.Size = new System.Drawing.Size(66, 14);
            lblDoanhThu.TabIndex = 0;
            lblDoanhThu.Text = "Doanh thu";
            //
            // pnlTopDichVu
            //
            pnlTopDichVu.Controls.Add(chartTopDichVu);
            pnlTopDichVu.Controls.Add(lblTopDichVu);
            pnlTopDichVu.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlTopDichVu.Location = new System.Drawing.Point(0, 0);
            pnlTopDichVu.Name = "pnlTopDichVu";
            pnlTopDichVu.Size = new System.Drawing.Size(320, 344);
            pnlTopDichVu.TabIndex = 0;
            //
            // chartTopDichVu
            //
            chartTopDichVu.Dock = System.Windows.Forms.DockStyle.Fill;
            chartTopDichVu.Legend.Name = "Default Legend";
            chartTopDichVu.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chartTopDichVu.Location = new System.Drawing.Point(2, 24);
            chartTopDichVu.Name = "chartTopDichVu";
            chartTopDichVu.SeriesSerializable = new Series[0];
            chartTopDichVu.Size = new System.Drawing.Size(316, 318);
            chartTopDichVu.TabIndex = 1;
            //
            // lblTopDichVu
            //
            lblTopDichVu.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            lblTopDichVu.Appearance.Options.UseFont = true;
            lblTopDichVu.Dock = System.Windows.Forms.DockStyle.Top;
            lblTopDichVu.Location = new System.Drawing.Point(2, 2);
            lblTopDichVu.Name = "lblTopDichVu";
            lblTopDichVu.Padding = new System.Windows.Forms.Padding(6, 8, 0, 0);
            lblTopDichVu.Size = new System.Drawing.Size(77, 22);
            lblTopDichVu.TabIndex = 0;
            lblTopDichVu.Text = "Top dịch vụ";
            //
            // UcDashboardClinic
            //
            Controls.Add(splitCharts);
            Controls.Add(tblKpi);
            Controls.Add(panelFilter);
            Name = "UcDashboardClinic";
            Size = new System.Drawing.Size(900, 460);
            ((System.ComponentModel.ISupportInitialize)panelFilter).EndInit();
            panelFilter.ResumeLayout(false);
            panelFilter.PerformLayout();
            tblKpi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlKpi1).EndInit();
            pnlKpi1.ResumeLayout(false);
            pnlKpi1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi2).EndInit();
            pnlKpi2.ResumeLayout(false);
            pnlKpi2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi3).EndInit();
            pnlKpi3.ResumeLayout(false);
            pnlKpi3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi4).EndInit();
            pnlKpi4.ResumeLayout(false);
            pnlKpi4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlKpi5).EndInit();
            pnlKpi5.ResumeLayout(false);
            pnlKpi5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitCharts.Panel1).EndInit();
            splitCharts.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitCharts.Panel2).EndInit();
            splitCharts.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitCharts).EndInit();
            splitCharts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlDoanhThu).EndInit();
            pnlDoanhThu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chartDoanhThu).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelKieuXem).EndInit();
            panelKieuXem.ResumeLayout(false);
            panelKieuXem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlTopDichVu).EndInit();
            pnlTopDichVu.ResumeLayout(false);
            pnlTopDichVu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)chartTopDichVu).EndInit();
            ResumeLayout(false);
        }
    }
}
