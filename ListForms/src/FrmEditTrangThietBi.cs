using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a piece of equipment: code, name and where it is kept.
    /// </summary>
    public class FrmEditTrangThietBi : FrmEditDanhMucTheoCot
    {
        public FrmEditTrangThietBi(TrangThietBi trangThietBi)
        {
            Init(trangThietBi, DanhMucTrangThietBi.Instance, () => DanhMucTrangThietBi.Instance.NewDoiTuong(), "trang thiết bị");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            AddText("DiaDiemLuu", "Địa điểm lưu", false);
            this.Name = "FrmEditTrangThietBi";
        }
    }
}
