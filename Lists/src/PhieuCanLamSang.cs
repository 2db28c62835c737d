/*
 * Wraps one row of Clinic_PhieuCanLamSang, mapping its columns to typed properties and keeping two
 * child lists that are loaded using the slip's ID. Most getters return a default for DBNull or a
 * wrong type, while Ngay casts directly. Setters write into the shared DataRow, so changes show in
 * every list or view over that table.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
	#region CLASS "PHIEU CAN LAM SANG"

	/// <summary>
	/// Phiếu cận lâm sàng
	/// </summary>
	public class PhieuCanLamSang : DoiTuong
	{
        public Guid LoaiPhieuID
        {
            get
            {
                // DBNull reads as Guid.Empty, and the same holds for the other Guid columns below.
                return _DataRow["LoaiPhieuID"] is Guid ? (Guid) _DataRow["LoaiPhieuID"] : Guid.Empty;
            }
            set { _DataRow["LoaiPhieuID"] = value; }
        }

        public string Ma
        {
            get
            {
                return _DataRow["Ma"] is string ? (string) _DataRow["Ma"] : "";
            }
            set { _DataRow["Ma"] = value; }
        }

        public DateTime Ngay
        {
            get
            {
                // Reads through DataRow from DoiTuong with a direct cast and no fallback. A NULL
                // Ngay therefore throws InvalidCastException, so a row from NewDoiTuong needs a
                // date set before this is read.
                return (DateTime)DataRow["Ngay"];
            }
            set { _DataRow["Ngay"] = value; }
        }

        public Guid BacSiThucHienID
        {
            get
            {
                return _DataRow["BacSiThucHienID"] is Guid ? (Guid) _DataRow["BacSiThucHienID"] : Guid.Empty;
            }
            set { _DataRow["BacSiThucHienID"] = value; }
        }

        public Guid PhieuDangKiID
        {
            get
            {
                return _DataRow["PhieuDangKiID"] is Guid ? (Guid)_DataRow["PhieuDangKiID"] : Guid.Empty;
            }
            set { _DataRow["PhieuDangKiID"] = value; }
        }

        public Guid PhongBanID
        {
            get
            {
                return _DataRow["PhongBanID"] is Guid ? (Guid)_DataRow["PhongBanID"] : Guid.Empty;
            }
            set { _DataRow["PhongBanID"] = value; }
        }

        public Guid NguoiLamPhieuID
        {
            get
            {
                return _DataRow["NguoiLamPhieuID"] is Guid ? (Guid)_DataRow["NguoiLamPhieuID"] : Guid.Empty;
            }
            set { _DataRow["NguoiLamPhieuID"] = value; }
        }
        public Guid NguoiThucHienID
        {
            get
            {
                return _DataRow["NguoiThucHienID"] is Guid ? (Guid)_DataRow["NguoiThucHienID"] : Guid.Empty;
            }
            set { _DataRow["NguoiThucHienID"] = value; }
        }

        public bool DaXuLy
        {
            get
            {
                return _DataRow["DaXuLy"] is bool ? (bool) _DataRow["DaXuLy"] : false;
            }
            set { _DataRow["DaXuLy"] = value; }
        }

        public bool DaXuatVatTu
        {
            get
            {
                // NULL reads as false, in line with the not-exported filter in
                // DanhMucPhieuCanLamSang, which takes 0 or NULL.
                return _DataRow["DaXuatVatTu"] is bool ? (bool)_DataRow["DaXuatVatTu"] : false;
            }
            set { _DataRow["DaXuatVatTu"] = value; }
        }

        public int State
        {
            get
            {
                // Returns -1 when the cell is NULL or not an int, so an unset State can be told
                // apart from 0.
                return _DataRow["State"] is int ? (int)_DataRow["State"] : -1;
            }
            set { _DataRow["State"] = value; }
        }

        public string KetLuan
		{
		    get
		    {
                return _DataRow["KetLuan"] is string ? (string) _DataRow["KetLuan"] : "";
                
		    }
		    set { _DataRow["KetLuan"] = value; }
		}
        public string CanDan
        {
            get
            {
                return _DataRow["CanDan"] is string ? (string)_DataRow["CanDan"] : "";

            }
            set { _DataRow["CanDan"] = value; }
        }
        public decimal NgayKhamLai
        {
            get
            {
                // Stored as a decimal; DBNull reads as 0.
                return _DataRow["NgayKhamLai"] is decimal ? (decimal)_DataRow["NgayKhamLai"] : 0;

            }
            set { _DataRow["NgayKhamLai"] = value; }
        }
        public string PathFile1
        {
            get
            {
                // All five path columns follow one rule: DBNull or a non-string value gives "".
                return _DataRow["PathFile1"] is string ? (string)_DataRow["PathFile1"] : "";

            }
            set { _DataRow["PathFile1"] = value; }
        }
        public string PathFile2
        {
            get
            {
                return _DataRow["PathFile2"] is string ? (string)_DataRow["PathFile2"] : "";

            }
            set { _DataRow["PathFile2"] = value; }
        }
        public string PathFile3
        {
            get
            {
                return _DataRow["PathFile3"] is string ? (string)_DataRow["PathFile3"] : "";

            }
            set { _DataRow["PathFile3"] = value; }
        }
        public string PathFile4
        {
            get
            {
                return _DataRow["PathFile4"] is string ? (string)_DataRow["PathFile4"] : "";

            }
            set { _DataRow["PathFile4"] = value; }
        }
        public string PathFile5
        {
            get
            {
                return _DataRow["PathFile5"] is string ? (string)_DataRow["PathFile5"] : "";

            }
            set { _DataRow["PathFile5"] = value; }
        }
        public Guid AlmeTiaID
        {
            get
            {
                return _DataRow["AlmeTiaID"] is Guid ? (Guid)_DataRow["AlmeTiaID"] : Guid.Empty;
            }
            set { _DataRow["AlmeTiaID"] = value; }
        }

        /// <summary>
        /// Each wrapper gets fresh lists. DanhMucPhieuCanLamSang builds a new PhieuCanLamSang on
        /// every index or enumeration, so lists loaded on one wrapper are not seen on the next.
        /// </summary>
        public DanhMucKhoanMucCanLamSang _DanhSachKhoanMucCanLamSang = new DanhMucKhoanMucCanLamSang();

        public DanhMucKhoanMucHoSoKhamBenh _DanhSachKhoanMucHoSoKhamBenhClinic = new DanhMucKhoanMucHoSoKhamBenh();

		#region CONSTRUCTOR
        /// <summary>
        /// CONSTRUCTOR:
        /// </summary>
		public PhieuCanLamSang(DataRow dataRow)
            : base(dataRow)
		{

		}
		
		#endregion

        /// <summary>
        /// Load Khoan muc
        /// </summary>
        public void LoadKhoanMuc()
        {
            try
            {
                // Fills only the first list from this slip's ID. The second list is filled by
                // LoadKhoanMucForKeDonTuCanLamSang.
                _DanhSachKhoanMucCanLamSang.LoadFromDB(ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public void LoadKhoanMucForKeDonTuCanLamSang()
        {
            try
            {
                // Loads the second list through its LoadFromDBForKeDonCanLamSang, keyed by this
                // slip's ID.
                _DanhSachKhoanMucHoSoKhamBenhClinic.LoadFromDBForKeDonCanLamSang(ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
	}
	#endregion
}
