/*
 * Plain data classes with no behaviour of their own, shaped to carry JSON payloads.
 * Root_Upload_Message wraps a code, message and ok flag around one Data_Message. Its details
 * property holds a Details_Message list of DetailData_Message rows, so a reader goes from envelope
 * to header to lines. ThongTonHoaDonServer keeps three string values that also appear on the
 * header. The two MaSoThue classes hold records keyed by ma_so_thue. The VietQR pair maps
 * lowercase JSON keys onto PascalCase properties through Newtonsoft JsonProperty attributes, while
 * the other classes rely on their property names matching the keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net.Security;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;
using DevExpress.XtraEditors;
using System.Security.Cryptography;
using Encoding = System.Text.Encoding;
using DevExpress.XtraGrid.Helpers;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BasicForms
{
    /// <summary>
    /// If read with Newtonsoft, a property whose key is absent keeps its default. So the nullable
    /// int and decimal members tell a missing or null value apart from zero. inv_invoiceIssuedDate
    /// is not nullable and stays DateTime.MinValue when its key is absent.
    /// </summary>
    public class Data_Message
    {
        public string key_api { get; set; }
        public string inv_invoiceAuth_id { get; set; }
        public DateTime inv_invoiceIssuedDate { get; set; }
        public string inv_invoiceSeries { get; set; }
        public int? inv_invoiceNumber { get; set; }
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
        /// <summary>
        /// Members typed object take whatever the JSON holds at that key, whether null, a string, a
        /// number or a nested object. Callers must check the runtime type before using the value.
        /// </summary>
        public object OrtherTax { get; set; }
        public object environmentalProtectionFee { get; set; }
        public object connectorMaintenanceFee { get; set; }
        public object drainageFee { get; set; }
        public object serviceCharge { get; set; }
        public object deductionAmount { get; set; }
        public object ortherFee { get; set; }
        public object deductionVatamount { get; set; }
        public decimal? inv_TotalAmount { get; set; }
        public decimal? inv_discountAmount { get; set; }
        public decimal? inv_vatAmount { get; set; }
        public decimal? inv_TotalAmountWithoutVat { get; set; }
        public int? trang_thai { get; set; }
        public int? trang_thai_hd { get; set; }
        public string sobaomat { get; set; }
        public object macqt { get; set; }
        public int? shdon { get; set; }
        public string ten { get; set; }
        public string tnmua { get; set; }
        public object mst { get; set; }
        public string dchi { get; set; }
        public string buyerTel { get; set; }
        public object buyerIdentityCard { get; set; }
        public string email { get; set; }
        public string hoadon68_id { get; set; }
        public string is_tthdon { get; set; }
        public string tthai { get; set; }
        public decimal? tgtcthue { get; set; }
        public decimal? tgtthue { get; set; }
        public decimal? tgtttbso { get; set; }
        public object is_success { get; set; }
        public object note_error { get; set; }
        public object so_phong { get; set; }
        public object so_folio { get; set; }
        public object inv_arrivalDate { get; set; }
        public object inv_departureDate { get; set; }
        /// <summary>
        /// Stays null when the payload has no details key, and the data list inside can also be
        /// null. Both levels need a check before iterating.
        /// </summary>
        public Details_Message details { get; set; }
    }

    public class Details_Message
    {
        public List<DetailData_Message> data { get; set; }        
    }

    /// <summary>
    /// Every numeric member is a non-nullable decimal. A missing key therefore leaves 0, and a JSON
    /// null makes Newtonsoft deserialization fail instead of defaulting.
    /// </summary>
    public  class DetailData_Message
    {
        public int tchat { get; set; }
        public string stt_rec0 { get; set; }
        public object inv_itemCode { get; set; }
        public string inv_itemName { get; set; }
        public object inv_unitCode { get; set; }
        /// <summary>
        /// Decimal keeps exact base-10 values for quantities and amounts, so a price such as 0.1 is
        /// not rounded the way a double would round it.
        /// </summary>
        public decimal inv_quantity { get; set; }
        public decimal inv_unitPrice { get; set; }
        public decimal inv_discountPercentage { get; set; }
        public decimal inv_discountAmount { get; set; }
        public decimal inv_TotalAmountWithoutVat { get; set; }
        public string ma_thue { get; set; }
        public decimal inv_vatAmount { get; set; }
        public decimal inv_TotalAmount { get; set; }       
    }

    /// <summary>
    /// The envelope's code and message are free strings and ok is a separate bool, so success can
    /// be read from either. data stays null when the response has no data key.
    /// </summary>
    public class Root_Upload_Message : object
    {
        public string code { get; set; }
        public string message { get; set; }
        public bool ok { get; set; }
        public Data_Message data { get; set; }
    }

    /// <summary>
    /// inv_invoiceNumber is a string here but an int? on Data_Message. Copying between the two
    /// needs a conversion, and a null number must be handled on the way.
    /// </summary>
    public class ThongTonHoaDonServer
    {
        public string hoadon68_id { get; set; }
        public string sobaomat { get; set; }
        public string inv_invoiceNumber { get; set; }
        
    }

    /// <summary>
    /// Each property is backed by an explicit private field, and the setters do no checks, so any
    /// value, including null or empty, is stored as given. ngay_thanh_lap is nullable, so a missing
    /// date stays null rather than becoming DateTime.MinValue.
    /// </summary>
    public class MaSoThue_Minvoice_Info
    {

        private string _ma_so_thue;
        public string ma_so_thue
        {
            get { return this._ma_so_thue; }
            set { this._ma_so_thue = value; }
        }

        private string _masothue_id;
        public string masothue_id
        {
            get { return this._masothue_id; }
            set { this._masothue_id = value; }
        }

        private string _ten_cty;
        public string ten_cty
        {
            get { return this._ten_cty; }
            set { this._ten_cty = value; }
        }

        private string _dia_chi;
        public string dia_chi
        {
            get { return this._dia_chi; }
            set { this._dia_chi = value; }
        }

        private string _cqthuecap_tinh;
        public string cqthuecap_tinh
        {
            get { return this._cqthuecap_tinh; }
            set { this._cqthuecap_tinh = value; }
        }

        private string _cqthue_ql;
        public string cqthue_ql
        {
            get { return this._cqthue_ql; }
            set { this._cqthue_ql = value; }
        }

        private string _nguoi_dai_dien;
        public string nguoi_dai_dien
        {
            get { return this._nguoi_dai_dien; }
            set { this._nguoi_dai_dien = value; }
        }

        private DateTime? _ngay_thanh_lap;
        public DateTime? ngay_thanh_lap
        {
            get { return this._ngay_thanh_lap; }
            set { this._ngay_thanh_lap = value; }
        }



    }

    /// <summary>
    /// The JsonProperty names bind the exact keys code, desc, data and metadata. Data and Metadata
    /// stay null when their keys are absent, so Code and Desc are the fields to read before
    /// touching Data.
    /// </summary>
    public class MaSoThue_VietQR_Info
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("desc")]
        public string Desc { get; set; }

        [JsonProperty("data")]
        public MaSoThue_VietQR_Data Data { get; set; }

        [JsonProperty("metadata")]
        public MaSoThue_VietQR_Metadata Metadata { get; set; }
    }

    public class MaSoThue_VietQR_Data
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("internationalName")]
        public string InternationalName { get; set; }

        [JsonProperty("shortName")]
        public string ShortName { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// Status is a plain string, not an enum, so any value the server sends is kept unchanged.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
