namespace KhuyenMai
{
    partial class FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy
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
            this.SuspendLayout();
            // 
            // FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 470);
            this.Name = "FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy";
            this.Text = "Danh sách chương trình khuyến mại theo tổng tiền tích lũy";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
