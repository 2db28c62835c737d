namespace BanLe.ThongKeBanHangLe
{
    partial class FrmThongKeBanLeVB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeBanLeVB));
            this.label4 = new System.Windows.Forms.Label();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cmbNhanVien = new CustomControls.MultiSearchDropDown();
            this.cmbMayTinh = new CustomControls.MultiSearchDropDown();
            this.chkShowThongTinTonKho = new DevExpress.XtraEditors.CheckEdit();
            this.chkLocTheoMay = new DevExpress.XtraEditors.CheckEdit();
            this.chkLocTheoNhanVien = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlThongKeBanLe = new DevExpress.XtraGrid.GridControl();
            this.selectDetailKhoanMucThongKeBanLeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DsThongKeBanLeVB = new DsThongKeBanLeVB();
            this.gridViewThongKeBanLe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenNhomHangHoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHangHoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaThanhToan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTongTienTungHoaDon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTonKho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhToanQuaThe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowThongTinTonKho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoMay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoNhanVien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDetailKhoanMucThongKeBanLeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsThongKeBanLeVB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(900, 682);
            this.btnClose.Size = new System.Drawing.Size(96, 23);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Crimson;
            this.label4.Location = new System.Drawing.Point(5, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Chọn kỳ báo cáo";
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(93, 77);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(148, 20);
            this.dtNgayKetThuc.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(5, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày bắt đầu";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(93, 51);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(148, 20);
            this.dtNgayBatDau.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(5, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ngày kết thúc";
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKyBaoCao.Location = new System.Drawing.Point(93, 25);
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
            "Hôm nay",
            "Hôm qua",
            "Tùy chọn"});
            this.cmbKyBaoCao.Size = new System.Drawing.Size(148, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(900, 596);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(96, 26);
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Text = "Load";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(900, 642);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(12, 596);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(246, 109);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "Kỳ thống kê";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.cmbNhanVien);
            this.groupControl2.Controls.Add(this.cmbMayTinh);
            this.groupControl2.Controls.Add(this.chkShowThongTinTonKho);
            this.groupControl2.Controls.Add(this.chkLocTheoMay);
            this.groupControl2.Controls.Add(this.chkLocTheoNhanVien);
            this.groupControl2.Location = new System.Drawing.Point(264, 596);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(612, 109);
            this.groupControl2.TabIndex = 16;
            this.groupControl2.Text = "Lọc theo Nhân viên và Máy tính";
            // 
            // cmbNhanVien
            // 
            this.cmbNhanVien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNhanVien.DataSource = null;
            this.cmbNhanVien.DataSourceRef = null;
            this.cmbNhanVien.DisplayColumn = null;
            this.cmbNhanVien.EditValue = null;
            this.cmbNhanVien.Location = new System.Drawing.Point(116, 25);
            this.cmbNhanVien.Name = "cmbNhanVien";
            this.cmbNhanVien.PopupHeight = 293;
            this.cmbNhanVien.PopupWidth = 328;
            this.cmbNhanVien.SearchWithNumber = true;
            this.cmbNhanVien.ShouldSkipChangingEnterToTab = false;
            this.cmbNhanVien.ShowAddButton = false;
            this.cmbNhanVien.Size = new System.Drawing.Size(491, 20);
            this.cmbNhanVien.SortColumn = "";
            this.cmbNhanVien.TabIndex = 1;
            this.cmbNhanVien.ValueColumn = null;
            // 
            // cmbMayTinh
            // 
            this.cmbMayTinh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMayTinh.DataSource = null;
            this.cmbMayTinh.DataSourceRef = null;
            this.cmbMayTinh.DisplayColumn = null;
            this.cmbMayTinh.EditValue = null;
            this.cmbMayTinh.Location = new System.Drawing.Point(116, 51);
            this.cmbMayTinh.Name = "cmbMayTinh";
            this.cmbMayTinh.PopupHeight = 293;
            this.cmbMayTinh.PopupWidth = 328;
            this.cmbMayTinh.SearchWithNumber = true;
            this.cmbMayTinh.ShouldSkipChangingEnterToTab = false;
            this.cmbMayTinh.ShowAddButton = false;
            this.cmbMayTinh.Size = new System.Drawing.Size(491, 20);
            this.cmbMayTinh.SortColumn = "";
            this.cmbMayTinh.TabIndex = 2;
            this.cmbMayTinh.ValueColumn = null;
            // 
            // chkShowThongTinTonKho
            // 
            this.chkShowThongTinTonKho.Location = new System.Drawing.Point(6, 75);
            this.chkShowThongTinTonKho.Name = "chkShowThongTinTonKho";
            this.chkShowThongTinTonKho.Properties.Caption = "Hiện số lượng tồn để tham khảo";
            this.chkShowThongTinTonKho.Size = new System.Drawing.Size(224, 19);
            this.chkShowThongTinTonKho.TabIndex = 134;
            this.chkShowThongTinTonKho.CheckedChanged += new System.EventHandler(this.chkShowThongTinTonKho_CheckedChanged);
            // 
            // chkLocTheoMay
            // 
            this.chkLocTheoMay.Location = new System.Drawing.Point(6, 50);
            this.chkLocTheoMay.Name = "chkLocTheoMay";
            this.chkLocTheoMay.Properties.Caption = "Lọc theo máy";
            this.chkLocTheoMay.Size = new System.Drawing.Size(115, 19);
            this.chkLocTheoMay.TabIndex = 134;
            this.chkLocTheoMay.CheckedChanged += new System.EventHandler(this.chkLocTheoMay_CheckedChanged);
            // 
            // chkLocTheoNhanVien
            // 
            this.chkLocTheoNhanVien.Location = new System.Drawing.Point(6, 27);
            this.chkLocTheoNhanVien.Name = "chkLocTheoNhanVien";
            this.chkLocTheoNhanVien.Properties.Caption = "Lọc theo nhân viên";
            this.chkLocTheoNhanVien.Size = new System.Drawing.Size(115, 19);
            this.chkLocTheoNhanVien.TabIndex = 134;
            this.chkLocTheoNhanVien.CheckedChanged += new System.EventHandler(this.chkLocTheoNhanVien_CheckedChanged);
            // 
            // gridControlThongKeBanLe
            // 
            this.gridControlThongKeBanLe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlThongKeBanLe.DataSource = this.selectDetailKhoanMucThongKeBanLeBindingSource;
            this.gridControlThongKeBanLe.Location = new System.Drawing.Point(12, 12);
            this.gridControlThongKeBanLe.MainView = this.gridViewThongKeBanLe;
            this.gridControlThongKeBanLe.Name = "gridControlThongKeBanLe";
            this.gridControlThongKeBanLe.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControlThongKeBanLe.Size = new System.Drawing.Size(984, 578);
            this.gridControlThongKeBanLe.TabIndex = 19;
            this.gridControlThongKeBanLe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewThongKeBanLe});
            // 
            // selectDetailKhoanMucThongKeBanLeBindingSource
            // 
            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataMember = "Select_Detail_KhoanMucThongKeBanLe";
            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataSource = this.DsThongKeBanLeVB;
            // 
            // DsThongKeBanLeVB
            // 
            this.DsThongKeBanLeVB.DataSetName = "DsThongKeBanLeVB";
            this.DsThongKeBanLeVB.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewThongKeBanLe
            // 
            this.gridViewThongKeBanLe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSo,
            this.colNgay,
            this.colTenNhomHangHoa,
            this.colMaHang,
            this.colTenHangHoa,
            this.colSoLuong,
            this.colGiaBia,
            this.colThanhTienGiaBia,
            this.colChietKhau,
            this.colGiaThanhToan,
            this.colThanhTien,
            this.colTongTienTungHoaDon,
            this.colTonKho,
            this.colThanhToanQuaThe,
            this.colVAT});
            this.gridViewThongKeBanLe.GridControl = this.gridControlThongKeBanLe;
            this.gridViewThongKeBanLe.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewThongKeBanLe.Name = "gridViewThongKeBanLe";
            this.gridViewThongKeBanLe.OptionsBehavior.Editable = false;
            this.gridViewThongKeBanLe.OptionsCustomization.AllowGroup = false;
            this.gridViewThongKeBanLe.OptionsMenu.EnableFooterMenu = false;
            this.gridViewThongKeBanLe.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewThongKeBanLe.OptionsView.AllowCellMerge = true;
            this.gridViewThongKeBanLe.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowAutoFilterRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowFooter = true;
            this.gridViewThongKeBanLe.OptionsView.ShowGroupPanel = false;
            this.gridViewThongKeBanLe.OptionsView.ShowIndicator = false;
            this.gridViewThongKeBanLe.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // colSo
            // 
            this.colSo.Caption = "Số hóa đơn";
            this.colSo.FieldName = "So";
            this.colSo.Name = "colSo";
            this.colSo.OptionsColumn.ReadOnly = true;
            this.colSo.Visible = true;
            this.colSo.VisibleIndex = 0;
            this.colSo.Width = 71;
            // 
            // colNgay
            // 
            this.colNgay.Caption = "Ngày - giờ";
            this.colNgay.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colNgay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colNgay.FieldName = "Ngay";
            this.colNgay.Name = "colNgay";
            this.colNgay.OptionsColumn.ReadOnly = true;
            this.colNgay.Visible = true;
            this.colNgay.VisibleIndex = 1;
            this.colNgay.Width = 72;
            // 
            // colTenNhomHangHoa
            // 
            this.colTenNhomHangHoa.Caption = "Nhóm hàng";
            this.colTenNhomHangHoa.FieldName = "TenNhomHangHoa";
            this.colTenNhomHangHoa.Name = "colTenNhomHangHoa";
            this.colTenNhomHangHoa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenNhomHangHoa.Visible = true;
            this.colTenNhomHangHoa.VisibleIndex = 2;
            this.colTenNhomHangHoa.Width = 60;
            // 
            // colMaHang
            // 
            this.colMaHang.Caption = "Mã hàng";
            this.colMaHang.FieldName = "MaHangHoa";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowEdit = false;
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 3;
            // 
            // colTenHangHoa
            // 
            this.colTenHangHoa.Caption = "Tên hàng";
            this.colTenHangHoa.FieldName = "TenHangHoa";
            this.colTenHangHoa.Name = "colTenHangHoa";
            this.colTenHangHoa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHangHoa.OptionsColumn.ReadOnly = true;
            this.colTenHangHoa.Visible = true;
            this.colTenHangHoa.VisibleIndex = 4;
            this.colTenHangHoa.Width = 122;
            // 
            // colSoLuong
            // 
            this.colSoLuong.Caption = "Số lượng";
            this.colSoLuong.FieldName = "SoLuong";
            this.colSoLuong.Name = "colSoLuong";
            this.colSoLuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuong.OptionsColumn.ReadOnly = true;
            this.colSoLuong.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colSoLuong.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSoLuong.Visible = true;
            this.colSoLuong.VisibleIndex = 5;
            this.colSoLuong.Width = 46;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.OptionsColumn.ReadOnly = true;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 6;
            this.colGiaBia.Width = 71;
            // 
            // colThanhTienGiaBia
            // 
            this.colThanhTienGiaBia.Caption = "T.T bán lẻ";
            this.colThanhTienGiaBia.FieldName = "ThanhTienGiaBia";
            this.colThanhTienGiaBia.Name = "colThanhTienGiaBia";
            this.colThanhTienGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienGiaBia.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colThanhTienGiaBia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colThanhTienGiaBia.Visible = true;
            this.colThanhTienGiaBia.VisibleIndex = 7;
            // 
            // colChietKhau
            // 
            this.colChietKhau.Caption = "C khấu";
            this.colChietKhau.FieldName = "ChietKhau";
            this.colChietKhau.Name = "colChietKhau";
            this.colChietKhau.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhau.OptionsColumn.ReadOnly = true;
            this.colChietKhau.Visible = true;
            this.colChietKhau.VisibleIndex = 8;
            this.colChietKhau.Width = 42;
            // 
            // colGiaThanhToan
            // 
            this.colGiaThanhToan.Caption = "Giá t.toán";
            this.colGiaThanhToan.FieldName = "GiaThanhToan";
            this.colGiaThanhToan.Name = "colGiaThanhToan";
            this.colGiaThanhToan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaThanhToan.Visible = true;
            this.colGiaThanhToan.VisibleIndex = 10;
            // 
            // colThanhTien
            // 
            this.colThanhTien.Caption = "T.T thanh toán";
            this.colThanhTien.FieldName = "ThanhTien";
            this.colThanhTien.Name = "colThanhTien";
            this.colThanhTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTien.OptionsColumn.ReadOnly = true;
            this.colThanhTien.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colThanhTien.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colThanhTien.Visible = true;
            this.colThanhTien.VisibleIndex = 11;
            this.colThanhTien.Width = 79;
            // 
            // colTongTienTungHoaDon
            // 
            this.colTongTienTungHoaDon.AppearanceHeader.BackColor = System.Drawing.Color.White;
            this.colTongTienTungHoaDon.AppearanceHeader.BackColor2 = System.Drawing.Color.White;
            this.colTongTienTungHoaDon.AppearanceHeader.Options.UseBackColor = true;
            this.colTongTienTungHoaDon.Caption = "Tổng tiền từng hóa đơn";
            this.colTongTienTungHoaDon.FieldName = "TongTienTungHoaDon";
            this.colTongTienTungHoaDon.Name = "colTongTienTungHoaDon";
            this.colTongTienTungHoaDon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colTongTienTungHoaDon.OptionsColumn.ReadOnly = true;
            this.colTongTienTungHoaDon.Visible = true;
            this.colTongTienTungHoaDon.VisibleIndex = 12;
            this.colTongTienTungHoaDon.Width = 90;
            // 
            // colTonKho
            // 
            this.colTonKho.Caption = "Tồn kho";
            this.colTonKho.FieldName = "TonKho";
            this.colTonKho.Name = "colTonKho";
            this.colTonKho.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colThanhToanQuaThe
            // 
            this.colThanhToanQuaThe.Caption = "TT qua thẻ";
            this.colThanhToanQuaThe.FieldName = "TTQuaThe";
            this.colThanhToanQuaThe.Name = "colThanhToanQuaThe";
            this.colThanhToanQuaThe.OptionsColumn.AllowEdit = false;
            this.colThanhToanQuaThe.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhToanQuaThe.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colThanhToanQuaThe.Visible = true;
            this.colThanhToanQuaThe.VisibleIndex = 13;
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
            // colVAT
            // 
            this.colVAT.Caption = "Tiền VAT";
            this.colVAT.FieldName = "VAT";
            this.colVAT.Name = "colVAT";
            this.colVAT.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colVAT.Visible = true;
            this.colVAT.VisibleIndex = 9;
            // 
            // FrmThongKeBanLeVB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 717);
            this.Controls.Add(this.gridControlThongKeBanLe);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmThongKeBanLeVB";
            this.Text = "Thống kê bán lẻ";
            this.Load += new System.EventHandler(this.FrmThongKeBanLeVB_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.gridControlThongKeBanLe, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowThongTinTonKho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoMay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoNhanVien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDetailKhoanMucThongKeBanLeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsThongKeBanLeVB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label label4;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected System.Windows.Forms.Label label1;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected System.Windows.Forms.Label label2;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        protected DevExpress.XtraGrid.GridControl gridControlThongKeBanLe;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewThongKeBanLe;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private CustomControls.MultiSearchDropDown cmbMayTinh;
        private DevExpress.XtraEditors.CheckEdit chkLocTheoMay;
        private DevExpress.XtraEditors.CheckEdit chkLocTheoNhanVien;
        private CustomControls.MultiSearchDropDown cmbNhanVien;
        private System.Windows.Forms.BindingSource selectDetailKhoanMucThongKeBanLeBindingSource;
        private DsThongKeBanLeVB DsThongKeBanLeVB;
        private DevExpress.XtraGrid.Columns.GridColumn colSo;
        private DevExpress.XtraGrid.Columns.GridColumn colNgay;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHangHoa;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuong;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colChietKhau;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTien;
        private DevExpress.XtraGrid.Columns.GridColumn colTenNhomHangHoa;
        private DevExpress.XtraGrid.Columns.GridColumn colTongTienTungHoaDon;
        private DevExpress.XtraEditors.CheckEdit chkShowThongTinTonKho;
        private DevExpress.XtraGrid.Columns.GridColumn colTonKho;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaThanhToan;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhToanQuaThe;
        private DevExpress.XtraGrid.Columns.GridColumn colVAT;
    }
}
