using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Reflection;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace GeneralLibs
{
    /// <summary>
    /// Every member is static and is called as CommonLib.Member; the class keeps no per-instance
    /// state.
    /// </summary>
    public class CommonLib
    {
        /// <summary>
        /// Raw binding to the user32 export; ShowToFront reaches it only through the
        /// SetForegroundWindow wrapper, so a missing library yields false instead of an exception.
        /// </summary>
        [DllImport("User32", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindowUser32(IntPtr hWnd);

        // User32 exists only on Windows; elsewhere (Mono) Activate() has already brought the form forward.
        private static bool SetForegroundWindow(IntPtr hWnd)
        {
            // The runtime resolves a P/Invoke target at its first call, so a missing library or
            // export surfaces here as DllNotFoundException or EntryPointNotFoundException and
            // becomes false; any other exception still propagates.
            try { return SetForegroundWindowUser32(hWnd); }
            catch (EntryPointNotFoundException) { return false; }
            catch (DllNotFoundException) { return false; }
        }

        #region Lấy hoặc thay thế số chứng từ
        /// <summary>
        /// Hàm thực hiện tìm số chứng từ tiếp theo dựa vào cấu hình mặc định ở bảng loại chứng từ
        /// </summary>
        /// <param name="loaiChungTuID">ID loại chứng từ tương ứng</param>
        /// <param name="coKemSoMay">Có kèm số máy trước số chứng từ không</param>
        /// <param name="tangTheoTungSoMay">Số chứng từ có tăng lên theo từng máy không</param>
        /// <returns></returns>
        public static string GetSoChungTuMacDinh(Guid loaiChungTuID, bool coKemSoMay, bool tangTheoTungSoMay)
        {
            // Opens a connection only to read the defaults for loaiChungTuID, then hands off to
            // the five-argument overload, which opens its own connection; the first connection is
            // closed before that hand-off, so only one is held at a time.
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    SqlDataReader dr = null;
                    string prefix = "";
                    int noDigits = 0;
                    cmd.CommandText = string.Format("SELECT Top 1 TienToSoHieuMacDinh, DoDaiSoHieuMacDinh FROM LoaiChungTu WHERE ID = '{0}'", loaiChungTuID);
                    dr = cmd.ExecuteReader();
                    // Both columns must come back as exactly string and int; a missing row, a NULL
                    // column (DBNull) or another numeric type leaves prefix "" and noDigits 0, so
                    // the overload then searches with an empty prefix and adds no zero padding.
                    if (dr.Read() && dr["TienToSoHieuMacDinh"] is string && dr["DoDaiSoHieuMacDinh"] is int)
                    {
                        prefix = (string)dr["TienToSoHieuMacDinh"];
                        noDigits = (int)dr["DoDaiSoHieuMacDinh"];
                    }
                    dr.Close();
                    conn.Close();
                    return GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, coKemSoMay, tangTheoTungSoMay);
                }
                catch (SqlException loi)
                {
                    // A SqlException becomes a CustomException carrying the text from
                    // CustomException.GetSqlExceptionMessage. A CustomException raised inside the
                    // nested call reaches the general catch and is rethrown as the same object;
                    // any other exception is replaced by a new Exception that keeps only the
                    // message, so its type and stack trace are lost.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
                }
                catch (Exception loi)
                {
                    if (loi is CustomException)
                        throw loi;
                    throw new Exception(loi.Message);
                }
                finally
                {
                    // The connection is normally already closed by the explicit Close above; this
                    // covers the paths that throw before reaching it.
                    if (conn.State != System.Data.ConnectionState.Closed)
                        conn.Close();
                }
            }
        }
        /// <summary>
        /// Hàm thực hiện tìm số chứng từ tiếp theo dựa vào cấu hình mặc định quy định truyền vào như tiền tố, số cần tăng ... v.v.
        /// </summary>
        /// <param name="loaiChungTuID">ID loại chứng từ tương ứng</param>
        /// <param name="prefix">Tiền tố cuả số chứng từ</param>
        /// <param name="noDigits">Độ dài của số cộng thêm vào tiền tố</param>
        /// <param name="coKemSoMay">Có kèm số máy trước số chứng từ không</param>
        /// <param name="tangTheoTungSoMay">Số chứng từ có tăng lên theo từng máy không</param>
        /// <returns></returns>
        public static string GetSoChungTuMacDinh(Guid loaiChungTuID, string prefix, int noDigits, bool coKemSoMay, bool tangTheoTungSoMay)
        {
            // Finds the next free number in the financial year: it takes the highest existing
            // number matching prefix plus noDigits digits, parses its numeric tail, then
            // increments and checks each candidate against ChungTu until one is unused. Example
            // with machine number "01", prefix "PT", noDigits 4 and tangTheoTungSoMay true: the
            // top match "01PT0041" is reduced to "0041" and parsed as 41, and the first free
            // candidate from "01PT0042" upward is returned, with "01" removed when coKemSoMay is
            // false.
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    SqlDataReader dr = null;
                    // The machine number is prepended before both the LIKE pattern and the
                    // candidates are built, so with this flag each machine gets its own sequence;
                    // the prefix tests after parsing also use the extended prefix.
                    if (tangTheoTungSoMay) prefix = LocalSettings.HeThong.SoMay + prefix;
                    string tempString = prefix;
                    // Only the first kind of accented capital found in this chain is replaced, and
                    // every occurrence of that letter becomes the % wildcard: "ĐÊ" becomes "%Ê",
                    // and "PĐ" with noDigits 3 gives the pattern "P%[0-9][0-9][0-9]". Since %
                    // matches any run of characters, such a pattern can also match numbers with
                    // other letters in that place.
                    if (prefix.Contains("Ă")) tempString = prefix.Replace("Ă", "%");
                    else if (prefix.Contains("Â")) tempString = prefix.Replace("Â", "%");
                    else if (prefix.Contains("Đ")) tempString = prefix.Replace("Đ", "%");
                    else if (prefix.Contains("Ê")) tempString = prefix.Replace("Ê", "%");
                    else if (prefix.Contains("Ô")) tempString = prefix.Replace("Ô", "%");
                    else if (prefix.Contains("Ơ")) tempString = prefix.Replace("Ơ", "%");
                    else if (prefix.Contains("Ư")) tempString = prefix.Replace("Ư", "%");
                    // Each [0-9] is a one-digit character class in SQL Server LIKE and no trailing
                    // % is added, so a match must end in exactly noDigits digits; with noDigits 0
                    // the pattern is the bare prefix.
                    for (int i = 0; i < noDigits; i++) tempString += "[0-9]";
                    // With per-machine numbering the greatest So in text order is taken; for
                    // values sharing a prefix and a fixed digit count, text order equals numeric
                    // order. Config.NamTaiChinh limits the search to documents dated in that year,
                    // so a year with no matches starts again from 1.
                    if (tangTheoTungSoMay)
                    {
                        cmd.CommandText = string.Format("SELECT TOP 1 SO FROM ChungTu WHERE DATEPART(yyyy, Ngay) = {0} AND So LIKE @MauSo AND LoaiChungTuID = @LoaiChungTuID ORDER BY So DESC",
                                                                                                        Config.NamTaiChinh);
                    }
                    else
                    {
                        // Without per-machine numbering the match is made on SoKhongKemSoMay, the
                        // row holding its maximum is selected, and that row's So is read; TOP 1
                        // without ORDER BY returns any one of several rows sharing the maximum.
                        cmd.CommandText = string.Format("SELECT TOP 1 SO FROM ChungTu WHERE DATEPART(yyyy, Ngay) = {0} AND SoKhongKemSoMay LIKE @MauSo AND LoaiChungTuID = @LoaiChungTuID AND \nSoKhongKemSoMay = (SELECT MAX(SoKhongKemSoMay) FROM ChungTu WHERE DATEPART(yyyy, Ngay) = {0} AND SoKhongKemSoMay LIKE @MauSo AND LoaiChungTuID = @LoaiChungTuID)", 
																										Config.NamTaiChinh);
                    }
                    cmd.Parameters.AddWithValue("@MauSo", tempString); //làm cho số có kèm số máy tăng lên theo số thập phân
                    cmd.Parameters.AddWithValue("@LoaiChungTuID", loaiChungTuID);
                    // so stays 0 when nothing matches or the digits cannot be parsed, which makes
                    // the first candidate number 1.
                    long so = 0;
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        string temp = (string)dr["So"];
                        // The stored So may carry a machine number even when the pattern was built
                        // without one; StartWithSoMay decides this with a MayTinh lookup on the
                        // first two characters and opens its own connection for it.
                        if (StartWithSoMay(temp))
                            temp = CutSoMayWithOutSoChungTu(temp);
                        // Stripping the prefix and then keeping only the last noDigits characters
                        // isolates the counter: "PT0041" with prefix "PT" and noDigits 4 becomes
                        // "0041"; "XPT0041" does not start with "PT" but is cut to "0041" by the
                        // length rule anyway.
                        if (temp.StartsWith(prefix))
                            temp = temp.Substring(prefix.Length);
                        if (temp.Length > noDigits)
                            temp = temp.Substring(temp.Length - noDigits);
                        // The lookbehind (?<=.*) matches at every position, so the pattern just
                        // finds the first run of digits; on text without digits m.Value is "",
                        // long.Parse throws, the empty catch absorbs it, and so stays 0.
                        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(string.Format(@"(?<=.*)(\d)+"));
                        System.Text.RegularExpressions.Match m = reg.Match(temp);
                        try
                        {
                            so = long.Parse(m.Value);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    dr.Close();
                    while (true)
                    {
                        // There is no upper bound: the loop ends only when a candidate is not
                        // found, issuing one query per taken number.
                        so++;
                        string tempStr = so.ToString();
                        int len = tempStr.Length;
                        // Pads with zeros up to noDigits but never truncates: with noDigits 4, 42
                        // becomes "0042" while 10000 stays "10000", so the candidate grows by a
                        // digit once the width is used up.
                        for (int i = len; i < noDigits; i++)
                        {
                            tempStr = "0" + tempStr;
                        }
                        string becomeSo = "";
                        becomeSo = string.Format("{0}{1}", prefix, tempStr);
                        // The existence check covers all of ChungTu within the year regardless of
                        // loaiChungTuID, and it tests becomeSo as built here, before the machine
                        // number is added or removed below.
                        cmd.CommandText = string.Format("SELECT So FROM ChungTu WHERE DATEPART(yyyy, Ngay) = {0} AND So = @So ", Config.NamTaiChinh);
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@So", becomeSo);
                        dr = cmd.ExecuteReader();
                        // A free candidate is returned from inside the loop; the reader still open
                        // at that point is released when the finally block closes the connection.
                        if (!dr.Read())
                        {
                            // Nếu quy tắc đánh số không kèm số máy thì lúc nào cũng kiểm tra để thêm số máy vào, Nếu không có thì bỏ đi
                            string checkSoMayChungTu = becomeSo.Substring(0, LocalSettings.HeThong.SoMay.Length);
                            // Reconciles the result with coKemSoMay: a machine number that is
                            // present but not wanted is cut off, one that is wanted but absent is
                            // put in front, and when presence already matches the flag becomeSo is
                            // returned unchanged.
                            if (checkSoMayChungTu.Equals(LocalSettings.HeThong.SoMay) && !coKemSoMay)
                            {
                                becomeSo = becomeSo.Substring(LocalSettings.HeThong.SoMay.Length);
                            }
                            else if (!checkSoMayChungTu.Equals(LocalSettings.HeThong.SoMay) && coKemSoMay)
                            {
                                becomeSo = string.Format("{0}{1}", LocalSettings.HeThong.SoMay, becomeSo);
                            }
                            return becomeSo;
                        }
                        dr.Close();
                    }
                }
                catch (SqlException loi)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
                }
                catch (Exception loi)
                {
                    if (loi is CustomException)
                        throw loi;
                    throw new Exception(loi.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Hàm thực hiện tìm số chứng từ tiếp theo dựa vào cấu hình mặc định quy định truyền vào như tiền tố, số cần tăng ... v.v.
        /// </summary>
        /// <param name="loaiChungTuID">ID loại chứng từ tương ứng.Nếu không phải chứng từ thì ""</param>
        /// <param name="prefix">Tiền tố cuả số</param>
        /// <param name="noDigits">Độ dài của số cộng thêm vào tiền tố</param>
        /// <param name="tableName">Tên của bảng lấy</param>
        /// <param name="columnName">Tên của cột cần lấy</param>
        /// <returns></returns>
        public static string GetSoChungTuMacDinhDayByDay(Guid loaiChungTuID, string prefix, int noDigits, string tableName, string columnName)
        {
            // Same read-increment-probe scheme as GetSoChungTuMacDinh, but on any tableName and
            // columnName, with no year filter and no final machine-number adjustment, so the
            // result is always prefix followed by the padded counter. Example: prefix "KH",
            // noDigits 5 and a greatest match "KH00099" yield "KH00100" if that value is free.
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    SqlDataReader dr = null;

                    string tempString = prefix;
                    if (prefix.Contains("Ă")) tempString = prefix.Replace("Ă", "%");
                    else if (prefix.Contains("Â")) tempString = prefix.Replace("Â", "%");
                    else if (prefix.Contains("Đ")) tempString = prefix.Replace("Đ", "%");
                    else if (prefix.Contains("Ê")) tempString = prefix.Replace("Ê", "%");
                    else if (prefix.Contains("Ô")) tempString = prefix.Replace("Ô", "%");
                    else if (prefix.Contains("Ơ")) tempString = prefix.Replace("Ơ", "%");
                    else if (prefix.Contains("Ư")) tempString = prefix.Replace("Ư", "%");
                    for (int i = 0; i < noDigits; i++) tempString += "[0-9]";
                    // tableName is bracketed but columnName is inserted bare, and both go into the
                    // SQL text as given, so they must be valid identifiers in this database. ORDER
                    // BY columnName DESC sorts as text, which agrees with numeric order only while
                    // matches share the prefix and digit count.
                    cmd.CommandText = string.Format("SELECT TOP 1 {1} FROM [{0}] \nWHERE {1} LIKE @MauSo ORDER BY {1} DESC", tableName, columnName);
                    cmd.Parameters.AddWithValue("@MauSo", tempString);
                    long so = 0;
                    dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        // The LIKE filter excludes NULL values, so this cast always sees a value;
                        // a column that is not text would make it throw InvalidCastException.
                        string temp = (string)dr[columnName];
                        if (StartWithSoMay(temp))
                            temp = CutSoMayWithOutSoChungTu(temp);
                        if (temp.StartsWith(prefix))
                            temp = temp.Substring(prefix.Length);
                        if (temp.Length > noDigits)
                            temp = temp.Substring(temp.Length - noDigits);
                        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(string.Format(@"(?<=.*)(\d)+"));
                        System.Text.RegularExpressions.Match m = reg.Match(temp);
                        try
                        {
                            so = long.Parse(m.Value);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    dr.Close();
                    // Same candidate loop as in GetSoChungTuMacDinh, but the existence check uses
                    // tableName and columnName with no date filter, so the returned value is free
                    // in that column across all years.
                    while (true)
                    {
                        so++;
                        string tempStr = so.ToString();
                        int len = tempStr.Length;
                        for (int i = len; i < noDigits; i++)
                        {
                            tempStr = "0" + tempStr;
                        }
                        string becomeSo = "";
                        becomeSo = string.Format("{0}{1}", prefix, tempStr);
                        cmd.CommandText = string.Format("SELECT {0} FROM [{1}] WHERE {0} = @So ", columnName, tableName);
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@So", becomeSo);
                        dr = cmd.ExecuteReader();
                        if (!dr.Read())
                        {
                            string checkSoMayChungTu = becomeSo.Substring(0, LocalSettings.HeThong.SoMay.Length);
                            return becomeSo;
                        }
                        dr.Close();
                    }
                }
                catch (SqlException loi)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
                }
                catch (Exception loi)
                {
                    if (loi is CustomException)
                        throw loi;
                    throw new Exception(loi.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Hàm thực hiện tìm số chứng từ tiếp theo dựa vào cấu hình mặc định quy định truyền vào như tiền tố, số theo từng năm,tháng,ngày,phút,giây
        /// </summary>
        /// <param name="loaiChungTuID">ID loại chứng từ tương ứng.Nếu không phải chứng từ thì ""</param>
        /// <param name="prefix">Tiền tố cuả số chứng từ</param>
        /// <param name="tableName">Tên của bảng lấy</param>
        /// <param name="columnName">Tên của cột cần lấy</param>
        /// <returns></returns>
        public static string GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(Guid loaiChungTuID, string prefix, string tableName, string columnName)
        {
            // Builds prefix followed by the database server's clock as two-digit year, month, day,
            // hour, minute and second; for example a time of 09:05:07 contributes "090507" after
            // the date digits. No table is read, so two calls within the same second return the
            // same value.
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    DateTime systemDateTime = GetSystemDateTime();
                    string day = FormatSoTheoDoDai(systemDateTime.Day.ToString(), 2);
                    string month = FormatSoTheoDoDai(systemDateTime.Month.ToString(), 2);
                    // The year comes from a second GetSystemDateTime call and only its last two
                    // characters are kept, so a year ending in 07 contributes "07".
                    string year = GetSystemDateTime().Year.ToString();
                    year = year.Substring(year.Length - 2, 2);
                    string hour = FormatSoTheoDoDai(systemDateTime.Hour.ToString(), 2);
                    string minute = FormatSoTheoDoDai(systemDateTime.Minute.ToString(), 2);
                    string second = FormatSoTheoDoDai(systemDateTime.Second.ToString(), 2); 
                    string ReturnValue = prefix + year + month + day + hour + minute  + second;
                    return ReturnValue;
                }
                catch (SqlException loi)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
                }
                catch (Exception loi)
                {
                    if (loi is CustomException)
                        throw loi;
                    throw new Exception(loi.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// Returns kiHieuPhieu followed by the server date as two-digit year, month and day and
        /// then a dash; each part is zero-padded by FormatSoTheoDoDai, so the result is always
        /// seven characters longer than kiHieuPhieu.
        /// </summary>
        public static string TaoTienToSoPhieuTheoChuan(string kiHieuPhieu)
        {
            DateTime systemDateTime = GetSystemDateTime();
            string day = FormatSoTheoDoDai(systemDateTime.Day.ToString(), 2);
            string month = FormatSoTheoDoDai(systemDateTime.Month.ToString(), 2);
            string year = GetSystemDateTime().Year.ToString();
            year = year.Substring(year.Length - 2, 2);
            string ReturnValue = kiHieuPhieu + year + month + day + "-";
            return ReturnValue;
        }

        /// <summary>
        /// Thêm các số 0 vào có độ dài đủ như đã định trước
        /// </summary>
        /// <param name="so">Chuỗi số</param>
        /// <param name="doDai">Độ dài chuỗi số sẽ trả về</param>
        /// <returns></returns>
        public static string FormatSoTheoDoDai(string so, int doDai)
        {
            // Left-pads with "0" until doDai characters and never shortens: ("7", 3) gives "007",
            // ("1234", 3) stays "1234", and a doDai of 0 or less returns so unchanged. A null so
            // throws NullReferenceException, which the catch rethrows with a reset stack trace.
            try
            {
                string tempString = so;
                int len = so.Length;
                for (int i = len; i < doDai; i++)
                {
                    tempString = "0" + tempString;
                }
                return tempString;
            }
            catch (Exception loi)
            {
                throw loi;
            }
        }

        /// <summary>
        /// Tách các số nguyên intermixed trogn cùng 1 chuỗi lại thành chuỗi số
        /// </summary>
        /// <param name="stringSource">Chuỗi sỗ</param>
        /// <returns></returns>
        public static string ExtractToArrayNumber(string stringSource)
        {
            // Removes every character that is not a decimal digit and joins the rest: "A1-B23"
            // gives "123", and text with no digits gives "".
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\D");
            string result = reg.Replace(stringSource, "");
            return result;
        }

        /// <summary>
        /// Kiểm tra xem 1 chuỗi có số máy ở đầu không
        /// </summary>
        /// <param name="stringSource"></param>
        /// <returns></returns>
        public static bool StartWithSoMay(string stringSource)
        {
            // True when the first two characters form an integer equal to some
            // MayTinh.OrderNumber; "01PT0041" is tested against OrderNumber 1, and any value
            // starting with two digits, such as "12345", counts as prefixed whenever a machine 12
            // exists. The connection is opened before any check, even for input that fails at
            // once.
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    SqlDataReader dr = null;
                    string temp = "";
                    // Input shorter than two characters leaves temp as "", which Convert.ToInt32
                    // rejects, so it returns false. The width is fixed at two here, while
                    // CutSoMayWithOutSoChungTu removes LocalSettings.HeThong.SoMay.Length
                    // characters; the two stay consistent only while the machine number has two
                    // characters.
                    if (stringSource.Length >= 2)
                        temp = stringSource.Substring(0, 2);
                    try
                    {
                        // Convert.ToInt32 accepts surrounding whitespace and a leading sign, so
                        // "-1" or " 1" passes this test; ExtractToArrayNumber then keeps only the
                        // digits for the query.
                        int x = Convert.ToInt32(temp.ToString());
                    }
                    catch (Exception e1)
                    {
                        return false;
                    }
                    temp = ExtractToArrayNumber(temp);
                    if (temp != "")
                    {
                        // temp holds only digits at this point, which is why it can stand in the
                        // SQL text unquoted.
                        cmd.CommandText = string.Format("SELECT TOP 1 * FROM MayTinh WHERE OrderNumber = {0}", temp);
                        dr = cmd.ExecuteReader();
                    }
                    else
                        return false;
                    // Any matching row counts; no other MayTinh column is examined.
                    if (dr != null && dr.Read())
                        return true;
                    return false;
                }
                catch (SqlException loi)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
                }
                catch (Exception loi)
                {
                    if (loi is CustomException)
                        throw loi;
                    throw new Exception(loi.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Hàm cắt số máy ra khỏi số chứng từ
        /// </summary>
        /// <param name="soChungTu"></param>
        /// <returns></returns>
        public static string CutSoMayWithOutSoChungTu(string soChungTu)
        {
            // Drops the first LocalSettings.HeThong.SoMay.Length characters without checking what
            // they are, so callers test StartWithSoMay first; a soChungTu shorter than the machine
            // number throws ArgumentOutOfRangeException.
            return soChungTu.Substring(LocalSettings.HeThong.SoMay.Length);
        }

        /// <summary>
        /// Hàm replace các số ký tự đặc biệt trong 1 chuỗi thành chuỗi khác
        /// </summary>
        /// <param name="textSource">Chuỗi đầu vào</param>
        /// <param name="charReplaceTo">Ký tự thay thế. Nếu muốn xóa luôn ký tự đặc biệt thì truyền vào "" </param>
        /// <returns>Chuỗi kết quả</returns>
        public static string ReplaceAllSpecialCharacter(string textSource, string charReplaceTo)
        {
            // Every character other than a word character (letters in any script, digits,
            // underscore), a dot or a hyphen is replaced one by one: "Hóa đơn/01.xls" with "_"
            // gives "Hóa_đơn_01.xls", and charReplaceTo "" deletes them.
            return System.Text.RegularExpressions.Regex.Replace(textSource, @"[^\w\.-]", charReplaceTo);
        }

        /// <summary>
        /// Hàm Tăng số chứng từ tự động
        /// </summary>
        /// <param name="oldSoChungTu"></param>
        /// <param name="soLuyTien"></param>
        /// <returns></returns>
        public static string TangSoChungTuTuDong(string oldSoChungTu, int soLuyTien)
        {
            // Adds soLuyTien to the trailing digit run and writes the result over the tail of the
            // original string, keeping any machine number and prefix: "PT0041" plus 1 gives
            // "PT0042", and "PT0099" plus 1 gives "PT0100". Only as many characters as the new
            // number has are replaced, so a number that gains a digit without a leading zero to
            // absorb it overwrites the last prefix character: "PT9" plus 1 gives "P10".
            try
            {
                string prefix = "";
                string becomeSo = "";
                string tempStr = "";
                // Despite its name, prefix holds the whole number minus any machine number;
                // because StartWithSoMay opens a database connection, this string transformation
                // still needs the database.
                if (StartWithSoMay(oldSoChungTu)) //Kiểm tra số chứng từ có kèm số máy trước không
                    prefix = CutSoMayWithOutSoChungTu(oldSoChungTu); //nếu có thì cắt nó ra
                else
                    prefix = oldSoChungTu;//nếu không thì gán số chứng từ cho nó
                // \d+$ takes only digits at the very end; when the number ends in a non-digit,
                // Value is "", int.Parse throws FormatException, and the outer catch rethrows it
                // as a plain Exception. The sum is an int, so a tail above int.MaxValue also fails
                // here.
                tempStr = String.Format("{0}", int.Parse(System.Text.RegularExpressions.Regex.Match(prefix, @"\d+$").Value) + soLuyTien);
                // The replacement length comes from the new number's text, not from the old digit
                // run, which is why leading zeros in the old tail survive: "0041" becomes "00"
                // followed by "42".
                becomeSo = String.Format("{0}{1}", oldSoChungTu.Substring(0, oldSoChungTu.Length - tempStr.Length), tempStr);
                return becomeSo;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Derives the next code from the row with the largest value in the column named tableName
        /// + "ID", not from the largest code; the first digit run of fieldName in that row is
        /// incremented, padded and put after prefix. Example: a last value "HD00012" with prefix
        /// "HD" and noDigits 5 gives "HD00013", and an empty table gives "HD00001". The prefix is
        /// not stripped first, so a value such as "01HD00012" parses as 1 and gives "HD00002".
        /// </summary>
        public static string GetSoHieuMacDinh(string tableName, string fieldName, string prefix, int noDigits)
        {
            try
            {
                string becomeSo = "";
                if (fieldName == "")
                    fieldName = "So"; //Nếu không biết tên của trường thì mặc định cho nó chứa số nhé
                using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        conn.Open();
                        string queryCommand = string.Format("SELECT TOP 1 * FROM {0} ORDER BY {0}ID DESC", tableName);
                        SqlCommand cmd = new SqlCommand(queryCommand, conn);
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            // A NULL in fieldName makes this cast throw, after which the inner
                            // catch leaves becomeSo as "".
                            string soChungTu = (string)dr[fieldName];
                            // string.Format here has no placeholder, so prefix does not enter the
                            // pattern; the lazy lookbehind matches anywhere, and the pattern
                            // returns the first digit run of the whole value.
                            var reg = new System.Text.RegularExpressions.Regex(string.Format(@"(?<=.*?)(\d)+", prefix));
                            var m = reg.Match(soChungTu);
                            int so = 0;
                            try
                            {
                                so = int.Parse(m.Value);
                            }
                            catch
                            { }
                            so = so + 1;
                            string tempString = so.ToString();
                            int len = tempString.Length;
                            for (int i = len; i < noDigits; i++)
                            {
                                tempString = "0" + tempString;
                            }
                            becomeSo = String.Format("{0}{1}", prefix, tempString);
                        }
                        else
                        {
                            string tempString = "1";
                            int len = tempString.Length;
                            for (int i = len; i < noDigits; i++)
                            {
                                tempString = "0" + tempString;
                            }
                            becomeSo = String.Format("{0}{1}", prefix, tempString);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // The inner catch swallows every failure after the connection object is created,
                // including connection and SQL errors, so the method returns "" instead of
                // throwing; the outer catches only see exceptions from before that point.
                return becomeSo;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Same as the four-argument overload, except that tangTheoTungSoMay puts the machine
        /// number in front of prefix and the extended prefix is stripped from the stored value
        /// before parsing. Example with machine "01", prefix "HD" and noDigits 5: a last value
        /// "01HD00012" gives "01HD00013", while a last value of another machine, "02HD00007", is
        /// not stripped, its first digits "02" are parsed, and "01HD00003" results.
        /// </summary>
        public static string GetSoHieuMacDinh(string tableName, string fieldName, string prefix, int noDigits, bool tangTheoTungSoMay)
        {
            try
            {
                string becomeSo = "";
                if (fieldName == "")
                    fieldName = "So"; //Nếu không biết tên của trường thì mặc định cho nó chứa số nhé
                using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        conn.Open();
                        if (tangTheoTungSoMay)
                            prefix = LocalSettings.HeThong.SoMay + prefix;
                        string queryCommand = string.Format("SELECT TOP 1 * FROM {0} ORDER BY {0}ID DESC", tableName);
                        SqlCommand cmd = new SqlCommand(queryCommand, conn);
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            string soChungTu = (string)dr[fieldName];
                            if (soChungTu.StartsWith(prefix))
                                soChungTu = soChungTu.Substring(prefix.Length);
                            var reg = new System.Text.RegularExpressions.Regex(string.Format(@"(?<=.*?)(\d)+", prefix));
                            var m = reg.Match(soChungTu);
                            int so = 0;
                            try
                            {
                                so = int.Parse(m.Value);
                            }
                            catch
                            { }
                            so = so + 1;
                            string tempString = so.ToString();
                            int len = tempString.Length;
                            for (int i = len; i < noDigits; i++)
                            {
                                tempString = "0" + tempString;
                            }
                            becomeSo = String.Format("{0}{1}", prefix, tempString);
                        }
                        else
                        {
                            string tempString = "1";
                            int len = tempString.Length;
                            for (int i = len; i < noDigits; i++)
                            {
                                tempString = "0" + tempString;
                            }
                            becomeSo = String.Format("{0}{1}", prefix, tempString);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return becomeSo;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Same parse-and-increment as GetSoHieuMacDinh, but the source row is the greatest Ma in
        /// text order among ChuongTrinhKhuyenMai rows of the given KieuKhuyenMai; failures likewise
        /// end in "" through the inner catch.
        /// </summary>
        public static string GetSoHieuMacDinhChoChuongTrinhKhuyenMai(int kieuKhuyenMai, string fieldName, string prefix, int noDigits, bool tangTheoTungSoMay)
        {
            try
            {
                string becomeSo = "";
                if (fieldName == "")
                    fieldName = "So"; //Nếu không biết tên của trường thì mặc định cho nó chứa số nhé
                using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        conn.Open();
                        if (tangTheoTungSoMay)
                            prefix = LocalSettings.HeThong.SoMay + prefix;
                        string queryCommand = string.Format("SELECT TOP 1 * FROM ChuongTrinhKhuyenMai WHERE KieuKhuyenMai = {0} ORDER BY Ma DESC", kieuKhuyenMai);
                        SqlCommand cmd = new SqlCommand(queryCommand, conn);
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            // The number is read from fieldName while the row was chosen by Ma, so
                            // with the default fieldName "So" the ordering column and the parsed
                            // column differ.
                            string ma = (string)dr[fieldName];
                            if (ma.StartsWith(prefix))
                                ma = ma.Substring(prefix.Length);

                            var reg = new System.Text.RegularExpressions.Regex(string.Format(@"(?<=.*?)(\d)+", prefix));
                            var m = reg.Match(ma);
                            int so = 0;
                            try
                            {
                                so = int.Parse(m.Value);
                            }
                            catch
                            { }
                            so = so + 1;
                            string tempString = so.ToString();
                            int len = tempString.Length;
                            for (int i = len; i < noDigits; i++)
                            {
                                tempString = "0" + tempString;
                            }
                            becomeSo = String.Format("{0}{1}", prefix, tempString);
                        }
                        else
                        {
                            string tempString = "1";
                            int len = tempString.Length;
                            for (int i = len; i < noDigits; i++)
                            {
                                tempString = "0" + tempString;
                            }
                            becomeSo = String.Format("{0}{1}", prefix, tempString);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return becomeSo;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }
        #endregion

        #region Format tiền tệ trong xâu
        public static string NumberFormat(decimal number)
        {
            // The format string comes from LocalSettings.HeThong.NumbericFormatString, and the
            // separators from the current culture.
            string result = number.ToString(LocalSettings.HeThong.NumbericFormatString);
            return result;
        }

        public static decimal ConvertToDecimal(object obj)
        {
            try
            {
                // Convert.ToDecimal returns 0 for null and parses text with the current culture;
                // DBNull, non-numeric text or overflow throw and are turned into 0, so callers
                // cannot tell a failed conversion from a real zero.
                decimal result = Convert.ToDecimal(obj);
                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// A string argument binds to this overload; null gives 0 and text is parsed with the
        /// current culture, so "1.5" and "1,5" may read differently depending on the machine's
        /// settings.
        /// </summary>
        public static decimal ConvertToDecimal(string obj)
        {
            try
            {
                decimal result = Convert.ToDecimal(obj);
                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same rules as ConvertToDecimal but for double: null gives 0, and DBNull, unparsable text
        /// or out-of-range values give 0 through the catch.
        /// </summary>
        public static double ConvertToDouble(object obj)
        {
            try
            {
                double result = Convert.ToDouble(obj);
                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static double ConvertToDouble(string obj)
        {
            try
            {
                double result = Convert.ToDouble(obj);
                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static DateTime ConvertToDate(object obj)
        {
            try
            {
                // A null obj yields DateTime.MinValue from Convert.ToDateTime itself; otherwise
                // the time of day is dropped, so 17:45 on any day becomes 00:00 that day. Text is
                // parsed with the current culture.
                DateTime result = Convert.ToDateTime(obj);
                DateTime result2 = new DateTime(result.Year, result.Month, result.Day, 0, 0, 0);
                return result2;
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }

        public static bool ConvertToBool(object obj)
        {
            try
            {
                // Only the exact, case-sensitive text "Checked" is special; other values go
                // through Convert.ToBoolean, which accepts "true" and "false" in any case and
                // treats nonzero numbers as true. A null obj throws in ToString and gives false,
                // as does unrecognised text such as "yes".
                if (obj.ToString() == "Checked")
                    return true;
                bool result = Convert.ToBoolean(obj);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ngày giờ hiện tại từ SQL
        /// Được phép không dùng trong transaction
        /// </summary>
        /// <returns></returns>
        public static DateTime GetSystemDateTime()
        {
            // Uses a short-lived connection of its own, so the query runs outside any transaction
            // the caller holds; the overload below reuses a command instead.
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    return GetSystemDateTime(cmd);
                }
                catch (SqlException loi)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
                }
                catch (Exception loi)
                {
                    if (loi is CustomException)
                        throw loi;
                    throw new Exception(loi.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// ngày giờ hiện tại tu SQL
        /// Phải dùng trong transaction
        /// Loại bỏ thành phần mili giây vì hệ thống không thể lưu trữ thành phần mili giây được
        /// </summary>
        /// <param name="cmd">SqlCommand đã có connection và transaction</param>
        /// <returns></returns>
        public static DateTime GetSystemDateTime(SqlCommand cmd)
        {
            try
            {
                // Overwrites cmd.CommandText and leaves its parameters in place, so a caller that
                // reuses the command afterwards must set its own text again.
                cmd.CommandText = "SELECT GETDATE()";
                DateTime result = (DateTime)cmd.ExecuteScalar();
                // Subtracting the millisecond part truncates rather than rounds: 10:15:30.997
                // becomes 10:15:30.
                result = result.Subtract(new TimeSpan(0, 0, 0, 0, result.Millisecond));
                return result;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }


        public static string ConvertToString(object obj)
        {
            try
            {
                // Convert.ToString gives "" for null and for DBNull, so the catch is reached only
                // if the value's own conversion throws.
                string result = Convert.ToString(obj);
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static DateTime ConvertToDateTime(object obj)
        {
            try
            {
                string temp = obj.ToString();
                // Every lowercase h becomes a colon before parsing, so "9h30" reads as 9:30; the
                // current culture decides the date order. A null obj, or text that still does not
                // parse, yields DateTime.MinValue.
                temp = temp.Replace('h', ':');
                DateTime result = Convert.ToDateTime(temp);
                return result;
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }

        public static DateTime? ConvertToDateTimeOrNull(object obj)
        {
            try
            {
                // Unlike ConvertToDateTime there is no h replacement; DBNull or unparsable text
                // throws inside Convert.ToDateTime and becomes null.
                if (obj == null)
                    return null;
                DateTime result = Convert.ToDateTime(obj);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Guid ConvertToGuid(object obj)
        {
            Guid temp = Guid.Empty;
            try
            {
                // A boxed Guid is unboxed directly; anything else (a string, a SqlGuid or null)
                // fails the cast and is parsed from its text form. If both steps fail, including
                // for null, Guid.Empty is returned.
                temp = (Guid)obj;
                return temp;
            }
            catch (Exception exp)
            {
                try
                {
                    temp = new Guid(obj.ToString());
                    return temp;
                }
                catch (Exception exp2)
                {
                }
            }
            return temp;
        }

        public static DateTime GetThoiDiemKetChuyenGanNhat()
        {
            try
            {
                // Returns the later of two moments: the date of the newest ChungTu whose type has
                // Ma PhieuKetChuyenTuDong, and the newest ThoiDiemKhoaSo.ThoiDiem. UNION merges
                // the two single-row results and the outer TOP 1 with ORDER BY Ngay DESC picks the
                // greater; when neither table has a row, the fixed early date set in the else
                // branch is returned.
                SqlConnection formConn = new SqlConnection(LocalSettings.ConnectString);
                DateTime result = new DateTime(1900, 1, 1);
                formConn.Open();
                SqlCommand cmd = formConn.CreateCommand();
                cmd.CommandText = string.Format(@"SELECT TOP 1 A.Ngay 
FROM (SELECT Ngay FROM (SELECT TOP 1 Ngay FROM ChungTu WHERE LoaiChungTuID = (SELECT ID FROM LoaiChungTu WHERE Ma = N'PhieuKetChuyenTuDong') ORDER BY Ngay DESC) K 
UNION 
SELECT Ngay FROM (SELECT  TOP 1 ThoiDiem AS Ngay FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC) T) A 
ORDER BY Ngay DESC");
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    result = (DateTime)reader["Ngay"];
                    reader.Close();
                }
                else
                {
                    result = new DateTime(1900, 1, 1, 0, 0, 0);
                }
                return result;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        public static DateTime GetThoiDiemKetChuyenGanNhat(DateTime thoiDiem)
        {
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                DateTime result = new DateTime(1900, 1, 1);
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // Same query as the parameterless overload, restricted to moments strictly
                    // before thoiDiem, so passing an exact closing time returns the one before it.
                    cmd.CommandText = string.Format(@"SELECT TOP 1 A.Ngay 
FROM (SELECT Ngay FROM (SELECT TOP 1 Ngay FROM ChungTu WHERE Ngay < @ThoiDiem AND LoaiChungTuID = (SELECT ID FROM LoaiChungTu WHERE Ma = N'PhieuKetChuyenTuDong') ORDER BY Ngay DESC) K 
UNION 
SELECT Ngay FROM (SELECT  TOP 1 ThoiDiem AS Ngay FROM ThoiDiemKhoaSo WHERE ThoiDiem < @ThoiDiem ORDER BY ThoiDiem DESC) T) A 
ORDER BY Ngay DESC");
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        result = (DateTime)reader["Ngay"];
                        reader.Close();
                    }
                    else
                    {
                        result = new DateTime(1900, 1, 1, 0, 0, 0);
                    }
                }
                catch (SqlException loi)
                {
                    // Errors carry a fixed Vietnamese message; for non-SQL failures the original
                    // message is not included.
                    throw new CustomException("Lỗi khi lấy thời điểm khóa sổ gần nhất: " + CustomException.GetSqlExceptionMessage(loi));
                }
                catch (Exception)
                {
                    throw new CustomException("Lỗi khi lấy thời điểm khóa sổ gần nhất");
                }
                finally
                {
                    conn.Close();
                }
                return result;
            }
        }

        public static DateTime GetSystemTimeOfDate(DateTime specifyDate)
        {
            try
            {
                DateTime systemDateTime = GetSystemDateTime();
                // Combines the date part of specifyDate with the server's current time of day; the
                // millisecond is always 0 because GetSystemDateTime strips it.
                return new DateTime(specifyDate.Year, specifyDate.Month, specifyDate.Day, systemDateTime.Hour, systemDateTime.Minute, systemDateTime.Second, systemDateTime.Millisecond);
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển những ngày giờ  trên hệ thống về dạng: "Ngày 10 tháng 05 năm 2009"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeVNForReport(DateTime dateTime)
        {
            try
            {
                // Day and month are zero-padded to two digits; the "00" format on the year has no
                // visible effect on four-digit years.
                return "Ngày " + dateTime.Day.ToString("00") + " tháng " + dateTime.Month.ToString("00") + " năm " + dateTime.Year.ToString("00");
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển những ngày giờ trên hệ thống về dạng: "dd/mm/yyyy"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeVNToString(DateTime dateTime)
        {
            try
            {
                // Nothing is zero-padded, so day 5 of month 3 gives "5/3/" followed by the year,
                // unlike DateTimeHourVNToString.
                return dateTime.Day.ToString() + "/" + dateTime.Month.ToString() + "/" + dateTime.Year.ToString();
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển những ngày giờ trên hệ thống về dạng: "dd/mm/yyyy HH:MM"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeHourVNToString(DateTime dateTime)
        {
            try
            {
                // Two-digit day, month, hour and minute on a 24-hour clock with seconds left out;
                // day 5 of month 3 at 09:07 gives "05/03/", the year, then " 09:07".
                return dateTime.Day.ToString("00") + "/" + dateTime.Month.ToString("00") + "/" + dateTime.Year.ToString() + " " + dateTime.Hour.ToString("00") + ":" + dateTime.Minute.ToString("00");
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển những ngày giờ trên hệ thống về dạng: "yyyy-mm-dd" để dùng cho trả về JSON
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeForJson(DateTime dateTime)
        {
            try
            {
                // Month and day are zero-padded and the year is written in full, giving the
                // sortable yyyy-MM-dd form.
                return dateTime.Year.ToString() + "-" + dateTime.Month.ToString("00") + "-" + dateTime.Day.ToString("00");
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển những ngày giờ trên hệ thống về dạng: "dd_mm_yyyy"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeVNToStringForFileName(DateTime dateTime)
        {
            try
            {
                // Unpadded day, month and year joined by underscores, so these names do not sort
                // by date as text.
                return dateTime.Day.ToString() + "_" + dateTime.Month.ToString() + "_" + dateTime.Year.ToString();
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển ngày giờ hệ thống về dạng để insert vào SQL
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeForSQLToString(DateTime dateTime)
        {
            try
            {
                // Unpadded year-month-day and 24-hour time, so hour 9, minute 5, second 0 gives
                // "9:5:0"; milliseconds are dropped. The output is identical to that of
                // DateTimeRealDayForSQLToString.
                return dateTime.Year.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Day.ToString() + " " + dateTime.Hour.ToString() + ":" + dateTime.Minute.ToString() + ":" + dateTime.Second.ToString();
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển ngày giờ hệ thống về dạng để insert vào SQL. NGÀY với GIỜ được set về 00:00 0000 - Chỉ có NGÀY
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeStartDayForSQLToString(DateTime dateTime)
        {
            try
            {
                // Same unpadded date as DateTimeForSQLToString with the time fixed at midnight;
                // the time part of dateTime is ignored.
                return dateTime.Year.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Day.ToString() + " 00:00:00";
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Chuyển ngày giờ hệ thống về dạng để insert vào SQL. Tồn tại NGÀY + GIỜ KHÔNG BỊ SET = 00:00 0000
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string DateTimeRealDayForSQLToString(DateTime dateTime)
        {
            try
            {
                return dateTime.Year.ToString() + "-" + dateTime.Month.ToString() + "-" + dateTime.Day.ToString() + " " + dateTime.Hour.ToString() + ":" + dateTime.Minute.ToString() + ":" + dateTime.Second.ToString();
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        public static string ThuMucGoc
        {
            // Application.StartupPath is the folder of the running executable, independent of the
            // current working directory.
            get { return Application.StartupPath; }
        }
        #region Convert money
        /// <summary>
        /// Formats only the integer part, with "." between groups of three regardless of culture.
        /// Trace for 1234567.89: the floor is 1234567, the loop emits "567." then "234.567.", the
        /// last group adds "1.", and the trailing dot is removed, yielding "1.234.567". The
        /// fraction is cut after the sign is removed, so -5.7 gives "-5" and -0.4 gives "-0".
        /// </summary>
        public static string Double2Money(double money)
        {
            try
            {
                string result = "";
                bool isNagative = false;
                if (money < 0)
                {
                    money = -money;
                    isNagative = true;
                }
                double temp = Math.Floor(money);
                while (temp >= 1000)
                {
                    // temp % 1000 is below 1000, so the int cast is safe; groups under 100 are
                    // padded to three digits, so 1005 gives "1.005".
                    string temp1 = ((int)(temp % 1000)).ToString();
                    if (temp1.Length == 1)
                        temp1 = "00" + temp1;
                    else if (temp1.Length == 2)
                        temp1 = "0" + temp1;
                    result = temp1 + "." + result;
                    temp = Math.Floor((double)temp / 1000);
                }
                // The leading group is written without padding; when the loop never ran, result is
                // this group plus a dot that the next step removes.
                result = ((int)(temp % 1000)).ToString() + "." + result;
                if (result.EndsWith("."))
                    result = result.Substring(0, result.Length - 1);
                if (isNagative)
                    result = "-" + result;
                return result;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        public static string Decimal2Money(decimal money)
        {
            try
            {
                string result = "";
                bool isNagative = false;
                if (money < 0)
                {
                    money = -money;
                    isNagative = true;
                }
                // The decimal is converted to double before grouping, so amounts with more than
                // about 15 significant digits can have their lowest digits changed; otherwise the
                // output matches Double2Money.
                double temp = Math.Floor((double)money);
                while (temp >= 1000)
                {
                    string temp1 = ((int)(temp % 1000)).ToString();
                    if (temp1.Length == 1)
                        temp1 = "00" + temp1;
                    else if (temp1.Length == 2)
                        temp1 = "0" + temp1;
                    result = temp1 + "." + result;
                    temp = Math.Floor((double)temp / 1000);
                }
                result = ((int)(temp % 1000)).ToString() + "." + result;
                if (result.EndsWith("."))
                    result = result.Substring(0, result.Length - 1);
                if (isNagative)
                    result = "-" + result;
                return result;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        //Đọc tiền định dạng dạng chuỗi ra dạng chuỗi để in
        public static string DocTien(long tien, string donViTien)
        {
            try
            {
                // Joins the words from DocSo, one space and donViTien.
                return DocSo(tien) + " " + donViTien;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        //Đọc số
        public static string DocSo(long tien)
        {
            // Reads the value in groups of billions (tỉ), millions (triệu), thousands (nghìn) and
            // units, recursing for the billions count and capitalising the first letter. Trace for
            // 1250000: the million group reads "một", the thousand group reads 250 as "hai trăm
            // năm mươi ", and after the space cleanup the result is "Một triệu hai trăm năm mươi
            // nghìn " with a trailing space. Zero gives "Không".
            string result;

            if (tien < 0)
                result = "âm ";
            else result = "";
            tien = System.Math.Abs(tien);
            // The billions count is spelled by a recursive DocSo call and trimmed before " tỉ " is
            // appended.
            if (tien >= 1000000000)
            {
                int t = (int)(tien / 1000000000);
                tien %= 1000000000;
                result = result + DocSo(t).Trim() + " tỉ ";
            }
            // Once anything has been written, including the "âm " sign, the million and thousand
            // groups are always emitted even when zero, so 1000000005 reads with "không triệu
            // không nghìn" before the final "năm".
            if (result != "" || tien >= 1000000)
            {
                int t = (int)(tien / 1000000);
                tien %= 1000000;
                result = result + DocHangTram(t) + " triệu ";
            }
            if (result != "" || tien >= 1000)
            {
                int t = (int)(tien / 1000);
                tien %= 1000;
                result = result + DocHangTram(t) + " nghìn ";
            }
            // The unit group is skipped when it is zero and a larger group was written, so 2000
            // ends after "nghìn"; an input of 0 reaches here with result "" and reads "không".
            if (result == "" || tien != 0)
                result += DocHangTram(tien);
            // Groups return words with trailing spaces and the joins add more; one Replace pass
            // turns each pair of spaces into one, so a run of three or more can leave two.
            result = result.Replace("  ", " ");
            // Only the first character is upper-cased; for a negative number that is the "â" of
            // "âm".
            string c = result.Substring(0, 1);
            c = c.ToUpper();
            result = result.Substring(1, result.Length - 1);
            result = c + result;
            return result;
        }

        //Đọc số có 3 chữ số
        private static string DocHangTram(long so)
        {
            // Spells 0 to 999 and returns "" outside that range. 0 to 10 use DocChuSo directly, 11
            // to 19 use "mười" plus the unit digit, 20 to 99 use tens, "mươi" and the unit (a
            // trailing space when the unit is 0), and hundreds add "trăm", with "linh" before a
            // single unit digit: 305 reads "ba trăm linh năm", 310 reads "ba trăm mười", and 300
            // reads "ba trăm ".
            if (so >= 0 && so <= 999)
            {
                if (so <= 10)
                    return DocChuSo(so);
                if (so < 20)
                {
                    return "mười " + DocChuSo(so - 10);
                }
                if (so < 100)
                {
                    int x = (int)(so / 10);
                    int y = (int)(so % 10);
                    if (y != 0)
                        return DocChuSo(x) + " mươi " + DocChuSo(y);
                    else return DocChuSo(x) + " mươi ";
                }
                long a = so / 100;
                long b = so - a * 100;
                if (b == 0)
                {
                    return DocChuSo(a) + " trăm ";
                }
                else
                {
                    if (b < 10)
                    {
                        return DocChuSo(a) + " trăm linh " + DocChuSo(b);
                    }
                    else
                    {
                        return DocChuSo(a) + " trăm " + DocHangTram(b);
                    }
                }
            }
            else return "";
        }

        //Đọc số có 1 chữ số
        private static string DocChuSo(long so)
        {
            // Maps 0 to 10 to their Vietnamese words; any other value yields an empty string.
            switch (so)
            {
                case 0:
                    {
                        return "không";
                    }
                case 1:
                    {
                        return "một";
                    }
                case 2:
                    {
                        return "hai";
                    }
                case 3:
                    {
                        return "ba";
                    }
                case 4:
                    {
                        return "bốn";
                    }
                case 5:
                    {
                        return "năm";
                    }
                case 6:
                    {
                        return "sáu";
                    }
                case 7:
                    {
                        return "bảy";
                    }
                case 8:
                    {
                        return "tám";
                    }
                case 9:
                    {
                        return "chín";
                    }
                case 10:
                    {
                        return "mười";
                    }
                default:
                    {
                        return "";
                    }
            }
        }
        #endregion

        public static string MaHoaMD5(string strInput)
        {
            try
            {
                MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
                // Encoding.ASCII replaces every non-ASCII character with "?", so inputs differing
                // only in accented letters, such as "ê" and "é", hash identically.
                byte[] bs = System.Text.Encoding.ASCII.GetBytes(strInput);
                bs = x.ComputeHash(bs);
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                foreach (byte b in bs)
                {
                    // Each byte becomes two hex digits, upper-cased, giving a 32-character string.
                    s.Append(b.ToString("x2").ToUpper());
                }
                string result = s.ToString();
                s = null;
                bs = null;
                x = null;
                return result;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Hàm để encrypt thông thường 
        /// </summary>
        /// <param name="clearString">string source cần encrypt</param>
        /// <param name="password">Mật khẩu</param>
        /// <returns>string result</returns>
        public static string Encrypt(string clearString, string password)
        {
            try
            {
                // The key is the 16-byte MD5 digest of the UTF-8 password, which TripleDES accepts
                // as a two-key key; ECB mode uses no IV, so the same text and password always give
                // the same Base64 output.
                Byte[] clearInputBytes = System.Text.Encoding.UTF8.GetBytes(clearString);
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                Byte[] keyArrayEncrypt = hashMD5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
                hashMD5.Clear();
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArrayEncrypt;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = tdes.CreateEncryptor();
                Byte[] resultArray = cTransform.TransformFinalBlock(clearInputBytes, 0, clearInputBytes.Length);
                tdes.Clear();
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception exp)
            {
                // Failures are shown in a MessageBox with message and stack trace and then
                // reported as "", unlike Decrypt, which returns "" silently, and
                // EncryptBytes2String, which throws.
                MessageBox.Show(exp.Message + "\n" + exp.StackTrace);
                return "";

            }
        }

        /// <summary>
        /// Hàm để decrypt cac string thông thường thành string
        /// </summary>
        /// <param name="cipherString"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string Decrypt(string cipherString, string password)
        {
            try
            {
                Byte[] keyArrayDecrypt;
                // Invalid Base64 throws FormatException here; that and a padding error from a
                // wrong password both end in the catch that returns "", so "" can mean a failure
                // or an encrypted empty string.
                Byte[] toEncryptArrayDecrypt = Convert.FromBase64String(cipherString);
                MD5CryptoServiceProvider hashMD5Decrypt = new MD5CryptoServiceProvider();
                keyArrayDecrypt = hashMD5Decrypt.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
                hashMD5Decrypt.Clear();
                TripleDESCryptoServiceProvider tdesDecrypt = new TripleDESCryptoServiceProvider();
                tdesDecrypt.Key = keyArrayDecrypt;
                tdesDecrypt.Mode = CipherMode.ECB;
                tdesDecrypt.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransformDerypt = tdesDecrypt.CreateDecryptor();
                Byte[] resultArrayDecrypt = cTransformDerypt.TransformFinalBlock(toEncryptArrayDecrypt, 0, toEncryptArrayDecrypt.Length);
                tdesDecrypt.Clear();
                return System.Text.Encoding.UTF8.GetString(resultArrayDecrypt);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Hàm để Encrypt kiểu mảng bytes làm clearStringArray thành string
        /// </summary>
        /// <param name="clearStringArray"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string EncryptBytes2String(byte[] clearStringArray, string password)
        {
            // Byte-array counterpart of Encrypt(string, string) with the same key derivation, so
            // DecryptString2Bytes with the same password recovers the bytes; errors propagate
            // through the common wrap instead of a message box.
            try
            {
                Byte[] keyArrayEncrypt;
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                keyArrayEncrypt = hashMD5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
                hashMD5.Clear();
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArrayEncrypt;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = tdes.CreateEncryptor();
                Byte[] resultArray = cTransform.TransformFinalBlock(clearStringArray, 0, clearStringArray.Length);
                tdes.Clear();
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Hàm để decrypt string thành kiểu byte[] - Nommaly
        /// </summary>
        /// <param name="cipherString"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static byte[] DecryptString2Bytes(string cipherString, string password)
        {
            // Reverses EncryptBytes2String; a wrong password or damaged text throws, usually a
            // CryptographicException from the padding check, which is rewrapped as a plain
            // Exception.
            try
            {
                Byte[] keyArrayDecrypt;
                Byte[] toEncryptArrayDecrypt = Convert.FromBase64String(cipherString);
                MD5CryptoServiceProvider hashMD5Decrypt = new MD5CryptoServiceProvider();
                keyArrayDecrypt = hashMD5Decrypt.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
                hashMD5Decrypt.Clear();
                TripleDESCryptoServiceProvider tdesDecrypt = new TripleDESCryptoServiceProvider();
                tdesDecrypt.Key = keyArrayDecrypt;
                tdesDecrypt.Mode = CipherMode.ECB;
                tdesDecrypt.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransformDerypt = tdesDecrypt.CreateDecryptor();
                tdesDecrypt.Clear();
                Byte[] resultArrayDecrypt = cTransformDerypt.TransformFinalBlock(toEncryptArrayDecrypt, 0, toEncryptArrayDecrypt.Length);
                return resultArrayDecrypt;
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        /// <summary>
        /// Get the MAC Address
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddressID()
        {
            try
            {
                // Reads the WMI class Win32_NetworkAdapterConfiguration, so it works only where
                // WMI is available, and any failure returns "". The first adapter in enumeration
                // order with IPEnabled true is used, and the colons are removed from its
                // MacAddress value.
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                string MacAddress = string.Empty;
                foreach (ManagementObject mo in moc)
                {
                    // The loop keeps going after a match and disposes every ManagementObject it
                    // visits.
                    if (MacAddress == string.Empty)// only return MAC Address from first card
                    {
                        if ((bool)mo["IPEnabled"] == true) MacAddress = mo["MacAddress"].ToString();
                    }
                    mo.Dispose();
                }

                MacAddress = MacAddress.Replace(":", "");
                return MacAddress;
            }
            catch (Exception loi)
            {
                return "";
            }
        }

        public static void ShowHelp(string objectName)
        {
            try
            {
                string tempString = "";
                // The help target is looked up in appSettings under objectName, with a fixed
                // relative page when the key is missing; the help file path comes from the
                // HelpFileName setting, and the target is passed as the keyword argument of
                // Help.ShowHelp.
                tempString = System.Configuration.ConfigurationSettings.AppSettings[objectName];
                if (tempString == null)
                    tempString = @"./Gioi thieu/Gioi thieu chung.htm";
                string fileName = System.Configuration.ConfigurationSettings.AppSettings["HelpFileName"];
                Help.ShowHelp(null, fileName, tempString);
            }
            catch (SqlException loi)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
            }
            catch (Exception loi)
            {
                if (loi is CustomException)
                    throw loi;
                throw new Exception(loi.Message);
            }
        }

        #region Mã hóa và giải mã string (Kiểu khác cu cu....😜😜😜😜)
        /// <summary>
        /// Mã hóa string qua dạng bytes
        /// </summary>
        /// <param name="stringNeedEncrypt"></param>
        /// <returns></returns>
        public static string Encrypt(string stringNeedEncrypt, bool useHashing)
        {
            // Unlike the password overloads, the key is a string literal fixed in this method and
            // shared with Decrypt(string, bool); nothing is caught here, so exceptions reach the
            // caller unchanged.
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(stringNeedEncrypt);

            System.Configuration.AppSettingsReader settingsReader =
                                                new System.Configuration.AppSettingsReader();

            string key = "<ENCRYPTION_KEY>";
            //If hashing use get hashcode regards to your key
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                //Always release the resources and flush data
                // of the Cryptographic service provide. Best Practice

                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(key);

            // When useHashing is false the raw UTF-8 bytes of the literal become the key, which
            // the Key setter accepts only at a TripleDES size of 16 or 24 bytes and otherwise
            // rejects with a CryptographicException.
            var tdes = new TripleDESCryptoServiceProvider();
            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes.
            //We choose ECB(Electronic code Book)
            tdes.Mode = CipherMode.ECB;
            //padding mode(if any extra byte added)

            tdes.Padding = PaddingMode.PKCS7;
            //Transform(encrypt) the data
            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0,
                                    toEncryptArray.Length);
            //Release all resources held by the
            //Cryptographic service provider
            tdes.Clear();
            //Convert and return the encrypted data/byte into string format
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Chuyển từ string về dãy các bytes
        /// </summary>
        /// <param name="stringNeedDecrypt"></param>
        /// <returns></returns>
        public static string Decrypt(string stringNeedDecrypt, bool useHashing)
        {
            // Must be called with the useHashing value used to encrypt, since it selects the key
            // bytes; invalid Base64 or a mismatched key throws to the caller.
            byte[] keyArray;
            byte[] toEncryptArray = Convert.FromBase64String(stringNeedDecrypt);

            System.Configuration.AppSettingsReader settingsReader =
                                                new System.Configuration.AppSettingsReader();
            string key = "<ENCRYPTION_KEY>";

            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                //release any resource held by the MD5CryptoServiceProvider

                hashmd5.Clear();
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }

            var tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            //Transform(decrypt) the data

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0,
                                 toEncryptArray.Length);
            //Release all resources held by the
            //Cryptographic service provider
            tdes.Clear();
            //return the Clear decrypted TEXT
            return UTF8Encoding.UTF8.GetString(resultArray);
        }
        #endregion

        public static DataTable GetDataBySql(string selectSQL)
        {
            // Runs selectSQL as given with Config.TimeOut as the command timeout and returns its
            // rows in a new DataTable; when the batch yields several result sets, Fill loads only
            // the first. Errors propagate unchanged through throw;, and the finally closes the
            // connection on every path.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable result = new DataTable();
                cmd.CommandText = selectSQL;
                da.SelectCommand = cmd;
                da.Fill(result);
                conn.Close();
                return result;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Same as the overload above but against the database named by connectStringPrivate.
        /// </summary>
        public static DataTable GetDataBySql(string selectSQL, string connectStringPrivate)
        {
            SqlConnection conn = new SqlConnection(connectStringPrivate);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable result = new DataTable();
                cmd.CommandText = selectSQL;
                da.SelectCommand = cmd;
                da.Fill(result);
                conn.Close();
                return result;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        public static void RunSQLNonQuery(string sqlNonQuery)
        {
            // CommandTimeout is assigned twice and the second value wins, so this always runs with
            // a 10000-second timeout; errors propagate to the caller.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                cmd.CommandTimeout = 10000;
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable result = new DataTable();
                cmd.CommandText = sqlNonQuery;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        //Chạy kiểu nào cũng được
        public static void RunSQLNonQueryNoShowError(string sqlNonQuery)
        {
            RunSQLNonQueryNoShowError(sqlNonQuery, LocalSettings.ConnectString);
        }

        public static void RunSQLNonQueryNoShowError(string sqlNonQuery, string connectionString)
        {
            // Every exception, including a failed Open, is swallowed, so a caller cannot tell
            // whether the statement ran; the timeout is likewise fixed at 10000 seconds.
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                cmd.CommandTimeout = 10000;
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable result = new DataTable();
                cmd.CommandText = sqlNonQuery;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// This private-connection variant keeps Config.TimeOut as the timeout and, like
        /// RunSQLNonQuery(string), rethrows errors.
        /// </summary>
        public static void RunSQLNonQuery(string sqlNonQuery, string connectStringPrivate)
        {
            SqlConnection conn = new SqlConnection(connectStringPrivate);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable result = new DataTable();
                cmd.CommandText = sqlNonQuery;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs the statement on the caller's command, so it takes part in the command's
        /// connection and transaction.
        /// </summary>
        public static void RunSQLNonQuery(SqlCommand cmd, string sqlNonQuery)
        {
            // Parameters already on cmd stay attached and are sent with the new text, and
            // CommandText remains changed after the call.
            cmd.CommandText = sqlNonQuery;
            cmd.ExecuteNonQuery();
        }

        public static void RunSQLNonQueryNoShowErrorThread(string sqlNonQuery)
        {
            Thread thread;

            // The delegate captures sqlNonQuery; the new thread is a foreground thread by default,
            // so the process does not exit until the statement finishes, and its errors are
            // swallowed by RunSQLNonQueryNoShowError. No handle to the thread is returned.
            ThreadStart refToThreadMethod = delegate
            {
                RunSQLNonQueryNoShowError(sqlNonQuery);
            };
            try
            {
                thread = new Thread(refToThreadMethod);
                thread.Start();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// convert a string to int 
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>int</returns>
        public static int? convertIntOrNull(string text)
        {
            // Convert.ToInt32 returns 0 for a null string, so null yields 0 rather than null; only
            // text that fails to parse, such as "abc" or "1.5", yields null.
            int? x = null;
            try
            {
                x = Convert.ToInt32(text);
            }
            catch
            {

            }
            return x;
        }

        /// <summary>
        /// convert ngay thanh  tuoi
        /// </summary>
        /// <param name="ngay">string</param>
        /// <returns>string</returns>
        public static string showNgayTuoi(string ngay)
        {
            string result = "";
            // A null string yields DateTime.MinValue (year 1), which the year test below turns
            // into ""; text that does not parse throws FormatException to the caller, since
            // nothing here catches it.
            DateTime n1 = Convert.ToDateTime(ngay);
            DateTime dateNow = DateTime.Now;

            // TimeSpan.Days truncates toward zero and Math.Abs makes past and future alike: a date
            // 10.5 days ago gives "10", as does one 10.5 days ahead. Only years after 1900 produce
            // a number.
            TimeSpan t1 = n1 - dateNow;
            int days = t1.Days;
            if (n1.Year > 1900)
                result = Math.Abs(days).ToString();
            else
                result = "";
            return result;
        }

        /// <summary>
        /// convert a string to float 
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>float</returns>
        public static float convertFloat(string text)
        {
            float x = 0;
            try
            {
                // TryParse never throws for string input and sets x to 0 on failure, so the catch
                // is not reached; parsing uses the current culture.
                float.TryParse(text, out x);
            }
            catch
            {
                x = 0;
            }
            return x;
        }

        /// <summary>
        /// convert a string to int 
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>int</returns>
        public static int convertInt(string text)
        {
            // Same as convertFloat: failure, null or overflow yield 0.
            int x = 0;
            try
            {
                int.TryParse(text, out x);
            }
            catch
            {
                x = 0;
            }
            return x;
        }

        /// <summary>
        /// convert a string to int 
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>int</returns>
        public static int convertInt(object obj)
        {
            try
            {
                // Convert.ToInt32 rounds numeric values to the nearest integer with halves to
                // even, so 2.5 gives 2 and 3.5 gives 4; text must be a whole number, and "2.5" or
                // DBNull give 0.
                Int32 result = Convert.ToInt32(obj);
                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static void POST(string url, string jsonContent)
        {
            // Sends jsonContent as UTF-8 with Content-Length set from the encoded bytes; the
            // response body is not read. GetResponse throws WebException for error status codes
            // and transport failures, and those reach the caller unchanged.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

            request.Method = "POST";
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArrray = encoding.GetBytes(jsonContent);

            request.ContentLength = byteArrray.Length;
            request.ContentType = @"application/json";

            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArrray, 0, byteArrray.Length);
            }
            long length = 0;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    length = response.ContentLength;
                }
            }
            catch
            {
                throw;
            }
        }

        public static string GET(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // The whole body is read as text; CRLF pairs are removed, then a fixed XML
                    // wrapper whose opening ends in "[" and the closing "]</string>" are deleted,
                    // leaving the content between the brackets. If the response lacks those exact
                    // strings, only the line breaks are removed.
                    String responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    responseString = responseString.Replace("\r\n", "");
                    responseString = responseString.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?><string xmlns=\"http://tempuri.org/\">[", "");
                    responseString = responseString.Replace("]</string>", "");
                    return responseString;
                }
            }
            catch
            {
                throw;
            }
        }

        public static DataTable ListToDataTable<T>(List<T> items)
        {
            // One column per public instance property, named after it and created with the default
            // DataColumn type, string, so values are stored as text; the table is named after T.
            // Column order follows the order reflection returns, and an empty list gives a table
            // with columns and no rows.
            DataTable dataTable = new DataTable(typeof(T).Name);

            //Get all the properties
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo prop in Props)
            {
                //Setting column names as Property names
                dataTable.Columns.Add(prop.Name);
            }
            foreach (T item in items)
            {
                // A null item makes GetValue throw TargetException, which is not caught here.
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows
                    values[i] = Props[i].GetValue(item, null);
                }
                dataTable.Rows.Add(values);
            }
            return dataTable;
        }

        public static bool PingTest(string IPaddress)
        {
            try
            {
                Ping ping = new Ping();
                // IPaddress must be a literal IP; a host name makes IPAddress.Parse throw and
                // yields false, as do a timeout after 1000 ms and any non-success status.
                System.Net.NetworkInformation.PingReply pingReply = ping.Send(System.Net.IPAddress.Parse(IPaddress), 1000);
                if (pingReply.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool PingTestGoogle()
        {
            try
            {
                Ping ping = new Ping();
                // Resolves and pings a fixed public host name with a 1000 ms timeout; a DNS
                // failure throws and yields false, so false covers both no name resolution and no
                // reply.
                System.Net.NetworkInformation.PingReply pingReply = ping.Send("www.google.com", 1000);
                if (pingReply.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool TestForServer(string address, int port)
        {

            int timeout = 500;

            bool connected = false;

            try
            {
                // The method reports whether the connect attempt completes within 500 ms; an
                // exception, such as for an unresolvable host, gives false.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    IAsyncResult result = socket.BeginConnect(address, port, null, null);
                    connected = result.AsyncWaitHandle.WaitOne(timeout, true);
                    socket.Close();
                }
                return connected;
            }
            catch
            {
                return false;
            }
        }

        public static string TestServerTheThanhVienOK()
        {
            try
            {
                // Checks run in order and stop at the first failure: Internet reachability, then
                // two fixed servers on port 1433 through TestForServer; "" means all three passed,
                // otherwise the text names the failed step.
                if (!PingTestGoogle())
                {
                    return "Không có kết nối Internet";
                }
                if (!TestForServer("203.0.113.10", 1433))
                {
                    return "Máy chủ Tổng hợp điểm không hoạt động do mất điện";
                }
                if (!TestForServer("203.0.113.11", 1433))
                {
                    return "Máy chủ Sài Gòn bán buôn không hoạt động";
                }
                return "";
            }
            catch (Exception)
            {
                return "Lỗi không xác định khi kiểm tra kết nối Server";
            }
        }

        public static void ShowSecondaryMonitor(Form form)
        {
            try
            {
                // AllScreens[0] is taken as the primary display; the form goes to the first other
                // screen, or to that first screen when only one exists.
                Screen primaryDisplay = Screen.AllScreens.ElementAtOrDefault(0);
                Screen display = Screen.AllScreens.FirstOrDefault(s => s != primaryDisplay) ?? primaryDisplay;
                // Centres using the screen's full Bounds size but the WorkingArea origin: with a
                // working area starting at x 1920, a 1280-pixel-wide screen and an 800-pixel form,
                // Left is 1920 + 640 - 400 = 2160.
                form.Left = display.WorkingArea.Left + display.Bounds.Size.Width / 2 - form.Size.Width / 2;
                form.Top = display.WorkingArea.Top + display.Bounds.Size.Height / 2 - form.Size.Height / 2;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same centring as ShowSecondaryMonitor, always on the first entry of AllScreens.
        /// </summary>
        public static void ShowMainMonitor(Form form)
        {
            try
            {
                Screen primaryDisplay = Screen.AllScreens.ElementAtOrDefault(0);
                form.Left = primaryDisplay.WorkingArea.Left + primaryDisplay.Bounds.Size.Width / 2 - form.Size.Width / 2;
                form.Top = primaryDisplay.WorkingArea.Top + primaryDisplay.Bounds.Size.Height / 2 - form.Size.Height / 2;
            }
            catch (Exception)
            {
            }
        }

        public static void ShowToFront(Form form)
        {
            try
            {
                // The original WindowState is saved first and restored at the end of both
                // branches; a maximized form is first minimized and shown, then set back to its
                // saved state before activation.
                FormWindowState windowState = form.WindowState;
                if (windowState == FormWindowState.Maximized)
                {
                    form.WindowState = FormWindowState.Minimized;
                    form.Show();
                    form.WindowState = windowState;
                    form.Activate();
                    // TopLevel is switched off and on again, then SetForegroundWindow and Focus
                    // run; SelectNextControl moves focus to the next tab-stop control after
                    // ActiveControl, wrapping around, so the focused control can change.
                    form.TopLevel = false;
                    form.TopLevel = true;
                    form.SelectNextControl(form.ActiveControl, true, true, true, true);
                    SetForegroundWindow(form.Handle);
                    form.Focus();
                    form.WindowState = windowState;
                }
                else
                {
                    form.Show();
                    form.Activate();
                    form.TopLevel = false;
                    form.TopLevel = true;
                    form.SelectNextControl(form.ActiveControl, true, true, true, true);
                    SetForegroundWindow(form.Handle);
                    form.Focus();
                    form.WindowState = windowState;
                }
            }
            catch (Exception ex)
            {
                // A form that is already disposed is ignored by matching the exception's message
                // text, which is the English wording of ObjectDisposedException; any other
                // exception, or a localized message, is rethrown.
                if (!ex.Message.StartsWith("Cannot access a disposed object"))
                    throw;
            }
        }

        /// <summary>
        /// Upper-cased Tag of the last open form whose Tag contains FRMPORTAL, written by
        /// CheckFormBanLeDangMo and CheckFormMuaHangDangMo; it starts as "" and keeps its value
        /// after that form closes.
        /// </summary>
        public static string _TenStoreUpper = "";

        public static bool CheckFormBanLeDangMo()
        {
            try
            {
                // A form with a null Tag makes ToString throw; the catch then ends the scan early,
                // so later forms are not examined and _TenStoreUpper keeps whatever the scan had
                // set so far.
                foreach (Form openForm in Application.OpenForms)
                {
                    if (openForm.Tag.ToString().ToUpper().Contains("FRMPORTAL"))
                        _TenStoreUpper = openForm.Tag.ToString().ToUpper();//phải mở form bán lẻ mới check được
                }
            }
            catch (Exception)
            {

            }
            foreach (Form openForm in Application.OpenForms)
            {
                // True only when an open form's name contains FRMEDITHOADONBANLE and the saved Tag
                // text contains a fixed store marker.
                if (openForm.Name.ToString().ToUpper().Contains("FRMEDITHOADONBANLE") && _TenStoreUpper.Contains("VELRIDEX"))
                    return true;
            }
            return false;
        }

        public static bool CheckFormMuaHangDangMo()
        {
            try
            {
                foreach (Form openForm in Application.OpenForms)
                {
                    if (openForm.Tag.ToString().ToUpper().Contains("FRMPORTAL"))
                        _TenStoreUpper = openForm.Tag.ToString().ToUpper();//phải mở form bán lẻ mới check được
                }
            }
            catch (Exception)
            {

            }
            foreach (Form openForm in Application.OpenForms)
            {
                // The result depends only on form names; the Tag scan above just refreshes
                // _TenStoreUpper as a side effect.
                if (openForm.Name.ToString().ToUpper().Contains("FRMEDITHOADONMUAHANG"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Hàm này để check và cho biết các chứng từ có thể bị sai, cần phải chọn ngày để xem chi tiết để thực hiện custom
        /// </summary>
        public static DataTable GetCacChungTuCoTheLoi()
        {
            // Runs one diagnostic batch and returns its rows, each labelled in the first column
            // with the kind of problem and followed by ChungTuID, So and Ngay, newest first. Any
            // failure, including a timeout, returns null instead of throwing, so callers must
            // check for null. If ThoiDiemKhoaSo has no rows the variable stays NULL, every
            // comparison with it is unknown, and the branches that filter on it return nothing.
            try
            {
                // Each UNION branch flags one pattern among documents of the listed types: a
                // nonzero amount with no ButToan rows; ButToan on accounts 131 and 331 differing
                // from SoTienNT by at least 1000; entries of one document whose times differ by
                // more than a few seconds; an account repeated in GhiNo or GhiCo of one entry; 131
                // or 331 entries present on only one of ButToan and GhiNo or GhiCo; documents
                // whose So recurs as SoChungTuGoc; duplicated entries; and base-currency totals
                // differing by more than 10. UNION also drops duplicate rows.
                string selectSQL = @"--Thời điểm khóa sổ gần nhất 
DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
--Đơn chưa định khoản 
SELECT N'Đơn chưa định khoản', A.ChungTuID, A.So, A.Ngay--, A.SoTienNT, A.LastUpdated, A.NgayGhiSo, A.GhiSo, 0 GhiCongNo, 0 SaiSo 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID 
WHERE Ngay >= @ThoiDiemKhoaSoGanNhat AND Ngay >= '2018-01-01 00:00:00'  
	AND ChungTuGocID IS NULL AND SoTienNT is NOT NULL AND SoTienNT <> 0 AND ChungTuID NOT IN 
	( SELECT DISTINCT ChungTuID FROM ButToan WHERE  Ngay >= @ThoiDiemKhoaSoGanNhat AND Ngay >= '2018-01-01 00:00:00'  
	) 
	AND B.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo') 
UNION 
-- Đơn định khoản sai 
SELECT N'Đơn định khoản sai', ChungTuID, So, Ngay--, SoTienNT, SUM(GiaTri) GhiCongNo, SoTienNT - SUM(GiaTri) 'SaiSo'   
FROM(  
	SELECT LCT.Ten, A.ChungTuID, A.So, A.Ngay, B.NgayGhiSo, A.SoTienNT, B.GiaTri, D.MucThueSuat  
	FROM ChungTu A INNER JOIN ButToan B ON A.ChungTuID = B.ChungTuID  
		INNER JOIN TaiKhoan C ON (C.ID = B.TaiKhoanCoID OR C.ID = B.TaiKhoanNoID) 
		INNER JOIN ThueSuat D ON D.ID = A.ThueSuat1ID  
		INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID  
	WHERE C.SoHieu IN ('131', '331') --AND B.ChungTuID = 'FC325CBB-ABCE-4918-AE3D-1B910937D2B6' 
		AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo')  
       AND A.Ngay >= @ThoiDiemKhoaSoGanNhat  
	GROUP BY A.ChungTuID, A.So, A.Ngay, B.NgayGhiSo, A.SoTienNT ,B.GiaTri, D.MucThueSuat, LCT.Ten  
) as tblFaileInPhaiThu  
GROUP BY tblFaileInPhaiThu.ChungTuID, tblFaileInPhaiThu.So,SoTienNT, tblFaileInPhaiThu.Ngay, Ten 
HAVING SoTienNT != SUM(GiaTri) AND ABS(SoTienNT - SUM(GiaTri)) >= 1000 
--Bổ sung trường hợp định khoản quá 5s có thể bị lỗi 
UNION 
SELECT DISTINCT  N'Định khoản quá 5s', C.ChungTuID, C.So, C.Ngay--, A.* 
FROM ButToan A INNER JOIN ButToan B ON A.ChungTuID=B.ChungTuID  
	AND (ABS(DATEDIFF(SECOND,A.Ngay, B.Ngay)) > 5 OR ABS(DATEDIFF(SECOND,A.NgayGhiSo, B.NgayGhiSo)) > 3) 
	-- Check những đơn định khoản mà lại báo khác lệch 5s trở lên 
	INNER JOIN ChungTu C ON A.ChungTuID = C.ChungTuID 
	INNER JOIN TaiKhoan D ON (D.ID = A.TaiKhoanCoID OR D.ID = A.TaiKhoanNoID) 
	INNER JOIN LoaiChungTu LCT ON C.LoaiChungTuID = LCT.ID 
WHERE D.SoHieu IN ('131', '331') 
	AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo') 
   AND C.Ngay >= @ThoiDiemKhoaSoGanNhat AND C.Ngay >= '2018-01-01 00:00:00'  
--Bổ sung trường hợp định khoản nhân lên mấy dòng, quá 2 có thể là lỗi 
UNION 
SELECT N'Định khoản quá 2 dòng', A.ChungTuID, B.So, B.Ngay 
FROM ButToan A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
	INNER JOIN LoaiChungTu C ON C.ID = B.LoaiChungTuID  
		AND C.Ma IN ('PhieuThu', 'PhieuChi', 'PhieuKeToan', 'GiayBaoNo', 'GiayBaoCo', 'PhieuKetChuyen', 'PhieuBuTruCongNo', 'HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai') 
WHERE A.ID IN ( 
	SELECT ButToanID--, TaiKhoanID, COUNT(TaiKhoanID)  
	FROM GhiNo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat --AND Ngay >= '2019-01-01 00:00:00'  
	GROUP BY ButToanID, TaiKhoanID 
	HAVING COUNT(TaiKhoanID) >= 2 --Từ 2 trở lên là có nguy cơ thừa 
	UNION ALL 
	SELECT ButToanID--, TaiKhoanID, COUNT(TaiKhoanID)  
	FROM GhiCo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat --AND Ngay >= '2019-01-01 00:00:00'  
	GROUP BY ButToanID, TaiKhoanID 
	HAVING COUNT(TaiKhoanID) >= 2 ) 
UNION 
--Định khoản GhiNo, GhiNo sai 
SELECT N'Định khoản GhiNo, GhiNo sai', A.ChungTuID, B.So, B.Ngay 
FROM ( 
	SELECT  
		CASE WHEN ChungTuButToan IS NOT NULL THEN ChungTuButToan ELSE ChungTuGhiNo END ChungTuID 
		--CASE WHEN TaiKhoanButToan IS NOT NULL THEN TaiKhoanButToan ELSE TaiKhoanGhiNo END TaiKhoanID 
	FROM ( 
	SELECT B.ChungTuID ChungTuButToan--, TaiKhoanCoID TaiKhoanButToan 
	FROM ButToan B  
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND TaiKhoanNoID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B1 FULL JOIN ( 
	SELECT B.ChungTuID ChungTuGhiNo--, A.TaiKhoanID TaiKhoanGhiNo 
	FROM GhiNo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND A.TaiKhoanID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B2 ON B1.ChungTuButToan = B2.ChungTuGhiNo 
	WHERE B1.ChungTuButToan IS NULL OR B2.ChungTuGhiNo IS NULL 
)AS A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
		INNER JOIN LoaiChungTu LCT ON B.LoaiChungTuID = LCT.ID   
		AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo')   
UNION 
SELECT N'Định khoản GhiNo, GhiNo sai', A.ChungTuID, B.So, B.Ngay 
FROM ( 
	SELECT  
		CASE WHEN ChungTuButToan IS NOT NULL THEN ChungTuButToan ELSE ChungTuGhiCo END ChungTuID 
		--CASE WHEN TaiKhoanButToan IS NOT NULL THEN TaiKhoanButToan ELSE TaiKhoanGhiCo END TaiKhoanID 
	FROM ( 
	SELECT B.ChungTuID ChungTuButToan--, TaiKhoanCoID TaiKhoanButToan 
	FROM ButToan B  
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND TaiKhoanCoID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B1 FULL JOIN ( 
	SELECT B.ChungTuID ChungTuGhiCo--, A.TaiKhoanID TaiKhoanGhiCo 
	FROM GhiCo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND A.TaiKhoanID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B2 ON B1.ChungTuButToan = B2.ChungTuGhiCo 
	WHERE B1.ChungTuButToan IS NULL OR B2.ChungTuGhiCo IS NULL 
)AS A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
		INNER JOIN LoaiChungTu LCT ON B.LoaiChungTuID = LCT.ID   
		AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo')   
UNION 
SELECT N'1 hóa đơn có 2 phiếu đi kèm', ChungTuID, So, Ngay 
FROM ChungTu  
WHERE So IN ( SELECT SoChungTuGoc--, Ngay, COUNT(So) 
			FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma NOT IN ('HoaDonBanLe') 
			GROUP BY  So, Ngay, SoChungTuGoc 
			HAVING COUNT(So) >= 2) 
	AND Ngay IN ( SELECT Ngay 
				FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma NOT IN ('HoaDonBanLe') 
				GROUP BY  So, Ngay, SoChungTuGoc 
				HAVING COUNT(So) >= 2) 
	AND Ngay >= @ThoiDiemKhoaSoGanNhat AND Ngay >= '2018-01-01 00:00:00'
UNION 
SELECT N'Định khoản lặp lại nhân đôi', ChungTuID, So, Ngay  
FROM ChungTu WHERE ChungTuID IN ( 
	SELECT ChungTuID--, GiaTri--, TaiKhoanNoID, TaiKhoanNoID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID, COUNT(ChungTuID ) 
	FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID  
		INNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID 
	GROUP BY ChungTuID, GiaTri, TaiKhoanNoID, TaiKhoanNoID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID 
	HAVING COUNT(ChungTuID ) >= 2   
)  AND So NOT LIKE N'%HĐBL%' AND So NOT LIKE N'%PNK%' AND So NOT LIKE N'%PXK%' 
   AND Ngay >= @ThoiDiemKhoaSoGanNhat AND Ngay >= '2018-01-01 00:00:00' 
UNION 
SELECT 'SoTienNT và GiaTri ButToan khác nhau', A.ChungTuID, A.So, A.Ngay --, SoTienNT, SUM(GiaTri) TienBuToan  
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma NOT IN ('HoaDonBanLe')  
	INNER JOIN ButToan C ON C.ChungTuID = A.ChungTuID  
	INNER JOIN TaiKhoan D ON D.ID = C.TaiKhoanCoID   
	INNER JOIN TaiKhoan E ON E.ID = C.TaiKhoanNoID   
	INNER JOIN TienTe F ON F.ID = A.TienTeID AND F.TyGia = 1 
WHERE (D.SoHieu IN (SELECT B.SoHieu FROM TaiKhoan A LEFT JOIN TaiKhoan B ON A.ID = B.TaiKhoanChaID   
					WHERE (A.SoHieu  LIKE ('112%') OR A.SoHieu  LIKE ('111%') OR A.SoHieu  LIKE ('333%') OR A.SoHieu  LIKE ('133%') OR A.SoHieu  LIKE ('113%') ) AND B.SoHieu IS NOT NULL  
					UNION SELECT SoHieu FROM TaiKhoan A WHERE (A.SoHieu  LIKE ('131%') OR A.SoHieu  LIKE ('331%') OR A.SoHieu LIKE ('112%') OR A.SoHieu  LIKE ('111%') OR A.SoHieu  LIKE ('333%') OR A.SoHieu  LIKE ('133%') OR A.SoHieu  LIKE ('113%') ) )   
		OR E.SoHieu IN (SELECT B.SoHieu FROM TaiKhoan A LEFT JOIN TaiKhoan B ON A.ID = B.TaiKhoanChaID   
						WHERE (A.SoHieu  LIKE ('112%') OR A.SoHieu  LIKE ('111%') OR A.SoHieu  LIKE ('333%') OR A.SoHieu  LIKE ('133%') OR A.SoHieu  LIKE ('113%') ) AND B.SoHieu IS NOT NULL   
						UNION SELECT SoHieu FROM TaiKhoan A WHERE (A.SoHieu  LIKE ('131%') OR A.SoHieu  LIKE ('331%') OR A.SoHieu LIKE ('112%') OR A.SoHieu  LIKE ('111%') OR A.SoHieu  LIKE ('333%') OR A.SoHieu  LIKE ('133%') OR A.SoHieu  LIKE ('113%') ) ) ) 
   AND A.Ngay >= @ThoiDiemKhoaSoGanNhat AND A.Ngay >= '2018-01-01 00:00:00'   
   AND A.ChungTuGocID IS NULL 
GROUP BY A.ChungTuID, SoTienNT, A.So, A.Ngay  
HAVING ABS(ROUND(SoTienNT - SUM(GiaTri),0)) > 10  
ORDER By Ngay DESC  
";
                DataTable result = GetDataBySql(selectSQL);
                return result;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Hàm thực hiện update lại số_tiền_nt cho các hóa_đơn do sử_dụng SET NOCOUNT ON
        /// </summary>
        /// <param name="form"></param>
        /// <param name="thucHienChoBanBuon"></param>
        /// <param name="thucHienChoBanLe"></param>
        public static void UpdateHoaDonLechTienThread(Form form, bool thucHienChoBanBuon, bool thucHienChoBanLe)
        {
            // If the caller is not on form's UI thread, the update runs synchronously on the UI
            // thread through Invoke and the caller waits; if the caller is on the UI thread, a new
            // thread runs it and the call returns at once. Errors while starting are swallowed.
            try
            {
                Thread thread;
                if (form.InvokeRequired)
                {
                    form.Invoke(new MethodInvoker(delegate
                    {
                        UpdateHoaDonLechTien(thucHienChoBanBuon, thucHienChoBanLe);
                    }));
                    return;
                }
                ThreadStart refToThreadMethod = delegate
                {
                    UpdateHoaDonLechTien(thucHienChoBanBuon, thucHienChoBanLe);
                };
                thread = new Thread(refToThreadMethod);
                thread.Start();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Update hóa đơn sai tổng tiền
        /// </summary>
        /// <param name="thucHienChoBanBuon"></param>
        /// <param name="thucHienChoBanLe"></param>
        public static void UpdateHoaDonLechTien(bool thucHienChoBanBuon, bool thucHienChoBanLe)
        {
            string fromTime = "2018-01-01 00:00:00";
            string LoaiChungTu = "";
            // The flags choose which type codes go into the IN list of the first script; with both
            // false the list is empty, the resulting IN () is not valid SQL, and
            // RunSQLNonQueryNoShowError discards the error, so only the date repair below takes
            // effect.
            if (thucHienChoBanBuon && thucHienChoBanLe)
                LoaiChungTu = @"'HoaDonBanHang', 'HoaDonMuaHang', 'HangMuaTraLai','HangBanTraLai', 'HoaDonBanLe'";
            else if (thucHienChoBanBuon && !thucHienChoBanLe)
                LoaiChungTu = @"'HoaDonBanHang', 'HoaDonMuaHang', 'HangMuaTraLai','HangBanTraLai'";
            else if (!thucHienChoBanBuon && thucHienChoBanLe)
                LoaiChungTu = @"'HoaDonBanLe'";
            //Quét tìm các hóa đơn có giá trị KhoanMucChungTu không khớp với tổng môn hàng
            string selectSQL = string.Format(@"--Thời điểm khóa sổ gần nhất 
DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
--Duyệt qua những hàng bị sai tổng tiền 
DECLARE @ChungTuID uniqueidentifier 
DECLARE @PNKID uniqueidentifier 
DECLARE	Cursor_1 CURSOR FOR  
	--Lấy ra những hàng phiếu sai tổng tiền từ thời điểm khóa sổ gần nhất đến giờ 
	SELECT G.ChungTuID, A.ChungTuID PNKID--, G.So , G.Ngay, G.Lastupdated, SUM(B.Value7) TienKhoanMuc, G.SoTienNT  TienHD, SUM(B.Value7)-G.SoTienNT, G.LastUpdated, G.GhiSo 
	FROM ChungTu G INNER JOIN ChungTu A ON G.ChungTuID = A.ChungTuGocID 
	INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
	INNER JOIN LoaiChungTu C ON G.LoaiChungTuID = C.ID 
	--Thêm cái này từ ngày 31-08-2018 --> k muốn chạy những đơn trước đó, có thể gây sai công nợ 
	WHERE C.Ma IN ({1}) AND G.Ngay >= @ThoiDiemKhoaSoGanNhat AND G.Ngay >= '{0}' 
	GROUP BY G.ChungTuID, A.ChungTuID, G.So, G.SoTienNT, G.Value13, G.Ngay, G.Lastupdated, G.GhiSo 
	HAVING ABS(SUM(B.Value7) - G.SoTienNT) > 999 OR ABS(SUM(B.Value13) - G.Value13) > 999 
	ORDER BY G.Ngay DESC 
OPEN Cursor_1 FETCH NEXT FROM Cursor_1 INTO @ChungTuID, @PNKID 
WHILE @@FETCH_STATUS = 0 
	BEGIN 
		--Tính tổng khoản mục 
		DECLARE @TongTienChungTu money 
		DECLARE @TongTienKhoanMuc money 
        DECLARE @TongTienKhoanMucBanLe money  
		SELECT @TongTienChungTu = SoTienNT FROM ChungTu WHERE ChungTuID = @ChungTuID 
		SELECT @TongTienKhoanMuc = SUM(Value7) FROM KhoanMucChungTu WHERE ChungTuID = @PNKID 
        SELECT @TongTienKhoanMucBanLe = SUM(Value13) FROM KhoanMucChungTu WHERE ChungTuID = @PNKID  
		UPDATE ChungTu SET SoTienNT = @TongTienKhoanMuc, Value13 = @TongTienKhoanMucBanLe WHERE ChungTuID = @ChungTuID  
		FETCH NEXT FROM Cursor_1 INTO @ChungTuID, @PNKID 
	END 
CLOSE Cursor_1 
DEALLOCATE Cursor_1 
", fromTime, LoaiChungTu);
            // First script: for each invoice dated on or after both the last lock point and
            // fromTime whose child documents' KhoanMucChungTu sums of Value7 or Value13 differ
            // from its SoTienNT or Value13 by more than 999, both totals are overwritten with that
            // child's sums; with several children, the child fetched last decides. Errors are
            // discarded.
            RunSQLNonQueryNoShowError(selectSQL);
            try
            { 
                //Cập nhật lại ngày không khớp giữa phiếu nhập kho và hóa đơn trong khoảng thời gian bắt đầu từ constants
                selectSQL = @"DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
DECLARE @PNKID uniqueidentifier 
DECLARE @NgayGoc datetime 
DECLARE	Cursor_1 CURSOR FOR  
	SELECT B.ChungTuID, A.Ngay 
		--A.Ngay NgayGoc, B.Ngay, A.So SoGoc, B.So, A.ChungTuID ChungTuIDGoc, B.ChungTuID 
	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	WHERE CONVERT(varchar(10), A.Ngay, 120) <> CONVERT(varchar(10), B.Ngay, 120) 
		AND (A.Ngay >= @ThoiDiemKhoaSoGanNhat OR B.Ngay >= @ThoiDiemKhoaSoGanNhat) 
OPEN Cursor_1 FETCH NEXT FROM Cursor_1 INTO @PNKID, @NgayGoc 
WHILE @@FETCH_STATUS = 0 
BEGIN 
	UPDATE ChungTu SET Ngay = @NgayGoc WHERE ChungTuID = @PNKID 
    FETCH NEXT FROM Cursor_1 INTO @PNKID, @NgayGoc 
END 
CLOSE Cursor_1 
DEALLOCATE Cursor_1 
";
                // Second script: every child document (ChungTuGocID set) whose calendar day
                // differs from its parent's gets the parent's full Ngay, time included, when
                // either date is on or after the last lock point.
                RunSQLNonQueryNoShowError(selectSQL);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Hàm thực hiện update lại Kho = null do update dữ liệu
        /// </summary>
        public static void UpdateLoiKhoNull()
        {
            // Acts only when Kho holds exactly one row: documents with NhatKyKho entries whose
            // Kho1ID, or whose parent's Kho1ID, is not an ID in Kho are pointed at that single
            // Kho. With zero or several warehouses nothing changes, and errors are discarded by
            // RunSQLNonQueryNoShowError.
            string selectSQL = @"DECLARE @count int 
SELECT @count = COUNT(*) FROM Kho 
IF(@count = 1) 
BEGIN 
	UPDATE ChungTu SET Kho1ID = (SELECT TOP 1 ID FROM Kho) WHERE ChungTuID IN ( 
	SELECT B.ChungTuID --DISTINCT CTG.So, CTG.Ngay, B.Kho1ID  
	FROM NhatKyKho A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID  
		LEFT JOIN ChungTu CTG ON CTG.ChungTuID = B.ChungTuGocID 
	WHERE B.Kho1ID NOT IN (SELECT ID FROM Kho) OR CTG.Kho1ID NOT IN (SELECT ID FROM Kho)) 
END 
";
            RunSQLNonQueryNoShowError(selectSQL);
        }

        /// <summary>
        /// Hàm thực hiện update lại giá vốn cho toàn bộ từ thời điểm khóa sổ gần nhất
        /// </summary>
        /// <param name="form"></param>
        public static void UpdateGiaVonFIFOThread(Form form)
        {
            // Same thread dispatch as UpdateHoaDonLechTienThread: synchronous through Invoke from
            // a worker thread, a new thread when called on the UI thread.
            try
            {
                Thread thread;
                if (form.InvokeRequired)
                {
                    form.Invoke(new MethodInvoker(delegate
                    {
                        UpdateGiaVonFIFO();
                    }));
                    return;
                }
                thread = new Thread(new ThreadStart(delegate
                {
                    UpdateGiaVonFIFO();
                }));
                thread.Start();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Update thành tiền cho KhoanMucChungTu trong Phiếu xuất kho, Phiếu xuất điều chuyển,... nếu là FIFO
        /// </summary>
        public static void UpdateGiaVonFIFO()
        {
            // Runs only when Config.PhuongPhapTinhGiaTonKho is FIFO; otherwise the call does
            // nothing.
            if (Config.PhuongPhapTinhGiaTonKho == PhuongPhapTinhGiaTonKho.FIFO)
            {
                // Recomputes three line totals on PhieuNhapKho and PhieuXuatKho lines as Value1
                // times the matching price (Value2, Value6, Value12) at decimal(19,4), selecting
                // lines where a stored total differs from its product after rounding to whole
                // units; for example Value1 3 and Value2 1250.5 set Value3 to 3751.5.
                string selectSQL = @"DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
UPDATE KhoanMucChungTu SET  
	Value3 = CAST(Value1 AS decimal(19,4)) * CAST(Value2 AS decimal(19,4)), 
	Value7 = CAST(Value1 AS decimal(19,4)) * CAST(Value6 AS decimal(19,4)), 
	Value13 = CAST(Value1 AS decimal(19,4)) * CAST(Value12 AS decimal(19,4)) 
WHERE KhoanMucChungTuID IN ( 
	SELECT B.KhoanMucChungTuID FROM  ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
		INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma IN ('PhieuNhapKho', 'PhieuXuatKho') 
	--WHERE B.Value3 <> B.Value1 * B.Value2 
	WHERE  ROUND(CAST(B.Value3 AS decimal(19,4)),0) <> ROUND(CAST(B.Value1 AS decimal(19,4)) * CAST(B.Value2 AS decimal(19,4)),0) 
		OR ROUND(CAST(B.Value7 AS decimal(19,4)),0) <> ROUND(CAST(B.Value1 AS decimal(19,4)) * CAST(B.Value6 AS decimal(19,4)),0) 
		OR ROUND(CAST(B.Value13 AS decimal(19,4)),0)<> ROUND(CAST(B.Value1 AS decimal(19,4)) * CAST(B.Value12 AS decimal(19,4)),0)  
		AND A.Ngay >= @ThoiDiemKhoaSoGanNhat	) 
";
                RunSQLNonQueryNoShowError(selectSQL);
            }
        }
        #endregion

        #region Ngày giờ, chuỗi, số
        /// <summary>
        /// Ngày giờ kiểu Việt Nam: dd/MM/yyyy HH:mm
        /// </summary>
        public static string DateTimeVNGioPhutToString(DateTime dateTime)
        {
            // The invariant culture keeps "/" and ":" literal; with the current culture, "/" in a
            // custom format would be replaced by the local date separator.
            return dateTime.ToString("dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ngày giờ kiểu Việt Nam có giây: dd/MM/yyyy HH:mm:ss
        /// </summary>
        public static string DateTimeVNWithHHSSToString(DateTime dateTime)
        {
            // Same as DateTimeVNGioPhutToString with seconds added; HH is the 24-hour clock.
            return dateTime.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ngày dạng chữ: Ngày dd tháng MM năm yyyy
        /// </summary>
        public static string DateTimeToText(DateTime dateTime)
        {
            // Delegates to DateTimeVNForReport, so day and month are padded and the year is
            // written in full.
            return DateTimeVNForReport(dateTime);
        }

        /// <summary>
        /// Ngày tháng năm hiện tại dạng chuẩn của văn bản: Ngày dd tháng MM năm yyyy
        /// </summary>
        public static string TaoNgayThangNamChuan()
        {
            // Uses the local machine clock, not the database server time that GetSystemDateTime
            // reads.
            return DateTimeVNForReport(DateTime.Now);
        }

        /// <summary>
        /// Đầu ngày (00:00:00) của ngày đã cho
        /// </summary>
        public static DateTime DateTimeStartDay(DateTime dateTime)
        {
            return dateTime.Date;
        }

        /// <summary>
        /// Đầu ngày (00:00:00) của ngày đã cho
        /// </summary>
        public static DateTime ConvertToDateTimeStartDay(DateTime dateTime)
        {
            return dateTime.Date;
        }

        /// <summary>
        /// Cuối ngày (23:59:59) của ngày đã cho
        /// </summary>
        public static DateTime DateTimeToEndDay(DateTime dateTime)
        {
            // Returns exactly 23:59:59 of that day, so a value such as 23:59:59.5 on the same day
            // lies after it.
            return dateTime.Date.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// Chuyển giá trị (ô dữ liệu) sang ngày giờ; DateTime.MinValue khi không chuyển được
        /// </summary>
        public static DateTime convertNgay(object obj)
        {
            // Delegates to ConvertToDateTime, so a lowercase h in the text is read as a colon and
            // failures give DateTime.MinValue.
            return ConvertToDateTime(obj);
        }

        /// <summary>
        /// Thêm dòng "tiêu đề + nội dung" vào cuối chuỗi khi nội dung không rỗng
        /// </summary>
        public static string AppendIfHas(string text, string tieuDe, string noiDung)
        {
            // Null, empty or whitespace-only content leaves text unchanged; otherwise the trimmed
            // content follows tieuDe and a platform newline ends the line, so ("", "Tên: ", " X ")
            // gives "Tên: X" plus a newline. A null text concatenates as empty.
            if (string.IsNullOrWhiteSpace(noiDung)) return text;
            return text + tieuDe + noiDung.Trim() + Environment.NewLine;
        }

        /// <summary>
        /// Canh phải chuỗi trong độ rộng doDai (thêm khoảng trắng bên trái)
        /// </summary>
        public static string FormatCanhLePhai(string text, int doDai)
        {
            // Null is treated as empty, and text already at least doDai long is returned
            // unchanged, never cut: ("12", 5) gives "   12".
            return (text ?? "").PadLeft(doDai);
        }

        /// <summary>
        /// Làm tròn theo số chữ số; soChuSo âm làm tròn đến hàng chục, trăm, nghìn... (-3: hàng nghìn)
        /// </summary>
        public static decimal Round(decimal giaTri, int soChuSo)
        {
            // Non-negative digit counts use Math.Round with halves away from zero, so 2.5 with 0
            // digits gives 3 rather than the default banker's 2.
            if (soChuSo >= 0) return Math.Round(giaTri, soChuSo, MidpointRounding.AwayFromZero);
            decimal heSo = 1;
            // For negative soChuSo the value is divided by 10 to the power -soChuSo, rounded to a
            // whole number and multiplied back: Round(1250, -2) computes 12.5, rounds it to 13 and
            // returns 1300; Round(1234.5, -3) gives 1000.
            for (int i = 0; i < -soChuSo; i++) heSo *= 10;
            return Math.Round(giaTri / heSo, 0, MidpointRounding.AwayFromZero) * heSo;
        }

        /// <summary>
        /// Đọc số thập phân có thể âm (dấu chấm hoặc phẩy thập phân); 0 khi không phải số
        /// </summary>
        public static decimal ConvertToDecimalAm(string text)
        {
            decimal result;
            // Commas become dots before parsing with the invariant culture, so "12,5" reads as
            // 12.5 and "-3,75" as -3.75; text with grouping such as "1,234.5" turns into
            // "1.234.5", fails, and gives 0.
            string s = (text ?? "").Trim().Replace(',', '.');
            if (decimal.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out result))
                return result;
            return 0;
        }

        /// <summary>
        /// Chuyển giá trị (ô Excel, chuỗi, số) sang đúng/sai: true, 1, "x", "có" là đúng
        /// </summary>
        public static bool ConvertToBoolean(object obj)
        {
            // null and DBNull are false and a real bool is returned as it is; anything else is
            // compared as trimmed, lower-cased text.
            if (obj == null || obj is DBNull) return false;
            if (obj is bool) return (bool)obj;
            string s = obj.ToString().Trim().ToLower();
            if (s == "") return false;
            decimal so;
            // Numbers are tested before words, so "0" and "0.0" are false and any other number,
            // such as "2" or "-1", is true.
            if (decimal.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out so))
                return so != 0;
            // Only these fixed words count as true; anything else, such as "no" or "không", is
            // false.
            return s == "true" || s == "x" || s == "có" || s == "co" || s == "yes" || s == "checked";
        }

        /// <summary>
        /// Bỏ dấu tiếng Việt (đ -> d)
        /// </summary>
        public static string convertToUnSign3(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            // FormD splits accented letters into a base letter plus combining marks, which are
            // dropped; đ and Đ have no such decomposition and are mapped separately, so "Đường"
            // becomes "Duong".
            string formD = text.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();
            foreach (char c in formD)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }

        /// <summary>
        /// Chuỗi mã hex (UTF-8) sang chuỗi, ví dụ họ tên và địa chỉ trên mã QR thẻ BHYT
        /// </summary>
        public static string HextoString(string hex)
        {
            hex = (hex ?? "").Trim();
            // An odd-length input loses its last character, so "4142F" is read as "4142" and gives
            // "AB"; a pair that is not hex makes Convert.ToByte throw FormatException to the
            // caller. The bytes are decoded as UTF-8.
            if (hex.Length % 2 != 0) hex = hex.Substring(0, hex.Length - 1);
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Lấy số điện thoại 10 số (bắt đầu bằng 0) đầu tiên trong chuỗi; "" nếu không có
        /// </summary>
        public static string ExtractPhone10NumberFromText(string text)
        {
            // The lookarounds reject a match inside a longer digit run, so an 11-digit run
            // starting with 0 is skipped, while ten digits starting with 0 and bordered by
            // letters, spaces or punctuation are found; null text gives "".
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(text ?? "", @"(?<!\d)0\d{9}(?!\d)");
            return m.Success ? m.Value : "";
        }
        #endregion

        #region Số chứng từ phòng khám, số tăng dần theo cột
        /// <summary>
        /// Tiền tố số phiếu phòng khám theo chuẩn: ký hiệu + yyMMdd (ngày của máy chủ), ví dụ BN240305
        /// </summary>
        public static string TaoTienToSoPhieuClinicTheoChuan(string kiHieuPhieu)
        {
            DateTime systemDateTime = GetSystemDateTime();
            // Uses the server's date and the invariant culture, so the result is always
            // kiHieuPhieu followed by six digits.
            return kiHieuPhieu + systemDateTime.ToString("yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Số tiếp theo của cột columnName trong bảng tableName với tiền tố prefix: tiền tố + số thứ tự 4 chữ số
        /// (lớn nhất đang có + 1), ví dụ BN240305-0001
        /// </summary>
        public static string GetSoChungTuMacDinhForClinic(string tableName, string columnName, string prefix)
        {
            // The dash is added here, so callers pass the prefix without it; the counter is padded
            // to four digits and grows beyond that once 9999 is passed.
            return GetSoTiepTheoTheoCot(tableName, columnName, prefix + "-", 4);
        }

        /// <summary>
        /// Số tiếp theo của cột columnName trong bảng tableName với tiền tố prefix: tiền tố + số thứ tự 5 chữ số
        /// (lớn nhất đang có + 1), ví dụ EVENT00012
        /// </summary>
        public static string GetSoChungTuMacDinhTangDanTheoCot(string tableName, string columnName, string prefix)
        {
            // No separator is added; the counter is padded to five digits.
            return GetSoTiepTheoTheoCot(tableName, columnName, prefix, 5);
        }

        private static string GetSoTiepTheoTheoCot(string tableName, string columnName, string prefix, int noDigits)
        {
            // Reads every value of the column that starts with prefix and keeps the largest whose
            // remainder after the prefix parses wholly as an int; the result is that maximum plus
            // one, zero-padded. Example with prefix "BN-" and values "BN-0001", "BN-0012" and
            // "BN-0012A": the last fails to parse, the maximum is 12, and "BN-0013" is returned.
            // With no match the result is prefix plus 1 padded.
            prefix = prefix ?? "";
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // Closing brackets in the names are doubled so each name stays one bracketed
                    // identifier; only SqlException is translated below, and other errors
                    // propagate unchanged.
                    cmd.CommandText = string.Format("SELECT [{1}] FROM [{0}] WHERE [{1}] LIKE @MauSo",
                        tableName.Replace("]", "]]"), columnName.Replace("]", "]]"));
                    // [, % and _ are wrapped as literal character classes so the prefix matches
                    // only itself, and the trailing % allows any suffix; whether case matters
                    // depends on the column's collation, while the Substring below just skips
                    // prefix.Length characters.
                    cmd.Parameters.AddWithValue("@MauSo", prefix.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%");
                    int soLonNhat = 0;
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            if (dr[0] is DBNull) continue;
                            // int.TryParse accepts surrounding whitespace and a leading sign; a
                            // negative value never raises the maximum, and a value beyond
                            // int.MaxValue fails to parse and is skipped.
                            string phanSo = dr[0].ToString().Substring(prefix.Length);
                            int so;
                            if (int.TryParse(phanSo, out so) && so > soLonNhat) soLonNhat = so;
                        }
                    }
                    return prefix + FormatSoTheoDoDai((soLonNhat + 1).ToString(), noDigits);
                }
                catch (SqlException loi)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(loi));
                }
            }
        }

        /// <summary>
        /// Tăng số chứng từ lên 1
        /// </summary>
        public static string TangSoChungTuTuDong(string oldSoChungTu)
        {
            // Shorthand for an increment of 1, with the same trailing-digit rule and the same
            // database check for a machine number.
            return TangSoChungTuTuDong(oldSoChungTu, 1);
        }

        /// <summary>
        /// Số hiệu mặc định cho chương trình khuyến mại, không kèm số máy
        /// </summary>
        public static string GetSoHieuMacDinhChoChuongTrinhKhuyenMai(int kieuKhuyenMai, string fieldName, string prefix, int noDigits)
        {
            // Passes false for tangTheoTungSoMay, so the prefix is used without the machine
            // number.
            return GetSoHieuMacDinhChoChuongTrinhKhuyenMai(kieuKhuyenMai, fieldName, prefix, noDigits, false);
        }
        #endregion

        #region Truy cập CSDL
        /// <summary>
        /// Kết nối (chưa mở) đến CSDL chính
        /// </summary>
        public static SqlConnection GetSqlConnection()
        {
            // The connection is returned closed; the caller opens and disposes it.
            return new SqlConnection(LocalSettings.ConnectString);
        }

        /// <summary>
        /// Chạy thủ tục lưu sẵn (không tham số) trên CSDL của chuỗi kết nối đã cho, trả về bảng kết quả
        /// </summary>
        public static DataTable GetDataByProc(string procName, string connectStringPrivate)
        {
            // procName runs as a stored procedure with no parameters and Config.TimeOut; errors
            // propagate unchanged and the finally closes the connection.
            SqlConnection conn = new SqlConnection(connectStringPrivate);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = procName;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable result = new DataTable();
                da.Fill(result);
                return result;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Bảng rỗng có cấu trúc (các cột) của bảng tableName trong CSDL
        /// </summary>
        public static DataTable GetStructureTableInDB(string tableName)
        {
            // TOP 0 returns the column schema without rows, so the table carries the database's
            // column names and types and no data.
            return GetDataBySql(string.Format("SELECT TOP 0 * FROM [{0}]", tableName.Replace("]", "]]")));
        }

        /// <summary>
        /// Thêm dòng dr vào bảng tableName (các cột có giá trị, theo tham số)
        /// </summary>
        public static void InsertToDBTrucTiep(string tableName, DataRow dr)
        {
            // Opens its own connection without a transaction and disposes it after the single
            // insert.
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                conn.Open();
                InsertToDBTrucTiep(conn.CreateCommand(), tableName, dr);
            }
        }

        /// <summary>
        /// Thêm dòng dr vào bảng tableName bằng lệnh cmd (dùng được trong giao dịch của cmd)
        /// </summary>
        public static void InsertToDBTrucTiep(SqlCommand cmd, string tableName, DataRow dr)
        {
            // Builds an INSERT for the non-null, non-auto-increment columns of dr, so the database
            // supplies defaults and identity values for the rest. Example: a row with an
            // AutoIncrement ID, Ten set and GhiChu DBNull becomes INSERT INTO [T]([Ten])
            // VALUES(@p0). Parameters are numbered by included column and cleared before and
            // after, and cmd.CommandText stays set to the INSERT.
            List<string> cot = new List<string>();
            List<string> thamSo = new List<string>();
            cmd.Parameters.Clear();
            int i = 0;
            foreach (DataColumn col in dr.Table.Columns)
            {
                // If every column is skipped, the column and value lists are empty and SQL Server
                // rejects the statement with a SqlException, which propagates.
                if (dr[col] is DBNull || col.AutoIncrement) continue;
                cot.Add("[" + col.ColumnName.Replace("]", "]]") + "]");
                thamSo.Add("@p" + i);
                cmd.Parameters.AddWithValue("@p" + i, dr[col]);
                i++;
            }
            cmd.CommandText = string.Format("INSERT INTO [{0}]({1}) VALUES({2})",
                tableName.Replace("]", "]]"), string.Join(", ", cot), string.Join(", ", thamSo));
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// Cập nhật lại tổng tiền phiếu thu phòng khám (ChungTu.SoTienNT) theo tổng các dòng (Value1)
        /// cho các phiếu lệch tiền từ thời điểm khóa sổ gần nhất
        /// </summary>
        public static void UpdatePhieuThuLechTien()
        {
            // Sets SoTienNT to the sum of Value1 for PhieuThu documents with a Clinic_PhieuID
            // whose sum differs from SoTienNT, a NULL SoTienNT counting as 0. Unlike the other
            // repair scripts, a missing lock point does not block the update: the IS NULL test
            // lets every date through. Errors are discarded.
            string selectSQL = @"DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
UPDATE ChungTu SET SoTienNT = (SELECT SUM(K.Value1) FROM KhoanMucChungTu K WHERE K.ChungTuID = ChungTu.ChungTuID) 
WHERE ChungTuID IN ( 
	SELECT G.ChungTuID 
	FROM ChungTu G INNER JOIN KhoanMucChungTu B ON G.ChungTuID = B.ChungTuID 
		INNER JOIN LoaiChungTu C ON G.LoaiChungTuID = C.ID 
	WHERE C.Ma = 'PhieuThu' AND G.Clinic_PhieuID IS NOT NULL 
		AND (@ThoiDiemKhoaSoGanNhat IS NULL OR G.Ngay >= @ThoiDiemKhoaSoGanNhat) 
	GROUP BY G.ChungTuID, G.SoTienNT 
	HAVING ABS(SUM(B.Value1) - ISNULL(G.SoTienNT, 0)) > 0) 
";
            RunSQLNonQueryNoShowError(selectSQL);
        }

        /// <summary>
        /// Sửa tổng tiền hóa đơn bán buôn và bán lẻ lệch với tổng các dòng
        /// </summary>
        public static void UpdateHoaDonLechTienThread(Form form)
        {
            // Repairs both wholesale and retail types, with the same thread dispatch as the
            // three-argument overload.
            UpdateHoaDonLechTienThread(form, true, true);
        }

        /// <summary>
        /// null means the list has not been read; after the first CheckKhachHangCu call it holds
        /// the raw comma-separated text, possibly "", for the rest of the process, so later
        /// configuration changes are not seen.
        /// </summary>
        private static string _DanhSachKhachHangCu = null;
        /// <summary>
        /// Cửa hàng (tên viết hoa) có nằm trong danh sách khách hàng cũ (Config KhachHangCu, các tên cách nhau
        /// bởi dấu phẩy; đọc một lần) hay không; không có danh sách thì không phải khách hàng cũ
        /// </summary>
        public static bool CheckKhachHangCu(string tenStoreUpper)
        {
            if (string.IsNullOrEmpty(tenStoreUpper)) return false;
            // Loaded on first use; a missing or failing Config entry falls back to "". No lock
            // guards this, so two threads may both load it, with the same result.
            if (_DanhSachKhachHangCu == null)
            {
                try
                {
                    _DanhSachKhachHangCu = Config.Instance["KhachHangCu"] ?? "";
                }
                catch (Exception)
                {
                    // Chưa có mã KhachHangCu trong Config
                    _DanhSachKhachHangCu = "";
                }
            }
            // Each trimmed, non-empty entry is matched as an upper-cased substring of the store
            // name, so the list "ABC, XYZ" matches "CUA HANG ABC 1"; empty entries such as those
            // from ",," are skipped.
            foreach (string ten in _DanhSachKhachHangCu.Split(','))
            {
                if (ten.Trim() != "" && tenStoreUpper.ToUpper().Contains(ten.Trim().ToUpper()))
                    return true;
            }
            return false;
        }
        #endregion

        #region Máy chủ thẻ thành viên, thư mục
        /// <summary>
        /// Kiểm tra máy chủ thẻ thành viên: "" khi kết nối được cổng SQL Server (1433, hoặc cổng ghi sau dấu phẩy)
        /// của address trong thoiGianCho mili giây, ngược lại là thông báo lỗi
        /// </summary>
        public static string TestServerTheThanhVienOK(string address, int thoiGianCho)
        {
            try
            {
                // address may be "host" or "host,port"; the port defaults to 1433, and a
                // non-numeric port part sets it to 0 because int.TryParse writes 0 when it fails.
                // Example: "srv, 1500" connects to srv on port 1500.
                string host = (address ?? "").Trim();
                int port = 1433;
                int i = host.IndexOf(',');
                if (i >= 0)
                {
                    int.TryParse(host.Substring(i + 1).Trim(), out port);
                    host = host.Substring(0, i).Trim();
                }
                if (host == "") return "Chưa cấu hình máy chủ thẻ thành viên";
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    IAsyncResult result = socket.BeginConnect(host, port, null, null);
                    // Success needs both that the attempt finishes within thoiGianCho milliseconds
                    // and that the socket reports Connected, so a quickly refused connection
                    // counts as down; any exception returns the generic error text.
                    bool connected = result.AsyncWaitHandle.WaitOne(thoiGianCho, true) && socket.Connected;
                    socket.Close();
                    if (!connected) return "Máy chủ thẻ thành viên không hoạt động";
                }
                return "";
            }
            catch (Exception)
            {
                return "Lỗi không xác định khi kiểm tra kết nối Server";
            }
        }

        /// <summary>
        /// Mở thư mục chứa tập tin (trên Windows chọn sẵn tập tin)
        /// </summary>
        public static void OpenFolderAndSelectFile(string pathFile)
        {
            // On Windows, Explorer opens with the file selected; elsewhere xdg-open opens the
            // containing folder, resolved to a full path. The path is quoted as given, and
            // Process.Start exceptions, such as a missing xdg-open, reach the caller.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + pathFile + "\"");
            else
                System.Diagnostics.Process.Start("xdg-open", "\"" + Path.GetDirectoryName(Path.GetFullPath(pathFile)) + "\"");
        }

        /// <summary>
        /// Thêm cột vào lưới: tên, tiêu đề, trường dữ liệu, độ rộng, thứ tự, kiểu tổng cuối cột, gộp ô, cố định cột
        /// </summary>
        public static void AddColummToGridControl(DevExpress.XtraGrid.Views.Grid.GridView gridView, string name, string caption, string fieldName,
            int width, int visibleIndex, DevExpress.Data.SummaryItemType summaryType, DevExpress.Utils.DefaultBoolean allowMerge,
            DevExpress.XtraGrid.Columns.FixedStyle fixedStyle)
        {
            // Creates a visible column and appends it to gridView.Columns; visibleIndex sets its
            // display position.
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = caption;
            col.FieldName = fieldName;
            col.Name = name;
            col.Visible = true;
            col.Width = width;
            col.VisibleIndex = visibleIndex;
            // Filtering compares the displayed text rather than the underlying values.
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.OptionsColumn.AllowMerge = allowMerge;
            col.Fixed = fixedStyle;
            // A footer summary is added unless summaryType is None: counts show as whole numbers
            // with group separators, other summaries with up to two decimals, so a sum of 1234.5
            // shows as 1,234.5 in a culture that groups with commas.
            if (summaryType != DevExpress.Data.SummaryItemType.None)
                col.Summary.Add(summaryType, fieldName, summaryType == DevExpress.Data.SummaryItemType.Count ? "{0:n0}" : "{0:#,##0.##}");
            gridView.Columns.Add(col);
        }
        #endregion

    }
}
