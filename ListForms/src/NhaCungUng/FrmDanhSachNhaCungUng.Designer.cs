namespace ListForms.NhaCungUng
{
    partial class FrmDanhSachNhaCungUng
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhSachNhaCungUng));
            this.gridControlDs = new DevExpress.XtraGrid.GridControl();
            this.gridViewDs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTenCongTy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenNguoiLienHe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSDT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenThuoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonGia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhanTramChietKhau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGhiChu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayNhap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSaveLedger = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDs)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(921, 465);
            // 
            // gridControlDs
            // 
            this.gridControlDs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDs.Location = new System.Drawing.Point(0, 0);
            this.gridControlDs.MainView = this.gridViewDs;
            this.gridControlDs.Name = "gridControlDs";
            this.gridControlDs.Size = new System.Drawing.Size(1008, 451);
            this.gridControlDs.TabIndex = 0;
            this.gridControlDs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDs});
            // 
            // gridViewDs
            // 
            this.gridViewDs.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridViewDs.Appearance.TopNewRow.BackColor2 = System.Drawing.Color.White;
            this.gridViewDs.Appearance.TopNewRow.ForeColor = System.Drawing.Color.White;
            this.gridViewDs.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewDs.Appearance.TopNewRow.Options.UseForeColor = true;
            this.gridViewDs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenCongTy,
            this.colTenNguoiLienHe,
            this.colSDT,
            this.colTenThuoc,
            this.colDonGia,
            this.colPhanTramChietKhau,
            this.colGhiChu,
            this.colNgayNhap});
            this.gridViewDs.GridControl = this.gridControlDs;
            this.gridViewDs.Name = "gridViewDs";
            this.gridViewDs.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDs.OptionsView.ShowFooter = true;
            this.gridViewDs.OptionsView.ShowGroupPanel = false;
            this.gridViewDs.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewDs_InitNewRow);
            // 
            // colTenCongTy
            // 
            this.colTenCongTy.Caption = "Công ty cung ứng";
            this.colTenCongTy.FieldName = "TenCongTy";
            this.colTenCongTy.Name = "colTenCongTy";
            this.colTenCongTy.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenCongTy.Visible = true;
            this.colTenCongTy.VisibleIndex = 0;
            this.colTenCongTy.Width = 123;
            // 
            // colTenNguoiLienHe
            // 
            this.colTenNguoiLienHe.Caption = "Tên người liên hệ";
            this.colTenNguoiLienHe.FieldName = "TenNguoiLienHe";
            this.colTenNguoiLienHe.Name = "colTenNguoiLienHe";
            this.colTenNguoiLienHe.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenNguoiLienHe.Visible = true;
            this.colTenNguoiLienHe.VisibleIndex = 1;
            this.colTenNguoiLienHe.Width = 123;
            // 
            // colSDT
            // 
            this.colSDT.Caption = "Số điện thoại";
            this.colSDT.FieldName = "SDT";
            this.colSDT.Name = "colSDT";
            this.colSDT.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSDT.Visible = true;
            this.colSDT.VisibleIndex = 2;
            this.colSDT.Width = 123;
            // 
            // colTenThuoc
            // 
            this.colTenThuoc.Caption = "Tên thuốc";
            this.colTenThuoc.FieldName = "TenThuoc";
            this.colTenThuoc.Name = "colTenThuoc";
            this.colTenThuoc.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenThuoc.Visible = true;
            this.colTenThuoc.VisibleIndex = 3;
            this.colTenThuoc.Width = 219;
            // 
            // colDonGia
            // 
            this.colDonGia.Caption = "Đơn giá";
            this.colDonGia.FieldName = "DonGia";
            this.colDonGia.Name = "colDonGia";
            this.colDonGia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDonGia.Visible = true;
            this.colDonGia.VisibleIndex = 4;
            this.colDonGia.Width = 99;
            // 
            // colPhanTramChietKhau
            // 
            this.colPhanTramChietKhau.Caption = "% chiết khấu";
            this.colPhanTramChietKhau.FieldName = "PhanTramChietKhau";
            this.colPhanTramChietKhau.Name = "colPhanTramChietKhau";
            this.colPhanTramChietKhau.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colPhanTramChietKhau.Visible = true;
            this.colPhanTramChietKhau.VisibleIndex = 5;
            this.colPhanTramChietKhau.Width = 99;
            // 
            // colGhiChu
            // 
            this.colGhiChu.Caption = "Ghi chú";
            this.colGhiChu.FieldName = "GhiChu";
            this.colGhiChu.Name = "colGhiChu";
            this.colGhiChu.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGhiChu.Visible = true;
            this.colGhiChu.VisibleIndex = 6;
            this.colGhiChu.Width = 99;
            // 
            // colNgayNhap
            // 
            this.colNgayNhap.Caption = "Ngày nhập thông tin";
            this.colNgayNhap.FieldName = "NgayNhap";
            this.colNgayNhap.Name = "colNgayNhap";
            this.colNgayNhap.OptionsColumn.AllowEdit = false;
            this.colNgayNhap.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNgayNhap.Visible = true;
            this.colNgayNhap.VisibleIndex = 7;
            this.colNgayNhap.Width = 105;
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLedger.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveLedger.Image")));
            this.btnSaveLedger.ImageIndex = 0;
            this.btnSaveLedger.Location = new System.Drawing.Point(852, 465);
            this.btnSaveLedger.Name = "btnSaveLedger";
            this.btnSaveLedger.Size = new System.Drawing.Size(63, 23);
            this.btnSaveLedger.TabIndex = 2006;
            this.btnSaveLedger.TabStop = false;
            this.btnSaveLedger.Text = "&Lưu";
            this.btnSaveLedger.Click += new System.EventHandler(this.btnSaveLedger_Click);
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateNew.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateNew.Image")));
            this.btnCreateNew.Location = new System.Drawing.Point(783, 465);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(63, 23);
            this.btnCreateNew.TabIndex = 2007;
            this.btnCreateNew.TabStop = false;
            this.btnCreateNew.Text = "Thêm";
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnImportExcel.Image")));
            this.btnImportExcel.Location = new System.Drawing.Point(81, 465);
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.Size = new System.Drawing.Size(89, 23);
            this.btnImportExcel.TabIndex = 2120;
            this.btnImportExcel.TabStop = false;
            this.btnImportExcel.Text = "Đọc từ Excel";
            this.btnImportExcel.Click += new System.EventHandler(this.btnImportExcel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(12, 465);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 2121;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmDanhSachNhaCungUng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 500);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnImportExcel);
            this.Controls.Add(this.btnSaveLedger);
            this.Controls.Add(this.btnCreateNew);
            this.Controls.Add(this.gridControlDs);
            this.Name = "FrmDanhSachNhaCungUng";
            this.Text = "Quản lý nhà cung cứng";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDanhSachNhaCungUng_FormClosing);
            this.Load += new System.EventHandler(this.FrmDanhSachNhaCungUng_Load);
            this.Controls.SetChildIndex(this.gridControlDs, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnImportExcel, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDs)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
