namespace BanLe.InvoiceForm
{
    partial class FrmDanhSachInvoice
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
            this.lblKyHieu = new DevExpress.XtraEditors.LabelControl();
            this.txtKyHieu = new DevExpress.XtraEditors.TextEdit();
            this.lbldtTuNgay = new DevExpress.XtraEditors.LabelControl();
            this.dtTuNgay = new DevExpress.XtraEditors.DateEdit();
            this.lbldtDenNgay = new DevExpress.XtraEditors.LabelControl();
            this.dtDenNgay = new DevExpress.XtraEditors.DateEdit();
            this.gridControlInvoice = new DevExpress.XtraGrid.GridControl();
            this.gridViewInvoice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            this.btnTaiPDF = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtKyHieu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInvoice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKyHieu
            // 
            this.lblKyHieu.Location = new System.Drawing.Point(12, 15);
            this.lblKyHieu.Name = "lblKyHieu";
            this.lblKyHieu.Text = "Ký hiệu hóa đơn";
            // 
            // txtKyHieu
            // 
            this.txtKyHieu.Location = new System.Drawing.Point(132, 12);
            this.txtKyHieu.Name = "txtKyHieu";
            this.txtKyHieu.Size = new System.Drawing.Size(200, 20);
            this.txtKyHieu.TabIndex = 0;
            // 
            // lbldtTuNgay
            // 
            this.lbldtTuNgay.Location = new System.Drawing.Point(12, 43);
            this.lbldtTuNgay.Name = "lbldtTuNgay";
            this.lbldtTuNgay.Text = "Từ ngày";
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.Location = new System.Drawing.Point(132, 40);
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.Size = new System.Drawing.Size(200, 20);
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
            this.dtDenNgay.Location = new System.Drawing.Point(132, 68);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new System.Drawing.Size(200, 20);
            this.dtDenNgay.TabIndex = 2;
            // 
            // gridControlInvoice
            // 
            this.gridControlInvoice.Location = new System.Drawing.Point(12, 96);
            this.gridControlInvoice.Name = "gridControlInvoice";
            this.gridControlInvoice.Size = new System.Drawing.Size(736, 360);
            this.gridControlInvoice.TabIndex = 3;
            this.gridControlInvoice.MainView = this.gridViewInvoice;
            this.gridViewInvoice.Name = "gridViewInvoice";
            this.gridViewInvoice.OptionsView.ShowGroupPanel = false;
            this.gridControlInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            // btnTaiPDF
            // 
            this.btnTaiPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTaiPDF.Location = new System.Drawing.Point(128, 470);
            this.btnTaiPDF.Name = "btnTaiPDF";
            this.btnTaiPDF.Size = new System.Drawing.Size(110, 23);
            this.btnTaiPDF.TabIndex = 5;
            this.btnTaiPDF.Text = "Tải PDF";
            this.btnTaiPDF.Click += new System.EventHandler(this.btnTaiPDF_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(673, 470);
            // 
            // FrmDanhSachInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 505);
            this.Controls.Add(this.lblKyHieu);
            this.Controls.Add(this.txtKyHieu);
            this.Controls.Add(this.lbldtTuNgay);
            this.Controls.Add(this.dtTuNgay);
            this.Controls.Add(this.lbldtDenNgay);
            this.Controls.Add(this.dtDenNgay);
            this.Controls.Add(this.gridControlInvoice);
            this.Controls.Add(this.btnXem);
            this.Controls.Add(this.btnTaiPDF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDanhSachInvoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh sách hóa đơn điện tử";
            this.Load += new System.EventHandler(this.FrmDanhSachInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtKyHieu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInvoice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblKyHieu;
        private DevExpress.XtraEditors.TextEdit txtKyHieu;
        private DevExpress.XtraEditors.LabelControl lbldtTuNgay;
        private DevExpress.XtraEditors.DateEdit dtTuNgay;
        private DevExpress.XtraEditors.LabelControl lbldtDenNgay;
        private DevExpress.XtraEditors.DateEdit dtDenNgay;
        private DevExpress.XtraGrid.GridControl gridControlInvoice;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private DevExpress.XtraEditors.SimpleButton btnTaiPDF;
    }
}
