/*
 * Edits a sales invoice voucher together with its dependent stock-issue voucher, on top of the
 * shared voucher-editing base form. Each constructor either hands the voucher to the
 * tax-calculating form for one store, or builds the controls, loads the voucher's dependents and
 * picks or creates the stock-issue voucher kept in _PhieuXuatKho. The overload that takes a
 * warehouse, a table and a date also keeps them in fields. SetEditState turns buttons and
 * read-only flags on or off from the edit state and the closing point returned by
 * GetThoiDiemKhoaSoCuoiCung. SetNumberDisplayFormat applies money formatting to the totals and the
 * grid, and ProcessCmdKey intercepts two shortcut keys.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GeneralLibs;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;

using Vouchers;
using Lists;
using QuanLyKho;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.Handler;
using Excel = Microsoft.Office.Interop.Excel;

namespace BanHang
{
    [Guid("63B1D7DE-CA7D-4577-B0E7-9C60C4B9E280")]
    public partial class FrmEditHoaDonBanHang : BasicForms.FrmEditChungTu
    {
        #region Constructor

        /// <summary>
        /// Opens the invoice editor for an existing or new voucher. When the store check for
        /// "DRAVETIX" passes, the tax-calculating variant is shown instead and this instance is
        /// closed before InitializeComponent runs, so none of its controls exist.
        /// </summary>
        public FrmEditHoaDonBanHang(Vouchers.ChungTu chungTuGoc)
        {
            if (DanhMucStore.CheckStoreName("DRAVETIX"))
            {
                CommonLib.ShowToFront(new BanHang.FrmEditHoaDonBanHang_TinhThue(chungTuGoc));
                this.Close();
            }
            else
            {
                InitializeComponent();
                _ChungTu = chungTuGoc;
                // Dependents must be loaded before the branch below reads from or adds to
                // DanhSachChungTuPhuThuoc.
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                // An empty ChungTuID gets a fresh "PhieuXuatKho" voucher added to its dependents,
                // while a voucher with an ID takes the first entry of the dependent list as its
                // stock-issue voucher.
                if (chungTuGoc.ChungTuID == Guid.Empty)
                {
                    Vouchers.ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuXuatKho);
                    _PhieuXuatKho = phieuXuatKho;
                }
                else
                {
                    _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                }

            }

        }

        /// <summary>
        /// Same setup as the single-argument constructor, plus three fields kept for later use; on
        /// the DRAVETIX path all four arguments go on to the tax form instead.
        /// </summary>
        public FrmEditHoaDonBanHang(Vouchers.ChungTu chungTuGoc, Guid khoID, DataTable dt, DateTime? ngayInput)
        {
            if (DanhMucStore.CheckStoreName("DRAVETIX"))
            {
                CommonLib.ShowToFront(new BanHang.FrmEditHoaDonBanHang_TinhThue(chungTuGoc, khoID, dt, ngayInput));
                this.Close();
            }
            else
            {
                InitializeComponent();
                _ChungTu = chungTuGoc;
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                if (chungTuGoc.ChungTuID == Guid.Empty)
                {
                    Vouchers.ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuXuatKho);
                    _PhieuXuatKho = phieuXuatKho;
                }
                else
                {
                    _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                }
                _DataTableDetailCongCuDatHang = dt;
                _KhoID = khoID;
                // A null date leaves _NgayInput null; otherwise it is stored one minute earlier,
                // so 10:30 becomes 10:29.
                if (ngayInput != null) _NgayInput = ((DateTime)ngayInput).AddMinutes(-1);
            }
           
        }

        #endregion

        /// <summary>
        /// Detail table set only by the four-argument constructor; it stays null when the
        /// single-argument constructor is used.
        /// </summary>
        protected DataTable _DataTableDetailCongCuDatHang;

        #region Controls

        private TextEdit txtSoTienNT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private TextEdit txtTienVatNT;
        private System.Windows.Forms.Label label13;
        private TextEdit txtTienChietKhauNT;
        private System.Windows.Forms.Label label15;
        private TextEdit txtTienHangNT;
        private CheckEdit chkTinhThueTruocChietKhau;
        private PanelControl pnBottom;
        private System.Windows.Forms.Label label14;
        private TextEdit txtTongSoLuong;
        private TextEdit txtTienTheoGiaBiaNT;
        private System.Windows.Forms.Label label16;
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnlLeft;
        private MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label8;
        private MultiSearchDropDown cmbPhuongThucThanhToan;
        private System.Windows.Forms.Label label12;
        public MultiSearchDropDown cmbThueSuat;
        private MultiSearchDropDown cmbTaiKhoanNo;
        private System.Windows.Forms.Label label4;
        private TextEdit txtMucThueSuat;
        private TextEdit txtTenDoiTuong;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        private System.Windows.Forms.Panel pnRight;
        private MultiSearchDropDown cmbTienTe;
        private TextEdit txtSoChungTuGo;
        private TextEdit txtLyDo;
        internal TextEdit txtTyGia;
        private TextEdit txtSo;
        private DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Label lblTyGia;
        private DividerPanel.Divider divider7;
        internal MultiSearchDropDown cmbDoiTuong;
        private System.Windows.Forms.Panel panelDetail;
        private LabelControl lblThongTinTonKho;
        private SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private SimpleButton btnTinhGiaXuatKho;
        private System.Windows.Forms.Label label18;
        private DividerPanel.Divider divider5;
        private MultiSearchDropDown cmbMaHang;
        public MultiSearchDropDown cmbTaiKhoanGiaVon;
        private System.Windows.Forms.Label label19;
        public MultiSearchDropDown cmbTaiKhoanKho;
        private System.Windows.Forms.Label label21;
        public TextEdit txtSoTienNTPhieu;
        public MultiSearchDropDown cmbKho;
        public CustomGrid customGridKhoanMuc;
        private System.Windows.Forms.Label lblTongGiaVon;
        internal TextEdit txtSoPhieu;
        internal DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected SimpleButton btnPrintPhieu;
        private SimpleButton btnGetDataFromPhieuNhap;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private TextEdit txtCongNo;
        private System.Windows.Forms.Label label28;
        private NumericTextEdit nmrSoNgayThanhToan;
        protected SimpleButton btnPrint2Lien;
        private SimpleButton btnCalculateChietKhau;
        protected SimpleButton btnReloadHangHoa;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem điềnLạiCKMuaGầnNhátToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem điềnCKTốiĐaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem điềnGiáThanhToánBằngGiáBánLẻToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Yields the grid's data source only when it is a DataTable, so callers get null for any
        /// other binding or for no binding at all.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                return null;
            }
        }
        /// <summary>
        /// Null unless the four-argument constructor received a non-null date.
        /// </summary>
        protected DateTime? _NgayInput = null;
        /// <summary>
        /// Stays Guid.Empty unless the four-argument constructor sets it.
        /// </summary>
        private Guid _KhoID = Guid.Empty;
        /// <summary>
        /// Stock-issue voucher paired with the invoice, assigned only in a constructor's
        /// non-DRAVETIX branch.
        /// </summary>
        private ChungTu _PhieuXuatKho = null;
        private DataRow _RowNeedDelete = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        /// <summary>
        /// Field initializers run before either constructor body, so this lookup by the configured
        /// StoreID happens even when the form closes itself on the DRAVETIX path.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

        #region Shortcut Key

        /// <summary>
        /// Alt+H moves focus to the item-code dropdown and F11 calls TruSoLuongBangPhimTat; both
        /// return true so the key is consumed, and all other keys go to the base handler. An
        /// exception is shown and logged, and the key is then reported as unhandled.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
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

        #endregion

        #region Methods

        protected override void SetEditState(GeneralLibs.EditState editState)
        {
            try
            {
                // _EditState is assigned before the base call and before the comparisons with
                // SavedInLedger below, so those comparisons see the new state.
                _EditState = editState;
                base.SetEditState(editState);

                switch (editState)
                {
                    // Modifying and CreatingNew share one branch: saving is allowed, the edit
                    // button is off, payment days become editable and the customer name and debt
                    // boxes stay read-only.
                    case GeneralLibs.EditState.Modifying:
                    case GeneralLibs.EditState.CreatingNew:
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // Ledger posting and deletion are enabled only when the invoice date is
                        // strictly later than ThoiDiem; a date equal to that closing point
                        // disables both.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnSaveLedger.ImageIndex = 0;
                        // The date box becomes read-only unless Config.DuocPhepSuaNgayHoaDon is
                        // DuocPhep, and no branch of this method sets it back to editable.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) this.dateNgay.Properties.ReadOnly = true;
                        txtCongNo.Properties.ReadOnly = txtTenDoiTuong.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnPrintPhieu.Enabled = false;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnCreateHangHoaAndReadFromExcelFile.Enabled = true;
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) this.dateNgay.Properties.ReadOnly = true;
                        break;

                    // Saved lets editing be reopened and the slip be printed, while payment days
                    // and stock-issue price calculation are locked.
                    case GeneralLibs.EditState.Saved:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnSaveLedger.ImageIndex = 0;
                        this.nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        break;

                    // In this state the ledger button's text and image index switch to the second
                    // variant, and the Excel import button is disabled.
                    case GeneralLibs.EditState.SavedInLedger:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Bỏ ghi";
                        // _EditState equals SavedInLedger here, so delete is disabled in this
                        // state whatever the date is.
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnSaveLedger.ImageIndex = 1;
                        this.nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnTinhGiaXuatKho.Enabled = false;

                        btnCreateHangHoaAndReadFromExcelFile.Enabled = false;
                        break;
                }

                // For a store whose upper-cased name contains "SAMPLESTORE", the payment-method
                // and tax-rate dropdowns stay enabled only if the payment dropdown was already
                // enabled and the current user has the Edit right on this form's Name.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("SAMPLESTORE"))
                {
                    bool isEnabled = cmbPhuongThucThanhToan.Enabled && CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
                    cmbPhuongThucThanhToan.Enabled = isEnabled;
                    cmbThueSuat.Enabled = isEnabled;
                }
            }
            catch (Exception ex)
            {
                // Every failure in this method, including the closing-point lookup, ends in a
                // message box and is not rethrown, so the controls keep whatever state was reached
                // before the error.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }
        /// <summary>
        /// Applies money formatting to the exchange rate, the totals, the quantity, the debt and
        /// the slip amount boxes, and number formatting to the detail grid view.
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
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors are rethrown as CustomException carrying the text from
                // GetSqlExceptionMessage. A CustomException is rethrown as it is, and any other
                // exception becomes a plain Exception that keeps only its message.
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        #endregion Methods
    }
}
