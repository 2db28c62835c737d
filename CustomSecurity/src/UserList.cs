using System;
using System.Data;
using GeneralLibs;
using System.Collections;
using System.Data.SqlClient;

namespace CustomSecurity
{
	/// <summary>
	/// Maintains a list of users, keyed by user name
	/// </summary>
	public class UserList : SortedList
	{
		private const string _SelectUser = "SELECT ID, UserName, FullName, DienThoai, Disable, LastLoginTime FROM [User]";

		#region Properties
		protected DataTable _DataTable = new DataTable();
		//
		// Summary:
		//     Gets data table of the users in this list (ID, UserName, FullName, DienThoai, Disable, LastLoginTime).
		public DataTable DataTable
		{
			get
			{
				return _DataTable;
			}
		}
		#endregion

		#region Shared members
		//
		// Summary:
		//     Gets a list of all users in the system.
		private static UserList _Instance;
		public static UserList Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new UserList();
					_Instance.LoadFromDB();
				}
				return _Instance;
			}
		}

		//
		// Summary:
		//     Reads all users from the database (ID, UserName, FullName, DienThoai, Disable, LastLoginTime)
		public static DataTable GetAllNguoiDungFromDB()
		{
			return GetDataTable(_SelectUser + " ORDER BY FullName", null, null);
		}

		//
		// Summary:
		//     True when the logged-in user may change quotations (right Edit on FrmEditBaoGia)
		public static bool CheckQuyenChinhBaoGia()
		{
			if (User.CurUser == null) return false;
			return User.CurUser.CheckPrivilege("FrmEditBaoGia", Right.Edit);
		}

		private static DataTable GetDataTable(string sql, string parameterName, object value)
		{
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				sqlConnection.Open();
				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				sqlCommand.CommandText = sql;
				if (parameterName != null)
					sqlCommand.Parameters.AddWithValue(parameterName, value);
				DataTable dataTable = new DataTable();
				new SqlDataAdapter(sqlCommand).Fill(dataTable);
				return dataTable;
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			finally
			{
				sqlConnection.Close();
			}
		}
		#endregion

		#region Methods
		//
		// Summary:
		//    Loads all users from database.
		public void LoadFromDB()
		{
			DataTable dataTable;
			try
			{
				dataTable = GetDataTable(_SelectUser + " ORDER BY UserName", null, null);
			}
			catch (Exception)
			{
				throw new CustomException("Lỗi khi load danh sách người dùng từ cơ sở dữ liệu");
			}
			this.Clear();
			_DataTable = dataTable;
			foreach (DataRow dataRow in dataTable.Rows)
			{
				User user = new User(dataRow);
				// A user name that appears twice is kept once.
				if (!this.ContainsKey(user.UserName))
					this.Add(user.UserName, user);
			}
		}

		internal void RemoveUser(User user)
		{
			if (this.ContainsKey(user.UserName))
				this.Remove(user.UserName);
			foreach (DataRow dataRow in _DataTable.Select(string.Format("ID = '{0}'", user.ID)))
				_DataTable.Rows.Remove(dataRow);
		}

		//
		// Summary:
		//     Gets the user with specified ID, null if there is none.
		public User GetByID(Guid id)
		{
			foreach (User user in this.Values)
			{
				if (user.ID == id)
					return user;
			}
			return null;
		}

		//
		// Summary:
		//     Gets the user with specified user name (not case-sensitive), null if there is none.
		public User GetByUserName(string userName)
		{
			foreach (User user in this.Values)
			{
				if (string.Equals(user.UserName, userName, StringComparison.OrdinalIgnoreCase))
					return user;
			}
			return null;
		}

		//
		// Summary:
		//     Users of the role with the given name (ID, UserName, FullName, DienThoai, Disable, LastLoginTime)
		public DataTable GetByRole(string roleName)
		{
			return GetDataTable(_SelectUser +
				" WHERE ID IN (SELECT A.UserID FROM User_Role A INNER JOIN [Role] B ON A.RoleID = B.ID WHERE B.Name = @RoleName)" +
				" ORDER BY UserName", "@RoleName", roleName ?? "");
		}

		//
		// Summary:
		//     ID, UserName and FullName of the users of the role with the given name
		public DataTable GetFullNameByRole(string roleName)
		{
			return GetDataTable("SELECT ID, UserName, FullName FROM [User]" +
				" WHERE ID IN (SELECT A.UserID FROM User_Role A INNER JOIN [Role] B ON A.RoleID = B.ID WHERE B.Name = @RoleName)" +
				" ORDER BY FullName", "@RoleName", roleName ?? "");
		}

		//
		// Summary:
		//     Active (not disabled) users of the role (group) with the given name, e.g. "BacSi"
		public DataTable GetDanhSachNguoiDungByMaNhom(string maNhom)
		{
			return GetDataTable(_SelectUser +
				" WHERE ISNULL(Disable, 0) = 0" +
				" AND ID IN (SELECT A.UserID FROM User_Role A INNER JOIN [Role] B ON A.RoleID = B.ID WHERE B.Name = @MaNhom)" +
				" ORDER BY FullName", "@MaNhom", maNhom ?? "");
		}

		//
		// Summary:
		//     Users that are not disabled
		public DataTable GetUserDangHoatDong()
		{
			return GetDataTable(_SelectUser + " WHERE ISNULL(Disable, 0) = 0 ORDER BY UserName", null, null);
		}
		#endregion
	}
}
