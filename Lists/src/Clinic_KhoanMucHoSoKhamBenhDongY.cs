/*
 * Maps rows of the Clinic_KhoanMucHoSoKhamBenhDongY table to objects and keeps them in one shared
 * in-memory list. KhoanMucHoSoKhamBenhDongY wraps a single DataRow and reads and writes its cells
 * through typed properties. DanhMucKhoanMucHoSoKhamBenhDongY reaches its table through a lazily
 * built singleton, reads it through a DataView, and hands out wrappers by index, by enumeration or
 * by property lookup. Loads pick rows by HoSoKhamBenhID or by PhieuCanlamSangID, both ordered by
 * ThuTuKhoanMucTrongChungTu. A delete runs against the database first and then against the
 * in-memory table, and Filter results view the singleton's table rather than a copy.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Holds no values of its own: every property reads or writes a cell of _DataRow by column
    /// name, so a change shows at once in that row's table, and a column missing from the table
    /// throws on first access.
    /// </summary>
    public class KhoanMucHoSoKhamBenhDongY : DoiTuong
    {
        #region Properties
        
        public System.Guid HoSoKhamBenhID
		{
            // The cell is used only if it holds a Guid; DBNull or any other type reads as
            // Guid.Empty, so an unset link and an empty Guid look the same to callers.
            get { if (_DataRow["HoSoKhamBenhID"] is System.Guid ) return (System.Guid)_DataRow["HoSoKhamBenhID"]; else return System.Guid.Empty; }
            set { _DataRow["HoSoKhamBenhID"] = value;}
        }
              
        public System.Guid PhieuCanlamSangID
		{
            get { if (_DataRow["PhieuCanlamSangID"] is System.Guid ) return (System.Guid)_DataRow["PhieuCanlamSangID"]; else return System.Guid.Empty; }
            set { _DataRow["PhieuCanlamSangID"] = value;}
        }
              
        public System.Guid VatTuHangHoa1ID
		{
            get { if (_DataRow["VatTuHangHoa1ID"] is System.Guid ) return (System.Guid)_DataRow["VatTuHangHoa1ID"]; else return System.Guid.Empty; }
            set { _DataRow["VatTuHangHoa1ID"] = value;}
        }
              
        public System.String TenThuoc
		{
            // DBNull reads as an empty string, so callers can't tell a null cell from empty text.
            get { if (_DataRow["TenThuoc"] is System.String ) return (System.String)_DataRow["TenThuoc"]; else return ""; }
            set { _DataRow["TenThuoc"] = value;}
        }
              
        public System.String DonViTinh
		{
            get { if (_DataRow["DonViTinh"] is System.String ) return (System.String)_DataRow["DonViTinh"]; else return ""; }
            set { _DataRow["DonViTinh"] = value;}
        }
              
        public System.Decimal SoLuong
		{
            // The type test is exact: DBNull, or a number stored as another type such as double,
            // reads as 0 rather than being converted.
            get { if (_DataRow["SoLuong"] is System.Decimal ) return (System.Decimal)_DataRow["SoLuong"]; else return 0; }
            set { _DataRow["SoLuong"] = value;}
        }
              
        public System.Decimal GiaBan
		{
            get { if (_DataRow["GiaBan"] is System.Decimal ) return (System.Decimal)_DataRow["GiaBan"]; else return 0; }
            set { _DataRow["GiaBan"] = value;}
        }
              
        public System.Decimal ThanhTien
		{
            get { if (_DataRow["ThanhTien"] is System.Decimal ) return (System.Decimal)_DataRow["ThanhTien"]; else return 0; }
            set { _DataRow["ThanhTien"] = value;}
        }
              
        public System.String HuongDanSuDung
		{
            get { if (_DataRow["HuongDanSuDung"] is System.String ) return (System.String)_DataRow["HuongDanSuDung"]; else return ""; }
            set { _DataRow["HuongDanSuDung"] = value;}
        }
              
        public System.String GhiChu
		{
            get { if (_DataRow["GhiChu"] is System.String ) return (System.String)_DataRow["GhiChu"]; else return ""; }
            set { _DataRow["GhiChu"] = value;}
        }
              
        public System.Int32 ThuTuKhoanMucTrongChungTu
		{
            // This is the column both load queries sort on; a cell that isn't an Int32 reads as 0.
            get { if (_DataRow["ThuTuKhoanMucTrongChungTu"] is System.Int32 ) return (System.Int32)_DataRow["ThuTuKhoanMucTrongChungTu"]; else return 0; }
            set { _DataRow["ThuTuKhoanMucTrongChungTu"] = value;}
        }
              
        public System.String Text1
		{
            get { if (_DataRow["Text1"] is System.String ) return (System.String)_DataRow["Text1"]; else return ""; }
            set { _DataRow["Text1"] = value;}
        }
              
        public System.String Text2
		{
            get { if (_DataRow["Text2"] is System.String ) return (System.String)_DataRow["Text2"]; else return ""; }
            set { _DataRow["Text2"] = value;}
        }
              
        public System.String Text3
		{
            get { if (_DataRow["Text3"] is System.String ) return (System.String)_DataRow["Text3"]; else return ""; }
            set { _DataRow["Text3"] = value;}
        }
              
        public System.Decimal Value1
		{
            get { if (_DataRow["Value1"] is System.Decimal ) return (System.Decimal)_DataRow["Value1"]; else return 0; }
            set { _DataRow["Value1"] = value;}
        }
              
        public System.Decimal Value2
		{
            get { if (_DataRow["Value2"] is System.Decimal ) return (System.Decimal)_DataRow["Value2"]; else return 0; }
            set { _DataRow["Value2"] = value;}
        }
        #endregion Properties
        /// <summary>
        /// The row goes to the base constructor, and the properties above act on it through
        /// _DataRow.
        /// </summary>
        public KhoanMucHoSoKhamBenhDongY(DataRow dataRow) : base(dataRow)
		{

		}
    }

    /// <summary>
    /// Callers normally reach the shared list through Instance or GetAll; Filter builds further
    /// instances whose view points at the singleton's table.
    /// </summary>
    public class DanhMucKhoanMucHoSoKhamBenhDongY : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Static methods
        /// <summary>
        /// Created on the first read of Instance and returned unchanged by every later read.
        /// </summary>
        private static DanhMucKhoanMucHoSoKhamBenhDongY _Instance;

        public static DanhMucKhoanMucHoSoKhamBenhDongY Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucKhoanMucHoSoKhamBenhDongY();
                    // The view is the table's DefaultView, so the sort set below also applies
                    // wherever else DefaultView is used.
                    _Instance.DataView = _Instance.DataTable.DefaultView;

                    // If building or adding the constraint on Ma throws, the exception is dropped
                    // and the Sort line after it never runs, so the view keeps table order.
                    try
                    {
                        // Once added, the constraint makes the table reject a second row with the
                        // same Ma value.
                        UniqueConstraint constraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(constraint); //gay Excp
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch (Exception) { }
                }
                return _Instance;
            }
        }
        #endregion Static methods

        /// <summary>
        /// The same name is written out again in the SQL text of the delete and load methods, so a
        /// rename has to change those strings too.
        /// </summary>
        public override string TableName
		{ 
			get {return "Clinic_KhoanMucHoSoKhamBenhDongY";}
		}
        
        #region Enumerator
        public System.Collections.IEnumerator GetEnumerator()
		{
			// Each call gets a fresh enumerator, so two foreach loops over the same list don't
			// share a position.
			return new TokenEnumerator(this);
		}
		
		private class TokenEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// -1 places the cursor before the first row, so MoveNext has to run once before
			/// Current is read.
			/// </summary>
			private int _Position = -1;
			private DanhMucDoiTuong _Dstk;

			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				// Steps only while a next row exists: with 2 rows the position goes from -1 to 0
				// (true), then 0 to 1 (true), then 1 < 1 fails (false); on an empty view -1 < -1
				// fails on the first call.
				if (_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
					return true;
				}
				else
					return false;
			}

			public void Reset()
			{
				_Position = -1;
			}

            /// <summary>
            /// Each read builds a new wrapper over the same view row, so two reads of Current give
            /// different objects sharing one DataRow.
            /// </summary>
            public object Current { get { return new KhoanMucHoSoKhamBenhDongY(_Dstk.DataView[_Position].Row); } }
		}
		#endregion Enumerator

        #region Properties
		/// <summary>
		/// The indexer reads the view, so it follows the view's filter and sort like enumeration.
		/// </summary>
		public KhoanMucHoSoKhamBenhDongY this[int index]
		{
			get
			{
				// Out-of-range indexes return null instead of throwing: with Count 3, indexes 0 to
				// 2 give wrappers, while -1 or 3 give null.
				if (0 <= index && !(index >= Count))
				{
					return new KhoanMucHoSoKhamBenhDongY(DataView[index].Row);
				}
				else
					return null;
			}
		}
		
        #endregion Properties
		
        #region Methods

        public KhoanMucHoSoKhamBenhDongY NewDoiTuong()
		{
            try
            {
                // The row comes from the singleton's table even when this is called on a Filter
                // result; NewRow leaves it detached, so neither the list nor its views see it
                // until it is added to the table's Rows.
                return new KhoanMucHoSoKhamBenhDongY(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                // CustomException passes through as is; any other exception is replaced by a plain
                // Exception with the same message, so callers see only these two types.
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }
		
        public KhoanMucHoSoKhamBenhDongY GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is used: extra matches are ignored, and no match
                // gives null.
                DataRow[] rows = GetDataRows(property, value);

                return rows.Length > 0 ? new KhoanMucHoSoKhamBenhDongY(rows[0]) : null;
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

		public KhoanMucHoSoKhamBenhDongY GetByID(System.Guid objID)
		{
            try
            {
                // Delegates to GetByProperty on the ID column, so it also returns null when
                // nothing matches.
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
		}

        public static DanhMucKhoanMucHoSoKhamBenhDongY GetAll()
		{
            try
            {
                // Returns the singleton, building it on first use; no database read happens here.
                return Instance;
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
		}

        public DanhMucKhoanMucHoSoKhamBenhDongY Filter(string filterExpression)
        {
            try
            {
                DanhMucKhoanMucHoSoKhamBenhDongY dsKhoanMucHoSoKhamBenhDongY = new DanhMucKhoanMucHoSoKhamBenhDongY();
                // An empty sort leaves the view unsorted, and CurrentRows shows added and modified
                // rows in their current version while leaving out deleted ones. Because the view
                // sits on the singleton's table, edits through the result change the shared rows,
                // and a malformed filter expression throws here and reaches the caller as a plain
                // Exception.
                dsKhoanMucHoSoKhamBenhDongY.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);

                return dsKhoanMucHoSoKhamBenhDongY;
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

        public void DeleteSingleKhoanMucFromDB(DataRow rowKhoanMuc)
        {
            // Opens a connection for this one delete and closes it in finally, whether or not the
            // delete worked.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                DeleteSingleKhoanMucFromDB(cmd, rowKhoanMuc);
            }
            catch (SqlException ex)
            {
                // A SqlException reaches the caller as a CustomException carrying the text from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Expects a command whose connection is already open; the overload above supplies one.
        /// </summary>
        public void DeleteSingleKhoanMucFromDB(SqlCommand cmd, DataRow rowKhoanMuc)
        {
            try
            {
                // A row whose ID cell isn't a Guid, such as a new row never given one, skips the
                // DELETE and is only taken out of the in-memory table.
                if (rowKhoanMuc["ID"] is Guid)
                {
                    cmd.CommandText = String.Format("DELETE FROM Clinic_KhoanMucHoSoKhamBenhDongY WHERE ID = '{0}'", rowKhoanMuc["ID"]);
                    cmd.ExecuteNonQuery();
                }
                // Runs after the DELETE, so when the SQL fails the row stays in the table and
                // memory keeps matching the database.
                _DataTable.Rows.Remove(rowKhoanMuc);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // Removing a row that isn't in this table raises an error with this text, which is
                // ignored here, so removing a row twice or one never added ends quietly once any
                // DELETE has run.
                if (!ex.Message.Contains("The given DataRow is not in the current DataRowCollection"))
                    throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid phieuID)
        {
            // Opens a connection of its own, runs the load through the command overload, and
            // closes the connection in finally.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                LoadFromDB(cmd, phieuID);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public void LoadFromDB(SqlCommand cmd, Guid phieuID)
        {
            try
            {
                // Selects the items of one HoSoKhamBenhID, lowest ThuTuKhoanMucTrongChungTu first;
                // the Guid goes into the text in its default hyphenated form between quotes, and
                // the finished text is handed to the single-argument LoadFromDB.
                string cmdText = String.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenhDongY WHERE HoSoKhamBenhID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", phieuID);

                LoadFromDB(cmdText);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

        /*
         * Load Du lieu ke don dong y tu Phieu can lam sang
         */

        public void LoadFromDBForKeDonCanLamSang(Guid clsID)
        {
            // Uses the same open, delegate and close pattern as LoadFromDB, keyed on a
            // PhieuCanlamSangID.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                LoadFromDBForKeDonCanLamSang(cmd, clsID);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /*
         * Load Du lieu ke don dong y tu Phieu can lam sang
         */
        public void LoadFromDBForKeDonCanLamSang(SqlCommand cmd, Guid clsID)
        {
            try
            {
                // Differs from LoadFromDB only in the WHERE column: rows are picked by
                // PhieuCanlamSangID instead of HoSoKhamBenhID, with the same ordering.
                string cmdText = String.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenhDongY WHERE PhieuCanlamSangID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", clsID);

                LoadFromDB(cmdText);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

        #endregion Methods
    }
}
