/*
 * One invoice line in the form the e-invoice service expects; lines are held in
 * InvoiceDataWS.ListInvoiceDetailsWS and serialized to JSON by Convertor.ObjectToString.
 */
namespace BanHang.QuyetToanThue.DauNam
{
    /// <summary>
    /// One line of an invoice sent to the e-invoice service.
    /// </summary>
    public class InvoiceDetailsWS
    {
        public string ItemName { get; set; }
        public string UnitName { get; set; }
        public double Qty { get; set; }
        public double Price { get; set; }
        public double Amount { get; set; }
        public int TaxRateID { get; set; }
        public double TaxAmount { get; set; }
        public bool IsDiscount { get; set; }
        /// <summary>
        /// IsIncrease is nullable, so when it is left unset it is written to the JSON as null, not
        /// false.
        /// </summary>
        public bool? IsIncrease { get; set; }
        public int ItemTypeID { get; set; }
        public string UserDefineDetails { get; set; }
    }
}
