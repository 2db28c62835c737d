/*
 * Runs the retail-invoice editing form. The constructors load recent retail invoices into a list
 * and create a database command. The Load handler binds the customer, warehouse, item and tax-rate
 * pickers, then either creates a new invoice with a child stock-issue voucher or shows an existing
 * one. The grid edits the child voucher's line-item table, while the header and footer controls
 * mirror fields of the parent invoice. SetEditState sets which buttons and the date editor can be
 * used, ProcessCmdKey maps function keys to form actions, and ExportExcel writes the grid lines as
 * an import-template spreadsheet.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using System.Data.SqlClient;
using Vouchers;
using GeneralLibs;
using DevExpress.XtraEditors.Repository;
using Lists;
using System.ServiceModel;
using System.Media;
using KhuyenMai;
using ListForms;
using System.Data;
using System.Drawing;
using BanHang;
using CustomSecurity;
using CustomControls;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_2016 : FrmBase
    {
        #region Private Members


        private bool _AllowSave = true;

        private bool _AllowShowMessageXuatHangAm = true;

        private DataRow _DetectedHangTonAm = null;

        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        private bool _PrintVoucher = false;

        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);

        /// <summary>
        /// Field initializers run before either constructor body, so the store is looked up from
        /// Config.StoreID as soon as the form is created, before InitializeComponent.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

        #endregion
        DataTable _TableTheThanhVien = new DataTable();

        /// <summary>
        /// Returns the grid's bound table only when the grid is bound to a DataTable, and null for
        /// any other kind of source, including an unbound grid.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Explicit accessors combine handlers with += and -=, so a handler added twice runs twice
        /// and each removal detaches one copy.
        /// </summary>
        public event OnVoucherChanged VoucherChanged
        {
            add { ao += value; }
            remove { ao -= value; }
        }

        public event OnRequestAddNew RequestAddNew
        {
            add { ap += value; }
            remove { ap -= value; }
        }

        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }

        public ChungTu ChungTu
        {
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
        /// Setting this property only stores the value; buttons and editors are updated only
        /// through SetEditState.
        /// </summary>
        public EditState EditState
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

        #endregion

        #region Constructors
        /// <summary>
        /// Prepares the invoice list and the database command; Load later sees _ChungTu as null
        /// here and so builds a new invoice.
        /// </summary>
        public FrmEditHoaDonBanLe_2016()
        {
            try
            {
                InitializeComponent();
                DieuKienTimKiemChungTu _dktk = new DieuKienTimKiemChungTu();
                _dktk.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The start date is taken from five minutes ago and set to 00:00:01 of that day,
                // so just after midnight the list still covers the day before: at 00:03 the window
                // starts at 00:00:01 of the previous day.
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                _dktk.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                // The end date is the last second of the year from the system clock, so the list
                // covers the rest of the current year.
                _dktk.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(_dktk.BuildSqlStatement(1000000, 1));
                // The connection is only constructed here and not opened; the command is tied to
                // it for later use.
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it stores the given invoice first; Load
        /// shows it instead of creating a new one unless it is null or has an empty ChungTuID.
        /// </summary>
        public FrmEditHoaDonBanLe_2016(ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;
                DieuKienTimKiemChungTu _dktk = new DieuKienTimKiemChungTu();
                _dktk.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                _dktk.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                _dktk.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(_dktk.BuildSqlStatement(1000000, 1));
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        #region Virtual Members / Protected Members
        private void FrmEditHoaDonBanLe_2016_Load(object sender, EventArgs e)
        {
            // In the designer, no database or configuration lookups run.
            if (this.DesignMode)
            {
                return;
            }
            timerKhuyenMai.Interval = 1 * 1000;
            try
            {
                Lists.Store currentStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                string name = currentStore.Ten.ToUpper();

                // Search combo, its labels and the add-customer button are shown only when the
                // store name, upper-cased, contains one of the four listed substrings; every other
                // store hides them.
                if (name.Contains("MIREVEX") || name.Contains("VINH") ||name.Contains("TALLATO") || name.Contains("CPIN"))
                {
                    cmbTimKiemHangHoa.Visible = true;
                    labelTimKiem.Visible = true;
                    lblThongTinTonKhoTimKiem.Visible = true;
                    btnThemKhachHang.Visible = true;
                }
                else
                {
                    cmbTimKiemHangHoa.Visible = false;
                    labelTimKiem.Visible = false;
                    lblThongTinTonKhoTimKiem.Visible = false;
                    btnThemKhachHang.Visible = false;
                }
                // The statistics button is both shown and enabled only for stores whose name
                // contains the listed substring.
                if (currentStore.Ten.ToUpper().Contains("VALRAREL"))
                {
                    btnThongKe.Visible = true;
                    btnThongKe.Enabled = true;
                }
                else
                {
                    btnThongKe.Visible = false;
                    btnThongKe.Enabled = false;
                }

                // The progress window opened here is closed both at the end of the try block and
                // in the catch block, so a failure does not leave it open.
                FrmProgressBar.StartShowProgress();

                lblTenCuaHang.Text = string.Format("{0}, {1}", Config.TenDoanhNghiep, Config.DiaChi);

                #region Thiết lập nguồn dữ liệu

                // Đối tượng
                this.cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                this.cmbDoiTuong.DisplayColumn = "Ten";
                this.cmbDoiTuong.ValueColumn = "ID";
                this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                this.cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");

                // Kho chứa
                this.cmbKho.DataSource = DanhMucKho.Instance.DataView;
                this.cmbKho.DisplayColumn = "Ten";
                this.cmbKho.ValueColumn = "ID";
                this.cmbKho.AddVisibleColumn("Ma", "Mã");
                this.cmbKho.AddVisibleColumn("Ten", "Tên");

                // Hàng hóa
                this.cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                this.cmbMaHang.PopupWidth = 500;
                this.cmbMaHang.PopupHeight = 297;
                this.cmbMaHang.DisplayColumn = "Ma";
                this.cmbMaHang.ValueColumn = "ID";
                this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                // The config setting turns number-based searching on or off for this combo, and
                // the same setting is applied to the search combo below.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                {
                    this.cmbMaHang.SearchWithNumber = true;
                }
                else
                {
                    this.cmbMaHang.SearchWithNumber = false;
                }

                //Hàng hóa tìm kiếm
                this.cmbTimKiemHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                this.cmbTimKiemHangHoa.PopupWidth = 500;
                this.cmbTimKiemHangHoa.PopupHeight = 297;
                // Unlike the item-code combo, the search combo displays the item name, though it
                // also stores the item ID.
                this.cmbTimKiemHangHoa.DisplayColumn = "Ten";
                this.cmbTimKiemHangHoa.ValueColumn = "ID";

                this.cmbTimKiemHangHoa.AddVisibleColumn("Ma", "Mã", 120, 1);
                this.cmbTimKiemHangHoa.AddVisibleColumn("Ten", "Tên", 320, 2);
                this.cmbTimKiemHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                {

                    this.cmbTimKiemHangHoa.SearchWithNumber = true;
                }
                else
                {
                    this.cmbTimKiemHangHoa.SearchWithNumber = false;
                }

                //Thuế suất
                this.cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                this.cmbThueSuat.DisplayColumn = "Ten";
                this.cmbThueSuat.ValueColumn = "ID";
                this.cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                this.cmbThueSuat.AddVisibleColumn("Ten", "Tên");


                // Nguồn mặt hàng trên lưới
                DataForGrid mdf = null;
                mdf = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 500;

                // Popup source for the VatTuHangHoa1ID grid column, registered under that column
                // name so the grid shows item codes while storing item IDs in the line table.
                mdf = new DataForGrid();
                mdf.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                mdf.AddVisibleColumn("Ma", "Mã", 100, 1);
                mdf.AddVisibleColumn("Ten", "Tên", 320, 2);
                mdf.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                mdf.DisplayColumn = "Ma";
                mdf.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", mdf);

                // Tax-rate selection is locked for stores whose name contains either listed
                // substring and editable for all other stores.
                if(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN") 
                    || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                {
                    cmbThueSuat.Enabled = false;
                }
                else
                {
                    cmbThueSuat.Enabled = true;
                }
                #endregion
				
				#region Thiết lập gía trị hiển thị

                // Mã máy
                MayTinh myTinh;

                // Biến tạm
                Vouchers.ChungTu tChungTu;

                // A null invoice or one with an empty ID means a new sale is being entered;
                // anything else is shown as an existing invoice.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    // Tên người tạo
                    this.lblNguoiBan.Text = CustomSecurity.User.CurUser.FullName;

                    // Đặt lại tên máy hiện hành cho lblMaMayTinh
                    myTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                    if (myTinh != null)
                    {
                        this.lblTenMay.Text = myTinh.Ten;
                    }

                    // Lập một chứng từ mới
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));

                    // Tạo và nạp ngữ cảnh chứng từ cho chứng từ con
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // Line items live on a child stock-issue voucher rather than on the invoice
                    // itself; the grid is bound to that child's line-item table, so edits in the
                    // grid change the child voucher directly.
                    tChungTu = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    tChungTu.LoadKhoanMuc();

                    // Bảng các khoản mục
                    customGridKhoanMuc.DataSource = tChungTu.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // Defaults the customer to the entry named "Khách lẻ"; if no such customer
                    // exists, the picker is left empty.
                    DoiTuongNghiepVu khachLe = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (khachLe != null)
                    {
                        cmbDoiTuong.EditValue = khachLe.ID;
                    }

                    this.cmbMaHang.EditValue = null;

                    // The warehouse default comes from this machine's local settings and is
                    // applied only when one is configured.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                    {
                        this.cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    }

                    //Khởi tạo thuế suất = 0

                    this.cmbThueSuat.EditValue = (DanhMucThueSuat.Instance.GetByProperty("Ma", "V00") as Lists.DoiTuong).ID;
                    // New invoices start with card payment off; on existing invoices this flag
                    // drives chkThanhToanQuaThe.
                    _ChungTu.TrueFalse1 = false;
                    // Tạo một phiên bán mới
                    Reset();
                }
                else
                {

                    // Tên người tạo
                    if (_ChungTu.UserID != Guid.Empty)
                        if (CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID) != null)
                            this.lblNguoiBan.Text = CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID).FullName;

                    // Số máy tính
                    string SoMay = "";
                    // When the invoice number starts with a machine number, its first two
                    // characters are used; otherwise the machine number comes from this computer's
                    // registration.
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        SoMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh mt = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);

                        
                        // If this machine's hardware ID is not registered, the machine number
                        // is left empty.
                        if (mt != null) SoMay = mt.GetSoMay();
                    }

                    // Both branches give a machine number, which is mapped back to a machine
                    // record to show its name; an empty or unknown number leaves the label
                    // unchanged.
                    myTinh = DanhMucMayTinh.Instance.GetByOrderNumber(SoMay);

                    if (myTinh != null)
                    {
                        this.lblTenMay.Text = myTinh.Ten;
                    }

                    // Đặt lại giá trị lên giao diện
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    txtSo.EditValue = _ChungTu.So;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;
                    // Footer values are read from the invoice's numbered fields: Value8 is total
                    // discount, Value13 total list price, SoTienNT the amount due, Value11 total
                    // quantity, Value2 the cash handed over and Value3 the change.
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtTongGiaBia.EditValue = _ChungTu.Value13;
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;
                    // Posted or not, an existing invoice opens in the Saved state, so it is
                    // read-only until edit mode is entered.
                    if (_ChungTu.GhiSo)
                    {
                        // Nếu chứng từ đã ghi sổ
                        this.SetEditState(EditState.Saved);
                    }
                    else
                    {
                        this.SetEditState(EditState.Saved);
                    }

                    // Tạo và nạp ngữ cảnh chứng từ cho chứng từ con
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // An existing invoice reuses the first dependent voucher as the line-item
                    // holder instead of creating one.
                    tChungTu = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    tChungTu.LoadKhoanMuc();

                    // Bảng các khoản mục
                    customGridKhoanMuc.DataSource = tChungTu.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                }

                // The Excel export button is shown only for the SupAdmin user name or any user
                // with the Admin role; no else branch hides it, so its designer visibility applies
                // to everyone else.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                {
                    btnExportToExcel.Visible = true;
                }

                #endregion

                // Thiết lập định dạng hiển thị của các con số lên giao diện
                this.SetNumberDisplayFormat();

                FrmProgressBar.FinishShowProgress();
                // The timer is started only after all bindings and values are set; on the error
                // path it is not started.
                timer.Start();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        // EditState = chế độ sửa, phương thức này 
        // là nơi quyết định disable, enable hay show các controls
        protected void SetEditState(EditState editState)
        {
            try
            {
                if (editState == EditState.CreatingNew)
                {
                    // Entering a new invoice sets _PrintVoucher; no state shown here clears it
                    // again.
                    _PrintVoucher = true;
                }

                _EditState = editState;
                base.SetEditState(EditState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        this.btnSave.Enabled = true;
                        this.btnSaveAndPrint.Enabled = true;
                        this.btnSavePrintForeign.Enabled = true;

                        this.btnPrint.Enabled = false;
                        // Edit rights are a bit flag: the user's rights for this form, named by
                        // this.Name, are ANDed with Right.Edit, and any nonzero result shows the
                        // Edit button.
                        if (((int)CustomSecurity.User.CurUser.GetRight(this.Name.ToString()) & (int)CustomSecurity.Right.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            // While creating or modifying, Edit stays visible for users with the
                            // right but is disabled, since the invoice is already editable.
                            btnEdit.Enabled = false;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }

                        // The role check just below lets SupAdmin or Admin edit the date whatever
                        // the config says; others keep what the config says.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                        {
                            this.dateNgay.Properties.ReadOnly = true;
                        }

                        // This assignment decides the final state: SupAdmin and Admin-role users
                        // can always change the date, and all others follow DuocPhepSuaNgayHoaDon.
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                        {
                            dateNgay.Properties.ReadOnly = false;
                        }
                        else
                        {
                            dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        }
                        
                        break;
                    case EditState.Saved:
                        this.btnSave.Enabled = false;
                        this.btnSaveAndPrint.Enabled = false;
                        // After saving, Save and Save-and-print are disabled, but printing in the
                        // foreign language and plain printing remain available.
                        this.btnSavePrintForeign.Enabled = true;

                        this.btnPrint.Enabled = true;
                        if (((int)CustomSecurity.User.CurUser.GetRight(this.Name.ToString()) & (int)CustomSecurity.Right.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = true;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }
                        break;
                }
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Thiết lập cách hiển thị các con số ra tầng UI
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                //Hiển thị thông tin phần chân
                FrmBase.FormatTextEdit(this.txtTongSoLuong, TextFormatType.Money);
                // Only the cash-handed-over box stays editable among the footer fields; totals,
                // discount and change are made read-only below because the code computes them.
                FrmBase.FormatTextEdit(this.txtSoTienKhachDua, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtSoTienTraLai, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTongGiaBia, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTongSoTien, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTongChietKhau, TextFormatType.Money);
                // Hiển thị thông tin phần lưới
                FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
                // Đặt lại định dạng cột số lượng
                this.txtTongSoLuong.Properties.ReadOnly = true;
                // Đặt lại định dạng cột giá bán
                this.txtTongGiaBia.Properties.ReadOnly = true;
                // Đặt lại định dạng cột thành tiên
                this.txtTongSoTien.Properties.ReadOnly = true;
                this.txtSoTienTraLai.Properties.ReadOnly = true;
                this.txtTongChietKhau.Properties.ReadOnly = true;
                // Grid lines cannot be added through the grid's new-item row, so items must be
                // entered through other controls.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Hàm xử lý khi có phím nóng được nhấn trên giao diện nhập Hóa Đơn Bán Lẻ
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Each key handled here returns true, so the base class and the focused control
                // never see that key; keys not listed fall through to base processing.
                if (new Keys[] { Keys.F1 }.Contains(keyData))
                {
                    //Xem thông tin tồn kho.
                    if (customGridKhoanMuc.DataSourceRef is DataView && cmbKho.EditValue != null)
                    {
                        FrmShowThongTinTonKho frm = new FrmShowThongTinTonKho((Guid)cmbKho.EditValue, dateNgay, (customGridKhoanMuc.DataSourceRef as DataView).ToTable());
                        frm.ShowDialog();
                        customGridKhoanMuc.DataSourceRef = null;
                    }
                    else if (cmbMaHang.DataSourceRef is DataView && cmbKho.EditValue != null)
                    {
                        FrmShowThongTinTonKho frm = new FrmShowThongTinTonKho((Guid)cmbKho.EditValue, dateNgay, (cmbMaHang.DataSourceRef as DataView).ToTable());
                        frm.ShowDialog();
                        cmbMaHang.DataSourceRef = null;
                    }

                    return true;
                }

                if (new Keys[] { Keys.F2 }.Contains(keyData))
                {
                    Reset();
                    return true;
                }
              
                if (new Keys[] { Keys.F4 }.Contains(keyData))
                {
                    Save();
                    return true;
                }
                if (new Keys[] { Keys.F3 }.Contains(keyData))
                {
                    KhuyenMaiTheoTongTienHoaDon();
                    return true;
                }
                if (new Keys[] { Keys.F8 }.Contains(keyData))
                {

                    SaveAndPrint();

                    return true;
                }
                if (new Keys[] { Keys.F7 }.Contains(keyData))
                {
                    // F7 toggles card payment only while the invoice can be edited; in the Saved
                    // state the key is consumed and nothing changes.
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        this.chkThanhToanQuaThe.Checked = !this.chkThanhToanQuaThe.Checked;
                    }
                    return true;

                }
                if (new Keys[] { Keys.F12 }.Contains(keyData))
                {
                    // F12 prints only a saved invoice; in other states the key is swallowed with
                    // no effect.
                    if (_EditState == EditState.Saved)
                    {
                        Print();
                    }
                    return true;
                }
                if (new Keys[] { Keys.F10 }.Contains(keyData))
                {
                    SaveAndPrintForeignLanguage();
                    return true;

                }
                // F5 and Alt+K both select the whole cash amount and move focus there, so typing
                // replaces the old value.
                if (new Keys[] { Keys.F5, Keys.Alt | Keys.K }.Contains(keyData))
                {
                    ((DevExpress.XtraEditors.TextEdit)this.txtSoTienKhachDua).SelectAll();
                    ((System.Windows.Forms.Control)this.txtSoTienKhachDua).Focus();
                    return true;
                }
                if (new Keys[] { Keys.F9, Keys.Alt | Keys.H }.Contains(keyData))
                {
                    ((System.Windows.Forms.Control)this.cmbMaHang).Focus();
                    return true;
                }

                // Excel import and export use Ctrl+Alt+Shift combinations, matched exactly against
                // keyData.
                if (keyData == (Keys.Control | Keys.Alt | Keys.Shift | Keys.R))
                {
                    ReadFromExcel();
                    return true;
                }
                if (keyData == (Keys.Control | Keys.Alt | Keys.Shift | Keys.E))
                {
                    ExportExcel();
                    return true;
                }
                if (keyData == Keys.F11)
                {

                    TruSoLuongBangPhimTat();
                    return true;

                }
            }
            catch(Exception ex)
            {
                // An error from any shortcut is shown and logged, and the key then goes on to the
                // base class as if it had not been handled.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Opens the export menu at the button's top-left corner; its two items lead to
            // ExportExcelFullInfo or ExportExcel.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcelFullInfo();
        }

        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }
        /// <summary>
        /// Fills the import-template table from the grid lines and saves it to an Excel file named
        /// after the invoice number, company and customer.
        /// </summary>
        protected void ExportExcel()
        {
            DataSet ds = new DataSet();
            // The helper fills the dataset by reference; the "MauNhapHoaDon" table taken from it
            // must exist and must have columns in the order of the values added below.
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable dtMasterExport = ds.Tables["DanhMucHangHoa"];

            DataTable dtDetail = ds.Tables["MauNhapHoaDon"];

            string Ma = "";
            string MaNhom = "";
            string Ten = "";
            decimal SoLuong2 = 0;
            decimal GiaVon;
            decimal GiaGoc = 0;
            decimal ChietKhau = 0;
            // Needs the grid to be bound to a DataTable, because _GridDataSouce is null otherwise;
            // each row's item ID, Value1, Value4 and Value8 must be non-null for the casts.
            foreach (DataRow r in _GridDataSouce.Rows)
            {
                VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
              
                // Lines whose item ID is not in the catalog are skipped and add no row to the
                // export.
                if (vthh != null)
                {
                    Ma = vthh.Ma;
                    MaNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                    SoLuong2 = (decimal)r["Value12"];
                    GiaGoc = (decimal)r["Value1"];
                    GiaVon = (decimal)r["Value4"];
                    ChietKhau = (decimal)r["Value8"];
                    try
                    {
                        // Each exported row holds, in order, the item code, the original price
                        // from Value1, the cost price from Value4 and the discount from Value8.
                        dtDetail.Rows.Add(new object[] {Ma,GiaGoc,GiaVon,ChietKhau });
                    }
                    catch (Exception evt)
                    {
                       
                       throw new Exception(evt.Message);
                    }
                }
            }

            // For example, invoice number 01-0005 for customer "Khách lẻ" gives "01-0005-<company
            // name>-Khách lẻ", using the combo's displayed text.
            string FileName = "";
            
                FileName += txtSo.Text;
                FileName += "-" + Config.TenDoanhNghiep;
                FileName += "-" + cmbDoiTuong.Text;
      
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dtDetail, FileName);
            }
            catch (Exception evt)
            {

                throw new Exception(evt.Message);
            }
            finally
            {
                // The progress window is closed whether the export succeeds or fails.
                FrmProgressBar.FinishShowProgress();
            }
        }

    }
}
