namespace BanHang
{
    partial class FrmEditHoaDonBanHang_KhaiThue_ONline : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.TextEdit txtTienChietKhauNT;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private DevExpress.XtraEditors.CheckEdit chkTinhThueTruocChietKhau;
        private DevExpress.XtraEditors.PanelControl pnBottom;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private DevExpress.XtraEditors.TextEdit txtTienTheoGiaBiaNT;
        private System.Windows.Forms.Label label16;
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnlLeft;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label8;
        private CustomControls.MultiSearchDropDown cmbPTTT;
        private System.Windows.Forms.Label label12;
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNo;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtMucThueSuat;
        private DevExpress.XtraEditors.TextEdit txtCty;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        private System.Windows.Forms.Panel pnRight;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider2;
        private DividerPanel.Divider divider7;
        internal CustomControls.MultiSearchDropDown cmbDoiTuong;
        private System.Windows.Forms.Panel panelDetail;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private DevExpress.XtraEditors.SimpleButton btnTinhGiaXuatKho;
        private System.Windows.Forms.Label label18;
        private DividerPanel.Divider divider5;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanGiaVon;
        private System.Windows.Forms.Label label19;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private System.Windows.Forms.Label label21;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        public CustomControls.MultiSearchDropDown cmbKho;
        public CustomControls.CustomGrid customGridKhoanMuc;
        private System.Windows.Forms.Label label22;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieu;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromPhieuNhap;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.TextEdit txtCongNo;
        private CustomControls.NumericTextEdit nmrSoNgayThanhToan;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private DevExpress.XtraEditors.TextEdit txtTienTraTruoc;
        private System.Windows.Forms.Label lblTienTraTruoc;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private DevExpress.XtraEditors.TextEdit txtSoNoCu;
        private System.Windows.Forms.Label lblSoNoCu;
        private DevExpress.XtraEditors.TextEdit txtSoNoMoi;
        private System.Windows.Forms.Label lblSoNoMoi;
        private DevExpress.XtraEditors.SimpleButton btnCalculateChietKhau;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.TextEdit txtMST;
        private System.Windows.Forms.Label label29;
        private DevExpress.XtraEditors.TextEdit txtDiaChi;
        private DevExpress.XtraEditors.TextEdit txtHoTenBN;
        private System.Windows.Forms.Label label30;
        private CustomControls.NumericTextEdit txtSDTBN;
        protected DevExpress.XtraEditors.SimpleButton btnPrintMauBL;
        private CustomControls.MultiSearchDropDown cmbKyHieuHoaDonInvoice;
        private DevExpress.XtraEditors.SimpleButton btnDownPDFInvoice;
        private DevExpress.XtraEditors.SimpleButton btnDSinvoice;
        private DevExpress.XtraEditors.SimpleButton btnCapNhatInvioce;
        private DevExpress.XtraEditors.SimpleButton btnSaveInvoice;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit txtSTK;
        private System.Windows.Forms.Label label32;
        private DevExpress.XtraEditors.TextEdit txtNganHang;
        private System.Windows.Forms.Label label31;
        private DividerPanel.Divider divider4;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TextEdit txtCCCD;
        private System.Windows.Forms.Label label33;
        protected DevExpress.XtraEditors.SimpleButton btnTaoPhieuThu;
        protected System.Data.DataTable _DataTableDetailCongCuDatHang;
	}
}
