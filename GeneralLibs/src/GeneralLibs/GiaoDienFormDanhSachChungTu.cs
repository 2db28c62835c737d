/*
 * Does for the document-list form what the input-screen settings class does: keeps a table joining
 * list columns with their per-document-type display settings in step with SQL Server. LoadFromDB
 * loads the table and fills missing pairs with defaults, both in memory and in SQL Server. Filter
 * and the DataTable getter call LoadFromDB when the table is empty. Update2DB updates each row of
 * a view over the same table instance, then reloads that table. Only display name, width, format,
 * visibility and order are stored per pair.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GeneralLibs
{
	public class GiaoDienFormDanhSachChungTu
	{
		/// <summary>
		/// Cleared and refilled in place, so DataViews made by Filter keep pointing at it.
		/// </summary>
		private DataTable _DataTable;

		public GiaoDienFormDanhSachChungTu()
		{
			_DataTable = new DataTable();
		}

		public void LoadFromDB()
		{
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // A.* brings every field of the column catalogue, which supplies the ColumnID and
                // Column Name used by the gap check and by Update2DB.
                cmd.CommandText = "SELECT A.*, B.LoaiChungTuID, B.TenHienThi, B.DoRong, B.DinhDang, B.HienThi, B.ThuTuHienThi \n" +
                    "FROM CotChungTu A INNER JOIN GiaoDienFormDanhSachChungTu B ON A.ColumnID = B.ColumnID \n" +
                    "INNER JOIN LoaiChungTu C ON B.LoaiChungTuID = C.ID";
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                _DataTable.Clear();
                da.Fill(_DataTable);

                // kiểm tra xem có column nào chưa thì add vô
                DataTable _ChungTu = new DataTable();
                cmd.CommandText = "SELECT ID FROM LoaiChungTu";
                da.SelectCommand = cmd;
                da.Fill(_ChungTu);

                DataTable _CotChungTu = new DataTable();
                cmd.CommandText = "SELECT ColumnID, [Column Name] FROM CotChungTu";
                da.SelectCommand = cmd;
                da.Fill(_CotChungTu);

                Guid loaiChungTuID;
                int columnID;
                // Each document type is crossed with each list column. For example, 2 types and 15
                // columns give 30 lookups, and each pair without a row gets one in memory plus one
                // INSERT.
                foreach (DataRow rowChungTu in _ChungTu.Rows)
                {
                    foreach (DataRow rowCotChungTu in _CotChungTu.Rows)
                    {
                        loaiChungTuID = (Guid)rowChungTu["ID"];
                        // An Int16 ID must be unboxed as Int16 before widening to int; any other
                        // ID is unboxed as Int32.
                        if (rowCotChungTu["ColumnID"].GetType().Name == "Int16")
                            columnID = (Int16)rowCotChungTu["ColumnID"];
                        else
                            columnID = (Int32)rowCotChungTu["ColumnID"];
                        // An empty Select result for the quoted GUID and numeric column ID means
                        // this pair is missing.
                        if (_DataTable.Select(String.Format("LoaiChungTuID = '{0}' AND ColumnID = {1}", loaiChungTuID, columnID)).Length == 0)
                        {
                            DataRow rowCTDSCT = _DataTable.NewRow();
                            rowCTDSCT["LoaiChungTuID"] = loaiChungTuID;
                            rowCTDSCT["ColumnID"] = columnID;
                            rowCTDSCT["Column Name"] = rowCotChungTu["Column Name"];
                            rowCTDSCT["TenHienThi"] = rowCotChungTu["Column Name"];
                            rowCTDSCT["DoRong"] = 100;
                            rowCTDSCT["DinhDang"] = "";
                            rowCTDSCT["HienThi"] = 0;
                            rowCTDSCT["ThuTuHienThi"] = 0;
                            _DataTable.Rows.Add(rowCTDSCT);
                            cmd.CommandText = "INSERT INTO GiaoDienFormDanhSachChungTu(LoaiChungTuID, ColumnID, TenHienThi, DoRong, DinhDang, HienThi, ThuTuHienThi) \n" +
                                "VALUES(@LoaiChungTuID, @ColumnID, @TenHienThi, @DoRong, @DinhDang, @HienThi, @ThuTuHienThi)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LoaiChungTuID", rowCTDSCT["LoaiChungTuID"]);
                            cmd.Parameters.AddWithValue("@ColumnID", rowCTDSCT["ColumnID"]);
                            cmd.Parameters.AddWithValue("@TenHienThi", rowCTDSCT["TenHienThi"].ToString());
                            cmd.Parameters.AddWithValue("@DoRong", rowCTDSCT["DoRong"]);
                            cmd.Parameters.AddWithValue("@DinhDang", rowCTDSCT["DinhDang"].ToString());
                            // HienThi and ThuTuHienThi are sent as literal zeros rather than read
                            // back from the new row.
                            cmd.Parameters.AddWithValue("@HienThi", 0);
                            cmd.Parameters.AddWithValue("@ThuTuHienThi", 0);
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed whether the load succeeds or throws.
                conn.Close();
            }
		}

		public DataTable DataTable
		{
			get
			{
				// Loads on demand when the table is null or empty. Setting a different table makes
				// Update2DB ignore views over the old one.
				if (this._DataTable == null || this._DataTable.Rows.Count == 0)
					this.LoadFromDB();
				return this._DataTable;
			}
			set
			{
				this._DataTable = value;
			}
		}
		/// <summary>
		/// Hàm tạo ra một DataView để lọc ra những dòng thuộc một loại chứng từ nào đó
		/// </summary>
		/// <param name="loaiChungTuID">ID của loại chứng từ.</param>
		/// <returns>Một DataView để lọc ra những dòng thuộc một loại chứng từ nào đó.</returns>
		public DataView Filter(Guid loaiChungTuID)
		{
			try
			{
				if (_DataTable == null || _DataTable.Rows.Count == 0)
					LoadFromDB();
				DataView dv = new DataView(_DataTable);
				// Only rows of the given document type are visible, sorted by ColumnID, over the
				// live shared table.
				dv.RowFilter = "LoaiChungTuID = '" + loaiChungTuID.ToString() + "'";
				dv.Sort = "ColumnID";
				return dv;
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				throw new Exception(ex.Message);
			}
		}
		public void Update2DB(DataView dv)
		{
			// Only a view over this exact table instance is written; any other view does nothing.
			if (dv.Table == this._DataTable)
			{
				SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
				// Open happens before the try, so a connection failure reaches the caller without
				// the CustomException wrapping.
				conn.Open();
				try
				{
					SqlCommand cmd = conn.CreateCommand();
					// Every row in the view is sent as an UPDATE, edited or not. Nulls are patched
					// first: the name falls back to the column name, width to 100, format to an
					// empty string, visibility to false and order to 0.
					foreach (DataRowView rowView in dv)
					{
						// xử lý null để update cho phù hợp
						if (rowView["TenHienThi"] is System.DBNull)
							rowView["TenHienThi"] = rowView["Column Name"];
						if (rowView["DoRong"] is System.DBNull)
							rowView["DoRong"] = 100;
						if (rowView["DinhDang"] is System.DBNull)
							rowView["DinhDang"] = "";
						if (rowView["HienThi"] is System.DBNull)
							rowView["HienThi"] = false;
						if (rowView["ThuTuHienThi"] is System.DBNull)
							rowView["ThuTuHienThi"] = 0;

						cmd.CommandText = "UPDATE GiaoDienFormDanhSachChungTu SET \n" +
							"TenHienThi = @TenHienThi, DoRong = @DoRong, DinhDang = @DinhDang, HienThi = @HienThi, ThuTuHienThi = @ThuTuHienThi \n" +
							"WHERE LoaiChungTuID = @LoaiChungTuID AND ColumnID = @ColumnID";
						cmd.Parameters.Clear();
						cmd.Parameters.AddWithValue("@LoaiChungTuID", rowView["LoaiChungTuID"]);
						cmd.Parameters.AddWithValue("@ColumnID", rowView["ColumnID"]);
						cmd.Parameters.AddWithValue("@TenHienThi", rowView["TenHienThi"].ToString());
						cmd.Parameters.AddWithValue("@DoRong", rowView["DoRong"]);
						cmd.Parameters.AddWithValue("@DinhDang", rowView["DinhDang"].ToString());
						cmd.Parameters.AddWithValue("@HienThi", ((bool)rowView["HienThi"] == true ? 1 : 0));
						cmd.Parameters.AddWithValue("@ThuTuHienThi", rowView["ThuTuHienThi"]);
						cmd.ExecuteNonQuery();
					} // end foreach
					cmd.Parameters.Clear();
					// The table is reloaded in place so the caller's view reflects what was saved.
					cmd.CommandText = "SELECT A.*, B.LoaiChungTuID, B.TenHienThi, B.DoRong, B.DinhDang, B.HienThi, B.ThuTuHienThi \n" +
									  "FROM CotChungTu A INNER JOIN GiaoDienFormDanhSachChungTu B ON A.ColumnID = B.ColumnID \n" +
									  "INNER JOIN LoaiChungTu C ON B.LoaiChungTuID = C.ID";
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					this._DataTable.Clear();
					da.Fill(this._DataTable);
				}
				catch (SqlException ex)
				{
					// SQL errors become a CustomException, a CustomException passes through, and
					// other errors are rethrown with only their message.
					throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
				}
				catch (Exception ex)
				{
					if (ex is CustomException)
						throw ex;
					throw new Exception(ex.Message);
				}
				finally
				{
					conn.Close();
					conn = null;
				}
			}
		}
	}
}
