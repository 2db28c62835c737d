using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;

namespace Portal
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Events
        #region Khởi tạo và Load
        /// <summary>
        /// Shows a progress indicator and tests whether the configured connection string can open a
        /// connection. If that fails, it falls back to values read from C.dat and retries once. It
        /// returns true only when an open actually succeeds, and it closes the connection again
        /// either way.
        /// </summary>
        private bool CheckConnection()
        {
            BasicForms.FrmProgressBar.StartShowProgress();
            bool bCheckConnection = true;
            // A connection string equal to the blank template means no server is configured. The
            // result is marked false and the Settings.dat file under the root folder is deleted.
            if (LocalSettings.ConnectString == "SERVER = ; DATABASE = ; UID= ; PWD=")
            {
                bCheckConnection = false;
                string filePath = CommonLib.ThuMucGoc + "\\Settings.dat";
                if (System.IO.File.Exists(filePath)) System.IO.File.Delete(filePath);
            }

            // The connection object is created even when the check has already failed, because the
            // finally block reads its State.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            Exception Er;
            try
            {
                // A string whose database part is empty is rejected without attempting to open it.
                if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                    bCheckConnection = false;
                if (bCheckConnection)
                {
                    cnn.Open();
                    // The return still runs the finally block, so a successful test leaves the
                    // connection closed and the progress indicator hidden.
                    return true;
                }
            }
            catch (Exception exx)
            {
                // Any failure to open, such as an unreachable server or rejected credentials, is
                // swallowed here and leads into the C.dat fallback below.
                Er = exx;
                bCheckConnection = false;
            }
            finally
            {
                if (cnn.State == System.Data.ConnectionState.Open) cnn.Close();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }

            if (bCheckConnection == false)
            {
                try
                {
                    string filePath = CommonLib.ThuMucGoc + "\\C.dat";
                    string dataLoad = GeneralLibs.LocalSettings.LoadFromFileDATToText(filePath);
                    string[] arrDataLoad = dataLoad.Split(new char[] { '|' });
                    // Only exactly four '|'-separated fields are accepted. For example,
                    // "srv|db|usr|pwd" splits into server, database, user and password; a file
                    // with three or five fields is ignored and the method returns false.
                    if (arrDataLoad.Length == 4)
                    {
                        GeneralLibs.LocalSettings.HeThong.DB_Server = arrDataLoad[0];
                        GeneralLibs.LocalSettings.HeThong.DB_Name = arrDataLoad[1];
                        GeneralLibs.LocalSettings.HeThong.DB_UID = arrDataLoad[2];
                        GeneralLibs.LocalSettings.HeThong.DB_PASS = arrDataLoad[3];
                        GeneralLibs.LocalSettings.HeThong.UseExpertMode = false;
                        // The four values and the expert-mode flag are saved before the retry. The
                        // new connection is built from LocalSettings.ConnectString only after this
                        // save.
                        GeneralLibs.LocalSettings.HeThong.Save2File();

                        cnn = new SqlConnection(LocalSettings.ConnectString);
                        try
                        {
                            // The retry applies the same empty-database check as the first
                            // attempt.
                            if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                                bCheckConnection = false;
                            if (bCheckConnection)
                            {
                                cnn.Open();
                                return true;
                            }
                        }
                        catch (Exception exx)
                        {
                            Er = exx;
                            bCheckConnection = false;
                        }
                        finally
                        {
                            if (cnn.State == System.Data.ConnectionState.Open) cnn.Close();
                            BasicForms.FrmProgressBar.FinishShowProgress();
                        }
                    }
                }
                catch (Exception exx)
                {
                    // Any exception while reading, splitting or applying C.dat leaves the result
                    // false.
                    Er = exx;
                }
            }


            // False means neither the configured string nor the C.dat values produced a connection
            // that opened.
            return bCheckConnection;
        }

        /// <summary>
        /// Prepares the main form in a fixed order. It checks the database, loads store and invoice
        /// settings, runs SQL changes and re-posts invoices. It then starts the timers, checks for
        /// updates, resolves the store and this machine, and finally logs in or shows the login
        /// control.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so none of the database work runs at design time.
            if (this.DesignMode)
                return;

            CommonLib.ShowMainMonitor(this);
            BasicForms.FrmProgressBar.StartShowProgress("Đang thiết lập một số thông số phần mềm");
            barStaticItemUserLogin.Caption = "";
            try
            {
                // Without a working connection, the database configuration dialog is shown and the
                // rest of the load is abandoned.
                if (!CheckConnection())
                {
                    BasicForms.FrmCauHinhCoSoDuLieu frmCauHinhCoSoDuLieu = new BasicForms.FrmCauHinhCoSoDuLieu();
                    frmCauHinhCoSoDuLieu.ShowDialog();
                    return;
                }
                else
                {
                    // After a successful check, C.dat is created if absent, so CheckConnection has
                    // fallback values on a later start.
                    string filePath = CommonLib.ThuMucGoc + "\\C.dat";
                    if (!System.IO.File.Exists(filePath))
                        LocalSettings.CreateConnectionFile();
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown and logged, but loading continues.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            LocalSettings.HeThong.TenStore = Lists.DanhMucStore.CurrentStoreNameUpper();

            // Invoice credentials and the invoice symbol table are loaded only when an invoice
            // user name is configured.
            if (Config.UserNameInvoice != "")
            {
                LocalSettings.UserNameInvoice = Config.UserNameInvoice;
                LocalSettings.PasswordInvoice = Config.PasswordInvoice;
                LocalSettings.KyHieuHoaDonTable = BasicForms.M_INVOICE.GetListKyHieuHoaDonTable();
                LocalSettings.KyHieuHoaDonMacDinh = Config.KyHieuHoaDonMacDinh;
            }
            TryRunSQLChange();

            #region Định khoản lại hóa đơn
            try
            {
                string timeCheck = "";
                DateTime dtThuongXuyen = new DateTime(2018, 3, 26, 0, 0, 0);
                Lists.ThoiDiemKhoaSo lastTime = null;
                try
                {
                    // Errors from this lookup are ignored and leave lastTime null.
                    lastTime = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dtThuongXuyen);
                }
                catch (Exception)
                { }
                // The closing time found is used as the start point only if it is later than the
                // fixed cutoff. Otherwise, the start point depends on the store name.
                if (lastTime != null && lastTime.ThoiDiem > dtThuongXuyen)
                    timeCheck = CommonLib.DateTimeForSQLToString(lastTime.ThoiDiem);
                else
                {
                    // Stores whose upper-case name contains this marker start from the cutoff; all
                    // others start from the earlier default.
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        timeCheck = "2018-03-26 00:00:00";
                    }
                    else
                    {
                        timeCheck = "2010-01-01 00:00:00";
                    }
                }
                DinhKhoanLaiHoaDonSai(timeCheck);
            }
            catch (Exception)
            {
                // Any exception from re-posting invoices propagates out of the Load handler.
                throw;
            }
            #endregion

            timerAutoBackup.Start();
            timer.Start();
            timer.Interval = 600000; // Kiểm tra 10 phút 1 lần
            FirstInstall();
            // The assembly version is both passed to the update check and shown in the status bar.
            CheckUpdate(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            barStaticItemVersion.Caption =
                "Phiên bản: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            try
            {
                // If the lookup throws or returns null, the exception is caught and the caption
                // keeps its previous text.
                var topklosoGanNhat = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                barStaticItemThoiDienKhoaSo.Caption =
                    string.Format("Thời điểm khóa sổ gần nhất: {0}", CommonLib.DateTimeVNToString(topklosoGanNhat.ThoiDiem));
            }
            catch (Exception)
            {
            }

            // Any exception escaping this outer try, including ones from the store or machine
            // lookups, is reported as a connection failure and opens the configuration dialog.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                // Without a store record for Config.StoreID, the user must enter one. Cancelling
                // that dialog exits the application.
                if (store == null)
                {
                    BasicForms.FrmWarning.Show("Thông báo", "Phần mềm chưa được cấu hình thông tin cửa hàng (Store). Hãy nhập thông số cửa hàng để phần mềm có thể hoạt động");
                    FrmSetStoreID frm = new FrmSetStoreID();
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        BasicForms.FrmWarning.Show("Thông báo", "Phần mềm không thể hoạt động nếu không có cấu hình thông số cửa hàng");
                        Application.Exit();
                        return;
                    }
                }
                // The store is read again so a StoreID set in the dialog is picked up. Its name
                // then feeds the form's Tag and title.
                store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                this.Tag = "FrmPortal," + store.Ten;
                this.Text = store.Ten.ToUpper() + "-" + "Pharmacy";

                //Lấy thiết bị đang sử dụng
                LocalSettings.HeThong.HardwareID = CommonLib.GetMacAddressID();
                // The machine is identified by a MAC-based ID. An unknown machine is registered
                // under the current Windows account name, given a number from the database and
                // inserted.
                Lists.MayTinh tempMayTinh = Lists.DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                if (tempMayTinh == null)
                {
                    tempMayTinh = Lists.DanhMucMayTinh.Instance.NewDoiTuong();
                    tempMayTinh.HardwareID = LocalSettings.HeThong.HardwareID;
                    tempMayTinh.Ten = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    tempMayTinh.GenSoMayBaseOnDB();
                    tempMayTinh.InsertToDB();
                }
                LocalSettings.HeThong.NganHangBIN = tempMayTinh.NganHangBIN;
                LocalSettings.HeThong.SoTaiKhoan = tempMayTinh.STK;

                // The bank BIN, account number and machine number are copied into the settings and
                // saved to file.
                LocalSettings.HeThong.SoMay = tempMayTinh.GetSoMay();
                LocalSettings.HeThong.Save2File();
                try
                {
                    if (CustomSecurity.User.CurUser != null)
                    {
                        LoadFormWhenLoginSuccessfully();
                    }
                    else
                    {
                        if (ucWorkflow != null)
                            ucWorkflow.Visible = false;
                        // The login control covers the form below a 25-pixel offset. It is
                        // anchored on all four sides so it resizes with the form.
                        ucDangNhap = new Portal.PhanHe.UcDangNhap();
                        this.Controls.Add(ucDangNhap);
                        ucDangNhap.Location = new System.Drawing.Point(0, 25);
                        ucDangNhap.Size = new System.Drawing.Size(this.Size.Width - 10, this.Size.Height - 28);
                        ucDangNhap.BringToFront();
                        ucDangNhap.Anchor = (((System.Windows.Forms.AnchorStyles.Top
                                    | System.Windows.Forms.AnchorStyles.Bottom)
                                    | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right);
                        ucDangNhap.AcceptLoginSuccess += new Portal.PhanHe.UcDangNhap.OnAcceptLoginSuccessHandler(ucDangNhap_AcceptLoginSuccess);

                        // Auto-login uses the stored name and password and loads the main UI
                        // directly, without showing the login control.
                        if (LocalSettings.HeThong.AutoLogin && LocalSettings.HeThong.TenTruyCap != "")
                        {
                            CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCap, LocalSettings.HeThong.Password);
                            LoadFormWhenLoginSuccessfully();
                        }
                        else
                        {
                            ucDangNhap.Visible = true;
                            ucDangNhap.Show();
                            // While the login control is visible, the form is restored to normal
                            // state and shrunk to 352 by 600.
                            if (ucDangNhap.Visible)
                            {
                                if (WindowState != FormWindowState.Normal)
                                    WindowState = FormWindowState.Normal;
                                Width = 352;
                                Height = 600;
                            }
                        }
                    }
                    timer.Start();
                    BasicForms.FrmProgressBar.FinishShowProgress();
                }
                catch (Exception ex)
                {
                    // On failure, the error is shown and the login control, if it exists, is
                    // displayed in the same compact size.
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    if (ucDangNhap != null)
                    {
                        ucDangNhap.Visible = true;
                        ucDangNhap.Show();
                    }
                    if (ucDangNhap != null && ucDangNhap.Visible)
                    {
                        if (WindowState != FormWindowState.Normal)
                            WindowState = FormWindowState.Normal;
                        Width = 352;
                        Height = 600;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Không có kết nối");
                BasicForms.FrmCauHinhCoSoDuLieu frmCauHinhCoSoDuLieu = new BasicForms.FrmCauHinhCoSoDuLieu();
                // The application exits only if the configuration dialog is not confirmed with OK.
                if (frmCauHinhCoSoDuLieu.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                }
            }
            // Hides the progress indicator on every path that reaches the end of the handler.
            BasicForms.FrmProgressBar.FinishShowProgress();
        }

        #endregion
        #endregion

    }
}
