namespace SOP
{
    partial class FrmSOPSoTheoDoiADR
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
            this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDateGeneral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHoTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLThuocNghiADR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanSuDung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSLBan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXuLy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanHienTuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHienTuongADR = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 538);
            this.divBottom.Size = new System.Drawing.Size(1003, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Size = new System.Drawing.Size(1000, 24);
            this.lblTitle.Text = "SỔ THEO DÕI ADR";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 556);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(81, 556);
            this.btnExportToExcel.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(789, 556);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt: F4");
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(856, 556);
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(925, 556);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // gridControlKhoanMucSmall
            // 
            this.gridControlKhoanMucSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhoanMucSmall.Location = new System.Drawing.Point(12, 30);
            this.gridControlKhoanMucSmall.MainView = this.gridViewKhoanMucSmall;
            this.gridControlKhoanMucSmall.Name = "gridControlKhoanMucSmall";
            this.gridControlKhoanMucSmall.Size = new System.Drawing.Size(976, 511);
            this.gridControlKhoanMucSmall.TabIndex = 2097;
            this.gridControlKhoanMucSmall.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMucSmall});
            // 
            // gridViewKhoanMucSmall
            // 
            this.gridViewKhoanMucSmall.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDateGeneral,
            this.colHoTen,
            this.colTenThuoc,
            this.colSLBan,
            this.coLThuocNghiADR,
            this.colLanSuDung,
            this.colHienTuongADR,
            this.colLanHienTuong,
            this.colXuLy});
            this.gridViewKhoanMucSmall.GridControl = this.gridControlKhoanMucSmall;
            this.gridViewKhoanMucSmall.Name = "gridViewKhoanMucSmall";
            this.gridViewKhoanMucSmall.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKhoanMucSmall.OptionsView.ShowAutoFilterRow = true;
            this.gridViewKhoanMucSmall.OptionsView.ShowGroupPanel = false;
            this.gridViewKhoanMucSmall.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMucSmall_CustomDrawRowIndicator);
            this.gridViewKhoanMucSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewKhoanMucSmall_KeyUp);
            // 
            // colDateGeneral
            // 
            this.colDateGeneral.Caption = "Ngày tháng năm";
            this.colDateGeneral.FieldName = "DateGeneral";
            this.colDateGeneral.Name = "colDateGeneral";
            this.colDateGeneral.Visible = true;
            this.colDateGeneral.VisibleIndex = 0;
            this.colDateGeneral.Width = 73;
            // 
            // colHoTen
            // 
            this.colHoTen.Caption = "Họ tên bệnh nhân";
            this.colHoTen.FieldName = "HoTen";
            this.colHoTen.Name = "colHoTen";
            this.colHoTen.Visible = true;
            this.colHoTen.VisibleIndex = 1;
            this.colHoTen.Width = 114;
            // 
            // coLThuocNghiADR
            // 
            this.coLThuocNghiADR.Caption = "Thuốc nghi xảy ra ADR";
            this.coLThuocNghiADR.FieldName = "ThuocNghiADR";
            this.coLThuocNghiADR.Name = "coLThuocNghiADR";
            this.coLThuocNghiADR.Visible = true;
            this.coLThuocNghiADR.VisibleIndex = 4;
            this.coLThuocNghiADR.Width = 135;
            // 
            // colLanSuDung
            // 
            this.colLanSuDung.Caption = "S.dụng lần thứ mấy";
            this.colLanSuDung.FieldName = "LanSuDung";
            this.colLanSuDung.Name = "colLanSuDung";
            this.colLanSuDung.Visible = true;
            this.colLanSuDung.VisibleIndex = 5;
            this.colLanSuDung.Width = 77;
            // 
            // colTenThuoc
            // 
            this.colTenThuoc.Caption = "Các thuốc dùng khi xuất hiện phản ứng";
            this.colTenThuoc.FieldName = "TenThuoc";
            this.colTenThuoc.Name = "colTenThuoc";
            this.colTenThuoc.Visible = true;
            this.colTenThuoc.VisibleIndex = 2;
            this.colTenThuoc.Width = 204;
            // 
            // colSLBan
            // 
            this.colSLBan.Caption = "Số lượng";
            this.colSLBan.FieldName = "SLBan";
            this.colSLBan.Name = "colSLBan";
            this.colSLBan.Visible = true;
            this.colSLBan.VisibleIndex = 3;
            this.colSLBan.Width = 54;
            // 
            // colXuLy
            // 
            this.colXuLy.Caption = "Xử trí";
            this.colXuLy.FieldName = "XuLy";
            this.colXuLy.Name = "colXuLy";
            this.colXuLy.Visible = true;
            this.colXuLy.VisibleIndex = 8;
            this.colXuLy.Width = 114;
            // 
            // colLanHienTuong
            // 
            this.colLanHienTuong.Caption = "Số lần xảy ra hiện tượng";
            this.colLanHienTuong.FieldName = "LanHienTuong";
            this.colLanHienTuong.Name = "colLanHienTuong";
            this.colLanHienTuong.Visible = true;
            this.colLanHienTuong.VisibleIndex = 7;
            this.colLanHienTuong.Width = 64;
            // 
            // colHienTuongADR
            // 
            this.colHienTuongADR.Caption = "Hiện tượng xảy ra ADR";
            this.colHienTuongADR.FieldName = "HienTuongADR";
            this.colHienTuongADR.Name = "colHienTuongADR";
            this.colHienTuongADR.Visible = true;
            this.colHienTuongADR.VisibleIndex = 6;
            this.colHienTuongADR.Width = 123;
            // 
            // FrmSOPSoTheoDoiADR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPSoTheoDoiADR";
            this.Load += new System.EventHandler(this.FrmEditPhieuKiemKe_Load);
            this.Controls.SetChildIndex(this.gridControlKhoanMucSmall, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public DevExpress.XtraGrid.GridControl gridControlKhoanMucSmall;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMucSmall;
        private DevExpress.XtraGrid.Columns.GridColumn colHoTen;
        private DevExpress.XtraGrid.Columns.GridColumn coLThuocNghiADR;
        private DevExpress.XtraGrid.Columns.GridColumn colLanSuDung;
        private DevExpress.XtraGrid.Columns.GridColumn colTenThuoc;
        private DevExpress.XtraGrid.Columns.GridColumn colSLBan;
        private DevExpress.XtraGrid.Columns.GridColumn colDateGeneral;
        private DevExpress.XtraGrid.Columns.GridColumn colHienTuongADR;
        private DevExpress.XtraGrid.Columns.GridColumn colLanHienTuong;
        private DevExpress.XtraGrid.Columns.GridColumn colXuLy;
    }
}
