namespace BI
{
    partial class UcBienDongTaiKhoan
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblTu = new DevExpress.XtraEditors.LabelControl();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.lblDen = new DevExpress.XtraEditors.LabelControl();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            this.ucChart = new BI.UcOneSeriesChart();
            this.grdBienDong = new DevExpress.XtraGrid.GridControl();
            this.gridViewBienDong = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.lblTu);
            this.pnlTop.Controls.Add(this.dtNgayBatDau);
            this.pnlTop.Controls.Add(this.lblDen);
            this.pnlTop.Controls.Add(this.dtNgayKetThuc);
            this.pnlTop.Controls.Add(this.btnXem);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(8, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 18);
            this.lblTitle.Text = "";
            // 
            // lblTu
            // 
            this.lblTu.Location = new System.Drawing.Point(8, 36);
            this.lblTu.Name = "lblTu";
            this.lblTu.Size = new System.Drawing.Size(40, 13);
            this.lblTu.Text = "Từ ngày";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.Location = new System.Drawing.Point(60, 33);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Size = new System.Drawing.Size(110, 20);
            this.dtNgayBatDau.TabIndex = 1;
            // 
            // lblDen
            // 
            this.lblDen.Location = new System.Drawing.Point(180, 36);
            this.lblDen.Name = "lblDen";
            this.lblDen.Size = new System.Drawing.Size(45, 13);
            this.lblDen.Text = "Đến ngày";
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.Location = new System.Drawing.Point(235, 33);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Size = new System.Drawing.Size(110, 20);
            this.dtNgayKetThuc.TabIndex = 2;
            // 
            // btnXem
            // 
            this.btnXem.Location = new System.Drawing.Point(355, 31);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(75, 23);
            this.btnXem.TabIndex = 3;
            this.btnXem.Text = "Xem";
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // grdBienDong
            // 
            this.grdBienDong.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdBienDong.Location = new System.Drawing.Point(0, 60);
            this.grdBienDong.MainView = this.gridViewBienDong;
            this.grdBienDong.Name = "grdBienDong";
            this.grdBienDong.Size = new System.Drawing.Size(220, 340);
            this.grdBienDong.TabIndex = 4;
            this.grdBienDong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBienDong});
            // 
            // gridViewBienDong
            // 
            this.gridViewBienDong.GridControl = this.grdBienDong;
            this.gridViewBienDong.Name = "gridViewBienDong";
            this.gridViewBienDong.OptionsBehavior.Editable = false;
            this.gridViewBienDong.OptionsView.ShowGroupPanel = false;
            // 
            // ucChart
            // 
            this.ucChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChart.Location = new System.Drawing.Point(220, 60);
            this.ucChart.Name = "ucChart";
            this.ucChart.Size = new System.Drawing.Size(380, 340);
            this.ucChart.TabIndex = 5;
            // 
            // UcBienDongTaiKhoan
            // 
            this.Controls.Add(this.ucChart);
            this.Controls.Add(this.grdBienDong);
            this.Controls.Add(this.pnlTop);
            this.Name = "UcBienDongTaiKhoan";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.UcBienDongTaiKhoan_Load);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblTu;
        private DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        private DevExpress.XtraEditors.LabelControl lblDen;
        private DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private BI.UcOneSeriesChart ucChart;
        private DevExpress.XtraGrid.GridControl grdBienDong;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBienDong;
    }
}
