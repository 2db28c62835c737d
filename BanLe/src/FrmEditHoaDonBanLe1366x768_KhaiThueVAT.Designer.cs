namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT : BasicForms.FrmBase
    {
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
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTongDauHang;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label lblKhachDua;
        private System.Windows.Forms.Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.Windows.Forms.Timer timerKhuyenMai;
        public DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private System.Windows.Forms.CheckBox chkIsETC;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        protected DevExpress.XtraEditors.SimpleButton btnMoFormPhu;
        protected DevExpress.XtraEditors.SimpleButton btnLichSuNguoiMua;
        private CustomControls.MultiSearchDropDown cmbPTTT;
        private CustomControls.MultiSearchDropDown cmbKyHieuHoaDonInvoice;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.SimpleButton btnDownPDFInvoice;
        private DevExpress.XtraEditors.SimpleButton btnDSinvoice;
        private DevExpress.XtraEditors.SimpleButton btnCapNhatInvioce;
        private DevExpress.XtraEditors.SimpleButton btnSaveInvoice;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtMST;
        private DevExpress.XtraEditors.TextEdit txtCty;
        protected DevExpress.XtraEditors.SimpleButton btnTraCuuMST;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraEditors.TextEdit txtNganHang;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtDiaChi;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.TextEdit txtSTK;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.TextEdit txtSDT;
        private System.Windows.Forms.Label label17;
        protected DevExpress.XtraEditors.SimpleButton btnReloadKH;
        private CustomControls.MultiSearchDropDown cmbTimKiem;
        private System.Windows.Forms.Label label27;
        private CustomControls.MultiSearchDropDownForReason cmbTenKH;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkGiamDoanhThuTheoNQ;
        private System.Windows.Forms.Label label18;
        public DevExpress.XtraEditors.TextEdit txtTienGiam;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;
        private FrmEditHoaDonBanLe1366x768_KhaiThueVAT.OnVoucherChanged voucherChangedHandler;
        private FrmEditHoaDonBanLe1366x768_KhaiThueVAT.OnRequestAddNew requestAddNewHandler;
        private Vouchers.DanhSachChungTu _DanhSachChungTu;
        private Vouchers.ChungTu _ChungTu;
        private GeneralLibs.EditState _EditState;

        /// <summary> 
        /// Required designer variable.
        /// </summary>

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
