/*
 * Re-posts the accounting entries of vouchers, handles logout, checks for and launches an updater,
 * validates and renews the usage-period key, and dispatches ribbon button clicks for the main
 * ribbon form. Most ribbon items pass the string in their item Tag to CallFunction, so what each
 * button opens is set by its Tag value rather than by the handler here. At startup, FirstInstall
 * either offers to create a database or opens a test connection and calls CheckLicence, falling
 * back to NhapKey when the key has expired. NhapKey stores an accepted key in Config.HanSuDung and
 * restarts the application, so CheckLicence reads the new key on the next run. Business-object
 * change and invoice printing events hand a business-object ID to the re-posting routines.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;
using BasicForms;
using CustomSecurity;
using ListForms;
using DevExpress.XtraBars;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using Portal.PhanHe;
using DevExpress.XtraBars.Ribbon;
using Vouchers;
namespace Portal
{
    public partial class FrmVelletixDoanh : RibbonForm
    {
        /// <summary>
        /// Reacts to a change of business object by re-posting that object's vouchers. Any
        /// exception from the re-posting is discarded, so whatever raised the event carries on
        /// unaffected.
        /// </summary>
        void FrmVelletixDoanh_ChangedDoiTuongNghiepVu(Guid doiTuongNghiepVu1ID)
        {
            try
            {
                ChuanHoaLaiCacChungTuDinhKhoanSai(doiTuongNghiepVu1ID);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Does the same as the handler above but goes through the thread-based routine, and also
        /// discards any exception.
        /// </summary>
        void FrmVelletixDoanh_ChangedDoiTuongNghiepVuThread(Guid doiTuongNghiepVu1ID)
        {
            try
            {
                ChuanHoaLaiCacChungTuDinhKhoanSaiThread(doiTuongNghiepVu1ID);
            }
            catch (Exception)
            {
            }
        }
        void ChuanHoaLaiCacChungTuDinhKhoanSai(Guid dtnvID)
        {
            // The ledger re-posting form is only used as a worker object and is never shown. Its
            // _DoiTuongNghiepVu1ID field must be set before ChuanHoaLaiCacChungTuDinhKhoanSai is
            // called, because that field selects which business object's vouchers are processed.
            KeToanTongHop.FrmGhiSoLaiCacChungTu frmGhiSo = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
            frmGhiSo._DoiTuongNghiepVu1ID = dtnvID;
            frmGhiSo.ChuanHoaLaiCacChungTuDinhKhoanSai();
            frmGhiSo._DoiTuongNghiepVu1ID = Guid.Empty;
            // A new form is created and disposed on every call, so no state carries over from one
            // re-posting to the next.
            frmGhiSo.Dispose();
        }
        void ChuanHoaLaiCacChungTuDinhKhoanSaiThread(Guid dtnvID)
        {
            // Passes the same business-object ID straight to ChuanHoaPhieuSaiTheoDoiTuongThread.
            ChuanHoaPhieuSaiTheoDoiTuongThread(dtnvID);
        }
        void FrmVelletixDoanh_PrintingChungTu(string loaiHoaDon, Guid chungTuID, Guid doiTuongNghiepVu1ID)
        {
            // Only the exact, case-sensitive type "HoaDonBanHang" triggers re-posting before
            // printing. Any other voucher type prints without it.
            if (loaiHoaDon == "HoaDonBanHang")
            {
                ChuanHoaLaiCacChungTuDinhKhoanSai(doiTuongNghiepVu1ID);
            }
        }
        void DinhKhoanLaiHoaDonSai(string ngayBatDau)
        {
            // In the format string, {0} becomes a double quote, {1} becomes "HoaDon" and {2}
            // becomes ngayBatDau, inserted as-is inside single quotes. The condition selects sales
            // invoices that have never been edited, posted or paid, are dated within the last 100
            // days by server date, and are dated after ngayBatDau.
            DieuKienTimKiemChungTu timkiem = new DieuKienTimKiemChungTu(
                          " {0} '{1}' {0} . {0} Loai = 'HoaDonBanHang' {0} AND LuotSua=0 AND DaDinhKhoan=0 AND DaThanhToan=0 AND DATEDIFF(dd,NgayCTu,GETDATE())<100 AND NgayCTu>'{2}' ", "\"", "HoaDon", ngayBatDau);
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {


                // conn is used only to build cmd for BuildStandardGetString. The resulting SQL
                // text runs through Lists.Database.GetDataTable, not on conn.
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from hoadon", conn);
                // Combines the base command, the table name "HoaDon" and the search condition into
                // one SQL string. The last argument is passed as 0.
                string sql = DanhMucChungTu.Instance.BuildStandardGetString(cmd, "HoaDon", timkiem, 0);
                DataTable table = Lists.Database.GetDataTable(sql);
                // A null result ends the method. An empty table simply skips the loop.
                if (table == null)
                    return;
                foreach (DataRow r in table.Rows)
                {
                    try
                    {
                        // Each invoice gets its own voucher list and voucher object. The voucher
                        // is loaded by the row's ID and then DinhKhoan posts its entries.
                        DanhSachChungTu hoadon = new DanhSachChungTu("HoaDon");
                        ChungTu chungTu = new ChungTu(hoadon);
                        // The ID column is parsed from its string form. A value that is not a GUID
                        // throws here and is caught below, so only that row is skipped and the
                        // remaining invoices are still processed.
                        Guid id = new Guid(r["ID"].ToString());
                        chungTu.LoadFromDB(id);
                        chungTu.DinhKhoan();
                    }
                    catch (Exception ex)
                    {
                    }
                }

            }
        }
        /// <summary>
        /// Tears down the session only when a user is signed in, but SetGUI runs in either case so
        /// the layout is refreshed. The order is: save settings, remove the workflow control, show
        /// the login control, close the other forms, then clear the current user.
        /// </summary>
        public void Logout()
        {
            try
            {
                if (User.CurUser != null)
                {
                    // Turns test mode off and writes it to the settings file, so the next session
                    // does not start in that mode.
                    LocalSettings.HeThong.CheDoBiKiemTra = false;
                    LocalSettings.HeThong.Save2File();
                    ucWorkflow.Dispose();
                    ucWorkflow.Visible = false;

                    this.Text = "";

                    //Close all forms other than this  
                    ucDangNhap.Visible = true;
                    // OpenForms is copied to an array first. Closing a form removes it from
                    // Application.OpenForms, and changing that collection while looping over it
                    // directly would throw.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f != this)
                        {
                            f.Close();
                        }
                    // The current user is cleared only after every other form has been closed.
                    User.CurUser = null;
                    // When RememberIDPass is set, the user name and password stay in the login
                    // control so the next login is prefilled.
                    if (!LocalSettings.HeThong.RememberIDPass)
                    {
                        ucDangNhap.UserName = "";
                        ucDangNhap.Password = "";
                    }

                    if (ucDangNhap.Visible)
                    {
                        // The window is restored to Normal first, because size changes have no
                        // visible effect while it is maximized or minimized. It is then shrunk to
                        // a fixed 352 by 600 to fit the login control.
                        if (WindowState != FormWindowState.Normal)
                            WindowState = FormWindowState.Normal;

                        Width = 352;
                        Height = 600;
                    }
                }
                // Runs whether or not anyone was logged in, so the controls match the current
                // login state.
                SetGUI();
            }
            catch (Exception exc)
            {
                // Any failure during logout is shown to the user and logged rather than left
                // unhandled.
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Compares the fourth dot-separated part of installedVersion with a version file published
        /// at Config.LinkAutoUpdate, and also requires the current store to be listed in that file.
        /// Only then does it fetch or reuse an updater program and start it. Every failure before
        /// the launch ends the check silently.
        /// </summary>
        private void CheckUpdate(string installedVersion)
        {
            // A quick reachability test of the update host. When it fails, no file or network work
            // is done.
            if (!CommonLib.TestForServer("update.example", 1234))
                return;
            try
            {
                // With no update link configured, the check is skipped entirely.
                if (Config.LinkAutoUpdate == null)
                {
                    return;
                }
                else
                {
                    //ghi file text chưa link update
                    string filePathTemp = CommonLib.ThuMucGoc + @"\LatestVersionUpdate.txt";
                    // The file is deleted before AppendText, so it ends up holding only the
                    // current link instead of gathering one line per run.
                    if (File.Exists(filePathTemp))
                        File.Delete(filePathTemp);
                    StreamWriter writer = File.AppendText(filePathTemp);
                    writer.WriteLine(Config.LinkAutoUpdate);
                    writer.Close();


                    //kiểm tra xem có bản nào mới hơn không và alert
                    WebRequest request = WebRequest.Create(Config.LinkAutoUpdate + @"//" + "LatestVersionUpdate.txt");
                    // NoCacheNoStore forces a fresh download of the version file instead of a
                    // cached copy that could hide a new release.
                    request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                    WebResponse responseUpdate;
                    try
                    {
                        responseUpdate = request.GetResponse();
                    }
                    catch (Exception ex)
                    {
                        // If the server cannot be reached or returns an error, the check stops
                        // quietly.
                        return;
                    }
                    Stream s = responseUpdate.GetResponseStream();
                    // Uses a single Read of at most 10000 bytes. Stream.Read may return fewer
                    // bytes than the file holds, so the text is whatever that first read delivers.
                    int maxByteCount = 10000;//cho nó 10K là đọc tem thư xong.
                    Byte[] responseBytes = new Byte[maxByteCount];
                    int countByteRead = s.Read(responseBytes, 0, maxByteCount);
                    string stemp = Encoding.UTF8.GetString(responseBytes, 0, countByteRead);
                    // Drops the last character, which the inline note says is a trailing pipe. For
                    // example, "1.0.0.42.ALPHA,BETA|" becomes "1.0.0.42.ALPHA,BETA".
                    string latestUpdateVersion = stemp.Substring(0, stemp.Length - 1);//- skip 1 ký tự dư || pipe
                    string autoUpdatePath = CommonLib.ThuMucGoc + @"\\AutoUpdateLatest.NET.exe";
                    try
                    {
                        if (latestUpdateVersion != null)
                        {                         
                            // After splitting on dots, index 3 of each version is the number
                            // compared below, and index 4 of the latest version is a
                            // comma-separated list of store-name fragments. A version with fewer
                            // parts throws, and the outer catch swallows it.
                            string[] tachndVer = installedVersion.Split('.');
                            string[] tachLastVer = latestUpdateVersion.Split('.');// 


                            #region check chi nhánh
                            Store curStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            bool ChoPhepUpdate = false;
                            // The update is allowed when the current store's name contains any
                            // listed fragment, compared after trimming and upper-casing. For
                            // example, a store named "Alpha Central" matches the fragment " alpha
                            // ".
                            foreach (string s_ in tachLastVer[4].Split(','))
                            {
                                string s1 = curStore.Ten.ToUpper();
                                string s2 = s_.Trim().ToUpper();
                                if (curStore.Ten.ToUpper().Contains(s_.Trim().ToUpper()))
                                {
                                    ChoPhepUpdate = true;
                                    break;
                                }
                            }
                            #endregion
                            if (Convert.ToInt32(tachndVer[3].ToString()) < Convert.ToInt32(tachLastVer[3].ToString()) && ChoPhepUpdate)
                            {
                                try
                                {
                                    // The updater is downloaded only when it is not already in the
                                    // root folder. An existing copy is reused as it is.
                                    if (!File.Exists(autoUpdatePath))
                                    {
                                        WebClient myWebClient = new WebClient();
                                        // Parameter types for a WebClient 
                                        Uri uriLatest = new Uri(Config.LinkAutoUpdate + @"/" + "AutoUpdateLatest.NET.exe");
                                        myWebClient.DownloadFile(uriLatest, autoUpdatePath);
                                        myWebClient.Dispose();
                                    }
                                    // Starts the updater without waiting for it. This method does
                                    // not close the application.
                                    System.Diagnostics.Process.Start(autoUpdatePath);
                                }
                                catch (System.Reflection.TargetInvocationException ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(ex.Message);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
                
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// return false: hết hạn, return true: chưa đến hạn
        /// </summary>
        /// <returns></returns>
        private bool CheckLicence()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The key is decrypted only when CheckKhachHangCu does not already accept
                        // the current store name. When it does, the store counts as licensed with
                        // no key.
                        string curStoreNameUpper = DanhMucStore.CurrentStoreNameUpper();
                        if (CommonLib.CheckKhachHangCu(curStoreNameUpper))
                            return true; 

                        // An empty key string counts as expired.
                        if (Config.HanSuDung == "")
                            return false;
                        // After decryption the key is split on '/' into day, month, year, store
                        // name, phone and address, as the inline note lists. Fewer than six parts
                        // throws at the index reads, and the catch below turns that into a message
                        // and false.
                        string han = CommonLib.Decrypt(Config.HanSuDung, true);
                        string[] ngay = han.Split('/');

                        //ngày tháng năm/tên chi nhánh/điện thoại/địa chỉ
                        string storeNameHanSD = CommonLib.ConvertToString(ngay[3]).Trim().ToUpper();
                        string phoneHanSD = CommonLib.ConvertToString(ngay[4]).Trim().ToUpper();
                        string addressHanSD = CommonLib.ConvertToString(ngay[5]).Trim().ToUpper();

                        DateTime hansd = new DateTime();
                        // For year 9999 the key's date is used exactly, since adding a day to
                        // 31/12/9999 would pass DateTime.MaxValue and throw. Other dates get one
                        // extra day, so the stated expiry day is usable in full: a key for the
                        // 15th gives a limit of the 16th at 00:00.
                        if (ngay[2] == "9999")
                            hansd = new DateTime(Convert.ToInt32(ngay[2]), Convert.ToInt32(ngay[1]), Convert.ToInt32(ngay[0]));
                        else
                        {
                            hansd = new DateTime(Convert.ToInt32(ngay[2]), Convert.ToInt32(ngay[1]), Convert.ToInt32(ngay[0]));
                            hansd = hansd.AddDays(1);
                        }

                        // Passes when the store name equals the key's name, the phone equals the
                        // key's phone, the trimmed address equals the key's address
                        // (case-sensitive), or the system date is not later than hansd. Any one of
                        // these is enough.
                        if (curStoreNameUpper.Equals(storeNameHanSD)
                            || Config.DienThoai.ToUpper().Equals(phoneHanSD.ToUpper())
                            || Config.DiaChi.Trim().Equals(addressHanSD.Trim())
                            || CommonLib.GetSystemDateTime() <= hansd)
                        {
                            // Shows hansd minus one day in the status bar. For a key dated the
                            // 15th that is the 15th again. For a year-9999 key it is one day
                            // before the key's date, since no day was added.
                            string hansdString = string.Format("Hạn sử dụng: {0}", hansd.AddDays(-1));
                            barStaticItemUserLogin.Caption = hansdString;
                            return true;
                        }
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        // Decryption, parsing or date errors are reported and treated as expired.
                        MessageBox.Show("Lỗi khi kiểm tra hạn sử dụng: " + ex.Message);
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
                return false;
            }


        }


        private void FirstInstall()
        {
            // First.srmdep in the startup folder marks a fresh install. It is deleted only after
            // the user answers Yes and the database dialog closes. Answering No keeps the file, so
            // the question appears again on the next start, and this run goes on to the connection
            // check below.
            string signFile = string.Format("{0}\\First.srmdep", Application.StartupPath);

            if (File.Exists(signFile) && MessageBox.Show("Phần mềm mới được cài đặt.\nBạn có muốn tạo CSDL mới?", "Thông tin cài đặt lần đầu",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {

                FrmCreateDatabase frm = new FrmCreateDatabase();
                frm.ShowDialog();
                File.Delete(signFile);
            }
            else
            {
                // The connection is opened only to prove the database is reachable. The licence is
                // checked only after Open succeeds.
                SqlConnection cnTest = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    cnTest.Open();
                    // An expired or unreadable licence goes to NhapKey with the hourly timer
                    // turned on.
                    if (!CheckLicence())
                    {
                        NhapKey(true);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the try block, including one thrown while entering a key,
                    // is reported as a connection failure. The database settings form is then
                    // opened, and closing it without OK ends the application.
                    MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập");
                    //mo form de touch config
                    FrmCauHinhCoSoDuLieu frm = new FrmCauHinhCoSoDuLieu();
                    if(frm.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                    }
                }

            }
        }

        private void NhapKey(bool enableTimer)
        {
            if (enableTimer)
            {
                // When called for an expired licence, timerHanSuDung is turned on with an interval
                // of 3,600,000 ms, which is one hour.
                timerHanSuDung.Enabled = true;
                timerHanSuDung.Interval = 3600000;
                timerHanSuDung.Start();
            }
            try
            {
                if (enableTimer)
                {
                    MessageBox.Show("Phần mềm đã hết hạn sử dụng.\nBạn cần nhập key mới.");
                }
                OpenFileDialog myDialog = new OpenFileDialog();
                // Only files with the .license extension, in either case, are offered.
                myDialog.Filter = "DAT file|*.license;*.LICENSE";
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = myDialog.FileName;
                    string text = LocalSettings.LoadFromFileDATToText(fileName);
                    // An empty result is treated as a key that has already been used. That matches
                    // the overwrite below, which empties an accepted key file so that reading it
                    // again gives "".
                    if (text != "")
                    {
                        //kiểm tra đúng tên, điện thoại, địa chỉ
                        Store curStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);


                        string han = CommonLib.Decrypt(text, true);
                        string[] ngay = han.Split('/');

                        //ngày tháng năm/tên chi nhánh/điện thoại/địa chỉ
                        string storeNameHanSD = CommonLib.ConvertToString(ngay[3]).ToUpper();
                        string phoneHanSD = CommonLib.ConvertToString(ngay[4]).ToUpper();
                        string addressHanSD = CommonLib.ConvertToString(ngay[5]).ToUpper();

                        // Unlike CheckLicence, all three checks must pass: the store's name must
                        // contain the key's name, and phone and address must be equal, all
                        // ignoring case but untrimmed. The key's date is not checked here.
                        if (curStore.Ten.ToUpper().Contains(storeNameHanSD)
                            && Config.DienThoai.ToUpper().Equals(phoneHanSD.ToUpper())
                            && Config.DiaChi.ToUpper().Equals(addressHanSD.ToUpper()))
                        {
                            // The encrypted text itself is stored, so CheckLicence decrypts it
                            // again on each check.
                            Config.HanSuDung = text;
                            MessageBox.Show(string.Format("Phần mềm đã được gia hạn đến: {0}/{1}/{2}", ngay[0], ngay[1], ngay[2]));
                            try
                            {
                                //vì khi đụng đến thư mục gốc phần mềm, sẽ bị chặn bởi UAC windows. 
                                //Do đó nếu bị chặn, sẽ xóa file.
                                LocalSettings.EncryptTextToLicenseFile(fileName, "");
                            }
                            catch (Exception)
                            {
                                File.Delete(fileName);
                            }

                            MessageBox.Show("Phần mềm sẽ phải khởi động lại.");
                            // Restarts so the new key is checked from startup. Close then ends
                            // this form in the current process.
                            Application.Restart();
                            Close();
                        }
                        else
                        {
                            MessageBox.Show("Key không phù hợp với CSDL. Phần mềm chưa được gia hạn");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Key này đã được sử dụng.");
                    }
                }
                else
                {
                    // Cancelling the file dialog ends the application for one specific store name.
                    // Every other store only sees the reminder and keeps running.
                    if (DanhMucStore.Instance.StoreNameUpper() == "QUARATIA")
                    {
                        MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn. Phần mềm sẽ tắt sau đây");
                        Application.Exit();
                    }
                    else
                        MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");

                }
            }
            catch (Exception ex)
            {
                // Any failure while reading, decrypting or parsing the chosen file is shown, and
                // the licence stays as it was.
                MessageBox.Show("Lỗi khi nhập key: " + ex.Message);
            }
        }

        void EncryptFile()
        {
            // Each selected file is encrypted into a DAT file using a fixed key string. Cancelling
            // the dialog leaves FileNames empty, so nothing is encrypted.
            OpenFileDialog o = new OpenFileDialog();
            o.ShowDialog();
            if (o.FileNames.Length > 0)
                foreach (string s in o.FileNames)
                {

                    LocalSettings.EncryptTextFromOneFileToDATFile(s, "ENCRYPTION_KEY_PLACEHOLDER");
                }
        }

        void timer_Tick(object sender, EventArgs e)
        {
        }
        void ReloadDanhMuc()
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }

            finally { FrmProgressBar.FinishShowProgress(); }
        }

        /// <summary>
        /// Clicks within 3 minutes of _TimeReloadLatest are ignored. For example, a click 2.5
        /// minutes later returns at once, and one 4 minutes later reloads.
        /// </summary>
        private void btnReload_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if ((DateTime.Now - _TimeReloadLatest).TotalMinutes < 3)
                    return;
                ReloadDanhMuc();
            }
            catch (Exception ex)
            {
                // Reload errors are shown and logged, and the form stays open.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void barButtonItemHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Like most ribbon items below, this sends the item's Tag to CallFunction. A missing
            // or non-string Tag arrives as null because of the "as" cast.
            CallFunction(e.Item.Tag as string);
        }
        #region Event Handlers
        /// <summary>
        /// The main-menu, login-title and plain logout items all share Logout, so a change to
        /// logout behavior must be made there.
        /// </summary>
        private void barButtonItemMainMnuLoginLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            Logout();
        }

        private void barButtonItemMainMnuExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The three exit items each close this form in the same way.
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

        private void iCreateDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Database creation opens modally, so the ribbon is blocked until that form closes.
            FrmCreateDatabase frm = new FrmCreateDatabase();
            frm.ShowDialog();
        }

        private void iFormatDisplay_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmSetNumericDisplay frm = new FrmSetNumericDisplay();
            // Opened without a modal loop, so repeated clicks open more copies of this form.
            frm.Show();
        }

        private void iNhapMaSanPham_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opened without a modal loop, like the display-format form above.
            FrmSerial frm = new FrmSerial();
            frm.Show();
        }
        private void barButtonItemInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmAboutUs frmAbout = new FrmAboutUs();
            // Each click creates a new, non-modal about form.
            frmAbout.Show();
        }

        private void barButtonItem46_ItemClick(object sender, ItemClickEventArgs e)
        {
            // From here the numbered items differ only in the Tag set on each ribbon item, which
            // CallFunction uses to choose what to open.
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
            // Same Tag dispatch as the handlers around it.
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

            // For one specific store name, the goods catalog opens directly only for the SupAdmin
            // user, users with the Admin, accountant or special-group role, user names containing
            // "QUANLY", or one specific full-name fragment. Everyone else gets a refusal. Other
            // stores use Tag dispatch. User.CurUser must be non-null here.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.ContainsKey("Admin") || User.CurUser.UserName.ToUpper().Contains("QUANLY")
                    || User.CurUser.RoleList.ContainsKey("Kế toán") || User.CurUser.FullName.ToUpper().Contains("LINH KHO") || User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
                {
                    FrmDanhMucVatTuHangHoa frm = new FrmDanhMucVatTuHangHoa();
                    frm.Show();
                }
                else
                {
                    MessageBox.Show("Chỉ có Quản lý và Kế toán có thể xem danh mục hàng hóa");
                    return;
                }
            }
            else CallFunction(e.Item.Tag as string);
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
            // Handlers keep their designer names, so the number in a name does not show which
            // command its Tag holds.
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
            // Same Tag dispatch as the handlers around it.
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
            // Same Tag dispatch as the handlers around it.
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

        private void barButtonItemSoCaiMotTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The ledger and report items below also route through their Tags rather than opening
            // report forms directly.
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
            // Same Tag dispatch as the handlers around it.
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

        private void barButtonItem4_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Handlers with _1 or _2 suffixes are separate methods, each wired to its own ribbon
            // item. They behave the same as the unsuffixed ones.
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

        private void barButtonItem84_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem38_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            // Same Tag dispatch as the handlers around it.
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
            // Same Tag dispatch as the handlers around it.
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
            // Same Tag dispatch. An empty or missing Tag is still passed on, as null, to
            // CallFunction.
            CallFunction(e.Item.Tag as string);
        }

        #endregion
    }
}
