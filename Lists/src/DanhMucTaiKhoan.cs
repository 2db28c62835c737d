/*
 * Keeps the account list as one shared, DataTable-backed instance with a unique, SoHieu-sorted
 * view, plus lookups and static filters that return new list objects viewing that same table.
 * Static queries build DataTable filter-expression strings and pass them to Filter, which wraps a
 * new DataView over Instance.DataTable; indexing and enumeration then walk that view.
 * GetByLoaiTaiKhoan turns a flags value into AND-joined conditions on account-number prefixes and
 * parent links. The hierarchy helpers call Filter repeatedly to follow parent/child links through
 * TaiKhoanChaID. Errors other than CustomException are rethrown as plain Exception with only the
 * message kept.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	/// <summary>
	/// Instances come only from Instance or from Filter, since the constructor is protected and
	/// outside code cannot create other lists directly.
	/// </summary>
	public class DanhMucTaiKhoan : DanhMucDoiTuong, IEnumerable
	{
		/// <summary>
		/// Hàm cho IEnumerable
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumeration walks this object's DataView, so a filtered list yields only its
			// filtered rows, in the view's current sort order.
			return new TokenEnumerator(this);
		}

		/// <summary>
		/// Shared list built on first access to Instance; Filter and every static query read its
		/// DataTable.
		/// </summary>
		private static DanhMucTaiKhoan _Instance;

		public static DanhMucTaiKhoan Instance
		{
			get
			{
				// Uses lazy initialization.
				// Note: if there are multiple threads that can access
				// _Instance, this is not safe!
				if (_Instance == null)
				{
					DanhMucTaiKhoan instance = new DanhMucTaiKhoan();
					// The unique constraint makes adding a second row with an existing account
					// number throw, so GetBySoHieu can rely on at most one match. If it throws on
					// loaded data, no instance is kept.
					UniqueConstraint uc = new UniqueConstraint(instance.DataTable.Columns["SoHieu"]);
					instance.DataTable.Constraints.Add(uc);
					// Sorting the default view by SoHieu sets the order that indexing and
					// enumeration on the shared list follow.
					instance.DataView = instance.DataTable.DefaultView;
					instance.DataView.Sort = "SoHieu";
					_Instance = instance;
				}
				return _Instance;
			}
		}

		protected DanhMucTaiKhoan()
		{
		}

		public override string TableName
		{
			get{return "TaiKhoan";}
		}
		
		/// <summary>
		/// Reads this.DataView, so on an object returned by Filter the index walks the same
		/// filtered, sorted rows as Count and enumeration. Out-of-range index gives null rather
		/// than throwing.
		/// </summary>
		public TaiKhoan this[int index]
		{
			get
			{
				if(index >= 0 && index < this.DataView.Count)
				{
					return new TaiKhoan(this.DataView[index].Row);
				}
				return null;
			}
		}
		public TaiKhoan NewDoiTuong()
		{
			// The row gets the table's schema but is not added to the table; it shows up in lists
			// or lookups only after the caller adds it.
			return new TaiKhoan(this.DataTable.NewRow());
		}
		public TaiKhoan GetByProperty(string property, object value)
		{
			try
			{
				// GetDataRows may match several rows; only the first is wrapped, and null comes
				// back when none match.
				DataRow[] rows = this.GetDataRows(property, value);
				if (rows.Length > 0) return new TaiKhoan(rows[0]);
				return null;
			}
			catch(Exception ex)
			{
                // A CustomException passes through unchanged; any other error is replaced by a
                // plain Exception carrying only the message, so the original type and inner
                // exception are lost.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}

		public TaiKhoan GetBySoHieu(string soHieu)
		{
			try
			{
				 // Single quotes are doubled so the value stays inside the literal, e.g. O'1
				 // becomes 'O''1'. Select searches the whole table, not this object's view; with
				 // no match, indexing [0] fails and surfaces as a plain Exception rather than
				 // null.
				 return new TaiKhoan(this.DataTable.Select(string.Format("SoHieu = '{0}'", soHieu.Replace("'", "''")))[0]);
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
			}
		}

		public TaiKhoan GetByID(Guid objID)
		{
			// Matches on the ID column through GetByProperty, so a missing ID gives null.
			return  	(TaiKhoan)this.GetByProperty("ID", objID);
		}

		public static DanhMucTaiKhoan Filter(string filterExpression)
		{
			try
			{
				// The new object's view reads Instance.DataTable, so it reflects later changes to
				// the shared table; CurrentRows leaves out deleted rows and shows current values
				// of modified ones. An invalid expression throws here and comes out as a plain
				// Exception.
				DanhMucTaiKhoan dstk = new DanhMucTaiKhoan();
				dstk.DataView = new DataView(Instance.DataTable, filterExpression, "SoHieu" , DataViewRowState.CurrentRows);
				return dstk;
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}
		
		public static DanhMucTaiKhoan GetByLoaiTaiKhoan(LoaiTaiKhoan loaiTaiKhoan)
		{
			try
			{
				// Each flag set in loaiTaiKhoan appends one parenthesized condition followed by
				// AND, so combined flags narrow the result: TienMat plus Cap1 gives (SoHieu LIKE
				// '11%') AND (TaiKhoanChaID IS NULL). With no matching flag the string stays empty
				// and Filter returns every current row.
				string filterExpression = "";
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.NoiBang) > 0)
				{
					filterExpression += "(SoHieu NOT LIKE '0%') AND ";
					
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.TienMat) > 0)
				{
					filterExpression += "(SoHieu LIKE '11%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.TienGuiNganHang) > 0)
				{
					filterExpression += "(SoHieu LIKE '112%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.ThueDauRa) > 0)
				{
					filterExpression += "(SoHieu LIKE '3331%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.ThueDauVao) > 0)
				{
					filterExpression += "(SoHieu LIKE '133%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.Thue) > 0)
				{
					filterExpression += "(SoHieu LIKE '133%' OR SoHieu LIKE '333%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.NguyenGiaTaiSanCoDinh) > 0)
				{
					filterExpression += "(SoHieu  LIKE '211%' OR  SoHieu  LIKE '212%'  OR SoHieu  LIKE '213%' ) AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.HaoMonTaiSanCoDinh) > 0)
				{
					filterExpression += "(SoHieu  LIKE '214%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.GiamGiaTraLai) > 0)
				{
					filterExpression += "(SoHieu  LIKE '53%') AND ";
				}
                if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.CongNo) > 0)
				{
					filterExpression += "(SoHieu LIKE '331%' OR SoHieu  LIKE '3388%' OR SoHieu  LIKE '111%' OR SoHieu LIKE '112%'  OR SoHieu LIKE '421%' OR SoHieu LIKE '141%') AND ";
				}
                if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.GhiNoBanHang) > 0)
				{
					filterExpression += "(SoHieu LIKE '111%' OR  SoHieu LIKE '131%' OR SoHieu LIKE '118%') AND ";
				}
                if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.Kho) > 0)
				{
					filterExpression += "(SoHieu LIKE '152%' OR SoHieu LIKE '153%' OR SoHieu LIKE '155%' OR SoHieu LIKE '1561%' ) AND ";
				}
                if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.GiaMuaHangHoa) > 0)
				{
					filterExpression += "(SoHieu LIKE '1561%' ) AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.DoanhThu) > 0)
				{
					filterExpression += "(SoHieu  LIKE '5%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.DoanhThuHangHoa) > 0)
				{
					filterExpression += "(SoHieu  LIKE '5111%' OR SoHieu  LIKE '5121%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.DoanhThuDichVu) > 0)
				{
					filterExpression += "(SoHieu  LIKE '5113%' OR SoHieu  LIKE '5123%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.GiaVon) > 0)
				{
					filterExpression += "(SoHieu  LIKE '632%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.TheoDoiChiTietCongNo) > 0)
				{
					filterExpression += "(LaTaiKhoanCongNo = 1) AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.ChiPhi) > 0)
				{
					filterExpression += "(SoHieu  LIKE '62%') AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.TaiKhoanCapThapNhat) > 0)
				{
					// Collects each distinct parent ID into an ID NOT IN list, so only accounts
					// that no row names as parent remain; rows with a null parent fail the Guid
					// test and add nothing.
					string filter = "ID NOT IN (";
                    // Remembers parents already written, so a parent with many children is listed
                    // once.
                    Hashtable ht = new Hashtable();
					foreach (DataRow row in Instance.DataTable.Rows)
					{
						if (row["TaiKhoanChaID"] is Guid )
						{
                            if (!ht.ContainsKey((Guid)row["TaiKhoanChaID"]))
                            {
                                // Each Guid is written as a string literal passed through CONVERT
                                // to System.Guid, so it compares as a Guid against the ID column.
                                filter += "CONVERT('{" + ((Guid)row["TaiKhoanChaID"]).ToString() + "}','System.Guid'), ";
                                ht.Add((Guid)row["TaiKhoanChaID"], null);
                            }
						}
					}
					if (filter.EndsWith(", ")) 
					{
						filter = filter.Substring(0, filter.Length - 2) + ")";
					}
					filterExpression += filter + " AND ";
				}
				if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.Cap1) > 0)
				{
					filterExpression += "(TaiKhoanChaID IS NULL) AND ";
				}
                if ((((int)loaiTaiKhoan) & (int)LoaiTaiKhoan.TheoDoiNgoaiTe) > 0)
                {
                    filterExpression += "(SoHieu LIKE '1112%' OR SoHieu LIKE '1122%' OR SoHieu LIKE '1132%') AND ";
                }
				// Removes the trailing five-character " AND " left by the last appended condition.
				if (filterExpression.EndsWith(" AND ")) filterExpression = filterExpression.Substring(0, filterExpression.Length - 5);
				return DanhMucTaiKhoan.Filter(filterExpression);
			}
			catch(SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}


		public static DanhMucTaiKhoan GetByParent(Guid taiKhoanChaID)
		{
			try
			{
				// Matches direct children only; rows whose TaiKhoanChaID is null never match.
				string filterExpression = string.Format("TaiKhoanChaID = '{0}'", taiKhoanChaID);
				return DanhMucTaiKhoan.Filter(filterExpression);
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}
		// Hàm nay su dung dể tim danh sach cac con cua cha v con cua cac con
		public static DanhMucTaiKhoan GetAllFamilyByParent(Guid taiKhoanChaID)
		{
			try
			{
				// Walks two levels: for each direct child it adds that child's own children if
				// there are any, or the child itself if there are none. E.g. parent P with child A
				// (no children) and child B (children B1, B2) yields ID IN (A, B1, B2); B itself
				// and deeper descendants are not added.
				string filterExpression = "ID IN (";
				string strFilter = string.Format("TaiKhoanChaID = '{0}'", taiKhoanChaID);
				if( DanhMucTaiKhoan.Filter(strFilter).Count > 0)
				{
					DanhMucTaiKhoan dancon = DanhMucTaiKhoan.Filter(strFilter);
					foreach (TaiKhoan tkCon in dancon)
					{
						strFilter = string.Format("TaiKhoanChaID = '{0}'", tkCon.ID);
						DanhMucTaiKhoan dancha = DanhMucTaiKhoan.Filter(strFilter);
						if(dancha.Count == 0)
						{
							filterExpression += string.Format("CONVERT('{0}', 'System.Guid'), ", tkCon.ID);
						}
						else
						{
							foreach (TaiKhoan tk in dancha)
							{
								filterExpression += string.Format("CONVERT('{0}', 'System.Guid'), ", tk.ID);							
							}
						}
					}
					if (filterExpression.EndsWith(", ")) filterExpression = filterExpression.Substring(0, filterExpression.Length - 2) + ")";
					
				}
				else 
				{
					// With no children the result is a list holding just the parent account, or an
					// empty list if that ID is absent.
					filterExpression = string.Format("ID = '{0}'", taiKhoanChaID);
				}
					
				return DanhMucTaiKhoan.Filter(filterExpression);
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}

		public static DanhMucTaiKhoan GetAllChildsByParent(Guid taiKhoanChaID)
		{
			try
			{
				// Builds the same two-level ID list as GetAllFamilyByParent, but when the parent
				// has no direct children it returns null instead of a list, so callers must check
				// for null.
				string filterExpression = "ID IN (";
				string strFilter = string.Format("TaiKhoanChaID = '{0}'", taiKhoanChaID);
				if(! (DanhMucTaiKhoan.Filter(strFilter).Count > 0))
				{
					return null;
				}
				DanhMucTaiKhoan dancon = DanhMucTaiKhoan.Filter(strFilter);
				foreach (TaiKhoan tkCon in dancon)
				{
					strFilter = string.Format("TaiKhoanChaID = '{0}'", tkCon.ID);
					DanhMucTaiKhoan dancha = DanhMucTaiKhoan.Filter(strFilter);
					if(dancha.Count == 0)
					{
						filterExpression += string.Format("CONVERT('{0}', 'System.Guid'), ", tkCon.ID);
					}
					else
					{
						foreach (TaiKhoan tk in dancha)
						{
							filterExpression += string.Format("CONVERT('{0}', 'System.Guid'), ", tk.ID);							
						}
					}
				}
				if (filterExpression.EndsWith(", ")) filterExpression = filterExpression.Substring(0, filterExpression.Length - 2) + ")";					
					
				return DanhMucTaiKhoan.Filter(filterExpression);
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}

		public static DanhMucTaiKhoan GetAll()
		{			
			return Instance; 
		}

		public bool ContainsTaiKhoanID(Guid taiKhoanID)
		{
			try
			{
                // DataView.Find searches on the sort key, so the view is re-sorted by ID first.
                // The sort stays ID afterwards, so later indexing and enumeration on this object,
                // including the shared Instance, follow ID order rather than SoHieu order.
                this.DataView.Sort = "ID";
                int index = this.DataView.Find(taiKhoanID);
				if (index == -1) return false;
				return true;
			}
			catch (Exception ex)
			{
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}


		#region CLASS TokenEnumerator
		/// <summary>
		/// Lớp Con cho IEnumerable
		/// </summary>
		private class TokenEnumerator : IEnumerator
		{
			/// <summary>
			/// DataView is read on each call rather than cached, so a view changed during
			/// enumeration shows the change.
			/// </summary>
			private DanhMucDoiTuong _Dstk;
			
			private int _Position = -1;
			
			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				// Advances only while a next row exists; after it returns false the position stays
				// on the last row.
				if (_Position < (_Dstk.DataView.Count - 1))
				{
					_Position ++;
					return true;
				}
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
					
					// Builds a new TaiKhoan on each read. Reading before the first MoveNext uses
					// position -1 and throws.
					return new TaiKhoan(_Dstk.DataView[_Position].Row);
				}
			}
		}
		#endregion		
	}
}
