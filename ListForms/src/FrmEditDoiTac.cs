using System;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a partner: a customer, a supplier or both (at least one must be ticked).
    /// </summary>
    public class FrmEditDoiTac : FrmEditDoiTuongNghiepVuChung
    {
        private DevExpress.XtraEditors.CheckEdit chkKhachHang;
        private DevExpress.XtraEditors.CheckEdit chkNhaCungCap;

        public FrmEditDoiTac(DoiTuongNghiepVu doiTuong)
            : base(doiTuong)
        {
            InitializeComponent();
            this._TenLoai = "đối tác";
        }

        protected override void FillRieng()
        {
            // Only a stored partner loads the flags. A new one starts with both boxes unticked, so
            // CheckRieng makes the user tick one.
            if (_EditState == EditState.Modifying)
            {
                chkKhachHang.Checked = CommonLib.ConvertToBoolean(this.DoiTuongNghiepVu.DataRow["LaKhachHang"]);
                chkNhaCungCap.Checked = CommonLib.ConvertToBoolean(this.DoiTuongNghiepVu.DataRow["LaNhaCungCap"]);
            }
        }

        protected override void CheckRieng()
        {
            if (!chkKhachHang.Checked && !chkNhaCungCap.Checked)
                throw new CustomException("Phải chọn đối tác là khách hàng hay nhà cung cấp", ExceptionType.LackOfInputInfo);
        }

        protected override void SetRieng()
        {
            // Both flags are written, so a partner may be customer and supplier at once.
            this.DoiTuongNghiepVu.LaKhachHang = chkKhachHang.Checked;
            this.DoiTuongNghiepVu.LaNhaCungCap = chkNhaCungCap.Checked;
        }

        private void InitializeComponent()
        {
            this.chkKhachHang = new DevExpress.XtraEditors.CheckEdit();
            this.chkNhaCungCap = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKhachHang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNhaCungCap.Properties)).BeginInit();
            this.SuspendLayout();
            this.chkKhachHang.Location = new System.Drawing.Point(118, 220);
            this.chkKhachHang.Name = "chkKhachHang";
            this.chkKhachHang.Properties.Caption = "Khách hàng";
            this.chkKhachHang.Size = new System.Drawing.Size(110, 19);
            this.chkKhachHang.TabIndex = 8;
            this.chkNhaCungCap.Location = new System.Drawing.Point(238, 220);
            this.chkNhaCungCap.Name = "chkNhaCungCap";
            this.chkNhaCungCap.Properties.Caption = "Nhà cung cấp";
            this.chkNhaCungCap.Size = new System.Drawing.Size(110, 19);
            this.chkNhaCungCap.TabIndex = 9;
            this.Controls.Add(this.chkKhachHang);
            this.Controls.Add(this.chkNhaCungCap);
            this.Name = "FrmEditDoiTac";
            ((System.ComponentModel.ISupportInitialize)(this.chkKhachHang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNhaCungCap.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
