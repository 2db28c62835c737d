using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using BasicForms;

namespace ClinicManagement.Print
{
    /// <summary>
    /// Builds the result lookup link, its token, the six-digit patient code and the JSON
    /// verification file that the lookup page checks against.
    /// </summary>
    public static class LinkTraCuu
    {
        public const string DiaChiWebMacDinh = "https://lookup-a.example";
        // Store Briderex dùng trang tra cứu riêng.
        public const string DiaChiWebBriderex = "https://lookup-b.example:61588";

        public static string DiaChiWeb
        {
            // The store is checked on every read, so links built after a store change get the new
            // host.
            get { return DanhMucStore.CheckStoreName("BRIDEREX") ? DiaChiWebBriderex : DiaChiWebMacDinh; }
        }

        // KHÓA BÍ MẬT của trang tra cứu (Base64).
        private const string KhoaBiMat = "REPLACE_WITH_BASE64_HMAC_KEY";

        private static byte[] Hmac(string noiDung)
        {
            // The key is decoded on every call. If it is not valid Base64, Convert throws a
            // FormatException and no token, code or link can be built.
            using (HMACSHA256 h = new HMACSHA256(Convert.FromBase64String(KhoaBiMat)))
                return h.ComputeHash(Encoding.UTF8.GetBytes(noiDung));
        }

        // Token 22 ký tự an toàn trong URL, lấy từ HMAC(ID|typePrint).
        public static string TaoToken(Guid hoSoKhamBenhID, int typePrint)
        {
            // The ID is written in lowercase "D" form so the same record always hashes the same.
            // The "token|" prefix keeps this input apart from the "ma|" input used for the code.
            // Changing this text changes every token, and already issued links stop matching their
            // JSON files.
            byte[] h = Hmac("token|" + hoSoKhamBenhID.ToString("D").ToLowerInvariant() + "|" + typePrint);
            // Only 16 of the 32 hash bytes are used. Base64 of 16 bytes is 24 characters ending in
            // "==", so trimming leaves 22. Swapping + and / for - and _ makes it URL safe, which
            // is the exact form LayToken accepts.
            return Convert.ToBase64String(h, 0, 16).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        // Mã tra cứu 6 số cho BỆNH NHÂN - file JSON chỉ chứa bản băm của mã.
        public static string TaoMaTraCuu(Guid hoSoKhamBenhID)
        {
            byte[] h = Hmac("ma|" + hoSoKhamBenhID.ToString("D").ToLowerInvariant());
            // BitConverter reads the first 4 bytes in machine byte order. Mod 1000000 gives 0 to
            // 999999, and "D6" keeps leading zeros, so 4321 becomes "004321".
            return (BitConverter.ToUInt32(h, 0) % 1000000).ToString("D6");
        }

        public static string TaoLink(string token)
        {
            return DiaChiWeb + "/kq/" + token;
        }

        // Tạo link từ ID hồ sơ và loại phiếu in.
        public static string TaoLink(Guid hoSoKhamBenhID, int typePrint)
        {
            return TaoLink(TaoToken(hoSoKhamBenhID, typePrint));
        }

        // Lấy token từ URL có /kq/token. Trả về rỗng nếu là link kiểu cũ.
        public static string LayToken(string link)
        {
            if (string.IsNullOrEmpty(link)) return "";
            // The segment must be exactly 22 URL-safe characters followed by /, ?, # or the end. A
            // 23-character segment does not match.
            Match m = Regex.Match(link, @"/kq/([A-Za-z0-9_-]{22})(?:[/?#]|$)");
            return m.Success ? m.Groups[1].Value : "";
        }

        public static bool LaLinkMoi(string link)
        {
            return LayToken(link) != "";
        }

        /// <summary>
        /// Keeps digits only, and null gives "". "84912345678" (84 plus 9 digits) becomes
        /// "0912345678", and "912345678" also becomes "0912345678".
        /// </summary>
        public static string ChuanHoaSdt(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s ?? "") if (char.IsDigit(c)) sb.Append(c);
            string v = sb.ToString();
            if (v.StartsWith("84") && v.Length == 11) v = "0" + v.Substring(2);
            if (v.Length == 9 && !v.StartsWith("0")) v = "0" + v;
            return v;
        }

        // Tách các số điện thoại trong chuỗi, chuẩn hoá và bỏ trùng.
        public static List<string> TachSdt(string dienThoai)
        {
            List<string> cacSo = new List<string>();
            if (string.IsNullOrWhiteSpace(dienThoai)) return cacSo;

            string dem = "";
            // Digit runs are joined until they form a number. "0912 345 678" joins to "0912345678"
            // at the third run. Digits left over at the end that never reach the threshold are
            // dropped.
            foreach (Match m in Regex.Matches(dienThoai, @"\d+"))
            {
                dem += m.Value;
                // Đủ 10 số, hoặc 9 số không bắt đầu bằng 0 -> tách; cụm khác để ghép sang cụm sau.
                if (dem.Length >= 10 || (dem.Length == 9 && dem[0] != '0'))
                {
                    string so = ChuanHoaSdt(dem);
                    // Numbers are compared after normalising, so "+84 912345678" and "0912345678"
                    // count once. A single run longer than 11 digits is dropped.
                    if (so.Length >= 10 && so.Length <= 11 && !cacSo.Contains(so)) cacSo.Add(so);
                    dem = "";
                }
            }
            return cacSo;
        }

        // Băm 1 chiều để nhét vào file JSON - lộ file cũng không biết số.
        public static string Bam(string token, string giaTri)
        {
            // The token salts the hash, so the same phone number gives a different 64-character
            // lowercase hex value on each record.
            using (SHA256 sha = SHA256.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(token + "|" + giaTri));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in h) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        // Tên STORE HIỆN TẠI - lấy từ Database, không lấy từ report
        public static string TenStore()
        {
            Store s = DanhMucStore.CurrentStore();
            return s != null ? CommonLib.ConvertToString(s.Ten).Trim() : "";
        }

        /// <summary>
        /// This JSON is built by hand. Free text goes through ChuoiJson, while hashes, dates and
        /// the hint contain only hex, digits and dashes, so they need no escaping. taoLuc is local
        /// time with no offset.
        /// </summary>
        public static string TaoNoiDungJson(string token, string tenFile, string store,
            DateTime ngayKham, string dienThoai, string ma, DateTime taoLuc)
        {
            List<string> sdt = TachSdt(dienThoai);
            StringBuilder arr = new StringBuilder();
            foreach (string so in sdt)
            {
                if (arr.Length > 0) arr.Append(", ");
                arr.Append('"').Append(Bam(token, so)).Append('"');
            }

            // Chỉ lấy gợi ý nếu chỉ có ĐÚNG 1 số. Nhiều số thì để rỗng.
            string goiY = sdt.Count == 1 ? sdt[0].Substring(sdt[0].Length - 3) : "";

            return "{\r\n"
                + "  \"phienBan\": 1,\r\n"
                + "  \"fileName\": \"" + ChuoiJson(tenFile) + "\",\r\n"
                + "  \"store\": \"" + ChuoiJson(store) + "\",\r\n"
                + "  \"ngayKham\": \"" + ngayKham.ToString("yyyy-MM-dd") + "\",\r\n"
                + "  \"taoLuc\": \"" + taoLuc.ToString("yyyy-MM-ddTHH:mm:ss") + "\",\r\n"
                + "  \"sdt\": [" + arr + "],\r\n"
                + "  \"sdtGoiY\": \"" + goiY + "\",\r\n"
                + "  \"ma\": \"" + Bam(token, ma) + "\"\r\n"
                + "}\r\n";
        }

        public static void GhiFileXacThuc(Guid hoSoKhamBenhID, string token, string tenFile)
        {
            try
            {
                DataTable d = CommonLib.GetDataBySql(
                    @"SELECT ISNULL(BN.DienThoai, N'') DienThoai, H.Ngay 
FROM Clinic_HoSoKhamBenh H INNER JOIN Clinic_Phieu P ON P.ID = H.PhieuDangKiID 
   INNER JOIN Clinic_BenhNhan BN ON BN.ID = P.BenhNhanID 
WHERE H.ID = '" + hoSoKhamBenhID + "'");
                string dienThoai = d.Rows.Count > 0 ? CommonLib.ConvertToString(d.Rows[0]["DienThoai"]) : "";
                // If the record is not found, the file is still written, with no phone hashes and
                // today's date.
                DateTime ngayKham = d.Rows.Count > 0 ? CommonLib.ConvertToDateTime(d.Rows[0]["Ngay"]) : DateTime.Now;

                string thuMuc = CommonLib.ThuMucGoc + "\\EXPORT";
                if (!System.IO.Directory.Exists(thuMuc)) System.IO.Directory.CreateDirectory(thuMuc);

                // The file is named by the token so that LayTenFileTuLink and the lookup page can
                // find it from the link alone.
                string path = System.IO.Path.Combine(thuMuc, token + ".json");
                string noiDung = TaoNoiDungJson(token, tenFile, TenStore(), ngayKham, dienThoai, TaoMaTraCuu(hoSoKhamBenhID), DateTime.Now);
                // No byte order mark, so the file begins with '{'.
                System.IO.File.WriteAllText(path, noiDung, new UTF8Encoding(false));

                FrmBase f = new FrmBase();
                // The form exists only to upload the file. It is disposed even if the upload
                // throws.
                try { f.UploadFileExportToFTP(path); }
                finally { f.Dispose(); }
            }
            catch (Exception) { throw; }
        }

        // Link dùng token -> tên file KHÔNG nằm trên link, lấy từ file JSON đã xuất.
        public static string LayTenFileTuLink(string link)
        {
            try
            {
                if (string.IsNullOrEmpty(link)) return "";

                // Link kiểu cũ (có fileName= trên URL) - dùng luôn.
                if (link.Contains("fileName="))
                    return link.Split(new string[] { "fileName=" }, StringSplitOptions.None)[1];

                string token = LayToken(link);
                if (token == "") return "";

                // Đọc file JSON đã xuất, lấy fileName. Chưa có thì tải về từ FTP.
                string thuMuc = CommonLib.ThuMucGoc + "\\EXPORT\\";
                string fileJson = thuMuc + token + ".json";
                // Order: local EXPORT cache, then the first FTP server, then the second. If both
                // downloads fail, the result is "".
                if (!System.IO.File.Exists(fileJson))
                {
                    if (!System.IO.Directory.Exists(thuMuc)) System.IO.Directory.CreateDirectory(thuMuc);
                    if (!FtpLib.DownloadFileFTP(fileJson, LocalSettings.FtpURL_Export + token + ".json",
                            LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                        if (!FtpLib.DownloadFileFTP(fileJson, LocalSettings.FtpURL2_Export + token + ".json",
                                LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                            return "";
                }

                Match m = Regex.Match(System.IO.File.ReadAllText(fileJson, Encoding.UTF8), "\"fileName\"\\s*:\\s*\"([^\"]+)\"");
                return m.Success ? m.Groups[1].Value : "";
            }
            catch (Exception) { throw; }
        }

        // In mã tra cứu 6 số cạnh mã QR, kèm chữ "Mã tra cứu".
        public static void ThemMaVaoReport(XRBarCode qr, string ma)
        {
            // The default places the code under the QR.
            ThemMaVaoReport(qr, ma, false);
        }

        // datBenTrai = true: đặt BÊN TRÁI QR, nhãn xuống dòng.
        public static void ThemMaVaoReport(XRBarCode qr, string ma, bool datBenTrai)
        {
            try
            {
                // Returns silently when there is nowhere to draw or nothing to draw.
                if (qr == null || qr.Parent == null || qr.Visible == false || string.IsNullOrEmpty(ma)) return;

                XRLabel nhan = new XRLabel();
                nhan.Name = "xrMaTraCuu";
                nhan.Font = new System.Drawing.Font("Times New Roman", 8f, System.Drawing.FontStyle.Bold);
                nhan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
                nhan.CanGrow = false;

                if (datBenTrai)
                {
                    // Nhãn đặt sát mép trái QR, canh theo đáy QR, xuống dòng cho vừa.
                    nhan.Multiline = true;
                    nhan.WordWrap = true;
                    nhan.Text = "Mã tra cứu:\r\n" + ma;
                    nhan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
                    nhan.SizeF = new System.Drawing.SizeF(70, 30);
                    // The label is 70 wide, set 72 to the left, so its right edge sits 2 units
                    // before the QR. Its bottom is level with the QR's bottom. For a QR at left
                    // 500, top 20, height 100, the label sits at (428, 90).
                    nhan.LocationF = new System.Drawing.PointF(qr.LeftF - 72, qr.TopF + qr.HeightF - 30);
                }
                else
                {
                    nhan.Text = "Mã tra cứu: " + ma;
                    nhan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                    nhan.SizeF = new System.Drawing.SizeF(110, 15);
                    // The label goes directly under the QR with its right edge flush to the QR's.
                    // For left 500 and width 100, x is 490.
                    nhan.LocationF = new System.Drawing.PointF(qr.LeftF + qr.WidthF - 110, qr.TopF + qr.HeightF);
                }
                // It is added to the QR's parent, so the QR coordinates apply unchanged.
                qr.Parent.Controls.Add(nhan);
            }
            catch (Exception) { /* Không vẽ được mã thì thôi, không để nút In hỏng */ }
        }

        // Mẫu tin gửi BN - cùng mã tra cứu với file JSON.
        public static string NoiDungGuiBenhNhan(string link, Guid hoSoKhamBenhID)
        {
            // The code comes from TaoMaTraCuu, the same source as the hashed "ma" in the JSON, so
            // the two always match.
            return $"{TenStore()} gửi kết quả khám của Quý khách.\r\n"
                + $"Link xem kết quả: {link}\r\n"
                + $"Mã tra cứu: {TaoMaTraCuu(hoSoKhamBenhID)}\r\n"
                + "Vui lòng nhập số điện thoại đã đăng ký khám và mã tra cứu để xem. Không chia sẻ mã cho người khác.";
        }

        // Nút "Copy gửi BN" cạnh ô link: copy cả tin nhắn gửi bệnh nhân.
        public static void GanNutGuiBenhNhan(DevExpress.XtraEditors.TextEdit txtLinkView, Func<Guid> layHoSoID)
        {
            try
            {
                if (txtLinkView == null || txtLinkView.Parent == null) return;
                // Guarded by name, so a second call neither adds another button nor narrows the
                // box again.
                if (txtLinkView.Parent.Controls.ContainsKey("btnGuiLinkBenhNhan")) return;

                DevExpress.XtraEditors.SimpleButton nut = new DevExpress.XtraEditors.SimpleButton();
                nut.Name = "btnGuiLinkBenhNhan";
                nut.Text = "Copy gửi BN";
                nut.TabStop = false;

                // Chừa chỗ cho nút bằng cách thu hẹp ô link.
                txtLinkView.Width -= 115;
                // The 115 freed = 5 gap + 110 button. The button is 1 unit taller on each side
                // than the box.
                nut.SetBounds(txtLinkView.Right + 5, txtLinkView.Top - 1, 110, txtLinkView.Height + 2);

                // Nút dùng cùng Anchor với ô link.
                nut.Anchor = txtLinkView.Anchor;

                nut.Visible = txtLinkView.Text.Trim() != "";
                txtLinkView.Parent.Controls.Add(nut);
                nut.BringToFront();

                // Text có thể được gán sau, theo dõi TextChanged để cập nhật hiển thị nút.
                txtLinkView.TextChanged += (c, d) => nut.Visible = txtLinkView.Text.Trim() != "";

                nut.Click += (c, d) =>
                {
                    try
                    {
                        string link = txtLinkView.Text.Trim();
                        // Read at click time so the current record is used. Guid.Empty means there
                        // is no record.
                        Guid hoSoID = layHoSoID();
                        if (link == "" || hoSoID == Guid.Empty) return;

                        // Link kiểu cũ KHÔNG có mã tra cứu, nên không cho copy.
                        if (!LaLinkMoi(link))
                        {
                            MessageBox.Show("Đây là link kiểu cũ, chưa có mã tra cứu. Vui lòng lưu lại sổ khám để sinh link mới rồi copy lại.", "Thông báo");
                            return;
                        }
                        // The link is rebuilt from its token, so a link saved under the other host
                        // is sent with the current one.
                        link = TaoLink(LayToken(link)); // Luôn dùng tên miền hiện tại.
                        Clipboard.SetText(NoiDungGuiBenhNhan(link, hoSoID));
                        MessageBox.Show("Đã copy link và mã tra cứu. Dán (Ctrl+V) vào Zalo hoặc tin nhắn để gửi bệnh nhân.\r\n\r\nMã tra cứu: " + TaoMaTraCuu(hoSoID), "Thông báo");
                    }
                    catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
                };
            }
            catch (Exception) { /* Không gắn được nút thì bỏ qua */ }
        }

        private static string ChuoiJson(string s)
        {
            if (s == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
