namespace Portal1
{
    partial class UcWorkflow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWorkflow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHangBanTraLai = new CustomControls.CustomButton();
            this.btnNhapKho = new CustomControls.CustomButton();
            this.btnFrmDanhSachPhieuXuatKho = new CustomControls.CustomButton();
            this.btnHangMuaTraLai = new CustomControls.CustomButton();
            this.btnBanHang = new CustomControls.CustomButton();
            this.btnMuaHang = new CustomControls.CustomButton();
            this.btnChiTien = new CustomControls.CustomButton();
            this.btnFrmDanhSachPhieuThu = new CustomControls.CustomButton();
            this.btnShowContextBaoCaoCongNo = new CustomControls.CustomButton();
            this.btnShowContextBaoCaoBanHang = new CustomControls.CustomButton();
            this.contextMenuBaoCaoBanHang = new System.Windows.Forms.ContextMenuStrip();
            this.thốngKêTraCứuBánHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngBánChạyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowContextBaoCaoMuHang = new CustomControls.CustomButton();
            this.contextMenuBaoCaoMuaHang = new System.Windows.Forms.ContextMenuStrip();
            this.thốngKêTraCứuMuaHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngMớiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoKho = new CustomControls.CustomButton();
            this.contextMenuBaoCaoKho = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngTồnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngChuyểnKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoQuy = new CustomControls.CustomButton();
            this.contextMenuCongNo = new System.Windows.Forms.ContextMenuStrip();
            this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoSoCai = new CustomControls.CustomButton();
            this.btnLogout = new AdvButton.RoundButton2();
            this.btnMaVach = new AdvButton.RoundButton2();
            this.btnBanLe = new AdvButton.RoundButton2();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuQuy = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.sổQuỹTiềnMặtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSoCai = new System.Windows.Forms.ContextMenuStrip();
            this.báoCáoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velletixDoanhThôngMinhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuThue = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tờKhaiVATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuBaoCaoBanHang.SuspendLayout();
            this.contextMenuBaoCaoMuaHang.SuspendLayout();
            this.contextMenuBaoCaoKho.SuspendLayout();
            this.contextMenuCongNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuQuy.SuspendLayout();
            this.contextMenuSoCai.SuspendLayout();
            this.contextMenuThue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 831F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 587F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(847, 600);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHangBanTraLai);
            this.panel1.Controls.Add(this.btnNhapKho);
            this.panel1.Controls.Add(this.btnFrmDanhSachPhieuXuatKho);
            this.panel1.Controls.Add(this.btnHangMuaTraLai);
            this.panel1.Controls.Add(this.btnBanHang);
            this.panel1.Controls.Add(this.btnMuaHang);
            this.panel1.Controls.Add(this.btnChiTien);
            this.panel1.Controls.Add(this.btnFrmDanhSachPhieuThu);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoCongNo);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoBanHang);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoMuHang);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoKho);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoQuy);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoSoCai);
            this.panel1.Controls.Add(this.btnLogout);
            this.panel1.Controls.Add(this.btnMaVach);
            this.panel1.Controls.Add(this.btnBanLe);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(11, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 581);
            this.panel1.TabIndex = 0;
            // 
            // btnHangBanTraLai
            // 
            this.btnHangBanTraLai.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnHangBanTraLai.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnHangBanTraLai.Image = ((System.Drawing.Image)(resources.GetObject("btnHangBanTraLai.Image")));
            this.btnHangBanTraLai.Location = new System.Drawing.Point(67, 318);
            this.btnHangBanTraLai.Name = "btnHangBanTraLai";
            this.btnHangBanTraLai.Shape = CustomControls.emunType.Shape.Custom;
            this.btnHangBanTraLai.ShowBorder = false;
            this.btnHangBanTraLai.Size = new System.Drawing.Size(106, 102);
            this.btnHangBanTraLai.TabIndex = 47;
            this.btnHangBanTraLai.Text = "customButton7";
            this.btnHangBanTraLai.UseVisualStyleBackColor = true;
            this.btnHangBanTraLai.Click += new System.EventHandler(this.btnMaVach_Click);
            this.btnHangBanTraLai.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHangBanTraLai_MouseDown);
            // 
            // btnNhapKho
            // 
            this.btnNhapKho.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNhapKho.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnNhapKho.Image = ((System.Drawing.Image)(resources.GetObject("btnNhapKho.Image")));
            this.btnNhapKho.Location = new System.Drawing.Point(174, 126);
            this.btnNhapKho.Name = "btnNhapKho";
            this.btnNhapKho.Shape = CustomControls.emunType.Shape.Custom;
            this.btnNhapKho.ShowBorder = false;
            this.btnNhapKho.Size = new System.Drawing.Size(101, 94);
            this.btnNhapKho.TabIndex = 46;
            this.btnNhapKho.Text = "customButton7";
            this.btnNhapKho.UseVisualStyleBackColor = true;
            this.btnNhapKho.Click += new System.EventHandler(this.btnNhapKho_Click);
            this.btnNhapKho.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNhapKho_MouseDown);
            // 
            // btnFrmDanhSachPhieuXuatKho
            // 
            this.btnFrmDanhSachPhieuXuatKho.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnFrmDanhSachPhieuXuatKho.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnFrmDanhSachPhieuXuatKho.Image = ((System.Drawing.Image)(resources.GetObject("btnFrmDanhSachPhieuXuatKho.Image")));
            this.btnFrmDanhSachPhieuXuatKho.Location = new System.Drawing.Point(178, 324);
            this.btnFrmDanhSachPhieuXuatKho.Name = "btnFrmDanhSachPhieuXuatKho";
            this.btnFrmDanhSachPhieuXuatKho.Shape = CustomControls.emunType.Shape.Custom;
            this.btnFrmDanhSachPhieuXuatKho.ShowBorder = false;
            this.btnFrmDanhSachPhieuXuatKho.Size = new System.Drawing.Size(90, 87);
            this.btnFrmDanhSachPhieuXuatKho.TabIndex = 45;
            this.btnFrmDanhSachPhieuXuatKho.Text = "customButton7";
            this.btnFrmDanhSachPhieuXuatKho.UseVisualStyleBackColor = true;
            this.btnFrmDanhSachPhieuXuatKho.Click += new System.EventHandler(this.FrmDanhSachPhieuXuatKho_Click);
            this.btnFrmDanhSachPhieuXuatKho.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFrmDanhSachPhieuXuatKho_MouseDown);
            // 
            // btnHangMuaTraLai
            // 
            this.btnHangMuaTraLai.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnHangMuaTraLai.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnHangMuaTraLai.Image = ((System.Drawing.Image)(resources.GetObject("btnHangMuaTraLai.Image")));
            this.btnHangMuaTraLai.Location = new System.Drawing.Point(69, 125);
            this.btnHangMuaTraLai.Name = "btnHangMuaTraLai";
            this.btnHangMuaTraLai.Shape = CustomControls.emunType.Shape.Custom;
            this.btnHangMuaTraLai.ShowBorder = false;
            this.btnHangMuaTraLai.Size = new System.Drawing.Size(105, 96);
            this.btnHangMuaTraLai.TabIndex = 44;
            this.btnHangMuaTraLai.Text = "customButton7";
            this.btnHangMuaTraLai.UseVisualStyleBackColor = true;
            this.btnHangMuaTraLai.Click += new System.EventHandler(this.btnHangMuaTraLai_Click);
            this.btnHangMuaTraLai.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHangMuaTraLai_MouseDown);
            // 
            // btnBanHang
            // 
            this.btnBanHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnBanHang.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnBanHang.Image = ((System.Drawing.Image)(resources.GetObject("btnBanHang.Image")));
            this.btnBanHang.Location = new System.Drawing.Point(72, 228);
            this.btnBanHang.Name = "btnBanHang";
            this.btnBanHang.Shape = CustomControls.emunType.Shape.Custom;
            this.btnBanHang.ShowBorder = false;
            this.btnBanHang.Size = new System.Drawing.Size(305, 88);
            this.btnBanHang.TabIndex = 42;
            this.btnBanHang.Text = "customButton8";
            this.btnBanHang.UseVisualStyleBackColor = true;
            this.btnBanHang.Click += new System.EventHandler(this.btnBanHang_Click);
            this.btnBanHang.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBanHang_MouseDown);
            // 
            // btnMuaHang
            // 
            this.btnMuaHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnMuaHang.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnMuaHang.Image = ((System.Drawing.Image)(resources.GetObject("btnMuaHang.Image")));
            this.btnMuaHang.Location = new System.Drawing.Point(72, 34);
            this.btnMuaHang.Name = "btnMuaHang";
            this.btnMuaHang.Shape = CustomControls.emunType.Shape.Custom;
            this.btnMuaHang.ShowBorder = false;
            this.btnMuaHang.Size = new System.Drawing.Size(304, 92);
            this.btnMuaHang.TabIndex = 41;
            this.btnMuaHang.Text = "customButton7";
            this.btnMuaHang.UseVisualStyleBackColor = true;
            this.btnMuaHang.Click += new System.EventHandler(this.btnMuaHang_Click);
            this.btnMuaHang.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMuaHang_MouseDown);
            // 
            // btnChiTien
            // 
            this.btnChiTien.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChiTien.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnChiTien.Image = ((System.Drawing.Image)(resources.GetObject("btnChiTien.Image")));
            this.btnChiTien.Location = new System.Drawing.Point(274, 125);
            this.btnChiTien.Name = "btnChiTien";
            this.btnChiTien.Shape = CustomControls.emunType.Shape.Custom;
            this.btnChiTien.ShowBorder = false;
            this.btnChiTien.Size = new System.Drawing.Size(106, 99);
            this.btnChiTien.TabIndex = 40;
            this.btnChiTien.Text = "customButton7";
            this.btnChiTien.UseVisualStyleBackColor = true;
            this.btnChiTien.Click += new System.EventHandler(this.btnChiTien_Click);
            this.btnChiTien.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnChiTien_MouseDown);
            // 
            // btnFrmDanhSachPhieuThu
            // 
            this.btnFrmDanhSachPhieuThu.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnFrmDanhSachPhieuThu.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnFrmDanhSachPhieuThu.Image = ((System.Drawing.Image)(resources.GetObject("btnFrmDanhSachPhieuThu.Image")));
            this.btnFrmDanhSachPhieuThu.Location = new System.Drawing.Point(272, 319);
            this.btnFrmDanhSachPhieuThu.Name = "btnFrmDanhSachPhieuThu";
            this.btnFrmDanhSachPhieuThu.Shape = CustomControls.emunType.Shape.Custom;
            this.btnFrmDanhSachPhieuThu.ShowBorder = false;
            this.btnFrmDanhSachPhieuThu.Size = new System.Drawing.Size(105, 101);
            this.btnFrmDanhSachPhieuThu.TabIndex = 39;
            this.btnFrmDanhSachPhieuThu.Text = "customButton7";
            this.btnFrmDanhSachPhieuThu.UseVisualStyleBackColor = true;
            this.btnFrmDanhSachPhieuThu.Click += new System.EventHandler(this.btnFrmDanhSachPhieuThu_Click);
            this.btnFrmDanhSachPhieuThu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFrmDanhSachPhieuThu_MouseDown);
            // 
            // btnShowContextBaoCaoCongNo
            // 
            this.btnShowContextBaoCaoCongNo.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoCongNo.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoCongNo.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoCongNo.Image")));
            this.btnShowContextBaoCaoCongNo.Location = new System.Drawing.Point(537, 229);
            this.btnShowContextBaoCaoCongNo.Name = "btnShowContextBaoCaoCongNo";
            this.btnShowContextBaoCaoCongNo.Shape = CustomControls.emunType.Shape.Custom;
            this.btnShowContextBaoCaoCongNo.ShowBorder = false;
            this.btnShowContextBaoCaoCongNo.Size = new System.Drawing.Size(101, 92);
            this.btnShowContextBaoCaoCongNo.TabIndex = 38;
            this.btnShowContextBaoCaoCongNo.Text = "Công nợ";
            this.btnShowContextBaoCaoCongNo.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoCongNo.Click += new System.EventHandler(this.customButton2_Click);
            // 
            // btnShowContextBaoCaoBanHang
            // 
            this.btnShowContextBaoCaoBanHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoBanHang.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoBanHang.ContextMenuStrip = this.contextMenuBaoCaoBanHang;
            this.btnShowContextBaoCaoBanHang.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoBanHang.Image")));
            this.btnShowContextBaoCaoBanHang.Location = new System.Drawing.Point(535, 33);
            this.btnShowContextBaoCaoBanHang.Name = "btnShowContextBaoCaoBanHang";
            this.btnShowContextBaoCaoBanHang.Shape = CustomControls.emunType.Shape.Custom;
            this.btnShowContextBaoCaoBanHang.ShowBorder = false;
            this.btnShowContextBaoCaoBanHang.Size = new System.Drawing.Size(106, 96);
            this.btnShowContextBaoCaoBanHang.TabIndex = 37;
            this.btnShowContextBaoCaoBanHang.Text = "Bán hàng";
            this.btnShowContextBaoCaoBanHang.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoBanHang.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // contextMenuBaoCaoBanHang
            // 
            this.contextMenuBaoCaoBanHang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thốngKêTraCứuBánHàngToolStripMenuItem,
            this.thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem,
            this.toolStripSeparator3,
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem,
            this.thốngKêHàngBánChạyToolStripMenuItem,
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem,
            this.toolStripSeparator7});
            this.contextMenuBaoCaoBanHang.Name = "contextMenuBaoCaoBanHang";
            this.contextMenuBaoCaoBanHang.Size = new System.Drawing.Size(310, 126);
            this.contextMenuBaoCaoBanHang.Tag = "FrmThamSoSoChiTietBanHang";
            // 
            // thốngKêTraCứuBánHàngToolStripMenuItem
            // 
            this.thốngKêTraCứuBánHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Name = "thốngKêTraCứuBánHàngToolStripMenuItem";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Tag = "FrmThongKeBanHang";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Text = "Thống kê - tra cứu Bán hàng";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTraCứuBánHàngToolStripMenuItem_Click);
            // 
            // thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem
            // 
            this.thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem.Name = "thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem";
            this.thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem.Text = "Thống kê hàng cần nhập từ Phiếu giao hàng";
            this.thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(306, 6);
            // 
            // thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem
            // 
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Name = "thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Tag = "FrmThongKeDoanhSoBanHangTheoNCC";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Text = "Thống kê doanh số bán hàng theo NCC";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Click += new System.EventHandler(this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem_Click);
            // 
            // thốngKêHàngBánChạyToolStripMenuItem
            // 
            this.thốngKêHàngBánChạyToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngBánChạyToolStripMenuItem.Name = "thốngKêHàngBánChạyToolStripMenuItem";
            this.thốngKêHàngBánChạyToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.thốngKêHàngBánChạyToolStripMenuItem.Tag = "FrmThongKeHangBanChay";
            this.thốngKêHàngBánChạyToolStripMenuItem.Text = "Thống kê hàng bán chạy theo số lượng";
            this.thốngKêHàngBánChạyToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngBánChạyToolStripMenuItem_Click);
            // 
            // thốngKêHàngKhôngBánĐượcToolStripMenuItem
            // 
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Name = "thốngKêHàngKhôngBánĐượcToolStripMenuItem";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Tag = "FrmThongKeCacMatHangKhongBanDuoc";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Text = "Thống kê hàng không bán được";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngKhôngBánĐượcToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(306, 6);
            // 
            // btnShowContextBaoCaoMuHang
            // 
            this.btnShowContextBaoCaoMuHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoMuHang.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoMuHang.ContextMenuStrip = this.contextMenuBaoCaoMuaHang;
            this.btnShowContextBaoCaoMuHang.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoMuHang.Image")));
            this.btnShowContextBaoCaoMuHang.Location = new System.Drawing.Point(646, 32);
            this.btnShowContextBaoCaoMuHang.Name = "btnShowContextBaoCaoMuHang";
            this.btnShowContextBaoCaoMuHang.Shape = CustomControls.emunType.Shape.Custom;
            this.btnShowContextBaoCaoMuHang.ShowBorder = false;
            this.btnShowContextBaoCaoMuHang.Size = new System.Drawing.Size(106, 96);
            this.btnShowContextBaoCaoMuHang.TabIndex = 36;
            this.btnShowContextBaoCaoMuHang.Text = "Mua hàng";
            this.btnShowContextBaoCaoMuHang.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoMuHang.Click += new System.EventHandler(this.customButton3_Click);
            // 
            // contextMenuBaoCaoMuaHang
            // 
            this.contextMenuBaoCaoMuaHang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thốngKêTraCứuMuaHàngToolStripMenuItem,
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem,
            this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem,
            this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem,
            this.toolStripSeparator1,
            this.thốngKêHàngMớiToolStripMenuItem,
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem});
            this.contextMenuBaoCaoMuaHang.Name = "contextMenuBaoCaoKho";
            this.contextMenuBaoCaoMuaHang.Size = new System.Drawing.Size(327, 164);
            this.contextMenuBaoCaoMuaHang.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // thốngKêTraCứuMuaHàngToolStripMenuItem
            // 
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Name = "thốngKêTraCứuMuaHàngToolStripMenuItem";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Tag = "FrmThongKeMuaHang";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Text = "Thống kê - tra cứu Mua hàng";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTraCứuMuaHàngToolStripMenuItem_Click);
            // 
            // thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem
            // 
            this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem.Name = "thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem";
            this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem.Tag = "FrmThongKeHangMuaLechBaoGiaHangNgay";
            this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem.Text = "Thống kê hàng mua lệch với báo giá hàng ngày";
            this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem_Click);
            // 
            // inPhiếuXuấtKhoTheoNCCToolStripMenuItem
            // 
            this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem.Name = "inPhiếuXuấtKhoTheoNCCToolStripMenuItem";
            this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem.Tag = "FrmThongKeTheoCaNCCDeIn";
            this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem.Text = "In phiếu xuất kho theo NCC";
            this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem.Click += new System.EventHandler(this.inPhiếuXuấtKhoTheoNCCToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(323, 6);
            // 
            // thốngKêHàngMớiToolStripMenuItem
            // 
            this.thốngKêHàngMớiToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngMớiToolStripMenuItem.Name = "thốngKêHàngMớiToolStripMenuItem";
            this.thốngKêHàngMớiToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.thốngKêHàngMớiToolStripMenuItem.Tag = "FrmThongKeHangMoiTheoNhaCungCap";
            this.thốngKêHàngMớiToolStripMenuItem.Text = "Thống kê hàng mới theo nhà cung cấp";
            this.thốngKêHàngMớiToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngMớiToolStripMenuItem_Click);
            // 
            // thốngKêHàngMớiTheoKháchHàngToolStripMenuItem
            // 
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Name = "thốngKêHàngMớiTheoKháchHàngToolStripMenuItem";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Tag = "FrmThongKeHangMoiTheoKhachHang";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Text = "Thống kê hàng mới theo khách hàng";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoKho
            // 
            this.btnShowContextBaoCaoKho.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoKho.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoKho.ContextMenuStrip = this.contextMenuBaoCaoKho;
            this.btnShowContextBaoCaoKho.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoKho.Image")));
            this.btnShowContextBaoCaoKho.Location = new System.Drawing.Point(534, 132);
            this.btnShowContextBaoCaoKho.Name = "btnShowContextBaoCaoKho";
            this.btnShowContextBaoCaoKho.Shape = CustomControls.emunType.Shape.Custom;
            this.btnShowContextBaoCaoKho.ShowBorder = false;
            this.btnShowContextBaoCaoKho.Size = new System.Drawing.Size(110, 96);
            this.btnShowContextBaoCaoKho.TabIndex = 35;
            this.btnShowContextBaoCaoKho.Text = "Quản lý kho";
            this.btnShowContextBaoCaoKho.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoKho.Click += new System.EventHandler(this.customButton4_Click);
            // 
            // contextMenuBaoCaoKho
            // 
            this.contextMenuBaoCaoKho.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.thốngKêHàngTồnToolStripMenuItem1,
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem,
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem,
            this.toolStripSeparator4,
            this.thốngKêHàngChuyểnKhoToolStripMenuItem});
            this.contextMenuBaoCaoKho.Name = "contextMenuBaoCaoKho";
            this.contextMenuBaoCaoKho.Size = new System.Drawing.Size(307, 104);
            this.contextMenuBaoCaoKho.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(303, 6);
            // 
            // thốngKêHàngTồnToolStripMenuItem1
            // 
            this.thốngKêHàngTồnToolStripMenuItem1.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngTồnToolStripMenuItem1.Name = "thốngKêHàngTồnToolStripMenuItem1";
            this.thốngKêHàngTồnToolStripMenuItem1.Size = new System.Drawing.Size(306, 22);
            this.thốngKêHàngTồnToolStripMenuItem1.Tag = "FrmThongKeNhapXuatTon";
            this.thốngKêHàngTồnToolStripMenuItem1.Text = "Thống kê tổng hợp nhập xuất kho (tồn kho)";
            this.thốngKêHàngTồnToolStripMenuItem1.Click += new System.EventHandler(this.thốngKêHàngTồnToolStripMenuItem1_Click);
            // 
            // thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem
            // 
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Name = "thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Tag = "FrmThongKeNhapXuatTonLietKeToanBoCacKho";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Text = "Thống kê hàng tồn - liệt kê tất cả các kho";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem_Click);
            // 
            // thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem
            // 
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Name = "thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Tag = "FrmThongKeChiTietNhapXuatKho";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Text = "Thống kê chi tiết nhập xuất kho";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(303, 6);
            // 
            // thốngKêHàngChuyểnKhoToolStripMenuItem
            // 
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Name = "thốngKêHàngChuyểnKhoToolStripMenuItem";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Tag = "FrmThongKeChuyenKho";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Text = "Thống kê hàng chuyển kho";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngChuyểnKhoToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoQuy
            // 
            this.btnShowContextBaoCaoQuy.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoQuy.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoQuy.ContextMenuStrip = this.contextMenuCongNo;
            this.btnShowContextBaoCaoQuy.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoQuy.Image")));
            this.btnShowContextBaoCaoQuy.Location = new System.Drawing.Point(646, 131);
            this.btnShowContextBaoCaoQuy.Name = "btnShowContextBaoCaoQuy";
            this.btnShowContextBaoCaoQuy.Shape = CustomControls.emunType.Shape.Custom;
            this.btnShowContextBaoCaoQuy.ShowBorder = false;
            this.btnShowContextBaoCaoQuy.Size = new System.Drawing.Size(106, 96);
            this.btnShowContextBaoCaoQuy.TabIndex = 34;
            this.btnShowContextBaoCaoQuy.Text = "Quản lý quỹ";
            this.btnShowContextBaoCaoQuy.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoQuy.Click += new System.EventHandler(this.customButton6_Click);
            // 
            // contextMenuCongNo
            // 
            this.contextMenuCongNo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem,
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem,
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem,
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem});
            this.contextMenuCongNo.Name = "contextMenuBaoCaoKho";
            this.contextMenuCongNo.Size = new System.Drawing.Size(320, 92);
            this.contextMenuCongNo.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // sổChiTiếtCôngNợTheoHàngToolStripMenuItem
            // 
            this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem.Name = "sổChiTiếtCôngNợTheoHàngToolStripMenuItem";
            this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem.Tag = "FrmCongNoChiTiet_DalviLin";
            this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem.Text = "Sổ chi tiết công nợ - theo hàng";
            this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem.Click += new System.EventHandler(this.sổChiTiếtCôngNợTheoHàngToolStripMenuItem_Click);
            // 
            // sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem
            // 
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Name = "sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Tag = "FrmChiTietCongNoKetHop";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Text = "Sổ chi tiết công nợ kết hợp phải thu phải trả";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Click += new System.EventHandler(this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click);
            // 
            // sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem
            // 
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Name = "sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Tag = "FrmTongHopCongNoKetHop";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Text = "Sổ tổng hợp công nợ kết hợp phải thu phải trả";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Click += new System.EventHandler(this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click);
            // 
            // bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem
            // 
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Name = "bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Tag = "FrmBangDanhGiaTinhHinhCongNo";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Text = "Bảng đánh giá tình hình thanh toán";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Visible = false;
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Click += new System.EventHandler(this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoSoCai
            // 
            this.btnShowContextBaoCaoSoCai.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoSoCai.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoSoCai.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoSoCai.Image")));
            this.btnShowContextBaoCaoSoCai.Location = new System.Drawing.Point(645, 227);
            this.btnShowContextBaoCaoSoCai.Name = "btnShowContextBaoCaoSoCai";
            this.btnShowContextBaoCaoSoCai.Shape = CustomControls.emunType.Shape.Custom;
            this.btnShowContextBaoCaoSoCai.ShowBorder = false;
            this.btnShowContextBaoCaoSoCai.Size = new System.Drawing.Size(107, 96);
            this.btnShowContextBaoCaoSoCai.TabIndex = 33;
            this.btnShowContextBaoCaoSoCai.Text = "Sổ cái - Báo cáo velletix doanh";
            this.btnShowContextBaoCaoSoCai.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoSoCai.Click += new System.EventHandler(this.customButton5_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.ColorGradient = ((byte)(2));
            this.btnLogout.ColorStepGradient = ((byte)(2));
            this.btnLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogout.FadeOut = false;
            this.btnLogout.HoverColor = System.Drawing.SystemColors.ControlDark;
            this.btnLogout.Image = ((System.Drawing.Image)(resources.GetObject("btnLogout.Image")));
            this.btnLogout.Location = new System.Drawing.Point(364, 454);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(94, 90);
            this.btnLogout.TabIndex = 32;
            this.btnLogout.Text = "roundButton23";
            this.btnLogout.TextStartPoint = new System.Drawing.Point(0, 0);
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btnMaVach
            // 
            this.btnMaVach.ColorGradient = ((byte)(2));
            this.btnMaVach.ColorStepGradient = ((byte)(2));
            this.btnMaVach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMaVach.FadeOut = false;
            this.btnMaVach.HoverColor = System.Drawing.SystemColors.ControlDark;
            this.btnMaVach.Image = ((System.Drawing.Image)(resources.GetObject("btnMaVach.Image")));
            this.btnMaVach.Location = new System.Drawing.Point(196, 454);
            this.btnMaVach.Name = "btnMaVach";
            this.btnMaVach.Size = new System.Drawing.Size(94, 90);
            this.btnMaVach.TabIndex = 31;
            this.btnMaVach.Text = "roundButton22";
            this.btnMaVach.TextStartPoint = new System.Drawing.Point(0, 0);
            this.btnMaVach.UseVisualStyleBackColor = true;
            this.btnMaVach.Click += new System.EventHandler(this.btnMaVach_Click_1);
            // 
            // btnBanLe
            // 
            this.btnBanLe.ColorGradient = ((byte)(2));
            this.btnBanLe.ColorStepGradient = ((byte)(2));
            this.btnBanLe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBanLe.FadeOut = false;
            this.btnBanLe.HoverColor = System.Drawing.SystemColors.ControlDark;
            this.btnBanLe.Image = ((System.Drawing.Image)(resources.GetObject("btnBanLe.Image")));
            this.btnBanLe.Location = new System.Drawing.Point(535, 455);
            this.btnBanLe.Name = "btnBanLe";
            this.btnBanLe.Size = new System.Drawing.Size(94, 90);
            this.btnBanLe.TabIndex = 30;
            this.btnBanLe.Tag = "FrmEditHoaDonBanLe";
            this.btnBanLe.Text = "roundButton21";
            this.btnBanLe.TextStartPoint = new System.Drawing.Point(0, 0);
            this.btnBanLe.UseVisualStyleBackColor = true;
            this.btnBanLe.Click += new System.EventHandler(this.btnBanLe_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(825, 581);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuQuy
            // 
            this.contextMenuQuy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.sổQuỹTiềnMặtToolStripMenuItem});
            this.contextMenuQuy.Name = "contextMenuBaoCaoKho";
            this.contextMenuQuy.Size = new System.Drawing.Size(174, 70);
            this.contextMenuQuy.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem6.Tag = "FrmThamSoSoNhatKyChiTien";
            this.toolStripMenuItem6.Text = "Sổ nhật ký chi tiền";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem7.Tag = "FrmThamSoSoNhatKyThuTien";
            this.toolStripMenuItem7.Text = "Sổ nhật ký thu tiền";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // sổQuỹTiềnMặtToolStripMenuItem
            // 
            this.sổQuỹTiềnMặtToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.sổQuỹTiềnMặtToolStripMenuItem.Name = "sổQuỹTiềnMặtToolStripMenuItem";
            this.sổQuỹTiềnMặtToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.sổQuỹTiềnMặtToolStripMenuItem.Tag = "FrmThamSoSoQuyTienMat";
            this.sổQuỹTiềnMặtToolStripMenuItem.Text = "Sổ quỹ tiền mặt";
            this.sổQuỹTiềnMặtToolStripMenuItem.Click += new System.EventHandler(this.sổQuỹTiềnMặtToolStripMenuItem_Click);
            // 
            // contextMenuSoCai
            // 
            this.contextMenuSoCai.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.báoCáoToolStripMenuItem,
            this.velletixDoanhThôngMinhToolStripMenuItem,
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem,
            this.toolStripSeparator2,
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem,
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem,
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem});
            this.contextMenuSoCai.Name = "contextMenuBaoCaoKho";
            this.contextMenuSoCai.Size = new System.Drawing.Size(324, 142);
            this.contextMenuSoCai.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // báoCáoToolStripMenuItem
            // 
            this.báoCáoToolStripMenuItem.Name = "báoCáoToolStripMenuItem";
            this.báoCáoToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.báoCáoToolStripMenuItem.Tag = "FrmThamSoBaoCaoVelletixDoanhLaiLo";
            this.báoCáoToolStripMenuItem.Text = "Báo cáo mua bán lãi lỗ chi tiết";
            this.báoCáoToolStripMenuItem.Visible = false;
            this.báoCáoToolStripMenuItem.Click += new System.EventHandler(this.báoCáoToolStripMenuItem_Click);
            // 
            // velletixDoanhThôngMinhToolStripMenuItem
            // 
            this.velletixDoanhThôngMinhToolStripMenuItem.Name = "velletixDoanhThôngMinhToolStripMenuItem";
            this.velletixDoanhThôngMinhToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.velletixDoanhThôngMinhToolStripMenuItem.Tag = "FrmTongHopDalviLin";
            this.velletixDoanhThôngMinhToolStripMenuItem.Text = "Tổng hợp Doanh thu - Chi phí";
            this.velletixDoanhThôngMinhToolStripMenuItem.Click += new System.EventHandler(this.velletixDoanhThôngMinhToolStripMenuItem_Click);
            // 
            // báoCáoTổngHợpHàngKýGửiToolStripMenuItem
            // 
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Name = "báoCáoTổngHợpHàngKýGửiToolStripMenuItem";
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Tag = "FrmThamSoBaoCaoTongHopHangKyGui";
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Text = "Báo cáo tổng hợp hàng ký gửi (nhóm ký gửi)";
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Visible = false;
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Click += new System.EventHandler(this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(320, 6);
            // 
            // báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem
            // 
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Name = "báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem";
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Tag = "FrmTongHopTienHangTheoNhaCungCap";
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Text = "Báo cáo tổng hợp tiền hàng theo nhà cung cấp";
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Visible = false;
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Click += new System.EventHandler(this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click);
            // 
            // thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem
            // 
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Name = "thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem";
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Tag = "FrmThongKeChiTietTheoTaiKhoan";
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Text = "Thống kê chi tiết theo tài khoản";
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Click += new System.EventHandler(this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem_Click);
            // 
            // bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem
            // 
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Name = "bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Tag = "FrmBangTongHopDoanhThuChoTungBoPhan";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Text = "Bảng tổng hợp doanh thu cho từng bộ phận";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Visible = false;
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Click += new System.EventHandler(this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem_Click);
            // 
            // contextMenuThue
            // 
            this.contextMenuThue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.tờKhaiVATToolStripMenuItem});
            this.contextMenuThue.Name = "contextMenuBaoCaoKho";
            this.contextMenuThue.Size = new System.Drawing.Size(181, 70);
            this.contextMenuThue.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem3.Tag = "FrmThamSokeKhaiVatDauVaoTT60";
            this.toolStripMenuItem3.Text = "Kê khai VAT đầu vào";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem4.Tag = "FrmThamSokeKhaiVatDauRaTT60";
            this.toolStripMenuItem4.Text = "Kê khai VAT đầu ra";
            // 
            // tờKhaiVATToolStripMenuItem
            // 
            this.tờKhaiVATToolStripMenuItem.Name = "tờKhaiVATToolStripMenuItem";
            this.tờKhaiVATToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.tờKhaiVATToolStripMenuItem.Tag = "FrmToKhaiVatTT60";
            this.tờKhaiVATToolStripMenuItem.Text = "Tờ khai VAT";
            // 
            // thốngKêGiáVốnTBTheoThángToolStripMenuItem
            // 
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem.Name = "thốngKêGiáVốnTBTheoThángToolStripMenuItem";
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem.Tag = "FrmThongKeGiaVonTBTheoThang";
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem.Text = "Thống kê giá vốn TB theo tháng";
            this.thốngKêGiáVốnTBTheoThángToolStripMenuItem.Click += new System.EventHandler(this.thốngKêGiáVốnTBTheoThángToolStripMenuItem_Click);
            // 
            // UcWorkflow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcWorkflow";
            this.Size = new System.Drawing.Size(847, 600);
            this.Load += new System.EventHandler(this.UcWorkflow_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuBaoCaoBanHang.ResumeLayout(false);
            this.contextMenuBaoCaoMuaHang.ResumeLayout(false);
            this.contextMenuBaoCaoKho.ResumeLayout(false);
            this.contextMenuCongNo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuQuy.ResumeLayout(false);
            this.contextMenuSoCai.ResumeLayout(false);
            this.contextMenuThue.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private AdvButton.RoundButton2 btnBanLe;
        private CustomControls.CustomButton btnShowContextBaoCaoSoCai;
        private AdvButton.RoundButton2 btnLogout;
        private AdvButton.RoundButton2 btnMaVach;
        private CustomControls.CustomButton btnShowContextBaoCaoCongNo;
        private CustomControls.CustomButton btnShowContextBaoCaoBanHang;
        private CustomControls.CustomButton btnShowContextBaoCaoMuHang;
        private CustomControls.CustomButton btnShowContextBaoCaoKho;
        private CustomControls.CustomButton btnShowContextBaoCaoQuy;
        private CustomControls.CustomButton btnFrmDanhSachPhieuThu;
        private CustomControls.CustomButton btnChiTien;
        private CustomControls.CustomButton btnMuaHang;
        private CustomControls.CustomButton btnBanHang;
        private CustomControls.CustomButton btnFrmDanhSachPhieuXuatKho;
        private CustomControls.CustomButton btnHangMuaTraLai;
        private CustomControls.CustomButton btnNhapKho;
        private CustomControls.CustomButton btnHangBanTraLai;
        private System.Windows.Forms.ContextMenuStrip contextMenuQuy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem sổQuỹTiềnMặtToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuBaoCaoBanHang;
        private System.Windows.Forms.ToolStripMenuItem thốngKêTraCứuBánHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngBánChạyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngKhôngBánĐượcToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ContextMenuStrip contextMenuSoCai;
        private System.Windows.Forms.ToolStripMenuItem báoCáoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem velletixDoanhThôngMinhToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem báoCáoTổngHợpHàngKýGửiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuBaoCaoMuaHang;
        private System.Windows.Forms.ToolStripMenuItem thốngKêTraCứuMuaHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngMớiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngMớiTheoKháchHàngToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuBaoCaoKho;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngTồnToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngChuyểnKhoToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuCongNo;
        private System.Windows.Forms.ToolStripMenuItem sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuThue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tờKhaiVATToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sổChiTiếtCôngNợTheoHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem inPhiếuXuấtKhoTheoNCCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêGiáVốnTBTheoThángToolStripMenuItem;
    }
}
