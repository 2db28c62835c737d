/*
 * Edit form for a sales invoice with tax, where each invoice carries a dependent warehouse issue
 * slip that the form keeps in step with it. Both constructors load the invoice's dependent
 * documents and hold the slip in _PhieuXuatKho: a new slip is created for a new invoice, and the
 * first dependent is used for a saved one. SetEditState enables buttons by edit state and by the
 * last book-closing time. The two Get…ToChungTu overrides copy header values from the controls
 * into the invoice row, the slip row and the slip's child rows reached through the
 * "PhieuXuatKho_ChungTu" and "PhieuXuatKho_PhieuXuatKho" relations. They also fill creator and
 * last-editor names, relying on _EditState being set first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

using System.Windows.Forms;

using DevExpress.XtraEditors;

using GeneralLibs;
using Lists;
using BasicForms;
using CustomControls;
using CustomSecurity;

using KhuyenMai;
using QuanLyKho;

using Vouchers;


namespace BanHang
{
    [System.Runtime.InteropServices.Guid("63B1D7DE-CA7D-4577-B0E7-9C60C4B9E280")]
    public partial class FrmEditHoaDonBanHang_TinhThue : FrmEditChungTu
    {
        /// <summary>
        /// Detail table passed to the second constructor; it stays null when the form is built with
        /// the first constructor.
        /// </summary>
        protected DataTable _DataTableDetailCongCuDatHang = null;
        private TextEdit txtSoTienNT;
        private Label label6;
        private Label label11;
        private TextEdit txtTienVatNT;
        private Label label13;
        private TextEdit txtTienChietKhauNT;
        private Label label15;
        private TextEdit txtTienHangNT;
        private CheckEdit chkTinhThueTruocChietKhau;
        private PanelControl pnBottom;
        private Label label14;
        private TextEdit txtTongSoLuong;
        private TextEdit txtTienTheoGiaBiaNT;
        private Label label16;
        protected TableLayoutPanel tblPnlGeneral;
        private Panel pnlLeft;
        private MultiSearchDropDown cmbTaiKhoanVat;
        private MultiSearchDropDown cmbPhuongThucThanhToan;
        private Label label12;
        public MultiSearchDropDown cmbThueSuat;
        private MultiSearchDropDown cmbTaiKhoanNo;
        private Label label4;
        private TextEdit txtMucThueSuat;
        private TextEdit txtTenDoiTuong;
        private DividerPanel.Divider divider1;
        private Label label10;
        private Label label2;
        private Label label20;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        private Panel pnRight;
        private MultiSearchDropDown cmbTienTe;
        private TextEdit txtSoChungTuGo;
        private TextEdit txtLyDo;
        internal TextEdit txtTyGia;
        private TextEdit txtSo;
        private DateEdit dateNgay;
        private Label label5;
        private Label label1;
        private Label label9;
        private Label label17;
        private Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private Label lblTyGia;
        private DividerPanel.Divider divider7;
        internal MultiSearchDropDown cmbDoiTuong;
        private Panel panelDetail;
        private LabelControl lblThongTinTonKho;
        private SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private SimpleButton btnTinhGiaXuatKho;
        private Label label18;
        private DividerPanel.Divider divider5;
        private MultiSearchDropDown cmbMaHang;
        public MultiSearchDropDown cmbTaiKhoanGiaVon;
        private Label label19;
        public MultiSearchDropDown cmbTaiKhoanKho;
        private Label label21;
        public TextEdit txtSoTienNTPhieu;
        public MultiSearchDropDown cmbKho;
        public CustomGrid customGridKhoanMuc;
        private Label lblTongGiaVon;
        internal TextEdit txtSoPhieu;
        internal DateEdit dateNgayPhieu;
        private Label label23;
        private Label label24;
        private Label label25;
        private ToolTip toolTip1;
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected SimpleButton btnPrintPhieu;
        private SimpleButton btnGetDataFromPhieuNhap;
        private Label label26;
        private Label label27;
        private TextEdit txtCongNo;
        private Label label28;
        private NumericTextEdit nmrSoNgayThanhToan;
        protected SimpleButton btnPrint2Lien;
        private SimpleButton btnCalculateChietKhau;
        protected SimpleButton btnReloadHangHoa;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem điềnLạiCKMuaGầnNhátToolStripMenuItem;
        private ToolStripMenuItem điềnCKTốiĐaToolStripMenuItem;
        private ToolStripMenuItem điềnGiáThanhToánBằngGiáBánLẻToolStripMenuItem;
        /// <summary>
        /// Returns the grid's data source only when it is a DataTable, otherwise null, so callers
        /// must check for null before using it.
        /// </summary>
        private DataTable _GridDataSouce { get { if (customGridKhoanMuc.DataSource is DataTable) return customGridKhoanMuc.DataSource as DataTable; else return null; } }
        /// <summary>
        /// Set only by the second constructor, one minute earlier than the time it receives; null
        /// otherwise.
        /// </summary>
        protected DateTime? _NgayInput = null;
        /// <summary>
        /// Warehouse id from the second constructor; Guid.Empty when the first constructor is used.
        /// </summary>
        private Guid _KhoID = Guid.Empty;

        /// <summary>
        /// Issue slip paired with _ChungTu; both constructors assign it, and the header-copy
        /// methods below write into its row and child rows.
        /// </summary>
        private ChungTu _PhieuXuatKho = null;
        private DataRow _RowNeedDelete = null;

        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        /// <summary>
        /// The field initializer runs before the constructor body, so the store is looked up once
        /// per form from Config.StoreID.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

        private IContainer components = null;

        #region --Method
        /// <summary>
        /// Binds the form to an invoice and resolves its issue slip; the dependent list must be
        /// loaded before it is read.
        /// </summary>
        public FrmEditHoaDonBanHang_TinhThue(ChungTu chungTuGoc)
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;
            _ChungTu.LoadDanhSachChungTuPhuThuoc();

            // An empty ChungTuID marks an unsaved invoice, so a fresh document of type
            // "PhieuXuatKho" is created and added to the invoice's dependents, keeping it attached
            // to the invoice.
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu ctXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(ctXuatKho);
                _PhieuXuatKho = ctXuatKho;
            }
            else
            {
                // For an existing invoice the slip is taken to be the first dependent; this
                // indexing assumes the list holds at least one entry.
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }
        /// <summary>
        /// Same slip resolution as the first constructor, and also keeps a detail table, warehouse
        /// id and optional input date for later use.
        /// </summary>
        public FrmEditHoaDonBanHang_TinhThue(ChungTu chungTuGoc, Guid khoID, DataTable dt, DateTime? ngayInput)
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;
            _ChungTu.LoadDanhSachChungTuPhuThuoc();
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu ctXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(ctXuatKho);
                _PhieuXuatKho = ctXuatKho;
            }
            else
            {
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }

            _DataTableDetailCongCuDatHang = dt;
            _KhoID = khoID;
            // Example: an input of 10:30 is stored as 10:29; with no value, _NgayInput stays null.
            if (ngayInput.HasValue)
                _NgayInput = ngayInput.Value.AddMinutes(-1);
        }

        /// <summary>
        /// Alt+H moves focus to the item-code box and F11 runs the quantity-decrease shortcut;
        /// returning true marks the key handled so the base form does not also process it. Other
        /// keys go to the base, and any exception is shown, logged and reported as not handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Alt | Keys.H:
                        cmbMaHang.Focus();
                        return true;
                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
                return false;
            }
        }

        protected override void SetEditState(EditState editState)
        {
            try
            {
                // The state is stored before the base call, so _EditState already holds the new
                // value while the base handles it and during the switch below.
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.Modifying:
                    case EditState.CreatingNew:
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // Posting is allowed only when the invoice date is strictly after the last
                        // closing time; a date equal to that time leaves the button disabled.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        // In this case _EditState is Modifying or CreatingNew, so only the date
                        // test decides whether delete is enabled.
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        // Unless editing the invoice date is allowed by configuration, the date box
                        // becomes read-only. The same assignment is repeated near the end of this
                        // case.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        btnSaveLedger.ImageIndex = 0;
                        // The chained assignment makes both the debt and customer-name boxes
                        // read-only.
                        txtCongNo.Properties.ReadOnly = txtTenDoiTuong.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnPrintPhieu.Enabled = false;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnCreateHangHoaAndReadFromExcelFile.Enabled = true;
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    // A saved but unposted invoice can be edited or posted again but no longer
                    // saved directly; the issue-slip print button becomes available.
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnSaveLedger.ImageIndex = 0;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        break;
                    // Once posted, the ledger button turns into "&Bỏ ghi" with image 1, and delete
                    // is always disabled because _EditState equals SavedInLedger here.
                    case EditState.SavedInLedger:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Bỏ ghi";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnSaveLedger.ImageIndex = 1;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnCreateHangHoaAndReadFromExcelFile.Enabled = false;
                        break;
                }

                // This applies only to a store whose name, compared in upper case, contains
                // "MIREVEX". Payment method and tax rate stay enabled only when they were already
                // enabled and the user holds the ADDITIONAL right on this form. It must run after
                // the switch, because it reads the Enabled state the base call left behind.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    var hasAddtiionalRight = cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD);
                    cmbPhuongThucThanhToan.Enabled = hasAddtiionalRight;
                    cmbThueSuat.Enabled = hasAddtiionalRight;
                }
            }
            catch (Exception exp)
            {
                // Any failure, including the closing-time lookup, is only shown in a message box;
                // the assignments after the failing line are skipped and the form keeps whatever
                // state it had reached.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + exp.Message);
            }
        }

        /// <summary>
        /// Applies money formatting to the exchange rate, the totals, the total quantity and the
        /// debt box, and number formatting to the detail grid.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Money);

                FrmBase.FormatTextEdit(txtTienHangNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienVatNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienChietKhauNT, TextFormatType.Money);

                FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);

                FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtCongNo, TextFormatType.Money);

                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(txtSoTienNTPhieu, TextFormatType.Money);
            }
            catch (SqlException spe)
            {
                // SQL errors are turned into a CustomException with a readable message; other
                // errors that are not CustomException are rethrown as a plain Exception carrying
                // only the message, so the original stack trace is lost.
                throw new CustomException(CustomException.GetSqlExceptionMessage(spe));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                {
                    throw exc;
                }
                else
                {
                    throw new Exception(exc.Message);
                }
            }
        }

        /// <summary>
        /// Copies header fields from the controls into both the invoice and its issue slip, and
        /// stamps creator and last editor. Any exception is rethrown to the caller.
        /// </summary>
        protected override void GetInformationFromControlsToChungTu()
        {
            try
            {
                // The base copy runs first, so the fields set below override anything it wrote to
                // the same columns.
                base.GetInformationFromControlsToChungTu();

                _ChungTu.DataRow["Ngay"] = dateNgay.DateTime;
                _ChungTu.DataRow["So"] = txtSo.Text.Trim();
                // Guid.Parse and Decimal.Parse throw when no currency is selected or the rate text
                // does not parse; the error goes to the caller.
                _ChungTu.DataRow["TienTeID"] = Guid.Parse(cmbTienTe.ColumnKeyValue.ToString());
                _ChungTu.DataRow["TyGia"] = Decimal.Parse(txtTyGia.EditValue.ToString());
                _ChungTu.DataRow["LyDo"] = txtLyDo.Text;
                _ChungTu.DataRow["GhiChu"] = richTxtGhiChu.Text.Trim();
                // AcceptChanges marks the invoice row Unchanged right after the header values are
                // assigned.
                _ChungTu.DataRow.AcceptChanges();

                // The slip header takes its date and number from its own controls, not from the
                // invoice's.
                _PhieuXuatKho.DataRow["Ngay"] = dateNgayPhieu.DateTime;
                _PhieuXuatKho.DataRow["So"] = txtSoPhieu.Text.Trim();

                // For a new document the current user becomes both creator and last editor of the
                // invoice and of the slip.
                if (_EditState == EditState.CreatingNew)
                {
                    Guid loaiChungTuID = Guid.Parse(_ChungTu.DataRow["LoaiChungTuID"].ToString());
                    _ChungTu.DataRow["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                    _ChungTu.DataRow["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;

                    _PhieuXuatKho.DataRow["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                    _PhieuXuatKho.DataRow["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;
                }
                else if (_EditState == EditState.Modifying)
                {
                    _ChungTu.DataRow["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;
                    _PhieuXuatKho.DataRow["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;
                    if (_ChungTu.DataRow["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(_ChungTu.DataRow["NguoiTao"].ToString().Trim()))
                    {
                        _ChungTu.DataRow["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                    }
                    if (_PhieuXuatKho.DataRow["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(_PhieuXuatKho.DataRow["NguoiTao"].ToString().Trim()))
                    {
                        _PhieuXuatKho.DataRow["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                    }
                }


                // The issue slip is expected to hold at least one child row in the
                // "PhieuXuatKho_ChungTu" relation; indexing [0] throws when it has none, and the
                // catch below passes that on to the caller.
                DataRow rowPhieuXuatKho_ChungTu = _PhieuXuatKho.DataRow.GetChildRows("PhieuXuatKho_ChungTu")[0];
                // This child row mirrors the invoice header: date, number, currency, rate, reason
                // and note.
                rowPhieuXuatKho_ChungTu["Ngay"] = dateNgay.DateTime;
                rowPhieuXuatKho_ChungTu["So"] = txtSo.Text.Trim();
                rowPhieuXuatKho_ChungTu["TienTeID"] = Guid.Parse(cmbTienTe.ColumnKeyValue.ToString());
                rowPhieuXuatKho_ChungTu["TyGia"] = Decimal.Parse(txtTyGia.EditValue.ToString());
                rowPhieuXuatKho_ChungTu["LyDo"] = txtLyDo.Text;
                rowPhieuXuatKho_ChungTu["GhiChu"] = richTxtGhiChu.Text.Trim();

                // The grandchild row holds the slip's own date and number; indexing [0] throws
                // when the child row has no rows in this relation.
                DataRow rowPhieuXuatKho_PhieuXuatKho = rowPhieuXuatKho_ChungTu.GetChildRows("PhieuXuatKho_PhieuXuatKho")[0];
                rowPhieuXuatKho_PhieuXuatKho["Ngay"] = dateNgayPhieu.DateTime;
                rowPhieuXuatKho_PhieuXuatKho["So"] = txtSoPhieu.Text.Trim();

                // These blank-creator checks run in every state, so rows left empty by the
                // branches above, such as in the Saved state, still get a creator.
                if (_ChungTu.DataRow["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(_ChungTu.DataRow["NguoiTao"].ToString().Trim()))
                {
                    _ChungTu.DataRow["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                }
                if (rowPhieuXuatKho_ChungTu["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(rowPhieuXuatKho_ChungTu["NguoiTao"].ToString().Trim()))
                {
                    rowPhieuXuatKho_ChungTu["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                }
                rowPhieuXuatKho_ChungTu["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;

                if (rowPhieuXuatKho_PhieuXuatKho["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(rowPhieuXuatKho_PhieuXuatKho["NguoiTao"].ToString().Trim()))
                {
                    rowPhieuXuatKho_PhieuXuatKho["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                }
                rowPhieuXuatKho_PhieuXuatKho["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;

            }
            catch (Exception)
            {
                // A bare throw passes the exception on with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Runs after the grid has been read by the base class; it repeats the header mirroring
        /// onto the slip's child rows and adds the warehouse id.
        /// </summary>
        protected override void GetInformationFromDataGridToChungTu()
        {
            try
            {
                base.GetInformationFromDataGridToChungTu();

                // Both the invoice and slip rows are marked Unchanged before the child rows are
                // updated.
                _ChungTu.DataRow.AcceptChanges();

                _PhieuXuatKho.DataRow.AcceptChanges();

                //Lay thong tin cai rowPhieuXuatKho_ChungTu
                DataRow rowPhieuXuatKho_ChungTu = _PhieuXuatKho.DataRow.GetChildRows("PhieuXuatKho_ChungTu")[0];
                rowPhieuXuatKho_ChungTu["Ngay"] = dateNgay.DateTime;
                rowPhieuXuatKho_ChungTu["So"] = txtSo.Text.Trim();
                rowPhieuXuatKho_ChungTu["TienTeID"] = Guid.Parse(cmbTienTe.ColumnKeyValue.ToString());
                rowPhieuXuatKho_ChungTu["TyGia"] = Decimal.Parse(txtTyGia.EditValue.ToString());
                rowPhieuXuatKho_ChungTu["LyDo"] = txtLyDo.Text;
                rowPhieuXuatKho_ChungTu["GhiChu"] = richTxtGhiChu.Text.Trim();

                DataRow rowPhieuXuatKho_PhieuXuatKho = rowPhieuXuatKho_ChungTu.GetChildRows("PhieuXuatKho_PhieuXuatKho")[0];
                rowPhieuXuatKho_PhieuXuatKho["Ngay"] = dateNgayPhieu.DateTime;
                rowPhieuXuatKho_PhieuXuatKho["So"] = txtSoPhieu.Text.Trim();
                // The warehouse id is written only in this method, and Guid.Parse throws when no
                // warehouse is selected in cmbKho.
                rowPhieuXuatKho_PhieuXuatKho["KhoID"] = Guid.Parse(cmbKho.ColumnKeyValue.ToString());

                if (_ChungTu.DataRow["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(_ChungTu.DataRow["NguoiTao"].ToString().Trim()))
                {
                    _ChungTu.DataRow["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                }
                // Unlike the control-copy method, here the invoice's last editor is set to the
                // current user in every edit state.
                _ChungTu.DataRow["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;

                if (rowPhieuXuatKho_ChungTu["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(rowPhieuXuatKho_ChungTu["NguoiTao"].ToString().Trim()))
                {
                    rowPhieuXuatKho_ChungTu["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                }
                rowPhieuXuatKho_ChungTu["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;

                if (rowPhieuXuatKho_PhieuXuatKho["NguoiTao"] == DBNull.Value || string.IsNullOrEmpty(rowPhieuXuatKho_PhieuXuatKho["NguoiTao"].ToString().Trim()))
                {
                    rowPhieuXuatKho_PhieuXuatKho["NguoiTao"] = CustomSecurity.User.CurUser.TenNhanVien;
                }
                rowPhieuXuatKho_PhieuXuatKho["NguoiSuaCuoi"] = CustomSecurity.User.CurUser.TenNhanVien;
            }
            catch (SqlException spe)
            {
                // Same exception translation as SetNumberDisplayFormat: SQL errors become
                // CustomException, and other errors keep only their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(spe));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                {
                    throw exc;
                }
                else
                {
                    throw new Exception(exc.Message);
                }
            }
        }
        #endregion
    }
}
