namespace ClinicManagement
{
    partial class FrmEditPhieuQuanLyKetQuaDichVuCLS
    {
        private void InitializeComponent()
        {
            this.lblMa = new DevExpress.XtraEditors.LabelControl();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.lblNgay = new DevExpress.XtraEditors.LabelControl();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.lblBenhNhan = new DevExpress.XtraEditors.LabelControl();
            this.txtBenhNhan = new DevExpress.XtraEditors.TextEdit();
            this.chkDaXuLy = new DevExpress.XtraEditors.CheckEdit();
            this.lblPhieuDangKy = new DevExpress.XtraEditors.LabelControl();
            this.cmbPhieuDangKy = new DevExpress.XtraEditors.LookUpEdit();
            this.lblPhongBan = new DevExpress.XtraEditors.LabelControl();
            this.cmbPhongBan = new DevExpress.XtraEditors.LookUpEdit();
            this.gridKetQua = new DevExpress.XtraGrid.GridControl();
            this.gridViewKetQua = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnThemDichVu = new DevExpress.XtraEditors.SimpleButton();
            this.lblKetLuan = new DevExpress.XtraEditors.LabelControl();
            this.txtKetLuan = new DevExpress.XtraEditors.MemoEdit();
            this.lblCanDan = new DevExpress.XtraEditors.LabelControl();
            this.txtCanDan = new DevExpress.XtraEditors.MemoEdit();
            this.SuspendLayout();
            // 
            // lblMa
            // 
            this.lblMa.Location = new System.Drawing.Point(12, 37);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new System.Drawing.Size(50, 13);
            this.lblMa.Text = "Số phiếu:";
            // 
            // txtMa
            // 
            this.txtMa.Location = new System.Drawing.Point(90, 34);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(160, 20);
            this.txtMa.TabIndex = 0;
            // 
            // lblNgay
            // 
            this.lblNgay.Location = new System.Drawing.Point(270, 37);
            this.lblNgay.Name = "lblNgay";
            this.lblNgay.Size = new System.Drawing.Size(30, 13);
            this.lblNgay.Text = "Ngày:";
            // 
            // dateNgay
            // 
            this.dateNgay.Location = new System.Drawing.Point(310, 34);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Size = new System.Drawing.Size(130, 20);
            this.dateNgay.TabIndex = 1;
            // 
            // lblBenhNhan
            // 
            this.lblBenhNhan.Location = new System.Drawing.Point(270, 65);
            this.lblBenhNhan.Name = "lblBenhNhan";
            this.lblBenhNhan.Size = new System.Drawing.Size(55, 13);
            this.lblBenhNhan.Text = "Bệnh nhân:";
            // 
            // txtBenhNhan
            // 
            this.txtBenhNhan.Location = new System.Drawing.Point(335, 62);
            this.txtBenhNhan.Name = "txtBenhNhan";
            this.txtBenhNhan.Properties.ReadOnly = true;
            this.txtBenhNhan.Size = new System.Drawing.Size(330, 20);
            this.txtBenhNhan.TabIndex = 2;
            this.txtBenhNhan.TabStop = false;
            // 
            // chkDaXuLy
            // 
            this.chkDaXuLy.Location = new System.Drawing.Point(460, 34);
            this.chkDaXuLy.Name = "chkDaXuLy";
            this.chkDaXuLy.Properties.Caption = "Đã xử lý";
            this.chkDaXuLy.Size = new System.Drawing.Size(120, 19);
            this.chkDaXuLy.TabIndex = 3;
            // 
            // lblPhieuDangKy
            // 
            this.lblPhieuDangKy.Location = new System.Drawing.Point(12, 65);
            this.lblPhieuDangKy.Name = "lblPhieuDangKy";
            this.lblPhieuDangKy.Size = new System.Drawing.Size(70, 13);
            this.lblPhieuDangKy.Text = "Phiếu đăng ký:";
            // 
            // cmbPhieuDangKy
            // 
            this.cmbPhieuDangKy.Location = new System.Drawing.Point(90, 62);
            this.cmbPhieuDangKy.Name = "cmbPhieuDangKy";
            this.cmbPhieuDangKy.Size = new System.Drawing.Size(160, 20);
            this.cmbPhieuDangKy.TabIndex = 4;
            this.cmbPhieuDangKy.EditValueChanged += new System.EventHandler(this.cmbPhieuDangKy_EditValueChanged);
            // 
            // lblPhongBan
            // 
            this.lblPhongBan.Location = new System.Drawing.Point(680, 65);
            this.lblPhongBan.Name = "lblPhongBan";
            this.lblPhongBan.Size = new System.Drawing.Size(80, 13);
            this.lblPhongBan.Text = "Phòng thực hiện:";
            // 
            // cmbPhongBan
            // 
            this.cmbPhongBan.Location = new System.Drawing.Point(770, 62);
            this.cmbPhongBan.Name = "cmbPhongBan";
            this.cmbPhongBan.Size = new System.Drawing.Size(234, 20);
            this.cmbPhongBan.TabIndex = 5;
            // 
            // gridKetQua
            // 
            this.gridKetQua.Location = new System.Drawing.Point(12, 92);
            this.gridKetQua.MainView = this.gridViewKetQua;
            this.gridKetQua.Name = "gridKetQua";
            this.gridKetQua.Size = new System.Drawing.Size(992, 302);
            this.gridKetQua.TabIndex = 4;
            this.gridKetQua.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewKetQua });
            // 
            // gridViewKetQua
            // 
            this.gridViewKetQua.GridControl = this.gridKetQua;
            this.gridViewKetQua.Name = "gridViewKetQua";
            // 
            // btnThemDichVu
            // 
            this.btnThemDichVu.Location = new System.Drawing.Point(12, 400);
            this.btnThemDichVu.Name = "btnThemDichVu";
            this.btnThemDichVu.Size = new System.Drawing.Size(120, 23);
            this.btnThemDichVu.TabIndex = 5;
            this.btnThemDichVu.Text = "&Thêm dịch vụ";
            this.btnThemDichVu.Click += new System.EventHandler(this.btnThemDichVu_Click);
            // 
            // lblKetLuan
            // 
            this.lblKetLuan.Location = new System.Drawing.Point(12, 432);
            this.lblKetLuan.Name = "lblKetLuan";
            this.lblKetLuan.Size = new System.Drawing.Size(50, 13);
            this.lblKetLuan.Text = "Kết luận:";
            // 
            // txtKetLuan
            // 
            this.txtKetLuan.Location = new System.Drawing.Point(12, 450);
            this.txtKetLuan.Name = "txtKetLuan";
            this.txtKetLuan.Size = new System.Drawing.Size(490, 160);
            this.txtKetLuan.TabIndex = 6;
            // 
            // lblCanDan
            // 
            this.lblCanDan.Location = new System.Drawing.Point(514, 432);
            this.lblCanDan.Name = "lblCanDan";
            this.lblCanDan.Size = new System.Drawing.Size(50, 13);
            this.lblCanDan.Text = "Căn dặn:";
            // 
            // txtCanDan
            // 
            this.txtCanDan.Location = new System.Drawing.Point(514, 450);
            this.txtCanDan.Name = "txtCanDan";
            this.txtCanDan.Size = new System.Drawing.Size(490, 160);
            this.txtCanDan.TabIndex = 7;
            // 
            // FrmEditPhieuQuanLyKetQuaDichVuCLS
            // 
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.lblNgay);
            this.Controls.Add(this.dateNgay);
            this.Controls.Add(this.lblBenhNhan);
            this.Controls.Add(this.txtBenhNhan);
            this.Controls.Add(this.chkDaXuLy);
            this.Controls.Add(this.lblPhieuDangKy);
            this.Controls.Add(this.cmbPhieuDangKy);
            this.Controls.Add(this.lblPhongBan);
            this.Controls.Add(this.cmbPhongBan);
            this.Controls.Add(this.gridKetQua);
            this.Controls.Add(this.btnThemDichVu);
            this.Controls.Add(this.lblKetLuan);
            this.Controls.Add(this.txtKetLuan);
            this.Controls.Add(this.lblCanDan);
            this.Controls.Add(this.txtCanDan);
            this.Name = "FrmEditPhieuQuanLyKetQuaDichVuCLS";
            this.Text = "Phiếu kết quả dịch vụ cận lâm sàng";
            this.lblTitle.Text = "PHIẾU KẾT QUẢ DỊCH VỤ CẬN LÂM SÀNG";
            this.btnSinhPhieu.Text = "&Sinh hóa đơn / xuất vật tư";
            this.Load += new System.EventHandler(this.FrmEditPhieuQuanLyKetQuaDichVuCLS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected DevExpress.XtraEditors.LabelControl lblMa;
        protected DevExpress.XtraEditors.TextEdit txtMa;
        protected DevExpress.XtraEditors.LabelControl lblNgay;
        protected DevExpress.XtraEditors.DateEdit dateNgay;
        protected DevExpress.XtraEditors.LabelControl lblBenhNhan;
        protected DevExpress.XtraEditors.TextEdit txtBenhNhan;
        protected DevExpress.XtraEditors.CheckEdit chkDaXuLy;
        protected DevExpress.XtraEditors.LabelControl lblPhieuDangKy;
        protected DevExpress.XtraEditors.LookUpEdit cmbPhieuDangKy;
        protected DevExpress.XtraEditors.LabelControl lblPhongBan;
        protected DevExpress.XtraEditors.LookUpEdit cmbPhongBan;
        protected DevExpress.XtraGrid.GridControl gridKetQua;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewKetQua;
        protected DevExpress.XtraEditors.SimpleButton btnThemDichVu;
        protected DevExpress.XtraEditors.LabelControl lblKetLuan;
        protected DevExpress.XtraEditors.MemoEdit txtKetLuan;
        protected DevExpress.XtraEditors.LabelControl lblCanDan;
        protected DevExpress.XtraEditors.MemoEdit txtCanDan;
    }
}
