/*
 * Holds the state of a WinForms form that edits one sales voucher. Both constructors run the
 * designer setup, then load a voucher list of type "HoaDonBanLe" for a date window ending on the
 * last second of the year, and create an unopened SQL connection and command from local settings.
 * Constructor exceptions are shown and logged rather than rethrown, so a failed step leaves the
 * fields after it at their defaults. The remaining fields carry the edited voucher, the grid's
 * data and zero-initialised member-card and discount values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using BasicForms;
using ListForms;
using CustomControls;
using Vouchers;
using GeneralLibs;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using Lists;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY : FrmBase
    {
        /// <summary>
        /// Created in each constructor, with cmd bound to con; neither constructor opens the
        /// connection, and both stay null if an earlier constructor step throws.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Raised with the previous and the new voucher, following the OnVoucherChanged delegate
        /// signature.
        /// </summary>
        public event OnVoucherChanged VoucherChanged;
        public event OnRequestAddNew RequestAddNew;
        /// <summary>
        /// Filled by both constructors; assigning the property replaces the list without reloading
        /// it from the database.
        /// </summary>
        private Vouchers.DanhSachChungTu _DanhSachChungTu;
        public Vouchers.DanhSachChungTu DanhSachChungTu
        {
            get
            {

                return _DanhSachChungTu;
            }
            set
            {
                _DanhSachChungTu = value;
            }
        }
        /// <summary>
        /// Set only by the constructor that takes a ChungTu; the parameterless constructor leaves
        /// it null until the property is assigned.
        /// </summary>
        private Vouchers.ChungTu _ChungTu;

        public Vouchers.ChungTu ChungTu
        {
            get
            {
                return _ChungTu;
            }
            set
            {
                _ChungTu = value;
            }
        }
        GeneralLibs.EditState _EditState;
        public GeneralLibs.EditState EditState
        {
            get { return _EditState; }
            set
            {
                _EditState = value;
            }
        }
        /// <summary>
        /// Returns the grid's data source only when it is a DataTable and null for anything else,
        /// including an unbound grid, so callers must check for null before touching rows.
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
        /// <summary>
        /// Save permission and the negative-stock message switch both start enabled.
        /// </summary>
        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        private DataRow _DetectedHangTonAm = null;
        /// <summary>
        /// Starts with no active promotion program.
        /// </summary>
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        public FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY()
        {
            try
            {
                InitializeComponent();
                // Builds the search window for the voucher list loaded below.
                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                // The window starts five minutes back, so shortly after midnight it begins on the
                // previous day: at 00:03 on January 1, now minus five minutes is 23:58 on December
                // 31 of the prior year, giving a lower bound of 00:00:01 on that December 31.
                DateTime tNgay = DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new GeneralLibs.NullableDate( new DateTime(tNgay.Year, tNgay.Month, tNgay.Day, 0, 0, 1));
                
                // The upper bound comes from CommonLib.GetSystemDateTime rather than DateTime.Now,
                // so the two ends of the window can come from different clocks.
                dieuKien.DenNgay = new NullableDate(new DateTime(GeneralLibs.CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000, 1));

                // Uses the connection string from LocalSettings.
                con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Same setup as the parameterless constructor, except that the voucher to edit is stored
        /// first.
        /// </summary>
        public FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY(ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;

                DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
                dieuKien.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                DateTime tNgay= DateTime.Now.AddMinutes(-5);
                dieuKien.TuNgay = new GeneralLibs.NullableDate(new DateTime(tNgay.Year, tNgay.Month, tNgay.Day, 0, 0, 1));

                dieuKien.DenNgay = new NullableDate(new DateTime(GeneralLibs.CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(1000000, 1));
                con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private bool _PrintVoucher = false;
        /// <summary>
        /// This date is built from its parts, so it does not depend on the current culture's
        /// date format.
        /// </summary>
        private DateTime _DateExpiredVoucher = new DateTime(2044, 6, 25, 23, 0, 0);


        public delegate void OnVoucherChanged(Vouchers.ChungTu oldVoucher, Vouchers.ChungTu newVoucher);
        public delegate void OnRequestAddNew();

        /// <summary>
        /// Field initializers run before the constructor body and outside its try/catch, so an
        /// exception from this store lookup escapes the constructor instead of being shown and
        /// logged.
        /// </summary>
        Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        /// <summary>
        /// Holds DateTime.MinValue until it is assigned.
        /// </summary>
        DateTime _TimeReloadLatest = new DateTime();


        private bool _PreventFillTongCong = false;
        /// <summary>
        /// Also evaluated before the constructor body, outside its error handling.
        /// </summary>
        string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();
        /// <summary>
        /// The discount percentage and the member-card counters all start at zero.
        /// </summary>
        private decimal _PhanTramCK = 0;
        private bool _ShowTheThanhVienCombo = true;
        private int _DoanhSo = 0;
        private int _TiLeTien1Diem = 0;
        private int _DiemTichLuy = 0;
        private int _SoTienDuocTru = 0;
        /// <summary>
        /// Starts as an empty table with no columns.
        /// </summary>
        DataTable _TableTheThanhVien = new DataTable();
        /// <summary>
        /// Both timestamps start as DateTime.MinValue.
        /// </summary>
        DateTime _TimeStart = new DateTime();
        DateTime _TimeEnd = new DateTime();
        private bool _Finished = false;

        /// <summary>
        /// The designer component container, null by default.
        /// </summary>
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
        /// <summary>
        /// The toolbar buttons are declared protected so derived forms can reach them, while most
        /// other controls are private.
        /// </summary>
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
        /// <summary>
        /// Field names may contain Vietnamese letters with diacritics, since C# identifiers accept
        /// Unicode letters.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private System.Windows.Forms.CheckBox chkThanhToanQuaThe;
        private DevExpress.XtraEditors.SimpleButton btnThemKhachHang;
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
        /// <summary>
        /// A plain WinForms TextBox, unlike the DevExpress TextEdit inputs around it.
        /// </summary>
        private System.Windows.Forms.TextBox txtTheThanhVienPassword;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        protected DevExpress.XtraEditors.SimpleButton btnThanhToanVNPAY;
        private DevExpress.XtraEditors.TextEdit txtBillNumberVNPAY;
        private System.Windows.Forms.Label label17;
    }
}
