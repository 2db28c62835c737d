// Typed DataSet DsPhieuChuyenKho: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.QuanLyKho.PhieuChuyenKhoPELROREN
{
    public partial class DsPhieuChuyenKho : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Passes the base the set name and a new instance of each of the four tables. Each
        /// accessor below finds its table by a name string, and that string must match the first
        /// argument of that table's own constructor. Renaming only one side breaks the lookup.
        /// </summary>
        public DsPhieuChuyenKho()
            : base("DsPhieuChuyenKho",
                  new ChiTietPhieuChuyenKhoDataTable(),
                  new KhoanMucPhieuChuyenKho_PELRORENDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new UserDataTable())
        {
        }

        /// <summary>
        /// Asks Table&lt;T&gt; for the table keyed "ChiTietPhieuChuyenKho" and returns it as its
        /// typed class. The key must stay equal to the name given in
        /// ChiTietPhieuChuyenKhoDataTable's constructor.
        /// </summary>
        public ChiTietPhieuChuyenKhoDataTable ChiTietPhieuChuyenKho { get { return Table<ChiTietPhieuChuyenKhoDataTable>("ChiTietPhieuChuyenKho"); } }

        /// <summary>
        /// The key here carries the _PELROREN suffix. It must match the suffixed name in
        /// KhoanMucPhieuChuyenKho_PELRORENDataTable's constructor, not the shorter name used in the
        /// other sets.
        /// </summary>
        public KhoanMucPhieuChuyenKho_PELRORENDataTable KhoanMucPhieuChuyenKho_PELROREN { get { return Table<KhoanMucPhieuChuyenKho_PELRORENDataTable>("KhoanMucPhieuChuyenKho_PELROREN"); } }

        /// <summary>
        /// Uses the same lookup pattern with the key "ThongTinDoanhNghiep".
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        /// <summary>
        /// Looks up the table keyed "User". The key is a plain string, so nothing ties it to any
        /// user type elsewhere.
        /// </summary>
        public UserDataTable User { get { return Table<UserDataTable>("User"); } }

        public partial class ChiTietPhieuChuyenKhoDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuChuyenKhoRow>
        {
            /// <summary>
            /// The first string is the table name that the set's accessor looks up. The nine
            /// strings after it are the column names, listed alphabetically, that each filled row
            /// carries.
            /// </summary>
            public ChiTietPhieuChuyenKhoDataTable()
                : base("ChiTietPhieuChuyenKho",
                       "DienGiai",
                       "Ngay",
                       "NguoiThucHien",
                       "So",
                       "TaiKhoanCo",
                       "TaiKhoanNo",
                       "TenKhoNhap",
                       "TenKhoXuat",
                       "TongSoTienBangChu")
            {
            }

            /// <summary>
            /// Returns the row that NewTypedRow builds with this table's columns, typed as
            /// ChiTietPhieuChuyenKhoRow. Callers set its columns and then hand it to
            /// AddChiTietPhieuChuyenKhoRow.
            /// </summary>
            public ChiTietPhieuChuyenKhoRow NewChiTietPhieuChuyenKhoRow() { return NewTypedRow(); }

            /// <summary>
            /// Places a row filled by the caller into this table through AddTypedRow.
            /// </summary>
            public void AddChiTietPhieuChuyenKhoRow(ChiTietPhieuChuyenKhoRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuChuyenKhoRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// DataRowBuilder has no public constructor, and this constructor is internal. Rows of
            /// this type therefore come from the table's New method, not from outside code.
            /// </summary>
            internal ChiTietPhieuChuyenKhoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucPhieuChuyenKho_PELRORENDataTable : ReportTemplates.ReportDataTable<KhoanMucPhieuChuyenKho_PELRORENRow>
        {
            /// <summary>
            /// Six column names follow the table name. A line item carries exactly these fields,
            /// and no more.
            /// </summary>
            public KhoanMucPhieuChuyenKho_PELRORENDataTable()
                : base("KhoanMucPhieuChuyenKho_PELROREN",
                       "DonGiaBia",
                       "GhiChu",
                       "MaVTHH",
                       "SoLuong",
                       "TenVTHH",
                       "ThanhTienTheoGiaBia")
            {
            }

            /// <summary>
            /// Works like the row factory of the header table, but produces the item row type.
            /// </summary>
            public KhoanMucPhieuChuyenKho_PELRORENRow NewKhoanMucPhieuChuyenKho_PELRORENRow() { return NewTypedRow(); }

            public void AddKhoanMucPhieuChuyenKho_PELRORENRow(KhoanMucPhieuChuyenKho_PELRORENRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucPhieuChuyenKho_PELRORENRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Like the other row classes, this one can only be created through its table.
            /// </summary>
            internal KhoanMucPhieuChuyenKho_PELRORENRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Declares two columns, DiaChi and TenDoanhNghiep. Each of the other sets declares a
            /// separate nested class with the same name and the same columns.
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
            /// This table has a single column, NguoiLapPhieu.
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
            /// This row type is built only by UserDataTable.
            /// </summary>
            internal UserRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
