using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace BI
{
    /// <summary>
    /// Debts per partner at a date for one debt account (receivable from customers or payable to
    /// suppliers, chosen by TinhChatTaiKhoanMacDinh): each partner's balance on the account from
    /// the posted entries, partners with no balance left out, with the total.
    /// </summary>
    public partial class UcCongNo : UserControl
    {
        public UcCongNo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption shown above the list.
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// Account kind (CauHinhTaiKhoanMacDinh.TinhChat), e.g. "PhaiThuKhachHang" or
        /// "PhaiTraNhaCungCap". Payable kinds count credit minus debit, the others debit minus
        /// credit.
        /// </summary>
        public string TinhChatTaiKhoanMacDinh { get; set; }

        private void UcCongNo_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            DateTime dd = CommonLib.GetSystemDateTime();
            dtThoiDiem.DateTime = new DateTime(dd.Year, dd.Month, dd.Day, 23, 59, 59);
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                object tk = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(TinhChatTaiKhoanMacDinh);
                if (!(tk is Guid))
                    throw new CustomException(string.Format("Chưa cấu hình tài khoản mặc định '{0}'", TinhChatTaiKhoanMacDinh), ExceptionType.GeneralUserError);
                bool phaiTra = TinhChatTaiKhoanMacDinh != null && TinhChatTaiKhoanMacDinh.StartsWith("PhaiTra");
                DateTime thoiDiem = dtThoiDiem.DateTime.Date.AddDays(1).AddSeconds(-1);

                DataTable dt = new DataTable();
                dt.Columns.Add("Mã", typeof(string));
                dt.Columns.Add("Tên", typeof(string));
                dt.Columns.Add("Số dư", typeof(decimal));
                decimal tong = 0;
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    foreach (DoiTuongNghiepVu dtnv in DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac())
                    {
                        SoDuTheoDoiTuong sd = SoDuTheoDoiTuong.CalculateFromDB(cmd, thoiDiem, (Guid)tk, dtnv.ID);
                        decimal soDu = phaiTra ? sd.DuCo - sd.DuNo : sd.DuNo - sd.DuCo;
                        if (soDu == 0) continue;
                        dt.Rows.Add(dtnv.Ma, dtnv.Ten, soDu);
                        tong += soDu;
                    }
                }
                grdCongNo.DataSource = dt;
                gridViewCongNo.PopulateColumns();
                lblTong.Text = string.Format("Tổng: {0}", CommonLib.Decimal2Money(tong));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
