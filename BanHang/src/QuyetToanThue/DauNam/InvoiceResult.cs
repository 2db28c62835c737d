using System;

namespace BanHang.QuyetToanThue.DauNam
{
    /// <summary>
    /// The service's answer for one invoice: Status 0 means accepted, MessLog holds the reason otherwise.
    /// </summary>
    public class InvoiceResult
    {
        public Guid InvoiceGUID { get; set; }
        public int Status { get; set; }
        public string MessLog { get; set; }
    }
}
