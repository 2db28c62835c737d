using System;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;

namespace Lists
{
	/// <summary>
	/// Danh dục khoản mục hồ sơ khám bệnh
	/// </summary>
	public class DanhMucKhoanMucHoSoKhamBenh: DanhMucDoiTuong, System.Collections.IEnumerable
	{
		#region " KHOI TAO BIEN "
		
		private static DanhMucKhoanMucHoSoKhamBenh _Instance;

		public static DanhMucKhoanMucHoSoKhamBenh Instance
		{
			get
			{
				// Lazily created single instance shared by all callers; the setup below runs only
				// once.
				if (_Instance == null)
				{
					_Instance = new DanhMucKhoanMucHoSoKhamBenh();
					_Instance.DataView = _Instance.DataTable.DefaultView;
					try
					{
						// A failure here (no "Ma" column or duplicate values) is swallowed,
						// leaving no constraint and no sort.
						UniqueConstraint cons = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(cons);
						_Instance.DataView.Sort = "Ma";
					}
					catch (Exception){}
				}
				return _Instance;
			}
		}

		public override string TableName
		{
			get
			{
				return "Clinic_KhoanMucHoSoKhamBenh";
			}
		}

		#endregion
		
		#region " CAC PHUONG THUC LAY DU LIEU "

		#region " "
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		/// <summary>
		/// Lấy một khoản mục
		/// </summary>
        /// <param name="index">Số thứ từ của dòng dữ liệu trong bảng</param>
        /// <returns>Dữ liệu của bản ghi (dòng) trong bảng KhoanMucHoSoKhamBenh</returns>
		public KhoanMucHoSoKhamBenh this[int index]
		{
			get
			{
				// Reads the DataView, so it follows its sort and filter; out of range gives null.
				if (0<=index && index <Count)
					return new KhoanMucHoSoKhamBenh(DataView[index].Row);
				else
					return null;
			}
		}

		public KhoanMucHoSoKhamBenh NewDoiTuong()
		{
			try
			{
				// The returned row is detached from the table until the caller adds it.
				return new KhoanMucHoSoKhamBenh(Instance.DataTable.NewRow());
			}
			catch(Exception exc)
			{
				if(exc is CustomException) throw exc;
				else throw new Exception(exc.Message);
			}
		}

		public KhoanMucHoSoKhamBenh GetByProperty(string property, object value)
		{
			try
			{
				DataRow[] arrDataRow = GetDataRows(property, value);
				// Returns the first matching row only, or null when nothing matches.
				if (arrDataRow.Length > 0) 
					return new KhoanMucHoSoKhamBenh(arrDataRow[0]);
				else
					return null;
			}
			catch (Exception err)
			{
				if (err is CustomException) throw err;
				else throw new Exception(err.Message);
			}
		}

        /// <summary>
        /// Tìm bản ghi (dòng) có giá trị ID bằng với tham số objID
        /// </summary>
        /// <param name="objID">Mã ID cần tìm</param>
        /// <returns>Đối tượng là kiểu KhoanMucHoSoKhamBenh</returns>
        public KhoanMucHoSoKhamBenh GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Lấy toàn bộ danh mục các khoản mục hồ sơ khám bệnh
        /// </summary>
        /// <returns>Biến Instance mặc định</returns>
		public static DanhMucKhoanMucHoSoKhamBenh GetAll()
		{
			try
			{
				return Instance;
			}
			catch (Exception exc)
			{
				if(exc is CustomException) throw exc;
				else throw new Exception(exc.Message);
			}
		}
		#endregion

		/// <summary>
		/// Lấy danh sách các khoản mục mới tạo của class (chi tạo đủ các bản ghi) theo điều kiện tùy ý (truyền biến filterExpression vào)
		/// </summary>
		/// <param name="filterExpression">Điều kiện lọc (Như mệnh đề Where trong SQL)</param>
		/// <returns>Đối tượng DanhMucKhoanMucHoSoKhamBenh</returns>
		public DanhMucKhoanMucHoSoKhamBenh Filter(string filterExpression)
		{
			try
			{
				DanhMucKhoanMucHoSoKhamBenh dsdmkm = new DanhMucKhoanMucHoSoKhamBenh();
				// The filtered list views the singleton's table, so changes through it affect the
				// shared data.
				dsdmkm.DataView = new DataView(DanhMucKhoanMucHoSoKhamBenh.Instance.DataTable, filterExpression, "", System.Data.DataViewRowState.CurrentRows);
				return dsdmkm;
			}
			catch (Exception err)
			{
				if (err is CustomException) throw err;
				else throw new Exception(err.Message);
			}
		}
		#region " Cac ham lien quan den xoa 1 khoan muc ""
		/// <summary>
		/// Xoá 1 khoản mục khỏi database
		/// </summary>
		/// <param name="rowKhoanMuc">DataRow của khoản mục</param>
		public void DeleteSingleKhoanMucFromDB(DataRow rowKhoanMuc)
		{
			// Opens a dedicated connection for one delete; the finally closes it even when the
			// delete throws.
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd =cnn.CreateCommand();
				
				DeleteSingleKhoanMucFromDB(cmd,rowKhoanMuc);
			}
			catch (SqlException sqlerr)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlerr));
			}
			catch(Exception exc)
			{
				if (exc is CustomException) throw exc;
				else throw new Exception(exc.Message);
			}
			finally
			{
				cnn.Close();
			}
		}

		/// <summary>
		/// Xoá 1 khoản mục khỏi database
		/// </summary>
		/// <param name="rowKhoanMuc">DataRow của khoản mục</param>
		public void DeleteSingleKhoanMucFromDB(SqlCommand cmd, DataRow rowKhoanMuc)
		{
			try
			{
				// Only rows with a Guid ID are deleted in the database; others are only dropped
				// from the table.
				if (rowKhoanMuc["ID"] is Guid)
				{
					// The ID is formatted into the SQL text; a Guid's string form holds only hex
					// digits and hyphens.
					cmd.CommandText = string.Format("DELETE FROM Clinic_KhoanMucHoSoKhamBenh WHERE ID = '{0}'",rowKhoanMuc["ID"]);
					cmd.ExecuteNonQuery();
				}
				// Removed from the local table even when no database delete ran; a database
				// failure throws before this, leaving the row in place.
				this._DataTable.Rows.Remove(rowKhoanMuc);
			}
			catch (SqlException sqlerr)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlerr));
			}
			catch(Exception exc)
			{
				// Matching depends on the English framework message text; under another UI
				// language this error is rethrown instead of ignored.
				if (exc.Message.Contains("The given DataRow is not in the current DataRowCollection"))
				{
					// Nếu lỗi là "The given DataRow is not in the current DataRowCollection"
					// thì nghĩa là Row này không nằm trong Collection Row ra lỗi, bỏ qua
				}
				else
				{
					if (exc is CustomException) throw exc;
					else throw new Exception(exc.Message);
				}
			}

		}
		#endregion

		/// <summary>
		/// Hàm load từ database, cụ thể ở đây là load các khoản mục thuộc chứng từ có mã
		/// là phieuID hiện hành vào
		/// </summary>
		/// <param name="phieuID">Chứng từ ID</param>
		public void LoadFromDB(Guid phieuID)
		{
			// Wrapper that owns its connection; the connection is closed in finally whether
			// loading succeeds or fails.
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd =cnn.CreateCommand();
				LoadFromDB(cmd,phieuID);
			}
			catch (SqlException sqlerr)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlerr));
			}
			catch(Exception exc)
			{
				if (exc is CustomException) throw exc;
				else throw new Exception(exc.Message);
			}
			finally
			{
				cnn.Close();
			}
		}

		/// <summary>
		/// Hàm load từ database, cụ thể ở đây là load các khoản mục thuộc chứng từ có mã
		/// là phieuID hiện hành vào
		/// </summary>
		/// <param name="phieuID">Chứng từ ID</param>
		public void LoadFromDB(SqlCommand cmd, Guid phieuID)
		{
			try
			{
				// Items come back in ThuTuKhoanMucTrongChungTu order; a record with no items loads
				// zero rows.
				string strCmd = string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE HoSoKhamBenhID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC",phieuID);
				// The cmd parameter is not used; the query runs through the base
				// LoadFromDB(string), not on this connection.
				LoadFromDB(strCmd);
			}
			catch (SqlException sqlerr)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlerr));
			}
			catch(Exception exc)
			{
				if (exc is CustomException) throw exc;
				else throw new Exception(exc.Message);
			}
		}

        #region " CAC HAM LOAD KHOAN MUC TRONG PHIEU CANLSANG "
        /// <summary>
        /// Hàm load từ database, cụ thể ở đây là load các khoản mục thuộc chứng từ có mã
        /// là PhieuCanlamSangID cần lấy vào
        /// </summary>
        /// <param name="clsID">Chứng từ ID Phieu CLS</param>
        public void LoadFromDBForKeDonCanLamSang(Guid clsID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                LoadFromDBForKeDonCanLamSang(cmd, clsID);
            }
            catch (SqlException sqlerr)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlerr));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Hàm load từ database, cụ thể ở đây là load các khoản mục thuộc chứng từ có mã
        /// là PhieuCanlamSangID cần lấy vào
        /// </summary>
        /// <param name="clsID">Chứng từ ID</param>
        public void LoadFromDBForKeDonCanLamSang(SqlCommand cmd, Guid clsID)
        {
            try
            {
                // Same query keyed on PhieuCanlamSangID instead of HoSoKhamBenhID, with the same
                // ordering.
                string strCmd = string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE PhieuCanlamSangID = '{0}' ORDER BY ThuTuKhoanMucTrongChungTu ASC", clsID);
                // The given cmd is ignored here too, so a caller's transaction on that command
                // does not cover this read.
                LoadFromDB(strCmd);
            }
            catch (SqlException sqlerr)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlerr));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        #endregion
        #endregion

        

		/// <summary>
		/// Enumerator
		/// </summary>
		private class TokenEnumerator : System.Collections.IEnumerator
		{
			private DanhMucDoiTuong _Dstk;
			private int _Position = -1;
			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				// Stops at DataView.Count - 1, so a filtered list yields only its visible rows.
				if (_Position < _Dstk.DataView.Count-1)
				{
					_Position ++;
					return true;
				}
				else
					return false;
			}

			public void Reset()
			{
				_Position = -1;
			}

			public object Current
			{
				get
				{
					// Each read builds a new wrapper over the same row; edits through any wrapper
					// change that shared row.
					return new KhoanMucHoSoKhamBenh(_Dstk.DataView[_Position].Row);
				}
			}
		}
	}
}
