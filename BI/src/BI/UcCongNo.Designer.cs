namespace BI
{
    partial class UcCongNo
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
            this.lblThoiDiem = new DevExpress.XtraEditors.LabelControl();
            this.dtThoiDiem = new DevExpress.XtraEditors.DateEdit();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            this.lblTong = new DevExpress.XtraEditors.LabelControl();
            this.grdCongNo = new DevExpress.XtraGrid.GridControl();
            this.gridViewCongNo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.lblThoiDiem);
            this.pnlTop.Controls.Add(this.dtThoiDiem);
            this.pnlTop.Controls.Add(this.btnXem);
            this.pnlTop.Controls.Add(this.lblTong);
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
            // lblThoiDiem
            // 
            this.lblThoiDiem.Location = new System.Drawing.Point(8, 36);
            this.lblThoiDiem.Name = "lblThoiDiem";
            this.lblThoiDiem.Size = new System.Drawing.Size(60, 13);
            this.lblThoiDiem.Text = "Đến ngày";
            // 
            // dtThoiDiem
            // 
            this.dtThoiDiem.Location = new System.Drawing.Point(70, 33);
            this.dtThoiDiem.Name = "dtThoiDiem";
            this.dtThoiDiem.Size = new System.Drawing.Size(110, 20);
            this.dtThoiDiem.TabIndex = 1;
            // 
            // btnXem
            // 
            this.btnXem.Location = new System.Drawing.Point(190, 31);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(75, 23);
            this.btnXem.TabIndex = 2;
            this.btnXem.Text = "Xem";
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // lblTong
            // 
            this.lblTong.Location = new System.Drawing.Point(280, 36);
            this.lblTong.Name = "lblTong";
            this.lblTong.Size = new System.Drawing.Size(300, 13);
            this.lblTong.Text = "";
            // 
            // grdCongNo
            // 
            this.grdCongNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCongNo.Location = new System.Drawing.Point(0, 60);
            this.grdCongNo.MainView = this.gridViewCongNo;
            this.grdCongNo.Name = "grdCongNo";
            this.grdCongNo.Size = new System.Drawing.Size(600, 340);
            this.grdCongNo.TabIndex = 3;
            this.grdCongNo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCongNo});
            // 
            // gridViewCongNo
            // 
            this.gridViewCongNo.GridControl = this.grdCongNo;
            this.gridViewCongNo.Name = "gridViewCongNo";
            this.gridViewCongNo.OptionsBehavior.Editable = false;
            this.gridViewCongNo.OptionsView.ShowGroupPanel = false;
            // 
            // UcCongNo
            // 
            this.Controls.Add(this.grdCongNo);
            this.Controls.Add(this.pnlTop);
            this.Name = "UcCongNo";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.UcCongNo_Load);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblThoiDiem;
        private DevExpress.XtraEditors.DateEdit dtThoiDiem;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private DevExpress.XtraEditors.LabelControl lblTong;
        private DevExpress.XtraGrid.GridControl grdCongNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCongNo;
    }
}
