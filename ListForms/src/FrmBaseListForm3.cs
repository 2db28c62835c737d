/*
 * Provides a base list window: a toolbar over a read-only grid, which derived list forms
 * specialize by overriding its virtual hooks. The constructor builds the controls, lets the
 * subclass add columns through InitGridColumns, and then gives every column a Contains auto-filter
 * and number formatting. On Load, the user's rights are read by form Name, the toolbar buttons are
 * enabled to match, and LoadData fills the grid. Hotkeys, toolbar clicks, double-clicks and
 * context-menu items all route into the same virtual methods, such as CreateNew, Edit, Delete,
 * LoadData and the export and cost hooks. Most of these routes catch exceptions and pass them to
 * FrmExceptionNotifier.
 */
using System;
using System.Collections.Generic;
using BasicForms;
using System.Windows.Forms;
using CustomSecurity;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GeneralLibs;

namespace ListForms
{
    public class FrmBaseListForm3 : BasicForms.FrmSupportPrintableComponents
    {
        protected System.Windows.Forms.ToolTip toolTipShortCut;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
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
        /// <summary>
        /// Protected so that derived forms can add columns to it in InitGridColumns before the
        /// constructor's filter and format pass.
        /// </summary>
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsDoiTuong;
        private DevExpress.XtraBars.BarButtonItem barButtonExportToExcel;
        /// <summary>
        /// The designer hides this button with Visibility Never, so a derived form that overrides
        /// ImportFromExcel has to make it visible itself.
        /// </summary>
        protected DevExpress.XtraBars.BarButtonItem barButtonImportFromExcel;
        public DevExpress.XtraGrid.GridControl gridDSDoiTuong;
        private DevExpress.XtraBars.BarButtonItem barButtonUpdate;
        private DevExpress.XtraBars.Bar bar1;
        private System.Windows.Forms.ContextMenuStrip contextMenuXuatExcel;
        private System.Windows.Forms.ToolStripMenuItem tồnKhoTheoHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bỏChọnHàngHóaToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private System.Windows.Forms.ContextMenuStrip contextMenuKhac;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// The designer's container owns the bar manager, the image collection and both context
        /// menus, so disposing it releases all of them.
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
        /// Designer-generated. The BeginInit/EndInit pairs hold back component setup until all
        /// properties are assigned. Each bar item has a distinct Id below MaxItemId 22, and each
        /// ImageIndex points into imageCollectionToolbar, which is loaded from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseListForm3));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExportToExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImportFromExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.barStaticItemDieuKienLocChungTu = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridDSDoiTuong = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsDoiTuong = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuXuatExcel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tồnKhoTheoHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bỏChọnHàngHóaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuKhac = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).BeginInit();
            this.contextMenuXuatExcel.SuspendLayout();
            this.contextMenuKhac.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1135, 687);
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
            this.barButtonImportFromExcel,
            this.barButtonUpdate,
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 22;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonUpdate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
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
            // barButtonUpdate
            // 
            this.barButtonUpdate.Caption = "Cập nhật CK bán lẻ";
            this.barButtonUpdate.Id = 18;
            this.barButtonUpdate.ImageIndex = 30;
            this.barButtonUpdate.Name = "barButtonUpdate";
            this.barButtonUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUpdate_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Hiện giá vốn TB";
            this.barButtonItem1.Id = 20;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 21;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(878, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 418);
            this.barDockControlBottom.Size = new System.Drawing.Size(878, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 387);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(878, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 387);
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
            this.gridDSDoiTuong.Size = new System.Drawing.Size(878, 387);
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
            this.gridViewDsDoiTuong.OptionsView.ShowFooter = true;
            this.gridViewDsDoiTuong.OptionsView.ShowGroupPanel = false;
            this.gridViewDsDoiTuong.OptionsView.ShowIndicator = false;
            // 
            // contextMenuXuatExcel
            // 
            this.contextMenuXuatExcel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tồnKhoTheoHàngToolStripMenuItem,
            this.chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem,
            this.bỏChọnHàngHóaToolStripMenuItem});
            this.contextMenuXuatExcel.Name = "contextMenuBaoCaoKho";
            this.contextMenuXuatExcel.Size = new System.Drawing.Size(227, 70);
            this.contextMenuXuatExcel.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // tồnKhoTheoHàngToolStripMenuItem
            // 
            this.tồnKhoTheoHàngToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.tồnKhoTheoHàngToolStripMenuItem.Name = "tồnKhoTheoHàngToolStripMenuItem";
            this.tồnKhoTheoHàngToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.tồnKhoTheoHàngToolStripMenuItem.Tag = "FrmThamSoTheKho";
            this.tồnKhoTheoHàngToolStripMenuItem.Text = "Xuất excel thông thường";
            this.tồnKhoTheoHàngToolStripMenuItem.Click += new System.EventHandler(this.tồnKhoTheoHàngToolStripMenuItem_Click);
            // 
            // chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem
            // 
            this.chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem.Name = "chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem";
            this.chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem.Text = "Xuất excel những hàng đã chọn";
            this.chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem.Click += new System.EventHandler(this.chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem_Click);
            // 
            // bỏChọnHàngHóaToolStripMenuItem
            // 
            this.bỏChọnHàngHóaToolStripMenuItem.Name = "bỏChọnHàngHóaToolStripMenuItem";
            this.bỏChọnHàngHóaToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.bỏChọnHàngHóaToolStripMenuItem.Text = "Bỏ chọn hàng hóa";
            this.bỏChọnHàngHóaToolStripMenuItem.Click += new System.EventHandler(this.bỏChọnHàngHóaToolStripMenuItem_Click);
            // 
            // contextMenuKhac
            // 
            this.contextMenuKhac.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuKhac.Name = "contextMenuBaoCaoKho";
            this.contextMenuKhac.Size = new System.Drawing.Size(182, 48);
            this.contextMenuKhac.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(181, 22);
            this.toolStripMenuItem1.Tag = "FrmThamSoTheKho";
            this.toolStripMenuItem1.Text = "Hiện giá vốn TB";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(181, 22);
            this.toolStripMenuItem2.Text = "Hiện giá mua gần nhất";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // FrmBaseListForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(878, 418);
            this.Controls.Add(this.gridDSDoiTuong);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBaseListForm3";
            this.Text = "Danh mục đối tượng";
            this.Load += new System.EventHandler(this.FrmBaseListForm_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.gridDSDoiTuong, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).EndInit();
            this.contextMenuXuatExcel.ResumeLayout(false);
            this.contextMenuKhac.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Null until InitializeComponent creates it; Dispose only disposes it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Private members
        /// <summary>
        /// Stays None until Load, so right-gated hotkeys do nothing before the form has loaded.
        /// </summary>
        protected Right _Right = CustomSecurity.Right.None;
        #endregion
        #region Event Handlers
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmBaseListForm3()
        {
            InitializeComponent();
            // This virtual call runs before the derived constructor body, so overrides must not
            // depend on state set there. Columns it adds get the Contains filter and number
            // formatting below.
            InitGridColumns();
            foreach (DevExpress.XtraGrid.Columns.GridColumn vGridViewDsDoiTuongColumn in gridViewDsDoiTuong.Columns)
            {
                vGridViewDsDoiTuongColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
            BasicForms.FrmBase.FormatNumberInGridView(gridViewDsDoiTuong);
        }

        // Trap key for hot keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        Close();
                        break;
                    case Keys.F2:
                        // Right is tested as bit flags: a nonzero result of the AND means the Edit
                        // bit is set.
                        if ((this._Right & CustomSecurity.Right.Edit) > 0)
                            CreateNew();
                        break;
                    case Keys.Enter:
                    case Keys.F3:
                        // Enter and F3 share this branch, so pressing Enter anywhere on the form
                        // opens the focused item when the user has the Edit right.
                        if ((this._Right & CustomSecurity.Right.Edit) > 0)
                            Edit();
                        break;
                    case Keys.F5:
                        if ((this._Right & CustomSecurity.Right.View) > 0)
                            LoadData();
                        break;
                    case Keys.Delete:
                    case Keys.F8:
                        // F8 deletes whenever the Edit right is held. The Delete key also requires
                        // that no cell editor is open and that the focus is not on the auto-filter
                        // row, so that typing Delete there still edits the filter text.
                        if ((this._Right & CustomSecurity.Right.Edit) > 0 && (keyData == Keys.F8 || (!gridViewDsDoiTuong.IsEditing
                            && gridViewDsDoiTuong.FocusedRowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)))
                            Delete();
                        break;
                    // Ctrl+N and Ctrl+Q return true, so the key is consumed and reaches no other
                    // control.
                    case Keys.Control | Keys.N:
                        if ((this._Right & CustomSecurity.Right.Edit) > 0)
                            CreateNew();
                        return true;
                    case Keys.Control | Keys.Q:
                        Close();
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            // Reached after an exception is logged as well as after every case that ends in break.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Unlike gridDSDoiTuong_DoubleClick, this handler calls Edit without checking the Edit
        /// right; any error is shown and logged.
        /// </summary>
        protected void lvChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        protected void FrmBaseListForm_Load(object sender, EventArgs e)
        {
            // The designer instantiates the form without a logged-in user, so rights and data
            // loading must not run there.
            if (this.DesignMode)
                return;
            {
                try
                {
                    // Rights are looked up by the form's Name, so each derived list form is
                    // governed by its own permission entry.
                    this._Right = User.CurUser.GetRight(this.Name);
                    // The toolbar click handlers do not recheck rights, so these Enabled flags are
                    // what keep users without the right from using New, Open, Delete and Refresh.
                    barButtonItemNew.Enabled = (this._Right & CustomSecurity.Right.Edit) > 0;
                    barButtonItemOpen.Enabled = (this._Right & CustomSecurity.Right.Edit) > 0;
                    barButtonItemDelete.Enabled = (this._Right & CustomSecurity.Right.Edit) > 0;
                    barButtonItemRefresh.Enabled = (this._Right & CustomSecurity.Right.View) > 0;

                    LoadData();
                    // Keeps the user's row focused when LoadData later rebinds or refreshes the
                    // grid.
                    gridViewDsDoiTuong.OptionsBehavior.KeepFocusedRowOnUpdate = true;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Hook for derived forms to add grid columns. It is called once from the constructor
        /// before the filter and format pass.
        /// </summary>
        public virtual void InitGridColumns()
        {
        }

        /// <summary>
        /// Overrides should load the grid; the base only reloads the shared catalogues.
        /// </summary>
        public virtual void LoadData()
        {
            // The refresh button also reloads the catalogues before calling LoadData, so an
            // override that calls base reloads them a second time on refresh.
            Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
        }
        /// <summary>
        /// The following virtual methods do nothing by default. Derived forms override the ones
        /// whose buttons, keys or menu items they support.
        /// </summary>
        public virtual void CreateNew()
        {
        }
        protected virtual void Edit()
        {
        }
        protected virtual void Delete()
        {
        }
        /// <summary>
        /// Runs when the "Cập nhật CK bán lẻ" toolbar button is clicked.
        /// </summary>
        protected virtual void UpdateChietKhauBanLe()
        {
        }
        protected virtual void LoadFromDB()
        {
        }

        /// <summary>
        /// Reached either directly from barButtonItem1 or through the first item of
        /// contextMenuKhac.
        /// </summary>
        protected virtual void HienGiaVon()
        {
        }
        /// <summary>
        /// Reached only through the second item of contextMenuKhac, which is shown to SupAdmin
        /// alone.
        /// </summary>
        protected virtual void HienGiaMuaGanNhat()
        {
        }
        /// <summary>
        /// The New, Open, Delete and Refresh handlers wrap their hook in try/catch, so an exception
        /// from a derived override is shown and logged instead of escaping the click event.
        /// </summary>
        private void barButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CreateNew();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void barButtonItemOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void barButtonItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Delete();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Catalogues are reloaded here too, so overrides of LoadData that skip the base
                // call still get fresh catalogues on refresh.
                Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
                LoadData();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Close alone would leave DialogResult unset, so setting it first is what makes the OK
        /// result visible to the caller.
        /// </summary>
        private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Callers that opened this form with ShowDialog see OK only when it is closed
                // through this button; Escape and Ctrl+Q close without setting it.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        /// <summary>
        /// A double-click is gated by the Edit right here, matching the F3 and Enter hotkeys.
        /// </summary>
        private void gridDSDoiTuong_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if ((this._Right & CustomSecurity.Right.Edit) > 0)
                    Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void gridDSDoiTuong_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports the whole grid as shown. Errors are discarded, and the progress window is
        /// finished on every path, including cancel.
        /// </summary>
        protected virtual void ExportToExcelForDsDoiTuong()
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.Title = "Chọn tên file excel để xuất (*.xls)...";
                sf.Filter = "Excel file|*.xls";
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    // The progress window is started only after a file name has been chosen, but
                    // FinishShowProgress below runs in every case, including after a cancelled
                    // dialog.
                    FrmProgressBar.StartShowProgress();
                    // The file name comes from the dialog's filter, which only offers the .xls
                    // type.
                    gridDSDoiTuong.ExportToXls(sf.FileName);
                }
            }
            catch
            {
            }
            FrmProgressBar.FinishShowProgress();
        }

        private void barButtonExportToExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only stores whose upper-cased name matches get the export menu, and only for
            // SupAdmin or users holding an "Admin" role as key or value; anyone else gets no
            // export and no message.
            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (User.CurUser.UserName != "SupAdmin" &&
                     User.CurUser.RoleList.ContainsKey("Admin") == false &&
                     User.CurUser.RoleList.ContainsValue("Admin") == false)
                {
                    return;
                }
                // The menu opens at the form's top-left corner and offers a whole-grid export, an
                // export of selected rows, or clearing the selection.
                contextMenuXuatExcel.Show(this, new System.Drawing.Point(0, 0));
            }
            else
            ExportToExcelForDsDoiTuong();
        }

        /// <summary>
        /// Unlike the New, Open and Delete handlers, this one and barButtonUpdate_ItemClick call
        /// their hook without a try/catch, so overrides need to handle their own errors.
        /// </summary>
        private void barButtonImportFromExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportFromExcel();
        }

        protected virtual void ImportFromExcel()
        {
        }

        private void barButtonUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateChietKhauBanLe();
        }

        /// <summary>
        /// Performs the same whole-grid export that stores without the menu get directly from the
        /// toolbar button.
        /// </summary>
        private void tồnKhoTheoHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToExcelForDsDoiTuong();
        }

        /// <summary>
        /// The selected-row export is left entirely to derived forms; the base method does nothing.
        /// </summary>
        private void chỉXuấtExcelNhữngHàngĐangHiểnThịToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToExcelNhungHangDaChon();
        }

        /// <summary>
        /// Clearing the selection is likewise left to an override of BoChonTat.
        /// </summary>
        private void bỏChọnHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BoChonTat();
        }

        /// <summary>
        /// Empty by default; forms whose grid supports selection override it to export only the
        /// selected rows.
        /// </summary>
        protected virtual void ExportToExcelNhungHangDaChon()
        {
        }

        protected virtual void BoChonTat()
        {
        }

        /// <summary>
        /// SupAdmin chooses between average cost and latest purchase price from a menu. Every other
        /// user goes straight to average cost.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (User.CurUser.UserName == "SupAdmin")
            {
                // The menu opens at x = 700 along the form's top edge, while the average-cost path
                // below runs with no prompt.
                contextMenuKhac.Show(this, new System.Drawing.Point(700, 0));
            }
            else
                HienGiaVon();
        }

        /// <summary>
        /// Average cost is shown through the same hook that non-SupAdmin users reach directly from
        /// the toolbar button.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            HienGiaVon();
        }

        /// <summary>
        /// The latest purchase price is reachable only from this menu item, so only SupAdmin can
        /// trigger it.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            HienGiaMuaGanNhat();
        }
    }
}
