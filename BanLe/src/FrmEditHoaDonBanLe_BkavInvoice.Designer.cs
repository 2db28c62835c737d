namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_BkavInvoice : BasicForms.FrmBase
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
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
        private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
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
        private DevExpress.XtraEditors.TextEdit txtKyHieuHoaDonInvoice;
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;
        private FrmEditHoaDonBanLe_BkavInvoice.OnVoucherChanged _onVoucherChanged;
        private FrmEditHoaDonBanLe_BkavInvoice.OnRequestAddNew _onRequestAddNew;
        private Vouchers.DanhSachChungTu _DanhSachChungTu;
        private Vouchers.ChungTu _ChungTu;
        private GeneralLibs.EditState _EditState;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
