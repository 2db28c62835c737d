/*
 * Reads a spreadsheet of receipt and payment rows into a read-only grid, then opens one receipt or
 * payment voucher editor for each row. The read button runs ReadFromExcel, which imports the sheet
 * into a DataTable and appends typed columns. It resolves each row's partner by code or name and
 * fills those columns. Rows whose partner or date cannot be resolved are copied to a separate
 * table, and the user may export them. The generate button reads the grid's data source and
 * dispatches each row on its Loai value. The grid's data source is the only state the two steps
 * share, so generating is meaningful only after a read has filled the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using Lists;
using Vouchers;

namespace QuanLyQuy
{
    public class FrmImportExcelPhieuThuChi : FrmSupportPrintableComponents
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcel;
        protected DevExpress.XtraEditors.SimpleButton btnSinhPhieu;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraGrid.GridControl gridControlShow;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewShow;
        /// <summary>
        /// The column field names here do not follow the field names they bind: colMa is bound to
        /// NguoiNhanTien and colSoLuongDat to SoHieuTK2, as set in InitializeComponent.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongDat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// The Checked value is read when vouchers are generated, not when the sheet is read, and
        /// the same value is passed to every editor opened in that run.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoSave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Every column FieldName must match a column name that ReadFromExcel adds to the table, or
        /// the column shows blank; gridColumn11 is bound to a field named STT. The view is set
        /// non-editable, so rows can only change by reading the sheet again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportExcelPhieuThuChi));
            this.btnReadFromExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSinhPhieu = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlShow = new DevExpress.XtraGrid.GridControl();
            this.gridViewShow = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkAutoSave = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink.ImageCollection
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1021, 687);
            // 
            // btnReadFromExcel
            // 
            this.btnReadFromExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcel.Image")));
            this.btnReadFromExcel.Location = new System.Drawing.Point(12, 527);
            this.btnReadFromExcel.Name = "btnReadFromExcel";
            this.btnReadFromExcel.Size = new System.Drawing.Size(100, 23);
            this.btnReadFromExcel.TabIndex = 2119;
            this.btnReadFromExcel.TabStop = false;
            this.btnReadFromExcel.Text = "Đọc từ Excel";
            this.btnReadFromExcel.Click += new System.EventHandler(this.btnReadFromExcel_Click);
            // 
            // btnSinhPhieu
            // 
            this.btnSinhPhieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSinhPhieu.Image = ((System.Drawing.Image)(resources.GetObject("btnSinhPhieu.Image")));
            this.btnSinhPhieu.Location = new System.Drawing.Point(968, 527);
            this.btnSinhPhieu.Name = "btnSinhPhieu";
            this.btnSinhPhieu.Size = new System.Drawing.Size(104, 23);
            this.btnSinhPhieu.TabIndex = 2120;
            this.btnSinhPhieu.Text = "Sinh phiếu";
            this.btnSinhPhieu.Click += new System.EventHandler(this.btnSinhHDMua_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(118, 527);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 2123;
            this.btnPreview.Text = "&Xem và In";
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // gridControlShow
            // 
            this.gridControlShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlShow.Location = new System.Drawing.Point(8, 8);
            this.gridControlShow.MainView = this.gridViewShow;
            this.gridControlShow.Name = "gridControlShow";
            this.gridControlShow.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControlShow.Size = new System.Drawing.Size(1070, 513);
            this.gridControlShow.TabIndex = 2124;
            this.gridControlShow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewShow});
            // 
            // gridViewShow
            // 
            this.gridViewShow.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn8,
            this.colMa,
            this.gridColumn6,
            this.gridColumn5,
            this.colTen,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn4,
            this.colSoLuongDat,
            this.gridColumn1,
            this.gridColumn7});
            this.gridViewShow.GridControl = this.gridControlShow;
            this.gridViewShow.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewShow.IndicatorWidth = 35;
            this.gridViewShow.Name = "gridViewShow";
            this.gridViewShow.OptionsBehavior.Editable = false;
            this.gridViewShow.OptionsCustomization.AllowGroup = false;
            this.gridViewShow.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewShow.OptionsView.ShowAutoFilterRow = true;
            this.gridViewShow.OptionsView.ShowFooter = true;
            this.gridViewShow.OptionsView.ShowGroupPanel = false;
            this.gridViewShow.OptionsView.ShowIndicator = false;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "STT";
            this.gridColumn11.FieldName = "STT";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            this.gridColumn11.Width = 36;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Giá trị Tài khoản 1";
            this.gridColumn8.FieldName = "GiaTriTK1";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 9;
            this.gridColumn8.Width = 76;
            // 
            // colMa
            // 
            this.colMa.Caption = "Người nhận tiền";
            this.colMa.FieldName = "NguoiNhanTien";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colMa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Column8", "{0:### ### ### ##0.###}")});
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 5;
            this.colMa.Width = 66;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Ngày chứng từ";
            this.gridColumn6.FieldName = "Ngay";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Mã đối tác";
            this.gridColumn5.FieldName = "MaDoiTac";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 65;
            // 
            // colTen
            // 
            this.colTen.Caption = "Tên đối tác";
            this.colTen.FieldName = "TenDoiTac";
            this.colTen.Name = "colTen";
            this.colTen.OptionsColumn.AllowEdit = false;
            this.colTen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colTen.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 4;
            this.colTen.Width = 147;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Người đề nghị";
            this.gridColumn3.FieldName = "NguoiDeNghi";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 6;
            this.gridColumn3.Width = 66;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Lý do";
            this.gridColumn2.FieldName = "LyDo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 7;
            this.gridColumn2.Width = 54;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Số hiệu Tài khoản 1";
            this.gridColumn4.FieldName = "SoHieuTK1";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn4.Tag = "Column8";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 8;
            this.gridColumn4.Width = 71;
            // 
            // colSoLuongDat
            // 
            this.colSoLuongDat.Caption = "Số hiệu Tài khoản 2";
            this.colSoLuongDat.FieldName = "SoHieuTK2";
            this.colSoLuongDat.Name = "colSoLuongDat";
            this.colSoLuongDat.OptionsColumn.AllowEdit = false;
            this.colSoLuongDat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colSoLuongDat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongDat", "{0:### ### ### ###.###}")});
            this.colSoLuongDat.Visible = true;
            this.colSoLuongDat.VisibleIndex = 10;
            this.colSoLuongDat.Width = 53;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Giá trị Tài khoản 2";
            this.gridColumn1.FieldName = "GiaTriTK2";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongThucNhan", "{0:### ### ### ###.###}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 11;
            this.gridColumn1.Width = 70;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Loại (PT, PC)";
            this.gridColumn7.FieldName = "Loai";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongChuyenKho", "{0:### ### ### ###.###}")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 66;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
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
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutoSave.AutoSize = true;
            this.chkAutoSave.Location = new System.Drawing.Point(838, 533);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(113, 17);
            this.chkAutoSave.TabIndex = 2125;
            this.chkAutoSave.Text = "Tự động lưu phiếu";
            this.chkAutoSave.UseVisualStyleBackColor = true;
            // 
            // FrmImportExcelPhieuThuChi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 562);
            this.Controls.Add(this.chkAutoSave);
            this.Controls.Add(this.gridControlShow);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnSinhPhieu);
            this.Controls.Add(this.btnReadFromExcel);
            this.Name = "FrmImportExcelPhieuThuChi";
            this.Text = "Đọc dữ liệu từ excel cho phiếu thu - chi";
            this.Load += new EventHandler(FrmImportExcelPhieuThuChi_Load);
            this.Controls.SetChildIndex(this.btnReadFromExcel, 0);
            this.Controls.SetChildIndex(this.btnSinhPhieu, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.gridControlShow, 0);
            this.Controls.SetChildIndex(this.chkAutoSave, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmImportExcelPhieuThuChi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maximizes the form each time it loads, after the designer size has been applied.
        /// </summary>
        private void FrmImportExcelPhieuThuChi_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Returns the bound DataTable itself, so changes to it show in the grid; a DataView source
        /// is copied with ToTable instead. Any other source gives null, and so does the state
        /// before any read.
        /// </summary>
        public DataTable _GridDataSouce
        {
            get
            {
                if (gridViewShow.DataSource is DataTable)
                    return gridViewShow.DataSource as DataTable;
                else if (gridViewShow.DataSource is DataView)
                    return (gridViewShow.DataSource as DataView).ToTable();
                return null;
            }
        }

        /// <summary>
        /// Wired to btnSinhPhieu. Before any read, _GridDataSouce is null, so the foreach throws,
        /// and the catch below reports it.
        /// </summary>
        private void btnSinhHDMua_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    // Upper-casing lets "pt" or "Pc" from the sheet match. Any other value,
                    // including the empty Loai of rows that failed to read, opens nothing.
                    string strLoai = CommonLib.ConvertToString(row["Loai"]).ToUpper();
                    if (strLoai == "PT")
                    {
                        // tạo phiếu thu

                        FrmEditPhieuThu frmNew = new FrmEditPhieuThu(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu")).ID), row, chkAutoSave.Checked);
                        // Each matching row opens its own editor window, built on a new ChungTu of
                        // the type whose code is "PhieuThu". A sheet of 20 PT rows opens 20
                        // windows.
                        CommonLib.ShowToFront(frmNew);
                    }
                    else if (strLoai == "PC")
                    {
                        FrmEditPhieuChi frmNew = new FrmEditPhieuChi(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuChi")).ID), row, chkAutoSave.Checked);
                        CommonLib.ShowToFront(frmNew);
                    }
                }
            }
            catch (Exception ex)
            {
                // One failing row stops the loop, but windows already opened for earlier rows stay
                // open.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Private
        private void btnReadFromExcel_Click(object sender, EventArgs e)
        {
            try
            {
                ReadFromExcel();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Returns true with no checks, so the guard in ReadFromExcel never stops the read.
        /// </summary>
        private bool CheckFullInfo()
        {
            return true;
        }

        protected void ReadFromExcel()
        {
            try
            {
                if (!CheckFullInfo()) return;

                // Set when any row fails. Together with a non-empty dtAddFail, it gates the export
                // prompt in the finally block.
                bool IsRowIDNull = false;
                DataTable dtAddFail = null;
                try
                {
                    FrmProgressBar.StartShowProgress("Đang đọc dữ liệu từ file excel");

                    DataTable dtbl = ImportFromExcel.ImportExcelToDataTable();
                    // The grid is cleared before the empty-file check, so a read of an empty file
                    // leaves the grid empty.
                    gridControlShow.DataSource = null;
                    if (dtbl == null || dtbl.Rows.Count == 0)
                    {
                        MessageBox.Show("Không có dữ liệu nào trong file excel");
                        // Returning here still runs the finally block, which closes the progress
                        // bar. dtAddFail is still null, so no export prompt appears.
                        return;
                    }
                    dtbl.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                    // Cloned after the reason column is added but before the typed columns. A
                    // failed row therefore keeps its raw Column* values and its reason, and
                    // nothing else.
                    dtAddFail = dtbl.Clone();

                    dtbl.Columns.Add("DoiTuongNghiepVu1ID", typeof(Guid));
                    dtbl.Columns.Add("Loai", typeof(string));
                    dtbl.Columns.Add("Ngay", typeof(DateTime));
                    dtbl.Columns.Add("MaDoiTac", typeof(string));
                    dtbl.Columns.Add("TenDoiTac", typeof(string));
                    dtbl.Columns.Add("NguoiNhanTien", typeof(string));
                    dtbl.Columns.Add("NguoiDeNghi", typeof(string));
                    dtbl.Columns.Add("LyDo", typeof(string));
                    dtbl.Columns.Add("SoHieuTK1", typeof(string));
                    dtbl.Columns.Add("GiaTriTK1", typeof(decimal));
                    dtbl.Columns.Add("SoHieuTK2", typeof(string));
                    dtbl.Columns.Add("GiaTriTK2", typeof(decimal));

                    DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    if (dtbl.Columns.Count >= 10)
                    {
                        int i = 1;
                        for (int j = 0; j < dtbl.Rows.Count; ++j)
                        {
                            // i is one-based, so the third row of ten shows "3/10".
                            FrmProgressBar.Status = string.Format("Đang đọc dữ liệu từ file excel, được {0}/{1} dòng", i, dtbl.Rows.Count);
                            DataRow row = dtbl.Rows[j];
                            try
                            {
                                string strLoai = "";
                                string strMaDoiTac = "";
                                DateTime? dtmNgay = null;
                                string strNguoiNhanTien = "";
                                string strNguoiDeNghi = "";
                                string strLyDo = "";
                                string strSoHieuTK1 = "";
                                decimal dGiaTriTK1 = 0;
                                string strSoHieuTK2 = "";
                                decimal dGiaTriTK2 = 0;

                                DoiTuongNghiepVu doiTuong = null;
                                // The sheet is read by position through Column2 to Column11. The
                                // fields are type, date, partner, receiver, requester, reason,
                                // then account number and amount twice; Column1 is not read. If
                                // the sheet lacks one of these columns, the lookup throws and the
                                // whole read stops.
                                strLoai = CommonLib.ConvertToString(dtbl.Rows[j]["Column2"].ToString().Trim());
                                dtmNgay = CommonLib.ConvertToDateTimeOrNull(dtbl.Rows[j]["Column3"].ToString().Trim());
                                strMaDoiTac = CommonLib.ConvertToString(dtbl.Rows[j]["Column4"].ToString().Trim());
                                strNguoiNhanTien = CommonLib.ConvertToString(dtbl.Rows[j]["Column5"].ToString().Trim());
                                strNguoiDeNghi = CommonLib.ConvertToString(dtbl.Rows[j]["Column6"].ToString().Trim());
                                strLyDo = CommonLib.ConvertToString(dtbl.Rows[j]["Column7"].ToString().Trim());
                                strSoHieuTK1 = CommonLib.ConvertToString(dtbl.Rows[j]["Column8"].ToString().Trim());
                                dGiaTriTK1 = CommonLib.ConvertToDecimal(dtbl.Rows[j]["Column9"].ToString().Trim());
                                strSoHieuTK2 = CommonLib.ConvertToString(dtbl.Rows[j]["Column10"].ToString().Trim());
                                dGiaTriTK2 = CommonLib.ConvertToDecimal(dtbl.Rows[j]["Column11"].ToString().Trim());

                                // The stored Ma and Ten come from the catalogue entry, not the
                                // sheet, so a partner given by name in the sheet ends up shown
                                // with its catalogue code.
                                doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByMaORTen(strMaDoiTac);
                                // A row is filled only when both the partner and the date resolve.
                                // Otherwise every typed column keeps DBNull, and the row stays in
                                // the grid with blank fields.
                                if (doiTuong != null && dtmNgay.HasValue)
                                {
                                    row["DoiTuongNghiepVu1ID"] = ((DoiTuong)doiTuong).ID;

                                    row["Loai"] = strLoai;
                                    if (dtmNgay.HasValue) row["Ngay"] = dtmNgay;
                                    row["MaDoiTac"] = doiTuong.Ma;
                                    row["TenDoiTac"] = doiTuong.Ten;
                                    row["NguoiNhanTien"] = strNguoiNhanTien;
                                    row["NguoiDeNghi"] = strNguoiDeNghi;
                                    row["LyDo"] = strLyDo;
                                    row["SoHieuTK1"] = strSoHieuTK1;
                                    row["GiaTriTK1"] = dGiaTriTK1;
                                    row["SoHieuTK2"] = strSoHieuTK2;
                                    row["GiaTriTK2"] = dGiaTriTK2;
                                }
                                else
                                {
                                    // Reasons are appended, so a row missing both shows "Không tìm
                                    // được đối tác; Không tìm thấy ngày; ".
                                    if (doiTuong == null)
                                        row["LyDoKhongDocDuoc"] += "Không tìm được đối tác; ";
                                    if (!dtmNgay.HasValue)
                                        row["LyDoKhongDocDuoc"] += "Không tìm thấy ngày; ";
                                    IsRowIDNull = true;

                                    // ImportRow copies the row into dtAddFail by matching column
                                    // names, so the typed columns are dropped there. The row also
                                    // remains in dtbl.
                                    dtAddFail.ImportRow(row);
                                }
                            }
                            catch (Exception ex)
                            {
                                // CustomException is rethrown unchanged; any other exception is
                                // rewrapped with only its message. Either way the loop ends and
                                // the outer catch reports it.
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                            i++;
                        }
                        // DefaultView.ToTable gives a fresh copy of the table, and the grid is
                        // bound to that copy.
                        dtbl = dtbl.DefaultView.ToTable();
                        dtbl = ExportToExcel.AddSTT(dtbl, false);
                        gridControlShow.DataSource = dtbl;
                        FrmBase.FormatNumberInGridView(gridViewShow);
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the loop are shown here; the outer catch below only passes
                    // exceptions on.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    FrmProgressBar.FinishShowProgress();
                    // Because this runs even after a mid-loop error, rows that failed before the
                    // error can still be exported.
                    if (dtAddFail != null && dtAddFail.Rows.Count > 0)
                    {
                        if (IsRowIDNull) if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không đọc thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                ExportToExcel.ExportDataToExcel("Danh sách hàng không đọc thành công", dtAddFail);
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the exception to btnReadFromExcel_Click, which shows and logs it.
                throw;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The preview prints the grid as it is shown. The button that triggers it starts
            // hidden (Visible is false in InitializeComponent).
            this.gridViewShow.ShowPrintPreview();
        }
        #endregion
    }
}
