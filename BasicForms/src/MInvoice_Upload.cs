/*
 * Holds one invoice as plain get/set properties over private fields, with no logic beyond storing
 * and returning values. Unlike MInvoice, the issue date is a string, the invoice number a long?,
 * key_api and ma_dt are strings, and line data is an array of Details. Values moved between the
 * two types therefore need parsing or conversion by the caller. Amount fields are decimal? and
 * stay null until set.
 */
namespace BasicForms
{
    public class MInvoice_Upload
    {

        /// <summary>
        /// Kept as text, so no date parsing or format check happens here; whatever string is
        /// assigned is returned unchanged, null included.
        /// </summary>
        string _inv_invoiceIssuedDate;
        string _inv_invoiceSeries;
        /// <summary>
        /// A long? covers values beyond int range, for example 3000000000, which the int? shdon in
        /// MInvoice could not hold.
        /// </summary>
        long? _inv_invoiceNumber;
        string _so_benh_an;
        string _inv_currencyCode;
        decimal? _inv_exchangeRate;
        string _inv_paymentMethodName;
        string _inv_buyerDisplayName;
        string _ma_dt;
        string _inv_buyerLegalName;
        string _inv_buyerTaxCode;
        string _inv_buyerAddressLine;
        string _inv_buyerEmail;
        string _buyerIdentityCard;
        string _buyerTel;
        string _sobaomat;
        string _inv_buyerBankAccount;
        string _inv_buyerBankName;
        /// <summary>
        /// Stored independently of _inv_TotalAmount. Nothing here derives one from the other, so
        /// they can disagree if only one is updated.
        /// </summary>
        string _amount_to_word;
        /// <summary>
        /// Nullable decimals: null + 5m yields null under lifted arithmetic, so totals built from
        /// these need a default for unset amounts.
        /// </summary>
        decimal? _inv_TotalAmount;
        decimal? _inv_discountAmount;
        decimal? _inv_vatAmount;
        decimal? _inv_TotalAmountWithoutVat;
        string _key_api;
        /// <summary>
        /// An int? allows null as distinct from 0, whereas _isDeductionNQ43 is a plain bool that
        /// reads false when never set.
        /// </summary>
        int? _tlptdoanhthu20;
        /// <summary>
        /// Like the other amounts, _tgtck20 is decimal? and independent of the flag and the int
        /// beside it; no rule here ties them together.
        /// </summary>
        decimal? _tgtck20;
        bool _isDeductionNQ43;
        /// <summary>
        /// An array, so its length is fixed once assigned, and adding a line means building a new
        /// array. It is null until set, and an empty array is a separate case from null.
        /// </summary>
        Details[] _details;

        public string inv_invoiceIssuedDate
        {
            get { return _inv_invoiceIssuedDate; }
            set { _inv_invoiceIssuedDate = value; }
        }
        public string inv_invoiceSeries
        {
            get { return _inv_invoiceSeries; }
            set { _inv_invoiceSeries = value; }
        }
        public long? inv_invoiceNumber
        {
            get { return _inv_invoiceNumber; }
            set { _inv_invoiceNumber = value; }
        }
        public string so_benh_an
        {
            get { return _so_benh_an; }
            set { _so_benh_an = value; }
        }
        public string inv_currencyCode
        {
            get { return _inv_currencyCode; }
            set { _inv_currencyCode = value; }
        }
        public decimal? inv_exchangeRate
        {
            get { return _inv_exchangeRate; }
            set { _inv_exchangeRate = value; }
        }
        public string inv_paymentMethodName
        {
            get { return _inv_paymentMethodName; }
            set { _inv_paymentMethodName = value; }
        }
        public string inv_buyerDisplayName
        {
            get { return _inv_buyerDisplayName; }
            set { _inv_buyerDisplayName = value; }
        }
        public string ma_dt
        {
            get { return _ma_dt; }
            set { _ma_dt = value; }
        }
        public string inv_buyerLegalName
        {
            get { return _inv_buyerLegalName; }
            set { _inv_buyerLegalName = value; }
        }
        public string inv_buyerTaxCode
        {
            get { return _inv_buyerTaxCode; }
            set { _inv_buyerTaxCode = value; }
        }
        public string inv_buyerAddressLine
        {
            get { return _inv_buyerAddressLine; }
            set { _inv_buyerAddressLine = value; }
        }
        public string inv_buyerEmail
        {
            get { return _inv_buyerEmail; }
            set { _inv_buyerEmail = value; }
        }
        public string buyerIdentityCard
        {
            get { return _buyerIdentityCard; }
            set { _buyerIdentityCard = value; }
        }
        public string buyerTel
        {
            get { return _buyerTel; }
            set { _buyerTel = value; }
        }
        public string sobaomat
        {
            get { return _sobaomat; }
            set { _sobaomat = value; }
        }
        public string inv_buyerBankAccount
        {
            get { return _inv_buyerBankAccount; }
            set { _inv_buyerBankAccount = value; }
        }
        public string inv_buyerBankName
        {
            get { return _inv_buyerBankName; }
            set { _inv_buyerBankName = value; }
        }
        public string amount_to_word
        {
            get { return _amount_to_word; }
            set { _amount_to_word = value; }
        }
        public decimal? inv_TotalAmount
        {
            get { return _inv_TotalAmount; }
            set { _inv_TotalAmount = value; }
        }
        public decimal? inv_discountAmount
        {
            get { return _inv_discountAmount; }
            set { _inv_discountAmount = value; }
        }
        public decimal? inv_vatAmount
        {
            get { return _inv_vatAmount; }
            set { _inv_vatAmount = value; }
        }
        public decimal? inv_TotalAmountWithoutVat
        {
            get { return _inv_TotalAmountWithoutVat; }
            set { _inv_TotalAmountWithoutVat = value; }
        }
        public string key_api
        {
            get { return _key_api; }
            set { _key_api = value; }
        }
        public int? tlptdoanhthu20
        {
            get { return _tlptdoanhthu20; }
            set { _tlptdoanhthu20 = value; }
        }
        public decimal? tgtck20
        {
            get { return _tgtck20; }
            set { _tgtck20 = value; }
        }
        public bool isDeductionNQ43
        {
            get { return _isDeductionNQ43; }
            set { _isDeductionNQ43 = value; }
        }
        public Details[] details
        {
            get { return _details; }
            set { _details = value; }
        }
    }
}
