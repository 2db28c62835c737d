namespace KeToanTongHop
{
    partial class FrmDocTonKhoTuExcel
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblKho = new DevExpress.XtraEditors.LabelControl();
            this.cmbKho = new DevExpress.XtraEditors.LookUpEdit();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.btnChonFile = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // The size is set first: btnOK and btnCancel are anchored to the bottom right.
            this.ClientSize = new System.Drawing.Size(422, 125);
            // 
            // lblKho
            // 
            this.lblKho.Location = new System.Drawing.Point(12, 18);
            this.lblKho.Name = "lblKho";
            this.lblKho.Size = new System.Drawing.Size(40, 13);
            this.lblKho.Text = "Kho";
            // 
            // cmbKho
            // 
            this.cmbKho.Location = new System.Drawing.Point(80, 15);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.Size = new System.Drawing.Size(250, 20);
            this.cmbKho.TabIndex = 0;
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 48);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(40, 13);
            this.lblFile.Text = "File";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(80, 45);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(250, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // btnChonFile
            // 
            this.btnChonFile.Location = new System.Drawing.Point(335, 44);
            this.btnChonFile.Name = "btnChonFile";
            this.btnChonFile.Size = new System.Drawing.Size(75, 23);
            this.btnChonFile.TabIndex = 2;
            this.btnChonFile.Text = "Chọn...";
            this.btnChonFile.Click += new System.EventHandler(this.btnChonFile_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 90);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 90);
            // 
            // FrmDocTonKhoTuExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblKho);
            this.Controls.Add(this.cmbKho);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnChonFile);
            this.Name = "FrmDocTonKhoTuExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Đọc tồn kho từ file Excel";
            this.Load += new System.EventHandler(this.FrmDocTonKhoTuExcel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblKho;
        private DevExpress.XtraEditors.LookUpEdit cmbKho;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private DevExpress.XtraEditors.SimpleButton btnChonFile;
    }
}
