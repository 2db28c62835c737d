using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of nhân viên: a DoiTuongNghiepVu flagged LaNhanVien.
    /// </summary>
    public class FrmEditNhanVien : FrmEditDoiTuongNghiepVuChung
    {
        public FrmEditNhanVien(DoiTuongNghiepVu doiTuong)
            : base(doiTuong)
        {
            this._TenLoai = "nhân viên";
            this.Name = "FrmEditNhanVien";
        }

        protected override void SetLoai(DoiTuongNghiepVu doiTuong)
        {
            doiTuong.LaNhanVien = true;
        }
    }
}
