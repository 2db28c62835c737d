/*
 * Holds the shared NhapXuatTon table and offers per-item lookups, filtered views and three SQL
 * reports over stock quantities. Instance exposes the table's unsorted default view. Filter builds
 * new DanhMucNhapXuatTon objects whose DataView is a filtered view over that same table, and
 * TokenEnumerator walks whichever view an object carries. GetByVatTuHangHoaID merges the rows of
 * one item into a single detached NhapXuatTon with summed quantities. The GetTonKhoNhanh methods
 * and GetGiaTriHangTonKho query the database directly through LocalSettings.ConnectString, each
 * opening and closing its own connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;

namespace Lists
{
	public class DanhMucNhapXuatTon : DanhMucDoiTuong, IEnumerable 
	{
		private static DanhMucNhapXuatTon _Instance;

		public static DanhMucNhapXuatTon Instance 
		{
			get 
			{
				if (_Instance == null)
				{
                    _Instance = new DanhMucNhapXuatTon();
                    // No sort or unique constraint is set here, so the view keeps the table's
                    // stored order.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
				}
				return _Instance;
			}
		}

        public override string TableName
        {
            get
            {
                return "NhapXuatTon";
            }
        }
        
        public IEnumerator GetEnumerator() 
        {
            return new TokenEnumerator(this);
        }
        
        public NhapXuatTon this[int index]
        {
            get
            {
                if (0 <= index && index < this.Count)
                {
                    // Reads through DataView, so on an object returned by Filter the index counts
                    // only the rows in that filter.
                    return new NhapXuatTon(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        public NhapXuatTon NewDoiTuong()
        {
            try
            {
                return new NhapXuatTon(Instance.DataTable.NewRow());
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        public NhapXuatTon GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows =GetDataRows(property, value);
                if (rows.Length > 0) return new NhapXuatTon(rows[0]);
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

		public NhapXuatTon GetByID(Guid objID)
		{
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
		}

        public static DanhMucNhapXuatTon GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        
        
		public NhapXuatTon GetByVatTuHangHoaIDAndKhoID(Guid vthhID, Guid khoID)
		{
            // Returns a row only when exactly one row matches the pair; no match and several
            // matches both give null.
            DanhMucNhapXuatTon t = Filter(string.Format("VatTuHangHoaID = '{0}' AND KhoID = '{1}'", vthhID, khoID));
            if (t.DataView != null && t.DataView.Count == 1)
                return new NhapXuatTon(t.DataView[0].Row);
            return null;
        }

        //Fill sum nhieu kho
        public NhapXuatTon GetByVatTuHangHoaID(Guid vthhID)
        {
            DanhMucNhapXuatTon t = Filter(string.Format("VatTuHangHoaID = '{0}'", vthhID));
            ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
            if (t.DataView.Count > 0)
            {
                // Copies the first matching row's values into a new row that is not added to the
                // table, so the totals written below never change stored rows.
                DataRow row = Instance.DataTable.NewRow();
                row.ItemArray = t.DataView[0].Row.ItemArray;
                NhapXuatTon nxt = new NhapXuatTon(row);
                if (nxt != null)
                {
                    // The unit cost comes from the latest closing point before now (tdks), not
                    // from any single warehouse row.
                    nxt.DonGiaTon = DanhMucVatTuHangHoa.Instance.GetGiaVonTrungBinhTheoGiaTriConLaiToanBoCacKhoByID(vthhID, tdks.ID, tdks.ThoiDiem, DateTime.Now);
                    // KhoID is cleared because the result spans all the item's rows, and the four
                    // quantities restart at zero before summing.
                    nxt.KhoID = Guid.Empty;
                    nxt.TonDauKy = 0;
                    nxt.SoLuongNhap = 0;
                    nxt.SoLuongXuat = 0;
                    nxt.SoLuongTon = 0;
                    // Sums every matching row, the first one included. For example, two rows with
                    // SoLuongTon 3 and 5 give 8, and with DonGiaTon 10 ThanhTienTon becomes 80.
                    foreach (NhapXuatTon vatTuHangHoa in t)
                    {
                        nxt.TonDauKy += vatTuHangHoa.TonDauKy;
                        nxt.SoLuongNhap += vatTuHangHoa.SoLuongNhap;
                        nxt.SoLuongXuat += vatTuHangHoa.SoLuongXuat;
                        nxt.SoLuongTon += vatTuHangHoa.SoLuongTon;
                    }
                    nxt.ThanhTienTon = nxt.DonGiaTon * nxt.SoLuongTon;
                }
                return nxt;
            }
            return null;
        }
		
		public static DanhMucNhapXuatTon Filter(string filterExpression)
		{
			try 
			{
				// The returned object shares Instance's table rows; only its view differs, with no
				// sort and only current rows.
				DanhMucNhapXuatTon retVal = new DanhMucNhapXuatTon();
				DataView dataView = new DataView(
					Instance.DataTable,
					filterExpression,
					"",
					DataViewRowState.CurrentRows);
				retVal.DataView = dataView;
				return retVal;
			}
			catch (Exception ex) 
			{
				throw new Exception(ex.Message);
			}
		}
		
		/// <summary>
		/// vthhCondition is inserted as-is into the WHERE clause, so it must be a complete SQL
		/// predicate, such as 1=1 for no restriction. The bounds are inclusive and test the stored
		/// SoLuongTon column, while the returned SoLuongTon is recomputed as TonDauKy + SoLuongNhap
		/// - SoLuongXuat. For 10 + 5 - 3 = 12 at DonGiaTon 2, ThanhTienVon is 24.
		/// </summary>
		public DataTable GetTonKhoNhanhByKhoID(Guid khoID, string vthhCondition, int tonKhoMin, int tonKhoMax)
		 {
			// Closed in finally, so the connection is released whether the query succeeds or
			// throws.
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
			try 
			{
				conn.Open();

				// Create command
				SqlCommand command = conn.CreateCommand();
				command.CommandTimeout = Config.TimeOut;
				command.CommandText = string.Format(@"SELECT B.Ma, B.Ten, B.GiaBia, A.TonDauKy TonDau, A.SoLuongNhap, A.SoLuongXuat, 
		(A.TonDauKy + A.SoLuongNhap - A.SoLuongXuat) SoLuongTon, DonGiaTon DonGiaVon, 
       ((A.TonDauKy + A.SoLuongNhap - A.SoLuongXuat) * DonGiaTon) ThanhTienVon 
FROM NhapXuatTon A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoaID = B.ID 
WHERE (TonDauKy <> 0 OR SoLuongNhap <>0 OR SoLuongXuat <> 0 OR SoLuongTon <> 0) 
       AND {0} <= SoLuongTon AND SoLuongTon <= {1} 
       AND {2} 
       AND A.KhoID = '{3}'", tonKhoMin, tonKhoMax, vthhCondition, khoID);

				SqlDataAdapter dataAdapter = new SqlDataAdapter();
				DataTable retVal = new DataTable();
                
				dataAdapter.SelectCommand = command;
				dataAdapter.Fill(retVal);
				return retVal;									
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				conn.Close();
			}
		}
		
		
		/// <summary>
		/// Same report, but summed per item over all warehouses. WHERE runs before GROUP BY, so
		/// tonKhoMin and tonKhoMax test each warehouse row's SoLuongTon, not the item total.
		/// DonGiaVon is the quantity-weighted average: 4 units at 10 and 6 at 15 give (40 + 90) /
		/// 10 = 13. NULLIF turns a zero total into NULL so there is no division by zero, and ISNULL
		/// then reports 0.
		/// </summary>
		public DataTable GetTonKhoNhanhToanBoCacKho(string vthhCondition, int tonKhoMin, int tonKhoMax)
		 {
		 	SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
			try 
			{
				conn.Open();

				// Create command
				SqlCommand command = conn.CreateCommand();
				command.CommandTimeout = Config.TimeOut;
				command.CommandText = string.Format(@"SELECT B.Ma, B.Ten, B.GiaBia, SUM(A.TonDauKy) TonDau, SUM(A.SoLuongNhap) SoLuongNhap, SUM(A.SoLuongXuat) SoLuongXuat, 
		SUM(A.TonDauKy + A.SoLuongNhap - A.SoLuongXuat) SoLuongTon, ISNULL(SUM((A.TonDauKy + A.SoLuongNhap - A.SoLuongXuat) * DonGiaTon) / NULLIF(SUM(A.TonDauKy + A.SoLuongNhap - A.SoLuongXuat), 0), 0) DonGiaVon,  
       SUM((A.TonDauKy + A.SoLuongNhap - A.SoLuongXuat) * DonGiaTon) ThanhTienVon 
FROM NhapXuatTon A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoaID = B.ID 
WHERE (TonDauKy <> 0 OR SoLuongNhap <>0 OR SoLuongXuat <> 0 OR SoLuongTon <> 0) 
       AND {0} <= SoLuongTon AND SoLuongTon <= {1} 
       AND {2} 
GROUP BY B.Ma, B.Ten, B.GiaBia", tonKhoMin, tonKhoMax, vthhCondition);

				SqlDataAdapter dataAdapter = new SqlDataAdapter();
				DataTable retVal = new DataTable();
	                
				dataAdapter.SelectCommand = command;
				dataAdapter.Fill(retVal);
				return retVal;											
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				conn.Close();
			}
		 }
		 
		 /// <summary>
		 /// Totals ThanhTienTon over rows with any non-zero quantity whose item has TrangThai 1 or
		 /// null.
		 /// </summary>
		 public decimal GetGiaTriHangTonKho()
		 {
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
			try 
			{
				conn.Open();

				// Create command
				SqlCommand command = conn.CreateCommand();
				command.CommandTimeout = Config.TimeOut;
				command.CommandText = string.Format(
					@"SELECT SUM (ThanhTienTon) ThanhTien FROM NhapXuatTon 
WHERE (TonDauKy <> 0 OR SoLuongNhap <>0 OR SoLuongXuat <> 0 OR SoLuongTon <> 0) 
AND VatTuHangHoaID IN ( 
SELECT ID FROM VatTuHangHoa WHERE TrangThai = 1 or TrangThai is null )");
				using (SqlDataReader reader = command.ExecuteReader())
				{

				// SUM over no rows yields NULL, which arrives as DBNull and falls through to the
				// return of 0.
				if (reader.Read() && reader["ThanhTien"] != DBNull.Value)
					return (decimal)reader["ThanhTien"];
				}
				return new decimal(0);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				conn.Close();
			}
		 }

        /// <summary>
        /// Đối tượng xác định việc lặp qua một 
        /// collection NhapXuatTon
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
                // Positions run from -1 to DataView.Count - 1; Current must not be read until
                // MoveNext has returned true, and each read builds a new NhapXuatTon.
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
                    return new NhapXuatTon(_Dstk.DataView[_Position].Row);
                }
            }
        }

        #region Constructor

        public DanhMucNhapXuatTon() : base()
        {							
		}
		
		#endregion		
    }
}
