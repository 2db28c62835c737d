/*
 * Wraps rows of the Clinic_Phieu2 table as Phieu2 objects, whose properties read and write the
 * row's columns directly. It exposes those objects through DanhMucPhieu2, a shared collection
 * created lazily, plus filtered collections over the same table. Each getter checks the runtime
 * type of the boxed column value and falls back to an empty string or zero, so DBNull and values
 * of another type read as defaults rather than causing a cast error. Setters store the value as
 * given. DanhMucPhieu2 enumerates and indexes through its DataView, looks records up with static
 * methods that build SQL from TableNameFix, and builds filtered views with Filter. AlmeTia is a
 * separate row wrapper that follows the same getter and setter pattern.
 */
using System;
using System.Collections.Generic;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Phieu2 holds no fields of its own, and every property goes through _DataRow, which the base
    /// constructor receives. Two Phieu2 objects built on the same DataRow therefore see each
    /// other's writes at once. Column names are the property names verbatim. A name that is absent
    /// from the row's table makes both getter and setter throw ArgumentException from the DataRow
    /// indexer.
    /// </summary>
    public class Phieu2 : DoiTuong
    {
        public string LyDoKham
        {
            get
            {
                // The `is string` test turns DBNull.Value, which ADO.NET returns for a null
                // column, into an empty string. A null column and a column holding an empty string
                // therefore look the same to callers.
                if (_DataRow["LyDoKham"] is string) return (string)_DataRow["LyDoKham"];
                return "";
            }
            // The value goes into the row exactly as given, with no length or content check made
            // here.
            set { _DataRow["LyDoKham"] = value; }
        }
        public string TrieuChungBenh
        {
            get
            {
                if (_DataRow["TrieuChungBenh"] is string) return (string)_DataRow["TrieuChungBenh"];
                return "";
            }
            set { _DataRow["TrieuChungBenh"] = value; }
        }
        /// <summary>
        /// `is int` matches only a boxed Int32. DBNull, and any column typed otherwise (for example
        /// Int64 or decimal), read as 0, which callers cannot tell apart from a stored 0.
        /// </summary>
        public int DiemVAS
        {
            get
            {
                if (_DataRow["DiemVAS"] is int) return (int)_DataRow["DiemVAS"];
                return 0;
            }
            // Assigning 0 stores a real 0 rather than DBNull. The getter shows no difference, but
            // the column value in the row does.
            set { _DataRow["DiemVAS"] = value; }
        }
        public string ViTriDau
        {
            get
            {
                if (_DataRow["ViTriDau"] is string) return (string)_DataRow["ViTriDau"];
                return "";
            }
            set { _DataRow["ViTriDau"] = value; }
        }
        public string TienSuBenhLy
        {
            get
            {
                if (_DataRow["TienSuBenhLy"] is string) return (string)_DataRow["TienSuBenhLy"];
                return "";
            }
            set { _DataRow["TienSuBenhLy"] = value; }
        }
        public string NoiDieuTriTruoc
        {
            get
            {
                if (_DataRow["NoiDieuTriTruoc"] is string) return (string)_DataRow["NoiDieuTriTruoc"];
                return "";
            }
            set { _DataRow["NoiDieuTriTruoc"] = value; }
        }
        public string ThuocDraveTix
        {
            get
            {
                if (_DataRow["ThuocDraveTix"] is string) return (string)_DataRow["ThuocDraveTix"];
                return "";
            }
            set { _DataRow["ThuocDraveTix"] = value; }
        }
        public string DiUng
        {
            get
            {
                if (_DataRow["DiUng"] is string) return (string)_DataRow["DiUng"];
                return "";
            }
            set { _DataRow["DiUng"] = value; }
        }
        public string HutThuocLa
        {
            get
            {
                if (_DataRow["HutThuocLa"] is string) return (string)_DataRow["HutThuocLa"];
                return "";
            }
            set { _DataRow["HutThuocLa"] = value; }
        }
        public string RuouBia
        {
            get
            {
                if (_DataRow["RuouBia"] is string) return (string)_DataRow["RuouBia"];
                return "";
            }
            set { _DataRow["RuouBia"] = value; }
        }
        public string ChatKichThichKhac
        {
            get
            {
                if (_DataRow["ChatKichThichKhac"] is string) return (string)_DataRow["ChatKichThichKhac"];
                return "";
            }
            set { _DataRow["ChatKichThichKhac"] = value; }
        }
        public string CheDoAnUong
        {
            get
            {
                if (_DataRow["CheDoAnUong"] is string) return (string)_DataRow["CheDoAnUong"];
                return "";
            }
            set { _DataRow["CheDoAnUong"] = value; }
        }
        public string VanDongTheDuc
        {
            get
            {
                if (_DataRow["VanDongTheDuc"] is string) return (string)_DataRow["VanDongTheDuc"];
                return "";
            }
            set { _DataRow["VanDongTheDuc"] = value; }
        }
        public string GiacNgu
        {
            get
            {
                if (_DataRow["GiacNgu"] is string) return (string)_DataRow["GiacNgu"];
                return "";
            }
            set { _DataRow["GiacNgu"] = value; }
        }
        public string CangThangStress
        {
            get
            {
                if (_DataRow["CangThangStress"] is string) return (string)_DataRow["CangThangStress"];
                return "";
            }
            set { _DataRow["CangThangStress"] = value; }
        }
        public string SinhLyNu
        {
            get
            {
                if (_DataRow["SinhLyNu"] is string) return (string)_DataRow["SinhLyNu"];
                return "";
            }
            set { _DataRow["SinhLyNu"] = value; }
        }
        public string MoiTruongLamViec
        {
            get
            {
                if (_DataRow["MoiTruongLamViec"] is string) return (string)_DataRow["MoiTruongLamViec"];
                return "";
            }
            set { _DataRow["MoiTruongLamViec"] = value; }
        }
        public string TienSuGiaDinh
        {
            get
            {
                if (_DataRow["TienSuGiaDinh"] is string) return (string)_DataRow["TienSuGiaDinh"];
                return "";
            }
            set { _DataRow["TienSuGiaDinh"] = value; }
        }

        // Vitals
        public int Mach_Val
        {
            // Each vital in this group has a _Val and a _Note property mapped to separate columns,
            // so setting one never touches the other.
            get
            {
                if (_DataRow["Mach_Val"] is int) return (int)_DataRow["Mach_Val"];
                return 0;
            }
            set { _DataRow["Mach_Val"] = value; }
        }
        public string Mach_Note
        {
            get
            {
                if (_DataRow["Mach_Note"] is string) return (string)_DataRow["Mach_Note"];
                return "";
            }
            set { _DataRow["Mach_Note"] = value; }
        }

        /// <summary>
        /// Unlike the neighbouring _Val members this one is a string. It reads as "" rather than 0
        /// when empty and accepts any text, so a numeric check on it has to parse the text first.
        /// </summary>
        public string HuyetAp_Val
        {
            get
            {
                if (_DataRow["HuyetAp_Val"] is string) return (string)_DataRow["HuyetAp_Val"];
                return "";
            }
            set { _DataRow["HuyetAp_Val"] = value; }
        }
        public string HuyetAp_Note
        {
            get
            {
                if (_DataRow["HuyetAp_Note"] is string) return (string)_DataRow["HuyetAp_Note"];
                return "";
            }
            set { _DataRow["HuyetAp_Note"] = value; }
        }

        /// <summary>
        /// Only a boxed decimal is returned. A column held as double or float reads as 0, and the
        /// literal 0 in the fallback converts implicitly to 0m.
        /// </summary>
        public decimal NhietDo_Val
        {
            get
            {
                if (_DataRow["NhietDo_Val"] is decimal) return (decimal)_DataRow["NhietDo_Val"];
                return 0;
            }
            set { _DataRow["NhietDo_Val"] = value; }
        }
        public string NhietDo_Note
        {
            get
            {
                if (_DataRow["NhietDo_Note"] is string) return (string)_DataRow["NhietDo_Note"];
                return "";
            }
            set { _DataRow["NhietDo_Note"] = value; }
        }

        /// <summary>
        /// Same int rule as DiemVAS: a value stored as anything but Int32, or DBNull, comes back as
        /// 0.
        /// </summary>
        public int NhipTho_Val
        {
            get
            {
                if (_DataRow["NhipTho_Val"] is int) return (int)_DataRow["NhipTho_Val"];
                return 0;
            }
            set { _DataRow["NhipTho_Val"] = value; }
        }
        public string NhipTho_Note
        {
            get
            {
                if (_DataRow["NhipTho_Note"] is string) return (string)_DataRow["NhipTho_Note"];
                return "";
            }
            set { _DataRow["NhipTho_Note"] = value; }
        }

        public int SpO2_Val
        {
            get
            {
                if (_DataRow["SpO2_Val"] is int) return (int)_DataRow["SpO2_Val"];
                return 0;
            }
            set { _DataRow["SpO2_Val"] = value; }
        }
        public string SpO2_Note
        {
            get
            {
                if (_DataRow["SpO2_Note"] is string) return (string)_DataRow["SpO2_Note"];
                return "";
            }
            set { _DataRow["SpO2_Note"] = value; }
        }

        /// <summary>
        /// Same decimal rule as NhietDo_Val: other numeric types and DBNull read as 0m.
        /// </summary>
        public decimal DuongHuyet_Val
        {
            get
            {
                if (_DataRow["DuongHuyet_Val"] is decimal) return (decimal)_DataRow["DuongHuyet_Val"];
                return 0;
            }
            set { _DataRow["DuongHuyet_Val"] = value; }
        }
        public string DuongHuyet_Note
        {
            get
            {
                if (_DataRow["DuongHuyet_Note"] is string) return (string)_DataRow["DuongHuyet_Note"];
                return "";
            }
            set { _DataRow["DuongHuyet_Note"] = value; }
        }

        // Comprehensive Exam
        public string KhamTongTrang
        {
            get
            {
                if (_DataRow["KhamTongTrang"] is string) return (string)_DataRow["KhamTongTrang"];
                return "";
            }
            set { _DataRow["KhamTongTrang"] = value; }
        }
        public string KhamTimMach
        {
            get
            {
                if (_DataRow["KhamTimMach"] is string) return (string)_DataRow["KhamTimMach"];
                return "";
            }
            set { _DataRow["KhamTimMach"] = value; }
        }
        public string KhamHoHap
        {
            get
            {
                if (_DataRow["KhamHoHap"] is string) return (string)_DataRow["KhamHoHap"];
                return "";
            }
            set { _DataRow["KhamHoHap"] = value; }
        }
        public string KhamTieuHoa
        {
            get
            {
                if (_DataRow["KhamTieuHoa"] is string) return (string)_DataRow["KhamTieuHoa"];
                return "";
            }
            set { _DataRow["KhamTieuHoa"] = value; }
        }
        public string KhamTietNieu
        {
            get
            {
                if (_DataRow["KhamTietNieu"] is string) return (string)_DataRow["KhamTietNieu"];
                return "";
            }
            set { _DataRow["KhamTietNieu"] = value; }
        }
        public string KhamThanVelletix
        {
            get
            {
                if (_DataRow["KhamThanVelletix"] is string) return (string)_DataRow["KhamThanVelletix"];
                return "";
            }
            set { _DataRow["KhamThanVelletix"] = value; }
        }
        public string KhamCoXuongKhop
        {
            get
            {
                if (_DataRow["KhamCoXuongKhop"] is string) return (string)_DataRow["KhamCoXuongKhop"];
                return "";
            }
            set { _DataRow["KhamCoXuongKhop"] = value; }
        }
        public string KhamNoiTiet
        {
            get
            {
                if (_DataRow["KhamNoiTiet"] is string) return (string)_DataRow["KhamNoiTiet"];
                return "";
            }
            set { _DataRow["KhamNoiTiet"] = value; }
        }
        public string KhamTaiMuiHongMat
        {
            get
            {
                if (_DataRow["KhamTaiMuiHongMat"] is string) return (string)_DataRow["KhamTaiMuiHongMat"];
                return "";
            }
            set { _DataRow["KhamTaiMuiHongMat"] = value; }
        }
        
        // Nutrition
        public string CanNang
        {
            // The nutrition measurements are kept as strings and returned exactly as saved, with
            // no unit handling or parsing here.
            get
            {
                if (_DataRow["CanNang"] is string) return (string)_DataRow["CanNang"];
                return "";
            }
            set { _DataRow["CanNang"] = value; }
        }
        public string ChieuCao
        {
            get
            {
                if (_DataRow["ChieuCao"] is string) return (string)_DataRow["ChieuCao"];
                return "";
            }
            set { _DataRow["ChieuCao"] = value; }
        }
        /// <summary>
        /// BMI is its own column and is not computed from CanNang and ChieuCao in this class.
        /// Setting those two leaves BMI unchanged, and BMI can be set to a value that disagrees
        /// with them.
        /// </summary>
        public string BMI
        {
            get
            {
                if (_DataRow["BMI"] is string) return (string)_DataRow["BMI"];
                return "";
            }
            set { _DataRow["BMI"] = value; }
        }
        public string MoNoiTang
        {
            get
            {
                if (_DataRow["MoNoiTang"] is string) return (string)_DataRow["MoNoiTang"];
                return "";
            }
            set { _DataRow["MoNoiTang"] = value; }
        }
        public string TLNuoc
        {
            get
            {
                if (_DataRow["TLNuoc"] is string) return (string)_DataRow["TLNuoc"];
                return "";
            }
            set { _DataRow["TLNuoc"] = value; }
        }
        public string KcalDay
        {
            get
            {
                if (_DataRow["KcalDay"] is string) return (string)_DataRow["KcalDay"];
                return "";
            }
            set { _DataRow["KcalDay"] = value; }
        }
        public string BeoPhi
        {
            get
            {
                if (_DataRow["BeoPhi"] is string) return (string)_DataRow["BeoPhi"];
                return "";
            }
            set { _DataRow["BeoPhi"] = value; }
        }
        public string Protein
        {
            get
            {
                if (_DataRow["Protein"] is string) return (string)_DataRow["Protein"];
                return "";
            }
            set { _DataRow["Protein"] = value; }
        }
        public string YeuToLamNang
        {
            get
            {
                if (_DataRow["YeuToLamNang"] is string) return (string)_DataRow["YeuToLamNang"];
                return "";
            }
            set { _DataRow["YeuToLamNang"] = value; }
        }
        public string TinhTrangTamLy
        {
            get
            {
                if (_DataRow["TinhTrangTamLy"] is string) return (string)_DataRow["TinhTrangTamLy"];
                return "";
            }
            set { _DataRow["TinhTrangTamLy"] = value; }
        }

        // ---------------- Clinical Assessment (Vọng Văn Vấn Thiết) ----------------
 
        // Bệnh tình hiện tại
        public string TinhChatDau
        {
            get
            {
                if (_DataRow["TinhChatDau"] is string) return (string)_DataRow["TinhChatDau"];
                return "";
            }
            set { _DataRow["TinhChatDau"] = value; }
        }

        public string BenhMacTuNho
        {
            get
            {
                if (_DataRow["BenhMacTuNho"] is string) return (string)_DataRow["BenhMacTuNho"];
                return "";
            }
            set { _DataRow["BenhMacTuNho"] = value; }
        }

        public string ThoiGianMacBenhDenNay
        {
            get
            {
                if (_DataRow["ThoiGianMacBenhDenNay"] is string) return (string)_DataRow["ThoiGianMacBenhDenNay"];
                return "";
            }
            set { _DataRow["ThoiGianMacBenhDenNay"] = value; }
        }

        public string PhauThuatXamLan
        {
            get
            {
                if (_DataRow["PhauThuatXamLan"] is string) return (string)_DataRow["PhauThuatXamLan"];
                return "";
            }
            set { _DataRow["PhauThuatXamLan"] = value; }
        }

        public string TiemChungDacBiet
        {
            get
            {
                if (_DataRow["TiemChungDacBiet"] is string) return (string)_DataRow["TiemChungDacBiet"];
                return "";
            }
            set { _DataRow["TiemChungDacBiet"] = value; }
        }
 
        // Vọng chẩn
        public string VongChan_SacMat
        {
            // Same rule as the block-bodied getters above, written as a conditional expression:
            // any non-string value, DBNull included, yields "".
            get { return _DataRow["VongChan_SacMat"] is string ? (string)_DataRow["VongChan_SacMat"] : ""; }
            set { _DataRow["VongChan_SacMat"] = value; }
        }
        public string VongChan_ChatLuoi
        {
            get { return _DataRow["VongChan_ChatLuoi"] is string ? (string)_DataRow["VongChan_ChatLuoi"] : ""; }
            set { _DataRow["VongChan_ChatLuoi"] = value; }
        }
        public string VongChan_ReuLuoi
        {
            get { return _DataRow["VongChan_ReuLuoi"] is string ? (string)_DataRow["VongChan_ReuLuoi"] : ""; }
            set { _DataRow["VongChan_ReuLuoi"] = value; }
        }
        public string VongChan_ThanKhi
        {
            get { return _DataRow["VongChan_ThanKhi"] is string ? (string)_DataRow["VongChan_ThanKhi"] : ""; }
            set { _DataRow["VongChan_ThanKhi"] = value; }
        }
        public string VongChan_HinhThe
        {
            get { return _DataRow["VongChan_HinhThe"] is string ? (string)_DataRow["VongChan_HinhThe"] : ""; }
            set { _DataRow["VongChan_HinhThe"] = value; }
        }
        public string VongChan_MongTay
        {
            get { return _DataRow["VongChan_MongTay"] is string ? (string)_DataRow["VongChan_MongTay"] : ""; }
            set { _DataRow["VongChan_MongTay"] = value; }
        }
        public string VongChan_Mat
        {
            get { return _DataRow["VongChan_Mat"] is string ? (string)_DataRow["VongChan_Mat"] : ""; }
            set { _DataRow["VongChan_Mat"] = value; }
        }

        // Văn chẩn Part 1
        public string VanChan_TiengNoi
        {
            get { return _DataRow["VanChan_TiengNoi"] is string ? (string)_DataRow["VanChan_TiengNoi"] : ""; }
            set { _DataRow["VanChan_TiengNoi"] = value; }
        }
        public string VanChan_TiengHo
        {
            get { return _DataRow["VanChan_TiengHo"] is string ? (string)_DataRow["VanChan_TiengHo"] : ""; }
            set { _DataRow["VanChan_TiengHo"] = value; }
        }
        public string VanChan_NhipTho
        {
            get { return _DataRow["VanChan_NhipTho"] is string ? (string)_DataRow["VanChan_NhipTho"] : ""; }
            set { _DataRow["VanChan_NhipTho"] = value; }
        }
        public string VanChan_MuiCoThe
        {
            get { return _DataRow["VanChan_MuiCoThe"] is string ? (string)_DataRow["VanChan_MuiCoThe"] : ""; }
            set { _DataRow["VanChan_MuiCoThe"] = value; }
        }
        public string VanChan_TiengBung
        {
            get { return _DataRow["VanChan_TiengBung"] is string ? (string)_DataRow["VanChan_TiengBung"] : ""; }
            set { _DataRow["VanChan_TiengBung"] = value; }
        }

        // Vấn chẩn Part 2
        public string VanChan2_HanNhiet
        {
            get { return _DataRow["VanChan2_HanNhiet"] is string ? (string)_DataRow["VanChan2_HanNhiet"] : ""; }
            set { _DataRow["VanChan2_HanNhiet"] = value; }
        }
        public string VanChan2_MoHoi
        {
            get { return _DataRow["VanChan2_MoHoi"] is string ? (string)_DataRow["VanChan2_MoHoi"] : ""; }
            set { _DataRow["VanChan2_MoHoi"] = value; }
        }
        public string VanChan2_DauNhuc
        {
            get { return _DataRow["VanChan2_DauNhuc"] is string ? (string)_DataRow["VanChan2_DauNhuc"] : ""; }
            set { _DataRow["VanChan2_DauNhuc"] = value; }
        }
        public string VanChan2_Nguc
        {
            get { return _DataRow["VanChan2_Nguc"] is string ? (string)_DataRow["VanChan2_Nguc"] : ""; }
            set { _DataRow["VanChan2_Nguc"] = value; }
        }
        public string VanChan2_AnUong
        {
            get { return _DataRow["VanChan2_AnUong"] is string ? (string)_DataRow["VanChan2_AnUong"] : ""; }
            set { _DataRow["VanChan2_AnUong"] = value; }
        }
        public string VanChan2_DaiTien
        {
            get { return _DataRow["VanChan2_DaiTien"] is string ? (string)_DataRow["VanChan2_DaiTien"] : ""; }
            set { _DataRow["VanChan2_DaiTien"] = value; }
        }
        public string VanChan2_TieuTien
        {
            get { return _DataRow["VanChan2_TieuTien"] is string ? (string)_DataRow["VanChan2_TieuTien"] : ""; }
            set { _DataRow["VanChan2_TieuTien"] = value; }
        }
        public string VanChan2_TaiMatMuiHong
        {
            get { return _DataRow["VanChan2_TaiMatMuiHong"] is string ? (string)_DataRow["VanChan2_TaiMatMuiHong"] : ""; }
            set { _DataRow["VanChan2_TaiMatMuiHong"] = value; }
        }
        public string VanChan2_GiacNgu
        {
            get { return _DataRow["VanChan2_GiacNgu"] is string ? (string)_DataRow["VanChan2_GiacNgu"] : ""; }
            set { _DataRow["VanChan2_GiacNgu"] = value; }
        }
        public string VanChan2_ChiThe
        {
            get { return _DataRow["VanChan2_ChiThe"] is string ? (string)_DataRow["VanChan2_ChiThe"] : ""; }
            set { _DataRow["VanChan2_ChiThe"] = value; }
        }
        public string VanChan2_VelletixNguyet
        {
            get { return _DataRow["VanChan2_VelletixNguyet"] is string ? (string)_DataRow["VanChan2_VelletixNguyet"] : ""; }
            set { _DataRow["VanChan2_VelletixNguyet"] = value; }
        }
        public string VanChan2_TrieuChungKhac
        {
            get { return _DataRow["VanChan2_TrieuChungKhac"] is string ? (string)_DataRow["VanChan2_TrieuChungKhac"] : ""; }
            set { _DataRow["VanChan2_TrieuChungKhac"] = value; }
        }

        // Thiết chẩn - Ta
        public string ThietChan_Ta_Thon
        {
            // The Ta and Huu groups use the same five suffixes, and each property maps to its own
            // column. Writing a Ta value never affects the matching Huu value.
            get { return _DataRow["ThietChan_Ta_Thon"] is string ? (string)_DataRow["ThietChan_Ta_Thon"] : ""; }
            set { _DataRow["ThietChan_Ta_Thon"] = value; }
        }
        public string ThietChan_Ta_Quan
        {
            get { return _DataRow["ThietChan_Ta_Quan"] is string ? (string)_DataRow["ThietChan_Ta_Quan"] : ""; }
            set { _DataRow["ThietChan_Ta_Quan"] = value; }
        }
        public string ThietChan_Ta_Xich
        {
            get { return _DataRow["ThietChan_Ta_Xich"] is string ? (string)_DataRow["ThietChan_Ta_Xich"] : ""; }
            set { _DataRow["ThietChan_Ta_Xich"] = value; }
        }
        public string ThietChan_Ta_TongHop
        {
            get { return _DataRow["ThietChan_Ta_TongHop"] is string ? (string)_DataRow["ThietChan_Ta_TongHop"] : ""; }
            set { _DataRow["ThietChan_Ta_TongHop"] = value; }
        }
        public string ThietChan_Ta_PhanDoanTangPhu
        {
            get { return _DataRow["ThietChan_Ta_PhanDoanTangPhu"] is string ? (string)_DataRow["ThietChan_Ta_PhanDoanTangPhu"] : ""; }
            set { _DataRow["ThietChan_Ta_PhanDoanTangPhu"] = value; }
        }

        // Thiết chẩn - Hữu
        public string ThietChan_Huu_Thon
        {
            get { return _DataRow["ThietChan_Huu_Thon"] is string ? (string)_DataRow["ThietChan_Huu_Thon"] : ""; }
            set { _DataRow["ThietChan_Huu_Thon"] = value; }
        }
        public string ThietChan_Huu_Quan
        {
            get { return _DataRow["ThietChan_Huu_Quan"] is string ? (string)_DataRow["ThietChan_Huu_Quan"] : ""; }
            set { _DataRow["ThietChan_Huu_Quan"] = value; }
        }
        public string ThietChan_Huu_Xich
        {
            get { return _DataRow["ThietChan_Huu_Xich"] is string ? (string)_DataRow["ThietChan_Huu_Xich"] : ""; }
            set { _DataRow["ThietChan_Huu_Xich"] = value; }
        }
        public string ThietChan_Huu_TongHop
        {
            get { return _DataRow["ThietChan_Huu_TongHop"] is string ? (string)_DataRow["ThietChan_Huu_TongHop"] : ""; }
            set { _DataRow["ThietChan_Huu_TongHop"] = value; }
        }
        public string ThietChan_Huu_PhanDoanTangPhu
        {
            get { return _DataRow["ThietChan_Huu_PhanDoanTangPhu"] is string ? (string)_DataRow["ThietChan_Huu_PhanDoanTangPhu"] : ""; }
            set { _DataRow["ThietChan_Huu_PhanDoanTangPhu"] = value; }
        }

        // Ấn điểm
        public string SoNan_DiemDau
        {
            get { return _DataRow["SoNan_DiemDau"] is string ? (string)_DataRow["SoNan_DiemDau"] : ""; }
            set { _DataRow["SoNan_DiemDau"] = value; }
        }
        public string SoNan_CoCungCo
        {
            get { return _DataRow["SoNan_CoCungCo"] is string ? (string)_DataRow["SoNan_CoCungCo"] : ""; }
            set { _DataRow["SoNan_CoCungCo"] = value; }
        }
        public string SoNan_UCuc
        {
            get { return _DataRow["SoNan_UCuc"] is string ? (string)_DataRow["SoNan_UCuc"] : ""; }
            set { _DataRow["SoNan_UCuc"] = value; }
        }
        public string SoNan_NhietDoDa
        {
            get { return _DataRow["SoNan_NhietDoDa"] is string ? (string)_DataRow["SoNan_NhietDoDa"] : ""; }
            set { _DataRow["SoNan_NhietDoDa"] = value; }
        }
        public string SoNan_PhanXa
        {
            get { return _DataRow["SoNan_PhanXa"] is string ? (string)_DataRow["SoNan_PhanXa"] : ""; }
            set { _DataRow["SoNan_PhanXa"] = value; }
        }

        // Biện chứng - Bát cương
        public string BatCuong_BieuLy
        {
            get { return _DataRow["BatCuong_BieuLy"] is string ? (string)_DataRow["BatCuong_BieuLy"] : ""; }
            set { _DataRow["BatCuong_BieuLy"] = value; }
        }
        public string BatCuong_HuThuc
        {
            get { return _DataRow["BatCuong_HuThuc"] is string ? (string)_DataRow["BatCuong_HuThuc"] : ""; }
            set { _DataRow["BatCuong_HuThuc"] = value; }
        }
        public string BatCuong_HanNhiet
        {
            get { return _DataRow["BatCuong_HanNhiet"] is string ? (string)_DataRow["BatCuong_HanNhiet"] : ""; }
            set { _DataRow["BatCuong_HanNhiet"] = value; }
        }
        public string BatCuong_AmDuong
        {
            get { return _DataRow["BatCuong_AmDuong"] is string ? (string)_DataRow["BatCuong_AmDuong"] : ""; }
            set { _DataRow["BatCuong_AmDuong"] = value; }
        }

        // Tạng phủ
        public string TangPhu_VelletixLac
        {
            get { return _DataRow["TangPhu_VelletixLac"] is string ? (string)_DataRow["TangPhu_VelletixLac"] : ""; }
            set { _DataRow["TangPhu_VelletixLac"] = value; }
        }
        public string TangPhu_KhiHuyet
        {
            get { return _DataRow["TangPhu_KhiHuyet"] is string ? (string)_DataRow["TangPhu_KhiHuyet"] : ""; }
            set { _DataRow["TangPhu_KhiHuyet"] = value; }
        }
        public string TangPhu_NguyenNhan
        {
            get { return _DataRow["TangPhu_NguyenNhan"] is string ? (string)_DataRow["TangPhu_NguyenNhan"] : ""; }
            set { _DataRow["TangPhu_NguyenNhan"] = value; }
        }

        // Chứng danh
        public string ChungDanh_DongY
        {
            get { return _DataRow["ChungDanh_DongY"] is string ? (string)_DataRow["ChungDanh_DongY"] : ""; }
            set { _DataRow["ChungDanh_DongY"] = value; }
        }
        public string ChungDanh_XacDinh
        {
            get { return _DataRow["ChungDanh_XacDinh"] is string ? (string)_DataRow["ChungDanh_XacDinh"] : ""; }
            set { _DataRow["ChungDanh_XacDinh"] = value; }
        }
        public string ChungDanh_PhapTri
        {
            get { return _DataRow["ChungDanh_PhapTri"] is string ? (string)_DataRow["ChungDanh_PhapTri"] : ""; }
            set { _DataRow["ChungDanh_PhapTri"] = value; }
        }

        // Kết luận
        public string KetLuan_DongY
        {
            // This is the last column wrapped. Nothing in this class reads a column by any other
            // path, so a column added to the table stays unreachable through Phieu2 until a
            // property names it.
            get { return _DataRow["KetLuan_DongY"] is string ? (string)_DataRow["KetLuan_DongY"] : ""; }
            set { _DataRow["KetLuan_DongY"] = value; }
        }
        
        /// <summary>
        /// Adds nothing to the base constructor. The row may come from a table, from a DataView, or
        /// be the detached row from NewDoiTuong, and the properties read and write it in the same
        /// way.
        /// </summary>
        public Phieu2(System.Data.DataRow dataRow) : base(dataRow)
        {
        }
    }

    /// <summary>
    /// This collection reads through its DataView, which is the whole table for the singleton or a
    /// filtered subset for a Filter result. The indexer reads through the same DataView.
    /// </summary>
    public class DanhMucPhieu2 : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Public Property
        // singleton
        private static DanhMucPhieu2 _Instance;
        /// <summary>
        /// Created on first access. The DataView is assigned straight after construction because
        /// the enumerator and the indexer read DataView, and Filter reads Instance.DataTable. The
        /// table itself comes from the base class, not from this getter.
        /// </summary>
        public static DanhMucPhieu2 Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucPhieu2();
                    // DefaultView has no row filter and shows current rows, so the singleton's
                    // indexer and enumeration cover every non-deleted row of its DataTable.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        /// <summary>
        /// Returns the same text as TableNameFix. The static methods cannot call this override and
        /// use TableNameFix instead, so the two must hold equal text for the instance and static
        /// paths to address the same table.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "Clinic_Phieu2";
            }
        }
        #endregion

        #region Enumerator
        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first row, so nested or
        /// repeated foreach loops each see every row of the view.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        /// <summary>
        /// Holds only the collection and a cursor. DataView.Count is read on every MoveNext rather
        /// than cached, so rows that enter or leave the view during a loop change where it stops.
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
                // With Count 3 the cursor goes -1, 0, 1, 2, and the fourth call finds 2 < 2 false
                // and returns false. With Count 0 the test -1 < -1 fails on the first call, so an
                // empty view yields nothing.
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

            /// <summary>
            /// Moves the cursor back before the first row, so the next MoveNext starts again at
            /// index 0.
            /// </summary>
            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                // Each read builds a new Phieu2, so two reads at the same position give different
                // objects over one DataRow. Current must be read only after MoveNext has returned
                // true, because -1 and a position past the end are not valid DataView indexes.
                get { return new Phieu2(_Dstk.DataView[_Position].Row); }
            }
        }

        /// <summary>
        /// Each access wraps the row anew, so two reads of the same index compare unequal by
        /// reference while still sharing one DataRow.
        /// </summary>
        public Phieu2 this[int index]
        {
            get
            {
                if ((0 <= index) && (index < this.DataView.Count))
                {
                    // Rows are taken from the DataView, so on an instance built by Filter the
                    // same index names the same row that enumeration does. An index outside the
                    // range returns null and does not throw.
                    return new Phieu2(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region Static methods
        /// <summary>
        /// TOP 0 fetches the column schema with no rows, and NewRow gives a row carrying those
        /// columns and their defaults. The row is detached: it is not in dt.Rows, and Instance is
        /// not touched, so it appears nowhere until a caller adds or saves it elsewhere.
        /// </summary>
        public static Phieu2 NewDoiTuong()
        {
            try
            {
                string sql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                System.Data.DataTable dt = CommonLib.GetDataBySql(sql);
                // Names the query's table after TableNameFix, so the returned row's
                // Table.TableName reports Clinic_Phieu2.
                dt.TableName = TableNameFix;
                return new Phieu2(dt.NewRow());
            }
            catch (Exception ex)
            {
                // Only the message survives here: the original type and inner exception are
                // dropped. Unlike the other methods, a CustomException is wrapped too.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Takes the first row that GetDataRows returns, so with several matches the rest are
        /// ignored. No match gives null rather than an exception.
        /// </summary>
        public Phieu2 GetByProperty(string property, object value)
        {
            try
            {
                System.Data.DataRow[] drTmp = GetDataRows(property, value);
                if (drTmp.Length > 0) return new Phieu2(drTmp[0]);
                else return null;
            }
            catch (Exception ex)
            {
                // A CustomException passes through with its type kept, so callers can still catch
                // it by type. Any other error becomes a plain Exception carrying only the message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Queries the database on each call rather than searching Instance's DataView. The
        /// returned row belongs to dt, the table this query produced.
        /// </summary>
        public static Phieu2 GetByID(Guid objID)
        {
            try
            {
                // The placeholders are in swapped order: {1} is the table name and {0} the ID. A
                // Guid formats by default as 32 hex digits in hyphenated 8-4-4-4-12 groups, which
                // land inside the quotes.
                string sql = string.Format("SELECT * FROM [{1}] WHERE ID = '{0}'", objID, TableNameFix);
                System.Data.DataTable dt = CommonLib.GetDataBySql(sql);
                dt.TableName = TableNameFix;
                // When several rows share the ID the first is returned, and when none match the
                // result is null.
                if (dt != null && dt.Rows.Count > 0)
                    return new Phieu2(dt.Rows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                // Same pass-through rule as GetByProperty: CustomException keeps its type, and
                // anything else is reduced to its message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the shared singleton itself, not a copy, so any caller's changes to its DataView
        /// or DataTable are seen by all. The catch can only fire if building Instance throws.
        /// </summary>
        public static DanhMucPhieu2 GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Always filters Instance.DataTable, whichever collection it is called on. Calling Filter
        /// on a Filter result therefore starts again from the full table instead of narrowing the
        /// earlier result. The new collection is not the singleton, and its DataView is live: rows
        /// added to or changed in Instance.DataTable enter or leave it according to the expression.
        /// </summary>
        public DanhMucPhieu2 Filter(string filterExpression)
        {
            try
            {
                DanhMucPhieu2 dmTmp = new DanhMucPhieu2();
                // The empty sort string keeps table order, and CurrentRows leaves out deleted
                // rows. For example, "DiemVAS > 5" keeps rows whose DiemVAS column exceeds 5. A
                // malformed expression, such as one with an unclosed quote, makes the DataView
                // constructor throw, and the error surfaces as a plain Exception with the parser's
                // message.
                dmTmp.DataView = new System.Data.DataView(Instance.DataTable, filterExpression, "", System.Data.DataViewRowState.CurrentRows);
                return dmTmp;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Public and writable, and read by NewDoiTuong and GetByID when they build SQL. TableName
        /// returns its own literal, so assigning here changes only the table the static methods
        /// use.
        /// </summary>
        public static string TableNameFix = "Clinic_Phieu2";
    }
    
    /// <summary>
    /// Another row wrapper on DoiTuong with four string columns, read and written under the same
    /// empty-string fallback as Phieu2. This file gives it no collection class or lookup methods.
    /// </summary>
    public class AlmeTia : DoiTuong
    {
        public string Ma
        {
            get
            {
                if (_DataRow["Ma"] is string)
                    return (string)_DataRow["Ma"];
                return "";
            }
            set { _DataRow["Ma"] = value; }
        }
        public string Ten
        {
            get
            {
                if (_DataRow["Ten"] is string)
                    return (string)_DataRow["Ten"];
                return "";
            }
            set { _DataRow["Ten"] = value; }
        }
        public string DienThoai
        {
            get
            {
                if (_DataRow["DienThoai"] is string)
                    return (string)_DataRow["DienThoai"];
                return "";
            }
            set { _DataRow["DienThoai"] = value; }
        }
        public string Email
        {
            get
            {
                if (_DataRow["Email"] is string)
                    return (string)_DataRow["Email"];
                return "";
            }
            set { _DataRow["Email"] = value; }
        }
        
        /// <summary>
        /// Passes the row to the base unchanged; like Phieu2, the wrapper keeps no state apart from
        /// that row.
        /// </summary>
        public AlmeTia(System.Data.DataRow dataRow) : base(dataRow)
        {
        }
    }
}
