namespace BasicForms
{
    partial class FrmExceptionNotifier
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
            this.lblThongBao = new DevExpress.XtraEditors.LabelControl();
            this.txtChiTiet = new DevExpress.XtraEditors.MemoEdit();
            this.btnChiTiet = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblThongBao
            // 
            this.lblThongBao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblThongBao.Location = new System.Drawing.Point(12, 12);
            this.lblThongBao.Name = "lblThongBao";
            this.lblThongBao.Size = new System.Drawing.Size(456, 60);
            this.lblThongBao.TabIndex = 0;
            // 
            // btnChiTiet
            // 
            this.btnChiTiet.Location = new System.Drawing.Point(12, 84);
            this.btnChiTiet.Name = "btnChiTiet";
            this.btnChiTiet.Size = new System.Drawing.Size(90, 25);
            this.btnChiTiet.TabIndex = 2;
            this.btnChiTiet.Text = "Chi tiết";
            this.btnChiTiet.Click += new System.EventHandler(this.btnChiTiet_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(378, 84);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtChiTiet
            // 
            this.txtChiTiet.Location = new System.Drawing.Point(12, 120);
            this.txtChiTiet.Name = "txtChiTiet";
            this.txtChiTiet.Properties.ReadOnly = true;
            this.txtChiTiet.Size = new System.Drawing.Size(456, 190);
            this.txtChiTiet.TabIndex = 3;
            this.txtChiTiet.Visible = false;
            // 
            // FrmExceptionNotifier
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(480, 121);
            this.Controls.Add(this.txtChiTiet);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnChiTiet);
            this.Controls.Add(this.lblThongBao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExceptionNotifier";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Có lỗi xảy ra";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblThongBao;
        private DevExpress.XtraEditors.MemoEdit txtChiTiet;
        private DevExpress.XtraEditors.SimpleButton btnChiTiet;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
