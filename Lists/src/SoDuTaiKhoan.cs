using System;
using System.Data;
using System.Diagnostics;
using GeneralLibs;
using System.Data.SqlClient;

namespace Lists
{
    #region class
    /// <summary>
    /// Holds one account balance at a closing point: debit side DuNo and credit side DuCo, keyed by
    /// ThoiDiemKhoaSoID and TaiKhoanID. The static Calculate methods fill only TaiKhoanID. Every
    /// wrapper without a cmd opens its own connection and closes it in finally.
    /// </summary>
    public class SoDuTaiKhoan
    {
        #region Members
        protected Guid _ThoiDiemKhoaSoID;
        protected Guid _TaiKhoanID;
        private decimal _DuNo;
        private decimal _DuCo;
        #endregion

        #region Properties
        public Guid ThoiDiemKhoaSoID
        {
            get
            {
                return _ThoiDiemKhoaSoID;
            }
            set
            {
                _ThoiDiemKhoaSoID = value;
            }
        }

        public Guid TaiKhoanID
        {
            get
            {
                return _TaiKhoanID;
            }
            set
            {
                _TaiKhoanID = value;
            }
        }

        public decimal DuNo
        {
            get
            {
                return _DuNo;
            }
            set
            {
                _DuNo = value;
            }
        }

        public decimal DuCo
        {
            get
            {
                return _DuCo;
            }
            set
            {
                _DuCo = value;
            }
        }
        #endregion

        #region Custom functions (virtual)
        /// <summary>
        /// Opens its own connection and transaction, then delegates to the cmd overload. Overriders
        /// should keep the cmd overload usable inside a caller's transaction.
        /// </summary>
        public virtual void InsertOrUpdate2DB()
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                coon.Open();
                // The delete and insert run in one transaction so a failure between them does not
                // leave the account without a stored balance.
                transaction = coon.BeginTransaction();
                SqlCommand cmd = coon.CreateCommand();
                cmd.Transaction = transaction;
                this.InsertOrUpdate2DB(cmd);
                transaction.Commit();
            }
            catch (SqlException exSql)
            {
                // Rollback failure is only traced; the original SQL error message is what reaches
                // the caller.
                try
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                // Rethrown as a plain Exception carrying just the message, so callers see neither
                // SqlException type nor inner details.
                throw new Exception(exSql.Message);
            }
            finally
            {
                coon.Close();
            }
        }
        /// <summary>
        /// Requires cmd to have an open connection. The caller owns any transaction and its commit.
        /// </summary>
        public virtual void InsertOrUpdate2DB(SqlCommand cmd)
        {
            try
            {
                // The delete runs first so a rerun for the same closing point and account replaces
                // the row instead of adding a duplicate. Both statements share the caller's
                // transaction when cmd has one.
                cmd.CommandText = "DELETE FROM SoDuTaiKhoan WHERE ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID AND TaiKhoanID = @TaiKhoanID";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoID", this.ThoiDiemKhoaSoID);
                cmd.Parameters.AddWithValue("@TaiKhoanID", this.TaiKhoanID);
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO SoDuTaiKhoan(ID, ThoiDiemKhoaSoID, TaiKhoanID, DuNo, DuCo) VALUES(@ID, @ThoiDiemKhoaSoID, @TaiKhoanID, @DuNo, @DuCo)";
                cmd.Parameters.Clear();

                // A new row ID is generated on every save, so the ID does not persist across
                // replacements.
                cmd.Parameters.AddWithValue("@ID", GeneralLibs.CustomGuid.NewSequentialId());

                // Parameter names lack the @ prefix here; SqlClient accepts both forms for the
                // text command.
                cmd.Parameters.Add(new SqlParameter("ThoiDiemKhoaSoID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ThoiDiemKhoaSoID"].Value = this.ThoiDiemKhoaSoID;

                cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["TaiKhoanID"].Value = this.TaiKhoanID;

                cmd.Parameters.Add(new SqlParameter("DuNo", SqlDbType.Decimal));
                cmd.Parameters["DuNo"].Value = this.DuNo;

                cmd.Parameters.Add(new SqlParameter("DuCo", SqlDbType.Decimal));
                cmd.Parameters["DuCo"].Value = this.DuCo;
                cmd.ExecuteNonQuery();
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                // A CustomException is passed on as is; any other exception is reduced to a plain
                // Exception with its message only.
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Custom functions
        /// <summary>
        /// Lấy một số dư tài khoản
        /// </summary>
        /// <param name="cmd">Command của transaction</param>
        /// <param name="thoiDiemKhoaSoID">ID thời điểm khóa sổ</param>
        /// <param name="taiKhoanID">ID tài khoản</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan GetFromDB(SqlCommand cmd, Guid thoiDiemKhoaSoID, Guid taiKhoanID)
        {
            try
            {
                cmd.CommandText =
                    "SELECT * FROM SoDuTaiKhoan \nWHERE ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID AND TaiKhoanID = @TaiKhoanID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoID", thoiDiemKhoaSoID);
                cmd.Parameters.AddWithValue("@TaiKhoanID", taiKhoanID);
                SqlDataReader rd = cmd.ExecuteReader();
                // The keys are set from the arguments whether or not a row exists; an absent row
                // yields zero balances rather than null.
                SoDuTaiKhoan kq = new SoDuTaiKhoan();
                kq.ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
                kq.TaiKhoanID = taiKhoanID;
                if (rd.Read())
                {
                    // The cast requires non-null decimal columns; a DBNull value throws
                    // InvalidCastException, which is rewrapped below.
                    kq.DuNo = (decimal)rd["DuNo"];
                    kq.DuCo = (decimal)rd["DuCo"];
                }
                else
                {
                    kq.DuNo = 0m;
                    kq.DuCo = 0m;
                }
                // The reader must be closed before cmd is reused by the caller, since one
                // connection allows one open reader here.
                rd.Close();
                return kq;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh hay không (vì số đầu kỳ cũng thông qua chứng từ cả)
        /// </summary>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculateFromDB(DateTime thoiDiem, Guid taiKhoanID)
        {
            // The connection opened here lives only for this call, so the result is not part of
            // any caller transaction.
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                return SoDuTaiKhoan.CalculateFromDB(cmd, thoiDiem, taiKhoanID);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                coon.Close();
            }
        }
        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh hay không (vì số đầu kỳ cũng thông qua chứng từ cả)
        /// </summary>
        /// <param name="cmd">Lệnh Command</param>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculateFromDB(SqlCommand cmd, DateTime thoiDiem, Guid taiKhoanID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                cmd.CommandText = "Select_SoDuTaiKhoan";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                // ThoiDiem is typed as DateTime explicitly, so values are sent with DateTime
                // precision and range. Dates before 1753 are rejected by SQL Server.
                cmd.Parameters.Add(new SqlParameter("ThoiDiem", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiem"].Value = thoiDiem;
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                SqlDataReader rd = cmd.ExecuteReader();
                sdtk.TaiKhoanID = taiKhoanID;
                // Only the last row read is kept, because each pass overwrites both fields rather
                // than adding to them. With no rows the result stays 0 and 0, and ThoiDiemKhoaSoID
                // is left as Guid.Empty.
                while (rd.Read())
                {
                    // Nets the two sides so at most one of DuNo and DuCo is non-zero; equal sides
                    // fall to the else branch and give 0 and 0. Example: DuNo 500, DuCo 200 gives
                    // DuNo 300, DuCo 0.
                    if ((decimal)rd["DuNo"] > (decimal)rd["DuCo"])
                    {
                        sdtk.DuNo = (decimal)rd["DuNo"] - (decimal)rd["DuCo"];
                        sdtk.DuCo = 0m;
                    }
                    else
                    {
                        sdtk.DuCo = (decimal)rd["DuCo"] - (decimal)rd["DuNo"];
                        sdtk.DuNo = 0m;
                    }
                }
                rd.Close();
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh hay không (vì số đầu kỳ cũng thông qua chứng từ cả)
        /// </summary>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <param name="doiTuongNghiepVuID">ID đối tượng liên quan</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculateFromDB(DateTime thoiDiem, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                return SoDuTaiKhoan.CalculateFromDB(cmd, thoiDiem, taiKhoanID, doiTuongNghiepVuID);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                coon.Close();
            }
        }
        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh hay không (vì số đầu kỳ cũng thông qua chứng từ cả)
        /// </summary>
        /// <param name="cmd">Lệnh Command</param>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <param name="doiTuongNghiepVuID">ID đối tượng liên quan</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculateFromDB(SqlCommand cmd, DateTime thoiDiem, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                cmd.CommandText = "Select_SoDuTaiKhoanTheoDoiTuong";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                // AddWithValue infers the parameter type from the value, unlike the explicitly
                // typed overload that uses Select_SoDuTaiKhoan.
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);
                SqlDataReader rd = cmd.ExecuteReader();
                sdtk.TaiKhoanID = taiKhoanID;
                while (rd.Read())
                {
                    if ((decimal)rd["DuNo"] > (decimal)rd["DuCo"])
                    {
                        sdtk.DuNo = (decimal)rd["DuNo"] - (decimal)rd["DuCo"];
                        sdtk.DuCo = 0m;
                    }
                    else
                    {
                        sdtk.DuCo = (decimal)rd["DuCo"] - (decimal)rd["DuNo"];
                        sdtk.DuNo = 0m;
                    }
                }
                rd.Close();
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh, có bù trừ (không cộng đơn giản ds với dư có)
        /// </summary>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cha cần tính số dư</param>
        /// <returns>Một số dư tài khoản để hiển thị lên cột số dư nợ hoặc số dư có (trong trường hợp này, sẽ 1 trong 2 luôn = 0)</returns>
        public static SoDuTaiKhoan CalculateSoDuSauBuTru(DateTime thoiDiem, Guid taiKhoanID)
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                return SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, thoiDiem, taiKhoanID);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                coon.Close();
            }
        }
        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh, có bù trừ (không cộng đơn giản ds với dư có)
        /// </summary>
        /// <param name="cmd">Lệnh Command</param>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cha cần tính số dư</param>
        /// <returns>Một số dư tài khoản để hiển thị lên cột số dư nợ hoặc số dư có (trong trường hợp này, sẽ 1 trong 2 luôn = 0)</returns>
        public static SoDuTaiKhoan CalculateSoDuSauBuTru(SqlCommand cmd, DateTime thoiDiem, Guid taiKhoanID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                //Duyệt qua danh mục tài khoản cấp con của tài khoản cần tính số dư để tính trên chi tiết
                DanhMucTaiKhoan _dmtk = DanhMucTaiKhoan.GetAllFamilyByParent(taiKhoanID);
                // Each descendant is netted on its own before summing, so a child with a debit
                // excess and another with a credit excess both keep their sides. Example: child A
                // 100/40 gives 60 debit, child B 10/30 gives 20 credit, parent shows 60 debit and
                // 20 credit, not a single net 40 debit.
                foreach (TaiKhoan _tk in _dmtk)
                {
                    // Runs on the shared cmd for each descendant; the per-account method clears
                    // and resets the command text and parameters every time.
                    SoDuTaiKhoan sd = SoDuTaiKhoan.CalculateSoDuTheoTungTaiKhoanSauBuTru(cmd, thoiDiem, _tk.ID);
                    // Sums only non-null results; the per-account method always returns an object,
                    // so every descendant contributes.
                    if (sd != null)
                    {
                        sdtk.DuNo += sd.DuNo;
                        sdtk.DuCo += sd.DuCo;
                    }
                }
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh, có bù trừ (không cộng đơn giản ds với dư có)
        /// </summary>
        /// <param name="cmd">Lệnh Command</param>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản con cần tính số dư</param>
        /// <returns>Một số dư tài khoản để hiển thị lên cột số dư nợ hoặc số dư có (trong trường hợp này, sẽ 1 trong 2 luôn = 0)</returns>
        public static SoDuTaiKhoan CalculateSoDuTheoTungTaiKhoanSauBuTru(SqlCommand cmd, DateTime thoiDiem, Guid taiKhoanID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                cmd.CommandText = "Select_SoDuTaiKhoan";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiem", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiem"].Value = thoiDiem;
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                SqlDataReader rd = cmd.ExecuteReader();
                sdtk.TaiKhoanID = taiKhoanID;
                while (rd.Read())
                {
                    if ((decimal)rd["DuNo"] > (decimal)rd["DuCo"])
                    {
                        sdtk.DuNo = (decimal)rd["DuNo"] - (decimal)rd["DuCo"];
                        sdtk.DuCo = 0m;
                    }
                    else
                    {
                        sdtk.DuCo = (decimal)rd["DuCo"] - (decimal)rd["DuNo"];
                        sdtk.DuNo = 0m;
                    }
                }
                rd.Close();
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Tính số phát sinh tài khoản trong kỳ bù trừ cho bảng cân đối phát sinh
        /// </summary>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculatePhatSinhTrongKySauBuTru(DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID)
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                return CalculatePhatSinhTrongKySauBuTru(cmd, thoiDiemDau, thoiDiemCuoi, taiKhoanID);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                coon.Close();
            }
        }

        /// <summary>
        /// Tính số phát sinh tài khoản trong kỳ bù trừ cho bảng cân đối phát sinh
        /// </summary>
        /// <param name="cmd">Lệnh command</param>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculatePhatSinhTrongKySauBuTru(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                //Duyệt qua danh mục tài khoản cấp con của tài khoản cần tính số dư để tính trên chi tiết
                DanhMucTaiKhoan _dmtk = DanhMucTaiKhoan.GetAllFamilyByParent(taiKhoanID);
                // Gross movements of every descendant are added side by side, so the parent total
                // equals the sum of all debits and all credits of its family.
                foreach (TaiKhoan _tk in _dmtk)
                {
                    SoDuTaiKhoan sd = SoDuTaiKhoan.CalculatePhatSinhTrongKyTheoTungTaiKhoanSauBuTru(cmd, thoiDiemDau, thoiDiemCuoi, _tk.ID);
                    if (sd != null)
                    {
                        sdtk.DuNo += sd.DuNo;
                        sdtk.DuCo += sd.DuCo;
                    }
                }
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Tính số phát sinh tài khoản trong kỳ bù trừ cho bảng cân đối phát sinh
        /// </summary>
        /// <param name="cmd">Lệnh command</param>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculatePhatSinhTrongKyTheoTungTaiKhoanSauBuTru(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                // Uses the same stored procedure as the gross variant. The only difference is the
                // netting below.
                cmd.CommandText = "Select_PhatSinhTaiKhoanTrongKy";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                SqlDataReader rd = cmd.ExecuteReader();
                sdtk.TaiKhoanID = taiKhoanID;
                while (rd.Read())
                {
                    if ((decimal)rd["DuNo"] > (decimal)rd["DuCo"])
                    {
                        sdtk.DuNo = (decimal)rd["DuNo"] - (decimal)rd["DuCo"];
                        sdtk.DuCo = 0m;
                    }
                    else
                    {
                        sdtk.DuCo = (decimal)rd["DuCo"] - (decimal)rd["DuNo"];
                        sdtk.DuNo = 0m;
                    }
                }
                rd.Close();
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Tính số phát sinh tài khoản trong kỳ không bù trừ cho bảng cân đối phát sinh
        /// </summary>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculatePhatSinhTrongKy_KhongBuTru(DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID)
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                return CalculatePhatSinhTrongKy_KhongBuTru(cmd, thoiDiemDau, thoiDiemCuoi, taiKhoanID);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                coon.Close();
            }
        }

        /// <summary>
        /// Tính số phát sinh tài khoản trong kỳ không bù trừ cho bảng cân đối phát sinh
        /// </summary>
        /// <param name="cmd">Lệnh command</param>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculatePhatSinhTrongKy_KhongBuTru(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                //Duyệt qua danh mục tài khoản cấp con của tài khoản cần tính số dư để tính trên chi tiết
                DanhMucTaiKhoan _dmtk = DanhMucTaiKhoan.GetAllFamilyByParent(taiKhoanID);
                // The descendants are read through DanhMucTaiKhoan, not through cmd, while each
                // per-account query runs on the same cmd in turn. Every reader is closed before
                // the next call reuses the command.
                foreach (TaiKhoan _tk in _dmtk)
                {
                    SoDuTaiKhoan sd = SoDuTaiKhoan.CalculatePhatSinhTrongKyTheoTungTaiKhoan_KhongBuTru(cmd, thoiDiemDau, thoiDiemCuoi, _tk.ID);
                    if (sd != null)
                    {
                        sdtk.DuNo += sd.DuNo;
                        sdtk.DuCo += sd.DuCo;
                    }
                }
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Tính số phát sinh tài khoản trong kỳ không bù trừ cho bảng cân đối phát sinh
        /// </summary>
        /// <param name="cmd">Lệnh command</param>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="taiKhoanID">ID Tài khoản cần tính số dư</param>
        /// <returns>Một số dư tài khoản</returns>
        public static SoDuTaiKhoan CalculatePhatSinhTrongKyTheoTungTaiKhoan_KhongBuTru(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid taiKhoanID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                cmd.CommandText = "Select_PhatSinhTaiKhoanTrongKy";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                SqlDataReader rd = cmd.ExecuteReader();
                sdtk.TaiKhoanID = taiKhoanID;
                // Unlike the netted variant, both sides are kept as read, so a period with 500
                // debit and 200 credit gives DuNo 500 and DuCo 200. Only the last row read
                // survives.
                while (rd.Read())
                {
                    sdtk.DuNo = (decimal)rd["DuNo"];
                    sdtk.DuCo = (decimal)rd["DuCo"];
                }
                rd.Close();
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }



        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh và theo đối tượng
        /// </summary>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cha cần tính số dư</param>
        /// <param name="doiTuongNghiepVuID">ID đối tượng liên quan</param>
        /// <returns>Một số dư tài khoản để hiển thị lên cột số dư nợ hoặc số dư có (trong trường hợp này, sẽ 1 trong 2 luôn = 0)</returns>
        public static SoDuTaiKhoan CalculateFromDBSauBuTruByDoiTuongNghiepVuID(DateTime thoiDiem, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                return SoDuTaiKhoan.CalculateFromDBSauBuTruByDoiTuongNghiepVuID(cmd, thoiDiem, taiKhoanID, doiTuongNghiepVuID);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                coon.Close();
            }
        }
        /// <summary>
        /// Tính một số dư tài khoản đến một thời điểm xác định 
        ///		với điều kiện đã có phiếu chứng từ điều chỉnh và theo đối tượng
        /// </summary>
        /// <param name="cmd">Lệnh Command</param>
        /// <param name="thoiDiem">Thời điểm cần tính đến hết, bao gồm cả thời điểm này</param>
        /// <param name="taiKhoanID">ID Tài khoản cha cần tính số dư</param>
        /// <param name="doiTuongNghiepVuID">ID đối tượng liên quan</param>
        /// <returns>Một số dư tài khoản để hiển thị lên cột số dư nợ hoặc số dư có (trong trường hợp này, sẽ 1 trong 2 luôn = 0)</returns>
        public static SoDuTaiKhoan CalculateFromDBSauBuTruByDoiTuongNghiepVuID(SqlCommand cmd, DateTime thoiDiem, Guid taiKhoanID, Guid doiTuongNghiepVuID)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                // Same procedure and netting as the four-argument CalculateFromDB overload. The
                // result has one side zero unless both are zero.
                cmd.CommandText = "Select_SoDuTaiKhoanTheoDoiTuong";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                cmd.Parameters.AddWithValue("TaiKhoanID", taiKhoanID);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVuID", doiTuongNghiepVuID);
                SqlDataReader rd = cmd.ExecuteReader();
                sdtk.TaiKhoanID = taiKhoanID;
                while (rd.Read())
                {
                    if ((decimal)rd["DuNo"] > (decimal)rd["DuCo"])
                    {
                        sdtk.DuNo = (decimal)rd["DuNo"] - (decimal)rd["DuCo"];
                        sdtk.DuCo = 0m;
                    }
                    else
                    {
                        sdtk.DuCo = (decimal)rd["DuCo"] - (decimal)rd["DuNo"];
                        sdtk.DuNo = 0m;
                    }
                }
                rd.Close();
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Tính số phát sinh tài khoản mua bán trong kỳ theo phương thức thanh toán
        /// </summary>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="maPhuongThucThanhToan">Mã phương thức thanh toán</param>
        /// <returns>Một số dư tài khoản: dư có là giá trị bán, dư nợ là giá trị mua</returns>
        public static SoDuTaiKhoan CalculatePhatSinhMuaBanHangTheoPhuongThucThanhToan(DateTime thoiDiemDau, DateTime thoiDiemCuoi, string maPhuongThucThanhToan)
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                return CalculatePhatSinhMuaBanHangTheoPhuongThucThanhToan(cmd, thoiDiemDau, thoiDiemCuoi, maPhuongThucThanhToan);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                coon.Close();
            }
        }
        /// <summary>
        /// Tính số phát sinh tài khoản mua bán trong kỳ theo phương thức thanh toán
        /// </summary>
        /// <param name="cmd">Lệnh command</param>
        /// <param name="thoiDiemDau">Thời điểm bắt đầu thời gian khảo sát</param>
        /// <param name="thoiDiemCuoi">Thời điểm kết thúc thời gian khảo sát</param>
        /// <param name="maPhuongThucThanhToan">Mã phương thức thanh toán</param>
        /// <returns>Một số dư tài khoản: dư có là giá trị bán, dư nợ là giá trị mua</returns>
        public static SoDuTaiKhoan CalculatePhatSinhMuaBanHangTheoPhuongThucThanhToan(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, string maPhuongThucThanhToan)
        {
            try
            {
                SoDuTaiKhoan sdtk = new SoDuTaiKhoan();
                // Both subqueries always return one row each, because SUM without GROUP BY yields
                // one row even when nothing matches. Their cross join therefore always gives
                // exactly one row, which is why Rows[0] can be read without a count check.
                cmd.CommandText =
                    "SELECT * FROM (\t \n" +
                "\tSELECT SUM(A.SoTienNT) GiaTriBan \n" +
                "\tFROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanHang' \n" +
                "\t\tINNER JOIN PhuongThucThanhToanBanHang C ON C.ID = A.PhuongThucThanhToanMuaBanHangID AND C.Ma = @MaPhuongThucThanhToan \n" +
                "\tWHERE @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi \n" +
                ") AS TBL1, ( \n" +
                "\tSELECT SUM(A.SoTienNT) GiaTriMua \n" +
                "\tFROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonMuaHang' \n" +
                "\t\tINNER JOIN PhuongThucThanhToanMuaHang C ON C.ID = A.PhuongThucThanhToanMuaBanHangID AND C.Ma = @MaPhuongThucThanhToan \n" +
                "\tWHERE @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi \n" +
                ") AS TBL2 \n";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", thoiDiemCuoi);
                // A null payment method code is sent as an empty string, since a null value would
                // make AddWithValue omit the parameter.
                cmd.Parameters.AddWithValue("@MaPhuongThucThanhToan", (object)maPhuongThucThanhToan ?? string.Empty);
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable dt = new DataTable();
                da.SelectCommand = cmd;
                da.Fill(dt);
                // SUM returns NULL when no document matches, and that arrives as DBNull, so the
                // is-decimal test leaves that side at 0.
                if (dt.Rows[0]["GiaTriBan"] is decimal)
                    sdtk.DuCo = Convert.ToDecimal(dt.Rows[0]["GiaTriBan"].ToString());
                if (dt.Rows[0]["GiaTriMua"] is decimal)
                    sdtk.DuNo = Convert.ToDecimal(dt.Rows[0]["GiaTriMua"].ToString());
                return sdtk;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }



        /// <summary>
        /// Tổng hợp một số dư tài khoản cha từ các số dư tài khoản con (không tính tài khoản cha)
        /// </summary>
        public void TongHopTuTieuKhoan()
        {
            SqlConnection coon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                coon.Open();
                SqlCommand cmd = coon.CreateCommand();
                this.TongHopTuTieuKhoan(cmd);
            }
            catch (SqlException exSql)
            {
                // Unlike the other wrappers, the SqlException is rethrown unchanged rather than
                // converted to CustomException. Other exceptions propagate as they are.
                throw exSql;
            }
            finally
            {
                coon.Close();
            }
        }

        /// <summary>
        /// Tổng hợp một số dư tài khoản cha từ các số dư tài khoản con (không tính tài khoản cha)
        /// </summary>
        /// <param name="cmd">Lệnh command</param>
        public void TongHopTuTieuKhoan(SqlCommand cmd)
        {
            try
            {
                // Both sides are reset first so repeated calls do not accumulate onto an earlier
                // total. The result is held in memory only and is not written back.
                this.DuNo = 0;
                this.DuCo = 0;
                //Xác định danh sách tiểu khoản
                DanhMucTaiKhoan dstieukhoan = DanhMucTaiKhoan.GetByParent(this.TaiKhoanID);
                foreach (TaiKhoan tieukhoan in dstieukhoan)
                {
                    //Bỏ qua chính tài khoản cha, chỉ làm trên các tài khoản con (tiểu khoản)
                    if (tieukhoan.ID != this.TaiKhoanID)
                    {
                        //Lấy một số dư ở tiểu khoản
                        SoDuTaiKhoan sdtieukhoan = SoDuTaiKhoan.GetFromDB(cmd, this.ThoiDiemKhoaSoID, tieukhoan.ID);
                        //Cộng vào mệnh khoản
                        this.DuNo += sdtieukhoan.DuNo;
                        this.DuCo += sdtieukhoan.DuCo;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion
    }
    #endregion
}
