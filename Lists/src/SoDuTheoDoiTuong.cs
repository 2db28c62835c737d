/*
 * Keeps per-partner account balances: each object holds a debit and a credit balance for one
 * account, one business partner and one freezing point, and can be computed from the database or
 * written to the SoDuTheoDoiTuong table. The computing methods net the figures of the stored
 * procedure Select_SoDuTaiKhoanTheoDoiTuong to a single side, and the period overload then adds
 * debit and credit postings from ButToan joined with GhiNo and GhiCo. Each piece of work has an
 * overload that takes an open SqlCommand, so a caller can chain reads and writes on one connection
 * and transaction. The other overloads open a connection of their own and close it in finally. On
 * success each reading method closes its reader, so the next call can reuse the same command.
 */
using GeneralLibs;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace Lists
{
    /// <summary>
    /// An instance is a plain value holder with no row or table behind it; its key is the triple
    /// ThoiDiemKhoaSoID, TaiKhoanID, DoiTuongNghiepVuID that InsertOrUpdate2DB and GetFromDB use to
    /// find the stored row.
    /// </summary>
    public class SoDuTheoDoiTuong
    {
        #region Protected fields ==>
        protected Guid _ThoiDiemKhoaSoID;
        protected Guid _TaiKhoanID;
        protected Guid _DoiTuongNghiepVuID;
        #endregion

        #region Properties
        /// <summary>
        /// Lấy/Gán thời mốc khóa sổ mà giá trị được tính đến
        /// </summary>
        public Guid ThoiDiemKhoaSoID
        {
            get { return _ThoiDiemKhoaSoID; }
            set { _ThoiDiemKhoaSoID = value; }
        }
        /// <summary>
        /// Lấy tài khoản của số dư
        /// </summary>
        public Guid TaiKhoanID
        {
            get { return _TaiKhoanID; }
            set { _TaiKhoanID = value; }
        }
        /// <summary>
        /// Ghi số dự của đối tượng nghiệp vụ nào (Đối tượng nghiệp vụ No, đối tượng nghiệp vụ Có tùy thuộc vào tài khoản cụ thể)
        /// </summary>
        public Guid DoiTuongNghiepVuID
        {
            get { return _DoiTuongNghiepVuID; }
            set { _DoiTuongNghiepVuID = value; }
        }
        private decimal _DuNo;
        /// <summary>
        /// Lấy, gán dư nợ của đối tượng
        /// </summary>
        public decimal DuNo
        {
            get { return _DuNo; }
            set { _DuNo = value; }
        }
        private decimal _DuCo;
        /// <summary>
        /// Lấy, gán dư có của đối tượng
        /// </summary>
        public decimal DuCo
        {
            get { return _DuCo; }
            set { _DuCo = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Writes this balance in a transaction of its own: it opens a connection from
        /// LocalSettings.ConnectString, runs the command overload on a command bound to that
        /// transaction, and commits only if that call returns normally.
        /// </summary>
        public virtual void InsertOrUpdate2DB()
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                SqlCommand command = connection.CreateCommand();
                command.Transaction = transaction;

                // The command overload already turns its SQL errors into CustomException, so the
                // SqlException catch below only sees failures of Open, BeginTransaction and
                // Commit; a CustomException passes straight on to the finally.
                this.InsertOrUpdate2DB(command);
                transaction.Commit();
            }
            catch (SqlException ex)
            {
                try
                {
                    // If Open or BeginTransaction failed, transaction is still null here and
                    // there is nothing to roll back.
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex2)
                {
                    // A failed rollback is written to the trace output when the transaction still
                    // has a connection; either way the original SqlException is then rethrown as a
                    // plain Exception carrying only its message.
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine("An exception of type " + ex2.GetType() +
                               " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new Exception(ex.Message);
            }
            finally
            {
                // Close runs on every path, including when Open itself failed.
                connection.Close();
            }
        }


        /// <summary>
        /// Replaces the stored balance for this key by deleting any existing row and inserting a
        /// fresh one with the current DuNo and DuCo, so calling it twice leaves a single row
        /// holding the last values. The caller owns the command: it must be attached to an open
        /// connection, and also to the caller's transaction if the delete and the insert should
        /// stand or fall together.
        /// </summary>
        public virtual void InsertOrUpdate2DB(SqlCommand cmd)
        {
            try
            {
                cmd.CommandText = "DELETE FROM SoDuTheoDoiTuong WHERE ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID AND TaiKhoanID = @TaiKhoanID AND DoiTuongNghiepVuID = @DoiTuongNghiepVuID";
                // The command may arrive from CalculateFromDB with CommandType.StoredProcedure
                // still set, as ThucHienKhoaSo passes it straight on; without this reset the
                // DELETE text would be sent as a procedure name. The INSERT below relies on the
                // same setting.
                cmd.CommandType = CommandType.Text;
                // The shared command still carries the parameters of its previous statement, which
                // would otherwise be sent along with these.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemKhoaSoID", this.ThoiDiemKhoaSoID);
                cmd.Parameters.AddWithValue("TaiKhoanID", this.TaiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", this.DoiTuongNghiepVuID);
                cmd.ExecuteNonQuery();

                //Tạo mới số dư
                cmd.CommandText = "INSERT INTO SoDuTheoDoiTuong(ThoiDiemKhoaSoID, TaiKhoanID, DoiTuongNghiepVuID, DuNo, DuCo) " +
                                  "VALUES(@ThoiDiemKhoaSoID, @TaiKhoanID, @DoiTuongNghiepVuID, @DuNo, @DuCo)";

                // The insert declares UniqueIdentifier and Decimal types explicitly instead of
                // letting AddWithValue infer them; the key values are the same ones the delete
                // used.
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemKhoaSoID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ThoiDiemKhoaSoID"].Value = this.ThoiDiemKhoaSoID;
                cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["TaiKhoanID"].Value = this.TaiKhoanID;
                cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["DoiTuongNghiepVuID"].Value = this.DoiTuongNghiepVuID;
                cmd.Parameters.Add(new SqlParameter("DuNo", SqlDbType.Decimal));
                cmd.Parameters["DuNo"].Value = this.DuNo;
                cmd.Parameters.Add(new SqlParameter("DuCo", SqlDbType.Decimal));
                cmd.Parameters["DuCo"].Value = this.DuCo;
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // SQL errors become CustomException with the message built by
                // GetSqlExceptionMessage; any other exception, unless it is already a
                // CustomException, is rethrown as a plain Exception that keeps only its message.
                // The other methods here end with the same pattern.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reads the stored balance for one key. A missing row is not an error: the result still
        /// carries the three keys, with DuNo and DuCo set to zero, so callers cannot tell an absent
        /// row from a stored zero balance.
        /// </summary>
        public static SoDuTheoDoiTuong GetFromDB(SqlCommand cmd, Guid thoiDiemKhoaSoID, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            try
            {
                cmd.CommandText = "SELECT * FROM SoDuTheoDoiTuong \n" +
                                  "WHERE ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID AND TaiKhoanID = @TaiKhoanID AND DoiTuongNghiepVuID = @DoiTuongNghiepVuID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemKhoaSoID", thoiDiemKhoaSoID);
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);

                SqlDataReader dataReader = cmd.ExecuteReader();
                SoDuTheoDoiTuong ret = new SoDuTheoDoiTuong();
                ret.ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
                ret.TaiKhoanID = taiKhoanID;
                ret.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                // Only the first row is read. DuNo and DuCo must be non-NULL decimal columns,
                // because the direct casts fail on DBNull.
                if (dataReader.Read())
                {
                    ret.DuNo = (decimal)dataReader["DuNo"];
                    ret.DuCo = (decimal)dataReader["DuCo"];
                }
                else
                {
                    ret.DuNo = 0;
                    ret.DuCo = 0;
                }

                // The reader is closed before returning because by default a SqlConnection allows
                // only one open reader at a time, and callers reuse the command.
                dataReader.Close();

                return ret;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Opens a connection without a transaction and closes it here; the work is done
        /// by the overload that takes a command.
        /// </summary>
        public static SoDuTheoDoiTuong CalculateFromDB(DateTime thoiDiem, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                return CalculateFromDB(cmd, thoiDiem, taiKhoanID, doiTuongNghiepVuID);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Computes the balance at a single instant from Select_SoDuTaiKhoanTheoDoiTuong and nets
        /// it to one side. For example, procedure totals of DuNo 500 and DuCo 200 give DuNo 300 and
        /// DuCo 0; equal totals fall to the else branch and give zero on both sides. With no row
        /// returned, both stay at their default of zero. ThoiDiemKhoaSoID is not set here;
        /// ThucHienKhoaSo assigns it before writing the result.
        /// </summary>
        public static SoDuTheoDoiTuong CalculateFromDB(SqlCommand cmd, DateTime thoiDiem, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            try
            {
                SoDuTheoDoiTuong ret = new SoDuTheoDoiTuong();

                #region Get so du dau ky
                cmd.CommandText = "Select_SoDuTaiKhoanTheoDoiTuong";
                // The same command also runs text queries elsewhere, so the command type is set on
                // every call.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);

                SqlDataReader dataReader = cmd.ExecuteReader();

                ret.TaiKhoanID = taiKhoanID;
                ret.DoiTuongNghiepVuID = doiTuongNghiepVuID;

                if (dataReader.Read())
                {
                    if ((decimal)dataReader["DuNo"] > (decimal)dataReader["DuCo"])
                    {
                        ret.DuNo = (decimal)dataReader["DuNo"] - (decimal)dataReader["DuCo"];
                        ret.DuCo = 0;
                    }
                    else
                    {
                        ret.DuCo = (decimal)dataReader["DuCo"] - (decimal)dataReader["DuNo"];
                        ret.DuNo = 0;
                    }
                }
                dataReader.Close();
                #endregion

                return ret;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Connection-owning wrapper for the period overload, with the same open, delegate and
        /// close steps as the single-instant one.
        /// </summary>
        public static SoDuTheoDoiTuong CalculateFromDB(DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                return CalculateFromDB(cmd, thoiDiemDau, thoiDiemCuoi, taiKhoanID, doiTuongNghiepVuID);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Computes a balance over a period. It takes the netted balance at thoiDiemDau from the
        /// stored procedure, then adds the debits posted to this account against this partner as
        /// debtor and the credits posted against it as creditor, both with Ngay between thoiDiemDau
        /// and thoiDiemCuoi inclusive. Unlike the single-instant overload, it does not net the
        /// result again, so both sides can be nonzero: an opening DuNo of 100 with period debits of
        /// 50 and credits of 80 gives DuNo 150 and DuCo 80. ThoiDiemKhoaSoID is left unset.
        /// </summary>
        public static SoDuTheoDoiTuong CalculateFromDB(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            try
            {
                SoDuTheoDoiTuong ret = new SoDuTheoDoiTuong();
                SoDuTheoDoiTuong soDuTaiKhoanDauKy = new SoDuTheoDoiTuong();
                SoDuTheoDoiTuong soDuTaiKhoanTrongKy = new SoDuTheoDoiTuong();

                #region Get so du dau ky
                cmd.CommandText = "Select_SoDuTaiKhoanTheoDoiTuong";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiemDau);
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);

                SqlDataReader dataReader = cmd.ExecuteReader();

                if (dataReader.Read())
                {
                    if ((decimal)dataReader["DuNo"] > (decimal)dataReader["DuCo"])
                    {
                        soDuTaiKhoanDauKy.DuNo = (decimal)dataReader["DuNo"] - (decimal)dataReader["DuCo"];
                        soDuTaiKhoanDauKy.DuCo = 0;
                    }
                    else
                    {
                        soDuTaiKhoanDauKy.DuCo = (decimal)dataReader["DuCo"] - (decimal)dataReader["DuNo"];
                        soDuTaiKhoanDauKy.DuNo = 0;
                    }
                }
                dataReader.Close();
                #endregion

                #region Get phat sinh no trong ky
                // Debits come from the GhiNo rows of this account whose entry in ButToan names the
                // partner in DoiTuongNghiepVuNoID; the credit query below mirrors this with GhiCo
                // and DoiTuongNghiepVuCoID.
                cmd.CommandText = "SELECT PhatSinhNoTrongKy = SUM(GiaTri) \n" +
                                  "FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID \n" +
                                  "WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID AND (@ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi)";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                dataReader = cmd.ExecuteReader();
                if (dataReader.Read())
                {
                    // SUM over no matching rows returns NULL, which arrives as DBNull rather than
                    // decimal, so a period without postings counts as zero instead of failing the
                    // cast.
                    if (dataReader["PhatSinhNoTrongKy"] is decimal)
                        soDuTaiKhoanTrongKy.DuNo = (decimal)dataReader["PhatSinhNoTrongKy"];
                    else
                        soDuTaiKhoanTrongKy.DuNo = 0;
                }
                dataReader.Close();
                #endregion

                #region Get phat sinh có trong ky
                cmd.CommandText = "SELECT PhatSinhCoTrongKy = SUM(GiaTri) \n" +
                                  "FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID \n" +
                                  "WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuCoID = @DoiTuongNghiepVuID AND (@ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi)";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                dataReader = cmd.ExecuteReader();
                if (dataReader.Read())
                {
                    if (dataReader["PhatSinhCoTrongKy"] is decimal)
                        soDuTaiKhoanTrongKy.DuCo = (decimal)dataReader["PhatSinhCoTrongKy"];
                    else
                        soDuTaiKhoanTrongKy.DuCo = 0;
                }
                dataReader.Close();
                #endregion

                ret.TaiKhoanID = taiKhoanID;
                ret.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                ret.DuCo = soDuTaiKhoanDauKy.DuCo + soDuTaiKhoanTrongKy.DuCo;
                ret.DuNo = soDuTaiKhoanDauKy.DuNo + soDuTaiKhoanTrongKy.DuNo;

                return ret;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// What is owed to the partner at thoiDiem after netting all its debt accounts
        /// (LaTaiKhoanCongNo) against each other: credit balances minus debit balances, so a
        /// supplier the business owes 300 and who owes back 100 gives 200, and a partner who owes
        /// the business gives a negative amount.
        /// </summary>
        public static decimal CalculatorCongNoSauBuTru(DateTime thoiDiem, Guid doiTuongNghiepVuID)
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                decimal congNo = 0;
                // The account list comes from the in-memory DanhMucTaiKhoan table, not from the
                // database; with no row flagged LaTaiKhoanCongNo the result is 0. One command is
                // reused for every account, which works because CalculateFromDB closes its reader
                // each time.
                foreach (DataRow row in DanhMucTaiKhoan.Instance.DataTable.Select("LaTaiKhoanCongNo = 1"))
                {
                    SoDuTheoDoiTuong soDu = CalculateFromDB(cmd, thoiDiem, (Guid)row["ID"], doiTuongNghiepVuID);
                    // CalculateFromDB nets each account to one side, so DuCo - DuNo is that
                    // account's signed balance: one account with DuCo 50 and another with DuNo 20
                    // add up to 30.
                    congNo += soDu.DuCo - soDu.DuNo;
                }
                return congNo;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
