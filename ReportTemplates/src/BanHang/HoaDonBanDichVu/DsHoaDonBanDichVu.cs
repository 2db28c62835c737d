// Typed DataSet DsHoaDonBanDichVu: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.BanHang.HoaDonBanDichVu
{
    public partial class DsHoaDonBanDichVu : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Three tables and no User table, unlike DsHoaDonBanHang and DsHangBanTraLai. The base
        /// receives the DataSet name and a fresh instance of each table.
        /// </summary>
        public DsHoaDonBanDichVu()
            : base("DsHoaDonBanDichVu",
                  new ChiTietHoaDonBanDichVuDataTable(),
                  new KhoanMucHoaDonBanDichVuDataTable(),
                  new ThongTinDoanhNghiepDataTable())
        {
        }

        /// <summary>
        /// Looked up by name and cast to the nested type, so the string has to equal the one in the
        /// table's constructor.
        /// </summary>
        public ChiTietHoaDonBanDichVuDataTable ChiTietHoaDonBanDichVu { get { return Table<ChiTietHoaDonBanDichVuDataTable>("ChiTietHoaDonBanDichVu"); } }

        public KhoanMucHoaDonBanDichVuDataTable KhoanMucHoaDonBanDichVu { get { return Table<KhoanMucHoaDonBanDichVuDataTable>("KhoanMucHoaDonBanDichVu"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        public partial class ChiTietHoaDonBanDichVuDataTable : ReportTemplates.ReportDataTable<ChiTietHoaDonBanDichVuRow>
        {
            /// <summary>
            /// Thirteen columns sorted as strings. TyGia appears only here among the detail tables
            /// of these DataSets, and the Thue and TienHangThue columns of DsHoaDonBanHang are
            /// absent.
            /// </summary>
            public ChiTietHoaDonBanDichVuDataTable()
                : base("ChiTietHoaDonBanDichVu",
                       "DiaChiKH",
                       "KyHieuHoaDon",
                       "MaSoThueKH",
                       "MaTienTe",
                       "MucThueSuat",
                       "Ngay",
                       "SoHieuHoaDon",
                       "TenKH",
                       "TienHangNT",
                       "TienVatNT",
                       "TongSoTienBangChu",
                       "TongTienThanhToanNT",
                       "TyGia")
            {
            }

            /// <summary>
            /// Typed row from the base NewTypedRow. Fill it, then add it with
            /// AddChiTietHoaDonBanDichVuRow.
            /// </summary>
            public ChiTietHoaDonBanDichVuRow NewChiTietHoaDonBanDichVuRow() { return NewTypedRow(); }

            public void AddChiTietHoaDonBanDichVuRow(ChiTietHoaDonBanDichVuRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietHoaDonBanDichVuRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal because only System.Data's row creation supplies a DataRowBuilder, so rows
            /// come from NewChiTietHoaDonBanDichVuRow.
            /// </summary>
            internal ChiTietHoaDonBanDichVuRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class KhoanMucHoaDonBanDichVuDataTable : ReportTemplates.ReportDataTable<KhoanMucHoaDonBanDichVuRow>
        {
            /// <summary>
            /// Only two columns, TenVatTuHangHoa and ThanhTienQD, against eight in the KhoanMuc
            /// tables of DsHoaDonBanHang and DsHangBanTraLai.
            /// </summary>
            public KhoanMucHoaDonBanDichVuDataTable()
                : base("KhoanMucHoaDonBanDichVu",
                       "TenVatTuHangHoa",
                       "ThanhTienQD")
            {
            }

            /// <summary>
            /// Same create-then-add order as the detail table: build the row here, set
            /// TenVatTuHangHoa and ThanhTienQD, then call AddKhoanMucHoaDonBanDichVuRow.
            /// </summary>
            public KhoanMucHoaDonBanDichVuRow NewKhoanMucHoaDonBanDichVuRow() { return NewTypedRow(); }

            public void AddKhoanMucHoaDonBanDichVuRow(KhoanMucHoaDonBanDichVuRow row) { AddTypedRow(row); }
        }

        public partial class KhoanMucHoaDonBanDichVuRow : ReportTemplates.ReportDataRow
        {
            internal KhoanMucHoaDonBanDichVuRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Two columns, DiaChi and TenDoanhNghiep. The versions in DsHangBanTraLai,
            /// DsHoaDonBanHang and DsHoaDonBanLe add DienThoai, and the last two also add AnhLogo.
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
    }
}
