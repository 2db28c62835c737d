/*
 * Base list window with a toolbar over a read-only DevExpress grid that has an auto-filter row;
 * derived forms override virtual hooks to do the data work. The constructor builds the controls,
 * lets the subclass add grid columns, and then applies a Contains filter and number formatting to
 * those columns, so the hook must have added its columns by then. Toolbar clicks, keyboard
 * shortcuts and the Load event all lead to the same hooks: LoadData, CreateNew, Edit, Delete and
 * the Excel import and export methods. Most of these entry points catch exceptions and pass them
 * to FrmExceptionNotifier instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using GeneralLibs;
using CustomSecurity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using Lists;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;
namespace ListForms
{
    public class FrmBaseListFormKhachHangThanThiet: BasicForms.FrmBase
    {
        private IContainer components = null;
        protected System.Windows.Forms.ToolTip toolTipShortCut;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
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
        /// Protected so derived forms can add columns to the view and bind their data source to
        /// this grid.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridDSDoiTuong;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsDoiTuong;
        public DevExpress.XtraBars.BarButtonItem btnImportFromExcel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        public DevExpress.XtraBars.BarButtonItem btnExportExcel;
        /// <summary>
        /// Permission flags tested bitwise; only the ADD bit is read here, and with the default of
        /// None the F2 shortcut does nothing until a derived form assigns rights.
        /// </summary>
        protected Right _Right = CustomSecurity.Right.None;
        #region Form events
        //------------------- form events -----------------------------
        
        public FrmBaseListFormKhachHangThanThiet()
        {
            InitializeComponent();
            // Called from the base constructor, so an override runs before the derived class's own
            // constructor body and cannot rely on anything that body sets.
            InitGridColumns();
            // Runs after InitGridColumns so the columns the subclass just added also use a
            // substring (Contains) match in the auto-filter row instead of the default condition.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gridViewDsDoiTuong.Columns)
            {
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
            FrmBase.FormatNumberInGridView(this.gridViewDsDoiTuong);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {              
                // Cases that end in break continue to the base call after the switch, so the key
                // still reaches normal handling; only Ctrl+N and Ctrl+Q return true and are
                // consumed here.
                switch (keyData)
                {    
                    case (Keys.Escape): this.Close(); break;
                    case (Keys.F2): if ((_Right & CustomSecurity.Right.ADD) > 0) CreateNew(); break;                   
                    case (Keys.Return): Edit(); break;
                    case (Keys.F5): LoadData(); break;
                    case (Keys.F8):
                    case (Keys.Delete):
                        // F8 always deletes, but the Delete key does so only when no cell editor
                        // is open and focus is not on the auto-filter row, so clearing text typed
                        // into a filter cell does not remove a record.
                        if (keyData == Keys.F8 || (!this.gridViewDsDoiTuong.IsEditing
                            && this.gridViewDsDoiTuong.FocusedRowHandle != GridControl.AutoFilterRowHandle)) Delete();
                        break;
                    case (Keys.Control | Keys.N): CreateNew(); return true;
                    case (Keys.Control | Keys.Q): this.Close(); return true;
                    case (Keys.F3): Edit(); break;
                    default: return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception exc)
            {
                // An exception from a hook is shown and logged, and the key is still passed to the
                // base handler below.
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected void lvChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Wired to the form's Load event; the DesignMode check keeps the designer from running
        /// LoadData while the form is open for layout editing.
        /// </summary>
        protected void FrmBaseListForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                this.LoadData();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        } 
        #endregion
        /// <summary>
        /// Init Grid Columns
        /// </summary>
        public virtual void InitGridColumns()
        {
        }
        /// <summary>
        /// Load data to the list view
        /// </summary>
        public virtual void LoadData()
        {
        }
        /// <summary>
        /// Virtual methodcalled when NEW button is clicked. This method must be overriden
        /// if the form is derived from FrmBaseListForm
        /// </summary>
        public virtual void CreateNew()
        {
        }
        /// <summary>
        /// Virtual methodcalled when EDIT button is clicked. This method must be overriden
        /// if the form is derived from FrmBaseListForm
        /// </summary>
        protected virtual void Edit()
        {

        }
        /// <summary>
        /// Virtual method called when  DELETE button is clicked. This method must be 
        /// overriden
        /// </summary>
        protected virtual void Delete()
        {
        }

        /// <summary>
        /// Load từ DB
        /// </summary>
        protected virtual void LoadFromDB()
        {

        }

        /// <summary>
        /// Called when New button is clicked. Creates new item in the collection,
        /// refreshes the screen, and opens an Edit item form
        /// </summary>
        #region toolbar buttons event handlers
        private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each toolbar handler wraps its hook in the same try/catch, so an exception thrown by
            // an override is shown and logged and the form stays open.
            try
            {                   
                this.CreateNew();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Called when OPEN button is clicked. Opens An Edit item form
        /// </summary>
        /// 
        private void barButtonItemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.Edit();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Called when Delete button is clicked. Delete the item from the collection
        /// </summary>
        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.Delete();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Called when REFRESH button is clicked. Loads new data from back-end
        /// </summary>
        private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.LoadData();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Called whe Close is clicked -> closes the form
        /// </summary>
        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Setting OK before closing means a caller that opened the form with ShowDialog
                // gets OK rather than the Cancel result a plain close would give.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion
        /// <summary>
        /// Mở sửa item khi double clicked
        /// </summary>
        private void gridDSDoiTuong_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the toolbar handlers, this has no catch, so an exception thrown by Edit
            // propagates out of the grid's DoubleClick event.
            Edit();
        }
        /// <summary>
        /// Nhập đối tượng từ excel
        /// </summary>
        protected virtual void ImportFromExcel()
        {
        }
        /// <summary>
        /// Forwards to the virtual import hook with no exception handling of its own, so an
        /// override that can fail must report its errors itself.
        /// </summary>
        private void btnImportFromExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportFromExcel();
        }

        /// <summary>
        /// barButtonItem1 is the toolbar entry captioned for Excel export, and it is the one wired
        /// to ExportFromExcel.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportFromExcel();
        }
        protected virtual void ExportFromExcel()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseListFormKhachHangThanThiet));
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportFromExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.barStaticItemDieuKienLocChungTu = new DevExpress.XtraBars.BarStaticItem();
            this.btnExportExcel = new DevExpress.XtraBars.BarButtonItem();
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
            this.btnImportFromExcel,
            this.btnExportExcel,
            this.barButtonItem1});
            this.barManager1.MaxItemId = 19;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnImportFromExcel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose)});
            this.bar1.Text = "Tools";
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "&Thêm";
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.ImageIndex = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
            // 
            // btnImportFromExcel
            // 
            this.btnImportFromExcel.Caption = "Nhập đối tác từ Excel";
            this.btnImportFromExcel.Id = 16;
            this.btnImportFromExcel.ImageIndex = 32;
            this.btnImportFromExcel.Name = "btnImportFromExcel";
            this.btnImportFromExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImportFromExcel_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Xuất ra excel";
            this.barButtonItem1.Id = 18;
            this.barButtonItem1.ImageIndex = 32;
            this.barButtonItem1.ImageIndexDisabled = 32;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Mở";
            this.barButtonItemOpen.Id = 2;
            this.barButtonItemOpen.ImageIndex = 1;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpen_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "&Xóa";
            this.barButtonItemDelete.Id = 1;
            this.barButtonItemDelete.ImageIndex = 2;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "&Nạp lại";
            this.barButtonItemRefresh.Id = 5;
            this.barButtonItemRefresh.ImageIndex = 5;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Đ&óng";
            this.barButtonItemClose.Id = 10;
            this.barButtonItemClose.ImageIndex = 9;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // imageCollectionToolbar
            // 
            this.imageCollectionToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionToolbar.ImageStream")));
            this.imageCollectionToolbar.Images.SetKeyName(32, "1284652990_Microsoft Office Excel.png");
            // 
            // barStaticItemDieuKienLocChungTu
            // 
            this.barStaticItemDieuKienLocChungTu.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.barStaticItemDieuKienLocChungTu.Caption = "Điều kiện lọc chứng từ";
            this.barStaticItemDieuKienLocChungTu.Id = 15;
            this.barStaticItemDieuKienLocChungTu.Name = "barStaticItemDieuKienLocChungTu";
            this.barStaticItemDieuKienLocChungTu.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Caption = "Xuất ra excel";
            this.btnExportExcel.Id = 17;
            this.btnExportExcel.ImageIndex = 32;
            this.btnExportExcel.Name = "btnExportExcel";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridDSDoiTuong
            // 
            this.gridDSDoiTuong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDSDoiTuong.Location = new System.Drawing.Point(0, 26);
            this.gridDSDoiTuong.MainView = this.gridViewDsDoiTuong;
            this.gridDSDoiTuong.Name = "gridDSDoiTuong";
            this.gridDSDoiTuong.Size = new System.Drawing.Size(741, 403);
            this.gridDSDoiTuong.TabIndex = 20;
            this.gridDSDoiTuong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsDoiTuong});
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
            // FrmBaseListFormKhachHangThanThiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(741, 429);
            this.Controls.Add(this.gridDSDoiTuong);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBaseListFormKhachHangThanThiet";
            this.Text = "Danh sách đối tượng";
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
    }
}
