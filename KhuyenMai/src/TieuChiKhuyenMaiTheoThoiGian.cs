/*
 * Wraps one DataRow of the TieuChiKhuyenMaiTheoThoiGian table, which holds the TyLeTu, TyLeDen and
 * ChietKhau values of a promotion program, and saves or deletes that row in SQL Server. The row is
 * located by ChuongTrinhKhuyenMaiID together with ID. The parameterless UpdateToDB opens a
 * connection and hands a command to the overload that takes one. The parameterless DeleteFromDB
 * builds its own command instead. Both overloads that take a command rely on a connection the
 * caller has already opened.
 */
using System;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;

namespace KhuyenMai
{
    public class TieuChiKhuyenMaiTheoThoiGian : DoiTuong
    {
        private decimal _TyLeTu;
        private decimal _TyLeDen;
        private decimal _ChietKhau;

        /// <summary>
        /// Looks up the stored ChuongTrinhKhuyenMaiID in the cached DanhMucChuongTrinhKhuyenMai
        /// list, giving null when the cell is not a Guid. Assigning null stores DBNull.
        /// </summary>
        public ChuongTrinhKhuyenMai ChuongTrinhKhuyenMai
        {
            get
            {
                if (_DataRow["ChuongTrinhKhuyenMaiID"] is Guid)
                    return DanhMucChuongTrinhKhuyenMai.Instance.GetByID((Guid)_DataRow["ChuongTrinhKhuyenMaiID"]);
                else
                    return null;
            }
            set
            {
                if (value != null)
                    _DataRow["ChuongTrinhKhuyenMaiID"] = value.ID;
                else
                    _DataRow["ChuongTrinhKhuyenMaiID"] = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Returns 0 when the cell is DBNull or not a decimal, for example on a row just made by
        /// NewRow. TyLeDen and ChietKhau below follow the same rule.
        /// </summary>
        public decimal TyLeTu
        {
            get
            {
                if (_DataRow["TyLeTu"] is decimal)
                    return (decimal)_DataRow["TyLeTu"];
                return 0;
            }
            set
            {
                _DataRow["TyLeTu"] = value;
            }
        }

        public decimal TyLeDen
        {
            get
            {
                if (_DataRow["TyLeDen"] is decimal)
                    return (decimal)_DataRow["TyLeDen"];
                return 0;
            }
            set
            {
                _DataRow["TyLeDen"] = value;
            }
        }

        public decimal ChietKhau
        {
            get
            {
                if (_DataRow["ChietKhau"] is decimal)
                    return (decimal)_DataRow["ChietKhau"];
                return 0;
            }
            set
            {
                _DataRow["ChietKhau"] = value;
            }
        }

        #region ' Chức năng '

        /// <summary>
        /// Exceptions are translated as in DeleteFromDB: SqlException becomes CustomException, and
        /// any other non-CustomException error is rethrown with only its message. The connection is
        /// always closed.
        /// </summary>
        public override void UpdateToDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                UpdateToDB(cmd);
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
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                cnn.Close();
            }
        }

        public override void UpdateToDB(SqlCommand cmd)
        {
            // The command must already be bound to an open connection. Otherwise a CustomException
            // is thrown before anything runs.
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string tmpStr = "";
            cmd.Parameters.Clear();
            foreach (System.Data.DataColumn column in DataRow.Table.Columns)
            {
                // Each table column becomes "Name = @Name" in the SET list, and the final ", " is
                // trimmed off. A Guid column holding Guid.Empty is sent as NULL, and every other
                // value is sent as stored in the row.
                tmpStr += string.Format("{0} = @{0}, ", column.ColumnName);
                if (DataRow[column.ColumnName] is Guid && (Guid)DataRow[column.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, DataRow[column.ColumnName]);
                }
            }
            if (tmpStr.EndsWith(", "))
                tmpStr = tmpStr.Substring(0, tmpStr.Length - 2);
            cmd.CommandText = String.Format("UPDATE TieuChiKhuyenMaiTheoThoiGian SET {0} WHERE ChuongTrinhKhuyenMaiID = @KhoaChuongTrinhKhuyenMaiID AND ID = @KhoaID",
                    tmpStr);
            // The WHERE values come from the row's current ChuongTrinhKhuyenMaiID and ID, the same
            // values just placed in SET. So for ID X the statement sets ID = X where ID = X.
            cmd.Parameters.AddWithValue("KhoaChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
            cmd.Parameters.AddWithValue("KhoaID", DataRow["ID"]);
            cmd.ExecuteNonQuery();
        }

        public override void DeleteFromDB()
        {
            SqlConnection cnn = new SqlConnection((LocalSettings.ConnectString));
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandText = "DELETE FROM TieuChiKhuyenMaiTheoThoiGian WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND ID = @ID";
                cmd.Parameters.AddWithValue("ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("ID", DataRow["ID"]);
                cmd.ExecuteNonQuery();

                // The row is marked deleted in the DataTable only once the SQL delete has run
                // without throwing.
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
                else
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// There is no connection-state check here, so the caller must have opened the command's
        /// connection. Parameters are cleared so that earlier ones on a reused command are not
        /// sent.
        /// </summary>
        public override void DeleteFromDB(SqlCommand cmd)
        {
            try
            {
                cmd.CommandText = "DELETE FROM TieuChiKhuyenMaiTheoThoiGian WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND ID = @ID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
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
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        #endregion

        #region ' Constructor '
        /// <summary>
        /// The base class keeps the given row, and every property above reads and writes through
        /// that row.
        /// </summary>
        public TieuChiKhuyenMaiTheoThoiGian(System.Data.DataRow dataRow)
            : base(dataRow)
        { }
        #endregion
    }
}
