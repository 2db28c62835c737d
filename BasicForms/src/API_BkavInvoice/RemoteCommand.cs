using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace BasicForms.API_BkavInvoice
{
    /// <summary>
    /// Gửi một lệnh (mã lệnh và dữ liệu lệnh) tới dịch vụ hóa đơn điện tử Bkav qua hàm
    /// ExecCommandFunc của dịch vụ web, dưới mã đối tác BkavPartnerGUID, và đọc kết quả.
    /// Dữ liệu lệnh là JSON {CmdType, CommandObject}; khi BkavPartnerToken có dạng "khóa:IV"
    /// (base64) thì dữ liệu được nén GZip rồi mã hóa AES trước khi gửi, và kết quả được giải mã
    /// theo chiều ngược lại; token rỗng thì gửi dạng JSON thường.
    /// </summary>
    public class RemoteCommand
    {
        private readonly ExecCommandFunc _ExecCommand;
        private readonly int _SoLanThu;

        public string BkavPartnerGUID { get; set; }
        public string BkavPartnerToken { get; set; }

        /// <param name="execCommand">Hàm gọi dịch vụ web (partner GUID, dữ liệu lệnh) trả về chuỗi kết quả</param>
        /// <param name="bkavPartnerGUID">Mã đối tác</param>
        /// <param name="bkavPartnerToken">Token đối tác ("khóa:IV" base64)</param>
        /// <param name="soLanThu">Số lần gọi lại dịch vụ khi lỗi kết nối</param>
        public RemoteCommand(ExecCommandFunc execCommand, string bkavPartnerGUID, string bkavPartnerToken, int soLanThu)
        {
            _ExecCommand = execCommand;
            BkavPartnerGUID = bkavPartnerGUID;
            BkavPartnerToken = bkavPartnerToken;
            _SoLanThu = Math.Max(1, soLanThu);
        }

        /// <summary>
        /// Gửi lệnh cmdType với dữ liệu commandObject; trả về chuỗi rỗng khi thành công (result
        /// chứa kết quả), ngược lại là thông báo lỗi.
        /// </summary>
        public string TransferCommandAndProcessResult(int cmdType, object commandObject, ref Result result)
        {
            result = null;
            if (_ExecCommand == null) return "Chưa cấu hình dịch vụ hóa đơn điện tử";
            string json = JsonConvert.SerializeObject(new { CmdType = cmdType, CommandObject = commandObject });
            string duLieuGui;
            try
            {
                duLieuGui = MaHoa(json);
            }
            catch (Exception ex)
            {
                return "Không mã hóa được dữ liệu gửi: " + ex.Message;
            }

            string traVe = null;
            string loi = "";
            for (int i = 0; i < _SoLanThu; i++)
            {
                try
                {
                    traVe = _ExecCommand(BkavPartnerGUID, duLieuGui);
                    loi = "";
                    break;
                }
                catch (Exception ex)
                {
                    loi = "Không gọi được dịch vụ hóa đơn điện tử: " + ex.Message;
                }
            }
            if (loi != "") return loi;
            if (string.IsNullOrEmpty(traVe)) return "Dịch vụ hóa đơn điện tử không trả về dữ liệu";

            try
            {
                result = JsonConvert.DeserializeObject<Result>(GiaiMa(traVe));
            }
            catch (Exception ex)
            {
                return "Không đọc được kết quả của dịch vụ hóa đơn điện tử: " + ex.Message;
            }
            if (result == null) return "Dịch vụ hóa đơn điện tử không trả về kết quả";
            if (result.Status != 0 || result.isError)
                return Convert.ToString(result.Object) ?? "Lỗi không rõ từ dịch vụ hóa đơn điện tử";
            return "";
        }

        private bool LayKhoa(out byte[] khoa, out byte[] iv)
        {
            khoa = null; iv = null;
            string token = BkavPartnerToken ?? "";
            string[] phan = token.Split(':');
            if (phan.Length != 2) return false;
            try
            {
                khoa = Convert.FromBase64String(phan[0]);
                iv = Convert.FromBase64String(phan[1]);
                return (khoa.Length == 16 || khoa.Length == 24 || khoa.Length == 32) && iv.Length == 16;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private string MaHoa(string text)
        {
            byte[] khoa, iv;
            if (!LayKhoa(out khoa, out iv)) return text;
            byte[] nen;
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    byte[] b = Encoding.UTF8.GetBytes(text);
                    gz.Write(b, 0, b.Length);
                }
                nen = ms.ToArray();
            }
            using (Aes aes = Aes.Create())
            using (ICryptoTransform enc = aes.CreateEncryptor(khoa, iv))
            {
                return Convert.ToBase64String(enc.TransformFinalBlock(nen, 0, nen.Length));
            }
        }

        private string GiaiMa(string text)
        {
            byte[] khoa, iv;
            if (!LayKhoa(out khoa, out iv)) return text;
            byte[] maHoa = Convert.FromBase64String(text);
            byte[] nen;
            using (Aes aes = Aes.Create())
            using (ICryptoTransform dec = aes.CreateDecryptor(khoa, iv))
            {
                nen = dec.TransformFinalBlock(maHoa, 0, maHoa.Length);
            }
            using (MemoryStream ms = new MemoryStream(nen))
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(gz, Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
