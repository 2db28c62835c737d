using System;
using System.Data;

namespace ListForms._04.Report
{
    /// <summary>
    /// Typed DataSet of the events-by-period report (FrmCaoCaoTongSLSuKienTheoGiaiDoan): one row per
    /// criterion (customer, admin or technician) with the count of events in each status for the
    /// current month and the next two (suffix 1, 2, 3), and the settled total.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [Serializable]
    public partial class DataSet1 : DataSet
    {
        private DataTable tableTongSLSuKienTheoGiaiDoan;

        public DataSet1()
        {
            this.DataSetName = "DataSet1";
            this.tableTongSLSuKienTheoGiaiDoan = new DataTable("TongSLSuKienTheoGiaiDoan");
            this.tableTongSLSuKienTheoGiaiDoan.Columns.Add("TieuChi", typeof(string));
            for (int thang = 1; thang <= 3; thang++)
            {
                this.tableTongSLSuKienTheoGiaiDoan.Columns.Add("BaoGia" + thang, typeof(int));
                this.tableTongSLSuKienTheoGiaiDoan.Columns.Add("DangThucHien" + thang, typeof(int));
                this.tableTongSLSuKienTheoGiaiDoan.Columns.Add("TamDung" + thang, typeof(int));
                this.tableTongSLSuKienTheoGiaiDoan.Columns.Add("ThanhLy" + thang, typeof(int));
                this.tableTongSLSuKienTheoGiaiDoan.Columns.Add("HoanThanh" + thang, typeof(int));
            }
            this.tableTongSLSuKienTheoGiaiDoan.Columns.Add("ThanhLy", typeof(int));
            this.Tables.Add(this.tableTongSLSuKienTheoGiaiDoan);
        }

        public DataTable TongSLSuKienTheoGiaiDoan
        {
            get { return this.tableTongSLSuKienTheoGiaiDoan; }
        }
    }
}
