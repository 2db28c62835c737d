namespace BasicForms
{
    partial class FrmCauHinhTenMayTinh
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
            this.lblHardwareID = new DevExpress.XtraEditors.LabelControl();
            this.txtHardwareID = new DevExpress.XtraEditors.TextEdit();
            this.lblTen = new DevExpress.XtraEditors.LabelControl();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.lblSoMay = new DevExpress.XtraEditors.LabelControl();
            this.spnSoMay = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHardwareID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnSoMay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHardwareID
            // 
            this.lblHardwareID.Location = new System.Drawing.Point(12, 15);
            this.lblHardwareID.Name = "lblHardwareID";
            this.lblHardwareID.Text = "Mã phần cứng";
            // 
            // txtHardwareID
            // 
            this.txtHardwareID.Location = new System.Drawing.Point(132, 12);
            this.txtHardwareID.Name = "txtHardwareID";
            this.txtHardwareID.Size = new System.Drawing.Size(264, 20);
            this.txtHardwareID.TabIndex = 0;
            this.txtHardwareID.Properties.ReadOnly = true;
            // 
            // lblTen
            // 
            this.lblTen.Location = new System.Drawing.Point(12, 43);
            this.lblTen.Name = "lblTen";
            this.lblTen.Text = "Tên máy tính";
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(132, 40);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(264, 20);
            this.txtTen.TabIndex = 1;
            // 
            // lblSoMay
            // 
            this.lblSoMay.Location = new System.Drawing.Point(12, 71);
            this.lblSoMay.Name = "lblSoMay";
            this.lblSoMay.Text = "Số máy";
            // 
            // spnSoMay
            // 
            this.spnSoMay.Location = new System.Drawing.Point(132, 68);
            this.spnSoMay.Name = "spnSoMay";
            this.spnSoMay.Size = new System.Drawing.Size(264, 20);
            this.spnSoMay.TabIndex = 2;
            this.spnSoMay.Properties.IsFloatValue = false;
            this.spnSoMay.Properties.MinValue = new decimal(new int[] {1, 0, 0, 0});
            this.spnSoMay.Properties.MaxValue = new decimal(new int[] {99, 0, 0, 0});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(246, 102);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 102);
            // 
            // FrmCauHinhTenMayTinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 137);
            this.Controls.Add(this.lblHardwareID);
            this.Controls.Add(this.txtHardwareID);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblSoMay);
            this.Controls.Add(this.spnSoMay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCauHinhTenMayTinh";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tên máy tính";
            this.Load += new System.EventHandler(this.FrmCauHinhTenMayTinh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtHardwareID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnSoMay.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblHardwareID;
        private DevExpress.XtraEditors.TextEdit txtHardwareID;
        private DevExpress.XtraEditors.LabelControl lblTen;
        private DevExpress.XtraEditors.TextEdit txtTen;
        private DevExpress.XtraEditors.LabelControl lblSoMay;
        private DevExpress.XtraEditors.SpinEdit spnSoMay;
    }
}
