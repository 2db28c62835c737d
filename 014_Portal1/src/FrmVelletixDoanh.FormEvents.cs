/*
 * Handles the main ribbon window's events: a re-post run started from the window, the logout and
 * login callbacks, an exit confirmation, saving settings on close, and global shortcut keys. The
 * login and workflow callbacks only forward to Logout and LoadFormWhenLoginSuccessfully. When the
 * window closes, FormClosing runs first and can cancel the exit. Only if it does not cancel does
 * FormClosed save the window and skin settings to file and write an exit entry to the usage log.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using GeneralLibs;
using ListForms;
using Lists;
using CustomControls;

namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ChuanHoaPhieuSaiThread()
        {
            try
            {
                // Off the UI thread, the work is marshalled onto the UI thread and runs there
                // synchronously, so the caller blocks until it ends. On the UI thread, it is
                // handed to a new thread so this call returns at once.
                if (InvokeRequired)
                    Invoke((MethodInvoker)(() =>
                        {
                            KeToanTongHop.FrmGhiSoLaiCacChungTu frm = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                            frm.ChuanHoaLaiCacChungTuDinhKhoanSai();
                        }));
                else
                {
                    KeToanTongHop.FrmGhiSoLaiCacChungTu frmGhiSoLaiCacChungTu = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                    // A new Thread is a foreground thread by default, so a re-post that is still
                    // running keeps the process alive after the window closes.
                    Thread threadDelegate = new Thread(frmGhiSoLaiCacChungTu.ChuanHoaLaiCacChungTuDinhKhoanSai);
                    threadDelegate.Start();
                }
            }
            catch (Exception)
            {
                // An error from the re-post run through Invoke goes back to the caller and is
                // not run again here.
                if (InvokeRequired)
                    throw;
                // If starting the thread throws, the re-post runs synchronously on the calling
                // thread.
                KeToanTongHop.FrmGhiSoLaiCacChungTu frmGhiSoLaiCacChungTu = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                frmGhiSoLaiCacChungTu.ChuanHoaLaiCacChungTuDinhKhoanSai();
            }
        }

        private void ucWorkflow_RequestLogout()
        {
            Logout();
        }

        private void ucDangNhap_AcceptLoginSuccess(User user)
        {
            // The user argument is not used here.
            LoadFormWhenLoginSuccessfully();
        }

        private void FrmVelletixDoanh_FormClosing(object sender, FormClosingEventArgs e)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Opening the connection works as a reachability check. If it throws, the empty
                // catch swallows the error and the window closes without asking.
                conn.Open();
                // Answering No cancels the close, so FormClosed does not run.
                if (MessageBox.Show("Bạn có thực sự muốn thoát chương trình?", "Thông báo",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                    e.Cancel = true;
            }
            catch
            {
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Size, position and maximized state are copied into the settings object before
                // Save2File writes it out.
                LocalSettings.HeThong.FormWidth = this.Width;
                LocalSettings.HeThong.FormHeight = this.Height;
                LocalSettings.HeThong.FormTop = this.Top;
                LocalSettings.HeThong.FormLeft = this.Left;
                LocalSettings.HeThong.FormMaximized = WindowState == FormWindowState.Maximized;

                if (defaultLookAndFeel1 != null)
                    LocalSettings.HeThong.SkinName = defaultLookAndFeel1.LookAndFeel.SkinName;
                // The current login name and password are cleared before saving, so they are not
                // written to the file.
                LocalSettings.HeThong.TenTruyCapHienTai = "";
                LocalSettings.HeThong.PasswordHienTai = "";
                LocalSettings.HeThong.CheDoBiKiemTra = false;
                LocalSettings.HeThong.Save2File();


                var may = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                // With no matching machine, sMayTinh stays empty and the log text ends with the
                // colon and a space.
                string sMayTinh = "";
                if (may != null)
                    sMayTinh = may.GetSoMay() + " - " + may.Ten;

                // The exit entry is written only when a user is still logged in.
                if (User.CurUser != null)
                    NhatKySuDung.Insert2DB("Thoát", String.Format("chương trình từ máy tính: {0}", sMayTinh));
            }
            catch (Exception ex)
            {
                // Any failure, including a failed file save, is shown and logged; the window has
                // already closed by this point.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // keyData carries the modifier flags, so each case matches only that exact
                // combination. For example, Ctrl+Shift+L matches neither logout case.
                switch (keyData)
                {
                    case Keys.F1:
                        CommonLib.ShowHelp(Name);
                        break;

                    case (Keys.D | Keys.Control):
                    case (Keys.L | Keys.Control):
                        Logout();
                        break;
                    case (Keys.A | Keys.Shift | Keys.Control | Keys.Alt):
                        FrmEditThongSoAnChoDeveloper frm = new FrmEditThongSoAnChoDeveloper();
                        frm.Show();
                        break;
                    case (Keys.E | Keys.Shift | Keys.Control | Keys.Alt):
                        EncryptFile();
                        break;
                }
                // Handled keys are still passed to the base method, so they may be processed
                // further.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception)
            {
                // If a handler throws, the key is reported as not handled.
                return false;
            }
        }
    }
}
