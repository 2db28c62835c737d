/*
 * Main ribbon window that checks the database connection at startup, prepares data, registers the
 * computer, logs the user in and then hosts the module screens. The constructor applies the saved
 * window size and skin. FrmMain_Load runs the startup sequence: it tests the connection (falling
 * back to values stored in C.dat), re-posts vouchers from the latest closing point, runs install
 * and update checks, makes sure a store and a computer record exist, and then either calls
 * LoadFormWhenLoginSuccessfully or shows the login panel. Every module control's CallFunction
 * event is routed to one CallFunction dispatcher. Shared state lives in the static
 * GeneralLibs.LocalSettings, GeneralLibs.Config and CustomSecurity.User.CurUser.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using BasicForms;

namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Constructors

        public FrmVelletixDoanh()
        {
            // The default skin is set before InitializeComponent, so the controls it creates start
            // with that style until the saved skin is applied further down.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Blue");
            InitializeComponent();
            InitSkinGallery();
            // HeThong is null when no saved settings are loaded; the designer size and state are
            // then kept as they are.
            if (GeneralLibs.LocalSettings.HeThong != null)
            {
                // Saved sizes below a minimum count as unusable: a saved width of 300 becomes
                // 1024, while 1280 is kept. A saved height below 350 becomes 720.
                if (GeneralLibs.LocalSettings.HeThong.FormWidth < 500) Width = 1024; else Width = GeneralLibs.LocalSettings.HeThong.FormWidth;
                if (GeneralLibs.LocalSettings.HeThong.FormHeight < 350) Height = 720; else Height = GeneralLibs.LocalSettings.HeThong.FormHeight;
                WindowState = FormWindowState.Normal;
                // The saved skin name overrides the default look-and-feel component. The null
                // check covers forms where that component was not created.
                if (this.defaultLookAndFeel1 != null) this.defaultLookAndFeel1.LookAndFeel.SkinName = GeneralLibs.LocalSettings.HeThong.SkinName;
                this.ribbonControlMain.SelectedPage = this.ribbonPageVoucher;
            }
        }
        /// <summary>
        /// Each module control's CallFunction handler passes only the function string to
        /// CallFunction and drops the caller, so the dispatcher treats every module the same way.
        /// </summary>
        void ucTongThe_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucTaiSanCoDinh_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucQuanLyQuy_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucQuanLyKho_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucPhanHe_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucMuaHang_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucKeToanTongHop_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucGiaThanh_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucCongCuDungCu_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucBaoCao_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        void ucBanHang_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        /// <summary>
        /// This is the only one of these handlers wired in the code shown here, in
        /// LoadFormWhenLoginSuccessfully, when a new workflow control is created.
        /// </summary>
        void ucWorkflow_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        #endregion

        #region Skin Gallery

        private void InitSkinGallery()
        {
        }
        /// <summary>
        /// Draws a skin preview into a new bitmap that the caller then owns. The group panel and
        /// border fill the whole area, then a button is drawn inset by indent on each side. With
        /// width 70, height 36 and indent 4, the button rectangle is (4, 4, 62, 28).
        /// </summary>
        Bitmap GetSkinImage(DevExpress.XtraEditors.SimpleButton button, int width, int height, int indent)
        {
            Bitmap res = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(res))
            {
                DevExpress.Utils.Drawing.StyleObjectInfoArgs info = new DevExpress.Utils.Drawing.StyleObjectInfoArgs(new DevExpress.Utils.Drawing.GraphicsCache(g));
                info.Bounds = new Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(info);
                button.LookAndFeel.Painter.Border.DrawObject(info);
                info.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(info);
            }
            return res;
        }
        private void rgbiSkins_Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Blue");
        }
        /// <summary>
        /// Builds the drop-down gallery from the in-ribbon gallery's items and shows them in 2
        /// columns at 70x36.
        /// </summary>
        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, DevExpress.XtraBars.Ribbon.InplaceGalleryEventArgs e)
        {
            e.PopupGallery.CreateFrom(rgbiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;
            foreach (DevExpress.XtraBars.Ribbon.GalleryItemGroup group in e.PopupGallery.Groups)
            {
                // Hover images are turned off for the popup, so each item's hover picture is shown
                // as its static image instead.
                foreach (DevExpress.XtraBars.Ribbon.GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            }
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
        }
        private void OnPaintStyleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Tag holds the skin name set when the menu items are created in
            // LoadFormWhenLoginSuccessfully; an item without a Tag would throw here.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(e.Item.Tag.ToString());
        }
        #endregion

        DateTime _TimeReloadLatest = DateTime.MinValue;
        int _CountDownload = 0;

        /// <summary>
        /// Runs once a user is logged in. It hides the login panel if it was created, docks a new
        /// workflow control over the form, adds the skin menu and fills the status bar.
        /// </summary>
        public void LoadFormWhenLoginSuccessfully()
        {
            // ucDangNhap is null when a user was already logged in at load, because FrmMain_Load
            // then never creates the login panel.
            if (this.ucDangNhap != null)
                this.ucDangNhap.Visible = false;
            // These events let module requests reach CallFunction and let logout requests reach
            // ucWorkflow_RequestLogout.
            ucWorkflow = new UcWorkflow();
            Controls.Add(ucWorkflow);
            ucWorkflow.CallFunction += new UcWorkflow.CallFunctionHandler(ucWorkflow_CallFunction);
            ucWorkflow.RequestLogout += new UcWorkflow.OnRequestLogoutHandler(ucWorkflow_RequestLogout);

            // The fiscal year always follows the current year from GetSystemDateTime, whatever was
            // configured before.
            if (GeneralLibs.Config.NamTaiChinh != GeneralLibs.CommonLib.GetSystemDateTime().Year)
            {
                GeneralLibs.Config.NamTaiChinh = GeneralLibs.CommonLib.GetSystemDateTime().Year;
            }
            // Invoice credentials and the default invoice symbol are copied only when both the
            // user name and the password are non-empty; otherwise LocalSettings keeps the values
            // it already had.
            if (GeneralLibs.Config.UserNameInvoice != "" && GeneralLibs.Config.PasswordInvoice != "")
            {
                GeneralLibs.LocalSettings.UserNameInvoice = GeneralLibs.Config.UserNameInvoice;
                GeneralLibs.LocalSettings.PasswordInvoice = GeneralLibs.Config.PasswordInvoice;
                GeneralLibs.LocalSettings.KyHieuHoaDonMacDinh = GeneralLibs.Config.KyHieuHoaDonMacDinh;
            }
            GeneralLibs.LocalSettings.PhuongPhapTinhGiaTonKho = GeneralLibs.Config.PhuongPhapTinhGiaTonKho;

            // When this is called from FrmMain_Load, the progress bar opened here is closed by
            // FinishShowProgress after this method returns.
            BasicForms.FrmProgressBar.StartShowProgress();
            //Thiết lập style
            this.ribbonControlMain.ForceInitialize();

            // Adds one unchecked menu item for each registered skin. The item's Tag carries the
            // skin name that OnPaintStyleClick applies.
            foreach (DevExpress.Skins.SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
            {
                DevExpress.XtraBars.BarCheckItem item = ribbonControlMain.Items.CreateCheckItem(skin.SkinName, false);
                item.Tag = skin.SkinName;
                item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnPaintStyleClick);
                iPaintStyle.ItemLinks.Add(item);
            }

            // The workflow control is brought to the front and docked to fill the form, so it
            // covers the hidden login panel.
            if (ucWorkflow != null)
            {
                ucWorkflow.Visible = true;
                ucWorkflow.BringToFront();
                ucWorkflow.Dock = DockStyle.Fill;
                ucWorkflow.Show();
            }
            SetGUI();
            // The form is maximized only when there is no visible login panel; otherwise it stays
            // at normal size.
            if (this.ucDangNhap == null || !this.ucDangNhap.Visible)
            {
                // The window leaves the 352x600 login size for the screen's working area first:
                // without a window manager (Mono under Xvfb) Maximized alone does not resize it.
                Bounds = Screen.FromControl(this).WorkingArea;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }

            // Hiển thị tên người login
            CustomSecurity.User CurrUser = CustomSecurity.User.CurUser;
            // CurUser is used here without a null check, so this method expects a logged-in user
            // to be set before it runs.
            string userTitle = string.Format("| Người dùng hiện tại: {0} ({1})", CustomSecurity.User.CurUser.UserName, CustomSecurity.User.CurUser.FullName);
            this.barStaticItemUserLogin.Caption = userTitle;
            // Hiển thị tên store
            Lists.Store currStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
            // If the store lookup returned null, formatting the title throws, the exception is
            // caught and the title stays as it was.
            try
            {
                this.Text = string.Format("{0} | {1}", "PELNOVAN-Food", currStore.Ten);
            }
            catch (Exception)
            {
            }
            try
            {
                // The server and database names are shown only for this one account name; every
                // other user gets an empty caption.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                {
                    this.barStaticItemIP.Caption = " | IP: " + GeneralLibs.LocalSettings.HeThong.DB_Server + " | CSDL: " + GeneralLibs.LocalSettings.HeThong.DB_Name;
                }
                else
                {
                    this.barStaticItemIP.Caption = "";
                }
            }
            catch (Exception)
            {
            }

            // Neither this lookup nor the warehouse assignment below has its own try block, so a
            // failure leaves this method. FrmMain_Load catches it and shows the login panel again.
            Lists.ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
            GeneralLibs.LocalSettings.HeThong.KhoID =
Lists.DanhMucKho.Instance.KhoByCurrentUser().ID;


            try
            {
                // A null closing point throws inside this try block and leaves the caption
                // unchanged. The day and month are written without zero padding.
                string tk = string.Format("Thời điểm khóa sổ gần nhất: {0}/{1}/{2} ", thoiDiemKhoaSoGanNhat.ThoiDiem.Day, thoiDiemKhoaSoGanNhat.ThoiDiem.Month, thoiDiemKhoaSoGanNhat.ThoiDiem.Year);
                this.barStaticItemThoiDiemKhoaSo.Caption = tk;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true once a SqlConnection opens. The first attempt uses the current
        /// ConnectString, and the second uses server, database, user and password read from C.dat.
        /// A connection string that matches the all-blank template deletes Settings.dat and skips
        /// the first attempt. A string with an empty DATABASE part is also never opened. The
        /// connection is only tested and is closed in finally.
        /// </summary>
        private bool CheckConnection()
        {
            // The finally block below closes this progress bar on every path through the first
            // attempt, including the early return.
            BasicForms.FrmProgressBar.StartShowProgress();

            bool re = true;
            if (GeneralLibs.LocalSettings.ConnectString == "SERVER = ; DATABASE = ; UID= ; PWD=")
            {
                re = false;
                string tapTinCauHinh = GeneralLibs.CommonLib.ThuMucGoc + @"\Settings.dat";
                if (System.IO.File.Exists(tapTinCauHinh))
                    System.IO.File.Delete(tapTinCauHinh);
            }
            System.Data.SqlClient.SqlConnection SqlConn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                if (GeneralLibs.LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                    re = false;
                if (re)
                {
                    SqlConn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception text is discarded; a failed open only sets re to false so that the
                // fallback runs.
                ex.ToString();
                re = false;
            }
            finally
            {
                if (SqlConn.State == ConnectionState.Open) SqlConn.Close();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            if (!re)
            {
                try
                {
                    string tapTinCauHinh = GeneralLibs.CommonLib.ThuMucGoc + @"\C.dat";
                    string sConnect = GeneralLibs.LocalSettings.LoadFromFileDATToText(tapTinCauHinh);
                    // The file text must split on '|' into exactly 4 parts, in the order server,
                    // database, user, password. "srv|db|u|p" works, but a password containing '|'
                    // gives 5 parts and the fallback is skipped.
                    string[] conn = sConnect.Split('|');
                    if (conn.Length == 4)
                    {
                        GeneralLibs.LocalSettings.HeThong.DB_Server = conn[0];
                        GeneralLibs.LocalSettings.HeThong.DB_Name = conn[1];
                        GeneralLibs.LocalSettings.HeThong.DB_UID = conn[2];
                        GeneralLibs.LocalSettings.HeThong.DB_PASS = conn[3];
                        GeneralLibs.LocalSettings.HeThong.UseExpertMode = false;
                        // The values read from the file are saved to the settings file before
                        // ConnectString is read again for the retry.
                        GeneralLibs.LocalSettings.HeThong.Save2File();

                        SqlConn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                        try
                        {
                            re = true;
                            if (GeneralLibs.LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                                re = false;
                            if (re)
                            {
                                SqlConn.Open();
                                return true;
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                            re = false;
                        }
                        finally
                        {
                            if (SqlConn.State == ConnectionState.Open) SqlConn.Close();
                            BasicForms.FrmProgressBar.FinishShowProgress();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            // re is false when the fallback file is missing, does not split into 4 parts, or the
            // second open fails.
            return re;
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // DesignMode stops the database and login work from running inside the designer.
            if (DesignMode) return;
            GeneralLibs.CommonLib.ShowMainMonitor(this);
            try
            {
                //Check connection
                if (!CheckConnection())
                {
                    // When both connection attempts fail, the configuration dialog is shown and
                    // the rest of the load is skipped, including TryRunSQLChangeThread.
                    BasicForms.FrmCauHinhCoSoDuLieu f = new BasicForms.FrmCauHinhCoSoDuLieu();
                    f.ShowDialog();
                    return;
                }
                string tapTinCauHinh = GeneralLibs.CommonLib.ThuMucGoc + @"\C.dat";
                // C.dat is written from the working settings when it is missing, so later
                // fallbacks in CheckConnection can read it.
                if (!System.IO.File.Exists(tapTinCauHinh))
                    GeneralLibs.LocalSettings.CreateConnectionFile();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

            //Nhảy số thời điểm khóa sổ
            try
            {
                string thoiDiemKhoaSoGanNhat = "";
                // Re-posting starts from the latest closing point relative to this fixed cutoff,
                // but only if that point is later than the cutoff. Otherwise a fixed start string
                // is chosen by store name. Either way, DinhKhoanLaiHoaDonSai receives SQL datetime
                // text.
                DateTime thoiDiemGiaoDienVoucher = new DateTime(2018, 3, 26, 0, 0, 0);
                Lists.ThoiDiemKhoaSo doiTuongThoiDiemKhoaSoGanNhat = null;
                try
                {
                    // A lookup failure leaves the object null, so the fixed start string is used.
                    doiTuongThoiDiemKhoaSoGanNhat = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(thoiDiemGiaoDienVoucher);
                }catch(Exception)
                {
                }
                if (doiTuongThoiDiemKhoaSoGanNhat != null && doiTuongThoiDiemKhoaSoGanNhat.ThoiDiem>thoiDiemGiaoDienVoucher)
                    thoiDiemKhoaSoGanNhat = GeneralLibs.CommonLib.DateTimeForSQLToString(doiTuongThoiDiemKhoaSoGanNhat.ThoiDiem);
                else
                {
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        thoiDiemKhoaSoGanNhat = "2018-03-26 00:00:00";//Rất nguy hiểm vì sẽ tốn rất nhiều thời gian để nhảy số nếu lứơng dữ liệu lớn
                    }
                    else
                    {
                        thoiDiemKhoaSoGanNhat = "2010-01-01 00:00:00";//Rất nguy hiểm vì sẽ tốn rất nhiều thời gian để nhảy số nếu lứơng dữ liệu lớn
                    }
                }

                DinhKhoanLaiHoaDonSai(thoiDiemKhoaSoGanNhat);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            try
            {
                // FirstInstall runs before CheckUpdate. If either throws, a message is shown and
                // the version caption is not set.
                FirstInstall();
                CheckUpdate(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                this.barStaticItemVersion.Caption = "Phiên bản: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            // This connection acts as a gate: if it cannot open, control goes to the outer catch,
            // which shows the configuration dialog and exits the application unless the dialog
            // returns OK.
            System.Data.SqlClient.SqlConnection SqlConn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            Lists.Store currStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
            try
            {
                if (SqlConn.State != ConnectionState.Open) SqlConn.Open();
                try
                {
                    // With no store configured, FrmSetStoreID must return OK; otherwise the
                    // application exits and this handler returns.
                    if (currStore == null)
                    {
                        BasicForms.FrmWarning.Show("Thông báo", "Phần mềm chưa được cấu hình thông tin cửa hàng (Store). Hãy nhập thông số cửa hàng để phần mềm có thể hoạt động");
                        FrmSetStoreID f1 = new FrmSetStoreID();
                        if (f1.ShowDialog() != DialogResult.OK)
                        {
                            BasicForms.FrmWarning.Show("Thông báo", "Phần mềm không thể hoạt động nếu không có cấu hình thông số cửa hàng");
                            System.Windows.Forms.Application.Exit();
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi lấy thông tin Store: " + ex.Message);
                }
                //Lấy tên cửa hàng hiện hành làm tên cửa sổ
                try
                {
                    // The store is read again because the dialog above may have just set StoreID.
                    // Tag becomes "FrmPortal1," followed by the store name.
                    currStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                    this.Tag = "FrmPortal1," + currStore.Ten;
                    this.Text = currStore.Ten.ToUpper();
                    // The computer is identified by a MAC-based hardware ID. An unknown machine is
                    // inserted with the Windows account name and a number generated from the
                    // database. The resulting number is then saved to the settings file.
                    GeneralLibs.LocalSettings.HeThong.HardwareID = GeneralLibs.CommonLib.GetMacAddressID();
                    Lists.MayTinh currComp = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                    if (currComp == null)
                    {
                        currComp = Lists.DanhMucMayTinh.Instance.NewDoiTuong();
                        currComp.HardwareID = GeneralLibs.LocalSettings.HeThong.HardwareID;
                        currComp.Ten = WindowsIdentity.GetCurrent().Name;
                        currComp.GenSoMayBaseOnDB();
                        currComp.InsertToDB();
                    }
                    GeneralLibs.LocalSettings.HeThong.SoMay = currComp.GetSoMay();
                    GeneralLibs.LocalSettings.HeThong.Save2File();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Không lấy được tên máy tính: " + ex.Message, "");
                }
                //Đăng nhập người sử dụng
                try
                {
                    // An existing CurUser goes straight to LoadFormWhenLoginSuccessfully.
                    // Otherwise the login panel is created and its success event is wired.
                    if (CustomSecurity.User.CurUser != null)
                    {
                        LoadFormWhenLoginSuccessfully();
                    }
                    else
                    {
                        if (this.ucWorkflow != null) this.ucWorkflow.Visible = false;
                        this.ucDangNhap = new PhanHe.UcDangNhap();
                        Controls.Add(this.ucDangNhap);
                        // The panel starts below the top 25 pixels and is slightly smaller than
                        // the form. It is anchored on all sides so it follows later resizes.
                        ucDangNhap.Location = new Point(0, 25);
                        ucDangNhap.Size = new Size(base.Size.Width - 10, base.Size.Height - 28);
                        ucDangNhap.BringToFront();
                        ucDangNhap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        this.ucDangNhap.AcceptLoginSuccess += new Portal1.PhanHe.UcDangNhap.OnAcceptLoginSuccessHandler(ucDangNhap_AcceptLoginSuccess);
                        // Auto-login needs the flag and a stored user name. It logs in with the
                        // saved password and loads the main screen, and
                        // LoadFormWhenLoginSuccessfully then hides the panel created above.
                        if (GeneralLibs.LocalSettings.HeThong.AutoLogin && GeneralLibs.LocalSettings.HeThong.TenTruyCap != "")
                        {
                            CustomSecurity.User.CurUser = CustomSecurity.User.Login(GeneralLibs.LocalSettings.HeThong.TenTruyCap, GeneralLibs.LocalSettings.HeThong.Password);
                            LoadFormWhenLoginSuccessfully();
                        }
                        else
                        {
                            //Hien ra form nhap user
                            this.ucDangNhap.Visible = true;
                            this.ucDangNhap.Show();
                            // While the login panel is shown, the window is forced to normal state
                            // at 352x600; LoadFormWhenLoginSuccessfully later enlarges it.
                            if (this.ucDangNhap.Visible)
                            {
                                if (this.WindowState != FormWindowState.Normal)
                                    WindowState = FormWindowState.Normal;
                                Width = 352;
                                Height = 600;
                            }
                        }
                    }
                    // Closes the progress bar opened in LoadFormWhenLoginSuccessfully.
                    BasicForms.FrmProgressBar.FinishShowProgress();
                    //Thiết lập style
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Blue");
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    // On a login or load failure, the login panel is shown again (when it exists)
                    // and the window goes back to the login size.
                    if (this.ucDangNhap != null)
                    {
                        this.ucDangNhap.Visible = true;
                        this.ucDangNhap.Show();
                    }
                    if (this.ucDangNhap != null && this.ucDangNhap.Visible)
                    {
                        if (this.WindowState != FormWindowState.Normal)
                            WindowState = FormWindowState.Normal;
                        Width = 352;
                        Height = 600;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Không có kết nối");
                BasicForms.FrmCauHinhCoSoDuLieu f = new BasicForms.FrmCauHinhCoSoDuLieu();
                if (f.ShowDialog() != DialogResult.OK)
                {
                    // Ket thu trinh
                    System.Windows.Forms.Application.Exit();
                }
            }
            // Runs on every path that reaches the end, including after the configuration dialog
            // returns OK; the returns at the connection check and at store setup skip it.
            TryRunSQLChangeThread();
        }
    }
}
