/*
 * Wraps a single DataRow and writes it to the database row by row with parameterized SQL built
 * from the row's table columns. The parameterless InsertToDB and UpdateToDB each open their own
 * connection and hand a command to the overloads that take a SqlCommand. Those overloads can also
 * run on a command whose connection the caller already opened. DeleteFromDB removes the row by its
 * ID and then marks the in-memory row deleted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GeneralLibs;

namespace KhuyenMai
{
    /// <summary>
    /// Entity whose values live entirely in the wrapped DataRow; the table's columns decide which
    /// fields are written, and updates and deletes require an ID column.
    /// </summary>
    public class DoiTuongKhongCoCotID
    {
        #region Fields
        protected DataRow _DataRow = null;
        #endregion

        #region Properties
        public bool Disable
        {
            get
            {
                // DBNull or any non-bool value reads as false.
                if (_DataRow["Disable"] is bool)
                    return (bool)_DataRow["Disable"];
                else
                    return false;
            }
            set
            {
                _DataRow["Disable"] = value;
            }
        }

        public DataRow DataRow
        {
            get { return _DataRow; }
            set { _DataRow = value; }
        }
        #endregion

        #region Constructors
        public DoiTuongKhongCoCotID()
        {

        }
        public DoiTuongKhongCoCotID(DataRow dataRow)
        {
            _DataRow = dataRow;
        }
        #endregion

        #region Methods
        #region CRUD function
        public virtual void InsertToDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // The overload does the work; this wrapper only supplies an opened connection and
                // always closes it.
                this.InsertToDB(cmd);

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
                cnn.Close();
            }
        }

        public virtual void UpdateToDB()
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
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        public virtual void InsertToDB(SqlCommand cmd)
        {
            // These overloads require a connection that is already open and never open one
            // themselves.
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string field = "";
            string value = "";
            cmd.Parameters.Clear();
            foreach (DataColumn column in this.DataRow.Table.Columns)
            {
                // LastUpdated is left out of inserts so the database can supply its value.
                if (column.ColumnName.ToString() == "LastUpdated")
                    continue;
                // Despite the names, field collects parameter placeholders and value collects
                // column names. For columns ID, Ten and LastUpdated the command becomes INSERT
                // INTO T(ID, Ten) VALUES(@ID, @Ten).
                field += "@" + column.ColumnName + ", ";
                value += column.ColumnName + ", ";
                cmd.Parameters.AddWithValue(column.ColumnName, this.DataRow[column.ColumnName]);
            }
            if (field.EndsWith(", "))
                field = field.Substring(0, field.Length - 2);
            if (value.EndsWith(", "))
                value = value.Substring(0, value.Length - 2);

            cmd.CommandText = String.Format("INSERT INTO {0}({1}) VALUES({2})", DataRow.Table.TableName, value, field);
            cmd.ExecuteNonQuery();

            // The row is attached to its table only after the INSERT succeeds, and only if it is
            // not attached already.
            if (DataRow.Table.Rows.IndexOf(DataRow) < 0)
                DataRow.Table.Rows.Add(DataRow);
        }
        public virtual void UpdateToDB(SqlCommand cmd)
        {
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string valueconstraint = "";

            cmd.Parameters.Clear();
            foreach (DataColumn column in this.DataRow.Table.Columns)
            {
                // Every column is set, ID and LastUpdated included, e.g. SET ID = @ID, Ten = @Ten.
                valueconstraint += String.Format("{0} = @{0}, ", column.ColumnName);
                // An empty Guid is sent as NULL instead of the all-zero value.
                if (DataRow[column.ColumnName] is Guid && (Guid)DataRow[column.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, DataRow[column.ColumnName]);
                }
            }

            if (valueconstraint.EndsWith(", "))
                valueconstraint = valueconstraint.Substring(0, valueconstraint.Length - 2);
            // The WHERE clause uses the row's current ID value, so the row it finds is the one
            // whose stored ID equals that value.
            cmd.Parameters.AddWithValue("@OriginalID", DataRow["ID"]);
            cmd.CommandText = String.Format("UPDATE {0} SET {1} WHERE ID = @OriginalID", DataRow.Table.TableName, valueconstraint);

            cmd.ExecuteNonQuery();
        }

        public virtual void DeleteFromDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Deletes by the ID column only, so that column must exist in the row's table.
                cmd.CommandText = String.Format("DELETE FROM {0} WHERE ID = @ID", DataRow.Table.TableName);
                cmd.Parameters.AddWithValue("@ID", DataRow["ID"]);
                cmd.ExecuteNonQuery();

                // The in-memory row is deleted only after the database delete succeeds; a row that
                // was only Added is removed from the table, and any other row is marked Deleted.
                _DataRow.Delete();
            }
            #region ERROR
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
                cnn.Close();
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
