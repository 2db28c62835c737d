/*
 * Edits one promotion program: its header fields, a sales window, a window for accumulating
 * totals, a grid of from/to total ranges with a discount value, and a grid of customers with a
 * participation tick. A constructor fixes _ChuongTrinhKhuyenMaiID and _EditState. The Load handler
 * then fills the DoiTuongKhuyenMai and ChiTietKhuyenMaiTheoTongTienTichLuy tables of dsKhuyenMai
 * from the catalog singletons, marks them unchanged, binds both grids and applies the state.
 * CheckFullInfo validates the inputs, and SetProperties writes the header, the changed customer
 * links and the range list, opening a SqlTransaction whose command carries the link writes.
 * ImportFromExcel appends ranges to the same table, and the Delete key removes selected ones, so
 * that table is what SetProperties saves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using KhuyenMai.Properties;
using CustomSecurity;
using Excel = Microsoft.Office.Interop.Excel;
using Lists;
using DevExpress.XtraGrid.Columns;
using BasicForms;
using DevExpress.Data.Filtering;

namespace KhuyenMai
{
    /// <summary>
    /// Specializes FrmEditKhuyenMai for this program type by overriding its validation, save,
    /// edit-permission, edit-state, Excel-import and print hooks. All of these read or write the
    /// dsKhuyenMai tables and the program ID held here.
    /// </summary>
    public class FrmEditKhuyenMaiTheoTongTienTichLuy : FrmEditKhuyenMai
    {
        /// <summary>
        /// Holds the components created with it, such as the two binding sources, so that Dispose
        /// releases them together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Key of the program shown by the form. Both constructors assign it before Load runs. Load
        /// stamps it on every customer and range row. CheckFullInfo uses it to skip the program's
        /// own record, and SetProperties uses it as the ID of a newly inserted program.
        /// </summary>
        private Guid _ChuongTrinhKhuyenMaiID = Guid.Empty;

        DevExpress.XtraGrid.GridControl gridControlTongTienTichLuy;
        DevExpress.XtraGrid.Views.Grid.GridView gridViewTongTienTichLuy;
        DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        /// <summary>
        /// Has a DataMember but no DataSource in InitializeComponent. The customer grid starts
        /// bound to it and is rebound to the DoiTuongKhuyenMai table in Load.
        /// </summary>
        private BindingSource tonKhoBindingSource;
        DevExpress.XtraEditors.DateEdit ngayBatDau;
        DevExpress.XtraEditors.DateEdit ngayKetthuc;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label5;
        DevExpress.XtraEditors.TextEdit txtMa;
        DevExpress.XtraEditors.TextEdit txtDienGiai;
        DevExpress.XtraGrid.GridControl gridControlKhachHangThamGia;
        DevExpress.XtraGrid.Views.Grid.GridView gridViewKhachHangThamGia;
        DevExpress.XtraGrid.Columns.GridColumn colMaDoiTuong;
        DevExpress.XtraGrid.Columns.GridColumn colTenDoiTuong;
        DevExpress.XtraGrid.Columns.GridColumn colThamGiaKhuyenMai;
        private DividerPanel.Divider divider1;
        DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpMaVatTuHangHoa;
        DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;
        DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpGiaBia;
        DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit4View;
        private BindingSource vatTuHangHoaBindingSource;
        /// <summary>
        /// Typed DataSet behind both grids. Its DoiTuongKhuyenMai table holds one row per customer,
        /// and its ChiTietKhuyenMaiTheoTongTienTichLuy table holds one row per total range. Load
        /// fills both tables, and SetProperties reads them back.
        /// </summary>
        protected DsKhuyenMai dsKhuyenMai;
        private CheckBox chkChooseAll;
        private Panel panel1;
        private Label label1;
        private DevExpress.XtraEditors.DateEdit ngayTao;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        private GridColumn colTongTienTu;
        private GridColumn colTongTienDen;
        private GridColumn colChietKhauKhuyenMai;
        private Label label7;
        private Label label6;
        /// <summary>
        /// The end of the total-accumulation window. CheckFullInfo requires it to be no earlier
        /// than the start and not in the future.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit ngayKetThucTinhTongTien;
        private DevExpress.XtraEditors.DateEdit ngayBatDauTinhTongTien;

        /// <summary>
        /// Releases the components container before handing over to the base form's disposal. The
        /// container is skipped when disposing is false or when it was never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, KeyUp and CheckedChanged handlers. The range grid
        /// gets a new-item row at the bottom, which is how users add ranges by hand, and an
        /// auto-filter row. ngayTao is made read-only here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditKhuyenMaiTheoTongTienTichLuy));
            this.gridControlTongTienTichLuy = new DevExpress.XtraGrid.GridControl();
            this.gridViewTongTienTichLuy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTongTienTu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTongTienDen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhauKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpMaVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpGiaBia = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ngayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.ngayKetthuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            this.gridControlKhachHangThamGia = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhachHangThamGia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMaDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThamGiaKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.divider1 = new DividerPanel.Divider();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsKhuyenMai = new KhuyenMai.DsKhuyenMai();
            this.chkChooseAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ngayKetThucTinhTongTien = new DevExpress.XtraEditors.DateEdit();
            this.ngayBatDauTinhTongTien = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.ngayTao = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTongTienTichLuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTongTienTichLuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpGiaBia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhachHangThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhachHangThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKhuyenMai)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetThucTinhTongTien.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetThucTinhTongTien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDauTinhTongTien.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDauTinhTongTien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(9, 656);
            this.divBottom.Size = new System.Drawing.Size(985, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1008, 22);
            this.lblTitle.Text = "CHƯƠNG TRÌNH KHUYẾN MẠI THEO TỔNG TIỀN TÍCH LŨY";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(864, 677);
            this.toolTipShortCut.SetToolTip(this.btnSave, "");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(933, 677);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(9, 677);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(213, 677);
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(78, 677);
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(795, 677);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "");
            // 
            // gridControlTongTienTichLuy
            // 
            this.gridControlTongTienTichLuy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlTongTienTichLuy.Location = new System.Drawing.Point(14, 127);
            this.gridControlTongTienTichLuy.MainView = this.gridViewTongTienTichLuy;
            this.gridControlTongTienTichLuy.Name = "gridControlTongTienTichLuy";
            this.gridControlTongTienTichLuy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpTenVatTuHangHoa,
            this.rItemGridLookUpMaVatTuHangHoa,
            this.rItemGridLookUpGiaBia});
            this.gridControlTongTienTichLuy.Size = new System.Drawing.Size(607, 532);
            this.gridControlTongTienTichLuy.TabIndex = 147;
            this.gridControlTongTienTichLuy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTongTienTichLuy});
            this.gridControlTongTienTichLuy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridControlTongTienTichLuy_KeyUp);
            // 
            // gridViewTongTienTichLuy
            // 
            this.gridViewTongTienTichLuy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTongTienTu,
            this.colTongTienDen,
            this.colChietKhauKhuyenMai});
            this.gridViewTongTienTichLuy.GridControl = this.gridControlTongTienTichLuy;
            this.gridViewTongTienTichLuy.Name = "gridViewTongTienTichLuy";
            this.gridViewTongTienTichLuy.NewItemRowText = "New row here";
            this.gridViewTongTienTichLuy.OptionsView.AllowCellMerge = true;
            this.gridViewTongTienTichLuy.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewTongTienTichLuy.OptionsView.ShowAutoFilterRow = true;
            this.gridViewTongTienTichLuy.OptionsView.ShowFooter = true;
            this.gridViewTongTienTichLuy.OptionsView.ShowGroupPanel = false;
            // 
            // colTongTienTu
            // 
            this.colTongTienTu.Caption = "Tổng tiền từ";
            this.colTongTienTu.FieldName = "TongTienTu";
            this.colTongTienTu.Name = "colTongTienTu";
            this.colTongTienTu.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTongTienTu.Visible = true;
            this.colTongTienTu.VisibleIndex = 0;
            // 
            // colTongTienDen
            // 
            this.colTongTienDen.Caption = "Tổng tiền đến";
            this.colTongTienDen.FieldName = "TongTienDen";
            this.colTongTienDen.Name = "colTongTienDen";
            this.colTongTienDen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTongTienDen.Visible = true;
            this.colTongTienDen.VisibleIndex = 1;
            // 
            // colChietKhauKhuyenMai
            // 
            this.colChietKhauKhuyenMai.Caption = "Chiết khấu khuyến mại";
            this.colChietKhauKhuyenMai.FieldName = "ChietKhauKhuyenMai";
            this.colChietKhauKhuyenMai.Name = "colChietKhauKhuyenMai";
            this.colChietKhauKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhauKhuyenMai.Visible = true;
            this.colChietKhauKhuyenMai.VisibleIndex = 2;
            // 
            // rItemGridLookUpTenVatTuHangHoa
            // 
            this.rItemGridLookUpTenVatTuHangHoa.AutoHeight = false;
            this.rItemGridLookUpTenVatTuHangHoa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpTenVatTuHangHoa.DisplayMember = "Ten";
            this.rItemGridLookUpTenVatTuHangHoa.Name = "rItemGridLookUpTenVatTuHangHoa";
            this.rItemGridLookUpTenVatTuHangHoa.ValueMember = "ID";
            this.rItemGridLookUpTenVatTuHangHoa.View = this.repositoryItemGridLookUpEdit2View;
            // 
            // repositoryItemGridLookUpEdit2View
            // 
            this.repositoryItemGridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
            this.repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpMaVatTuHangHoa
            // 
            this.rItemGridLookUpMaVatTuHangHoa.AutoHeight = false;
            this.rItemGridLookUpMaVatTuHangHoa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpMaVatTuHangHoa.DisplayMember = "Ma";
            this.rItemGridLookUpMaVatTuHangHoa.Name = "rItemGridLookUpMaVatTuHangHoa";
            this.rItemGridLookUpMaVatTuHangHoa.ValueMember = "VatTuHangHoaID";
            this.rItemGridLookUpMaVatTuHangHoa.View = this.repositoryItemGridLookUpEdit3View;
            // 
            // repositoryItemGridLookUpEdit3View
            // 
            this.repositoryItemGridLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit3View.Name = "repositoryItemGridLookUpEdit3View";
            this.repositoryItemGridLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpGiaBia
            // 
            this.rItemGridLookUpGiaBia.AutoHeight = false;
            this.rItemGridLookUpGiaBia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpGiaBia.DisplayMember = "GiaBia";
            this.rItemGridLookUpGiaBia.Name = "rItemGridLookUpGiaBia";
            this.rItemGridLookUpGiaBia.ValueMember = "ID";
            this.rItemGridLookUpGiaBia.View = this.repositoryItemGridLookUpEdit4View;
            // 
            // repositoryItemGridLookUpEdit4View
            // 
            this.repositoryItemGridLookUpEdit4View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit4View.Name = "repositoryItemGridLookUpEdit4View";
            this.repositoryItemGridLookUpEdit4View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit4View.OptionsView.ShowGroupPanel = false;
            // 
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
            // 
            // ngayBatDau
            // 
            this.ngayBatDau.EditValue = null;
            this.ngayBatDau.EnterMoveNextControl = true;
            this.ngayBatDau.Location = new System.Drawing.Point(335, 40);
            this.ngayBatDau.Name = "ngayBatDau";
            this.ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDau.Size = new System.Drawing.Size(132, 20);
            this.ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            this.ngayKetthuc.EditValue = null;
            this.ngayKetthuc.EnterMoveNextControl = true;
            this.ngayKetthuc.Location = new System.Drawing.Point(579, 40);
            this.ngayKetthuc.Name = "ngayKetthuc";
            this.ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetthuc.Size = new System.Drawing.Size(132, 20);
            this.ngayKetthuc.TabIndex = 152;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(239, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Thời gian bắt đầu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(485, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Thời gian kết thúc";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 155;
            this.label4.Text = "Mã chương trình";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(282, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 156;
            this.label5.Text = "Diễn giải";
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(89, 10);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(137, 20);
            this.txtMa.TabIndex = 157;
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.EnterMoveNextControl = true;
            this.txtDienGiai.Location = new System.Drawing.Point(335, 10);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(376, 20);
            this.txtDienGiai.TabIndex = 158;
            // 
            // gridControlKhachHangThamGia
            // 
            this.gridControlKhachHangThamGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhachHangThamGia.DataSource = this.tonKhoBindingSource;
            this.gridControlKhachHangThamGia.Location = new System.Drawing.Point(627, 127);
            this.gridControlKhachHangThamGia.MainView = this.gridViewKhachHangThamGia;
            this.gridControlKhachHangThamGia.Name = "gridControlKhachHangThamGia";
            this.gridControlKhachHangThamGia.Size = new System.Drawing.Size(369, 532);
            this.gridControlKhachHangThamGia.TabIndex = 159;
            this.gridControlKhachHangThamGia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhachHangThamGia});
            // 
            // gridViewKhachHangThamGia
            // 
            this.gridViewKhachHangThamGia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMaDoiTuong,
            this.colTenDoiTuong,
            this.colThamGiaKhuyenMai});
            this.gridViewKhachHangThamGia.GridControl = this.gridControlKhachHangThamGia;
            this.gridViewKhachHangThamGia.Name = "gridViewKhachHangThamGia";
            this.gridViewKhachHangThamGia.OptionsView.AllowCellMerge = true;
            this.gridViewKhachHangThamGia.OptionsView.ShowAutoFilterRow = true;
            this.gridViewKhachHangThamGia.OptionsView.ShowFooter = true;
            this.gridViewKhachHangThamGia.OptionsView.ShowGroupPanel = false;
            // 
            // colMaDoiTuong
            // 
            this.colMaDoiTuong.Caption = "Mã khách hàng";
            this.colMaDoiTuong.FieldName = "MaDoiTuong";
            this.colMaDoiTuong.Name = "colMaDoiTuong";
            this.colMaDoiTuong.OptionsColumn.AllowEdit = false;
            this.colMaDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaDoiTuong.Visible = true;
            this.colMaDoiTuong.VisibleIndex = 0;
            this.colMaDoiTuong.Width = 73;
            // 
            // colTenDoiTuong
            // 
            this.colTenDoiTuong.Caption = "Tên khách hàng";
            this.colTenDoiTuong.FieldName = "TenDoiTuong";
            this.colTenDoiTuong.Name = "colTenDoiTuong";
            this.colTenDoiTuong.OptionsColumn.AllowEdit = false;
            this.colTenDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenDoiTuong.Visible = true;
            this.colTenDoiTuong.VisibleIndex = 1;
            this.colTenDoiTuong.Width = 211;
            // 
            // colThamGiaKhuyenMai
            // 
            this.colThamGiaKhuyenMai.Caption = "Tham gia CTKM";
            this.colThamGiaKhuyenMai.FieldName = "ThamGiaKhuyenMai";
            this.colThamGiaKhuyenMai.Name = "colThamGiaKhuyenMai";
            this.colThamGiaKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThamGiaKhuyenMai.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colThamGiaKhuyenMai.Visible = true;
            this.colThamGiaKhuyenMai.VisibleIndex = 2;
            this.colThamGiaKhuyenMai.Width = 73;
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết chương trình khuyến mại";
            this.divider1.Location = new System.Drawing.Point(10, 100);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(848, 19);
            this.divider1.TabIndex = 160;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // dsKhuyenMai
            // 
            this.dsKhuyenMai.DataSetName = "DsKhuyenMai";
            this.dsKhuyenMai.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // chkChooseAll
            // 
            this.chkChooseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.Location = new System.Drawing.Point(868, 104);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Size = new System.Drawing.Size(126, 17);
            this.chkChooseAll.TabIndex = 2007;
            this.chkChooseAll.Text = "Chọn tất khách hàng";
            this.chkChooseAll.UseVisualStyleBackColor = true;
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ngayKetThucTinhTongTien);
            this.panel1.Controls.Add(this.ngayBatDauTinhTongTien);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ngayTao);
            this.panel1.Controls.Add(this.txtMa);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtDienGiai);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ngayBatDau);
            this.panel1.Controls.Add(this.ngayKetthuc);
            this.panel1.Location = new System.Drawing.Point(14, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(982, 70);
            this.panel1.TabIndex = 2008;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(717, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 13);
            this.label7.TabIndex = 164;
            this.label7.Text = "Ngày kết thúc tính t.tiền";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(717, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(122, 13);
            this.label6.TabIndex = 163;
            this.label6.Text = "Ngày bắt đầu tính t.tiền";
            // 
            // ngayKetThucTinhTongTien
            // 
            this.ngayKetThucTinhTongTien.EditValue = null;
            this.ngayKetThucTinhTongTien.EnterMoveNextControl = true;
            this.ngayKetThucTinhTongTien.Location = new System.Drawing.Point(847, 40);
            this.ngayKetThucTinhTongTien.Name = "ngayKetThucTinhTongTien";
            this.ngayKetThucTinhTongTien.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetThucTinhTongTien.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetThucTinhTongTien.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetThucTinhTongTien.Size = new System.Drawing.Size(132, 20);
            this.ngayKetThucTinhTongTien.TabIndex = 162;
            // 
            // ngayBatDauTinhTongTien
            // 
            this.ngayBatDauTinhTongTien.EditValue = null;
            this.ngayBatDauTinhTongTien.EnterMoveNextControl = true;
            this.ngayBatDauTinhTongTien.Location = new System.Drawing.Point(847, 10);
            this.ngayBatDauTinhTongTien.Name = "ngayBatDauTinhTongTien";
            this.ngayBatDauTinhTongTien.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDauTinhTongTien.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDauTinhTongTien.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDauTinhTongTien.Size = new System.Drawing.Size(132, 20);
            this.ngayBatDauTinhTongTien.TabIndex = 161;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 160;
            this.label1.Text = "Ngày tạo";
            // 
            // ngayTao
            // 
            this.ngayTao.EditValue = null;
            this.ngayTao.EnterMoveNextControl = true;
            this.ngayTao.Location = new System.Drawing.Point(89, 40);
            this.ngayTao.Name = "ngayTao";
            this.ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayTao.Properties.ReadOnly = true;
            this.ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayTao.Size = new System.Drawing.Size(137, 20);
            this.ngayTao.TabIndex = 159;
            // 
            // FrmEditKhuyenMaiTheoTongTienTichLuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 712);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.gridControlKhachHangThamGia);
            this.Controls.Add(this.gridControlTongTienTichLuy);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditKhuyenMaiTheoTongTienTichLuy";
            this.Text = "Thông tin chương trình khuyến mại theo tổng tiền tích lũy";
            this.Load += new System.EventHandler(this.FrmEditKhuyenMaiTheoTongTienTichLuy_Load);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.gridControlTongTienTichLuy, 0);
            this.Controls.SetChildIndex(this.gridControlKhachHangThamGia, 0);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTongTienTichLuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTongTienTichLuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpGiaBia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhachHangThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhachHangThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsKhuyenMai)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetThucTinhTongTien.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetThucTinhTongTien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDauTinhTongTien.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDauTinhTongTien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Opens the form for a stored program by its ID, or for a new one when the ID is empty.
        /// Load later applies the chosen state through SetEditState.
        /// </summary>
        public FrmEditKhuyenMaiTheoTongTienTichLuy(Guid chuongTrinhKhuyenMaiID)
        {
            InitializeComponent();
            // This branch opens the form in EDIT mode on a stored program; the other branch
            // prepares a new program.
            if (chuongTrinhKhuyenMaiID != Guid.Empty)
            {
                _ChuongTrinhKhuyenMaiID = chuongTrinhKhuyenMaiID;
                // Fills the base-form field with the catalog copy. The result can be null if the
                // ID is unknown; Load reads the catalog again and warns in that case.
                _ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
                _EditState = EditState.Modifying;
            }
            else
            {
                // A new sequential ID becomes the key of the program created on save. It also keys
                // the customer rows built on load.
                _ChuongTrinhKhuyenMaiID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// Opens the form for a given program object, or prepares a new program when the object is
        /// null.
        /// </summary>
        public FrmEditKhuyenMaiTheoTongTienTichLuy(ChuongTrinhKhuyenMai chuongTrinhKhuyenMai)
        {
            InitializeComponent();
            if (chuongTrinhKhuyenMai != null)
            {
                _ChuongTrinhKhuyenMai = chuongTrinhKhuyenMai;
                if (chuongTrinhKhuyenMai != null) _ChuongTrinhKhuyenMaiID = chuongTrinhKhuyenMai.ID;
                // A program passed in as an object opens read-only; editing starts from the Edit
                // button.
                _EditState = EditState.Saved;
            }
            else
            {
                _ChuongTrinhKhuyenMaiID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// Fills the header editors, builds one customer row per catalog customer, copies the
        /// stored ranges, and then accepts all changes as the baseline. After that it binds the
        /// grids, applies the edit state, and only then attaches the ColumnChanged handler. Any
        /// exception is shown and logged, and the form stays open with whatever was filled.
        /// </summary>
        private void FrmEditKhuyenMaiTheoTongTienTichLuy_Load(object sender, EventArgs e)
        {
            // In the designer the handler stops here, so no connection is opened and no catalog is
            // read.
            if (this.DesignMode) return;
            // The auto-filter row on the range grid matches text anywhere in a cell instead of
            // only at its start.
            foreach (GridColumn column in gridViewTongTienTichLuy.Columns)
            {
                column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            }
            // The progress bar is finished after the try block. The catch does not rethrow, so the
            // bar is also closed after a failed load.
            FrmProgressBar.StartShowProgress();

            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();

                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Clear();

                int i = 0;
                int nChiTietKhuyenMai = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;
                // Stored values are loaded in VIEW and EDIT state. A new program gets a generated
                // code, the current time as the creation date, and empty dates.
                if (_ChuongTrinhKhuyenMaiID != Guid.Empty && _EditState != EditState.CreatingNew)
                {
                    // The program is read from the catalog again instead of using
                    // _ChuongTrinhKhuyenMai. Both constructors therefore show the stored catalog
                    // values in the editors.
                    ChuongTrinhKhuyenMai chuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
                    if (chuongTrinhKhuyenMai != null)
                    {
                        txtMa.EditValue = chuongTrinhKhuyenMai.Ma;
                        ngayTao.DateTime = chuongTrinhKhuyenMai.NgayTao;
                        ngayBatDau.DateTime = chuongTrinhKhuyenMai.NgayBatDau;
                        ngayKetthuc.DateTime = chuongTrinhKhuyenMai.NgayKetThuc;
                        txtDienGiai.EditValue = chuongTrinhKhuyenMai.DienGiai;
                        ngayBatDauTinhTongTien.EditValue = chuongTrinhKhuyenMai.NgayBatDauTinhTongTien;
                        ngayKetThucTinhTongTien.EditValue = chuongTrinhKhuyenMai.NgayKetThucTinhTongTien;
                    }
                    else
                    {
                        // A missing program only triggers a warning. Loading continues, so the
                        // customer and range grids are still built for this ID.
                        FrmWarning.Show("Sự cố", "Có sự cố khi Load chương trình khuyến mại");
                    }
                }
                else
                {
                    // The default code is generated for this program type with the "KMTT" prefix.
                    txtMa.EditValue = CommonLib.GetSoHieuMacDinhChoChuongTrinhKhuyenMai(1, "Ma", "KMTT", 5, false);
                    // Because CheckFullInfo rejects a start earlier than this value, a new
                    // program's start must be at or after the moment the form was opened.
                    ngayTao.DateTime = DateTime.Now;
                    ngayBatDau.EditValue = null;
                    ngayKetthuc.EditValue = null;
                    ngayBatDauTinhTongTien.EditValue = null;
                    ngayKetThucTinhTongTien.EditValue = null;
                    // An empty string instead of null means SetProperties' cast of EditValue to
                    // String gives "" for an untouched description.
                    txtDienGiai.EditValue = "";
                }

                // Dựng lưới khách hàng
                foreach (DoiTuongNghiepVu doiTuongNghiepVu in DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang())
                {
                    if (doiTuongNghiepVu != null)
                    {
                        // Each non-null customer gets its own row carrying both the program ID and
                        // the customer ID. SetProperties later needs both to find or create the
                        // stored link.
                        DataRow row = dsKhuyenMai.DoiTuongKhuyenMai.NewRow();
                        row["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                        row["DoiTuongNghiepVuID"] = doiTuongNghiepVu.ID;
                        row["MaDoiTuong"] = doiTuongNghiepVu.Ma;
                        row["TenDoiTuong"] = doiTuongNghiepVu.Ten;
                        // Participation comes from the stored link for this program; a customer
                        // with no link starts unticked.
                        DoiTuongKhuyenMai doiTuong = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, doiTuongNghiepVu.ID);
                        if (doiTuong != null)
                        {
                            row["ThamGiaKhuyenMai"] = doiTuong.ThamGiaKhuyenMai;
                        }
                        else
                        {
                            row["ThamGiaKhuyenMai"] = false;
                        }
                        dsKhuyenMai.DoiTuongKhuyenMai.Rows.Add(row);
                    }
                }

                // Only ranges stored under this program's ID are copied. A newly generated ID
                // normally has none, so the grid starts empty apart from its new-item row.
                DanhMucChiTietKhuyenMaiTheoTongTienTichLuy cacChiTietKhuyenMai = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.GetByChuongTrinhKhuyenMaiID(_ChuongTrinhKhuyenMaiID);
                if (cacChiTietKhuyenMai.Count > 0)
                {
                    foreach (ChiTietKhuyenMaiTheoTongTienTichLuy chiTietKhuyenMai in cacChiTietKhuyenMai)
                    {

                        if (chiTietKhuyenMai != null)
                        {
                            DataRow row = dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.NewRow();

                            // Copied rows take the form's program ID, which matches the stored
                            // range's program by construction of the query.
                            row["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                            row["TongTienTu"] = chiTietKhuyenMai.TongTienTu;
                            row["TongTienDen"] = chiTietKhuyenMai.TongTienDen;
                            row["ChietKhauKhuyenMai"] = chiTietKhuyenMai.ChietKhauKhuyenMai;

                            dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows.Add(row);
                        }
                    }
                }

                // These tables are marked as the unchanged baseline here. Save relies on RowState
                // to tell which customers the user actually toggled.
                dsKhuyenMai.DoiTuongKhuyenMai.AcceptChanges();
                // Marks the current rows Unchanged. Only rows edited after this point are treated
                // as modified when saving.
                dsKhuyenMai.ChuongTrinhKhuyenMai.AcceptChanges();
                dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.AcceptChanges();
                
                // Binding happens after AcceptChanges, so the grids show the baseline rows and any
                // edit made through them changes the RowState.
                gridControlTongTienTichLuy.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy;
                gridControlKhachHangThamGia.DataSource = dsKhuyenMai.DoiTuongKhuyenMai;
                
                // In Modifying state on an expired program, SetEditState shows a warning and
                // returns without changing the controls.
                SetEditState(_EditState);

                // The ColumnChanged handler is attached only after the rows are loaded. Filling
                // the table therefore does not trigger the defaulting of missing cells.
                dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.ColumnChanged += new DataColumnChangeEventHandler(ChiTietKhuyenMaiTheoTongTienTichLuy_ColumnChanged);
            }
            catch (Exception ex)
            {
                // If the exception came before the ColumnChanged subscription, the handler is not
                // attached for this form instance.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed on both success and failure.
                connection.Close();
            }
            FrmProgressBar.FinishShowProgress();

            // Give grid databinding cua mot field combobox
            gridControlTongTienTichLuy.BeginInit();
            gridControlTongTienTichLuy.EndInit();
            FrmBase.FormatNumberInGridView(gridViewTongTienTichLuy);
            
        }

        /// <summary>
        /// Keeps every grid row complete while it is edited. The row is pinned to this program's
        /// ID, and an empty or non-decimal bound is set to 0. A new row therefore always has
        /// numeric bounds for the later checks.
        /// </summary>
        private void ChiTietKhuyenMaiTheoTongTienTichLuy_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Assignments made inside this handler raise ColumnChanged again for the assigned
            // column. For example, typing 1000 into TongTienTu of a new row sets TongTienDen to 0.
            // That fires the TongTienDen case, which finds TongTienTu already a decimal and does
            // nothing more, so the nesting stops.
            DataRow row = e.Row;
            try
            {
                switch (e.Column.ColumnName)
                {
                    case "TongTienTu":
                        // The ID is replaced only when the cell holds a value that is not this
                        // program's Guid. A DBNull ID is left as it is in this case and in the
                        // TongTienDen case.
                        if (row["ChuongTrinhKhuyenMaiID"].GetType().Name != "DBNull" && (!(row["ChuongTrinhKhuyenMaiID"] is Guid) || (row["ChuongTrinhKhuyenMaiID"] is Guid && (Guid)row["ChuongTrinhKhuyenMaiID"] != _ChuongTrinhKhuyenMaiID)))
                        {
                            row["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                        }
                        if (row["TongTienDen"].GetType().Name == "DBNull" || (!(row["TongTienDen"] is decimal)))
                        {
                            row["TongTienDen"] = new decimal(0);
                        }
                        break;

                    case "TongTienDen":
                        if (row["ChuongTrinhKhuyenMaiID"].GetType().Name != "DBNull" && (!(row["ChuongTrinhKhuyenMaiID"] is Guid) || (row["ChuongTrinhKhuyenMaiID"] is Guid && (Guid)row["ChuongTrinhKhuyenMaiID"] != _ChuongTrinhKhuyenMaiID)))
                        {
                            row["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                        }
                        if (row["TongTienTu"].GetType().Name == "DBNull" || (!(row["TongTienTu"] is decimal)))
                        {
                            row["TongTienTu"] = new decimal(0);
                        }
                        break;

                    // Setting the program ID in the other cases brings control here, and this case
                    // fills whichever bound is still missing.
                    case "ChuongTrinhKhuyenMaiID":
                        if (row["TongTienTu"].GetType().Name == "DBNull" || (!(row["TongTienTu"] is decimal)))
                        {
                            row["TongTienTu"] = new decimal(0);
                        }
                        if (row["TongTienDen"].GetType().Name == "DBNull" || (!(row["TongTienDen"] is decimal)))
                        {
                            row["TongTienDen"] = new decimal(0);
                        }
                        break;

                    case "ChietKhauKhuyenMai":
                        // The discount must be greater than 0 and at most 100, for example 0.5 or
                        // 100. A value outside that range only shows a message; the value stays in
                        // the row and is rejected later by CheckFullInfo.
                        if (row["ChietKhauKhuyenMai"] is decimal && ((decimal)row["ChietKhauKhuyenMai"] <= 0 || (decimal)row["ChietKhauKhuyenMai"] > 100))
                        {
                            // The handler shows the message but does not undo the value. For
                            // example, entering 150 leaves 150 in the row until the user changes
                            // it.
                            MessageBox.Show("Tiền chiết khấu phải từ 0 đến 100");
                        }
                        else
                        {
                            // Once the discount is valid, the program ID and any missing bound are
                            // filled in, as in the other cases.
                            if (row["ChuongTrinhKhuyenMaiID"].GetType().Name == "DBNull" || (row["ChuongTrinhKhuyenMaiID"] is Guid && (Guid)row["ChuongTrinhKhuyenMaiID"] != _ChuongTrinhKhuyenMaiID))
                            {
                                // Unlike the two bound cases, this branch also fills a DBNull
                                // program ID.
                                row["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                            }
                            if (row["TongTienTu"].GetType().Name == "DBNull" || (!(row["TongTienTu"] is decimal)))
                            {
                                row["TongTienTu"] = new decimal(0);
                            }
                            if (row["TongTienDen"].GetType().Name == "DBNull" || (!(row["TongTienDen"] is decimal)))
                            {
                                row["TongTienDen"] = new decimal(0);
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged here instead of propagating into the grid's edit
                // handling.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ticks or unticks every customer in the table to match the check box. Rows changed by
        /// this become Modified, so SetProperties considers them when saving.
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataRow row in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
            {
                // Every customer row is set, including rows hidden by the grid's filter.
                row["ThamGiaKhuyenMai"] = chkChooseAll.Checked;
            }
        }

        /// <summary>
        /// Stops at the first failing rule by throwing a CustomException with the message for that
        /// rule, and returns true only when all pass. The order is: required fields, date order,
        /// clashes with stored programs, at least one ticked customer, valid range values, and
        /// overlapping ranges.
        /// </summary>
        protected override Boolean CheckFullInfo()
        {
            // Becomes true once a ticked customer is found.
            Boolean checksl = false;
            // Becomes false once a range row with invalid values is found.
            Boolean so = true;

            #region Check thong tin m bt kt

            // Compares the editor text, so only an empty code is caught here.
            if (txtMa.Text == "")
                throw new CustomException("Chưa nhập mã chương trình khuyến mại", ExceptionType.InvalidInputInfo);
            if (ngayBatDau.Text == "")
                throw new CustomException("Chưa nhập ngày bắt đầu chương trình khuyến mại", ExceptionType.InvalidInputInfo);
            if (ngayKetthuc.Text == "")
                throw new CustomException("Chưa nhập ngày kết thúc chương trình khuyến mại", ExceptionType.InvalidInputInfo);

            #endregion

            #region Check ngay/gio bt kt

            // The start may equal the creation time but must not come before it.
            if (ngayBatDau.DateTime < ngayTao.DateTime)
                throw new CustomException("Ngày giờ bắt đầu phải sau ngày tạo chương trình khuyến mại", ExceptionType.InvalidInputInfo);
            // The start may equal the end; only a start later than the end is rejected.
            if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                throw new CustomException("Ngày giờ bắt đầu chương trình khuyến mại phải sau ngày giờ kết thúc", ExceptionType.InvalidInputInfo);
            // The same ordering rule applies to the total-accumulation window; equal start and end
            // pass.
            if (ngayBatDauTinhTongTien.DateTime > ngayKetThucTinhTongTien.DateTime)
                throw new CustomException("Ngày giờ bắt đầu tính tổng tiền chương trình khuyến mại phải sau ngày giờ kết thúc tính tổng tiền", ExceptionType.InvalidInputInfo);
            // Both total-accrual dates must be no later than the moment of saving. Totals are only
            // counted over time that has already passed.
            if (ngayBatDauTinhTongTien.DateTime > DateTime.Now || ngayKetThucTinhTongTien.DateTime > DateTime.Now)
                throw new CustomException("Ngày giờ bắt đầu tính tổng tiền và ngày giờ kết thúc tính tổng tiền phải sau ngày giờ hiện tại", ExceptionType.InvalidInputInfo);
            #endregion

            #region Check trong CSDL

            // Trung ma
            foreach (System.Object o in DanhMucChuongTrinhKhuyenMai.Instance)
            {
                // The catalog is enumerated as plain objects, so each entry is cast to
                // ChuongTrinhKhuyenMai here.
                ChuongTrinhKhuyenMai ctkm = (ChuongTrinhKhuyenMai)o;
                // The program being edited is excluded so that it does not clash with its own
                // stored code and dates.
                if (ctkm.ID != _ChuongTrinhKhuyenMaiID)
                {
                    // String equality is ordinal and case-sensitive, so codes that differ only in
                    // letter case are not treated as duplicates.
                    if (ctkm.Ma == txtMa.Text)
                    {
                        throw new CustomException(String.Format("Đã tồn tại mã khuyến mại: {0} trong CSDL.", txtMa.Text), ExceptionType.InvalidInputInfo);
                    }
                }
            }

            // Trung ngay gio
            foreach (System.Object o in DanhMucChuongTrinhKhuyenMai.Instance)
            {
                ChuongTrinhKhuyenMai ctkm = (ChuongTrinhKhuyenMai)o;
                // The program being edited is skipped here as well, so changing its own dates
                // never clashes with its stored dates.
                if (ctkm.ID != _ChuongTrinhKhuyenMaiID)
                {
                    // The program's window must not overlap another program's window,
                    // with both ends included. For example, if another program runs 1–10 and this
                    // one starts on the 10th, it is rejected.
                    if (ctkm.NgayBatDau <= ngayKetthuc.DateTime && ngayBatDau.DateTime <= ctkm.NgayKetThuc)
                    {
                        throw new CustomException(String.Format("Đã tồn tại chương trình khuyến mại: {0} có khoảng thời gian này. Hãy xem lại ngày giờ chương trình khuyến mại.", ctkm.Ma), ExceptionType.InvalidInputInfo);
                    }
                }
            }

            #endregion

            #region Check chi tiet khuyen mai

            //Check doi tuong khuyen mai
            foreach (DataRow row in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
            {
                // The cast relies on every row having a boolean here. Load sets every row to the
                // stored value or to false.
                if ((Boolean)row["ThamGiaKhuyenMai"])
                {
                    // One ticked customer is enough, so the scan stops at the first one.
                    checksl = true;
                    break;
                }
            }
            // At least one customer must be ticked before the program can be saved.
            if (!checksl)
                throw new CustomException("Chưa nhập khách hàng nào được tham gia chương trình khuyến mại", ExceptionType.InvalidInputInfo);


            //Check chi tiet khuyen mai
            foreach (DataRow row in dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows)
            {
                // Each range must satisfy 0 < from < to, and its discount must be in (0, 100]. For
                // example, 1000000–5000000 with 10 passes, while 5000000–5000000 fails because the
                // bounds are equal.
                if ((row["TongTienTu"] is decimal) && (row["TongTienDen"] is decimal) && (row["ChietKhauKhuyenMai"] is decimal) && (((decimal)row["TongTienTu"] <= 0) || ((decimal)row["TongTienDen"] <= 0) || ((decimal)row["TongTienTu"] >= (decimal)row["TongTienDen"]) || ((decimal)row["ChietKhauKhuyenMai"] <= 0) || ((decimal)row["ChietKhauKhuyenMai"] > 100)))
                {
                    // A single failing row is enough to reject the whole grid.
                    so = false;
                    break;
                }
            }
            if (!so)
            {
                // The same message covers every failed range rule, including a zero discount or a
                // discount over 100.
                throw new CustomException("'Tổng tiền từ' không được lớn hơn 'tổng tiền đến'. Các cột không được để trống hoặc nhập số < 0", ExceptionType.InvalidInputInfo);
            }

            // Kiem tra bi chong cheo giai doan khuyen mai
            foreach (DataRow row in dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows)
            {
                // Every ordered pair of distinct rows is compared, so containment is caught from
                // the inner side. For example, with 100–800 and 300–500, the pass where row is
                // 300–500 finds 100 < 300 < 800 and throws. Two rows with identical bounds such as
                // 100–500 and 100–500 meet none of the strict comparisons and pass.
                foreach (DataRow row2 in dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows)
                {
                    // Neu cac hang khac nhau
                    if (dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows.IndexOf(row) != dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows.IndexOf(row2))
                    {
                        // Two ranges clash when an endpoint of one lies strictly inside the other.
                        // For example, 100–500 and 300–800 clash because 300 lies between 100 and
                        // 500. Ranges that only touch, such as 100–500 and 500–800, pass.
                        if ((((decimal)row2["TongTienTu"] < (decimal)row["TongTienTu"]) && ((decimal)row["TongTienTu"] < (decimal)row2["TongTienDen"])) || (((decimal)row2["TongTienTu"] < (decimal)row["TongTienDen"]) && ((decimal)row["TongTienDen"] < (decimal)row2["TongTienDen"])))
                        {
                            int rowIndex = dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows.IndexOf(row);
                            decimal TongTienTu1 = (decimal)row["TongTienTu"];
                            decimal TongTienDen1 = (decimal)row["TongTienDen"];
                            decimal TongTienTu2 = (decimal)row2["TongTienTu"];
                            decimal TongTienDen2 = (decimal)row2["TongTienDen"];
                            string z1 = "";

                            // The exception carries only a general message; the offending rows are
                            // not named.
                            throw new CustomException(String.Format("Bị chồng chéo giữa các khoảng tổng tiền."), ExceptionType.InvalidInputInfo);
                        }
                    }
                }
            }
            #endregion

            // Reached only when no rule threw.
            return true;
        }

        /// <summary>
        /// Writes the header first, either updating the stored program or inserting a new one with
        /// this form's ID. It then adds or removes customer links for rows changed since load.
        /// Finally it deletes all stored ranges for the ID and inserts the grid's ranges. On
        /// success it commits and sets DialogResult to OK. On failure it rolls back and rethrows.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            // Stays null until BeginTransaction runs. The catch blocks call Rollback on it.
            SqlTransaction transaction = null;
            FrmProgressBar.StartShowProgress();
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();

                SqlCommand cmd = connection.CreateCommand();
                // Commands run on a connection with an open transaction must be enlisted in it.
                // This command is the one passed to the customer-link inserts and deletes.
                cmd.Transaction = transaction;

                #region Set thong tin ctkm

                // A stored program takes the update path. A new program's freshly generated ID is
                // not in the catalog, so it takes the insert path.
                ChuongTrinhKhuyenMai chuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
                if (chuongTrinhKhuyenMai != null)
                {
                    // Ghi thuộc tính khuyến mại
                    chuongTrinhKhuyenMai.Ma = (String)txtMa.EditValue;
                    chuongTrinhKhuyenMai.NgayBatDau = ngayBatDau.DateTime;
                    chuongTrinhKhuyenMai.NgayKetThuc = ngayKetthuc.DateTime;
                    chuongTrinhKhuyenMai.DienGiai = (String)txtDienGiai.EditValue;
                    // This form always stores type 1, on both the update and the insert path.
                    chuongTrinhKhuyenMai.KieuKhuyenMai = 1;
                    chuongTrinhKhuyenMai.NgayBatDauTinhTongTien = ngayBatDauTinhTongTien.DateTime;
                    chuongTrinhKhuyenMai.NgayKetThucTinhTongTien = ngayKetThucTinhTongTien.DateTime;
                    // The update path leaves NgayTao unchanged.
                    chuongTrinhKhuyenMai.UpdateToDB();
                }
                else
                {
                    // Ghi thuộc tính khuyến mại
                    chuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.Instance.NewDoiTuong();
                    // Using the form's ID keeps the inserted program consistent with the program
                    // ID already stamped on the customer and range rows at load.
                    chuongTrinhKhuyenMai.ID = _ChuongTrinhKhuyenMaiID;
                    chuongTrinhKhuyenMai.Ma = (String)txtMa.EditValue;
                    chuongTrinhKhuyenMai.NgayBatDau = ngayBatDau.DateTime;
                    chuongTrinhKhuyenMai.NgayKetThuc = ngayKetthuc.DateTime;
                    chuongTrinhKhuyenMai.DienGiai = (String)txtDienGiai.EditValue;
                    chuongTrinhKhuyenMai.KieuKhuyenMai = 1;
                    // The creation date is written only when the program is inserted. Editing
                    // never changes it.
                    chuongTrinhKhuyenMai.NgayTao = ngayTao.DateTime;
                    chuongTrinhKhuyenMai.NgayBatDauTinhTongTien = ngayBatDauTinhTongTien.DateTime;
                    chuongTrinhKhuyenMai.NgayKetThucTinhTongTien = ngayKetThucTinhTongTien.DateTime;
                    chuongTrinhKhuyenMai.InsertToDB();
                }

                #endregion

                // Thêm vào database các doi tuong khuyen mai duoc chon
                foreach (System.Object o in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
                {
                    // The Rows collection is enumerated as objects, so each item is cast back to
                    // DataRow.
                    DataRow row = (DataRow)o;

                    // Only participation rows edited since loading are written. Loading ends with
                    // AcceptChanges, which marks every loaded row Unchanged, so untouched
                    // customers cause no database calls.
                    if (row["ThamGiaKhuyenMai"] is Boolean && row.RowState != DataRowState.Unchanged)
                    {
                        string filter = String.Format("ChuongTrinhKhuyenMaiID = '{0}' AND DoiTuongNghiepVuID = '{1}'", _ChuongTrinhKhuyenMaiID, row["DoiTuongNghiepVuID"]);
                        // Looks up whether a stored link already exists for this program and
                        // customer. The result picks between insert and delete below.
                        DoiTuongKhuyenMai doiTuong = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (Guid)row["DoiTuongNghiepVuID"]);

                        // Them
                        if (doiTuong == null)
                        {
                            // For a customer with no stored link, a link is created only when the
                            // box is ticked. Unticking a customer who was never linked writes
                            // nothing.
                            if ((Boolean)row["ThamGiaKhuyenMai"])
                            {
                                doiTuong = DanhMucDoiTuongKhuyenMai.Instance.NewDoiTuong();
                                // The program is looked up by its code, so the insert or update of
                                // the header above has to run first. Otherwise the customer link
                                // has no program to point to.
                                doiTuong.ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text);
                                doiTuong.DoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)row["DoiTuongNghiepVuID"]);
                                // This is always true at this point, because the enclosing branch
                                // runs only for a ticked row.
                                doiTuong.ThamGiaKhuyenMai = (Boolean)row["ThamGiaKhuyenMai"];
                                doiTuong.InsertToDB(cmd);
                            }
                        }
                        else if (doiTuong != null)
                        {
                            // For an existing link, unticking removes it, inside the transaction.
                            // Leaving it ticked keeps the stored row as it is.
                            if (!(Boolean)row["ThamGiaKhuyenMai"])
                            {
                                // The delete uses the transaction's command, so a later failure in
                                // the save also undoes it.
                                doiTuong.DeleteFromDB(cmd);
                            }
                        }
                    }
                }

                // Every stored range for this program is deleted before the grid rows are written
                // back, so the grid becomes the full list of ranges. A range removed in the grid
                // disappears from the database on save.
                DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.DeleteChiTietKhuyenMaiTheoTongTienTichLuyByChuongTrinhKhuyenMaiIDFromDB(_ChuongTrinhKhuyenMaiID);

                // Ghi chi tiet khuyến mại
                foreach (System.Object o in dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows)
                {
                    // The Rows collection is enumerated as objects, so each item is cast back to
                    // DataRow.
                    DataRow row = (DataRow)o;

                    // Rows where any of the three cells is not a decimal are not written. They are
                    // also not checked by CheckFullInfo, because its range test requires all three
                    // to be decimals.
                    if ((row["TongTienTu"]  is decimal) && (row["TongTienDen"]  is decimal) && (row["ChietKhauKhuyenMai"] is decimal))
                    {
                        // Looks up an existing range with the same program, lower bound and upper
                        // bound. A row is inserted only when no such range exists, so two grid
                        // rows with the same bounds produce one stored range.
                        ChiTietKhuyenMaiTheoTongTienTichLuy chiTietKhuyenMai = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (decimal)row["TongTienTu"], (decimal)row["TongTienDen"]);

                        if (chiTietKhuyenMai == null)
                        {
                            //them
                            chiTietKhuyenMai = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.NewDoiTuong();
                            // The program is again resolved by code, which relies on the header
                            // write above and on codes being unique. The duplicate-code check in
                            // CheckFullInfo enforces that uniqueness.
                            chiTietKhuyenMai.ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text);
                            chiTietKhuyenMai.TongTienTu = (decimal)row["TongTienTu"];
                            chiTietKhuyenMai.TongTienDen = (decimal)row["TongTienDen"];
                            chiTietKhuyenMai.ChietKhauKhuyenMai = (decimal)row["ChietKhauKhuyenMai"];
                            // Each new range is written with the bounds and discount taken from
                            // its grid row.
                            chiTietKhuyenMai.InsertToDB();
                        }
                    }
                }
                // The header, customer links and ranges are committed together. A SqlException or
                // any other failure rolls all of them back.
                transaction.Commit();

                // A form shown with ShowDialog closes when DialogResult is set, and its caller
                // receives OK.
                DialogResult = DialogResult.OK;
            }
            catch (SqlException ex)
            {
                // Undoes the work done through the transaction before the SQL error is turned into
                // a CustomException.
                transaction.Rollback();
                // The message text comes from CustomException.GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                // A CustomException is rethrown as is, so its message reaches the user. Any other
                // exception is rethrown as a plain Exception that carries only the message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed on both success and failure.
                connection.Close();
            }
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Decides whether an existing program may enter Modifying state. SetEditState calls it for
        /// that purpose only.
        /// </summary>
        protected override Boolean AllowEdit()
        {
            // A program counts as expired once its end time has passed. A program that is not
            // found in the list is treated as editable.
            ChuongTrinhKhuyenMai cthke = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
            try
            {
                if (cthke != null)
                    if (cthke.NgayKetThuc < DateTime.Now)
                        return false;

                return true;
            }
            catch (Exception)
            {
                // Any exception during the check makes the program not editable.
                return false;
            }
        }

        /// <summary>
        /// Switches the controls between the editable layout (CreatingNew, Modifying) and the
        /// read-only layout (Saved). It refuses Modifying for an expired program. In that case it
        /// returns before storing the state or touching any control. Any exception is reported in a
        /// message box.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                //Kiểm tra nếu chương trình khuyến mại đã hết hạn, không được sửa
                if (editState == EditState.Modifying && !AllowEdit())
                {
                    FrmWarning.Show("Cảnh báo", "Chương trình khuyến mại đã hết hạn.\nBạn không thể sửa chương trình khuyến mại này.");
                    return;
                }
                // Set before the base call, so the base form sees the new state in _EditState as
                // well.
                _EditState = editState;

                // The base form's handling runs first. The button and editor settings below are
                // applied after it, so they take precedence.
                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        {
                            // Save is enabled only if the current user holds the EDIT right for
                            // this form's name.
                            btnSave.Enabled = User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
                            // Print, Edit and Excel export apply to a saved program and are
                            // disabled while editing.
                            btnPrint.Enabled = false;
                            btnEdit.Enabled = false;
                            btnExportToExcel.Enabled = false;
                            // Excel import appends to the range grid, so it is available only
                            // while the grid is editable.
                            btnReadFromExcelFile.Enabled = true;
                            // Select-all writes to the customer rows, so it is enabled only in the
                            // editable states.
                            chkChooseAll.Enabled = true;

                            txtMa.Properties.ReadOnly = false;
                            ngayBatDau.Properties.ReadOnly = false;
                            ngayKetthuc.Properties.ReadOnly = false;
                            // The creation date stays read-only in every state because it is set
                            // on load.
                            ngayTao.Properties.ReadOnly = true;
                            txtDienGiai.Properties.ReadOnly = false;

                            //Gridview
                            gridViewTongTienTichLuy.OptionsBehavior.Editable = true;
                            gridViewKhachHangThamGia.OptionsBehavior.Editable = true;
                        }
                        break;

                    case EditState.Saved:
                        {
                            // Saving is off in Saved state; the Edit button is the way back into
                            // Modifying.
                            btnSave.Enabled = false;
                            btnPrint.Enabled = true;
                            btnEdit.Enabled = true;
                            btnExportToExcel.Enabled = true;
                            btnReadFromExcelFile.Enabled = false;
                            chkChooseAll.Enabled = false;

                            // Read-only editors and non-editable grids make Saved a view-only
                            // state. Keyboard deletion of ranges is also blocked, because the
                            // KeyUp handler checks the grid's Editable flag.
                            txtMa.Properties.ReadOnly = true;
                            ngayBatDau.Properties.ReadOnly = true;
                            ngayKetthuc.Properties.ReadOnly = true;
                            ngayTao.Properties.ReadOnly = true;
                            txtDienGiai.Properties.ReadOnly = true;

                            //Gridview
                            gridViewTongTienTichLuy.OptionsBehavior.Editable = false;
                            gridViewKhachHangThamGia.OptionsBehavior.Editable = false;
                        }
                        break;
                }
                // Focus moves to the range grid after every state change.
                gridControlTongTienTichLuy.Focus();
            }
            catch (Exception ex)
            {
                // Any exception while switching state is shown in a message box, and the state
                // change is not completed.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }


        /// <summary>
        /// Builds the table that collects rows rejected by ImportFromExcel. Its column names become
        /// the headings of the exported sheet.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable table = new DataTable();

            table.Columns.Add("Tổng tiền từ", typeof(string));
            table.Columns.Add("Tổng tiền đến", typeof(decimal));
            table.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));

            return table;
        }

        /// <summary>
        /// Reads ranges from the active sheet of a chosen workbook and appends them to the range
        /// grid without clearing existing rows. Rows that fail the value checks are collected
        /// separately and can be exported at the end.
        /// </summary>
        protected override void ImportFromExcel()
        {
            Hashtable hastableKhachHang = new Hashtable();
            DataTable table = PreparingTable();

            try
            {
                // The filter limits the dialog to .xlsx and .xls files.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel file|*.xlsx;*.xls";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {

                    string path = openFileDialog.FileName;
                    Excel.ApplicationClass ex = new Excel.ApplicationClass();

                    // The workbook is opened read-only, so the import never changes the source
                    // file.
                    Excel.Workbook workbook = ex.Workbooks.Open(path, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                    // Only the sheet that is active when the workbook opens is read; other sheets
                    // are ignored.
                    Excel.Worksheet sheet1 = (Excel.Worksheet)workbook.ActiveSheet;

                    // Row and column counts come from the used range. Cells[i, j] indexes are
                    // relative to that range's top-left corner, not to cell A1.
                    Excel.Range range = sheet1.UsedRange;

                    // Sheets whose used range has fewer than 4 columns are ignored without any
                    // message.
                    if (range.Columns.Count >= 4)
                    {
                        // The progress bar is shown only when the sheet has enough columns to be
                        // read.
                        FrmProgressBar.StartShowProgress();

                        int f = 0;
                        // Row 1 is treated as a header. Column 1 is read as the upper bound,
                        // column 2 as the lower bound, and column 3 as the discount.
                        for (int i = 2; i <= range.Rows.Count; i++)
                        {
                            try
                            {
                                #region k?p file

                                // The three values are reset for each row, so a cell that fails to
                                // parse contributes 0, not the previous row's value.
                                decimal tonggiatridagiam = 0;
                                decimal tonggiatricansau = 0;
                                decimal tiengiam = 0;
                                #region kiem tra kieu du lieu, neu kieu du lieu kho chinh sua thi bo qua
                                // A cell that cannot be parsed leaves its value at 0. That row
                                // then fails the positive-value check below.
                                try
                                {
                                    // Column 2 is read from the displayed cell text, while columns
                                    // 1 and 3 use the raw cell value. Number formatting in the
                                    // sheet can therefore affect only the lower bound.
                                    tonggiatridagiam = decimal.Parse(((range.Cells[i, 2] as Excel.Range).Text).ToString());
                                }
                                catch (Exception wrongNumber)
                                {
                                    // skip 
                                }
                                try
                                {
                                    // An empty cell's Value2 is null. Calling ToString on it
                                    // throws, and the catch leaves the value at 0.
                                    tonggiatricansau = decimal.Parse(((range.Cells[i, 1] as Excel.Range).Value2).ToString());
                                }
                                catch (Exception wrongNumber)
                                {
                                    // skip 
                                }
                                try
                                {
                                    // The discount is read from the raw value of column 3.
                                    tiengiam = decimal.Parse(((range.Cells[i, 3] as Excel.Range).Value2).ToString());
                                }
                                catch (Exception wrongNumber)
                                {
                                    // skip 
                                }
                                #endregion

                                // A usable row needs all three values greater than 0 and a
                                // discount under 100. A usable row goes into the range grid; any
                                // other row goes into the table that is offered for export at the end.
                                if (tonggiatridagiam > 0 && tonggiatricansau > 0 && tiengiam > 0 && tiengiam < 100)
                                {
                                    // The row gets the form's program ID and appears in the bound
                                    // range grid at once. It is saved only when SetProperties
                                    // runs.
                                    DataRow row1 = dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.NewRow();

                                    row1["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                                    row1["TongTienTu"] = tonggiatridagiam;
                                    row1["TongTienDen"] = tonggiatricansau;
                                    row1["ChietKhauKhuyenMai"] = tiengiam;

                                    dsKhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy.Rows.Add(row1);
                                }
                                else
                                {
                                    // add lỗi vào danh sách
                                    DataRow row1 = table.NewRow();
                                    // The rejected row keeps the parsed values, with 0 for any
                                    // cell that failed to parse, so the exported sheet shows what
                                    // was read.
                                    row1["Tổng tiền từ"] = tonggiatridagiam;
                                    row1["Tổng tiền đến"] = tonggiatricansau;
                                    row1["Chiết khấu khuyến mại"] = tiengiam;
                                    table.Rows.Add(row1);
                                }

                                #endregion


                            }
                            catch (Exception exx)
                            {
                                // A failure outside the per-cell parsing stops the whole import,
                                // and it is reported by the outer catch.
                                if (exx is CustomException) throw exx;
                                else throw new Exception(exx.Message);
                            }
                            f += 1;
                        }
                        // Closes the progress bar once the last row is processed.
                        FrmProgressBar.FinishShowProgress();
                    }
                    // Closes the workbook without saving and then quits the Excel instance started
                    // above.
                    workbook.Close(false, Type.Missing, Type.Missing);
                    ex.Quit();
                }

            }
            catch (Exception ex)
            {
                // Any failure, including one rethrown from the row loop, is shown and logged here.
                // Rows appended before the failure stay in the grid.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            // The export prompt appears whenever the table has rows, including after a cancelled
            // dialog that left earlier rows in it.
            if (table.Rows.Count > 0)
            {
                if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Only the rejected rows are exported; accepted rows are already in the grid.
                    ExportToExcel.ExportDataToExcel(table, "Những dòng không đọc thành công");
                }
            }
        }

        /// <summary>
        /// Printing covers the range grid only; the customer grid is not printed.
        /// </summary>
        protected override void Print()
        {
            PrintDetail(gridControlTongTienTichLuy, true);
        }

        #region Key Up
        /// <summary>
        /// Deletes the selected range rows after a confirmation, only while the grid is editable
        /// and bound to a DataTable.
        /// </summary>
        private void gridControlTongTienTichLuy_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete works only while the grid is editable, so a program in VIEW state cannot lose
            // ranges this way.
            if (e.KeyCode == Keys.Delete && gridViewTongTienTichLuy.SelectedRowsCount >= 1 && gridViewTongTienTichLuy.OptionsBehavior.Editable)
            {
                // Load binds the grid to a DataTable, so this check passes once loading has
                // succeeded.
                if (gridControlTongTienTichLuy.DataSource is DataTable)
                {
                    // Nothing is removed unless the user answers Yes.
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataRow[] rows = new DataRow[gridViewTongTienTichLuy.SelectedRowsCount];
                        // All selected rows are collected before any is removed, because removing
                        // a row changes the view's row handles.
                        for (int i = 0; i < gridViewTongTienTichLuy.SelectedRowsCount; i++) rows[i] = gridViewTongTienTichLuy.GetDataRow(gridViewTongTienTichLuy.GetSelectedRows()[i]);
                        try
                        {
                            foreach (DataRow row in (DataRow[])rows)
                            {
                                // Removing the row from the table drops it from the ranges
                                // SetProperties writes back after deleting the stored ones. The
                                // range is therefore gone from the database after the next save.
                                row.Table.Rows.Remove(row);
                                row.Delete();
                            }
                        }
                        finally { }
                    }
                }
            }
        }
        #endregion
    }
}
