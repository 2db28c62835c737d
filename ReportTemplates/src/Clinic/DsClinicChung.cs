// Typed DataSet DsClinicChung: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.Clinic
{
    public partial class DsClinicChung : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// The base constructor receives the dataset name and one new instance of each of the
        /// fourteen table types, so every table exists, empty, once the dataset is built; a new
        /// table class needs an instance in this list as well as a typed property below.
        /// </summary>
        public DsClinicChung()
            : base("DsClinicChung",
                  new ChiTietLamSangDataTable(),
                  new ChiTietPhieuChiDinhDataTable(),
                  new KhoanMuc_BangKeThueDataTable(),
                  new KhoanMuc_DonThuocDataTable(),
                  new KhoanMuc_PhieuKetQuaDataTable(),
                  new KhoanMuc_TheLieuTrinhDataTable(),
                  new LogoDataTable(),
                  new Master_BangKeThueDataTable(),
                  new Master_DonThuocDataTable(),
                  new Master_KetQuaCLSDataTable(),
                  new Master_PhieuChiDinhDataTable(),
                  new Master_PhieuKQDieuTriDataTable(),
                  new ThongKeSoKhamChuaBenhDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Each table property fetches its table through the base Table&lt;T&gt; helper with a name
        /// string equal to the one that table passes to its own base constructor, here
        /// "ChiTietLamSang", so renaming a table means changing both strings and every report
        /// expression that uses the name.
        /// </summary>
        public ChiTietLamSangDataTable ChiTietLamSang { get { return Table<ChiTietLamSangDataTable>("ChiTietLamSang"); } }

        public ChiTietPhieuChiDinhDataTable ChiTietPhieuChiDinh { get { return Table<ChiTietPhieuChiDinhDataTable>("ChiTietPhieuChiDinh"); } }

        public KhoanMuc_BangKeThueDataTable KhoanMuc_BangKeThue { get { return Table<KhoanMuc_BangKeThueDataTable>("KhoanMuc_BangKeThue"); } }

        /// <summary>
        /// The property name, the generic type and the string must all describe the same table; a
        /// mismatch between the string and the type is not caught at compile time, because only the
        /// string names the table.
        /// </summary>
        public KhoanMuc_DonThuocDataTable KhoanMuc_DonThuoc { get { return Table<KhoanMuc_DonThuocDataTable>("KhoanMuc_DonThuoc"); } }

        public KhoanMuc_PhieuKetQuaDataTable KhoanMuc_PhieuKetQua { get { return Table<KhoanMuc_PhieuKetQuaDataTable>("KhoanMuc_PhieuKetQua"); } }

        public KhoanMuc_TheLieuTrinhDataTable KhoanMuc_TheLieuTrinh { get { return Table<KhoanMuc_TheLieuTrinhDataTable>("KhoanMuc_TheLieuTrinh"); } }

        public LogoDataTable Logo { get { return Table<LogoDataTable>("Logo"); } }

        public Master_BangKeThueDataTable Master_BangKeThue { get { return Table<Master_BangKeThueDataTable>("Master_BangKeThue"); } }

        public Master_DonThuocDataTable Master_DonThuoc { get { return Table<Master_DonThuocDataTable>("Master_DonThuoc"); } }

        public Master_KetQuaCLSDataTable Master_KetQuaCLS { get { return Table<Master_KetQuaCLSDataTable>("Master_KetQuaCLS"); } }

        /// <summary>
        /// The PHIẾU CHỈ ĐỊNH and THẺ LIỆU TRÌNH templates read all their header and footer fields
        /// from this table, while their lines come from ChiTietPhieuChiDinh or
        /// KhoanMuc_TheLieuTrinh.
        /// </summary>
        public Master_PhieuChiDinhDataTable Master_PhieuChiDinh { get { return Table<Master_PhieuChiDinhDataTable>("Master_PhieuChiDinh"); } }

        public Master_PhieuKQDieuTriDataTable Master_PhieuKQDieuTri { get { return Table<Master_PhieuKQDieuTriDataTable>("Master_PhieuKQDieuTri"); } }

        public ThongKeSoKhamChuaBenhDataTable ThongKeSoKhamChuaBenh { get { return Table<ThongKeSoKhamChuaBenhDataTable>("ThongKeSoKhamChuaBenh"); } }

        /// <summary>
        /// ThongTinDoanhNghiep is the last of the fourteen properties, in the same alphabetical
        /// order as the table list given to the base constructor.
        /// </summary>
        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietLamSangDataTable : ReportTemplates.ReportDataTable<ChiTietLamSangRow>
        {
            /// <summary>
            /// The strings after the table name are its column names; ChiTietLamSang gets a single
            /// column, NoiDung.
            /// </summary>
            public ChiTietLamSangDataTable()
                : base("ChiTietLamSang",
                       "NoiDung")
            {
            }

            /// <summary>
            /// Wraps the base NewTypedRow so callers get a ChiTietLamSangRow without casting; set
            /// its fields first, then pass it to AddChiTietLamSangRow.
            /// </summary>
            public ChiTietLamSangRow NewChiTietLamSangRow() { return NewTypedRow(); }

            /// <summary>
            /// Adds through the base AddTypedRow; the parameter type keeps rows built for another
            /// table out at compile time.
            /// </summary>
            public void AddChiTietLamSangRow(ChiTietLamSangRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietLamSangRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which only System.Data can
            /// create, so code outside this assembly obtains rows from NewChiTietLamSangRow rather
            /// than with new.
            /// </summary>
            internal ChiTietLamSangRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ChiTietPhieuChiDinhDataTable : ReportTemplates.ReportDataTable<ChiTietPhieuChiDinhRow>
        {
            /// <summary>
            /// This table passes only its name and no column names, as do KhoanMuc_BangKeThue,
            /// KhoanMuc_DonThuoc, KhoanMuc_TheLieuTrinh and ThongTinDoanhNghiep, although
            /// ChiTietPhieuChiDinh is the line table the PHIẾU CHỈ ĐỊNH templates bind.
            /// </summary>
            public ChiTietPhieuChiDinhDataTable()
                : base("ChiTietPhieuChiDinh")
            {
            }

            public ChiTietPhieuChiDinhRow NewChiTietPhieuChiDinhRow() { return NewTypedRow(); }

            /// <summary>
            /// Same create-fill-add order as every other table here: NewChiTietPhieuChiDinhRow, set
            /// fields, then this method.
            /// </summary>
            public void AddChiTietPhieuChiDinhRow(ChiTietPhieuChiDinhRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietPhieuChiDinhRow : ReportTemplates.ReportDataRow
        {
            internal ChiTietPhieuChiDinhRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMuc_BangKeThueDataTable : ReportTemplates.ReportDataTable<KhoanMuc_BangKeThueRow>
        {
            public KhoanMuc_BangKeThueDataTable()
                : base("KhoanMuc_BangKeThue")
            {
            }

            public KhoanMuc_BangKeThueRow NewKhoanMuc_BangKeThueRow() { return NewTypedRow(); }

            public void AddKhoanMuc_BangKeThueRow(KhoanMuc_BangKeThueRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMuc_BangKeThueRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMuc_BangKeThueRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMuc_DonThuocDataTable : ReportTemplates.ReportDataTable<KhoanMuc_DonThuocRow>
        {
            /// <summary>
            /// Passes no column names, like the other tables that give only their name.
            /// </summary>
            public KhoanMuc_DonThuocDataTable()
                : base("KhoanMuc_DonThuoc")
            {
            }

            public KhoanMuc_DonThuocRow NewKhoanMuc_DonThuocRow() { return NewTypedRow(); }

            public void AddKhoanMuc_DonThuocRow(KhoanMuc_DonThuocRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMuc_DonThuocRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMuc_DonThuocRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMuc_PhieuKetQuaDataTable : ReportTemplates.ReportDataTable<KhoanMuc_PhieuKetQuaRow>
        {
            /// <summary>
            /// The five columns are listed in ordinal alphabetical order, ChiSoThongThuong, GhiChu,
            /// KetQua, STT, Ten, as the columns of every table in this dataset are.
            /// </summary>
            public KhoanMuc_PhieuKetQuaDataTable()
                : base("KhoanMuc_PhieuKetQua",
                       "ChiSoThongThuong",
                       "GhiChu",
                       "KetQua",
                       "STT",
                       "Ten")
            {
            }

            public KhoanMuc_PhieuKetQuaRow NewKhoanMuc_PhieuKetQuaRow() { return NewTypedRow(); }

            /// <summary>
            /// Takes only a KhoanMuc_PhieuKetQuaRow, so a row from Master_KetQuaCLS cannot be
            /// passed here by mistake.
            /// </summary>
            public void AddKhoanMuc_PhieuKetQuaRow(KhoanMuc_PhieuKetQuaRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMuc_PhieuKetQuaRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMuc_PhieuKetQuaRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMuc_TheLieuTrinhDataTable : ReportTemplates.ReportDataTable<KhoanMuc_TheLieuTrinhRow>
        {
            /// <summary>
            /// KhoanMuc_TheLieuTrinh is the line table of both THẺ LIỆU TRÌNH templates, whose
            /// header and footer fields instead come from Master_PhieuChiDinh.
            /// </summary>
            public KhoanMuc_TheLieuTrinhDataTable()
                : base("KhoanMuc_TheLieuTrinh")
            {
            }

            public KhoanMuc_TheLieuTrinhRow NewKhoanMuc_TheLieuTrinhRow() { return NewTypedRow(); }

            public void AddKhoanMuc_TheLieuTrinhRow(KhoanMuc_TheLieuTrinhRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMuc_TheLieuTrinhRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMuc_TheLieuTrinhRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class LogoDataTable : ReportTemplates.ReportDataTable<LogoRow>
        {
            /// <summary>
            /// One column, AnhLogo.
            /// </summary>
            public LogoDataTable()
                : base("Logo",
                       "AnhLogo")
            {
            }

            public LogoRow NewLogoRow() { return NewTypedRow(); }

            public void AddLogoRow(LogoRow row) { AddTypedRow(row); }
        }

        public partial class LogoRow : ReportTemplates.ReportDataRow
        {
            internal LogoRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class Master_BangKeThueDataTable : ReportTemplates.ReportDataTable<Master_BangKeThueRow>
        {
            /// <summary>
            /// Three columns: Ngay, NguoiLapPhieu and So.
            /// </summary>
            public Master_BangKeThueDataTable()
                : base("Master_BangKeThue",
                       "Ngay",
                       "NguoiLapPhieu",
                       "So")
            {
            }

            public Master_BangKeThueRow NewMaster_BangKeThueRow() { return NewTypedRow(); }

            public void AddMaster_BangKeThueRow(Master_BangKeThueRow row) { AddTypedRow(row); }
        }

        public partial class Master_BangKeThueRow : ReportTemplates.ReportDataRow
        {
            internal Master_BangKeThueRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class Master_DonThuocDataTable : ReportTemplates.ReportDataTable<Master_DonThuocRow>
        {
            /// <summary>
            /// Six columns, from CacCLSDaLam to TieuDe, kept in ordinal order.
            /// </summary>
            public Master_DonThuocDataTable()
                : base("Master_DonThuoc",
                       "CacCLSDaLam",
                       "LoiDan",
                       "Ngay",
                       "SoHoSo",
                       "TenBenhNhan",
                       "TieuDe")
            {
            }

            public Master_DonThuocRow NewMaster_DonThuocRow() { return NewTypedRow(); }

            public void AddMaster_DonThuocRow(Master_DonThuocRow row) { AddTypedRow(row); }
        }

        public partial class Master_DonThuocRow : ReportTemplates.ReportDataRow
        {
            internal Master_DonThuocRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class Master_KetQuaCLSDataTable : ReportTemplates.ReportDataTable<Master_KetQuaCLSRow>
        {
            /// <summary>
            /// One column, Ma.
            /// </summary>
            public Master_KetQuaCLSDataTable()
                : base("Master_KetQuaCLS",
                       "Ma")
            {
            }

            public Master_KetQuaCLSRow NewMaster_KetQuaCLSRow() { return NewTypedRow(); }

            public void AddMaster_KetQuaCLSRow(Master_KetQuaCLSRow row) { AddTypedRow(row); }
        }

        public partial class Master_KetQuaCLSRow : ReportTemplates.ReportDataRow
        {
            internal Master_KetQuaCLSRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class Master_PhieuChiDinhDataTable : ReportTemplates.ReportDataTable<Master_PhieuChiDinhRow>
        {
            /// <summary>
            /// Every [Master_PhieuChiDinh.X] expression in the PHIẾU CHỈ ĐỊNH and THẺ LIỆU TRÌNH
            /// templates names one of these eleven columns; for example the footer pair "Bằng chữ:"
            /// reads DocTien and "Tổng tiền chiết khấu:" reads TongTienChietKhau, so renaming a
            /// column here means editing those expression strings too.
            /// </summary>
            public Master_PhieuChiDinhDataTable()
                : base("Master_PhieuChiDinh",
                       "BacSi",
                       "DocTien",
                       "GhiChu",
                       "MaBenhNhan",
                       "Ngay",
                       "NguoiThuTien",
                       "SoPhieuCD",
                       "ThuTuCacPhong",
                       "Title",
                       "TitleBacSi",
                       "TongTienChietKhau")
            {
            }

            /// <summary>
            /// Callers fill the header fields on the row returned here before adding it with
            /// AddMaster_PhieuChiDinhRow.
            /// </summary>
            public Master_PhieuChiDinhRow NewMaster_PhieuChiDinhRow() { return NewTypedRow(); }

            public void AddMaster_PhieuChiDinhRow(Master_PhieuChiDinhRow row) { AddTypedRow(row); }
        }

        public partial class Master_PhieuChiDinhRow : ReportTemplates.ReportDataRow
        {
            internal Master_PhieuChiDinhRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class Master_PhieuKQDieuTriDataTable : ReportTemplates.ReportDataTable<Master_PhieuKQDieuTriRow>
        {
            /// <summary>
            /// Four columns: SoHoSo and Text1 to Text3.
            /// </summary>
            public Master_PhieuKQDieuTriDataTable()
                : base("Master_PhieuKQDieuTri",
                       "SoHoSo",
                       "Text1",
                       "Text2",
                       "Text3")
            {
            }

            public Master_PhieuKQDieuTriRow NewMaster_PhieuKQDieuTriRow() { return NewTypedRow(); }

            public void AddMaster_PhieuKQDieuTriRow(Master_PhieuKQDieuTriRow row) { AddTypedRow(row); }
        }

        public partial class Master_PhieuKQDieuTriRow : ReportTemplates.ReportDataRow
        {
            internal Master_PhieuKQDieuTriRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongKeSoKhamChuaBenhDataTable : ReportTemplates.ReportDataTable<ThongKeSoKhamChuaBenhRow>
        {
            /// <summary>
            /// Thirteen columns in ordinal order, which puts STT before SoTheBHYT because an
            /// upper-case T sorts before a lower-case o; a new column keeps that order if it is
            /// inserted by the same comparison.
            /// </summary>
            public ThongKeSoKhamChuaBenhDataTable()
                : base("ThongKeSoKhamChuaBenh",
                       "BSKham",
                       "ChuanDoan",
                       "DanToc",
                       "DiaChi",
                       "HoTenBN",
                       "Ngay",
                       "NgheNghiep",
                       "PhuongPhapDieuTri",
                       "STT",
                       "SoTheBHYT",
                       "TrieuChung",
                       "TuoiNam",
                       "TuoiNu")
            {
            }

            public ThongKeSoKhamChuaBenhRow NewThongKeSoKhamChuaBenhRow() { return NewTypedRow(); }

            /// <summary>
            /// Appends one row of ThongKeSoKhamChuaBenh data; the row must come from
            /// NewThongKeSoKhamChuaBenhRow, since its constructor is not reachable from outside the
            /// assembly.
            /// </summary>
            public void AddThongKeSoKhamChuaBenhRow(ThongKeSoKhamChuaBenhRow row) { AddTypedRow(row); }
        }

        public partial class ThongKeSoKhamChuaBenhRow : ReportTemplates.ReportDataRow
        {
            internal ThongKeSoKhamChuaBenhRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Passes no column names.
            /// </summary>
            public ThongTinDoanhNghiepDataTable()
                : base("ThongTinDoanhNghiep")
            {
            }

            public ThongTinDoanhNghiepRow NewThongTinDoanhNghiepRow() { return NewTypedRow(); }

            public void AddThongTinDoanhNghiepRow(ThongTinDoanhNghiepRow row) { AddTypedRow(row); }
        }

        public partial class ThongTinDoanhNghiepRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Like every row class here it adds no typed accessors, so fields are read and set
            /// through the base row type by column name.
            /// </summary>
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
