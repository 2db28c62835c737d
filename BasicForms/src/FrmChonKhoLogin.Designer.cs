namespace BasicForms
{
    partial class FrmChonKhoLogin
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
            this.lblKho = new DevExpress.XtraEditors.LabelControl();
            this.cmbKho = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKho.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKho
            // 
            this.lblKho.Location = new System.Drawing.Point(12, 15);
            this.lblKho.Name = "lblKho";
            this.lblKho.Text = "Kho";
            // 
            // cmbKho
            // 
            this.cmbKho.Location = new System.Drawing.Point(72, 12);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.Size = new System.Drawing.Size(284, 20);
            this.cmbKho.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(206, 46);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(293, 46);
            // 
            // FrmChonKhoLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 81);
            this.Controls.Add(this.lblKho);
            this.Controls.Add(this.cmbKho);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChonKhoLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chọn kho làm việc";
            this.Load += new System.EventHandler(this.FrmChonKhoLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKho.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblKho;
        private DevExpress.XtraEditors.LookUpEdit cmbKho;
    }
}
