using System;
using System.Data;

namespace ListForms.TaiKhoan
{
    /// <summary>
    /// Typed DataSet of the branch accounts screen: the accounts and the warehouses, each with a
    /// Choose tick saying whether the chosen branch uses it. The catalog rows are merged in, so
    /// their other columns join the tables as they come.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [Serializable]
    public partial class DsTaiKhoan : DataSet
    {
        private DataTable tableTaiKhoan;
        private DataTable tableKho;

        public DsTaiKhoan()
        {
            this.DataSetName = "DsTaiKhoan";
            this.tableTaiKhoan = new DataTable("TaiKhoan");
            this.tableTaiKhoan.Columns.Add("ID", typeof(Guid));
            this.tableTaiKhoan.Columns.Add("SoHieu", typeof(string));
            this.tableTaiKhoan.Columns.Add("Ten", typeof(string));
            this.tableTaiKhoan.Columns.Add("Choose", typeof(bool));
            this.tableTaiKhoan.PrimaryKey = new DataColumn[] { this.tableTaiKhoan.Columns["ID"] };
            this.Tables.Add(this.tableTaiKhoan);

            this.tableKho = new DataTable("Kho");
            this.tableKho.Columns.Add("ID", typeof(Guid));
            this.tableKho.Columns.Add("Ma", typeof(string));
            this.tableKho.Columns.Add("Ten", typeof(string));
            this.tableKho.Columns.Add("Choose", typeof(bool));
            this.tableKho.PrimaryKey = new DataColumn[] { this.tableKho.Columns["ID"] };
            this.Tables.Add(this.tableKho);
        }

        public DataTable TaiKhoan
        {
            get { return this.tableTaiKhoan; }
        }

        public DataTable Kho
        {
            get { return this.tableKho; }
        }
    }
}
