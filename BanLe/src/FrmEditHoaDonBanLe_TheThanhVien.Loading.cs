/*
 * Builds the retail-invoice editing form that also handles member cards. Each constructor preloads
 * the retail invoices dated from the start of the current day through the end of the year and
 * opens a database connection. Load binds the lookup combos, makes sure two extra ChungTu columns
 * exist, and then takes one of two paths: it creates a new invoice with a dependent stock-issue
 * document, or it fills the controls from an existing invoice. In both cases the line grid edits
 * that dependent document's items. Load then reads member cards from a separate membership
 * database into a combo. SetEditState switches the save, print, edit and member-card controls
 * between the editing and saved states.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using GeneralLibs;
using CustomControls;
using Vouchers;
using CustomSecurity;
using Lists;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Mask;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using KhuyenMai;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Controls;
using System.Runtime;
using DevExpress.XtraGrid.Views.Base;
using BanHang;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien : BasicForms.FrmBase
    {
        #region private members

        private System.ComponentModel.IContainer components = null;
        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        private DataRow _DetectedHangTonAm = null;
        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        private bool _PrintVoucher = false;
        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);
        /// <summary>
        /// Resolved once, when the form object is created, from the store configured in
        /// Config.StoreID.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        private DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;
        /// <summary>
        /// The upper-cased store name is cached here and tested with Contains throughout Load to
        /// turn per-store layout and behaviour on or off.
        /// </summary>
        private string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();
        private bool _AllowChangeCK = false;
        /// <summary>
        /// Chooses between the searchable member combo (true) and the plain password box (false);
        /// Load places whichever one is shown at the same point, (113, 26).
        /// </summary>
        private bool _ShowTheThanhVienCombo = true;
        private int _DoanhSo = 0, _DiemTichLuy = 0, _SoTienDuocTru = 0;
        /// <summary>
        /// Filled in Load with every member row plus its usage-status code and name, then bound to
        /// cmbTheThanhVien through its DefaultView.
        /// </summary>
        private System.Data.DataTable _TableTheThanhVien = new System.Data.DataTable();
        private DateTime _TimeStart = new DateTime();
        private DateTime _TimeEnd = new DateTime();
        private bool _Finished = false;

        #endregion private members

        #region các event

        public event OnVoucherChanged VoucherChanged;

        public event OnRequestAddNew RequestAddNew;

        #endregion các event

        #region các tham số để gọi Form, cần phải thiết lập trước khi gọi Form

        /// <summary>
        /// Callers must assign this before showing the form, although both constructors already
        /// fill it with the preloaded invoice list.
        /// </summary>
        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }                                  //Bắt buộc phải thiết lập trước khi gọi Form

        /// <summary>
        /// An invoice whose ChungTuID is Guid.Empty is treated the same as null, and Load creates a
        /// new invoice.
        /// </summary>
        public ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }                                                //= null để thêm mới

        /// <summary>
        /// The setter only stores the value; the buttons change only through SetEditState, which
        /// Load calls for an existing invoice and which overwrites whatever was set here.
        /// </summary>
        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }                                    //Trạng thái của chứng từ khi gọi Form, nếu không thiết lập thì Form sẽ tự động thiết lập
        #endregion các tham số để gọi Form, cần phải thiết lập trước khi gọi Form

        //Khai báo kiểu khác trả về trên lưới
        private System.Data.DataTable _GridDataSouce
        {
            // Returns null when the grid is unbound or bound to something other than a DataTable,
            // so callers that sum over it need a bound table.
            get
            {
                if (customGridKhoanMuc.DataSource is System.Data.DataTable) return (customGridKhoanMuc.DataSource as System.Data.DataTable);
                else return null;
            }
        }

        public FrmEditHoaDonBanLe_TheThanhVien()
        {
            try
            {

                InitializeComponent();

                // CHON TAT CA CHUNG TU
                var cond = new DieuKienTimKiemChungTu();
                cond.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The start date is midnight (plus one second) of the day five minutes ago. At
                // 00:03 on day D, this gives day D-1 at 00:00:01, so invoices from just before
                // midnight are still loaded.
                cond.TuNgay = new NullableDate(new DateTime((DateTime.Now.AddMinutes(-5)).Year, (DateTime.Now.AddMinutes(-5)).Month, (DateTime.Now.AddMinutes(-5)).Day, 0, 0, 1));
                // The end date is 23:59:59 on 31 December of the system-clock year, so any invoice
                // dated later in the year is also included.
                cond.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));

                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(cond.BuildSqlStatement(10000 * 100, 1));

                // The connection and command fields are created here but not opened; Load later
                // points cmd at the membership connection.
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                // The error is shown and logged rather than rethrown, so the form is still
                // constructed and may have no invoice list or connection.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public FrmEditHoaDonBanLe_TheThanhVien(ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                // Load uses this invoice to decide whether to open an existing invoice or create a
                // new one.
                _ChungTu = chungTu;

                var cond = new DieuKienTimKiemChungTu();
                cond.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                cond.TuNgay = new NullableDate(new DateTime((DateTime.Now.AddMinutes(-5)).Year, (DateTime.Now.AddMinutes(-5)).Month, (DateTime.Now.AddMinutes(-5)).Day, 0, 0, 1));
                cond.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));

                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(cond.BuildSqlStatement(10000 * 100, 1));

                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditHoaDonBanLe_Load(object sender, EventArgs e)
        {
            // Skips all data access when the designer hosts the form.
            if (this.DesignMode) return;

            // The promotion timer is given a one-second tick here but is not started in this
            // method.
            timerKhuyenMai.Interval = 1000;

            SqlConnection conj = new SqlConnection(LocalSettings.ConnectString);
            bool progressStarted = false;
            try
            {
                txtMaHang.Visible = false;
                cmbMaHang.Visible = true;
                cmbMaHang.BringToFront();

                // For the store whose name matches this marker, the product-code combo is replaced
                // by a plain text box, and the grid, combo and text box all switch to 12-point
                // Arial.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME"))
                {
                    int fontSizeCXD = 12;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSizeCXD);
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSizeCXD);

                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSizeCXD);
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSizeCXD);

                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSizeCXD);
                    cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSizeCXD);

                    txtMaHang.Font = new System.Drawing.Font("Arial", fontSizeCXD);
                    cmbMaHang.Visible = false;
                    txtMaHang.Visible = true;
                    txtMaHang.BringToFront();
                    txtMaHang.Focus();
                }

                cmbMaHang.Size = new Size(cmbMaHang.Width, 26);

                cmbMaHang.popupList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

                try
                {
                    if (conj.State == ConnectionState.Closed)
                        conj.Open();
                    SqlCommand cmdj = conj.CreateCommand();
                    // Adds the member-card code column to ChungTu. If the column already exists
                    // the ALTER fails, and the empty catch makes the step harmless on every later
                    // load.
                    cmdj.CommandText = "ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                    cmdj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    //Do nothing
                }

                try
                {
                    if (conj.State == ConnectionState.Closed)
                        conj.Open();
                    SqlCommand cmdj = conj.CreateCommand();
                    // Adds the column for the amount deducted from accumulated points, with the
                    // same already-exists handling as the column above.
                    cmdj.CommandText = "ALTER TABLE ChungTu ADD SoTienTruTichLuy MONEY DEFAULT 0";
                    cmdj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    //Do nothing
                }


                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";


                cmbTimKiemHangHoa.Visible = true;
                labelTimKiem.Visible = true;
                lblThongTinTonKhoTimKiem.Visible = true;

                groupControlTheThanhVien.Visible = true;

                if (_TenStoreUpper.Contains("STOREB")) btnThemKhachHang.Visible = true;
                else btnThemKhachHang.Visible = false;

                btnThongKe.Visible = false;
                btnThongKe.Enabled = true;

                label8.Text = "Tiền CK (F5)";
                label8.AutoSize = false;
                label8.TextAlign = ContentAlignment.MiddleRight;

                label13.Text = "Khách đưa (F6)";
                label13.AutoSize = false;
                label13.TextAlign = ContentAlignment.MiddleRight;

                // The progress bar is closed on the success path further down; if loading
                // throws first, the exception handler closes it.
                BasicForms.FrmProgressBar.StartShowProgress();
                // The flag lets the catch block close the progress bar only if it was actually
                // opened.
                progressStarted = true;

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

                // The same store marker widens the product popup to 650 pixels and gives the code
                // column 200 pixels, compared with 500 and 120 for other stores.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME"))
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

                // Number-based search is on only when the setting holds the enum value 0.
                if (Config.SuDungSearchWithNumberChoCombo == (SuDungSearchWithNumberChoCombo)0) cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                cmbTimKiemHangHoa.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()).DataView;
                cmbTimKiemHangHoa.PopupWidth = 500;
                cmbTimKiemHangHoa.PopupHeight = 297;
                cmbTimKiemHangHoa.DisplayColumn = "Ten";
                cmbTimKiemHangHoa.ValueColumn = "ID";
                cmbTimKiemHangHoa.AddVisibleColumn("Ma", "Mã", 120, 1);
                cmbTimKiemHangHoa.AddVisibleColumn("Ten", "Tên", 320, 2);
                cmbTimKiemHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);

                if (Config.SuDungSearchWithNumberChoCombo == (SuDungSearchWithNumberChoCombo)0) cmbTimKiemHangHoa.SearchWithNumber = true;
                else cmbTimKiemHangHoa.SearchWithNumber = false;

                cmbThueSuat.DataSource = ((DanhMucDoiTuong)DanhMucThueSuat.Instance).DataView;
                cmbThueSuat.DisplayColumn = "Ten";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                DataForGrid dataForGrid = null;
                dataForGrid = new DataForGrid();

                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME"))
                {
                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 650;
                    dataForGrid = new DataForGrid();
                    dataForGrid.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()).DataView;
                    dataForGrid.AddVisibleColumn("Ma", "Mã", 200, 1);
                    dataForGrid.AddVisibleColumn("Ten", "Tên", 410, 2);
                    dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                    dataForGrid.DisplayColumn = "Ma";
                    dataForGrid.ValueColumn = "ID";
                    // The grid uses this lookup for its VatTuHangHoa1ID column, so product cells
                    // show the code but store the ID.
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                }
                else
                {
                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 500;
                    dataForGrid = new DataForGrid();
                    dataForGrid.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()).DataView;
                    dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                    dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    dataForGrid.DisplayColumn = "Ma";
                    dataForGrid.ValueColumn = "ID";
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                }

                // Khong cho chinh thue suat
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("STOREB")) cmbThueSuat.Enabled = false;
                else cmbThueSuat.Enabled = true;

                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    // A new invoice gets a dependent stock-issue document. The grid binds to that
                    // child's item table, not to the invoice's own items.
                    _ChungTu = DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    chungTu.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = chungTu.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // The walk-in customer is preselected only if a customer with exactly this
                    // name exists; otherwise the combo stays empty.
                    DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (doiTuong != null)
                    {
                        cmbDoiTuong.EditValue = doiTuong.ID;
                    }

                    cmbMaHang.EditValue = null;

                    // For the store matched here, the warehouse with code TC is forced and the
                    // combo is locked. If no such warehouse exists, reading khoTC.ID throws and
                    // the outer handler reports it.
                    if (_TenStoreUpper.Contains("RENVATIX"))
                    {
                        Kho khoTC = DanhMucKho.Instance.GetByProperty("Ma", "TC");
                        cmbKho.EditValue = khoTC.ID;
                        cmbKho.Enabled = false;
                    }
                    else if (LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                    try
                    {
                        // When exactly one warehouse exists, it overrides any warehouse chosen
                        // above, including the forced TC warehouse.
                        if (DanhMucKho.Instance.Count == 1) cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception ex)
                    {
                        //do nothing
                    }

                    // New invoices default to the tax rate with code V00; a missing rate throws
                    // and is reported by the outer handler.
                    cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                    // TrueFalse1 backs the card-payment checkbox, so a new invoice starts as not
                    // paid by card.
                    _ChungTu.TrueFalse1 = false;
                    Reset();
                }
                else
                {
                    string maMay = "";

                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        // The machine code is the first two characters of the invoice number when
                        // the number starts with one. Otherwise it comes from the machine
                        // registered for this hardware ID, and stays empty if there is none.
                        maMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (mayTinh != null) maMay = mayTinh.GetSoMay();
                    }

                    #region Thiet lap cac control

                    txtDienGiai.Text = _ChungTu.DienGiai;

                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;

                    txtSo.EditValue = _ChungTu.So;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;

                    cmbMaHang.EditValue = null;

                    // Either branch opens an existing invoice in the Saved state, which disables
                    // saving until Edit is pressed.
                    if (_ChungTu.GhiSo) SetEditState(EditState.Saved);
                    else SetEditState(EditState.Saved);

                    #endregion Thiet lap cac control

                    #region Lay danh sach hang hoa

                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // The grid edits the first dependent document's items, matching the single
                    // stock-issue child created for new invoices.
                    ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    chungTu.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = chungTu.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    decimal tongGiaBia = 0;
                    try
                    {
                        // The list-price total is the sum of quantity times price per row. For
                        // rows (2 × 50,000) and (1 × 30,000) it is 130,000. Field<decimal> throws
                        // on a null cell, and in that case the total falls back to summing Value13
                        // over rows where it is not null.
                        tongGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception)
                    {
                        tongGiaBia = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }

                    txtTongGiaBia.EditValue = tongGiaBia;
                    // The totals are copied from the stored invoice values, not recalculated, so
                    // they show what was saved even if the items differ.
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;

                    txtTienTruThuong.EditValue = _ChungTu.SoTienTruTichLuy;

                    txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;

                    #endregion Lay danh sach hang hoa

                }

                // Export is only ever made visible here; for other users the button keeps its
                // designer visibility.
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin")) btnExportToExcel.Visible = true;

                #region Thanh vien than thiet

                if (_ShowTheThanhVienCombo)
                {
                    // An empty string means the membership server answered. Any other text is an
                    // error message shown in the card-code label, and the combo is left unbound.
                    string checkServerThe = GeneralLibs.CommonLib.TestServerTheThanhVienOK();
                    if (checkServerThe != "")
                    {
                        lblMaThe.Text = checkServerThe;
                    }
                    else
                    {
                        cmbTheThanhVien.Visible = true;
                        cmbTheThanhVien.Location = new System.Drawing.Point(113, 26);
                        txtTheThanhVienPassword.Visible = false;

                        // Members live in a separate database whose connection string depends on
                        // the store name.
                        SqlConnection conn = new SqlConnection(LocalSettings.ConnectStringForTheThanhVien(_TenStoreUpper));
                        try
                        {
                            conn.Open();

                            SqlDataAdapter adapter = new SqlDataAdapter();
                            System.Data.DataTable table = new System.Data.DataTable();
                            // From here the shared cmd field belongs to the membership connection,
                            // which the finally block closes, and no longer to the connection made
                            // in the constructor.
                            cmd = conn.CreateCommand();
                            cmd.Parameters.Clear();

                            cmd.CommandText = string.Format("SELECT A.*, B.Ma MaTrangThai, B.Ten TenTrangTHai FROM A0_DMThanhVien A INNER JOIN A0_DMTrangThaiSuDung B ON A.TrangThaiSuDungID = B.id\n");

                            cmd.CommandType = CommandType.Text;
                            adapter.SelectCommand = cmd;

                            // All members are loaded at once, so the combo filters locally, with
                            // display text HoTen and value id.
                            adapter.Fill(_TableTheThanhVien);

                            if (_TableTheThanhVien != null)
                            {
                                cmbTheThanhVien.PopupWidth = 600;
                                cmbTheThanhVien.PopupHeight = 297;

                                cmbTheThanhVien.DataSource = _TableTheThanhVien.DefaultView;
                                cmbTheThanhVien.DisplayColumn = "HoTen";
                                cmbTheThanhVien.ValueColumn = "id";
                                cmbTheThanhVien.AddVisibleColumn("MaThe", "Mã", 100, 1);
                                cmbTheThanhVien.AddVisibleColumn("HoTen", "Tên", 200, 2);
                                cmbTheThanhVien.AddVisibleColumn("DienThoai", "Điện thoại", 100, 3);
                                cmbTheThanhVien.AddVisibleColumn("CMND", "CMND", 100, 4);
                                cmbTheThanhVien.AddVisibleColumn("TenTrangTHai", "Trạng thái", 100, 5);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }
                else
                {
                    txtTheThanhVienPassword.Visible = true;
                    txtTheThanhVienPassword.Location = new System.Drawing.Point(113, 26);
                    cmbTheThanhVien.Visible = false;
                }

                #endregion Thanh vien than thiet

                if (_TenStoreUpper.Contains("RENVATIX"))
                {
                    // For the store matched here, the return-goods button is always shown;
                    // elsewhere it depends on the user's privilege for the return form with the
                    // combined right flags.
                    btnNhanTraLai.Visible = true;
                }
                else
                {
                    btnNhanTraLai.Visible = User.CurUser.CheckPrivilege("FrmEditHangBanTraLai", CustomSecurity.Right.ADD | CustomSecurity.Right.Edit | CustomSecurity.Right.View | CustomSecurity.Right.DELETE | CustomSecurity.Right.PRINT | CustomSecurity.Right.Execute);
                }

                SetNumberDisplayFormat();

                // The points-deduction amount is display-only and cannot be typed in.
                txtTienTruThuong.Properties.ReadOnly = true;

                // This is the success-path close of the progress bar opened before the combos were
                // bound.
                BasicForms.FrmProgressBar.FinishShowProgress();

                timer.Start();

            }
            catch (Exception ex)
            {
                if (progressStarted) BasicForms.FrmProgressBar.FinishShowProgress();
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the connection used for the schema changes whether or not loading
                // succeeded.
                conj.Close();
            }
        }

        protected void SetEditState(EditState editState)
        {
            try
            {
                // Entering create mode marks the next voucher for printing; nothing in this method
                // clears the flag.
                if (editState == EditState.CreatingNew) _PrintVoucher = true;

                _EditState = editState;

                // _EditState is assigned first because the base call reads the EditState property,
                // which returns that field.
                base.SetEditState(EditState);


                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:

                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = false;

                        // The Edit button appears only when the user's rights for the
                        // retail-invoice form include the Edit bit. While editing it stays
                        // disabled, so it cannot be pressed again.
                        if (((int)User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)CustomSecurity.Right.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = false;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }

                        // Admins may always change the date; others only when the setting allows it.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) dateNgay.Properties.ReadOnly = true;
                        if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin")) dateNgay.Properties.ReadOnly = false;
                        else dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;

                        // The member card can be picked or typed only while the invoice is being
                        // created or modified.
                        txtTheThanhVienPassword.Enabled = true;
                        cmbTheThanhVien.Enabled = true;

                        break;

                    case EditState.Saved:

                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        // The foreign-language print button stays enabled in both states, while
                        // ordinary print is enabled only once saved.
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = true;

                        if (((int)User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)CustomSecurity.Right.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = true;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }

                        txtTheThanhVienPassword.Enabled = false;
                        // A saved invoice's member card is locked until the invoice is put back
                        // into an editing state.
                        cmbTheThanhVien.Enabled = false;

                        break;
                }
            }
            catch (SqlException e)
            {
                // SQL errors become CustomException with a readable message. CustomException is
                // rethrown as is, and any other error is wrapped in a plain Exception that keeps
                // only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                throw new Exception(e.Message);
            }
            finally
            {
            }
        }
    }
}
