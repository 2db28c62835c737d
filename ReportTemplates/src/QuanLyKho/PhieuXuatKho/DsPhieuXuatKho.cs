// Typed DataSet DsPhieuXuatKho: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyKho.PhieuXuatKho
{
    public partial class DsPhieuXuatKho : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// This set holds the most tables here. Its six new tables include ThuocTinhKho, which no
        /// other set has, along with MaDoiTuongNghiepVu. Each accessor below fetches its table by
        /// the same name string that the table's constructor passes first.
        /// </summary>
        public DsPhieuXuatKho()
            : base("DsPhieuXuatKho",
                  new ChiTietPhieuXuatKhoDataTable(),
                  new KhoanMucPhieuXuatKhoDataTable(),
                  new MaDoiTuongNghiepVuDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new ThuocTinhKhoDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// Returns the table keyed "ChiTietPhieuXuatKho" as its typed class. The key must match the
        /// first argument of ChiTietPhieuXuatKhoDataTable's constructor.
        /// </summary>
        public ChiTietPhieuXuatKhoDataTable ChiTietPhieuXuatKho { get { return Table<ChiTietPhieuXuatKhoDataTable>("ChiTietPhieuXuatKho"); } }

        /// <summary>
        /// Looks up the item table keyed "KhoanMucPhieuXuatKho".
        /// </summary>
        public KhoanMucPhieuXuatKhoDataTable KhoanMucPhieuXuatKho { get { return Table<KhoanMucPhieuXuatKhoDataTable>("KhoanMucPhieuXuatKho"); } }

        /// <summary>
        /// Looks up the table keyed "MaDoiTuongNghiepVu". The table's sole column has that same
        /// name.
        /// </summary>
        public MaDoiTuongNghiepVuDataTable MaDoiTuongNghiepVu { get { return Table<MaDoiTuongNghiepVuDataTable>("MaDoiTuongNghiepVu"); } }

        /// <summary>
        /// Looks up the table keyed "ThongTinDoanhNghiep".
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        /// <summary>
        /// Looks up the table keyed "ThuocTinhKho". As with MaDoiTuongNghiepVu, the table name and
        /// its only column name coincide.
        /// </summary>
        public ThuocTinhKhoDataTable ThuocTinhKho { get { return Table<ThuocTinhKhoDataTable>("ThuocTinhKho"); } }

        /// <summary>
        /// Looks up the table keyed "User".
        /// </summary>
        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietPhieuXuatKhoDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuXuatKhoRow>
        {
            /// <summary>
            /// After the table name come nineteen column names in alphabetical order, the widest
            /// header here. The list includes the tax and amount columns MucThueSuat, SoTienVatNT
            /// and TienHangNT, and also both TenKho and the TenKhoNhap/TenKhoXuat pair.
            /// </summary>
            public ChiTietPhieuXuatKhoDataTable()
                : base("ChiTietPhieuXuatKho",
                       "DiaChiKho",
                       "DiaChiKhoXuat",
                       "DienGiai",
                       "MaKhoNhap",
                       "MucThueSuat",
                       "Ngay",
                       "NgayChungTuGoc",
                       "So",
                       "SoChungTuGoc",
                       "SoTienQD",
                       "SoTienVatNT",
                       "TaiKhoanCo",
                       "TaiKhoanNo",
                       "TenDoiTuong",
                       "TenKho",
                       "TenKhoNhap",
                       "TenKhoXuat",
                       "TienHangNT",
                       "TongSoTienBangChu")
            {
            }

            /// <summary>
            /// Returns a row shaped by the nineteen header columns. Nothing is filled in here, so
            /// each field stays at whatever default the table gives until the caller sets it.
            /// </summary>
            public ChiTietPhieuXuatKhoRow NewChiTietPhieuXuatKhoRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds a filled header row to this table through AddTypedRow.
            /// </summary>
            public void AddChiTietPhieuXuatKhoRow(ChiTietPhieuXuatKhoRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuXuatKhoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder from System.Data, so this row
            /// is made by the table and not by callers.
            /// </summary>
            internal ChiTietPhieuXuatKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucPhieuXuatKhoDataTable : ReportTemplates.ReportDataTable<KhoanMucPhieuXuatKhoRow>
        {
            /// <summary>
            /// The eleven column names match DsPhieuNhapKho's item table exactly, but this class is
            /// nested in DsPhieuXuatKho and is a distinct type.
            /// </summary>
            public KhoanMucPhieuXuatKhoDataTable()
                : base("KhoanMucPhieuXuatKho",
                       "ChietKhau",
                       "DonGia",
                       "DonGiaThanhToan",
                       "DonViTinh",
                       "GiaBia",
                       "Ma",
                       "SoLuong",
                       "Ten",
                       "ThanhTien",
                       "ThanhTienGiaBia",
                       "ThanhTienThanhToan")
            {
            }

            /// <summary>
            /// Produces an item row with the eleven columns. Amount columns such as
            /// ThanhTienThanhToan are not derived here and hold only what the caller writes.
            /// </summary>
            public KhoanMucPhieuXuatKhoRow NewKhoanMucPhieuXuatKhoRow() { return NewTypedRow(); }

            /// <summary>
            /// Puts a filled item row into this table.
            /// </summary>
            public void AddKhoanMucPhieuXuatKhoRow(KhoanMucPhieuXuatKhoRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucPhieuXuatKhoRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucPhieuXuatKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class MaDoiTuongNghiepVuDataTable : ReportTemplates.ReportDataTable<MaDoiTuongNghiepVuRow>
        {
            /// <summary>
            /// The table name and its single column name are both "MaDoiTuongNghiepVu". The first
            /// must match the accessor's key, and the second names the column.
            /// </summary>
            public MaDoiTuongNghiepVuDataTable()
                : base("MaDoiTuongNghiepVu",
                       "MaDoiTuongNghiepVu")
            {
            }

            /// <summary>
            /// Produces a row with the single MaDoiTuongNghiepVu column.
            /// </summary>
            public MaDoiTuongNghiepVuRow NewMaDoiTuongNghiepVuRow() { return NewTypedRow(); }

            public void AddMaDoiTuongNghiepVuRow(MaDoiTuongNghiepVuRow row) { AddTypedRow(row); }
        }

        public partial class MaDoiTuongNghiepVuRow : ReportTemplates.ReportDataRow
        {
            internal MaDoiTuongNghiepVuRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// This table declares the two columns DiaChi and TenDoanhNghiep, like the company-info
            /// tables of the other sets.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep",
                       "DiaChi",
                       "TenDoanhNghiep")
            {
            }

            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThuocTinhKhoDataTable : ReportTemplates.ReportDataTable<ThuocTinhKhoRow>
        {
            /// <summary>
            /// The first "ThuocTinhKho" is the table name used by the set's accessor, and the
            /// second is its only column.
            /// </summary>
            public ThuocTinhKhoDataTable()
                : base("ThuocTinhKho",
                       "ThuocTinhKho")
            {
            }

            /// <summary>
            /// Returns an empty row with the one ThuocTinhKho column.
            /// </summary>
            public ThuocTinhKhoRow NewThuocTinhKhoRow() { return NewTypedRow(); }

            public void AddThuocTinhKhoRow(ThuocTinhKhoRow row) { AddTypedRow(row); }
        }

        public partial class ThuocTinhKhoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// This row type is created only through ThuocTinhKhoDataTable.
            /// </summary>
            internal ThuocTinhKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class UserDataTable : ReportTemplates.ReportDataTable<UserRow>
        {
            /// <summary>
            /// This table declares the single column NguoiLapPhieu.
            /// </summary>
            public UserDataTable()
                : base("User",
                       "NguoiLapPhieu")
            {
            }

            public UserRow NewUserRow() { return NewTypedRow(); }

            public void AddUserRow(UserRow row) { AddTypedRow(row); }
        }

        public partial class UserRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// This row type is built by UserDataTable only.
            /// </summary>
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
