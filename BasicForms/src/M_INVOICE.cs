/*
 * Static wrappers around a JSON invoice web API rooted at Config.LinkAPIINvoice, plus a tax-code
 * lookup at Config.LinkTraCuuMST. Each call opens its own WebClient, sends UTF-8 JSON or a GET
 * query, and deserializes the UTF-8 response with Newtonsoft.Json. GetToken must run first: it
 * posts the login and returns the token that every other API call places in its Authorization
 * header. GetListKyHieuHoaDonTable chains the two for the UI: it stores the token in
 * LocalSettings.TokenMInvoice and turns the series list into a DataTable. HTTP and JSON failures
 * propagate from every method except that last one.
 */
using GeneralLibs;
using Lists;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace BasicForms
{
    /// <summary>
    /// The JsonProperty attributes bind these properties to lower-camel JSON names. UpdatedAt is
    /// nullable, so a null date in the JSON deserializes to null.
    /// </summary>
    public class MaSoThue_VietQR_Metadata
    {
        [JsonProperty("disclaimer")]
        public string Disclaimer { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("updatedAt")]
        public DateTime? UpdatedAt { get; set; }

        [JsonProperty("contact")]
        public string Contact { get; set; }
    }

    public static class M_INVOICE
    {
        /// <summary>
        /// GETs the invoice series list and returns the response's data list, which may be null if
        /// the payload lacks it.
        /// </summary>
        public static List<KyHieuHoaDonInvoice> GetListKyHieuHoaDon(string token)
        {
            int type = 2;
            // The Type query value is always 2 here.
            string url = string.Format("{0}/Invoice68/GetTypeInvoiceSeries?Type={1}", Config.LinkAPIINvoice, type);

            using (WebClient wc = new WebClient())
            {
                // The header value is the literal prefix followed by the token that GetToken
                // returned.
                wc.Headers["Authorization"] = "Bear " + token;

                try
                {
                    byte[] a = wc.DownloadData(url);
                    string aa = System.Text.Encoding.UTF8.GetString(a);
                    KyHieuHoaDonResult result = JsonConvert.DeserializeObject<KyHieuHoaDonResult>(aa);
                    List<KyHieuHoaDonInvoice> Datasource = result.data;
                    return Datasource;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up one invoice by its id. The overload below does the same lookup by number and
        /// series.
        /// </summary>
        public static Invoice GetInvoiceDetail(string token, Guid invoiceId)
        {
            string url = string.Format("{0}/InvoiceApi78/GetInfoInvoice?id={1}", Config.LinkAPIINvoice, invoiceId);

            using (WebClient wc = new WebClient())
            {
                wc.Headers["Authorization"] = "Bear " + token;

                try
                {
                    byte[] a = wc.DownloadData(url);
                    string aa = System.Text.Encoding.UTF8.GetString(a);
                    InvoiceDetailResult result = JsonConvert.DeserializeObject<InvoiceDetailResult>(aa);
                    Invoice Datasource = result.data;
                    return Datasource;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public static Invoice GetInvoiceDetail(string token, int soHoaDon, string khieu)
        {
            // The number and series go into the query string unescaped.
            string url = string.Format("{0}/InvoiceApi78/GetInfoInvoice?number={1}&seri={2}", Config.LinkAPIINvoice, soHoaDon, khieu);

            using (WebClient wc = new WebClient())
            {
                wc.Headers["Authorization"] = "Bear " + token;

                try
                {
                    byte[] a = wc.DownloadData(url);
                    string aa = System.Text.Encoding.UTF8.GetString(a);
                    InvoiceDetailResult result = JsonConvert.DeserializeObject<InvoiceDetailResult>(aa);
                    Invoice Datasource = result.data;
                    return Datasource;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Fetches the printable invoice, writes the raw bytes to a .pdf file under
        /// CommonLib.ThuMucGoc\PDF_Invoice, and then reveals the file in Explorer.
        /// </summary>
        public static void DownloadInvoicePDF(string token, Guid invoiceId)
        {
            string url = string.Format("{0}/InvoiceApi78/PrintInvoice?id={1}", Config.LinkAPIINvoice, invoiceId);

            using (WebClient wc = new WebClient())
            {
                wc.Headers["Authorization"] = "Bear " + token;

                try
                {
                    byte[] pdfBits = wc.DownloadData(url);
                    DateTime datetime = DateTime.Now;
                    string folderPath = CommonLib.ThuMucGoc + @"\PDF_Invoice\";

                    if (!System.IO.Directory.Exists(folderPath)) System.IO.Directory.CreateDirectory(folderPath);
                    // The name is year, then zero-padded month, day, "_", hour, minute and second;
                    // for example, month 3 gives "03". Two downloads in the same second get the
                    // same name, and the later write replaces the earlier file.
                    string fullPath = folderPath + datetime.Year + datetime.Month.ToString("00") + datetime.Day.ToString("00") + "_"
                    + datetime.Hour.ToString("00") + datetime.Minute.ToString("00") + datetime.Second.ToString("00") + ".pdf";
                    File.WriteAllBytes(fullPath, pdfBits);

                    string argument = "explorer.exe";
                    string argument1 = "/select," + fullPath;

                    // The "/select," switch opens Explorer with the new file highlighted.
                    Process.Start(argument, argument1);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Appends the tax code to the configured lookup URL and normalizes either of two response
        /// shapes into a MaSoThue_Minvoice_Info.
        /// </summary>
        public static MaSoThue_Minvoice_Info TraCuuMST(string mst)
        {
            string url = Config.LinkTraCuuMST + mst;

            using (WebClient wc = new WebClient())
            {
                try
                {
                    byte[] a = wc.DownloadData(url);
                    string aa = System.Text.Encoding.UTF8.GetString(a);
                    MaSoThue_Minvoice_Info Datasource = new MaSoThue_Minvoice_Info();
                    // The parser is chosen by a case-insensitive substring test on the URL. If
                    // neither marker matches, an empty object is returned.
                    if (url.ToLower().Contains("minvoice"))
                        Datasource = JsonConvert.DeserializeObject<MaSoThue_Minvoice_Info>(aa);
                    else if (url.ToLower().Contains("vietqr"))
                    {
                        // Only the name, address and id are copied from the nested Data object. If
                        // Data is null, the copy throws.
                        MaSoThue_VietQR_Info temp = JsonConvert.DeserializeObject<MaSoThue_VietQR_Info>(aa);
                        Datasource.ten_cty = temp.Data.Name;
                        Datasource.dia_chi = temp.Data.Address;
                        Datasource.ma_so_thue = temp.Data.Id;
                    }

                    return Datasource;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Posts username, password and ma_dvcs as JSON to Account/Login and returns the token
        /// field of the reply.
        /// </summary>
        public static string GetToken(string username, string password, string ma_dvcs)
        {
            string getTokenUrl = "";
            try
            {
                // SecurityProtocol is process-wide, so this setting also applies to every later
                // request made by the other methods here.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                getTokenUrl = String.Format("{0}/Account/Login", Config.LinkAPIINvoice);

                string token;

                using (WebClient wc = new WebClient())
                {
                    // The anonymous object's property names become the JSON keys, so the keys are
                    // exactly username, password and ma_dvcs.
                    var data = new
                    {
                        username,
                        password,
                        ma_dvcs
                    };
                    var json = JsonConvert.SerializeObject(data);

                    wc.Headers["content-type"] = "application/json; charset=utf-8";
                    var requestData = Encoding.UTF8.GetBytes(json);
                    var responseData = wc.UploadData(getTokenUrl, "POST", requestData);
                    var responseString = Encoding.UTF8.GetString(responseData);
                    var result = JsonConvert.DeserializeObject<TokenResult>(responseString);

                    token = result.token;
                }
                return token;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Posts the date range and series as JSON and returns the response's data list. The dates
        /// are formatted with CommonLib.DateTimeForJson before sending.
        /// </summary>
        public static List<InvoiceMaxInfo> GetListInvoiceMaxInfo(string token, DateTime tuNgay, DateTime denNgay, string khieu)
        {
            string url = String.Format("{0}/InvoiceApi78/GetInvoices", Config.LinkAPIINvoice);

            string fromDate = CommonLib.DateTimeForJson(tuNgay);
            string toDate = CommonLib.DateTimeForJson(denNgay);

            using (WebClient wc = new WebClient())
            {
                var data = new
                {
                    fromDate,
                    toDate,
                    khieu
                };
                var json = JsonConvert.SerializeObject(data);

                wc.Headers["Authorization"] = "Bear " + token;
                wc.Headers["content-type"] = "application/json; charset=utf-8";
                var requestData = Encoding.UTF8.GetBytes(json);
                var responseData = wc.UploadData(url, "POST", requestData);
                var responseString = Encoding.UTF8.GetString(responseData);
                var result = JsonConvert.DeserializeObject<InvoiceMaxInfoResult>(responseString);

                return result.data;
            }
        }

        /// <summary>
        /// Serializes the whole Root_Upload object as the request body to the Save endpoint.
        /// </summary>
        public static string UploadInvoice(string token, Root_Upload inputData)
        {
            string url = String.Format("{0}/InvoiceApi78/Save", Config.LinkAPIINvoice);

            using (WebClient wc = new WebClient())
            {
                var json = JsonConvert.SerializeObject(inputData);

                wc.Headers["Authorization"] = "Bear " + token;
                wc.Headers["content-type"] = "application/json; charset=utf-8";
                var requestData = Encoding.UTF8.GetBytes(json);
                var responseData = wc.UploadData(url, "POST", requestData);
                var responseString = Encoding.UTF8.GetString(responseData);
                var result = JsonConvert.DeserializeObject<Root_Upload_Message>(responseString);

                // On code "00" the method returns four fields joined by " |;| ": "OK", the invoice
                // id, the security code and the invoice number. Callers must split on that exact
                // separator.
                if (result.code == "00") return "OK |;| " + result.data.hoadon68_id.ToString() + " |;| " + result.data.sobaomat + " |;| " + result.data.inv_invoiceNumber;
                // Any other code returns the server's message with a fixed prefix instead of
                // throwing.
                return "Thông báo từ phần mềm thuế: " + result.message;
            }
        }

        /// <summary>
        /// Posts to the same Save endpoint as UploadInvoice, with action 3 and a one-element array
        /// identifying the invoice by series and number.
        /// </summary>
        public static string DeleteInvoice(string token, int shdon, string kyHieuHoaDon)
        {
            string url = String.Format("{0}/InvoiceApi78/Save", Config.LinkAPIINvoice);

            var data = new
            {
                action = 3,
                data = new[]
                {
                    new
                    {
                        khieu = kyHieuHoaDon,
                        shdon = shdon
                    }
                }
            };

            using (WebClient wc = new WebClient())
            {
                var json = JsonConvert.SerializeObject(data);

                wc.Headers["Authorization"] = "Bear " + token;
                wc.Headers["content-type"] = "application/json; charset=utf-8";
                var requestData = Encoding.UTF8.GetBytes(json);
                var responseData = wc.UploadData(url, "POST", requestData);
                var responseString = Encoding.UTF8.GetString(responseData);
                var result = JsonConvert.DeserializeObject<Root_Upload_Message>(responseString);

                // Only code "00" yields the success text; any other code returns the server
                // message with a prefix.
                if (result.code == "00") return "Đã xóa hóa đơn trên phần mềm thuế thành công";
                return "Thông báo từ phần mềm thuế: " + result.message;
            }
        }

        /// <summary>
        /// Returns null if a step fails or the list is null; otherwise it returns a DataTable built
        /// from the series list.
        /// </summary>
        public static DataTable GetListKyHieuHoaDonTable()
        {
            try
            {
                // A fresh token is requested on every call, using the credentials held in
                // LocalSettings.
                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                // The new token is cached in LocalSettings before the list is fetched.
                if (token != "error")
                    LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return null;
                }
                List<KyHieuHoaDonInvoice> Datasource = M_INVOICE.GetListKyHieuHoaDon(token);
                if (Datasource != null) return CommonLib.ListToDataTable<KyHieuHoaDonInvoice>(Datasource);
            }
            catch (Exception ex)
            {
                // Errors from either web call are shown and logged here rather than rethrown, and
                // execution falls through to the null return.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return null;
        }
    }
}
