/*
 * Handles the main ribbon form's login, closing and keyboard events. A successful login triggers
 * the form's post-login loading. On close, the window size, position, maximized state and skin are
 * stored in local settings, and the current login name, password and check mode are cleared before
 * the settings are written to file. Command keys are intercepted before normal handling to open
 * help, log out, or open setup and developer forms.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using System.Media;

using BasicForms;
using GeneralLibs;
using CustomSecurity;
using Lists;
using Vouchers;
using ReportGenerators;
using CustomControls;
using DevExpress.XtraEditors.ViewInfo;

namespace Portal
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ucDangNhap_AcceptLoginSuccess(User user)
        {
            LoadFormWhenLoginSuccessfully();
        }

        private void FrmVelletixDoanh_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                LocalSettings.HeThong.FormWidth = this.Width;
                LocalSettings.HeThong.FormHeight = this.Height;
                LocalSettings.HeThong.FormTop = this.Top;
                LocalSettings.HeThong.FormLeft = this.Left;
                // Only the maximized flag is kept, so a minimized window is saved with its current
                // bounds and a normal state.
                LocalSettings.HeThong.FormMaximized = this.WindowState == FormWindowState.Maximized;
                if (defaultLookAndFeel1 != null) LocalSettings.HeThong.SkinName = this.defaultLookAndFeel1.LookAndFeel.SkinName;
                // These fields are emptied before Save2File, so the saved file holds blank
                // credentials.
                LocalSettings.HeThong.TenTruyCapHienTai = "";
                LocalSettings.HeThong.PasswordHienTai = "";
                LocalSettings.HeThong.CheDoBiKiemTra = false;
                LocalSettings.HeThong.Save2File();
                // The exit is logged only while a user is signed in; any failure here is shown and
                // logged, and the form still closes.
                if (User.CurUser != null) NhatKySuDung.Insert2DB("Thoát", "chương trình");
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
                // Cases match exact key combinations, so Ctrl+D or Ctrl+L logs out but
                // Ctrl+Shift+D matches nothing.
                switch (keyData)
                {
                    case Keys.F1:
                        CommonLib.ShowHelp(Name);
                        break;
                    case Keys.Control | Keys.D:
                    case Keys.Control | Keys.L:
                        Logout();
                        break;
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.T:
                        FrmPrintTableStruture frm = new FrmPrintTableStruture();
                        frm.ShowDialog();
                        break;
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.B:
                        FrmChiTieuBaoCaoTaiChinh frm2 = new FrmChiTieuBaoCaoTaiChinh();
                        frm2.ShowDialog();
                        break;
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.A://Thông số ẩn cho Developer
                        FrmEditThongSoAnChoDeveloper frm3 = new FrmEditThongSoAnChoDeveloper();
                        // Unlike the other two forms, this one is shown modeless, so the key
                        // handling continues at once.
                        frm3.Show();
                        break;
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.E:
                        EncryptFile();
                        break;
                }
                // The base handler runs even after a case has acted, and its result is returned.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception)
            {
                // Reporting false tells the framework the key was not processed.
                return false;
            }
        }


    }
}
