/*
 * Reads, writes, totals and cleans point rows of the TheoDoiDiem table, with an in-memory
 * singleton list over a DataTable and static helpers that build SQL text. Most helpers first call
 * CommonLib.TestServerTheThanhVienOK. An empty reply sends the query through the TheThanhVien
 * connection and across four Center databases, combined with UNION or UNION ALL. Any other reply
 * runs the same query against the local TheoDoiDiem table. A customer is matched by a text key
 * that SQL builds from HoTen, DienThoai and NgaySinh joined with ' - '. Many helpers catch errors
 * and return null, an empty value or zero, while the ChungTu lookups rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Singleton list whose DataTable, DataView and Count come from the DanhMucDoiTuong base.
    /// Indexing and enumeration both hand out new TheoDoiDiem wrappers around the underlying rows
    /// rather than stored objects.
    /// </summary>
    public class DanhMucTheoDoiDiem : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        /// <summary>
        /// Backing field for Instance. It is created on first access and reused after that.
        /// </summary>
        private static DanhMucTheoDoiDiem _Instance;

        /// <summary>
        /// Public, mutable SQL condition that TinhToanDiem and TinhToanDiemBangChiTiet paste into
        /// their WHERE clauses verbatim. GetDistinctFromServerWithPoint uses it as the start of its
        /// date filter. Changing it changes the time window of all those queries at once.
        /// </summary>
        public static string _DieuKienThoiGian = "YEAR(InsertDate) >= 2021";

        public static DanhMucTheoDoiDiem Instance
        {
            get
            {
                // Lazy creation: the first caller builds the list, and every later caller gets the
                // same object.
                if (_Instance == null)
                {
                    _Instance = new DanhMucTheoDoiDiem();
                    // DataView is bound once to the table's default view. Any sort or filter
                    // placed on that view later also changes what the enumerator yields.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "TheoDoiDiem"; }
        }

        /// <summary>
        /// Enumeration walks DataView rather than DataTable.Rows, so its order follows the view.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// The indexer reads DataTable.Rows directly, so an index follows table order and ignores
        /// any DataView sort. The bound check uses the inherited Count. A negative or too large
        /// index yields null instead of throwing.
        /// </summary>
        public TheoDoiDiem this[int index]
        {
            get
            {
                if (0 <= index && index < Count)
                    return new TheoDoiDiem(DataTable.Rows[index]);
                else
                    return null;
            }
        }

        /// <summary>
        /// DataTable.NewRow returns a detached row with the table's columns that is not yet in the
        /// table. The caller has to add it before it becomes part of the list. The row comes from
        /// the singleton's table even when called on another instance.
        /// </summary>
        public TheoDoiDiem NewDoiTuong()
        {
            try
            {
                return new TheoDoiDiem(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                // CustomException passes through unchanged. Any other exception is replaced by a
                // plain Exception that carries only the message, so its type and inner exception
                // are lost.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Wraps the first row GetDataRows returns for the column and value. When several rows
        /// match, only the first is used. When none match, the result is null.
        /// </summary>
        public TheoDoiDiem GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new TheoDoiDiem(rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Delegates to GetByProperty on the ID column, so an unknown ID yields null rather than an
        /// error.
        /// </summary>
        public TheoDoiDiem GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Only returns the singleton. The catch can only see errors raised while it is built on
        /// first access.
        /// </summary>
        public static DanhMucTheoDoiDiem GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Counts the rows of a document through LocalSettings.ConnectString only, without testing
        /// the TheThanhVien server. The reader is closed on every branch and the connection in
        /// finally. A failure is rethrown to the caller.
        /// </summary>
        public bool CheckExistChungTuInDB(Guid chungTuID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = string.Format("SELECT Count(*) AS NumOfRow FROM [TheoDoiDiem] WHERE ChungTuID = '{0}'", chungTuID);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    // COUNT(*) without GROUP BY always returns exactly one row, so this value
                    // decides the result and the outer else branch is only a fallback.
                    if (((int)dr["NumOfRow"]) > 0)
                    {
                        dr.Close();
                        return true;
                    }
                    else
                    {
                        dr.Close();
                        return false;
                    }
                }
                else
                {
                    dr.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the composite key of the first row stored for the document, or an empty string
        /// when there is none. DISTINCT is used without ORDER BY. If a document's rows carry
        /// different customer data, which key comes first is not fixed.
        /// </summary>
        public string GetIDByChungTuInDB(Guid chungTuID)
        {
            try
            {
                // Key layout is HoTen + ' - ' + DienThoai + ' - ' + NgaySinh cast to nvarchar(50).
                // ISNULL keeps the datetime type of NgaySinh, so a null birth date becomes ''
                // converted to a datetime, and the key is never NULL. Example: HoTen 'Lan',
                // DienThoai '0912345678' and a birth date give 'Lan - 0912345678 - ' followed by
                // the date text. UpdateToDBByStringID, TinhToanDiem and the duplicate helpers
                // compare against exactly this expression.
                string sql = string.Format(@"SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID   
FROM [TheoDoiDiem]  
WHERE ChungTuID = '{0}'
", chungTuID);

                // CommonLib.GetDataBySql with one argument runs on the local database, unlike the
                // two-argument calls used for the TheThanhVien server.
                DataTable dt = CommonLib.GetDataBySql(sql);

                if (dt != null && dt.Rows.Count > 0)
                {
                    return CommonLib.ConvertToString(dt.Rows[0]["ID"]);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same query as GetIDByChungTuInDB, but returns the HoTen column. ISNULL turns a null name
        /// into an empty string.
        /// </summary>
        public string GetHoTenByChungTuInDB(Guid chungTuID)
        {
            try
            {
                string sql = string.Format(@"SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID   
FROM [TheoDoiDiem]  
WHERE ChungTuID = '{0}'
", chungTuID);

                DataTable dt = CommonLib.GetDataBySql(sql);

                if (dt != null && dt.Rows.Count > 0)
                {
                    return CommonLib.ConvertToString(dt.Rows[0]["HoTen"]);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns true when any stored HoTen contains the given text; the number is searched
        /// inside HoTen, not DienThoai. Empty text, or a length other than 10 or 11, gives false
        /// without a query. A null argument reaches sdt.Length outside the try block and throws
        /// NullReferenceException.
        /// </summary>
        public bool CheckExistSDTInDB(string sdt)
        {
            if (sdt == "")
                return false;
            else if (sdt.Length != 10 && sdt.Length != 11)
                return false;

            DataTable dt = null;
            try
            {
                // An empty reply from TestServerTheThanhVienOK is taken as the server being
                // reachable. In that case the four Center databases are searched; otherwise only
                // the local table is.
                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    string sql = "";
                    // EscapeSql doubles single quotes before the text goes into the LIKE literal.
                    // The % on both sides makes this a substring match. Example: '0912345678'
                    // matches HoTen 'Lan 0912345678'.
                    sql = string.Format(@"SELECT DISTINCT HoTen 
FROM WelleRenCenter..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
UNION  
SELECT DISTINCT HoTen 
FROM WelleRenCS2Center..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
UNION  
SELECT DISTINCT HoTen 
FROM WelleRenCS3Center..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
UNION  
SELECT DISTINCT HoTen 
FROM WelleRenCS5Center..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
", EscapeSql(sdt));

                    // UNION merges identical names across the four databases, so the result has at
                    // most one row per distinct HoTen.
                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {
                    string sql = string.Format(@"SELECT DISTINCT HoTen 
FROM [TheoDoiDiem] 
WHERE [HoTen] LIKE '%{0}%'  
", EscapeSql(sdt));

                    dt = CommonLib.GetDataBySql(sql);
                }

                if (dt != null && dt.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Any query failure is reported as "not found" rather than rethrown.
                return false;
            }
        }

        /// <summary>
        /// Static counterpart of CheckExistSDTInDB that returns the first full matching row wrapped
        /// in a TheoDoiDiem. It returns null for empty text, a length other than 10 or 11, no
        /// match, or an error. The union of SELECT DISTINCT * has no ORDER BY, so which match is
        /// first is not fixed.
        /// </summary>
        public static TheoDoiDiem GetBySDTInDB(string sdt)
        {
            if (sdt == "")
                return null;
            else if (sdt.Length != 10 && sdt.Length != 11)
                return null;

            DataTable dt = null;
            try
            {
                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    string sql = "";
                    sql = string.Format(@"SELECT DISTINCT * 
FROM WelleRenCenter..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
UNION  
SELECT DISTINCT * 
FROM WelleRenCS2Center..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
UNION  
SELECT DISTINCT * 
FROM WelleRenCS3Center..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
UNION  
SELECT DISTINCT * 
FROM WelleRenCS5Center..[TheoDoiDiem]  
WHERE [HoTen] LIKE '%{0}%'  
", EscapeSql(sdt));

                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {
                    string sql = string.Format(@"SELECT DISTINCT * 
FROM [TheoDoiDiem] 
WHERE [HoTen] LIKE '%{0}%'  
", EscapeSql(sdt));

                    dt = CommonLib.GetDataBySql(sql);
                }

                // Only the first row is wrapped, even when several customers' names contain the
                // number.
                if (dt != null && dt.Rows.Count > 0)
                    return new TheoDoiDiem(dt.Rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Like GetIDByChungTuInDB, but it also selects Nhom and returns the raw DataRow of the
        /// first result. The row's Table stays reachable through DataRow.Table. It returns null
        /// when the document has no rows.
        /// </summary>
        public DataRow GetRowByChungTuInDB(Guid chungTuID)
        {
            try
            {
                string sql = string.Format(@"SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, Nhom, ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID   
FROM [TheoDoiDiem]  
WHERE ChungTuID = '{0}'
", chungTuID);

                DataTable dt = CommonLib.GetDataBySql(sql);

                if (dt != null && dt.Rows.Count > 0)
                {
                    return dt.Rows[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Hàm này tính điểm tương ứng của chứng từ hiện tại, lưu ý là hàm này không trừ điểm đổi hàng của 
        /// chứng từ hoặc mã sms... phải tính trước khi gọi hàm này
        /// </summary>
        public decimal TinhDiemChungTuHienTai(decimal tongSoTien, decimal diemTichTheoHangHoa)
        {

            decimal diemDuocCong = 0;

            // A zero or negative total earns no points under any method.
            if (tongSoTien > 0)
            {
                // Total-based method: one point per full multiple of BoiSoDoiDiem, truncated
                // toward zero. Example: 125000 with BoiSoDoiDiem 10000 gives 12.5, which becomes
                // 12. If BoiSoDoiDiem is not positive, no later branch matches this method either,
                // and the result stays 0.
                if (Config.PhuongPhapTichDiem == PhuongPhapTichDiem.TheoTongTien && Config.BoiSoDoiDiem > 0)
                {
                    diemDuocCong = Math.Truncate(tongSoTien / Config.BoiSoDoiDiem);
                }
                else if (Config.PhuongPhapTichDiem == PhuongPhapTichDiem.TheoHoaDon && Config.PhanTramTichDiemHoaDon > 0)
                {
                    // Invoice-based method: a percentage of the total, divided by the amount of
                    // money worth one point, with no rounding. Example: 200000 at 5 percent with
                    // SoTienDuoc1Diem 1000 gives 200000*5/100/1000 = 10, and 210000 gives 10.5.
                    diemDuocCong = tongSoTien * Config.PhanTramTichDiemHoaDon / 100 / Config.SoTienDuoc1Diem;
                }
                else if (Config.PhuongPhapTichDiem == PhuongPhapTichDiem.TheoHangHoa)
                {
                    // Item-based method: the caller computes the points and passes them in, and
                    // they are returned only when the total is positive.
                    diemDuocCong = diemTichTheoHangHoa;
                }
            }

            return diemDuocCong;

        }

        /// <summary>
        /// Inserts one new point row, with a sequential GUID as ID and CommonLib.GetSystemDateTime
        /// as InsertDate. The connectString argument lets the caller choose the target database.
        /// Errors are shown in a MessageBox and not rethrown. The connection is closed in finally.
        /// </summary>
        public static void InsertToDB(string nhom, string HoTen, string DienThoai, DateTime? NgaySinh, Guid ChungTuID, string SoChungTu, decimal DiemCong, decimal DiemTruMuaHang, decimal DiemTruTangQua, decimal value1, decimal value2, string connectString)
        {
            SqlConnection conn = new SqlConnection(connectString);

            try
            {
                // Returns without writing only when DiemCong is zero or negative and both
                // deductions are negative. Example: (0, 0, 0) is still inserted, while (0, -1, -1)
                // is not. The early return still runs the finally block.
                if (DiemCong <= 0 && DiemTruMuaHang < 0 && DiemTruTangQua < 0)
                    return;

                conn.Open();

                SqlCommand cmd = conn.CreateCommand();

                // This GUID becomes the row's ID, which XoaTheoDoiDiemDuplicate later deletes by.
                Guid guid = CustomGuid.NewSequentialId();

                // All values travel as SqlParameters here, unlike the string-formatted queries
                // elsewhere in this class.
                cmd.CommandText = @"INSERT INTO TheoDoiDiem(ID, Nhom, HoTen, DienThoai, NgaySinh, ChungTuID, SoChungTu, DiemCong, DiemTruMuaHang, DiemTruTangQua, Value1, Value2, InsertDate) 
     VALUES(@ID, @Nhom, @HoTen, @DienThoai, @NgaySinh, @ChungTuID, @SoChungTu, @DiemCong, @DiemTruMuaHang, @DiemTruTangQua, @Value1, @Value2, @InsertDate) 
";
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ID"].Value = guid;
                cmd.Parameters.Add(new SqlParameter("Nhom", SqlDbType.NVarChar));
                cmd.Parameters["Nhom"].Value = nhom;
                cmd.Parameters.Add(new SqlParameter("HoTen", SqlDbType.NVarChar));
                cmd.Parameters["HoTen"].Value = HoTen;
                cmd.Parameters.Add(new SqlParameter("DienThoai", SqlDbType.NVarChar));
                cmd.Parameters["DienThoai"].Value = DienThoai;
                cmd.Parameters.Add(new SqlParameter("NgaySinh", SqlDbType.DateTime));
                // A birth date is sent only when CommonLib.ConvertToDateTime of it differs from
                // DateTime.MinValue, and it first passes through CommonLib.DateTimeStartDay.
                // Otherwise the column gets NULL, so that rows without a date share one key form.
                if (CommonLib.ConvertToDateTime(NgaySinh) != DateTime.MinValue)
                {
                    cmd.Parameters["NgaySinh"].Value = CommonLib.DateTimeStartDay(NgaySinh.Value);
                }
                else
                    cmd.Parameters["NgaySinh"].Value = DBNull.Value;

                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                // Guid.Empty is stored as NULL. The point queries' ISNULL(ChungTuID, ...) filters
                // then leave such a row out of the totals.
                if (ChungTuID != Guid.Empty)
                    cmd.Parameters["ChungTuID"].Value = ChungTuID;
                else
                    cmd.Parameters["ChungTuID"].Value = DBNull.Value;

                cmd.Parameters.Add(new SqlParameter("SoChungTu", SqlDbType.NVarChar));
                cmd.Parameters["SoChungTu"].Value = SoChungTu;
                // The point and value columns are sent as SqlDbType.Money, which holds four
                // decimal places.
                cmd.Parameters.Add(new SqlParameter("DiemCong", SqlDbType.Money));
                cmd.Parameters["DiemCong"].Value = DiemCong;
                cmd.Parameters.Add(new SqlParameter("DiemTruMuaHang", SqlDbType.Money));
                cmd.Parameters["DiemTruMuaHang"].Value = DiemTruMuaHang;
                cmd.Parameters.Add(new SqlParameter("Value1", SqlDbType.Money));
                cmd.Parameters["Value1"].Value = value1;
                cmd.Parameters.Add(new SqlParameter("Value2", SqlDbType.Money));
                cmd.Parameters["Value2"].Value = value2;

                cmd.Parameters.Add(new SqlParameter("DiemTruTangQua", SqlDbType.Money));
                cmd.Parameters["DiemTruTangQua"].Value = DiemTruTangQua;

                cmd.Parameters.Add(new SqlParameter("InsertDate", SqlDbType.DateTime));
                // InsertDate is what _DieuKienThoiGian, the seven-day window in
                // GetDistinctFromServer and the current-year duplicate clean-up all filter on.
                cmd.Parameters["InsertDate"].Value = CommonLib.GetSystemDateTime();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The failure reaches the user only through this message box; the caller sees a
                // normal return.
                MessageBox.Show("Lỗi khi lưu điểm (InsertToDB): " + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Rewrites every local row of the document with new customer data and point values, and
        /// stamps LastUpdated while leaving InsertDate unchanged. It uses
        /// LocalSettings.ConnectString only and never the TheThanhVien server. Errors are shown in
        /// a MessageBox like in InsertToDB.
        /// </summary>
        public static void UpdateToDBByChungTuID(string nhom, string HoTen, string DienThoai, DateTime? NgaySinh, Guid ChungTuID, string SoChungTu, decimal DiemCong, decimal DiemTruMuaHang, decimal DiemTruTangQua, decimal value1, decimal value2)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                // Same guard as InsertToDB: it returns without updating only when DiemCong is zero
                // or negative and both deductions are negative.
                if (DiemCong <= 0 && DiemTruMuaHang < 0 && DiemTruTangQua < 0)
                    return;

                conn.Open();

                SqlCommand cmd = conn.CreateCommand();

                // The ChungTuID Guid is concatenated into the WHERE text, while every SET value is
                // a parameter.
                cmd.CommandText = @"UPDATE [TheoDoiDiem] SET [Nhom] = @Nhom ,[HoTen] = @HoTen ,[DienThoai] = @DienThoai ,[NgaySinh] = @NgaySinh, 
      [SoChungTu] = @SoChungTu,[DiemCong] = @DiemCong,[DiemTruMuaHang] = @DiemTruMuaHang,[DiemTruTangQua] = @DiemTruTangQua,  
      [Value1] = @Value1, [Value2] = @Value2, [LastUpdated] = @LastUpdated 
WHERE ChungTuID = '" + ChungTuID + "' ";

                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("Nhom", SqlDbType.NVarChar));
                cmd.Parameters["Nhom"].Value = nhom;
                cmd.Parameters.Add(new SqlParameter("HoTen", SqlDbType.NVarChar));
                cmd.Parameters["HoTen"].Value = HoTen;
                cmd.Parameters.Add(new SqlParameter("DienThoai", SqlDbType.NVarChar));
                cmd.Parameters["DienThoai"].Value = DienThoai;
                cmd.Parameters.Add(new SqlParameter("NgaySinh", SqlDbType.DateTime));
                // The birth date follows the same rule as in InsertToDB: it is sent through
                // DateTimeStartDay when it converts to something other than DateTime.MinValue, and
                // NULL is sent otherwise.
                if (CommonLib.ConvertToDateTime(NgaySinh) != DateTime.MinValue)
                    cmd.Parameters["NgaySinh"].Value = CommonLib.DateTimeStartDay(NgaySinh.Value);
                else
                    cmd.Parameters["NgaySinh"].Value = DBNull.Value;
                cmd.Parameters.Add(new SqlParameter("SoChungTu", SqlDbType.NVarChar));
                cmd.Parameters["SoChungTu"].Value = SoChungTu;
                cmd.Parameters.Add(new SqlParameter("DiemCong", SqlDbType.Money));
                cmd.Parameters["DiemCong"].Value = DiemCong;
                cmd.Parameters.Add(new SqlParameter("DiemTruMuaHang", SqlDbType.Money));
                cmd.Parameters["DiemTruMuaHang"].Value = DiemTruMuaHang;
                cmd.Parameters.Add(new SqlParameter("DiemTruTangQua", SqlDbType.Money));
                cmd.Parameters["DiemTruTangQua"].Value = DiemTruTangQua;
                cmd.Parameters.Add(new SqlParameter("Value1", SqlDbType.Money));
                cmd.Parameters["Value1"].Value = value1;
                cmd.Parameters.Add(new SqlParameter("Value2", SqlDbType.Money));
                cmd.Parameters["Value2"].Value = value2;
                cmd.Parameters.Add(new SqlParameter("LastUpdated", SqlDbType.DateTime));
                cmd.Parameters["LastUpdated"].Value = CommonLib.GetSystemDateTime();

                // Every row of the document gets identical values, so several rows for one
                // document stay duplicates after the update.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi lưu điểm (UpdateToDBByChungTuID): " + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Renames a customer identity. Every row whose composite key, built as in
        /// GetIDByChungTuInDB, equals id gets the new Nhom, HoTen, DienThoai and NgaySinh. The
        /// local table is updated first, and then each of the four Center databases when the
        /// TheThanhVien server answers. Exceptions are swallowed, so a failure in one step also
        /// skips every step after it.
        /// </summary>
        public static void UpdateToDBByStringID(string nhom, string HoTen, string DienThoai, DateTime? NgaySinh, string id)
        {
            try
            {
                string sql = "";

                // Every text argument is quote-doubled here, before the string.Format calls below
                // place it inside N'...' literals.
                nhom = EscapeSql(nhom);
                HoTen = EscapeSql(HoTen);
                DienThoai = EscapeSql(DienThoai);
                id = EscapeSql(id);

                // There are two query shapes because a missing birth date has to be written as the
                // NULL keyword rather than a quoted string. Their placeholder numbers differ: Nhom
                // is {5} in the first shape and {4} in the second.
                if (NgaySinh != null)
                {
                    // LastUpdated comes from DateTime.Now passed through
                    // DateTimeStartDayForSQLToString, not from CommonLib.GetSystemDateTime as in
                    // the insert and update methods above.
                    sql = string.Format(@"UPDATE [TheoDoiDiem] SET  [Nhom] = N'{5}', [HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] =  N'{2}', [LastUpdated] =  N'{3}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{4}' "
                    , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(NgaySinh.Value), CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                }
                else
                {
                    sql = string.Format(@"UPDATE [TheoDoiDiem] SET [Nhom] = N'{4}', [HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] = NULL, [LastUpdated] =  N'{2}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{3}' "
                    , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                }

                // The local update runs before the server updates. Once HoTen, DienThoai or
                // NgaySinh change, the renamed rows no longer match id, so a second call with the
                // same id finds nothing to change.
                CommonLib.RunSQLNonQuery(sql);


                // The server is tested once here, and then each Center database gets its own
                // UPDATE with the same key match.
                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    if (NgaySinh != null)
                    {
                        sql = string.Format(@"UPDATE WelleRenCenter..[TheoDoiDiem] SET [Nhom] = N'{5}',[HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] =  N'{2}', [LastUpdated] =  N'{3}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{4}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(NgaySinh.Value), CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }
                    else
                    {
                        sql = string.Format(@"UPDATE WelleRenCenter..[TheoDoiDiem] SET [Nhom] = N'{4}', [HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] = NULL, [LastUpdated] =  N'{2}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{3}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }

                    // The same TheThanhVien connection string is used for all four statements; the
                    // database is chosen by the name prefix inside the SQL.
                    CommonLib.RunSQLNonQuery(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));


                    if (NgaySinh != null)
                    {
                        sql = string.Format(@"UPDATE WelleRenCS2Center..[TheoDoiDiem] SET [Nhom] = N'{5}',[HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] =  N'{2}', [LastUpdated] =  N'{3}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{4}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(NgaySinh.Value), CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }
                    else
                    {
                        sql = string.Format(@"UPDATE WelleRenCS2Center..[TheoDoiDiem] SET [Nhom] = N'{4}', [HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] = NULL, [LastUpdated] =  N'{2}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{3}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }

                    CommonLib.RunSQLNonQuery(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));


                    if (NgaySinh != null)
                    {
                        sql = string.Format(@"UPDATE WelleRenCS3Center..[TheoDoiDiem] SET [Nhom] = N'{5}',[HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] =  N'{2}', [LastUpdated] =  N'{3}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{4}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(NgaySinh.Value), CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }
                    else
                    {
                        sql = string.Format(@"UPDATE WelleRenCS3Center..[TheoDoiDiem] SET [Nhom] = N'{4}', [HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] = NULL, [LastUpdated] =  N'{2}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{3}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }

                    CommonLib.RunSQLNonQuery(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));



                    if (NgaySinh != null)
                    {
                        sql = string.Format(@"UPDATE WelleRenCS5Center..[TheoDoiDiem] SET [Nhom] = N'{5}',[HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] =  N'{2}', [LastUpdated] =  N'{3}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{4}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(NgaySinh.Value), CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }
                    else
                    {
                        sql = string.Format(@"UPDATE WelleRenCS5Center..[TheoDoiDiem] SET [Nhom] = N'{4}', [HoTen] = N'{0}' ,[DienThoai] =  N'{1}', [NgaySinh] = NULL, [LastUpdated] =  N'{2}' 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{3}' "
                        , HoTen, DienThoai, CommonLib.DateTimeStartDayForSQLToString(DateTime.Now), id, nhom);
                    }

                    CommonLib.RunSQLNonQuery(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds a customer pick list and returns it as two tables, or null on any error. Element
        /// 0 is the customer table. Element 1 holds the distinct Nhom values of that table. With
        /// the server reachable, the four-database list is combined with local rows from the last 7
        /// days. A local row is added only when its extracted phone number is non-empty and is not
        /// already on the server.
        /// </summary>
        public static List<DataTable> GetDistinctFromServer()
        {
            List<DataTable> listReturn = new List<DataTable>();

            try
            {
                DataTable dt = null;
                // PhoneNumber takes 10 characters starting at the first run of ten digits in
                // HoTen. Example: in 'Lan 0912345678' the digits start at position 5, which gives
                // '0912345678'. When there is no such run, PATINDEX returns 0, and SUBSTRING from
                // 0 for 10 returns the first nine characters of HoTen.
                string sql = string.Format(@"SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID  
   , SUBSTRING(HoTen, PatIndex('%[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]%', HoTen), 10) AS PhoneNumber 
FROM [TheoDoiDiem] 
WHERE [HoTen] IS NOT NULL AND [HoTen] <> '' AND InsertDate >= DATEADD(DAY, -7, GETDATE()) 
");
                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    // The local query runs even when the server is reachable, so that recent local
                    // rows not yet on the server can still be listed.
                    DataTable dtLocal = CommonLib.GetDataBySql(sql);

                    string sqlServer = "";
                    sqlServer = BuildSQLQueryGetDistinctFromServer();

                    // The server list has no date filter, while the local list covers only the
                    // last 7 days.
                    DataTable dtServer = CommonLib.GetDataBySql(sqlServer, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));

                    // A HashSet of the server's phone numbers gives fast lookups in the filter
                    // below. Empty numbers are left out of the set.
                    var serverPhones = new HashSet<string>(
                                            dtServer.AsEnumerable()
                                                .Select(r => CommonLib.ConvertToString(r["PhoneNumber"]))
                                                .Where(p => !string.IsNullOrEmpty(p))
                                      );

                    // A local row is kept only when its phone number is non-empty and absent from
                    // the server set. Several local rows with the same new number are all kept.
                    var movedRows = dtLocal.AsEnumerable()
                    .Where(r =>
                    {
                        string phone = CommonLib.ConvertToString(r["PhoneNumber"]);
                        return !string.IsNullOrEmpty(phone) && !serverPhones.Contains(phone);
                    })
                    .ToList();

                    foreach (var row in movedRows)
                    {
                        // ImportRow copies each local row into dtServer and matches values by
                        // column name. Both queries therefore have to produce the same column
                        // names: HoTen, DienThoai, NgaySinh, Nhom, ID and PhoneNumber.
                        dtServer.ImportRow(row);
                    }

                    dt = dtServer;
                }
                else
                {
                    // With the server unreachable, only local rows from the last 7 days are
                    // listed.
                    dt = CommonLib.GetDataBySql(sql);
                }

                listReturn.Add(dt);

                var dv = dt.DefaultView;
                // ToTable with distinct set to true and only the Nhom column returns one row per
                // distinct group value in dt.
                listReturn.Add(dv.ToTable(true, new[] { "Nhom" }));

                return listReturn;

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the SELECT for the whole customer list across the four Center databases, with no
        /// date filter. Each database part is DISTINCT, UNION merges the parts, and an outer query
        /// adds PhoneNumber the same way as the local query in GetDistinctFromServer.
        /// UpdateInfoBySDTDuplicate reuses this text as a sub-query.
        /// </summary>
        public static String BuildSQLQueryGetDistinctFromServer()
        {
            try
            {
                string sql = string.Format(@"SELECT DISTINCT *, SUBSTRING(HoTen, PatIndex('%[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]%', HoTen), 10) AS PhoneNumber   
FROM ( 
   SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID     
   FROM WelleRenCenter..[TheoDoiDiem]  
   WHERE [HoTen] IS NOT NULL AND [HoTen] <> ''  
   UNION  
   SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID     
   FROM WelleRenCS2Center..[TheoDoiDiem]  
   WHERE [HoTen] IS NOT NULL AND [HoTen] <> ''  
   UNION  
   SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID     
   FROM WelleRenCS5Center..[TheoDoiDiem]  
   WHERE [HoTen] IS NOT NULL AND [HoTen] <> ''  
   UNION  
   SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID     
   FROM WelleRenCS3Center..[TheoDoiDiem]  
   WHERE [HoTen] IS NOT NULL AND [HoTen] <> ''  
) AS TBL 
");
                return sql;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        public static DataTable GetDistinctFromServerWithPoint(DateTime tuNgay, DateTime denNgay)
        {
            try
            {
                DateTime s = CommonLib.GetSystemDateTime();
                DataTable dt = null;
                // The date filter always starts from _DieuKienThoiGian, and the optional bounds
                // are appended with AND.
                string dateCon = _DieuKienThoiGian;

                // A bound equal to DateTime.MinValue is left out. Example: only tuNgay set gives
                // the base condition plus " AND '<tuNgay>' <= InsertDate "; both set to MinValue
                // leaves just the base condition.
                if (tuNgay != DateTime.MinValue)
                    dateCon += string.Format(" AND '{0}' <= InsertDate ", CommonLib.DateTimeRealDayForSQLToString(tuNgay));

                if (denNgay != DateTime.MinValue)
                    dateCon += string.Format(" AND InsertDate <= '{0}' ", CommonLib.DateTimeRealDayForSQLToString(denNgay));

                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    string sql = BuildSQLQueryGetDistinctFromServerWithPoint(dateCon);
                    // The server branch sums all four databases through
                    // BuildSQLQueryGetDistinctFromServerWithPoint and returns DoanhSo and
                    // PhoneNumber as well.
                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {
                    string sql = string.Format(@"SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID  
	, SUM (DiemCong) - SUM(DiemTruMuaHang) - SUM(DiemTruTangQua) Diem, SUM(Value1) 
FROM [TheoDoiDiem] 
WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '') 
        AND {0} 
    AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
GROUP BY HoTen, DienThoai, NgaySinh, Nhom 
", dateCon);
                    // The local branch groups the same way, but the SUM(Value1) column has no
                    // alias and there is no PhoneNumber column.
                    dt = CommonLib.GetDataBySql(sql);
                }

                return dt;
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Returns the SELECT that lists each customer with point balance Diem (the DiemCong total
        /// minus both deduction totals), DoanhSo (the Value1 total) and PhoneNumber. It covers rows
        /// that have a document and pass dateCon, across the four databases. UNION ALL keeps equal
        /// rows from different databases, so every one of them is summed; UNION would merge them
        /// and undercount. dateCon is pasted into each WHERE verbatim, so it must be a valid SQL
        /// condition.
        /// </summary>
        public static string BuildSQLQueryGetDistinctFromServerWithPoint(string dateCon)
        {
            try
            {
                string sql = string.Format(@"SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID  
		, SUM (DiemCong) - SUM(DiemTruMuaHang) - SUM(DiemTruTangQua) Diem, SUM(Value1) DoanhSo 
		, SUBSTRING(HoTen, PatIndex('%[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]%', HoTen), 10) AS PhoneNumber 
FROM ( 
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID  
		, DiemCong, DiemTruMuaHang, DiemTruTangQua, Value1, 'WelleRenCenter' Store  
	FROM WelleRenCenter..[TheoDoiDiem]   
	WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '') 
        AND {0} 
        AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
	UNION ALL  
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID      
		, DiemCong, DiemTruMuaHang, DiemTruTangQua, Value1, '' Store  
	FROM WelleRenCS2Center..[TheoDoiDiem]   
	WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '') 
        AND {0} 
        AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
	UNION ALL  
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID      
		, DiemCong, DiemTruMuaHang, DiemTruTangQua, Value1, '' Store  
	FROM WelleRenCS3Center..[TheoDoiDiem]   
	WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '') 
        AND {0} 
        AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
	UNION ALL  
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID      
		, DiemCong, DiemTruMuaHang, DiemTruTangQua, Value1, '' Store  
	FROM WelleRenCS5Center..[TheoDoiDiem]   
	WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '') 
        AND {0} 
        AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
) AS TBL  
GROUP BY HoTen, DienThoai, NgaySinh, Nhom 
", dateCon);
                return sql;
            }
            catch (Exception ex)
            {

                return "";
            }
        }

        /// <summary>
        /// Returns a customer's remaining points: the DiemCong total minus the DiemTruMuaHang and
        /// DiemTruTangQua totals. It counts rows whose composite key equals id and that pass
        /// _DieuKienThoiGian, with nulls counted as 0. Example: rows (50,0,0), (30,20,0) and
        /// (0,0,10) give 80 - 20 - 10 = 50. No matching row, or any error, returns 0.
        /// </summary>
        public static decimal TinhToanDiem(string id)
        {
            DateTime s = CommonLib.GetSystemDateTime();

            try
            {
                DataTable dt = null;

                // The server branch adds up the four databases with UNION ALL and leaves out rows
                // without a document. The local branch below has no such document filter.
                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {

                    string sql = string.Format(@"SELECT  SUM(ISNULL(DiemCong,0)) - SUM(ISNULL(DiemTruMuaHang,0)) - SUM(ISNULL(DiemTruTangQua,0)) DiemConLai, MAX(InsertDate) NgayMuaGanNhat 
	--, HoTen, DienThoai, NgaySinh, SUM(ISNULL(DiemCong,0)) DiemCong, SUM(ISNULL(DiemTruMuaHang,0)) DiemTruMuaHang, SUM(ISNULL(DiemTruTangQua,0)) DiemTruTangQua 
FROM ( 
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
	FROM WelleRenCenter..[TheoDoiDiem]  
   WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
       AND {1} 
       AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
	UNION ALL 
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
	FROM WelleRenCS2Center..[TheoDoiDiem]  
   WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
       AND {1} 
       AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
	UNION ALL 
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
	FROM WelleRenCS3Center..[TheoDoiDiem]  
   WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
       AND {1} 
       AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
	UNION ALL 
	SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
	FROM WelleRenCS5Center..[TheoDoiDiem]  
   WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
       AND {1} 
       AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
) AS TBL 
GROUP BY HoTen, DienThoai, NgaySinh 
"
                , EscapeSql(id), _DieuKienThoiGian);

                    // The result also carries MAX(InsertDate) as NgayMuaGanNhat, but only
                    // DiemConLai is read below.
                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {

                    string sql = string.Format(@"SELECT  SUM(ISNULL(DiemCong,0)) - SUM(ISNULL(DiemTruMuaHang,0)) - SUM(ISNULL(DiemTruTangQua,0)) DiemConLai, MAX(InsertDate) NgayMuaGanNhat 
	--, ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, SUM(ISNULL(DiemCong,0)) DiemCong, SUM(ISNULL(DiemTruMuaHang,0)) DiemTruMuaHang, SUM(ISNULL(DiemTruTangQua,0)) DiemTruTangQua 
FROM [TheoDoiDiem]  
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
       AND {1} 
GROUP BY HoTen, DienThoai, NgaySinh 
"
                , EscapeSql(id), _DieuKienThoiGian);

                    dt = CommonLib.GetDataBySql(sql);
                }

                decimal diem = 0;
                // Only the first group's balance is read.
                if (dt != null && dt.Rows.Count > 0)
                {
                    diem = CommonLib.ConvertToDecimal(dt.Rows[0]["DiemConLai"]);
                }

                return diem;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the customer's point rows one per line, with So, Ngay and SoTienNT of the linked
        /// document from ChungTu, ordered by Ngay ascending across all databases. It returns null
        /// on error. TonTruoc and TonSau come back as money zeros, and this method does not fill
        /// them. Both branches leave out rows without a document.
        /// </summary>
        public static DataTable TinhToanDiemBangChiTiet(string id)
        {
            DateTime s = CommonLib.GetSystemDateTime();

            try
            {
                DataTable dt = null;

                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    // The LEFT JOIN keeps a point row even when its ChungTu row is missing, with
                    // null document columns. ORDER BY applies to the whole UNION ALL result.
                    string sql = string.Format(@"SELECT B.So, B.Ngay, B.SoTienNT, CAST(0 AS money) TonTruoc, CAST(0 AS money) TonSau, ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
FROM WelleRenCenter..[TheoDoiDiem] A LEFT JOIN WelleRenCenter..[ChungTu] B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
   AND {1} 
   AND ISNULL(A.ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
UNION ALL 
SELECT B.So, B.Ngay, B.SoTienNT, CAST(0 AS money) TonTruoc, CAST(0 AS money) TonSau, ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
FROM WelleRenCS2Center..[TheoDoiDiem] A LEFT JOIN WelleRenCS2Center..[ChungTu] B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
   AND {1} 
   AND ISNULL(A.ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
UNION ALL 
SELECT B.So, B.Ngay, B.SoTienNT, CAST(0 AS money) TonTruoc, CAST(0 AS money) TonSau, ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
FROM WelleRenCS3Center..[TheoDoiDiem] A LEFT JOIN WelleRenCS3Center..[ChungTu] B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
   AND {1} 
   AND ISNULL(A.ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
UNION ALL 
SELECT B.So, B.Ngay, B.SoTienNT, CAST(0 AS money) TonTruoc, CAST(0 AS money) TonSau, ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
FROM WelleRenCS5Center..[TheoDoiDiem] A LEFT JOIN WelleRenCS5Center..[ChungTu] B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
   AND {1} 
   AND ISNULL(A.ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
ORDER BY Ngay ASC", EscapeSql(id), _DieuKienThoiGian);

                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {

                    string sql = string.Format(@"SELECT B.So, B.Ngay, B.SoTienNT, CAST(0 AS money) TonTruoc, CAST(0 AS money) TonSau, ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate--, LastUpdated 
FROM [TheoDoiDiem] A LEFT JOIN [ChungTu] B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{0}' 
   AND {1} 
   AND ISNULL(A.ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' 
ORDER BY Ngay ASC", EscapeSql(id), _DieuKienThoiGian);

                    dt = CommonLib.GetDataBySql(sql);
                }

                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists customers with IsETC = 1 documents whose date falls within soThang calendar months
        /// of now, newest first. It returns null on error. An empty hoTen keeps the '1=1' filter
        /// and lists everyone; otherwise HoTen must match exactly.
        /// </summary>
        public static DataTable GetDSDaTangQua(string hoTen, int soThang)
        {
            try
            {
                DateTime s = CommonLib.GetSystemDateTime();

                DataTable dt = null;

                string str = "1=1";
                if (hoTen != "")
                    str = string.Format("A.HoTen = N'{0}'", EscapeSql(hoTen));

                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    // DATEDIFF(MM) counts month boundaries, not elapsed days. A document from the
                    // last day of one month, seen on the first day of the month after next, counts
                    // as 2. A soThang of 0 keeps only the current month. The INNER JOIN drops
                    // point rows without a matching ChungTu, and UNION removes identical rows.
                    string sql = string.Format(@"SELECT A.HoTen, A.DienThoai, A.NgaySinh, A.Nhom, B.Ngay, B.So  
FROM WelleRenCS2Center..TheoDoiDiem A INNER JOIN WelleRenCS2Center..ChungTu B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(IsETC, 0) = 1 AND DATEDIFF(MM, B.Ngay, GETDATE()) <= {0}  --Lấy n tháng gần nhất 
   AND {1}  
UNION 
SELECT A.HoTen, A.DienThoai, A.NgaySinh, A.Nhom, B.Ngay, B.So  
FROM WelleRenCenter..TheoDoiDiem A INNER JOIN WelleRenCenter..ChungTu B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(IsETC, 0) = 1 AND DATEDIFF(MM, B.Ngay, GETDATE()) <= {0}  --Lấy n tháng gần nhất 
   AND {1}  
UNION 
SELECT A.HoTen, A.DienThoai, A.NgaySinh, A.Nhom, B.Ngay, B.So  
FROM WelleRenCS5Center..TheoDoiDiem A INNER JOIN WelleRenCS5Center..ChungTu B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(IsETC, 0) = 1 AND DATEDIFF(MM, B.Ngay, GETDATE()) <= {0}  --Lấy n tháng gần nhất 
   AND {1}  
UNION 
SELECT A.HoTen, A.DienThoai, A.NgaySinh, A.Nhom, B.Ngay, B.So  
FROM WelleRenCS3Center..TheoDoiDiem A INNER JOIN WelleRenCS3Center..ChungTu B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(IsETC, 0) = 1 AND DATEDIFF(MM, B.Ngay, GETDATE()) <= {0}  --Lấy n tháng gần nhất 
   AND {1}  
ORDER BY B.Ngay DESC 
", soThang, str);

                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {
                    string sql = string.Format(@"SELECT A.HoTen, A.DienThoai, A.NgaySinh, A.Nhom, B.Ngay, B.So  
FROM TheoDoiDiem A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
WHERE ISNULL(IsETC, 0) = 1 AND DATEDIFF(MM, B.Ngay, GETDATE()) <= {0}  --Lấy n tháng gần nhất 
   AND {1}  
ORDER BY B.Ngay DESC 
", soThang, str);

                    dt = CommonLib.GetDataBySql(sql);
                }

                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps one point row per document and deletes the rest. It collects IDs from all four
        /// Center databases, or from the local table when the server is unreachable. Nothing
        /// happens with fewer than two rows. Errors are ignored.
        /// </summary>
        public static void XoaTheoDoiDiemDuplicate(Guid chungTuID)
        {
            try
            {
                string sql = "";
                DataTable dt = null;

                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    sql = string.Format(@"SELECT ID FROM WelleRenCenter..TheoDoiDiem WHERE ChungTuID = '{0}' 
UNION ALL
SELECT ID FROM WelleRenCS2Center..TheoDoiDiem WHERE ChungTuID = '{0}' 
UNION ALL
SELECT ID FROM WelleRenCS3Center..TheoDoiDiem WHERE ChungTuID = '{0}' 
UNION ALL
SELECT ID FROM WelleRenCS5Center..TheoDoiDiem WHERE ChungTuID = '{0}' 
"
                , chungTuID);

                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {
                    sql = string.Format("SELECT ID FROM TheoDoiDiem WHERE ChungTuID = '{0}'", chungTuID);
                    dt = CommonLib.GetDataBySql(sql);
                }

                // Row 0 is kept and every later ID is deleted. The query has no ORDER BY, so which
                // row survives is not fixed.
                if (dt != null && dt.Rows.Count >= 2)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i >= 1)
                        {
                            Guid id = CommonLib.ConvertToGuid(dt.Rows[i]["ID"]);

                            // The server is tested again for each row, so a change in reachability
                            // partway through sends the later deletes to the local table instead.
                            if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                            {
                                // Each ID is deleted from all four databases because the result
                                // does not say which database it came from; a DELETE that matches
                                // nothing has no effect.
                                CommonLib.RunSQLNonQueryNoShowError(string.Format("DELETE FROM WelleRenCenter..TheoDoiDiem WHERE ID = '{0}'", id),
                                    LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));

                                CommonLib.RunSQLNonQueryNoShowError(string.Format("DELETE FROM WelleRenCS2Center..TheoDoiDiem WHERE ID = '{0}'", id),
                                    LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));

                                CommonLib.RunSQLNonQueryNoShowError(string.Format("DELETE FROM WelleRenCS3Center..TheoDoiDiem WHERE ID = '{0}'", id),
                                    LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));

                                CommonLib.RunSQLNonQueryNoShowError(string.Format("DELETE FROM WelleRenCS5Center..TheoDoiDiem WHERE ID = '{0}'", id),
                                    LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                            }

                            else
                            {
                                CommonLib.RunSQLNonQueryNoShowError(string.Format("DELETE FROM TheoDoiDiem WHERE ID = '{0}'", id));
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds each ChungTuID and SoChungTu pair stored more than once within one database for
        /// the current year, judged by InsertDate, and runs the Guid overload for each. Counts are
        /// per database, so a document stored once in each of two databases is not picked up here.
        /// The Guid overload then removes copies across all databases and all years.
        /// </summary>
        public static void XoaTheoDoiDiemDuplicate()
        {
            try
            {
                string sql = "";
                DataTable dt = null;

                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    sql = string.Format(@"SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCenter..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
UNION ALL 
SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCS2Center..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
UNION ALL 
SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCS3Center..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
UNION ALL 
SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCS5Center..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
", DateTime.Now.Year);

                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {
                    sql = string.Format(@"SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM TheoDoiDiem  
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0} 
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1 
"
                    , DateTime.Now.Year);

                    dt = CommonLib.GetDataBySql(sql);
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        var chungTuID = CommonLib.ConvertToGuid(r["ChungTuID"]);
                        // A document listed by more than one database is passed more than once.
                        // After the first call it normally has a single row left, so later calls
                        // delete nothing.
                        XoaTheoDoiDiemDuplicate(chungTuID);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same clean-up as the overload without arguments, limited to rows whose composite key
        /// equals id.
        /// </summary>
        public static void XoaTheoDoiDiemDuplicate(string id)
        {
            try
            {
                string sql = "";
                DataTable dt = null;

                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    sql = string.Format(@"SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCenter..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
   AND ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{1}'  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
UNION ALL 
SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCS2Center..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
   AND ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{1}'  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
UNION ALL 
SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCS3Center..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
   AND ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{1}'  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
UNION ALL 
SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM WelleRenCS5Center..TheoDoiDiem   
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0}  
   AND ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{1}'  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1  
", DateTime.Now.Year, EscapeSql(id));

                    dt = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                }
                else
                {
                    sql = string.Format(@"SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM TheoDoiDiem  
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' AND YEAR(InsertDate) = {0} 
   AND ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) = N'{1}'  
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1 
", DateTime.Now.Year, EscapeSql(id));

                    dt = CommonLib.GetDataBySql(sql);
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        var chungTuID = CommonLib.ConvertToGuid(r["ChungTuID"]);
                        XoaTheoDoiDiemDuplicate(chungTuID);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Merges customer identities that share a phone number, and runs only when the
        /// TheThanhVien server answers. It finds PhoneNumber values that start with '0', other than
        /// '0123456789', and appear on more than one distinct identity. For each one, the first two
        /// matching rows are compared field by field. The chosen values are then written to every
        /// row in the four databases whose HoTen contains that number. Errors are swallowed.
        /// </summary>
        public static void UpdateInfoBySDTDuplicate()
        {
            DataTable dt = null;
            DataTable fullData = null;
            string sql = "";
            string sql2 = "";

            try
            {
                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    sql = BuildSQLQueryGetDistinctFromServer();
                    // HAVING COUNT(*) > 1 over the distinct identity list keeps numbers that
                    // appear under at least two different identities.
                    sql2 = string.Format(@"SELECT PhoneNumber,  COUNT(*) Count 
FROM (  
       {0} 
) AS TBL2 
WHERE PhoneNumber LIKE '0%' AND PhoneNumber <> '0123456789' 
GROUP BY PhoneNumber 
HAVING COUNT(*) > 1 
ORDER BY PhoneNumber 
", sql);

                    dt = CommonLib.GetDataBySql(sql2, LocalSettings.ConnectStringForTheThanhVien("WELLEREN", "WelleRenCenter"));
                }
                // dt stays null when the server does not answer, and then nothing else runs.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // fullData is the ungrouped identity list from the same SQL. It is loaded once
                    // and then filtered in memory for each phone number with DataTable.Select.
                    fullData = CommonLib.GetDataBySql(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN", "WelleRenCenter"));
                    foreach (DataRow r in dt.Rows)
                    {
                        string phoneNumber = CommonLib.ConvertToString(r["PhoneNumber"]);
                        string phoneNumber_hoTen = "";
                        string phoneNumber_dienThoai = "";
                        string phoneNumber_Nhom = "";
                        DateTime phoneNumber_ngaySinh = DateTime.MinValue;

                        bool daLay = false;

                        // A blank number is skipped, daLay stays false, and no update is made.
                        if (phoneNumber.Trim() != "")
                        {
                            try
                            {
                                DataRow[] dr = fullData.Select(string.Format("PhoneNumber = '{0}'", EscapeSql(phoneNumber)));

                                // Only the first two rows are compared, even if more rows share
                                // the number. With fewer than two rows nothing is chosen,
                                // phoneNumber_hoTen stays empty, and the update below is skipped.
                                if (dr != null && dr.Length > 1)
                                {
                                    DataRow r1 = dr[0];
                                    DataRow r2 = dr[1];

                                    string hoTen1 = CommonLib.ConvertToString(r1["HoTen"]);
                                    string dienThoai1 = CommonLib.ConvertToString(r1["DienThoai"]);
                                    DateTime ngaySinh1 = CommonLib.ConvertToDateTime(r1["NgaySinh"]);
                                    string nhom1 = CommonLib.ConvertToString(r1["Nhom"]);
                                    bool chuHoa1 = ContainsUnicodeCharacters(hoTen1);

                                    string hoTen2 = CommonLib.ConvertToString(r2["HoTen"]);
                                    string dienThoai2 = CommonLib.ConvertToString(r2["DienThoai"]);
                                    DateTime ngaySinh2 = CommonLib.ConvertToDateTime(r2["NgaySinh"]);
                                    string nhom2 = CommonLib.ConvertToString(r2["Nhom"]);
                                    bool chuHoa2 = ContainsUnicodeCharacters(hoTen2);

                                    // Name choice: a name with accented letters wins, with row 1
                                    // checked first. Next a non-empty name beats an empty one,
                                    // then the longer name wins, and otherwise row 1 is kept.
                                    // Example: 'lan 0912345678' against 'lân 0912345678' picks the
                                    // second.
                                    if (hoTen1 != hoTen2)
                                    {
                                        if (chuHoa1)
                                            phoneNumber_hoTen = hoTen1;
                                        else if (chuHoa2)
                                            phoneNumber_hoTen = hoTen2;
                                        else if (hoTen1 != "" && hoTen2 == "")
                                            phoneNumber_hoTen = hoTen1;
                                        else if (hoTen1 == "" && hoTen2 != "")
                                            phoneNumber_hoTen = hoTen2;
                                        else if (hoTen1.Length > hoTen2.Length)
                                            phoneNumber_hoTen = hoTen1;
                                        else if (hoTen1.Length < hoTen2.Length)
                                            phoneNumber_hoTen = hoTen2;
                                        else
                                            phoneNumber_hoTen = hoTen1;
                                    }
                                    else
                                        phoneNumber_hoTen = hoTen1;

                                    // Phone column choice: a non-empty value beats an empty one,
                                    // then the longer value wins, and otherwise row 1 is kept.
                                    if (dienThoai1 != dienThoai2)
                                    {
                                        if (dienThoai1 != "" && dienThoai2 == "")
                                            phoneNumber_dienThoai = dienThoai1;
                                        else if (dienThoai1 == "" && dienThoai2 != "")
                                            phoneNumber_dienThoai = dienThoai2;
                                        else if (dienThoai1.Length > dienThoai2.Length)
                                            phoneNumber_dienThoai = dienThoai1;
                                        else if (dienThoai1.Length < dienThoai2.Length)
                                            phoneNumber_dienThoai = dienThoai2;
                                        else
                                            phoneNumber_dienThoai = dienThoai1;
                                    }
                                    else
                                        phoneNumber_dienThoai = dienThoai1;

                                    // Group choice: a value that is neither blank nor 'KH THÔNG
                                    // THƯỜNG' wins, with row 1 checked first. After that a
                                    // non-empty value wins, then the longer one, and otherwise row
                                    // 1 is kept.
                                    if (nhom1 != nhom2)
                                    {
                                        if (nhom1.Trim() != "" && nhom1.Trim() != "KH THÔNG THƯỜNG")
                                            phoneNumber_Nhom = nhom1;
                                        else if (nhom2.Trim() != "" && nhom2.Trim() != "KH THÔNG THƯỜNG")
                                            phoneNumber_Nhom = nhom2;
                                        else if (nhom1 != "" && nhom2 == "")
                                            phoneNumber_Nhom = nhom1;
                                        else if (nhom1 == "" && nhom2 != "")
                                            phoneNumber_Nhom = nhom2;
                                        else if (nhom1.Length > nhom2.Length)
                                            phoneNumber_Nhom = nhom1;
                                        else if (nhom1.Length < nhom2.Length)
                                            phoneNumber_Nhom = nhom2;
                                        else
                                            phoneNumber_Nhom = nhom1;
                                    }
                                    else
                                        phoneNumber_Nhom = nhom1;

                                    // Birth date choice: a value other than DateTime.MinValue
                                    // beats MinValue. Between two such values, the later date
                                    // wins.
                                    if (ngaySinh1 != ngaySinh2)
                                    {
                                        if (ngaySinh1 != DateTime.MinValue && ngaySinh2 == DateTime.MinValue)
                                            phoneNumber_ngaySinh = ngaySinh1;
                                        else if (ngaySinh1 == DateTime.MinValue && ngaySinh2 != DateTime.MinValue)
                                            phoneNumber_ngaySinh = ngaySinh2;
                                        else if (ngaySinh1 > ngaySinh2)
                                            phoneNumber_ngaySinh = ngaySinh1;
                                        else if (ngaySinh1 < ngaySinh2)
                                            phoneNumber_ngaySinh = ngaySinh2;
                                        else
                                            phoneNumber_ngaySinh = ngaySinh1;
                                    }
                                    else
                                        phoneNumber_ngaySinh = ngaySinh1;


                                }

                                // daLay is set even when fewer than two rows matched; the
                                // empty-name check below then prevents an update.
                                daLay = true;

                            }
                            catch (Exception ex)
                            {
                                daLay = false;
                            }

                        }

                        if (daLay && phoneNumber_hoTen.Trim() != "")
                        {
                            string sql5 = "";

                            // Without a chosen birth date, the NgaySinh column is left unchanged
                            // rather than cleared.
                            if (phoneNumber_ngaySinh != DateTime.MinValue)
                            {
                                // All four UPDATE statements go in one batch over one connection.
                                // LIKE '%number%' rewrites every row whose HoTen contains the
                                // number, not only the two rows that were compared.
                                sql5 = string.Format(@"UPDATE WelleRenCenter..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}', NgaySinh = '{3}' WHERE HoTen LIKE '%{4}%' 
UPDATE WelleRenCS2Center..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}', NgaySinh = '{3}' WHERE HoTen LIKE '%{4}%' 
UPDATE WelleRenCS3Center..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}', NgaySinh = '{3}' WHERE HoTen LIKE '%{4}%' 
UPDATE WelleRenCS5Center..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}', NgaySinh = '{3}' WHERE HoTen LIKE '%{4}%' 
"
                        , EscapeSql(phoneNumber_hoTen), EscapeSql(phoneNumber_dienThoai), EscapeSql(phoneNumber_Nhom), CommonLib.DateTimeStartDayForSQLToString(phoneNumber_ngaySinh), EscapeSql(phoneNumber));
                            }
                            else
                            {
                                sql5 = string.Format(@"UPDATE WelleRenCenter..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}' WHERE HoTen LIKE '%{3}%' 
UPDATE WelleRenCS2Center..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}' WHERE HoTen LIKE '%{3}%' 
UPDATE WelleRenCS3Center..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}' WHERE HoTen LIKE '%{3}%' 
UPDATE WelleRenCS5Center..TheoDoiDiem SET HoTen = N'{0}', DienThoai = N'{1}', Nhom = N'{2}' WHERE HoTen LIKE '%{3}%' 
"
                        , EscapeSql(phoneNumber_hoTen), EscapeSql(phoneNumber_dienThoai), EscapeSql(phoneNumber_Nhom), EscapeSql(phoneNumber));
                            }

                            CommonLib.RunSQLNonQueryNoShowError(sql5, LocalSettings.ConnectStringForTheThanhVien("WELLEREN", "WelleRenCenter"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns true when the text contains at least one lowercase accented vowel from the
        /// class. Uppercase accented letters are not in the class. A null text makes Regex.Matches
        /// throw ArgumentNullException.
        /// </summary>
        private static bool ContainsUnicodeCharacters(string text)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[áàảãạâấầẩẫậăắằẳẵặéèẻẽẹêếềểễệíìỉĩịóòỏõọôốồổỗộơớờởỡợúùủũụưứừửữựýỳỷỹỵ]");
            var matches = regex.Matches(text);

            if (matches.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' or N'...' SQL literal;
        /// for example a'b becomes a''b. Null comes back as null, which string.Format then writes
        /// as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;

            return value.Replace("'", "''");
        }

        /// <summary>
        /// Another merge of duplicate phone numbers, done through a stored procedure, that runs
        /// only when the TheThanhVien server answers. It rewrites Dev_GetListDuplicateSDT with
        /// ALTER PROC, runs it, and keeps one result row per sdt. For each kept row it calls
        /// UpdateToDBByStringID to give identity B the HoTen, DienThoai, Nhom and NgaySinh of
        /// identity A. ALTER PROC needs the procedure to exist already. Every error is swallowed.
        /// </summary>
        public static void UpdateInfoBySDTDuplicate1()
        {
            try
            {
                DataTable dt = null;
                string sql = "";
                string sp_Name = "";

                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    // temp lists distinct identities from the four databases that are tied to a
                    // document and whose HoTen gives a 10-character result from
                    // dbo.GetNumberFromString, exposed as sdt.
                    string temp = string.Format(@"SELECT DISTINCT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom, sdt,  REPLACE(HoTen, ' ', '') HoTenNoSpace, ID 
	FROM (  
		SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID   
			, DiemCong, DiemTruMuaHang, DiemTruTangQua, dbo.GetNumberFromString(ISNULL(HoTen, '')) sdt 
		FROM WelleRenCenter..[TheoDoiDiem]    
		WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '')  
			--AND YEAR(InsertDate) = {0}  
           AND LEN(dbo.GetNumberFromString(ISNULL(HoTen, ''))) = 10 -- SDT chỉ có 10 số mới xét 
			AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000'  
		UNION   
		SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID       
			, DiemCong, DiemTruMuaHang, DiemTruTangQua , dbo.GetNumberFromString(ISNULL(HoTen, '')) sdt 
		FROM WelleRenCS2Center..[TheoDoiDiem]    
		WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '')  
			--AND YEAR(InsertDate) = {0}  
			AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000'  
           AND LEN(dbo.GetNumberFromString(ISNULL(HoTen, ''))) = 10 -- SDT chỉ có 10 số mới xét 
		UNION   
		SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID       
			, DiemCong, DiemTruMuaHang, DiemTruTangQua , dbo.GetNumberFromString(ISNULL(HoTen, '')) sdt 
		FROM WelleRenCS3Center..[TheoDoiDiem]    
		WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '')  
			--AND YEAR(InsertDate) = {0}  
			AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000'  
           AND LEN(dbo.GetNumberFromString(ISNULL(HoTen, ''))) = 10 -- SDT chỉ có 10 số mới xét 
		UNION   
		SELECT ISNULL(HoTen, '') HoTen, ISNULL(DienThoai, '') DienThoai, NgaySinh, ISNULL(Nhom, '') Nhom,ISNULL(HoTen, '') + ' - ' + ISNULL(DienThoai, '') + ' - ' + CAST(ISNULL(NgaySinh, '') AS nvarchar(50)) ID       
			, DiemCong, DiemTruMuaHang, DiemTruTangQua , dbo.GetNumberFromString(ISNULL(HoTen, '')) sdt 
		FROM WelleRenCS5Center..[TheoDoiDiem]    
		WHERE ([HoTen] IS NOT NULL AND [HoTen] <> '')  
			--AND YEAR(InsertDate) = {0}  
			AND ISNULL(ChungTuID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000'  
           AND LEN(dbo.GetNumberFromString(ISNULL(HoTen, ''))) = 10 -- SDT chỉ có 10 số mới xét 
	) AS TBL 
"
                    , DateTime.Now.Year);

                    sp_Name = "Dev_GetListDuplicateSDT";

                    // The procedure joins the identity list to itself on equal sdt and different
                    // HoTen, so each pair appears in both directions, (A,B) and (B,A). The join to
                    // C only requires another row with a name different from A's. It adds no
                    // columns but multiplies the rows.
                    sql = string.Format(@"ALTER PROC {1} 
AS  
SELECT   
A.HoTen, A.Nhom, A.DienThoai, A.NgaySinh, A.sdt, A.HoTenNoSpace, A.ID IDA, B.ID IDB 
FROM ( 
	{0} 
) AS A INNER JOIN ( 
	{0} 
) AS B ON A.HoTen <> B.HoTen AND A.sdt = B.sdt AND ISNULL(A.sdt, '') <> ''  
   INNER JOIN ( 
	{0} 
) AS C ON A.HoTen <> C.HoTen AND A.sdt = C.sdt AND ISNULL(A.sdt, '') <> ''  
WHERE A.sdt <> '0123456789' 
ORDER BY A.sdt--, A.HoTen 
"
                    , temp, sp_Name);

                    // The ALTER statement has to run before the call below, because the
                    // procedure's body is what defines the result.
                    CommonLib.RunSQLNonQueryNoShowError(sql, LocalSettings.ConnectStringForTheThanhVien("WELLEREN", "WelleRenCenter"));

                    dt = CommonLib.GetDataByProc(sp_Name, LocalSettings.ConnectStringForTheThanhVien("WELLEREN", "WelleRenCenter"));
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    // dt2 has dt's columns but no rows. The first loop copies only the first row
                    // for each sdt, so one pair per phone number is processed.
                    DataTable dt2 = dt.Clone();
                    foreach (var item in dt.Rows)
                    {
                        var row = (DataRow)item;
                        try
                        {
                            var duplicateSDT = CommonLib.ConvertToString(row["sdt"]);
                            // The same excluded number as in the SQL is skipped again here.
                            if (duplicateSDT != "0123456789")
                            {
                                // DataTable.Select on dt2 checks whether this sdt has already been
                                // taken.
                                if (dt2.Select("sdt = '" + duplicateSDT + "'").Length == 0)
                                {
                                    dt2.ImportRow(row);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                    }

                    foreach (var item in dt2.Rows)
                    {
                        var row = (DataRow)item;
                        try
                        {
                            string hoTen = CommonLib.ConvertToString(row["HoTen"]);
                            string dienThoai = CommonLib.ConvertToString(row["DienThoai"]);
                            string nhom = CommonLib.ConvertToString(row["Nhom"]);
                            DateTime? ngaySinh = CommonLib.ConvertToDateTimeOrNull(row["NgaySinh"]);

                            // IDB is the composite key of the other identity. Its rows are
                            // rewritten with this row's A-side values. Because the procedure sorts
                            // only by sdt, which name survives depends on the row order it
                            // returns.
                            string id = CommonLib.ConvertToString(row["IDB"]);

                            // A blank name is never written over an identity.
                            if (hoTen.Trim() != "")
                                DanhMucTheoDoiDiem.UpdateToDBByStringID(nhom
                                , hoTen
                                , dienThoai
                                , ngaySinh
                                , id);
                        }
                        catch (Exception ex)
                        {
                        }

                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Non-generic enumerator over the owning list's DataView. It starts before the first row
        /// at -1, and each read of Current wraps the row in a new TheoDoiDiem.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // It advances only while a next row exists in the view. The view's Count is read
                // on every call.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Reading Current before the first MoveNext, or after Reset, uses index -1,
                    // which the DataView indexer rejects.
                    return new TheoDoiDiem(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
