/*
 * Shows one page of vouchers (chứng từ) for the current search condition in a DevExpress grid, and
 * binds lookup editors so that ID columns show names. Columns are then shown, captioned, sized,
 * ordered and totalled from per-voucher-type configuration. On Load it sets a default period from
 * the latest closing point, reads the user's rights by form Name and runs the first LoadData. Only
 * after that does it attach DataTable handlers that save check-box edits back to the database.
 * Toolbar buttons, shortcut keys and the display menu all lead to the virtual LoadData, Edit,
 * CreateNew, Delete, Print and PrintDanhSach. These share _DieuKienTimKiem as the filter and
 * _PageNumber as the page. The base Edit only looks for an editor that is already open; derived
 * forms override CreateNew, Edit and CopyChungTu to do the opening and copying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using GeneralLibs;
using CustomControls;
using DevExpress.XtraPrintingLinks;
using Vouchers;
using Lists;
using CustomSecurity;


namespace BasicForms
{
	/// <summary>
	/// Summary description for FrmDanhSachChungTu.
	/// </summary>
	public class FrmDanhSachChungTu : FrmBase
	{
		/// <summary>
		/// Created with the components container, so Dispose releases it with the other
		/// container-owned parts.
		/// </summary>
		protected System.Windows.Forms.ToolTip toolTipShortCut;

        /// <summary>
        /// The top "Tools" toolbar that holds every button link, in the order listed in
        /// InitializeComponent.
        /// </summary>
        private DevExpress.XtraBars.Bar bar1;
        /// <summary>
        /// The status bar. Its only link is barStaticItemDieuKienLocChungTu, stretched across the
        /// whole row.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// The four dock controls are where barManager1 places its bars. The grid uses Fill docking
        /// and takes the space left between them.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Reloads the current page. Its handler refuses while any voucher editor form is open.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        /// <summary>
        /// Registered with barManager1 only. No grid column in this class uses it as an editor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Unlike the Escape key, this button sets DialogResult to OK before closing.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        /// <summary>
        /// Toolbar images come from the form resources. Each button's ImageIndex points into this
        /// collection, so reordering the images changes the icons.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollectionToolbar;
        /// <summary>
        /// Shows the text of _DieuKienTimKiem. It is refreshed after the first load and after every
        /// search.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItemDieuKienLocChungTu;
        /// <summary>
        /// Partner lookup for DoiTuongNghiepVu1ID and, for most voucher types, DoiTuongNghiepVu2ID.
        /// It displays Ten and stores ID.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        /// <summary>
        /// Dropdown grid of the partner lookup.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        /// <summary>
        /// Currency lookup for TienTeID. It displays Ten and stores ID.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        /// <summary>
        /// Dropdown grid of the currency lookup.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Protected so that derived list forms can reach the toolbar. It holds both bars, the item
        /// set and the status bar.
        /// </summary>
        protected DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// Enabled in Load only when the user holds the ADD right.
        /// </summary>
        protected DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        /// <summary>
        /// Also enabled only by the ADD right, matching the Open, Return and F3 paths, which all
        /// test ADD before Edit.
        /// </summary>
        protected DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        /// <summary>
        /// Enabled in Load by the DELETE right, although its click handler tests ADD before calling
        /// Delete.
        /// </summary>
        protected DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        /// <summary>
        /// Prints the selected vouchers one by one through Print. It is enabled by the View right.
        /// </summary>
        protected DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        /// <summary>
        /// Opens the search dialog. It is enabled by the View right.
        /// </summary>
        protected DevExpress.XtraBars.BarButtonItem barButtonItemSearch;
        /// <summary>
        /// Lookup for Kho1ID, bound in LoadData to the warehouse list.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditKho1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKho1;
        /// <summary>
        /// Lookup for Kho2ID, bound to the same warehouse view as Kho1.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditKho2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKho2;
        /// <summary>
        /// Prints the whole grid through PrintDanhSach. Its click handler calls PrintDanhSach
        /// directly with no rights test, whereas Ctrl+P tests View.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barbuttonInDanhSachChungTu;
        /// <summary>
        /// Owns printableComponentLink. The link's Component is set to the grid only when
        /// PrintDanhSach runs.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        /// <summary>
        /// Prints the grid with a custom header drawn by
        /// printableComponentLink_CreateReportHeaderArea.
        /// </summary>
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        /// <summary>
        /// Public, so code outside this class can read or bind the voucher grid.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlDsChungTu;
        /// <summary>
        /// Main view of the grid. Its selected rows decide which vouchers Print, Edit, Delete and
        /// the check-box saves act on.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewDsChungTu;
        /// <summary>
        /// User lookup for UserID. It displays FullName rather than Ten.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditUser;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUser;
        /// <summary>
        /// Payment-method lookup. LoadData gives it a purchase or a sales list depending on the
        /// voucher type.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditPhuongThucThanhToan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPhuongThucThanhToan;
        /// <summary>
        /// Second partner lookup, used for DoiTuongNghiepVu2ID only on the PhieuBuTruCongNo list.
        /// It is bound to the same partner view as the first one.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditMaDoiTuongNghiepVu1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Payment-voucher lookup for ChungTuThanhToanID. It displays So and stores ChungTuID, not
        /// ID.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditSoChungTuThanhToan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        /// <summary>
        /// Opens contextMenuStripHienThi at the mouse. It refuses while a voucher editor form is
        /// open.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemHienThi;
        /// <summary>
        /// Offers three period choices: from the latest closing point, the current year, or
        /// everything.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHienThi;
        /// <summary>
        /// Resets the period with the same rules Load uses.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem;
        /// <summary>
        /// Resets the period to the current calendar year.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem hiểnThịChứngTừToolStripMenuItem;
        /// <summary>
        /// Clears both dates of the period.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem hiểnThịToànBiijToolStripMenuItem;
        /// <summary>
        /// The hidden best-fit button that sizes all grid columns to their content.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// Tax-rate lookup for ThueSuat1ID. It displays Ma.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditThueSuat;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        /// <summary>
        /// Account lookup. It displays SoHieu and stores ID.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditTaiKhoan1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        /// <summary>
        /// Account lookup bound to the same account table as the other three.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditTaiKhoan2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        /// <summary>
        /// Account lookup bound to the same account table as the other three.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditTaiKhoan3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        /// <summary>
        /// Account lookup bound to the same account table as the other three.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditTaiKhoan4;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        /// <summary>
        /// Public and hidden by default. A derived form that shows it gets its clicks routed to
        /// CopyChungTu.
        /// </summary>
        public DevExpress.XtraBars.BarButtonItem barSaoChepPhieu;
        
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(  bool disposing )
		{
			// Container-owned parts are released only on an explicit Dispose. These are the
			// tooltip, bar manager, toolbar images, printing system, print link and display menu.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base form is disposed in both cases, including finalizer calls where disposing
			// is false.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhSachChungTu));
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.gridControlDsChungTu = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsChungTu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditKho1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewKho1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditKho2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewKho2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditUser = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewUser = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditPhuongThucThanhToan = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewPhuongThucThanhToan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditSoChungTuThanhToan = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditThueSuat = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditTaiKhoan1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditTaiKhoan2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditTaiKhoan3 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditTaiKhoan4 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barbuttonInDanhSachChungTu = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHienThi = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barSaoChepPhieu = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItemDieuKienLocChungTu = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.contextMenuStripHienThi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiểnThịChứngTừToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiểnThịToànBiijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditPhuongThucThanhToan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPhuongThucThanhToan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditSoChungTuThanhToan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditThueSuat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            this.contextMenuStripHienThi.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlDsChungTu
            // 
            this.gridControlDsChungTu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDsChungTu.Location = new System.Drawing.Point(0, 31);
            this.gridControlDsChungTu.MainView = this.gridViewDsChungTu;
            this.gridControlDsChungTu.Name = "gridControlDsChungTu";
            this.gridControlDsChungTu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe,
            this.repositoryItemGridLookUpEditKho1,
            this.repositoryItemGridLookUpEditKho2,
            this.repositoryItemGridLookUpEditUser,
            this.repositoryItemGridLookUpEditPhuongThucThanhToan,
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1,
            this.repositoryItemGridLookUpEditSoChungTuThanhToan,
            this.repositoryItemGridLookUpEditThueSuat,
            this.repositoryItemGridLookUpEditTaiKhoan1,
            this.repositoryItemGridLookUpEditTaiKhoan2,
            this.repositoryItemGridLookUpEditTaiKhoan3,
            this.repositoryItemGridLookUpEditTaiKhoan4});
            this.gridControlDsChungTu.Size = new System.Drawing.Size(899, 412);
            this.gridControlDsChungTu.TabIndex = 17;
            this.gridControlDsChungTu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsChungTu});
            this.gridControlDsChungTu.DoubleClick += new System.EventHandler(this.gridControlDsChungTu_DoubleClick);
            // 
            // gridViewDsChungTu
            // 
            this.gridViewDsChungTu.GridControl = this.gridControlDsChungTu;
            this.gridViewDsChungTu.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsChungTu.Name = "gridViewDsChungTu";
            this.gridViewDsChungTu.OptionsCustomization.AllowGroup = false;
            this.gridViewDsChungTu.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsChungTu.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsChungTu.OptionsView.ShowGroupPanel = false;
            this.gridViewDsChungTu.OptionsView.ShowIndicator = false;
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
            // repositoryItemGridLookUpEditUser
            // 
            this.repositoryItemGridLookUpEditUser.AutoHeight = false;
            this.repositoryItemGridLookUpEditUser.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditUser.DisplayMember = "FullName";
            this.repositoryItemGridLookUpEditUser.Name = "repositoryItemGridLookUpEditUser";
            this.repositoryItemGridLookUpEditUser.ValidateOnEnterKey = true;
            this.repositoryItemGridLookUpEditUser.ValueMember = "ID";
            this.repositoryItemGridLookUpEditUser.View = this.gridViewUser;
            // 
            // gridViewUser
            // 
            this.gridViewUser.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewUser.Name = "gridViewUser";
            this.gridViewUser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewUser.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditPhuongThucThanhToan
            // 
            this.repositoryItemGridLookUpEditPhuongThucThanhToan.AutoHeight = false;
            this.repositoryItemGridLookUpEditPhuongThucThanhToan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditPhuongThucThanhToan.DisplayMember = "Ten";
            this.repositoryItemGridLookUpEditPhuongThucThanhToan.Name = "repositoryItemGridLookUpEditPhuongThucThanhToan";
            this.repositoryItemGridLookUpEditPhuongThucThanhToan.ValidateOnEnterKey = true;
            this.repositoryItemGridLookUpEditPhuongThucThanhToan.ValueMember = "ID";
            this.repositoryItemGridLookUpEditPhuongThucThanhToan.View = this.gridViewPhuongThucThanhToan;
            // 
            // gridViewPhuongThucThanhToan
            // 
            this.gridViewPhuongThucThanhToan.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewPhuongThucThanhToan.Name = "gridViewPhuongThucThanhToan";
            this.gridViewPhuongThucThanhToan.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPhuongThucThanhToan.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditMaDoiTuongNghiepVu1
            // 
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1.AutoHeight = false;
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1.DisplayMember = "Ten";
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1.Name = "repositoryItemGridLookUpEditMaDoiTuongNghiepVu1";
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1.ValueMember = "ID";
            this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1.View = this.gridView2;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditSoChungTuThanhToan
            // 
            this.repositoryItemGridLookUpEditSoChungTuThanhToan.AutoHeight = false;
            this.repositoryItemGridLookUpEditSoChungTuThanhToan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditSoChungTuThanhToan.DisplayMember = "So";
            this.repositoryItemGridLookUpEditSoChungTuThanhToan.Name = "repositoryItemGridLookUpEditSoChungTuThanhToan";
            this.repositoryItemGridLookUpEditSoChungTuThanhToan.ValueMember = "ChungTuID";
            this.repositoryItemGridLookUpEditSoChungTuThanhToan.View = this.gridView3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditThueSuat
            // 
            this.repositoryItemGridLookUpEditThueSuat.AutoHeight = false;
            this.repositoryItemGridLookUpEditThueSuat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditThueSuat.DisplayMember = "Ma";
            this.repositoryItemGridLookUpEditThueSuat.Name = "repositoryItemGridLookUpEditThueSuat";
            this.repositoryItemGridLookUpEditThueSuat.ValueMember = "ID";
            this.repositoryItemGridLookUpEditThueSuat.View = this.gridView4;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditTaiKhoan1
            // 
            this.repositoryItemGridLookUpEditTaiKhoan1.AutoHeight = false;
            this.repositoryItemGridLookUpEditTaiKhoan1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditTaiKhoan1.DisplayMember = "SoHieu";
            this.repositoryItemGridLookUpEditTaiKhoan1.Name = "repositoryItemGridLookUpEditTaiKhoan1";
            this.repositoryItemGridLookUpEditTaiKhoan1.ValueMember = "ID";
            this.repositoryItemGridLookUpEditTaiKhoan1.View = this.gridView5;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditTaiKhoan2
            // 
            this.repositoryItemGridLookUpEditTaiKhoan2.AutoHeight = false;
            this.repositoryItemGridLookUpEditTaiKhoan2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditTaiKhoan2.DisplayMember = "SoHieu";
            this.repositoryItemGridLookUpEditTaiKhoan2.Name = "repositoryItemGridLookUpEditTaiKhoan2";
            this.repositoryItemGridLookUpEditTaiKhoan2.ValueMember = "ID";
            this.repositoryItemGridLookUpEditTaiKhoan2.View = this.gridView6;
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditTaiKhoan3
            // 
            this.repositoryItemGridLookUpEditTaiKhoan3.AutoHeight = false;
            this.repositoryItemGridLookUpEditTaiKhoan3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditTaiKhoan3.DisplayMember = "SoHieu";
            this.repositoryItemGridLookUpEditTaiKhoan3.Name = "repositoryItemGridLookUpEditTaiKhoan3";
            this.repositoryItemGridLookUpEditTaiKhoan3.ValueMember = "ID";
            this.repositoryItemGridLookUpEditTaiKhoan3.View = this.gridView7;
            // 
            // gridView7
            // 
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditTaiKhoan4
            // 
            this.repositoryItemGridLookUpEditTaiKhoan4.AutoHeight = false;
            this.repositoryItemGridLookUpEditTaiKhoan4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditTaiKhoan4.DisplayMember = "SoHieu";
            this.repositoryItemGridLookUpEditTaiKhoan4.Name = "repositoryItemGridLookUpEditTaiKhoan4";
            this.repositoryItemGridLookUpEditTaiKhoan4.ValueMember = "ID";
            this.repositoryItemGridLookUpEditTaiKhoan4.View = this.repositoryItemGridLookUpEdit2View;
            // 
            // repositoryItemGridLookUpEdit2View
            // 
            this.repositoryItemGridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
            this.repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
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
            this.barButtonItemClose,
            this.barStaticItemDieuKienLocChungTu,
            this.barbuttonInDanhSachChungTu,
            this.barButtonItemHienThi,
            this.barButtonItem1,
            this.barSaoChepPhieu});
            this.barManager1.MaxItemId = 20;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbuttonInDanhSachChungTu, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemHienThi, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSaoChepPhieu, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true)});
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
            // barButtonItemSearch
            // 
            this.barButtonItemSearch.Caption = "&Lọc thời gian";
            this.barButtonItemSearch.Hint = "Ctrl+F";
            this.barButtonItemSearch.Id = 4;
            this.barButtonItemSearch.ImageIndex = 4;
            this.barButtonItemSearch.Name = "barButtonItemSearch";
            this.barButtonItemSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSearch_ItemClick);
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
            // barbuttonInDanhSachChungTu
            // 
            this.barbuttonInDanhSachChungTu.Caption = "In danh sách";
            this.barbuttonInDanhSachChungTu.Id = 16;
            this.barbuttonInDanhSachChungTu.ImageIndex = 3;
            this.barbuttonInDanhSachChungTu.Name = "barbuttonInDanhSachChungTu";
            this.barbuttonInDanhSachChungTu.Tag = "In danh sách chứng từ";
            this.barbuttonInDanhSachChungTu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbuttonInDanhSachChungTu_ItemClick);
            // 
            // barButtonItemHienThi
            // 
            this.barButtonItemHienThi.Caption = "Lựa chọn hiển thị";
            this.barButtonItemHienThi.Id = 17;
            this.barButtonItemHienThi.ImageIndex = 11;
            this.barButtonItemHienThi.Name = "barButtonItemHienThi";
            this.barButtonItemHienThi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHienThi_ItemClick);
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
            // barSaoChepPhieu
            // 
            this.barSaoChepPhieu.Caption = "Sao chép phiếu";
            this.barSaoChepPhieu.Id = 19;
            this.barSaoChepPhieu.ImageIndex = 25;
            this.barSaoChepPhieu.Name = "barSaoChepPhieu";
            this.barSaoChepPhieu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barSaoChepPhieu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barSaoChepPhieu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSaoChepPhieu_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barBestFit";
            this.barButtonItem1.Id = 18;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemDieuKienLocChungTu)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItemDieuKienLocChungTu
            // 
            this.barStaticItemDieuKienLocChungTu.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.barStaticItemDieuKienLocChungTu.Caption = "Điều kiện lọc chứng từ";
            this.barStaticItemDieuKienLocChungTu.Id = 15;
            this.barStaticItemDieuKienLocChungTu.Name = "barStaticItemDieuKienLocChungTu";
            this.barStaticItemDieuKienLocChungTu.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(899, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 443);
            this.barDockControlBottom.Size = new System.Drawing.Size(899, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 412);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(899, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 412);
            // 
            // imageCollectionToolbar
            // 
            this.imageCollectionToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionToolbar.ImageStream")));
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // printingSystem
            // 
            this.printingSystem.Links.AddRange(new object[] {
            this.printableComponentLink});
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            this.printableComponentLink.PrintingSystem = this.printingSystem;
            this.printableComponentLink.PrintingSystemBase = this.printingSystem;
            // 
            // contextMenuStripHienThi
            // 
            this.contextMenuStripHienThi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem,
            this.hiểnThịChứngTừToolStripMenuItem,
            this.hiểnThịToànBiijToolStripMenuItem});
            this.contextMenuStripHienThi.Name = "contextMenuStripHienThi";
            this.contextMenuStripHienThi.Size = new System.Drawing.Size(292, 70);
            // 
            // hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem
            // 
            this.hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem.Name = "hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem";
            this.hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem.Text = "Hiển thị theo thời điểm khóa sổ gần nhất";
            this.hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem.Click += new System.EventHandler(this.hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem_Click);
            // 
            // hiểnThịChứngTừToolStripMenuItem
            // 
            this.hiểnThịChứngTừToolStripMenuItem.Name = "hiểnThịChứngTừToolStripMenuItem";
            this.hiểnThịChứngTừToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.hiểnThịChứngTừToolStripMenuItem.Text = "Hiển thị theo năm";
            this.hiểnThịChứngTừToolStripMenuItem.Click += new System.EventHandler(this.hiểnThịChứngTừToolStripMenuItem_Click);
            // 
            // hiểnThịToànBiijToolStripMenuItem
            // 
            this.hiểnThịToànBiijToolStripMenuItem.Name = "hiểnThịToànBiijToolStripMenuItem";
            this.hiểnThịToànBiijToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.hiểnThịToànBiijToolStripMenuItem.Text = "Hiển thị toàn bộ";
            this.hiểnThịToànBiijToolStripMenuItem.Click += new System.EventHandler(this.hiểnThịToànBiijToolStripMenuItem_Click);
            // 
            // FrmDanhSachChungTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(899, 470);
            this.Controls.Add(this.gridControlDsChungTu);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDanhSachChungTu";
            this.Text = "Danh sách chứng từ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDanhSachChungTu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditPhuongThucThanhToan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPhuongThucThanhToan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditMaDoiTuongNghiepVu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditSoChungTuThanhToan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditThueSuat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditTaiKhoan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            this.contextMenuStripHienThi.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// InitializeComponent fills this container, and Dispose releases everything in it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The shared search condition. Load, the display menu and the search dialog change it.
		/// LoadData, the print header and the status caption read it.
		/// </summary>
		protected DieuKienTimKiemChungTu _DieuKienTimKiem = new DieuKienTimKiemChungTu();

        /// <summary>
        /// This is the page size passed to the SQL builder and the page count.
        /// </summary>
        protected int _ItemsPerPage = 5000;

        /// <summary>
        /// The 1-based page passed to the SQL builder. Prev and Next move it by one and reload, and
        /// Search sets it back to 1.
        /// </summary>
        protected int _PageNumber = 1;

        /// <summary>
        /// Set by UpdateNumOfPages. The base class never reads it, so only derived navigation code
        /// makes use of it.
        /// </summary>
        protected int _NumOfPages = 0;


        /// <summary>
        /// Rights are held as flags, and each action tests its bit with a bitwise AND.
        /// </summary>
        protected Right _Right = 0;

        /// <summary>
        /// Holds the loaded page. Its DataTable is the grid's data source, and GetByDataRow turns a
        /// grid row back into a voucher object.
        /// </summary>
        protected DanhSachChungTu _DanhSachChungTu = new DanhSachChungTu();

        protected Guid _CheckIDChanged = Guid.Empty;

        /// <summary>
        /// This flag is set by Edit for derived forms to read after calling it.
        /// </summary>
        protected bool _ChungTuOpend = false;

        /// <summary>
		/// Constructor
		/// </summary>
		public FrmDanhSachChungTu()
		{
			// Only builds the controls. Data is loaded later in the Load handler, where the
			// DesignMode check can skip it.
			InitializeComponent();
			
		}


        #region events

        /// <summary>
        /// Maps shortcut keys to the same actions as the toolbar, with each action gated by a right
        /// bit from _Right. Any exception an action throws is shown and logged here instead of
        /// reaching the message loop.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Ctrl+N and Ctrl+Q return true to stop further handling. Every other handled key
                // still falls through to base.ProcessCmdKey at the end, as does the path after an
                // exception.
                switch (keyData)
                {
                    // Closes without setting DialogResult, unlike the Close button.
                    case Keys.Escape:                    
                        Close();
                        break;
                    // Needs the ADD right. Without it the key does nothing and no message is
                    // shown.
                    case Keys.F2:
                        if ((_Right & CustomSecurity.Right.ADD) > 0)
                            CreateNew();
                        break;
                    case Keys.Return:
                    case Keys.F3:
                        // Opening a voucher needs the Insert right, the same as the Open button,
                        // not only Read.
                        if ((_Right & CustomSecurity.Right.ADD) > 0)
                            Edit();
                        break;
                    // Reloads with the View right. Unlike the Refresh button, it does not check
                    // for open voucher editors first.
                    case Keys.F5:
                        if ((_Right & CustomSecurity.Right.View) > 0)
                            LoadData();
                        break;
                    // Needs the DELETE right. Without it, the CustomException thrown below is
                    // caught by this method's catch and shown to the user.
                    case Keys.Delete:
                    case Keys.F8:
                        if ((_Right & CustomSecurity.Right.DELETE) > 0)
                            Delete();
                        else
                            throw new CustomException("'" + User.CurUser.FullName + "' không có quyền xóa hóa đơn - " + "chứng từ.");
                        break;                    
                    // F12 and F7 both print each selected voucher by its own layout.
                    case Keys.F12:
                        if ((_Right & CustomSecurity.Right.View) > 0)
                            Print();
                        break;
                    // Ctrl+P prints the grid as a list, not the single vouchers.
                    case Keys.Control | Keys.P:
                        if ((_Right & CustomSecurity.Right.View) > 0)
                            PrintDanhSach();
                        break;
                    case Keys.F7:
                        if ((_Right & CustomSecurity.Right.View) > 0)
                            Print();
                        break;
                    // Ctrl+PageDown moves one page forward and Ctrl+Back one page back. Each
                    // reloads the data.
                    case Keys.Control | Keys.PageDown:
                        // The handlers are called with null event args; they do not read them.
                        barButtonItemNext_ItemClick(this, null);
                        break;
                    case Keys.Control | Keys.Back:
                        barButtonItemPrev_ItemClick(this, null);
                        break;
                    case Keys.Control | Keys.M:
                        // The user name must match exactly, including case.
                        if (User.CurUser.UserName == "SupAdmin")
                        {
                            // Multi-select decides how many rows Print, Edit, Delete and the
                            // paid-flag saves act on.
                            gridViewDsChungTu.OptionsSelection.MultiSelect = !gridViewDsChungTu.OptionsSelection.MultiSelect;
                        }
                        break;
                    // Ctrl+N calls CreateNew with no rights test, whereas F2 and the New button
                    // test ADD.
                    case Keys.Control | Keys.N:                        
                        CreateNew();
                        return true;
                    case Keys.Control | Keys.Q:
                        Close();
                        return true;
                    // Unhandled keys go straight to the base class and skip the final call below.
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                // After an error, handling continues at the base call below instead of returning.
                FrmExceptionNotifier.ShowAndLog(ex);
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

		protected void lvChungTu_DoubleClick(object sender, System.EventArgs e)
		{
            try
            {
                if ((_Right & CustomSecurity.Right.ADD) > 0)
                    Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
		}
        #endregion


        #region things to do

        /// <summary>
        /// Asks DanhSachChungTu how many pages of _ItemsPerPage rows match the current condition.
        /// CreateNew and the search button call it.
        /// </summary>
        protected virtual void UpdateNumOfPages()
        {
            _NumOfPages = DanhSachChungTu.GetNumOfPages(_ItemsPerPage, _DieuKienTimKiem);
        }

        /// <summary>
        /// An empty hook run after Search, Refresh, Prev and Next reload the data. Derived forms
        /// override it to update their page controls.
        /// </summary>
        protected virtual void UpdatePageNavigationControls()
        {
        }
        #endregion
    
        /// <summary>
        /// Order matters here. The period and rights come first, then the first LoadData builds the
        /// columns, then column formatting, then the change handlers and the paid-flag sync.
        /// </summary>
        protected void FrmDanhSachChungTu_Load(object sender, System.EventArgs e){
       // The designer can run this handler when it hosts a derived form, and database calls would
       // fail there.
       if(DesignMode)
            {
                return;
            }
			try
			{
                // The default period runs from the latest closing point before now up to 31 Dec
                // 23:59:59 of the current year. With no closing point it starts at 1 Jan 00:00:01
                // of this year. For example, with no closing point in 2024 the list covers
                // 2024-01-01 00:00:01 to 2024-12-31 23:59:59.
                ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                if (thoiDiemKhoaSo != null)
                    _DieuKienTimKiem.TuNgay = new NullableDate(thoiDiemKhoaSo.ThoiDiem);
                else
                    _DieuKienTimKiem.TuNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 1, 1, 0, 0, 1));
                // The end is always 31 Dec of the current year, whatever year the closing point
                // falls in. For example, a closing point at 2023-07-01 viewed in 2024 gives a
                // period from 2023-07-01 to 2024-12-31 23:59:59.
                _DieuKienTimKiem.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
                // ASC is set to false wherever the period is reset: here and in all three display
                // menu items.
                _DieuKienTimKiem.ASC = false;
                // Rights are looked up by the form's Name, so each derived list form gets its own
                // rights entry.
                _Right = User.CurUser.GetRight(Name);
                // Each button is enabled when its bit is set. For example, with ADD and View set
                // but not DELETE, New, Open, Print, Refresh and Search are enabled and Delete is
                // disabled.
                barButtonItemNew.Enabled = (_Right & CustomSecurity.Right.ADD) > 0;
                barButtonItemOpen.Enabled = (_Right & CustomSecurity.Right.ADD) > 0;
                barButtonItemDelete.Enabled = (_Right & CustomSecurity.Right.DELETE) > 0;
                barButtonItemPrint.Enabled = (_Right & CustomSecurity.Right.View) > 0;
                barButtonItemRefresh.Enabled = (_Right & CustomSecurity.Right.View) > 0;
                barButtonItemSearch.Enabled = (_Right & CustomSecurity.Right.View) > 0;


                // The column change handlers are attached only after this first load, so filling
                // the table does not fire them.
                LoadData();
                // Set after LoadData, so the caption shows the condition that was actually used.
                barStaticItemDieuKienLocChungTu.Caption = _DieuKienTimKiem.ToString();
                // The grid columns exist only after LoadData has bound the table, so this loop has
                // to come after it. Each column's auto-filter then matches on "contains" rather
                // than "starts with".
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewDsChungTu.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                }
                FrmBase.FormatNumberInGridViewLamTron(gridViewDsChungTu);
                // These handlers write to the database when the user edits a check-box column in
                // the grid.
                _DanhSachChungTu.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                // Attached next to the ColumnChanged handler; in this class it has no body.
                _DanhSachChungTu.DataTable.ColumnChanging += new DataColumnChangeEventHandler(DataTable_ColumnChanging);
                    
                // thoiDiemKhoaSo is the same value used for the start date above, so the sync
                // covers the same period as the first list shown.
                if (thoiDiemKhoaSo != null && Config.TypePhieuThuChi != 2)
                {
                    // Keeps each voucher's paid flag in step with its payment link, and only from
                    // the latest closing point on: a voucher with no payment voucher (null or
                    // empty ID) becomes unpaid, and one with a link becomes paid. It is skipped
                    // when Config.TypePhieuThuChi is 2, where the paid column is edited by hand
                    // instead (see LoadData).
                    string sql = string.Format("UPDATE ChungTu SET DaThanhToan = 0 WHERE DaThanhToan = 1 AND ISNULL(ChungTuThanhToanID ,'00000000-0000-0000-0000-000000000000') = '00000000-0000-0000-0000-000000000000' AND Ngay >= '{0}'", CommonLib.DateTimeRealDayForSQLToString(thoiDiemKhoaSo.ThoiDiem));
                    CommonLib.RunSQLNonQueryNoShowError(sql);

                    // Runs after the reset above. Together the two statements settle every row on
                    // or after the date, whatever its flag was before.
                    sql = string.Format("UPDATE ChungTu SET DaThanhToan = 1 WHERE DaThanhToan = 0 AND ISNULL(ChungTuThanhToanID ,'00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' AND Ngay >= '{0}'", CommonLib.DateTimeRealDayForSQLToString(thoiDiemKhoaSo.ThoiDiem));
                    CommonLib.RunSQLNonQueryNoShowError(sql);
                }

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                // Two named stores always get the auto-filter row. For the retail invoice list
                // elsewhere, it depends on the View right on FrmThongKeBanLe. Every other form
                // keeps the designer setting, which turns the row on.
                if (DanhMucStore.CheckStoreName("QUARATIA") || DanhMucStore.CheckStoreName("PRIRORIO"))
                {
                    gridViewDsChungTu.OptionsView.ShowAutoFilterRow = true;
                }
                else
                {
                    if (Name == "FrmDanhSachHoaDonBanLe")
                    {
                        gridViewDsChungTu.OptionsView.ShowAutoFilterRow = User.CurUser.CheckPrivilege("FrmThongKeBanLe", CustomSecurity.Right.View);
                    }
                }
                FrmBase.FormatFilterInGridView(gridViewDsChungTu);
			}
			catch (Exception ex)
			{
                // Any failure in setup or loading is shown and logged here. Steps after the
                // failing one do not run.
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			}
			
		}
        private void DataTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// Runs after a cell value is committed to the loaded DataTable. Only the three check-box
        /// columns that LoadData can make editable are saved.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DataRow row = e.Row;
            try
            {
                // Rights are read again by form Name on every change rather than taken from
                // _Right.
                Right right = User.CurUser.GetRight(this.Name);

                // This matches DataColumn.Caption, which equals the column name unless the loader
                // has set another caption.
                if (e.Column.Caption == "HoaDonDaKiemTra") // CHUNGTU
                {
                    if ((right & CustomSecurity.Right.ADD) > 0)
                    {
                        ArrayList arrChungTu = new ArrayList();
                        // The edit is applied to every selected row, not just the row that
                        // changed, so a multi-select (Ctrl+M) saves each selected voucher.
                        foreach (int i in gridViewDsChungTu.GetSelectedRows())
                        {
                            // Negative handles are grid group rows, which have no data row, so
                            // they are skipped.
                            if (i >= 0) arrChungTu.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(i)));
                        }
                        // Repainting is held off while the vouchers are saved one by one.
                        gridViewDsChungTu.BeginUpdate();
                        foreach (object obj in arrChungTu)
                        {
                            ChungTu chungTu = (ChungTu)obj;
                            // Each voucher is built from its grid row after the edit, so the save
                            // carries the new check-box value.
                            chungTu.Update2DB();
                        }
                        gridViewDsChungTu.EndUpdate();
                    }
                }
                else if (e.Column.Caption == "TrueFalse1" || e.Column.Caption == "DaThanhToan") // CHUNGTU
                {
                    // Only users who have the Insert right and are the "KETOAN" user or hold the
                    // "Kế toán" role can save this change. Rows with an empty ChungTuID are never
                    // saved.
                    if ((right & CustomSecurity.Right.ADD) > 0 && (User.CurUser.UserName.ToUpper() == "KETOAN" || User.CurUser.RoleList.Contains("Kế toán")) && CommonLib.ConvertToGuid(row["ChungTuID"]) != Guid.Empty)
                    {
                        ArrayList arrChungTu = new ArrayList();
                        foreach (int i in gridViewDsChungTu.GetSelectedRows())
                        {
                            if (i >= 0) arrChungTu.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(i)));
                        }
                        gridViewDsChungTu.BeginUpdate();
                        foreach (object obj in arrChungTu)
                        {
                            ChungTu chungTu = (ChungTu)obj;
                            chungTu.Update2DB();
                        }
                        gridViewDsChungTu.EndUpdate();

                        // This message is shown only after the save has gone through.
                        MessageBox.Show("Bạn đã thay đổi giá trị cột Đã thanh toán", "Thông báo");
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed save is shown and logged. The edited value stays in the DataTable.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prints each selected voucher separately through PrintChungTu. Without multi-select that
        /// is only the focused row. With nothing selected, nothing is printed.
        /// </summary>
        protected virtual void Print()
        {
            try
            {
                ArrayList arrChungTu = new ArrayList();
                foreach (int i in gridViewDsChungTu.GetSelectedRows())
                {
                    if (i >= 0) arrChungTu.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(i)));
                }
                // Vouchers print in selection order, and an exception stops the vouchers after it.
                foreach (ChungTu chungTu in arrChungTu)
                {
                    chungTu.PrintChungTu();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Prints the grid as shown, on landscape A4, after a preview dialog.
        /// </summary>
        protected virtual void PrintDanhSach()
        {
            try
            {
                // Initialize PrintableComponentLink
                printableComponentLink.Component = gridControlDsChungTu;
                // Paper size and orientation are set again on every print, so the last values set
                // here always apply.
                printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
                printableComponentLink.Landscape = true;


                // The handler is removed before it is added so that repeated prints do not draw
                // the header twice.
                printableComponentLink.CreateReportHeaderArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
                printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
                // Create a document. This step can be omitted if you are 
                // going to use the print preview dialog right away - it will 
                // be automatically created.
                printableComponentLink.CreateDocument();
                // A modal Print Preview dialog loads, in which the grid is 
                // "printed" as a document
                printableComponentLink.ShowPreview();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Draws the report header once per document, filling the page width from the printing
        /// graph's ClientPageSize.
        /// </summary>
        private void printableComponentLink_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            try
            {
                // y moves down by each line's height: 20 + 30 + 30 + 20 gives a header 100 units
                // tall.
                int y = 0;

                // The first line is the company name, left-aligned in a 20-unit band.
                string tenDonVi = Config.TenDoanhNghiep;
                e.Graph.StringFormat = new BrickStringFormat(System.Drawing.StringAlignment.Near);
                e.Graph.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular);
                RectangleF everyRect = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 20);
                y += 20;
                e.Graph.DrawString(tenDonVi, System.Drawing.Color.Black, everyRect, DevExpress.XtraPrinting.BorderSide.None);


                // The same variable is reused for the second line, which holds the address and
                // phone number in a 30-unit band.
                tenDonVi = string.Format("Địa chỉ: {0}. ĐT: {1}", Config.DiaChi, Config.DienThoai);
                e.Graph.StringFormat = new BrickStringFormat(System.Drawing.StringAlignment.Near);
                e.Graph.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular);
                RectangleF everyRect1 = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 30);
                y += 30;
                e.Graph.DrawString(tenDonVi, System.Drawing.Color.Black, everyRect1, DevExpress.XtraPrinting.BorderSide.None);


                // The list title is centred in a bold font, in a 30-unit band.
                e.Graph.StringFormat = new BrickStringFormat(System.Drawing.StringAlignment.Center);
                e.Graph.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
                RectangleF reportName = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 30);
                y += 30;
                // The list title and the period text come from the current search condition, so
                // the printout matches the filter in use.
                e.Graph.DrawString(_DieuKienTimKiem.GetTenDanhSach(), System.Drawing.Color.Black, reportName, DevExpress.XtraPrinting.BorderSide.None);


                // The last 20-unit band holds the period text, left-aligned.
                e.Graph.StringFormat = new BrickStringFormat(System.Drawing.StringAlignment.Near);
                e.Graph.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular);
                RectangleF thoiGian = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 20);
                y += 20;
                e.Graph.DrawString(_DieuKienTimKiem.GetMoTaThoiGian(), System.Drawing.Color.Black, thoiGian, DevExpress.XtraPrinting.BorderSide.None);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

		/// <summary>
		/// Rebuilds the whole grid on every call. It loads one page, rebinds all lookups, sets
		/// column editors, filters and export modes, and then applies the configured layout for the
		/// voucher type.
		/// </summary>
		public virtual void LoadData()
		{
            try
			{
                // Any progress window still open is closed before a new one is started.
                FrmProgressBar.FinishShowProgress();
                FrmProgressBar.StartShowProgress("Đang lấy dữ liệu");

                // With per-warehouse rights enabled, the Kho part of the condition is replaced
                // before the SQL is built.
                if (Config.CoPhanQuyenNguoiDungTheoKho == CoPhanQuyenNguoiDungTheoKho.DuocPhep)
                {
                    // When rights per warehouse are on, the warehouse filter is rebuilt from the
                    // current user on every load, which overrides any warehouse picked in the
                    // search form.
                    _DieuKienTimKiem.Kho = GetKhoConditionByUser();
                }

                // Only one page of _ItemsPerPage rows (5000) is loaded, page number _PageNumber.
                _DanhSachChungTu.LoadFromDB(_DieuKienTimKiem.BuildSqlStatement(_ItemsPerPage, _PageNumber));

                // Binding the table creates the grid columns. The Columns["..."] lookups below
                // depend on this step.
                gridControlDsChungTu.DataSource = _DanhSachChungTu.DataTable;

                // doi tuong
                rItemLookUpEditDoiTuongNghiepVu.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;
                // Both partner lookups share one source. They differ only in their dropdown views.
                repositoryItemGridLookUpEditMaDoiTuongNghiepVu1.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;

                // tien te
                rItemGridLookUpEditTienTe.DataSource = DanhMucTienTe.Instance.DataView;

                // kho
                repositoryItemGridLookUpEditKho1.DataSource = DanhMucKho.Instance.DataView;
                // Both warehouse lookups share the same view.
                repositoryItemGridLookUpEditKho2.DataSource = DanhMucKho.Instance.DataView;

                // nguoi tao
                repositoryItemGridLookUpEditUser.DataSource = UserList.Instance.DataTable;
                // thue suat
                repositoryItemGridLookUpEditThueSuat.DataSource = DanhMucThueSuat.Instance.DataTable;
                // tai khoan
                repositoryItemGridLookUpEditTaiKhoan1.DataSource = DanhMucTaiKhoan.Instance.DataTable;
                // All four account lookups share the same account table.
                repositoryItemGridLookUpEditTaiKhoan2.DataSource = DanhMucTaiKhoan.Instance.DataTable;
                repositoryItemGridLookUpEditTaiKhoan3.DataSource = DanhMucTaiKhoan.Instance.DataTable;
                repositoryItemGridLookUpEditTaiKhoan4.DataSource = DanhMucTaiKhoan.Instance.DataTable;

                // The payment-method lookup source is set only for these four voucher types. For
                // any other type it keeps whatever source it had.
                if (_DieuKienTimKiem.LoaiChungTu.Ma == "HoaDonMuaHang" || _DieuKienTimKiem.LoaiChungTu.Ma == "HangMuaTraLai")
                {
                    repositoryItemGridLookUpEditPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanMuaHang.Instance.DataView;
                }
                else if (_DieuKienTimKiem.LoaiChungTu.Ma == "HoaDonBanHang" || _DieuKienTimKiem.LoaiChungTu.Ma == "HangBanTraLai")
                {
                    repositoryItemGridLookUpEditPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
                }

                // Each column name here must exist in the loaded table. A missing name gives a
                // null column and throws, which aborts the rest of the setup.
                gridViewDsChungTu.Columns["DoiTuongNghiepVu1ID"].ColumnEdit = rItemLookUpEditDoiTuongNghiepVu;
                // Filtering on display text lets the auto-filter row match names rather than IDs.
                gridViewDsChungTu.Columns["DoiTuongNghiepVu1ID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                // Only the PhieuBuTruCongNo list shows its second partner through the second
                // partner lookup.
                if (_DieuKienTimKiem.LoaiChungTu.Ma != "PhieuBuTruCongNo")
                    gridViewDsChungTu.Columns["DoiTuongNghiepVu2ID"].ColumnEdit = rItemLookUpEditDoiTuongNghiepVu;
                else
                    gridViewDsChungTu.Columns["DoiTuongNghiepVu2ID"].ColumnEdit = repositoryItemGridLookUpEditMaDoiTuongNghiepVu1;
                gridViewDsChungTu.Columns["TienTeID"].ColumnEdit = rItemGridLookUpEditTienTe;
                gridViewDsChungTu.Columns["Kho1ID"].ColumnEdit = repositoryItemGridLookUpEditKho1;
                gridViewDsChungTu.Columns["Kho2ID"].ColumnEdit = repositoryItemGridLookUpEditKho2;
                gridViewDsChungTu.Columns["UserID"].ColumnEdit = repositoryItemGridLookUpEditUser;
                gridViewDsChungTu.Columns["PhuongThucThanhToanMuaBanHangID"].ColumnEdit = repositoryItemGridLookUpEditPhuongThucThanhToan;
                gridViewDsChungTu.Columns["ChungTuThanhToanID"].ColumnEdit = repositoryItemGridLookUpEditSoChungTuThanhToan;
                gridViewDsChungTu.Columns["ThueSuat1ID"].ColumnEdit = repositoryItemGridLookUpEditThueSuat;
                gridViewDsChungTu.Columns["TaiKhoan1ID"].ColumnEdit = repositoryItemGridLookUpEditTaiKhoan1;
                gridViewDsChungTu.Columns["TaiKhoan2ID"].ColumnEdit = repositoryItemGridLookUpEditTaiKhoan2;
                gridViewDsChungTu.Columns["TaiKhoan3ID"].ColumnEdit = repositoryItemGridLookUpEditTaiKhoan2;
                gridViewDsChungTu.Columns["TaiKhoan4ID"].ColumnEdit = repositoryItemGridLookUpEditTaiKhoan2;

                // With display-text filtering, typing a name in the auto-filter row matches these
                // ID columns.
                gridViewDsChungTu.Columns["DoiTuongNghiepVu2ID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                gridViewDsChungTu.Columns["ChungTuThanhToanID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                gridViewDsChungTu.Columns["ThueSuat1ID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                gridViewDsChungTu.Columns["TaiKhoan1ID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                gridViewDsChungTu.Columns["TaiKhoan2ID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                gridViewDsChungTu.Columns["TaiKhoan3ID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                gridViewDsChungTu.Columns["TaiKhoan4ID"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

                // Exports write the names shown in these lookups instead of the stored IDs.
                rItemLookUpEditDoiTuongNghiepVu.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                rItemGridLookUpEditTienTe.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditKho1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditKho2.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditUser.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditPhuongThucThanhToan.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditSoChungTuThanhToan.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditThueSuat.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditTaiKhoan1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditTaiKhoan2.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditTaiKhoan2.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                repositoryItemGridLookUpEditTaiKhoan2.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;

                // This client-side sort shows the newest dates first, whatever order the SQL
                // returned.
                gridViewDsChungTu.Columns["Ngay"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;


                // Grid layout comes from configuration for this voucher type. Rows are sorted by
                // ThuTuHienThi so that visible indexes are assigned in display order.
                DataView dsGiaoDienFormDanhSachChungTu = Config.GiaoDienFormDanhSachChungTu.Filter(_DieuKienTimKiem.LoaiChungTu.ID);
                dsGiaoDienFormDanhSachChungTu.Sort = "ThuTuHienThi";
                foreach (DataRowView rowView in dsGiaoDienFormDanhSachChungTu)
                {
                    // The key "Column Name" contains a space. A name that does not match a grid
                    // column throws here and ends the layout for all later rows.
                    string columnName = (string)rowView["Column Name"];
                    // A hidden column gets only Visible set to false. None of the caption, width,
                    // order or edit settings below are applied to it.
                    gridViewDsChungTu.Columns[columnName].Visible = (bool)rowView["HienThi"];
                    if((bool)rowView["HienThi"])
                    {
                        if (columnName == "ChungTuThanhToanID")
                        {
                            // The payment-voucher lookup is loaded only when that column is shown.
                            // Purchase invoices and sales returns look up payments out, while
                            // sales invoices and purchase returns look up receipts in. Only the
                            // first 1000 matches are loaded.
                            DanhSachChungTu chungTu = new DanhSachChungTu();
                            // A fresh condition is used for the lookup, so its rows come from a
                            // search that sets only the voucher types in ListLoaiChungTu.
                            DieuKienTimKiemChungTu dieukien = new DieuKienTimKiemChungTu();
                            if (_DieuKienTimKiem.LoaiChungTu.Ma == "HoaDonMuaHang" || _DieuKienTimKiem.LoaiChungTu.Ma == "HangBanTraLai")
                            {
                                dieukien.ListLoaiChungTu = "PhieuChi, GiayBaoNo";
                                chungTu.LoadFromDB(dieukien.BuildSqlStatement(1000, 1));
                            }
                            else if (_DieuKienTimKiem.LoaiChungTu.Ma == "HoaDonBanHang" || _DieuKienTimKiem.LoaiChungTu.Ma == "HangMuaTraLai")
                            {
                                dieukien.ListLoaiChungTu = "PhieuThu, GiayBaoCo";
                                chungTu.LoadFromDB(dieukien.BuildSqlStatement(1000, 1));
                            }
                            // For any other voucher type nothing is loaded into chungTu before its
                            // table is bound here.
                            repositoryItemGridLookUpEditSoChungTuThanhToan.DataSource = chungTu.DataTable.DefaultView;
                        }


                        gridViewDsChungTu.Columns[columnName].Caption = (string)rowView["TenHienThi"];
                        // DoRong must hold an int, because the cast fails on any other type.
                        gridViewDsChungTu.Columns[columnName].Width = (int)rowView["DoRong"];
                        // A display order of zero or below, or a value that is not an int, leaves
                        // the column where it is.
                        if((rowView["ThuTuHienThi"] is int) && (int)rowView["ThuTuHienThi"] > 0)
                            gridViewDsChungTu.Columns[columnName].VisibleIndex = (int)rowView["ThuTuHienThi"];
                        // Every shown column starts read-only. The three check-box columns below
                        // are reopened only for specific roles, and those are the columns that
                        // DataTable_ColumnChanged saves.
                        gridViewDsChungTu.Columns[columnName].OptionsColumn.AllowEdit = false;
                        if (columnName == "HoaDonDaKiemTra")
                        {
                            User.CurUser.RoleList.GetByUser(User.CurUser);
                            foreach (Role vaiTro in User.CurUser.RoleList.Values)
                            {
                                // The match is on a role name containing "KẾ TOÁN" in upper case,
                                // so role names that differ only in case also match.
                                if (vaiTro.Name.ToUpper().Contains("KẾ TOÁN"))
                                {
                                    gridViewDsChungTu.Columns[columnName].OptionsColumn.AllowEdit = true;
                                    break;   
                                }
                            }
                        }
                        else if (columnName == "TrueFalse1")
                        {
                            // Editable only in one named store and only for the KETOAN user.
                            if (DanhMucStore.CheckStoreName("ALRITRO") && User.CurUser.UserName.ToUpper() == "KETOAN")
                                gridViewDsChungTu.Columns[columnName].OptionsColumn.AllowEdit = true;
                        }
                        else if (columnName == "DaThanhToan")
                        {
                            // TypePhieuThuChi 2 is the same setting that skips the automatic
                            // paid-flag sync in Load. The flag can be edited by hand only when the
                            // sync leaves it alone.
                            if (Config.TypePhieuThuChi == 2 && User.CurUser.RoleList.Contains("Kế toán"))
                                gridViewDsChungTu.Columns[columnName].OptionsColumn.AllowEdit = true;
                        }

                        // The check is on the type name, so only DateTime columns get the system
                        // date-time format.
                        if (gridViewDsChungTu.Columns[columnName].ColumnType.Name == "DateTime")
                        {
                            gridViewDsChungTu.Columns[columnName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                            gridViewDsChungTu.Columns[columnName].DisplayFormat.FormatString = LocalSettings.HeThong.DateTimeVNFormatString;
                        }

                        // These amount columns get a footer total, and the footer is turned on as
                        // soon as any one of them is visible.
                        if (columnName == "SoTienNT" || columnName == "Value8" || columnName == "Value11" || columnName == "Value13" || columnName == "Value1")
                        {
                            // The custom pattern puts spaces between groups of three digits and
                            // has no decimal point, so any fraction is rounded off when shown.
                            gridViewDsChungTu.Columns[columnName].DisplayFormat.FormatString = "### ### ### ### ###";
                            gridViewDsChungTu.Columns[columnName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridViewDsChungTu.OptionsView.ShowFooter = true;
                            gridViewDsChungTu.Columns[columnName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            // The footer sum uses the same grouping, with one group fewer in the
                            // pattern.
                            gridViewDsChungTu.Columns[columnName].SummaryItem.DisplayFormat = "{0:### ### ### ###}";
                        }
                    }
                }
            }
			catch(Exception ex)
			{
                // A CustomException is rethrown as it is. Any other exception keeps only its
                // message. The finally block always closes the progress window.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
			}
            finally
            {
                // The progress window opened at the start of this method is closed whether loading
                // succeeded or not.
                FrmProgressBar.FinishShowProgress();
            }
		}

        /// <summary>
        /// The base version only recomputes the page count. Derived forms add the actual creation
        /// step.
        /// </summary>
        public virtual void CreateNew()
        {
            UpdateNumOfPages();
        }

        /// <summary>
        /// The base version only looks for an editor that already holds a selected voucher. Derived
        /// forms call it, read _ChungTuOpend, and open an editor themselves when it is false.
        /// </summary>
        protected virtual void Edit()
        {
            try
            {
                ArrayList arrChungTu = new ArrayList();
                foreach (int i in gridViewDsChungTu.GetSelectedRows())
                {
                    if (i >= 0) arrChungTu.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(i)));
                }

                // If a selected voucher is already open in an edit form, that form is brought
                // forward and _ChungTuOpend is set so that derived forms do not open it again.
                foreach (Form frm in Application.OpenForms)
                {
                    // Editor forms are recognised by the Tag "ChungTu" and cast to FrmEditChungTu
                    // to read the voucher they hold.
                    if (frm.Tag == "ChungTu")
                    {
                        foreach (ChungTu chungTu in arrChungTu)
                        {
                            // The first match wins, so only one editor is brought forward even if
                            // several selected vouchers are open.
                            if ((frm as FrmEditChungTu)._ChungTu.ChungTuID == chungTu.ChungTuID)
                            {
                                BringFormToFront(frm);
                                _ChungTuOpend = true;
                                return;
                            }
                        }
                    }
                }
                // Reaching here means none of the selected vouchers is open yet.
                _ChungTuOpend = false;
            }
            catch (Exception ex)
            {
                // Errors are passed up. Callers such as the toolbar and key handlers show and log
                // them.
                throw ex;
            }
        }

        /// <summary>
        /// Runs the permission, closing-date and password checks for the whole selection. It then
        /// deletes each voucher the user confirms and updates price history, expiry data and
        /// payment links for that voucher.
        /// </summary>
        public virtual void Delete()
        {
            try
            {
                ArrayList arrChungTu = new ArrayList();
                foreach (int i in gridViewDsChungTu.GetSelectedRows())
                {
                    if (i >= 0) arrChungTu.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(i)));
                }
                #region Kiểm tra chứng từ có người khác tạo

                // The checks run in a fixed order before anything is deleted: who may delete, then
                // the closing date, then card or password verification.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("RENVATIX"))
                {
                    // For the one store in the check above, only SupAdmin or a user with "Admin"
                    // as a role key or value may delete. Everyone else is stopped before any
                    // voucher is touched.
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin"
                        && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin")
                        && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        throw new CustomException(string.Format("Chỉ Giám đốc mới có thể xóa hóa đơn - chứng từ. Hãy liên hệ với Giám đốc để thực hiện thao tác này.",Config.NgayKhoaSuaHĐThangTruoc),ExceptionType.GeneralUserError);
                        
                    }
                }
                else
                {
                    // In every other store, each selected voucher is checked against the current
                    // user's ID.
                    foreach (ChungTu chungTu in arrChungTu)
                    {

                        // Deleting a voucher created by another user needs the ExecOnly right. One
                        // failing voucher aborts the whole batch.
                        if (User.CurUser.ID != chungTu.UserID)
                        {
                            // The Execute right is looked up by this form's Name, the same key
                            // used for _Right.
                            if (!User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Execute))
                                throw new CustomException(string.Format("'{0}' không có quyền Xóa hóa đơn - chứng từ do '{1}' tạo ra.", User.CurUser.FullName, UserList.Instance.GetByID(chungTu.UserID).FullName));
                        }
                       
                    }
                }
                #endregion
                

                #region Kiem tra hoa don da het thoi diem khoa so

                // Only the date part of the voucher is compared with the full closing time. For
                // example, a voucher at 2024-03-31 15:00 with a closing point of 2024-03-31
                // 00:00:01 compares 00:00:00 against 00:00:01 and is blocked.
                foreach (ChungTu chungTu in arrChungTu)
                {
                    // If any selected voucher is dated before the last closing point, the whole
                    // delete stops for everyone except "SupAdmin".
                    if (chungTu.Ngay.Date < DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem)
                    {
                        if (User.CurUser.UserName != "SupAdmin")
                        {
                            // This check ends with a message, not an exception, so nothing is
                            // logged.
                            MessageBox.Show("Không được xóa hóa đơn - chứng từ trước thời điểm khóa sổ");
                            return;
                        }
                    }
                }
                # endregion           
                # region Kiem tra bat buoc phai quet the

                // Starts as allowed. Only a cancelled password dialog turns it to false.
                bool isAccept = true;

                if (this.Name != "FrmDanhSachHoaDonBanLe")
                {
                    isAccept = true;
                }
                else
                {
                    // Users with the Admin role or the SupAdmin name skip the password dialog on
                    // the retail list.
                    if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                    {
                        isAccept = true;
                    }
                    else
                    {
                        // A password dialog is shown only for the retail invoice list, only for
                        // non-admin users, and only when this setting is Khong. In every other
                        // case the delete is allowed.
                        if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                        {
                            FrmVerifiedPassword frmPass = new FrmVerifiedPassword();
                            if (frmPass.ShowDialog() == DialogResult.OK)
                            {
                                isAccept = true;
                            }
                            else
                            {
                                isAccept = false;
                            }
                        }

                    }                  
                }

                # endregion

                // When the dialog is cancelled, the method ends quietly and no voucher is deleted.
                if (isAccept)
                {
                    foreach (ChungTu chungTu in arrChungTu)
                    {

                        // A null entry stops the loop, so the vouchers after it are not processed.
                        if (chungTu == null)
                            return;

                        // Each voucher is confirmed on its own. Answering No skips only that
                        // voucher.
                        if (MessageBox.Show("Bạn có chắc chắn xóa chứng từ " + chungTu.So, "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            #region Cap nhat lai nhom gia hang hoa
                            // The type decides where the goods lists come from and which follow-up
                            // updates run after the delete.
                            LoaiChungTu loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(chungTu.LoaiChungTuID);
                            Guid DoiTuongId = chungTu.DoiTuongNghiepVu1ID;
                            Guid ChungTuID = chungTu.ChungTuID;
                            Guid fromKhoID = Guid.Empty;
                            Guid toKhoID = Guid.Empty;
                            List<Guid> listHangHoaInItems = new List<Guid>();
                            List<Guid> listHangHoaInItems2 = new List<Guid>();
                            // Maps each product ID to the Value1 of its first line, which is the
                            // quantity taken back out of the expiry records later.
                            Hashtable htHangCanCapNhatHSD = new Hashtable();
                            // Dependent vouchers and their line items are read before
                            // DeleteFromDB, because the price and expiry updates below need the
                            // goods and warehouse after the rows are gone.
                            chungTu.LoadDanhSachChungTuPhuThuoc();
                            if (loaiChungTu != null)
                            {
                                // Stock vouchers carry their own lines and their own warehouse in
                                // Kho1ID.
                                if (loaiChungTu.Ma == "PhieuNhapKho" || loaiChungTu.Ma == "PhieuXuatKho")
                                {
                                    chungTu.LoadKhoanMuc();
                                    fromKhoID = chungTu.Kho1ID;
                                    foreach (KhoanMucChungTu khoanMuc in chungTu.DanhSachKhoanMuc)
                                    {
                                        // This list keeps duplicates, so the price-history update
                                        // later runs once per line, not once per product.
                                        listHangHoaInItems.Add(khoanMuc.VatTuHangHoa1ID);
                                        // Only the first line per product is kept for the expiry
                                        // update. Later lines for the same product are ignored.
                                        if (!htHangCanCapNhatHSD.ContainsKey(khoanMuc.VatTuHangHoa1ID))
                                            htHangCanCapNhatHSD.Add(khoanMuc.VatTuHangHoa1ID, khoanMuc.Value1);
                                    }
                                }
                                else if (loaiChungTu.Ma == "HoaDonBanHang"
                                    || loaiChungTu.Ma == "HoaDonBanLe"
                                    || loaiChungTu.Ma == "HoaDonMuaHang"
                                    || loaiChungTu.Ma == "HangBanTraLai"
                                    || loaiChungTu.Ma == "HangMuaTraLai")
                                {
                                    // For invoices, the goods and warehouse come from the
                                    // dependent stock vouchers. fromKhoID ends up as the warehouse
                                    // of the last one.
                                    foreach (ChungTu phieuXuat in chungTu.DanhSachChungTuPhuThuoc)
                                    {

                                        // Each dependent voucher's lines are loaded before they
                                        // are read. fromKhoID is overwritten on every pass.
                                        phieuXuat.LoadKhoanMuc();
                                        fromKhoID = phieuXuat.Kho1ID;
                                        foreach (KhoanMucChungTu khoanMuc in phieuXuat.DanhSachKhoanMuc)
                                        {
                                            listHangHoaInItems.Add(khoanMuc.VatTuHangHoa1ID);
                                            if (!htHangCanCapNhatHSD.ContainsKey(khoanMuc.VatTuHangHoa1ID))
                                                htHangCanCapNhatHSD.Add(khoanMuc.VatTuHangHoa1ID, khoanMuc.Value1);
                                        }
                                    }
                                }
                                else if (loaiChungTu.Ma == "PhieuChuyenKho")
                                {
                                    try
                                    {
                                        // A transfer expects two dependent vouchers, the source at
                                        // index 0 and the destination at index 1. Any failure here
                                        // is swallowed, and the lists are left as far as they got.
                                        chungTu.LoadDanhSachChungTuPhuThuoc();
                                        chungTu.DanhSachChungTuPhuThuoc[0].LoadKhoanMuc();
                                        chungTu.DanhSachChungTuPhuThuoc[1].LoadKhoanMuc();
                                        fromKhoID = chungTu.DanhSachChungTuPhuThuoc[0].Kho1ID;
                                        toKhoID = chungTu.DanhSachChungTuPhuThuoc[1].Kho1ID;
                                        foreach (KhoanMucChungTu khoanMuc in chungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                                            listHangHoaInItems.Add(khoanMuc.VatTuHangHoa1ID);
                                        foreach (KhoanMucChungTu khoanMuc in chungTu.DanhSachChungTuPhuThuoc[1].DanhSachKhoanMuc)
                                            listHangHoaInItems2.Add(khoanMuc.VatTuHangHoa1ID);
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }

                                }

                            }
                            
                            #endregion
                            gridViewDsChungTu.BeginUpdate();
                            // If either call throws, the outer catch ends the whole batch and the
                            // remaining selected vouchers are left untouched.
                            try
                            {
                                // This check runs before the delete so that a voucher open elsewhere
                                // is not removed.
                                chungTu.CheckBeingEditedByOtherUser();
                                chungTu.DeleteFromDB();
                            }
                            finally
                            {
                                // Repainting resumes even when the delete fails.
                                gridViewDsChungTu.EndUpdate();
                            }
                            #region Nhom gia hang hoa
                            // Price history is recomputed per product for the partner, and only
                            // after the delete, so the deleted voucher no longer counts.
                            if (loaiChungTu.Ma == "HoaDonBanHang" || (loaiChungTu.Ma == "HoaDonMuaHang" && loaiChungTu.NhoGiaMuaBanNhapXuat))
                            {
                                // For sales invoices this always runs. For purchase invoices it
                                // runs only when the type's NhoGiaMuaBanNhapXuat flag is set.
                                foreach (Guid id in listHangHoaInItems)
                                {
                                    Lists.DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(DoiTuongId, id);
                                }
                            }
                            #endregion
                            #region Update Han su dung
                            // Transfers never add to this table, so for them the expiry loop does
                            // nothing.
                            IDictionaryEnumerator en = htHangCanCapNhatHSD.GetEnumerator();
                            while (en.MoveNext())
                            {
                                // This takes each product's quantity back out of the expiry
                                // records for fromKhoID.
                                Lists.DanhMucHanSuDung.Instance.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)en.Key, fromKhoID,(decimal)en.Value, Lists.HanSuDung.UpdateSoLuongTrongHanSuDung.Giam);
                            }
                            #endregion
                            // Deleting a payment voucher unlinks the vouchers it paid, marking
                            // them unpaid with an empty payment ID. At most 1000 of them are
                            // handled.
                            if (loaiChungTu.Ma == "PhieuThu" || loaiChungTu.Ma == "PhieuChi" || loaiChungTu.Ma == "GiayBaoNo" || loaiChungTu.Ma == "GiayBaoCo")
                            {

                                // Vouchers that point at the deleted payment through
                                // ChungTuThanhToanID are found with a condition built from its ID.
                                DanhSachChungTu dsCtThanhToan = new DanhSachChungTu();
                                DieuKienTimKiemChungTu dieukien = new DieuKienTimKiemChungTu();
                                dieukien.DieuKienKhac = string.Format("ChungTuThanhToanID = '{0}'", ChungTuID);

                                dsCtThanhToan.LoadFromDB(dieukien.BuildSqlStatement(1000, 1));
                                foreach (DataRow row in dsCtThanhToan.DataTable.Rows)
                                {
                                    // Each linked voucher is rebuilt from its row, cleared, and
                                    // saved on its own.
                                    ChungTu ct = new ChungTu(row);
                                    ct.DaThanhToan = false;
                                    ct.ChungTuThanhToanID = Guid.Empty;
                                    ct.Update2DB();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from any step are shown and logged. Vouchers already deleted stay
                // deleted.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }


        /// <summary>
        /// Returns true if any open edit form holds a voucher of the same type as this list.
        /// </summary>
        protected bool CheckChungTuOpened()
        {
            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.Tag == "ChungTu")
                    {
                        ChungTu chungTu = (frm as FrmEditChungTu)._ChungTu;
                        // Only the voucher type is compared, so an open editor for a different
                        // voucher of the same type also counts.
                        if (chungTu.LoaiChungTuID == _DieuKienTimKiem.LoaiChungTu.ID)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Errors go up to the caller.
                throw ex;
            }
        }


        /// <summary>
        /// If focus does not move to the form, this list is sent to the back and the form is
        /// focused again. Any errors are ignored.
        /// </summary>
        protected void BringFormToFront(Form frm)
        {
            try
            {
                frm.BringToFront();
                // OpenForms[name] returns the first open form with that Name, which may be another
                // instance of the same editor class.
                Application.OpenForms[frm.Name].Focus();
                if (!frm.Focused)
                {
                    this.SendToBack();
                    frm.BringToFront();
                    frm.Focus();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The base version does nothing. The copy button is hidden by default so that derived
        /// forms can show it and override this.
        /// </summary>
        protected virtual void CopyChungTu()
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

		#region Toolbar events

		/// <summary>
		/// New needs the ADD right. Without it the click does nothing.
		/// </summary>
		private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if ((_Right & CustomSecurity.Right.ADD) > 0)
					CreateNew();
			}
			catch (Exception ex)
			{
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			}
		}

		/// <summary>
		/// Open needs the ADD right, the same test the Return and F3 keys use.
		/// </summary>
		private void barButtonItemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
                if ((_Right & CustomSecurity.Right.ADD) > 0)
					Edit();
			}
			catch (Exception ex)
			{
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			}
		}

		/// <summary>
		/// A missing right throws a CustomException, which the catch below shows to the user.
		/// </summary>
		private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
                // The toolbar delete checks the Insert right, while the Delete and F8 keys check
                // the Delete right.
                if ((_Right & CustomSecurity.Right.ADD) > 0)
					Delete();
                else
                    throw new CustomException("'" + User.CurUser.FullName + "' không có quyền xóa hóa đơn - chứng từ.");
			}
			catch (Exception ex)
			{
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			}
		}


        /// <summary>
        /// Prints the selected vouchers only with the View right.
        /// </summary>
        private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.View) > 0)
                    Print();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
        }


        private void barButtonItemHienThi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Changing the display period is blocked while any voucher edit form is open.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.Tag == "ChungTu")
                    {
                        FrmWarning.Show("Thông báo", "Đang có chứng từ được mở. Không thể dùng chức năng lựa chọn hiển thị.");
                        return;
                    }
                }

                // MousePosition is in screen coordinates, which is what
                // ContextMenuStrip.Show(Point) expects.
                contextMenuStripHienThi.Show(MousePosition);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
        }

        /// <summary>
        /// Opens the search dialog on the shared condition, then recounts pages and reloads from
        /// page 1.
        /// </summary>
        private void barButtonItemSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
                // The dialog gets the same condition object that LoadData reads.
                FrmFindChungTu frmTK = new FrmFindChungTu(_DieuKienTimKiem);
                if (frmTK.ShowDialog() == DialogResult.OK)
                {
                    // The returned value is not kept, so any change has to reach _DieuKienTimKiem
                    // through the object passed to the dialog.
                    frmTK.GetDieuKienTimKiem();
                }
                
				// The page count is recomputed and the page reset to 1 even when the search dialog
				// is cancelled.
				UpdateNumOfPages();
				// The page count is computed before the page is reset and the data reloaded.
				_PageNumber = 1;
				LoadData();
				UpdatePageNavigationControls();
				// The caption is refreshed last, after the reload has used the condition.
				barStaticItemDieuKienLocChungTu.Caption = _DieuKienTimKiem.ToString();
			}
			catch (Exception ex)
			{
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			} 
		}

		/// <summary>
		/// Reloads the current page without changing the condition or the page number.
		/// </summary>
		private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
                foreach (Form frm in Application.OpenForms)
                {

                    // Reloading is blocked while any voucher edit form is open.
                    if (frm.Tag == "ChungTu")
                    {
                        FrmWarning.Show("Thông báo", "Đang có chứng từ được mở. Không thể Nạp lại.");
                        return;
                    }
                }

                // Without the View right, the click does nothing.
                if ((_Right & CustomSecurity.Right.View) > 0)
                {
                    LoadData();
                    UpdatePageNavigationControls();
                }
			}
			catch (Exception ex)
			{
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			} 
		}

		/// <summary>
		/// Moves back one page and reloads. The page navigation hook runs afterwards.
		/// </summary>
		private void barButtonItemPrev_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				_PageNumber -= 1;
				LoadData();
				UpdatePageNavigationControls();
			}
			catch (Exception ex)
			{
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			} 
		}

		/// <summary>
		/// Moves forward one page and reloads. The page navigation hook runs afterwards.
		/// </summary>
		private void barButtonItemNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				_PageNumber += 1;
				LoadData();
				UpdatePageNavigationControls();
			}
			catch (Exception ex)
			{
                FrmExceptionNotifier.ShowAndLog(ex);
				return;
			} 
		}

        private void barButtonItemGo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{			
		}

        /// <summary>
        /// Closes the list form.
        /// </summary>
        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Sets OK so that a caller showing this as a dialog sees a normal close.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            } 
        }

		#endregion

        /// <summary>
        /// Opens the selected voucher only when at least one row is selected and the user has the
        /// ADD right.
        /// </summary>
        private void gridControlDsChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (gridViewDsChungTu.GetSelectedRows().Length > 0 && (_Right & CustomSecurity.Right.ADD) > 0)
                    Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prints the grid as a list.
        /// </summary>
        private void barbuttonInDanhSachChungTu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintDanhSach();
        }

        /// <summary>
        /// Uses the same period rules as the form's Load handler.
        /// </summary>
        private void hiểnThịChứngTừTừThờiĐiểmKhóaSổGầnNhấtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike Load, this does not run the paid-flag sync or reread rights. It only resets
            // the period and reloads.
            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
            if (thoiDiemKhoaSo != null)
                _DieuKienTimKiem.TuNgay = new NullableDate(thoiDiemKhoaSo.ThoiDiem);
            else
                _DieuKienTimKiem.TuNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 1, 1, 0, 0, 1));
            _DieuKienTimKiem.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
            _DieuKienTimKiem.ASC = false;
            LoadData();
        }

        private void hiểnThịChứngTừToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The period is the current calendar year, from 1 Jan 00:00:01 to 31 Dec 23:59:59.
            _DieuKienTimKiem.TuNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 1, 1, 0, 0, 1));
            _DieuKienTimKiem.DenNgay = new NullableDate(new DateTime(CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59));
            _DieuKienTimKiem.ASC = false;
            LoadData();
        }

        private void hiểnThịToànBiijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Empty dates remove both bounds, so every voucher is loaded, still capped at one
            // page.
            _DieuKienTimKiem.TuNgay = new NullableDate();
            _DieuKienTimKiem.DenNgay = new NullableDate();
            _DieuKienTimKiem.ASC = false;
            LoadData();
        }

        // them nut best fit
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The best-fit button is hidden by default, so this only runs where a derived form
            // makes the button visible.
            gridViewDsChungTu.BestFitColumns();
        }

        /// <summary>
        /// Routes the hidden copy button to CopyChungTu, and any error it raises is shown and
        /// logged.
        /// </summary>
        private void barSaoChepPhieu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
               CopyChungTu();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
        }
    }
}
