namespace BasicForms
{
    partial class FrmRestoreDb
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
            this.lblDatabase = new DevExpress.XtraEditors.LabelControl();
            this.txtDatabase = new DevExpress.XtraEditors.TextEdit();
            this.lblDuongDan = new DevExpress.XtraEditors.LabelControl();
            this.txtDuongDan = new DevExpress.XtraEditors.TextEdit();
            this.btnChon = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuongDan.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(12, 15);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Text = "Cơ sở dữ liệu";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(132, 12);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(364, 20);
            this.txtDatabase.TabIndex = 0;
            this.txtDatabase.Properties.ReadOnly = true;
            // 
            // lblDuongDan
            // 
            this.lblDuongDan.Location = new System.Drawing.Point(12, 43);
            this.lblDuongDan.Name = "lblDuongDan";
            this.lblDuongDan.Text = "Tập tin sao lưu";
            // 
            // txtDuongDan
            // 
            this.txtDuongDan.Location = new System.Drawing.Point(132, 40);
            this.txtDuongDan.Name = "txtDuongDan";
            this.txtDuongDan.Size = new System.Drawing.Size(364, 20);
            this.txtDuongDan.TabIndex = 1;
            // 
            // btnChon
            // 
            this.btnChon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChon.Location = new System.Drawing.Point(12, 74);
            this.btnChon.Name = "btnChon";
            this.btnChon.Size = new System.Drawing.Size(110, 23);
            this.btnChon.TabIndex = 2;
            this.btnChon.Text = "Chọn tập tin...";
            this.btnChon.Click += new System.EventHandler(this.btnChon_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(346, 74);
            this.btnOK.Text = "Phục hồi";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(433, 74);
            // 
            // FrmRestoreDb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 109);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblDuongDan);
            this.Controls.Add(this.txtDuongDan);
            this.Controls.Add(this.btnChon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRestoreDb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phục hồi cơ sở dữ liệu";
            this.Load += new System.EventHandler(this.FrmRestoreDb_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuongDan.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblDatabase;
        private DevExpress.XtraEditors.TextEdit txtDatabase;
        private DevExpress.XtraEditors.LabelControl lblDuongDan;
        private DevExpress.XtraEditors.TextEdit txtDuongDan;
        private DevExpress.XtraEditors.SimpleButton btnChon;
    }
}
