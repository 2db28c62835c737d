/*
 * Client for an invoice web service whose base address comes from
 * GeneralLibs.Config.LinkAPIINvoice, plus one tax-code lookup at a fixed host. GetToken posts a
 * login and returns the token that the other calls send in an Authorization header. Each web call
 * opens its own WebClient, sends a GET or a JSON POST, and deserializes the JSON reply with
 * Json.NET into a matching result type. Several methods change process-wide ServicePointManager
 * settings, so those settings also reach later requests elsewhere in the process. Exceptions reach
 * the caller. A reply whose code is not "00" comes back as a message string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System;
using System.IO;
using System.Diagnostics;

namespace BasicForms
{
    public static class M_INVOICEAPI
    {
        /// <summary>
        /// Sends a GET and returns only the reply's data member, which is null when the JSON lacks
        /// it.
        /// </summary>
        public static List<KyHieuHoaDonMInvoice> GetListKyHieuHoaDon(string token)
        {
            var apiUrl = string.Format("{0}/Invoice68/GetTypeInvoiceSeries", GeneralLibs.Config.LinkAPIINvoice);
           

            using (WebClient wc = new WebClient())
            {
                // The value is the literal prefix "Bear " followed by the token. Every authorized
                // call here builds it the same way, so a change to it must be made in each of
                // them.
                wc.Headers["Authorization"] = "Bear " + token;
                try
                {
                    byte[] myDataBuffer = wc.DownloadData(apiUrl);
                    string download = Encoding.UTF8.GetString(myDataBuffer);
                    KyHieuHoaDonResult result = JsonConvert.DeserializeObject<KyHieuHoaDonResult>(download);
                    List<KyHieuHoaDonMInvoice> kyHieuHoaDonMInvoice = result.data;
                    return kyHieuHoaDonMInvoice;
                }
                catch (Exception)
                {
                    // A bare throw rethrows with the original stack trace, and the using block
                    // still disposes the WebClient.
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up one invoice by its Guid through the same endpoint that the number-and-series
        /// overload below uses.
        /// </summary>
        public static MInvoice GetInvoiceDetail(string token, Guid invoiceId)
        {

            var apiUrl = string.Format("{0}/InvoiceApi78/GetInfoInvoice?id={1}",
                GeneralLibs.Config.LinkAPIINvoice, invoiceId);
            using (WebClient wc = new WebClient())
            {
                wc.Headers["Authorization"] = "Bear " + token;
                try
                {
                    byte[] myDataBuffer = wc.DownloadData(apiUrl);
                    string download = Encoding.UTF8.GetString(myDataBuffer);
                    MInvoiceDetailResult result = JsonConvert.DeserializeObject<MInvoiceDetailResult>(download);
                    MInvoice mInvoice = result.data;
                    return mInvoice;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// soHoaDon and khieu are placed into the query text as they stand by string.Format,
        /// without URL encoding.
        /// </summary>
        public static MInvoice GetInvoiceDetail(string token, int soHoaDon, string khieu)
        {

            var apiUrl = string.Format("{0}/InvoiceApi78/GetInfoInvoice?number={1}&seri={2}",
                GeneralLibs.Config.LinkAPIINvoice, soHoaDon, khieu);
            using (WebClient wc = new WebClient())
            {
                wc.Headers["Authorization"] = "Bear " + token;
                try
                {
                    byte[] myDataBuffer = wc.DownloadData(apiUrl);
                    string download = Encoding.UTF8.GetString(myDataBuffer);
                    MInvoiceDetailResult result = JsonConvert.DeserializeObject<MInvoiceDetailResult>(download);
                    MInvoice mInvoice = result.data;
                    return mInvoice;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Saves the returned bytes as a PDF under ThuMucGoc plus "\PDF_Invoice\" and then asks the
        /// desktop to show the file.
        /// </summary>
        public static void DownloadInvoicePDF(string token, Guid invoiceId)
        {
            var apiUrl = string.Format("{0}/InvoiceApi78/PrintInvoice?id={1}",
                GeneralLibs.Config.LinkAPIINvoice, invoiceId);
            using (WebClient wc = new WebClient())
            {
                wc.Headers["Authorization"] = "Bear " + token;
                try
                {
                    byte[] myDataBuffer = wc.DownloadData(apiUrl);
                    DateTime dt = DateTime.Now;
                    string temPath = GeneralLibs.CommonLib.ThuMucGoc + "\\PDF_Invoice\\";
                    if (!Directory.Exists(temPath)) Directory.CreateDirectory(temPath);
                    // The name follows the pattern yyyyMMdd_HHmmss from local time. Two downloads
                    // in the same second get the same name, and WriteAllBytes replaces the first
                    // file.
                    string fileName = temPath + dt.Year + dt.Month.ToString("00") + dt.Day.ToString("00") + "_"
                       + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00") + ".pdf";
                    File.WriteAllBytes(fileName, myDataBuffer);
                    string filePath = "explorer.exe";
                    string argument = "/select," + fileName;
                    // "/select," must be followed directly by the full path so Explorer opens the
                    // folder with the new file highlighted.
                    // Mono: there is no explorer.exe; the desktop's opener shows the PDF.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        filePath = "xdg-open";
                        // Backslashes become forward slashes, and the path is quoted so that a
                        // path with spaces reaches xdg-open as one argument.
                        argument = "\"" + fileName.Replace('\\', '/') + "\"";
                    }
                    // Process.Start returns once the program is launched and does not wait for it.
                    Process.Start(filePath, argument);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Sends no Authorization header and does not use the configured base address. The whole
        /// reply is deserialized straight into MaSoThueInfo, with no data wrapper as in the other
        /// calls.
        /// </summary>
        public static MaSoThueInfo TraCuuMST(string mst)
        {
            string apiUrl = string.Format("http://mst.minvoice.com.vn/api/System/SearchTaxCode?tax={0}", mst);
            using (WebClient wc = new WebClient())
            {
                try
                {
                    var myDataBuffer = wc.DownloadData(apiUrl);
                    string download = Encoding.UTF8.GetString(myDataBuffer);
                    MaSoThueInfo mst1 = JsonConvert.DeserializeObject<MaSoThueInfo>(download);
                    return mst1;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors. As a static field
        /// it is one delegate instance shared by every GetToken call.
        /// </summary>
        static RemoteCertificateValidationCallback certificateValidation = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        };
        public static string GetToken(string username, string password, string ma_dvcs)
        {
            try
            {
                // Sets the process-wide protocol to TLS 1.2 alone, replacing the previous value.
                // Every later connection in the process uses it, including the calls in this
                // class.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // += appends to the global callback chain rather than replacing it, so each
                // GetToken call adds one more entry.
                ServicePointManager.ServerCertificateValidationCallback += certificateValidation;
                var apiUrl = string.Format("{0}/Account/Login",GeneralLibs.Config.LinkAPIINvoice);
                using (WebClient wc = new WebClient())
                {
                    // Json.NET uses the property names as JSON keys, so the body is
                    // {"Username":…,"Password":…,"ma_dvcs":…}.
                    var data1 = new { Username = username, Password = password, ma_dvcs = ma_dvcs };
                    string jsonData1 = JsonConvert.SerializeObject(data1);
                    wc.Headers["content-type"] = "application/json; charset=utf-8";
                    byte[] buffer = Encoding.UTF8.GetBytes(jsonData1);
                    // WebClient throws WebException on an HTTP error status, so only success
                    // bodies reach the deserializer.
                    var myDataBuffer = wc.UploadData(apiUrl, "POST", buffer);
                    string download = Encoding.UTF8.GetString(myDataBuffer);
                    TokenResult tk = JsonConvert.DeserializeObject<TokenResult>(download);
                    var token = tk.token;
                    return token;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Posts a date range and a series and returns the reply's data list. The dates go through
        /// DateTimeForJson before they are serialized.
        /// </summary>
        public static List<MInvoiceMaxInfo> GetListInvoiceMaxInfo(string token, DateTime tuNgay, DateTime denNgay, string khieu)
        {
            try
            {
                // A new anonymous delegate instance joins the global callback chain on each call.
                ServicePointManager.ServerCertificateValidationCallback += delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                };
                var apiUrl = string.Format("{0}/InvoiceApi78/GetInvoices", GeneralLibs.Config.LinkAPIINvoice);
                var fromDate = GeneralLibs.CommonLib.DateTimeForJson(tuNgay);
                var toDate = GeneralLibs.CommonLib.DateTimeForJson(denNgay);
                using (WebClient wc = new WebClient())
                {
                    // Projection initializers take the variable names, so the keys are fromDate,
                    // toDate and KHMSHDon.
                    var mParam = new { fromDate, toDate, KHMSHDon = khieu};
                    var jsonParam = JsonConvert.SerializeObject(mParam);
                    wc.Headers["Authorization"] = "Bear " + token;
                    wc.Headers["content-type"] = "application/json; charset=utf-8";
                    var buffer = Encoding.UTF8.GetBytes(jsonParam);
                    var myDataBuffer = wc.UploadData(apiUrl, "POST", buffer);
                    var download = Encoding.UTF8.GetString(myDataBuffer);
                    var data = JsonConvert.DeserializeObject<MInvoiceMaxInfoResult>(download);
                    var listReturn = data.data;
                    return listReturn;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// On code "00" it returns one string joined by " |;| ": "OK", the hoadon68_id, the
        /// sobaomat and the shdon, for example "OK |;| &lt;id&gt; |;| &lt;sobaomat&gt; |;|
        /// &lt;shdon&gt;". Any other code yields a fixed prefix plus the service message. A caller
        /// can therefore tell success by the leading "OK" and split on " |;| " to get the fields.
        /// </summary>
        public static string UploadInvoice(string token, MRoot_Upload inputData)
        {
            try
            {
                ServicePointManager.ServerCertificateValidationCallback += delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                };
                var apiUrl = string.Format("{0}/InvoiceApi78/Save", GeneralLibs.Config.LinkAPIINvoice);
                using (WebClient wc = new WebClient())
                {
                    var jsonParam = JsonConvert.SerializeObject(inputData);
                    wc.Headers["Authorization"] = "Bear " + token;
                    wc.Headers["content-type"] = "application/json; charset=utf-8";
                    byte[] buffer = Encoding.UTF8.GetBytes(jsonParam);
                    var myDataBuffer = wc.UploadData(apiUrl, "POST", buffer);
                    string download = Encoding.UTF8.GetString(myDataBuffer);
                    MInvoice_Root_Upload_Message mRU = JsonConvert.DeserializeObject<MInvoice_Root_Upload_Message>(download);
                    // The code is compared as the exact string "00".
                    if (mRU.code == "00")
                    {
                        var returnValue = "OK |;| " + mRU.data.hoadon68_id.ToString() + " |;| " + mRU.data.sobaomat + " |;| " + mRU.data.shdon;
                        return returnValue;
                    }
                    else
                    {
                        var returnValue = "Thông báo từ phần mềm thuế: " + mRU.message;
                        return returnValue;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Posts the invoice to the same Save endpoint as UploadInvoice and returns the service's
        /// answer as it came (JSON text); DocKetQuaUpload reads it.
        /// </summary>
        public static string UploadInvoiceRaw(string token, MRoot_Upload inputData)
        {
            // Unlike UploadInvoice it touches no ServicePointManager setting, checks no code and
            // builds no string, and it has no catch. HTTP error statuses still throw from
            // UploadData. The body matches UploadInvoice's body because ToJson calls
            // SerializeObject with the same default settings.
            var apiUrl = string.Format("{0}/InvoiceApi78/Save", GeneralLibs.Config.LinkAPIINvoice);
            using (WebClient wc = new WebClient())
            {
                wc.Headers["Authorization"] = "Bear " + token;
                wc.Headers["content-type"] = "application/json; charset=utf-8";
                byte[] buffer = Encoding.UTF8.GetBytes(ToJson(inputData));
                return Encoding.UTF8.GetString(wc.UploadData(apiUrl, "POST", buffer));
            }
        }

        /// <summary>
        /// Reads the Save endpoint's answer (code, message and the invoice data).
        /// </summary>
        public static MInvoice_Root_Upload_Message DocKetQuaUpload(string traVe)
        {
            // Json.NET throws JsonReaderException when traVe is not valid JSON.
            return JsonConvert.DeserializeObject<MInvoice_Root_Upload_Message>(traVe);
        }

        /// <summary>
        /// The JSON text sent for an invoice, as UploadInvoiceRaw sends it.
        /// </summary>
        public static string ToJson(object duLieu)
        {
            return JsonConvert.SerializeObject(duLieu);
        }

        /// <summary>
        /// Indents stored JSON for reading.
        /// </summary>
        public static string DinhDangJson(string json)
        {
            // JToken.Parse accepts any JSON value (object, array or primitive) and throws on
            // invalid text. The output uses Json.NET's default two-space indent.
            return Newtonsoft.Json.Linq.JToken.Parse(json).ToString(Formatting.Indented);
        }

        /// <summary>
        /// Posts to the same Save endpoint with type_id 3 and a one-element data array, for example
        /// {"type_id":3,"data":[{"KHMSHDon":"&lt;series&gt;","SHDon":15}]}. It has no try block, so
        /// exceptions propagate just as they do where other methods rethrow.
        /// </summary>
        public static string DeleteInvoice(string token, int shdon, string kyHieuHoaDon)
        {
            ServicePointManager.ServerCertificateValidationCallback += delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            };
            var apiUrl = string.Format("{0}/InvoiceApi78/Save", GeneralLibs.Config.LinkAPIINvoice);
            var deleteContentTaxOffice = new { type_id = 3, data = new[] { new { KHMSHDon = kyHieuHoaDon, SHDon = shdon } } };
            using (WebClient wc = new WebClient())
            {
                var jsonParam = JsonConvert.SerializeObject(deleteContentTaxOffice);
                wc.Headers["Authorization"] = "Bear " + token;
                wc.Headers["content-type"] = "application/json; charset=utf-8";
                byte[] buffer = Encoding.UTF8.GetBytes(jsonParam);
                var myDataBuffer = wc.UploadData(apiUrl, "POST", buffer);
                string download = Encoding.UTF8.GetString(myDataBuffer);
                MInvoice_Root_Upload_Message mRU = JsonConvert.DeserializeObject<MInvoice_Root_Upload_Message>(download);
                // Success returns a fixed message, and failure uses the same prefix-plus-message
                // form as UploadInvoice.
                if (mRU.code == "00")
                {
                    string returnValue = "Đã xóa hóa đơn trên phần mềm thuế thành công";
                    return returnValue;
                }
                else
                {
                    string returnValue = "Thông báo từ phần mềm thuế: " + mRU.message;
                    return returnValue;
                }
            }
        }
    }
}
