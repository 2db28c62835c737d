namespace BI
{
    partial class UcDashBoard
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
            this.lblThoiDiem = new DevExpress.XtraEditors.LabelControl();
            this.dtThoiDiem = new DevExpress.XtraEditors.DateEdit();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            this.lblTienMat = new DevExpress.XtraEditors.LabelControl();
            this.ucDigitalNumberTienMat = new BI.UcDigitalNumber();
            this.lblTienGuiNganHang = new DevExpress.XtraEditors.LabelControl();
            this.ucDigitalNumberTienGuiNganHang = new BI.UcDigitalNumber();
            this.lblHangHoa = new DevExpress.XtraEditors.LabelControl();
            this.ucDigitalNumberHangHoa = new BI.UcDigitalNumber();
            this.lblPhaiThu = new DevExpress.XtraEditors.LabelControl();
            this.ucDigitalNumberPhaiThu = new BI.UcDigitalNumber();
            this.lblPhaiTra = new DevExpress.XtraEditors.LabelControl();
            this.ucDigitalNumberPhaiTra = new BI.UcDigitalNumber();
            this.SuspendLayout();
            // 
            // lblThoiDiem
            // 
            this.lblThoiDiem.Location = new System.Drawing.Point(12, 15);
            this.lblThoiDiem.Name = "lblThoiDiem";
            this.lblThoiDiem.Size = new System.Drawing.Size(60, 13);
            this.lblThoiDiem.Text = "Đến ngày";
            // 
            // dtThoiDiem
            // 
            this.dtThoiDiem.Location = new System.Drawing.Point(80, 12);
            this.dtThoiDiem.Name = "dtThoiDiem";
            this.dtThoiDiem.Size = new System.Drawing.Size(110, 20);
            this.dtThoiDiem.TabIndex = 0;
            // 
            // btnXem
            // 
            this.btnXem.Location = new System.Drawing.Point(200, 10);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(75, 23);
            this.btnXem.TabIndex = 1;
            this.btnXem.Text = "Xem";
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // lblTienMat
            // 
            this.lblTienMat.Location = new System.Drawing.Point(12, 57);
            this.lblTienMat.Name = "lblTienMat";
            this.lblTienMat.Size = new System.Drawing.Size(140, 13);
            this.lblTienMat.Text = "Tiền mặt";
            // 
            // ucDigitalNumberTienMat
            // 
            this.ucDigitalNumberTienMat.DisplayText = "0";
            this.ucDigitalNumberTienMat.Location = new System.Drawing.Point(160, 50);
            this.ucDigitalNumberTienMat.Name = "ucDigitalNumberTienMat";
            this.ucDigitalNumberTienMat.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTienMat.TabIndex = 2;
            // 
            // lblTienGuiNganHang
            // 
            this.lblTienGuiNganHang.Location = new System.Drawing.Point(12, 92);
            this.lblTienGuiNganHang.Name = "lblTienGuiNganHang";
            this.lblTienGuiNganHang.Size = new System.Drawing.Size(140, 13);
            this.lblTienGuiNganHang.Text = "Tiền gửi ngân hàng";
            // 
            // ucDigitalNumberTienGuiNganHang
            // 
            this.ucDigitalNumberTienGuiNganHang.DisplayText = "0";
            this.ucDigitalNumberTienGuiNganHang.Location = new System.Drawing.Point(160, 85);
            this.ucDigitalNumberTienGuiNganHang.Name = "ucDigitalNumberTienGuiNganHang";
            this.ucDigitalNumberTienGuiNganHang.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTienGuiNganHang.TabIndex = 3;
            // 
            // lblHangHoa
            // 
            this.lblHangHoa.Location = new System.Drawing.Point(12, 127);
            this.lblHangHoa.Name = "lblHangHoa";
            this.lblHangHoa.Size = new System.Drawing.Size(140, 13);
            this.lblHangHoa.Text = "Hàng hóa trong kho";
            // 
            // ucDigitalNumberHangHoa
            // 
            this.ucDigitalNumberHangHoa.DisplayText = "0";
            this.ucDigitalNumberHangHoa.Location = new System.Drawing.Point(160, 120);
            this.ucDigitalNumberHangHoa.Name = "ucDigitalNumberHangHoa";
            this.ucDigitalNumberHangHoa.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberHangHoa.TabIndex = 4;
            // 
            // lblPhaiThu
            // 
            this.lblPhaiThu.Location = new System.Drawing.Point(12, 162);
            this.lblPhaiThu.Name = "lblPhaiThu";
            this.lblPhaiThu.Size = new System.Drawing.Size(140, 13);
            this.lblPhaiThu.Text = "Phải thu khách hàng";
            // 
            // ucDigitalNumberPhaiThu
            // 
            this.ucDigitalNumberPhaiThu.DisplayText = "0";
            this.ucDigitalNumberPhaiThu.Location = new System.Drawing.Point(160, 155);
            this.ucDigitalNumberPhaiThu.Name = "ucDigitalNumberPhaiThu";
            this.ucDigitalNumberPhaiThu.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberPhaiThu.TabIndex = 5;
            // 
            // lblPhaiTra
            // 
            this.lblPhaiTra.Location = new System.Drawing.Point(12, 197);
            this.lblPhaiTra.Name = "lblPhaiTra";
            this.lblPhaiTra.Size = new System.Drawing.Size(140, 13);
            this.lblPhaiTra.Text = "Phải trả người bán";
            // 
            // ucDigitalNumberPhaiTra
            // 
            this.ucDigitalNumberPhaiTra.DisplayText = "0";
            this.ucDigitalNumberPhaiTra.Location = new System.Drawing.Point(160, 190);
            this.ucDigitalNumberPhaiTra.Name = "ucDigitalNumberPhaiTra";
            this.ucDigitalNumberPhaiTra.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberPhaiTra.TabIndex = 6;
            // 
            // UcDashBoard
            // 
            this.Controls.Add(this.lblThoiDiem);
            this.Controls.Add(this.dtThoiDiem);
            this.Controls.Add(this.btnXem);
            this.Controls.Add(this.lblTienMat);
            this.Controls.Add(this.ucDigitalNumberTienMat);
            this.Controls.Add(this.lblTienGuiNganHang);
            this.Controls.Add(this.ucDigitalNumberTienGuiNganHang);
            this.Controls.Add(this.lblHangHoa);
            this.Controls.Add(this.ucDigitalNumberHangHoa);
            this.Controls.Add(this.lblPhaiThu);
            this.Controls.Add(this.ucDigitalNumberPhaiThu);
            this.Controls.Add(this.lblPhaiTra);
            this.Controls.Add(this.ucDigitalNumberPhaiTra);
            this.Name = "UcDashBoard";
            this.Size = new System.Drawing.Size(360, 240);
            this.Load += new System.EventHandler(this.UcDashBoard_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblThoiDiem;
        private DevExpress.XtraEditors.DateEdit dtThoiDiem;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private DevExpress.XtraEditors.LabelControl lblTienMat;
        private BI.UcDigitalNumber ucDigitalNumberTienMat;
        private DevExpress.XtraEditors.LabelControl lblTienGuiNganHang;
        private BI.UcDigitalNumber ucDigitalNumberTienGuiNganHang;
        private DevExpress.XtraEditors.LabelControl lblHangHoa;
        private BI.UcDigitalNumber ucDigitalNumberHangHoa;
        private DevExpress.XtraEditors.LabelControl lblPhaiThu;
        private BI.UcDigitalNumber ucDigitalNumberPhaiThu;
        private DevExpress.XtraEditors.LabelControl lblPhaiTra;
        private BI.UcDigitalNumber ucDigitalNumberPhaiTra;
    }
}
