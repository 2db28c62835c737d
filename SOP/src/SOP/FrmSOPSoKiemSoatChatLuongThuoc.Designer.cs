namespace SOP
{
    partial class FrmSOPSoKiemSoatChatLuongThuoc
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
            this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDateGeneral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDVT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLNSX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHSD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChatLuongCamQuan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.lblTitle.Size = new System.Drawing.Size(1000, 24);
            this.lblTitle.Text = "SỔ KIỂM SOÁT CHẤT LƯỢNG THUỐC";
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
            this.colDVT,
            this.coLNSX,
            this.colSoLo,
            this.colHSD,
            this.colChatLuongCamQuan,
            this.colNote});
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
            this.colDateGeneral.Caption = "Ngày tháng năm KS";
            this.colDateGeneral.FieldName = "DateGeneral";
            this.colDateGeneral.Name = "colDateGeneral";
            this.colDateGeneral.Visible = true;
            this.colDateGeneral.VisibleIndex = 0;
            this.colDateGeneral.Width = 73;
            // 
            // colTenThuoc
            // 
            this.colTenThuoc.Caption = "Tên thuốc, hàm lượng, nồng độ";
            this.colTenThuoc.FieldName = "TenThuoc";
            this.colTenThuoc.Name = "colTenThuoc";
            this.colTenThuoc.Visible = true;
            this.colTenThuoc.VisibleIndex = 1;
            this.colTenThuoc.Width = 204;
            // 
            // colDVT
            // 
            this.colDVT.Caption = "ĐVT";
            this.colDVT.FieldName = "DVT";
            this.colDVT.Name = "colDVT";
            this.colDVT.Visible = true;
            this.colDVT.VisibleIndex = 2;
            this.colDVT.Width = 54;
            // 
            // coLNSX
            // 
            this.coLNSX.Caption = "Nơi SX";
            this.coLNSX.FieldName = "NSX";
            this.coLNSX.Name = "coLNSX";
            this.coLNSX.Visible = true;
            this.coLNSX.VisibleIndex = 3;
            this.coLNSX.Width = 135;
            // 
            // colSoLo
            // 
            this.colSoLo.Caption = "Số lô";
            this.colSoLo.FieldName = "SoLo";
            this.colSoLo.Name = "colSoLo";
            this.colSoLo.Visible = true;
            this.colSoLo.VisibleIndex = 4;
            this.colSoLo.Width = 77;
            // 
            // colHSD
            // 
            this.colHSD.Caption = "Hạn dùng";
            this.colHSD.FieldName = "HSD";
            this.colHSD.Name = "colHSD";
            this.colHSD.Visible = true;
            this.colHSD.VisibleIndex = 5;
            this.colHSD.Width = 123;
            // 
            // colChatLuongCamQuan
            // 
            this.colChatLuongCamQuan.Caption = "Nhận xét cảm quan";
            this.colChatLuongCamQuan.FieldName = "ChatLuongCamQuan";
            this.colChatLuongCamQuan.Name = "colChatLuongCamQuan";
            this.colChatLuongCamQuan.Visible = true;
            this.colChatLuongCamQuan.VisibleIndex = 6;
            this.colChatLuongCamQuan.Width = 64;
            // 
            // colNote
            // 
            this.colNote.Caption = "Ghi chú";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 7;
            this.colNote.Width = 114;

            // 
            // FrmSOPSoKiemSoatChatLuongThuoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPSoKiemSoatChatLuongThuoc";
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
        private DevExpress.XtraGrid.Columns.GridColumn coLNSX;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLo;
        private DevExpress.XtraGrid.Columns.GridColumn colTenThuoc;
        private DevExpress.XtraGrid.Columns.GridColumn colDVT;
        private DevExpress.XtraGrid.Columns.GridColumn colDateGeneral;
        private DevExpress.XtraGrid.Columns.GridColumn colHSD;
        private DevExpress.XtraGrid.Columns.GridColumn colChatLuongCamQuan;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
    }
}
