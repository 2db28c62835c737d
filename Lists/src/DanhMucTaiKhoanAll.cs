/*
 * Keeps one shared DanhMucTaiKhoanAll whose table of TaiKhoan rows has a unique SoHieu and a
 * default view sorted by SoHieu. Filter, GetByLoaiTaiKhoan and GetByParent return new objects
 * whose DataView filters that same table, still sorted by SoHieu. TokenEnumerator and the indexer
 * read through whichever view the object holds. GetByLoaiTaiKhoan turns LoaiTaiKhoan flags into a
 * DataView filter expression built from SoHieu prefix patterns and parent-link tests, and lookups
 * wrap matching rows in new TaiKhoan objects.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;

namespace Lists
{
	public class DanhMucTaiKhoanAll : DanhMucDoiTuong, IEnumerable 
	{
		private static DanhMucTaiKhoanAll _Instance;

		public static DanhMucTaiKhoanAll Instance 
		{
			get 
			{
				if (_Instance == null)
				{
					DanhMucTaiKhoanAll instance = new DanhMucTaiKhoanAll();
					// Adding a row with an existing SoHieu to this table fails because of this
					// constraint.
					UniqueConstraint uniConstraint = new UniqueConstraint(instance.DataTable.Columns["SoHieu"]);
					instance.DataTable.Constraints.Add(uniConstraint);
					instance.DataView = instance.DataTable.DefaultView;
					instance.DataView.Sort = "SoHieu";
					_Instance = instance;
				}
				return _Instance;
			}
		}

        public override string TableName
        {
            get
            {
                return "TaiKhoanAll";
            }
        }

        #region DanhMucDoiTuong Members

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        
        /// <summary>
        /// Protected, so code outside the class and its subclasses gets instances only through
        /// Instance, Filter and the other static methods.
        /// </summary>
        protected DanhMucTaiKhoanAll():base()
        {
        }
        public TaiKhoan this[int index]
        {
            get
            {
                // Bounded by DataView.Count, so on a filtered object only rows in the filter are
                // reachable, in the view's sort order.
                if (0 <= index && index < this.DataView.Count)
                {
                    return new TaiKhoan(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        public TaiKhoan NewDoiTuong()
        {
            // Uses this object's DataTable; the row is not in the table until the caller adds it.
            return new TaiKhoan(this.DataTable.NewRow());
        }
        public TaiKhoan GetByProperty(string property, object value)	
		{
            try
            {
                DataRow[] rows =GetDataRows(property, value);
                if (rows.Length > 0) return new TaiKhoan(rows[0]);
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
        public TaiKhoan GetBySoHieu(string soHieu)
        {
            try
            {
                // When no row has the given SoHieu, the [0] access throws and the catch rethrows
                // it as a plain Exception, so callers get an exception rather than null.
                return new TaiKhoan(DataTable.Select(string.Format("SoHieu = '{0}'", soHieu))[0]);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
		public TaiKhoan GetByID(Guid objID)
		{
			return this.GetByProperty("ID",objID);
		}		
			
		public static DanhMucTaiKhoanAll Filter(string filterExpression)
		{
			try 
			{
				DanhMucTaiKhoanAll retVal = new DanhMucTaiKhoanAll();
				// Sorted by SoHieu like the shared view, so filtered lists keep the same order as
				// Instance.
				DataView dataView = new DataView(
					DanhMucTaiKhoanAll.Instance.DataTable,
					filterExpression,
					"SoHieu",
					DataViewRowState.CurrentRows);
				retVal.DataView = dataView;
				return retVal;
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
        /// Each set flag appends its own clause, and the clauses are joined by AND, so combining
        /// flags narrows the result. TienMat with TienGuiNganHang keeps only SoHieu starting 112,
        /// and NoiBang with Cap1 gives (SoHieu NOT LIKE '0%') AND (TaiKhoanChaID IS NULL). With no
        /// flag set, the filter stays empty and all rows are returned.
        /// </summary>
        public static DanhMucTaiKhoanAll GetByLoaiTaiKhoan(LoaiTaiKhoan loaiTaiKhoan)
        {
            try
            {
                string strFilter = "";

                if ((loaiTaiKhoan & LoaiTaiKhoan.NoiBang) > 0)
                {
                    strFilter += "(SoHieu NOT LIKE '0%') AND ";
                }
                //Tạm ứng
                if ((loaiTaiKhoan & LoaiTaiKhoan.TienMat) > 0)
                {
                    strFilter += "(SoHieu LIKE '11%') AND ";
                }
                //Tiền gửi ngân hàng
                if ((loaiTaiKhoan & LoaiTaiKhoan.TienGuiNganHang) > 0)
                {
                    strFilter += "(SoHieu LIKE '112%') AND ";
                }
                //Thanh toán thuế GTGT của HH mua vào
                if ((loaiTaiKhoan & LoaiTaiKhoan.ThueDauRa) > 0)
                {
                    strFilter += "(SoHieu LIKE '3331%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.ThueDauVao) > 0)
                {
                    strFilter += "(SoHieu LIKE '133%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.Thue) > 0)
                {
                    strFilter += "(SoHieu LIKE '133%' OR SoHieu LIKE '333%') AND ";
                }
                //Tài sản cố định hữu hình
                if ((loaiTaiKhoan & LoaiTaiKhoan.NguyenGiaTaiSanCoDinh) > 0)
                {
                    strFilter += "(SoHieu  LIKE '211%' OR  SoHieu  LIKE '212%'  OR SoHieu  LIKE '213%' ) AND ";
                }
                //Tài sản cố định vô hình
                if ((loaiTaiKhoan & LoaiTaiKhoan.HaoMonTaiSanCoDinh) > 0)
                {
                    strFilter += "(SoHieu  LIKE '214%') AND ";
                    
                }
                //Doanh thu bán hàng
                if ((loaiTaiKhoan & LoaiTaiKhoan.GiamGiaTraLai) > 0)
                {
                    strFilter += "(SoHieu  LIKE '53%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.CongNo) > 0)
                {
                    strFilter += "(SoHieu LIKE '331%' OR SoHieu  LIKE '3388%' OR SoHieu  LIKE '111%' OR SoHieu LIKE '112%'  OR SoHieu LIKE '421%' OR SoHieu LIKE '141%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.GhiNoBanHang) > 0)
                {
                    strFilter += "(SoHieu LIKE '111%' OR  SoHieu LIKE '131%' OR SoHieu LIKE '118%') AND ";

                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.Kho) > 0)
                {
                    strFilter += "(SoHieu LIKE '152%' OR SoHieu LIKE '153%' OR SoHieu LIKE '155%' OR SoHieu LIKE '1561%' ) AND ";

                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.GiaMuaHangHoa) > 0)
                {
                    strFilter += "(SoHieu LIKE '1561%' ) AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.DoanhThu) > 0)
                {
                    strFilter += "(SoHieu  LIKE '5%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.DoanhThuHangHoa) > 0)
                {
                    strFilter += "(SoHieu  LIKE '5111%' OR SoHieu  LIKE '5121%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.DoanhThuDichVu) > 0)
                {
                    strFilter += "(SoHieu  LIKE '5113%' OR SoHieu  LIKE '5123%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.GiaVon) > 0)
                {
                    strFilter += "(SoHieu  LIKE '632%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.TheoDoiChiTietCongNo) > 0)
                {
                    strFilter += "(LaTaiKhoanCongNo = 1) AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.ChiPhi) > 0)
                {
                    strFilter += "(SoHieu  LIKE '62%') AND ";
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.TaiKhoanCapThapNhat) > 0)
                {
                    // Collects each distinct TaiKhoanChaID from the whole shared table, not just a
                    // filtered view, so this clause keeps only accounts that are no other row's
                    // parent.
                    string s = "ID NOT IN (";
                    // The Hashtable keys stop a parent from being listed twice when it has several
                    // children.
                    Hashtable ht = new Hashtable();
                    foreach (DataRow row in DanhMucTaiKhoanAll.Instance.DataTable.Rows)
                    {
                        if (row["TaiKhoanChaID"] is Guid)
                        {
                            if (!ht.ContainsKey((Guid)row["TaiKhoanChaID"]))
                            {
                                // Each GUID is written as a CONVERT to System.Guid so the DataView
                                // expression compares it against ID as a Guid rather than as a
                                // string.
                                s += "CONVERT('{" + (Guid)row["TaiKhoanChaID"] + "}','System.Guid'), ";
                                ht.Add((Guid)row["TaiKhoanChaID"], null);
                            }
                        }
                    }

                    if (s.EndsWith(", "))
                    {
                        // Drops the final comma and space, closes the list and adds the joining
                        // AND that the other clauses also end with.
                        s = s.Substring(0, s.Length - 2) + ") AND ";
                    }

                    strFilter += s;
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.Cap1) > 0)
                {
                    strFilter += "(TaiKhoanChaID IS NULL) AND ";
                    
                }
                if ((loaiTaiKhoan & LoaiTaiKhoan.TheoDoiNgoaiTe) > 0)
                {
                    strFilter += "(SoHieu LIKE '1112%' OR SoHieu LIKE '1122%' OR SoHieu LIKE '1132%') AND ";

                }
                // Removes the last five characters, the trailing " AND ", so the expression is
                // complete before it reaches Filter.
                if (strFilter.EndsWith(" AND ")) strFilter = strFilter.Substring(0, strFilter.Length - 5);
                return Filter(strFilter);

            }
            catch (SqlException ex)
            {
                // SQL errors are turned into a CustomException carrying the message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucTaiKhoanAll GetByParent(Guid taiKhoanChaID)
        {
            try
            {
                // Matches rows whose TaiKhoanChaID equals the given ID exactly, so only direct
                // children are returned, sorted by SoHieu.
                string strFilter = string.Format("TaiKhoanChaID = '{0}'", taiKhoanChaID);
                return Filter(strFilter);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        public static DanhMucTaiKhoanAll GetAll()
        {
            return Instance;    
        }
        #endregion
        #region Phuongthuc
        public bool ContainsTaiKhoanID(Guid taiKhoanID)
        {
            try
            {
                // DataView.Find searches only on the sort key, so the view is re-sorted by ID
                // first. On Instance this is the shared default view, which stays sorted by ID
                // afterwards and so changes the order the indexer and enumeration return.
                this.DataView.Sort = "ID";
                // Find returns -1 when no row in this view has the ID.
                int index = this.DataView.Find(taiKhoanID);
                if (index == -1) return false;
                return true;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion
        /// <summary>
		/// Đối tượng xác định việc lặp qua một 
		/// collection TaiKhoan 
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
				// Positions run from -1 to DataView.Count - 1; Current is valid only after
				// MoveNext has returned true, and each read builds a new TaiKhoan.
				if(_Position < _Dstk.DataView.Count-1) 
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
					return new TaiKhoan(_Dstk.DataView[_Position].Row);
				}
			}
		}
	}
}
