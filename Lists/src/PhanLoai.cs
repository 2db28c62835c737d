/*
 * Typed wrappers over rows of three catalog tables, plus shared lists for two of them.
 * PhuongPhapTinhGiaThanh, LoaiDoiTuongNghiepVu and DoiTuongNghiepVu expose properties that read
 * and write the DataRow held by DoiTuong. DanhMucPhuongPhapTinhGiaThanh and
 * DanhMucLoaiDoiTuongNghiepVu are lazily created singletons. Each adds a unique constraint on Ma,
 * sorts its view by Ma, enumerates that view and looks rows up by any column. DoiTuongNghiepVu
 * finds its type through DanhMucLoaiDoiTuongNghiepVu.Instance by ID, so that list's rows decide
 * what the property returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;

namespace Lists
{
	#region PhuongPhapTinhGiaThanh
	
	/// <summary>
	/// Both properties cast the cell directly, so a DBNull in Ma or Ten throws InvalidCastException
	/// on read.
	/// </summary>
	public class PhuongPhapTinhGiaThanh : DoiTuong
	{
        public string Ma
        {
            get { return (string)_DataRow["Ma"]; }
            set { _DataRow["Ma"] = value; }
        }
        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }
            set { _DataRow["Ten"] = value; }
        }
        
        public PhuongPhapTinhGiaThanh(DataRow dataRow)
            : base(dataRow)
        {}
    }
	#endregion 

	#region DanhMucPhuongPhapTinhGiaThanh
	
	/// <summary>
	/// Every method wraps rows in new PhuongPhapTinhGiaThanh objects; the rows themselves live in
	/// the base class's DataTable.
	/// </summary>
	public class DanhMucPhuongPhapTinhGiaThanh : DanhMucDoiTuong, System.Collections.IEnumerable
	{
		/// <summary>
		/// Steps through the DataView that Instance sorts by Ma, so foreach returns rows in code
		/// order.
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
				// Stops once the position reaches the last view index; the count is read again on
				// each call.
				if(_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
					return true;
				}
				else return false;
			}
			
			public void Reset()
			{
				_Position = -1;
			}
			
			public object Current
			{
				get
				{
					// Each read of Current builds a new wrapper over the row at the current
					// position.
					return new PhuongPhapTinhGiaThanh(_Dstk.DataView[_Position].Row);
				}
			}
		}

        private static DanhMucPhuongPhapTinhGiaThanh _Instance;
		public static DanhMucPhuongPhapTinhGiaThanh Instance
		{
			get
			{
				if(_Instance == null)
				{
                    // The first access builds the list with no locking; later accesses return the
                    // same object.
                    _Instance = new DanhMucPhuongPhapTinhGiaThanh();
					// With this constraint, adding a second row whose Ma is already present throws
					// a ConstraintException from ADO.NET.
					UniqueConstraint uk = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
					_Instance.DataTable.Constraints.Add(uk);
					_Instance.DataView = _Instance.DataTable.DefaultView;
					// The view sort sets the order of enumeration only; the indexer still uses
					// DataTable.Rows order.
					_Instance.DataView.Sort = "Ma";
				}
				return _Instance;
			}
		}
		
		public override string TableName
		{
			get { return "PhuongPhapTinhGiaThanh"; }
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}
		
		public PhuongPhapTinhGiaThanh this[int index]
		{
			get 
			{
				// Out-of-range indexes, including negative ones, give null rather than an
				// exception.
				if(0 <= index && index < Count) return new PhuongPhapTinhGiaThanh(DataTable.Rows[index]);
				else return null;
			}
		}

		public PhuongPhapTinhGiaThanh NewDoiTuong()
		{
            // The new row has the table's columns but is not added to the table.
            return new PhuongPhapTinhGiaThanh(DataTable.NewRow());
		}
		
		public PhuongPhapTinhGiaThanh GetByProperty(string property, object value)
		{
			try
			{
				// Only the first of the matching rows is used; with no match the result is null.
				DataRow[] _DataRow = GetDataRows(property, value);
				
				if(_DataRow.Length > 0)
					return new PhuongPhapTinhGiaThanh(_DataRow[0]);
				else
					return null;
			}
			catch (Exception ex)
			{
				if(ex is CustomException) throw (CustomException)ex;
				throw new Exception(ex.Message);
			}
		}

        public PhuongPhapTinhGiaThanh GetByID(Guid objID)
		{
            return GetByProperty("ID", objID);
		}

        /// <summary>
        /// Static here, while the matching method on DanhMucLoaiDoiTuongNghiepVu is an instance
        /// method; both return the singleton.
        /// </summary>
        public static DanhMucPhuongPhapTinhGiaThanh GetAll()
        {
            return Instance;
        }
    }
	#endregion 	
    
	#region LoaiDoiTuongNghiepVu
	
	/// <summary>
	/// Same shape as PhuongPhapTinhGiaThanh: Ma and Ten are direct casts that throw on DBNull.
	/// </summary>
	public class LoaiDoiTuongNghiepVu : DoiTuong
	{
        public string Ma
        {
            get { return (string)_DataRow["Ma"]; }
            set { _DataRow["Ma"] = value; }
        }
        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }
            set { _DataRow["Ten"] = value; }
        }
        
        public LoaiDoiTuongNghiepVu(DataRow dataRow)
            : base(dataRow)
        {}
	}
	#endregion 

	#region DanhMucLoaiDoiTuongNghiepVu
	
	/// <summary>
	/// Backs the LoaiDoiTuongNghiepVu property of DoiTuongNghiepVu, which searches Instance by ID.
	/// </summary>
	public class DanhMucLoaiDoiTuongNghiepVu : DanhMucDoiTuong, System.Collections.IEnumerable
	{
		/// <summary>
		/// Walks the DataView sorted by Ma; as with the other lists, foreach order can differ from
		/// indexer order.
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
				// With 3 rows, MoveNext returns true three times, moving to positions 0 to 2, and
				// then false.
				if(_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
					return true;
				}
				else return false;
			}
			
			public void Reset()
			{
				_Position = -1;
			}
			
			public object Current
			{
				get
				{
					// Builds a new wrapper on each read of Current.
					return new LoaiDoiTuongNghiepVu(_Dstk.DataView[_Position].Row);
				}
			}
		}

        private static DanhMucLoaiDoiTuongNghiepVu _Instance;
		public static DanhMucLoaiDoiTuongNghiepVu Instance
		{
			get
			{
				if(_Instance == null)
				{
                    // Built on first access without locking; a unique constraint on Ma and a view
                    // sorted by Ma are set once.
                    _Instance = new DanhMucLoaiDoiTuongNghiepVu();
					UniqueConstraint uk = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
					_Instance.DataTable.Constraints.Add(uk);
					_Instance.DataView = _Instance.DataTable.DefaultView;
					_Instance.DataView.Sort = "Ma";
				}
				return _Instance;
			}
		}
		
		public override string TableName
		{
			get { return "LoaiDoiTuongNghiepVu"; }
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}
		
		public LoaiDoiTuongNghiepVu this[int index]
		{
			get 
			{
				// The index refers to DataTable.Rows, not to the sorted view; out-of-range values
				// give null.
				if(0 <= index && index < Count) return new LoaiDoiTuongNghiepVu(DataTable.Rows[index]);
				else return null;
			}
		}

		public LoaiDoiTuongNghiepVu NewDoiTuong()
		{
            // Returns a new row that is not yet in the table.
            return new LoaiDoiTuongNghiepVu(DataTable.NewRow());
		}
		
		public LoaiDoiTuongNghiepVu GetByProperty(string property, object value)
		{
			try
			{
				// Returns the first row matching the column and value, or null.
				DataRow[] _DataRow = GetDataRows(property, value);
				
				if(_DataRow.Length > 0)
					return new LoaiDoiTuongNghiepVu(_DataRow[0]);
				else
					return null;
			}
			catch (Exception ex)
			{
				if(ex is CustomException) throw (CustomException)ex;
				throw new Exception(ex.Message);
			}
		}

        /// <summary>
        /// An instance method that returns the shared Instance, whichever object it is called on.
        /// </summary>
        public DanhMucLoaiDoiTuongNghiepVu GetAll()
        {
            return Instance;
        }
    }
	#endregion 

    #region DoiTuongNghiepVu
	
	/// <summary>
	/// Getters that check the cell type return a default on DBNull ("", Guid.Empty, 0, zero, false
	/// or an empty NullableDate); the others cast directly and throw on DBNull.
	/// </summary>
	public class DoiTuongNghiepVu : DoiTuong
	{
        public string Ma
        {
            get { return (string)_DataRow["Ma"]; }
            set { _DataRow["Ma"] = value; }
        }
        public LoaiDoiTuongNghiepVu LoaiDoiTuongNghiepVu
        {
            get
            {
                // Every read searches DanhMucLoaiDoiTuongNghiepVu.Instance again and returns a new
                // wrapper, or null when the cell is not a Guid or no row has that ID.
                if (_DataRow["LoaiDoiTuongNghiepVuID"] is Guid)
                    return DanhMucLoaiDoiTuongNghiepVu.Instance.GetByProperty("ID", _DataRow["LoaiDoiTuongNghiepVuID"]);
                else return null;
            }
            set
            {
                // Assigning null stores DBNull, so the getter later returns null.
                if (value != null)
                    _DataRow["LoaiDoiTuongNghiepVuID"] = value.ID;
                else 
                    _DataRow["LoaiDoiTuongNghiepVuID"] = DBNull.Value;
            }
        }
        public bool LaPhongBan
        {
            // The flag properties LaPhongBan to LaNganHang, and GioiTinh, cast directly, so the
            // columns need a value in every row.
            get { return (bool)_DataRow["LaPhongBan"]; }
            set { _DataRow["LaPhongBan"] = value; }
        }
        public bool LaNhanVien
        {
            get { return (bool)_DataRow["LaNhanVien"]; }
            set { _DataRow["LaNhanVien"] = value; }
        }
        public bool LaKhachHang
        {
            get { return (bool)_DataRow["LaKhachHang"]; }
            set { _DataRow["LaKhachHang"] = value; }
        }
        public bool LaNhaCungCap
        {
            get { return (bool)_DataRow["LaNhaCungCap"]; }
            set { _DataRow["LaNhaCungCap"] = value; }
        }
        public bool LaNganHang
        {
            get { return (bool)_DataRow["LaNganHang"]; }
            set { _DataRow["LaNganHang"] = value; }
        }
        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }
            set { _DataRow["Ten"] = value; }
        }
        public bool GioiTinh
        {
            get { return (bool)_DataRow["GioiTinh"]; }
            set { _DataRow["GioiTinh"] = value; }
        }
        public NullableDate NgaySinh
        {
            get
            {
                // A DateTime cell becomes a NullableDate; anything else, such as DBNull, gives an
                // empty NullableDate.
                if (_DataRow["NgaySinh"] is DateTime)
                    return new NullableDate((DateTime)_DataRow["NgaySinh"]);
                else return new NullableDate();
            }
            set
            {
                // An empty NullableDate writes DBNull, so a get followed by a set keeps a missing
                // date missing.
                if (!value.IsNull)
                    _DataRow["NgaySinh"] = value.Date;
                else
                    _DataRow["NgaySinh"] = DBNull.Value;
            }
        }
        public string DienThoaiCoDinh
        {
            get
            {
                // Returns "" for DBNull, while the setter writes the given value unchanged.
                if (_DataRow["DienThoaiCoDinh"] is string)
                    return (string)_DataRow["DienThoaiCoDinh"];
                else return "";
            }
            set
            {
                _DataRow["DienThoaiCoDinh"] = value;
            }
        }
        public string DienThoaiDiDong
        {
            // Unlike DienThoaiCoDinh, this getter casts directly and throws when the cell is
            // DBNull.
            get { return (string)_DataRow["DienThoaiDiDong"]; }
            set { _DataRow["DienThoaiDiDong"] = value; }
        }
        public string Fax
        {
            get
            {
                if (_DataRow["Fax"] is string)
                    return (string)_DataRow["Fax"];
                else return "";
            }
            set
            {
                _DataRow["Fax"] = value;
            }
        }
        public string Email
        {
            get
            {
                if (_DataRow["Email"] is string)
                    return (string)_DataRow["Email"];
                else return "";
            }
            set
            {
                _DataRow["Email"] = value;
            }
        }
        public string WebSite
        {
            get
            {
                if (_DataRow["WebSite"] is string)
                    return (string)_DataRow["WebSite"];
                else return "";
            }
            set
            {
                _DataRow["WebSite"] = value;
            }
        }
        public string DiaChi
        {
            get { return (string)_DataRow["DiaChi"]; }
            set { _DataRow["DiaChi"] = value; }
        }
        public string QuanHuyen
        {
            get { return (string)_DataRow["QuanHuyen"]; }
            set { _DataRow["QuanHuyen"] = value; }
        }
        public string TinhThanh
        {
            get { return (string)_DataRow["TinhThanh"]; }
            set { _DataRow["TinhThanh"] = value; }
        }
        public string NguoiGiaoDich
        {
            get { return (string)_DataRow["NguoiGiaoDich"]; }
            set { _DataRow["NguoiGiaoDich"] = value; }
        }
        public NullableDate NgayBatDau
        {
            get
            {
                // Same conversion as NgaySinh: a DateTime cell gives a date, anything else gives
                // an empty NullableDate, and an empty value is written back as DBNull.
                if (_DataRow["NgayBatDau"] is DateTime)
                    return new NullableDate((DateTime)_DataRow["NgayBatDau"]);
                else return new NullableDate();
            }
            set
            {
                if (!value.IsNull)
                    _DataRow["NgayBatDau"] = value.Date;
                else
                    _DataRow["NgayBatDau"] = DBNull.Value;
            }
        }
        public NullableDate NgayThoiLam
        {
            get
            {
                // Same round trip as NgaySinh and NgayBatDau.
                if (_DataRow["NgayThoiLam"] is DateTime)
                    return new NullableDate((DateTime)_DataRow["NgayThoiLam"]);
                else return new NullableDate();
            }
            set
            {
                if (!value.IsNull)
                    _DataRow["NgayThoiLam"] = value.Date;
                else
                    _DataRow["NgayThoiLam"] = DBNull.Value;
            }
        }
        public string SoCMND
        {
            get { return (string)_DataRow["SoCMND"]; }
            set { _DataRow["SoCMND"] = value; }
        }
        public string SoHopDong
        {
            get { return (string)_DataRow["SoHopDong"]; }
            set { _DataRow["SoHopDong"] = value; }
        }
        public string SoBHXH
        {
            get { return (string)_DataRow["SoBHXH"]; }
            set { _DataRow["SoBHXH"] = value; }
        }
        public Guid PhongBanID
        {
            get
            {
                // The getter maps a non-Guid cell to Guid.Empty; the setter writes whatever Guid
                // it gets and never writes DBNull.
                if (_DataRow["PhongBanID"] is Guid)
                    return (Guid)_DataRow["PhongBanID"];
                else return Guid.Empty;
            }
            set { _DataRow["PhongBanID"] = value; }
        }
        public string MaSoThue
        {
            get { return (string)_DataRow["MaSoThue"]; }
            set { _DataRow["MaSoThue"] = value; }
        }
        public Guid NganHangID
        {
            get
            {
                // Same Guid handling as PhongBanID: the read falls back to Guid.Empty, and the
                // write has no DBNull path.
                if (_DataRow["NganHangID"] is Guid)
                    return (Guid)_DataRow["NganHangID"];
                else return Guid.Empty;
            }
            set { _DataRow["NganHangID"] = value; }
        }
        public string SoTaiKhoan
        {
            get { return (string)_DataRow["SoTaiKhoan"]; }
            set { _DataRow["SoTaiKhoan"] = value; }
        }
        public Guid KhoMacDinhID
        {
            get
            {
                // Same Guid handling as PhongBanID.
                if (_DataRow["KhoMacDinhID"] is Guid)
                    return (Guid)_DataRow["KhoMacDinhID"];
                else return Guid.Empty;
            }
            set { _DataRow["KhoMacDinhID"] = value; }
        }
        public int ChietKhauTheVIP
        {
            get
            {
                // The is check matches only a boxed Int32, so a cell of any other numeric type
                // also reads as 0.
                if (_DataRow["ChietKhauTheVIP"] is Int32)
                    return (int)_DataRow["ChietKhauTheVIP"];
                else return 0;
            }
            set { _DataRow["ChietKhauTheVIP"] = value; }
        }
        public int NgayThanhToanFix
        {
            get
            {
                // Same rule as ChietKhauTheVIP: only an Int32 cell is returned, and anything else
                // reads as 0.
                if (_DataRow["NgayThanhToanFix"] is Int32)
                    return (int)_DataRow["NgayThanhToanFix"];
                else return 0;
            }
            set { _DataRow["NgayThanhToanFix"] = value; }
        }
        public decimal CongNoPhaiThuMax
        {
            get
            {
                // Only a boxed decimal is returned; DBNull and other numeric types read as zero.
                if (_DataRow["CongNoPhaiThuMax"] is decimal)
                    return (decimal)_DataRow["CongNoPhaiThuMax"];
                else return decimal.Zero;
            }
            set { _DataRow["CongNoPhaiThuMax"] = value; }
        }
        public decimal CongNoPhaiTraMax
        {
            get
            {
                // Same rule as CongNoPhaiThuMax: anything that is not a decimal reads as zero.
                if (_DataRow["CongNoPhaiTraMax"] is decimal)
                    return (decimal)_DataRow["CongNoPhaiTraMax"];
                else return decimal.Zero;
            }
            set { _DataRow["CongNoPhaiTraMax"] = value; }
        }
        public bool XuLyAllByPKQ
        {
            get
            {
                // DBNull reads as false, so a missing value and an explicit false look the same to
                // callers.
                if (_DataRow["XuLyAllByPKQ"] is bool)
                    return (bool)_DataRow["XuLyAllByPKQ"];
                else return false;
            }
            set { _DataRow["XuLyAllByPKQ"] = value; }
        }
        public bool XuLyAllBySKB
        {
            get
            {
                // Same as XuLyAllByPKQ: anything that is not a bool reads as false.
                if (_DataRow["XuLyAllBySKB"] is bool)
                    return (bool)_DataRow["XuLyAllBySKB"];
                else return false;
            }
            set { _DataRow["XuLyAllBySKB"] = value; }
        }

        public DoiTuongNghiepVu(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// Notes on what the partner asks for when working with them; "" when unset.
        /// </summary>
        public string YeuCauKhiLamViec
        {
            get { if (_DataRow["YeuCauKhiLamViec"] is string) return (string)_DataRow["YeuCauKhiLamViec"]; else return ""; }
            set { _DataRow["YeuCauKhiLamViec"] = value; }
        }
    }
    #endregion
}
