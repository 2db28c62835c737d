/*
 * Writes and reads the usage log table NhatKySuDung. NhatKySuDung wraps one DataRow, and its
 * static Insert2DB overloads add a row for User.CurUser. The overloads that open their own
 * connection hand off to overloads that take an SqlCommand, so a caller can make a log write part
 * of its own command and transaction. DanhSachNhatKySuDung is a shared, lazily created list. It
 * fills its cached table from SQL text, for example text built by DieuKienLocNhatKySuDung.
 * GetNumOfPages runs a count with that class's WHERE text and turns it into a page count.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;
using CustomSecurity;

namespace Lists
{
	#region NhatKySuDung
	
	/// <summary>
	/// Every property reads or writes the DataRow held by the base class; apart from ChungTuID,
	/// getters cast directly, so a DBNull cell throws InvalidCastException.
	/// </summary>
	public class NhatKySuDung : DoiTuong
	{
        public DateTime ThoiGian
        {
            get { return (DateTime)_DataRow["ThoiGian"]; }
            set { _DataRow["ThoiGian"] = value; }
        }
        public string UserName
        {
            get { return (string)_DataRow["UserName"]; }
            set { _DataRow["UserName"] = value; }
        }
        public string DongTu
        {
            get { return (string)_DataRow["DongTu"]; }
            set { _DataRow["DongTu"] = value; }
        }
        /// <summary>
        /// Returns Guid.Empty on a log row that has no linked voucher, because that column
        /// then holds DBNull.
        /// </summary>
        public Guid ChungTuID
        {
            get { return _DataRow["ChungTuID"] is Guid ? (Guid)_DataRow["ChungTuID"] : Guid.Empty; }
            set { _DataRow["ChungTuID"] = value; }
        }
        public string TanNgu
        {
            get { return (string)_DataRow["TanNgu"]; }
            set { _DataRow["TanNgu"] = value; }
        }
        public string DienGiai
        {
            get { return (string)_DataRow["DienGiai"]; }
            set { _DataRow["DienGiai"] = value; }
        }
        public NhatKySuDung(DataRow dataRow)
            : base(dataRow)
        {
        }

        #region ThemNhatKySuDung - không ghi hóa đơn
        /// <summary>
        /// Insert Nhat ky su dung 2 database
        /// </summary>
        public static void Insert2DB(string dongTu, string tanNgu)
        {
            // Opens a connection just for this write with no transaction and closes it in finally;
            // any failure comes back as a CustomException carrying the original message.
            SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connect.Open();
                SqlCommand cmd = connect.CreateCommand();

                Insert2DB(cmd, dongTu, tanNgu);
            }
            catch (Exception ex)
            {
                throw new CustomException(ex.Message);
            }
            finally
            {
                connect.Close();
            }
        }

        /// <summary>
        /// Insert Nhat ky su dung 2 database
        /// </summary>
        public static void Insert2DB(SqlCommand cmd, string dongTu, string tanNgu)
        {
            // When the current user name is "SupAdmin" no row is written and the method returns
            // without error.
            if (User.CurUser.UserName != "SupAdmin")
            {
                //Thêm nhật ký sử dụng
                cmd.CommandText =
                    "INSERT INTO NhatKySuDung(ThoiGian, UserID, UserName, FullName, DongTu, TanNgu, DienGiai) " +
                    "VALUES( GETDATE(), @NkUserID, @NkUserName, @NkFullName, @NkDongTu,  @NkTanNgu, @NkDienGiai) ";
                // Null strings become "", and ThoiGian comes from the server's GETDATE(). DienGiai
                // is "<UserName> <dongTu> <tanNgu>": for user "u1", "Them" and "X" it is "u1 Them
                // X".
                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@NkUserID", (object)User.CurUser.ID),
                    new SqlParameter("@NkUserName", (object)User.CurUser.UserName ?? ""),
                    new SqlParameter("@NkFullName", (object)User.CurUser.FullName ?? ""),
                    new SqlParameter("@NkDongTu", (object)dongTu ?? ""),
                    new SqlParameter("@NkTanNgu", (object)tanNgu ?? ""),
                    new SqlParameter("@NkDienGiai", User.CurUser.UserName + " " + dongTu + " " + tanNgu)
                };
                // The parameters are added to the caller's command, and CommandText is
                // overwritten, so a caller reusing cmd must set its own text again afterwards.
                cmd.Parameters.AddRange(parameters);

                cmd.CommandType = CommandType.Text;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    // Removing the @Nk parameters even when the insert throws lets the same
                    // command run another log write without duplicate parameter names.
                    foreach (SqlParameter parameter in parameters)
                        cmd.Parameters.Remove(parameter);
                }
            }
        }
        #endregion

        #region ThemNhatKySuDung - có ghi chứng từ
        
        /// <summary>
        /// Insert Nhat ky su dung 2 database
        /// </summary>
        public static void Insert2DB(string dongTu, Guid chungTuID, string tanNgu)
        {
            // Runs the insert in its own transaction and commits only after it succeeds. On
            // failure it tries a rollback; if the rollback throws an SqlException while the
            // transaction still has a connection, a CustomException about the rollback is thrown
            // instead of the original error.
            SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
 
            try
            {
                connect.Open();
                transaction = connect.BeginTransaction();
                SqlCommand cmd = connect.CreateCommand();
                cmd.Transaction = transaction;

                Insert2DB(cmd, dongTu, chungTuID, tanNgu);

                transaction.Commit();
            }
            catch (Exception ex)
            {  
                try
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException ex1)
                {
                    if(transaction.Connection != null)
                        throw new CustomException("An exception of type " + ex1.GetType() +
                                    " was encountered while attempting to roll back the transaction.");
                }
                // Rethrows the original exception after the rollback attempt; the connection is
                // still closed by finally.
                throw ex;
            }
            finally
            {
                connect.Close();
            }
        }

        /// <summary>
        /// Insert Nhat ky su dung 2 database
        /// </summary>
        public static void Insert2DB(SqlCommand cmd, string dongTu, Guid chungTuID, string tanNgu)
        {
            // Same rules as the overload without a voucher: nothing is written for "SupAdmin", and
            // the parameters are removed in finally. Here chungTuID is also written to ChungTuID.
            if (User.CurUser.UserName != "SupAdmin")
            {
                cmd.CommandText =
                    "INSERT INTO NhatKySuDung(ThoiGian, UserID, UserName, FullName, DongTu, ChungTuID, TanNgu, DienGiai) " +
                    "VALUES( GETDATE(), @NkUserID, @NkUserName, @NkFullName, @NkDongTu, @NkChungTuID, @NkTanNgu, @NkDienGiai) ";
                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@NkUserID", (object)User.CurUser.ID),
                    new SqlParameter("@NkUserName", (object)User.CurUser.UserName ?? ""),
                    new SqlParameter("@NkFullName", (object)User.CurUser.FullName ?? ""),
                    new SqlParameter("@NkDongTu", (object)dongTu ?? ""),
                    new SqlParameter("@NkChungTuID", (object)chungTuID),
                    new SqlParameter("@NkTanNgu", (object)tanNgu ?? ""),
                    new SqlParameter("@NkDienGiai", User.CurUser.UserName + " " + dongTu + " " + tanNgu)
                };
                cmd.Parameters.AddRange(parameters);

                cmd.CommandType = CommandType.Text;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    foreach (SqlParameter parameter in parameters)
                        cmd.Parameters.Remove(parameter);
                }
            }
        }

        #endregion
    }
	#endregion 

	#region DanhSachNhatKySuDung
	
	/// <summary>
	/// The singleton list of log rows; rows are wrapped in new NhatKySuDung objects each time they
	/// are read.
	/// </summary>
	public class DanhSachNhatKySuDung : DanhMucDoiTuong, System.Collections.IEnumerable
	{
		/// <summary>
		/// Walks the list's DataView, which is sorted by ThoiGian, so foreach order can differ from
		/// the indexer, which uses DataTable.Rows order.
		/// </summary>
		private class TokenEnumerator : System.Collections.IEnumerator
		{
			private DanhMucDoiTuong _Dstk;
			private int _Position = -1;
			
			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}
			
			public bool MoveNext()
			{
				// The view count is read on every call. Example: with 3 rows, positions 0, 1 and 2
				// are returned, and the fourth call returns false.
				if(_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
					return true;
				}
				else return false;
			}
			
			public void Reset()
			{
				_Position = -1;
			}
			
			public object Current
			{
				get
				{
                    // Builds a fresh wrapper on every read; two reads of Current give different
                    // objects over the same row.
                    return new NhatKySuDung(_Dstk.DataView[_Position].Row);
				}
			}
		}

        private static DanhSachNhatKySuDung _Instance;
		public static DanhSachNhatKySuDung Instance
		{
			get
			{
				if(_Instance == null)
				{
                    // Created on first access with no locking; the constraint and the sorted view
                    // are attached once, here.
                    _Instance = new DanhSachNhatKySuDung();
					// ThoiGian together with ID must be unique in the cached table, so two loaded
					// rows with the same timestamp still satisfy this constraint.
					UniqueConstraint uk = new UniqueConstraint(new DataColumn[] { _Instance.DataTable.Columns["ThoiGian"], _Instance.DataTable.Columns["ID"] });
					_Instance.DataTable.Constraints.Add(uk);
					_Instance.DataView = _Instance.DataTable.DefaultView;
					// Sorting the default view by ThoiGian is what gives enumeration its time
					// order.
					_Instance.DataView.Sort = "ThoiGian";
				}
				return _Instance;
			}
		}
		
		public override string TableName
		{
			// LoadFromDB uses this name both to fill the DataSet and to pick the table it returns.
			get { return "NhatKySuDung"; }
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}
		
		public NhatKySuDung this[int index]
		{
			get 
			{
				// An index outside 0..Count-1 gives null instead of throwing.
				if(0 <= index && index < Count) return new NhatKySuDung(DataTable.Rows[index]);
				else return null;
			}
		}

		public NhatKySuDung NewDoiTuong()
		{
            // NewRow gives a row with the table's columns that is not yet added to the table.
            return new NhatKySuDung(DataTable.NewRow());
		}
		
		public NhatKySuDung GetByProperty(string property, object value)
		{
			try
			{
				// Only the first matching row is wrapped; with no match the result is null.
				DataRow[] _DataRow = GetDataRows(property, value);
				
				if(_DataRow.Length > 0)
					return new NhatKySuDung(_DataRow[0]);
				else
					return null;
			}
			catch (Exception ex)
			{
				if(ex is CustomException) throw (CustomException)ex;
				throw new Exception(ex.Message);
			}
		}

        public NhatKySuDung GetByID(Guid objID)
		{
            return GetByProperty("ID", objID);
		}

		public DataTable LoadFromDB(string sqlCmd)
		{
			// Opens a connection for this load and closes it in finally; any failure is replaced
			// by one fixed CustomException message, so the cause is not passed on.
			SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				connect.Open();
				SqlCommand cmd = connect.CreateCommand();
				return LoadFromDB(cmd, sqlCmd);
			}
			catch (Exception)
			{
                throw new CustomException("Lỗi khi load DanhSachNhatKySuDung");
			}
			finally
			{
				connect.Close();
			}
		}

		public DataTable LoadFromDB(SqlCommand cmd, string sqlCmd)
		{
			try
			{
			  	cmd.CommandText = sqlCmd;
				_DataAdapter.SelectCommand = cmd;
				
				// A new DataSet is made only if none exists or it has no tables; otherwise the
				// existing one is reused.
				if(_DataSet == null || _DataSet.Tables.Count == 0)
				{
					_DataSet = new DataSet();
				}

	            // Clear empties every table in the DataSet before Fill, so the returned table
	            // holds only this query's rows.
	            _DataSet.Clear();
				_DataAdapter.Fill(_DataSet, TableName);
				return _DataSet.Tables[TableName];
			}
			catch (SqlException ex)
			{
				// SQL errors are turned into a CustomException with the text from
				// CustomException.GetSqlExceptionMessage.
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if(ex is CustomException) throw (CustomException)ex;
				throw new Exception(ex.Message);
			}
		}

        /// <summary>
        /// Rounds the matching row count up to whole pages, with at least 1. Example: 45 rows at 20
        /// per page gives 2 plus 1 for the remainder of 5, so 3; 0 rows gives 1. It returns 0 only
        /// if the count query yields no row.
        /// </summary>
        public static int GetNumOfPages(int itemPerPage, DieuKienLocNhatKySuDung dieuKienTimKiem)
        {
            SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connect.Open();
                SqlCommand cmd = connect.CreateCommand();
                cmd.CommandText = string.Format("SELECT CAST(Count(*) AS int) AS SoLuongNhatKySuDung FROM NhatKySuDung WHERE {0}", dieuKienTimKiem.GetWHEREStatement());
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    int total = (int)reader["SoLuongNhatKySuDung"];
                    // An itemPerPage of 0 throws DivideByZeroException here, which the catch below
                    // rethrows as a plain Exception.
                    int numOfpage = total / itemPerPage;
                    if (total % itemPerPage > 0)
                        numOfpage++;
                    if (numOfpage == 0)
                        numOfpage = 1;
                    return numOfpage;
                }
                return 0;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw (CustomException)ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                connect.Close();
            }    
        }
    }
    #endregion
}
