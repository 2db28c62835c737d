/*
 * Handles the main ribbon form's commands: logging out, checking for an update published at a
 * configured link, validating the licence serial, offering database creation on first install,
 * encrypting chosen files and reindexing the SQL Server database. Most ribbon buttons share one
 * pattern: each passes the clicked item's Tag string to CallFunction, so the Tag decides which
 * screen or report a button opens, not the handler. Logout returns the form to its login state. It
 * disposes the workflow control, closes every other open form, drops the current user and shrinks
 * the window to the login panel size, then calls SetGUI. ReIndexDB runs one SQL batch that
 * rebuilds the indexes of each base table and then refreshes statistics, with a progress display
 * around it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CustomSecurity;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BasicForms;
using GeneralLibs;
using Lists;
using Portal.Reports;
using Portal.RunReportInRibbonTab;
using Portal.RunReportOnForm;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Reflection;

namespace Portal
{
    public partial class FrmVelletixDoanh : RibbonForm
    {
        #region Functions
        /// <summary>
        /// Returns the application to the login screen. The teardown runs only while a user is
        /// logged in. SetGUI is called either way, so calling Logout with no user only refreshes
        /// the interface. Any exception is shown and logged rather than escaping to the ribbon
        /// click that triggered it.
        /// </summary>
        public void Logout()
        {
            try
            {
                if (CustomSecurity.User.CurUser != null)
                {
                    // Turns CheDoBiKiemTra off and writes the settings to file at once, so the
                    // value is saved even if a later teardown step throws.
                    LocalSettings.HeThong.CheDoBiKiemTra = false;
                    LocalSettings.HeThong.Save2File();
                    

                    // The workflow control is disposed and then hidden. After disposal this
                    // instance should not be used again.
                    ucWorkflow.Dispose();
                    ucWorkflow.Visible = false;

                    Text = "";

                    ucDangNhap.Visible = true;

                    // Iterates over a copy of Application.OpenForms because closing a form removes
                    // it from that collection, which would break a direct enumeration partway
                    // through. The main form is skipped so it stays open as the login host.
                    foreach (Form frm in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        if (frm != this)
                            frm.Close();
                    }

                    // The user is cleared only after the other forms are closed, so any closing
                    // code in those forms still sees the logged-in user.
                    CustomSecurity.User.CurUser = null;

                    // The typed user name and password stay on the login control only when
                    // RememberIDPass is set. Otherwise both fields are emptied before the next
                    // login.
                    if (!LocalSettings.HeThong.RememberIDPass)
                    {
                        ucDangNhap.UserName = "";
                        ucDangNhap.Password = "";
                    }

                    // ucDangNhap was made visible above, so this branch runs on every real logout.
                    // The window is restored to Normal first so the fixed 352 by 555 size applies
                    // to the window as it is shown.
                    if (ucDangNhap.Visible)
                    {
                        if (WindowState != FormWindowState.Normal) WindowState = FormWindowState.Normal;

                        Width = 352;

                        Height = 555;
                    }
                }

                SetGUI();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Compares the installed version with a version line published under Config.LinkAutoUpdate
        /// and starts the updater when the published revision is higher and the current store is
        /// listed. installedVersion must be dotted with at least four parts, and its fourth part
        /// (index 3) is compared as an integer. The published line is split on dots as well: index
        /// 3 is its revision and index 4 is a comma-separated list of store names. Failure to fetch
        /// the file returns at once, and other exceptions are caught with no message, so the caller
        /// gets no signal either way.
        /// </summary>
        private void CheckUpdate(string installedVersion)
        {
            try
            {
                // No check is made when no update link is configured.
                if (Config.LinkAutoUpdate != null)
                {
                    //Tạo file tạm
                    string fileShareUpdateVersionLink = CommonLib.ThuMucGoc + "\\LatestVersionUpdate.txt";
                    // Any old copy is deleted first. AppendText then creates a new file holding
                    // only the current link, instead of adding a line to the previous file on each
                    // run.
                    if (File.Exists(fileShareUpdateVersionLink)) File.Delete(fileShareUpdateVersionLink);

                    // Create the file.
                    StreamWriter sw = File.AppendText(fileShareUpdateVersionLink);
                    sw.WriteLine(Config.LinkAutoUpdate);
                    sw.Close();

                    WebRequest webRequest;
                    // Caching is disabled so a newly published version file is read at once, not
                    // served from a cached copy.
                    webRequest = WebRequest.Create(Config.LinkAutoUpdate + "//LatestVersionUpdate.txt");
                    webRequest.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);

                    WebResponse webResponse;
                    try
                    {
                        webResponse = webRequest.GetResponse();
                    }
                    catch (Exception)
                    {
                        // An unreachable server ends the check quietly and the application keeps
                        // its installed version.
                        return;
                    }

                    Stream objStream = webResponse.GetResponseStream();

                    // Only one Read of at most 10000 bytes is made, and only the bytes that call
                    // returns are decoded as UTF-8. The final character of that text is then
                    // removed before parsing.
                    const int bytesize = 10000;
                    byte[] byteRead = new byte[bytesize];
                    int count = objStream.Read(byteRead, 0, bytesize);
                    string s = System.Text.Encoding.UTF8.GetString(byteRead, 0, count);
                    string linkNha = s.Substring(0, s.Length - 1);
                    string fileUpdateAppLink = CommonLib.ThuMucGoc + "\\\\AutoUpdateLatest.NET.exe";
                    
                    try
                    {
                        if (linkNha != null)
                        {
                            string[] installedVersions = installedVersion.Split('.');

                            string[] webVersion = linkNha.Split('.');

                            Store currentStore;
                            // The store is found by Config.StoreID. Each listed name is trimmed
                            // and matched against Ten by upper-cased substring, so a listed ABC
                            // also matches a store named ABC CENTRAL.
                            currentStore=DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            bool isLatestStore = false;
                            foreach (string ban in webVersion[4].Split(','))
                            {
                                if (currentStore.Ten.ToUpper().Contains(ban.Trim().ToUpper()))
                                {
                                    isLatestStore = true;
                                    break;
                                }
                            }

                            // cho update với điều kiện:
                            // Version version > installed version
                            if (Convert.ToInt32(installedVersions[3].ToString()) <
                                Convert.ToInt32(webVersion[3].ToString()) && isLatestStore)
                            {
                                // The updater is downloaded only when no copy exists in the root
                                // folder, so an existing copy is reused even after a newer one is
                                // published. It is then launched as a separate process, and this
                                // method does not wait for it.
                                try
                                {
                                    if (!File.Exists(fileUpdateAppLink))
                                    {
                                        var client = new WebClient();
                                        var uri = new Uri(Config.LinkAutoUpdate + "/AutoUpdateLatest.NET.exe");
                                        client.DownloadFile(uri, fileUpdateAppLink);
                                        client.Dispose();
                                    }

                                    Process.Start(fileUpdateAppLink);
                                }
                                catch (TargetInvocationException exc)
                                {
                                    // Only TargetInvocationException is shown to the user here.
                                    // Other errors reach the outer handlers, which show nothing.
                                    MessageBox.Show(exc.Message);
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Loops until the stored serial is accepted or the user leaves the serial dialog without
        /// OK. A serial derived from this machine's HardwareID (ending in C) is accepted with no
        /// time limit. A serial derived from Config.TenDoanhNghiep (ending in B) is accepted only
        /// while the system date is on or before HanSuDung. Any other serial opens FrmSerial. After
        /// OK the loop reads SerialKey from settings again, so if the dialog did not store a valid
        /// key there, the dialog simply appears again.
        /// </summary>
        private bool CheckLicence()
        {
            string serialKey;
            string MimetorKey;
            try
            {
                #region CheckLicence
                // Both expected keys are recomputed on every pass, so a serial saved by FrmSerial
                // is checked against the current settings.
                while (true)
                {
                    serialKey = LocalSettings.HeThong.SerialKey;
                    MimetorKey = CommonLib.MaHoaMD5("Accounting" + CommonLib.MaHoaMD5("Accounting" +
                        LocalSettings.HeThong.HardwareID)) + "C";
                    if (serialKey == MimetorKey)
                    {
                        return true;
                    }

                    string ckKey = CommonLib.MaHoaMD5("Accounting" + Config.TenDoanhNghiep) + "B";
                    if (serialKey == ckKey)
                    {
                        // An expired company key shows a message and returns false without
                        // offering the serial dialog again.
                        if (CommonLib.GetSystemDateTime() <= LocalSettings.HeThong.HanSuDung)
                        {
                            return true;
                        }
                        MessageBox.Show("Sản phẩm đã hết hạn sử dụng");
                        return false;
                    }

                    FrmSerial frmSerialKey = new FrmSerial();

                    // Any result other than OK, such as Cancel or closing the dialog, ends the
                    // loop with false.
                    if (frmSerialKey.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }
                #endregion
            }
            catch (Exception exc)
            {
                // An exception while reading settings or computing keys is shown and logged, and
                // the licence is treated as invalid.
                FrmExceptionNotifier.ShowAndLog(exc);
                return false;
            }
        }

        /// <summary>
        /// A First.srmdep file next to the executable marks a fresh install. If the user answers
        /// Yes, the database creation dialog runs modally and the marker is deleted when the dialog
        /// closes, whatever happened inside it, so the prompt does not return. Answering No keeps
        /// the marker, so the question is asked again next time.
        /// </summary>
        private void FirstInstall()
        {
            string filePath = string.Format("{0}\\First.srmdep", Application.StartupPath);
            if (File.Exists(filePath))
            {
                if (MessageBox.Show("Phần mềm mới được cài đặt.\nBạn có muốn tạo CSDL mới?",
                    "Thông tin cài đặt lần đầu", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    FrmCreateDatabase frmCreateDB = new FrmCreateDatabase();
                    frmCreateDB.ShowDialog();
                    File.Delete(filePath);
                }
            }
        }

        /// <summary>
        /// Lets the user pick a file and passes each chosen path to
        /// LocalSettings.EncryptTextFromOneFileToDATFile with a fixed key string. The dialog result
        /// is not checked, but a cancelled dialog leaves FileNames empty, so nothing is encrypted.
        /// Multiselect is left at its default of false, so at most one file is picked.
        /// </summary>
        private void EncryptFile()
        {
            // Create OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Display OpenFileDialog by calling ShowDialog method
            DialogResult result = dlg.ShowDialog();

            // Encrypt each selected file
            if (dlg.FileNames.Length > 0)
            {
                foreach (var s in dlg.FileNames)
                {
                    LocalSettings.EncryptTextFromOneFileToDATFile(s, "ENCRYPTION_KEY_PLACEHOLDER");
                }
            }

        }
        #endregion

        #region Events

        /// <summary>
        /// Help and the many numbered buttons below forward the clicked item's Tag to CallFunction.
        /// The as cast yields null when the Tag is missing or is not a string, so the Tag set on
        /// each item decides the target.
        /// </summary>
        private void barButtonItemHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// The main menu, the login title bar and the plain button each have their own login/logout
        /// handler, and all three call Logout. Their Exit handlers all call Close in the same way.
        /// </summary>
        private void barButtonItemMainMnuLoginLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            Logout();
        }

        private void barButtonItemMainMnuExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void barButtonItemLoginTitleLoginLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            Logout();
        }

        private void barButtonItemLoginTitleExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void barButtonItemLoginLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            Logout();
        }

        private void barButtonItemExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens database creation directly. Unlike FirstInstall, it neither checks nor deletes the
        /// First.srmdep marker.
        /// </summary>
        private void iCreateDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmCreateDatabase frmCreateDB = new FrmCreateDatabase();
            frmCreateDB.ShowDialog();
        }

        private void iNhapMaSanPham_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shown modelessly here. CheckLicence instead shows FrmSerial modally and re-checks
            // the key after OK, so a serial entered through this button is not checked by this
            // handler.
            FrmSerial frmSerialKey = new FrmSerial();
            frmSerialKey.Show();
        }

        private void barButtonItemInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shown modelessly, so the main form stays usable while it is open.
            FrmAboutUs frmSerialKey = new FrmAboutUs();
            frmSerialKey.Show();
        }

        // Chạy các Form Call Function
        private void barButtonItem46_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Like every handler in this run, this one differs from the others only through the
            // item's Tag. Renumbering a button has no effect on what it opens, but changing its
            // Tag does.
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem48_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem47_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem49_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem41_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem42_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem43_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem44_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem45_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem31_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem32_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem33_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem36_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem37_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem38_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem40_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem39_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem51_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem52_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem53_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem50_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem54_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem55_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem56_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem57_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem58_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem59_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem79_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem61_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem62_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem63_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem64_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem65_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem66_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem67_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem68_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem69_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem70_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem71_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem72_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem73_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem74_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem75_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem76_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem77_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem78_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// The named ledger, VAT and debt report buttons use the same Tag dispatch as the numbered
        /// ones, so their names do not pick the report.
        /// </summary>
        private void barButtonItemSoCaiMotTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoTongHopChuT_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangCanDoiSoPhatSinh_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangSoDuCacTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoChiTietCacTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeKhaiVatDauVao_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeKhaiVatDauRa_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoChiTietCongNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemToKhaiVat_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeChiTietCongNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeCongNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Has the same body as barButtonItem4_ItemClick. Which ribbon item raises which of the two
        /// depends on where the events are attached.
        /// </summary>
        private void barButtonItem4_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem81_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem82_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem83_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem84_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Same Tag dispatch as barButtonItem38_ItemClick. Which handler a button uses matters only
        /// for event wiring, not for what opens.
        /// </summary>
        private void barButtonItem38_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);

        }

        private void barButtonItem82_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem85_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem87_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem88_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem89_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem90_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemCongCuDatHang_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);

        }

        private void barButtonItem88_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem91_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem92_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem93_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem72_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem94_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem96_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem95_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// The expiry button is also dispatched by its Tag rather than opening a form directly.
        /// </summary>
        private void btnHanSuDung_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Wraps ReIndexDB so that any error escaping its own handler, such as one from building
        /// the connection, is shown and logged instead of reaching the ribbon.
        /// </summary>
        private void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ReIndexDB();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Opens its own connection from LocalSettings.ConnectString and runs one batch. A cursor
        /// over each base table in information_schema.tables rebuilds every index of that table
        /// with DBCC DBREINDEX, then sp_updatestats refreshes statistics. On success the current
        /// time is stored in Config.ThoiDiemReIndexGanNhat. On failure a generic message is shown
        /// and that time is left unchanged.
        /// </summary>
        private void ReIndexDB()
        {
            System.Data.SqlClient.SqlConnection sqlConNew = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);

            try
            {
                sqlConNew.Open();

                System.Data.SqlClient.SqlCommand sqlComNew = sqlConNew.CreateCommand();
                // 10000 seconds lets long rebuilds finish. The default SqlCommand timeout of 30
                // seconds could abort the batch partway through a large database.
                sqlComNew.CommandTimeout = 10000;
                // Passing '' as the index name makes DBCC DBREINDEX rebuild all indexes on the
                // table, and fill factor 80 leaves about a fifth of each index page free.
                sqlComNew.CommandText = string.Format(
                    @"DECLARE @MyTable VARCHAR(255) 
DECLARE myCursor CURSOR FOR 
   SELECT table_name 
   FROM information_schema.tables 
   WHERE table_type = 'base table' 
OPEN myCursor 
FETCH NEXT FROM myCursor INTO @MyTable 
WHILE @@FETCH_STATUS = 0 
BEGIN 
   PRINT 'Reindexing Table:  ' + @MyTable 
   DBCC DBREINDEX(@MyTable, '', 80) 
   FETCH NEXT FROM myCursor INTO @MyTable 
END 
CLOSE myCursor 
DEALLOCATE myCursor 
EXEC sp_updatestats 
");
                // The progress display starts just before the blocking ExecuteNonQuery. The
                // finally block closes it whether the batch succeeds or fails.
                FrmProgressBarDev.StartShowProgress("Đang đánh lại chỉ mục cho các bảng trong CSDL để tăng tốc độ truy vấn");
                sqlComNew.ExecuteNonQuery();
                // Set only after ExecuteNonQuery returns, so a failed or timed-out run does not
                // count as the latest reindex.
                Config.ThoiDiemReIndexGanNhat = new NullableDate(DateTime.Now);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Gặp sự cố khi đánh lại chỉ mục cho các bảng trong CSDL");
            }
            finally
            {
                FrmProgressBarDev.FinishShowProgress();
                // The connection is closed only if Open succeeded. If Open threw, it is already
                // closed and nothing more is needed.
                if (sqlConNew.State == ConnectionState.Open)
                    sqlConNew.Close();
            }
        }

        private void ribbonControlMain_Click(object sender, EventArgs e)
        {

        }

        private void barBtnTaoFileNenChoUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZipFileRun();
        }

        private void ZipFileRun()
        {
        }
        #endregion

        /// <summary>
        /// These handlers sit outside the Events region but follow the same Tag dispatch.
        /// </summary>
        private void barButtonItem74_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem97_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem104_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem105_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem106_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemCanDoiKeToan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
        /// <summary>
        /// The balance-sheet and account-balance buttons depend only on their Tag, like the report
        /// buttons above.
        /// </summary>
        private void barButtonItemCanDoiTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
        private void barButtonItemBCDoanhTHu_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
    }
}
