/*
 * Wraps one DataRow of the ChiTietKhuyenMaiTheoTongTienTichLuy table, which holds a band from
 * TongTienTu to TongTienDen with a ChietKhauKhuyenMai value under one promotion program, and
 * writes that row back to SQL Server. Every property reads and writes the row's columns directly,
 * and the program is resolved by ID through the DanhMucChuongTrinhKhuyenMai catalogue. Each
 * database operation has one overload that opens and closes its own connection and one that runs
 * on a caller's command, so several statements can share a connection or transaction.
 * ChuongTrinhKhuyenMaiID, TongTienTu and TongTienDen together pick out the stored row in both the
 * UPDATE and the DELETE.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Lists;
using GeneralLibs;

namespace KhuyenMai
{
    //============================================
    //Class ChiTietKhuyenMaiTheoTongTienTichLuy
    //============================================
    public class ChiTietKhuyenMaiTheoTongTienTichLuy : DoiTuong
    {
        #region Private variables
        private decimal _TongTienTu;
        private decimal _TongTienDen;
        private decimal _ChietKhauKhuyenMai;
        #endregion
        #region Public Properties
        /// <summary>
        /// Resolved anew on every get: a Guid in ChuongTrinhKhuyenMaiID is looked up with
        /// DanhMucChuongTrinhKhuyenMai.Instance.GetByID, which returns a new wrapper for the first
        /// matching cached row, or null when none has that ID; a DBNull column also gives null.
        /// </summary>
        public ChuongTrinhKhuyenMai ChuongTrinhKhuyenMai
        {
            get
            {
                if (_DataRow["ChuongTrinhKhuyenMaiID"] is Guid)
                    return DanhMucChuongTrinhKhuyenMai.Instance.GetByID((Guid)_DataRow["ChuongTrinhKhuyenMaiID"]);
                else return null;
            }
            set
            {
                // Only the program's ID is stored; assigning null writes DBNull, so the getter
                // then returns null.
                if (value != null) _DataRow["ChuongTrinhKhuyenMaiID"] = value.ID;
                else _DataRow["ChuongTrinhKhuyenMaiID"] = DBNull.Value;
            }
        }
        public decimal TongTienTu
        {
            // The unboxing cast needs the column to hold a decimal; a DBNull value, as in a new
            // row with nothing set, makes the get throw InvalidCastException.
            get { return (decimal)_DataRow["TongTienTu"]; }
            set { _DataRow["TongTienTu"] = value; }
        }
        public decimal TongTienDen
        {
            get { return (decimal)_DataRow["TongTienDen"]; }
            set { _DataRow["TongTienDen"] = value; }
        }
        public decimal ChietKhauKhuyenMai
        {
            get { return (decimal)_DataRow["ChietKhauKhuyenMai"]; }
            set { _DataRow["ChietKhauKhuyenMai"] = value; }
        }
        #endregion
        #region User Defined Properties
        #endregion
        #region Database Operation Methods
        //--------------------------------
        //Update data to database
        //--------------------------------
        public override void UpdateToDB()
        {
            // Owns its connection: it opens it, runs the command overload, and closes it in
            // finally whether or not the update succeeded. A SqlException becomes a
            // CustomException carrying GetSqlExceptionMessage text, a CustomException passes
            // through, and any other error is rethrown as a plain Exception with the same message.
            SqlConnection _conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                _conn.Open();
                SqlCommand _cmd = _conn.CreateCommand();
                UpdateToDB(_cmd);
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
                _conn.Close();
            }
        }
        public override void UpdateToDB(SqlCommand cmd)
        {
            // The caller must have opened the connection; this overload never opens or closes it.
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException(
                    "Chưa mở connection");
            
            string setValues = "";
            // Parameters are cleared first so a command reused from an earlier statement does not
            // carry stale parameters.
            cmd.Parameters.Clear();
            // Every column of the table is written, key columns included, so new key values in
            // memory are saved. With columns A and B the loop builds "A = @A, B = @B, " and the
            // trim below drops the final ", ".
            foreach (DataColumn col in DataRow.Table.Columns)
            {
                setValues += string.Format("{0} = @{0}, ", col.ColumnName);
                //Nếu là Guid -> bắt buộc update database phảỉ là DBNull.Value chứ không được là Guid.Empty
                if (DataRow[col.ColumnName] is Guid && (Guid)DataRow[col.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(col.ColumnName, DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(col.ColumnName, DataRow[col.ColumnName]);
                }
            }
            decimal ct = (decimal)DataRow["ChietKhauKhuyenMai"];
            if (setValues.EndsWith(", ")) setValues = setValues.Substring(0, setValues.Length - 2);
            // The WHERE clause matches on the original values of the key columns when the row has
            // them, so key columns changed in memory still find the stored row.
            cmd.Parameters.AddWithValue("Goc_ChuongTrinhKhuyenMaiID", GiaTriGoc("ChuongTrinhKhuyenMaiID"));
            cmd.Parameters.AddWithValue("Goc_TongTienTu", GiaTriGoc("TongTienTu"));
            cmd.Parameters.AddWithValue("Goc_TongTienDen", GiaTriGoc("TongTienDen"));
            cmd.CommandText = string.Format(
                "UPDATE ChiTietKhuyenMaiTheoTongTienTichLuy SET {0} WHERE ChuongTrinhKhuyenMaiID = @Goc_ChuongTrinhKhuyenMaiID AND TongTienTu = @Goc_TongTienTu AND TongTienDen = @Goc_TongTienDen",
                setValues);
            // If no stored row matches the original keys, nothing is changed and no error is
            // raised.
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns the Original version of a column when the row has one, as rows loaded into or
        /// accepted by the table do, and the current value otherwise, as for a row still in Added
        /// state. For example, TongTienTu loaded as 1000 and then edited to 2000 gives 1000 here.
        /// </summary>
        private object GiaTriGoc(string colName)
        {
            return DataRow.HasVersion(DataRowVersion.Original)
                ? DataRow[colName, DataRowVersion.Original]
                : DataRow[colName];
        }

        //--------------------------------
        //Delete database
        //--------------------------------
        public override void DeleteFromDB()
        {
            // Same connection ownership and error translation as UpdateToDB; here the stored row
            // is matched by the current key values.
            SqlConnection _conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                _conn.Open();
                SqlCommand _cmd = _conn.CreateCommand(); 
                _cmd.CommandText =
                    "DELETE FROM ChiTietKhuyenMaiTheoTongTienTichLuy WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND TongTienTu = @TongTienTu AND TongTienDen = @TongTienDen";
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("@ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
                _cmd.Parameters.AddWithValue("@TongTienTu", DataRow["TongTienTu"]);
                _cmd.Parameters.AddWithValue("@TongTienDen", DataRow["TongTienDen"]);
                _cmd.ExecuteNonQuery();
                // Runs only after the DELETE succeeded, so a failed statement leaves the in-memory
                // row as it was. DataRow.Delete removes an Added row from the table and marks any
                // other row as Deleted.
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
                _conn.Close();
            }
        }
        /// <summary>
        /// The caller owns the connection and closes it, so this overload can be followed by more
        /// commands on the same connection or used inside a longer transaction.
        /// </summary>
        public override void DeleteFromDB(SqlCommand cmd)
        {
            // No open-connection check is made here; the command must already be usable. Errors
            // are translated the same way as in the owning overload.
            try
            {
                cmd.CommandText =
                    "DELETE FROM ChiTietKhuyenMaiTheoTongTienTichLuy WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND TongTienTu = @TongTienTu AND TongTienDen = @TongTienDen";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("@TongTienTu", DataRow["TongTienTu"]);
                cmd.Parameters.AddWithValue("@TongTienDen", DataRow["TongTienDen"]);
                cmd.ExecuteNonQuery();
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
        }
        #endregion

        #region Constructor
        //--------------------------------
        //Constructor 
        //--------------------------------
        public ChiTietKhuyenMaiTheoTongTienTichLuy(DataRow dataRow) : base(dataRow) { }
        #endregion
    }
}
