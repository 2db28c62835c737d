/*
 * Wraps one row of the A0_ChiTietBaoGiaKhachHang table as a typed object whose properties read and
 * write the DataRow cells directly. When a cell is DBNull or holds another type, the getter falls
 * back to Guid.Empty, an empty string or zero. UpdateToDB and DeleteFromDB each come in two forms:
 * the parameterless one opens its own connection from LocalSettings.ConnectString, calls the
 * command form, and closes the connection in finally. The command form runs one SQL statement
 * keyed on the row's ID column. The delete also changes the in-memory row, but only once the
 * database call succeeds. SQL errors come back as CustomException carrying the text from
 * GetSqlExceptionMessage.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using GeneralLibs;
using System.Data;

namespace Lists
{
    public class ChiTietBaoGiaKhachHang : DoiTuong
    {
        public ChiTietBaoGiaKhachHang(DataRow dataRow)
            : base(dataRow)
        {
        }

        public Guid BaoGiaID
        {
            get
            {
                // DBNull or any non-Guid value in the cell reads as Guid.Empty, so callers cannot
                // tell an empty cell from a stored Guid.Empty.
                if (_DataRow["BaoGiaID"] is Guid)
                    return (Guid)_DataRow["BaoGiaID"];
                return Guid.Empty;
            }

            set
            {
                // Guid.Empty is stored as it is; UpdateToDB later sends it to the database as
                // NULL.
                _DataRow["BaoGiaID"] = value;
            }
        }

        public Guid VatTuHanghoaID
        {
            get
            {
                if (_DataRow["VatTuHanghoaID"] is Guid)
                    return (Guid)_DataRow["VatTuHanghoaID"];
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
                // A DBNull cell reads as "", so an empty text and a missing one look the same
                // here.
                if (_DataRow["MaHangKH"] is String)
                    return (string)_DataRow["MaHangKH"];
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
                if (_DataRow["TenHangKH"] is String)
                    return (string)_DataRow["TenHangKH"];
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
                // Only a boxed decimal passes the check; DBNull or a cell of another numeric type
                // reads as 0.
                if (_DataRow["Gia"] is decimal)
                    return (decimal)_DataRow["Gia"];
                return 0;
            }
            set
            {
                _DataRow["Gia"] = value;
            }
        }

        /// <summary>
        /// Opens a fresh connection for this one update and closes it in finally, whether or not
        /// the update throws.
        /// </summary>
        public override void UpdateToDB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                UpdateToDB(cmd);
            }
            catch (SqlException ex)
            {
                // Database errors are rethrown as CustomException with the text from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException, such as the closed-connection check in the command form,
                // passes through unchanged; any other error is replaced by a plain Exception with
                // the same message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Expects cmd on an open connection and overwrites its text and parameters, so one command
        /// can be reused across several rows on the same connection.
        /// </summary>
        public override void UpdateToDB(System.Data.SqlClient.SqlCommand cmd)
        {
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string stringUpdate = "";
            // Clearing first stops parameters from an earlier statement on the same command from
            // colliding with the names added below.
            cmd.Parameters.Clear();
            // Every column, ID included, goes into the SET list and gets a parameter, and the
            // WHERE clause's @ID is filled only by this loop, so the table needs a column named
            // ID. Example: columns ID, BaoGiaID, Gia give "ID = @ID, BaoGiaID = @BaoGiaID, Gia =
            // @Gia, ".
            foreach (DataColumn column in DataRow.Table.Columns)
            {
                stringUpdate += string.Format("{0} = @{0}, ", column.ColumnName);
                // A Guid.Empty value in any column is sent as NULL rather than as Guid.Empty.
                if (DataRow[column.ColumnName] is Guid && ((Guid)DataRow[column.ColumnName]) == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, DataRow[column.ColumnName]);
                }
            }
            // Trims the trailing separator; with the example columns the SET text now ends at "Gia
            // = @Gia".
            if (stringUpdate.EndsWith(", "))
                stringUpdate = stringUpdate.Substring(0, stringUpdate.Length - 2);
            cmd.CommandText = string.Format("UPDATE A0_ChiTietBaoGiaKhachHang SET {0} WHERE ID = @ID "
                                            , stringUpdate);
            cmd.ExecuteNonQuery();
        }

        public override void DeleteFromDB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // Deletes only this line, matched by its own ID.
                    cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaKhachHang WHERE ID = @ID";
                    cmd.Parameters.AddWithValue("@ID", DataRow["ID"]);
                    cmd.ExecuteNonQuery();
                    // Runs only after ExecuteNonQuery succeeds, so a failed delete leaves the
                    // in-memory row untouched; DataRow.Delete removes an Added row outright and
                    // marks any other row Deleted.
                    _DataRow.Delete();
                }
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
                conn.Close();
            }
        }

        /// <summary>
        /// Uses the caller's command and notes whether its connection was open before the delete.
        /// </summary>
        public override void DeleteFromDB(System.Data.SqlClient.SqlCommand cmd)
        {
            // If the connection arrives closed, ExecuteNonQuery fails and the error surfaces as a
            // plain Exception; the finally block still calls Close.
            bool wasOpen = cmd.Connection.State == ConnectionState.Open;
            try
            {
                // Xóa dữ liệu trong bảng A0_ChiTietBaoGiaKhachHang
                cmd.Parameters.Clear();
                cmd.CommandText = "DELETE FROM A0_ChiTietBaoGiaKhachHang WHERE ID = @ID ";
                cmd.Parameters.AddWithValue("@ID", DataRow["ID"]);
                cmd.ExecuteNonQuery();

                // Xóa trong bộ nhớ
                _DataRow.Delete();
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
                // A connection the caller opened is left open.
                if (!wasOpen)
                    cmd.Connection.Close();
            }
        }
    }
}
