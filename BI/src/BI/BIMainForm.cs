/*
 * Hosts the financial analysis screen, with a navigation bar on the left and, on the right, one
 * panel that stacks every chart, debt and dashboard control. Load gives each account control its
 * account kind and title, then picks a dashboard from the goods type and a store-name check. After
 * that, a nav link click or a call to SuDungMauBICu or SuDungMauBIMoi changes which stacked
 * control is shown. It does this only through each control's Dock value and z-order. No control is
 * ever created or removed after InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lists;
using DevExpress.XtraEditors;
using GeneralLibs;
using DevExpress.XtraNavBar;
namespace BI
{
    /// <summary>
    /// The form holds no data of its own. All state lies in the Dock and z-order of the children of
    /// panelControlRight.
    /// </summary>
    public class BIMainForm : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;


        /// <summary>
        /// InitializeComponent builds the controls and wires the Load and LinkClicked handlers. The
        /// layout choice waits for Load, because it reads Config and the store list.
        /// </summary>
        public BIMainForm()
        {
            InitializeComponent();
        }

        private void BIMainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer also raises Load, and these controls need runtime Config and store
                // data, so they are skipped at design time.
                if (this.DesignMode) return;

                // These account kinds are set in Load rather than in the designer, so every chart
                // and debt control knows which account to query before it is first shown.
                ucBienDongTienMat.TinhChatTaiKhoanMacDinh = "TienMat";
                ucBienDongHangHoa.TinhChatTaiKhoanMacDinh = "GiaMuaHangHoa";
                ucBienDongNoPhaiThu.TinhChatTaiKhoanMacDinh = "PhaiThuKhachHang";
                ucCongNoPhaiThu.TinhChatTaiKhoanMacDinh = "PhaiThuKhachHang";
                ucCongNoPhaiTra.TinhChatTaiKhoanMacDinh = "PhaiTraNhaCungCap";

                // These titles replace the designer values (empty or shorter captions) on every
                // run.
                ucBienDongTienMat.Title = "Biến động tiền mặt";
                ucBienDongHangHoa.Title = "Biến động giá trị hàng trong kho";
                ucBienDongNoPhaiThu.Title = "Biến động phải thu khách hàng";
                ucCongNoPhaiThu.Title = "Phải thu khách hàng";
                ucCongNoPhaiTra.Title = "Phải trả người bán";


                // Goods type is checked before the store name, so a Ruou configuration always gets
                // its own dashboard whatever the store is called.
                if (Config.LoaiHangHoa == LoaiHangHoa.Ruou)
                {
                    // The three detail dashboards are all Fill-docked by the designer, so they
                    // overlap exactly. Here only BringToFront decides which one is seen.
                    ucDashBoardDetail_Ruou1.BringToFront();
                    this.ucDashBoardDetail_Ruou1.Dock = System.Windows.Forms.DockStyle.Fill;
                }
                else
                {
                    // This check runs only for non-Ruou goods types. A matching store gets the
                    // second detail layout, and any other store gets the standard one.
                    if (DanhMucStore.CheckStoreName("THENAME"))
                    {
                        ucDashBoardDetail2.BringToFront();
                        ucDashBoardDetail2.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                    else
                    {
                        ucDashBoardDetail.BringToFront();
                        ucDashBoardDetail.Dock = System.Windows.Forms.DockStyle.Fill;                   
                    }
                        
                }

                
            }
            catch (Exception ex)
            {
                // Any failure while choosing a layout is reported and logged, and the form still
                // opens with the designer's default stacking.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        

        /// <summary>
        /// Switches to the older dashboard layout. The control that was docked before keeps its
        /// Fill docking but sits behind it.
        /// </summary>
        public void SuDungMauBICu()
        {
            ucDashBoard.BringToFront();
            ucDashBoard.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        /// <summary>
        /// Switches to the detail dashboard layout in the same way.
        /// </summary>
        public void SuDungMauBIMoi()
        {
            // Dock is set again here because a nav click may have reset this control to None.
            // BringToFront alone would then leave it at its designer bounds.
            ucDashBoardDetail.BringToFront();
            ucDashBoardDetail.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        
       
        /// <summary>
        /// Only managed cleanup depends on disposing. Child controls in Controls are disposed by
        /// base.Dispose through the normal control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BIMainForm));
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem2 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem3 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem4 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem5 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem6 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem7 = new DevExpress.XtraNavBar.NavBarItem();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControlRight = new DevExpress.XtraEditors.PanelControl();
            this.ucDashBoardDetail = new UcDashBoardDetail();
            this.ucCongNoPhaiTra = new BI.UcCongNo();
            this.ucCongNoPhaiThu = new BI.UcCongNo();
            this.ucBienDongNoPhaiThu = new BI.UcBienDongTaiKhoan();
            this.ucBienDongHangHoa = new BI.UcBienDongTaiKhoan();
            this.ucDashBoard = new BI.UcDashBoard();
            this.ucBienDongTienMat = new BI.UcBienDongTaiKhoan();
            this.ucDashBoardDetail2 = new UcDashBoardDetail2();
            this.ucDashBoardDetail_Ruou1 = new UcDashBoardDetail_Ruou();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRight)).BeginInit();
            this.panelControlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup2,
            this.navBarGroup1});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItem2,
            this.navBarItem3,
            this.navBarItem4,
            this.navBarItem5,
            this.navBarItem6,
            this.navBarItem7});
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 140;
            this.navBarControl1.Size = new System.Drawing.Size(182, 670);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarControl1_LinkClicked);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Biểu đồ theo khoảng thời gian";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem2),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem3),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem4)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarItem2
            // 
            this.navBarItem2.Caption = "Biến động tiền mặt";
            this.navBarItem2.Name = "navBarItem2";
            this.navBarItem2.SmallImage = global::BI.Properties.Resources._1311219208_Money;
            this.navBarItem2.Tag = "BienDongTienMat";
            this.navBarItem2.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem2_LinkClicked);
            // 
            // navBarItem3
            // 
            this.navBarItem3.Caption = "Biến động giá trị hàng tồn kho";
            this.navBarItem3.Name = "navBarItem3";
            this.navBarItem3.SmallImage = global::BI.Properties.Resources._1311219341_palet03;
            // 
            // navBarItem4
            // 
            this.navBarItem4.Caption = "Biến động công nợ";
            this.navBarItem4.Name = "navBarItem4";
            this.navBarItem4.SmallImage = global::BI.Properties.Resources._1311218785_20;
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Biểu đồ theo thời điểm";
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem5),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem6),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem7)});
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarItem5
            // 
            this.navBarItem5.Caption = "Thông tin tổng thể";
            this.navBarItem5.LargeImage = global::BI.Properties.Resources._1311218623_bandwidth_px_png;
            this.navBarItem5.Name = "navBarItem5";
            this.navBarItem5.SmallImage = global::BI.Properties.Resources._1311218623_bandwidth_px_png;
            this.navBarItem5.Tag = "DashBoard";
            // 
            // navBarItem6
            // 
            this.navBarItem6.Caption = "Phải thu khách hàng";
            this.navBarItem6.Name = "navBarItem6";
            this.navBarItem6.SmallImage = global::BI.Properties.Resources._1311218609_web_space_px_png;
            // 
            // navBarItem7
            // 
            this.navBarItem7.Caption = "Phải trả nhà cung cấp";
            this.navBarItem7.Name = "navBarItem7";
            this.navBarItem7.SmallImage = global::BI.Properties.Resources._1311218656_pie_chart;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(182, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(6, 670);
            this.splitterControl1.TabIndex = 1;
            this.splitterControl1.TabStop = false;
            // 
            // panelControlRight
            // 
            this.panelControlRight.Controls.Add(this.ucDashBoardDetail_Ruou1);
            this.panelControlRight.Controls.Add(this.ucDashBoardDetail);
            this.panelControlRight.Controls.Add(this.ucCongNoPhaiTra);
            this.panelControlRight.Controls.Add(this.ucCongNoPhaiThu);
            this.panelControlRight.Controls.Add(this.ucBienDongNoPhaiThu);
            this.panelControlRight.Controls.Add(this.ucBienDongHangHoa);
            this.panelControlRight.Controls.Add(this.ucDashBoard);
            this.panelControlRight.Controls.Add(this.ucBienDongTienMat);
            this.panelControlRight.Controls.Add(this.ucDashBoardDetail2);
            this.panelControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlRight.Location = new System.Drawing.Point(188, 0);
            this.panelControlRight.Name = "panelControlRight";
            this.panelControlRight.Size = new System.Drawing.Size(727, 670);
            this.panelControlRight.TabIndex = 2;
            // 
            // ucDashBoardDetail
            // 
            this.ucDashBoardDetail.AutoScroll = true;
            this.ucDashBoardDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDashBoardDetail.Location = new System.Drawing.Point(2, 2);
            this.ucDashBoardDetail.Name = "ucDashBoardDetail";
            this.ucDashBoardDetail.Size = new System.Drawing.Size(723, 666);
            this.ucDashBoardDetail.TabIndex = 6;
            // 
            // ucCongNoPhaiTra
            // 
            this.ucCongNoPhaiTra.Location = new System.Drawing.Point(300, 443);
            this.ucCongNoPhaiTra.Name = "ucCongNoPhaiTra";
            this.ucCongNoPhaiTra.Size = new System.Drawing.Size(205, 84);
            this.ucCongNoPhaiTra.TabIndex = 5;
            this.ucCongNoPhaiTra.Title = "Phải trả nhà cung cấp";
            // 
            // ucCongNoPhaiThu
            // 
            this.ucCongNoPhaiThu.Location = new System.Drawing.Point(398, 97);
            this.ucCongNoPhaiThu.Name = "ucCongNoPhaiThu";
            this.ucCongNoPhaiThu.Size = new System.Drawing.Size(221, 127);
            this.ucCongNoPhaiThu.TabIndex = 4;
            this.ucCongNoPhaiThu.Title = "Phải thu khách hàng";
            // 
            // ucBienDongNoPhaiThu
            // 
            this.ucBienDongNoPhaiThu.Location = new System.Drawing.Point(418, 348);
            this.ucBienDongNoPhaiThu.Name = "ucBienDongNoPhaiThu";
            this.ucBienDongNoPhaiThu.Size = new System.Drawing.Size(201, 89);
            this.ucBienDongNoPhaiThu.TabIndex = 3;
            this.ucBienDongNoPhaiThu.Title = "";
            // 
            // ucBienDongHangHoa
            // 
            this.ucBienDongHangHoa.Location = new System.Drawing.Point(250, 348);
            this.ucBienDongHangHoa.Name = "ucBienDongHangHoa";
            this.ucBienDongHangHoa.Size = new System.Drawing.Size(162, 89);
            this.ucBienDongHangHoa.TabIndex = 2;
            this.ucBienDongHangHoa.Title = "";
            // 
            // ucDashBoard
            // 
            this.ucDashBoard.Location = new System.Drawing.Point(419, 241);
            this.ucDashBoard.Name = "ucDashBoard";
            this.ucDashBoard.Size = new System.Drawing.Size(330, 271);
            this.ucDashBoard.TabIndex = 1;
            // 
            // ucBienDongTienMat
            // 
            this.ucBienDongTienMat.Location = new System.Drawing.Point(82, 348);
            this.ucBienDongTienMat.Name = "ucBienDongTienMat";
            this.ucBienDongTienMat.Size = new System.Drawing.Size(162, 89);
            this.ucBienDongTienMat.TabIndex = 0;
            this.ucBienDongTienMat.Title = "";
            // 
            // ucDashBoardDetail2
            // 
            this.ucDashBoardDetail2.AutoScroll = true;
            this.ucDashBoardDetail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDashBoardDetail2.Location = new System.Drawing.Point(2, 2);
            this.ucDashBoardDetail2.Name = "ucDashBoardDetail2";
            this.ucDashBoardDetail2.Size = new System.Drawing.Size(723, 666);
            this.ucDashBoardDetail2.TabIndex = 7;
            // 
            // ucDashBoardDetail_Ruou1
            // 
            this.ucDashBoardDetail_Ruou1.AutoScroll = true;
            this.ucDashBoardDetail_Ruou1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDashBoardDetail_Ruou1.Location = new System.Drawing.Point(2, 2);
            this.ucDashBoardDetail_Ruou1.Name = "ucDashBoardDetail_Ruou1";
            this.ucDashBoardDetail_Ruou1.Size = new System.Drawing.Size(723, 666);
            this.ucDashBoardDetail_Ruou1.TabIndex = 8;
            // 
            // BIMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 670);
            this.Controls.Add(this.panelControlRight);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.navBarControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BIMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velletix doanh thông minh - phân tích tài chính";
            this.Load += new System.EventHandler(this.BIMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRight)).EndInit();
            this.panelControlRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These fields are all assigned in InitializeComponent. navBarGroup2 is added to Groups
        /// before navBarGroup1.
        /// </summary>
        private NavBarControl navBarControl1;
        private NavBarGroup navBarGroup1;
        private SplitterControl splitterControl1;
        private PanelControl panelControlRight;
        private NavBarItem navBarItem2;
        private NavBarItem navBarItem3;
        private NavBarItem navBarItem4;
        private NavBarGroup navBarGroup2;
        private NavBarItem navBarItem5;
        private NavBarItem navBarItem6;
        private NavBarItem navBarItem7;
        /// <summary>
        /// These three share one type and differ only by the account kind and title set in Load.
        /// </summary>
        private UcBienDongTaiKhoan ucBienDongTienMat;
        private UcBienDongTaiKhoan ucBienDongHangHoa;
        private UcBienDongTaiKhoan ucBienDongNoPhaiThu;
        private UcCongNo ucCongNoPhaiTra;
        private UcCongNo ucCongNoPhaiThu;
        private UcDashBoard ucDashBoard;
        private UcDashBoardDetail ucDashBoardDetail;
        private UcDashBoardDetail2 ucDashBoardDetail2;
        private UcDashBoardDetail_Ruou ucDashBoardDetail_Ruou1;

        private void navBarItem2_LinkClicked(object sender, NavBarLinkEventArgs e)
        {

        }

        /// <summary>
        /// Each click runs the switch again, so the chosen control reflects the current Config and
        /// store list, not the values seen at Load.
        /// </summary>
        private void navBarControl1_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Every branch of the switch assigns this, so it is never null when the loop runs.
            Control ctr2Show = null;
            // Matching is on the link caption text, so renaming a menu caption in the designer
            // silently sends that item to the default branch (cash chart).
            switch (e.Link.Caption)
            {
                // Here the store-name test on Ten runs before the goods-type test, unlike Load. A
                // matching store whose goods type is Ruou gets ucDashBoard from this link, though
                // Load showed it the Ruou dashboard.
                case "Thông tin tổng thể":
                    // The store name is assumed non-null here. A missing store or null Ten throws
                    // inside the click handler, which has no try/catch.
                    Store s = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    // Stores whose upper-cased name contains this text get the older dashboard.
                    // Every other store gets the same detail layout that Load chose at startup.
                    if (s.Ten.ToUpper().Contains("TALLATO"))
                    {
                        ctr2Show = this.ucDashBoard;
                    }
                    else if (Config.LoaiHangHoa == LoaiHangHoa.Ruou)
                    {
                        ctr2Show = this.ucDashBoardDetail_Ruou1;
                    }
                    else if (DanhMucStore.CheckStoreName("THENAME"))
                    {
                        ctr2Show = this.ucDashBoardDetail2;
                    }
                    else
                    {
                        ctr2Show = this.ucDashBoardDetail;
                    }
                    break;
                // The two debt cases show a UcCongNo configured in Load, one for customer
                // receivables and one for supplier payables.
                case "Phải thu khách hàng":
                    ctr2Show = this.ucCongNoPhaiThu;
                    break;
                case "Phải trả nhà cung cấp":
                    ctr2Show = this.ucCongNoPhaiTra;
                    break;
                case "Biến động tiền mặt":
                    ctr2Show = this.ucBienDongTienMat; ;
                    break;
                case "Biến động giá trị hàng tồn kho":
                    ctr2Show = this.ucBienDongHangHoa;
                    break;
                case "Biến động công nợ":
                    ctr2Show = this.ucBienDongNoPhaiThu;
                    break;
                default:
                    ctr2Show = this.ucBienDongTienMat;
                    break;
            }

            // Every other panel child loses Fill docking, so only the chosen control fills the
            // area and the rest fall back to their designer sizes behind it. BringToFront then
            // puts the chosen one on top of the z-order.
            foreach (Control c in this.panelControlRight.Controls)
            {
                // Comparison is by reference. For example, clicking "Phải thu khách hàng" sets
                // only ucCongNoPhaiThu to Fill. The three detail dashboards, which the designer
                // had docked Fill, are then left at None.
                if (c == ctr2Show)
                {
                    c.Dock = System.Windows.Forms.DockStyle.Fill;
                    c.BringToFront();
                }
                else
                {
                    c.Dock = System.Windows.Forms.DockStyle.None;
                }
            }            
        }
    }
}
