/*
 * A partial ChungTu that wraps one row of the ChungTu table. The one-argument constructor builds a
 * list over the row's own table, and each column property reads or writes that row directly, with
 * a typed default for null; columns that not every database has are checked for before each
 * access. A static routine finds blank purchase returns with one query, then logs and deletes each
 * one, with its postings and dependent vouchers, inside one transaction on its own connection. A
 * private routine turns each line into a ButToan posting on the command and transaction its caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Vouchers
{
    /// <summary>
    /// The data half of the voucher: every property reads and writes one column of the ChungTu
    /// DataRow behind it, so an edit shows up in the row's table at once and Insert2DB/Update2DB
    /// write whatever the row holds. Guid getters map DBNull to Guid.Empty (written back as NULL),
    /// decimals and ints read 0, booleans false and strings "" when the column is null.
    /// </summary>
    public partial class ChungTu
    {
        #region Members Definition

        /// <summary>
        /// Every column property indexes this row without a null check. It must be set before any
        /// property is read or written; while it is null, each access throws
        /// NullReferenceException.
        /// </summary>
        protected DataRow _DataRow = null;

        /// <summary>
        /// How many times DinhKhoanButToan has posted this voucher; CheckKhongDinhKhoanButToan
        /// uses it to retry the posting once only.
        /// </summary>
        private int _TriedDinhKhoanButToan = 0;

        /// <summary>
        /// Items (VatTuHangHoa1ID) whose lines the editor found added, changed or deleted when it
        /// posted the voucher; kept in memory only.
        /// </summary>
        private Dictionary<Guid, int> _DanhSachKhoanMucChanged = new Dictionary<Guid, int>();

        /// <summary>
        /// Loyalty points of the member card used on this sale; kept in memory only.
        /// </summary>
        public int _SoDiemTheThanhVien = 0;

        /// <summary>
        /// The callback run at the end of InsertAndGhiSo/UpdateAndGhiSo, on the same command and
        /// transaction; null when none is set.
        /// </summary>
        private OnDaGhiSoButToan b
        {
            get { return _OnDaGhiSoButToan; }
        }

        /// <summary>
        /// The setter swaps the row without copying values or checking its table, so from then on
        /// every column property uses the new row. The line lists and _DanhSachKhoanMucChanged are
        /// left as they were.
        /// </summary>
        public DataRow DataRow
        {
            get { return this._DataRow; }
            set { this._DataRow = value; }
        }

        /// <summary>
        /// The list this voucher belongs to; a successful insert adds the row to it and a delete
        /// removes it.
        /// </summary>
        public DanhSachChungTu DanhSachChungTu
        {
            // Setting this only swaps the reference; the row itself is not moved to or from any
            // table here.
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }

        /// <summary>
        /// The voucher's lines (KhoanMucChungTu); filled by LoadKhoanMuc.
        /// </summary>
        public DanhSachKhoanMucChungTu DanhSachKhoanMuc
        {
            // Getter only: the list object stays the same and is filled in place.
            // GhiSoButToanGiayBaoNo relies on this when it checks Count before loading.
            get { return _DanhSachKhoanMuc; }
        }

        /// <summary>
        /// Vouchers whose ChungTuGocID points at this one (the warehouse slip of an invoice...);
        /// filled by LoadDanhSachChungTuPhuThuoc and saved together with this voucher.
        /// </summary>
        public DanhSachChungTu DanhSachChungTuPhuThuoc
        {
            get { return _DanhSachChungTuPhuThuoc; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller's Add or Clear changes what this
        /// voucher holds. Adding a key already present throws ArgumentException.
        /// </summary>
        public Dictionary<Guid, int> DanhSachKhoanMucChanged
        {
            get { return _DanhSachKhoanMucChanged; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Wraps a row of a ChungTu table that is not held by a DanhSachChungTu (a grid's table,
        /// a search result): the row's own table stands as the voucher's list.
        /// </summary>
        public ChungTu(DataRow dr)
            : this(dr, DanhSachChungTuCuaBang(dr))
        {
        }

        /// <summary>
        /// Makes a new DanhSachChungTu on each call and points it at dr.Table, so two wrappers over
        /// rows of one table get separate lists that share the same DataTable. A null dr throws
        /// NullReferenceException here, before the voucher's own constructor runs.
        /// </summary>
        private static DanhSachChungTu DanhSachChungTuCuaBang(DataRow dr)
        {
            DanhSachChungTu ds = new DanhSachChungTu();
            ds.DataTable = dr.Table;
            return ds;
        }
        #endregion

        #region Columns of ChungTu
        public Guid ChungTuID
        {
            // The is-test fails for DBNull and for any non-Guid value, and both read as
            // Guid.Empty. The setter stores the Guid as given, so assigning Guid.Empty puts
            // Guid.Empty, not DBNull, into the row.
            get { if (_DataRow["ChungTuID"] is Guid) return (Guid)_DataRow["ChungTuID"]; else return Guid.Empty; }
            set { _DataRow["ChungTuID"] = value; }
        }
        public Guid LoaiChungTuID
        {
            get { if (_DataRow["LoaiChungTuID"] is Guid) return (Guid)_DataRow["LoaiChungTuID"]; else return Guid.Empty; }
            set { _DataRow["LoaiChungTuID"] = value; }
        }
        public string So
        {
            // DBNull and any non-string value both read as "", so a caller cannot tell an empty
            // number from a missing one by reading this property.
            get { if (_DataRow["So"] is string) return (string)_DataRow["So"]; else return ""; }
            set { _DataRow["So"] = value; }
        }
        /// <summary>
        /// The number without the machine prefix (CommonLib.CutSoMayWithOutSoChungTu).
        /// </summary>
        public string SoKhongKemSoMay
        {
            get { if (_DataRow["SoKhongKemSoMay"] is string) return (string)_DataRow["SoKhongKemSoMay"]; else return ""; }
            set { _DataRow["SoKhongKemSoMay"] = value; }
        }
        /// <summary>
        /// Dates read as an empty NullableDate when the column is null, and an empty NullableDate
        /// is stored as NULL.
        /// </summary>
        public NullableDate Ngay
        {
            // Each read builds a new NullableDate, so changing the returned object leaves the row
            // alone; assign a new value to change the date. The setter treats a null reference and
            // an IsNull value alike and stores DBNull for both.
            get { if (_DataRow["Ngay"] is DateTime) return new NullableDate((DateTime)_DataRow["Ngay"]); else return new NullableDate(); }
            set { if (value == null || value.IsNull) _DataRow["Ngay"] = DBNull.Value; else _DataRow["Ngay"] = value.Date; }
        }
        public NullableDate NgayGhiSo
        {
            get { if (_DataRow["NgayGhiSo"] is DateTime) return new NullableDate((DateTime)_DataRow["NgayGhiSo"]); else return new NullableDate(); }
            set { if (value == null || value.IsNull) _DataRow["NgayGhiSo"] = DBNull.Value; else _DataRow["NgayGhiSo"] = value.Date; }
        }
        public Guid ChungTuGocID
        {
            // A dependent voucher holds its parent's ChungTuID in this column.
            // XoaPhieuTrangHangTraLai uses the same column to find and delete dependents along
            // with their parent.
            get { if (_DataRow["ChungTuGocID"] is Guid) return (Guid)_DataRow["ChungTuGocID"]; else return Guid.Empty; }
            set { _DataRow["ChungTuGocID"] = value; }
        }
        public Guid ChungTuLienQuanID
        {
            get { if (_DataRow["ChungTuLienQuanID"] is Guid) return (Guid)_DataRow["ChungTuLienQuanID"]; else return Guid.Empty; }
            set { _DataRow["ChungTuLienQuanID"] = value; }
        }
        public Guid ChungTuThanhToanID
        {
            get { if (_DataRow["ChungTuThanhToanID"] is Guid) return (Guid)_DataRow["ChungTuThanhToanID"]; else return Guid.Empty; }
            set { _DataRow["ChungTuThanhToanID"] = value; }
        }
        public string SoChungTuGoc
        {
            get { if (_DataRow["SoChungTuGoc"] is string) return (string)_DataRow["SoChungTuGoc"]; else return ""; }
            set { _DataRow["SoChungTuGoc"] = value; }
        }
        public NullableDate NgayChungTuGoc
        {
            get { if (_DataRow["NgayChungTuGoc"] is DateTime) return new NullableDate((DateTime)_DataRow["NgayChungTuGoc"]); else return new NullableDate(); }
            set { if (value == null || value.IsNull) _DataRow["NgayChungTuGoc"] = DBNull.Value; else _DataRow["NgayChungTuGoc"] = value.Date; }
        }
        public NullableDate DateTime1
        {
            get { if (_DataRow["DateTime1"] is DateTime) return new NullableDate((DateTime)_DataRow["DateTime1"]); else return new NullableDate(); }
            set { if (value == null || value.IsNull) _DataRow["DateTime1"] = DBNull.Value; else _DataRow["DateTime1"] = value.Date; }
        }
        public Guid DoiTuongNghiepVu1ID
        {
            get { if (_DataRow["DoiTuongNghiepVu1ID"] is Guid) return (Guid)_DataRow["DoiTuongNghiepVu1ID"]; else return Guid.Empty; }
            set { _DataRow["DoiTuongNghiepVu1ID"] = value; }
        }
        public Guid DoiTuongNghiepVu2ID
        {
            get { if (_DataRow["DoiTuongNghiepVu2ID"] is Guid) return (Guid)_DataRow["DoiTuongNghiepVu2ID"]; else return Guid.Empty; }
            set { _DataRow["DoiTuongNghiepVu2ID"] = value; }
        }
        public string MaDoiTuongNghiepVu1
        {
            get { if (_DataRow["MaDoiTuongNghiepVu1"] is string) return (string)_DataRow["MaDoiTuongNghiepVu1"]; else return ""; }
            set { _DataRow["MaDoiTuongNghiepVu1"] = value; }
        }
        public string MaDoiTuongNghiepVu2
        {
            get { if (_DataRow["MaDoiTuongNghiepVu2"] is string) return (string)_DataRow["MaDoiTuongNghiepVu2"]; else return ""; }
            set { _DataRow["MaDoiTuongNghiepVu2"] = value; }
        }
        public string TenNguoiThucHien
        {
            get { if (_DataRow["TenNguoiThucHien"] is string) return (string)_DataRow["TenNguoiThucHien"]; else return ""; }
            set { _DataRow["TenNguoiThucHien"] = value; }
        }
        public string DienGiai
        {
            get { if (_DataRow["DienGiai"] is string) return (string)_DataRow["DienGiai"]; else return ""; }
            set { _DataRow["DienGiai"] = value; }
        }
        public string GhiChu
        {
            get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; }
            set { _DataRow["GhiChu"] = value; }
        }
        public Guid TienTeID
        {
            get { if (_DataRow["TienTeID"] is Guid) return (Guid)_DataRow["TienTeID"]; else return Guid.Empty; }
            set { _DataRow["TienTeID"] = value; }
        }
        public decimal TyGiaThucTe
        {
            // Only a boxed decimal is read; DBNull or any other stored type reads 0. For example,
            // a row holding 23500m reads 23500, and a null rate reads 0.
            get { if (_DataRow["TyGiaThucTe"] is decimal) return (decimal)_DataRow["TyGiaThucTe"]; else return 0; }
            set { _DataRow["TyGiaThucTe"] = value; }
        }
        /// <summary>
        /// The amount in the voucher's currency; SoTienQD is the same amount in the accounting
        /// currency.
        /// </summary>
        public decimal SoTienNT
        {
            get { if (_DataRow["SoTienNT"] is decimal) return (decimal)_DataRow["SoTienNT"]; else return 0; }
            set { _DataRow["SoTienNT"] = value; }
        }
        public decimal SoTienQD
        {
            get { if (_DataRow["SoTienQD"] is decimal) return (decimal)_DataRow["SoTienQD"]; else return 0; }
            set { _DataRow["SoTienQD"] = value; }
        }
        public decimal SoTienThuong
        {
            get { if (_DataRow["SoTienThuong"] is decimal) return (decimal)_DataRow["SoTienThuong"]; else return 0; }
            set { _DataRow["SoTienThuong"] = value; }
        }
        public decimal SoTienTruTichLuy
        {
            get { if (_DataRow["SoTienTruTichLuy"] is decimal) return (decimal)_DataRow["SoTienTruTichLuy"]; else return 0; }
            set { _DataRow["SoTienTruTichLuy"] = value; }
        }
        /// <summary>
        /// When false, DinhKhoanButToan only clears the voucher's postings and writes none.
        /// </summary>
        public bool DinhKhoan
        {
            get { if (_DataRow["DinhKhoan"] is bool) return (bool)_DataRow["DinhKhoan"]; else return false; }
            set { _DataRow["DinhKhoan"] = value; }
        }
        public bool GhiSo
        {
            get { if (_DataRow["GhiSo"] is bool) return (bool)_DataRow["GhiSo"]; else return false; }
            set { _DataRow["GhiSo"] = value; }
        }
        public bool DaThanhToan
        {
            get { if (_DataRow["DaThanhToan"] is bool) return (bool)_DataRow["DaThanhToan"]; else return false; }
            set { _DataRow["DaThanhToan"] = value; }
        }
        public bool NoiBo
        {
            get { if (_DataRow["NoiBo"] is bool) return (bool)_DataRow["NoiBo"]; else return false; }
            set { _DataRow["NoiBo"] = value; }
        }
        public bool HoaDonDaKiemTra
        {
            get { if (_DataRow["HoaDonDaKiemTra"] is bool) return (bool)_DataRow["HoaDonDaKiemTra"]; else return false; }
            set { _DataRow["HoaDonDaKiemTra"] = value; }
        }
        public bool TrueFalse1
        {
            get { if (_DataRow["TrueFalse1"] is bool) return (bool)_DataRow["TrueFalse1"]; else return false; }
            set { _DataRow["TrueFalse1"] = value; }
        }
        public string Text1
        {
            get { if (_DataRow["Text1"] is string) return (string)_DataRow["Text1"]; else return ""; }
            set { _DataRow["Text1"] = value; }
        }
        public string Text2
        {
            get { if (_DataRow["Text2"] is string) return (string)_DataRow["Text2"]; else return ""; }
            set { _DataRow["Text2"] = value; }
        }
        public decimal Value1
        {
            get { if (_DataRow["Value1"] is decimal) return (decimal)_DataRow["Value1"]; else return 0; }
            set { _DataRow["Value1"] = value; }
        }
        public decimal Value2
        {
            get { if (_DataRow["Value2"] is decimal) return (decimal)_DataRow["Value2"]; else return 0; }
            set { _DataRow["Value2"] = value; }
        }
        public decimal Value3
        {
            get { if (_DataRow["Value3"] is decimal) return (decimal)_DataRow["Value3"]; else return 0; }
            set { _DataRow["Value3"] = value; }
        }
        public decimal Value4
        {
            get { if (_DataRow["Value4"] is decimal) return (decimal)_DataRow["Value4"]; else return 0; }
            set { _DataRow["Value4"] = value; }
        }
        public decimal Value5
        {
            get { if (_DataRow["Value5"] is decimal) return (decimal)_DataRow["Value5"]; else return 0; }
            set { _DataRow["Value5"] = value; }
        }
        public decimal Value6
        {
            get { if (_DataRow["Value6"] is decimal) return (decimal)_DataRow["Value6"]; else return 0; }
            set { _DataRow["Value6"] = value; }
        }
        public decimal Value7
        {
            get { if (_DataRow["Value7"] is decimal) return (decimal)_DataRow["Value7"]; else return 0; }
            set { _DataRow["Value7"] = value; }
        }
        public decimal Value8
        {
            get { if (_DataRow["Value8"] is decimal) return (decimal)_DataRow["Value8"]; else return 0; }
            set { _DataRow["Value8"] = value; }
        }
        public decimal Value9
        {
            get { if (_DataRow["Value9"] is decimal) return (decimal)_DataRow["Value9"]; else return 0; }
            set { _DataRow["Value9"] = value; }
        }
        public decimal Value10
        {
            get { if (_DataRow["Value10"] is decimal) return (decimal)_DataRow["Value10"]; else return 0; }
            set { _DataRow["Value10"] = value; }
        }
        public decimal Value11
        {
            get { if (_DataRow["Value11"] is decimal) return (decimal)_DataRow["Value11"]; else return 0; }
            set { _DataRow["Value11"] = value; }
        }
        public decimal Value12
        {
            get { if (_DataRow["Value12"] is decimal) return (decimal)_DataRow["Value12"]; else return 0; }
            set { _DataRow["Value12"] = value; }
        }
        public decimal Value13
        {
            get { if (_DataRow["Value13"] is decimal) return (decimal)_DataRow["Value13"]; else return 0; }
            set { _DataRow["Value13"] = value; }
        }
        public Guid ThueSuat1ID
        {
            get { if (_DataRow["ThueSuat1ID"] is Guid) return (Guid)_DataRow["ThueSuat1ID"]; else return Guid.Empty; }
            set { _DataRow["ThueSuat1ID"] = value; }
        }
        public Guid TaiKhoan1ID
        {
            get { if (_DataRow["TaiKhoan1ID"] is Guid) return (Guid)_DataRow["TaiKhoan1ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan1ID"] = value; }
        }
        public Guid TaiKhoan2ID
        {
            get { if (_DataRow["TaiKhoan2ID"] is Guid) return (Guid)_DataRow["TaiKhoan2ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan2ID"] = value; }
        }
        public Guid TaiKhoan3ID
        {
            get { if (_DataRow["TaiKhoan3ID"] is Guid) return (Guid)_DataRow["TaiKhoan3ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan3ID"] = value; }
        }
        public Guid TaiKhoan4ID
        {
            get { if (_DataRow["TaiKhoan4ID"] is Guid) return (Guid)_DataRow["TaiKhoan4ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan4ID"] = value; }
        }
        public Guid Kho1ID
        {
            get { if (_DataRow["Kho1ID"] is Guid) return (Guid)_DataRow["Kho1ID"]; else return Guid.Empty; }
            set { _DataRow["Kho1ID"] = value; }
        }
        public Guid Kho2ID
        {
            get { if (_DataRow["Kho2ID"] is Guid) return (Guid)_DataRow["Kho2ID"]; else return Guid.Empty; }
            set { _DataRow["Kho2ID"] = value; }
        }
        public Guid DangNhapID
        {
            get { if (_DataRow["DangNhapID"] is Guid) return (Guid)_DataRow["DangNhapID"]; else return Guid.Empty; }
            set { _DataRow["DangNhapID"] = value; }
        }
        public Guid DangXuatID
        {
            get { if (_DataRow["DangXuatID"] is Guid) return (Guid)_DataRow["DangXuatID"]; else return Guid.Empty; }
            set { _DataRow["DangXuatID"] = value; }
        }
        public Guid PhuongThucThanhToanMuaBanHangID
        {
            get { if (_DataRow["PhuongThucThanhToanMuaBanHangID"] is Guid) return (Guid)_DataRow["PhuongThucThanhToanMuaBanHangID"]; else return Guid.Empty; }
            set { _DataRow["PhuongThucThanhToanMuaBanHangID"] = value; }
        }
        /// <summary>
        /// The user who created the voucher; LastEditByUserID is the one editing it now.
        /// </summary>
        public Guid UserID
        {
            get { if (_DataRow["UserID"] is Guid) return (Guid)_DataRow["UserID"]; else return Guid.Empty; }
            set { _DataRow["UserID"] = value; }
        }
        public Guid LastEditByUserID
        {
            get { if (_DataRow["LastEditByUserID"] is Guid) return (Guid)_DataRow["LastEditByUserID"]; else return Guid.Empty; }
            set { _DataRow["LastEditByUserID"] = value; }
        }
        public Guid UserDuyetID
        {
            get { if (_DataRow["UserDuyetID"] is Guid) return (Guid)_DataRow["UserDuyetID"]; else return Guid.Empty; }
            set { _DataRow["UserDuyetID"] = value; }
        }
        public Guid MayTinhID
        {
            get { if (_DataRow["MayTinhID"] is Guid) return (Guid)_DataRow["MayTinhID"]; else return Guid.Empty; }
            set { _DataRow["MayTinhID"] = value; }
        }
        /// <summary>
        /// Stored as a tinyint; a null column reads as Undefined.
        /// </summary>
        public ChungTuState State
        {
            // A tinyint comes back boxed as a byte, which cannot be unboxed straight to int or to
            // the enum, so Convert.ToInt32 widens it first: a stored 2 reads as (ChungTuState)2.
            // The setter narrows the enum back to a byte.
            get { if (_DataRow["State"] is DBNull) return ChungTuState.Undefined; else return (ChungTuState)Convert.ToInt32(_DataRow["State"]); }
            set { _DataRow["State"] = (byte)value; }
        }
        public string MaTheThanhVien
        {
            get { if (_DataRow["MaTheThanhVien"] is string) return (string)_DataRow["MaTheThanhVien"]; else return ""; }
            set { _DataRow["MaTheThanhVien"] = value; }
        }
        public string ThongTinHoaDon
        {
            get { if (_DataRow["ThongTinHoaDon"] is string) return (string)_DataRow["ThongTinHoaDon"]; else return ""; }
            set { _DataRow["ThongTinHoaDon"] = value; }
        }
        public string ThongTinHoaDonServer
        {
            get { if (_DataRow["ThongTinHoaDonServer"] is string) return (string)_DataRow["ThongTinHoaDonServer"]; else return ""; }
            set { _DataRow["ThongTinHoaDonServer"] = value; }
        }
        public string HoTenBenhNhan
        {
            get { if (_DataRow["HoTenBenhNhan"] is string) return (string)_DataRow["HoTenBenhNhan"]; else return ""; }
            set { _DataRow["HoTenBenhNhan"] = value; }
        }
        public int TuoiBenhNhan
        {
            // Only a boxed Int32 is read; DBNull or any other integer width reads 0.
            get { if (_DataRow["TuoiBenhNhan"] is int) return (int)_DataRow["TuoiBenhNhan"]; else return 0; }
            set { _DataRow["TuoiBenhNhan"] = value; }
        }
        public string GioiTinh
        {
            get { if (_DataRow["GioiTinh"] is string) return (string)_DataRow["GioiTinh"]; else return ""; }
            set { _DataRow["GioiTinh"] = value; }
        }
        public string DiaChi_DienThoaiBenhNhan
        {
            get { if (_DataRow["DiaChi_DienThoaiBenhNhan"] is string) return (string)_DataRow["DiaChi_DienThoaiBenhNhan"]; else return ""; }
            set { _DataRow["DiaChi_DienThoaiBenhNhan"] = value; }
        }
        public string NguoiGiamHoBenhNhan
        {
            get { if (_DataRow["NguoiGiamHoBenhNhan"] is string) return (string)_DataRow["NguoiGiamHoBenhNhan"]; else return ""; }
            set { _DataRow["NguoiGiamHoBenhNhan"] = value; }
        }
        public string HoTenBacSy
        {
            get { if (_DataRow["HoTenBacSy"] is string) return (string)_DataRow["HoTenBacSy"]; else return ""; }
            set { _DataRow["HoTenBacSy"] = value; }
        }
        public Guid Clinic_HoSoKhamBenhID
        {
            get { if (_DataRow["Clinic_HoSoKhamBenhID"] is Guid) return (Guid)_DataRow["Clinic_HoSoKhamBenhID"]; else return Guid.Empty; }
            set { _DataRow["Clinic_HoSoKhamBenhID"] = value; }
        }
        public Guid Clinic_PhieuCanLamSangID
        {
            get { if (_DataRow["Clinic_PhieuCanLamSangID"] is Guid) return (Guid)_DataRow["Clinic_PhieuCanLamSangID"]; else return Guid.Empty; }
            set { _DataRow["Clinic_PhieuCanLamSangID"] = value; }
        }
        public Guid Clinic_PhieuID
        {
            get { if (_DataRow["Clinic_PhieuID"] is Guid) return (Guid)_DataRow["Clinic_PhieuID"]; else return Guid.Empty; }
            set { _DataRow["Clinic_PhieuID"] = value; }
        }
        #endregion

        #region Optional columns of ChungTu
        // Columns that only some stores' ChungTu tables have (invoice picture, prescription and
        // online-sale details). The row comes from SELECT * FROM ChungTu, so on a table without
        // the column the value reads as empty and a set is not kept.
        private bool CoCot(string tenCot)
        {
            // Runs on every get and set of the optional columns, against the table the row belongs
            // to at that moment. It checks the schema only, not whether the value is null.
            return _DataRow.Table.Columns.Contains(tenCot);
        }
        public byte[] AnhHoaDon
        {
            // Never returns null: a missing column, DBNull or a non-byte[] value all give a new
            // zero-length array, created afresh on each read.
            get { if (CoCot("AnhHoaDon") && _DataRow["AnhHoaDon"] is byte[]) return (byte[])_DataRow["AnhHoaDon"]; else return new byte[0]; }
            set { if (CoCot("AnhHoaDon")) _DataRow["AnhHoaDon"] = value; }
        }
        /// <summary>
        /// File name of the invoice picture; some sale forms also use it to mark how the sale
        /// was paid ("Chuyển khoản", "Bù trừ").
        /// </summary>
        public string TenAnh
        {
            get { if (CoCot("TenAnh") && _DataRow["TenAnh"] is string) return (string)_DataRow["TenAnh"]; else return ""; }
            set { if (CoCot("TenAnh")) _DataRow["TenAnh"] = value; }
        }
        public bool IsETC
        {
            // A missing column and a null value both read false, so a caller cannot tell them
            // apart.
            get { if (CoCot("IsETC") && _DataRow["IsETC"] is bool) return (bool)_DataRow["IsETC"]; else return false; }
            set { if (CoCot("IsETC")) _DataRow["IsETC"] = value; }
        }
        public int SoNgayThanhToan
        {
            get { if (CoCot("SoNgayThanhToan") && _DataRow["SoNgayThanhToan"] is int) return (int)_DataRow["SoNgayThanhToan"]; else return 0; }
            set { if (CoCot("SoNgayThanhToan")) _DataRow["SoNgayThanhToan"] = value; }
        }
        public string DiaChi_DienThoaiBacSy
        {
            get { if (CoCot("DiaChi_DienThoaiBacSy") && _DataRow["DiaChi_DienThoaiBacSy"] is string) return (string)_DataRow["DiaChi_DienThoaiBacSy"]; else return ""; }
            set { if (CoCot("DiaChi_DienThoaiBacSy")) _DataRow["DiaChi_DienThoaiBacSy"] = value; }
        }
        public string ChuanDoanBacSy
        {
            get { if (CoCot("ChuanDoanBacSy") && _DataRow["ChuanDoanBacSy"] is string) return (string)_DataRow["ChuanDoanBacSy"]; else return ""; }
            set { if (CoCot("ChuanDoanBacSy")) _DataRow["ChuanDoanBacSy"] = value; }
        }
        public DateTime? NgayKeDonBacSy
        {
            // Unlike the NullableDate columns above, these optional dates use DateTime?, so a
            // missing column or DBNull reads as null.
            get { if (CoCot("NgayKeDonBacSy") && _DataRow["NgayKeDonBacSy"] is DateTime) return (DateTime)_DataRow["NgayKeDonBacSy"]; else return null; }
            // A null value stores DBNull. The cast to object gives both branches of the
            // conditional one common type.
            set { if (CoCot("NgayKeDonBacSy")) _DataRow["NgayKeDonBacSy"] = value.HasValue ? (object)value.Value : DBNull.Value; }
        }
        public Guid AlmeTiaID
        {
            get { if (CoCot("AlmeTiaID") && _DataRow["AlmeTiaID"] is Guid) return (Guid)_DataRow["AlmeTiaID"]; else return Guid.Empty; }
            set { if (CoCot("AlmeTiaID")) _DataRow["AlmeTiaID"] = value; }
        }
        public bool MuaOnline
        {
            get { if (CoCot("MuaOnline") && _DataRow["MuaOnline"] is bool) return (bool)_DataRow["MuaOnline"]; else return false; }
            set { if (CoCot("MuaOnline")) _DataRow["MuaOnline"] = value; }
        }
        public DateTime? NgayThanhToanOnline
        {
            get { if (CoCot("NgayThanhToanOnline") && _DataRow["NgayThanhToanOnline"] is DateTime) return (DateTime)_DataRow["NgayThanhToanOnline"]; else return null; }
            set { if (CoCot("NgayThanhToanOnline")) _DataRow["NgayThanhToanOnline"] = value.HasValue ? (object)value.Value : DBNull.Value; }
        }
        public Guid Clinic_BenhNhanNopTienID
        {
            get { if (CoCot("Clinic_BenhNhanNopTienID") && _DataRow["Clinic_BenhNhanNopTienID"] is Guid) return (Guid)_DataRow["Clinic_BenhNhanNopTienID"]; else return Guid.Empty; }
            set { if (CoCot("Clinic_BenhNhanNopTienID")) _DataRow["Clinic_BenhNhanNopTienID"] = value; }
        }
        public Guid Clinic_DichVuID
        {
            get { if (CoCot("Clinic_DichVuID") && _DataRow["Clinic_DichVuID"] is Guid) return (Guid)_DataRow["Clinic_DichVuID"]; else return Guid.Empty; }
            set { if (CoCot("Clinic_DichVuID")) _DataRow["Clinic_DichVuID"] = value; }
        }
        #endregion

        #region Xóa phiếu trắng
        /// <summary>
        /// Deletes the blank purchase returns (HangMuaTraLai): those for which neither the voucher
        /// nor any of its dependent vouchers has a line. Their postings and dependent vouchers go
        /// with them, each deletion is logged, and all of it runs in one transaction.
        /// </summary>
        public static void XoaPhieuTrangHangTraLai()
        {
            // If GetByMa returns null, the method returns before opening any connection, deleting
            // nothing and raising nothing.
            Lists.LoaiChungTu loaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HangMuaTraLai");
            if (loaiChungTu == null) return;
            // Uses a connection of its own rather than any the caller holds, so this work commits
            // or rolls back on its own.
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tran = null;
            try
            {
                // Open and BeginTransaction sit inside the try, so a failure in either also
                // reaches the catch. In that case tran may still be null, and the rollback check
                // allows for it.
                cn.Open();
                tran = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                // The select, the log inserts and the deletes all go through this one command and
                // so through this one transaction.
                cmd.Transaction = tran;
                cmd.CommandTimeout = Config.TimeOut;
                // A voucher counts as blank only if it has no lines of its own (first NOT EXISTS)
                // and no voucher whose ChungTuGocID points at it has lines either (second). For
                // example, a return with no lines whose dependent slip has one line is kept; if
                // the slip has no lines too, both are deleted.
                cmd.CommandText = @"SELECT A.ChungTuID, A.So FROM ChungTu A 
WHERE A.LoaiChungTuID = @LoaiChungTuID 
    AND NOT EXISTS (SELECT 1 FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID) 
    AND NOT EXISTS (SELECT 1 FROM KhoanMucChungTu K INNER JOIN ChungTu B ON K.ChungTuID = B.ChungTuID WHERE B.ChungTuGocID = A.ChungTuID)";
                // The parameters are cleared each time the statement changes because the one
                // command is reused for every statement.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@LoaiChungTuID", loaiChungTu.ID);
                DataTable dtPhieuTrang = new DataTable();
                // The whole result is loaded into memory before the loop, so no reader stays open
                // on the connection while the same command runs the log insert and the deletes for
                // each row.
                new SqlDataAdapter(cmd).Fill(dtPhieuTrang);
                // Rows are handled one at a time. An empty result skips the loop and commits a
                // transaction that changed nothing.
                foreach (DataRow row in dtPhieuTrang.Rows)
                {
                    // A non-Guid value here would throw InvalidCastException, which the catch
                    // turns into a rollback of every deletion made so far.
                    Guid chungTuID = (Guid)row["ChungTuID"];
                    // The log entry is written before the rows go and inside the same transaction,
                    // so it survives only if everything commits. The statements below set their
                    // own text and parameters rather than rely on what the command holds after
                    // this call.
                    Lists.NhatKySuDung.Insert2DB(cmd, "Xóa", chungTuID, loaiChungTu.Ten + " " + CommonLib.ConvertToString(row["So"]) + "-phiếu trắng");
                    // Postings go first because this statement finds the dependent vouchers
                    // through ChungTu.ChungTuGocID. If it ran after the ChungTu deletes, the
                    // subquery would no longer see the dependents, and their postings would
                    // remain.
                    cmd.CommandText = "DELETE FROM ButToan WHERE ChungTuID IN (SELECT ChungTuID FROM ChungTu WHERE ChungTuID = @ChungTuID OR ChungTuGocID = @ChungTuID)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                    cmd.ExecuteNonQuery();
                    // The parameter list is not cleared, so the @ChungTuID set above serves both
                    // this statement and the next. Dependents are removed before the voucher they
                    // point at.
                    cmd.CommandText = "DELETE FROM ChungTu WHERE ChungTuGocID = @ChungTuID";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "DELETE FROM ChungTu WHERE ChungTuID = @ChungTuID";
                    cmd.ExecuteNonQuery();
                }
                // Commits once, after every blank voucher has been handled. An error on any
                // voucher undoes the deletions and log entries for all of them, including those
                // already processed.
                tran.Commit();
            }
            catch (Exception ex)
            {
                try
                {
                    // A failing rollback is swallowed (SqlException only), so the exception
                    // reported is the one that stopped the work, not the rollback's.
                    if (tran != null) tran.Rollback();
                }
                catch (SqlException)
                {
                }
                // Errors leave as one of three kinds: a SqlException becomes a CustomException
                // with the text from GetSqlExceptionMessage, a CustomException passes through, and
                // anything else becomes a plain Exception carrying only the original message,
                // without its type or inner exception.
                if (ex is SqlException) throw new CustomException(CustomException.GetSqlExceptionMessage((SqlException)ex));
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs after a commit or a failure alike, and Close is harmless when Open never
                // succeeded.
                cn.Close();
            }
        }
        #endregion

        #region Hàm ghi sổ bút toán giấy báo nợ
        /// <summary>
        /// A bank payment: each line debits its own account and credits the header's bank account
        /// TaiKhoan1ID for Value1, as a cash payment (PhieuChi) does. Lines are loaded first when
        /// none are held.
        /// </summary>
        private void GhiSoButToanGiayBaoNo(SqlCommand cmd)
        {
            // Loads the lines through the caller's command, and so inside its transaction, only
            // when none are held. Lines already held are used as they are, and a voucher still
            // without lines after loading posts nothing.
            if (_DanhSachKhoanMuc.Count <= 0) LoadKhoanMuc(cmd);
            foreach (KhoanMucChungTu kmct in _DanhSachKhoanMuc)
            {
                // Writes one ButToan per line. The header supplies the date, DoiTuongNghiepVu1ID,
                // currency, rate and description; the line supplies the debit account, the amount
                // and the VuViec1ID and YeuToChiPhi1ID tags. For example, lines of 1,000,000 and
                // 500,000 give two postings that both credit the header's TaiKhoan1ID, 1,500,000
                // in all.
                Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, kmct.KhoanMucChungTuID,
                    this.DoiTuongNghiepVu1ID, kmct.TaiKhoan1ID, this.TaiKhoan1ID, this.TienTeID,
                    this.TyGiaThucTe, kmct.Value1, this.DienGiai, kmct.VuViec1ID, kmct.YeuToChiPhi1ID);
            }
        }
        #endregion
    }
}
