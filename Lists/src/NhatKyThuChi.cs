/*
 * Runs read-only reports over ledger entries in ButToan. Receipts are entries debited to an
 * account coded exactly 1111 or starting 112, and credited to an account outside the 111/112
 * prefixes. Payments are the mirror case: entries credited to a 111/112 account and debited
 * elsewhere. Each report has two overloads: one opens its own connection from
 * LocalSettings.ConnectString, and the other reuses a caller's SqlCommand so several reports can
 * share one connection. The SqlCommand overload rewrites CommandText, CommandType and Parameters
 * on every call and leaves the command's other settings as the caller set them. SQL errors become
 * CustomException with a message from CustomException.GetSqlExceptionMessage.
 */
using System;
using System.Data.SqlClient;
using GeneralLibs;
using System.Data;
using System.Windows.Forms;


namespace Lists
{
    /// <summary>
    /// Stateless static class. Every member builds its SQL on the command it is given, so no call
    /// depends on an earlier one. In the SQL, A is the ledger entry, B is its debit account, C is
    /// its credit account, D is the source document and E is the business party linked through
    /// DoiTuongNghiepVu1ID.
    /// </summary>
    public class NhatKyThuChi
    {
        /// <summary>
        /// Tìm kiếm nhật ký thu tiền
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static DataTable NhatKyThuTien(DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            // The connection belongs to this method alone. It is opened here and closed in the
            // finally block, so the returned DataTable stays usable after the connection is gone.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // Delegates to the SqlCommand overload so the query text and its parameters are
                // defined in one place.
                return NhatKyThuTien(cmd, ngayBatDau, ngayKetThuc, doiTuongCondition);
            }
            catch (Exception)
            {
                // Any failure, including a CustomException with a specific SQL message from the
                // inner overload, is replaced by this one generic message. Callers of this
                // overload never see which SQL error happened.
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                // Runs on success and on failure. Close is called even when Open itself threw,
                // which SqlConnection allows on a connection that never opened.
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tìm kiếm nhật ký thu tiền
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static DataTable NhatKyThuTien(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            try
            {
                // doiTuongCondition is pasted into the WHERE clause as it stands, so it must be a
                // complete SQL boolean expression over the aliases A to E, for example E.ID = 5.
                // B.SoHieu LIKE '1111' has no wildcard, so it matches only the code 1111, while C
                // excludes every code starting 111 or 112. The inner joins to ChungTu and
                // DoiTuongNghiepVu drop any entry with no document or no linked party. Both date
                // bounds are inclusive. There is no ORDER BY, so row order is up to the server.
                cmd.CommandText = String.Format("SELECT E.Ma MaDoiTuong, E.Ten TenDoiTuong, A.NgayGhiSo , D.So, A.Ngay, A.DienGiai,  \n" +
                                                "B.SoHieu SoHieuTaiKhoanNo, C.SoHieu SoHieuTaiKhoanCo, A.GiaTri  \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu LIKE '1111' OR B.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID AND (C.SoHieu NOT LIKE '111%' AND C.SoHieu NOT LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID\t \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID\t\t\t \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc  \n" +
                                                "       AND {0}  \n", doiTuongCondition);
                cmd.CommandType = CommandType.Text;
                // A caller may reuse this command for several reports. Without clearing, the
                // second AddWithValue of NgayBatDau would create a duplicate parameter and the
                // command would fail.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // SqlDataAdapter.Fill opens the command's connection if it is closed and closes it
                // again afterwards. This overload therefore also works on a closed connection,
                // unlike the overloads that call ExecuteReader.
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // The table gets one column per SELECT alias: MaDoiTuong, TenDoiTuong, NgayGhiSo,
                // So, Ngay, DienGiai, SoHieuTaiKhoanNo, SoHieuTaiKhoanCo and GiaTri. When no entry
                // matches, the table has these columns and zero rows.
                da.Fill(dt);
                return dt;
            }
            catch (SqlException exSql)
            {
                // Only SQL errors are translated into a readable CustomException. The translation
                // relies on the shared helper in GeneralLibs.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is rewrapped as
                // a plain Exception that carries only the original message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Tìm kiếm nhật ký thu tiền
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static DataTable NhatKyThuTien(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Same open, delegate and close pattern as the filtered version, without a party
            // condition.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // Calls the three-argument SqlCommand overload, so the result covers every party
                // with a linked document.
                return NhatKyThuTien(cmd, ngayBatDau, ngayKetThuc);
            }
            catch (Exception)
            {
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tìm kiếm nhật ký thu tiền
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static DataTable NhatKyThuTien(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // Same receipt filter and columns as the filtered overload but with no extra WHERE
                // term. String.Format here has no arguments and only returns the text. Even
                // without a party filter, the inner joins to D and E still drop entries that lack
                // a document or a linked party.
                cmd.CommandText = String.Format("SELECT E.Ma MaDoiTuong, E.Ten TenDoiTuong, A.NgayGhiSo , D.So, A.Ngay, A.DienGiai,  \n" +
                                                "B.SoHieu SoHieuTaiKhoanNo, C.SoHieu SoHieuTaiKhoanCo, A.GiaTri  \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu LIKE '1111' OR B.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID AND (C.SoHieu NOT LIKE '111%' AND C.SoHieu NOT LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID\t \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID\t\t\t \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc  \n");
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Empty results give an empty table with the full column schema, not null.
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
                return dt;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #region tổng thu
        /// <summary>
        /// Tổng thu của nhật ký thu tiền
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongThu(DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            // Opens a private connection for one aggregate query and closes it in finally.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // The SqlCommand overload uses ExecuteReader, which needs an open connection. That
                // is why Open must come before this call.
                return TongThu(cmd, ngayBatDau, ngayKetThuc, doiTuongCondition);
            }
            catch (Exception)
            {
                // This replaces any inner CustomException message with the generic one, so the
                // detailed SQL text stays inside.
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tổng thu của nhật ký thu tiền
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongThu(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            try
            {
                // Uses exactly the joins and WHERE clause of the filtered NhatKyThuTien. For the
                // same dates and condition, this sum equals the total of the GiaTri column in that
                // journal table. A change to one query's filter must be made in the other as well,
                // or the totals and the listings will disagree.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhNo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu LIKE '1111' OR B.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID AND (C.SoHieu NOT LIKE '111%' AND C.SoHieu NOT LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID\t \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID\t\t\t \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc  \n" +
                                                "       AND {0}  \n", doiTuongCondition);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // ExecuteReader needs the connection to be open already. A closed connection
                // throws InvalidOperationException, which the catch below rewraps as a plain
                // Exception.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                // A SUM without GROUP BY always returns exactly one row. The else branch only
                // covers a result that has no row at all.
                if (dr.Read())
                {
                    // SUM over zero matching rows gives DBNull, which is not a decimal, so the
                    // total becomes 0. For example, a date range with no receipts returns 0 rather
                    // than throwing an invalid cast.
                    if (dr["PhatSinhNo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhNo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Closing the reader frees the connection for the caller's next command. Unless
                // multiple active result sets are enabled, a second ExecuteReader on the same
                // connection would fail while this reader is still open.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                // SQL failures, such as a malformed doiTuongCondition, arrive here and come out as
                // CustomException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                // Reached for non-SQL failures, such as running the reader on a closed connection.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Tổng thu của nhật ký thu tiền
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongThu(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Opens its own connection for the unfiltered receipt total and closes it in finally
            // on every path.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // Delegates to the overload without a party condition.
                return TongThu(cmd, ngayBatDau, ngayKetThuc);
            }
            catch (Exception)
            {
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tổng thu của nhật ký thu tiền
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongThu(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // Matches the unfiltered NhatKyThuTien query, so this total equals the sum of
                // GiaTri in that table for the same dates.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhNo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu LIKE '1111' OR B.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID AND (C.SoHieu NOT LIKE '111%' AND C.SoHieu NOT LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID\t \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID\t\t\t \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc  \n");
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // The reader returns a single aggregate column named PhatSinhNo.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                if (dr.Read())
                {
                    // DBNull from an empty SUM falls into the else branch and gives 0.
                    if (dr["PhatSinhNo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhNo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Must close before returning so a shared connection can run the next command.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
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
        /// Tính tổng thu từ bán hàng
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongThuBanHang(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // The credit side is narrowed to the exact codes 131 or 5111 by equality, so
                // sub-accounts such as 1311 are not counted. The debit side is the same 1111 or
                // 112-prefix set as the other receipt queries. There is no party condition, but
                // the joins to D and E still drop entries with no document or no linked party.
                // Only a SqlCommand overload exists, so the caller must supply a command on an
                // open connection.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhNo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu LIKE '1111' OR B.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID AND (C.SoHieu = '131' OR C.SoHieu = '5111')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID\t \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID\t\t\t \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc  \n");
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Needs an open connection, as with every ExecuteReader-based total here.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                if (dr.Read())
                {
                    // A non-decimal value, including DBNull when nothing matches, yields 0.
                    if (dr["PhatSinhNo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhNo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Frees the caller's connection for further commands.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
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
        /// Tính tổng thu theo tài khoản đối ứng
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="dmTKDoiTung"></param>
        /// <returns></returns>
        public static decimal TongThuTheoTaiKhoanDoiUng(DateTime ngayBatDau, DateTime ngayKetThuc, DanhMucTaiKhoan dmTKDoiTung)
        {
            // Opens a private connection, delegates and closes it in finally.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // The account list is passed through unchanged. Building the SQL condition happens
                // in the SqlCommand overload.
                return TongThuTheoTaiKhoanDoiUng(cmd, ngayBatDau, ngayKetThuc, dmTKDoiTung);
            }
            catch (Exception)
            {
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tính tổng thu theo tài khoản đối ứng
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="dmTKDoiTung"></param>
        /// <returns></returns>
        public static decimal TongThuTheoTaiKhoanDoiUng(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc, DanhMucTaiKhoan dmTKDoiTung)
        {
            try
            {
                // Builds an OR chain of prefix matches on the credit account C. For SoHieu values
                // 511 and 711, the loop yields "(C.SoHieu LIKE '511%' OR C.SoHieu LIKE '711%' OR
                // ". The trim below then produces "(C.SoHieu LIKE '511%' OR C.SoHieu LIKE
                // '711%')". Because these are prefix matches, 511 also selects 5111, 5112 and so
                // on.
                string condition = "(";
                foreach (TaiKhoan tkDoiTung in dmTKDoiTung)
                {
                    // Each code is doubled on single quotes, so an apostrophe in SoHieu stays
                    // inside the SQL string literal. Convert.ToString on a boxed null gives an
                    // empty string. Every element of the list is cast to TaiKhoan by the foreach.
                    condition += String.Format("C.SoHieu LIKE '{0}%' OR ", Convert.ToString((object)tkDoiTung.SoHieu).Replace("'", "''"));
                }
                // Removes exactly the four characters of the trailing " OR " and closes the
                // parenthesis opened before the loop.
                if (condition.EndsWith(" OR "))
                    condition = condition.Substring(0, condition.Length - 4) + ")";
                // Unlike TongThu, this query has no joins to ChungTu or DoiTuongNghiepVu. Entries
                // without a document or a linked party are therefore included, and its total can
                // exceed TongThu for the same dates. The debit side keeps the same 1111 or
                // 112-prefix rule.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhNo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu LIKE '1111' OR B.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID AND {0}\n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc  \n", condition);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // The date parameters are the only bound values. The account codes are already
                // written into the SQL text.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                if (dr.Read())
                {
                    // DBNull from an empty SUM becomes 0.
                    if (dr["PhatSinhNo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhNo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Releases the connection before returning the total.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                // A malformed condition or a database error comes out as CustomException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion
        #region Số tiền chi
        /// <summary>
        /// Tìm kiếm nhật ký chi tiền
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="doiTuongCondition"></param>
        /// <returns></returns>
        public static DataTable NhatKyChiTien(DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            // Opens its own connection for the filtered payment journal and closes it in finally.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // Delegates to the SqlCommand overload, which holds the payment query.
                return NhatKyChiTien(cmd, ngayBatDau, ngayKetThuc, doiTuongCondition);
            }
            catch (Exception)
            {
                // Any inner error, whatever its detail, is reported to callers with this single
                // fixed message.
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tìm kiếm nhật ký chi
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="doiTuongCondition"></param>
        /// <returns></returns>
        public static DataTable NhatKyChiTien(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            try
            {
                // Mirror of the receipt journal. The credit account C must start with 111 or 112,
                // and the debit account B must start with neither. Unlike the receipt side, C uses
                // a wildcard on 111, so every 111 sub-account counts. doiTuongCondition is
                // inserted verbatim and must be a SQL boolean over the aliases A to E. The columns
                // returned match NhatKyThuTien, so one grid layout can show both journals.
                cmd.CommandText = String.Format("SELECT E.Ma MaDoiTuong, E.Ten TenDoiTuong, A.NgayGhiSo , D.So, A.Ngay, A.DienGiai,  \n" +
                                                "B.SoHieu SoHieuTaiKhoanNo, C.SoHieu SoHieuTaiKhoanCo, A.GiaTri  \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu NOT LIKE'111%' AND B.SoHieu NOT LIKE'112%') \n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID  AND (C.SoHieu LIKE '111%' OR C.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc \n" +
                                                "       AND {0}  \n", doiTuongCondition);
                cmd.CommandType = CommandType.Text;
                // Clearing stops parameters from an earlier report on the same command from piling
                // up or clashing.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Fill works whether the connection is open or closed, and it leaves the
                // connection in the state it found it in.
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
                return dt;
            }
            catch (SqlException exSql)
            {
                // SQL errors, including those caused by the inserted condition, are translated
                // here.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                // Non-SQL exceptions other than CustomException keep only their message when
                // rethrown.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Tìm kiếm nhật ký chi
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static DataTable NhatKyChiTien(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Unfiltered version. It opens its own connection and always closes it in finally.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // Uses the overload with no party condition.
                return NhatKyChiTien(cmd, ngayBatDau, ngayKetThuc);
            }
            catch (Exception)
            {
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tìm kiếm nhật ký chi
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static DataTable NhatKyChiTien(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // Same payment filter and columns as the filtered overload, without the extra
                // WHERE term. The inner joins to D and E still exclude entries with no document or
                // no linked party.
                cmd.CommandText = String.Format("SELECT E.Ma MaDoiTuong, E.Ten TenDoiTuong, A.NgayGhiSo , D.So, A.Ngay, A.DienGiai,  \n" +
                                                "B.SoHieu SoHieuTaiKhoanNo, C.SoHieu SoHieuTaiKhoanCo, A.GiaTri  \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu NOT LIKE'111%' AND B.SoHieu NOT LIKE'112%') \n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID  AND (C.SoHieu LIKE '111%' OR C.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc \n");
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Returns an empty table with the full column schema when no payments fall in the
                // date range.
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
                return dt;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Tổng chi của nhật ký chi tiền
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="doiTuongCondition"></param>
        /// <returns></returns>
        public static decimal TongChi(DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            // Opens a private connection for the filtered payment total and closes it in finally.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // The SqlCommand overload runs ExecuteReader, so the connection must be open
                // before this call.
                return TongChi(cmd, ngayBatDau, ngayKetThuc, doiTuongCondition);
            }
            catch (Exception)
            {
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tổng chi của nhật ký chi tiền
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="doiTuongCondition"></param>
        /// <returns></returns>
        public static decimal TongChi(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc, string doiTuongCondition)
        {
            try
            {
                // Same joins and WHERE as the filtered NhatKyChiTien, so this sum equals the
                // GiaTri total of that journal for the same arguments. The aggregate column is
                // named PhatSinhCo rather than PhatSinhNo, and the reader below must use that same
                // alias.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhCo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu NOT LIKE'111%' AND B.SoHieu NOT LIKE'112%') \n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID  AND (C.SoHieu LIKE '111%' OR C.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc \n" +
                                                "       AND {0}  \n", doiTuongCondition);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Requires an open connection, because readers do not open it themselves.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                if (dr.Read())
                {
                    // A SUM over no rows gives DBNull and results in 0. The local variable keeps
                    // the name tongThu even though it holds a payment total.
                    if (dr["PhatSinhCo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhCo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Closes the reader so the connection is free for the caller's next command.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                // Turns database errors into CustomException with a readable message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                // Passes through CustomException and rewraps every other exception as a plain
                // Exception.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Tổng chi của nhật ký chi tiền
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongChi(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Unfiltered payment total on a private connection, closed in finally.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // Delegates to the overload without a party condition.
                return TongChi(cmd, ngayBatDau, ngayKetThuc);
            }
            catch (Exception)
            {
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tổng chi của nhật ký chi tiền
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongChi(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // Matches the unfiltered NhatKyChiTien filter, including its joins to D and E.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhCo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu NOT LIKE'111%' AND B.SoHieu NOT LIKE'112%') \n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID  AND (C.SoHieu LIKE '111%' OR C.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc \n");
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Expects an open connection.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                if (dr.Read())
                {
                    // If no payment matches, the DBNull result becomes 0.
                    if (dr["PhatSinhCo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhCo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Releases the connection for further use.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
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
        /// Tính tổng chi mua hàng
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <returns></returns>
        public static decimal TongChiMuaHang(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // The debit side must be exactly 331 or 1561, matched by equality, so sub-accounts
                // of those codes are excluded. The credit side keeps the 111/112 prefix rule of
                // the other payment queries. Only a SqlCommand overload exists, so the caller must
                // supply a command on an open connection.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhCo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu = '331' OR B.SoHieu = '1561') \n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID  AND (C.SoHieu LIKE '111%' OR C.SoHieu LIKE '112%')\n" +
                                                "\t\tINNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
                                                "\t\tINNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID \n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc \n");
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Runs the single-row aggregate on the caller's connection.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                if (dr.Read())
                {
                    // DBNull from an empty sum gives 0.
                    if (dr["PhatSinhCo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhCo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Closes the reader so the caller can run another command on the same connection.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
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
        /// Tính tổng chi theo tài khoản đối ứng
        /// </summary>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="dmTKDoiTung"></param>
        /// <returns></returns>
        public static decimal TongChiTheoTaiKhoanDoiUng(DateTime ngayBatDau, DateTime ngayKetThuc, DanhMucTaiKhoan dmTKDoiTung)
        {
            // Opens its own connection, delegates, and closes the connection in finally.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // Passes the account list through to the SqlCommand overload, which builds the
                // condition.
                return TongChiTheoTaiKhoanDoiUng(cmd, ngayBatDau, ngayKetThuc, dmTKDoiTung);
            }
            catch (Exception)
            {
                throw new CustomException("Lỗi khi thống kê Nhật ký thu tiền");
            }
            finally
            {
                con.Close();
                con = null;
            }
        }
        /// <summary>
        /// Tính tổng chi theo tài khoản đối ứng
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="ngayBatDau"></param>
        /// <param name="ngayKetThuc"></param>
        /// <param name="dmTKDoiTung"></param>
        /// <returns></returns>
        public static decimal TongChiTheoTaiKhoanDoiUng(SqlCommand cmd, DateTime ngayBatDau, DateTime ngayKetThuc, DanhMucTaiKhoan dmTKDoiTung)
        {
            try
            {
                // Same OR-chain construction as TongThuTheoTaiKhoanDoiUng, but applied to the
                // debit account B. For codes 331 and 1561, the result is "(B.SoHieu LIKE '331%' OR
                // B.SoHieu LIKE '1561%')", which also matches their sub-accounts.
                string condition = "(";
                foreach (TaiKhoan tkDoiTung in dmTKDoiTung)
                {
                    // Apostrophes in each code are doubled so the value stays a single SQL
                    // literal.
                    condition += String.Format("B.SoHieu LIKE '{0}%' OR ", Convert.ToString((object)tkDoiTung.SoHieu).Replace("'", "''"));
                }
                // Removes the final " OR " (4 characters) and adds the closing parenthesis.
                if (condition.EndsWith(" OR "))
                    condition = condition.Substring(0, condition.Length - 4) + ")";
                // This query has no joins to ChungTu or DoiTuongNghiepVu. It therefore counts
                // entries that TongChi would drop, and the two totals can differ for the same
                // dates.
                cmd.CommandText = String.Format("SELECT SUM(A.GiaTri) PhatSinhCo \n" +
                                                "FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND {0} \n" +
                                                "\t\tINNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID  AND (C.SoHieu LIKE '111%' OR C.SoHieu LIKE '112%')\n" +
                                                "WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc \n", condition);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                // Requires an open connection on the caller's command.
                SqlDataReader dr = cmd.ExecuteReader();
                decimal tongThu;
                if (dr.Read())
                {
                    // The PhatSinhCo alias must match the name in the SELECT. A DBNull from no
                    // matches gives 0.
                    if (dr["PhatSinhCo"] is decimal)
                        tongThu = (decimal)dr["PhatSinhCo"];
                    else
                        tongThu = 0;
                }
                else
                    tongThu = 0;
                // Closing the reader leaves the shared connection free for the next command.
                dr.Close();
                return tongThu;
            }
            catch (SqlException exSql)
            {
                // Database errors, including any from the generated condition, leave as
                // CustomException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                // Non-SQL exceptions other than CustomException are rewrapped as a plain Exception
                // with the original message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
    }
}
