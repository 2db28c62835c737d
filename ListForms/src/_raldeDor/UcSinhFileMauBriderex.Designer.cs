namespace ListForms._raldeDor
{
    partial class UcSinhFileMauBriderex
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSinhFileMauBriderex));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnTaoPhieuChiDinh = new DevExpress.XtraEditors.SimpleButton();
            this.btnXQuang = new DevExpress.XtraEditors.SimpleButton();
            this.btnNoiSoi = new DevExpress.XtraEditors.SimpleButton();
            this.btnSieuAm = new DevExpress.XtraEditors.SimpleButton();
            this.contextSieuAm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextNoiSoi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextChupChieu = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.btnTaoPhieuChiDinh);
            this.groupControl1.Controls.Add(this.btnXQuang);
            this.groupControl1.Controls.Add(this.btnNoiSoi);
            this.groupControl1.Controls.Add(this.btnSieuAm);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(141, 500);
            this.groupControl1.TabIndex = 10003;
            this.groupControl1.Text = "Tạo file theo mẫu";
            // 
            // btnTaoPhieuChiDinh
            // 
            this.btnTaoPhieuChiDinh.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnTaoPhieuChiDinh.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnTaoPhieuChiDinh.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnTaoPhieuChiDinh.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaoPhieuChiDinh.Appearance.Options.UseBackColor = true;
            this.btnTaoPhieuChiDinh.Appearance.Options.UseBorderColor = true;
            this.btnTaoPhieuChiDinh.Appearance.Options.UseFont = true;
            this.btnTaoPhieuChiDinh.Appearance.Options.UseForeColor = true;
            this.btnTaoPhieuChiDinh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTaoPhieuChiDinh.BackgroundImage")));
            this.btnTaoPhieuChiDinh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTaoPhieuChiDinh.Location = new System.Drawing.Point(5, 299);
            this.btnTaoPhieuChiDinh.Name = "btnTaoPhieuChiDinh";
            this.btnTaoPhieuChiDinh.Size = new System.Drawing.Size(131, 47);
            this.btnTaoPhieuChiDinh.TabIndex = 10031;
            this.btnTaoPhieuChiDinh.TabStop = false;
            this.btnTaoPhieuChiDinh.Text = "Tạo phiếu\r\nchỉ định";
            this.btnTaoPhieuChiDinh.Click += new System.EventHandler(this.btnTaoPhieuChiDinh_Click);
            // 
            // btnXQuang
            // 
            this.btnXQuang.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnXQuang.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnXQuang.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnXQuang.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXQuang.Appearance.Options.UseBackColor = true;
            this.btnXQuang.Appearance.Options.UseBorderColor = true;
            this.btnXQuang.Appearance.Options.UseFont = true;
            this.btnXQuang.Appearance.Options.UseForeColor = true;
            this.btnXQuang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnXQuang.BackgroundImage")));
            this.btnXQuang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnXQuang.Location = new System.Drawing.Point(5, 209);
            this.btnXQuang.Name = "btnXQuang";
            this.btnXQuang.Size = new System.Drawing.Size(131, 47);
            this.btnXQuang.TabIndex = 10030;
            this.btnXQuang.TabStop = false;
            this.btnXQuang.Text = "MRI-XQuang";
            this.btnXQuang.Click += new System.EventHandler(this.btnXQuang_Click);
            // 
            // btnNoiSoi
            // 
            this.btnNoiSoi.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnNoiSoi.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnNoiSoi.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnNoiSoi.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNoiSoi.Appearance.Options.UseBackColor = true;
            this.btnNoiSoi.Appearance.Options.UseBorderColor = true;
            this.btnNoiSoi.Appearance.Options.UseFont = true;
            this.btnNoiSoi.Appearance.Options.UseForeColor = true;
            this.btnNoiSoi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNoiSoi.BackgroundImage")));
            this.btnNoiSoi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNoiSoi.Location = new System.Drawing.Point(5, 119);
            this.btnNoiSoi.Name = "btnNoiSoi";
            this.btnNoiSoi.Size = new System.Drawing.Size(131, 47);
            this.btnNoiSoi.TabIndex = 10030;
            this.btnNoiSoi.TabStop = false;
            this.btnNoiSoi.Text = "Nội soi";
            this.btnNoiSoi.Click += new System.EventHandler(this.btnNoiSoi_Click);
            // 
            // btnSieuAm
            // 
            this.btnSieuAm.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnSieuAm.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnSieuAm.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnSieuAm.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSieuAm.Appearance.Options.UseBackColor = true;
            this.btnSieuAm.Appearance.Options.UseBorderColor = true;
            this.btnSieuAm.Appearance.Options.UseFont = true;
            this.btnSieuAm.Appearance.Options.UseForeColor = true;
            this.btnSieuAm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSieuAm.BackgroundImage")));
            this.btnSieuAm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSieuAm.Location = new System.Drawing.Point(5, 32);
            this.btnSieuAm.Name = "btnSieuAm";
            this.btnSieuAm.Size = new System.Drawing.Size(131, 47);
            this.btnSieuAm.TabIndex = 10030;
            this.btnSieuAm.TabStop = false;
            this.btnSieuAm.Text = "Siêu âm";
            this.btnSieuAm.Click += new System.EventHandler(this.btnSieuAm_Click);
            // 
            // contextSieuAm
            // 
            this.contextSieuAm.Name = "contextSieuAm";
            this.contextSieuAm.Size = new System.Drawing.Size(61, 4);
            // 
            // contextNoiSoi
            // 
            this.contextNoiSoi.Name = "contextNoiSoi";
            this.contextNoiSoi.Size = new System.Drawing.Size(61, 4);
            // 
            // contextChupChieu
            // 
            this.contextChupChieu.Name = "contextChupChieu";
            this.contextChupChieu.Size = new System.Drawing.Size(61, 4);
            // 
            // UcSinhFileMauBriderex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "UcSinhFileMauBriderex";
            this.Size = new System.Drawing.Size(141, 500);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public DevExpress.XtraEditors.GroupControl groupControl1;
        protected DevExpress.XtraEditors.SimpleButton btnSieuAm;
        protected DevExpress.XtraEditors.SimpleButton btnXQuang;
        protected DevExpress.XtraEditors.SimpleButton btnNoiSoi;
        protected DevExpress.XtraEditors.SimpleButton btnTaoPhieuChiDinh;
        private System.Windows.Forms.ContextMenuStrip contextSieuAm;
        private System.Windows.Forms.ContextMenuStrip contextNoiSoi;
        private System.Windows.Forms.ContextMenuStrip contextChupChieu;
    }
}
