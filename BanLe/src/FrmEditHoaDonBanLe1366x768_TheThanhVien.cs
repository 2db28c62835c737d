/*
 * Builds and runs a retail sale invoice form, working either on a new invoice or on an existing
 * voucher passed in. Each constructor loads a list of "HoaDonBanLe" vouchers for a date range and
 * creates an SQL connection and command. The Load handler then fills the customer, warehouse, item
 * and tax-rate pickers and the grid's item lookup. For a new invoice it creates the invoice from
 * that list, adds a dependent "PhieuXuatKho" voucher, binds that voucher's line-item table to the
 * grid and applies default values. For an existing invoice it copies the voucher's fields and
 * member-tracking data into the controls and binds its first dependent voucher's line items. Load
 * then sets number formats, closes the progress display and starts the timer, and recomputes
 * totals for saved or modifying states.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien : BasicForms.FrmBase
    {
        /// <summary>
        /// Both constructors create the connection from LocalSettings.ConnectString, and the
        /// command through con.CreateCommand, so cmd is tied to con; nothing shown here opens the
        /// connection.
        /// </summary>
        System.Data.SqlClient.SqlConnection con;
        System.Data.SqlClient.SqlCommand cmd;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Panel panel4;
        private CustomControls.MultiSearchDropDown multiSearchDropDown1;
        private DividerPanel.Divider divider3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        /// <summary>
        /// Load sets this grid's DataSource to the dependent voucher's DanhSachKhoanMuc.DataTable,
        /// so edits made in the grid change that voucher's line-item table; _GridDataSouce reads
        /// the same object.
        /// </summary>
        private CustomControls.CustomGrid customGridKhoanMuc;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtTongSoTien;
        private System.Windows.Forms.Label lblQuyDoi;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSaveAndPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        private DevExpress.XtraEditors.TextEdit txtTongDauHang;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label lblKhachDua;
        private System.Windows.Forms.Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label15;
        private CustomControls.MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Load starts this timer and only afterwards sets its Interval to 60000 milliseconds,
        /// which is one minute.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        /// <summary>
        /// Load sets this timer's interval to 1000 milliseconds; nothing shown here starts it.
        /// </summary>
        private System.Windows.Forms.Timer timerKhuyenMai;
        public DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblGhiChu;
        private DevExpress.XtraEditors.TextEdit txtGhiChu;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.DateEdit dateEditNgaySinh;
        private System.Windows.Forms.CheckBox chkTangQua;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private DevExpress.XtraEditors.SimpleButton btnSinhSoHoaDonNew;
        protected DevExpress.XtraEditors.SimpleButton btnLichSuNguoiMua;
        private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
        private System.Windows.Forms.Label lblDiemDaCo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenCuaHang;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        private DevExpress.XtraEditors.LabelControl lblNguoiBan;
        private DevExpress.XtraEditors.TextEdit txtDiemTruThuong;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        protected DevExpress.XtraEditors.SimpleButton btnLichSuTichDiem;
        private System.Windows.Forms.Label lblDiemCuaHoaDonNay;
        private System.Windows.Forms.CheckBox chkTruDiem;
        private DevExpress.XtraEditors.TextEdit txtDiaChi;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.SimpleButton btnThemKH;
        private DevExpress.XtraEditors.SimpleButton btnTimKH;
        private DevExpress.XtraEditors.TextEdit txtHoTenKH;
        private DevExpress.XtraEditors.SimpleButton btnBoChon;
        private DevExpress.XtraEditors.TextEdit txtNhom;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.SimpleButton btnDSDaTangQua;
        private System.Windows.Forms.Timer timerEdit;
        private System.Windows.Forms.CheckBox chkChuyenKhoan;
        private System.Windows.Forms.CheckBox chkVNPay;
        private System.Windows.Forms.CheckBox chkQuetThe;
        private System.Windows.Forms.CheckBox chkIsETC;
        private DevExpress.XtraEditors.SimpleButton btnShowTonCacCSKhac;
        private System.Windows.Forms.Timer timerUpdateTheoDoiDiem;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Thay đổi hóa đơn
        /// </summary>
        public event OnVoucherChanged VoucherChanged;

        /// <summary>
        /// Request
        /// </summary>
        public event OnRequestAddNew RequestAddNew;

        /// <summary>
        /// DanhSachChungTu
        /// </summary>
        private Vouchers.DanhSachChungTu _DanhSachChungTu = null;

        /// <summary>
        /// DanhSachChungTu
        /// </summary>
        public Vouchers.DanhSachChungTu DanhSachChungTu
        {
            // The constructors fill this list. The new-invoice branch of Load calls CreateNew on
            // it, so it must hold a loaded list by then; if the constructor's try block throws
            // before the assignment, it is still null.
            get
            {
                return _DanhSachChungTu;
            }

            set
            {
                _DanhSachChungTu = value;
            }
        }

        /// <summary>
        /// ChungTu
        /// </summary>
        private Vouchers.ChungTu _ChungTu = null;

        /// <summary>
        /// ChungTu
        /// </summary>
        public Vouchers.ChungTu ChungTu
        {
            // When Load runs, a null value or a ChungTuID of Guid.Empty selects the new-invoice
            // branch, which replaces this value with a freshly created voucher; any other value is
            // treated as an existing invoice.
            get
            {
                return _ChungTu;
            }

            set
            {
                _ChungTu = value;
            }
        }

        /// <summary>
        /// EditState
        /// </summary>
        private GeneralLibs.EditState _EditState;

        /// <summary>
        /// Returns the grid's DataSource only when it is a DataTable and null otherwise. Before
        /// Load binds the line-item table it yields null, so callers must check for null.
        /// </summary>
        private System.Data.DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is System.Data.DataTable)
                    return customGridKhoanMuc.DataSource
                        as System.Data.DataTable;
                else
                    return null;
            }
        }
        /// <summary>
        /// Starts true; no code shown changes it.
        /// </summary>
        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        /// <summary>
        /// Starts null; no code shown assigns it.
        /// </summary>
        private System.Data.DataRow _DetectedHangTonAm = null;

        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        /// <summary>
        /// Starts as the default DateTime value, DateTime.MinValue.
        /// </summary>
        private System.DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;

        /// <summary>
        /// Field initializers run before the constructor body, so this store-name lookup happens
        /// before InitializeComponent and outside the constructor's try block; an exception here is
        /// not caught there.
        /// </summary>
        string _TenStoreUpper = Lists.DanhMucStore.Instance.StoreNameUpper();
        /// <summary>
        /// EditState
        /// </summary>
        public GeneralLibs.EditState EditState
        {
            get
            {
                return _EditState;
            }

            set
            {
                _EditState = value;
            }
        }

        /// <summary>
        /// For an existing invoice, Load copies _ChungTu.SoTienThuong into this field and shows it
        /// in lblDiemCuaHoaDonNay; for a new invoice it stays 0.
        /// </summary>
        decimal _DiemTichLuyChungTuHienTai = 0;
        decimal _DiemTichLuy = 0;

        DateTime _TimeStart = new DateTime();
        DateTime _TimeEnd = new DateTime();


        bool _Finished = false;

        /// <summary>
        /// Load sets this to _ChungTu.Value1 for an existing invoice and ignores any exception, so
        /// it stays 0 for new invoices or on failure.
        /// </summary>
        protected decimal _SoLuongOld = 0;
        protected decimal _TongSoLuong = 0;

        /// <summary>
        /// constructor
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_TheThanhVien()
        {
            // Any exception from InitializeComponent, the voucher-list load or connection creation
            // is shown and logged, and the form is still constructed. Fields assigned after the
            // failing step, such as DanhSachChungTu or con, then remain null.
            try
            {
                InitializeComponent();
                #region back open
                // The search is for vouchers of type "HoaDonBanLe". It starts at 00:00:01 on the
                // day of a point five minutes before now and ends at 23:59:59 on month 12, day 31
                // of the system date's year.
                Vouchers.DieuKienTimKiemChungTu dk = new Vouchers.DieuKienTimKiemChungTu();
                dk.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // Subtracting five minutes moves the start back one day only in the first five
                // minutes after midnight. At 00:03 the start becomes 00:00:01 of the previous day;
                // at 10:00 it is 00:00:01 of the current day.
                DateTime vdt = DateTime.Now.AddMinutes(-5);
                dk.TuNgay = new GeneralLibs.NullableDate(new System.DateTime(vdt.Year, vdt.Month, vdt.Day, 0, 0, 1));
                // The end year comes from CommonLib.GetSystemDateTime, while the start comes from
                // the local DateTime.Now; the two clocks are not required to agree.
                dk.DenNgay = new GeneralLibs.NullableDate(new System.DateTime(GeneralLibs.CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                this.DanhSachChungTu = new Vouchers.DanhSachChungTu();
                // The loaded list is the one Load later uses to create a new invoice through
                // CreateNew.
                this.DanhSachChungTu.LoadFromDB(dk.BuildSqlStatement(1000000, 1));
                #endregion

                // The connection is created here but not opened.
                con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception e)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(e);
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="chungTu"></param>
        public FrmEditHoaDonBanLe1366x768_TheThanhVien(Vouchers.ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                // The passed voucher is stored before the list is loaded. A null voucher, or one
                // whose ChungTuID is Guid.Empty, still sends Load down the new-invoice branch.
                _ChungTu = chungTu;
                #region back open
                Vouchers.DieuKienTimKiemChungTu dk = new Vouchers.DieuKienTimKiemChungTu();
                dk.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime vdt = DateTime.Now.AddMinutes(-5);
                dk.TuNgay = new GeneralLibs.NullableDate(new System.DateTime(vdt.Year, vdt.Month, vdt.Day, 0, 0, 1));
                dk.DenNgay = new GeneralLibs.NullableDate(new System.DateTime(GeneralLibs.CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                this.DanhSachChungTu = new Vouchers.DanhSachChungTu();
                this.DanhSachChungTu.LoadFromDB(dk.BuildSqlStatement(1000000, 1));
                #endregion

                con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception e)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(e);
            }
        }

        System.Data.DataTable _TableTheThanhVien = new System.Data.DataTable();
        /// <summary>
        /// Resolved once, when the form is created, from Config.StoreID.
        /// </summary>
        Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

        private void FrmEditHoaDonBanLe1366x768_TheThanhVien_Load(object sender, EventArgs e)
        {
            // When the form is hosted in the designer, Load returns before any database or
            // data-binding work.
            if (this.DesignMode) return;
            btnDSDaTangQua.BringToFront();

            this.ThreadInsertTheoDoiDiemBiThieu();
            GeneralLibs.CommonLib.ShowMainMonitor(this);
            dateEditNgaySinh.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            dateEditNgaySinh.Properties.Mask.EditMask = "dd/MM/yyyy";
            SetReadOnlyThongTinPhieu(false);
            // The button that shows stock at other branches appears only when CheckStoreName
            // accepts the store name; the same store-name test below limits who may edit the date.
            btnShowTonCacCSKhac.Visible = Lists.DanhMucStore.CheckStoreName("WELLEREN");
            // At stores whose name contains "WELLEREN", only SupAdmin, Admin role holders or user
            // names containing "QUANLY" may change the invoice date.
            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                // "SupAdmin" is compared case-sensitively, but the name is upper-cased before the
                // "QUANLY" test, so a user named "quanly01" passes while "supadmin" does not. Any
                // one of the three conditions keeps dateNgay enabled.
                if ((CustomSecurity.User.CurUser.UserName == "SupAdmin") || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {
                }
                else
                {
                    this.dateNgay.Enabled = false;
                }
            }
            // The header shows the business name and address joined by a comma and a space.
            this.lblTenCuaHang.Text = string.Format("{0}, {1}", GeneralLibs.Config.TenDoanhNghiep, GeneralLibs.Config.DiaChi);
            timerKhuyenMai.Interval = 1000;

            try
            {
                // Both the header and the row font of the grid view become Arial 12 bold.
                int _FontSize = 12;
                this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", _FontSize, System.Drawing.FontStyle.Bold);
                this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", _FontSize, System.Drawing.FontStyle.Bold);
                // Every path out of this try must reach FinishShowProgress; if an exception is
                // thrown first, the catch below closes the progress display.
                BasicForms.FrmProgressBar.StartShowProgress();

                // Each picker shows its "Ten" or "Ma" column but stores the "ID" column as
                // EditValue, which is why the code below assigns Guid IDs to EditValue.
                cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.Instance.DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                cmbKho.DataSource = Lists.DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // The item picker lists only items in use that are not gifts, and shows the item
                // code as its display text.
                cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKhongPhaiQuaTang().DataView;
                cmbMaHang.PopupWidth = 550;
                cmbMaHang.PopupHeight = 297;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                // The two branches add the same columns with the same widths and order; only the
                // caption of the GiaBia column differs.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán lẻ", 35, 4);
                }
                else
                {
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
                // Number search is on only when the setting allows it; any other value turns
                // it off.
                if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == GeneralLibs.SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;


                cmbThueSuat.DataSource = Lists.DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DisplayColumn = "Ma";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                // This lookup definition is used by the grid's VatTuHangHoa1ID column. It uses the
                // same item source as cmbMaHang but gives the "Ma" column a width of 100 instead
                // of 120.
                CustomControls.DataForGrid df = null;
                df = new CustomControls.DataForGrid();
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;
                df.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKhongPhaiQuaTang().DataView;
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    df.AddVisibleColumn("Ma", "Mã", 100, 1);
                    df.AddVisibleColumn("Ten", "Tên", 150, 2);
                    df.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    df.AddVisibleColumn("GiaBia", "Giá bán lẻ", 35, 4);
                }
                else
                {
                    df.AddVisibleColumn("Ma", "Mã", 100, 1);
                    df.AddVisibleColumn("Ten", "Tên", 150, 2);
                    df.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    df.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
                df.DisplayColumn = "Ma";
                df.ValueColumn = "ID";
                // Clear removes every entry, not just this key, and only when the key is already
                // present. This lets a repeated Load add the key again without the duplicate-key
                // exception that Hashtable.Add throws; when the key is absent, other entries are
                // kept.
                if (customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"))
                    customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", df);


                //nếu tạo mới
                if (this.ChungTu == null ||
                    this.ChungTu.ChungTuID == Guid.Empty)
                {
                    // A user with no full name gets an empty seller label.
                    if (CustomSecurity.User.CurUser.FullName == null)
                        lblNguoiBan.Text = "";
                    else
                        lblNguoiBan.Text = GeneralLibs.CommonLib.ConvertToString(CustomSecurity.User.CurUser.FullName);

                    // The machine is found by this computer's hardware ID; if there is no match,
                    // lblTenMay keeps its designer text.
                    Lists.MayTinh mt = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                    if (mt != null) lblTenMay.Text = mt.Ten;

                    // The new invoice comes from the list loaded in the constructor. Its dependent
                    // "PhieuXuatKho" voucher holds the line items, so grid rows are stored on that
                    // dependent voucher and not on the invoice itself.
                    this.ChungTu = DanhSachChungTu.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    this.ChungTu.LoadDanhSachChungTuPhuThuoc();
                    Vouchers.ChungTu ctpt = this.ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    ctpt.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = ctpt.DanhSachKhoanMuc.DataTable;
                    // The column layout is filtered by the invoice's voucher type, not by the
                    // dependent voucher's type.
                    customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(this.ChungTu.LoaiChungTuID));

                    // The default customer is the one named "Khách lẻ" in the customer list; if
                    // there is none, cmbDoiTuong is left unset.
                    Lists.DoiTuong dttm = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (dttm != null)
                    {
                        this.cmbDoiTuong.EditValue = dttm.ID;
                    }
                    cmbMaHang.EditValue = null;

                    //đặt mặc định kho trước trường hợp kho không có giá trị cần lưu ý
                    if (GeneralLibs.LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = GeneralLibs.LocalSettings.HeThong.KhoID;

                    // This fallback applies only if no warehouse was set from the local settings.
                    // With exactly one warehouse defined it is chosen automatically; with two or
                    // more, the picker stays empty.
                    if (GeneralLibs.CommonLib.ConvertToGuid(cmbKho.EditValue) == Guid.Empty &&
                        Lists.DanhMucKho.Instance.Count == 1)
                        cmbKho.EditValue = Lists.DanhMucKho.Instance[0].ID;

                    // The tax rate from the local settings is applied first. The rate with code
                    // "V00" is used only when that setting gives Guid.Empty and the lookup found a
                    // row.
                    Lists.ThueSuat ts = Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", "V00");
                    cmbThueSuat.EditValue = GeneralLibs.LocalSettings.HeThong.ThueSuatID;
                    if (GeneralLibs.CommonLib.ConvertToGuid(cmbThueSuat.EditValue) == Guid.Empty &&
                        ts != null)
                        cmbThueSuat.EditValue = ts.ID;

                    // When warehouse choice at login is required, the warehouse picked at login
                    // replaces any default set above. Whether the user may change it afterwards
                    // depends on AllowChangeKho.
                    if (GeneralLibs.Config.BatBuocChonKhoKhiLogin == GeneralLibs.BatBuocChonKhoKhiLogin.DuocPhep)
                    {
                        cmbKho.EditValue = GeneralLibs.LocalSettings.KhoIDSelected;
                        cmbKho.Enabled = GeneralLibs.LocalSettings.AllowChangeKho;
                    }
                    // Runs after every default above has been applied.
                    Reset(true);
                }
                else
                {
                    // Any failure while looking up the seller is ignored, and lblNguoiBan keeps
                    // its current text.
                    try
                    {
                        CustomSecurity.User us = CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID);
                        if (us == null || us.FullName == null)
                            lblNguoiBan.Text = "";
                        else
                            lblNguoiBan.Text = GeneralLibs.CommonLib.ConvertToString(us.FullName);
                    }
                    catch (Exception err) { }

                    // If StartWithSoMay accepts the invoice number, its first two characters name
                    // the machine. For example, a number beginning "07" gives "07". Otherwise the
                    // current computer's machine number is used, and that number is looked up by
                    // order number.
                    string soMay = "";
                    if (GeneralLibs.CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        soMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        Lists.MayTinh mtby = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                        if (mtby != null) soMay = mtby.GetSoMay();
                    }
                    Lists.MayTinh mt = Lists.DanhMucMayTinh.Instance.GetByOrderNumber(soMay);
                    if (mt != null) lblTenMay.Text = mt.Ten;

                    try
                    {
                        _SoLuongOld = _ChungTu.Value1;
                    }
                    catch (Exception err) { }

                    // The saved voucher fields are copied into the pickers and total boxes. Value8
                    // goes to the discount total, Value13 to txtTongGiaBia, SoTienNT to the grand
                    // total, Value11 to txtTongDauHang, and SoTienTruTichLuy to the points
                    // deduction.
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtTongGiaBia.EditValue = _ChungTu.Value13;
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongDauHang.EditValue = _ChungTu.Value11;
                    txtDiemTruThuong.EditValue = _ChungTu.SoTienTruTichLuy;

                    // Value2 is the amount the customer handed over and Value3 is the change
                    // returned, as shown in the corresponding boxes.
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;

                    // The payment method is stored as text in TenAnh. An exact match checks one
                    // box; any other text clears all three.
                    string tienMat = GeneralLibs.CommonLib.ConvertToString(_ChungTu.TenAnh);
                    switch (tienMat)
                    {
                        case "Chuyển khoản":
                            this.chkChuyenKhoan.Checked = true;
                            break;
                        case "VNPay":
                            this.chkVNPay.Checked = true;
                            break;
                        case "Quẹt thẻ":
                            this.chkQuetThe.Checked = true;
                            break;
                        default:
                            this.chkQuetThe.Checked = this.chkVNPay.Checked = this.chkChuyenKhoan.Checked = false; break;
                    }

                    // The birth date is cleared first, so it stays empty when no member-tracking
                    // row exists for this voucher.
                    dateEditNgaySinh.EditValue = null;
                    // The member-tracking row is looked up by the voucher's ID. Each copy below
                    // has its own try, so a missing column or a bad value skips only that one
                    // field.
                    System.Data.DataRow rw = Lists.DanhMucTheoDoiDiem.Instance.GetRowByChungTuInDB(_ChungTu.ChungTuID);
                    if (rw != null)
                    {
                        try
                        {
                            this.txtHoTenKH.EditValue = GeneralLibs.CommonLib.ConvertToString(rw["HoTen"]);
                        }
                        catch (Exception err) { }

                        try
                        {
                            this.dateEditNgaySinh.EditValue = GeneralLibs.CommonLib.ConvertToDateTimeOrNull(rw["NgaySinh"]);
                        }
                        catch (Exception err) { }
                        try
                        {
                            this.txtDiaChi.EditValue = GeneralLibs.CommonLib.ConvertToString(rw["DienThoai"]);
                        }
                        catch (Exception err) { }
                        try
                        {
                            this.txtNhom.EditValue = GeneralLibs.CommonLib.ConvertToString(rw["Nhom"]);
                        }
                        catch (Exception err) { }

                    }
                    this.txtGhiChu.Text = _ChungTu.GhiChu;
                    // The points label appears only when a customer name is entered and the
                    // invoice total is above zero.
                    this._DiemTichLuyChungTuHienTai = _ChungTu.SoTienThuong;
                    if (txtHoTenKH.Text.Trim() != "" && _ChungTu.SoTienNT > 0)
                    {
                        lblDiemCuaHoaDonNay.Visible = true;
                        lblDiemCuaHoaDonNay.Text = string.Format("Điểm sẽ được tích từ đơn này: {0}", _DiemTichLuyChungTuHienTai.ToString("### ### ### ##0.##"));
                    }
                    // The chained assignment gives Checked and Visible the same value, so the gift
                    // box is shown and checked only for gift invoices.
                    this.chkTangQua.Checked = this.chkTangQua.Visible = _ChungTu.TrueFalse1;
                    chkIsETC.Checked = _ChungTu.IsETC;
                    SetEditState(GeneralLibs.EditState.Modifying);
                    ((DevExpress.XtraEditors.TextEdit)this.txtSo).EditValue = _ChungTu.So;

                    // Only the first dependent voucher's line items are bound to the grid.
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    Vouchers.ChungTu ctpt = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    ctpt.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = ctpt.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                }

                // Runs after the grid has been bound in either branch.
                SetNumberDisplayFormat();

                BasicForms.FrmProgressBar.FinishShowProgress();

                // The timer is started before its Interval is set to one minute.
                timer.Start();

                timer.Interval = 60000;

                lblDiemCuaHoaDonNay.Visible = false;


                // Only saved or modifying invoices get the mismatch-update thread and a totals
                // refresh; both run after the grid and the total boxes have been filled.
                if (_EditState == GeneralLibs.EditState.Saved || _EditState == GeneralLibs.EditState.Modifying)
                {
                    GeneralLibs.CommonLib.UpdateHoaDonLechTienThread(this);
                    this.FillTongCong();
                }

                // The handler is attached only when setup succeeds, and again on every Load run
                // that succeeds.
                txtHoTenKH.LostFocus += new EventHandler(txtHoTenKH_LostFocus);
            }
            catch (Exception err)
            {
                // An exception anywhere in setup closes the progress display before it is
                // reported.
                BasicForms.FrmProgressBar.FinishShowProgress();
                BasicForms.FrmExceptionNotifier.ShowAndLog(err);
            }
        }
        void txtHoTenKH_LostFocus(object sender, EventArgs e)
        {
        }
    }
}
