namespace ListForms
{
    partial class FrmDanhMucDoiTuongNghiepVu
    {
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem iNhanVien;
        private DevExpress.XtraNavBar.NavBarItem iPhongBan;
        private DevExpress.XtraNavBar.NavBarItem iDoiTac;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraNavBar.NavBarItem iNganHang;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhMucDoiTuongNghiepVu));
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.iPhongBan = new DevExpress.XtraNavBar.NavBarItem();
            this.iNhanVien = new DevExpress.XtraNavBar.NavBarItem();
            this.iDoiTac = new DevExpress.XtraNavBar.NavBarItem();
            this.iNganHang = new DevExpress.XtraNavBar.NavBarItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).BeginInit();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.navBarControl1);
            this.pnMain.Location = new System.Drawing.Point(0, 31);
            this.pnMain.Size = new System.Drawing.Size(201, 441);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.iNhanVien,
            this.iPhongBan,
            this.iDoiTac,
            this.iNganHang});
            this.navBarControl1.LargeImages = this.imageList1;
            this.navBarControl1.Location = new System.Drawing.Point(2, 2);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 197;
            this.navBarControl1.Size = new System.Drawing.Size(197, 437);
            this.navBarControl1.SmallImages = this.imageList2;
            this.navBarControl1.StoreDefaultPaintStyleName = true;
            this.navBarControl1.TabIndex = 22;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Chọn theo nhóm đối tượng";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.iPhongBan),
            new DevExpress.XtraNavBar.NavBarItemLink(this.iNhanVien),
            new DevExpress.XtraNavBar.NavBarItemLink(this.iDoiTac),
            new DevExpress.XtraNavBar.NavBarItemLink(this.iNganHang)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // iPhongBan
            // 
            this.iPhongBan.Caption = "Phòng ban";
            this.iPhongBan.LargeImageIndex = 11;
            this.iPhongBan.Name = "iPhongBan";
            this.iPhongBan.SmallImageIndex = 11;
            this.iPhongBan.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.iPhongBan_LinkClicked);
            // 
            // iNhanVien
            // 
            this.iNhanVien.Caption = "Nhân viên";
            this.iNhanVien.LargeImageIndex = 9;
            this.iNhanVien.Name = "iNhanVien";
            this.iNhanVien.SmallImageIndex = 9;
            this.iNhanVien.Visible = false;
            this.iNhanVien.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.iNhanVien_LinkClicked);
            // 
            // iDoiTac
            // 
            this.iDoiTac.Caption = "Đối tác";
            this.iDoiTac.LargeImageIndex = 12;
            this.iDoiTac.Name = "iDoiTac";
            this.iDoiTac.SmallImageIndex = 12;
            this.iDoiTac.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.iDoiTac_LinkClicked);
            // 
            // iNganHang
            // 
            this.iNganHang.Caption = "Ngân hàng";
            this.iNganHang.LargeImageIndex = 10;
            this.iNganHang.Name = "iNganHang";
            this.iNganHang.SmallImageIndex = 10;
            this.iNganHang.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.iNganHang_LinkClicked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "Nhanvien");
            this.imageList1.Images.SetKeyName(10, "XP-dollar.png");
            this.imageList1.Images.SetKeyName(11, "XP-house.png");
            this.imageList1.Images.SetKeyName(12, "XP-meeting.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            this.imageList2.Images.SetKeyName(8, "");
            this.imageList2.Images.SetKeyName(9, "NV");
            this.imageList2.Images.SetKeyName(10, "XP-dollar.png");
            this.imageList2.Images.SetKeyName(11, "XP-house.png");
            this.imageList2.Images.SetKeyName(12, "XP-meeting.png");
            // 
            // FrmDanhMucDoiTuongNghiepVu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 472);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmDanhMucDoiTuongNghiepVu";
            this.Text = "Danh mục đối tượng nghiệp vụ";
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).EndInit();
            this.pnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
