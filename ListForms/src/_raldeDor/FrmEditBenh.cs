using System;
using System.Data;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Editor of a disease of the clinic catalog: code, name, the department that treats it and
    /// a description.
    /// </summary>
    public class FrmEditBenh : FrmEditDanhMucTheoCot
    {
        public FrmEditBenh(Benh benh)
        {
            Init(benh, DanhMucBenh.Instance, () => DanhMucBenh.Instance.NewDoiTuong(), "bệnh");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            AddLookup("PhongBanID", "Phòng ban", false, ((DanhMucDoiTuong)DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan()).DataView, "Ma", "Mã");
            AddMemo("MoTa", "Mô tả");
            this.Name = "FrmEditBenh";
        }
    }
}
