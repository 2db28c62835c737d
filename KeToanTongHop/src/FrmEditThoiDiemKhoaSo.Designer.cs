namespace KeToanTongHop
{
    partial class FrmEditThoiDiemKhoaSo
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
            this.lblThoiDiem = new DevExpress.XtraEditors.LabelControl();
            this.lblDienGiai = new DevExpress.XtraEditors.LabelControl();
            this.dateThoiDiem = new DevExpress.XtraEditors.DateEdit();
            this.txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            // The size is set first: btnOK and btnCancel are anchored to the bottom right.
            this.ClientSize = new System.Drawing.Size(422, 125);
            // 
            // lblThoiDiem
            // 
            this.lblThoiDiem.Location = new System.Drawing.Point(12, 18);
            this.lblThoiDiem.Name = "lblThoiDiem";
            this.lblThoiDiem.Size = new System.Drawing.Size(90, 13);
            this.lblThoiDiem.Text = "Thời điểm khóa sổ";
            // 
            // dateThoiDiem
            // 
            this.dateThoiDiem.Location = new System.Drawing.Point(120, 15);
            this.dateThoiDiem.Name = "dateThoiDiem";
            this.dateThoiDiem.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.dateThoiDiem.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateThoiDiem.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.dateThoiDiem.Size = new System.Drawing.Size(180, 20);
            this.dateThoiDiem.TabIndex = 0;
            // 
            // lblDienGiai
            // 
            this.lblDienGiai.Location = new System.Drawing.Point(12, 48);
            this.lblDienGiai.Name = "lblDienGiai";
            this.lblDienGiai.Size = new System.Drawing.Size(50, 13);
            this.lblDienGiai.Text = "Diễn giải";
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.Location = new System.Drawing.Point(120, 45);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(290, 20);
            this.txtDienGiai.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 90);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 90);
            // 
            // FrmEditThoiDiemKhoaSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblThoiDiem);
            this.Controls.Add(this.dateThoiDiem);
            this.Controls.Add(this.lblDienGiai);
            this.Controls.Add(this.txtDienGiai);
            this.Name = "FrmEditThoiDiemKhoaSo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thời điểm khóa sổ";
            this.Load += new System.EventHandler(this.FrmEditThoiDiemKhoaSo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblThoiDiem;
        private DevExpress.XtraEditors.LabelControl lblDienGiai;
        private DevExpress.XtraEditors.DateEdit dateThoiDiem;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
    }
}
