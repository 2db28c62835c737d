/*
 * Holds one invoice record as plain mutable state. Each private field is exposed only through a
 * get/set property that reads or writes it directly, with no validation, conversion or side
 * effect. Members with inv_-prefixed names sit beside members with short names, and nothing in the
 * class keeps them in step, so setting one never changes another. Amounts are nullable decimals,
 * so an unset total reads as null rather than 0, while the int and DateTime members fall back to
 * their type defaults. A single Details value hangs off the record through the details property.
 */
using System;



namespace BasicForms
{
    public class MInvoice
    {
        /// <summary>
        /// Typed as object, so any value can be stored. A reader must check or cast its run-time
        /// type before using it as a string or a number.
        /// </summary>
        object _key_api;
        string _inv_invoiceAuth_id;
        string _inv_originalId;
        /// <summary>
        /// A non-nullable DateTime. If it is never assigned it holds DateTime.MinValue, which can't
        /// be told apart from an explicitly set minimum.
        /// </summary>
        DateTime _inv_invoiceIssuedDate;
        string _inv_invoiceSeries;
        /// <summary>
        /// An int kept separately from the decimal? _inv_exchangeRate below, and it can hold only
        /// whole values. A rate such as 23.5m needs a cast, which truncates it to 23.
        /// </summary>
        int _exchangeRate;
        string _so_benh_an;
        string _inv_currencyCode;
        decimal? _inv_exchangeRate;
        string _inv_paymentMethodName;
        string _inv_buyerDisplayName;
        string _inv_buyerLegalName;
        string _inv_buyerTaxCode;
        string _inv_buyerAddressLine;
        string _inv_buyerEmail;
        string _inv_buyerBankAccount;
        string _inv_buyerBankName;
        /// <summary>
        /// These four amount fields are decimal?, so arithmetic on them is lifted: 100m plus a null
        /// amount gives null, not 100. A caller summing them needs ?? 0 or GetValueOrDefault first.
        /// </summary>
        decimal? _inv_TotalAmount;
        decimal? _inv_discountAmount;
        decimal? _inv_vatAmount;
        decimal? _inv_TotalAmountWithoutVat;
        /// <summary>
        /// Set to 0 explicitly, which is also the int default, so an untouched record and one set
        /// to 0 look the same. _trang_thai_hd has no initializer and also starts at 0.
        /// </summary>
        int _trang_thai=0;
        int _trang_thai_hd;
        string _sobaomat;
        string _macqt;
        string _hoadon68_id;
        /// <summary>
        /// _tdlap is another non-nullable DateTime, independent of _inv_invoiceIssuedDate;
        /// assigning one leaves the other unchanged.
        /// </summary>
        DateTime _tdlap;
        string _khieu;
        /// <summary>
        /// Nullable int, unlike the decimal? _inv_invoiceNumber1 further down. Reading .Value while
        /// it is null throws InvalidOperationException, so test HasValue first.
        /// </summary>
        int? _shdon;
        /// <summary>
        /// _sdhang, _phi_dich_vu and _ma_dt are initialized to null, the same value an object field
        /// gets by default.
        /// </summary>
        object _sdhang = null;
        string _dvtte;
        decimal? _tgia;
        string _htttoan;
        /// <summary>
        /// _tnmua, _email, _stknmua, _nganhang_ngmua and _sbmat are object while the inv_-prefixed
        /// buyer fields above are string. A string stored here must be cast back, for example
        /// (string)email, and a cast from another run-time type throws InvalidCastException.
        /// </summary>
        object _tnmua;
        string _ten;
        string _mst;
        string _dchi;
        object _email;
        object _stknmua;
        object _nganhang_ngmua;
        decimal? _tgtttbso;
        decimal? _ttcktmai;
        decimal? _tgtthue;
        decimal? _tgtcthue;
        /// <summary>
        /// _tthai is a string while _tthdon and _trang_thai_hd are int. None of them is checked
        /// against a range, so any value passes through unchanged.
        /// </summary>
        string _tthai;
        int _tthdon;
        object _sbmat;
        string _id;
        /// <summary>
        /// Declared decimal? rather than an integer type, so a fractional value is accepted as is.
        /// </summary>
        decimal? _inv_invoiceNumber1;
        object _phi_dich_vu = null;
        object _ma_dt = null;

        
        /// <summary>
        /// One Details value, not an array as in MInvoice_Upload; its setter stores whatever it is
        /// given.
        /// </summary>
        Details _details;

        public object key_api
        {
            get { return _key_api; }
            set { _key_api = value; }
        }
        public string inv_invoiceAuth_id
        {
            get { return _inv_invoiceAuth_id; }
            set { _inv_invoiceAuth_id = value; }
        }
        public string inv_originalId
        {
            get { return _inv_originalId; }
            set { _inv_originalId = value; }
        }
        public DateTime inv_invoiceIssuedDate
        {
            get { return _inv_invoiceIssuedDate; }
            set { _inv_invoiceIssuedDate = value; }
        }
        public string inv_invoiceSeries
        {
            get { return _inv_invoiceSeries; }
            set { _inv_invoiceSeries = value; }
        }
        public int exchangeRate
        {
            get { return _exchangeRate; }
            set { _exchangeRate = value; }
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
        public int trang_thai
        {
            get { return _trang_thai; }
            set { _trang_thai = value; }
        }
        public int trang_thai_hd
        {
            get { return _trang_thai_hd; }
            set { _trang_thai_hd = value; }
        }
        public string sobaomat
        {
            get { return _sobaomat; }
            set { _sobaomat = value; }
        }
        public string macqt
        {
            get { return _macqt; }
            set { _macqt = value; }
        }
        public string hoadon68_id
        {
            get { return _hoadon68_id; }
            set { _hoadon68_id = value; }
        }
        public DateTime tdlap
        {
            get { return _tdlap; }
            set { _tdlap = value; }
        }
        public string khieu
        {
            get { return _khieu; }
            set { _khieu = value; }
        }
        public int? shdon
        {
            get { return _shdon; }
            set { _shdon = value; }
        }
        public object sdhang
        {
            get { return _sdhang; }
            set { _sdhang = value; }
        }
        public string dvtte
        {
            get { return _dvtte; }
            set { _dvtte = value; }
        }
        public decimal? tgia
        {
            get { return _tgia; }
            set { _tgia = value; }
        }
        public string htttoan
        {
            get { return _htttoan; }
            set { _htttoan = value; }
        }
        public object tnmua//Tên người mua hàng
        {
            get { return _tnmua; }
            set { _tnmua = value; }
        }
        public string ten//Tên đơn vị
        {
            get { return _ten; }
            set { _ten = value; }
        }
        public string mst
        {
            get { return _mst; }
            set { _mst = value; }
        }
        public string dchi//Địa chỉ
        {
            get { return _dchi; }
            set { _dchi = value; }
        }
        public object email
        {
            get { return _email; }
            set { _email = value; }
        }
        public object stknmua
        {
            get { return _stknmua; }
            set { _stknmua = value; }
        }
        public object nganhang_ngmua
        {
            get { return _nganhang_ngmua; }
            set { _nganhang_ngmua = value; }
        }
        public decimal? tgtttbso
        {
            get { return _tgtttbso; }
            set { _tgtttbso = value; }
        }
        public decimal? ttcktmai
        {
            get { return _ttcktmai; }
            set { _ttcktmai = value; }
        }
        public decimal? tgtthue
        {
            get { return _tgtthue; }
            set { _tgtthue = value; }
        }
        public decimal? tgtcthue
        {
            get { return _tgtcthue; }
            set { _tgtcthue = value; }
        }
        public string tthai
        {
            get { return _tthai; }
            set { _tthai = value; }
        }
        public int tthdon
        {
            get { return _tthdon; }
            set { _tthdon = value; }
        }
        public object sbmat
        {
            get { return _sbmat; }
            set { _sbmat = value; }
        }
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public decimal? inv_invoiceNumber1
        {
            get { return _inv_invoiceNumber1; }
            set { _inv_invoiceNumber1 = value; }
        }
        public object phi_dich_vu
        {
            get { return _phi_dich_vu; }
            set { _phi_dich_vu = value; }
        }
        public object ma_dt//Mã đối tượng BHYT
        {
            get { return _ma_dt; }
            set { _ma_dt = value; }
        }
        /// <summary>
        /// Returns null until a caller assigns it, so code reading into details must test for null
        /// first.
        /// </summary>
        public Details details
        {
            get { return _details; }
            set { _details = value; }
        }
    }
}
