/*
 * Builds a report that compares a chosen period with the period before it, in two columns.
 * PrepareDataForReport reads the current window from the two date editors. It asks
 * DetectThoiGianKyTruoc for the previous window based on the period text in the combo box, then
 * calls TinhToanTongHop once for each window. Each call returns nineteen figures drawn from sales
 * data, account movements, cash journals, a purchase invoice query and stock valuation. These
 * figures become labelled detail rows beside a master row holding both windows and the user's
 * name, and the dataset feeds the report that PrintReport shows, with an optional Excel export
 * first. The order of the returned figures is the contract between the two methods.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using Excel = Microsoft.Office.Interop.Excel;
using GeneralLibs;
using Lists;
using CustomSecurity;

#endregion

namespace ReportGenerators.Khac
{
    /// <summary>
    /// This class does not declare the period combo, the date editors, the buttons, the report
    /// object or the export flag, so they come from FrmThamSoBaoCao. This class supplies the data
    /// preparation and printing overrides.
    /// </summary>
    public class FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh : FrmThamSoBaoCao
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent here never assigns it, so it
        /// stays null and the dispose step skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        /// <summary>
        /// InitializeComponent sets both date editors to dd/MM/yyyy HH:mm, preselects "Tùy chọn" in
        /// the period combo, shows the Excel button and wires the Load and period-change handlers.
        /// </summary>
        public FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Works out the previous period to compare against. kyBaoCao is the trimmed combo text:
        /// named periods map to fixed calendar windows, and any other text gets a window of the
        /// same length ending just before the current start. Returns two items, [0] the start and
        /// [1] the end.
        /// </summary>
        private List<DateTime> DetectThoiGianKyTruoc(string kyBaoCao, ComboBoxEdit cmbKyBaoCao, DateEdit dtThoiDiemDau, DateEdit dtThoiDiemCuoi)
        {
            try
            {
                // The editor values are copied once; some cases below read these copies and others
                // read the editors directly, which gives the same values.
                DateTime thoiDiemDau = dtThoiDiemDau.DateTime,
                         thoiDiemCuoi = dtThoiDiemCuoi.DateTime;

                // Both bounds start at the current time, but every case below assigns them, so
                // these defaults are never returned.
                DateTime ngayBatDau = DateTime.Now, ngayKetThuc = DateTime.Now;

                DateTime now, endMonth;

                TimeSpan t;

                int mm, nn;
                
                switch (kyBaoCao)
                {
                    
                    // For "today" the previous period is all of yesterday by the local clock,
                    // whatever the date editors hold. Example: run at 10:00 on 15/03, it gives
                    // 14/03 00:00:00 to 14/03 23:59:59.
                    case "Hôm nay":
                        now = CommonLib.GetSystemDateTime();
                        ngayBatDau = new DateTime((DateTime.Now.AddDays(-1)).Year,
                                                  (DateTime.Now.AddDays(-1)).Month,
                                                  (DateTime.Now.AddDays(-1)).Day, 0, 0, 0);
                        ngayKetThuc = new DateTime((DateTime.Now.AddDays(-1)).Year,
                                                   (DateTime.Now.AddDays(-1)).Month,
                                                   (DateTime.Now.AddDays(-1)).Day, 23, 59, 59);
                        break;
                    // For any month choice, the previous period starts one month before the
                    // current start and ends the day before it. Example: a start of 01/03 gives
                    // 01/02 00:00:00 to 28/02 23:59:59, or 29/02 in a leap year. AddMonths clamps
                    // to the last valid day, so a start of 31/03 gives a previous start of 28/02
                    // or 29/02.
                    case "Tháng này":
                    case "Tháng 1":
                    case "Tháng 2":
                    case "Tháng 3":
                    case "Tháng 4":
                    case "Tháng 5":
                    case "Tháng 6":
                    case "Tháng 7":
                    case "Tháng 8":
                    case "Tháng 9":
                    case "Tháng 10":
                    case "Tháng 11":
                    case "Tháng 12":
                        // The previous window's last day is the day before the current start; its
                        // time is set to 23:59:59 below.
                        endMonth = thoiDiemDau.AddDays(-1);
                        ngayBatDau = new DateTime(thoiDiemDau.AddMonths(-1).Year,
                                        thoiDiemDau.AddMonths(-1).Month,
                                        thoiDiemDau.AddMonths(-1).Day, 0, 0, 0);
                        ngayKetThuc = new DateTime(endMonth.Year,
                                                endMonth.Month,
                                                endMonth.Day, 23, 59, 59);
                        break;
                    // A full year compares with the whole calendar year before the start date's
                    // year. Example: a start in 2020 gives 01/01/2019 00:00:00 to 31/12/2019
                    // 23:59:59.
                    case "Cả năm":
                            ngayBatDau = new DateTime(dtThoiDiemDau.DateTime.Year - 1,1, 1, 0, 0, 0);
                            ngayKetThuc = new DateTime(dtThoiDiemDau.DateTime.Year - 1,12, 31, 23, 59, 59);                        
                            break;
                    // Quarters step back by one quarter. "Quý I" compares with October to December
                    // of the year before. "Quý II", "Quý III" and "Quý IV" compare with January to
                    // March, April to June and July to September of the start date's own year.
                    case "Quý I":
                        ngayBatDau = new DateTime(dtThoiDiemDau.DateTime.Year - 1, 10, 1, 0, 0, 0);
                        ngayKetThuc = new DateTime(dtThoiDiemDau.DateTime.Year - 1, 12, 31, 23, 59, 59);
                        break;
                    case "Quý II":
                        // The three-argument constructor gives midnight, the same as the explicit
                        // 0, 0, 0 in the other cases.
                        ngayBatDau = new DateTime(dtThoiDiemDau.DateTime.Year, 1, 1);
                        ngayKetThuc = new DateTime(dtThoiDiemDau.DateTime.Year, 3, 31, 23, 59, 59);
                        break;
                    case "Quý III":
                        ngayBatDau = new DateTime(dtThoiDiemDau.DateTime.Year, 4, 1);
                        ngayKetThuc = new DateTime(dtThoiDiemDau.DateTime.Year, 6, 30, 23, 59, 59);
                        break;
                    case "Quý IV":
                        ngayBatDau = new DateTime(dtThoiDiemDau.DateTime.Year, 7, 1);
                        ngayKetThuc = new DateTime(dtThoiDiemDau.DateTime.Year, 9, 30, 23, 59, 59);
                        break;
                    // Empty period text is treated as a custom range: the combo's selected text is
                    // filled with "Tùy chọn" and the window follows the rule described below.
                    case "":
                        if (cmbKyBaoCao.SelectedText == "") cmbKyBaoCao.SelectedText = "Tùy chọn";
                        // Math.Abs keeps the length positive even if the end editor holds an
                        // earlier time than the start; t.Days drops any partial day.
                        t = dtThoiDiemCuoi.DateTime - dtThoiDiemDau.DateTime;
                        mm = Math.Abs(t.Days);
                        // The previous window has the same number of whole days and ends where the
                        // current one starts. Days are truncated and the start moves back by that
                        // many days, to midnight. The end is one second before the current start.
                        // Example: current 10/03 08:00 to 15/03 17:00 gives 5 days, so the
                        // previous window is 05/03 00:00 to 10/03 07:59:59.
                        ngayBatDau = new DateTime(thoiDiemDau.AddDays(-mm).Year,
                                        thoiDiemDau.AddDays(-mm).Month,
                                        thoiDiemDau.AddDays(-mm).Day, 0, 0, 0);
                        ngayKetThuc = thoiDiemDau.AddSeconds(-1);
                        break;
                    // Any other text, including "Tùy chọn" itself, uses the same same-length
                    // window as the empty case but leaves the combo alone.
                    default:
                        t = dtThoiDiemCuoi.DateTime - dtThoiDiemDau.DateTime;
                        nn = Math.Abs(t.Days);
                        ngayBatDau = new DateTime(thoiDiemDau.AddDays(-nn).Year,
                                        thoiDiemDau.AddDays(-nn).Month,
                                        thoiDiemDau.AddDays(-nn).Day, 0, 0, 0);
                        ngayKetThuc = thoiDiemDau.AddSeconds(-1);
                        break;
                }
                return new List<DateTime>() { ngayBatDau, ngayKetThuc };

            }
            catch (Exception f)
            {
                // A CustomException is rethrown unchanged. Any other error is wrapped in a new
                // Exception carrying only its message, so its type and inner stack trace are not
                // kept.
                if (f is CustomException)
                    throw f;
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Computes the figures for one window and returns them in a fixed order, opening its own
        /// connection and closing it in finally. Revenue and profit come from the sales table, cost
        /// and income lines come from account movements, and cash, purchase, capital and stock
        /// figures come from further helpers. On any error it shows and logs the exception and
        /// returns null.
        /// </summary>
        private List<decimal> TinhToanTongHop(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
           
            ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.DsBaoCaoKetQuaHoatDongVelletixDoanh ds =
                new ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.DsBaoCaoKetQuaHoatDongVelletixDoanh();
            try
            {
                conn.Open();
                // One command object, with the configured timeout, is handed to the account and
                // journal helpers below and is reused for the purchase query.
                SqlCommand command = conn.CreateCommand();
                command.CommandTimeout = Config.TimeOut;
                SqlDataAdapter da = null;
                SqlDataReader r = null;
                decimal doanhThuBanBuon = 0;
                decimal doanhThuBanLe = 0;
                decimal tienLaiBanBuon = 0;
                decimal tienLaiBanLe = 0;

                // The window is passed with "1=1" as the filter argument, a condition that is
                // always true. In the sums below, wholesale revenue has returns subtracted, while
                // retail revenue is taken as it is.
                DataTable dtDoanhThu = DanhMucVatTuHangHoa.GetGiaVonLaiLoNhanh(ngayBatDau, ngayKetThuc, "1=1");
                // Doanh thu bán buôn
                doanhThuBanBuon = CommonLib.ConvertToDecimal(dtDoanhThu.Compute("SUM(GiaThanhToanBanBuon) - SUM(GiaThanhToanTraLai)", ""));
                tienLaiBanBuon = CommonLib.ConvertToDecimal(dtDoanhThu.Compute("SUM(TienLaiBanBuon)", ""));

                // Doanh thu bán lẻ
                doanhThuBanLe = CommonLib.ConvertToDecimal(dtDoanhThu.Compute("SUM(GiaThanhToanBanLe)", ""));
                tienLaiBanLe = CommonLib.ConvertToDecimal(dtDoanhThu.Compute("SUM(TienLaiBanLe)", ""));
                // Tổng doanh thu
                decimal tongDoanhThu = 0;
                decimal tongGiaVon = 0;
                // tongDoanhThu is the sum of the two profit columns, not of revenue, and is shown
                // as gross profit in row 3. tongGiaVon is total revenue minus that profit.
                // Example: wholesale 1,000 net of returns, retail 500 and profits of 300 and 100
                // give tongDoanhThu 400 and tongGiaVon 1,100.
                tongDoanhThu = tienLaiBanBuon + tienLaiBanLe;
                tongGiaVon = (doanhThuBanBuon + doanhThuBanLe) - (tienLaiBanBuon + tienLaiBanLe);


                // Chi phí sản xuất
                Guid tkGiaVonID = ((Lists.DoiTuong)DanhMucTaiKhoan.Instance.GetBySoHieu("213")).ID;
                SoDuTaiKhoan soDuGiaVon = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc,
                                                                                tkGiaVonID);
                
              
                
                decimal tongGiaVon2 = Math.Abs(soDuGiaVon.DuNo - soDuGiaVon.DuCo);

                // Chi phí hoạt động
                decimal cpKDTong = 0;
                // Operating cost adds up the absolute net movements of 641, 642, 334, 3383 and
                // 3384, each taken separately, so a credit-side net on one account adds to the
                // total instead of offsetting another. Example: 641 with net debit 50 and 334 with
                // net credit 20 give 70, not 30.
                Lists.TaiKhoan tkTKCP641 = DanhMucTaiKhoan.Instance.GetBySoHieu("641");
                Lists.TaiKhoan tkTKCP642 = DanhMucTaiKhoan.Instance.GetBySoHieu("642");
                Lists.TaiKhoan TK334 = DanhMucTaiKhoan.Instance.GetBySoHieu("334");
                Lists.TaiKhoan TK3383 = DanhMucTaiKhoan.Instance.GetBySoHieu("3383");
                Lists.TaiKhoan TK3384 = DanhMucTaiKhoan.Instance.GetBySoHieu("3384");
                SoDuTaiKhoan sd641 = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc,
                                                                        ((DoiTuong)tkTKCP641).ID);
                SoDuTaiKhoan sd642 =SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc, ((DoiTuong)tkTKCP642).ID);
                SoDuTaiKhoan sd334 =SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc, ((DoiTuong)TK334).ID);
                SoDuTaiKhoan sd3383 = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc, ((DoiTuong)TK3383).ID);
                SoDuTaiKhoan sd3384 =SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc, ((DoiTuong)TK3384).ID);

                decimal sdb641 = Math.Abs(sd641.DuNo - sd641.DuCo);
                decimal sdb642 = Math.Abs(sd642.DuNo - sd642.DuCo);
                decimal sdb334 = Math.Abs(sd334.DuNo - sd334.DuCo);
                decimal sdb3383 = Math.Abs(sd3383.DuNo - sd3383.DuCo);
                decimal sdb3384 = Math.Abs(sd3384.DuNo - sd3384.DuCo);

                cpKDTong = sdb641 + sdb642 + sdb334 + sdb3383 + sdb3384;
                
                // Thu nhập khác
                decimal sdThuNhap = 0;
                // Other income is the absolute net movement of 711 plus that of 515; TK711SDDuNo
                // holds the 711 figure and TK711SDDuCo the 515 figure.
                Lists.TaiKhoan TK711 =DanhMucTaiKhoan.Instance.GetBySoHieu("711");
                Lists.TaiKhoan TK515 = DanhMucTaiKhoan.Instance.GetBySoHieu("515");
                SoDuTaiKhoan TKSD711 = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc,
                                                                      ((Lists.DoiTuong)TK711).ID);
                SoDuTaiKhoan TKSD515 = SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command , ngayBatDau, ngayKetThuc,
                                                                      ((Lists.DoiTuong)TK515).ID);
                decimal TK711SDDuNo = Math.Abs(TKSD711.DuNo - TKSD711.DuCo); //Tính toán lấy giá trị phát sinh trong kỳ
                decimal TK711SDDuCo = Math.Abs(TKSD515.DuNo - TKSD515.DuCo);//Tính toán lấy giá trị phát sinh trong kỳ
                sdThuNhap = TK711SDDuNo + TK711SDDuCo; //Lãi tỷ giá + các khoản khác 

                // Chi phí khác
                decimal sdChiPhi = 0;
                // Other costs follow the same pattern with 811 and 635. The subtraction is written
                // credit minus debit, but the absolute value makes it equal to debit minus credit.
                Lists.TaiKhoan TK811 =
                    DanhMucTaiKhoan.Instance.GetBySoHieu("811");
                Lists.TaiKhoan TK635 =
                    DanhMucTaiKhoan.Instance.GetBySoHieu("635");
                SoDuTaiKhoan TKSD811 =
                    SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command, ngayBatDau,
                                                               ngayKetThuc, ((Lists.DoiTuong)TK811).ID);
                SoDuTaiKhoan TKSD635 =
                    SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command, ngayBatDau,
                                                               ngayKetThuc, ((Lists.DoiTuong)TK635).ID);
                decimal TK811SDDuNo = Math.Abs(TKSD811.DuCo - TKSD811.DuNo);
                //Tính toán lấy giá trị phát sinh trong kỳ
                decimal TK811SDDuCo = Math.Abs(TKSD635.DuCo - TKSD635.DuNo);
                //Tính toán lấy giá trị phát sinh trong kỳ
                sdChiPhi = TK811SDDuNo + TK811SDDuCo;
                // pks is other income minus other costs and can be negative: income 30 and costs
                // 45 give -15. The final profit is gross profit plus pks minus production cost,
                // operating cost and tax. Example: 400 + (-15) - 100 - 150 - 35 = 100.
                decimal pks = sdThuNhap - sdChiPhi;

                // Thuế TNDN + VAT
                Lists.TaiKhoan TK821 =
                   DanhMucTaiKhoan.Instance.GetBySoHieu("821");
                // Tax is the absolute net movement of 821 plus that of 333, each taken separately
                // like the groups above.
                Lists.TaiKhoan TK333 =
                    DanhMucTaiKhoan.Instance.GetBySoHieu("333");
                SoDuTaiKhoan TKSD821 =
                    SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command, ngayBatDau,
                                                               ngayKetThuc, ((Lists.DoiTuong)TK821).ID);
                SoDuTaiKhoan TKSD333 =
                    SoDuTaiKhoan.CalculatePhatSinhTrongKySauBuTru(command, ngayBatDau,
                                                               ngayKetThuc, ((Lists.DoiTuong)TK333).ID);
                decimal TK821SDDuNo = Math.Abs(TKSD821.DuNo - TKSD821.DuCo);
                //Tính toán lấy giá trị phát sinh trong kỳ
                decimal TK821SDDuCo = Math.Abs(TKSD333.DuNo - TKSD333.DuCo);
                //Tính toán lấy giá trị phát sinh trong kỳ
                decimal sdThue = TK821SDDuNo + TK821SDDuCo;

                // Lãi lỗ
                decimal LaiLoTheoKi = tongDoanhThu + pks - tongGiaVon2 - cpKDTong - sdThue;

                // 11. Tiền mặt + gửi ngân hàng THU
                decimal tongThu = NhatKyThuChi.TongThu(command, ngayBatDau, ngayKetThuc);
                // Cash receipts and payments for the window are totals from NhatKyThuChi, both
                // read through the shared command.
                decimal tongChi = NhatKyThuChi.TongChi(command, ngayBatDau, ngayKetThuc);

                decimal tongGiaTriHangMua = 0;
                // Sums SoTienNT over documents that are posted (GhiSo = 1), have the type code
                // 'HoaDonMuaHang' and fall inside the window, with both ends inclusive.
                command.CommandText =
                    "SELECT SUM(A.SoTienNT) TienMuaHang\n" +
                    "FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonMuaHang' \n" +
                    "WHERE @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi AND GhiSo = 1 ";
                // The same command object went through the helper calls above, so its parameters
                // are cleared first and only the two date bounds are bound here.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("ThoiDiemDau", ngayBatDau);
                command.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                r = command.ExecuteReader();
                // SUM over no matching rows returns one row holding NULL, and the DBNull check
                // then keeps the total at 0. Any failure while casting the value is swallowed and
                // also leaves 0.
                if (r.Read())
                {
                    try
                    {
                        if (r["TienMuaHang"] != DBNull.Value)
                            tongGiaTriHangMua = (decimal)r["TienMuaHang"];
                    }
                    catch { }
                }
                // The reader is closed before the same command and connection are reused by the
                // calls below.
                r.Close();
                SoDuTaiKhoan soDuTienMat = SoDuTaiKhoan.CalculatePhatSinhMuaBanHangTheoPhuongThucThanhToan(command , ngayBatDau, ngayKetThuc, "TIENMAT");
                decimal tongChiMuaHang = NhatKyThuChi.TongChiMuaHang(command, ngayBatDau, ngayKetThuc);
                decimal tongTienBanHang = NhatKyThuChi.TongThuBanHang(command, ngayBatDau, ngayKetThuc);

                decimal nguonVon = 0;
                Guid ma = ((Lists.DoiTuong)DanhMucTaiKhoan.Instance.GetBySoHieu("4111")).ID;
                // The capital figure is the 4111 balance at the window end, credit minus debit
                // with its sign kept, unlike the absolute period movements above. This call does
                // not take the shared command.
                SoDuTaiKhoan soDu = SoDuTaiKhoan.CalculateSoDuSauBuTru(ngayKetThuc, ma);
                nguonVon = soDu.DuCo - soDu.DuNo;

                decimal giaVonDauKi = 0;
                decimal giaVonCuoiKi = 0;
                // The estimated cost of stock still held is taken at the window start and at the
                // window end, for the last two rows.
                giaVonDauKi = TonKho.CalculateGiaVonUocTinhConTrongKho(ngayBatDau);
                giaVonCuoiKi = TonKho.CalculateGiaVonUocTinhConTrongKho(ngayKetThuc);
                
                // PrepareDataForReport depends on this order: detail row i reads index i - 1.
                // Index 0 is retail revenue, 1 wholesale revenue, 2 cost of goods and 3 gross
                // profit, through to 18, closing stock cost. Inserting or reordering a value
                // shifts every later row.
                return new List<decimal>() { doanhThuBanLe, doanhThuBanBuon, tongGiaVon, tongDoanhThu, tongGiaVon2, cpKDTong, sdThuNhap, sdChiPhi, pks, sdThue , LaiLoTheoKi
                                                        , tongThu, tongChi, tongGiaTriHangMua, tongChiMuaHang, tongTienBanHang, nguonVon, giaVonDauKi,giaVonCuoiKi};
            }
            catch (Exception e)
            {
                // On failure the exception is shown and logged, and null is returned in place of
                // the list.
                FrmExceptionNotifier.ShowAndLog(e);
                return null;
            }
            finally
            {
                // The connection opened above is closed whether or not the computation succeeded.
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Fills the report dataset with company details, a master row and the detail rows for both
        /// windows, then optionally exports to Excel and builds the report object. Errors are shown
        /// and logged; an error raised before the report object is created leaves _Report
        /// unchanged.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            // The progress indicator is finished after the try block, so it closes after both
            // success and a caught failure.
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.DsBaoCaoKetQuaHoatDongVelletixDoanh ds =
                new ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.DsBaoCaoKetQuaHoatDongVelletixDoanh();
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                command.CommandTimeout = Config.TimeOut;
                SqlDataAdapter da = null;
                SqlDataReader r = null;
                // Company details are read into ds.ThongTinDoanhNghiep through
                // Select_ThongTinDoanhNghiep2, with no parameters.
                command.CommandText = "Select_ThongTinDoanhNghiep2";
                command.Parameters.Clear();
                da = new SqlDataAdapter(command);
                da.Fill(ds.ThongTinDoanhNghiep);


                #region "Tổng hợp thông tin"

                // The current window is taken from the date editors as entered, time of day
                // included; only the previous window is derived.
                DateTime ngayBatDau = dtNgayBatDau.DateTime, ngayKetThuc = dtNgayKetThuc.DateTime;
                List<decimal> ketQuaTongHop = TinhToanTongHop(ngayBatDau, ngayKetThuc);

                // The previous window depends on the combo text and is then computed with the same
                // function, so both columns are built the same way.
                List<DateTime> ketQuaThoiGian = DetectThoiGianKyTruoc(cmbKyBaoCao.Text.Trim(), cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
                List<decimal> ketQuaTongHopKyTruoc = TinhToanTongHop(ketQuaThoiGian[0], ketQuaThoiGian[1]);

                // One master row carries both windows and the current user's full name for the
                // report header.
                DataRow master = ds.Master.NewRow();
                master["NgayBatDau"] = ngayBatDau;
                master["NgayKetThuc"] = ngayKetThuc;
                master["NgayBatDau2"] = ketQuaThoiGian[0];
                master["NgayKetThuc2"] = ketQuaThoiGian[1];
                master["NguoiLapPhieu"] = User.CurUser.FullName;
                ds.Master.Rows.Add(master);

                // The loop runs from 0 to Count inclusive, so nineteen figures give twenty rows.
                // Row 0 is the revenue heading with no values, and row i shows figure i - 1:
                // Value1 for the current window and Value2 for the previous one.
                for (int i = 0; i <= ketQuaTongHop.Count; i++)
                {
                    DataRow row = ds.Detail.NewRow();
                    switch (i)
                    {
                        // The heading row shows account 511 and leaves Value1 and Value2 unset.
                        case 0:
                            row["ChiTieu"] = string.Format("1. Doanh thu bán hàng và cung cấp dịch vụ");
                            row["TaiKhoan"] = "511";                            
                            break;
                        case 1:
                            row["ChiTieu"] = string.Format("{0}", string.Format("     - Doanh thu bán lẻ"));
                            row["TaiKhoan"] = string.Format("");
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break; 
                        case 2:
                            row["ChiTieu"] = string.Format("{0}", string.Format("     - Doanh thu bán buôn "));
                            row["TaiKhoan"] = string.Format("");
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 3:
                            row["ChiTieu"] = string.Format("2. Giá vốn hàng bán");                            
                            row["TaiKhoan"] = "632";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 4:
                            row["ChiTieu"] = string.Format("3. Lợi nhuận gộp bán hàng và cung cấp dịch vụ");
                            row["TaiKhoan"] = string.Format("=(1-2)");
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 5:
                            row["ChiTieu"] = string.Format("4. Chi phí sản xuất");
                            row["TaiKhoan"] = "213";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 6:
                            row["ChiTieu"] = string.Format("5. Chi phí hoạt động");
                            row["TaiKhoan"] = "641+642+334+3383+3384";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 7:
                            row["ChiTieu"] = string.Format("6. Thu nhập khác");
                            row["TaiKhoan"] = "711+515";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 8:
                            row["ChiTieu"] = string.Format("7.  Chi phí khác");
                            row["TaiKhoan"] = "811+635";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 9:
                            row["ChiTieu"] = string.Format("8. Lợi nhuận khác");
                            row["TaiKhoan"] = string.Format("=(6-7)");
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 10:
                            row["ChiTieu"] = string.Format("9. Thuế thu nhập doanh nghiệp + VAT");
                            row["TaiKhoan"] = "821+333";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 11:
                            row["ChiTieu"] = string.Format("10. Lợi nhuận sau khi trừ các chi phí");
                            row["TaiKhoan"] = "=[(3+8)-4-5-9]";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 12:
                            row["ChiTieu"] = string.Format("11. Tổng thu TM + TGNH");
                            row["TaiKhoan"] = "111+112";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 13:
                            row["ChiTieu"] = string.Format("12. Tổng chi TM+ TGNH");
                            row["TaiKhoan"] = "111+112";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 14:
                            row["ChiTieu"] = string.Format("13. Tổng giá trị hàng mua");
                            row["TaiKhoan"] = "156";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 15:
                            row["ChiTieu"] = string.Format("14. Tổng chi mua hàng");
                            row["TaiKhoan"] = "331";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 16:
                            row["ChiTieu"] = string.Format("15. Tổng thu bán hàng");
                            row["TaiKhoan"] = "131";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 17:
                            row["ChiTieu"] = string.Format("16. Số dư nguồn vốn");
                            row["TaiKhoan"] = "4111";
                            row["Value1"] = ketQuaTongHop[i - 1];
                            row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            break;
                        case 18:
                            // Rows 18 and 19, stock cost at the window start and end, get a label
                            // and values only when the current store's name, upper-cased, contains
                            // "TTSHN". Otherwise the row is still added with every field unset.
                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN"))
                            {
                                row["ChiTieu"] = string.Format("17. Giá vốn đầu kì");
                                row["TaiKhoan"] = "";
                                row["Value1"] = ketQuaTongHop[i - 1];
                                row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            }
                            break;
                        case 19:
                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN"))
                            {
                                row["ChiTieu"] = string.Format("18. Giá vốn cuối kì");
                                row["TaiKhoan"] = "";
                                row["Value1"] = ketQuaTongHop[i - 1];
                                row["Value2"] = ketQuaTongHopKyTruoc[i - 1];
                            }
                            break;
                            
                    }
                    // Every row is added, including any that its case left empty.
                    ds.Detail.Rows.Add(row);
                }
                #endregion

                if (ds.Tables.Count > 0)
                {
                    // The Excel export runs before the report object is built. If it throws, the
                    // outer catch shows the error and no new report is created.
                    if (_IsExportExcel)
                    {
                        // The dates here use the default DateTime formatting.
                        string kiNay = string.Format("Kì này: Từ ngày {0} -  Đến ngày {1}", ngayBatDau, ngayKetThuc);
                        string kiTruoc = string.Format("Kì trước: Từ ngày {0} -  Đến ngày {1}", ketQuaThoiGian[0], ketQuaThoiGian[1]);

                        ExportExcel(ds.Detail, kiNay, kiTruoc);
                    }

                    // This is the only place _Report is set, so PrintReport shows nothing until a
                    // preparation run gets this far.
                    _Report = new ReportTemplates.Khac.BaoCaoKetQuaHoatDongVelletixDoanh.RptBaoCaoKetQuaHoatDongVelletixDoanh();
                    _Report.SetDataSource(ds);
                }
            }
            catch (Exception e)
            {
                FrmExceptionNotifier.ShowAndLog(e);
            }
            finally
            {
                conn.Close();
                conn = null;
            }
            FrmProgressBar.FinishShowProgress();
        }

        protected override void PrintReport()
        {
            // Opens the print window for the prepared report with a fixed title; nothing happens
            // when no report has been prepared.
            if (_Report != null)
            {
                var f = new ReportTemplates.FrmPrintReport(_Report, "Báo cáo kết quả hoạt động velletix doanh");
                f.Show();
            }
        }

        #endregion

        #region Events

        private void FrmThamSoBaoCaoVelletixDoanhLaiLo_Load(object sender, EventArgs e)
        {
            // The DesignMode check stops this from running inside the designer; at run time it
            // only sets the window caption.
            if (DesignMode) return;
            Text = " Tham số báo cáo kết quả hoạt động velletix doanh";
        }

        #endregion

        protected void ExportExcel(DataTable dtResult, string kiNay, string kiTruoc)
        {
            // The title and the two period lines are passed with the detail table and a fixed name
            // to ExportDataToExcelKhongSTT. Any failure is rethrown as a plain Exception with only
            // the original message, which PrepareDataForReport then catches.
            string[] param = { "BÁO CÁO KẾT QUẢ HOẠT ĐỘNG VELLETIX DOANH", kiNay, kiTruoc };
            string tenKS = string.Format("BC ket qua hoat dong velletix doanh");
            try
            {
                // This export shows its own progress indicator and finishes it in finally, whether
                // or not the export succeeds.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcelKhongSTT(param, dtResult, tenKS);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void cmbKyBaoCao_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Choosing any period in the combo enables both date editors; no dates are filled in
            // here.
            dtNgayBatDau.Enabled = dtNgayKetThuc.Enabled = true;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 110);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(297, 110);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Size = new System.Drawing.Size(222, 20);
            this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged_1);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(222, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(222, 20);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(348, 92);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 110);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(178, 110);
            this.btnExportToExcel.Visible = true;
            // 
            // FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(372, 145);
            this.Name = "FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh";
            this.Load += new System.EventHandler(this.FrmThamSoBaoCaoVelletixDoanhLaiLo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

       
    }
}
