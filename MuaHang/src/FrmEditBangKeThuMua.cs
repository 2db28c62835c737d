/*
 * Lets the user edit a purchase listing voucher made of two records: a parent voucher and one
 * dependent voucher whose line items are edited in the grid. The constructor binds the parent and
 * picks or creates the dependent; the Load handler then fills the lookup combos, binds the grid to
 * the dependent's line items and copies stored values into the header fields. Both records are
 * held in shared fields, `_ChungTu` (inherited) and `_PhieuBangKeMuaHang`, which later code reads.
 * `SetEditState` drives which buttons work, based on the edit state and the last ledger closing
 * date. A handler for voucher-number conflicts bumps whichever number, parent or dependent,
 * clashed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using BasicForms;
using Vouchers;
using CustomControls;
using ReportTemplates;
using Lists;
using CustomSecurity;
using DevExpress.XtraEditors;

namespace MuaHang
{
    public partial class FrmEditBangKeThuMua : FrmEditChungTu
    {
        #region Those Properties
        /// <summary>
        /// Returns the grid's data source only when it is a DataTable; any other source, or none,
        /// gives null.
        /// </summary>
        public DataTable _GridDataSouce
        {
            get { if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)return this.customGridKhoanMuc.DataSource as System.Data.DataTable; else return null; }
        }
        #endregion

        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label label4;

        #region Mot so Component binh thuong

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Label label7;

        private System.Windows.Forms.Panel pnRight;

        private Label label2;
        private DevExpress.XtraEditors.TextEdit txtMucThueSuat;

        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private DividerPanel.Divider divider1;
        private Label label13;
        private Label label12;
        private DevExpress.XtraEditors.TextEdit txtTienChietKhauNT;

        private Label label10;
        private Label label20;
        private DividerPanel.Divider divider6;

        private Label lblSoTienNT;
        private Label lblTienVat;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private Label lblTienHang;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;

        #endregion

        private CustomControls.MultiSearchDropDown cmbTaiKhoanCo;
        private CustomControls.MultiSearchDropDown cmbPhuongThucThanhToan;
        private Label label14;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private DevExpress.XtraEditors.TextEdit txtTienTheoGiaBiaNT;
        public CustomControls.MultiSearchDropDown cmbDoiTuong;
        private Panel panelPhieuNhapKho;
        private LabelControl lblThongTinTonKho;
        private SimpleButton btnReadFromExcel;
        private Label label6;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private DividerPanel.Divider divider5;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        private Label label15;
        public CustomControls.CustomGrid customGridKhoanMuc;
        public CustomControls.MultiSearchDropDown cmbKho;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private Label label18;
        private Label label19;
        private Label lblTyGia;
        private Label label21;
        private DividerPanel.Divider divider7;

        private ToolTip toolTip1;
        private SimpleButton btnTaoVTHH;
        
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private Label label28;
        private DevExpress.XtraEditors.TextEdit txtCongNo;
        private ContextMenuStrip contextMenuStripHangHoa;
        private ToolStripMenuItem danhMụcHàngHóaToolStripMenuItem;
        private ToolStripMenuItem thêmMớiHàngHóaToolStripMenuItem;

        /// <summary>
        /// The dependent voucher whose line items the grid edits. It is set once in the constructor
        /// and read by the Load handler for the warehouse, amount, number and date fields.
        /// </summary>
        private Vouchers.ChungTu _PhieuBangKeMuaHang = null;
        private System.Data.DataRow _RowNeedDelete = null;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        internal DevExpress.XtraEditors.TextEdit txtTyGia;
        private TextEdit txtSo;
        private DateEdit dateNgay;
        /// <summary>
        /// Evaluated when the form object is constructed, using the store ID from configuration at
        /// that moment.
        /// </summary>
        private Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private Label label8;
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private Label label3;
        private Label label5;
        private Label label9;
        private TextEdit txtSoChungTuGo;
        private NumericTextEdit nmrSoNgayThanhToan;
        private Label label26;
        private Label label27;
        private DividerPanel.Divider divider3;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parent must have its dependents loaded before the dependent can be chosen. A parent with
        /// an empty ID is new, so a fresh dependent of type "PhieuBangKeMuaHang" is created and
        /// added to its list. An existing parent takes the first dependent in the list, so it
        /// expects at least one to exist.
        /// </summary>
        public FrmEditBangKeThuMua(Vouchers.ChungTu chungTuGoc)
        {
            this.InitializeComponent();
            _ChungTu = chungTuGoc;
            _ChungTu.LoadDanhSachChungTuPhuThuoc();

            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                Vouchers.ChungTu ctChiTiet = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuBangKeMuaHang"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(ctChiTiet);
                _PhieuBangKeMuaHang = ctChiTiet;
            }
            else
            {
                _PhieuBangKeMuaHang = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }

        /// <summary>
        /// Returning true marks the key as handled so it goes no further: Alt+H jumps to the item
        /// code combo and F11 runs `TruSoLuongBangPhimTat`. Other keys go to the base class. If a
        /// handler throws, the error is shown and logged and false is returned, so the key counts
        /// as unhandled.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case (Keys.H | Keys.Alt):
                        {
                            this.cmbMaHang.Focus();
                            return true;
                        }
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
                return false;
            }
        }

        /// <summary>
        /// The new state is stored in `_EditState` before the base call and the switch. This
        /// matters for the delete rule below, which reads `_EditState` rather than the parameter.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        this.btnSave.Enabled = true;
                        this.btnEdit.Enabled = false;
                        // Posting is allowed only for a voucher dated after the last ledger
                        // closing time. For example, with closing at the end of March and a
                        // voucher dated 15 March, the button is disabled.
                        this.btnSaveLedger.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
                        this.btnSaveLedger.Text = "&Ghi sổ";
                        // `_EditState` was just set to `editState`, so the second test is true
                        // here. Delete therefore depends only on the closing date.
                        this.btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (this._EditState != EditState.SavedInLedger);
                        this.btnPrint.Enabled = false;
                        this.btnSaveLedger.ImageIndex = 0;

                        //Cau hinh khi sua nguoi dung khong duoc sua ngay hoa don 
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            this.dateNgay.Properties.ReadOnly = true;

                        // Chained assignment: the debt field and the partner name field both
                        // become read-only, because they are filled by code, not typed.
                        this.txtCongNo.Properties.ReadOnly = this.txtTenDoiTuong.Properties.ReadOnly = true;

                        nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        btnReadFromExcel.Enabled = true;

                        // The same no-edit-invoice-date setting also locks the dependent voucher's
                        // date.
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            this.dateNgayPhieu.Properties.ReadOnly = true;

                        break;
                    case EditState.Saved:
                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = true;
                        this.btnSaveLedger.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
                        this.btnSaveLedger.Text = "&Ghi sổ";
                        this.btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (this._EditState != EditState.SavedInLedger);
                        this.btnPrint.Enabled = true;
                        this.btnSaveLedger.ImageIndex = 0;

                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        btnReadFromExcel.Enabled = false;
                        break;
                    // For a posted voucher the same button becomes "Bỏ ghi" with image 1, so it
                    // unposts. Delete is always disabled here because `_EditState` is now
                    // `SavedInLedger`.
                    case EditState.SavedInLedger:
                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = false;
                        this.btnSaveLedger.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
                        this.btnSaveLedger.Text = "&Bỏ ghi";
                        this.btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (this._EditState != EditState.SavedInLedger);
                        this.btnPrint.Enabled = true;
                        this.btnSaveLedger.ImageIndex = 1;

                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        btnReadFromExcel.Enabled = false;
                        break;
                }

                // Only when the current store's upper-cased name contains one fixed string.
                // Payment method and tax rate stay enabled only if the payment combo was already
                // enabled and the user has Edit rights on this form's name. The check can only
                // disable, never enable.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    bool canEdit = this.cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
                    this.cmbPhuongThucThanhToan.Enabled = canEdit;
                    this.cmbThueSuat.Enabled = canEdit;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the closing-date lookup, is shown as a message. Buttons
                // already set before the failure keep their new values.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Applies money formatting to the header amounts and to the grid's numeric columns. A
        /// SqlException is turned into a `CustomException` with a readable message. A
        /// `CustomException` is rethrown as is, and any other exception is replaced by a plain
        /// Exception carrying only its message.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienHangNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienVatNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTienChietKhauNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtCongNo, TextFormatType.Money);
                //Format cac column trong Grid
                FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(this.txtSoTienNTPhieu, TextFormatType.Money);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Runs in two independent try blocks. The first sets up the dependent voucher, its grid
        /// and its lookups; the second handles the concurrency check, the parent combos and the
        /// header values. An error in the first is shown and logged, and the second still runs.
        /// After both, the edit state is applied once more so buttons match the voucher even when a
        /// block failed part-way.
        /// </summary>
        private void FrmEditHoaDonMuaHang_Load(object sender, EventArgs e)
        {
            // In the designer no catalogs or vouchers exist, so loading stops at once.
            if (DesignMode) return;
            DataForGrid htHangHoa;
            Exception error;
            try
            {
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                this.cmbKho.DisplayColumn = "Ten";
                this.cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                //Combo ma VTHH
                this.cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                this.cmbMaHang.PopupWidth = 500;
                this.cmbMaHang.PopupHeight = 200;
                this.cmbMaHang.DisplayColumn = "Ma";
                this.cmbMaHang.ValueColumn = "ID";
                this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                this.cmbMaHang.SearchWithNumber = GeneralLibs.Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep;

                // An existing dependent fills the warehouse, amount, number and date from its own
                // stored values. A new one takes its date from the parent and the warehouse from
                // local settings, but only when that setting is not empty.
                if (_PhieuBangKeMuaHang.ChungTuID != Guid.Empty)
                {
                    this.cmbKho.EditValue = _PhieuBangKeMuaHang.Kho1ID;
                    this.txtSoTienNTPhieu.EditValue = _PhieuBangKeMuaHang.SoTienNT;
                    this.txtSoPhieu.Text = _PhieuBangKeMuaHang.So;
                    this.dateNgayPhieu.DateTime = _PhieuBangKeMuaHang.Ngay.Date;
                }
                else
                {
                    this.dateNgayPhieu.DateTime = _ChungTu.Ngay.Date;
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        this.cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                }
                // Line items must be loaded before binding, because the grid binds to the
                // DataTable they fill. Column layout is filtered by the parent voucher's type ID,
                // not the dependent's.
                _PhieuBangKeMuaHang.LoadKhoanMuc();
                this.customGridKhoanMuc.DataSource = _PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable;
                this.customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                // Subscribed after binding, so the change handlers react to user edits rather than
                // the initial fill.
                this._PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                this._PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                this._PhieuBangKeMuaHang.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                // Each account column (`TaiKhoan1ID` to `TaiKhoan5ID`) gets its own `DataForGrid`
                // over lowest-level accounts. Each shows account number and name, displays
                // `SoHieu` and stores the ID. A new object and a new view are made per column, so
                // no two columns share a lookup instance.
                htHangHoa = null;
                htHangHoa = new DataForGrid();
                htHangHoa.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htHangHoa.AddVisibleColumn("SoHieu", "Số hiệu");
                htHangHoa.AddVisibleColumn("Ten", "Tên");
                htHangHoa.DisplayColumn = "SoHieu";
                htHangHoa.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", htHangHoa);

                htHangHoa = null;
                htHangHoa = new DataForGrid();
                htHangHoa.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htHangHoa.AddVisibleColumn("SoHieu", "Số hiệu");
                htHangHoa.AddVisibleColumn("Ten", "Tên");
                htHangHoa.DisplayColumn = "SoHieu";
                htHangHoa.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", htHangHoa);

                htHangHoa = null;
                htHangHoa = new DataForGrid();
                htHangHoa.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htHangHoa.AddVisibleColumn("SoHieu", "Số hiệu");
                htHangHoa.AddVisibleColumn("Ten", "Tên");
                htHangHoa.DisplayColumn = "SoHieu";
                htHangHoa.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", htHangHoa);

                htHangHoa = null;
                htHangHoa = new DataForGrid();
                htHangHoa.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htHangHoa.AddVisibleColumn("SoHieu", "Số hiệu");
                htHangHoa.AddVisibleColumn("Ten", "Tên");
                htHangHoa.DisplayColumn = "SoHieu";
                htHangHoa.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", htHangHoa);

                htHangHoa = null;
                htHangHoa = new DataForGrid();
                htHangHoa.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htHangHoa.AddVisibleColumn("SoHieu", "Số hiệu");
                htHangHoa.AddVisibleColumn("Ten", "Tên");
                htHangHoa.DisplayColumn = "SoHieu";
                htHangHoa.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", htHangHoa);

                this.customGridKhoanMuc.PopupHeight = 200;
                this.customGridKhoanMuc.PopupWidth = 500;

                // The item column in the grid displays the item name. The item combo above it
                // displays the code instead. The list-price column is added here with an extra
                // false argument.
                htHangHoa = null;
                htHangHoa = new DataForGrid();
                htHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                htHangHoa.AddVisibleColumn("Ma", "Mã", 100, 1);
                htHangHoa.AddVisibleColumn("Ten", "Tên", 320, 2);
                htHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                htHangHoa.DisplayColumn = "Ten";
                htHangHoa.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", htHangHoa);


                SetNumberDisplayFormat();
                this.FillTongCong();

            }
            catch (Exception ex)
            {
                // The error is kept and reported, but loading goes on with the second block.
                error = ex;
                FrmExceptionNotifier.ShowAndLog(error);
            }

            try
            {
                bool isConcurrency = false;
                // If another open copy of this voucher is detected, the rest of Load is skipped.
                // That includes the final `SetEditState`, the forced print enable and the
                // number-conflict subscription.
                PreventOpenMultiSameChungTuConcurrency(out isConcurrency);
                if (isConcurrency)
                    return;

                this.cmbDoiTuong.Focus();
                // 
                // nmrSoNgayThanhToan
                // 
                this.nmrSoNgayThanhToan.Max = 90D;
                this.nmrSoNgayThanhToan.Min = 1D;
                this.nmrSoNgayThanhToan.ShowErrorMessage = true;

                //
                // cmbDoiTuong
                // 
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                cmbDoiTuong.DisplayColumn = "Ma";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                //
                // cmbPhuongThucThanhToan
                // 
                cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanMuaHang.Instance.DataView;
                cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                cmbPhuongThucThanhToan.ValueColumn = "ID";
                cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");
                //
                // cmbTaiKhoanCo
                // 
                DataView ddvTaiKhoan = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanCo.DataSource = ddvTaiKhoan;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");
                //
                // cmbTaiKhoanVAT
                // 
                DataView ddvTaiKhoan2 = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanVat.DataSource = ddvTaiKhoan2;
                cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                cmbTaiKhoanVat.ValueColumn = "ID";
                cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");
                //
                // cmbTienTe
                // 
                DataView ddvTienTe = DanhMucTienTe.Instance.DataView;
                cmbTienTe.DataSource = ddvTienTe;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");
                //
                // cmbThueSuat
                // 
                DataView dtvThueSuat = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DataSource = dtvThueSuat;
                cmbThueSuat.DisplayColumn = "MucThueSuat";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                _ChungTu.LoadKhoanMuc();

                // An existing parent is copied into the header. The generic value slots map as
                // follows: `Value1` is goods amount, `Value5` VAT, `Value13` list-price amount,
                // `Value8` discount and `Value11` total quantity. State then follows the posted
                // flag.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    this.txtTenDoiTuong.EditValue = _ChungTu.TenNguoiThucHien;
                    this.cmbTienTe.EditValue = _ChungTu.TienTeID;
                    this.cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan1ID;
                    this.cmbTaiKhoanVat.EditValue = _ChungTu.TaiKhoan2ID;
                    this.cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    txtSo.Text = _ChungTu.So;
                    txtSoChungTuGo.Text = _ChungTu.Text1;
                    this.txtLyDo.Text = _ChungTu.DienGiai;
                    this.txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    this.txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    this.txtTienHangNT.EditValue = _ChungTu.Value1;
                    this.txtTienVatNT.EditValue = _ChungTu.Value5;
                    this.txtTienTheoGiaBiaNT.EditValue = _ChungTu.Value13;
                    this.txtTienChietKhauNT.EditValue = _ChungTu.Value8;
                    this.txtTongSoLuong.EditValue = _ChungTu.Value11;

                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.SavedInLedger);
                    else
                        SetEditState(EditState.Saved);
                }
                else
                {
                    // The warehouse combo may still be null here, so it is set to Guid.Empty
                    // first. Otherwise the unboxing cast on the next line would throw. An empty ID
                    // then simply finds no warehouse.
                    this.cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    if (this.cmbKho.EditValue == null)
                        this.cmbKho.EditValue = Guid.Empty;
                    Lists.Kho khoHH = DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
                    Lists.Store _Store1 = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                    // When the store name contains a fixed string and a warehouse was found, the
                    // number uses the "BangKeMuaHang" type with prefix warehouse code + "BKMH" and
                    // 4 as the extra argument. For example, warehouse code K01 gives prefix
                    // "K01BKMH". Otherwise numbering follows the parent voucher's type.
                    if (_Store1.Ten.ToUpper().Contains("VALRAREL") && khoHH != null)
                        this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("BangKeMuaHang").ID, khoHH.Ma + "BKMH", 4, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    // The default VAT account comes from the account defaults configured under the
                    // "VatDauVao" property.
                    this.cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauVao");
                    SetEditState(EditState.CreatingNew);

                    // Defaults are debt payment ("CONGNO"), tax rate "V00" and, if still empty,
                    // the first warehouse in the catalog. If one lookup fails, the defaults after
                    // it are skipped. The error is only stored in `error`, not shown.
                    try
                    {
                        this.cmbPhuongThucThanhToan.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa("CONGNO").ID;

                        this.cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                        if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                            this.cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex;
                FrmExceptionNotifier.ShowAndLog(error);
            }

            // Re-applied after both blocks so buttons match the voucher even if the second block
            // failed before reaching its own state call.
            if (_ChungTu.ChungTuID != Guid.Empty)
            {
                if (_ChungTu.GhiSo)
                    SetEditState(EditState.SavedInLedger);
                else
                    SetEditState(EditState.Saved);
            }
            else
            {
                SetEditState(EditState.CreatingNew);
            }
            // Formatting is applied again after the header values are set, including when the
            // first block failed before its own call.
            this.SetNumberDisplayFormat();

            // Forces print on even for a new voucher, overriding the disable from the
            // `CreatingNew` state.
            btnPrint.Enabled = true;

            // Subscribed on each Load that gets this far, so the base form can ask this form to
            // fix a duplicate number.
            this.ResolveConflictSoChungTu += new OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);
        }

        /// <summary>
        /// `isChungTuGoc` picks the field to change: the parent number (`txtSo`) or the dependent
        /// number (`txtSoPhieu`). With `showQuestion` the user is asked first, and answering No
        /// leaves the number unchanged. Without it the number is replaced directly by
        /// `CommonLib.TangSoChungTuTuDong(soChungTu, 1)`.
        /// </summary>
        void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                        {
                            this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
                else
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                        {
                            this.txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        this.txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while bumping the number are shown and logged, and the field keeps its
                // old value.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// On each key press, only when the partner combo holds a non-empty Guid, the partner name
        /// is filled from the catalog and written to the parent voucher. A failed lookup is only
        /// logged, not shown to the user.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;

                txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;

                this._ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
                return;
            }
        }
    }
}
