using System;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Editor of a booking channel (how patients register for an examination): code, name,
    /// address and note.
    /// </summary>
    public class FrmEditKenhDangKyKham : FrmEditDanhMucTheoCot
    {
        public FrmEditKenhDangKyKham(KenhDangKyKham kenh)
        {
            Init(kenh, DanhMucKenhDangKyKham.Instance, () => DanhMucKenhDangKyKham.Instance.NewDoiTuong(), "kênh đăng ký khám");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            AddText("DiaChi", "Địa chỉ", false);
            AddMemo("GhiChu", "Ghi chú");
            this.Name = "FrmEditKenhDangKyKham";
        }
    }
}
