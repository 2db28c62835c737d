/*
 * A WinForms edit form for a sales invoice that keeps a dependent warehouse-issue document
 * ("PhieuXuatKho") alongside the invoice. Each constructor loads the invoice's dependent
 * documents. For an unsaved invoice it creates and attaches a new issue document; for a saved one
 * it uses the first dependent document. SetEditState then enables or locks controls depending on
 * whether the form is creating or modifying, and on the last book-closing date. ProcessCmdKey adds
 * keyboard shortcuts, and SetNumberDisplayFormat applies money formatting to the totals boxes and
 * the item grid.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using KhuyenMai;
using Lists;
using QuanLyKho;
using Vouchers;
#endregion

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_KhaiThue_ONline : FrmEditChungTu
    {
        #region Private Fields
        /// <summary>
        /// Set only by the three-argument constructor, to the supplied date minus one minute (08:30
        /// becomes 08:29); stays null when that constructor is not used or no date is given.
        /// </summary>
        protected DateTime? _NgayInput = null;

        /// <summary>
        /// Totals boxes, each formatted as money in SetNumberDisplayFormat.
        /// </summary>
        private TextEdit txtSoTienNT;
        private TextEdit txtTienVatNT;
        private TextEdit txtTienChietKhauNT;
        private TextEdit txtTienHangNT;
        private TextEdit txtTongSoLuong;
        private TextEdit txtTienTheoGiaBiaNT;
        /// <summary>
        /// SetEditState compares this date with the last closing moment to decide whether saving is
        /// allowed.
        /// </summary>
        private DateEdit dateNgay;
        private SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private SimpleButton btnTinhGiaXuatKho;
        private MultiSearchDropDown cmbMaHang;
        public TextEdit txtSoTienNTPhieu;
        public CustomGrid customGridKhoanMuc;

        protected SimpleButton btnPrintPhieu;
        /// <summary>
        /// Dependent warehouse-issue document for this invoice; every constructor assigns it.
        /// </summary>
        private ChungTu _PhieuXuatKho = null;
        private DataRow _RowNeedDelete = null;
        private SimpleButton btnGetDataFromPhieuNhap;

        /// <summary>
        /// Debt and payment boxes; txtSoNoMoi is made read-only on every SetEditState call.
        /// </summary>
        private TextEdit txtCongNo;
        private NumericTextEdit nmrSoNgayThanhToan;
        private TextEdit txtTienTraTruoc;
        private TextEdit txtSoNoCu;
        private TextEdit txtSoNoMoi;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Bảng theo dõi hàng hóa/
        /// </summary>
        private DataTable _GridDataSouce
        {
            // Returns the grid's data source only when it is a DataTable, and null for any other
            // or missing source.
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return (customGridKhoanMuc.DataSource as DataTable);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Binds the form to the given invoice and resolves its warehouse-issue document.
        /// </summary>
        public FrmEditHoaDonBanHang_KhaiThue_ONline(ChungTu chungTuGoc)
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;
            //Load danh sách các chứng từ phụ thuộc
            _ChungTu.LoadDanhSachChungTuPhuThuoc();

            // An empty ChungTuID marks an unsaved invoice. A new issue document of the type looked
            // up by code is created and added to the dependent list so it travels with the
            // invoice.
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(PhieuXuatKho);
                _PhieuXuatKho = PhieuXuatKho;
            }
            else
            {
                // Relies on the loaded dependent list holding the issue document at index 0.
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }

        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        /// <summary>
        /// The field initializer runs before any constructor body, so the store is resolved from
        /// Config.StoreID when the form is constructed.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

        /// <summary>
        /// Default false; only the two-argument constructor sets it.
        /// </summary>
        private bool _AutoPostInvoice = false;

        /// <summary>
        /// Same setup as the single-argument constructor, and it also records the auto-post flag.
        /// </summary>
        public FrmEditHoaDonBanHang_KhaiThue_ONline(ChungTu chungTuGoc, bool autoPostInvoice)
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;
            _AutoPostInvoice = autoPostInvoice;

            //Load danh sách các chứng từ phụ thuộc
            _ChungTu.LoadDanhSachChungTuPhuThuoc();

            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(PhieuXuatKho);
                _PhieuXuatKho = PhieuXuatKho;
            }
            else
            {
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }


        #region FORM Methods

        /// <summary>
        /// Returns true for handled shortcuts so the key does not reach the focused control. Other
        /// keys go to the base handler. Any exception is shown and logged, and false is returned.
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
                    // The reload handler is called with null sender and arguments, between showing
                    // and closing the progress window.
                    case Keys.F5:
                        FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                        btnReload_Click(null, null);
                        FrmProgressBar.FinishShowProgress();
                        return true;
                    case Keys.F1:

                        // Users in either of these roles have F1 swallowed without opening the
                        // history window.
                        if (User.CurUser.RoleList.ContainsKey("Kế toán") || User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
                            return true;
                        // Stays Guid.Empty when no row is focused or the cell is null, because
                        // unboxing null to Guid throws inside the try. The history window then
                        // opens with Guid.Empty.
                        Guid hanghoaid = Guid.Empty;
                        try
                        {
                            hanghoaid =
                                (Guid)
                                customGridKhoanMuc.gridViewKhoanMuc.GetFocusedRowCellValue(
                                    customGridKhoanMuc.gridViewKhoanMuc.Columns["VatTuHangHoa1ID"]);
                        }
                        catch (Exception ex)
                        {
                        }
                        var a = new FrmShowLichSuMuaBanHang(hanghoaid);
                        a.ShowDialog();
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Stores the state before calling the base, then adjusts this form's controls for the two
        /// states it handles.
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
                        // Saving is allowed only when the invoice date is strictly after the last
                        // closing moment. For example, a date equal to the closing moment disables
                        // the button.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Lưu";
                        btnPrint.Enabled = false;
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        txtCongNo.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnPrintPhieu.Enabled = false;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnCreateHangHoaAndReadFromExcelFile.Enabled = true;
                        btnGetDataFromPhieuNhap.Enabled = true;
                        btnTaoPhieuThu.Enabled = false;                        
                        
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    // An existing invoice keeps the same date check. It gets the "Sửa" label,
                    // locks payment days, disables the price and import actions, and enables
                    // printing and receipt creation.
                    case EditState.Modifying:
                        btnSaveLedger.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
                        btnSaveLedger.Text = "&Sửa";
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnCreateHangHoaAndReadFromExcelFile.Enabled = false;
                        btnGetDataFromPhieuNhap.Enabled = false;
                        btnTaoPhieuThu.Enabled = true;
                        break;
                }
                // Applied for every state, including states the switch does not handle.
                txtSoNoMoi.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // Any failure, such as the closing-date lookup, is reported in a message box
                // instead of propagating; settings after the failing step are not applied.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ." + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Applies money display formatting to every totals and debt box and to the numeric grid
        /// columns.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                // Dữ liệu tùy biến
                FrmBase.FormatTextEdit(txtTienHangNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienVatNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienChietKhauNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtCongNo, TextFormatType.Money);
                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(txtSoTienNTPhieu, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoNoCu, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoNoMoi, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTraTruoc, TextFormatType.Money);
            }
            catch (SqlException ex)
            {
                // SQL errors are turned into a CustomException with a readable message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown as is; any other exception is rethrown as a plain
                // Exception with the same message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }


        #endregion
        /// <summary>
        /// Enabled only in the Modifying state and disabled while creating.
        /// </summary>
        protected SimpleButton btnTaoPhieuThu;
        /// <summary>
        /// Detail rows passed to the three-argument constructor; null otherwise.
        /// </summary>
        protected DataTable _DataTableDetailCongCuDatHang;
        /// <summary>
        /// Same document setup as the other constructors, and it also keeps a detail table and an
        /// optional input date.
        /// </summary>
        public FrmEditHoaDonBanHang_KhaiThue_ONline(ChungTu chungTuGoc, DataTable dt, DateTime? ngayInput)
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;

            //Load danh sách các chứng từ phụ thuộc
            _ChungTu.LoadDanhSachChungTuPhuThuoc();

            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(PhieuXuatKho);
                _PhieuXuatKho = PhieuXuatKho;
            }
            else
            {
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
            _DataTableDetailCongCuDatHang = dt;
            // Shifts the supplied date back one minute before storing it, for example 10:00
            // becomes 09:59.
            if (ngayInput != null)
                _NgayInput = ngayInput.Value.AddMinutes(-1);
        }
    }
}
