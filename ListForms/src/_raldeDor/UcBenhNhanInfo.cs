/*
 * A patient-details panel that a host form fills, reads and validates through its public controls
 * and methods. On load it fills the agency, ethnicity, occupation and workplace lookups, then
 * shows either a year-of-birth box or a full birth-date editor in the same spot, chosen by a
 * store-name check. Clicking the re-examination checkbox loads the patient list into cmbBenhNhan,
 * and its checked state decides whether the fields are locked for an existing patient or opened
 * for a new one. Picking a patient loads _BenhNhan, copies it into every field, raises
 * ChangedCmbBenhNhan and refreshes a CRM status label, which a 5-second timer also refreshes.
 * CheckFullinfo is called by the host before saving and reports the first missing field by
 * throwing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;
using GeneralLibs;
using System.Data;
using CustomControls;
using CustomSecurity;
using Lists;
using BasicForms;
using ReportTemplates;
using ListForms._raldeDor;
using System.Linq;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;

namespace ListForms._raldeDor
{
    public partial class UcBenhNhanInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Controls built in InitializeComponent; all but lblMaSoThue are public, so hosting forms
        /// read and write them directly instead of going through methods.
        /// </summary>
        public MultiSearchDropDown cmbCoQuan;
        public DevExpress.XtraEditors.LabelControl lblTimBenhNhan;
        public MultiSearchDropDown cmbBenhNhan;
        public System.Windows.Forms.CheckBox chkBenhNhanCu;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public CustomControls.NumericTextEdit nmrTuoi;
        public DevExpress.XtraEditors.TextEdit txtMa;
        public MultiSearchDropDownForReason cmbrNoiLamViec;
        public DevExpress.XtraEditors.TextEdit txtTen;
        public MultiSearchDropDownForReason cmbrNgheNghiep;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.LabelControl label10;
        public DevExpress.XtraEditors.LabelControl label9;
        public DevExpress.XtraEditors.LabelControl label8;
        public DevExpress.XtraEditors.LabelControl label2;
        public DevExpress.XtraEditors.LabelControl label5;
        public DevExpress.XtraEditors.TextEdit txtSoCMND;
        private DevExpress.XtraEditors.LabelControl lblMaSoThue;
        public DevExpress.XtraEditors.TextEdit txtMaSoThue;
        public DevExpress.XtraEditors.ComboBoxEdit cmbGioiTinh;
        public DevExpress.XtraEditors.LabelControl label7;
        public DevExpress.XtraEditors.LabelControl label11;
        public DevExpress.XtraEditors.LabelControl label3;
        public MultiSearchDropDownForReason cmbrDanToc;
        public DevExpress.XtraEditors.TextEdit txtEmail;
        public DevExpress.XtraEditors.TextEdit txtDiaChi;
        public DevExpress.XtraEditors.LabelControl label4;
        public DevExpress.XtraEditors.LabelControl label6;
        public DevExpress.XtraEditors.LabelControl label1;
        public DevExpress.XtraEditors.TextEdit txtDienTHoai;
        public DevExpress.XtraEditors.GroupControl groupControl1;
        public CustomControls.NumericTextEdit nmrNamSinh;
        public DevExpress.XtraEditors.DateEdit dateNgayDatLich;
        public DevExpress.XtraEditors.LabelControl lblDatLich;
        public DevExpress.XtraEditors.SimpleButton btnSuaThongTinBenhNhan;
        public DevExpress.XtraEditors.LabelControl lblTheBHYT;
        public DevExpress.XtraEditors.TextEdit txtSoTheBHYT;
        public DevExpress.XtraEditors.LabelControl label12;
        public DevExpress.XtraEditors.MemoEdit txtNguoiThan;
        public DevExpress.XtraEditors.DateEdit dateNgaySinh;

        /// <summary>
        /// Patient shown in the panel: loaded when cmbBenhNhan gets a non-empty ID, replaced by a
        /// new object when the combo is cleared in CreatingNew state, otherwise left as it was; it
        /// is passed to the edit dialog and used as the fallback ID for the CRM status.
        /// </summary>
        public BenhNhan _BenhNhan = null;
        /// <summary>
        /// Only EditState.CreatingNew changes behaviour here: clearing the checkbox then clears the
        /// search and generates a new code, and clearing the search creates a fresh _BenhNhan.
        /// </summary>
        public EditState _EditState = default(EditState);
        /// <summary>
        /// Created only when the store check in KhoiTaoTrangThaiCRM passes; every CRM method
        /// returns early while it is null, so other stores never query the status.
        /// </summary>
        private LabelControl _lblTrangThaiCRM = null;
        private System.Windows.Forms.Timer _TimerTrangThaiCRM = null;
        /// <summary>
        /// When not Guid.Empty this ID takes precedence over _BenhNhan.ID for the status query,
        /// letting the host show the status of a patient other than the loaded one.
        /// </summary>
        public Guid BenhNhanIDXemCRM = Guid.Empty;
        /// <summary>
        /// NapDanhSachBenhNhan runs on every checkbox click, so this flag keeps the search columns
        /// from being added again on each reload.
        /// </summary>
        private bool _DaThemCotTimBenhNhan = false;

        /// <summary>
        /// Raised after every edit-value change of cmbBenhNhan, with the value passed through
        /// ConvertToGuid, so a cleared search reaches listeners as Guid.Empty rather than a failed
        /// cast.
        /// </summary>
        public delegate void OnChangedCmbBenhNhan(Guid BenhNhanID);
        public event OnChangedCmbBenhNhan ChangedCmbBenhNhan;

        /// <summary>
        /// Raised from the finally block of chkBenhNhanCu_Changed, so listeners hear the new state
        /// even when the handler's own work failed and was logged.
        /// </summary>
        public delegate void OnCheckedChangeTaiKham(bool IsChecked);
        public event OnCheckedChangeTaiKham CheckedChangeTaiKham;

        public UcBenhNhanInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set-up runs in a fixed order: the CRM label first, then the phone marker, the lookup
        /// sources and the birth-date mode. Each lookup load has its own empty catch, so one
        /// failing source leaves only that combo empty and the rest still load.
        /// </summary>
        private void Uc_Load(object sender, EventArgs e)
        {
            try
            {
                KhoiTaoTrangThaiCRM();

                //==> Tùy từng cơ sở thì bắt buộc điền số điện thoại hay không, tùy vào các cơ sở khác nhau mà có những yêu cầu riêng.
                if (BatBuocDienThoai && !label4.Text.Contains("*"))
                {
                    // AllowHtmlString is needed for the color tag to render as a red asterisk
                    // instead of showing as text; the Contains check above keeps a second Load
                    // from appending the marker twice.
                    label4.AllowHtmlString = true;
                    label4.Text += " <color=255, 0, 0>*</color>";
                    NoiRongNhan(label4);
                }

                //==> Nạp cmb cơ quan, dân tộc.
                try
                {
                    // Agencies are bound by ID, so cmbCoQuan.EditValue is the agency ID that
                    // cmbBenhNhan_EditValueChanged later assigns from _BenhNhan.CoQuanID.
                    cmbCoQuan.DataSource = DanhMucCoQuan.GetAll().DataView;
                    cmbCoQuan.DisplayColumn = "Ten";
                    cmbCoQuan.ValueColumn = "ID";
                    cmbCoQuan.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbCoQuan.AddVisibleColumn("Ten", "Tên", 320, 2);
                }
                catch (Exception) { }
                // The same column name serves as display column, value column and data column, so
                // these combos hold the plain text itself, which is what
                // cmbBenhNhan_EditValueChanged assigns from the patient's DanToc, NgheNghiep and
                // NoiLamViec.
                string TenSanPham = "DanToc";
                try
                {
                    cmbrDanToc.DataSource = DanhMucBenhNhan.GetOneColumnValue(TenSanPham, "Clinic_BenhNhan").DefaultView;
                    cmbrDanToc.DisplayColumn = TenSanPham;
                    cmbrDanToc.ValueColumn = TenSanPham;
                    cmbrDanToc.AddVisibleColumn(TenSanPham, "Dân tộc");
                }
                catch (Exception) { }
                try
                {
                    TenSanPham = "NgheNghiep";
                    cmbrNgheNghiep.DataSource = DanhMucBenhNhan.GetOneColumnValue(TenSanPham, "Clinic_BenhNhan").DefaultView;
                    cmbrNgheNghiep.DisplayColumn = TenSanPham;
                    cmbrNgheNghiep.ValueColumn = TenSanPham;
                    cmbrNgheNghiep.AddVisibleColumn(TenSanPham, "Nghề nghiệp");
                }
                catch (Exception) { }
                try
                {
                    TenSanPham = "NoiLamViec";
                    cmbrNoiLamViec.DataSource = DanhMucBenhNhan.GetOneColumnValue(TenSanPham, "Clinic_BenhNhan").DefaultView;
                    cmbrNoiLamViec.DisplayColumn = TenSanPham;
                    cmbrNoiLamViec.ValueColumn = TenSanPham;
                    cmbrNoiLamViec.AddVisibleColumn(TenSanPham, "Nơi làm việc");
                }
                catch (Exception) { }

                //==> Nếu cơ sở bắt buộc nhập ngày sinh đầy đủ
                if (NhapNgaySinhDayDu)
                {
                    // Removing before adding keeps a repeated Load from subscribing the handler
                    // twice, which would run it once for each extra subscription.
                    dateNgaySinh.EditValueChanged -= dateNgaySinh_EditValueChanged;
                    dateNgaySinh.EditValueChanged += dateNgaySinh_EditValueChanged;
                    // Both editors sit at the same location in the designer; hiding one and
                    // bringing the other to front decides which of them the user actually types
                    // into.
                    nmrNamSinh.Visible = false;
                    dateNgaySinh.Visible = true;
                    dateNgaySinh.BringToFront();
                    label9.Text = "Ngày sinh <color=255, 0, 0>*</color>";
                    NoiRongNhan(label9);
                }
                else
                {
                    dateNgaySinh.Visible = false;
                    nmrNamSinh.Visible = true;
                    nmrNamSinh.BringToFront();
                }

                // The patient code can only be typed by the user named SupAdmin; everyone else
                // gets it from SinhSo or from the selected patient.
                if (User.CurUser.UserName != "SupAdmin") txtMa.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Returns true, or throws a CustomException after focusing the first failing control, so
        /// the order of the checks decides which missing field is reported. The re-examination
        /// check only applies when the box is ticked, nothing is selected, the list has been
        /// loaded, and the parent control is one of the two named forms.
        /// </summary>
        public bool CheckFullinfo()
        {
            if (chkBenhNhanCu.Checked
                && (cmbBenhNhan.EditValue == null || cmbBenhNhan.Text.Trim() == "")
                && cmbBenhNhan.DataSource != null)
            {
                if (Parent.Name == "FrmEditPhieuChiDinh" || Parent.Name == "FrmEditPhieuDangKyKham")
                {
                    cmbBenhNhan.Focus();
                    throw new CustomException("Chưa chọn bệnh nhân tái khám", ExceptionType.GeneralUserError);
                }
            }
            if (txtMa.Text == "")
            {
                txtMa.Focus();
                throw new CustomException("Chưa điền mã bệnh nhân", ExceptionType.GeneralUserError);
            }
            if (txtTen.Text == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên bệnh nhân", ExceptionType.GeneralUserError);
            }
            if (cmbGioiTinh.Text == "")
            {
                cmbGioiTinh.Focus();
                throw new CustomException("Chưa điền giới tính bệnh nhân", ExceptionType.GeneralUserError);
            }
            if (NhapNgaySinhDayDu)
            {
                if (dateNgaySinh.EditValue == null)
                {
                    dateNgaySinh.Focus();
                    throw new CustomException("Chưa điền tuổi bệnh nhân", ExceptionType.GeneralUserError);
                }
            }
            else
            {
                // In year mode the hidden age box is checked instead of the year, because
                // nmrNamSinh_EditValueChanged fills it from the year; a year that never parsed
                // leaves it empty and fails here.
                if (nmrTuoi.Text == "")
                {
                    nmrTuoi.Focus();
                    throw new CustomException("Chưa điền tuổi bệnh nhân", ExceptionType.GeneralUserError);
                }
            }
            if (txtDiaChi.Text == "")
            {
                txtDiaChi.Focus();
                throw new CustomException("Chưa điền địa chỉ bệnh nhân", ExceptionType.GeneralUserError);
            }
            // Skipped when the phone box is read-only, as it is for a selected existing patient.
            // Only digits count: "0901 234 567" strips to 10 digits and passes, while "090-123 45"
            // strips to 8 and fails the length check.
            if (BatBuocDienThoai && !txtDienTHoai.Properties.ReadOnly)
            {
                string SoDienThoai = System.Text.RegularExpressions.Regex.Replace(txtDienTHoai.Text, @"\D", "");
                if (SoDienThoai == "")
                {
                    txtDienTHoai.Focus();
                    throw new CustomException("Chưa điền số điện thoại bệnh nhân", ExceptionType.GeneralUserError);
                }
                if (SoDienThoai.Length < 9)
                {
                    txtDienTHoai.Focus();
                    throw new CustomException("Số điện thoại bệnh nhân chưa đúng, cần ít nhất 9 chữ số", ExceptionType.GeneralUserError);
                }
            }

            return true;
        }

        /// <summary>
        /// Horizontal auto-size lets the label widen to fit the marker text just appended to it,
        /// instead of clipping it at its designer width.
        /// </summary>
        private void NoiRongNhan(LabelControl nhan)
        {
            try
            {
                nhan.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Builds the CRM status label and its timer once, and only when the store check passes.
        /// The label sits inside groupControl1 and is kept at its top-right corner by
        /// CanPhaiNhanCRM. The timer is stopped and released when the control is disposed, and a
        /// first refresh runs right away instead of waiting for the first tick.
        /// </summary>
        private void KhoiTaoTrangThaiCRM()
        {
            try
            {
                if (_lblTrangThaiCRM != null || !DanhMucStore.CheckStoreName("BRIDEREX"))
                    return;
                _lblTrangThaiCRM = new LabelControl();
                _lblTrangThaiCRM.AllowHtmlString = true;
                _lblTrangThaiCRM.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                _lblTrangThaiCRM.Name = "lblTrangThaiCRM";
                _lblTrangThaiCRM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _lblTrangThaiCRM.Appearance.BackColor = System.Drawing.Color.Transparent;
                groupControl1.Controls.Add(_lblTrangThaiCRM);
                _lblTrangThaiCRM.BringToFront();
                //==> Nhãn auto size theo text nên phải căn lại mỗi khi kích thước thay đổi.
                _lblTrangThaiCRM.SizeChanged += (object e, EventArgs s) => { CanPhaiNhanCRM(); };
                // The label auto-sizes to its text, so both its own resize and the group's resize
                // have to re-run the alignment.
                groupControl1.SizeChanged += (object e, EventArgs s) => { CanPhaiNhanCRM(); };

                // Refreshes every 5000 ms, so changes made by the background sync appear without
                // reselecting the patient.
                _TimerTrangThaiCRM = new System.Windows.Forms.Timer { Interval = 5000 };
                _TimerTrangThaiCRM.Tick += TimerTrangThaiCRM_Tick;
                _TimerTrangThaiCRM.Start();
                Disposed += (object e, EventArgs s) =>
                {
                    _TimerTrangThaiCRM.Stop();
                    _TimerTrangThaiCRM.Dispose();
                };
                CapNhatTrangThaiCRM();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Right-aligns the label with an 8-pixel margin at y = 4: a group 531 wide and a label 200
        /// wide place it at x = 323.
        /// </summary>
        private void CanPhaiNhanCRM()
        {
            try
            {
                if (_lblTrangThaiCRM == null)
                    return;
                _lblTrangThaiCRM.Location = new Point(groupControl1.Width - _lblTrangThaiCRM.Width - 8, 4);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Hidden panels skip the database query. On any error the timer is stopped, so the error
        /// dialog appears once instead of every five seconds.
        /// </summary>
        private void TimerTrangThaiCRM_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!Visible)
                    return;
                CapNhatTrangThaiCRM();
            }
            catch (Exception ex)
            {
                _TimerTrangThaiCRM.Stop();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Đọc trạng thái đồng bộ CRM của bệnh nhân đang hiển thị và ghi lên nhãn.
        /// Trong lúc lưu phiếu phần mềm còn đang đẩy CRM thì chưa có CustomerID,
        /// phải bắt trường hợp đang đợi gửi (CanDay = 1 mà chưa có CustomerID)
        /// để người dùng không tưởng nhầm là bị lỗi.
        /// </summary>
        public void CapNhatTrangThaiCRM()
        {
            try
            {
                if (_lblTrangThaiCRM == null)
                    return;
                string TrangThai = "";
                string ChiTiet = "";

                System.Data.DataTable Bang = null;
                // Precedence: BenhNhanIDXemCRM, then the loaded patient's ID; with neither, no
                // query runs and the "not saved yet" branch is taken.
                Guid benhNhanID = BenhNhanIDXemCRM != Guid.Empty ? BenhNhanIDXemCRM : (_BenhNhan != null ? _BenhNhan.ID : Guid.Empty);
                if (benhNhanID != Guid.Empty)
                {
                    // ISNULL turns missing values into an empty string and zero, so the string and
                    // bool casts below never meet DBNull.
                    Bang = CommonLib.GetDataBySql(
                        "SELECT ISNULL(BizflyCustomerID, N'') CustomerID, ISNULL(BizflyCanDay, 0) CanDay, ISNULL(BizflyDoPelnovanTao, 0) DoPelnovanTao FROM Clinic_BenhNhan WHERE ID = '" + benhNhanID + "'");
                }

                // The branches run from most settled to least: a customer ID is present, then a
                // push is pending, then the configuration setting decides the grey text.
                if (Bang == null || Bang.Rows.Count == 0)
                {
                    //==> Bệnh nhân chưa được lưu lên CSDL, sẽ lên CRM ngay sau lần lưu đầu tiên.
                    if (Config.DuocDayBenhNhanLenCRM)
                        TrangThai = "<color=128,128,128>● Lưu xong sẽ đẩy lên CRM</color>";
                    else
                        TrangThai = "<color=128,128,128>● Không đẩy lên CRM (đang tắt trong Cấu hình)</color>";
                }
                else if ((string)Bang.Rows[0]["CustomerID"] != "")
                {
                    // DoPelnovanTao picks between the two linked messages; only the already-on-CRM
                    // case gets the tooltip explaining that existing data was not overwritten.
                    if ((bool)Bang.Rows[0]["DoPelnovanTao"])
                        TrangThai = "<color=0,128,0>● Đã đẩy lên CRM</color>";
                    else
                    {
                        TrangThai = "<color=0,128,0>● Đã có trên CRM</color>";
                        ChiTiet = "Khách đã có sẵn trên CRM (cùng số điện thoại), phần mềm chỉ liên kết, không ghi đè thông tin.";
                    }
                }
                else if ((bool)Bang.Rows[0]["CanDay"])
                {
                    //==> Chỉ báo "lỗi" khi phần mềm đã thử đẩy từ trước (LoiGanNhat có lỗi ghi trong phiên làm việc).
                    string loi = BasicForms.BizflyDatLichSync.LoiGanNhat;
                    if (loi != "")
                    {
                        TrangThai = "<color=200,0,0>● Chưa đẩy được lên CRM</color>";
                        ChiTiet = "Lỗi lần đồng bộ gần nhất: " + loi + "\nPhần mềm sẽ tự thử lại.";
                    }
                    else
                        TrangThai = "<color=210,120,0>● Đang chờ đẩy lên CRM</color>";
                }
                else if (Config.DuocDayBenhNhanLenCRM)
                {
                    TrangThai = "<color=128,128,128>● Chưa có trên CRM</color>";
                    ChiTiet = "Lưu lại phiếu hoặc thông tin bệnh nhân để đẩy lên CRM.";
                }
                else
                    TrangThai = "<color=128,128,128>● Chưa có trên CRM (đang tắt trong Cấu hình)</color>";

                // The text is only reassigned when it differs, so each tick does not resize and
                // realign an unchanged label; the tooltip is always set, which clears it in
                // branches with no detail.
                if (_lblTrangThaiCRM.Text != TrangThai)
                    _lblTrangThaiCRM.Text = TrangThai;
                _lblTrangThaiCRM.ToolTip = ChiTiet;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same store-name check as the CRM label and is re-evaluated on every access
        /// rather than cached.
        /// </summary>
        private static bool BatBuocDienThoai
        {
            get
            {
                return DanhMucStore.CheckStoreName("BRIDEREX");
            }
        }

        /// <summary>
        /// Builds a prefix from "BN" and asks for the next default code for the Ma column of
        /// Clinic_BenhNhan; on failure the error is shown and logged, and txtMa keeps its old text.
        /// </summary>
        public void SinhSo()
        {
            try
            {
                string TienTo = CommonLib.TaoTienToSoPhieuClinicTheoChuan("BN");
                txtMa.Text = GeneralLibs.CommonLib.GetSoChungTuMacDinhForClinic("Clinic_BenhNhan", "Ma", TienTo);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// txtMa is locked for users other than SupAdmin regardless of readOnly, so
        /// SetReadOnly(false) never unlocks it for them. The lookup combos are locked through their
        /// popupList, and cmbBenhNhan and the checkbox are left alone so the user can still search.
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            if (User.CurUser.UserName != "SupAdmin") txtMa.Properties.ReadOnly = true;
            txtTen.Properties.ReadOnly = readOnly;
            txtNguoiThan.Properties.ReadOnly = readOnly;
            txtSoCMND.Properties.ReadOnly = readOnly;
            txtMaSoThue.Properties.ReadOnly = readOnly;
            cmbCoQuan.popupList.Properties.ReadOnly = readOnly;
            txtEmail.Properties.ReadOnly = readOnly;
            txtDienTHoai.Properties.ReadOnly = readOnly;
            txtDiaChi.Properties.ReadOnly = readOnly;
            cmbGioiTinh.Properties.ReadOnly = readOnly;
            cmbrDanToc.popupList.Properties.ReadOnly = readOnly;
            cmbrNgheNghiep.popupList.Properties.ReadOnly = readOnly;
            cmbrNoiLamViec.popupList.Properties.ReadOnly = readOnly;
            nmrTuoi.Properties.ReadOnly = readOnly;
            nmrNamSinh.Properties.ReadOnly = readOnly;
            dateNgaySinh.Properties.ReadOnly = readOnly;
            txtSoTheBHYT.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// Dùng để hiển thị thông tin tạo sẵn lên form (Vd: tạo phiếu từ tin nhắn Zalo đã có khách).
        /// => Được thêm mới bệnh nhân nhưng phải để ngỏ, ko được ép người dùng bằng "Bắt buộc". VD: đôi khi người dùng muốn thêm phiếu khẩn cấp => ko thêm thông tin khách.
        /// </summary>
        public void DienKhachMoi(string ten, string dienThoai, string gioiTinh, string diaChi, DateTime? ngaySinh)
        {
            try
            {
                // The state must be CreatingNew before the checkbox toggles, so that the unchecked
                // pass clears the search and generates a new code.
                _EditState = EditState.CreatingNew;
                // Setting Checked to the value it already has raises no CheckedChanged, so the box
                // is ticked and then cleared to force the unchecked branch of
                // chkBenhNhanCu_Changed. Listeners get CheckedChangeTaiKham twice, true then
                // false. Click is not raised by these assignments, so the patient list is not
                // loaded.
                chkBenhNhanCu.Checked = true;
                chkBenhNhanCu.Checked = false;
                txtTen.Text = ten;
                txtDienTHoai.Text = dienThoai;
                cmbGioiTinh.EditValue = gioiTinh;
                txtDiaChi.Text = diaChi;
                if (ngaySinh.HasValue)
                {
                    // In year mode only the year is kept; setting the text fires
                    // nmrNamSinh_EditValueChanged, which fills the hidden age.
                    if (NhapNgaySinhDayDu)
                        dateNgaySinh.EditValue = ngaySinh.Value;
                    else
                        nmrNamSinh.Text = ngaySinh.Value.Year.ToString();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Ticked: search enabled, fields locked, edit button shown. Cleared: search disabled and
        /// fields unlocked, and in CreatingNew the search is cleared and a new code generated.
        /// </summary>
        private void chkBenhNhanCu_Changed(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (chkBenhNhanCu.Checked)
                    {
                        cmbBenhNhan.Enabled = true;
                        SetReadOnly(true);
                        btnSuaThongTinBenhNhan.Visible = btnSuaThongTinBenhNhan.Enabled = true;
                    }
                    else
                    {
                        cmbBenhNhan.Enabled = false;
                        SetReadOnly(false);
                        if (_EditState == EditState.CreatingNew)
                        {
                            // Clearing the combo runs cmbBenhNhan_EditValueChanged, which empties
                            // txtMa; that is why SinhSo comes after it, or the new code would be
                            // wiped.
                            cmbBenhNhan.EditValue = null;
                            if (User.CurUser.UserName != "SupAdmin") txtMa.Properties.ReadOnly = true;
                            SinhSo();
                        }
                        btnSuaThongTinBenhNhan.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                if (CheckedChangeTaiKham != null)
                    CheckedChangeTaiKham(chkBenhNhanCu.Checked);
            }
        }

        /// <summary>
        /// A non-empty ID loads the patient into every field; a null or empty ID clears them. The
        /// event and the CRM refresh run in a second try block, so a failed load is logged and
        /// listeners are still told.
        /// </summary>
        private void cmbBenhNhan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The value is cast to Guid because the combo is bound to the "ID" column in
                // NapDanhSachBenhNhan.
                if (cmbBenhNhan.EditValue != null && (Guid)cmbBenhNhan.EditValue != Guid.Empty)
                {
                    _BenhNhan = DanhMucBenhNhan.GetByID((Guid)cmbBenhNhan.EditValue);
                    if (_BenhNhan == null)
                    {
                        // The return leaves the method before the second block, so when the
                        // patient is missing neither ChangedCmbBenhNhan nor the CRM refresh runs.
                        FrmProgressBar.FinishShowProgress();
                        MessageBox.Show("Không tìm thấy bệnh nhân trong CSDL");
                        return;
                    }
                    txtMa.Text = _BenhNhan.Ma;
                    txtTen.Text = _BenhNhan.Ten;
                    cmbGioiTinh.EditValue = _BenhNhan.GioiTinh;
                    cmbrDanToc.EditValue = _BenhNhan.DanToc;
                    // In full-date mode, setting the date fires dateNgaySinh_EditValueChanged,
                    // which copies the year and recomputes the age; the stored Tuoi assigned below
                    // then overwrites that age.
                    if (!_BenhNhan.NgaySinh.IsNull)
                    {
                        if (NhapNgaySinhDayDu)
                            dateNgaySinh.EditValue = _BenhNhan.NgaySinh.Date;
                        else
                            nmrNamSinh.Text = _BenhNhan.NgaySinh.Date.Year.ToString();
                    }
                    else
                    {
                        dateNgaySinh.EditValue = null;
                        nmrNamSinh.Text = "";
                    }
                    nmrTuoi.Text = _BenhNhan.Tuoi.ToString();
                    txtDienTHoai.Text = _BenhNhan.DienThoai;
                    cmbCoQuan.EditValue = _BenhNhan.CoQuanID;
                    txtEmail.Text = _BenhNhan.Email;
                    cmbrNgheNghiep.EditValue = _BenhNhan.NgheNghiep;
                    cmbrNoiLamViec.EditValue = _BenhNhan.NoiLamViec;
                    txtNguoiThan.EditValue = _BenhNhan.NguoiThan;
                    txtDiaChi.Text = _BenhNhan.DiaChi;
                    txtSoCMND.Text = _BenhNhan.SoCMND;
                    txtMaSoThue.Text = _BenhNhan.MaSoThue;
                    txtSoTheBHYT.Text = _BenhNhan.SoTheBHYT;
                }
                else
                {
                    // Outside CreatingNew, _BenhNhan keeps the previously selected patient while
                    // every field is emptied.
                    if (_EditState == EditState.CreatingNew) _BenhNhan = DanhMucBenhNhan.NewDoiTuong();
                    txtMa.Text = "";
                    txtTen.Text = "";
                    cmbGioiTinh.EditValue = "";
                    cmbrDanToc.EditValue = "";
                    nmrNamSinh.Text = "";
                    dateNgaySinh.EditValue = null;
                    nmrTuoi.EditValue = null;
                    txtDienTHoai.Text = "";
                    cmbCoQuan.EditValue = null;
                    txtEmail.Text = "";
                    cmbrNgheNghiep.EditValue = null;
                    cmbrNoiLamViec.EditValue = null;
                    txtNguoiThan.EditValue = null;
                    txtDiaChi.Text = "";
                    txtSoCMND.Text = "";
                    txtMaSoThue.Text = "";
                    txtSoTheBHYT.Text = "";
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                //==> BenhNhanID có thể là Guid.Empty. Người dùng có thể tạo bệnh nhân mới trên form phiếu chỉ định và xóa cmbBenhNhan.
                //==> Vì thế nên check null xong cast chứ đừng cast rồi mới check null.
                if (ChangedCmbBenhNhan != null)
                    ChangedCmbBenhNhan(CommonLib.ConvertToGuid(cmbBenhNhan.EditValue));
                //==> Đổi bệnh nhân (tìm lại, chọn lại) cần hiển thị đúng trạng thái CRM.
                CapNhatTrangThaiCRM();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Public and static so hosts can choose the same birth-date mode; true for either of two
        /// store names and re-evaluated on each access.
        /// </summary>
        public static bool NhapNgaySinhDayDu
        {
            get
            {
                return DanhMucStore.CheckStoreName("SYDENEX") || DanhMucStore.CheckStoreName("BRIDEREX");
            }
        }

        /// <summary>
        /// Full-date mode returns the date part, or null when the editor is empty. Year mode
        /// accepts only 1901 to 2199: "1985" gives 01/01/1985, while "85" or any other year outside
        /// that range gives null.
        /// </summary>
        public NullableDate LayNgaySinh()
        {
            try
            {
                if (UcBenhNhanInfo.NhapNgaySinhDayDu)
                    return dateNgaySinh.EditValue == null ? null : new NullableDate(dateNgaySinh.DateTime.Date);
                else
                {
                    int nam = CommonLib.convertInt(nmrNamSinh.Text);
                    if (1900 < nam && nam < 2200)
                        return new NullableDate(new DateTime(nam, 1, 1));
                    else
                        return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Nạp ngày sinh đọc từ thẻ BHYT vào ô ngày sinh.
        /// - Nhận ngày đầy đủ dạng dd/MM/yyyy, d/M/yyyy, ddMMyyyy hoặc yyyy-MM-dd.
        /// - Không nhận được ngày đầy đủ thì lấy 4 ký tự cuối làm năm sinh.
        /// </summary>
        public void DatNgaySinhTuThe(string ngaySinh)
        {
            try
            {
                string chu = (ngaySinh ?? "").Trim();
                if (!NhapNgaySinhDayDu)
                {
                    nmrNamSinh.EditValue = CommonLib.convertInt(chu.Length > 4 ? chu.Substring(chu.Length - 4) : chu);
                    return;
                }
                //==> Ngày đầy đủ.
                DateTime ngay;
                if (DateTime.TryParseExact(chu, new[] { "dd/MM/yyyy", "d/M/yyyy", "ddMMyyyy", "yyyy-MM-dd" },
                        System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out ngay))
                    dateNgaySinh.EditValue = ngay;
                else
                {
                    //==> Chỉ có năm: lấy năm, đặt ngày 01/01.
                    int nam = CommonLib.convertInt(chu.Length > 4 ? chu.Substring(chu.Length - 4) : chu);
                    if (1900 < nam && nam < 2200)
                        dateNgaySinh.EditValue = new DateTime(nam, 1, 1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reloads the patient cache from the database on each call, rebinds the search and
        /// restores the earlier selection, which runs cmbBenhNhan_EditValueChanged again and
        /// refreshes the fields. The progress window is closed on failure too, so it does not stay
        /// open over the error.
        /// </summary>
        public void NapDanhSachBenhNhan()
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tải danh mục bệnh nhân. Vui lòng chờ vài giây";
                DanhMucBenhNhan.Instance.LoadFromDB();
                FrmProgressBar.FinishShowProgress();
                
                var value = cmbBenhNhan.EditValue;
                cmbBenhNhan.DataSource = DanhMucBenhNhan.GetAll().DataView;
                cmbBenhNhan.DisplayColumn = "Ten";
                cmbBenhNhan.ValueColumn = "ID";
                cmbBenhNhan.PopupWidth = 500;
                // Columns are added only once, and only when the bound table actually has columns.
                if (cmbBenhNhan.DataSource.Table.Columns.Count > 0 && !_DaThemCotTimBenhNhan)
                {
                    cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110, 1);
                    cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbBenhNhan.AddVisibleColumn("NamSinhText", "Năm sinh", 70, 3);
                    cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 4);
                    _DaThemCotTimBenhNhan = true;
                }
                if (value != null) cmbBenhNhan.EditValue = value;
            }
            catch (Exception)
            {
                FrmProgressBar.FinishShowProgress();
                throw;
            }
        }

        /// <summary>
        /// Copies the year into nmrNamSinh, which in turn recomputes the age; a cleared date leaves
        /// both the year and the age as they were.
        /// </summary>
        private void dateNgaySinh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dateNgaySinh.EditValue == null)
                    return;
                nmrNamSinh.Text = dateNgaySinh.DateTime.Year.ToString();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Age is the system year minus the typed year: with system year Y, typing 1990 gives Y −
        /// 1990. Empty or non-numeric text throws inside the try and is ignored, leaving the
        /// previous age in place.
        /// </summary>
        private void nmrNamSinh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int namHienTai = int.Parse(CommonLib.GetSystemDateTime().Year.ToString());
                int namTuoi = int.Parse(nmrNamSinh.Text.Trim());
                nmrTuoi.EditValue = namHienTai - namTuoi;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Requires a selected patient. On OK the combo is set to the edited patient's ID so
        /// cmbBenhNhan_EditValueChanged can reload the fields from the database.
        /// </summary>
        private void btnSuaThongTinBenhNhan_Click(object sender, EventArgs e)
        {
            if (cmbBenhNhan.EditValue == null || cmbBenhNhan.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("Phải chọn bệnh nhân mới có thể sửa thông tin");
                cmbBenhNhan.Focus();
                cmbBenhNhan.Select();
            }
            else
            {
                FrmEditBenhNhan frm = new FrmEditBenhNhan(_BenhNhan);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    cmbBenhNhan.EditValue = (frm.DoiTuong as BenhNhan).ID;
                }
            }
        }

        /// <summary>
        /// For a user click, Click arrives after Checked has toggled, so this loads the list only
        /// when the box is being ticked on; programmatic changes to Checked never reach this
        /// handler.
        /// </summary>
        private void chkBenhNhanCu_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkBenhNhanCu.Checked)
                    NapDanhSachBenhNhan();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
