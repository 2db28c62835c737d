namespace QuanLyKho
{
    partial class FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet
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

        private void InitializeComponent()
        {
            this.lbldtTuNgay = new DevExpress.XtraEditors.LabelControl();
            this.dtTuNgay = new DevExpress.XtraEditors.DateEdit();
            this.lbldtDenNgay = new DevExpress.XtraEditors.LabelControl();
            this.dtDenNgay = new DevExpress.XtraEditors.DateEdit();
            this.gridControlChungTu = new DevExpress.XtraGrid.GridControl();
            this.gridViewChungTu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnLoc = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewChungTu)).BeginInit();
            this.SuspendLayout();
            // 
            // lbldtTuNgay
            // 
            this.lbldtTuNgay.Location = new System.Drawing.Point(12, 15);
            this.lbldtTuNgay.Name = "lbldtTuNgay";
            this.lbldtTuNgay.Text = "Từ ngày";
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.Location = new System.Drawing.Point(92, 12);
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.Size = new System.Drawing.Size(200, 20);
            this.dtTuNgay.TabIndex = 0;
            // 
            // lbldtDenNgay
            // 
            this.lbldtDenNgay.Location = new System.Drawing.Point(12, 43);
            this.lbldtDenNgay.Name = "lbldtDenNgay";
            this.lbldtDenNgay.Text = "Đến ngày";
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.Location = new System.Drawing.Point(92, 40);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new System.Drawing.Size(200, 20);
            this.dtDenNgay.TabIndex = 1;
            // 
            // gridControlChungTu
            // 
            this.gridControlChungTu.Location = new System.Drawing.Point(12, 68);
            this.gridControlChungTu.Name = "gridControlChungTu";
            this.gridControlChungTu.Size = new System.Drawing.Size(696, 360);
            this.gridControlChungTu.TabIndex = 2;
            this.gridControlChungTu.MainView = this.gridViewChungTu;
            this.gridViewChungTu.Name = "gridViewChungTu";
            this.gridViewChungTu.OptionsView.ShowGroupPanel = false;
            this.gridControlChungTu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlChungTu.DoubleClick += new System.EventHandler(this.gridControlChungTu_DoubleClick);
            // 
            // btnLoc
            // 
            this.btnLoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoc.Location = new System.Drawing.Point(12, 442);
            this.btnLoc.Name = "btnLoc";
            this.btnLoc.Size = new System.Drawing.Size(110, 23);
            this.btnLoc.TabIndex = 3;
            this.btnLoc.Text = "Lọc";
            this.btnLoc.Click += new System.EventHandler(this.btnLoc_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(546, 442);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(633, 442);
            // 
            // FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 477);
            this.Controls.Add(this.lbldtTuNgay);
            this.Controls.Add(this.dtTuNgay);
            this.Controls.Add(this.lbldtDenNgay);
            this.Controls.Add(this.dtDenNgay);
            this.Controls.Add(this.gridControlChungTu);
            this.Controls.Add(this.btnLoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chọn phiếu";
            this.Load += new System.EventHandler(this.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewChungTu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbldtTuNgay;
        private DevExpress.XtraEditors.DateEdit dtTuNgay;
        private DevExpress.XtraEditors.LabelControl lbldtDenNgay;
        private DevExpress.XtraEditors.DateEdit dtDenNgay;
        private DevExpress.XtraGrid.GridControl gridControlChungTu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewChungTu;
        private DevExpress.XtraEditors.SimpleButton btnLoc;
    }
}
