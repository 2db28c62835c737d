/*
 * Declares the state and construction of a WinForms editor for one retail sale invoice of the
 * voucher type coded "HoaDonBanLe", built on FrmBase with DevExpress and custom controls. Both
 * constructors build the designer controls, then preload a DanhSachChungTu with vouchers of that
 * type from the start date through the end of the year. They then prepare a SqlConnection and
 * SqlCommand without opening them. The grid's line items are tied to the current ChungTu through
 * _GridDataSouce, whose setter puts a table into the first dependent voucher's DanhSachKhoanMuc
 * and hooks that table's change events. The remaining fields hold flags, member-card figures and
 * timestamps, which start at zero, false, null or DateTime.MinValue unless given an initializer.
 */
using BasicForms;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using GeneralLibs;
using KhuyenMai;
using Lists;
using ListForms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        /// <summary>
        /// Both are created at the end of each constructor's try block from
        /// LocalSettings.ConnectString and are not opened there; cmd is bound to con, so both stay
        /// null if an earlier step in that block throws.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;

        public event OnVoucherChanged VoucherChanged;
        public event OnRequestAddNew RequestAddNew;

        private int _TiLeTien1Diem = 0;

        private DanhSachChungTu _DanhSachChungTu;
        private ChungTu _ChungTu;
        private EditState _EditState;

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
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKhoTimKiem;
        private System.Windows.Forms.Label labelTimKiem;
        private CustomControls.MultiSearchDropDown cmbTimKiemHangHoa;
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
        private System.Windows.Forms.Label lblDiemDaCo;
        private System.Windows.Forms.Label lblTienDaMua;
        private System.Windows.Forms.CheckBox chkTruDiemTichLuy;
        private DevExpress.XtraEditors.TextEdit txtTienTruThuong;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTheThanhVienPassword;
        protected DevExpress.XtraEditors.SimpleButton btnTamTinh;

        /// <summary>
        /// Exposes the list preloaded by the constructors; setting it replaces that list outright.
        /// </summary>
        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }

        public ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }

        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }

        private DataTable _GridDataSouce
        {
            get
            {
                // Reads the grid's current data source rather than the voucher, so any source that
                // is not a DataTable, including null, yields null and callers must allow for that.
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
            set
            {
                // Requires _ChungTu to be set and to hold an element 0 in DanhSachChungTuPhuThuoc;
                // with the parameterless constructor _ChungTu is null until assigned. The grid's
                // DataSource is not touched here, and the events below are hooked on whichever
                // table was just stored.
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable = value;
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;
            }
        }

        /// <summary>
        /// Cho phép save
        /// </summary>
        private bool _AllowSave = true;
        /// <summary>
        /// Cho phép thông báo xuất hàng âm, có lần đăng kết quả không cần nhắc thì dùng đến cờ này 
        /// </summary>
        private bool _AllowShowMessageXuatHangAm = true;

        private DataRow _DetectedHangTonAm = null;

        private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        private bool _PrintVoucher = false;
        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);

        /// <summary>
        /// Field initializers run before the base constructor and before each constructor's try
        /// block, so an exception from this lookup or from StoreNameUpper below is not caught and
        /// logged by FrmExceptionNotifier.
        /// </summary>
        Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

        /// <summary>
        /// new DateTime() is DateTime.MinValue (midnight of year 1), earlier than any real
        /// timestamp.
        /// </summary>
        private DateTime _TimeReloadLatest = new DateTime();

        private bool _PreventFillTongCong = false;

        private string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();
        private bool _ShowTheThanhVienCombo = true;

        int _DoanhSo = 0;
        int _DiemTichLuy = 0;
        int _SoTienDuocTru = 0;

        /// <summary>
        /// Starts as an empty table with no columns or rows, not null.
        /// </summary>
        DataTable _TableTheThanhVien = new DataTable();

        /// <summary>
        /// Both start at DateTime.MinValue, like _TimeReloadLatest.
        /// </summary>
        DateTime _TimeStart =  new DateTime();
        DateTime _TimeEnd = new DateTime();

        private bool _Finished = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used when no voucher is passed in, so _ChungTu stays null and the _GridDataSouce setter
        /// cannot be used until ChungTu is assigned.
        /// </summary>
        public FrmEditHoaDonBanLe_HoiChoSG()
            : base()
        {
            try
            {
                InitializeComponent();

                DieuKienTimKiemChungTu dieukien = new DieuKienTimKiemChungTu();
                dieukien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");//cai nay chi de truong hop thuong tinh tich luy
                // The window starts at 00:00:01 on the date of the moment five minutes ago.
                // Normally that is today, but between 00:00 and 00:05 it falls on the previous
                // day; for example, at 00:03 the window starts at 00:00:01 of yesterday.
                dieukien.TuNgay = new NullableDate(new DateTime(DateTime.Now.AddMinutes(-5).Year, DateTime.Now.AddMinutes(-5).Month, DateTime.Now.AddMinutes(-5).Day, 0, 0, 1));
                // The window ends at 23:59:59 on the last day of December of the year taken from
                // CommonLib.GetSystemDateTime(), not from DateTime.Now as the start is.
                dieukien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));

                _DanhSachChungTu = new DanhSachChungTu();
                // A new list is built on each construction, so each form instance holds its own
                // snapshot of matching vouchers taken when it opened.
                _DanhSachChungTu.LoadFromDB(dieukien.BuildSqlStatement(1000000, 1));

                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception er)
            {
                // Any exception in the body, including one from InitializeComponent or the
                // database load, is shown and logged and then swallowed, so the form is still
                // constructed and fields after the failing step keep their defaults.
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }

        /// <summary>
        /// Runs the same steps as the parameterless constructor, except that the given voucher is
        /// stored first.
        /// </summary>
        public FrmEditHoaDonBanLe_HoiChoSG(ChungTu chungTu)
            : base()
        {
            try
            {
                InitializeComponent();

                // Stored before the database work, so it remains set even if the later load or
                // connection setup throws.
                _ChungTu = chungTu;

                DieuKienTimKiemChungTu dieukien = new DieuKienTimKiemChungTu();
                dieukien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");//cai nay chi de truong hop thuong tinh tich luy
                dieukien.TuNgay = new NullableDate(new DateTime(DateTime.Now.AddMinutes(-5).Year, DateTime.Now.AddMinutes(-5).Month, DateTime.Now.AddMinutes(-5).Day, 0, 0, 1));
                dieukien.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));

                _DanhSachChungTu = new DanhSachChungTu();
                // This list does not depend on chungTu; it comes from the same date-window search
                // as in the other constructor.
                _DanhSachChungTu.LoadFromDB(dieukien.BuildSqlStatement(1000000, 1));

                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception er)
            {
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }
    }
}
