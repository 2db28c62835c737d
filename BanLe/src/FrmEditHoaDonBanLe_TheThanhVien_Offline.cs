/*
 * Sets up a point-of-sale retail invoice editing form that also handles member cards; this part
 * holds its state fields, its designer control fields and two constructors. Both constructors
 * build the controls, load the retail invoices ("HoaDonBanLe") dated from the start of the current
 * day through the end of the system year into _DanhSachChungTu, and create a SQL connection and
 * command. The constructor that takes a voucher also keeps it in _ChungTu. Errors in a constructor
 * body are shown and logged rather than thrown, so the form can still be built with the invoice
 * list, connection or command left null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using System.Data.SqlClient;
using ListForms;
using Lists;
using System.Threading;
using BanHang;
using Excel = Microsoft.Office.Interop.Excel;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : BasicForms.FrmBase
    {
        #region Members

        public event OnVoucherChanged VoucherChanged;
        /// <summary>
        /// Created in the constructors from LocalSettings.ConnectString but never opened there, so
        /// any use of cmd needs the connection opened first.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Made with con.CreateCommand(), so it is tied to con.
        /// </summary>
        SqlCommand cmd;
        public event OnRequestAddNew RequestAddNew;
        private Vouchers.DanhSachChungTu _DanhSachChungTu;
        private Vouchers.ChungTu _ChungTu;
        private EditState _EditState;

        public Vouchers.DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }

        public Vouchers.ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }
        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }
        /// <summary>
        /// Gives the grid's DataSource only when it is a DataTable; any other kind of binding gives
        /// null, so callers must check for null before touching rows.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }
        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        /// <summary>
        /// Starts as null, meaning no row has been flagged yet.
        /// </summary>
        private DataRow _DetectedHangTonAm = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        private Boolean _PrintVoucher = false;
        /// <summary>
        /// This date is built from its parts, so it does not depend on the current culture's
        /// date format.
        /// </summary>
        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);
        /// <summary>
        /// Field initializers run before the constructor body and outside its try/catch, so a
        /// failure in this store lookup escapes the constructor instead of going to
        /// FrmExceptionNotifier.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        /// <summary>
        /// new DateTime() is DateTime.MinValue, so until it is set this value is earlier than any
        /// real reload time.
        /// </summary>
        private DateTime _TimeReloadLatest = new DateTime();
        private bool _PreventFillTongCong = false;
        /// <summary>
        /// Like _Store, this is read when the form is created, outside the constructors' error
        /// handling.
        /// </summary>
        private string _TenStoreUpper = Lists.DanhMucStore.Instance.StoreNameUpper();
        private bool _ShowTheThanhVienCombo = true;
        /// <summary>
        /// This and the next three counters start at zero.
        /// </summary>
        private int _DoanhSo = 0;
        private int _TiLeTien1Diem = 0;
        private int _DiemTichLuy = 0;
        private int _SoTienDuocTru = 0;
        /// <summary>
        /// Starts as an empty table rather than null, so code can read Rows before any member-card
        /// data is loaded.
        /// </summary>
        private DataTable _TableTheThanhVien = new DataTable();
        /// <summary>
        /// Both time markers start at DateTime.MinValue.
        /// </summary>
        private DateTime _TimeStart = new DateTime();
        private DateTime _TimeEnd = new DateTime();
        private bool _Finished = false;
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.Label lblCMND;
        private System.Windows.Forms.Label lblDienThoai;
        private DevExpress.XtraEditors.TextEdit txtMaHang;
        private CustomControls.MultiSearchDropDown cmbTheThanhVien;
        private System.Windows.Forms.Label lblTienDaMua;
        private DevExpress.XtraEditors.TextEdit txtTienTruThuong;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTheThanhVienPassword;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        private System.Windows.Forms.Label lblDiemDaCo;
        private System.Windows.Forms.CheckBox chkTruDiemTichLuy;
        #endregion

        #region Initialize

        public FrmEditHoaDonBanLe_TheThanhVien_Offline()
        {
            try
            {
                // Runs before anything else in the try block so that the controls exist before
                // later code touches them.
                InitializeComponent();

                Vouchers.DieuKienTimKiemChungTu DieuKien = new Vouchers.DieuKienTimKiemChungTu();
                DieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // Going back five minutes changes the start date only just after midnight: at
                // 00:03 on the 10th, date falls on the 9th, so invoices from the 9th are loaded as
                // well.
                var date = DateTime.Now.AddMinutes(-5);
                // Keeps only the calendar day of the shifted time and starts at 00:00:01, so that
                // day's invoices from 00:00:01 on are included.
                DieuKien.TuNgay = new NullableDate(new DateTime(date.Year, date.Month, date.Day, 0, 0, 1));
                // The end year comes from CommonLib.GetSystemDateTime(), not DateTime.Now; the
                // window ends on 31 December at 23:59:59 of that year.
                DieuKien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new Vouchers.DanhSachChungTu();
                // The list is replaced with a new instance before loading, so any earlier contents
                // of _DanhSachChungTu are dropped.
                _DanhSachChungTu.LoadFromDB(DieuKien.BuildSqlStatement(1000000, 1));

                // Only the connection object is made here; no database round trip happens until it
                // is opened.
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception exc)
            {
                // The exception is handled here, so the caller still gets a form, but fields set
                // after the failing step (the list, con, cmd) may still be null.
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        public FrmEditHoaDonBanLe_TheThanhVien_Offline(Vouchers.ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                // Stored straight after the controls are built, so the given voucher is kept even
                // if the invoice query below fails.
                _ChungTu = chungTu;

                // Builds the same date window and invoice list as the parameterless constructor,
                // including the five-minute shift back around midnight.
                Vouchers.DieuKienTimKiemChungTu DieuKien = new Vouchers.DieuKienTimKiemChungTu();
                DieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                var date = DateTime.Now.AddMinutes(-5);
                DieuKien.TuNgay = new NullableDate(new DateTime(date.Year, date.Month, date.Day, 0, 0, 1));
                DieuKien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new Vouchers.DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(DieuKien.BuildSqlStatement(1000000, 1));

                // As in the other constructor, the connection is created but not opened.
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception exc)
            {
                // A failure here leaves _ChungTu set but may leave _DanhSachChungTu, con or cmd
                // unset.
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion
    }
}
