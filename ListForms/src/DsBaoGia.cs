/*
 * Builds its three tables in code, in the constructor, and adds them to the DataSet. No relations,
 * primary keys or constraints are declared, so the links through BaoGiaID and DoiTuongNghiepVuID
 * hold only as far as the code that fills the rows keeps them. Each nested table class only sets
 * its TableName and overrides CreateInstance. A table made directly with its own constructor
 * therefore has no columns; only DsBaoGia's constructor adds them.
 */
using System;
using System.Data;

namespace ListForms
{
    /// <summary>
    /// Typed DataSet of the quotation editors: the quotation header (A0_BaoGia), the partners
    /// taking part in it (A0_BaoGiaDoiTuong, ticked in Checked) and the quoted price of each
    /// goods item (A0_ChiTietBaoGia).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [Serializable]
    public partial class DsBaoGia : DataSet
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only by the properties below; these are the
        /// same instances held in Tables.
        /// </summary>
        private A0_BaoGiaDataTable tableA0_BaoGia;
        private A0_BaoGiaDoiTuongDataTable tableA0_BaoGiaDoiTuong;
        private A0_ChiTietBaoGiaDataTable tableA0_ChiTietBaoGia;

        public DsBaoGia()
        {
            this.DataSetName = "DsBaoGia";

            tableA0_BaoGia = new A0_BaoGiaDataTable();
            // ID has no default and no key, so code adding rows must supply it, and duplicate IDs
            // are not rejected.
            tableA0_BaoGia.Columns.Add("ID", typeof(Guid));
            tableA0_BaoGia.Columns.Add("Ma", typeof(string));
            tableA0_BaoGia.Columns.Add("DienGiai", typeof(string));
            tableA0_BaoGia.Columns.Add("NgayTao", typeof(DateTime));
            tableA0_BaoGia.Columns.Add("NgayBatDau", typeof(DateTime));
            tableA0_BaoGia.Columns.Add("NgayKetThuc", typeof(DateTime));
            tableA0_BaoGia.Columns.Add("LoaiBaoGia", typeof(int));
            this.Tables.Add(tableA0_BaoGia);

            tableA0_BaoGiaDoiTuong = new A0_BaoGiaDoiTuongDataTable();
            tableA0_BaoGiaDoiTuong.Columns.Add("BaoGiaID", typeof(Guid));
            tableA0_BaoGiaDoiTuong.Columns.Add("DoiTuongNghiepVuID", typeof(Guid));
            tableA0_BaoGiaDoiTuong.Columns.Add("MaDoiTac", typeof(string));
            tableA0_BaoGiaDoiTuong.Columns.Add("TenDoiTac", typeof(string));
            // Defaults to false, so a partner row added without a value reads false rather than
            // DBNull and appears unticked.
            tableA0_BaoGiaDoiTuong.Columns.Add("Checked", typeof(bool)).DefaultValue = false;
            this.Tables.Add(tableA0_BaoGiaDoiTuong);

            tableA0_ChiTietBaoGia = new A0_ChiTietBaoGiaDataTable();
            tableA0_ChiTietBaoGia.Columns.Add("ID", typeof(Guid));
            tableA0_ChiTietBaoGia.Columns.Add("BaoGiaID", typeof(Guid));
            tableA0_ChiTietBaoGia.Columns.Add("VatTuHangHoaID", typeof(Guid));
            // Detail rows carry the same two keys as A0_BaoGiaDoiTuong, BaoGiaID and
            // DoiTuongNghiepVuID, and nothing in the schema makes them match.
            tableA0_ChiTietBaoGia.Columns.Add("DoiTuongNghiepVuID", typeof(Guid));
            tableA0_ChiTietBaoGia.Columns.Add("Ma", typeof(string));
            tableA0_ChiTietBaoGia.Columns.Add("Ten", typeof(string));
            tableA0_ChiTietBaoGia.Columns.Add("DonViTinh", typeof(string));
            tableA0_ChiTietBaoGia.Columns.Add("MaHangKH", typeof(string));
            tableA0_ChiTietBaoGia.Columns.Add("TenHangKH", typeof(string));
            tableA0_ChiTietBaoGia.Columns.Add("Gia", typeof(decimal));
            this.Tables.Add(tableA0_ChiTietBaoGia);
        }

        public A0_BaoGiaDataTable A0_BaoGia
        {
            get { return tableA0_BaoGia; }
        }

        public A0_BaoGiaDoiTuongDataTable A0_BaoGiaDoiTuong
        {
            get { return tableA0_BaoGiaDoiTuong; }
        }

        public A0_ChiTietBaoGiaDataTable A0_ChiTietBaoGia
        {
            get { return tableA0_ChiTietBaoGia; }
        }

        /// <summary>Rows of A0_BaoGia; enumerable as DataRow so the DataSet extensions apply.</summary>
        [Serializable]
        public partial class A0_BaoGiaDataTable : TypedTableBase<DataRow>
        {
            public A0_BaoGiaDataTable()
            {
                this.TableName = "A0_BaoGia";
            }

            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance, so copies keep the derived type and
            /// its TableName, while the columns come from the copied schema.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new A0_BaoGiaDataTable();
            }
        }

        /// <summary>Rows of A0_BaoGiaDoiTuong; enumerable as DataRow so the DataSet extensions apply.</summary>
        [Serializable]
        public partial class A0_BaoGiaDoiTuongDataTable : TypedTableBase<DataRow>
        {
            public A0_BaoGiaDoiTuongDataTable()
            {
                this.TableName = "A0_BaoGiaDoiTuong";
            }

            /// <summary>
            /// Same role as CreateInstance in A0_BaoGiaDataTable, so clones stay
            /// A0_BaoGiaDoiTuongDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new A0_BaoGiaDoiTuongDataTable();
            }
        }

        /// <summary>Rows of A0_ChiTietBaoGia; enumerable as DataRow so the DataSet extensions apply.</summary>
        [Serializable]
        public partial class A0_ChiTietBaoGiaDataTable : TypedTableBase<DataRow>
        {
            public A0_ChiTietBaoGiaDataTable()
            {
                this.TableName = "A0_ChiTietBaoGia";
            }

            /// <summary>
            /// Same role as CreateInstance in A0_BaoGiaDataTable, so clones stay
            /// A0_ChiTietBaoGiaDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new A0_ChiTietBaoGiaDataTable();
            }
        }
    }
}
