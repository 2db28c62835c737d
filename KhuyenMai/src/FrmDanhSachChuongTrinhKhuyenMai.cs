/*
 * Shows promotion programmes in a read-only grid bound to the DataTable of the shared
 * DanhSachChuongTrinhKhuyenMai instance, with toolbar commands for adding, opening, deleting,
 * printing, refreshing, paging and closing. On Load the form reads the current user's rights into
 * _Right, enables buttons from those bits, counts pages from the ChuongTrinhKhuyenMai table, loads
 * the data and then sets the paging controls. The new, open, delete, print and refresh handlers
 * and the Delete key each test a bit of _Right before acting, so nothing happens through them
 * until Load has filled it. _PageNumber and _NumOfPages are shared between the Prev, Next and Go
 * handlers and UpdatePageNavigationControls, which decides what is clickable. Printing the list
 * previews the grid in landscape A4 under a header drawn by a separate handler.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using GeneralLibs;

#endregion

namespace KhuyenMai
{
    /// <summary>
    /// Summary description for FrmDanhSachChuongTrinhKhuyenMai.
    /// </summary>
    public class FrmDanhSachChuongTrinhKhuyenMai : FrmBase
    {
        protected System.Windows.Forms.ToolTip toolTipShortCut;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrev;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNext;
        private DevExpress.XtraBars.BarStaticItem barStaticItemPage;
        private DevExpress.XtraBars.BarEditItem barEditItemCurrentPage;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTotalPage;
        private DevExpress.Utils.ImageCollection imageCollectionToolbar;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDieuKienLoc;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        protected DevExpress.XtraBars.BarManager barManager1;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditKho1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKho1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditKho2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKho2;
        private DevExpress.XtraBars.BarButtonItem barbuttonInDanhSachChungTu;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        protected DevExpress.XtraGrid.GridControl gridControlDsChuongTrinhKhuyenMai;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsChuongTrinhKhuyenMai;
        protected DevExpress.XtraGrid.Columns.GridColumn colNgayBatDauTinhTongTien;
        protected DevExpress.XtraGrid.Columns.GridColumn colNgayKetThucTinhTongTien;
        protected DevExpress.XtraGrid.Columns.GridColumn colMa;
        protected DevExpress.XtraGrid.Columns.GridColumn colDienGiai;
        protected DevExpress.XtraGrid.Columns.GridColumn colNgayBatDau;
        protected DevExpress.XtraGrid.Columns.GridColumn colNgayKetThuc;
        protected DevExpress.XtraGrid.Columns.GridColumn colNgayTao;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Member data

        /// <summary>
        /// This is the page size used to count pages.
        /// </summary>
        protected int _ItemsPerPage = 5000;
        /// <summary>
        /// The current page. It starts at 1, is changed by Prev, Next and Go, and is shown in the
        /// page box by UpdatePageNavigationControls.
        /// </summary>
        protected int _PageNumber = 1;
        /// <summary>
        /// Zero until UpdateNumOfPages runs during Load. While it is zero, the Next button stays
        /// disabled because no page number is below it.
        /// </summary>
        protected int _NumOfPages = 0;
        /// <summary>
        /// This is zero until Load reads the user's rights, so every rights check fails before
        /// then.
        /// </summary>
        protected Right _Right = 0;
        protected Guid _CheckIDChanged = Guid.Empty;

        /// <summary>
        /// The shared list object. LoadData fills it and binds the grid to its DataTable, and Print
        /// and Delete map selected grid rows back to programme objects through it.
        /// </summary>
        protected DanhSachChuongTrinhKhuyenMai _DanhSachChuongTrinhKhuyenMai =
            DanhSachChuongTrinhKhuyenMai.Instance;

        /// <summary>
        /// Passed to LoadFromDB on every reload. It is protected, so a derived form can set a
        /// different type before Load runs.
        /// </summary>
        protected KieuKhuyenMai _KieuKhuyenMai = KieuKhuyenMai.ChuaXacDinh;

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor only builds the controls. Rights, page count and data are read later, in
        /// the Load handler.
        /// </summary>
        public FrmDanhSachChuongTrinhKhuyenMai()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, bar manager, image collection and printing objects
            // created in InitializeComponent, so disposing it releases them together.
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhSachChuongTrinhKhuyenMai));
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.gridControlDsChuongTrinhKhuyenMai = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsChuongTrinhKhuyenMai = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDienGiai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayBatDau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayKetThuc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayTao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayBatDauTinhTongTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayKetThucTinhTongTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditKho1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewKho1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditKho2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewKho2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrev = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNext = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemPage = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemCurrentPage = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barStaticItemTotalPage = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemGo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barbuttonInDanhSachChungTu = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItemDieuKienLoc = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItemSearch = new DevExpress.XtraBars.BarButtonItem();
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsChuongTrinhKhuyenMai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsChuongTrinhKhuyenMai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlDsChuongTrinhKhuyenMai
            // 
            this.gridControlDsChuongTrinhKhuyenMai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDsChuongTrinhKhuyenMai.Location = new System.Drawing.Point(0, 26);
            this.gridControlDsChuongTrinhKhuyenMai.MainView = this.gridViewDsChuongTrinhKhuyenMai;
            this.gridControlDsChuongTrinhKhuyenMai.Name = "gridControlDsChuongTrinhKhuyenMai";
            this.gridControlDsChuongTrinhKhuyenMai.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe,
            this.repositoryItemGridLookUpEditKho1,
            this.repositoryItemGridLookUpEditKho2});
            this.gridControlDsChuongTrinhKhuyenMai.Size = new System.Drawing.Size(830, 421);
            this.gridControlDsChuongTrinhKhuyenMai.TabIndex = 17;
            this.gridControlDsChuongTrinhKhuyenMai.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsChuongTrinhKhuyenMai});
            this.gridControlDsChuongTrinhKhuyenMai.DoubleClick += new System.EventHandler(this.gridControlDsChungTu_DoubleClick);
            // 
            // gridViewDsChuongTrinhKhuyenMai
            // 
            this.gridViewDsChuongTrinhKhuyenMai.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colDienGiai,
            this.colNgayBatDau,
            this.colNgayKetThuc,
            this.colNgayTao,
            this.colNgayBatDauTinhTongTien,
            this.colNgayKetThucTinhTongTien});
            this.gridViewDsChuongTrinhKhuyenMai.GridControl = this.gridControlDsChuongTrinhKhuyenMai;
            this.gridViewDsChuongTrinhKhuyenMai.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsChuongTrinhKhuyenMai.Name = "gridViewDsChuongTrinhKhuyenMai";
            this.gridViewDsChuongTrinhKhuyenMai.OptionsBehavior.Editable = false;
            this.gridViewDsChuongTrinhKhuyenMai.OptionsCustomization.AllowGroup = false;
            this.gridViewDsChuongTrinhKhuyenMai.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsChuongTrinhKhuyenMai.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsChuongTrinhKhuyenMai.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsChuongTrinhKhuyenMai.OptionsView.ShowGroupPanel = false;
            this.gridViewDsChuongTrinhKhuyenMai.OptionsView.ShowIndicator = false;
            // 
            // colMa
            // 
            this.colMa.Caption = "Mã";
            this.colMa.FieldName = "Ma";
            this.colMa.Name = "colMa";
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 0;
            this.colMa.Width = 100;
            // 
            // colDienGiai
            // 
            this.colDienGiai.Caption = "Diễn giải";
            this.colDienGiai.FieldName = "DienGiai";
            this.colDienGiai.Name = "colDienGiai";
            this.colDienGiai.Visible = true;
            this.colDienGiai.VisibleIndex = 1;
            this.colDienGiai.Width = 213;
            // 
            // colNgayBatDau
            // 
            this.colNgayBatDau.Caption = "Ngày bắt đầu";
            this.colNgayBatDau.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colNgayBatDau.FieldName = "NgayBatDau";
            this.colNgayBatDau.Name = "colNgayBatDau";
            this.colNgayBatDau.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayBatDau.Visible = true;
            this.colNgayBatDau.VisibleIndex = 3;
            this.colNgayBatDau.Width = 106;
            // 
            // colNgayKetThuc
            // 
            this.colNgayKetThuc.Caption = "Ngày kết thúc";
            this.colNgayKetThuc.DisplayFormat.FormatString = "dd/MM/yyyy HH";
            this.colNgayKetThuc.FieldName = "NgayKetThuc";
            this.colNgayKetThuc.Name = "colNgayKetThuc";
            this.colNgayKetThuc.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayKetThuc.Visible = true;
            this.colNgayKetThuc.VisibleIndex = 4;
            this.colNgayKetThuc.Width = 106;
            // 
            // colNgayTao
            // 
            this.colNgayTao.Caption = "Ngày tạo";
            this.colNgayTao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colNgayTao.FieldName = "NgayTao";
            this.colNgayTao.Name = "colNgayTao";
            this.colNgayTao.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayTao.Visible = true;
            this.colNgayTao.VisibleIndex = 2;
            this.colNgayTao.Width = 107;
            // 
            // colNgayBatDauTinhTongTien
            // 
            this.colNgayBatDauTinhTongTien.Caption = "Ngày bắt đầu tính t.tiền";
            this.colNgayBatDauTinhTongTien.FieldName = "NgayBatDauTinhTongTien";
            this.colNgayBatDauTinhTongTien.Name = "colNgayBatDauTinhTongTien";
            this.colNgayBatDauTinhTongTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNgayBatDauTinhTongTien.Visible = true;
            this.colNgayBatDauTinhTongTien.VisibleIndex = 5;
            this.colNgayBatDauTinhTongTien.Width = 102;
            // 
            // colNgayKetThucTinhTongTien
            // 
            this.colNgayKetThucTinhTongTien.Caption = "Ngày kết thúc tính t.tiền";
            this.colNgayKetThucTinhTongTien.FieldName = "NgayKetThucTinhTongTien";
            this.colNgayKetThucTinhTongTien.Name = "colNgayKetThucTinhTongTien";
            this.colNgayKetThucTinhTongTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNgayKetThucTinhTongTien.Visible = true;
            this.colNgayKetThucTinhTongTien.VisibleIndex = 6;
            this.colNgayKetThucTinhTongTien.Width = 92;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "ID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "ID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditKho1
            // 
            this.repositoryItemGridLookUpEditKho1.AutoHeight = false;
            this.repositoryItemGridLookUpEditKho1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditKho1.DisplayMember = "Ten";
            this.repositoryItemGridLookUpEditKho1.Name = "repositoryItemGridLookUpEditKho1";
            this.repositoryItemGridLookUpEditKho1.ValueMember = "ID";
            this.repositoryItemGridLookUpEditKho1.View = this.gridViewKho1;
            // 
            // gridViewKho1
            // 
            this.gridViewKho1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewKho1.Name = "gridViewKho1";
            this.gridViewKho1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKho1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditKho2
            // 
            this.repositoryItemGridLookUpEditKho2.AutoHeight = false;
            this.repositoryItemGridLookUpEditKho2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditKho2.DisplayMember = "Ten";
            this.repositoryItemGridLookUpEditKho2.Name = "repositoryItemGridLookUpEditKho2";
            this.repositoryItemGridLookUpEditKho2.ValidateOnEnterKey = true;
            this.repositoryItemGridLookUpEditKho2.ValueMember = "ID";
            this.repositoryItemGridLookUpEditKho2.View = this.gridViewKho2;
            // 
            // gridViewKho2
            // 
            this.gridViewKho2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewKho2.Name = "gridViewKho2";
            this.gridViewKho2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKho2.OptionsView.ShowGroupPanel = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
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
            this.barButtonItemPrint,
            this.barButtonItemSearch,
            this.barButtonItemRefresh,
            this.barButtonItemPrev,
            this.barButtonItemNext,
            this.barButtonItemGo,
            this.barButtonItemClose,
            this.barEditItemCurrentPage,
            this.barStaticItemPage,
            this.barStaticItemTotalPage,
            this.barStaticItemDieuKienLoc,
            this.barbuttonInDanhSachChungTu});
            this.barManager1.MaxItemId = 17;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(50, 164);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrev),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNext),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemCurrentPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTotalPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbuttonInDanhSachChungTu, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.Offset = 1;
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
            // barButtonItemPrint
            // 
            this.barButtonItemPrint.Caption = "In";
            this.barButtonItemPrint.Hint = "F7 hoặc F12";
            this.barButtonItemPrint.Id = 3;
            this.barButtonItemPrint.ImageIndex = 3;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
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
            // barButtonItemPrev
            // 
            this.barButtonItemPrev.Caption = "Prev";
            this.barButtonItemPrev.Hint = "Ctrl + <--";
            this.barButtonItemPrev.Id = 6;
            this.barButtonItemPrev.ImageIndex = 6;
            this.barButtonItemPrev.Name = "barButtonItemPrev";
            this.barButtonItemPrev.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemPrev.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrev_ItemClick);
            // 
            // barButtonItemNext
            // 
            this.barButtonItemNext.Caption = "Next";
            this.barButtonItemNext.Hint = "Ctrl + -->";
            this.barButtonItemNext.Id = 7;
            this.barButtonItemNext.ImageIndex = 7;
            this.barButtonItemNext.Name = "barButtonItemNext";
            this.barButtonItemNext.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNext_ItemClick);
            // 
            // barStaticItemPage
            // 
            this.barStaticItemPage.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItemPage.Caption = "Trang";
            this.barStaticItemPage.Id = 13;
            this.barStaticItemPage.Name = "barStaticItemPage";
            this.barStaticItemPage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemCurrentPage
            // 
            this.barEditItemCurrentPage.Edit = this.repositoryItemTextEdit1;
            this.barEditItemCurrentPage.Id = 11;
            this.barEditItemCurrentPage.Name = "barEditItemCurrentPage";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barStaticItemTotalPage
            // 
            this.barStaticItemTotalPage.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItemTotalPage.Caption = "/1";
            this.barStaticItemTotalPage.Id = 14;
            this.barStaticItemTotalPage.Name = "barStaticItemTotalPage";
            this.barStaticItemTotalPage.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItemGo
            // 
            this.barButtonItemGo.Caption = "Đi đến trang lựa chọn";
            this.barButtonItemGo.Id = 9;
            this.barButtonItemGo.ImageIndex = 8;
            this.barButtonItemGo.Name = "barButtonItemGo";
            this.barButtonItemGo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGo_ItemClick);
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
            // barbuttonInDanhSachChungTu
            // 
            this.barbuttonInDanhSachChungTu.Caption = "In danh sách";
            this.barbuttonInDanhSachChungTu.Id = 16;
            this.barbuttonInDanhSachChungTu.ImageIndex = 3;
            this.barbuttonInDanhSachChungTu.Name = "barbuttonInDanhSachChungTu";
            this.barbuttonInDanhSachChungTu.Tag = "In danh sách chứng từ";
            this.barbuttonInDanhSachChungTu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbuttonInDanhSachChungTu_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemDieuKienLoc)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItemDieuKienLoc
            // 
            this.barStaticItemDieuKienLoc.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItemDieuKienLoc.Caption = "Điều kiện lọc";
            this.barStaticItemDieuKienLoc.Id = 15;
            this.barStaticItemDieuKienLoc.Name = "barStaticItemDieuKienLoc";
            this.barStaticItemDieuKienLoc.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // imageCollectionToolbar
            // 
            this.imageCollectionToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionToolbar.ImageStream")));
            // 
            // barButtonItemSearch
            // 
            this.barButtonItemSearch.Caption = "&Lọc thời gian";
            this.barButtonItemSearch.Hint = "Ctrl+F";
            this.barButtonItemSearch.Id = 4;
            this.barButtonItemSearch.ImageIndex = 4;
            this.barButtonItemSearch.Name = "barButtonItemSearch";
            this.barButtonItemSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // printingSystem
            // 
            this.printingSystem.Links.AddRange(new object[] {
            this.printableComponentLink});
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.CustomPaperSize = new System.Drawing.Size(0, 0);
            this.printableComponentLink.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageStream")));
            this.printableComponentLink.PrintingSystem = this.printingSystem;
            this.printableComponentLink.VerticalContentSplitting = DevExpress.XtraPrinting.VerticalContentSplitting.Smart;
            // 
            // FrmDanhSachChuongTrinhKhuyenMai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(830, 470);
            this.Controls.Add(this.gridControlDsChuongTrinhKhuyenMai);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDanhSachChuongTrinhKhuyenMai";
            this.Text = "Danh sách chương trình khuyến mại";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDanhSachChungTu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsChuongTrinhKhuyenMai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsChuongTrinhKhuyenMai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Xử lý phím

        /// <summary>
        /// Intercepts keys before the focused control sees them, so Delete works anywhere on the
        /// form, including inside the grid's auto filter row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Delete:
                    // A right is granted when the bitwise AND with its flag is non-zero. Before
                    // Load, _Right is zero and the key does nothing.
                    if ((_Right & CustomSecurity.Right.DELETE) > 0)
                        Delete();
                    break;
            }
            // The Delete key is passed on to the base handler afterwards, so it is not consumed
            // here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Xử lý item click

        /// <summary>
        /// Opens the programme only with the Edit bit. Any exception is shown and logged here
        /// rather than passed to the caller.
        /// </summary>
        protected void lvChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.Edit) > 0)
                    Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region Navigate

        /// <summary>
        /// Lấy số trang hiện có
        /// </summary>
        /// <returns></returns>
        public static int GetNumOfPages(int itemPerPage)
        {
            // Each call opens its own connection, and the finally block closes it whether the
            // count succeeds or throws.
            var m_cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                m_cnn.Open();
                var cmd = m_cnn.CreateCommand();
                // The count covers the whole table, with no filter on the promotion type.
                cmd.CommandText = string.Format("SELECT CAST(Count(*) AS int) AS SoLuongChuongTrinhKhuyenMai " +
                                                "FROM ChuongTrinhKhuyenMai");
                var rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    int records = (int)rd["SoLuongChuongTrinhKhuyenMai"];
                    // Pages round up, and an empty table still counts as one page. For example,
                    // 12001 records at 5000 per page give 2 full pages plus a remainder, so 3
                    // pages. An itemPerPage of 0 raises a divide-by-zero error, which is rethrown
                    // as a plain Exception. The method returns 0 only if the count query yields no
                    // row.
                    int pages = records / itemPerPage;
                    if (records % itemPerPage > 0) pages++;
                    if (pages == 0) pages = 1;
                    return pages;
                }
                return 0;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                // A database error becomes a CustomException carrying a message prepared by
                // GetSqlExceptionMessage. An exception thrown inside a catch clause is not caught
                // by the sibling catch below, so it reaches the caller unchanged.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                // Only exceptions raised in the try body arrive here. A CustomException keeps its
                // type, and anything else is reduced to a plain Exception with the same message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                m_cnn.Close();
            }
        }

        /// <summary>
        /// Recounts pages and writes the total into the caption. For example, a count of 3 shows
        /// "/3" next to the page box.
        /// </summary>
        protected virtual void UpdateNumOfPages()
        {
            _NumOfPages = GetNumOfPages(_ItemsPerPage);
            barStaticItemTotalPage.Caption = string.Format("/{0}", _NumOfPages);
        }

        /// <summary>
        /// Writes _PageNumber into the page box as a boxed int. A value set this way reads back as
        /// an int, which is what the Go handler's cast expects.
        /// </summary>
        protected virtual void UpdatePageNavigationControls()
        {
            // Next is enabled only below the last page and Prev only above page 1.
            barEditItemCurrentPage.EditValue = _PageNumber;
            // Example: on page 1 of 3, Next is on and Prev is off. On page 3 of 3, Next is off and
            // Prev is on. With one page, both are off.
            barButtonItemNext.Enabled = _PageNumber < _NumOfPages;
            barButtonItemPrev.Enabled = _PageNumber > 1;
        }

        #endregion

        /// <summary>
        /// In the designer, Load returns at once so that no rights or database calls run there.
        /// </summary>
        protected void FrmDanhSachChungTu_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                // Rights are looked up by the form's Name, so a derived form with a different Name
                // gets its own rights.
                _Right = User.CurUser.GetRight(Name);

                barButtonItemNew.Enabled = (_Right & CustomSecurity.Right.ADD) > 0;
                // The Open button is enabled by the ADD bit, but its click handler tests the Edit
                // bit, so opening needs both.
                barButtonItemOpen.Enabled = (_Right & CustomSecurity.Right.ADD) > 0;
                barButtonItemDelete.Enabled = (_Right & CustomSecurity.Right.DELETE) > 0;
                barButtonItemPrint.Enabled = (_Right & CustomSecurity.Right.PRINT) > 0;
                // Refresh, Search, Next and Prev are all enabled by the PRINT bit. For Next and
                // Prev, UpdatePageNavigationControls then replaces this setting with the page
                // comparison.
                barButtonItemRefresh.Enabled = (_Right & CustomSecurity.Right.PRINT) > 0;
                barButtonItemSearch.Enabled = (_Right & CustomSecurity.Right.PRINT) > 0;
                barButtonItemNext.Enabled = (_Right & CustomSecurity.Right.PRINT) > 0;
                barButtonItemPrev.Enabled = (_Right & CustomSecurity.Right.PRINT) > 0;

                // The page count must be known before UpdatePageNavigationControls runs, because
                // the Next button is enabled by comparing the current page with _NumOfPages.
                UpdateNumOfPages();
                // LoadData rethrows its errors, and the catch below shows them. When loading
                // fails, the navigation update and the filter setup that follow are skipped.
                LoadData();
                UpdatePageNavigationControls();
                // The auto filter row matches typed text anywhere within the formatted cell text,
                // not against the raw value.
                foreach (GridColumn col in gridViewDsChuongTrinhKhuyenMai.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                    col.FilterMode = ColumnFilterMode.DisplayText;
                }
                // Run again after the filter modes are set, following the formatting already
                // applied inside LoadData.
                FormatNumberInGridView(gridViewDsChuongTrinhKhuyenMai);
                Right rightKhuyenMai = User.CurUser.GetRight(Name);
            }
            catch (Exception ex)
            {
                // Database errors rethrown by GetNumOfPages or LoadData end up here. They are
                // shown and logged, and the form stays open with whatever had loaded.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected virtual void Print()
        {
            try
            {
                var chungTuObjs = new ArrayList();
                // GetSelectedRows returns grid row handles, and each handle is used directly as an
                // index into the shared list.
                foreach (int i in gridViewDsChuongTrinhKhuyenMai.GetSelectedRows())
                {
                    chungTuObjs.Add(_DanhSachChuongTrinhKhuyenMai[i]);
                }
                foreach (ChuongTrinhKhuyenMai chungTu in chungTuObjs)
                {
                }
            }
            catch (CustomException ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region PrintDanhSach Chung Tu

        private void PrintDanhSach()
        {
            try
            {
                // The grid control itself is the printed component, so the preview shows the
                // grid's columns and rows as they are currently displayed.
                printableComponentLink.Component = gridControlDsChuongTrinhKhuyenMai;
                printableComponentLink.PaperKind = PaperKind.A4;
                printableComponentLink.Landscape = true;
                // The handler is removed before it is added, so printing the list again does not
                // attach it twice and draw the header twice.
                printableComponentLink.CreateReportHeaderArea -= printableComponentLink_CreateReportHeaderArea;
                printableComponentLink.CreateReportHeaderArea += printableComponentLink_CreateReportHeaderArea;
                // CreateDocument builds the pages and raises CreateReportHeaderArea while doing
                // so, so it must run before ShowPreview.
                printableComponentLink.CreateDocument();
                printableComponentLink.ShowPreview();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Draws three text rows at the top of the report: the company name, the address and phone
        /// line, and the centred title.
        /// </summary>
        private void printableComponentLink_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            try
            {
                // The header rows are stacked top to bottom: the company name takes 20 units, the
                // address line 30 and the title 30, so content after the title starts at 80.
                int currentPoint = 0;
                // The company name, address and phone number are taken from Config when the report
                // is built, so changes there appear the next time the list is printed.
                string tenDoanhNghiepArea = Config.TenDoanhNghiep;
                // Each header row resets its own alignment and font, because the graph keeps the
                // last values set.
                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                // Every row spans the full printable width, so alignment alone decides where the
                // text sits.
                RectangleF rec5 = new RectangleF(0, currentPoint, e.Graph.ClientPageSize.Width, 20);
                currentPoint += 20;
                e.Graph.DrawString(tenDoanhNghiepArea, Color.Black, rec5,
                    DevExpress.XtraPrinting.BorderSide.None);
                string diaChiNV =
                    string.Format("Địa chỉ: {0}. ĐT: {1}", Config.DiaChi, Config.DienThoai);
                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                RectangleF rec6 = new RectangleF(0, currentPoint, e.Graph.ClientPageSize.Width, 30);
                currentPoint += 30;
                e.Graph.DrawString(diaChiNV, Color.Black, rec6,
                    DevExpress.XtraPrinting.BorderSide.None);
                // The title is the only centred, bold row. The StringFormat and Font set just
                // after it return the graph to the body style.
                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                e.Graph.Font = new Font("Tahoma", 14, FontStyle.Bold);
                RectangleF rec1 = new RectangleF(0, currentPoint, e.Graph.ClientPageSize.Width, 30);
                currentPoint += 30;
                e.Graph.DrawString(String.Format("Danh sách chương trình khuyến mại"),
                    Color.Black, rec1, DevExpress.XtraPrinting.BorderSide.None);
                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                RectangleF rec3 = new RectangleF(0, currentPoint, e.Graph.ClientPageSize.Width, 20);
                currentPoint += 20;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion
        #region LoadData, ClearData

        /// <summary>
        /// Hiển thị danh sách chứng từ
        /// </summary>
        public virtual void LoadData()
        {
            try
            {
                // Every reload fetches again from the database for _KieuKhuyenMai and rebinds the
                // grid to the list's DataTable.
                _DanhSachChuongTrinhKhuyenMai.LoadFromDB(_KieuKhuyenMai);
                gridControlDsChuongTrinhKhuyenMai.DataSource = _DanhSachChuongTrinhKhuyenMai.DataTable;
                // Sorts newest first by creation date each time the data is reloaded.
                gridViewDsChuongTrinhKhuyenMai.Columns["NgayTao"].SortOrder = ColumnSortOrder.Descending;
                // Applied after binding, because the columns only get their final types once the
                // DataTable is attached.
                FormatNumberInGridView(gridViewDsChuongTrinhKhuyenMai);
                // This overrides the designer's format strings for every column whose type is
                // DateTime.
                foreach (GridColumn col in gridViewDsChuongTrinhKhuyenMai.Columns)
                {
                    // The test compares the type name. A nullable date column reports its type
                    // name as Nullable`1, so it keeps the designer's format.
                    if (col.ColumnType.Name == "DateTime")
                    {
                        col.DisplayFormat.FormatType = FormatType.DateTime;
                        col.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm";
                    }
                }
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown so its message reaches the user. Any other
                // exception is replaced by a plain Exception carrying only its message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        #endregion
        /// <summary>
        /// Only refreshes the page count and its caption. The New button reaches this method only
        /// when the user has the ADD bit.
        /// </summary>
        public virtual void CreateNew()
        {
            UpdateNumOfPages();
        }

        protected virtual bool AllowEdit(Guid chuongTrinhKhuyenMaiID)
        {
            // GetByID is called outside the try block, so its exceptions reach the caller. An
            // unknown ID gives null and is treated as editable. Any error while comparing the end
            // date counts as not editable.
            var ctkm = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(chuongTrinhKhuyenMaiID);
            try
            {
                // The comparison uses the local clock. An end date of yesterday returns false, and
                // an end date of tomorrow returns true.
                if (ctkm != null && ctkm.NgayKetThuc < DateTime.Now)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected virtual void Edit()
        {
        }

        /// <summary>
        /// Xử lý khi có yêu cầu xóa chứng từ
        /// - Hỏi người sử dụng có thật sự muốn xóa hay không
        /// - Yêu cầu đối tượng có quyền xóa chứng từ này xóa.
        /// </summary>
        public virtual void Delete()
        {
            try
            {
                // The selected rows are first mapped to programme objects through GetByDataRow,
                // and the confirmations and deletions then work on that list.
                ArrayList dt = new ArrayList();
                foreach (int j in gridViewDsChuongTrinhKhuyenMai.GetSelectedRows())
                {
                    dt.Add(_DanhSachChuongTrinhKhuyenMai.GetByDataRow(gridViewDsChuongTrinhKhuyenMai.GetDataRow(j)));
                }

                // An expired programme throws out of the loop, so programmes earlier in the
                // selection that were confirmed are already deleted and the later ones are never
                // asked about. A null entry ends the loop quietly in the same way.
                foreach (ChuongTrinhKhuyenMai chungTu in dt)
                {
                    if (chungTu == null)
                        return;
                    // A programme whose end date has passed cannot be deleted, and raises the
                    // CustomException below instead.
                    if (AllowEdit(chungTu.ID))
                    {
                        // Each programme is confirmed on its own, showing its code. Answering No
                        // skips that programme and moves on to the next one.
                        if (MessageBox.Show(@"Bạn có chắc chắn xóa chứng từ " + chungTu.Ma, @"Xác nhận", MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                        {
                            // Grid repaints are suspended while the programme and its related
                            // records are deleted.
                            gridViewDsChuongTrinhKhuyenMai.BeginUpdate();

                            // The stored promotion type is cast to KieuKhuyenMai, so
                            // DeleteAllRelatedFromDB knows which kind of related records to remove
                            // along with the programme.
                            DanhMucChuongTrinhKhuyenMai.Instance.DeleteAllRelatedFromDB(chungTu.ID, (KieuKhuyenMai)chungTu.KieuKhuyenMai);
                            gridViewDsChuongTrinhKhuyenMai.EndUpdate();
                        }
                    }
                    else
                    {
                        throw new CustomException("Chương trình khuyến mại đã hết hạn. Bạn chỉ có thể được xem tham khảo mà không thể sửa xóa.");
                    }
                }
            }
            catch (CustomException ex)
            {
                // Both branches show a warning with only the message, so errors from deletion are
                // not logged here.
                FrmWarning.Show("Cảnh báo", ex.Message);
            }
            catch (Exception ex)
            {
                FrmWarning.Show("Cảnh báo", ex.Message);
            }
        }
        #region Các button click event

        /// <summary>
        /// Adding requires the ADD bit, the same bit Load uses to enable this button.
        /// </summary>
        private void barButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.ADD) > 0)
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
                if ((_Right & CustomSecurity.Right.Edit) > 0)
                    Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// This button tests the Edit bit, while Load enables it by the DELETE bit and the Delete
        /// key tests DELETE. A click deletes only when both bits are set.
        /// </summary>
        private void barButtonItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.Edit) > 0)
                    Delete();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Printing the selected rows requires the PRINT bit, the same bit that enables
                // this button in Load.
                if ((_Right & CustomSecurity.Right.PRINT) > 0)
                    Print();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Refresh reloads the rows and updates the navigation buttons but does not recount pages.
        /// _NumOfPages keeps the value from Load or from the last CreateNew.
        /// </summary>
        private void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.PRINT) > 0)
                {
                    LoadData();
                    UpdatePageNavigationControls();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemPrev_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Neither Prev nor Next checks bounds here. Going past the first or last page is
                // prevented only by UpdatePageNavigationControls disabling the buttons.
                _PageNumber--;
                // Example: on page 2 of 3, Prev moves to page 1, reloads, and then the button
                // disables itself.
                LoadData();
                UpdatePageNavigationControls();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Example: on page 2 of 3, Next moves to page 3, reloads, and then the button
                // disables itself.
                _PageNumber++;
                LoadData();
                UpdatePageNavigationControls();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemGo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                try
                {
                    // The cast works only when EditValue holds a boxed int. Otherwise the error is
                    // swallowed and the previous page number is kept and reloaded.
                    _PageNumber = (int)barEditItemCurrentPage.EditValue;
                }
                catch { }
                // Only the lower bound is checked. Entering 0 shows the message but leaves
                // _PageNumber at 0. Entering 9 with 3 pages reloads, disables Next and leaves Prev
                // enabled.
                if (_PageNumber > 0)
                {
                    LoadData();
                    UpdatePageNavigationControls();
                }
                else MessageBox.Show("Vị trí trang phải lớn hơn 0");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Closes the form without asking, because nothing on this form holds unsaved edits.
        /// </summary>
        private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // DialogResult is set before closing so a caller that opened the form as a dialog
                // receives OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        private void gridControlDsChungTu_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing when no row is selected, or without the right the Open button checks.
            if (gridViewDsChuongTrinhKhuyenMai.GetSelectedRows().Length > 0 && (_Right & CustomSecurity.Right.Edit) > 0) Edit();
        }

        /// <summary>
        /// Shows the landscape preview of the whole list that PrintDanhSach builds. Any errors are
        /// handled inside that method.
        /// </summary>
        private void barbuttonInDanhSachChungTu_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintDanhSach();
        }
    }
}
