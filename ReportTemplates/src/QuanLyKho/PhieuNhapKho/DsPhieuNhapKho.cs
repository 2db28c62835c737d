// Typed DataSet DsPhieuNhapKho: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyKho.PhieuNhapKho
{
    public partial class DsPhieuNhapKho : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Hands the base five new tables, one more than the transfer set, namely
        /// MaDoiTuongNghiepVu. Each accessor below retrieves its table by the name string that
        /// table's constructor passes first, so the two strings must stay in step.
        /// </summary>
        public DsPhieuNhapKho()
            : base("DsPhieuNhapKho",
                  new ChiTietPhieuNhapKhoDataTable(),
                  new KhoanMucPhieuNhapKhoDataTable(),
                  new MaDoiTuongNghiepVuDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// Returns the table keyed "ChiTietPhieuNhapKho" as its typed class. This class is nested
        /// in DsPhieuNhapKho and is a different type from the header tables of the other sets.
        /// </summary>
        public ChiTietPhieuNhapKhoDataTable ChiTietPhieuNhapKho { get { return Table<ChiTietPhieuNhapKhoDataTable>("ChiTietPhieuNhapKho"); } }

        /// <summary>
        /// Looks up the item table keyed "KhoanMucPhieuNhapKho".
        /// </summary>
        public KhoanMucPhieuNhapKhoDataTable KhoanMucPhieuNhapKho { get { return Table<KhoanMucPhieuNhapKhoDataTable>("KhoanMucPhieuNhapKho"); } }

        /// <summary>
        /// Looks up the table keyed "MaDoiTuongNghiepVu". The table's only column has the same
        /// name, which makes this key easy to confuse with that column name.
        /// </summary>
        public MaDoiTuongNghiepVuDataTable MaDoiTuongNghiepVu { get { return Table<MaDoiTuongNghiepVuDataTable>("MaDoiTuongNghiepVu"); } }

        /// <summary>
        /// Looks up the table keyed "ThongTinDoanhNghiep".
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        /// <summary>
        /// Looks up the table keyed "User". Its one column is NguoiLapPhieu.
        /// </summary>
        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietPhieuNhapKhoDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuNhapKhoRow>
        {
            /// <summary>
            /// The first string is the table name and the remaining fourteen are its column names
            /// in alphabetical order. Besides the column set of the transfer header, this list adds
            /// LyDo, the original-document fields, SoTienQD and TenDoiTuongGiao, and drops DienGiai
            /// and NguoiThucHien.
            /// </summary>
            public ChiTietPhieuNhapKhoDataTable()
                : base("ChiTietPhieuNhapKho",
                       "DiaChiKhoXuat",
                       "LyDo",
                       "MaKhoNhap",
                       "Ngay",
                       "NgayChungTuGoc",
                       "So",
                       "SoChungTuGoc",
                       "SoTienQD",
                       "TaiKhoanCo",
                       "TaiKhoanNo",
                       "TenDoiTuongGiao",
                       "TenKhoNhap",
                       "TenKhoXuat",
                       "TongSoTienBangChu")
            {
            }

            /// <summary>
            /// Returns a row shaped by this table's fourteen columns, for the caller to fill before
            /// calling AddChiTietPhieuNhapKhoRow.
            /// </summary>
            public ChiTietPhieuNhapKhoRow NewChiTietPhieuNhapKhoRow() { return NewTypedRow(); }

            public void AddChiTietPhieuNhapKhoRow(ChiTietPhieuNhapKhoRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuNhapKhoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which only System.Data
            /// supplies. Outside code therefore cannot create this row directly.
            /// </summary>
            internal ChiTietPhieuNhapKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucPhieuNhapKhoDataTable : ReportTemplates.ReportDataTable<KhoanMucPhieuNhapKhoRow>
        {
            /// <summary>
            /// Eleven column names follow the table name. This list is identical, name for name, to
            /// the item table in DsPhieuXuatKho, but the two remain separate classes in separate
            /// namespaces.
            /// </summary>
            public KhoanMucPhieuNhapKhoDataTable()
                : base("KhoanMucPhieuNhapKho",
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
            /// Produces a row with the eleven item columns. No value is set or computed here, so
            /// totals such as ThanhTien hold whatever the caller stores.
            /// </summary>
            public KhoanMucPhieuNhapKhoRow NewKhoanMucPhieuNhapKhoRow() { return NewTypedRow(); }

            /// <summary>
            /// Puts a filled item row into this table through AddTypedRow.
            /// </summary>
            public void AddKhoanMucPhieuNhapKhoRow(KhoanMucPhieuNhapKhoRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucPhieuNhapKhoRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucPhieuNhapKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class MaDoiTuongNghiepVuDataTable : ReportTemplates.ReportDataTable<MaDoiTuongNghiepVuRow>
        {
            /// <summary>
            /// The first argument names the table and the second names its single column, and both
            /// read "MaDoiTuongNghiepVu". Changing the first breaks the accessor's lookup, while
            /// changing the second renames the column.
            /// </summary>
            public MaDoiTuongNghiepVuDataTable()
                : base("MaDoiTuongNghiepVu",
                       "MaDoiTuongNghiepVu")
            {
            }

            /// <summary>
            /// Produces an empty row with the one column of this table.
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
            /// The column pair matches the company-info table of every other set in this document.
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

        public partial class UserDataTable : ReportTemplates.ReportDataTable<UserRow>
        {
            /// <summary>
            /// This table has the single column NguoiLapPhieu.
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
            /// This row type is created only through UserDataTable's factory method.
            /// </summary>
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
