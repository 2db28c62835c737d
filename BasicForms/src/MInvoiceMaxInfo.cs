using System.Collections.Generic;

namespace BasicForms
{
    /// <summary>
    /// Thông tin một hóa đơn đã phát hành trên M-Invoice (InvoiceApi78/GetInvoices), cùng dạng
    /// với InvoiceMaxInfo.
    /// </summary>
    public class MInvoiceMaxInfo : InvoiceMaxInfo
    {
    }

    /// <summary>
    /// Kết quả trả về danh sách MInvoiceMaxInfo; kiểm tra ok trước khi dùng data.
    /// </summary>
    public class MInvoiceMaxInfoResult
    {
        public string code { get; set; }
        public string message { get; set; }
        public bool ok { get; set; }
        public List<MInvoiceMaxInfo> data { get; set; }
    }
}
