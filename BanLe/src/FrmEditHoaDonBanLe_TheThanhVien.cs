/*
 * Declares the fields of a form class derived from FrmBase: DevExpress editors and buttons, custom
 * grids, dropdowns and dividers, WinForms labels, check boxes, timers and a context menu, plus a
 * SQL connection and command, two delegate fields and fields for a document, a document list and
 * an edit state. This part holds no methods. Most fields are private, and the buttons marked
 * protected are the only members here that derived forms can reach.
 */
namespace BanLe
{
    using BasicForms;
    using CustomControls;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DividerPanel;
    using GeneralLibs;
    using ListForms;
    using Lists;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Vouchers;

    public partial class FrmEditHoaDonBanLe_TheThanhVien : FrmBase
    {
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private Label label5;
        private Label label7;
        private Divider divider2;
        private Panel panel4;
        private MultiSearchDropDown multiSearchDropDown1;
        private Divider divider3;
        private Label label1;
        private Label label2;
        private TextEdit textEdit1;
        private CustomGrid customGridKhoanMuc;
        private MultiSearchDropDown cmbMaHang;
        private Label label6;
        private Label label10;
        private TextEdit txtSo;
        private DateEdit dateNgay;
        private Label label3;
        private Label label4;
        private TextEdit txtTongSoTien;
        private Label lblQuyDoi;
        /// <summary>
        /// Stored as an instance field together with cmd, so each form instance keeps its own
        /// connection and command object.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// These buttons are protected rather than private, so a form deriving from this class can
        /// reach them directly.
        /// </summary>
        protected SimpleButton btnPrint;
        protected SimpleButton btnSaveAndPrint;
        protected SimpleButton btnSave;
        protected SimpleButton btnCreateNew;
        private SqlCommand cmd;
        private TextEdit txtTongSoLuong;
        private Label label12;
        private MultiSearchDropDown cmbDoiTuong;
        private TextEdit txtSoTienKhachDua;
        private Label label13;
        private Label lblTienThua;
        private TextEdit txtSoTienTraLai;
        private MultiSearchDropDown cmbKho;
        private Label label14;
        private GroupControl groupControl1;
        private Divider divider1;
        private TextEdit txtTongGiaBia;
        private Label label15;
        private MultiSearchDropDown cmbThueSuat;
        private Label label16;
        protected SimpleButton btnReload;
        /// <summary>
        /// Both timers are System.Windows.Forms.Timer, whose Tick runs on the UI thread, so tick
        /// handlers may touch these controls without marshalling.
        /// </summary>
        private Timer timer;
        private LabelControl lblThongTinTonKho;
        private TextEdit txtTongChietKhau;
        private Label label8;
        protected SimpleButton btnEdit;
        private LabelControl lblKhuyenMai;
        private Timer timerKhuyenMai;
        private LabelControl lblThongTinTonKhoTimKiem;
        private Label labelTimKiem;
        private MultiSearchDropDown cmbTimKiemHangHoa;
        protected SimpleButton btnExportToExcel;
        private ContextMenuStrip contextMenuStripExportExcel;
        private ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
        private ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
        private SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private CheckBox chkThanhToanQuaThe;
        private SimpleButton btnThemKhachHang;
        protected SimpleButton btnSavePrintForeign;
        protected SimpleButton btnThongKe;
        private SimpleButton btnNhanTraLai;
        private Label label9;
        /// <summary>
        /// A field initializer runs before any constructor body, so this holds 1 until reassigned;
        /// the other fields start at their type's default.
        /// </summary>
        private int _TiLeTien1Diem = 1;
        /// <summary>
        /// Both delegate fields start null, and invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        private OnVoucherChanged voucherChanged;
        private OnRequestAddNew requestAddNew;
        private SimpleButton btnTimTheThanhVien;
        private GroupControl groupControlTheThanhVien;
        private Label lblMaThe;
        private Label lblHoTen;
        private SimpleButton btnNewTheThanhVien;
        private Label lblCMND;
        private Label lblDienThoai;
        private DevExpress.XtraEditors.TextEdit txtMaHang;
        private MultiSearchDropDown cmbTheThanhVien;
        private Label lblDiemDaCo;
        private Label lblTienDaMua;
        private CheckBox chkTruDiemTichLuy;
        private TextEdit txtTienTruThuong;
        private Label label17;
        /// <summary>
        /// Unlike the other input fields, this is a plain WinForms TextBox rather than a DevExpress
        /// TextEdit.
        /// </summary>
        private TextBox txtTheThanhVienPassword;
        private Label label11;
        private TextEdit txtDienGiai;
        /// <summary>
        /// These reference-type fields are null until assigned.
        /// </summary>
        private DanhSachChungTu _DanhSachChungTu;
        private ChungTu _ChungTu;
        private EditState _EditState;
    }
}
