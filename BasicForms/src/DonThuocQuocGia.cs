/*
 * Wraps the donthuocquocgia.vn REST API: logging in a facility or a doctor to get a bearer token,
 * adding or removing a doctor under the facility, and sending a prescription. Each method
 * serializes an anonymous object or DTO with Json.NET and POSTs it as UTF-8 JSON through a new
 * WebClient. Adding and removing a doctor first call GetTokenCoSoKCB for a fresh facility token,
 * while UploadDonThuoc sends the token held in LocalSettings.Token_LienThongBacSi. When the server
 * answers with an HTTP error, the body is read, unescaped and trimmed of brackets and quotes, then
 * thrown as a new Exception that carries the server's text.
 */
using DevExpress.XtraEditors;
using GeneralLibs;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BasicForms
{
    public class DonThuocQuocGia
    {
        public static string GetTokenCoSoKCB()
        {
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so after this runs, later
                // requests in the same process also use TLS 1.2, including those from
                // GetTokenBacSi and UploadDonThuoc, which do not set it themselves.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                string _url = $"https://api.donthuocquocgia.vn/api/auth/dang-nhap-co-so-kham-chua-benh";

                using (var _WebClient = new WebClient())
                {
                    // An empty facility code or password does not throw. The message is returned
                    // in place of a token, so a caller gets it as an ordinary string result.
                    if (string.IsNullOrEmpty(LocalSettings.MaCoSoKCB) || string.IsNullOrEmpty(Config.PasswordLienThongCSKCB))
                    {
                        return "Lỗi: Mã liên thông hoặc Mật khẩu đang bị rỗng trong file cấu hình!";
                    }

                    // The anonymous property names become the JSON keys, giving a body of the form
                    // {"donViId":"...","password":"..."}. Both values are trimmed so stray spaces
                    // in settings do not reach the server.
                    var formData = new
                    {
                        donViId = LocalSettings.MaCoSoKCB.Trim(),
                        password = Config.PasswordLienThongCSKCB.Trim()
                    };

                    string convertJson = JsonConvert.SerializeObject(formData);

                    _WebClient.Headers["content-type"] = "application/json; charset=utf-8";
                    byte[] bytes = Encoding.UTF8.GetBytes(convertJson);
                    // UploadData throws WebException for any non-success HTTP status, so the lines
                    // below only run on a success response.
                    var _result = _WebClient.UploadData(_url, "POST", bytes);

                    var _res = Encoding.UTF8.GetString(_result);
                    // If the body deserializes to null, for example an empty or "null" body, the
                    // method returns "error_token_null" instead of throwing.
                    var _jsonResponse = JsonConvert.DeserializeObject<TokenResult>(_res);

                    // Trả về kết quả hoặc giá trị mặc định nếu null
                    return _jsonResponse?.Token ?? "error_token_null";
                }
            }
            catch (WebException webEx)
            {
                // Response is null when no HTTP answer arrived, such as a DNS failure or timeout.
                // In that case the original WebException is rethrown unchanged.
                if (webEx.Response != null)
                {
                    using (var stream = webEx.Response.GetResponseStream())
                    using (var reader = new StreamReader(stream))
                    {
                        var errorText = reader.ReadToEnd();
                        string decodedError = Regex.Unescape(errorText);
                        decodedError = decodedError.Trim(new char[] { '[', ']', '\"' });
                        throw new Exception($"Thông báo từ donthuocquocgia.vn: {decodedError}", webEx);
                    }
                }
                else
                {
                    throw;
                }
            }
            catch (Exception)
            {
                // Any other exception is rethrown with its stack trace intact.
                throw;
            }
        }


        public static string GetTokenBacSi(string maLienThongBacSi, string passwordBacSi)
        {
            try
            {
                string _url = $"https://api.donthuocquocgia.vn/api/auth/dang-nhap-bac-si";

                using (var _WebClient = new WebClient())
                {
                    // The doctor login sends three keys: the doctor's code, the facility code from
                    // LocalSettings.UserLienThongCSKCB, and the doctor's password, all taken
                    // untrimmed.
                    var formData = new
                    {
                        maLienThongBacSi = maLienThongBacSi,
                        maLienThongCSKCB = LocalSettings.UserLienThongCSKCB,
                        password = passwordBacSi
                    };

                    string convertJson = JsonConvert.SerializeObject(formData);

                    _WebClient.Headers["content-type"] = "application/json; charset=utf-8";
                    byte[] bytes = Encoding.UTF8.GetBytes(convertJson);
                    var _result = _WebClient.UploadData(_url, "POST", bytes);

                    var _res = Encoding.UTF8.GetString(_result);
                    var _jsonResponse = JsonConvert.DeserializeObject<TokenResult>(_res);

                    // Unlike the facility login, there is no null fallback here. The token is
                    // returned exactly as deserialized.
                    var _accessToken = _jsonResponse.Token;

                    return _accessToken;
                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using (var stream = webEx.Response.GetResponseStream())
                    using (var reader = new StreamReader(stream))
                    {
                        var errorText = reader.ReadToEnd();

                        string decodedError = Regex.Unescape(errorText);
                        decodedError = decodedError.Trim(new char[] { '[', ']', '\"' });

                        throw new Exception($"Thông báo từ donthuocquocgia.vn: {decodedError}", webEx);
                    }
                }
                else
                {
                    throw;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string AddBacSiLienThong(string maLienThongBacSi)
        {
            try
            {
                string _url = $"https://api.donthuocquocgia.vn/api/v1/them-bac-si";

                using (var _WebClient = new WebClient())
                {
                    // Each call performs a fresh facility login, so adding a doctor costs two
                    // POSTs. Any exception from that login propagates through the catch blocks
                    // below.
                    var _tokenCSKCB = GetTokenCoSoKCB();
                    var objData = new
                    {
                        maLienThongBacSi = maLienThongBacSi
                    };

                    string convertJson = JsonConvert.SerializeObject(objData);

                    // The facility token is sent as a bearer token. The request body carries only
                    // the doctor's code, as {"maLienThongBacSi":"..."}.
                    _WebClient.Headers["Authorization"] = "bearer " + _tokenCSKCB;
                    _WebClient.Headers["content-type"] = "application/json; charset=utf-8";

                    byte[] bytes = Encoding.UTF8.GetBytes(convertJson);
                    var _result = _WebClient.UploadData(_url, "POST", bytes);

                    var _res = Encoding.UTF8.GetString(_result);

                    var _error = JsonConvert.DeserializeObject<AddBacSiResult>(_res);

                    // On success, the server's Message field is returned with the site prefix
                    // instead of being thrown, so success text and server-side notices reach the
                    // caller the same way.
                    return $"Thông báo từ donthuocquocgia.vn: {_error.Message}";
                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using (var stream = webEx.Response.GetResponseStream())
                    using (var reader = new StreamReader(stream))
                    {
                        var errorText = reader.ReadToEnd();

                        string decodedError = Regex.Unescape(errorText);
                        decodedError = decodedError.Trim(new char[] { '[', ']', '\"' });

                        throw new Exception($"Thông báo từ donthuocquocgia.vn: {decodedError}", webEx);
                    }
                }
                else
                {
                    throw;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string RemoveBacSiLienThong(string maLienThongBacSi)
        {
            try
            {
                string _url = $"https://api.donthuocquocgia.vn/api/v1/xoa-bac-si";

                using (var _WebClient = new WebClient())
                {
                    // Same flow as AddBacSiLienThong against the removal endpoint, including the
                    // fresh facility login and the reuse of AddBacSiResult to read the reply.
                    var _tokenCSKCB = GetTokenCoSoKCB();
                    var objData = new
                    {
                        maLienThongBacSi = maLienThongBacSi
                    };

                    string convertJson = JsonConvert.SerializeObject(objData);

                    _WebClient.Headers["Authorization"] = "bearer " + _tokenCSKCB;
                    _WebClient.Headers["content-type"] = "application/json; charset=utf-8";

                    byte[] bytes = Encoding.UTF8.GetBytes(convertJson);
                    var _result = _WebClient.UploadData(_url, "POST", bytes);

                    var _res = Encoding.UTF8.GetString(_result);

                    var _error = JsonConvert.DeserializeObject<AddBacSiResult>(_res);

                    return $"Thông báo từ donthuocquocgia.vn: {_error.Message}";
                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using (var stream = webEx.Response.GetResponseStream())
                    using (var reader = new StreamReader(stream))
                    {
                        var errorText = reader.ReadToEnd();

                        string decodedError = Regex.Unescape(errorText);
                        decodedError = decodedError.Trim(new char[] { '[', ']', '\"' });

                        throw new Exception($"Thông báo từ donthuocquocgia.vn: {decodedError}", webEx);
                    }
                }
                else
                {
                    throw;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string UploadDonThuoc(DonThuocLienThong_LoaiCoBan donThuocLoaiC, DonThuocLienThong_LoaiKhac donThuocLoaiKhac, string loaiDonThuoc)
        {
            try
            {
                string _url = $"https://api.donthuocquocgia.vn/api/v1/gui-don-thuoc";

                using (var _WebClient = new WebClient())
                {
                    string _donThuocJson = "";

                    // Only the exact value "-c" selects the basic prescription. Any other value,
                    // including null, serializes donThuocLoaiKhac, so the unused argument may be
                    // null.
                    if (loaiDonThuoc == "-c")
                        _donThuocJson = JsonConvert.SerializeObject(donThuocLoaiC);
                    else
                        _donThuocJson = JsonConvert.SerializeObject(donThuocLoaiKhac);

                    // No login happens here. The request uses whatever doctor token
                    // LocalSettings.Token_LienThongBacSi holds at call time.
                    _WebClient.Headers["Authorization"] = "bearer " + LocalSettings.Token_LienThongBacSi;
                    _WebClient.Headers["content-type"] = "application/json; charset=utf-8";

                    byte[] bytes = Encoding.UTF8.GetBytes(_donThuocJson);
                    var _result = _WebClient.UploadData(_url, "POST", bytes);

                    var _res = Encoding.UTF8.GetString(_result);

                    // The response body is not inspected. Any success status yields this fixed
                    // message.
                    return "Gửi đơn thuốc thành công";
                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using (var stream = webEx.Response.GetResponseStream())
                    using (var reader = new StreamReader(stream))
                    {
                        var errorText = reader.ReadToEnd();

                        string decodedError = Regex.Unescape(errorText);
                        decodedError = decodedError.Trim(new char[] { '[', ']', '\"' });

                        throw new Exception($"Thông báo từ donthuocquocgia.vn: {decodedError}", webEx);
                    }
                }
                else
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // A throw inside a catch block is not caught by a sibling catch of the same try.
                // The Exception built from a WebException therefore still propagates to the
                // caller, and only other failures, such as serialization errors, are turned into a
                // returned message here.
                return $"Thông báo từ donthuocquocgia.vn: {ex.Message}";
            }
        }
    }
}
