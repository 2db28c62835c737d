using System;
using System.Data;

namespace ReportGenerators.CongNo
{
    /// <summary>
    /// DataSet của thống kê lượt khám (FrmThongKeLuotKham): DoiTuongNghiepVu là danh sách phòng ban
    /// nạp bằng Merge, cột Choose để đánh dấu các phòng ban cần thống kê.
    /// </summary>
    public class DsBaoCaoClinicChung : DataSet
    {
        private DataTable tableDoiTuongNghiepVu;

        public DsBaoCaoClinicChung()
        {
            this.DataSetName = "DsBaoCaoClinicChung";
            tableDoiTuongNghiepVu = new DataTable("DoiTuongNghiepVu");
            DataColumn id = tableDoiTuongNghiepVu.Columns.Add("ID", typeof(Guid));
            tableDoiTuongNghiepVu.Columns.Add("Ma", typeof(string));
            tableDoiTuongNghiepVu.Columns.Add("Ten", typeof(string));
            tableDoiTuongNghiepVu.Columns.Add("Choose", typeof(bool)).DefaultValue = false;
            tableDoiTuongNghiepVu.PrimaryKey = new DataColumn[] { id };
            this.Tables.Add(tableDoiTuongNghiepVu);
        }

        public DataTable DoiTuongNghiepVu { get { return tableDoiTuongNghiepVu; } }
    }
}
