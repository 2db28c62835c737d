/*
 * Declares the fields of a Windows Forms screen built on BasicForms.FrmBase and releases its
 * resources on disposal. Most fields are DevExpress and WinForms controls: text boxes, drop-downs,
 * buttons, labels, panels, timers and a grid. The rest is the form's working state: a SQL
 * connection and command, a detail DataTable, voucher objects and an edit-state object. Dispose
 * releases the components container, when there is one, before the base form cleans itself up.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Vouchers;



namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_MInvoice : BasicForms.FrmBase
    {
        #region Thuộc tính
        #region Controls
        /// <summary>
        /// These control fields are private, so only code inside this class can reach them; the
        /// buttons further down are protected so that subclasses can reach them.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblTenCuaHang;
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
        private DevExpress.XtraEditors.LabelControl lblNguoiBan;
        private CustomControls.CustomGrid customGridKhoanMuc;

        #endregion

        #region Private Members
        /// <summary>
        /// The connection and command are declared without a value, so they are null until
        /// something assigns them.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;
        /// <summary>
        /// This field is protected rather than private, so classes derived from this form can read
        /// or replace the detail table.
        /// </summary>
        protected System.Data.DataTable _DataTableDetailAuToCreate;

        /// <summary>
        /// bl and bm are typed as OnVoucherChanged and OnRequestAddNew and get no initial value
        /// here, so they are null until assigned.
        /// </summary>
        OnVoucherChanged bl;
        OnRequestAddNew bm;
        /// <summary>
        /// Both voucher references are explicitly null at construction, so code that uses them has
        /// to handle the case where none has been set.
        /// </summary>
        private Vouchers.DanhSachChungTu _DanhSachChungTu = null;
        private Vouchers.ChungTu _ChungTu = null;
        /// <summary>
        /// This is the only state field given an instance at construction, so it is not null when
        /// the form is first created.
        /// </summary>
        private GeneralLibs.EditState _EditState = new GeneralLibs.EditState();
        #endregion Private Members

        #region Sub New
        #endregion Sub New

        #region Public Properties
        #endregion Public Properties

        #region Constants and Variables
        #endregion Constants and Variables

        #endregion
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
        /// The print, save and create buttons are protected, unlike most controls here, so a
        /// subclass can change or hook them.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSaveAndPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private System.Windows.Forms.Label label15;
        protected DevExpress.XtraEditors.SimpleButton btnReload;
		/// <summary>
		/// A System.Windows.Forms.Timer raises its Tick event on the UI thread, so its handlers can
		/// touch these controls directly without marshalling.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
		private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
		private System.Windows.Forms.Label label8;
		protected DevExpress.XtraEditors.SimpleButton btnEdit;
		/// <summary>
		/// This is a second, separate timer, so it can run on its own interval apart from the first
		/// one.
		/// </summary>
		private System.Windows.Forms.Timer timerKhuyenMai;
		protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
		/// <summary>
		/// This context menu holds the two export menu items declared just below it.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
		private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
		private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
		/// <summary>
		/// This checkbox is a plain WinForms CheckBox, unlike the many DevExpress editors around
		/// it.
		/// </summary>
		private System.Windows.Forms.CheckBox chkThanhToanQuaThe;
		protected DevExpress.XtraEditors.SimpleButton btnSavePrintForeign;
        protected DevExpress.XtraEditors.SimpleButton btnThongKe;
        private DevExpress.XtraEditors.TextEdit txtMaHang;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit txtPhiShip;
        private System.Windows.Forms.Panel panelPhiShip;
        private CustomControls.MultiSearchDropDownForReason cmbTenKH;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtSDT;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label11;
        protected DevExpress.XtraEditors.SimpleButton btnReloadKH;
        private DevExpress.XtraEditors.TextEdit txtTienChuaThue;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.TextEdit txtTienThue;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraEditors.TextEdit txtNganHang;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.TextEdit txtDiaChi;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.TextEdit txtSTK;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.SimpleButton btnSaveInvoice;
        private CustomControls.MultiSearchDropDown cmbPTTT;
        private CustomControls.MultiSearchDropDown cmbKyHieuHoaDonInvoice;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraEditors.SimpleButton btnDownPDFInvoice;
        private DevExpress.XtraEditors.SimpleButton btnDSinvoice;
        private DevExpress.XtraEditors.SimpleButton btnCapNhatInvioce;
        protected DevExpress.XtraEditors.SimpleButton btnTraCuuMST;
        private System.Windows.Forms.Label label27;
        private DevExpress.XtraEditors.TextEdit txtMST;
        private DevExpress.XtraEditors.TextEdit txtCty;
        private CustomControls.MultiSearchDropDown cmbTimKiem;
        private DevExpress.XtraEditors.SimpleButton btnChooseHang;
        private CustomControls.MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox chkGiamDoanhThuTheoNQ;
        /// <summary>
        /// This text box is the only control declared public, so code outside the class can read or
        /// change the discount amount field directly.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtTienGiam;
        private System.Windows.Forms.Label label29;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, which means Dispose was
            // called explicitly and not from a finalizer. The null check covers the case where the
            // components container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs on every path, so FrmBase and Form still release their own
            // resources whether or not the components container existed.
            base.Dispose(disposing);
        }
    }
}
