/*
 * Defines KhoanMucHoSoKhamBenhTheLieuTrinh, a typed wrapper over one row of the
 * Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh table, and a list class for such rows with one lazily
 * built shared instance. Readers reach items through the indexer, the enumerator, GetByProperty
 * and GetByID; each of these wraps the DataRow in a new object. Rows are loaded by HoSoKhamBenhID
 * or by PhieuCanlamSangID by passing SQL text to the inherited LoadFromDB(string). They are
 * removed with DeleteSingleKhoanMucFromDB, which deletes in the database first and then from
 * _DataTable. Each database entry point comes in two overloads: one opens and closes its own
 * connection, the other takes the caller's SqlCommand.
 */
using System;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using CustomSecurity;
using System.Collections;

/// <summary>
/// Danh mục Khoản mục Hồ sơ khám bệnh theo liệu trình
/// </summary>
namespace Lists
{
	#region Khoản mục Hồ sơ khám bệnh theo liệu trình
    /// <summary>
    /// Một khoản mục trong chứng từ
    /// </summary>
	public class KhoanMucHoSoKhamBenhTheLieuTrinh:DoiTuong
	{
        #region Các property
        /// <summary>
        /// Like the other Guid, string, int and decimal getters here, a null or differently typed
        /// value reads as the type's default (Guid.Empty, "" or 0) instead of throwing. Setters
        /// store the value as given, so setting Guid.Empty stores that Guid, not a null.
        /// </summary>
        public Guid HoSoKhamBenhID
        {
            get { if (_DataRow["HoSoKhamBenhID"] is Guid) return (Guid)_DataRow["HoSoKhamBenhID"]; else return Guid.Empty; }
            set { _DataRow["HoSoKhamBenhID"] = value; }
        }

        public Guid DichVuID
        {
            get { if (_DataRow["DichVuID"] is Guid) return (Guid)_DataRow["DichVuID"]; else return Guid.Empty; }
            set { _DataRow["DichVuID"] = value; }
        }

        /// <summary>
        /// Unlike the other getters, this one casts without a type check, so reading a row whose
        /// Ngay is null throws InvalidCastException.
        /// </summary>
        public DateTime Ngay
        {
            get { return (DateTime)DataRow["Ngay"]; }
            set { _DataRow["Ngay"] = value; }
        }

        public Guid UserID
        {
            get { if (_DataRow["UserID"] is Guid) return (Guid)_DataRow["UserID"]; else return Guid.Empty; }
            set { _DataRow["UserID"] = value; }
        }

        public string GhiChu
        {
            get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; }
            set { _DataRow["GhiChu"] = value; }
        }

        /// <summary>
        /// Only a boxed int counts; a value stored as any other integer type reads as 0.
        /// </summary>
        public int ThuTuKhoanMucTrongChungTu
        {
            get { if (_DataRow["ThuTuKhoanMucTrongChungTu"] is int) return (int)_DataRow["ThuTuKhoanMucTrongChungTu"]; else return 0; }
            set { _DataRow["ThuTuKhoanMucTrongChungTu"] = value; }
        }

        /// <summary>
        /// Only a boxed decimal counts, so a value stored as, for example, a double reads as 0; the
        /// same holds for the other decimal properties.
        /// </summary>
        public decimal SoPhut
        {
            get { if (_DataRow["SoPhut"] is decimal) return (decimal)_DataRow["SoPhut"]; else return 0; }
            set { _DataRow["SoPhut"] = value; }
        }

        public decimal MucBaoHo1
        {
            get { if (_DataRow["MucBaoHo1"] is decimal) return (decimal)_DataRow["MucBaoHo1"]; else return 0; }
            set { _DataRow["MucBaoHo1"] = value; }
        }

        public decimal MucBaoHo2
        {
            get { if (_DataRow["MucBaoHo2"] is decimal) return (decimal)_DataRow["MucBaoHo2"]; else return 0; }
            set { _DataRow["MucBaoHo2"] = value; }
        }

        public decimal CSCH
        {
            get { if (_DataRow["CSCH"] is decimal) return (decimal)_DataRow["CSCH"]; else return 0; }
            set { _DataRow["CSCH"] = value; }
        }

        public decimal CSCT
        {
            get { if (_DataRow["CSCT"] is decimal) return (decimal)_DataRow["CSCT"]; else return 0; }
            set { _DataRow["CSCT"] = value; }
        }

        public string ViTri
        {
            get { if (_DataRow["ViTri"] is string) return (string)_DataRow["ViTri"]; else return ""; }
            set { _DataRow["ViTri"] = value; }
        }

        public string KTV
        {
            get { if (_DataRow["KTV"] is string) return (string)_DataRow["KTV"]; else return ""; }
            set { _DataRow["KTV"] = value; }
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

        public KhoanMucHoSoKhamBenhTheLieuTrinh(DataRow dataRow):base(dataRow)
		{	
		}
	}
	#endregion

	#region Danh mục KhoanMucHoSoKhamBenhTheLieuTrinh
	/// <summary>
	/// A list of these items held in a DataTable with a DataView over it. NewDoiTuong and Filter
	/// always work on the shared Instance's table, even when called on another list object.
	/// </summary>
	public class DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh:DanhMucDoiTuong, IEnumerable
	{
		
		private static DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh _Instance;
		/// <summary>
		/// Built on first access and reused after that; its view is the table's DefaultView, which
		/// all users of Instance share. The constraint and the Sort run in one try: if Ma is
		/// missing or duplicated, the error is dropped and the view stays unsorted. Otherwise rows
		/// appear in ascending Ma order.
		/// </summary>
		public static DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh Instance
		{
			get
			{
				if(_Instance == null)
				{
					_Instance = new DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh();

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
        /// The DELETE and SELECT statements below spell this table name out literally, so renaming
        /// the table means changing them too.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh";
            }
        }

        #region IEnumerator: Enumarator tra ve KhoanMucHoSoKhamBenhTheLieuTrinh object
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// An index outside 0..Count-1 returns null rather than throwing. Each call wraps
        /// DataView[index].Row in a new object.
        /// </summary>
        public KhoanMucHoSoKhamBenhTheLieuTrinh this[int index]
        {
            get
            {
                if ((0 <= index) && (index < Count))
                {

                    return new KhoanMucHoSoKhamBenhTheLieuTrinh(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Steps through the list's DataView from position -1; over 2 rows, MoveNext gives true,
        /// true, then false. DataView.Count is read on every call, so rows that enter the view
        /// during enumeration are still reached. Current builds a new wrapper each time and is only
        /// valid after MoveNext has returned true.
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
                    return new KhoanMucHoSoKhamBenhTheLieuTrinh(_Dstk.DataView[_Position].Row);
                }
            }
        }
        #endregion

        #region Hàm thêm, sửa, lấy dữ liệu
        /// <summary>
        /// The new row has the shared Instance's table schema but is not added to its Rows. The
        /// caller must add it to a table to keep it, and the result is the same whichever list this
        /// is called on.
        /// </summary>
        public KhoanMucHoSoKhamBenhTheLieuTrinh NewDoiTuong()
        {
            try
            {
                return new KhoanMucHoSoKhamBenhTheLieuTrinh(Instance.DataTable.NewRow());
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
        public KhoanMucHoSoKhamBenhTheLieuTrinh GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is wrapped; when nothing matches, the method returns
                // null.
                DataRow[] drs = GetDataRows(property, value);

                // Nếu tìm thấy trả về
                if (drs.Length > 0)
                    return new KhoanMucHoSoKhamBenhTheLieuTrinh(drs[0]);

                // Không tìm thấy
                return null;
            }
            catch (Exception exc)
            {
                // A CustomException passes through unchanged; anything else is rethrown as a plain
                // Exception carrying only the message.
                if (exc is CustomException)
                    throw exc;
                else
                    throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Lấy đối tượng từ ID
        /// </summary>
        public KhoanMucHoSoKhamBenhTheLieuTrinh GetByID(Guid objID)
        {
            try
            {
                // Delegates to GetByProperty on the ID column, so null means no matching row was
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
        public static DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh GetAll()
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
        public DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh Filter(string filterExpression)
        {
            try
            {
                DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh dstk = new DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh();
                // The new list's view sits on the shared Instance's DataTable, so its rows are the
                // same DataRow objects and edits through them change Instance. Nothing is read
                // from the database here. filterExpression uses DataView expression syntax, for
                // example "SoPhut > 30". The empty sort keeps the table's order, and CurrentRows
                // leaves out deleted rows.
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
        /// Opens a connection just for this call and closes it in finally, even when an error
        /// occurs. A SqlException becomes a CustomException whose message comes from
        /// CustomException.GetSqlExceptionMessage.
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
                // Only a row whose ID is a Guid is deleted in the database; a row with a null ID
                // skips the DELETE and is only removed locally. The caller's cmd must be on an
                // open connection for ExecuteNonQuery to run.
                if (rowKhoanMuc["ID"] is Guid)
                {
                    cmd.CommandText = string.Format("DELETE FROM Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh WHERE ID = '{0}'", rowKhoanMuc["ID"]);
                    cmd.ExecuteNonQuery();
                }

                // Runs after the database delete, so if the DELETE throws, the row stays in
                // _DataTable and the two stay in step.
                _DataTable.Rows.Remove(rowKhoanMuc);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception exc)
            {
                // The error that Rows.Remove raises for a row not in _DataTable is recognised by
                // its message text and swallowed, so the call ends quietly once the database
                // delete has run. Any other error is rethrown.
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

        #region Load KhoanMucHoSoKhamBenhTheLieuTrinh từ chứng từ(đệm nội bộ) - BEGIN
        /// <summary>
        /// Opens a connection, passes a command created on it to the overload below, and closes the
        /// connection in finally. SQL errors are turned into CustomException.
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
        /// Load danh sách KhoanMucHoSoKhamBenhTheLieuTrinh(liện quan tới phiếu) vào dataView
        /// </summary>
        public void LoadFromDB(SqlCommand cmd, Guid phieuID)
        {
            try
            {
                // Selects every item whose HoSoKhamBenhID equals phieuID and hands the query text
                // to the inherited LoadFromDB(string). Rows are ordered by their Guid ID, not by
                // ThuTuKhoanMucTrongChungTu.
                string sql =
                    string.Format(
                    "SELECT *  " +
                    "FROM Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh  " +
                    "WHERE HoSoKhamBenhID = '{0}' ORDER BY ID ASC", phieuID);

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
        /// Uses the same open, delegate and close-in-finally pattern as LoadFromDB(Guid), here for
        /// the query by PhieuCanlamSangID.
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
        /// Load danh sách KhoanMucHoSoKhamBenhTheLieuTrinh(liện quan tới Cận lâm sàng) vào dataView
        /// </summary>
        public void LoadFromDBForKeDonCanLamSang(SqlCommand cmd, Guid clsID)
        {
            try
            {
                // Selects items whose PhieuCanlamSangID equals clsID, ordered by
                // ThuTuKhoanMucTrongChungTu, and passes the text to LoadFromDB(string). A clsID
                // with no items gives a query with no rows.
                string sql =
                    string.Format(
                    "SELECT *  " +
                    "FROM Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh  " +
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
