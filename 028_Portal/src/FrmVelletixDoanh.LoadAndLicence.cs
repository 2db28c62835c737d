/*
 * Runs the main form's lifecycle: startup checks, login, module switching, opening child forms by
 * name, licence import, update check and shutdown. Loading goes in a fixed order: database
 * reachability and the connection file, first-install or licence handling, the update check, store
 * and computer registration, and then either the logged-in layout or a login control. The login
 * control's AcceptLoginSuccess event and the workflow control's back and logout requests move the
 * form between the logged-in and logged-out layouts. User.CurUser, LocalSettings.HeThong and the
 * two overlay controls ucDangNhap and ucWorkflow are the state these methods share.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Security.Cryptography;
using Ionic.Zip;

using System.Data.SqlClient;
using System.Net;

using System.Net.Sockets;
using GeneralLibs;

using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

using BasicForms;
using ListForms;
using CustomSecurity;
using Lists;

namespace Portal
{
  public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    /// <summary>
    /// The early return after the configuration dialog skips the FinishShowProgress call at the
    /// end. Any exception while opening the database, reading the store or registering the computer
    /// reaches the outer catch and is reported as a lost connection.
    /// </summary>
    private void FrmMain_Load(object sender, EventArgs e)
    {
      // Skips the whole routine in the designer, where no database or settings exist.
      if (this.DesignMode) return;
      CommonLib.ShowMainMonitor(this);
      FrmProgressBar.StartShowProgress("Đang thiết lập một số thông số phần mềm");
      TryRunSQLChange();
      barStaticItemUserLogin.Caption = "";      
      try
      {
        if (!this.CheckConnection()) { new FrmCauHinhCoSoDuLieu().ShowDialog(); return; }
        string sourDAT = CommonLib.ThuMucGoc + @"\C.dat";

        // The connection file is created only when missing, so an existing one is never
        // overwritten.
        if (!File.Exists(sourDAT))
        {
          LocalSettings.CreateConnectionFile();
        }
      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
      }
      // First-install handling runs before the update check so that a database just created is in
      // place before CheckUpdate reads the store record.
      this.FirstInstall();
      // Passes the running assembly's four-part version; CheckUpdate compares only its fourth part
      // with the server's.
      CheckUpdate(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
      barStaticItemVersion.Caption = "Phiên bản: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

      try
      {
        barStaticItemThoiDienKhoaSo.Caption = "";
      }
      catch (Exception) { }

      // The connection is opened only to prove the database is reachable; the lookups below go
      // through the DanhMuc singletons rather than this object.
      SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
      try
      {
        conn.Open();
        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        if (store == null)
        {
          // Without a store record the program cannot work, so FrmSetStoreID must return OK or the
          // application exits.
          FrmWarning.Show("Thông báo", "Phần mềm chưa được cấu hình thông tin cửa hàng (Store). Hãy nhập thông số cửa hàng để phần mềm có thể hoạt động");
          FrmSetStoreID f = new FrmSetStoreID();
          if (f.ShowDialog() != DialogResult.OK)
          {
            FrmWarning.Show("Thông báo", "Phần mềm không thể hoạt động nếu không có cấu hình thông số cửa hàng");
            Application.Exit();
            return;
          }
        }
        // The store is read again because the dialog above may just have created it; its name goes
        // into Tag.
        store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        Tag = "FrmPortal," + store.Ten;
        this.Text = "Quản lý sự kiện";
        
        // The MAC-derived hardware ID identifies this computer. On the first run on a machine a
        // row is inserted with the Windows account name and a number generated from the database,
        // and later runs find that same row.
        LocalSettings.HeThong.HardwareID = CommonLib.GetMacAddressID();
        MayTinh pc = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
        if (pc == null)
        {
          pc = DanhMucMayTinh.Instance.NewDoiTuong();
          pc.HardwareID = LocalSettings.HeThong.HardwareID;
          pc.Ten = WindowsIdentity.GetCurrent().Name;
          pc.GenSoMayBaseOnDB();
          pc.InsertToDB();
        }


        // The machine number is written to the local settings file together with the hardware ID.
        LocalSettings.HeThong.SoMay = pc.GetSoMay();
        LocalSettings.HeThong.Save2File();

        { 
                try
                {
                    // When a user is already set, the login control is never created and the
                    // logged-in layout loads at once.
                    if (User.CurUser != null)
                    {
                        LoadFormWhenLoginSuccessfully();
                    }
                    else
                    {

                        // The login control covers the client area below the top 25 pixels and is
                        // anchored on all four sides so it resizes with the form; its
                        // AcceptLoginSuccess event is what moves the form to the logged-in layout.
                        if (ucWorkflow != null) ucWorkflow.Visible = false;
                        ucDangNhap = new Portal.PhanHe.UcDangNhap();
                        this.Controls.Add(ucDangNhap);
                        ucDangNhap.Location = new Point(0, 25);
                        ucDangNhap.Size = new Size(this.Size.Width - 10, this.Size.Height - 28);
                        ucDangNhap.BringToFront();
                        ucDangNhap.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
                        ucDangNhap.AcceptLoginSuccess += new Portal.PhanHe.UcDangNhap.OnAcceptLoginSuccessHandler(ucDangNhap_AcceptLoginSuccess);


                        // Auto-login needs both the flag and a non-empty stored name. The result
                        // of User.Login is assigned directly, and LoadFormWhenLoginSuccessfully is
                        // called whatever that result is.
                        if (LocalSettings.HeThong.AutoLogin && LocalSettings.HeThong.TenTruyCap != "")
                        {
                            User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCap, LocalSettings.HeThong.Password);
                            LoadFormWhenLoginSuccessfully();
                        }
                        else
                        {
                            ucDangNhap.Visible = true;
                            ucDangNhap.Show();
                            // While only the login control is shown, the window is restored to
                            // normal and fixed at 352 by 600 pixels.
                            if (ucDangNhap.Visible)
                            {
                                if (!WindowState.Equals(FormWindowState.Normal))
                                    WindowState = FormWindowState.Normal;
                                Width = 352;
                                Height = 600;
                            }
                        }
                    }
                    FrmProgressBar.FinishShowProgress();
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Caramel");
                }
                catch (Exception ex)
                {
                    // The error is shown first; then, if the login control was already created, it
                    // is made visible at the small window size so the user can still sign in by
                    // hand.
                    FrmExceptionNotifier.ShowAndLog(ex);

                    if (ucDangNhap != null)
                    {
                        ucDangNhap.Visible = true;
                        ucDangNhap.Show();
                    }
                    if (ucDangNhap != null && ucDangNhap.Visible)
                    {
                        if (!WindowState.Equals(FormWindowState.Normal))
                            WindowState = FormWindowState.Normal;
                        Width = 352;
                        Height = 600;
                    }
                }
                }

      }
      catch (Exception ex)
      {
        // Cancelling the database configuration dialog ends the application; confirming it lets
        // loading finish without retrying the steps above.
        MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Không có kết nối");
        FrmCauHinhCoSoDuLieu f = new FrmCauHinhCoSoDuLieu();
        if (f.ShowDialog() != DialogResult.OK)
        {
          Application.Exit();
        }
      }

      FrmProgressBar.FinishShowProgress();
    }

    private void TryRunSQLChange()
    {
    }

    /// <summary>
    /// Back returns to the module-selection state and keeps the user; the logout request clears the
    /// session.
    /// </summary>
    void ucWorkflow_RequestBack()
    {
      this.OpenUcPhanHe();
    }
    void ucWorkflow_RequestLogout()
    {
      this.Logout();
    }

    /// <summary>
    /// Raised by the login control after a successful sign-in.
    /// </summary>
    void ucDangNhap_AcceptLoginSuccess(User user)
    {
      this.LoadFormWhenLoginSuccessfully();
    }



    /// <summary>
    /// The exit question is asked only when the database can be opened. If opening fails, the
    /// exception is swallowed and the form closes without a prompt. Answering No cancels the close.
    /// </summary>
    private void FrmVelletixDoanh_FormClosing(object sender, FormClosingEventArgs e)
    {
        SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
        try
        {
            conn.Open();
            if (MessageBox.Show("Bạn có thực sự muốn thoát chương trình?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) e.Cancel = true;
        }
        catch { }
    }
    
    /// <summary>
    /// Saves window position, size, maximized state and skin, clears the current credentials and
    /// the check-mode flag, and writes one settings file. The exit entry is logged only when a user
    /// is signed in. Errors are shown instead of thrown so the closing itself is not interrupted.
    /// </summary>
    private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
    {
      try
      {
        LocalSettings.HeThong.FormWidth = this.Width;
        LocalSettings.HeThong.FormHeight = this.Height;
        LocalSettings.HeThong.FormTop = this.Top;
        LocalSettings.HeThong.FormLeft = this.Left;
        LocalSettings.HeThong.FormMaximized = this.WindowState.Equals(FormWindowState.Maximized);
        if (this.defaultLookAndFeel1 != null)
          LocalSettings.HeThong.SkinName = defaultLookAndFeel1.LookAndFeel.SkinName;
        LocalSettings.HeThong.TenTruyCapHienTai = "";
        LocalSettings.HeThong.PasswordHienTai = "";
        LocalSettings.HeThong.CheDoBiKiemTra = false;
        LocalSettings.HeThong.Save2File();

        if (User.CurUser != null)
          NhatKySuDung.Insert2DB("Thoát chương trình");
      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
      };
    }

    /// <summary>
    /// Shortcuts are handled before focused controls see them. After acting, the key still goes to
    /// the base implementation, so it can be processed further. An exception makes the key count as
    /// not handled.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      try
      {
        switch (keyData)
        {
          case Keys.F1: // Help
            CommonLib.ShowHelp(this.Name); break;
          // Ctrl+D and Ctrl+L both log out.
          case Keys.Control | Keys.D: // Logout
          case Keys.Control | Keys.L: // Logout
            Logout(); break;
          // Both developer combinations need Ctrl, Shift and Alt held together with the letter.
          case Keys.Control | Keys.Shift | Keys.A | Keys.Alt: // Edit Key
            FrmEditThongSoAnChoDeveloper f = new FrmEditThongSoAnChoDeveloper(); f.Show(); break;
          case Keys.Control | Keys.Shift | Keys.E | Keys.Alt: // Encrypt sql file
            EncryptFile(); break;
        }
        return base.ProcessCmdKey(ref msg, keyData);
      }
      catch (Exception ex) { return false; }
    }

    /// <summary>
    /// Every name except ReloadAllDanhMuc needs the current user to hold a right other than NONE
    /// for that name; the user named SupAdmin skips the check. With no user signed in, the null
    /// reference lands in the general catch, so a message is shown and nothing opens.
    /// </summary>
    public void CallFunction(String function)
    {
      if (function == null) return;
      try
      {
        if (!function.Equals("ReloadAllDanhMuc"))
        {
          Right right = User.CurUser.GetRight(function);
          if (User.CurUser.UserName == "SupAdmin") { }
          else if (right == Right.NONE) return;
        }
      }
      catch (SqlException ex)
      {
        // SQL errors from the rights lookup are raised again as CustomException with a readable
        // message, so the caller must handle them.
        throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
      }
      catch (Exception ex)
      {
        // A CustomException from GetRight is passed up unchanged instead of being shown here.
        if (ex is GeneralLibs.CustomException) throw ex;
        MessageBox.Show(ex.Message);
        return;
      }

      try
      {
        Form fch = null;
        // Each case first looks for an owned form of the same type and brings it to the front, so
        // at most one instance of each type is open under this form. A name that matches no case
        // leaves fch null and nothing opens.
        switch (function)
        {
          case "FrmDanhMucSuKien":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucSuKien) { f.BringToFront(); return; };
            fch = new FrmDanhMucSuKien(); break;
          case "FrmDanhSachNhanSu":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhSachNhanSu) { f.BringToFront(); return; };
            fch = new FrmDanhSachNhanSu(); break;
          case "FrmEditNguonLuc":
            foreach (Form f in this.OwnedForms) if (f is FrmEditNguonLuc) { f.BringToFront(); return; };
            // The null is cast to SuKien to choose that constructor overload, opening the form
            // without an event.
            fch = new FrmEditNguonLuc((SuKien)null); break;
          // The function name differs from the class it opens, so callers must pass this name and
          // not the class name.
          case "FrmDanhMucBieuMauCongViecSuKien":          
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucBieuMauCongViec) { f.BringToFront(); return; };
            fch = new FrmDanhMucBieuMauCongViec(); break;
          case "FrmDanhMucTrangThaiSuKien":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucTrangThaiSuKien) { f.BringToFront(); return; };
            fch = new FrmDanhMucTrangThaiSuKien(); break;
          case "FrmDanhMucNhaCungCap":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucNhaCungCap) { f.BringToFront(); return; };
            fch = new FrmDanhMucNhaCungCap(); break;
          case "FrmDanhMucKhachHang":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucKhachHang) { f.BringToFront(); return; };
            fch = new FrmDanhMucKhachHang(); break;
          case "FrmDanhMucTrangThietBi":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucTrangThietBi) { f.BringToFront(); return; };
            fch = new FrmDanhMucTrangThietBi(); break;
          case "FrmDanhMucCongViec":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucCongViec) { f.BringToFront(); return; };
            fch = new FrmDanhMucCongViec(); break;
          
          
          case "FrmDanhMucTinhTP":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucTinhTP) { f.BringToFront(); return; };
            fch = new FrmDanhMucTinhTP(); break;

          case "FrmCauHinhTenMayTinh":
            foreach (Form f in this.OwnedForms) if (f is FrmCauHinhTenMayTinh) { f.BringToFront(); return; };
            fch = new FrmCauHinhTenMayTinh(); break;
          case "FrmGeneralSettings":
            foreach (Form f in this.OwnedForms) if (f is FrmGeneralSettings) { f.BringToFront(); return; };
            fch = new FrmGeneralSettings(); break;
          case "FrmDanhMucMayTinh":
            foreach (Form f in this.OwnedForms) if (f is FrmDanhMucMayTinh) { f.BringToFront(); return; };
            fch = new FrmDanhMucMayTinh(); break;

          case "FrmDsNhatKySuDung":
            foreach (Form f in this.OwnedForms) if (f is FrmDsNhatKySuDung) { f.BringToFront(); return; };
            fch = new FrmDsNhatKySuDung(); break;

          case "FrmDsUser":
            foreach (Form f in this.OwnedForms) if (f is FrmDsUser) { f.BringToFront(); return; };
            fch = new FrmDsUser(); break;
          case "FrmDsRole":
            foreach (Form f in this.OwnedForms) if (f is FrmDsRole) { f.BringToFront(); return; };
            fch = new FrmDsRole(); break;

          case "FrmBackupDb":
            foreach (Form f in this.OwnedForms) if (f is FrmBackupDb) { f.BringToFront(); return; };
            fch = new FrmBackupDb(); break;
          case "FrmRestoreDb":
            foreach (Form f in this.OwnedForms) if (f is FrmRestoreDb) { f.BringToFront(); return; };
            fch = new FrmRestoreDb(); break;
          // This name opens FrmThongTinCoSo; the duplicate check looks for that class.
          case "FrmThongTinDoanhNghiep":
            foreach (Form f in this.OwnedForms) if (f is FrmThongTinCoSo) { f.BringToFront(); return; };
            fch = new FrmThongTinCoSo(); break;
        }

        if (fch != null)
        {
          try
          {
            // Setting Owner puts the form in OwnedForms, which the duplicate checks above depend
            // on.
            fch.Owner = this;
            CommonLib.ShowToFront(fch);
          }
          catch (Exception) { };
        }

      }
      catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
    }

    /// <summary>
    /// The session part runs only when someone is signed in. It clears check mode, shows the login
    /// control filling the form, closes every other open form and clears CurUser. Stored name and
    /// password are blanked unless RememberIDPass is set. The ribbon is always disabled with every
    /// page hidden afterwards.
    /// </summary>
    public void Logout()
    {
      try
      {
        if (User.CurUser != null)
        {
          LocalSettings.HeThong.CheDoBiKiemTra = false;
          LocalSettings.HeThong.Save2File();
          ucWorkflow.Dispose();
          ucWorkflow.Visible = false;
          this.Text = "";
          ucDangNhap.Visible = true;
          ucDangNhap.BringToFront();
          ucDangNhap.Dock = DockStyle.Fill;
          ucDangNhap.Show();
          // Open forms are copied into an ArrayList first, because closing a form removes it from
          // Application.OpenForms while the loop runs.
          foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            if (f != this) f.Close();
          User.CurUser = null;
          if (!LocalSettings.HeThong.RememberIDPass)
          {
            ucDangNhap.UserName = "";
            ucDangNhap.Password = "";
          }
          if (ucDangNhap.Visible)
          {
            if (!WindowState.Equals(FormWindowState.Normal))
              WindowState = FormWindowState.Normal;
            Width = 352;
            Height = 600;
          }
        }

        // This also runs with nobody signed in, so calling Logout twice leaves the same disabled
        // ribbon.
        SetGUI();
        ribbonControlMain.Enabled = false;
        foreach (DevExpress.XtraBars.Ribbon.RibbonPage page in ribbonControlMain.Pages)
          page.Visible = false;


        try
        {
            barStaticItemVersion.Caption = "";
            barStaticItemUserLogin.Caption = "";
        }
        catch (Exception ex) { };
      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
      }
    }

    /// <summary>
    /// Unlike Logout, this keeps the current user and any open child forms and only hides both
    /// overlays and the ribbon pages before SetGUI rebuilds the interface.
    /// </summary>
    public void OpenUcPhanHe()
    {
      try
      {
        ucWorkflow.Visible = false;
        ucDangNhap.Visible = false;
        ribbonControlMain.Enabled = false;
        foreach (DevExpress.XtraBars.Ribbon.RibbonPage page in ribbonControlMain.Pages)
          page.Visible = false;
        SetGUI();

      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
      }
    }

    private void CheckUpdate(String installedVersion)
    {
      if (!CommonLib.TestForServer("updateserver.example", 1433))
        return;
      try
      {
        if (Config.LinkAutoUpdate != null)
        {
          // The local file is deleted before appending, so it holds only the current update link.
          string compressedFile = CommonLib.ThuMucGoc + @"\LatestVersionEvent.txt";
          if (File.Exists(compressedFile))
            File.Delete(compressedFile);
          StreamWriter sw = File.AppendText(compressedFile);
          sw.WriteLine(GeneralLibs.Config.LinkAutoUpdate);
          sw.Close();

          System.Net.WebRequest req = System.Net.WebRequest.Create(GeneralLibs.Config.LinkAutoUpdate + @"//LatestVersionEvent.txt");
          // The no-cache policy makes each start fetch the current version file instead of a
          // cached copy.
          req.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
          System.Net.WebResponse response;
          try
          {
            response = req.GetResponse();
          }
          catch (Exception ex) { return; }
          Stream stream = response.GetResponseStream();
          int len = 10000;
          byte[] chunk = new byte[len];
          // A single Read is made, so the version text must arrive in the first block the stream
          // returns, at most 10000 bytes.
          int byteRead = stream.Read(chunk, 0, len);
          String tem = System.Text.Encoding.UTF8.GetString(chunk, 0, byteRead);
          // The final character of the received text is dropped before the text is split on dots.
          String latestVersion = tem.Substring(0, tem.Length - 1);
          string autoUpdateEXE = GeneralLibs.CommonLib.ThuMucGoc + @"\\AutoUpdateEVENT.NET.exe";

          try
          {
            if (latestVersion != null)
            {
              String[] part1 = installedVersion.Split('.');
              String[] part2 = latestVersion.Split('.');
              Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);          
              bool isParrt = false;
              // Both sides are trimmed and upper-cased, and a match needs the fragment to appear
              // anywhere in the store name.
              foreach (var s in part2[4].Split(','))
              {
                string TenStore = store.Ten.ToUpper();
                string check = s.Trim().ToUpper();
                if (store.Ten.ToUpper().Contains(s.Trim().ToUpper()))
                {
                  isParrt = true;
                  break;
                }
              }
              if (Convert.ToInt32(part1[3].ToString()) < Convert.ToInt32(part2[3].ToString()) && isParrt == true)
              {
                try
                {
                  // An updater already in the root folder is reused instead of being downloaded
                  // again.
                  if (!File.Exists(autoUpdateEXE))
                  {
                    System.Net.WebClient wc = new System.Net.WebClient();
                    Uri uri = new Uri(GeneralLibs.Config.LinkAutoUpdate + @"/AutoUpdateEVENT.NET.exe");                  
                    wc.DownloadFile(uri, autoUpdateEXE);
                    wc.Dispose();
                  }
                  // The updater is started without waiting, and this form goes on loading.
                  System.Diagnostics.Process.Start(autoUpdateEXE);
                }
                catch (System.Reflection.TargetInvocationException exc)
                {
                  MessageBox.Show(exc.Message);
                }
              }
            }
          }
          catch (Exception e) { };
        }
      }
      catch (Exception ex) { };
    }

    private bool CheckLicence()
    {
      try
      {
        return true;
      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
        return false;
      }
    }

    /// <summary>
    /// The flag file in the startup folder marks a new install. It is deleted only after the
    /// create-database dialog, so declining the question keeps asking at every start and falls
    /// through to the licence path. If the database cannot be opened, the configuration dialog
    /// appears and cancelling it exits.
    /// </summary>
    private void FirstInstall()
    {
      String strFileFlag = String.Format("{0}\\First.srmdep", Application.StartupPath);
      if (File.Exists(strFileFlag) && MessageBox.Show("Phần mềm mới được cài đặt.\nBạn có muốn tạo CSDL mới?", "Thông tin cài đặt lần đầu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
      {
        FrmCreateDatabase f = new FrmCreateDatabase();
        f.ShowDialog();
        File.Delete(strFileFlag);
      }
      else
      {
        SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
        try
        {
          conn.Open();
          if (!CheckLicence())
          {
            NhapKey(true);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập");
          FrmCauHinhCoSoDuLieu f = new FrmCauHinhCoSoDuLieu();
          if (f.ShowDialog() != DialogResult.OK)
          {
            Application.Exit();
          }
        }
      }
    }

    /// <summary>
    /// The decrypted key is split on '/'. Parts 0 to 2 form the expiry date shown to the user, and
    /// parts 3 to 5 are store name, phone and address. For example, D/M/Y/NAME/PHONE/ADDRESS is
    /// accepted when the store name contains NAME and the configured phone and address equal PHONE
    /// and ADDRESS, ignoring case.
    /// </summary>
    private void NhapKey(bool enableTimer)
    {
      try
      {
        // The flag only adds the expired notice before the file picker.
        if (enableTimer) MessageBox.Show("Phần mềm đã hết hạn sử dụng.\nBạn cần nhập key mới.");
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Filter = "DAT file|*.license;*.LICENSE";
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
          string path = openFileDialog1.FileName;
          string key = LocalSettings.LoadFromFileDATToText(path);
          // An empty text is what a previously imported licence file holds, hence the already-used
          // message.
          if (key != "")
          {
            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

            String decryptKey = CommonLib.Decrypt(key, true);
            {
              String newKey = decryptKey;
              {
                String[] temp = newKey.Split('/');
                String TenCuaHang = CommonLib.ConvertToString(temp[3]).ToUpper();
                String dienThoai = CommonLib.ConvertToString(temp[4]).ToUpper();
                String Diachi = CommonLib.ConvertToString(temp[5]).ToUpper();

                if (store.Ten.ToUpper().Contains(TenCuaHang) && Config.DienThoai.ToUpper().Equals(dienThoai.ToUpper()) && Config.DiaChi.ToUpper().Equals(Diachi.ToUpper()))
                {
                  // The still-encrypted key is what gets stored in the configuration, not the
                  // decrypted text.
                  Config.HanSuDung = key;
                  MessageBox.Show(String.Format("Phần mềm đã được gia hạn đến: {0}/{1}/{2}", temp[0], temp[1], temp[2]));
                  try
                  {
                    // Emptying the file makes a second import hit the already-used branch; if it
                    // cannot be rewritten, it is deleted instead.
                    LocalSettings.EncryptTextToLicenseFile(path, "");
                  }
                  catch (Exception exi) { File.Delete(path); }
                  MessageBox.Show("Phần mềm sẽ phải khởi động lại.");
                  // Restart starts a new process, and Close then ends this form.
                  Application.Restart();
                  this.Close();
                }
                else
                {
                  MessageBox.Show("Key không phù hợp với CSDL. Phần mềm chưa được gia hạn");
                }
              }
            }
          }
          else
          {
            MessageBox.Show("Key này đã được sử dụng.");
          }
        }
        else
        {
          // For this one store name, skipping the licence import closes the application; for every
          // other store only a notice is shown.
          if (Lists.DanhMucStore.Instance.StoreNameUpper() == "NINHBINH")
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
      catch (Exception ex)
      {
        MessageBox.Show("Lỗi khi nhập key: " + ex.Message);
      }
    }

    /// <summary>
    /// Each selected file is encrypted to DAT form with a fixed key. Cancelling the dialog leaves
    /// FileNames empty, so nothing is written.
    /// </summary>
    private void EncryptFile()
    {
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.ShowDialog();
      if (openFileDialog1.FileNames.Length > 0)
      {
        foreach (var path in openFileDialog1.FileNames)
        {
          GeneralLibs.LocalSettings.EncryptTextFromOneFileToDATFile(path, "ENCRYPTION_KEY_PLACEHOLDER");
        }
      }
    }
    
    private void timer_Tick(object sender, EventArgs e)
    {      
    }

    private void ReloadDanhMuc()
    {
      try
      {
      }
      catch (Exception) { FrmProgressBar.StartShowProgress(); }
      finally
      {
        FrmProgressBar.FinishShowProgress();
      }
    }

    /// <summary>
    /// Clicks are ignored when under three minutes have passed since _TimeReloadLatest; for
    /// example, a value two minutes old returns without reloading.
    /// </summary>
    private void btnReload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try
      {
        if ((DateTime.Now - _TimeReloadLatest).TotalMinutes < 3) return;
        ReloadDanhMuc();
      }
      catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
    }
    
  }
}
