namespace SOP
{
    partial class FrmSOPBangThuocBiThuHoi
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
            this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSLThuHoi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLSoHoaDon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLyDo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNguoiThuHoi_ChuKy = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.lblTitle.Text = "BẢNG THÔNG BÁO THUỐC BỊ THU HỒI";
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
            this.colTenThuoc,
            this.colSLThuHoi,
            this.coLSoHoaDon,
            this.colLyDo,
            this.colNguoiThuHoi_ChuKy});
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
            this.colDateGeneral.Width = 105;
            // 
            // colTenThuoc
            // 
            this.colTenThuoc.Caption = "Tên thuốc";
            this.colTenThuoc.FieldName = "TenThuoc";
            this.colTenThuoc.Name = "colTenThuoc";
            this.colTenThuoc.Visible = true;
            this.colTenThuoc.VisibleIndex = 1;
            this.colTenThuoc.Width = 262;
            // 
            // colSLThuHoi
            // 
            this.colSLThuHoi.Caption = "Số lượng thu hồi";
            this.colSLThuHoi.FieldName = "SLThuHoi";
            this.colSLThuHoi.Name = "colSLThuHoi";
            this.colSLThuHoi.Visible = true;
            this.colSLThuHoi.VisibleIndex = 2;
            this.colSLThuHoi.Width = 94;
            // 
            // coLSoHoaDon
            // 
            this.coLSoHoaDon.Caption = "Số hóa đơn";
            this.coLSoHoaDon.FieldName = "SoHoaDon";
            this.coLSoHoaDon.Name = "coLSoHoaDon";
            this.coLSoHoaDon.Visible = true;
            this.coLSoHoaDon.VisibleIndex = 3;
            this.coLSoHoaDon.Width = 96;
            // 
            // colLyDo
            // 
            this.colLyDo.Caption = "Lý do";
            this.colLyDo.FieldName = "LyDo";
            this.colLyDo.Name = "colLyDo";
            this.colLyDo.Visible = true;
            this.colLyDo.VisibleIndex = 4;
            this.colLyDo.Width = 151;
            // 
            // colNguoiThuHoi_ChuKy
            // 
            this.colNguoiThuHoi_ChuKy.Caption = "Người thu hồi (chữ ký)";
            this.colNguoiThuHoi_ChuKy.FieldName = "NguoiThuHoi_ChuKy";
            this.colNguoiThuHoi_ChuKy.Name = "colNguoiThuHoi_ChuKy";
            this.colNguoiThuHoi_ChuKy.Visible = true;
            this.colNguoiThuHoi_ChuKy.VisibleIndex = 5;
            this.colNguoiThuHoi_ChuKy.Width = 250;
            // 
            // FrmSOPBangThuocBiThuHoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPBangThuocBiThuHoi";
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
        private DevExpress.XtraGrid.Columns.GridColumn coLSoHoaDon;
        private DevExpress.XtraGrid.Columns.GridColumn colLyDo;
        private DevExpress.XtraGrid.Columns.GridColumn colTenThuoc;
        private DevExpress.XtraGrid.Columns.GridColumn colSLThuHoi;
        private DevExpress.XtraGrid.Columns.GridColumn colDateGeneral;
        private DevExpress.XtraGrid.Columns.GridColumn colNguoiThuHoi_ChuKy;
    }
}
