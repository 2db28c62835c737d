/*
 * Computes stock balances for items in stores and saves them as TonKho rows, each holding SoLuong,
 * DonGia and ThanhTien for one close point, store and item. Most calculations start from the row
 * saved at the close point that DanhMucThoiDiemKhoaSo returns for a time. They add receipts from
 * NhatKyNhapKho, subtract issues from NhatKyXuatKho up to that time, and return a new TonKho; many
 * narrower helpers sum one kind of movement by store, partner or document type over a date range.
 * Methods taking a SqlCommand reuse it query after query, resetting CommandText and Parameters and
 * closing each reader first, so the caller owns the connection and any transaction. On top sit a
 * supplier split of remaining stock, a negative-stock check over later history, status strings for
 * sales forms and report queries built as SQL text.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using GeneralLibs;
namespace Lists
{
	public class TonKho 
    {
         /// <summary>
         /// These three identify a stored row. InsertOrUpdate2DB deletes and re-inserts by exactly
         /// this triple, and GetTonDauKyTheoKho reads by it. Calculated results usually leave
         /// ThoiDiemKhoaSoID at Guid.Empty, and the all-store sums also leave KhoID empty, so such
         /// an object only names a stored row after the caller fills those in.
         /// </summary>
         protected Guid _ThoiDiemKhoaSoID;
         protected Guid _KhoID;
         protected Guid _VatTuHangHoaID;

		 /// <summary>
		 /// Where a method here sets DonGia from the others, it is ThanhTien divided by SoLuong,
		 /// e.g. 700 / 7 = 100. CalculateTonDeChotSoDu works the other way and sets ThanhTien as
		 /// DonGia times SoLuong. The movement helpers fill only SoLuong and ThanhTien unless they
		 /// say otherwise, leaving DonGia at 0.
		 /// </summary>
		 private decimal _SoLuong;
		 private decimal _DonGia ;
		 private decimal _ThanhTien;

		 public Guid ThoiDiemKhoaSoID
		 {
		     get {return _ThoiDiemKhoaSoID;}
		     set {_ThoiDiemKhoaSoID = value;}
		 }
         public Guid KhoID
         {
             get { return _KhoID; }
             set { _KhoID = value; }
         }
         public Guid VatTuHangHoaID
         {
             get { return _VatTuHangHoaID; }
             set { _VatTuHangHoaID = value; }
         }
         public decimal SoLuong
         {
             get { return _SoLuong; }
             set { _SoLuong = value; }
         }
         public decimal DonGia
         {
             get { return _DonGia; }
             set { _DonGia = value; }
         }
         public decimal ThanhTien
         {
             get { return _ThanhTien; }
             set { _ThanhTien = value; }
         }
         /// <summary>
         /// Saves this object in its own connection and local transaction, so the delete and insert
         /// done by the command overload either both commit or neither does. The connection string
         /// comes from LocalSettings. A caller that already holds a transaction should use the
         /// SqlCommand overload instead, so the write joins that transaction.
         /// </summary>
         public virtual void InsertOrUpdate2DB()
		{
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			SqlTransaction tran = null;
			try
			{
				cnn.Open();
				// SqlClient refuses to run a command on a connection with a pending local
				// transaction unless the command's Transaction is set. That is why the new command
				// is tied to the transaction before the overload runs its two statements.
				tran = cnn.BeginTransaction();
				SqlCommand cmd = cnn.CreateCommand();
				cmd.Transaction = tran;
				InsertOrUpdate2DB(cmd);
				// Commit is reached only when the delete and the insert both finished without
				// throwing.
				tran.Commit();
			}
            catch (SqlException ex)
            {
                // Only SqlException reaches this rollback. The command overload turns SQL errors
                // into CustomException, so those pass this catch; their transaction is left
                // uncommitted and ends when the connection closes in finally. A failed rollback is
                // only traced, and the original error's message is still rethrown.
                try
                {
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                }
                catch (SqlException ex2)
                {
                    if (tran.Connection != null)
                    {
                        Trace.WriteLine("An exception of type " + ex2.GetType()
                                         + " was encountered while attempting to roll back the transaction.");
                    }
                }

                // Wrap the exception and rethrow.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on success and on every failure path. Closing a connection with an
                // uncommitted transaction makes SQL Server roll it back.
                cnn.Close();
            }
		}


        /// <summary>
        /// Replaces the stored row for this close point, store and item: it deletes any row with
        /// the same three keys, then inserts the current values under a new ID. Run on one command
        /// in that order, this keeps at most one row per triple, and re-saving the same object
        /// gives the same data with a new ID. The caller supplies the connection and transaction
        /// through cmd.
        /// </summary>
        public virtual void InsertOrUpdate2DB(SqlCommand cmd)
        {
            try
            {
                // The delete filters only on the three Guids, so it removes zero rows for a first
                // save, or every row sharing the triple if several exist. It runs before the
                // parameter list is cleared, so whatever parameters the caller left on cmd travel
                // with it unused.
                cmd.CommandText = String.Format("DELETE FROM TonKho WHERE ThoiDiemKhoaSoID = '{0}' AND KhoID = '{1}' AND VatTuHangHoaID = '{2}'",
                    ThoiDiemKhoaSoID, KhoID, VatTuHangHoaID);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO TonKho(ID, ThoiDiemKhoaSoID, KhoID, VatTuHangHoaID, SoLuong, DonGia, ThanhTien) " +
                                                    "VALUES(@ID, @ThoiDiemKhoaSoID, @KhoID, @VatTuHangHoaID, @SoLuong, @DonGia, @ThanhTien)";
                // Clearing here drops anything left on the shared command, so the insert sees only
                // the seven values added below and no name is added twice.
                cmd.Parameters.Clear();
                // Every save draws a fresh ID from CustomGuid.NewSequentialId, so the row's ID
                // does not survive a re-save even though its keys and values may be unchanged.
                cmd.Parameters.AddWithValue("@ID", CustomGuid.NewSequentialId());
                cmd.Parameters.Add(new SqlParameter("ThoiDiemKhoaSoID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["ThoiDiemKhoaSoID"].Value = this.ThoiDiemKhoaSoID;
                cmd.Parameters.Add(new SqlParameter("KhoID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["KhoID"].Value = this.KhoID;
                cmd.Parameters.Add(new SqlParameter("VatTuHangHoaID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["VatTuHangHoaID"].Value = this.VatTuHangHoaID;
                cmd.Parameters.Add(new SqlParameter("SoLuong", SqlDbType.Decimal));
                cmd.Parameters["SoLuong"].Value = this.SoLuong;
                cmd.Parameters.Add(new SqlParameter("DonGia", SqlDbType.Decimal));
                cmd.Parameters["DonGia"].Value = this.DonGia;
                cmd.Parameters.Add(new SqlParameter("ThanhTien", SqlDbType.Decimal));
                cmd.Parameters["ThanhTien"].Value = this.ThanhTien;
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // The SQL error becomes a CustomException carrying the text built by
                // GetSqlExceptionMessage. A CustomException passes through unchanged, and any
                // other exception is rewrapped as a plain Exception with only its message. The
                // static helpers below repeat this same three-way pattern.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
		/// <summary>
		/// Reads the saved balance of one item in one store at one close point. It never returns
		/// null: with no stored row the result carries the three keys and zeros. When several rows
		/// share the triple, only the first row the reader returns is used.
		/// </summary>
		public static TonKho GetTonDauKyTheoKho(SqlCommand cmd,Guid thoiDiemKhoaSoID, Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                cmd.CommandText = string.Format("SELECT * FROM TonKho WHERE ThoiDiemKhoaSoID = '{0}' AND KhoID = '{1}' AND VatTuHangHoaID = '{2}'",
                    thoiDiemKhoaSoID, khoID, vatTuHangHoaID);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                // The reader is opened on the caller's command, so the caller's connection must be
                // open and must not have another reader open on it.
                SqlDataReader dr = cmd.ExecuteReader();
                TonKho objTonKho = null;
                objTonKho = new TonKho();
                objTonKho.ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
                objTonKho.KhoID = khoID;
                objTonKho.VatTuHangHoaID = vatTuHangHoaID;
                // A stored row must hold non-null SoLuong, DonGia and ThanhTien. The direct casts
                // throw InvalidCastException on DBNull, and the catch below rewraps that as a
                // plain Exception.
                if (dr.Read())
                {
                    objTonKho.SoLuong = (Decimal) dr["SoLuong"];
                    objTonKho.DonGia =(Decimal) dr["DonGia"];
                    objTonKho.ThanhTien = (Decimal)dr["ThanhTien"];
                }
                else
                {
                    objTonKho.SoLuong =0;
                    objTonKho.DonGia = 0;
                    objTonKho.ThanhTien = 0;
                }
                // The reader must be closed before the caller reuses cmd on the same connection.
                // Every calculation below runs further queries right after this one.
                dr.Close();
                return objTonKho;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Adds up the saved balances of one item over all stores at a close point. KhoID is left
        /// empty, and DonGia is derived from the totals rather than read from storage.
        /// </summary>
        public static TonKho GetTonDauKy(SqlCommand cmd,Guid thoiDiemKhoaSoID, Guid vatTuHangHoaID)
        {
            try
            {
                // An aggregate without GROUP BY returns one row even when nothing matches, with
                // NULL sums. The "is decimal" checks below therefore keep the zeros set here
                // instead of failing on DBNull.
                cmd.CommandText = string.Format("SELECT SUM(SoLuong) SoLuong, SUM(ThanhTien) AS ThanhTien FROM TonKho WHERE ThoiDiemKhoaSoID = '{0}' AND VatTuHangHoaID = '{1}'",
                    thoiDiemKhoaSoID,  vatTuHangHoaID);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                SqlDataReader dr = cmd.ExecuteReader();
                TonKho objTonKho = null;
                objTonKho = new TonKho();
                objTonKho.ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
                objTonKho.VatTuHangHoaID = vatTuHangHoaID;
                objTonKho.SoLuong = 0;
                objTonKho.DonGia = 0;
                if (dr.Read())
                {
                    if (dr["SoLuong"] is decimal) objTonKho.SoLuong = (Decimal)dr["SoLuong"];
                    if (dr["ThanhTien"] is decimal) objTonKho.ThanhTien = (Decimal)dr["ThanhTien"];
                    // Average price over all stores. Store A holding 10 worth 500 and store B
                    // holding 5 worth 400 give SoLuong 15, ThanhTien 900 and DonGia 60. A total of
                    // zero or below leaves DonGia at 0, which also avoids dividing by zero.
                    if (objTonKho.SoLuong > 0) objTonKho.DonGia = objTonKho.ThanhTien /objTonKho.SoLuong;
                }
                dr.Close();
                return objTonKho;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        //hàm tính tồn kho tính từ thời điểm đầu kỳ đến thời điểm nhập vào    
        //trường hợp \le \le không cần cộng thêm giây (Phương pháp nhập nhanh)
        public static TonKho CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(DateTime thoiDiem, Guid khoID, Guid vatTuHangHoaID)
        {
            // Opens its own connection and runs the SqlCommand overload for one store, closing the
            // connection in finally. Only SqlException is converted here, to a plain Exception
            // with its message. A CustomException from the overload, such as a missing close
            // point, reaches the caller unchanged.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                return CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, thoiDiem, khoID, vatTuHangHoaID);
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Stock of one item in one store at thoiDiem. It takes the balance saved at the close
        /// point found for thoiDiem, adds receipts, and subtracts issues dated from that close time
        /// through thoiDiem inclusive. The command runs four queries in sequence and needs an open
        /// connection with no open reader.
        /// </summary>
        public static TonKho CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(SqlCommand cmd, DateTime thoiDiem, Guid khoID, Guid vatTuHangHoaID)
        {
            decimal soLuong = 0;
            decimal thanhTien = 0;
            // The close point comes from GetThoiDiemChotSoDuGanNhat for thoiDiem. Without one
            // there is no opening balance, so the method throws CustomException before any query
            // runs.
            ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
            if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
            // GetTonDauKyTheoKho never returns null, so these two totals always start from the
            // stored row, or from zero when none exists.
            TonKho objTonDauKy = GetTonDauKyTheoKho(cmd,objThoiDiemKhoaSoGanNhat.ID, khoID, vatTuHangHoaID);
            if (objTonDauKy != null)
            {
                soLuong = (decimal)objTonDauKy.SoLuong;
                thanhTien = (decimal)objTonDauKy.ThanhTien;
            }
            SqlDataReader dr = null;
            // Both bounds are inclusive: an entry stamped exactly at the close time or exactly at
            // thoiDiem counts. Callers rely on this when they pass times shifted by seconds, e.g.
            // a document time minus one second to leave out entries stamped at the document's own
            // time.
            cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@KhoID", khoID);
            cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoGanNhat", objThoiDiemKhoaSoGanNhat.ThoiDiem);
            cmd.Parameters.AddWithValue("@ThoiDiem", thoiDiem);
            dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                // SUM over no rows gives NULL, which is not decimal. The running totals then stay
                // at the opening values.
                if (dr["SoLuong"] is decimal) soLuong += (decimal)dr["SoLuong"];
                if (dr["ThanhTien"] is decimal) thanhTien += (decimal)dr["ThanhTien"];

            }
            // Closed before the command text is replaced, because the same connection cannot run
            // the issues query while this reader is open.
            dr.Close();
            // Same filter and bounds as the receipts query, over NhatKyXuatKho. Its totals are
            // subtracted, so the balance may end up negative.
            cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("KhoID", khoID);
            cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", objThoiDiemKhoaSoGanNhat.ThoiDiem);
            cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
            dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                if (dr["SoLuong"] is decimal) soLuong -= (decimal)dr["SoLuong"];
                if (dr["ThanhTien"] is decimal) thanhTien -= (decimal)dr["ThanhTien"];
            }
            dr.Close();
            TonKho objTon = new TonKho();
            objTon.SoLuong = soLuong;
            objTon.ThanhTien = thanhTien;
            // Opening 10 worth 1000, receipts 5 worth 600 and issues 8 worth 900 give SoLuong 7,
            // ThanhTien 700 and DonGia 100. Only a zero quantity is guarded; a negative quantity
            // still divides, giving a price from two negative or mixed-sign totals.
            objTon.DonGia = objTon.SoLuong == 0 ? 0 : objTon.ThanhTien / objTon.SoLuong;
            objTon.KhoID = khoID;
            objTon.VatTuHangHoaID = vatTuHangHoaID;
            return objTon;
        }
        //trường hợp \le \le (phương pháp nhập nhanh)
        public static TonKho CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            // Opens its own connection and runs the all-store overload. Unlike the per-store
            // wrapper, it converts every failure through the usual pattern: SqlException to
            // CustomException, CustomException unchanged, anything else to a plain Exception.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                return CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd,thoiDiem, vatTuHangHoaID);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Stock of one item summed over all stores at thoiDiem. It uses the same steps as the
        /// per-store version, but starts from GetTonDauKy and drops the store filter from both
        /// movement queries. The close point again comes from GetThoiDiemChotSoDuGanNhat, and both
        /// date bounds are inclusive.
        /// </summary>
        public static TonKho CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(SqlCommand cmd,DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            try
            {
                decimal soLuong = 0;
                decimal thanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
                // Only SoLuong and ThanhTien of the opening are used. The average DonGia that
                // GetTonDauKy computes is recomputed from the final totals below.
                TonKho objTonDauKy = GetTonDauKy(cmd,objThoiDiemKhoaSoGanNhat.ID, vatTuHangHoaID);
                if (objTonDauKy != null)
                {
                    soLuong = (decimal)objTonDauKy.SoLuong;
                    thanhTien = (decimal)objTonDauKy.ThanhTien;
                }
                SqlDataReader dr = null;
                // Receipts of the item in every store since the close time, inclusive of both
                // ends.
                cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", objThoiDiemKhoaSoGanNhat.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    if (dr["SoLuong"] is decimal) soLuong += (decimal)dr["SoLuong"];
                    if (dr["ThanhTien"] is decimal) thanhTien += (decimal)dr["ThanhTien"];

                }
                dr.Close();
                // Issues of the item in every store over the same inclusive window; they are
                // subtracted below.
                cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", objThoiDiemKhoaSoGanNhat.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    if (dr["SoLuong"] is decimal) soLuong -= (decimal)dr["SoLuong"];
                    if (dr["ThanhTien"] is decimal) thanhTien -= (decimal)dr["ThanhTien"];

                }
                dr.Close();
                TonKho objTon = new TonKho();
                objTon.SoLuong = soLuong;
                objTon.ThanhTien = thanhTien;
                // Opening 20 worth 2000, receipts 10 worth 1500 and issues 12 worth 1800 give
                // SoLuong 18, ThanhTien 1700 and DonGia about 94.44. A zero quantity gives DonGia
                // 0, and KhoID stays empty.
                objTon.DonGia = objTon.SoLuong ==0? 0: objTon.ThanhTien/objTon.SoLuong;
                objTon.VatTuHangHoaID = vatTuHangHoaID;
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Quantity of one item in one store at thoiDiem, valued at a single average cost. The
        /// caller passes the previous close point explicitly rather than letting it be looked up.
        /// The quantity is the stored opening plus receipts minus issues since that close time,
        /// inclusive, and the price comes from GetGiaVonNhapTrungBinhToanBoTheoKhoByID.
        /// </summary>
        public static TonKho CalculateTonDeChotSoDu(SqlCommand cmd, ThoiDiemKhoaSo thoiDiemKhoaSoTruoc, DateTime thoiDiem, Guid khoID, Guid vatTuHangHoaID)
        {
            decimal soLuong = 0;
            // Checked before the cost lookup and the queries, because both need the close point's
            // ID and time.
            if (thoiDiemKhoaSoTruoc == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
            // The cost is fetched for the item, store and close point over the window from the
            // close time to thoiDiem. It becomes both DonGia and the multiplier for ThanhTien.
            decimal giaTon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoTheoKhoByID(vatTuHangHoaID,khoID,thoiDiemKhoaSoTruoc.ID,thoiDiemKhoaSoTruoc.ThoiDiem,thoiDiem);
            TonKho objTonDauKy = GetTonDauKyTheoKho(cmd, thoiDiemKhoaSoTruoc.ID, khoID, vatTuHangHoaID);
            if (objTonDauKy != null)
            {
                soLuong = (decimal)objTonDauKy.SoLuong;
            }
            SqlDataReader dr = null;
            // Only the SoLuong sum of this query and of the issues query is read; the ThanhTien
            // sums are selected but the value comes from giaTon.
            cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @thoiDiemKhoaSoTruoc <= A.Ngay AND A.Ngay <= @ThoiDiem ";
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@KhoID", khoID);
            cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("@thoiDiemKhoaSoTruoc", thoiDiemKhoaSoTruoc.ThoiDiem);
            cmd.Parameters.AddWithValue("@ThoiDiem", thoiDiem);
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                if (dr["SoLuong"] is decimal) soLuong += (decimal)dr["SoLuong"];
            }
            dr.Close();
            cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @thoiDiemKhoaSoTruoc <= A.Ngay AND A.Ngay <= @ThoiDiem ";
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("KhoID", khoID);
            cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("thoiDiemKhoaSoTruoc", thoiDiemKhoaSoTruoc.ThoiDiem);
            cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
            dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                if (dr["SoLuong"] is decimal) soLuong -= (decimal)dr["SoLuong"];
            }
            dr.Close();
            TonKho objTon = new TonKho();
            objTon.SoLuong = soLuong;
            objTon.DonGia = giaTon;
            // Opening 20, receipts 10 and issues 12 give SoLuong 18; with giaTon 50 the result is
            // DonGia 50 and ThanhTien 900. A negative quantity gives a negative ThanhTien.
            objTon.ThanhTien = giaTon*objTon.SoLuong;
            objTon.KhoID = khoID;
            objTon.VatTuHangHoaID = vatTuHangHoaID;
            return objTon;
        }
        /// <summary>
        /// Quantity-only stock of one item in one store at thoiDiem: the stored opening plus
        /// receipts minus issues since the given close point. ThanhTien and DonGia are set to 0
        /// whatever the movements are worth. The two movement helpers share cmd, and each closes
        /// its reader before returning.
        /// </summary>
        public static TonKho CalculateFromDBMatHangSach(SqlCommand cmd, ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat, DateTime thoiDiem, Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                decimal soLuong = 0;
                TonKho objTonDauKy = GetTonDauKyTheoKho(cmd, thoiDiemKhoaSoGanNhat.ID, khoID, vatTuHangHoaID);
                if (objTonDauKy != null)
                {
                    soLuong = (decimal)objTonDauKy.SoLuong;
                }
                // Both helpers use inclusive bounds from the close time to thoiDiem, matching the
                // window of the other balance calculations.
                TonKho phatSinhNhap = CalculatePhatSinhNhap(cmd, thoiDiemKhoaSoGanNhat.ThoiDiem, thoiDiem, khoID, vatTuHangHoaID);
                TonKho phatSinhXuat = CalculatePhatSinhXuat(cmd, thoiDiemKhoaSoGanNhat.ThoiDiem, thoiDiem, khoID, vatTuHangHoaID);
                TonKho objTon = new TonKho();
                // Opening 12, receipts 8 and issues 15 give SoLuong 5. The sums carry
                // decimal(38,10) precision, so fractional quantities are kept.
                objTon.SoLuong = soLuong + phatSinhNhap.SoLuong - phatSinhXuat.SoLuong;
                objTon.ThanhTien = 0;
                objTon.DonGia = 0;
                objTon.KhoID = khoID;
                objTon.VatTuHangHoaID = vatTuHangHoaID;
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Quantity received in one store for one item through purchase invoices that use a given
        /// payment method. A is the HoaDonMuaHang document, B any document whose ChungTuGocID
        /// points to A, and D the lines of B. The method filters on B's Kho1ID and on A's date,
        /// inclusive. The value column is a literal 0, so ThanhTien stays 0.
        /// </summary>
        public static TonKho CalculatePhatSinhNhapHangKyGui(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid khoID, Guid vatTuHangHoaID, string maPTThanhToanKyGui)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // The store and item Guids are written into the text while the code and dates go
                // as parameters. The same filter therefore has to be edited in two places when
                // changed.
                cmd.CommandText = string.Format(
                    @"SELECT SUM(D.Value1) TongSoLuong, 0 TongGiaTri
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HoaDonMuaHang' 
INNER JOIN PhuongThucThanhToanMuaHang C ON C.ID = A.PhuongThucThanhToanMuaBanHangID AND C.Ma = @MaPTThanhToanKyGui  
INNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID  
INNER JOIN VatTuHangHoa E ON E.ID = D.VatTuHangHoa1ID AND E.ID = '{1}' 
WHERE B.Kho1ID = '{0}' AND @ThoiDiemDau <=  A.Ngay AND A.Ngay <= @ThoiDiemCuoi"
                    , khoID, vatTuHangHoaID);
                cmd.Parameters.Clear();
                // A null code is replaced with an empty string so the parameter always carries a
                // value. The join then matches only a payment method whose Ma is empty.
                cmd.Parameters.AddWithValue("MaPTThanhToanKyGui", maPTThanhToanKyGui ?? string.Empty);
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                // SUM over no rows is NULL, so quantity and value stay 0. The literal 0 in
                // TongGiaTri comes back as an int rather than a decimal, so ThanhTien also stays 0
                // when rows exist.
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same as the store overload but counts lines into every store, since the filter on
        /// B.Kho1ID is absent. The item Guid is placeholder 0 here.
        /// </summary>
        public static TonKho CalculatePhatSinhNhapHangKyGui(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid vatTuHangHoaID, string maPTThanhToanKyGui)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT SUM(D.Value1) TongSoLuong, 0 TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HoaDonMuaHang' 
INNER JOIN PhuongThucThanhToanMuaHang C ON C.ID = A.PhuongThucThanhToanMuaBanHangID AND C.Ma = @MaPTThanhToanKyGui  
INNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID  
INNER JOIN VatTuHangHoa E ON E.ID = D.VatTuHangHoa1ID AND E.ID = '{0}' 
WHERE  @ThoiDiemDau <=  A.Ngay AND A.Ngay <= @ThoiDiemCuoi",
                      vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("MaPTThanhToanKyGui", maPTThanhToanKyGui ?? string.Empty);
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Receipts of one item into one store from NhatKyNhapKho, with both bounds inclusive. It
        /// returns the summed quantity and ThanhTienQD. DonGia is left at 0.
        /// </summary>
        public static TonKho CalculatePhatSinhNhap(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // The CAST to decimal(38,10) makes both sums arrive as decimal whatever the column
                // types are. The "is decimal" check below then fails only for the NULL that SUM
                // returns when no row matches.
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKho 
WHERE KhoID = '{0}' AND VatTuHangHoaID = '{1}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi"
                    ,khoID ,vatTuHangHoaID );
                cmd.Parameters.Clear();
                // The dates go as typed DateTime parameters, while the Guids are formatted into
                // the text as quoted literals.
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                    objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Issues of one item from one store from NhatKyXuatKho, with both bounds inclusive. It is
        /// the counterpart of CalculatePhatSinhNhap and is used with it to move a stored balance
        /// forward.
        /// </summary>
        public static TonKho CalculatePhatSinhXuat(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE KhoID = '{0}' AND VatTuHangHoaID = '{1}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi"
                    , khoID, vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// All receipts of one item in every store from the close point found for thoiDiem up to
        /// thoiDiem, inclusive. It returns zeros when nothing was received.
        /// </summary>
        public static TonKho CalculateTongToanBoNhapTheoThoiDiemKhoaSoGanNhat(SqlCommand cmd, DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // GetThoiDiemChotSoDuGanNhat gives the start of the window. Without it the method
                // throws CustomException, and the catch below passes that through unchanged.
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKho 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi"
                    , vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// All issues of one item in every store from the close point found for thoiDiem up to
        /// thoiDiem, inclusive. It is the counterpart of the receipts total above.
        /// </summary>
        public static TonKho CalculateTongToanBoXuatTheoThoiDiemKhoaSoGanNhat(SqlCommand cmd, DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi"
                    , vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Receipts of one item into one store since the close point found for thoiDiem, both
        /// bounds inclusive. In the text the item Guid is placeholder 0 and the store Guid is
        /// placeholder 1.
        /// </summary>
        public static TonKho CalculateTongToanBoNhapTheoKhoVaThoiDiemKhoaSoGanNhat(SqlCommand cmd, DateTime thoiDiem,Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKho 
WHERE VatTuHangHoaID = '{0}' AND KhoID = '{1}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi"
                    , vatTuHangHoaID,khoID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Issues of one item from one store since the close point found for thoiDiem, both bounds
        /// inclusive. The placeholder order matches the receipts version: item first, store second.
        /// </summary>
        public static TonKho CalculateTongToanBoXuatTheoKhoVaThoiDiemKhoaSoGanNhat(SqlCommand cmd, DateTime thoiDiem,Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE VatTuHangHoaID = '{0}' AND KhoID = '{1}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi"
                    , vatTuHangHoaID,khoID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Purchases of one item since the close point found for thoiDiem: receipts whose
        /// LoaiChungTuGocID is the ID of the HoaDonMuaHang document type.
        /// TinhToanVaHienThiMuaBanTon1Kho and the multi-store display show its quantity as the
        /// purchased amount.
        /// </summary>
        public static TonKho CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(SqlCommand cmd, DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
                // Both bounds are strict. An entry stamped exactly at the close time or at
                // thoiDiem is left out; with a close at 08:00 and thoiDiem 17:00, only entries
                // after 08:00 and before 17:00 count. The inclusive totals above would count both
                // ends.
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKho 
WHERE VatTuHangHoaID = '{0}' AND LoaiChungTuGocID = '{1}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi"
                    , vatTuHangHoaID,DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Sales of one item since the close point found for thoiDiem: issues whose source document
        /// type is HoaDonBanHang or HoaDonBanLe. Strict bounds exclude entries stamped exactly at
        /// either end. The display methods show its quantity as the sold amount.
        /// </summary>
        public static TonKho CalculateTongBanTheoThoiDiemKhoaSoGanNhat(SqlCommand cmd, DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // Both type IDs are looked up by code through DanhMucLoaiChungTu and written into
                // an IN list as quoted literals.
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE VatTuHangHoaID = '{0}' AND LoaiChungTuGocID IN('{1}', '{2}') AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi"
                    , vatTuHangHoaID, DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang").ID,DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Purchases of one item from one partner since the close point found for thoiDiemCuoi,
        /// read from documents rather than the stock log. A is a HoaDonMuaHang document of that
        /// partner, B any document derived from it, and C the lines of B. Value1 is summed as
        /// quantity and Value5 as value, with A's date inclusive at both ends.
        /// </summary>
        public static TonKho CalculateTongPhatSinhNhapMuaTuThoiDiemKhoaSoGanNhatTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // The HAVING clause removes the single all-NULL row that an aggregate would
                // otherwise return when nothing matches. In that case Read returns false and the
                // zeros set above stay.
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma ='HoaDonMuaHang') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", objThoiDiemKhoaSo.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                    // Lines totalling 40 in Value1 and 2000 in Value5 give DonGia 50. When Read
                    // finds no row, this branch is skipped and DonGia keeps its default 0.
                    if (objTon.SoLuong>0) objTon.DonGia =objTon.ThanhTien / objTon.SoLuong;
                    else objTon.DonGia = 0;
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Receipts of one item credited to one partner in the stock log (DoiTuongNghiepVu1ID of
        /// NhatKyNhapKho) since the close point found for thoiDiemCuoi, inclusive. This counts
        /// every receipt type for that partner, not only purchase invoices.
        /// </summary>
        public static TonKho CalculateTongToanBoPhatSinhNhapTuThoiDiemKhoaSoGanNhatTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKho 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi 
AND DoiTuongNghiepVu1ID = '{1}' "
                    , vatTuHangHoaID, doiTuongNghiepVuID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Same as the partner purchase total above, but only lines of derived documents whose
        /// Kho1ID is the given store. All three Guids are formatted into the text and only the
        /// dates are parameters.
        /// </summary>
        public static TonKho CalculateTongPhatSinhNhapMuaTuThoiDiemKhoaSoGanNhat_TheoKhoVaNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi, Guid khoID, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE  B.Kho1ID = '{0}' AND A.DoiTuongNghiepVu1ID = '{1}' AND C.VatTuHangHoa1ID = '{2}' 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma ='HoaDonMuaHang') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL"
                    ,khoID, doiTuongNghiepVuID, vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", objThoiDiemKhoaSo.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                    if (objTon.SoLuong > 0) objTon.DonGia = objTon.ThanhTien / objTon.SoLuong;
                    else objTon.DonGia = 0;
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Receipts of one item into one store credited to one partner in NhatKyNhapKho since the
        /// close point, both bounds inclusive. It is the store-filtered form of the partner
        /// receipts total.
        /// </summary>
        public static TonKho CalculateTongToanBoPhatSinhNhapTuThoiDiemKhoaSoGanNhat_TheoKhoVaNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi, Guid khoID, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKho 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi 
AND DoiTuongNghiepVu1ID = '{1}' 
AND KhoID = '{2}'"
                    , vatTuHangHoaID, doiTuongNghiepVuID, khoID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Sales of one item to one partner since the close point found for thoiDiemCuoi, from
        /// HoaDonBanHang documents and their derived documents' lines. It uses the same Value1 and
        /// Value5 sums and the same DonGia rule as the purchase version.
        /// </summary>
        public static TonKho CalculateTongPhatSinhXuatBanTuThoiDiemKhoaSoGanNhatTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma ='HoaDonBanHang') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", objThoiDiemKhoaSo.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                    if (objTon.SoLuong > 0) objTon.DonGia = objTon.ThanhTien / objTon.SoLuong;
                    else objTon.DonGia = 0;
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Issues of one item credited to one partner in NhatKyXuatKho since the close point found
        /// for thoiDiemCuoi, both bounds inclusive, whatever the document type.
        /// </summary>
        public static TonKho CalculateTongToanBoPhatSinhXuatTuThoiDiemKhoaSoGanNhatTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <=  Ngay AND Ngay <= @ThoiDiemCuoi 
AND DoiTuongNghiepVu1ID = '{1}' "
                    , vatTuHangHoaID, doiTuongNghiepVuID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Purchases of one item from one partner over a caller-given range, inclusive. It counts
        /// documents of type HoaDonMuaLe or HoaDonMuaHang and sets DonGia as value over quantity
        /// when the quantity is positive.
        /// </summary>
        public static TonKho CalculatePhatSinhNhapTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'HoaDonMuaLe' OR Ma ='HoaDonMuaHang') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau",thoiDiemDau );
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                    if (objTon.SoLuong > 0) objTon.DonGia = objTon.ThanhTien / objTon.SoLuong;
                    else objTon.DonGia = 0;
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Purchase returns (HangMuaTraLai documents) of one item to one partner over a
        /// caller-given range, inclusive. It returns the Value1 and Value5 sums with DonGia left at
        /// 0.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // The GROUP BY has a single group, because the item is fixed by the WHERE clause.
                // The row also carries the item ID, which is not read.
                cmd.CommandText = @"SELECT C.VatTuHangHoa1ID VatTuHangHoaID, SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'HangMuaTraLai') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
GROUP BY C.VatTuHangHoa1ID	
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu", doiTuongNghiepVuID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Sales of one item in every store over a caller-given range: issues whose source type is
        /// HoaDonBanLe, HoaDonBanHang or HangBanGiamGia. Both bounds are strict, so entries stamped
        /// exactly at thoiDiemDau or thoiDiemCuoi are left out.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatBanMatHang(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi AND 
LoaiChungTuGocID IN (SELECT ID 
FROM LoaiChungTu 
WHERE  Ma = 'HoaDonBanLe' or  Ma = 'HoaDonBanHang' OR Ma = 'HangBanGiamGia')"
                    , vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The same three-type sales total, but starting from the close point found for
        /// thoiDiemCuoi. It throws CustomException when there is none.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatBanMatHang(SqlCommand cmd, DateTime thoiDiemCuoi, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi AND 
LoaiChungTuGocID IN (SELECT ID 
FROM LoaiChungTu 
WHERE  Ma = 'HoaDonBanLe' or  Ma = 'HoaDonBanHang' OR Ma = 'HangBanGiamGia')"
                    , vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The close-point sales total limited to one store through the KhoID of NhatKyXuatKho. Its
        /// bounds are strict like the other two.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatBanMatHangTheoKho(SqlCommand cmd, DateTime thoiDiemCuoi,Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE  KhoID = '{0}' AND VatTuHangHoaID = '{1}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi AND 
LoaiChungTuGocID IN (SELECT ID 
FROM LoaiChungTu 
WHERE  Ma = 'HoaDonBanLe' or  Ma = 'HoaDonBanHang' OR Ma = 'HangBanGiamGia')"
                    ,khoID, vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Purchase returns of one item to one partner over a caller-given range, inclusive,
        /// counting lines of documents derived from the HangMuaTraLai documents.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatTraMatHang(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi,Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'HangMuaTraLai') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu",doiTuongNghiepVuID );
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The same purchase-return total, but from the close point found for thoiDiemCuoi up to
        /// thoiDiemCuoi.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatTraMatHangTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'HangMuaTraLai') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", objThoiDiemKhoaSo.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Purchase returns from one store since the close point, filtered on the derived
        /// documents' Kho1ID. The three Guids are formatted into the text in store, partner, item
        /// order.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatTraMatHang_TheoKhoVaNhaCungCap(SqlCommand cmd, DateTime thoiDiemCuoi,Guid khoID, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE  B.Kho1ID = '{0}' AND A.DoiTuongNghiepVu1ID = '{1}' AND C.VatTuHangHoa1ID = '{2}' 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'HangMuaTraLai') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL"
                    ,khoID, doiTuongNghiepVuID, vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", objThoiDiemKhoaSo.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Purchase returns over a caller-given range limited to the store in kho. Unlike the
        /// variant above, the store goes as a parameter, and both bounds are inclusive.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatTraMatHangTheoKho(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi,Guid kho, Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value5) TongGiaTri 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'HangMuaTraLai') 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
       AND B.Kho1ID = @Kho 
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value5) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("Kho", kho);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
		/// <summary>
		/// Per-store stock at thoiDiem from a close point the caller supplies, used where the close
		/// point is already known. Otherwise it runs the same steps as the lookup version: stored
		/// opening, plus receipts, minus issues, both bounds inclusive.
		/// </summary>
		public static TonKho CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho_ThucHienKhoaSo(SqlCommand cmd,ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat, DateTime thoiDiem, Guid khoID, Guid vatTuHangHoaID)
		{
			decimal soLuong = 0;
			decimal thanhTien = 0;
			// Checked before any query, because the opening read and both date filters need the
			// close point's ID and time.
			if (thoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
			TonKho objTonDauKy = GetTonDauKyTheoKho(cmd,thoiDiemKhoaSoGanNhat.ID, khoID, vatTuHangHoaID);
			if (objTonDauKy != null)
			{
				soLuong = (decimal)objTonDauKy.SoLuong;
				thanhTien = (decimal)objTonDauKy.ThanhTien;
			}
			SqlDataReader dr = null;
			cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
			cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
			cmd.Parameters.AddWithValue("@KhoID", khoID);
			cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoGanNhat", thoiDiemKhoaSoGanNhat.ThoiDiem);
			cmd.Parameters.AddWithValue("@ThoiDiem", thoiDiem);
			dr = cmd.ExecuteReader();

			if (dr.Read())
			{
				if (dr["SoLuong"] is decimal) soLuong +=(decimal) dr["SoLuong"];
				if (dr["ThanhTien"] is decimal) thanhTien +=(decimal) dr["ThanhTien"];

			}
			dr.Close();
			cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
			cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
			cmd.Parameters.AddWithValue("KhoID", khoID);
			cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", thoiDiemKhoaSoGanNhat.ThoiDiem);
			cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
			dr = cmd.ExecuteReader();

			if (dr.Read())
			{
				if (dr["SoLuong"] is decimal) soLuong -= (decimal)dr["SoLuong"];
				if (dr["ThanhTien"] is decimal) thanhTien -= (decimal)dr["ThanhTien"];
			}
			dr.Close();
			TonKho objTon = new TonKho();
			objTon.SoLuong = soLuong;
			objTon.ThanhTien = thanhTien;
			objTon.DonGia = objTon.SoLuong ==0? 0: objTon.ThanhTien/objTon.SoLuong;
			objTon.KhoID = khoID;
			objTon.VatTuHangHoaID = vatTuHangHoaID;
			return objTon;
		}
     
        /// <summary>
        /// Quantity of one item on PhieuXuatKho documents over a caller-given range, inclusive. The
        /// lines join straight to A with no derived document. The type subquery also requires
        /// ChungTuGocID IS NULL, and value is summed from Value3 rather than Value5.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatLyDoKhac(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // The HAVING clause drops the all-NULL row when nothing matches, so the result
                // then stays at zero.
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value3) TongGiaTri 
FROM ChungTu A INNER JOIN KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID 
WHERE C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'PhieuXuatKho' AND ChungTuGocID IS NULL) 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value3) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The same PhieuXuatKho total, starting from the close point found for thoiDiemCuoi.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatLyDoKhac(SqlCommand cmd, DateTime thoiDiemCuoi, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value3) TongGiaTri 
FROM ChungTu A INNER JOIN KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID 
WHERE C.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'PhieuXuatKho' AND ChungTuGocID IS NULL) 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value3) IS NOT NULL";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", objThoiDiemKhoaSo.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);

                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The close-point PhieuXuatKho total limited to documents whose Kho1ID is the given store.
        /// Store and item are formatted into the text.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatLyDoKhacTheoKho(SqlCommand cmd, DateTime thoiDiemCuoi,Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSo == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                cmd.CommandText = string.Format(
                    @"SELECT SUM(C.Value1) TongSoLuong, SUM(C.Value3) TongGiaTri 
FROM ChungTu A INNER JOIN KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID 
WHERE A.Kho1ID = '{0}' AND C.VatTuHangHoa1ID = '{1}' 
       AND A.LoaiChungTuID IN (SELECT ID 
                           FROM LoaiChungTu 
                           WHERE Ma = 'PhieuXuatKho' AND ChungTuGocID IS NULL) 
       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  
HAVING SUM(C.Value1) IS NOT NULL AND SUM(C.Value3) IS NOT NULL"
                    ,khoID, vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ThoiDiemDau", objThoiDiemKhoaSo.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiemCuoi", thoiDiemCuoi);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Receipts of one item in every store from NhatKyNhapKhoKhongTinhNoiBo over a caller-given
        /// range. Both bounds are strict, so entries stamped exactly at either end are left out.
        /// </summary>
        public static TonKho CalculatePhatSinhNhapToanBo(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKhoKhongTinhNoiBo 
WHERE  VatTuHangHoaID = '{0}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi"
                    , vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Issues of one item from NhatKyXuatKhoKhongTinhNoiBo over a caller-given range, with
        /// strict bounds like the receipts version.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatToanBo(SqlCommand cmd, DateTime thoiDiemDau, DateTime thoiDiemCuoi, Guid vatTuHangHoaID)
        {
            try
            {
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKhoKhongTinhNoiBo 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi"
                    , vatTuHangHoaID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = thoiDiemDau;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiemCuoi;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

       /// <summary>
       /// Splits the remaining stock of one item by supplier. Stock leaves first from the opening
       /// balance, then from purchase and sale-return rows in date order. Whatever is left is
       /// grouped by partner. The Hashtable maps DoiTuongNghiepVuID to a TonKho; the opening's
       /// leftover sits under Guid.Empty. Example: opening 10 at 50, X 20 at 60 and Y 15 at 70,
       /// with 25 sold, leaves X 5 at 60 (300) and Y 15 at 70 (1050).
       /// </summary>
       public static Hashtable CalculateTonTheoNhaCungCapFromDB(SqlCommand cmd, DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            Hashtable list = new Hashtable();
            decimal soLuong = 0;
            decimal thanhTien = 0;
            // This method uses GetThoiDiemKhoaSoGanNhat, while most others use
            // GetThoiDiemChotSoDuGanNhat, so its window can start from a different close point.
            ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(thoiDiem);
            if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
            TonKho objTonDauKy = GetTonDauKy(cmd, objThoiDiemKhoaSoGanNhat.ID, vatTuHangHoaID);
            if (objTonDauKy != null)
            {
                soLuong = (decimal)objTonDauKy.SoLuong;
                thanhTien = (decimal)objTonDauKy.ThanhTien;
            }
            // The rows are loaded in date order. That order decides which rows are used up first
            // by the allocation loop.
            cmd.CommandText =string.Format(@"SELECT Ngay, DoiTuongNghiepVuID DoiTuongNghiepVuID, SoLuong, DonGia DonGia, ThanhTien ThanhTien 
FROM NhatKyMuaHangVaHangBanTraLai 
WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= Ngay AND Ngay <= @ThoiDiem  
ORDER BY Ngay",objTonDauKy.SoLuong,objTonDauKy.DonGia,objTonDauKy.ThanhTien );
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", objThoiDiemKhoaSoGanNhat.ThoiDiem);
            cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
            SqlDataAdapter adap = new SqlDataAdapter(cmd);
            DataTable resultList = new DataTable();
            adap.Fill(resultList);
            //phần đông
            DataRow row = resultList.NewRow();
            row["Ngay"] = objThoiDiemKhoaSoGanNhat.ThoiDiem;
            row["DoiTuongNghiepVuID"] = Guid.Empty ;
            row["SoLuong"] = objTonDauKy.SoLuong;
            row["DonGia"] = objTonDauKy.DonGia;
            row["ThanhTien"] = objTonDauKy.ThanhTien;
            // The opening balance goes in at index 0, dated at the close time, so it is consumed
            // before any purchase. Its price is GetTonDauKy's average, or 0 when the opening
            // quantity is not positive.
            resultList.Rows.InsertAt(row,0);

            decimal tongSoLuong = 0;
            SqlDataReader dr = null;
            // The total quantity that left through sales and purchase returns in the same
            // inclusive window. It is taken from the front of the ordered rows.
            cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong FROM NhatKyBanHangVaHangMuaTraLaiChiCoSoLuong 
WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= Ngay AND Ngay <= @ThoiDiem ";
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", objThoiDiemKhoaSoGanNhat.ThoiDiem);
            cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
            dr = cmd.ExecuteReader();

            if (dr.Read() && dr["SoLuong"] is decimal)
            {
                tongSoLuong = (decimal)dr["SoLuong"];
            }
            dr.Close();
            //phân bổ
            int index = 0;
            decimal sum = 0;
            // The loop uses up whole rows while the running sum stays within tongSoLuong. With 10,
            // 20 and 15 and tongSoLuong 25, row 0 brings the sum to 10; row 1 would reach 30, so
            // it splits. With tongSoLuong 0 the loop never runs, and if the total exceeds every
            // row, all rows are used up and the list stays empty.
            while (sum < tongSoLuong && index < resultList.Rows.Count)
            {
                if (sum + (decimal)resultList.Rows[index]["SoLuong"] <= tongSoLuong)
                {
                    sum += (decimal)resultList.Rows[index]["SoLuong"];
                }
                else
                {
                    // The part of the crossing row that was not used: 10 + 20 - 25 = 5 units at
                    // that row's DonGia. It is the first entry for its partner.
                    TonKho objTonNCC = new TonKho();
                    objTonNCC.SoLuong = sum + (decimal)resultList.Rows[index]["SoLuong"] - tongSoLuong;
                    objTonNCC.DonGia = (decimal)resultList.Rows[index]["DonGia"];
                    objTonNCC.ThanhTien = objTonNCC.SoLuong * objTonNCC.DonGia;
                    Guid doiTuongNghiepVuID = (Guid)resultList.Rows[index]["DoiTuongNghiepVuID"];
                    list.Add(doiTuongNghiepVuID, objTonNCC);
                    // Setting sum to the target ends the loop after this row. If a row brings the
                    // sum exactly to tongSoLuong, no split entry is made at all.
                    sum = tongSoLuong;
                }
                index++;
            }
            //sau khi phân bổ xong  index < (resultList.Rows.Count)
            while (index < resultList.Rows.Count)
            {
                // Rows not touched by the allocation are added whole. Their value is SoLuong times
                // DonGia taken from the row, not the row's ThanhTien.
                Guid doiTuongNghiepVuID = (Guid)resultList.Rows[index]["DoiTuongNghiepVuID"];
                if (!list.ContainsKey(doiTuongNghiepVuID))
                {
                    TonKho objTonNCC = new TonKho();
                    objTonNCC.SoLuong = (decimal) resultList.Rows[index]["SoLuong"];
                    objTonNCC.DonGia = (decimal)resultList.Rows[index]["DonGia"];
                    objTonNCC.ThanhTien = objTonNCC.SoLuong * objTonNCC.DonGia;
                    list.Add(doiTuongNghiepVuID, objTonNCC);
                }
                else
                {
                    // A partner seen again has its quantity and value summed and DonGia
                    // recomputed. Example: 5 at 60 plus 10 at 75 gives 15 worth 1050, DonGia 70; a
                    // total of zero or below keeps the old price.
                    TonKho objTonNCC = list[doiTuongNghiepVuID] as TonKho;
                    objTonNCC.SoLuong = objTonNCC.SoLuong + (decimal)resultList.Rows[index]["SoLuong"];
                    objTonNCC.ThanhTien = objTonNCC.ThanhTien + (decimal)resultList.Rows[index]["SoLuong"] * (decimal)resultList.Rows[index]["DonGia"];
                    if (objTonNCC.SoLuong > 0) objTonNCC.DonGia = objTonNCC.ThanhTien / objTonNCC.SoLuong;
                }
                index++;
            }
            // An empty table is possible when sales used up everything. Callers check ContainsKey
            // before reading a partner.
            return list;
        }
 

        /// <summary>
        /// Receipts credited to one partner across all items and stores in NhatKyNhapKho. The
        /// window runs from the close point found for thoiDiem up to thoiDiem, with strict bounds.
        /// </summary>
        public static TonKho CalculatePhatSinhNhapToanBoTheoNCC(SqlCommand cmd, DateTime thoiDiem, Guid doiTuongNghiepVuID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyNhapKho 
WHERE  DoiTuongNghiepVu1ID = '{0}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi"
                    , doiTuongNghiepVuID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Issues credited to one partner across all items and stores in NhatKyXuatKho, over the
        /// same strict window from the close point to thoiDiem.
        /// </summary>
        public static TonKho CalculatePhatSinhXuatBanHangTuNCC(SqlCommand cmd, DateTime thoiDiem, Guid doiTuongNghiepVuID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                cmd.CommandText = string.Format(
                    @"SELECT CAST(SUM(SoLuong) AS decimal(38,10)) TongSoLuong, CAST(SUM(ThanhTienQD) AS decimal(38,10)) AS TongGiaTri 
FROM NhatKyXuatKho 
WHERE  DoiTuongNghiepVu1ID = '{0}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi"
                    , doiTuongNghiepVuID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    objTon.SoLuong = (decimal)dr["TongSoLuong"];
                    if (dr["TongGiaTri"] is decimal)
                        objTon.ThanhTien = (decimal)dr["TongGiaTri"];
                }
                dr.Close();
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
         
        /// <summary>
        /// Total remaining stock bought from one partner, over every item that partner delivered
        /// since the close point. For each such item it runs CalculateTonTheoNhaCungCapFromDB and
        /// adds that partner's share. Example: item one leaves 5 worth 300 and item two 10 worth
        /// 200, giving SoLuong 15, ThanhTien 500 and DonGia about 33.33.
        /// </summary>
        public static TonKho CalculateTongTonTatCaMatHangTheoNhaCungCap(SqlCommand cmd, DateTime thoiDiem, Guid doiTuongNghiepVuID)
        {
            try
            {
                ThoiDiemKhoaSo objThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem);
                TonKho objTon = new TonKho();
                objTon.SoLuong = 0;
                objTon.ThanhTien = 0;
                // Only items with a receipt from this partner strictly inside the window are
                // visited. An item held from before the close point but not received again is not
                // counted.
                cmd.CommandText = string.Format(
                    @"SELECT DISTINCT VatTuHangHoaID 
FROM NhatKyNhapKho 
WHERE DoiTuongNghiepVu1ID = '{0}' AND @ThoiDiemDau <  Ngay AND Ngay < @ThoiDiemCuoi"
                    ,doiTuongNghiepVuID);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = objThoiDiemKhoaSo.ThoiDiem;
                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = thoiDiem;
                
                SqlDataAdapter adap = new SqlDataAdapter();
                DataTable resultTable = new DataTable();
                adap.SelectCommand = cmd;
                // Fill reads all rows and leaves no reader open, so the loop can pass the same cmd
                // to CalculateTonTheoNhaCungCapFromDB, which replaces its text and parameters.
                adap.Fill(resultTable);
                foreach (DataRow row in resultTable.Rows)
                {
                    decimal soLuong = 0;
                    decimal thanhTien = 0;
                    decimal donGia = 0;
                    Hashtable list = CalculateTonTheoNhaCungCapFromDB(cmd, thoiDiem, (Guid)row["VatTuHangHoaID"]);
                    if (list.ContainsKey(doiTuongNghiepVuID))
                    {
                        TonKho obj = list[doiTuongNghiepVuID] as TonKho;
                        soLuong += obj.SoLuong;
                        thanhTien += obj.ThanhTien;
                    }
                    objTon.SoLuong += soLuong;
                    objTon.ThanhTien += thanhTien;
                    // DonGia is recomputed from the running totals on every pass, so after the
                    // loop it is total value over total quantity. It stays 0 while the quantity is
                    // zero or below.
                    if (objTon.SoLuong > 0)
                        donGia = objTon.ThanhTien / objTon.SoLuong;
                    objTon.DonGia =donGia;
                }
                return objTon;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns the stock status line for one store, item and document time, produced by
        /// TinhToanVaHienThiMuaBanTon1Kho. The catch rethrows whatever that method throws.
        /// </summary>
        public static string TinhToanVaHienThiMuaBanTon(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm)
        {
            try
            {
                return TinhToanVaHienThiMuaBanTon1Kho(khoID,vatTuHangHoaID,ngayPhieuOrHoaDon,widthOfForm,heightOfForm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the short status line from TinhToanVaHienThiMuaBanTon1KhoSimple, which holds
        /// only the stock in the given store.
        /// </summary>
        public static string TinhToanVaHienThiMuaBanTonSimple(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm)
        {
            try
            {
                return TinhToanVaHienThiMuaBanTon1KhoSimple(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Passes the first five arguments to TinhToanVaHienThiMuaBanTon1Kho and returns its full
        /// status line.
        /// </summary>
        public static string TinhToanVaHienThiMuaBanTon(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm,bool typeSimple)
        {
            try
            {
                return TinhToanVaHienThiMuaBanTon1Kho(khoID,vatTuHangHoaID,ngayPhieuOrHoaDon,widthOfForm,heightOfForm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a status line for one item over every store: opening, purchases, sales, total
        /// stock and each store's stock before the document time. With typeSimple it returns only
        /// the total stock part. The close point is checked before any connection opens, and all
        /// queries share one command on one connection.
        /// </summary>
        public static string TinhToanVaHienThiMuaBanTonNhieuKho(Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm, bool typeSimple)
        {
            string result = "";
            ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayPhieuOrHoaDon);
            if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + ngayPhieuOrHoaDon.ToString());
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                VatTuHangHoa objVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
				// The all-store stock two seconds after the close time. It counts the stored
				// opening plus movements stamped within those two seconds, and it is shown as the
				// opening figure.
				TonKho Ton = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, objThoiDiemKhoaSoGanNhat.ThoiDiem.AddSeconds(2), vatTuHangHoaID);
                // One second before the document time, so with inclusive bounds the document's own
                // entries stamped at its time are left out of the total.
                TonKho TonNex = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                string str = string.Format("Tổng tồn: {0} | ", (int)TonNex.SoLuong);
                if (typeSimple == false)
                {
                    // Each store in DanhMucKho adds a segment like " Tồn A: 5 | ". The store's
                    // stock is computed to one second before the document time, the same cut-off
                    // as the total.
                    foreach (Lists.Kho objKho in DanhMucKho.Instance)
                    {
                        TonKho TonKho = CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), objKho.ID, vatTuHangHoaID);
                        str += string.Format(" Tồn {0}: {1} | ", objKho.Ten, (int)TonKho.SoLuong);
                    }
                    // Only the last separator is trimmed. "Tổng tồn: 12 | ", " Tồn A: 5 | " and "
                    // Tồn B: 7 | " become "Tổng tồn: 12 |  Tồn A: 5 |  Tồn B: 7", with the doubled
                    // spaces kept.
                    if (str.EndsWith("| ")) str = str.Substring(0, str.Length - 2);
                    TonKho Mua = CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                    TonKho Ban = CalculateTongBanTheoThoiDiemKhoaSoGanNhat(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                    // Forms at least 1000 by 700 get the labelled layout; smaller forms get the
                    // abbreviated one with the same values in the same order.
                    if (widthOfForm >= 1000 && heightOfForm >= 700)
                    {
                        // Quantities are cast to int, which cuts off the fraction toward zero: 7.9
                        // shows as 7 and -2.5 as -2. ChietKhauBan uses "0.#", so 12.34 shows as
                        // 12.3 and 5 as 5.
                        result = string.Format("CK: {0} | Tồn Đầu Kỳ: {1} | Mua: {2} | Bán: {3} | {4}",
                        objVatTuHangHoa.ChietKhauBan.ToString("0.#"), (int)Ton.SoLuong, (int)Mua.SoLuong, (int)Ban.SoLuong, str);
                    }
                    else
                    {
                        result = string.Format("CK:{0} |TĐK:{1} |Mua:{2} |Bán:{3} |{4}",
                            objVatTuHangHoa.ChietKhauBan.ToString("0.#"), (int)Ton.SoLuong, (int)Mua.SoLuong, (int)Ban.SoLuong, str);
                    }
                }
                else
                {
                    result = str;
                }
                return result;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        //BanHangControlLite
        public static string TinhToanVaHienThiMuaBanTon1Kho(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm)
        {
            // Builds the status line for one item in one store at a document time. It shows the
            // discount, the opening at the close point, purchases and sales since then, total
            // stock over all stores, and stock in this store, the last four as of one second
            // before the document time.
            string result = "";
            // Returns an empty string for an empty store or item before any lookup, so a form with
            // nothing selected shows no status.
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return "";
            ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayPhieuOrHoaDon);
            if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + ngayPhieuOrHoaDon.ToString());
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                VatTuHangHoa objVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
				// The all-store stock two seconds after the close time, shown as the opening;
				// movements stamped in those two seconds are counted in it.
				TonKho TonDauNgay = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, objThoiDiemKhoaSoGanNhat.ThoiDiem.AddSeconds(2), vatTuHangHoaID);
                // This store's stock and the all-store total are both cut off one second before
                // the document time, so the document being entered is not counted.
                TonKho TonKho = CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), khoID, vatTuHangHoaID);
				TonKho Ton = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                // Purchases and sales use strict bounds up to one second before the document time,
                // so entries stamped exactly at the close time are not in these two figures. They
                // are in the opening.
                TonKho Mua = CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                TonKho Ban = CalculateTongBanTheoThoiDiemKhoaSoGanNhat(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);                            
                // The form size picks the long or short labels; the six values are the same in
                // both.
                if (widthOfForm >= 1000 && heightOfForm >= 700)
                {
                    result = string.Format("CK: {0} | Tồn Đầu Kỳ: {1} | Mua: {2} | Bán: {3} | Tổng tồn: {4} | Tồn tại quầy: {5}",
                    objVatTuHangHoa.ChietKhauBan.ToString("0.#"), (int)TonDauNgay.SoLuong, (int)Mua.SoLuong, (int)Ban.SoLuong, (int)Ton.SoLuong, (int)TonKho.SoLuong);
                }
                else
                {
                    result = string.Format("CK:{0} |TĐK:{1} |Mua:{2} |Bán:{3} |Tổng tồn:{4} |Tồn tại quầy:{5}",
                        objVatTuHangHoa.ChietKhauBan.ToString("0.#"), (int)TonDauNgay.SoLuong, (int)Mua.SoLuong, (int)Ban.SoLuong, (int)Ton.SoLuong, (int)TonKho.SoLuong);
                }
                return result;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        //BanHangRequestControlSoBan
        public static string TinhToanVaHienThiMuaBanTon1KhoSimple(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm)
        {
            // The short variant of the one-store status line. It computes the same five figures as
            // TinhToanVaHienThiMuaBanTon1Kho, with empty Guids giving an empty string and a
            // missing close point throwing.
            string result = "";
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return "";
            ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayPhieuOrHoaDon);
            if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + ngayPhieuOrHoaDon.ToString());
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                VatTuHangHoa objVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
				TonKho TonDauNgay = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd,
                    objThoiDiemKhoaSoGanNhat.ThoiDiem.AddSeconds(2), vatTuHangHoaID);
                TonKho TonKho = CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd,
                    ngayPhieuOrHoaDon.AddSeconds(-1), khoID, vatTuHangHoaID);
				TonKho Ton = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd,
                    ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                TonKho Mua = CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(cmd,
                    ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                TonKho Ban = CalculateTongBanTheoThoiDiemKhoaSoGanNhat(cmd,
                    ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                // The line shows only this store's stock one second before the document time, cut
                // to a whole number. Form size does not change it.
                result = string.Format("Tồn tại quầy: {0}", (int)TonKho.SoLuong);
                return result;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        // hàm tính tồn kho tính từ thời điểm đầu kỳ đến thời điểm nhập vào DLPBBanHang,DLPBCheckBill...
        public static string TinhToanVaHienThiNhapXuatTon(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm)
        {
            // Builds the status line like TinhToanVaHienThiMuaBanTon1Kho, but shows total receipts
            // and issues of every kind since the close point in place of purchases and sales.
            // Those totals use inclusive bounds, so entries at the close time count in them.
            string result = "";
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return "";
            ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayPhieuOrHoaDon);
            if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + ngayPhieuOrHoaDon.ToString());
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                VatTuHangHoa objVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
				TonKho TonDauNgay = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, objThoiDiemKhoaSoGanNhat.ThoiDiem.AddSeconds(2), vatTuHangHoaID);
                TonKho TonKho = CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), khoID, vatTuHangHoaID);
				TonKho Ton = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                // Both totals run from the close point found for one second before the document
                // time up to that time, over all stores.
                TonKho ToanBoNhap = CalculateTongToanBoNhapTheoThoiDiemKhoaSoGanNhat(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                TonKho ToanBoXuat = CalculateTongToanBoXuatTheoThoiDiemKhoaSoGanNhat(cmd, ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                if (widthOfForm >= 1000 && heightOfForm >= 700)
                {
                    result = string.Format("CK: {0} | Tồn Đầu Kỳ: {1} | Nhập: {2} | Xuất: {3} | Tổng tồn: {4} | Tồn tại quầy: {5}",
                    objVatTuHangHoa.ChietKhauBan.ToString("0.#"), (int)TonDauNgay.SoLuong, (int)ToanBoNhap.SoLuong, (int)ToanBoXuat.SoLuong, (int)Ton.SoLuong, (int)TonKho.SoLuong);
                }
                else
                {
                    result = string.Format("CK:{0} |TĐK:{1} |Nhập:{2} |Xuất:{3} |Tổng tồn:{4} |Tồn tại quầy:{5}",
                        objVatTuHangHoa.ChietKhauBan.ToString("0.#"), (int)TonDauNgay.SoLuong, (int)ToanBoNhap.SoLuong, (int)ToanBoXuat.SoLuong, (int)Ton.SoLuong, (int)TonKho.SoLuong);
                }
                return result;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        
        /// <summary>
        /// Returns true when adding soLuongSeThem at ngayHoaDon would make the all-store stock of
        /// the item drop below zero at any later receipt or issue up to now. Rows are walked in
        /// date order, carrying the balance forward. Example: stock 5 plus 3 gives 8; issue 6
        /// leaves 2, receipt 4 gives 6, issue 7 gives -1, so the method returns true.
        /// </summary>
        public static bool CheckCoXuatAmTrongLichSuMuaBan(DateTime ngayHoaDon, Guid vatTuHangHoaID,decimal soLuongSeThem)
        {
            DateTime thoiDiemDau = ngayHoaDon;
            DateTime thoiDiemCuoi = DateTime.Now;
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            // The columns are declared before Fill so the query fills SoLuongNhap, SoLuongXuat and
            // Ngay into them. TonTruoc and TonSau start empty and are computed in the walk.
            DataTable resutlTable = new DataTable();
            resutlTable.Columns.Add("TonTruoc", typeof(decimal));
            resutlTable.Columns.Add("SoLuongNhap", typeof(decimal));
            resutlTable.Columns.Add("SoLuongXuat", typeof(decimal));
            resutlTable.Columns.Add("TonSau", typeof(decimal));
            resutlTable.Columns.Add("Ngay", typeof(DateTime));
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Each receipt row carries its quantity in SoLuongNhap with 0 in SoLuongXuat, and
                // each issue row the reverse. CAST(0 AS decimal) makes the zero columns decimal
                // like the quantities. The inner joins keep only rows whose document, item, item
                // group and store exist.
                cmd.CommandText = string.Format(
@"SELECT A.SoLuong SoLuongNhap,CAST(0 AS decimal) SoLuongXuat, A.Ngay 
FROM NhatKyNhapKho A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
    INNER JOIN VatTuHangHoa D ON A.VatTuHangHoaID = D.ID    
    INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
    INNER JOIN Kho ON A.KhoID = Kho.ID    
    LEFT JOIN ChungTu CTG ON B.ChungTuGocID = CTG.ChungTuID 
WHERE @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi 
AND  A.VatTuHangHoaID = '{0}'  
UNION 
SELECT CAST(0 AS decimal) SoLuongNhap, A.SoLuong SoLuongXuat, A.Ngay
FROM NhatKyXuatKho A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
    INNER JOIN VatTuHangHoa D ON A.VatTuHangHoaID = D.ID    
    INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
    INNER JOIN Kho ON A.KhoID = Kho.ID    
    LEFT JOIN ChungTu CTG ON B.ChungTuGocID = CTG.ChungTuID 
WHERE @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi 
AND  A.VatTuHangHoaID = '{0}'  
ORDER BY A.Ngay ", vatTuHangHoaID);
                cmd.CommandType = CommandType.Text;
                // The walk starts one second after ngayHoaDon, because the opening below already
                // counts movements stamped up to ngayHoaDon inclusive.
                cmd.Parameters.AddWithValue("@ThoiDiemDau", thoiDiemDau.AddSeconds(1));
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", thoiDiemCuoi);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);                
                resutlTable.Clear();
                adap.Fill(resutlTable);                        
                // With no later movements the method returns false without looking at the opening
                // stock.
                if (resutlTable.Rows.Count>0)
                {
                    DataRow preRow = null;
                    DataRow object1 = null;
                    int index = 0; 
                    // The all-store stock at ngayHoaDon. It throws CustomException, passed through
                    // by the catch, when no close point precedes that time.
                    TonKho objTonTruoc = CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, thoiDiemDau, vatTuHangHoaID);
                    // soLuongSeThem is added as given, so a caller passes a negative value for
                    // quantity leaving stock.
                    decimal thucTonTraLai = objTonTruoc.SoLuong + soLuongSeThem;
                    resutlTable.Rows[0]["TonTruoc"] = thucTonTraLai;
                    // The first row is settled before the loop: a receipt raises the balance, an
                    // issue lowers it, and a row with neither keeps it. A negative result returns
                    // true at once.
                    if (resutlTable.Rows[0]["SoLuongNhap"] is decimal && (decimal)resutlTable.Rows[0]["SoLuongNhap"] > 0)
                    {
                        resutlTable.Rows[0]["TonSau"] = (decimal)resutlTable.Rows[0]["TonTruoc"] + (decimal)resutlTable.Rows[0]["SoLuongNhap"];
                    }
                    else if (resutlTable.Rows[0]["SoLuongNhap"] is decimal && (decimal)resutlTable.Rows[0]["SoLuongXuat"] > 0)
                    {
                        resutlTable.Rows[0]["TonSau"] = (decimal)resutlTable.Rows[0]["TonTruoc"] - (decimal)resutlTable.Rows[0]["SoLuongXuat"];
                    }
                    else if (resutlTable.Rows[0]["TonTruoc"] is decimal)
                    {
                        resutlTable.Rows[0]["TonSau"] = resutlTable.Rows[0]["TonTruoc"];
                    }
                    //nếu dòng nhập xuất đầu tiên đã âm
                    if (resutlTable.Rows[0]["TonSau"] is decimal && (decimal)resutlTable.Rows[0]["TonSau"] < 0)
                        return true;
                    // From the second row on, each row starts from the previous row's TonSau. At
                    // index 0 preRow is null, so the first row is only checked again, not
                    // recomputed.
                    while (resutlTable.Rows.Count > index)
                    {
                        if (index >0) preRow = resutlTable.Rows[index - 1];
                        object1 = resutlTable.Rows[index];
                        if (preRow!=null && object1!=null)
                        {
                            if (preRow["TonSau"] is decimal)
                                object1["TonTruoc"] = preRow["TonSau"];
                             // Receipt rows are tested first; a row has a nonzero quantity in only
                             // one of the two columns, so at most one branch changes the balance.
                             if (object1["TonTruoc"] is decimal && (decimal)object1["SoLuongNhap"] > 0)
                            {
                                object1["TonSau"] = (decimal)object1["TonTruoc"] + (decimal)object1["SoLuongNhap"];
                            }
                            else if (object1["TonTruoc"] is decimal && (decimal)object1["SoLuongXuat"] > 0)
                            {
                                object1["TonSau"] = (decimal)object1["TonTruoc"] - (decimal)object1["SoLuongXuat"];
                            }
                            else if (object1["TonTruoc"] is decimal)
                            {
                                object1["TonSau"] = object1["TonTruoc"];
                            }
                        }
                        // Returns on the first negative balance without walking the rest. A
                        // balance that dips and recovers still counts.
                        if (object1["TonSau"] is decimal && (decimal)object1["TonSau"] < 0)
                            return true;
                        index++;
                    }
                }
                return false;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally            {
                cnn.Close();
            }
        }

        //Template BaoCaoTinhHinhTangGiamVonNhan
        public static decimal SumTongGiaTriTonKhoFromDB(Guid thoiDiemKhoaSoID)
        {
            // Total ThanhTien of all stored TonKho rows at one close point, over every store and
            // item. It opens and closes its own connection. The result is 0 when nothing is stored
            // or the sum is NULL.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();  
                string query = string.Format("SELECT SUM(ThanhTien) ThanhTien FROM TonKho WHERE ThoiDiemKhoaSoID = '{0}'",
                    thoiDiemKhoaSoID);
                SqlCommand cmd = new SqlCommand(query, cnn);
                SqlDataAdapter adap = new SqlDataAdapter();
                adap.SelectCommand = cmd;
                DataTable dt = new DataTable();
                adap.Fill(dt);
                dt = dt.DefaultView.ToTable();
                if (dt.Rows.Count > 0 && dt.Rows[0]["ThanhTien"] is decimal)
                    return (decimal)dt.Rows[0]["ThanhTien"];
                return 0;
            }
            catch (Exception)
            {
                // Any exception, from the connection or the query, also yields 0 rather than being
                // rethrown.
                return 0;
            }
            finally
            {
                cnn.Close();
            }
        }

        //DLPBTonKho,DLTonKhoTheoKhoKPT
        public static decimal SumTongGiaTriTonKhoByKhoFromDB(Guid thoiDiemKhoaSoID, Guid khoID)
        {
            // Total ThanhTien stored for one store at one close point. It behaves like
            // SumTongGiaTriTonKhoFromDB: 0 when nothing is stored and 0 on any exception.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                string query = string.Format("SELECT SUM(ThanhTien) ThanhTien FROM TonKho WHERE ThoiDiemKhoaSoID = '{0}' AND KhoID = '{1}'",
                    thoiDiemKhoaSoID, khoID);
                SqlCommand cmd = new SqlCommand(query, cnn);
                SqlDataAdapter adap = new SqlDataAdapter();
                adap.SelectCommand = cmd;
                DataTable dt = new DataTable();
                adap.Fill(dt);
                dt = dt.DefaultView.ToTable();
                if (dt.Rows.Count > 0 && dt.Rows[0]["ThanhTien"] is decimal)
                    return (decimal)dt.Rows[0]["ThanhTien"];
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Picks one of two report queries. If thoiDiemDau equals the time of any close point, the
        /// report starts from the close point found for thoiDiemCuoi. Otherwise it rolls stock
        /// forward from the close point before thoiDiemDau to thoiDiemDau, then adds movements up
        /// to thoiDiemCuoi.
        /// </summary>
        public static DataTable GetTonKhoNhanh(DateTime thoiDiemDau, DateTime thoiDiemCuoi, DateTime thoiDiemDauTinhGiaVon,
             Guid? khoID, bool whereSoLuong, string vatTuHangHoaCondition)
        {
            try
            {
                bool coDauKy = false;
                // The comparison is exact to the tick, so a start date one second off a close time
                // takes the roll-forward path.
                foreach (Lists.ThoiDiemKhoaSo item in Lists.DanhMucThoiDiemKhoaSo.Instance)
                {
                    if (item.ThoiDiem == thoiDiemDau)
                    {
                        coDauKy = true;
                    }
                }
                if (coDauKy)
                {
                    return GetTonKhoNhanhTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(thoiDiemCuoi, thoiDiemDauTinhGiaVon,
             khoID, whereSoLuong, vatTuHangHoaCondition);
                }
                else
                {
                    return GetTonKhoNhanhTuThoiDiemDauDenThoiDiemCuoi(thoiDiemDau, thoiDiemCuoi, thoiDiemDauTinhGiaVon,
                     khoID, whereSoLuong, vatTuHangHoaCondition);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// tính từ thời điểm gần nhất đến ngày lựa chọn \le \le 
        /// lưu ý: giá vốn đầu kỳ của báo cáo lấy từ kỳ <= ngày đầu tháng, nhưng giá vốn cuối tháng lấy từ ngày <= cuối tháng
        /// có thể lấy GetTonKhoNhanhTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao mà cho vào cột tồn đầu kỳ lấy từ = nà < thì nó lấy số 0
        /// </summary>
        /// <param name="thoiDiemCuoi"></param>
        /// <param name="thoiDiemDauTinhGiaVon"></param>
        /// <param name="khoID"></param>
        /// <param name="whereSoLuong">chỉ hiển thị số lượng lớn hơn 0</param>
        /// <param name="vatTuHangHoaCondition"></param>
        /// <returns></returns>
        public static DataTable GetTonKhoNhanhTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime thoiDiemCuoi, DateTime thoiDiemDauTinhGiaVon,
             Guid? khoID, bool whereSoLuong, string vatTuHangHoaCondition)
        {
            try
            {
                // Falls back to the first close point when none precedes thoiDiemCuoi, and throws
                // only when no close point exists at all. The cost window uses a second close
                // point found the same way for thoiDiemDauTinhGiaVon.
                ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);
                if (objThoiDiemKhoaSoGanNhat == null) objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoDauTien();
                if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                ThoiDiemKhoaSo objThoiDiemKhoaSoLience = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemDauTinhGiaVon);
                if (objThoiDiemKhoaSoLience == null) objThoiDiemKhoaSoLience = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoDauTien();
                if (objThoiDiemKhoaSoLience == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemDauTinhGiaVon.ToString());               

                // Dates are turned into SQL literals by CommonLib.DateTimeRealDayForSQLToString
                // and written into the text. Every date condition below compares against these
                // strings.
                string thoiDiemLienKhoaSoSQL = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(objThoiDiemKhoaSoGanNhat.ThoiDiem);
                string thoiDiemCuoiSQL = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemCuoi);
                string thoiDiemLienKhoaSoLienSQL = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(objThoiDiemKhoaSoLience.ThoiDiem);

                // A null or empty khoID leaves both filters as "1=1", covering all stores.
                // Otherwise whereArgKho filters the log tables and TonKho on KhoID, and
                // whereArgKho1 filters documents on A.Kho1ID.
                string whereArgKho = "1=1";
                string whereArgKho1 = "1=1";
                string whereSoLuongCondition = "1=1";
                if (khoID != null && khoID != Guid.Empty) whereArgKho = string.Format("KhoID = '{0}'", khoID);
                if (khoID != null && khoID != Guid.Empty) whereArgKho1 = string.Format("A.Kho1ID = '{0}'", khoID);
                // With whereSoLuong, an item stays only if its opening, receipts, issues or ending
                // stock is nonzero. Otherwise every active item matching the condition is listed.
                if (whereSoLuong) whereSoLuongCondition = @" ISNULL(DK.SoLuong,0) <> 0 OR ISNULL(PNK.SoLuong,0) <> 0 OR ISNULL(PXK.SoLuong,0) <> 0  
	OR ISNULL(DK.SoLuong,0) + ISNULL(PNK.SoLuong,0) - ISNULL(PXK.SoLuong,0) <> 0 ";
                string giaVonTBBinhQuanSql = "";

                // The average cost pools the stored balance at the cost close point (SoLuong times
                // DonGia) with purchase-invoice lines (Value1 times Value2) up to thoiDiemCuoi.
                // Example: 10 at 50 plus 30 at 70 gives 2600 / 40 = 65. The fragment ends inside
                // "FROM (", and the outer query closes it with ") AS TBL GROUP BY VatTuHangHoaID".
                giaVonTBBinhQuanSql = String.Format(@"	SELECT VatTuHangHoaID, CASE WHEN SUM(TongSL) <> 0 THEN SUM(TongTien)/SUM(TongSL) ELSE 0 END GiaVonTB 
	FROM (  
		SELECT VatTuHangHoaID, SUM(SoLuong) TongSL, SUM(CONVERT(DECIMAL(19,4), SoLuong) *  CONVERT(DECIMAL(19,4), DonGia)) TongTien  
		FROM TonKho  
		WHERE {0} AND ThoiDiemKhoaSoID = '{1}' 
		GROUP BY VatTuHangHoaID 
		UNION  
		SELECT VatTuHangHoa1ID, SUM(C.Value1) TongSL, SUM(CONVERT(DECIMAL(19,4), C.Value1) *  CONVERT(DECIMAL(19,4), C.Value2)) TongTien  
		FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
			INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID   
			INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID   
		WHERE LCT.Ma = 'HoaDonMuaHang'    
			AND {2}  
			AND '{3}' <= A.Ngay AND A.Ngay <= '{4}'   
		GROUP BY VatTuHangHoa1ID 
", whereArgKho, objThoiDiemKhoaSoLience.ID, whereArgKho1,thoiDiemLienKhoaSoLienSQL,thoiDiemCuoiSQL);


                // Lists each active item matching vatTuHangHoaCondition, which is inserted as raw
                // SQL. Stock is the stored opening plus receipts minus issues from the close time
                // to thoiDiemCuoi inclusive, for example 10 + 8 - 6 = 12. It is valued at GiaVonTB
                // and at GiaBia. Purchase returns are not store-filtered, and an item with no cost
                // rows gets a NULL cost and value.
                string sql = string.Format(@"SELECT VTHH.ID, VTHH.Ma, VTHH.Ten, VTHH.DonViTinh, VTHH.GiaBia, VTHH.NguonCungCap, NHOM.Ten NhomHang, 
   VTHH.HeSoInMaVach QuyCachDongGoi, VTHH.HoatChat,  
	ISNULL(DK.SoLuong,0) TonDau, ISNULL(PNK.SoLuong,0) SoLuongNhap, ISNULL(PXK.SoLuong,0) SoLuongXuat, 
	ISNULL(DK.SoLuong,0) + ISNULL(PNK.SoLuong,0) - ISNULL(PXK.SoLuong,0) SoLuongTon, 
	ISNULL(TL.SoLuongMuaTraLai,0) SoLuongMuaTraLai, GV.GiaVonTB DonGiaVon,  
	(ISNULL(DK.SoLuong,0) + ISNULL(PNK.SoLuong,0) - ISNULL(PXK.SoLuong,0)) * GV.GiaVonTB ThanhTienVon, 
	(ISNULL(DK.SoLuong,0) + ISNULL(PNK.SoLuong,0) - ISNULL(PXK.SoLuong,0)) * VTHH.GiaBia ThanhTienGiaBia, 
	NULL SLTonThucTe 
FROM (	 
	--B1: Lấy ra danh mục hàng hóa đã có mua bán trong khoảng thời gian đầu vào, để làm gốc LEFT JOIN sau này 
	SELECT DISTINCT ID VatTuHangHoaID FROM VatTuHangHoa WHERE (TrangThai IS NULL OR TrangThai = 1) AND {6} 
) AS HH LEFT  JOIN ( 
	--B2: Dựa vào danh mục hàng ở trên, lấy tồn đầu kỳ 
	SELECT VatTuHangHoaID, SUM(SoLuong) SoLuong 
	FROM TonKho  
	WHERE ThoiDiemKhoaSoID = '{2}' AND {3} 
   GROUP BY VatTuHangHoaID  
) AS DK ON HH.VatTuHangHoaID = DK.VatTuHangHoaID 
LEFT JOIN ( 
	--B2: Dựa vào danh sách hàng ở trên, lấy SL Nhập 
	SELECT VatTuHangHoaID, SUM(SoLuong) SoLuong 
	FROM NhatKyNhapKho A  
	WHERE {3} AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
	GROUP BY VatTuHangHoaID 
) AS PNK ON HH.VatTuHangHoaID=PNK.VatTuHangHoaID  
LEFT JOIN ( 
	--B2: Dựa vào danh sách hàng ở trên, lấy SL Xuất 
	SELECT VatTuHangHoaID, SUM(SoLuong) SoLuong 
	FROM NhatKyXuatKho A  
	WHERE {3} AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
	GROUP BY VatTuHangHoaID 
) AS PXK ON HH.VatTuHangHoaID=PXK.VatTuHangHoaID  
INNER JOIN VatTuHangHoa VTHH ON HH.VatTuHangHoaID = VTHH.ID 
LEFT JOIN NhomVatTuHangHoa NHOM ON VTHH.NhomVatTuHangHoaID = NHOM.ID  
LEFT JOIN (   
	--Trả lại  
	SELECT VatTuHangHoa1ID, SUM (C.Value1) SoLuongMuaTraLai 
	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
		INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HangMuaTraLai'  
		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID  
	WHERE '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
	   AND VatTuHangHoa1ID is not null   
	GROUP BY VatTuHangHoa1ID 
) AS TL ON HH.VatTuHangHoaID = TL.VatTuHangHoa1ID    
LEFT JOIN (   
	--Giá vốn  
{7} 
	) AS TBL  
	GROUP BY VatTuHangHoaID 
) AS GV ON HH.VatTuHangHoaID = GV.VatTuHangHoaID  
WHERE {5} 
ORDER BY VTHH.Ten 
", thoiDiemLienKhoaSoSQL, thoiDiemCuoiSQL, objThoiDiemKhoaSoGanNhat.ID, whereArgKho, whereArgKho1, whereSoLuongCondition,
     vatTuHangHoaCondition, giaVonTBBinhQuanSql);
                // The finished text runs through CommonLib.GetDataBySql, which supplies the
                // connection; any exception is rethrown unchanged.
                return GeneralLibs.CommonLib.GetDataBySql(sql);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Report from thoiDiemDau to thoiDiemCuoi in two stages. First, stock at thoiDiemDau is
        /// rolled forward from the close point before it and becomes TonDau. Then receipts and
        /// issues after thoiDiemDau up to thoiDiemCuoi become SoLuongNhap and SoLuongXuat. Example:
        /// opening 10 and +5 -3 up to thoiDiemDau give TonDau 12; later +8 -6 give SoLuongTon 14.
        /// </summary>
        public static DataTable GetTonKhoNhanhTuThoiDiemDauDenThoiDiemCuoi(DateTime thoiDiemDau, DateTime thoiDiemCuoi, DateTime thoiDiemDauTinhGiaVon,
            Guid? khoID, bool whereSoLuong, string vatTuHangHoaCondition)
        {
            try
            {
                // The close point is looked up for thoiDiemDau, not thoiDiemCuoi, because the
                // first stage only has to reach the start date. It falls back to the first close
                // point when none precedes it.
                ThoiDiemKhoaSo objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemDau);
                if (objThoiDiemKhoaSoGanNhat == null) objThoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoDauTien();
                if (objThoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemCuoi.ToString());
                ThoiDiemKhoaSo objThoiDiemKhoaSoLience = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemDauTinhGiaVon);
                if (objThoiDiemKhoaSoLience == null) objThoiDiemKhoaSoLience = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoDauTien();
                if (objThoiDiemKhoaSoLience == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiemDauTinhGiaVon.ToString());

                string thoiDiemLienKhoaSoSQL = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(objThoiDiemKhoaSoGanNhat.ThoiDiem);
                string thoiDiemDauSQL = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemDau);
                string thoiDiemLienKhoaSoLienSQL = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(objThoiDiemKhoaSoLience.ThoiDiem);
                // The second stage starts one second after thoiDiemDau. The first stage's upper
                // bound is inclusive at thoiDiemDau, so an entry stamped exactly then is counted
                // only once.
                string thoiDiemDau1Second = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemDau.AddSeconds(1));
                string thoiDiemCuoiSQL = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemCuoi);

                string whereArgKho = "1=1";
                string whereArgKho1 = "1=1";
                string whereSoLuongCondition = "1=1";
                if (khoID != null && khoID != Guid.Empty) whereArgKho = string.Format("KhoID = '{0}'", khoID);
                if (khoID != null && khoID != Guid.Empty) whereArgKho1 = string.Format("A.Kho1ID = '{0}'", khoID);
                // The filter works on the rolled-forward opening and the second-stage movements,
                // the figures this report shows.
                if (whereSoLuong) whereSoLuongCondition = @" ISNULL(TBL1.SoLuongTon,0) <> 0 OR ISNULL(PhatSinhNhapContinue,0)  <> 0 OR ISNULL(PhatXuatXuatContinue,0)  <> 0 OR  
   ISNULL(TBL1.SoLuongTon,0) + ISNULL(PhatSinhNhapContinue,0) - ISNULL(PhatXuatXuatContinue,0)  <> 0 
";
                string giaVonTBBinhQuanSql = "";
                giaVonTBBinhQuanSql = String.Format(@"	SELECT VatTuHangHoaID, CASE WHEN SUM(TongSL) <> 0 THEN SUM(TongTien)/SUM(TongSL) ELSE 0 END GiaVonTB 
	FROM (  
		SELECT VatTuHangHoaID, SUM(SoLuong) TongSL, SUM(CONVERT(DECIMAL(19,4), SoLuong) *  CONVERT(DECIMAL(19,4), DonGia)) TongTien  
		FROM TonKho  
		WHERE {0} AND ThoiDiemKhoaSoID = '{1}' 
		GROUP BY VatTuHangHoaID 
		UNION  
		SELECT VatTuHangHoa1ID, SUM(C.Value1) TongSL, SUM(CONVERT(DECIMAL(19,4), C.Value1) *  CONVERT(DECIMAL(19,4), C.Value2)) TongTien  
		FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
			INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID   
			INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID   
		WHERE LCT.Ma = 'HoaDonMuaHang'     
			AND {2}  
			AND '{3}' <= A.Ngay AND A.Ngay <= '{4}'   
		GROUP BY VatTuHangHoa1ID 
", whereArgKho, objThoiDiemKhoaSoLience.ID, whereArgKho1,thoiDiemLienKhoaSoLienSQL,thoiDiemCuoiSQL);

                // The inner TBL1 reproduces the close-point report up to thoiDiemDau. Only its
                // SoLuongTon is used, as TonDau. The outer joins add later movements, purchase
                // returns and average cost, all bounded by the second-stage dates except the cost
                // window.
                string sql = String.Format(@"SELECT TBL1.ID, Ma, Ten, DonViTinh, GiaBia, NguonCungCap, NhomHang,  
   TBL1.QuyCachDongGoi, HoatChat, 
   ISNULL(TBL1.SoLuongTon,0) TonDau, ISNULL(PhatSinhNhapContinue,0) SoLuongNhap, ISNULL(PhatXuatXuatContinue,0) SoLuongXuat,  
   ISNULL(TBL1.SoLuongTon,0) + ISNULL(PhatSinhNhapContinue,0) - ISNULL(PhatXuatXuatContinue,0) SoLuongTon, 
	ISNULL(TL.SoLuongMuaTraLai,0) SoLuongMuaTraLai, GV.GiaVonTB DonGiaVon,  
	(ISNULL(TBL1.SoLuongTon,0) + ISNULL(PhatSinhNhapContinue,0) - ISNULL(PhatXuatXuatContinue,0)) * GV.GiaVonTB ThanhTienVon, 
	(ISNULL(TBL1.SoLuongTon,0) + ISNULL(PhatSinhNhapContinue,0) - ISNULL(PhatXuatXuatContinue,0)) * GiaBia ThanhTienGiaBia, 
	NULL SLTonThucTe 
FROM ( 
   --Tính tồn kho từ thời điểm khóa sổ gần nhất đến ngày Bắt đầu 
   SELECT VTHH.ID, VTHH.Ma, VTHH.Ten, VTHH.DonViTinh, VTHH.GiaBia, VTHH.NguonCungCap, NHOM.Ten NhomHang, VTHH.HeSoInMaVach QuyCachDongGoi, VTHH.HoatChat,
	    ISNULL(DK.SoLuong,0) TonDau, ISNULL(PNK.SoLuong,0) SoLuongNhap, ISNULL(PXK.SoLuong,0) SoLuongXuat, 
	    ISNULL(DK.SoLuong,0) + ISNULL(PNK.SoLuong,0) - ISNULL(PXK.SoLuong,0) SoLuongTon, 0 DonGiaVon, 0 ThanhTienVon 
   FROM (	 
	    --B1: Lấy ra danh mục hàng hóa đã có mua bán trong khoảng thời gian đầu vào, để làm gốc LEFT JOIN sau này 
	    SELECT DISTINCT ID VatTuHangHoaID FROM VatTuHangHoa WHERE (TrangThai IS NULL OR TrangThai = 1) AND {8}  
)   AS HH LEFT  JOIN ( 
	    --B2: Dựa vào danh mục hàng ở trên, lấy tồn đầu kỳ 
	    SELECT VatTuHangHoaID, SUM(SoLuong) SoLuong 
	    FROM TonKho  
	    WHERE ThoiDiemKhoaSoID = '{2}' AND {3} 
       GROUP BY VatTuHangHoaID  
   ) AS DK ON HH.VatTuHangHoaID = DK.VatTuHangHoaID 
   LEFT JOIN ( 
	    --B2: Dựa vào danh sách hàng ở trên, lấy SL Nhập 
	    SELECT VatTuHangHoaID, SUM(SoLuong) SoLuong 
	    FROM NhatKyNhapKho A  
	    WHERE {3} AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
	    GROUP BY VatTuHangHoaID 
   ) AS PNK ON HH.VatTuHangHoaID=PNK.VatTuHangHoaID  
   LEFT JOIN ( 
	    --B2: Dựa vào danh sách hàng ở trên, lấy SL Xuất 
	    SELECT VatTuHangHoaID, SUM(SoLuong) SoLuong 
	    FROM NhatKyXuatKho A  
	    WHERE {3} AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
	    GROUP BY VatTuHangHoaID 
   ) AS PXK ON HH.VatTuHangHoaID=PXK.VatTuHangHoaID  
   INNER JOIN VatTuHangHoa VTHH ON HH.VatTuHangHoaID = VTHH.ID 
   LEFT JOIN NhomVatTuHangHoa NHOM ON VTHH.NhomVatTuHangHoaID = NHOM.ID  
) AS TBL1  
LEFT JOIN (  
	--Phát sinh nhập thời gian tiếp theo  
	SELECT VatTuHangHoaID, SUM(SoLuong) PhatSinhNhapContinue  
	FROM NhatKyNhapKho A   
	WHERE {3} AND '{4}' <= A.Ngay AND A.Ngay <= '{5}'   
	GROUP BY VatTuHangHoaID  
) AS PNK ON TBL1.ID=PNK.VatTuHangHoaID   
LEFT JOIN (  
	--Phát sinh xuất thời gian tiếp theo  
	SELECT VatTuHangHoaID, SUM(SoLuong) PhatXuatXuatContinue  
	FROM NhatKyXuatKho A   
	WHERE {3} AND '{4}' <= A.Ngay AND A.Ngay <= '{5}'   
	GROUP BY VatTuHangHoaID  
) AS PXK ON TBL1.ID =PXK.VatTuHangHoaID   
LEFT JOIN (   
	--Trả lại  
	SELECT VatTuHangHoa1ID, SUM (C.Value1) SoLuongMuaTraLai 
	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
		INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HangMuaTraLai'  
		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID  
	WHERE '{4}' <= A.Ngay AND A.Ngay <= '{5}'  
	   AND VatTuHangHoa1ID is not null   
	GROUP BY VatTuHangHoa1ID 
) AS TL ON TBL1.ID = TL.VatTuHangHoa1ID   
LEFT JOIN (   
	--Giá vốn  
{9} 
	) AS TBL  
	GROUP BY VatTuHangHoaID 
) AS GV ON TBL1.ID = GV.VatTuHangHoaID 
WHERE {7} 
ORDER BY Ten 
", thoiDiemLienKhoaSoSQL, thoiDiemDauSQL, objThoiDiemKhoaSoGanNhat.ID, whereArgKho, thoiDiemDau1Second, thoiDiemCuoiSQL,
        whereArgKho1, whereSoLuongCondition, vatTuHangHoaCondition, giaVonTBBinhQuanSql);
                return GeneralLibs.CommonLib.GetDataBySql(sql);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unit cost of a quantity of an item leaving a store at a given time, by the costing
        /// method in the settings: FIFO through CalculateGiaXuatKho; otherwise the weighted
        /// average (of receipts, of purchases, or of purchases and receipts) from the latest
        /// balance close point up to that time. Before any close point, the average starts at the
        /// first transaction.
        /// </summary>
        public static decimal GetGiaVon(Guid vatTuHangHoaID, Guid khoID, DateTime thoiDiemXuat, decimal soLuong)
        {
            // FIFO pricing hands the whole calculation to VatTuHangHoa.CalculateGiaXuatKho with
            // the quantity. The average methods below ignore soLuong.
            if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
                return VatTuHangHoa.CalculateGiaXuatKho(vatTuHangHoaID, khoID, thoiDiemXuat, soLuong);

            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemXuat);
            Guid thoiDiemKhoaSoID = thoiDiemKhoaSo == null ? Guid.Empty : thoiDiemKhoaSo.ID;
            // Without a close point, the ID is Guid.Empty and the window starts at 1900-01-01.
            DateTime ngayBatDau = thoiDiemKhoaSo == null ? new DateTime(1900, 1, 1) : thoiDiemKhoaSo.ThoiDiem;

            // FIFO has already returned above, so the switch sees only the average methods. Any
            // method other than the two named cases uses the receipts average.
            switch (Config.PhuongPhapTinhGiaTonKho)
            {
                case GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaMua:
                    return DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoTheoKhoByID(vatTuHangHoaID, khoID, thoiDiemKhoaSoID, ngayBatDau, thoiDiemXuat);
                case GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaMuaVaPNK:
                    return DanhMucVatTuHangHoa.Instance.GetGiaVonMuaVaPNKTrungBinhToanBoTheoKhoByID(vatTuHangHoaID, khoID, thoiDiemKhoaSoID, ngayBatDau, thoiDiemXuat);
                default:
                    return DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoTheoKhoByID(vatTuHangHoaID, khoID, thoiDiemKhoaSoID, ngayBatDau, thoiDiemXuat);
            }
        }

        /// <summary>
        /// Estimated cost value of everything in stock (all stores) at thoiDiem: for each item,
        /// the quantity on hand times its average cost since the latest balance close point.
        /// </summary>
        public static decimal CalculateGiaVonUocTinhConTrongKho(DateTime thoiDiem)
        {
            // thoiDiem is both the report end and the cost date, so quantity and cost use the same
            // close point. A null store covers all stores, "1=1" applies no item filter, and
            // whereSoLuong drops items with nothing to show.
            DataTable dt = GetTonKhoNhanhTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(thoiDiem, thoiDiem, null, true, "1=1");
            decimal tong = 0;
            if (dt == null) return 0;
            foreach (DataRow row in dt.Rows)
                tong += CommonLib.ConvertToDecimal(row["ThanhTienVon"]);
            return tong;
        }

        /// <summary>
        /// The stock line of TinhToanVaHienThiMuaBanTon1Kho (the short one when typeSimple is
        /// set), followed by the item's latest purchase price, its latest sale price to this
        /// customer and the quantity of it already on the lines being entered (dongChungTu, rows
        /// with VatTuHangHoa1ID and Value1).
        /// </summary>
        public static string TinhToanVaHienThiMuaBanTonCoHangMuaBanGanNhat(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon,
            int widthOfForm, int heightOfForm, bool typeSimple, DataView dongChungTu, Guid doiTuongNghiepVuID)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return "";
            // The stock part is built first, and each of those methods opens and closes its own
            // connection. The prices below use a separate connection.
            string result = typeSimple
                ? TinhToanVaHienThiMuaBanTon1KhoSimple(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm)
                : TinhToanVaHienThiMuaBanTon1Kho(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm);

            // The latest purchase price comes from DanhMucVatTuHangHoa and does not depend on the
            // store or the date.
            decimal giaMuaGanNhat = DanhMucVatTuHangHoa.Instance.GetGiaThanhToanMuaGanNhatByVTHHID(vatTuHangHoaID);

            decimal giaBanGanNhat = 0;
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Takes Value6 from the newest line of a HoaDonBanHang-derived document for this
                // item and customer dated at or before the document time. ExecuteScalar returns
                // null when there is none, and ConvertToDecimal turns that into the shown value.
                cmd.CommandText =
@"SELECT TOP 1 C.Value6 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
    INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
    INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID 
WHERE LCT.Ma = 'HoaDonBanHang' AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
    AND A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVuID AND A.Ngay <= @Ngay 
ORDER BY A.Ngay DESC";
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("@DoiTuongNghiepVuID", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("@Ngay", ngayPhieuOrHoaDon);
                giaBanGanNhat = CommonLib.ConvertToDecimal(cmd.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            finally
            {
                cnn.Close();
            }

            decimal soLuongTrenPhieu = 0;
            // Only rows whose VatTuHangHoa1ID is a Guid equal to the item are summed; rows with
            // DBNull there are skipped. A null view leaves the on-document quantity at 0.
            if (dongChungTu != null)
            {
                foreach (DataRowView row in dongChungTu)
                {
                    if (row["VatTuHangHoa1ID"] is Guid && (Guid)row["VatTuHangHoa1ID"] == vatTuHangHoaID)
                        soLuongTrenPhieu += CommonLib.ConvertToDecimal(row["Value1"]);
                }
            }

            // "#,0.##" groups thousands and keeps up to two decimals with the current culture's
            // separators; 1234.5 shows as 1,234.5 where the group separator is a comma. The
            // on-document quantity uses "0.##" without grouping.
            if (widthOfForm >= 1000 && heightOfForm >= 700)
                result += string.Format(" | Giá mua gần nhất: {0:#,0.##} | Giá bán gần nhất cho khách: {1:#,0.##} | Trên phiếu: {2:0.##}",
                    giaMuaGanNhat, giaBanGanNhat, soLuongTrenPhieu);
            else
                result += string.Format(" |Mua:{0:#,0.##} |Bán KH:{1:#,0.##} |Trên phiếu:{2:0.##}",
                    giaMuaGanNhat, giaBanGanNhat, soLuongTrenPhieu);
            return result;
        }
    }
}
