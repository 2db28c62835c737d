namespace ListForms._raldeDor
{
    partial class UcPhieuInfo_V2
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblSTT = new DevExpress.XtraEditors.LabelControl();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.cmbBacSy = new CustomControls.MultiSearchDropDown();
            this.cmbPhongBan = new CustomControls.MultiSearchDropDown();
            this.cmbThuNgan = new CustomControls.MultiSearchDropDown();
            this.txtGhiChu = new DevExpress.XtraEditors.TextEdit();
            this.chkDaThuTien = new DevExpress.XtraEditors.CheckEdit();
            this.chkDungBHYT = new DevExpress.XtraEditors.CheckEdit();
            this.chkKhachCongTy = new DevExpress.XtraEditors.CheckEdit();
            this.chkDaXuLy = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.lblSTT);
            this.groupControl1.Controls.Add(this.txtMa);
            this.groupControl1.Controls.Add(this.dateNgay);
            this.groupControl1.Controls.Add(this.cmbBacSy);
            this.groupControl1.Controls.Add(this.cmbPhongBan);
            this.groupControl1.Controls.Add(this.cmbThuNgan);
            this.groupControl1.Controls.Add(this.txtGhiChu);
            this.groupControl1.Controls.Add(this.chkDaThuTien);
            this.groupControl1.Controls.Add(this.chkDungBHYT);
            this.groupControl1.Controls.Add(this.chkKhachCongTy);
            this.groupControl1.Controls.Add(this.chkDaXuLy);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(460, 188);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Thông tin phiếu";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Số phiếu";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(250, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Ngày";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 58);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Bác sỹ";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(250, 58);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Phòng";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 84);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Thu ngân";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(250, 84);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = "STT";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(10, 110);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Ghi chú";
            // 
            // lblSTT
            // 
            this.lblSTT.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSTT.Appearance.Options.UseFont = true;
            this.lblSTT.Location = new System.Drawing.Point(300, 84);
            this.lblSTT.Name = "lblSTT";
            this.lblSTT.TabIndex = 8;
            this.lblSTT.Text = "0";
            // 
            // txtMa
            // 
            this.txtMa.Location = new System.Drawing.Point(80, 29);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(150, 20);
            this.txtMa.TabIndex = 9;
            // 
            // dateNgay
            // 
            this.dateNgay.Location = new System.Drawing.Point(300, 29);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Size = new System.Drawing.Size(150, 20);
            this.dateNgay.TabIndex = 10;
            // 
            // cmbBacSy
            // 
            this.cmbBacSy.Location = new System.Drawing.Point(80, 55);
            this.cmbBacSy.Name = "cmbBacSy";
            this.cmbBacSy.Size = new System.Drawing.Size(150, 20);
            this.cmbBacSy.TabIndex = 11;
            this.cmbBacSy.PopupWidth = 328;
            this.cmbBacSy.ShowAddButton = false;
            // 
            // cmbPhongBan
            // 
            this.cmbPhongBan.Location = new System.Drawing.Point(300, 55);
            this.cmbPhongBan.Name = "cmbPhongBan";
            this.cmbPhongBan.Size = new System.Drawing.Size(150, 20);
            this.cmbPhongBan.TabIndex = 12;
            this.cmbPhongBan.PopupWidth = 328;
            this.cmbPhongBan.ShowAddButton = false;
            // 
            // cmbThuNgan
            // 
            this.cmbThuNgan.Location = new System.Drawing.Point(80, 81);
            this.cmbThuNgan.Name = "cmbThuNgan";
            this.cmbThuNgan.Size = new System.Drawing.Size(150, 20);
            this.cmbThuNgan.TabIndex = 13;
            this.cmbThuNgan.PopupWidth = 328;
            this.cmbThuNgan.ShowAddButton = false;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Location = new System.Drawing.Point(80, 107);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(370, 20);
            this.txtGhiChu.TabIndex = 14;
            // 
            // chkDaThuTien
            // 
            this.chkDaThuTien.Location = new System.Drawing.Point(10, 136);
            this.chkDaThuTien.Name = "chkDaThuTien";
            this.chkDaThuTien.Properties.Caption = "Đã thu tiền";
            this.chkDaThuTien.Size = new System.Drawing.Size(200, 19);
            this.chkDaThuTien.TabIndex = 15;
            // 
            // chkDungBHYT
            // 
            this.chkDungBHYT.Location = new System.Drawing.Point(220, 136);
            this.chkDungBHYT.Name = "chkDungBHYT";
            this.chkDungBHYT.Properties.Caption = "Dùng BHYT";
            this.chkDungBHYT.Size = new System.Drawing.Size(110, 19);
            this.chkDungBHYT.TabIndex = 16;
            // 
            // chkKhachCongTy
            // 
            this.chkKhachCongTy.Location = new System.Drawing.Point(10, 160);
            this.chkKhachCongTy.Name = "chkKhachCongTy";
            this.chkKhachCongTy.Properties.Caption = "Khách công ty";
            this.chkKhachCongTy.Size = new System.Drawing.Size(200, 19);
            this.chkKhachCongTy.TabIndex = 17;
            // 
            // chkDaXuLy
            // 
            this.chkDaXuLy.Location = new System.Drawing.Point(220, 160);
            this.chkDaXuLy.Name = "chkDaXuLy";
            this.chkDaXuLy.Properties.Caption = "Đã xử lý";
            this.chkDaXuLy.Size = new System.Drawing.Size(110, 19);
            this.chkDaXuLy.TabIndex = 18;
            this.chkDungBHYT.CheckedChanged += new System.EventHandler(this.chkDungBHYT_CheckedChanged);
            // 
            // UcPhieuInfo_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "UcPhieuInfo_V2";
            this.Size = new System.Drawing.Size(460, 188);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        public DevExpress.XtraEditors.GroupControl groupControl1;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.LabelControl labelControl6;
        public DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.LabelControl lblSTT;
        public DevExpress.XtraEditors.TextEdit txtMa;
        public DevExpress.XtraEditors.DateEdit dateNgay;
        public CustomControls.MultiSearchDropDown cmbBacSy;
        public CustomControls.MultiSearchDropDown cmbPhongBan;
        public CustomControls.MultiSearchDropDown cmbThuNgan;
        public DevExpress.XtraEditors.TextEdit txtGhiChu;
        public DevExpress.XtraEditors.CheckEdit chkDaThuTien;
        public DevExpress.XtraEditors.CheckEdit chkDungBHYT;
        public DevExpress.XtraEditors.CheckEdit chkKhachCongTy;
        public DevExpress.XtraEditors.CheckEdit chkDaXuLy;
    }
}
