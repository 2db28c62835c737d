namespace ListForms
{
    partial class FrmEditLichXe
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditLichXe));
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSoPhieu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDelete = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSTT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colThoiGianNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colThoiGianGio = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSoHieu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioBay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioHaCanh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand32 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTinhThanh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDiemDon = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDiemTra = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colThongTinKhach = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNguoiPhuTrachTen = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNguoiPhuTrachSDT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNguonLuc = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colQuaDem = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHaiChieu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLoaiXeSoCho = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLaiXeTen = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLaiXeSDT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colGhiChu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLinkedLichMayBay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGiaMua = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGiaBan = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.lblThongBao = new System.Windows.Forms.Label();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnBenefitAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1247, 580);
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
            this.lblTitle.Size = new System.Drawing.Size(1334, 24);
            this.lblTitle.TabIndex = 2003;
            this.lblTitle.Text = "BẢNG THEO DÕI XE";
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(0, 30);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(1334, 541);
            this.gridControl.TabIndex = 2004;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView,
            this.bandedGridView2});
            // 
            // gridView
            // 
            this.gridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand18,
            this.gridBand19,
            this.gridBand20,
            this.gridBand32,
            this.gridBand1,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5});
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colDelete,
            this.colThoiGianGio,
            this.colSTT,
            this.colDiemTra,
            this.colNguoiPhuTrachSDT,
            this.colLaiXeTen,
            this.colGhiChu,
            this.colTinhThanh,
            this.colDiemDon,
            this.colQuaDem,
            this.colHaiChieu,
            this.colNguoiPhuTrachTen,
            this.colThoiGianNgay,
            this.colGioBay,
            this.colGioHaCanh,
            this.colLoaiXeSoCho,
            this.colSoHieu,
            this.colLaiXeSDT,
            this.colThongTinKhach,
            this.colGiaMua,
            this.colGiaBan,
            this.colNguonLuc,
            this.colLinkedLichMayBay});
            this.gridView.CustomizationFormBounds = new System.Drawing.Rectangle(1247, 764, 222, 214);
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand18
            // 
            this.gridBand18.Columns.Add(this.colDelete);
            this.gridBand18.Columns.Add(this.colSTT);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Width = 77;
            // 
            // colDelete
            // 
            this.colDelete.Name = "colDelete";
            this.colDelete.Visible = true;
            this.colDelete.Width = 40;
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
            this.colSTT.Visible = true;
            this.colSTT.Width = 37;
            // 
            // gridBand19
            // 
            this.gridBand19.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand19.AppearanceHeader.Options.UseFont = true;
            this.gridBand19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand19.Caption = "Thời gian";
            this.gridBand19.Columns.Add(this.colThoiGianNgay);
            this.gridBand19.Columns.Add(this.colThoiGianGio);
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.Width = 142;
            // 
            // colThoiGianNgay
            // 
            this.colThoiGianNgay.AppearanceCell.Options.UseTextOptions = true;
            this.colThoiGianNgay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colThoiGianNgay.AppearanceHeader.Options.UseTextOptions = true;
            this.colThoiGianNgay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colThoiGianNgay.Caption = "Ngày";
            this.colThoiGianNgay.FieldName = "ThoiGianNgay";
            this.colThoiGianNgay.Name = "colThoiGianNgay";
            this.colThoiGianNgay.Visible = true;
            this.colThoiGianNgay.Width = 87;
            // 
            // colThoiGianGio
            // 
            this.colThoiGianGio.AppearanceHeader.Options.UseTextOptions = true;
            this.colThoiGianGio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colThoiGianGio.Caption = "Giờ";
            this.colThoiGianGio.FieldName = "ThoiGianGio";
            this.colThoiGianGio.Name = "colThoiGianGio";
            this.colThoiGianGio.Visible = true;
            this.colThoiGianGio.Width = 55;
            // 
            // gridBand20
            // 
            this.gridBand20.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand20.AppearanceHeader.Options.UseFont = true;
            this.gridBand20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand20.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridBand20.Caption = "Thông tin chuyến bay";
            this.gridBand20.Columns.Add(this.colSoHieu);
            this.gridBand20.Columns.Add(this.colGioBay);
            this.gridBand20.Columns.Add(this.colGioHaCanh);
            this.gridBand20.Name = "gridBand20";
            this.gridBand20.Width = 201;
            // 
            // colSoHieu
            // 
            this.colSoHieu.AppearanceCell.Options.UseTextOptions = true;
            this.colSoHieu.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSoHieu.AppearanceHeader.Options.UseTextOptions = true;
            this.colSoHieu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSoHieu.Caption = "Số hiệu";
            this.colSoHieu.FieldName = "ChuyenBaySoHieu";
            this.colSoHieu.Name = "colSoHieu";
            this.colSoHieu.Visible = true;
            this.colSoHieu.Width = 61;
            // 
            // colGioBay
            // 
            this.colGioBay.AppearanceCell.Options.UseTextOptions = true;
            this.colGioBay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioBay.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioBay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioBay.Caption = "Giờ bay";
            this.colGioBay.FieldName = "ChuyenBayGioBay";
            this.colGioBay.Name = "colGioBay";
            this.colGioBay.Visible = true;
            this.colGioBay.Width = 65;
            // 
            // colGioHaCanh
            // 
            this.colGioHaCanh.AppearanceCell.Options.UseTextOptions = true;
            this.colGioHaCanh.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioHaCanh.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioHaCanh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioHaCanh.Caption = "Giờ hạ cánh";
            this.colGioHaCanh.FieldName = "ChuyenBayGioHaCanh";
            this.colGioHaCanh.Name = "colGioHaCanh";
            this.colGioHaCanh.Visible = true;
            // 
            // gridBand32
            // 
            this.gridBand32.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand32.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand32.Columns.Add(this.colTinhThanh);
            this.gridBand32.Columns.Add(this.colDiemDon);
            this.gridBand32.Columns.Add(this.colDiemTra);
            this.gridBand32.Columns.Add(this.colThongTinKhach);
            this.gridBand32.Name = "gridBand32";
            this.gridBand32.Width = 363;
            // 
            // colTinhThanh
            // 
            this.colTinhThanh.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colTinhThanh.AppearanceHeader.Options.UseFont = true;
            this.colTinhThanh.AppearanceHeader.Options.UseTextOptions = true;
            this.colTinhThanh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTinhThanh.Caption = "Tỉnh";
            this.colTinhThanh.FieldName = "TinhThanh";
            this.colTinhThanh.Name = "colTinhThanh";
            this.colTinhThanh.Visible = true;
            this.colTinhThanh.Width = 103;
            // 
            // colDiemDon
            // 
            this.colDiemDon.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colDiemDon.AppearanceHeader.Options.UseFont = true;
            this.colDiemDon.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiemDon.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiemDon.Caption = "Điểm đón";
            this.colDiemDon.FieldName = "DiemDon";
            this.colDiemDon.Name = "colDiemDon";
            this.colDiemDon.Visible = true;
            this.colDiemDon.Width = 69;
            // 
            // colDiemTra
            // 
            this.colDiemTra.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colDiemTra.AppearanceHeader.Options.UseFont = true;
            this.colDiemTra.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiemTra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiemTra.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDiemTra.Caption = "Điểm trả";
            this.colDiemTra.FieldName = "DiemTra";
            this.colDiemTra.Name = "colDiemTra";
            this.colDiemTra.Visible = true;
            this.colDiemTra.Width = 71;
            // 
            // colThongTinKhach
            // 
            this.colThongTinKhach.AppearanceCell.Options.UseTextOptions = true;
            this.colThongTinKhach.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colThongTinKhach.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colThongTinKhach.AppearanceHeader.Options.UseFont = true;
            this.colThongTinKhach.AppearanceHeader.Options.UseTextOptions = true;
            this.colThongTinKhach.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colThongTinKhach.Caption = "Thông tin khách";
            this.colThongTinKhach.FieldName = "ThongTinKhach";
            this.colThongTinKhach.Name = "colThongTinKhach";
            this.colThongTinKhach.Visible = true;
            this.colThongTinKhach.Width = 120;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand1.AppearanceHeader.Options.UseFont = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "Người phụ trách";
            this.gridBand1.Columns.Add(this.colNguoiPhuTrachTen);
            this.gridBand1.Columns.Add(this.colNguoiPhuTrachSDT);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 202;
            // 
            // colNguoiPhuTrachTen
            // 
            this.colNguoiPhuTrachTen.AppearanceHeader.Options.UseTextOptions = true;
            this.colNguoiPhuTrachTen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNguoiPhuTrachTen.Caption = "Tên";
            this.colNguoiPhuTrachTen.FieldName = "NguoiPhuTrachTen";
            this.colNguoiPhuTrachTen.Name = "colNguoiPhuTrachTen";
            this.colNguoiPhuTrachTen.Visible = true;
            this.colNguoiPhuTrachTen.Width = 113;
            // 
            // colNguoiPhuTrachSDT
            // 
            this.colNguoiPhuTrachSDT.AppearanceHeader.Options.UseTextOptions = true;
            this.colNguoiPhuTrachSDT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNguoiPhuTrachSDT.Caption = "Điện thoại";
            this.colNguoiPhuTrachSDT.FieldName = "NguoiPhuTrachSDT";
            this.colNguoiPhuTrachSDT.Name = "colNguoiPhuTrachSDT";
            this.colNguoiPhuTrachSDT.Visible = true;
            this.colNguoiPhuTrachSDT.Width = 89;
            // 
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.colNguonLuc);
            this.gridBand3.Columns.Add(this.colQuaDem);
            this.gridBand3.Columns.Add(this.colHaiChieu);
            this.gridBand3.Columns.Add(this.colLoaiXeSoCho);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 241;
            // 
            // colNguonLuc
            // 
            this.colNguonLuc.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colNguonLuc.AppearanceHeader.Options.UseFont = true;
            this.colNguonLuc.AppearanceHeader.Options.UseTextOptions = true;
            this.colNguonLuc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNguonLuc.Caption = "Loại xe";
            this.colNguonLuc.FieldName = "NguonLuc";
            this.colNguonLuc.Name = "colNguonLuc";
            this.colNguonLuc.Visible = true;
            this.colNguonLuc.Width = 125;
            // 
            // colQuaDem
            // 
            this.colQuaDem.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colQuaDem.AppearanceHeader.Options.UseFont = true;
            this.colQuaDem.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuaDem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuaDem.Caption = "Qua đêm";
            this.colQuaDem.FieldName = "QuaDem";
            this.colQuaDem.Name = "colQuaDem";
            this.colQuaDem.Visible = true;
            this.colQuaDem.Width = 63;
            // 
            // colHaiChieu
            // 
            this.colHaiChieu.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colHaiChieu.AppearanceHeader.Options.UseFont = true;
            this.colHaiChieu.AppearanceHeader.Options.UseTextOptions = true;
            this.colHaiChieu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHaiChieu.Caption = "2 chiều";
            this.colHaiChieu.FieldName = "HaiChieu";
            this.colHaiChieu.Name = "colHaiChieu";
            this.colHaiChieu.Visible = true;
            this.colHaiChieu.Width = 53;
            // 
            // colLoaiXeSoCho
            // 
            this.colLoaiXeSoCho.AppearanceCell.Options.UseTextOptions = true;
            this.colLoaiXeSoCho.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLoaiXeSoCho.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colLoaiXeSoCho.AppearanceHeader.Options.UseFont = true;
            this.colLoaiXeSoCho.AppearanceHeader.Options.UseTextOptions = true;
            this.colLoaiXeSoCho.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLoaiXeSoCho.Caption = "Loại xe";
            this.colLoaiXeSoCho.FieldName = "LoaiXeSoCho";
            this.colLoaiXeSoCho.Name = "colLoaiXeSoCho";
            this.colLoaiXeSoCho.Width = 56;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand4.AppearanceHeader.Options.UseFont = true;
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "Thông tin lái xe\t";
            this.gridBand4.Columns.Add(this.colLaiXeTen);
            this.gridBand4.Columns.Add(this.colLaiXeSDT);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 203;
            // 
            // colLaiXeTen
            // 
            this.colLaiXeTen.AppearanceHeader.Options.UseTextOptions = true;
            this.colLaiXeTen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLaiXeTen.Caption = "Tên";
            this.colLaiXeTen.FieldName = "LaiXeTen";
            this.colLaiXeTen.Name = "colLaiXeTen";
            this.colLaiXeTen.Visible = true;
            this.colLaiXeTen.Width = 111;
            // 
            // colLaiXeSDT
            // 
            this.colLaiXeSDT.AppearanceHeader.Options.UseTextOptions = true;
            this.colLaiXeSDT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLaiXeSDT.Caption = "Điện thoại";
            this.colLaiXeSDT.FieldName = "LaiXeSDT";
            this.colLaiXeSDT.Name = "colLaiXeSDT";
            this.colLaiXeSDT.Visible = true;
            this.colLaiXeSDT.Width = 92;
            // 
            // gridBand5
            // 
            this.gridBand5.Columns.Add(this.colGhiChu);
            this.gridBand5.Columns.Add(this.colLinkedLichMayBay);
            this.gridBand5.Columns.Add(this.colGiaMua);
            this.gridBand5.Columns.Add(this.colGiaBan);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 296;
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
            this.colGhiChu.Visible = true;
            this.colGhiChu.Width = 207;
            // 
            // colLinkedLichMayBay
            // 
            this.colLinkedLichMayBay.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colLinkedLichMayBay.AppearanceHeader.Options.UseFont = true;
            this.colLinkedLichMayBay.AppearanceHeader.Options.UseTextOptions = true;
            this.colLinkedLichMayBay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLinkedLichMayBay.Caption = "Liên kết vé máy bay";
            this.colLinkedLichMayBay.FieldName = "LinkedLichMayBay";
            this.colLinkedLichMayBay.Name = "colLinkedLichMayBay";
            this.colLinkedLichMayBay.OptionsColumn.AllowEdit = false;
            this.colLinkedLichMayBay.Visible = true;
            this.colLinkedLichMayBay.Width = 89;
            // 
            // colGiaMua
            // 
            this.colGiaMua.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colGiaMua.AppearanceHeader.Options.UseFont = true;
            this.colGiaMua.AppearanceHeader.Options.UseTextOptions = true;
            this.colGiaMua.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGiaMua.Caption = "Giá mua";
            this.colGiaMua.FieldName = "GiaMua";
            this.colGiaMua.Name = "colGiaMua";
            this.colGiaMua.Width = 66;
            // 
            // colGiaBan
            // 
            this.colGiaBan.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colGiaBan.AppearanceHeader.Options.UseFont = true;
            this.colGiaBan.AppearanceHeader.Options.UseTextOptions = true;
            this.colGiaBan.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGiaBan.Caption = "Giá bán";
            this.colGiaBan.FieldName = "GiaBan";
            this.colGiaBan.Name = "colGiaBan";
            this.colGiaBan.Width = 66;
            // 
            // bandedGridView2
            // 
            this.bandedGridView2.GridControl = this.gridControl;
            this.bandedGridView2.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.bandedGridView2.Name = "bandedGridView2";
            this.bandedGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView2.OptionsView.AllowCellMerge = true;
            this.bandedGridView2.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridView2.OptionsView.ShowAutoFilterRow = true;
            this.bandedGridView2.OptionsView.ShowFooter = true;
            // 
            // lblThongBao
            // 
            this.lblThongBao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblThongBao.AutoSize = true;
            this.lblThongBao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblThongBao.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblThongBao.ForeColor = System.Drawing.Color.Red;
            this.lblThongBao.Location = new System.Drawing.Point(12, 589);
            this.lblThongBao.Name = "lblThongBao";
            this.lblThongBao.Size = new System.Drawing.Size(514, 14);
            this.lblThongBao.TabIndex = 2005;
            this.lblThongBao.Text = "Thông báo: đã có thay đổi trong lịch vé máy bay, Admin hãy kiểm tra thông tin Xe";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1247, 580);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2028;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBenefitAll
            // 
            this.btnBenefitAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBenefitAll.Image = ((System.Drawing.Image)(resources.GetObject("btnBenefitAll.Image")));
            this.btnBenefitAll.Location = new System.Drawing.Point(1109, 580);
            this.btnBenefitAll.Name = "btnBenefitAll";
            this.btnBenefitAll.Size = new System.Drawing.Size(132, 23);
            this.btnBenefitAll.TabIndex = 2028;
            this.btnBenefitAll.Text = "Tự động dãn dòng";
            this.btnBenefitAll.Click += new System.EventHandler(this.btnBenefitAll_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1040, 580);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 2029;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmEditLichXe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1334, 612);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnBenefitAll);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblThongBao);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmEditLichXe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lịch xe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditLichXe_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditLichXe_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.lblThongBao, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnBenefitAll, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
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
        protected DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSTT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colThoiGianNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colThoiGianGio;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoHieu;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioBay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioHaCanh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiemDon;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiemTra;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colThongTinKhach;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNguoiPhuTrachTen;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNguoiPhuTrachSDT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLoaiXeSoCho;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLaiXeTen;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLaiXeSDT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGhiChu;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGiaMua;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGiaBan;
        private System.Windows.Forms.Label lblThongBao;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnBenefitAll;
        public DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDelete;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNguonLuc;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLinkedLichMayBay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuaDem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHaiChieu;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand32;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhThanh;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;

    }
}
