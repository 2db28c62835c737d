/*
 * Handles the main ribbon form's closing and keyboard events, and starts the
 * ChuanHoaLaiCacChungTuDinhKhoanSai routine of a new KeToanTongHop.FrmGhiSoLaiCacChungTu. The two
 * ChuanHoa methods run that routine on the UI thread or on a new thread, depending on which thread
 * calls them; the second also passes an ID to the instance first. Closing goes through
 * FormClosing, which asks for confirmation and can cancel, then FormClosed, which writes window
 * layout and skin to LocalSettings.HeThong, blanks the stored session and saves it to file.
 * ProcessCmdKey maps shortcuts to help, logout and two extra tools before passing every key on to
 * the base class.
 */
using System;
using System.Windows.Forms;
using CustomSecurity;
using BasicForms;
using System.Data.OleDb;
using GeneralLibs;
using Lists;
namespace Portal
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ChuanHoaPhieuSaiThread()
        {
            {
                try
                {
                    // Called from a worker thread, the routine is marshalled onto the UI thread
                    // with Invoke and runs there synchronously, blocking the caller until it
                    // finishes; the return skips the thread start below.
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            var _Frm = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                            _Frm.ChuanHoaLaiCacChungTuDinhKhoanSai();
                        }
                        ));
                        return;
                    }
                    // On the UI thread the routine instead runs on a new foreground thread, so
                    // this method returns at once; the instance is not disposed on this path.
                    var myChuanHoaPhieuSaiThread = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                    var thread = new System.Threading.Thread(myChuanHoaPhieuSaiThread.ChuanHoaLaiCacChungTuDinhKhoanSai);
                    thread.Start();
                }
                catch (Exception)
                {
                    // An exception raised on a worker thread is rethrown to the caller; on the UI
                    // thread, for example when the thread cannot be started, the routine runs
                    // synchronously on the current thread instead.
                    if (InvokeRequired)
                        throw;
                    var myChuanHoaPhieuSaiThread = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                    myChuanHoaPhieuSaiThread.ChuanHoaLaiCacChungTuDinhKhoanSai();
                }
            };
        }
        private void ChuanHoaPhieuSaiTheoDoiTuongThread(Guid doituongNghiepVuID)
        {
            {
                try
                {
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            var _Frm = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                            // Each of the three paths assigns the ID before calling the routine,
                            // so the same instance carries it into whichever thread runs it.
                            _Frm._DoiTuongNghiepVu1ID = doituongNghiepVuID;
                            _Frm.ChuanHoaLaiCacChungTuDinhKhoanSai();
                        }
                        ));
                        return;
                    }
                    var myChuanHoaPhieuSaiThread = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                    myChuanHoaPhieuSaiThread._DoiTuongNghiepVu1ID = doituongNghiepVuID;
                    var thread = new System.Threading.Thread(myChuanHoaPhieuSaiThread.ChuanHoaLaiCacChungTuDinhKhoanSai);
                    thread.Start();
                }
                catch (Exception)
                {
                    if (InvokeRequired)
                        throw;
                    var myChuanHoaPhieuSaiThread = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                    myChuanHoaPhieuSaiThread._DoiTuongNghiepVu1ID = doituongNghiepVuID;
                    myChuanHoaPhieuSaiThread.ChuanHoaLaiCacChungTuDinhKhoanSai();
                    // Only this synchronous path disposes the instance, and it does so after the
                    // routine has returned.
                    myChuanHoaPhieuSaiThread.Dispose();
                }
            };
        }
        private void ucWorkflow_RequestLogout()
        {
            Logout();
        }
        private void ucDangNhap_AcceptLoginSuccess(User user)
        {
            LoadFormWhenLoginSuccessfully();
        }
        private void FrmVelletixDoanh_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The connection is opened before the prompt; if opening it or showing the prompt
            // throws, the empty catch leaves e.Cancel unset and the form closes without asking.
            var conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                if (MessageBox.Show("Bạn có thực sự muốn thoát chương trình?", "Thông báo",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                {
                    // Answering No cancels the close, so FormClosed and its save of settings do
                    // not run.
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Lưu dữ liệu form trước khi đóng lại
                LocalSettings.HeThong.FormWidth = Width;
                LocalSettings.HeThong.FormHeight = Height;
                LocalSettings.HeThong.FormTop = Top;
                LocalSettings.HeThong.FormLeft = Left;
                LocalSettings.HeThong.FormMaximized = (WindowState == FormWindowState.Maximized);

                if (defaultLookAndFeel1 != null)
                    LocalSettings.HeThong.SkinName = defaultLookAndFeel1.LookAndFeel.SkinName;

                // The current login name and password are blanked and CheDoBiKiemTra reset before
                // Save2File, so the saved file keeps layout and skin but not the session.
                LocalSettings.HeThong.TenTruyCapHienTai = "";
                LocalSettings.HeThong.PasswordHienTai = "";
                LocalSettings.HeThong.CheDoBiKiemTra = false;
                LocalSettings.HeThong.Save2File();
                // The exit is logged only while a user is logged in; any exception in this block,
                // including from Save2File, is shown and logged and does not stop the close.
                if (User.CurUser != null)
                    NhatKySuDung.Insert2DB("Thoát", "chương trình");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                {
                    switch (keyData)
                    {
                        case Keys.F1:
                            {
                                CommonLib.ShowHelp(Name);
                                break;
                            }
                        // Ctrl+D and Ctrl+L both log out.
                        case Keys.Control | Keys.D:
                        case Keys.Control | Keys.L:
                            {
                                Logout();
                                break;
                            }
                        // These Ctrl+Shift+Alt combinations open FrmEditThongSoAnChoDeveloper
                        // (with A) or run EncryptFile (with E).
                        case Keys.Control | Keys.Alt | Keys.A | Keys.Shift:
                            {
                                var frm = new FrmEditThongSoAnChoDeveloper();
                                frm.Show();
                                break;
                            }
                        case Keys.Control | Keys.Alt | Keys.E | Keys.Shift:
                            {
                                EncryptFile();
                                break;
                            }
                    }
                }
                // Every key, handled or not, is passed on to the base class, whose result is
                // returned; an exception in a handler returns false instead.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
