namespace BasicForms
{
    partial class FrmFindChungTu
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
            this.lblSo = new DevExpress.XtraEditors.LabelControl();
            this.lblTuNgay = new DevExpress.XtraEditors.LabelControl();
            this.lblDenNgay = new DevExpress.XtraEditors.LabelControl();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.dtTuNgay = new DevExpress.XtraEditors.DateEdit();
            this.dtDenNgay = new DevExpress.XtraEditors.DateEdit();
            this.chkTangDan = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTangDan.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSo
            // 
            this.lblSo.Location = new System.Drawing.Point(12, 15);
            this.lblSo.Name = "lblSo";
            this.lblSo.Text = "Số chứng từ";
            // 
            // txtSo
            // 
            this.txtSo.Location = new System.Drawing.Point(100, 12);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(200, 20);
            this.txtSo.TabIndex = 0;
            // 
            // lblTuNgay
            // 
            this.lblTuNgay.Location = new System.Drawing.Point(12, 41);
            this.lblTuNgay.Name = "lblTuNgay";
            this.lblTuNgay.Text = "Từ ngày";
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.EditValue = null;
            this.dtTuNgay.Location = new System.Drawing.Point(100, 38);
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.Size = new System.Drawing.Size(200, 20);
            this.dtTuNgay.TabIndex = 1;
            // 
            // lblDenNgay
            // 
            this.lblDenNgay.Location = new System.Drawing.Point(12, 67);
            this.lblDenNgay.Name = "lblDenNgay";
            this.lblDenNgay.Text = "Đến ngày";
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.EditValue = null;
            this.dtDenNgay.Location = new System.Drawing.Point(100, 64);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new System.Drawing.Size(200, 20);
            this.dtDenNgay.TabIndex = 2;
            // 
            // chkTangDan
            // 
            this.chkTangDan.Location = new System.Drawing.Point(98, 90);
            this.chkTangDan.Name = "chkTangDan";
            this.chkTangDan.Properties.Caption = "Sắp xếp tăng dần";
            this.chkTangDan.Size = new System.Drawing.Size(200, 19);
            this.chkTangDan.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 125);
            this.btnOK.Text = "&Tìm";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(225, 125);
            // 
            // FrmFindChungTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 160);
            this.Controls.Add(this.lblSo);
            this.Controls.Add(this.txtSo);
            this.Controls.Add(this.lblTuNgay);
            this.Controls.Add(this.dtTuNgay);
            this.Controls.Add(this.lblDenNgay);
            this.Controls.Add(this.dtDenNgay);
            this.Controls.Add(this.chkTangDan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindChungTu";
            this.Text = "Tìm chứng từ";
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTangDan.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblSo;
        private DevExpress.XtraEditors.LabelControl lblTuNgay;
        private DevExpress.XtraEditors.LabelControl lblDenNgay;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dtTuNgay;
        private DevExpress.XtraEditors.DateEdit dtDenNgay;
        private DevExpress.XtraEditors.CheckEdit chkTangDan;
    }
}
