/*
 * Declares the state of a sale-invoice editing window: its controls, two SQL client objects, two
 * public events and three fields typed from the Vouchers and GeneralLibs libraries. The controls
 * include a grid (customGridKhoanMuc), several MultiSearchDropDown pickers and text boxes for
 * totals and amounts. They also include save, print, reload, edit and Excel export buttons, a
 * card-lookup group box with labels, two check boxes and two timers. Nothing here assigns a
 * control or wires a handler, so the links between controls, timers and events come from other
 * parts of the partial class.
 */
using GeneralLibs;
using KhuyenMai;
using Vouchers;
using _Excel = Microsoft.Office.Interop.Excel;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using CustomControls;
using BanHang;
using Lists;
using CustomSecurity;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using ListForms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : FrmBase
    {
        /// <summary>
        /// Every control field below starts as null because none is assigned here; it must be
        /// created before any code reads it.
        /// </summary>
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
        /// <summary>
        /// The item grid is a CustomGrid from the CustomControls library, not a plain DevExpress
        /// grid, so its column and editing behaviour depends on that control.
        /// </summary>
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
        /// These buttons are protected rather than private, so a form derived from this one can
        /// reach them directly; most other controls here are private.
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
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread, so a Tick handler can update
        /// controls such as lblThongTinTonKho without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
        /// <summary>
        /// A second, independent timer; each has its own interval and enabled state, so starting
        /// one does not start the other.
        /// </summary>
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        /// <summary>
        /// Context menu holding two export menu items, kept apart from btnExportToExcel itself.
        /// </summary>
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
        /// <summary>
        /// A WinForms TextBox, unlike the DevExpress TextEdit fields around it, so it exposes the
        /// standard TextBox API.
        /// </summary>
        private System.Windows.Forms.TextBox txtTheThanhVienPassword;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        private System.Windows.Forms.Label lblDiemDaCo;
        private System.Windows.Forms.CheckBox chkTruDiemTichLuy;

        /// <summary>
        /// Field initializers run when the form is constructed, before the constructor body;
        /// building a SqlConnection does not open it.
        /// </summary>
        SqlConnection con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
        /// <summary>
        /// cmd is bound to its own new SqlConnection instance, not to con, so opening or closing
        /// con has no effect on the connection this command uses.
        /// </summary>
        SqlCommand cmd = new SqlConnection(GeneralLibs.LocalSettings.ConnectString).CreateCommand();

        /// <summary>
        /// A field-like event is null until a handler subscribes, so raising it needs a null check.
        /// </summary>
        public event OnVoucherChanged VoucherChanged;

        public event OnRequestAddNew RequestAddNew;
        /// <summary>
        /// Plain field with no initializer, so it holds the default value of EditState until
        /// something assigns it.
        /// </summary>
        GeneralLibs.EditState _EditState;
        private Vouchers.DanhSachChungTu _DanhSachChungTu;
        /// <summary>
        /// Reference field, null until assigned.
        /// </summary>
        Vouchers.ChungTu _ChungTu;
    }
}
