namespace BanHang
{
    public partial class FrmEditHangBanTraLaiBanLe : BasicForms.FrmEditChungTu
    {
        private const int _SearchIdleTime = 500;

        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnlLeft;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        private System.Windows.Forms.Panel pnRight;
        private DevExpress.XtraEditors.TextEdit txtSoChungTuGo;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        internal DevExpress.XtraEditors.TextEdit txtTyGia;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Label lblTyGia;
        private DividerPanel.Divider divider7;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanThanhToan;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label4;
        private CustomControls.MultiSearchDropDown cmbPhuongThucThanhToan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private DevExpress.XtraEditors.TextEdit txtTienTheoGiaBiaNT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.TextEdit txtTienChietKhauNT;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelPhieuXuatKho;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;
        private System.Windows.Forms.Label label10;
        private DividerPanel.Divider divider5;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        private System.Windows.Forms.Label lblTongGiaVon;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanGiaVon;
        private System.Windows.Forms.Label label19;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private System.Windows.Forms.Label label21;
        private CustomControls.MultiSearchDropDown cmbKho;
        public CustomControls.CustomGrid customGridKhoanMuc;
        private System.Windows.Forms.Label label22;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromPhieuXuat;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieu;
        protected DevExpress.XtraEditors.SimpleButton btnPrintMauBanLe;
        private System.Windows.Forms.Timer timer;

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
    }
}
