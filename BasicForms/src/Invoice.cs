/*
 * Plain data holders for invoices. Invoice describes one invoice with a single Details value.
 * Invoice_Upload describes one invoice with an array of Details, and Root_Upload groups a list of
 * Invoice_Upload under an editmode string. None of these classes has methods, validation or
 * conversion logic, so every check and every mapping between the two invoice shapes happens in
 * calling code.
 */
using System;
using System.Collections.Generic;

namespace BasicForms
{
    public class Invoice
    {
        /// <summary>
        /// Typed as object, so any value fits and readers must check or cast its runtime type,
        /// unlike the string key_api in Invoice_Upload.
        /// </summary>
        public object key_api { get; set; }
        public string inv_invoiceAuth_id { get; set; }
        public string inv_originalId { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime inv_invoiceIssuedDate { get; set; }
        public string inv_invoiceSeries { get; set; }
        /// <summary>
        /// An int kept separate from the decimal inv_exchangeRate below; nothing here keeps the two
        /// in step.
        /// </summary>
        public int exchangeRate { get; set; }
        public string so_benh_an { get; set; }
        public string inv_currencyCode { get; set; }
        public decimal inv_exchangeRate { get; set; }
        public string inv_paymentMethodName { get; set; }
        public string inv_buyerDisplayName { get; set; }
        public string inv_buyerLegalName { get; set; }
        public string inv_buyerTaxCode { get; set; }
        public string inv_buyerAddressLine { get; set; }
        public string inv_buyerEmail { get; set; }
        public string inv_buyerBankAccount { get; set; }
        public string inv_buyerBankName { get; set; }
        public decimal inv_TotalAmount { get; set; }
        public decimal inv_discountAmount { get; set; }
        public decimal inv_vatAmount { get; set; }
        public decimal inv_TotalAmountWithoutVat { get; set; }
        public int trang_thai { get; set; }
        public int trang_thai_hd { get; set; }
        public string sobaomat { get; set; }
        public string macqt { get; set; }
        public string hoadon68_id { get; set; }
        public DateTime tdlap { get; set; }
        public string khieu { get; set; }
        /// <summary>
        /// Nullable, so a missing number stays null instead of reading as 0.
        /// </summary>
        public int? shdon { get; set; }
        public object sdhang { get; set; }
        public string dvtte { get; set; }
        public decimal tgia { get; set; }
        public string htttoan { get; set; }
        public object tnmua { get; set; }
        public string ten { get; set; }
        public string mst { get; set; }
        public string dchi { get; set; }
        public object email { get; set; }
        public object stknmua { get; set; }
        public object nganhang_ngmua { get; set; }
        public decimal tgtttbso { get; set; }
        public decimal ttcktmai { get; set; }
        /// <summary>
        /// Nullable, unlike the neighbouring decimal totals, which read as 0 when unset.
        /// </summary>
        public decimal? tgtthue { get; set; }
        public decimal tgtcthue { get; set; }
        public string tthai { get; set; }
        public int tthdon { get; set; }
        public object sbmat { get; set; }
        public string id { get; set; }
        /// <summary>
        /// Decimal here but long? in Invoice_Upload, so copying between the two classes needs an
        /// explicit conversion.
        /// </summary>
        public decimal inv_invoiceNumber { get; set; }
        public object phi_dich_vu { get; set; }
        public object ma_dt { get; set; }
        /// <summary>
        /// A single Details value, whereas Invoice_Upload holds an array.
        /// </summary>
        public Details details { get; set; }
    }

    public class Invoice_Upload
    {
        /// <summary>
        /// Kept as a string, so no date parsing or format check happens in this class.
        /// </summary>
        public string inv_invoiceIssuedDate { get; set; }
        public string inv_invoiceSeries { get; set; }
        public long? inv_invoiceNumber { get; set; }
        public string so_benh_an { get; set; }
        public string inv_currencyCode { get; set; }
        public decimal? inv_exchangeRate { get; set; }      
        public string inv_paymentMethodName { get; set; }
        public string inv_buyerDisplayName { get; set; }
        public string ma_dt { get; set; }
        public string inv_buyerLegalName { get; set; }
        public string inv_buyerTaxCode { get; set; }
        public string inv_buyerAddressLine { get; set; }
        public string inv_buyerEmail { get; set; }    
        public string buyerIdentityCard { get; set; }
        public string buyerTel { get; set; }
        public string sobaomat { get; set; }
        public string inv_buyerBankAccount { get; set; }
        public string inv_buyerBankName { get; set; }
        public string amount_to_word { get; set; }
        public decimal inv_TotalAmount { get; set; }
        public decimal inv_discountAmount { get; set; }
        public decimal inv_vatAmount { get; set; }
        public decimal inv_TotalAmountWithoutVat { get; set; }    
        public string key_api { get; set; }
        public string cccdan { get; set; }
        public int? tlptdoanhthu20 { get; set; }
        public decimal? tgtck20 { get; set; }
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool isDeductionNQ43 { get; set; }
        /// <summary>
        /// Array of line details, null until assigned.
        /// </summary>
        public Details[] details { get; set; }
    }

    public class Root_Upload
    {
        public string editmode { get; set; }
        /// <summary>
        /// Null until assigned, so callers adding entries must create the list first.
        /// </summary>
        public List<Invoice_Upload> data { get; set; }
    }
}
