namespace BasicForms
{
    partial class FrmAboutUs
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
            this.lblChuongTrinh = new DevExpress.XtraEditors.LabelControl();
            this.txtChuongTrinh = new DevExpress.XtraEditors.TextEdit();
            this.lblPhienBan = new DevExpress.XtraEditors.LabelControl();
            this.txtPhienBan = new DevExpress.XtraEditors.TextEdit();
            this.lblDoanhNghiep = new DevExpress.XtraEditors.LabelControl();
            this.txtDoanhNghiep = new DevExpress.XtraEditors.TextEdit();
            this.lblCoSoDuLieu = new DevExpress.XtraEditors.LabelControl();
            this.txtCoSoDuLieu = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuongTrinh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhienBan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoanhNghiep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoSoDuLieu.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChuongTrinh
            // 
            this.lblChuongTrinh.Location = new System.Drawing.Point(12, 15);
            this.lblChuongTrinh.Name = "lblChuongTrinh";
            this.lblChuongTrinh.Text = "Chương trình";
            // 
            // txtChuongTrinh
            // 
            this.txtChuongTrinh.Location = new System.Drawing.Point(132, 12);
            this.txtChuongTrinh.Name = "txtChuongTrinh";
            this.txtChuongTrinh.Size = new System.Drawing.Size(264, 20);
            this.txtChuongTrinh.TabIndex = 0;
            this.txtChuongTrinh.Properties.ReadOnly = true;
            // 
            // lblPhienBan
            // 
            this.lblPhienBan.Location = new System.Drawing.Point(12, 43);
            this.lblPhienBan.Name = "lblPhienBan";
            this.lblPhienBan.Text = "Phiên bản";
            // 
            // txtPhienBan
            // 
            this.txtPhienBan.Location = new System.Drawing.Point(132, 40);
            this.txtPhienBan.Name = "txtPhienBan";
            this.txtPhienBan.Size = new System.Drawing.Size(264, 20);
            this.txtPhienBan.TabIndex = 1;
            this.txtPhienBan.Properties.ReadOnly = true;
            // 
            // lblDoanhNghiep
            // 
            this.lblDoanhNghiep.Location = new System.Drawing.Point(12, 71);
            this.lblDoanhNghiep.Name = "lblDoanhNghiep";
            this.lblDoanhNghiep.Text = "Doanh nghiệp";
            // 
            // txtDoanhNghiep
            // 
            this.txtDoanhNghiep.Location = new System.Drawing.Point(132, 68);
            this.txtDoanhNghiep.Name = "txtDoanhNghiep";
            this.txtDoanhNghiep.Size = new System.Drawing.Size(264, 20);
            this.txtDoanhNghiep.TabIndex = 2;
            this.txtDoanhNghiep.Properties.ReadOnly = true;
            // 
            // lblCoSoDuLieu
            // 
            this.lblCoSoDuLieu.Location = new System.Drawing.Point(12, 99);
            this.lblCoSoDuLieu.Name = "lblCoSoDuLieu";
            this.lblCoSoDuLieu.Text = "Cơ sở dữ liệu";
            // 
            // txtCoSoDuLieu
            // 
            this.txtCoSoDuLieu.Location = new System.Drawing.Point(132, 96);
            this.txtCoSoDuLieu.Name = "txtCoSoDuLieu";
            this.txtCoSoDuLieu.Size = new System.Drawing.Size(264, 20);
            this.txtCoSoDuLieu.TabIndex = 3;
            this.txtCoSoDuLieu.Properties.ReadOnly = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(333, 130);
            // 
            // FrmAboutUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 165);
            this.Controls.Add(this.lblChuongTrinh);
            this.Controls.Add(this.txtChuongTrinh);
            this.Controls.Add(this.lblPhienBan);
            this.Controls.Add(this.txtPhienBan);
            this.Controls.Add(this.lblDoanhNghiep);
            this.Controls.Add(this.txtDoanhNghiep);
            this.Controls.Add(this.lblCoSoDuLieu);
            this.Controls.Add(this.txtCoSoDuLieu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAboutUs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin chương trình";
            this.Load += new System.EventHandler(this.FrmAboutUs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtChuongTrinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhienBan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoanhNghiep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoSoDuLieu.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblChuongTrinh;
        private DevExpress.XtraEditors.TextEdit txtChuongTrinh;
        private DevExpress.XtraEditors.LabelControl lblPhienBan;
        private DevExpress.XtraEditors.TextEdit txtPhienBan;
        private DevExpress.XtraEditors.LabelControl lblDoanhNghiep;
        private DevExpress.XtraEditors.TextEdit txtDoanhNghiep;
        private DevExpress.XtraEditors.LabelControl lblCoSoDuLieu;
        private DevExpress.XtraEditors.TextEdit txtCoSoDuLieu;
    }
}
