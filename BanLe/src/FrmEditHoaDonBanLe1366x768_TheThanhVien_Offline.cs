/*
 * Declares the control fields and shared state for one part of a partial form class, and releases
 * its component container on disposal. The control fields are only declared here, with no initial
 * values, so each stays null until code elsewhere in the class assigns it. The connection,
 * command, delegate, voucher and edit-state fields also start unset. Dispose frees the components
 * container only when called with disposing true and the container exists, and passes control to
 * the base class in every case.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : BasicForms.FrmBase
    {
        #region Component Var
        private DevExpress.XtraEditors.LabelControl lblTenCuaHang;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private Label label5;
        private Label label7;
        private DividerPanel.Divider divider2;
        private Panel panel4;
        private CustomControls.MultiSearchDropDown multiSearchDropDown1;
        private DividerPanel.Divider divider3;
        private Label label1;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lblNguoiBan;
        private CustomControls.CustomGrid customGridKhoanMuc;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private Label label6;
        private Label label10;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private Label label3;
        private Label label4;
        private DevExpress.XtraEditors.TextEdit txtTongSoTien;
        private Label lblQuyDoi;
        /// <summary>
        /// These buttons are protected rather than private, so forms deriving from this class can
        /// reach them. The same holds for btnEdit, btnClose, btnMoFormPhu and btnLichSuNguoiMua.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSaveAndPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTongDauHang;
        private Label label12;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private Label lblKhachDua;
        private Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        private CustomControls.MultiSearchDropDown cmbKho;
        private Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private Label label15;
        private CustomControls.MultiSearchDropDown cmbThueSuat;
        private Label label16;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so handlers for this timer
        /// and timerKhuyenMai can touch these controls directly without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
        private System.Windows.Forms.Timer timerKhuyenMai;

        /// <summary>
        /// This is the only public control field, so code outside the class hierarchy can read or
        /// change this editor directly.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private Label label13;
        private Label label11;
        private Label label9;
        private CustomControls.NumericTextEdit nmrTuoi;
        private DevExpress.XtraEditors.TextEdit txtDiaChi_SDT;
        private Label lblNguoiGiamHo;
        private DevExpress.XtraEditors.TextEdit txtNguoiGiamHo;
        private Label lblGhiChu;
        private DevExpress.XtraEditors.TextEdit txtChuanDoanBacSy;
        private Label label18;
        private DevExpress.XtraEditors.TextEdit txtDiaChiDienThoaiBacSy;
        private Label label19;
        private DevExpress.XtraEditors.TextEdit txtHoTenBacSy;
        private Label label21;
        private DevExpress.XtraEditors.DateEdit dateEditNgayKeDon;
        private System.Windows.Forms.CheckBox chkIsETC;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TextEdit txtGioiTinhBN;
        private DevExpress.XtraEditors.SimpleButton btnSinhSoHoaDonNew;
        protected DevExpress.XtraEditors.SimpleButton btnMoFormPhu;

        private DevExpress.XtraEditors.SimpleButton btnCapNhatSKB;
        private System.Windows.Forms.Label lblSoKham;
        private CustomControls.MultiSearchDropDown cmbSoHoSokhamBenh;
        protected DevExpress.XtraEditors.SimpleButton btnLichSuNguoiMua;
        private CustomControls.MultiSearchDropDownForReason cmbHoTenBenhNhan;
        private DevExpress.XtraEditors.GroupControl groupControlTheThanhVien;
        private System.Windows.Forms.Label lblDiemDaCo;
        private System.Windows.Forms.TextBox txtTheThanhVienPassword;
        private DevExpress.XtraEditors.SimpleButton btnNewTheThanhVien;
        private System.Windows.Forms.Label lblTienDaMua;
        private System.Windows.Forms.Label lblCMND;
        private DevExpress.XtraEditors.SimpleButton btnTimTheThanhVien;
        private System.Windows.Forms.Label lblDienThoai;
        private System.Windows.Forms.Label lblMaThe;
        private System.Windows.Forms.Label lblHoTen;
        private System.Windows.Forms.Label label20;
        private CustomControls.MultiSearchDropDown cmbTheThanhVien;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.TextEdit txtTienTruThuong;

        #endregion
        /// <summary>
        /// These fields have no access modifier, so they default to private, as do the fields below
        /// them. Any use before assignment finds null.
        /// </summary>
        System.Data.SqlClient.SqlConnection con;
        System.Data.SqlClient.SqlCommand cmd;

        /// <summary>
        /// These hold delegates and voucher objects of project types. Because they start unset, any
        /// code that invokes or dereferences them needs them assigned first.
        /// </summary>
        OnVoucherChanged _VoucherChanged;
        OnRequestAddNew _RequestAddNew;
        Vouchers.DanhSachChungTu _DanhSachChungTu;
        Vouchers.ChungTu _ChungTu;
        GeneralLibs.EditState _EditState;
        /// <summary>
        /// This container holds the components that Dispose releases. It may be null, which is why
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit dispose (disposing true), not on a
            // finalizer path where managed objects may already be gone. It is also skipped when
            // the container was never created.
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            // This runs whether or not the container existed, so the base class still releases its
            // own resources. Leaving it out would skip that cleanup.
            base.Dispose( disposing );
        }

    }
}
