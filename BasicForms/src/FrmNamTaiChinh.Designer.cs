namespace BasicForms
{
    partial class FrmNamTaiChinh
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
            this.lblNam = new DevExpress.XtraEditors.LabelControl();
            this.spnNam = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNam.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNam
            // 
            this.lblNam.Location = new System.Drawing.Point(12, 15);
            this.lblNam.Name = "lblNam";
            this.lblNam.Text = "Năm tài chính";
            // 
            // spnNam
            // 
            this.spnNam.Location = new System.Drawing.Point(112, 12);
            this.spnNam.Name = "spnNam";
            this.spnNam.Size = new System.Drawing.Size(164, 20);
            this.spnNam.TabIndex = 0;
            this.spnNam.Properties.IsFloatValue = false;
            this.spnNam.Properties.MinValue = new decimal(new int[] {1900, 0, 0, 0});
            this.spnNam.Properties.MaxValue = new decimal(new int[] {9999, 0, 0, 0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(126, 46);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(213, 46);
            // 
            // FrmNamTaiChinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 81);
            this.Controls.Add(this.lblNam);
            this.Controls.Add(this.spnNam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNamTaiChinh";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Năm tài chính";
            this.Load += new System.EventHandler(this.FrmNamTaiChinh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spnNam.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblNam;
        private DevExpress.XtraEditors.SpinEdit spnNam;
    }
}
