/*
 * Login screen for a WinForms user control that signs a user in or out and keeps the remembered
 * credentials and database connection fields in LocalSettings.HeThong. A Login call first writes
 * the typed credentials to the settings file, then opens LocalSettings.ConnectString, then calls
 * CustomSecurity.User.Login. A successful login stores the user in the shared static User.CurUser
 * and raises AcceptLoginSuccess. The hidden "Thông số kết nối" group lists server databases and
 * tests a connection built from the typed server, user and password. A passing test saves the
 * fields and can restart the application. SetGUI relabels the single login/logout button from
 * whether CurUser is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CustomSecurity;
using GeneralLibs;
using BasicForms;
using System.Resources;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using CustomControls;
using Vouchers;
using DevExpress.XtraEditors.Controls;
using Lists;
using DevExpress.Data.Filtering;
namespace Portal.PhanHe
{
    /// <summary>
    /// Whether someone is logged in lives in the static CustomSecurity.User.CurUser, not in this
    /// control, so other code that sets or clears it changes what the button and Login do here.
    /// </summary>
    public class UcDangNhap : UserControl
    {
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.SimpleButton btnLoginLogout;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton btnShowThietLap;
        private DevExpress.XtraEditors.CheckEdit chkRememberIDPass;
        private DevExpress.XtraEditors.CheckEdit chkAutoLogin;
        private System.Windows.Forms.Panel panelNotUseConString;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCheckConnectionInfo;
        private System.Windows.Forms.TextBox tbxSQLServer;
        private System.Windows.Forms.TextBox tbxDBUserName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxDBPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelUseConString;
        private System.Windows.Forms.TextBox txtConnString;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.GroupControl grpThongSo;
        private CustomControls.MultiSearchDropDown cmbTenCSDL;

        /// <summary>
        /// Raised only from Login, and only when User.Login returns a non-null user; it receives
        /// the same object just stored in CurUser.
        /// </summary>
        public event OnAcceptLoginSuccessHandler AcceptLoginSuccess;

        /// <summary>
        /// Flipped after every exception from User.Login, so the error box appears on every other
        /// failure: the first failure shows it (true to false), the second is silent (false to
        /// true), the third shows it again.
        /// </summary>
        private bool _ShowError = true;
        private System.ComponentModel.IContainer components = null;

        public UcDangNhap()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the text box as typed, without trimming; Login passes this value to
        /// User.Login, while the copy saved to settings is trimmed.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.txtUserName.Text;
            }
            set
            {
                this.txtUserName.Text = value;
            }
        }

        public string Password
        {
            get
            {
                return this.txtPassword.Text;
            }
            set
            {
                this.txtPassword.Text = value;
            }
        }

        /// <summary>
        /// Return goes through btnLoginLogout_Click, so it logs out when a user is already set.
        /// Ctrl+L and Ctrl+D call Login directly, which only refreshes the button label in that
        /// case. Every key still goes to the base class, whose result is returned. Any exception is
        /// shown and logged, and false is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        CommonLib.ShowHelp(this.Name); break;
                    case Keys.Return:
                        this.btnLoginLogout_Click(null, null);
                        break;
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.C:
                        new FrmCauHinhCoSoDuLieu().Show();
                        break;
                    // This combination is matched but does nothing before falling through to the
                    // base handler.
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.B:
                        break;
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.A:
                        new FrmEditThongSoAnChoDeveloper().Show();
                        break;
                    case Keys.Control | Keys.L:
                    case Keys.Control | Keys.D:
                        this.Login();
                        break;

                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// The saved name and password are restored only when settings exist and RememberIDPass is
        /// set. Checking chkRememberIDPass raises its CheckedChanged handler, which enables
        /// chkAutoLogin before its saved value is applied. Focus ends on the login button because
        /// it is focused last.
        /// </summary>
        private void UcDangNhap_Load(object sender, EventArgs e)
        {
            this.grpThongSo.Visible = false;
            if (LocalSettings.HeThong != null
                && LocalSettings.HeThong.RememberIDPass)
            {
                this.txtPassword.Text = LocalSettings.HeThong.Password;
                this.txtUserName.Text = LocalSettings.HeThong.TenTruyCap;
                this.chkRememberIDPass.Checked = true;
                this.chkAutoLogin.Checked = LocalSettings.HeThong.AutoLogin;
            }
            this.txtUserName.Focus();
            this.btnLoginLogout.Focus();
        }

        /// <summary>
        /// Enter in the user name box acts like the login/logout button; Handled stops the key from
        /// being processed further as a character.
        /// </summary>
        private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                this.btnLoginLogout_Click(sender, e);
                e.Handled = true;
            }
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                this.btnLoginLogout_Click(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Auto-login depends on remembering credentials: unchecking Remember clears and disables
        /// Auto-login, and checking it only enables the box without ticking it.
        /// </summary>
        private void chkRememberIDPass_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.chkRememberIDPass.Checked)
                this.chkAutoLogin.Checked = false;
            this.chkAutoLogin.Enabled = this.chkRememberIDPass.Checked;
        }

        private void btnShowThietLap_Click(object sender, EventArgs e)
        {
            if (this.grpThongSo.Visible)
                this.grpThongSo.Visible = false;
            else
                this.grpThongSo.Visible = true;
        }

        /// <summary>
        /// Acts as a toggle. With a current user it only clears CurUser and relabels the button.
        /// Otherwise it logs in and then closes the progress bar if one is still showing.
        /// </summary>
        private void btnLoginLogout_Click(object sender, EventArgs e)
        {
            if (CustomSecurity.User.CurUser != null)
            {
                CustomSecurity.User.CurUser = null;
                this.SetGUI();
                return;
            }
            this.Login();
            if (FrmProgressBarDev.ShowProgressBar)
                FrmProgressBarDev.FinishShowProgress();
        }

        /// <summary>
        /// Runs on every repaint of the settings group. Each time, it reloads the database list
        /// through the current LocalSettings.ConnectString, and any failure is ignored. Saved
        /// settings are copied into the fields only when server, database name and DB user are all
        /// empty, so later repaints do not overwrite what the user has typed. If there are no
        /// settings yet, a new LocalSettings is created and the fields stay blank.
        /// </summary>
        private void grpThongSo_Paint(object sender, PaintEventArgs e)
        {
            SqlConnection remoteCon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                remoteCon.Open();
                SqlCommand cmd = remoteCon.CreateCommand();
                cmd.CommandText = string.Format(
                   "SELECT Name FROM master.dbo.sysdatabases ORDER BY Name");
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                dt.Clear();
                da.Fill(dt);
                this.cmbTenCSDL.DataSource = dt.DefaultView;
                this.cmbTenCSDL.ValueColumn = "Name";
                this.cmbTenCSDL.AddVisibleColumn("Name", "Tên CSDL");
                this.cmbTenCSDL.DisplayColumn = "Name";

            }
            catch (Exception)
            {
            }
            finally
            {
                // In the finally block, so the progress bar is closed whether or not the query
                // succeeded.
                FrmProgressBarDev.FinishShowProgress();
                if (remoteCon.State == ConnectionState.Open)
                    remoteCon.Close();
            }
            if (LocalSettings.HeThong == null)
                LocalSettings.HeThong = new LocalSettings();
            else
            {
                if (this.tbxSQLServer.Text == "" && this.cmbTenCSDL.Text == "" && tbxDBUserName.Text == "")
                {
                    this.cmbTenCSDL.EditValue = LocalSettings.HeThong.DB_Name;
                    this.tbxDBPassword.Text = LocalSettings.HeThong.DB_PASS;
                    this.tbxDBUserName.Text = LocalSettings.HeThong.DB_UID;
                    this.tbxSQLServer.Text = LocalSettings.HeThong.DB_Server;
                    this.txtConnString.Text = LocalSettings.HeThong.DB_ConnectionString;
                }
            }
        }

        /// <summary>
        /// After a passing test, the typed values are written to settings and saved to file
        /// whatever the answer to the dialog. Only Yes restarts the application. A failed test
        /// changes nothing and shows a message.
        /// </summary>
        private void btnCheckConnectionInfo_Click(object sender, EventArgs e)
        {
            if (this.CauHinhOK())
            {
                DialogResult dr = MessageBox.Show("Kết nối thành công đến cơ sở dữ liệu.\nPhần mềm cần khởi động lại để kết nối với thông số vừa thay đổi\n.Bạn có muốn khởi động lại không?", "Cảnh báo"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                LocalSettings.HeThong.DB_Name = this.cmbTenCSDL.Text.Trim();
                LocalSettings.HeThong.DB_PASS = this.tbxDBPassword.Text;
                LocalSettings.HeThong.DB_UID = this.tbxDBUserName.Text.Trim();
                LocalSettings.HeThong.DB_Server = this.tbxSQLServer.Text.Trim();
                // The connection string box is saved as typed, although the test in CauHinhOK does
                // not use it.
                LocalSettings.HeThong.DB_ConnectionString = this.txtConnString.Text;
                LocalSettings.HeThong.Save2File();
                if (dr == DialogResult.Yes)
                {
                    Application.Restart();
                    this.grpThongSo.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("Không thể tạo kết nối tới cơ sở dữ liệu. Bạn hãy xem lại những thông tin hệ thống.");
            }
        }

        /// <summary>
        /// Returns true when a connection built from the typed fields opens and can read the
        /// server's database list; the list then refills cmbTenCSDL. An initial catalog is added
        /// only when a database name is entered: server "srv", user "u", no database gives "Data
        /// Source=srv;User ID=u;PWD=" followed by the password. The progress bar is started here
        /// and closed on both the success and failure paths.
        /// </summary>
        private bool CauHinhOK()
        {
            FrmProgressBarDev.StartShowProgress();
            using (SqlConnection sqlCon = new SqlConnection())
            {
                if (this.cmbTenCSDL.Text != "")
                    sqlCon.ConnectionString = @"Data Source=" + this.tbxSQLServer.Text.Trim() +
                        @";initial catalog=" + this.cmbTenCSDL.Text.Trim() + @";User ID=" + this.tbxDBUserName.Text.Trim() + @";PWD=" + this.tbxDBPassword.Text;
                else
                    sqlCon.ConnectionString = @"Data Source=" + this.tbxSQLServer.Text.Trim() +
                        @";User ID=" + this.tbxDBUserName.Text.Trim() + @";PWD=" + this.tbxDBPassword.Text;

                try
                {
                    sqlCon.Open();
                    SqlCommand cmd = sqlCon.CreateCommand();
                    cmd.CommandText = string.Format(
                       "SELECT Name FROM master.dbo.sysdatabases ORDER BY Name");
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    dt.Clear();
                    da.Fill(dt);
                    this.cmbTenCSDL.DataSource = dt.DefaultView;
                    this.cmbTenCSDL.ValueColumn = "Name";
                    this.cmbTenCSDL.AddVisibleColumn("Name", "Tên CSDL");
                    this.cmbTenCSDL.DisplayColumn = "Name";
                }
                catch (Exception)
                {
                    FrmProgressBarDev.FinishShowProgress();
                    return false;
                }
                finally
                {
                    if (sqlCon.State == ConnectionState.Open)
                        sqlCon.Close();
                }
            }
            FrmProgressBarDev.FinishShowProgress();
            return true;
        }

        /// <summary>
        /// Loops until the stored SerialKey matches one of two derived values. A match ending in
        /// "C" is derived from the machine's MAC address and is accepted with no date check. A
        /// match ending in "B" is derived from the company name and is accepted only while the
        /// system date is not past HanSuDung. Otherwise FrmSerial is shown: OK repeats the check
        /// with SerialKey read again, and anything else returns false. Exceptions are shown and
        /// logged and give false.
        /// </summary>
        private bool CheckLicence()
        {
            try
            {
                while (true)
                {
                    string serialKey = LocalSettings.HeThong.SerialKey;
                    string machineKey = CommonLib.MaHoaMD5("Accounting" + CommonLib.MaHoaMD5("Accounting" + CommonLib.GetMacAddressID())) + "C";
                    if (serialKey == machineKey)
                        return true;
                    string companyKey = CommonLib.MaHoaMD5("Accounting" + GeneralLibs.Config.TenDoanhNghiep) + "B";
                    if (serialKey == companyKey)
                    {
                        if (CommonLib.GetSystemDateTime() > LocalSettings.HeThong.HanSuDung)
                        {
                            MessageBox.Show("Sản phẩm đã hết hạn sử dụng");
                            return false;
                        }
                        return true;
                    }
                    FrmSerial mySerial = new FrmSerial();
                    if (mySerial.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Does nothing but refresh the button label when a user is already set. A user name of
        /// exactly "" is rejected, but whitespace-only input passes. Credentials are saved to file
        /// before authentication, so they are kept even if the login then fails. Each stage has its
        /// own catch, so a failed save does not stop the login attempt.
        /// </summary>
        public void Login()
        {
            Exception ex;
            try
            {
                if (CustomSecurity.User.CurUser == null)
                {
                    if (this.txtUserName.Text == "")
                    {
                        MessageBox.Show("Tên truy cập không được để trống");
                        this.txtUserName.Focus();
                        return;
                    }
                    try
                    {
                        // The current-session fields TenTruyCapHienTai and PasswordHienTai are
                        // written in both branches. The remembered pair and the AutoLogin flag are
                        // kept only when Remember is checked and are blanked otherwise.
                        if (this.chkRememberIDPass.Checked)
                        {
                            LocalSettings.HeThong.TenTruyCap = this.txtUserName.Text.Trim();
                            LocalSettings.HeThong.Password = this.txtPassword.Text;
                            LocalSettings.HeThong.TenTruyCapHienTai = this.txtUserName.Text.Trim();
                            LocalSettings.HeThong.PasswordHienTai = this.txtPassword.Text;
                            LocalSettings.HeThong.RememberIDPass = true;
                            LocalSettings.HeThong.AutoLogin = this.chkAutoLogin.Checked;
                            LocalSettings.HeThong.Save2File();
                        }
                        else
                        {
                            LocalSettings.HeThong.TenTruyCap = "";
                            LocalSettings.HeThong.Password = "";
                            LocalSettings.HeThong.TenTruyCapHienTai = this.txtUserName.Text.Trim();
                            LocalSettings.HeThong.PasswordHienTai = this.txtPassword.Text;
                            LocalSettings.HeThong.RememberIDPass = false;
                            LocalSettings.HeThong.AutoLogin = false;
                            LocalSettings.HeThong.Save2File();
                        }
                    }
                    catch (Exception ex2)
                    {
                        ex = ex2;
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    try
                    {
                        SqlConnection sqlCon = new SqlConnection(LocalSettings.ConnectString);
                        try
                        {
                            if (sqlCon.State == ConnectionState.Open)
                                sqlCon.Close();
                            // A failure opening the configured connection, or in the store lookup,
                            // falls to the outer catch and shows the connection error instead of
                            // the login error.
                            sqlCon.Open();
                            Store curStore = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                            try
                            {
                                // A null result leaves CurUser null without any message; only
                                // exceptions reach the alternating error box below.
                                CustomSecurity.User.CurUser = CustomSecurity.User.Login(UserName, Password);
                                if (CustomSecurity.User.CurUser != null)
                                {
                                    if (this.AcceptLoginSuccess != null)
                                        this.AcceptLoginSuccess(CustomSecurity.User.CurUser);
                                }
                            }
                            catch (Exception ex3)
                            {
                                ex = ex3;
                                if (_ShowError)
                                    MessageBox.Show(ex.Message, "Lỗi đăng nhập");
                                _ShowError = !_ShowError;

                            }
                        }
                        catch (Exception ex4)
                        {
                            ex = ex4;
                            MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập");
                        }
                    }
                    catch (Exception ex5)
                    {
                        MessageBox.Show(ex5.Message, "Lỗi đăng nhập");
                    }

                }
                // The label is refreshed only while the control is visible, so a Login call on a
                // hidden control leaves the button text as it was.
                if (this.Visible)
                    SetGUI();
            }
            catch (Exception ex1)
            {
                ex = ex1;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The labels set here have no "&amp;" mnemonic, unlike the designer's initial "Đăng
        /// &amp;nhập".
        /// </summary>
        private void SetGUI()
        {
            if (CustomSecurity.User.CurUser != null)
            {
                this.btnLoginLogout.Text = "Đăng xuất";
            }
            else
            {
                this.btnLoginLogout.Text = "Đăng nhập";

            }
        }
        /// <summary>
        /// Refills the database list from the typed server, user and password, with no initial
        /// catalog, each time the drop-down is pressed. This lets the list follow a newly typed
        /// server before any settings are saved. On failure, the previous list stays.
        /// </summary>
        private void cmbTenCSDL_MouseDown(object sender, MouseEventArgs e)
        {
            using (SqlConnection sqlCon = new SqlConnection())
            {
                sqlCon.ConnectionString = @"Data Source=" + this.tbxSQLServer.Text.Trim() +
                    @";User ID=" + this.tbxDBUserName.Text.Trim() + @";PWD=" + this.tbxDBPassword.Text;

                try
                {
                    sqlCon.Open();
                    SqlCommand cmd = sqlCon.CreateCommand();
                    cmd.CommandText = string.Format(
                       "SELECT Name FROM master.dbo.sysdatabases ORDER BY Name");
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    dt.Clear();
                    da.Fill(dt);
                    this.cmbTenCSDL.DataSource = dt.DefaultView;
                    this.cmbTenCSDL.ValueColumn = "Name";
                    this.cmbTenCSDL.AddVisibleColumn("Name", "Tên CSDL");
                    this.cmbTenCSDL.DisplayColumn = "Name";
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (sqlCon.State == ConnectionState.Open)
                        sqlCon.Close();
                }
            }
        }
     
        /// <summary>
        /// Disposes the designer's component container if one was created, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It wires the event handlers used above, including Load and
        /// the settings group's Paint, which reloads the database list. The settings group starts
        /// at 357,315, and Load hides it until "Thiết lập" is pressed. Both password boxes mask
        /// their input.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UcDangNhap));
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.btnLoginLogout = new DevExpress.XtraEditors.SimpleButton();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnShowThietLap = new DevExpress.XtraEditors.SimpleButton();
            this.panelNotUseConString = new System.Windows.Forms.Panel();
            this.cmbTenCSDL = new CustomControls.MultiSearchDropDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCheckConnectionInfo = new System.Windows.Forms.Button();
            this.tbxSQLServer = new System.Windows.Forms.TextBox();
            this.tbxDBUserName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxDBPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panelUseConString = new System.Windows.Forms.Panel();
            this.txtConnString = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkRememberIDPass = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.grpThongSo = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.panelNotUseConString.SuspendLayout();
            this.panelUseConString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberIDPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpThongSo)).BeginInit();
            this.grpThongSo.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtUserName.Location = new System.Drawing.Point(399, 159);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(216, 20);
            this.txtUserName.TabIndex = 105;
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserName_KeyPress);
            // 
            // btnLoginLogout
            // 
            this.btnLoginLogout.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLoginLogout.Location = new System.Drawing.Point(399, 281);
            this.btnLoginLogout.Name = "btnLoginLogout";
            this.btnLoginLogout.Size = new System.Drawing.Size(75, 23);
            this.btnLoginLogout.TabIndex = 109;
            this.btnLoginLogout.TabStop = false;
            this.btnLoginLogout.Text = "Đăng &nhập";
            this.btnLoginLogout.Click += new System.EventHandler(this.btnLoginLogout_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPassword.Location = new System.Drawing.Point(399, 206);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(216, 20);
            this.txtPassword.TabIndex = 106;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(396, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 103;
            this.label2.Text = "Tài khoản";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(396, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 16);
            this.label3.TabIndex = 104;
            this.label3.Text = "Mật khẩu";
            // 
            // btnShowThietLap
            // 
            this.btnShowThietLap.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShowThietLap.Location = new System.Drawing.Point(540, 281);
            this.btnShowThietLap.Name = "btnShowThietLap";
            this.btnShowThietLap.Size = new System.Drawing.Size(75, 23);
            this.btnShowThietLap.TabIndex = 110;
            this.btnShowThietLap.TabStop = false;
            this.btnShowThietLap.Text = "Thiết lập";
            this.btnShowThietLap.Click += new System.EventHandler(this.btnShowThietLap_Click);
            // 
            // panelNotUseConString
            // 
            this.panelNotUseConString.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotUseConString.Controls.Add(this.cmbTenCSDL);
            this.panelNotUseConString.Controls.Add(this.label1);
            this.panelNotUseConString.Controls.Add(this.btnCheckConnectionInfo);
            this.panelNotUseConString.Controls.Add(this.tbxSQLServer);
            this.panelNotUseConString.Controls.Add(this.tbxDBUserName);
            this.panelNotUseConString.Controls.Add(this.label4);
            this.panelNotUseConString.Controls.Add(this.label5);
            this.panelNotUseConString.Controls.Add(this.tbxDBPassword);
            this.panelNotUseConString.Controls.Add(this.label6);
            this.panelNotUseConString.Location = new System.Drawing.Point(5, 23);
            this.panelNotUseConString.Name = "panelNotUseConString";
            this.panelNotUseConString.Size = new System.Drawing.Size(296, 151);
            this.panelNotUseConString.TabIndex = 10;
            // 
            // cmbTenCSDL
            // 
            this.cmbTenCSDL.DataSource = null;
            this.cmbTenCSDL.DisplayColumn = null;
            this.cmbTenCSDL.EditValue = null;
            this.cmbTenCSDL.Location = new System.Drawing.Point(99, 85);
            this.cmbTenCSDL.Name = "cmbTenCSDL";
            this.cmbTenCSDL.PopupHeight = 293;
            this.cmbTenCSDL.PopupWidth = 328;
            this.cmbTenCSDL.SearchWithNumber = true;
            this.cmbTenCSDL.ShouldSkipChangingEnterToTab = false;
            this.cmbTenCSDL.ShowAddButton = false;
            this.cmbTenCSDL.Size = new System.Drawing.Size(192, 20);
            this.cmbTenCSDL.SortColumn = "";
            this.cmbTenCSDL.TabIndex = 117;
            this.cmbTenCSDL.ValueColumn = null;
            this.cmbTenCSDL.MouseDown += new CustomControls.MultiSearchDropDown.OnMouseDown(this.cmbTenCSDL_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "SQL Server";
            // 
            // btnCheckConnectionInfo
            // 
            this.btnCheckConnectionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheckConnectionInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckConnectionInfo.Image")));
            this.btnCheckConnectionInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckConnectionInfo.Location = new System.Drawing.Point(81, 113);
            this.btnCheckConnectionInfo.Name = "btnCheckConnectionInfo";
            this.btnCheckConnectionInfo.Size = new System.Drawing.Size(118, 23);
            this.btnCheckConnectionInfo.TabIndex = 116;
            this.btnCheckConnectionInfo.Text = "&Kiểm tra cấu hình";
            this.btnCheckConnectionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheckConnectionInfo.UseVisualStyleBackColor = true;
            this.btnCheckConnectionInfo.Click += new System.EventHandler(this.btnCheckConnectionInfo_Click);
            // 
            // tbxSQLServer
            // 
            this.tbxSQLServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxSQLServer.Location = new System.Drawing.Point(99, 7);
            this.tbxSQLServer.Name = "tbxSQLServer";
            this.tbxSQLServer.Size = new System.Drawing.Size(192, 20);
            this.tbxSQLServer.TabIndex = 112;
            // 
            // tbxDBUserName
            // 
            this.tbxDBUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxDBUserName.Location = new System.Drawing.Point(99, 33);
            this.tbxDBUserName.Name = "tbxDBUserName";
            this.tbxDBUserName.Size = new System.Drawing.Size(192, 20);
            this.tbxDBUserName.TabIndex = 113;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Location = new System.Drawing.Point(3, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Tên Cơ sở dữ liệu";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Location = new System.Drawing.Point(6, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Tên truy cập";
            // 
            // tbxDBPassword
            // 
            this.tbxDBPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxDBPassword.Location = new System.Drawing.Point(99, 59);
            this.tbxDBPassword.Name = "tbxDBPassword";
            this.tbxDBPassword.PasswordChar = '●';
            this.tbxDBPassword.Size = new System.Drawing.Size(192, 20);
            this.tbxDBPassword.TabIndex = 114;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label6.Location = new System.Drawing.Point(6, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Mật khẩu";
            // 
            // panelUseConString
            // 
            this.panelUseConString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUseConString.Controls.Add(this.txtConnString);
            this.panelUseConString.Controls.Add(this.label7);
            this.panelUseConString.Location = new System.Drawing.Point(23, 24);
            this.panelUseConString.Name = "panelUseConString";
            this.panelUseConString.Size = new System.Drawing.Size(251, 55);
            this.panelUseConString.TabIndex = 9;
            // 
            // txtConnString
            // 
            this.txtConnString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConnString.Location = new System.Drawing.Point(99, 3);
            this.txtConnString.Multiline = true;
            this.txtConnString.Name = "txtConnString";
            this.txtConnString.Size = new System.Drawing.Size(147, 47);
            this.txtConnString.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label7.Location = new System.Drawing.Point(3, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Xâu kết nối CSDL";
            // 
            // chkRememberIDPass
            // 
            this.chkRememberIDPass.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkRememberIDPass.Location = new System.Drawing.Point(399, 233);
            this.chkRememberIDPass.Name = "chkRememberIDPass";
            this.chkRememberIDPass.Properties.Caption = "Lưu tài khoản";
            this.chkRememberIDPass.Size = new System.Drawing.Size(140, 19);
            this.chkRememberIDPass.TabIndex = 107;
            this.chkRememberIDPass.CheckedChanged += new System.EventHandler(this.chkRememberIDPass_CheckedChanged);
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAutoLogin.Location = new System.Drawing.Point(399, 256);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Properties.Caption = "Tự động đăng nhập";
            this.chkAutoLogin.Size = new System.Drawing.Size(140, 19);
            this.chkAutoLogin.TabIndex = 108;
            // 
            // grpThongSo
            // 
            this.grpThongSo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpThongSo.Controls.Add(this.panelNotUseConString);
            this.grpThongSo.Controls.Add(this.panelUseConString);
            this.grpThongSo.Location = new System.Drawing.Point(357, 315);
            this.grpThongSo.Name = "grpThongSo";
            this.grpThongSo.Size = new System.Drawing.Size(305, 180);
            this.grpThongSo.TabIndex = 111;
            this.grpThongSo.Text = "Thông số kết nối";
            this.grpThongSo.Paint += new System.Windows.Forms.PaintEventHandler(this.grpThongSo_Paint);
            // 
            // UcDangNhap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.chkRememberIDPass);
            this.Controls.Add(this.btnShowThietLap);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnLoginLogout);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.grpThongSo);
            this.Name = "UcDangNhap";
            this.Size = new System.Drawing.Size(1024, 500);
            this.Load += new System.EventHandler(this.UcDangNhap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.panelNotUseConString.ResumeLayout(false);
            this.panelNotUseConString.PerformLayout();
            this.panelUseConString.ResumeLayout(false);
            this.panelUseConString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberIDPass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpThongSo)).EndInit();
            this.grpThongSo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Signature of the AcceptLoginSuccess handler; it receives the user returned by
        /// CustomSecurity.User.Login.
        /// </summary>
        public delegate void OnAcceptLoginSuccessHandler(CustomSecurity.User user);
    }
}
