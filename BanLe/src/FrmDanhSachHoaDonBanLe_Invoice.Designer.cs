namespace BanLe
{
    partial class FrmDanhSachHoaDonBanLe_Invoice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhSachHoaDonBanLe_Invoice));
            this.btnReadFromExcel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnReadFromExcel
            // 
            this.btnReadFromExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcel.Image")));
            this.btnReadFromExcel.Location = new System.Drawing.Point(918, 1);
            this.btnReadFromExcel.Name = "btnReadFromExcel";
            this.btnReadFromExcel.Size = new System.Drawing.Size(89, 28);
            this.btnReadFromExcel.TabIndex = 2120;
            this.btnReadFromExcel.TabStop = false;
            this.btnReadFromExcel.Text = "Đọc từ Excel";
            this.btnReadFromExcel.Click += new System.EventHandler(this.btnReadFromExcel_Click);
            // 
            // FrmDanhSachHoaDonBanLe_Invoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1007, 519);
            this.Controls.Add(this.btnReadFromExcel);
            this.Name = "FrmDanhSachHoaDonBanLe_Invoice";
            this.Text = "Danh sách hóa đơn bán lẻ";
            this.Load += new System.EventHandler(this.FrmDanhSachHoaDonBanLe_Invoice_Load);
            this.Controls.SetChildIndex(this.btnReadFromExcel, 0);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnReadFromExcel;
    }
}
