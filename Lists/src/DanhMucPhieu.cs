/*
 * Wraps one DataRow as a typed record. Each property reads one column and falls back to a fixed
 * default (empty string, Guid.Empty, 0, false or -1) when the cell is DBNull or holds another
 * type; setters write the value straight back. The row must carry every column a property touches;
 * only the two tax columns are optional. The list in _DanhSachKhoanMucClinic is filled only by
 * LoadKhoanMuc, using the inherited ID. ThueHoaDon works on plain DataRows rather than on this
 * record: it copies a service's default rate onto a row and keeps a pre-tax amount in step with
 * the tax-inclusive ThanhTien.
 */
using System;
using System.Data;
using CustomSecurity;
using GeneralLibs;

namespace Lists
{
	/// <summary>
	/// Properties hold no state of their own. Every get and set goes through the row indexer at the
	/// moment of the call, so a property always reflects the row's current cell.
	/// </summary>
	public class Phieu : DoiTuong
	{
        /// <summary>
        /// Stays empty until LoadKhoanMuc is called; setting the properties does not fill it.
        /// </summary>
        public DanhMucKhoanMucPhieu _DanhSachKhoanMucClinic = new DanhMucKhoanMucPhieu();


		#region Properties
        /// <summary>
        /// String columns share one pattern. DBNull, or any value that is not a string, reads as an
        /// empty string, so a cleared cell and a stored "" look the same through the property.
        /// </summary>
        public string Ma 
		{
			get 
			{
                if (_DataRow["Ma"] is string)
					return (string)_DataRow["Ma"];
				else
					return "";
			}
            set { _DataRow["Ma"] = value; }
		}

        public DateTime Ngay
        {
            // Unlike the other fields this casts directly, so a row with a null Ngay throws on
            // read.
            get { return (DateTime)DataRow["Ngay"]; }
            set { _DataRow["Ngay"] = value; }
        }
       
        public string TinhTrangBenh 
		{
			get 
			{
                if (_DataRow["TinhTrangBenh"] is string)
                    return (string)_DataRow["TinhTrangBenh"];
				else
					return "";
			}
            set { _DataRow["TinhTrangBenh"] = value; }
		}

        /// <summary>
        /// Guid columns read as Guid.Empty when the cell is null, so comparing with Guid.Empty is
        /// the only test for an unset reference. Writing Guid.Empty stores that value, not DBNull.
        /// </summary>
        public Guid LoaiPhieuID
		{
			get 
			{
                if (_DataRow["LoaiPhieuID"] is Guid)
                    return (Guid)_DataRow["LoaiPhieuID"];
				else
					return Guid.Empty;
			}
            set { _DataRow["LoaiPhieuID"] = value; }
		}

        public Guid PhieuChaID
        {
            get
            {
                if (_DataRow["PhieuChaID"] is Guid)
                    return (Guid)_DataRow["PhieuChaID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["PhieuChaID"] = value; }
        }

        public Guid DichVuID
		{
			get 
			{
				if (_DataRow["DichVuID"] is Guid)
					return (Guid)_DataRow["DichVuID"];
				else
					return Guid.Empty;
			}
			set {_DataRow["DichVuID"] = value;}
		}

        public Guid BenhNhanID
		{
			get 
			{
                if (_DataRow["BenhNhanID"] is Guid)
                    return (Guid)_DataRow["BenhNhanID"];
				else
					return Guid.Empty;
			}
            set { _DataRow["BenhNhanID"] = value; }
		}

        /// <summary>
        /// SoTheBHYT and CoBHYT are separate columns, and setting one leaves the other as it was.
        /// </summary>
        public string SoTheBHYT
        {
            get
            {
                if (_DataRow["SoTheBHYT"] is string)
                    return (string)_DataRow["SoTheBHYT"];
                else
                    return "";
            }
            set { _DataRow["SoTheBHYT"] = value; }
        }

        public Guid BacSiID
		{
			get 
			{
                if (_DataRow["BacSiID"] is Guid)
                    return (Guid)_DataRow["BacSiID"];
				else
					return Guid.Empty;
			}
            set { _DataRow["BacSiID"] = value; }
		}

		/// <summary>
		/// ThuNganID and ThuNgan2ID are read the same way but are separate columns; nothing here
		/// fills one from the other.
		/// </summary>
		public Guid ThuNganID
		{
			get 
			{
				if (_DataRow["ThuNganID"] is Guid)
					return (Guid)_DataRow["ThuNganID"];
				else
					return Guid.Empty;
			}
			set {_DataRow["ThuNganID"] = value;}
		}

        public Guid ThuNgan2ID
        {
            get
            {
                if (_DataRow["ThuNgan2ID"] is Guid)
                    return (Guid)_DataRow["ThuNgan2ID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["ThuNgan2ID"] = value; }
        }

        public Guid PhongBanID
        {
            get
            {
                if (_DataRow["PhongBanID"] is Guid)
                    return (Guid)_DataRow["PhongBanID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["PhongBanID"] = value; }
        }

        /// <summary>
        /// The test is for a boxed int exactly. A null cell reads 0, and so would a column typed as
        /// another integer width.
        /// </summary>
        public int SoThuTuKham
        {
            get
            {
                if (_DataRow["SoThuTuKham"] is int)
                    return (int)_DataRow["SoThuTuKham"];
                else
                    return 0;
            }
            set { _DataRow["SoThuTuKham"] = value; }

        }

        public string GhiChu
        {
            get
            {
                if (_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                else
                    return "";
            }
            set { _DataRow["GhiChu"] = value; }
        }

        public string ChamSocSauKham
        {
            get
            {
                if (_DataRow["ChamSocSauKham"] is string)
                    return (string)_DataRow["ChamSocSauKham"];
                else
                    return "";
            }
            set { _DataRow["ChamSocSauKham"] = value; }
        }

        public bool TaiKham
        {
            get
            {
                if (DataRow["TaiKham"] is bool)
                    return (bool)DataRow["TaiKham"];
                else
                    return false;
            }
            set { DataRow["TaiKham"] = value; }
        }

        /// <summary>
        /// Money columns need the decimal column type. A cell holding a double or an int fails the
        /// decimal test and reads as 0 rather than throwing.
        /// </summary>
        public decimal TienGiaLe
		{
			get 
			{
				if (_DataRow["TienGiaLe"] is decimal)
					return (decimal)_DataRow["TienGiaLe"];
				else
					return 0;
			}
			set {_DataRow["TienGiaLe"] = value;}
		}

        /// <summary>
        /// Nothing in this class derives TienChietKhau from PhanTramChietKhau or TienGiaLe. Each is
        /// stored as set, so any consistency between them is up to the caller.
        /// </summary>
        public decimal PhanTramChietKhau
        {
            get
            {
                if (_DataRow["PhanTramChietKhau"] is decimal)
                    return (decimal)_DataRow["PhanTramChietKhau"];
                else
                    return 0;
            }
            set { _DataRow["PhanTramChietKhau"] = value; }
        }

        public decimal TienChietKhau
        {
            get
            {
                if (_DataRow["TienChietKhau"] is decimal)
                    return (decimal)_DataRow["TienChietKhau"];
                else
                    return 0;
            }
            set { _DataRow["TienChietKhau"] = value; }
        }

        public int? ThueSuat
        {
            get
            {
                // The tax columns may be absent from the table; then the getter gives null and the
                // setter does nothing instead of throwing.
                if (_DataRow.Table.Columns.Contains("ThueSuat") && _DataRow["ThueSuat"] is int)
                    return (int)_DataRow["ThueSuat"];
                else
                    return null;
            }
            // Null becomes DBNull, so it reads back as null. A stored 0 reads back as 0, which
            // keeps "no rate" and "0%" distinct.
            set
            {
                if (_DataRow.Table.Columns.Contains("ThueSuat"))
                    _DataRow["ThueSuat"] = value == null ? (object)DBNull.Value : value.Value;
            }
        }

        public decimal TienTruocThue
        {
            get
            {
                if (_DataRow.Table.Columns.Contains("TienTruocThue") && _DataRow["TienTruocThue"] is decimal)
                    return (decimal)_DataRow["TienTruocThue"];
                else
                    return 0;
            }
            // As with ThueSuat, a missing column makes reads return 0 and writes do nothing.
            set { if (_DataRow.Table.Columns.Contains("TienTruocThue")) _DataRow["TienTruocThue"] = value; }
        }

        /// <summary>
        /// The payment amounts from here on, including TienMat and TienChuyenKhoan, are independent
        /// columns. No setter checks them against each other or recomputes one from another.
        /// </summary>
        public decimal TienThanhToan
        {
            get
            {
                if (_DataRow["TienThanhToan"] is decimal)
                    return (decimal)_DataRow["TienThanhToan"];
                else
                    return 0;
            }
            set { _DataRow["TienThanhToan"] = value; }
        }

        public decimal TienTraBenThu3
        {
            get
            {
                if (_DataRow["TienTraBenThu3"] is decimal)
                    return (decimal)_DataRow["TienTraBenThu3"];
                else
                    return 0;
            }
            set { _DataRow["TienTraBenThu3"] = value; }
        }

        public decimal TienLai
        {
            get
            {
                if (_DataRow["TienLai"] is decimal)
                    return (decimal)_DataRow["TienLai"];
                else
                    return 0;
            }
            set { _DataRow["TienLai"] = value; }
        }

        public decimal TienKhachDua
        {
            get
            {
                if (_DataRow["TienKhachDua"] is decimal)
                    return (decimal)_DataRow["TienKhachDua"];
                else
                    return 0;
            }
            set { _DataRow["TienKhachDua"] = value; }
        }

        public decimal TienTraLai
        {
            get
            {
                if (_DataRow["TienTraLai"] is decimal)
                    return (decimal)_DataRow["TienTraLai"];
                else
                    return 0;
            }
            set { _DataRow["TienTraLai"] = value; }
        }

        public decimal TienChuyenKhoan
        {
            get
            {
                if (_DataRow["TienChuyenKhoan"] is decimal)
                    return (decimal)_DataRow["TienChuyenKhoan"];
                else
                    return 0;
            }
            set { _DataRow["TienChuyenKhoan"] = value; }
        }

        public decimal TienMat
        {
            get
            {
                if (_DataRow["TienMat"] is decimal)
                    return (decimal)_DataRow["TienMat"];
                else
                    return 0;
            }
            set { _DataRow["TienMat"] = value; }
        }

        public decimal GiaCKChoBacSy
        {
            get
            {
                if (_DataRow["GiaCKChoBacSy"] is decimal)
                    return (decimal)_DataRow["GiaCKChoBacSy"];
                else
                    return 0;
            }
            set { _DataRow["GiaCKChoBacSy"] = value; }
        }

        public decimal GiaCKChoYTa
        {
            get
            {
                if (_DataRow["GiaCKChoYTa"] is decimal)
                    return (decimal)_DataRow["GiaCKChoYTa"];
                else
                    return 0;
            }
            set { _DataRow["GiaCKChoYTa"] = value; }
        }

        public decimal GiaCKChoAlmeTia
        {
            get
            {
                if (_DataRow["GiaCKChoAlmeTia"] is decimal)
                    return (decimal)_DataRow["GiaCKChoAlmeTia"];
                else
                    return 0;
            }
            set { _DataRow["GiaCKChoAlmeTia"] = value; }
        }

        /// <summary>
        /// Booleans read false for DBNull, so an unset flag and a stored false cannot be told
        /// apart.
        /// </summary>
        public bool CoBHYT
        {
            get
            {
                if (_DataRow["CoBHYT"] is bool)
                    return (bool)_DataRow["CoBHYT"];
                else
                    return false;
            }
            set { _DataRow["CoBHYT"] = value; }
        }

        public bool DaThuTien
        {
            get
            {
                if (DataRow["DaThuTien"] is bool)
                    return (bool)DataRow["DaThuTien"];
                else
                    return false;
            }
            set { DataRow["DaThuTien"] = value; }
        }

        public bool ThanhToanQuaThe
        {
            get
            {
                if (DataRow["ThanhToanQuaThe"] is bool)
                    return (bool)DataRow["ThanhToanQuaThe"];
                else
                    return false;
            }
            set { DataRow["ThanhToanQuaThe"] = value; }
        }

        public bool KhachCongTy
        {
            get
            {
                if (DataRow["KhachCongTy"] is bool)
                    return (bool)DataRow["KhachCongTy"];
                else
                    return false;
            }
            set { DataRow["KhachCongTy"] = value; }
        }

        public bool DaXuLy
        {
            get
            {
                if (_DataRow["DaXuLy"] is bool)
                    return (bool)_DataRow["DaXuLy"];
                else
                    return false;
            }
            set { _DataRow["DaXuLy"] = value; }
        }
		
		/// <summary>
		/// BacSiXuLyID and PhongBanXuLyID are separate from BacSiID and PhongBanID. Setting them
		/// does not touch DaXuLy.
		/// </summary>
		public Guid BacSiXuLyID
		{
			get 
			{
				if (_DataRow["BacSiXuLyID"] is Guid)
					return (Guid)_DataRow["BacSiXuLyID"];
				else
					return Guid.Empty;
			}
			set {_DataRow["BacSiXuLyID"] = value;}
		}

		public Guid PhongBanXuLyID
		{
			get 
			{
				if (_DataRow["PhongBanXuLyID"] is Guid)
					return (Guid)_DataRow["PhongBanXuLyID"];
				else
					return Guid.Empty;
			}
			set {_DataRow["PhongBanXuLyID"] = value;}
		}

        /// <summary>
        /// A null cell reads as -1 rather than 0, so an unset State stays distinct from a stored 0.
        /// LoaiKham uses the same default.
        /// </summary>
        public int State
        {
            get
            {
                if (_DataRow["State"] is int)
                    return (int)_DataRow["State"];
                else
                    return -1;
            }
            set { _DataRow["State"] = value; }
        }

        public DateTime? NgayDatLich
        {
            get { return CommonLib.ConvertToDateTimeOrNull(DataRow["NgayDatLich"]); }
            // Null is stored as DBNull so the column stays empty rather than holding a default
            // date.
            set { _DataRow["NgayDatLich"] = value.HasValue ? (object)value.Value : DBNull.Value; }
        }

		/// <summary>
		/// The five path slots are separate string columns with the same empty-string default; no
		/// property counts or packs them.
		/// </summary>
		public string PathFile1
		{
			get
			{
				if (_DataRow["PathFile1"] is string)
					return (string)_DataRow["PathFile1"];
				else
					return "";

			}
			set{_DataRow["PathFile1"] = value;}
		}

        public string PathFile2
        {
            get
            {
                if (_DataRow["PathFile2"] is string)
                    return (string)_DataRow["PathFile2"];
                else
                    return "";

            }
            set { _DataRow["PathFile2"] = value; }
        }

        public string PathFile3
        {
            get
            {
                if (_DataRow["PathFile3"] is string)
                    return (string)_DataRow["PathFile3"];
                else
                    return "";

            }
            set { _DataRow["PathFile3"] = value; }
        }

        public string PathFile4
        {
            get
            {
                if (_DataRow["PathFile4"] is string)
                    return (string)_DataRow["PathFile4"];
                else
                    return "";

            }
            set { _DataRow["PathFile4"] = value; }
        }

        public string PathFile5
        {
            get
            {
                if (_DataRow["PathFile5"] is string)
                    return (string)_DataRow["PathFile5"];
                else
                    return "";

            }
            set { _DataRow["PathFile5"] = value; }
        }

		/// <summary>
		/// DatLichID and NgayDatLich are stored independently, so writing Guid.Empty here leaves
		/// NgayDatLich as it was.
		/// </summary>
		public Guid DatLichID
		{
			get 
			{
				if (_DataRow["DatLichID"] is Guid)
					return (Guid)_DataRow["DatLichID"];
				else
					return Guid.Empty;
			}
			set {_DataRow["DatLichID"] = value;}
		}

		public Guid AlmeTiaID
		{
			get 
			{
				if (_DataRow["AlmeTiaID"] is Guid)
					return (Guid)_DataRow["AlmeTiaID"];
				else
					return Guid.Empty;
			}
			set {_DataRow["AlmeTiaID"] = value;}
		}

		public int LoaiKham
		{
			get 
			{
				if (_DataRow["LoaiKham"] is int)
					return (int)_DataRow["LoaiKham"];
				else
					return -1;
			}
			set {_DataRow["LoaiKham"] = value;}
		}
		#endregion

		/// <summary>
		/// Reading or writing a property whose column the row lacks makes the DataRow indexer throw
		/// ArgumentException. Only ThueSuat and TienTruocThue check for their column first.
		/// </summary>
		public Phieu(DataRow dataRow) : base (dataRow) {}

		public void LoadKhoanMuc()
		{
			try
			{
				// Loads the item lines for this slip's ID, which must already be set.
				_DanhSachKhoanMucClinic.LoadFromDB(ID);
			}
			catch(Exception ex)
			{
				// A CustomException is rethrown as the same object, so its type survives. Any
				// other type is replaced by a plain Exception that carries only the message, so
				// callers cannot catch the original type.
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}
	}

    /// <summary>
    /// The row helpers test for their columns before touching them, so the same calls work on rows
    /// from tables with or without tax columns.
    /// </summary>
    public static class ThueHoaDon
    {
        /// <summary>Tính ngược tiền trước thuế từ giá trị đã gồm thuế (làm tròn đến đồng).</summary>
        public static decimal TinhTruocThue(decimal sauThue, int? thueSuat)
        {
            // Only positive rates reach the division, so the divisor is at least 101 and never
            // zero.
            try
            {
                // A missing rate, 0, and the negative codes used for special tax kinds all leave
                // the amount unchanged.
                if (!thueSuat.HasValue || thueSuat.Value <= 0) return sauThue;
                // Works back from a tax-inclusive amount: 110,000 at 10% gives 110,000 × 100 / 110
                // = 100,000. 108,500 at 8% gives 100,462.96…, rounded to 100,463; a midpoint such
                // as .5 rounds away from zero.
                return Math.Round(sauThue * 100m / (100 + thueSuat.Value), 0, MidpointRounding.AwayFromZero);
            }
            catch (Exception) { throw; }
        }

        /// <summary>Gán thuế suất mặc định của dịch vụ vào dòng nếu dòng chưa có thuế suất.</summary>
        public static void GanThueMacDinh(DataRow row, DichVu dichVu)
        {
            try
            {
                // Returns without changing the row when its table has no ThueSuat column or no
                // service is given, so callers can pass any row.
                if (!row.Table.Columns.Contains("ThueSuat") || dichVu == null) return;
                if (row["ThueSuat"] is int) return;
                // A rate already on the row is kept; otherwise the service's rate is copied, and a
                // service without a rate leaves the column as DBNull.
                row["ThueSuat"] = dichVu.ThueSuat.HasValue ? (object)dichVu.ThueSuat.Value : DBNull.Value;
            }
            catch (Exception) { throw; }
        }

        /// <summary>Cập nhật cột TienTruocThue của dòng theo thành tiền đã gồm thuế.</summary>
        public static void CapNhatTruocThue(DataRow row)
        {
            try
            {
                // Tables without either tax column are left untouched, so the same code works on
                // older schemas.
                if (!row.Table.Columns.Contains("TienTruocThue") || !row.Table.Columns.Contains("ThueSuat")) return;
                // Anything other than an int, including DBNull, counts as no rate, so the pre-tax
                // amount equals ThanhTien.
                int? thue = row["ThueSuat"] is int ? (int?)((int)row["ThueSuat"]) : null;
                // Example: ThanhTien 110,000 with ThueSuat 10 yields 100,000, while ThueSuat -1 or
                // DBNull yields 110,000. The row must have a ThanhTien column, since only the two
                // tax columns are checked.
                decimal truoc = TinhTruocThue(GeneralLibs.CommonLib.ConvertToDecimal(row["ThanhTien"]), thue);
                // The value is written only when it is missing or differs, so a row whose amount
                // already matches is not marked modified.
                if (!(row["TienTruocThue"] is decimal) || (decimal)row["TienTruocThue"] != truoc) row["TienTruocThue"] = truoc;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Positions match TenNgan one for one, so both arrays must be edited together. Null is the
        /// empty label, and the negative values are the two non-percentage kinds.
        /// </summary>
        public static readonly int?[] MaThue = { null, 10, 8, 5, 0, -1, -2 };
        /// <summary>
        /// To get a label, find the rate's index in MaThe and read the same index here. Rate 8 sits
        /// at index 2, which gives "8%".
        /// </summary>
        public static readonly string[] TenNgan = { "", "10%", "8%", "5%", "0%", "KCT", "KKKNT" };
    }
}
