/*
 * A WinForms form for editing a retail sales invoice, with extra state for member cards and
 * discounts. It holds the current voucher, a list of recent vouchers and the edit state, along
 * with the control fields and counters that its event handlers work on. Both constructors build
 * the controls and then load a voucher list from the database. The search covers the start of
 * today up to the last second of the current system year. Each constructor also creates a SQL
 * connection and command. Any exception raised in a constructor body is shown and logged, not
 * rethrown, so the form still exists with some fields left unset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Vouchers;
using Lists;
using CustomControls;
using System.Threading;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau: FrmBase
    {
        /// <summary>
        /// The constructors create this connection but do not open it, so code that runs cmd has to
        /// open it first.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;
        public delegate void OnVoucherChanged();
        /// <summary>
        /// The event field stays null until a handler subscribes.
        /// </summary>
        public event OnVoucherChanged VoucherChanged;

        public delegate void OnRequestAddNew();
        public event OnRequestAddNew RequestAddNew;
        DanhSachChungTu _DanhSachChungTu;
        public DanhSachChungTu DanhSachChungTu
        {
            // The getter and setter hand over the list reference itself, so changes made through
            // this property affect the list the form loaded.
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }
        ChungTu _ChungTu;
        public ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }
        /// <summary>
        /// Defaults to true and is changed only from outside these constructors.
        /// </summary>
        private bool _AllowSave = true;
        EditState _EditState;
        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }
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
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private System.Windows.Forms.Label label15;
        private CustomControls.MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label16;
        protected DevExpress.XtraEditors.SimpleButton btnReload;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
        private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private System.Windows.Forms.CheckBox chkThanhToanQuaThe;
        private DevExpress.XtraEditors.SimpleButton btnThemKhachHang;
        protected DevExpress.XtraEditors.SimpleButton btnSavePrintForeign;
        protected DevExpress.XtraEditors.SimpleButton btnThongKe;
        private DevExpress.XtraEditors.SimpleButton btnNhanTraLai;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.SimpleButton btnTimTheThanhVien;
        private DevExpress.XtraEditors.GroupControl groupControlTheThanhVien;
        private System.Windows.Forms.Label lblMaThe;
        private System.Windows.Forms.Label lblHoTen;
        private DevExpress.XtraEditors.SimpleButton btnNewTheThanhVien;
        private System.Windows.Forms.Label lblHangThe;
        private System.Windows.Forms.Label lblDienThoai;
        private DevExpress.XtraEditors.TextEdit txtMaHang;
        private CustomControls.MultiSearchDropDown cmbTheThanhVien;
        private System.Windows.Forms.TextBox txtTheThanhVienPassword;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        /// <summary>
        /// Returns the grid's DataSource only when it is a DataTable. A grid that is unbound or
        /// bound to any other type gives null, so each caller must handle null.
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
        private bool _AllowShowMessageXuatHangAm = true;
        /// <summary>
        /// Null until a row is found whose stock would go negative.
        /// </summary>
        private DataRow _DetectedHangTonAm = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        private bool _PrintVoucher = false;
        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);
        /// <summary>
        /// Field initializers run before the constructor body and so fall outside its try/catch. A
        /// failure in this lookup propagates out of the constructor instead of being logged.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        /// <summary>
        /// new DateTime() is DateTime.MinValue, so no reload time has been recorded until this
        /// field is assigned.
        /// </summary>
        DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;
        private string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();
        private decimal _PhanTramCK = 0;
        private bool _ShowTheThanhVienCombo = true;
        /// <summary>
        /// These member-card counters all start at zero and are integers, so any fractional amount
        /// assigned to them must be converted first.
        /// </summary>
        private int _DoanhSo = 0;
        private int _TiLeTien1Diem = 0;
        private int _DiemTichLuy = 0;
        private int _SoTienDuocTru = 0;
        /// <summary>
        /// Starts as a table with no columns or rows. Code that reads it before it is filled sees
        /// an empty table rather than null.
        /// </summary>
        private DataTable _TableTheThanhVien = new DataTable();
        /// <summary>
        /// Both timestamps start at DateTime.MinValue.
        /// </summary>
        DateTime _TimeStart = new DateTime();
        DateTime _TimeEnd = new DateTime();
        bool _Finished = false;
        private System.ComponentModel.IContainer components = null;
        public FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau()
        {
            try
            {
                // Runs first because every control field is null until it completes.
                InitializeComponent();

                DieuKienTimKiemChungTu dkChungTu = new DieuKienTimKiemChungTu();
                dkChungTu.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // Going back five minutes means a form opened at 00:03 uses the previous day, so
                // recent sales from just before midnight are still in range.
                DateTime currentTime = DateTime.Now.AddMinutes(-5);
                // The lower bound is 00:00:01 on the day found above, taken from the local clock.
                dkChungTu.TuNgay = new NullableDate(new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 0, 0, 1));
                // The upper bound uses the year from CommonLib.GetSystemDateTime, not from
                // DateTime.Now, so the two bounds can come from different clocks. If the system
                // clock reads any day of a year, the bound is 31 December of that year at
                // 23:59:59.
                dkChungTu.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                // The list is replaced by whatever rows this statement returns. If the call
                // throws, the list object still exists but may be unfilled.
                _DanhSachChungTu.LoadFromDB(dkChungTu.BuildSqlStatement(1000000, 1));
                this.con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                // The command is bound to the unopened connection and has no text yet.
                this.cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                // Once this runs, every step after the failing one has been skipped. For example,
                // if loading the list fails, con and cmd both stay null.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Works like the parameterless constructor but first stores the given voucher. The voucher
        /// is not checked for null.
        /// </summary>
        public FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau(ChungTu chungTu)
        {
            try
            {
                InitializeComponent();

                // Assigned before the database work, so the voucher is kept even if the later
                // steps throw.
                _ChungTu = chungTu;
                DieuKienTimKiemChungTu dkChungTu = new DieuKienTimKiemChungTu();
                dkChungTu.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime currentTime = DateTime.Now.AddMinutes(-5);
                dkChungTu.TuNgay = new NullableDate(new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 0, 0, 1));
                dkChungTu.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dkChungTu.BuildSqlStatement(1000000, 1));
                this.con = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                this.cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                // The same handling applies, so a failed load leaves con and cmd null while
                // _ChungTu is still set.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
