namespace ListForms
{
    partial class FrmEditLichMayBay
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditLichMayBay));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.colDelete = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSTT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHoTenKhach = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHangHangKhong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLoaiVe = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCodeVe = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSoHieu1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSoHieu2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChangBayDi1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChangBayDen1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChangBayDi2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChangBayDen2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayDi1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioDi1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayDen1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioDen1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayDi2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioDi2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayDen2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioDen2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangVe1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangVe2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVisa = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPhong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colKhac = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGhiChu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayXeTien1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colXeTienSanBay1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayXeDon1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colXeDonSanBay1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayXeTien2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colXeTienSanBay2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayXeDon2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colXeDonSanBay2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSoPhieu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnBenefitAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.colGioXeDon2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioXeTien2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioXeDon1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioXeTien1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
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
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(1, 30);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControl.Size = new System.Drawing.Size(1342, 541);
            this.gridControl.TabIndex = 29;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView,
            this.bandedGridView1});
            // 
            // gridView
            // 
            this.gridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand18,
            this.gridBand1,
            this.gridBand11,
            this.gridBand17,
            this.gridBand4});
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDelete,
            this.colSTT,
            this.colHoTenKhach,
            this.colHangHangKhong,
            this.colPhong,
            this.colSB,
            this.colTinhTrangVe2,
            this.colGioDen2,
            this.colGioDi2,
            this.colNgayDi2,
            this.colNgayDen2,
            this.colChangBayDen2,
            this.colChangBayDi2,
            this.colSoHieu2,
            this.colKhac,
            this.colChangBayDi1,
            this.colChangBayDen1,
            this.colNgayDi1,
            this.colNgayDen1,
            this.colGioDi1,
            this.colGioDen1,
            this.colLoaiVe,
            this.colCodeVe,
            this.colSoHieu1,
            this.colTinhTrangVe1,
            this.colVisa,
            this.colGhiChu,
            this.colNgayXeTien1,
            this.colNgayXeDon1,
            this.colNgayXeTien2,
            this.colNgayXeDon2,
            this.colXeTienSanBay1,
            this.colXeDonSanBay1,
            this.colXeDonSanBay2,
            this.colXeTienSanBay2,
            this.colGioXeTien1,
            this.colGioXeDon1,
            this.colGioXeTien2,
            this.colGioXeDon2});
            this.gridView.CustomizationFormBounds = new System.Drawing.Rectangle(1247, 764, 222, 214);
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // colDelete
            // 
            this.colDelete.Name = "colDelete";
            this.colDelete.RowCount = 2;
            this.colDelete.Visible = true;
            this.colDelete.Width = 41;
            // 
            // colSTT
            // 
            this.colSTT.AppearanceCell.Options.UseTextOptions = true;
            this.colSTT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSTT.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colSTT.AppearanceHeader.Options.UseFont = true;
            this.colSTT.AppearanceHeader.Options.UseTextOptions = true;
            this.colSTT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSTT.Caption = "STT";
            this.colSTT.FieldName = "STT";
            this.colSTT.Name = "colSTT";
            this.colSTT.RowCount = 2;
            this.colSTT.Visible = true;
            this.colSTT.Width = 48;
            // 
            // colHoTenKhach
            // 
            this.colHoTenKhach.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colHoTenKhach.AppearanceHeader.Options.UseFont = true;
            this.colHoTenKhach.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoTenKhach.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHoTenKhach.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colHoTenKhach.Caption = "Họ và tên khách";
            this.colHoTenKhach.FieldName = "HoTenKhach";
            this.colHoTenKhach.Name = "colHoTenKhach";
            this.colHoTenKhach.RowCount = 2;
            this.colHoTenKhach.Visible = true;
            this.colHoTenKhach.Width = 151;
            // 
            // colHangHangKhong
            // 
            this.colHangHangKhong.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colHangHangKhong.AppearanceHeader.Options.UseFont = true;
            this.colHangHangKhong.AppearanceHeader.Options.UseTextOptions = true;
            this.colHangHangKhong.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHangHangKhong.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colHangHangKhong.Caption = "Hãng hàng không";
            this.colHangHangKhong.FieldName = "HangHangKhong";
            this.colHangHangKhong.Name = "colHangHangKhong";
            this.colHangHangKhong.RowCount = 2;
            this.colHangHangKhong.Visible = true;
            this.colHangHangKhong.Width = 119;
            // 
            // colLoaiVe
            // 
            this.colLoaiVe.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colLoaiVe.AppearanceHeader.Options.UseFont = true;
            this.colLoaiVe.AppearanceHeader.Options.UseTextOptions = true;
            this.colLoaiVe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLoaiVe.Caption = "Loại vé";
            this.colLoaiVe.FieldName = "LoaiVe";
            this.colLoaiVe.Name = "colLoaiVe";
            this.colLoaiVe.RowCount = 2;
            this.colLoaiVe.Visible = true;
            this.colLoaiVe.Width = 77;
            // 
            // colCodeVe
            // 
            this.colCodeVe.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colCodeVe.AppearanceHeader.Options.UseFont = true;
            this.colCodeVe.AppearanceHeader.Options.UseTextOptions = true;
            this.colCodeVe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCodeVe.Caption = "Code vé";
            this.colCodeVe.FieldName = "CodeVe";
            this.colCodeVe.Name = "colCodeVe";
            this.colCodeVe.RowCount = 2;
            this.colCodeVe.Visible = true;
            this.colCodeVe.Width = 119;
            // 
            // colSoHieu1
            // 
            this.colSoHieu1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colSoHieu1.AppearanceHeader.Options.UseFont = true;
            this.colSoHieu1.AppearanceHeader.Options.UseTextOptions = true;
            this.colSoHieu1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSoHieu1.Caption = "Số hiệu (chiều đến)";
            this.colSoHieu1.FieldName = "SoHieu1";
            this.colSoHieu1.Name = "colSoHieu1";
            this.colSoHieu1.Visible = true;
            this.colSoHieu1.Width = 129;
            // 
            // colSoHieu2
            // 
            this.colSoHieu2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colSoHieu2.AppearanceHeader.Options.UseFont = true;
            this.colSoHieu2.AppearanceHeader.Options.UseTextOptions = true;
            this.colSoHieu2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSoHieu2.Caption = "(chiều về)";
            this.colSoHieu2.FieldName = "SoHieu2";
            this.colSoHieu2.Name = "colSoHieu2";
            this.colSoHieu2.RowIndex = 1;
            this.colSoHieu2.Visible = true;
            this.colSoHieu2.Width = 129;
            // 
            // colChangBayDi1
            // 
            this.colChangBayDi1.AppearanceHeader.Options.UseTextOptions = true;
            this.colChangBayDi1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChangBayDi1.Caption = " ";
            this.colChangBayDi1.FieldName = "ChangBayDi1";
            this.colChangBayDi1.Name = "colChangBayDi1";
            this.colChangBayDi1.Visible = true;
            // 
            // colChangBayDen1
            // 
            this.colChangBayDen1.AppearanceHeader.Options.UseTextOptions = true;
            this.colChangBayDen1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChangBayDen1.Caption = " ";
            this.colChangBayDen1.FieldName = "ChangBayDen1";
            this.colChangBayDen1.Name = "colChangBayDen1";
            this.colChangBayDen1.Visible = true;
            this.colChangBayDen1.Width = 83;
            // 
            // colChangBayDi2
            // 
            this.colChangBayDi2.AppearanceHeader.Options.UseTextOptions = true;
            this.colChangBayDi2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChangBayDi2.Caption = "Đi";
            this.colChangBayDi2.FieldName = "ChangBayDi2";
            this.colChangBayDi2.Name = "colChangBayDi2";
            this.colChangBayDi2.RowIndex = 1;
            this.colChangBayDi2.Visible = true;
            // 
            // colChangBayDen2
            // 
            this.colChangBayDen2.AppearanceHeader.Options.UseTextOptions = true;
            this.colChangBayDen2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChangBayDen2.Caption = "Đến";
            this.colChangBayDen2.FieldName = "ChangBayDen2";
            this.colChangBayDen2.Name = "colChangBayDen2";
            this.colChangBayDen2.RowIndex = 1;
            this.colChangBayDen2.Visible = true;
            this.colChangBayDen2.Width = 83;
            // 
            // colNgayDi1
            // 
            this.colNgayDi1.AppearanceHeader.Options.UseTextOptions = true;
            this.colNgayDi1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNgayDi1.Caption = " ";
            this.colNgayDi1.FieldName = "NgayDi1";
            this.colNgayDi1.Name = "colNgayDi1";
            this.colNgayDi1.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayDi1.Visible = true;
            this.colNgayDi1.Width = 109;
            // 
            // colGioDi1
            // 
            this.colGioDi1.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioDi1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioDi1.Caption = " ";
            this.colGioDi1.FieldName = "GioDi1";
            this.colGioDi1.Name = "colGioDi1";
            this.colGioDi1.Visible = true;
            this.colGioDi1.Width = 58;
            // 
            // colNgayDen1
            // 
            this.colNgayDen1.Caption = " ";
            this.colNgayDen1.FieldName = "NgayDen1";
            this.colNgayDen1.Name = "colNgayDen1";
            this.colNgayDen1.Visible = true;
            this.colNgayDen1.Width = 100;
            // 
            // colGioDen1
            // 
            this.colGioDen1.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioDen1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioDen1.Caption = " ";
            this.colGioDen1.FieldName = "GioDen1";
            this.colGioDen1.Name = "colGioDen1";
            this.colGioDen1.Visible = true;
            this.colGioDen1.Width = 64;
            // 
            // colNgayDi2
            // 
            this.colNgayDi2.AppearanceHeader.Options.UseTextOptions = true;
            this.colNgayDi2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNgayDi2.Caption = "Ngày đi";
            this.colNgayDi2.FieldName = "NgayDi2";
            this.colNgayDi2.Name = "colNgayDi2";
            this.colNgayDi2.RowIndex = 1;
            this.colNgayDi2.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayDi2.Visible = true;
            this.colNgayDi2.Width = 109;
            // 
            // colGioDi2
            // 
            this.colGioDi2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioDi2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioDi2.Caption = "Giờ đi";
            this.colGioDi2.FieldName = "GioDi2";
            this.colGioDi2.Name = "colGioDi2";
            this.colGioDi2.RowIndex = 1;
            this.colGioDi2.Visible = true;
            this.colGioDi2.Width = 58;
            // 
            // colNgayDen2
            // 
            this.colNgayDen2.Caption = "Ngày đến";
            this.colNgayDen2.FieldName = "NgayDen2";
            this.colNgayDen2.Name = "colNgayDen2";
            this.colNgayDen2.RowIndex = 1;
            this.colNgayDen2.Visible = true;
            this.colNgayDen2.Width = 100;
            // 
            // colGioDen2
            // 
            this.colGioDen2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioDen2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioDen2.Caption = "Giờ đến";
            this.colGioDen2.FieldName = "GioDen2";
            this.colGioDen2.Name = "colGioDen2";
            this.colGioDen2.RowIndex = 1;
            this.colGioDen2.Visible = true;
            this.colGioDen2.Width = 64;
            // 
            // colTinhTrangVe1
            // 
            this.colTinhTrangVe1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colTinhTrangVe1.AppearanceHeader.Options.UseFont = true;
            this.colTinhTrangVe1.AppearanceHeader.Options.UseTextOptions = true;
            this.colTinhTrangVe1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTinhTrangVe1.Caption = " ";
            this.colTinhTrangVe1.FieldName = "TinhTrangVe1";
            this.colTinhTrangVe1.Name = "colTinhTrangVe1";
            this.colTinhTrangVe1.Visible = true;
            this.colTinhTrangVe1.Width = 101;
            // 
            // colTinhTrangVe2
            // 
            this.colTinhTrangVe2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colTinhTrangVe2.AppearanceHeader.Options.UseFont = true;
            this.colTinhTrangVe2.AppearanceHeader.Options.UseTextOptions = true;
            this.colTinhTrangVe2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTinhTrangVe2.Caption = "Tình trạng";
            this.colTinhTrangVe2.FieldName = "TinhTrangVe2";
            this.colTinhTrangVe2.Name = "colTinhTrangVe2";
            this.colTinhTrangVe2.RowIndex = 1;
            this.colTinhTrangVe2.Visible = true;
            this.colTinhTrangVe2.Width = 101;
            // 
            // colVisa
            // 
            this.colVisa.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colVisa.AppearanceHeader.Options.UseFont = true;
            this.colVisa.AppearanceHeader.Options.UseTextOptions = true;
            this.colVisa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVisa.Caption = "Visa";
            this.colVisa.FieldName = "Visa";
            this.colVisa.Name = "colVisa";
            this.colVisa.RowCount = 2;
            this.colVisa.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colVisa.Visible = true;
            this.colVisa.Width = 49;
            // 
            // colSB
            // 
            this.colSB.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colSB.AppearanceHeader.Options.UseFont = true;
            this.colSB.AppearanceHeader.Options.UseTextOptions = true;
            this.colSB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSB.Caption = "SB";
            this.colSB.FieldName = "SB";
            this.colSB.Name = "colSB";
            this.colSB.RowCount = 2;
            this.colSB.Visible = true;
            this.colSB.Width = 46;
            // 
            // colPhong
            // 
            this.colPhong.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colPhong.AppearanceHeader.Options.UseFont = true;
            this.colPhong.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhong.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhong.Caption = "Phòng";
            this.colPhong.FieldName = "Phong";
            this.colPhong.Name = "colPhong";
            this.colPhong.RowCount = 2;
            this.colPhong.Visible = true;
            this.colPhong.Width = 50;
            // 
            // colKhac
            // 
            this.colKhac.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colKhac.AppearanceHeader.Options.UseFont = true;
            this.colKhac.AppearanceHeader.Options.UseTextOptions = true;
            this.colKhac.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colKhac.Caption = "Khác";
            this.colKhac.FieldName = "Khac";
            this.colKhac.Name = "colKhac";
            this.colKhac.RowCount = 2;
            this.colKhac.Visible = true;
            this.colKhac.Width = 77;
            // 
            // colGhiChu
            // 
            this.colGhiChu.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colGhiChu.AppearanceHeader.Options.UseFont = true;
            this.colGhiChu.AppearanceHeader.Options.UseTextOptions = true;
            this.colGhiChu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGhiChu.Caption = "Ghi chú";
            this.colGhiChu.FieldName = "GhiChu";
            this.colGhiChu.Name = "colGhiChu";
            this.colGhiChu.RowCount = 2;
            this.colGhiChu.Visible = true;
            this.colGhiChu.Width = 209;
            // 
            // colNgayXeTien1
            // 
            this.colNgayXeTien1.Caption = " ";
            this.colNgayXeTien1.FieldName = "NgayXeTien1";
            this.colNgayXeTien1.Name = "colNgayXeTien1";
            this.colNgayXeTien1.Visible = true;
            this.colNgayXeTien1.Width = 101;
            // 
            // colXeTienSanBay1
            // 
            this.colXeTienSanBay1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colXeTienSanBay1.AppearanceHeader.Options.UseFont = true;
            this.colXeTienSanBay1.AppearanceHeader.Options.UseTextOptions = true;
            this.colXeTienSanBay1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXeTienSanBay1.Caption = " ";
            this.colXeTienSanBay1.FieldName = "XeTienSanBay1";
            this.colXeTienSanBay1.Name = "colXeTienSanBay1";
            this.colXeTienSanBay1.Visible = true;
            this.colXeTienSanBay1.Width = 131;
            // 
            // colNgayXeDon1
            // 
            this.colNgayXeDon1.Caption = " ";
            this.colNgayXeDon1.FieldName = "NgayXeDon1";
            this.colNgayXeDon1.Name = "colNgayXeDon1";
            this.colNgayXeDon1.Visible = true;
            this.colNgayXeDon1.Width = 101;
            // 
            // colXeDonSanBay1
            // 
            this.colXeDonSanBay1.Caption = " ";
            this.colXeDonSanBay1.FieldName = "XeDonSanBay1";
            this.colXeDonSanBay1.Name = "colXeDonSanBay1";
            this.colXeDonSanBay1.Visible = true;
            this.colXeDonSanBay1.Width = 104;
            // 
            // colNgayXeTien2
            // 
            this.colNgayXeTien2.AppearanceHeader.Options.UseTextOptions = true;
            this.colNgayXeTien2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNgayXeTien2.Caption = "Ngày tiễn";
            this.colNgayXeTien2.FieldName = "NgayXeTien2";
            this.colNgayXeTien2.Name = "colNgayXeTien2";
            this.colNgayXeTien2.RowIndex = 1;
            this.colNgayXeTien2.Visible = true;
            this.colNgayXeTien2.Width = 101;
            // 
            // colXeTienSanBay2
            // 
            this.colXeTienSanBay2.AppearanceHeader.Options.UseTextOptions = true;
            this.colXeTienSanBay2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXeTienSanBay2.Caption = "Xe tiễn sân bay";
            this.colXeTienSanBay2.FieldName = "XeTienSanBay2";
            this.colXeTienSanBay2.Name = "colXeTienSanBay2";
            this.colXeTienSanBay2.RowIndex = 1;
            this.colXeTienSanBay2.Visible = true;
            this.colXeTienSanBay2.Width = 131;
            // 
            // colNgayXeDon2
            // 
            this.colNgayXeDon2.AppearanceHeader.Options.UseTextOptions = true;
            this.colNgayXeDon2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNgayXeDon2.Caption = "Ngày đón";
            this.colNgayXeDon2.FieldName = "NgayXeDon2";
            this.colNgayXeDon2.Name = "colNgayXeDon2";
            this.colNgayXeDon2.RowIndex = 1;
            this.colNgayXeDon2.Visible = true;
            this.colNgayXeDon2.Width = 101;
            // 
            // colXeDonSanBay2
            // 
            this.colXeDonSanBay2.AppearanceHeader.Options.UseTextOptions = true;
            this.colXeDonSanBay2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXeDonSanBay2.Caption = "Xe đón sân bay";
            this.colXeDonSanBay2.FieldName = "XeDonSanBay2";
            this.colXeDonSanBay2.Name = "colXeDonSanBay2";
            this.colXeDonSanBay2.RowIndex = 1;
            this.colXeDonSanBay2.Visible = true;
            this.colXeDonSanBay2.Width = 104;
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
            // bandedGridView1
            // 
            this.bandedGridView1.GridControl = this.gridControl;
            this.bandedGridView1.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView1.OptionsView.AllowCellMerge = true;
            this.bandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridView1.OptionsView.ShowAutoFilterRow = true;
            this.bandedGridView1.OptionsView.ShowFooter = true;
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
            // col
            // 
            this.col.Caption = "Ngày";
            this.col.FieldName = "Ngay";
            this.col.Name = "col";
            this.col.Width = 71;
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
            this.lblTitle.Text = "THEO DÕI VÉ MÁY BAY";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1050, 577);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 2031;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnBenefitAll
            // 
            this.btnBenefitAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBenefitAll.Image = ((System.Drawing.Image)(resources.GetObject("btnBenefitAll.Image")));
            this.btnBenefitAll.Location = new System.Drawing.Point(1119, 577);
            this.btnBenefitAll.Name = "btnBenefitAll";
            this.btnBenefitAll.Size = new System.Drawing.Size(132, 23);
            this.btnBenefitAll.TabIndex = 2030;
            this.btnBenefitAll.Text = "Tự động dãn dòng";
            this.btnBenefitAll.Click += new System.EventHandler(this.btnBenefitAll_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1257, 577);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2032;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // colGioXeDon2
            // 
            this.colGioXeDon2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioXeDon2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioXeDon2.Caption = "Giờ đón";
            this.colGioXeDon2.FieldName = "GioXeDon2";
            this.colGioXeDon2.Name = "colGioXeDon2";
            this.colGioXeDon2.RowIndex = 1;
            this.colGioXeDon2.Visible = true;
            this.colGioXeDon2.Width = 84;
            // 
            // colGioXeTien2
            // 
            this.colGioXeTien2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioXeTien2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioXeTien2.Caption = "Giờ tiễn";
            this.colGioXeTien2.FieldName = "GioXeTien2";
            this.colGioXeTien2.Name = "colGioXeTien2";
            this.colGioXeTien2.RowIndex = 1;
            this.colGioXeTien2.Visible = true;
            this.colGioXeTien2.Width = 84;
            // 
            // colGioXeDon1
            // 
            this.colGioXeDon1.Caption = " ";
            this.colGioXeDon1.FieldName = "GioXeDon1";
            this.colGioXeDon1.Name = "colGioXeDon1";
            this.colGioXeDon1.Visible = true;
            this.colGioXeDon1.Width = 84;
            // 
            // colGioXeTien1
            // 
            this.colGioXeTien1.Caption = " ";
            this.colGioXeTien1.FieldName = "GioXeTien1";
            this.colGioXeTien1.Name = "colGioXeTien1";
            this.colGioXeTien1.Visible = true;
            this.colGioXeTien1.Width = 84;
            // 
            // gridBand18
            // 
            this.gridBand18.Columns.Add(this.colDelete);
            this.gridBand18.Columns.Add(this.colSTT);
            this.gridBand18.Columns.Add(this.colHoTenKhach);
            this.gridBand18.Columns.Add(this.colHangHangKhong);
            this.gridBand18.Columns.Add(this.colLoaiVe);
            this.gridBand18.Columns.Add(this.colCodeVe);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Width = 555;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand1.AppearanceHeader.Options.UseFont = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridBand1.Caption = "Thông tin vé";
            this.gridBand1.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand8,
            this.gridBand3,
            this.gridBand9,
            this.gridBand10});
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 719;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Columns.Add(this.colSoHieu1);
            this.gridBand8.Columns.Add(this.colSoHieu2);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 129;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand3.AppearanceHeader.Options.UseFont = true;
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "Chặng bay";
            this.gridBand3.Columns.Add(this.colChangBayDi1);
            this.gridBand3.Columns.Add(this.colChangBayDen1);
            this.gridBand3.Columns.Add(this.colChangBayDi2);
            this.gridBand3.Columns.Add(this.colChangBayDen2);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 158;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand9.AppearanceHeader.Options.UseFont = true;
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand9.Caption = "Thời gian";
            this.gridBand9.Columns.Add(this.colNgayDi1);
            this.gridBand9.Columns.Add(this.colGioDi1);
            this.gridBand9.Columns.Add(this.colNgayDen1);
            this.gridBand9.Columns.Add(this.colGioDen1);
            this.gridBand9.Columns.Add(this.colNgayDi2);
            this.gridBand9.Columns.Add(this.colGioDi2);
            this.gridBand9.Columns.Add(this.colNgayDen2);
            this.gridBand9.Columns.Add(this.colGioDen2);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 331;
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand10.Columns.Add(this.colTinhTrangVe1);
            this.gridBand10.Columns.Add(this.colTinhTrangVe2);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 101;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand11.AppearanceHeader.Options.UseFont = true;
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand11.Caption = "Dịch vụ phụ trợ";
            this.gridBand11.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand16});
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Width = 222;
            // 
            // gridBand16
            // 
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand16.Columns.Add(this.colVisa);
            this.gridBand16.Columns.Add(this.colSB);
            this.gridBand16.Columns.Add(this.colPhong);
            this.gridBand16.Columns.Add(this.colKhac);
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Width = 222;
            // 
            // gridBand17
            // 
            this.gridBand17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand17.Columns.Add(this.colGhiChu);
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.Width = 209;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand4.AppearanceHeader.Options.UseFont = true;
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "Thông tin xe đưa đón";
            this.gridBand4.Columns.Add(this.colNgayXeTien1);
            this.gridBand4.Columns.Add(this.colGioXeTien1);
            this.gridBand4.Columns.Add(this.colXeTienSanBay1);
            this.gridBand4.Columns.Add(this.colNgayXeDon1);
            this.gridBand4.Columns.Add(this.colGioXeDon1);
            this.gridBand4.Columns.Add(this.colXeDonSanBay1);
            this.gridBand4.Columns.Add(this.colNgayXeTien2);
            this.gridBand4.Columns.Add(this.colGioXeTien2);
            this.gridBand4.Columns.Add(this.colXeTienSanBay2);
            this.gridBand4.Columns.Add(this.colNgayXeDon2);
            this.gridBand4.Columns.Add(this.colGioXeDon2);
            this.gridBand4.Columns.Add(this.colXeDonSanBay2);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 605;
            // 
            // FrmEditLichMayBay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 612);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnBenefitAll);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.gridControl);
            this.Name = "FrmEditLichMayBay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lịch bay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditLichMayBay_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditLichMayBay_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnBenefitAll, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoTenKhach;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHangHangKhong;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChangBayDi1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChangBayDen1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayDi1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioDi1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioDen1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colKhac;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPhong;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLoaiVe;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoHieu1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangVe1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVisa;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoPhieu;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGhiChu;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSTT;
        public DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnBenefitAll;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoHieu2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChangBayDi2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChangBayDen2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayDi2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioDi2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioDen2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangVe2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDelete;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colXeTienSanBay1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCodeVe;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colXeDonSanBay1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colXeDonSanBay2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colXeTienSanBay2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayDen1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayDen2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayXeTien1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayXeDon1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayXeTien2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayXeDon2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioXeTien1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioXeDon1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioXeTien2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioXeDon2;
    }
}
