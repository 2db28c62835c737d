/*
 * Maps rows of the DoiTuongKhuyenMai table to objects and keeps them in one shared in-memory list;
 * each row is keyed by the pair ChuongTrinhKhuyenMaiID and DoiTuongNghiepVuID. DoiTuongKhuyenMai
 * wraps a single DataRow: its properties read and write columns of that row. Its update and delete
 * methods send parameterized SQL matched on that key pair, and then bring the local row in line.
 * DanhMucDoiTuongKhuyenMai holds the shared table behind a lazily created Instance, and Filter and
 * the lookups build views or wrappers over that same table. Overloads taking a SqlCommand rely on
 * the caller's open connection; the others open and close their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;

namespace KhuyenMai
{
    /// <summary>
    /// Lưu trữ các đối tượng nghiệp vụ thuộc đối tượng khuyến mại
    /// </summary>
    public class DoiTuongKhuyenMai : DoiTuong
    {
        private bool _ThamGiaKhuyenMai = false;

        /// <summary>
        /// Resolves the stored ID through the DanhMucChuongTrinhKhuyenMai singleton on every read.
        /// A column holding DBNull, or anything else that is not a Guid, reads as null. Assigning
        /// null writes DBNull.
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
                if (value != null)
                    _DataRow["ChuongTrinhKhuyenMaiID"] = value.ID;
                else _DataRow["ChuongTrinhKhuyenMaiID"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Works like ChuongTrinhKhuyenMai, but looks the ID up in DanhMucDoiTuongNghiepVu.
        /// </summary>
        public DoiTuongNghiepVu DoiTuongNghiepVu
        {
            get
            {
                if (_DataRow["DoiTuongNghiepVuID"] is Guid)
                    return DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)_DataRow["DoiTuongNghiepVuID"]);
                else return null;
            }
            set
            {
                if (value != null)
                    _DataRow["DoiTuongNghiepVuID"] = value.ID;
                else _DataRow["DoiTuongNghiepVuID"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Reading needs the column to hold a bool, since the value is cast directly without a
        /// DBNull check.
        /// </summary>
        public bool ThamGiaKhuyenMai
        {
            get { return (bool)this._DataRow["ThamGiaKhuyenMai"]; }
            set { this._DataRow["ThamGiaKhuyenMai"] = value; }
        }

        /// <summary>
        /// Opens its own connection, delegates the statement to the SqlCommand overload and always
        /// closes the connection in finally. A SqlException becomes a CustomException carrying
        /// GetSqlExceptionMessage's text. A CustomException passes through unchanged, and any other
        /// exception is rethrown as a plain Exception with only its message.
        /// </summary>
        public override void UpdateToDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                this.UpdateToDB(cmd);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Writes every column of the row back, matched on the row's current key pair. The caller
        /// owns the connection, and it must already be open, which is checked first.
        /// </summary>
        public override void UpdateToDB(SqlCommand cmd)
        {
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string paramText = "";
            // The command may be reused from an earlier call, so old parameters are dropped before
            // new ones are added.
            cmd.Parameters.Clear();
            foreach (DataColumn col in base.DataRow.Table.Columns)
            {
                // Builds one assignment per column. With columns X and Y the loop yields "X = @X,
                // Y = @Y, ", and the trim below leaves "X = @X, Y = @Y".
                paramText += String.Format("{0} = @{0}, ", col.ColumnName);

                // A Guid.Empty value is sent as NULL rather than as the all-zero Guid.
                if (base.DataRow[col.ColumnName] is Guid &&
                    (Guid)base.DataRow[col.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(col.ColumnName, DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(col.ColumnName, base.DataRow[col.ColumnName]);
                }
            }
            if (paramText.EndsWith(", "))
                paramText = paramText.Substring(0, paramText.Length - 2);


            cmd.CommandText = String.Format(
                @"UPDATE DoiTuongKhuyenMai SET {0}
                WHERE ChuongTrinhKhuyenMaiID = @KeyChuongTrinhKhuyenMaiID AND DoiTuongNghiepVuID = @KeyDoiTuongNghiepVuID",
                paramText);
            // The key parameters use a separate Key prefix so they cannot clash with the SET
            // parameters of the same column names.
            cmd.Parameters.AddWithValue("KeyChuongTrinhKhuyenMaiID", base.DataRow["ChuongTrinhKhuyenMaiID"]);
            cmd.Parameters.AddWithValue("KeyDoiTuongNghiepVuID", base.DataRow["DoiTuongNghiepVuID"]);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the DELETE on its own connection and marks the local row deleted only after the
        /// statement succeeds. If SQL fails, the row stays in the list. Exceptions are translated
        /// as in UpdateToDB.
        /// </summary>
        public override void DeleteFromDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandText =
                @"DELETE FROM DoiTuongKhuyenMai
                WHERE ChuongTrinhKhuyenMaiID = @KeyChuongTrinhKhuyenMaiID AND DoiTuongNghiepVuID = @KeyDoiTuongNghiepVuID";
                cmd.Parameters.AddWithValue("KeyChuongTrinhKhuyenMaiID", base.DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("KeyDoiTuongNghiepVuID", base.DataRow["DoiTuongNghiepVuID"]);
                cmd.ExecuteNonQuery();

                // DataRow.Delete marks an existing row Deleted, which hides it from views built on
                // CurrentRows.
                _DataRow.Delete();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Same delete as the parameterless overload, but on the caller's command and connection.
        /// Stale parameters are cleared first, and no connection state check is made here.
        /// </summary>
        public override void DeleteFromDB(SqlCommand cmd)
        {
            try
            {
                cmd.CommandText =
                @"DELETE FROM DoiTuongKhuyenMai
                WHERE ChuongTrinhKhuyenMaiID = @KeyChuongTrinhKhuyenMaiID AND DoiTuongNghiepVuID = @KeyDoiTuongNghiepVuID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("KeyChuongTrinhKhuyenMaiID", base.DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("KeyDoiTuongNghiepVuID", base.DataRow["DoiTuongNghiepVuID"]);
                cmd.ExecuteNonQuery();

                _DataRow.Delete();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
        }


        #region Constructors
        /// <summary>
        /// The wrapper holds no state of its own beyond the row, so several wrappers over one row
        /// see the same data.
        /// </summary>
        public DoiTuongKhuyenMai(DataRow dataRow)
            : base(dataRow)
        { }
        #endregion
        
    }

    public class DanhMucDoiTuongKhuyenMai : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Created on first access to Instance and then shared by every caller.
        /// </summary>
        private static DanhMucDoiTuongKhuyenMai _Instance = null;
        public static DanhMucDoiTuongKhuyenMai Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucDoiTuongKhuyenMai();
                    // The singleton's view is the table's DefaultView, so enumerating Instance
                    // covers all current rows.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return DanhMucDoiTuongKhuyenMai._Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "DoiTuongKhuyenMai";
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Each call returns a fresh enumerator, so separate foreach loops do not share a
            // position.
            return new TokenEnumerator(this);
        }

        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starts before the first row; Current is valid only after MoveNext has returned true.
            /// </summary>
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                this._Dstk = dstk;
            }

            public bool MoveNext()
            {
                // For a view of 3 rows, successive calls move to positions 0, 1 and 2 and then
                // return false.
                if (this._Position < _Dstk.DataView.Count - 1)
                {
                    this._Position++;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                this._Position = -1;
            }

            public object Current
            {
                get
                {
                    // Builds a new wrapper on every read, over the row at the current position of
                    // the list's DataView.
                    return new DoiTuongKhuyenMai(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public DoiTuongKhuyenMai this[int index]
        {
            get
            {
                // An index outside 0 to Count-1 returns null instead of throwing.
                if (0 <= index && index < this.Count)
                {
                    return new DoiTuongKhuyenMai(DataView[index].Row);
                }
                else
                    return null;
            }
        }

        public DoiTuongKhuyenMai NewDoiTuong()
        {
            // NewRow creates a row with the table's schema but does not add it to the table, so
            // the wrapper stays detached until the row is added.
            return new DoiTuongKhuyenMai(this.DataTable.NewRow());
        }

        /// <summary>
        /// Returns a wrapper for the first row matching the property and value, or null when none
        /// matches.
        /// </summary>
        public DoiTuongKhuyenMai GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] _dataRows = GetDataRows(property, value);
                if (_dataRows.Length > 0)
                    return new DoiTuongKhuyenMai(_dataRows[0]);
                else return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
        }

        public static DanhMucDoiTuongKhuyenMai GetByChuongTrinhKhuyenMaiID(Guid chuongtrinhID)
        {
            try
            {
                // A Guid formats in quotes as "ChuongTrinhKhuyenMaiID = 'xxxxxxxx-xxxx-…'", which
                // the row filter compares against the Guid column.
                return DanhMucDoiTuongKhuyenMai.Filter(String.Format("ChuongTrinhKhuyenMaiID = '{0}'", chuongtrinhID));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
        }

        public static DanhMucDoiTuongKhuyenMai GetAll()
        {
            return Instance;
        }

        /// <summary>
        /// The returned list has its own DataView but reads the singleton's table, so edits through
        /// it change the shared rows. With DataViewRowState.CurrentRows, rows marked deleted are
        /// left out, and the empty sort keeps table order.
        /// </summary>
        public static DanhMucDoiTuongKhuyenMai Filter(string filterExpression)
        {
            try
            {
                DanhMucDoiTuongKhuyenMai dsdt = new DanhMucDoiTuongKhuyenMai();
                dsdt.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dsdt;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Looks up one row by the full composite key. It returns null when no row matches, and the
        /// first match if several do.
        /// </summary>
        public DoiTuongKhuyenMai GetByIDs(Guid chuongTrinhKhuyenMaiID, Guid doiTuongNghiepVuID)
        {
            try
            {
                string filterExpression = String.Format("ChuongTrinhKhuyenMaiID = '{0}' AND DoiTuongNghiepVuID = '{1}'",
                    chuongTrinhKhuyenMaiID, doiTuongNghiepVuID);
                DataRow[] _dataRows = GetDataRows(filterExpression);
                if (_dataRows.Length > 0)
                    return new DoiTuongKhuyenMai(_dataRows[0]);
                else return null;
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every row of the given program on its own connection, then reloads the list with
        /// LoadFromDB so memory matches the database.
        /// </summary>
        public void DeleteDoiTuongKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(Guid chuongTrinhKhuyenMaiID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                this.DeleteDoiTuongKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(cmd, chuongTrinhKhuyenMaiID);
                this.LoadFromDB();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Runs on the caller's command. After the DELETE it removes the matching rows from the
        /// table outright, instead of marking them deleted as DoiTuongKhuyenMai.DeleteFromDB does.
        /// </summary>
        public void DeleteDoiTuongKhuyenMaiByChuongTrinhKhuyenMaiIDFromDB(SqlCommand cmd, Guid chuongTrinhKhuyenMaiID)
        {
            try
            {
                cmd.CommandText = "DELETE FROM DoiTuongKhuyenMai WHERE ChuongTrinhKhuyenMaiID = @KeyChuongTrinhKhuyenMaiID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("KeyChuongTrinhKhuyenMaiID", chuongTrinhKhuyenMaiID);
                cmd.ExecuteNonQuery();
                // Select returns an array copy, so removing rows from the table inside the loop
                // does not disturb the iteration.
                DataRow[] temp = DataTable.Select(String.Format("ChuongTrinhKhuyenMaiID = '{0}'", chuongTrinhKhuyenMaiID));
                foreach (DataRow row in temp)
                    DataTable.Rows.Remove(row);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new System.Exception(ex.Message);
            }
        }
    }

}
