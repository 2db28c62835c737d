/*
 * Maps rows of the Clinic_KhoanMucHoSoKhamBenhThuocNgoai table to objects and holds them in one
 * shared in-memory list. KhoanMucHoSoKhamBenhThuocNgoai wraps one DataRow and exposes its cells as
 * typed properties. DanhMucKhoanMucHoSoKhamBenhThuocNgoai reaches its table through a lazily
 * created singleton and serves wrappers from a DataView by index, by enumeration or by property
 * lookup. Rows are loaded for a HoSoKhamBenhID or a PhieuCanlamSangID in ThuTuKhoanMucTrongChungTu
 * order, and a delete hits the database before the in-memory table. Filter returns a separate list
 * object whose view still looks at the singleton's rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Every property goes straight to a cell of _DataRow by column name, so writes change the
    /// row's table immediately, and a column the table lacks throws when first touched.
    /// </summary>
    public class KhoanMucHoSoKhamBenhThuocNgoai : DoiTuong
    {
        #region Properties
        
        public System.Guid HoSoKhamBenhID
		{
            // Only a Guid in the cell is returned; DBNull or any other type gives Guid.Empty, so
            // an unset value can't be told apart from an empty Guid.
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
            // A null cell comes back as an empty string, so null and empty text read the same.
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
            // The check needs an exact Decimal: DBNull, or a value stored as double or Int32,
            // reads as 0 with no conversion.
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
            // Both load queries sort on this column; anything but an Int32 in the cell reads as 0.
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
        /// The row is passed to the base constructor, and every property above works on it through
        /// _DataRow.
        /// </summary>
        public KhoanMucHoSoKhamBenhThuocNgoai(DataRow dataRow) : base(dataRow)
		{

		}
    }

    /// <summary>
    /// Callers usually reach the shared list through Instance or GetAll, while Filter makes extra
    /// instances whose view sits on the singleton's table.
    /// </summary>
    public class DanhMucKhoanMucHoSoKhamBenhThuocNgoai : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Static methods
        /// <summary>
        /// Set on the first read of Instance and handed back unchanged from then on.
        /// </summary>
        private static DanhMucKhoanMucHoSoKhamBenhThuocNgoai _Instance;

        public static DanhMucKhoanMucHoSoKhamBenhThuocNgoai Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucKhoanMucHoSoKhamBenhThuocNgoai();
                    // DefaultView is shared with the table, so the Ma sort set below shows
                    // wherever that view is used.
                    _Instance.DataView = _Instance.DataTable.DefaultView;

                    // Any exception from building or adding the constraint is swallowed, and since
                    // Sort comes after it, the view then stays in table order.
                    try
                    {
                        UniqueConstraint constraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        // With the constraint in place, a second row with the same Ma value is
                        // refused by the table.
                        _Instance.DataTable.Constraints.Add(constraint);
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch (Exception) { }
                }
                return _Instance;
            }
        }
        #endregion Static methods

        /// <summary>
        /// The SQL strings in the delete and load methods spell out this table name on their own,
        /// so renaming it means editing them as well.
        /// </summary>
        public override string TableName
		{ 
			get {return "Clinic_KhoanMucHoSoKhamBenhThuocNgoai";}
		}
        
        #region Enumerator
        public System.Collections.IEnumerator GetEnumerator()
		{
			// A fresh enumerator per call keeps separate foreach loops from sharing one position.
			return new TokenEnumerator(this);
		}
		
		private class TokenEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Starts before the first row, so MoveNext must be called before Current.
			/// </summary>
			private int _Position = -1;
			private DanhMucDoiTuong _Dstk;

			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				// Advances only while another row is left: with 3 rows it returns true three
				// times, moving -1 to 0 to 1 to 2, then fails at 2 < 2; an empty view fails at
				// once since -1 < -1 is false.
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
            /// Builds a new wrapper on every read, so repeated reads of Current return distinct
            /// objects over one DataRow.
            /// </summary>
            public object Current { get { return new KhoanMucHoSoKhamBenhThuocNgoai(_Dstk.DataView[_Position].Row); } }
		}
		#endregion Enumerator

        #region Properties
		/// <summary>
		/// The indexer reads the view, so it follows the view's filter and sort like enumeration.
		/// </summary>
		public KhoanMucHoSoKhamBenhThuocNgoai this[int index]
		{
			get
			{
				// Returns null for an index out of range instead of throwing: with Count 2,
				// indexes 0 and 1 give wrappers, while -1 or 2 give null.
				if (0 <= index && !(index >= Count))
				{
					return new KhoanMucHoSoKhamBenhThuocNgoai(DataView[index].Row);
				}
				else
					return null;
			}
		}
		
        #endregion Properties
		
        #region Methods

        public KhoanMucHoSoKhamBenhThuocNgoai NewDoiTuong()
		{
            try
            {
                // The new row belongs to the singleton's table even when called on a Filter
                // result, and it stays detached, invisible to the list and its views, until the
                // caller adds it to the table's Rows.
                return new KhoanMucHoSoKhamBenhThuocNgoai(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown as it is; anything else becomes a plain Exception
                // with the same message, so callers only ever see these two types.
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }
		
        public KhoanMucHoSoKhamBenhThuocNgoai GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);

                // Takes the first match only; further matches are ignored, and an empty result
                // gives null.
                return rows.Length > 0 ? new KhoanMucHoSoKhamBenhThuocNgoai(rows[0]) : null;
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

		public KhoanMucHoSoKhamBenhThuocNgoai GetByID(System.Guid objID)
		{
            try
            {
                // Goes through GetByProperty on the ID column, so a missing ID also yields null.
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
		}

        public static DanhMucKhoanMucHoSoKhamBenhThuocNgoai GetAll()
		{
            try
            {
                // Only returns the singleton, creating it the first time; nothing is read from the
                // database here.
                return Instance;
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
		}

        public DanhMucKhoanMucHoSoKhamBenhThuocNgoai Filter(string filterExpression)
        {
            try
            {
                DanhMucKhoanMucHoSoKhamBenhThuocNgoai dsKhoanMucHoSoKhamBenhThuocNgoai = new DanhMucKhoanMucHoSoKhamBenhThuocNgoai();
                // No sort is given, so rows keep table order, and CurrentRows hides deleted rows
                // while showing added and modified ones in their current version. The view wraps
                // the singleton's table, so changes made through it change the shared rows, and a
                // bad filter expression throws here and comes back as a plain Exception.
                dsKhoanMucHoSoKhamBenhThuocNgoai.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);

                return dsKhoanMucHoSoKhamBenhThuocNgoai;
            }
            catch (Exception ex)
            {
                throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

        public void DeleteSingleKhoanMucFromDB(DataRow rowKhoanMuc)
        {
            // A dedicated connection is opened for this one delete and closed in finally on every
            // path.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                DeleteSingleKhoanMucFromDB(cmd, rowKhoanMuc);
            }
            catch (SqlException ex)
            {
                // A SqlException is passed on as a CustomException with the text from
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
        /// The command's connection must already be open; the overload above takes care of that.
        /// </summary>
        public void DeleteSingleKhoanMucFromDB(SqlCommand cmd, DataRow rowKhoanMuc)
        {
            try
            {
                // Rows whose ID cell isn't a Guid, such as rows never saved with one, skip the
                // DELETE and are only removed in memory.
                if (rowKhoanMuc["ID"] is Guid)
                {
                    cmd.CommandText = String.Format("DELETE FROM Clinic_KhoanMucHoSoKhamBenhThuocNgoai WHERE ID = '{0}'", rowKhoanMuc["ID"]);
                    cmd.ExecuteNonQuery();
                }
                // Comes after the DELETE, so a failing statement leaves the row in the table and
                // memory still matches the database.
                _DataTable.Rows.Remove(rowKhoanMuc);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // The error for a row not in this table is ignored, so a second delete of the same
                // row, or of one never added, finishes without error after any DELETE has run.
                if (!ex.Message.Contains("The given DataRow is not in the current DataRowCollection"))
                    throw ex is CustomException ? ex : new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid phieuID)
        {
            // Opens its own connection, delegates the load to the command overload, and always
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
                // Picks the items for one HoSoKhamBenhID, ascending by ThuTuKhoanMucTrongChungTu,
                // with the Guid written in its hyphenated form inside quotes, and passes the text
                // to the single-argument LoadFromDB.
                string cmdText = String.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenhThuocNgoai WHERE HoSoKhamBenhID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", phieuID);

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
         * Load Du lieu ke don thuoc ngoai tu Phieu can lam sang
         */

        public void LoadFromDBForKeDonCanLamSang(Guid clsID)
        {
            // Follows the same open, delegate and close pattern as LoadFromDB, but keyed on a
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
         * Load Du lieu ke don thuoc ngoai tu Phieu can lam sang
         */
        public void LoadFromDBForKeDonCanLamSang(SqlCommand cmd, Guid clsID)
        {
            try
            {
                // Only the WHERE column differs from LoadFromDB: PhieuCanlamSangID replaces
                // HoSoKhamBenhID, and the ordering is the same.
                string cmdText = String.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenhThuocNgoai WHERE PhieuCanlamSangID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", clsID);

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
