/*
 * Keeps remembered discounts and prices for each pairing of business party and goods item, cached
 * in a shared DataTable and written back to the database. NhoGiaMuaBanNhapXuat wraps one row.
 * DanhMucNhoGiaMuaBanNhapXuat is the lazily created list, which finds rows by ID, by party and
 * item, or by document type and party. AutoUpdateTheoLichSuMuaBan refills a pair's row from the
 * newest sale and purchase invoices, and the SaveSingleRow overloads store a discount, or a
 * discount and price, supplied by a caller. DeleteFromDB removes rows and then rebuilds them from
 * that history. Each database method opens its own connection and closes it in a finally block.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	public class NhoGiaMuaBanNhapXuat : DoiTuong
    {
		#region Thuoc tinh
        
        public Guid DoiTuongNghiepVuID
        {
            get
            { return (Guid)_DataRow["DoiTuongNghiepVuID"]; }
            set
            { _DataRow["DoiTuongNghiepVuID"] = value; }
        }

        public Guid VatTuHangHoaID
        {
            get
            { return (Guid)_DataRow["VatTuHangHoaID"]; }
            set
            { _DataRow["VatTuHangHoaID"] = value; }
        }

        public decimal ChietKhauMua
        {
            get
            { return (decimal)_DataRow["ChietKhauMua"]; }
            set
            { _DataRow["ChietKhauMua"] = value; }
        }

        public decimal ChietKhauBan
        {
            get
            { return (decimal)_DataRow["ChietKhauBan"]; }
            set
            { _DataRow["ChietKhauBan"] = value; }
        }

        public DateTime ThoiGian
        {
            get
            { return (DateTime)_DataRow["ThoiGian"]; }
            set
            { _DataRow["ThoiGian"] = DateTime.Now; }
        }
        public Guid LoaiChungTuID
        {
            get
            { return (Guid)_DataRow["LoaiChungTuID"]; }
            set
            { _DataRow["LoaiChungTuID"] = value; }
        }

        public Guid PhuongThucThanhToanID
        {
            get
            { return (Guid)_DataRow["PhuongThucThanhToanID"]; }
            set
            { _DataRow["PhuongThucThanhToanID"] = value; }
        }

        public Guid ThueSuatID
        {
            get
            { return (Guid)_DataRow["ThueSuatID"]; }
            set
            { _DataRow["ThueSuatID"] = value; }
        }
        #endregion Thuoc tinh

        #region Khoi tao

        public NhoGiaMuaBanNhapXuat(DataRow dataRow) : base(dataRow) { }
        #endregion Khoi tao

        /// <summary>
        /// Returns 0 whenever the column does not hold a decimal, such as DBNull for a side never
        /// priced. The setter writes the value unchanged.
        /// </summary>
        public decimal GiaMua
        {
            get
            { if (_DataRow["GiaMua"] is decimal) return (decimal)_DataRow["GiaMua"]; else return 0; }
            set
            { _DataRow["GiaMua"] = value; }
        }

        public decimal GiaBan
        {
            // Same 0-for-missing rule as GiaMua, for the sale price column.
            get
            { if (_DataRow["GiaBan"] is decimal) return (decimal)_DataRow["GiaBan"]; else return 0; }
            set
            { _DataRow["GiaBan"] = value; }
        }
	}

	public class DanhMucNhoGiaMuaBanNhapXuat:DanhMucDoiTuong, IEnumerable
	{

        #region Members
        /// <summary>
        /// Created plainly on first use. Unlike the Ma-based lists in this namespace, no unique
        /// constraint or sorted view is configured here.
        /// </summary>
        private static DanhMucNhoGiaMuaBanNhapXuat _Instance;

        public static DanhMucNhoGiaMuaBanNhapXuat Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucNhoGiaMuaBanNhapXuat();
                }
                return _Instance;
            }
        }
        #endregion Members
        #region Properties

        public override string TableName
		{
			get{ return "NhoGiaMuaBanNhapXuat";}
        }
        #endregion Properties

        #region Methods

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        private class TokenEnumerator : IEnumerator
        {
            int _Position = -1;
            DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
			// Xét sang dòng tiếp theo
			public bool MoveNext()
			{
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

			// Khởi tạo về ban đầu
			public void Reset()
			{
				_Position = -1;
			}
			// Trả về dòng hiện tại
			public object Current
			{
				get
				{
					return new NhoGiaMuaBanNhapXuat(_Dstk.DataView[_Position].Row);
				}
			}
		}
        public NhoGiaMuaBanNhapXuat this[int index]
        {
            get
            {
                // Bounds and rows both come from DataView. On a list returned by
                // GetByDoiTuongNghiepVuID, index 0 is the first filtered row.
                if (0 <= index && index < DataView.Count)
                {
                    return new NhoGiaMuaBanNhapXuat(DataView[index].Row);
                }
                else return null;
            }
        }

        public NhoGiaMuaBanNhapXuat NewDoiTuong()
        {
            return new NhoGiaMuaBanNhapXuat(DataTable.NewRow());
        }

        public NhoGiaMuaBanNhapXuat GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] list = GetDataRows(property, value);
                // Returns the first row GetDataRows yields for the column and value, or null when
                // none matches.
                if (list.Length > 0) return new NhoGiaMuaBanNhapXuat(list[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public NhoGiaMuaBanNhapXuat GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public NhoGiaMuaBanNhapXuat GetByIDsForNhoGia(Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            try
            {
                // The Guids are formatted into quoted literals for DataTable.Select. The search
                // covers the whole table, not this list's DataView, so a filtered list does not
                // narrow it.
                string filter = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoaID, doiTuongNghiepVuID);
                DataRow[] list = DataTable.Select(filter);
                // If several rows match the pair, only the first one Select returns is used.
                if (list.Length > 0) return new NhoGiaMuaBanNhapXuat(list[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public NhoGiaMuaBanNhapXuat GetByIDsForNhoPhuongThucThanhToan_Thue(Guid loaiChungTuID, Guid doiTuongNghiepVuID)
        {
            try
            {
                // Same first-match search as GetByIDsForNhoGia, keyed on document type and party
                // instead of item and party.
                string filter = string.Format("LoaiChungTuID = '{0}' AND DoiTuongNghiepVuID = '{1}'", loaiChungTuID, doiTuongNghiepVuID);
                DataRow[] list = DataTable.Select(filter);
                if (list.Length > 0) return new NhoGiaMuaBanNhapXuat(list[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DanhMucNhoGiaMuaBanNhapXuat GetByDoiTuongNghiepVuID(Guid doiTuongNghiepVuID)
        {
            try
            {
                string filter = string.Format("DoiTuongNghiepVuID = '{0}'", doiTuongNghiepVuID);
                // The returned list is a new object, but its view sits on the singleton's
                // DataTable. Its rows are the shared rows, and edits made through it show in
                // Instance.
                DanhMucNhoGiaMuaBanNhapXuat r = new DanhMucNhoGiaMuaBanNhapXuat();
                // CurrentRows leaves out deleted rows. An empty sort string keeps the table's
                // order.
                r.DataView = new DataView((DataTable)Instance.DataTable, filter, "", DataViewRowState.CurrentRows);
                return r;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public void AutoUpdateTheoLichSuMuaBan(Guid doiTuongNghiepVuID, Guid vatTuHangHoaID)
        {
            // The connection lives only for this call and is closed in the finally block.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // Both stay 0 when no matching invoice exists. The range checks below treat 0 as
                // no discount.
                decimal chietKhauMua = 0, chietKhauBan = 0;
                cmd.Parameters.AddWithValue("@DoiTuongNghiepVuID", doiTuongNghiepVuID);
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
                // Takes the newest sale invoice for this party, where LoaiChungTu.Ma is
                // 'HoaDonBanHang' and rows are ordered by Ngay descending. It joins the invoice to
                // the documents derived from it via ChungTuGocID and reads Value8 of a line for
                // this item as the sale discount.
                cmd.CommandText = @"SELECT TOP 1 C.Value8 ChietKhauBan  
 FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
      INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID 
      INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID 
 WHERE	A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVuID 
        AND VatTuHangHoa1ID = @VatTuHangHoaID 
        AND LCT.Ma = 'HoaDonBanHang' 
 ORDER BY A.Ngay DESC 
 ";
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read()) chietKhauBan = (decimal)reader["ChietKhauBan"];
                // The reader must be closed before the same command can run the second query.
                reader.Close();
                // Same lookup as above, for purchase invoices ('HoaDonMuaHang'), giving the
                // purchase discount.
                cmd.CommandText = @"SELECT TOP 1 C.Value8 ChietKhauMua  
 FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
      INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID 
      INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID 
 WHERE	A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVuID 
        AND VatTuHangHoa1ID = @VatTuHangHoaID 
        AND LCT.Ma = 'HoaDonMuaHang' 
 ORDER BY A.Ngay DESC 
 ";
                reader = cmd.ExecuteReader();
                if (reader.Read()) chietKhauMua = (decimal)reader["ChietKhauMua"];
                reader.Close();
                // Clears the two lookup parameters, so the command reaches InsertToDB and
                // UpdateToDB without them.
                cmd.Parameters.Clear();

                // Looked up once and shared by both branches. If the sale branch inserts a new
                // row, the purchase branch then finds nhoGia set and updates that same row.
                NhoGiaMuaBanNhapXuat nhoGia = this.GetByIDsForNhoGia(doiTuongNghiepVuID, vatTuHangHoaID);
                #region Phan ban
                // Only a discount in (0, 100] is stored. For example, 5 is saved, while 0 or 120
                // skips this branch.
                if (0 < chietKhauBan && chietKhauBan <= 100)
                {
                    if (nhoGia == null)
                    {
                        nhoGia = this.NewDoiTuong();
                        nhoGia.ThoiGian = DateTime.Now;
                        nhoGia.VatTuHangHoaID = vatTuHangHoaID;
                        nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                        nhoGia.ChietKhauBan = chietKhauBan;
                        nhoGia.InsertToDB(cmd);
                    }
                    else
                    {
                        nhoGia.ThoiGian = DateTime.Now;
                        nhoGia.VatTuHangHoaID = vatTuHangHoaID;
                        nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                        nhoGia.ChietKhauBan = chietKhauBan;
                        nhoGia.UpdateToDB(cmd);
                    }
                }
                #endregion

                #region Phan mua
                if (0 < chietKhauMua && chietKhauMua <= 100)
                {
                    if (nhoGia == null)
                    {
                        nhoGia = this.NewDoiTuong();
                        nhoGia.ThoiGian = DateTime.Now;
                        nhoGia.VatTuHangHoaID = vatTuHangHoaID;
                        nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                        nhoGia.ChietKhauMua = chietKhauMua;
                        nhoGia.InsertToDB(cmd);
                    }
                    else
                    {
                        nhoGia.ThoiGian = DateTime.Now;
                        nhoGia.VatTuHangHoaID = vatTuHangHoaID;
                        nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                        nhoGia.ChietKhauMua = chietKhauMua;
                        nhoGia.UpdateToDB(cmd);
                    }
                }
                #endregion

                // Runs only when both discounts are out of range. Example: sale 0 and purchase 150
                // delete an existing row. Sale 10 with purchase 0 keeps the row and writes only
                // the sale side.
                if ((chietKhauBan <= 0 || chietKhauBan > 100) && (chietKhauMua <= 0 || chietKhauMua > 100))
                {
                    if (nhoGia != null) nhoGia.DeleteFromDB();
                }
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                // Non-custom errors become a CustomException whose message carries the full
                // ex.ToString().
                throw new CustomException("Lỗi:" + ex.ToString());
            }
            finally
            {
                conn.Close();
            }
        }

        public void SaveSingleRow(Guid doiTuongNghiepVuID, Guid vatTuHangHoaID, bool isMua, decimal chietKhau)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            // Searches the in-memory table before the connection opens. Whether to insert or
            // update depends only on the cached rows.
            NhoGiaMuaBanNhapXuat nhoGia = Instance.GetByIDsForNhoGia(doiTuongNghiepVuID, vatTuHangHoaID);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                
                #region Phan ban
                // A new row receives only the chosen side's discount. The other side's column
                // keeps whatever NewRow gave it.
                if (nhoGia == null)
                {
                    nhoGia = Instance.NewDoiTuong();
                    nhoGia.ThoiGian = DateTime.Now;
                    nhoGia.VatTuHangHoaID = vatTuHangHoaID;
                    nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                    if (isMua) nhoGia.ChietKhauMua = chietKhau; else nhoGia.ChietKhauBan = chietKhau;
                    nhoGia.InsertToDB(cmd);
                }
                else
                {
                    // Returning here skips the write when the chosen side already holds this
                    // discount. The finally block still closes the connection.
                    if (isMua) { if (nhoGia.ChietKhauMua == chietKhau) return; }
                    else { if (nhoGia.ChietKhauBan == chietKhau) return; }
                    nhoGia.ThoiGian = DateTime.Now;
                    // VatTuHangHoaID is not reassigned here because the row was found by that same
                    // item.
                    nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                    if (isMua) nhoGia.ChietKhauMua = chietKhau; else nhoGia.ChietKhauBan = chietKhau;
                    nhoGia.UpdateToDB(cmd);
                }
                #endregion
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public void DeleteFromDB(Hashtable htNhoGia, bool isMua)
        {
            // Each key is passed as DoiTuongNghiepVuID and each value as VatTuHangHoaID, matching
            // GetByIDsForNhoGia's argument order.
            foreach (DictionaryEntry entry in htNhoGia)
            {
                NhoGiaMuaBanNhapXuat nhoGia = Instance.GetByIDsForNhoGia((Guid)entry.Key, (Guid)entry.Value);
                if (nhoGia != null) nhoGia.DeleteFromDB();
                // After the delete, the pair is rebuilt from invoice history. If an invoice with
                // an in-range discount still exists, a row is inserted again, so the pair does not
                // necessarily end up empty.
                AutoUpdateTheoLichSuMuaBan((Guid)entry.Key, (Guid)entry.Value);
            }
        }
        
        #endregion

        /// <summary>
        /// As the four-argument SaveSingleRow, and also remembers the price: the purchase price
        /// (GiaMua) with the purchase discount when isMua is set, else the sale price (GiaBan)
        /// with the sale discount.
        /// </summary>
        public void SaveSingleRow(Guid doiTuongNghiepVuID, Guid vatTuHangHoaID, bool isMua, decimal chietKhau, decimal gia)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            // As in the four-argument overload, the decision to insert or update rests on the
            // cached table before any database work.
            NhoGiaMuaBanNhapXuat nhoGia = Instance.GetByIDsForNhoGia(doiTuongNghiepVuID, vatTuHangHoaID);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                if (nhoGia == null)
                {
                    nhoGia = Instance.NewDoiTuong();
                    nhoGia.ThoiGian = DateTime.Now;
                    nhoGia.VatTuHangHoaID = vatTuHangHoaID;
                    nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                    // The discount and price for one side are always written together, so a row
                    // never gets one of them from this call without the other.
                    if (isMua) { nhoGia.ChietKhauMua = chietKhau; nhoGia.GiaMua = gia; }
                    else { nhoGia.ChietKhauBan = chietKhau; nhoGia.GiaBan = gia; }
                    nhoGia.InsertToDB(cmd);
                }
                else
                {
                    // Nothing is written when both remembered values are unchanged.
                    // A side never written yet holds NULL, read here as 0.
                    if (isMua) { if (CommonLib.ConvertToDecimal(nhoGia.DataRow["ChietKhauMua"]) == chietKhau && nhoGia.GiaMua == gia) return; }
                    else { if (CommonLib.ConvertToDecimal(nhoGia.DataRow["ChietKhauBan"]) == chietKhau && nhoGia.GiaBan == gia) return; }
                    nhoGia.ThoiGian = DateTime.Now;
                    nhoGia.DoiTuongNghiepVuID = doiTuongNghiepVuID;
                    if (isMua) { nhoGia.ChietKhauMua = chietKhau; nhoGia.GiaMua = gia; }
                    else { nhoGia.ChietKhauBan = chietKhau; nhoGia.GiaBan = gia; }
                    // Both the discount and the price of the chosen side reach the database in
                    // this one update.
                    nhoGia.UpdateToDB(cmd);
                }
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
	}
}
