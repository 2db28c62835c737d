using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml.Serialization;

namespace GeneralLibs
{
    /// <summary>
    /// Thông số cục bộ của máy đang chạy chương trình (kết nối CSDL, người đăng nhập, kho, giao diện,
    /// địa chỉ các dịch vụ ngoài...). HeThong được đọc từ tập tin Settings.dat (XML) cạnh chương trình
    /// và ghi lại bằng Save2File(); C.dat là bản sao mã hóa của thông số kết nối (server|database|uid|password).
    /// Các thông số của phiên làm việc (token hóa đơn điện tử, kho đã chọn...) là biến tĩnh, không ghi ra tập tin.
    /// </summary>
    [Serializable]
    public class LocalSettings
    {
        #region Tập tin
        /// <summary>
        /// Khóa mã hóa các tập tin .DAT của chương trình (C.dat, tập tin key), trùng với khóa
        /// chương trình dùng khi mã hóa tập tin (EncryptFile)
        /// </summary>
        private const string _DatFilePassword = "BlanhDB_SQL";

        private static string TapTinCauHinh
        {
            get { return Path.Combine(CommonLib.ThuMucGoc, "Settings.dat"); }
        }

        private static string TapTinKetNoi
        {
            get { return Path.Combine(CommonLib.ThuMucGoc, "C.dat"); }
        }

        /// <summary>
        /// Đường dẫn dạng Windows (ThuMucGoc + @"\C.dat") đổi sang dấu phân cách của hệ điều hành đang chạy
        /// </summary>
        private static string DuongDan(string path)
        {
            if (path == null) return path;
            if (Path.DirectorySeparatorChar != '\\') path = path.Replace('\\', Path.DirectorySeparatorChar);
            return path;
        }
        #endregion

        #region HeThong
        private static LocalSettings _HeThong;
        /// <summary>
        /// Thông số của máy này; đọc từ Settings.dat ở lần dùng đầu tiên (thông số mặc định nếu chưa có tập tin)
        /// </summary>
        public static LocalSettings HeThong
        {
            get
            {
                if (_HeThong == null) _HeThong = LoadFromFile();
                return _HeThong;
            }
            set { _HeThong = value; }
        }

        private static LocalSettings LoadFromFile()
        {
            try
            {
                if (File.Exists(TapTinCauHinh))
                {
                    using (FileStream fs = new FileStream(TapTinCauHinh, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(LocalSettings));
                        LocalSettings settings = serializer.Deserialize(fs) as LocalSettings;
                        if (settings != null) return settings;
                    }
                }
            }
            catch (Exception)
            {
                // Tập tin hỏng: dùng thông số mặc định, lần Save2File sau sẽ ghi lại
            }
            return new LocalSettings();
        }

        /// <summary>
        /// Ghi thông số của máy này ra Settings.dat
        /// </summary>
        public void Save2File()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LocalSettings));
                using (FileStream fs = new FileStream(TapTinCauHinh, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(fs, this);
                }
            }
            catch (Exception ex)
            {
                throw new CustomException("Không ghi được tập tin cấu hình " + TapTinCauHinh, ex.Message);
            }
        }
        #endregion

        #region Tập tin mã hóa .DAT
        /// <summary>
        /// Đọc tập tin .DAT và giải mã ra chuỗi; chuỗi rỗng nếu tập tin trống hoặc không giải mã được
        /// </summary>
        public static string LoadFromFileDATToText(string fileName)
        {
            string noiDung = File.ReadAllText(DuongDan(fileName)).Trim();
            if (noiDung == "") return "";
            return CommonLib.Decrypt(noiDung, _DatFilePassword);
        }

        /// <summary>
        /// Mã hóa chuỗi text rồi ghi đè vào tập tin (dùng để xóa key đã dùng: text = "")
        /// </summary>
        public static void EncryptTextToLicenseFile(string fileName, string text)
        {
            File.WriteAllText(DuongDan(fileName), CommonLib.Encrypt(text ?? "", _DatFilePassword));
        }

        /// <summary>
        /// Mã hóa nội dung tập tin fileName bằng mật khẩu password, ghi ra tập tin cùng tên đuôi .DAT
        /// </summary>
        public static void EncryptTextFromOneFileToDATFile(string fileName, string password)
        {
            fileName = DuongDan(fileName);
            string noiDung = File.ReadAllText(fileName);
            File.WriteAllText(Path.ChangeExtension(fileName, ".DAT"), CommonLib.Encrypt(noiDung, password));
        }

        /// <summary>
        /// Ghi bản sao mã hóa của thông số kết nối hiện tại (server|database|uid|password) ra C.dat
        /// </summary>
        public static void CreateConnectionFile()
        {
            string thongSo = string.Format("{0}|{1}|{2}|{3}", HeThong.DB_Server, HeThong.DB_Name, HeThong.DB_UID, HeThong.DB_PASS);
            File.WriteAllText(TapTinKetNoi, CommonLib.Encrypt(thongSo, _DatFilePassword));
        }
        #endregion

        #region Chuỗi kết nối
        /// <summary>
        /// Chuỗi kết nối CSDL chính: "SERVER = x; DATABASE = y; UID= u ; PWD=p"
        /// (khi chưa cấu hình là "SERVER = ; DATABASE = ; UID= ; PWD="); ở chế độ chuyên gia là
        /// DB_ConnectionString nhập tay.
        /// </summary>
        public static string ConnectString
        {
            get
            {
                LocalSettings heThong = HeThong;
                if (heThong.UseExpertMode && !string.IsNullOrEmpty(heThong.DB_ConnectionString))
                    return heThong.DB_ConnectionString;
                string uid = heThong.DB_UID ?? "";
                return "SERVER = " + heThong.DB_Server + "; DATABASE = " + heThong.DB_Name
                    + "; UID= " + (uid == "" ? "" : uid + " ") + "; PWD=" + heThong.DB_PASS;
            }
        }

        /// <summary>
        /// Chuỗi kết nối đến CSDL tích điểm thẻ thành viên của cửa hàng tenStore. Máy chủ, tài khoản và
        /// CSDL lấy từ thông số TheThanhVien_*; để trống thì dùng máy chủ/tài khoản CSDL chính và CSDL tên tenStore.
        /// </summary>
        public static string ConnectStringForTheThanhVien(string tenStore)
        {
            string database = string.IsNullOrEmpty(HeThong.TheThanhVien_Database) ? tenStore : HeThong.TheThanhVien_Database;
            return ConnectStringForTheThanhVien(tenStore, database);
        }

        /// <summary>
        /// Chuỗi kết nối đến CSDL database trên máy chủ thẻ thành viên của cửa hàng tenStore
        /// </summary>
        public static string ConnectStringForTheThanhVien(string tenStore, string database)
        {
            LocalSettings heThong = HeThong;
            string server = string.IsNullOrEmpty(heThong.TheThanhVien_Server) ? heThong.DB_Server : heThong.TheThanhVien_Server;
            string uid = string.IsNullOrEmpty(heThong.TheThanhVien_Server) ? heThong.DB_UID : heThong.TheThanhVien_UID;
            string pass = string.IsNullOrEmpty(heThong.TheThanhVien_Server) ? heThong.DB_PASS : heThong.TheThanhVien_PASS;
            uid = uid ?? "";
            return "SERVER = " + server + "; DATABASE = " + database
                + "; UID= " + (uid == "" ? "" : uid + " ") + "; PWD=" + pass;
        }

        /// <summary>
        /// Địa chỉ máy chủ thẻ thành viên của cửa hàng tenStore: tên máy/IP, kèm ",cổng" nếu thông số có cổng
        /// (tên instance "\\..." được bỏ)
        /// </summary>
        public static string IPServerTheThanhVien(string tenStore)
        {
            string server = string.IsNullOrEmpty(HeThong.TheThanhVien_Server) ? HeThong.DB_Server : HeThong.TheThanhVien_Server;
            server = (server ?? "").Trim();
            string cong = "";
            int i = server.IndexOf(',');
            if (i >= 0)
            {
                cong = server.Substring(i).Trim();
                server = server.Substring(0, i).Trim();
            }
            i = server.IndexOf('\\');
            if (i >= 0) server = server.Substring(0, i);
            if (server == "" || server == "." || server.ToLower() == "(local)") server = "127.0.0.1";
            return server + cong;
        }

        /// <summary>
        /// Chuỗi kết nối Oracle của bệnh viện (thông số OracleConnection)
        /// </summary>
        public static string OracleConnectionString
        {
            get { return HeThong.OracleConnection ?? ""; }
        }

        /// <summary>
        /// Chuỗi kết nối CSDL lưu tập tin; để trống thì dùng CSDL chính
        /// </summary>
        public static string ConnectStringFileStore
        {
            get { return string.IsNullOrEmpty(HeThong.FileStoreConnection) ? ConnectString : HeThong.FileStoreConnection; }
        }

        private static List<string> _ListDatabaseInServer = new List<string>();
        /// <summary>
        /// Danh sách CSDL trên máy chủ (điền khi chọn CSDL)
        /// </summary>
        public static List<string> ListDatabaseInServer
        {
            get { return _ListDatabaseInServer; }
        }
        #endregion

        #region Cửa hàng, kho
        private static string _TenStoreUpper = "";
        /// <summary>
        /// Tên cửa hàng hiện hành (Store có StoreID = Config.StoreID), viết hoa
        /// </summary>
        public static string TenStoreUpper
        {
            get
            {
                if (_TenStoreUpper == "")
                {
                    try
                    {
                        using (SqlConnection cn = new SqlConnection(ConnectString))
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 Name FROM Store WHERE StoreID = @StoreID", cn);
                            cmd.Parameters.AddWithValue("@StoreID", Config.StoreID);
                            object ten = cmd.ExecuteScalar();
                            if (ten != null && !(ten is DBNull)) _TenStoreUpper = ten.ToString().ToUpper();
                        }
                    }
                    catch (Exception)
                    {
                        // Chưa kết nối được: lần đọc sau thử lại
                    }
                }
                return _TenStoreUpper;
            }
        }

        /// <summary>
        /// Kho chọn lúc đăng nhập
        /// </summary>
        public static Guid KhoIDSelected = Guid.Empty;

        /// <summary>
        /// Được đổi kho trên màn hình bán hàng hay không (không được khi đã buộc chọn kho lúc đăng nhập)
        /// </summary>
        public static bool AllowChangeKho = true;

        /// <summary>
        /// Phương pháp tính giá tồn kho đang dùng (nạp từ Config khi mở màn hình)
        /// </summary>
        public static PhuongPhapTinhGiaTonKho PhuongPhapTinhGiaTonKho = PhuongPhapTinhGiaTonKho.ChuaXacDinh;

        /// <summary>
        /// Kiểm tra tổng tiền hóa đơn bán lẻ khi lưu
        /// </summary>
        public static bool CheckSumBanLe = true;

        /// <summary>
        /// Kiểu phiếu khám dùng ở phòng khám (2: phiếu điều trị, mẫu V2)
        /// </summary>
        public static int SuDungLoaiPhieu
        {
            get { return HeThong.LoaiPhieu; }
        }

        /// <summary>
        /// Được lập phiếu thu ngay khi đăng ký khám hay không
        /// </summary>
        public static DuocPhepSuDungPhieuThuKhiĐKHayKhong DuocPhepSuDungPhieuThuKhiDangKy
        {
            get { return HeThong.PhieuThuKhiDangKy; }
        }

        /// <summary>
        /// Tỷ lệ giảm doanh thu theo nghị quyết (ví dụ 0.02 là giảm 2%)
        /// </summary>
        public static decimal TienGiamTheoNghiQuyet
        {
            get { return HeThong.TyLeGiamTheoNghiQuyet; }
        }

        /// <summary>
        /// Tên phiên bản phần mềm (ví dụ "Nâng Cao")
        /// </summary>
        public static string VersionPhanMem
        {
            get { return HeThong.PhienBan ?? ""; }
        }
        #endregion

        #region FTP
        public static string FtpURL { get { return HeThong.Ftp_URL ?? ""; } }
        public static string FtpURL2 { get { return HeThong.Ftp_URL2 ?? ""; } }
        public static string FtpURL_Export { get { return HeThong.Ftp_URLExport ?? ""; } }
        public static string FtpURL2_Export { get { return HeThong.Ftp_URL2Export ?? ""; } }
        public static string FtpUserName { get { return HeThong.Ftp_UserName ?? ""; } }
        public static string FtpPassword { get { return HeThong.Ftp_Password ?? ""; } }
        #endregion

        #region Hóa đơn điện tử, liên thông
        /// <summary>
        /// Tài khoản hóa đơn điện tử của phiên làm việc (nạp từ Config)
        /// </summary>
        public static string UserNameInvoice = "";
        public static string PasswordInvoice = "";
        /// <summary>
        /// Token M-Invoice lấy được trong phiên làm việc
        /// </summary>
        public static string TokenMInvoice = "";
        public static string KyHieuHoaDonMacDinh = "";
        public static string ConnectionStringDMInvoice = "";
        /// <summary>
        /// Danh sách ký hiệu hóa đơn (null khi chưa lấy)
        /// </summary>
        public static DataTable KyHieuHoaDonTable = null;
        /// <summary>
        /// Điều kiện lọc hóa đơn đầu vào
        /// </summary>
        public static string MaThueFilterInvoice = "";
        public static DateTime DateFilterInvoice = DateTime.Today;

        /// <summary>
        /// Mã đơn vị trên M-Invoice
        /// </summary>
        public static string ma_dvcs { get { return HeThong.MaDonViInvoice ?? ""; } }

        /// <summary>
        /// Mã cơ sở khám chữa bệnh (liên thông đơn thuốc)
        /// </summary>
        public static string MaCoSoKCB { get { return HeThong.CoSoKCB_Ma ?? ""; } }
        public static string UserLienThongCSKCB { get { return HeThong.CoSoKCB_User ?? ""; } }
        public static string Token_LienThongBacSi { get { return HeThong.CoSoKCB_TokenBacSi ?? ""; } }

        /// <summary>
        /// Tham số gửi bệnh nhân (SITE, TIER); để trống thì dùng giá trị mặc định của màn hình
        /// </summary>
        public static string SITE { get { return HeThong.BenhNhan_Site ?? ""; } }
        public static string TIER { get { return HeThong.BenhNhan_Tier ?? ""; } }
        #endregion

        #region Thông số ghi trong Settings.dat
        // Kết nối CSDL
        public string DB_Server = "";
        public string DB_Name = "";
        public string DB_UID = "";
        public string DB_PASS = "";
        public string DB_ConnectionString = "";
        public bool UseExpertMode = false;

        // Đăng nhập
        public string TenTruyCap = "";
        public string Password = "";
        public bool RememberIDPass = false;
        public bool AutoLogin = false;
        public bool GhiLai = false;
        [XmlIgnore]
        public string TenTruyCapHienTai = "";
        [XmlIgnore]
        public string PasswordHienTai = "";
        public bool CheDoBiKiemTra = false;
        public string SerialKey = "";
        public DateTime HanSuDung = DateTime.MinValue;

        // Máy tính, cửa hàng, kho
        public string HardwareID = "";
        public string SoMay = "";
        public Guid KhoID = Guid.Empty;
        public Guid ThueSuatID = Guid.Empty;
        public Guid PhuongThucThanhToanBanHangID = Guid.Empty;
        public Guid PhuongThucThanhToanMuaHangID = Guid.Empty;
        public string TenCuaHang = "";
        public string DiaChi = "";
        public string DienThoai = "";
        public string SoTaiKhoan = "";
        public string NganHangBIN = "";
        public string directoryPathForExportPhieuChuyenKho = "";

        // Giao diện
        public string SkinName = "";
        public int FormWidth = 0;
        public int FormHeight = 0;
        public int FormTop = 0;
        public int FormLeft = 0;
        public bool FormMaximized = true;
        public string _NumbericFormatString = "#,##0.##";
        [XmlIgnore]
        public string NumbericFormatString
        {
            get { return _NumbericFormatString; }
            set { _NumbericFormatString = value; }
        }
        public string NumbericLamTronFormatString = "#,##0";
        public string NumbericFormatString2DauPhay = "#,##0.00";
        public string NumbericFormatString3DauPhay = "#,##0.000";
        public string DateTimeVNFormatString = "dd/MM/yyyy";

        // Nghiệp vụ
        public int LoaiPhieu = 1;
        public DuocPhepSuDungPhieuThuKhiĐKHayKhong PhieuThuKhiDangKy = DuocPhepSuDungPhieuThuKhiĐKHayKhong.DuocPhep;
        public decimal TyLeGiamTheoNghiQuyet = 0;
        public string PhienBan = "";

        // Dịch vụ ngoài (địa chỉ là thông số, mặc định để trống)
        public string TheThanhVien_Server = "";
        public string TheThanhVien_Database = "";
        public string TheThanhVien_UID = "";
        public string TheThanhVien_PASS = "";
        public string OracleConnection = "";
        public string FileStoreConnection = "";
        public string Ftp_URL = "";
        public string Ftp_URL2 = "";
        public string Ftp_URLExport = "";
        public string Ftp_URL2Export = "";
        public string Ftp_UserName = "";
        public string Ftp_Password = "";
        public string MaDonViInvoice = "";
        public string CoSoKCB_Ma = "";
        public string CoSoKCB_User = "";
        public string CoSoKCB_TokenBacSi = "";
        public string BenhNhan_Site = "";
        public string BenhNhan_Tier = "";
        #endregion
    }
}
