/*
 * Wraps one DataRow of the KhoanMucSOP table and exposes its columns as typed properties that read
 * and write the row directly. Changes therefore land in the row and show in any DataView over its
 * table. Getters test the boxed value's runtime type and fall back to a default when the cell
 * holds DBNull or another type: "" for strings, 0 or decimal.Zero for numbers, Guid.Empty for
 * Guids, and null for the nullable DateTime, decimal and bool properties. Setters of nullable
 * properties write DBNull.Value for null; the other setters store the value as given.
 */
using System;
using System.Data;

namespace Lists.SOP
{
    public class KhoanMucSOP : DoiTuong
    {
        public KhoanMucSOP(DataRow dataRow) : base(dataRow) { }

        #region Properties list
        /// <summary>
        /// Links the item to a MainSOP row. The DanhMucKhoanMucSOP lists filter on this column.
        /// </summary>
        public Guid MainSOPID { get { if (_DataRow["MainSOPID"] is Guid) return (Guid)_DataRow["MainSOPID"]; else return Guid.Empty; } set { _DataRow["MainSOPID"] = value; } }
        /// <summary>
        /// Non-nullable getters cannot tell a stored default from an empty cell. An empty HoTen and
        /// a DBNull HoTen both read as "".
        /// </summary>
        public string HoTen { get { if (_DataRow["HoTen"] is string) return (string)_DataRow["HoTen"]; else return ""; } set { _DataRow["HoTen"] = value; } }
        /// <summary>
        /// Reads 0 unless the cell holds a boxed Int32. The same holds for every int property here.
        /// </summary>
        public int NamSinh { get { if (_DataRow["NamSinh"] is int) return (int)_DataRow["NamSinh"]; else return 0; } set { _DataRow["NamSinh"] = value; } }
        /// <summary>
        /// Tri-state property: null maps to DBNull on write, and DBNull or any non-bool cell reads
        /// back as null.
        /// </summary>
        public bool? GioiTinh { get { if (_DataRow["GioiTinh"] is bool) return (bool)_DataRow["GioiTinh"]; else return null; } set { if (value is bool) _DataRow["GioiTinh"] = value.Value; else _DataRow["GioiTinh"] = DBNull.Value; } }
        public string DiaChi { get { if (_DataRow["DiaChi"] is string) return (string)_DataRow["DiaChi"]; else return ""; } set { _DataRow["DiaChi"] = value; } }
        public string TrinhDoCM { get { if (_DataRow["TrinhDoCM"] is string) return (string)_DataRow["TrinhDoCM"]; else return ""; } set { _DataRow["TrinhDoCM"] = value; } }
        public string NamTotNghiep { get { if (_DataRow["NamTotNghiep"] is string) return (string)_DataRow["NamTotNghiep"]; else return ""; } set { _DataRow["NamTotNghiep"] = value; } }
        public string CongViecPhanCong { get { if (_DataRow["CongViecPhanCong"] is string) return (string)_DataRow["CongViecPhanCong"]; else return ""; } set { _DataRow["CongViecPhanCong"] = value; } }
        /// <summary>
        /// The order number that DanhMucKhoanMucSOP sorts its views by and whose next value
        /// GetNextThuTuKhoanMuc computes. Setting it does not check for duplicates within the same
        /// MainSOP.
        /// </summary>
        public int ThuTuKhoanMuc { get { if (_DataRow["ThuTuKhoanMuc"] is int) return (int)_DataRow["ThuTuKhoanMuc"]; else return 0; } set { _DataRow["ThuTuKhoanMuc"] = value; } }
        /// <summary>
        /// Setting null stores DBNull, which reads back as null. Setting a date stores the DateTime
        /// itself, which reads back unchanged. HSD and NgayThuHoi work the same way.
        /// </summary>
        public DateTime? DateGeneral
        {
            get { if (DataRow["DateGeneral"] is DateTime) return (DateTime)DataRow["DateGeneral"]; else return null; }
            set { if (value is DateTime) DataRow["DateGeneral"] = value.Value; else DataRow["DateGeneral"] = DBNull.Value; }
        }
        public string HoTenBacSy { get { if (_DataRow["HoTenBacSy"] is string) return (string)_DataRow["HoTenBacSy"]; else return ""; } set { _DataRow["HoTenBacSy"] = value; } }
        public string ChuanDoanBS { get { if (_DataRow["ChuanDoanBS"] is string) return (string)_DataRow["ChuanDoanBS"]; else return ""; } set { _DataRow["ChuanDoanBS"] = value; } }
        public string MaThuoc { get { if (_DataRow["MaThuoc"] is string) return (string)_DataRow["MaThuoc"]; else return ""; } set { _DataRow["MaThuoc"] = value; } }
        public string TenThuoc { get { if (_DataRow["TenThuoc"] is string) return (string)_DataRow["TenThuoc"]; else return ""; } set { _DataRow["TenThuoc"] = value; } }
        /// <summary>
        /// Decimal getters need the cell to hold System.Decimal. A double or int stored there reads
        /// as decimal.Zero. For example, SLBan holding DBNull reads 0, and after SLBan = 2.5m it
        /// reads 2.5.
        /// </summary>
        public decimal SLBan { get { if (_DataRow["SLBan"] is decimal) return (decimal)_DataRow["SLBan"]; else return decimal.Zero; } set { _DataRow["SLBan"] = value; } }
        public decimal SLMua { get { if (_DataRow["SLMua"] is decimal) return (decimal)_DataRow["SLMua"]; else return decimal.Zero; } set { _DataRow["SLMua"] = value; } }
        public string ThuocNghiADR { get { if (_DataRow["ThuocNghiADR"] is string) return (string)_DataRow["ThuocNghiADR"]; else return ""; } set { _DataRow["ThuocNghiADR"] = value; } }
        public int LanSuDung { get { if (_DataRow["LanSuDung"] is int) return (int)_DataRow["LanSuDung"]; else return 0; } set { _DataRow["LanSuDung"] = value; } }
        public string HienTuongADR { get { if (_DataRow["HienTuongADR"] is string) return (string)_DataRow["HienTuongADR"]; else return ""; } set { _DataRow["HienTuongADR"] = value; } }
        public int LanHienTuong { get { if (_DataRow["LanHienTuong"] is int) return (int)_DataRow["LanHienTuong"]; else return 0; } set { _DataRow["LanHienTuong"] = value; } }
        public string XuLy { get { if (_DataRow["XuLy"] is string) return (string)_DataRow["XuLy"]; else return ""; } set { _DataRow["XuLy"] = value; } }
        public string LyDo { get { if (_DataRow["LyDo"] is string) return (string)_DataRow["LyDo"]; else return ""; } set { _DataRow["LyDo"] = value; } }
        public string SoKSHanDung { get { if (_DataRow["SoKSHanDung"] is string) return (string)_DataRow["SoKSHanDung"]; else return ""; } set { _DataRow["SoKSHanDung"] = value; } }
        public string NSX { get { if (_DataRow["NSX"] is string) return (string)_DataRow["NSX"]; else return ""; } set { _DataRow["NSX"] = value; } }
        public string ChatLuongCamQuan { get { if (_DataRow["ChatLuongCamQuan"] is string) return (string)_DataRow["ChatLuongCamQuan"]; else return ""; } set { _DataRow["ChatLuongCamQuan"] = value; } }
        public string Note { get { if (_DataRow["Note"] is string) return (string)_DataRow["Note"]; else return ""; } set { _DataRow["Note"] = value; } }
        /// <summary>
        /// As with SLBan and SLMua, 0 is returned both for a stored zero and for an empty cell. A
        /// caller that must tell these apart has to read the row itself.
        /// </summary>
        public decimal SLThuHoi { get { if (_DataRow["SLThuHoi"] is decimal) return (decimal)_DataRow["SLThuHoi"]; else return decimal.Zero; } set { _DataRow["SLThuHoi"] = value; } }
        public string NguoiThuHoi_ChuKy { get { if (_DataRow["NguoiThuHoi_ChuKy"] is string) return (string)_DataRow["NguoiThuHoi_ChuKy"]; else return ""; } set { _DataRow["NguoiThuHoi_ChuKy"] = value; } }
        public string SoCVDinhChi { get { if (_DataRow["SoCVDinhChi"] is string) return (string)_DataRow["SoCVDinhChi"]; else return ""; } set { _DataRow["SoCVDinhChi"] = value; } }
        public string SoLo { get { if (_DataRow["SoLo"] is string) return (string)_DataRow["SoLo"]; else return ""; } set { _DataRow["SoLo"] = value; } }
        public DateTime? HSD
        {
            get { if (DataRow["HSD"] is DateTime) return (DateTime)DataRow["HSD"]; else return null; }
            set { if (value is DateTime) DataRow["HSD"] = value.Value; else DataRow["HSD"] = DBNull.Value; }
        }
        public string NoiLayMau { get { if (_DataRow["NoiLayMau"] is string) return (string)_DataRow["NoiLayMau"]; else return ""; } set { _DataRow["NoiLayMau"] = value; } }
        public decimal SLTon { get { if (_DataRow["SLTon"] is decimal) return (decimal)_DataRow["SLTon"]; else return decimal.Zero; } set { _DataRow["SLTon"] = value; } }
        public DateTime? NgayThuHoi
        {
            get { if (DataRow["NgayThuHoi"] is DateTime) return (DateTime)DataRow["NgayThuHoi"]; else return null; }
            set { if (value is DateTime) DataRow["NgayThuHoi"] = value.Value; else DataRow["NgayThuHoi"] = DBNull.Value; }
        }
        public string NDKhieuNai { get { if (_DataRow["NDKhieuNai"] is string) return (string)_DataRow["NDKhieuNai"]; else return ""; } set { _DataRow["NDKhieuNai"] = value; } }
        public string TenCty { get { if (_DataRow["TenCty"] is string) return (string)_DataRow["TenCty"]; else return ""; } set { _DataRow["TenCty"] = value; } }
        public string SDT { get { if (_DataRow["SDT"] is string) return (string)_DataRow["SDT"]; else return ""; } set { _DataRow["SDT"] = value; } }
        public string SoHoaDon { get { if (_DataRow["SoHoaDon"] is string) return (string)_DataRow["SoHoaDon"]; else return ""; } set { _DataRow["SoHoaDon"] = value; } }
        public string QuyCach { get { if (_DataRow["QuyCach"] is string) return (string)_DataRow["QuyCach"]; else return ""; } set { _DataRow["QuyCach"] = value; } }
        public string SoDangKy { get { if (_DataRow["SoDangKy"] is string) return (string)_DataRow["SoDangKy"]; else return ""; } set { _DataRow["SoDangKy"] = value; } }
        public string SoKS { get { if (_DataRow["SoKS"] is string) return (string)_DataRow["SoKS"]; else return ""; } set { _DataRow["SoKS"] = value; } }
        public string SoChungTu { get { if (_DataRow["SoChungTu"] is string) return (string)_DataRow["SoChungTu"]; else return ""; } set { _DataRow["SoChungTu"] = value; } }
        public string DVT { get { if (_DataRow["DVT"] is string) return (string)_DataRow["DVT"]; else return ""; } set { _DataRow["DVT"] = value; } }
        /// <summary>
        /// The nullable decimal properties from here on keep null separate from zero, so a stored 0
        /// stays distinct from an empty cell. Their getters read _DataRow while their setters write
        /// DataRow.
        /// </summary>
        public decimal? NgayNhietDo
        {
            get { if (_DataRow["NgayNhietDo"] is decimal) return (decimal)_DataRow["NgayNhietDo"]; else return null; }
            set { if (value is decimal) DataRow["NgayNhietDo"] = value.Value; else DataRow["NgayNhietDo"] = DBNull.Value; }
        }
        public decimal? NhietDoSang
        {
            get { if (_DataRow["NhietDoSang"] is decimal) return (decimal)_DataRow["NhietDoSang"]; else return null; }
            set { if (value is decimal) DataRow["NhietDoSang"] = value.Value; else DataRow["NhietDoSang"] = DBNull.Value; }
        }
        public decimal? DoAmSang
        {
            get { if (_DataRow["DoAmSang"] is decimal) return (decimal)_DataRow["DoAmSang"]; else return null; }
            set { if (value is decimal) DataRow["DoAmSang"] = value.Value; else DataRow["DoAmSang"] = DBNull.Value; }
        }
        public decimal? NhietDoChieu
        {
            get { if (_DataRow["NhietDoChieu"] is decimal) return (decimal)_DataRow["NhietDoChieu"]; else return null; }
            set { if (value is decimal) DataRow["NhietDoChieu"] = value.Value; else DataRow["NhietDoChieu"] = DBNull.Value; }
        }
        public decimal? DoAmChieu
        {
            get { if (_DataRow["DoAmChieu"] is decimal) return (decimal)_DataRow["DoAmChieu"]; else return null; }
            set { if (value is decimal) DataRow["DoAmChieu"] = value.Value; else DataRow["DoAmChieu"] = DBNull.Value; }
        }
        #endregion
    }
}
