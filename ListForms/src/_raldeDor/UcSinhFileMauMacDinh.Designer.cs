namespace ListForms._raldeDor
{
    partial class UcSinhFileMauMacDinh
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSinhFileMauMacDinh));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnTaoPhieuChiDinh = new DevExpress.XtraEditors.SimpleButton();
            this.btnXQuang = new DevExpress.XtraEditors.SimpleButton();
            this.btnNoiSoi = new DevExpress.XtraEditors.SimpleButton();
            this.btnSieuAm = new DevExpress.XtraEditors.SimpleButton();
            this.contextSieuAm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSiêuÂm4D = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTHaiDon12Thang = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuAmThaiDonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuAmThaiDoiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmChamVelletixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.siêuÂmOBungNuTreEmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmOBungNamTreEmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmVúToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmTinhHoànToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.siêuÂmTimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmMạchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sIêuÂmHạchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuAmKhớptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmTuyếnGiápToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sIêuÂmMàngPhôiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextNoiSoi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.soiTaiMũiHọngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soiTaiMũiHọngNHIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.soiDạDàyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soiĐạiTràngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soiThựcQuảnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.soiCổTửCungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextChupChieu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripXQuang = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCongHuongTu = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.contextSieuAm.SuspendLayout();
            this.contextNoiSoi.SuspendLayout();
            this.contextChupChieu.SuspendLayout();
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
            this.contextSieuAm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSiêuÂm4D,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.toolStripMenuItemTHaiDon12Thang,
            this.siêuAmThaiDonToolStripMenuItem,
            this.siêuAmThaiDoiToolStripMenuItem,
            this.siêuÂmChamVelletixToolStripMenuItem,
            this.toolStripSeparator1,
            this.siêuÂmOBungNuTreEmToolStripMenuItem,
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem,
            this.siêuÂmOBungNamTreEmToolStripMenuItem,
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem,
            this.toolStripSeparator2,
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem,
            this.siêuÂmVúToolStripMenuItem1,
            this.siêuÂmTinhHoànToolStripMenuItem,
            this.toolStripSeparator5,
            this.siêuÂmTimToolStripMenuItem,
            this.siêuÂmMạchToolStripMenuItem,
            this.sIêuÂmHạchToolStripMenuItem,
            this.siêuAmKhớptoolStripMenuItem,
            this.siêuÂmTuyếnGiápToolStripMenuItem,
            this.sIêuÂmMàngPhôiToolStripMenuItem});
            this.contextSieuAm.Name = "contextSieuAm2D";
            this.contextSieuAm.Size = new System.Drawing.Size(319, 526);
            // 
            // toolStripSiêuÂm4D
            // 
            this.toolStripSiêuÂm4D.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripSiêuÂm4D.ForeColor = System.Drawing.Color.Blue;
            this.toolStripSiêuÂm4D.Name = "toolStripSiêuÂm4D";
            this.toolStripSiêuÂm4D.Size = new System.Drawing.Size(318, 24);
            this.toolStripSiêuÂm4D.Text = "Siêu âm 4D";
            this.toolStripSiêuÂm4D.Click += new System.EventHandler(this.toolStripSiêuÂm4D_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(318, 24);
            this.toolStripMenuItem3.Text = "Siêu âm 4D  (thai to)";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(318, 24);
            this.toolStripMenuItem2.Text = "Siêu âm thai sớm";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(318, 24);
            this.toolStripMenuItem1.Text = "Siêu âm thai dưới 6 tuần";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItemTHaiDon12Thang
            // 
            this.toolStripMenuItemTHaiDon12Thang.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripMenuItemTHaiDon12Thang.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItemTHaiDon12Thang.Name = "toolStripMenuItemTHaiDon12Thang";
            this.toolStripMenuItemTHaiDon12Thang.Size = new System.Drawing.Size(318, 24);
            this.toolStripMenuItemTHaiDon12Thang.Text = "Siêu âm thai đơn 12 tuần";
            this.toolStripMenuItemTHaiDon12Thang.Click += new System.EventHandler(this.toolStripMenuItemTHaiDon12Thang_Click);
            // 
            // siêuAmThaiDonToolStripMenuItem
            // 
            this.siêuAmThaiDonToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuAmThaiDonToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.siêuAmThaiDonToolStripMenuItem.Name = "siêuAmThaiDonToolStripMenuItem";
            this.siêuAmThaiDonToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuAmThaiDonToolStripMenuItem.Text = "Siêu âm thai đơn thường";
            this.siêuAmThaiDonToolStripMenuItem.Click += new System.EventHandler(this.siêuAmThaiDonToolStripMenuItem_Click);
            // 
            // siêuAmThaiDoiToolStripMenuItem
            // 
            this.siêuAmThaiDoiToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuAmThaiDoiToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.siêuAmThaiDoiToolStripMenuItem.Name = "siêuAmThaiDoiToolStripMenuItem";
            this.siêuAmThaiDoiToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuAmThaiDoiToolStripMenuItem.Text = "Siêu âm thai đôi";
            this.siêuAmThaiDoiToolStripMenuItem.Click += new System.EventHandler(this.siêuAmThaiDoiToolStripMenuItem_Click);
            // 
            // siêuÂmChamVelletixToolStripMenuItem
            // 
            this.siêuÂmChamVelletixToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmChamVelletixToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.siêuÂmChamVelletixToolStripMenuItem.Name = "siêuÂmChamVelletixToolStripMenuItem";
            this.siêuÂmChamVelletixToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmChamVelletixToolStripMenuItem.Text = "Siêu âm chậm velletix";
            this.siêuÂmChamVelletixToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmChamVelletixToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(315, 6);
            // 
            // siêuÂmOBungNuTreEmToolStripMenuItem
            // 
            this.siêuÂmOBungNuTreEmToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmOBungNuTreEmToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.siêuÂmOBungNuTreEmToolStripMenuItem.Name = "siêuÂmOBungNuTreEmToolStripMenuItem";
            this.siêuÂmOBungNuTreEmToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmOBungNuTreEmToolStripMenuItem.Text = "Siêu âm ổ bụng NỮ - trẻ em";
            this.siêuÂmOBungNuTreEmToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmOBungNuTreEmToolStripMenuItem_Click);
            // 
            // siêuÂmOBungNuTruongThanhToolStripMenuItem
            // 
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem.Name = "siêuÂmOBungNuTruongThanhToolStripMenuItem";
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem.Text = "Siêu âm ổ bụng NỮ - trưởng thành";
            this.siêuÂmOBungNuTruongThanhToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmOBungNuTruongThanhToolStripMenuItem_Click);
            // 
            // siêuÂmOBungNamTreEmToolStripMenuItem
            // 
            this.siêuÂmOBungNamTreEmToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmOBungNamTreEmToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.siêuÂmOBungNamTreEmToolStripMenuItem.Name = "siêuÂmOBungNamTreEmToolStripMenuItem";
            this.siêuÂmOBungNamTreEmToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmOBungNamTreEmToolStripMenuItem.Text = "Siêu âm ổ bụng NAM - trẻ em";
            this.siêuÂmOBungNamTreEmToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmOBungNamTreEmToolStripMenuItem_Click);
            // 
            // siêuÂmOBungNamTruongThanhToolStripMenuItem
            // 
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem.Name = "siêuÂmOBungNamTruongThanhToolStripMenuItem";
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem.Text = "Siêu âm ổ bụng NAM - trưởng thành";
            this.siêuÂmOBungNamTruongThanhToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmOBungNamTruongThanhToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(315, 6);
            // 
            // siêuÂmTửCungPhầnPhuToolStripMenuItem
            // 
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem.ForeColor = System.Drawing.Color.Green;
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem.Name = "siêuÂmTửCungPhầnPhuToolStripMenuItem";
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem.Text = "Siêu âm Tử cung - phần phụ";
            this.siêuÂmTửCungPhầnPhuToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmTửCungPhầnPhuToolStripMenuItem_Click);
            // 
            // siêuÂmVúToolStripMenuItem1
            // 
            this.siêuÂmVúToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmVúToolStripMenuItem1.ForeColor = System.Drawing.Color.Green;
            this.siêuÂmVúToolStripMenuItem1.Name = "siêuÂmVúToolStripMenuItem1";
            this.siêuÂmVúToolStripMenuItem1.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmVúToolStripMenuItem1.Text = "Siêu âm Vú";
            this.siêuÂmVúToolStripMenuItem1.Click += new System.EventHandler(this.siêuÂmVúToolStripMenuItem1_Click);
            // 
            // siêuÂmTinhHoànToolStripMenuItem
            // 
            this.siêuÂmTinhHoànToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmTinhHoànToolStripMenuItem.ForeColor = System.Drawing.Color.Green;
            this.siêuÂmTinhHoànToolStripMenuItem.Name = "siêuÂmTinhHoànToolStripMenuItem";
            this.siêuÂmTinhHoànToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmTinhHoànToolStripMenuItem.Text = "Siêu âm Tinh hoàn";
            this.siêuÂmTinhHoànToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmTinhHoànToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(315, 6);
            // 
            // siêuÂmTimToolStripMenuItem
            // 
            this.siêuÂmTimToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmTimToolStripMenuItem.Name = "siêuÂmTimToolStripMenuItem";
            this.siêuÂmTimToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmTimToolStripMenuItem.Text = "Siêu âm Tim";
            this.siêuÂmTimToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmTimToolStripMenuItem_Click);
            // 
            // siêuÂmMạchToolStripMenuItem
            // 
            this.siêuÂmMạchToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmMạchToolStripMenuItem.Name = "siêuÂmMạchToolStripMenuItem";
            this.siêuÂmMạchToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmMạchToolStripMenuItem.Text = "Siêu âm Mạch";
            this.siêuÂmMạchToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmMạchToolStripMenuItem_Click);
            // 
            // sIêuÂmHạchToolStripMenuItem
            // 
            this.sIêuÂmHạchToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.sIêuÂmHạchToolStripMenuItem.Name = "sIêuÂmHạchToolStripMenuItem";
            this.sIêuÂmHạchToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.sIêuÂmHạchToolStripMenuItem.Text = "SIêu âm Hạch";
            this.sIêuÂmHạchToolStripMenuItem.Click += new System.EventHandler(this.sIêuÂmHạchToolStripMenuItem_Click);
            // 
            // siêuAmKhớptoolStripMenuItem
            // 
            this.siêuAmKhớptoolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuAmKhớptoolStripMenuItem.Name = "siêuAmKhớptoolStripMenuItem";
            this.siêuAmKhớptoolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuAmKhớptoolStripMenuItem.Text = " SIêu âm Khớp";
            this.siêuAmKhớptoolStripMenuItem.Click += new System.EventHandler(this.siêuAmKhớptoolStripMenuItem_Click);
            // 
            // siêuÂmTuyếnGiápToolStripMenuItem
            // 
            this.siêuÂmTuyếnGiápToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmTuyếnGiápToolStripMenuItem.Name = "siêuÂmTuyếnGiápToolStripMenuItem";
            this.siêuÂmTuyếnGiápToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuÂmTuyếnGiápToolStripMenuItem.Text = "Siêu âm Tuyến giáp";
            this.siêuÂmTuyếnGiápToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmTuyếnGiápToolStripMenuItem_Click);
            // 
            // sIêuÂmMàngPhôiToolStripMenuItem
            // 
            this.sIêuÂmMàngPhôiToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.sIêuÂmMàngPhôiToolStripMenuItem.Name = "sIêuÂmMàngPhôiToolStripMenuItem";
            this.sIêuÂmMàngPhôiToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.sIêuÂmMàngPhôiToolStripMenuItem.Text = "SIêu âm Màng phổi";
            this.sIêuÂmMàngPhôiToolStripMenuItem.Click += new System.EventHandler(this.sIêuÂmMàngPhôiToolStripMenuItem_Click);
            // 
            // contextNoiSoi
            // 
            this.contextNoiSoi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.soiTaiMũiHọngToolStripMenuItem,
            this.soiTaiMũiHọngNHIToolStripMenuItem,
            this.toolStripSeparator3,
            this.soiDạDàyToolStripMenuItem,
            this.soiĐạiTràngToolStripMenuItem,
            this.soiThựcQuảnToolStripMenuItem,
            this.toolStripSeparator4,
            this.soiCổTửCungToolStripMenuItem});
            this.contextNoiSoi.Name = "contextSieuAm2D";
            this.contextNoiSoi.Size = new System.Drawing.Size(286, 160);
            // 
            // soiTaiMũiHọngToolStripMenuItem
            // 
            this.soiTaiMũiHọngToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.soiTaiMũiHọngToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.soiTaiMũiHọngToolStripMenuItem.Name = "soiTaiMũiHọngToolStripMenuItem";
            this.soiTaiMũiHọngToolStripMenuItem.Size = new System.Drawing.Size(285, 24);
            this.soiTaiMũiHọngToolStripMenuItem.Text = "Soi tai mũi họng - trưởng thành";
            this.soiTaiMũiHọngToolStripMenuItem.Click += new System.EventHandler(this.soiTaiMũiHọngToolStripMenuItem_Click);
            // 
            // soiTaiMũiHọngNHIToolStripMenuItem
            // 
            this.soiTaiMũiHọngNHIToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.soiTaiMũiHọngNHIToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.soiTaiMũiHọngNHIToolStripMenuItem.Name = "soiTaiMũiHọngNHIToolStripMenuItem";
            this.soiTaiMũiHọngNHIToolStripMenuItem.Size = new System.Drawing.Size(285, 24);
            this.soiTaiMũiHọngNHIToolStripMenuItem.Text = "Soi tai mũi họng - nhi";
            this.soiTaiMũiHọngNHIToolStripMenuItem.Click += new System.EventHandler(this.soiTaiMũiHọngNHIToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(282, 6);
            // 
            // soiDạDàyToolStripMenuItem
            // 
            this.soiDạDàyToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.soiDạDàyToolStripMenuItem.Name = "soiDạDàyToolStripMenuItem";
            this.soiDạDàyToolStripMenuItem.Size = new System.Drawing.Size(285, 24);
            this.soiDạDàyToolStripMenuItem.Text = "Soi dạ dày";
            this.soiDạDàyToolStripMenuItem.Click += new System.EventHandler(this.soiDạDàyToolStripMenuItem_Click);
            // 
            // soiĐạiTràngToolStripMenuItem
            // 
            this.soiĐạiTràngToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.soiĐạiTràngToolStripMenuItem.Name = "soiĐạiTràngToolStripMenuItem";
            this.soiĐạiTràngToolStripMenuItem.Size = new System.Drawing.Size(285, 24);
            this.soiĐạiTràngToolStripMenuItem.Text = "Soi trực tràng";
            this.soiĐạiTràngToolStripMenuItem.Click += new System.EventHandler(this.soiĐạiTràngToolStripMenuItem_Click);
            // 
            // soiThựcQuảnToolStripMenuItem
            // 
            this.soiThựcQuảnToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.soiThựcQuảnToolStripMenuItem.Name = "soiThựcQuảnToolStripMenuItem";
            this.soiThựcQuảnToolStripMenuItem.Size = new System.Drawing.Size(285, 24);
            this.soiThựcQuảnToolStripMenuItem.Text = "Soi thực quản";
            this.soiThựcQuảnToolStripMenuItem.Click += new System.EventHandler(this.soiThựcQuảnToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(282, 6);
            // 
            // soiCổTửCungToolStripMenuItem
            // 
            this.soiCổTửCungToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.soiCổTửCungToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.soiCổTửCungToolStripMenuItem.Name = "soiCổTửCungToolStripMenuItem";
            this.soiCổTửCungToolStripMenuItem.Size = new System.Drawing.Size(285, 24);
            this.soiCổTửCungToolStripMenuItem.Text = "Soi cổ tử cung";
            this.soiCổTửCungToolStripMenuItem.Click += new System.EventHandler(this.soiCổTửCungToolStripMenuItem_Click);
            // 
            // contextChupChieu
            // 
            this.contextChupChieu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripXQuang,
            this.toolStripSeparator6,
            this.toolStripCongHuongTu});
            this.contextChupChieu.Name = "contextSieuAm2D";
            this.contextChupChieu.Size = new System.Drawing.Size(213, 58);
            // 
            // toolStripXQuang
            // 
            this.toolStripXQuang.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripXQuang.ForeColor = System.Drawing.Color.Red;
            this.toolStripXQuang.Name = "toolStripXQuang";
            this.toolStripXQuang.Size = new System.Drawing.Size(212, 24);
            this.toolStripXQuang.Text = "Chụp X-Quang";
            this.toolStripXQuang.Click += new System.EventHandler(this.toolStripXQuang_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(209, 6);
            // 
            // toolStripCongHuongTu
            // 
            this.toolStripCongHuongTu.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripCongHuongTu.Name = "toolStripCongHuongTu";
            this.toolStripCongHuongTu.Size = new System.Drawing.Size(212, 24);
            this.toolStripCongHuongTu.Text = "Chụp cộng hưởng từ";
            this.toolStripCongHuongTu.Click += new System.EventHandler(this.toolStripCongHuongTu_Click);
            // 
            // UcSinhFileMauMacDinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "UcSinhFileMauMacDinh";
            this.Size = new System.Drawing.Size(141, 500);
            this.Load += new System.EventHandler(this.Uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.contextSieuAm.ResumeLayout(false);
            this.contextNoiSoi.ResumeLayout(false);
            this.contextChupChieu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.GroupControl groupControl1;
        protected DevExpress.XtraEditors.SimpleButton btnSieuAm;
        protected DevExpress.XtraEditors.SimpleButton btnXQuang;
        protected DevExpress.XtraEditors.SimpleButton btnNoiSoi;
        private System.Windows.Forms.ContextMenuStrip contextSieuAm;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmChamVelletixToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmOBungNuTreEmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmOBungNuTruongThanhToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmOBungNamTreEmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmOBungNamTruongThanhToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuAmThaiDonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuAmThaiDoiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmTửCungPhầnPhuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmVúToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmTuyếnGiápToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmMạchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip contextNoiSoi;
        private System.Windows.Forms.ToolStripMenuItem soiCổTửCungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soiDạDàyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soiTaiMũiHọngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soiĐạiTràngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soiThựcQuảnToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTHaiDon12Thang;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmTinhHoànToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmTimToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sIêuÂmHạchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuAmKhớptoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sIêuÂmMàngPhôiToolStripMenuItem;
        protected DevExpress.XtraEditors.SimpleButton btnTaoPhieuChiDinh;
        private System.Windows.Forms.ToolStripMenuItem toolStripSiêuÂm4D;
        private System.Windows.Forms.ContextMenuStrip contextChupChieu;
        private System.Windows.Forms.ToolStripMenuItem toolStripXQuang;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripCongHuongTu;
        private System.Windows.Forms.ToolStripMenuItem soiTaiMũiHọngNHIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    }
}
