/*
 * Finds paid charges for one day that have not yet been invoiced. It splits each amount into a
 * pre-tax value and tax, and sends them as one invoice through BasicForms.M_INVOICEAPI. Each
 * attempt is recorded in Clinic_HoaDonThue, with its lines in Clinic_HoaDonThueChiTiet.
 * LayDongChuaXuat returns rows with the columns that TaoDong reads (NguonID, MaPhieu, DichVuID,
 * MaDV, TenDV, DonViTinh, SoLuong, ThanhTien, ThueSuat); XemTruoc and DayHoaDon turn those rows
 * into the same payload. DayHoaDon reserves the rows inside a transaction that holds an app lock,
 * sends the payload, then stores the reply. Each attempt ends as DangGui, ThanhCong or ChuaRo; a
 * ChuaRo record keeps its lines reserved until GuiLai resends the saved payload with the same key
 * or BoHoaDon deletes the record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GeneralLibs;

namespace ClinicManagement.HoaDonThue
{
    /// <summary>
    /// Every member is static and no state is cached here; each call opens its own connection, and
    /// each send logs in again through _LayToken.
    /// </summary>
    public static class HoaDonThueLib
    {
        /// <summary>
        /// Written by GiuCho when the rows are reserved, before anything is sent; the status stays
        /// DangGui only if the process stops before CapNhatKetQua runs, and LayDaDay shows it and
        /// any unknown status as "Đang gửi".
        /// </summary>
        public const string TrangThaiDangGui = "DangGui";
        /// <summary>
        /// Set only when the tax side replies with code "00"; BoHoaDon refuses to delete records
        /// with this status, and GuiLai refuses to resend them.
        /// </summary>
        public const string TrangThaiThanhCong = "ThanhCong";
        /// <summary>
        /// Used when the outcome is unknown or was rejected; the lines stay reserved so the same
        /// NguonID cannot be invoiced again until the record is resent or deleted.
        /// </summary>
        public const string TrangThaiChuaRo = "ChuaRo";
        /// <summary>
        /// Tax code given to every line when the type is not KhauTru; LayDongChuaXuat drops source
        /// rows whose ThueSuat is -2, and LayChiTietDaDay shows -2 as KKKNT.
        /// </summary>
        private const int MaThueMayTinhTien = -2;
        /// <summary>
        /// Resource name passed to sp_getapplock in GiuCho; because the name is constant, every
        /// reservation on every machine waits for the same lock, whatever the patient.
        /// </summary>
        private const string TenKhoa = "HoaDonThueClinic";

        /// <summary>
        /// One invoice line. TaoDong builds it from LayDongChuaXuat rows, and GuiLai rebuilds it
        /// from saved detail rows; TruocThue + TienThue equals ThanhTien whenever TachThue produced
        /// the split.
        /// </summary>
        private class DongHoaDon
        {
            /// <summary>
            /// 'P' plus the phiếu ID for registration slips, or 'K' plus the line ID for ordered
            /// services; the detail table is checked by this value to tell whether a source line is
            /// already on an invoice.
            /// </summary>
            public string NguonID;
            public string MaPhieu;
            public string MaDV;
            public string TenDV;
            public string DonViTinh;
            /// <summary>
            /// Kept as object so a DBNull from the query can pass through to the insert unchanged.
            /// </summary>
            public object DichVuID;
            /// <summary>
            /// Quantity; LayDongChuaXuat supplies 1 when the stored quantity is null or not
            /// positive.
            /// </summary>
            public decimal SoLuong;
            public decimal TruocThue;
            public decimal TienThue;
            public decimal ThanhTien;
            /// <summary>
            /// Tax rate as a whole number (8 means 8%), or a negative code such as -2.
            /// </summary>
            public int MaThue;
        }


        /// <summary>
        /// Returns a message when the schema is not ready and an empty string when it is; callers
        /// treat "" as success, as with the other checks here.
        /// </summary>
        public static string KiemTraCSDL()
        {
            try
            {
                // Returns 1 only when the detail table exists and all three added columns are
                // present; if any one is missing, the result is 0.
                var r = CommonLib.GetDataBySql(@"SELECT CASE WHEN OBJECT_ID(N'dbo.Clinic_HoaDonThueChiTiet') IS NOT NULL AND COL_LENGTH('Clinic_HoaDonThue', 'KetQuaJson') IS NOT NULL 
  AND COL_LENGTH('Clinic_KhoanMucPhieu', 'ThueSuat') IS NOT NULL AND COL_LENGTH('Clinic_CoQuan', 'MaSoThue') IS NOT NULL THEN 1 ELSE 0 END");
                if (CommonLib.convertInt(r.Rows[0][0]) != 1)
                    return "Cơ sở dữ liệu chưa cập nhật xong phần hóa đơn thuế, vui lòng đóng màn hình và mở lại sau ít phút.";
                return "";
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Các dòng 


        public static DataTable LayDongChuaXuat(DateTime ngay)
        {
            try
            {
                // Half-open day range: for any time on a given day, tu is that midnight and den is
                // the next midnight, so rows at exactly the next midnight belong to the next day.
                DateTime tu = ngay.Date;
                DateTime den = ngay.Date.AddDays(1);
                // Registration slips give one row each with quantity 1. For ordered-service slips,
                // the money collected is spread over their lines in proportion to ThanhTien, using
                // cumulative rounding. Example: 100 collected over three lines of 1 each gives
                // running targets round(33.33)=33, round(66.67)=67 and 100, so the lines get 33,
                // 34 and 33, summing to exactly 100. Lines from services with DuocXuatHoaDon = 0
                // still take their share before being filtered, so other lines never absorb it. A
                // zero line total makes NULLIF give NULL, which drops the rows. Rows already in
                // the detail table or taxed -2 are removed.
                string sql = @"SELECT T.* FROM ( 
  --Phiếu đăng ký: 1 dịch vụ, số tiền nằm trên phiếu 
  SELECT 'P' + CAST(A.ID AS VARCHAR(36)) NguonID, A.Ma MaPhieu, A.Ngay NgayPhieu, A.BenhNhanID, A.DichVuID, D.Ma MaDV, D.Ten TenDV, D.DonViTinh, 
         CAST(1 AS MONEY) SoLuong, A.TienThanhToan ThanhTien, ISNULL(A.ThueSuat, D.ThueSuat) ThueSuat 
  FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu L ON L.ID = A.LoaiPhieuID AND L.Ma = N'PĐK' 
     INNER JOIN Clinic_DichVu D ON D.ID = A.DichVuID 
  WHERE A.Ngay >= @Tu AND A.Ngay < @Den AND A.DaThuTien = 1 AND A.TienThanhToan > 0 AND ISNULL(D.DuocXuatHoaDon, 1) = 1 
  UNION ALL 
  --Phiếu chỉ định: chia tiền thu của phiếu cho mọi dòng theo tỉ lệ. Làm tròn theo lũy kế để tổng các dòng đúng bằng tiền thu; 
  --dòng bên thứ 3 xuất hóa đơn vẫn được chia phần của nó rồi mới bị lọc ở ngoài 
  SELECT 'K' + CAST(X.ID AS VARCHAR(36)), X.MaPhieu, X.NgayPhieu, X.BenhNhanID, X.DichVuID, D.Ma, D.Ten, D.DonViTinh, 
         CASE WHEN ISNULL(X.SoLuong, 0) > 0 THEN X.SoLuong ELSE 1 END, CAST(X.LuyKeSau - X.LuyKeTruoc AS MONEY), ISNULL(X.ThueSuat, D.ThueSuat) 
  FROM ( 
    SELECT Y.ID, Y.MaPhieu, Y.NgayPhieu, Y.BenhNhanID, Y.DichVuID, Y.SoLuong, Y.ThueSuat, 
           ROUND(Y.DenDong * Y.TienThu / NULLIF(Y.TongDong, 0), 0) LuyKeSau, ISNULL(ROUND(Y.TruocDong * Y.TienThu / NULLIF(Y.TongDong, 0), 0), 0) LuyKeTruoc 
    FROM ( 
      SELECT K.ID, A.Ma MaPhieu, A.Ngay NgayPhieu, A.BenhNhanID, K.DichVuID, K.SoLuong, K.ThueSuat, CAST(A.TienThanhToan AS DECIMAL(19, 2)) TienThu, 
             CAST(SUM(K.ThanhTien) OVER (PARTITION BY K.PhieuID) AS DECIMAL(19, 2)) TongDong, 
             CAST(SUM(K.ThanhTien) OVER (PARTITION BY K.PhieuID ORDER BY K.ID ROWS UNBOUNDED PRECEDING) AS DECIMAL(19, 2)) DenDong, 
             CAST(SUM(K.ThanhTien) OVER (PARTITION BY K.PhieuID ORDER BY K.ID ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING) AS DECIMAL(19, 2)) TruocDong 
      FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu L ON L.ID = A.LoaiPhieuID AND L.Ma IN (N'PCĐBS', N'PCĐLT') 
         INNER JOIN Clinic_KhoanMucPhieu K ON K.PhieuID = A.ID 
      WHERE A.Ngay >= @Tu AND A.Ngay < @Den AND A.DaThuTien = 1 AND A.TienThanhToan > 0 
    ) Y 
  ) X INNER JOIN Clinic_DichVu D ON D.ID = X.DichVuID 
  WHERE X.LuyKeSau - X.LuyKeTruoc > 0 AND ISNULL(D.DuocXuatHoaDon, 1) = 1 
) T 
WHERE NOT EXISTS (SELECT 1 FROM Clinic_HoaDonThueChiTiet C WHERE C.NguonID = T.NguonID) 
  AND ISNULL(T.ThueSuat, 0) <> -2 
ORDER BY T.BenhNhanID, T.NgayPhieu";
                // A data adapter is used here so @Tu and @Den go in as typed parameters; Fill
                // opens and closes the connection itself.
                DataTable result = new DataTable();
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(sql, conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Tu", tu);
                    da.SelectCommand.Parameters.AddWithValue("@Den", den);
                    da.Fill(result);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Người mua 


        public static NguoiMuaHoaDon LayNguoiMua(Guid benhNhanID)
        {
            try
            {
                // If no patient row is found, the buyer comes back with only BenhNhanID set.
                NguoiMuaHoaDon m = new NguoiMuaHoaDon {BenhNhanID = benhNhanID};
                DataTable dt = CommonLib.GetDataBySql($@"SELECT B.Ma, B.Ten, B.DiaChi, B.DienThoai, B.Email, B.SoCMND, B.MaSoThue, CQ.Ten TenCoQuan, CQ.DiaChi DiaChiCoQuan, CQ.MaSoThue MstCoQuan 
FROM Clinic_BenhNhan B LEFT JOIN Clinic_CoQuan CQ ON CQ.ID = B.CoQuanID WHERE B.ID = '{benhNhanID}'");
                if (dt.Rows.Count > 0)
                {
                    DataRow r = dt.Rows[0];
                    m.MaBN = CommonLib.ConvertToString(r["Ma"]);
                    m.Ten = CommonLib.ConvertToString(r["Ten"]);
                    m.DiaChi = CommonLib.ConvertToString(r["DiaChi"]);
                    m.DienThoai = CommonLib.ConvertToString(r["DienThoai"]);
                    m.Email = CommonLib.ConvertToString(r["Email"]);
                    m.SoCMND = CommonLib.ConvertToString(r["SoCMND"]);
                    // Keeps a separate copy of the patient's own address.
                    m.DiaChiCaNhan = m.DiaChi;
                    // Tax codes and organization fields are trimmed, so a code made only of spaces
                    // counts as empty in the check below.
                    m.MstCaNhan = CommonLib.ConvertToString(r["MaSoThue"]).Trim();
                    m.TenCoQuan = CommonLib.ConvertToString(r["TenCoQuan"]).Trim();
                    m.MstCoQuan = CommonLib.ConvertToString(r["MstCoQuan"]).Trim();
                    m.DiaChiCoQuan = CommonLib.ConvertToString(r["DiaChiCoQuan"]).Trim();
                    // "Cơ quan" is passed whenever the patient's organization has a non-empty tax
                    // code; otherwise "Cá nhân" is passed.
                    m.ApDungXuatCho(m.MstCoQuan != "" ? "Cơ quan" : "Cá nhân");
                }
                return m;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Kiểm tra khi đơn vị đổi thuế suất trong phiếu thu: dòng thiếu thuế bị bỏ qua, nên trả về tên các dòng này 


        public static List<string> DichVuChuaCoThue(IEnumerable<DataRow> dong)
        {
            try
            {
                // Only DBNull counts as missing, so a rate of 0 is not reported; names are made
                // distinct, so a service repeated across several rows is listed once.
                return dong.Where(r => r["ThueSuat"] == DBNull.Value).Select(r => CommonLib.ConvertToString(r["TenDV"])).Distinct().ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Rounds to whole units with halves going away from zero, so 2.5 becomes 3 and -2.5
        /// becomes -3, where the default banker's rounding would give 2 and -2.
        /// </summary>
        public static decimal LamTron(decimal soTien)
        {
            try
            {
                return Math.Round(soTien, 0, MidpointRounding.AwayFromZero);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Splits a tax-inclusive amount. With KhauTru and rate 8: 108,000 × 100 / 108 = 100,000
        /// before tax and 8,000 tax; 100,000 gives 92,592.59…, rounded to 92,593, and the tax is
        /// the 7,407 remainder. Because tax is taken as the remainder, the two outputs always add
        /// back to thanhTien. A rate of zero or below (-1, -2), or any type other than KhauTru,
        /// puts the whole amount before tax with zero tax.
        /// </summary>
        public static void TachThue(decimal thanhTien, int maThue, LoaiThueHoaDon loai, out decimal truocThue, out decimal tienThue)
        {
            try
            {
                if (loai == LoaiThueHoaDon.KhauTru && maThue > 0)
                {
                    truocThue = LamTron(thanhTien * 100 / (100 + maThue));
                    tienThue = thanhTien - truocThue;
                }
                else
                {
                    truocThue = thanhTien;
                    tienThue = 0;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// The same set of NguonID values always yields the same key, whatever the order of the
        /// rows, because they are sorted ordinally before joining with "|". Duplicates are not
        /// removed. BitConverter gives uppercase hex pairs with dashes, and removing the dashes
        /// leaves 40 characters after the prefix. DayHoaDon stores this key, and GuiLai reuses it,
        /// so a resend of the same lines carries the same key.
        /// </summary>
        public static string TaoKeyApi(IEnumerable<string> nguonID)
        {
            try
            {
                string noiDung = string.Join("|", nguonID.OrderBy(x => x, StringComparer.Ordinal));
                using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
                {
                    byte[] bam = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(noiDung));
                    return "PELNOVAN-" + BitConverter.ToString(bam).Replace("-", "");
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Output order follows input order, and that order later becomes both the payload
        /// numbering and the stored Stt. With KhauTru, each row's own ThueSuat is the tax code;
        /// with any other type, every line gets -2 and TachThue leaves tax at zero.
        /// </summary>
        private static List<DongHoaDon> TaoDong(IEnumerable<DataRow> dong, LoaiThueHoaDon loai)
        {
            try
            {
                List<DongHoaDon> ketQua = new List<DongHoaDon>();
                foreach (DataRow r in dong)
                {
                    int mt = loai == LoaiThueHoaDon.KhauTru ? CommonLib.convertInt(r["ThueSuat"]) : MaThueMayTinhTien;
                decimal tt = CommonLib.ConvertToDecimal(r["ThanhTien"]);
                decimal truoc, tien;
                TachThue(tt, mt, loai, out truoc, out tien);
                ketQua.Add(new DongHoaDon
                {
                    NguonID = CommonLib.ConvertToString(r["NguonID"]),
                    MaPhieu = CommonLib.ConvertToString(r["MaPhieu"]),
                    DichVuID = r["DichVuID"],
                    MaDV = CommonLib.ConvertToString(r["MaDV"]),
                    TenDV = CommonLib.ConvertToString(r["TenDV"]),
                    DonViTinh = CommonLib.ConvertToString(r["DonViTinh"]),
                    SoLuong = CommonLib.ConvertToDecimal(r["SoLuong"]),
                    MaThue = mt,
                    TruocThue = truoc,
                    TienThue = tien,
                    ThanhTien = tt
                });
            }
                return ketQua;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the upload body from lines that are already split; no tax is recomputed here. The
        /// invoice number is sent as 0, the currency as VND, and the exchange rate as 1. The body
        /// holds exactly one invoice and one detail block.
        /// </summary>
        private static BasicForms.MRoot_Upload TaoDuLieuGui(NguoiMuaHoaDon nguoiMua, List<DongHoaDon> dong, DateTime ngayHoaDon, string kyHieu, string hinhThucTT, string keyApi)
        {
            try
            {
                int data_type = 1;
                BasicForms.MInvoice_Upload inv = new BasicForms.MInvoice_Upload
                {
                    inv_invoiceIssuedDate = CommonLib.DateTimeForJson(ngayHoaDon),
                    inv_invoiceSeries = kyHieu,
                    inv_invoiceNumber = 0,
                    so_benh_an = nguoiMua.MaBN,
                    inv_currencyCode = "VND",
                    inv_exchangeRate = (decimal)data_type,
                    inv_paymentMethodName = hinhThucTT,
                    inv_buyerDisplayName = nguoiMua.Ten,
                    ma_dt = "",
                    inv_buyerLegalName = nguoiMua.TenDonVi,
                    inv_buyerTaxCode = nguoiMua.MaSoThue,
                    inv_buyerAddressLine = nguoiMua.DiaChi,
                    inv_buyerEmail = nguoiMua.Email,
                    buyerIdentityCard = nguoiMua.SoCMND,
                    buyerTel = nguoiMua.DienThoai,
                    // Số bảo mật và ngân hàng người mua chỉ có ý nghĩa khi ADInvoice khởi tạo từ M-invoice, ở đây nhận ở bảng kê liên kết 
                    sobaomat = "",
                    inv_buyerBankAccount = "",
                    inv_buyerBankName = "",
                    amount_to_word = ""
                };
                // Header totals are plain sums of the line values, so they match the lines exactly
                // and keep TotalAmountWithoutVat + vatAmount = TotalAmount.
                inv.inv_TotalAmount = dong.Sum(x => x.ThanhTien);
                inv.inv_discountAmount = 0;
                inv.inv_vatAmount = dong.Sum(x => x.TienThue);
                inv.inv_TotalAmountWithoutVat = dong.Sum(x => x.TruocThue);
                // Khóa key lặp trong vòng 30 giờ: nếu phần mềm thuế báo trùng, nghĩa là lần trước đã lên thuế nhưng mình không nhận được kết quả 
                inv.key_api = keyApi;
                List<BasicForms.MItemDetail> hang = new List<BasicForms.MItemDetail>();
                // Line numbers restart at 1 for each invoice and are padded to four digits: 1
                // becomes "0001" and 12 becomes "0012".
                int stt = 1;
                foreach (DongHoaDon d in dong)
                {
                    hang.Add(new BasicForms.MItemDetail
                    {
                        tchat = 1,
                        stt_rec0 = (stt++).ToString("0000"),
                        inv_itemCode = d.MaDV,
                        inv_itemName = d.TenDV,
                        inv_unitCode = d.DonViTinh,
                        inv_quantity = d.SoLuong,
                        inv_unitPrice = d.SoLuong != 0 ? Math.Round(d.TruocThue / d.SoLuong, 4, MidpointRounding.AwayFromZero) : d.TruocThue,
                        inv_discountPercentage = 0,
                        inv_discountAmount = 0,
                        inv_TotalAmountWithoutVat = d.TruocThue,
                        ma_thue = d.MaThue,
                        inv_vatAmount = d.TienThue,
                        inv_TotalAmount = d.ThanhTien,
                        inv_vatRateDeduction = 0,
                        inv_vatAmountDeduction = 0
                    });
                }
                // All lines go into a single Details entry.
                inv.details = new[] {new BasicForms.Details {data = hang} };
                // editmode is sent as "1", and the list always holds this one invoice.
                return new BasicForms.MRoot_Upload {editmode = "1", data = new List<BasicForms.MInvoice_Upload> {inv}};
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Produces exactly what DayHoaDon would send for the same rows, including the same
        /// key_api, but it does not log in, write to the database or send anything. That makes it
        /// usable for showing the payload before sending.
        /// </summary>
        public static BasicForms.MRoot_Upload XemTruoc(NguoiMuaHoaDon nguoiMua, IEnumerable<DataRow> dong, LoaiThueHoaDon loai, DateTime ngayHoaDon, string kyHieu, string hinhThucTT)
        {
            try
            {
                List<DongHoaDon> d = TaoDong(dong, loai);
                return TaoDuLieuGui(nguoiMua, d, ngayHoaDon, kyHieu, hinhThucTT, TaoKeyApi(d.Select(x => x.NguonID)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Hai điểm nối ở đây để có thể luyện mà không cần nối mạng: đăng nhập thì phần mềm thuế cũng nối M-Signature của tổng cục thuế qua internet 

        private static Func<string> _LayToken = LayTokenThat;
        /// <summary>
        /// DayHoaDon and GuiLai log in and upload only through these two fields. Replacing them
        /// changes every send from those methods, while LayDanhSachKyHieu and TaiPdf still call
        /// M_INVOICEAPI directly for everything except the token.
        /// </summary>
        private static Func<string, BasicForms.MRoot_Upload, string> _GuiLenThue = BasicForms.M_INVOICEAPI.UploadInvoiceRaw;

        /// <summary>
        /// Logs in with the configured account and unit code. An empty or null token becomes a
        /// CustomException, so callers never continue without a token. The token is also stored in
        /// LocalSettings.TokenMInvoice.
        /// </summary>
        private static string LayTokenThat()
        {
            try
            {
                string token = BasicForms.M_INVOICEAPI.GetToken(Config.UserNameInvoice, Config.PasswordInvoice, LocalSettings.ma_dvcs);
                if (string.IsNullOrEmpty(token)) throw new CustomException("Đăng nhập phần mềm thuế không thành công, kiểm tra lại tài khoản");
                LocalSettings.TokenMInvoice = token;
                return token;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        public static List<BasicForms.KyHieuHoaDonMInvoice> LayDanhSachKyHieu()
        {
            try
            {
                // A null list from the service becomes an empty list rather than an exception.
                List<BasicForms.KyHieuHoaDonMInvoice> dsPhanMem = BasicForms.M_INVOICEAPI.GetListKyHieuHoaDon(_LayToken());
                if (dsPhanMem == null) return new List<BasicForms.KyHieuHoaDonMInvoice>();
                // Drops null entries and blank symbols, then keeps the first entry for each
                // trimmed symbol, ignoring case; a symbol listed both upper-case and lower-case,
                // or with trailing spaces, appears once.
                return dsPhanMem.Where(x => x != null && !string.IsNullOrWhiteSpace(x.khhdon)).GroupBy(x => x.khhdon.Trim(), StringComparer.OrdinalIgnoreCase).Select(g => g.First()).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Labels a symbol by its first character and its cash-register pattern: a leading "1"
        /// gives "Hóa đơn GTGT", a leading "2" gives "Hóa đơn bán hàng". A symbol that matches
        /// LaKyHieuMayTinhTien gets ", máy tính tiền" added, or just "máy tính tiền" if it has no
        /// type prefix. Anything else gives "".
        /// </summary>
        public static string LoaiTheoKyHieu(string kyHieu)
        {
            try
            {
                kyHieu = (kyHieu ?? "").Trim();
                string ket = kyHieu.StartsWith("1") ? "Hóa đơn GTGT" : kyHieu.StartsWith("2") ? "Hóa đơn bán hàng" : "";
                if (LaKyHieuMayTinhTien(kyHieu)) ket += (ket == "" ? "" : ", ") + "máy tính tiền";
                return ket;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Mẫu lệch với loại không chặn, vẫn gửi theo ý người dùng, phần mềm thuế tự nhận ra qua thể hiện thuế 


        public static string KiemTraKyHieu(string kyHieu, LoaiThueHoaDon loai)
        {
            try
            {
                // Null and surrounding spaces are normalised first, so null is treated like an
                // empty symbol.
                kyHieu = (kyHieu ?? "").Trim();
                // For the cash-register type, a leading "1" is warned about before the M check, so
                // a symbol such as one starting "1" and matching the M pattern still gets the
                // first warning.
                if (loai == LoaiThueHoaDon.MayTinhTien)
                {
                    if (kyHieu.StartsWith("1")) return "Ký hiệu bắt đầu bằng 1 là mẫu hóa đơn GTGT, phải thể hiện thuế suất và tiền thuế. Loại chỉ đẩy số tiền thu thường dùng mẫu hóa đơn bán hàng (ký hiệu bắt đầu bằng 2).";
                    if (!LaKyHieuMayTinhTien(kyHieu)) return "Ký hiệu này không có chữ M sau 2 số năm, có thể không phải mẫu khởi tạo từ máy tính tiền.";
                }
                else if (kyHieu.StartsWith("2"))
                {
                    // Mẫu bán hàng không có dòng thuế GTGT, khấu trừ thuế lại phải đẩy k10 / k19 
                    return "Ký hiệu bắt đầu bằng 2 là mẫu hóa đơn bán hàng, không thể hiện thuế GTGT. Loại Khấu trừ cần mẫu hóa đơn GTGT (ký hiệu bắt đầu bằng 1).";
                }
                return "";
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        public static List<string> LayKyHieuDaDung()
        {
            try
            {
                // Only symbols from invoices that succeeded are counted; ChuaRo and DangGui
                // records are ignored.
                DataTable dt = CommonLib.GetDataBySql("SELECT DISTINCT KyHieu FROM Clinic_HoaDonThue WHERE TrangThai = N'ThanhCong'");
                // Values are trimmed after the query and empty ones are removed.
                return dt.AsEnumerable().Select(r => CommonLib.ConvertToString(r["KyHieu"]).Trim()).Where(x => x != "").ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        public static bool LaKyHieuMayTinhTien(string kyHieu)
        {
            try
            {
                // Matches only the start of the symbol: an optional digit, one letter, two digits,
                // then M or m. Later characters are not checked, and null is treated as "".
                return System.Text.RegularExpressions.Regex.IsMatch(kyHieu ?? "", @"^\d?[A-Za-z]\d{2}[Mm]");
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Mặc định: mẫu đang dùng cho loại đã chọn và năm hiện tại, cùng hệ thuế (GTGT / bán hàng), tránh gợi ý mẫu lệch 


        public static string ChonKyHieu(IEnumerable<string> danhSach, string macDinh, LoaiThueHoaDon loai, int nam)
        {
            try
            {
                // A non-blank saved default always wins, even if it is from another year or has
                // the wrong form for the type.
                if (!string.IsNullOrWhiteSpace(macDinh)) return macDinh.Trim();
                // Uses the last two digits of the year, so 2025 gives "25" and 2005 gives "05".
                string namHaiSo = (nam % 100).ToString("00");
                // Keeps, in list order, the symbols whose year digits follow the optional digit
                // and letter; the pattern has no end anchor.
                List<string> cungNam = danhSach.Where(x => System.Text.RegularExpressions.Regex.IsMatch(x, @"^\d?[A-Za-z]" + namHaiSo)).ToList();
                // Prefers the first same-year symbol that KiemTraKyHieu accepts for this type,
                // then any same-year symbol, and returns "" when none has the current year.
                return cungNam.FirstOrDefault(x => KiemTraKyHieu(x, loai) == "") ?? cungNam.FirstOrDefault() ?? "";
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        public static string KiemTraCauHinh()
        {
            try
            {
                // Returns the first problem found; "" means both the link and the account are set.
                if (Config.LinkAPIINvoice.Trim() == "") return "Chưa cấu hình Link API trong mục Kết nối thuế online";
                if (Config.UserNameInvoice == "" || Config.PasswordInvoice == "") return "Chưa cấu hình tài khoản thuế trong mục Kết nối thuế online";
                return "";
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns "" on success and a message otherwise. The order of steps matters. Login happens
        /// before reserving, so a failed login throws before any row is written. The reservation is
        /// committed before sending, so a second machine sees the lines as taken. The payload is
        /// saved before sending, so it is on record even if the send throws. After the reservation,
        /// every outcome except code "00" leaves the record as ChuaRo, with its lines still
        /// reserved.
        /// </summary>
        public static string DayHoaDon(NguoiMuaHoaDon nguoiMua, IEnumerable<DataRow> dong, LoaiThueHoaDon loai, DateTime ngayHoaDon, string kyHieu, string hinhThucTT, Guid nguoiTaoID)
        {
            try
            {
                List<DongHoaDon> d = TaoDong(dong, loai);
                // With no lines, the method returns before logging in or touching the database.
                if (d.Count == 0) return "Không có dịch vụ để đẩy";
                string token = _LayToken();
                string keyApi = TaoKeyApi(d.Select(x => x.NguonID));
                // The invoice ID is created here so the header, the saved payload and the later
                // result update all use the same record.
                Guid hoadon = Guid.NewGuid();
                // A false result means at least one NguonID is already in the detail table; in
                // that case nothing was written for this attempt.
                if (!GiuCho(hoadon, nguoiMua, d, loai, ngayHoaDon, kyHieu, hinhThucTT, keyApi, nguoiTaoID))
                    return "Máy khác vừa xuất hóa đơn cho dịch vụ này, vui lòng tải lại danh sách";
                BasicForms.MRoot_Upload du = TaoDuLieuGui(nguoiMua, d, ngayHoaDon, kyHieu, hinhThucTT, keyApi);
                LuuJsonGui(hoadon, du);
                string traVe;
                try
                {
                    traVe = _GuiLenThue(token, du);
                }
                catch (Exception ex)
                {
                    // Không biết hệ thống thuế có nhận hay không, không được bỏ chỗ, nếu nhận rồi mà không nhập thì lần sau sẽ trùng 595 
                    CapNhatKetQua(hoadon, TrangThaiChuaRo, ex.Message, null, "");
                    return "Không rõ kết quả, hóa đơn có thể đã lên thuế. Kiểm tra trên phần mềm thuế rồi xử lý ở tab Đã đẩy. Chi tiết: " + ex.Message;
                }
                // A reply that cannot be parsed is stored raw as ChuaRo, so it can still be shown
                // later by LayThongTinDoiChieu.
                BasicForms.MInvoice_Root_Upload_Message kq = DocKetQua(traVe);
                if (kq == null)
                {
                    CapNhatKetQua(hoadon, TrangThaiChuaRo, "Phản hồi không đọc được", null, traVe);
                    return "Không rõ kết quả, phần mềm thuế trả về dữ liệu không đọc được. Kiểm tra trên phần mềm thuế rồi xử lý ở tab Đã đẩy.";
                }
                // Only code "00" counts as success; it stores the invoice data returned in kq.data
                // alongside the raw reply.
                if (kq.code == "00")
                {
                    CapNhatKetQua(hoadon, TrangThaiThanhCong, "", kq.data, traVe);
                    return "";
                }
                // A readable rejection also keeps the reservation, since a reply about a repeated
                // key means the invoice may already exist on the tax side. The rows are released
                // from the Đã đẩy tab after checking.
                string tb = "Thông báo từ phần mềm thuế: " + kq.message;
                CapNhatKetQua(hoadon, TrangThaiChuaRo, tb, null, traVe);
                return tb;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Kiểm tra trùng và ghi xuống cùng một giao dịch; lock tránh 2 máy đẩy chồng lên nhau 

        private static bool GiuCho(Guid hoaDonID, NguoiMuaHoaDon m, List<DongHoaDon> dong, LoaiThueHoaDon loai, DateTime ngay, string kyHieu, string httt, string keyApi, Guid nguoiTaoID)
        {
            try
            {
                // Runs the lock, the duplicate check and all inserts on one connection in one
                // transaction. If anything throws before Commit, disposing the transaction rolls
                // it back, so a partial reservation is never left behind.
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    conn.Open();
                    using (System.Data.SqlClient.SqlTransaction tran = conn.BeginTransaction())
                    {
                        System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                        cmd.Transaction = tran;
                        cmd.CommandTimeout = 30;
                        // Takes an exclusive lock owned by the transaction, waiting up to 15
                        // seconds. sp_getapplock returns a negative value when it does not get the
                        // lock, and the lock is released when the transaction commits or rolls
                        // back.
                        cmd.CommandText = "DECLARE @r INT; EXEC @r = sp_getapplock @Resource = @Khoa, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 15000; SELECT @r";
                        cmd.Parameters.AddWithValue("@Khoa", TenKhoa);
                        if (Convert.ToInt32(cmd.ExecuteScalar()) < 0) throw new CustomException("Máy khác đang đẩy hóa đơn, vui lòng thử lại");
                        // Checks each line under the lock. The first NguonID already invoiced
                        // rolls back the whole reservation and returns false.
                        foreach (DongHoaDon d in dong)
                        {
                            cmd.Parameters.Clear();
                            cmd.CommandText = "SELECT COUNT(*) FROM Clinic_HoaDonThueChiTiet WHERE NguonID = @N";
                            cmd.Parameters.AddWithValue("@N", d.NguonID);
                            if ((int)cmd.ExecuteScalar() > 0)
                            {
                                tran.Rollback();
                                return false;
                            }
                        }
                        cmd.Parameters.Clear();
                        // The header stores a snapshot of the buyer and the totals, with status
                        // DangGui; GuiLai later rebuilds the payload from this snapshot, not from
                        // the current patient record.
                        cmd.CommandText = @"INSERT INTO Clinic_HoaDonThue(ID, BenhNhanID, MaBN, TenNguoiMua, DiaChi, DienThoai, Email, SoCMND, TenDonVi, MaSoThue, NgayHoaDon, LoaiThue, KyHieu, HinhThucThanhToan, KeyApi, TongTruocThue, TongThue, TongTien, TrangThai, NguoiTaoID) 
VALUES (@ID, @BN, @MaBN, @Ten, @DC, @DT, @Email, @CMND, @DV, @MST, @Ngay, @Loai, @KH, @HT, @Key, @TT, @Thue, @Tong, @TrangThai, @Nguoi)";
                        cmd.Parameters.AddWithValue("@ID", hoaDonID);
                        cmd.Parameters.AddWithValue("@BN", m.BenhNhanID);
                        cmd.Parameters.AddWithValue("@MaBN", m.MaBN);
                        cmd.Parameters.AddWithValue("@Ten", m.Ten);
                        cmd.Parameters.AddWithValue("@DC", m.DiaChi);
                        cmd.Parameters.AddWithValue("@DT", m.DienThoai);
                        cmd.Parameters.AddWithValue("@Email", m.Email);
                        cmd.Parameters.AddWithValue("@CMND", m.SoCMND);
                        cmd.Parameters.AddWithValue("@DV", m.TenDonVi);
                        cmd.Parameters.AddWithValue("@MST", m.MaSoThue);
                        cmd.Parameters.AddWithValue("@Ngay", ngay);
                        cmd.Parameters.AddWithValue("@Loai", (int)loai);
                        cmd.Parameters.AddWithValue("@KH", kyHieu);
                        cmd.Parameters.AddWithValue("@HT", httt);
                        cmd.Parameters.AddWithValue("@Key", keyApi);
                        cmd.Parameters.AddWithValue("@TT", dong.Sum(x => x.TruocThue));
                        cmd.Parameters.AddWithValue("@Thue", dong.Sum(x => x.TienThue));
                        cmd.Parameters.AddWithValue("@Tong", dong.Sum(x => x.ThanhTien));
                        cmd.Parameters.AddWithValue("@TrangThai", TrangThaiDangGui);
                        // An empty creator ID is stored as NULL.
                        cmd.Parameters.AddWithValue("@Nguoi", nguoiTaoID == Guid.Empty ? (object)DBNull.Value : nguoiTaoID);
                        cmd.ExecuteNonQuery();
                        // Stt follows list order and starts at 1, matching the stt_rec0 numbering
                        // in the payload built from the same list.
                        int stt = 1;
                        foreach (DongHoaDon d in dong)
                        {
                            cmd.Parameters.Clear();
                            cmd.CommandText = @"INSERT INTO Clinic_HoaDonThueChiTiet(NguonID, HoaDonThueID, Stt, MaPhieu, DichVuID, MaDV, TenDV, DonViTinh, SoLuong, MaThue, TruocThue, TienThue, ThanhTien) 
VALUES (@N, @HD, @Stt, @MP, @DV, @MaDV, @Ten, @DVT, @SL, @MT, @TT, @Thue, @Tong)";
                            cmd.Parameters.AddWithValue("@N", d.NguonID);
                            cmd.Parameters.AddWithValue("@HD", hoaDonID);
                            cmd.Parameters.AddWithValue("@Stt", stt++);
                            cmd.Parameters.AddWithValue("@MP", d.MaPhieu);
                            // A null DichVuID is passed as DBNull.
                            cmd.Parameters.AddWithValue("@DV", d.DichVuID ?? DBNull.Value);
                            cmd.Parameters.AddWithValue("@MaDV", d.MaDV);
                            cmd.Parameters.AddWithValue("@Ten", d.TenDV);
                            cmd.Parameters.AddWithValue("@DVT", d.DonViTinh);
                            cmd.Parameters.AddWithValue("@SL", d.SoLuong);
                            cmd.Parameters.AddWithValue("@MT", d.MaThue);
                            cmd.Parameters.AddWithValue("@TT", d.TruocThue);
                            cmd.Parameters.AddWithValue("@Thue", d.TienThue);
                            cmd.Parameters.AddWithValue("@Tong", d.ThanhTien);
                            cmd.ExecuteNonQuery();
                        }
                        // Only after this commit can other machines see the reserved lines; until
                        // then they wait on the app lock.
                        tran.Commit();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Trả về trực tiếp, không qua GetMesseage.data_message: API đó chỉ khôi phục các trường có trong khuôn 


        public static BasicForms.MInvoice_Root_Upload_Message DocKetQua(string traVe)
        {
            try
            {
                // Passes the raw reply straight to the library's parser; a null result means the
                // reply could not be read, and DayHoaDon and GuiLai both treat that as ChuaRo.
                return BasicForms.M_INVOICEAPI.DocKetQuaUpload(traVe);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Runs on its own connection outside any transaction and overwrites JsonGui each time, so
        /// after GuiLai the stored payload is the latest one sent.
        /// </summary>
        private static void LuuJsonGui(Guid hoaDonID, BasicForms.MRoot_Upload duLieu)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    conn.Open();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "UPDATE Clinic_HoaDonThue SET JsonGui = @J WHERE ID = @ID";
                    cmd.Parameters.AddWithValue("@J", BasicForms.M_INVOICEAPI.ToJson(duLieu));
                    cmd.Parameters.AddWithValue("@ID", hoaDonID);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        private static void CapNhatKetQua(Guid hoaDonID, string trangThai, string thongBao, BasicForms.Minvoice_Data_Message d, string traVe)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    conn.Open();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    // Status, message and raw reply are always written. The tax-side identifiers
                    // are written only when invoice data is given, so a later ChuaRo update leaves
                    // any identifiers already stored unchanged.
                    cmd.CommandText = "UPDATE Clinic_HoaDonThue SET TrangThai = @TT, ThongBao = @TB, KetQuaJson = @J" + (d != null ? ", HoaDon68ID = @ID68, SoBaoMat = @SBM, SoHoaDon = @SHD, MaCQT = @CQT, TrangThaiCQT = @TTCQT, NgayHoaDonThue = @NgayHD" : "") + " WHERE ID = @ID";
                    cmd.Parameters.AddWithValue("@TT", trangThai);
                    cmd.Parameters.AddWithValue("@TB", thongBao ?? "");
                    cmd.Parameters.AddWithValue("@J", traVe ?? "");
                    if (d != null)
                    {
                        cmd.Parameters.AddWithValue("@ID68", d.hoadon68_id ?? "");
                        cmd.Parameters.AddWithValue("@SBM", d.sobaomat ?? "");
                        // A missing invoice number or tax-authority code is stored as "" rather
                        // than NULL.
                        cmd.Parameters.AddWithValue("@SHD", d.shdon.HasValue ? d.shdon.Value.ToString() : "");
                        cmd.Parameters.AddWithValue("@CQT", d.macqt != null ? d.macqt.ToString() : "");
                        cmd.Parameters.AddWithValue("@TTCQT", TrangThaiCQT(d));
                        // A date on or before 2000-01-01, such as the default DateTime value, is
                        // stored as NULL.
                        cmd.Parameters.AddWithValue("@NgayHD", d.inv_invoiceIssuedDate > new DateTime(2000, 1, 1) ? (object)d.inv_invoiceIssuedDate : DBNull.Value);
                    }
                    cmd.Parameters.AddWithValue("@ID", hoaDonID);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Tổng cục thuế cấp nhiều mã trạng thái khác nhau: tthai (không mã, gồm cả "Chờ phản hồi"), trang_thai (3 là cấp thành công), trang_thai_hd (0 là thành công) 


        private static string TrangThaiCQT(BasicForms.Minvoice_Data_Message d)
        {
            try
            {
                // Joins whichever of the three status values are present with "; ". For example,
                // tthai "Chờ phản hồi" with trang_thai 3 gives "Chờ phản hồi; trang_thai=3"; with
                // none present, the result is "".
                List<string> t = new List<string>();
                if (!string.IsNullOrWhiteSpace(d.tthai)) t.Add(d.tthai.Trim());
                if (d.trang_thai.HasValue) t.Add("trang_thai=" + d.trang_thai.Value);
                if (d.trang_thai_hd.HasValue) t.Add("trang_thai_hd=" + d.trang_thai_hd.Value);
                return string.Join("; ", t);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Deletes a record and its lines only when the status is not ThanhCong; for a successful
        /// invoice, nothing changes and no error is raised. Deleting the lines frees their NguonID
        /// values, so those charges appear again in LayDongChuaXuat.
        /// </summary>
        public static void BoHoaDon(Guid hoaDonID)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    conn.Open();
                    using (System.Data.SqlClient.SqlTransaction tran = conn.BeginTransaction())
                    {
                        System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                        cmd.Transaction = tran;
                        cmd.Parameters.AddWithValue("@ID", hoaDonID);
                        // The lines are deleted first because their condition reads the header
                        // that the second statement removes. Both statements run in one
                        // transaction, so either both apply or neither does.
                        cmd.CommandText = @"DELETE FROM Clinic_HoaDonThueChiTiet WHERE HoaDonThueID = @ID AND EXISTS (SELECT 1 FROM Clinic_HoaDonThue H WHERE H.ID = @ID AND H.TrangThai <> N'ThanhCong'); 
DELETE FROM Clinic_HoaDonThue WHERE ID = @ID AND TrangThai <> N'ThanhCong';";
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Gửi lại bản của hóa đơn: inv_invoiceNumber và số bảo mật dựng lúc đẩy đã bị bỏ 




        public static string GuiLai(Guid hoaDonID)
        {
            try
            {
                // Reloads the saved header; a missing record and an already successful record each
                // return a message without sending anything.
                DataTable dt = CommonLib.GetDataBySql($@"SELECT * FROM Clinic_HoaDonThue WHERE ID = '{hoaDonID}'");
                if (dt.Rows.Count == 0) return "Không tìm thấy hóa đơn";
                DataRow r = dt.Rows[0];
                if (CommonLib.ConvertToString(r["TrangThai"]) == TrangThaiThanhCong) return "Hóa đơn này đã đẩy thành công";
                // The buyer is rebuilt only from the fields stored on the header, so changes made
                // to the patient since the first attempt are not sent.
                NguoiMuaHoaDon m = new NguoiMuaHoaDon
                {
                    MaBN = CommonLib.ConvertToString(r["MaBN"]),
                    Ten = CommonLib.ConvertToString(r["TenNguoiMua"]),
                    DiaChi = CommonLib.ConvertToString(r["DiaChi"]),
                    DienThoai = CommonLib.ConvertToString(r["DienThoai"]),
                    Email = CommonLib.ConvertToString(r["Email"]),
                    SoCMND = CommonLib.ConvertToString(r["SoCMND"]),
                    TenDonVi = CommonLib.ConvertToString(r["TenDonVi"]),
                    MaSoThue = CommonLib.ConvertToString(r["MaSoThue"])
                };
                // Lines are rebuilt from the stored split amounts in Stt order, not recomputed, so
                // the totals and numbering match the first attempt.
                List<DongHoaDon> d = new List<DongHoaDon>();
                foreach (DataRow c in CommonLib.GetDataBySql($@"SELECT * FROM Clinic_HoaDonThueChiTiet WHERE HoaDonThueID = '{hoaDonID}' ORDER BY Stt").Rows)
                    d.Add(new DongHoaDon { NguonID = CommonLib.ConvertToString(c["NguonID"]), MaDV = CommonLib.ConvertToString(c["MaDV"]), TenDV = CommonLib.ConvertToString(c["TenDV"]), DonViTinh = CommonLib.ConvertToString(c["DonViTinh"]), SoLuong = CommonLib.ConvertToDecimal(c["SoLuong"]), MaThue = CommonLib.convertInt(c["MaThue"]), TruocThue = CommonLib.ConvertToDecimal(c["TruocThue"]), TienThue = CommonLib.ConvertToDecimal(c["TienThue"]), ThanhTien = CommonLib.ConvertToDecimal(c["ThanhTien"]) });
                // Token hết hạn sau vài giờ, dựng và gửi cùng lúc lúc nào cũng đúng 
                BasicForms.MRoot_Upload du = TaoDuLieuGui(m, d, CommonLib.ConvertToDateTime(r["NgayHoaDon"]), CommonLib.ConvertToString(r["KyHieu"]), CommonLib.ConvertToString(r["HinhThucThanhToan"]), CommonLib.ConvertToString(r["KeyApi"]));
                // The stored KeyApi is reused, so if an earlier send did reach the tax side, this
                // resend carries the same key.
                LuuJsonGui(hoaDonID, du);
                // Unlike DayHoaDon, a network exception here is not caught locally. It is rethrown
                // to the caller, so the record keeps its earlier status while JsonGui already
                // holds the new payload.
                string traVe = _GuiLenThue(_LayToken(), du);
                BasicForms.MInvoice_Root_Upload_Message kq = DocKetQua(traVe);
                // Success needs both a readable reply and code "00"; anything else is stored as
                // ChuaRo, with either the service's message or a note that the reply could not be
                // read.
                if (kq != null && kq.code == "00")
                {
                    CapNhatKetQua(hoaDonID, TrangThaiThanhCong, "", kq.data, traVe);
                    return "";
                }
                string tb = kq != null ? "Thông báo từ phần mềm thuế: " + kq.message : "Phản hồi không đọc được";
                CapNhatKetQua(hoaDonID, TrangThaiChuaRo, tb, null, traVe);
                return tb;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Lists the records whose requested invoice date falls on the given day, newest first.
        /// LoaiThue 1 is shown as "Máy tính tiền" and every other value as "Khấu trừ"; statuses
        /// other than ThanhCong and ChuaRo are shown as "Đang gửi".
        /// </summary>
        public static DataTable LayDaDay(DateTime ngay)
        {
            try
            {
                return CommonLib.GetDataBySql($@"SELECT ID, MaBN, TenNguoiMua, NgayTao, KyHieu, SoHoaDon, CASE LoaiThue WHEN 1 THEN N'Máy tính tiền' ELSE N'Khấu trừ' END LoaiThue, 
   TongTruocThue, TongThue, TongTien, 
   CASE TrangThai WHEN N'{TrangThaiThanhCong}' THEN N'Thành công' WHEN N'{TrangThaiChuaRo}' THEN N'Không rõ kết quả' ELSE N'Đang gửi' END TrangThaiText, TrangThai, HoaDon68ID, ThongBao, 
   MaCQT, TrangThaiCQT, SoBaoMat 
FROM Clinic_HoaDonThue 
WHERE NgayHoaDon >= '{ngay:yyyy-MM-dd}' AND NgayHoaDon < '{ngay.AddDays(1):yyyy-MM-dd}' ORDER BY NgayTao DESC");
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        public static DataTable LayChiTietDaDay(Guid hoaDonID)
        {
            try
            {
                // The tax code is shown as text: -1 becomes KCT, -2 becomes KKKNT, and any other
                // value gets a percent sign, so 8 becomes "8%".
                return CommonLib.GetDataBySql($@"SELECT Stt, MaPhieu, MaDV, TenDV, DonViTinh, SoLuong, 
   CASE MaThue WHEN -1 THEN N'KCT' WHEN -2 THEN N'KKKNT' ELSE CAST(MaThue AS NVARCHAR(10)) + N'%' END Thue, TruocThue, TienThue, ThanhTien 
FROM Clinic_HoaDonThueChiTiet WHERE HoaDonThueID = '{hoaDonID}' ORDER BY Stt");
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // Phản trả về giữ trong bảng, lúc cần đối chiếu thì hiện lên; cột thêm vào đời sau vẫn đọc được bản cũ 


        public static string LayThongTinDoiChieu(Guid hoaDonID)
        {
            try
            {
                DataTable dt = CommonLib.GetDataBySql($@"SELECT * FROM Clinic_HoaDonThue WHERE ID = '{hoaDonID}'");
                if (dt.Rows.Count == 0) return "";
                DataRow r = dt.Rows[0];
                // Looks up a column by name, returning "" for a column that is absent and the
                // converted value otherwise.
                Func<string, string> c = x => dt.Columns.Contains(x) ? CommonLib.ConvertToString(r[x]) : "";
                System.Text.StringBuilder nd = new System.Text.StringBuilder();
                nd.AppendLine("KẾT QUẢ TỪ M-INVOICE");
                nd.AppendLine("Số hóa đơn: " + c("SoHoaDon") + "    Ký hiệu: " + c("KyHieu"));
                nd.AppendLine("Mã CQT: " + c("MaCQT"));
                nd.AppendLine("Trạng thái CQT: " + c("TrangThaiCQT"));
                nd.AppendLine("Số bảo mật: " + c("SoBaoMat"));
                nd.AppendLine("Mã hóa đơn (hoadon68_id): " + c("HoaDon68ID"));
                // Shows the date returned by the tax side when one is stored, and otherwise the
                // date that was requested.
                nd.AppendLine("Ngày hóa đơn: " + (c("NgayHoaDonThue") != "" ? c("NgayHoaDonThue") : c("NgayHoaDon")));
                if (c("ThongBao") != "") nd.AppendLine("Thông báo: " + c("ThongBao"));
                nd.AppendLine();
                nd.AppendLine("NGƯỜI MUA ĐÃ GỬI");
                nd.AppendLine(c("TenNguoiMua") + " - " + c("MaBN"));
                // The organization and tax code line is shown only when a unit name was stored.
                if (c("TenDonVi") != "") nd.AppendLine("Đơn vị: " + c("TenDonVi") + "    MST: " + c("MaSoThue"));
                nd.AppendLine("Địa chỉ: " + c("DiaChi"));
                nd.AppendLine("Điện thoại: " + c("DienThoai") + "    Email: " + c("Email"));
                nd.AppendLine("Thanh toán: " + c("HinhThucThanhToan") + "    Key API: " + c("KeyApi"));
                nd.AppendLine();
                nd.AppendLine("PHẢN HỒI GỐC CỦA M-INVOICE");
                // Both the raw reply and the sent payload go through DinhDangJson, so an empty
                // value shows a note instead of a blank section.
                nd.AppendLine(DinhDangJson(c("KetQuaJson")));
                nd.AppendLine();
                nd.AppendLine("DỮ LIỆU ĐÃ GỬI");
                nd.AppendLine(DinhDangJson(c("JsonGui")));
                return nd.ToString();
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Blank input returns a fixed note saying the invoice was sent before this information was
        /// kept; anything else is formatted by the library.
        /// </summary>
        private static string DinhDangJson(string json)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(json)) return "(không có, hóa đơn đẩy trước khi lưu thông tin này)";
                return BasicForms.M_INVOICEAPI.DinhDangJson(json);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        public static void TaiPdf(string hoaDon68ID)
        {
            try
            {
                // Logs in again for each download; the stored ID must be a valid GUID string, so
                // an empty ID (stored when none was returned) makes the Guid constructor throw
                // before any download starts.
                BasicForms.M_INVOICEAPI.DownloadInvoicePDF(_LayToken(), new Guid(hoaDon68ID));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
