/*
 * Prepares a retail sales invoice editor that ties a member card to each invoice and shows a
 * points deduction amount. Either constructor loads the HoaDonBanLe documents in a date window
 * into _DanhSachChungTu. The Load handler then adds two ChungTu columns if they are missing and
 * sizes fonts and popups by store name. It fills the lookup combos, then either creates a new
 * invoice with a dependent PhieuXuatKho document, or shows a saved invoice's header totals beside
 * its first dependent document's lines. Last, it binds the member list read from A0_DMThanhVien,
 * selects the invoice's card, applies number formats and starts the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Linq;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using CustomControls;
using BasicForms;
using Vouchers;
using Lists;
using ListForms;
using GeneralLibs;
using CustomSecurity;
using System.Drawing.Printing;

using System.Data.SqlClient;
using System.ServiceModel;
using DevExpress.XtraEditors;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : FrmBase
    {
        #region Private members

        private IContainer components = null;

        public delegate void OnVoucherChanged(object sender, EventArgs e);

        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        private DataRow _DetectedHangTonAm = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        private bool _PrintVoucher = false;
        /// <summary>
        /// This date is built from its parts, so it does not depend on the current culture's
        /// date format.
        /// </summary>
        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);
        /// <summary>
        /// Field initializers run before either constructor body, so the store is looked up once
        /// from Config.StoreID when the form is created.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        private DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;
        /// <summary>
        /// The upper-cased store name is computed once at construction; Load tests it for some
        /// store-name substrings, while other checks in Load call DanhMucStore.CurrentStore() again
        /// each time.
        /// </summary>
        private string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();
        /// <summary>
        /// Decides in Load between the member-card combo filled from the database and the member
        /// password text box; it starts as true.
        /// </summary>
        private bool _ShowTheThanhVienCombo = true;
        private int _DoanhSo = 0;
        private int _TiLeTien1Diem = 0;
        private int _DiemTichLuy = 0;
        private int _SoTienDuocTru = 0;
        /// <summary>
        /// Starts as an empty table so Load can fill it directly; its DefaultView becomes the
        /// member combo's data source.
        /// </summary>
        private DataTable _TableTheThanhVien = new DataTable();
        #endregion

        #region New & Field Properties

        public delegate void OnRequestAddNew(object sender, EventArgs e);
        private DateTime _TimeStart = new DateTime();
        private DateTime _TimeEnd = new DateTime();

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

        /// <summary>
        /// Returns the grid's DataSource only when it is a DataTable, otherwise null; the
        /// saved-invoice branch of Load sums over it, so the grid must be bound first.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable) return customGridKhoanMuc.DataSource as DataTable;
                else return null;
            }
        }
        private bool _Finished = false;

        /// <summary>
        /// Builds the designer controls, then loads the HoaDonBanLe documents from the computed
        /// start date up to year end into _DanhSachChungTu. Any exception is shown and logged, and
        /// the form is still created.
        /// </summary>
        public FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem()
        {
            try
            {
                this.InitializeComponent();
                #region ======== Load ChungTu ========
                DieuKienTimKiemChungTu conds = new DieuKienTimKiemChungTu();
                conds.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The window starts at 00:00:01 of the day five minutes ago. Just after midnight,
                // five minutes back falls on the previous day, so that whole previous day is
                // included.
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                conds.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                // Only the year of the system date is used: the window ends at 23:59:59 on 31
                // December of that year.
                DateTime denNgay = CommonLib.GetSystemDateTime().Date;
                conds.DenNgay = new NullableDate(new DateTime(denNgay.Year, 12, 31, 23, 59, 59)); // Lấy đến cuối năm
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(conds.BuildSqlStatement(1000000, 1));
                #endregion
                // The connection object is created but not opened here.
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (System.Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Same loading as the default constructor, but it also keeps the given document. Load
        /// shows that document unless it is null or has an empty ChungTuID, in which case Load
        /// creates a new one.
        /// </summary>
        public FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem(ChungTu chungTu)
        {
            try
            {
                this.InitializeComponent();

                this._ChungTu = chungTu;
                #region ======== Load ChungTu ========
                DieuKienTimKiemChungTu conds = new DieuKienTimKiemChungTu();
                conds.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tuNgay = DateTime.Now.AddMinutes(-5);
                conds.TuNgay = new NullableDate(new DateTime(tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1));
                DateTime denNgay = CommonLib.GetSystemDateTime().Date;
                conds.DenNgay = new NullableDate(new DateTime(denNgay.Year, 12, 31, 23, 59, 59)); // Lấy đến cuối năm
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(conds.BuildSqlStatement(1000000, 1));
                #endregion
                    con = new SqlConnection(LocalSettings.ConnectString);
                    cmd = con.CreateCommand();
            }
            catch (System.Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        #endregion

        private void FrmEditHoaDonBanLe_Load(object sender, EventArgs e)
        {
            // In the designer, returns before any database access or combo binding.
            if (this.DesignMode) return;
            
            // Image display and the connection string it needs are set on both the product combo
            // and the grid together.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }
            // Sets a one-second interval on the promotion timer but does not start it here.
            timerKhuyenMai.Interval = 1000;
            // Used only for the schema changes below and closed in the outer finally, whether or
            // not the load succeeds.
            SqlConnection Conn0 = new SqlConnection(LocalSettings.ConnectString);
            SqlCommand cmdFix;
            Exception ee;
            #region ==== Allow edit because below Exception is not error when ALTER TBL ADD COLUMN had ALREADY existed // Cho phép tiếp tục thực thi tính năng
            try
            {
                txtMaHang.Visible = false;
                cmbMaHang.Visible = true;
                cmbMaHang.BringToFront();
                // The first matching store name switches product entry to the plain text box with
                // 12-point fonts. The else-if branch only enlarges the grid fonts and keeps the
                // combo.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("THENAME"))
                {
                    int fontsize = 12;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", fontsize);
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", fontsize);
                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new Font("Arial", fontsize);
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new Font("Arial", fontsize);

                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = new Font("Arial", fontsize);
                    cmbMaHang.gridView.Appearance.Row.Font = new Font("Arial", fontsize);

                    txtMaHang.Font = new Font("Arial", fontsize);
                    cmbMaHang.Visible = false;
                    txtMaHang.Visible = true;
                    txtMaHang.BringToFront();
                    txtMaHang.Focus();

                }
                else if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {
                    int fontsize = 12;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", fontsize);
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", fontsize);
                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new Font("Arial", fontsize);
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new Font("Arial", fontsize);

                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = new Font("Arial", fontsize);
                    cmbMaHang.gridView.Appearance.Row.Font = new Font("Arial", fontsize);
                }

                // Sets the product combo to 26 pixels high while keeping its width.
                cmbMaHang.Size = new Size(cmbMaHang.Width, 26);
                cmbMaHang.popupList.Font = new Font("Arial", 12, FontStyle.Bold);


                // Each ALTER TABLE has its own try with an empty catch. A failure, such as the
                // column already existing, is ignored, and the second change still runs after the
                // first fails. The connection is reopened if it is closed.
                try
                {
                    if (Conn0.State == ConnectionState.Closed) Conn0.Open();
                    cmdFix = Conn0.CreateCommand();
                    cmdFix.CommandText = "ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                    cmdFix.ExecuteNonQuery();
                }
                catch (Exception ex) { }
                try
                {
                    if (Conn0.State == ConnectionState.Closed) Conn0.Open();
                    cmdFix = Conn0.CreateCommand();
                    cmdFix.CommandText = "ALTER TABLE ChungTu ADD SoTienTruTichLuy MONEY DEFAULT 0";
                    cmdFix.ExecuteNonQuery();
                }
                catch (Exception ex) { }
                // Clears the member detail labels so a new or reopened invoice shows no stale card
                // data.
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                groupControlTheThanhVien.Visible = true;

            #endregion

                // The add-customer button is shown only for one store-name substring and hidden
                // for every other store.
                if (this._TenStoreUpper.Contains("MINH")) btnThemKhachHang.Visible = true;
                else btnThemKhachHang.Visible = false;

                btnThongKe.Visible = false;
                btnThongKe.Enabled = true;

                btnSavePrintForeign.Visible = false;
                btnSavePrintForeign.Enabled = false;

                label8.Text = "Tiền CK (F5)";
                label8.AutoSize = false;
                label8.TextAlign = ContentAlignment.MiddleRight;

                label13.Text = "Khách đưa (F6)";
                label13.AutoSize = false;
                label13.TextAlign = ContentAlignment.MiddleRight;

                // The progress bar opened here is finished both at the normal end of the load and
                // in the outer catch.
                FrmProgressBar.StartShowProgress();

                #region ======== DoiTuongCombo ========

                // The customer combo stores the customer ID and shows code, name and landline
                // phone.
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");

                #endregion

                #region ======== KhoCombo ========

                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                #endregion

                #region =========== CMBMahang ===============

                // Both branches bind the same in-use product list with code as display and ID as
                // value; only the popup and column widths differ by store name.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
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
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbMaHang.PopupWidth = 500;
                    cmbMaHang.PopupHeight = 297;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);

                }


                // Number search in the product combo follows the configuration flag.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true; else cmbMaHang.SearchWithNumber = false;

                #endregion

                #region ========= CMBMahangSearchWithNumber ==========
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true; else cmbMaHang.SearchWithNumber = false;

                #endregion

                #region ======== ThueSuatCombo ========
                // The tax rate combo stores the rate ID and shows code and name.
                cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DisplayColumn = "Ten";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");


                // Lookup editor for the grid's VatTuHangHoa1ID column, registered in HtDataForGrid
                // under that column name. Its widths follow the same store-name split as the
                // product combo.
                DataForGrid dtCellEditor = null;
                dtCellEditor = new DataForGrid();


                // Store names containing THENAME, QUAROVIK or NORRILOR get the wider 650 px
                // product popup, matching the combo above.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {
                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 650;
                    dtCellEditor = new DataForGrid();

                    dtCellEditor.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    dtCellEditor.AddVisibleColumn("Ma", "Mã", 200, 1);
                    dtCellEditor.AddVisibleColumn("Ten", "Tên", 410, 2);
                    dtCellEditor.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                    dtCellEditor.DisplayColumn = "Ma";
                    dtCellEditor.ValueColumn = "ID";

                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dtCellEditor);
                }
                else
                {
                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 500;
                    dtCellEditor = new DataForGrid();

                    dtCellEditor.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    dtCellEditor.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dtCellEditor.AddVisibleColumn("Ten", "Tên", 320, 2);
                    dtCellEditor.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    dtCellEditor.DisplayColumn = "Ma";
                    dtCellEditor.ValueColumn = "ID";

                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dtCellEditor);
                }

                #endregion

                // Tax rate selection is locked for stores whose name contains VELRIDEX or MINH.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH")) cmbThueSuat.Enabled = false;
                else cmbThueSuat.Enabled = true;

                // A null document or one with an empty ID means a new invoice; anything else is
                // shown as saved.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    #region ======== If CreateNew (_ChungTu == null) ========
                    // The new invoice is created inside _DanhSachChungTu, and a dependent
                    // PhieuXuatKho is created under it. The grid is bound to the dependent's line
                    // table, so grid edits change that document's lines.
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    chungTuPhuThuoc.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = (chungTuPhuThuoc.DanhSachKhoanMuc).DataTable;
                    // Columns are formatted with the layout filtered by the invoice's type, not by
                    // the dependent document's type.
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // The default customer is found by the name "Khách lẻ"; if none is found, the
                    // customer combo is left unchanged.
                    DoiTuongNghiepVu doiTuongNhacNho = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");

                    if (doiTuongNhacNho != null)
                    {
                        cmbDoiTuong.EditValue = doiTuongNhacNho.ID;
                    }


                    cmbMaHang.EditValue = null;


                    if (_TenStoreUpper.Contains("RENVATIX"))
                    {
                        // For stores whose name contains RENVATIX the warehouse with code TC is
                        // forced and locked. This throws if that code is missing, and the outer
                        // catch then ends the whole load.
                        Kho khoTem = Lists.DanhMucKho.Instance.GetByProperty("Ma", "TC") as Lists.Kho;
                        cmbKho.EditValue = khoTem.ID;
                        cmbKho.Enabled = false;
                    }
                    else
                        if (LocalSettings.HeThong.KhoID != new Guid()) cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    // A single warehouse overrides both the stored default and the RENVATIX choice
                    // above. Errors here are only recorded in ee.
                    try
                    {
                        if (DanhMucKho.Instance.Count == 1) cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception exception2)
                    {
                        ee = exception2;                        
                    }


                    // A new invoice defaults to the tax rate with code V00.
                    cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                    // Clears the card-payment flag, which the saved-invoice branch maps to
                    // chkThanhToanQuaThe.
                    _ChungTu.TrueFalse1 = false;

                    Reset();
                    #endregion
                }
                else
                {
                    #region ======== If view ChungTu ========
                    // The machine number is taken from the first two characters of the document
                    // number when it starts with one. Otherwise it comes from the machine
                    // registered for this hardware ID, and it stays empty if none is found.
                    string soMay = "";

                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        soMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (mayTinh != null) soMay = mayTinh.GetSoMay();
                    }

                    txtDienGiai.Text = this._ChungTu.DienGiai;
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    txtSo.EditValue = _ChungTu.So;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;

                    cmbMaHang.EditValue = null;

                    // A document posted to the ledger (GhiSo) opens as SavedInLedger, otherwise as
                    // Saved.
                    if (_ChungTu.GhiSo) this.SetEditState(EditState.SavedInLedger);
                    else this.SetEditState(EditState.Saved);


                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // Only the first dependent document's lines are loaded and shown in the grid.
                    ChungTu firstChungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();

                    firstChungTuPhuThuoc.LoadKhoanMuc();

                    customGridKhoanMuc.DataSource = firstChungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // The list-price total is the sum over grid rows of Value1 times Value12; for
                    // example, rows 2 × 15000 and 1 × 5000 give 35000. If any of those cells is
                    // DBNull, Field<decimal> throws and the fallback sums Value13 over rows where
                    // it is not null.
                    decimal aSum = 0;

                    try
                    {
                        aSum = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception exception3)
                    {
                        ee = exception3;
                        aSum = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }

                    txtTongGiaBia.EditValue = aSum;
                    // The other header totals are read from the stored document fields, not
                    // recomputed from the grid rows.
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;

                    // Shows the stored points deduction from SoTienTruTichLuy, one of the columns
                    // added above.
                    txtTienTruThuong.EditValue = _ChungTu.SoTienTruTichLuy;

                    txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;

                    #endregion
                }

                // The export button is only made visible here for the SupAdmin user or the Admin
                // role; other users keep the designer setting.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin")) btnExportToExcel.Visible = true;

                // Both modes place their control at the same position, so only one of them is
                // visible.
                if (_ShowTheThanhVienCombo)
                {
                    cmbTheThanhVien.Visible = true;
                    cmbTheThanhVien.Location = new Point(113, 26);
                    txtTheThanhVienPassword.Visible = false;
                    // A separate connection is used for the member list and is closed in finally
                    // even if the query fails. A failure is only recorded in ee and leaves the
                    // combo unbound.
                    SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
                    try
                    {
                        #region Database Stuffs
                        Conn.Open();
                        SqlDataAdapter adap = new SqlDataAdapter();
                        DataTable Table = new DataTable();

                        // This replaces the command made in the constructor with one on the
                        // member-list connection.
                        cmd = Conn.CreateCommand();
                        cmd.Parameters.Clear();
                        cmd.CommandText = string.Format("SELECT * FROM A0_DMThanhVien");
                        cmd.CommandType = CommandType.Text;

                        adap.SelectCommand = cmd;
                        // Fill creates the table's columns from the query and adds the member rows
                        // to the table the field already holds.
                        adap.Fill(_TableTheThanhVien);

                        #endregion
                        if (_TableTheThanhVien != null)
                        {
                            cmbTheThanhVien.PopupWidth = 600;
                            cmbTheThanhVien.PopupHeight = 297;
                            // The combo stores the lower-case id column and displays HoTen; its
                            // popup shows card code, name, phone and CMND.
                            cmbTheThanhVien.DataSource = _TableTheThanhVien.DefaultView;
                            cmbTheThanhVien.DisplayColumn = "HoTen";
                            cmbTheThanhVien.ValueColumn = "id";
                            cmbTheThanhVien.AddVisibleColumn("MaThe", "Mã", 100, 1);
                            cmbTheThanhVien.AddVisibleColumn("HoTen", "Tên", 200, 2);
                            cmbTheThanhVien.AddVisibleColumn("DienThoai", "Điện thoại", 100, 3);
                            cmbTheThanhVien.AddVisibleColumn("CMND", "CMND", 100, 4);
                        }
                    }
                    catch (Exception exception6)
                    {
                        ee = exception6;
                    }
                    finally
                    {
                        Conn.Close();
                    }

                }
                else
                {
                    // Without the combo, the member password box takes the same position.
                    txtTheThanhVienPassword.Visible = true;
                    txtTheThanhVienPassword.Location = new Point(113, 26);
                    cmbTheThanhVien.Visible = false;
                }

                #region ======= Load thông tin thẻ thành viên =======
                try
                {
                    // Selects the member whose card code matches the invoice's MaTheThanhVien. Any
                    // exception from the lookup, the cast or reading ID is only recorded in ee,
                    // and the combo keeps its current value.
                    cmbTheThanhVien.EditValue = ((DoiTuong)DanhMucThanhVien.Instance.GetByMaThe(ChungTu.MaTheThanhVien)).ID;
                }
                catch (Exception exception0)
                {
                    ee = exception0;
                }
                #endregion

                if (_TenStoreUpper.Contains("RENVATIX"))
                {
                    btnNhanTraLai.Visible = true;
                }
                else
                {
                    // Apart from RENVATIX stores, the returns button follows the user's execute
                    // right on FrmEditHangBanTraLai.
                    btnNhanTraLai.Visible = CustomSecurity.User.CurUser.CheckPrivilege("FrmEditHangBanTraLai", CustomSecurity.Right.Execute);
                }



                SetNumberDisplayFormat();
                // The points deduction box is read-only, so this code never takes its value from
                // typing.
                txtTienTruThuong.Properties.ReadOnly = true;
                FrmProgressBar.FinishShowProgress();
                // The timer only starts after a load that did not throw. If the load fails, the
                // handler finishes the progress bar.
                timer.Start();
            }
            catch (System.Exception exc)
            {
                // Any exception in the load lands here: the progress bar is closed, and the error
                // is shown and logged. The timer is not started.
                ee = exc;
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ee);
            }
            finally
            {
                // Closes the schema-change connection on every exit.
                Conn0.Close();
            }
        }
    }
}
