/*
 * Ties a business object to one DataRow and writes that row to SQL Server. Properties read and
 * write the row's columns directly. The DB methods build INSERT, UPDATE or DELETE text from the
 * row's table name and columns, sending each value as a parameter named after its column. Most
 * parameterless methods open their own connection, call the overload that takes an SqlCommand,
 * then close the connection. The SqlCommand overloads expect an already open connection, which
 * lets a caller run several of them on one connection. SqlException is converted to
 * CustomException using CustomException.GetSqlExceptionMessage.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using GeneralLibs;
using System.Windows.Forms;

namespace Lists
{
    public class DoiTuong
    {
        #region Members

        /// <summary>
        /// Stays null until a row is supplied. Every property and DB method dereferences it, so an
        /// object built with the parameterless constructor needs DataRow set first.
        /// </summary>
        protected DataRow _DataRow = null;

        #endregion Members

        #region Constructors

        public DoiTuong()
        {
        }

        public DoiTuong(DataRow dataRow)
        {
            _DataRow = dataRow;
            // A row whose ID is not a Guid, for example DBNull in a fresh NewRow, receives a
            // sequential GUID here. Wrapping a new row therefore writes an ID into it immediately.
            if (ID == Guid.Empty)
                ID = CustomGuid.NewSequentialId();
        }
        #endregion Constructors

        #region Poperties

        public Guid ID
        {
            get 
            {
                // DBNull or any other non-Guid value reads as Guid.Empty.
                if (_DataRow["ID"] is Guid)
                    return (Guid)_DataRow["ID"];
                return Guid.Empty;
            }
            set { _DataRow["ID"] = value; }
        }

        public bool Disable
        {
            get 
            {
                // Reading a column the table lacks throws, and the catch turns that into false. A
                // DBNull value also reads as false.
                try
                {
                    if (_DataRow["Disable"] is bool)
                        return (bool)_DataRow["Disable"];
                    else
                        return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            // The setter catches nothing, so it needs the Disable column to exist.
            set { _DataRow["Disable"] = value; }
        }

        public DataRow DataRow
        {
            get { return _DataRow; }
            set { _DataRow = value; }
        }

        #endregion

        #region Methods

        #region public

        public virtual void InsertToDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // The connection is closed in finally whether or not the insert succeeds. No
                // transaction is attached to the command.
                this.InsertToDB(cmd);
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        public virtual void InsertToDBTrucTiep()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Same connection handling as InsertToDB(), but it calls InsertToDBTrucTiep(cmd),
                // which never adds the row to its in-memory table.
                this.InsertToDBTrucTiep(cmd);
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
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
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Thi hành thao tác trên DB.
        /// Ném lỗi khi connection chưa mở hoặc lệnh thực thi không thành.
        /// </summary>
        public virtual void InsertToDB(SqlCommand cmd)
        {
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string values = "";
            string fields = "";

            // Clearing first keeps parameters from an earlier use of the same command from piling
            // up alongside the new ones.
            cmd.Parameters.Clear();

            // Makes sure a key exists before the row is sent. It is usually already set by the
            // DoiTuong(DataRow) constructor.
            if (this.ID == Guid.Empty)
                this.ID = CustomGuid.NewSequentialId();
            try
            {
                // LastUpdated is stamped with CommonLib.GetSystemDateTime. The empty catch lets
                // tables without that column insert normally.
                this.DataRow["LastUpdated"] = CommonLib.GetSystemDateTime();
            }
            catch (Exception)
            { 
            }
            foreach (DataColumn col in this.DataRow.Table.Columns)
            {
                // Every column except ThuTuKhoanMuc becomes both a field and a same-named
                // parameter, with DBNull values sent as they are. For example, columns ID, Ma and
                // Ten give INSERT INTO [T](ID, Ma, Ten) VALUES(@ID, @Ma, @Ten).
                if (col.ColumnName != "ThuTuKhoanMuc")
                {
                    values += ("@" + col.ColumnName + ", ");
                    fields += (col.ColumnName + ", ");
                    cmd.Parameters.AddWithValue(col.ColumnName, this.DataRow[col.ColumnName]);
                }
            }

            // Removes the trailing ", " the loop leaves after the last item.
            if (values.EndsWith(", "))
                values = values.Substring(0, values.Length - 2);

            if (fields.EndsWith(", "))
                fields = fields.Substring(0, fields.Length - 2);

            // The target table comes from DataRow.Table.TableName, so the in-memory table has to
            // carry the database table's name.
            cmd.CommandText = string.Format("INSERT INTO [{0}]({1}) VALUES({2})", this.DataRow.Table.TableName, fields, values);
            cmd.ExecuteNonQuery();

            // Runs only if ExecuteNonQuery succeeded. A detached row, such as one from NewRow, is
            // added to its table so views show it; a row already in the table is left where it is.
            if (this.DataRow.Table.Rows.IndexOf(this.DataRow) < 0)
                this.DataRow.Table.Rows.Add(this.DataRow);
        }
        public virtual void InsertToDBTrucTiep(SqlCommand cmd)
        {
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string values = "";
            string fields = "";

            cmd.Parameters.Clear();

            if (this.ID == Guid.Empty)
                this.ID = CustomGuid.NewSequentialId();
            try
            {
                this.DataRow["LastUpdated"] = CommonLib.GetSystemDateTime();
            }
            catch (Exception)
            {
            }
            foreach (DataColumn col in this.DataRow.Table.Columns)
            {
                if (col.ColumnName != "ThuTuKhoanMuc")
                {
                    values += ("@" + col.ColumnName + ", ");
                    fields += (col.ColumnName + ", ");
                    cmd.Parameters.AddWithValue(col.ColumnName, this.DataRow[col.ColumnName]);
                }
            }

            if (values.EndsWith(", "))
                values = values.Substring(0, values.Length - 2);

            if (fields.EndsWith(", "))
                fields = fields.Substring(0, fields.Length - 2);

            cmd.CommandText = string.Format("INSERT INTO [{0}]({1}) VALUES({2})", this.DataRow.Table.TableName, fields, values);
            // This matches InsertToDB(SqlCommand) up to this point but stops after the INSERT, so
            // the in-memory table stays untouched.
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Thi hành thao tác trên DB.
        /// Ném lỗi khi connection chưa mở hoặc lệnh thực thi không thành.
        /// </summary>
        public virtual void UpdateToDB(SqlCommand cmd)
        {
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string values = "";

            cmd.Parameters.Clear();

            try
            {
                this.DataRow["LastUpdated"] = CommonLib.GetSystemDateTime();
            }
            catch (Exception)
            { 
            }
            foreach (DataColumn col in this.DataRow.Table.Columns)
            {
                // Key columns are never put in SET: both ID and <TableName>ID are skipped. For
                // example, for table NhomVatTuHangHoa, ID and NhomVatTuHangHoaID both stay out.
                if (col.ColumnName != this.DataRow.Table.TableName + "ID" && col.ColumnName != "ID")
                {
                    values += string.Format("{0} = @{0}, ", col.ColumnName);

                    // A Guid.Empty value in any column is sent as DBNull.
                    if (this.DataRow[col.ColumnName] is System.Guid && (System.Guid)this.DataRow[col.ColumnName] == System.Guid.Empty)
                    { 
                        cmd.Parameters.AddWithValue(col.ColumnName, DBNull.Value);
                    }
                    else
                    { 
                        cmd.Parameters.AddWithValue(col.ColumnName, this.DataRow[col.ColumnName]);
                    }
                }
            }

            if (values.EndsWith(", "))
                values = values.Substring(0, values.Length - 2);

            // ID is added after the loop because the loop skipped it, and it is used only in the
            // WHERE clause. An ID that matches no row updates nothing and raises no error.
            cmd.Parameters.AddWithValue("ID", DataRow["ID"]);
            cmd.CommandText = string.Format("UPDATE [{0}] SET {1} WHERE ID = @ID",
                this.DataRow.Table.TableName, values);
            cmd.ExecuteNonQuery();

        }


        public virtual void DeleteFromDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                this.DeleteFromDB(cmd);
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Thi hành thao tác trên DB.
        /// Ném lỗi khi lệnh thực thi không thành.
        /// </summary>
        public virtual void DeleteFromDB(SqlCommand cmd)
        {
            try
            {
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ID", this.DataRow["ID"]);
                cmd.CommandText = string.Format("DELETE FROM [{0}] WHERE ID = @ID",
                    this.DataRow.Table.TableName);
                cmd.ExecuteNonQuery();

                // Reached only after the DELETE executes, even if it matched no row. An unchanged
                // row is marked deleted, while a row that was only added is removed outright, so
                // views over the table drop it either way.
                this._DataRow.Delete();
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public virtual void InsertOrUpdate()
        {
            try
            {
                // If the insert fails for any reason, such as a duplicate key, an update follows
                // on a fresh connection. Errors from that update reach the caller.
                this.InsertToDB();
            }
            catch (Exception)
            {
                this.UpdateToDB();
            }
        }
        /// <summary>
        /// Thi hành thao tác trên DB.
        /// Nếu thêm mới không thành thì thực thi Update thay thế; lỗi của Update bị bỏ qua.
        /// </summary>
        public virtual void InsertOrUpdate(SqlCommand cmd)
        {
            try
            {
                this.InsertToDB(cmd);
            }
            catch (Exception)
            {
                try
                {
                    this.UpdateToDB(cmd);
                }
                catch (Exception)
                {

                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Deletes this object's row from the database only, leaving the in-memory row as it is
        /// (the counterpart of InsertToDBTrucTiep).
        /// </summary>
        public virtual void DeleteFromDBTrucTiep()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Uses this.ID, which reads as Guid.Empty when the column holds no Guid.
                cmd.Parameters.AddWithValue("ID", this.ID);
                cmd.CommandText = string.Format("DELETE FROM [{0}] WHERE ID = @ID",
                    this.DataRow.Table.TableName);
                cmd.ExecuteNonQuery();
            }
            catch (SqlException sqlEx)
            {
                // Only SqlException is converted; other exceptions leave unchanged after the
                // connection is closed.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// The ID meaning "no object".
        /// </summary>
        public static readonly Guid NO_ID = Guid.Empty;
    }
}
