using System;
using System.Data;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a membership card class: code, name, discount, points needed to reach it, days
    /// it lasts and a description. Who created or last changed it is recorded.
    /// </summary>
    public class FrmEditHangThe : FrmEditDanhMucTheoCot
    {
        public FrmEditHangThe(HangThe hangThe)
        {
            Init(hangThe, DanhMucHangThe.Instance, () => DanhMucHangThe.Instance.NewDoiTuong(), "hạng thẻ");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            AddNumber("PhanTramCK", "Chiết khấu (%)", false);
            AddNumber("MucDiemDatDuoc", "Mức điểm đạt được", false);
            AddNumber("SoNgayDuyTri", "Số ngày duy trì", false);
            AddMemo("MoTa", "Mô tả");
            this.Name = "FrmEditHangThe";
        }

        protected override void NewDefaults(DataRow row)
        {
            if (row.Table.Columns.Contains("InsertDate")) row["InsertDate"] = CommonLib.GetSystemDateTime();
            if (row.Table.Columns.Contains("CreateByUser")) row["CreateByUser"] = CustomSecurity.User.CurUser.ID;
        }

        protected override void SetDoiTuongProperties()
        {
            base.SetDoiTuongProperties();
            DataRow row = _DoiTuong.DataRow;
            if (row.Table.Columns.Contains("UpdateByUser")) row["UpdateByUser"] = CustomSecurity.User.CurUser.ID;
        }
    }
}
