/*
 * Keeps in-memory lists of database rows. Each subclass names a table through TableName, and the
 * shared DataSet is filled from that table on the first read of DataTable or on any LoadFromDB
 * call. Lookups run against the cached DataTable through row filters. Edits go into its rows and
 * are written back by UpdateToDB, which reuses the adapter whose SelectCommand the last load set.
 * The static helpers run their own one-off queries on the same connection string and leave the
 * cached lists alone. Load errors are shown in a message box instead of thrown, while save errors
 * are thrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using System.Windows.Forms;

namespace Lists
{
	/// <summary>
	/// Subclasses must override TableName; each subclass shown here also keeps a single static
	/// instance that assigns DataView.
	/// </summary>
	public abstract class DanhMucDoiTuong
	{	
		/// <summary>
		/// Holds the loaded rows as its first table; null until the DataTable getter or
		/// LoadFromDB(string) creates it.
		/// </summary>
		public DataSet _DataSet;
		public DataTable _DataTable;
        /// <summary>
        /// Stays null until a subclass assigns it, so Count and anything else using the view fails
        /// before then.
        /// </summary>
        DataView _DataView;

        /// <summary>
        /// Reading the base value throws, so a load or filter on a subclass without an override
        /// stops here with this CustomException.
        /// </summary>
        public virtual string TableName
        {
            get { throw new CustomException("Chưa khởi tạo tên bảng cho danh mục. Lỗi lập trình: cần overide TableName");  } 
        }

        public DataTable DataTable
        {
            get
            {
                // The first read creates the DataSet and fills it. If that load only showed an
                // error and produced no table, the Tables[0] read below throws.
                if (_DataSet == null || _DataSet.Tables.Count == 0)
                {
                    //initiate data

                    _DataSet = new DataSet();
                    LoadFromDB();
                }
                // The getter re-reads the first table every time, so a value given to the setter
                // is replaced on the next read.
                _DataTable = _DataSet.Tables[0];
                return _DataTable;
            }
            set { _DataTable = value; }
        }


        public DataView DataView
        {
            get { return _DataView; }
            set { _DataView = value; }
        }

        //delegate
        public delegate void ChangeHandler();
        /// <summary>
        /// Raised by UpdateToDB only after a save succeeds; exceptions from handlers are swallowed
        /// there.
        /// </summary>
        public event ChangeHandler Change;

        public bool needLoadFromDB = true;
        /// <summary>
        /// Shared by load and save. The SqlCommandBuilder in UpdateToDB derives its INSERT, UPDATE
        /// and DELETE commands from the SelectCommand that the latest load put here, so a save
        /// needs a load first.
        /// </summary>
        protected SqlDataAdapter _DataAdapter = new SqlDataAdapter();
        /// <summary>
        /// Expects _DataSet to exist already; the DataTable getter creates it before calling. The
        /// connection is never opened here because SqlDataAdapter.Fill opens a closed connection
        /// itself and closes it again.
        /// </summary>
        public void LoadFromDB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand command = conn.CreateCommand();
                command.CommandTimeout = Config.TimeOut;

                // Picks the query by table name, mostly to set the sort order; any table not
                // listed falls to an unsorted SELECT *.
                switch (TableName)
                {
                    case "VatTuHangHoa":
                        // When LocalSettings.HeThong.CheDoBiKiemTra is on, rows whose
                        // KhongHienKhiKiemTra is 1 are left out, and rows where it is NULL or 0
                        // are kept.
                        if (LocalSettings.HeThong.CheDoBiKiemTra)
                            command.CommandText = string.Format(@"SELECT * FROM {0} WHERE KhongHienKhiKiemTra IS NULL OR KhongHienKhiKiemTra = 0 ORDER BY Ten", TableName);
                        else
                            command.CommandText = string.Format(@"SELECT * FROM {0} ORDER BY Ten", TableName);
                        break;

                    case "DoiTuongNghiepVu":
                        command.CommandText = string.Format("SELECT * FROM {0} ORDER BY Ten", TableName);
                        break;

                    case "TaiKhoan":
                        command.CommandText = string.Format("SELECT * FROM {0} ORDER BY SoHieu", TableName);
                        break;

                    case "ChiTietKhuyenMaiTheoThoiGian":
                        command.CommandText = string.Format("SELECT * FROM {0} ORDER BY ChuongTrinhKhuyenMaiID", TableName);
                        break;

                    case "ChuongTrinhKhuyenMai":
                        command.CommandText = string.Format("SELECT * FROM {0} ORDER BY ID", TableName);
                        break;

                    case "DoiTuongKhuyenMai":
                        command.CommandText = string.Format("SELECT * FROM {0} ORDER BY ChuongTrinhKhuyenMaiID", TableName);
                        break;

                    case "Function":
                        command.CommandText = string.Format("SELECT * FROM [{0}] ORDER BY ParentFunctionID", TableName);
                        break;

                    case "Kho":
                        // A limit of 3 gives SELECT TOP 3 * FROM [Kho], a limit of 0 gives no
                        // rows, and any negative value loads every row.
                        if (Config.NumberOfKhoLimit >= 0)
                            command.CommandText = string.Format("SELECT TOP {1} * FROM [{0}] ", TableName, Config.NumberOfKhoLimit);
                        else
                            command.CommandText = string.Format("SELECT * FROM [{0}] ", TableName);
                        break;

                    case "KhoanMucSOP":
                        command.CommandText = string.Format("SELECT * FROM [{0}] ORDER BY ThuTuKhoanMuc", TableName);
                        break;

                    case "Clinic_BenhNhan":
                        // Lists the columns explicitly and adds NamSinhText, the birth year as
                        // text. For example, NgaySinh 1985-03-02 gives '1985', and a NULL NgaySinh
                        // gives NULL. Rows come newest code first, by Ma descending.
                        command.CommandText = string.Format(@"SELECT [ID],[Ma],[Ten],[GioiTinh],[DanToc],[NgaySinh],[Tuoi],[DienThoai],[Email],[NgheNghiep], 
		CAST(YEAR([NgaySinh]) AS varchar(4)) [NamSinhText],[NoiLamViec],[NguoiThan],[DiaChi],[GhiChu],[CoQuanID],[SoCMND],[Lastupdated] 
FROM [dbo].[{0}] ORDER BY Ma DESC 
", TableName);
                        break;

                    default:
                        command.CommandText = string.Format("SELECT * FROM {0}", TableName);
                        break;
                }
                _DataAdapter.SelectCommand = command;
                // Clear empties the rows but keeps the tables and constraints, so a reload refills
                // the same table that holds a subclass's unique constraint on Ma.
                _DataSet.Clear();
                // Filling under TableName makes the first load create a table of that name, and
                // later loads reuse it.
                _DataAdapter.Fill(_DataSet, TableName);
            }
            catch (SqlException ex)
            {
                // Failed logins are passed over silently and any other error is only shown, so
                // callers see an empty or stale list instead of an exception.
                if (!ex.Message.Contains("Login failed for user"))
                    MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("Login failed for user"))
                    MessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Works like LoadFromDB but with caller-written SQL. The result still lands in the table
        /// named by TableName, so its columns must match what the subclass wrappers read.
        /// </summary>
        public void LoadFromDB(string sql)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand command = conn.CreateCommand();
                command.CommandTimeout = Config.TimeOut;

                command.CommandText = sql;
                _DataAdapter.SelectCommand = command;
                // Unlike the parameterless overload, this one can run before the DataTable getter
                // ever has.
                if (_DataSet == null) _DataSet = new DataSet();
                _DataSet.Clear();
                _DataAdapter.Fill(_DataSet, TableName);
            }
            catch (SqlException ex)
            {
                if (!ex.Message.Contains("Login failed for user"))
                    MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("Login failed for user"))
                    MessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Adds the row to the cached table only once, since IndexOf returns -1 for a row not yet
        /// in it. Nothing reaches the database until UpdateToDB.
        /// </summary>
        public void InsertToDB(DoiTuong doiTuong)
        {
            if (DataTable.Rows.IndexOf(doiTuong.DataRow) < 0)
                DataTable.Rows.Add(doiTuong.DataRow);
        }

        public void UpdateToDB()
        {
            try
            {
                // The builder needs a key or unique column in the select result to build UPDATE
                // and DELETE commands.
                SqlCommandBuilder builder = new SqlCommandBuilder(_DataAdapter);
                builder.DataAdapter.Update(_DataSet, TableName);
                // Marks every row unchanged after the write, so the next save does not send these
                // rows again.
                DataTable.AcceptChanges();
                try
                {
                    if (Change != null)
                        Change();
                }
                catch (Exception)
                {


                }


            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException carrying the text that
                // GetSqlExceptionMessage builds from them.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through; any other error is rethrown as a plain
                // Exception that keeps only the message.
                if (ex is CustomException)
                    throw ex;                
                else
                    throw new Exception(ex.Message);
            }
        }



        public int Count
        {
            // Counts the rows visible through the view, and throws until a subclass has set
            // DataView.
            get { return DataView.Count; }
        }

        

        /// <summary>
        /// filterExpression uses DataColumn expression syntax, e.g. "Ma = 'K01'".
        /// </summary>
        protected DataRow[] GetDataRows(string filterExpression)
        {
            return DataTable.Select(filterExpression);               
        }

        /// <summary>
        /// Builds an equality filter from one column name and one value and returns every cached
        /// row that matches.
        /// </summary>
        protected DataRow[] GetDataRows(string property, object value)
        {
            string filterExpression = "";

            // Strings and Guids are put in quotes; any other value goes in bare as its ToString
            // text, so an int 5 gives a filter ending in "= 5".
            if (value is string)
            {
                // Quotes are doubled so the text stays one literal; for example, O'Ha becomes Ma =
                // 'O''Ha'.
                value = (value as string).Replace("'", "''");
                filterExpression = string.Format("{0} = '{1}'", property, value);
            }
            else if (value is Guid)
                filterExpression = string.Format("{0} = '{1}'", property, value);
            else
                filterExpression = string.Format("{0} = {1}", property, value);

            return DataTable.Select(filterExpression);
        }



        //================ load all danhmuc for main form of desktop tools when application just started ====================
        public static void ReloadAllDanhMuc()
        {
            // On first use, each Instance access loads its list, and the LoadFromDB call then
            // reads it again. A load error in one list is only shown, so the lists after it still
            // load. An exception thrown by an Instance getter, such as one caused by a duplicate
            // Ma, stops all the rest.
            try{
                    DanhMucTaiKhoan.Instance.LoadFromDB();
                    DanhMucDoiTuongNghiepVu.Instance.LoadFromDB();
                    DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    DanhMucKho.Instance.LoadFromDB();
                    DanhMucPhuongThucThanhToanMuaHang.Instance.LoadFromDB();
                    DanhMucPhuongThucThanhToanBanHang.Instance.LoadFromDB();
                    DanhMucMayTinh.Instance.LoadFromDB();
                    DanhMucHanSuDung.Instance.LoadFromDB();
                    DanhMucBenhNhan.Instance.LoadFromDB();
                    DanhMucCoQuan.Instance.LoadFromDB();
                    DanhMucDichVu.Instance.LoadFromDB();
                    DanhMucNhomDichVu.Instance.LoadFromDB();
                    DanhMucThongSoCuaDichVu.Instance.LoadFromDB();
                    DanhMucPhieu.Instance.LoadFromDB();
                    DanhMucVatTuTieuHao.Instance.LoadFromDB();
                    DanhMucHoSoKhamBenh.Instance.LoadFromDB();
                    DanhMucPhieuCanLamSang.Instance.LoadFromDB();

                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
        }

        /// <summary>
        /// Returns the distinct non-empty values of one column, or null on any error. NULL values
        /// are left out as well, since NULL &lt;&gt; '' is never true in SQL.
        /// </summary>
        public static DataTable GetOneColumnValue(string columnName, string tableName)
        {            
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                command.CommandText = string.Format(@"SELECT DISTINCT [{0}] FROM [{1}] WHERE [{0}] <> ''
", columnName, tableName);
                command.CommandType = CommandType.Text;
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                sqlDataAdapter.SelectCommand = command;
                DataTable dt = new DataTable();
                sqlDataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Runs on the return path too, so the connection is closed whether the query
                // succeeded or not.
                conn.Close();
            }
        }

		/// <summary>
		/// Returns true when a row of tableName has the object's ID. The ID is sent as a parameter,
		/// while the table name is written into the SQL text.
		/// </summary>
		public static bool CheckExistInDB(DoiTuong doiTuong, string tableName)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                command.CommandText = string.Format("SELECT Count(*) AS NumOfRow FROM [{0}] WHERE ID = @ID", tableName);
                command.Parameters.AddWithValue("@ID", doiTuong.ID);
                command.CommandType = CommandType.Text;
                SqlDataReader reader = command.ExecuteReader();
                // COUNT(*) returns one row, so the outer else branch covers only a missing row.
                // Each branch closes the reader before finally closes the connection.
                if (reader.Read())
                {
                    if (((int)reader["NumOfRow"]) > 0)
                    {
                        reader.Close();
                        return true;
                    }
                    else
                    {
                        reader.Close();
                        return false;
                    }
                }
                else
                {
                    reader.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Errors reach the caller with their type unchanged.
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Checks any column for a value. The column name goes into the SQL as given, without
        /// brackets, while the value is sent as a parameter.
        /// </summary>
        public static bool CheckExistInDB(string tableName, string column, object value)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();

                string condition = string.Format("{0} = @Value", column);
                // A null value is sent as DBNull. Under the default ANSI_NULLS setting, "= NULL"
                // matches nothing, so a null value returns false.
                command.Parameters.AddWithValue("@Value", value ?? DBNull.Value);

                command.CommandText = string.Format("SELECT Count(*) AS NumOfRow FROM [{0}] WHERE {1}", tableName, condition);
                command.CommandType = CommandType.Text;
                SqlDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    if (((int)reader["NumOfRow"]) > 0)
                    {
                        reader.Close();
                        return true;
                    }
                    else
                    {
                        reader.Close();
                        return false;
                    }
                }
                else
                {
                    reader.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// True when the database has a table (or view) of this name.
        /// </summary>
        public static bool CheckExistedTableInDB(string tableName)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                command.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TableName";
                command.Parameters.AddWithValue("@TableName", tableName);
                // The lookup ignores schema, so a same-named table in any schema counts. There is
                // no catch, so errors reach the caller after the connection closes.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Copies every public property that can be read on the source and written on the target
        /// (same type or a base of it), e.g. one voucher line onto a new line.
        /// </summary>
        public static void SaoChepThuocTinh(object nguon, object dich)
        {
            if (nguon == null || dich == null) return;
            // Only public instance properties are matched, and they are matched by name.
            foreach (System.Reflection.PropertyInfo p in nguon.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Indexers are skipped because they need arguments to read.
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                System.Reflection.PropertyInfo q = dich.GetType().GetProperty(p.Name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                // The type check lets a string source fill an object target, but not an int source
                // fill a long target, since IsAssignableFrom does not cover numeric widening.
                // Values are assigned as they are, so reference-typed values end up shared by both
                // objects.
                if (q == null || !q.CanWrite || q.GetIndexParameters().Length > 0 || !q.PropertyType.IsAssignableFrom(p.PropertyType)) continue;
                q.SetValue(dich, p.GetValue(nguon, null), null);
            }
        }
	}
}
