using System;
using System.Data;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a contact person of a business partner: name, what to ask for when working
    /// with them, and whether the contact is no longer used.
    /// </summary>
    public class FrmEditDoiTuongNghiepVuNhanVien : FrmEditDanhMucTheoCot
    {
        private readonly Guid _DoiTuongNghiepVuID;

        public FrmEditDoiTuongNghiepVuNhanVien(DoiTuongNghiepVuNhanVien nhanVien, Guid doiTuongNghiepVuID)
        {
            _DoiTuongNghiepVuID = doiTuongNghiepVuID;
            Init(nhanVien, DanhMucDoiTuongNghiepVuNhanVien.Instance, () => DanhMucDoiTuongNghiepVuNhanVien.Instance.NewDoiTuong(), "nhân viên của đối tác");
            AddText("Ten", "Tên", true);
            AddMemo("YeuCauKhiLamViec", "Yêu cầu khi làm việc");
            AddCheck("Disable", "Ngừng sử dụng");
            this.Name = "FrmEditDoiTuongNghiepVuNhanVien";
        }

        protected override void NewDefaults(DataRow row)
        {
            row["DoiTuongNghiepVuID"] = _DoiTuongNghiepVuID;
        }
    }
}
