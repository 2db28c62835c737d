/*
 * Drives the edit screen for a voucher (_ChungTu) built on FrmEditChungTu, paired with one
 * dependent slip of type "PhieuNhapKho" kept in _PhieuNhapKho. The constructor loads the voucher's
 * dependents and either takes the first one or creates and attaches a new slip, so later code can
 * rely on the field being set. SetNumberDisplayFormat applies money formatting to the total boxes
 * and the line grid. ProcessCmdKey maps shortcut keys to item actions. SetEditState records the
 * state in _EditState and enables or locks buttons by that state and by the latest closing point
 * from DanhMucThoiDiemKhoaSo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

using GeneralLibs;
using CustomControls;
using BasicForms;
using CustomSecurity;
using Vouchers;
using Lists;
using QuanLyKho;
using Microsoft.Office.Interop.Excel;
using ListForms;




namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_NoiBo : FrmEditChungTu
    {
        #region Properties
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
        private NumericTextEdit nmrSoNgayThanhToan;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private MultiSearchDropDown cmbTienTe;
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
        private ContextMenuStrip contextMenuStripHangHoa;
        private ToolStripMenuItem danhMụcHàngHóaToolStripMenuItem;
        private ToolStripMenuItem thêmMớiHàngHóaToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromBangKe;
        private ToolStripMenuItem điềnLạiGiáBánLẻTừDanhMụcChoCácHàngTrongHóaĐơnToolStripMenuItem;
        private ToolStripMenuItem sửaThôngTinHàngHóaF11ToolStripMenuItem;
        protected DevExpress.XtraEditors.SimpleButton btnReloadHangHoa;

        /// <summary>
        /// Returns the grid's DataSource only when it is a System.Data.DataTable. Any other source
        /// type, or no source at all, gives null, so callers must check for null before reading
        /// rows.
        /// </summary>
        public System.Data.DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is System.Data.DataTable)
                    return customGridKhoanMuc.DataSource as System.Data.DataTable;
                else return null;
            }
        }
        /// <summary>
        /// Starts as null, but the constructor assigns it in every branch before the form is used.
        /// </summary>
        private ChungTu _PhieuNhapKho = null;
        private DataRow _RowNeedDelete = null;
        /// <summary>
        /// Field initializers run before the constructor body, so the store is looked up once per
        /// form from Config.StoreID. A later change to that setting does not reach an open form.
        /// </summary>
        Store _Store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        /// <summary>
        /// Starts empty for each form instance.
        /// </summary>
        List<Guid> _ListKhoanMucVTHHIDChanged = new List<Guid>();
        private System.ComponentModel.IContainer components = null;
        
        #endregion

        #region Constructor
        /// <summary>
        /// Wraps an existing voucher for editing, or prepares a new one. Either way, afterwards
        /// _PhieuNhapKho holds the linked warehouse slip, or a fresh one if an existing voucher has
        /// no dependents.
        /// </summary>
        public FrmEditHoaDonMuaHang_NoiBo(ChungTu chungTuGoc)
        {
            InitializeComponent();

            _ChungTu = chungTuGoc;
            // Dependents must be loaded before the branch below, because both paths read or add to
            // DanhSachChungTuPhuThuoc.
            _ChungTu.LoadDanhSachChungTuPhuThuoc();

            // An empty ChungTuID marks a voucher that has not been saved yet. It gets a fresh
            // dependent slip of type "PhieuNhapKho", which is added to the list and kept as
            // _PhieuNhapKho.
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu);
                _PhieuNhapKho = chungTu;
            }
            else
            {
                // A saved voucher always uses the first dependent as its slip. When there are
                // none, the user is shown a message and it gets a fresh slip, as a new voucher does.
                if (_ChungTu.DanhSachChungTuPhuThuoc.Count > 0)
                    _PhieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                else
                {
                    MessageBox.Show("Phiếu nhập kho không tìm thấy hàng hóa");
                    _PhieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                    _ChungTu.DanhSachChungTuPhuThuoc.Add(_PhieuNhapKho);
                }

            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Sets money formatting on the rate, total quantity, every total box, the debt box and the
        /// slip amount, then on the numbers in gridViewKhoanMuc.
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
                FrmBase.FormatTextEdit(txtTienChietKhauNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtCongNo, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(txtSoTienNTPhieu, TextFormatType.Money);
            }
            catch (SqlException ex)
            {
                // A database error is rethrown as a CustomException, with its text taken from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception becomes a plain
                // Exception that carries only the original message, with no inner exception.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Alt+H moves focus to the item dropdown, F11 calls TruSoLuongBangPhimTat and F1 calls
        /// CallFormSuaHangHoa. Returning true marks the key as handled, so it does not reach the
        /// focused control. Every other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case (Keys.H | Keys.Alt):
                        cmbMaHang.Focus();
                        return true;
                    case (Keys.F11):
                        TruSoLuongBangPhimTat();
                        return true;
                    case (Keys.F1):
                        CallFormSuaHangHoa();
                        return true;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception e)
            {
                // After an error is shown and logged, false is returned, so the key continues
                // through normal processing.
                FrmExceptionNotifier.ShowAndLog(e);
                return false;
            }
        }

        protected override void SetEditState(EditState editState)
        {
            try
            {
                // _EditState is set before any button logic, so the delete check below compares
                // against the new state.
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.Modifying:
                    case EditState.CreatingNew:
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // The comparison is strict, so a voucher dated exactly at the last closing
                        // point cannot be posted. For example, if the closing point is the end of
                        // a month and the voucher date falls inside that month, both posting and
                        // delete are disabled.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        // Here _EditState is Modifying or CreatingNew, so the second term is
                        // always true. Delete then depends only on the date being after the
                        // closing point.
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = false;

                        btnSaveLedger.ImageIndex = 0;

                        // The date becomes read-only only when the setting differs from
                        // KhongDuocPhep. Otherwise this method leaves its ReadOnly flag as it was.
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            dateNgay.Properties.ReadOnly = true;

                        // The chained assignment makes both the debt box and the partner name box
                        // read-only.
                        txtCongNo.Properties.ReadOnly = txtTenDoiTuong.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        btnTaoVTHH.Enabled = true;
                        btnPrintPhieu.Enabled = false;
                        btnReadFromExcel.Enabled = true;
                        
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            dateNgayPhieu.Properties.ReadOnly = true;
                        break;

                    // A saved voucher is view-only until Edit is pressed. Printing is allowed,
                    // while Excel import and item creation are turned off.
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        // In this case the second term is true, so delete again follows only the
                        // closing-point date.
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = true;

                        btnSaveLedger.ImageIndex = 0;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTaoVTHH.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnReadFromExcel.Enabled = false;
                        break;

                    // The same ledger button becomes "&Bỏ ghi" with image 1, so pressing it
                    // reverses the posting. Edit stays disabled while posted.
                    case EditState.SavedInLedger:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Bỏ ghi";
                        // _EditState equals SavedInLedger here, so this expression is always
                        // false. Delete is never enabled for a posted voucher, whatever its date.
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = true;

                        btnSaveLedger.ImageIndex = 1;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTaoVTHH.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnReadFromExcel.Enabled = false;
                        break;
                }
                // This applies only to stores whose name, upper-cased, contains the fixed marker
                // checked here.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    // The flag can only narrow access: the payment method dropdown stays enabled
                    // only if it was already enabled and the current user holds Edit rights for
                    // this form's Name. The tax rate dropdown then copies that result, even if it
                    // was enabled before.
                    bool flag = cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege((this.Name), CustomSecurity.Right.Edit);
                    cmbPhuongThucThanhToan.Enabled = flag;
                    cmbThueSuat.Enabled = flag;
                }
            }
            catch (Exception Exception)
            {
                // Any failure in this method, including the closing-point lookup, is shown and
                // then swallowed. Buttons set before the failure keep their new values, and the
                // rest keep their old ones.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + Exception.Message);
            }
        }
        #endregion
    }
}
