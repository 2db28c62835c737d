namespace Portal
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
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame1 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame2 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame3 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame4 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame5 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame6 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame7 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement15 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemFrame tileItemFrame8 = new DevExpress.XtraEditors.TileItemFrame();
            DevExpress.XtraEditors.TileItemElement tileItemElement16 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement17 = new DevExpress.XtraEditors.TileItemElement();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileSoDauKy = new DevExpress.XtraEditors.TileItem();
            this.tilePhieuThu = new DevExpress.XtraEditors.TileItem();
            this.tilePhieuChi = new DevExpress.XtraEditors.TileItem();
            this.tilePhieuKeToan = new DevExpress.XtraEditors.TileItem();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tileGBNo = new DevExpress.XtraEditors.TileItem();
            this.tileGBCo = new DevExpress.XtraEditors.TileItem();
            this.tilePhieuKetChuyen = new DevExpress.XtraEditors.TileItem();
            this.tilePhieuBuTru = new DevExpress.XtraEditors.TileItem();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem9 = new DevExpress.XtraEditors.TileItem();
            this.buttonsContainer1 = new DevExpress.ExpressApp.Win.Templates.ActionContainers.ButtonsContainer();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tileControl1.AppearanceItem.Normal.Image")));
            this.tileControl1.AppearanceItem.Normal.Options.UseImage = true;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup2);
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl1.MaxId = 10;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.ShowGroupText = true;
            this.tileControl1.Size = new System.Drawing.Size(847, 600);
            this.tileControl1.TabIndex = 4;
            this.tileControl1.Text = "DXv2";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileSoDauKy);
            this.tileGroup2.Items.Add(this.tilePhieuThu);
            this.tileGroup2.Items.Add(this.tilePhieuChi);
            this.tileGroup2.Items.Add(this.tilePhieuKeToan);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = null;
            // 
            // tileSoDauKy
            // 
            this.tileSoDauKy.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tileSoDauKy.AppearanceItem.Normal.Image")));
            this.tileSoDauKy.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement1.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement1.Image")));
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement1.Text = "Sổ đầu kỳ";
            this.tileSoDauKy.Elements.Add(tileItemElement1);
            tileItemFrame1.AnimateBackgroundImage = false;
            tileItemFrame1.AnimateImage = false;
            tileItemFrame1.AnimateText = false;
            tileItemElement2.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement2.Image")));
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement2.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement2.Text = "Sổ đầu kỳ";
            tileItemFrame1.Elements.Add(tileItemElement2);
            tileItemFrame1.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame1.Image")));
            this.tileSoDauKy.Frames.Add(tileItemFrame1);
            this.tileSoDauKy.IsLarge = true;
            this.tileSoDauKy.Name = "tileSoDauKy";
            this.tileSoDauKy.Tag = "FrmSoDuTonKhoKhoaSo";
            this.tileSoDauKy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSoDauKy_ItemClick);
            // 
            // tilePhieuThu
            // 
            this.tilePhieuThu.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tilePhieuThu.AppearanceItem.Normal.Image")));
            this.tilePhieuThu.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement3.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement3.Image")));
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement3.Text = "Phiếu thu";
            this.tilePhieuThu.Elements.Add(tileItemElement3);
            this.tilePhieuThu.FrameAnimationInterval = 8252;
            tileItemFrame2.AnimateBackgroundImage = false;
            tileItemFrame2.AnimateImage = false;
            tileItemFrame2.AnimateText = false;
            tileItemElement4.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement4.Image")));
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement4.Text = "Phiếu thu";
            tileItemFrame2.Elements.Add(tileItemElement4);
            tileItemFrame2.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame2.Image")));
            this.tilePhieuThu.Frames.Add(tileItemFrame2);
            this.tilePhieuThu.Name = "tilePhieuThu";
            this.tilePhieuThu.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tilePhieuThu_ItemClick);
            // 
            // tilePhieuChi
            // 
            this.tilePhieuChi.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tilePhieuChi.AppearanceItem.Normal.Image")));
            this.tilePhieuChi.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement5.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement5.Image")));
            tileItemElement5.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement5.Text = "Phiếu chi";
            this.tilePhieuChi.Elements.Add(tileItemElement5);
            this.tilePhieuChi.FrameAnimationInterval = 9896;
            tileItemFrame3.AnimateBackgroundImage = false;
            tileItemFrame3.AnimateImage = false;
            tileItemFrame3.AnimateText = false;
            tileItemElement6.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement6.Image")));
            tileItemElement6.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement6.Text = "Phiếu chi";
            tileItemFrame3.Elements.Add(tileItemElement6);
            tileItemFrame3.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame3.Image")));
            this.tilePhieuChi.Frames.Add(tileItemFrame3);
            this.tilePhieuChi.Id = 5;
            this.tilePhieuChi.Name = "tilePhieuChi";
            this.tilePhieuChi.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tilePhieuChi_ItemClick);
            // 
            // tilePhieuKeToan
            // 
            this.tilePhieuKeToan.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tilePhieuKeToan.AppearanceItem.Normal.Image")));
            this.tilePhieuKeToan.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement7.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement7.Image")));
            tileItemElement7.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement7.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement7.Text = "Phiếu kế toán";
            this.tilePhieuKeToan.Elements.Add(tileItemElement7);
            tileItemFrame4.AnimateBackgroundImage = false;
            tileItemFrame4.AnimateImage = false;
            tileItemFrame4.AnimateText = false;
            tileItemElement8.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement8.Image")));
            tileItemElement8.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement8.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement8.Text = "Phiếu kế toán";
            tileItemFrame4.Elements.Add(tileItemElement8);
            tileItemFrame4.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame4.Image")));
            this.tilePhieuKeToan.Frames.Add(tileItemFrame4);
            this.tilePhieuKeToan.Id = 6;
            this.tilePhieuKeToan.IsLarge = true;
            this.tilePhieuKeToan.Name = "tilePhieuKeToan";
            this.tilePhieuKeToan.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tilePhieuKeToan_ItemClick);
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tileGBNo);
            this.tileGroup1.Items.Add(this.tileGBCo);
            this.tileGroup1.Items.Add(this.tilePhieuKetChuyen);
            this.tileGroup1.Items.Add(this.tilePhieuBuTru);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = null;
            // 
            // tileGBNo
            // 
            this.tileGBNo.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tileGBNo.AppearanceItem.Normal.Image")));
            this.tileGBNo.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement9.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement9.Image")));
            tileItemElement9.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement9.Text = "Giấy báo nợ";
            this.tileGBNo.Elements.Add(tileItemElement9);
            this.tileGBNo.FrameAnimationInterval = 7397;
            tileItemFrame5.AnimateBackgroundImage = false;
            tileItemFrame5.AnimateImage = false;
            tileItemFrame5.AnimateText = false;
            tileItemElement10.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement10.Image")));
            tileItemElement10.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement10.Text = "Giấy báo nợ";
            tileItemFrame5.Elements.Add(tileItemElement10);
            tileItemFrame5.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame5.Image")));
            this.tileGBNo.Frames.Add(tileItemFrame5);
            this.tileGBNo.Name = "tileGBNo";
            this.tileGBNo.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileGBNo_ItemClick);
            // 
            // tileGBCo
            // 
            this.tileGBCo.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tileGBCo.AppearanceItem.Normal.Image")));
            this.tileGBCo.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement11.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement11.Image")));
            tileItemElement11.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement11.Text = "Giấy báo có";
            this.tileGBCo.Elements.Add(tileItemElement11);
            this.tileGBCo.FrameAnimationInterval = 4078;
            tileItemFrame6.AnimateBackgroundImage = false;
            tileItemFrame6.AnimateImage = false;
            tileItemFrame6.AnimateText = false;
            tileItemElement12.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement12.Image")));
            tileItemElement12.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            tileItemElement12.Text = "Giấy báo có";
            tileItemFrame6.Elements.Add(tileItemElement12);
            tileItemFrame6.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame6.Image")));
            this.tileGBCo.Frames.Add(tileItemFrame6);
            this.tileGBCo.Name = "tileGBCo";
            this.tileGBCo.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileGBCo_ItemClick);
            // 
            // tilePhieuKetChuyen
            // 
            this.tilePhieuKetChuyen.AppearanceItem.Hovered.Image = ((System.Drawing.Image)(resources.GetObject("tilePhieuKetChuyen.AppearanceItem.Hovered.Image")));
            this.tilePhieuKetChuyen.AppearanceItem.Hovered.Options.UseImage = true;
            this.tilePhieuKetChuyen.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tilePhieuKetChuyen.AppearanceItem.Normal.Image")));
            this.tilePhieuKetChuyen.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement13.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement13.Image")));
            tileItemElement13.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            tileItemElement13.Text = "Phiếu kết chuyển";
            this.tilePhieuKetChuyen.Elements.Add(tileItemElement13);
            this.tilePhieuKetChuyen.FrameAnimationInterval = 5904;
            tileItemFrame7.AnimateBackgroundImage = false;
            tileItemFrame7.AnimateImage = false;
            tileItemFrame7.AnimateText = false;
            tileItemElement14.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement14.Image")));
            tileItemElement14.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            tileItemElement14.Text = "Phiếu kết chuyển";
            tileItemFrame7.Elements.Add(tileItemElement14);
            tileItemFrame7.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame7.Image")));
            this.tilePhieuKetChuyen.Frames.Add(tileItemFrame7);
            this.tilePhieuKetChuyen.IsLarge = true;
            this.tilePhieuKetChuyen.Name = "tilePhieuKetChuyen";
            this.tilePhieuKetChuyen.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tilePhieuKetChuyen_ItemClick);
            // 
            // tilePhieuBuTru
            // 
            this.tilePhieuBuTru.AppearanceItem.Normal.Image = ((System.Drawing.Image)(resources.GetObject("tilePhieuBuTru.AppearanceItem.Normal.Image")));
            this.tilePhieuBuTru.AppearanceItem.Normal.Options.UseImage = true;
            tileItemElement15.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement15.Image")));
            tileItemElement15.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomRight;
            tileItemElement15.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement15.Text = "Phiếu bù trừ công nợ";
            this.tilePhieuBuTru.Elements.Add(tileItemElement15);
            this.tilePhieuBuTru.FrameAnimationInterval = 8056;
            tileItemFrame8.AnimateBackgroundImage = false;
            tileItemFrame8.AnimateImage = false;
            tileItemFrame8.AnimateText = false;
            tileItemElement16.Image = ((System.Drawing.Image)(resources.GetObject("tileItemElement16.Image")));
            tileItemElement16.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomRight;
            tileItemElement16.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement16.Text = "Phiếu bù trừ công nợ";
            tileItemFrame8.Elements.Add(tileItemElement16);
            tileItemFrame8.Image = ((System.Drawing.Image)(resources.GetObject("tileItemFrame8.Image")));
            this.tilePhieuBuTru.Frames.Add(tileItemFrame8);
            this.tilePhieuBuTru.Id = 2;
            this.tilePhieuBuTru.IsLarge = true;
            this.tilePhieuBuTru.Name = "tilePhieuBuTru";
            this.tilePhieuBuTru.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tilePhieuBuTru_ItemClick);
            // 
            // tileGroup3
            // 
            this.tileGroup3.Name = "tileGroup3";
            this.tileGroup3.Text = null;
            // 
            // tileItem9
            // 
            tileItemElement17.Text = "Invoices";
            this.tileItem9.Elements.Add(tileItemElement17);
            this.tileItem9.Name = "tileItem9";
            // 
            // buttonsContainer1
            // 
            this.buttonsContainer1.ActionId = null;
            this.buttonsContainer1.AllowCustomizationMenu = false;
            this.buttonsContainer1.AutoScroll = false;
            this.buttonsContainer1.HideItemsCompletely = false;
            this.buttonsContainer1.Location = new System.Drawing.Point(485, 361);
            this.buttonsContainer1.MaximumSize = new System.Drawing.Size(1, 1);
            this.buttonsContainer1.MinimumSize = new System.Drawing.Size(1, 1);
            this.buttonsContainer1.Name = "buttonsContainer1";
            this.buttonsContainer1.Orientation = DevExpress.ExpressApp.Model.ActionContainerOrientation.Horizontal;
            this.buttonsContainer1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Default;
            this.buttonsContainer1.Root = this.layoutControlGroup1;
            this.buttonsContainer1.Size = new System.Drawing.Size(1, 1);
            this.buttonsContainer1.SizeConstraints = ((DevExpress.ExpressApp.Win.Templates.ActionContainers.SizeConstraints)(3));
            this.buttonsContainer1.TabIndex = 5;
            this.buttonsContainer1.Text = "buttonsContainer1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Vertical;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AutoSize;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1, 1);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(724, 69);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = "simpleButton1";
            this.simpleButton1.Visible = false;
            // 
            // UcWorkflow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonsContainer1);
            this.Controls.Add(this.tileControl1);
            this.Controls.Add(this.simpleButton1);
            this.Name = "UcWorkflow";
            this.Size = new System.Drawing.Size(847, 600);
            this.Load += new System.EventHandler(this.UcWorkflow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.buttonsContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tilePhieuKetChuyen;
        private DevExpress.XtraEditors.TileItem tileGBNo;
        private DevExpress.XtraEditors.TileItem tileGBCo;
        private DevExpress.XtraEditors.TileItem tileSoDauKy;
        private DevExpress.XtraEditors.TileItem tilePhieuThu;
        private DevExpress.XtraEditors.TileItem tilePhieuBuTru;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem tileItem9;
        private DevExpress.ExpressApp.Win.Templates.ActionContainers.ButtonsContainer buttonsContainer1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TileItem tilePhieuChi;
        private DevExpress.XtraEditors.TileItem tilePhieuKeToan;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
    }
}
