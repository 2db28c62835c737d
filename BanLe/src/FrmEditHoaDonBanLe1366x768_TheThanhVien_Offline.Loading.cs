/*
 * Sets up an editing form for HoaDonBanLe vouchers. Either constructor loads the matching voucher
 * list for a date window and opens a SqlConnection plus command from the local connect string. The
 * Load handler then binds the lookup combos and the line-item grid. A new voucher is created from
 * that list together with a PhieuXuatKho child voucher whose line items feed the grid; a saved
 * voucher instead has its stored values copied into the controls. SetEditState and
 * SetNumberDisplayFormat, called from Load, switch buttons and read-only flags by state and by
 * store name. Load depends on the constructor having filled _DanhSachChungTu, because new vouchers
 * are created from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using DevExpress.XtraEditors.Repository;
using CustomSecurity;
using Vouchers;
using Lists;
using GeneralLibs;
using CustomControls;
using System.Data.SqlClient;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : BasicForms.FrmBase
    {
        // Sự kiện được gọi khi giá trị chứng từ bị thay đổi
        public event OnVoucherChanged VoucherChanged
        {
            add { c += value; }
            remove { c -= value; }
        }

        // Sự kiện yêu cầu tạo mới chứng từ
        public event OnRequestAddNew RequestAddNew
        {
            add { d += value; }
            remove { d -= value; }
        }

        // Danh sách chứng từ trong biểu mẫu nhập xuất
        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }

        // chứng từ thuộc biểu mẫu nhập xuất
        public ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }

        // Trạng thái chứng từ
        public GeneralLibs.EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }

        /// <summary>
        /// Returns the grid's bound table, or null when the grid is bound to anything other than a
        /// DataTable or to nothing.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (this.customGridKhoanMuc.DataSource is DataTable)
                    return this.customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }

        //Có cho phép lưu hóa đơn hay không?
        private bool _AllowSave = true;       
        //Có cho phép hiển thị messagebox thông báo khi xuất hàng âm hay không?
        private bool _AllowShowMessageXuatHangAm = true;
        //Hàng tôn kho bị xuất âm
        private DataRow _DetectedHangTonAm = null;
        //Chương trình khuyến mãi đang active
        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        //Thời điểm load lại dữ liệu gần nhất
        private DateTime _TimeReloadLatest;
        //Có cho điền vào lưới khi thay đổi giá trị combobox mã hàng hay không?
        private bool _PreventFillTongCong = false;
        //Số lượng cũ trước khi chỉnh sửa
        protected decimal _SoLuongOld = 0;
        //Tổng số lượng trong lưới
        protected decimal _TongSoLuong = 0;
        /// <summary>
        /// Read once, when the form object is built, so a store change made later in the session is
        /// not reflected here.
        /// </summary>
        private string _TenStoreUpper = Lists.DanhMucStore.Instance.StoreNameUpper();
        private bool _ShowTheThanhVienCombo = true;
        /// <summary>
        /// Starts as an empty table with no columns.
        /// </summary>
        private System.Data.DataTable _TableTheThanhVien = new System.Data.DataTable();
        /// <summary>
        /// All four counters start at zero for every new form instance.
        /// </summary>
        private int _DoanhSo = 0, _TiLeTien1Diem = 0, _DiemTichLuy = 0, _SoTienDuocTru = 0;
        /// <summary>
        /// Looked up once at construction from the configured StoreID.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        private DateTime _TimeStart, _TimeEnd;
        private bool _Finished = false;

        /// <summary>
        /// Any failure here is shown and logged instead of thrown, so the form can still open
        /// without a voucher list or connection; Load would then fail when it creates a new voucher
        /// from the missing list.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline()
        {
            try
            {
                this.InitializeComponent();                

                DieuKienTimKiemChungTu _DieuKienTimKiemChungTu = new DieuKienTimKiemChungTu();
                // Only HoaDonBanLe vouchers are searched.
                _DieuKienTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The window starts at 00:00:01 on the local day of the moment five minutes ago.
                // For example, at 00:03 that moment falls on the previous day, so the window also
                // covers the whole previous day.
                _DieuKienTimKiemChungTu.TuNgay = new GeneralLibs.NullableDate(new DateTime(DateTime.Now.AddMinutes(-5).Year,
                                                                                            DateTime.Now.AddMinutes(-5).Month,
                                                                                            DateTime.Now.AddMinutes(-5).Day,
                                                                                            0, 0, 1));
                // The window ends at 23:59:59 on the last day of the year taken from
                // CommonLib.GetSystemDateTime(), which is a different clock from the DateTime.Now
                // used for the start.
                _DieuKienTimKiemChungTu.DenNgay = new GeneralLibs.NullableDate(new DateTime(GeneralLibs.CommonLib.GetSystemDateTime().Date.Year,
                                                                                            12,
                                                                                            31,
                                                                                            23, 59, 59));                

                this._DanhSachChungTu = new DanhSachChungTu();
                // The list loaded here is the one Load later uses to create new vouchers.
                this._DanhSachChungTu.LoadFromDB(_DieuKienTimKiemChungTu.BuildSqlStatement(1000000, 1));

                con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand();                                            
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it also keeps the given voucher. Load
        /// then shows that voucher as saved when its ChungTuID is not Guid.Empty; otherwise it
        /// builds a new one.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline(Vouchers.ChungTu chungTu)
        {
            try
            {
                InitializeComponent();

                // Stored before the list load, so the voucher is kept even if the load below
                // throws.
                this._ChungTu = chungTu;

                DieuKienTimKiemChungTu _DieuKienTimKiemChungTu = new DieuKienTimKiemChungTu();
                _DieuKienTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                _DieuKienTimKiemChungTu.TuNgay = new GeneralLibs.NullableDate(new DateTime(DateTime.Now.AddMinutes(-5).Year,
                                                                                            DateTime.Now.AddMinutes(-5).Month,
                                                                                            DateTime.Now.AddMinutes(-5).Day,
                                                                                            0, 0, 1));
                _DieuKienTimKiemChungTu.DenNgay = new GeneralLibs.NullableDate(new DateTime(GeneralLibs.CommonLib.GetSystemDateTime().Date.Year,
                                                                                            12,
                                                                                            31,
                                                                                            23, 59, 59));

                this._DanhSachChungTu = new DanhSachChungTu();
                this._DanhSachChungTu.LoadFromDB(_DieuKienTimKiemChungTu.BuildSqlStatement(1000000, 1));

                con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand(); 
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline_Load(object sender, EventArgs e)
        {
            // The designer runs Load as well; returning here keeps database and user lookups out
            // of design time.
            if (DesignMode)
                return;
            CommonLib.ShowMainMonitor(this);
            SetReadOnlyThongTinPhieu(false);

            // The clinic record controls appear only when a clinic connection string is
            // configured.
            if (Config.ConnectionStringPMPhongKham == "")
            {
                lblSoKham.Visible = btnCapNhatSKB.Visible = cmbSoHoSokhamBenh.Visible = false;
            }
            else
            {
                lblSoKham.Visible = btnCapNhatSKB.Visible = cmbSoHoSokhamBenh.Visible = true;
            }

            // At stores whose upper-cased name contains this marker, only SupAdmin, holders of the
            // Admin role key, or usernames containing QUANLY may change the invoice date.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (User.CurUser.UserName == "SupAdmin"
                    || User.CurUser.RoleList.ContainsKey("Admin")
                    || User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {
                }
                else
                {
                    dateNgay.Enabled = false;
                }
            }

            // Cleared before the product lists are chosen. Both lookups below test this box, so
            // they take the OTC branch here; a saved voucher's IsETC value is only applied later.
            chkIsETC.Checked = false;
            this.timerKhuyenMai.Interval = 1000;
            try
            {
                int fontSize = 12; 
                this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", fontSize, FontStyle.Bold);
                this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", fontSize, FontStyle.Bold);

                this.txtNguoiGiamHo.Properties.ReadOnly = true;

                // Every path out of this try finishes the progress display, either after binding
                // or in the catch.
                BasicForms.FrmProgressBar.StartShowProgress();

                this.lblTenCuaHang.Text = string.Format("{0}, {1}", Config.TenDoanhNghiep, Config.DiaChi);
                this.cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                this.cmbDoiTuong.DisplayColumn = "Ten";
                this.cmbDoiTuong.ValueColumn = "ID";
                this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                this.cmbKho.DataSource = Lists.DanhMucKho.Instance.DataView;
                this.cmbKho.DisplayColumn = "Ten";
                this.cmbKho.ValueColumn = "ID";
                this.cmbKho.AddVisibleColumn("Ma", "Mã");
                this.cmbKho.AddVisibleColumn("Ten", "Tên");

                    if (!chkIsETC.Checked)
                        this.cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                    else
                        this.cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                    this.cmbMaHang.PopupWidth = 550;
                    this.cmbMaHang.PopupHeight = 297;
                    this.cmbMaHang.DisplayColumn = "Ma";
                    this.cmbMaHang.ValueColumn = "ID";
                // The two column sets differ only in the caption of the GiaBia column.
                if(DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    this.cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán lẻ", 35, 4);
                }
                else
                {
                    this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    this.cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }

                // Number search on the product combo is turned on when the config allows it, and
                // off otherwise.
                if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == GeneralLibs.SuDungSearchWithNumberChoCombo.DuocPhep)
                    this.cmbMaHang.SearchWithNumber = true;
                else
                    this.cmbMaHang.SearchWithNumber = false;
                this.cmbThueSuat.DataSource = Lists.DanhMucThueSuat.Instance.DataView;
                this.cmbThueSuat.DisplayColumn = "Ma";
                this.cmbThueSuat.ValueColumn = "ID";
                this.cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                this.cmbThueSuat.AddVisibleColumn("Ten", "Tên");
                try
                {
                    // Lists clinic records and lab slips that have at least one line item, newest
                    // first. Both halves return the record's own ID as ID; the first fills
                    // HoSoKhamBenhID and the second PhieuCanLamSangID, leaving the other null.
                    string sql = "SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) " +
                                "\nUNION ALL" +
                                "\nSELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) ORDER BY Ngay DESC " +
                                "\n";
                    // Runs against the clinic database, not the local one.
                    this.cmbSoHoSokhamBenh.DataSource = GeneralLibs.CommonLib.GetDataBySql(sql, GeneralLibs.Config.ConnectionStringPMPhongKham).DefaultView;
                    this.cmbSoHoSokhamBenh.DisplayColumn = "Ma";
                    this.cmbSoHoSokhamBenh.ValueColumn = "ID";
                    this.cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã",200,1);
                    this.cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay",320,2);
                }
                catch (Exception exc)
                {
                }

                // Supplies the popup lookup for the grid's VatTuHangHoa1ID column. It mirrors the
                // cmbMaHang setup, except the Ma column is narrower.
                DataForGrid dataForGrid = null;
                dataForGrid = new DataForGrid();

                this.customGridKhoanMuc.PopupHeight = 297;
                this.customGridKhoanMuc.PopupWidth = 550;
                    if (!chkIsETC.Checked)
                        dataForGrid.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                    else
                        dataForGrid.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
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
                // An existing entry would make Add throw on a duplicate key, so the table is
                // emptied first. This removes every entry, not just this key.
                if (this.customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"))
                    this.customGridKhoanMuc.HtDataForGrid.Clear();
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

                // A null voucher, or one whose ID is still empty, takes the new-invoice path.
                if (this._ChungTu == null || this._ChungTu.ChungTuID == Guid.Empty)
                {                    
                    this.lblNguoiBan.Text = User.CurUser.FullName;
                    MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                    if (mayTinh != null)
                        this.lblTenMay.Text = mayTinh.Ten;

                    // The new voucher comes from the list loaded in the constructor.
                    this._ChungTu = this._DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    this._ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // Line items belong to this child PhieuXuatKho voucher, so its line-item table
                    // is what the grid edits.
                    ChungTu pxk = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    pxk.LoadKhoanMuc();
                    this.customGridKhoanMuc.DataSource = pxk.DanhSachKhoanMuc.DataTable;
                    // Columns are formatted by the screen layout stored for this voucher type.
                    this.customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(this._ChungTu.LoaiChungTuID));

                    // A new invoice defaults to the customer named "Khách lẻ" when that entry
                    // exists; otherwise the customer stays empty.
                    DoiTuongNghiepVu dtnv = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (dtnv != null)
                    {
                        this.cmbDoiTuong.EditValue = dtnv.ID;
                    }

                    this.cmbMaHang.EditValue = null;

                    // The machine's default warehouse is used only when one is set.
                    if (GeneralLibs.LocalSettings.HeThong.KhoID != Guid.Empty)
                        this.cmbKho.EditValue = GeneralLibs.LocalSettings.HeThong.KhoID;
                    this.cmbThueSuat.EditValue = GeneralLibs.LocalSettings.HeThong.ThueSuatID;

                    // When choosing a warehouse at login is required, the login choice replaces
                    // the default set above, and the combo can be changed only if the settings
                    // allow it.
                    if (GeneralLibs.Config.BatBuocChonKhoKhiLogin == GeneralLibs.BatBuocChonKhoKhiLogin.DuocPhep)
                    {
                        this.cmbKho.EditValue = GeneralLibs.LocalSettings.KhoIDSelected;
                        this.cmbKho.Enabled = GeneralLibs.LocalSettings.AllowChangeKho;
                    }

                    // Reset(true) runs last, after every default above has been set.
                    this.Reset(true);
                }
                else
                {                 
                    SetDatasourceToCmbBenhNhan();
                    if (this._ChungTu.UserID != Guid.Empty)
                        this.lblNguoiBan.Text = UserList.Instance.GetByID(this._ChungTu.UserID).FullName;

                    string mayban = "";
                    // When the voucher number starts with a machine number, its first two
                    // characters name the selling machine. Otherwise the current computer's number
                    // is used, and the label stays unchanged if neither gives a match.
                    if (CommonLib.StartWithSoMay(this._ChungTu.So))
                        mayban = this._ChungTu.So.Substring(0, 2);
                    else
                    {
                        MayTinh mayHienTai = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                        if (mayHienTai != null) mayban = mayHienTai.GetSoMay();
                    }

                    MayTinh mayTinh = DanhMucMayTinh.Instance.GetByOrderNumber(mayban);
                    if (mayTinh != null)
                        this.lblTenMay.Text = mayTinh.Ten;


                    try
                    {
                        // Any error reading Value1 is ignored, so _SoLuongOld keeps its earlier
                        // value, zero on a fresh form.
                        _SoLuongOld = this._ChungTu.Value1;
                    }
                    catch (Exception exc)
                    {

                    }
                    

                    this.cmbDoiTuong.EditValue = this._ChungTu.DoiTuongNghiepVu1ID;
                    this.cmbKho.EditValue = this._ChungTu.Kho1ID;
                    this.cmbThueSuat.EditValue = this._ChungTu.ThueSuat1ID;

                    this.dateNgay.EditValue = this._ChungTu.Ngay.Date;

                    this.cmbMaHang.EditValue = null;
                    // The Value* fields hold the totals shown below: Value8 discount, Value13 list
                    // price, Value11 total, Value2 cash given and Value3 change.
                    this.txtTongChietKhau.EditValue = this._ChungTu.Value8;
                    this.txtTongGiaBia.EditValue = this._ChungTu.Value13;
                    this.txtTongSoTien.EditValue = this._ChungTu.SoTienNT;
                    this.txtTongDauHang.EditValue = this._ChungTu.Value11;
                    this.txtSoTienKhachDua.EditValue = this._ChungTu.Value2;                    
                    this.txtTienTruThuong.EditValue = _ChungTu.SoTienTruTichLuy;
                    this.txtSoTienTraLai.EditValue = this._ChungTu.Value3;
                    // Shows the patient as name and contact joined by " | "; if both are empty the
                    // combo shows just " | ".
                    this.cmbHoTenBenhNhan.EditValue = this._ChungTu.HoTenBenhNhan + " | " + this._ChungTu.DiaChi_DienThoaiBenhNhan;
                    this.nmrTuoi.Text = this._ChungTu.TuoiBenhNhan.ToString();                    
                    this.txtDiaChi_SDT.Text = this._ChungTu.DiaChi_DienThoaiBenhNhan;
                    this.txtNguoiGiamHo.Text = this._ChungTu.NguoiGiamHoBenhNhan;
                    this.txtChuanDoanBacSy.Text = this._ChungTu.ChuanDoanBacSy;
                    this.txtGioiTinhBN.Text = this._ChungTu.GioiTinh;
                    this.txtHoTenBacSy.Text = this._ChungTu.HoTenBacSy;
                    this.txtDiaChiDienThoaiBacSy.Text = this._ChungTu.DiaChi_DienThoaiBacSy;
                    this.dateEditNgayKeDon.EditValue = _ChungTu.NgayKeDonBacSy;
                    this.chkIsETC.Checked = _ChungTu.IsETC;

                    // Setting the state before the grid is bound leaves save disabled and print
                    // enabled for the stored voucher.
                    this.SetEditState(GeneralLibs.EditState.Saved);
                    this.txtSo.EditValue = this._ChungTu.So;                    

                    this._ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // Takes the first dependent voucher as the one holding the line items; a saved
                    // invoice with no dependents would fail here and be reported by the outer
                    // catch.
                    ChungTu pxk = this._ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    pxk.LoadKhoanMuc();
                    this.customGridKhoanMuc.DataSource = pxk.DanhSachKhoanMuc.DataTable;
                    this.customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(this._ChungTu.LoaiChungTuID));
                }
                // Runs on both paths, after the voucher and its controls are set.
                SetDatasourceTheThanhVien();
                SetNumberDisplayFormat();
                BasicForms.FrmProgressBar.FinishShowProgress();

                // After this the timer ticks every 60000 ms, that is once a minute.
                timer.Start();
                timer.Interval = 60000;

                // A separate button is shown only at stores whose name contains this marker. There
                // the edit button is hidden unless the user is SupAdmin or has Admin as a role key
                // or role value.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnMoFormPhu.Visible = true;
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


                // Only a saved voucher gets the background call to UpdateHoaDonLechTienThread and
                // a fresh total through FillTongCong; a new voucher was already prepared by
                // Reset(true).
                if (this._EditState == GeneralLibs.EditState.Saved)
                {
                    GeneralLibs.CommonLib.UpdateHoaDonLechTienThread(this);
                    this.FillTongCong();
                }
            }
            catch (Exception exc)
            {
                // Closes the progress display, which would otherwise stay open after an error in
                // binding.
                BasicForms.FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }



        /// <summary>
        /// States other than CreatingNew, Modifying and Saved leave the buttons and card combo as
        /// they were. The date and save-button rules below apply in every state.
        /// </summary>
        protected void SetEditState(GeneralLibs.EditState editState)
        {
            try
            {
                this._EditState = editState;
                // The base form receives the state after the field is updated.
                base.SetEditState(this.EditState);
                switch (editState)
                {
                    case GeneralLibs.EditState.CreatingNew:
                    case GeneralLibs.EditState.Modifying:
                        // An unsaved voucher can be saved but not printed, and the card combo
                        // stays open for a choice.
                        this.btnSave.Enabled = true;
                        this.btnSaveAndPrint.Enabled = true;
                        this.btnPrint.Enabled = false;
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            this.dateNgay.Properties.ReadOnly = true;
                        this.cmbTheThanhVien.Enabled = true;

                        break;
                    case GeneralLibs.EditState.Saved:
                        // Once saved, only printing remains and the card can no longer be changed.
                        this.btnSave.Enabled = false;
                        this.btnSaveAndPrint.Enabled = false;
                        this.btnPrint.Enabled = true;
                        this.cmbTheThanhVien.Enabled = false;
                        break;
                }
                this.dateEditNgayKeDon.Visible = true;
                // Whatever the switch above did, the date field's read-only flag ends up decided
                // by store name: read-only only where the name contains this marker.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("FENVIZA"))
                {
                    this.dateNgay.Properties.ReadOnly = true;
                }
                else
                {
                    this.dateNgay.Properties.ReadOnly = false;
                }
                // Stores whose name contains this marker never see the plain save button, though
                // its Enabled flag is still set above.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    this.btnSave.Visible = false;
                }
                else
                {
                    this.btnSave.Visible = true;
                }
            }
            catch (SqlException exc)
            {
                // SQL errors reach callers as a CustomException carrying the message from
                // GetSqlExceptionMessage.
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                // A CustomException passes through unchanged; any other error is rethrown as a
                // plain Exception carrying only its message.
                if (exc is GeneralLibs.CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Must run after the grid is bound, since it formats the grid view's numbers.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                // Every money box is formatted with no decimal digits.
                FrmBase.FormatTextEditNoDigit(txtTongDauHang, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(txtSoTienKhachDua, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(txtSoTienTraLai, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(txtTongGiaBia, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(txtTongSoTien, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(txtTongChietKhau, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEditNoDigit(txtTienTruThuong, TextFormatType.Money);
                FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
                // Totals and change are calculated, so they are read-only. The discount total
                // stays editable except at EVDERA.
                this.txtTongDauHang.Properties.ReadOnly = true;
                this.txtTongGiaBia.Properties.ReadOnly = true;
                this.txtTongSoTien.Properties.ReadOnly = true;
                this.txtSoTienTraLai.Properties.ReadOnly = true;
                if (DanhMucStore.CheckStoreName("EVDERA"))
                    this.txtTongChietKhau.Properties.ReadOnly = true;
                else
                    this.txtTongChietKhau.Properties.ReadOnly = false;

                // The grid shows no row for typing a new item, so lines must be added by code.
                this.customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException exc)
            {
                // Errors are converted the same way as in SetEditState.
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is GeneralLibs.CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }
    }

}
