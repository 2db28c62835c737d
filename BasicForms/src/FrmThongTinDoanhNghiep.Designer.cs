namespace BasicForms
{
    partial class FrmThongTinDoanhNghiep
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

        private void InitializeComponent()
        {
            this.lblTenDoanhNghiep = new DevExpress.XtraEditors.LabelControl();
            this.txtTenDoanhNghiep = new DevExpress.XtraEditors.TextEdit();
            this.lblDiaChi = new DevExpress.XtraEditors.LabelControl();
            this.txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.lblQuanHuyen = new DevExpress.XtraEditors.LabelControl();
            this.txtQuanHuyen = new DevExpress.XtraEditors.TextEdit();
            this.lblTinhThanh = new DevExpress.XtraEditors.LabelControl();
            this.txtTinhThanh = new DevExpress.XtraEditors.TextEdit();
            this.lblMaSoThue = new DevExpress.XtraEditors.LabelControl();
            this.txtMaSoThue = new DevExpress.XtraEditors.TextEdit();
            this.lblDienThoai = new DevExpress.XtraEditors.LabelControl();
            this.txtDienThoai = new DevExpress.XtraEditors.TextEdit();
            this.lblFax = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblSoTaiKhoan = new DevExpress.XtraEditors.LabelControl();
            this.txtSoTaiKhoan = new DevExpress.XtraEditors.TextEdit();
            this.lblTenNganHang = new DevExpress.XtraEditors.LabelControl();
            this.txtTenNganHang = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoanhNghiep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuanHuyen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTinhThanh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenNganHang.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTenDoanhNghiep
            // 
            this.lblTenDoanhNghiep.Location = new System.Drawing.Point(12, 15);
            this.lblTenDoanhNghiep.Name = "lblTenDoanhNghiep";
            this.lblTenDoanhNghiep.Text = "Tên doanh nghiệp";
            // 
            // txtTenDoanhNghiep
            // 
            this.txtTenDoanhNghiep.Location = new System.Drawing.Point(132, 12);
            this.txtTenDoanhNghiep.Name = "txtTenDoanhNghiep";
            this.txtTenDoanhNghiep.Size = new System.Drawing.Size(364, 20);
            this.txtTenDoanhNghiep.TabIndex = 0;
            // 
            // lblDiaChi
            // 
            this.lblDiaChi.Location = new System.Drawing.Point(12, 43);
            this.lblDiaChi.Name = "lblDiaChi";
            this.lblDiaChi.Text = "Địa chỉ";
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Location = new System.Drawing.Point(132, 40);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(364, 20);
            this.txtDiaChi.TabIndex = 1;
            // 
            // lblQuanHuyen
            // 
            this.lblQuanHuyen.Location = new System.Drawing.Point(12, 71);
            this.lblQuanHuyen.Name = "lblQuanHuyen";
            this.lblQuanHuyen.Text = "Quận/Huyện";
            // 
            // txtQuanHuyen
            // 
            this.txtQuanHuyen.Location = new System.Drawing.Point(132, 68);
            this.txtQuanHuyen.Name = "txtQuanHuyen";
            this.txtQuanHuyen.Size = new System.Drawing.Size(364, 20);
            this.txtQuanHuyen.TabIndex = 2;
            // 
            // lblTinhThanh
            // 
            this.lblTinhThanh.Location = new System.Drawing.Point(12, 99);
            this.lblTinhThanh.Name = "lblTinhThanh";
            this.lblTinhThanh.Text = "Tỉnh/Thành phố";
            // 
            // txtTinhThanh
            // 
            this.txtTinhThanh.Location = new System.Drawing.Point(132, 96);
            this.txtTinhThanh.Name = "txtTinhThanh";
            this.txtTinhThanh.Size = new System.Drawing.Size(364, 20);
            this.txtTinhThanh.TabIndex = 3;
            // 
            // lblMaSoThue
            // 
            this.lblMaSoThue.Location = new System.Drawing.Point(12, 127);
            this.lblMaSoThue.Name = "lblMaSoThue";
            this.lblMaSoThue.Text = "Mã số thuế";
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.Location = new System.Drawing.Point(132, 124);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(364, 20);
            this.txtMaSoThue.TabIndex = 4;
            // 
            // lblDienThoai
            // 
            this.lblDienThoai.Location = new System.Drawing.Point(12, 155);
            this.lblDienThoai.Name = "lblDienThoai";
            this.lblDienThoai.Text = "Điện thoại";
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.Location = new System.Drawing.Point(132, 152);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(364, 20);
            this.txtDienThoai.TabIndex = 5;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(12, 183);
            this.lblFax.Name = "lblFax";
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(132, 180);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(364, 20);
            this.txtFax.TabIndex = 6;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(12, 211);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(132, 208);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(364, 20);
            this.txtEmail.TabIndex = 7;
            // 
            // lblSoTaiKhoan
            // 
            this.lblSoTaiKhoan.Location = new System.Drawing.Point(12, 239);
            this.lblSoTaiKhoan.Name = "lblSoTaiKhoan";
            this.lblSoTaiKhoan.Text = "Số tài khoản";
            // 
            // txtSoTaiKhoan
            // 
            this.txtSoTaiKhoan.Location = new System.Drawing.Point(132, 236);
            this.txtSoTaiKhoan.Name = "txtSoTaiKhoan";
            this.txtSoTaiKhoan.Size = new System.Drawing.Size(364, 20);
            this.txtSoTaiKhoan.TabIndex = 8;
            // 
            // lblTenNganHang
            // 
            this.lblTenNganHang.Location = new System.Drawing.Point(12, 267);
            this.lblTenNganHang.Name = "lblTenNganHang";
            this.lblTenNganHang.Text = "Tên ngân hàng";
            // 
            // txtTenNganHang
            // 
            this.txtTenNganHang.Location = new System.Drawing.Point(132, 264);
            this.txtTenNganHang.Name = "txtTenNganHang";
            this.txtTenNganHang.Size = new System.Drawing.Size(364, 20);
            this.txtTenNganHang.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(346, 298);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(433, 298);
            // 
            // FrmThongTinDoanhNghiep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 333);
            this.Controls.Add(this.lblTenDoanhNghiep);
            this.Controls.Add(this.txtTenDoanhNghiep);
            this.Controls.Add(this.lblDiaChi);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.lblQuanHuyen);
            this.Controls.Add(this.txtQuanHuyen);
            this.Controls.Add(this.lblTinhThanh);
            this.Controls.Add(this.txtTinhThanh);
            this.Controls.Add(this.lblMaSoThue);
            this.Controls.Add(this.txtMaSoThue);
            this.Controls.Add(this.lblDienThoai);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.lblFax);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblSoTaiKhoan);
            this.Controls.Add(this.txtSoTaiKhoan);
            this.Controls.Add(this.lblTenNganHang);
            this.Controls.Add(this.txtTenNganHang);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmThongTinDoanhNghiep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin doanh nghiệp";
            this.Load += new System.EventHandler(this.FrmThongTinDoanhNghiep_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoanhNghiep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuanHuyen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTinhThanh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenNganHang.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblTenDoanhNghiep;
        private DevExpress.XtraEditors.TextEdit txtTenDoanhNghiep;
        private DevExpress.XtraEditors.LabelControl lblDiaChi;
        private DevExpress.XtraEditors.TextEdit txtDiaChi;
        private DevExpress.XtraEditors.LabelControl lblQuanHuyen;
        private DevExpress.XtraEditors.TextEdit txtQuanHuyen;
        private DevExpress.XtraEditors.LabelControl lblTinhThanh;
        private DevExpress.XtraEditors.TextEdit txtTinhThanh;
        private DevExpress.XtraEditors.LabelControl lblMaSoThue;
        private DevExpress.XtraEditors.TextEdit txtMaSoThue;
        private DevExpress.XtraEditors.LabelControl lblDienThoai;
        private DevExpress.XtraEditors.TextEdit txtDienThoai;
        private DevExpress.XtraEditors.LabelControl lblFax;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblSoTaiKhoan;
        private DevExpress.XtraEditors.TextEdit txtSoTaiKhoan;
        private DevExpress.XtraEditors.LabelControl lblTenNganHang;
        private DevExpress.XtraEditors.TextEdit txtTenNganHang;
    }
}
