/*
 * Keeps an in-memory table of per-document-type settings for input-screen columns and keeps it in
 * step with SQL Server. The table joins the column catalogue, the settings table and the
 * document-type table. LoadFromDB fills it, then inserts a default settings row, in memory and in
 * the database, for every pairing of document type and catalogue column that has none. Filter
 * returns a view of one document type's rows over the same table, and Update2DB writes such a view
 * back and reloads. The DataTable getter and Filter load lazily when the table is empty, and
 * Update2DB acts only on views over this exact table instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace GeneralLibs
{
	public class GiaoDienChungTu
	{
		/// <summary>
		/// Shared by the property, Filter and Update2DB. It is cleared and refilled in place on
		/// each load, so DataViews created over it stay attached.
		/// </summary>
		private DataTable _DataTable;

		public GiaoDienChungTu()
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
                // The inner joins keep only settings rows whose catalogue column and document type
                // both exist.
                cmd.CommandText = "SELECT A.ColumnID, A.[Column Name], B.LoaiChungTuID, B.TenHienThi, B.ToolTip, B.DoRong, B.DinhDang, B.HienThi, B.ThuTuHienThi, B.BatBuocNhap, B.[ReadOnly], B.TabStop \n" +
                    "FROM CotKhoanMucChungTu A INNER JOIN GiaoDienNhapChungTu B ON A.ColumnID = B.ColumnID \n" +
                    "INNER JOIN LoaiChungTu C ON B.LoaiChungTuID = C.ID";
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Cleared before Fill so a repeated load replaces the rows instead of appending to
                // them.
                this._DataTable.Clear();
                da.Fill(this._DataTable);

                // kiểm tra xem các column trong cột khoản mục đã có trong bảng này chưa, nếu chưa sẽ thêm vào
                DataTable _ChungTu = new DataTable();
                // The same command object serves the adapter, so changing CommandText re-targets
                // the next Fill.
                cmd.CommandText = "SELECT ID FROM LoaiChungTu";
                da.SelectCommand = cmd;
                da.Fill(_ChungTu);

                DataTable _KhoanMuc = new DataTable();
                cmd.CommandText = "SELECT ColumnID, [Column Name] FROM CotKhoanMucChungTu";
                da.SelectCommand = cmd;
                da.Fill(_KhoanMuc);

                Guid loaiChungTuID;
                int columnID;
                // Every document type is paired with every catalogue column. For example, 3 types
                // and 20 columns mean 60 lookups, and only pairs missing from the loaded table get
                // new rows.
                foreach (DataRow rowChungTu in _ChungTu.Rows)
                {
                    foreach (DataRow rowKhoanMuc in _KhoanMuc.Rows)
                    {
                        loaiChungTuID = (Guid)rowChungTu["ID"];
                        // A smallint ID arrives boxed as Int16 and must be unboxed as Int16 before
                        // widening, because unboxing it straight to int would throw. Any other ID
                        // is unboxed as Int32.
                        if (rowKhoanMuc["ColumnID"].GetType().Name == "Int16")
                            columnID = (Int16)rowKhoanMuc["ColumnID"];
                        else
                            columnID = (Int32)rowKhoanMuc["ColumnID"];
                        // The filter embeds the GUID in quotes and the ID as a number, for example
                        // LoaiChungTuID = '<id>' AND ColumnID = 5. An empty result means this pair
                        // has no settings row yet.
                        if (this._DataTable.Select(String.Format("LoaiChungTuID = '{0}' AND ColumnID = {1}", loaiChungTuID, columnID)).Length == 0)
                        {
                            // The new row copies the column name as its display name, uses width
                            // 100, and sets zero for order and flags. It is added to the table so
                            // later lookups in the loop see it.
                            DataRow rowACTG = this._DataTable.NewRow();
                            rowACTG["LoaiChungTuID"] = loaiChungTuID;
                            rowACTG["ColumnID"] = columnID;
                            rowACTG["Column Name"] = rowKhoanMuc["Column Name"];
                            rowACTG["TenHienThi"] = rowKhoanMuc["Column Name"];
                            rowACTG["DoRong"] = 100;
                            rowACTG["DinhDang"] = "";
                            rowACTG["HienThi"] = 0;
                            rowACTG["ThuTuHienThi"] = 0;
                            rowACTG["BatBuocNhap"] = 0;
                            rowACTG["ReadOnly"] = 0;
                            rowACTG["TabStop"] = 0;
                            this._DataTable.Rows.Add(rowACTG);
                            // The shared command is switched to INSERT here. ToolTip is never set
                            // on the new row, so its DBNull value is what goes through ToString().
                            cmd.CommandText = "INSERT INTO GiaoDienNhapChungTu(LoaiChungTuID, ColumnID, TenHienThi, ToolTip, DoRong, DinhDang, HienThi, ThuTuHienThi, BatBuocNhap,[ReadOnly],TabStop ) \n" +
                                "VALUES(@LoaiChungTuID, @ColumnID, @TenHienThi, @ToolTip, @DoRong, @DinhDang, @HienThi, @ThuTuHienThi, @BatBuocNhap, @ReadOnly, @TabStop)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LoaiChungTuID", rowACTG["LoaiChungTuID"]);
                            cmd.Parameters.AddWithValue("@ColumnID", rowACTG["ColumnID"]);
                            cmd.Parameters.AddWithValue("@TenHienThi", rowACTG["TenHienThi"].ToString());
                            cmd.Parameters.AddWithValue("@ToolTip", rowACTG["ToolTip"].ToString());
                            cmd.Parameters.AddWithValue("@DoRong", rowACTG["DoRong"]);
                            cmd.Parameters.AddWithValue("@DinhDang", rowACTG["DinhDang"].ToString());
                            // The flag columns are read back from the row as bool and sent as 1 or
                            // 0.
                            cmd.Parameters.AddWithValue("@HienThi", ((bool)rowACTG["HienThi"] == true ? 1 : 0));
                            cmd.Parameters.AddWithValue("@ThuTuHienThi", rowACTG["ThuTuHienThi"]);
                            cmd.Parameters.AddWithValue("@BatBuocNhap", ((bool)rowACTG["BatBuocNhap"] == true ? 1 : 0));
                            cmd.Parameters.AddWithValue("@ReadOnly", ((bool)rowACTG["ReadOnly"] == true ? 1 : 0));
                            cmd.Parameters.AddWithValue("@TabStop", ((bool)rowACTG["TabStop"] == true ? 1 : 0));
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException whose message comes from
                // GetSqlExceptionMessage. A CustomException passes through as is, and any other
                // error is rethrown as a plain Exception carrying only its message.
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

		/// <summary>
		/// The getter runs LoadFromDB whenever the table is null or has no rows, so an empty result
		/// is reloaded on every get. The setter replaces the instance that Update2DB compares views
		/// against.
		/// </summary>
		public DataTable DataTable
		{
			get
			{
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
				if (this._DataTable == null || this._DataTable.Rows.Count == 0)
					this.LoadFromDB();
				DataView dv = new DataView(this._DataTable);
				// Only rows of the given document type are visible, ordered by ColumnID. The view
				// stays live over the shared table.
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
			SqlConnection conn;
			SqlCommand cmd;
			SqlDataAdapter da;
			try
			{
				// A view over any other table is ignored with no error and no write.
				if (dv.Table == this._DataTable)
				{
					conn = new SqlConnection(LocalSettings.ConnectString);
					conn.Open();
					try
					{
						cmd = conn.CreateCommand();
						// Every row visible through the view is written whether edited or not, one
						// UPDATE per row keyed by document type and column.
						foreach (DataRowView rowView in dv)
						{
							// xử lý null để update cho phù hợp
							if (rowView["TenHienThi"] is System.DBNull)
								rowView["TenHienThi"] = rowView["Column Name"];
							if (rowView["TenHienThi"] is System.DBNull)
								rowView["TenHienThi"] = "";
							if (rowView["DoRong"] is System.DBNull)
								rowView["DoRong"] = 100;
							if (rowView["DinhDang"] is System.DBNull)
								rowView["DinhDang"] = "";
							if (rowView["HienThi"] is System.DBNull)
								rowView["HienThi"] = false;
							if (rowView["ThuTuHienThi"] is System.DBNull)
								rowView["ThuTuHienThi"] = 0;
							if (rowView["ThuTuHienThi"] is System.DBNull)
								rowView["ThuTuHienThi"] = 0;
                            if (rowView["BatBuocNhap"] is System.DBNull)
                                rowView["BatBuocNhap"] = true;
                            if (rowView["ReadOnly"] is System.DBNull)
                                rowView["ReadOnly"] = true;
                            if (rowView["TabStop"] is System.DBNull)
                                rowView["TabStop"] = true;


							cmd.CommandText = "UPDATE GiaoDienNhapChungTu SET \n" +
								"TenHienThi = @TenHienThi, ToolTip = @ToolTip, DoRong = @DoRong, DinhDang = @DinhDang, HienThi = @HienThi, ThuTuHienThi = @ThuTuHienThi, BatBuocNhap = @BatBuocNhap,[ReadOnly] = @ReadOnly, TabStop = @TabStop \n" +
								"WHERE LoaiChungTuID = @LoaiChungTuID AND ColumnID = @ColumnID";
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("@LoaiChungTuID", rowView["LoaiChungTuID"]);
							cmd.Parameters.AddWithValue("@ColumnID", rowView["ColumnID"]);
							cmd.Parameters.AddWithValue("@TenHienThi", rowView["TenHienThi"].ToString());
							cmd.Parameters.AddWithValue("@ToolTip", rowView["ToolTip"].ToString());
							cmd.Parameters.AddWithValue("@DoRong", rowView["DoRong"]);
							cmd.Parameters.AddWithValue("@DinhDang", rowView["DinhDang"].ToString());
							cmd.Parameters.AddWithValue("@HienThi", ((bool)rowView["HienThi"] == true ? 1 : 0));
							cmd.Parameters.AddWithValue("@ThuTuHienThi", rowView["ThuTuHienThi"]);
							cmd.Parameters.AddWithValue("@BatBuocNhap", ((bool)rowView["BatBuocNhap"] == true ? 1 : 0));
							cmd.Parameters.AddWithValue("@ReadOnly", ((bool)rowView["ReadOnly"] == true ? 1 : 0));
							cmd.Parameters.AddWithValue("@TabStop", ((bool)rowView["TabStop"] == true ? 1 : 0));
							cmd.ExecuteNonQuery();
						} // end foreach
						// After all updates the whole joined table is reloaded in place, so the
						// caller's view shows database values. The missing-pair inserts of
						// LoadFromDB are not repeated here.
						cmd.Parameters.Clear();
						cmd.CommandText = "SELECT A.ColumnID, A.[Column Name], B.LoaiChungTuID, B.TenHienThi, B.ToolTip, B.DoRong, B.DinhDang, B.HienThi, B.ThuTuHienThi, B.BatBuocNhap, B.[ReadOnly], B.TabStop \n" +
                                "FROM CotKhoanMucChungTu A INNER JOIN GiaoDienNhapChungTu B ON A.ColumnID = B.ColumnID \n" +
                                "INNER JOIN LoaiChungTu C ON B.LoaiChungTuID = C.ID";
						da = new SqlDataAdapter(cmd);
						this._DataTable.Clear();
						da.Fill(this._DataTable);
					}
					catch (Exception ex)
					{
					    // Errors inside the save loop are traced and passed on to the caller;
					    // some rows may already be written.
					    Trace.WriteLine(ex.ToString());
					    throw;
					}
					finally
					{
						conn.Close();
						conn = null;
					}
				}
			}
			catch (SqlException ex)
			{
				// Applies the same wrapping as LoadFromDB to errors that reach it, including those
				// traced and rethrown by the inner block.
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				throw new Exception(ex.Message);
			}
		}
	}
}
