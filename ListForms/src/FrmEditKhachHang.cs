/*
 * Adapts the shared business-partner editor to customers by setting its type label and overriding
 * SetLoai to mark a partner as a customer.
 */
using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of khách hàng: a DoiTuongNghiepVu flagged LaKhachHang.
    /// </summary>
    public class FrmEditKhachHang : FrmEditDoiTuongNghiepVuChung
    {
        public FrmEditKhachHang(DoiTuongNghiepVu doiTuong)
            : base(doiTuong)
        {
            this._TenLoai = "khách hàng";
            this.Name = "FrmEditKhachHang";
        }

        protected override void SetLoai(DoiTuongNghiepVu doiTuong)
        {
            // Only this flag is set; other type flags such as LaNganHang are left unchanged.
            doiTuong.LaKhachHang = true;
        }
    }
}
