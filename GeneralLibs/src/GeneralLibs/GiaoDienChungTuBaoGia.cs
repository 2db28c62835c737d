/*
 * Keeps one static DataTable of column layout settings for each document type and moves it between
 * the database and the caller. The settings are display name, tooltip, width, format, visibility,
 * order, required, read-only and tab stop. LoadFromDB fills the table from a join of
 * GiaoDienNhapChungTu with CotKhoanMucChungTu and LoaiChungTu, then inserts a default row for
 * every type and column pair that has none. Filter loads the table on demand and hands out a view
 * of one type, and Update2DB writes such a view back and reloads. The three GetGiaoDienBaoGia
 * methods replace the same shared table with a fixed five-row layout that has no key columns, so a
 * later Filter call reloads from the database and Update2DB ignores views of that layout.
 */
namespace GeneralLibs
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Diagnostics;
    using System.Windows.Forms;
	
	public class GiaoDienChungTuBaoGia
	{
		/// <summary>
		/// Static, so every instance and the static GetGiaoDienBaoGia methods share it, and
		/// whichever method ran last decides its columns and rows. A view handed out earlier keeps
		/// pointing at the table that was current when it was made.
		/// </summary>
		public static DataTable _DataTable = null;
		
		/// <summary>
		/// Each new instance swaps the shared table for an empty one with no columns; the next Fill
		/// builds its columns from the query result, and Filter treats a columnless table as not
		/// loaded.
		/// </summary>
		public GiaoDienChungTuBaoGia()
		{			
            _DataTable = new DataTable();
		}
		
		// Load data from database
		public void LoadFromDB()
		{
			SqlConnection sqlCnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				// If all is well, open the connection and load the data.
				sqlCnn.Open();
				// One command object serves the main select, the two lookups and every insert,
				// with its text and parameters overwritten at each step.
				SqlCommand cmd = sqlCnn.CreateCommand();
				cmd.CommandText = 
					"SELECT A.ColumnID, A.[Column Name], B.LoaiChungTuID, B.TenHienThi, B.ToolTip, B.DoRong, B.DinhDang, B.HienThi, B.ThuTuHienThi, B.BatBuocNhap, B.[ReadOnly], B.TabStop " +
					"\nFROM CotKhoanMucChungTu A INNER JOIN GiaoDienNhapChungTu B ON A.ColumnID = B.ColumnID " +
					"\nINNER JOIN LoaiChungTu C ON B.LoaiChungTuID = C.ID";

				SqlDataAdapter da = new SqlDataAdapter(cmd);
				// Clear drops the rows but keeps the columns, so a table already shaped by an
				// earlier Fill is refilled in place.
				_DataTable.Clear();
				da.Fill(_DataTable);

                // The full lists of document types and columns are read so that every pair can be
                // checked; with 3 types and 20 columns the loops below make 60 Select calls.
                DataTable dtLoaiChungTu = new DataTable();
                cmd.CommandText = "SELECT ID FROM LoaiChungTu";
                da.SelectCommand = cmd;
                da.Fill(dtLoaiChungTu);

                DataTable dtColumn = new DataTable();
                cmd.CommandText = "SELECT ColumnID, [Column Name] FROM CotKhoanMucChungTu";
                da.SelectCommand = cmd;
                da.Fill(dtColumn);

                Guid loaiChungTuID;
                int columnID;
                Type tColumn;
                DataRow row;
                foreach (DataRow rChungTu in dtLoaiChungTu.Rows)
                {
                    foreach (DataRow rColumn in dtColumn.Rows)
                    {
                        loaiChungTuID = (Guid)rChungTu["ID"];
                        // Unboxing needs the exact stored type, so a smallint ColumnID is read as
                        // short and any other type is unboxed as int; a type other than these two
                        // makes that cast throw.
                        tColumn = rColumn["ColumnID"].GetType();
                        if (tColumn.Name == "Int16")
                            columnID = (short)rColumn["ColumnID"];
                        else
                            columnID = (int)rColumn["ColumnID"];

                        // The Guid goes into the filter expression as a quoted string literal. A
                        // pair that the join already returned is skipped, so calling LoadFromDB
                        // again does not insert the same pair twice.
                        if (_DataTable.Select(
                                    string.Format("LoaiChungTuID = '{0}' AND ColumnID = {1}", loaiChungTuID, columnID)
                                    ).Length == 0)
                        {
                            // The new row gets defaults: the column's own name as display name,
                            // width 100, an empty format and zero for the order and the four flag
                            // columns. ToolTip stays DBNull, which Convert.ToString turns into an
                            // empty string for the insert.
                            row = _DataTable.NewRow();
                            row["LoaiChungTuID"] = loaiChungTuID;
                            row["ColumnID"] = columnID;
                            row["Column Name"] = rColumn["Column Name"];
                            row["TenHienThi"] = rColumn["Column Name"];
                            row["DoRong"] = 100;
                            row["DinhDang"] = "";
                            row["HienThi"] = 0;
                            row["ThuTuHienThi"] = 0;
                            row["BatBuocNhap"] = 0;
                            row["ReadOnly"] = 0;
                            row["TabStop"] = 0;
                            // The row joins the cache first and is then written to the database
                            // with the same values.
                            _DataTable.Rows.Add(row);

                            // Ghi vào CSDL
                            cmd.CommandText = 
                                "INSERT INTO GiaoDienNhapChungTu(LoaiChungTuID, ColumnID, TenHienThi, ToolTip, DoRong, DinhDang, HienThi, ThuTuHienThi, BatBuocNhap,[ReadOnly],TabStop ) " +
                                "\nVALUES(@LoaiChungTuID, @ColumnID, @TenHienThi, @ToolTip, @DoRong, @DinhDang, @HienThi, @ThuTuHienThi, @BatBuocNhap, @ReadOnly, @TabStop)";
                            // The reused command may still carry the previous insert's parameters,
                            // so they are cleared before each new set is added.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LoaiChungTuID", row["LoaiChungTuID"]);
                            cmd.Parameters.AddWithValue("@ColumnID", row["ColumnID"]);
                            cmd.Parameters.AddWithValue("@TenHienThi", Convert.ToString(row["TenHienThi"]));
                            cmd.Parameters.AddWithValue("@ToolTip", Convert.ToString(row["ToolTip"]));
                            cmd.Parameters.AddWithValue("@DoRong", row["DoRong"]);
                            cmd.Parameters.AddWithValue("@DinhDang", Convert.ToString(row["DinhDang"]));
                            // The boolean flags in the row are sent as 0 or 1; the cast needs the
                            // row to hold a bool here.
                            cmd.Parameters.AddWithValue("@HienThi", (bool)row["HienThi"] == false ? 0 : 1);
                            cmd.Parameters.AddWithValue("@ThuTuHienThi", row["ThuTuHienThi"]);
                            cmd.Parameters.AddWithValue("@BatBuocNhap", (bool)row["BatBuocNhap"] == false ? 0 : 1);
                            cmd.Parameters.AddWithValue("@ReadOnly", (bool)row["ReadOnly"] == false ? 0 : 1);
                            cmd.Parameters.AddWithValue("@TabStop", (bool)row["TabStop"] == false ? 0 : 1);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
			}
			catch(SqlException exSql)
			{
				// SQL errors become a CustomException carrying the message that
				// GetSqlExceptionMessage builds for them.
				throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
			}
			catch(Exception ex)
			{
				// A CustomException passes through unchanged; any other exception is replaced by a
				// plain Exception that keeps only its message.
				if (ex is CustomException)
					throw ex;
				throw new Exception(ex.Message);
			}
			finally
			{
				// Runs on success and failure alike, so the connection opened above is closed
				// either way.
				sqlCnn.Close();
				sqlCnn = null;
			}
		}

        // Lọc dữ liệu
        public DataView Filter(Guid loaiChungTuID)
        {
            try
            {
                // A table without LoaiChungTuID is either the columnless one from the constructor
                // or a layout from a GetGiaoDienBaoGia method. Both are swapped for an empty table
                // so that the database load below rebuilds the schema.
                if (_DataTable == null || !_DataTable.Columns.Contains("LoaiChungTuID"))
                    _DataTable = new DataTable();
                // Loading happens only while the cache is empty; once it has rows, every call
                // reuses them until Update2DB refreshes them.
                if (_DataTable.Rows.Count == 0)
                    LoadFromDB();

                // The view filters the shared table by document type and sorts it by ColumnID, so
                // a type with columns 5, 2 and 9 lists them as 2, 5, 9. Edits made through the
                // view change the cached rows directly.
                DataView dv = new DataView(_DataTable);
                dv.RowFilter = "LoaiChungTuID = '" + loaiChungTuID.ToString() + "'";
                dv.Sort = "ColumnID";

                return dv;
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                // A CustomException coming out of LoadFromDB is rethrown here unchanged.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        // Cập nhật dữ liệu
        public void Update2DB(DataView dv)
        {           
            // Stays null when the view lacks LoaiChungTuID; in that case the method returns
            // without touching the database.
            SqlConnection sqlCnn = null;
            SqlCommand cmd;
            SqlDataAdapter da;
            try
            {
                // nếu dataview do chính class này cung cấp
                if (dv.Table.Columns.Contains("LoaiChungTuID"))
                {
                    // A view from Filter is saved even after the shared table was replaced; its table
                    // becomes the cache again and is reloaded below.
                    _DataTable = dv.Table;
                    sqlCnn = new SqlConnection(LocalSettings.ConnectString);
                    sqlCnn.Open();
                    try
                    {
                        cmd = sqlCnn.CreateCommand();
                        // Each row of the view, which holds one document type when it comes from
                        // Filter, is patched in place and then written back.
                        foreach (DataRowView rv in dv)
                        {
                            // Missing values get defaults so that the bool casts and the update
                            // have something to read. TenHienThi falls back to Column Name and
                            // then to an empty string, width to 100 and order to 0. A missing
                            // HienThi becomes false, while missing BatBuocNhap, ReadOnly and
                            // TabStop become true.
                            if (rv["TenHienThi"] is DBNull)
                                rv["TenHienThi"] = rv["Column Name"];
                            if (rv["TenHienThi"] is DBNull)
                                rv["TenHienThi"] = "";

                            if (rv["DoRong"] is DBNull)
                                rv["DoRong"] = 100;

                            if (rv["DinhDang"] is DBNull)
                                rv["DinhDang"] = "";

                            if (rv["HienThi"] is DBNull)
                                rv["HienThi"] = false;

                            if (rv["ThuTuHienThi"] is DBNull)
                                rv["ThuTuHienThi"] = 0;

                            if (rv["ThuTuHienThi"] is DBNull)
                                rv["ThuTuHienThi"] = 0;

                            if (rv["BatBuocNhap"] is DBNull)
                                rv["BatBuocNhap"] = true;

                            if (rv["ReadOnly"] is DBNull)
                                rv["ReadOnly"] = true;

                            if (rv["TabStop"] is DBNull)
                                rv["TabStop"] = true;

                            // The update matches on the type and column key only; a row with no
                            // matching record changes nothing and raises no error.
                            cmd.CommandText =
                                "UPDATE GiaoDienNhapChungTu SET " +
                                "\nTenHienThi = @TenHienThi, ToolTip = @ToolTip, DoRong = @DoRong, DinhDang = @DinhDang, HienThi = @HienThi, ThuTuHienThi = @ThuTuHienThi, BatBuocNhap = @BatBuocNhap,[ReadOnly] = @ReadOnly, TabStop = @TabStop " +
                                "\nWHERE LoaiChungTuID = @LoaiChungTuID AND ColumnID = @ColumnID";
                            // The command is reused for each row, so the previous row's parameters
                            // are cleared first.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@LoaiChungTuID", rv["LoaiChungTuID"]);
                            cmd.Parameters.AddWithValue("@ColumnID", rv["ColumnID"]);
                            cmd.Parameters.AddWithValue("@TenHienThi", Convert.ToString(rv["TenHienThi"]));
                            cmd.Parameters.AddWithValue("@ToolTip", Convert.ToString(rv["ToolTip"]));
                            cmd.Parameters.AddWithValue("@DoRong", rv["DoRong"]);
                            cmd.Parameters.AddWithValue("@DinhDang", Convert.ToString(rv["DinhDang"]));
                            cmd.Parameters.AddWithValue("@HienThi", (bool)rv["HienThi"] == false ? 0 : 1);
                            cmd.Parameters.AddWithValue("@ThuTuHienThi", rv["ThuTuHienThi"]);
                            cmd.Parameters.AddWithValue("@BatBuocNhap", (bool)rv["BatBuocNhap"] == false ? 0 : 1);
                            cmd.Parameters.AddWithValue("@ReadOnly", (bool)rv["ReadOnly"] == false ? 0 : 1);
                            cmd.Parameters.AddWithValue("@TabStop", (bool)rv["TabStop"] == false ? 0 : 1);
                            cmd.ExecuteNonQuery();
                        }
                        // Reload data from database
                        cmd.Parameters.Clear();
                        // The reload uses the same join as LoadFromDB but adds no missing pairs.
                        // Because _DataTable is now dv.Table, clearing and refilling it makes the
                        // caller's view show the stored values.
                        cmd.CommandText =
                            "SELECT A.ColumnID, A.[Column Name], B.LoaiChungTuID, B.TenHienThi, B.ToolTip, B.DoRong, B.DinhDang, B.HienThi, B.ThuTuHienThi, B.BatBuocNhap, B.[ReadOnly], B.TabStop " +
                            "\nFROM CotKhoanMucChungTu A INNER JOIN GiaoDienNhapChungTu B ON A.ColumnID = B.ColumnID " +
                            "\nINNER JOIN LoaiChungTu C ON B.LoaiChungTuID = C.ID";

                        da = new SqlDataAdapter(cmd);
                        _DataTable.Clear();
                        da.Fill(_DataTable);
                    }
                    catch (Exception ex1)
                    {
                        // The failure is written to the trace listeners and rethrown as it is, so
                        // the outer handlers still wrap it.
                        Trace.WriteLine(ex1.ToString());
                        throw;
                    }
                    finally
                    {
                        // The connection is closed here, before the outer handlers run.
                        sqlCnn.Close();
                        sqlCnn = null;
                    }
                }
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }            
        }

        /// <summary>
        /// Builds the column set used by the GetGiaoDienBaoGia layouts. It has no LoaiChungTuID or
        /// ColumnID, and DinhDang is an int here.
        /// </summary>
        private static DataTable InitTable()
        {

            DataTable dt = new DataTable()
            {
                Columns = { 
                    {"Column Name",typeof (String)},{"TenHienThi", typeof (String)},{"ToolTip" , typeof(String)}, 
                    {"DoRong" , typeof(int)}, {"DinhDang" , typeof(int)}, {"HienThi", typeof(bool)},
                    {"ThuTuHienThi", typeof(int)}, {"BatBuocNhap", typeof(bool)}, {"ReadOnly", typeof(bool)}, 
                    {"TabStop", typeof(bool)} 
                }
            };
            return dt;
        }

        /// <summary>
        /// Tạo bảng con và thêm vào một bảng cha 
        /// </summary>
        /// <param name="columnName">tên cột</param>
        /// <param name="TenHienThi">Tên cột hiển thị</param>
        /// <param name="ToolTip">chú thích</param>
        /// <param name="DoRong">Độ rộng cột</param>
        /// <param name="HienThi">Hiển thị cột</param>
        /// <param name="ThuTuHienThi">Thứ tự hiển thị</param>
        /// <param name="BatBuocNhap">Bắt buộc nhập</param>
        /// <param name="ReadOnly">chỉ được đọc</param>
        /// <param name="TabStop">dừng lại</param>
        private static void SetDataTable(String columnName, String TenHienThi, String ToolTip,
         int DoRong, bool HienThi, int ThuTuHienThi, bool BatBuocNhap, bool ReadOnly, bool TabStop)
        {
            try
            {
                // Appends to whatever table _DataTable holds, so a table from InitTable must be
                // assigned first, or setting a missing column name throws. DinhDang is left
                // DBNull.
                DataRow dr4 = _DataTable.NewRow();
                dr4["Column Name"] = columnName;
                dr4["TenHienThi"] = TenHienThi;
                dr4["TenHienThi"] = TenHienThi;
                dr4["DoRong"] = DoRong;
                dr4["ToolTip"] = ToolTip;
                dr4["HienThi"] = HienThi;
                dr4["ThuTuHienThi"] = ThuTuHienThi;
                dr4["BatBuocNhap"] = BatBuocNhap;
                dr4["ReadOnly"] = ReadOnly;
                dr4["TabStop"] = TabStop;
                _DataTable.Rows.Add(dr4);

            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        /// <summary>
        /// Tạo giao diện báo giá Hàng ngày
        /// </summary>
        public static DataView GetGiaoDienBaoGiaHangNgay()
        {
            try
            {
                int thu=1;
                bool hienThi = true;
                // Replacing the shared cache means a later Filter call sees a table without
                // LoaiChungTuID and reloads from the database.
                _DataTable = InitTable();
                _DataTable.Clear();
                
                // thu++ hands out 1 to 5 in call order, so ThuTuHienThi follows the order of these
                // lines. The arguments after the width are visibility, order, required, read-only
                // and tab stop. Hàng hóa, the DoiTuongNghiepVuID row and Gia are therefore
                // required and editable, while Mã and Đơn vị tính are read-only tab stops.
                SetDataTable("VatTuHanghoaID", "Hàng hóa", "", 250, hienThi, thu++, true, false, false);
                SetDataTable("Ma", "Mã", "", 100, hienThi, thu++, false, true, true);
                SetDataTable("DonViTinh", "Đơn vị tính", "", 70, hienThi, thu++, false, true, true);
                SetDataTable("DoiTuongNghiepVuID", "Nhà cung cấp", "", 250, hienThi, thu++, true, false, false);
                SetDataTable("Gia", "Giá bán", "", 70, hienThi, thu++, true, false, false);               
                
                return _DataTable.DefaultView;
                
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of thrown. The view returned is of whatever
                // table _DataTable held at that moment, which may be only partly filled.
                MessageBox.Show("Lỗi khi tạo giao diện báo giá hàng ngày: "+ex.Message);
                return _DataTable.DefaultView;
            }

        }

        /// <summary>
        /// Tạo giao diện báo giá NCC
        /// </summary>
        public static DataView GetGiaoDienBaoGiaNhaCungCap()
        {
            try
            {
                int thu = 1;
                bool hienThi = true;
                _DataTable = InitTable();
                _DataTable.Clear();
                // The same five rows as the daily layout, including the Nhà cung cấp caption for
                // DoiTuongNghiepVuID.
                SetDataTable("VatTuHanghoaID", "Hàng hóa", "", 250, hienThi, thu++, true, false, false);
                SetDataTable("Ma", "Mã", "", 100, hienThi, thu++, false, true, true);
                SetDataTable("DonViTinh", "Đơn vị tính", "", 70, hienThi, thu++, false, true, true);
                SetDataTable("DoiTuongNghiepVuID", "Nhà cung cấp", "", 250, hienThi, thu++, true, false, false);
                SetDataTable("Gia", "Giá bán", "", 70, hienThi, thu++, true, false, false);
                return _DataTable.DefaultView;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi tạo giao diện báo giá hàng ngày: " + ex.Message);
                return _DataTable.DefaultView;
            }

        }
        /// <summary>
        /// Tạo giao diện báo giá Khách Hàng 
        /// </summary>
        public static DataView GetGiaoDienBaoGiaKhachHang()
        {
            try
            {
                int thu = 1;
                bool hienThi = true;
                _DataTable = InitTable();
                _DataTable.Clear();
                SetDataTable("VatTuHanghoaID", "Hàng hóa", "", 250, hienThi, thu++, true, false, false);
                SetDataTable("Ma", "Mã", "", 100, hienThi, thu++, false, true, true);
                SetDataTable("DonViTinh", "Đơn vị tính", "", 70, hienThi, thu++, false, true, true);
                // This row is the only difference from the other two layouts: DoiTuongNghiepVuID
                // is captioned Khách hàng instead of Nhà cung cấp.
                SetDataTable("DoiTuongNghiepVuID", "Khách hàng", "", 250, hienThi, thu++, true, false, false);
                SetDataTable("Gia", "Giá bán", "", 70, hienThi, thu++, true, false, false);
                return _DataTable.DefaultView;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi tạo giao diện báo giá hàng ngày: " + ex.Message);
                return _DataTable.DefaultView;
            }
        }

    }
    /// <summary>
    /// Each member has an explicit value: -1, 0, 1 and 3. No member uses 2, so casting 2 to this
    /// type gives an unnamed value.
    /// </summary>
    public enum LoaiBaoGia
    {
        ChuaXacDinh=-1,
        KhachHang=0,
        NhaCungCap=1,
        NhaCungCap_HangNgay=3,
    }
   
   
}
