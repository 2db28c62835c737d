namespace KeToanTongHop
{
    partial class FrmEditSoDuTaiKhoan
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
            this.lblTaiKhoan = new DevExpress.XtraEditors.LabelControl();
            this.lblThoiDiem = new DevExpress.XtraEditors.LabelControl();
            this.lblDuNo = new DevExpress.XtraEditors.LabelControl();
            this.lblDuCo = new DevExpress.XtraEditors.LabelControl();
            this.txtDuNo = new DevExpress.XtraEditors.TextEdit();
            this.txtDuCo = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            // The size is set first: btnOK and btnCancel are anchored to the bottom right.
            this.ClientSize = new System.Drawing.Size(422, 180);
            // 
            // lblTaiKhoan
            // 
            this.lblTaiKhoan.Location = new System.Drawing.Point(12, 15);
            this.lblTaiKhoan.Name = "lblTaiKhoan";
            this.lblTaiKhoan.Size = new System.Drawing.Size(300, 13);
            this.lblTaiKhoan.Text = "Tài khoản";
            // 
            // lblThoiDiem
            // 
            this.lblThoiDiem.Location = new System.Drawing.Point(12, 38);
            this.lblThoiDiem.Name = "lblThoiDiem";
            this.lblThoiDiem.Size = new System.Drawing.Size(300, 13);
            this.lblThoiDiem.Text = "Thời điểm khóa sổ";
            // 
            // lblDuNo
            // 
            this.lblDuNo.Location = new System.Drawing.Point(12, 72);
            this.lblDuNo.Name = "lblDuNo";
            this.lblDuNo.Size = new System.Drawing.Size(40, 13);
            this.lblDuNo.Text = "Dư nợ";
            // 
            // txtDuNo
            // 
            this.txtDuNo.Location = new System.Drawing.Point(90, 69);
            this.txtDuNo.Name = "txtDuNo";
            this.txtDuNo.Size = new System.Drawing.Size(180, 20);
            this.txtDuNo.TabIndex = 0;
            // 
            // lblDuCo
            // 
            this.lblDuCo.Location = new System.Drawing.Point(12, 102);
            this.lblDuCo.Name = "lblDuCo";
            this.lblDuCo.Size = new System.Drawing.Size(40, 13);
            this.lblDuCo.Text = "Dư có";
            // 
            // txtDuCo
            // 
            this.txtDuCo.Location = new System.Drawing.Point(90, 99);
            this.txtDuCo.Name = "txtDuCo";
            this.txtDuCo.Size = new System.Drawing.Size(180, 20);
            this.txtDuCo.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 145);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 145);
            // 
            // FrmEditSoDuTaiKhoan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTaiKhoan);
            this.Controls.Add(this.lblThoiDiem);
            this.Controls.Add(this.lblDuNo);
            this.Controls.Add(this.txtDuNo);
            this.Controls.Add(this.lblDuCo);
            this.Controls.Add(this.txtDuCo);
            this.Name = "FrmEditSoDuTaiKhoan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Số dư tài khoản";
            this.Load += new System.EventHandler(this.FrmEditSoDuTaiKhoan_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTaiKhoan;
        private DevExpress.XtraEditors.LabelControl lblThoiDiem;
        private DevExpress.XtraEditors.LabelControl lblDuNo;
        private DevExpress.XtraEditors.LabelControl lblDuCo;
        private DevExpress.XtraEditors.TextEdit txtDuNo;
        private DevExpress.XtraEditors.TextEdit txtDuCo;
    }
}
