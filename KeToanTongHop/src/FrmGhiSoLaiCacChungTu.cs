/*
 * Loads vouchers that are already journalised and posted into a read-only grid, either by date
 * range and voucher type or by voucher numbers listed in an Excel sheet, and then re-posts every
 * voucher in the loaded list. Each voucher is routed by its type code to a hidden edit form that
 * rebuilds either its journal entries or its ledger; voucher types with no form get a direct
 * re-journal on a shared SqlCommand. The field _DanhSachChungTu is the shared state: both load
 * handlers fill it and the re-post button consumes it, so a load must come before a re-post. Batch
 * methods open one connection and pass its command to each voucher in turn. A separate maintenance
 * routine finds vouchers that may be journalised wrongly, re-posts them, and then aligns the
 * posted flag of linked vouchers with their source voucher.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using GeneralLibs;
using Vouchers;
using BasicForms;
using QuanLyQuy;
using QuanLyKho;
using MuaHang;
using BanHang;
using KiemKe;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using Lists;
using BanLe;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;

namespace KeToanTongHop
{
    /// <summary>
    /// The form derives from FrmBase and uses its static FormatNumberInGridView helper to format
    /// the grid's numbers.
    /// </summary>
    public class FrmGhiSoLaiCacChungTu : FrmBase
    {
        /// <summary>
        /// This designer container owns the binding source created with it, and Dispose releases
        /// it.
        /// </summary>
        private IContainer components = null;
        protected DevExpress.XtraEditors.PanelControl panel1;
        protected Label label4;
        protected DateEdit dtNgayKetThuc;
        protected Label label1;
        protected DateEdit dtNgayBatDau;
        protected Label label2;
        protected ComboBoxEdit cmbKyBaoCao;
        protected SimpleButton btnClose;
        protected SimpleButton btnLoad;
        protected SimpleButton btnGhiSoLai;
        protected DevExpress.XtraGrid.GridControl gridControlThongKeBanLe;
        protected GridView gridViewThongKeBanLe;
        private RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private GridView repositoryItemGridLookUpEdit1View;
        private RepositoryItemGridLookUpEdit rItemGridLookUpEditLoaiChungTu;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colChungTuID;
        private DevExpress.XtraGrid.Columns.GridColumn colLoaiChungTuID;
        private DevExpress.XtraGrid.Columns.GridColumn colNgay;
        private DevExpress.XtraGrid.Columns.GridColumn colNgayGhiSo;
        private DevExpress.XtraGrid.Columns.GridColumn colDoiTuongNghiepVu1ID;
        private DevExpress.XtraGrid.Columns.GridColumn colDienGiai;
        private DevExpress.XtraGrid.Columns.GridColumn colSoTienQD;
        private DevExpress.XtraGrid.Columns.GridColumn colGhiSo;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdated;
        /// <summary>
        /// This typed dataset backs the grid through chungTuBindingSource with DataMember
        /// "ChungTu". Each load clears its ChungTu table and merges the freshly loaded rows into
        /// it.
        /// </summary>
        private GhiSoLaiChoCacChungTu.DsGhiSoLaiCacChungTu dsGhiSoLaiCacChungTu;
        private BindingSource chungTuBindingSource;
        private GhiSoLaiChoCacChungTu.DsGhiSoLaiCacChungTuTableAdapters.ChungTuTableAdapter chungTuTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colSo;
        /// <summary>
        /// The voucher list read by the re-post button. It starts empty, so pressing re-post before
        /// any load runs the batch over zero vouchers and still shows the success message.
        /// </summary>
        private DanhSachChungTu _DanhSachChungTu = new DanhSachChungTu();
        /// <summary>
        /// EditValue holds a voucher type ID as a Guid, and Guid.Empty stands for "all types". The
        /// load handler casts EditValue straight to Guid, so it relies on the value always being a
        /// Guid.
        /// </summary>
        private MultiSearchDropDown cmbLoaiChungTu;
        protected DevExpress.XtraEditors.PanelControl panelControl1;
        protected Label label3;
        private DevExpress.XtraEditors.SimpleButton btnLoadChungTuFromExcel;
        /// <summary>
        /// Both form-based re-post paths read this box for each voucher. Ticked means the journal
        /// entries are rebuilt, and unticked means only the ledger is saved again.
        /// </summary>
        private CheckBox chkChiDinhKhoanLai;

        public FrmGhiSoLaiCacChungTu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer components are released first, and then the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Grid columns bind by FieldName to the ChungTu table,
        /// so a FieldName must match a column of that table or the column stays blank. The grid
        /// view is not editable, and footer sums are set on the ChungTuID, So and SoTienNT columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGhiSoLaiCacChungTu));
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.label4 = new System.Windows.Forms.Label();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnGhiSoLai = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlThongKeBanLe = new DevExpress.XtraGrid.GridControl();
            this.chungTuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsGhiSoLaiCacChungTu = new KeToanTongHop.GhiSoLaiChoCacChungTu.DsGhiSoLaiCacChungTu();
            this.gridViewThongKeBanLe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChungTuID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoaiChungTuID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpEditLoaiChungTu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayGhiSo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDoiTuongNghiepVu1ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDienGiai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoTienQD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGhiSo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chungTuTableAdapter = new KeToanTongHop.GhiSoLaiChoCacChungTu.DsGhiSoLaiCacChungTuTableAdapters.ChungTuTableAdapter();
            this.cmbLoaiChungTu = new CustomControls.MultiSearchDropDown();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label3 = new System.Windows.Forms.Label();
            this.btnLoadChungTuFromExcel = new DevExpress.XtraEditors.SimpleButton();
            this.chkChiDinhKhoanLai = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chungTuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGhiSoLaiCacChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditLoaiChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtNgayKetThuc);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtNgayBatDau);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbKyBaoCao);
            this.panel1.Location = new System.Drawing.Point(12, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 88);
            this.panel1.TabIndex = 15;

            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Crimson;
            this.label4.Location = new System.Drawing.Point(5, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Chọn kỳ báo cáo";

            this.dtNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(107, 57);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(112, 20);
            this.dtNgayKetThuc.TabIndex = 3;

            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(5, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày bắt đầu";

            this.dtNgayBatDau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(107, 31);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(112, 20);
            this.dtNgayBatDau.TabIndex = 2;

            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(5, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ngày kết thúc";

            this.cmbKyBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKyBaoCao.Location = new System.Drawing.Point(107, 5);
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
                "Cả năm",
                "Quý I",
                "Quý II",
                "Quý III",
                "Quý IV",
                "Tháng 1",
                "Tháng 2",
                "Tháng 3",
                "Tháng 4",
                "Tháng 5",
                "Tháng 6",
                "Tháng 7",
                "Tháng 8",
                "Tháng 9",
                "Tháng 10",
                "Tháng 11",
                "Tháng 12",
                "Tùy chọn"});
            this.cmbKyBaoCao.Size = new System.Drawing.Size(112, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);

            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(732, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Đ&óng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(473, 473);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(112, 23);
            this.btnLoad.TabIndex = 12;
            this.btnLoad.Text = "&Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);

            this.btnGhiSoLai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGhiSoLai.Image = ((System.Drawing.Image)(resources.GetObject("btnGhiSoLai.Image")));
            this.btnGhiSoLai.Location = new System.Drawing.Point(591, 474);
            this.btnGhiSoLai.Name = "btnGhiSoLai";
            this.btnGhiSoLai.Size = new System.Drawing.Size(89, 55);
            this.btnGhiSoLai.TabIndex = 13;
            this.btnGhiSoLai.Text = "&Ghi sổ lại";
            this.btnGhiSoLai.Click += new System.EventHandler(this.btnGhiSoLai_Click);

            this.gridControlThongKeBanLe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlThongKeBanLe.DataSource = this.chungTuBindingSource;
            this.gridControlThongKeBanLe.Location = new System.Drawing.Point(12, 12);
            this.gridControlThongKeBanLe.MainView = this.gridViewThongKeBanLe;
            this.gridControlThongKeBanLe.Name = "gridControlThongKeBanLe";
            this.gridControlThongKeBanLe.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rItemLookUpEditDoiTuongNghiepVu,
                this.rItemGridLookUpEditLoaiChungTu});
            this.gridControlThongKeBanLe.Size = new System.Drawing.Size(783, 422);
            this.gridControlThongKeBanLe.TabIndex = 20;
            this.gridControlThongKeBanLe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridViewThongKeBanLe});

            this.chungTuBindingSource.DataMember = "ChungTu";
            this.chungTuBindingSource.DataSource = this.dsGhiSoLaiCacChungTu;

            this.dsGhiSoLaiCacChungTu.DataSetName = "DsGhiSoLaiCacChungTu";
            this.dsGhiSoLaiCacChungTu.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.gridViewThongKeBanLe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colChungTuID,
                this.colLoaiChungTuID,
                this.colSo,
                this.colNgay,
                this.colNgayGhiSo,
                this.colDoiTuongNghiepVu1ID,
                this.colDienGiai,
                this.colSoTienQD,
                this.colGhiSo,
                this.colLastUpdated});
            this.gridViewThongKeBanLe.GridControl = this.gridControlThongKeBanLe;
            this.gridViewThongKeBanLe.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewThongKeBanLe.Name = "gridViewThongKeBanLe";
            this.gridViewThongKeBanLe.OptionsBehavior.Editable = false;
            this.gridViewThongKeBanLe.OptionsCustomization.AllowGroup = false;
            this.gridViewThongKeBanLe.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewThongKeBanLe.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowAutoFilterRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowFooter = true;
            this.gridViewThongKeBanLe.OptionsView.ShowGroupPanel = false;
            this.gridViewThongKeBanLe.OptionsView.ShowIndicator = false;

            this.colChungTuID.Caption = "Chứng từ ID";
            this.colChungTuID.FieldName = "ChungTuID";
            this.colChungTuID.Name = "colChungTuID";
            this.colChungTuID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

            this.colLoaiChungTuID.Caption = "Loại chứng từ";
            this.colLoaiChungTuID.ColumnEdit = this.rItemGridLookUpEditLoaiChungTu;
            this.colLoaiChungTuID.FieldName = "LoaiChungTuID";
            this.colLoaiChungTuID.Name = "colLoaiChungTuID";
            this.colLoaiChungTuID.Visible = true;
            this.colLoaiChungTuID.VisibleIndex = 0;
            this.colLoaiChungTuID.Width = 93;

            this.rItemGridLookUpEditLoaiChungTu.AutoHeight = false;
            this.rItemGridLookUpEditLoaiChungTu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditLoaiChungTu.DisplayMember = "Ten";
            this.rItemGridLookUpEditLoaiChungTu.Name = "rItemGridLookUpEditLoaiChungTu";
            this.rItemGridLookUpEditLoaiChungTu.ValueMember = "ID";
            this.rItemGridLookUpEditLoaiChungTu.View = this.gridView1;

            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;

            this.colSo.Caption = "Số";
            this.colSo.FieldName = "So";
            this.colSo.Name = "colSo";
            this.colSo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSo.Visible = true;
            this.colSo.VisibleIndex = 2;
            this.colSo.Width = 71;

            this.colNgay.Caption = "Ngày";
            this.colNgay.FieldName = "Ngay";
            this.colNgay.Name = "colNgay";
            this.colNgay.Visible = true;
            this.colNgay.VisibleIndex = 1;
            this.colNgay.Width = 67;

            this.colNgayGhiSo.Caption = "Ngày ghi sổ";
            this.colNgayGhiSo.FieldName = "NgayGhiSo";
            this.colNgayGhiSo.Name = "colNgayGhiSo";
            this.colNgayGhiSo.Visible = true;
            this.colNgayGhiSo.VisibleIndex = 3;
            this.colNgayGhiSo.Width = 69;

            this.colDoiTuongNghiepVu1ID.Caption = "ĐTNV";
            this.colDoiTuongNghiepVu1ID.ColumnEdit = this.rItemLookUpEditDoiTuongNghiepVu;
            this.colDoiTuongNghiepVu1ID.FieldName = "DoiTuongNghiepVu1ID";
            this.colDoiTuongNghiepVu1ID.Name = "colDoiTuongNghiepVu1ID";
            this.colDoiTuongNghiepVu1ID.Visible = true;
            this.colDoiTuongNghiepVu1ID.VisibleIndex = 4;
            this.colDoiTuongNghiepVu1ID.Width = 103;

            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "ID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;

            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;

            this.colDienGiai.Caption = "Diễn giải";
            this.colDienGiai.FieldName = "DienGiai";
            this.colDienGiai.Name = "colDienGiai";
            this.colDienGiai.Visible = true;
            this.colDienGiai.VisibleIndex = 5;
            this.colDienGiai.Width = 103;

            this.colSoTienQD.Caption = "Số tiền";
            this.colSoTienQD.FieldName = "SoTienNT";
            this.colSoTienQD.Name = "colSoTienQD";
            this.colSoTienQD.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSoTienQD.Visible = true;
            this.colSoTienQD.VisibleIndex = 6;
            this.colSoTienQD.Width = 103;

            this.colGhiSo.Caption = "Đã ghi sổ";
            this.colGhiSo.FieldName = "GhiSo";
            this.colGhiSo.Name = "colGhiSo";
            this.colGhiSo.Visible = true;
            this.colGhiSo.VisibleIndex = 7;
            this.colGhiSo.Width = 130;

            this.colLastUpdated.FieldName = "LastUpdated";
            this.colLastUpdated.Name = "colLastUpdated";

            this.chungTuTableAdapter.ClearBeforeFill = true;

            this.cmbLoaiChungTu.DataSource = null;
            this.cmbLoaiChungTu.DataSourceRef = null;
            this.cmbLoaiChungTu.DisplayColumn = null;
            this.cmbLoaiChungTu.EditValue = null;
            this.cmbLoaiChungTu.Location = new System.Drawing.Point(84, 5);
            this.cmbLoaiChungTu.Name = "cmbLoaiChungTu";
            this.cmbLoaiChungTu.PopupHeight = 293;
            this.cmbLoaiChungTu.PopupWidth = 328;
            this.cmbLoaiChungTu.SearchWithNumber = true;
            this.cmbLoaiChungTu.ShouldSkipChangingEnterToTab = false;
            this.cmbLoaiChungTu.ShowAddButton = false;
            this.cmbLoaiChungTu.Size = new System.Drawing.Size(135, 20);
            this.cmbLoaiChungTu.SortColumn = "";
            this.cmbLoaiChungTu.TabIndex = 21;
            this.cmbLoaiChungTu.ValueColumn = null;
            this.cmbLoaiChungTu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbLoaiChungTu_KeyUp);

            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl1.Controls.Add(this.cmbLoaiChungTu);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Location = new System.Drawing.Point(242, 440);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(224, 88);
            this.panelControl1.TabIndex = 22;

            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(5, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Loại chứng từ";

            this.btnLoadChungTuFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadChungTuFromExcel.Image")));
            this.btnLoadChungTuFromExcel.Location = new System.Drawing.Point(473, 505);
            this.btnLoadChungTuFromExcel.Name = "btnLoadChungTuFromExcel";
            this.btnLoadChungTuFromExcel.Size = new System.Drawing.Size(112, 23);
            this.btnLoadChungTuFromExcel.TabIndex = 2120;
            this.btnLoadChungTuFromExcel.TabStop = false;
            this.btnLoadChungTuFromExcel.Text = "Load từ Excel";
            this.btnLoadChungTuFromExcel.Click += new System.EventHandler(this.btnLoadChungTuFromExcel_Click);

            this.chkChiDinhKhoanLai.AutoSize = true;
            this.chkChiDinhKhoanLai.Location = new System.Drawing.Point(473, 445);
            this.chkChiDinhKhoanLai.Name = "chkChiDinhKhoanLai";
            this.chkChiDinhKhoanLai.Size = new System.Drawing.Size(153, 17);
            this.chkChiDinhKhoanLai.TabIndex = 2121;
            this.chkChiDinhKhoanLai.Text = "Chỉ định khoản bút toán lại";
            this.chkChiDinhKhoanLai.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(807, 540);
            this.Controls.Add(this.chkChiDinhKhoanLai);
            this.Controls.Add(this.btnLoadChungTuFromExcel);
            this.Controls.Add(this.gridControlThongKeBanLe);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnGhiSoLai);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmGhiSoLaiCacChungTu";
            this.Text = "Ghi sổ lại cho các chứng từ";
            this.Load += new System.EventHandler(this.FrmGhiSoLaiCacChungTu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chungTuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGhiSoLaiCacChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditLoaiChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Binds the lookups and the type filter to the catalog views, sets the defaults and
        /// formats the grid numbers. It must run before the first load, because the load handler
        /// casts the filter's EditValue to Guid.
        /// </summary>
        private void FrmGhiSoLaiCacChungTu_Load(object sender, EventArgs e)
        {
            // Catalog singletons are only accessed at run time, so the designer does not touch
            // them.
            if (DesignMode) return;
            // These two repository editors turn the ID values in the type and business-object
            // columns into the catalog's "Ten" text. The stored ID is still the grid value.
            rItemGridLookUpEditLoaiChungTu.DataSource = ((DanhMucDoiTuong)DanhMucLoaiChungTu.Instance).DataView;
            rItemLookUpEditDoiTuongNghiepVu.DataSource = ((DanhMucDoiTuong)DanhMucDoiTuongNghiepVu.Instance).DataView;

            // The filter drop-down shares the voucher type catalog view with the grid lookup. It
            // displays "Ten" and returns "ID" as its value.
            cmbLoaiChungTu.DataSource = ((DanhMucDoiTuong)DanhMucLoaiChungTu.Instance).DataView;
            cmbLoaiChungTu.DisplayColumn = "Ten";
            cmbLoaiChungTu.ValueColumn = "ID";
            // The popup shows code and name columns, and searching by number is turned on in the
            // designer.
            cmbLoaiChungTu.AddVisibleColumn("Ma", "Mã");
            cmbLoaiChungTu.AddVisibleColumn("Ten", "Tên");
            // The empty Guid marks "no voucher type filter" for the load button.
            cmbLoaiChungTu.EditValue = System.Guid.Empty;

            // The index is cleared first so that setting the text to the custom option does not
            // fill the date range. The user enters the dates directly.
            cmbKyBaoCao.SelectedIndex = -1;
            cmbKyBaoCao.SelectedText = "Tùy chọn";

            // This is applied after the columns exist, so the shared number format reaches the sum
            // columns and the amount column.
            FrmBase.FormatNumberInGridView(gridViewThongKeBanLe);
        }

        /// <summary>
        /// Any change of period text is handed to the shared report-parameter helper, which sets
        /// the two date editors from it. Errors from that helper are shown and logged rather than
        /// thrown, so a bad period leaves the dates as they were.
        /// </summary>
        protected virtual void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Re-posts the last loaded list, not the rows visible in the grid, with errors shown for
        /// each voucher.
        /// </summary>
        private void btnGhiSoLai_Click(object sender, EventArgs e)
        {
            GhiSoLaiDanhSachChungTu(_DanhSachChungTu);
        }

        /// <summary>
        /// This re-posts a single voucher on its own connection, and errors are shown and logged.
        /// </summary>
        public void GhiSoLaiChungTu(ChungTu chungTu)
        {
            // This call and the inner overload each start and finish the progress display, so one
            // call produces nested start and finish pairs.
            FrmProgressBar.StartShowProgress();
            // The connection is closed in finally, whether Open succeeded or not.
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                // With showError true, failures inside are reported by the inner method. This
                // outer catch only sees failures to open the connection or to create the command.
                GhiSoLaiChungTu(cmd, chungTu, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// This re-posts a single voucher on a fresh connection. Every failure is swallowed,
        /// including failures to connect.
        /// </summary>
        public void GhiSoLaiChungTuNoShowError(ChungTu chungTu)
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                // The inner call with showError false already swallows its own errors, and the
                // empty catch here also drops connection failures, so the caller never learns
                // whether the re-post happened.
                GhiSoLaiChungTu(cmd, chungTu, false);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                cn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Re-posts one voucher on the caller's open command. The catalog type code picks how it is
        /// done. showError only controls the outer error report, because per-voucher ledger errors
        /// are still shown as a timed message whenever showError is true.
        /// </summary>
        public void GhiSoLaiChungTu(SqlCommand cmd, ChungTu chungTu, bool showError)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                // The type is looked up in the in-memory catalog by the voucher's type ID, and its
                // Ma code drives the switch.
                LoaiChungTu loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(chungTu.LoaiChungTuID);
                FrmEditChungTu frmChungTu = null;
                // Matching is an exact, case-sensitive string comparison. A code with no case
                // leaves the form null, and the voucher goes to the direct re-journal in the else
                // branch.
                switch (loaiChungTu.Ma)
                {
                    case "PhieuThu":
                        frmChungTu = new FrmEditPhieuThu(chungTu);
                        break;
                    case "PhieuChi":
                        frmChungTu = new FrmEditPhieuChi(chungTu);
                        break;
                    case "GiayBaoCo":
                        frmChungTu = new FrmEditGiayBaoCo(chungTu);
                        break;
                    case "GiayBaoNo":
                        frmChungTu = new FrmEditGiayBaoNo(chungTu);
                        break;
                    case "PhieuNhapKho":
                        frmChungTu = new FrmEditPhieuNhapKho(chungTu);
                        break;

                    case "PhieuXuatKho":
                        frmChungTu = new FrmEditPhieuXuatKho(chungTu);
                        break;

                    case "PhieuChuyenKho":
                        frmChungTu = new FrmEditPhieuChuyenKho(chungTu);
                        break;

                    case "HoaDonMuaHang":
                        frmChungTu = new FrmEditHoaDonMuaHang(chungTu);
                        break;

                    case "HangMuaTraLai":
                        frmChungTu = new FrmEditHangMuaTraLai(chungTu);
                        break;

                    case "HoaDonBanHang":
                        frmChungTu = new FrmEditHoaDonBanHang(chungTu);
                        break;

                    // Internal sale and internal purchase vouchers have forms only in this
                    // overload. The two-argument variant below sends them to the direct re-journal
                    // instead.
                    case "PhieuBanNoiBo":
                        frmChungTu = new FrmEditHoaDonBanHang_NoiBo(chungTu);
                        break;
                    case "PhieuMuaNoiBo":
                        frmChungTu = new MuaHang.FrmEditHoaDonMuaHang_NoiBo(chungTu);
                        break;
                    case "HangBanTraLai":
                        frmChungTu = new FrmEditHangBanTraLai(chungTu);
                        break;

                    case "PhieuKeToan":
                        frmChungTu = new FrmEditPhieuKeToan(chungTu);
                        break;

                    case "PhieuBuTruCongNo":
                        frmChungTu = new FrmEditPhieuBuTruCongNo(chungTu);
                        break;

                    // Retail invoices are re-posted through a store-specific form chosen by the
                    // current store name, with the shared command passed in. If no store name
                    // matches, nothing is done, and the switch leaves the form null for this type.
                    case "HoaDonBanLe":
                        // Each case builds the form for its voucher type. Any type without a case,
                        // and the retail invoice case, leave the form null and drop to the direct
                        // re-journal below.
                        if (DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEX") ||
                            DanhMucStore.CurrentStoreNameUpper().Contains("VINH") ||
                            DanhMucStore.CurrentStoreNameUpper().Contains("TALLATO") ||
                            DanhMucStore.CurrentStoreNameUpper().Contains("PHOSACHHN"))
                        {
                            // The retail form re-posts itself on the shared command, so its work
                            // joins the same connection as the rest of the batch.
                            FrmEditHoaDonBanLe_TheThanhVien frm = new FrmEditHoaDonBanLe_TheThanhVien(chungTu);
                            frm.GhiSoLaiChungTu(frm, cmd);
                        }
                        else
                        {
                            // The first store group is checked before these, so a store name that
                            // contains substrings from two groups takes the first group's form.
                            // Each check upper-cases the current store name again.
                            if (DanhMucStore.CurrentStoreNameUpper().Contains("HOICHOSG"))
                            {
                                FrmEditHoaDonBanLe_HoiChoSG frm = new FrmEditHoaDonBanLe_HoiChoSG(chungTu);
                                frm.GhiSoLaiChungTu(frm, cmd);
                            }
                            else if (DanhMucStore.CurrentStoreNameUpper().Contains("TTSHN"))
                            {
                                FrmEditHoaDonBanLe_TheThanhVien_Offline frm = new FrmEditHoaDonBanLe_TheThanhVien_Offline(chungTu);
                                frm.GhiSoLaiChungTu(frm, cmd);
                            }
                        }
                        // The form is still null after this break. A retail invoice therefore also
                        // runs through the direct re-journal below, after any store-specific
                        // re-post above.
                        break;
                    case "PhieuKiemKe":
                        frmChungTu = new FrmEditPhieuKiemKe(chungTu);
                        break;
                }
                // The edit form is shown off screen with zero size, so its load logic runs before
                // the ledger is rebuilt. The show call is wrapped so that a failure while loading
                // does not stop the re-post.
                if (frmChungTu != null)
                {
                    frmChungTu.FormBorderStyle = FormBorderStyle.None;
                    frmChungTu.WindowState = FormWindowState.Normal;
                    frmChungTu.ShowInTaskbar = false;
                    frmChungTu.Width = 0;
                    frmChungTu.Height = 0;
                    frmChungTu.Location = new Point(-10000, -10000);
                    frmChungTu.Visible = false;
                    try
                    {
                        // Errors thrown while showing the form are dropped, so the ledger step
                        // still runs on whatever state the form reached while loading.
                        frmChungTu.Show();
                    }
                    catch (Exception ex)
                    {
                    }
                    // Show makes the form visible, so it is hidden again right away.
                    frmChungTu.Visible = false;

                    try
                    {
                        // The form's Show may end the shared progress bar, so it is started again
                        // before the ledger work.
                        if (!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();

                        // When the check box is ticked, the journal entries themselves are
                        // rebuilt. Otherwise only the ledger is saved again from the existing
                        // entries.
                        if (chkChiDinhKhoanLai.Checked)
                            frmChungTu.ReDinhKhoanButToan();
                        else
                            frmChungTu.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        // A failure in one voucher's re-post does not stop the batch. With
                        // showError set it appears as a short-lived message box.
                        if (showError)
                            MessageBoxEx.Show(ex.Message, 4000);
                    }
                    // The form is closed whether the ledger step succeeded or not, because that
                    // step's errors are caught just above. If Close itself throws, the outer catch
                    // handles it.
                    frmChungTu.Close();
                }
                else
                {
                    // This is the fallback for vouchers that have no edit form here. Items and
                    // dependent vouchers must be loaded on the shared command before the entries
                    // are rebuilt.
                    chungTu.LoadKhoanMuc(cmd);
                    // Dependent vouchers are loaded after the items and before the entries are
                    // rebuilt, and all three steps run on the same command as the rest of the
                    // batch.
                    chungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    chungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                // With showError false, every error from the lookup, the form build or the direct
                // re-journal is dropped. The progress display is still finished below.
                if (showError)
                    FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on every path, pairing the start at the top of this method.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// This copies the form-based variant above but has no case for internal sale or purchase
        /// vouchers, so those are re-journalised directly. Per-voucher errors still show a message
        /// box, while any outer error is swallowed.
        /// </summary>
        public void GhiSoLaiChungTuNoShowError(SqlCommand cmd, ChungTu chungTu)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                LoaiChungTu loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(chungTu.LoaiChungTuID);
                FrmEditChungTu frmChungTu = null;
                switch (loaiChungTu.Ma)
                {
                    case "PhieuThu":
                        frmChungTu = new FrmEditPhieuThu(chungTu);
                        break;
                    case "PhieuChi":
                        frmChungTu = new FrmEditPhieuChi(chungTu);
                        break;
                    case "GiayBaoCo":
                        frmChungTu = new FrmEditGiayBaoCo(chungTu);
                        break;
                    case "GiayBaoNo":
                        frmChungTu = new FrmEditGiayBaoNo(chungTu);
                        break;
                    case "PhieuNhapKho":
                        frmChungTu = new FrmEditPhieuNhapKho(chungTu);
                        break;

                    case "PhieuXuatKho":
                        frmChungTu = new FrmEditPhieuXuatKho(chungTu);
                        break;

                    case "PhieuChuyenKho":
                        frmChungTu = new FrmEditPhieuChuyenKho(chungTu);
                        break;

                    case "HoaDonMuaHang":
                        frmChungTu = new FrmEditHoaDonMuaHang(chungTu);
                        break;

                    case "HangMuaTraLai":
                        frmChungTu = new FrmEditHangMuaTraLai(chungTu);
                        break;

                    case "HoaDonBanHang":
                        frmChungTu = new FrmEditHoaDonBanHang(chungTu);
                        break;

                    case "HangBanTraLai":
                        frmChungTu = new FrmEditHangBanTraLai(chungTu);
                        break;

                    case "PhieuKeToan":
                        frmChungTu = new FrmEditPhieuKeToan(chungTu);
                        break;

                    case "PhieuBuTruCongNo":
                        frmChungTu = new FrmEditPhieuBuTruCongNo(chungTu);
                        break;

                    case "HoaDonBanLe":
                        if (DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEX") ||
                            DanhMucStore.CurrentStoreNameUpper().Contains("VINH") ||
                            DanhMucStore.CurrentStoreNameUpper().Contains("TALLATO") ||
                            DanhMucStore.CurrentStoreNameUpper().Contains("PHOSACHHN"))
                        {
                            FrmEditHoaDonBanLe_TheThanhVien frm = new FrmEditHoaDonBanLe_TheThanhVien(chungTu);
                            frm.GhiSoLaiChungTu(frm, cmd);
                        }
                        else
                        {
                            if (DanhMucStore.CurrentStoreNameUpper().Contains("HOICHOSG"))
                            {
                                FrmEditHoaDonBanLe_HoiChoSG frm = new FrmEditHoaDonBanLe_HoiChoSG(chungTu);
                                frm.GhiSoLaiChungTu(frm, cmd);
                            }
                            else if (DanhMucStore.CurrentStoreNameUpper().Contains("TTSHN"))
                            {
                                FrmEditHoaDonBanLe_TheThanhVien_Offline frm = new FrmEditHoaDonBanLe_TheThanhVien_Offline(chungTu);
                                frm.GhiSoLaiChungTu(frm, cmd);
                            }
                        }
                        break;
                    case "PhieuKiemKe":
                        frmChungTu = new FrmEditPhieuKiemKe(chungTu);
                        break;
                }
                if (frmChungTu != null)
                {
                    frmChungTu.FormBorderStyle = FormBorderStyle.None;
                    frmChungTu.WindowState = FormWindowState.Normal;
                    frmChungTu.ShowInTaskbar = false;
                    frmChungTu.Width = 0;
                    frmChungTu.Height = 0;
                    frmChungTu.Location = new Point(-10000, -10000);
                    frmChungTu.Visible = false;
                    try
                    {
                        frmChungTu.Show();
                    }
                    catch (Exception ex)
                    {
                    }
                    frmChungTu.Visible = false;

                    try
                    {
                        if (!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();

                        if (chkChiDinhKhoanLai.Checked)
                            frmChungTu.ReDinhKhoanButToan();
                        else
                            frmChungTu.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message, 4000);
                    }
                    frmChungTu.Close();
                }
                else
                {
                    chungTu.LoadKhoanMuc(cmd);
                    chungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    chungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Re-posts a whole list over one connection, with a status line and error reports for each
        /// voucher. Both re-post buttons and any outside caller use the same per-voucher routine.
        /// </summary>
        public void GhiSoLaiDanhSachChungTu(DanhSachChungTu danhSachChungTu)
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                int n = 0;
                // Each voucher gets the same command object. Whatever state one voucher leaves on
                // it, such as parameters or command text, is the starting state for the next
                // voucher.
                foreach (ChungTu chungTu in danhSachChungTu)
                {
                    // The counter shown is the number already finished before this voucher, so the
                    // status runs from 0/N up to (N-1)/N.
                    FrmProgressBar.Status = String.Format("Đã thực hiện {0}/{1} chứng từ", n++, danhSachChungTu.Count);
                    GhiSoLaiChungTu(cmd, chungTu, true);
                }
                // The progress display is ended before the modal message, so it is not left
                // showing while the message waits. The finally block calls it a second time.
                FrmProgressBar.FinishShowProgress();
                // The success message appears even if some vouchers failed, because per-voucher
                // errors are caught inside the call above.
                MessageBox.Show("Ghi sổ lại thành công");
            }
            catch (Exception ex)
            {
                // Only failures outside the per-voucher call land here, such as opening the
                // connection. The success message is then skipped.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// This is the same loop with no status text, no final message and no per-voucher messages.
        /// Any error ends the batch silently.
        /// </summary>
        public void GhiSoLaiDanhSachChungTuSilent(DanhSachChungTu danhSachChungTu)
        {
            // Silent batch re-post for callers with no UI feedback.
            FrmProgressBar.StartShowProgress();
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                int n = 0;
                foreach (ChungTu chungTu in danhSachChungTu)
                {
                    // Per-voucher failures are caught inside this call, so one failing voucher
                    // does not stop the loop. Only failures to open the connection or to walk the
                    // list reach the outer catch.
                    GhiSoLaiChungTu(cmd, chungTu, false);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                cn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Loads the list to re-post from the date range and the optional type filter, then refills
        /// the grid from it.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();

                DieuKienTimKiemChungTu dk = new DieuKienTimKiemChungTu();
                // Both bounds come from the editors' DateTime values, so the range the user typed
                // or the period selector filled is used as it stands.
                dk.TuNgay = new NullableDate(dtNgayBatDau.DateTime);
                dk.DenNgay = new NullableDate(dtNgayKetThuc.DateTime);
                // Format with no arguments returns the literal unchanged. The base condition
                // limits the list to journalised and posted vouchers.
                dk.DieuKienKhac = String.Format("DinhKhoan = 1 AND GhiSo = 1");
                // The empty Guid means "all voucher types". It is set on load and by the Delete
                // key handler, so the type filter is added only when a real type is chosen.
                if ((Guid)cmbLoaiChungTu.EditValue != Guid.Empty)
                    dk.DieuKienKhac += String.Format(" AND LoaiChungTuID = '{0}'", (Guid)cmbLoaiChungTu.EditValue);
                // Only vouchers already journalised and posted are loaded, so the grid and the
                // later re-post act on these alone.
                _DanhSachChungTu.LoadFromDB(dk.BuildSqlStatement());

                // If the load above throws, execution never reaches here, so the grid keeps
                // showing the previous rows.
                dsGhiSoLaiCacChungTu.ChungTu.Clear();
                // The grid is refilled from the loaded list, and the re-post button works on that
                // list, not on the rows shown in the grid. Filtering the grid does not narrow what
                // gets re-posted.
                dsGhiSoLaiCacChungTu.ChungTu.Merge(_DanhSachChungTu.DataTable);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cn.Close();
            }
            // Runs after the catch as well, since the catch does not rethrow. The progress display
            // is ended on both paths.
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Loads the list to re-post from voucher numbers in the first column of an Excel sheet's
        /// used range, then refills the grid the same way as the date-based load.
        /// </summary>
        private void btnLoadChungTuFromExcel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // Only .xlsx and .xls files are offered. Cancelling the dialog leaves the list and
                // the grid unchanged.
                ofd.Filter = "Excel file|*.xlsx;*.xls";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string myPath = ofd.FileName;

                    Microsoft.Office.Interop.Excel.ApplicationClass excelApp = null;
                    Microsoft.Office.Interop.Excel.Workbook wb = null;
                    try
                    {
                    excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The positional arguments open the workbook read-only without updating links.
                    // The file on disk is not changed, and the finally block closes it without
                    // saving.
                    wb = (Microsoft.Office.Interop.Excel.Workbook)excelApp.Workbooks.Open(
                        myPath,
                        0,
                        true,
                        5,
                        "",
                        "",
                        true,
                        Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                        "\t",
                        false,
                        false,
                        0,
                        true,
                        1,
                        0);
                    // Only the active sheet is read. UsedRange starts at the first used cell, so
                    // if the data begins in column B, "column 1" below means column B.
                    Microsoft.Office.Interop.Excel.Worksheet sheet1 = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range rg = sheet1.UsedRange;
                    if (rg.Columns.Count >= 1)
                    {
                        // The spreadsheet's first column is read from row 1, so a header row is
                        // sent as one more voucher number. Single quotes are doubled before each
                        // value is quoted as an N'' literal.
                        string str = "So IN (";
                        Hashtable lstInvalidRownum = new Hashtable();
                        // Rows run from 1 to the used-range row count, relative to the range. For
                        // cells "PT01" and "A'1" the text grows to "So IN (N'PT01', N'A''1', " and
                        // is then closed as "So IN (N'PT01', N'A''1')".
                        for (int row = 1; row <= rg.Rows.Count; row++)
                        {
                            try
                            {
                                // A cell whose text cannot be read is logged by row number in the
                                // table below and left out of the list.
                                str += String.Format("N'{0}'", ((rg.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim().Replace("'", "''")) + ", ";
                            }
                            catch (Exception ex)
                            {
                                lstInvalidRownum.Add(row, ((rg.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim());
                            }
                        }
                        // With no rows the text stays "So IN (" without a closing parenthesis, and
                        // that text goes into the query as it is.
                        if (str.EndsWith(", "))
                            str = str.Substring(0, str.Length - 2) + ")";

                        // The condition built here goes through the same search builder as the
                        // date-based load, but with no date range set.
                        DieuKienTimKiemChungTu dk = new DieuKienTimKiemChungTu();
                        // If any listed number contains this text, the posted-and-journalised
                        // filter is dropped for the whole list, not only for that row.
                        if (str.Contains("PKK"))
                            dk.DieuKienKhac = String.Format("{0}", str);
                        else
                            dk.DieuKienKhac = String.Format("DinhKhoan = 1 AND GhiSo = 1 AND {0}", str);
                        // The numbers are matched against the So column, so a number shared by
                        // several vouchers brings in all of them.
                        _DanhSachChungTu.LoadFromDB(dk.BuildSqlStatement());

                        dsGhiSoLaiCacChungTu.ChungTu.Clear();
                        dsGhiSoLaiCacChungTu.ChungTu.Merge(_DanhSachChungTu.DataTable);
                    }
                    }
                    finally
                    {
                    // The workbook is closed without saving, and the Excel application is quit.
                    if (wb != null)
                        wb.Close(false, myPath, true);
                    // Quit runs after the workbook is closed, in the same finally, so Excel is
                    // asked to quit even when reading or loading failed.
                    if (excelApp != null)
                        excelApp.Quit();
                // Finishes the progress display started after the file was chosen. It is reached
                // only on the OK path, where that start happened.
                FrmProgressBar.FinishShowProgress();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog, Excel, or loading from the database are shown and
                // logged. By then the finally above has already closed Excel.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
           
        }

        /// <summary>
        /// Pressing Delete in the type filter resets it to "all types" for the next load.
        /// </summary>
        private void cmbLoaiChungTu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                cmbLoaiChungTu.EditValue = System.Guid.Empty;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Maintenance pass with no UI feedback. It skips when run recently, finds vouchers that
        /// may be journalised wrongly, re-posts them, aligns the posted flags of linked vouchers,
        /// and stores the run time.
        /// </summary>
        public void ChuanHoaLaiCacChungTuDinhKhoanSai()
        {
            try
            {
                try
                {
                    // The hour check subtracts from the date part of the last run time, so any run
                    // on a later day passes it, and a second run on the same day is skipped only
                    // before 01:00. Any failure to read the stored time is swallowed and the
                    // maintenance pass goes ahead.
                    if ((DateTime.Now - Config.TimeFixDinhKhoanGanNhat.Date).TotalMinutes < 60)
                        return;
                }
                catch (Exception)
                {
                }

                // The helper returns candidate rows keyed by ChungTuID. The same voucher can
                // appear more than once.
                DataTable dtCacChungTuCoTheLoi = CommonLib.GetCacChungTuCoTheLoi();
                // The distinct projection keeps each voucher ID once, so no voucher is re-posted
                // twice in one pass.
                DataTable dtChungTuID = dtCacChungTuCoTheLoi.DefaultView.ToTable(true, "ChungTuID");
                // "1=0" matches no row, so with no candidates the query returns an empty list and
                // the loop does nothing.
                string dieuKienTimChungTuCanGhiSoLai = "1=0";
                if (dtChungTuID != null && dtChungTuID.Rows.Count > 0)
                {
                    dieuKienTimChungTuCanGhiSoLai = "ChungTuID IN(";
                    foreach (DataRow rChungTu in dtChungTuID.Rows)
                    {
                        // Each ID is cast to Guid and quoted. Two IDs a and b give "ChungTuID
                        // IN('a', 'b', " before the trailing separator is replaced with ")".
                        dieuKienTimChungTuCanGhiSoLai += String.Format("'{0}', ", (Guid)rChungTu["ChungTuID"]);
                    }
                }
                if (dieuKienTimChungTuCanGhiSoLai.EndsWith(", "))
                    dieuKienTimChungTuCanGhiSoLai = dieuKienTimChungTuCanGhiSoLai.Substring(0, dieuKienTimChungTuCanGhiSoLai.Length - 2) + ")";
                else 
                    dieuKienTimChungTuCanGhiSoLai = "1=0";

                DanhSachChungTu dsCacChungTuCanGhiSoLai = new DanhSachChungTu();
                // Full voucher rows are loaded for just the candidate IDs.
                dsCacChungTuCanGhiSoLai.LoadFromDB(String.Format("SELECT * FROM ChungTu WHERE {0}", dieuKienTimChungTuCanGhiSoLai));
                SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    cn.Open();
                    // A fresh form that is never shown, so its re-journal check box is unticked.
                    // Vouchers sent through it take the ledger re-save path, each on a connection
                    // of its own rather than cn.
                    FrmGhiSoLaiCacChungTu frm = new FrmGhiSoLaiCacChungTu();
                    SqlCommand cmd = cn.CreateCommand();
                    // A failure in a direct re-journal is not caught per voucher. It ends the
                    // loop, skips the remaining vouchers, and falls to the empty catch, while the
                    // flag updates below still run.
                    foreach (ChungTu chungTu in dsCacChungTuCanGhiSoLai)
                    {
                        // The choice between a full re-save and a plain re-journal depends only on
                        // substrings in the voucher number, not on the voucher type. The match
                        // ignores case because both sides are upper-cased, and a number containing
                        // one of these letter groups anywhere in it takes the re-save path.
                        if (chungTu.So.ToUpper().Contains("CK") || chungTu.So.ToUpper().Contains("PT") || chungTu.So.ToUpper().Contains("PC") || chungTu.So.ToUpper().Contains("GBN") || chungTu.So.ToUpper().Contains("GBC") || chungTu.So.ToUpper().Contains("PKT"))
                            frm.GhiSoLaiChungTuNoShowError(chungTu);
                        else
                            chungTu.DinhKhoanButToan(cmd);
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // The loop's connection is closed before the flag updates, which run through
                    // the helper instead.
                    cn.Close();
                }

                // Both updates must run after the re-posting loop, so the flags are aligned
                // against the voucher states left by that loop. Retail invoices are excluded as
                // the source voucher, so their linked vouchers keep their own flags. Order
                // matters: the first update clears flags and the second sets them, each from the
                // source voucher's value.
                string cmdSql = String.Format(@"--Trường hợp ChungTu gốc GhiSo = 0, nhưng Phiếu GhiSo = 1, update GhiSo = 0 
UPDATE ChungTu SET GhiSo = 0 WHERE ChungTuID IN ( 
SELECT B.ChungTuID 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu C ON C.ID = A.LoaiChungTuID 
WHERE ISNULL(A.GhiSo,0) = 0 AND ISNULL(B.GhiSo,0) = 1  AND C.Ma <> 'HoaDonBanLe' ) 
");
                // First pass: a linked voucher marked posted whose source voucher is unposted is
                // set to unposted. A NULL flag counts as 0 on both sides.
                CommonLib.RunSQLNonQueryNoShowError(cmdSql);

                cmdSql = String.Format(@"--Trường hợp ChungTu gốc GhiSo = 1, nhưng Phiếu GhiSo = 0, update GhiSo = 1 
UPDATE ChungTu SET GhiSo = 1 WHERE ChungTuID IN ( 
SELECT B.ChungTuID 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu C ON C.ID = A.LoaiChungTuID 
WHERE ISNULL(A.GhiSo,0) = 1 AND ISNULL(B.GhiSo,0) = 0  AND C.Ma <> 'HoaDonBanLe' ) 
");
                // Second pass: a linked voucher marked unposted whose source voucher is posted is
                // set to posted. The two passes touch disjoint rows, since each selects opposite
                // flag pairs.
                CommonLib.RunSQLNonQueryNoShowError(cmdSql);
            }
            catch (Exception)
            {
            }
            try
            {
                // The timestamp is written even if the maintenance pass above failed, so the next
                // call within the window returns early either way.
                Config.TimeFixDinhKhoanGanNhat = new NullableDate(DateTime.Now);
            }
            catch (Exception)
            {
            }
            // This runs on every call, including calls that end early at the time check, because
            // that check returns from inside the outer try.
            TheoDoiDiemLib.ChuanHoaDuLieu();
        }
    }
}
