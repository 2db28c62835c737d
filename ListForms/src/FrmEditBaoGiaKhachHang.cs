/*
 * Edits one customer price quote: a header with description and creation, start and end times, a
 * price for every product in use, and a tick for every customer the quote applies to. Load fills
 * the inherited dataset tables A0_ChiTietBaoGia and A0_BaoGiaDoiTuong from the list classes and
 * then accepts them, so later edits can be found through each row's RowState. Saving runs through
 * the inherited Save, which leads to CheckFullInfo and SetProperties. SetProperties writes the
 * header, customer links and prices inside one SQL transaction by comparing each changed grid row
 * with the stored record. SetEditState locks or unlocks the fields, and the Excel import writes
 * prices into the same grid rows that a save later reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CustomSecurity;
using GeneralLibs;
using Lists;
using DevExpress.XtraEditors;
using ReportTemplates;
using BasicForms;
using DevExpress.XtraPrinting;

namespace ListForms
{
    /// <summary>
    /// Derives from FrmEditBaoGia, which supplies _DsBaoGia, _BaoGia, _EditState, the shared
    /// buttons and the overridable hooks (CheckFullInfo, SetProperties, AllowEdit, SetEditState,
    /// ImportFromExcel, Print, Edit, Save) that this class fills in.
    /// </summary>
    public class FrmEditBaoGiaKhachHang : FrmEditBaoGia
    {
        /// <summary>
        /// Owns the two binding sources created in InitializeComponent, so Dispose releases them
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Product grid. The designer binds it to tonKhoBindingSource, but Load rebinds it to
        /// A0_ChiTietBaoGia, and its Gia column is the only cell a user edits.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridControlHangHoa;
        DevExpress.XtraGrid.Views.Grid.GridView gridViewHangHoa;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHang;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpMaVatTuHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpGiaBia;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit4View;
        private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
        private System.Windows.Forms.BindingSource tonKhoBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.DateEdit ngayTao;
        private DevExpress.XtraEditors.DateEdit ngayBatDau;
        private DevExpress.XtraEditors.DateEdit ngayKetthuc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        private DividerPanel.Divider divider1;
        protected DevExpress.XtraEditors.SimpleButton btnXemBaoCao;
        /// <summary>
        /// Customer grid. Load binds it to A0_BaoGiaDoiTuong, and its Checked column decides which
        /// customers are linked to the quote on save.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlKhachHangThamGia;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewKhachHangThamGia;
        private DevExpress.XtraGrid.Columns.GridColumn colMaDoiTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colTenDoiTuong;
        /// <summary>
        /// Despite its name, this column shows and edits the Checked field of each customer row,
        /// which CheckFullInfo and SetProperties read.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colThamGiaKhuyenMai;
        /// <summary>
        /// Toggles a Gia &gt; 0 filter on the product grid only. It never changes data.
        /// </summary>
        private System.Windows.Forms.CheckBox chkFilter;
        /// <summary>
        /// Writes its own state into every customer row at once.
        /// </summary>
        private System.Windows.Forms.CheckBox chkChooseAll;
        private DevExpress.XtraGrid.Columns.GridColumn colDonViTinh;
        /// <summary>
        /// Shows the customer-side product code (MaHangKH) and is read-only. gridColumn2 does the
        /// same for TenHangKH.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        /// <summary>
        /// Releases the component container before the base form disposes its own controls.
        /// </summary>
        protected override void Dispose( bool disposing )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditBaoGiaKhachHang));
            this.gridControlHangHoa = new DevExpress.XtraGrid.GridControl();
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewHangHoa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonViTinh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpMaVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpGiaBia = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ngayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.ngayKetthuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            this.divider1 = new DividerPanel.Divider();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ngayTao = new DevExpress.XtraEditors.DateEdit();
            this.btnXemBaoCao = new DevExpress.XtraEditors.SimpleButton();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.gridControlKhachHangThamGia = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhachHangThamGia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMaDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenDoiTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThamGiaKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkChooseAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpGiaBia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit4View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhachHangThamGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhachHangThamGia)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(9, 506);
            this.divBottom.Size = new System.Drawing.Size(1261, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1284, 22);
            this.lblTitle.Text = "BÁO GIÁ CHO KHÁCH HÀNG";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1140, 527);
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F5");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1209, 527);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(9, 527);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(213, 527);
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(10, 527);
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(1071, 527);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt F4");
            // 
            // gridControlHangHoa
            // 
            this.gridControlHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlHangHoa.DataSource = this.tonKhoBindingSource;
            this.gridControlHangHoa.Location = new System.Drawing.Point(9, 126);
            this.gridControlHangHoa.MainView = this.gridViewHangHoa;
            this.gridControlHangHoa.Name = "gridControlHangHoa";
            this.gridControlHangHoa.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpTenVatTuHangHoa,
            this.rItemGridLookUpMaVatTuHangHoa,
            this.rItemGridLookUpGiaBia});
            this.gridControlHangHoa.Size = new System.Drawing.Size(876, 386);
            this.gridControlHangHoa.TabIndex = 147;
            this.gridControlHangHoa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHangHoa});
            // 
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
            // 
            // gridViewHangHoa
            // 
            this.gridViewHangHoa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colTenHang,
            this.colDonViTinh,
            this.gridColumn1,
            this.gridColumn2,
            this.colGiaBia});
            this.gridViewHangHoa.GridControl = this.gridControlHangHoa;
            this.gridViewHangHoa.Name = "gridViewHangHoa";
            this.gridViewHangHoa.OptionsView.AllowCellMerge = true;
            this.gridViewHangHoa.OptionsView.ShowAutoFilterRow = true;
            this.gridViewHangHoa.OptionsView.ShowFooter = true;
            this.gridViewHangHoa.OptionsView.ShowGroupPanel = false;
            // 
            // colMa
            // 
            this.colMa.Caption = "Mã hàng";
            this.colMa.FieldName = "Ma";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 0;
            this.colMa.Width = 83;
            // 
            // colTenHang
            // 
            this.colTenHang.Caption = "Tên hàng";
            this.colTenHang.FieldName = "Ten";
            this.colTenHang.Name = "colTenHang";
            this.colTenHang.OptionsColumn.AllowEdit = false;
            this.colTenHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHang.Visible = true;
            this.colTenHang.VisibleIndex = 1;
            this.colTenHang.Width = 252;
            // 
            // colDonViTinh
            // 
            this.colDonViTinh.Caption = "Đơn vi tính";
            this.colDonViTinh.FieldName = "DonViTinh";
            this.colDonViTinh.Name = "colDonViTinh";
            this.colDonViTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDonViTinh.Visible = true;
            this.colDonViTinh.VisibleIndex = 4;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Mã hàng KH";
            this.gridColumn1.FieldName = "MaHangKH";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 89;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tên hàng KH";
            this.gridColumn2.FieldName = "TenHangKH";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 249;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Báo giá khách hàng";
            this.colGiaBia.FieldName = "Gia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 5;
            this.colGiaBia.Width = 116;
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
            // ngayBatDau
            // 
            this.ngayBatDau.EditValue = null;
            this.ngayBatDau.EnterMoveNextControl = true;
            this.ngayBatDau.Location = new System.Drawing.Point(472, 40);
            this.ngayBatDau.Name = "ngayBatDau";
            this.ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDau.Size = new System.Drawing.Size(168, 20);
            this.ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            this.ngayKetthuc.EditValue = null;
            this.ngayKetthuc.EnterMoveNextControl = true;
            this.ngayKetthuc.Location = new System.Drawing.Point(839, 40);
            this.ngayKetthuc.Name = "ngayKetthuc";
            this.ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetthuc.Size = new System.Drawing.Size(140, 20);
            this.ngayKetthuc.TabIndex = 152;
            this.ngayKetthuc.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.ngayKetthuc_QueryCloseUp);
            this.ngayKetthuc.EditValueChanged += new System.EventHandler(this.ngayKetthuc_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(394, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Ngày bắt đầu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(744, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Ngày kết thúc";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 156;
            this.label5.Text = "Diễn giải";
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.EnterMoveNextControl = true;
            this.txtDienGiai.Location = new System.Drawing.Point(77, 14);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(563, 20);
            this.txtDienGiai.TabIndex = 158;
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết báo giá";
            this.divider1.Location = new System.Drawing.Point(10, 101);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(1262, 19);
            this.divider1.TabIndex = 160;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ngayTao);
            this.panel1.Controls.Add(this.txtDienGiai);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ngayBatDau);
            this.panel1.Controls.Add(this.ngayKetthuc);
            this.panel1.Location = new System.Drawing.Point(14, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1258, 70);
            this.panel1.TabIndex = 2008;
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
            this.ngayTao.Location = new System.Drawing.Point(77, 40);
            this.ngayTao.Name = "ngayTao";
            this.ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayTao.Properties.ReadOnly = true;
            this.ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayTao.Size = new System.Drawing.Size(161, 20);
            this.ngayTao.TabIndex = 159;
            // 
            // btnXemBaoCao
            // 
            this.btnXemBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXemBaoCao.Location = new System.Drawing.Point(145, 527);
            this.btnXemBaoCao.Name = "btnXemBaoCao";
            this.btnXemBaoCao.Size = new System.Drawing.Size(156, 23);
            this.btnXemBaoCao.TabIndex = 2033;
            this.btnXemBaoCao.TabStop = false;
            this.btnXemBaoCao.Text = "Xem báo cáo phần đang hiện";
            this.toolTipShortCut.SetToolTip(this.btnXemBaoCao, "Phím tắt:  Ctrl + P");
            this.btnXemBaoCao.Click += new System.EventHandler(this.btnXemBaoCao_Click);
            // 
            // chkFilter
            // 
            this.chkFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkFilter.AutoSize = true;
            this.chkFilter.Location = new System.Drawing.Point(744, 533);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(141, 17);
            this.chkFilter.TabIndex = 2034;
            this.chkFilter.Text = "Lọc hàng có báo giá > 0";
            this.chkFilter.UseVisualStyleBackColor = true;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
            // 
            // gridControlKhachHangThamGia
            // 
            this.gridControlKhachHangThamGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhachHangThamGia.Location = new System.Drawing.Point(891, 149);
            this.gridControlKhachHangThamGia.MainView = this.gridViewKhachHangThamGia;
            this.gridControlKhachHangThamGia.Name = "gridControlKhachHangThamGia";
            this.gridControlKhachHangThamGia.Size = new System.Drawing.Size(381, 363);
            this.gridControlKhachHangThamGia.TabIndex = 2035;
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
            this.colMaDoiTuong.FieldName = "MaDoiTac";
            this.colMaDoiTuong.Name = "colMaDoiTuong";
            this.colMaDoiTuong.OptionsColumn.AllowEdit = false;
            this.colMaDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaDoiTuong.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colMaDoiTuong.Visible = true;
            this.colMaDoiTuong.VisibleIndex = 0;
            this.colMaDoiTuong.Width = 93;
            // 
            // colTenDoiTuong
            // 
            this.colTenDoiTuong.Caption = "Tên khách hàng";
            this.colTenDoiTuong.FieldName = "TenDoiTac";
            this.colTenDoiTuong.Name = "colTenDoiTuong";
            this.colTenDoiTuong.OptionsColumn.AllowEdit = false;
            this.colTenDoiTuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenDoiTuong.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colTenDoiTuong.Visible = true;
            this.colTenDoiTuong.VisibleIndex = 1;
            this.colTenDoiTuong.Width = 199;
            // 
            // colThamGiaKhuyenMai
            // 
            this.colThamGiaKhuyenMai.Caption = "Được báo giá";
            this.colThamGiaKhuyenMai.FieldName = "Checked";
            this.colThamGiaKhuyenMai.Name = "colThamGiaKhuyenMai";
            this.colThamGiaKhuyenMai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThamGiaKhuyenMai.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colThamGiaKhuyenMai.Visible = true;
            this.colThamGiaKhuyenMai.VisibleIndex = 2;
            this.colThamGiaKhuyenMai.Width = 71;
            // 
            // chkChooseAll
            // 
            this.chkChooseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.Location = new System.Drawing.Point(1204, 126);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Size = new System.Drawing.Size(68, 17);
            this.chkChooseAll.TabIndex = 2036;
            this.chkChooseAll.Text = "Chọn tất";
            this.chkChooseAll.UseVisualStyleBackColor = true;
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
            // 
            // FrmEditBaoGiaKhachHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 562);
            this.Controls.Add(this.btnXemBaoCao);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.gridControlHangHoa);
            this.Controls.Add(this.gridControlKhachHangThamGia);
            this.Controls.Add(this.chkFilter);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.divider1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditBaoGiaKhachHang";
            this.Text = "Thông tin báo giá cho khách hàng";
            this.Load += new System.EventHandler(this.FrmEditBaoGia_Load);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.chkFilter, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.gridControlKhachHangThamGia, 0);
            this.Controls.SetChildIndex(this.gridControlHangHoa, 0);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            this.Controls.SetChildIndex(this.btnXemBaoCao, 0);
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpGiaBia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit4View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhachHangThamGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhachHangThamGia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Key of the quote being edited. It is fixed by the constructor and stamped into every
        /// customer-link and price row, and it is the ID used when the header is inserted or
        /// updated.
        /// </summary>
        Guid _BaoGiaID = Guid.Empty;

        /// <summary>
        /// Opens by ID. A non-empty ID is looked up in the quote list and the form starts in
        /// Modifying state. Guid.Empty starts a new quote.
        /// </summary>
        public FrmEditBaoGiaKhachHang(Guid baoGiaID)
        {
            InitializeComponent();
            // Guid.Empty means "new quote". Any other ID loads the stored quote and opens it
            // directly in Edit state.
            if (baoGiaID != Guid.Empty)
            {
                _BaoGiaID = baoGiaID;
                // _BaoGia keeps the object for the base form. Load itself reads the header again
                // by _BaoGiaID rather than using this field.
                _BaoGia = Lists.DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                _EditState = EditState.Modifying;
            }
            else
            {
                // A new quote receives its ID here, before anything is saved. Every row built in
                // Load and every record inserted in SetProperties uses this same value.
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// A quote passed in as an object opens in KhongCoQuyen state, meaning read-only. A null
        /// object starts a new quote with a fresh sequential ID.
        /// </summary>
        public FrmEditBaoGiaKhachHang(BaoGia BaoGia)
        {
            InitializeComponent();
            if (BaoGia != null)
            {
                _BaoGia = BaoGia;
                if (BaoGia != null)
                    _BaoGiaID = BaoGia.ID;
                // Saved state locks the header fields and the product grid (see SetEditState), so
                // changes need the Edit action first.
                _EditState = EditState.Saved;
            }
            else
            {
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// Set by ngayKetthuc_QueryCloseUp and cleared by ngayKetthuc_EditValueChanged. It is true
        /// only between a popup closing and the value change that follows.
        /// </summary>
        private bool _ShowPopupDatetime = false;
        #region Load du lieu
        /// <summary>
        /// Builds both grids from the list classes for this quote: one row per customer and one row
        /// per product in use. It then accepts the rows and applies the starting edit state.
        /// </summary>
        private void FrmEditBaoGia_Load(object sender, EventArgs e)
        {
            // Skips all data access while the form is open in the Visual Studio designer.
            if (DesignMode) return;
            try
            {
                // Makes the auto-filter row on the product grid match anywhere in a cell. The
                // customer columns get the same setting in the designer.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gridViewHangHoa.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                }

                // The progress window is closed only on paths that reach FinishShowProgress
                // further down; an exception before that point skips the close.
                BasicForms.FrmProgressBar.StartShowProgress();
                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

                try
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    // Used only for progress text. If counting the products fails, dataLength
                    // stays 0 and the status reads, for example, "Đã xử lý 5/0 mặt hàng".
                    int curData = 0, dataLength = 0;
                    try
                    {
                        dataLength = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;
                    }
                    catch (Exception)
                    {
                    }


                    // The header fields are filled from the database for a stored quote, opened
                    // read-only or for editing. A new quote gets the current time as NgayTao and
                    // empty dates and text.
                    if (_BaoGiaID != Guid.Empty && (this._EditState == EditState.Saved || this._EditState == EditState.Modifying))
                    {
                        // The header is read again by ID even when the object constructor supplied
                        // it. This keeps the fields in step with the list data.
                        Lists.BaoGia curBaoGia = Lists.DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                        if (curBaoGia != null)
                        {
                            if (curBaoGia.NgayTao.HasValue)
                                this.ngayTao.DateTime = curBaoGia.NgayTao.Value;
                            if (curBaoGia.NgayBatDau.HasValue)
                                this.ngayBatDau.DateTime = curBaoGia.NgayBatDau.Value;
                            if (curBaoGia.NgayKetThuc.HasValue)
                                this.ngayKetthuc.DateTime = curBaoGia.NgayKetThuc.Value;
                            this.txtDienGiai.EditValue = curBaoGia.DienGiai;
                        }
                        else
                        {
                            // A missing header only raises a warning. Loading goes on and builds
                            // the grids with empty dates and description.
                            FrmWarning.Show("Sự cố", "Có sự cố khi Load báo giá");
                        }
                    }
                    else
                    {
                        // A new quote shows the current time as its creation time. SetProperties
                        // copies it into NgayTao on insert.
                        ngayTao.DateTime = DateTime.Now;

                        ngayBatDau.EditValue = null;
                        ngayKetthuc.EditValue = null;
                        txtDienGiai.EditValue = "";
                    }

                    // One row per customer from GetDanhMucKhachHang, whether or not the customer
                    // is linked yet. A null entry is skipped.
                    foreach (Lists.DoiTuongNghiepVu dtnv in Lists. DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang())
                    {
                        if (dtnv != null)
                        {
                            // Every customer gets a row, and it is ticked only if a stored link
                            // for this quote says so. A customer with no stored link shows as
                            // unticked.
                            DataRow newRow = this._DsBaoGia.A0_BaoGiaDoiTuong.NewRow();
                            // Each row carries this quote's ID and the customer's ID.
                            // SetProperties uses the pair to find the stored link.
                            newRow["BaoGiaID"] = this._BaoGiaID;
                            newRow["DoiTuongNghiepVuID"] = dtnv.ID;
                            newRow["MaDoiTac"] = dtnv.Ma;
                            newRow["TenDoiTac"] = dtnv.Ten;
                            BaoGiaDoiTuong tndtnv = Lists.DanhMucBaoGiaDoiTuong.Instance.GetByIDs(this._BaoGiaID, dtnv.ID);
                            if (tndtnv != null)
                            {
                                newRow["Checked"] = tndtnv.Checked;
                            }
                            else
                            {
                                newRow["Checked"] = false;
                            }
                            this._DsBaoGia.A0_BaoGiaDoiTuong.Rows.Add(newRow);
                        }
                    }

                    // One row per product returned by GetDanhMucHangHoaDangSuDung. This is the
                    // same list whose count gave dataLength.
                    foreach (Lists.VatTuHangHoa vthh in Lists. DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung())
                    {
                        try
                        {
                            if (vthh != null)
                            {
                                DataRow newRow = this._DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                newRow["BaoGiaID"] = this._BaoGiaID;
                                newRow["VatTuHangHoaID"] = vthh.ID;
                                newRow["Ma"] = vthh.Ma;
                                newRow["Ten"] = vthh.Ten;

                                // The unit and the customer-side code and name are copied from the
                                // product so they show in the grid. SetProperties saves the
                                // customer-side code and name with each price.
                                newRow["DonViTinh"] = vthh.DonViTinh;
                                newRow["MaHangKH"] = vthh.MaHangKH;
                                newRow["TenHangKH"] = vthh.TenHangKH;

                                // A product with no stored price shows 0. Elsewhere, 0 means "no
                                // price for this product", which the save and the filter rely on.
                                Lists.ChiTietBaoGiaKhachHang ctbg = Lists. DanhMucChiTietBaoGiaKhachHang.Instance.GetByIDs(this._BaoGiaID,vthh.  ID);
                                if (ctbg != null)
                                {
                                    newRow["Gia"] = ctbg.Gia;
                                }
                                else
                                {
                                    newRow["Gia"] = 0;
                                }

                                this._DsBaoGia.A0_ChiTietBaoGia.Rows.Add(newRow);
                                // Example: with 200 products, the status goes "Đã xử lý 1/200 mặt
                                // hàng" through "200/200". Null entries do not advance the
                                // counter.
                                FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++curData, dataLength);
                            }
                        }
                        catch (SqlException ex)
                        {
                            // A database error on one product stops the loop. The outer catch
                            // below shows it, and neither grid gets rebound.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            // A CustomException passes through unchanged. Any other error is
                            // rethrown with only its message, so its type and stack trace are
                            // lost.
                            if (ex is CustomException) throw ex;
                            throw new Exception(ex.Message);
                        }
                    }

                    // The loaded prices are marked Unchanged so that the first save writes only
                    // prices the user actually edited.
                    this._DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                    // The header table is not filled in this method. Accepting it clears any
                    // pending changes that the base form may have left in it.
                    this._DsBaoGia.A0_BaoGia.AcceptChanges();

                    // Rebinding replaces the designer's binding source, so the grids edit the
                    // dataset tables directly and every edit changes the row's RowState.
                    this.gridControlHangHoa.DataSource = this._DsBaoGia.A0_ChiTietBaoGia;
                    this.gridControlKhachHangThamGia.DataSource = this._DsBaoGia.A0_BaoGiaDoiTuong;
                    // Applies the state chosen in the constructor only after the grids are bound,
                    // because it sets the product grid's Editable option and moves focus to it.
                    this.SetEditState(_EditState);

                    FrmBase.FormatNumberInGridView( this.gridViewHangHoa);
                    FrmBase.FormatNumberInGridView(this.gridViewKhachHangThamGia);
                }
                catch (Exception exx)
                {
                    // Any load failure is shown and logged here. The finally block still closes
                    // the connection, and the progress window is then closed below.
                    FrmExceptionNotifier.ShowAndLog(exx);
                }
                finally
                {
                    cnn.Close();
                }

                FrmProgressBar.FinishShowProgress();

                // The empty BeginInit/EndInit pair forces the grid to rebind after its data source
                // is replaced.
                gridControlHangHoa.BeginInit();
                gridControlHangHoa.EndInit();

                // Number formatting is applied again after the forced rebind so the price column
                // keeps its display format.
                FrmBase.FormatNumberInGridView( this.gridViewHangHoa);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Tinh toan
        /// <summary>
        /// Returns true or throws a CustomException with a user message. Example: start 10/05 08:00
        /// and end 09/05 08:00 fails the order check. Equal times, or an end after the start, pass
        /// on to the customer check.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                bool hasKhachHang = false;
                // An empty date edit shows empty text. The check therefore catches a field the
                // user never filled or cleared, not a particular date value.
                if (this.ngayBatDau.Text == "")
                    throw new CustomException("Chưa nhập ngày bắt đầu báo giá", ExceptionType.GeneralUserError);
                if (this.ngayKetthuc.Text == "")
                    throw new CustomException("Chưa nhập ngày kết thúc báo giá", ExceptionType.GeneralUserError);

                // The start time must not be later than the end time; equal times are accepted.
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu báo giá phải sau ngày giờ kết thúc", ExceptionType.GeneralUserError);

                // At least one ticked customer is needed. With no customers loaded at all, this
                // check always fails.
                foreach (DataRow dr in _DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    // The cast assumes every Checked cell holds a bool. Load always sets one, and
                    // the select-all box writes one.
                    if ((bool)dr["Checked"])
                    {
                        hasKhachHang = true;
                        break;
                    }
                }
                if (!hasKhachHang)
                    throw new CustomException("Chưa nhập khách hàng nào được tham gia báo giá", ExceptionType.GeneralUserError);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }

            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Writes the whole quote in one transaction: the header first, then the customer links,
        /// then the prices. It reads only grid rows whose RowState is not Unchanged, so rows the
        /// user never touched cost no database lookups.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            FrmProgressBar.StartShowProgress();

            try
            {

                cnn.Open();
                // cmd carries the transaction, and every InsertToDB, UpdateToDB, DeleteFromDB and
                // log call below gets this same cmd. That is what ties them to the single commit
                // or rollback.
                trans = cnn.BeginTransaction();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = trans;

                // Decides insert or update from the list lookup, not from _EditState. A quote
                // opened by ID, or already saved from this form, therefore goes to the update
                // branch when the lookup finds it.
                Lists.BaoGia curBaoGia = Lists.DanhMucBaoGia.Instance.GetByID(_BaoGiaID);


                // An existing header is updated. Otherwise a new one is inserted under the ID
                // fixed when the form was built, and only new headers get NgayTao from the form.
                if (curBaoGia != null)
                {
                    curBaoGia.ID = _BaoGiaID;
                    curBaoGia.NgayBatDau = this.ngayBatDau.DateTime;
                    curBaoGia.NgayKetThuc = this.ngayKetthuc.DateTime;
                    // The cast requires EditValue to be a string or null. Load sets it to "" or to
                    // the stored text.
                    curBaoGia.DienGiai = (string)this.txtDienGiai.EditValue;
                    // Every header written from this form gets LoaiBaoGia 0, on both update and
                    // insert.
                    curBaoGia.LoaiBaoGia = 0;
                    curBaoGia.UpdateToDB(cmd);
                }
                else
                {
                    curBaoGia = Lists. DanhMucBaoGia.Instance.NewDoiTuong();
                    curBaoGia.ID = _BaoGiaID;
                    curBaoGia.NgayBatDau = this.ngayBatDau.DateTime;
                    curBaoGia.NgayKetThuc = this.ngayKetthuc.DateTime;
                    curBaoGia.DienGiai = (string)this.txtDienGiai.EditValue;
                    curBaoGia.LoaiBaoGia = 0;
                    // NgayTao is written only on insert. An update keeps the stored creation time,
                    // even though the read-only field shows it.
                    curBaoGia.NgayTao = this.ngayTao.DateTime;
                    curBaoGia.InsertToDB(cmd);
                }

                // This runs after the header row is written and before any link or detail rows are
                // processed.
                Lists.DanhMucDoiTuong.ReloadAllDanhMuc();


                // Customer rows are not accepted at the end of this method. A row changed once
                // stays modified and is compared with the stored link again on each later save
                // from this form.
                FrmProgressBar.Status = string.Format("Đang xử lý lưu khách hàng" );

                //khach hang
                foreach (DataRow newRow in this._DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    // Only rows changed since the last AcceptChanges are written. Rows whose
                    // Checked value is not a bool, such as DBNull, are skipped.
                    if (newRow["Checked"] is bool && newRow.RowState != DataRowState.Unchanged)
                    {
                        string filter = string.Format("BaoGiaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", this._BaoGiaID, newRow["DoiTuongNghiepVuID"]);
                        // The cast needs DoiTuongNghiepVuID to hold a Guid. Load always sets one
                        // from the customer's ID.
                        BaoGiaDoiTuong tndtnv = Lists. DanhMucBaoGiaDoiTuong.Instance.GetByIDs(this._BaoGiaID, (Guid)newRow["DoiTuongNghiepVuID"]);
                        // No stored link plus Checked inserts a link. A stored link plus unchecked
                        // deletes it. Every other combination writes nothing.
                        if (tndtnv == null)
                        {
                            // Example: a customer ticked by the user with no stored link gets a
                            // new link saved with Checked = true. An unticked customer with no
                            // link writes nothing.
                            if ((bool)newRow["Checked"])
                            {
                                Lists.BaoGiaDoiTuong tndtnvN = Lists.DanhMucBaoGiaDoiTuong.Instance.NewDoiTuong();
                                tndtnvN.BaoGiaID = this._BaoGiaID;
                                // The inserted link takes the quote ID, the customer ID and the
                                // tick value from the grid row.
                                tndtnvN.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(newRow["DoiTuongNghiepVuID"]);
                                tndtnvN.Checked =(bool) newRow["Checked"];
                                tndtnvN.InsertToDB(cmd);

                                // Logging sits in its own empty catch, so a failed log line never
                                // rolls back the save. The "added" entry is written only in Edit
                                // state, while "removed" entries are written in any state.
                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string noiDung = "sửa Báo giá KH tạo ngày: {0} start {3} - end {4}, thêm NCC: {1}{2}";

                                        // NgayTao, NgayBatDau and NgayKetThuc are read with
                                        // .Value. If one is empty, the exception is swallowed by
                                        // the surrounding catch and only the log line is lost.
                                        string strTempLog = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(curBaoGia.NgayTao.Value), CommonLib.ConvertToString(newRow["MaDoiTac"]), "", CommonLib. DateTimeVNGioPhutToString ( curBaoGia.NgayBatDau.Value), CommonLib. DateTimeVNGioPhutToString( curBaoGia.NgayKetThuc.Value));
                                        Lists.NhatKySuDung.Insert2DB(cmd, strTempLog, "");
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        else if (tndtnv != null)
                        {
                            // Example: a customer unticked by the user whose link is stored has a
                            // removal log line written first, and then the link is deleted. A
                            // still-ticked customer with a stored link writes nothing.
                            if (!((bool)newRow["Checked"]))
                            {
                                try
                                {
                                    string noiDung = "xóa Báo giá KH tạo ngày: {0} start {3} - end {4}, xóa NCC: {1}{2}";

                                    string strTempLog = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(curBaoGia.NgayTao.Value), CommonLib.ConvertToString(newRow["MaDoiTac"]), "", CommonLib. DateTimeVNGioPhutToString ( curBaoGia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString( curBaoGia.NgayKetThuc.Value));
                                    Lists.NhatKySuDung.Insert2DB(cmd, strTempLog, "");
                                }
                                catch (Exception ex)
                                {
                                }
                                Lists. DoiTuong CauHinhInTem = tndtnv;
                                // The delete goes through the DoiTuong base type, using the same
                                // cmd and transaction as the inserts.
                                CauHinhInTem.DeleteFromDB(cmd);
                            }
                        }
                    }
                }

                //chi tiet
                FrmProgressBar.Status = string.Format("Đang xử lý lưu chi tiết báo giá");

                // Counts only the rows actually processed. The status denominator is the total row
                // count, so it can read, for example, "3/200" at the end.
                int curData = 0;
                foreach (DataRow newRow in this._DsBaoGia.A0_ChiTietBaoGia.Rows)
                {
                    // Price rules: a price above 0 with no stored detail inserts one. A price of 0
                    // with a stored detail deletes it. Any other price on a stored detail,
                    // negative ones included, updates it. A price of 0 with nothing stored writes
                    // nothing. A DBNull price skips the row.
                    if (newRow["Gia"] is decimal && newRow.RowState != DataRowState.Unchanged)
                    {
                        // The cast needs VatTuHangHoaID to hold a Guid. Both Load and the Excel
                        // import set it from a product ID.
                        ChiTietBaoGiaKhachHang ctbg = Lists. DanhMucChiTietBaoGiaKhachHang.Instance.GetByIDs(_BaoGiaID, (Guid)newRow["VatTuHangHoaID"]);
                        if (ctbg == null)
                        {
                            // Example: a new price of 150000 on a product with nothing stored
                            // inserts a detail at 150000. An edited price of 0 on such a product
                            // falls through and writes nothing.
                            if (CommonLib.ConvertToDecimal(newRow["Gia"]) > 0)
                            {

                                Lists.ChiTietBaoGiaKhachHang ctbgNew = Lists. DanhMucChiTietBaoGiaKhachHang.Instance.NewDoiTuong();
                                ctbgNew.BaoGiaID = _BaoGiaID;
                                ctbgNew.VatTuHanghoaID = CommonLib.ConvertToGuid(newRow["VatTuHangHoaID"]);
                                // The customer-side code and name are saved with the price, copied
                                // from the grid row. For rows added by the Excel import they are
                                // empty.
                                ctbgNew.MaHangKH = CommonLib.ConvertToString(newRow["MaHangKH"]);
                                ctbgNew.TenHangKH = CommonLib.ConvertToString(newRow["TenHangKH"]);
                                ctbgNew.Gia = CommonLib.ConvertToDecimal(newRow["Gia"]);
                                ctbgNew.InsertToDB(cmd);

                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string noiDung = "sửa Báo giá KH tạo ngày: {0} start {3} - end {4}, thêm hàng: {1} giá: {2}";

                                        string strTempLog = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(curBaoGia.NgayTao.Value), CommonLib.ConvertToString(newRow["Ma"]), ctbgNew.Gia, CommonLib. DateTimeVNGioPhutToString ( curBaoGia.NgayBatDau.Value), CommonLib. DateTimeVNGioPhutToString( curBaoGia.NgayKetThuc.Value));
                                        Lists.NhatKySuDung.Insert2DB(cmd, strTempLog, "");
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        else if (ctbg != null)
                        {
                            ChiTietBaoGiaKhachHang ctbgN = ctbg;

                            // The removal log records the stored price (ctbgN.Gia) before the
                            // delete. Example: a stored 90000 changed to 0 logs "giá: 90000" and
                            // then removes the detail.
                            if (CommonLib.ConvertToDecimal(newRow["Gia"]) == 0)
                            {
                                try
                                {
                                    string noiDung = "xóa Báo giá KH tạo ngày: {0} start {3} - end {4}, hàng: {1} giá: {2}";

                                    string strTempLog = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(curBaoGia.NgayTao.Value), CommonLib.ConvertToString(newRow["Ma"]), ctbgN.Gia, CommonLib.DateTimeVNGioPhutToString( curBaoGia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString( curBaoGia.NgayKetThuc.Value));
                                    Lists.NhatKySuDung.Insert2DB(cmd, strTempLog, "");
                                }
                                catch (Exception ex)
                                {
                                }

                                Lists.DoiTuong CauHinhInTem = ctbgN;
                                CauHinhInTem.DeleteFromDB(cmd);
                            }
                            else
                            {
                                // Example: stored 120000 edited to 135000 overwrites the detail
                                // and logs "thành giá: 135000". This change is logged in every
                                // edit state, not only in Modifying.
                                ctbgN.BaoGiaID = _BaoGiaID;
                                ctbgN.VatTuHanghoaID = CommonLib.ConvertToGuid(newRow["VatTuHangHoaID"]);
                                ctbgN.MaHangKH = CommonLib.ConvertToString(newRow["MaHangKH"]);
                                ctbgN.TenHangKH = CommonLib.ConvertToString(newRow["TenHangKH"]);
                                ctbgN.Gia = CommonLib.ConvertToDecimal(newRow["Gia"]);
                                ctbgN.UpdateToDB(cmd);

                                try
                                {
                                    string noiDung = "sửa Báo giá KH tạo ngày: {0} start {3} - end {4}, hàng: {1} thành giá: {2}";

                                    string strTempLog = string.Format(noiDung, CommonLib.DateTimeVNGioPhutToString(curBaoGia.NgayTao.Value), CommonLib.ConvertToString(newRow["Ma"]), ctbgN.Gia, CommonLib.DateTimeVNGioPhutToString( curBaoGia.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString( curBaoGia.NgayKetThuc.Value));
                                    Lists.NhatKySuDung.Insert2DB(cmd, strTempLog, "");
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }

                        // Progress shows after each changed row, whether it was inserted, deleted,
                        // updated or left alone.
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++curData, this._DsBaoGia.A0_ChiTietBaoGia.Rows.Count);
                    }
                }

                // Accepting the detail rows before the commit leaves them Unchanged. A later save
                // from the same form then only sends edits made after this save.
                this._DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();

                // Everything written through cmd commits or rolls back as one unit.
                trans.Commit();
            }
            catch (SqlException ex)
            {
                // Both handlers roll back before rethrowing, so the header, link and detail writes
                // made through cmd are undone together.
                trans.Rollback();
                // A database error is turned into a CustomException carrying the text from
                // GetSqlExceptionMessage. The caller, through the inherited Save, then reports it.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                trans.Rollback();
                // Other errors are rethrown after rollback in the same way as in Load: a
                // CustomException unchanged, anything else as a plain Exception with the same
                // message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs after commit or rollback alike, so the connection closes and the progress
                // window goes away on both success and failure.
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        #region Sua xoa
        /// <summary>
        /// Gives the inherited edit action its yes or no. Both the right check and the end-time
        /// check must pass.
        /// </summary>
        protected override bool AllowEdit()
        {
            // The edit right is checked before the quote is looked up, so users without it never
            // reach the database.
            if ( !UserList.CheckQuyenChinhBaoGia()) return false;

            // Example: a quote ending 30/06 17:00, checked on 01/07, returns false. A quote not
            // found in the list is treated as editable.
            Lists.BaoGia curBaoGia = Lists.DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
            try
            {
                // A quote whose end time has already passed can no longer be edited, even by a
                // user who holds the edit right. Any failure during the check denies editing.
                if (curBaoGia != null && curBaoGia.NgayKetThuc < DateTime.Now)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        #endregion

        /// <summary>
        /// Records the state, lets the base form apply its own settings, and then overrides the
        /// buttons and read-only flags for this form's controls.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {

                _EditState = editState;
                // The base call comes first so the switch below has the final say on the shared
                // buttons.
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Save is enabled only for users holding the Modify right on
                        // FrmEditBaoGia. The other controls are unlocked regardless.
                        this.btnSave.Enabled = User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.Edit);
                        // While editing, print and export are off, and the Excel import is the
                        // only bulk action left on.
                        this.btnPrint.Enabled = false;
                        this.btnEdit.Enabled = false;
                        btnExportToExcel.Enabled = false;
                        btnReadFromExcelFile.Enabled = true;
                        this.ngayBatDau.Properties.ReadOnly = false;
                        this.ngayKetthuc.Properties.ReadOnly = false;
                        // The creation time stays read-only in every state. It is set by Load, not
                        // by the user.
                        this.ngayTao.Properties.ReadOnly =true;
                        this.txtDienGiai.Properties.ReadOnly = false;

                        this.gridViewHangHoa.OptionsBehavior.Editable = true;

                        break;
                    case EditState.Saved:

                        // The saved state turns the buttons around: save and import are off, and
                        // print, edit and export are on.
                        this.btnSave.Enabled = false;
                        this.btnPrint.Enabled = true;
                        btnEdit.Enabled = true;
                        btnExportToExcel.Enabled = true;
                        btnReadFromExcelFile.Enabled = false;
                      
                        this.ngayBatDau.Properties.ReadOnly =true;
                        this.ngayKetthuc.Properties.ReadOnly = true;
                        this.ngayTao.Properties.ReadOnly = true;
                        this.txtDienGiai.Properties.ReadOnly = true;

                        // In read-only state only the product grid is locked. The customer grid
                        // stays editable, but Save is disabled.
                        this.gridViewHangHoa.OptionsBehavior.Editable = false;
                        break;
                    default:
                        break;
                }
                // Focus moves to the product grid after every state change so the user can start
                // typing prices straight away.
                gridControlHangHoa.Focus();
            }
            catch (Exception exx)
            {
                // Any error is shown in a message box and not rethrown. Controls set before the
                // failure keep their new state.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + exx.Message);
            }
        }

        #region Qua trình import và export excel
        /// <summary>
        /// Builds an empty table with three columns: a code as string and two decimal columns.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable retTable = new DataTable();
            retTable.Columns.Add("Mã hàng", typeof(string));
            retTable.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));
            retTable.Columns.Add("Giá bán khuyến mại", typeof(decimal));
            return retTable;
        }

        /// <summary>
        /// Reads a sheet and writes each valid price into the product grid as an ordinary edit.
        /// Nothing reaches the database until the user saves. Rows that cannot be applied are
        /// gathered in dtErr and can be exported back to Excel.
        /// </summary>
        protected override void ImportFromExcel()
        {
            // Users without the quote edit right leave before any file dialog or progress window
            // appears.
            if (! UserList. CheckQuyenChinhBaoGia()) return;
            System.Collections.Hashtable hashMaKH = new System.Collections.Hashtable();
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress("Đang đọc dữ liệu từ file excel");
                DataTable dt = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();

                // An empty sheet shows a message and returns. The return is inside try, so the
                // finally block still closes the progress window.
                if (dt == null || dt.Rows.Count <= 0) { MessageBox.Show("Không có dữ liệu nào trong file excel"); return; }
                // The columns up to Column6 must exist. A sheet with fewer than 6 columns returns
                // without any message, after the progress window has been shown; the finally block
                // closes it.
                if (dt.Columns.Count < 6) { return; }

                // The progress window is started a second time, now without the reading message,
                // for the row loop.
                BasicForms.FrmProgressBar.StartShowProgress();
                // The reason column is added before dtErr is cloned, so rejected rows keep their
                // sheet values plus the reason text.
                dt.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                DataTable dtErr = dt.Clone();

                int countRow = 0;
                // The loop starts at 1 because the first sheet row is taken as a header and never
                // imported. Each data row reads the product code from Column2, the customer's
                // product code from Column3 and the price from Column6.
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        Lists.VatTuHangHoa vatTu = null;
                        string maHang = CommonLib. ConvertToString(dt.Rows[i]["Column2"].ToString().Trim());
                        string maHH = CommonLib. ConvertToString(dt.Rows[i]["Column3"].ToString().Trim());
                        // The price comes from the sixth sheet column as text. Example: a cell
                        // holding 125000 gives valCKKM = 125000.
                        decimal valCKKM = CommonLib.ConvertToDecimal(dt.Rows[i]["Column6"].ToString().Trim());

                        try
                        {
                            // A lookup that throws is treated the same as a product that was not
                            // found.
                            vatTu = Lists.DanhMucVatTuHangHoa.GetByMaOrTenHangKH(maHang, maHH);
                        }
                        catch (Exception ex)
                        {
                            // Nếu ko tìm thấy thì ko chấp nhận
                        }

                        // A row is applied only if it resolves to a product and has a price above
                        // 0. A price of 0 or less can never clear an existing price through
                        // import.
                        if (vatTu != null && valCKKM > 0)
                        {
                            // Load adds one row per product in use. A product found by code but
                            // missing from that list therefore yields no match here and is added
                            // as a new row.
                            DataRow[] dr = this._DsBaoGia.A0_ChiTietBaoGia.Select(
                                string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}'",
                                this._BaoGiaID, vatTu.ID));

                            // If no grid row matches, a new row is added with only the IDs and the
                            // price, so its code and name cells stay empty. With exactly one
                            // match, that row is updated in place. Two or more matches are counted
                            // as processed but change nothing.
                            if (dr.Length == 0)
                            {
                                // A new row is in Added state, so SetProperties treats it as
                                // changed. With no stored detail and a price above 0, it is
                                // inserted.
                                DataRow newRow = this._DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                newRow["BaoGiaID"] = this._BaoGiaID;
                                newRow["VatTuHangHoaID"] = vatTu.ID;
                                newRow["Gia"] = valCKKM;
                                this._DsBaoGia.A0_ChiTietBaoGia.Rows.Add(newRow);
                            }
                            else if (dr.Length == 1)
                            {
                                // Assigning the values marks the row Modified, even when the price
                                // equals the old one, so the next save compares it with the stored
                                // detail.
                                dr[0]["BaoGiaID"] = this._BaoGiaID;
                                dr[0]["VatTuHangHoaID"] = vatTu.ID;
                                dr[0]["Gia"] = valCKKM;
                            }

                            countRow++;

                            // Example: after three applied rows the status reads "Đã xử lý được :
                            // 3 hàng.". Rejected rows do not advance the counter.
                            FrmProgressBar.Status = "Đã xử lý được : " + (countRow) + " hàng.";
                        }
                        else
                        {
                            // Rows with both codes blank still go to the error table, but with no
                            // reason text. Rows with a code get every reason that applies
                            // appended, for example "not found; price <= 0; ".
                            if (maHang != "" || maHH != "")
                            {
                                if (vatTu == null)
                                {
                                    dt.Rows[i]["LyDoKhongDocDuoc"] += "Không tìm thấy hàng hóa; ";
                                }

                                if (valCKKM <= 0)
                                {
                                    dt.Rows[i]["LyDoKhongDocDuoc"] += "Hàng hóa có giá <= 0; ";
                                }
                            }

                            // ImportRow copies the row with the added LyDoKhongDocDuoc column.
                            // This works because dtErr was cloned after that column was added.
                            dtErr.ImportRow(dt.Rows[i]);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unexpected error on any row ends the whole loop. Prices already
                        // written into the grid stay there, and the outer catch shows the error.
                        if (ex is CustomException) throw ex;
                        throw new Exception(ex.Message);
                    }
                }

                // The export offer appears only when at least one row was rejected. Declining
                // leaves nothing saved about the rejects.
                if (dtErr.Rows.Count > 0)
                {
                    if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        GeneralLibs.ExportToExcel.ExportDataToExcel(dtErr, "Những hàng không đọc thành công");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Overrides the base print hook with an empty body. A preview of the product grid comes
        /// from btnXemBaoCao instead.
        /// </summary>
        protected override void Print()
        {
        }

        private void btnXemBaoCao_Click(object sender, EventArgs e)
        {
            // The preview shows the grid exactly as displayed, so it honours the active filter,
            // including the price > 0 filter.
            gridControlHangHoa.ShowPrintPreview();
        }
        #endregion

        /// <summary>
        /// QueryCloseUp fires only when the date popup closes. The flag lets EditValueChanged tell
        /// a popup pick apart from a value typed through the mask.
        /// </summary>
        private void ngayKetthuc_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel is left untouched, so the popup closes normally. Only the flag is raised.
            this._ShowPopupDatetime = true;
        }

        private void ngayKetthuc_EditValueChanged(object sender, EventArgs e)
        {
            // Only a date picked from the popup is moved to the end of that day, so the quote
            // covers the whole chosen day. Typed times are kept as entered, and the flag is
            // cleared after each change.
            if (this._ShowPopupDatetime)
                this.ngayKetthuc.EditValue = CommonLib.DateTimeToEndDay( this.ngayKetthuc.DateTime);
            // The flag is cleared even when no popup was used. Without this, a later typed value
            // would also be moved to the end of its day.
            this._ShowPopupDatetime = false;
        }

        /// <summary>
        /// Setting ActiveFilterString replaces the whole active filter of the product grid.
        /// Unticking clears it to show every product again.
        /// </summary>
        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFilter.Checked)
                this.gridViewHangHoa.ActiveFilterString = "Gia > 0";
            else {
                this.gridViewHangHoa.ActiveFilterString = "";
            }
        }

        /// <summary>
        /// Ticks or unticks every customer row in the grid, whether or not a filter hides it.
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow row in this._DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    // Setting the value on every row marks them all modified, so the next save
                    // examines every customer, not just the ones the user touched.
                    row["Checked"] = this.chkChooseAll.Checked;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Runs the inherited edit action and then writes a usage log line naming the quote by its
        /// creation time.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                base.Edit();

                // Switching to edit mode is logged immediately, before anything is saved.
                Lists.NhatKySuDung.Insert2DB("Sửa",
                 string.Format("báo giá KH tạo ngày: {0}",
                   CommonLib.DateTimeVNGioPhutToString(this.ngayTao.DateTime)));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Delegates to the inherited save. Any error from checks or writing is shown and logged
        /// here, and the form stays open in its current state.
        /// </summary>
        protected override void Save()
        {
            try
            {
                // Failures from the base save, including the warnings raised by CheckFullInfo, are
                // shown to the user here instead of propagating.
                base.Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

    }
}
