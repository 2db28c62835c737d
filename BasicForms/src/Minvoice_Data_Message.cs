/*
 * Plain data holders for an invoice record, its item lines, an upload reply and a small server
 * record; every member is a get/set property over a private backing field, with no validation or
 * computation. Minvoice_Data_Message carries header fields and reaches its item lines through
 * details, a MInvoiceDetails_Message whose data list holds MInvoice_DetailData_Message entries.
 * MInvoice_Root_Upload_Message wraps one Minvoice_Data_Message next to code, message and ok
 * values. Values are stored exactly as assigned, so any agreement between header totals and line
 * amounts rests with the callers.
 */
using System;
using System.Collections.Generic;

namespace BasicForms
{
    /// <summary>
    /// Header record of one invoice; reference-typed and nullable members start as null, so a
    /// freshly created instance holds no data until each property is assigned.
    /// </summary>
    public class Minvoice_Data_Message
    {

        /// <summary>
        /// A plain string with no initializer, so it stays null until a caller sets it.
        /// </summary>
        private string _key_api;
        public string key_api
        {
            get { return _key_api; }
            set { _key_api = value; }
        }

        private string _inv_invoiceAuth_id;
        public string inv_invoiceAuth_id
        {
            get { return _inv_invoiceAuth_id; }
            set { _inv_invoiceAuth_id = value; }
        }

        /// <summary>
        /// Unlike most members this DateTime is not nullable, so an unset value reads as
        /// default(DateTime), which equals DateTime.MinValue, rather than null; code that needs to
        /// tell "not provided" apart must check for that value.
        /// </summary>
        private DateTime _inv_invoiceIssuedDate;
        public DateTime inv_invoiceIssuedDate
        {
            get { return _inv_invoiceIssuedDate; }
            set { _inv_invoiceIssuedDate = value; }
        }

        

        private string _inv_invoiceSeries;
        public string inv_invoiceSeries
        {
            get { return _inv_invoiceSeries; }
            set { _inv_invoiceSeries = value; }
        }

        /// <summary>
        /// Nullable int: null means no number has been assigned, which is distinct from zero.
        /// </summary>
        private int? _inv_invoiceNumber = null;
        public int? inv_invoiceNumber
        {
            get { return _inv_invoiceNumber; }
            set { _inv_invoiceNumber = value; }
        }


        private string _so_benh_an;
        public string so_benh_an
        {
            get { return _so_benh_an; }
            set { _so_benh_an = value; }
        }

        private string _inv_currencyCode;
        public string inv_currencyCode
        {
            get { return _inv_currencyCode; }
            set { _inv_currencyCode = value; }

        }

        /// <summary>
        /// Nullable decimal; null means no rate was given, and any arithmetic using it while null
        /// yields null rather than throwing.
        /// </summary>
        private decimal? _inv_exchangeRate = null;
        public decimal? inv_exchangeRate
        {
            get { return _inv_exchangeRate; }
            set { _inv_exchangeRate = value; }
        }

        private string _inv_paymentMethodName;
        public string inv_paymentMethodName
        {
            get { return _inv_paymentMethodName; }
            set { _inv_paymentMethodName = value; }
        }

        private string _inv_buyerDisplayName;
        public string inv_buyerDisplayName
        {
            get { return _inv_buyerDisplayName; }
            set { _inv_buyerDisplayName = value; }
        }

        private string _inv_buyerLegalName;
        public string inv_buyerLegalName
        {
            get { return _inv_buyerLegalName; }
            set { _inv_buyerLegalName = value; }
        }

        private string _inv_buyerTaxCode;
        public string inv_buyerTaxCode
        {
            get { return _inv_buyerTaxCode; }
            set { _inv_buyerTaxCode = value; }
        }

        private string _inv_buyerAddressLine;
        public string inv_buyerAddressLine
        {
            get { return _inv_buyerAddressLine; }
            set { _inv_buyerAddressLine = value; }
        }

        private string _inv_buyerEmail;
        public string inv_buyerEmail
        {
            get { return _inv_buyerEmail; }
            set { _inv_buyerEmail = value; }
        }

        private string _inv_buyerBankAccount;
        public string inv_buyerBankAccount
        {
            get { return _inv_buyerBankAccount; }
            set { _inv_buyerBankAccount = value; }
        }

        private string _inv_buyerBankName;
        public string inv_buyerBankName
        {
            get { return _inv_buyerBankName; }
            set { _inv_buyerBankName = value; }
        }

        /// <summary>
        /// Typed as object, so any value, boxed number, string or null, can be stored here; readers
        /// must test the runtime type before casting, since a direct cast to the wrong type throws
        /// InvalidCastException.
        /// </summary>
        private object _OrtherTax = null;
        public object OrtherTax
        {
            get { return _OrtherTax; }
            set { _OrtherTax = value; }
        }

        private object _environmentalProtectionFee = null;
        public object environmentalProtectionFee
        {
            get { return _environmentalProtectionFee; }
            set { _environmentalProtectionFee = value; }
        }

        private object _connectorMaintenanceFee = null;
        public object connectorMaintenanceFee
        {
            get { return _connectorMaintenanceFee; }
            set { _connectorMaintenanceFee = value; }
        }

        private object _drainageFee = null;
        public object drainageFee
        {
            get { return _drainageFee; }
            set { _drainageFee = value; }
        }

        /// <summary>
        /// No explicit initializer here, yet the field still starts as null, exactly like the
        /// members above that are written "= null".
        /// </summary>
        private object _serviceCharge;
        public object serviceCharge
        {
            get { return _serviceCharge; }
            set { _serviceCharge = value; }
        }

        private object _deductionAmount;
        public object deductionAmount
        {
            get { return _deductionAmount; }
            set { _deductionAmount = value; }
        }

        private object _ortherFee;
        public object ortherFee
        {
            get { return _ortherFee; }
            set { _ortherFee = value; }
        }

        private object _deductionVatamount;
        public object deductionVatamount
        {
            get { return _deductionVatamount; }
            set { _deductionVatamount = value; }
        }

        /// <summary>
        /// These header totals are only stored; nothing in this class computes them from the item
        /// lines or checks them against details.data.
        /// </summary>
        private decimal? _inv_TotalAmount = null;
        public decimal? inv_TotalAmount
        {
            get { return _inv_TotalAmount; }
            set { _inv_TotalAmount = value; }
        }

        private decimal? _inv_discountAmount = null;
        public decimal? inv_discountAmount
        {
            get { return _inv_discountAmount; }
            set { _inv_discountAmount = value; }
        }

        private decimal? _inv_vatAmount = null;
        public decimal? inv_vatAmount
        {
            get { return _inv_vatAmount; }
            set { _inv_vatAmount = value; }
        }

        private decimal? _inv_TotalAmountWithoutVat = null;
        public decimal? inv_TotalAmountWithoutVat
        {
            get { return _inv_TotalAmountWithoutVat; }
            set { _inv_TotalAmountWithoutVat = value; }
        }

        /// <summary>
        /// Two separate nullable ints; no code here links trang_thai to trang_thai_hd, so either
        /// may be set without the other.
        /// </summary>
        private int? _trang_thai = null;
        public int? trang_thai
        {
            get { return _trang_thai; }
            set { _trang_thai = value; }
        }

        private int? _trang_thai_hd = null;
        public int? trang_thai_hd
        {
            get { return _trang_thai_hd; }
            set { _trang_thai_hd = value; }
        }

        private string _sobaomat;
        public string sobaomat
        {
            get { return _sobaomat; }
            set { _sobaomat = value; }
        }

        private object _macqt = null;
        public object macqt
        {
            get { return _macqt; }
            set { _macqt = value; }
        }

       
        /// <summary>
        /// shdon is a nullable int here but a string in MinvoiceThongTonHoaDonServer, so copying
        /// between the two needs an explicit conversion such as ToString or int.Parse, and the
        /// parse fails on non-numeric text.
        /// </summary>
        private int? _shdon = null;
        public int? shdon
        {
            get { return _shdon; }
            set { _shdon = value; }
        }

        private string _ten;
        public string ten
        {
            get { return _ten; }
            set { _ten = value; }
        }

        private string _tnmua;
        public string tnmua
        {
            get { return _tnmua; }
            set { _tnmua = value; }
        }

        private object _mst = null;
        public object mst
        {
            get { return _mst; }
            set { _mst = value; }
        }

        private string _dchi;
        public string dchi
        {
            get { return _dchi; }
            set { _dchi = value; }
        }

        private string _buyerTel;
        public string buyerTel
        {
            get { return _buyerTel; }
            set { _buyerTel = value; }
        }

        private object _buyerIdentityCard;
        public object buyerIdentityCard
        {
            get { return _buyerIdentityCard; }
            set { _buyerIdentityCard = value; }
        }

        private string _email;
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _hoadon68_id;
        public string hoadon68_id
        {
            get { return _hoadon68_id; }
            set { _hoadon68_id = value; }
        }

        private string _is_tthdon;
        public string is_tthdon
        {
            get { return _is_tthdon; }
            set { _is_tthdon = value; }
        }

        private string _tthai;
        public string tthai
        {
            get { return _tthai; }
            set { _tthai = value; }
        }

        /// <summary>
        /// Nullable decimals stored as given; adding them, for example 100m + null, produces null,
        /// not 100.
        /// </summary>
        private decimal? _tgtcthue = null;
        public decimal? tgtcthue
        {
            get { return _tgtcthue; }
            set { _tgtcthue = value; }
        }

        private decimal? _tgtthue = null;
        public decimal? tgtthue
        {
            get { return _tgtthue; }
            set { _tgtthue = value; }
        }

        private decimal? _tgtttbso = null;
        public decimal? tgtttbso
        {
            get { return _tgtttbso; }
            set { _tgtttbso = value; }
        }

        /// <summary>
        /// Held as object rather than bool, so a check like (bool)is_success throws if the stored
        /// value is null or of another type; use a pattern such as is_success is bool b &amp;&amp;
        /// b.
        /// </summary>
        private object _is_success = null;
        public object is_success
        {
            get { return _is_success; }
            set { _is_success = value; }
        }

        private object _note_error = null;
        public object note_error
        {
            get { return _note_error; }
            set { _note_error = value; }
        }

        private object _so_phong = null;
        public object so_phong
        {
            get { return _so_phong; }
            set { _so_phong = value; }
        }

        private object _so_folio = null;
        public object so_folio
        {
            get { return _so_folio; }
            set { _so_folio = value; }
        }

        /// <summary>
        /// Arrival and departure are object-typed, unlike the DateTime issued date, so they may
        /// hold strings, DateTime values or null and must be converted before date arithmetic.
        /// </summary>
        private object _inv_arrivalDate = null;
        public object inv_arrivalDate
        {
            get { return _inv_arrivalDate; }
            set { _inv_arrivalDate = value; }
        }

        private object _inv_departureDate = null;
        public object inv_departureDate
        {
            get { return _inv_departureDate; }
            set { _inv_departureDate = value; }
        }

        /// <summary>
        /// Null until assigned; reading details.data while details is null throws
        /// NullReferenceException, so check both levels before reading the lines.
        /// </summary>
        private MInvoiceDetails_Message _details;
        public MInvoiceDetails_Message details
        {
            get { return _details; }
            set { _details = value; }
        }


    }

    /// <summary>
    /// Thin wrapper whose only member is the list of invoice item lines.
    /// </summary>
    public class MInvoiceDetails_Message
    {
        /// <summary>
        /// The list is not created here, so it is null rather than empty until set; callers that
        /// enumerate it need a null check, while an assigned empty list simply yields no lines.
        /// </summary>
        private List<MInvoice_DetailData_Message> _data ;

        public List<MInvoice_DetailData_Message> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }

    /// <summary>
    /// One item line of an invoice; its amount members mirror the header totals by name but are not
    /// summed or checked by this class.
    /// </summary>
    public class MInvoice_DetailData_Message
    {
        /// <summary>
        /// Non-nullable int, so an unset value reads as 0 and cannot be told apart from an explicit
        /// 0.
        /// </summary>
        private int _tchat ;

        public int tchat
        {
            get { return _tchat; }
            set { _tchat = value; }
        }

        private string _stt_rec0 ;

        public string stt_rec0
        {
            get { return _stt_rec0; }
            set { _stt_rec0 = value; }
        }

        private object _inv_itemCode = null;

        public object inv_itemCode
        {
            get { return _inv_itemCode; }
            set { _inv_itemCode = value; }
        }

        private string _inv_itemName ;

        public string inv_itemName
        {
            get { return _inv_itemName; }
            set { _inv_itemName = value; }
        }

        private object _inv_unitCode = null;

        public object inv_unitCode
        {
            get { return _inv_unitCode; }
            set { _inv_unitCode = value; }
        }

        /// <summary>
        /// Quantity and unit price are nullable; a product such as inv_quantity * inv_unitPrice
        /// with 2 and 15.5 gives 31.0, but gives null if either side is null.
        /// </summary>
        private decimal? _inv_quantity = null;

        public decimal? inv_quantity
        {
            get { return _inv_quantity; }
            set { _inv_quantity = value; }
        }

        private decimal? _inv_unitPrice = null;

        public decimal? inv_unitPrice
        {
            get { return _inv_unitPrice; }
            set { _inv_unitPrice = value; }
        }

        private decimal? _inv_discountPercentage = null;

        public decimal? inv_discountPercentage
        {
            get { return _inv_discountPercentage; }
            set { _inv_discountPercentage = value; }
        }
        /// <summary>
        /// Stored independently of inv_discountPercentage; nothing derives one from the other, so
        /// both can be set to values that disagree.
        /// </summary>
        private decimal? _inv_discountAmount = null;

        public decimal? inv_discountAmount
        {
            get { return _inv_discountAmount; }
            set { _inv_discountAmount = value; }
        }

        private decimal? _inv_TotalAmountWithoutVat = null;

        public decimal? inv_TotalAmountWithoutVat
        {
            get { return _inv_TotalAmountWithoutVat; }
            set { _inv_TotalAmountWithoutVat = value; }
        }

        private string _ma_thue ;

        public string ma_thue
        {
            get { return _ma_thue; }
            set { _ma_thue = value; }
        }

        /// <summary>
        /// When summing this across lines, Sum over decimal? skips nulls, so lines of 10, null and
        /// 5 total 15, whereas chaining with + would give null.
        /// </summary>
        private decimal? _inv_vatAmount = null;

        public decimal? inv_vatAmount
        {
            get { return _inv_vatAmount; }
            set { _inv_vatAmount = value; }
        }

        private decimal? _inv_TotalAmount = null;

        public decimal? inv_TotalAmount
        {
            get { return _inv_TotalAmount; }
            set { _inv_TotalAmount = value; }
        }

    }

    /// <summary>
    /// Reply envelope holding a status code, a message text, an ok flag and an optional invoice
    /// record.
    /// </summary>
    public class MInvoice_Root_Upload_Message
    {
        private string _code ;

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _message;

        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Non-nullable bool, so it reads false until set.
        /// </summary>
        private bool _ok ;

        public bool ok
        {
            get { return _ok; }
            set { _ok = value; }
        }

        /// <summary>
        /// Null until assigned and not tied to ok; a reply can have ok true with no data, so
        /// readers check data for null separately.
        /// </summary>
        private Minvoice_Data_Message _data = null;
        public Minvoice_Data_Message data
        {
            get { return _data; }
            set { _data = value; }
        }

    }

    /// <summary>
    /// Record of three string values; hoadon68_id and sobaomat share names and string types with
    /// members of Minvoice_Data_Message, so they copy across directly.
    /// </summary>
    public class MinvoiceThongTonHoaDonServer
    {
        private string _hoadon68_id;
        public string hoadon68_id
        {
            get { return _hoadon68_id; }
            set { _hoadon68_id = value; }
        }

        private string _sobaomat;
        public string sobaomat
        {
            get { return _sobaomat; }
            set { _sobaomat = value; }
        }

        /// <summary>
        /// A string here, unlike the int? shdon on Minvoice_Data_Message, so it can hold text that
        /// is not a number.
        /// </summary>
        private string _shdon;
        public string shdon
        {
            get { return _shdon; }
            set { _shdon = value; }
        }


    }



}
