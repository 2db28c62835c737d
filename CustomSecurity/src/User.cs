using System;
using System.Data;
using GeneralLibs;
using System.Collections;
using System.Data.SqlClient;

namespace CustomSecurity
{
	/// <summary>
	/// Represents a user of the application (table [User]) with the roles given to him (User_Role)
	/// </summary>
	public class User
	{
		#region Properties
		private Guid _ID;
		public Guid ID
		{
			get
			{
				if (_ID == Guid.Empty) _ID = CustomGuid.NewSequentialId();
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		private string _UserName = "";
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; }
		}

		private string _FullName = "";
		public string FullName
		{
			get { return _FullName; }
			set { _FullName = value; }
		}

		/// <summary>
		/// Tên nhân viên ghi vào chứng từ (người tạo, người sửa): tên đầy đủ, hoặc tên đăng nhập nếu chưa có tên đầy đủ
		/// </summary>
		public string TenNhanVien
		{
			get { return string.IsNullOrEmpty(_FullName) ? _UserName : _FullName; }
		}

		private DateTime _LastLoginTime = DateTime.MinValue;
		public DateTime LastLoginTime
		{
			get { return _LastLoginTime; }
			set { _LastLoginTime = value; }
		}

		private RoleList _RoleList;
		/// <summary>
		/// Roles of this user, keyed by role name; loaded on first use
		/// </summary>
		public RoleList RoleList
		{
			get
			{
				if (_RoleList == null)
				{
					_RoleList = new RoleList();
					_RoleList.GetByUser(this);
				}
				return _RoleList;
			}
			set
			{
				_RoleList = value;
			}
		}
		#endregion

		#region Methods
		public User()
		{
		}

		/// <summary>
		/// Creates a User object from a user record in data table
		/// </summary>
		public User(DataRow dr)
		{
			this.ID = (Guid)dr["ID"];
			this.UserName = dr["UserName"] is string ? (string)dr["UserName"] : "";
			this.FullName = dr["FullName"] is string ? (string)dr["FullName"] : "";
			if (dr.Table.Columns.Contains("LastLoginTime") && dr["LastLoginTime"] is DateTime)
				this.LastLoginTime = (DateTime)dr["LastLoginTime"];
		}

		//
		// Summary:
		//     Returns the rights that the user's roles give to a function (all roles together)
		public Right GetRight(string functionName)
		{
			Right right = Right.None;
			foreach (Role role in this.RoleList.Values)
				right |= role.GetRight(functionName);
			return right;
		}

		//
		// Summary:
		//     Returns the rights that the user's roles give to a function (all roles together)
		public Right GetRight(Guid functionID)
		{
			Right right = Right.None;
			foreach (Role role in this.RoleList.Values)
				right |= role.GetRight(functionID);
			return right;
		}

		//
		// Summary:
		//     True when the user's roles give every bit of the asked right on the function
		public bool CheckPrivilege(string functionName, Right right)
		{
			return (GetRight(functionName) & right) == right;
		}

		public void DeleteFromDB()
		{
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			SqlTransaction sqlTran = null;
			try
			{
				sqlConnection.Open();
				sqlTran = sqlConnection.BeginTransaction();

				SqlCommand sqlCmd = sqlConnection.CreateCommand();
				sqlCmd.Transaction = sqlTran;

				DeleteFromDB(sqlCmd);

				sqlTran.Commit();
			}
			catch (Exception ex)
			{
				if (sqlTran != null)
				{
					try
					{
						sqlTran.Rollback();
					}
					catch (SqlException ex2)
					{
						throw new CustomException("An exception of type " + ex2.GetType().ToString() + " was encountered while attempting to roll back the transaction.");
					}
				}
				if (ex is SqlException)
					throw new CustomException(CustomException.GetSqlExceptionMessage((SqlException)ex));
				throw;
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		/// <summary>
		/// The user's User_Role rows go first, then the User row
		/// </summary>
		public virtual void DeleteFromDB(SqlCommand cmd)
		{
			cmd.Parameters.Clear();
			cmd.Parameters.AddWithValue("@ID", ID);

			cmd.CommandText = "DELETE FROM User_Role WHERE UserID = @ID";
			cmd.ExecuteNonQuery();

			cmd.CommandText = "DELETE FROM [User] WHERE ID = @ID";
			cmd.ExecuteNonQuery();

			UserList.Instance.RemoveUser(this);
		}
		#endregion

		#region Shared members
		private static User _CurUser;
		/// <summary>
		/// The logged-in user (null when nobody is logged in)
		/// </summary>
		public static User CurUser
		{
			get { return _CurUser; }
			set { _CurUser = value; }
		}

		/// <summary>
		/// Checks the user name and password against table [User] (the password is kept there as the
		/// user typed it) and returns the user with his roles and their rights loaded. A wrong user
		/// name or password, or a disabled user, throws CustomException.
		/// </summary>
		public static User Login(string userName, string password)
		{
			userName = (userName ?? "").Trim();
			password = password ?? "";
			if (userName == "")
				throw new CustomException("Bạn chưa nhập tên đăng nhập", ExceptionType.LackOfInputInfo);

			using (SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString))
			{
				try
				{
					sqlConnection.Open();
					SqlCommand cmd = sqlConnection.CreateCommand();
					cmd.CommandText = "SELECT ID, UserName, FullName, Password, Disable, LastLoginTime FROM [User] WHERE UserName = @UserName";
					cmd.Parameters.AddWithValue("@UserName", userName);
					DataTable dataTable = new DataTable();
					new SqlDataAdapter(cmd).Fill(dataTable);

					User user = null;
					foreach (DataRow dataRow in dataTable.Rows)
					{
						string storedPassword = dataRow["Password"] is string ? (string)dataRow["Password"] : "";
						if (string.Equals(storedPassword, password, StringComparison.Ordinal))
						{
							if (dataRow["Disable"] is bool && (bool)dataRow["Disable"])
								throw new CustomException(string.Format("Người dùng {0} đã bị khóa", userName), ExceptionType.GeneralUserError);
							user = new User(dataRow);
							break;
						}
					}
					if (user == null)
						throw new CustomException("Tên đăng nhập hoặc mật khẩu không đúng", ExceptionType.InvalidInputInfo);

					cmd.Parameters.Clear();
					cmd.CommandText = "UPDATE [User] SET LastLoginTime = GETDATE() WHERE ID = @ID";
					cmd.Parameters.AddWithValue("@ID", user.ID);
					cmd.ExecuteNonQuery();
					user.LastLoginTime = DateTime.Now;

					RoleList roleList = new RoleList();
					roleList.GetByUser(user);
					user.RoleList = roleList;
					return user;
				}
				catch (SqlException ex)
				{
					throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
				}
			}
		}
		#endregion
	}
}
