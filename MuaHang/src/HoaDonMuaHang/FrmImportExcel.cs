/*
 * Reads a spreadsheet into a DataTable, matches each row against the goods, partner, warehouse and
 * kitchen catalogs, and shows the matched rows in a read-only grid. Rows that have data but match
 * nothing are kept in a separate table, and the user can export them to Excel. From the grid the
 * user can open one purchase invoice editor per supplier and one warehouse transfer editor per
 * non-default warehouse, or print a guidance slip. The date picker is shared state: reading,
 * generating and printing all stop until it holds a date, and that date drives price lookup and
 * voucher dates. Reading must happen first, because generating and printing take their rows from
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using System.Data.SqlClient;
using Lists;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Vouchers;

namespace MuaHang.HoaDonMuaHang
{
    /// <summary>
    /// Builds on FrmSupportPrintableComponents, which provides printableComponentLink and btnClose;
    /// InitializeComponent below configures both.
    /// </summary>
    public class FrmImportExcel : FrmSupportPrintableComponents
    {
        public FrmImportExcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Container for designer components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true), not on a
            // finalizer pass, and only if the designer created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.SimpleButton btnReadFromExcel;
        protected DevExpress.XtraEditors.SimpleButton btnSinhHDMua;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraGrid.GridControl gridControlShow;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewShow;
        /// <summary>
        /// Displays the raw Column9 text from the sheet, which ReadFromExcel treats as the
        /// customer's item code when looking up goods.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongDat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private GridView repositoryItemGridLookUpEdit1View;
        private RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private GridView gridView1;
        private GridColumn gridColumn6;
        private GridColumn gridColumn8;
        private GridColumn gridColumn10;
        private GridColumn gridColumn7;
        private GridColumn gridColumn11;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieuChiDan;
        private GridColumn gridColumn12;
        /// <summary>
        /// Holds the date the user picks; it is required by CheckFullInfo and is used as the quote
        /// price date, the voucher date and the print date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateNgayIN;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Designer layout. The grid is not editable, and its columns bind either to raw sheet
        /// fields (Column2, Column5, Column7, Column9, Column10) or to fields that ReadFromExcel
        /// adds (MaHang, TenHang, SoLuongDat, SoLuongThucNhan, SoLuongChuyenKho, KhoChuyen,
        /// TenDoiTac, TenDoiTacInput, GiaTheoBaoGiaGanNhat, STT), so renaming a field on either
        /// side breaks the binding.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportExcel));
            this.btnReadFromExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSinhHDMua = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlShow = new DevExpress.XtraGrid.GridControl();
            this.gridViewShow = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnPrintPhieuChiDan = new DevExpress.XtraEditors.SimpleButton();
            this.dateNgayIN = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayIN.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayIN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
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
            // btnSinhHDMua
            // 
            this.btnSinhHDMua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSinhHDMua.Image = ((System.Drawing.Image)(resources.GetObject("btnSinhHDMua.Image")));
            this.btnSinhHDMua.Location = new System.Drawing.Point(925, 527);
            this.btnSinhHDMua.Name = "btnSinhHDMua";
            this.btnSinhHDMua.Size = new System.Drawing.Size(147, 23);
            this.btnSinhHDMua.TabIndex = 2120;
            this.btnSinhHDMua.Text = "Sinh HĐ Mua hàng";
            this.btnSinhHDMua.Click += new System.EventHandler(this.btnSinhHDMua_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(254, 527);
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
            this.gridColumn5,
            this.colTen,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn12,
            this.gridColumn4,
            this.colSoLuongDat,
            this.gridColumn1,
            this.gridColumn10,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn6});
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
            this.gridColumn8.Caption = "Giá theo báo giá";
            this.gridColumn8.FieldName = "GiaTheoBaoGiaGanNhat";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 76;
            // 
            // colMa
            // 
            this.colMa.Caption = "Mã hàng KH";
            this.colMa.FieldName = "Column9";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Column8", "{0:### ### ### ##0.###}")});
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 3;
            this.colMa.Width = 66;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Mã hàng";
            this.gridColumn5.FieldName = "MaHang";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 65;
            // 
            // colTen
            // 
            this.colTen.Caption = "Tên hàng";
            this.colTen.FieldName = "TenHang";
            this.colTen.Name = "colTen";
            this.colTen.OptionsColumn.AllowEdit = false;
            this.colTen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTen.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 2;
            this.colTen.Width = 147;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Bếp";
            this.gridColumn3.FieldName = "Column2";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 66;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Ca";
            this.gridColumn2.FieldName = "Column5";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 5;
            this.gridColumn2.Width = 54;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Nhà cung cấp";
            this.gridColumn12.FieldName = "TenDoiTacInput";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 6;
            this.gridColumn12.Width = 72;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "NCC quy đổi phần mềm";
            this.gridColumn4.FieldName = "TenDoiTac";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.Tag = "Column8";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            this.gridColumn4.Width = 71;
            // 
            // colSoLuongDat
            // 
            this.colSoLuongDat.Caption = "SL đặt";
            this.colSoLuongDat.FieldName = "SoLuongDat";
            this.colSoLuongDat.Name = "colSoLuongDat";
            this.colSoLuongDat.OptionsColumn.AllowEdit = false;
            this.colSoLuongDat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuongDat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongDat", "{0:### ### ### ###.###}")});
            this.colSoLuongDat.Visible = true;
            this.colSoLuongDat.VisibleIndex = 9;
            this.colSoLuongDat.Width = 53;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "SL thực nhận";
            this.gridColumn1.FieldName = "SoLuongThucNhan";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongThucNhan", "{0:### ### ### ###.###}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 10;
            this.gridColumn1.Width = 70;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Kho sẽ chuyển";
            this.gridColumn10.FieldName = "KhoChuyen";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 12;
            this.gridColumn10.Width = 66;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "SL chuyển kho";
            this.gridColumn7.FieldName = "SoLuongChuyenKho";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongChuyenKho", "{0:### ### ### ###.###}")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 11;
            this.gridColumn7.Width = 66;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Hàng N-X-Gửi";
            this.gridColumn9.FieldName = "Column7";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 13;
            this.gridColumn9.Width = 72;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Ghi chú";
            this.gridColumn6.FieldName = "Column10";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 14;
            this.gridColumn6.Width = 88;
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
            // btnPrintPhieuChiDan
            // 
            this.btnPrintPhieuChiDan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintPhieuChiDan.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPhieuChiDan.Image")));
            this.btnPrintPhieuChiDan.Location = new System.Drawing.Point(118, 527);
            this.btnPrintPhieuChiDan.Name = "btnPrintPhieuChiDan";
            this.btnPrintPhieuChiDan.Size = new System.Drawing.Size(130, 23);
            this.btnPrintPhieuChiDan.TabIndex = 2125;
            this.btnPrintPhieuChiDan.TabStop = false;
            this.btnPrintPhieuChiDan.Text = "In phiếu chỉ dẫn";
            this.btnPrintPhieuChiDan.Click += new System.EventHandler(this.btnPrintPhieuChiDan_Click);
            // 
            // dateNgayIN
            // 
            this.dateNgayIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateNgayIN.EditValue = null;
            this.dateNgayIN.EnterMoveNextControl = true;
            this.dateNgayIN.Location = new System.Drawing.Point(446, 527);
            this.dateNgayIN.Name = "dateNgayIN";
            this.dateNgayIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgayIN.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgayIN.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgayIN.Size = new System.Drawing.Size(147, 20);
            this.dateNgayIN.TabIndex = 2126;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(384, 530);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 2127;
            this.label1.Text = "Ngày in ra";
            // 
            // FrmImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 562);
            this.Controls.Add(this.dateNgayIN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPrintPhieuChiDan);
            this.Controls.Add(this.gridControlShow);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnSinhHDMua);
            this.Controls.Add(this.btnReadFromExcel);
            this.Name = "FrmImportExcel";
            this.Text = "Đọc dữ liệu từ excel cho hóa đơn mua";
            this.Load += new System.EventHandler(this.FrmImportExcel_Load);
            this.Controls.SetChildIndex(this.btnReadFromExcel, 0);
            this.Controls.SetChildIndex(this.btnSinhHDMua, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.gridControlShow, 0);
            this.Controls.SetChildIndex(this.btnPrintPhieuChiDan, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateNgayIN, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayIN.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayIN.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Opens the form maximized so that all fifteen grid columns have room.
        /// </summary>
        private void FrmImportExcel_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Gives the grid's current rows as a DataTable: the bound table itself, a new table built
        /// from a DataView, or null when nothing has been read yet.
        /// </summary>
        public DataTable _GridDataSouce
        {
            get
            {
                if (gridViewShow.DataSource is DataTable)
                    return gridViewShow.DataSource as DataTable;

                // DataView.ToTable builds a fresh copy on each access, so callers that read this
                // property several times get separate tables, and changes to a copy do not reach
                // the grid.
                if (gridViewShow.DataSource is DataView)
                    return (gridViewShow.DataSource as DataView).ToTable();

                return null;
            }
        }

        /// <summary>
        /// Generate button: checks that a date is set, then splits the grid rows into per-supplier
        /// and per-warehouse vouchers; any exception that escapes is shown and logged.
        /// </summary>
        private void btnSinhHDMua_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckFullInfo())
                    TinhToanChiaThanhCacHDMuaTheoNhaCungCap(_GridDataSouce);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Read button: delegates to ReadFromExcel and shows and logs anything it throws.
        /// </summary>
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
        /// 2013-09-05
        /// Kiểm tra đầy đủ thông tin khi điền vào lưới
        /// </summary>
        /// <returns>true: nếu điền đầu đủ</returns>
        private bool CheckFullInfo()
        {
            // A blank text box or DateTime.MinValue both count as no date. The message is shown
            // and focus moves to the picker so the user can fill it in at once.
            if (dateNgayIN.Text.Trim() == "" || dateNgayIN.DateTime == System.DateTime.MinValue)
            {

                MessageBox.Show("Chưa điền ngày in");
                dateNgayIN.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the sheet, adds ID and display columns, resolves each row against the catalogs,
        /// and binds the resolved rows to the grid. Unmatched non-blank rows are gathered for an
        /// optional export.
        /// </summary>
        protected void ReadFromExcel()
        {
            if (!CheckFullInfo())
                return;

            // Set once any non-blank row fails to match; together with the row count, it decides
            // whether the export prompt appears.
            bool KhongDocDuoc = false;
            // Remains null if the read returns before the clone, so the finally block has to check
            // it for null.
            DataTable dtHangKhongDocDuoc = null;
            try
            {
                try
                {
                    #region Tiến hành copy từ file excel sang lưới này
                    FrmProgressBar.StartShowProgress("Đang đọc dữ liệu từ file excel");
                    DataTable dt = ImportFromExcel.ImportExcelToDataTable();
                    // The grid is cleared before the empty check, so an empty sheet leaves the
                    // grid empty instead of showing the earlier data.
                    gridControlShow.DataSource = null;

                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu nào trong file excel");
                        return;
                    }

                    // The reason column is added before Clone, so the reject table gets the raw
                    // sheet columns plus the reason, but none of the ID or display columns added
                    // afterwards.
                    dt.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                    dtHangKhongDocDuoc = dt.Clone();

                    // These Guid columns carry the resolved IDs;
                    // TinhToanChiaThanhCacHDMuaTheoNhaCungCap later groups rows by
                    // DoiTuongNghiepVu1ID and Kho1ID.
                    dt.Columns.Add("VatTuHangHoa1ID", typeof(Guid));
                    dt.Columns.Add("DoiTuongNghiepVu1ID", typeof(Guid));
                    dt.Columns.Add("Kho1ID", typeof(Guid));
                    dt.Columns.Add("Bep1ID", typeof(Guid));

                    // Bắt đầu thêm số liệu mặc định
                    dt.Columns.Add("MaHang", typeof(String));
                    dt.Columns.Add("TenHang", typeof(String));
                    dt.Columns.Add("DonViTinhTuDanhMuc", typeof(String));
                    dt.Columns.Add("TenDoiTacInput", typeof(String));
                    dt.Columns.Add("TenDoiTac", typeof(String));
                    dt.Columns.Add("GiaTheoBaoGiaGanNhat", typeof(decimal));
                    dt.Columns.Add("SoLuongDat", typeof(decimal));
                    dt.Columns.Add("SoLuongThucNhan", typeof(decimal));
                    dt.Columns.Add("SoLuongChuyenKho", typeof(decimal));
                    dt.Columns.Add("KhoChuyen", typeof(String));
                    dt.Columns.Add("KhoNhan", typeof(String));

                    // Reloads the goods catalog from the database so the lookups below see current
                    // items.
                    DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    #endregion

                    if (dt.Columns.Count >= 10)
                    {
                        #region Đoc từng dòng từ DataTable excel được vào DataTable của chứng từ mua

                        int i = 1;
                        for (int row = 0; row < dt.Rows.Count; row++)
                        {
                            // The counter i is 1-based, so the third of 50 rows shows as "3/50".
                            FrmProgressBar.Status = string.Format("Đang đọc dữ liệu từ file excel, được {0}/{1} dòng", i++, dt.Rows.Count);

                            #region Chạy từng column và gán lên datatable mới
                            DataRow dtRow = dt.Rows[row];
                            try
                            {
                                #region Lấy giá trị cột
                                DateTime? ThoiHanBaoGia = null;
                                string TenBep = "";
                                string Ca = "";
                                string Ma = "";
                                string Ten = "";
                                string GhiChu = "";
                                decimal SoLuong = 0;
                                decimal SoLuongChuyenKho = 0;
                                string DonViTinh = "";
                                string NhaCungCap = "";

                                VatTuHangHoa vatTuHangHoa = null;
                                DoiTuongNghiepVu doiTuongNghiepVu = null;
                                Bep bep = null;
                                Kho kh = null;
                                int SLCot = 0;

                                // Raw field mapping: Column2 kitchen, Column5 shift, Column9 code,
                                // Column3 name, Column6 quantity, Column7 unit, Column8 supplier
                                // or warehouse text, Column10 note.
                                TenBep = CommonLib.ConvertToString(dt.Rows[row]["Column2"].ToString().Trim());
                                Ca = CommonLib.ConvertToString(dt.Rows[row]["Column5"].ToString().Trim());
                                Ma = CommonLib.ConvertToString(dt.Rows[row]["Column9"].ToString().Trim());
                                Ten = CommonLib.ConvertToString(dt.Rows[row]["Column3"].ToString().Trim());

                                string DonGiaThuong = CommonLib.ConvertToString(dt.Rows[row]["Column4"].ToString().Trim());
                                SoLuong = CommonLib.ConvertToDecimal(dt.Rows[row]["Column6"].ToString().Trim());
                                DonViTinh = CommonLib.ConvertToString(dt.Rows[row]["Column7"].ToString().Trim());
                                NhaCungCap = CommonLib.ConvertToString(dt.Rows[row]["Column8"].ToString().Trim());
                                GhiChu = CommonLib.ConvertToString(dt.Rows[row]["Column10"].ToString().Trim());

                                // Goods are matched by code or by name; the supplier text is
                                // matched as a partner and, separately, as a warehouse.
                                vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaOrTenHangKH(Ma, Ten);
                                doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByMaORTen(NhaCungCap);
                                // The text "KHO" in any letter case, or an empty supplier cell,
                                // resolves to the current user's default warehouse. Any other text
                                // is looked up as a warehouse code or name, so one text can match
                                // both a partner and a warehouse.
                                if (NhaCungCap.Trim().ToUpper() == "KHO" || NhaCungCap.Trim().ToUpper() == "")
                                    kh = DanhMucKho.Instance.KhoByCurrentUser();
                                else
                                    kh = DanhMucKho.Instance.GetByMaORTen(NhaCungCap);
                                bep = DanhMucBep.GetByMaORTen(TenBep);

                                #endregion

                                // A row is accepted when the goods match and at least one of
                                // partner or warehouse matches; every other row goes to the reject
                                // branch below.
                                if (vatTuHangHoa != null && (doiTuongNghiepVu != null || kh != null))
                                {
                                    dtRow["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                    dtRow["MaHang"] = vatTuHangHoa.Ma;
                                    dtRow["TenHang"] = vatTuHangHoa.Ten;
                                    dtRow["SoLuongDat"] = SoLuong;
                                    dtRow["TenDoiTacInput"] = NhaCungCap;
                                    dtRow["DonViTinhTuDanhMuc"] = vatTuHangHoa.DonViTinh;

                                    if (bep != null)
                                    {
                                        dtRow["Bep1ID"] = bep.ID;
                                    }

                                    // A matched partner makes this a purchase row with no
                                    // warehouse; otherwise the partner ID is stored as Guid.Empty
                                    // so ConvertToGuid still has a value later on.
                                    if (doiTuongNghiepVu != null)
                                    {
                                        #region nếu tìm thấy nhà cung cấp theo tên hoặc mã viết trong excel
                                        dtRow["TenDoiTac"] = doiTuongNghiepVu.Ten;
                                        dtRow["DoiTuongNghiepVu1ID"] = doiTuongNghiepVu.ID;
                                        dtRow["Kho1ID"] = Guid.Empty;
                                        #endregion
                                    }
                                    else
                                    {
                                        dtRow["DoiTuongNghiepVu1ID"] = Guid.Empty;
                                    }

                                    // A warehouse other than the user's default turns the row into
                                    // a transfer, and this branch overrides any partner match.
                                    // Example: quantity 5 with text naming warehouse B gives
                                    // SoLuongThucNhan 0, SoLuongChuyenKho 5, KhoChuyen B, KhoNhan
                                    // the default warehouse name, and empty partner fields.
                                    if (kh != null && kh.ID != DanhMucKho.Instance.KhoByCurrentUser().ID)
                                    {
                                        #region nếu tìm thấy kho không phải kho mặc định tính theo user hiện tại, thì áp lên cột số lượng chuyển kho
                                        dtRow["SoLuongThucNhan"] = 0;
                                        dtRow["SoLuongChuyenKho"] = SoLuong;
                                        dtRow["Kho1ID"] = kh.ID;
                                        dtRow["KhoChuyen"] = kh.Ten;
                                        dtRow["KhoNhan"] = CommonLib.ConvertToString(DanhMucKho.Instance.KhoByCurrentUser().Ten);
                                        dtRow["TenDoiTac"] = "";
                                        dtRow["DoiTuongNghiepVu1ID"] = Guid.Empty;
                                        #endregion
                                    }
                                    else if (doiTuongNghiepVu == null && kh.ID == DanhMucKho.Instance.KhoByCurrentUser().ID)
                                    {
                                        #region nếu không có nhà cung cấp và là kho mặc định của user hiện tại
                                        // With no partner and only the default warehouse, both
                                        // quantities are 0 and both IDs are Guid.Empty. The split
                                        // step skips Guid.Empty keys, so such a row is shown in
                                        // the grid but produces no voucher.
                                        dtRow["SoLuongThucNhan"] = 0;
                                        dtRow["SoLuongChuyenKho"] = 0;
                                        dtRow["Kho1ID"] = Guid.Empty;
                                        #endregion
                                    }
                                    else
                                    {
                                        // Reached when a partner matched and the text did not name
                                        // a non-default warehouse, so the full quantity counts as
                                        // received from the supplier.
                                        dtRow["SoLuongThucNhan"] = SoLuong;
                                        dtRow["SoLuongChuyenKho"] = 0;
                                        dtRow["Kho1ID"] = Guid.Empty;
                                    }


                                    // The price is looked up for the goods, the stored partner ID
                                    // (Guid.Empty on transfer rows) and the chosen date.
                                    decimal GiaNhapTheoBaoGiaGanNhat = DanhMucBaoGia.GetGiaMuaTheoBaoGia(vatTuHangHoa.ID, CommonLib.ConvertToGuid(dtRow["DoiTuongNghiepVu1ID"]), dateNgayIN.DateTime);
                                    dtRow["GiaTheoBaoGiaGanNhat"] = GiaNhapTheoBaoGiaGanNhat;
                                }
                                else
                                {
                                    // Rows with every field blank are dropped without a reason;
                                    // any non-empty field makes the row a reject that is reported.
                                    if (Ma != "" || Ten != "" || DonViTinh != "" || Ca != "" || SoLuong != 0 || TenBep != "" || NhaCungCap != "" || GhiChu != "")
                                    {
                                        // Reasons are appended to a DBNull cell, and
                                        // object-plus-string concatenation turns that DBNull into
                                        // empty text, so a row missing both gets both messages in
                                        // turn.
                                        if (doiTuongNghiepVu == null && kh == null)
                                            dtRow["LyDoKhongDocDuoc"] += "Không tìm được NCC hoặc Kho; ";
                                        if (vatTuHangHoa == null)
                                            dtRow["LyDoKhongDocDuoc"] += "Không tìm thấy hàng hóa; ";
                                        KhongDocDuoc = true;
                                        // ImportRow copies values by column name into the reject
                                        // table, so the ID and display columns it lacks are
                                        // ignored.
                                        dtHangKhongDocDuoc.ImportRow(dtRow);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A CustomException is rethrown as it is; any other exception is
                                // rewrapped with only its message. Both reach the outer catch,
                                // which stops the whole read at the first failing row.
                                if (ex is CustomException)
                                    throw ex;
                                else
                                    throw new Exception(ex.Message);
                            }
                            #endregion
                        }
                        #endregion
                    }

                    // Keeps only rows that have both MaHang and TenHang, which in practice are the
                    // accepted rows. Blank and rejected rows are dropped from the table that the
                    // grid shows.
                    string FilterString = string.Format("MaHang <> '' AND MaHang IS NOT NULL AND TenHang <> '' AND TenHang IS NOT NULL");
                    dt.DefaultView.RowFilter = FilterString;
                    dt = dt.DefaultView.ToTable();
                    dt = ExportToExcel.AddSTT(dt, false);

                    gridControlShow.DataSource = dt;
                    FormatNumberInGridView(gridViewShow);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                // Runs on every exit, including the early return for an empty sheet. The progress
                // window closes first, then the export prompt is offered if any row failed to
                // match.
                FrmProgressBar.FinishShowProgress();
                if (dtHangKhongDocDuoc != null && dtHangKhongDocDuoc.Rows.Count > 0)
                {
                    if (KhongDocDuoc && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không đọc thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel("Danh sách hàng không đọc thành công", dtHangKhongDocDuoc);
                    }
                }
            }

        }

        /// <summary>
        /// Groups the grid rows by partner ID and by warehouse ID, then opens an invoice editor or
        /// a transfer editor for each group that has rows.
        /// </summary>
        private void TinhToanChiaThanhCacHDMuaTheoNhaCungCap(DataTable dt)
        {
            #region Check full info
            // Repeats CheckFullInfo's test inline, because this method can also be reached without
            // going through that check.
            if (dateNgayIN.Text.Trim() == "" || dateNgayIN.DateTime == System.DateTime.MinValue)
            {

                MessageBox.Show("Chưa điền ngày in");
                dateNgayIN.Focus();
                return;
            }
            #endregion

            try
            {
                // Distinct partner IDs and warehouse IDs, taken through the table's default view;
                // each one becomes a bucket if the catalog knows it.
                DataTable dtNCC = dt.DefaultView.ToTable(true, "DoiTuongNghiepVu1ID");
                DataTable dtKho = dt.DefaultView.ToTable(true, "Kho1ID");

                #region Thiết lập lưới theo từng nhà cung cấp
                // Each bucket gets an empty clone of dt's schema, so ImportRow keeps every column
                // the editors may read.
                List<NCCDataTable> nccDataTableList = new List<NCCDataTable>();
                List<KhoDataTable> khoDataTableList = new List<KhoDataTable>();
                foreach (DataRow objRow in dtNCC.Rows)
                {
                    var obj = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(objRow["DoiTuongNghiepVu1ID"]));
                    if (obj != null)
                    {
                        NCCDataTable data = new NCCDataTable();
                        data.key = obj.Ma;
                        data.doiTacID = obj.ID;
                        data.table = dt.Clone();

                        nccDataTableList.Add(data);
                    }
                }

                foreach (DataRow objRow in dtKho.Rows)
                {
                    var obj = DanhMucKho.Instance.GetByID(CommonLib.ConvertToGuid(objRow["Kho1ID"]));
                    if (obj != null)
                    {
                        KhoDataTable data = new KhoDataTable();
                        data.key = obj.Ma;
                        data.khoID = obj.ID;
                        data.table = dt.Clone();

                        khoDataTableList.Add(data);
                    }
                }
                #endregion

                #region Đoc từng dòng từ DataTable excel được vào DataTable của chứng từ mua

                if (dt.Columns.Count >= 10)
                {
                    int i = 1;
                    // ReadFromExcel never leaves both IDs non-empty on one row, so each row lands
                    // in at most one bucket; rows whose goods ID no longer resolves are skipped.
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow dtRow = dt.Rows[row];
                        FrmProgressBar.Status = string.Format("Đang đọc dữ liệu từ file excel, được {0}/{1} dòng", i++, dt.Rows.Count);

                        #region Chạy từng column và gán lên datatable mới thuộc ncc hoặc kho tương ứng
                        try
                        {
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dtRow["VatTuHangHoa1ID"]));
                            DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(dtRow["DoiTuongNghiepVu1ID"]));
                            Kho khoHang = DanhMucKho.Instance.GetByID(CommonLib.ConvertToGuid(dtRow["Kho1ID"]));

                            if (vatTuHangHoa != null)
                            {
                                if (doiTuongNghiepVu != null)
                                {
                                    DataRow dtHangMua = dt.Rows[row];
                                    NCCDataTable x = nccDataTableList.Find(n => n.doiTacID == doiTuongNghiepVu.ID);
                                    if (x != null)
                                    {
                                        x.table.ImportRow(dtHangMua);
                                        x.doiTacID = doiTuongNghiepVu.ID;
                                    }
                                }

                                if (khoHang != null)
                                {
                                    DataRow dtHangChuyenKho = dt.Rows[row];
                                    KhoDataTable y = khoDataTableList.Find(x => x.khoID == khoHang.ID);
                                    if (y != null)
                                    {
                                        y.table.ImportRow(dtHangChuyenKho);
                                        y.khoID = khoHang.ID;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException)
                                throw ex;
                            else
                                throw new Exception(ex.Message);
                        }
                        #endregion
                    }

                    #region Tách từng NCC ra để tạo hóa đơn mua và phiếu xuất kho chuyển kho
                    // Records whether any editor was opened, so the user is told when nothing
                    // could be generated.
                    bool coTaoChungTu = false;
                    foreach (NCCDataTable ncc in nccDataTableList)
                    {
                        if (ncc.doiTacID != Guid.Empty)
                        {
                            if (ncc.table.Rows.Count > 0)
                            {
                                // One new HoaDonMuaHang voucher per supplier bucket that has rows,
                                // dated from the picker and filled from that bucket's rows.
                                FrmEditHoaDonMuaHang f = new FrmEditHoaDonMuaHang(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID), dateNgayIN.DateTime, ncc.table, ncc.doiTacID, true);
                                CommonLib.ShowToFront(f);
                                coTaoChungTu = true;
                            }
                        }
                    }

                    foreach (KhoDataTable kh in khoDataTableList)
                    {
                        // Guid.Empty and the user's own default warehouse are excluded, so only
                        // real transfer sources open a PhieuChuyenKho editor. That editor also
                        // receives the default warehouse ID and the partner with code CK.
                        if (kh.khoID != Guid.Empty && kh.khoID != DanhMucKho.Instance.KhoByCurrentUser().ID)
                        {
                            if (kh.table.Rows.Count > 0)
                            {
                                DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByMa("CK");
                                QuanLyKho.FrmEditPhieuChuyenKho f = new QuanLyKho.FrmEditPhieuChuyenKho(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho").ID),
                                    dateNgayIN.DateTime, kh.table, doiTuongNghiepVu.ID, DanhMucKho.Instance.KhoByCurrentUser().ID, kh.khoID, "TongHopExcel", true);
                                CommonLib.ShowToFront(f);
                                coTaoChungTu = true;
                            }
                        }
                    }

                    // Shown only when no bucket produced an editor, for example when every row had
                    // empty IDs.
                    if (!coTaoChungTu)
                        MessageBox.Show("Không có dữ liệu để sinh Hóa đơn mua hoặc Phiếu chuyển kho");
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the progress window whose status the routing loop updated, whether the
                // split succeeded or failed.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Print preview of the grid as it is shown; the button is hidden in the designer.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.gridViewShow.ShowPrintPreview();
        }

        /// <summary>
        /// Prints the guidance slip from the grid rows, passing only the date part of the picker
        /// value.
        /// </summary>
        private void btnPrintPhieuChiDan_Click(object sender, EventArgs e)
        {
            if (CheckFullInfo())
            {
                // The property is read up to three times here; when the grid is bound to a
                // DataView, each read builds a separate copy of the rows.
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    Vouchers.PrintBanHangDalviLin p = new Vouchers.PrintBanHangDalviLin();
                    p.PrintPhieuGiaoHang_ChiDan(_GridDataSouce, dateNgayIN.DateTime.Date, true);
                }
                else
                {
                    MessageBox.Show("Không có dữ liệu để in");
                }
            }
        }

    }
}
