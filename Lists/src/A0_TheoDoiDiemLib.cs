/*
 * Reads and writes the A0_TheoDoiDiem table directly with SQL, without going through
 * DanhMucA0_TheoDoiDiem, keying rows by voucher through ChungTuID. CheckExistChungTuInDB tests
 * whether a voucher has a row, InsertToDB adds one, UpdateToDBByChungTuID rewrites them and
 * DeleteToDBByChungTuID removes them. GetBangDoanhSo lists or sums SoTienNT over a window of days
 * ending at a given date. TinhToanDoanhSo turns that into one total, and GetHangTheDoanhSoText
 * matches the total against the tiers in DanhMucHangThe. The two ChuanHoaDuLieu methods delete
 * extra rows so that each voucher keeps one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using GeneralLibs;
using System.Data.SqlClient;
using CustomSecurity;

namespace Lists
{
    public class A0_TheoDoiDiemLib
    {
        /// <summary>
        /// Opens its own connection, counts the rows with this ChungTuID and returns true when the
        /// count is above zero. The int cast matches the int type SQL Server gives COUNT(*). Errors
        /// reach the caller, and the finally block closes the connection on every path.
        /// </summary>
        public static bool CheckExistChungTuInDB(Guid chungTuID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                cmd.CommandText = "SELECT Count(*) AS NumOfRow FROM [A0_TheoDoiDiem] WHERE ChungTuID = @ChungTuID";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ChungTuID"].Value = chungTuID;

                SqlDataReader myDataReader = cmd.ExecuteReader();

                if (myDataReader.Read())
                {
                    if (((int)myDataReader["NumOfRow"]) > 0)
                    {
                        myDataReader.Close();
                        return true;
                    }
                    myDataReader.Close();
                    return false;
                }
                myDataReader.Close();
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cnn.Close();
            }
        }

        public static void InsertToDB(
            Guid ThanhVienID, Guid ChungTuID, string SoChungTu, Decimal SoTienNT, Decimal DiemCong, Decimal DiemTruMuaHang, Decimal DiemTruTangQua)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Skips the write only when all three hold. For example, DiemCong 0,
                // DiemTruMuaHang 0 and DiemTruTangQua 0 still inserts a row, because 0 is not
                // below 0.
                if (DiemCong <= 0 && DiemTruMuaHang < 0 && DiemTruTangQua < 0)
                    return;
                
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                cmd.CommandText = @"INSERT INTO [A0_TheoDoiDiem](ID, ThanhVienID, ChungTuID, SoChungTu, SoTienNT, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate, LastUpdated) 
     VALUES(@ID, @ThanhVienID, @ChungTuID, @SoChungTu, @SoTienNT, @DiemCong, @DiemTruMuaHang, @DiemTruTangQua, @InsertDate, @LastUpdated) 
";

                // The new row's key comes from CustomGuid.NewSequentialId, not from the database.
                Guid NewID = CustomGuid.NewSequentialId();

                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ID"].Value = NewID;
                cmd.Parameters.Add(new SqlParameter("ThanhVienID", SqlDbType.UniqueIdentifier));
                // Guid.Empty is written as SQL NULL, so a row saved without a voucher is never
                // matched by the ChungTuID lookups in this class.
                if (ThanhVienID != Guid.Empty)
                    cmd.Parameters["ThanhVienID"].Value = ThanhVienID;
                else
                    cmd.Parameters["ThanhVienID"].Value = DBNull.Value;
                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                if (ChungTuID != Guid.Empty)
                    cmd.Parameters["ChungTuID"].Value = ChungTuID;
                else
                    cmd.Parameters["ChungTuID"].Value = DBNull.Value;

                cmd.Parameters.Add(new SqlParameter("SoChungTu", SqlDbType.NVarChar));
                cmd.Parameters["SoChungTu"].Value = SoChungTu;
                cmd.Parameters.Add(new SqlParameter("SoTienNT", SqlDbType.Money));
                cmd.Parameters["SoTienNT"].Value = SoTienNT;
                cmd.Parameters.Add(new SqlParameter("DiemCong", SqlDbType.Money));
                cmd.Parameters["DiemCong"].Value = DiemCong;
                cmd.Parameters.Add(new SqlParameter("DiemTruMuaHang", SqlDbType.Money));
                cmd.Parameters["DiemTruMuaHang"].Value = DiemTruMuaHang;
                cmd.Parameters.Add(new SqlParameter("DiemTruTangQua", SqlDbType.Money));
                cmd.Parameters["DiemTruTangQua"].Value = DiemTruTangQua;

                cmd.Parameters.Add(new SqlParameter("InsertDate", SqlDbType.DateTime));
                // InsertDate is the column GetBangDoanhSo filters on, so a new row falls into
                // revenue windows by the time it was written.
                cmd.Parameters["InsertDate"].Value = CommonLib.GetSystemDateTime();
                cmd.Parameters.Add(new SqlParameter("LastUpdated", SqlDbType.DateTime));
                cmd.Parameters["LastUpdated"].Value = CommonLib.GetSystemDateTime();
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Rewrites every row with this ChungTuID and never inserts, so nothing changes when no row
        /// exists. It uses the same skip rule as InsertToDB. InsertDate is set to ngayChungTu, so
        /// after an update the row counts by the voucher's date. Under SQL Server's default null
        /// handling, a Guid.Empty ChungTuID becomes NULL and matches no row.
        /// </summary>
        public static void UpdateToDBByChungTuID(
            Guid ThanhVienID, Guid ChungTuID, string SoChungTu, Decimal SoTienNT, Decimal DiemCong, Decimal DiemTruMuaHang, Decimal DiemTruTangQua, DateTime ngayChungTu)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (DiemCong <= 0 && DiemTruMuaHang < 0 && DiemTruTangQua < 0)
                    return;

                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                cmd.CommandText = @"UPDATE [A0_TheoDoiDiem] SET [ThanhVienID] = @ThanhVienID, [SoChungTu] = @SoChungTu, [SoTienNT] = @SoTienNT, [DiemCong] = @DiemCong,[DiemTruMuaHang] = @DiemTruMuaHang,[DiemTruTangQua] = @DiemTruTangQua, [InsertDate] = @InsertDate, [LastUpdated] = @LastUpdated 
WHERE ChungTuID = @ChungTuID ";

                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThanhVienID", SqlDbType.UniqueIdentifier));
                if (ThanhVienID != Guid.Empty)
                    cmd.Parameters["ThanhVienID"].Value = ThanhVienID;
                else
                    cmd.Parameters["ThanhVienID"].Value = DBNull.Value;
                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                if (ChungTuID != Guid.Empty)
                    cmd.Parameters["ChungTuID"].Value = ChungTuID;
                else
                    cmd.Parameters["ChungTuID"].Value = DBNull.Value;

                cmd.Parameters.Add(new SqlParameter("SoChungTu", SqlDbType.NVarChar));
                cmd.Parameters["SoChungTu"].Value = SoChungTu;
                cmd.Parameters.Add(new SqlParameter("SoTienNT", SqlDbType.Money));
				cmd.Parameters["SoTienNT"].Value = SoTienNT;
                cmd.Parameters.Add(new SqlParameter("DiemCong", SqlDbType.Money));
                cmd.Parameters["DiemCong"].Value = DiemCong;
                cmd.Parameters.Add(new SqlParameter("DiemTruMuaHang", SqlDbType.Money));
                cmd.Parameters["DiemTruMuaHang"].Value = DiemTruMuaHang;
                cmd.Parameters.Add(new SqlParameter("DiemTruTangQua", SqlDbType.Money));
                cmd.Parameters["DiemTruTangQua"].Value = DiemTruTangQua;

                cmd.Parameters.Add(new SqlParameter("InsertDate", SqlDbType.DateTime));
                cmd.Parameters["InsertDate"].Value = ngayChungTu;
                cmd.Parameters.Add(new SqlParameter("LastUpdated", SqlDbType.DateTime));
                cmd.Parameters["LastUpdated"].Value = CommonLib.GetSystemDateTime();
                
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not rethrown, so the caller receives no
                // exception.
                MessageBox.Show("Lỗi khi lưu điểm (UpdateToDBByChungTuID): " + ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Removes every row for the voucher through CommonLib.RunSQLNonQueryNoShowError.
        /// </summary>
        public static void DeleteToDBByChungTuID(Guid chungTuID)
        {
            string sql = string.Format(
                    "DELETE FROM [A0_TheoDoiDiem] WHERE ChungTuID = '{0}'", chungTuID);
            CommonLib.RunSQLNonQueryNoShowError(sql);
        }

        /// <summary>
        /// The window runs from ngayTinhDiem minus soNgayDuocGiuDiem days to ngayTinhDiem, with
        /// both ends inclusive on InsertDate. For example, 30 days with ngayTinhDiem on the 31st of
        /// a month starts on the 1st. With sumDiem true the result is a single TongDoanhSo row.
        /// With sumDiem false it is every joined row, ordered by InsertDate. Any failure returns
        /// null.
        /// </summary>
        public static DataTable GetBangDoanhSo(Guid thanhVienID, DateTime ngayTinhDiem, int soNgayDuocGiuDiem, bool sumDiem)
        {
            try
            {
                DataTable kq = null;

                string strDK = "1=1";

                // Guid.Empty leaves the condition as 1=1, so the query covers every member.
                if (thanhVienID != Guid.Empty)
                    strDK = string.Format("A.ThanhVienID = '{0}'", thanhVienID);

                string sql = "";
                if (sumDiem)
                {
                    // SUM over an empty window still returns one row, with TongDoanhSo NULL.
                    // ISNULL only replaces NULL amounts inside the sum.
                    sql = string.Format(
@"SELECT SUM(ISNULL(SoTienNT, 0)) TongDoanhSo 
FROM A0_TheoDoiDiem A LEFT JOIN A0_DMThanhVien B ON A.ThanhVienID = B.ID 
WHERE {0} 
   AND '{1}' <= A.InsertDate AND A.InsertDate <= '{2}'
"
                    , strDK
                    , CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem.AddDays(-soNgayDuocGiuDiem))
                    , CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem)
                    );
                }
                else
                {
                    sql = string.Format(
@"SELECT * 
FROM A0_TheoDoiDiem A LEFT JOIN A0_DMThanhVien B ON A.ThanhVienID = B.ID 
WHERE {0} 
   AND '{1}' <= A.InsertDate AND A.InsertDate <= '{2}'
{3}
"
                    , strDK
                    , CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem.AddDays(-soNgayDuocGiuDiem))
                    , CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem)
                    , "ORDER BY A.InsertDate \n"
                    );
                }
                
                kq = CommonLib.GetDataBySql(sql);

                return kq;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the summed TongDoanhSo, or 0 when GetBangDoanhSo gave null or anything here
        /// threw. A NULL sum from an empty window is left to CommonLib.ConvertToDecimal.
        /// </summary>
        public static Decimal TinhToanDoanhSo(Guid thanhVienID, DateTime ngayTinhDiem, int soNgayDuocGiuDiem)
        {
            Decimal tongDoanhSo = 0;

            try
            {
                DataTable data = GetBangDoanhSo(thanhVienID, ngayTinhDiem, soNgayDuocGiuDiem, true);
                if (data != null && data.Rows.Count > 0)
                    tongDoanhSo = CommonLib.ConvertToDecimal(data.Rows[0]["TongDoanhSo"]);

                return tongDoanhSo;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Starts with one entry under key 0 saying no tier fits, and only a positive total is
        /// matched. Any tier whose inclusive range from MucDiemDatDuoc to MucDiemDatDuoc2 contains
        /// the total replaces the whole dictionary, so with overlapping ranges the last match in
        /// enumeration order wins. For example, a total of 5,000,000 against a tier spanning
        /// 1,000,000 to 10,000,000 with PhanTramCK 5 leaves one entry keyed 5. On error the
        /// dictionary is returned as it stood.
        /// </summary>
        public static Dictionary<decimal, string> GetHangTheDoanhSoText(Guid thanhVienID, DateTime ngayTinhDiem, int soNgayDuocGiuDiem)
        {
            Dictionary<decimal, string> kq = new Dictionary<decimal, string>();

            Decimal tongDoanhSo = TinhToanDoanhSo(thanhVienID, ngayTinhDiem, soNgayDuocGiuDiem);

            kq.Add(0, string.Format("D.số: {0} | Không có hạng thẻ phù hợp", tongDoanhSo.ToString("### ### ### ### ##0")));
            try
            {
                if (tongDoanhSo > 0)
                {
                    foreach (HangThe hangTheLoop in DanhMucHangThe.Instance)
                    {
                        if ((Decimal)hangTheLoop.MucDiemDatDuoc <= tongDoanhSo && tongDoanhSo <= (Decimal)hangTheLoop.MucDiemDatDuoc2)
                        {
                            kq.Clear();
                            kq.Add(hangTheLoop.PhanTramCK, string.Format("{0} | CK = {1}% | D.số: {2}", hangTheLoop.Ten, hangTheLoop.PhanTramCK.ToString("#####0"), tongDoanhSo.ToString("### ### ### ### ##0")));
                        }
                    }
                }

                return kq;
            }
            catch (Exception ex)
            {
                return kq; 
            }
        }

        /// <summary>
        /// Keeps one row for the voucher and deletes the others by ID, one DELETE each, and does
        /// nothing when there are fewer than two rows. The query has no ORDER BY, so the row kept
        /// is whichever one the database returns first. All errors are swallowed.
        /// </summary>
        public static void ChuanHoaDuLieu(Guid chungTuID)
        {
            try
            {
                DataTable dataA0_TheoDoiDiem = CommonLib.GetDataBySql(string.Format("SELECT ID FROM A0_TheoDoiDiem WHERE ChungTuID = '{0}'", chungTuID));
                if (dataA0_TheoDoiDiem != null && dataA0_TheoDoiDiem.Rows.Count >= 2)
                {
                    for (int i = 0; i < dataA0_TheoDoiDiem.Rows.Count; i++)
                    {
                        // With 3 rows, the row at index 0 survives and the rows at 1 and 2 are
                        // deleted.
                        if (i < 1) continue;
                        Guid idA0_TheoDoiDiem = CommonLib.ConvertToGuid(dataA0_TheoDoiDiem.Rows[i]["ID"]);

                        CommonLib.RunSQLNonQueryNoShowError(string.Format("DELETE FROM A0_TheoDoiDiem WHERE ID = '{0}'", idA0_TheoDoiDiem));
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Finds ChungTuID and SoChungTu pairs that occur more than once, ignoring a NULL ChungTuID
        /// or an empty SoChungTu. Each such voucher is then cleaned. The inner pass matches on
        /// ChungTuID alone, so it also deletes rows of that voucher that carry a different
        /// SoChungTu. Errors are swallowed.
        /// </summary>
        public static void ChuanHoaDuLieu()
        {
            try
            {
                string sql = @"SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM A0_TheoDoiDiem  
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' 
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1 
";
                DataTable data = CommonLib.GetDataBySql(sql);
                if (data != null && data.Rows.Count > 0)
                {
                    foreach (DataRow item in data.Rows)
                    {
                        Guid chungTuID = CommonLib.ConvertToGuid(item["ChungTuID"]);

                        ChuanHoaDuLieu(chungTuID);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
