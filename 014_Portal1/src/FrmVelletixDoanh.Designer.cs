using System;
using System.Drawing;
using System.Windows.Forms;
namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void FrmMain_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            GeneralLibs.CommonLib.ShowMainMonitor(this);
            BasicForms.FrmProgressBar.StartShowProgress("Đang thiết lập một số thông số phần mềm");

            try
            {
                String f = GeneralLibs.CommonLib.ThuMucGoc + @"\E-Smarket.exe";
                if (System.IO.File.Exists(f))
                    System.IO.File.Delete(f);
                f = GeneralLibs.CommonLib.ThuMucGoc + @"\PAVO-Pharmacy.exe";
                if (System.IO.File.Exists(f))
                    System.IO.File.Delete(f);
                f = GeneralLibs.CommonLib.ThuMucGoc + @"\CNTT.exe";
                if (System.IO.File.Exists(f))
                    System.IO.File.Delete(f);
            }
            catch (Exception ex32)
            {
            }
            try
            {
                if (!CheckConnection())
                {
                    BasicForms.FrmCauHinhCoSoDuLieu frm = new BasicForms.FrmCauHinhCoSoDuLieu();
                    frm.ShowDialog();
                    return;
                }
                else
                {
                    String f = GeneralLibs.CommonLib.ThuMucGoc + @"\C.dat";
                    if (!System.IO.File.Exists(f))
                        GeneralLibs.LocalSettings.CreateConnectionFile();
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);

            }
            TryRunSQLChange();
            try
            {
                String startDateTime = "";
                DateTime dt0 = new DateTime(2018, 03, 26);
                Lists.ThoiDiemKhoaSo ddtks = null;
                try
                {
                    ddtks = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dt0);
                }
                catch (Exception ex)
                {
                }
                if (ddtks != null && ddtks.ThoiDiem > dt0)
                    startDateTime = GeneralLibs.CommonLib.DateTimeForSQLToString(ddtks.ThoiDiem);                
                else
                {
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        startDateTime = "2018-03-26 00:00:00";
                    }
                    else
                    {
                        startDateTime = "2010-01-01 00:00:00";
                    }
                }
                DinhKhoanLaiHoaDonSai(startDateTime);
            }
            catch (Exception ex)
            {
                throw;
            }
            FirstInstall();
            CheckUpdate(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            barStaticItemVersion.Caption = "Phiên bản: "+System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            try
            {
                if (GeneralLibs.Config.ThoiDiemReIndexGanNhat != null)
                {
                    if ((DateTime.Now - GeneralLibs.Config.ThoiDiemReIndexGanNhat.Date).TotalDays > 2)
                        ReIndexDB();
                }
                else
                {
                    ReIndexDB();
                    GeneralLibs.Config.ThoiDiemReIndexGanNhat = new GeneralLibs.NullableDate(System.DateTime.Now);
                }
            }
            catch (Exception ex)
            {
            }

            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                Lists.Store curStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                if (curStore == null)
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
                curStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                Tag = "FrmPortal1," + curStore.Ten;
                Text = curStore.Ten.ToUpper();
                GeneralLibs.LocalSettings.HeThong.HardwareID = GeneralLibs.CommonLib.GetMacAddressID();
                Lists.MayTinh mt = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
                if (mt == null)
                {
                    mt = Lists.DanhMucMayTinh.Instance.NewDoiTuong();
                    mt.HardwareID = GeneralLibs.LocalSettings.HeThong.HardwareID;
                    mt.Ten = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    mt.GenSoMayBaseOnDB();
                    mt.InsertToDB();
                }
                GeneralLibs.LocalSettings.HeThong.SoMay = mt.GetSoMay();
                GeneralLibs.LocalSettings.HeThong.Save2File();
                try
                {
                    if (CustomSecurity.User.CurUser != null)
                    {
                        LoadFormWhenLoginSuccessfully();
                    }
                    else
                    {
                        if (ucWorkflow != null)
                            this.ucWorkflow.Visible = false;
                        ucDangNhap = new Portal1.PhanHe.UcDangNhap();
                        this.Controls.Add(ucDangNhap);
                        ucDangNhap.Location = new Point(0, 25);
                        ucDangNhap.Size = new Size(this.Size.Width - 10,
                            this.Size.Height - 28);
                        ucDangNhap.BringToFront();
                        ucDangNhap.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
                | AnchorStyles.Right;
                        ucDangNhap.AcceptLoginSuccess += new Portal1.PhanHe.UcDangNhap.OnAcceptLoginSuccessHandler(ucDangNhap_AcceptLoginSuccess);
                        if (GeneralLibs.LocalSettings.HeThong.AutoLogin && GeneralLibs.LocalSettings.HeThong.TenTruyCap != "")
                        {
                            CustomSecurity.User.CurUser = CustomSecurity.User.Login(GeneralLibs.LocalSettings.HeThong.TenTruyCap, GeneralLibs.LocalSettings.HeThong.Password);
                            LoadFormWhenLoginSuccessfully();
                        }
                        else
                        {
                            ucDangNhap.Visible = true;
                            ucDangNhap.Show();
                            if (ucDangNhap.Visible)
                            {
                                if (this.WindowState != FormWindowState.Normal)
                                    this.WindowState = FormWindowState.Normal;
                                this.Width = 352;
                                this.Height = 600;
                            }

                        }
                    }
                    BasicForms.FrmProgressBar.FinishShowProgress();
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Blue");

                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    if (ucDangNhap != null)
                    {
                        ucDangNhap.Visible = true;
                        ucDangNhap.Show();
                    }
                    if (ucDangNhap != null && ucDangNhap.Visible)
                    {
                        if (this.WindowState != FormWindowState.Normal)
                            this.WindowState = FormWindowState.Normal;
                        this.Width = 352;
                        this.Height = 600;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Không có kết nối");
                BasicForms.FrmCauHinhCoSoDuLieu frm = new BasicForms.FrmCauHinhCoSoDuLieu();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                }
            }
            BasicForms.FrmProgressBar.FinishShowProgress();
    }
    }
}
