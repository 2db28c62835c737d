namespace BasicForms
{
    partial class FrmSetNumericDisplay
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
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.lblSoLamTron = new DevExpress.XtraEditors.LabelControl();
            this.txtSoLamTron = new DevExpress.XtraEditors.TextEdit();
            this.lblSo2 = new DevExpress.XtraEditors.LabelControl();
            this.txtSo2 = new DevExpress.XtraEditors.TextEdit();
            this.lblSo3 = new DevExpress.XtraEditors.LabelControl();
            this.txtSo3 = new DevExpress.XtraEditors.TextEdit();
            this.lblNgay = new DevExpress.XtraEditors.LabelControl();
            this.txtNgay = new DevExpress.XtraEditors.TextEdit();
            this.lblViDu = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoLamTron.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSo
            // 
            this.lblSo.Location = new System.Drawing.Point(12, 15);
            this.lblSo.Name = "lblSo";
            this.lblSo.Text = "Số";
            // 
            // txtSo
            // 
            this.txtSo.Location = new System.Drawing.Point(132, 12);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(264, 20);
            this.txtSo.TabIndex = 0;
            this.txtSo.EditValueChanged += new System.EventHandler(this.txt_EditValueChanged);
            // 
            // lblSoLamTron
            // 
            this.lblSoLamTron.Location = new System.Drawing.Point(12, 43);
            this.lblSoLamTron.Name = "lblSoLamTron";
            this.lblSoLamTron.Text = "Số làm tròn";
            // 
            // txtSoLamTron
            // 
            this.txtSoLamTron.Location = new System.Drawing.Point(132, 40);
            this.txtSoLamTron.Name = "txtSoLamTron";
            this.txtSoLamTron.Size = new System.Drawing.Size(264, 20);
            this.txtSoLamTron.TabIndex = 1;
            this.txtSoLamTron.EditValueChanged += new System.EventHandler(this.txt_EditValueChanged);
            // 
            // lblSo2
            // 
            this.lblSo2.Location = new System.Drawing.Point(12, 71);
            this.lblSo2.Name = "lblSo2";
            this.lblSo2.Text = "Số 2 chữ số lẻ";
            // 
            // txtSo2
            // 
            this.txtSo2.Location = new System.Drawing.Point(132, 68);
            this.txtSo2.Name = "txtSo2";
            this.txtSo2.Size = new System.Drawing.Size(264, 20);
            this.txtSo2.TabIndex = 2;
            this.txtSo2.EditValueChanged += new System.EventHandler(this.txt_EditValueChanged);
            // 
            // lblSo3
            // 
            this.lblSo3.Location = new System.Drawing.Point(12, 99);
            this.lblSo3.Name = "lblSo3";
            this.lblSo3.Text = "Số 3 chữ số lẻ";
            // 
            // txtSo3
            // 
            this.txtSo3.Location = new System.Drawing.Point(132, 96);
            this.txtSo3.Name = "txtSo3";
            this.txtSo3.Size = new System.Drawing.Size(264, 20);
            this.txtSo3.TabIndex = 3;
            this.txtSo3.EditValueChanged += new System.EventHandler(this.txt_EditValueChanged);
            // 
            // lblNgay
            // 
            this.lblNgay.Location = new System.Drawing.Point(12, 127);
            this.lblNgay.Name = "lblNgay";
            this.lblNgay.Text = "Ngày";
            // 
            // txtNgay
            // 
            this.txtNgay.Location = new System.Drawing.Point(132, 124);
            this.txtNgay.Name = "txtNgay";
            this.txtNgay.Size = new System.Drawing.Size(264, 20);
            this.txtNgay.TabIndex = 4;
            this.txtNgay.EditValueChanged += new System.EventHandler(this.txt_EditValueChanged);
            // 
            // lblViDu
            // 
            this.lblViDu.Location = new System.Drawing.Point(12, 152);
            this.lblViDu.Name = "lblViDu";
            this.lblViDu.Size = new System.Drawing.Size(396, 20);
            this.lblViDu.TabIndex = 5;
            this.lblViDu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(246, 186);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 186);
            // 
            // FrmSetNumericDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 221);
            this.Controls.Add(this.lblSo);
            this.Controls.Add(this.txtSo);
            this.Controls.Add(this.lblSoLamTron);
            this.Controls.Add(this.txtSoLamTron);
            this.Controls.Add(this.lblSo2);
            this.Controls.Add(this.txtSo2);
            this.Controls.Add(this.lblSo3);
            this.Controls.Add(this.txtSo3);
            this.Controls.Add(this.lblNgay);
            this.Controls.Add(this.txtNgay);
            this.Controls.Add(this.lblViDu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetNumericDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Định dạng hiển thị số";
            this.Load += new System.EventHandler(this.FrmSetNumericDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoLamTron.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgay.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblSo;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.LabelControl lblSoLamTron;
        private DevExpress.XtraEditors.TextEdit txtSoLamTron;
        private DevExpress.XtraEditors.LabelControl lblSo2;
        private DevExpress.XtraEditors.TextEdit txtSo2;
        private DevExpress.XtraEditors.LabelControl lblSo3;
        private DevExpress.XtraEditors.TextEdit txtSo3;
        private DevExpress.XtraEditors.LabelControl lblNgay;
        private DevExpress.XtraEditors.TextEdit txtNgay;
        private DevExpress.XtraEditors.LabelControl lblViDu;
    }
}
