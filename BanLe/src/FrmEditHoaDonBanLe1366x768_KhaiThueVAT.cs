/*
 * Drives a retail-sale invoice edit screen: it picks up invoices of type "HoaDonBanLe" from a
 * recent date window, then binds either a new invoice or an existing one to the form's lookups and
 * line grid. The constructors build the voucher list and may set _ChungTu, and the Load handler
 * reads that state. When _ChungTu is null or has an empty ID, Load creates a new invoice with a
 * dependent "PhieuXuatKho" voucher; otherwise it copies the stored invoice's fields into the
 * controls. In both cases the grid is bound to the dependent voucher's line-item table.
 * SetEditState and SetNumberDisplayFormat adjust buttons and editors after binding, and
 * ProcessCmdKey maps function keys to save, print, reload, total and focus actions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraGrid.Views.Base;
using GeneralLibs;
using Vouchers;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT : FrmBase
    {
        #region Member variables(private)

        /// <summary>
        /// Handler signature for the VoucherChanged event; subscribers get the sender and a boolean
        /// flag.
        /// </summary>
        public delegate void OnVoucherChanged(object sender, bool addNew);

        public delegate void OnRequestAddNew(object sender);

        private bool                  _AllowSave                     = true;
        private bool                  _AllowShowMessageXuatHangAm    = true;
        /// <summary>
        /// Holds a detected row; it starts as null and nothing in this class's shown methods
        /// assigns it.
        /// </summary>
        private DataRow              _DetectedHangTonAm              = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        /// <summary>
        /// Starts at DateTime.MinValue, which is what default(DateTime) gives.
        /// </summary>
        private DateTime _TimeReloadLatest = default(DateTime); 
        private bool              _PreventFillTongCong              = false;
        /// <summary>
        /// Set in Load from the stored invoice's Value1 when an existing invoice is opened. It
        /// stays 0 for a new invoice, or if reading Value1 throws.
        /// </summary>
        protected decimal             _SoLuongOld                    = 0;
        protected decimal             _TongSoLuong                   = 0;
        /// <summary>
        /// Both store lookups run once, when the form instance is created, so later store changes
        /// are not seen by this instance.
        /// </summary>
        private string _TenStoreUpper = Lists.DanhMucStore.Instance.StoreNameUpper();
        /// <summary>
        /// Set only by the two-argument constructor, and only after the chained constructor has
        /// finished.
        /// </summary>
        private bool _AutoPostInvoice = false;
        /// <summary>
        /// Read by the F2 key handler. Any exception there is caught and shown by ProcessCmdKey.
        /// </summary>
        private Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

        #endregion

        #region Events

        /// <summary>
        /// The custom accessors keep subscribers in the av field, combining and removing delegates
        /// there instead of in an event-backed field.
        /// </summary>
        public event OnVoucherChanged VoucherChanged
        {
            add { av += value; }
            remove { av -= value; }
        }

        /// <summary>
        /// Subscriptions are kept in the aw field in the same way as VoucherChanged.
        /// </summary>
        public event OnRequestAddNew RequestAddNew
        {
            add { aw += value; }
            remove { aw -= value; }
        }

        #endregion

        #region Properties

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
        /// Returns the grid's data source only when it is a DataTable, and null otherwise. After
        /// Load it is the dependent voucher's line-item table.
        /// </summary>
        private DataTable _GridDataSouce       
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else return null;
            }
        }

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the invoice list and SQL objects. Binding to controls waits for the Load
        /// event. Failures are shown and logged, and construction still finishes, so fields
        /// assigned after the failing step stay null.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_KhaiThueVAT()
        {
            try
            {
                InitializeComponent();
                DieuKienTimKiemChungTu dieuKienTimKiemChungTu = new DieuKienTimKiemChungTu();
                dieuKienTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The window starts at 00:00:01 on the day of "five minutes ago". At 00:03, for
                // example, that is the previous day, so invoices from just before midnight stay in
                // the list. The window ends at 23:59:59 on 31 December of the system date's year.
                DateTime now = DateTime.Now.AddMinutes(-5);
                dieuKienTimKiemChungTu.TuNgay = new NullableDate(new DateTime(now.Year, now.Month, now.Day, 0, 0, 1));
                dieuKienTimKiemChungTu.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31,23,59,59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKienTimKiemChungTu.BuildSqlStatement(1000000, 1));
                // The connection is created but not opened here.
                con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Works like the default constructor, but first stores the given invoice. Load treats it
        /// as existing unless it is null or its ChungTuID is Guid.Empty.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_KhaiThueVAT(ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;
                DieuKienTimKiemChungTu dieuKienTimKiemChungTu = new DieuKienTimKiemChungTu();
                dieuKienTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime now = DateTime.Now.AddMinutes(-5);
                dieuKienTimKiemChungTu.TuNgay = new NullableDate(new DateTime(now.Year, now.Month, now.Day, 0, 0, 1));
                dieuKienTimKiemChungTu.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKienTimKiemChungTu.BuildSqlStatement(1000000, 1));
                con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand();

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// The chained constructor runs fully before the flag is assigned. The Load event fires
        /// later, so it already sees the flag.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_KhaiThueVAT(ChungTu chungTu, bool autoPostInvoice)
            : this(chungTu)
        {
            _AutoPostInvoice = autoPostInvoice;
        }


        /// <summary>
        /// Configures every lookup and grid editor, then fills them from a new or an existing
        /// invoice. All errors go to the exception notifier instead of propagating.
        /// </summary>
        private void FrmEditHoaDonBanLe1366x768_KhaiThueVAT_Load(object sender, EventArgs e)
        {
            if (base.DesignMode)
            {
                return;
            }
            CommonLib.ShowMainMonitor(this);
            // For one particular store name, the date editor is disabled unless the user is
            // SupAdmin, has an "Admin" role key, or has a name containing "QUANLY" in upper case.
            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.ContainsKey("Admin") || User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {
                }
                else
                {
                    dateNgay.Enabled = false;
                }
            }
            // Forcing the box off means the product lists at both choice points below always load
            // the OTC catalogue. For an existing invoice, the stored IsETC value is applied later,
            // after those lists are bound.
            this.chkIsETC.Checked = false;
            // Sets the promotion timer to one second without starting it.
            timerKhuyenMai.Interval = 1000;
            try
            {
                SetDatasourceToCmbTenKH();
                SetDatasourceToCmbTimKiem();
                int fontSize = 12;
                customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", fontSize, FontStyle.Bold);
                customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", fontSize, FontStyle.Bold);
                // FinishShowProgress is reached only at the end of the normal path.
                FrmProgressBar.StartShowProgress();
                lblTenCuaHang.Text = String.Format("{0}, {1}", Config.TenDoanhNghiep, Config.DiaChi);
                cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbKho.DataSource = Lists.DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                    FillDataKyHieuHoaDon();
                if (!chkIsETC.Checked)
                    cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                cmbMaHang.PopupWidth = 550;
                cmbMaHang.PopupHeight = 297;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                // The two column layouts differ only in the caption of the GiaBia column.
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

                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                // The grid's product column gets its own lookup source, keyed by the column name
                // "VatTuHangHoa1ID", separate from cmbMaHang.
                DataForGrid dataForGrid1 = null;
                dataForGrid1 = new DataForGrid();


                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;
                if (!chkIsETC.Checked)
                    dataForGrid1.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    dataForGrid1.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    dataForGrid1.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid1.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dataForGrid1.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    dataForGrid1.AddVisibleColumn("GiaBia", "Giá bán lẻ", 35, 4);

                }
                else
                {
                    dataForGrid1.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid1.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dataForGrid1.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    dataForGrid1.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);

                }

                dataForGrid1.DisplayColumn = "Ma";
                dataForGrid1.ValueColumn = "ID";
                // If the product key is already present, the whole lookup table is cleared,
                // including any other keys, so the two Add calls below start from an empty table.
                if (customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"))
                    customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid1);

                // Tax rates are stored as fractions and shown as percentages: a MucThueSuat of 0.1
                // is listed as 10. The value column is Ma, so a Text1 cell keeps the tax code, not
                // the rate.
                DataTable dtThueSuat = CommonLib.GetDataBySql("SELECT Ma, Ten, CAST(MucThueSuat * 100 as MONEY) MucThueSuat FROM ThueSuat");
                DataForGrid dfgMucThueVAT = new DataForGrid();
                dfgMucThueVAT.DataSource = dtThueSuat.DefaultView;
                dfgMucThueVAT.AddVisibleColumn("Ma", "Mã thuế", 50);
                dfgMucThueVAT.AddVisibleColumn("MucThueSuat", "% thuế", 30);
                dfgMucThueVAT.AddVisibleColumn("Ten", "Diễn giải");
                dfgMucThueVAT.DisplayColumn = "Ma";
                dfgMucThueVAT.ValueColumn = "Ma";
                customGridKhoanMuc.HtDataForGrid.Add("Text1", dfgMucThueVAT);
                // New-invoice path.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    lblNguoiBan.Text = User.CurUser.FullName;
                    Lists.MayTinh cm = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                    if (cm != null)
                        lblTenMay.Text = cm.Ten;

                    // The new invoice gets a dependent stock-issue voucher. The grid edits that
                    // voucher's line items, not lines of the invoice itself.
                    _ChungTu = _DanhSachChungTu.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    chungTuPhuThuoc.LoadKhoanMuc();

                    customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // The default customer is looked up by the name "Khách lẻ". If no customer has
                    // that name, the combo keeps its current value.
                    Lists.DoiTuongNghiepVu dtnv = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (dtnv != null)
                    {
                        cmbDoiTuong.EditValue = dtnv.ID;
                    }
                    cmbMaHang.EditValue = null;

                    // The machine's default warehouse is applied first. If the "choose warehouse
                    // at login" setting is on, the next block overrides it with the login choice
                    // and may lock the combo.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                    if (Config.BatBuocChonKhoKhiLogin == BatBuocChonKhoKhiLogin.DuocPhep)
                    {
                        cmbKho.EditValue = GeneralLibs.LocalSettings.KhoIDSelected;
                        cmbKho.Enabled = GeneralLibs.LocalSettings.AllowChangeKho;
                    }
                    Reset(true);
                }
                else
                {
                    // Existing-invoice path: every field is copied from _ChungTu into its control.
                    if (_ChungTu.UserID != Guid.Empty)
                        lblNguoiBan.Text = UserList.Instance.GetByID(_ChungTu.UserID).FullName;

                    string soMay = "";
                    // When the number starts with a machine prefix, its first two characters
                    // identify the machine; otherwise the current hardware's machine is used, if
                    // this machine is registered.
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        soMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        Lists.MayTinh mayTinh = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                        if (mayTinh != null) soMay = mayTinh.GetSoMay();
                    }

                    // When soMay is still empty or matches no machine, the machine label is left
                    // unchanged.
                    Lists.MayTinh maytinh1 = Lists.DanhMucMayTinh.Instance.GetByOrderNumber(soMay);
                    if (maytinh1 != null)
                        lblTenMay.Text = maytinh1.Ten;
                    // A failure while reading Value1 is ignored, which leaves _SoLuongOld at 0.
                    try
                    {
                        _SoLuongOld = _ChungTu.Value1;
                    }
                    catch (Exception)
                    { }
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;
                    // The customer combo shows the name and the address/phone text joined by " |
                    // ".
                    cmbTenKH.EditValue = _ChungTu.HoTenBenhNhan + " | " + _ChungTu.DiaChi_DienThoaiBenhNhan;
                    txtSDT.EditValue = _ChungTu.DiaChi_DienThoaiBenhNhan;
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtTongGiaBia.EditValue = _ChungTu.Value13;
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongDauHang.EditValue = _ChungTu.Value11;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    chkIsETC.Checked = _ChungTu.IsETC;
                    // Setting the saved state here disables Save and Save & Print before the
                    // number and grid are filled.
                    SetEditState(EditState.Saved);



                    txtSo.EditValue = _ChungTu.So;

                    chkGiamDoanhThuTheoNQ.Checked = _ChungTu.TrueFalse1;
                    txtTienGiam.EditValue = _ChungTu.SoTienTruTichLuy;
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // Only the first dependent voucher is loaded into the grid.
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    chungTuPhuThuoc.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                    SetThongTinKH(_ChungTu.ThongTinHoaDon, _ChungTu.Text1, _ChungTu.Text2, true);
                }
                // Runs after the grid is bound in either path, so the number formats apply to the
                // bound columns.
                SetNumberDisplayFormat();
                FrmProgressBar.FinishShowProgress();
                timer.Start();
                // The timer ticks every 60 000 ms, that is once a minute.
                timer.Interval = 60000;   // Time in milliseconds.

                // For one store name, the extra-form button is shown, and the Edit button is
                // visible only to SupAdmin or users whose role list has "Admin" as a key or a
                // value.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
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
                /**
                 * Thread cập nhật số tiền hóa đơn nếu bị lệch so với thực tế.
                 */
                if (_EditState == EditState.Saved || _EditState == EditState.SavedInLedger)
                {
                    // Runs only for invoices already saved, followed by a recompute of the
                    // on-screen totals.
                    CommonLib.UpdateHoaDonLechTienThread(this);
                    FillTongCong();
                }

                // Only the SupAdmin account sees the Excel export button.
                if (User.CurUser.UserName == "SupAdmin")
                    btnExportToExcel.Visible = true;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        #region Methods

    
        /// <summary>
        /// The form's own state is updated before the base class gets it. Undefined and the two
        /// saved states switch the save and print buttons. Any other state leaves them as they are.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                // The base class receives the EditState property, which now returns the value just
                // assigned.
                base.SetEditState(EditState);
                switch (editState)
                {
                    case EditState.Undefined:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnPrint.Enabled = false;
                        // This only makes the date read-only and never clears the flag, so once
                        // set it stays read-only when the state changes later.
                        if (!(Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.DuocPhep))
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                    case EditState.SavedInLedger:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnPrint.Enabled = true;
                        break;
                }
                // For one store name, the Save button is hidden whatever the state; F4 is blocked
                // for that name as well.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnSave.Visible = false;
                }else
                {
                    btnSave.Visible = true;
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Applies no-decimal formatting to the total and cash fields and the grid, and makes the
        /// computed totals read-only. The discount total stays editable except for one store.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEditNoDigit(txtTongDauHang);
                FormatTextEditNoDigit(txtSoTienKhachDua);
                FormatTextEditNoDigit(txtSoTienTraLai);
                FormatTextEditNoDigit(txtTongGiaBia);
                FormatTextEditNoDigit(txtTongSoTien);
                FormatTextEditNoDigit(txtTongChietKhau);
                FormatTextEditNoDigit(txtTienGiam);
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                txtTongDauHang.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                txtTienGiam.Properties.ReadOnly = true;

                if(Lists.DanhMucStore.CheckStoreName("EVDERA"))
                    txtTongChietKhau.Properties.ReadOnly = true;
                else txtTongChietKhau.Properties.ReadOnly = false;

                // The grid's own new-row line is turned off, so new line items cannot be typed
                // straight into the grid.
                this.customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new Exception(ex.Message);
            }
        }

        #endregion

        #region Events for component

        /// <summary>
        /// A handled key returns true so it goes no further. Any other key, or a key whose action
        /// threw an exception after it was shown, falls through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {

            try
            {
                switch (keyData)
                {
                    case Keys.F2:
                        {
                            // For one store, the invoice number box is cleared before the form
                            // resets for a new sale.
                            if (_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                            {
                                txtSo.Text = "";
                            }
                            Reset(false);
                            return true;
                        }
                    // F3 is swallowed and does nothing.
                    case Keys.F3:
                        {
                            return true;
                        }
                    case Keys.F4:
                        {
                            // This uses an exact name match, unlike the Contains checks elsewhere.
                            // F4 saves unless the current store name is exactly that value.
                            if (!Lists.DanhMucStore.CurrentStoreNameUpper().Equals("EVDERA"))
                                Save();
                            return true;
                        }
                    // The periodic timer is stopped while the product catalogue reloads under a
                    // progress dialog, then restarted.
                    case Keys.F5:
                        {
                            timer.Enabled = false;
                            BasicForms.FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                            DoReloadDanhMucHangHoa();
                            BasicForms.FrmProgressBar.FinishShowProgress();
                            timer.Enabled = true;
                            timer.Start();
                            return true;
                        }
                    case Keys.F6:
                        {
                            // Totals are recomputed before focus moves, and the cash-received box
                            // has its text selected, so typing replaces the old amount.
                            FillTongCong();
                            txtSoTienKhachDua.SelectAll();
                            txtSoTienKhachDua.Focus();
                            return true;
                        }
                    case Keys.F8:
                        {
                            SaveAndPrint();
                            return true;
                        }
                    case Keys.F12:
                        {
                            // Printing needs a saved state. In any other state F12 is consumed and
                            // nothing happens.
                            if (_EditState == EditState.Saved || _EditState == EditState.SavedInLedger)
                            {
                                Print();
                            }
                            return true;
                        }
                    // Alt+K does the same focus as F6, without recomputing totals.
                    case Keys.Alt | Keys.K:
                        {
                            txtSoTienKhachDua.SelectAll();
                            txtSoTienKhachDua.Focus();
                            return true;
                        }
                    case Keys.F7:
                        {
                            cmbMaHang.Focus();
                            return true;
                        }
                    // Ctrl+Alt+Shift+E starts an import from Excel.
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.E:
                        {
                            ReadFromExcel();
                            return true;
                        }
                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
      
    }
}
