namespace BanHang
{
    partial class FrmChietKhauToiDa
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblChietKhau;
        private DevExpress.XtraEditors.TextEdit txtChietKhau;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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
            this.lblChietKhau = new System.Windows.Forms.Label();
            this.txtChietKhau = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblChietKhau
            // 
            this.lblChietKhau.AutoSize = true;
            this.lblChietKhau.Location = new System.Drawing.Point(12, 18);
            this.lblChietKhau.Name = "lblChietKhau";
            this.lblChietKhau.Text = "Chiết khấu tối đa (%)";
            // 
            // txtChietKhau
            // 
            this.txtChietKhau.Location = new System.Drawing.Point(150, 15);
            this.txtChietKhau.Name = "txtChietKhau";
            this.txtChietKhau.Size = new System.Drawing.Size(120, 20);
            this.txtChietKhau.TabIndex = 0;
            this.txtChietKhau.EditValue = "0";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 52);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Đồng ý";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 52);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmChietKhauToiDa
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 88);
            this.Controls.Add(this.lblChietKhau);
            this.Controls.Add(this.txtChietKhau);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChietKhauToiDa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chiết khấu tối đa";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
