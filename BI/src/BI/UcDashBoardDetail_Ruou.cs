/*
 * Shows a company's accounting summary in a panel of digital number gauges, one money figure per
 * gauge. On load it sets the end date and picks "Tháng này" in the period combo, and the combo's
 * handler fills the start and end date editors. Clicking Load reads those two editors, opens one
 * SQL connection and computes four kinds of figure: balances as at the end date, account movements
 * over the period, stock value, and sales and margin totals. It then derives the operating and net
 * profit figures from values computed earlier in the same click. Queries that take the shared
 * SqlCommand inherit its isolation level and timeout, and the capital-raised step has to run
 * before the capital-paid-out step that reuses its result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using BasicForms;
using CustomControls;

namespace BI
{
    public partial class UcDashBoardDetail_Ruou : UserControl
    {
        #region Member và constructor
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
        /// <summary>
        /// Each UcDigitalNumber shows the text written to DisplayText, and btnLoad_Click writes
        /// money strings there through CommonLib.Decimal2Money. The Load handler stores each
        /// gauge's explanatory text in gaugeControl1.Tag.
        /// </summary>
        private UcDigitalNumber ucDigitalNumberTienMat;
        private UcDigitalNumber ucDigitalNumberHangHoa;
        private UcDigitalNumber ucDigitalNumberPhaiThu;
        private UcDigitalNumber ucDigitalNumberPhaiTra;
        protected SimpleButton btnLoad;
        private UcDigitalNumber ucDigitalNumberTienGuiNganHang;
        protected LabelControl lblTitle;
        private UcDigitalNumber ucDigitalNumberDoanhSoBanBuon;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected Label label1;
        /// <summary>
        /// The Load handler selects items by position (17, then 18), so reordering the item list in
        /// InitializeComponent changes which periods it triggers. Items named "Tháng N" are matched
        /// by the default branch of the handler, not by a case label.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        /// <summary>
        /// This editor and dtNgayBatDau hold the period that btnLoad_Click uses.
        /// CalculatorCongNoSauBuTru reads this editor again on its own instead of taking a
        /// parameter.
        /// </summary>
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected Label label2;
        protected Label label3;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private UcDigitalNumber ucDigitalNumberLaiGop;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.Label label10;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.Label label12;
        protected System.Windows.Forms.Label label15;
        protected System.Windows.Forms.Label label14;
        private UcDigitalNumber ucDigitalNumberTongThu;
        private UcDigitalNumber ucDigitalNumberTongChi;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        protected System.Windows.Forms.Label label19;
        protected System.Windows.Forms.Label label20;
        private UcDigitalNumber ucDigitalNumberLaiTruChiPhi;
        private UcDigitalNumber ucDigitalNumberTongChiPhiHoatDong;
        protected System.Windows.Forms.Label label21;
        private UcDigitalNumber ucDigitalNumberLoiNhuanThuc;
        protected System.Windows.Forms.Label label22;
        protected System.Windows.Forms.Label label26;
        private UcDigitalNumber ucDigitalNumberThueThuNhap;
        private UcDigitalNumber ucDigitalNumberNguonVon;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        protected System.Windows.Forms.Label label28;
        private UcDigitalNumber ucDigitalNumberChiPhiSanXuat;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private UcDigitalNumber ucDigitalNumberDoanhSoBanLe;
        protected System.Windows.Forms.Label label29;
        protected System.Windows.Forms.Label label24;
        protected System.Windows.Forms.Label label13;
        protected System.Windows.Forms.Label label23;
        private UcDigitalNumber ucDigitalNumberThuKhac;
        private UcDigitalNumber ucDigitalNumberThuNguonVon;
        private UcDigitalNumber ucDigitalNumberThuBanHang;
        protected System.Windows.Forms.Label label27;
        protected System.Windows.Forms.Label label25;
        private UcDigitalNumber ucDigitalNumberChiMuaHang;
        private UcDigitalNumber ucDigitalNumberChiKhac;
        private UcDigitalNumber ucDigitalNumberChiNguonVon411;
        protected System.Windows.Forms.Label label30;
        private UcDigitalNumber ucDigitalNumberLaiGopBanLe;
        protected System.Windows.Forms.Label label17;
        private UcDigitalNumber ucDigitalNumberLaiGopBanBuon;
        protected System.Windows.Forms.Label label16;
        /// <summary>
        /// The designer never sets Checked, so the control starts with this box cleared and
        /// receivables and payables are not computed until the user ticks it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTinhCongNo;
        private DevExpress.XtraEditors.GroupControl groupControl5;

        /// <summary>
        /// Dates, tooltips and checkbox defaults are set in the Load handler rather than here,
        /// because they need the system date and store data.
        /// </summary>
        public UcDashBoardDetail_Ruou()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs when the control loads. The order matters: the end date is set first, then the
        /// combo overwrites both dates, then the tooltip texts read the end date that the combo
        /// produced.
        /// </summary>
        private void UcDashBoardDetail_Ruou_Load(object sender, EventArgs e)
        {
            // This returns early in the designer, which cannot call GetSystemDateTime or read the
            // store catalogue.
            if (this.DesignMode) return;
            Store dmStore = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
            DateTime dd = GeneralLibs.CommonLib.GetSystemDateTime();
            // With "Tháng này" selected, the combo handler replaces this with the last day of the
            // month. This end-of-today value stays only if that handler fails.
            dtNgayKetThuc.DateTime = new DateTime(dd.Year, dd.Month, dd.Day, 23, 59, 59);
            // Setting index 17 and then 18 makes SelectedIndexChanged fire for "Tháng này" (index
            // 18) even when the designer already shows that value. This fills both date editors
            // with the current month before the tooltips below read the end date.
            cmbKyBaoCao.SelectedIndex = 17;
            cmbKyBaoCao.SelectedIndex = 18;
            // Tooltip texts are built once, from the end date as it is at load time. Changing the
            // period later does not refresh the dates quoted in them.
            ucDigitalNumberTienMat.gaugeControl1.Tag = string.Format("Lượng tiền mặt còn thực tế tại doanh nghiệp\r\nđến thời điểm {0}(Số dư 1111)", CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime));
            ucDigitalNumberTienGuiNganHang.gaugeControl1.Tag = string.Format("Lượng tiền gửi còn trong tài khoản ngân hàng của doanh nghiệp\r\nđến thời điểm {0} (Số dư 1121)", CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime));
            ucDigitalNumberHangHoa.gaugeControl1.Tag = string.Format("Tổng giá vốn của hàng hóa trong các kho của doanh nghiệp\r\nđến thời điểm {0} (Số dư 1561)", CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime));
            // Unlike the balance tooltips above, this text and the other period-flow texts do not
            // quote a date, so they do not depend on the editor's value.
            ucDigitalNumberDoanhSoBanBuon.gaugeControl1.Tag = "Tổng số tiền các Hóa đơn bán buôn - Hàng bán trả lại (bao gồm tiền thuế VAT)";
            ucDigitalNumberPhaiThu.gaugeControl1.Tag = string.Format("Tổng công nợ phải thu của doanh nghiệp đến thời điểm {0}(Số dư 131)", CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime));
            ucDigitalNumberPhaiTra.gaugeControl1.Tag = string.Format("Tổng công nợ phải trả của doanh nghiệp đến thời điểm {0}(Số dư 331)", CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime));
            ucDigitalNumberLaiGopBanBuon.gaugeControl1.Tag = string.Format("Lãi từ bán buôn trong kỳ được chọn (doanh số bán buôn cả thuế - giá vốn - trả lại)");
            ucDigitalNumberLaiGopBanLe.gaugeControl1.Tag = string.Format("Lãi từ bán lẻ trong kỳ được chọn (doanh số bán lẻ cả thuế - giá vốn)");
            ucDigitalNumberLaiGop.gaugeControl1.Tag = string.Format("Lãi từ bán hàng trong kỳ được chọn (doanh số bán hàng cả thuế - giá vốn - trả lại)");
            ucDigitalNumberTongThu.gaugeControl1.Tag = string.Format("Tổng số tiền đã được doanh nghiệp thu vào (Nợ 1111 và 1121)");
            ucDigitalNumberTongChi.gaugeControl1.Tag = string.Format("Tổng số tiền đã được doanh nghiệp chi ra (Có 1111 và 1121)");
            ucDigitalNumberLaiTruChiPhi.gaugeControl1.Tag = string.Format("Số tiền lãi sau khi trừ các chi phí hoạt động và sản xuất\r\n(Lãi gộp + thu khác (515, 711)- tổng chi (641, 642, 334, 213, 811, 635)");
            ucDigitalNumberLoiNhuanThuc.gaugeControl1.Tag = string.Format("Số tiền lợi nhuận từ tổng các loại tiền lãi\r\ntrừ các chi phí hoạt động sản xuất (641, 642, 334, 213) và thuế (821, 333)");
            ucDigitalNumberThueThuNhap.gaugeControl1.Tag = string.Format("Số tiền phải trả thuế cho nhà nước trong kỳ được chọn (Phát sinh 821, 333)");
            ucDigitalNumberNguonVon.gaugeControl1.Tag = string.Format("Nguồn vốn còn lại tại doanh nghiệp đến thời điểm {0}(Số dư 411)", CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime));
            ucDigitalNumberTongChiPhiHoatDong.gaugeControl1.Tag = string.Format("Số tiền đã chi cho hoạt động doanh nghiệp (Phát sinh 641+642+334+3383+3384)");
            ucDigitalNumberChiPhiSanXuat.gaugeControl1.Tag = string.Format("Số tiền doang nghiệp đã chi cho sản xuất hàng hóa (Phát sinh 213)");
            ucDigitalNumberDoanhSoBanLe.gaugeControl1.Tag = string.Format("Tổng số tiền các hóa đơn bán lẻ (bao gồm tiền thuế VAT)");
            ucDigitalNumberThuKhac.gaugeControl1.Tag = string.Format("Số tiền được doanh nghiệp thu vào từ tài khoản thu khác (Phát sinh 711, 515)");
            ucDigitalNumberThuNguonVon.gaugeControl1.Tag = string.Format("Số tiền dạng nguồn vốn huy động được trong kỳ (Phát sinh 411)");
            ucDigitalNumberThuBanHang.gaugeControl1.Tag = string.Format("Số tiền doanh nghiệp thu được từ bán hàng");
            ucDigitalNumberChiMuaHang.gaugeControl1.Tag = string.Format("Số tiền đã được doanh nghiệp chi ra để mua hàng");
            ucDigitalNumberChiKhac.gaugeControl1.Tag = string.Format("Số tiền đã được doanh nghiệp chi cho các hoạt động khác (Có 1111,1121 và Nợ 811,635)");
            ucDigitalNumberChiNguonVon411.gaugeControl1.Tag = string.Format("Số tiền chi ra từ tài khoản nguồn vốn (Có 1111 Nợ 411)", CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime));
            // Stores whose upper-cased name contains this marker start with the "only goods in
            // use" cost filter ticked; all other stores start with it cleared.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("CUAHANGMAU"))
            {
                this.chkShowOnlyHangCoSuDung.Checked = true;
            }
            else
            {
                this.chkShowOnlyHangCoSuDung.Checked = false;
            }

        }

        /// <summary>
        /// Turns the selected period label into a start and end DateTime and decides whether the
        /// user may edit the dates. Any error is shown and logged here instead of leaving the event
        /// handler.
        /// </summary>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // These starting values are overwritten in every branch that completes, so they
                // only matter if a branch throws.
                DateTime ngayBatDau = dtNgayBatDau.DateTime;
                DateTime ngayKetThuc = dtNgayBatDau.DateTime;
                // All relative periods except "Tùy chọn" are computed from this single snapshot,
                // so start and end refer to the same day.
                DateTime dd = GeneralLibs.CommonLib.GetSystemDateTime();
                // Matching is by exact display text, so a label in the combo that matches no case
                // here falls through to the month-number parsing in the default branch.
                switch (cmbKyBaoCao.Text)
                {
                    case "Hôm nay":
                        // Only "Hôm nay" and "Tùy chọn" leave the date editors enabled; every
                        // other period locks them.
                        dtNgayBatDau.Enabled = true;
                        dtNgayKetThuc.Enabled = true;
                        // A day is covered from 00:00:00 through 23:59:59, which is the same
                        // inclusive bound that the other branches use.
                        ngayBatDau = new DateTime(dd.Year, dd.Month, dd.Day, 0, 0, 0);
                        ngayKetThuc = new DateTime(dd.Year, dd.Month, dd.Day, 23, 59, 59);
                        break;
                    case "Hôm qua":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        // Both bounds shift back one day after they are built, so on the first of
                        // a month this lands on the last day of the previous month.
                        ngayBatDau = new DateTime(dd.Year, dd.Month, dd.Day, 0, 0, 0).AddDays(-1);
                        ngayKetThuc = new DateTime(dd.Year, dd.Month, dd.Day, 23, 59, 59).AddDays(-1);
                        break;
                    case "Tuần gần nhất":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        // The start is seven days before today at midnight and the end is tonight,
                        // so when today is the 10th the range runs from the 3rd at 00:00 to the
                        // 10th at 23:59:59.
                        ngayBatDau = new DateTime(dd.Year, dd.Month, dd.Day, 0, 0, 0).AddDays(-7);
                        ngayKetThuc = new DateTime(dd.Year, dd.Month, dd.Day, 23, 59, 59);
                        break;
                    case "Tháng này":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        ngayBatDau = new DateTime(dd.Year, dd.Month, 1, 0, 0, 0);
                        // DaysInMonth gives the month's real length, for example 29 for February
                        // in a leap year, so the end is always the last day of the month.
                        ngayKetThuc = new DateTime(dd.Year, dd.Month, DateTime.DaysInMonth(dd.Year, dd.Month), 23, 59, 59);
                        break;
                    case "Tùy chọn":
                        dtNgayBatDau.Enabled = true;
                        dtNgayKetThuc.Enabled = true;
                        // Unlike the other branches, this one uses DateTime.Now and not the dd
                        // snapshot.
                        ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                        // The custom period starts at the latest book-closing point before now and
                        // ends at 23:59:59 today.
                        ngayBatDau = thoiDiemKhoaSo.ThoiDiem;
                        ngayKetThuc = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                        break;
                    case "Cả năm":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        // The three-argument constructor gives midnight, so the fiscal year runs
                        // from 1 January 00:00 to 31 December 23:59:59 of Config.NamTaiChinh,
                        // whatever today's year is.
                        ngayBatDau = new DateTime(Config.NamTaiChinh, 1, 1);
                        ngayKetThuc = new DateTime(Config.NamTaiChinh, 12, 31, 23, 59, 59);
                        break;
                    case "Quý I":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        ngayBatDau = new DateTime(Config.NamTaiChinh, 1, 1);
                        ngayKetThuc = new DateTime(Config.NamTaiChinh, 3, 31, 23, 59, 59);
                        break;
                    case "Quý II":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        ngayBatDau = new DateTime(Config.NamTaiChinh, 4, 1);
                        ngayKetThuc = new DateTime(Config.NamTaiChinh, 6, 30, 23, 59, 59);
                        break;
                    case "Quý III":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        ngayBatDau = new DateTime(Config.NamTaiChinh, 7, 1);
                        ngayKetThuc = new DateTime(Config.NamTaiChinh, 9, 30, 23, 59, 59);
                        break;
                    case "Quý IV":
                        dtNgayBatDau.Enabled = false;
                        dtNgayKetThuc.Enabled = false;
                        ngayBatDau = new DateTime(Config.NamTaiChinh, 10, 1);
                        ngayKetThuc = new DateTime(Config.NamTaiChinh, 12, 31, 23, 59, 59);
                        break;
                    default:
                        try
                        {
                            dtNgayBatDau.Enabled = false;
                            dtNgayKetThuc.Enabled = false;
                            // The month number is the text after the last space: "Tháng 10" gives
                            // " 10", and int.Parse accepts the leading space, so this yields 10.
                            // The year always comes from Config.NamTaiChinh, not from today's
                            // date.
                            System.String thang = ((System.String)cmbKyBaoCao.SelectedItem).Substring(((System.String)cmbKyBaoCao.SelectedItem).LastIndexOf(" "));
                            // A value outside 1 to 12 or text that is not a number throws here or
                            // in the DateTime constructor below, and the catch chain carries it to
                            // the outer handler.
                            int d2 = int.Parse(thang);
                            ngayBatDau = new DateTime(Config.NamTaiChinh, d2, 1);
                            ngayKetThuc = new DateTime(Config.NamTaiChinh, d2, DateTime.DaysInMonth(Config.NamTaiChinh, d2), 23, 59, 59);
                        }
                        catch (SqlException sqle)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
                        }
                        catch (Exception Exc)
                        {
                            // A CustomException passes up as it is, and any other exception is
                            // replaced by a plain Exception that carries only the message. Either
                            // way the outer catch shows and logs it.
                            if (Exc is CustomException)
                                throw Exc;
                            else
                                throw new Exception(Exc.Message);
                        }
                        break;
                }
                // Both editors are written only after the switch succeeds. If parsing or date
                // construction throws, the editors keep their previous period.
                dtNgayBatDau.DateTime = ngayBatDau;
                dtNgayKetThuc.DateTime = ngayKetThuc;
            }
            catch (Exception Exc)
            {
                // Errors are shown to the user and logged. They do not propagate out of the
                // SelectedIndexChanged event.
                FrmExceptionNotifier.ShowAndLog(Exc);
            }

        }

        /// <summary>
        /// Recomputes every gauge for the period in the two editors. Each gauge is written as soon
        /// as its figure is ready, so the panel fills in step by step.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The dates are read once here and passed to every period query that follows. Editing
            // the editors during the load does not affect these copies.
            DateTime ngayBatDau = dtNgayBatDau.DateTime;
            DateTime ngayKetThuc = dtNgayKetThuc.DateTime;

            #region Kiểm tra và load lại thời điểm khóa sổ
            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
            #endregion


            #region Reindex để nhanh hơn
            // The reindex runs inside the click handler before the progress window is shown, so
            // the form waits on it with no progress feedback.
            if (Config.ThoiDiemReIndexGanNhat != null)
            {
                // A reindex runs when the stored reindex date is more than 3 days old. Only the
                // first-time branch below records a new timestamp.
                if ((DateTime.Now - Config.ThoiDiemReIndexGanNhat.Date).TotalDays > 3)
                    ReIndexDB();
            }
            else
            {
                ReIndexDB();
                Config.ThoiDiemReIndexGanNhat = new NullableDate(DateTime.Now);
            }
            #endregion

            // This call is paired with FinishShowProgress in the finally block, so the window
            // closes on both success and failure.
            FrmProgressBar.StartShowProgress();
            // Only calls that take cmd run on this connection. Calls such as
            // CalculateSoDuSauBuTru, GetTonKhoNhanh and GetGiaVonLaiLoNhanh take no command, so
            // they do not get the isolation setting made below.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // The value is in seconds. CalculatorCongNoSauBuTru lowers it to Config.TimeOut,
                // and because cmd is shared, every query after receivables are computed runs with
                // that shorter limit.
                cmd.CommandTimeout = 100000;
                // This is a session-level setting on this connection, so every later read through
                // cmd ignores row locks. The totals can then include rows that other transactions
                // have not committed yet.
                cmd.CommandText = @"SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED";
                cmd.ExecuteNonQuery();

                Guid chungTuHachToanIDCungCap = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");

                #region Tiền mặt tại thời điểm ngaỳ kết thúc
                // The result is unboxed to Guid. If the lookup returns no value, the cast throws,
                // the outer catch stops the load, and the gauges already written keep their new
                // values.
                Guid tienMatTaiKhoan = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("TienMat");
                // The cash balance is taken after offsetting as at the end date, and only its
                // debit side is displayed.
                SoDuTaiKhoan soDuTienMat = SoDuTaiKhoan.CalculateSoDuSauBuTru(ngayKetThuc, tienMatTaiKhoan);
                ucDigitalNumberTienMat.DisplayText = CommonLib.Decimal2Money(soDuTienMat.DuNo);
                #endregion

                #region Tiền trong tài khoản ngân hàng tại thời điêm kết thúc
                // Cash is found by a configured account property, while the bank account is found
                // by its account number 112.
                Guid nganHangTaiKhoan = DanhMucTaiKhoan.Instance.GetBySoHieu("112").ID;
                SoDuTaiKhoan soDuNganHang = SoDuTaiKhoan.CalculateSoDuSauBuTru(ngayKetThuc, nganHangTaiKhoan);
                ucDigitalNumberTienGuiNganHang.DisplayText = CommonLib.Decimal2Money(soDuNganHang.DuNo);
                #endregion

                #region Hàng hóa trong kho tại thời điểm kết thúc
                string filterQuery = string.Format(@"SoLuongTon >= 0");
                string filterQuery2 = "1=1";
                // When ticked, only goods whose TrangThai is null or 1 are counted in stock value.
                if (chkShowOnlyHangCoSuDung.Checked)
                    filterQuery2 = " (TrangThai IS NULL OR TrangThai = 1) ";
                DataTable tonKho = new DataTable();
                // The last argument always begins with "1=1 AND ", so with the box cleared the
                // filter is "1=1 AND 1=1" and no goods are excluded.
                tonKho = TonKho.GetTonKhoNhanh(ngayBatDau, ngayKetThuc, ngayBatDau, default(Guid?), true, "1=1 AND " + filterQuery2);
                // Rows with negative stock quantity are dropped before the cost value is summed,
                // so they never lower the stock figure.
                tonKho.DefaultView.RowFilter = filterQuery;
                tonKho = tonKho.DefaultView.ToTable();
                decimal tri = new decimal();
                // When the filtered table has no rows, Compute returns DBNull, and
                // ConvertToDecimal turns that into the figure that is shown.
                tri = CommonLib.ConvertToDecimal(tonKho.Compute("SUM(ThanhTienVon)", "ThanhTienVon IS NOT NULL"));
                ucDigitalNumberHangHoa.DisplayText = CommonLib.Decimal2Money(tri);
                #endregion

                #region Phải thu và phải trả tại thời điểm kết thúc
                // When the checkbox is off, receivables and payables are not recalculated, and
                // their gauges keep whatever they showed before.
                if (chkTinhCongNo.Checked)
                {
                    // The helper changes cmd.CommandTimeout, and every query below that takes cmd
                    // runs with the new value.
                    List<decimal> Lst = CalculatorCongNoSauBuTru(cmd);
                    ucDigitalNumberPhaiThu.DisplayText = CommonLib.Decimal2Money(Lst[0]);
                    ucDigitalNumberPhaiTra.DisplayText = CommonLib.Decimal2Money(Lst[1]);
                }
                #endregion

                #region Doanh thu bán hàng và cung cấp dịch vụ (515,711) và tổng thu chi
                Guid taiKhoid = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");
                // Both totals take cmd, so they run on this connection under READ UNCOMMITTED with
                // the command's current timeout.
                decimal tongN = NhatKyThuChi.TongThu(cmd, ngayBatDau, ngayKetThuc);
                decimal tongC = NhatKyThuChi.TongChi(cmd, ngayBatDau, ngayKetThuc);
                ucDigitalNumberTongThu.DisplayText = CommonLib.Decimal2Money(tongN);
                ucDigitalNumberTongChi.DisplayText = CommonLib.Decimal2Money(tongC);
                #endregion

                #region Tổng thu nguồn vốn trong kỳ
                TaiKhoan taiKhoan411 = DanhMucTaiKhoan.Instance.GetBySoHieu("411");
                SoDuTaiKhoan sdTK411 = SoDuTaiKhoan.CalculatePhatSinhTrongKy_KhongBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan411.ID);
                // Capital raised is the credit side of 411 for the period, without offsetting. The
                // debit side of the same result is shown further down as capital paid out.
                decimal tongThuNguonVon = sdTK411.DuCo;

                ucDigitalNumberThuNguonVon.DisplayText = CommonLib.Decimal2Money(tongThuNguonVon);
                #endregion

                #region Tổng thu khác
                decimal tongThuKhac = 0;
                TaiKhoan taiKhoan711 = DanhMucTaiKhoan.Instance.GetBySoHieu("711");
                TaiKhoan taiKhoan515 = DanhMucTaiKhoan.Instance.GetBySoHieu("515");
                // Both accounts use the offset (SauBuTru) period movement, unlike 411 above, which
                // uses the movement without offsetting.
                SoDuTaiKhoan sdTK711 = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan711.ID);
                SoDuTaiKhoan sdTK515 = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan515.ID);
                // Income accounts count credit minus debit. For example, 711 with 12 credited and
                // 2 debited contributes 10.
                decimal sdP711 = sdTK711.DuCo - sdTK711.DuNo;
                decimal sdP515 = sdTK515.DuCo - sdTK515.DuNo;
                tongThuKhac = sdP711 + sdP515;
                ucDigitalNumberThuKhac.DisplayText = CommonLib.Decimal2Money(tongThuKhac);
                #endregion

                #region Tổng thu bán hàng
                decimal tongThuBanHang = 0;
                // Sales receipts come from the cash journal helper rather than from account
                // movements, so they can differ from the sales figures computed further down.
                tongThuBanHang = NhatKyThuChi.TongThuBanHang(cmd, ngayBatDau, ngayKetThuc);
                ucDigitalNumberThuBanHang.DisplayText = CommonLib.Decimal2Money(tongThuBanHang);
                #endregion

                #region Tổng chi phí khác
                decimal tongChiPhiKhac = 0;
                TaiKhoan taiKhoan811 = DanhMucTaiKhoan.Instance.GetBySoHieu("811");
                TaiKhoan taiKhoan635 = DanhMucTaiKhoan.Instance.GetBySoHieu("635");
                SoDuTaiKhoan sdTK811_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan811.ID);
                SoDuTaiKhoan sdTK635_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan635.ID);
                // Expense accounts count debit minus credit, the opposite sign to the income
                // accounts above.
                decimal sdP811_ = sdTK811_.DuNo - sdTK811_.DuCo;
                decimal sdP635_ = sdTK635_.DuNo - sdTK635_.DuCo;

                // For example, 811 with 8 debited and 1 credited gives 7, and 635 with 3 debited
                // gives 3, so this gauge shows 10.
                tongChiPhiKhac = sdP811_ + sdP635_;
                ucDigitalNumberChiKhac.DisplayText = CommonLib.Decimal2Money(tongChiPhiKhac);
                #endregion

                #region Tổng chi hoạt động sản xuất (641, 642,334, 3383,3384)
                decimal tongChiPhiHoatDong = 0;
                TaiKhoan taiKhoan641 = DanhMucTaiKhoan.Instance.GetBySoHieu("641");
                TaiKhoan taiKhoan642 = DanhMucTaiKhoan.Instance.GetBySoHieu("642");
                TaiKhoan taiKhoan334 = DanhMucTaiKhoan.Instance.GetBySoHieu("334");
                TaiKhoan taiKhoan3383 = DanhMucTaiKhoan.Instance.GetBySoHieu("3383");
                TaiKhoan taiKhoan3384 = DanhMucTaiKhoan.Instance.GetBySoHieu("3384");
                SoDuTaiKhoan sdTK641_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan641.ID);
                SoDuTaiKhoan sdTK642_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan642.ID);
                SoDuTaiKhoan sdTK334_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan334.ID);
                SoDuTaiKhoan sdTK3383_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan3383.ID);
                SoDuTaiKhoan sdTK3384_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan3384.ID);
                decimal sdP641_ = sdTK641_.DuNo - sdTK641_.DuCo;
                decimal sdP642_ = sdTK642_.DuNo - sdTK642_.DuCo;
                decimal sdP334_ = sdTK334_.DuNo - sdTK334_.DuCo;
                decimal sdP3383_ = sdTK3383_.DuNo - sdTK3383_.DuCo;
                decimal sdP3384_ = sdTK3384_.DuNo - sdTK3384_.DuCo;
                // Each of the five accounts adds its debit minus its credit. An account credited
                // more than it was debited, such as 334 with 10 credited and 4 debited, lowers the
                // total by 6.
                tongChiPhiHoatDong = sdP641_ + sdP642_ + sdP334_ + sdP3383_ + sdP3384_;
                ucDigitalNumberTongChiPhiHoatDong.DisplayText = CommonLib.Decimal2Money(tongChiPhiHoatDong);
                #endregion

                #region Tổng chi cho hoạt động sản xuất(Phát sinh 213)
                Guid taiKhoan213 = DanhMucTaiKhoan.Instance.GetBySoHieu("213").ID;
                SoDuTaiKhoan SoDuTK213 = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan213);
                // Production cost is the period debit of 213 minus its credit. It is added to
                // operating and other expenses in the profit figure below.
                decimal tongChiPhiSanXuat = SoDuTK213.DuNo - SoDuTK213.DuCo;
                ucDigitalNumberChiPhiSanXuat.DisplayText = CommonLib.Decimal2Money(tongChiPhiSanXuat);
                #endregion

                #region Tổng chi nguồn vốn phát sinh
                // This reuses sdTK411 from the capital-raised step. That step must stay before
                // this one.
                decimal tongChiNguonVon411 = sdTK411.DuNo;
                ucDigitalNumberChiNguonVon411.DisplayText = CommonLib.Decimal2Money(tongChiNguonVon411);
                #endregion

                #region Tổng chi mua hàng
                decimal tongChiMuaHang = 0;
                // This is computed and displayed, but it is not used in any of the profit figures
                // below.
                tongChiMuaHang = NhatKyThuChi.TongChiMuaHang(cmd, ngayBatDau, ngayKetThuc);
                ucDigitalNumberChiMuaHang.DisplayText = CommonLib.Decimal2Money(tongChiMuaHang);
                #endregion

                #region Lãi gộp từ bán hàng
                decimal laiGopBanHang = 0;
                decimal laiBanBuon = 0;
                decimal laiBanLe = 0;
                decimal doanSoBanBuon = 0;
                decimal doanSoBanLe = 0;
                decimal tongBanBuon = 0;
                decimal tongBanLe = 0;
                decimal tongLaiHoatDong = 0;
                decimal tongChiPhiHoatDong2 = 0;
                // The filter passed is "1=1", so this margin data covers all goods and is not
                // affected by chkShowOnlyHangCoSuDung, which only limits the stock value figure
                // above.
                DataTable data = DanhMucVatTuHangHoa.GetGiaVonLaiLoNhanh(ngayBatDau, ngayKetThuc, "1=1");
                // An empty filter string makes Compute sum TienLai over every row of the returned
                // table.
                laiGopBanHang = CommonLib.ConvertToDecimal(data.Compute("SUM(TienLai)", ""));
                ucDigitalNumberLaiGop.DisplayText = CommonLib.Decimal2Money(laiGopBanHang);
                // The four sales gauges are reset to 0 first, so any of them the Compute calls
                // below do not reach still shows 0 instead of the previous period's figure.
                ucDigitalNumberDoanhSoBanBuon.DisplayText = CommonLib.Decimal2Money(0);
                ucDigitalNumberDoanhSoBanLe.DisplayText = CommonLib.Decimal2Money(0);
                ucDigitalNumberLaiGopBanBuon.DisplayText = CommonLib.Decimal2Money(0);
                ucDigitalNumberLaiGopBanLe.DisplayText = CommonLib.Decimal2Money(0);

                // Wholesale sales are net of returns. For example, 100,000,000 of wholesale
                // invoices with 5,000,000 returned shows 95,000,000.
                doanSoBanBuon = CommonLib.ConvertToDecimal(data.Compute("SUM(GiaThanhToanBanBuon) - SUM(GiaThanhToanTraLai)", ""));
                ucDigitalNumberDoanhSoBanBuon.DisplayText = CommonLib.Decimal2Money(doanSoBanBuon);
                // Wholesale and retail margins come from separate columns of the same table. The
                // code does not check that they add up to the total margin shown above.
                laiBanBuon = CommonLib.ConvertToDecimal(data.Compute("SUM(TienLaiBanBuon)", ""));
                ucDigitalNumberLaiGopBanBuon.DisplayText = CommonLib.Decimal2Money(laiBanBuon);
                doanSoBanLe = CommonLib.ConvertToDecimal(data.Compute("SUM(GiaThanhToanBanLe)", ""));
                ucDigitalNumberDoanhSoBanLe.DisplayText = CommonLib.Decimal2Money(doanSoBanLe);
                laiBanLe = CommonLib.ConvertToDecimal(data.Compute("SUM(TienLaiBanLe)", ""));
                ucDigitalNumberLaiGopBanLe.DisplayText = CommonLib.Decimal2Money(laiBanLe);
                DataTable dtNhomSach = CommonLib.GetDataBySql("SELECT Ma FROM NhomVatTuHangHoa WHERE ID IN (SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'SACH') OR NhomVatTuHangHoaChaID IN (SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'SACH')");
                DataTable dtNhomKhac = CommonLib.GetDataBySql("SELECT Ma FROM NhomVatTuHangHoa WHERE (ID IN (SELECT ID FROM NhomVatTuHangHoa WHERE Ma != 'SACH') AND (NhomVatTuHangHoaChaID NOT IN  (SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'SACH') OR NhomVatTuHangHoaChaID IS NULL))");
                String dieuKienTimChuoiNhomSach = "";
                String dieuKienTimChuoiNhomKhac = "";
                if (dtNhomSach != null && dtNhomSach.Rows.Count > 0)
                {
                    dieuKienTimChuoiNhomSach = "MaNhom IN (";
                    foreach (DataRow row in dtNhomSach.Rows)
                    {
                        if (CommonLib.ConvertToString(row["Ma"]) != "")
                            dieuKienTimChuoiNhomSach += "'" + CommonLib.ConvertToString(row["Ma"]) + "', ";
                    }
                    if (dieuKienTimChuoiNhomSach.EndsWith(", "))
                        dieuKienTimChuoiNhomSach = dieuKienTimChuoiNhomSach.Substring(0, dieuKienTimChuoiNhomSach.Length - 2) + ")";
                }
                if (dtNhomKhac != null && dtNhomKhac.Rows.Count > 0)
                {
                    dieuKienTimChuoiNhomKhac = "MaNhom IN (";
                    foreach (DataRow row in dtNhomKhac.Rows)
                    {
                        if (CommonLib.ConvertToString(row["Ma"]) != "")
                            dieuKienTimChuoiNhomKhac += "'" + CommonLib.ConvertToString(row["Ma"]) + "', ";
                    }
                    if (dieuKienTimChuoiNhomKhac.EndsWith(", "))
                        dieuKienTimChuoiNhomKhac = dieuKienTimChuoiNhomKhac.Substring(0, dieuKienTimChuoiNhomKhac.Length - 2) + ")";
                }
                // Example: gross margin 50 + other income 5 - (operating 20 + production 10 +
                // other 3) = 22.
                tongLaiHoatDong = laiGopBanHang + tongThuKhac - (tongChiPhiHoatDong + tongChiPhiSanXuat + tongChiPhiKhac);
                // This figure depends on laiGopBanHang, tongThuKhac, tongChiPhiHoatDong,
                // tongChiPhiSanXuat and tongChiPhiKhac, so all of those steps must stay above it.
                ucDigitalNumberLaiTruChiPhi.DisplayText = CommonLib.Decimal2Money(tongLaiHoatDong);
                #endregion

                #region Tổng thuế thu nhập đã nộp cho ngân sách
                TaiKhoan taiKhoan821 = DanhMucTaiKhoan.Instance.GetBySoHieu("821");
                TaiKhoan taiKhoan333 = DanhMucTaiKhoan.Instance.GetBySoHieu("333");
                SoDuTaiKhoan sdTK821_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan821.ID);
                SoDuTaiKhoan sdTK333_ = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(cmd, ngayBatDau, ngayKetThuc, taiKhoan333.ID);
                decimal sdP821_ = sdTK821_.DuNo - sdTK821_.DuCo;
                decimal sdP333_ = sdTK333_.DuNo - sdTK333_.DuCo;
                // Both 821 and 333 count debit minus credit for the period, so tax refunds
                // credited back reduce the figure.
                decimal thueThuNhap = sdP821_ + sdP333_;
                ucDigitalNumberThueThuNhap.DisplayText = CommonLib.Decimal2Money(thueThuNhap);
                #endregion

                #region Lợi nhuận thực = Lãi hoạt động - thuế thu nhập
                // Continuing the example above, 22 minus tax of 4 gives a net profit of 18.
                decimal loiNhuanThuc = tongLaiHoatDong - thueThuNhap;
                ucDigitalNumberLoiNhuanThuc.DisplayText = CommonLib.Decimal2Money(loiNhuanThuc);
                #endregion

                #region Nguồn vốn hiện có
                // Capital on hand is the credit balance of 4111 at the end date, after offsetting.
                // This differs from the 411 period movement used above.
                Guid taiKhoanNguonVon = DanhMucTaiKhoan.Instance.GetBySoHieu("4111").ID;
                SoDuTaiKhoan sdThoiDiemKetThucKy = SoDuTaiKhoan.CalculateSoDuSauBuTru(ngayKetThuc, taiKhoanNguonVon);
                // Only the credit side of the balance is shown. A debit balance on 4111 would not
                // appear in this gauge.
                ucDigitalNumberNguonVon.DisplayText = CommonLib.Decimal2Money(sdThoiDiemKetThucKy.DuCo);
                #endregion
            }
            catch (Exception Exc)
            {
                // Exceptions rethrown by CalculatorCongNoSauBuTru also end up here, so an error in
                // one partner's balance stops every figure that comes after it.
                FrmExceptionNotifier.ShowAndLog(Exc);

            }
            finally
            {
                // The connection is closed and the progress window dismissed whether or not any
                // step above failed. A failure part-way leaves the gauges already updated as they
                // are.
                conn.Close();
                // This runs after the connection is closed, so the progress window stays open
                // until the connection is released.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Returns two values: index 0 is total receivables and index 1 is total payables, each
        /// partner netted at the end date. The caller reads them by these positions.
        /// </summary>
        private List<decimal> CalculatorCongNoSauBuTru(SqlCommand cmd)
        {
            try
            {
                DataTable soChiTiet = new DataTable();
                soChiTiet.Columns.Add("Mã", typeof(System.String));
                soChiTiet.Columns.Add("Tên", typeof(System.String));
                soChiTiet.Columns.Add("Phải thu (sau bù trừ)", typeof(decimal));
                soChiTiet.Columns.Add("Phải trả (sau bù trừ)", typeof(decimal));
                // Filled only after the loop finishes, with receivables first and payables second.
                List<decimal> LstCongNo = new List<decimal>();
                // This timeout stays set on the caller's command after this method returns.
                cmd.CommandTimeout = Config.TimeOut;

                //Tinh công nợ phải thu
                Guid taiKhoan131 = DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID;
                //Tinh công nợ phải trả
                Guid taiKhoan331 = DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID;

                decimal congNoPhaiThu = 0;
                decimal congNoPhaiTra = 0;
                int i = 0;
                // Each partner is handled one at a time, with two balance queries on the shared
                // command, so the run time grows with the number of partners.
                foreach (DoiTuongNghiepVu dt in DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac())
                {
                    DataRow rowCongNo = soChiTiet.NewRow();
                    rowCongNo["Mã"] = dt.Ma;
                    rowCongNo["Tên"] = dt.Ten;

                    // The counter shows partners already processed, starting from 0. The partner
                    // list is fetched again on each pass just to get its count.
                    FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} công nợ đối tác.", i++, DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac().Count);

                    // The end date is read straight from the editor, not passed in by the caller.
                    SoDuTheoDoiTuong sdtdtNo = SoDuTheoDoiTuong.CalculateFromDB(cmd, dtNgayKetThuc.DateTime, taiKhoan131, dt.ID);
                    SoDuTheoDoiTuong sdtdtCo = SoDuTheoDoiTuong.CalculateFromDB(cmd, dtNgayKetThuc.DateTime, taiKhoan331, dt.ID);
                    // The receivable on 131 is debit minus credit, and the payable on 331 is
                    // credit minus debit. Both are as at the end date in the editor.
                    decimal soDuNo = sdtdtNo.DuNo - sdtdtNo.DuCo;
                    decimal soDuCo = sdtdtCo.DuCo - sdtdtCo.DuNo;
                    // A partner who owes us 30 on 131 while we owe them 10 on 331 counts as 20
                    // receivable. If the two sides are equal, the partner adds nothing to either
                    // total.
                    decimal congNo = soDuNo - soDuCo;
                    // This test is the same as congNo being non-zero, so partners with equal
                    // receivable and payable are skipped.
                    if (Math.Abs(congNo) > 0)
                    {
                        // Because congNo is non-zero here, this branch means soDuNo is strictly
                        // greater. For example, a receivable of 10 against a payable of 25 goes to
                        // the else branch and adds 15 to payables.
                        if (soDuNo >= soDuCo)
                        {
                            congNoPhaiThu += Math.Abs(congNo);
                            rowCongNo["Phải thu (sau bù trừ)"] = Math.Abs(congNo);
                        }
                        else
                        {
                            congNoPhaiTra += Math.Abs(congNo);
                            rowCongNo["Phải trả (sau bù trừ)"] = Math.Abs(congNo);
                        }
                    }
                    soChiTiet.Rows.Add(rowCongNo);
                }
                // btnLoad_Click reads index 0 as receivables and index 1 as payables, so the order
                // of these two Add calls must not change.
                LstCongNo.Add(congNoPhaiThu);
                LstCongNo.Add(congNoPhaiTra);
                return LstCongNo;
            }
            catch (Exception Exc)
            {
                // The exception is rethrown to btnLoad_Click, which shows and logs it. That also
                // stops the remaining dashboard figures from being computed.
                throw Exc;
            }
            finally
            {
                // The status text is cleared even when the loop throws, so the progress window
                // does not keep a stale count.
                FrmProgressBar.Status = "";
            }
        }
        private static int _NumberOfReIndex = 0;
        #endregion

        #region Designer
        private System.Windows.Forms.CheckBox chkShowOnlyHangCoSuDung;
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only reaches base.Dispose
        /// for this control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rebuilds the indexes of the ledger tables the dashboard sums, so the totals read
        /// faster. A failure (no right to rebuild, an engine without it) is ignored: the figures
        /// are computed the same way, only slower.
        /// </summary>
        private void ReIndexDB()
        {
            // The four table names are fixed and bracket-quoted. Each rebuild goes through
            // CommonLib rather than the dashboard's SqlCommand, and they run one after another in
            // the order listed.
            foreach (string table in new string[] { "ButToan", "ChungTu", "KhoanMucChungTu", "TonKho" })
                CommonLib.RunSQLNonQueryNoShowError(string.Format("ALTER INDEX ALL ON [{0}] REBUILD", table));
        }

        /// <summary>
        /// Follows the standard Dispose pattern: owned components are released only when disposing
        /// is true, then the base class releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and connects four handlers: Load, btnLoad.Click,
        /// cmbKyBaoCao.SelectedIndexChanged and lblXuatPDF.LinkClicked. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs must stay matched, or layout and initialization are
        /// left pending.
        /// </summary>
        private void InitializeComponent()
        {
            this.digitalBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent();
            this.btnLoad = new SimpleButton();
            this.lblTitle = new LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblXuatPDF = new System.Windows.Forms.LinkLabel();
            this.chkShowOnlyHangCoSuDung = new System.Windows.Forms.CheckBox();
            this.chkTinhCongNo = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.label24 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ucDigitalNumberThuKhac = new UcDigitalNumber();
            this.ucDigitalNumberThuNguonVon = new UcDigitalNumber();
            this.ucDigitalNumberThuBanHang = new UcDigitalNumber();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ucDigitalNumberNguonVon = new UcDigitalNumber();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ucDigitalNumberTienMat = new UcDigitalNumber();
            this.ucDigitalNumberHangHoa = new UcDigitalNumber();
            this.ucDigitalNumberTienGuiNganHang = new UcDigitalNumber();
            this.ucDigitalNumberPhaiThu = new UcDigitalNumber();
            this.ucDigitalNumberPhaiTra = new UcDigitalNumber();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ucDigitalNumberThueThuNhap = new UcDigitalNumber();
            this.label19 = new System.Windows.Forms.Label();
            this.ucDigitalNumberLoiNhuanThuc = new UcDigitalNumber();
            this.ucDigitalNumberLaiGop = new UcDigitalNumber();
            this.ucDigitalNumberLaiTruChiPhi = new UcDigitalNumber();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.ucDigitalNumberChiNguonVon411 = new UcDigitalNumber();
            this.label30 = new System.Windows.Forms.Label();
            this.ucDigitalNumberChiPhiSanXuat = new UcDigitalNumber();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ucDigitalNumberTongChiPhiHoatDong = new UcDigitalNumber();
            this.label25 = new System.Windows.Forms.Label();
            this.ucDigitalNumberChiMuaHang = new UcDigitalNumber();
            this.ucDigitalNumberChiKhac = new UcDigitalNumber();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.ucDigitalNumberLaiGopBanLe = new UcDigitalNumber();
            this.ucDigitalNumberDoanhSoBanLe = new UcDigitalNumber();
            this.label17 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.ucDigitalNumberLaiGopBanBuon = new UcDigitalNumber();
            this.label16 = new System.Windows.Forms.Label();
            this.ucDigitalNumberDoanhSoBanBuon = new UcDigitalNumber();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.ucDigitalNumberTongChi = new UcDigitalNumber();
            this.ucDigitalNumberTongThu = new UcDigitalNumber();
            ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            this.SuspendLayout();
            // 
            // digitalBackgroundLayerComponent1
            // 
            this.digitalBackgroundLayerComponent1.BottomRight = new DevExpress.XtraGauges.Core.Base.PointF2D(436.475F, 106.075F);
            this.digitalBackgroundLayerComponent1.Name = "b1";
            this.digitalBackgroundLayerComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.DigitalBackgroundShapeSetType.Style3;
            this.digitalBackgroundLayerComponent1.TopLeft = new DevExpress.XtraGauges.Core.Base.PointF2D(20F, 0F);
            this.digitalBackgroundLayerComponent1.ZOrder = 1000;
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(621, 24);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(66, 23);
            this.btnLoad.TabIndex = 2004;
            this.btnLoad.TabStop = false;
            this.btnLoad.Text = "&Load";
            this.btnLoad.ToolTipTitle = "Làm tươi dữ liệu (lấy lại từ server)";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.OldLace;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(710, 24);
            this.lblTitle.TabIndex = 2010;
            this.lblTitle.Text = "Thông tin tổng thể";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl1.Controls.Add(this.lblXuatPDF);
            this.groupControl1.Controls.Add(this.chkShowOnlyHangCoSuDung);
            this.groupControl1.Controls.Add(this.chkTinhCongNo);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.btnLoad);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(3, 559);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(703, 51);
            this.groupControl1.TabIndex = 2012;
            this.groupControl1.Text = "Kỳ báo cáo";
            // 
            // lblXuatPDF
            // 
            this.lblXuatPDF.AutoSize = true;
            this.lblXuatPDF.Location = new System.Drawing.Point(629, 3);
            this.lblXuatPDF.Name = "lblXuatPDF";
            this.lblXuatPDF.Size = new System.Drawing.Size(53, 13);
            this.lblXuatPDF.TabIndex = 2006;
            this.lblXuatPDF.TabStop = true;
            this.lblXuatPDF.Text = "Xuất PDF";
            this.lblXuatPDF.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblXuatPDF_LinkClicked);
            // 
            // chkShowOnlyHangCoSuDung
            // 
            this.chkShowOnlyHangCoSuDung.AutoSize = true;
            this.chkShowOnlyHangCoSuDung.Location = new System.Drawing.Point(426, 1);
            this.chkShowOnlyHangCoSuDung.Name = "chkShowOnlyHangCoSuDung";
            this.chkShowOnlyHangCoSuDung.Size = new System.Drawing.Size(184, 17);
            this.chkShowOnlyHangCoSuDung.TabIndex = 2005;
            this.chkShowOnlyHangCoSuDung.Text = "Chỉ tính giá vốn hàng có sử dụng";
            this.chkShowOnlyHangCoSuDung.UseVisualStyleBackColor = true;
            // 
            // chkTinhCongNo
            // 
            this.chkTinhCongNo.AutoSize = true;
            this.chkTinhCongNo.Location = new System.Drawing.Point(519, 27);
            this.chkTinhCongNo.Name = "chkTinhCongNo";
            this.chkTinhCongNo.Size = new System.Drawing.Size(91, 17);
            this.chkTinhCongNo.TabIndex = 2005;
            this.chkTinhCongNo.Text = "Tính công nợ";
            this.chkTinhCongNo.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(7, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Kỳ báo cáo";
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tháng này";
            this.cmbKyBaoCao.Location = new System.Drawing.Point(74, 25);
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
            "Cả năm",
            "Quý I",
            "Quý II",
            "Quý III",
            "Quý IV",
            "Tháng 1",
            "Tháng 2",
            "Tháng 3",
            "Tháng 4",
            "Tháng 5",
            "Tháng 6",
            "Tháng 7",
            "Tháng 8",
            "Tháng 9",
            "Tháng 10",
            "Tháng 11",
            "Tháng 12",
            "Tuần gần nhất",
            "Tháng này",
            "Hôm qua",
            "Hôm nay",
            "Tùy chọn"});
            this.cmbKyBaoCao.Size = new System.Drawing.Size(106, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(406, 25);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(106, 20);
            this.dtNgayKetThuc.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(356, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Kết thúc";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(191, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Bắt đầu";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(239, 25);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(106, 20);
            this.dtNgayBatDau.TabIndex = 2;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.label24);
            this.groupControl2.Controls.Add(this.label13);
            this.groupControl2.Controls.Add(this.label23);
            this.groupControl2.Controls.Add(this.ucDigitalNumberThuKhac);
            this.groupControl2.Controls.Add(this.ucDigitalNumberThuNguonVon);
            this.groupControl2.Controls.Add(this.ucDigitalNumberThuBanHang);
            this.groupControl2.Location = new System.Drawing.Point(3, 193);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(346, 179);
            this.groupControl2.TabIndex = 2013;
            this.groupControl2.Text = "Các nguồn thu phát sinh trong kỳ";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(9, 92);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 21);
            this.label24.TabIndex = 11;
            this.label24.Text = "Thu khác";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(9, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 21);
            this.label13.TabIndex = 11;
            this.label13.Text = "Thu bán hàng";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(9, 60);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(119, 21);
            this.label23.TabIndex = 11;
            this.label23.Text = "Thu nguồn vốn";
            // 
            // ucDigitalNumberThuKhac
            // 
            this.ucDigitalNumberThuKhac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberThuKhac.DisplayText = "";
            this.ucDigitalNumberThuKhac.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberThuKhac.Location = new System.Drawing.Point(164, 89);
            this.ucDigitalNumberThuKhac.Name = "ucDigitalNumberThuKhac";
            this.ucDigitalNumberThuKhac.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberThuKhac.TabIndex = 2;
            // 
            // ucDigitalNumberThuNguonVon
            // 
            this.ucDigitalNumberThuNguonVon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberThuNguonVon.DisplayText = "";
            this.ucDigitalNumberThuNguonVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberThuNguonVon.Location = new System.Drawing.Point(164, 57);
            this.ucDigitalNumberThuNguonVon.Name = "ucDigitalNumberThuNguonVon";
            this.ucDigitalNumberThuNguonVon.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberThuNguonVon.TabIndex = 2;
            // 
            // ucDigitalNumberThuBanHang
            // 
            this.ucDigitalNumberThuBanHang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberThuBanHang.DisplayText = "";
            this.ucDigitalNumberThuBanHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberThuBanHang.Location = new System.Drawing.Point(164, 25);
            this.ucDigitalNumberThuBanHang.Name = "ucDigitalNumberThuBanHang";
            this.ucDigitalNumberThuBanHang.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberThuBanHang.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(7, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 21);
            this.label15.TabIndex = 11;
            this.label15.Text = "Tổng thu";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(355, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 21);
            this.label14.TabIndex = 11;
            this.label14.Text = "Tổng chi";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(10, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(153, 21);
            this.label5.TabIndex = 11;
            this.label5.Text = "Doanh số bán buôn";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(7, 88);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(116, 21);
            this.label20.TabIndex = 11;
            this.label20.Text = "Chi phí h.động";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(5, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 21);
            this.label12.TabIndex = 11;
            this.label12.Text = "Lãi gộp hàng bán";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.label11);
            this.groupControl3.Controls.Add(this.label26);
            this.groupControl3.Controls.Add(this.label10);
            this.groupControl3.Controls.Add(this.label8);
            this.groupControl3.Controls.Add(this.ucDigitalNumberNguonVon);
            this.groupControl3.Controls.Add(this.label9);
            this.groupControl3.Controls.Add(this.label7);
            this.groupControl3.Controls.Add(this.ucDigitalNumberTienMat);
            this.groupControl3.Controls.Add(this.ucDigitalNumberHangHoa);
            this.groupControl3.Controls.Add(this.ucDigitalNumberTienGuiNganHang);
            this.groupControl3.Controls.Add(this.ucDigitalNumberPhaiThu);
            this.groupControl3.Controls.Add(this.ucDigitalNumberPhaiTra);
            this.groupControl3.Location = new System.Drawing.Point(3, 23);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(703, 119);
            this.groupControl3.TabIndex = 2014;
            this.groupControl3.Text = "Số liệu thời điểm cuối kỳ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(355, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(132, 21);
            this.label11.TabIndex = 2009;
            this.label11.Text = "Công nợ phải trả";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(355, 93);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(153, 21);
            this.label26.TabIndex = 11;
            this.label26.Text = "Nguồn vốn K.doanh";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(5, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(138, 21);
            this.label10.TabIndex = 2008;
            this.label10.Text = "Giá vốn hàng hóa";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(5, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 21);
            this.label8.TabIndex = 2008;
            this.label8.Text = "Tiền mặt";
            // 
            // ucDigitalNumberNguonVon
            // 
            this.ucDigitalNumberNguonVon.DisplayText = "";
            this.ucDigitalNumberNguonVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberNguonVon.Location = new System.Drawing.Point(511, 89);
            this.ucDigitalNumberNguonVon.Name = "ucDigitalNumberNguonVon";
            this.ucDigitalNumberNguonVon.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberNguonVon.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(355, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 21);
            this.label9.TabIndex = 2008;
            this.label9.Text = "Công nợ phải thu";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(5, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 21);
            this.label7.TabIndex = 2008;
            this.label7.Text = "Tiền gửi ngân hàng";
            // 
            // ucDigitalNumberTienMat
            // 
            this.ucDigitalNumberTienMat.DisplayText = "00.000.000.000";
            this.ucDigitalNumberTienMat.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberTienMat.Location = new System.Drawing.Point(162, 23);
            this.ucDigitalNumberTienMat.Name = "ucDigitalNumberTienMat";
            this.ucDigitalNumberTienMat.Size = new System.Drawing.Size(171, 28);
            this.ucDigitalNumberTienMat.TabIndex = 0;
            // 
            // ucDigitalNumberHangHoa
            // 
            this.ucDigitalNumberHangHoa.DisplayText = "";
            this.ucDigitalNumberHangHoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberHangHoa.Location = new System.Drawing.Point(162, 87);
            this.ucDigitalNumberHangHoa.Name = "ucDigitalNumberHangHoa";
            this.ucDigitalNumberHangHoa.Size = new System.Drawing.Size(171, 27);
            this.ucDigitalNumberHangHoa.TabIndex = 2;
            // 
            // ucDigitalNumberTienGuiNganHang
            // 
            this.ucDigitalNumberTienGuiNganHang.DisplayText = "";
            this.ucDigitalNumberTienGuiNganHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberTienGuiNganHang.Location = new System.Drawing.Point(162, 55);
            this.ucDigitalNumberTienGuiNganHang.Name = "ucDigitalNumberTienGuiNganHang";
            this.ucDigitalNumberTienGuiNganHang.Size = new System.Drawing.Size(171, 27);
            this.ucDigitalNumberTienGuiNganHang.TabIndex = 2007;
            // 
            // ucDigitalNumberPhaiThu
            // 
            this.ucDigitalNumberPhaiThu.DisplayText = "";
            this.ucDigitalNumberPhaiThu.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberPhaiThu.Location = new System.Drawing.Point(512, 25);
            this.ucDigitalNumberPhaiThu.Name = "ucDigitalNumberPhaiThu";
            this.ucDigitalNumberPhaiThu.Size = new System.Drawing.Size(171, 27);
            this.ucDigitalNumberPhaiThu.TabIndex = 2;
            // 
            // ucDigitalNumberPhaiTra
            // 
            this.ucDigitalNumberPhaiTra.DisplayText = "";
            this.ucDigitalNumberPhaiTra.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberPhaiTra.Location = new System.Drawing.Point(512, 57);
            this.ucDigitalNumberPhaiTra.Name = "ucDigitalNumberPhaiTra";
            this.ucDigitalNumberPhaiTra.Size = new System.Drawing.Size(171, 27);
            this.ucDigitalNumberPhaiTra.TabIndex = 2;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.label22);
            this.groupControl4.Controls.Add(this.label21);
            this.groupControl4.Controls.Add(this.ucDigitalNumberThueThuNhap);
            this.groupControl4.Controls.Add(this.label12);
            this.groupControl4.Controls.Add(this.label19);
            this.groupControl4.Controls.Add(this.ucDigitalNumberLoiNhuanThuc);
            this.groupControl4.Controls.Add(this.ucDigitalNumberLaiGop);
            this.groupControl4.Controls.Add(this.ucDigitalNumberLaiTruChiPhi);
            this.groupControl4.Location = new System.Drawing.Point(3, 472);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(703, 87);
            this.groupControl4.TabIndex = 2013;
            this.groupControl4.Text = "Số liệu lợi nhuận trong kỳ";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(353, 32);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(157, 21);
            this.label22.TabIndex = 11;
            this.label22.Text = "Thuế T.nhập+GTGT";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(356, 61);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(69, 21);
            this.label21.TabIndex = 11;
            this.label21.Text = "Lãi ròng";
            // 
            // ucDigitalNumberThueThuNhap
            // 
            this.ucDigitalNumberThueThuNhap.DisplayText = "";
            this.ucDigitalNumberThueThuNhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberThueThuNhap.Location = new System.Drawing.Point(511, 26);
            this.ucDigitalNumberThueThuNhap.Name = "ucDigitalNumberThueThuNhap";
            this.ucDigitalNumberThueThuNhap.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberThueThuNhap.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(5, 58);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(111, 21);
            this.label19.TabIndex = 11;
            this.label19.Text = "Lãi trừ chi phí";
            // 
            // ucDigitalNumberLoiNhuanThuc
            // 
            this.ucDigitalNumberLoiNhuanThuc.DisplayText = "";
            this.ucDigitalNumberLoiNhuanThuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberLoiNhuanThuc.Location = new System.Drawing.Point(510, 57);
            this.ucDigitalNumberLoiNhuanThuc.Name = "ucDigitalNumberLoiNhuanThuc";
            this.ucDigitalNumberLoiNhuanThuc.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberLoiNhuanThuc.TabIndex = 2;
            // 
            // ucDigitalNumberLaiGop
            // 
            this.ucDigitalNumberLaiGop.DisplayText = "";
            this.ucDigitalNumberLaiGop.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberLaiGop.Location = new System.Drawing.Point(165, 27);
            this.ucDigitalNumberLaiGop.Name = "ucDigitalNumberLaiGop";
            this.ucDigitalNumberLaiGop.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberLaiGop.TabIndex = 2;
            // 
            // ucDigitalNumberLaiTruChiPhi
            // 
            this.ucDigitalNumberLaiTruChiPhi.DisplayText = "";
            this.ucDigitalNumberLaiTruChiPhi.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberLaiTruChiPhi.Location = new System.Drawing.Point(165, 57);
            this.ucDigitalNumberLaiTruChiPhi.Name = "ucDigitalNumberLaiTruChiPhi";
            this.ucDigitalNumberLaiTruChiPhi.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberLaiTruChiPhi.TabIndex = 2;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.ucDigitalNumberChiNguonVon411);
            this.groupControl6.Controls.Add(this.label30);
            this.groupControl6.Controls.Add(this.ucDigitalNumberChiPhiSanXuat);
            this.groupControl6.Controls.Add(this.label28);
            this.groupControl6.Controls.Add(this.label27);
            this.groupControl6.Controls.Add(this.ucDigitalNumberTongChiPhiHoatDong);
            this.groupControl6.Controls.Add(this.label20);
            this.groupControl6.Controls.Add(this.label25);
            this.groupControl6.Controls.Add(this.ucDigitalNumberChiMuaHang);
            this.groupControl6.Controls.Add(this.ucDigitalNumberChiKhac);
            this.groupControl6.Location = new System.Drawing.Point(349, 193);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(357, 180);
            this.groupControl6.TabIndex = 2013;
            this.groupControl6.Text = "Chi phí phát sinh trong kỳ";
            // 
            // ucDigitalNumberChiNguonVon411
            // 
            this.ucDigitalNumberChiNguonVon411.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberChiNguonVon411.DisplayText = "";
            this.ucDigitalNumberChiNguonVon411.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberChiNguonVon411.Location = new System.Drawing.Point(169, 58);
            this.ucDigitalNumberChiNguonVon411.Name = "ucDigitalNumberChiNguonVon411";
            this.ucDigitalNumberChiNguonVon411.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberChiNguonVon411.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(6, 57);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(135, 21);
            this.label30.TabIndex = 11;
            this.label30.Text = "Chi từ nguồn vốn";
            // 
            // ucDigitalNumberChiPhiSanXuat
            // 
            this.ucDigitalNumberChiPhiSanXuat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberChiPhiSanXuat.DisplayText = "";
            this.ucDigitalNumberChiPhiSanXuat.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberChiPhiSanXuat.Location = new System.Drawing.Point(169, 120);
            this.ucDigitalNumberChiPhiSanXuat.Name = "ucDigitalNumberChiPhiSanXuat";
            this.ucDigitalNumberChiPhiSanXuat.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberChiPhiSanXuat.TabIndex = 2;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(6, 119);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(128, 21);
            this.label28.TabIndex = 11;
            this.label28.Text = "Chi phí sản xuất";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(6, 26);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(111, 21);
            this.label27.TabIndex = 11;
            this.label27.Text = "Chi mua hàng";
            // 
            // ucDigitalNumberTongChiPhiHoatDong
            // 
            this.ucDigitalNumberTongChiPhiHoatDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberTongChiPhiHoatDong.DisplayText = "";
            this.ucDigitalNumberTongChiPhiHoatDong.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberTongChiPhiHoatDong.Location = new System.Drawing.Point(169, 89);
            this.ucDigitalNumberTongChiPhiHoatDong.Name = "ucDigitalNumberTongChiPhiHoatDong";
            this.ucDigitalNumberTongChiPhiHoatDong.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTongChiPhiHoatDong.TabIndex = 2;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(7, 151);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 21);
            this.label25.TabIndex = 11;
            this.label25.Text = "Chi khác";
            // 
            // ucDigitalNumberChiMuaHang
            // 
            this.ucDigitalNumberChiMuaHang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberChiMuaHang.DisplayText = "";
            this.ucDigitalNumberChiMuaHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberChiMuaHang.Location = new System.Drawing.Point(168, 26);
            this.ucDigitalNumberChiMuaHang.Name = "ucDigitalNumberChiMuaHang";
            this.ucDigitalNumberChiMuaHang.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberChiMuaHang.TabIndex = 2;
            // 
            // ucDigitalNumberChiKhac
            // 
            this.ucDigitalNumberChiKhac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberChiKhac.DisplayText = "";
            this.ucDigitalNumberChiKhac.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberChiKhac.Location = new System.Drawing.Point(169, 150);
            this.ucDigitalNumberChiKhac.Name = "ucDigitalNumberChiKhac";
            this.ucDigitalNumberChiKhac.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberChiKhac.TabIndex = 2;
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.ucDigitalNumberLaiGopBanLe);
            this.groupControl7.Controls.Add(this.ucDigitalNumberDoanhSoBanLe);
            this.groupControl7.Controls.Add(this.label17);
            this.groupControl7.Controls.Add(this.label29);
            this.groupControl7.Controls.Add(this.ucDigitalNumberLaiGopBanBuon);
            this.groupControl7.Controls.Add(this.label16);
            this.groupControl7.Controls.Add(this.ucDigitalNumberDoanhSoBanBuon);
            this.groupControl7.Controls.Add(this.label5);
            this.groupControl7.Location = new System.Drawing.Point(3, 373);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(703, 97);
            this.groupControl7.TabIndex = 2013;
            this.groupControl7.Text = "Doanh số bán hàng";
            // 
            // ucDigitalNumberLaiGopBanLe
            // 
            this.ucDigitalNumberLaiGopBanLe.DisplayText = "";
            this.ucDigitalNumberLaiGopBanLe.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberLaiGopBanLe.Location = new System.Drawing.Point(515, 61);
            this.ucDigitalNumberLaiGopBanLe.Name = "ucDigitalNumberLaiGopBanLe";
            this.ucDigitalNumberLaiGopBanLe.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberLaiGopBanLe.TabIndex = 2;
            // 
            // ucDigitalNumberDoanhSoBanLe
            // 
            this.ucDigitalNumberDoanhSoBanLe.DisplayText = "";
            this.ucDigitalNumberDoanhSoBanLe.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberDoanhSoBanLe.Location = new System.Drawing.Point(514, 28);
            this.ucDigitalNumberDoanhSoBanLe.Name = "ucDigitalNumberDoanhSoBanLe";
            this.ucDigitalNumberDoanhSoBanLe.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberDoanhSoBanLe.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(359, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(113, 21);
            this.label17.TabIndex = 11;
            this.label17.Text = "Lãi gộp bán lẻ";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(360, 31);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(130, 21);
            this.label29.TabIndex = 11;
            this.label29.Text = "Doanh số bán lẻ";
            // 
            // ucDigitalNumberLaiGopBanBuon
            // 
            this.ucDigitalNumberLaiGopBanBuon.DisplayText = "";
            this.ucDigitalNumberLaiGopBanBuon.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberLaiGopBanBuon.Location = new System.Drawing.Point(165, 61);
            this.ucDigitalNumberLaiGopBanBuon.Name = "ucDigitalNumberLaiGopBanBuon";
            this.ucDigitalNumberLaiGopBanBuon.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberLaiGopBanBuon.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(11, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(136, 21);
            this.label16.TabIndex = 11;
            this.label16.Text = "Lãi gộp bán buôn";
            // 
            // ucDigitalNumberDoanhSoBanBuon
            // 
            this.ucDigitalNumberDoanhSoBanBuon.DisplayText = "";
            this.ucDigitalNumberDoanhSoBanBuon.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberDoanhSoBanBuon.Location = new System.Drawing.Point(164, 28);
            this.ucDigitalNumberDoanhSoBanBuon.Name = "ucDigitalNumberDoanhSoBanBuon";
            this.ucDigitalNumberDoanhSoBanBuon.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberDoanhSoBanBuon.TabIndex = 2;
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.ucDigitalNumberTongChi);
            this.groupControl5.Controls.Add(this.label14);
            this.groupControl5.Controls.Add(this.ucDigitalNumberTongThu);
            this.groupControl5.Controls.Add(this.label15);
            this.groupControl5.Location = new System.Drawing.Point(3, 142);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(703, 51);
            this.groupControl5.TabIndex = 2015;
            this.groupControl5.Text = "Tổng thu - chi phát sinh trong kỳ";
            // 
            // ucDigitalNumberTongChi
            // 
            this.ucDigitalNumberTongChi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberTongChi.DisplayText = "";
            this.ucDigitalNumberTongChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberTongChi.Location = new System.Drawing.Point(514, 20);
            this.ucDigitalNumberTongChi.Name = "ucDigitalNumberTongChi";
            this.ucDigitalNumberTongChi.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTongChi.TabIndex = 2;
            // 
            // ucDigitalNumberTongThu
            // 
            this.ucDigitalNumberTongThu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberTongThu.DisplayText = "";
            this.ucDigitalNumberTongThu.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.ucDigitalNumberTongThu.Location = new System.Drawing.Point(165, 20);
            this.ucDigitalNumberTongThu.Name = "ucDigitalNumberTongThu";
            this.ucDigitalNumberTongThu.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTongThu.TabIndex = 2;
            // 
            // UcDashBoardDetail_Ruou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl6);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.groupControl7);
            this.Name = "UcDashBoardDetail_Ruou";
            this.Size = new System.Drawing.Size(710, 666);
            this.Load += new System.EventHandler(this.UcDashBoardDetail_Ruou_Load);
            ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// This link is placed in groupControl1 next to the period controls, and
        /// InitializeComponent connects its LinkClicked event to lblXuatPDF_LinkClicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblXuatPDF;
        #endregion

        private void btnSuDungBIcu_Click(object sender, EventArgs e)
        {
            // This only acts when the panel is hosted in BIMainForm; in any other host it does
            // nothing.
            if (this.ParentForm is BIMainForm)
                (this.ParentForm as BIMainForm).SuDungMauBICu();
        }

        /// <summary>
        /// ParentForm is null while the control has no parent form, and in that case the export
        /// receives null.
        /// </summary>
        private void lblXuatPDF_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The whole parent form is exported, not just this panel. Export errors are shown
                // and logged rather than propagated.
                CaptureForm.ExportFormToPDF(this.ParentForm);
            }
            catch (Exception Exc)
            {
                FrmExceptionNotifier.ShowAndLog(Exc);
            }
        }

    }
}
