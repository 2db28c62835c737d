using System;
using System.Data;

namespace ListForms.VatTuHangHoa
{
    /// <summary>
    /// Typed DataSet of the goods catalog screen: ForExportExcel holds the rows read from an
    /// import file, in the import file's column layout, so they can be written out again.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [Serializable]
    public partial class DsVatTuHangHoa : DataSet
    {
        private ForExportExcelDataTable tableForExportExcel;

        public DsVatTuHangHoa()
        {
            this.DataSetName = "DsVatTuHangHoa";
            this.tableForExportExcel = new ForExportExcelDataTable();
            this.Tables.Add(this.tableForExportExcel);
        }

        public ForExportExcelDataTable ForExportExcel
        {
            get { return this.tableForExportExcel; }
        }

        [Serializable]
        public partial class ForExportExcelDataTable : DataTable
        {
            public ForExportExcelDataTable()
            {
                this.TableName = "ForExportExcel";
                this.Columns.Add("Ma", typeof(string));
                this.Columns.Add("Nhom", typeof(string));
                this.Columns.Add("Ten", typeof(string));
                this.Columns.Add("GiaBia", typeof(decimal));
                this.Columns.Add("CKBanLe", typeof(int));
                this.Columns.Add("CKMua", typeof(int));
                this.Columns.Add("CKBanBuon", typeof(int));
                this.Columns.Add("HeSoInMaVach", typeof(int));
                this.Columns.Add("DonViTinh", typeof(string));
                this.Columns.Add("NhaSanXuat", typeof(string));
                this.Columns.Add("NguonCungCap", typeof(string));
                this.Columns.Add("HoatChat", typeof(string));
                this.Columns.Add("HamLuong", typeof(string));
                this.Columns.Add("DuongDung", typeof(string));
                this.Columns.Add("HuongDanSuDung", typeof(string));
                this.Columns.Add("ForOTC", typeof(bool));
                this.Columns.Add("KhongHienKhiKiemTra", typeof(bool));
                this.Columns.Add("GhiChu", typeof(string));
                this.Columns.Add("HanMucTonKho", typeof(decimal));
            }
        }
    }
}
