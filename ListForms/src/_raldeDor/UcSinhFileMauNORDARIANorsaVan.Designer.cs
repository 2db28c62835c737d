namespace ListForms._raldeDor
{
    partial class UcSinhFileMauNORDARIANorsaVan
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSinhFileMauNORDARIANorsaVan));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnTaoPhieuChiDinh = new DevExpress.XtraEditors.SimpleButton();
            this.btnbtnKhopKhac = new DevExpress.XtraEditors.SimpleButton();
            this.btnTimMachOBung = new DevExpress.XtraEditors.SimpleButton();
            this.btnThaiPhuKhoa = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuThaiPhuKhoa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.thai611TuầnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thaiNhỏToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thaiVừaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thaiToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thaiTo2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vúToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nangNoãnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phầnPhụToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tinhHoànToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuTimMach = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timDoppleMàuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tĩnhMạchChiDướiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mạchChiTrênToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mạchChi2BênToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doppleĐMThậnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doppleĐMThận2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ổBụngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ổBụngNamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ổBụngNữToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuKhopKhac = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.khớpGốiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.khớpGối2BênToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuyếnGiápToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.khácToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.soiCổTửCungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soiTaiMũiHọngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.contextMenuThaiPhuKhoa.SuspendLayout();
            this.contextMenuTimMach.SuspendLayout();
            this.contextMenuKhopKhac.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.btnTaoPhieuChiDinh);
            this.groupControl1.Controls.Add(this.btnbtnKhopKhac);
            this.groupControl1.Controls.Add(this.btnTimMachOBung);
            this.groupControl1.Controls.Add(this.btnThaiPhuKhoa);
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
            this.btnTaoPhieuChiDinh.TabIndex = 10030;
            this.btnTaoPhieuChiDinh.TabStop = false;
            this.btnTaoPhieuChiDinh.Text = "Tạo phiếu\r\nchỉ định";
            this.btnTaoPhieuChiDinh.Click += new System.EventHandler(this.btnTaoPhieuChiDinh_Click);
            // 
            // btnbtnKhopKhac
            // 
            this.btnbtnKhopKhac.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnbtnKhopKhac.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnbtnKhopKhac.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnbtnKhopKhac.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnbtnKhopKhac.Appearance.Options.UseBackColor = true;
            this.btnbtnKhopKhac.Appearance.Options.UseBorderColor = true;
            this.btnbtnKhopKhac.Appearance.Options.UseFont = true;
            this.btnbtnKhopKhac.Appearance.Options.UseForeColor = true;
            this.btnbtnKhopKhac.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnbtnKhopKhac.BackgroundImage")));
            this.btnbtnKhopKhac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnbtnKhopKhac.Location = new System.Drawing.Point(5, 209);
            this.btnbtnKhopKhac.Name = "btnbtnKhopKhac";
            this.btnbtnKhopKhac.Size = new System.Drawing.Size(131, 47);
            this.btnbtnKhopKhac.TabIndex = 10030;
            this.btnbtnKhopKhac.TabStop = false;
            this.btnbtnKhopKhac.Text = "Khớp-Khác";
            this.btnbtnKhopKhac.Click += new System.EventHandler(this.btnbtnKhopKhac_Click);
            // 
            // btnTimMachOBung
            // 
            this.btnTimMachOBung.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnTimMachOBung.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnTimMachOBung.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnTimMachOBung.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimMachOBung.Appearance.Options.UseBackColor = true;
            this.btnTimMachOBung.Appearance.Options.UseBorderColor = true;
            this.btnTimMachOBung.Appearance.Options.UseFont = true;
            this.btnTimMachOBung.Appearance.Options.UseForeColor = true;
            this.btnTimMachOBung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTimMachOBung.BackgroundImage")));
            this.btnTimMachOBung.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTimMachOBung.Location = new System.Drawing.Point(5, 112);
            this.btnTimMachOBung.Name = "btnTimMachOBung";
            this.btnTimMachOBung.Size = new System.Drawing.Size(131, 58);
            this.btnTimMachOBung.TabIndex = 10030;
            this.btnTimMachOBung.TabStop = false;
            this.btnTimMachOBung.Text = "Tim mạch\r\n-Ổ bụng";
            this.btnTimMachOBung.Click += new System.EventHandler(this.btnTimMachOBung_Click);
            // 
            // btnThaiPhuKhoa
            // 
            this.btnThaiPhuKhoa.Appearance.BackColor = System.Drawing.Color.SeaShell;
            this.btnThaiPhuKhoa.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
            this.btnThaiPhuKhoa.Appearance.BorderColor = System.Drawing.Color.SeaShell;
            this.btnThaiPhuKhoa.Appearance.Font = new System.Drawing.Font("Lucida Sans Unicode", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThaiPhuKhoa.Appearance.Options.UseBackColor = true;
            this.btnThaiPhuKhoa.Appearance.Options.UseBorderColor = true;
            this.btnThaiPhuKhoa.Appearance.Options.UseFont = true;
            this.btnThaiPhuKhoa.Appearance.Options.UseForeColor = true;
            this.btnThaiPhuKhoa.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnThaiPhuKhoa.BackgroundImage")));
            this.btnThaiPhuKhoa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnThaiPhuKhoa.Location = new System.Drawing.Point(5, 32);
            this.btnThaiPhuKhoa.Name = "btnThaiPhuKhoa";
            this.btnThaiPhuKhoa.Size = new System.Drawing.Size(131, 47);
            this.btnThaiPhuKhoa.TabIndex = 10030;
            this.btnThaiPhuKhoa.TabStop = false;
            this.btnThaiPhuKhoa.Text = "Thai\r\n-Phụ khoa";
            this.btnThaiPhuKhoa.Click += new System.EventHandler(this.btnThaiPhuKhoa_Click);
            // 
            // contextMenuThaiPhuKhoa
            // 
            this.contextMenuThaiPhuKhoa.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuThaiPhuKhoa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thai611TuầnToolStripMenuItem,
            this.thaiNhỏToolStripMenuItem,
            this.thaiVừaToolStripMenuItem,
            this.thaiToToolStripMenuItem,
            this.thaiTo2ToolStripMenuItem,
            this.vúToolStripMenuItem,
            this.nangNoãnToolStripMenuItem,
            this.phầnPhụToolStripMenuItem,
            this.tinhHoànToolStripMenuItem});
            this.contextMenuThaiPhuKhoa.Name = "contextMenuThaiPhuKhoa";
            this.contextMenuThaiPhuKhoa.Size = new System.Drawing.Size(186, 202);
            // 
            // thai611TuầnToolStripMenuItem
            // 
            this.thai611TuầnToolStripMenuItem.Name = "thai611TuầnToolStripMenuItem";
            this.thai611TuầnToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.thai611TuầnToolStripMenuItem.Text = "Thai 6-11 tuần";
            this.thai611TuầnToolStripMenuItem.Click += new System.EventHandler(this.thai611TuầnToolStripMenuItem_Click);
            // 
            // thaiNhỏToolStripMenuItem
            // 
            this.thaiNhỏToolStripMenuItem.Name = "thaiNhỏToolStripMenuItem";
            this.thaiNhỏToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.thaiNhỏToolStripMenuItem.Text = "Thai nhỏ";
            this.thaiNhỏToolStripMenuItem.Click += new System.EventHandler(this.thaiNhỏToolStripMenuItem_Click);
            // 
            // thaiVừaToolStripMenuItem
            // 
            this.thaiVừaToolStripMenuItem.Name = "thaiVừaToolStripMenuItem";
            this.thaiVừaToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.thaiVừaToolStripMenuItem.Text = "Thai vừa";
            this.thaiVừaToolStripMenuItem.Click += new System.EventHandler(this.thaiVừaToolStripMenuItem_Click);
            // 
            // thaiToToolStripMenuItem
            // 
            this.thaiToToolStripMenuItem.Name = "thaiToToolStripMenuItem";
            this.thaiToToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.thaiToToolStripMenuItem.Text = "Thai to";
            this.thaiToToolStripMenuItem.Click += new System.EventHandler(this.thaiToToolStripMenuItem_Click);
            // 
            // thaiTo2ToolStripMenuItem
            // 
            this.thaiTo2ToolStripMenuItem.Name = "thaiTo2ToolStripMenuItem";
            this.thaiTo2ToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.thaiTo2ToolStripMenuItem.Text = "Thai to 2";
            this.thaiTo2ToolStripMenuItem.Click += new System.EventHandler(this.thaiTo2ToolStripMenuItem_Click);
            // 
            // vúToolStripMenuItem
            // 
            this.vúToolStripMenuItem.Name = "vúToolStripMenuItem";
            this.vúToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.vúToolStripMenuItem.Text = "Vú";
            this.vúToolStripMenuItem.Click += new System.EventHandler(this.vúToolStripMenuItem_Click);
            // 
            // nangNoãnToolStripMenuItem
            // 
            this.nangNoãnToolStripMenuItem.Name = "nangNoãnToolStripMenuItem";
            this.nangNoãnToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.nangNoãnToolStripMenuItem.Text = "Nang Noãn";
            this.nangNoãnToolStripMenuItem.Click += new System.EventHandler(this.nangNoãnToolStripMenuItem_Click);
            // 
            // phầnPhụToolStripMenuItem
            // 
            this.phầnPhụToolStripMenuItem.Name = "phầnPhụToolStripMenuItem";
            this.phầnPhụToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.phầnPhụToolStripMenuItem.Text = "Phần phụ";
            this.phầnPhụToolStripMenuItem.Click += new System.EventHandler(this.phầnPhụToolStripMenuItem_Click);
            // 
            // tinhHoànToolStripMenuItem
            // 
            this.tinhHoànToolStripMenuItem.Name = "tinhHoànToolStripMenuItem";
            this.tinhHoànToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.tinhHoànToolStripMenuItem.Text = "Tinh hoàn";
            this.tinhHoànToolStripMenuItem.Click += new System.EventHandler(this.tinhHoànToolStripMenuItem_Click_1);
            // 
            // contextMenuTimMach
            // 
            this.contextMenuTimMach.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timDoppleMàuToolStripMenuItem,
            this.tĩnhMạchChiDướiToolStripMenuItem,
            this.mạchChiTrênToolStripMenuItem,
            this.mạchChi2BênToolStripMenuItem,
            this.doppleĐMThậnToolStripMenuItem,
            this.doppleĐMThận2ToolStripMenuItem,
            this.ổBụngToolStripMenuItem,
            this.ổBụngNamToolStripMenuItem,
            this.ổBụngNữToolStripMenuItem});
            this.contextMenuTimMach.Name = "contextMenuThaiPhuKhoa";
            this.contextMenuTimMach.Size = new System.Drawing.Size(211, 202);
            // 
            // timDoppleMàuToolStripMenuItem
            // 
            this.timDoppleMàuToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timDoppleMàuToolStripMenuItem.Name = "timDoppleMàuToolStripMenuItem";
            this.timDoppleMàuToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.timDoppleMàuToolStripMenuItem.Text = "Tim Dopple màu";
            this.timDoppleMàuToolStripMenuItem.Click += new System.EventHandler(this.timDoppleMàuToolStripMenuItem_Click);
            // 
            // tĩnhMạchChiDướiToolStripMenuItem
            // 
            this.tĩnhMạchChiDướiToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tĩnhMạchChiDướiToolStripMenuItem.Name = "tĩnhMạchChiDướiToolStripMenuItem";
            this.tĩnhMạchChiDướiToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.tĩnhMạchChiDướiToolStripMenuItem.Text = "Mạch chi dưới";
            this.tĩnhMạchChiDướiToolStripMenuItem.Click += new System.EventHandler(this.tĩnhMạchChiDướiToolStripMenuItem_Click);
            // 
            // mạchChiTrênToolStripMenuItem
            // 
            this.mạchChiTrênToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mạchChiTrênToolStripMenuItem.Name = "mạchChiTrênToolStripMenuItem";
            this.mạchChiTrênToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.mạchChiTrênToolStripMenuItem.Text = "Mạch chi trên";
            this.mạchChiTrênToolStripMenuItem.Click += new System.EventHandler(this.mạchChiTrênToolStripMenuItem_Click_1);
            // 
            // mạchChi2BênToolStripMenuItem
            // 
            this.mạchChi2BênToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mạchChi2BênToolStripMenuItem.Name = "mạchChi2BênToolStripMenuItem";
            this.mạchChi2BênToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.mạchChi2BênToolStripMenuItem.Text = "Mạch chi 2 bên";
            this.mạchChi2BênToolStripMenuItem.Click += new System.EventHandler(this.mạchChi2BênToolStripMenuItem_Click);
            // 
            // doppleĐMThậnToolStripMenuItem
            // 
            this.doppleĐMThậnToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doppleĐMThậnToolStripMenuItem.Name = "doppleĐMThậnToolStripMenuItem";
            this.doppleĐMThậnToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.doppleĐMThậnToolStripMenuItem.Text = "Dopple ĐM Thận";
            this.doppleĐMThậnToolStripMenuItem.Click += new System.EventHandler(this.doppleĐMThậnToolStripMenuItem_Click);
            // 
            // doppleĐMThận2ToolStripMenuItem
            // 
            this.doppleĐMThận2ToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doppleĐMThận2ToolStripMenuItem.Name = "doppleĐMThận2ToolStripMenuItem";
            this.doppleĐMThận2ToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.doppleĐMThận2ToolStripMenuItem.Text = "Dopple ĐM Thận 2";
            this.doppleĐMThận2ToolStripMenuItem.Click += new System.EventHandler(this.doppleĐMThận2ToolStripMenuItem_Click);
            // 
            // ổBụngToolStripMenuItem
            // 
            this.ổBụngToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ổBụngToolStripMenuItem.Name = "ổBụngToolStripMenuItem";
            this.ổBụngToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.ổBụngToolStripMenuItem.Text = "Ổ bụng";
            this.ổBụngToolStripMenuItem.Click += new System.EventHandler(this.ổBụngToolStripMenuItem_Click);
            // 
            // ổBụngNamToolStripMenuItem
            // 
            this.ổBụngNamToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ổBụngNamToolStripMenuItem.Name = "ổBụngNamToolStripMenuItem";
            this.ổBụngNamToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.ổBụngNamToolStripMenuItem.Text = "Ổ bụng Nam";
            this.ổBụngNamToolStripMenuItem.Click += new System.EventHandler(this.ổBụngNamToolStripMenuItem_Click);
            // 
            // ổBụngNữToolStripMenuItem
            // 
            this.ổBụngNữToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ổBụngNữToolStripMenuItem.Name = "ổBụngNữToolStripMenuItem";
            this.ổBụngNữToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.ổBụngNữToolStripMenuItem.Text = "Ổ bụng Nữ";
            this.ổBụngNữToolStripMenuItem.Click += new System.EventHandler(this.ổBụngNữToolStripMenuItem_Click);
            // 
            // contextMenuKhopKhac
            // 
            this.contextMenuKhopKhac.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.khớpGốiToolStripMenuItem,
            this.khớpGối2BênToolStripMenuItem,
            this.tuyếnGiápToolStripMenuItem,
            this.khácToolStripMenuItem,
            this.toolStripSeparator1,
            this.soiCổTửCungToolStripMenuItem,
            this.soiTaiMũiHọngToolStripMenuItem});
            this.contextMenuKhopKhac.Name = "contextMenuThaiPhuKhoa";
            this.contextMenuKhopKhac.Size = new System.Drawing.Size(195, 164);
            // 
            // khớpGốiToolStripMenuItem
            // 
            this.khớpGốiToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.khớpGốiToolStripMenuItem.Name = "khớpGốiToolStripMenuItem";
            this.khớpGốiToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.khớpGốiToolStripMenuItem.Text = "Khớp gối";
            this.khớpGốiToolStripMenuItem.Click += new System.EventHandler(this.khớpGốiToolStripMenuItem_Click_1);
            // 
            // khớpGối2BênToolStripMenuItem
            // 
            this.khớpGối2BênToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.khớpGối2BênToolStripMenuItem.Name = "khớpGối2BênToolStripMenuItem";
            this.khớpGối2BênToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.khớpGối2BênToolStripMenuItem.Text = "Khớp gối 2 bên";
            this.khớpGối2BênToolStripMenuItem.Click += new System.EventHandler(this.khớpGối2BênToolStripMenuItem_Click);
            // 
            // tuyếnGiápToolStripMenuItem
            // 
            this.tuyếnGiápToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tuyếnGiápToolStripMenuItem.Name = "tuyếnGiápToolStripMenuItem";
            this.tuyếnGiápToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.tuyếnGiápToolStripMenuItem.Text = "Tuyến giáp";
            this.tuyếnGiápToolStripMenuItem.Click += new System.EventHandler(this.tuyếnGiápToolStripMenuItem_Click_1);
            // 
            // khácToolStripMenuItem
            // 
            this.khácToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.khácToolStripMenuItem.Name = "khácToolStripMenuItem";
            this.khácToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.khácToolStripMenuItem.Text = "Khác";
            this.khácToolStripMenuItem.Click += new System.EventHandler(this.khácToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // soiCổTửCungToolStripMenuItem
            // 
            this.soiCổTửCungToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.soiCổTửCungToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.soiCổTửCungToolStripMenuItem.Name = "soiCổTửCungToolStripMenuItem";
            this.soiCổTửCungToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.soiCổTửCungToolStripMenuItem.Text = "Soi cổ tử cung";
            this.soiCổTửCungToolStripMenuItem.Click += new System.EventHandler(this.soiCổTửCungToolStripMenuItem_Click);
            // 
            // soiTaiMũiHọngToolStripMenuItem
            // 
            this.soiTaiMũiHọngToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.soiTaiMũiHọngToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.soiTaiMũiHọngToolStripMenuItem.Name = "soiTaiMũiHọngToolStripMenuItem";
            this.soiTaiMũiHọngToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.soiTaiMũiHọngToolStripMenuItem.Text = "Soi tai mũi họng";
            this.soiTaiMũiHọngToolStripMenuItem.Click += new System.EventHandler(this.soiTaiMũiHọngToolStripMenuItem_Click);
            // 
            // UcSinhFileMauNORDARIANorsaVan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "UcSinhFileMauNORDARIANorsaVan";
            this.Size = new System.Drawing.Size(141, 500);
            this.Load += new System.EventHandler(this.Uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.contextMenuThaiPhuKhoa.ResumeLayout(false);
            this.contextMenuTimMach.ResumeLayout(false);
            this.contextMenuKhopKhac.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.GroupControl groupControl1;
        protected DevExpress.XtraEditors.SimpleButton btnThaiPhuKhoa;
        protected DevExpress.XtraEditors.SimpleButton btnbtnKhopKhac;
        protected DevExpress.XtraEditors.SimpleButton btnTimMachOBung;
        protected DevExpress.XtraEditors.SimpleButton btnTaoPhieuChiDinh;
        private System.Windows.Forms.ContextMenuStrip contextMenuThaiPhuKhoa;
        private System.Windows.Forms.ToolStripMenuItem thai611TuầnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thaiNhỏToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thaiVừaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thaiToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thaiTo2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vúToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nangNoãnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem phầnPhụToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tinhHoànToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuTimMach;
        private System.Windows.Forms.ToolStripMenuItem timDoppleMàuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tĩnhMạchChiDướiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mạchChiTrênToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mạchChi2BênToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doppleĐMThậnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doppleĐMThận2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ổBụngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ổBụngNamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ổBụngNữToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuKhopKhac;
        private System.Windows.Forms.ToolStripMenuItem khớpGốiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem khớpGối2BênToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tuyếnGiápToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem khácToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem soiCổTửCungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soiTaiMũiHọngToolStripMenuItem;
    }
}
