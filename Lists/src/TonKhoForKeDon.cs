/*
 * Works out stock on hand for an item, either in one warehouse or summed over all warehouses, at a
 * given moment. Each calculation first finds the latest closing point at or before that moment. It
 * starts from the balance saved at that closing point, adds receipt-log totals and subtracts
 * issue-log totals dated from the closing point up to the moment. Unit price is value divided by
 * quantity. The SqlCommand overloads share one command for every query and close each reader
 * before the next one runs. The other overloads open and close their own connection around that
 * work. TinhToanVaHienThiTongTon turns the all-warehouse quantity into a display string.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lists
{
    /// <summary>
    /// The instance properties are plain stored values; the static methods below do not read them.
    /// </summary>
    public class TonKhoForKeDon
    {
        protected Guid _ThoiDiemKhoaSoID;
        protected Guid _KhoID;
        protected Guid _VatTuHangHoaID;
        private decimal _SoLuong;
        private decimal _DonGia;
        private decimal _ThanhTien;

        public Guid ThoiDiemKhoaSoID
        {
            set { _ThoiDiemKhoaSoID = value; }

            get { return _ThoiDiemKhoaSoID; }
        }

        public Guid KhoID
        {
            set { _KhoID = value; }

            get { return _KhoID; }
        }

        public Guid VatTuHangHoaID
        {
            set { _VatTuHangHoaID = value; }

            get { return _VatTuHangHoaID; }
        }

        public decimal SoLuong
        {
            set { _SoLuong = value; }

            get { return _SoLuong; }
        }

        public decimal DonGia
        {
            set { _DonGia = value; }

            get { return _DonGia; }
        }

        public decimal ThanhTien
        {
            set { _ThanhTien = value; }

            get { return _ThanhTien; }
        }

        /// <summary>
        /// Returns the closing point with the greatest ThoiDiem not after dateTime, or null when
        /// none exists. It runs through GetDataBySql with the configured connection string, not
        /// through any caller's command, so it reads outside that command's connection.
        /// </summary>
        private static ThoiDiemKhoaSo GetThoiDiemChotSoDuGanNhatLocal(DateTime dateTime)
        {
            try
            {
                // The date is turned into SQL text by DateTimeRealDayForSQLToString, and sorting
                // by ThoiDiem DESC makes row 0 the most recent qualifying closing point.
                DataTable dt = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM ThoiDiemKhoaSo WHERE ThoiDiem <= '{0}' ORDER BY {1}",
                    GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(dateTime), "ThoiDiem DESC"),
                    GeneralLibs.Config.ConnectionStringPMThuoc);

                if (dt.Rows.Count > 0)
                    return new ThoiDiemKhoaSo(dt.Rows[0]);
                else
                    return null;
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
        /// Always returns a TonKho for the given closing point, warehouse and item, with zeros when
        /// no saved balance exists. It reuses and overwrites the caller's cmd, clearing its
        /// parameters first.
        /// </summary>
        public static TonKho GetTonDauKyTheoKho(SqlCommand cmd, Guid thoiDiemKhoaSoID, Guid khoID, Guid vatTuHangHoaID)
        {
            try
            {
                cmd.CommandText = @"SELECT * FROM TonKho WHERE ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID AND KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoID", thoiDiemKhoaSoID);
                cmd.Parameters.AddWithValue("@KhoID", khoID);
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
                SqlDataReader reader = cmd.ExecuteReader();
                
                TonKho ton = null;

                ton = new TonKho();
                ton.ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
                ton.KhoID = khoID;
                ton.VatTuHangHoaID = vatTuHangHoaID;

                // Only the first matching row is read, and the columns are cast directly, so they
                // must hold non-null decimals.
                if (reader.Read())
                {
                    ton.SoLuong = (decimal)reader["SoLuong"];
                    ton.DonGia = (decimal)reader["DonGia"];
                    ton.ThanhTien = (decimal)reader["ThanhTien"];
                }
                else // chưa có thì cho bằng 0
                {
                    ton.SoLuong = 0;
                    ton.DonGia = 0;
                    ton.ThanhTien = 0;
                }
                // The reader is closed before returning so the same command and connection can run
                // the caller's next query.
                reader.Close();
                return ton;
            }
            catch (SqlException sqlEx)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlEx));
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
        /// Sums the saved balances of every warehouse for one item at a closing point; DonGia is
        /// derived, not read.
        /// </summary>
        public static TonKho GetTonDauKy(SqlCommand cmd, Guid thoiDiemKhoaSoID, Guid vatTuHangHoaID)
        {
            try
            {
                cmd.CommandText = @"SELECT SUM(SoLuong) SoLuong, SUM(ThanhTien) AS ThanhTien FROM TonKho WHERE ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID AND VatTuHangHoaID = @VatTuHangHoaID";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoID", thoiDiemKhoaSoID);
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
                SqlDataReader reader = cmd.ExecuteReader();

                TonKho ton = null;

                ton = new TonKho();
                ton.ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
                ton.VatTuHangHoaID = vatTuHangHoaID;
                ton.SoLuong = 0;
                ton.DonGia = 0;

                // An aggregate query always yields one row, but SUM over no rows is NULL, so the
                // is-decimal checks leave the zeros in place. Example: 4 units worth 100 give
                // DonGia 25, while 0 units leave DonGia at 0 and avoid dividing by zero.
                if (reader.Read())
                {
                    if (reader["SoLuong"] is decimal) ton.SoLuong = (decimal)reader["SoLuong"];
                    if (reader["ThanhTien"] is decimal) ton.ThanhTien = (decimal)reader["ThanhTien"];
                    if (ton.SoLuong > 0) ton.DonGia = ton.ThanhTien / ton.SoLuong;
                }
                reader.Close();
                return ton;
            }
            catch (SqlException sqlEx)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlEx));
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
        /// Opens a dedicated connection, delegates to the SqlCommand overload, and closes the
        /// connection in finally, even on failure. Here a SqlException is rethrown as a plain
        /// Exception with its message, and other exceptions pass through unchanged.
        /// </summary>
        public static TonKho CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(DateTime thoiDiem, Guid khoID, Guid vatTuHangHoaID)
        {
            SqlConnection cnn = new SqlConnection(GeneralLibs.Config.ConnectionStringPMThuoc);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                return CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, thoiDiem, khoID, vatTuHangHoaID);
            }
            catch (SqlException sqlEx)
            {
                throw new Exception(sqlEx.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Tính toán tổng số lượng tồn hiện có theo kho
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="thoiDiem">Tính toán cho đến thời điểm này</param>
        /// <returns></returns>
        public static TonKho CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(SqlCommand cmd, DateTime thoiDiem, Guid khoID, Guid vatTuHangHoaID)
        {
            // ton1 accumulates quantity and ton2 value. Example: opening balance 10 units worth
            // 500, receipts 5 worth 300, issues 3 worth 200 give 12 units worth 600, so DonGia is
            // 50.
            decimal ton1 = 0, ton2 = 0;

            // With no closing point at or before thoiDiem there is no base balance, so the method
            // stops with a CustomException.
            ThoiDiemKhoaSo obj = GetThoiDiemChotSoDuGanNhatLocal(thoiDiem);
            if (obj == null) throw new GeneralLibs.CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
            
            // The opening balance comes from TonKho.GetTonDauKyTheoKho, not from the method of the
            // same name in this class, and it shares cmd. The null check keeps the zero starting
            // values if nothing is returned.
            TonKho tonDauKy = TonKho.GetTonDauKyTheoKho(cmd, obj.ID, khoID, vatTuHangHoaID);
            
            if (tonDauKy != null)
            {
                ton1 = tonDauKy.SoLuong;
                ton2 = tonDauKy.ThanhTien;
            }

            SqlDataReader reader = null;

            #region -- Nhập --
            // Receipts are summed over both ends inclusive, from the closing point's ThoiDiem
            // through thoiDiem, using the converted amount ThanhTienQD as value.
            cmd.CommandText =
                @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@KhoID", khoID);
            cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoGanNhat", obj.ThoiDiem);
            cmd.Parameters.AddWithValue("@ThoiDiem", thoiDiem);
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                if (reader["SoLuong"] is decimal) ton1 += (decimal)reader["SoLuong"];
                if (reader["ThanhTien"] is decimal) ton2 += (decimal)reader["ThanhTien"];
            }
            reader.Close();
            #endregion

            #region -- Xuất --
            // Issues use the same window and value column, and are subtracted from the running
            // totals.
            cmd.CommandText =@"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("KhoID", khoID);
            cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
            cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", obj.ThoiDiem);
            cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                if (reader["SoLuong"] is decimal) ton1 -= (decimal)reader["SoLuong"];
                if (reader["ThanhTien"] is decimal) ton2 -= (decimal)reader["ThanhTien"];
            }
            reader.Close();
            #endregion

            TonKho ton = new TonKho();
            ton.SoLuong = ton1;
            ton.ThanhTien = ton2;
            // Zero quantity gives DonGia 0 instead of dividing by zero; a negative balance still
            // divides.
            ton.DonGia = ton.SoLuong == 0 ? 0 : ton.ThanhTien / ton.SoLuong;
            ton.KhoID = khoID;
            ton.VatTuHangHoaID = vatTuHangHoaID;
            return ton;
        }

        /// <summary>
        /// Tính toán tổng số lượng tồn hiện có toàn hệ thống
        /// </summary>
        /// <param name="thoiDiem">Tính toán cho đến thời điểm này</param>
        /// <returns></returns>
        public static TonKho CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            // Same pattern as the warehouse overload, but SqlException becomes a CustomException
            // carrying the SQL error text, and other non-custom exceptions are reduced to their
            // message.
            SqlConnection cnn = new SqlConnection(GeneralLibs.Config.ConnectionStringPMThuoc);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                return CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, thoiDiem, vatTuHangHoaID);
            }
            catch (SqlException sqlEx)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlEx));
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
                cnn.Close();   
            }
        }

        /// <summary>
        /// All-warehouse version of the warehouse calculation: same steps, but no warehouse filter,
        /// so KhoID is left unset on the result.
        /// </summary>
        public static TonKho CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(SqlCommand cmd, DateTime thoiDiem, Guid vatTuHangHoaID)
        {
            try {
                decimal ton1 = 0, ton2 = 0;
               
                ThoiDiemKhoaSo obj = GetThoiDiemChotSoDuGanNhatLocal(thoiDiem);
                if (obj == null) throw new GeneralLibs.CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());
               
                // The opening balance is TonKho.GetTonDauKy, the total over all warehouses at the
                // closing point.
                TonKho tonDauKy = TonKho.GetTonDauKy(cmd, obj.ID, vatTuHangHoaID);
                if (tonDauKy != null)
                {
                    ton1 = tonDauKy.SoLuong;
                    ton2 = tonDauKy.ThanhTien;
                }
               
                SqlDataReader reader = null;
               
                #region -- Nhập --
                // Without a KhoID condition, every warehouse's receipts for the item inside the
                // window are counted.
                cmd.CommandText =
                    @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", obj.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    if (reader["SoLuong"] is decimal) ton1 += (decimal)reader["SoLuong"];
                    if (reader["ThanhTien"] is decimal) ton2 += (decimal)reader["ThanhTien"];
                }
                reader.Close();
                #endregion
               
                #region -- Xuất --
                cmd.CommandText =
                    @"SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem ";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("ThoiDiemKhoaSoGanNhat", obj.ThoiDiem);
                cmd.Parameters.AddWithValue("ThoiDiem", thoiDiem);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    if (reader["SoLuong"] is decimal) ton1 -= (decimal)reader["SoLuong"];
                    if (reader["ThanhTien"] is decimal) ton2 -= (decimal)reader["ThanhTien"];
                }
                reader.Close();
                #endregion

                TonKho ton = new TonKho();
                ton.SoLuong = ton1;
                ton.ThanhTien = ton2;
                // The same zero-quantity guard as the warehouse version.
                ton.DonGia = ton.SoLuong == 0 ? 0 : ton.ThanhTien / ton.SoLuong;
                ton.VatTuHangHoaID = vatTuHangHoaID;
                
                return ton;
            }
            catch (SqlException sqlEx)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlEx));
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
        /// Returns the all-warehouse quantity as display text, in the form "Tồn tại quầy: 12 | ".
        /// </summary>
        public static string TinhToanVaHienThiTongTon(Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon)
        {
            string text = "";
            // This lookup runs before any connection is opened and serves only as an early failure
            // check; the inner calculation looks up its own closing point for the shifted time.
            ThoiDiemKhoaSo obj = GetThoiDiemChotSoDuGanNhatLocal(ngayPhieuOrHoaDon);
            if (obj == null) throw new GeneralLibs.CustomException("Không có thời điểm khóa sổ trước " + ngayPhieuOrHoaDon.ToString());

            SqlConnection cnn = new SqlConnection(GeneralLibs.Config.ConnectionStringPMThuoc);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                    
                VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                
                // Moving the moment back one second keeps log entries stamped exactly at the
                // document date out of the total. Example: a date of 10:00:00 counts entries
                // through 09:59:59.
                TonKho tonSau = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd,
                    ngayPhieuOrHoaDon.AddSeconds(-1), vatTuHangHoaID);
                
                // The int cast truncates toward zero, so 12.7 shows as 12 and -2.5 as -2.
                string tonSauString =
                    $"Tồn tại quầy: {(int)tonSau.SoLuong} | ";
                
                text = tonSauString;

                return text;
            }
            catch (SqlException sqlEx)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlEx));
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
                cnn.Close();
            }
        }




    }
}
