namespace KeToanTongHop
{
    partial class FrmKhoaSoVaChotSoDu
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
            this.dateThoiDiem = new DevExpress.XtraEditors.DateEdit();
            this.lblKhoaSoCuoi = new DevExpress.XtraEditors.LabelControl();
            this.chkTinhDuTaiKhoanAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkTinhDuTonKho = new DevExpress.XtraEditors.CheckEdit();
            this.lblTrangThai = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // The size is set first: btnOK and btnCancel are anchored to the bottom right.
            this.ClientSize = new System.Drawing.Size(422, 190);
            // 
            // lblThoiDiem
            // 
            this.lblThoiDiem.Location = new System.Drawing.Point(12, 18);
            this.lblThoiDiem.Name = "lblThoiDiem";
            this.lblThoiDiem.Size = new System.Drawing.Size(100, 13);
            this.lblThoiDiem.Text = "Khóa sổ tại thời điểm";
            // 
            // dateThoiDiem
            // 
            this.dateThoiDiem.Location = new System.Drawing.Point(130, 15);
            this.dateThoiDiem.Name = "dateThoiDiem";
            this.dateThoiDiem.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.dateThoiDiem.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateThoiDiem.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.dateThoiDiem.Size = new System.Drawing.Size(180, 20);
            this.dateThoiDiem.TabIndex = 0;
            // 
            // lblKhoaSoCuoi
            // 
            this.lblKhoaSoCuoi.Location = new System.Drawing.Point(12, 45);
            this.lblKhoaSoCuoi.Name = "lblKhoaSoCuoi";
            this.lblKhoaSoCuoi.Size = new System.Drawing.Size(390, 13);
            this.lblKhoaSoCuoi.Text = "";
            // 
            // chkTinhDuTaiKhoanAll
            // 
            this.chkTinhDuTaiKhoanAll.Location = new System.Drawing.Point(10, 70);
            this.chkTinhDuTaiKhoanAll.Name = "chkTinhDuTaiKhoanAll";
            this.chkTinhDuTaiKhoanAll.Properties.Caption = "Chốt số dư tất cả các tài khoản (bỏ chọn: chỉ 111, 112, 131, 331, 411)";
            this.chkTinhDuTaiKhoanAll.Size = new System.Drawing.Size(400, 19);
            this.chkTinhDuTaiKhoanAll.TabIndex = 1;
            // 
            // chkTinhDuTonKho
            // 
            this.chkTinhDuTonKho.Location = new System.Drawing.Point(10, 95);
            this.chkTinhDuTonKho.Name = "chkTinhDuTonKho";
            this.chkTinhDuTonKho.Properties.Caption = "Chốt tồn kho các kho";
            this.chkTinhDuTonKho.Size = new System.Drawing.Size(400, 19);
            this.chkTinhDuTonKho.TabIndex = 2;
            // 
            // lblTrangThai
            // 
            this.lblTrangThai.Location = new System.Drawing.Point(12, 125);
            this.lblTrangThai.Name = "lblTrangThai";
            this.lblTrangThai.Size = new System.Drawing.Size(390, 13);
            this.lblTrangThai.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 155);
            this.btnOK.Text = "Khóa sổ";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 155);
            // 
            // FrmKhoaSoVaChotSoDu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblThoiDiem);
            this.Controls.Add(this.dateThoiDiem);
            this.Controls.Add(this.lblKhoaSoCuoi);
            this.Controls.Add(this.chkTinhDuTaiKhoanAll);
            this.Controls.Add(this.chkTinhDuTonKho);
            this.Controls.Add(this.lblTrangThai);
            this.Name = "FrmKhoaSoVaChotSoDu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Khóa sổ và chốt số dư";
            this.Load += new System.EventHandler(this.FrmKhoaSoVaChotSoDu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblThoiDiem;
        private DevExpress.XtraEditors.DateEdit dateThoiDiem;
        private DevExpress.XtraEditors.LabelControl lblKhoaSoCuoi;
        private DevExpress.XtraEditors.CheckEdit chkTinhDuTaiKhoanAll;
        private DevExpress.XtraEditors.CheckEdit chkTinhDuTonKho;
        private DevExpress.XtraEditors.LabelControl lblTrangThai;
    }
}
