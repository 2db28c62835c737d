namespace BasicForms
{
    partial class FrmEditKhoLimit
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
            this.lblSoKho = new DevExpress.XtraEditors.LabelControl();
            this.spnSoKho = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spnSoKho.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSoKho
            // 
            this.lblSoKho.Location = new System.Drawing.Point(12, 15);
            this.lblSoKho.Name = "lblSoKho";
            this.lblSoKho.Text = "Số kho tối đa";
            // 
            // spnSoKho
            // 
            this.spnSoKho.Location = new System.Drawing.Point(112, 12);
            this.spnSoKho.Name = "spnSoKho";
            this.spnSoKho.Size = new System.Drawing.Size(184, 20);
            this.spnSoKho.TabIndex = 0;
            this.spnSoKho.Properties.IsFloatValue = false;
            this.spnSoKho.Properties.MinValue = new decimal(new int[] {1, 0, 0, 0});
            this.spnSoKho.Properties.MaxValue = new decimal(new int[] {10000, 0, 0, 0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(146, 46);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(233, 46);
            // 
            // FrmEditKhoLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 81);
            this.Controls.Add(this.lblSoKho);
            this.Controls.Add(this.spnSoKho);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditKhoLimit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Giới hạn số lượng kho hoạt động";
            this.Load += new System.EventHandler(this.FrmEditKhoLimit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spnSoKho.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblSoKho;
        private DevExpress.XtraEditors.SpinEdit spnSoKho;
    }
}
