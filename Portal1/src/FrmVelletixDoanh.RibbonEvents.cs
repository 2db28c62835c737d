/*
 * Holds the main ribbon form's session, maintenance and licensing work, next to its ribbon click
 * handlers. A re-posting routine queries vouchers whose receivable or payable postings look
 * inconsistent, then loads them and re-runs their posting on one open connection. Other helpers
 * check an update server and launch an updater, validate the licence string kept in
 * Config.HanSuDung, and import a new licence file, restarting the application on success. Logout
 * closes every other open form and clears User.CurUser before SetGUI redraws. Most ribbon handlers
 * pass the clicked item's Tag string to CallFunction, which picks what to open.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Reflection;
using Lists;
using GeneralLibs;
using BasicForms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using System.Diagnostics;
using CustomSecurity;
using Vouchers;


namespace Portal1
{
    public partial class FrmVelletixDoanh : RibbonForm
    {
        /// <summary>
        /// Finds vouchers dated from ngayBatDau with a zero tax rate whose postings disagree with
        /// their amount, then re-runs DinhKhoanButToan on each one. The date is sent as a SQL
        /// parameter, and a null argument is sent as an empty string. Failures in the query, the
        /// loading or a single voucher are caught, so the method returns without reporting them.
        /// The progress window and the connection are closed in the finally block.
        /// </summary>
        private void DinhKhoanLaiHoaDonSai(string ngayBatDau)
        {
            // Search condition used to load the selected vouchers; its DieuKienKhac text is built
            // up below as a parenthesised OR list of voucher IDs.
            Vouchers.DieuKienTimKiemChungTu dkTimKiem = new Vouchers.DieuKienTimKiemChungTu();
            // One connection serves both the selection query and every re-posting call made
            // through cmd; it stays open until the finally block.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                // Created on the open connection and handed to every ChungTu.DinhKhoanButToan call
                // below, so all re-postings share this single connection.
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                // The opening parenthesis is written first and the closing one is added only once
                // an ID has been appended; with no usable rows the text stays "(" and is never
                // used.
                dkTimKiem.DieuKienKhac = "(";
                // First branch: for zero-tax vouchers dated from @NgayBatDau, sums the GiaTri of
                // postings that touch an account whose SoHieu is 131 or 331, and keeps vouchers
                // where that sum misses SoTienNT by 500 or more. For example, SoTienNT 10,000 with
                // postings summing to 9,400 gives SaiSo 600 and is kept, while a gap of 300 is
                // dropped. The inner GROUP BY includes GiaTri, so equal posting values on one
                // voucher count once. Second branch adds zero-tax debt-payment vouchers with four
                // or more postings.
                string sql = @"SELECT ChungTuID, So, SoTienNT, Ngay, LastUpdated,  MucThueSuat, SUM(GiaTri) GhiCongNo, SoTienNT - SUM(GiaTri) 'SaiSo'    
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
                // Only ChungTuID is read from the result below; the other columns serve the
                // filtering and ordering.
                DataTable dt = new DataTable();
                // Fill reuses the already open connection and leaves it open for the re-posting
                // step that follows.
                using (SqlCommand cmdSelect = conn.CreateCommand())
                {
                    cmdSelect.CommandTimeout = Config.TimeOut;
                    cmdSelect.CommandText = sql;
                    cmdSelect.Parameters.AddWithValue("@NgayBatDau", (object)ngayBatDau ?? string.Empty);
                    new SqlDataAdapter(cmdSelect).Fill(dt);
                }
                // When the query returns no rows, nothing is loaded or re-posted and no progress
                // window is started.
                if (dt != null && dt.Rows.Count > 0)
                {
                    FrmProgressBar.StartShowProgress("Phần mềm đang xử lý cấu hình. Xin hãy chờ trong 1 phút");
                    foreach (DataRow rd in dt.Rows)
                    {
                        try
                        {
                            // Each row appends "ChungTuID = '<guid>' OR ". A value that can't be
                            // cast to Guid, such as DBNull, throws and only that row is skipped.
                            // With two rows the text becomes "(ChungTuID = 'g1' OR ChungTuID =
                            // 'g2' OR ".
                            dkTimKiem.DieuKienKhac += string.Format("ChungTuID = '{0}' OR ", (Guid)rd["ChungTuID"]);
                        }
                        catch (Exception ex) { }
                    }
                        
                    // This check fails only when no ID was appended, and then no voucher load is
                    // attempted.
                    if (dkTimKiem.DieuKienKhac.EndsWith(" OR "))
                    {
                        // Cuts the trailing four characters " OR " and closes the parenthesis,
                        // giving "(ChungTuID = 'g1' OR ChungTuID = 'g2')" in the two-row example.
                        dkTimKiem.DieuKienKhac = dkTimKiem.DieuKienKhac.Substring(0, dkTimKiem.DieuKienKhac.Length - 4) + ")";
                        DanhSachChungTu dsChungTu = new Vouchers.DanhSachChungTu();
                        // The ID list narrows the voucher load to the IDs collected above.
                        dsChungTu.LoadFromDB(dkTimKiem.BuildSqlStatement(-1, 1));
                        foreach(ChungTu ct in dsChungTu)
                        {
                            try
                            {
                                // Each voucher is re-posted separately; an exception from one
                                // voucher is caught and the loop moves on to the next.
                                ct.DinhKhoanButToan(cmd);
                            } catch(Exception ex) {}
                        }
                        
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                // Runs on every path, including the one where no rows were found and
                // StartShowProgress was never called.
                FrmProgressBar.FinishShowProgress();
                conn.Close();
            }
        }
        /// <summary>
        /// Ends the current session and puts the form back into its login layout. The teardown runs
        /// only while a user is logged in, but SetGUI is called either way, so the ribbon reflects
        /// the resulting state. Any exception is shown and logged instead of being thrown to the
        /// caller.
        /// </summary>
        public void Logout()
        {
            try
            {
                if (User.CurUser != null)
                {
                    // System settings are written to file first, while the user is still set and
                    // before anything is torn down.
                    LocalSettings.HeThong.Save2File();
                    // The workflow control is disposed and hidden, and the login control is shown
                    // in its place.
                    this.ucWorkflow.Dispose();
                    this.ucWorkflow.Visible = false;
                    this.Text = "";
                    this.ucDangNhap.Visible = true;

                    // Application.OpenForms is copied into an ArrayList first, because closing a
                    // form removes it from that collection and changing a collection during
                    // enumeration throws. The main form is skipped so it stays open for the next
                    // login.
                    foreach (Form frmTmp in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        if (frmTmp != this)
                            frmTmp.Close();
                    }
                    // Cleared only after the other forms are closed, so any closing code in those
                    // forms still runs with the user set.
                    User.CurUser = null;

                    // When GhiLai is false the typed user name and password are wiped; when true
                    // they stay filled in the login control.
                    if (!LocalSettings.HeThong.GhiLai)
                    {
                        this.ucDangNhap.UserName = "";
                        this.ucDangNhap.Password = "";
                    }

                    if (ucDangNhap.Visible)
                    {
                        // The window is restored to Normal before resizing, because size changes
                        // made while maximized don't take effect until the window is restored. 352
                        // by 600 is the size used while the login control is showing.
                        if (this.WindowState != FormWindowState.Normal)
                            this.WindowState = FormWindowState.Normal;
                        this.Width = 352;
                        this.Height = 600;
                    }

                }
                SetGUI();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Looks for a newer build on the update server and, when the current store is one of the
        /// targets, starts the updater executable. It returns quietly when the server can't be
        /// reached, when LinkAutoUpdate is null, or when the version file can't be fetched. Other
        /// failures in the check are caught and ignored. installedVersion needs at least four
        /// dot-separated parts.
        /// </summary>
        private void CheckUpdate(string installedVersion)
        {

            //kiem tra ket noi qua mang den moi truong update
            if (!CommonLib.TestForServer("update.example",1433))
            {
                return;
            }

            try
            {
                if (Config.LinkAutoUpdate != null)
                {
                    #region Tao file LatestVersionFood.txt
                    // Recreates LatestVersionFood.txt in the root folder with only the update link
                    // in it. Deleting it first makes AppendText start from an empty file instead
                    // of adding to an old one.
                    string newFileCreated = CommonLib.ThuMucGoc + "\\LatestVersionFood.txt";
                    if (File.Exists(newFileCreated)) File.Delete(newFileCreated);
                    StreamWriter streamWriter = File.AppendText(newFileCreated);
                    streamWriter.WriteLine(Config.LinkAutoUpdate);
                    streamWriter.Close();
                    #endregion

                    #region Tải file LatestVersionFood.txt theo đường dẫn LinkAutoUpdate
                    //tải file chứa Version cần Update đến Client 
                    WebRequest wreqVersion = WebRequest.Create(Config.LinkAutoUpdate + "//LatestVersionFood.txt");
                    // NoCacheNoStore fetches a fresh copy of the version file on each check, so a
                    // cached older copy can't hide a newer build.
                    wreqVersion.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                    WebResponse wrespVersion;
                    try
                    {
                        // When the version file can't be fetched, the check stops without any
                        // message.
                        wrespVersion = wreqVersion.GetResponse();
                    }
                    catch (Exception ex) { return; }
                    Stream objStreamVersion = wrespVersion.GetResponseStream();
                    Int32 BuffSizeVersion = 10000;
                    Byte[] DownBufferVersion = new Byte[BuffSizeVersion];
                    // A single Read of at most 10000 bytes is made, and only what that one call
                    // returns is decoded as UTF-8 below.
                    Int32 bytesSize = objStreamVersion.Read(DownBufferVersion, 0, BuffSizeVersion);
                    string latestVersion2 = System.Text.Encoding.UTF8.GetString(DownBufferVersion, 0, bytesSize);
                    // The last character of the downloaded text is cut off before parsing. An
                    // empty download makes Length - 1 negative, so Substring throws and the outer
                    // catch absorbs it.
                    string latestVersion = latestVersion2.Substring(0, latestVersion2.Length - 1);
                    // Local path of the updater; it is downloaded to this path only when no file
                    // exists there.
                    string StrAutoUpdateFilePath = CommonLib.ThuMucGoc + "\\\\AutoUpdaterFood.NET.exe";
                    #endregion

                    #region Kiểm tra update AutoUpdaterFood.NET cho Client
                    try
                    {
                        if (latestVersion != null)
                        {
                            string[] UserInstalledVersion = installedVersion.Split('.');
                            string[] TempVarLatestVersion = latestVersion.Split('.');

                            // The current store is found by Config.StoreID, and its Ten is matched
                            // against each fragment.
                            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            bool isTempVarLatestVersion=false;
                            // A latest version with fewer than five parts throws here, and the
                            // surrounding catch ends the check silently.
                            string[] sendCustomer=TempVarLatestVersion[4].Split(',');
                            foreach (string customerForSend in sendCustomer) {
                                string storeName=store.Ten.ToUpper();
                                string customerCompare=customerForSend.Trim().ToUpper();
                                // A case-insensitive substring match after trimming the fragment;
                                // the first match ends the loop. The storeName and customerCompare
                                // locals hold the same values but are not used by the condition.
                                if (store.Ten.ToUpper().Contains(customerForSend.Trim().ToUpper()))
                                {
                                    isTempVarLatestVersion=true;
                                    break;
                                }
                            }

                            // Both a higher build number on the server and a store match are
                            // required. An equal or lower number, or a store matching no fragment,
                            // leaves the installed build as it is. A non-numeric part makes
                            // Convert.ToInt32 throw, which the surrounding catch swallows.
                            if (Convert.ToInt32(UserInstalledVersion[3].ToString()) < Convert.ToInt32(TempVarLatestVersion[3].ToString()) && isTempVarLatestVersion
                              )
                            {
                                try
                                {
                                    //tải file AutoUpdaterFood.NET.exe theo đường dẫn LinkAutoUpdate
                                    if (!File.Exists(StrAutoUpdateFilePath))
                                    {
                                        // An existing local copy of the updater is started as it
                                        // is, without downloading it again.
                                        System.Net.WebClient Client = new System.Net.WebClient();
                                        Uri URL = new Uri(Config.LinkAutoUpdate + "/" + "AutoUpdaterFood.NET.exe");
                                        Client.DownloadFile(URL, StrAutoUpdateFilePath);
                                        Client.Dispose();
                                    }
                                    // Only a TargetInvocationException from this block is shown to
                                    // the user; other errors fall to the outer catch and are
                                    // ignored.
                                    Process.Start(StrAutoUpdateFilePath);
                                }
                                catch (System.Reflection.TargetInvocationException ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                            }
                        }
                    }
                    catch (Exception ex) { }
                    #endregion
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Validates the licence string in Config.HanSuDung and shows its expiry on the status bar.
        /// The decrypted text is split on '/' into day, month, year, store name, phone and address.
        /// It returns true when any one of these holds: store name equal, phone equal, address
        /// equal, or the system date not past the expiry. An empty licence returns false at once.
        /// </summary>
        private bool CheckLicence()
        {
            try
            {
                try
                {
                    string storeName = DanhMucStore.CurrentStoreNameUpper();
                    if (Config.HanSuDung == "") return false;
                    string dateTime = CommonLib.Decrypt(Config.HanSuDung, true);
                    string[] arrStr = dateTime.Split('/');
                    // Fewer than six '/'-separated parts make these index reads throw, and the
                    // inner catch reports that as a licence check error.
                    string storeNameHan = CommonLib.ConvertToString(arrStr[3]).Trim().ToUpper();
                    string telCompany = CommonLib.ConvertToString(arrStr[4]).Trim().ToUpper();
                    string address = CommonLib.ConvertToString(arrStr[5]).Trim().ToUpper();
                    DateTime tmpDateTime = new DateTime();
                    // Year 9999 is used as given. Other expiries get one day added, so the <= test
                    // below still passes through the whole last licensed day: day d compares
                    // against midnight at the start of d+1. Adding a day in the last days of year
                    // 9999 could pass DateTime.MaxValue and throw.
                    if (arrStr[2] == "9999")
                        tmpDateTime = new DateTime(Convert.ToInt32(arrStr[2]), Convert.ToInt32(arrStr[1]), Convert.ToInt32(arrStr[0]));
                    else
                    {
                        tmpDateTime = new DateTime(Convert.ToInt32(arrStr[2]), Convert.ToInt32(arrStr[1]), Convert.ToInt32(arrStr[0]));
                        tmpDateTime = tmpDateTime.AddDays(1);
                    }
                    // The four tests are joined with ||, so a match on store name, phone or
                    // address alone returns true whatever the date. The phone is compared
                    // upper-cased; the address is only trimmed, so its comparison is
                    // case-sensitive.
                    if (storeName.Equals(storeNameHan) || Config.DienThoai.ToUpper().Equals(telCompany.ToUpper()) || Config.DiaChi.Trim().Equals(address.Trim()) || CommonLib.GetSystemDateTime() <= tmpDateTime)
                    {
                        // Takes back the day added above, so the caption shows the last licensed
                        // day.
                        string strLabel = string.Format("Hạn sử dụng: {0}", tmpDateTime.AddDays(-1));
                        this.barStaticItemLicense.Caption = strLabel;
                        return true;
                    }
                    else return false;
                }
                catch (Exception ex)
                {
                    // Parsing and decryption errors stop here with a plain message and false, so
                    // they don't reach the outer ShowAndLog.
                    MessageBox.Show("Lỗi khi kiểm tra hạn sử dụng: " + ex.Message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }
        /// <summary>
        /// Handles first-run database setup and otherwise confirms that the database can be
        /// reached. A marker file in the startup folder triggers an offer to create a new database,
        /// and the marker is deleted only after that dialog closes. Answering No keeps the marker,
        /// so the offer comes back on the next run. In that case a connection test runs instead.
        /// </summary>
        private void FirstInstall()
        {
            // Only the existence of this marker file is checked; its contents are never read.
            string firstTimeInstall = string.Format("{0}\\First.srmdep", Application.StartupPath);
            if (File.Exists(firstTimeInstall) && MessageBox.Show("Phần mềm mới được cài đặt.\nBạn có muốn tạo CSDL mới?", "Thông tin cài đặt lần đầu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                FrmCreateDatabase frm = new FrmCreateDatabase();
                frm.ShowDialog();
                File.Delete(firstTimeInstall);
            }
            else
            {
                SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    // The connection is opened only to test that the database can be reached; it
                    // isn't used for anything else.
                    conn.Open();
                }
                catch (Exception)
                {
                    // Any exception from Open counts as a connection failure.
                    System.Windows.Forms.MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập");
                    FrmCauHinhCoSoDuLieu frm = new FrmCauHinhCoSoDuLieu();
                    // Cancelling the settings dialog exits the application. On OK the method ends
                    // without trying the connection again.
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        Application.Exit();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a .license file, decrypts it, and if the store, phone and address
        /// match the current configuration, stores it as the new licence and restarts. Passing true
        /// for enableTimer starts the hourly licence timer and first tells the user the licence has
        /// expired. Unlike CheckLicence, all three fields must match here.
        /// </summary>
        private void NhapKey(bool enableTimer)
        {
            if (enableTimer)
            {
                timerHanSuDung.Enabled = true;
                // 60 * 60 * 1000 milliseconds is one hour between ticks.
                timerHanSuDung.Interval = 60 * 60 * 1000;//1h
                timerHanSuDung.Start();
            }
            try
            {
                if (enableTimer)
                    MessageBox.Show("Phần mềm đã hết hạn sử dụng.\nBạn cần nhập key mới.");
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "DAT file|*.license;*.LICENSE";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string keyFile = ofd.FileName;
                    // An empty result takes the branch that reports the key as already used.
                    string licenceKey = LocalSettings.LoadFromFileDATToText(keyFile);
                    
                        if (licenceKey != "")
                        {
                            Store storeHienTai = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                                  
                            string decrypt = CommonLib.Decrypt(licenceKey, true);
                            // Same '/' layout as the stored licence: day, month, year, store name,
                            // phone, address. A key with fewer than six parts throws and the outer
                            // catch reports it.
                            string[] arrStr = decrypt.Split('/');
                            string storeName = CommonLib.ConvertToString(arrStr[3]).ToUpper();
                            string tel = CommonLib.ConvertToString(arrStr[4]).ToUpper();
                            string address = CommonLib.ConvertToString(arrStr[5]).ToUpper();
                            // The store name only needs to be contained in the current store's
                            // Ten, while phone and address must be equal after upper-casing. A
                            // failed match leaves the current licence unchanged.
                            if (storeHienTai.Ten.ToUpper().Contains(storeName) && Config.DienThoai.ToUpper().Equals(tel.ToUpper()) && Config.DiaChi.ToUpper().Equals(address.ToUpper()))
                            {

                                // The encrypted key text is stored, not the decrypted one, because
                                // CheckLicence decrypts Config.HanSuDung itself.
                                Config.HanSuDung = licenceKey;
                                MessageBox.Show(string.Format("Phần mềm đã được gia hạn đến: {0}/{1}/{2}", arrStr[0], arrStr[1], arrStr[2]));
                                try
                                {
                                    // The accepted key file is overwritten with empty encrypted
                                    // content; if that write fails, the file is deleted instead.
                                    LocalSettings.EncryptTextToLicenseFile(keyFile, "");
                                   
                                }
                                catch (Exception ex)
                                {
                                    File.Delete(keyFile);
                                }
                                MessageBox.Show("Phần mềm sẽ phải khởi động lại.");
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
                    // Cancelling the file dialog exits the application for one specific store name
                    // only; other stores get the reminder and keep running.
                    if (DanhMucStore.Instance.StoreNameUpper() == "QUARATIA")
                    {
                        MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn. Phần mềm sẽ tắt sau đây");
                        Application.Exit();
                    }
                    else {
                        MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi nhập key: " + ex.Message);
            }
        }
        /// <summary>
        /// Encrypts each file the user picks into DAT form, passing the same fixed string argument
        /// every time. A cancelled dialog leaves FileNames empty, so nothing is encrypted. Without
        /// Multiselect the dialog returns at most one file.
        /// </summary>
        private void EncryptFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.ShowDialog();
            if (ofd.FileNames.Length > 0)
            {
                foreach (var item in ofd.FileNames)
                {
                    LocalSettings.EncryptTextFromOneFileToDATFile(item, "BlanhDB_SQL");
                }
            }
        }
        private void timer_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only closes any open progress window; this is the action that btnReload triggers.
        /// </summary>
        private void ReloadDanhMuc()
        {
            FrmProgressBar.FinishShowProgress();
        }
        #region Ribbon Events

        private void btnReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        { try
            {
                TimeSpan timeSpee;
                // Time elapsed since _TimeReloadLatest, which this handler reads but doesn't set.
                timeSpee=DateTime.Now - _TimeReloadLatest;
                
                // Reloading is throttled to once every three minutes. For example, 2.5 minutes
                // after the last reload nothing happens, while 3 or more minutes triggers
                // ReloadDanhMuc.
                if (timeSpee.TotalMinutes >= 3)
                {
                    ReloadDanhMuc();

                }
            }
            catch (Exception ex) {
                // Errors during the reload are shown and logged instead of escaping the click
                // handler.
                FrmExceptionNotifier.ShowAndLog(ex);
                
            }   
        }
        private void barButtonItemHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The "as" cast gives null when the item has no Tag or a non-string Tag, and
            // CallFunction then receives that null.
            CallFunction(e.Item.Tag as System.String);
        }

        /// <summary>
        /// The main menu, the login title bar and the ribbon each have their own logout and exit
        /// buttons. Every logout button calls Logout and every exit button closes this form.
        /// </summary>
        private void barButtonItemMainMnuLoginLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Logout();
        }

        private void barButtonItemMainMnuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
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
            // Opens the same database creation dialog that FirstInstall offers, shown modally.
            FrmCreateDatabase frm = new FrmCreateDatabase();
            frm.ShowDialog();
        }
        private void iFormatDisplay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                FrmSetNumericDisplay frm;
                frm = new FrmSetNumericDisplay();
                // Shown without blocking, so each click opens another number-format window.
                frm.Show(); 
        }

        private void barButtonItemInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmAboutUs frm = new FrmAboutUs();
            frm.Show();
        }

        /// <summary>
        /// The numbered handlers in this region differ only in which ribbon item raises them. The
        /// item's Tag decides the action, so behaviour changes belong in that Tag or in
        /// CallFunction, not in these methods.
        /// </summary>
        private void barButtonItem46_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem48_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem47_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem49_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem41_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem42_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem43_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem44_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem45_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem31_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

       

        private void barButtonItem32_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem33_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem36_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem37_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem38_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem40_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem39_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // For stores whose upper-cased name contains one fixed fragment, the goods catalogue
            // opens directly and only for certain users; every other store goes through
            // CallFunction like the other buttons.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN")){

                // Allowed: one fixed user name, users holding the Admin, "Kế toán" or "Nhóm đặc
                // biệt" role, or any user name containing QUANLY in upper case. Everyone else gets
                // a refusal message.
                if (User.CurUser.UserName=="SupAdmin"
                    || User.CurUser.RoleList.ContainsKey("Admin")
                    || User.CurUser.UserName.ToUpper().Contains("QUANLY")
                    || User.CurUser.RoleList.ContainsKey("Kế toán")
                    || User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
                {

                    ListForms.FrmDanhMucVatTuHangHoa frm = new ListForms.FrmDanhMucVatTuHangHoa();
                    frm.Show();

                } else
                {
                    System.Windows.Forms.MessageBox.Show("Chỉ có Quản lý và Kế toán có thể xem danh mục hàng hóa");
                }
            } else CallFunction(e.Item.Tag as System.String);
          
          
        }

        private void barButtonItem51_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem52_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem53_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem50_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem54_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem55_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem56_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem57_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem58_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

       

        private void barButtonItem59_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem79_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem61_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem62_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem63_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem64_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem65_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem66_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem67_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem68_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem69_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem70_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem71_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem72_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem73_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem74_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem75_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem76_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem77_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem78_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }
        #endregion

        #region Bao cao
        /// <summary>
        /// Report buttons follow the same Tag-to-CallFunction pattern, so the Tag, not the handler
        /// name, chooses the report that opens.
        /// </summary>
        private void barButtonItemSoCaiMotTaiKhoan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemSoTongHopChuT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemBangCanDoiSoPhatSinh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemBangSoDuCacTaiKhoan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemSoChiTietCacTaiKhoan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemBangKeKhaiVatDauVao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemBangKeKhaiVatDauRa_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemSoChiTietCongNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemToKhaiVat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemBangKeChiTietCongNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItemBangKeCongNo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }
        #endregion

        private void barButtonItem4_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A separate handler from barButtonItem4_ItemClick, with the same body. Either one
            // does the same thing for a given Tag.
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem81_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }

        private void barButtonItem82_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as System.String);
        }
    }
}
