using Lists;

namespace BanLe
{
    /// <summary>
    /// Nạp lại danh mục hàng hóa trong luồng nền (màn hình bán lẻ bản 2016 gọi khi mở).
    /// </summary>
    public static class FrmList_2011
    {
        public static void ReloadDanhMuc()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }
    }
}
