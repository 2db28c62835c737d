using System;
using System.Data;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Editor of a measured value of a clinic service (e.g. one line of a test result): code,
    /// name, the service it belongs to, its default value and a description.
    /// </summary>
    public class FrmEditThongSoCuaDichVu : FrmEditDanhMucTheoCot
    {
        public FrmEditThongSoCuaDichVu(ThongSoCuaDichVu thongSo)
        {
            Init(thongSo, DanhMucThongSoCuaDichVu.Instance, () => DanhMucThongSoCuaDichVu.Instance.NewDoiTuong(), "thông số của dịch vụ");
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            AddLookup("DichVuID", "Dịch vụ", true, ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).DataView, "Ma", "Mã");
            AddText("ChiSoMacDinh", "Chỉ số mặc định", false);
            AddMemo("MoTa", "Mô tả");
            this.Name = "FrmEditThongSoCuaDichVu";
        }
    }
}
