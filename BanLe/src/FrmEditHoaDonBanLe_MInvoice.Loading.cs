/*
 * Builds and fills the retail-invoice editing form before the user starts working in it. Each
 * constructor loads the list of retail-invoice vouchers for a date window and prepares a SQL
 * connection and command. The Load handler then sets up the item, customer, warehouse and tax
 * combos and the line-item grid, with layouts chosen by store-name checks. After that it either
 * starts a fresh voucher with a dependent stock-issue voucher holding the grid rows, or copies an
 * existing voucher's stored totals and rows into the controls. Last, it can save the voucher
 * straight away or post the invoice, depending on how the form was constructed.
 */
namespace BanLe
{
    using BanHang;
    using BasicForms;
    using CustomControls;
    using CustomSecurity;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Base.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using GeneralLibs;
    using KhuyenMai;
    using Lists;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using Vouchers;

    public partial class FrmEditHoaDonBanLe_MInvoice : FrmBase
    {
        /// <summary>
        /// Subscribers are combined into the bl field without a lock. Each pass reads the field,
        /// builds the new delegate chain, and writes it only if the field still holds the value
        /// that was read. If another thread changed it in between, CompareExchange returns that
        /// other value and the loop tries again.
        /// </summary>
        public event OnVoucherChanged VoucherChanged
        {
            add
            {
                OnVoucherChanged bl = this.bl;
                OnVoucherChanged comparand;
                do
                {
                    comparand = bl;
                    OnVoucherChanged value2 = (OnVoucherChanged) Delegate.Combine(comparand, value);
                    // CompareExchange returns what was in the field before the call, so the loop
                    // ends only when that equals the comparand, which means the write went
                    // through.
                    bl = Interlocked.CompareExchange<OnVoucherChanged>(ref this.bl, value2, comparand);
                }
                while (!ReferenceEquals(bl, comparand));
            }
            remove
            {
                OnVoucherChanged bl = this.bl;
                OnVoucherChanged comparand;
                do
                {
                    comparand = bl;
                    OnVoucherChanged value2 = (OnVoucherChanged) Delegate.Remove(comparand, value);
                    bl = Interlocked.CompareExchange<OnVoucherChanged>(ref this.bl, value2, comparand);
                }
                while (!ReferenceEquals(bl, comparand));
            }
        }

        /// <summary>
        /// Uses the same lock-free compare-and-swap loop as VoucherChanged, here on the bm field.
        /// </summary>
        public event OnRequestAddNew RequestAddNew
        {
            add
            {
                OnRequestAddNew bm = this.bm;
                OnRequestAddNew comparand;
                do
                {
                    comparand = bm;
                    OnRequestAddNew value2 = (OnRequestAddNew) Delegate.Combine(comparand, value);
                    bm = Interlocked.CompareExchange<OnRequestAddNew>(ref this.bm, value2, comparand);
                }
                while (!ReferenceEquals(bm, comparand));
            }
            remove
            {
                OnRequestAddNew bm = this.bm;
                OnRequestAddNew comparand;
                do
                {
                    comparand = bm;
                    OnRequestAddNew value2 = (OnRequestAddNew) Delegate.Remove(comparand, value);
                    bm = Interlocked.CompareExchange<OnRequestAddNew>(ref this.bm, value2, comparand);
                }
                while (!ReferenceEquals(bm, comparand));
            }
        }

        public Vouchers.DanhSachChungTu DanhSachChungTu
        {
            get
            {
                return this._DanhSachChungTu;
            }
            set
            {
                this._DanhSachChungTu = value;
            }
        }

        public Vouchers.ChungTu ChungTu
        {
            get
            {
                return this._ChungTu;
            }
            set
            {
                this._ChungTu = value;
            }
        }

        public GeneralLibs.EditState EditState
        {
            get
            {
                return this._EditState;
            }
            set
            {
                this._EditState = value;
            }
        }

        /// <summary>
        /// Gives the grid's source as a DataTable, or null when the grid has no source or is bound
        /// to something else. Callers that use it straight away, such as the sums in the Load
        /// handler, depend on a DataTable having been bound first.
        /// </summary>
        private System.Data.DataTable _GridDataSouce
        {
            get
            {
                if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)
                {
                    return (this.customGridKhoanMuc.DataSource as System.Data.DataTable);
                }
                return null;
            }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Per-form flags and cached values that the other parts of this partial class read and
        /// change. Only _TenStoreUpper, _DataTableDetailAuToCreate and _AutoPostInvoice are used in
        /// the loading code below.
        /// </summary>
        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        private System.Data.DataRow _DetectedHangTonAm = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        private bool _PrintVoucher = false;
        private System.DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);
        /// <summary>
        /// Field initializers like this store lookup run before any constructor body, so they run
        /// even when InitializeComponent later throws inside the constructor's try block.
        /// </summary>
        private Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        private System.DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;
        /// <summary>
        /// Upper-cased store name, computed once per form and used for the Contains checks that
        /// switch store-specific panels and warehouse rules.
        /// </summary>
        private string _TenStoreUpper = Lists.DanhMucStore.Instance.StoreNameUpper();
        private string _KyHieuHoaDonSelected = "";
        private System.Data.DataTable _TableTheThanhVien = new System.Data.DataTable();
        private bool _AutoPostInvoice = false;

        /// <summary>
        /// Parameterless constructor for a new voucher. It leaves _ChungTu null, so the Load
        /// handler takes the new-voucher branch. Any exception is shown and logged instead of
        /// thrown, so the form object still exists but may have some of its fields still unset.
        /// </summary>
        public FrmEditHoaDonBanLe_MInvoice()
        {            
            try
            {
                this.InitializeComponent();
                Vouchers.DieuKienTimKiemChungTu parameterTimKiemChungTu = new Vouchers.DieuKienTimKiemChungTu();
                parameterTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The window starts at 00:00:01 on the day of the local clock minus five minutes.
                // At 00:03, for example, subtracting five minutes falls on the previous day, so
                // that whole day is also included.
                DateTime tuNgay = DateTime.Now.AddMinutes(-5.0);
                parameterTimKiemChungTu.TuNgay = new GeneralLibs.NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                Vouchers.DieuKienTimKiemChungTu condition = parameterTimKiemChungTu;
                DateTime systemDateTime = GeneralLibs.CommonLib.GetSystemDateTime();
                // The end of the window is 23:59:59 on the last day of December of the year given
                // by GetSystemDateTime. The start uses DateTime.Now instead, so the two bounds
                // come from different clocks.
                condition.DenNgay = new GeneralLibs.NullableDate(new DateTime(Convert.ToDateTime(systemDateTime.Date).Year, 12, 0x1f, 0x17, 0x3b, 0x3b));
                this._DanhSachChungTu = new Vouchers.DanhSachChungTu();
                // Fills _DanhSachChungTu from the SQL that the search condition builds. The
                // new-voucher path later calls CreateNew on this list.
                this._DanhSachChungTu.LoadFromDB(parameterTimKiemChungTu.BuildSqlStatement(0xf4240, 1));
                // Only creates the connection and its command here. Neither is opened in this
                // constructor.
                this.con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = this.con.CreateCommand();
            }
            catch (Exception exception)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it keeps the given voucher. If that
        /// voucher's ChungTuID is not Guid.Empty, Load shows it as an existing voucher; a null or
        /// empty-ID voucher is still treated as new.
        /// </summary>
        public FrmEditHoaDonBanLe_MInvoice(Vouchers.ChungTu chungTu)
        {
            try
            {
                this.InitializeComponent();
                this._ChungTu = chungTu;
                Vouchers.DieuKienTimKiemChungTu parameterTimKiemChungTu = new Vouchers.DieuKienTimKiemChungTu();
                parameterTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5.0);
                parameterTimKiemChungTu.TuNgay = new GeneralLibs.NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                Vouchers.DieuKienTimKiemChungTu condition = parameterTimKiemChungTu;
                DateTime systemDateTime = GeneralLibs.CommonLib.GetSystemDateTime();
                condition.DenNgay = new GeneralLibs.NullableDate(new DateTime(Convert.ToDateTime(systemDateTime.Date).Year, 12, 0x1f, 0x17, 0x3b, 0x3b));
                this._DanhSachChungTu = new Vouchers.DanhSachChungTu();
                this._DanhSachChungTu.LoadFromDB(parameterTimKiemChungTu.BuildSqlStatement(0xf4240, 1));
                this.con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = this.con.CreateCommand();
            }
            catch (Exception exception)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Same as the single-voucher constructor, but it also records whether Load should finish
        /// by running the post-invoice button handler.
        /// </summary>
        public FrmEditHoaDonBanLe_MInvoice(Vouchers.ChungTu chungTu, bool autoPostInvoice)
        {
            try
            {
                this.InitializeComponent();
                this._ChungTu = chungTu;
                this._AutoPostInvoice = autoPostInvoice;
                Vouchers.DieuKienTimKiemChungTu parameterTimKiemChungTu = new Vouchers.DieuKienTimKiemChungTu();
                parameterTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5.0);
                parameterTimKiemChungTu.TuNgay = new GeneralLibs.NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                Vouchers.DieuKienTimKiemChungTu condition = parameterTimKiemChungTu;
                DateTime systemDateTime = GeneralLibs.CommonLib.GetSystemDateTime();
                condition.DenNgay = new GeneralLibs.NullableDate(new DateTime(Convert.ToDateTime(systemDateTime.Date).Year, 12, 0x1f, 0x17, 0x3b, 0x3b));
                this._DanhSachChungTu = new Vouchers.DanhSachChungTu();
                this._DanhSachChungTu.LoadFromDB(parameterTimKiemChungTu.BuildSqlStatement(0xf4240, 1));
                this.con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = this.con.CreateCommand();
            }
            catch (Exception exception)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Creates a new voucher whose rows come from the given table. With this table set, Load
        /// fills the grid from it, sets the amount paid equal to the total, saves, and sets
        /// DialogResult to OK.
        /// </summary>
        public FrmEditHoaDonBanLe_MInvoice(System.Data.DataTable dataTableDetailAuToCreate)
        {
            try
            {
                this.InitializeComponent();
                this._DataTableDetailAuToCreate = dataTableDetailAuToCreate;
                Vouchers.DieuKienTimKiemChungTu parameterTimKiemChungTu = new Vouchers.DieuKienTimKiemChungTu();
                parameterTimKiemChungTu.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5.0);
                parameterTimKiemChungTu.TuNgay = new GeneralLibs.NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                Vouchers.DieuKienTimKiemChungTu condition = parameterTimKiemChungTu;
                DateTime systemDateTime = GeneralLibs.CommonLib.GetSystemDateTime();
                condition.DenNgay = new GeneralLibs.NullableDate(new DateTime(Convert.ToDateTime(systemDateTime.Date).Year, 12, 0x1f, 0x17, 0x3b, 0x3b));
                this._DanhSachChungTu = new Vouchers.DanhSachChungTu();
                this._DanhSachChungTu.LoadFromDB(parameterTimKiemChungTu.BuildSqlStatement(0xf4240, 1));
                this.con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = this.con.CreateCommand();
            }
            catch (Exception exception)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Runs once when the form loads. Combo and grid data sources must be set before the
        /// voucher branch, because that branch assigns EditValue by ID or code into those sources.
        /// The try/finally makes sure the local connection used for the schema change is closed
        /// whether or not loading fails.
        /// </summary>
        private void FrmEditHoaDonBanLe_Invoice_Load(object sender, EventArgs e)
        {            
            // Skipped in the designer, so no database calls or settings lookups happen while the
            // form is being designed.
            if (!base.DesignMode)
            {               
                if (GeneralLibs.Config.HangHoaKemAnh == GeneralLibs.DuocPhepHangHoaKemAnh.KhongDuocPhep)
                {                    
                    this.cmbMaHang._ShowImage = this.customGridKhoanMuc._ShowImage = true;
                    this.cmbMaHang._ConnectionString = this.customGridKhoanMuc._ConnectionString = GeneralLibs.LocalSettings.ConnectString;
                }                
                // The promotion timer ticks every 1000 ms. It is only configured here; this code
                // starts the other timer, timer, and not this one.
                this.timerKhuyenMai.Interval = 0x3e8;
                // A separate connection from this.con, used only by the ALTER TABLE block below
                // and closed in finally.
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                try
                {
                    this.SetDatasourceToCmbTenKH();
                    this.SetDatasourceToCmbTimKiem();
                    this.txtCty.EditValue = "Bán cho người tiêu dùng.";
                    this.txtMaHang.Visible = false;
                    this.cmbMaHang.Visible = true;
                    this.cmbMaHang.BringToFront();
                    #region set Font
                    // For the matched store names, grid headers, grid rows and the item popup are
                    // enlarged to 12-point Arial. The first store also swaps the item combo for
                    // the plain text box and gives it focus.
                    if (Lists.DanhMucStore.CheckStoreName("GARVELIX"))
                    {                        
                        int fontSize = 12;
                        this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize);
                        this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize);
                        this.customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize);
                        this.customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize);

                        this.cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize);
                        this.cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize);

                        this.txtMaHang.Font = new System.Drawing.Font("Arial", fontSize);

                        this.cmbMaHang.Visible = false;
                        this.txtMaHang.Visible = true;
                        this.txtMaHang.BringToFront();
                        this.txtMaHang.Focus();

                    }
                    else if (Lists.DanhMucStore.CheckStoreName("QUAROVIK") || Lists.DanhMucStore.CheckStoreName("NORRILOR"))
                    {
                        int fontSize = 12;
                        this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize);
                        this.customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize);
                        this.customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize);
                        this.customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize);

                        this.cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize);
                        this.cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize);

                    }
                    // Applied to every store: a fixed 26-pixel combo height and a bold 12-point
                    // popup list.
                    this.cmbMaHang.Size = new System.Drawing.Size(this.cmbMaHang.Width, 26);
                    this.cmbMaHang.popupList.Font = new Font("Arial", 12, FontStyle.Bold);
                    #endregion

                    #region Tạo column MaTheThanhVien trong bảng ChungTu
                    // Tries to add the MaTheThanhVien column to ChungTu each time the form loads.
                    // Any exception, including the error SQL Server raises once the column already
                    // exists, is swallowed so loading carries on.
                    try
                    {
                        connection.Open();
                        SqlCommand cmdTheThanhVien = connection.CreateCommand();
                        cmdTheThanhVien.CommandText += "ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                        cmdTheThanhVien.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {                       
                    }
                    #endregion

                    this.btnThongKe.Visible = false;
                    this.btnSavePrintForeign.Visible = false;

                    // The shipping-fee panel is shown only when the upper-cased store name
                    // contains this text. The existing-voucher branch still writes Value9 into
                    // txtPhiShip even when the panel is hidden.
                    if (_TenStoreUpper.Contains("FENRELIX"))
                    {
                        this.panelPhiShip.Visible = true;
                    }
                    else
                    {
                        this.panelPhiShip.Visible = false;
                    }

                    // The labels are re-captioned to show their F5/F6 shortcuts. AutoSize is
                    // turned off so the right alignment takes effect inside the label's fixed
                    // width.
                    this.label8.Text = "Tiền CK (F5)";
                    this.label8.AutoSize = false;
                    this.label8.TextAlign = ContentAlignment.MiddleRight;

                    this.label13.Text = "Khách đưa (F6)";
                    this.label13.AutoSize = false;
                    this.label13.TextAlign = ContentAlignment.MiddleRight;
                                        
                    // Paired with FinishShowProgress after the voucher branch, so the progress
                    // display covers the customer, warehouse, item and voucher loading.
                    FrmProgressBar.StartShowProgress();

                    this.lblTenCuaHang.Text = string.Format("{0}, {1}", GeneralLibs.Config.TenDoanhNghiep, GeneralLibs.Config.DiaChi);                    
                    // The customer combo shows names and stores IDs. This is why the new-voucher
                    // branch assigns the default customer by ID.
                    this.cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    this.cmbDoiTuong.DisplayColumn = "Ten";
                    this.cmbDoiTuong.ValueColumn = "ID";
                    this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    this.cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");
                    this.cmbKho.DataSource = Lists.DanhMucKho.Instance.DataView;
                    this.cmbKho.DisplayColumn = "Ten";
                    this.cmbKho.ValueColumn = "ID";
                    this.cmbKho.AddVisibleColumn("Ma", "Mã");
                    this.cmbKho.AddVisibleColumn("Ten", "Tên");
                    // The invoice-symbol list is filled before the voucher branch reads or sets
                    // any voucher data.
                    this.FillDataKyHieuHoaDon();
                    #region set Datasource
                    // Both branches bind the in-use item list with Ma shown and ID stored. They
                    // differ only in popup width and column widths, which are wider for the
                    // matched stores.
                    if (Lists.DanhMucStore.CheckStoreName("GARVELIX") || Lists.DanhMucStore.CheckStoreName("QUAROVIK") || Lists.DanhMucStore.CheckStoreName("NORRILOR"))
                    {
                        this.cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        this.cmbMaHang.PopupWidth = 650;
                        this.cmbMaHang.PopupHeight = 297;
                        this.cmbMaHang.DisplayColumn = "Ma";
                        this.cmbMaHang.ValueColumn = "ID";
                        this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 200, 1);
                        this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 410, 2);
                        this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                    }
                    else
                    {
                        this.cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        this.cmbMaHang.PopupWidth = 500;
                        this.cmbMaHang.PopupHeight = 297;
                        this.cmbMaHang.DisplayColumn = "Ma";
                        this.cmbMaHang.ValueColumn = "ID";
                        this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                        this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                        this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                    }
                    // Searching by number is turned on when the setting allows it. The
                    // same assignment is repeated after the tax-rate combo is set up.
                    if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == GeneralLibs.SuDungSearchWithNumberChoCombo.DuocPhep) this.cmbMaHang.SearchWithNumber = true;
                    else this.cmbMaHang.SearchWithNumber = false;
                    // The tax combo stores the code (Ma), not an ID. The existing-voucher branch
                    // therefore converts ThueSuat1ID to its code before assigning it.
                    this.cmbThueSuat.DataSource = Lists.DanhMucThueSuat.Instance.DataView;
                    this.cmbThueSuat.DisplayColumn = "Ma";
                    this.cmbThueSuat.ValueColumn = "Ma";
                    this.cmbThueSuat.AddVisibleColumn("Ma", "Mã thuế", 50);
                    this.cmbThueSuat.AddVisibleColumn("MucThueSuat", "% thuế", 30);
                    this.cmbThueSuat.AddVisibleColumn("Ten", "Diễn giải", 100);
                    if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == GeneralLibs.SuDungSearchWithNumberChoCombo.DuocPhep) this.cmbMaHang.SearchWithNumber = true;
                    else this.cmbMaHang.SearchWithNumber = false;
                    #endregion

                    #region set GridCombo
                    CustomControls.DataForGrid ds = null;
                    // MucThueSuat is multiplied by 100 in the query, so a stored rate of 0.1 shows
                    // as 10 in the grid's tax dropdown.
                    System.Data.DataTable dtThueSuat = GeneralLibs.CommonLib.GetDataBySql("SELECT Ma, Ten, CAST(MucThueSuat * 100 as MONEY) MucThueSuat FROM ThueSuat");
                    ds = new DataForGrid();
                    // Both branches register two grid dropdowns: tax codes under the key Text1 and
                    // items under VatTuHangHoa1ID. The matched stores get the in-use item list and
                    // wider columns; the other stores get the full item list from
                    // DanhMucVatTuHangHoa.Instance.
                    if (Lists.DanhMucStore.CheckStoreName("GARVELIX") || Lists.DanhMucStore.CheckStoreName("QUAROVIK") || Lists.DanhMucStore.CheckStoreName("NORRILOR") || Lists.DanhMucStore.CheckStoreName("NORVONIX") || Lists.DanhMucStore.CheckStoreName("FENROLIO"))
                    {
                        customGridKhoanMuc.PopupHeight = 297;
                        customGridKhoanMuc.PopupWidth = 650;
                        CustomControls.DataForGrid ds_TonKho = new DataForGrid();
                        ds_TonKho.DataSource = dtThueSuat.DefaultView;
                        ds_TonKho.AddVisibleColumn("Ma", "Mã thuế", 50);
                        ds_TonKho.AddVisibleColumn("MucThueSuat", "% thuế", 30);
                        ds_TonKho.AddVisibleColumn("Ten", "Diễn giải");
                        ds_TonKho.DisplayColumn = "Ma";
                        ds_TonKho.ValueColumn = "Ma";
                        // Both keys are added to HtDataForGrid with Add, so each key is registered
                        // only once per load.
                        customGridKhoanMuc.HtDataForGrid.Add("Text1", ds_TonKho);
                        ds = new DataForGrid();
                        ds.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        ds.AddVisibleColumn("Ma", "Mã", 200, 1);
                        ds.AddVisibleColumn("Ten", "Tên", 410, 2);
                        ds.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                        ds.DisplayColumn = "Ma";
                        ds.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", ds);
                    }
                    else
                    {
                        customGridKhoanMuc.PopupHeight = 297;
                        customGridKhoanMuc.PopupWidth = 500;
                        CustomControls.DataForGrid ds_TonKho = new DataForGrid();
                        ds_TonKho.DataSource = dtThueSuat.DefaultView;
                        ds_TonKho.AddVisibleColumn("Ma", "Mã thuế", 50);
                        ds_TonKho.AddVisibleColumn("MucThueSuat", "% thuế", 30);
                        ds_TonKho.AddVisibleColumn("Ten", "Diễn giải");
                        ds_TonKho.DisplayColumn = "Ma";
                        ds_TonKho.ValueColumn = "Ma";
                        customGridKhoanMuc.HtDataForGrid.Add("Text1", ds_TonKho);
                        ds = new DataForGrid();
                        ds.DataSource = Lists.DanhMucVatTuHangHoa.Instance.DataView;
                        ds.AddVisibleColumn("Ma", "Mã", 100, 1);
                        ds.AddVisibleColumn("Ten", "Tên", 320, 2);
                        ds.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                        ds.DisplayColumn = "Ma";
                        ds.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", ds);

                    }

                    #endregion

                    // A voucher is treated as new when none was passed in or when its ID is
                    // Guid.Empty. Otherwise its stored data is shown.
                    if (((_ChungTu == null) || (_ChungTu.ChungTuID == Guid.Empty)))// tạo chứng từ mới
                    {
                        this.lblNguoiBan.Text = User.CurUser.FullName;
                        {
                            Lists.MayTinh machine = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                            if (machine != null) this.lblTenMay.Text = machine.Ten;
                        }
                        // The new voucher is created from the list loaded in the constructor. Its
                        // dependent vouchers have to be loaded before one can be added to them.
                        this._ChungTu = this._DanhSachChungTu.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                        this._ChungTu.LoadDanhSachChungTuPhuThuoc();
                        {
                            // A dependent stock-issue voucher is created, and its line-item table
                            // becomes the grid's source. Rows the user edits in the grid are
                            // therefore held by that dependent voucher, not by the invoice itself.
                            Vouchers.ChungTu ctPhuThuoc = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                            ctPhuThuoc.LoadKhoanMuc();
                            this.customGridKhoanMuc.DataSource = ctPhuThuoc.DanhSachKhoanMuc.DataTable;
                            this.customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                        }
                        // Picks the customer named "Khách lẻ" as the default if it exists;
                        // otherwise the customer combo stays empty.
                        Lists.DoiTuongNghiepVu deTuongChuaXacDinh = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                        if (deTuongChuaXacDinh != null)
                        {
                            this.cmbDoiTuong.EditValue = deTuongChuaXacDinh.ID;
                        }
                        this.cmbMaHang.EditValue = null;
                        {
                            // Warehouse choice, in order: for the matched store, the warehouse
                            // with code TC is chosen and the combo is locked. Otherwise the
                            // machine's configured KhoID is used when it is not Guid.Empty. Then,
                            // if exactly one warehouse exists, it replaces whatever was chosen.
                            if (_TenStoreUpper.Contains("RENVATIX"))
                            {
                                Lists.Kho tochuc = Lists.DanhMucKho.Instance.GetByProperty("Ma", "TC");
                                this.cmbKho.EditValue = tochuc.ID;
                                this.cmbKho.Enabled = false;
                            }
                            else
                                if (GeneralLibs.LocalSettings.HeThong.KhoID != Guid.Empty) this.cmbKho.EditValue = GeneralLibs.LocalSettings.HeThong.KhoID;
                            // Any exception while reading the warehouse count or the first entry
                            // is ignored and the earlier choice is kept.
                            try { if (Lists.DanhMucKho.Instance.Count == 1) this.cmbKho.EditValue = Lists.DanhMucKho.Instance[0].ID; }
                            catch (Exception err) { }
                        }
                        this._ChungTu.TrueFalse1 = false;
                        // TrueFalse1 is cleared before Reset runs, so the card-payment flag starts
                        // off on each new voucher.
                        this.Reset();
                        ///Tạo chứng từ theo hóa đơn xet code
                        if (_DataTableDetailAuToCreate != null)
                        {
                            // Rows from the table given to the constructor are loaded only after
                            // Reset, so the reset does not clear them.
                            LoadDataFromDataTale();
                        }
                    }
                    else // chứng từ đã được tạo
                    {
                        // The seller label is filled only when the voucher has a user ID and that
                        // user is found; otherwise it keeps its designer text.
                        if (_ChungTu.UserID != Guid.Empty)
                            if (UserList.Instance.GetByID(_ChungTu.UserID) != null) this.lblNguoiBan.Text = UserList.Instance.GetByID(_ChungTu.UserID).FullName;

                        string MaMay = string.Empty;
                        // If the voucher number starts with a machine number, its first two
                        // characters are taken as the machine code. Otherwise the current
                        // machine's number is used. The machine name is then looked up by that
                        // code.
                        if (CommonLib.StartWithSoMay(_ChungTu.So)) { MaMay = _ChungTu.So.Substring(0, 2); }
                        else
                        {
                            Lists.MayTinh data = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                            if (data != null) MaMay = data.GetSoMay();
                        }
                        Lists.MayTinh machine = Lists.DanhMucMayTinh.Instance.GetByOrderNumber(MaMay);
                        if (machine != null) this.lblTenMay.Text = machine.Ten;
                        this.cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        this.cmbKho.EditValue = _ChungTu.Kho1ID;
                        this.txtSo.EditValue = _ChungTu.So;
                        this.dateNgay.EditValue = _ChungTu.Ngay.Date;
                        this.cmbMaHang.EditValue = null;
                        // Shows the two customer codes joined by " | ", and the second code also
                        // goes into the phone box.
                        this.cmbTenKH.EditValue = _ChungTu.MaDoiTuongNghiepVu1 + " | " + _ChungTu.MaDoiTuongNghiepVu2;
                        this.txtSDT.EditValue = _ChungTu.MaDoiTuongNghiepVu2;
                        this.chkGiamDoanhThuTheoNQ.Checked = _ChungTu.HoaDonDaKiemTra;
                        this.txtTienGiam.EditValue = _ChungTu.SoTienTruTichLuy;
                        // The tax rate is stored by ID but the combo uses codes, so the ID is
                        // converted to its Ma first. An empty ID leaves the combo unchanged.
                        if (_ChungTu.ThueSuat1ID != Guid.Empty)
                        {
                            Lists.ThueSuat objThueSuat = Lists.DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID);
                            this.cmbThueSuat.EditValue = objThueSuat.Ma;
                        }

                        // A voucher that is already posted (GhiSo) opens in the Saved state;
                        // otherwise it opens in Modifying.
                        if (_ChungTu.GhiSo) SetEditState(EditState.Saved);
                        else SetEditState(EditState.Modifying);
                        {
                            // Only the first dependent voucher's line items are bound to the grid.
                            // The grid is bound before the sum below so that _GridDataSouce
                            // returns this table.
                            this._ChungTu.LoadDanhSachChungTuPhuThuoc();
                            Vouchers.ChungTu ctPhuThuoc = this._ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                            ctPhuThuoc.LoadKhoanMuc();
                            this.customGridKhoanMuc.DataSource = ctPhuThuoc.DanhSachKhoanMuc.DataTable;
                            this.customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                            decimal sumValue13 = 0;
                            // The cover-price total is computed as the sum of Value1 × Value12
                            // over the grid rows; for example, rows 2 × 15000 and 1 × 8000 give
                            // 38000. If this throws, for instance because Field<decimal> meets a
                            // DBNull, it falls back to summing the non-null Value13 column, and an
                            // all-null column gives 0.
                            try
                            {
                                sumValue13 = (from r in _GridDataSouce.AsEnumerable()
                                              select (decimal)(r.Field<decimal>("Value1") * r.Field<decimal>("Value12"))).Sum();
                            }
                            catch (Exception err) { object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"); sumValue13 = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13); }
                            // All totals except the cover-price total are taken from the values
                            // stored on the voucher, not recomputed from the grid rows.
                            this.txtTienThue.EditValue = _ChungTu.Value7;
                            this.txtTienChuaThue.EditValue = _ChungTu.Value10;
                            this.txtTongGiaBia.EditValue = sumValue13;
                            this.txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                            this.txtTongSoLuong.EditValue = _ChungTu.Value11;
                            this.txtTongChietKhau.EditValue = _ChungTu.Value8;
                            this.txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                            this.txtSoTienTraLai.EditValue = _ChungTu.Value3;
                            this.txtPhiShip.EditValue = _ChungTu.Value9;
                            this.chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;
                            this.SetThongTinKH(_ChungTu.ThongTinHoaDon, _ChungTu.Text1, _ChungTu.Text2, true);
                        }
                    }
                    // The Excel export button is shown only to the SupAdmin user name or to users
                    // with the Admin role. It is never hidden here.
                    if ((User.CurUser.UserName == "SupAdmin") || User.CurUser.RoleList.Contains("Admin")) this.btnExportToExcel.Visible = true;
                    // The number format is applied after every numeric box has been filled in both
                    // branches.
                    this.SetNumberDisplayFormat();
                    FrmProgressBar.FinishShowProgress();
                    // Starts the form's general timer only after loading has finished without an
                    // exception.
                    this.timer.Start();

                    // Auto-create mode: the amount the customer paid is set equal to the total, so
                    // the change comes to zero, and the voucher is saved straight away.
                    if (_DataTableDetailAuToCreate != null)
                    {
                        this.txtSoTienKhachDua.EditValue = this.txtTongSoTien.EditValue;
                        this.Save();
                        // On a form shown with ShowDialog, setting DialogResult closes it and
                        // returns OK to the caller.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    // Runs the post-invoice button handler with null sender and arguments, as if
                    // the button had been clicked once loading is finished.
                    if (_AutoPostInvoice)
                    {
                        this.btnSaveInvoice_Click(null, null);
                    }
                }
                catch (Exception exxx)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(exxx);
                }
                finally
                {                    
                    // Closes the connection used for the schema change. Close is allowed even if
                    // Open was never reached.
                    connection.Close();                    
                }

            }
        }
    }
}
