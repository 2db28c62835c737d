namespace ReportGenerators.CongNo
{
    partial class FrmCongNoChiTiet_DalviLin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCongNoChiTiet_DalviLin));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.detailThongKeBanHangBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHangHoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenBep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonViTinh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaTruocThue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienTruocThue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThueSuat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienThue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaThanhToan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.doiTuongNghiepVuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.chkShowCaHangKCoBep = new System.Windows.Forms.CheckBox();
            this.chkThongKeCaHoaDonBanLe = new System.Windows.Forms.CheckBox();
            this.chkTKHangMuaTraLai = new System.Windows.Forms.CheckBox();
            this.dsThongKeBanHang = new ReportGenerators.BanHang.ThongKeBanHang.DsThongKeBanHang();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbNCC = new CustomControls.MultiSearchDropDown();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.chkHienTongDuoiChanHoaDon = new System.Windows.Forms.CheckBox();
            this.rdoTKMuaHang = new System.Windows.Forms.RadioButton();
            this.rdoTKBanHang = new System.Windows.Forms.RadioButton();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.colMaHangKH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHangKH = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailThongKeBanHangBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doiTuongNghiepVuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanHang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(976, 526);
            this.btnClose.Size = new System.Drawing.Size(96, 23);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.DataSource = this.detailThongKeBanHangBindingSource;
            this.gridControl.Location = new System.Drawing.Point(12, 30);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControl.Size = new System.Drawing.Size(1060, 413);
            this.gridControl.TabIndex = 28;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // detailThongKeBanHangBindingSource
            // 
            this.detailThongKeBanHangBindingSource.DataMember = "Detail_ThongKeBanHang";
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSo,
            this.colNgay,
            this.colMaHang,
            this.colTenHangHoa,
            this.colTenBep,
            this.colDonViTinh,
            this.colSoLuong,
            this.colGiaTruocThue,
            this.colThanhTienTruocThue,
            this.colThueSuat,
            this.colThanhTienThue,
            this.colGiaThanhToan,
            this.colThanhTien,
            this.colMaHangKH,
            this.colTenHangKH});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // colSo
            // 
            this.colSo.Caption = "Số HĐ";
            this.colSo.FieldName = "So";
            this.colSo.Name = "colSo";
            this.colSo.Visible = true;
            this.colSo.VisibleIndex = 0;
            this.colSo.Width = 65;
            // 
            // colNgay
            // 
            this.colNgay.Caption = "Ngày";
            this.colNgay.FieldName = "Ngay";
            this.colNgay.Name = "colNgay";
            this.colNgay.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNgay.Visible = true;
            this.colNgay.VisibleIndex = 1;
            this.colNgay.Width = 65;
            // 
            // colMaHang
            // 
            this.colMaHang.Caption = "Mã hàng";
            this.colMaHang.FieldName = "MaHang";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 2;
            this.colMaHang.Width = 79;
            // 
            // colTenHangHoa
            // 
            this.colTenHangHoa.Caption = "Hàng hóa";
            this.colTenHangHoa.FieldName = "TenHangHoa";
            this.colTenHangHoa.Name = "colTenHangHoa";
            this.colTenHangHoa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHangHoa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "TenHangHoa", "{0:### ### ### ###}")});
            this.colTenHangHoa.Visible = true;
            this.colTenHangHoa.VisibleIndex = 3;
            this.colTenHangHoa.Width = 83;
            // 
            // colTenBep
            // 
            this.colTenBep.Caption = "Tên bếp";
            this.colTenBep.FieldName = "TenBep";
            this.colTenBep.Name = "colTenBep";
            this.colTenBep.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenBep.Visible = true;
            this.colTenBep.VisibleIndex = 5;
            this.colTenBep.Width = 101;
            // 
            // colDonViTinh
            // 
            this.colDonViTinh.Caption = "Đơn vị tính";
            this.colDonViTinh.FieldName = "DonViTinh";
            this.colDonViTinh.Name = "colDonViTinh";
            this.colDonViTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDonViTinh.Visible = true;
            this.colDonViTinh.VisibleIndex = 4;
            this.colDonViTinh.Width = 63;
            // 
            // colSoLuong
            // 
            this.colSoLuong.Caption = "Số lượng";
            this.colSoLuong.FieldName = "SoLuong";
            this.colSoLuong.Name = "colSoLuong";
            this.colSoLuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuong.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuong", "{0:### ### ### ###}")});
            this.colSoLuong.Visible = true;
            this.colSoLuong.VisibleIndex = 6;
            this.colSoLuong.Width = 60;
            // 
            // colGiaTruocThue
            // 
            this.colGiaTruocThue.Caption = "Giá trước thuế";
            this.colGiaTruocThue.FieldName = "GiaTruocThue";
            this.colGiaTruocThue.Name = "colGiaTruocThue";
            this.colGiaTruocThue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaTruocThue.Visible = true;
            this.colGiaTruocThue.VisibleIndex = 7;
            this.colGiaTruocThue.Width = 83;
            // 
            // colThanhTienTruocThue
            // 
            this.colThanhTienTruocThue.Caption = "T.tiền trước thuế";
            this.colThanhTienTruocThue.FieldName = "ThanhTienTruocThue";
            this.colThanhTienTruocThue.Name = "colThanhTienTruocThue";
            this.colThanhTienTruocThue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienTruocThue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienTruocThue", "{0:### ### ### ###}")});
            this.colThanhTienTruocThue.Visible = true;
            this.colThanhTienTruocThue.VisibleIndex = 8;
            this.colThanhTienTruocThue.Width = 101;
            // 
            // colThueSuat
            // 
            this.colThueSuat.Caption = "Thuế suất";
            this.colThueSuat.FieldName = "ThueSuat";
            this.colThueSuat.Name = "colThueSuat";
            this.colThueSuat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThueSuat.Visible = true;
            this.colThueSuat.VisibleIndex = 9;
            this.colThueSuat.Width = 62;
            // 
            // colThanhTienThue
            // 
            this.colThanhTienThue.Caption = "Thành tiền thuế";
            this.colThanhTienThue.FieldName = "ThanhTienThue";
            this.colThanhTienThue.Name = "colThanhTienThue";
            this.colThanhTienThue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienThue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienThue", "{0:### ### ### ###}")});
            this.colThanhTienThue.Visible = true;
            this.colThanhTienThue.VisibleIndex = 10;
            this.colThanhTienThue.Width = 114;
            // 
            // colGiaThanhToan
            // 
            this.colGiaThanhToan.Caption = "Giá t.toán";
            this.colGiaThanhToan.FieldName = "GiaThanhToan";
            this.colGiaThanhToan.Name = "colGiaThanhToan";
            this.colGiaThanhToan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaThanhToan.Visible = true;
            this.colGiaThanhToan.VisibleIndex = 11;
            this.colGiaThanhToan.Width = 80;
            // 
            // colThanhTien
            // 
            this.colThanhTien.Caption = "T.tiền thanh toán";
            this.colThanhTien.FieldName = "ThanhTienThanhToan";
            this.colThanhTien.Name = "colThanhTien";
            this.colThanhTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTien.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienThanhToan", "Tổng toàn bộ = {0:### ### ### ###}")});
            this.colThanhTien.Visible = true;
            this.colThanhTien.VisibleIndex = 12;
            this.colThanhTien.Width = 102;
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
            // vatTuHangHoaBindingSource
            // 
            this.vatTuHangHoaBindingSource.DataMember = "VatTuHangHoa";
            // 
            // doiTuongNghiepVuBindingSource
            // 
            this.doiTuongNghiepVuBindingSource.DataMember = "DoiTuongNghiepVu";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(724, 449);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(246, 100);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "Kỳ thống kê";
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
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(976, 488);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 23;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(976, 449);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(96, 23);
            this.btnLoad.TabIndex = 24;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl5.Controls.Add(this.chkShowCaHangKCoBep);
            this.groupControl5.Controls.Add(this.chkThongKeCaHoaDonBanLe);
            this.groupControl5.Controls.Add(this.chkTKHangMuaTraLai);
            this.groupControl5.Location = new System.Drawing.Point(12, 449);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(246, 100);
            this.groupControl5.TabIndex = 30;
            this.groupControl5.Text = "Điều kiện thống kê";
            // 
            // chkShowCaHangKCoBep
            // 
            this.chkShowCaHangKCoBep.AutoSize = true;
            this.chkShowCaHangKCoBep.Checked = true;
            this.chkShowCaHangKCoBep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCaHangKCoBep.ForeColor = System.Drawing.Color.Red;
            this.chkShowCaHangKCoBep.Location = new System.Drawing.Point(5, 25);
            this.chkShowCaHangKCoBep.Name = "chkShowCaHangKCoBep";
            this.chkShowCaHangKCoBep.Size = new System.Drawing.Size(178, 17);
            this.chkShowCaHangKCoBep.TabIndex = 24;
            this.chkShowCaHangKCoBep.Text = "Thống kê cả hàng không có BẾP";
            this.chkShowCaHangKCoBep.UseVisualStyleBackColor = true;
            // 
            // chkThongKeCaHoaDonBanLe
            // 
            this.chkThongKeCaHoaDonBanLe.AutoSize = true;
            this.chkThongKeCaHoaDonBanLe.Checked = true;
            this.chkThongKeCaHoaDonBanLe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThongKeCaHoaDonBanLe.Location = new System.Drawing.Point(5, 68);
            this.chkThongKeCaHoaDonBanLe.Name = "chkThongKeCaHoaDonBanLe";
            this.chkThongKeCaHoaDonBanLe.Size = new System.Drawing.Size(158, 17);
            this.chkThongKeCaHoaDonBanLe.TabIndex = 23;
            this.chkThongKeCaHoaDonBanLe.Text = "Thống kê cả hóa đơn bán lẻ";
            this.chkThongKeCaHoaDonBanLe.UseVisualStyleBackColor = true;
            // 
            // chkTKHangMuaTraLai
            // 
            this.chkTKHangMuaTraLai.AutoSize = true;
            this.chkTKHangMuaTraLai.Checked = true;
            this.chkTKHangMuaTraLai.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTKHangMuaTraLai.Location = new System.Drawing.Point(5, 47);
            this.chkTKHangMuaTraLai.Name = "chkTKHangMuaTraLai";
            this.chkTKHangMuaTraLai.Size = new System.Drawing.Size(141, 17);
            this.chkTKHangMuaTraLai.TabIndex = 23;
            this.chkTKHangMuaTraLai.Text = "Thống kê cả hàng trả lại";
            this.chkTKHangMuaTraLai.UseVisualStyleBackColor = true;
            // 
            // dsThongKeBanHang
            // 
            this.dsThongKeBanHang.DataSetName = "DsThongKeBanHang";
            this.dsThongKeBanHang.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(10, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 2027;
            this.label7.Text = "Chọn đối tác";
            // 
            // cmbNCC
            // 
            this.cmbNCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNCC.DataSource = null;
            this.cmbNCC.DataSourceRef = null;
            this.cmbNCC.DisplayColumn = null;
            this.cmbNCC.EditValue = null;
            this.cmbNCC.Location = new System.Drawing.Point(83, 25);
            this.cmbNCC.Name = "cmbNCC";
            this.cmbNCC.PopupHeight = 293;
            this.cmbNCC.PopupWidth = 328;
            this.cmbNCC.SearchWithNumber = true;
            this.cmbNCC.ShouldSkipChangingEnterToTab = false;
            this.cmbNCC.ShowAddButton = false;
            this.cmbNCC.Size = new System.Drawing.Size(367, 20);
            this.cmbNCC.SortColumn = "";
            this.cmbNCC.TabIndex = 2026;
            this.cmbNCC.ValueColumn = null;
            this.cmbNCC.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNCC_EditValueChanged);
            this.cmbNCC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbNCC_KeyUp);
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.chkHienTongDuoiChanHoaDon);
            this.groupControl2.Controls.Add(this.rdoTKMuaHang);
            this.groupControl2.Controls.Add(this.rdoTKBanHang);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.cmbNCC);
            this.groupControl2.Location = new System.Drawing.Point(263, 449);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(455, 100);
            this.groupControl2.TabIndex = 30;
            this.groupControl2.Text = "Điều kiện thống kê";
            // 
            // chkHienTongDuoiChanHoaDon
            // 
            this.chkHienTongDuoiChanHoaDon.AutoSize = true;
            this.chkHienTongDuoiChanHoaDon.Location = new System.Drawing.Point(150, 68);
            this.chkHienTongDuoiChanHoaDon.Name = "chkHienTongDuoiChanHoaDon";
            this.chkHienTongDuoiChanHoaDon.Size = new System.Drawing.Size(185, 17);
            this.chkHienTongDuoiChanHoaDon.TabIndex = 2029;
            this.chkHienTongDuoiChanHoaDon.Text = "Hiện tổng tiền dưới chân hóa đơn";
            this.chkHienTongDuoiChanHoaDon.UseVisualStyleBackColor = true;
            // 
            // rdoTKMuaHang
            // 
            this.rdoTKMuaHang.AutoSize = true;
            this.rdoTKMuaHang.Location = new System.Drawing.Point(13, 67);
            this.rdoTKMuaHang.Name = "rdoTKMuaHang";
            this.rdoTKMuaHang.Size = new System.Drawing.Size(119, 17);
            this.rdoTKMuaHang.TabIndex = 2028;
            this.rdoTKMuaHang.Text = "Thống kê mua hàng";
            this.rdoTKMuaHang.UseVisualStyleBackColor = true;
            this.rdoTKMuaHang.CheckedChanged += new System.EventHandler(this.rdoTKMuaHang_CheckedChanged);
            // 
            // rdoTKBanHang
            // 
            this.rdoTKBanHang.AutoSize = true;
            this.rdoTKBanHang.Checked = true;
            this.rdoTKBanHang.Location = new System.Drawing.Point(13, 47);
            this.rdoTKBanHang.Name = "rdoTKBanHang";
            this.rdoTKBanHang.Size = new System.Drawing.Size(117, 17);
            this.rdoTKBanHang.TabIndex = 2028;
            this.rdoTKBanHang.TabStop = true;
            this.rdoTKBanHang.Text = "Thông kê bán hàng";
            this.rdoTKBanHang.UseVisualStyleBackColor = true;
            this.rdoTKBanHang.CheckedChanged += new System.EventHandler(this.rdoTKBanHang_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1084, 24);
            this.lblTitle.TabIndex = 2003;
            this.lblTitle.Text = "Loại thống kê";
            // 
            // colMaHangKH
            // 
            this.colMaHangKH.Caption = "Mã hàng KH";
            this.colMaHangKH.FieldName = "MaHangKH";
            this.colMaHangKH.Name = "colMaHangKH";
            this.colMaHangKH.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHangKH.Visible = true;
            this.colMaHangKH.VisibleIndex = 13;
            // 
            // colTenHangKH
            // 
            this.colTenHangKH.Caption = "Tên hàng KH";
            this.colTenHangKH.FieldName = "TenHangKH";
            this.colTenHangKH.Name = "colTenHangKH";
            this.colTenHangKH.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHangKH.Visible = true;
            this.colTenHangKH.VisibleIndex = 14;
            // 
            // FrmCongNoChiTiet_DalviLin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1084, 561);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnLoad);
            this.Name = "FrmCongNoChiTiet_DalviLin";
            this.Text = "Sổ chi tiết công nợ - theo hàng";
            this.Load += new System.EventHandler(this.FrmCongNoChiTiet_DalviLin_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.groupControl5, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailThongKeBanHangBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doiTuongNghiepVuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanHang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colSo;
        private DevExpress.XtraGrid.Columns.GridColumn colNgay;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHangHoa;
        private DevExpress.XtraGrid.Columns.GridColumn colDonViTinh;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuong;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected System.Windows.Forms.Label label4;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        private System.Windows.Forms.BindingSource doiTuongNghiepVuBindingSource;
        private ReportGenerators.BanHang.ThongKeBanHang.DsThongKeBanHangTableAdapters.DoiTuongNghiepVuTableAdapter doiTuongNghiepVuTableAdapter;
        private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
        private ReportGenerators.BanHang.ThongKeBanHang.DsThongKeBanHangTableAdapters.VatTuHangHoaTableAdapter vatTuHangHoaTableAdapter;
        private System.Windows.Forms.BindingSource detailThongKeBanHangBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.CheckBox chkTKHangMuaTraLai;
        private ReportGenerators.BanHang.ThongKeBanHang.DsThongKeBanHang dsThongKeBanHang;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaThanhToan;
        private System.Windows.Forms.CheckBox chkThongKeCaHoaDonBanLe;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        protected System.Windows.Forms.Label label7;
        private CustomControls.MultiSearchDropDown cmbNCC;
        private DevExpress.XtraGrid.Columns.GridColumn colTenBep;
        private System.Windows.Forms.CheckBox chkShowCaHangKCoBep;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTien;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.RadioButton rdoTKMuaHang;
        private System.Windows.Forms.RadioButton rdoTKBanHang;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        private System.Windows.Forms.CheckBox chkHienTongDuoiChanHoaDon;
        private DevExpress.XtraGrid.Columns.GridColumn colThueSuat;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienThue;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaTruocThue;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienTruocThue;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHangKH;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHangKH;
    }
}
