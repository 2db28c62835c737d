namespace BasicForms
{
    partial class FrmSerial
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
            this.lblMaMay = new DevExpress.XtraEditors.LabelControl();
            this.txtMaMay = new DevExpress.XtraEditors.TextEdit();
            this.lblSerial = new DevExpress.XtraEditors.LabelControl();
            this.txtSerial = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaMay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMaMay
            // 
            this.lblMaMay.Location = new System.Drawing.Point(12, 15);
            this.lblMaMay.Name = "lblMaMay";
            this.lblMaMay.Text = "Mã máy";
            // 
            // txtMaMay
            // 
            this.txtMaMay.Location = new System.Drawing.Point(132, 12);
            this.txtMaMay.Name = "txtMaMay";
            this.txtMaMay.Size = new System.Drawing.Size(364, 20);
            this.txtMaMay.TabIndex = 0;
            this.txtMaMay.Properties.ReadOnly = true;
            // 
            // lblSerial
            // 
            this.lblSerial.Location = new System.Drawing.Point(12, 43);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Text = "Mã sản phẩm";
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(132, 40);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(364, 20);
            this.txtSerial.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(346, 74);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(433, 74);
            // 
            // FrmSerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 109);
            this.Controls.Add(this.lblMaMay);
            this.Controls.Add(this.txtMaMay);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtSerial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSerial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhập mã sản phẩm";
            this.Load += new System.EventHandler(this.FrmSerial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtMaMay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblMaMay;
        private DevExpress.XtraEditors.TextEdit txtMaMay;
        private DevExpress.XtraEditors.LabelControl lblSerial;
        private DevExpress.XtraEditors.TextEdit txtSerial;
    }
}
