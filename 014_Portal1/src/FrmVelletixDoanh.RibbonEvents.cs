/*
 * Ribbon and menu handlers for the main portal form, plus the maintenance routines they reach:
 * re-posting entries for flagged invoices, logout, an update check against a remote version file,
 * and first-install and licence-key handling. Most ribbon buttons pass the string in their item
 * Tag to CallFunction, so the Tag set on each item decides which function opens. A few handlers
 * instead open a form directly, log out or close the form. Logout works on the login control, the
 * workflow control and User.CurUser, and resizes the window for the login panel. NhapKey writes
 * Config.HanSuDung and restarts the application when a key matches the current store's name, phone
 * and address.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using CustomSecurity;

namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Requests to add a new item from the portal take the same route as the ribbon buttons:
        /// the form name goes to CallFunction unchanged.
        /// </summary>
        void FrmVelletixDoanh_RequestAddNewFromPortal(string formName)
        {
            CallFunction(formName);
        }

        /// <summary>
        /// Runs one query for vouchers dated from ngayBatDau onward that it flags, then builds an
        /// OR filter of their IDs, loads them as vouchers and calls DinhKhoanButToan on each one.
        /// Every posting uses a single command on the same open connection. Exceptions at the row,
        /// voucher and whole-method levels are caught and not rethrown, so the caller gets no
        /// result or error.
        /// </summary>
        void DinhKhoanLaiHoaDonSai(string ngayBatDau)
        {
            // dkTimKiem carries the ID filter. DieuKienKhac starts as "(" and gains one "ChungTuID
            // = '...' OR " term per flagged row.
            Vouchers.DieuKienTimKiemChungTu dkTimKiem = new Vouchers.DieuKienTimKiemChungTu();
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                // cmdDinhKhoan is created before any voucher is loaded and handed to every
                // DinhKhoanButToan call. The connection must stay open until that loop ends, which
                // holds because it is closed only in the finally block.
                System.Data.SqlClient.SqlCommand cmdDinhKhoan = cnn.CreateCommand();
                cmdDinhKhoan.CommandTimeout = Config.TimeOut;
                dkTimKiem.DieuKienKhac = "(";
                // First branch: zero-tax-rate vouchers joined to postings on accounts 131 or 331,
                // kept when SoTienNT differs from the summed GiaTri by at least 500. For example,
                // SoTienNT 10,000 with postings summing 9,400 (difference 600) is kept, while a
                // sum of 9,700 (difference 300) is not. Second branch: zero-rate vouchers whose
                // payment method code is CONGNO, CN or "Công nợ" in the sales or purchase lists
                // and that have four or more posting rows. The result is ordered by Ngay
                // descending.
                string cauLenh = @"SELECT ChungTuID, So, SoTienNT, Ngay, LastUpdated,  MucThueSuat, SUM(GiaTri) GhiCongNo, SoTienNT - SUM(GiaTri) 'SaiSo'    
FROM(   
SELECT A.ChungTuID, A.So, A.Ngay, A.LastUpdated, A.NgayGhiSo, A.SoTienNT, B.GiaTri, D.MucThueSuat   
FROM ChungTu A INNER JOIN ButToan B ON A.ChungTuID = B.ChungTuID   
	INNER JOIN TaiKhoan C ON (C.ID = B.TaiKhoanCoID OR C.ID = B.TaiKhoanNoID)  
	INNER JOIN ThueSuat D ON D.ID = A.ThueSuat1ID   
WHERE C.SoHieu IN ('131', '331')  
GROUP BY A.ChungTuID, A.So, A.Ngay, A.LastUpdated, A.NgayGhiSo, A.SoTienNT, B.GiaTri, D.MucThueSuat   
 
) as tblFaileInPhaiThu   
WHERE Ngay >= @NgayBatDau  
   AND MucThueSuat = 0  
GROUP BY tblFaileInPhaiThu.ChungTuID, tblFaileInPhaiThu.So,tblFaileInPhaiThu.Ngay, tblFaileInPhaiThu.LastUpdated, SoTienNT, MucThueSuat  
HAVING SoTienNT != SUM(GiaTri) AND ABS(SoTienNT - SUM(GiaTri)) >= 500  
UNION 
SELECT A.ChungTuID, '' So, B.SoTienNT, B.Ngay, B.LastUpdated, SUM(GiaTri) GhiCongNo, C.MucThueSuat, B.SoTienNT - SUM(GiaTri) SaiSo 
FROM ButToan A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
	INNER JOIN ThueSuat C ON C.ID = B.ThueSuat1ID 
WHERE B.Ngay >= @NgayBatDau  
	AND MucThueSuat = 0 AND PhuongThucThanhToanMuaBanHangID IN (  --Công nợ 
		SELECT ID FROM PhuongThucThanhToanBanHang WHERE Ma IN ('CONGNO','CN',N'Công nợ') 
		UNION 
		SELECT ID FROM PhuongThucThanhToanMuaHang WHERE Ma IN ('CONGNO','CN',N'Công nợ') 
) 
GROUP BY A.ChungTuID, B.Ngay, B.LastUpdated, B.SoTienNT, C.MucThueSuat 
HAVING COUNT(A.ChungTuID) >=4 
ORDER By Ngay DESC  
";

                System.Data.SqlClient.SqlCommand cmdHoaDon = cnn.CreateCommand();
                cmdHoaDon.CommandTimeout = Config.TimeOut;
                cmdHoaDon.CommandText = cauLenh;
                // A null ngayBatDau is sent as an empty string instead of DBNull, so the parameter
                // always carries a string value.
                cmdHoaDon.Parameters.AddWithValue("@NgayBatDau", ngayBatDau ?? string.Empty);
                System.Data.DataTable dtHD = new System.Data.DataTable();
                using (System.Data.SqlClient.SqlDataAdapter daHD = new System.Data.SqlClient.SqlDataAdapter(cmdHoaDon))
                {
                    daHD.Fill(dtHD);
                }
                // The progress window is shown only when rows came back. With no rows nothing is
                // loaded, but the finally block still calls FinishShowProgress.
                if (dtHD != null && dtHD.Rows.Count > 0)
                {
                    BasicForms.FrmProgressBar.StartShowProgress("Phần mềm đang xử lý cấu hình. Xin hãy chờ trong 1 phút");
                    foreach (System.Data.DataRow dr in dtHD.Rows)
                    {
                        try
                        {
                            // The cast to Guid throws for a row whose ChungTuID is not a Guid. The
                            // empty catch skips that row, so it is left out of the filter. Two
                            // good rows give "(ChungTuID = 'a' OR ChungTuID = 'b' OR ".
                            dkTimKiem.DieuKienKhac += string.Format("ChungTuID = '{0}' OR ", (Guid)dr["ChungTuID"]);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // If no ID was added, the text is still "(" and does not end with " OR ", so
                    // no vouchers are loaded. Otherwise the last four characters are cut and ')'
                    // is added, giving "(ChungTuID = 'a' OR ChungTuID = 'b')".
                    if (dkTimKiem.DieuKienKhac.EndsWith(" OR "))
                    {
                        dkTimKiem.DieuKienKhac = dkTimKiem.DieuKienKhac.Substring(0, dkTimKiem.DieuKienKhac.Length - 4) + ')';
                        Vouchers.DanhSachChungTu lstHoaDon = new Vouchers.DanhSachChungTu();
                        // The finished condition is turned into a statement by BuildSqlStatement,
                        // and LoadFromDB fills lstHoaDon with the matching vouchers.
                        lstHoaDon.LoadFromDB(dkTimKiem.BuildSqlStatement());
                        foreach (Vouchers.ChungTu cTu in lstHoaDon)
                        {
                            try
                            {
                                // Each voucher is re-posted on its own. A failure in one is caught
                                // here, so the remaining vouchers are still processed.
                                cTu.DinhKhoanButToan(cmdDinhKhoan);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every path, including a failed query or an empty result, so the progress
                // window and the connection are both closed.
                BasicForms.FrmProgressBar.FinishShowProgress();
                cnn.Close();
            }
        }

        /// <summary>
        /// Acts only while a user is logged in. It saves settings, disposes and hides the workflow
        /// control, shows the login control, closes every other open form, clears CurUser, clears
        /// the saved credentials unless GhiLai is set, and shrinks the window. SetGUI runs whether
        /// or not anyone was logged in.
        /// </summary>
        public void Logout()
        {
            try
            {
                if (User.CurUser != null)
                {
                    LocalSettings.HeThong.Save2File();
                    ucWorkflow.Dispose();
                    ucWorkflow.Visible = false;
                    this.Text = "";
                    ucDangNhap.Visible = true;

                    // OpenForms is copied into an ArrayList first because closing a form removes
                    // it from Application.OpenForms, which would change the collection during the
                    // loop. The main form is skipped so it stays open to host the login control.
                    foreach (System.Windows.Forms.Form frm in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        if (object.ReferenceEquals(frm, this))
                            continue;

                        frm.Close();
                    }
                    User.CurUser = null;

                    // When GhiLai is false the login fields are emptied. When it is true, the last
                    // username and password stay filled in for the next login.
                    if (!LocalSettings.HeThong.GhiLai)
                    {
                        ucDangNhap.UserName = "";
                        ucDangNhap.Password = "";
                    }
                    // The window is returned to Normal before the fixed 352 x 600 size is set, so
                    // the size applies to the restored window and not to a maximized or minimized
                    // one.
                    if (ucDangNhap.Visible)
                    {
                        if (WindowState != FormWindowState.Normal)
                            WindowState = FormWindowState.Normal;
                        Width = 352;
                        Height = 600;
                    }
                }
                // Called even when no user was logged in, so the form's controls are refreshed on
                // every Logout call.
                SetGUI();
            }
            catch (Exception exSQL)
            {
                // Errors are shown and logged through FrmExceptionNotifier instead of reaching the
                // ribbon click handler that called Logout.
                BasicForms.FrmExceptionNotifier.ShowAndLog(exSQL);
            }
        }

        /// <summary>
        /// Returns at once unless the SQL Server host answers on port 1433. It then records the
        /// update link locally and reads the remote LatestVersionUpdate.txt. It starts the updater
        /// only when the remote build number is higher and the current store is named in the remote
        /// list. Failures are caught and dropped, except TargetInvocationException, which is shown.
        /// </summary>
        private void CheckUpdate(string installedVersion)
        {
            if (!CommonLib.TestForServer("sqlserver.example", 1433))
                return;
            try
            {
                if (Config.LinkAutoUpdate != null)
                {
                    // The old file is deleted first so that AppendText creates a new file holding
                    // only the current Config.LinkAutoUpdate line.
                    string fileInputPath = CommonLib.ThuMucGoc + @"\LatestVersionUpdate.txt";
                    if (System.IO.File.Exists(fileInputPath))
                        System.IO.File.Delete(fileInputPath);
                    System.IO.StreamWriter sw = System.IO.File.AppendText(fileInputPath);
                    sw.WriteLine(Config.LinkAutoUpdate);
                    sw.Close();

                    System.Net.WebRequest request = System.Net.WebRequest.Create(Config.LinkAutoUpdate + "//LatestVersionUpdate.txt");
                    // NoCacheNoStore makes the request fetch the version file from the server
                    // instead of using a cached copy.
                    request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                    System.Net.WebResponse response = request.GetResponse();
                    System.IO.Stream data = response.GetResponseStream();
                    // A single Read of up to 10000 bytes is made, so only what that first Read
                    // returns is parsed as the version text.
                    int length = 10000;
                    byte[] t4 = new byte[length];
                    int size = data.Read(t4, 0, length);
                    string s5 = System.Text.Encoding.UTF8.GetString(t4, 0, size);
                    // The last character of the response is dropped. For example,
                    // "1.2.0.15.STOREA, STOREB" followed by a newline becomes "1.2.0.15.STOREA,
                    // STOREB". An empty response makes Substring throw, and the outer catch ends
                    // the method.
                    string newestVersion = s5.Substring(0, s5.Length - 1);
                    string fileUpdatePath = CommonLib.ThuMucGoc + @"\\AutoUpdateLatest.NET.exe";
                    try
                    {
                        if (newestVersion != null)
                        {
                            // The installed version needs at least four dot-separated parts and
                            // the latest at least five. Otherwise the index access below throws
                            // and the catch after this block swallows it.
                            string[] splitInstalledVersion = installedVersion.Split('.');
                            string[] splitLatestVersion = newestVersion.Split(new string[] { "." }, StringSplitOptions.None);

                            bool ok = false;
                            Store cs = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            // The fifth dot-separated part is a comma list. ok becomes true when
                            // the current store's uppercased name contains any trimmed, uppercased
                            // entry. For example, store "CUA HANG ABC" with list "abc, xyz"
                            // matches on "ABC".
                            string[] donViKhongUpdate = splitLatestVersion[4].Split(new string[] { "," }, StringSplitOptions.None); //Chi những đơn vị này được phép update
                            string temp_27_11_17;
                            string tempInCoSo;
                            foreach (string item in donViKhongUpdate)
                            {
                                temp_27_11_17 = cs.Ten.ToUpper();
                                tempInCoSo = item.Trim().ToUpper();
                                if (cs.Ten.ToUpper().Contains(tempInCoSo))
                                {
                                    ok = true;
                                    break;
                                }
                            }
                            if (Convert.ToInt32(splitInstalledVersion[3].ToString()) < Convert.ToInt32(splitLatestVersion[3].ToString()) && ok)
                            {
                                try
                                {
                                    // An AutoUpdateLatest.NET.exe already present in ThuMucGoc is
                                    // started as is, without downloading again.
                                    if (!System.IO.File.Exists(fileUpdatePath))
                                    {
                                        System.Net.WebClient client = new System.Net.WebClient();
                                        Uri uri = new Uri(Config.LinkAutoUpdate + "/AutoUpdateLatest.NET.exe");
                                        client.DownloadFile(uri, fileUpdatePath);
                                        client.Dispose();
                                    }
                                    System.Diagnostics.Process.Start(fileUpdatePath);
                                }
                                catch (System.Reflection.TargetInvocationException ex)
                                {
                                    // Only a TargetInvocationException reaches this message box.
                                    // Other download or start errors fall to the catch below and
                                    // are dropped without a message.
                                    System.Windows.Forms.MessageBox.Show(ex.Message);
                                }

                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Always returns true, so the NhapKey call in FirstInstall is not reached through this
        /// check.
        /// </summary>
        private bool CheckLicence()
        {
            return true;
        }

        /// <summary>
        /// The First.srmdep file in the startup folder marks a new install. If it is there and the
        /// user answers Yes, the create-database dialog is shown. Otherwise, including when the
        /// user answers No and the file stays for the next start, the configured connection is
        /// tested.
        /// </summary>
        private void FirstInstall()
        {
            string file_1st_install = string.Format("{0}\\First.srmdep", Application.StartupPath);

            // The && short-circuit means the question is asked only when the marker file exists.
            if (System.IO.File.Exists(file_1st_install) // cài đặt lần đầu
                && MessageBox.Show("Phần mềm mới được cài đặt.\nBạn có muốn tạo CSDL mới?", "Thông tin cài đặt lần đầu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                FrmCreateDatabase frmCreateDB = new FrmCreateDatabase();
                frmCreateDB.ShowDialog();
                // The marker is deleted after the dialog closes, whatever its result, so the
                // first-install question is not asked again.
                System.IO.File.Delete(file_1st_install);
            }
            else
            {
                System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
                try
                {
                    cnn.Open();
                    if (!CheckLicence())
                    {
                        NhapKey(true);
                    }
                }
                catch (Exception)
                {
                    // When the connection fails, the database configuration dialog opens. Any
                    // result other than OK exits the application. After OK the method returns
                    // without testing the connection again.
                    MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập");
                    BasicForms.FrmCauHinhCoSoDuLieu frm = new BasicForms.FrmCauHinhCoSoDuLieu();
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// When enableTimer is true, timerHanSuDung is started with a one-hour interval (3600 *
        /// 1000 ms) and the expiry message is shown before the user picks a licence file. The
        /// decrypted key is split on '/': parts 0 to 2 form the expiry date, part 3 is the store
        /// name, part 4 the phone and part 5 the address.
        /// </summary>
        private void NhapKey(bool enableTimer)
        {
            if (enableTimer)
            {
                timerHanSuDung.Enabled = true;
                timerHanSuDung.Interval = 3600 * 1000;
                timerHanSuDung.Start();
            }
            try
            {
                if (enableTimer)
                    MessageBox.Show("Phần mềm đã hết hạn sử dụng.\nBạn cần nhập key mới.");

                OpenFileDialog dialogSelectLicense = new OpenFileDialog();
                dialogSelectLicense.Filter = "DAT file|*.license;*.LICENSE";
                if (dialogSelectLicense.ShowDialog() == DialogResult.OK)
                {
                    string fileLicense = dialogSelectLicense.FileName;
                    // An empty result means the file was already used, because a successful
                    // activation rewrites the licence file with empty text further down.
                    string key_in_key = LocalSettings.LoadFromFileDATToText(fileLicense);
                    if (key_in_key != "")
                    {
                        Store curStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                        string value = CommonLib.Decrypt(key_in_key, true);
                        // Decrypted text shaped as "dd/mm/yyyy/NAME/PHONE/ADDRESS" gives six
                        // parts. With fewer than six, the index access throws and the outer catch
                        // shows "Lỗi khi nhập key" with the exception message.
                        string[] dateExpired = value.Split(new char[] { '/' });
                        string tenCuaHangTrongLicense = CommonLib.ConvertToString(dateExpired[3]).ToUpper();
                        string sdtTrongLicense = CommonLib.ConvertToString(dateExpired[4]).ToUpper();
                        string diaChiTrongLicense = CommonLib.ConvertToString(dateExpired[5]).ToUpper();

                        // The store name only has to contain the licence name, so a shorter name
                        // in the licence matches. Phone and address must be equal after
                        // uppercasing.
                        if (curStore.Ten.ToUpper().Contains(tenCuaHangTrongLicense)
                            && Config.DienThoai.ToUpper().Equals(sdtTrongLicense.ToUpper())
                            && Config.DiaChi.ToUpper().Equals(diaChiTrongLicense.ToUpper()))
                        {
                            Config.HanSuDung = key_in_key;
                            MessageBox.Show(string.Format("Phần mềm đã được gia hạn đến: {0}/{1}/{2}", dateExpired[0], dateExpired[1], dateExpired[2]));
                            try
                            {
                                // Rewriting the licence file with empty text makes a second use of
                                // it land in the "already used" branch. If the rewrite throws, the
                                // file is deleted instead.
                                LocalSettings.EncryptTextToLicenseFile(fileLicense, "");
                            }
                            catch (Exception)
                            {
                                System.IO.File.Delete(fileLicense); //Xóa bỏ file đăng ký xưa
                            }

                            MessageBox.Show("Phần mềm sẽ phải khởi động lại.");
                            // The application restarts so the new Config.HanSuDung is in effect
                            // from startup, and this form is closed.
                            Application.Restart();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Key không phù hợp với CSDL. Phần mềm chưa được gia hạn");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Key này đã được sử dụng.");
                    }
                }
                else
                {
                    // When the file dialog is cancelled, only the store with this exact uppercased
                    // name gets a closing message and an exit. Every other store sees the message
                    // and keeps running.
                    if (DanhMucStore.Instance.StoreNameUpper() == "CUSTOMERSTORE1")
                    {
                        MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn. Phần mềm sẽ tắt sau đây");
                        Application.Exit();
                    }
                    else
                    {
                        MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");
                    }
                }
            }
            catch (Exception ex2)
            {
                MessageBox.Show("Lỗi khi nhập key: " + ex2.Message);
            }
        }

        /// <summary>
        /// Encrypts each chosen file into a DAT file through LocalSettings. The dialog result is
        /// not checked, but a cancelled dialog leaves FileNames empty, so nothing is encrypted.
        /// </summary>
        private void EncryptFile()
        {
            OpenFileDialog dialogSelectLicense = new OpenFileDialog();
            dialogSelectLicense.ShowDialog();
            if (dialogSelectLicense.FileNames.Length > 0)
            {
                foreach (string licenseFile in dialogSelectLicense.FileNames)
                {
                    LocalSettings.EncryptTextFromOneFileToDATFile(licenseFile, "ENCRYPTION_KEY_PLACEHOLDER");
                }
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Its only step is FinishShowProgress, which closes the progress window.
        /// </summary>
        private void ReloadDanhMuc()
        {
            BasicForms.FrmProgressBar.FinishShowProgress();
        }

        private void btnReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The reload runs only when at least three minutes have passed since
                // _TimeReloadLatest. A click 2.5 minutes later does nothing. _TimeReloadLatest is
                // not updated here.
                if ((DateTime.Now - _TimeReloadLatest).TotalMinutes >= 3)
                {
                    ReloadDanhMuc();
                }
            }
            catch (Exception exSQL)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exSQL);
            }
        }

        private void barButtonItemHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A Tag that is not a string reaches CallFunction as null because of the as cast. The
            // same holds for every Tag-forwarding handler below.
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemMainMnuLoginLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This handler and the two other login/logout handlers for the title bar and the login
            // menu all call the same Logout.
            Logout();
        }

        private void barButtonItemMainMnuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the main form. The exit handlers for the title bar and the login menu do the
            // same.
            Close();
        }

        private void barButtonItemLoginTitleLoginLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Logout();
        }

        private void barButtonItemLoginTitleExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void barButtonItemLoginLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Logout();
        }

        private void barButtonItemExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void iCreateDb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the create-database dialog modally, without the First.srmdep check or deletion
            // that FirstInstall performs.
            FrmCreateDatabase frmCreateDB = new FrmCreateDatabase();
            frmCreateDB.ShowDialog();
        }

        private void iFormatDisplay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmSetNumericDisplay frmNum = new FrmSetNumericDisplay();
            // Shown modelessly, so the user can keep working in the main form while it is open.
            frmNum.Show();
        }

        private void barButtonItemInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmAboutUs frm = new FrmAboutUs();
            frm.Show();
        }

        /// <summary>
        /// This handler and most that follow only forward the item's Tag. The number in the handler
        /// name does not choose the function; the Tag set on the ribbon item does.
        /// </summary>
        private void barButtonItem46_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem48_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem47_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem49_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem41_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem42_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem43_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem44_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem45_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem31_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem32_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem33_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem36_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem37_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem38_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem40_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// For stores whose current name contains this marker, only permitted users open the goods
        /// catalogue directly and everyone else gets a refusal message. For all other stores the
        /// Tag is forwarded as usual. User.CurUser must be set when this runs.
        /// </summary>
        private void barButtonItem39_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DanhMucStore.CurrentStoreNameUpper().Contains("CUSTOMERSTORE2"))
            {
                // Access is allowed for user SupAdmin, for usernames containing QUANLY in any
                // case, and for holders of the roles Admin, "Kế toán" or "Nhóm đặc biệt", matched
                // by exact key.
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.ContainsKey("Admin") || User.CurUser.UserName.ToUpper().Contains("QUANLY") || User.CurUser.RoleList.ContainsKey("Kế toán") || User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
                {
                    ListForms.FrmDanhMucVatTuHangHoa frmDanhMucHangHoa = new ListForms.FrmDanhMucVatTuHangHoa();
                    frmDanhMucHangHoa.Show();
                }
                else
                {
                    MessageBox.Show("Chỉ có Quản lý và Kế toán có thể xem danh mục hàng hóa");
                }
            }
            else
                CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem51_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem52_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem53_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem50_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem54_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem55_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem56_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem57_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem58_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem59_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem79_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem61_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem62_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem63_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem64_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem65_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem66_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem67_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem68_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem69_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem70_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem71_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem72_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem73_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem74_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem75_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem76_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem77_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem78_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// The ledger, balance, VAT and debt report buttons from here to barButtonItemBangKeCongNo
        /// also route only by their Tag.
        /// </summary>
        private void barButtonItemSoCaiMotTaiKhoan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoTongHopChuT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangCanDoiSoPhatSinh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangSoDuCacTaiKhoan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoChiTietCacTaiKhoan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeKhaiVatDauVao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeKhaiVatDauRa_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoChiTietCongNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemToKhaiVat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeChiTietCongNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeCongNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// The _1 and _2 suffixes mark separate handlers, which the designer can wire to different
        /// items than the handlers of the same base name. Each one forwards the Tag of the item
        /// that was clicked.
        /// </summary>
        private void barButtonItem4_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem81_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem82_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem84_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem38_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem82_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem85_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem87_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem88_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem89_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem90_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Like the others, this routes by the clicked item's Tag, so changing the Tag in the
        /// designer changes what it opens.
        /// </summary>
        private void barButtonItemCongCuDatHang_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem88_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem91_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// The last handler also forwards the Tag. A new ribbon button that only needs a function
        /// opened can follow this pattern.
        /// </summary>
        private void barButtonItem92_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
    }
}
