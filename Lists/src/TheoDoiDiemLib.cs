/*
 * Static helpers over the A0_TheoDoiDiem table, keyed by ChungTuID. They cover an existence check,
 * an insert, an update and a delete. TinhToanDoanhSo sums SoTienNT for a ThanhVienID over a day
 * window built by GetBangDoanhSo, and GetHangTheDoanhSoText matches that sum against the
 * DanhMucHangThe ranges. The insert, update and existence check each open and close their own
 * SqlConnection; the other methods go through CommonLib. The two ChuanHoaDuLieu overloads remove
 * repeated rows from the TheoDoiDiem table. Error handling differs by method: the existence check
 * rethrows, writes show a MessageBox, reads return null or 0, and cleanup swallows errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;
using System.Windows.Forms;

namespace Lists
{
    public class TheoDoiDiemLib
    {
        /// <summary>
        /// Hàm dùng để kiểm tra xem chứng từ có tồn tại trong Database hay không
        /// </summary>
        public static bool CheckExistChungTuInDB(Guid chungTuID)
        {
            // The connection is closed in finally, so it is released even when a return inside the
            // try ends the call.
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                // COUNT(*) without GROUP BY always returns exactly one row, and SQL Server types
                // it as int, which the cast below relies on.
                cmd.CommandText = @"SELECT Count(*) AS NumOfRow FROM [A0_TheoDoiDiem] WHERE ChungTuID = @ChungTuID";
                cmd.CommandType = System.Data.CommandType.Text;   // Loại lệnh
                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ChungTuID"].Value = chungTuID;

                SqlDataReader cursor = cmd.ExecuteReader();
                if (cursor.Read())
                {
                    if ((int)cursor["NumOfRow"] > 0)
                    {
                        cursor.Close();
                        return true;
                    }
                    else
                    {
                        cursor.Close();
                        return false;
                    }
                }
                else
                {
                    cursor.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The error reaches the caller only after finally has closed the connection.
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Hàm dùng để thêm 1 record mới vào bảng A0_TheoDoiDiem
        /// </summary>
        public static void InsertToDB(Guid ThanhVienID, Guid ChungTuID, string SoChungTu, decimal SoTienNT, decimal DiemCong, decimal DiemTruMuaHang, decimal DiemTruTangQua)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // The method returns without writing only when DiemCong is at most 0 and both
                // deduction values are negative. For example, DiemCong 0, DiemTruMuaHang 0 and
                // DiemTruTangQua 0 still insert a row, because 0 < 0 is false.
                if (DiemCong <= 0 && DiemTruMuaHang < 0 && DiemTruTangQua < 0) return;
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                Guid newID = CustomGuid.NewSequentialId();
                cmd.CommandText = @"INSERT INTO [A0_TheoDoiDiem](ID, ThanhVienID, ChungTuID, SoChungTu, SoTienNT, DiemCong, DiemTruMuaHang, DiemTruTangQua, InsertDate, LastUpdated) 
     VALUES(@ID, @ThanhVienID, @ChungTuID, @SoChungTu, @SoTienNT, @DiemCong, @DiemTruMuaHang, @DiemTruTangQua, @InsertDate, @LastUpdated) 
";
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ID"].Value = newID;
                cmd.Parameters.Add(new SqlParameter("ThanhVienID", SqlDbType.UniqueIdentifier));
                // Guid.Empty is written as SQL NULL, not as an empty Guid value.
                if (ThanhVienID != Guid.Empty)
                    cmd.Parameters["ThanhVienID"].Value = ThanhVienID;
                else
                    cmd.Parameters["ThanhVienID"].Value = DBNull.Value;
                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                if (ChungTuID != Guid.Empty)
                    cmd.Parameters["ChungTuID"].Value = ChungTuID;
                else
                    cmd.Parameters["ChungTuID"].Value = DBNull.Value;
                // No size is given, so SqlClient infers the parameter length from the string
                // value.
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
                // InsertDate and LastUpdated come from two separate calls to GetSystemDateTime.
                cmd.Parameters["InsertDate"].Value = CommonLib.GetSystemDateTime();
                cmd.Parameters.Add(new SqlParameter("LastUpdated", SqlDbType.DateTime));
                cmd.Parameters["LastUpdated"].Value = CommonLib.GetSystemDateTime();
                // Any failure here is shown to the user and then swallowed.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi lưu điểm (InsertToDB): " + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Hàm dùng để cập nhật record trong bảng A0_TheoDoiDiem theo ChungTuID
        /// </summary>
        public static void UpdateToDBByChungTuID(Guid ThanhVienID, Guid ChungTuID, string SoChungTu, decimal SoTienNT, decimal DiemCong, decimal DiemTruMuaHang, decimal DiemTruTangQua, DateTime ngayChungTu)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Uses the same skip test as InsertToDB.
                if (DiemCong <= 0 && DiemTruMuaHang < 0 && DiemTruTangQua < 0) return;
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // This updates every row with the given ChungTuID. If no row matches, nothing is
                // written, and the affected-row count is ignored. A Guid.Empty ChungTuID becomes
                // NULL, and "= NULL" matches no rows.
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
                // Unlike InsertToDB, InsertDate takes ngayChungTu here, so after an update the
                // date window in GetBangDoanhSo tests the document date.
                cmd.Parameters["InsertDate"].Value = ngayChungTu;
                cmd.Parameters.Add(new SqlParameter("LastUpdated", SqlDbType.DateTime));
                cmd.Parameters["LastUpdated"].Value = CommonLib.GetSystemDateTime();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // As in InsertToDB, errors here are shown to the user and then swallowed.
                MessageBox.Show("Lỗi khi lưu điểm (UpdateToDBByChungTuID): " + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Hàm này dùng để xóa trong CSDL A0_TheoDoiDiem dựa vào ChungTuID
        /// </summary>
        public static void DeleteToDBByChungTuID(Guid chungTuID)
        {
            // Removes every row for this ChungTuID through CommonLib.
            string sql = string.Format(@"DELETE FROM [A0_TheoDoiDiem] WHERE ChungTuID = '{0}'", chungTuID);
            CommonLib.RunSQLNonQueryNoShowError(sql);
        }

        /// <summary>
        /// Hàm dùng để lấy bảng doanh số ra
        /// </summary>
        public static DataTable GetBangDoanhSo(Guid thanhVienID, DateTime ngayTinhDiem, int soNgayDuocGiuDiem, bool sumDiem)
        {
            try
            {
                DateTime dt = DateTime.Now;
                DataTable dtResult = null;
                // "1=1" keeps the WHERE clause valid when no ThanhVienID is given, so Guid.Empty
                // sums or lists rows for all members.
                string sqlConditionMaThanhVien = "1=1";
                if (thanhVienID != Guid.Empty) sqlConditionMaThanhVien = string.Format(@"A.ThanhVienID = '{0}'", thanhVienID);
                string sql = "";
                if (sumDiem)
                {
                    // The window includes both ends. It runs from ngayTinhDiem minus
                    // soNgayDuocGiuDiem days up to ngayTinhDiem, so day D with 30 covers D-30
                    // through D. CommonLib formats both bounds. SUM returns one row even when
                    // nothing matches, with TongDoanhSo NULL.
                    sql = string.Format(@"SELECT SUM(ISNULL(SoTienNT, 0)) TongDoanhSo 
FROM A0_TheoDoiDiem A LEFT JOIN A0_DMThanhVien B ON A.ThanhVienID = B.ID 
WHERE {0} 
   AND '{1}' <= A.InsertDate AND A.InsertDate <= '{2}'
",
                    sqlConditionMaThanhVien, CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem.AddDays(-soNgayDuocGiuDiem)), CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem));
                }
                else
                {
                    // SELECT * returns the columns of both joined tables, ordered by InsertDate.
                    sql = string.Format(@"SELECT * 
FROM A0_TheoDoiDiem A LEFT JOIN A0_DMThanhVien B ON A.ThanhVienID = B.ID 
WHERE {0} 
   AND '{1}' <= A.InsertDate AND A.InsertDate <= '{2}'
{3}",
                    sqlConditionMaThanhVien, CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem.AddDays(-soNgayDuocGiuDiem)), CommonLib.DateTimeRealDayForSQLToString(ngayTinhDiem)
, "ORDER BY A.InsertDate \n");
                }
                dtResult = CommonLib.GetDataBySql(sql);
                return dtResult;
            }
            catch (Exception)
            {
                // Any failure in building or running the query gives null, which TinhToanDoanhSo
                // treats as 0.
                return null;
            }
        }

        /// <summary>
        /// Hàm dùng để tính toán doanh số 
        /// </summary>
        public static decimal TinhToanDoanhSo(Guid thanhVienID, DateTime ngayTinhDiem, int soNgayDuocGiuDiem)
        {
            decimal doanhso = 0;
            try
            {
                DataTable dt = GetBangDoanhSo(thanhVienID, ngayTinhDiem, soNgayDuocGiuDiem, true);
                // The sum query yields a single row, and CommonLib.ConvertToDecimal converts its
                // TongDoanhSo value.
                if (dt != null && dt.Rows.Count > 0)
                    doanhso = CommonLib.ConvertToDecimal(dt.Rows[0]["TongDoanhSo"]);
                return doanhso;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Hàm dùng để trả về tương ứng bản {Hạng thẻ: Doanh số}
        /// </summary>
        public static Dictionary<decimal, string> GetHangTheDoanhSoText(Guid thanhVienID, DateTime ngayTinhDiem, int soNgayDuocGiuDiem)
        {
            Dictionary<decimal, string> dicResult = new Dictionary<decimal, string>();
            decimal doanhso = TinhToanDoanhSo(thanhVienID, ngayTinhDiem, soNgayDuocGiuDiem);
            // The default entry, with key 0, stays if no tier matches. The format groups digits in
            // threes separated by spaces, so 1234567 appears as 1 234 567.
            dicResult.Add(0, string.Format("D.số: {0} | Không có hạng thẻ phù hợp", doanhso.ToString("### ### ### ### ##0")));
            try
            {
                // A sum of zero or less skips the tier search and keeps the default entry.
                if (doanhso > 0)
                {
                    foreach (HangThe ht in DanhMucHangThe.Instance)
                    {
                        // Both range ends are inclusive. Each match clears the dictionary and adds
                        // its own entry, so the result always has one entry, and with overlapping
                        // ranges the last matching HangThe wins. "#####0" shows PhanTramCK without
                        // decimals, so 7.6 prints as 8.
                        if ((decimal)ht.MucDiemDatDuoc <= doanhso && doanhso <= (decimal)ht.MucDiemDatDuoc2)
                        {
                            dicResult.Clear();
                            dicResult.Add(ht.PhanTramCK, string.Format("{0} | CK = {1}% | D.số: {2}", ht.Ten, ht.PhanTramCK.ToString("#####0"), doanhso.ToString("### ### ### ### ##0")));
                        }
                    }
                }
                return dicResult;
            }
            catch (Exception)
            {
                // If the tier loop throws, the dictionary is returned as it stood at that moment.
                return dicResult;
            }
        }

        /// <summary>
        /// Hàm dùng để sửa lỗi trung chung từ chứng từ trong bảng TheoDoiDiem
        /// </summary>
        public static void ChuanHoaDuLieu(Guid chungTuID)
        {
            try
            {
                DataTable dt = CommonLib.GetDataBySql(string.Format(@"SELECT ID FROM TheoDoiDiem WHERE ChungTuID = '{0}'", chungTuID));
                // The first row returned is kept and each later row is deleted by its ID. The
                // query has no ORDER BY, so which row survives depends on the database's row
                // order. For example, 3 rows leave only row 0.
                if (dt != null && dt.Rows.Count >= 2)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i < 1) continue;
                        Guid id = CommonLib.ConvertToGuid(dt.Rows[i]["ID"]);
                        CommonLib.RunSQLNonQueryNoShowError(string.Format(@"DELETE FROM TheoDoiDiem WHERE ID = '{0}'", id));
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Chuẩn hóa dữ liệu
        /// </summary>
        public static void ChuanHoaDuLieu()
        {
            try
            {
                // Finds ChungTuID and SoChungTu pairs that occur more than once. Rows with a null
                // ChungTuID or an empty SoChungTu are ignored.
                string sql = @"SELECT COUNT(*) SoLan, ChungTuID, SoChungTu FROM TheoDoiDiem  
WHERE ChungTuID IS NOT NULL AND ISNULL(SoChungTu, '') <> '' 
GROUP BY ChungTuID, SoChungTu HAVING COUNT(*) > 1 
";
                DataTable dt = CommonLib.GetDataBySql(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    Guid id;
                    foreach (DataRow row in dt.Rows)
                    {
                        id = CommonLib.ConvertToGuid(row["ChungTuID"]);
                        // The per-ID overload deduplicates by ChungTuID alone, so rows with the
                        // same ChungTuID but a different SoChungTu are also cut down to one. If a
                        // ChungTuID appears in several groups, later calls find at most one row
                        // and delete nothing.
                        ChuanHoaDuLieu(id);
                    }
                }
            }
            catch (Exception)
            { }
        }
    }
}
