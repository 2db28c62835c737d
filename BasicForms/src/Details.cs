using System.Collections;

namespace BasicForms
{
    /// <summary>
    /// Phần chi tiết (các dòng hàng) của hóa đơn điện tử gửi lên dịch vụ: data là danh sách
    /// dòng hàng, ItemDetail (dịch vụ hóa đơn cũ) hoặc MItemDetail (M-Invoice).
    /// </summary>
    public class Details
    {
        public IList data { get; set; }
    }
}
