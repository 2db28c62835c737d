using System;
using System.Data;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a service group: a goods group whose items are not kept in stock, with its VAT
    /// rate and revenue account.
    /// </summary>
    public class FrmEditNhomDichVu : FrmEditDanhMucTheoCot
    {
        public FrmEditNhomDichVu(NhomVatTuHangHoa nhom)
        {
            Init(nhom, DanhMucNhomVatTuHangHoa.Instance, () => DanhMucNhomVatTuHangHoa.Instance.NewDoiTuong(), "nhóm dịch vụ");
            DataView taiKhoan = ((DanhMucDoiTuong)DanhMucTaiKhoan.Instance).DataView;
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            AddLookup("ThueSuatID", "Thuế suất", false, ((DanhMucDoiTuong)DanhMucThueSuat.Instance).DataView, "Ma", "Mã");
            AddLookup("TaiKhoanDoanhThuID", "Tài khoản doanh thu", false, taiKhoan, "SoHieu", "Số hiệu");
            AddLookup("TaiKhoanVatRaID", "Tài khoản VAT đầu ra", false, taiKhoan, "SoHieu", "Số hiệu");
            this.Name = "FrmEditNhomDichVu";
        }

        protected override void NewDefaults(DataRow row)
        {
            if (row.Table.Columns.Contains("LienQuanDenKho")) row["LienQuanDenKho"] = false;
        }
    }
}
