using BasicForms;

namespace ListForms
{
    public partial class FrmEditSuKien : FrmBaseEditForm
    {
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageThongTinChung;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFINALSETUP;
        private System.Windows.Forms.Label label2;
        protected DevExpress.XtraEditors.SimpleButton btnBuaAn;
        private CustomControls.MultiSearchDropDown cmbCongViec;
        protected DevExpress.XtraEditors.SimpleButton btnLichXe;
        protected DevExpress.XtraEditors.SimpleButton btnLichMayBay;
        private System.Windows.Forms.Label label1;
        private CustomControls.MultiSearchDropDown cmbKhachHang;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private CustomControls.MultiSearchDropDown cmbAdmin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label6;
        private CustomControls.MultiSearchDropDown cmbPurchasing;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.MemoEdit txtTenHoiNghi;
        private DevExpress.XtraEditors.DateEdit dateNgayKetThuc;
        private DevExpress.XtraEditors.DateEdit dateNgayBatDau;
        private DevExpress.XtraEditors.CheckEdit chkDatAn;
        private DevExpress.XtraEditors.CheckEdit chkDatXe;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.DateEdit dateHanPO;
        private System.Windows.Forms.Label label19;
        private CustomControls.MultiSearchDropDown cmbTrangThai;
        private CustomControls.MultiSearchDropDown cmbKeToan;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.TextEdit txtGhiChu;
        private DevExpress.XtraEditors.TextEdit txtLuuY;
        private DevExpress.XtraEditors.MemoEdit txtDiaDiem;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.DateEdit dateNgayXuatHoaDon;
        private DevExpress.XtraEditors.DateEdit dateNgayPO;
        private System.Windows.Forms.Label label23;
        protected DevExpress.XtraEditors.SimpleButton btnNguonLuc;
        private System.Windows.Forms.Label label26;
        private CustomControls.MultiSearchDropDown cmbBieuMau;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.TextEdit txtSoPO;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private DevExpress.XtraEditors.DateEdit dateNgayThnahToanDuKiem;
        private DevExpress.XtraEditors.DateEdit dateNgayThanhToanThucTe;
        private DevExpress.XtraEditors.TextEdit txtSoHopDong;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraEditors.TextEdit txtSoHoaDon;
        private System.Windows.Forms.Label label29;
        private CustomControls.MultiSearchDropDown cmbKyThuat;
        protected DevExpress.XtraEditors.SimpleButton btnTrangThietBiSuDung;
        private DevExpress.XtraEditors.TextEdit txtMa;
        private System.Windows.Forms.Label label7;
        protected DevExpress.XtraEditors.SimpleButton btnUploadFile;
        private System.Windows.Forms.Label label32;
        private CustomControls.MultiSearchDropDown cmbTinhTP;
        private CustomControls.NumericTextEdit nmrSLKhach;
        private CustomControls.NumericTextEdit nmrThoiGianNgay;
        private CustomControls.MultiSearchDropDownForReason cmbrWebbinar;
        private CustomControls.NumericTextEdit nmrGiaTriPO;
        private CustomControls.NumericTextEdit nmrGiaTriHoaDon;
        protected DevExpress.XtraEditors.SimpleButton btnLuu;
        protected DevExpress.XtraEditors.SimpleButton btnAddCongViec;
        private DevExpress.XtraGrid.GridControl gridControlFINALSETUP;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewFINALSETUP;
        private DevExpress.XtraGrid.Columns.GridColumn colCongViec;
        private DevExpress.XtraGrid.Columns.GridColumn colNoiDung;
        private DevExpress.XtraGrid.Columns.GridColumn colGhiChuTuNV;
        private DevExpress.XtraGrid.Columns.GridColumn colGhiChuTuAdmin;
        private DevExpress.XtraGrid.Columns.GridColumn colNguoiThucHien;
        private DevExpress.XtraGrid.Columns.GridColumn colDeadline;
        private DevExpress.XtraGrid.Columns.GridColumn colNgayHoanThanh;
        private DevExpress.XtraGrid.Columns.GridColumn colCongViecCha;
        protected DevExpress.XtraEditors.SimpleButton btnNhanLuc;
        public DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        protected DevExpress.XtraEditors.SimpleButton btnLichKhachSan;
        private DevExpress.XtraEditors.CheckEdit chkCheckKyThuat;
        private DevExpress.XtraEditors.CheckEdit chkDatKS;
        private DevExpress.XtraEditors.CheckEdit chkDatVeMayBay;
        private DevExpress.XtraEditors.TextEdit txtDienThoaiKH;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label3;
        protected DevExpress.XtraEditors.SimpleButton btnVanDeGiaiPhap;
        protected DevExpress.XtraEditors.SimpleButton btnHoiDapThuongGap;
        protected DevExpress.XtraEditors.SimpleButton btnDongSuKien;
        private DevExpress.XtraEditors.SpinEdit nmrSoNgayCanhBao;
        private DevExpress.XtraEditors.DateEdit dateNgayCanhBao;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private DevExpress.XtraEditors.TextEdit txtNoiDungCanhBao;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private CustomControls.MultiSearchDropDown cmbNhanVienTrucThuoc;
        private System.Windows.Forms.LinkLabel lblLuuYNhanVien;
        private System.Windows.Forms.LinkLabel lblLuuYCty;
        protected DevExpress.XtraEditors.SimpleButton btnCreateRestorePoint;
        private FrmEditSuKien.OnClosedForm onClosedForm;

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
