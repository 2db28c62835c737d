using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;

namespace BanHang.QuyetToanThue.DauNam
{
    /// <summary>
    /// Turns the e-invoice service's data objects into the text sent to the service and back.
    /// The text is JSON; when compressed is true it is gzip-compressed and written as base64.
    /// Both methods return an empty string on success and the error message otherwise.
    /// </summary>
    public static class Convertor
    {
        public static string ObjectToString(bool compressed, object obj, ref string result)
        {
            try
            {
                string json = JsonConvert.SerializeObject(obj);
                if (compressed)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                        {
                            byte[] bytes = Encoding.UTF8.GetBytes(json);
                            gz.Write(bytes, 0, bytes.Length);
                        }
                        json = Convert.ToBase64String(ms.ToArray());
                    }
                }
                result = json;
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string StringToObject<T>(bool compressed, string text, ref T result)
        {
            try
            {
                string json = text;
                if (compressed)
                {
                    using (MemoryStream input = new MemoryStream(Convert.FromBase64String(text)))
                    using (GZipStream gz = new GZipStream(input, CompressionMode.Decompress))
                    using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
                        json = reader.ReadToEnd();
                }
                result = JsonConvert.DeserializeObject<T>(json);
                if (result == null)
                    return "Dữ liệu trả về rỗng";
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
