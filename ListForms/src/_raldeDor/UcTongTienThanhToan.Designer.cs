namespace ListForms._raldeDor
{
    partial class UcTongTienThanhToan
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
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.txtPhanTramCK = new DevExpress.XtraEditors.TextEdit();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.txtTienGiaLe = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.txtTienChietKhau = new DevExpress.XtraEditors.TextEdit();
            this.lblQuyDoi = new DevExpress.XtraEditors.LabelControl();
            this.txtTienThanhToan = new DevExpress.XtraEditors.TextEdit();
            this.lblKhachDua = new DevExpress.XtraEditors.LabelControl();
            this.txtTienKhachDua = new DevExpress.XtraEditors.TextEdit();
            this.lblTienThua = new DevExpress.XtraEditors.LabelControl();
            this.txtTienTraLai = new DevExpress.XtraEditors.TextEdit();
            this.groupBoxBenhNhan = new System.Windows.Forms.GroupBox();
            this.txtTienMat = new DevExpress.XtraEditors.TextEdit();
            this.txtTienChuyenKhoan = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhanTramCK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienGiaLe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienChietKhau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienThanhToan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienKhachDua.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienTraLai.Properties)).BeginInit();
            this.groupBoxBenhNhan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienMat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienChuyenKhoan.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 18);
            this.label3.TabIndex = 10004;
            this.label3.Text = "% Chiết khấu";
            // 
            // txtPhanTramCK
            // 
            this.txtPhanTramCK.Location = new System.Drawing.Point(108, 46);
            this.txtPhanTramCK.Name = "txtPhanTramCK";
            this.txtPhanTramCK.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhanTramCK.Properties.Appearance.Options.UseFont = true;
            this.txtPhanTramCK.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPhanTramCK.Properties.ReadOnly = true;
            this.txtPhanTramCK.Size = new System.Drawing.Size(130, 24);
            this.txtPhanTramCK.TabIndex = 10006;
            this.txtPhanTramCK.EditValueChanged += new System.EventHandler(this.txtPhanTramCK_EditValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 18);
            this.label15.TabIndex = 10006;
            this.label15.Text = "Tiền giá lẻ";
            // 
            // txtTienGiaLe
            // 
            this.txtTienGiaLe.Location = new System.Drawing.Point(108, 16);
            this.txtTienGiaLe.Name = "txtTienGiaLe";
            this.txtTienGiaLe.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienGiaLe.Properties.Appearance.Options.UseFont = true;
            this.txtTienGiaLe.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTienGiaLe.Properties.ReadOnly = true;
            this.txtTienGiaLe.Size = new System.Drawing.Size(130, 24);
            this.txtTienGiaLe.TabIndex = 10005;
            this.txtTienGiaLe.TabStop = false;
            this.txtTienGiaLe.EditValueChanged += new System.EventHandler(this.txtTienGiaLe_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 18);
            this.label8.TabIndex = 10008;
            this.label8.Text = "Tiền CK";
            // 
            // txtTienChietKhau
            // 
            this.txtTienChietKhau.Location = new System.Drawing.Point(108, 76);
            this.txtTienChietKhau.Name = "txtTienChietKhau";
            this.txtTienChietKhau.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienChietKhau.Properties.Appearance.Options.UseFont = true;
            this.txtTienChietKhau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTienChietKhau.Properties.ReadOnly = true;
            this.txtTienChietKhau.Size = new System.Drawing.Size(130, 24);
            this.txtTienChietKhau.TabIndex = 10007;
            this.txtTienChietKhau.TabStop = false;
            this.txtTienChietKhau.EditValueChanged += new System.EventHandler(this.txtTienChietKhau_EditValueChanged);
            // 
            // lblQuyDoi
            // 
            this.lblQuyDoi.AutoSize = true;
            this.lblQuyDoi.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuyDoi.Location = new System.Drawing.Point(244, 19);
            this.lblQuyDoi.Name = "lblQuyDoi";
            this.lblQuyDoi.Size = new System.Drawing.Size(112, 18);
            this.lblQuyDoi.TabIndex = 10010;
            this.lblQuyDoi.Text = "Tiền thanh toán";
            // 
            // txtTienThanhToan
            // 
            this.txtTienThanhToan.Location = new System.Drawing.Point(362, 16);
            this.txtTienThanhToan.Name = "txtTienThanhToan";
            this.txtTienThanhToan.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienThanhToan.Properties.Appearance.Options.UseFont = true;
            this.txtTienThanhToan.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTienThanhToan.Properties.ReadOnly = true;
            this.txtTienThanhToan.Size = new System.Drawing.Size(130, 24);
            this.txtTienThanhToan.TabIndex = 10009;
            this.txtTienThanhToan.TabStop = false;
            this.txtTienThanhToan.EditValueChanged += new System.EventHandler(this.txtTienThanhToan_EditValueChanged);
            // 
            // lblKhachDua
            // 
            this.lblKhachDua.AutoSize = true;
            this.lblKhachDua.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKhachDua.Location = new System.Drawing.Point(244, 49);
            this.lblKhachDua.Name = "lblKhachDua";
            this.lblKhachDua.Size = new System.Drawing.Size(112, 18);
            this.lblKhachDua.TabIndex = 10014;
            this.lblKhachDua.Text = "Khách đưa (F6)";
            // 
            // txtTienKhachDua
            // 
            this.txtTienKhachDua.Location = new System.Drawing.Point(362, 46);
            this.txtTienKhachDua.Name = "txtTienKhachDua";
            this.txtTienKhachDua.Properties.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.txtTienKhachDua.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienKhachDua.Properties.Appearance.Options.UseBackColor = true;
            this.txtTienKhachDua.Properties.Appearance.Options.UseFont = true;
            this.txtTienKhachDua.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTienKhachDua.Size = new System.Drawing.Size(130, 24);
            this.txtTienKhachDua.TabIndex = 10011;
            this.txtTienKhachDua.EditValueChanged += new System.EventHandler(this.txtTienKhachDua_EditValueChanged);
            // 
            // lblTienThua
            // 
            this.lblTienThua.AutoSize = true;
            this.lblTienThua.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTienThua.Location = new System.Drawing.Point(244, 79);
            this.lblTienThua.Name = "lblTienThua";
            this.lblTienThua.Size = new System.Drawing.Size(71, 18);
            this.lblTienThua.TabIndex = 10013;
            this.lblTienThua.Text = "Tiền thừa";
            // 
            // txtTienTraLai
            // 
            this.txtTienTraLai.Location = new System.Drawing.Point(362, 76);
            this.txtTienTraLai.Name = "txtTienTraLai";
            this.txtTienTraLai.Properties.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            this.txtTienTraLai.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienTraLai.Properties.Appearance.Options.UseBackColor = true;
            this.txtTienTraLai.Properties.Appearance.Options.UseFont = true;
            this.txtTienTraLai.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTienTraLai.Size = new System.Drawing.Size(130, 24);
            this.txtTienTraLai.TabIndex = 10012;
            this.txtTienTraLai.TabStop = false;
            // 
            // groupBoxBenhNhan
            // 
            this.groupBoxBenhNhan.Controls.Add(this.txtTienTraLai);
            this.groupBoxBenhNhan.Controls.Add(this.lblTienThua);
            this.groupBoxBenhNhan.Controls.Add(this.txtTienKhachDua);
            this.groupBoxBenhNhan.Controls.Add(this.lblKhachDua);
            this.groupBoxBenhNhan.Controls.Add(this.txtTienThanhToan);
            this.groupBoxBenhNhan.Controls.Add(this.lblQuyDoi);
            this.groupBoxBenhNhan.Controls.Add(this.txtTienChietKhau);
            this.groupBoxBenhNhan.Controls.Add(this.label2);
            this.groupBoxBenhNhan.Controls.Add(this.label1);
            this.groupBoxBenhNhan.Controls.Add(this.label8);
            this.groupBoxBenhNhan.Controls.Add(this.txtTienGiaLe);
            this.groupBoxBenhNhan.Controls.Add(this.label15);
            this.groupBoxBenhNhan.Controls.Add(this.txtTienChuyenKhoan);
            this.groupBoxBenhNhan.Controls.Add(this.txtTienMat);
            this.groupBoxBenhNhan.Controls.Add(this.txtPhanTramCK);
            this.groupBoxBenhNhan.Controls.Add(this.label3);
            this.groupBoxBenhNhan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBenhNhan.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxBenhNhan.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBenhNhan.Name = "groupBoxBenhNhan";
            this.groupBoxBenhNhan.Size = new System.Drawing.Size(501, 156);
            this.groupBoxBenhNhan.TabIndex = 2036;
            this.groupBoxBenhNhan.TabStop = false;
            // 
            // txtTienMat
            // 
            this.txtTienMat.Location = new System.Drawing.Point(362, 121);
            this.txtTienMat.Name = "txtTienMat";
            this.txtTienMat.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienMat.Properties.Appearance.Options.UseFont = true;
            this.txtTienMat.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTienMat.Properties.ReadOnly = true;
            this.txtTienMat.Size = new System.Drawing.Size(130, 24);
            this.txtTienMat.TabIndex = 10006;
            // 
            // txtTienChuyenKhoan
            // 
            this.txtTienChuyenKhoan.Location = new System.Drawing.Point(108, 121);
            this.txtTienChuyenKhoan.Name = "txtTienChuyenKhoan";
            this.txtTienChuyenKhoan.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTienChuyenKhoan.Properties.Appearance.Options.UseFont = true;
            this.txtTienChuyenKhoan.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTienChuyenKhoan.Properties.ReadOnly = true;
            this.txtTienChuyenKhoan.Size = new System.Drawing.Size(130, 24);
            this.txtTienChuyenKhoan.TabIndex = 10006;
            this.txtTienChuyenKhoan.EditValueChanged += new System.EventHandler(this.txtTienChuyenKhoan_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(4, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 18);
            this.label1.TabIndex = 10008;
            this.label1.Text = "Chuyển khoản";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(244, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 18);
            this.label2.TabIndex = 10008;
            this.label2.Text = "Tiền mặt";
            // 
            // UcTongTienThanhToan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBenhNhan);
            this.Name = "UcTongTienThanhToan";
            this.Size = new System.Drawing.Size(501, 156);
            this.Load += new System.EventHandler(this.Uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhanTramCK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienGiaLe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienChietKhau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienThanhToan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienKhachDua.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienTraLai.Properties)).EndInit();
            this.groupBoxBenhNhan.ResumeLayout(false);
            this.groupBoxBenhNhan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienMat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienChuyenKhoan.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public DevExpress.XtraEditors.LabelControl label3;
        public DevExpress.XtraEditors.TextEdit txtPhanTramCK;
        public DevExpress.XtraEditors.LabelControl label15;
        public DevExpress.XtraEditors.TextEdit txtTienGiaLe;
        public DevExpress.XtraEditors.LabelControl label8;
        public DevExpress.XtraEditors.TextEdit txtTienChietKhau;
        public DevExpress.XtraEditors.LabelControl lblQuyDoi;
        public DevExpress.XtraEditors.TextEdit txtTienThanhToan;
        public DevExpress.XtraEditors.LabelControl lblKhachDua;
        public DevExpress.XtraEditors.TextEdit txtTienKhachDua;
        public DevExpress.XtraEditors.LabelControl lblTienThua;
        public DevExpress.XtraEditors.TextEdit txtTienTraLai;
        public System.Windows.Forms.GroupBox groupBoxBenhNhan;
        public DevExpress.XtraEditors.TextEdit txtTienChuyenKhoan;
        public DevExpress.XtraEditors.TextEdit txtTienMat;
        public DevExpress.XtraEditors.LabelControl label1;
        public DevExpress.XtraEditors.LabelControl label2;
    }
}
