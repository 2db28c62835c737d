namespace ListForms {
    partial class FrmCaoCaoTongSLSuKienTheoGiaiDoan {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCaoCaoTongSLSuKienTheoGiaiDoan));
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSoPhieu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaMua = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDoiTuongNghiepVuID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNhomNguoiDung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTieuChi = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colThanhLy = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.band1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBaoGia1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDangThucHien1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTamDung1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHoanThanh1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNguoiPhuTrachTen = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.band2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBaoGia2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDangThucHien2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTamDung2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHoanThanh2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSTT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.band3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBaoGia3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDangThucHien3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTamDung3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLaiXeSDT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHoanThanh3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.rdoTheoHang = new System.Windows.Forms.RadioButton();
            this.rdoTheoKyThuat = new System.Windows.Forms.RadioButton();
            this.rdoTheoAdmin = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1257, 577);
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Name = "gridBand2";
            // 
            // colSo
            // 
            this.colSo.Caption = "Số HĐ";
            this.colSo.FieldName = "So";
            this.colSo.Name = "colSo";
            this.colSo.Visible = true;
            this.colSo.Width = 71;
            // 
            // colSoPhieu
            // 
            this.colSoPhieu.Caption = "Số phiếu";
            this.colSoPhieu.FieldName = "SoPhieu";
            this.colSoPhieu.Name = "colSoPhieu";
            this.colSoPhieu.Visible = true;
            // 
            // colNgay
            // 
            this.colNgay.Caption = "Ngày";
            this.colNgay.FieldName = "Ngay";
            this.colNgay.Name = "colNgay";
            this.colNgay.Visible = true;
            this.colNgay.Width = 71;
            // 
            // gridBand6
            // 
            this.gridBand6.Name = "gridBand6";
            // 
            // gridBand7
            // 
            this.gridBand7.Name = "gridBand7";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1344, 24);
            this.lblTitle.TabIndex = 2003;
            this.lblTitle.Text = "Tổng hợp số lượng sự kiện theo từng giai đoạn";
            // 
            // colTen
            // 
            this.colTen.AppearanceHeader.Options.UseTextOptions = true;
            this.colTen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTen.Caption = "Tên nguồn lực";
            this.colTen.FieldName = "Ten";
            this.colTen.Name = "colTen";
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 1;
            this.colTen.Width = 397;
            // 
            // colGiaMua
            // 
            this.colGiaMua.AppearanceHeader.Options.UseTextOptions = true;
            this.colGiaMua.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGiaMua.Caption = "Giá mua";
            this.colGiaMua.FieldName = "GiaMua";
            this.colGiaMua.Name = "colGiaMua";
            this.colGiaMua.Visible = true;
            this.colGiaMua.VisibleIndex = 3;
            this.colGiaMua.Width = 244;
            // 
            // colLoai
            // 
            this.colLoai.AppearanceHeader.Options.UseTextOptions = true;
            this.colLoai.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLoai.Caption = "Loại";
            this.colLoai.FieldName = "Loai";
            this.colLoai.Name = "colLoai";
            this.colLoai.Visible = true;
            this.colLoai.VisibleIndex = 0;
            this.colLoai.Width = 132;
            // 
            // colGiaBan
            // 
            this.colGiaBan.AppearanceHeader.Options.UseTextOptions = true;
            this.colGiaBan.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGiaBan.Caption = "Giá bán";
            this.colGiaBan.FieldName = "GiaBan";
            this.colGiaBan.Name = "colGiaBan";
            this.colGiaBan.Visible = true;
            this.colGiaBan.VisibleIndex = 4;
            this.colGiaBan.Width = 253;
            // 
            // colDoiTuongNghiepVuID
            // 
            this.colDoiTuongNghiepVuID.AppearanceHeader.Options.UseTextOptions = true;
            this.colDoiTuongNghiepVuID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDoiTuongNghiepVuID.Caption = "Nhà cung cấp";
            this.colDoiTuongNghiepVuID.FieldName = "DoiTuongNghiepVuID";
            this.colDoiTuongNghiepVuID.Name = "colDoiTuongNghiepVuID";
            this.colDoiTuongNghiepVuID.Visible = true;
            this.colDoiTuongNghiepVuID.VisibleIndex = 2;
            this.colDoiTuongNghiepVuID.Width = 294;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1188, 577);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 2033;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // colFullName
            // 
            this.colFullName.AppearanceHeader.Options.UseTextOptions = true;
            this.colFullName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFullName.Caption = "Tên đầy đủ";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 1;
            this.colFullName.Width = 458;
            // 
            // colUserName
            // 
            this.colUserName.AppearanceHeader.Options.UseTextOptions = true;
            this.colUserName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUserName.Caption = "Tên đăng nhập";
            this.colUserName.FieldName = "FullName";
            this.colUserName.Name = "colUserName";
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 0;
            this.colUserName.Width = 250;
            // 
            // colNhomNguoiDung
            // 
            this.colNhomNguoiDung.Caption = "Nhóm người dùng";
            this.colNhomNguoiDung.FieldName = "NhomNguoiDung";
            this.colNhomNguoiDung.Name = "colNhomNguoiDung";
            this.colNhomNguoiDung.Visible = true;
            this.colNhomNguoiDung.VisibleIndex = 2;
            this.colNhomNguoiDung.Width = 612;
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(1092, 577);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 23);
            this.btnLoad.TabIndex = 2036;
            this.btnLoad.Text = "Tải dữ liệu";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(5, 36);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1334, 535);
            this.gridControl1.TabIndex = 2037;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.bandedGridView2});
            // 
            // gridView1
            // 
            this.gridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand18,
            this.band1,
            this.band2,
            this.band3});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colTieuChi,
            this.colThanhLy,
            this.colBaoGia1,
            this.colGDangThucHien1,
            this.colTamDung1,
            this.colHoanThanh1,
            this.colNguoiPhuTrachTen,
            this.colBaoGia2,
            this.colDangThucHien2,
            this.colTamDung2,
            this.colHoanThanh2,
            this.colSTT,
            this.colBaoGia3,
            this.colDangThucHien3,
            this.colTamDung3,
            this.colHoanThanh3,
            this.colLaiXeSDT});
            this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(1247, 764, 222, 214);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand18
            // 
            this.gridBand18.Columns.Add(this.colTieuChi);
            this.gridBand18.Columns.Add(this.colThanhLy);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Width = 244;
            // 
            // colTieuChi
            // 
            this.colTieuChi.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colTieuChi.AppearanceHeader.Options.UseFont = true;
            this.colTieuChi.AppearanceHeader.Options.UseTextOptions = true;
            this.colTieuChi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTieuChi.Caption = "Tiêu chí";
            this.colTieuChi.FieldName = "TieuChi";
            this.colTieuChi.Name = "colTieuChi";
            this.colTieuChi.Visible = true;
            this.colTieuChi.Width = 184;
            // 
            // colThanhLy
            // 
            this.colThanhLy.AppearanceHeader.Options.UseTextOptions = true;
            this.colThanhLy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colThanhLy.Caption = "Thanh lý";
            this.colThanhLy.FieldName = "ThanhLy";
            this.colThanhLy.Name = "colThanhLy";
            this.colThanhLy.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colThanhLy.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colThanhLy.Visible = true;
            this.colThanhLy.Width = 60;
            // 
            // band1
            // 
            this.band1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.band1.AppearanceHeader.Options.UseFont = true;
            this.band1.AppearanceHeader.Options.UseTextOptions = true;
            this.band1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.band1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.band1.Caption = "Tháng C";
            this.band1.Columns.Add(this.colBaoGia1);
            this.band1.Columns.Add(this.colGDangThucHien1);
            this.band1.Columns.Add(this.colTamDung1);
            this.band1.Columns.Add(this.colHoanThanh1);
            this.band1.Columns.Add(this.colNguoiPhuTrachTen);
            this.band1.Name = "band1";
            this.band1.Width = 243;
            // 
            // colBaoGia1
            // 
            this.colBaoGia1.AppearanceCell.Options.UseTextOptions = true;
            this.colBaoGia1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaoGia1.AppearanceHeader.Options.UseTextOptions = true;
            this.colBaoGia1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaoGia1.Caption = "Báo giá";
            this.colBaoGia1.FieldName = "BaoGia1";
            this.colBaoGia1.Name = "colBaoGia1";
            this.colBaoGia1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colBaoGia1.Visible = true;
            this.colBaoGia1.Width = 66;
            // 
            // colGDangThucHien1
            // 
            this.colGDangThucHien1.AppearanceCell.Options.UseTextOptions = true;
            this.colGDangThucHien1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGDangThucHien1.AppearanceHeader.Options.UseTextOptions = true;
            this.colGDangThucHien1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGDangThucHien1.Caption = "Đang thực hiện";
            this.colGDangThucHien1.FieldName = "DangThucHien1";
            this.colGDangThucHien1.Name = "colGDangThucHien1";
            this.colGDangThucHien1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colGDangThucHien1.Visible = true;
            this.colGDangThucHien1.Width = 95;
            // 
            // colTamDung1
            // 
            this.colTamDung1.AppearanceCell.Options.UseTextOptions = true;
            this.colTamDung1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTamDung1.AppearanceHeader.Options.UseTextOptions = true;
            this.colTamDung1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTamDung1.Caption = "Tạm dừng";
            this.colTamDung1.FieldName = "TamDung1";
            this.colTamDung1.Name = "colTamDung1";
            this.colTamDung1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colTamDung1.Visible = true;
            this.colTamDung1.Width = 82;
            // 
            // colHoanThanh1
            // 
            this.colHoanThanh1.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoanThanh1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHoanThanh1.Caption = "Hoàn thành";
            this.colHoanThanh1.FieldName = "HoanThanh1";
            this.colHoanThanh1.Name = "colHoanThanh1";
            this.colHoanThanh1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colHoanThanh1.Width = 77;
            // 
            // colNguoiPhuTrachTen
            // 
            this.colNguoiPhuTrachTen.AppearanceHeader.Options.UseTextOptions = true;
            this.colNguoiPhuTrachTen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNguoiPhuTrachTen.Caption = "Trạng thái 5_1";
            this.colNguoiPhuTrachTen.FieldName = "NguoiPhuTrachTen";
            this.colNguoiPhuTrachTen.Name = "colNguoiPhuTrachTen";
            this.colNguoiPhuTrachTen.Width = 113;
            // 
            // band2
            // 
            this.band2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.band2.AppearanceHeader.Options.UseFont = true;
            this.band2.AppearanceHeader.Options.UseTextOptions = true;
            this.band2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.band2.Caption = "Tháng B";
            this.band2.Columns.Add(this.colBaoGia2);
            this.band2.Columns.Add(this.colDangThucHien2);
            this.band2.Columns.Add(this.colTamDung2);
            this.band2.Columns.Add(this.colHoanThanh2);
            this.band2.Columns.Add(this.colSTT);
            this.band2.Name = "band2";
            this.band2.Width = 254;
            // 
            // colBaoGia2
            // 
            this.colBaoGia2.AppearanceHeader.Options.UseTextOptions = true;
            this.colBaoGia2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaoGia2.Caption = "Báo giá";
            this.colBaoGia2.FieldName = "BaoGia2";
            this.colBaoGia2.Name = "colBaoGia2";
            this.colBaoGia2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colBaoGia2.Visible = true;
            this.colBaoGia2.Width = 78;
            // 
            // colDangThucHien2
            // 
            this.colDangThucHien2.AppearanceHeader.Options.UseTextOptions = true;
            this.colDangThucHien2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDangThucHien2.Caption = "Đang thực hiện";
            this.colDangThucHien2.FieldName = "DangThucHien2";
            this.colDangThucHien2.Name = "colDangThucHien2";
            this.colDangThucHien2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colDangThucHien2.Visible = true;
            this.colDangThucHien2.Width = 104;
            // 
            // colTamDung2
            // 
            this.colTamDung2.AppearanceHeader.Options.UseTextOptions = true;
            this.colTamDung2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTamDung2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colTamDung2.Caption = "Tạm dừng";
            this.colTamDung2.FieldName = "TamDung2";
            this.colTamDung2.Name = "colTamDung2";
            this.colTamDung2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colTamDung2.Visible = true;
            this.colTamDung2.Width = 72;
            // 
            // colHoanThanh2
            // 
            this.colHoanThanh2.AppearanceCell.Options.UseTextOptions = true;
            this.colHoanThanh2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colHoanThanh2.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoanThanh2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHoanThanh2.Caption = "Hoàn thành";
            this.colHoanThanh2.FieldName = "HoanThanh2";
            this.colHoanThanh2.Name = "colHoanThanh2";
            this.colHoanThanh2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colHoanThanh2.Width = 86;
            // 
            // colSTT
            // 
            this.colSTT.AppearanceCell.Options.UseTextOptions = true;
            this.colSTT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSTT.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colSTT.AppearanceHeader.Options.UseFont = true;
            this.colSTT.AppearanceHeader.Options.UseTextOptions = true;
            this.colSTT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSTT.Caption = "Trạng thái 5_2";
            this.colSTT.FieldName = "STT";
            this.colSTT.Name = "colSTT";
            this.colSTT.Width = 37;
            // 
            // band3
            // 
            this.band3.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.band3.AppearanceHeader.Options.UseFont = true;
            this.band3.AppearanceHeader.Options.UseTextOptions = true;
            this.band3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.band3.Caption = "Tháng C";
            this.band3.Columns.Add(this.colBaoGia3);
            this.band3.Columns.Add(this.colDangThucHien3);
            this.band3.Columns.Add(this.colTamDung3);
            this.band3.Columns.Add(this.colLaiXeSDT);
            this.band3.Columns.Add(this.colHoanThanh3);
            this.band3.Name = "band3";
            this.band3.Width = 277;
            // 
            // colBaoGia3
            // 
            this.colBaoGia3.AppearanceHeader.Options.UseTextOptions = true;
            this.colBaoGia3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBaoGia3.Caption = "Báo giá";
            this.colBaoGia3.FieldName = "BaoGia3";
            this.colBaoGia3.Name = "colBaoGia3";
            this.colBaoGia3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colBaoGia3.Visible = true;
            this.colBaoGia3.Width = 79;
            // 
            // colDangThucHien3
            // 
            this.colDangThucHien3.AppearanceHeader.Options.UseTextOptions = true;
            this.colDangThucHien3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDangThucHien3.Caption = "Đang thực hiện";
            this.colDangThucHien3.FieldName = "DangThucHien3";
            this.colDangThucHien3.Name = "colDangThucHien3";
            this.colDangThucHien3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colDangThucHien3.Visible = true;
            this.colDangThucHien3.Width = 105;
            // 
            // colTamDung3
            // 
            this.colTamDung3.AppearanceHeader.Options.UseTextOptions = true;
            this.colTamDung3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTamDung3.Caption = "Tạm dừng";
            this.colTamDung3.FieldName = "TamDung3";
            this.colTamDung3.Name = "colTamDung3";
            this.colTamDung3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colTamDung3.Visible = true;
            this.colTamDung3.Width = 93;
            // 
            // colLaiXeSDT
            // 
            this.colLaiXeSDT.AppearanceHeader.Options.UseTextOptions = true;
            this.colLaiXeSDT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLaiXeSDT.Caption = "Trạng thái 5_3";
            this.colLaiXeSDT.FieldName = "LaiXeSDT";
            this.colLaiXeSDT.Name = "colLaiXeSDT";
            this.colLaiXeSDT.Width = 92;
            // 
            // colHoanThanh3
            // 
            this.colHoanThanh3.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoanThanh3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHoanThanh3.Caption = "Hoàn thành";
            this.colHoanThanh3.FieldName = "HoanThanh3";
            this.colHoanThanh3.Name = "colHoanThanh3";
            this.colHoanThanh3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colHoanThanh3.Width = 90;
            // 
            // bandedGridView2
            // 
            this.bandedGridView2.GridControl = this.gridControl1;
            this.bandedGridView2.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.bandedGridView2.Name = "bandedGridView2";
            this.bandedGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView2.OptionsView.AllowCellMerge = true;
            this.bandedGridView2.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridView2.OptionsView.ShowAutoFilterRow = true;
            this.bandedGridView2.OptionsView.ShowFooter = true;
            // 
            // rdoTheoHang
            // 
            this.rdoTheoHang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoTheoHang.AutoSize = true;
            this.rdoTheoHang.Checked = true;
            this.rdoTheoHang.Location = new System.Drawing.Point(758, 581);
            this.rdoTheoHang.Name = "rdoTheoHang";
            this.rdoTheoHang.Size = new System.Drawing.Size(76, 17);
            this.rdoTheoHang.TabIndex = 2045;
            this.rdoTheoHang.TabStop = true;
            this.rdoTheoHang.Text = "Theo hãng";
            this.rdoTheoHang.UseVisualStyleBackColor = true;
            // 
            // rdoTheoKyThuat
            // 
            this.rdoTheoKyThuat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoTheoKyThuat.AutoSize = true;
            this.rdoTheoKyThuat.Location = new System.Drawing.Point(970, 581);
            this.rdoTheoKyThuat.Name = "rdoTheoKyThuat";
            this.rdoTheoKyThuat.Size = new System.Drawing.Size(92, 17);
            this.rdoTheoKyThuat.TabIndex = 2044;
            this.rdoTheoKyThuat.Text = "Theo kỹ thuật";
            this.rdoTheoKyThuat.UseVisualStyleBackColor = true;
            // 
            // rdoTheoAdmin
            // 
            this.rdoTheoAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoTheoAdmin.AutoSize = true;
            this.rdoTheoAdmin.Location = new System.Drawing.Point(864, 581);
            this.rdoTheoAdmin.Name = "rdoTheoAdmin";
            this.rdoTheoAdmin.Size = new System.Drawing.Size(80, 17);
            this.rdoTheoAdmin.TabIndex = 2044;
            this.rdoTheoAdmin.Text = "Theo admin";
            this.rdoTheoAdmin.UseVisualStyleBackColor = true;
            // 
            // FrmCaoCaoTongSLSuKienTheoGiaiDoan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 612);
            this.Controls.Add(this.rdoTheoHang);
            this.Controls.Add(this.rdoTheoAdmin);
            this.Controls.Add(this.rdoTheoKyThuat);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmCaoCaoTongSLSuKienTheoGiaiDoan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tổng hợp số lượng sự kiện theo từng giai đoạn";
            this.Load += new System.EventHandler(this.FrmCaoCaoTongSLSuKienTheoGiaiDoan_Load);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            this.Controls.SetChildIndex(this.rdoTheoKyThuat, 0);
            this.Controls.SetChildIndex(this.rdoTheoAdmin, 0);
            this.Controls.SetChildIndex(this.rdoTheoHang, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoPhieu;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaMua;
        private DevExpress.XtraGrid.Columns.GridColumn colLoai;
        public DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBan;
        private DevExpress.XtraGrid.Columns.GridColumn colDoiTuongNghiepVuID;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colNhomNguoiDung;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        protected DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSTT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTieuChi;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colThanhLy;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaoGia1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDangThucHien1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTamDung1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaoGia2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDangThucHien2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTamDung2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoanThanh2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNguoiPhuTrachTen;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoanThanh1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDangThucHien3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBaoGia3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTamDung3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLaiXeSDT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoanThanh3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand band1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand band2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand band3;
        public System.Windows.Forms.RadioButton rdoTheoHang;
        public System.Windows.Forms.RadioButton rdoTheoKyThuat;
        public System.Windows.Forms.RadioButton rdoTheoAdmin;
    }
}
