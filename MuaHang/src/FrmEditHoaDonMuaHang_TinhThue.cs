/*
 * A partial edit form on top of FrmEditChungTu that pairs the invoice in base._ChungTu with one
 * dependent voucher held in _PhieuNhapKho. The constructor loads the invoice's dependent vouchers
 * and either reuses the first one or creates and attaches a new one, so the field and the
 * invoice's list share that object. ProcessCmdKey maps Alt+H, F11, F1 and F2 to form actions and
 * passes every other key to the base form. SetEditState switches buttons and read-only flags
 * between the editing and saved states, allowing saves only after the last book-closing point.
 * SetNumberDisplayFormat applies money formatting to the totals boxes and the grid.
 */
namespace MuaHang
{
    using BasicForms;
    using CustomControls;
    using CustomSecurity;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DividerPanel;
    using GeneralLibs;
    using Lists;
    using ReportTemplates;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Vouchers;

    public partial class FrmEditHoaDonMuaHang_TinhThue : FrmEditChungTu
    {
        protected TableLayoutPanel tblPnlGeneral;
        private Panel pnlLeft;
        private Label label4;
        private TextEdit txtMucThueSuat;
        private TextEdit txtTenDoiTuong;
        private Divider divider1;
        private Label label10;
        private Label label3;
        private Label label20;
        private Divider divider3;
        private Divider divider6;
        private Panel pnRight;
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
        private Divider divider4;
        private Divider divider2;
        private Label lblTyGia;
        private Divider divider7;
        private Label lblSoTienNT;
        private Label lblTienVat;
        private TextEdit txtSoTienNT;
        private TextEdit txtTienHangNT;
        private Label lblTienHang;
        private TextEdit txtTienVatNT;
        private MultiSearchDropDown cmbTaiKhoanCo;
        private MultiSearchDropDown cmbTienTe;
        private MultiSearchDropDown cmbTaiKhoanVat;
        private Label label8;
        private MultiSearchDropDown cmbPhuongThucThanhToan;
        private Label label12;
        private Label label2;
        public MultiSearchDropDown cmbThueSuat;
        private Label label14;
        private TextEdit txtTongSoLuong;
        private TextEdit txtTienTheoGiaBiaNT;
        private Label label16;
        private Label label13;
        private TextEdit txtTienChietKhauNT;
        public MultiSearchDropDown cmbDoiTuong;
        private Panel panelPhieuNhapKho;
        private LabelControl lblThongTinTonKho;
        private SimpleButton btnReadFromExcel;
        private Label label6;
        private MultiSearchDropDown cmbMaHang;
        public MultiSearchDropDown cmbTaiKhoanKho;
        private Divider divider5;
        private Label label11;
        public TextEdit txtSoTienNTPhieu;
        private Label label15;
        public CustomGrid customGridKhoanMuc;
        public MultiSearchDropDown cmbKho;
        internal TextEdit txtSoPhieu;
        internal DateEdit dateNgayPhieu;
        private Label label18;
        private Label label19;
        private Label label21;
        private ToolTip toolTip1;
        protected SimpleButton btnPrintPhieu;
        private TextEdit txtCongNo;
        private Label label28;
        private CustomControls.NumericTextEdit nmrSoNgayThanhToan;
        private Label label26;
        private Label label27;
        private SimpleButton btnTaoVTHH;
        private TextEdit txtMST;
        private Label label22;
        protected SimpleButton btnTaoPhieuChi;

        /// <summary>
        /// Set in the constructor to an entry of the invoice's DanhSachChungTuPhuThuoc, so changes
        /// made through this field are seen through the invoice's list.
        /// </summary>
        private ChungTu _PhieuNhapKho;
        private DataRow _RowNeedDelete;
        /// <summary>
        /// Looked up once, at construction, from Config.StoreID.
        /// </summary>
        private Store _Store;
        private IContainer components;

        /// <summary>
        /// Returns the grid's DataSource only when it is a DataTable. Any other binding, or none,
        /// gives null, so callers must check before use.
        /// </summary>
        public DataTable _GridDataSouce
        {
            get
            {
                if (this.customGridKhoanMuc.DataSource is DataTable)
                {
                    return (DataTable)this.customGridKhoanMuc.DataSource;
                }
                return null;
            }
        }

        public FrmEditHoaDonMuaHang_TinhThue(ChungTu chungTuGoc)
        {
            this._PhieuNhapKho = null;
            this._RowNeedDelete = null;
            this._Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            this.components = null;
            this.InitializeComponent();
            base._ChungTu = chungTuGoc;
            // The dependent list is loaded before the count test below, because that test decides
            // whether to reuse an existing voucher or create a new one.
            base._ChungTu.LoadDanhSachChungTuPhuThuoc();
            // An empty ChungTuID marks an unsaved invoice. It, and a saved invoice left without
            // dependents, gets a new dependent voucher, added to the invoice's list and kept in
            // _PhieuNhapKho, so both point to the same object.
            if (chungTuGoc.ChungTuID == Guid.Empty || base._ChungTu.DanhSachChungTuPhuThuoc.Count == 0)
            {
                ChungTu item = base._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                base._ChungTu.DanhSachChungTuPhuThuoc.Add(item);
                this._PhieuNhapKho = item;
            }
            else
            {
                // An existing invoice takes its first dependent voucher as the stock voucher.
                this._PhieuNhapKho = base._ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }

        /// <summary>
        /// Returning true consumes the key. Keys not listed fall through to the base form. Any
        /// exception is shown and logged, and false is returned so the key is not treated as
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Guid empty;
            try
            {
                switch (keyData)
                {
                    // Alt+H moves focus to the cmbMaHang picker.
                    case (Keys.H | Keys.Alt):
                        this.cmbMaHang.Focus();
                        return true;

                    case Keys.F11:
                        this.TruSoLuongBangPhimTat();
                        return true;

                    case Keys.F1:
                        // Users holding either of these two roles get F1 consumed with no dialog.
                        // All other users see the history dialog.
                        if (User.CurUser.RoleList.ContainsKey("Kế toán") || User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
                        {
                            return true;
                        }
                        empty = Guid.Empty;
                        // The cast fails when there is no focused row or the cell holds DBNull.
                        // The empty catch then leaves the value at Guid.Empty, and the dialog
                        // still opens with that value.
                        try
                        {
                            empty = (Guid)this.customGridKhoanMuc.gridViewKhoanMuc.GetFocusedRowCellValue("VatTuHangHoa1ID");
                        }
                        catch (Exception)
                        {
                        }
                        new FrmShowLichSuMuaBanHang(empty).ShowDialog();
                        return true;

                    case Keys.F2:
                        this.CallFormSuaHangHoa();
                        return true;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception exception2)
            {
                FrmExceptionNotifier.ShowAndLog(exception2);
                return false;
            }
        }

        /// <summary>
        /// The state is stored before the base call, and the buttons are then adjusted for it. Only
        /// CreatingNew, Modifying and Saved are handled here. Other states keep whatever the base
        /// form set. An error, such as a failure reading the book-closing date, is reported in a
        /// message box and not rethrown.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                this._EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Save is enabled only when the invoice date is strictly later than the
                        // last closing point. An invoice dated exactly at that moment, or earlier,
                        // cannot be saved.
                        this.btnSaveLedger.Enabled = this.dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        this.btnSaveLedger.Text = "&Lưu";
                        this.btnPrint.Enabled = false;
                        this.btnSaveLedger.ImageIndex = 0;
                        // Nothing in this method sets this flag back to false, so the date stays
                        // read-only whenever the setting forbids changes.
                        if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                        {
                            this.dateNgay.Properties.ReadOnly = true;
                        }
                        // Both boxes are read-only while editing, and their values are not typed
                        // in here. The payment-days box, by contrast, is editable.
                        this.txtCongNo.Properties.ReadOnly = this.txtTenDoiTuong.Properties.ReadOnly = true;
                        this.nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        this.btnPrintPhieu.Enabled = false;
                        this.btnReadFromExcel.Enabled = true;
                        if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                        {
                            this.dateNgayPhieu.Properties.ReadOnly = true;
                        }
                        // The create button depends on the user holding the ADD right for this
                        // form's Name.
                        this.btnTaoVTHH.Enabled = User.CurUser.CheckPrivilege(base.Name, CustomSecurity.Right.ADD);
                        // Disabled while editing and enabled once the form reaches the Saved
                        // state.
                        this.btnTaoPhieuChi.Enabled = false;
                        return;

                    case EditState.Saved:
                        // The same closing-date check applies in the saved state, where the button
                        // is relabelled to start modifying.
                        this.btnSaveLedger.Enabled = this.dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        this.btnSaveLedger.Text = "&Sửa";
                        this.btnPrint.Enabled = true;
                        this.btnSaveLedger.ImageIndex = 1;
                        // Printing and the dependent-voucher print button become available only
                        // after saving. Excel import and item creation are turned off.
                        this.btnPrintPhieu.Enabled = true;
                        this.btnReadFromExcel.Enabled = false;
                        this.btnTaoVTHH.Enabled = false;
                        this.btnTaoPhieuChi.Enabled = true;
                        return;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + exception.Message);
            }
        }

        /// <summary>
        /// Errors are translated before they propagate. A SqlException becomes a CustomException
        /// carrying the text from GetSqlExceptionMessage. A CustomException is rethrown as it is.
        /// Anything else is rethrown as a plain Exception holding only the message.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(this.txtTyGia, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTienHangNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTienVatNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtSoTienNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTongSoLuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTienChietKhauNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtCongNo, TextFormatType.Money);
                // The grid view gets its number formats in a single call rather than column by
                // column.
                FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(this.txtSoTienNTPhieu, TextFormatType.Money);
            }
            catch (SqlException exception)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exception));
            }
            catch (Exception exception2)
            {
                if (exception2 is CustomException)
                {
                    throw exception2;
                }
                throw new Exception(exception2.Message);
            }
        }
    }
}
