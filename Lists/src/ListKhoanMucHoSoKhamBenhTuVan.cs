/*
 * Defines KhoanMucHoSoKhamBenhTuVan, a typed wrapper over one row of the
 * Clinic_KhoanMucHoSoKhamBenhTuVan table, and a list class for such rows with a lazily built
 * shared instance. The indexer, the enumerator, GetByProperty and GetByID each wrap the stored
 * DataRow in a new item object. Loading builds SQL by HoSoKhamBenhID or by PhieuCanlamSangID, in
 * both cases ordered by ThuTuKhoanMucTrongChungTu, and passes it to the inherited
 * LoadFromDB(string). Deleting removes the row in the database first and then from _DataTable.
 * Each database call has one overload that owns its connection and one that uses the caller's
 * SqlCommand.
 */
using System;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using CustomSecurity;
using System.Collections;

/// <summary>
/// Danh mục Khoản mục Hồ sơ khám bệnh tư vấn
/// </summary>
namespace Lists
{
	#region Khoản mục Hồ sơ khám bệnh tư vấn
    /// <summary>
    /// Một khoản mục trong chứng từ
    /// </summary>
	public class KhoanMucHoSoKhamBenhTuVan:DoiTuong
	{
        #region Các property
        /// <summary>
        /// As with every getter in this class, a null or differently typed value reads as the
        /// default (Guid.Empty, "" or 0) instead of throwing. Setters store exactly what they are
        /// given, so Guid.Empty is stored as a Guid, not as a null.
        /// </summary>
        public Guid HoSoKhamBenhID
        {
            get { if (_DataRow["HoSoKhamBenhID"] is Guid) return (Guid)_DataRow["HoSoKhamBenhID"]; else return Guid.Empty; }
            set { _DataRow["HoSoKhamBenhID"] = value; }
        }

        /// <summary>
        /// This is the column that LoadFromDBForKeDonCanLamSang selects on.
        /// </summary>
        public Guid PhieuCanlamSangID
        {
            get { if (_DataRow["PhieuCanlamSangID"] is Guid) return (Guid)_DataRow["PhieuCanlamSangID"]; else return Guid.Empty; }
            set { _DataRow["PhieuCanlamSangID"] = value; }
        }

        public Guid VatTuHangHoa1ID
        {
            get { if (_DataRow["VatTuHangHoa1ID"] is Guid) return (Guid)_DataRow["VatTuHangHoa1ID"]; else return Guid.Empty; }
            set { _DataRow["VatTuHangHoa1ID"] = value; }
        }

        public string TenThuoc
        {
            get { if (_DataRow["TenThuoc"] is string) return (string)_DataRow["TenThuoc"]; else return ""; }
            set { _DataRow["TenThuoc"] = value; }
        }

        public string DonViTinh
        {
            get { if (_DataRow["DonViTinh"] is string) return (string)_DataRow["DonViTinh"]; else return ""; }
            set { _DataRow["DonViTinh"] = value; }
        }

        /// <summary>
        /// Only a boxed decimal is read; a value stored as any other numeric type, for example a
        /// double, reads as 0.
        /// </summary>
        public decimal SoLuong
        {
            get { if (_DataRow["SoLuong"] is decimal) return (decimal)_DataRow["SoLuong"]; else return 0; }
            set { _DataRow["SoLuong"] = value; }
        }

        public decimal GiaBan
        {
            get { if (_DataRow["GiaBan"] is decimal) return (decimal)_DataRow["GiaBan"]; else return 0; }
            set { _DataRow["GiaBan"] = value; }
        }

        /// <summary>
        /// The getter only reads the stored column; it is not computed from SoLuong and GiaBan, so
        /// it must be set on its own.
        /// </summary>
        public decimal ThanhTien
        {
            get { if (_DataRow["ThanhTien"] is decimal) return (decimal)_DataRow["ThanhTien"]; else return 0; }
            set { _DataRow["ThanhTien"] = value; }
        }

        public string HuongDanSuDung
        {
            get { if (_DataRow["HuongDanSuDung"] is string) return (string)_DataRow["HuongDanSuDung"]; else return ""; }
            set { _DataRow["HuongDanSuDung"] = value; }
        }

        public string GhiChu
        {
            get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; }
            set { _DataRow["GhiChu"] = value; }
        }

        /// <summary>
        /// Only a boxed int counts, so a value stored as another integer type reads as 0. The load
        /// queries below sort by this column.
        /// </summary>
        public int ThuTuKhoanMucTrongChungTu
        {
            get { if (_DataRow["ThuTuKhoanMucTrongChungTu"] is int) return (int)_DataRow["ThuTuKhoanMucTrongChungTu"]; else return 0; }
            set { _DataRow["ThuTuKhoanMucTrongChungTu"] = value; }
        }

        public string Text1
        {
            get { if (_DataRow["Text1"] is string) return (string)_DataRow["Text1"]; else return ""; }
            set { _DataRow["Text1"] = value; }
        }

        public string Text2
        {
            get { if (_DataRow["Text2"] is string) return (string)_DataRow["Text2"]; else return ""; }
            set { _DataRow["Text2"] = value; }
        }

        public string Text3
        {
            get { if (_DataRow["Text3"] is string) return (string)_DataRow["Text3"]; else return ""; }
            set { _DataRow["Text3"] = value; }
        }

        public decimal Value1
        {
            get { if (_DataRow["Value1"] is decimal) return (decimal)_DataRow["Value1"]; else return 0; }
            set { _DataRow["Value1"] = value; }
        }

        public decimal Value2
        {
            get { if (_DataRow["Value2"] is decimal) return (decimal)_DataRow["Value2"]; else return 0; }
            set { _DataRow["Value2"] = value; }
        }
        #endregion

        public KhoanMucHoSoKhamBenhTuVan(DataRow dataRow):base(dataRow)
		{	
		}
	}
	#endregion

	#region Danh mục Khoản mục Hồ sơ khám bệnh tư vấn
	/// <summary>
	/// A list of items over a DataTable and DataView. NewDoiTuong and Filter always use the shared
	/// Instance's table, while deletes remove from this object's own _DataTable.
	/// </summary>
	public class DanhMucKhoanMucHoSoKhamBenhTuVan:DanhMucDoiTuong, IEnumerable
	{
		
		private static DanhMucKhoanMucHoSoKhamBenhTuVan _Instance;
		/// <summary>
		/// Created on first access and returned on every later call. Its view is the table's
		/// DefaultView, shared by all users. If adding the Ma constraint throws because the column
		/// is missing or holds duplicates, the error is ignored and the following Sort does not
		/// run, so the view stays in table order.
		/// </summary>
		public static DanhMucKhoanMucHoSoKhamBenhTuVan Instance
		{
			get
			{
				if(_Instance == null)
				{
					_Instance = new DanhMucKhoanMucHoSoKhamBenhTuVan();

					// 3. Tạo ra một cái DataView hoàn toàn mới cho singletoninstance trên
					_Instance.DataView = _Instance.DataTable.DefaultView;

					try
					{
						UniqueConstraint unique = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(unique);
						_Instance.DataView.Sort = "Ma"; 
					}
					catch(Exception){}
				}
				return _Instance; 					
			}
		}

        /// <summary>
        /// The DELETE and SELECT texts below repeat this name literally, so a rename must change
        /// them as well.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "Clinic_KhoanMucHoSoKhamBenhTuVan";
            }
        }

        #region IEnumerator: Enumarator tra ve KhoanMucHoSoKhamBenhTuVan object
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// An index outside 0..Count-1 gives null rather than an exception. Every read returns a
        /// new wrapper around DataView[index].Row.
        /// </summary>
        public KhoanMucHoSoKhamBenhTuVan this[int index]
        {
            get
            {
                if ((0 <= index) && (index < Count))
                {

                    return new KhoanMucHoSoKhamBenhTuVan(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Position starts at -1, so the first MoveNext moves to row 0. With 4 rows, MoveNext
        /// returns true four times and then false. Reading Current before the first true MoveNext
        /// would index row -1.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                if (_Position < _Dstk.DataView.Count - 1)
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
                    return new KhoanMucHoSoKhamBenhTuVan(_Dstk.DataView[_Position].Row);
                }
            }
        }
        #endregion

        #region Hàm thêm, sửa, lấy dữ liệu
        /// <summary>
        /// The row takes its columns from the shared Instance's table but is not placed in its
        /// Rows. The caller adds it where needed.
        /// </summary>
        public KhoanMucHoSoKhamBenhTuVan NewDoiTuong()
        {
            try
            {
                return new KhoanMucHoSoKhamBenhTuVan(Instance.DataTable.NewRow());
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Lấy đối tượng từ dãy cột và cột chỉ ra giá trị tìm kiếm
        /// giá trị value tìm kiếm có thể là kiểu int, decimal là datetime hoặc string.
        /// </summary>
        public KhoanMucHoSoKhamBenhTuVan GetByProperty(string property, object value)
        {
            try
            {
                // Wraps only the first matching row; with no match, the method returns null.
                DataRow[] drs = GetDataRows(property, value);

                // Nếu tìm thấy trả về
                if (drs.Length > 0)
                    return new KhoanMucHoSoKhamBenhTuVan(drs[0]);

                // Không tìm thấy
                return null;
            }
            catch (Exception exc)
            {
                // A CustomException is rethrown unchanged; other errors become a plain Exception
                // holding only the message.
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Lấy đối tượng từ ID
        /// </summary>
        public KhoanMucHoSoKhamBenhTuVan GetByID(Guid objID)
        {
            try
            {
                // Delegates to GetByProperty on the ID column, so a null result means no match was
                // found.
                return GetByProperty("ID", objID);
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Lấy toàn bộ dữ liệu 
        /// </summary>
        public static DanhMucKhoanMucHoSoKhamBenhTuVan GetAll()
        {
            // Returns the shared Instance itself, not a copy.
            try { return Instance; }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Filter trên dataview
        /// </summary>
        public DanhMucKhoanMucHoSoKhamBenhTuVan Filter(string filterExpression)
        {
            try
            {
                DanhMucKhoanMucHoSoKhamBenhTuVan dstk = new DanhMucKhoanMucHoSoKhamBenhTuVan();
                // The filtered view reads the shared Instance's DataTable, so the returned list
                // holds the same DataRow objects and makes no database query. The expression
                // follows DataView syntax, for example "SoLuong > 0". The empty sort keeps table
                // order, and CurrentRows hides deleted rows.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }
        #endregion

        #region Xóa trong database và trong dataview
        /// <summary>
        /// Creates its own connection, passes a command from it to the overload below, and closes
        /// it in finally whether or not an error occurs. A SqlException becomes a CustomException.
        /// </summary>
        public void DeleteSingleKhoanMucFromDB(DataRow rowKhoanMuc)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();

                DeleteSingleKhoanMucFromDB(cmd, rowKhoanMuc);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Xóa khoản mục
        /// </summary>
        public void DeleteSingleKhoanMucFromDB(SqlCommand cmd, DataRow rowKhoanMuc)
        {
            try
            {
                // The DELETE runs only when ID is a Guid; a row with a null ID is removed locally
                // only. The caller's cmd must have an open connection.
                if (rowKhoanMuc["ID"] is Guid)
                {
                    cmd.CommandText = string.Format("DELETE FROM Clinic_KhoanMucHoSoKhamBenhTuVan WHERE ID = '{0}'", rowKhoanMuc["ID"]);
                    cmd.ExecuteNonQuery();
                }

                // Removing after the DELETE means that a failed database delete leaves the row in
                // place locally.
                _DataTable.Rows.Remove(rowKhoanMuc);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception exc)
            {
                // When the row is not in _DataTable, the Remove error is matched by its message
                // text and swallowed, so the database delete stands and the call returns normally.
                // Any other error is rethrown.
                if (!exc.Message.Contains("The given DataRow is not in the current DataRowCollection"))
                {
                    if (exc is CustomException)
                        throw exc;
                    else
                        throw new Exception(exc.Message);
                }
            }
        }
        #endregion

        #region Load KhoanMucHoSoKhamBenhTuVan từ chứng từ(đệm nội bộ) - BEGIN
        /// <summary>
        /// Follows the same connection handling as the delete wrapper above, for loading the items
        /// of one HoSoKhamBenhID.
        /// </summary>
        public void LoadFromDB(Guid phieuID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();

                LoadFromDB(cmd, phieuID);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Load danh sách KhoanMucHoSoKhamBenhTuVan(liện quan tới phiếu) vào dataView
        /// </summary>
        public void LoadFromDB(SqlCommand cmd, Guid phieuID)
        {
            try
            {
                // Items for phieuID are ordered by ThuTuKhoanMucTrongChungTu, unlike the
                // TheLieuTrinh list, which orders by ID. The text is handed to LoadFromDB(string).
                string sql =
                    string.Format(
                    "SELECT *  " +
                    "FROM Clinic_KhoanMucHoSoKhamBenhTuVan " +
                    "WHERE HoSoKhamBenhID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", phieuID);

                LoadFromDB(sql);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }
        #endregion

        #region Load khoản mục từ cận lâm sàng (kê đơn)
        /// <summary>
        /// Uses the same open, delegate and close-in-finally pattern as LoadFromDB(Guid), for the
        /// query by PhieuCanlamSangID.
        /// </summary>
        public void LoadFromDBForKeDonCanLamSang(Guid clsID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();

                LoadFromDBForKeDonCanLamSang(cmd, clsID);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Load danh sách KhoanMucHoSoKhamBenhTuVan(liện quan tới Cận lâm sàng) vào dataView
        /// </summary>
        public void LoadFromDBForKeDonCanLamSang(SqlCommand cmd, Guid clsID)
        {
            try
            {
                // Selects items whose PhieuCanlamSangID equals clsID, ordered by
                // ThuTuKhoanMucTrongChungTu. A clsID with no items produces a query that returns
                // no rows.
                string sql =
                    string.Format(
                    "SELECT *  " +
                    "FROM Clinic_KhoanMucHoSoKhamBenhTuVan  " +
                    "WHERE PhieuCanlamSangID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", clsID);

                LoadFromDB(sql);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }
        #endregion
    }
    #endregion
}
