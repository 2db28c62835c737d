/*
 * Edits a customer marked as VIP by adding one card-discount field to the common partner editor.
 * The base editor calls the overridden hooks to set the kind, fill, check and save this extra
 * field. Every save sets the customer flag and "VIP" again.
 */
using System;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a loyal (VIP) customer: a customer whose SoHopDong is "VIP" (the filter the VIP
    /// list uses), with the VIP card discount in percent.
    /// </summary>
    public class FrmEditKhachHangThanThiet : FrmEditDoiTuongNghiepVuChung
    {
        private DevExpress.XtraEditors.LabelControl lblChietKhau;
        private DevExpress.XtraEditors.SpinEdit txtChietKhau;

        public FrmEditKhachHangThanThiet(DoiTuongNghiepVu doiTuong)
            : base(doiTuong)
        {
            InitializeComponent();
            this._TenLoai = "khách hàng thân thiết";
        }

        /// <summary>
        /// Sets the kind on the object handed in, with the same two values that SetRieng writes at
        /// save.
        /// </summary>
        protected override void SetLoai(DoiTuongNghiepVu doiTuong)
        {
            doiTuong.LaKhachHang = true;
            doiTuong.SoHopDong = "VIP";
        }

        protected override void FillRieng()
        {
            txtChietKhau.EditValue = CommonLib.ConvertToDecimal(this.DoiTuongNghiepVu.DataRow["ChietKhauTheVIP"]);
        }

        /// <summary>
        /// Accepts 0 to 100 inclusive; for example, 100 passes and 100.5 fails.
        /// </summary>
        protected override void CheckRieng()
        {
            decimal ck = CommonLib.ConvertToDecimal(txtChietKhau.EditValue);
            if (ck < 0 || ck > 100)
                throw new CustomException("Chiết khấu thẻ phải từ 0 đến 100%", ExceptionType.InvalidInputInfo);
        }

        protected override void SetRieng()
        {
            this.DoiTuongNghiepVu.LaKhachHang = true;
            this.DoiTuongNghiepVu.SoHopDong = "VIP";
            // The int cast cuts off any fraction toward zero, so 12.7 is stored as 12.
            this.DoiTuongNghiepVu.ChietKhauTheVIP = (int)CommonLib.ConvertToDecimal(txtChietKhau.EditValue);
        }

        private void InitializeComponent()
        {
            this.lblChietKhau = new DevExpress.XtraEditors.LabelControl();
            this.txtChietKhau = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChietKhau.Properties)).BeginInit();
            this.SuspendLayout();
            this.lblChietKhau.Location = new System.Drawing.Point(12, 222);
            this.lblChietKhau.Name = "lblChietKhau";
            this.lblChietKhau.Text = "Chiết khấu thẻ (%)";
            this.txtChietKhau.Location = new System.Drawing.Point(120, 219);
            this.txtChietKhau.Name = "txtChietKhau";
            this.txtChietKhau.Size = new System.Drawing.Size(80, 20);
            this.txtChietKhau.TabIndex = 8;
            this.Controls.Add(this.lblChietKhau);
            this.Controls.Add(this.txtChietKhau);
            this.Name = "FrmEditKhachHangThanThiet";
            ((System.ComponentModel.ISupportInitialize)(this.txtChietKhau.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
