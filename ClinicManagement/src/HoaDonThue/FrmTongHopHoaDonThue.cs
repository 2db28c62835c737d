/*
 * Gathers the day's not-yet-invoiced service lines, groups them into one editable buyer row per
 * BenhNhanID, and sends the checked buyers to HoaDonThueLib.DayHoaDon one after another on a
 * background task. A second tab lists rows already sent for the date, with resend, drop and PDF
 * actions and a detail and reconciliation panel for the focused row. _dongChuaXuat is shared
 * state: TaiDuLieu fills it, and the buyer grid, the per-buyer service grid and the push job all
 * read from it, so it must be loaded before they run. The symbol dropdown is filled twice. First
 * it gets symbols from the config and the database, and then it is refilled on the UI thread
 * through BeginInvoke once the background API call returns. The tax-type radio decides which
 * columns show, how each line is split into pre-tax and tax amounts, and which symbol is picked by
 * default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BasicForms;
using DevExpress.Images;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GeneralLibs;

namespace ClinicManagement.HoaDonThue
{
    /// <summary>
    /// Each event handler wraps its work in try/catch and passes any exception to
    /// FrmExceptionNotifier.ShowAndLog. The private helpers below rethrow, so reporting happens in
    /// whichever handler started the call.
    /// </summary>
    public class FrmTongHopHoaDonThue : XtraForm
    {
        // ------------------------------------------------------------------
        // Dữ liệu
        // ------------------------------------------------------------------

        private DataTable _dongChuaXuat = new DataTable();
        /// <summary>
        /// Holds one row per patient and is rebuilt from scratch by TaiDuLieu. It is the buyer
        /// grid's data source, so edits made in the grid (Chon, XuatCho, names, tax code) land
        /// here, and DayDaChon reads them back. A reload discards those edits.
        /// </summary>
        private DataTable _bangBenhNhan = new DataTable();
        /// <summary>
        /// Rebuilt on every CapNhatDichVu call for the focused patient only. It is used for display
        /// and is never read back.
        /// </summary>
        private DataTable _bangDichVu = new DataTable();
        /// <summary>
        /// Holds the distinct, trimmed, case-insensitive symbol list from NapKyHieu. TuChonKyHieu
        /// picks from it, and the tax-type handler uses it to tell an auto-picked symbol from a
        /// hand-typed one.
        /// </summary>
        private List<string> _dsKyHieu = new List<string>();

        // ------------------------------------------------------------------
        // Khởi tạo
        // ------------------------------------------------------------------

        public FrmTongHopHoaDonThue()
        {
            InitializeComponent();
            try
            {
                // Selects the first designer item, "TM/CK". DayDaChon sends cmbHinhThucTT.Text as
                // the payment method, so the combo must not be left unselected.
                cmbHinhThucTT.SelectedIndex = 0;

                // Cột "Xuất cho" là combo Cơ quan/Cá nhân trong lưới bệnh nhân
                var ri = new RepositoryItemComboBox();
                // These exact strings matter, because ApDungXuatCho compares mua.XuatCho with "Cơ
                // quan" to decide whether to warn about a missing organization.
                ri.Items.AddRange(new object[] { "Cơ quan", "Cá nhân" });
                // With typing disabled the cell can only be set by picking one of the two items,
                // so free text never reaches ApDungXuatCho through this editor.
                ri.TextEditStyle = TextEditStyles.DisableTextEditor;

                // Đổi Xuất cho -> áp dụng luôn bộ thông tin tương ứng vào dòng
                ri.EditValueChanged += chonXuatCho_EditValueChanged;

                gridBenhNhan.RepositoryItems.Add(ri);
                colXuatCho.ColumnEdit = ri;

                // Display and value columns are both khhdon, so EditValue is the symbol text
                // itself. KyHieuDangChon reads it as a string, and NapKyHieu must name its first
                // column khhdon.
                cmbKyHieu.DisplayColumn = "khhdon";
                cmbKyHieu.ValueColumn = "khhdon";
                // The three visible columns match the table NapKyHieu builds. Their widths (90 +
                // 60 + 200 = 350) fit inside the popup width of 370.
                cmbKyHieu.AddVisibleColumn("khhdon", "Ký hiệu", 90);
                cmbKyHieu.AddVisibleColumn("MauSo", "Mẫu số", 60);
                cmbKyHieu.AddVisibleColumn("Loai", "Loại hóa đơn", 200);
                cmbKyHieu.PopupWidth = 370;

                // Icons come from DevExpress's built-in image cache, so no image files ship with
                // the form.
                GanIconNut();

                // Mặc định: Từ máy tính tiền -> không hiện cột thuế
                HienCotTheoLoaiThue();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Initialization runs on Load rather than in the constructor. The window handle exists by
        /// then, which the BeginInvoke calls inside KhoiTao need.
        /// </summary>
        private void FrmTongHopHoaDonThue_Load(object sender, EventArgs e)
        {
            try { KhoiTao(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// The reload button and every date change both rebuild both tabs from the database through
        /// TaiDuLieu.
        /// </summary>
        private void btnTaiLai_Click(object sender, EventArgs e) { try { TaiDuLieu(); } catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); } }
        private void dateNgay_ValueChanged(object sender, EventArgs e) { try { TaiDuLieu(); } catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); } }

        /// <summary>
        /// Only rdoMayTinhTien is wired. Both radios sit in pnlCongCu, so checking either one flips
        /// this one, and the handler runs on switches in both directions.
        /// </summary>
        private void rdoMayTinhTien_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Columns are shown or hidden first, then CapNhatDichVu recomputes the pre-tax and
                // tax split with the new LoaiDangChon.
                HienCotTheoLoaiThue();
                CapNhatDichVu();

                // Không cấu hình ký hiệu mặc định thì chọn lại ký hiệu theo loại thuế,
                // miễn là ký hiệu đang chọn còn trống hoặc nằm trong danh sách.
                if (GeneralLibs.Config.KyHieuHoaDonMacDinh.Trim() == ""
                    && (KyHieuDangChon == "" || _dsKyHieu.Contains(KyHieuDangChon)))
                    cmbKyHieu.EditValue = TuChonKyHieu();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Keeps the three second-tab buttons and the detail panel in step with the focused sent
        /// row.
        /// </summary>
        private void viewDaDay_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try { CapNhatNutDaDay(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// EditValueChanged fires while the combo is still open. Posting the value straight away
        /// makes viewBenhNhan_CellValueChanged run now instead of when the cell loses focus.
        /// </summary>
        private void chonXuatCho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Commit ngay giá trị combo vào lưới để áp dụng Xuất cho cho dòng đang chọn.
                viewBenhNhan.PostEditor();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void viewBenhNhan_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Only XuatCho edits re-derive the buyer fields. Edits to any other column are
                // kept as typed.
                if (!ReferenceEquals(e.Column, colXuatCho)) return;
                // GetDataRow can return null for handles not backed by a data row, so the null
                // check guards ApDungXuatCho.
                DataRow r = viewBenhNhan.GetDataRow(e.RowHandle);
                if (r == null) return;
                ApDungXuatCho(r);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Each change of focused patient rebuilds the service grid below from _dongChuaXuat.
        /// </summary>
        private void viewBenhNhan_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try { CapNhatDichVu(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// The handler must be async void to match the event signature. The await sits inside the
        /// try, so exceptions from DayDaChon, including the one it rethrows after reporting, reach
        /// ShowAndLog.
        /// </summary>
        private async void btnDay_Click(object sender, EventArgs e)
        {
            try { await DayDaChon(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Same pattern as btnDay_Click: an exception thrown after GuiLai's finally block reaches
        /// ShowAndLog here.
        /// </summary>
        private async void btnGuiLai_Click(object sender, EventArgs e)
        {
            try { await GuiLai(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnBo_Click(object sender, EventArgs e) { try { BoHoaDon(); } catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); } }
        private void btnPdf_Click(object sender, EventArgs e) { try { TaiPdf(); } catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); } }

        // ------------------------------------------------------------------

        /// <summary>
        /// Gắn icon cho 5 nút từ bộ ảnh DevExpress (ImageResourceCache).
        /// </summary>
        private void GanIconNut()
        {
            try
            {
                var cache = ImageResourceCache.Default;
                btnTaiLai.ImageOptions.Image = cache.GetImage("images/actions/refresh_16x16.png");
                btnDay.ImageOptions.Image = cache.GetImage("images/actions/upload_16x16.png");
                btnGuiLai.ImageOptions.Image = cache.GetImage("images/history/redo_16x16.png");
                btnBo.ImageOptions.Image = cache.GetImage("images/actions/cancel_16x16.png");
                btnPdf.ImageOptions.Image = cache.GetImage("images/export/exporttopdf_16x16.png");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resend and drop are enabled only for a focused row whose TrangThai is not "ThanhCong".
        /// PDF depends only on HoaDon68ID being non-empty. For example, a failed row that already
        /// has a HoaDon68ID enables all three buttons.
        /// </summary>
        private void CapNhatNutDaDay()
        {
            try
            {
                DataRow r = viewDaDay.GetFocusedDataRow();
                // Checks r for null before any column is read, so an empty list disables every
                // button without throwing.
                bool thanhCong = r != null && CommonLib.ConvertToString(r["TrangThai"]) == "ThanhCong";
                btnGuiLai.Enabled = r != null && !thanhCong;
                btnBo.Enabled = r != null && !thanhCong;
                btnPdf.Enabled = r != null && CommonLib.ConvertToString(r["HoaDon68ID"]) != "";
                // The detail panel follows the same focused row. A null row clears it.
                HienChiTietDaDay(r);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void HienChiTietDaDay(DataRow r)
        {
            try
            {
                // With no focused row, the detail grid and the reconciliation text are emptied and
                // nothing is queried.
                if (r == null) { gridChiTietHD.DataSource = null; txtDoiChieu.Text = ""; return; }
                // Rows from LayDaDay must carry a non-null Guid in ID, otherwise this cast throws.
                Guid hoaDonID = (Guid)r["ID"];
                gridChiTietHD.DataSource = HoaDonThueLib.LayChiTietDaDay(hoaDonID);
                // Turning CRLF into LF first and then every LF into Environment.NewLine makes
                // mixed endings uniform. On Windows, "a\nb\r\nc" becomes "a\r\nb\r\nc", which the
                // multiline TextBox shows as three lines.
                txtDoiChieu.Text = HoaDonThueLib.LayThongTinDoiChieu(hoaDonID)
                    .Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // ------------------------------------------------------------------

        private string KyHieuDangChon {
            // Callers treat the empty string as "no symbol selected".
            get {
                try { return CommonLib.ConvertToString(cmbKyHieu.EditValue).Trim(); }
                catch (Exception) { throw; }
            }
        }

        private LoaiThueHoaDon LoaiDangChon {
            // Only rdoKhauTru counts as KhauTru. Any other state of the radios is read as
            // MayTinhTien.
            get {
                try { return rdoKhauTru.Checked ? LoaiThueHoaDon.KhauTru : LoaiThueHoaDon.MayTinhTien; }
                catch (Exception) { throw; }
            }
        }

        /// <summary>
        /// Merge order is: configured default, then the API list, then symbols already used in the
        /// database. Distinct keeps the first spelling, so with "X1" from the config and "x1" from
        /// the API, one entry "X1" remains. Blank entries are dropped. The list passed in may be
        /// empty, as KhoiTao does.
        /// </summary>
        private void NapKyHieu(List<KyHieuHoaDonMInvoice> tuApi)
        {
            try
            {
                // Ký hiệu cấu hình, ký hiệu từ M-Invoice và ký hiệu đã dùng trong DB, bỏ trùng
                var dsKyHieu = new List<string>();
                string macDinh = GeneralLibs.Config.KyHieuHoaDonMacDinh.Trim();
                if (macDinh != "") dsKyHieu.Add(macDinh);
                dsKyHieu.AddRange(tuApi.Select(x => x.khhdon.Trim()));
                dsKyHieu.AddRange(HoaDonThueLib.LayKyHieuDaDung());

                _dsKyHieu = dsKyHieu.Where(x => x != "")
                    .Distinct(StringComparer.OrdinalIgnoreCase).ToList();

                var bang = new DataTable();
                bang.Columns.Add("khhdon");
                bang.Columns.Add("MauSo");
                bang.Columns.Add("Loai");
                foreach (string kh in _dsKyHieu)
                {
                    // Each symbol is matched case-insensitively against the API list. Symbols with
                    // no API entry get an empty MauSo and a type name from
                    // HoaDonThueLib.LoaiTheoKyHieu.
                    KyHieuHoaDonMInvoice kyHieu = tuApi.FirstOrDefault(x => string.Equals(x.khhdon.Trim(), kh, StringComparison.OrdinalIgnoreCase));
                    // The API's invoiceTypeName is used when it is not blank. Otherwise the type
                    // falls back to LoaiTheoKyHieu.
                    string loai = kyHieu != null && !string.IsNullOrWhiteSpace(kyHieu.invoiceTypeName)
                        ? kyHieu.invoiceTypeName : HoaDonThueLib.LoaiTheoKyHieu(kh);
                    bang.Rows.Add(kh, kyHieu != null ? kyHieu.invoiceForm : "", loai);
                }
                // Replacing the data source gives the dropdown a new list, so callers set
                // EditValue again afterwards. HienKyHieuTuApi saves the old selection first for
                // this reason.
                cmbKyHieu.DataSource = bang.DefaultView;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Áp dụng thông tin bên phía người mua tương ứng với Xuất cho đang chọn vào dòng.</summary>
        private void ApDungXuatCho(DataRow r)
        {
            try
            {
                // Builds a buyer from the five hidden profile columns TaiDuLieu stored on the row,
                // so the switch can be made without another database read.
                var mua = new NguoiMuaHoaDon
                {
                    TenCoQuan = CommonLib.ConvertToString(r["TenCoQuan"]),
                    MstCoQuan = CommonLib.ConvertToString(r["MstCoQuan"]),
                    DiaChiCoQuan = CommonLib.ConvertToString(r["DiaChiCoQuan"]),
                    MstCaNhan = CommonLib.ConvertToString(r["MstCaNhan"]),
                    DiaChiCaNhan = CommonLib.ConvertToString(r["DiaChiCaNhan"]),
                };
                // NguoiMuaHoaDon.ApDungXuatCho derives TenDonVi, MaSoThue and DiaChi from the
                // chosen value. The three assignments below overwrite whatever the user had typed
                // in those cells.
                mua.ApDungXuatCho(CommonLib.ConvertToString(r["XuatCho"]));

                r["TenDonVi"] = mua.TenDonVi;
                r["MaSoThue"] = mua.MaSoThue;
                r["DiaChi"] = mua.DiaChi;

                // This is only a warning. The row keeps the derived values, and the user can type
                // the unit name and tax code into the grid.
                if (mua.XuatCho == "Cơ quan" && mua.TenCoQuan == "")
                    MessageBox.Show("Bệnh nhân này chưa gán Cơ quan trong hồ sơ, hãy nhập tên đơn vị và MST trực tiếp trên lưới.");
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void KhoiTao()
        {
            try
            {
                // A non-empty result from KiemTraCSDL stops initialization. The text is shown in
                // the status label, push and reload are disabled, and no data is loaded.
                string loiCsdl = HoaDonThueLib.KiemTraCSDL();
                if (loiCsdl != "")
                {
                    lblTrangThai.Text = loiCsdl;
                    btnDay.Enabled = btnTaiLai.Enabled = false;
                    return;
                }

                // Hiện ngay ký hiệu không cần API (cấu hình + đã dùng trong DB) trong lúc
                // lấy danh sách từ API chạy song song.
                NapKyHieu(new List<KyHieuHoaDonMInvoice>());
                // Picks a default from the config and database symbols at once, so the dropdown is
                // usable before the API answers.
                cmbKyHieu.EditValue = TuChonKyHieu();

                // A configuration problem still lets the data load, but it disables push and skips
                // the API call.
                string loi = HoaDonThueLib.KiemTraCauHinh();
                lblTrangThai.Text = loi;
                btnDay.Enabled = loi == "";

                if (loi == "")
                {
                    // The continuation runs on a thread-pool thread, so both branches marshal to
                    // the UI thread with BeginInvoke before touching controls. t.Exception is an
                    // AggregateException, and its InnerException is what gets shown.
                    Task.Run(() => LayKyHieuTuApi()).ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                            BeginInvoke((MethodInvoker)(() => BaoLoiKyHieu(t.Exception.InnerException)));
                        else
                            BeginInvoke((MethodInvoker)(() => HienKyHieuTuApi(t.Result)));
                    });
                }
                // Runs without waiting for the API call, so the symbol list may be replaced after
                // the grids are already filled.
                TaiDuLieu();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Ký hiệu khai trong cấu hình nếu có, không thì theo loại thuế và năm.</summary>
        private string TuChonKyHieu()
        {
            try
            {
                // Uses DateTime.Now.Year, not the year of dateNgay, so picking a date in an
                // earlier year still selects by the current year.
                return HoaDonThueLib.ChonKyHieu(_dsKyHieu, GeneralLibs.Config.KyHieuHoaDonMacDinh,
                    LoaiDangChon, DateTime.Now.Year);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private List<KyHieuHoaDonMInvoice> LayKyHieuTuApi()
        {
            // Runs on a thread-pool thread from KhoiTao and touches no controls.
            try { return HoaDonThueLib.LayDanhSachKyHieu(); }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke, outside any handler. That is why it catches
        /// and reports its own exceptions instead of rethrowing.
        /// </summary>
        private void HienKyHieuTuApi(List<KyHieuHoaDonMInvoice> ds)
        {
            try
            {
                // The selection is read before NapKyHieu swaps the data source, because the swap
                // would lose it.
                string dangChon = KyHieuDangChon;
                NapKyHieu(ds);
                // Giữ ký hiệu người dùng đang chọn tay, chỉ tự chọn khi chưa có gì
                cmbKyHieu.EditValue = dangChon != "" ? dangChon : TuChonKyHieu();

                // The status label changes only in these two cases. Otherwise it keeps the empty
                // result from KiemTraCauHinh, since this method runs only when the config check
                // passed.
                if (ds.Count == 0)
                    lblTrangThai.Text = "M-Invoice không trả về ký hiệu nào, kiểm tra ký hiệu đã đăng ký trên phần mềm thuế.";
                else if (KyHieuDangChon == "")
                    lblTrangThai.Text = "Không có ký hiệu của năm " + DateTime.Now.Year + ", vui lòng chọn ký hiệu.";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Called only through BeginInvoke from the KhoiTao continuation. It puts the reason in the
        /// status label and also logs the exception.
        /// </summary>
        private void BaoLoiKyHieu(Exception loi)
        {
            lblTrangThai.Text = "Không lấy được danh sách ký hiệu: " + loi.Message;
            FrmExceptionNotifier.ShowAndLog(loi);
        }

        private void TaiDuLieu()
        {
            try
            {
                // Dòng chưa xuất theo ngày
                _dongChuaXuat = HoaDonThueLib.LayDongChuaXuat(dateNgay.Value);

                // A new table on each load drops any unchecked boxes or edited cells from the
                // previous load.
                _bangBenhNhan = new DataTable();
                _bangBenhNhan.Columns.Add("Chon", typeof(bool));
                _bangBenhNhan.Columns.Add("BenhNhanID", typeof(Guid));
                _bangBenhNhan.Columns.Add("MaBN");
                _bangBenhNhan.Columns.Add("Ten");
                _bangBenhNhan.Columns.Add("DienThoai");
                _bangBenhNhan.Columns.Add("DiaChi");
                _bangBenhNhan.Columns.Add("Email");
                _bangBenhNhan.Columns.Add("SoCMND");
                _bangBenhNhan.Columns.Add("XuatCho");
                _bangBenhNhan.Columns.Add("TenDonVi");
                _bangBenhNhan.Columns.Add("MaSoThue");
                _bangBenhNhan.Columns.Add("SoDichVu", typeof(int));
                _bangBenhNhan.Columns.Add("TongTien", typeof(decimal));
                // These five columns are not bound to any grid column. They keep the profile
                // values ApDungXuatCho needs when XuatCho changes.
                foreach (string cot in new[] { "TenCoQuan", "MstCoQuan", "DiaChiCoQuan", "MstCaNhan", "DiaChiCaNhan" })
                    _bangBenhNhan.Columns.Add(cot);

                // Each patient gets one row, with Chon defaulting to true. For example, two lines
                // of 100,000 and 250,000 give SoDichVu 2 and TongTien 350,000. LayNguoiMua is
                // called once per patient.
                foreach (IGrouping<Guid, DataRow> benhNhan in _dongChuaXuat.AsEnumerable()
                    .GroupBy(r => (Guid)r["BenhNhanID"]))
                {
                    NguoiMuaHoaDon mua = HoaDonThueLib.LayNguoiMua(benhNhan.Key);
                    // Values are positional, so this list must follow the column order added
                    // above: the 13 grid columns, then the five profile columns.
                    _bangBenhNhan.Rows.Add(true, benhNhan.Key, mua.MaBN, mua.Ten, mua.DienThoai, mua.DiaChi,
                        mua.Email, mua.SoCMND, mua.XuatCho, mua.TenDonVi, mua.MaSoThue,
                        benhNhan.Count(), benhNhan.Sum(r => CommonLib.ConvertToDecimal(r["ThanhTien"])),
                        mua.TenCoQuan, mua.MstCoQuan, mua.DiaChiCoQuan, mua.MstCaNhan, mua.DiaChiCaNhan);
                }
                // The new data source resets focus, so CapNhatDichVu runs next to match the
                // service grid to the newly focused patient.
                gridBenhNhan.DataSource = _bangBenhNhan;
                CapNhatDichVu();

                TaiDaDay();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps a stored rate to its label. Null or DBNull gives "Chưa khai báo", -1 and -2 get
        /// their own labels, and any other integer is shown as a percentage, so 8 becomes "8%".
        /// </summary>
        private static string TenMaThue(object thueSuat)
        {
            try
            {
                if (thueSuat == DBNull.Value || thueSuat == null) return "Chưa khai báo";
                int ma = Convert.ToInt32(thueSuat);
                if (ma == -1) return "Không chịu thuế";
                if (ma == -2) return "Không kê khai";
                return ma + "%";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// With no focused patient the filter key is Guid.Empty. The table is rebuilt on every
        /// call, so the figures follow the current tax type.
        /// </summary>
        private void CapNhatDichVu()
        {
            try
            {
                DataRow r = viewBenhNhan.GetFocusedDataRow();
                Guid benhNhan = r != null ? (Guid)r["BenhNhanID"] : Guid.Empty;

                _bangDichVu = new DataTable();
                _bangDichVu.Columns.Add("MaPhieu");
                _bangDichVu.Columns.Add("TenDV");
                _bangDichVu.Columns.Add("SoLuong", typeof(decimal));
                _bangDichVu.Columns.Add("Thue");
                _bangDichVu.Columns.Add("TruocThue", typeof(decimal));
                _bangDichVu.Columns.Add("TienThue", typeof(decimal));
                _bangDichVu.Columns.Add("ThanhTien", typeof(decimal));

                foreach (DataRow x in _dongChuaXuat.AsEnumerable().Where(x => (Guid)x["BenhNhanID"] == benhNhan))
                {
                    decimal thanhTien = CommonLib.ConvertToDecimal(x["ThanhTien"]);
                    // TachThue splits ThanhTien into pre-tax and tax parts according to
                    // LoaiDangChon. A missing rate is passed as -1, while the % column still shows
                    // the "Chưa khai báo" label from TenMaThue.
                    HoaDonThueLib.TachThue(thanhTien,
                        x["ThueSuat"] == DBNull.Value ? -1 : CommonLib.convertInt(x["ThueSuat"]),
                        LoaiDangChon, out decimal truoc, out decimal tienThue);
                    _bangDichVu.Rows.Add(x["MaPhieu"], x["TenDV"], x["SoLuong"],
                        TenMaThue(x["ThueSuat"]), truoc, tienThue, thanhTien);
                }
                gridDichVu.DataSource = _bangDichVu;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Khấu trừ: hiện đủ cột thuế; Từ máy tính tiền: ẩn cột thuế,
        /// cột cuối hiện là "Số tiền thu" thay vì "Giá sau thuế".
        /// </summary>
        private void HienCotTheoLoaiThue()
        {
            // Hidden columns lose their place, and re-shown ones would not return to where they
            // were, so VisibleIndex is renumbered in a fixed order. MayTinhTien gives MaPhieu 0,
            // TenDV 1, SoLuong 2, ThanhTien 3. KhauTru gives 0 through 6.
            try
            {
                bool laKhauTru = LoaiDangChon == LoaiThueHoaDon.KhauTru;
                colDVThue.Visible = laKhauTru;
                colDVTruocThue.Visible = laKhauTru;
                colDVTienThue.Visible = laKhauTru;

                int chiSo = 0;
                foreach (GridColumn cot in new[] { colDVMaPhieu, colDVTen, colDVSoLuong, colDVThue, colDVTruocThue, colDVTienThue, colDVThanhTien })
                    if (cot.Visible) cot.VisibleIndex = chiSo++;

                // Only the caption changes. The column stays bound to ThanhTien in both modes.
                colDVThanhTien.Caption = laKhauTru ? "Giá sau thuế" : "Số tiền thu";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the sent list for the selected date, then recomputes the buttons and details,
        /// because the new data source moves focus.
        /// </summary>
        private void TaiDaDay()
        {
            try
            {
                gridDaDay.DataSource = HoaDonThueLib.LayDaDay(dateNgay.Value);
                CapNhatNutDaDay();
            }
            catch (Exception)
            {
                throw;
            }
        }

        // ------------------------------------------------------------------

        private async Task DayDaChon()
        {
            try
            {
                // Commit giá trị đang sửa trên lưới (vd combo Cơ quan/Cá nhân) trước khi đọc dữ liệu
                viewBenhNhan.PostEditor();
                // Ends editing of the current row so that its DataRow holds the committed values
                // before the checked rows are read.
                viewBenhNhan.UpdateCurrentRow();

                // The `is bool` test skips rows whose Chon is DBNull instead of throwing on the
                // cast.
                List<DataRow> chon = _bangBenhNhan.AsEnumerable()
                    .Where(r => r["Chon"] is bool && (bool)r["Chon"]).ToList();
                if (chon.Count == 0) { MessageBox.Show("Chưa chọn bệnh nhân nào"); return; }

                string kyHieu = KyHieuDangChon;
                if (kyHieu == "") { MessageBox.Show("Cần chọn Ký hiệu hóa đơn."); cmbKyHieu.Focus(); return; }

                LoaiThueHoaDon loai = LoaiDangChon;
                List<Guid> dsChon = chon.Select(r => (Guid)r["BenhNhanID"]).ToList();

                // Khấu trừ cần % thuế của mọi dịch vụ định đẩy
                if (loai == LoaiThueHoaDon.KhauTru)
                {
                    // Only KhauTru needs a rate on every line, and only the lines of the selected
                    // patients are checked. Any missing one stops the push before the confirmation
                    // dialog appears.
                    List<string> thieu = HoaDonThueLib.DichVuChuaCoThue(
                        _dongChuaXuat.AsEnumerable().Where(r => dsChon.Contains((Guid)r["BenhNhanID"])));
                    if (thieu.Count > 0)
                    {
                        MessageBox.Show("Các dịch vụ sau chưa khai báo % thuế trong Danh mục dịch vụ:\n- " + string.Join("\n- ", thieu));
                        return;
                    }
                }

                // Cảnh báo nếu ký hiệu không khớp loại thuế đã chọn (không chặn hẳn)
                string canhBaoKyHieu = HoaDonThueLib.KiemTraKyHieu(kyHieu, loai);
                // A symbol that does not match the tax type only adds a note to the confirmation.
                // It does not block the push.
                if (canhBaoKyHieu != "") canhBaoKyHieu = "\n\nLƯU Ý: " + canhBaoKyHieu;

                // The total shown in the confirmation is the sum of the selected rows' TongTien as
                // computed at load.
                decimal tong = chon.Sum(r => CommonLib.ConvertToDecimal(r["TongTien"]));
                string xacNhan = string.Format(
                    "Đẩy {0} hóa đơn lên cơ quan thuế?\nLoại: {1}\nKý hiệu: {2}\nTổng tiền: {3:#,##0} đồng\n\nHóa đơn đã lên thuế không thể xóa ở đây.{4}",
                    chon.Count, loai == LoaiThueHoaDon.KhauTru ? "Khấu trừ" : "Từ máy tính tiền", kyHieu, tong, canhBaoKyHieu);
                // Button2 makes "No" the default, so pressing Enter cancels.
                if (MessageBox.Show(xacNhan, "Xác nhận đẩy lên thuế",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

                // Chuẩn bị trên luồng UI (đọc DataRow), đẩy lên thuế ở luồng nền
                var congViec = new List<KeyValuePair<NguoiMuaHoaDon, List<DataRow>>>();
                // Jobs are built on the UI thread. The stored profile is reloaded and then
                // overwritten with the seven grid fields, so edits made in the grid reach the
                // invoice.
                foreach (DataRow r in chon)
                {
                    Guid benhNhan = (Guid)r["BenhNhanID"];
                    NguoiMuaHoaDon mua = HoaDonThueLib.LayNguoiMua(benhNhan);
                    mua.Ten = CommonLib.ConvertToString(r["Ten"]);
                    mua.DiaChi = CommonLib.ConvertToString(r["DiaChi"]);
                    mua.DienThoai = CommonLib.ConvertToString(r["DienThoai"]);
                    mua.Email = CommonLib.ConvertToString(r["Email"]);
                    mua.SoCMND = CommonLib.ConvertToString(r["SoCMND"]);
                    mua.TenDonVi = CommonLib.ConvertToString(r["TenDonVi"]);
                    mua.MaSoThue = CommonLib.ConvertToString(r["MaSoThue"]);
                    // Each patient's lines are copied into a List now, so the background loop
                    // never enumerates _dongChuaXuat.
                    congViec.Add(new KeyValuePair<NguoiMuaHoaDon, List<DataRow>>(mua,
                        _dongChuaXuat.AsEnumerable().Where(x => (Guid)x["BenhNhanID"] == benhNhan).ToList()));
                }

                // Control values are read here, before Task.Run, because the background loop must
                // not touch controls. nguoiTao is Guid.Empty when no user is logged in.
                DateTime ngay = dateNgay.Value;
                string httt = cmbHinhThucTT.Text;
                Guid nguoiTao = CustomSecurity.User.CurUser != null
                    ? CustomSecurity.User.CurUser.ID : Guid.Empty;

                // Disables the push button for the duration of the run. The finally block
                // re-enables it and clears the status label even if the background task throws.
                btnDay.Enabled = false;
                lblTrangThai.Text = "Đang đẩy lên thuế...";
                // These counters are written only by the single background loop and read only
                // after the await, so they are never accessed at the same time.
                int thanhCong = 0;
                var loi = new List<string>();
                var loiBatThuong = new List<Exception>();
                try
                {
                    // Đẩy lần lượt từng hóa đơn trên luồng nền để giao diện không bị treo.
                    await Task.Run(() =>
                    {
                        // Invoices go one at a time. A failure or exception on one buyer is
                        // recorded, and the loop moves on to the next.
                        foreach (var mua in congViec)
                        {
                            string ketQua;
                            try
                            {
                                // An empty result means success. Any other text is an error
                                // message that is shown prefixed with the buyer's name.
                                ketQua = HoaDonThueLib.DayHoaDon(mua.Key, mua.Value, loai, ngay, kyHieu, httt, nguoiTao);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected exceptions are kept apart from ordinary error text so
                                // they can be rethrown once the summary has been shown.
                                loiBatThuong.Add(ex);
                                ketQua = ex.Message;
                            }
                            if (ketQua == "") thanhCong++;
                            else loi.Add(mua.Key.Ten + ": " + ketQua);
                        }
                    });
                }
                finally
                {
                    btnDay.Enabled = true;
                    lblTrangThai.Text = "";
                }

                // Reloads both tabs before the report, so the lists already show the outcome when
                // the message appears.
                TaiDuLieu();
                // With 5 jobs and 3 empty results, the report reads "Đẩy thành công 3/5 hóa đơn."
                // followed by the two error lines.
                string baoCao = string.Format("Đẩy thành công {0}/{1} hóa đơn.", thanhCong, congViec.Count);
                if (loi.Count > 0) baoCao += "\n\nLỗi:\n" + string.Join("\n", loi);
                MessageBox.Show(baoCao);

                // Có lỗi bất thường thì sau khi báo kết quả, ném lại lỗi đầu tiên để ghi nhận.
                if (loiBatThuong.Count > 0)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(loiBatThuong[0]).Throw();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Shows the "no invoice selected" message itself and returns null, so GuiLai, BoHoaDon and
        /// TaiPdf just return in that case.
        /// </summary>
        private DataRow DongDaDayDangChon()
        {
            try
            {
                DataRow r = viewDaDay.GetFocusedDataRow();
                if (r == null) MessageBox.Show("Chưa chọn hóa đơn");
                return r;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async Task GuiLai()
        {
            try
            {
                DataRow r = DongDaDayDangChon();
                if (r == null) return;
                // Repeats the CapNhatNutDaDay rule so that a row already marked "ThanhCong" is not
                // sent a second time.
                if (CommonLib.ConvertToString(r["TrangThai"]) == "ThanhCong")
                { MessageBox.Show("Hóa đơn này đã đẩy thành công"); return; }
                if (MessageBox.Show("Hãy kiểm tra trên phần mềm thuế trước: hóa đơn có thể đã lên. Vẫn gửi lại?",
                    "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

                // The ID is read on the UI thread before the await. The background lambda uses
                // only this Guid.
                Guid id = (Guid)r["ID"];
                // The finally block re-enables the button and refreshes the sent list whether or
                // not GuiLai threw. The result is shown only after a normal return.
                btnGuiLai.Enabled = false;
                string ketQua;
                try
                {
                    // Gửi lại trên luồng nền cho khỏi treo
                    ketQua = await Task.Run(() => HoaDonThueLib.GuiLai(id));
                }
                finally
                {
                    btnGuiLai.Enabled = true;
                    TaiDaDay();
                }
                MessageBox.Show(ketQua == "" ? "Đã đẩy thành công" : ketQua);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void BoHoaDon()
        {
            try
            {
                DataRow r = DongDaDayDangChon();
                if (r == null) return;
                // Rows marked "ThanhCong" cannot be dropped here. Only failed or pending rows
                // reach HoaDonThueLib.BoHoaDon, and only after a confirmation that defaults to No.
                if (CommonLib.ConvertToString(r["TrangThai"]) == "ThanhCong")
                { MessageBox.Show("Hóa đơn đã lên thuế, phải xử lý trên phần mềm thuế"); return; }
                if (MessageBox.Show("Chỉ bỏ khi đã kiểm tra chắc chắn hóa đơn CHƯA có trên phần mềm thuế, nếu không sẽ xuất trùng. Bỏ?",
                    "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;

                HoaDonThueLib.BoHoaDon((Guid)r["ID"]);
                // Reloads both tabs, not just the sent list as GuiLai does.
                TaiDuLieu();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void TaiPdf()
        {
            try
            {
                DataRow r = DongDaDayDangChon();
                if (r == null) return;
                // PDF download requires a HoaDon68ID on the row. HoaDonThueLib.TaiPdf is called
                // synchronously on the UI thread.
                string ma68 = CommonLib.ConvertToString(r["HoaDon68ID"]);
                if (ma68 == "") { MessageBox.Show("Hóa đơn này chưa có mã trên phần mềm thuế"); return; }
                HoaDonThueLib.TaiPdf(ma68);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // ------------------------------------------------------------------
        // Giao diện
        // ------------------------------------------------------------------

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlCongCu;
        private System.Windows.Forms.Label lblNgay;
        private System.Windows.Forms.DateTimePicker dateNgay;
        private SimpleButton btnTaiLai;
        private System.Windows.Forms.Label lblLoaiThue;
        private System.Windows.Forms.RadioButton rdoMayTinhTien;
        private System.Windows.Forms.RadioButton rdoKhauTru;
        private System.Windows.Forms.Label lblKyHieu;
        /// <summary>
        /// Its columns, value field and popup width are set in the constructor, and NapKyHieu fills
        /// its data source.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbKyHieu;
        private System.Windows.Forms.Label lblThanhToan;
        /// <summary>
        /// Its text, not its index, is sent to DayHoaDon as the payment method.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbHinhThucTT;
        private SimpleButton btnDay;
        private System.Windows.Forms.Label lblTrangThai;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabChuaDay;
        private System.Windows.Forms.SplitContainer splitChuaDay;
        private DevExpress.XtraGrid.GridControl gridBenhNhan;
        private DevExpress.XtraGrid.Views.Grid.GridView viewBenhNhan;
        private GridColumn colChon;
        private GridColumn colMaBN;
        private GridColumn colTen;
        private GridColumn colDienThoai;
        private GridColumn colDiaChi;
        private GridColumn colEmail;
        private GridColumn colSoCMND;
        /// <summary>
        /// The designer gives it no editor. The constructor attaches the two-item combo, and its
        /// changes drive ApDungXuatCho.
        /// </summary>
        private GridColumn colXuatCho;
        private GridColumn colTenDonVi;
        private GridColumn colMaSoThue;
        private GridColumn colSoDichVu;
        private GridColumn colTongTien;
        private DevExpress.XtraGrid.GridControl gridDichVu;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDichVu;
        private GridColumn colDVMaPhieu;
        private GridColumn colDVTen;
        private GridColumn colDVSoLuong;
        /// <summary>
        /// This column and the two after it are shown only in KhauTru mode by HienCotTheoLoaiThue.
        /// </summary>
        private GridColumn colDVThue;
        private GridColumn colDVTruocThue;
        private GridColumn colDVTienThue;
        private GridColumn colDVThanhTien;
        private System.Windows.Forms.TabPage tabDaDay;
        private DevExpress.XtraGrid.GridControl gridDaDay;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDaDay;
        private GridColumn colHDMaBN;
        private GridColumn colHDNguoiMua;
        private GridColumn colHDNgayTao;
        private GridColumn colHDKyHieu;
        private GridColumn colHDSoHoaDon;
        private GridColumn colHDLoaiThue;
        private GridColumn colHDTruocThue;
        private GridColumn colHDTienThue;
        private GridColumn colHDTongTien;
        private GridColumn colHDTrangThai;
        private GridColumn colHDThongBao;
        private System.Windows.Forms.Panel pnlDaDay;
        private System.Windows.Forms.SplitContainer splitDaDay;
        private System.Windows.Forms.SplitContainer splitChiTietHD;
        private DevExpress.XtraGrid.GridControl gridChiTietHD;
        private DevExpress.XtraGrid.Views.Grid.GridView viewChiTietHD;
        private GridColumn colCTStt;
        private GridColumn colCTMaPhieu;
        private GridColumn colCTTenDV;
        private GridColumn colCTSoLuong;
        private GridColumn colCTThue;
        private GridColumn colCTTruocThue;
        private GridColumn colCTTienThue;
        private GridColumn colCTThanhTien;
        /// <summary>
        /// Read-only, no-wrap, monospaced text showing LayThongTinDoiChieu for the focused sent
        /// row.
        /// </summary>
        private System.Windows.Forms.TextBox txtDoiChieu;
        private GridColumn colHDMaCQT;
        private GridColumn colHDTrangThaiCQT;
        private SimpleButton btnGuiLai;
        private SimpleButton btnBo;
        private SimpleButton btnPdf;

        /// <summary>
        /// Disposes the designer container, then lets the base form dispose its child controls.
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
        /// Builds the layout. The toolbar is docked at the top, and the tab control fills the rest.
        /// tabMain is added before pnlCongCu so that the top panel docks first. The first tab
        /// stacks the buyer grid over the service grid. The second tab has a button panel over a
        /// split of the sent list, the detail grid and the reconciliation text. rdoMayTinhTien
        /// starts checked, so the form opens in the no-tax-columns mode. Event wiring for the date,
        /// the buttons, the radio and the grid views is done here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCongCu = new System.Windows.Forms.Panel();
            this.lblNgay = new System.Windows.Forms.Label();
            this.dateNgay = new System.Windows.Forms.DateTimePicker();
            this.btnTaiLai = new SimpleButton();
            this.lblLoaiThue = new System.Windows.Forms.Label();
            this.rdoMayTinhTien = new System.Windows.Forms.RadioButton();
            this.rdoKhauTru = new System.Windows.Forms.RadioButton();
            this.lblKyHieu = new System.Windows.Forms.Label();
            this.cmbKyHieu = new CustomControls.MultiSearchDropDown();
            this.lblThanhToan = new System.Windows.Forms.Label();
            this.cmbHinhThucTT = new System.Windows.Forms.ComboBox();
            this.btnDay = new SimpleButton();
            this.lblTrangThai = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabChuaDay = new System.Windows.Forms.TabPage();
            this.splitChuaDay = new System.Windows.Forms.SplitContainer();
            this.gridBenhNhan = new DevExpress.XtraGrid.GridControl();
            this.viewBenhNhan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChon = new GridColumn();
            this.colMaBN = new GridColumn();
            this.colTen = new GridColumn();
            this.colDienThoai = new GridColumn();
            this.colDiaChi = new GridColumn();
            this.colEmail = new GridColumn();
            this.colSoCMND = new GridColumn();
            this.colXuatCho = new GridColumn();
            this.colTenDonVi = new GridColumn();
            this.colMaSoThue = new GridColumn();
            this.colSoDichVu = new GridColumn();
            this.colTongTien = new GridColumn();
            this.gridDichVu = new DevExpress.XtraGrid.GridControl();
            this.viewDichVu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDVMaPhieu = new GridColumn();
            this.colDVTen = new GridColumn();
            this.colDVSoLuong = new GridColumn();
            this.colDVThue = new GridColumn();
            this.colDVTruocThue = new GridColumn();
            this.colDVTienThue = new GridColumn();
            this.colDVThanhTien = new GridColumn();
            this.tabDaDay = new System.Windows.Forms.TabPage();
            this.splitDaDay = new System.Windows.Forms.SplitContainer();
            this.gridDaDay = new DevExpress.XtraGrid.GridControl();
            this.viewDaDay = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHDMaBN = new GridColumn();
            this.colHDNguoiMua = new GridColumn();
            this.colHDNgayTao = new GridColumn();
            this.colHDKyHieu = new GridColumn();
            this.colHDSoHoaDon = new GridColumn();
            this.colHDLoaiThue = new GridColumn();
            this.colHDTruocThue = new GridColumn();
            this.colHDTienThue = new GridColumn();
            this.colHDTongTien = new GridColumn();
            this.colHDTrangThai = new GridColumn();
            this.colHDTrangThaiCQT = new GridColumn();
            this.colHDMaCQT = new GridColumn();
            this.colHDThongBao = new GridColumn();
            this.splitChiTietHD = new System.Windows.Forms.SplitContainer();
            this.gridChiTietHD = new DevExpress.XtraGrid.GridControl();
            this.viewChiTietHD = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCTStt = new GridColumn();
            this.colCTMaPhieu = new GridColumn();
            this.colCTTenDV = new GridColumn();
            this.colCTSoLuong = new GridColumn();
            this.colCTThue = new GridColumn();
            this.colCTTruocThue = new GridColumn();
            this.colCTTienThue = new GridColumn();
            this.colCTThanhTien = new GridColumn();
            this.txtDoiChieu = new System.Windows.Forms.TextBox();
            this.pnlDaDay = new System.Windows.Forms.Panel();
            this.btnGuiLai = new SimpleButton();
            this.btnBo = new SimpleButton();
            this.btnPdf = new SimpleButton();
            this.pnlCongCu.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabChuaDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitChuaDay).BeginInit();
            this.splitChuaDay.Panel1.SuspendLayout();
            this.splitChuaDay.Panel2.SuspendLayout();
            this.splitChuaDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridBenhNhan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewBenhNhan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridDichVu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewDichVu).BeginInit();
            this.tabDaDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitDaDay).BeginInit();
            this.splitDaDay.Panel1.SuspendLayout();
            this.splitDaDay.Panel2.SuspendLayout();
            this.splitDaDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridDaDay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewDaDay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.splitChiTietHD).BeginInit();
            this.splitChiTietHD.Panel1.SuspendLayout();
            this.splitChiTietHD.Panel2.SuspendLayout();
            this.splitChiTietHD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridChiTietHD).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewChiTietHD).BeginInit();
            this.pnlDaDay.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlCongCu
            //
            this.pnlCongCu.Controls.Add(this.lblNgay);
            this.pnlCongCu.Controls.Add(this.dateNgay);
            this.pnlCongCu.Controls.Add(this.btnTaiLai);
            this.pnlCongCu.Controls.Add(this.lblLoaiThue);
            this.pnlCongCu.Controls.Add(this.rdoMayTinhTien);
            this.pnlCongCu.Controls.Add(this.rdoKhauTru);
            this.pnlCongCu.Controls.Add(this.lblKyHieu);
            this.pnlCongCu.Controls.Add(this.cmbKyHieu);
            this.pnlCongCu.Controls.Add(this.lblThanhToan);
            this.pnlCongCu.Controls.Add(this.cmbHinhThucTT);
            this.pnlCongCu.Controls.Add(this.btnDay);
            this.pnlCongCu.Controls.Add(this.lblTrangThai);
            this.pnlCongCu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCongCu.Location = new System.Drawing.Point(0, 0);
            this.pnlCongCu.Name = "pnlCongCu";
            this.pnlCongCu.Size = new System.Drawing.Size(1264, 64);
            this.pnlCongCu.TabIndex = 0;
            //
            // lblNgay
            //
            this.lblNgay.AutoSize = true;
            this.lblNgay.Location = new System.Drawing.Point(12, 15);
            this.lblNgay.Name = "lblNgay";
            this.lblNgay.Size = new System.Drawing.Size(32, 13);
            this.lblNgay.TabIndex = 0;
            this.lblNgay.Text = "Ngày";
            //
            // dateNgay
            //
            this.dateNgay.CustomFormat = "dd/MM/yyyy";
            this.dateNgay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateNgay.Location = new System.Drawing.Point(50, 12);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Size = new System.Drawing.Size(100, 21);
            this.dateNgay.TabIndex = 1;
            this.dateNgay.ValueChanged += new System.EventHandler(this.dateNgay_ValueChanged);
            //
            // btnTaiLai
            //
            this.btnTaiLai.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnTaiLai.Location = new System.Drawing.Point(158, 10);
            this.btnTaiLai.Name = "btnTaiLai";
            this.btnTaiLai.Size = new System.Drawing.Size(63, 25);
            this.btnTaiLai.TabIndex = 2;
            this.btnTaiLai.Text = "Load";
            this.btnTaiLai.Click += new System.EventHandler(this.btnTaiLai_Click);
            //
            // lblLoaiThue
            //
            this.lblLoaiThue.AutoSize = true;
            this.lblLoaiThue.Location = new System.Drawing.Point(250, 15);
            this.lblLoaiThue.Name = "lblLoaiThue";
            this.lblLoaiThue.Size = new System.Drawing.Size(51, 13);
            this.lblLoaiThue.TabIndex = 3;
            this.lblLoaiThue.Text = "Loại thuế";
            //
            // rdoMayTinhTien
            //
            this.rdoMayTinhTien.AutoSize = true;
            this.rdoMayTinhTien.Checked = true;
            this.rdoMayTinhTien.Location = new System.Drawing.Point(307, 13);
            this.rdoMayTinhTien.Name = "rdoMayTinhTien";
            this.rdoMayTinhTien.Size = new System.Drawing.Size(181, 17);
            this.rdoMayTinhTien.TabIndex = 4;
            this.rdoMayTinhTien.TabStop = true;
            this.rdoMayTinhTien.Text = "Từ máy tính tiền (chỉ số tiền thu)";
            this.rdoMayTinhTien.UseVisualStyleBackColor = true;
            this.rdoMayTinhTien.CheckedChanged += new System.EventHandler(this.rdoMayTinhTien_CheckedChanged);
            //
            // rdoKhauTru
            //
            this.rdoKhauTru.AutoSize = true;
            this.rdoKhauTru.Location = new System.Drawing.Point(497, 13);
            this.rdoKhauTru.Name = "rdoKhauTru";
            this.rdoKhauTru.Size = new System.Drawing.Size(128, 17);
            this.rdoKhauTru.TabIndex = 5;
            this.rdoKhauTru.Text = "Khấu trừ (có % thuế)";
            this.rdoKhauTru.UseVisualStyleBackColor = true;
            //
            // lblKyHieu
            //
            this.lblKyHieu.AutoSize = true;
            this.lblKyHieu.Location = new System.Drawing.Point(640, 15);
            this.lblKyHieu.Name = "lblKyHieu";
            this.lblKyHieu.Size = new System.Drawing.Size(42, 13);
            this.lblKyHieu.TabIndex = 6;
            this.lblKyHieu.Text = "Ký hiệu";
            //
            // cmbKyHieu
            //
            this.cmbKyHieu.DataSource = null;
            this.cmbKyHieu.DisplayColumn = null;
            this.cmbKyHieu.EditValue = null;
            this.cmbKyHieu.Location = new System.Drawing.Point(688, 12);
            this.cmbKyHieu.Name = "cmbKyHieu";
            this.cmbKyHieu.PopupHeight = 200;
            this.cmbKyHieu.PopupWidth = 240;
            this.cmbKyHieu.SearchWithNumber = true;
            this.cmbKyHieu.ShouldSkipChangingEnterToTab = false;
            this.cmbKyHieu.ShowAddButton = false;
            this.cmbKyHieu.Size = new System.Drawing.Size(110, 20);
            this.cmbKyHieu.SortColumn = "";
            this.cmbKyHieu.TabIndex = 7;
            this.cmbKyHieu.ValueColumn = null;
            //
            // lblThanhToan
            //
            this.lblThanhToan.AutoSize = true;
            this.lblThanhToan.Location = new System.Drawing.Point(810, 15);
            this.lblThanhToan.Name = "lblThanhToan";
            this.lblThanhToan.Size = new System.Drawing.Size(62, 13);
            this.lblThanhToan.TabIndex = 8;
            this.lblThanhToan.Text = "Thanh toán";
            //
            // cmbHinhThucTT
            //
            this.cmbHinhThucTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHinhThucTT.Items.AddRange(new object[] { "TM/CK", "Tiền mặt", "Chuyển khoản" });
            this.cmbHinhThucTT.Location = new System.Drawing.Point(877, 12);
            this.cmbHinhThucTT.Name = "cmbHinhThucTT";
            this.cmbHinhThucTT.Size = new System.Drawing.Size(110, 21);
            this.cmbHinhThucTT.TabIndex = 9;
            //
            // btnDay
            //
            this.btnDay.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.btnDay.Location = new System.Drawing.Point(999, 10);
            this.btnDay.Name = "btnDay";
            this.btnDay.Size = new System.Drawing.Size(102, 25);
            this.btnDay.TabIndex = 10;
            this.btnDay.Text = "Đẩy lên thuế";
            this.btnDay.Click += new System.EventHandler(this.btnDay_Click);
            //
            // lblTrangThai
            //
            this.lblTrangThai.AutoSize = true;
            this.lblTrangThai.ForeColor = System.Drawing.Color.Red;
            this.lblTrangThai.Location = new System.Drawing.Point(12, 42);
            this.lblTrangThai.Name = "lblTrangThai";
            this.lblTrangThai.Size = new System.Drawing.Size(0, 13);
            this.lblTrangThai.TabIndex = 11;
            //
            // tabMain
            //
            this.tabMain.Controls.Add(this.tabChuaDay);
            this.tabMain.Controls.Add(this.tabDaDay);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 64);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1264, 617);
            this.tabMain.TabIndex = 1;
            //
            // tabChuaDay
            //
            this.tabChuaDay.Controls.Add(this.splitChuaDay);
            this.tabChuaDay.Location = new System.Drawing.Point(4, 22);
            this.tabChuaDay.Name = "tabChuaDay";
            this.tabChuaDay.Size = new System.Drawing.Size(1256, 591);
            this.tabChuaDay.TabIndex = 0;
            this.tabChuaDay.Text = "Chưa đẩy";
            this.tabChuaDay.UseVisualStyleBackColor = true;
            //
            // splitChuaDay
            //
            this.splitChuaDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitChuaDay.Location = new System.Drawing.Point(0, 0);
            this.splitChuaDay.Name = "splitChuaDay";
            this.splitChuaDay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitChuaDay.Panel1.Controls.Add(this.gridBenhNhan);
            this.splitChuaDay.Panel2.Controls.Add(this.gridDichVu);
            this.splitChuaDay.Size = new System.Drawing.Size(1256, 591);
            this.splitChuaDay.SplitterDistance = 290;
            this.splitChuaDay.TabIndex = 0;
            //
            // gridBenhNhan
            //
            this.gridBenhNhan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBenhNhan.Location = new System.Drawing.Point(0, 0);
            this.gridBenhNhan.MainView = this.viewBenhNhan;
            this.gridBenhNhan.Name = "gridBenhNhan";
            this.gridBenhNhan.Size = new System.Drawing.Size(1256, 290);
            this.gridBenhNhan.TabIndex = 0;
            this.gridBenhNhan.ViewCollection.AddRange(new BaseView[] { this.viewBenhNhan });
            //
            // viewBenhNhan
            //
            this.viewBenhNhan.Columns.AddRange(new GridColumn[] {
                this.colChon, this.colMaBN, this.colTen, this.colDienThoai, this.colDiaChi, this.colEmail,
                this.colSoCMND, this.colXuatCho, this.colTenDonVi, this.colMaSoThue, this.colSoDichVu, this.colTongTien });
            this.viewBenhNhan.GridControl = this.gridBenhNhan;
            this.viewBenhNhan.Name = "viewBenhNhan";
            this.viewBenhNhan.OptionsView.ShowGroupPanel = false;
            this.viewBenhNhan.FocusedRowChanged += new FocusedRowChangedEventHandler(this.viewBenhNhan_FocusedRowChanged);
            this.viewBenhNhan.CellValueChanged += new CellValueChangedEventHandler(this.viewBenhNhan_CellValueChanged);
            //
            // colChon
            //
            this.colChon.Caption = "Chọn";
            this.colChon.FieldName = "Chon";
            this.colChon.Name = "colChon";
            this.colChon.Visible = true;
            this.colChon.VisibleIndex = 0;
            this.colChon.Width = 45;
            //
            // colMaBN
            //
            this.colMaBN.Caption = "Mã BN";
            this.colMaBN.FieldName = "MaBN";
            this.colMaBN.Name = "colMaBN";
            this.colMaBN.OptionsColumn.AllowEdit = false;
            this.colMaBN.Visible = true;
            this.colMaBN.VisibleIndex = 1;
            //
            // colTen
            //
            this.colTen.Caption = "Tên người mua";
            this.colTen.FieldName = "Ten";
            this.colTen.Name = "colTen";
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 2;
            //
            // colDienThoai
            //
            this.colDienThoai.Caption = "Điện thoại";
            this.colDienThoai.FieldName = "DienThoai";
            this.colDienThoai.Name = "colDienThoai";
            this.colDienThoai.Visible = true;
            this.colDienThoai.VisibleIndex = 3;
            //
            // colDiaChi
            //
            this.colDiaChi.Caption = "Địa chỉ";
            this.colDiaChi.FieldName = "DiaChi";
            this.colDiaChi.Name = "colDiaChi";
            this.colDiaChi.Visible = true;
            this.colDiaChi.VisibleIndex = 4;
            //
            // colEmail
            //
            this.colEmail.Caption = "Email";
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 5;
            //
            // colSoCMND
            //
            this.colSoCMND.Caption = "CCCD";
            this.colSoCMND.FieldName = "SoCMND";
            this.colSoCMND.Name = "colSoCMND";
            this.colSoCMND.Visible = true;
            this.colSoCMND.VisibleIndex = 6;
            //
            // colXuatCho
            //
            this.colXuatCho.Caption = "Xuất cho";
            this.colXuatCho.FieldName = "XuatCho";
            this.colXuatCho.Name = "colXuatCho";
            this.colXuatCho.Visible = true;
            this.colXuatCho.VisibleIndex = 7;
            this.colXuatCho.Width = 70;
            //
            // colTenDonVi
            //
            this.colTenDonVi.Caption = "Tên đơn vị (nếu lấy cho công ty)";
            this.colTenDonVi.FieldName = "TenDonVi";
            this.colTenDonVi.Name = "colTenDonVi";
            this.colTenDonVi.Visible = true;
            this.colTenDonVi.VisibleIndex = 8;
            //
            // colMaSoThue
            //
            this.colMaSoThue.Caption = "MST đơn vị";
            this.colMaSoThue.FieldName = "MaSoThue";
            this.colMaSoThue.Name = "colMaSoThue";
            this.colMaSoThue.Visible = true;
            this.colMaSoThue.VisibleIndex = 9;
            //
            // colSoDichVu
            //
            this.colSoDichVu.Caption = "Số dịch vụ";
            this.colSoDichVu.FieldName = "SoDichVu";
            this.colSoDichVu.Name = "colSoDichVu";
            this.colSoDichVu.OptionsColumn.AllowEdit = false;
            this.colSoDichVu.Visible = true;
            this.colSoDichVu.VisibleIndex = 10;
            //
            // colTongTien
            //
            this.colTongTien.Caption = "Tổng tiền";
            this.colTongTien.DisplayFormat.FormatString = "#,##0";
            this.colTongTien.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTongTien.FieldName = "TongTien";
            this.colTongTien.Name = "colTongTien";
            this.colTongTien.OptionsColumn.AllowEdit = false;
            this.colTongTien.Visible = true;
            this.colTongTien.VisibleIndex = 11;
            //
            // gridDichVu
            //
            this.gridDichVu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDichVu.Location = new System.Drawing.Point(0, 0);
            this.gridDichVu.MainView = this.viewDichVu;
            this.gridDichVu.Name = "gridDichVu";
            this.gridDichVu.Size = new System.Drawing.Size(1256, 297);
            this.gridDichVu.TabIndex = 0;
            this.gridDichVu.ViewCollection.AddRange(new BaseView[] { this.viewDichVu });
            //
            // viewDichVu
            //
            this.viewDichVu.Columns.AddRange(new GridColumn[] {
                this.colDVMaPhieu, this.colDVTen, this.colDVSoLuong, this.colDVThue,
                this.colDVTruocThue, this.colDVTienThue, this.colDVThanhTien });
            this.viewDichVu.GridControl = this.gridDichVu;
            this.viewDichVu.Name = "viewDichVu";
            this.viewDichVu.OptionsBehavior.Editable = false;
            this.viewDichVu.OptionsView.ShowGroupPanel = false;
            //
            // colDVMaPhieu
            //
            this.colDVMaPhieu.Caption = "Phiếu";
            this.colDVMaPhieu.FieldName = "MaPhieu";
            this.colDVMaPhieu.Name = "colDVMaPhieu";
            this.colDVMaPhieu.Visible = true;
            this.colDVMaPhieu.VisibleIndex = 0;
            //
            // colDVTen
            //
            this.colDVTen.Caption = "Dịch vụ";
            this.colDVTen.FieldName = "TenDV";
            this.colDVTen.Name = "colDVTen";
            this.colDVTen.Visible = true;
            this.colDVTen.VisibleIndex = 1;
            //
            // colDVSoLuong
            //
            this.colDVSoLuong.Caption = "Số lượng";
            this.colDVSoLuong.DisplayFormat.FormatString = "#,##0.##";
            this.colDVSoLuong.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDVSoLuong.FieldName = "SoLuong";
            this.colDVSoLuong.Name = "colDVSoLuong";
            this.colDVSoLuong.Visible = true;
            this.colDVSoLuong.VisibleIndex = 2;
            //
            // colDVThue
            //
            this.colDVThue.Caption = "% thuế";
            this.colDVThue.FieldName = "Thue";
            this.colDVThue.Name = "colDVThue";
            this.colDVThue.Visible = true;
            this.colDVThue.VisibleIndex = 3;
            //
            // colDVTruocThue
            //
            this.colDVTruocThue.Caption = "Giá trước thuế";
            this.colDVTruocThue.DisplayFormat.FormatString = "#,##0";
            this.colDVTruocThue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDVTruocThue.FieldName = "TruocThue";
            this.colDVTruocThue.Name = "colDVTruocThue";
            this.colDVTruocThue.Visible = true;
            this.colDVTruocThue.VisibleIndex = 4;
            //
            // colDVTienThue
            //
            this.colDVTienThue.Caption = "Tiền thuế";
            this.colDVTienThue.DisplayFormat.FormatString = "#,##0";
            this.colDVTienThue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDVTienThue.FieldName = "TienThue";
            this.colDVTienThue.Name = "colDVTienThue";
            this.colDVTienThue.Visible = true;
            this.colDVTienThue.VisibleIndex = 5;
            //
            // colDVThanhTien
            //
            this.colDVThanhTien.Caption = "Giá sau thuế";
            this.colDVThanhTien.DisplayFormat.FormatString = "#,##0";
            this.colDVThanhTien.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDVThanhTien.FieldName = "ThanhTien";
            this.colDVThanhTien.Name = "colDVThanhTien";
            this.colDVThanhTien.Visible = true;
            this.colDVThanhTien.VisibleIndex = 6;
            //
            // tabDaDay
            //
            this.tabDaDay.Controls.Add(this.splitDaDay);
            this.tabDaDay.Controls.Add(this.pnlDaDay);
            this.tabDaDay.Location = new System.Drawing.Point(4, 22);
            this.tabDaDay.Name = "tabDaDay";
            this.tabDaDay.Size = new System.Drawing.Size(1256, 591);
            this.tabDaDay.TabIndex = 1;
            this.tabDaDay.Text = "Đã đẩy";
            this.tabDaDay.UseVisualStyleBackColor = true;
            //
            // splitDaDay
            //
            this.splitDaDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDaDay.Location = new System.Drawing.Point(0, 36);
            this.splitDaDay.Name = "splitDaDay";
            this.splitDaDay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitDaDay.Panel1.Controls.Add(this.gridDaDay);
            this.splitDaDay.Panel2.Controls.Add(this.splitChiTietHD);
            this.splitDaDay.Size = new System.Drawing.Size(1256, 555);
            this.splitDaDay.SplitterDistance = 248;
            this.splitDaDay.TabIndex = 1;
            //
            // gridDaDay
            //
            this.gridDaDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDaDay.Location = new System.Drawing.Point(0, 0);
            this.gridDaDay.MainView = this.viewDaDay;
            this.gridDaDay.Name = "gridDaDay";
            this.gridDaDay.Size = new System.Drawing.Size(1256, 248);
            this.gridDaDay.TabIndex = 1;
            this.gridDaDay.ViewCollection.AddRange(new BaseView[] { this.viewDaDay });
            //
            // viewDaDay
            //
            this.viewDaDay.Columns.AddRange(new GridColumn[] {
                this.colHDMaBN, this.colHDNguoiMua, this.colHDNgayTao, this.colHDKyHieu, this.colHDSoHoaDon,
                this.colHDLoaiThue, this.colHDTruocThue, this.colHDTienThue, this.colHDTongTien,
                this.colHDTrangThai, this.colHDTrangThaiCQT, this.colHDMaCQT, this.colHDThongBao });
            this.viewDaDay.GridControl = this.gridDaDay;
            this.viewDaDay.Name = "viewDaDay";
            this.viewDaDay.OptionsBehavior.Editable = false;
            this.viewDaDay.OptionsView.ShowGroupPanel = false;
            this.viewDaDay.FocusedRowChanged += new FocusedRowChangedEventHandler(this.viewDaDay_FocusedRowChanged);
            //
            // colHDMaBN
            //
            this.colHDMaBN.Caption = "Mã BN";
            this.colHDMaBN.FieldName = "MaBN";
            this.colHDMaBN.Name = "colHDMaBN";
            this.colHDMaBN.Visible = true;
            this.colHDMaBN.VisibleIndex = 0;
            //
            // colHDNguoiMua
            //
            this.colHDNguoiMua.Caption = "Người mua";
            this.colHDNguoiMua.FieldName = "TenNguoiMua";
            this.colHDNguoiMua.Name = "colHDNguoiMua";
            this.colHDNguoiMua.Visible = true;
            this.colHDNguoiMua.VisibleIndex = 1;
            //
            // colHDNgayTao
            //
            this.colHDNgayTao.Caption = "Lúc đẩy";
            this.colHDNgayTao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colHDNgayTao.DisplayFormat.FormatType = FormatType.DateTime;
            this.colHDNgayTao.FieldName = "NgayTao";
            this.colHDNgayTao.Name = "colHDNgayTao";
            this.colHDNgayTao.Visible = true;
            this.colHDNgayTao.VisibleIndex = 2;
            //
            // colHDKyHieu
            //
            this.colHDKyHieu.Caption = "Ký hiệu";
            this.colHDKyHieu.FieldName = "KyHieu";
            this.colHDKyHieu.Name = "colHDKyHieu";
            this.colHDKyHieu.Visible = true;
            this.colHDKyHieu.VisibleIndex = 3;
            //
            // colHDSoHoaDon
            //
            this.colHDSoHoaDon.Caption = "Số HĐ";
            this.colHDSoHoaDon.FieldName = "SoHoaDon";
            this.colHDSoHoaDon.Name = "colHDSoHoaDon";
            this.colHDSoHoaDon.Visible = true;
            this.colHDSoHoaDon.VisibleIndex = 4;
            //
            // colHDLoaiThue
            //
            this.colHDLoaiThue.Caption = "Loại";
            this.colHDLoaiThue.FieldName = "LoaiThue";
            this.colHDLoaiThue.Name = "colHDLoaiThue";
            this.colHDLoaiThue.Visible = true;
            this.colHDLoaiThue.VisibleIndex = 5;
            //
            // colHDTruocThue
            //
            this.colHDTruocThue.Caption = "Trước thuế";
            this.colHDTruocThue.DisplayFormat.FormatString = "#,##0";
            this.colHDTruocThue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colHDTruocThue.FieldName = "TongTruocThue";
            this.colHDTruocThue.Name = "colHDTruocThue";
            this.colHDTruocThue.Visible = true;
            this.colHDTruocThue.VisibleIndex = 6;
            //
            // colHDTienThue
            //
            this.colHDTienThue.Caption = "Tiền thuế";
            this.colHDTienThue.DisplayFormat.FormatString = "#,##0";
            this.colHDTienThue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colHDTienThue.FieldName = "TongThue";
            this.colHDTienThue.Name = "colHDTienThue";
            this.colHDTienThue.Visible = true;
            this.colHDTienThue.VisibleIndex = 7;
            //
            // colHDTongTien
            //
            this.colHDTongTien.Caption = "Tổng tiền";
            this.colHDTongTien.DisplayFormat.FormatString = "#,##0";
            this.colHDTongTien.DisplayFormat.FormatType = FormatType.Numeric;
            this.colHDTongTien.FieldName = "TongTien";
            this.colHDTongTien.Name = "colHDTongTien";
            this.colHDTongTien.Visible = true;
            this.colHDTongTien.VisibleIndex = 8;
            //
            // colHDTrangThai
            //
            this.colHDTrangThai.Caption = "Trạng thái";
            this.colHDTrangThai.FieldName = "TrangThaiText";
            this.colHDTrangThai.Name = "colHDTrangThai";
            this.colHDTrangThai.Visible = true;
            this.colHDTrangThai.VisibleIndex = 9;
            //
            // colHDTrangThaiCQT
            //
            this.colHDTrangThaiCQT.Caption = "Trạng thái CQT";
            this.colHDTrangThaiCQT.FieldName = "TrangThaiCQT";
            this.colHDTrangThaiCQT.Name = "colHDTrangThaiCQT";
            this.colHDTrangThaiCQT.Visible = true;
            this.colHDTrangThaiCQT.VisibleIndex = 10;
            //
            // colHDMaCQT
            //
            this.colHDMaCQT.Caption = "Mã CQT";
            this.colHDMaCQT.FieldName = "MaCQT";
            this.colHDMaCQT.Name = "colHDMaCQT";
            this.colHDMaCQT.Visible = true;
            this.colHDMaCQT.VisibleIndex = 11;
            //
            // colHDThongBao
            //
            this.colHDThongBao.Caption = "Thông báo";
            this.colHDThongBao.FieldName = "ThongBao";
            this.colHDThongBao.Name = "colHDThongBao";
            this.colHDThongBao.Visible = true;
            this.colHDThongBao.VisibleIndex = 12;
            //
            // splitChiTietHD
            //
            this.splitChiTietHD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitChiTietHD.Location = new System.Drawing.Point(0, 0);
            this.splitChiTietHD.Name = "splitChiTietHD";
            this.splitChiTietHD.Panel1.Controls.Add(this.gridChiTietHD);
            this.splitChiTietHD.Panel2.Controls.Add(this.txtDoiChieu);
            this.splitChiTietHD.Size = new System.Drawing.Size(1256, 303);
            this.splitChiTietHD.SplitterDistance = 760;
            this.splitChiTietHD.TabIndex = 0;
            //
            // gridChiTietHD
            //
            this.gridChiTietHD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridChiTietHD.Location = new System.Drawing.Point(0, 0);
            this.gridChiTietHD.MainView = this.viewChiTietHD;
            this.gridChiTietHD.Name = "gridChiTietHD";
            this.gridChiTietHD.Size = new System.Drawing.Size(760, 303);
            this.gridChiTietHD.TabIndex = 0;
            this.gridChiTietHD.ViewCollection.AddRange(new BaseView[] { this.viewChiTietHD });
            //
            // viewChiTietHD
            //
            this.viewChiTietHD.Columns.AddRange(new GridColumn[] {
                this.colCTStt, this.colCTMaPhieu, this.colCTTenDV, this.colCTSoLuong,
                this.colCTThue, this.colCTTruocThue, this.colCTTienThue, this.colCTThanhTien });
            this.viewChiTietHD.GridControl = this.gridChiTietHD;
            this.viewChiTietHD.Name = "viewChiTietHD";
            this.viewChiTietHD.OptionsBehavior.Editable = false;
            this.viewChiTietHD.OptionsView.ShowFooter = true;
            this.viewChiTietHD.OptionsView.ShowGroupPanel = false;
            //
            // colCTStt
            //
            this.colCTStt.Caption = "STT";
            this.colCTStt.FieldName = "Stt";
            this.colCTStt.Name = "colCTStt";
            this.colCTStt.Visible = true;
            this.colCTStt.VisibleIndex = 0;
            this.colCTStt.Width = 40;
            //
            // colCTMaPhieu
            //
            this.colCTMaPhieu.Caption = "Phiếu";
            this.colCTMaPhieu.FieldName = "MaPhieu";
            this.colCTMaPhieu.Name = "colCTMaPhieu";
            this.colCTMaPhieu.Visible = true;
            this.colCTMaPhieu.VisibleIndex = 1;
            this.colCTMaPhieu.Width = 130;
            //
            // colCTTenDV
            //
            this.colCTTenDV.Caption = "Dịch vụ";
            this.colCTTenDV.FieldName = "TenDV";
            this.colCTTenDV.Name = "colCTTenDV";
            this.colCTTenDV.Visible = true;
            this.colCTTenDV.VisibleIndex = 2;
            this.colCTTenDV.Width = 220;
            //
            // colCTSoLuong
            //
            this.colCTSoLuong.Caption = "SL";
            this.colCTSoLuong.DisplayFormat.FormatString = "#,##0.##";
            this.colCTSoLuong.DisplayFormat.FormatType = FormatType.Numeric;
            this.colCTSoLuong.FieldName = "SoLuong";
            this.colCTSoLuong.Name = "colCTSoLuong";
            this.colCTSoLuong.Visible = true;
            this.colCTSoLuong.VisibleIndex = 3;
            this.colCTSoLuong.Width = 40;
            //
            // colCTThue
            //
            this.colCTThue.Caption = "Thuế";
            this.colCTThue.FieldName = "Thue";
            this.colCTThue.Name = "colCTThue";
            this.colCTThue.Visible = true;
            this.colCTThue.VisibleIndex = 4;
            this.colCTThue.Width = 50;
            //
            // colCTTruocThue
            //
            this.colCTTruocThue.Caption = "Trước thuế";
            this.colCTTruocThue.DisplayFormat.FormatString = "#,##0";
            this.colCTTruocThue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colCTTruocThue.FieldName = "TruocThue";
            this.colCTTruocThue.Name = "colCTTruocThue";
            this.colCTTruocThue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TruocThue", "{0:#,##0}") });
            this.colCTTruocThue.Visible = true;
            this.colCTTruocThue.VisibleIndex = 5;
            this.colCTTruocThue.Width = 90;
            //
            // colCTTienThue
            //
            this.colCTTienThue.Caption = "Tiền thuế";
            this.colCTTienThue.DisplayFormat.FormatString = "#,##0";
            this.colCTTienThue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colCTTienThue.FieldName = "TienThue";
            this.colCTTienThue.Name = "colCTTienThue";
            this.colCTTienThue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TienThue", "{0:#,##0}") });
            this.colCTTienThue.Visible = true;
            this.colCTTienThue.VisibleIndex = 6;
            this.colCTTienThue.Width = 80;
            //
            // colCTThanhTien
            //
            this.colCTThanhTien.Caption = "Thành tiền";
            this.colCTThanhTien.DisplayFormat.FormatString = "#,##0";
            this.colCTThanhTien.DisplayFormat.FormatType = FormatType.Numeric;
            this.colCTThanhTien.FieldName = "ThanhTien";
            this.colCTThanhTien.Name = "colCTThanhTien";
            this.colCTThanhTien.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTien", "{0:#,##0}") });
            this.colCTThanhTien.Visible = true;
            this.colCTThanhTien.VisibleIndex = 7;
            this.colCTThanhTien.Width = 90;
            //
            // txtDoiChieu
            //
            this.txtDoiChieu.BackColor = System.Drawing.SystemColors.Window;
            this.txtDoiChieu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDoiChieu.Font = new System.Drawing.Font("Consolas", 9f);
            this.txtDoiChieu.Location = new System.Drawing.Point(0, 0);
            this.txtDoiChieu.Multiline = true;
            this.txtDoiChieu.Name = "txtDoiChieu";
            this.txtDoiChieu.ReadOnly = true;
            this.txtDoiChieu.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDoiChieu.Size = new System.Drawing.Size(492, 303);
            this.txtDoiChieu.TabIndex = 0;
            this.txtDoiChieu.WordWrap = false;
            //
            // pnlDaDay
            //
            this.pnlDaDay.Controls.Add(this.btnGuiLai);
            this.pnlDaDay.Controls.Add(this.btnBo);
            this.pnlDaDay.Controls.Add(this.btnPdf);
            this.pnlDaDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDaDay.Location = new System.Drawing.Point(0, 0);
            this.pnlDaDay.Name = "pnlDaDay";
            this.pnlDaDay.Size = new System.Drawing.Size(1256, 36);
            this.pnlDaDay.TabIndex = 0;
            //
            // btnGuiLai
            //
            this.btnGuiLai.Location = new System.Drawing.Point(6, 5);
            this.btnGuiLai.Name = "btnGuiLai";
            this.btnGuiLai.Size = new System.Drawing.Size(90, 25);
            this.btnGuiLai.TabIndex = 0;
            this.btnGuiLai.Text = "Gửi lại";
            this.btnGuiLai.Click += new System.EventHandler(this.btnGuiLai_Click);
            //
            // btnBo
            //
            this.btnBo.Location = new System.Drawing.Point(102, 5);
            this.btnBo.Name = "btnBo";
            this.btnBo.Size = new System.Drawing.Size(125, 25);
            this.btnBo.TabIndex = 1;
            this.btnBo.Text = "Bỏ, cho xuất lại";
            this.btnBo.Click += new System.EventHandler(this.btnBo_Click);
            //
            // btnPdf
            //
            this.btnPdf.Location = new System.Drawing.Point(233, 5);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(90, 25);
            this.btnPdf.TabIndex = 2;
            this.btnPdf.Text = "Tải PDF";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            //
            // FrmTongHopHoaDonThue
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlCongCu);
            this.Name = "FrmTongHopHoaDonThue";
            this.Text = "Tổng hợp và đẩy hóa đơn lên thuế";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmTongHopHoaDonThue_Load);
            this.pnlCongCu.ResumeLayout(false);
            this.pnlCongCu.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabChuaDay.ResumeLayout(false);
            this.splitChuaDay.Panel1.ResumeLayout(false);
            this.splitChuaDay.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitChuaDay).EndInit();
            this.splitChuaDay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridBenhNhan).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewBenhNhan).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridDichVu).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewDichVu).EndInit();
            this.tabDaDay.ResumeLayout(false);
            this.splitDaDay.Panel1.ResumeLayout(false);
            this.splitDaDay.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitDaDay).EndInit();
            this.splitDaDay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridDaDay).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewDaDay).EndInit();
            this.splitChiTietHD.Panel1.ResumeLayout(false);
            this.splitChiTietHD.Panel2.ResumeLayout(false);
            this.splitChiTietHD.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitChiTietHD).EndInit();
            this.splitChiTietHD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridChiTietHD).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewChiTietHD).EndInit();
            this.pnlDaDay.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
