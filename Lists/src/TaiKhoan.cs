/*
 * Reads and writes one chart-of-accounts record held in a DataRow, and computes posting totals for
 * accounts straight from the database. The properties map named columns of the row, find the
 * parent account through DanhMucTaiKhoan.Instance, and derive the account's depth from that parent
 * chain. The static methods come in pairs: one opens a connection from
 * LocalSettings.ConnectString, creates a command and passes it to the overload taking a
 * SqlCommand, which sets the SQL text and parameters, reads one summed value and turns a NULL sum
 * into 0. Each command overload clears the parameters and closes its reader, so one command can be
 * passed to several of them in turn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Security.Principal;
using GeneralLibs;
using System.Windows.Forms;


namespace Lists
{
    /// <summary>
    /// Every property reads or writes _DataRow directly, so a change lands in the row given to the
    /// constructor; nothing in this class writes it back to the database.
    /// </summary>
    public class TaiKhoan : DoiTuong
    {
        public string SoHieu
        {
            // The cast throws InvalidCastException when the column holds DBNull, so rows given to
            // this class need SoHieu filled; Ten, TenTiengAnh and LaTaiKhoanCongNo behave the same
            // way.
            get { return (string)_DataRow["SoHieu"]; }
            set { _DataRow["SoHieu"] = value; }
        }
        
        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }
            set { _DataRow["Ten"] = value; }
        }

        public string TenTiengAnh
        {
            get { return (string)_DataRow["TenTiengAnh"]; }
            set { _DataRow["TenTiengAnh"] = value; }
        }

        public Guid TinhChatTaiKhoanID
        {
            // Any value that is not a Guid, DBNull included, reads as Guid.Empty, so a missing
            // link and an explicit empty Guid look the same to callers.
            get { return _DataRow["TinhChatTaiKhoanID"] is Guid ? (Guid)_DataRow["TinhChatTaiKhoanID"] : Guid.Empty; }
            // Writing Guid.Empty stores that Guid in the column, not DBNull.
            set { _DataRow["TinhChatTaiKhoanID"] = value;}
        }

        public bool LaTaiKhoanCongNo
        {
            get { return (bool)_DataRow["LaTaiKhoanCongNo"]; }
            set { _DataRow["LaTaiKhoanCongNo"] = value;}
        }

        /// <summary>
        /// Cache for CapTaiKhoan. 0 means the level has not been computed yet, since any computed
        /// level is at least 1.
        /// </summary>
        private int _CapTaiKhoan = 0;

        public TaiKhoan TaiKhoanCha
        {
            get {
                // Both DBNull and Guid.Empty mean no parent. Each read runs a new lookup by ID in
                // DanhMucTaiKhoan.Instance, so the result reflects that list at the time of the
                // call.
                if (_DataRow["TaiKhoanChaID"] is Guid && (Guid)_DataRow["TaiKhoanChaID"] != Guid.Empty)
                    return DanhMucTaiKhoan.Instance.GetByProperty("ID", _DataRow["TaiKhoanChaID"]);
                return null;
            }
            set
            {
                // Only the parent's ID is stored. Null clears the link with DBNull, which the
                // getter reads back as no parent.
                if (value != null)
                    _DataRow["TaiKhoanChaID"] = value.ID;
                else
                    _DataRow["TaiKhoanChaID"] = DBNull.Value;
            }
        }

        public int CapTaiKhoan
        {
            get {
                // The level is computed on the first read and then kept for this object's
                // lifetime; setting TaiKhoanCha afterwards leaves the cached value as it was.
                if (_CapTaiKhoan == 0)
                {
                    // Starts at 1 for this account and adds one for each ancestor found by walking
                    // TaiKhoanCha. For example, a root account gets 1, and an account whose parent
                    // has a parent that has none gets 1 + 2 = 3.
                    _CapTaiKhoan = 1;
                    TaiKhoan temp = this.TaiKhoanCha;
                    while (temp != null)
                    {
                        _CapTaiKhoan++;
                        temp = temp.TaiKhoanCha;
                    }
                }
                return _CapTaiKhoan; 
            }
        }

        /// <summary>
        /// The row is handed to DoiTuong, and the properties above reach it through _DataRow.
        /// </summary>
        public TaiKhoan(DataRow dataRow) : base(dataRow) { }
        
        #region Cac phuong thuc tinh toan

        /// <summary>
        /// Tinh so phat sinh No cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhNo(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Opens its own connection for this one query; the finally block closes it whether the
            // query returns or throws.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                return TinhSoPhatSinhNo(cmd, taiKhoanID, ngayBatDau, ngayKetThuc);

            }
            catch (Exception ex)
            {
                // Every failure here, including the CustomException from the command overload, is
                // replaced by a CustomException with one fixed message, so the database error text
                // does not reach the caller.
                throw new CustomException("Lỗi khi tính số phát sinh nợ tài khỏan");
            }
            finally
            {
                // Close ends the use of this connection; setting cnn to null afterwards changes
                // nothing further, since the variable goes out of scope.
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh No cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhNo(SqlCommand cmd, Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // Sums GiaTri over the debit rows (GhiNo) of the given account whose entry date
                // lies in the inclusive range NgayBatDau to NgayKetThuc. string.Format gets no
                // arguments and the text has no braces, so the SQL is used as written; a brace
                // added to it would make the call throw FormatException.
                cmd.CommandText = string.Format("SELECT SUM(GiaTri) AS PhatSinhNo "
                    + "FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID "
                    + "WHERE B.TaiKhoanID = @TaiKhoanID AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc");
                cmd.CommandType = System.Data.CommandType.Text;
                // Clearing first lets callers reuse one command across these methods; without it,
                // parameters left from an earlier call would still be attached.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);

                // SUM over no matching rows still returns one row, holding NULL. That NULL arrives
                // as DBNull and fails the decimal test below, giving 0. For example, two debit
                // rows of 150 and 50 in range give 200.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    decimal phatSinhNo;
                    if (dr.Read())
                    {
                        phatSinhNo = dr["PhatSinhNo"] is decimal ? (decimal)dr["PhatSinhNo"] : 0;
                    }
                    else
                        phatSinhNo = 0;

                    // The reader is closed before returning so that the same connection can run
                    // the next command given to it.
                    dr.Close();

                    return phatSinhNo;
                }


            }
            catch (SqlException ex)
            {
                // SQL Server errors become a CustomException whose text comes from
                // CustomException.GetSqlExceptionMessage. An existing CustomException is thrown
                // on, and any other exception is replaced by a plain Exception that carries only
                // its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh No cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        /// <param name="doiTuongNghiepVuID">ID cua doi tuong nghiep vu</param>
        public static decimal TinhSoPhatSinhNoTheoDoiTuong(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc, Guid doiTuongNghiepVuID)
        {
            // A SqlException from Open is mapped through GetSqlExceptionMessage here. Errors from
            // the command overload arrive already converted and pass on unchanged, so callers do
            // not get the fixed message used by TinhSoPhatSinhNo.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                return TinhSoPhatSinhNoTheoDoiTuong(cmd, taiKhoanID, ngayBatDau, ngayKetThuc, doiTuongNghiepVuID);

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh No cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        /// <param name="doiTuongNghiepVuID">ID cua doi tuong nghiep vu</param>
        public static decimal TinhSoPhatSinhNoTheoDoiTuong(SqlCommand cmd, Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc, Guid doiTuongNghiepVuID)
        {
            try
            {
                // Gives the same debit total as TinhSoPhatSinhNo, narrowed to entries whose
                // DoiTuongNghiepVuNoID equals the given ID. Entries linked only through
                // DoiTuongNghiepVuCoID are not counted here, unlike in
                // TinhSoPhatSinhCoTheoDoiTuong.
                cmd.CommandText = @"SELECT SUM(GiaTri) AS PhatSinhNo
                    FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID
                    WHERE B.TaiKhoanID = @TaiKhoanID AND @ngayBatDau <= Ngay AND Ngay <= @ngayKetThuc AND DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID";
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);

                SqlDataReader dr = cmd.ExecuteReader();
                decimal phatSinhNo;
                if (dr.Read())
                {
                    // A NULL sum, from no matching rows, is not a decimal, so it gives 0.
                    phatSinhNo = dr["PhatSinhNo"] is decimal ? (decimal)dr["PhatSinhNo"] : 0;
                }
                else
                    phatSinhNo = 0;
                dr.Close();

                return phatSinhNo;

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh Co cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhCo(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // A SqlException from Open or from the query becomes a CustomException with the mapped
            // text; every other failure gets one fixed message instead.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                return TinhSoPhatSinhCo(cmd, taiKhoanID, ngayBatDau, ngayKetThuc);

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh có tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh Co cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhCo(SqlCommand cmd, Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // The credit side of TinhSoPhatSinhNo: sums GiaTri over the GhiCo rows of the
                // account within the same inclusive date range.
                cmd.CommandText = string.Format("SELECT SUM(GiaTri) AS PhatSinhCo "
                    + "FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID "
                    + "WHERE B.TaiKhoanID = @TaiKhoanID AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc");
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);

                SqlDataReader dr = cmd.ExecuteReader();
                decimal phatSinhCo;
                if (dr.Read())
                {
                    // For example, credit rows of 300 and 120 in range give 420; with none, the
                    // NULL sum gives 0.
                    phatSinhCo = dr["PhatSinhCo"] is decimal ? (decimal)dr["PhatSinhCo"] : 0;
                }
                else
                    phatSinhCo = 0;
                dr.Close();

                return phatSinhCo;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh Co theo yeu to chi phi
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhCoTheoYeuTo(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc, Guid yeuToChiPhiID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // Uses the connection opened above, which the finally block closes after the total
                // is read.
                return TinhSoPhatSinhCoTheoYeuTo(cmd, taiKhoanID, ngayBatDau, ngayKetThuc, yeuToChiPhiID);

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh có tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh Co theo yeu to chi phi
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhCoTheoYeuTo(SqlCommand cmd, Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc, Guid yeuToChiPhiID)
        {
            try
            {
                // The credit total, narrowed to entries whose YeuToChiPhiID on ButToan matches. An
                // entry with a NULL YeuToChiPhiID never matches, since a comparison with NULL is
                // never true.
                cmd.CommandText = string.Format("SELECT SUM(GiaTri) AS PhatSinhCo "
                    + "FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID "
                    + "WHERE B.TaiKhoanID = @TaiKhoanID AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc AND A.YeuToChiPhiID = @YeuToChiPhiID");
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                cmd.Parameters.AddWithValue("YeuToChiPhiID", yeuToChiPhiID);

                SqlDataReader dr = cmd.ExecuteReader();
                decimal phatSinhCo;
                if (dr.Read())
                {
                    phatSinhCo = dr["PhatSinhCo"] is decimal ? (decimal)dr["PhatSinhCo"] : 0;
                }
                else
                    phatSinhCo = 0;
                dr.Close();

                return phatSinhCo;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh Co cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        /// <param name="doiTuongNghiepVuID">ID cua doi tuong nghiep vu</param>
        public static decimal TinhSoPhatSinhCoTheoDoiTuong(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc, Guid doiTuongNghiepVuID)
        {
            // Every failure, a mapped SQL error included, leaves this wrapper as a CustomException
            // with one fixed message.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                return TinhSoPhatSinhCoTheoDoiTuong(cmd, taiKhoanID, ngayBatDau, ngayKetThuc, doiTuongNghiepVuID);

            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh nợ tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh Co cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        /// <param name="doiTuongNghiepVuID">ID cua doi tuong nghiep vu</param>
        public static decimal TinhSoPhatSinhCoTheoDoiTuong(SqlCommand cmd, Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc, Guid doiTuongNghiepVuID)
        {
            try
            {
                // The credit total for entries tied to the business object on either side: a match
                // on DoiTuongNghiepVuNoID or on DoiTuongNghiepVuCoID counts. An entry matching on
                // both is not counted twice, because the OR only filters rows.
                cmd.CommandText = @"SELECT SUM(GiaTri) AS PhatSinhCo
                    FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID
                    WHERE B.TaiKhoanID = @TaiKhoanID AND @ngayBatDau <= Ngay AND Ngay <= @ngayKetThuc AND (DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID OR  DoiTuongNghiepVuCoID = @DoiTuongNghiepVuID )";
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);

                decimal phatSinhCo;
                // The using block disposes the reader even when reading throws; the explicit Close
                // inside it repeats what disposal does.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        phatSinhCo = dr["PhatSinhCo"] is decimal ? (decimal)dr["PhatSinhCo"] : 0;
                    }
                    else
                        phatSinhCo = 0;
                    dr.Close();
                }

                return phatSinhCo;

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh Bu tru cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhBuTru(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc, out bool duNo)
        {
            // Both outputs are set before the try so they are definitely assigned at the final
            // return. The catch always throws, so these defaults are never returned.
            decimal phatSinhBuTru = 0;
            duNo = true;

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			SqlTransaction trans = null;
            try
            {
                cnn.Open();
				
				// trans is bound to cmd and committed at the end. The two totals below come from
				// the overloads that take no command; each of them opens its own connection, so
				// those queries are not part of trans.
				trans = cnn.BeginTransaction();
				
                SqlCommand cmd = cnn.CreateCommand();
				cmd.Transaction = trans;
                
                decimal SoPhatSinhNo = 0;
                decimal SoPhatSinhCo = 0;

                // Those overloads turn any failure into a CustomException, which the SqlException
                // catch below does not take; it leaves this method after finally closes the
                // connection. The catch handles errors from Open, BeginTransaction and Commit.
                SoPhatSinhNo = TinhSoPhatSinhNo(taiKhoanID, ngayBatDau, ngayKetThuc);
                SoPhatSinhCo = TinhSoPhatSinhCo(taiKhoanID, ngayBatDau, ngayKetThuc);
                // Nets the two totals and reports which side is larger. Debit 500 and credit 200
                // give 300 with duNo true; debit 200 and credit 500 give 300 with duNo false.
                // Equal totals take the else branch and give 0 with duNo false.
                if (SoPhatSinhNo > SoPhatSinhCo)
                {
                    duNo = true;
                    phatSinhBuTru = SoPhatSinhNo - SoPhatSinhCo;
                }
                else
                {
                    duNo = false;
                    phatSinhBuTru = SoPhatSinhCo - SoPhatSinhNo;
                }

                trans.Commit();
				
            }
            catch (SqlException ex)
            {
				try
				{
					// Rollback may fail if the connection has already dropped. That failure is
					// only traced, so the original SQL error is still the one thrown. If Open or
					// BeginTransaction failed, trans is still null and there is nothing to roll back.
					if (trans != null) trans.Rollback();
				}
				catch (SqlException exRollback)
				{
					// Handle the exception if the transaction fails to rollback.
					// If there is no connection for this transaction. 
					if (trans.Connection != null)
					{
						Trace.WriteLine("An exception of type " + exRollback.GetType() +
							" was encountered while attempting to roll back the transaction.");
					}
				}

                // Only the message is kept; the SqlException's type and error numbers do not reach
                // the caller.
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }

            return phatSinhBuTru;
        }

        /// <summary>
        /// Tinh so phat sinh doi ung cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhDoiUng(Guid taiKhoanNoID, Guid taiKhoanCoID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // The connection opened above is closed by finally; any failure becomes a
                // CustomException with a fixed message.
                return TinhSoPhatSinhDoiUng(cmd, taiKhoanNoID, taiKhoanCoID, ngayBatDau, ngayKetThuc);

            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh có tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Phuong thuc nay dung cho phuong thuc Bu tru
        /// </summary>
        public static decimal TinhSoPhatSinhDoiUng(SqlCommand cmd, Guid taiKhoanNoID, Guid taiKhoanCoID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // Joins each entry's credit rows to its debit rows. taiKhoanNoID is matched
                // against the GhiCo account and taiKhoanCoID against the GhiNo account. Every
                // matching pair of rows adds GiaTri once, so an entry with two matching GhiCo rows
                // and one matching GhiNo row adds it twice.
                cmd.CommandText = string.Format(@"SELECT SUM(GiaTri) AS PhatSinhDoiUng 
FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID 
INNER JOIN GhiNo C ON A.ID = C.ButToanID 
WHERE B.TaiKhoanID = @TaiKhoanNoID AND C.TaiKhoanID = @TaiKhoanCoID AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc");
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanNoID", taiKhoanNoID);
                cmd.Parameters.AddWithValue("TaiKhoanCoID", taiKhoanCoID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);

                SqlDataReader dr = cmd.ExecuteReader();
                decimal phatSinhDoiUng;
                if (dr.Read())
                {
                    // A NULL sum means no entry links the two accounts in the range, and it gives
                    // 0.
                    phatSinhDoiUng = dr["PhatSinhDoiUng"] is decimal ? (decimal)dr["PhatSinhDoiUng"] : 0;
                }
                else
                    phatSinhDoiUng = 0;
                dr.Close();

                return phatSinhDoiUng;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh doi ung cua Bu Tru cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhDoiUngBuTru(Guid taiKhoanNoID, Guid taiKhoanCoID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // Both sums inside run on this one command and connection.
                return TinhSoPhatSinhDoiUngBuTru(cmd, taiKhoanNoID, taiKhoanCoID, ngayBatDau, ngayKetThuc);

            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh có tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Phuong thuc nay dung cho phuong thuc Bu tru
        /// </summary>
        public static decimal TinhSoPhatSinhDoiUngBuTru(SqlCommand cmd, Guid taiKhoanNoID, Guid taiKhoanCoID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Gives the net flow between two accounts. The first call uses the accounts as passed,
            // the second swaps them, and the second result is subtracted. For example, 700 one way
            // and 250 the other give 450; with those sums reversed the result is -450. Sharing cmd
            // works because each call clears its parameters and closes its reader.
            return TinhSoPhatSinhDoiUng(cmd, taiKhoanNoID, taiKhoanCoID, ngayBatDau, ngayKetThuc) - TinhSoPhatSinhDoiUng(cmd, taiKhoanCoID, taiKhoanNoID, ngayBatDau, ngayKetThuc);
        }
        /// <summary>
        /// Tinh so phat sinh doi ung cua mot tai khoan theo doi tuong nghiep vu
        /// </summary>
        public static decimal TinhSoPhatSinhDoiUngTheoDoiTuong(Guid doiTuongNghiepVuID, Guid taiKhoanNoID, Guid taiKhoanCoID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // The business object ID comes first here, ahead of the accounts, unlike the other
                // overloads in this file.
                return TinhSoPhatSinhDoiUngTheoDoiTuong(cmd, doiTuongNghiepVuID, taiKhoanNoID, taiKhoanCoID, ngayBatDau, ngayKetThuc);

            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh có tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh doi ung cua mot tai khoan theo doi tuong nghiep vu
        /// </summary>
        public static decimal TinhSoPhatSinhDoiUngTheoDoiTuong(SqlCommand cmd, Guid doiTuongNghiepVuID, Guid taiKhoanNoID, Guid taiKhoanCoID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // Uses the same pairing as TinhSoPhatSinhDoiUng, limited to entries whose business
                // object ID sits in DoiTuongNghiepVuNoID or DoiTuongNghiepVuCoID. The parentheses
                // keep the OR from bypassing the account and date conditions.
                cmd.CommandText = string.Format(@"SELECT SUM(GiaTri) AS PhatSinhDoiUng 
FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID 
INNER JOIN GhiNo C ON A.ID = C.ButToanID 
WHERE (A.DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID OR A.DoiTuongNghiepVuCoID = @DoiTuongNghiepVuID) AND B.TaiKhoanID = @TaiKhoanNoID AND C.TaiKhoanID = @TaiKhoanCoID AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc");
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                // Parameters are bound by name, so their order here need not follow the SQL.
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("TaiKhoanNoID", taiKhoanNoID);
                cmd.Parameters.AddWithValue("TaiKhoanCoID", taiKhoanCoID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);

                SqlDataReader dr = cmd.ExecuteReader();
                decimal phatSinhDoiUng;
                if (dr.Read())
                {
                    phatSinhDoiUng = dr["PhatSinhDoiUng"] is decimal ? (decimal)dr["PhatSinhDoiUng"] : 0;
                }
                else
                    phatSinhDoiUng = 0;
                dr.Close();

                return phatSinhDoiUng;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh doi ung No cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhDoiUngNo(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // Delegates to the command overload; any failure becomes a CustomException with a
                // fixed message.
                return TinhSoPhatSinhDoiUngNo(cmd, taiKhoanID, ngayBatDau, ngayKetThuc);

            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh có tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh doi ung No cua mot tai khoan
        /// </summary>
        public static decimal TinhSoPhatSinhDoiUngNo(SqlCommand cmd, Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // The query is the same as in TinhSoPhatSinhNo apart from the result column name
                // PhatSinhDoiUngNo. The read below must use that same name, because asking a
                // reader for a column it lacks throws IndexOutOfRangeException.
                cmd.CommandText = string.Format(@"SELECT SUM(GiaTri) AS PhatSinhDoiUngNo "
                    + "FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID "
                    + "WHERE B.TaiKhoanID = @TaiKhoanID AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc");
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);

                SqlDataReader dr = cmd.ExecuteReader();
                decimal phatSinhDoiUngNo;
                if (dr.Read())
                {
                    // A NULL or non-decimal sum gives 0.
                    phatSinhDoiUngNo = dr["PhatSinhDoiUngNo"] is decimal ? (decimal)dr["PhatSinhDoiUngNo"] : 0;
                }
                else
                    phatSinhDoiUngNo = 0;
                dr.Close();

                return phatSinhDoiUngNo;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Tinh so phat sinh doi ung Co cua mot tai khoan
        /// </summary>
        /// <param name="ngayBatDau">Ngay bat dau tinh toan</param>
        /// <param name="ngayKetThuc">Ngay ket thuc tinh toan</param>
        public static decimal TinhSoPhatSinhDoiUngCo(Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // The connection opened above is closed by finally whether the total is returned
                // or an error is thrown.
                return TinhSoPhatSinhDoiUngCo(cmd, taiKhoanID, ngayBatDau, ngayKetThuc);

            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi khi tính số phát sinh có tài khỏan");
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        /// <summary>
        /// Tinh so phat sinh doi ung Co cua mot tai khoan
        /// </summary>
        public static decimal TinhSoPhatSinhDoiUngCo(SqlCommand cmd, Guid taiKhoanID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                // The credit counterpart of TinhSoPhatSinhDoiUngNo, the same as TinhSoPhatSinhCo
                // apart from the alias PhatSinhDoiUngCo that is read back below.
                cmd.CommandText = string.Format(@"SELECT SUM(GiaTri) AS PhatSinhDoiUngCo "
                    + "FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID "
                    + "WHERE B.TaiKhoanID = @TaiKhoanID AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc");
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);

                SqlDataReader dr = cmd.ExecuteReader();
                decimal phatSinhDoiUngCo;
                if (dr.Read())
                {
                    // For example, credit rows of 80 and 20 in range give 100; no rows give 0.
                    phatSinhDoiUngCo = dr["PhatSinhDoiUngCo"] is decimal ? (decimal)dr["PhatSinhDoiUngCo"] : 0;
                }
                else
                    phatSinhDoiUngCo = 0;
                dr.Close();

                return phatSinhDoiUngCo;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
    }

}
