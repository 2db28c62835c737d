/*
 * Maps one DataRow, held by the base class, onto typed properties, with one property per column of
 * the same name. A read goes through the DataRow string indexer and then a runtime type test. The
 * getter returns the column value when the test passes and a fixed fallback when it fails, instead
 * of converting. A write goes straight back through the same indexer, and nullable values are
 * turned into DBNull first. Date getters also pass the value through CommonLib.ConvertToDateTime
 * and drop two placeholder dates. Properties keep no state of their own, so any other holder of
 * the same row sees each set at once.
 */
using System;
using System.Data;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Wraps one DataRow handed to the base class, and every property reads or writes the column of
    /// the same name. The column must exist in the row's table, or the DataRow indexer throws on
    /// both get and set. Getters never throw for DBNull or a wrong type. They fall back to "", 0 or
    /// null, so a column typed differently from its property always reads back as that fallback.
    /// </summary>
    public class NhanSu : DoiTuong
    {
        #region Properties

        /// <summary>
        /// The getter and setter are not symmetric. The setter always boxes an int, while the
        /// getter accepts only a boxed int. If the column's DataType were Int64, assigning 5 would
        /// store 5L through the indexer's conversion, and the next get would return 0.
        /// </summary>
        public int SoDem
        {
            get
            {
                // The test is for a boxed int only. DBNull reads as 0, and so would a column
                // holding long, short or decimal, because those box to other types. A stored 0 and
                // a missing value are therefore indistinguishable.
                if (_DataRow["SoDem"] is int)
                    return (int)_DataRow["SoDem"];
                else
                    return 0;
            }
            set
            {
                // The DataRow indexer converts or rejects the value according to the column's
                // DataType and throws ArgumentException if it cannot be stored. It also raises the
                // table's column-changing events.
                _DataRow["SoDem"] = value;
            }
        }
        /// <summary>
        /// The getter returns the stored string as it is, with no trimming, case change or other
        /// normalising. This holds for each string property in this class.
        /// </summary>
        public string MST
        {
            get
            {
                // DBNull is not a string, so an empty column reads as "". Callers cannot tell an
                // empty column from a stored empty string.
                if (_DataRow["MST"] is string)
                    return (string)_DataRow["MST"];
                else
                    return "";
            }
            set
            {
                // An empty string is stored as an empty string, not as DBNull, so it reads back as
                // "" on the next get.
                _DataRow["MST"] = value;
            }
        }

        /// <summary>
        /// A non-string value reads as "" rather than being converted. For example, an object-typed
        /// column holding the int 7 fails the string test, so the getter returns "", not "7".
        /// </summary>
        public string MaLDThang
        {
            get
            {
                if (_DataRow["MaLDThang"] is string)
                    return (string)_DataRow["MaLDThang"];
                else
                    return "";
            }
            // The setter does not coalesce null to DBNull.Value, unlike the nullable-typed setters
            // further down. A null string is therefore handed to the DataRow indexer unchanged.
            set
            {
                _DataRow["MaLDThang"] = value;
            }
        }

        /// <summary>
        /// MaLDSTT, MaLDThang and MaLDNam are three separate columns. Nothing here checks that they
        /// agree or that they are set together.
        /// </summary>
        public string MaLDSTT
        {
            get
            {
                if (_DataRow["MaLDSTT"] is string)
                    return (string)_DataRow["MaLDSTT"];
                else
                    return "";
            }
            set
            {
                _DataRow["MaLDSTT"] = value;
            }
        }

        public string MaLDNam
        {
            // The indexer is read twice, once for the type test and once for the cast. The same
            // pattern repeats in every getter of this class.
            get
            {
                if (_DataRow["MaLDNam"] is string)
                    return (string)_DataRow["MaLDNam"];
                else
                    return "";
            }
            set
            {
                _DataRow["MaLDNam"] = value;
            }
        }

        /// <summary>
        /// Nothing in this class requires a non-empty value. An unset column reads as "", so two
        /// unset rows compare equal through this property.
        /// </summary>
        public string MaNV
        {
            get
            {
                if (_DataRow["MaNV"] is string)
                    return (string)_DataRow["MaNV"];
                else
                    return "";
            }
            set
            {
                _DataRow["MaNV"] = value;
            }
        }

        /// <summary>
        /// HoTen and HoTenKhongDau are separate columns. Setting one does not derive or update the
        /// other, so they can drift apart if only one is written.
        /// </summary>
        public string HoTen
        {
            get
            {
                if (_DataRow["HoTen"] is string)
                    return (string)_DataRow["HoTen"];
                else
                    return "";
            }
            set
            {
                _DataRow["HoTen"] = value;
            }
        }

        public string HoTenKhongDau
        {
            get
            {
                if (_DataRow["HoTenKhongDau"] is string)
                    return (string)_DataRow["HoTenKhongDau"];
                else
                    return "";
            }
            set
            {
                _DataRow["HoTenKhongDau"] = value;
            }
        }

        /// <summary>
        /// Any string is accepted on set. No list of allowed values is checked before the indexer
        /// stores it.
        /// </summary>
        public string GioiTinh
        {
            get
            {
                if (_DataRow["GioiTinh"] is string)
                    return (string)_DataRow["GioiTinh"];
                else
                    return "";
            }
            set
            {
                _DataRow["GioiTinh"] = value;
            }
        }

        /// <summary>
        /// PhongBanTen and PhongBanMa are stored side by side. The class never looks one up from
        /// the other, so writing only one leaves the pair out of step.
        /// </summary>
        public string PhongBanTen
        {
            get
            {
                if (_DataRow["PhongBanTen"] is string)
                    return (string)_DataRow["PhongBanTen"];
                else
                    return "";
            }
            set
            {
                _DataRow["PhongBanTen"] = value;
            }
        }

        public string PhongBanMa
        {
            get
            {
                if (_DataRow["PhongBanMa"] is string)
                    return (string)_DataRow["PhongBanMa"];
                else
                    return "";
            }
            set
            {
                _DataRow["PhongBanMa"] = value;
            }
        }

        public string CN
        {
            get
            {
                if (_DataRow["CN"] is string)
                    return (string)_DataRow["CN"];
                else
                    return "";
            }
            set
            {
                _DataRow["CN"] = value;
            }
        }

        /// <summary>
        /// Same string pattern. A DBNull or non-string column reads as "", and assigning "" stores
        /// an empty string rather than clearing the column.
        /// </summary>
        public string ChucVu
        {
            get
            {
                if (_DataRow["ChucVu"] is string)
                    return (string)_DataRow["ChucVu"];
                else
                    return "";
            }
            set
            {
                _DataRow["ChucVu"] = value;
            }
        }

        /// <summary>
        /// Date getters treat two values as "no date": DateTime.MinValue and exactly 1900-01-01
        /// 00:00. For example, 1900-01-01 00:00 reads as null, but 1900-01-01 08:00 does not match
        /// and is returned unchanged. DBNull fails the DateTime type test first, so it also reads
        /// as null.
        /// </summary>
        public DateTime? NgayVao
        {
            get
            {
                // The DateTime type test comes first so the conversion helper only ever sees a
                // real DateTime here. Both sentinel comparisons must stay, or placeholder dates
                // would surface as real ones.
                if ((_DataRow["NgayVao"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["NgayVao"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["NgayVao"]) != new DateTime(1900, 1, 1)))
                    return (DateTime)_DataRow["NgayVao"];
                else
                    return null;
            }
            // The setter does not map anything back to a sentinel. Whatever is assigned is stored
            // as given (null as DBNull), and the getter applies the sentinel rule only on read. Writing this date
            // does not update NgayVaoNgay, NgayVaoThang or NgayVaoNam; those columns are kept
            // separately.
            set
            {
                // The cast to object boxes the DateTime?. An empty nullable boxes to null, so ??
                // picks DBNull.Value. A present value boxes as a plain DateTime, which a DateTime
                // column accepts as it is.
                _DataRow["NgayVao"] = (object)value ?? DBNull.Value;
            }
        }
        /// <summary>
        /// Stored independently of NgayVao; nothing in this class keeps the two in step.
        /// </summary>
        public int NgayVaoNgay
        {
            get
            {
                // No range check is made. A stored 32 or -1 is returned unchanged, and only a
                // missing or non-int value becomes 0.
                if (_DataRow["NgayVaoNgay"] is int)
                    return (int)_DataRow["NgayVaoNgay"];
                else
                    return 0;
            }
            set
            {
                _DataRow["NgayVaoNgay"] = value;
            }
        }

        /// <summary>
        /// Values are not validated on set. Assigning 13 stores 13, and the next get returns 13.
        /// </summary>
        public int NgayVaoThang
        {
            get
            {
                if (_DataRow["NgayVaoThang"] is int)
                    return (int)_DataRow["NgayVaoThang"];
                else
                    return 0;
            }
            set
            {
                _DataRow["NgayVaoThang"] = value;
            }
        }

        /// <summary>
        /// A year of 0 cannot be told apart from a missing year through this property. It is also
        /// not filled in when NgayVao is written.
        /// </summary>
        public int NgayVaoNam
        {
            get
            {
                if (_DataRow["NgayVaoNam"] is int)
                    return (int)_DataRow["NgayVaoNam"];
                else
                    return 0;
            }
            set
            {
                _DataRow["NgayVaoNam"] = value;
            }
        }

        /// <summary>
        /// Kept as a string column, so it is not computed from NgayVao here. Whatever text was last
        /// stored is what comes back.
        /// </summary>
        public string SoNamLamViec
        {
            get
            {
                if (_DataRow["SoNamLamViec"] is string)
                    return (string)_DataRow["SoNamLamViec"];
                else
                    return "";
            }
            set
            {
                _DataRow["SoNamLamViec"] = value;
            }
        }

        /// <summary>
        /// Same sentinel rule as NgayVao. The only difference is the (DateTime?) cast, which
        /// returns the same value.
        /// </summary>
        public DateTime? HetThuViecNgay
        {
            get
            {
                // For example, a stored 2020-03-15 passes all three tests and is returned. A
                // stored 1900-01-01 00:00 passes the type test but equals the second placeholder,
                // so the getter returns null.
                if ((_DataRow["HetThuViecNgay"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["HetThuViecNgay"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["HetThuViecNgay"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["HetThuViecNgay"];
                else
                    return null;
            }
            set
            {
                // Assigning new DateTime(1900, 1, 1) stores that date, yet the next get returns
                // null. A round trip through this property does not keep that value, and the same
                // holds for DateTime.MinValue.
                _DataRow["HetThuViecNgay"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Month and year are separate int columns and are not derived from HetThuViecNgay here.
        /// </summary>
        public int HetThuViecThang
        {
            get
            {
                if (_DataRow["HetThuViecThang"] is int)
                    return (int)_DataRow["HetThuViecThang"];
                else
                    return 0;
            }
            set
            {
                _DataRow["HetThuViecThang"] = value;
            }
        }

        /// <summary>
        /// Same int pattern as HetThuViecThang. No check ties this year to HetThuViecThang or to
        /// the year part of HetThuViecNgay.
        /// </summary>
        public int HetThuViecNam
        {
            get
            {
                if (_DataRow["HetThuViecNam"] is int)
                    return (int)_DataRow["HetThuViecNam"];
                else
                    return 0;
            }
            set
            {
                _DataRow["HetThuViecNam"] = value;
            }
        }

        /// <summary>
        /// Same sentinel rule, so a birth date stored as 1900-01-01 reads as unknown.
        /// </summary>
        public DateTime? NgaySinh
        {
            get
            {
                // DateTime equality compares ticks and ignores Kind. A 1900-01-01 00:00 value
                // marked Utc or Local therefore also matches the placeholder and reads as null.
                if ((_DataRow["NgaySinh"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["NgaySinh"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["NgaySinh"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["NgaySinh"];
                else
                    return null;
            }
            set
            {
                // Null is stored as DBNull, and a real date is stored as it is. Setting NgaySinh
                // leaves NgaySinhThang and NgaySinhNam unchanged.
                _DataRow["NgaySinh"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Independent of NgaySinh; a missing value reads as 0, which is outside the 1 to 12 month
        /// range.
        /// </summary>
        public int NgaySinhThang
        {
            get
            {
                if (_DataRow["NgaySinhThang"] is int)
                    return (int)_DataRow["NgaySinhThang"];
                else
                    return 0;
            }
            // Any int is accepted, including 0 and values above 12. Nothing is checked before the
            // DataRow indexer stores it.
            set
            {
                _DataRow["NgaySinhThang"] = value;
            }
        }

        /// <summary>
        /// Independent of NgaySinh. If only NgaySinh is written, this still reads 0 for an empty
        /// column.
        /// </summary>
        public int NgaySinhNam
        {
            get
            {
                if (_DataRow["NgaySinhNam"] is int)
                    return (int)_DataRow["NgaySinhNam"];
                else
                    return 0;
            }
            set
            {
                _DataRow["NgaySinhNam"] = value;
            }
        }

        /// <summary>
        /// A plain string column. It is not computed from NgaySinh or NgaySinhThang in this class
        /// and changes only when assigned.
        /// </summary>
        public string ChucMungSinhNhat
        {
            get
            {
                if (_DataRow["ChucMungSinhNhat"] is string)
                    return (string)_DataRow["ChucMungSinhNhat"];
                else
                    return "";
            }
            set
            {
                _DataRow["ChucMungSinhNhat"] = value;
            }
        }

        public string DanToc
        {
            get
            {
                if (_DataRow["DanToc"] is string)
                    return (string)_DataRow["DanToc"];
                else
                    return "";
            }
            set
            {
                _DataRow["DanToc"] = value;
            }
        }

        /// <summary>
        /// DKHKThuongTru and DiaChiThuongTru are two separate string columns. Nothing here copies
        /// one into the other or compares them.
        /// </summary>
        public string DKHKThuongTru
        {
            get
            {
                if (_DataRow["DKHKThuongTru"] is string)
                    return (string)_DataRow["DKHKThuongTru"];
                else
                    return "";
            }
            set
            {
                _DataRow["DKHKThuongTru"] = value;
            }
        }

        public string DiaChiThuongTru
        {
            get
            {
                if (_DataRow["DiaChiThuongTru"] is string)
                    return (string)_DataRow["DiaChiThuongTru"];
                else
                    return "";
            }
            set
            {
                _DataRow["DiaChiThuongTru"] = value;
            }
        }

        /// <summary>
        /// The value is stored as text, so leading zeros and formatting characters survive a round
        /// trip if the column is a string column. No format check is done.
        /// </summary>
        public string DienThoai
        {
            get
            {
                if (_DataRow["DienThoai"] is string)
                    return (string)_DataRow["DienThoai"];
                else
                    return "";
            }
            set
            {
                _DataRow["DienThoai"] = value;
            }
        }

        /// <summary>
        /// Kept exactly as given, with no length or digit check. An empty column reads as "".
        /// </summary>
        public string SoCMND
        {
            get
            {
                if (_DataRow["SoCMND"] is string)
                    return (string)_DataRow["SoCMND"];
                else
                    return "";
            }
            set
            {
                _DataRow["SoCMND"] = value;
            }
        }

        /// <summary>
        /// Filtered like NgayVao. A null on read can mean DBNull, DateTime.MinValue, 1900-01-01
        /// 00:00, or a value whose runtime type is not DateTime.
        /// </summary>
        public DateTime? NgayCap
        {
            get
            {
                if ((_DataRow["NgayCap"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["NgayCap"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["NgayCap"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["NgayCap"];
                else
                    return null;
            }
            set
            {
                _DataRow["NgayCap"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Independent of NgayCap. Either can be set while the other stays empty.
        /// </summary>
        public string NoiCap
        {
            get
            {
                if (_DataRow["NoiCap"] is string)
                    return (string)_DataRow["NoiCap"];
                else
                    return "";
            }
            set
            {
                _DataRow["NoiCap"] = value;
            }
        }

        /// <summary>
        /// TrinhDo is a free-text column and is not derived from the bool? flags further down
        /// (TienSi, DaiHoc and the rest). The text and the flags can disagree.
        /// </summary>
        public string TrinhDo
        {
            get
            {
                if (_DataRow["TrinhDo"] is string)
                    return (string)_DataRow["TrinhDo"];
                else
                    return "";
            }
            set
            {
                _DataRow["TrinhDo"] = value;
            }
        }

        public string ChuyenNganh
        {
            get
            {
                if (_DataRow["ChuyenNganh"] is string)
                    return (string)_DataRow["ChuyenNganh"];
                else
                    return "";
            }
            set
            {
                _DataRow["ChuyenNganh"] = value;
            }
        }

        public string HinhThucDaoTao
        {
            get
            {
                if (_DataRow["HinhThucDaoTao"] is string)
                    return (string)_DataRow["HinhThucDaoTao"];
                else
                    return "";
            }
            set
            {
                _DataRow["HinhThucDaoTao"] = value;
            }
        }

        /// <summary>
        /// A boxed bool passes the bool? test, while DBNull does not and reads as null. That leaves
        /// three states: true, false, and no value.
        /// </summary>
        public bool? TienSi
        {
            get
            {
                // On a boxed value, `is bool?` behaves exactly like `is bool`, because a nullable
                // is never boxed as a nullable. A column that stores 0 or 1 as an int therefore
                // reads as null, not false.
                if (_DataRow["TienSi"] is bool?)
                    return (bool?)_DataRow["TienSi"];
                else
                    return null;
            }
            set
            {
                // Assigning null stores DBNull.
                _DataRow["TienSi"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Each of these flags is stored on its own. Setting one to true does not clear the others,
        /// so several can be true at once.
        /// </summary>
        public bool? DaiHoc
        {
            get
            {
                if (_DataRow["DaiHoc"] is bool?)
                    return (bool?)_DataRow["DaiHoc"];
                else
                    return null;
            }
            set
            {
                _DataRow["DaiHoc"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? CaoDang
        {
            get
            {
                if (_DataRow["CaoDang"] is bool?)
                    return (bool?)_DataRow["CaoDang"];
                else
                    return null;
            }
            // Assigning false stores false, and it reads back as false, not null. Only assigning
            // null clears the column to DBNull.
            set
            {
                _DataRow["CaoDang"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? TrungCap
        {
            get
            {
                if (_DataRow["TrungCap"] is bool?)
                    return (bool?)_DataRow["TrungCap"];
                else
                    return null;
            }
            set
            {
                _DataRow["TrungCap"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? PhoThong
        {
            get
            {
                if (_DataRow["PhoThong"] is bool?)
                    return (bool?)_DataRow["PhoThong"];
                else
                    return null;
            }
            set
            {
                _DataRow["PhoThong"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Filtered with the same placeholder rule as the other dates. No check ties this date to
        /// ThoiHanHopDong or to the HDLan1 and HDLan2 dates.
        /// </summary>
        public DateTime? NgayKyHopDong
        {
            get
            {
                if ((_DataRow["NgayKyHopDong"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["NgayKyHopDong"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["NgayKyHopDong"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["NgayKyHopDong"];
                else
                    return null;
            }
            set
            {
                _DataRow["NgayKyHopDong"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Free text. It is not compared against HDLan1Loai or HDLan2Loai, so the three can hold
        /// different values.
        /// </summary>
        public string LoaiHopDong
        {
            get
            {
                if (_DataRow["LoaiHopDong"] is string)
                    return (string)_DataRow["LoaiHopDong"];
                else
                    return "";
            }
            set
            {
                _DataRow["LoaiHopDong"] = value;
            }
        }

        /// <summary>
        /// Same sentinel rule applies to the contract term date.
        /// </summary>
        public DateTime? ThoiHanHopDong
        {
            get
            {
                if ((_DataRow["ThoiHanHopDong"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["ThoiHanHopDong"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["ThoiHanHopDong"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["ThoiHanHopDong"];
                else
                    return null;
            }
            // A null assignment stores DBNull. Assigning DateTime.MinValue stores it as it is, but
            // the getter then reports null.
            set
            {
                _DataRow["ThoiHanHopDong"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Stored as text and not computed from ThoiHanHopDong here. It changes only when something
        /// assigns it, so it can go stale after the date is edited.
        /// </summary>
        public string TinhTrangHDSapHetHan
        {
            get
            {
                if (_DataRow["TinhTrangHDSapHetHan"] is string)
                    return (string)_DataRow["TinhTrangHDSapHetHan"];
                else
                    return "";
            }
            set
            {
                _DataRow["TinhTrangHDSapHetHan"] = value;
            }
        }

        public string TinhTrangHDTrangThai
        {
            get
            {
                if (_DataRow["TinhTrangHDTrangThai"] is string)
                    return (string)_DataRow["TinhTrangHDTrangThai"];
                else
                    return "";
            }
            set
            {
                _DataRow["TinhTrangHDTrangThai"] = value;
            }
        }

        /// <summary>
        /// Contract slots 1 and 2 are separate columns. Nothing here orders them or checks that a
        /// start date (TuNgay) precedes an end date (DenNgay).
        /// </summary>
        public string HDLan1So
        {
            get
            {
                if (_DataRow["HDLan1So"] is string)
                    return (string)_DataRow["HDLan1So"];
                else
                    return "";
            }
            set
            {
                _DataRow["HDLan1So"] = value;
            }
        }

        public string HDLan1Loai
        {
            get
            {
                if (_DataRow["HDLan1Loai"] is string)
                    return (string)_DataRow["HDLan1Loai"];
                else
                    return "";
            }
            set
            {
                _DataRow["HDLan1Loai"] = value;
            }
        }

        /// <summary>
        /// A null here does not mean HDLan1So or HDLan1Loai are empty. Each column of slot 1 is
        /// read and written on its own.
        /// </summary>
        public DateTime? HDLan1TuNgay
        {
            get
            {
                if ((_DataRow["HDLan1TuNgay"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["HDLan1TuNgay"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["HDLan1TuNgay"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["HDLan1TuNgay"];
                else
                    return null;
            }
            set
            {
                _DataRow["HDLan1TuNgay"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// An end date earlier than HDLan1TuNgay is stored and returned without complaint. Only the
        /// two placeholder dates are filtered on read.
        /// </summary>
        public DateTime? HDLan1DenNgay
        {
            get
            {
                if ((_DataRow["HDLan1DenNgay"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["HDLan1DenNgay"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["HDLan1DenNgay"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["HDLan1DenNgay"];
                else
                    return null;
            }
            set
            {
                _DataRow["HDLan1DenNgay"] = (object)value ?? DBNull.Value;
            }
        }

        public string HDLan2So
        {
            get
            {
                if (_DataRow["HDLan2So"] is string)
                    return (string)_DataRow["HDLan2So"];
                else
                    return "";
            }
            set
            {
                _DataRow["HDLan2So"] = value;
            }
        }

        public string HDLan2Loai
        {
            get
            {
                if (_DataRow["HDLan2Loai"] is string)
                    return (string)_DataRow["HDLan2Loai"];
                else
                    return "";
            }
            set
            {
                _DataRow["HDLan2Loai"] = value;
            }
        }

        /// <summary>
        /// Slot 2 mirrors slot 1 column for column. Filling slot 2 does not require slot 1 to be
        /// set first.
        /// </summary>
        public DateTime? HDLan2TuNgay
        {
            get
            {
                if ((_DataRow["HDLan2TuNgay"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["HDLan2TuNgay"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["HDLan2TuNgay"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["HDLan2TuNgay"];
                else
                    return null;
            }
            set
            {
                _DataRow["HDLan2TuNgay"] = (object)value ?? DBNull.Value;
            }
        }

        public DateTime? HDLan2DenNgay
        {
            get
            {
                if ((_DataRow["HDLan2DenNgay"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["HDLan2DenNgay"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["HDLan2DenNgay"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["HDLan2DenNgay"];
                else
                    return null;
            }
            set
            {
                _DataRow["HDLan2DenNgay"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Text column, kept as given. An empty or non-string column reads as "".
        /// </summary>
        public string BHXHSo
        {
            get
            {
                if (_DataRow["BHXHSo"] is string)
                    return (string)_DataRow["BHXHSo"];
                else
                    return "";
            }
            set
            {
                _DataRow["BHXHSo"] = value;
            }
        }

        /// <summary>
        /// A missing or non-int contribution reads as 0, the same as an actual zero.
        /// </summary>
        public int BHXHMucDong
        {
            get
            {
                if (_DataRow["BHXHMucDong"] is int)
                    return (int)_DataRow["BHXHMucDong"];
                else
                    return 0;
            }
            // Only whole numbers can pass through this int property. A decimal column would accept
            // the converted int on set but still read back as 0, because a boxed decimal fails the
            // int test.
            set
            {
                _DataRow["BHXHMucDong"] = value;
            }
        }

        public string BHXHGhiChu
        {
            get
            {
                if (_DataRow["BHXHGhiChu"] is string)
                    return (string)_DataRow["BHXHGhiChu"];
                else
                    return "";
            }
            set
            {
                _DataRow["BHXHGhiChu"] = value;
            }
        }

        /// <summary>
        /// Same sentinel rule; a null result means no leaving date is recorded.
        /// </summary>
        public DateTime? NghiViecNgay
        {
            get
            {
                if ((_DataRow["NghiViecNgay"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["NghiViecNgay"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["NghiViecNgay"]) != new DateTime(1900, 1, 1)))
                    return (DateTime?)_DataRow["NghiViecNgay"];
                else
                    return null;
            }
            set
            {
                // Assigning null clears the column to DBNull, after which the getter returns null.
                _DataRow["NghiViecNgay"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Stored independently of NghiViecNgay.
        /// </summary>
        public int NghiViecThang
        {
            get
            {
                if (_DataRow["NghiViecThang"] is int)
                    return (int)_DataRow["NghiViecThang"];
                else
                    return 0;
            }
            set
            {
                _DataRow["NghiViecThang"] = value;
            }
        }

        /// <summary>
        /// NghiViecNotBoViec and NghiViecLyDo are text columns written independently of
        /// NghiViecNgay. Setting either of them does not require a leaving date.
        /// </summary>
        public string NghiViecNotBoViec
        {
            get
            {
                if (_DataRow["NghiViecNotBoViec"] is string)
                    return (string)_DataRow["NghiViecNotBoViec"];
                else
                    return "";
            }
            set
            {
                _DataRow["NghiViecNotBoViec"] = value;
            }
        }

        public string NghiViecLyDo
        {
            get
            {
                if (_DataRow["NghiViecLyDo"] is string)
                    return (string)_DataRow["NghiViecLyDo"];
                else
                    return "";
            }
            set
            {
                _DataRow["NghiViecLyDo"] = value;
            }
        }

        public string GDBo
        {
            get
            {
                if (_DataRow["GDBo"] is string)
                    return (string)_DataRow["GDBo"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDBo"] = value;
            }
        }

        public string GDMe
        {
            get
            {
                if (_DataRow["GDMe"] is string)
                    return (string)_DataRow["GDMe"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDMe"] = value;
            }
        }

        public string GDChongVo
        {
            get
            {
                if (_DataRow["GDChongVo"] is string)
                    return (string)_DataRow["GDChongVo"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDChongVo"] = value;
            }
        }

        /// <summary>
        /// A column of its own, not derived from GDChongVo. Writing one leaves the other untouched.
        /// </summary>
        public string GDChongVoDonVi
        {
            get
            {
                if (_DataRow["GDChongVoDonVi"] is string)
                    return (string)_DataRow["GDChongVoDonVi"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDChongVoDonVi"] = value;
            }
        }

        /// <summary>
        /// GDCon1 to GDCon4 each pair a string column with a DateTime? column. The pairs are
        /// independent, so a date can exist without a name, and a name without a date.
        /// </summary>
        public string GDCon1
        {
            get
            {
                if (_DataRow["GDCon1"] is string)
                    return (string)_DataRow["GDCon1"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDCon1"] = value;
            }
        }

        /// <summary>
        /// Holds a full DateTime despite the name, and follows the same sentinel rule as the other
        /// dates.
        /// </summary>
        public DateTime? GDCon1NamSinh
        {
            get
            {
                if ((_DataRow["GDCon1NamSinh"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["GDCon1NamSinh"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["GDCon1NamSinh"]) != new DateTime(1900, 1, 1)))
                    return (DateTime)_DataRow["GDCon1NamSinh"];
                else
                    return null;
            }
            set
            {
                // Null is stored as DBNull. A full DateTime, time of day included, is stored as
                // given and is not reduced to a year.
                _DataRow["GDCon1NamSinh"] = (object)value ?? DBNull.Value;
            }
        }

        public string GDCon2
        {
            get
            {
                if (_DataRow["GDCon2"] is string)
                    return (string)_DataRow["GDCon2"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDCon2"] = value;
            }
        }

        /// <summary>
        /// Same filtering as GDCon1NamSinh. If this column held an int year instead of a DateTime,
        /// it would fail the type test and always read as null.
        /// </summary>
        public DateTime? GDCon2NamSinh
        {
            get
            {
                if ((_DataRow["GDCon2NamSinh"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["GDCon2NamSinh"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["GDCon2NamSinh"]) != new DateTime(1900, 1, 1)))
                    return (DateTime)_DataRow["GDCon2NamSinh"];
                else
                    return null;
            }
            set
            {
                _DataRow["GDCon2NamSinh"] = (object)value ?? DBNull.Value;
            }
        }

        public string GDCon3
        {
            get
            {
                if (_DataRow["GDCon3"] is string)
                    return (string)_DataRow["GDCon3"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDCon3"] = value;
            }
        }

        public DateTime? GDCon3NamSinh
        {
            get
            {
                if ((_DataRow["GDCon3NamSinh"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["GDCon3NamSinh"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["GDCon3NamSinh"]) != new DateTime(1900, 1, 1)))
                    return (DateTime)_DataRow["GDCon3NamSinh"];
                else
                    return null;
            }
            set
            {
                _DataRow["GDCon3NamSinh"] = (object)value ?? DBNull.Value;
            }
        }

        public string GDCon4
        {
            get
            {
                if (_DataRow["GDCon4"] is string)
                    return (string)_DataRow["GDCon4"];
                else
                    return "";
            }
            set
            {
                _DataRow["GDCon4"] = value;
            }
        }

        public DateTime? GDCon4NamSinh
        {
            get
            {
                if ((_DataRow["GDCon4NamSinh"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["GDCon4NamSinh"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["GDCon4NamSinh"]) != new DateTime(1900, 1, 1)))
                    return (DateTime)_DataRow["GDCon4NamSinh"];
                else
                    return null;
            }
            set
            {
                _DataRow["GDCon4NamSinh"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Document checklist flags are three-state: true, false, or null when the column is
        /// DBNull.
        /// </summary>
        public bool? TinhTrangHSSoYeuLyLich
        {
            get
            {
                if (_DataRow["TinhTrangHSSoYeuLyLich"] is bool?)
                    return (bool?)_DataRow["TinhTrangHSSoYeuLyLich"];
                else
                    return null;
            }
            set
            {
                _DataRow["TinhTrangHSSoYeuLyLich"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Each checklist column is separate, and nothing here combines them into an overall
        /// status. A row can mix true, false and null across these flags.
        /// </summary>
        public bool? TinhTrangHoSoGiayKhaiSinh
        {
            get
            {
                if (_DataRow["TinhTrangHoSoGiayKhaiSinh"] is bool?)
                    return (bool?)_DataRow["TinhTrangHoSoGiayKhaiSinh"];
                else
                    return null;
            }
            // Assigning false stores false and keeps it distinct from a missing value. Assigning
            // null stores DBNull, which the getter reports as null.
            set
            {
                _DataRow["TinhTrangHoSoGiayKhaiSinh"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? TinhTrangHoSoGiayKhamSK
        {
            get
            {
                if (_DataRow["TinhTrangHoSoGiayKhamSK"] is bool?)
                    return (bool?)_DataRow["TinhTrangHoSoGiayKhamSK"];
                else
                    return null;
            }
            set
            {
                _DataRow["TinhTrangHoSoGiayKhamSK"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? TinhTrangHoSoCMND
        {
            get
            {
                if (_DataRow["TinhTrangHoSoCMND"] is bool?)
                    return (bool?)_DataRow["TinhTrangHoSoCMND"];
                else
                    return null;
            }
            set
            {
                _DataRow["TinhTrangHoSoCMND"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? TinhTrangHoSoSoHoKhau
        {
            get
            {
                if (_DataRow["TinhTrangHoSoSoHoKhau"] is bool?)
                    return (bool?)_DataRow["TinhTrangHoSoSoHoKhau"];
                else
                    return null;
            }
            set
            {
                _DataRow["TinhTrangHoSoSoHoKhau"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? TinhTrangHoSoBangCap
        {
            get
            {
                if (_DataRow["TinhTrangHoSoBangCap"] is bool?)
                    return (bool?)_DataRow["TinhTrangHoSoBangCap"];
                else
                    return null;
            }
            set
            {
                _DataRow["TinhTrangHoSoBangCap"] = (object)value ?? DBNull.Value;
            }
        }

        public bool? TinhTrangHoSoChungChi
        {
            get
            {
                if (_DataRow["TinhTrangHoSoChungChi"] is bool?)
                    return (bool?)_DataRow["TinhTrangHoSoChungChi"];
                else
                    return null;
            }
            set
            {
                _DataRow["TinhTrangHoSoChungChi"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Free text kept beside the checklist flags. It is not updated when any flag changes.
        /// </summary>
        public string TinhTrangHoSoGhiChu
        {
            get
            {
                if (_DataRow["TinhTrangHoSoGhiChu"] is string)
                    return (string)_DataRow["TinhTrangHoSoGhiChu"];
                else
                    return "";
            }
            set
            {
                _DataRow["TinhTrangHoSoGhiChu"] = value;
            }
        }

        /// <summary>
        /// DieuChuyenViTri1 and DieuChuyenViTri2 are two text columns with no ordering or
        /// comparison between them in this class.
        /// </summary>
        public string DieuChuyenViTri1
        {
            get
            {
                if (_DataRow["DieuChuyenViTri1"] is string)
                    return (string)_DataRow["DieuChuyenViTri1"];
                else
                    return "";
            }
            set
            {
                _DataRow["DieuChuyenViTri1"] = value;
            }
        }

        public string DieuChuyenViTri2
        {
            get
            {
                if (_DataRow["DieuChuyenViTri2"] is string)
                    return (string)_DataRow["DieuChuyenViTri2"];
                else
                    return "";
            }
            set
            {
                _DataRow["DieuChuyenViTri2"] = value;
            }
        }

        /// <summary>
        /// Same sentinel rule applies to the transfer decision date.
        /// </summary>
        public DateTime? DieuChuyenNgayQuyetDinh
        {
            get
            {
                if ((_DataRow["DieuChuyenNgayQuyetDinh"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["DieuChuyenNgayQuyetDinh"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["DieuChuyenNgayQuyetDinh"]) != new DateTime(1900, 1, 1)))
                    return (DateTime)_DataRow["DieuChuyenNgayQuyetDinh"];
                else
                    return null;
            }
            set
            {
                // Null becomes DBNull. The placeholder dates are stored as they are if assigned,
                // and they read back as null.
                _DataRow["DieuChuyenNgayQuyetDinh"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Independent of DieuChuyenNgayQuyetDinh. Either can be set while the other stays empty.
        /// </summary>
        public string DieuChuyenSoQuyetDinh
        {
            get
            {
                if (_DataRow["DieuChuyenSoQuyetDinh"] is string)
                    return (string)_DataRow["DieuChuyenSoQuyetDinh"];
                else
                    return "";
            }
            set
            {
                _DataRow["DieuChuyenSoQuyetDinh"] = value;
            }
        }

        public string NguoiGioiThieu
        {
            get
            {
                if (_DataRow["NguoiGioiThieu"] is string)
                    return (string)_DataRow["NguoiGioiThieu"];
                else
                    return "";
            }
            set
            {
                _DataRow["NguoiGioiThieu"] = value;
            }
        }

        public string BoNhiem
        {
            get
            {
                if (_DataRow["BoNhiem"] is string)
                    return (string)_DataRow["BoNhiem"];
                else
                    return "";
            }
            set
            {
                _DataRow["BoNhiem"] = value;
            }
        }

        /// <summary>
        /// The (DateTime) cast in the getter is lifted to DateTime? on return, giving the same
        /// value. The placeholder rule is the same as for the other dates.
        /// </summary>
        public DateTime? BoNhiemNgay
        {
            get
            {
                if ((_DataRow["BoNhiemNgay"] is DateTime && CommonLib.ConvertToDateTime(_DataRow["BoNhiemNgay"]) != DateTime.MinValue && CommonLib.ConvertToDateTime(_DataRow["BoNhiemNgay"]) != new DateTime(1900, 1, 1)))
                    return (DateTime)_DataRow["BoNhiemNgay"];
                else
                    return null;
            }
            set
            {
                _DataRow["BoNhiemNgay"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// QuaTrinhTruocKhiVaoThoiGian and QuaTrinhTruocKhiVaoCTY are plain text. Nothing here
        /// parses the time text into dates or checks it against NgayVao.
        /// </summary>
        public string QuaTrinhTruocKhiVaoThoiGian
        {
            get
            {
                if (_DataRow["QuaTrinhTruocKhiVaoThoiGian"] is string)
                    return (string)_DataRow["QuaTrinhTruocKhiVaoThoiGian"];
                else
                    return "";
            }
            set
            {
                _DataRow["QuaTrinhTruocKhiVaoThoiGian"] = value;
            }
        }

        public string QuaTrinhTruocKhiVaoCTY
        {
            get
            {
                if (_DataRow["QuaTrinhTruocKhiVaoCTY"] is string)
                    return (string)_DataRow["QuaTrinhTruocKhiVaoCTY"];
                else
                    return "";
            }
            set
            {
                _DataRow["QuaTrinhTruocKhiVaoCTY"] = value;
            }
        }

        /// <summary>
        /// The last of the string columns, with the same "" fallback for DBNull. An assigned empty
        /// string is stored as it is.
        /// </summary>
        public string GhiChu
        {
            get
            {
                if (_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                else
                    return "";
            }
            set
            {
                _DataRow["GhiChu"] = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The row is passed straight to the base class. Every property indexes it by column name,
        /// so it must come from a table that has all of these columns.
        /// </summary>
        public NhanSu(DataRow dataRow)
            : base(dataRow)
        {
        }

        #endregion Constructor
    }
}
