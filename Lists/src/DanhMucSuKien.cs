/*
 * Keeps one shared, ID-sorted view over the SuKien table and hands out SuKien wrappers over its
 * rows by index, by property lookup, by enumeration or through filtered copies. Static methods
 * build SQL text, run it through CommonLib and return single SuKien rows, flag reads and writes,
 * monthly counts or joined listings. The listings choose their WHERE clause from the current
 * user's roles. Filter and GetAll go through Instance, which creates the shared list on first use.
 * FormatStringToPrint turns one SuKien into printable lines and leaves out any line whose building
 * throws.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System;
using GeneralLibs;
using System.Windows.Forms;
using System.Collections.Generic;
using CustomSecurity;


namespace Lists
{
    /// <summary>
    /// IEnumerable lets foreach yield one SuKien wrapper per row of DataView, in the view's current
    /// sort and filter order.
    /// </summary>
    public class DanhMucSuKien : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance.
        /// </summary>
        private static DanhMucSuKien _Instance;
        public static DanhMucSuKien Instance
        {
            get
            {
                // On first access the list binds DataView to the table's DefaultView and sorts it
                // by ID, so index positions and enumeration follow ID order.
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKien();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }
        /// <summary>
        /// The instance property is what LoadFromDB uses. TableNameFix repeats the same name for
        /// static methods, which have no instance to ask.
        /// </summary>
        public override string TableName
        {
            get { return "SuKien"; }
        }

        public static string TableNameFix = "SuKien";
        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first row, so nested or
        /// repeated foreach loops do not share a position.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public SuKien this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing; with Count 3, both -1
                // and 3 give null. Each read wraps the row in a new SuKien, so two reads of one
                // index give distinct objects over the same row.
                if (0 <= index && index < Count)
                {
                    return new SuKien(DataView[index].Row);
                }
                return null;
            }
        }

        public static SuKien NewDoiTuong()
        {
            try
            {
                // SELECT TOP 0 returns no rows but the full column schema, so NewRow yields a
                // blank row with every column of the table. The row is not yet part of
                // tableClone.Rows.
                string sql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable tableClone = CommonLib.GetDataBySql(sql);
                // Sets the name that the new row's Table reports to the database table's name.
                tableClone.TableName = TableNameFix;
                return new SuKien(tableClone.NewRow());
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception carrying only the message; the original
                // exception type is not passed on.
                throw new Exception(e.Message);
            }
        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {

                try
                {
                    // Selects an explicit column list, with Visa, SB, Phong and Khac turned into 0
                    // where NULL. It keeps only rows whose SuKienID equals the Guid, written in
                    // its default hyphenated form as a quoted literal. The query is then passed to
                    // the base LoadFromDB(string).
                    string strSQL = string.Format(
@"SELECT [ID]
      ,[SuKienID]
      ,[STT]
      ,[HoTenKhach]
      ,[HangHangKhong]
      ,[LoaiVe]
      ,[SoHieu1],[ChangBayDi1]
      ,[ChangBayDen1]
      ,[Ngay1]
      ,[GioDi1]
      ,[GioDen1]
      ,[TinhTrangVe1]
      ,[SoHieu2]
      ,[ChangBayDi2]
      ,[ChangBayDen2]
      ,[Ngay2]
      ,[GioDi2]
      ,[GioDen2],[TinhTrangVe2]
      ,ISNULL(Visa,0) Visa,ISNULL(SB,0) SB,ISNULL(Phong,0) Phong,ISNULL(Khac,0) Khac 
      ,[GhiChu],[GiaMua],[GiaBan],[InsertedDate],[Lastupdated] 
FROM [{0}] WHERE SuKienID = '{1}'", TableName, suKienID);
                    LoadFromDB(strSQL);
                }
                catch (SqlException ex)
                {
                    // SQL errors become a CustomException whose text comes from
                    // GetSqlExceptionMessage. The next handler rethrows a CustomException as is
                    // and rewraps any other exception with its message only.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Lấy SuKien theo Property (property1, value1) 
        /// </summary>
        /// <param name="property">tên Property cần lọc</param>
        /// <param name="value">Giá trị Property cần lọc</param>
        /// <returns>SuKien</returns>
        public SuKien GetByProperty(string property, object value)
        {
            try
            {
                // GetDataRows on the base list does the matching, and only the first match is
                // used, so with duplicate values the result depends on the order GetDataRows
                // returns. No match and any exception both give null, so callers cannot tell them
                // apart.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new SuKien(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lấy SuKien theo ID 
        /// </summary>
        /// <param name="objID">ID</param>
        /// <returns>SuKien</returns>
        public SuKien GetByID(Guid objID)
        {
            // Searches the rows already held in memory, not the database; GetByIDFromDB is the
            // database counterpart.
            return GetByProperty("ID", objID);
        }
        /// <summary>
        /// Kiểm tra sự kiện có thay đổi vé máy bay đối với xe hoặc khách sạn không. 
        /// </summary>
        /// <param name="xeOrKS">Xe hay Khách Sạn</param>
        /// <returns>True nếu có hoặc False nếu không</returns>
        public bool CheckThayDoiVeMayBay(SuKien suKien, string xeOrKS)
        {
            try
            {
                // Reads the row from the database by suKien.ID rather than from the cached list,
                // so it sees values written by UpdateThayDoiVeMayBay.
                string strSQL = string.Format("SELECT * FROM [SuKien] WHERE ID = '{0}'", suKien.ID);
                DataTable tbl = CommonLib.GetDataBySql(strSQL);
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    bool result = false;
                    // xeOrKS is matched through ToUpper, so "ks" reads ThayDoiVeMayBayKS. Any
                    // other value leaves result false, and a missing row also returns false.
                    if (xeOrKS.ToUpper() == "XE") result = CommonLib.ConvertToBool(tbl.Rows[0]["ThayDoiVeMayBayXe"]);
                    if (xeOrKS.ToUpper() == "KS") result = CommonLib.ConvertToBool(tbl.Rows[0]["ThayDoiVeMayBayKS"]);
                    return result;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Cập nhật mục ThayDoiVeMayBay trong đối tượng SuKien
        /// </summary>
        /// <param name="suKien">SuKien</param>
        /// <param name="xeOrKS">XE hay KS</param>
        /// <param name="coThayDoi">Có thay đổi hay không ? </param>
        public void UpdateThayDoiVeMayBay(SuKien suKien, string xeOrKS, bool coThayDoi)
        {
            try
            {
                // The bool goes into the SQL text as 1 or 0; for example ("Xe", true) sets
                // ThayDoiVeMayBayXe = 1 for that ID. Only the column chosen by xeOrKS is written,
                // and any other xeOrKS runs no statement. The cached Instance table is not touched
                // here.
                int flag = 0;
                if (coThayDoi)
                    flag = 1;
                if (xeOrKS.ToUpper() == "XE")
                    CommonLib.RunSQLNonQueryNoShowError(string.Format("UPDATE [SuKien] SET ThayDoiVeMayBayXe = {1} WHERE ID = '{0}'", suKien.ID, flag));
                if (xeOrKS.ToUpper() == "KS")
                    CommonLib.RunSQLNonQueryNoShowError(string.Format("UPDATE [SuKien] SET ThayDoiVeMayBayKS = {1} WHERE ID = '{0}'", suKien.ID, flag));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Lấy sự kiện từ SQLServer theo ID
        /// </summary>
        /// <param name="objID">ID</param>
        /// <returns>SuKien</returns>
        public static SuKien GetByIDFromDB(Guid objID)
        {
            // Queries the database directly by ID, independent of Instance. It returns the first
            // row wrapped in a SuKien, or null when nothing matches.
            string sql = string.Format("SELECT * FROM [{0}] WHERE ID = '{1}'", TableNameFix, objID);
            DataTable tableClone = CommonLib.GetDataBySql(sql);
            tableClone.TableName = TableNameFix;
            if (tableClone != null && tableClone.Rows.Count > 0)
            {
                return new SuKien(tableClone.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Tạo ra một DanhMuc mới từ Filter của DataView
        /// </summary>
        /// <param name="filterExpression">Biểu thức lọc</param>
        public DanhMucSuKien Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKien dm = new DanhMucSuKien();
                // The view is built over Instance's table, not this object's, so Filter called on
                // a filtered copy still filters the whole shared table. The empty sort string
                // leaves rows in table order, unlike Instance's ID sort. The copy shares rows with
                // Instance, so an edit made through either one is visible in both. An invalid
                // filter expression throws and is rewrapped below.
                dm.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dm;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Lấy Danh mục tất cả các SuKiens
        /// </summary>
        public static DanhMucSuKien GetAll()
        {
            try
            {
                // Returns the shared Instance itself, not a copy, so a change to its DataView
                // affects every holder.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public SuKien GetSuKienMacDinh()
        {
            return null;
        }

        /// <summary>
        /// Hàm chuyển đổi thông tin sự kiện thành một list
        /// </summary>
        public static List<string> FormatStringToPrint(SuKien suKien)
        {
            // Builds up to five lines, each in its own try block; if building a line throws, only
            // that line is left out. A null suKien therefore yields an empty list.
            List<string> colLines = new List<string>();
            Exception lastEx=null;
            try
            {
                colLines.Add(String.Format("- Sự kiện: {0} - {1}", suKien.Ma, suKien.Ten));
            }
            catch (Exception ex) { lastEx = ex; }
            try
            {
                colLines.Add(String.Format("- Địa điểm: {0}", suKien.DiaDiem));
            }
            catch (Exception ex) { lastEx = ex; }
            try
            {
            string dong1 = "- ";
            // A start or end time is added only when ConvertToDateTime gives something other than
            // DateTime.MinValue. The guest count is always appended last.
            if (CommonLib.ConvertToDateTime(suKien.NgayBatDau) != DateTime.MinValue)
                dong1 += "Thời gian bắt đầu: " + CommonLib.DateTimeVNWithHHSSToString(suKien.NgayBatDau.Value) + "; ";
            if (CommonLib.ConvertToDateTime(suKien.NgayKetThuc) != DateTime.MinValue)
                dong1 += "Thời gian kết thúc: " + CommonLib.DateTimeVNWithHHSSToString(suKien.NgayKetThuc.Value) + "; ";
            dong1 += "Số lượng khách: " + suKien.SoLuongKhach;
            if (dong1.EndsWith("; ")) dong1 = dong1.Substring(0, dong1.Length - 2);
            colLines.Add(dong1);
            }
            catch (Exception ex) { lastEx = ex; }
            try
            {
                string dong2 = "- ";
                // Each of the five flags adds Có or Không. The last entry has no trailing "; "
                // when CheckKyThuat is false, so the trim below only acts when CheckKyThuat is
                // true.
                if (suKien.DatMayBay)
                    dong2 += "Đặt vé máy bay: Có; ";
                else
                    dong2 += "Đặt vé máy bay: Không; ";

                if (suKien.DatXe)
                    dong2 += "Đặt xe: Có; ";
                else
                    dong2 += "Đặt xe: Không; ";
                    
                if (suKien.DatKhachSan)
                    dong2 += "Đặt khách sạn: Có; ";
                else
                    dong2 += "Đặt khách sạn: Không; ";

                if (suKien.DatAn)
                    dong2 += "Đặt ăn: Có; ";
                else
                    dong2 += "Đặt ăn: Không; ";

                if (suKien.CheckKyThuat)
                    dong2 += "Check kỹ thuật: Có; ";
                else
                    dong2 += "Check kỹ thuật: Không";
                if (dong2.EndsWith("; ")) dong2 = dong2.Substring(0, dong2.Length - 2);
                colLines.Add(String.Format(dong2));

            }
            catch (Exception ex) { lastEx = ex; }
            try
            {
                string dong3 = "- ";
                // Each field is added only when it is not equal to the empty string. When neither
                // is added, the line stays "- " and is still put in the list.
                if (suKien.Webbinar != "")
                    dong3 += "Webbinar: " + suKien.Webbinar + "; ";
                if (suKien.SoPO != "")
                    dong3 += "Số P/O: " + suKien.SoPO + "; ";

                if (dong3.EndsWith("; ")) dong3 = dong3.Substring(0, dong3.Length - 2);
                colLines.Add(dong3);

            }
            catch (Exception ex) { lastEx = ex; }
            try
            {
                string dong4 = "- ";
                    // A user ID is skipped when ConvertToGuid gives Guid.Empty or when
                    // UserList.Instance has no user with that ID. If all three are skipped, the
                    // line is just "- ".
                    if (CommonLib.ConvertToGuid(suKien.User1AdminID) != Guid.Empty)
                    {
                        User user = UserList.Instance.GetByID(CommonLib.ConvertToGuid(suKien.User1AdminID));
                        if(user!=null)
                        dong4 += "Admin: " + user.FullName + "; ";
                    }
                    if (CommonLib.ConvertToGuid(suKien.User2KyThuatID) != Guid.Empty)
                    {
                        User user = UserList.Instance.GetByID(CommonLib.ConvertToGuid(suKien.User2KyThuatID));
                        if (user != null)
                            dong4 += "Kỹ thuật: " + user.FullName + "; ";
                    }
                    if (CommonLib.ConvertToGuid(suKien.User3KeToanID) != Guid.Empty)
                    {
                        User user = UserList.Instance.GetByID(CommonLib.ConvertToGuid(suKien.User3KeToanID));
                        if (user != null)
                            dong4 += "Kế toán: " + user.FullName + "; ";
                    }

                    // Drops the final "; ", so "- Admin: X; Kế toán: Y; " prints as "- Admin: X;
                    // Kế toán: Y".
                    if (dong4.EndsWith("; ")) dong4 = dong4.Substring(0, dong4.Length - 2);
                    colLines.Add(dong4);
                
             }
            catch (Exception ex) { lastEx = ex; }
            return colLines;
        }

        /// <summary>
        /// Đếm số sự kiện theo tên khách hàng và theo trạng thái trong tháng
        /// </summary>
        /// <param name="month">Tháng</param>
        /// <param name="year">Năm</param>
        /// <returns>DataTable trả về</returns>
        public static DataTable CountTrangThaiByMonthAndKhachHang(int month, int year)
        {
            try
            {
                string sql = "";
                // year fills {0} and month fills {1}, matching YEAR and MONTH in the WHERE clause,
                // and a month outside 1 to 12 matches nothing. Both filters read NgayBatDau, so
                // rows with NULL NgayBatDau are never counted. The LEFT JOINs keep rows with no
                // matching status or company, and those count under a NULL name.
                sql = string.Format(
@"SELECT TenCongTy, TrangThai, COUNT(*) SL 
FROM ( 
	SELECT B.Ten TrangThai, C.TenCongTy, MONTH(A.NgayBatDau) Thang 
	FROM SuKien A LEFT JOIN TrangThaiSuKien B ON A.TrangThaiID = B.ID 
		LEFT JOIN DoiTuongNghiepVu C ON C.ID = A.DoiTuongNghiepVuID 
	WHERE YEAR(A.NgayBatDau) = {0} 
		AND MONTH(A.NgayBatDau)= {1} 
) AS TBL 
GROUP BY TenCongTy, TrangThai 
ORDER BY TenCongTy, TrangThai 
", year, month);
                DataTable tbl = CommonLib.GetDataBySql(sql);
                return tbl;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Đếm số sự kiện theo tên Admin và theo trạng thái trong tháng
        /// </summary>
        /// <param name="month">Tháng</param>
        /// <param name="year">Năm</param>
        /// <returns>DataTable trả về</returns>
        public static DataTable CountTrangThaiByMonthAndAdmin(int month, int year)
        {
            try
            {
                string sql = "";
                // Counts the same way as the company version but groups by the user from
                // User1AdminID. FullName is returned under the alias TenCongTy, the same column
                // name the company version uses. Grouping also on ID keeps two users with the same
                // FullName apart. Rows with no admin group under a NULL ID.
                sql = string.Format(
@"SELECT ID, TenCongTy, TrangThai, COUNT(*) SL  
FROM (  
	SELECT B.Ten TrangThai, C.ID, C.FullName TenCongTy, MONTH(A.NgayBatDau) Thang  
	FROM SuKien A LEFT JOIN TrangThaiSuKien B ON A.TrangThaiID = B.ID  
		LEFT JOIN [User] C ON C.ID = A.User1AdminID 
	WHERE YEAR(A.NgayBatDau) = {0} 
		AND MONTH(A.NgayBatDau)= {1} 
) AS TBL  
GROUP BY ID, TenCongTy, TrangThai  
ORDER BY ID, TenCongTy, TrangThai  
", year, month);
                DataTable tbl = CommonLib.GetDataBySql(sql);
                return tbl;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Đếm số sự kiện theo tên Kỹ thuật và theo trạng thái trong tháng
        /// </summary>
        /// <param name="month">Tháng</param>
        /// <param name="year">Năm</param>
        /// <returns>DataTable trả về</returns>
        public static DataTable CountTrangThaiByMonthAndKyThuat(int month, int year)
        {
            try
            {
                string sql = "";
                // Same as the admin count, but joined on User2KyThuatID.
                sql = string.Format(
@"SELECT ID, TenCongTy, TrangThai, COUNT(*) SL  
FROM (  
	SELECT B.Ten TrangThai, C.ID, C.FullName TenCongTy, MONTH(A.NgayBatDau) Thang  
	FROM SuKien A LEFT JOIN TrangThaiSuKien B ON A.TrangThaiID = B.ID  
		LEFT JOIN [User] C ON C.ID = A.User2KyThuatID 
	WHERE YEAR(A.NgayBatDau) = {0} 
		AND MONTH(A.NgayBatDau)= {1} 
) AS TBL  
GROUP BY ID, TenCongTy, TrangThai  
ORDER BY ID, TenCongTy, TrangThai  
", year, month);
                DataTable tbl = CommonLib.GetDataBySql(sql);
                return tbl;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Lọc sự kiện theo quyền
        /// </summary>
        public static DataTable LoadSuKienByRole()
        {
            try
            {
                string sql = "";
                // A user holding the "Ban giám đốc" role, or with the user name SupAdmin, gets
                // every row. Anyone else gets only rows whose user columns hold their ID. The cast
                // needs RoleList to be a SortedList; any other type throws InvalidCastException,
                // which is rethrown.
                if (((SortedList)User.CurUser.RoleList).Contains("Ban giám đốc") || User.CurUser.UserName == "SupAdmin")
                {
                    // DaDongNOTNULL turns a NULL DaDong into false. The LEFT JOINs keep every
                    // SuKien row even when a referenced user or company is missing.
                    sql = string.Format(
                        @"SELECT DISTINCT A.*, AD.FullName Admin, U.FullName UserDong, ISNULL(DaDong, CAST(0 AS BIT)) DaDongNOTNULL, D.TenCongTy 
   , UKyThuat.FullName KyThuat,  UKeToan.FullName KeToan,  UPurchar.FullName Purcharsing 
FROM SuKien A LEFT JOIN [User] AD ON A.User1AdminID = AD.ID 
     LEFT JOIN [User] U ON U.ID = A.User5ID 
     LEFT JOIN [User] UKyThuat ON UKyThuat.ID = A.User2KyThuatID 
     LEFT JOIN [User] UKeToan ON UKeToan.ID = A.User3KeToanID 
     LEFT JOIN [User] UPurchar ON UPurchar.ID = A.User4PurcharsingID 
     LEFT JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVuID = D.ID  
");
                }
                else
                {
                    sql = string.Format(
                        @"SELECT DISTINCT A.*, AD.FullName Admin, U.FullName UserDong, ISNULL(DaDong, CAST(0 AS BIT)) DaDongNOTNULL, D.TenCongTy  
   , UKyThuat.FullName KyThuat,  UKeToan.FullName KeToan,  UPurchar.FullName Purcharsing  
FROM SuKien A LEFT JOIN [User] AD ON A.User1AdminID = AD.ID  
     LEFT JOIN [User] U ON U.ID = A.User5ID  
     LEFT JOIN [User] UKyThuat ON UKyThuat.ID = A.User2KyThuatID  
     LEFT JOIN [User] UKeToan ON UKeToan.ID = A.User3KeToanID  
     LEFT JOIN [User] UPurchar ON UPurchar.ID = A.User4PurcharsingID  
     LEFT JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVuID = D.ID   
WHERE (A.User1AdminID = '{0}' OR A.User2KyThuatID = '{0}' OR A.User3KeToanID = '{0}'  
	OR A.User4PurcharsingID = '{0}' OR A.User5ID = '{0}' OR A.User5ID = '{0}') 
"
                        , User.CurUser.ID);
                }
                
                DataTable tbl = CommonLib.GetDataBySql(sql);
                return tbl;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static DataTable LoadSuKienByRoleAndTrangThai(int loaiTrangThai)
        {
            try
            {
                string sql = "";
                // loaiTrangThai picks a filter on T.Ten. 1 excludes N'Tạm dừng' and N'Hoàn thành',
                // 2 keeps only N'Tạm dừng', and 3 keeps only N'Hoàn thành'. Any other value keeps
                // the 1=1 filter, which passes every row. With 1, a row with no matching status
                // has NULL T.Ten, NOT IN gives unknown, and the row is dropped.
                string condFilter = "1=1";
                if (loaiTrangThai == 1)
                    condFilter = "T.Ten NOT IN (N'Tạm dừng', N'Hoàn thành')"; 
                else if (loaiTrangThai == 2)
                    condFilter = "T.Ten IN (N'Tạm dừng')"; 
                else if(loaiTrangThai == 3)
                    condFilter = "T.Ten IN (N'Hoàn thành')";

                if (((SortedList)User.CurUser.RoleList).Contains("Ban giám đốc") || User.CurUser.UserName == "SupAdmin")
                {
                    sql = string.Format(
                        @"SELECT DISTINCT A.*, AD.FullName Admin, U.FullName UserDong, ISNULL(DaDong, CAST(0 AS BIT)) DaDongNOTNULL, D.TenCongTy 
   , UKyThuat.FullName KyThuat,  UKeToan.FullName KeToan,  UPurchar.FullName Purcharsing, T.Ten TrangThai 
FROM SuKien A LEFT JOIN [User] AD ON A.User1AdminID = AD.ID 
     LEFT JOIN [User] U ON U.ID = A.User5ID 
     LEFT JOIN [User] UKyThuat ON UKyThuat.ID = A.User2KyThuatID 
     LEFT JOIN [User] UKeToan ON UKeToan.ID = A.User3KeToanID 
     LEFT JOIN [User] UPurchar ON UPurchar.ID = A.User4PurcharsingID 
     LEFT JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVuID = D.ID   
     LEFT JOIN TrangThaiSuKien T ON A.TrangThaiID = T.ID 
WHERE {0}
", condFilter
                       );
                }
                else
                {
                    // The user test is wrapped in parentheses so that AND {1} applies to the whole
                    // OR group, not just to its last term.
                    sql = string.Format(
                        @"SELECT DISTINCT A.*, AD.FullName Admin, U.FullName UserDong, ISNULL(DaDong, CAST(0 AS BIT)) DaDongNOTNULL, D.TenCongTy  
   , UKyThuat.FullName KyThuat,  UKeToan.FullName KeToan,  UPurchar.FullName Purcharsing, T.Ten TrangThai 
FROM SuKien A LEFT JOIN [User] AD ON A.User1AdminID = AD.ID  
     LEFT JOIN [User] U ON U.ID = A.User5ID  
     LEFT JOIN [User] UKyThuat ON UKyThuat.ID = A.User2KyThuatID  
     LEFT JOIN [User] UKeToan ON UKeToan.ID = A.User3KeToanID  
     LEFT JOIN [User] UPurchar ON UPurchar.ID = A.User4PurcharsingID  
     LEFT JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVuID = D.ID   
     LEFT JOIN TrangThaiSuKien T ON A.TrangThaiID = T.ID 
WHERE (A.User1AdminID = '{0}' OR A.User2KyThuatID = '{0}' OR A.User3KeToanID = '{0}'  
	OR A.User4PurcharsingID = '{0}' OR A.User5ID = '{0}' OR A.User5ID = '{0}') AND {1} 
"
                        , User.CurUser.ID, condFilter);
                }

                DataTable tbl = CommonLib.GetDataBySql(sql);
                return tbl;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static DataTable LoadSuKienAll()
        {
            try
            {
                string sql = "";
                // Same joined columns as the unrestricted branch of LoadSuKienByRole, with no role
                // check and no filter.
                sql = string.Format(
                        @"SELECT DISTINCT A.*, AD.FullName Admin, U.FullName UserDong, ISNULL(DaDong, CAST(0 AS BIT)) DaDongNOTNULL, D.TenCongTy 
   , UKyThuat.FullName KyThuat,  UKeToan.FullName KeToan,  UPurchar.FullName Purcharsing 
FROM SuKien A LEFT JOIN [User] AD ON A.User1AdminID = AD.ID 
     LEFT JOIN [User] U ON U.ID = A.User5ID 
     LEFT JOIN [User] UKyThuat ON UKyThuat.ID = A.User2KyThuatID 
     LEFT JOIN [User] UKeToan ON UKeToan.ID = A.User3KeToanID 
     LEFT JOIN [User] UPurchar ON UPurchar.ID = A.User4PurcharsingID 
     LEFT JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVuID = D.ID  
"
                       );

                DataTable tbl = CommonLib.GetDataBySql(sql);
                return tbl;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static DataTable LoadSuKienTruByTrangThai(string trangThaiCond)
        {
            try
            {
                string sql = "";
                // trangThaiCond is placed as is after WHERE, so it must be a non-empty T-SQL
                // condition over the aliases A, AD, U, UKyThuat, UKeToan, UPurchar, D and E.
                // Status names are reachable as E.Ten. Rows come back ordered by NgayBatDau.
                sql = string.Format(
                        @"SELECT DISTINCT A.*, AD.FullName Admin, U.FullName UserDong, ISNULL(DaDong, CAST(0 AS BIT)) DaDongNOTNULL, D.TenCongTy 
   , UKyThuat.FullName KyThuat,  UKeToan.FullName KeToan,  UPurchar.FullName Purcharsing 
FROM SuKien A LEFT JOIN [User] AD ON A.User1AdminID = AD.ID 
     LEFT JOIN [User] U ON U.ID = A.User5ID 
     LEFT JOIN [User] UKyThuat ON UKyThuat.ID = A.User2KyThuatID 
     LEFT JOIN [User] UKeToan ON UKeToan.ID = A.User3KeToanID 
     LEFT JOIN [User] UPurchar ON UPurchar.ID = A.User4PurcharsingID 
     LEFT JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVuID = D.ID  
     LEFT JOIN TrangThaiSuKien E ON A.TrangThaiID = E.ID  
WHERE {0}  ORDER BY A.NgayBatDau", trangThaiCond
                       );

                DataTable tbl = CommonLib.GetDataBySql(sql);
                return tbl;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Walks the list's DataView by position and reads it live. Rows added or removed during a
        /// loop shift what later positions return.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            /// <summary>
            /// Typed as the base list; only its DataView is used.
            /// </summary>
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // With 3 rows, MoveNext succeeds as _Position goes to 0, 1 and 2, then returns
                // false and leaves _Position at 2.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                // Each read of Current wraps the row in a new SuKien instance.
                get { return new SuKien(_Dstk.DataView[_Position].Row); }
            }
        }
    }
}
