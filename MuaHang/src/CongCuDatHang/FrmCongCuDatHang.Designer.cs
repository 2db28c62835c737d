namespace MuaHang.CongCuDatHang
{
    partial class FrmCongCuDatHang
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTu;
        private System.Windows.Forms.DateTimePicker dateTu;
        private System.Windows.Forms.Label lblDen;
        private System.Windows.Forms.DateTimePicker dateDen;
        private System.Windows.Forms.Button btnTinh;
        private System.Windows.Forms.Label lblNhaCungCap;
        private System.Windows.Forms.ComboBox cmbNhaCungCap;
        private System.Windows.Forms.Button btnTaoPhieuDatHang;
        private System.Windows.Forms.DataGridView gridHangHoa;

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
            this.lblTu = new System.Windows.Forms.Label();
            this.dateTu = new System.Windows.Forms.DateTimePicker();
            this.lblDen = new System.Windows.Forms.Label();
            this.dateDen = new System.Windows.Forms.DateTimePicker();
            this.btnTinh = new System.Windows.Forms.Button();
            this.lblNhaCungCap = new System.Windows.Forms.Label();
            this.cmbNhaCungCap = new System.Windows.Forms.ComboBox();
            this.btnTaoPhieuDatHang = new System.Windows.Forms.Button();
            this.gridHangHoa = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridHangHoa)).BeginInit();
            this.SuspendLayout();
            this.lblTu.AutoSize = true;
            this.lblTu.Location = new System.Drawing.Point(12, 15);
            this.lblTu.Name = "lblTu";
            this.lblTu.Text = "Bán từ ngày";
            this.dateTu.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTu.Location = new System.Drawing.Point(90, 12);
            this.dateTu.Name = "dateTu";
            this.dateTu.Size = new System.Drawing.Size(100, 20);
            this.dateTu.TabIndex = 0;
            this.lblDen.AutoSize = true;
            this.lblDen.Location = new System.Drawing.Point(200, 15);
            this.lblDen.Name = "lblDen";
            this.lblDen.Text = "đến";
            this.dateDen.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDen.Location = new System.Drawing.Point(235, 12);
            this.dateDen.Name = "dateDen";
            this.dateDen.Size = new System.Drawing.Size(100, 20);
            this.dateDen.TabIndex = 1;
            this.btnTinh.Location = new System.Drawing.Point(345, 10);
            this.btnTinh.Name = "btnTinh";
            this.btnTinh.Size = new System.Drawing.Size(75, 23);
            this.btnTinh.TabIndex = 2;
            this.btnTinh.Text = "Tính";
            this.btnTinh.Click += new System.EventHandler(this.btnTinh_Click);
            this.lblNhaCungCap.AutoSize = true;
            this.lblNhaCungCap.Location = new System.Drawing.Point(440, 15);
            this.lblNhaCungCap.Name = "lblNhaCungCap";
            this.lblNhaCungCap.Text = "Nhà cung cấp";
            this.cmbNhaCungCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNhaCungCap.Location = new System.Drawing.Point(520, 12);
            this.cmbNhaCungCap.Name = "cmbNhaCungCap";
            this.cmbNhaCungCap.Size = new System.Drawing.Size(220, 21);
            this.cmbNhaCungCap.TabIndex = 3;
            this.btnTaoPhieuDatHang.Location = new System.Drawing.Point(750, 10);
            this.btnTaoPhieuDatHang.Name = "btnTaoPhieuDatHang";
            this.btnTaoPhieuDatHang.Size = new System.Drawing.Size(140, 23);
            this.btnTaoPhieuDatHang.TabIndex = 4;
            this.btnTaoPhieuDatHang.Text = "Tạo phiếu đặt hàng";
            this.btnTaoPhieuDatHang.Click += new System.EventHandler(this.btnTaoPhieuDatHang_Click);
            this.gridHangHoa.AllowUserToAddRows = false;
            this.gridHangHoa.AllowUserToDeleteRows = false;
            this.gridHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridHangHoa.Location = new System.Drawing.Point(12, 42);
            this.gridHangHoa.Name = "gridHangHoa";
            this.gridHangHoa.Size = new System.Drawing.Size(880, 440);
            this.gridHangHoa.TabIndex = 5;
            this.ClientSize = new System.Drawing.Size(904, 494);
            this.Controls.Add(this.lblTu);
            this.Controls.Add(this.dateTu);
            this.Controls.Add(this.lblDen);
            this.Controls.Add(this.dateDen);
            this.Controls.Add(this.btnTinh);
            this.Controls.Add(this.lblNhaCungCap);
            this.Controls.Add(this.cmbNhaCungCap);
            this.Controls.Add(this.btnTaoPhieuDatHang);
            this.Controls.Add(this.gridHangHoa);
            this.Name = "FrmCongCuDatHang";
            this.Text = "Công cụ đặt hàng";
            this.Load += new System.EventHandler(this.FrmCongCuDatHang_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridHangHoa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
