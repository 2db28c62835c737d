/*
 * Defines a closing-transfer rule as a column-based catalog editor: its order number, from and to
 * accounts picked by account number, a required direction chosen from three fixed kinds, a
 * description and a default-selected flag.
 */
using System;
using System.Collections.Generic;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a closing-transfer rule: order, from account, to account, direction, description
    /// and whether it is ticked by default.
    /// </summary>
    public class FrmEditKetChuyen : FrmEditDanhMucTheoCot
    {
        public FrmEditKetChuyen(KetChuyen ketChuyen)
        {
            Init(ketChuyen, DanhMucKetChuyen.Instance, () => DanhMucKetChuyen.Instance.NewDoiTuong(), "kết chuyển");
            AddNumber("SoTT", "Số thứ tự", false);
            // The from and to lookups use the same account list, shown by SoHieu.
            AddLookup("TaiKhoanDiID", "Tài khoản đi", true, ((DanhMucDoiTuong)DanhMucTaiKhoan.Instance).DataView, "SoHieu", "Số hiệu");
            AddLookup("TaiKhoanDenID", "Tài khoản đến", true, ((DanhMucDoiTuong)DanhMucTaiKhoan.Instance).DataView, "SoHieu", "Số hiệu");
            // Keys are the enum values cast to int, so the KieuKetChuyen column receives a number
            // and the labels are only what is shown.
            Dictionary<int, string> kieu = new Dictionary<int, string>();
            kieu.Add((int)KieuKetChuyen.TuDong, "Tự động");
            kieu.Add((int)KieuKetChuyen.NoSangCo, "Nợ sang có");
            kieu.Add((int)KieuKetChuyen.CoSangNo, "Có sang nợ");
            AddChoice("KieuKetChuyen", "Kiểu kết chuyển", true, kieu);
            AddText("DienGiai", "Diễn giải", false);
            AddCheck("Chon", "Chọn sẵn");
            this.Name = "FrmEditKetChuyen";
        }
    }
}
