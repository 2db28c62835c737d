/*
 * Edits a voucher (_ChungTu) together with one dependent voucher (_PhieuXuatKho). The constructors
 * either create that dependent for an unsaved voucher or take it from a saved one. Load fills the
 * lookup dropdowns and binds the line grid to the dependent voucher's KhoanMuc table. It then
 * copies either saved values or defaults into the stock fields and the header fields, and picks
 * the edit state from whether ChungTuID is Guid.Empty. SetEditState uses that state and the last
 * lock time to switch buttons and date editing. _ChungTu and _PhieuXuatKho are shared by all of
 * these, so the constructor must set them up before Load reads them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Lists;
using Vouchers;
using BasicForms;
using CustomControls;
using GeneralLibs;
using KhuyenMai;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHangClinic : FrmEditChungTu
    {
        /// <summary>
        /// These are designer-created controls. Load fills the ones used here from generic slots of
        /// _ChungTu or _PhieuXuatKho, and SetNumberDisplayFormat gives the total editors the Money
        /// format.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private Label label6;
        private Label label11;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;
        private Label label13;
        private DevExpress.XtraEditors.TextEdit txtTienChietKhauNT;
        private Label label15;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private DevExpress.XtraEditors.CheckEdit chkTinhThueTruocChietKhau;
        private DevExpress.XtraEditors.PanelControl pnBottom;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private DevExpress.XtraEditors.TextEdit txtTienTheoGiaBiaNT;
        private System.Windows.Forms.Label label16;
        protected TableLayoutPanel tblPnlGeneral;
        private Panel pnRight;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private DevExpress.XtraEditors.TextEdit txtSoChungTuGo;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        internal DevExpress.XtraEditors.TextEdit txtTyGia;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private Label label5;
        private Label label1;
        private Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private Label lblTyGia;
        private DividerPanel.Divider divider7;
        private System.Windows.Forms.Panel panelDetail;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.SimpleButton btnTinhGiaXuatKho;
        private DividerPanel.Divider divider5;
        /// <summary>
        /// These public and internal controls can be reached from outside this class. The warehouse
        /// dropdown and the two account dropdowns show Kho1ID, TaiKhoan1ID and TaiKhoan2ID of
        /// _PhieuXuatKho.
        /// </summary>
        public CustomControls.MultiSearchDropDown cmbTaiKhoanGiaVon;
        private Label label19;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private System.Windows.Forms.Label label21;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        public CustomControls.MultiSearchDropDown cmbKho;
        public CustomControls.CustomGrid customGridKhoanMuc;
        private System.Windows.Forms.Label label22;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Load sets this timer's interval to one second and does nothing else with it.
        /// </summary>
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieu;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromPhieuNhap;
        private Panel pnlLeft;
        private CustomControls.MultiSearchDropDown cmbBenhNhan;
        private System.Windows.Forms.Label label20;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label8;
        private CustomControls.MultiSearchDropDown cmbPhuongThucThanhToan;
        private System.Windows.Forms.Label label12;
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNo;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtMucThueSuat;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        public CustomControls.MultiSearchDropDown cmbDichVu;
        public System.Windows.Forms.Label label10;
        private CustomControls.MultiSearchDropDown cmbSoPhieuKetQuaDichVu;
        private System.Windows.Forms.Label label18;
        #region Biến cục bộ
        /// <summary>
        /// Returns the grid's bound table, or null when the grid's DataSource is not a DataTable,
        /// so callers must check for null. After Load it is the KhoanMuc table of _PhieuXuatKho.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)
                    return (this.customGridKhoanMuc.DataSource as System.Data.DataTable);
                else
                    return null;
            }
        }
        /// <summary>
        /// Holds the dependent voucher whose lines fill the grid. Both constructors set it, either
        /// to a newly created dependent of the catalog type with code PhieuXuatKho or to the first
        /// existing dependent.
        /// </summary>
        private ChungTu _PhieuXuatKho = null;
        private DataRow _RowNeedDelete = null;
        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        /// <summary>
        /// These two are set only by the clinic constructor, and only for a new voucher. Load then
        /// puts the text in txtLyDo and selects the ticket in cmbSoPhieuKetQuaDichVu. A non-null
        /// ticket also makes the ticket-list query get true.
        /// </summary>
        private string _LyDo_Clinic = null;
        private PhieuCanLamSang _PhieuCanLamSang_Clinic = null;
        #endregion        
        #region Khởi tạo và hủy
        /// <summary>
        /// Takes over the passed voucher. A ChungTuID of Guid.Empty marks an unsaved voucher, which
        /// gets a new dependent added to its list. A saved voucher is expected to hold its stock
        /// voucher at index 0 of its dependents.
        /// </summary>
        public FrmEditHoaDonBanHangClinic(ChungTu chungTuGoc): base()
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;
            // Dependents must be loaded before either branch reads the list or adds to it.
            _ChungTu.LoadDanhSachChungTuPhuThuoc();
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu);
                _PhieuXuatKho = chungTu;
            }
            else
            {
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }

        /// <summary>
        /// Does the same setup as the other constructor and also keeps the clinic ticket and the
        /// reason text, but only for a new voucher. For a saved voucher both stay null, so Load
        /// neither preselects a ticket nor replaces the saved reason.
        /// </summary>
        public FrmEditHoaDonBanHangClinic(ChungTu chungTuGoc, PhieuCanLamSang phieuCanLamSang_clinic, string lyDo_clinic) : base()
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;
            _ChungTu.LoadDanhSachChungTuPhuThuoc();
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu);
                _PhieuXuatKho = chungTu;
                _PhieuCanLamSang_Clinic = phieuCanLamSang_clinic;
                _LyDo_Clinic = lyDo_clinic;
            }
            else
            {
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }
       
        #endregion 
        #region Xử lý phím tắt của chu
        /// <summary>
        /// Returns true for Alt+H and F11, which swallows them so the base form never handles them.
        /// Every other key goes to the base. On a failure the error is shown and logged, and false
        /// reports the key as unhandled.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H:                        
                        return true;
                    case System.Windows.Forms.Keys.F11:
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
                return false;
            }
        }
        #endregion
        #region Xử lý thay đổi trạng thái sửa và ghi số liệu
        /// <summary>
        /// Records the state in _EditState before the base runs, then adjusts this form's buttons.
        /// The lock-time lookup runs inside the try. If it throws, a message box appears and the
        /// remaining changes in this method are skipped, including the patient read-only flag.
        /// </summary>
        protected override void SetEditState(GeneralLibs.EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    //Trạng thái thêm mới
                    case GeneralLibs.EditState.CreatingNew:
                    // New and modified vouchers share this branch. Saving is enabled only when the
                    // form date is strictly later than the last lock time, so a date equal to the
                    // lock time leaves the button disabled. Because this reads dateNgay, the date
                    // must be set before this method is called.
                    case GeneralLibs.EditState.Modifying:
                        btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        // The ampersand makes L the mnemonic key. The Saved branch switches the
                        // same button's caption to &Sửa.
                        btnSaveLedger.Text = "&Lưu";
                        btnPrint.Enabled = false;
                        // A nonzero DuocPhepSuaNgayHoaDon setting makes the date editor read-only.
                        // When the setting is zero, this code leaves the editor's ReadOnly flag as
                        // it was.
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != 0)
                            dateNgay.Properties.ReadOnly = true;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnPrintPhieu.Enabled = false;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnGetDataFromPhieuNhap.Enabled = true;
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != 0)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    //Trạng thái View
                    case GeneralLibs.EditState.Saved:
                        btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Sửa";
                        btnPrint.Enabled = true;
                        this.btnSaveLedger.ImageIndex = 1;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnGetDataFromPhieuNhap.Enabled = false;
                        break;
                    default:
                        break;
                }
                // This runs after every branch, including the default one, so the patient popup is
                // left read-only in every state.
                cmbBenhNhan.popupList.Properties.ReadOnly = true;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + exc.Message);
            }
        }
        #endregion
        #region Set định dạng hiển thị số

        /// <summary>
        /// Gives the Money display format to the exchange rate, the header totals, the quantity
        /// total and the stock amount, and applies the number format to the grid view.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTyGia, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienHangNT, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienVatNT, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienChietKhauNT, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienNT, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongSoLuong, BasicForms.TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, BasicForms.TextFormatType.Money);

                //Datagrid
                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(txtSoTienNTPhieu, BasicForms.TextFormatType.Money);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // SQL errors become a CustomException whose message is built from the
                // SqlException. A CustomException is rethrown, and any other error is replaced by
                // a plain Exception that carries only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        #endregion
        #region Sự kiện form
        /// <summary>
        /// Runs two separate try blocks, so a failure while binding the stock voucher and the grid
        /// is logged without stopping the header setup. The first block sets the date and then
        /// calls SetEditState. The second block later overwrites the date but does not call
        /// SetEditState again.
        /// </summary>
        private void FrmEditHoaDonBanHangClinic_Load(object sender, EventArgs e)
        {
            // In design mode the handler returns before any catalog is queried.
            if (this.DesignMode) return;
            timerKhuyenMai.Interval = 1000;
            try
            {
                //Đưa dữ liệu vào comboboxs
                // --- Nhóm dịch vụ, dịch vụ
                NhomDichVu nhom = DanhMucNhomDichVu.Instance.GetByProperty("Ma", "KHAMBENH");
                // Services in the group whose code is KHAMBENH are left out with a row filter. For
                // a group ID g the filter reads NhomDichVuID <> 'g'. If no such group exists, the
                // whole service list is shown.
                if (nhom != null)
                {
                    string filterNhomDichVu = string.Format("NhomDichVuID <> '{0}'", nhom.ID);
                    cmbDichVu.DataSource = DanhMucDichVu.Instance.Filter(filterNhomDichVu).DataView;
                }
                else
                {
                    cmbDichVu.DataSource = DanhMucDichVu.Instance.DataView;
                }
                //Phần combobox dịch vụ
                cmbDichVu.PopupWidth = 550;
                cmbDichVu.DisplayColumn = "Ten";
                cmbDichVu.ValueColumn = "ID";
                cmbDichVu.AddVisibleColumn("Ma", "Mã", 80, 1);
                cmbDichVu.AddVisibleColumn("Ten", "Tên", 200, 2);
                cmbDichVu.AddVisibleColumn("GiaDichVu", "Giá DV", 80, 3);
                cmbDichVu.AddVisibleColumn("GiaBHYT", "Giá BHYT", 80, 4);
                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // Both stock-voucher account dropdowns list accounts of type TaiKhoanCapThapNhat,
                // display SoHieu and store ID.
                DataView dvTaiKhoanGiaVon = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanGiaVon.DataSource = dvTaiKhoanGiaVon;
                cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
                cmbTaiKhoanGiaVon.ValueColumn = "ID";
                cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");

                DataView dvTaiKhoanKho = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanKho.DataSource = dvTaiKhoanKho;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");


                /* Hiển thị dữ liệu chứng từ */

                //1.Phiếu khi sửa
                if (_PhieuXuatKho != null && _PhieuXuatKho.ChungTuID !=  Guid.Empty)
                {
                    // A saved stock voucher supplies the warehouse, amount, both accounts, number
                    // and date. TaiKhoan1ID goes to cmbTaiKhoanGiaVon and TaiKhoan2ID goes to
                    // cmbTaiKhoanKho. The date is cut to midnight by .Date.
                    cmbKho.EditValue = _PhieuXuatKho.Kho1ID;
                    this.txtSoTienNTPhieu.EditValue = _PhieuXuatKho.SoTienNT;
                    this.cmbTaiKhoanGiaVon.EditValue = _PhieuXuatKho.TaiKhoan1ID;
                    this.cmbTaiKhoanKho.EditValue = _PhieuXuatKho.TaiKhoan2ID;
                    txtSoPhieu.Text = _PhieuXuatKho.So;
                    this.dateNgay.DateTime = _PhieuXuatKho.Ngay.Date;
                }
                else //Khởi tạo mới ChungTu
                {
                    // For a new voucher the date comes from _ChungTu. The warehouse comes from
                    // local settings unless that value is Guid.Empty, in which case the header
                    // block below picks a fallback. Both accounts come from the default-account
                    // configuration by their BanLe keys.
                    this.dateNgay.DateTime = _ChungTu.Ngay.Date;
                    Guid currentkho = LocalSettings.HeThong.KhoID;
                    if (LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    this.txtSoTienNTPhieu.EditValue = decimal.Zero;
                    this.cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    this.cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                }
                //Set Khoản mục

                _PhieuXuatKho.LoadKhoanMuc();

                //Đưa data vào khoản mục
                customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                // Columns are formatted from the interface configuration filtered by the header
                // voucher's LoaiChungTuID. The three table events are subscribed after binding, so
                // column edits, row changes and deletions made in the grid reach their handlers.
                customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(DataTable_RowChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(DataTable_RowDeleted);

                //Thêm Data của view vào slkItem
                DataForGrid dataForGrid = null;
                // Each account column from TaiKhoan1ID to TaiKhoan5ID gets its own lookup
                // descriptor keyed by the column name. Each one lists TaiKhoanCapThapNhat
                // accounts, displays SoHieu and stores ID.
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                dataForGrid = new DataForGrid(); // Ở clinic thì không dùng Bộ phận
                dataForGrid = new DataForGrid();
                // Sets the grid's lookup popup to 550 wide and 200 high.
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 550;
                dataForGrid = new DataForGrid();
                // The VatTuHangHoa1ID column looks up only the goods returned by
                // GetDanhMucHangHoaDangSuDung, displays Ten and stores ID.
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 35, 4, false);
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                
                //Set định dạng hiển thị số
                SetNumberDisplayFormat();
                // Totals are filled after formatting. The edit state then follows the saved flag:
                // a non-empty ChungTuID gives Saved, and an empty one gives CreatingNew.
                FillTongCong();
                //Nếu là thêm mới thì khởi tạo trạng thái là thêm mới. Ngược lại là chế độ sửa
                if (_ChungTu.ChungTuID != Guid.Empty)
                    SetEditState(GeneralLibs.EditState.Saved);
                else
                    SetEditState(GeneralLibs.EditState.CreatingNew);
                // The service dropdown is restored from Clinic_DichVuID only for a saved stock
                // voucher. For a new voucher opened with a clinic ticket, the registration ticket
                // is looked up by PhieuDangKiID, but no control is set from it here.
                if (_PhieuXuatKho != null && _PhieuXuatKho.ChungTuID != Guid.Empty)
                {
                    cmbDichVu.EditValue = _PhieuXuatKho.Clinic_DichVuID;
                }
                else
                {
                    if (_PhieuCanLamSang_Clinic != null)
                    {
                        var phieuDangKi = DanhMucPhieu.GetByID(_PhieuCanLamSang_Clinic.PhieuDangKiID);
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors in this first block are shown and logged, and execution still goes on to
                // the header setup below.
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            /*================================================== XỬ LÝ HOÁ ĐƠN =============================================================*/
            try
            {
                // When the out flag comes back true, the rest of Load is skipped, including the
                // ResolveConflictSoChungTu subscription at the end.
                bool allowProcess = false;
                PreventOpenMultiSameChungTuConcurrency(out allowProcess);
                if (allowProcess) return;

                cmbBenhNhan.Focus();
                //Đưa data vào combobox
                try
                {
                    cmbBenhNhan.DataSource = DanhMucBenhNhan.GetAll().DataView;
                    cmbBenhNhan.DisplayColumn = "Ten";
                    cmbBenhNhan.ValueColumn = "ID";
                    cmbBenhNhan.PopupWidth = 500;
                    cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110, 1);
                    cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 130, 2);
                    cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 3);
                    cmbBenhNhan.AddVisibleColumn("SoCMND", "Số CMND", 150, 4);

                    // Phiếu chẩn đoán hình ảnh
                    bool IsBacSi = false;
                    // The ticket-list query gets true only when the form was opened with a clinic
                    // ticket. That happens only for a new voucher created through the clinic
                    // constructor.
                    if (_PhieuCanLamSang_Clinic != null)
                        IsBacSi = true;
                    cmbSoPhieuKetQuaDichVu.DataSource = DanhMucPhieuCanLamSang.Instance.GetChuaXuatVatTu(IsBacSi).DataView;
                    cmbSoPhieuKetQuaDichVu.DisplayColumn = "Ma";
                    cmbSoPhieuKetQuaDichVu.ValueColumn = "ID";
                    cmbSoPhieuKetQuaDichVu.AddVisibleColumn("Ma", "Mã", 200, 1);
                    cmbSoPhieuKetQuaDichVu.AddVisibleColumn("Ngay", "Ngay", 320, 2);

                    cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
                    cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                    cmbPhuongThucThanhToan.ValueColumn = "ID";
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                    DataView dvTaiKhoanNo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanNo.DataSource = dvTaiKhoanNo;
                    cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                    cmbTaiKhoanNo.ValueColumn = "ID";
                    cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

                    DataView dvTaiKhoanVat = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanVat.DataSource = dvTaiKhoanVat;
                    cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                    cmbTaiKhoanVat.ValueColumn = "ID";
                    cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                    DataView dvTienTe = DanhMucTienTe.GetAll().DataView;
                    cmbTienTe.DataSource = dvTienTe;
                    cmbTienTe.DisplayColumn = "Ma";
                    cmbTienTe.ValueColumn = "ID";
                    cmbTienTe.AddVisibleColumn("Ma", "Mã");
                    cmbTienTe.AddVisibleColumn("Ten", "Tên");

                    DataView dvThueSuat = DanhMucThueSuat.GetAll().DataView;
                    cmbThueSuat.DataSource = dvThueSuat;
                    cmbThueSuat.DisplayColumn = "Ma";
                    cmbThueSuat.ValueColumn = "ID";
                    cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                    cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                    // The header voucher's lines are loaded here, while the grid stays bound to
                    // the stock voucher's lines.
                    _ChungTu.LoadKhoanMuc();
                    //1.Phiếu khi sửa
                    if (_ChungTu.ChungTuID != Guid.Empty)
                    {
                        // The saved voucher's generic slots fill the controls: Value1 goes to
                        // txtTienHangNT, Value8 to txtTienChietKhauNT, Value5 to txtTienVatNT,
                        // Value13 to txtTienTheoGiaBiaNT and Value11 to txtTongSoLuong. TrueFalse1
                        // sets the chkTinhThueTruocChietKhau box, Text1 fills txtSoChungTuGo, and
                        // Clinic_PhieuCanLamSangID selects the ticket. This date replaces the one
                        // taken from the stock voucher above.
                        dateNgay.DateTime = _ChungTu.Ngay.Date;
                        cmbTienTe.EditValue = _ChungTu.TienTeID;
                        cmbTaiKhoanNo.EditValue = _ChungTu.TaiKhoan1ID;
                        cmbTaiKhoanVat.EditValue = _ChungTu.TaiKhoan2ID;
                        cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                        cmbSoPhieuKetQuaDichVu.EditValue = _ChungTu.Clinic_PhieuCanLamSangID;
                        txtSo.Text = _ChungTu.So;
                        txtSoChungTuGo.Text = _ChungTu.Text1;
                        txtLyDo.Text = _ChungTu.DienGiai;
                        this.txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                        this.txtTienHangNT.EditValue = _ChungTu.Value1;
                        this.txtTienChietKhauNT.EditValue = _ChungTu.Value8;
                        this.txtTienVatNT.EditValue = _ChungTu.Value5;
                        this.txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                        this.txtTienTheoGiaBiaNT.EditValue = _ChungTu.Value13;
                        this.txtTongSoLuong.EditValue = _ChungTu.Value11;
                        chkTinhThueTruocChietKhau.Checked = _ChungTu.TrueFalse1;
                    }
                    else//2. Khi tạo mới
                    {
                        // A new voucher gets these defaults: the clinic ticket if one was given,
                        // the reason from the constructor, the accounting currency, a generated
                        // number, the system date-time and the VatDauRa account. Every total
                        // starts at zero.
                        if (_PhieuCanLamSang_Clinic != null)
                            cmbSoPhieuKetQuaDichVu.EditValue = _PhieuCanLamSang_Clinic.ID;
                        this.txtLyDo.Text = _LyDo_Clinic;
                        cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                        // A null warehouse becomes Guid.Empty so the Guid cast on the next line
                        // does not fail.
                        if (cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                        Kho khotoday = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                        // This replaces the date taken from _ChungTu in the first block.
                        // SetEditState has already run, so the save button's lock-time check
                        // reflects the earlier date.
                        dateNgay.DateTime = CommonLib.GetSystemDateTime();
                        cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                        this.txtTienHangNT.EditValue = decimal.Zero;
                        this.txtTienChietKhauNT.EditValue = decimal.Zero;
                        this.txtTienVatNT.EditValue = decimal.Zero;
                        this.txtSoTienNT.EditValue = decimal.Zero;
                        this.txtTienTheoGiaBiaNT.EditValue = decimal.Zero;
                        this.txtTongSoLuong.EditValue = decimal.Zero;
                        // Failures in these defaults are swallowed, and the steps run in order. If
                        // no tax rate has code V00, the .ID access throws and the warehouse
                        // fallback after it is skipped, which leaves the warehouse at Guid.Empty.
                        try
                        {
                            PhuongThucThanhToanBanHang pttt = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByMa("TIEMMAT");
                            if (pttt != null) cmbPhuongThucThanhToan.EditValue = pttt.ID;
                            cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;
                            // An empty warehouse falls back to the first entry of the warehouse
                            // catalog.
                            if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception) { };
                    }
                }
                catch (System.Data.SqlClient.SqlException exc)
                {
                    // The same wrapping as in SetNumberDisplayFormat applies here. The outer catch
                    // then shows and logs whichever exception arrives, so Load itself does not
                    // throw.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                }
                catch (Exception exc)
                {
                    if (exc is CustomException) throw exc;
                    else throw new Exception(exc.Message);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            // This is subscribed last and is reached unless the concurrency check returned early.
            // Failures in both blocks above are caught, so they do not stop this line from
            // running.
            base.ResolveConflictSoChungTu += new OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);

        }
        #endregion

        #region Code gen do Devexpress, không được xóa khi thiết kế trên giao diện Designer, có thể thay đổi khi cần thiết
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion


    }
}
