/*
 * A retail sales invoice editing form that creates a new invoice or loads an existing one, binds
 * its line items to a grid, and prepares lookups and a remote invoicing command. Every constructor
 * preloads a list of retail invoices from the database and creates a SQL connection and command.
 * The Load handler then branches on whether a voucher with an ID was supplied. A new voucher gets
 * a dependent stock-issue voucher whose line-item table backs the grid; an existing voucher binds
 * its first dependent voucher's line items and copies its stored totals into the summary fields.
 * Lookup data, fonts and popup sizes vary with the configured store name.
 */
#region Using Directives

using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using BasicForms;
using Vouchers;
using Lists;
using KhuyenMai;
using CustomControls;
using GeneralLibs;
using CustomSecurity;

#endregion

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_BkavInvoice : FrmBase
    {

        #region Event

        #region VoucherChanged
        /// <summary>
        /// Subscription is forwarded to n through custom add and remove accessors.
        /// </summary>
        public event OnVoucherChanged VoucherChanged
        {
            add { n += value; }
            remove
            {
                n -= value;
            }
        }
        # endregion

        #region RequestAddNew
        /// <summary>
        /// Subscription is forwarded to o in the same way as VoucherChanged.
        /// </summary>
        public event OnRequestAddNew RequestAddNew
        {
            add { o += value; }
            remove
            {
                o -= value;
            }
        }

        # endregion

        # endregion

        #region Properties
        #region DanhSachChungTu

        /// <summary>
        /// The list of retail invoices loaded by every constructor; new vouchers are created from
        /// it in Load.
        /// </summary>
        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }
        #endregion

        #region ChungTu

        /// <summary>
        /// The voucher being edited. When it is null or has an empty ChungTuID, Load creates a new
        /// voucher in its place.
        /// </summary>
        public Vouchers.ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }

        #endregion

        #region EditState

        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }

        #endregion

        #endregion

        #region Private Properties

        /// <summary>
        /// Returns the grid's data source only when it is a DataTable, and null otherwise. Load
        /// reads it after binding the line items, to total the list prices.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable) return customGridKhoanMuc.DataSource as DataTable;
                return null;
            }
        }

        #endregion Properties

        # region Variables

        private bool _AllowSave = true;

        private bool _AllowShowMessageXuatHangAm = true;
        private DataRow _DetectedHangTonAm = null;
        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        private bool _PrintVoucher = false;

        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);

        /// <summary>
        /// Both store fields are set by field initializers, so they are read when the form object
        /// is created, before any constructor body runs.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        private DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;
        private string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();

        /// <summary>
        /// Stays null until the end of Load, so any code using it must run after the form has
        /// loaded.
        /// </summary>
        private BasicForms.API_BkavInvoice.RemoteCommand remoteCommand = null;

        private DataTable _TableTheThanhVien = new DataTable();

        /// <summary>
        /// Set only by the constructor that takes autoPostInvoice; the other constructors leave it
        /// false.
        /// </summary>
        private bool _AutoPostInvoice = false;
        /// <summary>
        /// When set by the DataTable constructor, Load passes the rows to LoadDataFromDataTale, but
        /// only while creating a new voucher.
        /// </summary>
        DataTable _DtDanhSachKM = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for a new invoice. Any exception is shown and logged rather than rethrown,
        /// so the form is still created.
        /// </summary>
        public FrmEditHoaDonBanLe_BkavInvoice()
        {
            try
            {
                InitializeComponent();

                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                // The search starts at 00:00:01 on the day of the local time five minutes ago. At
                // 00:03, for example, five minutes back falls on the previous day, so that whole
                // previous day is included.
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                DateTime denNgay = CommonLib.GetSystemDateTime().Date;
                // The search ends at the last second of the year of GetSystemDateTime's date, so
                // the window covers the rest of the current year.
                dieuKien.DenNgay = new NullableDate(new DateTime(denNgay.Year, 12, 31, 23, 59, 59));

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

        /// <summary>
        /// Constructor for editing the given voucher. Apart from storing it, this constructor does
        /// the same setup as the parameterless one.
        /// </summary>
        public FrmEditHoaDonBanLe_BkavInvoice(Vouchers.ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;

                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                DateTime denNgay = CommonLib.GetSystemDateTime().Date;
                dieuKien.DenNgay = new NullableDate(new DateTime(denNgay.Year, 12, 31, 23, 59, 59));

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

        /// <summary>
        /// Same as the voucher constructor, but also records the autoPostInvoice flag.
        /// </summary>
        public FrmEditHoaDonBanLe_BkavInvoice(Vouchers.ChungTu chungTu, bool autoPostInvoice)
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
                DateTime denNgay = CommonLib.GetSystemDateTime().Date;
                dieuKien.DenNgay = new NullableDate(new DateTime(denNgay.Year, 12, 31, 23, 59, 59));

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

        /// <summary>
        /// Builds a new invoice that Load fills from the given table after Reset. _ChungTu stays
        /// null, so Load takes the new-voucher branch.
        /// </summary>
        public FrmEditHoaDonBanLe_BkavInvoice(DataTable dtDanhSachKM)
        {
            try
            {
                InitializeComponent();
                _DtDanhSachKM = dtDanhSachKM;

                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                DateTime denNgay = CommonLib.GetSystemDateTime().Date;
                dieuKien.DenNgay = new NullableDate(new DateTime(denNgay.Year, 12, 31, 23, 59, 59));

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

        #endregion

        /// <summary>
        /// Most of the setup runs inside one try block. Its order matters: the lookups are bound
        /// first, then the voucher is created or loaded, the grid source is set, and only after
        /// that are totals read from the grid.
        /// </summary>
        private void FrmEditHoaDonBanLe_Invoice_Load(object sender, EventArgs e)
        {
            // Stops here in the designer, so no database calls run at design time.
            if (DesignMode) return;
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                this.cmbMaHang._ShowImage = this.customGridKhoanMuc._ShowImage = true;
                this.cmbMaHang._ConnectionString = this.customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }

            // The interval is in milliseconds, so the promotion timer is set to tick once per
            // second.
            timerKhuyenMai.Interval = 1000;
            // This local con is a different object from the form's con field. It is disposed when
            // the block ends.
            using (SqlConnection con = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    SetDatasourceToCmbTenKH();

                    #region for timkiemcustomer

                    SetDatasourceToCmbTimKiem();
                    #endregion for timkiemCustomer
                    txtMaHang.Visible = false;
                    cmbMaHang.Visible = true;
                    cmbMaHang.BringToFront();
                    #region Font cho THENAME
                    // The first store-name check sets larger fonts and replaces the product combo
                    // with the plain text box, which gets focus. The second check only sets the
                    // larger fonts.
                    if (DanhMucStore.CheckStoreName("THENAME"))
                    {
                        int Size = 12;
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", Size);
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", Size);
                        customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new Font("Arial", Size);
                        customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new Font("Arial", Size);
                        this.cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                        this.cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                        txtMaHang.Font = new Font("Arial", Size);
                        cmbMaHang.Visible = false;
                        txtMaHang.Visible = true;
                        txtMaHang.BringToFront();
                        txtMaHang.Focus();
                    }
                    else if (DanhMucStore.CheckStoreName("DUCTHANH") || DanhMucStore.CheckStoreName("CPIN"))
                    {
                        int Size = 12;
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", Size);
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", Size);
                        customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new Font("Arial", Size);
                        customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new Font("Arial", Size);
                        this.cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                        this.cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                    }
                    #endregion for the name font

                    // The width is kept and only the height of the product combo changes, to 26
                    // pixels.
                    cmbMaHang.Size = new System.Drawing.Size(cmbMaHang.Width, 26);
                    cmbMaHang.popupList.Font = new Font("Arial", 12, FontStyle.Bold);

                    try
                    {
                        // Adds the MaTheThanhVien column to ChungTu on every load. Any failure,
                        // such as the column already existing, is swallowed so loading continues.
                        con.Open();
                        SqlCommand cmd = con.CreateCommand();
                        cmd.CommandText = @"ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                    }

                    btnThongKe.Visible = false;
                    btnSavePrintForeign.Visible = false;

                    // _TenStoreUpper is compared with an uppercase literal, so this Contains check
                    // is case-sensitive on the uppercased store name.
                    if (_TenStoreUpper.Contains("DALATMART"))
                    {
                        panelPhiShip.Visible = true;
                    }
                    else
                    {
                        panelPhiShip.Visible = false;
                    }



                    #region Đổi nhãn tiền CK, khách đưa
                    label8.Text = @"Tiền CK (F5)";
                    label8.AutoSize = false;
                    label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    label13.Text = "Khách đưa (F6)";
                    label13.AutoSize = false;
                    label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                    #endregion

                    // Started here, the progress bar is finished both after a normal load and in
                    // the catch block, so it closes when an error occurs too.
                    FrmProgressBar.StartShowProgress();
                    lblTenCuaHang.Text = string.Format(@"{0}, {1}", Config.TenDoanhNghiep, Config.DiaChi);
                    // Customers are shown by name and stored by ID, with code, name and phone
                    // columns in the popup.
                    cmbDoiTuong.DataSource = ((DanhMucDoiTuong)DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang()).DataView;
                    cmbDoiTuong.DisplayColumn = "Ten";
                    cmbDoiTuong.ValueColumn = "ID";
                    cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");


                    cmbKho.DataSource = ((DanhMucDoiTuong)DanhMucKho.Instance).DataView;
                    cmbKho.DisplayColumn = "Ten";
                    cmbKho.ValueColumn = "ID";
                    cmbKho.AddVisibleColumn("Ma", "Mã");
                    cmbKho.AddVisibleColumn("Ten", "Tên");
                    FillDataKyHieuHoaDon();


                    // Both branches bind the product combo to the same in-use product list. They
                    // differ only in popup width and column widths.
                    if (DanhMucStore.CheckStoreName("THENAME") || DanhMucStore.CheckStoreName("DUCTHANH") || DanhMucStore.CheckStoreName("CPIN"))
                    {
                        cmbMaHang.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()).DataView;
                        cmbMaHang.PopupWidth = 650;
                        cmbMaHang.PopupHeight = 297;
                        cmbMaHang.DisplayColumn = "Ma";
                        cmbMaHang.ValueColumn = "ID";
                        cmbMaHang.AddVisibleColumn("Ma", "Mã", 200, 1);
                        cmbMaHang.AddVisibleColumn("Ten", "Tên", 410, 2);
                        cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                    }
                    else
                    {
                        cmbMaHang.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()).DataView;
                        cmbMaHang.PopupWidth = 500;
                        cmbMaHang.PopupHeight = 297;
                        cmbMaHang.DisplayColumn = "Ma";
                        cmbMaHang.ValueColumn = "ID";

                        cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                        cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                        cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                    }

                    // The same setting is applied again further down, with the same result.
                    if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                        cmbMaHang.SearchWithNumber = true;
                    else
                        cmbMaHang.SearchWithNumber = false;


                    cmbThueSuat.DataSource = ((DanhMucDoiTuong)DanhMucThueSuat.Instance).DataView;
                    cmbThueSuat.DisplayColumn = "Ma";
                    cmbThueSuat.ValueColumn = "Ma";
                    cmbThueSuat.AddVisibleColumn("Ma", "Mã thuế", 50);
                    cmbThueSuat.AddVisibleColumn("MucThueSuat", "% thuế", 30);
                    cmbThueSuat.AddVisibleColumn("Ten", "Diễn giải", 100);



                    if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                        cmbMaHang.SearchWithNumber = true;
                    else
                        cmbMaHang.SearchWithNumber = false;



                    DataForGrid dataForGrid = null;
                    // MucThueSuat is multiplied by 100 and cast to MONEY, so a stored rate of 0.1
                    // shows as 10 in the "% thuế" column.
                    DataTable dt = CommonLib.GetDataBySql(string.Format(@"SELECT Ma, Ten, CAST(MucThueSuat * 100 as MONEY) MucThueSuat FROM ThueSuat"));
                    dataForGrid = new DataForGrid();

                    // Grid lookups are registered by column name: Text1 gets the tax-code popup
                    // and VatTuHangHoa1ID gets the product popup. This store group uses the in-use
                    // product list with wider columns.
                    if (DanhMucStore.CheckStoreName("THENAME") || DanhMucStore.CheckStoreName("DUCTHANH") || DanhMucStore.CheckStoreName("CPIN") || DanhMucStore.CheckStoreName("HUNGNGUYEN") || DanhMucStore.CheckStoreName("3NGOTRAM"))
                    {
                        customGridKhoanMuc.PopupHeight = 297;
                        customGridKhoanMuc.PopupWidth = 650;

                        DataForGrid f2 = new DataForGrid();
                        f2.DataSource = dt.DefaultView;
                        f2.AddVisibleColumn("Ma", "Mã thuế", 50);
                        f2.AddVisibleColumn("MucThueSuat", "% thuế", 30);
                        f2.AddVisibleColumn("Ten", "Diễn giải");
                        f2.DisplayColumn = "Ma";
                        f2.ValueColumn = "Ma";

                        customGridKhoanMuc.HtDataForGrid.Add("Text1", f2);

                        dataForGrid = new DataForGrid();
                        dataForGrid.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()).DataView; ;
                        dataForGrid.AddVisibleColumn("Ma", "Mã", 200, 1);
                        dataForGrid.AddVisibleColumn("Ten", "Tên", 410, 2);
                        dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                        dataForGrid.DisplayColumn = "Ma";
                        dataForGrid.ValueColumn = "ID";


                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                    }
                    else
                    {
                        customGridKhoanMuc.PopupHeight = 297;
                        customGridKhoanMuc.PopupWidth = 500;
                        DataForGrid f2 = new DataForGrid();
                        f2.DataSource = dt.DefaultView;
                        f2.AddVisibleColumn("Ma", "Mã thuế", 50);
                        f2.AddVisibleColumn("MucThueSuat", "% thuế", 30);
                        f2.AddVisibleColumn("Ten", "Diễn giải");
                        f2.DisplayColumn = "Ma";
                        f2.ValueColumn = "Ma";


                        customGridKhoanMuc.HtDataForGrid.Add("Text1", f2);


                        dataForGrid = new DataForGrid();
                        // Unlike the other branch, this one takes the product lookup from
                        // DanhMucVatTuHangHoa.Instance rather than GetDanhMucHangHoaDangSuDung().
                        dataForGrid.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).DataView;
                        dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                        dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                        dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                        dataForGrid.DisplayColumn = "Ma";
                        dataForGrid.ValueColumn = "ID";


                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                    }


                    // A voucher that is missing or has an empty ID is treated as new.
                    if ((_ChungTu == null) || (_ChungTu.ChungTuID == Guid.Empty))
                    {
                        #region Tạo chứng từ mới

                        lblNguoiBan.Text = CustomSecurity.User.CurUser.FullName;

                        MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (mayTinh != null) lblTenMay.Text = mayTinh.Ten;

                        // The new invoice gets a dependent stock-issue voucher, and that voucher's
                        // line-item DataTable becomes the grid source. Edits in the grid therefore
                        // write into the dependent voucher's line items.
                        _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));

                        _ChungTu.LoadDanhSachChungTuPhuThuoc();

                        ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                        chungTuPhuThuoc.LoadKhoanMuc();

                        customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                        customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                        // The customer defaults to the one named "Khách lẻ". If no such customer
                        // exists, the customer combo is left unchanged.
                        DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");

                        if (doiTuongNghiepVu != null)
                        {
                            cmbDoiTuong.EditValue = doiTuongNghiepVu.ID;
                        }
                        cmbMaHang.EditValue = null;
                        // The warehouse is chosen in order: one store-name match fixes it to the
                        // warehouse coded "TC" and locks the combo; otherwise the machine's
                        // configured KhoID is used when it is not empty. The single-warehouse
                        // check that follows runs last and overrides either choice.
                        if (_TenStoreUpper.Contains(@"RENVATIX"))
                        {
                            Kho kho = DanhMucKho.Instance.GetByProperty("Ma", "TC");
                            cmbKho.EditValue = kho.ID;
                            cmbKho.Enabled = false;
                        }
                        else if (LocalSettings.HeThong.KhoID != Guid.Empty)
                            cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                        try
                        {
                            if (DanhMucKho.Instance.Count == 1)
                                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception err)
                        {
                        }

                        // TrueFalse1 is also shown as the card-payment checkbox for existing
                        // vouchers; it starts false here before Reset runs.
                        _ChungTu.TrueFalse1 = false;
                        Reset();

                        if (_DtDanhSachKM != null)
                        {
                            LoadDataFromDataTale();
                        }
                        #endregion
                    }
                    else
                    {
                        // The seller label is filled only when the voucher has a UserID and that
                        // user is still in the user list.
                        if ((_ChungTu.UserID != System.Guid.Empty) && (CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID) != null))
                            lblNguoiBan.Text = CustomSecurity.UserList.Instance.GetByID(this._ChungTu.UserID).FullName;

                        string soMayPOS = "";
                        // When the invoice number starts with a machine number, its first two
                        // characters are used, so "05-0001" gives "05". Otherwise the number comes
                        // from the current computer.
                        if (CommonLib.StartWithSoMay(_ChungTu.So))
                        {
                            soMayPOS = _ChungTu.So.Substring(0, 2);
                        }
                        else
                        {
                            MayTinh mayTinh2 = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                            // An unregistered computer leaves the machine number empty.
                            if (mayTinh2 != null) soMayPOS = mayTinh2.GetSoMay();
                        }

                        MayTinh mayTinh = DanhMucMayTinh.Instance.GetByOrderNumber(soMayPOS);
                        if (mayTinh != null) lblTenMay.Text = mayTinh.Ten;

                        cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        cmbKho.EditValue = _ChungTu.Kho1ID;

                        txtSo.EditValue = _ChungTu.So;
                        dateNgay.EditValue = _ChungTu.Ngay.Date;
                        cmbMaHang.EditValue = null;
                        // The combo shows both codes joined by " | ", for example "A | B". The
                        // second code also goes into the phone box.
                        cmbTenKH.EditValue = _ChungTu.MaDoiTuongNghiepVu1 + " | " + _ChungTu.MaDoiTuongNghiepVu2;
                        txtSDT.EditValue = _ChungTu.MaDoiTuongNghiepVu2;
                        if (_ChungTu.ThueSuat1ID != System.Guid.Empty)
                        {
                            ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID);
                            cmbThueSuat.EditValue = thueSuat.Ma;
                        }
                        #region Reset edit state and voucher state

                        // A posted voucher (GhiSo) opens as Saved; any other voucher opens as
                        // Modifying.
                        if (_ChungTu.GhiSo) this.SetEditState(EditState.Saved);
                        else this.SetEditState(EditState.Modifying);
                        #endregion
                        _ChungTu.LoadDanhSachChungTuPhuThuoc();
                        // Only the first dependent voucher is loaded, and its line items back the
                        // grid. This binding must happen before the total below, because
                        // _GridDataSouce reads the grid's source.
                        ChungTu subVouchers = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                        subVouchers.LoadKhoanMuc();

                        customGridKhoanMuc.DataSource = subVouchers.DanhSachKhoanMuc.DataTable;
                        customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));


                        decimal tongGiaBia = 0;

                        try
                        {
                            // Sums quantity-style Value1 times Value12 over every row, so rows (2,
                            // 15000) and (1, 30000) give 60000. Field<decimal> throws on a null
                            // cell, and that sends control to the Value13 fallback.
                            tongGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                        }
                        catch (System.Exception ex)
                        {
                            // This fallback sums Value13 over the rows where it is not null.
                            // Compute returns DBNull when no row qualifies, which is taken as 0,
                            // so an empty grid shows a total of 0.
                            object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                            tongGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                        }

                        // Apart from the list-price total, the summary boxes show values stored on
                        // the voucher rather than values recomputed from the grid.
                        txtTienThue.EditValue = _ChungTu.Value7;
                        txtTienChuaThue.EditValue = _ChungTu.Value10;
                        txtTongGiaBia.EditValue = tongGiaBia;
                        txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                        txtTongSoLuong.EditValue = _ChungTu.Value11;
                        txtTongChietKhau.EditValue = _ChungTu.Value8;
                        txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                        txtSoTienTraLai.EditValue = _ChungTu.Value3;
                        txtPhiShip.EditValue = _ChungTu.Value9;
                        chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;
                        SetThongTinKH(_ChungTu.ThongTinHoaDon, _ChungTu.Text1, _ChungTu.Text2, true);
                    }

                    // The export button is only ever shown here, never hidden: it appears for the
                    // SupAdmin user name or any user whose roles include Admin.
                    if(CustomSecurity.User.CurUser.UserName == "SupAdmin" ||CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                        btnExportToExcel.Visible = true;

                    SetNumberDisplayFormat();
                    FrmProgressBar.FinishShowProgress();

                    // The timer starts only after the voucher and grid are bound.
                    timer.Start();

                    // The SOAP client's ExecuteCommand is wrapped in an ExecCommandFunc delegate
                    // and passed to a RemoteCommand, which this form then keeps in remoteCommand.
                    BasicForms.API_BkavInvoice.ExecCommandFunc execCommandFunc = null;
                    BanLe.Bkav_Service.WSPublicEHoaDonSoapClient wsPublicEHoaDon = new Bkav_Service.WSPublicEHoaDonSoapClient();
                    execCommandFunc = new BasicForms.API_BkavInvoice.ExecCommandFunc(wsPublicEHoaDon.ExecuteCommand);
                    remoteCommand = new BasicForms.API_BkavInvoice.RemoteCommand(execCommandFunc, "", "", 6);
                }
                catch (Exception ex)
                {
                    // The progress bar is closed before the error is shown, so it does not stay on
                    // screen behind the message.
                    FrmProgressBar.FinishShowProgress();
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }
    }
}
