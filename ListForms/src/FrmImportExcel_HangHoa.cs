/*
 * Reads a goods list from an Excel sheet, checks each row against the goods catalogue, shows sheet
 * values beside stored values in a grid, and writes the ticked rows back as inserts or updates.
 * The form's Load handler makes every column read-only except the Choose tick box, and hooks a row
 * painter keyed on the KiemTraDB note. btnReadFromExcel_Click builds one DataTable holding the
 * sheet columns Column1 to Column17 plus database copies, then binds it to the grid. btnSave_Click
 * and chkCheckAll_CheckedChanged both reach those rows through _GridDataSouce, so a sheet must be
 * read first. For each ticked row, SetProperty copies the sheet fields onto the item before it is
 * inserted or updated, and the table can then be exported again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using BasicForms;
using Lists;
using GeneralLibs;

namespace ListForms
{
    /// <summary>
    /// The designer layout places sheet columns, whose captions end in "(excel)" and which bind to
    /// Column2 to Column10, next to database columns bound to Ma, Ten, GiaBia and the others, with
    /// read, save and tick-all controls around the grid.
    /// </summary>
    public class FrmImportExcel_HangHoa : FrmBase
    {
        /// <summary>
        /// Holds the designer components so that Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControlShow;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewShow;        
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// Despite its name, this column shows the sheet's retail price from Column5.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn colDVT;
        private DevExpress.XtraGrid.Columns.GridColumn colNhom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// Despite its name, this column shows the stored retail price, GiaBia.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongDat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView rItemGridLookUpEditTienTeView;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcel;
        private DevExpress.XtraGrid.Columns.GridColumn colChoose;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Despite its name, this column shows the KiemTraDB comparison note.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGhiChu;
        private System.Windows.Forms.CheckBox chkCheckAll;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit Dispose; finalizer
            // calls skip this branch.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportExcel_HangHoa));
            this.gridControlShow = new DevExpress.XtraGrid.GridControl();
            this.gridViewShow = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDVT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNhom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChoose = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGhiChu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.rItemGridLookUpEditTienTeView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnReadFromExcel = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTeView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlShow
            // 
            this.gridControlShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlShow.Location = new System.Drawing.Point(12, 25);
            this.gridControlShow.MainView = this.gridViewShow;
            this.gridControlShow.Name = "gridControlShow";
            this.gridControlShow.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControlShow.Size = new System.Drawing.Size(1452, 637);
            this.gridControlShow.TabIndex = 2126;
            this.gridControlShow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewShow});
            // 
            // gridViewShow
            // 
            this.gridViewShow.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn8,
            this.colMa,
            this.colMaHang,
            this.colTen,
            this.colDVT,
            this.gridColumn14,
            this.gridColumn13,
            this.gridColumn10,
            this.gridColumn9,
            this.colNhom,
            this.gridColumn12,
            this.gridColumn4,
            this.colSoLuongDat,
            this.gridColumn1,
            this.gridColumn7,
            this.gridColumn6,
            this.gridColumn5,
            this.gridColumn3,
            this.colChoose,
            this.colGhiChu});
            this.gridViewShow.GridControl = this.gridControlShow;
            this.gridViewShow.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewShow.IndicatorWidth = 35;
            this.gridViewShow.Name = "gridViewShow";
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
            this.gridColumn11.FieldName = "Column1";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Width = 40;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "ĐVT";
            this.gridColumn8.FieldName = "DonViTinh";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 12;
            this.gridColumn8.Width = 59;
            // 
            // colMa
            // 
            this.colMa.Caption = "Giá bán lẻ (excel)";
            this.colMa.FieldName = "Column5";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Column8", "{0:### ### ### ##0.###}")});
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 4;
            this.colMa.Width = 107;
            // 
            // colMaHang
            // 
            this.colMaHang.Caption = "Mã hàng (excel)";
            this.colMaHang.FieldName = "Column2";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowEdit = false;
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 1;
            this.colMaHang.Width = 103;
            // 
            // colTen
            // 
            this.colTen.Caption = "Tên hàng (excel)";
            this.colTen.FieldName = "Column4";
            this.colTen.Name = "colTen";
            this.colTen.OptionsColumn.AllowEdit = false;
            this.colTen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTen.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 2;
            this.colTen.Width = 164;
            // 
            // colDVT
            // 
            this.colDVT.Caption = "ĐVT (excel)";
            this.colDVT.FieldName = "Column10";
            this.colDVT.Name = "colDVT";
            this.colDVT.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDVT.Visible = true;
            this.colDVT.VisibleIndex = 3;
            this.colDVT.Width = 71;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "CK bán lẻ (excel)";
            this.gridColumn14.FieldNameSortGroup = "Column7";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 7;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "CK mua (excel)";
            this.gridColumn13.FieldName = "Column8";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "CK bán buôn (excel)";
            this.gridColumn10.FieldName = "Column9";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Mã thuế suất (excel)";
            this.gridColumn9.FieldNameSortGroup = "Column6";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 6;
            // 
            // colNhom
            // 
            this.colNhom.Caption = "Nhóm hàng (excel)";
            this.colNhom.FieldName = "Column3";
            this.colNhom.Name = "colNhom";
            this.colNhom.Visible = true;
            this.colNhom.VisibleIndex = 5;
            this.colNhom.Width = 99;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Mã hàng";
            this.gridColumn12.FieldName = "Ma";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 10;
            this.gridColumn12.Width = 67;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Tên hàng";
            this.gridColumn4.FieldName = "Ten";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.Tag = "Column8";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 11;
            this.gridColumn4.Width = 146;
            // 
            // colSoLuongDat
            // 
            this.colSoLuongDat.Caption = "Giá bán lẻ";
            this.colSoLuongDat.FieldName = "GiaBia";
            this.colSoLuongDat.Name = "colSoLuongDat";
            this.colSoLuongDat.OptionsColumn.AllowEdit = false;
            this.colSoLuongDat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuongDat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongDat", "{0:### ### ### ###.###}")});
            this.colSoLuongDat.Visible = true;
            this.colSoLuongDat.VisibleIndex = 13;
            this.colSoLuongDat.Width = 72;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nhóm hàng";
            this.gridColumn1.FieldName = "NhomVTHH";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongThucNhan", "{0:### ### ### ###.###}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 14;
            this.gridColumn1.Width = 76;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "CK Bán lẻ";
            this.gridColumn7.FieldName = "CKBanLe";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 16;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "CK mua";
            this.gridColumn6.FieldName = "CKMua";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 17;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "CK bán buôn";
            this.gridColumn5.FieldName = "CKBanBuon";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 18;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Mã thuế suất";
            this.gridColumn3.FieldName = "MaThueSuat";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 15;
            // 
            // colChoose
            // 
            this.colChoose.Caption = "Chọn";
            this.colChoose.FieldName = "Choose";
            this.colChoose.Name = "colChoose";
            this.colChoose.Visible = true;
            this.colChoose.VisibleIndex = 0;
            this.colChoose.Width = 46;
            // 
            // colGhiChu
            // 
            this.colGhiChu.Caption = "Kiểm tra CSDL";
            this.colGhiChu.FieldName = "KiemTraDB";
            this.colGhiChu.Name = "colGhiChu";
            this.colGhiChu.Visible = true;
            this.colGhiChu.VisibleIndex = 19;
            this.colGhiChu.Width = 108;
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
            this.rItemGridLookUpEditTienTe.View = this.rItemGridLookUpEditTienTeView;
            // 
            // rItemGridLookUpEditTienTeView
            // 
            this.rItemGridLookUpEditTienTeView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.rItemGridLookUpEditTienTeView.Name = "rItemGridLookUpEditTienTeView";
            this.rItemGridLookUpEditTienTeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.rItemGridLookUpEditTienTeView.OptionsView.ShowGroupPanel = false;
            // 
            // btnReadFromExcel
            // 
            this.btnReadFromExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcel.Image")));
            this.btnReadFromExcel.Location = new System.Drawing.Point(12, 668);
            this.btnReadFromExcel.Name = "btnReadFromExcel";
            this.btnReadFromExcel.Size = new System.Drawing.Size(100, 23);
            this.btnReadFromExcel.TabIndex = 2125;
            this.btnReadFromExcel.TabStop = false;
            this.btnReadFromExcel.Text = "Đọc từ Excel";
            this.btnReadFromExcel.Click += new System.EventHandler(this.btnReadFromExcel_Click);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 6;
            this.gridColumn2.Width = 84;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(153, 668);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(184, 23);
            this.btnSave.TabIndex = 2127;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Cập nhật hàng hóa đã chọn";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.AutoSize = true;
            this.chkCheckAll.Location = new System.Drawing.Point(27, 6);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(68, 17);
            this.chkCheckAll.TabIndex = 2128;
            this.chkCheckAll.Text = "Chọn tất";
            this.chkCheckAll.UseVisualStyleBackColor = true;
            this.chkCheckAll.CheckedChanged += new System.EventHandler(this.chkCheckAll_CheckedChanged);
            // 
            // FrmImportExcel_HangHoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1476, 703);
            this.Controls.Add(this.chkCheckAll);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gridControlShow);
            this.Controls.Add(this.btnReadFromExcel);
            this.Name = "FrmImportExcel_HangHoa";
            this.Text = "Đọc từ excel - vật tư hàng hóa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmImportExcel_HangHoa_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTeView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public FrmImportExcel_HangHoa()
        {
            // Builds every control and column binding; the Load handler later overrides the
            // designer's AllowEdit flags.
            InitializeComponent();
        }

        #region PROPERTIETS
        /// <summary>
        /// Save, export and tick-all all read rows through this property, because the grid is their
        /// only link to the loaded table.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                // Rows come back live only when the grid is bound straight to a DataTable.
                // DataView.ToTable builds a new table, so edits to its rows do not reach the grid.
                // With no data bound this returns null.
                if (gridControlShow.DataSource is DataTable)
                    return gridControlShow.DataSource as DataTable;
                else if (gridControlShow.DataSource is DataView)
                    return (gridControlShow.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }
        #endregion

        #region EVENTS
        #region FormEventHandlers
        private void FrmImportExcel_HangHoa_Load(object sender, EventArgs e)
        {
            try
            {
                if (gridViewShow != null)
                {
                    // Colours each row by its KiemTraDB text, which btnReadFromExcel_Click fills
                    // in.
                    gridViewShow.RowCellStyle += gridViewShow_RowCellStyle;
                }
                // The loop runs even if the null check above fails, so a missing view ends up in
                // the catch below.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewShow.Columns)
                {
                    // Overrides every AllowEdit set in the designer so that only the Choose tick
                    // box can be edited. All other cells are read-only views of the sheet or the
                    // database.
                    col.OptionsColumn.AllowEdit = (col.FieldName == "Choose");
                }

            }
            catch (Exception ex)
            {
                // A failure here is shown and logged, and the form still opens.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        #region gridView
        /// <summary>
        /// Called once for each visible cell, so giving each cell of a flagged row the same colour
        /// shades the whole row.
        /// </summary>
        private void gridViewShow_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (view == null) return;
                // Negative handles belong to special rows such as the auto-filter row, which have
                // no KiemTraDB value.
                if (e.RowHandle >= 0)
                {
                    // A DBNull cell gives null through "as string", so rows that never received a
                    // note keep the default colour.
                    string status = view.GetRowCellValue(e.RowHandle, "KiemTraDB") as string;
                    if (!string.IsNullOrEmpty(status))
                    {
                        // A non-empty KiemTraDB means the item is missing from the database or
                        // differs from it. Identical rows keep the default colour.
                        e.Appearance.BackColor = System.Drawing.Color.LightPink;                        
                    }

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        #region ToolbarEvent
        private void btnReadFromExcel_Click(object sender, EventArgs e)
        {
            try
            {
                //Đọc dữ liệu từ excel
                DataTable dt = ImportFromExcel.ImportExcelToDataTable();
                // No file, or an empty sheet, ends here with a message; the finally block still
                // runs.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                //Lấy những dòng có chứa mã hàng hóa
                dt = dt.Select("Column2 <> '' OR Column4 <> ''").CopyToDataTable();
                // If the filter above matches no rows, CopyToDataTable has already thrown and the
                // catch reports it. Otherwise N counts only rows with a code or a name.
                int N = dt.Rows.Count;
                // A one-based counter used only for the progress text.
                int n = 1;
                // SetProperty reads Column1 to Column17, so a sheet with fewer columns is skipped
                // silently. The grid is left as it was.
                if (dt.Columns.Count >= 17)
                {
                    //bắt đầu tiến trình
                    FrmProgressBar.StartShowProgress();
                    //Tạo các cột mới để chứa dữ liệu hiển thị trên grid
                    dt.Columns.Add("VatTuHangHoa1ID", typeof(Guid));
                    // Grid columns bind to these names, so renaming one blanks its grid column.
                    // VatTuHangHoa1ID is later read by save to choose between update and insert.
                    dt.Columns.Add("Ma", typeof(string));
                    dt.Columns.Add("Ten", typeof(string));
                    dt.Columns.Add("DonViTinh", typeof(string));
                    dt.Columns.Add("GiaBia", typeof(decimal));
                    dt.Columns.Add("NhomVTHH", typeof(string));
                    dt.Columns.Add("MaThueSuat", typeof(string));
                    dt.Columns.Add("CKBanLe", typeof(decimal));
                    dt.Columns.Add("CKMua", typeof(decimal));
                    dt.Columns.Add("CKBanBuon", typeof(decimal));
                    // Read by gridViewShow_RowCellStyle to pick the row colour.
                    dt.Columns.Add("KiemTraDB", typeof(string));
                    // The only column left editable by the Load handler.
                    dt.Columns.Add("Choose", typeof(bool));
                    //Lấy dữ liệu ra từ dt để đưa vào 
                    string ChkSaiKhac;
                    string MaHang, NhomHang, TenHang, MaThueSuat, DonViTinh;
                    decimal GiaBan, CKBanLe, CKMua, CKMuaBuon;
                    Lists.VatTuHangHoa vthh;
                    ThueSuat ts;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Reset for each row so that one row's note never carries into the next.
                        ChkSaiKhac = "";
                        //Lấy các cột trong excel                        
                        MaHang = CommonLib.ConvertToString(row["Column2"]).Trim();
                        // Column3 holds the group code and is compared with the stored group's Ma.
                        NhomHang = CommonLib.ConvertToString(row["Column3"]).Trim();
                        TenHang = CommonLib.ConvertToString(row["Column4"]).Trim();
                        GiaBan = CommonLib.ConvertToDecimal(row["Column5"]);
                        MaThueSuat = CommonLib.ConvertToString(row["Column6"]).Trim();
                        CKBanLe = CommonLib.ConvertToDecimal(row["Column7"]);
                        CKMua = CommonLib.ConvertToDecimal(row["Column8"]);
                        CKMuaBuon = CommonLib.ConvertToDecimal(row["Column9"]);
                        DonViTinh = CommonLib.ConvertToString(row["Column10"]).Trim();

                        vthh = null;
                        // Items are matched by the sheet code alone; the name is never used to
                        // find an item.
                        vthh = DanhMucVatTuHangHoa.GetByMa(MaHang);
                        // The tax code is looked up in the tax catalogue. When it is not found,
                        // the tax comparison below is skipped.
                        ts = DanhMucThueSuat.Instance.GetByProperty("Ma", MaThueSuat);
                        // A row whose code and name are both blank after trimming, such as a code
                        // made only of spaces that passed the earlier filter, gets in only if the
                        // lookup returns an item. Otherwise its Choose and KiemTraDB stay empty.
                        if (vthh != null || MaHang != "" || TenHang != "")
                        {
                            // Within the outer test, a null lookup always means the code or the
                            // name is non-empty, so this branch is taken for every unmatched row.
                            if (vthh == null && (MaHang != "" || TenHang != ""))
                            {
                                // Rows not found by code get only this note. VatTuHangHoa1ID and
                                // the database columns stay empty.
                                ChkSaiKhac = "Chưa có trong CSDL";
                                row["KiemTraDB"] = ChkSaiKhac;
                            }
                            else
                            {
                                // Each differing field adds its label. For example, a price and a
                                // retail discount mismatch give "Khác: Giá bán lẻ; CK bán lẻ; ".
                                if (MaHang != vthh.Ma) ChkSaiKhac = "Mã; ";
                                // Decimal equality ignores trailing zeros, so 100000 equals
                                // 100000.00, but any other difference in value is flagged.
                                if (GiaBan != vthh.GiaBia) ChkSaiKhac += "Giá bán lẻ; ";
                                if (NhomHang != vthh.NhomVatTuHangHoa.Ma) ChkSaiKhac += "Mã nhóm; ";
                                // PhanTramThue holds the tax code, because SetProperty stores
                                // ts.Ma there. Rows with an unknown tax code are therefore never
                                // flagged on tax.
                                if (ts != null) if (ts.Ma != vthh.PhanTramThue) ChkSaiKhac += "Mã thuế suất; ";
                                if (CKBanLe != vthh.ChietKhauBanLe) ChkSaiKhac += "CK bán lẻ; ";
                                if (CKMua != vthh.ChietKhauMua) ChkSaiKhac += "CK mua; ";
                                // The sheet's wholesale discount (Column9) is compared with
                                // ChietKhauBan, the same field that SetProperty writes it to.
                                if (CKMuaBuon != vthh.ChietKhauBan) ChkSaiKhac += "CK bán buôn; ";
                                // The prefix is added only when at least one field differs.
                                // Matching rows keep an empty note, so they are not highlighted.
                                if (ChkSaiKhac != "") ChkSaiKhac = "Khác: " + ChkSaiKhac;
                                // The stored values are copied in so that the grid shows sheet and
                                // database values side by side.
                                row["VatTuHangHoa1ID"] = vthh.ID;
                                row["Ma"] = vthh.Ma;
                                row["Ten"] = vthh.Ten;
                                row["DonViTinh"] = vthh.DonViTinh;
                                row["GiaBia"] = vthh.GiaBia;
                                row["NhomVTHH"] = vthh.NhomVatTuHangHoa.Ma;
                                // The tax column shows the stored tax code, not a rate.
                                row["MaThueSuat"] = vthh.PhanTramThue;
                                row["CKBanLe"] = vthh.ChietKhauBanLe;
                                row["CKMua"] = vthh.ChietKhauMua;
                                row["CKBanBuon"] = vthh.ChietKhauBan;
                                row["KiemTraDB"] = ChkSaiKhac;
                            }
                            // Missing and differing rows start ticked and identical rows start
                            // unticked. The user can change this before saving.
                            row["Choose"] = ChkSaiKhac != "";
                        }
                        // Uses a post-increment, so the first row reports 1/N and the last reports
                        // N/N.
                        FrmProgressBar.Status = string.Format("Kiểm tra hàng hóa trong CSDL được {0}/{1} hàng", n++, N);
                    }
                    // The DataTable is bound directly, so _GridDataSouce returns this same table
                    // and edits to the ticks land in its rows.
                    gridControlShow.DataSource = dt;
                    // Applies the shared number format to the grid's numeric columns after
                    // binding.
                    FrmBase.FormatNumberInGridView(gridViewShow);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column or a throwing lookup, leaves the grid as
                // it was before the click.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                //Ket thuc tien trinh
                FrmProgressBar.FinishShowProgress();
            }

        }


        #endregion
        #region Button Events
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Answering No skips all writes; only the finally block runs.
                if (MessageBox.Show("Bạn có chắc chắn muốn cập nhật các hàng hóa đã chọn vào dữ liệu?.\nSẽ không thể khôi phục lại sau khi cập nhật.", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    bool choose = false;
                    Guid Vthh1ID;
                    Lists.VatTuHangHoa vthh;
                    string MaHang, TenHang;
                    // Walks every row, including rows hidden by the auto filter. Only the Choose
                    // flag decides what is written.
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        // Only rows the user left ticked, or that were ticked on read, go on to be
                        // written.
                        choose = CommonLib.ConvertToBool(row["Choose"]);
                        if (choose)
                        {
                            // Rows that were missing at read time have no VatTuHangHoa1ID. When
                            // the lookup finds nothing, the row takes the insert branch.
                            Vthh1ID = CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]);
                            vthh = DanhMucVatTuHangHoa.Instance.GetByID(Vthh1ID);
                            // The code and name come from the sheet columns, not from Ma and Ten,
                            // so sheet values win.
                            MaHang = CommonLib.ConvertToString(row["Column2"]).Trim();
                            TenHang = CommonLib.ConvertToString(row["Column4"]).Trim();
                            //Chưa tồn tại vthh
                            if (vthh == null)
                            {
                                // A blank item is created first so that SetProperty has an object
                                // to fill.
                                vthh = DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                                // A throw from SetProperty, such as an unknown group, stops the
                                // loop before this row is inserted.
                                vthh = SetProperty(vthh, row);
                                // An empty sheet code gets a generated barcode instead. The code
                                // is written back into Column2, so the exported sheet carries it.
                                if (MaHang != "") //Khác rỗng thì gán ln mã hàng lại nếu ko sẽ lấy mã default là mã vừa sinh ra
                                    vthh.Ma = MaHang;
                                else
                                {
                                    // The generated code replaces the blank sheet code, so the
                                    // item still gets a code.
                                    vthh.Ma = DanhMucVatTuHangHoa.GenBarCode();
                                    row["Column2"] = vthh.Ma;//Gán ngược lại mã hàng hóa vừa nhập trong DB                                    
                                }                                
                                // The name is set only on insert. Updates keep the stored name.
                                vthh.Ten = TenHang;
                                // Each row is written as soon as it is processed. If SetProperty
                                // throws on a later row, the rows before it stay saved and the
                                // rest are not touched.
                                vthh.InsertToDB();
                                // Storing the new ID makes a later save of this row take the
                                // update branch instead of inserting again.
                                row["VatTuHangHoa1ID"] = vthh.ID;
                                // Unticking the row keeps a repeat save from touching it.
                                row["Choose"] = false;
                            }
                            else
                            {
                                // The same field copy as for inserts. The code is replaced only
                                // when the sheet gives one; otherwise the stored code is written
                                // back to the sheet column.
                                vthh = SetProperty(vthh, row);
                                if (MaHang != "") //Khác rỗng thì gán ln mã hàng lại nếu ko sẽ lấy mã default là mã vừa sinh ra                                    
                                    vthh.Ma = MaHang;
                                else
                                    row["Column2"] = vthh.Ma; //Gán ngược lại mã hàng hóa vừa cập nhật trong DB                                    
                                // Updated rows stay ticked, so saving again rewrites them with the
                                // same values.
                                vthh.UpdateToDB();
                            }
                        }
                    }

                    #region Xuất ra excel file mới
                    //Hỏi và xuất file mới
                    if (MessageBox.Show("Đã cập nhật xong.\nBạn có muốn xuất lại ra file excel những hàng nhập thành công để sử dụng nhập hàng không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Xuất ra excel viết riêng
                        ExportToExcel.ExportDataToExcelKhongSTT(_GridDataSouce);
                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {
                // Rows saved before the failing one stay saved, and the export question is not
                // asked.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                //Kết thúc tiến trình
                FrmProgressBar.FinishShowProgress();
            }
        }


        #endregion
        #endregion
        #region PUBLIC_AND_PRIVATE_METHODS
        /// <summary>
        /// Copies the sheet columns onto the item without saving it. The caller sets Ma and Ten
        /// afterwards, then inserts or updates.
        /// </summary>
        private Lists.VatTuHangHoa SetProperty(Lists.VatTuHangHoa vthh, DataRow row)
        {
            try
            {
                // Used only to name the sheet row in the error below.
                string stt = CommonLib.ConvertToString(row["Column1"]).Trim();                
                string MaNhom = CommonLib.ConvertToString(row["Column3"]).Trim();
                decimal GiaBan = CommonLib.ConvertToDecimal(row["Column5"]);
                string MaThueSuat = CommonLib.ConvertToString(row["Column6"]).Trim();
                decimal CKBanLe = CommonLib.ConvertToDecimal(row["Column7"]);
                decimal CKMua = CommonLib.ConvertToDecimal(row["Column8"]);
                decimal CKMuaBuon = CommonLib.ConvertToDecimal(row["Column9"]);
                string DonViTinh = CommonLib.ConvertToString(row["Column10"]).Trim();
                string TacGia = CommonLib.ConvertToString(row["Column11"]).Trim();
                string NhaXuatBan = CommonLib.ConvertToString(row["Column12"]).Trim();
                string NuocSX = CommonLib.ConvertToString(row["Column13"]).Trim();
                string GhiChu = CommonLib.ConvertToString(row["Column14"]).Trim();
                string KichThuoc = CommonLib.ConvertToString(row["Column15"]).Trim();
                string SoTrang = CommonLib.ConvertToString(row["Column16"]).Trim();
                // Column17 is matched against the Ma of the business-party catalogue.
                string MaDoiTuongNghiepVu = CommonLib.ConvertToString(row["Column17"]).Trim();

                NhomVatTuHangHoa nvt = DanhMucNhomVatTuHangHoa.Instance.GetByMa(MaNhom);
                ThueSuat ts = DanhMucThueSuat.Instance.GetByProperty("Ma", MaThueSuat);
                // These three lookups run before the group check, so each row costs three
                // catalogue reads even when it fails.
                DoiTuongNghiepVu dt = DanhMucDoiTuongNghiepVu.Instance.GetByProperty("Ma", MaDoiTuongNghiepVu);
                // The group is required. A group code missing from the catalogue stops the whole
                // save, and the message names the sheet's row number from Column1.
                if (nvt == null)
                {
                    throw new Exception(string.Format("Dòng {0}: Mã nhóm {1} không có trong Danh mục nhóm hàng hóa.", stt, MaNhom));
                }
                // The group must be set from the catalogue object, because the read step compares
                // against NhomVatTuHangHoa.Ma.
                vthh.NhomVatTuHangHoa = nvt;
                vthh.GiaBia = GiaBan;
                vthh.TacGia = TacGia;
                vthh.NhaXuatBan = NhaXuatBan;
                vthh.ChietKhauBanLe = CKBanLe;
                vthh.ChietKhauBan = CKMuaBuon;
                vthh.ChietKhauMua = CKMua;
                // This value is overwritten by the business party's name when Column17 matches
                // one.
                vthh.NguonCungCap = NuocSX;
                // The current selling price is always the sheet's retail price.
                vthh.GiaBanHienTai = GiaBan;
                // CKMua is a percentage taken off the retail price. For example, a price of 100000
                // with CKMua of 20 gives 100000 × (80 / 100) = 80000.
                vthh.GiaMuaHienTai = GiaBan * ((100 - CKMua) / 100);
                vthh.DonViTinh = DonViTinh;
                // Every saved row is marked active, including updates to items that were inactive.
                vthh.TrangThai = true;
                vthh.KichThuoc = KichThuoc;
                vthh.SoTrang = SoTrang;
                vthh.GhiChu = GhiChu;
                // An unknown or blank Column17 leaves the item's stored business party unchanged.
                if (dt != null)
                {
                    vthh.DoiTuongNghiepVu = dt;
                    vthh.NguonCungCap = dt.Ten;
                }
                // When the tax code is unknown, the item's existing tax fields are left unchanged.
                if (ts != null)
                {
                    // The tax code goes into PhanTramThue, which is the field the read step
                    // compares with the sheet's tax code.
                    vthh.PhanTramThue = ts.Ma;
                    // MucThueSuat is stored as a fraction and turned into a percent here. For
                    // example, 0.1 becomes 10.
                    vthh.PhanTramThue1 = ts.MucThueSuat * 100;
                }
                return vthh;
            }
            catch (Exception ex)
            {
                // The exception reaches btnSave_Click, whose catch ends the save loop and shows
                // the message.
                throw ex;
            }
        }
        private void chkCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When no data is loaded, the table is null. The exception is swallowed, and the
                // filter is still cleared below.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    // Every row is set, including rows hidden by the filter and rows that the read
                    // step left without a note.
                    row["Choose"] = chkCheckAll.Checked;
                }                
            }
            catch (Exception)
            {}
            // Clears the auto-filter row so that every row whose tick was just changed is visible
            // again.
            gridViewShow.ActiveFilterString = "";
            // Repaints the grid so that the new ticks show, because the rows were changed directly
            // in the table rather than through the view.
            gridViewShow.RefreshData();
        }
        #endregion
    }
}
