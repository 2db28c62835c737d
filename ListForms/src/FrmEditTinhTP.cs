using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a province or city: code and name.
    /// </summary>
    public class FrmEditTinhTP : FrmEditDanhMucTheoCot
    {
        public FrmEditTinhTP(TinhThanh tinhThanh)
        {
            Init(tinhThanh, DanhMucTinhThanh.Instance, () => DanhMucTinhThanh.Instance.NewDoiTuong(), "tỉnh/thành phố");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            this.Name = "FrmEditTinhTP";
        }
    }
}
