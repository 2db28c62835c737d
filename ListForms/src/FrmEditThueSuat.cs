using System;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a VAT rate: code, name, rate in percent, and whether sales and purchases offer it.
    /// The rate is shown and typed in percent and stored as the fraction the invoices read (10 % is 0.1).
    /// </summary>
    public class FrmEditThueSuat : FrmEditDanhMucTheoCot
    {
        private readonly DevExpress.XtraEditors.SpinEdit txtMucThueSuat;

        public FrmEditThueSuat(ThueSuat thueSuat)
        {
            Init(thueSuat, DanhMucThueSuat.Instance, () => DanhMucThueSuat.Instance.NewDoiTuong(), "thuế suất");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            txtMucThueSuat = AddNumber("MucThueSuat", "Mức thuế suất (%)", false);
            AddCheck("SuDungKhiBanHang", "Dùng khi bán hàng");
            AddCheck("SuDungKhiMuaHang", "Dùng khi mua hàng");
            this.Name = "FrmEditThueSuat";
        }

        protected override void FillData()
        {
            base.FillData();
            txtMucThueSuat.EditValue = CommonLib.ConvertToDecimal(txtMucThueSuat.EditValue) * 100;
        }

        protected override void SetDoiTuongProperties()
        {
            base.SetDoiTuongProperties();
            _DoiTuong.DataRow["MucThueSuat"] = CommonLib.ConvertToDecimal(txtMucThueSuat.EditValue) / 100;
        }
    }
}
