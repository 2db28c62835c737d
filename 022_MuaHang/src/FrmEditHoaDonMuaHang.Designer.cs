namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang : BasicForms.FrmEditChungTu
    {
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtMucThueSuat;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        private System.Windows.Forms.Label lblSoTienNT;
        private System.Windows.Forms.Label lblTienVat;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private System.Windows.Forms.Label lblTienHang;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanCo;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label8;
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
        public CustomControls.MultiSearchDropDown cmbDoiTuong;
        private System.Windows.Forms.Panel panelPhieuNhapKho;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcel;
        private System.Windows.Forms.Label label6;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private DividerPanel.Divider divider5;
        private System.Windows.Forms.Label label11;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        private System.Windows.Forms.Label label15;
        public CustomControls.CustomGrid customGridKhoanMuc;
        public CustomControls.MultiSearchDropDown cmbKho;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolTip toolTip1;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieu;
        private DevExpress.XtraEditors.SimpleButton btnTaoVTHH;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.TextEdit txtCongNo;
        private System.Windows.Forms.Panel pnRight;
        private CustomControls.NumericTextEdit nmrSoNgayThanhToan;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private CustomControls.MultiSearchDropDown cmbTienTe;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHangHoa;
        private System.Windows.Forms.ToolStripMenuItem danhMụcHàngHóaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thêmMớiHàngHóaToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromBangKe;
        private System.Windows.Forms.ToolStripMenuItem điềnLạiGiáBánLẻTừDanhMụcChoCácHàngTrongHóaĐơnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sửaThôngTinHàngHóaF11ToolStripMenuItem;
        protected DevExpress.XtraEditors.SimpleButton btnReloadHangHoa;
        private DevExpress.XtraEditors.SimpleButton btnCalculateChietKhau;
        private DevExpress.XtraEditors.SimpleButton btnDienTuPMBanHang;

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
