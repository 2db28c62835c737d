/*
 * Carries the header of one invoice as plain auto-properties with no logic of its own.
 * InvoiceDataWS pairs it with the line list and the partner ids, and Convertor turns it into JSON.
 */
using System;

namespace BanHang.QuyetToanThue.DauNam
{
    /// <summary>
    /// Header of one invoice sent to the e-invoice service.
    /// </summary>
    public class InvoiceWS
    {
        /// <summary>
        /// Json.NET uses these property names as keys by default, so renaming any property changes
        /// the text that is sent.
        /// </summary>
        public int InvoiceTypeID { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string BuyerName { get; set; }
        public string BuyerTaxCode { get; set; }
        public string BuyerUnitName { get; set; }
        public string BuyerAddress { get; set; }
        public string BuyerBankAccount { get; set; }
        public int PayMethodID { get; set; }
        public int ReceiveTypeID { get; set; }
        public string ReceiverEmail { get; set; }
        public string ReceiverMobile { get; set; }
        public string ReceiverAddress { get; set; }
        public string ReceiverName { get; set; }
        public string Note { get; set; }
        public string BillCode { get; set; }
        public string CurrencyID { get; set; }
        public double ExchangeRate { get; set; }
        public int InvoiceStatusID { get; set; }
        public DateTime SignedDate { get; set; }
        public long InvoiceNo { get; set; }
        public string InvoiceForm { get; set; }
        public string InvoiceSerial { get; set; }
    }
}
