using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraCharts;
using GeneralLibs;
using Lists;

namespace BI
{
    /// <summary>
    /// Trend of one account's balance over a period (cash, goods in stock, receivables...): the
    /// balance after offsetting at the end of each day (periods up to 62 days) or of each month,
    /// computed from the posted entries, shown as a chart and a table. The account is the one
    /// configured for TinhChatTaiKhoanMacDinh in CauHinhTaiKhoanMacDinh.
    /// </summary>
    public partial class UcBienDongTaiKhoan : UserControl
    {
        public UcBienDongTaiKhoan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption shown above the chart.
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// Account kind (CauHinhTaiKhoanMacDinh.TinhChat) whose balance is followed, e.g. "TienMat".
        /// </summary>
        public string TinhChatTaiKhoanMacDinh { get; set; }

        private void UcBienDongTaiKhoan_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            DateTime dd = CommonLib.GetSystemDateTime();
            dtNgayKetThuc.DateTime = new DateTime(dd.Year, dd.Month, dd.Day, 23, 59, 59);
            dtNgayBatDau.DateTime = new DateTime(dd.Year, dd.Month, 1);
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                object tk = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(TinhChatTaiKhoanMacDinh);
                if (!(tk is Guid))
                    throw new CustomException(string.Format("Chưa cấu hình tài khoản mặc định '{0}'", TinhChatTaiKhoanMacDinh), ExceptionType.GeneralUserError);
                DateTime batDau = dtNgayBatDau.DateTime.Date;
                DateTime ketThuc = dtNgayKetThuc.DateTime.Date;
                if (ketThuc < batDau)
                    throw new CustomException("Ngày kết thúc phải sau ngày bắt đầu", ExceptionType.InvalidInputInfo);

                DataTable dt = TinhBienDong((Guid)tk, batDau, ketThuc);
                grdBienDong.DataSource = dt;
                gridViewBienDong.PopulateColumns();

                ucChart.Data.Rows.Clear();
                foreach (DataRow row in dt.Rows)
                    ucChart.Data.Rows.Add(row["Thời điểm"], row["Số dư"]);
                ucChart.GenChart(Title, ViewType.Line, Title);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Debit-minus-credit balance of the account and its sub-accounts at the end of each day
        /// or month between the two dates.
        /// </summary>
        public static DataTable TinhBienDong(Guid taiKhoanID, DateTime batDau, DateTime ketThuc)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Thời điểm", typeof(string));
            dt.Columns.Add("Số dư", typeof(decimal));
            bool theoNgay = (ketThuc - batDau).TotalDays <= 62;
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                DateTime moc = theoNgay ? batDau : new DateTime(batDau.Year, batDau.Month, 1);
                while (moc <= ketThuc)
                {
                    DateTime cuoi = theoNgay ? moc.AddDays(1).AddSeconds(-1) : moc.AddMonths(1).AddSeconds(-1);
                    if (cuoi > ketThuc.AddDays(1).AddSeconds(-1)) cuoi = ketThuc.AddDays(1).AddSeconds(-1);
                    SoDuTaiKhoan sd = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, cuoi, taiKhoanID);
                    dt.Rows.Add(theoNgay ? cuoi.ToString("dd/MM") : cuoi.ToString("MM/yyyy"), sd.DuNo - sd.DuCo);
                    moc = theoNgay ? moc.AddDays(1) : moc.AddMonths(1);
                }
            }
            return dt;
        }
    }
}
