namespace ListForms
{
    partial class FrmBaseListForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseListForm));
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExportToExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImportFromExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.barStaticItemDieuKienLocChungTu = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridDSDoiTuong = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsDoiTuong = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollectionToolbar;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemDelete,
            this.barButtonItemOpen,
            this.barButtonItemRefresh,
            this.barButtonItemClose,
            this.barStaticItemDieuKienLocChungTu,
            this.barButtonExportToExcel,
            this.barButtonImportFromExcel});
            this.barManager1.MaxItemId = 18;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonExportToExcel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonImportFromExcel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose, true)});
            this.bar1.Text = "Tools";
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "&Thêm";
            this.barButtonItemNew.Hint = "F2";
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.ImageIndex = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Mở";
            this.barButtonItemOpen.Hint = "F3";
            this.barButtonItemOpen.Id = 2;
            this.barButtonItemOpen.ImageIndex = 1;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpen_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "&Xóa";
            this.barButtonItemDelete.Hint = "F8";
            this.barButtonItemDelete.Id = 1;
            this.barButtonItemDelete.ImageIndex = 2;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "&Nạp lại";
            this.barButtonItemRefresh.Hint = "F5";
            this.barButtonItemRefresh.Id = 5;
            this.barButtonItemRefresh.ImageIndex = 5;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barButtonExportToExcel
            // 
            this.barButtonExportToExcel.Caption = "Xuất ra Excel";
            this.barButtonExportToExcel.Id = 16;
            this.barButtonExportToExcel.ImageIndex = 33;
            this.barButtonExportToExcel.Name = "barButtonExportToExcel";
            this.barButtonExportToExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExportToExcel_ItemClick);
            // 
            // barButtonImportFromExcel
            // 
            this.barButtonImportFromExcel.Caption = "Nhập từ Excel";
            this.barButtonImportFromExcel.Id = 17;
            this.barButtonImportFromExcel.ImageIndex = 32;
            this.barButtonImportFromExcel.Name = "barButtonImportFromExcel";
            this.barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonImportFromExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonImportFromExcel_ItemClick);
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Đ&óng";
            this.barButtonItemClose.Hint = "Esc";
            this.barButtonItemClose.Id = 10;
            this.barButtonItemClose.ImageIndex = 9;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(592, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 416);
            this.barDockControlBottom.Size = new System.Drawing.Size(592, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 385);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(592, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 385);
            // 
            // imageCollectionToolbar
            // 
            this.imageCollectionToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionToolbar.ImageStream")));
            this.imageCollectionToolbar.Images.SetKeyName(32, "1284652961_Arzo Icons Icon 96 2.png");
            this.imageCollectionToolbar.Images.SetKeyName(33, "1284652990_Microsoft Office Excel.png");
            // 
            // barStaticItemDieuKienLocChungTu
            // 
            this.barStaticItemDieuKienLocChungTu.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.barStaticItemDieuKienLocChungTu.Caption = "Điều kiện lọc chứng từ";
            this.barStaticItemDieuKienLocChungTu.Id = 15;
            this.barStaticItemDieuKienLocChungTu.Name = "barStaticItemDieuKienLocChungTu";
            this.barStaticItemDieuKienLocChungTu.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridDSDoiTuong
            // 
            this.gridDSDoiTuong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDSDoiTuong.Location = new System.Drawing.Point(0, 31);
            this.gridDSDoiTuong.MainView = this.gridViewDsDoiTuong;
            this.gridDSDoiTuong.Name = "gridDSDoiTuong";
            this.gridDSDoiTuong.Size = new System.Drawing.Size(592, 385);
            this.gridDSDoiTuong.TabIndex = 18;
            this.gridDSDoiTuong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsDoiTuong});
            this.gridDSDoiTuong.Click += new System.EventHandler(this.gridDSDoiTuong_Click);
            this.gridDSDoiTuong.DoubleClick += new System.EventHandler(this.gridDSDoiTuong_DoubleClick);
            // 
            // gridViewDsDoiTuong
            // 
            this.gridViewDsDoiTuong.GridControl = this.gridDSDoiTuong;
            this.gridViewDsDoiTuong.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsDoiTuong.Name = "gridViewDsDoiTuong";
            this.gridViewDsDoiTuong.OptionsBehavior.Editable = false;
            this.gridViewDsDoiTuong.OptionsCustomization.AllowGroup = false;
            this.gridViewDsDoiTuong.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsDoiTuong.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsDoiTuong.OptionsView.ShowGroupPanel = false;
            this.gridViewDsDoiTuong.OptionsView.ShowIndicator = false;
            // 
            // FrmBaseListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Controls.Add(this.gridDSDoiTuong);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBaseListForm";
            this.Text = "Danh mục đối tượng";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmBaseListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.ToolTip toolTipShortCut;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.Utils.ImageCollection imageCollectionToolbar;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDieuKienLocChungTu;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsDoiTuong;
        private DevExpress.XtraBars.BarButtonItem barButtonExportToExcel;
        public DevExpress.XtraGrid.GridControl gridDSDoiTuong;
        public DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        public DevExpress.XtraBars.Bar bar1;
        public DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        public DevExpress.XtraBars.BarButtonItem barButtonImportFromExcel;
    }
}
