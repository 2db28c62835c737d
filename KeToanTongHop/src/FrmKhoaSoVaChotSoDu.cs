/*
 * Proposes a closing moment on load and shows the latest existing one. OK refuses any moment that
 * is not strictly after that latest point, asks for confirmation, and then runs
 * ThoiDiemKhoaSo.ThucHienKhoaSo on the UI thread, with the two check boxes as options. Progress
 * messages from that call reach the status label through the static Notify event, which is
 * subscribed only while the call runs.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace KeToanTongHop
{
    /// <summary>
    /// Closes the books at a moment and freezes the balances there: a new closing point with
    /// ThucHienChotSoDu, the account balances (all accounts or the cash, debt and capital ones),
    /// partner balances of debt accounts and, when asked, the stock of every warehouse
    /// (ThoiDiemKhoaSo.ThucHienKhoaSo, one transaction).
    /// </summary>
    public partial class FrmKhoaSoVaChotSoDu : BasicForms.FrmOKCancel
    {
        public FrmKhoaSoVaChotSoDu()
        {
            InitializeComponent();
        }

        private void FrmKhoaSoVaChotSoDu_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            DateTime now = CommonLib.GetSystemDateTime();
            // Default: the end of the previous month.
            DateTime dauThang = new DateTime(now.Year, now.Month, 1);
            // One second before the first of the current month is 23:59:59 on the last day of the
            // previous month, so a run in March proposes the end of February.
            dateThoiDiem.DateTime = dauThang.AddSeconds(-1);
            ThoiDiemKhoaSo cuoi = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung();
            if (cuoi != null)
                lblKhoaSoCuoi.Text = string.Format("Thời điểm khóa sổ gần nhất: {0:dd/MM/yyyy HH:mm:ss}", cuoi.ThoiDiem);
            chkTinhDuTaiKhoanAll.Checked = true;
            chkTinhDuTonKho.Checked = true;
        }

        private void ThoiDiemKhoaSo_Notify(string message)
        {
            FrmProgressBar.Status = message;
            lblTrangThai.Text = message;
            // DoEvents lets the label repaint while the closing work holds the UI thread. It also
            // processes pending clicks, which is why OK and Cancel are disabled around the call.
            Application.DoEvents();
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dateThoiDiem.EditValue == null || dateThoiDiem.Text.Trim() == "")
                    throw new CustomException("Hãy nhập thời điểm khóa sổ", ExceptionType.LackOfInputInfo);
                DateTime thoiDiem = dateThoiDiem.DateTime;

                ThoiDiemKhoaSo cuoi = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung();
                // A moment equal to the latest point is refused as well, so each run adds a
                // strictly later point.
                if (cuoi != null && thoiDiem <= cuoi.ThoiDiem)
                    throw new CustomException(string.Format("Thời điểm khóa sổ phải sau thời điểm khóa sổ gần nhất ({0:dd/MM/yyyy HH:mm:ss})", cuoi.ThoiDiem), ExceptionType.InvalidInputInfo);

                if (MessageBox.Show(string.Format("Khóa sổ và chốt số dư tại thời điểm {0:dd/MM/yyyy HH:mm:ss}?\nCác chứng từ đến thời điểm này sẽ không được ghi sổ hay xóa nữa.", thoiDiem),
                    "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                btnOK.Enabled = btnCancel.Enabled = false;
                ThoiDiemKhoaSo.Notify += ThoiDiemKhoaSo_Notify;
                try
                {
                    // The arguments are, in order, the moment, the stock option and the
                    // all-accounts option.
                    ThoiDiemKhoaSo.ThucHienKhoaSo(thoiDiem, chkTinhDuTonKho.Checked, chkTinhDuTaiKhoanAll.Checked);
                }
                finally
                {
                    // This also runs on failure: the static event drops this form's handler and
                    // the buttons are re-enabled before the exception reaches the outer catch.
                    ThoiDiemKhoaSo.Notify -= ThoiDiemKhoaSo_Notify;
                    btnOK.Enabled = btnCancel.Enabled = true;
                }
                // The log entry is written only after the closing call returns without throwing.
                NhatKySuDung.Insert2DB("Khóa sổ", string.Format("Khóa sổ và chốt số dư tại thời điểm {0}", thoiDiem));
                MessageBox.Show("Đã khóa sổ và chốt số dư.", "Thông báo");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
