/*
 * Edits one retail sale invoice, a voucher of type "HoaDonBanLe". Its goods lines belong to a
 * dependent voucher of type "PhieuXuatKho", and the line grid is bound directly to that voucher's
 * line table. Each constructor loads recent invoices into _DanhSachChungTu and prepares a SQL
 * connection. Load then fills the lookups and configures the item column of the grid. After that
 * it either creates a new invoice with its dependent voucher, or copies an existing invoice into
 * the controls and marks it Saved. Last, it optionally imports lines from a DataTable handed to
 * the constructor, applies number formats and starts the five-minute timer. SetEditState switches
 * the buttons, and ProcessCmdKey maps function keys onto actions.
 */
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DividerPanel;
using GeneralLibs;
using KhuyenMai;
using Lists;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_AlmeTia : FrmBase
    {

        #region property declaration
        /// <summary>
        /// Set only by the three-argument constructor. When it is non-null, Load passes it to
        /// LoadDataFromCongCuDatHang, which reads a "Ma" column and a decimal "SoLuongDat" column
        /// from each row.
        /// </summary>
        protected DataTable _DataTableDetailCongCuDatHang;

        //khai bao cac bien viet cau lenh SQL truy van
        SqlConnection con;
        /// <summary>
        /// Both are created in every constructor from LocalSettings.ConnectString, and cmd is bound
        /// to con through CreateCommand. They stay null if an earlier step of the constructor
        /// throws.
        /// </summary>
        SqlCommand cmd;

        /// <summary>
        /// Filled by the constructors with invoices in the date window built there. Load creates a
        /// new invoice through its CreateNew when no existing voucher was given.
        /// </summary>
        Vouchers.DanhSachChungTu _DanhSachChungTu;
        public Vouchers.DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }

        /// <summary>
        /// The invoice being edited. A null value, or one whose ChungTuID is Guid.Empty, makes Load
        /// create a new invoice and replace this field.
        /// </summary>
        Vouchers.ChungTu _ChungTu;
        public Vouchers.ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }

        /// <summary>
        /// Written only through SetEditState here. ProcessCmdKey checks it so that F12 prints only
        /// when the state is Saved.
        /// </summary>
        EditState _EditState;
        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }

        /// <summary>
        /// Returns the grid's DataSource only when it is a DataTable and null for anything else, so
        /// callers must check for null. Load binds the grid to a DanhSachKhoanMuc.DataTable in both
        /// of its branches.
        /// </summary>
        DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }
        /// <summary>
        /// Stays null unless the three-argument constructor gets a value, which is stored one
        /// minute earlier: an input of 10:30 is kept as 10:29.
        /// </summary>
        protected Nullable<DateTime> _NgayInput = null;
        bool _AllowSave = true;
        bool _AllowShowMessageXuatHangAm = true;
        DataRow _DetectedHangTonAm = null;

        ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        bool _PreventFillTongCong = false;

        public event OnVoucherChanged VoucherChanged;
        public event OnRequestAddNew RequestAddNew;
        #endregion

        #region controls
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
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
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
        private CustomControls.MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
        private System.Windows.Forms.Timer timerKhuyenMai;
        public DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit txtHoTenNguoiMua;
        private CustomControls.NumericTextEdit nmrTuoi;
        private DevExpress.XtraEditors.TextEdit txtDiaChi_SDT;
        private System.Windows.Forms.Label lblNguoiGiamHo;
        private DevExpress.XtraEditors.TextEdit txtNguoiGiamHo;
        private System.Windows.Forms.Label lblGhiChu;
        private DevExpress.XtraEditors.TextEdit txtChuanDoanBacSy;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.TextEdit txtDiaChiDienThoaiBacSy;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.TextEdit txtHoTenBacSy;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.DateEdit dateEditNgayKeDon;
        private System.Windows.Forms.CheckBox chkIsETC;
        private DevExpress.XtraEditors.SimpleButton btnLuuAnh;
        private DevExpress.XtraEditors.SimpleButton btnXemAnh;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TextEdit txtGioiTinhBN;
        private CustomControls.MultiSearchDropDown cmbSoHoSokhamBenh;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.SimpleButton btnCapNhatSKB;
        private System.Windows.Forms.Label label22;
        private CustomControls.MultiSearchDropDown cmbAlmeTia;
        private System.Windows.Forms.CheckBox chkMuaOnline;
        private System.Windows.Forms.CheckBox chkDaThanhToan;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.DateEdit dateNgayThanhToanOnline;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private CustomControls.MultiSearchDropDown cmbBenhNhan;
        private System.Windows.Forms.RadioButton rdoDongY;
        private System.Windows.Forms.RadioButton rdoThuocThuong;
        #endregion

        #region constructer
        /// <summary>
        /// Loads this year's "HoaDonBanLe" invoices, from one second after midnight on the day five
        /// minutes before now up to 23:59:59 on 31 December of the system year. Opened at 00:03 on
        /// 2 March, the window starts at 1 March 00:00:01. Opened at 00:02 on 1 January, it starts
        /// on 31 December of the previous year and still ends at the close of the current year. A
        /// failure is shown and logged rather than thrown, so the form still exists, with fields
        /// past the failing step left null.
        /// </summary>
        public FrmEditHoaDonBanLe_AlmeTia()
        {
            try
            {
                InitializeComponent();
                DateTime tuThoiDiem = DateTime.Now.AddMinutes(-5);
                Vouchers.DieuKienTimKiemChungTu dieuKien = new Vouchers.DieuKienTimKiemChungTu()
                {
                    LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"),
                    TuNgay = new NullableDate(new DateTime(tuThoiDiem.Year, tuThoiDiem.Month, tuThoiDiem.Day, 0, 0, 1)),
                    DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59))
                };
                _DanhSachChungTu = new Vouchers.DanhSachChungTu();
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
        /// Works like the parameterless constructor, but stores chungTu first. Load then shows that
        /// voucher, unless it is null or has an empty ChungTuID.
        /// </summary>
        public FrmEditHoaDonBanLe_AlmeTia(Vouchers.ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;
                DateTime tuThoiDiem = DateTime.Now.AddMinutes(-5);
                Vouchers.DieuKienTimKiemChungTu dieuKien = new Vouchers.DieuKienTimKiemChungTu()
                {
                    LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"),
                    TuNgay = new NullableDate(new DateTime(tuThoiDiem.Year, tuThoiDiem.Month, tuThoiDiem.Day, 0, 0, 1)),
                    DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59))
                };
                _DanhSachChungTu = new Vouchers.DanhSachChungTu();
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
        /// Also keeps a table of lines to import and an input time. These two assignments sit after
        /// the try block, so they happen even when loading the invoice list failed.
        /// </summary>
        public FrmEditHoaDonBanLe_AlmeTia(Vouchers.ChungTu chungTu, DataTable dt, Nullable<DateTime> ngayInput)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;
                DateTime tuThoiDiem = DateTime.Now.AddMinutes(-5);
                Vouchers.DieuKienTimKiemChungTu dieuKien = new Vouchers.DieuKienTimKiemChungTu()
                {
                    LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"),
                    TuNgay = new NullableDate(new DateTime(tuThoiDiem.Year, tuThoiDiem.Month, tuThoiDiem.Day, 0, 0, 1)),
                    DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59))
                };
                _DanhSachChungTu = new Vouchers.DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000, 1));
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            _DataTableDetailCongCuDatHang = dt;
            if (ngayInput.HasValue)
                _NgayInput = ngayInput.Value.AddMinutes(-1);
        }
        #endregion

        /// <summary>
        /// Builds the whole editing surface in a fixed order. The lookups come first, then the item
        /// column of the grid, then either the new-invoice or the existing-invoice branch, then the
        /// optional import, the number formats and the timer. Any exception outside the inner try
        /// blocks skips the remaining steps and is shown and logged.
        /// </summary>
        private void FrmEditHoaDonBanLe_AlmeTia_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // Unchecked before the item grid is configured, so at load the item lookup starts with
            // the OTC list below. Reloading an existing ETC invoice sets the checkbox later, and
            // chkIsETC_CheckedChanged then rebuilds this lookup with the non-OTC list.
            chkIsETC.Checked = false;

            // Sets the promotion timer to tick once a second whenever it is enabled.
            timerKhuyenMai.Interval = 1000;
            try
            {
                // The guardian field is never typed into here. For an existing invoice it only
                // shows ChungTu.NguoiGiamHoBenhNhan.
                txtNguoiGiamHo.Properties.ReadOnly = true;

                // The progress window opened here is closed on the success path below, and in the
                // catch when an exception jumps past FinishShowProgress.
                FrmProgressBar.StartShowProgress();
                #region lblTenCuaHang.Text = ...
                // Shows the shop name and address from the system settings, joined by a comma and
                // a space.
                lblTenCuaHang.Text = String.Format("{0}, {1}", LocalSettings.HeThong.TenCuaHang, LocalSettings.HeThong.DiaChi);
                #endregion
                #region txtTongChietKhau.LostFocus
                txtTongChietKhau.LostFocus += txtTongChietKhau_LostFocus;
                #endregion
                #region cmbMaKhachHang
                // These lookups display "Ten" and hold "ID" as their value, so their EditValue is
                // a Guid. That is why the existing-invoice branch can assign
                // ChungTu.DoiTuongNghiepVu1ID, Kho1ID and ThueSuat1ID straight to them.
                cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                #endregion
                #region cmbKho
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                #endregion
                #region cmbAlmeTia
                // The empty catch means a failing query against Clinic_AlmeTia leaves this lookup
                // without data while Load carries on. cmbBenhNhan below is handled the same way.
                try
                {
                    cmbAlmeTia.DataSource = CommonLib.GetDataBySql(@"SELECT * FROM Clinic_AlmeTia").DefaultView;
                    cmbAlmeTia.DisplayColumn = "Ten";
                    cmbAlmeTia.ValueColumn = "ID";
                    cmbAlmeTia.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbAlmeTia.AddVisibleColumn("Ten", "Tên", 200, 2);
                    cmbAlmeTia.AddVisibleColumn("DienThoai", "Điện thoại", 120, 3);
                }
                catch (Exception) { };
                #endregion
                #region cmbBenhNhan
                try
                {
                    // Only ID, Ma, Ten and DienThoai are selected, which are exactly the value
                    // column and the three visible columns.
                    cmbBenhNhan.DataSource = CommonLib.GetDataBySql(@"SELECT ID, Ma, Ten, DienThoai FROM Clinic_BenhNhan").DefaultView;
                    cmbBenhNhan.DisplayColumn = "Ten";
                    cmbBenhNhan.ValueColumn = "ID";
                    cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 200, 2);
                    cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 120, 3);
                }
                catch (Exception) { };
                #endregion
                #region cmbThueSuat
                cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DisplayColumn = "Ten";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");
                #endregion
                #region cmbSoKham
                UpdateCmbSoKham();
                #endregion
                #region ConfigGridKhoanMuc
                // chkIsETC was set to false at the top of Load, so the OTC list is always chosen
                // here. The lookup shows code, name, active ingredient and price, displays "Ma"
                // and stores the item "ID" in the VatTuHangHoa1ID cell.
                DataForGrid dataHangHoa = null;
                dataHangHoa = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;
                if (!chkIsETC.Checked)
                    dataHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    dataHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                dataHangHoa.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataHangHoa.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataHangHoa.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                dataHangHoa.DisplayColumn = "Ma";
                dataHangHoa.ValueColumn = "ID";
                // Add raises an error for a key that already exists, hence the check. Clear
                // empties the whole table, though, and not just this one key.
                if (customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"))
                    customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataHangHoa);
                #endregion
                #region ChungTuMoi
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    #region lblNguoiBan.Text
                    lblNguoiBan.Text = User.CurUser.FullName;
                    #endregion
                    #region cmbMayTinh
                    // If the machine is not registered under this hardware ID, lblTenMay keeps its
                    // previous text.
                    Lists.MayTinh curMayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                    if (curMayTinh != null)
                        lblTenMay.Text = curMayTinh.Ten;
                    #endregion
                    #region Tạo ChungTu
                    // The new invoice gets one dependent "PhieuXuatKho" voucher. The grid is bound
                    // to that voucher's line DataTable, so edits in the grid change that table
                    // directly and no copy is made.
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    Vouchers.ChungTu subCt = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    subCt.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = subCt.DanhSachKhoanMuc.DataTable;
                    #region FormatColumn
                    // Columns are formatted from the screen configuration filtered by the
                    // invoice's type, and not by the dependent voucher's type.
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                    #endregion
                    #endregion
                    #region Đối tượng nghiệp vụ
                    // The customer defaults to the one with code "KL". If there is no such
                    // customer, cmbDoiTuong is left as it is.
                    Lists.DoiTuongNghiepVu doiTuongKhachLe = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByMa("KL");
                    if (doiTuongKhachLe != null)
                    {
                        cmbDoiTuong.EditValue = doiTuongKhachLe.ID;
                    }
                    #endregion
                    cmbMaHang.EditValue = null;
                    // The store and tax default to the IDs in the system settings. When the
                    // setting's tax ID is Guid.Empty, the tax with code "V00" is used instead. If
                    // that tax does not exist either, cmbThueSuat is not touched.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    Lists.ThueSuat thuesuat0 = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00");
                    if (LocalSettings.HeThong.ThueSuatID != Guid.Empty)
                        cmbThueSuat.EditValue = LocalSettings.HeThong.ThueSuatID;
                    else if (thuesuat0 != null)
                        cmbThueSuat.EditValue = thuesuat0.ID;
                    // Runs after all the defaults above are in place. F2 makes the same call.
                    Reset(true);
                }
                else
                #endregion
                {
                    // The result of GetByID is used directly, so the voucher's UserID has to exist
                    // in the user list.
                    if (ChungTu.UserID != Guid.Empty)
                        lblNguoiBan.Text = CustomSecurity.UserList.Instance.GetByID(ChungTu.UserID).FullName;
                    #region ChungTuCu
                    string sMay = "";
                    // The machine comes from the invoice number when StartWithSoMay accepts it,
                    // for example So "03-0001" gives "03". Otherwise it comes from the current
                    // machine's number. Either way it is looked up by order number to show that
                    // machine's name.
                    if (CommonLib.StartWithSoMay(ChungTu.So))
                    {
                        sMay = ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        Lists.MayTinh mayBanHang = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        // GetByHardwareID can return null for an unregistered machine; the
                        // machine number is then left empty.
                        if (mayBanHang != null) sMay = mayBanHang.GetSoMay();
                    }
                    Lists.MayTinh maytinh = DanhMucMayTinh.Instance.GetByOrderNumber(sMay);
                    if (maytinh != null)
                        lblTenMay.Text = maytinh.Ten;
                    cmbDoiTuong.EditValue = ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = ChungTu.ThueSuat1ID;
                    // Only the date part is shown. The time of the invoice stays in ChungTu.Ngay.
                    dateNgay.EditValue = ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;
                    // The voucher's generic fields map onto the totals as follows: Value8 is the
                    // discount, Value13 the total cover price, SoTienNT the amount, Value11 the
                    // quantity, Value2 the cash handed over and Value3 the change.
                    txtTongChietKhau.EditValue = ChungTu.Value8;
                    txtTongGiaBia.EditValue = ChungTu.Value13;
                    txtTongSoTien.EditValue = ChungTu.SoTienNT;
                    txtTongSoLuong.EditValue = ChungTu.Value11;
                    txtSoTienKhachDua.EditValue = ChungTu.Value2;
                    txtSoTienTraLai.EditValue = ChungTu.Value3;

                    #region Khách
                    txtHoTenNguoiMua.Text = ChungTu.HoTenBenhNhan;
                    nmrTuoi.Text = ChungTu.TuoiBenhNhan.ToString();

                    txtDiaChi_SDT.Text = ChungTu.DiaChi_DienThoaiBenhNhan;
                    txtNguoiGiamHo.Text = ChungTu.NguoiGiamHoBenhNhan;
                    txtChuanDoanBacSy.Text = ChungTu.ChuanDoanBacSy;
                    txtGioiTinhBN.Text = ChungTu.GioiTinh;
                    txtHoTenBacSy.Text = ChungTu.HoTenBacSy;
                    txtDiaChiDienThoaiBacSy.Text = ChungTu.DiaChi_DienThoaiBacSy;
                    dateEditNgayKeDon.EditValue = ChungTu.NgayKeDonBacSy;
                    chkIsETC.Checked = ChungTu.IsETC;
                    cmbAlmeTia.EditValue = ChungTu.AlmeTiaID;
                    dateNgayThanhToanOnline.EditValue = ChungTu.NgayThanhToanOnline;
                    chkMuaOnline.Checked = ChungTu.MuaOnline;
                    chkDaThanhToan.Checked = ChungTu.DaThanhToan;
                    cmbBenhNhan.EditValue = ChungTu.Clinic_BenhNhanNopTienID;
                    #endregion

                    // An existing invoice opens in the Saved state, so its save buttons are off
                    // and Print is on, even before its lines are bound below.
                    SetEditState(EditState.Saved);
                    #region txtSo.EditValue
                    txtSo.EditValue = ChungTu.So;
                    #endregion
                    #region PhieuCon
                    ChungTu.LoadDanhSachChungTuPhuThuoc();

                    // The first dependent voucher is taken as the one that holds the goods lines,
                    // which matches the single "PhieuXuatKho" created for new invoices. Its result
                    // is used without a null check.
                    Vouchers.ChungTu subCt = ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    subCt.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = subCt.DanhSachKhoanMuc.DataTable;
                    #region FormatColumn
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(ChungTu.LoaiChungTuID));
                    #endregion
                    #endregion
                    #endregion
                }
                #region Detail From Other Form
                // The import runs after either branch has loaded DanhSachChungTuPhuThuoc, which
                // LoadDataFromCongCuDatHang relies on. Its errors are shown and logged, and Load
                // still goes on to format numbers and start the timer.
                try
                {
                    if (_DataTableDetailCongCuDatHang != null)
                    {
                        LoadDataFromCongCuDatHang();
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                #endregion
                // Called after the grid is bound, so FormatNumberInGridView works on the columns
                // that now exist.
                SetNumberDisplayFormat();
                // Kết thúc show progress
                FrmProgressBar.FinishShowProgress();
                // The timer interval becomes 300000 ms, which is five minutes. F5 stops and
                // restarts this same timer around a reload.
                timer.Start();
                timer.Interval = 300000;
            }
            catch (Exception ex)
            {
                // Closes the progress window opened at the start of the outer try, for the case
                // where an exception jumped past the close on the success path.
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region .Load nhanh

        /// <summary>
        /// Imports the lines from _DataTableDetailCongCuDatHang into the first dependent voucher of
        /// _ChungTu, so that list must already be loaded. It picks the store when exactly one store
        /// exists and marks both the invoice and the voucher with Text2 "Bù trừ". For each row with
        /// a positive SoLuongDat and a known "Ma", it adds a line: the quantity goes into Value1,
        /// TinhGiaVonLaiTungDong fills the row, and then Value2 is copied into Value6.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            int i = 0;
            FrmProgressBar.StartShowProgress();
            if (DanhMucKho.Instance.Count == 1) cmbKho.EditValue = DanhMucKho.Instance[0].ID;
            _ChungTu.Text2 = "Bù trừ";
            Vouchers.ChungTu subLastCt = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
            subLastCt.Text2 = "Bù trừ";
            foreach (DataRow dr in _DataTableDetailCongCuDatHang.Rows)
            {
                try
                {
                    // i++ shows the count before it is incremented, so three rows display 0/3, 1/3
                    // and 2/3.
                    FrmProgressBar.Status = String.Format("Phiếu xuất kho: đã nhập được {0}/{1}", i++, _DataTableDetailCongCuDatHang.Rows.Count);
                    //xuat phieu xuat
                    DataRow drKhoanMucPhieuXuatHang = subLastCt.DanhSachKhoanMuc.DataTable.NewRow();
                    // An unknown code makes vtHangHoa null, and such a row is skipped.
                    VatTuHangHoa vtHangHoa = DanhMucVatTuHangHoa.GetByMa(dr["Ma"].ToString());
                    // Despite its name, giaVonLai holds the row's SoLuongDat, which becomes the
                    // line's Value1. The cast needs a decimal value: a DBNull or another type
                    // throws, and the catch below rewraps that as a plain Exception, which ends
                    // the loop.
                    decimal giaVonLai = (decimal)dr["SoLuongDat"];
                    if (giaVonLai > 0 && vtHangHoa != null)
                    {
                        drKhoanMucPhieuXuatHang["VatTuHangHoa1ID"] = vtHangHoa.ID;
                        drKhoanMucPhieuXuatHang["Value1"] = giaVonLai;

                        // Must run before the next line, because Value6 takes whatever Value2
                        // holds after this call.
                        TinhGiaVonLaiTungDong(drKhoanMucPhieuXuatHang);
                        drKhoanMucPhieuXuatHang["Value6"] = CommonLib.ConvertToDecimal(drKhoanMucPhieuXuatHang["Value2"]);
                        // A row is added to the table only after its cells are filled. Rows with
                        // zero or negative quantity, or with an unknown code, are never added.
                        subLastCt.DanhSachKhoanMuc.DataTable.Rows.Add(drKhoanMucPhieuXuatHang);
                    }
                    // Clears the customer once for every imported row. With an empty table the
                    // customer set by Load keeps its value.
                    cmbDoiTuong.EditValue = null;
                }
                catch (SqlException sqlEx)
                {
                    // Database errors become a CustomException carrying the message from
                    // GetSqlExceptionMessage. An existing CustomException is rethrown, and any
                    // other error becomes a plain Exception that keeps only its message.
                    // SetEditState and SetNumberDisplayFormat follow the same pattern.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                }
                catch (Exception uiEx)
                {
                    if (uiEx is CustomException) throw uiEx;
                    throw new Exception(uiEx.Message);
                }
            }
            FrmProgressBar.FinishShowProgress();
        }
        #endregion
        /// <summary>
        /// Records the state, passes it on to the base form and switches the buttons to match.
        /// CreatingNew and Modifying enable saving and image storing and disable printing. Saved
        /// does the reverse but keeps image viewing on. Any other state leaves the buttons
        /// unchanged. The prescription date is made visible in every case.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                // Passes the property, which was set on the line above, so the base form gets the
                // same value as editState.
                base.SetEditState(EditState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnPrint.Enabled = false;
                        // A non-zero DuocPhepSuaNgayHoaDon locks the invoice date while editing.
                        // Nothing in this method unlocks it when the setting is zero.
                        if (Config.DuocPhepSuaNgayHoaDon != 0)
                            dateNgay.Properties.ReadOnly = true;
                        btnLuuAnh.Enabled = true;
                        btnXemAnh.Enabled = true;
                        break;
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnLuuAnh.Enabled = false;
                        btnXemAnh.Enabled = true;
                        btnPrint.Enabled = true;
                        break;
                }
                dateEditNgayKeDon.Visible = true;
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception uiEx)
            {
                if (uiEx is CustomException) throw uiEx;
                throw new Exception(uiEx.Message);
            }
        }

        /// <summary>
        /// Sets integer display on the six total boxes and applies number formats to the line grid.
        /// The totals, quantity, cover price and change become read-only, while the discount and
        /// the cash handed over stay editable. The grid's built-in new-row editing is also turned
        /// off.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEdit(txtTongSoLuong, TextFormatType.Integer);
                FormatTextEdit(txtSoTienKhachDua, TextFormatType.Integer);
                FormatTextEdit(txtSoTienTraLai, TextFormatType.Integer);
                FormatTextEdit(txtTongGiaBia, TextFormatType.Integer);
                FormatTextEdit(txtTongSoTien, TextFormatType.Integer);
                FormatTextEdit(txtTongChietKhau, TextFormatType.Integer);

                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception uiEx)
            {
                if (uiEx is CustomException) throw uiEx;
                throw new Exception(uiEx.Message);
            }
        }

        /// <summary>
        /// Each handled key returns true, so the form consumes it. Any other key goes to the base
        /// handler. If an action throws, the error is shown and logged, and the key then still
        /// reaches the base handler through the last return.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F2:
                        Reset(true);
                        return true;
                    case Keys.F3:
                        txtHoTenNguoiMua.SelectAll();
                        txtHoTenNguoiMua.Focus();
                        return true;
                    case Keys.F4:
                        Save();
                        return true;
                    case Keys.F5:
                        // The timer is disabled while the lists reload and started again
                        // afterwards. btnReload_Click gets null for both sender and args, so it
                        // must not rely on them.
                        timer.Enabled = false;
                        FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                        btnReload_Click(null, null);
                        FrmProgressBar.FinishShowProgress();
                        timer.Enabled = true;
                        timer.Start();
                        return true;
                    case Keys.F6:
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F8:
                        SaveAndPrint();
                        return true;
                    // F12 is consumed in every state, but Print is called only for a saved
                    // invoice.
                    case Keys.F12:
                        if (_EditState == EditState.Saved)
                        {
                            Print();
                        }
                        return true;
                    // Alt+K and F6 both focus the cash-handed-over box with its text selected.
                    case Keys.Alt | Keys.K:
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F7:
                        cmbMaHang.Focus();
                        return true;
                    // Excel import is reached only through Ctrl+Alt+Shift+E.
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.E:
                        ReadFromExcel();
                        return true;
                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
