using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a VAT rate: code, name, rate in percent, and whether sales and purchases offer it.
    /// </summary>
    public class FrmEditThueSuat : FrmEditDanhMucTheoCot
    {
        public FrmEditThueSuat(ThueSuat thueSuat)
        {
            Init(thueSuat, DanhMucThueSuat.Instance, () => DanhMucThueSuat.Instance.NewDoiTuong(), "thuế suất");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            AddNumber("MucThueSuat", "Mức thuế suất (%)", false);
            AddCheck("SuDungKhiBanHang", "Dùng khi bán hàng");
            AddCheck("SuDungKhiMuaHang", "Dùng khi mua hàng");
            this.Name = "FrmEditThueSuat";
        }
    }
}
