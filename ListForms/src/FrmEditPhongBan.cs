using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of phòng ban: a DoiTuongNghiepVu flagged LaPhongBan.
    /// </summary>
    public class FrmEditPhongBan : FrmEditDoiTuongNghiepVuChung
    {
        public FrmEditPhongBan(DoiTuongNghiepVu doiTuong)
            : base(doiTuong)
        {
            this._TenLoai = "phòng ban";
            this.Name = "FrmEditPhongBan";
        }

        protected override void SetLoai(DoiTuongNghiepVu doiTuong)
        {
            doiTuong.LaPhongBan = true;
        }
    }
}
