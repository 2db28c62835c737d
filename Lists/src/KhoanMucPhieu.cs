/*
 * Gives typed access to one line item of a slip: its slip and service, quantity and price,
 * discount and commission amounts, who handled it, and its position on the slip. Each getter
 * returns the row value only when it has the expected CLR type, and otherwise falls back to
 * Guid.Empty, 0, 0M, an empty string or false. No amount is computed here: ThanhTien and the other
 * totals are whatever the row holds, and setters write through without checks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;

namespace Lists
{
    public class KhoanMucPhieu : DoiTuong
    {
        public Guid PhieuID
        {
            get
            {
                if(_DataRow["PhieuID"] is Guid )
                    return (Guid)_DataRow["PhieuID"];
                return Guid.Empty;

            }
            set
            {
                _DataRow["PhieuID"] = value;

            }
        }

        public Guid DichVuID
        {
            get
            {
                if(_DataRow["DichVuID"] is Guid )
                    return (Guid)_DataRow["DichVuID"];
                return Guid.Empty;

            }
            set
            {
                _DataRow["DichVuID"] = value;

            }
        }

        public decimal GiaBan
        {
            get
            {
                // Decimal columns must hold a boxed decimal. An int or double in the row reads as
                // 0M instead of being converted.
                if(_DataRow["GiaBan"] is decimal)
                    return (decimal)_DataRow["GiaBan"];
                return 0M;
            }
            set
            {
                _DataRow["GiaBan"] = value;
            }
        }

        public decimal ChietKhau
        {
            get
            {
                if (_DataRow["ChietKhau"] is decimal)
                    return (decimal)_DataRow["ChietKhau"];
                return 0M;
            }
            set
            {
                _DataRow["ChietKhau"] = value;
            }
        }

        public decimal SoLuong
        {
            get
            {
                if (_DataRow["SoLuong"] is decimal)
                    return (decimal)_DataRow["SoLuong"];
                return 0M;
            }
            set
            {
                _DataRow["SoLuong"] = value;
            }
        }

        /// <summary>
        /// Stored as given. Nothing here links it to SoLuong, GiaBan or ChietKhau, so callers that
        /// change one must update the others themselves.
        /// </summary>
        public decimal ThanhTien
        {
            get
            {
                if (_DataRow["ThanhTien"] is decimal)
                    return (decimal)_DataRow["ThanhTien"];
                return 0M;
            }
            set
            {
                _DataRow["ThanhTien"] = value;
            }
        }

        /// <summary>
        /// Reads 0M when the column is null, the same as a real zero, so the two cases cannot be
        /// told apart here.
        /// </summary>
        public decimal GiaBanBenThu3
        {
            get
            {
                if (_DataRow["GiaBanBenThu3"] is decimal)
                    return (decimal)_DataRow["GiaBanBenThu3"];
                return 0M;
            }
            set
            {
                _DataRow["GiaBanBenThu3"] = value;
            }
        }

        public decimal ThanhTienBenThu3
        {
            get
            {
                if (_DataRow["ThanhTienBenThu3"] is decimal)
                    return (decimal)_DataRow["ThanhTienBenThu3"];
                return 0M;
            }
            set
            {
                _DataRow["ThanhTienBenThu3"] = value;
            }
        }

        public decimal GiaCKChoBacSy
        {
            get
            {
                if (_DataRow["GiaCKChoBacSy"] is decimal)
                    return (decimal)_DataRow["GiaCKChoBacSy"];
                return 0M;
            }
            set
            {
                _DataRow["GiaCKChoBacSy"] = value;
            }
        }

        public decimal ThanhTienCKChoBacSy
        {
            get
            {
                if (_DataRow["ThanhTienCKChoBacSy"] is decimal)
                    return (decimal)_DataRow["ThanhTienCKChoBacSy"];
                return 0M;
            }
            set
            {
                _DataRow["ThanhTienCKChoBacSy"] = value;
            }
        }

        public decimal GiaCKChoYTa
        {
            get
            {
                if (_DataRow["GiaCKChoYTa"] is decimal)
                    return (decimal)_DataRow["GiaCKChoYTa"];
                return 0M;
            }
            set
            {
                _DataRow["GiaCKChoYTa"] = value;
            }
        }

        public decimal ThanhTienCKChoYTa
        {
            get
            {
                if (_DataRow["ThanhTienCKChoYTa"] is decimal)
                    return (decimal)_DataRow["ThanhTienCKChoYTa"];
                return 0M;
            }
            set
            {
                _DataRow["ThanhTienCKChoYTa"] = value;
            }
        }

        public decimal GiaCKChoAlmeTia
        {
            get
            {
                if (_DataRow["GiaCKChoAlmeTia"] is decimal)
                    return (decimal)_DataRow["GiaCKChoAlmeTia"];
                return 0M;
            }
            set
            {
                _DataRow["GiaCKChoAlmeTia"] = value;
            }
        }

        public decimal ThanhTienCKChoAlmeTia
        {
            get
            {
                if (_DataRow["ThanhTienCKChoAlmeTia"] is decimal)
                    return (decimal)_DataRow["ThanhTienCKChoAlmeTia"];
                return 0M;
            }
            set
            {
                _DataRow["ThanhTienCKChoAlmeTia"] = value;
            }
        }

        /// <summary>
        /// Read as stored, with nothing subtracted here. Any profit calculation has to happen
        /// before the value is set.
        /// </summary>
        public decimal ThanhTienLai
        {
            get
            {
                if (_DataRow["ThanhTienLai"] is decimal)
                    return (decimal)_DataRow["ThanhTienLai"];
                return 0M;
            }
            set
            {
                _DataRow["ThanhTienLai"] = value;
            }
        }

        public Guid BacSiXuLyID
        {
            get
            {
                // DanhMucKhoanMucPhieu.UpdateDaXyLyToDB writes this in the database. The value in
                // memory changes only through this setter or a reload.
                if(_DataRow["BacSiXuLyID"] is Guid )
                    return (Guid)_DataRow["BacSiXuLyID"];
                return Guid.Empty;

            }
            set
            {
                _DataRow["BacSiXuLyID"] = value;

            }
        }

        public Guid PhongBanXuLyID
        {
            get
            {
                // Set in the database together with BacSiXuLyID and DaXuLy. It reads Guid.Empty
                // until a row holding a Guid is loaded.
                if(_DataRow["PhongBanXuLyID"] is Guid )
                    return (Guid)_DataRow["PhongBanXuLyID"];
                return Guid.Empty;

            }
            set
            {
                _DataRow["PhongBanXuLyID"] = value;

            }
        }
        
        public int ThuTuKhoanMucTrongChungTu
        {
            get
            {
                // This is the ordering key that DanhMucKhoanMucPhieu.LoadFromDB sorts by. A null
                // column reads as 0.
                if(_DataRow["ThuTuKhoanMucTrongChungTu"] is int )
                    return (int)_DataRow["ThuTuKhoanMucTrongChungTu"];
                return 0;

            }
            set
            {
                _DataRow["ThuTuKhoanMucTrongChungTu"] = value;

            }
        }

        public string GhiChu
        {
            get
            {
                if(_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                return "";
            }
            set
            {
                _DataRow["GhiChu"] = value;
            }
        }

        public bool DaXuLy
        {
            get
            {
                // The database update writes 0 or 1, but this getter returns true only when the
                // row holds a boxed bool. Any other value reads as false.
                if(_DataRow["DaXuLy"] is bool)
                    return (bool)_DataRow["DaXuLy"];
                return false;
            }
            set
            {
                _DataRow["DaXuLy"] = value;
            }
        }

        /// <summary>
        /// Depends on the base constructor to keep the row that every property reads.
        /// </summary>
        public KhoanMucPhieu(DataRow dataRow):base(dataRow)
        {
            ;
        }
    }
}
