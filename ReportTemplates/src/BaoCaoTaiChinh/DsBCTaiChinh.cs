// Typed DataSet DsBCTaiChinh: the tables and columns
// its callers fill and its report templates bind.
using System;
using System.Data;

namespace ReportTemplates.BaoCaoTaiChinh
{
    public partial class DsBCTaiChinh : ReportTemplates.ReportDataSet
    {
        /// <summary>
        /// Hands the base the set name and seven table instances in this order; each table takes
        /// its name from its own constructor, and the accessors below look the tables up by those
        /// names.
        /// </summary>
        public DsBCTaiChinh()
            : base("DsBCTaiChinh",
                  new ChiTietBCTCDataTable(),
                  new ThongTinDoanhNghiepDataTable(),
                  new dtCTMucIDataTable(),
                  new dtCTMucIIDataTable(),
                  new dtCTMucIIIDataTable(),
                  new dtCTMucIVDataTable(),
                  new dtCTMucVDataTable())
        {
        }

        /// <summary>
        /// This name string must stay equal to the name ChiTietBCTCDataTable passes to its base;
        /// the six accessors below keep the same pairing with their tables.
        /// </summary>
        public ChiTietBCTCDataTable ChiTietBCTC { get { return Table<ChiTietBCTCDataTable>("ChiTietBCTC"); } }

        public ThongTinDoanhNghiepDataTable ThongTinDoanhNghiep { get { return Table<ThongTinDoanhNghiepDataTable>("ThongTinDoanhNghiep"); } }

        /// <summary>
        /// dtCTMucI to dtCTMucV form five levels, and each level below the first holds its parent
        /// level's ID column: dtCTMucII holds MucI_ID, dtCTMucIII holds MucII_ID, and so on.
        /// </summary>
        public dtCTMucIDataTable dtCTMucI { get { return Table<dtCTMucIDataTable>("dtCTMucI"); } }

        public dtCTMucIIDataTable dtCTMucII { get { return Table<dtCTMucIIDataTable>("dtCTMucII"); } }

        public dtCTMucIIIDataTable dtCTMucIII { get { return Table<dtCTMucIIIDataTable>("dtCTMucIII"); } }

        public dtCTMucIVDataTable dtCTMucIV { get { return Table<dtCTMucIVDataTable>("dtCTMucIV"); } }

        public dtCTMucVDataTable dtCTMucV { get { return Table<dtCTMucVDataTable>("dtCTMucV"); } }

        public partial class ChiTietBCTCDataTable : ReportTemplates.ReportDataTable<ChiTietBCTCRow>
        {
            /// <summary>
            /// Column names follow the table name; templates refer to these names, so a rename here
            /// must be matched there.
            /// </summary>
            public ChiTietBCTCDataTable()
                : base("ChiTietBCTC",
                       "DonViTinh",
                       "KyBaoCao",
                       "NgayLapBaoCao",
                       "TenCotCuoiKy",
                       "TenCotDauKy")
            {
            }

            /// <summary>
            /// Creating and adding are separate calls: set the fields on the row returned here,
            /// then pass it to AddChiTietBCTCRow.
            /// </summary>
            public ChiTietBCTCRow NewChiTietBCTCRow() { return NewTypedRow(); }

            public void AddChiTietBCTCRow(ChiTietBCTCRow row) { AddTypedRow(row); }
        }

        public partial class ChiTietBCTCRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only through NewChiTietBCTCRow.
            /// </summary>
            internal ChiTietBCTCRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class ThongTinDoanhNghiepDataTable : ReportTemplates.ReportDataTable<ThongTinDoanhNghiepRow>
        {
            /// <summary>
            /// Only the table name is passed, with no column names, unlike the other six tables of
            /// this set.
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
            internal ThongTinDoanhNghiepRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class dtCTMucIDataTable : ReportTemplates.ReportDataTable<dtCTMucIRow>
        {
            /// <summary>
            /// Top level of the chain: it has no parent ID column, and its MucI_ID is the value
            /// that dtCTMucII rows point back to.
            /// </summary>
            public dtCTMucIDataTable()
                : base("dtCTMucI",
                       "MucI_CuoiKy",
                       "MucI_CuoiKyToString",
                       "MucI_DauKy",
                       "MucI_DauKyToString",
                       "MucI_ID",
                       "MucI_MaSo",
                       "MucI_Ten",
                       "MucI_ThuyetMinh")
            {
            }

            /// <summary>
            /// Same create-then-add order as the other tables: fill the returned row, then call
            /// AdddtCTMucIRow.
            /// </summary>
            public dtCTMucIRow NewdtCTMucIRow() { return NewTypedRow(); }

            public void AdddtCTMucIRow(dtCTMucIRow row) { AddTypedRow(row); }
        }

        public partial class dtCTMucIRow : ReportTemplates.ReportDataRow
        {
            internal dtCTMucIRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class dtCTMucIIDataTable : ReportTemplates.ReportDataTable<dtCTMucIIRow>
        {
            /// <summary>
            /// The trailing MucI_ID ties each row to a dtCTMucI row by value.
            /// </summary>
            public dtCTMucIIDataTable()
                : base("dtCTMucII",
                       "MucII_CuoiKy",
                       "MucII_CuoiKyToString",
                       "MucII_DauKy",
                       "MucII_DauKyToString",
                       "MucII_ID",
                       "MucII_MaSo",
                       "MucII_Ten",
                       "MucII_ThuyetMinh",
                       "MucI_ID")
            {
            }

            public dtCTMucIIRow NewdtCTMucIIRow() { return NewTypedRow(); }

            public void AdddtCTMucIIRow(dtCTMucIIRow row) { AddTypedRow(row); }
        }

        public partial class dtCTMucIIRow : ReportTemplates.ReportDataRow
        {
            internal dtCTMucIIRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class dtCTMucIIIDataTable : ReportTemplates.ReportDataTable<dtCTMucIIIRow>
        {
            /// <summary>
            /// MucII_ID ties each row to its dtCTMucII parent; for example, a dtCTMucII row with
            /// MucII_ID 7 owns every dtCTMucIII row whose MucII_ID is 7.
            /// </summary>
            public dtCTMucIIIDataTable()
                : base("dtCTMucIII",
                       "MucIII_CuoiKy",
                       "MucIII_CuoiKyToString",
                       "MucIII_DauKy",
                       "MucIII_DauKyToString",
                       "MucIII_ID",
                       "MucIII_MaSo",
                       "MucIII_Ten",
                       "MucIII_ThuyetMinh",
                       "MucII_ID")
            {
            }

            public dtCTMucIIIRow NewdtCTMucIIIRow() { return NewTypedRow(); }

            public void AdddtCTMucIIIRow(dtCTMucIIIRow row) { AddTypedRow(row); }
        }

        public partial class dtCTMucIIIRow : ReportTemplates.ReportDataRow
        {
            internal dtCTMucIIIRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class dtCTMucIVDataTable : ReportTemplates.ReportDataTable<dtCTMucIVRow>
        {
            /// <summary>
            /// The parent column MucIII_ID comes first because the names are in sorted order, not
            /// last as on the levels above; it still links each row to a dtCTMucIII row by value.
            /// </summary>
            public dtCTMucIVDataTable()
                : base("dtCTMucIV",
                       "MucIII_ID",
                       "MucIV_CuoiKy",
                       "MucIV_CuoiKyToString",
                       "MucIV_DauKy",
                       "MucIV_DauKyToString",
                       "MucIV_ID",
                       "MucIV_MaSo",
                       "MucIV_Ten",
                       "MucIV_ThuyetMinh")
            {
            }

            public dtCTMucIVRow NewdtCTMucIVRow() { return NewTypedRow(); }

            public void AdddtCTMucIVRow(dtCTMucIVRow row) { AddTypedRow(row); }
        }

        public partial class dtCTMucIVRow : ReportTemplates.ReportDataRow
        {
            internal dtCTMucIVRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class dtCTMucVDataTable : ReportTemplates.ReportDataTable<dtCTMucVRow>
        {
            /// <summary>
            /// Bottom level: MucIV_ID links each row to a dtCTMucIV row, and no table in this set
            /// holds MucV_ID as a parent column.
            /// </summary>
            public dtCTMucVDataTable()
                : base("dtCTMucV",
                       "MucIV_ID",
                       "MucV_CuoiKy",
                       "MucV_CuoiKyToString",
                       "MucV_DauKy",
                       "MucV_DauKyToString",
                       "MucV_ID",
                       "MucV_MaSo",
                       "MucV_Ten",
                       "MucV_ThuyetMinh")
            {
            }

            /// <summary>
            /// Fill the returned row, then add it with AdddtCTMucVRow.
            /// </summary>
            public dtCTMucVRow NewdtCTMucVRow() { return NewTypedRow(); }

            public void AdddtCTMucVRow(dtCTMucVRow row) { AddTypedRow(row); }
        }

        public partial class dtCTMucVRow : ReportTemplates.ReportDataRow
        {
            /// <summary>
            /// Rows of the bottom level come only from NewdtCTMucVRow, as with the other row
            /// classes.
            /// </summary>
            internal dtCTMucVRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
