using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace BI
{
    /// <summary>
    /// Overall figures at a date (the older BI layout): balances after offsetting of the cash,
    /// bank, goods, receivable and payable accounts configured in CauHinhTaiKhoanMacDinh,
    /// computed from the posted entries.
    /// </summary>
    public partial class UcDashBoard : UserControl
    {
        public UcDashBoard()
        {
            InitializeComponent();
        }

        private void UcDashBoard_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            DateTime dd = CommonLib.GetSystemDateTime();
            dtThoiDiem.DateTime = new DateTime(dd.Year, dd.Month, dd.Day, 23, 59, 59);
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime thoiDiem = dtThoiDiem.DateTime.Date.AddDays(1).AddSeconds(-1);
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    ucDigitalNumberTienMat.DisplayText = CommonLib.Decimal2Money(SoDu(cmd, "TienMat", thoiDiem, false));
                    ucDigitalNumberTienGuiNganHang.DisplayText = CommonLib.Decimal2Money(SoDu(cmd, "TienGuiNganHang", thoiDiem, false));
                    ucDigitalNumberHangHoa.DisplayText = CommonLib.Decimal2Money(SoDu(cmd, "GiaMuaHangHoa", thoiDiem, false));
                    ucDigitalNumberPhaiThu.DisplayText = CommonLib.Decimal2Money(SoDu(cmd, "PhaiThuKhachHang", thoiDiem, false));
                    ucDigitalNumberPhaiTra.DisplayText = CommonLib.Decimal2Money(SoDu(cmd, "PhaiTraNhaCungCap", thoiDiem, true));
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Balance of the configured account at the moment: debit minus credit, or credit minus
        /// debit for a liability. 0 when the account kind is not configured.
        /// </summary>
        private static decimal SoDu(SqlCommand cmd, string tinhChat, DateTime thoiDiem, bool duCo)
        {
            object tk = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(tinhChat);
            if (!(tk is Guid)) return 0;
            SoDuTaiKhoan sd = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, thoiDiem, (Guid)tk);
            return duCo ? sd.DuCo - sd.DuNo : sd.DuNo - sd.DuCo;
        }
    }
}
