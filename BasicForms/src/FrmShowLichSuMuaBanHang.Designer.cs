namespace BasicForms
{
    partial class FrmShowLichSuMuaBanHang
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
            this.lblHangHoa = new DevExpress.XtraEditors.LabelControl();
            this.txtHangHoa = new DevExpress.XtraEditors.TextEdit();
            this.lbldtTuNgay = new DevExpress.XtraEditors.LabelControl();
            this.dtTuNgay = new DevExpress.XtraEditors.DateEdit();
            this.lbldtDenNgay = new DevExpress.XtraEditors.LabelControl();
            this.dtDenNgay = new DevExpress.XtraEditors.DateEdit();
            this.gridControlLichSu = new DevExpress.XtraGrid.GridControl();
            this.gridViewLichSu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtHangHoa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLichSu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLichSu)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHangHoa
            // 
            this.lblHangHoa.Location = new System.Drawing.Point(12, 15);
            this.lblHangHoa.Name = "lblHangHoa";
            this.lblHangHoa.Text = "Hàng hóa";
            // 
            // txtHangHoa
            // 
            this.txtHangHoa.Location = new System.Drawing.Point(92, 12);
            this.txtHangHoa.Name = "txtHangHoa";
            this.txtHangHoa.Size = new System.Drawing.Size(300, 20);
            this.txtHangHoa.TabIndex = 0;
            this.txtHangHoa.Properties.ReadOnly = true;
            // 
            // lbldtTuNgay
            // 
            this.lbldtTuNgay.Location = new System.Drawing.Point(12, 43);
            this.lbldtTuNgay.Name = "lbldtTuNgay";
            this.lbldtTuNgay.Text = "Từ ngày";
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.Location = new System.Drawing.Point(92, 40);
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.Size = new System.Drawing.Size(300, 20);
            this.dtTuNgay.TabIndex = 1;
            // 
            // lbldtDenNgay
            // 
            this.lbldtDenNgay.Location = new System.Drawing.Point(12, 71);
            this.lbldtDenNgay.Name = "lbldtDenNgay";
            this.lbldtDenNgay.Text = "Đến ngày";
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.Location = new System.Drawing.Point(92, 68);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new System.Drawing.Size(300, 20);
            this.dtDenNgay.TabIndex = 2;
            // 
            // gridControlLichSu
            // 
            this.gridControlLichSu.Location = new System.Drawing.Point(12, 96);
            this.gridControlLichSu.Name = "gridControlLichSu";
            this.gridControlLichSu.Size = new System.Drawing.Size(736, 360);
            this.gridControlLichSu.TabIndex = 3;
            this.gridControlLichSu.MainView = this.gridViewLichSu;
            this.gridViewLichSu.Name = "gridViewLichSu";
            this.gridViewLichSu.OptionsView.ShowGroupPanel = false;
            this.gridControlLichSu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // btnXem
            // 
            this.btnXem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXem.Location = new System.Drawing.Point(12, 470);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(110, 23);
            this.btnXem.TabIndex = 4;
            this.btnXem.Text = "Xem";
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(673, 470);
            // 
            // FrmShowLichSuMuaBanHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 505);
            this.Controls.Add(this.lblHangHoa);
            this.Controls.Add(this.txtHangHoa);
            this.Controls.Add(this.lbldtTuNgay);
            this.Controls.Add(this.dtTuNgay);
            this.Controls.Add(this.lbldtDenNgay);
            this.Controls.Add(this.dtDenNgay);
            this.Controls.Add(this.gridControlLichSu);
            this.Controls.Add(this.btnXem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowLichSuMuaBanHang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lịch sử mua bán hàng hóa";
            this.Load += new System.EventHandler(this.FrmShowLichSuMuaBanHang_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtHangHoa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLichSu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLichSu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblHangHoa;
        private DevExpress.XtraEditors.TextEdit txtHangHoa;
        private DevExpress.XtraEditors.LabelControl lbldtTuNgay;
        private DevExpress.XtraEditors.DateEdit dtTuNgay;
        private DevExpress.XtraEditors.LabelControl lbldtDenNgay;
        private DevExpress.XtraEditors.DateEdit dtDenNgay;
        private DevExpress.XtraGrid.GridControl gridControlLichSu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLichSu;
        private DevExpress.XtraEditors.SimpleButton btnXem;
    }
}
