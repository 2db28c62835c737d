/*
 * Wraps one DataRow of the service table, exposing its columns as typed properties and holding
 * three child lists that are filled only on request. Getters fall back to a default when the cell
 * is DBNull or holds another type, so reads don't fail on NULL. Setters write straight into the
 * row, so edits show in every view over the same table. DuocXuatHoaDon and ThueSuat also check
 * that their column exists, so they work on tables without those columns. The three load methods
 * fill the child lists from the database using this service's ID.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
	#region CLASS "DICH VU"

	/// <summary>
	/// Dịch vụ
	/// </summary>
	public class DichVu : DoiTuong
	{
        public string Ma
        {
            get
            {
                // An is test rather than a cast: DBNull or a non-string value gives "", so a
                // missing code and an empty code read the same.
                return _DataRow["Ma"] is string ? (string)_DataRow["Ma"] : "";
            }
            set { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get
            {
                return _DataRow["Ten"] is string ? (string)_DataRow["Ten"] : "";
            }
            set { _DataRow["Ten"] = value; }
        }

        public string DonViTinh
        {
            get
            {
                return _DataRow["DonViTinh"] is string ? (string)_DataRow["DonViTinh"] : "";
            }
            set { _DataRow["DonViTinh"] = value; }
        }
        public string MoTa
        {
            get
            {
                return _DataRow["MoTa"] is string ? (string)_DataRow["MoTa"] : "";
            }
            set { _DataRow["MoTa"] = value; }
        }
        public decimal GiaDichVu
        {
            get
            {
                // Only a boxed decimal passes the test, so DBNull reads as 0 and a price of 0
                // looks the same as no price. The other price columns follow the same rule.
                return _DataRow["GiaDichVu"] is decimal ? (decimal)_DataRow["GiaDichVu"] : 0;
            }
            set { _DataRow["GiaDichVu"] = value; }
        }
        public decimal GiaBHYT
        {
            get
            {
                return _DataRow["GiaBHYT"] is decimal ? (decimal)_DataRow["GiaBHYT"] : 0;
            }
            set { _DataRow["GiaBHYT"] = value; }
        }
        public decimal GiaBenThu3
        {
            get
            {
                return _DataRow["GiaBenThu3"] is decimal ? (decimal)_DataRow["GiaBenThu3"] : 0;
            }
            set { _DataRow["GiaBenThu3"] = value; }
        }
        public decimal GiaCKChoBacSy
        {
            get
            {
                return _DataRow["GiaCKChoBacSy"] is decimal ? (decimal)_DataRow["GiaCKChoBacSy"] : 0;
            }
            set { _DataRow["GiaCKChoBacSy"] = value; }
        }
        public decimal GiaCKChoYTa
        {
            get
            {
                return _DataRow["GiaCKChoYTa"] is decimal ? (decimal)_DataRow["GiaCKChoYTa"] : 0;
            }
            set { _DataRow["GiaCKChoYTa"] = value; }
        }
        public decimal GiaCKChoAlmeTia
        {
            get
            {
                return _DataRow["GiaCKChoAlmeTia"] is decimal ? (decimal)_DataRow["GiaCKChoAlmeTia"] : 0;
            }
            set { _DataRow["GiaCKChoAlmeTia"] = value; }
        }

        public string ChiSoThongThuong
        {
            get
            {
                return _DataRow["ChiSoThongThuong"] is string ? (string)_DataRow["ChiSoThongThuong"] : "";
            }
            set { _DataRow["ChiSoThongThuong"] = value; }
        }
        public string KetLuanMacDinh
        {
            get
            {
                return _DataRow["KetLuanMacDinh"] is string ? (string)_DataRow["KetLuanMacDinh"] : "";
            }
            set { _DataRow["KetLuanMacDinh"] = value; }
        }
        public Guid NhomDichVuID
        {
            get
            {
                // DBNull reads as Guid.Empty. The setter stores Guid.Empty itself rather than
                // DBNull, so writing back a value read from a NULL cell replaces the NULL.
                return _DataRow["NhomDichVuID"] is Guid ? (Guid)_DataRow["NhomDichVuID"] : Guid.Empty;
            }
            set { _DataRow["NhomDichVuID"] = value; }
        }

        public Guid DoiTacThu3ID
        {
            get
            {
                return _DataRow["DoiTacThu3ID"] is Guid ? (Guid)_DataRow["DoiTacThu3ID"] : Guid.Empty;
            }
            set { _DataRow["DoiTacThu3ID"] = value; }
        }

        public Guid DichVuChaID
        {
            get
            {
                return _DataRow["DichVuChaID"] is Guid ? (Guid)_DataRow["DichVuChaID"] : Guid.Empty;
            }
            set { _DataRow["DichVuChaID"] = value; }
        }
        public string MaMayXN
        {
            get
            {
                return _DataRow["MaMayXN"] is string ? (string)_DataRow["MaMayXN"] : "";
            }
            set { _DataRow["MaMayXN"] = value; }
        }
      
        public int ThuTuHienThi
        {
            get
            {
                // DBNull or a non-int value reads as 0.
                return _DataRow["ThuTuHienThi"] is int ? (int)_DataRow["ThuTuHienThi"] : 0;
            }
            set { _DataRow["ThuTuHienThi"] = value; }
        }
        public bool ApDungGoi
        {
            get
            {
                // NULL reads as false, just as the DanhMucDichVu filter treats a NULL ApDungGoi
                // like 0.
                return _DataRow["ApDungGoi"] is bool ? (bool)_DataRow["ApDungGoi"] : false;
            }
            set { _DataRow["ApDungGoi"] = value; }
        }
        public bool GuiXNNgoai
        {
            get
            {
                return _DataRow["GuiXNNgoai"] is bool ? (bool)_DataRow["GuiXNNgoai"] : false;
            }
            set { _DataRow["GuiXNNgoai"] = value; }
        }
        public bool DuocXuatHoaDon
        {
            get
            {
                // A missing column reads as true, and so does NULL, so invoicing is allowed unless
                // the cell holds false.
                if (!_DataRow.Table.Columns.Contains("DuocXuatHoaDon")) return true;
                return _DataRow["DuocXuatHoaDon"] is bool ? (bool)_DataRow["DuocXuatHoaDon"] : true;
            }
            set
            {
                // Setting the value does nothing when the column is absent.
                if (_DataRow.Table.Columns.Contains("DuocXuatHoaDon"))
                    _DataRow["DuocXuatHoaDon"] = value;
            }
        }
        public int? ThueSuat
        {
            get
            {
                // Returns null when the column is absent, the cell is NULL, or the value is not an
                // int. For example, a cell holding 10 gives 10 and DBNull gives null.
                if (_DataRow.Table.Columns.Contains("ThueSuat") && _DataRow["ThueSuat"] is int)
                    return (int)_DataRow["ThueSuat"];
                return null;
            }
            set
            {
                if (_DataRow.Table.Columns.Contains("ThueSuat"))
                    _DataRow["ThueSuat"] = value.HasValue ? (object)value.Value : DBNull.Value;
            }
        }
        public bool TrangThai
        {
            get
            {
                // NULL reads as false here, although DanhMucDichVu's in-use filter counts a NULL
                // TrangThai as in use.
                return _DataRow["TrangThai"] is bool ? (bool)_DataRow["TrangThai"] : false;
            }
            set { _DataRow["TrangThai"] = value; }
        }

        /// <summary>
        /// Each DichVu gets its own new lists rather than the shared Instance lists. The catalogue
        /// builds a new DichVu on every index or enumeration, so children loaded on one wrapper are
        /// not seen on the next wrapper of the same row.
        /// </summary>
        public DanhMucVatTuTieuHao _DanhSachVatTuTieuHao = new DanhMucVatTuTieuHao();

        /// <summary>
        /// A separate list per service, so loading it leaves the shared Instance and its unique Ma
        /// constraint untouched.
        /// </summary>
        public DanhMucThongSoCuaDichVu _DanhSachThongSoDichVu = new DanhMucThongSoCuaDichVu();

        public DanhMucDichVuTheoGoi _DanhMucDichVuTheoGoi = new DanhMucDichVuTheoGoi();

		#region CONSTRUCTOR
        /// <summary>
        /// CONSTRUCTOR:
        /// </summary>
		public DichVu(DataRow dataRow)
            : base(dataRow)
		{

		}
		
		#endregion

        /// <summary>
        /// Load khoan muc vat tu tieu hao
        /// </summary>
        public void LoaKhoanMucdVatTuTieuHao()
        {
            try
            {
                // Loads using ID from DoiTuong. The list's own LoadFromDB decides what it replaces
                // or adds.
                _DanhSachVatTuTieuHao.LoadFromDB(ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Load khoan muc thong so cua dich vu 
        /// </summary>
        public void LoaKhoanMucThongSoCuaDichVu()
        {
            try
            {
                // Replaces this list's rows with the service's ThongSoCuaDichVu rows from the
                // database, ordered by Ten.
                _DanhSachThongSoDichVu.LoadFromDB(ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Load khoan muc dich vu theo goi 
        /// </summary>
        public void LoaKhoanMucDichVuTheoGoi()
        {
            try
            {
                // Fills the DanhMucDichVuTheoGoi list for this service's ID. The list is not
                // loaded until this is called.
                _DanhMucDichVuTheoGoi.LoadFromDB(ID);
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
