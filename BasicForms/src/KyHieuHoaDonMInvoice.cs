using System.Collections.Generic;

namespace BasicForms
{
    /// <summary>
    /// Một ký hiệu hóa đơn (dải hóa đơn) do dịch vụ M-Invoice trả về (Invoice68/GetTypeInvoiceSeries).
    /// </summary>
    public class KyHieuHoaDonMInvoice
    {
        public string qlkhsdung_id { get; set; }
        public string khhdon { get; set; }
        public string invoiceForm { get; set; }
        public string invoiceTypeName { get; set; }
    }

    /// <summary>
    /// Ký hiệu hóa đơn dùng trong M_INVOICE (cùng bản ghi với KyHieuHoaDonMInvoice).
    /// </summary>
    public class KyHieuHoaDonInvoice : KyHieuHoaDonMInvoice
    {
    }

    /// <summary>
    /// Danh sách ký hiệu hóa đơn đọc từ JSON; dùng được như List&lt;KyHieuHoaDonInvoice&gt; và
    /// List&lt;KyHieuHoaDonMInvoice&gt;.
    /// </summary>
    public class KyHieuHoaDonList : List<KyHieuHoaDonInvoice>
    {
        public static implicit operator List<KyHieuHoaDonMInvoice>(KyHieuHoaDonList list)
        {
            if (list == null) return null;
            return new List<KyHieuHoaDonMInvoice>(list);
        }
    }

    /// <summary>
    /// Kết quả trả về của dịch vụ khi lấy danh sách ký hiệu hóa đơn.
    /// </summary>
    public class KyHieuHoaDonResult
    {
        public string code { get; set; }
        public string message { get; set; }
        public bool ok { get; set; }
        public KyHieuHoaDonList data { get; set; }
    }
}
