/*
 * Keeps voucher rows from the ChungTu table in a DataTable and hands out ChungTu objects that wrap
 * them. One wrapper per DataRow is cached in a Hashtable, so the indexer, enumeration, GetFirstRow
 * and GetByDataRow all return the same object for the same row. Most loaders build a SqlCommand on
 * a fresh connection and pass it to LoadFromDB(SqlCommand, string), which empties the table and
 * the cache before filling, so each load replaces the list. CreateNew wraps a detached row that
 * joins the table and cache only through Add; Remove drops it from both. Most methods rethrow SQL
 * errors as CustomException, and other non-custom errors as a plain Exception holding only the
 * message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;

namespace Vouchers
{
	public class DanhSachChungTu : IEnumerable
	{
		#region EVENT HANDLERS
		public delegate void ChangeHandler();
		public event ChangeHandler Change;
		#endregion

		#region //ATTRIBUTES
		public DataTable DataTable
		{
			get
			{
				return _DataTable;
			}
			// Replacing the table does not touch the wrapper cache, so wrappers keyed on rows of
			// the old table remain until Clear or a reload.
			set
			{
				_DataTable = value;
			}
		}
		protected DataTable _DataTable = null;
		/// <summary>
		/// Keys are DataRow objects and values are their ChungTu wrappers; entries are created
		/// lazily on first access and removed by Remove and Clear.
		/// </summary>
		private Hashtable _htCacPhanTu = null;
		#endregion

		#region //ENUMERATOR
		// Enumerator
		private class TokenEnumerator : IEnumerator
		{
			//_Position is invalid value
			private DanhSachChungTu _DanhSachChungTu;
			/// <summary>
			/// Starting at -1 makes the first MoveNext land on row 0, and reading Current before
			/// that call indexes row -1 and throws.
			/// </summary>
			int _Position = -1;
			public TokenEnumerator(DanhSachChungTu dsKhoanMuc)
			{
				_DanhSachChungTu = dsKhoanMuc;
			}

			public bool MoveNext()
			{
				// The row count is read on each call, so the enumerator follows rows added or
				// removed while iterating rather than a snapshot.
				if (_Position < _DanhSachChungTu.DataTable.Rows.Count - 1)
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

			public object Current
			{
				get
				{
					DataRow newRow = _DanhSachChungTu.DataTable.Rows[_Position];
					// Builds the wrapper on the first visit and stores it, so later lookups of
					// this row through the indexer or GetByDataRow return this same object.
					if (!_DanhSachChungTu._htCacPhanTu.ContainsKey(newRow))
						_DanhSachChungTu._htCacPhanTu.Add(newRow, new ChungTu(newRow, _DanhSachChungTu));
					return _DanhSachChungTu._htCacPhanTu[newRow];
				}
			}
		}

		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		#endregion


		public DanhSachChungTu()
		{
			try
			{
				_DataTable = new DataTable();
				_htCacPhanTu = new Hashtable();
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public void LoadAllFromDB()
		{
			try
			{
				// Replaces the list with every row of ChungTu, with no filter and no ordering.
				string sql = "SELECT * FROM ChungTu";
				LoadFromDB(sql);
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public void LoadOneFromDB(Guid chungTuID)
		{
			SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);

			try
			{
				// This connection is opened explicitly and closed in finally; the other loaders
				// leave it closed and rely on SqlDataAdapter.Fill to open and close it.
				conn.Open();
				SqlCommand cmd = conn.CreateCommand();
				cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
				LoadFromDB(cmd, "SELECT * FROM ChungTu WHERE ChungTuID = @ChungTuID");
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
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
				conn.Close();
			}
		}


		/// <summary>
		/// Replaces the list with the vouchers whose column refColumn (a ChungTu column named by
		/// the code, e.g. "Clinic_PhieuID") holds refID, newest first.
		/// </summary>
		public void LoadOneFromDBBRefData(string refColumn, Guid refID)
		{
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				SqlCommand cmd = conn.CreateCommand();
				cmd.CommandTimeout = Config.TimeOut;
				cmd.Parameters.AddWithValue("@RefID", refID);
				// The column name is put in brackets with any closing bracket doubled, so it is
				// read as one identifier, while the value travels as a parameter. Example:
				// refColumn "Clinic_PhieuID" gives "[Clinic_PhieuID] = @RefID".
				LoadFromDB(cmd, string.Format("SELECT * FROM ChungTu WHERE [{0}] = @RefID ORDER BY Ngay DESC", refColumn.Replace("]", "]]")));
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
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
				conn.Close();
			}
		}

		public void LoadChungTuThanhToanFromDB()
		{
			try
			{
				// Runs the same unfiltered query as LoadAllFromDB, so both methods load the whole
				// table.
				string sql = "SELECT * FROM ChungTu ";
				LoadFromDB(sql);
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public void LoadFromDB(string sql)
		{
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				SqlCommand cmd = conn.CreateCommand();
				cmd.CommandTimeout = Config.TimeOut;
				// The command carries no parameters, so sql must be complete text that can run as
				// it stands.
				LoadFromDB(cmd, sql);
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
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

				conn.Close();
			}
		}

		public void LoadFromDB(SqlCommand cmd, string sql)
		{
			try
			{
				// Fill appends to existing rows, so the table is emptied first, and Clear then
				// also drops the cached wrappers. If Fill fails, the list stays empty rather than
				// keeping the previous rows.
				_DataTable.Clear();

				cmd.CommandText = sql;

				SqlDataAdapter adapter = new SqlDataAdapter(cmd);

				Clear();

				// On the first load the adapter also creates the columns from the result set;
				// until a load has run, the table has no columns, and neither do rows made by
				// CreateNew.
				adapter.Fill(_DataTable);
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		// Load theo chứng từ gốc.
		public void LoadChungTuPhuThuocByChungTuGocFromDB(DanhSachChungTu dsChungTuGoc)
		{
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

			try
			{
				SqlCommand cmd = conn.CreateCommand();
				cmd.CommandTimeout = Config.TimeOut;

				// Builds one parameter per source row, named @ChungTuGocID0, @ChungTuGocID1 and so
				// on, each holding that row's ChungTuID. Example: two source rows give
				// "ChungTuGocID IN(@ChungTuGocID0, @ChungTuGocID1)".
				string dieu_kien = "ChungTuGocID IN(";
				int paramIndex = 0;
				foreach (DataRow row in dsChungTuGoc.DataTable.Rows)
				{
					string paramName = "@ChungTuGocID" + paramIndex++;
					dieu_kien += paramName + ", ";
					cmd.Parameters.AddWithValue(paramName, row["ChungTuID"]);
				}
				// A trailing ", " shows that at least one parameter was added. With no source rows
				// the condition becomes 1=0, so the query returns no rows instead of failing on an
				// empty IN list.
				if (dieu_kien.EndsWith(", "))
					dieu_kien = dieu_kien.Substring(0, dieu_kien.Length - 2) + ")";
				else
					dieu_kien = "1=0";

				cmd.CommandText = string.Format("SELECT * FROM ChungTu WHERE {0} ORDER BY Ngay DESC", dieu_kien);

				SqlDataAdapter adapter = new SqlDataAdapter(cmd);

				// Unlike LoadFromDB, nothing is cleared first, so matched rows are appended to
				// whatever the list already holds and existing wrappers stay cached.
				adapter.Fill(_DataTable);

			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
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

				conn.Close();
			}
		}

		public static int GetNumOfPages(int itemPerPage, DieuKienTimKiemChungTu dieuKienTimKiem)
		{
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

			try
			{
				conn.Open();
				SqlCommand cmd = conn.CreateCommand();

				// The WHERE text from the search condition object is inserted into the query as it
				// is.
				cmd.CommandText = string.Format("SELECT CAST(Count(*) AS int) AS SoLuongChungTu FROM ChungTu WHERE {0}", dieuKienTimKiem.GetWHEREStatement());

				SqlDataReader reader = cmd.ExecuteReader();
				if (reader.Read())
				{
					int itemCount = (int)reader["SoLuongChungTu"];

					// Rounds up and never gives fewer than one page. Example: 45 vouchers at 20
					// per page gives 2 with remainder 5, so 3 pages; 0 vouchers gives 1. An
					// itemPerPage of 0 throws a division error, which is rethrown as Exception.
					int count = itemCount / itemPerPage;
					if ((itemCount % itemPerPage) > 0)
						count++;
					if (count == 0)
						count = 1;

					return count;
				}
				else
				{
					// Returns 0 only when the count query yields no row.
					return 0;
				}
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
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

				conn.Close();
			}
		}

		public ChungTu CreateNew(Lists.LoaiChungTu loaiChungTu)
		{
			try
			{
				ChungTu chungTu = null;
				// NewRow gives a row with this table's columns that is not yet part of the table,
				// so the voucher is not counted or enumerated until Add is called.
				chungTu = new ChungTu(_DataTable.NewRow(), this);
				chungTu.DanhSachChungTu = this;

				chungTu.LoaiChungTuID = loaiChungTu.ID;
				return chungTu;
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public ChungTu CreateNew(DataRow rowOfAnotherTable)
		{
			try
			{
				ChungTu chungTu = null;
				chungTu = new ChungTu(_DataTable.NewRow(), this);
				// Values are copied by column position, not by name, so the source table must list
				// its columns in the same order; an array longer than this table's column list
				// throws.
				chungTu.DataRow.ItemArray = rowOfAnotherTable.ItemArray;
				chungTu.DanhSachChungTu = this;

				return chungTu;
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public ChungTu GetByDataRow(System.Data.DataRow row)
		{
			try
			{
				// IndexOf scans the rows, so a row from another table, or one removed earlier,
				// yields null rather than a new wrapper.
				if (_DataTable.Rows.IndexOf(row) >= 0)
				{
					if (!_htCacPhanTu.ContainsKey(row))
						_htCacPhanTu.Add(row, new ChungTu(row, this));
					return _htCacPhanTu[row] as ChungTu;
				}
				else
				{
					return null;
				}
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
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
		/// Builds a DataTable.Select filter: strings are quoted with single quotes doubled, Guids
		/// are quoted, and anything else is written in its default text form. Example: ("SoCT",
		/// "A'B") gives "SoCT = 'A''B'". The property name goes in unchanged.
		/// </summary>
		protected DataRow[] GetDataRows(string property, object value)
		{

			string sql = "";
			if (value is string)
			{
				value = (value as string).Replace("'", "''");
				sql = string.Format("{0} = '{1}'", property, value);
			}
			else
				if (value is Guid)
					sql = string.Format("{0} = '{1}'", property, value);
				else
					sql = string.Format("{0} = {1}", property, value);

			return DataTable.Select(sql);
		}

		public ChungTu GetFirstRow()
		{
			try
			{
				if (_DataTable.Rows.Count > 0)
				{
					if (!_htCacPhanTu.ContainsKey(_DataTable.Rows[0]))
						_htCacPhanTu.Add(_DataTable.Rows[0], new ChungTu(_DataTable.Rows[0], this));
					return _htCacPhanTu[_DataTable.Rows[0]] as ChungTu;
				}
				else
				{
					return null;
				}
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public int Count
		{
			get
			{
				// Returns 0 when the table has been set to null, instead of throwing.
				if (_DataTable != null)
					return _DataTable.Rows.Count;
				else
					return 0;
			}
		}

		public ChungTu CreateNew()
		{
			try
			{
				ChungTu chungTu = null;
				chungTu = new ChungTu(_DataTable.NewRow(), this);
				chungTu.DanhSachChungTu = this;

				return chungTu;
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public ChungTu CreateNew(Guid loaiChungTuID)
		{
			try
			{
				ChungTu chungTu = null;
				chungTu = new ChungTu(_DataTable.NewRow(), this);
				chungTu.DanhSachChungTu = this;
				chungTu.LoaiChungTuID = loaiChungTuID;
				return chungTu;
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public bool Add(ChungTu chungTu)
		{
			try
			{
				// A row already in the table is refused with false, so adding the same voucher
				// twice changes nothing.
				if (_DataTable.Rows.IndexOf(chungTu.DataRow) >= 0)
					return false;
				_DataTable.Rows.Add(chungTu.DataRow);
				_htCacPhanTu.Add(chungTu.DataRow, chungTu);
				return true;
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public bool Remove(ChungTu chungTu)
		{
			try
			{
				if (_DataTable.Rows.IndexOf(chungTu.DataRow) >= 0)
				{
					// Only the in-memory list changes; no database row is deleted here.
					_DataTable.Rows.Remove(chungTu.DataRow);
					if (_htCacPhanTu.ContainsKey(chungTu.DataRow))
						_htCacPhanTu.Remove(chungTu.DataRow);
					return true;
				}
				else
					return false;
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public ChungTu GetByProperty(string property, object value)
		{
			try
			{
				DataRow[] rows = GetDataRows(property, value);
				if (rows.Length > 0)
					return new ChungTu(rows[0]);
				else
					return null;
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public ChungTu GetByChungTuID(Guid chungTuID)
		{
			try
			{
				// Works like GetByProperty on the ChungTuID column: the Guid is quoted in the
				// filter, and a fresh, uncached wrapper is returned.
				DataRow[] rows = GetDataRows("ChungTuID", chungTuID);
				if (rows.Length > 0)
					return new ChungTu(rows[0]);
				else
					return null;
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		public ChungTu this[int index]
		{
			get
			{
				// An index outside 0 to Count-1 returns null instead of throwing.
				if (0 <= index && index < Count)
				{
					DataRow irow = _DataTable.Rows[index];
					if (!_htCacPhanTu.ContainsKey(irow))
						_htCacPhanTu.Add(irow, new ChungTu(irow, this));
					return _htCacPhanTu[irow] as ChungTu;
				}
				else
				{
					return null;
				}
			}
		}

		public void Clear()
		{
			try
			{
				// Only rows are removed; the table keeps its columns, so CreateNew still produces
				// rows with the loaded schema.
				_DataTable.Rows.Clear();
				_htCacPhanTu.Clear();
			}
			catch (SqlException sqlE)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}
	}
}
