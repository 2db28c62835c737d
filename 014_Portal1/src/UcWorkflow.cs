/*
 * Builds the main workflow screen: image buttons on a centered panel over a background picture,
 * plus seven report context menus. Clicks are turned into form-name strings that are raised
 * through the CallFunction event for a subscriber to open. Each document button's Tag holds a form
 * name, and its MouseDown and Click handlers switch that name between an edit form and a list form
 * depending on Ctrl or the middle mouse button. Load sets those Tags first, then enables buttons
 * and menu items from the current user's Read privilege or admin status. The retail and barcode
 * buttons open their forms directly, and logout is raised as RequestLogout.
 */
namespace Portal1 {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lists;

	
	public class UcWorkflow : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		/// 
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Holds every button and both picture boxes in the middle cell of tableLayoutPanel1, whose
		/// center column is fixed at 831 and center row at 587 while the outer tracks share what is
		/// left: at the 847x600 design size, 16 spare columns give 8 per side and 13 spare rows
		/// give about 4.3 above and 8.7 below, so the panel stays centered on resize.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Background image docked to fill panel1; it is added to panel1 last, which puts it at the
		/// back of the z-order so the buttons draw over it.
		/// </summary>
		private PictureBox pictureBox1;
		/// <summary>
		/// Its Tag is read in btnBanLe_Click as the function name for the right lookup, and this
		/// button opens the retail forms itself instead of going through CallFunction.
		/// </summary>
		private AdvButton.RoundButton2 btnBanLe;
		/// <summary>
		/// Its Click runs customButton5_Click, which opens contextMenuSoCai anchored at
		/// btnShowContextBaoCaoSoCai.
		/// </summary>
		private CustomControls.CustomButton btnShowContextBaoCaoCongNo;
		/// <summary>
		/// Raises RequestLogout on click; it never gets a Tag, so the permission pass in Load
		/// leaves its Enabled state alone.
		/// </summary>
		private AdvButton.RoundButton2 btnLogout;
		/// <summary>
		/// Opens the barcode form directly; Load gives it the Tag FrmBarCode only so that the
		/// permission pass can enable or disable it.
		/// </summary>
		private AdvButton.RoundButton2 btnMaVach;
		/// <summary>
		/// Its Click runs customButton2_Click, which opens contextMenuCongNo anchored at
		/// btnShowContextBaoCaoCongNo; this button has no ContextMenuStrip of its own.
		/// </summary>
		private CustomControls.CustomButton btnShowContextBaoCaoSoCai;
		/// <summary>
		/// Both its right-click menu and its left click show contextMenuBaoCaoBanHang.
		/// </summary>
		private CustomControls.CustomButton btnShowContextBaoCaoBanHang;
		private CustomControls.CustomButton btnShowContextBaoCaoMuHang;
		private CustomControls.CustomButton btnShowContextBaoCaoKho;
		/// <summary>
		/// Its right-click menu is contextMenuCongNo, while its Click (customButton6_Click) shows
		/// contextMenuQuy; the recursive permission pass therefore sets contextMenuCongNo's items
		/// through this button.
		/// </summary>
		private CustomControls.CustomButton btnShowContextBaoCaoQuy;
		/// <summary>
		/// The eight document buttons from here on carry a form name in Tag that their MouseDown
		/// and Click handlers rewrite to the edit form or the list form just before raising
		/// CallFunction, so the Tag is per-click state rather than a fixed setting.
		/// </summary>
		private CustomControls.CustomButton btnFrmDanhSachPhieuThu;
		private CustomControls.CustomButton btnChiTien;
		private CustomControls.CustomButton btnMuaHang;
		private CustomControls.CustomButton btnBanHang;
		private CustomControls.CustomButton btnFrmDanhSachPhieuXuatKho;
		private CustomControls.CustomButton btnHangMuaTraLai;
		private CustomControls.CustomButton btnNhapKho;
		/// <summary>
		/// Its Click is handled by btnMaVach_Click, which rewrites this button's Tag, not the
		/// barcode button's.
		/// </summary>
		private CustomControls.CustomButton btnHangBanTraLai;
        /// <summary>
        /// Stretched image at a fixed spot on panel1; no handler reads or changes it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxNameProduct;
        /// <summary>
        /// Not set as any control's ContextMenuStrip, so Load enables its items with
        /// SetMenuEnableState rather than the recursive pass; customButton6_Click shows it.
        /// </summary>
        private ContextMenuStrip contextMenuQuy;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem sổQuỹTiềnMặtToolStripMenuItem;
        /// <summary>
        /// Attached as btnShowContextBaoCaoBanHang's right-click menu, so the recursive permission
        /// pass in Load reaches its items through that button.
        /// </summary>
        private ContextMenuStrip contextMenuBaoCaoBanHang;
        private ToolStripMenuItem thốngKêTraCứuBánHàngToolStripMenuItem;
        private ToolStripMenuItem thốngKêBánLẻToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem;
        private ToolStripMenuItem thốngKêHàngBánChạyToolStripMenuItem;
        private ToolStripMenuItem thốngKêHàngKhôngBánĐượcToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem thốngKêHàngBánKhuyếnMạiToolStripMenuItem;
        /// <summary>
        /// Detached like contextMenuQuy and handled by SetMenuEnableState; three of its items start
        /// hidden, and hidden items still have their Enabled state set.
        /// </summary>
        private ContextMenuStrip contextMenuSoCai;
        private ToolStripMenuItem báoCáoToolStripMenuItem;
        private ToolStripMenuItem velletixDoanhThôngMinhToolStripMenuItem;
        private ToolStripMenuItem báoCáoTổngHợpHàngKýGửiToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem;
        private ToolStripMenuItem thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem;
        private ToolStripMenuItem bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem;
        private ContextMenuStrip contextMenuBaoCaoMuaHang;
        private ToolStripMenuItem thốngKêTraCứuMuaHàngToolStripMenuItem;
        private ToolStripMenuItem thốngKêHàngMớiToolStripMenuItem;
        private ToolStripMenuItem thốngKêHàngMớiTheoKháchHàngToolStripMenuItem;
        private ContextMenuStrip contextMenuBaoCaoKho;
        private ToolStripMenuItem tồnKhoTheoHàngToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem thốngKêTồnTheoNhàCungCấpToolStripMenuItem;
        private ToolStripMenuItem thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem thốngKêHàngTồnToolStripMenuItem1;
        private ToolStripMenuItem thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem;
        private ToolStripMenuItem thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem thốngKêHàngChuyểnKhoToolStripMenuItem;
        /// <summary>
        /// Reached both as btnShowContextBaoCaoQuy's right-click menu and through
        /// customButton2_Click.
        /// </summary>
        private ContextMenuStrip contextMenuCongNo;
        private ToolStripMenuItem sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem;
        private ToolStripMenuItem sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem;
        private ToolStripMenuItem bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem;
        private ContextMenuStrip contextMenuThue;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem tờKhaiVATToolStripMenuItem;
        /// <summary>
        /// Owns all seven context menus, because each was created with this container; Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; most document Tags and every Enabled state are set later in
		/// UcWorkflow_Load, so they are not final until the control has loaded.
		/// </summary>
		public UcWorkflow()
		{
			InitializeComponent();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child controls are disposed by the base class, but the context menus are not
			// children of any control, so they are freed only through components here.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWorkflow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxNameProduct = new System.Windows.Forms.PictureBox();
            this.btnHangBanTraLai = new CustomControls.CustomButton();
            this.btnNhapKho = new CustomControls.CustomButton();
            this.btnFrmDanhSachPhieuXuatKho = new CustomControls.CustomButton();
            this.btnHangMuaTraLai = new CustomControls.CustomButton();
            this.btnBanHang = new CustomControls.CustomButton();
            this.btnMuaHang = new CustomControls.CustomButton();
            this.btnChiTien = new CustomControls.CustomButton();
            this.btnFrmDanhSachPhieuThu = new CustomControls.CustomButton();
            this.btnShowContextBaoCaoSoCai = new CustomControls.CustomButton();
            this.btnShowContextBaoCaoBanHang = new CustomControls.CustomButton();
            this.contextMenuBaoCaoBanHang = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.thốngKêTraCứuBánHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêBánLẻToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngBánChạyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoMuHang = new CustomControls.CustomButton();
            this.contextMenuBaoCaoMuaHang = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.thốngKêTraCứuMuaHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngMớiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoKho = new CustomControls.CustomButton();
            this.contextMenuBaoCaoKho = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tồnKhoTheoHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngTồnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngChuyểnKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoQuy = new CustomControls.CustomButton();
            this.contextMenuCongNo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoCongNo = new CustomControls.CustomButton();
            this.btnLogout = new AdvButton.RoundButton2();
            this.btnMaVach = new AdvButton.RoundButton2();
            this.btnBanLe = new AdvButton.RoundButton2();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuQuy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.sổQuỹTiềnMặtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSoCai = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.báoCáoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velletixDoanhThôngMinhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuThue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tờKhaiVATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNameProduct)).BeginInit();
            this.contextMenuBaoCaoBanHang.SuspendLayout();
            this.contextMenuBaoCaoMuaHang.SuspendLayout();
            this.contextMenuBaoCaoKho.SuspendLayout();
            this.contextMenuCongNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuQuy.SuspendLayout();
            this.contextMenuSoCai.SuspendLayout();
            this.contextMenuThue.SuspendLayout();
            this.SuspendLayout();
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
            this.panel1.Controls.Add(this.pictureBoxNameProduct);
            this.panel1.Controls.Add(this.btnHangBanTraLai);
            this.panel1.Controls.Add(this.btnNhapKho);
            this.panel1.Controls.Add(this.btnFrmDanhSachPhieuXuatKho);
            this.panel1.Controls.Add(this.btnHangMuaTraLai);
            this.panel1.Controls.Add(this.btnBanHang);
            this.panel1.Controls.Add(this.btnMuaHang);
            this.panel1.Controls.Add(this.btnChiTien);
            this.panel1.Controls.Add(this.btnFrmDanhSachPhieuThu);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoSoCai);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoBanHang);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoMuHang);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoKho);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoQuy);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoCongNo);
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
            // pictureBoxNameProduct
            // 
            this.pictureBoxNameProduct.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxNameProduct.Image")));
            this.pictureBoxNameProduct.Location = new System.Drawing.Point(481, 355);
            this.pictureBoxNameProduct.Name = "pictureBoxNameProduct";
            this.pictureBoxNameProduct.Size = new System.Drawing.Size(227, 32);
            this.pictureBoxNameProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNameProduct.TabIndex = 48;
            this.pictureBoxNameProduct.TabStop = false;
            // 
            // btnHangBanTraLai
            // 
            this.btnHangBanTraLai.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnHangBanTraLai.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnHangBanTraLai.Image = ((System.Drawing.Image)(resources.GetObject("btnHangBanTraLai.Image")));
            this.btnHangBanTraLai.Location = new System.Drawing.Point(67, 318);
            this.btnHangBanTraLai.Name = "btnHangBanTraLai";
            this.btnHangBanTraLai.Shape = CustomControls.emunType.Shape.Filter;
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
            this.btnNhapKho.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnNhapKho.Image = ((System.Drawing.Image)(resources.GetObject("btnNhapKho.Image")));
            this.btnNhapKho.Location = new System.Drawing.Point(174, 126);
            this.btnNhapKho.Name = "btnNhapKho";
            this.btnNhapKho.Shape = CustomControls.emunType.Shape.Filter;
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
            this.btnFrmDanhSachPhieuXuatKho.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnFrmDanhSachPhieuXuatKho.Image = ((System.Drawing.Image)(resources.GetObject("btnFrmDanhSachPhieuXuatKho.Image")));
            this.btnFrmDanhSachPhieuXuatKho.Location = new System.Drawing.Point(178, 324);
            this.btnFrmDanhSachPhieuXuatKho.Name = "btnFrmDanhSachPhieuXuatKho";
            this.btnFrmDanhSachPhieuXuatKho.Shape = CustomControls.emunType.Shape.Filter;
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
            this.btnHangMuaTraLai.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnHangMuaTraLai.Image = ((System.Drawing.Image)(resources.GetObject("btnHangMuaTraLai.Image")));
            this.btnHangMuaTraLai.Location = new System.Drawing.Point(69, 125);
            this.btnHangMuaTraLai.Name = "btnHangMuaTraLai";
            this.btnHangMuaTraLai.Shape = CustomControls.emunType.Shape.Filter;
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
            this.btnBanHang.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnBanHang.Image = ((System.Drawing.Image)(resources.GetObject("btnBanHang.Image")));
            this.btnBanHang.Location = new System.Drawing.Point(72, 228);
            this.btnBanHang.Name = "btnBanHang";
            this.btnBanHang.Shape = CustomControls.emunType.Shape.Filter;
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
            this.btnMuaHang.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnMuaHang.Image = ((System.Drawing.Image)(resources.GetObject("btnMuaHang.Image")));
            this.btnMuaHang.Location = new System.Drawing.Point(72, 34);
            this.btnMuaHang.Name = "btnMuaHang";
            this.btnMuaHang.Shape = CustomControls.emunType.Shape.Filter;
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
            this.btnChiTien.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnChiTien.Image = ((System.Drawing.Image)(resources.GetObject("btnChiTien.Image")));
            this.btnChiTien.Location = new System.Drawing.Point(274, 125);
            this.btnChiTien.Name = "btnChiTien";
            this.btnChiTien.Shape = CustomControls.emunType.Shape.Filter;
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
            this.btnFrmDanhSachPhieuThu.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnFrmDanhSachPhieuThu.Image = ((System.Drawing.Image)(resources.GetObject("btnFrmDanhSachPhieuThu.Image")));
            this.btnFrmDanhSachPhieuThu.Location = new System.Drawing.Point(272, 319);
            this.btnFrmDanhSachPhieuThu.Name = "btnFrmDanhSachPhieuThu";
            this.btnFrmDanhSachPhieuThu.Shape = CustomControls.emunType.Shape.Filter;
            this.btnFrmDanhSachPhieuThu.ShowBorder = false;
            this.btnFrmDanhSachPhieuThu.Size = new System.Drawing.Size(105, 101);
            this.btnFrmDanhSachPhieuThu.TabIndex = 39;
            this.btnFrmDanhSachPhieuThu.Text = "customButton7";
            this.btnFrmDanhSachPhieuThu.UseVisualStyleBackColor = true;
            this.btnFrmDanhSachPhieuThu.Click += new System.EventHandler(this.btnFrmDanhSachPhieuThu_Click);
            this.btnFrmDanhSachPhieuThu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFrmDanhSachPhieuThu_MouseDown);
            // 
            // btnShowContextBaoCaoSoCai
            // 
            this.btnShowContextBaoCaoSoCai.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoSoCai.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnShowContextBaoCaoSoCai.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoSoCai.Image")));
            this.btnShowContextBaoCaoSoCai.Location = new System.Drawing.Point(537, 229);
            this.btnShowContextBaoCaoSoCai.Name = "btnShowContextBaoCaoSoCai";
            this.btnShowContextBaoCaoSoCai.Shape = CustomControls.emunType.Shape.Filter;
            this.btnShowContextBaoCaoSoCai.ShowBorder = false;
            this.btnShowContextBaoCaoSoCai.Size = new System.Drawing.Size(101, 92);
            this.btnShowContextBaoCaoSoCai.TabIndex = 38;
            this.btnShowContextBaoCaoSoCai.Text = "customButton6";
            this.btnShowContextBaoCaoSoCai.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoSoCai.Click += new System.EventHandler(this.customButton2_Click);
            // 
            // btnShowContextBaoCaoBanHang
            // 
            this.btnShowContextBaoCaoBanHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoBanHang.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnShowContextBaoCaoBanHang.ContextMenuStrip = this.contextMenuBaoCaoBanHang;
            this.btnShowContextBaoCaoBanHang.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoBanHang.Image")));
            this.btnShowContextBaoCaoBanHang.Location = new System.Drawing.Point(535, 33);
            this.btnShowContextBaoCaoBanHang.Name = "btnShowContextBaoCaoBanHang";
            this.btnShowContextBaoCaoBanHang.Shape = CustomControls.emunType.Shape.Filter;
            this.btnShowContextBaoCaoBanHang.ShowBorder = false;
            this.btnShowContextBaoCaoBanHang.Size = new System.Drawing.Size(106, 96);
            this.btnShowContextBaoCaoBanHang.TabIndex = 37;
            this.btnShowContextBaoCaoBanHang.Text = "customButton5";
            this.btnShowContextBaoCaoBanHang.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoBanHang.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // contextMenuBaoCaoBanHang
            // 
            this.contextMenuBaoCaoBanHang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thốngKêTraCứuBánHàngToolStripMenuItem,
            this.thốngKêBánLẻToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripSeparator3,
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem,
            this.thốngKêHàngBánChạyToolStripMenuItem,
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem,
            this.toolStripSeparator7,
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem});
            this.contextMenuBaoCaoBanHang.Name = "contextMenuBaoCaoBanHang";
            this.contextMenuBaoCaoBanHang.Size = new System.Drawing.Size(285, 170);
            this.contextMenuBaoCaoBanHang.Tag = "FrmThamSoSoChiTietBanHang";
            // 
            // thốngKêTraCứuBánHàngToolStripMenuItem
            // 
            this.thốngKêTraCứuBánHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Name = "thốngKêTraCứuBánHàngToolStripMenuItem";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Tag = "FrmThongKeBanHang";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Text = "Thống kê - tra cứu Bán hàng";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTraCứuBánHàngToolStripMenuItem_Click);
            // 
            // thốngKêBánLẻToolStripMenuItem
            // 
            this.thốngKêBánLẻToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêBánLẻToolStripMenuItem.Name = "thốngKêBánLẻToolStripMenuItem";
            this.thốngKêBánLẻToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêBánLẻToolStripMenuItem.Tag = "FrmThongKeBanLeTongHop";
            this.thốngKêBánLẻToolStripMenuItem.Text = "Thống kê bán lẻ - tổng hợp";
            this.thốngKêBánLẻToolStripMenuItem.Click += new System.EventHandler(this.thốngKêBánLẻToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ForeColor = System.Drawing.Color.MediumBlue;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(284, 22);
            this.toolStripMenuItem5.Tag = "FrmThongKeBanLe";
            this.toolStripMenuItem5.Text = "Thống kê bán lẻ - chi tiết";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(281, 6);
            // 
            // thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem
            // 
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Name = "thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Tag = "FrmThongKeDoanhSoBanHangTheoNCC";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Text = "Thống kê doanh số bán hàng theo NCC";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Click += new System.EventHandler(this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem_Click);
            // 
            // thốngKêHàngBánChạyToolStripMenuItem
            // 
            this.thốngKêHàngBánChạyToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngBánChạyToolStripMenuItem.Name = "thốngKêHàngBánChạyToolStripMenuItem";
            this.thốngKêHàngBánChạyToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêHàngBánChạyToolStripMenuItem.Tag = "FrmThongKeHangBanChay";
            this.thốngKêHàngBánChạyToolStripMenuItem.Text = "Thống kê hàng bán chạy theo số lượng";
            this.thốngKêHàngBánChạyToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngBánChạyToolStripMenuItem_Click);
            // 
            // thốngKêHàngKhôngBánĐượcToolStripMenuItem
            // 
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Name = "thốngKêHàngKhôngBánĐượcToolStripMenuItem";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Tag = "FrmThongKeCacMatHangKhongBanDuoc";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Text = "Thống kê hàng không bán được";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngKhôngBánĐượcToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(281, 6);
            // 
            // thốngKêHàngBánKhuyếnMạiToolStripMenuItem
            // 
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Name = "thốngKêHàngBánKhuyếnMạiToolStripMenuItem";
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Tag = "FrmThongKeHangKhuyenMai";
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Text = "Thống kê hàng bán khuyến mại";
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoMuHang
            // 
            this.btnShowContextBaoCaoMuHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoMuHang.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnShowContextBaoCaoMuHang.ContextMenuStrip = this.contextMenuBaoCaoMuaHang;
            this.btnShowContextBaoCaoMuHang.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoMuHang.Image")));
            this.btnShowContextBaoCaoMuHang.Location = new System.Drawing.Point(646, 32);
            this.btnShowContextBaoCaoMuHang.Name = "btnShowContextBaoCaoMuHang";
            this.btnShowContextBaoCaoMuHang.Shape = CustomControls.emunType.Shape.Filter;
            this.btnShowContextBaoCaoMuHang.ShowBorder = false;
            this.btnShowContextBaoCaoMuHang.Size = new System.Drawing.Size(106, 96);
            this.btnShowContextBaoCaoMuHang.TabIndex = 36;
            this.btnShowContextBaoCaoMuHang.Text = "customButton4";
            this.btnShowContextBaoCaoMuHang.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoMuHang.Click += new System.EventHandler(this.customButton3_Click);
            // 
            // contextMenuBaoCaoMuaHang
            // 
            this.contextMenuBaoCaoMuaHang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thốngKêTraCứuMuaHàngToolStripMenuItem,
            this.thốngKêHàngMớiToolStripMenuItem,
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem});
            this.contextMenuBaoCaoMuaHang.Name = "contextMenuBaoCaoKho";
            this.contextMenuBaoCaoMuaHang.Size = new System.Drawing.Size(281, 70);
            this.contextMenuBaoCaoMuaHang.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // thốngKêTraCứuMuaHàngToolStripMenuItem
            // 
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Name = "thốngKêTraCứuMuaHàngToolStripMenuItem";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Tag = "FrmThongKeMuaHang";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Text = "Thống kê - tra cứu Mua hàng";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTraCứuMuaHàngToolStripMenuItem_Click);
            // 
            // thốngKêHàngMớiToolStripMenuItem
            // 
            this.thốngKêHàngMớiToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngMớiToolStripMenuItem.Name = "thốngKêHàngMớiToolStripMenuItem";
            this.thốngKêHàngMớiToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.thốngKêHàngMớiToolStripMenuItem.Tag = "FrmThongKeHangMoiTheoNhaCungCap";
            this.thốngKêHàngMớiToolStripMenuItem.Text = "Thống kê hàng mới theo nhà cung cấp";
            this.thốngKêHàngMớiToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngMớiToolStripMenuItem_Click);
            // 
            // thốngKêHàngMớiTheoKháchHàngToolStripMenuItem
            // 
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Name = "thốngKêHàngMớiTheoKháchHàngToolStripMenuItem";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Tag = "FrmThongKeHangMoiTheoKhachHang";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Text = "Thống kê hàng mới theo khách hàng";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoKho
            // 
            this.btnShowContextBaoCaoKho.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoKho.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnShowContextBaoCaoKho.ContextMenuStrip = this.contextMenuBaoCaoKho;
            this.btnShowContextBaoCaoKho.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoKho.Image")));
            this.btnShowContextBaoCaoKho.Location = new System.Drawing.Point(534, 132);
            this.btnShowContextBaoCaoKho.Name = "btnShowContextBaoCaoKho";
            this.btnShowContextBaoCaoKho.Shape = CustomControls.emunType.Shape.Filter;
            this.btnShowContextBaoCaoKho.ShowBorder = false;
            this.btnShowContextBaoCaoKho.Size = new System.Drawing.Size(110, 96);
            this.btnShowContextBaoCaoKho.TabIndex = 35;
            this.btnShowContextBaoCaoKho.Text = "customButton3";
            this.btnShowContextBaoCaoKho.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoKho.Click += new System.EventHandler(this.customButton4_Click);
            // 
            // contextMenuBaoCaoKho
            // 
            this.contextMenuBaoCaoKho.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tồnKhoTheoHàngToolStripMenuItem,
            this.toolStripSeparator6,
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem,
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem,
            this.toolStripSeparator8,
            this.thốngKêHàngTồnToolStripMenuItem1,
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem,
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem,
            this.toolStripSeparator4,
            this.thốngKêHàngChuyểnKhoToolStripMenuItem});
            this.contextMenuBaoCaoKho.Name = "contextMenuBaoCaoKho";
            this.contextMenuBaoCaoKho.Size = new System.Drawing.Size(334, 176);
            this.contextMenuBaoCaoKho.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // tồnKhoTheoHàngToolStripMenuItem
            // 
            this.tồnKhoTheoHàngToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.tồnKhoTheoHàngToolStripMenuItem.Name = "tồnKhoTheoHàngToolStripMenuItem";
            this.tồnKhoTheoHàngToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            this.tồnKhoTheoHàngToolStripMenuItem.Tag = "FrmThamSoTheKho";
            this.tồnKhoTheoHàngToolStripMenuItem.Text = "Thẻ kho";
            this.tồnKhoTheoHàngToolStripMenuItem.Click += new System.EventHandler(this.tồnKhoTheoHàngToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(330, 6);
            // 
            // thốngKêTồnTheoNhàCungCấpToolStripMenuItem
            // 
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Name = "thốngKêTồnTheoNhàCungCấpToolStripMenuItem";
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Tag = "FrmThongKeTonTheoNhaCungCap";
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Text = "Thống kê chi tiết tồn theo nhà cung cấp";
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem_Click);
            // 
            // thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem
            // 
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Name = "thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem";
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Tag = "FrmTongHopTienHangTheoNhaCungCap";
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Text = "Thống kê tổng hợp tiền hàng theo Nhà cung cấp";
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(330, 6);
            // 
            // thốngKêHàngTồnToolStripMenuItem1
            // 
            this.thốngKêHàngTồnToolStripMenuItem1.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngTồnToolStripMenuItem1.Name = "thốngKêHàngTồnToolStripMenuItem1";
            this.thốngKêHàngTồnToolStripMenuItem1.Size = new System.Drawing.Size(333, 22);
            this.thốngKêHàngTồnToolStripMenuItem1.Tag = "FrmThongKeNhapXuatTon";
            this.thốngKêHàngTồnToolStripMenuItem1.Text = "Thống kê tổng hợp nhập xuất kho (tồn kho)";
            this.thốngKêHàngTồnToolStripMenuItem1.Click += new System.EventHandler(this.thốngKêHàngTồnToolStripMenuItem1_Click);
            // 
            // thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem
            // 
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Name = "thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Tag = "FrmThongKeNhapXuatTonLietKeToanBoCacKho";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Text = "Thống kê hàng tồn - liệt kê tất cả các kho";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem_Click);
            // 
            // thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem
            // 
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Name = "thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Tag = "FrmThongKeChiTietNhapXuatKho";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Text = "Thống kê chi tiết nhập xuất kho";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(330, 6);
            // 
            // thốngKêHàngChuyểnKhoToolStripMenuItem
            // 
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Name = "thốngKêHàngChuyểnKhoToolStripMenuItem";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Tag = "FrmThongKeChuyenKho";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Text = "Thống kê hàng chuyển kho";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngChuyểnKhoToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoQuy
            // 
            this.btnShowContextBaoCaoQuy.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoQuy.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnShowContextBaoCaoQuy.ContextMenuStrip = this.contextMenuCongNo;
            this.btnShowContextBaoCaoQuy.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoQuy.Image")));
            this.btnShowContextBaoCaoQuy.Location = new System.Drawing.Point(646, 131);
            this.btnShowContextBaoCaoQuy.Name = "btnShowContextBaoCaoQuy";
            this.btnShowContextBaoCaoQuy.Shape = CustomControls.emunType.Shape.Filter;
            this.btnShowContextBaoCaoQuy.ShowBorder = false;
            this.btnShowContextBaoCaoQuy.Size = new System.Drawing.Size(106, 96);
            this.btnShowContextBaoCaoQuy.TabIndex = 34;
            this.btnShowContextBaoCaoQuy.Text = "customButton2";
            this.btnShowContextBaoCaoQuy.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoQuy.Click += new System.EventHandler(this.customButton6_Click);
            // 
            // contextMenuCongNo
            // 
            this.contextMenuCongNo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem,
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem,
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem});
            this.contextMenuCongNo.Name = "contextMenuBaoCaoKho";
            this.contextMenuCongNo.Size = new System.Drawing.Size(320, 70);
            this.contextMenuCongNo.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem
            // 
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Name = "sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Tag = "FrmChiTietCongNoKetHop";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Text = "Sổ chi tiết công nợ kết hợp phải thu phải trả";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Click += new System.EventHandler(this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click);
            // 
            // sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem
            // 
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Name = "sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Tag = "FrmTongHopCongNoKetHop";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Text = "Sổ tổng hợp công nợ kết hợp phải thu phải trả";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Click += new System.EventHandler(this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click);
            // 
            // bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem
            // 
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Name = "bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Tag = "FrmBangDanhGiaTinhHinhCongNo";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Text = "Bảng đánh giá tình hình thanh toán";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Click += new System.EventHandler(this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoCongNo
            // 
            this.btnShowContextBaoCaoCongNo.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoCongNo.ColorSchema = CustomControls.emunType.ColorSchema.Blue;
            this.btnShowContextBaoCaoCongNo.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextBaoCaoCongNo.Image")));
            this.btnShowContextBaoCaoCongNo.Location = new System.Drawing.Point(645, 227);
            this.btnShowContextBaoCaoCongNo.Name = "btnShowContextBaoCaoCongNo";
            this.btnShowContextBaoCaoCongNo.Shape = CustomControls.emunType.Shape.Filter;
            this.btnShowContextBaoCaoCongNo.ShowBorder = false;
            this.btnShowContextBaoCaoCongNo.Size = new System.Drawing.Size(107, 96);
            this.btnShowContextBaoCaoCongNo.TabIndex = 33;
            this.btnShowContextBaoCaoCongNo.Text = "customButton1";
            this.btnShowContextBaoCaoCongNo.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoCongNo.Click += new System.EventHandler(this.customButton5_Click);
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
            this.contextMenuSoCai.Size = new System.Drawing.Size(324, 164);
            this.contextMenuSoCai.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // báoCáoToolStripMenuItem
            // 
            this.báoCáoToolStripMenuItem.Name = "báoCáoToolStripMenuItem";
            this.báoCáoToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.báoCáoToolStripMenuItem.Tag = "FrmThamSoBaoCaoVelletixDoanhLaiLo";
            this.báoCáoToolStripMenuItem.Text = "Báo cáo mua bán lãi lỗ chi tiết";
            this.báoCáoToolStripMenuItem.Click += new System.EventHandler(this.báoCáoToolStripMenuItem_Click);
            // 
            // velletixDoanhThôngMinhToolStripMenuItem
            // 
            this.velletixDoanhThôngMinhToolStripMenuItem.Name = "velletixDoanhThôngMinhToolStripMenuItem";
            this.velletixDoanhThôngMinhToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.velletixDoanhThôngMinhToolStripMenuItem.Tag = "BIMainForm";
            this.velletixDoanhThôngMinhToolStripMenuItem.Text = "Số liệu tổng hợp";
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
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Visible = false;
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Click += new System.EventHandler(this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem_Click);
            // 
            // bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem
            // 
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Name = "bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Tag = "FrmBangTongHopDoanhThuChoTungBoPhan";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Text = "Bảng tổng hợp doanh thu cho từng bộ phận";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Click += new System.EventHandler(this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem_Click);
            // 
            // contextMenuThue
            // 
            this.contextMenuThue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.tờKhaiVATToolStripMenuItem});
            this.contextMenuThue.Name = "contextMenuBaoCaoKho";
            this.contextMenuThue.Size = new System.Drawing.Size(183, 70);
            this.contextMenuThue.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItem3.Tag = "FrmThamSokeKhaiVatDauVaoTT60";
            this.toolStripMenuItem3.Text = "Kê khai VAT đầu vào";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItem4.Tag = "FrmThamSokeKhaiVatDauRaTT60";
            this.toolStripMenuItem4.Text = "Kê khai VAT đầu ra";
            // 
            // tờKhaiVATToolStripMenuItem
            // 
            this.tờKhaiVATToolStripMenuItem.Name = "tờKhaiVATToolStripMenuItem";
            this.tờKhaiVATToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.tờKhaiVATToolStripMenuItem.Tag = "FrmToKhaiVatTT60";
            this.tờKhaiVATToolStripMenuItem.Text = "Tờ khai VAT";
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNameProduct)).EndInit();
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
		
		#region #Event

		/// <summary>
		/// Takes no arguments; the subscriber decides what logging out does.
		/// </summary>
		public delegate void OnRequestLogoutHandler();
		public event OnRequestLogoutHandler RequestLogout;
		/// <summary>
		/// The function string is a form name taken from a Tag, for example FrmEditPhieuThu, and
		/// caller is this control.
		/// </summary>
		public delegate void CallFunctionHandler(object caller, string function);		
		/// <summary>
		/// Raised only by Call; with no subscriber, every button and menu item that goes through
		/// Call does nothing.
		/// </summary>
		public event CallFunctionHandler CallFunction;
		#endregion


		/// <summary>
		/// Kiem tra hien thi
		/// </summary>
		public virtual void ShowHideFunction()
		{
			// With no logged-in user the whole control is disabled, which also disables every
			// child control.
			if (CustomSecurity.User.CurUser == null)
			{
				this.Enabled = false;
				return;
			}
			this.Enabled = true;
			
			// Scans only direct children that are FlowLayoutPanels, and within them only direct
			// Button children with string Tags; a Tag with no matching entry in FunctionList is
			// skipped and keeps its visibility.
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl is FlowLayoutPanel)
				{
					foreach (Control c in (ctrl as FlowLayoutPanel).Controls)
					{					
						if (c is Button)
						{
							if (c.Tag is string)
							{
								CustomSecurity.Function fun = CustomSecurity.FunctionList.GetByName(c.Tag as string);
								if (fun == null) continue;
								// Visible when the two rights share a bit: with PosibleRight 6 and
								// a user right of 4, 6 & 4 = 4 > 0 and the button shows; with a
								// user right of 1, 6 & 1 = 0 and it hides.
								c.Visible = (fun.PosibleRight & CustomSecurity.User.CurUser.GetRight(fun.ID)) > 0;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Requires CustomSecurity.User.CurUser to be set when the control loads, because the
		/// helpers it calls dereference it directly.
		/// </summary>
		private void UcWorkflow_Load(object sender, System.EventArgs e)
		{
            // At design time there is no user or configuration, so the method stops before
            // touching them.
            if (this.DesignMode) return;
            string tenDoanhNghiep = GeneralLibs.Config.TenDoanhNghiep.ToUpper();
            Store store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
            //Lí do SetTag là khi bấm giữ phím Ctrl thì mở sang form chỉ xem lại danh sách 
            this.btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
            this.btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
            this.btnChiTien.Tag = "FrmEditPhieuChi";
            this.btnNhapKho.Tag = "FrmEditPhieuNhapKho";
            this.btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
            this.btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
            this.btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
            this.btnBanHang.Tag = "FrmEditHoaDonBanHang";
            this.btnBanLe.Tag = "FrmEditHoaDonBanLe";
            this.btnMaVach.Tag = "FrmBarCode";
			// The Tags above must be in place before this pass, because it decides each button's
			// Enabled state from its Tag; this.Controls holds tableLayoutPanel1, and the recursion
			// reaches panel1 and every button inside it.
			foreach (Control ctrl in this.Controls)
			{
				SetEnableStateRecuirement(ctrl);
			}
			// These two menus are not any control's ContextMenuStrip, so the recursive pass never
			// sees them.
			SetMenuEnableState(this.contextMenuQuy);
			SetMenuEnableState(this.contextMenuSoCai);
		}

		/// <summary>
		/// Enables or disables each item with a string Tag in a menu that is not attached to a
		/// control; separators and other untagged items are left as they are.
		/// </summary>
		private void SetMenuEnableState(ContextMenuStrip menu)
		{
			// Admin rule, repeated in SetEnableStateRecuirement: the exact user name SupAdmin, a
			// role keyed Admin, or a name containing QUANLY in any case, so quanly01 becomes
			// QUANLY01 and matches.
			bool all = CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY");
			foreach (ToolStripItem o in menu.Items)
			{
				// Everyone else needs Read on the item's form name.
				if (o.Tag is string)
					o.Enabled = all || CustomSecurity.User.CurUser.CheckPrivilege(o.Tag as string, CustomSecurity.Right.Read);
			}
		}
		
		/// <summary>
		/// Walks the tree depth-first and handles children before the control itself. A control
		/// with a ContextMenuStrip has that menu's tagged items set and keeps its own Enabled
		/// value. Any other control changes only when its Tag is a string.
		/// </summary>
		private void SetEnableStateRecuirement( Control control)
		{
			// Admins get every tagged item and control enabled, even one an earlier call disabled;
			// the admin test is evaluated again at every level of the recursion.
			if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
			{
				foreach (Control c in control.Controls)
				{
					SetEnableStateRecuirement(c);
				}

				if (control.ContextMenuStrip != null)
				{
					foreach (ToolStripItem o in control.ContextMenuStrip.Items)
					{
						if (o.Tag is string)
						{
							o.Enabled = true;
						}
					}
				}
				else
					if (control.Tag is string)
						control.Enabled = true;
			}
			else
			{
				// Non-admins get Enabled exactly when CheckPrivilege grants Read on the Tag's form
				// name, so a later call can disable a control as well as enable it.
				foreach (Control ctrl in control.Controls)
				{
					SetEnableStateRecuirement(ctrl);
				}

				if (control.ContextMenuStrip != null)
				{
					foreach (ToolStripItem o in control.ContextMenuStrip.Items)
					{
						if (o.Tag is string)
						{
							o.Enabled = CustomSecurity.User.CurUser.CheckPrivilege(o.Tag as string, CustomSecurity.Right.Read);
						}
					}
				}
				else
					if (control.Tag is string)
						control.Enabled = CustomSecurity.User.CurUser.CheckPrivilege(control.Tag as string, CustomSecurity.Right.Read);
			
			}
			
			

		}
					
		/// <summary>
		/// Single exit for form requests from buttons and menus: the name goes unchanged to
		/// CallFunction subscribers, and a null name is passed through as null.
		/// </summary>
		protected void Call(string function)
		{
			if (CallFunction != null)
				CallFunction(this, function);
			
		}

		/// <summary>
		/// The middle button always selects the list form and raises it at once. The left button
		/// only prepares the Tag: the list form when Ctrl alone is held (Ctrl+Shift does not
		/// match), and btnMuaHang_Click raises it. Any other button, such as right, raises whatever
		/// Tag is already set, for example the list form if the last left click was made with Ctrl.
		/// </summary>
		private void btnMuaHang_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (ModifierKeys == Keys.Control)
				{
					btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
				}
				else
					btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
			}
			// Left clicks are not raised here, so the Click event that follows raises the call
			// once rather than twice.
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Same scheme as btnMuaHang_MouseDown, switching between FrmEditHoaDonBanHang and
		/// FrmDanhSachHoaDonBanHang.
		/// </summary>
		private void btnBanHang_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (ModifierKeys == Keys.Control)
				{
					btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
				}
				else
					btnBanHang.Tag = "FrmEditHoaDonBanHang";
			}
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Same scheme, switching between FrmEditHangMuaTraLai and FrmDanhSachHangMuaTraLai.
		/// </summary>
		private void btnHangMuaTraLai_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
                this.btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (ModifierKeys == Keys.Control)
				{
                    this.btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
				}
				else
					this.btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
			}
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Same scheme, switching between FrmEditHangBanTraLai and FrmDanhSachHangBanTraLai; the
		/// left-click call comes from btnMaVach_Click.
		/// </summary>
		private void btnHangBanTraLai_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
                this.btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (ModifierKeys == Keys.Control)
					{
                        this.btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
					}
					else
                        this.btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
			}
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Same scheme, switching between FrmEditPhieuNhapKho and FrmDanhSachPhieuNhapKho.
		/// </summary>
		private void btnNhapKho_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (ModifierKeys == Keys.Control)
					{
						btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
					}
					else
						btnNhapKho.Tag = "FrmEditPhieuNhapKho";
				}
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Same scheme, switching between FrmEditPhieuXuatKho and FrmDanhSachPhieuXuatKho.
		/// </summary>
		private void btnFrmDanhSachPhieuXuatKho_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (ModifierKeys == Keys.Control)
					{
						btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
					}
					else
						btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
				}
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Same scheme, switching between FrmEditPhieuChi and FrmDanhSachPhieuChi.
		/// </summary>
		private void btnChiTien_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				btnChiTien.Tag = "FrmDanhSachPhieuChi";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (ModifierKeys == Keys.Control)
					{
						btnChiTien.Tag = "FrmDanhSachPhieuChi";
					}
					else
						btnChiTien.Tag = "FrmEditPhieuChi";
				}
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Same scheme, switching between FrmEditPhieuThu and FrmDanhSachPhieuThu.
		/// </summary>
		private void btnFrmDanhSachPhieuThu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
			}
			else
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (ModifierKeys == Keys.Control)
					{
						btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
					}
					else
						btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
				}
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				Call((sender as Button).Tag as string);
		}

		private void btnTraLaiHangBan_Click(object sender, System.EventArgs e)
		{

		}

		private void btnBanHang_Click_1(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Runs after the left-button MouseDown and reads Ctrl again itself, so the name it raises
		/// matches the key state when the click completes.
		/// </summary>
		private void FrmDanhSachPhieuXuatKho_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
			}
			else
				btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
			Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Raises FrmDanhSachPhieuThu with Ctrl alone, otherwise FrmEditPhieuThu.
		/// </summary>
		private void btnFrmDanhSachPhieuThu_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
			}
			else
				btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
			Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Raises FrmDanhSachPhieuChi with Ctrl alone, otherwise FrmEditPhieuChi.
		/// </summary>
		private void btnChiTien_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnChiTien.Tag = "FrmDanhSachPhieuChi";
			}
			else
				btnChiTien.Tag = "FrmEditPhieuChi";
			Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Raises FrmDanhSachPhieuNhapKho with Ctrl alone, otherwise FrmEditPhieuNhapKho.
		/// </summary>
		private void btnNhapKho_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
			}
			else
				btnNhapKho.Tag = "FrmEditPhieuNhapKho";
			Call((sender as Button).Tag as string);			
		}

		/// <summary>
		/// Raises FrmDanhSachHangMuaTraLai with Ctrl alone, otherwise FrmEditHangMuaTraLai.
		/// </summary>
		private void btnHangMuaTraLai_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
			}
			else
				btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
			Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Raises FrmDanhSachHoaDonMuaHang with Ctrl alone, otherwise FrmEditHoaDonMuaHang.
		/// </summary>
		private void btnMuaHang_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
			}
			else
				btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
			Call((sender as Button).Tag as string);			
		}

		/// <summary>
		/// Wired to btnHangBanTraLai's Click, not btnMaVach's: it rewrites that button's Tag and
		/// then raises the sender's Tag, which belongs to the same button.
		/// </summary>
		private void btnMaVach_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
			}
			else
				btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
			Call((sender as Button).Tag as string);
		}

		/// <summary>
		/// Raises FrmDanhSachHoaDonBanHang with Ctrl alone, otherwise FrmEditHoaDonBanHang.
		/// </summary>
		private void btnBanHang_Click(object sender, System.EventArgs e)
		{
			if (ModifierKeys == Keys.Control)
			{
				btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
			}
			else
				btnBanHang.Tag = "FrmEditHoaDonBanHang";
			Call((sender as Button).Tag as string);
		}

		private void btnBanLe_Click(object sender, EventArgs e)
		{
			// Needs a right other than None on FrmEditHoaDonBanLe, the Tag set in the designer and
			// again in Load; the check comes before the progress display, so a refused click shows
			// nothing.
			CustomSecurity.Right rr = CustomSecurity.User.CurUser.GetRight(btnBanLe.Tag.ToString());
			if (rr == CustomSecurity.Right.None) return;
			BasicForms.FrmProgressBar.StartShowProgress();
			int Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
			int Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			// Any exception from creating or showing the form is swallowed, so FinishShowProgress
			// below still runs and the progress display ends.
			try
			{
				// Ctrl alone opens the retail invoice list, otherwise a new retail invoice editor;
				// both are shown modeless with Show.
				if (ModifierKeys == Keys.Control)
				{
					BanLe.FrmDanhSachHoaDonBanLe frmDanhSachHoaDonBanLe = new BanLe.FrmDanhSachHoaDonBanLe();
					frmDanhSachHoaDonBanLe.Show();
				}
				else
				{
					BanLe.FrmEditHoaDonBanLe frmEditHoaDonBanLe = new BanLe.FrmEditHoaDonBanLe();
					frmEditHoaDonBanLe.Show();
				}
			}
			catch (Exception)
			{
				
			}
         
			BasicForms.FrmProgressBar.FinishShowProgress();
		}

		private void btnMaVach_Click_1(object sender, EventArgs e)
		{
			// Has no right check of its own; access depends on Load having disabled the button.
			BarCode.FrmBarCode frmBarCode = new BarCode.FrmBarCode();
			frmBarCode.Show();
		}

		private void btnLogout_Click(object sender, EventArgs e)
		{
			// Does nothing when no one subscribes to RequestLogout.
			if (RequestLogout != null) RequestLogout();
		}

		private void customButton1_Click(object sender, EventArgs e)
		{
		    // A user named KT in any case, such as kt, gets no menu, while KT2 does. Point(0, 0)
		    // puts the menu's corner at the button's top-left.
		    if (CustomSecurity.User.CurUser.UserName.ToUpper() != "KT")
                this.contextMenuBaoCaoBanHang.Show(this.btnShowContextBaoCaoBanHang, new Point(0, 0));
		}

		private void customButton2_Click(object sender, EventArgs e)
		{
            // Wired to btnShowContextBaoCaoSoCai but shows contextMenuCongNo over
            // btnShowContextBaoCaoCongNo.
            if (CustomSecurity.User.CurUser.UserName.ToUpper() != "KT")
                this.contextMenuCongNo.Show(this.btnShowContextBaoCaoCongNo, new Point(0, 0));
		}

        private void customButton3_Click(object sender, EventArgs e)
        {
            // Wired to btnShowContextBaoCaoMuHang and shows the purchase report menu over it.
            if (CustomSecurity.User.CurUser.UserName.ToUpper() != "KT")
                this.contextMenuBaoCaoMuaHang.Show(this.btnShowContextBaoCaoMuHang, new Point(0, 0));
        }

		private void customButton4_Click(object sender, EventArgs e)
		{
            // Wired to btnShowContextBaoCaoKho and shows the stock report menu over it.
            if (CustomSecurity.User.CurUser.UserName.ToUpper() != "KT")
                this.contextMenuBaoCaoKho.Show(this.btnShowContextBaoCaoKho, new Point(0, 0));
		}
        private void customButton5_Click(object sender, EventArgs e)
        {
            // Wired to btnShowContextBaoCaoCongNo but shows contextMenuSoCai over
            // btnShowContextBaoCaoSoCai.
            if (CustomSecurity.User.CurUser.UserName.ToUpper() != "KT")
                this.contextMenuSoCai.Show(this.btnShowContextBaoCaoSoCai, new Point(0, 0));

        }

        private void customButton6_Click(object sender, EventArgs e)
        {
            // Wired to btnShowContextBaoCaoQuy and shows contextMenuQuy over it, not the
            // contextMenuCongNo set as its right-click menu.
            if (CustomSecurity.User.CurUser.UserName.ToUpper() != "KT")
                this.contextMenuQuy.Show(this.btnShowContextBaoCaoQuy, new Point(0, 0));
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void tồnKhoTheoHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu handlers share one shape: the clicked item's Tag, a form name such as
            // FrmThamSoTheKho for this item, is raised through Call, and an item whose Tag is not
            // a string raises null.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tìnhHìnhTiêuThụMặtHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tồnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void muaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void muaHàngTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tồnMặtHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bánHàngChiTiếtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void nhậtKýBánHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêBánHàngLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tổngHợpHàngXuấtBánToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

        }

        private void tờKhaiVATToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Raises FrmThamSoSoNhatKyChiTien; SetMenuEnableState decides whether this item is
            // enabled.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Raises FrmThamSoSoNhatKyThuTien from contextMenuQuy.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổQuỹTiềnMặtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThamSoSoQuyTienMat from contextMenuQuy.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổCáiChứngTừGhiSổToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổCàiNKCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổChiTiếtCácTàiKhoảnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổĐăngKýChứngTừGhiSổToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổNhậtKýChungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTổngHợpChữTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

        private void côngNợBánVàMuaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bánHàngNhanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêBánHàngTheoHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngTồnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThamSoBaoCaoVelletixDoanhLaiLo from contextMenuSoCai.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoTổngHợpHàngKýGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void báoCáoTổngHợpHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTraCứuMuaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThongKeMuaHang from the purchase report menu.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTraCứuBánHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThongKeBanHang from the sales report menu.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngTồnToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Raises FrmThongKeNhapXuatTon from the stock report menu.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngMớiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêBánLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmChiTietCongNoKetHop from contextMenuCongNo.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void thốngKêHàngĐãKiểmKêToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêtraCứuNhậpXuấtTồnNhanhsốLiệuCóThểChưaChínhXácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngChuyểnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThongKeChuyenKho, the last item of the stock report menu.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void velletixDoanhThôngMinhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises BIMainForm from contextMenuSoCai.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngMớiTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngBánKhuyếnMạiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTồnTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item starts hidden and shares the form name FrmTongHopTienHangTheoNhaCungCap
            // with the stock menu's item, so both raise the same request.
            this.Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổChiTiềnDạngFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the cash-book form directly instead of raising a name through Call, so no
            // CallFunction subscriber sees this request.
            ReportGenerators.QuanLyQuy.FrmSoQuyTienMat frm = new ReportGenerators.QuanLyQuy.FrmSoQuyTienMat();
            frm.Show();
        }

        private void thốngKêNgườiMuaHàngLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêBánLẻTheoBácSỹKêĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void kêKhaiNhânSựLàmCôngTácChuyênMônToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTheoDõiBệnhNhânToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTheoDõiADRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổMuaBánToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngThôngBáoThuốcBịThuHồiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTheoDõiThuốcBịĐìnhChỉLưuHànhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổHàngThuHồiTạiNhàThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTheoDõiCácKhiếuNạiCủaBệnhNhânToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTheoDõiCácNhàPhânPhốiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổNhậpThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổKiểmSoátChấtLượngThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void phiếuTheoDõiNhiệtĐộĐộẨmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTraCứuThuốcKýGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTraCứuMuaThuốcTheoNCCToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngĐánhGiáTìnhHìnhThanhToánToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêDoanhSốMuaBánTheoĐốiTácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêGiáMuaGầnNhấtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêCácThuốcTồnÂmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngKhôngBánĐượcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmTongHopTienHangTheoNhaCungCap from the stock report menu.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThongKeNhapXuatTonLietKeToanBoCacKho from the stock report menu.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmBangTongHopDoanhThuChoTungBoPhan from contextMenuSoCai.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmBangDanhGiaTinhHinhCongNo from contextMenuCongNo.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem5_Click_1(object sender, EventArgs e)
        {
            // toolStripMenuItem5 in the sales report menu is wired here and raises
            // FrmThongKeBanLe.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThongKeDoanhSoBanHangTheoNCC from the sales report menu.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngBánChạyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FrmThongKeHangBanChay from the sales report menu.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }
	}
}
