/*
 * Keeps the goods list (table VatTuHangHoa) in memory as one shared DanhMucVatTuHangHoa and adds
 * direct database queries for prices, costs, sales figures and new barcodes. Instance builds the
 * shared list once. Filter and the GetDanhMuc... methods wrap new DataViews over that same
 * DataTable, so every filtered list sees edits made through Instance, and the reverse. A second
 * cache, VatTuHangHoaForKerDon, holds only active items read through
 * Config.ConnectionStringPMThuoc and is filled on first read or by ReloadVatTuHangHoaForKerDon.
 * The cost methods query ChungTu, KhoanMucChungTu, TonKho and the stock logs, and several fall
 * back to GetGiaThanhToanMuaGanNhatByVTHHID when no positive average comes out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	/// <summary>
	/// The list's rows live in the base class's DataTable and DataView. The non-generic IEnumerable
	/// lets foreach walk the DataView in its current sort and filter, yielding VatTuHangHoa
	/// objects.
	/// </summary>
	public class DanhMucVatTuHangHoa : DanhMucDoiTuong, System.Collections.IEnumerable
	{
		/// <summary>
		/// Shared list, built lazily by Instance and null until the first read. Every Filter result
		/// points its DataView at this object's DataTable.
		/// </summary>
		private static DanhMucVatTuHangHoa _Instance;
        /// <summary>
        /// Separate cache of active items (TrangThai 1 or NULL) read through
        /// Config.ConnectionStringPMThuoc. The ...ForKeDon lookups search it. It is null until the
        /// first read or a reload.
        /// </summary>
        private static DataTable _VatTuHangHoaForKerDon;
		public static DanhMucVatTuHangHoa Instance
		{
			get
			{
				// The object is created on first access only. Later reads return the same object,
				// so the constraint and sort below are set once.
				if (_Instance == null) //new instance
				{
					_Instance = new DanhMucVatTuHangHoa();
					// With this constraint, any later add or change that gives two rows the same
					// Ma throws. If the loaded table already holds a duplicate Ma, this Add itself
					// throws.
					UniqueConstraint uniqueConstraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
					_Instance.DataTable.Constraints.Add(uniqueConstraint);

					// The list's DataView is the table's DefaultView, so a sort or filter set
					// through DataView also shows in DataTable.DefaultView.
					_Instance.DataView = _Instance.DataTable.DefaultView;
					// Sorting by Ten sets the order used by the indexer and the enumerator.
					_Instance.DataView.Sort = "Ten";
				}                                                
                
				return _Instance;
			}
		}

        public static DataTable VatTuHangHoaForKerDon
        {
            get
            {
                // The table loads on first read only. After that the cached table is returned
                // until ReloadVatTuHangHoaForKerDon replaces it.
                if (_VatTuHangHoaForKerDon == null) //new instance
                {
                    // Uses the PMThuoc connection string, not LocalSettings.ConnectString, which
                    // most other queries here use.
                    ReloadVatTuHangHoaForKerDon(Config.ConnectionStringPMThuoc);                    
                }

                return _VatTuHangHoaForKerDon;
            }
        }


        /// <summary>
        /// Replaces the ForKeDon cache with a fresh read of active items ordered by Ten. The old
        /// table object is dropped, so a caller still holding it keeps the old rows.
        /// </summary>
        public static void ReloadVatTuHangHoaForKerDon(string strConnection)
        {
            SqlConnection con = new SqlConnection(strConnection);
            try
            {
                con.Open();
                // A NULL TrangThai counts as active here, so items never given a state are still
                // listed.
                string SQL = string.Format("SELECT * FROM VatTuHangHoa WHERE (TrangThai = 1 OR TrangThai IS NULL) ORDER BY Ten");

                _VatTuHangHoaForKerDon = CommonLib.GetDataBySql(SQL, strConnection);
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other error is rethrown as a
                // plain Exception carrying only its message; the same pattern repeats in many
                // methods below.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Builds a DataTable.Select expression "property = value" and runs it on the ForKeDon
        /// cache, not on the shared list.
        /// </summary>
        protected DataRow[] GetDataRowsForKeDon(string property, object value)
        {
            string filterExpression = "";
            if (value is string)
            {
                // Quotes are doubled so the text stays one literal: the value A'B gives the filter
                // Ten = 'A''B'.
                value = (value as string).Replace("'", "''");
                filterExpression = string.Format("{0} = '{1}'", property, value);
            }
            else if (value is Guid)  //kieu Guid
            {

                // A Guid is written quoted in its default hyphenated form, as in ID = '<guid>'.
                filterExpression = string.Format("{0} = '{1}'", property, value);
            }
            else // cac kieu khac
            {
                // Other values go in unquoted through their ToString, so the int 1 gives TrangThai
                // = 1. A value whose text is not a valid literal makes Select throw.
                filterExpression = string.Format("{0} = {1}", property, value);
            }
            // Reading VatTuHangHoaForKerDon loads the cache on first use. Select returns only
            // current rows, with no sort set here.
            DataRow[] rows = VatTuHangHoaForKerDon.Select(filterExpression);
            return rows;
        }

        /// <summary>
        /// Returns a new VatTuHangHoa around the first row Select returns, or null when nothing
        /// matches.
        /// </summary>
        public VatTuHangHoa GetByPropertyForKeDon(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRowsForKeDon(property, value);

                if (rows.Length > 0)
                {
                    return new VatTuHangHoa(rows[0]);
                }
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }            
        }
        //ham lay object theo ID
        public VatTuHangHoa GetByIDForKeDon(Guid objID)
        {
            // ID lookup in the ForKeDon cache. An item with another TrangThai is not found here,
            // even though the shared list holds it.
            return GetByPropertyForKeDon("ID", objID);
        }
		public override string TableName
		{
			get
			{
				return "VatTuHangHoa";
			}
		}

		/// <summary>
		/// Each foreach gets its own enumerator, so nested loops over the same list do not disturb
		/// each other.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		/// <summary>
		/// Walks the list's DataView by position. It reads DataView at every step instead of
		/// copying it, so a change to the view's rows during a loop changes what is visited.
		/// </summary>
		private class TokenEnumerator : System.Collections.IEnumerator
		{
			private DanhMucDoiTuong _Dstk;
			/// <summary>
			/// -1 means before the first row, so MoveNext must be called once before Current.
			/// </summary>
			private int _Position = -1;

			public TokenEnumerator(DanhMucDoiTuong dstk)
			{
				_Dstk = dstk;
			}

			public bool MoveNext()
			{
				// Count is read on every call, so a row added or removed mid-loop moves the end.
				// With 3 rows, positions 0, 1 and 2 are returned and the fourth call returns
				// false.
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
				// Moves back to before the first row, so the next MoveNext starts again at
				// position 0.
				_Position = -1;
			}

			public object Current
			{
				get
				{
					// Every read builds a new VatTuHangHoa around the row at the current position.
					// Two reads of Current therefore give two different wrapper objects over one
					// row.
					return new VatTuHangHoa(_Dstk.DataView[_Position].Row);
				}
			}
		}

		/// <summary>
		/// Positional access in the DataView's order (Ten, unless the sort or filter was changed).
		/// An out-of-range index gives null instead of throwing.
		/// </summary>
		public VatTuHangHoa this[int index]
		{
			get
			{
				if (index >= 0 && index < this.Count)
				{
					return new VatTuHangHoa(this.DataView[index].Row);
				}
				else
					return null;
			}
		}

		/// <summary>
		/// NewRow gives a row with the table's schema and defaults that is not yet in
		/// DataTable.Rows. The unique Ma check applies only once the row is added.
		/// </summary>
		public VatTuHangHoa NewDoiTuong()
		{
			return new VatTuHangHoa(this.DataTable.NewRow());
		}

		//ham lay object theo ma
		public VatTuHangHoa GetByProperty(string property, object value)
		{
			try
			{
				// GetDataRows is the base class's lookup on this list. When several rows match,
				// such as two items with one Ten, the first row returned wins.
				DataRow[] rows = GetDataRows(property, value);

				if (rows.Length > 0)
				{
					return new VatTuHangHoa(rows[0]);
				}
				return null;
			}
			catch (Exception ex)
			{
				if (ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}            
		}

		//ham lay object theo ID
		public VatTuHangHoa GetByID(Guid objID)
		{
			// ID lookup in the shared list, which holds items of every TrangThai, unlike
			// GetByIDForKeDon.
			return GetByProperty("ID", objID);
		}

		public static DanhMucVatTuHangHoa GetAll()
		{            
			// Returns the shared list itself, not a copy. A filter or sort set on its DataView
			// affects every other caller of Instance.
			return Instance;
		}
        /// <summary>
        /// Fresh read of every item from LocalSettings.ConnectString, independent of the cached
        /// list, with a leading bit column Choose set to 0 on each row.
        /// </summary>
        public static DataTable GetAllCoCotChoose()
        {
            DataTable dt = new DataTable();
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cnn.Open();
                string SQL = string.Format("SELECT CAST(0 AS bit) Choose, A.* \n" +
                                           "FROM VatTuHangHoa A ");
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                dt = new DataTable();

                da.Fill(dt);
                // Sorting the DefaultView and calling ToTable gives a new table whose rows are
                // stored in Ten order, so positional reads follow the sort.
                dt.DefaultView.Sort = "Ten";
                dt = dt.DefaultView.ToTable();
                return dt;
            }
            catch (Exception ex)
            {
                // Any failure, an unreachable database included, gives null instead of an
                // exception, so callers must check for it.
                return null;
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Returns a new list object that owns no rows. Its view reads the shared table through the
        /// filter, sorted by Ten and showing current rows only, so edits through it change
        /// Instance's rows.
        /// </summary>
        public static DanhMucVatTuHangHoa Filter(string filterExpression)
        {
            try
            {
                DanhMucVatTuHangHoa dm = new DanhMucVatTuHangHoa();
                // An invalid filterExpression makes the DataView constructor throw, and the catch
                // below rewraps it.
                dm.DataView = new DataView(Instance.DataTable, filterExpression, "Ten", DataViewRowState.CurrentRows);
                return dm;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucVatTuHangHoa GetDanhMucHangHoaForOTC()
        {
            try
            {
                // A NULL ForOTC counts as OTC, so such items appear in this list and not in the
                // non-OTC one.
                return Filter(string.Format("ForOTC = 1 OR ForOTC is NULL"));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucVatTuHangHoa GetDanhMucHangHoaForNoneOTC()
        {
            try
            {
                // Only an explicit 0 qualifies. Rows with a NULL ForOTC belong to the OTC list.
                return Filter(string.Format("ForOTC = 0"));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

		/// <summary>
		/// Active items (TrangThai = 1) of groups flagged LienQuanDenKho = 1, returned as a Filter
		/// view over the shared list.
		/// </summary>
		public static DanhMucVatTuHangHoa GetDanhMucHangHoaDangSuDung()
		{
            try
            {
                //Lay nhung nhom hang co su dung trong kho
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                // Collects CONVERT('{id}','System.Guid') terms in the DataView expression
                // language, each followed by ", ". The Hashtable keeps a group from being added
                // twice.
                string strNhomHangHoaID = "";
                DanhMucNhomVatTuHangHoa DMNhomHang = DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 1");
                foreach (NhomVatTuHangHoa nhom in DMNhomHang)
                {
                    if (!ht.ContainsKey(nhom.ID))
                    {
                        ht.Add(nhom.ID, null);
                        strNhomHangHoaID = strNhomHangHoaID + "CONVERT('{" + nhom.ID.ToString() + "}','System.Guid'), ";
                    }
                }

                String dkLoc = "";
                // A trailing ", " shows that at least one group was found, and Substring cuts it
                // off. Two groups give IN (CONVERT('{g1}','System.Guid'),
                // CONVERT('{g2}','System.Guid')). With no such group the filter is
                // NhomVatTuHangHoaID IS NULL, which lists ungrouped items of any TrangThai.
                if (strNhomHangHoaID.EndsWith(", "))
                    dkLoc = string.Format("TrangThai = 1 AND NhomVatTuHangHoaID IN ({0})", strNhomHangHoaID.Substring(0, strNhomHangHoaID.Length - 2));
                else
                    dkLoc = "NhomVatTuHangHoaID IS NULL";

                // The filter applies to the shared table, so the result stays live with later
                // edits.
                return Filter(dkLoc);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}
        /// <summary>
        /// Works like GetDanhMucHangHoaDangSuDung, but starts from every group in
        /// DanhMucNhomVatTuHangHoa.Instance, not only stock-keeping ones, and leaves out the groups
        /// excluded below.
        /// </summary>
        public static DanhMucVatTuHangHoa GetDanhMucHangHoaDangSuDungKHONGKemVatTu()
        {
            try
            {
                //Lay nhung nhom hang co su dung trong kho
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                string strNhomHangHoaID = "";
                foreach (NhomVatTuHangHoa nhom in DanhMucNhomVatTuHangHoa.Instance)
                {
                    if (!ht.ContainsKey(nhom.ID))
                    {
                        // Groups whose code is VATTU, in any letter case, and their direct
                        // children are skipped. A grandchild of VATTU is kept, because only one
                        // parent level is checked.
                        if (nhom.Ma.ToUpper().Equals("VATTU") ||
                            (nhom.NhomVatTuHangHoaCha != null && nhom.NhomVatTuHangHoaCha.Ma.ToUpper().Equals("VATTU")))
                        {
                            // continue runs before ht.Add, so a skipped group is never recorded
                            // and adds nothing to the IN list.
                            continue;
                        }

                        ht.Add(nhom.ID, null);
                        strNhomHangHoaID = strNhomHangHoaID + "CONVERT('{" + nhom.ID.ToString() + "}','System.Guid'), ";
                    }
                }

                String dkLoc = "";
                if (strNhomHangHoaID.EndsWith(", "))
                    dkLoc = string.Format("TrangThai = 1 AND NhomVatTuHangHoaID IN ({0})", strNhomHangHoaID.Substring(0, strNhomHangHoaID.Length - 2));
                else
                    dkLoc = "NhomVatTuHangHoaID IS NULL";

                return Filter(dkLoc);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DataTable GetDanhMucHangHoaDangSuDungCoCotChoose()
        {
            DataTable dt = new DataTable();
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cnn.Open();
                string SQL = string.Format("SELECT CAST(0 AS bit) Choose, * \n" + 
                                            "FROM VatTuHangHoa \n" +
                                            "WHERE TrangThai = 1");
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                dt = new DataTable();

                da.Fill(dt);
                dt.DefaultView.Sort = "Ten";
                dt = dt.DefaultView.ToTable();
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                cnn.Close();
            }
        }

		/// <summary>
		/// Items in groups flagged LienQuanDenKho = 0, with no TrangThai condition, so inactive
		/// items are included.
		/// </summary>
		public static DanhMucVatTuHangHoa GetDanhMucDichVu()
		{
            try
            {
                //Lay nhung nhom hang co su dung trong kho
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                string strNhomHangHoaID = "";
                DanhMucNhomVatTuHangHoa DMNhomHang = DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 0");
                foreach (NhomVatTuHangHoa nhom in DMNhomHang)
                {
                    if (!ht.ContainsKey(nhom.ID))
                    {
                        ht.Add(nhom.ID, null);
                        strNhomHangHoaID = strNhomHangHoaID + "CONVERT('{" + nhom.ID.ToString() + "}','System.Guid'), ";
                    }
                }

                String dkLoc = "";
                if (strNhomHangHoaID.EndsWith(", "))
                    dkLoc = string.Format("NhomVatTuHangHoaID IN ({0})", strNhomHangHoaID.Substring(0, strNhomHangHoaID.Length - 2));
                else
                    dkLoc = "NhomVatTuHangHoaID IS NULL";

                return Filter(dkLoc);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
		}

        /// <summary>
        /// Items in stock-keeping groups (LienQuanDenKho = 1) of every TrangThai.
        /// GetDanhMucHangHoaDangSuDung gives the same list limited to TrangThai = 1.
        /// </summary>
        public static DanhMucVatTuHangHoa GetDanhMucHangHoa()
        {
            try
            {
                //Lay nhung nhom hang co su dung trong kho
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                string strNhomHangHoaID = "";
                DanhMucNhomVatTuHangHoa DMNhomHang = DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 1");
                foreach (NhomVatTuHangHoa nhom in DMNhomHang)
                {
                    if (!ht.ContainsKey(nhom.ID))
                    {
                        ht.Add(nhom.ID, null);
                        strNhomHangHoaID = strNhomHangHoaID + "CONVERT('{" + nhom.ID.ToString() + "}','System.Guid'), ";
                    }
                }

                String dkLoc = "";
                if (strNhomHangHoaID.EndsWith(", "))
                    dkLoc = string.Format("NhomVatTuHangHoaID IN ({0})", strNhomHangHoaID.Substring(0, strNhomHangHoaID.Length - 2));
                else
                    dkLoc = "NhomVatTuHangHoaID IS NULL";

                return Filter(dkLoc);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same as the parameterless overload, narrowed to groups whose PhuongPhapTinhGiaTonKhoID
        /// equals the given id.
        /// </summary>
        public static DanhMucVatTuHangHoa GetDanhMucHangHoa(Guid phuongPhapTinhGiaTonKhoID)
        {
            try
            {
                //Lay nhung nhom hang co su dung trong kho
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                string strNhomHangHoaID = "";
                // The Guid goes quoted into the group filter, as in PhuongPhapTinhGiaTonKhoID =
                // '<guid>'.
                DanhMucNhomVatTuHangHoa DMNhomHang = DanhMucNhomVatTuHangHoa.Filter(string.Format("LienQuanDenKho = 1 AND PhuongPhapTinhGiaTonKhoID = '{0}'", phuongPhapTinhGiaTonKhoID));
                foreach (NhomVatTuHangHoa nhom in DMNhomHang)
                {
                    if (!ht.ContainsKey(nhom.ID))
                    {
                        ht.Add(nhom.ID, null);
                        strNhomHangHoaID = strNhomHangHoaID + "CONVERT('{" + nhom.ID.ToString() + "}','System.Guid'), ";
                    }
                }

                String dkLoc = "";
                if (strNhomHangHoaID.EndsWith(", "))
                    dkLoc = string.Format("NhomVatTuHangHoaID IN ({0})", strNhomHangHoaID.Substring(0, strNhomHangHoaID.Length - 2));
                else
                    dkLoc = "NhomVatTuHangHoaID IS NULL";

                return Filter(dkLoc);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Distinct authors read from the database, one column TacGia, in no set order. In SQL,
        /// NULL &lt;&gt; '' is not true, so NULL values are left out along with empty ones.
        /// </summary>
        public static DataTable GetAllTacGia()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cnn.Open();
                string SQL = string.Format("SELECT DISTINCT TacGia FROM VatTuHangHoa WHERE TacGia <> ''");
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Distinct non-empty manufacturers (NhaSanXuat) in one column. NULLs drop out for the same
        /// reason as in GetAllTacGia.
        /// </summary>
        public static DataTable GetAllNhaSanXuat()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cnn.Open();
                string SQL = string.Format("SELECT DISTINCT NhaSanXuat FROM VatTuHangHoa WHERE NhaSanXuat <> ''");
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Distinct non-empty supply sources (NguonCungCap). NULLs are left out as in GetAllTacGia.
        /// </summary>
        public static DataTable GetAllNguonCungCap()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cnn.Open();
                string SQL = string.Format("SELECT DISTINCT NguonCungCap FROM VatTuHangHoa WHERE NguonCungCap <> '' ");
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Distinct non-empty units (DonViTinh). NULLs are left out as in GetAllTacGia.
        /// </summary>
        public static DataTable GetAllDonViTinh()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cnn.Open();
                string SQL = string.Format("SELECT DISTINCT DonViTinh FROM VatTuHangHoa WHERE DonViTinh <> ''");
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Finds the active item (TrangThai = 1) with this code in the shared table, through a
        /// temporary view.
        /// </summary>
        public static VatTuHangHoa GetByMaInHangHoaDangSuDung(string ma)
        {
            try
            {
                DanhMucVatTuHangHoa dm = new DanhMucVatTuHangHoa();
                string filter = string.Format("Ma = '{0}' AND TrangThai = 1", ma);
                dm.DataView = new DataView(Instance.DataTable, filter, "Ten", DataViewRowState.CurrentRows);
                // ToTable copies the matching rows into a new table, so the returned object wraps
                // a copy and edits to it do not reach the shared list. With no match, Rows[0]
                // throws and the catch returns null.
                DataRow r = dm.DataView.ToTable().Rows[0];
                
                if (r != null)
                {
                    return new VatTuHangHoa(r);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Every failure, a missing row or an invalid filter, ends here as null.
                return null;
            }
        }
        /// <summary>
        /// Same as GetByMaInHangHoaDangSuDung, but matches the GhiChu column. The parameter named
        /// ma holds the GhiChu text.
        /// </summary>
        public static VatTuHangHoa GetByGhiChuInHangHoaDangSuDung(string ma)
        {
            try
            {
                DanhMucVatTuHangHoa dm = new DanhMucVatTuHangHoa();
                string filter = string.Format("GhiChu = '{0}' AND TrangThai = 1", ma);
                dm.DataView = new DataView(Instance.DataTable, filter, "Ten", DataViewRowState.CurrentRows);
                DataRow r = dm.DataView.ToTable().Rows[0];

                if (r != null)
                {
                    return new VatTuHangHoa(r);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public static DanhMucVatTuHangHoa GetHangHoaTheoNhomHang(Guid nhomVatTuHangHoa)
        {
            try
            {
                // All items of one group, of any TrangThai, as a live view over the shared table.
                return Filter(string.Format("NhomVatTuHangHoaID = '{0}'", nhomVatTuHangHoa));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Items found on lines (KhoanMucChungTu) of documents whose ChungTuGocID points to a
        /// purchase invoice (LoaiChungTu code HoaDonMuaHang) of the given partner.
        /// </summary>
        public static DataTable GetDanhMucHangMuaTuNhaCungCap(Guid doiTuongNghiepVu1ID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                string SQL;
                // The chain runs from the partner's invoices, to the child documents linked by
                // ChungTuGocID, to their lines, to the items named on those lines.
                SQL = string.Format(@"SELECT * FROM VatTuHangHoa 
WHERE ID in (SELECT VatTuHangHoa1ID FROM KhoanMucChungTu 
            WHERE ChungTuID in (SELECT ChungTuID FROM ChungTu 
                                WHERE ChungTuGocID in(SELECT ChungTuID FROM ChungTu A 
	                                                    WHERE DoiTuongNghiepVu1ID = '{0}' and LoaiChungTuID in 
	                                                    (SELECT ID FROM LoaiChungTu WHERE Ma='HoaDonMuaHang')
                                                   )
                                )
            )", doiTuongNghiepVu1ID);
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                // ToTable after sorting gives rows stored in Ten order.
                dt.DefaultView.Sort = "Ten";
                dt = dt.DefaultView.ToTable();
                return dt;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Same chain as GetDanhMucHangMuaTuNhaCungCap, but for sale invoices (HoaDonBanHang). Here
        /// any failure returns null instead of throwing.
        /// </summary>
        public static DataTable GetDanhMucHangBanTuNhaCungCap(Guid doiTuongNghiepVu1ID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                string SQL;
                SQL = string.Format(@"SELECT * FROM VatTuHangHoa 
WHERE ID in (SELECT VatTuHangHoa1ID FROM KhoanMucChungTu 
            WHERE ChungTuID in (SELECT ChungTuID FROM ChungTu 
                                WHERE ChungTuGocID in(SELECT ChungTuID FROM ChungTu A 
	                                                    WHERE DoiTuongNghiepVu1ID = '{0}' and LoaiChungTuID in 
	                                                    (SELECT ID FROM LoaiChungTu WHERE Ma='HoaDonBanHang')
                                                   )
                                )
            )", doiTuongNghiepVu1ID);
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                dt.DefaultView.Sort = "Ten";
                dt = dt.DefaultView.ToTable();
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Purchase variant limited to items with TrangThai = 1. Errors are rethrown as in the
        /// unfiltered version.
        /// </summary>
        public static DataTable GetDanhMucHangMuaTuNhaCungCap_TruHangKhongDung(Guid doiTuongNghiepVu1ID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                string SQL;
                SQL = string.Format(@"SELECT * FROM VatTuHangHoa 
WHERE TrangThai = 1 AND ID in (SELECT VatTuHangHoa1ID FROM KhoanMucChungTu 
            WHERE ChungTuID in (SELECT ChungTuID FROM ChungTu 
                                WHERE ChungTuGocID in(SELECT ChungTuID FROM ChungTu A 
	                                                    WHERE DoiTuongNghiepVu1ID = '{0}' and LoaiChungTuID in 
	                                                    (SELECT ID FROM LoaiChungTu WHERE Ma='HoaDonMuaHang')
                                                   )
                                )
            )", doiTuongNghiepVu1ID);
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                dt.DefaultView.Sort = "Ten";
                dt = dt.DefaultView.ToTable();
                return dt;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Sale variant limited to TrangThai = 1. Failures give null.
        /// </summary>
        public static DataTable GetDanhMucHangBanTuNhaCungCap_TruHangKhongDung(Guid doiTuongNghiepVu1ID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                string SQL;
                SQL = string.Format(@"SELECT * FROM VatTuHangHoa 
WHERE TrangThai = 1 AND ID in (SELECT VatTuHangHoa1ID FROM KhoanMucChungTu 
            WHERE ChungTuID in (SELECT ChungTuID FROM ChungTu 
                                WHERE ChungTuGocID in(SELECT ChungTuID FROM ChungTu A 
	                                                    WHERE DoiTuongNghiepVu1ID = '{0}' and LoaiChungTuID in 
	                                                    (SELECT ID FROM LoaiChungTu WHERE Ma='HoaDonBanHang')
                                                   )
                                )
            )", doiTuongNghiepVu1ID);
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();

                da.Fill(dt);
                dt.DefaultView.Sort = "Ten";
                dt = dt.DefaultView.ToTable();
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                cnn.Close();
            }
        }


        //PhuongThucThanhToanMuaHang
        public static DataTable GetDanhMucHangMuaDangKyGui(string maPTThanhToanKyGui, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			// Reads from LocalSettings.ConnectString. The method returns null on any failure
			// instead of throwing.
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				// Distinct items on lines of documents made from purchase invoices paid by the
				// payment method whose code is @MaPTThanhToan, with the invoice date between both
				// bounds, inclusive.
				string SQL = 
@"SELECT DISTINCT E.* 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HoaDonMuaHang'  
	INNER JOIN PhuongThucThanhToanMuaHang C ON C.ID = A.PhuongThucThanhToanMuaBanHangID AND C.Ma = @MaPTThanhToan 
	INNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID 
	INNER JOIN VatTuHangHoa E ON E.ID = D.VatTuHangHoa1ID 
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
";
				SqlCommand cmd = new SqlCommand(SQL, cnn);
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@MaPTThanhToan", maPTThanhToanKyGui ?? string.Empty);
                // Both dates are compared with A.Ngay including the time, so an end bound at
                // midnight leaves out the later hours of that day.
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

				SqlDataAdapter da = new SqlDataAdapter();
				da.SelectCommand = cmd;
				DataTable dt = new DataTable();

				da.Fill(dt);
				dt.DefaultView.Sort = "Ten";
				dt = dt.DefaultView.ToTable();
				return dt;
			}
			catch (Exception ex)
			{                
				// Failures give null.
				return null;
			}
			finally
			{
				cnn.Close();
			}
		}

        //NhomVatTuHangHoaID 

        public static DataTable GetDanhMucHangHoaKemNhomHang()
		{
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

			try
			{
				cnn.Open();
				// INNER JOIN leaves out items without a group. Each row gets Choose = 0 and the
				// group's name as TenNhomHangHoa.
				string SQL = string.Format("SELECT CAST(0 AS bit) Choose, A.*, B.Ten TenNhomHangHoa \n" +
											"FROM VatTuHangHoa A INNER JOIN NhomVatTuHangHoa B ON A.NhomVatTuHangHoaID = B.ID ");
				SqlCommand cmd = new SqlCommand(SQL, cnn);
				SqlDataAdapter da = new SqlDataAdapter();
				da.SelectCommand = cmd;
				DataTable dt = new DataTable();

				da.Fill(dt);
				dt.DefaultView.Sort = "Ten";
                dt = dt.DefaultView.ToTable();
				return dt;
			}
			catch (Exception ex)
			{         
				return null;
			}
			finally
			{
				cnn.Close();
			}
		}

		//ham lay object theo ma
		public static VatTuHangHoa GetByMa(string ma)
		{
			try
			{
                // Looks up the code in the shared list, where the unique constraint on Ma lets at
                // most one row match.
                return Instance.GetByProperty("Ma", ma);					
			}
			catch (Exception ex)
			{
				if (ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

        //Lấy giá vốn gần nhất
        public decimal GetGiaVonGanNhatByID(Guid vthhID, Guid khoID, Guid thoiDiemKhoaSoGanNhat)
        {
            // The first choice is Value2 of the latest line on a document made from a sale or
            // purchase invoice. Both kinds count, ordered by invoice date, and khoID does not
            // narrow this first query.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
				SqlCommand cmdDetail = cnn.CreateCommand();
				cmdDetail.CommandText = string.Format(
@"SELECT TOP 1 C.Value2 GiaVonGanNhat 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
                INNER JOIN  KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID  
                INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID 
WHERE C.VatTuHangHoa1ID = '{0}' AND LCT.Ma IN  ('HoaDonBanHang', 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC ", vthhID);
				SqlDataAdapter daDetail = new SqlDataAdapter();
				daDetail.SelectCommand = cmdDetail;
				DataTable dtDetail = new DataTable();
				daDetail.Fill(dtDetail);

				// Value2 must come back as a decimal. A NULL or another type makes the cast throw,
				// and the method returns 0.
				if (dtDetail.Rows.Count > 0)
					return (decimal)dtDetail.Rows[0]["GiaVonGanNhat"];
				else
				{
					// With no invoice line, the method falls back to DonGia of a TonKho row at the
					// given close point. It uses one store when khoID is set, and any store (the
					// first row returned) when khoID is Guid.Empty.
					if (khoID != Guid.Empty)
						cmdDetail.CommandText = string.Format(@"SELECT * FROM TonKho 
WHERE VatTuHangHoaID = '{0}' 
AND KhoID = '{1}'   
AND ThoiDiemKhoaSoID = '{2}' 
", vthhID, khoID, thoiDiemKhoaSoGanNhat);
					else
						cmdDetail.CommandText = string.Format(@"SELECT * FROM TonKho 
WHERE VatTuHangHoaID = '{0}' 
AND ThoiDiemKhoaSoID = '{1}' 
", vthhID, thoiDiemKhoaSoGanNhat);

					daDetail.SelectCommand = cmdDetail;
					// Clear removes the first query's rows, so Rows[0] below can only be a TonKho
					// row.
					dtDetail.Clear();
					daDetail.Fill(dtDetail);
					if (dtDetail.Rows.Count > 0)
						return (decimal)dtDetail.Rows[0]["DonGia"];

					// Neither source had a row, so the cost is 0.
					return decimal.Zero;
				}
            }
            catch
			{
                // Any failure also reports a cost of 0, the same value as having no data.
                return decimal.Zero;
			}
            finally
            {
                cnn.Close();
            }
        }

        //Kiem tra hang da giao dich chua
        public bool? CheckHangHoaDaGiaoDichByID(Guid vthhID)
        {
            // Returns true when the item appears in any TonKho row or on any document line, false
            // when it appears in neither, and null when the query fails.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                // UNION merges equal counts into one row: counts of 3 and 3 give one row and a SUM
                // of 3, not 6. Only the > 0 test below reads SoLan, so the answer is unaffected.
                string SQL = string.Format(
@"SELECT SUM(SL) SoLan FROM ( 
SELECT COUNT(*) SL FROM TonKho WHERE VatTuHangHoaID ='{0}' 
UNION 
SELECT COUNT(*) SL FROM KhoanMucChungTu WHERE  VatTuHangHoa1ID = '{0}' 
) AS TBL ", vthhID);
                SqlCommand cmd = new SqlCommand(SQL, cnn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();
                da.Fill(dt);
                dt = dt.DefaultView.ToTable();
                // SoLan is 0 only when both counts are 0, so true means at least one TonKho row or
                // line exists.
                if (dt.Rows.Count > 0 && dt.Rows[0]["SoLan"] != DBNull.Value && Convert.ToInt32(dt.Rows[0]["SoLan"]) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // null means the check could not be made, which is different from false.
                return null;
            }
            finally
            {
                cnn.Close();
            }
        }

		/// <summary>
		/// Opens its own connection and delegates to the SqlCommand overload. SQL errors become a
		/// CustomException with the text from CustomException.GetSqlExceptionMessage.
		/// </summary>
		public static decimal SoLuongBanRaTrungBinh(Guid vatTuHangHoaID, bool isTheoNgay)
		{
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();
				return SoLuongBanRaTrungBinh(cmd, vatTuHangHoaID, isTheoNgay);
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			finally
			{
				cnn.Close();
			}
		}
		/// <summary>
		/// Average quantity issued (Value1 on PhieuXuatKho lines) per day or per month since the
		/// item's first stock receipt (PhieuNhapKho), up to the server's current time.
		/// </summary>
		public static decimal SoLuongBanRaTrungBinh(SqlCommand cmd, Guid vatTuHangHoaID, bool isTheoNgay)
		{
			try
			{
				string tungay = "";
				if (isTheoNgay)
				{
					// DAY or MONTH goes straight into DATEDIFF as the date part, so the divisor
					// counts days, or month boundaries crossed.
					tungay = "DAY";
				}
				else
				{
					tungay = "MONTH";
				}

				// Example: a first receipt 30 days ago and 300 units issued give TrungBinh = 300 /
				// 30 = 10 per day. With isTheoNgay false and one month boundary crossed, the
				// result is 300. A first receipt today makes DATEDIFF 0, and TrungBinh is 0.
				cmd.CommandText = string.Format(@"DECLARE @NgayNhapDauTien DateTime 
SELECT @NgayNhapDauTien = MIN(Ngay)  
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
	INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID 
WHERE VatTuHangHoa1ID = '{0}' 
	AND C.Ma IN('PhieuNhapKho') 
------------------------------------------------ 
SELECT DATEDIFF({1}, @NgayNhapDauTien, GETDATE()) TongNgayBan, SUM(B.Value1) TongSoLuongBan, 
CASE  
WHEN DATEDIFF({1}, @NgayNhapDauTien, GETDATE()) <= 0 THEN 0  
WHEN DATEDIFF({1}, @NgayNhapDauTien, GETDATE()) > 0 THEN SUM(B.Value1)/DATEDIFF({1}, @NgayNhapDauTien, GETDATE())  
END	TrungBinh
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
	INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID 
WHERE VatTuHangHoa1ID = '{0}' 
	AND C.Ma IN('PhieuXuatKho')", vatTuHangHoaID, tungay);

				cmd.CommandType = CommandType.Text;
				SqlDataAdapter da = new SqlDataAdapter();
				da.SelectCommand = cmd;
				DataTable dt = new DataTable();
				da.Fill(dt);
				// An aggregate without GROUP BY always returns one row, so Rows[0] exists. With no
				// receipt the first date is NULL, no CASE branch applies, and TrungBinh is DBNull.
				// Only a decimal TrungBinh is returned; DBNull or any other numeric type gives 0.
				if (dt != null)
				{
					if (dt.Rows[0]["TrungBinh"] is decimal)
						return (decimal)dt.Rows[0]["TrungBinh"];
				}
				return 0;
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

        //Du tinh so ngay con hang = So luong Con lai / So luong xuat trung binh
        public static decimal DuTinhSoNgayConHangTuSoLuongBanRaTrungBinh(Guid vatTuHangHoaID)
        {
            // Days of stock left = quantity on hand now / average daily issue, so 50 on hand at 10
            // a day gives 5. The result is 0 when the average is 0 or the stock calculation
            // returns null.
            try
            {
                decimal slBanTrungBinh = SoLuongBanRaTrungBinh(vatTuHangHoaID, true);//Số lượng bán mỗi ngày trung bình
                //Tìm số lượng tồn thực tế đầy đủ nhất tính từ thời điểm startDate về trước gần nhất
                TonKho tk = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime.Now, vatTuHangHoaID);
                // The zero test keeps the division from throwing when nothing was issued.
                if (tk != null && slBanTrungBinh != 0)
                    return tk.SoLuong / slBanTrungBinh;
                return decimal.Zero;
            }
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
		}
		/// <summary>
		/// Same estimate run on the caller's command, so both queries share its connection and any
		/// transaction set on it.
		/// </summary>
		public static decimal DuTinhSoNgayConHangTuSoLuongBanRaTrungBinh(SqlCommand cmd, Guid vatTuHangHoaID)
		{
			try
			{
				decimal slBanTrungBinh = SoLuongBanRaTrungBinh(cmd, vatTuHangHoaID, true);//Số lượng bán mỗi ngày trung bình
				//Tìm số lượng tồn thực tế đầy đủ nhất tính từ thời điểm startDate về trước gần nhất
				TonKho tk = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, DateTime.Now, vatTuHangHoaID);
				if (tk != null && slBanTrungBinh != 0)
					return tk.SoLuong / slBanTrungBinh;
				return decimal.Zero;
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

        //Lay gia von nhap trung binh
        public decimal GetGiaVonNhapTrungBinhToanBoCacKhoByID(Guid vthhID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			// Weighted average receipt cost across all stores: (stock value at the close point +
			// value of stock receipts between the dates) / (stock quantity + receipt quantity).
			// Example: 10 in stock at 5 (value 50) plus receipts of 20 worth 130 give 180 / 30 =
			// 6.
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();

                // {0} is the close point id and {1} the item id; the dates go in as parameters.
                // Receipt value comes from Value3 of the lines and quantity from Value1.
                cmd.CommandText = string.Format(
@"SELECT SUM(TongTien)/SUM(TongSL) GiaVonTB
FROM ( 
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien FROM TonKho 
    WHERE VatTuHangHoaID = '{1}' AND ThoiDiemKhoaSoID = '{0}'
    UNION 
    SELECT SUM(B.Value1) TongSL, SUM(B.Value3) TongTien 
    FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
	    INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID -- Xét nhập xuất kho nên k cần biết Chứng từ gốc 
    WHERE LCT.Ma = 'PhieuNhapKho'    
	    AND VatTuHangHoa1ID = '{1}'  
	    AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
) AS TBL ", thoiDiemKhoaSoGanNhatID, vthhID);
				                
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

				SqlDataAdapter daDetail = new SqlDataAdapter();
				daDetail.SelectCommand = cmd;
				DataTable dtDetail = new DataTable();
				daDetail.Fill(dtDetail);
                decimal giaVon = 0;
				// GiaVonTB is NULL when neither part has rows. A NULL or non-decimal value makes
				// the cast throw, which lands in the catch and its purchase-price fallback. A SQL
				// divide by zero ends there too.
				if (dtDetail.Rows.Count > 0)
					giaVon = (decimal)dtDetail.Rows[0]["GiaVonTB"];

                //Nếu giá vốn trung bình = 0 thì lấy luôn GiaMuaGanNhat
                if (giaVon <= decimal.Zero)
                    giaVon = GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);

                return giaVon;
			}
			catch (Exception ex)
			{
                // Every failure returns the latest purchase price instead. If that lookup throws,
                // the exception leaves this method.
                return GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
			}
			finally
			{
				cnn.Close();
			}
		}

        /// <summary>
        /// Same average as GetGiaVonNhapTrungBinhToanBoCacKhoByID, plus the highest and lowest unit
        /// price among TonKho DonGia and receipt Value2, returned as [average, max, min].
        /// </summary>
        public List<decimal> GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(Guid vthhID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();

                cmd.CommandText = string.Format(
@"SELECT SUM(TongTien)/SUM(TongSL) GiaVonTB, MAX(DonGiaMax) DonGiaMax, MIN(DonGiaMin) DonGiaMin
FROM ( 
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien, MAX(DonGia) DonGiaMax, MIN(DonGia) DonGiaMin FROM TonKho 
    WHERE VatTuHangHoaID = '{1}' AND ThoiDiemKhoaSoID = '{0}'
    UNION 
    SELECT SUM(B.Value1) TongSL, SUM(B.Value3) TongTien, MAX(B.Value2) DonGiaMax, MIN(B.Value2) DonGiaMin 
    FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
	    INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID -- Xét nhập xuất kho nên k cần biết Chứng từ gốc 
    WHERE LCT.Ma = 'PhieuNhapKho'    
	    AND VatTuHangHoa1ID = '{1}'  
	    AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
) AS TBL ", thoiDiemKhoaSoGanNhatID, vthhID);

                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

                SqlDataAdapter daDetail = new SqlDataAdapter();
                daDetail.SelectCommand = cmd;
                DataTable dtDetail = new DataTable();
                daDetail.Fill(dtDetail);
                if (dtDetail.Rows.Count > 0)
                {
                    decimal giaVon = 0;
                    decimal donGiaMax = 0;
                    decimal donGiaMin = 0;

                    try
                    {
                        // Convert.ToDecimal throws on DBNull. The empty catch then leaves giaVon
                        // at 0, without the purchase-price fallback.
                        if (dtDetail.Rows.Count > 0)
                            giaVon = Convert.ToDecimal(dtDetail.Rows[0]["GiaVonTB"]);

                        //Nếu giá vốn trung bình = 0 thì lấy luôn GiaMuaGanNhat
                        if (giaVon <= decimal.Zero)
                            giaVon = GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
                    }
                    catch (Exception ex)
                    { }

                    try
                    {
                        donGiaMax = Convert.ToDecimal(dtDetail.Rows[0]["DonGiaMax"]);
                        donGiaMin = Convert.ToDecimal(dtDetail.Rows[0]["DonGiaMin"]);
                    }
                    catch (Exception ex)
                    {
                        donGiaMax = 0;
                        donGiaMin = 0;
                    }
                    // Max and min are kept only as a pair. If either is 0, both are reported as 0,
                    // so max 12 with min 0 gives 0 and 0.
                    if (donGiaMax == 0 || donGiaMin == 0)
                    {
                        donGiaMax = 0;
                        donGiaMin = 0;
                    }

                    // Callers rely on the order: index 0 is the average, 1 the max, 2 the min.
                    return new List<decimal> { giaVon, donGiaMax, donGiaMin };
                }
                else
                {
                    return new List<decimal> { 0, 0, 0 };
                }
            }
            catch (Exception ex)
            {
                // Any failure gives three zeros.
                return new List<decimal> { 0, 0, 0 };
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Store-level average: opens a connection and delegates to the SqlCommand overload. An
        /// exception that escapes the overload's own fallback gives 0 here.
        /// </summary>
        public decimal GetGiaVonNhapTrungBinhToanBoTheoKhoByID(Guid vthhID, Guid khoID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();
                return GetGiaVonNhapTrungBinhToanBoTheoKhoByID(cmd, vthhID, khoID, thoiDiemKhoaSoGanNhatID, ngayBatDau, ngayKetThuc);
            }
            catch (Exception ex)
            {
                return decimal.Zero;
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Average for one store: TonKho rows of that KhoID at the close point, plus stock receipts
        /// whose Kho1ID is that store, between the dates. {0} is the store, {1} the close point,
        /// {2} the item.
        /// </summary>
        public decimal GetGiaVonNhapTrungBinhToanBoTheoKhoByID(SqlCommand cmd, Guid vthhID, Guid khoID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                cmd.CommandText = string.Format(
@"SELECT SUM(TongTien)/SUM(TongSL) GiaVonTB
FROM ( 
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien FROM TonKho 
    WHERE VatTuHangHoaID = '{2}' AND KhoID = '{0}' AND ThoiDiemKhoaSoID = '{1}'
    UNION 
    SELECT SUM(B.Value1) TongSL, SUM(B.Value3)	TongTien 
    FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
	    INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID -- Xét nhập xuất kho nên k cần biết Chứng từ gốc 
    WHERE LCT.Ma = 'PhieuNhapKho'    
	    AND VatTuHangHoa1ID = '{2}' AND A.Kho1ID = '{0}' 
	    AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
) AS TBL ", khoID, thoiDiemKhoaSoGanNhatID, vthhID);

				// Clear removes parameters left on a shared command by an earlier call, so only
				// these two date parameters are sent.
				cmd.Parameters.Clear();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
				cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

				SqlDataAdapter daDetail = new SqlDataAdapter();
				daDetail.SelectCommand = cmd;
				DataTable dtDetail = new DataTable();
				daDetail.Fill(dtDetail);
                decimal giaVon = 0;
                if (dtDetail.Rows.Count > 0)
					giaVon = (decimal)dtDetail.Rows[0]["GiaVonTB"];

                //Nếu giá vốn trung bình = 0 thì lấy luôn GiaMuaGanNhat
                if (giaVon <= decimal.Zero)
                    giaVon = GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
                
                return giaVon;
            }
            catch (Exception ex)
            {
                // Any failure, including a NULL average, returns the latest purchase price.
                return GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
			}
        }

        /// <summary>
        /// Weighted average purchase cost across all stores: close-point stock plus lines of
        /// documents made from purchase invoices (HoaDonMuaHang) dated between the bounds. The date
        /// test applies to the invoice date, A.Ngay.
        /// </summary>
        public decimal GetGiaVonMuaTrungBinhToanBoCacKhoByID(Guid vthhID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();

                cmd.CommandText = string.Format(
@"SELECT SUM(TongTien)/SUM(TongSL) GiaVonTB
FROM ( 
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien FROM TonKho 
    WHERE VatTuHangHoaID = '{1}' AND ThoiDiemKhoaSoID = '{0}'
    UNION 
    SELECT SUM(C.Value1) TongSL, SUM(C.Value3) TongTien 
    FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	    INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
       INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID  
    WHERE LCT.Ma = 'HoaDonMuaHang'    
	    AND VatTuHangHoa1ID = '{1}'  
	    AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
) AS TBL ", thoiDiemKhoaSoGanNhatID, vthhID);
				cmd.Parameters.Clear();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
				cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

				SqlDataAdapter daDetail = new SqlDataAdapter();
				daDetail.SelectCommand = cmd;
				DataTable dtDetail = new DataTable();
				daDetail.Fill(dtDetail);
                decimal giaVon = 0;
                if (dtDetail.Rows.Count > 0)
					giaVon = (decimal)dtDetail.Rows[0]["GiaVonTB"];

                //Nếu giá vốn trung bình = 0 thì lấy luôn GiaMuaGanNhat
                if (giaVon <= decimal.Zero)
                    giaVon = GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
				return giaVon;
            }
            catch (Exception ex)
            {
                // Unlike the receipt-based version, a failure here returns 0, not the latest
                // purchase price.
                return decimal.Zero;
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Purchase-invoice version of the average with the max and min unit price (line Value2),
        /// returned as [average, max, min] under the same zero rules as
        /// GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin.
        /// </summary>
        public List<decimal> GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(Guid vthhID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                cmd.CommandText = string.Format(
@"SELECT SUM(TongTien)/SUM(TongSL) GiaVonTB, MAX(DonGiaMax) DonGiaMax, MIN(DonGiaMin) DonGiaMin
FROM ( 
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien, MAX(DonGia) DonGiaMax, MIN(DonGia) DonGiaMin FROM TonKho 
    WHERE VatTuHangHoaID = '{1}' AND ThoiDiemKhoaSoID = '{0}'
    UNION 
    SELECT SUM(C.Value1) TongSL, SUM(C.Value3) TongTien, MAX(C.Value2) DonGiaMax, MIN(C.Value2) DonGiaMin  
    FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	    INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
       INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID  
    WHERE LCT.Ma = 'HoaDonMuaHang' 
	    AND VatTuHangHoa1ID = '{1}'  
	    AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
) AS TBL ", thoiDiemKhoaSoGanNhatID, vthhID);
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

                SqlDataAdapter daDetail = new SqlDataAdapter();
                daDetail.SelectCommand = cmd;
                DataTable dtDetail = new DataTable();
                daDetail.Fill(dtDetail);
                if (dtDetail.Rows.Count > 0)
                {
                    decimal giaVon = 0;
                    decimal donGiaMax = 0;
                    decimal donGiaMin = 0;

                    try
                    {
                        if (dtDetail.Rows.Count > 0)
                            giaVon = Convert.ToDecimal(dtDetail.Rows[0]["GiaVonTB"]);

                        //Nếu giá vốn trung bình = 0 thì lấy luôn GiaMuaGanNhat
                        if (giaVon <= decimal.Zero)
                            giaVon = GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
                    }
                    catch(Exception ex)
                    { }

                    try
                    {
                        donGiaMax = Convert.ToDecimal(dtDetail.Rows[0]["DonGiaMax"]);
                        donGiaMin = Convert.ToDecimal(dtDetail.Rows[0]["DonGiaMin"]);
                    }
                    catch (Exception ex)
                    {
                        donGiaMax = 0;
                        donGiaMin = 0;
                    }
                    if (donGiaMax == 0 || donGiaMin == 0)
                    {
                        donGiaMax = 0;
                        donGiaMin = 0;
                    }

                    return new List<decimal> { giaVon, donGiaMax, donGiaMin};
                }
                else
                {
                    return new List<decimal> { 0, 0, 0 };
                }
            }
            catch (Exception ex)
            {
                return new List<decimal> { 0, 0, 0 };
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Opens a connection and delegates. Returns 0 when the delegate throws past its own
        /// fallback.
        /// </summary>
        public decimal GetGiaVonMuaTrungBinhToanBoTheoKhoByID(Guid vthhID, Guid khoID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();
                return GetGiaVonMuaTrungBinhToanBoTheoKhoByID(cmd, vthhID, khoID, thoiDiemKhoaSoGanNhatID, ngayBatDau, ngayKetThuc);

			}
			catch (Exception ex)
			{
                return decimal.Zero;
            }
			finally
			{
				cnn.Close();
			}
		}

        /// <summary>
        /// Purchase average for one store. The store test applies to the invoice's Kho1ID, not to
        /// the child document holding the lines.
        /// </summary>
        public decimal GetGiaVonMuaTrungBinhToanBoTheoKhoByID(SqlCommand cmd, Guid vthhID, Guid khoID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            try
            {
                cmd.CommandText = string.Format(
@"SELECT SUM(TongTien)/SUM(TongSL) GiaVonTB
FROM ( 
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien FROM TonKho 
    WHERE VatTuHangHoaID = '{2}' AND KhoID = '{0}' AND ThoiDiemKhoaSoID = '{1}'
    UNION 
    SELECT SUM(C.Value1) TongSL, SUM(C.Value3) TongTien 
    FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	    INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
       INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID  
    WHERE LCT.Ma = 'HoaDonMuaHang' 
	    AND VatTuHangHoa1ID = '{2}' AND A.Kho1ID = '{0}' 
	    AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
) AS TBL ", khoID, thoiDiemKhoaSoGanNhatID, vthhID);
				cmd.Parameters.Clear();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
				cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

				SqlDataAdapter daDetail = new SqlDataAdapter();
				daDetail.SelectCommand = cmd;
				DataTable dtDetail = new DataTable();
				daDetail.Fill(dtDetail);

                decimal giaVon = 0;
                if (dtDetail.Rows.Count > 0)
				    giaVon = (decimal)dtDetail.Rows[0]["GiaVonTB"];

                //Nếu giá vốn trung bình = 0 thì lấy luôn GiaMuaGanNhat
                if (giaVon <= decimal.Zero)
                    giaVon = GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);

                return giaVon;
            }
            catch (Exception ex)
            {
                // Failures return the latest purchase price.
                return GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
            }
        }

        //Lấy giá vốn và tiền lãi theo hàng hóa trong khoảng thời gian
        public static DataTable GetGiaVonLaiLoNhanh(DateTime thoiDiemDau, DateTime thoiDiemCuoi, string vatTuHangHoaCondition)
        {
            // The cost window starts at the latest balance close before thoiDiemDau. Its TonKho
            // rows give the opening stock value, and purchases from its time up to thoiDiemCuoi
            // are added.
            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemDau);
            // Without such a close, the latest close point before now is used. If that is also
            // null, reading thoiDiemKhoaSo.ID below throws.
            if (thoiDiemKhoaSo == null)
                thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);

            // Average cost per item is (stock value + purchase value) / quantity. An item with no
            // quantity takes the latest PhieuNhapKho unit price (TongSL 1, TongTien Value2), and a
            // result not above 0 is replaced by GiaBia * 0.7. Both conditions here are always-true
            // placeholders for {1} and {2}.
            string dieuKienTonKho = "1=1";
            // Wholesale figures come from HoaDonBanHang, retail from HoaDonBanLe and returns from
            // HangBanTraLai, each summing line Value1 (quantity) and Value7 (amount paid) on
            // documents made from those invoices. The doctor discount is Value9 * Value1 on
            // invoices that name a HoTenBacSy.
            string dieuKienChungTu = "1=1";
            // cotTienLai fills {7}, the last columns. The wholesale and retail profit columns
            // above it both use the combined average price of the two channels, minus that
            // channel's doctor discount.
            string cotTienLai = "";
            // For periods ending at or after a fixed cutoff moment, returns are priced at their
            // own average return price and shown as a separate TienLaiTraLai. Before that moment,
            // returns simply reduce the sold quantity.
            if (thoiDiemCuoi >= new DateTime(2020, 1, 2, 8, 0, 0))
            {
                // Example: 10 sold for 1000 in total (average 100), cost 60, and 2 returned for
                // 200 give TienLaiBan = (100 - 60) * 10 = 400, TienLaiTraLai = (-100 + 60) * 2 =
                // -80, and TienLai = 320.
                cotTienLai =
                    "\t(ISNULL((ISNULL(GiaThanhToanBanBuon,0) + ISNULL(GiaThanhToanBanLe,0)) / NULLIF((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0)),0),0)  \n" +
                    "\t\t- CASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END) *  ((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0))) TienLaiBan, \n" +
                    "\t(ISNULL(-ISNULL(GiaThanhToanTraLai,0) / NULLIF(ISNULL(SoLuongTraLai,0),0),0)  \n" +
                    "\t\t+ CASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END) *  (ISNULL(SoLuongTraLai,0)) TienLaiTraLai, \n" +
                    "\t(ISNULL((ISNULL(GiaThanhToanBanBuon,0) + ISNULL(GiaThanhToanBanLe,0)) / NULLIF((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0)),0),0)  \n" +
                    "\t\t- CASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END) *  ((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0))) + \n" +
                    "\t(ISNULL(-ISNULL(GiaThanhToanTraLai,0) / NULLIF(ISNULL(SoLuongTraLai,0),0),0)  \n" +
                    "\t\t+ CASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END) *  (ISNULL(SoLuongTraLai,0)) TienLai \n";
            }
            else
            {
                // Older formula: (average price - cost) * (sold - returned). The same figures give
                // (100 - 60) * (10 - 2) = 320. If the 2 returns had cost 240, the newer formula
                // would give 400 - 120 = 280, while this one stays 320.
                cotTienLai =
                    "\t(ISNULL((ISNULL(GiaThanhToanBanBuon,0) + ISNULL(GiaThanhToanBanLe,0)) / NULLIF((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0)),0),0) - CASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END) *  \n" +
                    "\t\t((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0))- ISNULL(SoLuongTraLai,0)) TienLai \n";
            }

            // Placeholders: {0} close point id, {1} TonKho condition, {2} document condition, {3}
            // and {4} start and end of the sales window, {5} the close point's time, {6}
            // vatTuHangHoaCondition inserted as raw SQL over alias HH, {7} the profit columns
            // chosen above.
            string SQL = string.Format(
                "SELECT HH.ID, HH.Ma, HH.Ten, DonViTinh, GiaBia, NHOM.Ma MaNhom, NHOM.Ten NhomHang,  \n" +
                "\tISNULL(SoLuongBanBuon,0) SoLuongBanBuon, ISNULL(GiaThanhToanBanBuon,0) GiaThanhToanBanBuon, \n" +
                "\tISNULL(SoLuongBanLe,0) SoLuongBanLe, \n" +
                "\tISNULL(GiaThanhToanBanLe,0) GiaThanhToanBanLe, \n" +
                "\tISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0) SoLuongBanRa,  \n" +
                "\tISNULL(GiaThanhToanBanBuon,0) + ISNULL(GiaThanhToanBanLe,0) GiaThanhToan,   \n" +
                "\tCASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END GiaVonTB,   \n" +
                "   -- \n" +
                "   (ISNULL(CKChoBacSiBanBuon,0) + ISNULL(CKChoBacSiBanLe,0)) TienCKChoBacSi,  \n" +
                "\tISNULL((ISNULL(GiaThanhToanBanBuon,0) + ISNULL(GiaThanhToanBanLe,0)) / NULLIF((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0)),0),0) GiaThanhToanTB,  \n" +
                "\tISNULL(SoLuongTraLai,0) SoLuongTraLai,  ISNULL(GiaThanhToanTraLai,0) GiaThanhToanTraLai,   \n" +
                "\t(ISNULL((ISNULL(GiaThanhToanBanBuon,0) + ISNULL(GiaThanhToanBanLe,0)) / NULLIF((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0)),0),0) - CASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END) *  \n" +
                "\t\t(ISNULL(SoLuongBanBuon,0) - ISNULL(SoLuongTraLai,0)) - ISNULL(CKChoBacSiBanBuon,0) TienLaiBanBuon, \n" +
                "\t(ISNULL((ISNULL(GiaThanhToanBanBuon,0) + ISNULL(GiaThanhToanBanLe,0)) / NULLIF((ISNULL(SoLuongBanBuon,0) + ISNULL(SoLuongBanLe,0)),0),0) - CASE WHEN GiaVonTB > 0 THEN GiaVonTB ELSE HH.GiaBia*0.7 END) *  \n" +
                "\t\tISNULL(SoLuongBanLe,0) - ISNULL(CKChoBacSiBanLe,0) TienLaiBanLe, \n" +
                "{7} \n" +
                "FROM VatTuHangHoa HH LEFT JOIN ( \n" +
                "\tSELECT C.VatTuHangHoa1ID VatTuHangHoaID,   \n" +
                "\t\tSUM(ISNULL(C.Value1,0)) SoLuongBanBuon,  \n" +
                "\t\tSUM(ISNULL(C.Value7,0)) GiaThanhToanBanBuon, \n" +
                "\t\tSUM(CASE WHEN ISNULL(A.HoTenBacSy,'') <> '' THEN (ISNULL(C.Value9,0) * ISNULL(C.Value1,0)) ELSE 0 END) CKChoBacSiBanBuon \n" +
                "\tFROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID   \n" +
                "\tINNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID   \n" +
                "   INNER JOIN LoaiChungTu D ON D.ID = A.LoaiChungTuID AND D.Ma IN ('HoaDonBanHang')   \n" +
                "\tWHERE {2}     \n" +
                "\t\tAND '{3}' <= A.Ngay AND A.Ngay <= '{4}'  \n" +
                "\tGROUP BY C.VatTuHangHoa1ID \t  \n" +
                ") AS tblBanBuon ON HH.ID = tblBanBuon.VatTuHangHoaID FULL JOIN ( \n" +
                "\tSELECT C.VatTuHangHoa1ID VatTuHangHoaID,    \n" +
                "\t\tSUM(ISNULL(C.Value1,0)) SoLuongBanLe,   \n" +
                "\t\tSUM(ISNULL(C.Value7,0)) GiaThanhToanBanLe,  \n" +
                "\t\tSUM(CASE WHEN ISNULL(A.HoTenBacSy,'') <> '' THEN (ISNULL(C.Value9,0) * ISNULL(C.Value1,0)) ELSE 0 END) CKChoBacSiBanLe \n" +
                "\tFROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID    \n" +
                "\tINNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID    \n" +
                "\tINNER JOIN LoaiChungTu D ON D.ID = A.LoaiChungTuID AND D.Ma IN ('HoaDonBanLe')    \n" +
                "\tWHERE {2}     \n" +
                "\t\tAND '{3}' <= A.Ngay AND A.Ngay <= '{4}'  \n" +
                "\tGROUP BY C.VatTuHangHoa1ID \t  \n" +
                "\t) AS tblBanLe ON HH.ID = tblBanLe.VatTuHangHoaID LEFT JOIN ( \n" +
                "SELECT C.VatTuHangHoa1ID VatTuHangHoaID,    \n" +
                "\t\tSUM(ISNULL(C.Value1,0)) SoLuongTraLai,   \n" +
                "\t\tSUM(ISNULL(C.Value7,0)) GiaThanhToanTraLai \n" +
                "\tFROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID    \n" +
                "\tINNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID    \n" +
                "   INNER JOIN LoaiChungTu D ON D.ID = A.LoaiChungTuID AND D.Ma IN ('HangBanTraLai')   \n" +
                "\tWHERE {2}    \n" +
                "\t\t  AND '{3}' <= A.Ngay AND A.Ngay <= '{4}'   \n" +
                "\tGROUP BY C.VatTuHangHoa1ID \n" +
                ") AS tablTralai ON HH.ID = tablTralai.VatTuHangHoaID \n" +
                "LEFT JOIN (  \n" +
                "   SELECT VatTuHangHoaID, CASE WHEN SUM(TongSL) <> 0 THEN SUM(TongTien)/SUM(TongSL) ELSE 0 END GiaVonTB  --, hh.Ten \n" +
                "   FROM (    \n" +
                "   SELECT CASE WHEN VatTuHangHoaID IS NOT NULL THEN VatTuHangHoaID ELSE VatTuHangHoa1ID END VatTuHangHoaID,  \n" +
                "   CASE WHEN ISNULL(TongSL,0) = 0 THEN 1 ELSE TongSL END 'TongSL', CASE WHEN ISNULL(TongTien,0) = 0 THEN Value2 ELSE TongTien END 'TongTien' \n" +
                "  \tFROM ( \n" +
                "  \t\tSELECT VatTuHangHoaID, SUM(SoLuong) TongSL, SUM(CONVERT(DECIMAL(19,4), SoLuong) *  CONVERT(DECIMAL(19,4), DonGia)) TongTien    \n" +
                "  \t\tFROM TonKho    \n" +
                "  \t\tWHERE  ThoiDiemKhoaSoID = '{0}' AND {1} \n" +
                "  \t\tGROUP BY VatTuHangHoaID   \n" +
                "  \t\tUNION    \n" +
                "  \t\tSELECT VatTuHangHoa1ID, SUM(C.Value1) TongSL, SUM(CONVERT(DECIMAL(19,4), C.Value1) *  CONVERT(DECIMAL(19,4), C.Value2)) TongTien    \n" +
                "  \t\tFROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID    \n" +
                "  \t\t\tINNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID     \n" +
                "  \t\t\tINNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID     \n" +
                "  \t\tWHERE LCT.Ma = 'HoaDonMuaHang'      \n" +
                "  \t\t\tAND {2}     \n" +
                "  \t\t\tAND '{5}' <= A.Ngay AND A.Ngay <= '{4}'   \n" +
                "  \t\tGROUP BY VatTuHangHoa1ID   \n" +
                "  \t) AS sub1 FULL JOIN ( \n" +
                "  \t\t--Lấy ra giá nhập gần nhất \n" +
                "  \t\tSELECT * \n" +
                "  \t\tFROM ( \n" +
                "  \t\t\tSELECT D.VatTuHangHoa1ID, D.Value2, B.Ngay \n" +
                "  \t\t\tFROM ChungTu B \n" +
                "  \t\t\tINNER JOIN LoaiChungTu C ON C.ID = B.LoaiChungTuID AND C.Ma = 'PhieuNhapKho'  \n" +
                "  \t\t\tINNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID \n" +
                "  \t\t) AS D \n" +
                "  \t\tWHERE Ngay = ( \n" +
                "  \t\t\tSELECT MAX(Ngay)  \n" +
                "  \t\t\tFROM ( \n" +
                "  \t\t\t    SELECT D.VatTuHangHoa1ID, D.Value2, B.Ngay \n" +
                "  \t\t\t    FROM ChungTu B \n" +
                "  \t\t\t    INNER JOIN LoaiChungTu C ON C.ID = B.LoaiChungTuID AND C.Ma = 'PhieuNhapKho'  \n" +
                "  \t\t\t\tINNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID \n" +
                "  \t\t\t) AS TBL \n" +
                "  \t\t\tWHERE VatTuHangHoa1ID = D.VatTuHangHoa1ID) \n" +
                "  \t) AS sub2 ON sub1.VatTuHangHoaID = sub2.VatTuHangHoa1ID \n" +
                "  )AS tblGiaVon  \n" +
                "  GROUP BY VatTuHangHoaID --, VatTuHangHoa1ID, sub2.Value2--, hh.Ten   \n" +
                ") AS tblGiaVon ON HH.ID = tblGiaVon.VatTuHangHoaID \n" +
                "INNER JOIN NhomVatTuHangHoa NHOM ON HH.NhomVatTuHangHoaID = NHOM.ID \n" +
                "WHERE {6} --vatTuHangHoaCondition \n" +
                "  AND ( ISNULL(SoLuongBanBuon,0) <> 0 OR ISNULL(SoLuongBanLe,0) <> 0 OR SoLuongTraLai <> 0)  \n" +
                "ORDER BY HH.Ten \n",
                thoiDiemKhoaSo.ID, dieuKienTonKho, dieuKienChungTu,
                CommonLib.DateTimeRealDayForSQLToString(thoiDiemDau),
                CommonLib.DateTimeRealDayForSQLToString(thoiDiemCuoi),
                CommonLib.DateTimeRealDayForSQLToString(thoiDiemKhoaSo.ThoiDiem),
                vatTuHangHoaCondition, cotTienLai);

            // One row per item that has a group and a nonzero wholesale, retail or returned
            // quantity, ordered by name. The SQL text runs through CommonLib.GetDataBySql.
            return CommonLib.GetDataBySql(SQL);
        }

        ///------------------Get tất cả giá vốn----------------------
		public decimal GetGiaVonTrungBinhTheoGiaTriConLaiToanBoCacKhoByID(Guid vthhID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			// Average cost of what remains: (value bought - value issued) / (quantity bought -
			// quantity issued). Bought is close-point stock plus PhieuNhapKho lines, issued is
			// PhieuXuatKho lines, and each line is valued at Value1 * Value2 within the dates.
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();

				// Example: 30 bought for 180 and 10 issued for 50 give (180 - 50) / (30 - 10) =
				// 6.5. When nothing remains but something was issued, the plain purchase average
				// TongTienMua / SLMua is used. With nothing issued either, the result is 0.
				cmd.CommandText = string.Format(
@"DECLARE @TongTienMua money 
DECLARE @TongTienBan money 
DECLARE @SLMua money 
DECLARE @SLBan money 
SELECT @TongTienMua = SUM(TongTien), @SLMua = SUM(TongSL) 
FROM (  
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien FROM TonKho  
    WHERE VatTuHangHoaID = '{1}' AND ThoiDiemKhoaSoID = '{0}' 
    UNION  
    SELECT SUM(B.Value1) TongSL, SUM(B.Value1 * B.Value2)	TongTien  
    FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID  
	    INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'PhieuNhapKho' -- Xét nhập xuất kho nên k cần biết Chứng từ gốc  
    WHERE VatTuHangHoa1ID = '{1}' 
         AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc 
) AS TBL1  
SELECT @TongTienBan = SUM(TongTien), @SLBan = SUM(TongSL) 
FROM (  
    SELECT SUM(B.Value1) TongSL, SUM(B.Value1 * B.Value2)	TongTien  
    FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID   
	    INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'PhieuXuatKho'-- Xét nhập xuất kho nên k cần biết Chứng từ gốc  
    WHERE VatTuHangHoa1ID = '{1}' 
         AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc 
) AS TBL2 
IF (@TongTienMua IS NULL) SET @TongTienMua = 0  
IF (@TongTienBan IS NULL) SET @TongTienBan = 0 
IF (@SLMua IS NULL) SET @SLMua = 0 
IF (@SLBan IS NULL) SET @SLBan = 0 
IF(@SLMua-@SLBan > 0)  
	SELECT (@TongTienMua - @TongTienBan)/(@SLMua-@SLBan) GiaVonTB 
ELSE IF(@SLBan <> 0) SELECT @TongTienMua/@SLMua GiaVonTB ELSE SELECT 0 GiaVonTB", thoiDiemKhoaSoGanNhatID, vthhID);
		
				cmd.Parameters.Clear();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
				cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

				SqlDataAdapter daDetail = new SqlDataAdapter();
				daDetail.SelectCommand = cmd;
				DataTable dtDetail = new DataTable();
				daDetail.Fill(dtDetail);

				// The money result arrives as a decimal. The literal 0 of the last branch is an
				// int, so the cast throws and the catch returns the same 0.
				if (dtDetail.Rows.Count > 0)
					return (decimal)dtDetail.Rows[0]["GiaVonTB"];
				else
					return decimal.Zero;
			}
			catch (Exception ex)
			{
				return decimal.Zero;
			}
			finally
			{
				cnn.Close();
			}
		}

		/// <summary>
		/// Same remaining-value average for one store. Receipts come from NhatKyNhapKho and issues
		/// from NhatKyXuatKho, priced by DonGiaQD, instead of document lines.
		/// </summary>
		public decimal GetGiaVonTrungBinhTheoGiaTriConLaiToanBoTheoKhoByID(Guid vthhID, Guid khoID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();

				cmd.CommandText = string.Format(
@"DECLARE @TongTienMua money 
DECLARE @TongTienBan money 
DECLARE @SLMua money 
DECLARE @SLBan money 
SELECT @TongTienMua = SUM(TongTien), @SLMua = SUM(TongSL) 
FROM (  
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien FROM TonKho  
    WHERE VatTuHangHoaID = '{2}' AND KhoID = '{0}' AND ThoiDiemKhoaSoID = '{1}' 
    UNION  
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DongiaQD) TongTien  
    FROM NhatKyNhapKho 
    WHERE VatTuHangHoaID = '{2}' AND KhoID = '{0}' 
         AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc 
) AS TBL1  
SELECT @TongTienBan = SUM(TongTien), @SLBan = SUM(TongSL) 
FROM (  
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGiaQD) TongTien 
    FROM NhatKyXuatKho 
    WHERE VatTuHangHoaID = '{2}' AND KhoID = '{0}' 
         AND @NgayBatDau <= Ngay AND Ngay <= @NgayKetThuc 
) AS TBL2 
IF (@TongTienMua IS NULL) SET @TongTienMua = 0  
IF (@TongTienBan IS NULL) SET @TongTienBan = 0 
IF (@SLMua IS NULL) SET @SLMua = 0 
IF (@SLBan IS NULL) SET @SLBan = 0 
IF(@SLMua-@SLBan > 0)  
	SELECT (@TongTienMua - @TongTienBan)/(@SLMua-@SLBan) GiaVonTB 
ELSE IF(@SLBan <> 0) SELECT @TongTienMua/@SLMua GiaVonTB ELSE SELECT 0 GiaVonTB", khoID, thoiDiemKhoaSoGanNhatID, vthhID);
				cmd.Parameters.Clear();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
				cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

				SqlDataAdapter daDetail = new SqlDataAdapter();
				daDetail.SelectCommand = cmd;
				DataTable dtDetail = new DataTable();
				daDetail.Fill(dtDetail);
				if (dtDetail.Rows.Count > 0)
					return (decimal)dtDetail.Rows[0]["GiaVonTB"];
				else
					return decimal.Zero;
			}
			catch (Exception ex)
			{
				// Every failure gives 0.
				return decimal.Zero;
			}
			finally
			{
				cnn.Close();
			}
		}
        ///-------------------End----------------

        public static void UpdateValue3KhoanMucChungTu()
        {
            // Resets stored line totals: Value3 becomes Value1 * Value2 when Value3 is more than 1
            // above that product.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Config.TimeOut sets the time allowed for an update that scans the whole
                // KhoanMucChungTu table.
                cmd.CommandTimeout = Config.TimeOut;
                // Example with Value1 3 and Value2 10.5 (product 31.5): a Value3 of 33 is reset to
                // 31.5, and a Value3 of 32 differs by 0.5 and stays. A Value3 below the product is
                // never touched, because the difference is negative.
                cmd.CommandText = "UPDATE KhoanMucChungTu SET Value3 = Value1 * Value2 WHERE CONVERT(float, Value3)  - ( CONVERT(float, Value1)  * CONVERT(float, Value2)) > 1";
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            { }
            finally
            {
                cnn.Close();
            }
        }
        // Hàm lấy lần mua gần nhất theo hàng hóa
        public decimal GetGiaThanhToanMuaGanNhatByVTHHID(Guid vthhID)
        {
            // Value6 of the line on the latest purchase invoice, by A.Ngay. Lines are matched
            // through ChungTuLienQuanID, not through a child document. Returns 0 when the item was
            // never bought.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                decimal GiaMua = 0;

                cmd.CommandText = string.Format(
@"SELECT TOP 1 B.Value6, A.So 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID  
WHERE B.VatTuHangHoa1ID = '{0}'  
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang')  
ORDER BY A.Ngay DESC 
", vthhID);
                // Only the first row is read. TOP 1 with ORDER BY A.Ngay DESC makes it the latest
                // invoice; invoices on the same date come in no set order.
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    GiaMua = CommonLib.ConvertToDecimal(reader["Value6"]);
                    reader.Close();
                }
                return GiaMua;
            }
            catch (Exception ex)
            {
                // Errors are rethrown, so a cost method that calls this from a catch block can
                // still throw.
                throw ex;
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Latest purchase of the item within the dates, with supplier, item and group details for
        /// a report. Returns null when no purchase falls in the window.
        /// </summary>
        public DataTable GetGiaThanhToanMuaGanNhatForReportByVTHHID(Guid vthhID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable dt = new DataTable();

                cmd.CommandText = string.Format(
@"SELECT TOP 1 B.Value6 GiaMuaGanNhat, A.So, A.Ngay, D.Ten TenDoiTac,  
		E.Ma MaHangHoa, E.Ten TenHangHoa, E.DonViTinh, E.GiaBia, E.GiaBanHienTai GiaBanBuon, F.Ten TenNhomHangHoa, 
		E.NhaSanXuat, E.GhiChu 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID  
	INNER JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID 
	INNER JOIN VatTuHangHoa E ON E.ID = B.VatTuHangHoa1ID 
	INNER JOIN NhomVatTuHangHoa F ON F.ID = E.NhomVatTuHangHoaID 
WHERE B.VatTuHangHoa1ID = '{0}' 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
       AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc 
 ORDER BY A.Ngay DESC", vthhID);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);

                da.SelectCommand = cmd;
                da.Fill(dt);
                // TOP 1 yields zero rows or one, so the count test tells found from not found.
                if (dt != null && dt.Rows.Count == 1)
                    return dt;
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cnn.Close();
            }
        }
        
        /// <summary>
        /// Every purchase line of the item, in no set order: date, number, quantity, purchase price
        /// (Value6), list price (Value9), wholesale price (Value12), supplier and note.
        /// </summary>
        public static DataTable GetLichSuGiaMua(Guid vthhID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
				SqlCommand cmd = cnn.CreateCommand();
				// Config.TimeOut sets how long the query may run.
				cmd.CommandTimeout = Config.TimeOut;
				cmd.CommandText = string.Format(
@"SELECT A.Ngay, A.So, C.Value1 SoLuong, C.Value6 GiaMua, C.Value9 GiaBia, C.Value12 GiaBuon, E.Ten NCC, C.Text1 GhiChu  
FROM ChungTu A INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HoaDonMuaHang' 
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
	INNER JOIN DoiTuongNghiepVu E ON E.ID = A.DoiTuongNghiepVu1ID 
WHERE C.VatTuHangHoa1ID = '{0}'", vthhID);
				cmd.CommandType = CommandType.Text;

				SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
				da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cnn.Close();
            }
        }

        //Tim hang hoa phat sinh tu ngay startDate toi ngay kêt thuc
        public static DataTable GetHangDaCoGiaoDich(SqlCommand cmd, Guid selectedKhoID, DateTime ngayKetThuc)
		{
			// Items with stock movement (NhatKyKho) from the latest balance close up to
			// ngayKetThuc, plus items with any nonzero TonKho row. With a store, the result holds
			// (VatTuHangHoaID, KhoID) pairs for that store; otherwise it holds only
			// VatTuHangHoaID.
			try
			{
				//Tìm thời điểm khóa sổ gần nhất
				ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayKetThuc);

				//Tìm hàng hóa phát sinh từ ngày startDate đến ngày kết thúc 
				if (selectedKhoID != Guid.Empty)
				{               
					// The TonKho part has no close-point condition, so a nonzero balance at any
					// close point counts. UNION removes repeated rows.
					cmd.CommandText = string.Format(
@"SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM NhatKyKho 
WHERE  KhoID = '{0}' AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND VatTuHangHoaID is not null  
UNION 
SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM TonKho 
 WHERE KhoID = '{0}' AND SoLuong <> 0 
   AND VatTuHangHoaID is NOT NULL", selectedKhoID);
					cmd.Parameters.Clear();
					// SqlClient accepts parameter names without @, so ThoiDiemDau binds to
					// @ThoiDiemDau in the text.
					cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSo.ThoiDiem);
					cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
				}
				else
				{
					cmd.CommandText = string.Format(
@"SELECT DISTINCT VatTuHangHoaID 
FROM NhatKyKho 
WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
	AND VatTuHangHoaID is NOT NULL 
UNION 
SELECT DISTINCT VatTuHangHoaID  
FROM TonKho  
WHERE SoLuong <> 0 
	AND VatTuHangHoaID is NOT NULL ");
					cmd.Parameters.Clear();
					cmd.CommandType = CommandType.Text;
					cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSo.ThoiDiem);
					cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
				}

				DataTable dtTonKho = new DataTable();
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				da.Fill(dtTonKho);
				return dtTonKho;
			}
			catch (Exception ex)
			{
				// The message keeps the original text and the first line of the stack trace. It is
				// thrown as a CustomException, which the rewrapping catches in this class pass on
				// unchanged.
				string exMsg = string.Format("Lỗi [{0}] ở \n {1}", ex.Message, ex.StackTrace.Substring(0, ex.StackTrace.IndexOf("\n")));
				throw new CustomException(exMsg);
			}
		}

        //Tim hang hoa phat sinh tu ngay startDate toi ngay kêt thuc
        public static DataTable GetHangDaCoGiaoDich_ThucHienKhoaSo(ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat, Guid selectedKhoID, DateTime ngayKetThuc)
        {
            // The command's connection is never opened here, because SqlDataAdapter.Fill opens a
            // closed connection itself and closes it afterwards.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                return GetHangDaCoGiaoDich_ThucHienKhoaSo(cmd, thoiDiemKhoaSoGanNhat, selectedKhoID, ngayKetThuc);
			}
			catch (Exception ex)
			{
				string exMsg = string.Format("Lỗi [{0}] ở \n {1}", ex.Message, ex.StackTrace.Substring(0, ex.StackTrace.IndexOf("\n")));
				throw new CustomException(exMsg);
			}
        }
        
        /// <summary>
        /// Like GetHangDaCoGiaoDich, but the caller supplies the close point. With a store, only
        /// items with TrangThai NULL or 1 are returned; the all-stores branch has no such test.
        /// </summary>
        public static DataTable GetHangDaCoGiaoDich_ThucHienKhoaSo(SqlCommand cmd, ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat, Guid selectedKhoID, DateTime ngayKetThuc)
        {
            try
            {
                //Tìm hàng hóa phát sinh từ ngày startDate đến ngày kết thúc 
                if (selectedKhoID != Guid.Empty)
                {               
                    cmd.CommandText = string.Format(
@"SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM NhatKyKho A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoaID = B.ID AND (B.TrangThai IS NULL OR B.TrangThai = 1)
WHERE  KhoID = '{0}' AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND VatTuHangHoaID is not null  
UNION 
SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM TonKho A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoaID = B.ID AND (B.TrangThai IS NULL OR B.TrangThai = 1)
 WHERE KhoID = '{0}' AND SoLuong <> 0 
   AND VatTuHangHoaID is NOT NULL", selectedKhoID);
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSoGanNhat.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                else
                {
                    cmd.CommandText = string.Format(
@"SELECT DISTINCT VatTuHangHoaID 
FROM NhatKyKho 
WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
	AND VatTuHangHoaID is NOT NULL 
UNION 
SELECT DISTINCT VatTuHangHoaID  
FROM TonKho  
WHERE SoLuong <> 0 
	AND VatTuHangHoaID is NOT NULL ");
                    cmd.Parameters.Clear();
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSoGanNhat.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }

                DataTable dtTonKho = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtTonKho);
                return dtTonKho;
            }
            catch (Exception ex)
            {
                string exMsg = string.Format("Lỗi [{0}] ở \n {1}", ex.Message, ex.StackTrace.Substring(0, ex.StackTrace.IndexOf("\n")));
                throw new CustomException(exMsg);
            }

        }
        
        //generate mã hàng hóa 
        public static string GenBarCode()
        {
            // Makes a new 13-digit code from "88", two digits from Config.StoreID, eight running
            // digits and an EAN-13 check digit. It returns the first such code not already used as
            // Ma in the shared list.
            try
            {
                string left = "";
                // StoreID 7 gives "07" and 45 gives "45". From 100 up only the last two digits are
                // kept, so 245 gives "45".
                if (Config.StoreID < 10)
                    left = "0" + Config.StoreID.ToString();
				else if(Config.StoreID < 100)
					left = Config.StoreID.ToString() ?? "";
				else
					left = (Config.StoreID % 100).ToString();
				String B = "";
				String C = "88" + left;
				// GetBarCode returns the largest first-12-character value among codes starting
				// with the prefix, or "0". A 12-digit number stays exact in a double, so adding 1
				// below gives the next number.
				Double SoTruoc = Convert.ToDouble(GetBarCode(C));
				while (true) //Quet Quay Ky Tu EAN 12 So, 13 Ki Tu
				{
					// No code with the prefix exists yet, so numbering starts at prefix +
					// "00000000", as in "880700000000" for store 7.
					if (SoTruoc == 0)
					{
						C = C + "00000000";
					}
					else
					{
						// Otherwise the next number after the largest in use: 880700000005 becomes
						// 880700000006.
						SoTruoc = SoTruoc + 1;
						C = SoTruoc.ToString();
					}

                    int chan = 0;
                    int le = 0;
                    // Walks the digits from the right, where i = 1 is the last digit. Odd
                    // positions go to le, weighted 3, and even positions to chan, weighted 1, as
                    // the EAN-13 check digit rule does.
                    for (int i = 1; i <= C.Length; i++)
                    {
                        if (i % 2 != 0)
                        {
                            le = le + Convert.ToInt32(Right(Left(C, C.Length - i + 1), 1));
                        }
                        else
                        {
                            chan = chan + Convert.ToInt32(Right(Left(C, C.Length - i + 1), 1));
                        }
                    }
                    // Trace for 880700000000: le = 7 + 8 = 15 and chan = 8, so (8 + 45) % 10 = 3.
                    // The check digit is 10 - 3 = 7, giving the code 8807000000007.
                    int check = (chan + le * 3) % 10;

                    if (check != 0)
                    {
                        check = 10 - check;
                    }

                    B = C + check.ToString();
                    // A code already present in the shared list makes the loop try again.
                    VatTuHangHoa dm = Instance.GetByProperty("Ma", B);
					if (dm == null)
						return B;
				}
			}
			catch (Exception ex)
			{
				if (ex is CustomException) throw ex;
				throw new Exception(ex.Message); 
			}
		}

		//tim kiem nhung ma hang hoa da ton tai tuong ung voi Barcode dang Pre Value; 
		private static string GetBarCode(string ma)
		{
			// Largest code prefix in use: MAX(LEFT(Ma,12)) among codes starting with ma. Comparing
			// as text matches numeric order for codes of equal length. Returns "0" when no such
			// code exists.
			SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				SqlCommand cmd = cnn.CreateCommand();
				cmd.Connection.Open();
				// The prefix is a parameter and the % is appended in SQL, so LIKE matches every
				// code beginning with it.
				cmd.CommandText = "SELECT MAX(LEFT(Ma,12)) AS Ma FROM VatTuHangHoa WHERE Ma LIKE @Ma + '%'";
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@Ma", ma);
				SqlDataReader dr = cmd.ExecuteReader();
				string res = "0";
				if (dr.Read())
				{
					if (dr["Ma"].ToString() != "")
					{
						res = dr["Ma"].ToString();
					}
				}
				dr.Close();
				return res;
			}
			catch (Exception ex)
			{
				if (ex is CustomException) throw ex;
				throw new Exception(ex.Message); 
			}
			finally
			{
				cnn.Close();
			}
		}

		/// <summary>
		/// First length characters of param. Substring throws when length is longer than the
		/// string.
		/// </summary>
		private static String Left(string param, int length)
		{
			//we start at 0 since we want to get the characters starting from the
			//left and with the specified lenght and assign it to a variable
			string result = param.Substring(0, length);
			//return the result of the operation
			return result;
		}
		/// <summary>
		/// Last length characters of param. Substring throws when length is longer than the string.
		/// </summary>
		private static String Right(string param, int length)
		{
			//start at the index based on the lenght of the sting minus
			//the specified lenght and assign it a variable
			string result = param.Substring(param.Length - length, length);
			//return the result of the operation
			return result;
		}

        #region Lookups by code, name and partner

        /// <summary>
        /// Item whose code is ma; when none, the first item named ten. Null when neither matches.
        /// </summary>
        public VatTuHangHoa GetByMaORTen(string ma, string ten)
        {
            VatTuHangHoa vthh = null;
            if (!string.IsNullOrEmpty(ma))
                vthh = GetByProperty("Ma", ma);
            if (vthh == null && !string.IsNullOrEmpty(ten))
                vthh = GetByProperty("Ten", ten);
            return vthh;
        }

        /// <summary>
        /// Item by its own code, else by the customer's code or name for it (MaHangKH, TenHangKH).
        /// </summary>
        public static VatTuHangHoa GetByMaOrTenHangKH(string ma, string maOrTenHangKH)
        {
            // MaHangKH is tried before TenHangKH, so the customer's code wins over the customer's
            // name when both match different items.
            VatTuHangHoa vthh = null;
            if (!string.IsNullOrEmpty(ma))
                vthh = Instance.GetByProperty("Ma", ma);
            if (vthh == null && !string.IsNullOrEmpty(maOrTenHangKH))
            {
                vthh = Instance.GetByProperty("MaHangKH", maOrTenHangKH);
                if (vthh == null)
                    vthh = Instance.GetByProperty("TenHangKH", maOrTenHangKH);
            }
            return vthh;
        }

        /// <summary>
        /// First item (by name order) with exactly this name, or null.
        /// </summary>
        public static VatTuHangHoa GetByTen(string ten)
        {
            if (string.IsNullOrEmpty(ten)) return null;
            return Instance.GetByProperty("Ten", ten);
        }

        /// <summary>
        /// Reads the database itself (not the cached list), so items saved by another machine are
        /// seen: the first item whose code is ma or whose name is ten, or null.
        /// </summary>
        public VatTuHangHoa GetByMaOrTenFromDB(string ma, string ten)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // TOP 1 has no ORDER BY, so when one row matches by code and another by name,
                // either may come back.
                cmd.CommandText = "SELECT TOP 1 * FROM VatTuHangHoa WHERE Ma = @Ma OR Ten = @Ten";
                cmd.Parameters.AddWithValue("@Ma", ma ?? "");
                cmd.Parameters.AddWithValue("@Ten", ten ?? "");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable("VatTuHangHoa");
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                    return new VatTuHangHoa(dt.Rows[0]);
                return null;
            }
            catch (SqlException ex)
            {
                // Only SqlException is translated; other exceptions pass through unchanged.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Items whose supplier (DoiTuongNghiepVuID) is the given partner.
        /// </summary>
        public static DanhMucVatTuHangHoa GetDanhMucHangHoaByDoiTuongNghiepVuID(Guid doiTuongNghiepVuID)
        {
            try
            {
                // Live view over the shared table, of any TrangThai.
                return Filter(string.Format("DoiTuongNghiepVuID = '{0}'", doiTuongNghiepVuID));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The item with this code supplied by this partner, or null.
        /// </summary>
        public static VatTuHangHoa GetHangHoaByMaHangHoaAndDoiTuongNghiepVuID(string ma, Guid doiTuongNghiepVuID)
        {
            try
            {
                // Selects on the whole shared table and ignores the DataView's filter and sort.
                // Quotes in ma are doubled so the literal stays intact.
                DataRow[] rows = Instance.DataTable.Select(string.Format("Ma = '{0}' AND DoiTuongNghiepVuID = '{1}'",
                    (ma ?? "").Replace("'", "''"), doiTuongNghiepVuID));
                if (rows.Length > 0)
                    return new VatTuHangHoa(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Items in use (as GetDanhMucHangHoaDangSuDung) leaving out gifts (IsQuaTang = 1).
        /// </summary>
        public static DanhMucVatTuHangHoa GetDanhMucHangHoaDangSuDungKhongPhaiQuaTang()
        {
            try
            {
                DanhMucVatTuHangHoa dm = GetDanhMucHangHoaDangSuDung();
                // The existing filter is wrapped in parentheses before the AND, so an OR inside it
                // cannot bind to the new condition. For the in-use list the result reads
                // (TrangThai = 1 AND NhomVatTuHangHoaID IN (...)) AND (IsQuaTang IS NULL OR
                // IsQuaTang = 0).
                string filter = dm.DataView.RowFilter;
                // The RowFilter is set on the new view that GetDanhMucHangHoaDangSuDung returned,
                // so Instance's own view is not changed.
                dm.DataView.RowFilter = "(" + filter + ") AND (IsQuaTang IS NULL OR IsQuaTang = 0)";
                return dm;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region Latest purchase of an item

        /// <summary>
        /// One column of the item's latest purchase line (purchase invoice, lines on its stock
        /// receipt), or null when the item was never bought.
        /// </summary>
        private static object GetGiaTriMuaGanNhat(Guid vthhID, string cot)
        {
            // "Latest" follows the invoice date, A.Ngay, over lines on documents made from
            // purchase invoices.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // cot goes into the column list as text. The callers in this class pass only fixed
                // names: Value8, Value10, SoLo and DateExpire.
                cmd.CommandText = string.Format(
@"SELECT TOP 1 C.{0} 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
    INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
    INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID 
WHERE LCT.Ma = 'HoaDonMuaHang' AND C.VatTuHangHoa1ID = @VatTuHangHoaID 
ORDER BY A.Ngay DESC", cot);
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vthhID);
                object result = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row matches and DBNull when the column is NULL;
                // both become null here.
                return result is DBNull ? null : result;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Purchase discount (%) of the item's latest purchase; 0 when never bought.
        /// </summary>
        public static decimal GetCKMuaMuaGanNhat(Guid vthhID)
        {
            return CommonLib.ConvertToDecimal(GetGiaTriMuaGanNhat(vthhID, "Value8"));
        }

        /// <summary>
        /// VAT (%) of the item's latest purchase; 0 when never bought.
        /// </summary>
        public static decimal GetVATmuaGanNhat(Guid vthhID)
        {
            return CommonLib.ConvertToDecimal(GetGiaTriMuaGanNhat(vthhID, "Value10"));
        }

        /// <summary>
        /// Lot number of the item's latest purchase; "" when never bought or not given.
        /// </summary>
        public static string GetSoLoMuaGanNhat(Guid vthhID)
        {
            object soLo = GetGiaTriMuaGanNhat(vthhID, "SoLo");
            return soLo == null ? "" : soLo.ToString();
        }

        /// <summary>
        /// Expiry date of the item's latest purchase; null when never bought or not given.
        /// </summary>
        public static DateTime? GetDateExpireMuaGanNhat(Guid vthhID)
        {
            object date = GetGiaTriMuaGanNhat(vthhID, "DateExpire");
            // Anything that is not a DateTime, null included, gives null.
            if (date is DateTime) return (DateTime)date;
            return null;
        }

        #endregion

        /// <summary>
        /// Weighted average cost in one store: stock at the close point plus every purchase
        /// (purchase invoices) and every stock receipt not made from an invoice, between the two
        /// dates. Falls back to the latest purchase price when nothing is found.
        /// </summary>
        public decimal GetGiaVonMuaVaPNKTrungBinhToanBoTheoKhoByID(Guid vthhID, Guid khoID, Guid thoiDiemKhoaSoGanNhatID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Example: 10 in stock at 5 (value 50), purchases of 20 worth 120 and a standalone
            // receipt of 10 worth 70 give 240 / 40 = 6.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // UNION ALL keeps all three parts even when two give the same sums. The third part
                // takes only receipts with no ChungTuGocID, so a receipt made from a purchase
                // invoice, whose lines the second part already reads, is not counted twice.
                cmd.CommandText =
@"SELECT SUM(TongTien)/SUM(TongSL) GiaVonTB
FROM ( 
    SELECT SUM(SoLuong) TongSL, SUM(SoLuong * DonGia) TongTien FROM TonKho 
    WHERE VatTuHangHoaID = @VatTuHangHoaID AND KhoID = @KhoID AND ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID 
    UNION ALL 
    SELECT SUM(C.Value1) TongSL, SUM(C.Value3) TongTien 
    FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
        INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
        INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID 
    WHERE LCT.Ma = 'HoaDonMuaHang' 
        AND C.VatTuHangHoa1ID = @VatTuHangHoaID AND A.Kho1ID = @KhoID 
        AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc 
    UNION ALL 
    SELECT SUM(B.Value1) TongSL, SUM(B.Value3) TongTien 
    FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
        INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID 
    WHERE LCT.Ma = 'PhieuNhapKho' AND A.ChungTuGocID IS NULL 
        AND B.VatTuHangHoa1ID = @VatTuHangHoaID AND A.Kho1ID = @KhoID 
        AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc 
) AS TBL ";
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vthhID);
                cmd.Parameters.AddWithValue("@KhoID", khoID);
                cmd.Parameters.AddWithValue("@ThoiDiemKhoaSoID", thoiDiemKhoaSoGanNhatID);
                cmd.Parameters.AddWithValue("@NgayBatDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", ngayKetThuc);
                decimal giaVon = CommonLib.ConvertToDecimal(cmd.ExecuteScalar());

                // As in the other averages: no average means the latest purchase price.
                if (giaVon <= decimal.Zero)
                    giaVon = GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
                return giaVon;
            }
            catch (Exception)
            {
                // Any failure, a divide by zero included, returns the latest purchase price.
                return GetGiaThanhToanMuaGanNhatByVTHHID(vthhID);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Items in use (TrangThai = 1, in a stock-keeping group) with their expected margin in
        /// percent of the retail price: (GiaBia - latest purchase price) * 100 / GiaBia. The margin
        /// is NULL for an item without a retail price or never bought.
        /// </summary>
        public static DataTable GetHangHoaDangSuDungVaTyLeLaiDuTinh()
        {
            // The latest purchase price is Value6 of the newest line on documents made from a
            // purchase invoice, found for each item by a correlated TOP 1 subquery.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Example: GiaBia 100 and a latest purchase price of 75 give (100 - 75) * 100 /
                // 100 = 25. With GiaBia 0 or no purchase, the CASE has no matching branch and no
                // ELSE, so TyLeLaiDuTinh is NULL.
                cmd.CommandText =
@"SELECT T.VatTuHangHoaID, T.Ma, T.Ten, T.GiaBia, T.GiaMuaGanNhat, 
    CASE WHEN T.GiaBia > 0 AND T.GiaMuaGanNhat IS NOT NULL THEN (T.GiaBia - T.GiaMuaGanNhat) * 100 / T.GiaBia END TyLeLaiDuTinh 
FROM ( 
    SELECT HH.ID VatTuHangHoaID, HH.Ma, HH.Ten, HH.GiaBia, 
        (SELECT TOP 1 C.Value6 
         FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
            INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
            INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID 
         WHERE LCT.Ma = 'HoaDonMuaHang' AND C.VatTuHangHoa1ID = HH.ID 
         ORDER BY A.Ngay DESC) GiaMuaGanNhat 
    FROM VatTuHangHoa HH INNER JOIN NhomVatTuHangHoa NHOM ON HH.NhomVatTuHangHoaID = NHOM.ID 
    WHERE HH.TrangThai = 1 AND NHOM.LienQuanDenKho = 1 
) AS T 
ORDER BY T.Ten";
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Item whose code, else whose name, is the given text; null when none.
        /// </summary>
        public VatTuHangHoa GetByMaORTen(string maOrTen)
        {
            return GetByMaORTen(maOrTen, maOrTen);
        }

        #region Item list of the sales software (ConnectionStringDMInvoice)

        /// <summary>
        /// Brings the item list in line with the sales software's database (the connection in
        /// LocalSettings.ConnectionStringDMInvoice): every item whose code is not here yet is added
        /// to this database, with the columns both tables have; a group unknown here is left
        /// empty. Items already here are not changed. Does nothing when no connection is set.
        /// Reload the list (LoadFromDB) afterwards to see the new items.
        /// </summary>
        public static void LoadDanhMucHangHoaInvoice()
        {
            if (LocalSettings.ConnectionStringDMInvoice == "") return;
            // The whole source table is read at once. A null result also ends the sync.
            DataTable nguon = CommonLib.GetDataBySql("SELECT * FROM VatTuHangHoa", LocalSettings.ConnectionStringDMInvoice);
            if (nguon == null) return;

            DataTable bang = Instance.DataTable;
            foreach (DataRow row in nguon.Rows)
            {
                string ma = CommonLib.ConvertToString(row["Ma"]);
                // Codes are checked against the shared list as it stood before this call. Rows
                // with an empty code are skipped along with codes already present.
                if (ma == "" || Instance.GetByProperty("Ma", ma) != null) continue;

                // NewRow gives a detached row with this table's schema. It is not added to the
                // shared table, so the list shows it only after a reload.
                VatTuHangHoa moi = new VatTuHangHoa(bang.NewRow());
                foreach (DataColumn col in bang.Columns)
                {
                    // Only columns present in both tables are copied. Columns the source lacks
                    // keep the row's defaults.
                    if (nguon.Columns.Contains(col.ColumnName))
                        moi.DataRow[col.ColumnName] = row[col.ColumnName];
                }
                if (row["NhomVatTuHangHoaID"] is Guid
                    && DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)row["NhomVatTuHangHoaID"]) == null)
                    moi.DataRow["NhomVatTuHangHoaID"] = DBNull.Value;
                moi.InsertToDBTrucTiep();
            }
        }

        /// <summary>
        /// Runs LoadDanhMucHangHoaInvoice on a worker thread, then reloads the item list on the
        /// owner's thread. A failure is shown in a message box over the owner.
        /// </summary>
        public static void ThreadReloadDanhMucInvoice(System.Windows.Forms.Control owner)
        {
            // The database work runs off the UI thread. BeginInvoke then queues the reload on the
            // owner's thread and returns without waiting.
            System.Threading.Thread thread = new System.Threading.Thread(delegate()
            {
                try
                {
                    LoadDanhMucHangHoaInvoice();
                    owner.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                    {
                        // LoadFromDB runs on the owner's thread, outside the worker's try, so its
                        // errors are not caught here.
                        Instance.LoadFromDB();
                    }));
                }
                catch (Exception ex)
                {
                    // Only the message text is captured for the delegate that runs on the UI
                    // thread.
                    string message = ex.Message;
                    owner.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                    {
                        System.Windows.Forms.MessageBox.Show(owner, message);
                    }));
                }
            });
            // A background thread does not keep the process alive, so closing the application ends
            // an unfinished sync.
            thread.IsBackground = true;
            thread.Start();
        }

        #endregion
	}
}
