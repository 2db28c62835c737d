/*
 * Edits a single voucher of type HoaDonBanLe, along with optional patient, prescriber and
 * clinic-record details. Its line items sit in a dependent PhieuXuatKho voucher. Both constructors
 * first open a variant form for certain store names. They then load the voucher list for the
 * current search window and prepare a SQL connection and command. The Load handler fills the
 * lookup combos and the grid's item lookup. It then either creates a new voucher with its
 * dependent voucher or copies an existing voucher's fields into the controls. Last, for vouchers
 * being created or modified, it starts CommonLib.UpdateHoaDonLechTienThread and calls
 * FillTongCong.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using Vouchers;
using CustomControls;
using CustomSecurity;
using DevExpress.Data;
using System.Threading;
using KhuyenMai;
using System.Runtime.ExceptionServices;
using System.Security;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768 : FrmBase
    {
        /// <summary>
        /// Declared for listeners of this form. The code in this file never raises it.
        /// </summary>
        public event OnVoucherChanged VoucherChanged;

        public event OnRequestAddNew RequestAddNew;

        /// <summary>
        /// Holds the vouchers loaded in the constructor. When the form opens with no saved voucher,
        /// Load creates the new one through this list, so it must be loaded before Load runs.
        /// </summary>
        private DanhSachChungTu _DanhSachChungTu;
        /// <summary>
        /// The voucher being edited. It is null or has an empty ChungTuID until Load creates one. A
        /// non-empty ID makes Load take the existing-voucher path.
        /// </summary>
        private ChungTu _ChungTu;
        /// <summary>
        /// Checked at the end of Load: only CreatingNew or Modifying triggers the background update
        /// and FillTongCong. SetEditState moves it to Modifying on the existing-voucher path.
        /// </summary>
        private EditState _EditState;
        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }
        public ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }
        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }

        /// <summary>
        /// Gives the grid's bound table, or null when the grid is bound to something else or to
        /// nothing. Callers must check for null before reading rows.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get { return customGridKhoanMuc.DataSource is DataTable ? customGridKhoanMuc.DataSource as DataTable : null; }
        }
        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        private DataRow _DetectedHangTonAm = null;
        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        private DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;
        #region
        /// <summary>
        /// Set in Load from the loaded voucher's Value1. It stays 0 for a new voucher, or when
        /// reading Value1 throws.
        /// </summary>
        protected decimal _SoLuongOld = 0;
        /// <summary>
        /// Created in both constructors from LocalSettings.ConnectString. Neither the constructors
        /// nor Load opens it.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        protected decimal _TongSoLuong = 0;
        /// <summary>
        /// Field initializers run before either constructor body, so these store values can already
        /// be read at the start of the constructor.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        private string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();
        #endregion
        /// <summary>
        /// Used when no voucher is passed in. Load then sees _ChungTu as null and builds a new
        /// voucher.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768()
        {
            try
            {
                // For certain store names, a variant form is created, brought to the front with
                // ShowToFront, and Close is called on this instance. The first branch matches on
                // the cached upper-case store name; the other two go through CheckStoreName.
                if (_TenStoreUpper.Contains("WELLEREN"))
                {
                    FrmEditHoaDonBanLe1366x768_TheThanhVien frmObmeRo = new FrmEditHoaDonBanLe1366x768_TheThanhVien();
                    CommonLib.ShowToFront(frmObmeRo);
                    this.Close();
                }
                else if (DanhMucStore.CheckStoreName("KHAITHUE"))
                {
                    FrmEditHoaDonBanLe1366x768_KhaiThue frmKhaiThue = new FrmEditHoaDonBanLe1366x768_KhaiThue();
                    CommonLib.ShowToFront(frmKhaiThue);
                    this.Close();
                }
                else  if ( DanhMucStore.CheckStoreName("FENVIZA"))
                {
                    FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline frmKhaiThue = new FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline();
                    CommonLib.ShowToFront(frmKhaiThue);
                    this.Close();
                }
                InitializeComponent();

                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The search window starts at 00:00:01 on the day of now minus five minutes. For
                // example, at 00:03 the start moves back to 00:00:01 of the previous day, because
                // 00:03 minus five minutes is 23:58 of that day. The window ends at 23:59:59 on 31
                // December of the system date's year.
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                dieuKien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                // Fills the voucher list with the results of the search above. Load needs this
                // list to create a new voucher.
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000, 1));

                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Used to open a given voucher. The voucher is stored only after the store checks and
        /// InitializeComponent, and then it takes the same voucher-list and connection setup as the
        /// other constructor.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768(ChungTu chungTu)
        {
            try
            {
                // Unlike the other constructor, this check calls CheckStoreName rather than
                // reading the cached upper-case name.
                if (DanhMucStore.CheckStoreName("WELLEREN"))
                {
                    FrmEditHoaDonBanLe1366x768_TheThanhVien frmObmeRo = new FrmEditHoaDonBanLe1366x768_TheThanhVien(chungTu);
                    CommonLib.ShowToFront(frmObmeRo);
                    this.Close();
                }
                else if (DanhMucStore.CheckStoreName("KHAITHUE"))
                {
                    FrmEditHoaDonBanLe1366x768_KhaiThue frmKhaiThue = new FrmEditHoaDonBanLe1366x768_KhaiThue(chungTu);
                    CommonLib.ShowToFront(frmKhaiThue);
                    this.Close();
                }
                else if (DanhMucStore.CheckStoreName("FENVIZA"))
                {
                    FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline frmKhaiThue = new FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline(chungTu);
                    CommonLib.ShowToFront(frmKhaiThue);
                    this.Close();
                }
                InitializeComponent();

                _ChungTu = chungTu;
                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                dieuKien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000, 1));

                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditHoaDonBanLe1366x768_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so no catalogs or database reads are needed at design
            // time.
            if (DesignMode) return;

            CommonLib.ShowMainMonitor(this);
            SetReadOnlyThongTinPhieu(false);
            // With no clinic connection string configured, the clinic record number combo, its
            // label and its update button are hidden. The clinic history query further down still
            // runs, and its failure is swallowed.
            if (Config.ConnectionStringPMPhongKham == "")
            {
                lblSoKham.Visible = cmbSoHoSokhamBenh.Visible = btnCapNhatSKB.Visible = false;
            }
            else
            {
                lblSoKham.Visible = cmbSoHoSokhamBenh.Visible = btnCapNhatSKB.Visible = true;
            }
            // For one store name, date editing is turned off unless the user is SupAdmin, has an
            // Admin role key, or has a user name whose upper-case form contains QUANLY.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") ||
                                                    CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {

                }
                else
                {
                    dateNgay.Enabled = false;
                }
            }
            // Cleared before the data sources are chosen, so the two checks below on this box
            // always pick the OTC catalog while Load runs. For an existing voucher, the box is set
            // from IsETC only after those sources are bound.
            chkIsETC.Checked = false;
            timerKhuyenMai.Interval = 1000;
            try
            {
                int FontSize = 12;
                customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", FontSize, FontStyle.Bold);
                customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", FontSize, FontStyle.Bold);
                txtNguoiGiamHo.Properties.ReadOnly = true;
                // Paired with FinishShowProgress near the end of the try block. If an exception
                // skips that call, the catch only logs and shows the error.
                FrmProgressBar.StartShowProgress();

                lblTenCuaHang.Text = string.Format("{0}, {1}", Config.TenDoanhNghiep, Config.DiaChi);

                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                if (chkIsETC.Checked == false)
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                cmbMaHang.PopupWidth = 550;
                cmbMaHang.PopupHeight = 297;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                // The two branches differ only in the caption of the price column.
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

                // A config value of Yes turns SearchWithNumber on.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DisplayColumn = "Ma";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                #region Lich sử khám
                try
                {
                    string sqlCommand = "";
                    // Lists both exam records and paraclinical slips, but only those that appear
                    // in Clinic_KhoanMucHoSoKhamBenh. Each row gives ID, Ma and Ngay. An exam row
                    // fills HoSoKhamBenhID and a slip row fills PhieuCanLamSangID, with the other
                    // left NULL. Rows are ordered newest first.
                    sqlCommand = "SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) " +
                                 "\nUNION ALL" +
                                 "\nSELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) ORDER BY Ngay DESC \n";

                    cmbSoHoSokhamBenh.DataSource = CommonLib.GetDataBySql(sqlCommand, Config.ConnectionStringPMPhongKham).DefaultView;
                    cmbSoHoSokhamBenh.DisplayColumn = "Ma";
                    cmbSoHoSokhamBenh.ValueColumn = "ID";
                    cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã", 200, 1);
                    cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay", 320, 2);
                }
                catch (Exception ex)
                {
                }
                #endregion

                #region LoadMaVatTu
                // Describes the item lookup that the grid shows for the VatTuHangHoa1ID column. It
                // uses the same catalog and column set as cmbMaHang, except that the code column
                // is 100 wide here instead of 120.
                DataForGrid dataForGrid = null;

                dataForGrid = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;
                if (chkIsETC.Checked == false)
                    dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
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

                // Clear empties the whole lookup table, not just this key. The Add below then
                // never meets an existing VatTuHangHoa1ID entry, which matters when Load runs
                // again.
                if (customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"))
                    customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                #endregion

                #region Khởi tạo dữ liệu ban đầu
                // This path builds a fresh voucher: a new HoaDonBanLe voucher, then a dependent
                // PhieuXuatKho voucher. The grid edits the dependent voucher's line-item table,
                // not a table of the voucher itself.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    lblNguoiBan.Text = User.CurUser.FullName;

                    MayTinh myMayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                    if (myMayTinh != null) lblTenMay.Text = myMayTinh.Ten;

                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    chungTuPhuThuoc.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // The default customer is picked by the exact name "Khách lẻ". If no customer
                    // has that name, the combo keeps whatever value it had.
                    DoiTuong khachLe = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (khachLe != null)
                    {
                        cmbDoiTuong.EditValue = khachLe.ID;
                    }
                    cmbMaHang.EditValue = null;
                    // The local default warehouse is applied only when it is not an empty Guid.
                    // The tax rate is applied without any check.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    cmbThueSuat.EditValue = LocalSettings.HeThong.ThueSuatID;

                    // When a warehouse must be chosen at login, that choice replaces the local
                    // default. Whether the user may change it is taken from
                    // LocalSettings.AllowChangeKho.
                    if (Config.BatBuocChonKhoKhiLogin == BatBuocChonKhoKhiLogin.DuocPhep)
                    {
                        cmbKho.EditValue = LocalSettings.KhoIDSelected;
                        cmbKho.Enabled = LocalSettings.AllowChangeKho;
                    }
                    Reset(true);
                }
                else
                {
                    // This path loads an existing voucher. It sets the seller, the issuing
                    // machine, the header fields, the totals and the patient and prescriber
                    // fields, then binds the grid to the first dependent voucher's line items.
                    SetDatasourceToCmbBenhNhan();
                    if (_ChungTu.UserID != Guid.Empty) lblNguoiBan.Text = UserList.Instance.GetByID(_ChungTu.UserID).FullName;

                    string sSoMay = "";
                    // If the invoice number starts with a machine number, its first two characters
                    // identify the machine that issued it. Otherwise the current machine is used,
                    // and GetSoMay is called only when the machine lookup finds a match.
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        // For example, a number starting with "03" looks up the machine whose
                        // order number is "03". If no machine matches, the label keeps its
                        // previous text.
                        sSoMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh myMayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (myMayTinh != null) sSoMay = myMayTinh.GetSoMay();
                    }
                    MayTinh maytinh = DanhMucMayTinh.Instance.GetByOrderNumber(sSoMay);
                    if (maytinh != null) lblTenMay.Text = maytinh.Ten;

                    try
                    {
                        // A failure while reading Value1 is swallowed, and _SoLuongOld then keeps
                        // its earlier value of 0.
                        _SoLuongOld = _ChungTu.Value1;
                    }
                    catch (Exception ex)
                    {
                    }
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;

                    // The total boxes are copied straight from the voucher's numbered value fields
                    // and SoTienNT, not recalculated. FillTongCong at the end of Load may
                    // overwrite them.
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtTongGiaBia.EditValue = _ChungTu.Value13;
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongDauHang.EditValue = _ChungTu.Value11;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;


                    // The patient combo shows the name and the address or phone joined by " | ".
                    // For example, "An" and "0901" give "An | 0901". If both are empty, it shows
                    // just " | ".
                    cmbHoTenBenhNhan.EditValue = _ChungTu.HoTenBenhNhan + " | " + _ChungTu.DiaChi_DienThoaiBenhNhan;
                    nmrTuoi.Text = _ChungTu.TuoiBenhNhan.ToString();
                    txtDiaChi_SDT.Text = _ChungTu.DiaChi_DienThoaiBenhNhan;
                    txtNguoiGiamHo.Text = _ChungTu.NguoiGiamHoBenhNhan;
                    txtChuanDoanBacSy.Text = _ChungTu.ChuanDoanBacSy;
                    txtGioiTinhBN.Text = _ChungTu.GioiTinh;
                    txtHoTenBacSy.Text = _ChungTu.HoTenBacSy;
                    txtDiaChiDienThoaiBacSy.Text = _ChungTu.DiaChi_DienThoaiBacSy;
                    dateEditNgayKeDon.EditValue = _ChungTu.NgayKeDonBacSy;
                    chkIsETC.Checked = _ChungTu.IsETC;

                    // The state is switched before the line items are loaded. The final edit-state
                    // check in Load then sees Modifying.
                    SetEditState(EditState.Modifying);

                    txtSo.EditValue = _ChungTu.So;
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // Takes the first dependent voucher as the holder of the line items. Any
                    // further dependent vouchers are not shown in the grid.
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    chungTuPhuThuoc.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                }
                SetNumberDisplayFormat();
                #endregion
                FrmProgressBar.FinishShowProgress();
                // The timer is started with its previous interval, and the interval is set to
                // 60000 ms just after, so it ticks every minute. timerKhuyenMai only gets its 1000
                // ms interval here and is not started in Load.
                timer.Start();
                timer.Interval = 60000;

                // For one store name, the secondary form button is shown. The edit button is then
                // shown only to SupAdmin or to users with "Admin" as a role key or value. For
                // other stores, btnEdit keeps its designer visibility.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnMoFormPhu.Visible = true;
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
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

                // Only vouchers being created or modified start the background update on this form
                // and get their totals filled by FillTongCong.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    CommonLib.UpdateHoaDonLechTienThread(this);
                    FillTongCong();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The designer-managed controls follow. Most are bound or filled in Load and read back by
        /// the rest of the class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LabelControl lblTenCuaHang;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Panel panel4;
        private MultiSearchDropDown multiSearchDropDown1;
        private DividerPanel.Divider divider3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TextEdit textEdit1;
        private LabelControl lblNguoiBan;
        /// <summary>
        /// The line-item grid. Load binds it to the dependent voucher's DanhSachKhoanMuc table, and
        /// _GridDataSouce reads that table back.
        /// </summary>
        private CustomGrid customGridKhoanMuc;
        /// <summary>
        /// Item lookup. It uses the OTC catalog while chkIsETC is unchecked and shows code, name,
        /// active ingredient and price. It is reset to null whenever Load fills the form.
        /// </summary>
        private MultiSearchDropDown cmbMaHang;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private TextEdit txtSo;
        private DateEdit dateNgay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private TextEdit txtTongSoTien;
        private System.Windows.Forms.Label lblQuyDoi;
        protected SimpleButton btnPrint;
        protected SimpleButton btnSaveAndPrint;
        protected SimpleButton btnSave;
        protected SimpleButton btnCreateNew;
        private LabelControl labelControl1;
        private TextEdit txtTongDauHang;
        private System.Windows.Forms.Label label12;
        private MultiSearchDropDown cmbDoiTuong;
        private TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label lblKhachDua;
        private System.Windows.Forms.Label lblTienThua;
        private TextEdit txtSoTienTraLai;
        protected SimpleButton btnClose;
        private LabelControl labelControl3;
        private LabelControl lblTenMay;
        private MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        private GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label15;
        private MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Ticks every 60 seconds once Load has run.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private LabelControl lblThongTinTonKho;
        private TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected SimpleButton btnEdit;
        private LabelControl lblKhuyenMai;
        /// <summary>
        /// Set to 1000 ms in Load but not started there.
        /// </summary>
        private System.Windows.Forms.Timer timerKhuyenMai;
        /// <summary>
        /// Public, unlike the other total boxes. For an existing voucher, Load fills it from
        /// Value13.
        /// </summary>
        public TextEdit txtTongGiaBia;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private NumericTextEdit nmrTuoi;
        private TextEdit txtDiaChi_SDT;
        private System.Windows.Forms.Label lblNguoiGiamHo;
        private TextEdit txtNguoiGiamHo;
        private System.Windows.Forms.Label lblGhiChu;
        private TextEdit txtChuanDoanBacSy;
        private System.Windows.Forms.Label label18;
        private TextEdit txtDiaChiDienThoaiBacSy;
        private System.Windows.Forms.Label label19;
        private TextEdit txtHoTenBacSy;
        private System.Windows.Forms.Label label21;
        private DateEdit dateEditNgayKeDon;
        /// <summary>
        /// Unchecked at the start of Load, then set from the voucher's IsETC on the
        /// existing-voucher path, after the catalogs have been chosen.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIsETC;
        private SimpleButton btnLuuAnh;
        private SimpleButton btnXemAnh;
        private SimpleButton btnReload;
        private System.Windows.Forms.Label label17;
        private TextEdit txtGioiTinhBN;
        private SimpleButton btnSinhSoHoaDonNew;
        protected SimpleButton btnMoFormPhu;
        private SimpleButton btnThemKhachHang;
        private SimpleButton btnCapNhatSKB;
        private System.Windows.Forms.Label lblSoKham;
        /// <summary>
        /// Bound to the clinic history query. It is hidden, along with its label and btnCapNhatSKB,
        /// when no clinic connection string is configured.
        /// </summary>
        private MultiSearchDropDown cmbSoHoSokhamBenh;
        protected SimpleButton btnLichSuNguoiMua;
        /// <summary>
        /// For an existing voucher, Load sets it to the patient name and the contact text joined by
        /// " | ", after SetDatasourceToCmbBenhNhan has run.
        /// </summary>
        private MultiSearchDropDownForReason cmbHoTenBenhNhan;
    }
}
