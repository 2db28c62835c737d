namespace ListForms._raldeDor
{
    partial class UcSinhFileMauNORRIVOTelnoTor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSinhFileMauNORRIVOTelnoTor));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnTaoPhieuChiDinh = new DevExpress.XtraEditors.SimpleButton();
            this.btnXQuang = new DevExpress.XtraEditors.SimpleButton();
            this.btnNoiSoi = new DevExpress.XtraEditors.SimpleButton();
            this.btnSieuAmDanHoiMo = new DevExpress.XtraEditors.SimpleButton();
            this.btnSieuAm = new DevExpress.XtraEditors.SimpleButton();
            this.contextSieuAm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSiêuÂm4D = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuAmThaiDonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTHaiDon12Thang = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mRICộtSốngCổToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRIKhớpGốiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRIKhớpHángToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRIKhớpVaiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRIThắtLưngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRISọNãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSieuAmDanHoiMo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.siêuÂmTimToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmMạchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMCdotSong2Ben = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmMạchChiTrênToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmMạchChiDướiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.siêuÂmĐHMGanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siêuÂmĐHMVúToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.contextSieuAm.SuspendLayout();
            this.contextNoiSoi.SuspendLayout();
            this.contextChupChieu.SuspendLayout();
            this.contextSieuAmDanHoiMo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.btnTaoPhieuChiDinh);
            this.groupControl1.Controls.Add(this.btnXQuang);
            this.groupControl1.Controls.Add(this.btnNoiSoi);
            this.groupControl1.Controls.Add(this.btnSieuAmDanHoiMo);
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
            this.btnTaoPhieuChiDinh.Location = new System.Drawing.Point(5, 347);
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
            this.btnXQuang.Location = new System.Drawing.Point(5, 267);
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
            this.btnNoiSoi.Location = new System.Drawing.Point(5, 187);
            this.btnNoiSoi.Name = "btnNoiSoi";
            this.btnNoiSoi.Size = new System.Drawing.Size(131, 47);
            this.btnNoiSoi.TabIndex = 10030;
            this.btnNoiSoi.TabStop = false;
            this.btnNoiSoi.Text = "Nội soi";
            this.btnNoiSoi.Click += new System.EventHandler(this.btnNoiSoi_Click);
            // 
            // btnSieuAmDanHoiMo
            // 
            this.btnSieuAmDanHoiMo.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnSieuAmDanHoiMo.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnSieuAmDanHoiMo.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnSieuAmDanHoiMo.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSieuAmDanHoiMo.Appearance.Options.UseBackColor = true;
            this.btnSieuAmDanHoiMo.Appearance.Options.UseBorderColor = true;
            this.btnSieuAmDanHoiMo.Appearance.Options.UseFont = true;
            this.btnSieuAmDanHoiMo.Appearance.Options.UseForeColor = true;
            this.btnSieuAmDanHoiMo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSieuAmDanHoiMo.BackgroundImage")));
            this.btnSieuAmDanHoiMo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSieuAmDanHoiMo.Location = new System.Drawing.Point(5, 109);
            this.btnSieuAmDanHoiMo.Name = "btnSieuAmDanHoiMo";
            this.btnSieuAmDanHoiMo.Size = new System.Drawing.Size(131, 47);
            this.btnSieuAmDanHoiMo.TabIndex = 10030;
            this.btnSieuAmDanHoiMo.TabStop = false;
            this.btnSieuAmDanHoiMo.Text = "Siêu âm ĐHM";
            this.btnSieuAmDanHoiMo.Click += new System.EventHandler(this.btnSieuAmDanHoiMo_Click);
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
            this.siêuAmThaiDonToolStripMenuItem,
            this.toolStripMenuItemTHaiDon12Thang,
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
            this.sIêuÂmHạchToolStripMenuItem,
            this.siêuAmKhớptoolStripMenuItem,
            this.siêuÂmTuyếnGiápToolStripMenuItem,
            this.sIêuÂmMàngPhôiToolStripMenuItem});
            this.contextSieuAm.Name = "contextSieuAm2D";
            this.contextSieuAm.Size = new System.Drawing.Size(319, 406);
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
            // siêuAmThaiDonToolStripMenuItem
            // 
            this.siêuAmThaiDonToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuAmThaiDonToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.siêuAmThaiDonToolStripMenuItem.Name = "siêuAmThaiDonToolStripMenuItem";
            this.siêuAmThaiDonToolStripMenuItem.Size = new System.Drawing.Size(318, 24);
            this.siêuAmThaiDonToolStripMenuItem.Text = "Siêu âm thai đơn thường";
            this.siêuAmThaiDonToolStripMenuItem.Click += new System.EventHandler(this.siêuAmThaiDonToolStripMenuItem_Click);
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
            this.soiCổTửCungToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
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
            this.toolStripCongHuongTu,
            this.toolStripSeparator9,
            this.mRICộtSốngCổToolStripMenuItem,
            this.mRIKhớpGốiToolStripMenuItem,
            this.mRIKhớpHángToolStripMenuItem,
            this.mRIKhớpVaiToolStripMenuItem,
            this.mRIThắtLưngToolStripMenuItem,
            this.mRISọNãoToolStripMenuItem});
            this.contextChupChieu.Name = "contextSieuAm2D";
            this.contextChupChieu.Size = new System.Drawing.Size(213, 208);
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
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(209, 6);
            // 
            // mRICộtSốngCổToolStripMenuItem
            // 
            this.mRICộtSốngCổToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.mRICộtSốngCổToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.mRICộtSốngCổToolStripMenuItem.Name = "mRICộtSốngCổToolStripMenuItem";
            this.mRICộtSốngCổToolStripMenuItem.Size = new System.Drawing.Size(212, 24);
            this.mRICộtSốngCổToolStripMenuItem.Text = "MRI cột sống cổ";
            this.mRICộtSốngCổToolStripMenuItem.Click += new System.EventHandler(this.mRICộtSốngCổToolStripMenuItem_Click);
            // 
            // mRIKhớpGốiToolStripMenuItem
            // 
            this.mRIKhớpGốiToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.mRIKhớpGốiToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.mRIKhớpGốiToolStripMenuItem.Name = "mRIKhớpGốiToolStripMenuItem";
            this.mRIKhớpGốiToolStripMenuItem.Size = new System.Drawing.Size(212, 24);
            this.mRIKhớpGốiToolStripMenuItem.Text = "MRI khớp gối";
            this.mRIKhớpGốiToolStripMenuItem.Click += new System.EventHandler(this.mRIKhớpGốiToolStripMenuItem_Click);
            // 
            // mRIKhớpHángToolStripMenuItem
            // 
            this.mRIKhớpHángToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.mRIKhớpHángToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.mRIKhớpHángToolStripMenuItem.Name = "mRIKhớpHángToolStripMenuItem";
            this.mRIKhớpHángToolStripMenuItem.Size = new System.Drawing.Size(212, 24);
            this.mRIKhớpHángToolStripMenuItem.Text = "MRI khớp háng";
            this.mRIKhớpHángToolStripMenuItem.Click += new System.EventHandler(this.mRIKhớpHángToolStripMenuItem_Click);
            // 
            // mRIKhớpVaiToolStripMenuItem
            // 
            this.mRIKhớpVaiToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.mRIKhớpVaiToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.mRIKhớpVaiToolStripMenuItem.Name = "mRIKhớpVaiToolStripMenuItem";
            this.mRIKhớpVaiToolStripMenuItem.Size = new System.Drawing.Size(212, 24);
            this.mRIKhớpVaiToolStripMenuItem.Text = "MRI khớp vai";
            this.mRIKhớpVaiToolStripMenuItem.Click += new System.EventHandler(this.mRIKhớpVaiToolStripMenuItem_Click);
            // 
            // mRIThắtLưngToolStripMenuItem
            // 
            this.mRIThắtLưngToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.mRIThắtLưngToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.mRIThắtLưngToolStripMenuItem.Name = "mRIThắtLưngToolStripMenuItem";
            this.mRIThắtLưngToolStripMenuItem.Size = new System.Drawing.Size(212, 24);
            this.mRIThắtLưngToolStripMenuItem.Text = "MRI thắt lưng";
            this.mRIThắtLưngToolStripMenuItem.Click += new System.EventHandler(this.mRIThắtLưngToolStripMenuItem_Click);
            // 
            // mRISọNãoToolStripMenuItem
            // 
            this.mRISọNãoToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.mRISọNãoToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.mRISọNãoToolStripMenuItem.Name = "mRISọNãoToolStripMenuItem";
            this.mRISọNãoToolStripMenuItem.Size = new System.Drawing.Size(212, 24);
            this.mRISọNãoToolStripMenuItem.Text = "MRI sọ não";
            this.mRISọNãoToolStripMenuItem.Click += new System.EventHandler(this.mRISọNãoToolStripMenuItem_Click);
            // 
            // contextSieuAmDanHoiMo
            // 
            this.contextSieuAmDanHoiMo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siêuÂmTimToolStripMenuItem1,
            this.siêuÂmMạchToolStripMenuItem1,
            this.toolStripMenuItemMCdotSong2Ben,
            this.siêuÂmMạchChiTrênToolStripMenuItem,
            this.siêuÂmMạchChiDướiToolStripMenuItem,
            this.toolStripSeparator7,
            this.siêuÂmĐHMGanToolStripMenuItem,
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem,
            this.siêuÂmĐHMVúToolStripMenuItem});
            this.contextSieuAmDanHoiMo.Name = "contextSieuAm2D";
            this.contextSieuAmDanHoiMo.Size = new System.Drawing.Size(256, 202);
            // 
            // siêuÂmTimToolStripMenuItem1
            // 
            this.siêuÂmTimToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmTimToolStripMenuItem1.Name = "siêuÂmTimToolStripMenuItem1";
            this.siêuÂmTimToolStripMenuItem1.Size = new System.Drawing.Size(255, 24);
            this.siêuÂmTimToolStripMenuItem1.Text = "Siêu âm Tim";
            this.siêuÂmTimToolStripMenuItem1.Click += new System.EventHandler(this.siêuÂmTimToolStripMenuItem1_Click);
            // 
            // siêuÂmMạchToolStripMenuItem1
            // 
            this.siêuÂmMạchToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmMạchToolStripMenuItem1.Name = "siêuÂmMạchToolStripMenuItem1";
            this.siêuÂmMạchToolStripMenuItem1.Size = new System.Drawing.Size(255, 24);
            this.siêuÂmMạchToolStripMenuItem1.Text = "Siêu âm Mạch cảnh";
            this.siêuÂmMạchToolStripMenuItem1.Click += new System.EventHandler(this.siêuÂmMạchToolStripMenuItem1_Click);
            // 
            // toolStripMenuItemMCdotSong2Ben
            // 
            this.toolStripMenuItemMCdotSong2Ben.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.toolStripMenuItemMCdotSong2Ben.Name = "toolStripMenuItemMCdotSong2Ben";
            this.toolStripMenuItemMCdotSong2Ben.Size = new System.Drawing.Size(255, 24);
            this.toolStripMenuItemMCdotSong2Ben.Text = "Siêu âm Đốt sống thân nền";
            this.toolStripMenuItemMCdotSong2Ben.Click += new System.EventHandler(this.toolStripMenuItemMCdotSong2Ben_Click);
            // 
            // siêuÂmMạchChiTrênToolStripMenuItem
            // 
            this.siêuÂmMạchChiTrênToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmMạchChiTrênToolStripMenuItem.Name = "siêuÂmMạchChiTrênToolStripMenuItem";
            this.siêuÂmMạchChiTrênToolStripMenuItem.Size = new System.Drawing.Size(255, 24);
            this.siêuÂmMạchChiTrênToolStripMenuItem.Text = "Siêu âm Mạch chi trên";
            this.siêuÂmMạchChiTrênToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmMạchChiTrênToolStripMenuItem_Click);
            // 
            // siêuÂmMạchChiDướiToolStripMenuItem
            // 
            this.siêuÂmMạchChiDướiToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmMạchChiDướiToolStripMenuItem.Name = "siêuÂmMạchChiDướiToolStripMenuItem";
            this.siêuÂmMạchChiDướiToolStripMenuItem.Size = new System.Drawing.Size(255, 24);
            this.siêuÂmMạchChiDướiToolStripMenuItem.Text = "Siêu âm Mạch chi dưới";
            this.siêuÂmMạchChiDướiToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmMạchChiDướiToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(252, 6);
            // 
            // siêuÂmĐHMGanToolStripMenuItem
            // 
            this.siêuÂmĐHMGanToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmĐHMGanToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.siêuÂmĐHMGanToolStripMenuItem.Name = "siêuÂmĐHMGanToolStripMenuItem";
            this.siêuÂmĐHMGanToolStripMenuItem.Size = new System.Drawing.Size(255, 24);
            this.siêuÂmĐHMGanToolStripMenuItem.Text = "Siêu âm ĐHM gan";
            this.siêuÂmĐHMGanToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmĐHMGanToolStripMenuItem_Click);
            // 
            // siêuÂmĐHMTuyếnGiápToolStripMenuItem
            // 
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem.Name = "siêuÂmĐHMTuyếnGiápToolStripMenuItem";
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem.Size = new System.Drawing.Size(255, 24);
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem.Text = "Siêu âm ĐHM tuyến giáp";
            this.siêuÂmĐHMTuyếnGiápToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmĐHMTuyếnGiápToolStripMenuItem_Click);
            // 
            // siêuÂmĐHMVúToolStripMenuItem
            // 
            this.siêuÂmĐHMVúToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.siêuÂmĐHMVúToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.siêuÂmĐHMVúToolStripMenuItem.Name = "siêuÂmĐHMVúToolStripMenuItem";
            this.siêuÂmĐHMVúToolStripMenuItem.Size = new System.Drawing.Size(255, 24);
            this.siêuÂmĐHMVúToolStripMenuItem.Text = "Siêu âm ĐHM vú";
            this.siêuÂmĐHMVúToolStripMenuItem.Click += new System.EventHandler(this.siêuÂmĐHMVúToolStripMenuItem_Click);
            // 
            // UcSinhFileMauNORRIVOTelnoTor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "UcSinhFileMauNORRIVOTelnoTor";
            this.Size = new System.Drawing.Size(141, 500);
            this.Load += new System.EventHandler(this.Uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.contextSieuAm.ResumeLayout(false);
            this.contextNoiSoi.ResumeLayout(false);
            this.contextChupChieu.ResumeLayout(false);
            this.contextSieuAmDanHoiMo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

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
        protected DevExpress.XtraEditors.SimpleButton btnSieuAmDanHoiMo;
        private System.Windows.Forms.ContextMenuStrip contextSieuAmDanHoiMo;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmTimToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmMạchToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmMạchChiTrênToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmMạchChiDướiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmĐHMGanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmĐHMTuyếnGiápToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siêuÂmĐHMVúToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mRICộtSốngCổToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRIKhớpGốiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRIKhớpHángToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRIKhớpVaiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRIThắtLưngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRISọNãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMCdotSong2Ben;
    }
}
