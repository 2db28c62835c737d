using System.Collections.Generic;

namespace BanHang.QuyetToanThue.DauNam
{
    /// <summary>
    /// An invoice with its lines and the partner's own ids, as sent to the e-invoice service.
    /// </summary>
    public class InvoiceDataWS
    {
        public InvoiceWS Invoice { get; set; }
        public List<InvoiceDetailsWS> ListInvoiceDetailsWS { get; set; }
        public long PartnerInvoiceID { get; set; }
        public string PartnerInvoiceStringID { get; set; }
    }
}
