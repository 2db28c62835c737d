/*
 * Maps one row of the A0_ChiTietBaoGiaHangNgay table to typed properties and writes it back to the
 * database. Getters turn DBNull into Guid.Empty, "" or 0, and setters write straight into the
 * cached row. UpdateToDB() opens a connection, passes a command to UpdateToDB(SqlCommand), which
 * builds an UPDATE over every column, and closes the connection in finally. The delete methods
 * remove the database row by ID first and only then mark the cached row deleted. SQL errors are
 * rethrown as CustomException, using the text from GetSqlExceptionMessage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Wraps one row of A0_ChiTietBaoGiaHangNgay; properties read and write that row, so changes
    /// stay in memory until UpdateToDB.
    /// </summary>
    public class ChiTietBaoGiaHangNgay : DoiTuong
    {
        #region Thuộc tính (khai báo tự động bằng Visual Studio)

        public Guid BaoGiaID
        {
            get
            {
                // DBNull reads as Guid.Empty, and UpdateToDB saves Guid.Empty back as NULL.
                if (_DataRow["BaoGiaID"] is Guid)
                    return (Guid)_DataRow["BaoGiaID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["BaoGiaID"] = value;
            }
        }
        public Guid VatTuHanghoaID
        {
            get
            {
                if (_DataRow["VatTuHanghoaID"] is Guid)
                    return (Guid)_DataRow["VatTuHanghoaID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["VatTuHanghoaID"] = value;
            }
        }
        public Guid DoiTuongNghiepVuID
        {
            get
            {
                if (DataRow["DoiTuongNghiepVuID"] is Guid)
                    return (Guid)DataRow["DoiTuongNghiepVuID"];
                else
                    return Guid.Empty;
            }
            set
            {
                DataRow["DoiTuongNghiepVuID"] = value;
            }
        }
        public string MaHangKH
        {
            get
            {
                // DBNull reads as "", so a NULL code and a blank one look the same here; setting
                // "" stores an empty string, because UpdateToDB converts only empty Guids to NULL.
                if (_DataRow["MaHangKH"] is string)
                    return (string)_DataRow["MaHangKH"];
                else
                    return "";
            }
            set
            {
                _DataRow["MaHangKH"] = value;
            }
        }
        public string TenHangKH
        {
            get
            {
                if (_DataRow["TenHangKH"] is string)
                    return (string)_DataRow["TenHangKH"];
                else
                    return "";
            }
            set
            {
                _DataRow["TenHangKH"] = value;
            }
        }
        public decimal Gia
        {
            get
            {
                // DBNull reads back as 0, so a missing price and a zero price cannot be told apart
                // here.
                if (_DataRow["Gia"] is decimal)
                    return (decimal)_DataRow["Gia"];
                else
                    return 0;
            }
            set
            {
                _DataRow["Gia"] = value;
            }
        }
#endregion
        public override void UpdateToDB()
        {
            // Each call makes a fresh connection, and the finally block closes it whether the
            // update succeeds or throws.
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                Conn.Open();
                SqlCommand Cmd = Conn.CreateCommand();
                UpdateToDB(Cmd);
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler, so database errors reach the
                // caller as a CustomException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException here comes from UpdateToDB(SqlCommand), such as its
                // closed-connection check, and passes through unchanged; any other error is
                // rethrown as a plain Exception carrying only its message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// The caller must open the connection first; this method leaves it open.
        /// </summary>
        public override void UpdateToDB(SqlCommand cmd)
        {
            // Refuses a command whose connection is not open before any parameter or SQL text is
            // touched.
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string strUpdate = "";
            // Clearing first lets a reused command arrive without parameters left over from an
            // earlier call.
            cmd.Parameters.Clear();
            foreach (DataColumn c in DataRow.Table.Columns)
            {
                // For columns ID, BaoGiaID and Gia, the loop builds "ID = @ID, BaoGiaID =
                // @BaoGiaID, Gia = @Gia, ". Parameter names equal column names, and every column,
                // ID included, is written, so the DataTable's column names must match the
                // database.
                strUpdate += string.Format("{0} = @{0}, ", c.ColumnName);
                // Empty Guids go to the database as NULL rather than as an all-zero key.
                if (DataRow[c.ColumnName] is Guid && (Guid)DataRow[c.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(c.ColumnName, DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(c.ColumnName, DataRow[c.ColumnName]);
                }
            }
            // Cuts the trailing ", ", giving "ID = @ID, BaoGiaID = @BaoGiaID, Gia = @Gia".
            if (strUpdate.EndsWith(", ")) strUpdate = strUpdate.Substring(0, strUpdate.Length - 2);
            cmd.CommandText = string.Format("UPDATE A0_ChiTietBaoGiaHangNgay SET {0} WHERE ID = @RowID ", strUpdate);
            // Named RowID so it does not clash with the @ID parameter made for the ID column in
            // the SET list.
            cmd.Parameters.AddWithValue("RowID", DataRow["ID"]);
            // If no database row has this ID, the statement affects nothing and no error is
            // raised.
            cmd.ExecuteNonQuery();
        }
        public override void DeleteFromDB()
        {
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                Conn.Open();
                SqlCommand Cmd = Conn.CreateCommand();
                // Removes just this row.
                Cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaHangNgay WHERE ID = @ID ";
                Cmd.Parameters.AddWithValue("ID", DataRow["ID"]);
                Cmd.ExecuteNonQuery();
                // Runs only after ExecuteNonQuery returns, so a failed database delete leaves the
                // cached row as it was.
                _DataRow.Delete();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// Deletes by ID; a connection the caller opened is left open.
        /// </summary>
        public override void DeleteFromDB(SqlCommand cmd)
        {
            // Recorded before anything runs, so finally closes only a connection the caller had
            // not already opened.
            bool wasOpen = cmd.Connection.State == ConnectionState.Open;
            try
            {
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaHangNgay WHERE ID = @ID ";
                // Clears the parameters an earlier UpdateToDB left on the same command (one per
                // column plus RowID) before @ID is added.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ID", DataRow["ID"]);
                cmd.ExecuteNonQuery();
                _DataRow.Delete();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                if (!wasOpen)
                    cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Wraps the given row without touching the database.
        /// </summary>
        public ChiTietBaoGiaHangNgay(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
}
