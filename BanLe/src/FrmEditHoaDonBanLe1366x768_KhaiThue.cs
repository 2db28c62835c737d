/*
 * Edits one retail sales invoice, including its buyer and tax-invoice details, at a fixed 1366x768
 * layout. Each constructor loads the retail invoices from roughly today to the end of the year and
 * prepares a SQL connection. Load then fills the lookup combos and the line grid. For a new
 * invoice, Load creates the invoice and a child stock-issue voucher whose line-item table backs
 * the grid. For a stored invoice, Load shows its saved totals and buyer data and binds the lines
 * of its first dependent voucher. Checks on the store name and the user's roles decide which
 * controls are usable, and SetEditState keeps the save and print buttons in line with the current
 * state.
 */
using System;
using System.Linq;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data.OleDb;
using DevExpress.XtraEditors;
using CustomControls;
using Vouchers;
using Lists;
using GeneralLibs;
using KhuyenMai;
using CustomSecurity;
using ListForms;
using DevExpress.XtraBars;
using System.Net.NetworkInformation;
using BasicForms;

using System.Net.Mail;
using System.Net.Mime;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThue : BasicForms.FrmBase
    {
        #region Khai báo biến

        /// <summary>
        /// Each constructor builds this connection from the local connection string but does not
        /// open it, and cmd is created from it, so both share one connection.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;

        public delegate void OnVoucherChanged();
        public event OnVoucherChanged VoucherChanged;

        public delegate void OnRequestAddNew();
        public event OnRequestAddNew RequestAddNew;

        /// <summary>
        /// Retail invoices loaded by the constructors. When Load starts a new invoice, it creates
        /// the working invoice from this list with CreateNew.
        /// </summary>
        private DanhSachChungTu _DanhSachChungTu;
        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }

        /// <summary>
        /// The invoice being edited. If it is null or its ChungTuID is Guid.Empty, Load starts a
        /// new invoice; otherwise Load displays the stored one and sets the state to Saved.
        /// </summary>
        private ChungTu _ChungTu;
        public ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }

        /// <summary>
        /// Holds the state last passed to SetEditState; Load reads it afterwards to decide whether
        /// to run the saved-invoice refresh.
        /// </summary>
        private EditState _EditState;
        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }

        /// <summary>
        /// Returns the grid's bound table, or null when the grid is bound to anything other than a
        /// DataTable, including nothing, so callers must check for null. After Load, the grid is
        /// bound to the stock-issue voucher's line-item table.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get {
                if (customGridKhoanMuc.DataSource is DataTable) return customGridKhoanMuc.DataSource as DataTable;
                else return null;
            }
        }

        private bool _AllowSave = true;

        private bool _AllowShowMessageXuatHangAm = true;

        private DataRow _DetectedHangTonAm = null;

        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        /// <summary>
        /// new DateTime() is DateTime.MinValue, so any real timestamp compares as later than this
        /// starting value.
        /// </summary>
        DateTime _TimeReloadLatest = new DateTime();

        private bool _PreventFillTongCong = false;

        /// <summary>
        /// Load copies Value1 of a stored invoice here. It stays 0 for a new invoice, and also when
        /// reading Value1 throws.
        /// </summary>
        protected decimal _SoLuongOld = 0;
        protected decimal _TongSoLuong = 0;
        /// <summary>
        /// Field initializers run before any constructor body and outside the constructors' try
        /// blocks. A failure in these store lookups therefore escapes the constructor instead of
        /// being shown and logged. _Store is found by the configured StoreID.
        /// </summary>
        string _TenStoreUpper = Lists.DanhMucStore.Instance.StoreNameUpper();
        /// <summary>
        /// Set only by the three-argument constructor; false with the other two.
        /// </summary>
        bool _AutoPostInvoice = false;
        Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        #endregion        

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblTenCuaHang;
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
        private DevExpress.XtraEditors.LabelControl lblNguoiBan;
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
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTongDauHang;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label lblKhachDua;
        private System.Windows.Forms.Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.Windows.Forms.Timer timerKhuyenMai;
        public DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private System.Windows.Forms.CheckBox chkIsETC;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        protected DevExpress.XtraEditors.SimpleButton btnMoFormPhu;
        protected DevExpress.XtraEditors.SimpleButton btnLichSuNguoiMua;
        private CustomControls.MultiSearchDropDown cmbPTTT;
        private CustomControls.MultiSearchDropDown cmbKyHieuHoaDonInvoice;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.SimpleButton btnDownPDFInvoice;
        private DevExpress.XtraEditors.SimpleButton btnDSinvoice;
        private DevExpress.XtraEditors.SimpleButton btnCapNhatInvioce;
        private DevExpress.XtraEditors.SimpleButton btnSaveInvoice;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtMST;
        private DevExpress.XtraEditors.TextEdit txtCty;
        protected DevExpress.XtraEditors.SimpleButton btnTraCuuMST;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraEditors.TextEdit txtNganHang;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtDiaChi;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.TextEdit txtSTK;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.TextEdit txtSDT;
        private System.Windows.Forms.Label label17;
        protected DevExpress.XtraEditors.SimpleButton btnReloadKH;
        private CustomControls.MultiSearchDropDown cmbTimKiem;
        private System.Windows.Forms.Label label27;
        private CustomControls.MultiSearchDropDownForReason cmbTenKH;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkGiamDoanhThuTheoNQ;
        private System.Windows.Forms.Label label18;
        public DevExpress.XtraEditors.TextEdit txtTienGiam;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;

        #endregion

        /// <summary>
        /// Searches for vouchers of type HoaDonBanLe and loads them into _DanhSachChungTu, then
        /// creates the connection and command. An exception is shown and logged, and every
        /// assignment after the failing step is skipped, so con can be left null.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_KhaiThue()
        {
            try
            {
                InitializeComponent();

                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The date of five minutes ago sets the start, so in the first five minutes after
                // midnight the previous day stays in range. Example: opened at 00:03 on 10 March,
                // tuNgay is 9 March 23:58, and the range starts 9 March 00:00:01.
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                // The end is 31 December 23:59:59 of the year from CommonLib.GetSystemDateTime,
                // while the start comes from the local clock.
                dieuKien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                // A page size of 1000000 with page 1 asks for the whole date range in a single
                // page.
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000,1));
                this.con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = this.con.CreateCommand();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs the same setup as the parameterless constructor but keeps the given invoice for
        /// Load to open. Passing null, or an invoice with an empty ChungTuID, still leads Load to
        /// start a new invoice.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_KhaiThue(ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;
                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                dieuKien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000,1));
                this.con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = this.con.CreateCommand();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same as the one-argument constructor, and also stores autoPostInvoice in
        /// _AutoPostInvoice.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_KhaiThue(ChungTu chungTu, bool autoPostInvoice)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;
                _AutoPostInvoice = autoPostInvoice;
                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                dieuKien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000, 1));
                this.con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = this.con.CreateCommand();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditHoaDonBanLe1366x768_KhaiThue_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so the database and user lookups below never run
            // there.
            if (this.DesignMode) return;

            CommonLib.ShowMainMonitor(this);

            // When the store's uppercase name contains this marker, only the exact account name
            // checked, users with an "Admin" role key, or user names containing QUANLY in any case
            // keep the date enabled. The empty branch leaves the date as it is for those users.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.ContainsKey("Admin") || User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {

                }
                else
                {
                    dateNgay.Enabled = false;
                }
            }

            // The box is cleared at the top of Load, so the product lists below take the OTC
            // branch on this load.
            this.chkIsETC.Checked = false;
            // Sets the promotion timer's period to 1000 ms; this method does not start that timer.
            this.timerKhuyenMai.Interval = 1000;

            try
            {
                //lấy danh sách khách hàng sỉ
                SetDatasourceToCmbTenKH();
                SetDatasourceToCmbTimKiem();
                int fontSize = 12;
                // Grid header and rows both use 12 pt bold Arial.
                this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Bold);
                this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Bold);

                // This progress display is finished near the end of the try block, after number
                // formatting.
                BasicForms.FrmProgressBar.StartShowProgress();

                lblTenCuaHang.Text = string.Format("{0}, {1}", Config.TenDoanhNghiep, Config.DiaChi);
                // Combos show code and name but hold the ID as their value. Later assignments to
                // EditValue therefore use Guid IDs.
                cmbDoiTuong.DataSource = ((DanhMucDoiTuong) DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang()).DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");


                cmbKho.DataSource = ((DanhMucDoiTuong)DanhMucKho.Instance).DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                FillDataKyHieuHoaDon();  

                // The product combo gets the OTC or non-OTC list depending on the ETC box, opens a
                // 550x297 pixel popup, and shows Ma while storing ID.
                if (!this.chkIsETC.Checked) cmbMaHang.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC()).DataView;
                else cmbMaHang.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC()).DataView;

                cmbMaHang.PopupWidth = 550;
                cmbMaHang.PopupHeight = 297;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                // The two branches differ only in the price column's header text.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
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

                // Search by number is enabled only when the configuration value is DuocPhep; any
                // other value turns it off.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                // The grid's in-cell product picker has its own data source and columns, keyed by
                // the VatTuHangHoa1ID column. Its code column is 100 px wide, against 120 px in
                // the combo.
                CustomControls.DataForGrid dataForGrid = new CustomControls.DataForGrid();
                this.customGridKhoanMuc.PopupHeight = 297;
                this.customGridKhoanMuc.PopupWidth = 550;

                if (!this.chkIsETC.Checked) dataForGrid.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC()).DataView;
                else dataForGrid.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC()).DataView;

                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    dataForGrid.AddVisibleColumn("GiaBia", "Giá bán lẻ", 35, 4);
                }
                else
                {
                    dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
                dataForGrid.DisplayColumn = "Ma";
                dataForGrid.ValueColumn = "ID";

                // Adding a key that already exists would throw, so the whole table is cleared
                // first when the key is present. This also drops every other entry, leaving only
                // this one.
                if (this.customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID")) this.customGridKhoanMuc.HtDataForGrid.Clear();
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    // hóa đơn bán lẻ mới
                    lblNguoiBan.Text = User.CurUser.FullName;

                    // Shows the name of the machine registered for this hardware ID. If no machine
                    // matches, the label keeps its designer text.
                    MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                    if (mayTinh != null) lblTenMay.Text = mayTinh.Ten;

                    // The invoice and its child stock-issue voucher are created in that order, and
                    // the grid edits the child's line-item table. Product lines therefore live on
                    // the stock-issue voucher, not on the invoice itself.
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();

                    ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    phieuXuatKho.LoadKhoanMuc();

                    customGridKhoanMuc.DataSource = phieuXuatKho.DanhSachKhoanMuc.DataTable;
                    // Column layout comes from the interface configuration filtered by the
                    // invoice's voucher type ID.
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // The default customer is looked up by the exact name "Khách lẻ". If it is
                    // missing, the customer combo stays empty.
                    DoiTuongNghiepVu khachLe = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (khachLe != null)
                    {
                        cmbDoiTuong.EditValue = khachLe.ID;
                    }
                    //Ve mac dinh ban dau
                    cmbMaHang.EditValue = null;

                    // The warehouse comes from local settings when set. When the configuration is
                    // KhongDuocPhep, it is overwritten by the warehouse chosen at login, and the
                    // combo is locked unless AllowChangeKho is true.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    
                    if(Config.BatBuocChonKhoKhiLogin==BatBuocChonKhoKhiLogin.KhongDuocPhep)
                    {
                        //Thay bằng kho user có quyền trên kho
                        cmbKho.EditValue = LocalSettings.KhoIDSelected;
                        cmbKho.Enabled = LocalSettings.AllowChangeKho;
                    }

                    // Runs after all defaults are in place, with true.
                    Reset(true);
                }
                else
                {
                    // Shows the seller from the stored user ID. An empty ID keeps the designer
                    // text.
                    if (_ChungTu.UserID != Guid.Empty) lblNguoiBan.Text = UserList.Instance.GetByID(_ChungTu.UserID).FullName;
                    string soMay = "";
                    // When the invoice number starts with a machine number, its first two
                    // characters name the machine that made it; otherwise the current machine is
                    // used. Example: a number beginning with 03 shows machine 03. If the current
                    // hardware ID is not registered, the machine number is left empty.
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        soMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh mayRieng = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (mayRieng != null) soMay = mayRieng.GetSoMay();
                    }
                    // Looks up the machine by its order number. When soMay is empty or unknown,
                    // the machine label stays unchanged.
                    MayTinh mayTinh = DanhMucMayTinh.Instance.GetByOrderNumber(soMay);
                    if (mayTinh != null) lblTenMay.Text = mayTinh.Ten;
                    try
                    {
                        // If reading Value1 throws, the empty catch keeps _SoLuongOld at 0.
                        _SoLuongOld = _ChungTu.Value1;
                    }
                    catch (Exception ex)
                    {
                    }

                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;

                    // The name combo is given the text "name | phone" built from the stored name
                    // and DiaChi_DienThoaiBenhNhan. The same stored field fills the phone box on
                    // the next line.
                    cmbTenKH.EditValue = _ChungTu.HoTenBenhNhan + " | " + _ChungTu.DiaChi_DienThoaiBenhNhan;
                    txtSDT.EditValue = _ChungTu.DiaChi_DienThoaiBenhNhan;
                    // Totals are shown from stored fields: discount Value8, Value13, total
                    // SoTienNT, Value11, cash given Value2 and change Value3. They are not
                    // recomputed here.
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtTongGiaBia.EditValue = _ChungTu.Value13;
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongDauHang.EditValue = _ChungTu.Value11;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;

                    chkIsETC.Checked = _ChungTu.IsETC;

                    // Entering Saved disables both save buttons and enables printing. This also
                    // makes the check near the end of Load run the refresh.
                    SetEditState(EditState.Saved);

                    txtSo.EditValue = _ChungTu.So;

                    // Chỉ đọc lên, lưu ở Field này
                    chkGiamDoanhThuTheoNQ.Checked = _ChungTu.TrueFalse1;
                    txtTienGiam.EditValue = _ChungTu.SoTienTruTichLuy;

                    // The first dependent voucher is taken as the stock issue, and its line items
                    // are loaded and bound to the grid.
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    phieuXuatKho.LoadKhoanMuc();

                    customGridKhoanMuc.DataSource = phieuXuatKho.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // Runs after the grid is bound and passes the invoice's ThongTinHoaDon, Text1
                    // and Text2 fields with true.
                    SetThongTinKH(_ChungTu.ThongTinHoaDon, _ChungTu.Text1, _ChungTu.Text2, true);
                }

                // Applies to both the new-invoice path and the stored-invoice path.
                SetNumberDisplayFormat();

                BasicForms.FrmProgressBar.FinishShowProgress();
                // The timer is started and then given a 60000 ms period. Setting Interval on a
                // running Windows Forms timer restarts its count, so the first tick comes one
                // minute after this.
                timer.Start();
                timer.Interval = 60000;
                // giao diện phụ
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnMoFormPhu.Visible = true;
                    // hóa đơn này ko cho sửa trên EVDERA (do bán theo toa bác sĩ)
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        btnEdit.Visible = false;
                    }
                    else
                    {
                        btnEdit.Visible = true;
                    }
                }
                else
                {
                    btnMoFormPhu.Visible = false;
                }

                // On the stored-invoice path, SetEditState(Saved) above makes this true, so the
                // background mismatch update and FillTongCong run only then.
                if (_EditState == EditState.Saved)
                {
                    GeneralLibs.CommonLib.UpdateHoaDonLechTienThread(this);
                    FillTongCong();
                }

                // Only the checked account gets the export button made visible. Nothing here hides
                // it, so other users keep its designer visibility.
                if (User.CurUser.UserName == "SupAdmin") btnExportToExcel.Visible = true;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Event Funcrtions

        /// <summary>
        /// Stores the state, passes it to the base form, and then sets the save, save-and-print and
        /// print buttons to match. CreatingNew and Modifying allow saving; Saved allows only
        /// printing. Any other state leaves the buttons unchanged.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                // Passes the property, which already holds editState after the line above, so the
                // base form receives the same value.
                base.SetEditState(EditState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnPrint.Enabled = false;
                        // When the configuration forbids changing the invoice date, the date
                        // becomes read-only on entering an editing state. The Saved branch does
                        // not set it back.
                        if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep) dateNgay.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnPrint.Enabled = true;
                        break;
                }

                // form chỉ in hóa đơn, ko sửa ko lưu gì hết
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnSave.Visible = false;
                }
                else btnSave.Visible = true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
