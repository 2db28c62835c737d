namespace ListForms._raldeDor
{
    partial class FrmDanhMucNhatKyTuVan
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Name = "FrmDanhMucNhatKyTuVan";
            this.Text = "Danh sách nhật ký tư vấn";
            this.ResumeLayout(false);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        #endregion
    }
}
