namespace Portal
{
    partial class FrmEditThongSoAnChoDeveloper
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.linkLblCauHinhGiaoDienDanhSachChungTu = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhGiaoDienChungTu = new System.Windows.Forms.LinkLabel();
            this.linkLblStoreID = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhHanSuDung = new System.Windows.Forms.LinkLabel();
            this.linkLblNhoGiaTuDongLuu = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhKhac = new System.Windows.Forms.LinkLabel();
            this.linkLblTenDoanhNghiep = new System.Windows.Forms.LinkLabel();
            this.linkLblPhuongPhapTinhGiaTonKho = new System.Windows.Forms.LinkLabel();
            this.linkLblNamTaiChinh = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhFunction = new System.Windows.Forms.LinkLabel();
            this.lblEditNumberOfkhoLimit = new System.Windows.Forms.LinkLabel();
            this.lblNgayCapNhatChungTuGanNhat = new System.Windows.Forms.Label();
            this.btnTaoFileZip = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateNhapXuatTon = new DevExpress.XtraEditors.SimpleButton();
            this.btnInstallService = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnInstallService = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(624, 200);
            // 
            // linkLblCauHinhGiaoDienDanhSachChungTu
            // 
            this.linkLblCauHinhGiaoDienDanhSachChungTu.AutoSize = true;
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Location = new System.Drawing.Point(38, 13);
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Name = "linkLblCauHinhGiaoDienDanhSachChungTu";
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Size = new System.Drawing.Size(193, 13);
            this.linkLblCauHinhGiaoDienDanhSachChungTu.TabIndex = 1;
            this.linkLblCauHinhGiaoDienDanhSachChungTu.TabStop = true;
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Text = "Cấu hình giao diện dach sách chứng từ";
            this.linkLblCauHinhGiaoDienDanhSachChungTu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhGiaoDienDanhSachChungTu_LinkClicked);
            // 
            // linkLblCauHinhGiaoDienChungTu
            // 
            this.linkLblCauHinhGiaoDienChungTu.AutoSize = true;
            this.linkLblCauHinhGiaoDienChungTu.Location = new System.Drawing.Point(38, 41);
            this.linkLblCauHinhGiaoDienChungTu.Name = "linkLblCauHinhGiaoDienChungTu";
            this.linkLblCauHinhGiaoDienChungTu.Size = new System.Drawing.Size(142, 13);
            this.linkLblCauHinhGiaoDienChungTu.TabIndex = 2;
            this.linkLblCauHinhGiaoDienChungTu.TabStop = true;
            this.linkLblCauHinhGiaoDienChungTu.Text = "Cấu hình giao diện chứng từ";
            this.linkLblCauHinhGiaoDienChungTu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhGiaoDienChungTu_LinkClicked);
            // 
            // linkLblStoreID
            // 
            this.linkLblStoreID.AutoSize = true;
            this.linkLblStoreID.Location = new System.Drawing.Point(38, 70);
            this.linkLblStoreID.Name = "linkLblStoreID";
            this.linkLblStoreID.Size = new System.Drawing.Size(133, 13);
            this.linkLblStoreID.TabIndex = 3;
            this.linkLblStoreID.TabStop = true;
            this.linkLblStoreID.Text = "Đặt StoreID cho cửa hàng";
            this.linkLblStoreID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblStoreID_LinkClicked);
            // 
            // linkLblCauHinhHanSuDung
            // 
            this.linkLblCauHinhHanSuDung.AutoSize = true;
            this.linkLblCauHinhHanSuDung.Location = new System.Drawing.Point(38, 98);
            this.linkLblCauHinhHanSuDung.Name = "linkLblCauHinhHanSuDung";
            this.linkLblCauHinhHanSuDung.Size = new System.Drawing.Size(112, 13);
            this.linkLblCauHinhHanSuDung.TabIndex = 4;
            this.linkLblCauHinhHanSuDung.TabStop = true;
            this.linkLblCauHinhHanSuDung.Text = "Cấu hình hạn sử dụng";
            this.linkLblCauHinhHanSuDung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhHanSuDung_LinkClicked);
            // 
            // linkLblNhoGiaTuDongLuu
            // 
            this.linkLblNhoGiaTuDongLuu.AutoSize = true;
            this.linkLblNhoGiaTuDongLuu.Location = new System.Drawing.Point(38, 127);
            this.linkLblNhoGiaTuDongLuu.Name = "linkLblNhoGiaTuDongLuu";
            this.linkLblNhoGiaTuDongLuu.Size = new System.Drawing.Size(157, 13);
            this.linkLblNhoGiaTuDongLuu.TabIndex = 5;
            this.linkLblNhoGiaTuDongLuu.TabStop = true;
            this.linkLblNhoGiaTuDongLuu.Text = "Cấu hình nhớ giá + tự động lưu";
            this.linkLblNhoGiaTuDongLuu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNhoGiaTuDongLuu_LinkClicked);
            // 
            // linkLblCauHinhKhac
            // 
            this.linkLblCauHinhKhac.AutoSize = true;
            this.linkLblCauHinhKhac.Location = new System.Drawing.Point(291, 13);
            this.linkLblCauHinhKhac.Name = "linkLblCauHinhKhac";
            this.linkLblCauHinhKhac.Size = new System.Drawing.Size(74, 13);
            this.linkLblCauHinhKhac.TabIndex = 6;
            this.linkLblCauHinhKhac.TabStop = true;
            this.linkLblCauHinhKhac.Text = "Cấu hình khác";
            this.linkLblCauHinhKhac.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhKhac_LinkClicked);
            // 
            // linkLblTenDoanhNghiep
            // 
            this.linkLblTenDoanhNghiep.AutoSize = true;
            this.linkLblTenDoanhNghiep.Location = new System.Drawing.Point(291, 41);
            this.linkLblTenDoanhNghiep.Name = "linkLblTenDoanhNghiep";
            this.linkLblTenDoanhNghiep.Size = new System.Drawing.Size(163, 13);
            this.linkLblTenDoanhNghiep.TabIndex = 7;
            this.linkLblTenDoanhNghiep.TabStop = true;
            this.linkLblTenDoanhNghiep.Text = "Cấu hình thông tin doanh nghiệp";
            this.linkLblTenDoanhNghiep.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblTenDoanhNghiep_LinkClicked);
            // 
            // linkLblPhuongPhapTinhGiaTonKho
            // 
            this.linkLblPhuongPhapTinhGiaTonKho.AutoSize = true;
            this.linkLblPhuongPhapTinhGiaTonKho.Location = new System.Drawing.Point(291, 69);
            this.linkLblPhuongPhapTinhGiaTonKho.Name = "linkLblPhuongPhapTinhGiaTonKho";
            this.linkLblPhuongPhapTinhGiaTonKho.Size = new System.Drawing.Size(193, 13);
            this.linkLblPhuongPhapTinhGiaTonKho.TabIndex = 8;
            this.linkLblPhuongPhapTinhGiaTonKho.TabStop = true;
            this.linkLblPhuongPhapTinhGiaTonKho.Text = "Cấu hình phương pháp tính giá tồn kho";
            this.linkLblPhuongPhapTinhGiaTonKho.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblPhuongPhapTinhGiaTonKho_LinkClicked);
            // 
            // linkLblNamTaiChinh
            // 
            this.linkLblNamTaiChinh.AutoSize = true;
            this.linkLblNamTaiChinh.Location = new System.Drawing.Point(291, 98);
            this.linkLblNamTaiChinh.Name = "linkLblNamTaiChinh";
            this.linkLblNamTaiChinh.Size = new System.Drawing.Size(115, 13);
            this.linkLblNamTaiChinh.TabIndex = 9;
            this.linkLblNamTaiChinh.TabStop = true;
            this.linkLblNamTaiChinh.Text = "Cấu hình năm tài chính";
            this.linkLblNamTaiChinh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNamTaiChinh_LinkClicked);
            // 
            // linkLblCauHinhFunction
            // 
            this.linkLblCauHinhFunction.AutoSize = true;
            this.linkLblCauHinhFunction.Location = new System.Drawing.Point(291, 126);
            this.linkLblCauHinhFunction.Name = "linkLblCauHinhFunction";
            this.linkLblCauHinhFunction.Size = new System.Drawing.Size(120, 13);
            this.linkLblCauHinhFunction.TabIndex = 10;
            this.linkLblCauHinhFunction.TabStop = true;
            this.linkLblCauHinhFunction.Text = "Cấu hình bảng Function";
            this.linkLblCauHinhFunction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhFunction_LinkClicked);
            // 
            // lblEditNumberOfkhoLimit
            // 
            this.lblEditNumberOfkhoLimit.AutoSize = true;
            this.lblEditNumberOfkhoLimit.Location = new System.Drawing.Point(38, 156);
            this.lblEditNumberOfkhoLimit.Name = "lblEditNumberOfkhoLimit";
            this.lblEditNumberOfkhoLimit.Size = new System.Drawing.Size(161, 13);
            this.lblEditNumberOfkhoLimit.TabIndex = 11;
            this.lblEditNumberOfkhoLimit.TabStop = true;
            this.lblEditNumberOfkhoLimit.Text = "Giới hạn số lượng kho hoạt động";
            this.lblEditNumberOfkhoLimit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEditNumberOfkhoLimit_LinkClicked);
            // 
            // lblNgayCapNhatChungTuGanNhat
            // 
            this.lblNgayCapNhatChungTuGanNhat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNgayCapNhatChungTuGanNhat.AutoSize = true;
            this.lblNgayCapNhatChungTuGanNhat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNgayCapNhatChungTuGanNhat.ForeColor = System.Drawing.Color.Red;
            this.lblNgayCapNhatChungTuGanNhat.Location = new System.Drawing.Point(38, 200);
            this.lblNgayCapNhatChungTuGanNhat.Name = "lblNgayCapNhatChungTuGanNhat";
            this.lblNgayCapNhatChungTuGanNhat.Size = new System.Drawing.Size(194, 13);
            this.lblNgayCapNhatChungTuGanNhat.TabIndex = 12;
            this.lblNgayCapNhatChungTuGanNhat.Text = "Ngày cập nhật chứng từ gần nhất";
            // 
            // btnTaoFileZip
            // 
            this.btnTaoFileZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTaoFileZip.Location = new System.Drawing.Point(525, 12);
            this.btnTaoFileZip.Name = "btnTaoFileZip";
            this.btnTaoFileZip.Size = new System.Drawing.Size(145, 23);
            this.btnTaoFileZip.TabIndex = 2002;
            this.btnTaoFileZip.TabStop = false;
            this.btnTaoFileZip.Text = "Tạo file zip";
            this.btnTaoFileZip.Click += new System.EventHandler(this.btnTaoFileZip_Click);
            // 
            // btnUpdateNhapXuatTon
            // 
            this.btnUpdateNhapXuatTon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateNhapXuatTon.Location = new System.Drawing.Point(525, 41);
            this.btnUpdateNhapXuatTon.Name = "btnUpdateNhapXuatTon";
            this.btnUpdateNhapXuatTon.Size = new System.Drawing.Size(145, 23);
            this.btnUpdateNhapXuatTon.TabIndex = 2002;
            this.btnUpdateNhapXuatTon.TabStop = false;
            this.btnUpdateNhapXuatTon.Text = "Cập nhật Nhập xuất tồn";
            this.btnUpdateNhapXuatTon.Click += new System.EventHandler(this.btnUpdateNhapXuatTon_Click);
            // 
            // btnInstallService
            // 
            this.btnInstallService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstallService.Location = new System.Drawing.Point(525, 70);
            this.btnInstallService.Name = "btnInstallService";
            this.btnInstallService.Size = new System.Drawing.Size(145, 23);
            this.btnInstallService.TabIndex = 2002;
            this.btnInstallService.TabStop = false;
            this.btnInstallService.Text = "Cài đặt dịch vụ";
            this.btnInstallService.Click += new System.EventHandler(this.btnInstallService_Click);
            // 
            // btnUnInstallService
            // 
            this.btnUnInstallService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnInstallService.Location = new System.Drawing.Point(525, 99);
            this.btnUnInstallService.Name = "btnUnInstallService";
            this.btnUnInstallService.Size = new System.Drawing.Size(145, 23);
            this.btnUnInstallService.TabIndex = 2002;
            this.btnUnInstallService.TabStop = false;
            this.btnUnInstallService.Text = "Gỡ bỏ dịch vụ";
            this.btnUnInstallService.Click += new System.EventHandler(this.btnUnInstallService_Click);
            // 
            // FrmEditThongSoAnChoDeveloper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 235);
            this.Controls.Add(this.btnUnInstallService);
            this.Controls.Add(this.btnInstallService);
            this.Controls.Add(this.btnUpdateNhapXuatTon);
            this.Controls.Add(this.btnTaoFileZip);
            this.Controls.Add(this.lblNgayCapNhatChungTuGanNhat);
            this.Controls.Add(this.lblEditNumberOfkhoLimit);
            this.Controls.Add(this.linkLblCauHinhFunction);
            this.Controls.Add(this.linkLblNamTaiChinh);
            this.Controls.Add(this.linkLblPhuongPhapTinhGiaTonKho);
            this.Controls.Add(this.linkLblTenDoanhNghiep);
            this.Controls.Add(this.linkLblCauHinhKhac);
            this.Controls.Add(this.linkLblNhoGiaTuDongLuu);
            this.Controls.Add(this.linkLblCauHinhHanSuDung);
            this.Controls.Add(this.linkLblStoreID);
            this.Controls.Add(this.linkLblCauHinhGiaoDienChungTu);
            this.Controls.Add(this.linkLblCauHinhGiaoDienDanhSachChungTu);
            this.MaximizeBox = false;
            this.Name = "FrmEditThongSoAnChoDeveloper";
            this.Text = "Cấu hình các thông số (dành cho Developer)";
            this.Load += new System.EventHandler(this.FrmEditThongSoAnChoDeveloper_Load);
            this.Controls.SetChildIndex(this.linkLblCauHinhGiaoDienDanhSachChungTu, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhGiaoDienChungTu, 0);
            this.Controls.SetChildIndex(this.linkLblStoreID, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhHanSuDung, 0);
            this.Controls.SetChildIndex(this.linkLblNhoGiaTuDongLuu, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhKhac, 0);
            this.Controls.SetChildIndex(this.linkLblTenDoanhNghiep, 0);
            this.Controls.SetChildIndex(this.linkLblPhuongPhapTinhGiaTonKho, 0);
            this.Controls.SetChildIndex(this.linkLblNamTaiChinh, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhFunction, 0);
            this.Controls.SetChildIndex(this.lblEditNumberOfkhoLimit, 0);
            this.Controls.SetChildIndex(this.lblNgayCapNhatChungTuGanNhat, 0);
            this.Controls.SetChildIndex(this.btnTaoFileZip, 0);
            this.Controls.SetChildIndex(this.btnUpdateNhapXuatTon, 0);
            this.Controls.SetChildIndex(this.btnInstallService, 0);
            this.Controls.SetChildIndex(this.btnUnInstallService, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel linkLblCauHinhGiaoDienDanhSachChungTu;
        private System.Windows.Forms.LinkLabel linkLblCauHinhGiaoDienChungTu;
        private System.Windows.Forms.LinkLabel linkLblStoreID;
        private System.Windows.Forms.LinkLabel linkLblCauHinhHanSuDung;
        private System.Windows.Forms.LinkLabel linkLblNhoGiaTuDongLuu;
        private System.Windows.Forms.LinkLabel linkLblCauHinhKhac;
        private System.Windows.Forms.LinkLabel linkLblTenDoanhNghiep;
        private System.Windows.Forms.LinkLabel linkLblPhuongPhapTinhGiaTonKho;
        private System.Windows.Forms.LinkLabel linkLblNamTaiChinh;
        private System.Windows.Forms.LinkLabel linkLblCauHinhFunction;
        private System.Windows.Forms.LinkLabel lblEditNumberOfkhoLimit;
        private System.Windows.Forms.Label lblNgayCapNhatChungTuGanNhat;
        protected DevExpress.XtraEditors.SimpleButton btnTaoFileZip;
        protected DevExpress.XtraEditors.SimpleButton btnUpdateNhapXuatTon;
        protected DevExpress.XtraEditors.SimpleButton btnInstallService;
        protected DevExpress.XtraEditors.SimpleButton btnUnInstallService;
    }
}
