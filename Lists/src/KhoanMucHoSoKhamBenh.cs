/*
 * Exposes one row of a medical-record item table as typed properties that read and write columns
 * of _DataRow by name. Each getter type-tests the cell and falls back to Guid.Empty, an empty
 * string or 0, so a DBNull cell never causes a cast exception. Setters write the value straight
 * into the row with no checks.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
	/// <summary>
	/// Khoản mục trong hồ sơ khám bệnh
	/// </summary>
	public class KhoanMucHoSoKhamBenh : DoiTuong
	{
		#region " KHAI BAO BIEN "
		public Guid HoSoKhamBenhID
		{
			get
			{
				// A DBNull cell fails the is Guid test and reads as Guid.Empty. The setter stores
				// Guid.Empty as a real value, not DBNull, so reading back cannot tell "unset" from
				// "set to empty".
				if (_DataRow["HoSoKhamBenhID"] is Guid)
					return (Guid) _DataRow["HoSoKhamBenhID"];
				else
					return Guid.Empty;
			}
			set { _DataRow["HoSoKhamBenhID"] = value; }
		}
		

		public Guid PhieuCanlamSangID
		{
			get
			{
				if (_DataRow["PhieuCanlamSangID"] is Guid)
					return (Guid) _DataRow["PhieuCanlamSangID"];
				else
					return Guid.Empty;
			}
			set { _DataRow["PhieuCanlamSangID"] = value; }
		}

		public Guid VatTuHangHoa1ID
		{
			get
			{
				if (_DataRow["VatTuHangHoa1ID"] is Guid)
					return (Guid) _DataRow["VatTuHangHoa1ID"];
				else
					return Guid.Empty;
			}
			set { _DataRow["VatTuHangHoa1ID"] = value; }
		}

		public string TenThuoc
		{
			get
			{
				if (_DataRow["TenThuoc"] is string)
					return (string) _DataRow["TenThuoc"];
				else
					return "";
			}
			set { _DataRow["TenThuoc"] = value; }
		}

		public string DonViTinh
		{
			get
			{
				if (_DataRow["DonViTinh"] is string)
					return (string) _DataRow["DonViTinh"];
				else
					return "";
			}
			set { _DataRow["DonViTinh"] = value; }
		}

		public decimal SoLuong
		{
			get
			{
				// The test matches only a boxed decimal, so a null cell reads as 0; callers cannot
				// tell a missing quantity from a zero one.
				if (_DataRow["SoLuong"] is decimal)
					return (decimal) _DataRow["SoLuong"];
				else
					return 0;
			}
			set { _DataRow["SoLuong"] = value; }
		}

		public decimal GiaBan
		{
			get
			{
				if (_DataRow["GiaBan"] is decimal)
					return (decimal) _DataRow["GiaBan"];
				else
					return 0;
			}
			set { _DataRow["GiaBan"] = value; }
		}

		/// <summary>
		/// Stored as its own column; nothing here derives it from SoLuong and GiaBan. Setting
		/// SoLuong 2 and GiaBan 5000 leaves ThanhTien at whatever it held before.
		/// </summary>
		public decimal ThanhTien
		{
			get
			{
				if (_DataRow["ThanhTien"] is decimal)
					return (decimal) _DataRow["ThanhTien"];
				else
					return 0;
			}
			set { _DataRow["ThanhTien"] = value; }
		}

		public string HuongDanSuDung
		{
			get
			{
				if (_DataRow["HuongDanSuDung"] is string)
					return (string) _DataRow["HuongDanSuDung"];
				else
					return "";
			}
			set { _DataRow["HuongDanSuDung"] = value; }
		}

		public string GhiChu
		{
			get
			{
				if (_DataRow["GhiChu"] is string)
					return (string) _DataRow["GhiChu"];
				else
					return "";
			}
			set { _DataRow["GhiChu"] = value; }
		}

        /// <summary>
        /// The list class's SQL loaders order rows by this column, so it fixes an item's position
        /// within its record or slip. A null cell reads as 0.
        /// </summary>
        public int ThuTuKhoanMucTrongChungTu
        {
            get
            {
                if (_DataRow["ThuTuKhoanMucTrongChungTu"] is int)
                    return (int)_DataRow["ThuTuKhoanMucTrongChungTu"];
                else
					return 0;
            }
            set { _DataRow["ThuTuKhoanMucTrongChungTu"] = value; }
        }

		public string Text1
		{
			get
			{
				if (_DataRow["Text1"] is string)
					return (string) _DataRow["Text1"];
				else
					return "";
			}
			set { _DataRow["Text1"] = value; }
		}

		public string Text2
		{
			get
			{
				if (_DataRow["Text2"] is string)
					return (string) _DataRow["Text2"];
				else
					return "";
			}
			set { _DataRow["Text2"] = value; }
		}
		public string Text3
		{
			get
			{
				if (_DataRow["Text3"] is string)
					return (string) _DataRow["Text3"];
				else
					return "";
			}
			set { _DataRow["Text3"] = value; }
		}

		public decimal Value1
		{
			get
			{
				if (_DataRow["Value1"] is decimal)
					return (decimal) _DataRow["Value1"];
				else
					return 0;
			}
			set { _DataRow["Value1"] = value; }
		}

		public decimal Value2
		{
			get
			{
				if (_DataRow["Value2"] is decimal)
					return (decimal) _DataRow["Value2"];
				else
					return 0;
			}
			set { _DataRow["Value2"] = value; }
		}
        #endregion

        #region " CAC PHUONG THUC KHOI TAO "
        /// <summary>
        /// Wraps the given row without validating it; the row's table needs every column named
        /// here, or that property's DataRow indexer throws.
        /// </summary>
        public KhoanMucHoSoKhamBenh(DataRow dataRow) : base(dataRow) { }

        #endregion
	}
}
