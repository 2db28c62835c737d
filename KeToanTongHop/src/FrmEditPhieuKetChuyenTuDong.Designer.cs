namespace KeToanTongHop
{
    partial class FrmEditPhieuKetChuyenTuDong
    {
        private void InitializeComponentTuDong()
        {
            this.btnTinhKetChuyen = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnTinhKetChuyen
            // 
            this.btnTinhKetChuyen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTinhKetChuyen.Location = new System.Drawing.Point(this.ClientSize.Width - 130, 4);
            this.btnTinhKetChuyen.Name = "btnTinhKetChuyen";
            this.btnTinhKetChuyen.Size = new System.Drawing.Size(120, 23);
            this.btnTinhKetChuyen.TabIndex = 100;
            this.btnTinhKetChuyen.Text = "Tính kết chuyển";
            this.btnTinhKetChuyen.Click += new System.EventHandler(this.btnTinhKetChuyen_Click);
            // 
            // FrmEditPhieuKetChuyenTuDong
            // 
            this.Controls.Add(this.btnTinhKetChuyen);
            this.btnTinhKetChuyen.BringToFront();
            this.Name = "FrmEditPhieuKetChuyenTuDong";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnTinhKetChuyen;
    }
}
