/*
 * Wraps one DataRow of the ChiTietKhuyenMaiTheoThoiGian table and writes its changes or its
 * deletion to SQL Server. The row holds the promotion and item it links, plus two decimal amounts.
 * The reference properties turn the stored Guid columns into objects through the
 * DanhMucChuongTrinhKhuyenMai and DanhMucVatTuHangHoa singletons, and store IDs back into the row.
 * The parameterless UpdateToDB and DeleteFromDB open their own connection and close it in finally,
 * while the SqlCommand overloads expect the caller's connection to be open already. Every
 * statement finds the database row by the pair ChuongTrinhKhuyenMaiID and VatTuHangHoaID, taken
 * from the row's current values.
 */
using System;
using GeneralLibs;
using Lists;
using System.Data;
using System.Data.SqlClient;

namespace KhuyenMai
{
    public class ChiTietKhuyenMaiTheoThoiGian : DoiTuong
    {
        public ChuongTrinhKhuyenMai ChuongTrinhKhuyenMai
        {
            get
            {
                // A DBNull or any other non-Guid value in the column gives null without a lookup;
                // the lookup result is cast with as, so an object of another type also becomes
                // null.
                if (_DataRow["ChuongTrinhKhuyenMaiID"] is Guid)
                    return DanhMucChuongTrinhKhuyenMai.Instance.GetByID((Guid)_DataRow["ChuongTrinhKhuyenMaiID"]) as ChuongTrinhKhuyenMai;
                else
                    return null;
            }
            set
            {
                // Assigning null clears the link by storing DBNull, after which the getter returns
                // null.
                if (value != null)
                    _DataRow["ChuongTrinhKhuyenMaiID"] = value.ID;
                else
                    _DataRow["ChuongTrinhKhuyenMaiID"] = DBNull.Value;
            }
        }

        public VatTuHangHoa VatTuHangHoa
        {
            get
            {
                if (_DataRow["VatTuHangHoaID"] is Guid)
                    return DanhMucVatTuHangHoa.Instance.GetByID((Guid)_DataRow["VatTuHangHoaID"]) as VatTuHangHoa;
                else
                    return null;
            }
            set
            {
                if (value != null)
                    _DataRow["VatTuHangHoaID"] = value.ID;
                else
                    _DataRow["VatTuHangHoaID"] = DBNull.Value;
            }
        }

        private decimal _ChietKhauKhuyenMai = 0;
        /// <summary>
        /// Chiết khấu, giảm giá sản phẩm
        /// </summary>
        public decimal ChietKhauKhuyenMai
        {
            // The column must hold a decimal: a DBNull value makes this cast throw
            // InvalidCastException.
            get { return (decimal)_DataRow["ChietKhauKhuyenMai"]; }
            set { _DataRow["ChietKhauKhuyenMai"] = value; }
        }

        private decimal _GiaBanKhuyenMai = 0;
        /// <summary>
        /// Giá bán của sản phẩm trong thời gian khuyến mại
        /// </summary>
        public decimal GiaBanKhuyenMai
        {
            get { return (decimal)_DataRow["GiaBanKhuyenMai"]; }
            set { _DataRow["GiaBanKhuyenMai"] = value; }
        }

        #region Database interaction methods
        /// <summary>
        /// Opens a connection, hands a command on it to the overload below and closes it in
        /// finally, so the connection is released even when the UPDATE fails.
        /// </summary>
        public override void UpdateToDB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                UpdateToDB(cmd);
            }
            catch (SqlException ex)
            {
                // SQL Server errors surface as CustomException with the text from
                // GetSqlExceptionMessage; a CustomException passes through, and any other failure
                // becomes a plain Exception carrying only the message.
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
                conn.Close();
            }
        }

        public override void UpdateToDB(SqlCommand cmd)
        {
            // Precondition: the command's connection must already be open; this overload never
            // opens or closes it.
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string str = "";
            // Clears parameters left on a reused command; otherwise the loop below would add a
            // second parameter of the same name.
            cmd.Parameters.Clear();

            // Every column of the table goes into the SET clause, key columns included; with
            // columns ChietKhauKhuyenMai and GiaBanKhuyenMai the string grows to
            // "ChietKhauKhuyenMai = @ChietKhauKhuyenMai, GiaBanKhuyenMai = @GiaBanKhuyenMai, ".
            foreach (DataColumn col in DataRow.Table.Columns)
            {
                str += string.Format("{0} = @{0}, ", col.ColumnName);
                // A Guid.Empty value is written as a database NULL.
                if (DataRow[col.ColumnName] is Guid && (Guid)DataRow[col.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(col.ColumnName, DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(col.ColumnName, DataRow[col.ColumnName]);
                }
            }

            decimal tmpGiaBan = (decimal)DataRow["ChietKhauKhuyenMai"];
            // Drops the trailing ", " left by the last column so the SET list is valid SQL.
            if (str.EndsWith(", ")) str = str.Substring(0, str.Length - 2);
            // The WHERE clause has its own parameter names so they don't clash with the SET
            // parameters of the same columns; both take the row's current values, so a key changed
            // in the row makes the UPDATE look for a database row with the new key.
            cmd.Parameters.AddWithValue("@KhoaChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
            cmd.Parameters.AddWithValue("@KhoaVatTuHangHoaID", DataRow["VatTuHangHoaID"]);
            cmd.CommandText = string.Format("UPDATE ChiTietKhuyenMaiTheoThoiGian SET {0} WHERE ChuongTrinhKhuyenMaiID = @KhoaChuongTrinhKhuyenMaiID AND VatTuHangHoaID = @KhoaVatTuHangHoaID",
                str);
            // The affected-row count is not checked, so a key that matches no row ends without an
            // error.
            cmd.ExecuteNonQuery();
        }

        public override void DeleteFromDB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "DELETE FROM ChiTietKhuyenMaiTheoThoiGian WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND VatTuHangHoaID = @VatTuHangHoaID";
                cmd.Parameters.AddWithValue("@ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", DataRow["VatTuHangHoaID"]);

                cmd.ExecuteNonQuery();
                // The in-memory row is deleted only after ExecuteNonQuery succeeds, so a failed
                // DELETE leaves it in place; DataRow.Delete drops a newly added row from its table
                // and marks any other row as Deleted.
                DataRow.Delete();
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
                conn.Close();
            }
        }

        /// <summary>
        /// Runs on the caller's command and leaves its connection open, so it can be followed by
        /// more commands on that connection or used inside the caller's transaction.
        /// </summary>
        public override void DeleteFromDB(SqlCommand cmd)
        {
            try
            {
                cmd.CommandText = "DELETE FROM ChiTietKhuyenMaiTheoThoiGian WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND VatTuHangHoaID = @VatTuHangHoaID";
                // Clears the caller's earlier parameters so the two added below are the only ones
                // on the command.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", DataRow["VatTuHangHoaID"]);

                cmd.ExecuteNonQuery();
                DataRow.Delete();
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

        public ChiTietKhuyenMaiTheoThoiGian(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
}
