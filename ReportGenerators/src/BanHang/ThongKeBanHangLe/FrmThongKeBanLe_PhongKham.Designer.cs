namespace ReportGenerators.BanHang.ThongKeBanHangLe
{
    partial class FrmThongKeBanLe_PhongKham
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeBanLe_PhongKham));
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
            this.dsThongKeBanLe = new ReportGenerators.BanHang.ThongKeBanHangLe.DsThongKeBanLe();
            this.gridViewThongKeBanLe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenNhomHangHoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHangHoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNCC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaThanhToan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhanTramChoNV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienChoNV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTongTienTungHoaDon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTonKho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblCountAll = new System.Windows.Forms.Label();
            this.lblCountBacSi = new System.Windows.Forms.Label();
            this.lblCountKL = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.rdoHienDonBacSiKe = new System.Windows.Forms.RadioButton();
            this.rdoHienTat = new System.Windows.Forms.RadioButton();
            this.rdoGroupPhongBan = new System.Windows.Forms.RadioButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1236, 527);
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
            this.dtNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(93, 77);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            // 
            // 
            // 
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(148, 20);
            this.dtNgayKetThuc.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(5, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày bắt đầu";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(93, 51);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            // 
            // 
            // 
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(148, 20);
            this.dtNgayBatDau.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(5, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ngày kết thúc";
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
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
            this.btnPrint.Location = new System.Drawing.Point(1236, 469);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(96, 23);
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Text = "Load";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(1236, 441);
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
            this.groupControl1.Location = new System.Drawing.Point(12, 441);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(246, 109);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "Kỳ thống kê";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl2.Controls.Add(this.cmbNhanVien);
            this.groupControl2.Controls.Add(this.cmbMayTinh);
            this.groupControl2.Controls.Add(this.chkShowThongTinTonKho);
            this.groupControl2.Controls.Add(this.chkLocTheoMay);
            this.groupControl2.Controls.Add(this.chkLocTheoNhanVien);
            this.groupControl2.Location = new System.Drawing.Point(264, 441);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(343, 109);
            this.groupControl2.TabIndex = 16;
            this.groupControl2.Text = "Lọc theo Nhân viên và Máy tính";
            // 
            // cmbNhanVien
            // 
            this.cmbNhanVien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNhanVien.DataSource = null;
            this.cmbNhanVien.DisplayColumn = null;
            this.cmbNhanVien.EditValue = null;
            this.cmbNhanVien.Location = new System.Drawing.Point(127, 25);
            this.cmbNhanVien.Name = "cmbNhanVien";
            this.cmbNhanVien.PopupHeight = 293;
            this.cmbNhanVien.PopupWidth = 328;
            this.cmbNhanVien.SearchWithNumber = true;
            this.cmbNhanVien.ShouldSkipChangingEnterToTab = false;
            this.cmbNhanVien.ShowAddButton = false;
            this.cmbNhanVien.Size = new System.Drawing.Size(211, 20);
            this.cmbNhanVien.SortColumn = "";
            this.cmbNhanVien.TabIndex = 1;
            this.cmbNhanVien.ValueColumn = null;
            // 
            // cmbMayTinh
            // 
            this.cmbMayTinh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMayTinh.DataSource = null;
            this.cmbMayTinh.DisplayColumn = null;
            this.cmbMayTinh.EditValue = null;
            this.cmbMayTinh.Location = new System.Drawing.Point(127, 51);
            this.cmbMayTinh.Name = "cmbMayTinh";
            this.cmbMayTinh.PopupHeight = 293;
            this.cmbMayTinh.PopupWidth = 328;
            this.cmbMayTinh.SearchWithNumber = true;
            this.cmbMayTinh.ShouldSkipChangingEnterToTab = false;
            this.cmbMayTinh.ShowAddButton = false;
            this.cmbMayTinh.Size = new System.Drawing.Size(211, 20);
            this.cmbMayTinh.SortColumn = "";
            this.cmbMayTinh.TabIndex = 2;
            this.cmbMayTinh.ValueColumn = null;
            // 
            // chkShowThongTinTonKho
            // 
            this.chkShowThongTinTonKho.Location = new System.Drawing.Point(6, 73);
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
            this.chkLocTheoNhanVien.Location = new System.Drawing.Point(6, 28);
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
            this.gridControlThongKeBanLe.Size = new System.Drawing.Size(1320, 423);
            this.gridControlThongKeBanLe.TabIndex = 19;
            this.gridControlThongKeBanLe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewThongKeBanLe});
            // 
            // selectDetailKhoanMucThongKeBanLeBindingSource
            // 
            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataMember = "Select_Detail_KhoanMucThongKeBanLe";
            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataSource = this.dsThongKeBanLe;
            // 
            // dsThongKeBanLe
            // 
            this.dsThongKeBanLe.DataSetName = "DsThongKeBanLe";
            this.dsThongKeBanLe.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewThongKeBanLe
            // 
            this.gridViewThongKeBanLe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSo,
            this.colNgay,
            this.gridColumn2,
            this.gridColumn1,
            this.colTenNhomHangHoa,
            this.colMaHang,
            this.colTenHangHoa,
            this.colNCC,
            this.colSoLuong,
            this.colGiaBia,
            this.colThanhTienGiaBia,
            this.colChietKhau,
            this.colGiaThanhToan,
            this.colThanhTien,
            this.colPhanTramChoNV,
            this.colThanhTienChoNV,
            this.colTongTienTungHoaDon,
            this.colTonKho});
            this.gridViewThongKeBanLe.GridControl = this.gridControlThongKeBanLe;
            this.gridViewThongKeBanLe.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewThongKeBanLe.Name = "gridViewThongKeBanLe";
            this.gridViewThongKeBanLe.OptionsBehavior.Editable = false;
            this.gridViewThongKeBanLe.OptionsCustomization.AllowGroup = false;
            this.gridViewThongKeBanLe.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewThongKeBanLe.OptionsView.AllowCellMerge = true;
            this.gridViewThongKeBanLe.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowAutoFilterRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowFooter = true;
            this.gridViewThongKeBanLe.OptionsView.ShowGroupPanel = false;
            this.gridViewThongKeBanLe.OptionsView.ShowIndicator = false;
            // 
            // colSo
            // 
            this.colSo.Caption = "Số hóa đơn";
            this.colSo.FieldName = "So";
            this.colSo.Name = "colSo";
            this.colSo.OptionsColumn.ReadOnly = true;
            this.colSo.Visible = true;
            this.colSo.VisibleIndex = 0;
            this.colSo.Width = 84;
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
            this.colNgay.Width = 86;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tên BS";
            this.gridColumn2.FieldName = "TenBacSy";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Tên bệnh nhân";
            this.gridColumn1.FieldName = "TenBenhNhan";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            // 
            // colTenNhomHangHoa
            // 
            this.colTenNhomHangHoa.Caption = "Nhóm thuốc";
            this.colTenNhomHangHoa.FieldName = "TenNhomHangHoa";
            this.colTenNhomHangHoa.Name = "colTenNhomHangHoa";
            this.colTenNhomHangHoa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenNhomHangHoa.Visible = true;
            this.colTenNhomHangHoa.VisibleIndex = 4;
            this.colTenNhomHangHoa.Width = 71;
            // 
            // colMaHang
            // 
            this.colMaHang.Caption = "Mã thuốc";
            this.colMaHang.FieldName = "MaHangHoa";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowEdit = false;
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 5;
            this.colMaHang.Width = 89;
            // 
            // colTenHangHoa
            // 
            this.colTenHangHoa.Caption = "Tên thuốc";
            this.colTenHangHoa.FieldName = "TenHangHoa";
            this.colTenHangHoa.Name = "colTenHangHoa";
            this.colTenHangHoa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHangHoa.OptionsColumn.ReadOnly = true;
            this.colTenHangHoa.Visible = true;
            this.colTenHangHoa.VisibleIndex = 6;
            this.colTenHangHoa.Width = 145;
            // 
            // colNCC
            // 
            this.colNCC.Caption = "Nguồn cung cấp";
            this.colNCC.FieldName = "NguonCungCap";
            this.colNCC.Name = "colNCC";
            this.colNCC.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNCC.Visible = true;
            this.colNCC.VisibleIndex = 7;
            this.colNCC.Width = 89;
            // 
            // colSoLuong
            // 
            this.colSoLuong.Caption = "Số lượng";
            this.colSoLuong.FieldName = "SoLuong";
            this.colSoLuong.Name = "colSoLuong";
            this.colSoLuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuong.OptionsColumn.ReadOnly = true;
            this.colSoLuong.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuong", "{0:### ### ### ###}")});
            this.colSoLuong.Visible = true;
            this.colSoLuong.VisibleIndex = 8;
            this.colSoLuong.Width = 54;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.OptionsColumn.ReadOnly = true;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 9;
            this.colGiaBia.Width = 84;
            // 
            // colThanhTienGiaBia
            // 
            this.colThanhTienGiaBia.Caption = "T.T bán lẻ";
            this.colThanhTienGiaBia.FieldName = "ThanhTienGiaBia";
            this.colThanhTienGiaBia.Name = "colThanhTienGiaBia";
            this.colThanhTienGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienGiaBia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienGiaBia", "{0:### ### ### ###}")});
            this.colThanhTienGiaBia.Visible = true;
            this.colThanhTienGiaBia.VisibleIndex = 10;
            this.colThanhTienGiaBia.Width = 89;
            // 
            // colChietKhau
            // 
            this.colChietKhau.Caption = "C khấu";
            this.colChietKhau.FieldName = "ChietKhau";
            this.colChietKhau.Name = "colChietKhau";
            this.colChietKhau.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhau.OptionsColumn.ReadOnly = true;
            this.colChietKhau.Visible = true;
            this.colChietKhau.VisibleIndex = 11;
            this.colChietKhau.Width = 50;
            // 
            // colGiaThanhToan
            // 
            this.colGiaThanhToan.Caption = "Giá t.toán";
            this.colGiaThanhToan.FieldName = "GiaThanhToan";
            this.colGiaThanhToan.Name = "colGiaThanhToan";
            this.colGiaThanhToan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaThanhToan.Visible = true;
            this.colGiaThanhToan.VisibleIndex = 12;
            this.colGiaThanhToan.Width = 89;
            // 
            // colThanhTien
            // 
            this.colThanhTien.Caption = "T.T thanh toán";
            this.colThanhTien.FieldName = "ThanhTien";
            this.colThanhTien.Name = "colThanhTien";
            this.colThanhTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTien.OptionsColumn.ReadOnly = true;
            this.colThanhTien.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTien", "{0:### ### ### ###}")});
            this.colThanhTien.Visible = true;
            this.colThanhTien.VisibleIndex = 13;
            this.colThanhTien.Width = 107;
            // 
            // colPhanTramChoNV
            // 
            this.colPhanTramChoNV.Caption = "% cho NV";
            this.colPhanTramChoNV.FieldName = "PhanTramChoNV";
            this.colPhanTramChoNV.Name = "colPhanTramChoNV";
            this.colPhanTramChoNV.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colPhanTramChoNV.Visible = true;
            this.colPhanTramChoNV.VisibleIndex = 14;
            this.colPhanTramChoNV.Width = 64;
            // 
            // colThanhTienChoNV
            // 
            this.colThanhTienChoNV.Caption = "Thành tiền cho NV";
            this.colThanhTienChoNV.FieldName = "ThanhTienChoNV";
            this.colThanhTienChoNV.Name = "colThanhTienChoNV";
            this.colThanhTienChoNV.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienChoNV.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienChoNV", "{0:### ### ### ###}")});
            this.colThanhTienChoNV.Visible = true;
            this.colThanhTienChoNV.VisibleIndex = 15;
            this.colThanhTienChoNV.Width = 101;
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
            this.colTongTienTungHoaDon.VisibleIndex = 16;
            this.colTongTienTungHoaDon.Width = 116;
            // 
            // colTonKho
            // 
            this.colTonKho.Caption = "Tồn kho";
            this.colTonKho.FieldName = "TonKho";
            this.colTonKho.Name = "colTonKho";
            this.colTonKho.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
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
            // lblCountAll
            // 
            this.lblCountAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCountAll.AutoSize = true;
            this.lblCountAll.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountAll.ForeColor = System.Drawing.Color.Crimson;
            this.lblCountAll.Location = new System.Drawing.Point(785, 441);
            this.lblCountAll.Name = "lblCountAll";
            this.lblCountAll.Size = new System.Drawing.Size(193, 19);
            this.lblCountAll.TabIndex = 21;
            this.lblCountAll.Text = "Tổng toàn bộ hóa đơn:";
            // 
            // lblCountBacSi
            // 
            this.lblCountBacSi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCountBacSi.AutoSize = true;
            this.lblCountBacSi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountBacSi.ForeColor = System.Drawing.Color.Crimson;
            this.lblCountBacSi.Location = new System.Drawing.Point(785, 481);
            this.lblCountBacSi.Name = "lblCountBacSi";
            this.lblCountBacSi.Size = new System.Drawing.Size(168, 19);
            this.lblCountBacSi.TabIndex = 21;
            this.lblCountBacSi.Text = "Tổng đơn Bác sĩ kê:";
            // 
            // lblCountKL
            // 
            this.lblCountKL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCountKL.AutoSize = true;
            this.lblCountKL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountKL.ForeColor = System.Drawing.Color.Crimson;
            this.lblCountKL.Location = new System.Drawing.Point(785, 521);
            this.lblCountKL.Name = "lblCountKL";
            this.lblCountKL.Size = new System.Drawing.Size(154, 19);
            this.lblCountKL.TabIndex = 21;
            this.lblCountKL.Text = "Tổng đơn tự mua:";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl3.Controls.Add(this.rdoHienDonBacSiKe);
            this.groupControl3.Controls.Add(this.rdoHienTat);
            this.groupControl3.Controls.Add(this.rdoGroupPhongBan);
            this.groupControl3.Location = new System.Drawing.Point(613, 441);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(166, 109);
            this.groupControl3.TabIndex = 135;
            this.groupControl3.Text = "Lọc hiển thị";
            // 
            // rdoHienDonBacSiKe
            // 
            this.rdoHienDonBacSiKe.AutoSize = true;
            this.rdoHienDonBacSiKe.Location = new System.Drawing.Point(10, 52);
            this.rdoHienDonBacSiKe.Name = "rdoHienDonBacSiKe";
            this.rdoHienDonBacSiKe.Size = new System.Drawing.Size(111, 17);
            this.rdoHienDonBacSiKe.TabIndex = 10023;
            this.rdoHienDonBacSiKe.Text = "Hiện đơn bác sĩ kê";
            this.rdoHienDonBacSiKe.UseVisualStyleBackColor = true;
            this.rdoHienDonBacSiKe.CheckedChanged += new System.EventHandler(this.rdoHienDonBacSiKe_CheckedChanged);
            // 
            // rdoHienTat
            // 
            this.rdoHienTat.AutoSize = true;
            this.rdoHienTat.Checked = true;
            this.rdoHienTat.Location = new System.Drawing.Point(10, 29);
            this.rdoHienTat.Name = "rdoHienTat";
            this.rdoHienTat.Size = new System.Drawing.Size(63, 17);
            this.rdoHienTat.TabIndex = 10022;
            this.rdoHienTat.TabStop = true;
            this.rdoHienTat.Text = "Hiện tất";
            this.rdoHienTat.UseVisualStyleBackColor = true;
            this.rdoHienTat.CheckedChanged += new System.EventHandler(this.rdoHienTat_CheckedChanged);
            // 
            // rdoGroupPhongBan
            // 
            this.rdoGroupPhongBan.AutoSize = true;
            this.rdoGroupPhongBan.Location = new System.Drawing.Point(10, 75);
            this.rdoGroupPhongBan.Name = "rdoGroupPhongBan";
            this.rdoGroupPhongBan.Size = new System.Drawing.Size(104, 17);
            this.rdoGroupPhongBan.TabIndex = 10021;
            this.rdoGroupPhongBan.Text = "Hiện đơn tự mua";
            this.rdoGroupPhongBan.UseVisualStyleBackColor = true;
            this.rdoGroupPhongBan.CheckedChanged += new System.EventHandler(this.rdoGroupPhongBan_CheckedChanged);
            // 
            // FrmThongKeBanLe_PhongKham
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1344, 562);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.lblCountKL);
            this.Controls.Add(this.lblCountBacSi);
            this.Controls.Add(this.lblCountAll);
            this.Controls.Add(this.gridControlThongKeBanLe);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmThongKeBanLe_PhongKham";
            this.Text = "Thống kê bán lẻ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmThongKeBanLe_PhongKham_Load);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.gridControlThongKeBanLe, 0);
            this.Controls.SetChildIndex(this.lblCountAll, 0);
            this.Controls.SetChildIndex(this.lblCountBacSi, 0);
            this.Controls.SetChildIndex(this.lblCountKL, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.groupControl3, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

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
        private DsThongKeBanLe dsThongKeBanLe;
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
        private DevExpress.XtraGrid.Columns.GridColumn colNCC;
        private DevExpress.XtraGrid.Columns.GridColumn colPhanTramChoNV;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienChoNV;
        protected System.Windows.Forms.Label lblCountAll;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        protected System.Windows.Forms.Label lblCountBacSi;
        protected System.Windows.Forms.Label lblCountKL;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.RadioButton rdoHienDonBacSiKe;
        private System.Windows.Forms.RadioButton rdoHienTat;
        private System.Windows.Forms.RadioButton rdoGroupPhongBan;
    }
}
