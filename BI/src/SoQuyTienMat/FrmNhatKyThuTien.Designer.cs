namespace BI.SoQuyTienMat
{
    partial class FrmNhatKyThuTien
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTu = new DevExpress.XtraEditors.LabelControl();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.lblDen = new DevExpress.XtraEditors.LabelControl();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            this.btnDong = new DevExpress.XtraEditors.SimpleButton();
            this.lblTong = new DevExpress.XtraEditors.LabelControl();
            this.ucDigitalNumberTong = new BI.UcDigitalNumber();
            this.grdNhatKy = new DevExpress.XtraGrid.GridControl();
            this.gridViewNhatKy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTu);
            this.pnlTop.Controls.Add(this.dtNgayBatDau);
            this.pnlTop.Controls.Add(this.lblDen);
            this.pnlTop.Controls.Add(this.dtNgayKetThuc);
            this.pnlTop.Controls.Add(this.btnXem);
            this.pnlTop.Controls.Add(this.btnDong);
            this.pnlTop.Controls.Add(this.lblTong);
            this.pnlTop.Controls.Add(this.ucDigitalNumberTong);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 44);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTu
            // 
            this.lblTu.Location = new System.Drawing.Point(10, 15);
            this.lblTu.Name = "lblTu";
            this.lblTu.Size = new System.Drawing.Size(40, 13);
            this.lblTu.Text = "Từ ngày";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.Location = new System.Drawing.Point(60, 12);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Size = new System.Drawing.Size(110, 20);
            this.dtNgayBatDau.TabIndex = 1;
            // 
            // lblDen
            // 
            this.lblDen.Location = new System.Drawing.Point(180, 15);
            this.lblDen.Name = "lblDen";
            this.lblDen.Size = new System.Drawing.Size(45, 13);
            this.lblDen.Text = "Đến ngày";
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.Location = new System.Drawing.Point(235, 12);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Size = new System.Drawing.Size(110, 20);
            this.dtNgayKetThuc.TabIndex = 2;
            // 
            // btnXem
            // 
            this.btnXem.Location = new System.Drawing.Point(355, 10);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(75, 23);
            this.btnXem.TabIndex = 3;
            this.btnXem.Text = "&Xem";
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(435, 10);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(75, 23);
            this.btnDong.TabIndex = 4;
            this.btnDong.Text = "Đó&ng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // lblTong
            // 
            this.lblTong.Location = new System.Drawing.Point(530, 15);
            this.lblTong.Name = "lblTong";
            this.lblTong.Size = new System.Drawing.Size(40, 13);
            this.lblTong.Text = "Tổng";
            // 
            // ucDigitalNumberTong
            // 
            this.ucDigitalNumberTong.DisplayText = "0";
            this.ucDigitalNumberTong.Location = new System.Drawing.Point(580, 8);
            this.ucDigitalNumberTong.Name = "ucDigitalNumberTong";
            this.ucDigitalNumberTong.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTong.TabIndex = 5;
            // 
            // grdNhatKy
            // 
            this.grdNhatKy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNhatKy.Location = new System.Drawing.Point(0, 44);
            this.grdNhatKy.MainView = this.gridViewNhatKy;
            this.grdNhatKy.Name = "grdNhatKy";
            this.grdNhatKy.Size = new System.Drawing.Size(800, 456);
            this.grdNhatKy.TabIndex = 6;
            this.grdNhatKy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNhatKy});
            // 
            // gridViewNhatKy
            // 
            this.gridViewNhatKy.GridControl = this.grdNhatKy;
            this.gridViewNhatKy.Name = "gridViewNhatKy";
            this.gridViewNhatKy.OptionsBehavior.Editable = false;
            this.gridViewNhatKy.OptionsView.ShowFooter = true;
            // 
            // FrmNhatKyThuTien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.grdNhatKy);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmNhatKyThuTien";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sổ nhật ký thu tiền";
            this.Load += new System.EventHandler(this.FrmNhatKy_Load);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private DevExpress.XtraEditors.LabelControl lblTu;
        private DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        private DevExpress.XtraEditors.LabelControl lblDen;
        private DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private DevExpress.XtraEditors.SimpleButton btnDong;
        private DevExpress.XtraEditors.LabelControl lblTong;
        private BI.UcDigitalNumber ucDigitalNumberTong;
        protected DevExpress.XtraGrid.GridControl grdNhatKy;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewNhatKy;
    }
}
