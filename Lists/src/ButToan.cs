/*
 * Writes accounting entries ("ButToan" rows) to SQL Server and deletes them again by ChungTuID.
 * Every InsertToDB overload follows the same path. It takes a new id, inserts one ButToan row,
 * then walks the debit account and the credit account up their TaiKhoanCha chains from
 * DanhMucTaiKhoan, adding one GhiNo or GhiCo row per account level, each keyed by that same id.
 * The insert overloads and one delete overload work on a SqlCommand the caller supplies, so the
 * caller owns the connection and any transaction. The other delete overload opens its own
 * connection and commits its own transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using GeneralLibs;
using CustomSecurity;
using System.Windows.Forms;

namespace Lists
{
	/// <summary>
	/// Holds only static methods and no fields, so each call depends only on its arguments,
	/// LocalSettings, ThongTinPhu and the DanhMucTaiKhoan catalog.
	/// </summary>
	public class ButToan
	{
        /// <summary>
        /// Standalone delete. It opens its own connection and transaction, so it cannot be grouped
        /// with inserts made on a caller's command; use the SqlCommand overload for that.
        /// </summary>
        public static void DeleteFromDB(Guid chungTuID)
        {
            // The connection string comes from LocalSettings, and the finally block closes the
            // connection whether the delete succeeds or throws.
            SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
            // Declared outside the try so it exists in every branch; it is still null if Open
            // throws.
            SqlTransaction transaction = null;
            try
            {
                connect.Open();
                // Once a local transaction is pending, SqlClient requires each command on this
                // connection to be enlisted in it, which is why cmd.Transaction is assigned next.
                transaction = connect.BeginTransaction();

                SqlCommand cmd = connect.CreateCommand();
                cmd.Transaction = transaction;
                //Xóa bản ghi
                cmd.CommandText = "DELETE FROM ButToan WHERE ChungTuID = @ChungTuID";
                // The parameter name has no @ prefix; SqlClient still binds it to @ChungTuID in
                // the command text.
                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ChungTuID"].Value = chungTuID;
                // Removes every ButToan row with this ChungTuID. Matching zero rows is not an
                // error, so deleting an already-empty voucher succeeds quietly.
                cmd.ExecuteNonQuery();
                // Reached only when the delete did not throw. On failure the catch blocks run
                // instead, and the connection is closed with the transaction uncommitted.
                transaction.Commit();

            }
            catch (SqlException e)
            {
                // Database errors are turned into a CustomException whose message
                // GetSqlExceptionMessage builds from the SqlException.
                throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
            }
            catch (Exception e)
            {
                // A CustomException passes through as is. Any other exception is replaced by a
                // plain Exception that keeps only the message text.
                if (e is CustomException)
                    throw e;
                else
                    throw (new Exception(e.Message));
            }
            finally { connect.Close(); }
        }

        /// <summary>
        /// Deletes through the caller's command, so the delete runs on that command's connection
        /// and transaction and is committed, or not, by the caller together with whatever else ran
        /// on it.
        /// </summary>
        public static void DeleteFromDB(SqlCommand cmd, Guid chungTuID)
        {
            try
            {
                cmd.CommandText = "DELETE FROM ButToan WHERE ChungTuID = @ChungTuID";
                // The shared command may still carry parameters from the caller's previous
                // statement; clearing it leaves only @ChungTuID bound.
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ChungTuID"].Value = chungTuID;
                // Resets the command type in case the caller last used this command for something
                // other than plain SQL text.
                cmd.CommandType = CommandType.Text;
                // No Commit here; the rows stay uncommitted until the caller commits the
                // transaction the command belongs to.
                cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                else
                    throw (new Exception(e.Message));
            }
        }

		/// <summary>
		/// Basic insert with one business object ID that fills both the debit and the credit object
		/// columns. It skips non-positive amounts.
		/// </summary>
		public static void InsertToDB(SqlCommand cmd, NullableDate ngay, Guid chungTuID, Guid khoanMucChungTuID, Guid doiTuongNghiepVuID,
			Guid taiKhoanNoID, Guid taiKhoanCoID, Guid tienTeID, decimal tyGia, decimal giaTri, string dienGiai)
		{
			try
			{
				// An amount of zero or less writes nothing and raises no error: no ButToan, GhiNo
				// or GhiCo rows. For example, giaTri = 0 returns immediately.
				if (giaTri <= 0) return;

				// The id is created on the client before the insert, so the same value can be
				// reused as ButToanID in every GhiNo and GhiCo row below.
				Guid id = CustomGuid.NewSequentialId();
				
				// NgayGhiSo is filled by GETDATE(), so it takes the database server's clock at
				// insert time, while Ngay is the date the caller passes.
				cmd.CommandText = "INSERT INTO ButToan(ID, Ngay, NgayGhiSo, ChungTuID, KhoanMucChungTuID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID, " +
				"\nTaiKhoanNoID, TaiKhoanCoID, TienTeID, TyGia, GiaTri, GiaTriQuyDoi, " +
				"\nDienGiai, MSTDoiTuong) " +
				"\nVALUES (@ID, @Ngay, GETDATE(), @ChungTuID, @KhoanMucChungTuID, @DoiTuongNghiepVuNoID, @DoiTuongNghiepVuCoID, " +
				"\n@TaiKhoanNoID, @TaiKhoanCoID, @TienTeID, @TyGia, @GiaTri, @GiaTriQuyDoi, " +
				"\n@DienGiai, @MSTDoiTuong)";

				// Removes parameters left on the shared command by the caller or by an earlier
				// call of these methods before the fourteen parameters of this insert are bound.
				cmd.Parameters.Clear();
				cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
				cmd.Parameters["ID"].Value = id;

				cmd.Parameters.Add(new SqlParameter("Ngay", SqlDbType.DateTime));
				// A NullableDate that IsNull is stored as SQL NULL; otherwise only its Date value
				// is sent.
				if (!ngay.IsNull) cmd.Parameters["Ngay"].Value = ngay.Date;
				else cmd.Parameters["Ngay"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
				// Guid.Empty is the "no value" marker for every ID argument here and is sent as
				// SQL NULL rather than as a GUID.
				if (chungTuID != Guid.Empty) cmd.Parameters["ChungTuID"].Value = chungTuID;
				else cmd.Parameters["ChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
				if (khoanMucChungTuID != Guid.Empty) cmd.Parameters["KhoanMucChungTuID"].Value = khoanMucChungTuID;
				else cmd.Parameters["KhoanMucChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuNoID", SqlDbType.UniqueIdentifier));
				// The single doiTuongNghiepVuID is written to DoiTuongNghiepVuNoID here and to
				// DoiTuongNghiepVuCoID just below, so both sides of the entry name the same
				// object.
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuNoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuCoID", SqlDbType.UniqueIdentifier));
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuCoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanNoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanNoID != Guid.Empty) cmd.Parameters["TaiKhoanNoID"].Value = taiKhoanNoID;
				else cmd.Parameters["TaiKhoanNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanCoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanCoID != Guid.Empty) cmd.Parameters["TaiKhoanCoID"].Value = taiKhoanCoID;
				else cmd.Parameters["TaiKhoanCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TienTeID", SqlDbType.UniqueIdentifier));
				if (tienTeID != Guid.Empty) cmd.Parameters["TienTeID"].Value = tienTeID;
				else cmd.Parameters["TienTeID"].Value = DBNull.Value;

				// SqlDbType.Money holds four decimal places, so a decimal with more fraction
				// digits is rounded by the server on insert.
				cmd.Parameters.Add(new SqlParameter("TyGia", SqlDbType.Money));
				cmd.Parameters["TyGia"].Value = tyGia;

				cmd.Parameters.Add(new SqlParameter("GiaTri", SqlDbType.Money));
				cmd.Parameters["GiaTri"].Value = giaTri;

				cmd.Parameters.Add(new SqlParameter("GiaTriQuyDoi", SqlDbType.Money));
				// The converted amount is computed here, not by the database. For example, tyGia
				// 23000 and giaTri 150.5 give GiaTriQuyDoi 3461500.
				cmd.Parameters["GiaTriQuyDoi"].Value = (tyGia * giaTri);

				cmd.Parameters.Add(new SqlParameter("DienGiai", SqlDbType.NVarChar));
				cmd.Parameters["DienGiai"].Value = dienGiai;

				cmd.Parameters.Add(new SqlParameter("MSTDoiTuong", SqlDbType.NVarChar));
				// The MSTDoiTuong column gets the text "Ver:" followed by ThongTinPhu.PhienBan,
				// not a value from the caller.
				cmd.Parameters["MSTDoiTuong"].Value = "Ver:" + ThongTinPhu.PhienBan;

				// The ButToan row is written before the GhiNo and GhiCo rows that carry its id. If
				// this statement throws, no ledger rows are attempted.
				cmd.ExecuteNonQuery();

				// Starts at the debit account and climbs TaiKhoanCha until it reaches null. An
				// account with a parent and a grandparent yields three GhiNo rows, one per level.
				// If GetByID returns null, no GhiNo row is written.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanNoID); tk != null; tk = tk.TaiKhoanCha)
				{
					// On the first pass this replaces the ButToan INSERT text still on the
					// command. Later passes set the same text again.
					cmd.CommandText = "INSERT INTO GhiNo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					// Clearing on every pass keeps exactly two parameters bound, since the
					// previous pass left its own ButToanID and TaiKhoanID on the command.
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}

				// Same climb for the credit account, writing GhiCo rows. It runs after all debit
				// rows, so the debit side is already written if this part throws.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanCoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiCo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				// The same wrapping as in the delete methods. Since the caller owns the
				// transaction, any rows this call already wrote stay pending for the caller to
				// commit or roll back.
				throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
			}
			catch (Exception e)
			{
				// A CustomException raised inside the try, from any of the calls made there, is
				// rethrown unchanged.
				if (e is CustomException)
					throw e;
				else
					throw (new Exception(e.Message));
			}
		}

		/// <summary>
		/// Takes the same arguments as the first overload plus vuViecID and yeuToChiPhiID, but has
		/// no amount guard: a zero or negative giaTri is still inserted, along with its GhiNo and
		/// GhiCo rows.
		/// </summary>
		public static void InsertToDB(SqlCommand cmd, NullableDate ngay, Guid chungTuID, Guid khoanMucChungTuID, Guid doiTuongNghiepVuID,
			Guid taiKhoanNoID, Guid taiKhoanCoID, Guid tienTeID, decimal tyGia, decimal giaTri, string dienGiai, Guid vuViecID, Guid yeuToChiPhiID)
		{
			try
			{
				// One new id per call; calling this twice for the same voucher line creates two
				// separate entries.
				Guid id = CustomGuid.NewSequentialId();
				
				// Writes the same column set as the first overload, including the version tag in
				// MSTDoiTuong.
				cmd.CommandText = "INSERT INTO ButToan(ID, Ngay, NgayGhiSo, ChungTuID, KhoanMucChungTuID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID, " +
				"\nTaiKhoanNoID, TaiKhoanCoID, TienTeID, TyGia, GiaTri, GiaTriQuyDoi, " +
				"\nDienGiai, MSTDoiTuong) " +
				"\nVALUES (@ID, @Ngay, GETDATE(), @ChungTuID, @KhoanMucChungTuID, @DoiTuongNghiepVuNoID, @DoiTuongNghiepVuCoID, " +
				"\n@TaiKhoanNoID, @TaiKhoanCoID, @TienTeID, @TyGia, @GiaTri, @GiaTriQuyDoi, " +
				"\n@DienGiai, @MSTDoiTuong)";

				cmd.Parameters.Clear();
				cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
				cmd.Parameters["ID"].Value = id;

				cmd.Parameters.Add(new SqlParameter("Ngay", SqlDbType.DateTime));
				if (!ngay.IsNull) cmd.Parameters["Ngay"].Value = ngay.Date;
				else cmd.Parameters["Ngay"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
				if (chungTuID != Guid.Empty) cmd.Parameters["ChungTuID"].Value = chungTuID;
				else cmd.Parameters["ChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
				if (khoanMucChungTuID != Guid.Empty) cmd.Parameters["KhoanMucChungTuID"].Value = khoanMucChungTuID;
				else cmd.Parameters["KhoanMucChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuNoID", SqlDbType.UniqueIdentifier));
				// As in the first overload, doiTuongNghiepVuID fills both the debit and the credit
				// object columns.
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuNoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuCoID", SqlDbType.UniqueIdentifier));
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuCoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanNoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanNoID != Guid.Empty) cmd.Parameters["TaiKhoanNoID"].Value = taiKhoanNoID;
				else cmd.Parameters["TaiKhoanNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanCoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanCoID != Guid.Empty) cmd.Parameters["TaiKhoanCoID"].Value = taiKhoanCoID;
				else cmd.Parameters["TaiKhoanCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TienTeID", SqlDbType.UniqueIdentifier));
				if (tienTeID != Guid.Empty) cmd.Parameters["TienTeID"].Value = tienTeID;
				else cmd.Parameters["TienTeID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TyGia", SqlDbType.Money));
				cmd.Parameters["TyGia"].Value = tyGia;

				cmd.Parameters.Add(new SqlParameter("GiaTri", SqlDbType.Money));
				cmd.Parameters["GiaTri"].Value = giaTri;

				cmd.Parameters.Add(new SqlParameter("GiaTriQuyDoi", SqlDbType.Money));
				// With tyGia 1 and giaTri -200, GiaTriQuyDoi is -200, because nothing here rejects
				// negative amounts.
				cmd.Parameters["GiaTriQuyDoi"].Value = (tyGia * giaTri);

				cmd.Parameters.Add(new SqlParameter("DienGiai", SqlDbType.NVarChar));
				cmd.Parameters["DienGiai"].Value = dienGiai;

				cmd.Parameters.Add(new SqlParameter("MSTDoiTuong", SqlDbType.NVarChar));
				cmd.Parameters["MSTDoiTuong"].Value = "Ver:" + ThongTinPhu.PhienBan;

				// The header row comes first; the loops below reuse the command for the child
				// rows.
				cmd.ExecuteNonQuery();

				// Debit ledger rows for the account and each ancestor, in order from the leaf
				// account upward.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanNoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiNo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}

				// Credit ledger rows, built the same way from taiKhoanCoID.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanCoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiCo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
			}
			catch (Exception e)
			{
				if (e is CustomException)
					throw e;
				else
					throw (new Exception(e.Message));
			}
		}

		/// <summary>
		/// Variant with separate debit and credit object IDs, each mapped to SQL NULL independently
		/// when it is Guid.Empty. No amount guard.
		/// </summary>
		public static void InsertToDB(SqlCommand cmd, NullableDate ngay, Guid chungTuID, Guid khoanMucChungTuID, Guid doiTuongNghiepVuNoID, Guid doiTuongNghiepVuCoID,
			Guid taiKhoanNoID, Guid taiKhoanCoID, Guid tienTeID, decimal tyGia, decimal giaTri, string dienGiai)
		{
			try
			{
				Guid id = CustomGuid.NewSequentialId();
				
				cmd.CommandText = "INSERT INTO ButToan(ID, Ngay, NgayGhiSo, ChungTuID, KhoanMucChungTuID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID, " +
				"\nTaiKhoanNoID, TaiKhoanCoID, TienTeID, TyGia, GiaTri, GiaTriQuyDoi, " +
				"\nDienGiai, MSTDoiTuong) " +
				"\nVALUES (@ID, @Ngay, GETDATE(), @ChungTuID, @KhoanMucChungTuID, @DoiTuongNghiepVuNoID, @DoiTuongNghiepVuCoID, " +
				"\n@TaiKhoanNoID, @TaiKhoanCoID, @TienTeID, @TyGia, @GiaTri, @GiaTriQuyDoi, " +
				"\n@DienGiai, @MSTDoiTuong)";

				cmd.Parameters.Clear();
				cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
				cmd.Parameters["ID"].Value = id;

				cmd.Parameters.Add(new SqlParameter("Ngay", SqlDbType.DateTime));
				if (!ngay.IsNull) cmd.Parameters["Ngay"].Value = ngay.Date;
				else cmd.Parameters["Ngay"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
				if (chungTuID != Guid.Empty) cmd.Parameters["ChungTuID"].Value = chungTuID;
				else cmd.Parameters["ChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
				if (khoanMucChungTuID != Guid.Empty) cmd.Parameters["KhoanMucChungTuID"].Value = khoanMucChungTuID;
				else cmd.Parameters["KhoanMucChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuNoID", SqlDbType.UniqueIdentifier));
				// Unlike the single-object overloads, the debit object comes from its own
				// argument.
				if (doiTuongNghiepVuNoID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuNoID"].Value = doiTuongNghiepVuNoID;
				else cmd.Parameters["DoiTuongNghiepVuNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuCoID", SqlDbType.UniqueIdentifier));
				// The credit object comes from its own argument, so the two columns can differ, or
				// one can be NULL while the other is set.
				if (doiTuongNghiepVuCoID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuCoID"].Value = doiTuongNghiepVuCoID;
				else cmd.Parameters["DoiTuongNghiepVuCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanNoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanNoID != Guid.Empty) cmd.Parameters["TaiKhoanNoID"].Value = taiKhoanNoID;
				else cmd.Parameters["TaiKhoanNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanCoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanCoID != Guid.Empty) cmd.Parameters["TaiKhoanCoID"].Value = taiKhoanCoID;
				else cmd.Parameters["TaiKhoanCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TienTeID", SqlDbType.UniqueIdentifier));
				if (tienTeID != Guid.Empty) cmd.Parameters["TienTeID"].Value = tienTeID;
				else cmd.Parameters["TienTeID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TyGia", SqlDbType.Money));
				cmd.Parameters["TyGia"].Value = tyGia;

				cmd.Parameters.Add(new SqlParameter("GiaTri", SqlDbType.Money));
				cmd.Parameters["GiaTri"].Value = giaTri;

				cmd.Parameters.Add(new SqlParameter("GiaTriQuyDoi", SqlDbType.Money));
				// For example, tyGia 0 yields GiaTriQuyDoi 0 even when giaTri is positive, since
				// the product is taken as given.
				cmd.Parameters["GiaTriQuyDoi"].Value = (tyGia * giaTri);

				cmd.Parameters.Add(new SqlParameter("DienGiai", SqlDbType.NVarChar));
				cmd.Parameters["DienGiai"].Value = dienGiai;

				cmd.Parameters.Add(new SqlParameter("MSTDoiTuong", SqlDbType.NVarChar));
				// The version tag is written to MSTDoiTuong here as well.
				cmd.Parameters["MSTDoiTuong"].Value = "Ver:" + ThongTinPhu.PhienBan;

				// Executes with whatever CommandType the caller's command already has, because
				// this overload does not set it.
				cmd.ExecuteNonQuery();

				// The debit account hierarchy is walked exactly as in the other overloads.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanNoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiNo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}

				// Credit hierarchy; if taiKhoanCoID is not found, no GhiCo rows are written.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanCoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiCo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
			}
			catch (Exception e)
			{
				if (e is CustomException)
					throw e;
				else
					throw (new Exception(e.Message));
			}
		}

		/// <summary>
		/// Like the previous overload, but its INSERT lists no MSTDoiTuong column, so that column
		/// gets no value from this call. It also takes vuViecID and yeuToChiPhiID, and has no
		/// amount guard.
		/// </summary>
		public static void InsertToDB(SqlCommand cmd, NullableDate ngay, Guid chungTuID, Guid khoanMucChungTuID, Guid doiTuongNghiepVuNoID, Guid doiTuongNghiepVuCoID,
			Guid taiKhoanNoID, Guid taiKhoanCoID, Guid tienTeID, decimal tyGia, decimal giaTri, string dienGiai, Guid vuViecID, Guid yeuToChiPhiID)
		{
			try
			{
				Guid id = CustomGuid.NewSequentialId();
				
				// The column list stops at DienGiai; the thirteen parameters bound below match
				// these placeholders one to one.
				cmd.CommandText = "INSERT INTO ButToan(ID, Ngay, NgayGhiSo, ChungTuID, KhoanMucChungTuID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID, " +
				"\nTaiKhoanNoID, TaiKhoanCoID, TienTeID, TyGia, GiaTri, GiaTriQuyDoi, " +
				"\nDienGiai) " +
				"\nVALUES (@ID, @Ngay, GETDATE(), @ChungTuID, @KhoanMucChungTuID, @DoiTuongNghiepVuNoID, @DoiTuongNghiepVuCoID, " +
				"\n@TaiKhoanNoID, @TaiKhoanCoID, @TienTeID, @TyGia, @GiaTri, @GiaTriQuyDoi, " +
				"\n@DienGiai)";

				cmd.Parameters.Clear();
				cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
				cmd.Parameters["ID"].Value = id;

				cmd.Parameters.Add(new SqlParameter("Ngay", SqlDbType.DateTime));
				if (!ngay.IsNull) cmd.Parameters["Ngay"].Value = ngay.Date;
				else cmd.Parameters["Ngay"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
				if (chungTuID != Guid.Empty) cmd.Parameters["ChungTuID"].Value = chungTuID;
				else cmd.Parameters["ChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
				if (khoanMucChungTuID != Guid.Empty) cmd.Parameters["KhoanMucChungTuID"].Value = khoanMucChungTuID;
				else cmd.Parameters["KhoanMucChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuNoID", SqlDbType.UniqueIdentifier));
				if (doiTuongNghiepVuNoID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuNoID"].Value = doiTuongNghiepVuNoID;
				else cmd.Parameters["DoiTuongNghiepVuNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuCoID", SqlDbType.UniqueIdentifier));
				if (doiTuongNghiepVuCoID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuCoID"].Value = doiTuongNghiepVuCoID;
				else cmd.Parameters["DoiTuongNghiepVuCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanNoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanNoID != Guid.Empty) cmd.Parameters["TaiKhoanNoID"].Value = taiKhoanNoID;
				else cmd.Parameters["TaiKhoanNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanCoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanCoID != Guid.Empty) cmd.Parameters["TaiKhoanCoID"].Value = taiKhoanCoID;
				else cmd.Parameters["TaiKhoanCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TienTeID", SqlDbType.UniqueIdentifier));
				if (tienTeID != Guid.Empty) cmd.Parameters["TienTeID"].Value = tienTeID;
				else cmd.Parameters["TienTeID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TyGia", SqlDbType.Money));
				cmd.Parameters["TyGia"].Value = tyGia;

				cmd.Parameters.Add(new SqlParameter("GiaTri", SqlDbType.Money));
				cmd.Parameters["GiaTri"].Value = giaTri;

				cmd.Parameters.Add(new SqlParameter("GiaTriQuyDoi", SqlDbType.Money));
				// The same product rule: tyGia 2.5 and giaTri 40 store GiaTriQuyDoi 100.
				cmd.Parameters["GiaTriQuyDoi"].Value = (tyGia * giaTri);

				cmd.Parameters.Add(new SqlParameter("DienGiai", SqlDbType.NVarChar));
				// The next statement runs without a MSTDoiTuong parameter, matching the shorter
				// column list.
				cmd.Parameters["DienGiai"].Value = dienGiai;


				// The header insert must succeed before any GhiNo or GhiCo row is written for this
				// id.
				cmd.ExecuteNonQuery();

				// Debit ledger rows, one per level from the debit account up to its root.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanNoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiNo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}

				// Credit ledger rows, one per level from the credit account up to its root.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanCoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiCo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
			}
			catch (Exception e)
			{
				if (e is CustomException)
					throw e;
				else
					throw (new Exception(e.Message));
			}
		}

		/// <summary>
		/// Invoice-bearing variant. It adds the counterparty name, tax code, invoice symbol, number
		/// and date, goods ID, pre-tax revenue and tax rate ID. It keeps the giaTri &lt;= 0 guard
		/// and one object ID for both sides.
		/// </summary>
		public static void InsertToDB(SqlCommand cmd, NullableDate ngay, Guid chungTuID, Guid khoanMucChungTuID, Guid doiTuongNghiepVuID,
			Guid taiKhoanNoID, Guid taiKhoanCoID, Guid tienTeID, decimal tyGia, decimal giaTri, string dienGiai,
			string tenDoiTuong, string mstDoiTuong, string kyHieuHoaDon, string soHieuHoaDon, NullableDate ngayHoaDon, Guid vatTuHangHoaID,
			decimal doanhSoChuaThue, Guid thueSuatID)
		{
			try
			{
                // As in the first overload, a non-positive giaTri leaves the database untouched
                // and returns without error.
                if (giaTri <= 0) return;

				Guid id = CustomGuid.NewSequentialId();
				
				// Twenty-two columns, of which only NgayGhiSo is filled by the server (GETDATE()).
				// Each other column gets one of the parameters bound below.
				cmd.CommandText = "INSERT INTO ButToan(ID, Ngay, NgayGhiSo, ChungTuID, KhoanMucChungTuID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID, " +
				"\nTaiKhoanNoID, TaiKhoanCoID, TienTeID, TyGia, GiaTri, GiaTriQuyDoi, " +
				"\nDienGiai, TenDoiTuong, MSTDoiTuong, KyHieuHoaDon, SoHieuHoaDon, NgayHoaDon, VatTuHangHoaID, DoanhSoChuaThue, ThueSuatID) " +
				"\nVALUES (@ID, @Ngay, GETDATE(), @ChungTuID, @KhoanMucChungTuID, @DoiTuongNghiepVuNoID, @DoiTuongNghiepVuCoID, " +
				"\n@TaiKhoanNoID, @TaiKhoanCoID, @TienTeID, @TyGia, @GiaTri, @GiaTriQuyDoi,"+
				"\n@DienGiai, @TenDoiTuong, @MSTDoiTuong, @KyHieuHoaDon, @SoHieuHoaDon, @NgayHoaDon, @VatTuHangHoaID, @DoanhSoChuaThue, @ThueSuatID)";

				cmd.Parameters.Clear();
				cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
				cmd.Parameters["ID"].Value = id;

				cmd.Parameters.Add(new SqlParameter("Ngay", SqlDbType.DateTime));
				if (!ngay.IsNull) cmd.Parameters["Ngay"].Value = ngay.Date;
				else cmd.Parameters["Ngay"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
				if (chungTuID != Guid.Empty) cmd.Parameters["ChungTuID"].Value = chungTuID;
				else cmd.Parameters["ChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
				if (khoanMucChungTuID != Guid.Empty) cmd.Parameters["KhoanMucChungTuID"].Value = khoanMucChungTuID;
				else cmd.Parameters["KhoanMucChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuNoID", SqlDbType.UniqueIdentifier));
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuNoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuCoID", SqlDbType.UniqueIdentifier));
				// The same doiTuongNghiepVuID goes to both the debit and the credit object
				// columns.
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuCoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanNoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanNoID != Guid.Empty) cmd.Parameters["TaiKhoanNoID"].Value = taiKhoanNoID;
				else cmd.Parameters["TaiKhoanNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanCoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanCoID != Guid.Empty) cmd.Parameters["TaiKhoanCoID"].Value = taiKhoanCoID;
				else cmd.Parameters["TaiKhoanCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TienTeID", SqlDbType.UniqueIdentifier));
				if (tienTeID != Guid.Empty) cmd.Parameters["TienTeID"].Value = tienTeID;
				else cmd.Parameters["TienTeID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TyGia", SqlDbType.Money));
				cmd.Parameters["TyGia"].Value = tyGia;

				cmd.Parameters.Add(new SqlParameter("GiaTri", SqlDbType.Money));
				cmd.Parameters["GiaTri"].Value = giaTri;

				cmd.Parameters.Add(new SqlParameter("GiaTriQuyDoi", SqlDbType.Money));
				cmd.Parameters["GiaTriQuyDoi"].Value = (tyGia * giaTri);

				cmd.Parameters.Add(new SqlParameter("DienGiai", SqlDbType.NVarChar));
				cmd.Parameters["DienGiai"].Value = dienGiai;

				cmd.Parameters.Add(new SqlParameter("TenDoiTuong", SqlDbType.NVarChar));
				cmd.Parameters["TenDoiTuong"].Value = tenDoiTuong;

				cmd.Parameters.Add(new SqlParameter("MSTDoiTuong", SqlDbType.NVarChar));
				// Here MSTDoiTuong takes the caller's mstDoiTuong instead of the version tag the
				// other overloads write.
				cmd.Parameters["MSTDoiTuong"].Value = mstDoiTuong;

				cmd.Parameters.Add(new SqlParameter("KyHieuHoaDon", SqlDbType.NVarChar));
				cmd.Parameters["KyHieuHoaDon"].Value = kyHieuHoaDon;

				cmd.Parameters.Add(new SqlParameter("SoHieuHoaDon", SqlDbType.NVarChar));
				cmd.Parameters["SoHieuHoaDon"].Value = soHieuHoaDon;

				cmd.Parameters.Add(new SqlParameter("NgayHoaDon", SqlDbType.DateTime));
				// The invoice date follows the same rule as Ngay: an IsNull NullableDate becomes
				// SQL NULL.
				if (!ngayHoaDon.IsNull) cmd.Parameters["NgayHoaDon"].Value = ngayHoaDon.Date;
				else cmd.Parameters["NgayHoaDon"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("VatTuHangHoaID", SqlDbType.UniqueIdentifier));
				// Guid.Empty for the goods item becomes SQL NULL.
				if (vatTuHangHoaID != Guid.Empty) cmd.Parameters["VatTuHangHoaID"].Value = vatTuHangHoaID;
				else cmd.Parameters["VatTuHangHoaID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoanhSoChuaThue", SqlDbType.Money));
				// DoanhSoChuaThue is stored as passed. It is not derived from giaTri or tyGia and
				// is not checked against them.
				cmd.Parameters["DoanhSoChuaThue"].Value = doanhSoChuaThue;

				cmd.Parameters.Add(new SqlParameter("ThueSuatID", SqlDbType.UniqueIdentifier));
				// Guid.Empty for the tax rate becomes SQL NULL.
				if (thueSuatID != Guid.Empty) cmd.Parameters["ThueSuatID"].Value = thueSuatID;
				else cmd.Parameters["ThueSuatID"].Value = DBNull.Value;

				// Forces text mode before the header insert, so the INSERT string is never taken
				// as a procedure name left over from the caller's use of the command.
				cmd.CommandType =CommandType.Text;
				cmd.ExecuteNonQuery();

				// Ledger rows are written only after the header row, climbing from the debit
				// account through its parents.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanNoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiNo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}

				// Credit ledger rows for the credit account and each ancestor, keyed by the same
				// id.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanCoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiCo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				// SQL failures from any of the inserts above arrive here; earlier successful
				// statements in this call remain in the caller's transaction.
				throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
			}
			catch (Exception e)
			{
				if (e is CustomException)
					throw e;
				else
					throw (new Exception(e.Message));
			}
		}

		/// <summary>
		/// Fixed-asset variant: the basic column set minus MSTDoiTuong, plus TaiSanCoDinhID. It has
		/// no amount guard and uses one object ID for both sides.
		/// </summary>
		public static void InsertToDB(SqlCommand cmd, NullableDate ngay, Guid chungTuID, Guid khoanMucChungTuID, Guid doiTuongNghiepVuID,
			Guid taiKhoanNoID, Guid taiKhoanCoID, Guid tienTeID, decimal tyGia, decimal giaTri, string dienGiai, Guid taiSanCoDinhID)
		{
			try
			{
				Guid id = CustomGuid.NewSequentialId();
				
				// The text ends with a newline after the VALUES list; the server ignores this
				// trailing whitespace.
				cmd.CommandText = "INSERT INTO ButToan(ID, Ngay, NgayGhiSo, ChungTuID, KhoanMucChungTuID, DoiTuongNghiepVuNoID, DoiTuongNghiepVuCoID, " +
				"\nTaiKhoanNoID, TaiKhoanCoID, TienTeID, TyGia, GiaTri, GiaTriQuyDoi, " +
				"\nDienGiai, TaiSanCoDinhID) " +
				"\nVALUES (@ID, @Ngay, GETDATE(), @ChungTuID, @KhoanMucChungTuID, @DoiTuongNghiepVuNoID, @DoiTuongNghiepVuCoID, " +
				"\n@TaiKhoanNoID, @TaiKhoanCoID, @TienTeID, @TyGia, @GiaTri, @GiaTriQuyDoi, " +
				"\n@DienGiai, @TaiSanCoDinhID) " +
                "\n";

				cmd.Parameters.Clear();
				cmd.Parameters.Add(new SqlParameter("ID", SqlDbType.UniqueIdentifier));
				cmd.Parameters["ID"].Value = id;

				cmd.Parameters.Add(new SqlParameter("Ngay", SqlDbType.DateTime));
				if (!ngay.IsNull) cmd.Parameters["Ngay"].Value = ngay.Date;
				else cmd.Parameters["Ngay"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("ChungTuID", SqlDbType.UniqueIdentifier));
				if (chungTuID != Guid.Empty) cmd.Parameters["ChungTuID"].Value = chungTuID;
				else cmd.Parameters["ChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
				if (khoanMucChungTuID != Guid.Empty) cmd.Parameters["KhoanMucChungTuID"].Value = khoanMucChungTuID;
				else cmd.Parameters["KhoanMucChungTuID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuNoID", SqlDbType.UniqueIdentifier));
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuNoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("DoiTuongNghiepVuCoID", SqlDbType.UniqueIdentifier));
				// The single doiTuongNghiepVuID again fills the credit object column too.
				if (doiTuongNghiepVuID != Guid.Empty) cmd.Parameters["DoiTuongNghiepVuCoID"].Value = doiTuongNghiepVuID;
				else cmd.Parameters["DoiTuongNghiepVuCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanNoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanNoID != Guid.Empty) cmd.Parameters["TaiKhoanNoID"].Value = taiKhoanNoID;
				else cmd.Parameters["TaiKhoanNoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TaiKhoanCoID", SqlDbType.UniqueIdentifier));
				if (taiKhoanCoID != Guid.Empty) cmd.Parameters["TaiKhoanCoID"].Value = taiKhoanCoID;
				else cmd.Parameters["TaiKhoanCoID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TienTeID", SqlDbType.UniqueIdentifier));
				if (tienTeID != Guid.Empty) cmd.Parameters["TienTeID"].Value = tienTeID;
				else cmd.Parameters["TienTeID"].Value = DBNull.Value;

				cmd.Parameters.Add(new SqlParameter("TyGia", SqlDbType.Money));
				cmd.Parameters["TyGia"].Value = tyGia;

				cmd.Parameters.Add(new SqlParameter("GiaTri", SqlDbType.Money));
				cmd.Parameters["GiaTri"].Value = giaTri;

				cmd.Parameters.Add(new SqlParameter("GiaTriQuyDoi", SqlDbType.Money));
				// For example, tyGia 1 and giaTri 5000000 give GiaTriQuyDoi 5000000.
				cmd.Parameters["GiaTriQuyDoi"].Value = (tyGia * giaTri);

				cmd.Parameters.Add(new SqlParameter("DienGiai", SqlDbType.NVarChar));
				cmd.Parameters["DienGiai"].Value = dienGiai;

                // The value is passed straight to the SqlParameter constructor, with no Guid.Empty
                // check, so an empty argument is sent as that GUID rather than as NULL.
                cmd.Parameters.Add(new SqlParameter("TaiSanCoDinhID", taiSanCoDinhID));
                // The type is set after construction; the value bound on the line above is kept.
                cmd.Parameters["TaiSanCoDinhID"].SqlDbType = SqlDbType.UniqueIdentifier;

                // Text mode is set here too, before the header insert runs on the shared command.
                cmd.CommandType = CommandType.Text;
				cmd.ExecuteNonQuery();

				// Debit hierarchy rows, built in the same way as in every other overload.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanNoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiNo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}

				// Credit hierarchy rows; the loop ends when TaiKhoanCha returns null at the root
				// account.
				for(TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(taiKhoanCoID); tk != null; tk = tk.TaiKhoanCha)
				{
					cmd.CommandText = "INSERT INTO GhiCo(ButToanID, TaiKhoanID) VALUES (@ButToanID, @TaiKhoanID)";
					
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new SqlParameter("ButToanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["ButToanID"].Value = id;

					cmd.Parameters.Add(new SqlParameter("TaiKhoanID", SqlDbType.UniqueIdentifier));
					cmd.Parameters["TaiKhoanID"].Value = tk.ID;
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				// Database errors reach the caller as a CustomException with the message
				// GetSqlExceptionMessage produces.
				throw (new CustomException(CustomException.GetSqlExceptionMessage(e)));
			}
			catch (Exception e)
			{
				// Any other failure is rethrown as is if it is already a CustomException;
				// otherwise it becomes a plain Exception carrying only the message.
				if (e is CustomException)
					throw e;
				else
					throw (new Exception(e.Message));
			}
		}
	}
}
