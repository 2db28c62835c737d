/*
 * This form edits a purchase invoice that also brings goods into stock. It keeps the invoice in
 * _ChungTu and a paired receipt voucher in _PhieuNhapKho, which is always an entry of the
 * invoice's dependent-voucher list. The constructors load that list, then either reuse its first
 * entry or create and append a fresh receipt. Shortcut keys route to helper actions. SetEditState
 * switches buttons and read-only flags by edit state and by the last closing point, and
 * SetNumberDisplayFormat applies the money format to the total fields and the line grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DividerPanel;
using Lists;
using Vouchers;
using CustomSecurity;
using GeneralLibs;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using ReportTemplates;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_Invoice : BasicForms.FrmEditChungTu //hóa đơn có nhập kho nhé
    {
        #region Form's controls
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtMucThueSuat;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        private System.Windows.Forms.Label lblSoTienNT;
        private System.Windows.Forms.Label lblTienVat;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private System.Windows.Forms.Label lblTienHang;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanCo;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label8;
        private CustomControls.MultiSearchDropDown cmbPhuongThucThanhToan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private DevExpress.XtraEditors.TextEdit txtTienTheoGiaBiaNT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.TextEdit txtTienChietKhauNT;
        public CustomControls.MultiSearchDropDown cmbDoiTuong;
        private System.Windows.Forms.Panel panelPhieuNhapKho;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcel;
        private System.Windows.Forms.Label label6;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private DividerPanel.Divider divider5;
        private System.Windows.Forms.Label label11;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        private System.Windows.Forms.Label label15;
        public CustomControls.CustomGrid customGridKhoanMuc;
        public CustomControls.MultiSearchDropDown cmbKho;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolTip toolTip1;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieu;
        private DevExpress.XtraEditors.SimpleButton btnTaoVTHH;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.TextEdit txtCongNo;
        private System.Windows.Forms.Panel pnRight;
        private CustomControls.NumericTextEdit nmrSoNgayThanhToan;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private DevExpress.XtraEditors.TextEdit txtSoChungTuGo;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        internal DevExpress.XtraEditors.TextEdit txtTyGia;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Label lblTyGia;
        private DividerPanel.Divider divider7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHangHoa;
        private System.Windows.Forms.ToolStripMenuItem danhMụcHàngHóaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thêmMớiHàngHóaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem điềnLạiGiáBánLẻTừDanhMụcChoCácHàngTrongHóaĐơnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sửaThôngTinHàngHóaF11ToolStripMenuItem;
        protected DevExpress.XtraEditors.SimpleButton btnReloadHangHoa;
        private DevExpress.XtraEditors.TextEdit txtMST;
        private System.Windows.Forms.Label label22;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Form's declaration
        #region Data source of form
        /// <summary>
        /// Returns the grid's DataSource only when it is a DataTable. An unbound grid or any other
        /// source type gives null, so callers must check for null before reading rows.
        /// </summary>
        public System.Data.DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is System.Data.DataTable)
                    return (System.Data.DataTable)customGridKhoanMuc.DataSource;

                return null;
            }
        }
        #endregion

        #region  Data will use to save
        /// <summary>
        /// Every constructor assigns this to an entry it has just found or appended in
        /// _ChungTu.DanhSachChungTuPhuThuoc. The receipt therefore stays reachable through the
        /// invoice's dependent list as well as through this field.
        /// </summary>
        private Vouchers.ChungTu _PhieuNhapKho = null;//declaration to store phieu nhap kho
        private System.Data.DataRow _RowNeedDelete = null;
        /// <summary>
        /// Resolved once by the field initializer, which runs before any constructor body. It
        /// reflects Config.StoreID at the moment the form is created, not any later change.
        /// </summary>
        private Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);//This Object will define company now which data belong to
        private List<Guid> _ListKhoanMucVTHHIDChanged = new List<Guid>();  //thay đổi list này
        #endregion
        #endregion
        #region HoaDonMuaHang Construction & Destruction
        /// <summary>
        /// Opens an existing invoice or a new one. The dependent list must be loaded first, because
        /// both branches below read it or append to it.
        /// </summary>
        public FrmEditHoaDonMuaHang_Invoice(Vouchers.ChungTu chungTuGoc)
        {
            InitializeComponent();
            this._ChungTu = chungTuGoc;
            _ChungTu.LoadDanhSachChungTuPhuThuoc(); //load những phiếu nhập kho phụ thuộc bằng cách duyệt trong hóa đơn đến những phiếu nhập kho. Vì phiếu nhập kho chỉ phụ thuộc vào hoa don chứ không phụ thuojc ngược lại.
            // An empty ChungTuID marks an invoice that has never been saved, so it cannot have a
            // stored receipt yet.
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                // The receipt type is looked up by the code "PhieuNhapKho". The explicit Add
                // places the new voucher in the invoice's dependent list, and _PhieuNhapKho then
                // points at that same object.
                Vouchers.ChungTu phieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                this._ChungTu.DanhSachChungTuPhuThuoc.Add(phieuNhapKho);
                _PhieuNhapKho = phieuNhapKho;
            }
            else
            {
                // For a saved invoice, the first dependent voucher is taken as the receipt. If
                // there is none, the user sees a message and it gets a fresh receipt, as a new invoice does.
                if (_ChungTu.DanhSachChungTuPhuThuoc.Count > 0)
                    _PhieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                else
                {
                    // MessageBox.Show is modal, so construction pauses until the user dismisses
                    // the notice. Only then is the replacement receipt created.
                    System.Windows.Forms.MessageBox.Show("Phiếu nhập kho không tìm thấy hàng hóa");
                    _PhieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                    this._ChungTu.DanhSachChungTuPhuThuoc.Add(_PhieuNhapKho);
                }
            }
        }

        /// <summary>
        /// Builds a new invoice from an existing one and sets _IsCopy. Dependents are loaded for
        /// both the source and the new voucher. The receipt is never reused from either one: a
        /// fresh receipt is always created and appended, so a copy never shares a receipt with its
        /// source.
        /// </summary>
        public FrmEditHoaDonMuaHang_Invoice(Vouchers.ChungTu chungTuGocCopy, Vouchers.ChungTu chungTuNew)
        {
            InitializeComponent();
            this._IsCopy = true;

            this._ChungTuGocCopy = chungTuGocCopy;
            this._ChungTuGocCopy.LoadDanhSachChungTuPhuThuoc();

            this._ChungTu = chungTuNew;
            this._ChungTu.LoadDanhSachChungTuPhuThuoc(); //load những phiếu nhập kho phụ thuộc bằng cách duyệt trong hóa đơn đến những phiếu nhập kho. Vì phiếu nhập kho chỉ phụ thuộc vào hoa don chứ không phụ thuojc ngược lại.
            Vouchers.ChungTu phieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
            this._ChungTu.DanhSachChungTuPhuThuoc.Add(phieuNhapKho);
            _PhieuNhapKho = phieuNhapKho;
        }

        #endregion

        #region Support functions
        #region Xử lý kích phím tắt, other
        /// <summary>
        /// keyData carries every modifier that is held down, so each case matches only that exact
        /// combination; for example, Alt+Shift+H does not match the Alt+H case. Returning true
        /// consumes the key, so neither the base form nor the focused control handles it again. Any
        /// other key falls through to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // Alt+H moves focus to the item lookup so the next line can be entered without
                    // the mouse.
                    case Keys.H | Keys.Alt:
                        cmbMaHang.Focus();
                        return true;
                    case Keys.F11:
                        this.TruSoLuongBangPhimTat();
                        return true;
                    case Keys.F1: //sửa thông tin hàng hóa;
                        this.CallFormSuaHangHoa();
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // A failure inside a shortcut action is shown and logged here. Returning false
                // then reports the key as unhandled.
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }




        #endregion

        #region Xử lý Edit state
        /// <summary>
        /// _EditState is assigned before base.SetEditState runs, so the base logic and every check
        /// below see the new state. Each button is then set state by state. Because _EditState
        /// already equals editState, the delete condition makes Delete disabled in SavedInLedger
        /// and reduces to the closing-date test in the other states.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew: //dang them
                    case EditState.Modifying: //dang sua
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // The comparison is strict, so a date exactly at the last closing point
                        // still locks posting and deletion. For example, with the closing point at
                        // the end of one month, an invoice inside that month gets both buttons
                        // disabled, and one dated in the next month gets them enabled.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // This only ever sets the date fields to read-only. Nothing in this method
                        // clears the flag, so once set it stays set unless other code resets it.
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                        {
                            dateNgay.Properties.ReadOnly = true;
                        }
                        // The debt and party-name boxes stay read-only even while editing. This
                        // method never makes them editable.
                        txtCongNo.Properties.ReadOnly = txtTenDoiTuong.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        btnTaoVTHH.Enabled = true;
                        btnPrintPhieu.Enabled = false;
                        // Excel import and creating new items are offered only while the invoice
                        // is being created or modified. The Saved and SavedInLedger states turn
                        // both off.
                        btnReadFromExcel.Enabled = true;
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                        {
                            dateNgayPhieu.Properties.ReadOnly = true;
                        }
                        break;
                    case EditState.Saved: //binh thuong
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTaoVTHH.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnReadFromExcel.Enabled = false;
                        break;
                    case EditState.SavedInLedger: //ghi sổ
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        // The same button both posts and un-posts. Its caption and image index
                        // switch to the un-post form here, and the & before the first letter sets
                        // its Alt mnemonic.
                        btnSaveLedger.Text = "&Bỏ ghi";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTaoVTHH.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnReadFromExcel.Enabled = false;
                        break;
                }
                // The store check ignores case, because the name is upper-cased before Contains,
                // and it matches any store whose name contains that text.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))  //muahang chỉ cho nếu dưới quyền
                {
                    // The combo stays enabled only if it was already enabled after the state
                    // switch and the current user has the Edit right on this form's Name. The
                    // tax-rate combo then takes the same flag, whatever its own earlier state was.
                    bool quyenThayDoiPhuongThucThanhToan = cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);

                    cmbPhuongThucThanhToan.Enabled = quyenThayDoiPhuongThucThanhToan;
                    cmbThueSuat.Enabled = quyenThayDoiPhuongThucThanhToan;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the closing-point lookup or from the privilege check is shown
                // and swallowed. Controls set before the failure keep their new values, so the
                // state may be only partly applied.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }
        #endregion

        #region Xử định dạng số
        /// <summary>
        /// Applies the money format to the header totals, the receipt amount and the line grid. The
        /// total-quantity box uses the money format too, so it is shown with the same numeric
        /// pattern.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEdit(txtTyGia, TextFormatType.Money);
                FormatTextEdit(txtTienHangNT, TextFormatType.Money);
                FormatTextEdit(txtTienVatNT, TextFormatType.Money);
                FormatTextEdit(txtSoTienNT, TextFormatType.Money);
                FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FormatTextEdit(txtTienChietKhauNT, TextFormatType.Money);
                FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FormatTextEdit(txtCongNo, TextFormatType.Money);
                FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                // The grid view is formatted separately from the text boxes, because its numeric
                // columns take their formats through FormatNumberInGridView.
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FormatTextEdit(txtSoTienNTPhieu, TextFormatType.Money);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A SqlException is turned into a CustomException that carries the readable
                // message GetSqlExceptionMessage gives for it.
                throw new CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is thrown again as it is. Any other exception is rewrapped as
                // a plain Exception carrying only its message, so callers see only these two
                // types.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion

        #endregion
    }
}
