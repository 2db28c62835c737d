using System;
using System.Data;
using GeneralLibs;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace CustomSecurity
{
	/// <summary>
	/// Represents a system-level function of the application
	/// </summary>
	public class Function
	{
		#region Properties

		private Guid _ID;
		/// <summary>
		/// Gets or sets the ID of the function
		/// </summary>
		public Guid ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private Guid _ParentFunctionID;
		/// <summary>
		/// Gets or sets the ID of the parent function
		/// </summary>
		public Guid ParentFunctionID
		{
			get { return _ParentFunctionID; }
			set { _ParentFunctionID = value; }
		}

		private string _Name;
		/// <summary>
		/// Gets or sets the name of the function
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		private string _Description;
		/// <summary>
		/// Gets or sets the description of the function
		/// </summary>
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		private Right _PosibleRight;
		/// <summary>
		/// Gets or sets the posible right of the function
		/// </summary>
		public Right PosibleRight
		{
			get { return _PosibleRight; }
			set { _PosibleRight = value; }
		}
		#endregion

		#region Methods
		public Function()
		{
		}

		/// <summary>
		/// Creates a Function object from a function record in data table
		/// </summary>
		/// <param name="dr">A function record in data table</param>
		public Function(DataRow dr)
		{
			// ParentFunctionID is left as Guid.Empty when the column is DBNull, so Empty means "no
			// parent".
			this.ID = (Guid)dr["ID"];
			//
			// each object may not have a direct reference to its parent object
			//
			if (dr["ParentFunctionID"] is Guid)
				this.ParentFunctionID = (Guid)dr["ParentFunctionID"];
			//
			this.Name = (string)dr["Name"];
			this.Description = (string)dr["Description"];
			// The column must hold an int; any other type makes the unboxing cast throw.
			this.PosibleRight = (Right)((int)dr["PosibleRight"]);		
		}
		#endregion
	}

     


	/// <summary>
	/// Maintains the list of functions available in the system
	/// </summary>
	public class FunctionList : System.Collections.IEnumerable
	{
		#region Properties
		protected DataTable _DataTable;
		//
		// Summary:
		//     Gets data table contained functions.
		//
		// Returns:
		//     A data table that list all functions in the system.
		public DataTable DataTable { 
			get 
			{
				return _DataTable;
			}
		}
		#endregion

		#region Methods
		class TokenEnumerator : IEnumerator
		{
			private FunctionList _Dstk;
			private int _Position = -1;
			
			public TokenEnumerator(FunctionList dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				// The row count is read on each call, so rows added during enumeration are picked
				// up.
				if (_Position < _Dstk.DataTable.Rows.Count - 1)
				{
					_Position++;
					return true;
				}
				else
				{
					return false;
				}
			}

			public void Reset()
			{
				_Position = -1;
			}

			/// <summary>
			/// Gets the function at the current position.
			/// </summary>
			public object Current
			{
				get
				{
					// A new Function is built on every read of Current, so two reads return
					// different objects for the same row.
					return new Function(_Dstk.DataTable.Rows[_Position]);
				}
			}
		}

		/// <summary>
		/// Gets a strongly typed enumerator of all functions in the system.
		/// </summary>
		/// <returns>A System.Collections.IEnumerator that represents the list of all functions.</returns>
		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}
		#endregion

		#region Shared members
		//
		// Summary:
		//     Gets a list of all functions in the system.
		//
		// Returns:
		//     A list of all functions in the system.
		private static FunctionList _All;
		public static FunctionList All
		{
			get
			{
				// The first access loads from the database and caches the result for the process;
				// the check is not synchronized.
				if (_All == null)
				{
					FunctionList list = new FunctionList();
					list.LoadFromDB();
					_All = list;
				}
				return _All;
			}
		}

		//
		// Summary:
		//     Gets the function with specified functionID.
		//
		// Parameters:
		//   functionID:
		//     The ID of the function to get.
		//
		// Returns:
		//     In the List of all functions, the function containing the given ID.
		public static Function GetByID(Guid functionID)
		{
			Function function;
			try
			{
				// A missing row makes the [0] index throw; the catch turns that, and any other
				// failure, into null.
				function = new Function(FunctionList.All.GetDataRows(string.Format("ID = '{0}'", functionID))[0]);
			}
			catch
			{
				function = null;
			}
			return function; 
		}

		//
		// Summary:
		//     Gets the function with the specified name.
		//
		// Returns:
		//     In the system's function list, a function with a given name.
		public static Function GetByName(string name)
		{
			Function function;
			try
			{
				// Doubling single quotes keeps a name containing an apostrophe from ending the
				// filter's string literal; a null name throws and yields null.
				function = new Function(FunctionList.All.GetDataRows(string.Format("Name = '{0}'", name.Replace("'", "''")))[0]);
			}
			catch (Exception ex)
			{
				function = null;
			}
			return function;
		}

		protected DataRow[] GetDataRows(string filterExpression)
		{
			return this.DataTable.Select(filterExpression);
		}

		//
		// Summary:
		//     Gets the sub functions of a given parent function.
		//
		// Returns:
		//    The list of functions within the system based on the parent function id
		public FunctionList GetByParent(Guid parentFunctionID)
		{
			//
			// the query expression
			string rowFilter = "";
			//
			// prepare the query expression
			if (parentFunctionID == Guid.Empty)
				rowFilter = "ParentFunctionID IS NULL OR ParentFunctionID = '00000000-0000-0000-0000-000000000000'";
			else
				rowFilter = string.Format("ParentFunctionID = '{0}'", parentFunctionID);
			//
			// execute the query and retrive the resulting rows
			DataRow[] dataRows = this.DataTable.Select(rowFilter);
			//
			// prepare the resulting table
			DataTable dataTable = this.DataTable.Clone();
			//
			// populate the resulting data table
			foreach (DataRow dataRow in dataRows)
			{
				DataRow newDataRow = dataTable.NewRow();
				newDataRow["ID"] = dataRow["ID"];
				newDataRow["ParentFunctionID"] = dataRow["ParentFunctionID"];
				newDataRow["Name"] = dataRow["Name"];
				newDataRow["Description"] = dataRow["Description"];
				newDataRow["PosibleRight"] = dataRow["PosibleRight"];
				dataTable.Rows.Add(newDataRow);
			}
			//
			// creating the result object
			FunctionList subFunctions = new FunctionList();
			// The result holds a detached copy of the matching rows, so changes to it do not touch
			// the cached table.
			subFunctions._DataTable = dataTable;
			//
			// return the object
			return subFunctions;
		}

		//
		// Summary:
		//    Loads all functions from database
		public void LoadFromDB()
		{
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			try
			{        
				sqlConnection.Open();

				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				sqlCommand.CommandText = "SELECT * FROM [Function]";
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
				_DataTable = new DataTable();
				sqlDataAdapter.Fill(_DataTable);
			}
			catch (Exception ex)
			{
				// The original exception is dropped; callers see only this message.
				throw new CustomException("Lỗi khi load danh sách các chức năng từ cơ sở dữ liệu");
			}
			finally
			{
				sqlConnection.Close();
			}
		}
		#endregion
	}


	/// <summary>
	/// Represent the role in the system
	/// </summary>
	public class Role
	{
		#region Properties
		private Guid _ID;
		public Guid ID
		{
			get
			{
				// Reading ID on a role with an empty ID assigns a fresh sequential ID and keeps
				// it, so the first read both allocates and fixes the key that later SQL uses.
				if (_ID == Guid.Empty) _ID = CustomGuid.NewSequentialId();
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		private string _Name;
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		private string _Description;
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				_Description = value;
			}
		}

		private string _KhoIDs = "";
		/// <summary>
		/// IDs of the warehouses the role may use, separated by commas
		/// </summary>
		public string KhoIDs
		{
			get
			{
				return _KhoIDs;
			}
			set
			{
				_KhoIDs = value;
			}
		}

		private Hashtable _FunctionWithRights = new Hashtable();
		public Hashtable FunctionWithRights
		{
			get
			{
				return _FunctionWithRights;
			}
			set
			{
				_FunctionWithRights = value;
			}
		}

		private UserList _UserList = new UserList();
		public UserList UserList
		{
			get
			{
				return _UserList;
			}
			set
			{
				_UserList = value;
			}
		}
		#endregion

		#region Methodss

		public void Insert2DB()
		{
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			SqlTransaction sqlTran = null; 

			//Save ID because it will be reset if null in select check unique
			Guid oldID = ID;

			try
			{
				sqlConnection.Open();
				sqlTran = sqlConnection.BeginTransaction();
				//
				SqlCommand sqlCmd = sqlConnection.CreateCommand();
				sqlCmd.Transaction = sqlTran;

				Insert2DB(sqlCmd);

				sqlTran.Commit();
			}
			catch (Exception ex)
			{
				try
				{
					// sqlTran is still null if Open or BeginTransaction threw, so this Rollback
					// throws a NullReferenceException, which the SqlException handler does not
					// catch.
					sqlTran.Rollback();
					//Return old ID
					ID = oldID;
				}
				catch (SqlException ex2)
				{
					if (sqlTran.Connection != null)
					{
						throw new CustomException("An exception of type " + ex2.GetType().ToString() + " was encountered while attempting to roll back the transaction.");
					}
				}
				// Rethrowing with "throw ex" resets the stack trace to this line.
				throw ex;
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		public virtual void Insert2DB(SqlCommand cmd)
		{
			// The uniqueness check and the insert run in the same transaction through the shared
			// command; a matching name aborts before any row is written.
			cmd.CommandText = "SELECT Count(*) AS NumOfRow FROM Role WHERE Name = @Name";
			cmd.Parameters.Clear();
			cmd.Parameters.AddWithValue("@Name", Name ?? string.Empty);
			SqlDataReader sqlDataReader = cmd.ExecuteReader();
			if (sqlDataReader.Read())
			{
				if ((int)sqlDataReader["NumOfRow"] > 0)
				{
					sqlDataReader.Close();
					throw new CustomException(string.Format("Đã quyền {0} tồn tại trong hệ thống", Name));
				}
				else
				{
					sqlDataReader.Close();
				}
			}
			else
			{
				sqlDataReader.Close();
			}


			// The second AddWithValue keeps @Name from the check above, because Parameters was
			// cleared only before it and both parameters are needed by this INSERT.
			cmd.CommandText = string.Format(
				"INSERT INTO Role(ID, Name, Description) " +
				"VALUES('{0}', @Name, @Description) ",
				ID);
			cmd.Parameters.AddWithValue("@Description", Description ?? string.Empty);
			cmd.ExecuteNonQuery();

			foreach (User user in this._UserList.Values)
			{
				cmd.CommandText = string.Format(
					"INSERT INTO User_Role(RoleID, UserID) " +
					"VALUES('{0}','{1}')", 
					ID, user.ID);
				
				cmd.ExecuteNonQuery();
			}

			// The cache is keyed by Name; SortedList.Add throws on a duplicate key, and after a
			// commit failure the cache would already hold this role.
			RoleList.All.Add(Name, this);
		}

		//
		// Summary:
		//    Updates this role info to the database.
		public void Update2DB()
		{
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			SqlTransaction sqlTran = null; 
			//Save ID because it will be reset if null in select check unique
			Guid oldID = ID;
			try
			{
				sqlConnection.Open();
				sqlTran = sqlConnection.BeginTransaction();
				
				SqlCommand sqlCmd = sqlConnection.CreateCommand();
				sqlCmd.Transaction = sqlTran;

				Update2DB(sqlCmd);

				sqlTran.Commit();
			}
			catch (Exception ex)
			{
				try
				{
					sqlTran.Rollback();
					//Return old ID
					ID = oldID;
				}
				catch (SqlException ex2)
				{
					if (sqlTran.Connection != null)
					{
						throw new CustomException("An exception of type " + ex2.GetType().ToString() + " was encountered while attempting to roll back the transaction.");
					}
				}
				throw ex;
			}
			finally
			{
				sqlConnection.Close();
			}		
		}

		public virtual void Update2DB(SqlCommand cmd)
		{
			// Excluding this role's own ID lets a role be saved under its current name while still
			// rejecting another role's name.
			cmd.CommandText = string.Format("SELECT Count(*) AS NumOfRow FROM Role WHERE ID <> '{0}' AND Name = @Name ",
				ID
				);
			cmd.Parameters.Clear();
			cmd.Parameters.AddWithValue("@Name", Name ?? string.Empty);

			SqlDataReader sqlDataReader = cmd.ExecuteReader();
			if (sqlDataReader.Read())
			{
				if ((int)sqlDataReader["NumOfRow"] > 0)
				{
					sqlDataReader.Close();
					throw new CustomException(string.Format("Đã tồn tại {0} trong hệ thống", Name));
				}
				else
				{
					sqlDataReader.Close();
				}
			}
			else
			{
				sqlDataReader.Close();
			}

			cmd.CommandText = string.Format("UPDATE Role SET Name = @Name, " + 
				"Description = @Description " +
				"WHERE ID = '{0}'",
				ID);
			cmd.Parameters.AddWithValue("@Description", Description ?? string.Empty);
			cmd.ExecuteNonQuery();

			// Members are replaced wholesale: every User_Role row for the role is deleted, then
			// one row is inserted for each user now in UserList.
			cmd.CommandText = string.Format("DELETE FROM User_Role WHERE RoleID = '{0}'", ID);
			cmd.ExecuteNonQuery();

			foreach (User user in this._UserList.Values)
			{
				cmd.CommandText = 
					string.Format("INSERT INTO User_Role (RoleID, UserID) VALUES('{0}','{1}')", 
									ID, user.ID);
				cmd.ExecuteNonQuery();
			}
		}



		public void DeleteFromDB()
		{
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			SqlTransaction sqlTran = null; 

			//Save ID because it will be reset if null in select check unique
			Guid oldID = ID;

			try
			{
				sqlConnection.Open();
				sqlTran = sqlConnection.BeginTransaction();
				//
				SqlCommand sqlCmd = sqlConnection.CreateCommand();
				sqlCmd.Transaction = sqlTran;

				DeleteFromDB(sqlCmd);

				sqlTran.Commit();
			}
			catch (Exception ex)
			{
				try
				{
					sqlTran.Rollback();
					//Return old ID
					ID = oldID;
				}
				catch (SqlException ex2)
				{
					if (sqlTran.Connection != null)
					{
						throw new CustomException("An exception of type " + ex2.GetType().ToString() + " was encountered while attempting to roll back the transaction.");
					}
				}
				throw ex;
			}
			finally
			{
				sqlConnection.Close();
			}	
		}
		/// <summary>
		/// Dependent rows in Role_Function and User_Role go first so that deleting the Role row
		/// does not hit their references to it.
		/// </summary>
		public virtual void DeleteFromDB(SqlCommand cmd)
		{
			//Xóa các quyền mất cũng như xóa khóa ngoại trong [Role_Function]
			cmd.CommandText = string.Format("DELETE FROM Role_Function WHERE RoleID = '{0}'", ID);
			cmd.ExecuteNonQuery();

			cmd.CommandText = string.Format("DELETE FROM User_Role WHERE RoleID = '{0}'", ID);
			cmd.ExecuteNonQuery();
			
			//Xóa đối tượng trên database
			cmd.CommandText = string.Format("DELETE FROM Role WHERE ID = '{0}'", ID);
			cmd.ExecuteNonQuery();

			// Removal is by Name, so a role renamed in memory but not saved leaves its old cache
			// entry in place.
			RoleList.All.Remove(Name);
		}
		//
		// Summary:
		//     Loads all resulting functions that are enriched by their Rights.
		public void LoadFunctionWithRights()
		{
			//
			// Open data connection
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			try
			{        
				sqlConnection.Open();
				//
				// Prepare the command
				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				//
				// Execute the command in executed command
				this.LoadFunctionWithRights(sqlCommand);
			}
			catch (Exception ex)
			{
			}
			finally
			{
				sqlConnection.Close();
			}
		}
		//
		// Summary:
		//     Loads all functions with this role's rights using the given command.
		public void LoadFunctionWithRights(SqlCommand cmd)
		{
			//
			// execute the command
			cmd.CommandText = string.Format("SELECT A.ID, B.[Right] FROM [Function] A LEFT JOIN [Role_Function] B ON A.ID = B.FunctionID AND B.RoleID = '{0}'", ID);
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd);
			DataTable dataTable = new DataTable();
			sqlDataAdapter.Fill(dataTable);
			//
			// Clear all of existing function rights
			this._FunctionWithRights.Clear();

			foreach (DataRow dataRow in dataTable.Rows)
			{
				Function function = new Function();
				function.ID = (Guid)dataRow["ID"];
				//
				Right right = Right.None;
				// A NULL from the LEFT JOIN arrives as DBNull, not int, and is kept as Right.None.
				if (dataRow["Right"] is int)
					right = (Right)((int)dataRow["Right"]);
				//
				// add to the collection
				this._FunctionWithRights.Add(function.ID, right);
			}
		}
		//
		// Summary:
		//     Returns the rights that have user to a given function
		public Right GetRight(Guid functionID)
		{
			if (_FunctionWithRights.ContainsKey(functionID))
					return (Right)_FunctionWithRights[functionID];

			return Right.None;
		}

		//
		// Summary:
		//     Returns the rights that have user to a given function
		public Right GetRight(string functionName)
		{
			// The name is resolved through the cached function list; an unknown name yields
			// Right.None.
			Function function = FunctionList.GetByName(functionName);
			if (function == null)
				return Right.None;
			if (!_FunctionWithRights.ContainsKey(function.ID)) 
				return Right.None;
			
			return (Right)_FunctionWithRights[function.ID];
		}

		//
		// Summary:
		//     Updates this role's Functions/Rights to the database.
		public void UpdateFunctionWithRights()
		{
			//
			// Open data connection
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			try
			{        
				sqlConnection.Open();
				//
				// Prepare the command
				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				sqlCommand.Transaction = sqlConnection.BeginTransaction();
				//
				// Execute the command in executed command
				UpdateFunctionWithRights(sqlCommand);
				sqlCommand.Transaction.Commit();
			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				sqlConnection.Close();
			}
		}
		//
		// Summary:
		//     Updates this role's Functions/Rights to the database.
		public void UpdateFunctionWithRights(SqlCommand cmd)
		{
			// All stored rights are deleted and rewritten from the table; the connection overload
			// runs this in a transaction, so a failure partway through is rolled back.
			cmd.CommandText = string.Format("DELETE FROM Role_Function WHERE RoleID = '{0}'", this.ID);
			cmd.ExecuteNonQuery();

			foreach (Guid functionID in this._FunctionWithRights.Keys)
			{
				Right right = (Right) this._FunctionWithRights[functionID];
				//
				cmd.CommandText = string.Format(
					"INSERT INTO Role_Function(RoleID, FunctionID, [Right]) \n" +
					"VALUES('{0}', '{1}', '{2}')", 
					this.ID, functionID, (int)right);
				cmd.ExecuteNonQuery();
			}
		}
		#endregion
	}



	/// <summary>
	/// Maintains the list of roles available in the system
	/// </summary>
	public class RoleList : SortedList
	{
		//
		// Summary:
		//     Gets a list of all roles in the system.
		//
		// Returns:
		//     A list of all roles in the system.
		private static RoleList _All;
		public static RoleList All
		{
			get
			{
				if (_All == null)
				{
					RoleList list = new RoleList();
					list.LoadFromDB();
					_All = list;
				}
				return _All;
			}
		}

		//
		// Summary:
		//    Loads all roles from database due to a properly user.
		//    
		// Parameters:
		//    user:
		//     The user to which all roles get loaded.
		public void GetByUser(User user)
		{
			// This replaces whatever the list held with just this user's roles.
			LoadFromDB(string.Format(
				"SELECT * FROM [Role] " +
				"WHERE ID IN (SELECT RoleID FROM User_Role WHERE UserID = '{0}')", user.ID));
		}

		//
		// Summary:
		//     Gets the role with specified ID.
		//
		// Parameters:
		//   ID:
		//     The ID of the role to get.
		//
		// Returns:
		//     In the List of all roles, the Role containing the given ID.
		public static Role GetByID(Guid ID)
		{
            // Only searches an already loaded cache; it never triggers a load and returns null if
            // All has not been read yet.
            if (_All != null)
            {
                foreach (Role role in _All.Values)
                {
                    if (role.ID == ID)
                        return role;
                }
            }
            return null;
        }

		#region Load/Insert protected operators
		//
		// Summary:
		//    Loads all roles from database.
		protected void LoadFromDB()
		{
			LoadFromDB("SELECT * FROM Role");
		}

		protected void LoadFromDB(string sqlCmd)
		{
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			try
			{        
				sqlConnection.Open();

				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				LoadFromDB(sqlCommand, sqlCmd);
			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		protected void LoadFromDB(SqlCommand cmd, string sqlCmd)
		{
			cmd.CommandText = sqlCmd;

			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd);

			DataTable dataTable = new DataTable();
			sqlDataAdapter.Fill(dataTable);

			// The list is cleared only after the fill succeeds, so a failed query leaves the
			// previous contents in place.
			this.Clear();
			
			foreach (DataRow dataRow in dataTable.Rows)
			{
				Role role = new Role();
				role.ID = (Guid)dataRow["ID"];
				role.Name = (string)dataRow["Name"];
				role.Description = (string)dataRow["Description"];
				if (dataTable.Columns.Contains("KhoIDs") && dataRow["KhoIDs"] is string)
					role.KhoIDs = (string)dataRow["KhoIDs"];
				// Reusing cmd overwrites its CommandText; this is possible only because dataTable
				// is already filled.
				role.LoadFunctionWithRights(cmd);

				// A duplicate role name in the database makes SortedList.Add throw.
				this.Add(role.Name, role);
			}
		}
		#endregion
	}
}
