/*
 * Holds one invoice record as a flat set of public settable properties with no behavior of its
 * own, so callers fill and read it directly in any order. Two parallel groups of names appear, one
 * prefixed inv_ and one with short names, and nothing here links or keeps them in step.
 */
using System;
 namespace BasicForms
 {
	public class InvoiceMaxInfo
	{
						
		/// <summary>
		/// Typed object, like several members below, so it can hold any runtime value; readers must
		/// cast or check the type.
		/// </summary>
		public object key_api { get; set; }
		public string inv_invoiceAuth_id { get; set; }
		public string inv_originalId { get; set; }
		public DateTime? inv_invoiceIssuedDate { get; set; }
		public string inv_invoiceSeries { get; set; }
		/// <summary>
		/// This is int? while inv_exchangeRate and tgia are decimal?, so a fractional rate such as
		/// 23.5 fits only those two.
		/// </summary>
		public int? exchangeRate { get; set; }
		public string so_benh_an { get; set; }
		public string inv_currencyCode { get; set; }
		public decimal? inv_exchangeRate { get; set; }
		public string inv_paymentMethodName { get; set; }
		public string inv_buyerDisplayName { get; set; }
		public string inv_buyerLegalName { get; set; }
		public string inv_buyerTaxCode { get; set; }
		public string inv_buyerAddressLine { get; set; }
		public string inv_buyerEmail { get; set; }
		public string inv_buyerBankAccount { get; set; }
		public string inv_buyerBankName { get; set; }
		public decimal? inv_TotalAmount { get; set; }
		public decimal? inv_discountAmount { get; set; }
		public decimal? inv_vatAmount { get; set; }
		public decimal? inv_TotalAmountWithoutVat { get; set; }
		public int? trang_thai { get; set; }
		public int? trang_thai_hd { get; set; }
		public string sobaomat { get; set; }
		public string macqt { get; set; }
		public string hoadon68_id { get; set; }
		/// <summary>
		/// Unlike inv_invoiceIssuedDate this is not nullable, so a new instance holds
		/// DateTime.MinValue here until it is set.
		/// </summary>
		public DateTime tdlap { get; set; }
		public string khieu { get; set; }
		public int? shdon { get; set; }
		public Object sdhang { get; set; }
		public string dvtte { get; set; }
		public decimal? tgia { get; set; }
		public string htttoan { get; set; }
		public Object tnmua { get; set; }
		public string ten { get; set; }
		public string mst { get; set; }
		public string dchi { get; set; }
		public object email { get; set; }
		public object stknmua { get; set; }
		public object nganhang_ngmua { get; set; }
		public decimal? tgtttbso { get; set; }
		public decimal? ttcktmai { get; set; }
		public decimal? tgtthue { get; set; }
		public decimal? tgtcthue { get; set; }
		public string tthai { get; set; }
		public int? tthdon { get; set; }
		public object sbmat { get; set; }
		public string id { get; set; }
		public decimal? inv_invoiceNumber1 { get; set; }		
		public object phi_dich_vu { get; set; }
		public object ma_dt { get; set; }
		/// <summary>
		/// This is decimal? while shdon is int?; null means no value was set.
		/// </summary>
		public decimal? inv_invoiceNumber { get; set; }

		/// <summary>
		/// Sets nothing, so every nullable or reference property starts as null.
		/// </summary>
		public InvoiceMaxInfo()
		{
		}
	}
 }
