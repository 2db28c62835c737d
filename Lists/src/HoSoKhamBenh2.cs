/*
 * HoSoKhamBenh2 exposes the columns of one DataRow as typed properties, and every property reads
 * and writes that row with no other state. Each getter tests the stored value's type before
 * casting and falls back to a default when the test fails: an empty string for text, -1 for
 * TriLieu_Dot and null for the two dates, so DBNull never reaches the caller. Setters write
 * straight into the row without checks. Anything else holding the same row, such as a DataView
 * over its table, sees the change at once.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Extra examination record fields stored on one DataRow. Every text getter returns an empty
    /// string when the column holds no string, so callers cannot tell an unset value from an empty
    /// one.
    /// </summary>
    public class HoSoKhamBenh2 : DoiTuong
    {
        #region Properties

        #region Cac Props danh cho Chan doan Tay Y
        /// <summary>
        /// The code is kept as free text. Nothing here checks it against the ICD-10 format, so any
        /// string is accepted.
        /// </summary>
        public string ChanDoanTayY_MaICD10
        {
            // A row loaded with SQL NULL in this column holds DBNull, which fails the is string
            // test. For example, a record with no code entered reads as "" instead of throwing on
            // the cast.
            get { if (_DataRow["ChanDoanTayY_MaICD10"] is string) return (string)_DataRow["ChanDoanTayY_MaICD10"]; else return ""; }
            set { _DataRow["ChanDoanTayY_MaICD10"] = value; }
        }

        public string ChanDoanTayY_PhanBiet
        {
            get { if (_DataRow["ChanDoanTayY_PhanBiet"] is string) return (string)_DataRow["ChanDoanTayY_PhanBiet"]; else return ""; }
            set { _DataRow["ChanDoanTayY_PhanBiet"] = value; }
        }

        public string ChanDoanDongY_TheLamSang
        {
            get { if (_DataRow["ChanDoanDongY_TheLamSang"] is string) return (string)_DataRow["ChanDoanDongY_TheLamSang"]; else return ""; }
            set { _DataRow["ChanDoanDongY_TheLamSang"] = value; }
        }

        public string ChanDoanDongY_TienLuong
        {
            get { if (_DataRow["ChanDoanDongY_TienLuong"] is string) return (string)_DataRow["ChanDoanDongY_TienLuong"]; else return ""; }
            set { _DataRow["ChanDoanDongY_TienLuong"] = value; }
        }

        #endregion

        #region Cac Props danh cho PhacDoDieuTri_TichHop TayY
        public string PhacDoDieuTri_TichHop
        {
            // In every property here the column name appears twice, once in the getter and once in
            // the setter. Renaming a column means changing both literals, since a mismatch in only
            // one of them fails only when that accessor runs.
            get { if (_DataRow["PhacDoDieuTri_TichHop"] is string) return (string)_DataRow["PhacDoDieuTri_TichHop"]; else return ""; }
            set { _DataRow["PhacDoDieuTri_TichHop"] = value; }
        }

        /// <summary>
        /// Each of the five VLTL_ properties maps to its own column and shares nothing with the
        /// others, so setting one leaves the rest untouched.
        /// </summary>
        public string VLTL_DenHongNgoai
        {
            get { if (_DataRow["VLTL_DenHongNgoai"] is string) return (string)_DataRow["VLTL_DenHongNgoai"]; else return ""; }
            set { _DataRow["VLTL_DenHongNgoai"] = value; }
        }

        public string VLTL_SongTerahertz
        {
            get { if (_DataRow["VLTL_SongTerahertz"] is string) return (string)_DataRow["VLTL_SongTerahertz"]; else return ""; }
            set { _DataRow["VLTL_SongTerahertz"] = value; }
        }

        public string VLTL_XoaBopBamHuyet
        {
            get { if (_DataRow["VLTL_XoaBopBamHuyet"] is string) return (string)_DataRow["VLTL_XoaBopBamHuyet"]; else return ""; }
            set { _DataRow["VLTL_XoaBopBamHuyet"] = value; }
        }

        public string VLTL_GiacHoiNgaiCuu
        {
            get { if (_DataRow["VLTL_GiacHoiNgaiCuu"] is string) return (string)_DataRow["VLTL_GiacHoiNgaiCuu"]; else return ""; }
            set { _DataRow["VLTL_GiacHoiNgaiCuu"] = value; }
        }

        public string VLTL_ThuThuatKhac
        {
            get { if (_DataRow["VLTL_ThuThuatKhac"] is string) return (string)_DataRow["VLTL_ThuThuatKhac"]; else return ""; }
            set { _DataRow["VLTL_ThuThuatKhac"] = value; }
        }

        #endregion

        #region Cac Props danh cho KeHoach_TheoDoi TayY

        /// <summary>
        /// This count is stored as text, so no arithmetic or range check applies here. A caller
        /// that needs a number must parse the string itself.
        /// </summary>
        public string KH_SoBuoiDieuTri
        {
            get { if (_DataRow["KH_SoBuoiDieuTri"] is string) return (string)_DataRow["KH_SoBuoiDieuTri"]; else return ""; }
            set { _DataRow["KH_SoBuoiDieuTri"] = value; }
        }

        public string KH_TanSuatDieuTri
        {
            get { if (_DataRow["KH_TanSuatDieuTri"] is string) return (string)_DataRow["KH_TanSuatDieuTri"]; else return ""; }
            set { _DataRow["KH_TanSuatDieuTri"] = value; }
        }

        public string KH_MucTieuCuoiLieuTrinh
        {
            get { if (_DataRow["KH_MucTieuCuoiLieuTrinh"] is string) return (string)_DataRow["KH_MucTieuCuoiLieuTrinh"]; else return ""; }
            set { _DataRow["KH_MucTieuCuoiLieuTrinh"] = value; }
        }

        public string KH_TieuChiDanhGiaCaiThien
        {
            get { if (_DataRow["KH_TieuChiDanhGiaCaiThien"] is string) return (string)_DataRow["KH_TieuChiDanhGiaCaiThien"]; else return ""; }
            set { _DataRow["KH_TieuChiDanhGiaCaiThien"] = value; }
        }

        public string KH_LuuYChongChiDinh
        {
            get { if (_DataRow["KH_LuuYChongChiDinh"] is string) return (string)_DataRow["KH_LuuYChongChiDinh"]; else return ""; }
            set { _DataRow["KH_LuuYChongChiDinh"] = value; }
        }

        public string KH_KetQuaDieuTri
        {
            get { if (_DataRow["KH_KetQuaDieuTri"] is string) return (string)_DataRow["KH_KetQuaDieuTri"]; else return ""; }
            set { _DataRow["KH_KetQuaDieuTri"] = value; }
        }

        #endregion

        #region Cac Props danh cho Che do An & Song khoe TayY

        public string DD_ThucPhamNenDung
        {
            get { if (_DataRow["DD_ThucPhamNenDung"] is string) return (string)_DataRow["DD_ThucPhamNenDung"]; else return ""; }
            set { _DataRow["DD_ThucPhamNenDung"] = value; }
        }

        public string DD_ThucPhamKieng
        {
            get { if (_DataRow["DD_ThucPhamKieng"] is string) return (string)_DataRow["DD_ThucPhamKieng"]; else return ""; }
            set { _DataRow["DD_ThucPhamKieng"] = value; }
        }

        public string SH_LuyenTapTheChat
        {
            get { if (_DataRow["SH_LuyenTapTheChat"] is string) return (string)_DataRow["SH_LuyenTapTheChat"]; else return ""; }
            set { _DataRow["SH_LuyenTapTheChat"] = value; }
        }

        public string SH_GiacNguNghiNgoi
        {
            get { if (_DataRow["SH_GiacNguNghiNgoi"] is string) return (string)_DataRow["SH_GiacNguNghiNgoi"]; else return ""; }
            set { _DataRow["SH_GiacNguNghiNgoi"] = value; }
        }

        public string SH_QuanLyCangThang
        {
            get { if (_DataRow["SH_QuanLyCangThang"] is string) return (string)_DataRow["SH_QuanLyCangThang"]; else return ""; }
            set { _DataRow["SH_QuanLyCangThang"] = value; }
        }

        public string SH_KiengKyDacBiet
        {
            get { if (_DataRow["SH_KiengKyDacBiet"] is string) return (string)_DataRow["SH_KiengKyDacBiet"]; else return ""; }
            set { _DataRow["SH_KiengKyDacBiet"] = value; }
        }

        public string SH_LuuYKhac
        {
            get { if (_DataRow["SH_LuuYKhac"] is string) return (string)_DataRow["SH_LuuYKhac"]; else return ""; }
            set { _DataRow["SH_LuuYKhac"] = value; }
        }

        #endregion

        #region Cac Props danh cho Tai kham TayY

        /// <summary>
        /// The value is text, not a DateTime, so no time format is enforced or parsed here.
        /// </summary>
        public string TK_GioHenBacSyPhuTrach
        {
            get { if (_DataRow["TK_GioHenBacSyPhuTrach"] is string) return (string)_DataRow["TK_GioHenBacSyPhuTrach"]; else return ""; }
            set { _DataRow["TK_GioHenBacSyPhuTrach"] = value; }
        }

        public string TK_LuuYTruocKhiTaiKham
        {
            get { if (_DataRow["TK_LuuYTruocKhiTaiKham"] is string) return (string)_DataRow["TK_LuuYTruocKhiTaiKham"]; else return ""; }
            set { _DataRow["TK_LuuYTruocKhiTaiKham"] = value; }
        }

        public string TK_TieuChiTheoDoiTaiNha
        {
            get { if (_DataRow["TK_TieuChiTheoDoiTaiNha"] is string) return (string)_DataRow["TK_TieuChiTheoDoiTaiNha"]; else return ""; }
            set { _DataRow["TK_TieuChiTheoDoiTaiNha"] = value; }
        }

        /// <summary>
        /// Kept as a string, so leading zeros and separators survive, which a numeric column would
        /// drop.
        /// </summary>
        public string TK_SoDienThoaiKhanCap
        {
            get { if (_DataRow["TK_SoDienThoaiKhanCap"] is string) return (string)_DataRow["TK_SoDienThoaiKhanCap"]; else return ""; }
            set { _DataRow["TK_SoDienThoaiKhanCap"] = value; }
        }

        #endregion

        #region Cac Props danh cho Tu van TayY & Khac

        public string TV_TuVanChuyenKhoa
        {
            get { if (_DataRow["TV_TuVanChuyenKhoa"] is string) return (string)_DataRow["TV_TuVanChuyenKhoa"]; else return ""; }
            set { _DataRow["TV_TuVanChuyenKhoa"] = value; }
        }

        public string TV_HoiChanNoiBo
        {
            get { if (_DataRow["TV_HoiChanNoiBo"] is string) return (string)_DataRow["TV_HoiChanNoiBo"]; else return ""; }
            set { _DataRow["TV_HoiChanNoiBo"] = value; }
        }

        public string TV_ChuyenVien
        {
            get { if (_DataRow["TV_ChuyenVien"] is string) return (string)_DataRow["TV_ChuyenVien"]; else return ""; }
            set { _DataRow["TV_ChuyenVien"] = value; }
        }

        public string TV_KhamLaiDinhKy
        {
            get { if (_DataRow["TV_KhamLaiDinhKy"] is string) return (string)_DataRow["TV_KhamLaiDinhKy"]; else return ""; }
            set { _DataRow["TV_KhamLaiDinhKy"] = value; }
        }

        #endregion

        #region Cac Props Chung

        /// <summary>
        /// The header is stored as plain text in this row, not as an ID. Matching it to a row of
        /// the prescription header list has to go by name, for example through
        /// DanhMucTieuDeDonThuoc.GetByTen, which takes the first row with that name.
        /// </summary>
        public string TieuDeDonThuoc
        {
            get { if (_DataRow["TieuDeDonThuoc"] is string) return (string)_DataRow["TieuDeDonThuoc"]; else return ""; }
            set { _DataRow["TieuDeDonThuoc"] = value; }
        }

        public string LoiDan
        {
            get { if (_DataRow["LoiDan"] is string) return (string)_DataRow["LoiDan"]; else return ""; }
            set { _DataRow["LoiDan"] = value; }
        }

        /// <summary>
        /// -1 stands for an unset or non-int value, so a real value of -1 cannot be told apart from
        /// missing.
        /// </summary>
        public int TriLieu_Dot
        {
            // The is int test needs an exact boxed int. A column typed as short or long holding 3
            // would fail it and read as -1.
            get { if (_DataRow["TriLieu_Dot"] is int) return (int)_DataRow["TriLieu_Dot"]; else return -1; }
            // Writing here assigns to the row directly. Assigning a value the column type does not
            // accept throws from the DataRow.
            set { _DataRow["TriLieu_Dot"] = value; }
        }

        /// <summary>
        /// Gives null when the column holds no DateTime, including DBNull.
        /// </summary>
        public DateTime? TriLieu_TuNgay
        {
            // The type test reads _DataRow but the cast reads DataRow, so the test guards the cast
            // only while both name the same row. A DBNull value gives null here rather than
            // DateTime.MinValue.
            get { if (_DataRow["TriLieu_TuNgay"] is DateTime) return (DateTime)DataRow["TriLieu_TuNgay"]; else return null; }
            // Assigning null stores DBNull.
            set { _DataRow["TriLieu_TuNgay"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Nullable like TriLieu_TuNgay. Nothing here checks that this end date falls after that
        /// start date.
        /// </summary>
        public DateTime? TriLieu_DenNgay
        {
            // This uses the same split between _DataRow for the test and DataRow for the cast as
            // TriLieu_TuNgay.
            get { if (_DataRow["TriLieu_DenNgay"] is DateTime) return (DateTime)DataRow["TriLieu_DenNgay"]; else return null; }
            // The cast to object is needed because ?? cannot mix DateTime? with DBNull. Boxing a
            // null DateTime? gives a null reference, which ?? replaces with DBNull.Value, while a
            // set value boxes to a plain DateTime.
            set { _DataRow["TriLieu_DenNgay"] = (object)value ?? DBNull.Value; }
        }

        /// <summary>
        /// Reads from DataRow rather than _DataRow, while the type test uses _DataRow. Both need to
        /// refer to the same row for the check to guard the cast.
        /// </summary>
        public string TriLieu_LoaiHinh
        {
            get { if (_DataRow["TriLieu_LoaiHinh"] is string) return (string)DataRow["TriLieu_LoaiHinh"]; else return ""; }
            set { _DataRow["TriLieu_LoaiHinh"] = value; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Nothing here checks that the row has the columns these properties use. A missing column
        /// surfaces only when its property is first read or written, as an ArgumentException from
        /// the DataRow indexer.
        /// </summary>
        public HoSoKhamBenh2(DataRow dataRow): base(dataRow)
        {}
    }
}
