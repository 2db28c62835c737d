using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of ngân hàng: a DoiTuongNghiepVu flagged LaNganHang.
    /// </summary>
    public class FrmEditNganHang : FrmEditDoiTuongNghiepVuChung
    {
        public FrmEditNganHang(DoiTuongNghiepVu doiTuong)
            : base(doiTuong)
        {
            this._TenLoai = "ngân hàng";
            this.Name = "FrmEditNganHang";
        }

        protected override void SetLoai(DoiTuongNghiepVu doiTuong)
        {
            doiTuong.LaNganHang = true;
        }
    }
}
