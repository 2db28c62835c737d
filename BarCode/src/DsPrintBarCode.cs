// Typed DataSet DsPrintBarCode: DataTable1 holds one printed row of labels; label n of the row
// binds Ten n, Ma n, Gia n, ChungLoai n and the barcode picture Image n (PNG bytes).
using System;
using System.Collections.Generic;
using System.Data;

namespace BarCode
{
    public partial class DsPrintBarCode : ReportTemplates.ReportDataSet
    {
        /// <summary>Labels a row of DataTable1 can hold (the widest layout has seven).</summary>
        public const int SoCotToiDa = 7;

        public DsPrintBarCode()
            : base("DsPrintBarCode", new DataTable1DataTable())
        {
        }

        public DataTable1DataTable DataTable1 { get { return Table<DataTable1DataTable>("DataTable1"); } }

        public partial class DataTable1DataTable : ReportTemplates.ReportDataTable<DataTable1Row>
        {
            public DataTable1DataTable()
                : base("DataTable1", ColumnNames())
            {
            }

            private static string[] ColumnNames()
            {
                List<string> columns = new List<string>();
                for (int i = 1; i <= SoCotToiDa; i++)
                {
                    columns.Add("Ten" + i + ":String");
                    columns.Add("Ma" + i + ":String");
                    columns.Add("Gia" + i + ":String");
                    columns.Add("ChungLoai" + i + ":String");
                    columns.Add("Image" + i + ":Byte[]");
                }
                return columns.ToArray();
            }

            public DataTable1Row NewDataTable1Row() { return NewTypedRow(); }

            public void AddDataTable1Row(DataTable1Row row) { AddTypedRow(row); }
        }

        public partial class DataTable1Row : ReportTemplates.ReportDataRow
        {
            internal DataTable1Row(DataRowBuilder builder) : base(builder) { }
        }
    }
}
