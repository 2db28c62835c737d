/*
 * Start-up hub for the application. On load it checks the database connection, restoring it from a
 * saved file if needed, then runs the first-install and licence checks and looks for an update. It
 * also adds schema changes, seeds a bank-code table, makes sure the store and this computer are
 * registered, and logs a user in automatically or through the login dialog. LoginLogout sets
 * CustomSecurity.User.CurUser plus this form's AccessibleDescription and CausesValidation flags,
 * and SetGUI then enables the module buttons to match. Timers give an hourly licence reminder and
 * keep a login timestamp fresh for single-session enforcement, and closing is refused while a
 * retail sales screen is open.
 */
using System;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;
using BasicForms;
using GeneralLibs;
using CustomSecurity;
using Portal1;
using System.Diagnostics;
using System.Security.Principal;
using System.Net;
using System.IO;
namespace Portal
{
    public partial class FrmPortal : FrmBase
    {
        /// <summary>
        /// Milliseconds used in two places: as the interval of timerUpdateLogin and as the window
        /// within which a recent login stamp means the account is already in use. The warning
        /// messages say 20 seconds, so they must change with this value.
        /// </summary>
        int timeLoginChecking = 20000; //Default = 20s
        /// <summary>
        /// Chooses the DevExpress skin from whether an invoice user name is configured, then copies
        /// the trimmed invoice connection string into LocalSettings for later invoice forms.
        /// </summary>
        public FrmPortal()
        {
            // Must run first so that the designer fields used below and in FrmPortal_Load exist.
            InitializeComponent();
            try
            {
                // defaultLookAndFeel1 is declared in the designer part but never created by
                // InitializeComponent, so it is created here before its skin is set.
                if (defaultLookAndFeel1 == null)
                    defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
                // A non-empty invoice user name picks one skin and an empty one the other. Any
                // exception while setting the skin is swallowed, so the form just keeps the
                // default look.
                if (Config.UserNameInvoice != "")
                {
                    defaultLookAndFeel1.LookAndFeel.SetSkinStyle("Office 2007 Pink");
                }
                else
                {
                    defaultLookAndFeel1.LookAndFeel.SetSkinStyle("Caramel");
                }

            }
            catch (Exception ex)
            {
                
            }
            LocalSettings.ConnectionStringDMInvoice = Config.ConnectionStringDMInvoice.Trim();
        }
        /// <summary>
        /// Opens a new retail invoice editor without a modal wait. Every click creates a separate
        /// instance.
        /// </summary>
        private void btnBanHangLe_Click(object sender, EventArgs e)
        {
            BanLe.FrmEditHoaDonBanLe f = new BanLe.FrmEditHoaDonBanLe();
            f.Show();
        }
        /// <summary>
        /// Opens the settings form non-modally, making a new instance on every call.
        /// </summary>
        private void btnCauHinh_Click(object sender, EventArgs e)
        {
            FrmCacCauHinh f = new FrmCacCauHinh();
            f.Show();
        }
        private void ReIndexDB()
        {
            SqlConnection cn = null;
            try
            {
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns whether a connection can be opened, showing the progress form while it tries. If
        /// the configured connection fails, it reads server, database, user and password from the
        /// backup file C.dat, saves them into LocalSettings.HeThong and tries once more. The result
        /// of that second attempt is returned.
        /// </summary>
        private bool CheckConnection()
        {
            FrmProgressBar.StartShowProgress();
            bool result = true;
            // Adding Connection Timeout=5 caps the wait on an unreachable server at five seconds
            // for this first probe. The retry below uses the connection string unchanged.
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString + ";Connection Timeout=5");
            try
            {
                cn.Open();
                if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                    result = false;
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                // The connection is closed only when it actually opened, and the progress form is
                // hidden whether Open succeeded or threw.
                if (cn.State == System.Data.ConnectionState.Open) cn.Close();
                FrmProgressBar.FinishShowProgress();
            }
            // Fallback path, taken only when the first probe failed: the saved copy of the
            // connection details replaces the current settings.
            if (!result)
            {
                try
                {
                    String path = CommonLib.ThuMucGoc + "\\" + "C.dat";
                    String constr = LocalSettings.LoadFromFileDATToText(path);
                    // The file text must split into exactly four '|'-separated parts. For example
                    // "srv|db|usr|pw" gives server "srv", database "db", user "usr" and password
                    // "pw". Any other count leaves the settings untouched and result stays false.
                    String[] s = constr.Split(new string[] { "|" }, StringSplitOptions.None);
                    if (s.Length == 4)
                    {
                        LocalSettings.HeThong.DB_Server = s[0];
                        LocalSettings.HeThong.DB_Name = s[1];
                        LocalSettings.HeThong.DB_UID = s[2];
                        LocalSettings.HeThong.DB_PASS = s[3];
                        // Expert mode is switched off and the four values are written out with
                        // Save2File before LocalSettings.ConnectString is read again for the
                        // retry.
                        LocalSettings.HeThong.UseExpertMode = false;
                        LocalSettings.HeThong.Save2File();
                        cn = new SqlConnection(LocalSettings.ConnectString);
                        try
                        {
                            cn.Open();
                            if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                                result = false;
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            result = false;
                        }
                        finally
                        {
                            if (cn.State == System.Data.ConnectionState.Open) cn.Close();
                            FrmProgressBar.FinishShowProgress();
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            // false here means neither the configured connection nor the one from C.dat could be
            // opened, or C.dat could not be read or parsed; errors from the fallback are
            // swallowed.
            return result;
        }
        /// <summary>
        /// Start-up sequence, in this order: connection check, first-install and licence check,
        /// update check, schema and seed data, store and computer registration, then auto-login or
        /// the login dialog. An early return at the connection check or at the single-session check
        /// skips everything after it.
        /// </summary>
        private void FrmPortal_Load(object sender, EventArgs e)
        {
            // Stops the start-up logic from running inside the Windows Forms designer.
            if (this.DesignMode) return;
            CommonLib.ShowSecondaryMonitor(this);
            // Keeps the refresh timer in step with the same window that the single-session check
            // below compares against.
            timerUpdateLogin.Interval = this.timeLoginChecking;
            // Invoice credentials are copied only when both the user name and the password are
            // set; otherwise LocalSettings keeps whatever it already held.
            if (Config.UserNameInvoice != "" && Config.PasswordInvoice != "")
            {
                LocalSettings.UserNameInvoice = Config.UserNameInvoice;
                LocalSettings.PasswordInvoice = Config.PasswordInvoice;
                LocalSettings.KyHieuHoaDonMacDinh = Config.KyHieuHoaDonMacDinh;
            }
            // Only the DuocPhep setting touches the local flag, setting it to false; any other
            // value leaves LocalSettings.CheckSumBanLe as it was.
            if (Config.CheckSumBanLe == DuocPhepCheckSumBanLe.DuocPhep)
                LocalSettings.CheckSumBanLe = false;
            LocalSettings.PhuongPhapTinhGiaTonKho = Config.PhuongPhapTinhGiaTonKho;
            try
            {
                // When no connection can be made even after the C.dat fallback, the database
                // configuration dialog is shown and Load ends. Login, SetGUI and the rest of
                // start-up do not run in that case.
                if (!CheckConnection())
                {
                    FrmCauHinhCoSoDuLieu cauhinh = new FrmCauHinhCoSoDuLieu();
                    cauhinh.ShowDialog();
                    return;
                }

                // After a successful connection, C.dat is written if it is missing, so that a
                // later failure in CheckConnection has a file to restore from.
                String path = CommonLib.ThuMucGoc + "\\" + "C.dat";
                if (!System.IO.File.Exists(path))
                    LocalSettings.CreateConnectionFile();

            }
            catch (Exception ex)
            {
                // Errors here are shown and logged, but start-up continues with FirstInstall.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            // May show the create-database dialog, ask for a licence file, or exit the
            // application, depending on the marker file and the licence state.
            FirstInstall();

            CheckUpdate(Assembly.GetExecutingAssembly().GetName().Version.ToString());
            try
            {
            }
            catch (Exception ex)
            {

            }

            // These schema statements run on every start with no existence check, so on later
            // starts they meet columns, tables, constraints and rows that already exist. Each goes
            // through RunSQLNonQueryNoShowError, one statement at a time, so a failure of one does
            // not stop the next.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE MayTinh ADD NganHangBIN nvarchar(500)");
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE MayTinh ADD STK nvarchar(50)");
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE GhiChu ADD NganHangBIN nvarchar(500)");
            // Lookup table of bank names and their codes, keyed by a GUID, with an optional note
            // column.
            string createNganHang = "CREATE TABLE [dbo].[NganHangBIN](" +
            "	[ID] [uniqueidentifier] NOT NULL," +
            "	[Ten] [nvarchar](500) NULL," +
            "	[BIN] [nvarchar](50) NULL," +
            "	[GhiChu] [nvarchar](500) NULL," +
            " CONSTRAINT [PK_NganHangBIN] PRIMARY KEY CLUSTERED ( [ID] ASC" +
            ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
            ") ON [PRIMARY]";
            CommonLib.RunSQLNonQueryNoShowError(createNganHang);
            // Lets rows inserted without an ID get a fresh GUID from newid().
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE [dbo].[NganHangBIN] ADD  CONSTRAINT [DF_NganHangBIN_ID]  DEFAULT (newid()) FOR [ID]");
            // Each seed row carries a fixed GUID. Because ID is the primary key, repeating the
            // same insert on a later start violates the key, so each row is added at most once.
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'00ac3c4c-c09c-48ba-9575-396179c516e7', N'Kookmin Bank - Ho Chi Minh City Branch', N'970463', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'03dba8d2-fe0e-4db6-9058-7b6d81ed147a', N'The Maritime Joint-stock Commercial Bank (Maritimebank)', N'970426', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'06745d7d-038b-4d71-9b8d-e03cedf2292a', N'Southeast Asia Joint-stock Commercial Bank (SeABank)', N'970440', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'11598a85-f1bb-41f5-a685-37a2fc9db3c9', N'Vietnam Public Joint-stock Commercial Bank (PVcomBank)', N'970412', NULL)");
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'12dab77d-8d21-4b64-9815-968922af283c', N'Shinhan\u00A0Bank (Vietnam) Ltd.', N'970424', NULL)");
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'19679e20-df02-42de-8466-2036a3fc24c1', N'Viet Nam Thuong Tin Joint-stock\u00A0Commercial Bank (VietBank)', N'970433', NULL)");
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'1c948e8f-f043-4f93-a84c-1f3d28b7d9b3', N'Cooperative Bank\u00A0of Vietnam', N'970446', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'22a0937d-e355-4d37-b747-4b545bfd25ec', N'Vietnam International Joint-stock Commercial Bank (VIB)', N'970441', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'3011693a-fbe3-4541-b815-d59be2eeeb39', N'Saigon-Hanoi Joint-stock Commercial Bank (SHB)', N'970443', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'3571d904-74f6-414a-bc2d-6ab4b85b7933', N'MB Shinsei Finance Limited Liability Company', N'970470', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'3e126d1c-afa0-4307-9197-123e13767c5f', N'Indovina Bank Ltd. (IVB)', N'970434', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'453b6d89-f552-4366-bd99-db6dd08761bc', N'Bao Viet Joint-stock Commercial Bank (BaoVietBank)', N'970438', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'47a10002-9685-4b26-8da1-45f5ebadec8e', N'KEB Hana Bank – Ho Chi Minh City Branch', N'970466', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'485aa06c-c779-484f-b13a-1a91814db5ad', N'Orient Joint-stock Commercial Bank (OCB)', N'970448', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'48dbf88f-4cac-4913-ab01-02b79ea7f5e0', N'Tien Phong Joint -stock Commercial Bank (TienPhongBank)', N'970423', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'5363102a-5386-4041-a32d-a07a0e05d760', N'Petrolimex Group Joint-stock Commercial Bank (PG Bank)', N'970430', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'569846e2-cefd-45bc-9057-dd7ea60025e5', N'National Citizen Joint- Stock Commercial Bank (NCB)', N'970419', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'5a012002-62dd-4b3a-8621-41e50f99ee9b', N'CIMB Vietnam', N'970459', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'631644db-cb3a-4d08-b465-1696bb120726', N'Military Joint-stock Commercial Bank (MB)', N'970422', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'63e01107-eb48-4f7f-a33f-e9e44222a37d', N'Vietnam Joint-stock Commercial Bank for Industry and Trade (Vietinbank)', N'970415', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'687984c7-b141-4825-b755-b6aac345eb8e', N'Finance Company Limited For Community - FCCOM', N'970464', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'6a7f5869-80a2-4397-91c0-ce70babfd6e3', N'United Overseas Bank (Vietnam) Ltd. (UOB Vietnam)', N'970458', NULL)");
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'6c06bc24-dcd9-4f1e-8932-9bd341231e47', N'Lien\u00A0Viet Post Joint- stock Commercial Bank (LienVietPostBank)', N'970449', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'6ea45e36-1e4c-4a0e-93f2-70b0209964a7', N'Global Petro Sole Member Limited Commercial Bank (GPbank)', N'970408', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'738ca0f3-2027-4bad-846c-aa65dbe6b754', N'Viet Capital Joint-stock Commercial Bank (Viet Capital Bank)', N'970454', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'77ce6884-a959-4542-b7fd-f22808343970', N'Woori Bank Vietnam Limited', N'970457', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'82ce7f9f-1c74-4fd3-b8e6-dc280ac5432d', N'Viet Nam Technological and Joint- Stock Commercial Bank (Techcombank)', N'970407', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'83274551-8df9-40f6-947f-c8a88ebeb6fc', N'Standard Chartered Bank (Vietnam) Limited', N'970410', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'8bb2d2a2-1776-43f5-be97-5550e208013c', N'Vietnam Export Import Joint-stock Commercial Bank (Eximbank)', N'970431', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'8cc5b66f-4f05-4d94-99a6-ff1714f2ce1c', N'Sai Gon Joint-stock Commercial Bank (SCB)', N'970429', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'95aa7c05-0605-4175-a15e-54f4f607c887', N'Asia Joint-stock Commercial Bank (ACB)', N'970416', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'97591620-bf55-4755-b4ad-db611fb86503', N'Ocean Commercial One Member Limited Liability Bank (OceanBank)', N'970414', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'990a9154-e25e-414f-b0db-2297541dc318', N'An Binh Joint -stock Commercial Bank (ABB)', N'970425', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'990b75ae-7713-4d1b-88e5-d2fd38086c0f', N'Industrial Bank of Korea –Hanoi branch', N'970455', NULL)");
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'9ed4d368-d2ad-4142-b83c-f7946e6be912', N'Vietnam\u00A0Prosperity Joint -stock Commercial Bank(VP Bank)', N'970432', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'9ede0078-d81d-4776-869b-86bd48ee3819', N'Sai Gon Thuong Tin Joint- Stock Commercial Bank (Sacombank)', N'970403', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'abc10a91-5845-4923-89df-8f55056803ff', N'Vietnam – Russia Joint -venture Bank (VRB)', N'970421', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'b28b8306-893d-4376-96ef-9125f6f0c26f', N'Kien Long Joint-stock Commercial Bank (KienLongBank)', N'970452', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'b377b58b-d444-4d91-ad30-72649af57a3f', N'EVN Finance Joint Stock Company', N'970469', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'b7fd6d6f-f3a4-4681-8e2c-95401bb89174', N'Hong LeongBank (Vietnam) Ltd.', N'970442', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'bea64f7a-7ab4-474a-aa6a-afc524e2ebf3', N'Ho Chi Minh City Development Joint -stock Commercial Bank(HDBank)', N'970437', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'c6ddb0bf-1dc3-4af5-987f-cf0ed65b499d', N'Saigon Bank for Industry & Trade(SAIGONBANK)', N'970400', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'd4b1adf2-566d-4630-97ad-f37dc88249ee', N'DONG A Joint- Stock Commercial Bank (DongABank)', N'970406', NULL)");
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'd59d945d-3bdd-4c3d-87d5-33fae8818317', N'Nam\u00A0A Joint -stock Commercial Bank (Nam A Bank)', N'970428', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'd917fd06-8cb5-45a5-bc1d-d261a4e74d7d', N'MiraeAsset Finance Company (Vietnam) Limited', N'970468', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'da751817-f15c-454e-9107-8f9455afdc06', N'Joint-stock Commercial Bank for Investment and Development of Vietnam (BIDV)', N'970418', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e0ca031a-40e9-4d8e-b420-329a74709d04', N'One Member Limited Liability Vietnam Construction Bank', N'970444', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e3caf24d-80f6-46f3-90c4-c5acbd92498d', N'Joint-stock Commercial Bank for Foreign Trade of Vietnam (Vietcombank)', N'970436', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e3e6c61d-f812-476d-84ea-1d7554bee5ff', N'Industrial Bank of Korea – HCMC branch', N'970456', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e547efb5-529d-4aa3-bbe1-6216bf85b7b2', N'Public Bank Vietnam', N'970439', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e7e20af4-3b04-404c-a344-42f422739cc5', N'SinoPac– Ho Chi Minh City Branch', N'970465', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e9ee06e2-6a43-4cd9-9623-c378ed38c8f2', N'BAC A Joint-Stock Commercial Bank (BacABank)', N'970409', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'efc58ea7-4964-483f-a202-504af8cce1a1', N'KEB Hana Bank – Hanoi branch', N'970467', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'f02a5143-84db-49d4-8355-1fd8eb5b6c4e', N'Viet A Joint – Stock Commercial Bank (VietABank)', N'970427', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'f9603c20-a1ec-4552-b5ff-93ff767039aa', N'Cement Finance Joint Stock Company', N'970460', NULL)");
            CommonLib.RunSQLNonQueryNoShowError(@"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'fd4ab201-fc6b-4c58-b974-606207a9bb28', N'Kookmin Bank - Hanoi Branch', N'970462', NULL)");
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'ffaa0bf3-31bc-4c63-b421-279c12bee542', N'Vietnam Bank for Agriculture and Rural Development\u00A0(Agribank)', N'970405', NULL)");
            // First SetGUI call, made before any login in this method, so the buttons reflect the
            // current user while the rest of start-up runs.
            SetGUI();
            try
            {
                string versionStr = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // Provisional label text with the version and database name; it is replaced below
                // once the store record is known.
                lblVersion.Text = string.Format("Phiên bản: {0} - {1}", versionStr, LocalSettings.HeThong.DB_Name);
                // LatestVersion.txt is deleted and then appended to, so it ends up holding exactly
                // one line: the version, a dot, and a comma-separated list of store names. That is
                // the same layout CheckUpdate reads back from the update server, where the part
                // after the fourth dot is the store list.
                String pathVersion = CommonLib.ThuMucGoc + "\\" + "LatestVersion.txt";
                if (System.IO.File.Exists(pathVersion))
                    System.IO.File.Delete(pathVersion);
                StreamWriter sw = System.IO.File.AppendText(pathVersion);
                sw.WriteLine(versionStr + ".MireVex,RendaVia,TallaTo,ValraRel,Norrilor,QUARATIA");
                sw.Close();
                Lists.ThongTinPhu.PhienBan = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // The store configured by Config.StoreID must exist. If it does not, FrmSetStoreID
                // asks for it, and anything other than OK exits the application.
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                if (store == null)
                {
                    FrmWarning.Show("Thông báo", "Phần mềm chưa được cấu hình thông tin cửa hàng (Store). Hãy nhập thông số cửa hàng để phần mềm có thể hoạt động");
                    FrmSetStoreID f = new FrmSetStoreID();
                    if (f.ShowDialog() != DialogResult.OK)
                    {
                        FrmWarning.Show("Thông báo", "Phần mềm không thể hoạt động nếu không có cấu hình thông số cửa hàng");
                        Application.Exit();
                        return;
                    }
                }
                // Looked up again because FrmSetStoreID may have just changed Config.StoreID.
                store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // The form's Tag carries "FrmPortal," followed by the store name.
                this.Tag = "FrmPortal," + store.Ten;
                if (store != null)
                {
                    // Stores whose upper-cased name contains this text also get the database name
                    // in the version label.
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                        lblVersion.Text = string.Format("Phiên bản: {0} - {1} - {2}", Assembly.GetExecutingAssembly().GetName().Version, store.Ten, LocalSettings.HeThong.DB_Name);
                    else
                        lblVersion.Text = string.Format("Phiên bản: {0} - {1}", Assembly.GetExecutingAssembly().GetName().Version, store.Ten);
                }
                else
                {
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                        lblVersion.Text = string.Format("Phiên bản: {0} - {1}", Assembly.GetExecutingAssembly().GetName().Version,  LocalSettings.HeThong.DB_Name);
                    else
                        lblVersion.Text = string.Format("Phiên bản: {0}", Assembly.GetExecutingAssembly().GetName().Version);
                }

                // This computer is identified by its MAC-based hardware ID. On its first start it
                // is registered with the current Windows account name and a machine number
                // generated from the database.
                LocalSettings.HeThong.HardwareID = CommonLib.GetMacAddressID();
                Lists.MayTinh mt = Lists.DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                if (mt == null)
                {
                    mt = Lists.DanhMucMayTinh.Instance.NewDoiTuong();
                    mt.HardwareID = LocalSettings.HeThong.HardwareID;
                    mt.Ten = WindowsIdentity.GetCurrent().Name;
                    mt.GenSoMayBaseOnDB();
                    mt.InsertToDB();
                }
                // The bank code, account number and machine number of this computer are copied
                // into local settings and saved to file.
                LocalSettings.HeThong.NganHangBIN = mt.NganHangBIN;
                LocalSettings.HeThong.SoTaiKhoan = mt.STK;
                LocalSettings.HeThong.SoMay = mt.GetSoMay();
                LocalSettings.HeThong.Save2File();
                //Tự động đăng nhập nếu được cấu hình
                if (LocalSettings.HeThong.AutoLogin)
                {
                    CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCap, LocalSettings.HeThong.Password);
                    if (CustomSecurity.User.CurUser != null)
                    {
                        // At stores whose name contains this text, an account is treated as in use
                        // elsewhere while its login stamp is recent. timerUpdateLogin refreshes
                        // that stamp every timeLoginChecking milliseconds.
                        if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
                        {
                            if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && //SupAdmin không giới hạn log
                                CustomSecurity.User.CurUser.LastLoginTime.Date != null)
                            {
                                // The absolute difference between now and
                                // CurUser.LastLoginTime.Date is compared with timeLoginChecking.
                                // For example, a difference of 12 000 ms is within 20 000, so the
                                // login is refused.
                                if (Math.Abs(DateTime.Now.Subtract(CustomSecurity.User.CurUser.LastLoginTime.Date).TotalMilliseconds) <= this.timeLoginChecking)
                                {
                                    System.Windows.Forms.MessageBox.Show("Đã có phần mềm đang đăng nhập, mỗi thời điểm chỉ được đăng nhập 1 lần.\nNếu mới đăng xuất trên máy này, hãy chờ 20 giây và thử lại.");
                                    // Clears the user and leaves Load. The buttons stay as the
                                    // earlier SetGUI call left them, and the background list
                                    // reload and the returned-goods cleanup are skipped.
                                    CustomSecurity.User.CurUser = null;
                                    return;
                                }
                            }

                        }
                        
                        Lists.NhatKySuDung.Insert2DB("Đăng nhập", string.Format("{0} đã đăng nhập", CustomSecurity.User.CurUser.UserName));
                        // AccessibleDescription = "ADMIN" and CausesValidation act as permission
                        // flags on this form. Admin role holders and SupAdmin get both.
                        if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") ||
                            CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            this.AccessibleDescription = "ADMIN";
                            this.CausesValidation = true;
                        }
                        else
                        {
                            // At the marked store, holders of the retail-handling role also get
                            // the "ADMIN" flag; CausesValidation is left unchanged on this path.
                            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG") &&
                                CustomSecurity.User.CurUser.RoleList.Contains("Xử lý bán lẻ"))
                            {
                                this.AccessibleDescription = "ADMIN";
                            }
                            else
                            {
                                this.AccessibleDescription = "";
                                // For everyone else, CausesValidation follows
                                // Config.MoXoaHangCanQuetThe: DuocPhep sets it to true and any
                                // other value sets it to false.
                                if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.DuocPhep)
                                    this.CausesValidation = true;
                                else
                                    this.CausesValidation = false;
                            }
                        }
                    }
                }
                else
                {
                    // Without auto-login, the user goes through LoginLogout, which shows the login
                    // dialog when no user is set.
                    LoginLogout();
                }
                // Second SetGUI call, so the buttons and link text match the outcome of the login
                // above.
                SetGUI();
                // Starts the goods list reload, passing this form.
                Lists.DanhMucVatTuHangHoa.ThreadReloadDanhMucInvoice(this);
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            try
            {
                // Kept in its own try so a failure here is reported without undoing the login
                // above.
                Vouchers.ChungTu.XoaPhieuTrangHangTraLai();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Does nothing unless the update host answers and Config.LinkAutoUpdate is set. It writes
        /// the link to LinkAutoUpdate.txt and fetches LatestVersion.txt from that link. When the
        /// server's build number is higher and this store is in the server's list, it kills running
        /// updater processes and downloads the updater asynchronously; OnDownloadComplete then
        /// launches it.
        /// </summary>
        private void CheckUpdate(string installedVersion)
        {
            // A reachability probe against a fixed host and port comes first, so an offline
            // machine returns immediately.
            if (!CommonLib.TestForServer("update.example", 1234))
                return;
            if (Config.LinkAutoUpdate != null)
            {
                // The update link is rewritten to a one-line file in the root folder on each
                // check, by deleting the file and then appending.
                String pathVersion = CommonLib.ThuMucGoc + "\\" + "LinkAutoUpdate.txt";
                if (System.IO.File.Exists(pathVersion))
                    System.IO.File.Delete(pathVersion);
                StreamWriter sw = System.IO.File.AppendText(pathVersion);
                sw.WriteLine(Config.LinkAutoUpdate);
                sw.Close();
                var updateLink = Config.LinkAutoUpdate + "//LatestVersion.txt";

                WebRequest request = WebRequest.Create(updateLink);
                // No cache is used, so each start reads the server's current version file.
                request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                WebResponse response;

                try
                {
                    // Any failure to get a response ends the check silently.
                    response = request.GetResponse();
                }
                catch (Exception ex)
                {
                    return;
                }

                Stream responseStream = response.GetResponseStream();
                int maxCharacters = 10000;
                Byte[] resultAvail = new Byte[maxCharacters];

                // One Read of at most 10000 bytes is decoded as UTF-8 and used as the version
                // line.
                int actualRead = responseStream.Read(resultAvail, 0, maxCharacters);
                String resultInString = System.Text.Encoding.UTF8.GetString(resultAvail, 0, actualRead);
                string result = resultInString;

                try
                {
                    if (result != null)
                    {
                        string[] currentVersion = installedVersion.Split('.');
                        string[] latestVersion = result.Split('.');
                        Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        bool storeOK = false;
                        // The fifth dot-separated part is the comma-separated store list. A store
                        // qualifies when its upper-cased name contains any trimmed, upper-cased
                        // entry.
                        string[] storeNameList = latestVersion[4].Split(',');
                        foreach (var storeName in storeNameList)
                        {
                            if (store.Ten.ToUpper().Contains(storeName.Trim().ToUpper()))
                            {
                                storeOK = true;
                                break;
                            }
                        }

                        if (Convert.ToInt32(currentVersion[3].ToString()) < Convert.ToInt32(latestVersion[3].ToString()) &&
                            storeOK)
                        {
                            try
                            {
                                System.Net.WebClient wc = new System.Net.WebClient();
                                wc.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(OnDownloadComplete);

                                // Any process whose name contains the updater's name is killed, so
                                // the exe in the root folder can be overwritten by the download.
                                System.Diagnostics.Process[] proc = System.Diagnostics.Process.GetProcesses();
                                foreach (Process p in proc)
                                {
                                    if (p.ProcessName.ToUpper().Contains("AUTOUPDATER.NET"))
                                    {
                                        p.Kill();
                                    }
                                }

                                string UpdateFile = "";
                                // Drops one trailing slash so the updater URL has a single slash
                                // before the file name.
                                if (Config.LinkAutoUpdate.EndsWith("/"))
                                    UpdateFile = Config.LinkAutoUpdate.Substring(0, Config.LinkAutoUpdate.Length - 1) + "/AutoUpdater.NET.exe";
                                else
                                    UpdateFile = Config.LinkAutoUpdate + "/AutoUpdater.NET.exe";
                                Uri Uri = new Uri(UpdateFile);
                                try
                                {
                                    // Downloads asynchronously to the root folder. Exceptions
                                    // raised while starting the download are ignored, and the
                                    // completion handler starts the file.
                                    wc.DownloadFileAsync(Uri, CommonLib.ThuMucGoc + "\\AutoUpdater.NET.exe");
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                            catch (System.Reflection.TargetInvocationException ex)
                            {

                            }

                        }
                    }
                }
                catch (System.Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Called by WebClient when DownloadFileAsync ends; it starts the downloaded updater from
        /// the root folder.
        /// </summary>
        private void OnDownloadComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            System.Diagnostics.Process.Start(CommonLib.ThuMucGoc + "\\AutoUpdater.NET.exe");
        }
        /// <summary>
        /// Returns true while the licence date has not passed, and also shows the expiry date in
        /// lblHanSuDung. Config.HanSuDung is decrypted to day/month/year. An empty value, a past
        /// date or any parse error returns false.
        /// </summary>
        private bool CheckLicence()
        {
            try
            {
                // The loop body returns on its first pass in every branch, so it runs only once.
                while (true)
                {
                    try
                    {
                        if (Config.HanSuDung == "")
                            return false;
                        else
                        {
                            string hsd = CommonLib.Decrypt(Config.HanSuDung, true);
                            string[] arr = hsd.Split('/');
                            DateTime dt = new DateTime();
                            // A year of 9999 is used unchanged, because adding a day to the last
                            // day of that year would go past DateTime.MaxValue and throw.
                            if (arr[2] == "9999")
                                dt = new DateTime(Convert.ToInt32(arr[2]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[0]));
                            else
                            {
                                dt = new DateTime(Convert.ToInt32(arr[2]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[0]));
                                // A stored day D becomes midnight of D+1, so the licence still
                                // holds for all of day D.
                                dt = dt.AddDays(1);
                            }
                            // The current time comes from CommonLib.GetSystemDateTime, not from
                            // DateTime.Now.
                            if (CommonLib.GetSystemDateTime() > dt)
                                return false;
                            else
                            {
                                // Shows the stored day again by taking back the day added above.
                                lblHanSuDung.Text = string.Format("Hạn sử dụng: {0}", dt.AddDays(-1));
                                return true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi khi kiểm tra hạn sử dụng: " + ex.Message);
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }
        /// <summary>
        /// Toggles the session. With no current user it shows the login dialog until a login
        /// succeeds or the dialog is cancelled. With a user it closes every other open form, logs
        /// the logout except for SupAdmin, and clears the user. SetGUI at the end updates the
        /// buttons, except after the single-session refusal, which returns first.
        /// </summary>
        public void LoginLogout()
        {
            try
            {
                if (CustomSecurity.User.CurUser == null)
                {
                    while (true)
                    {
                        try
                        {
                            // A fresh login dialog each time round; anything other than OK breaks
                            // out of the loop.
                            FrmLogin f = new FrmLogin();
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                // Only a warning is shown if the database cannot be opened; the
                                // login attempt still continues.
                                SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
                                try
                                {
                                    cn.Open();
                                }
                                catch (Exception ex) { MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập"); }
                                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                                if (store != null)
                                    lblVersion.Text = string.Format("Phiên bản: {0} - {1}", Assembly.GetExecutingAssembly().GetName().Version, store.Ten);
                                else
                                    lblVersion.Text = string.Format("Phiên bản: {0}", Assembly.GetExecutingAssembly().GetName().Version);
                                try
                                {
                                    // A null result from Login leaves the loop running, so the
                                    // dialog is shown again. An exception shows its message and
                                    // also loops.
                                    CustomSecurity.User.CurUser = CustomSecurity.User.Login(f.UserName, f.Password);
                                    if (CustomSecurity.User.CurUser != null)
                                    {
                                        if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
                                        {
                                            if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && //SupAdmin không giới hạn log
                                                CustomSecurity.User.CurUser.LastLoginTime.Date != null)
                                            {
                                                if (Math.Abs(DateTime.Now.Subtract(CustomSecurity.User.CurUser.LastLoginTime.Date).TotalMilliseconds) <= this.timeLoginChecking)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Đã có phần mềm đang đăng nhập, mỗi thời điểm chỉ được đăng nhập 1 lần.\nNếu mới đăng xuất trên máy này, hãy chờ 20 giây và thử lại.");
                                                    CustomSecurity.User.CurUser = null;
                                                    // Returning here skips SetGUI at the end of the
                                                    // method, so the buttons keep their previous state.
                                                    return;
                                                }
                                            }

                                        }
                                        
                                        Lists.NhatKySuDung.Insert2DB("Đăng nhập", string.Format("{0} đã đăng nhập", CustomSecurity.User.CurUser.UserName));
                                        if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") ||
                                            CustomSecurity.User.CurUser.UserName == "SupAdmin")
                                        {
                                            this.AccessibleDescription = "ADMIN";
                                            this.CausesValidation = true;
                                        }
                                        else
                                        {
                                            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG") && 
                                                (CustomSecurity.User.CurUser.RoleList.Contains("Xử lý bán lẻ")))
                                            {
                                                this.AccessibleDescription = "ADMIN";
                                            }
                                            else
                                            {
                                                this.AccessibleDescription = "";
                                                if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.DuocPhep)
                                                    this.CausesValidation = true;
                                                else
                                                    this.CausesValidation = false;
                                            }
                                        }
                                        // At stores whose name contains this text, users with
                                        // either accounting role get a stock report modally, right
                                        // after logging in.
                                        if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME"))
                                        {
                                            if (CustomSecurity.User.CurUser.RoleList.Contains("KeToan") || CustomSecurity.User.CurUser.RoleList.Contains("Kế toán"))
                                            {
                                                ReportGenerators.QuanLyKho.FrmThongKeNhapXuatTon_ChiHienHangAm newForm = new ReportGenerators.QuanLyKho.FrmThongKeNhapXuatTon_ChiHienHangAm();
                                                newForm.ShowDialog();
                                            }
                                        }
                                        // Only a successful login that passes the session check
                                        // leaves the loop.
                                        break;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Lỗi đăng nhập");
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Lỗi đăng nhập");
                        }
                    }
                }
                else
                {
                    // A snapshot of Application.OpenForms is iterated, because closing forms
                    // changes the live collection, which would break enumeration.
                    foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        if (f != this)
                            f.Close();
                    }
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                        Lists.NhatKySuDung.Insert2DB("Đăng xuất", string.Format("{0} đã đăng xuất", CustomSecurity.User.CurUser.UserName));
                    CustomSecurity.User.CurUser = null;
                    // The admin flag is cleared with the user; CausesValidation is left as it was.
                    this.AccessibleDescription = "";
                }
                SetGUI();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// The four module buttons are enabled exactly when a user is logged in, and the link text
        /// switches between logout and login. timerUpdateLogin reads that link text to tell whether
        /// someone is logged in.
        /// </summary>
        private void SetGUI()
        {
            if (CustomSecurity.User.CurUser != null)
            {
                btnHeThong.Enabled = true;
                btnMaVach.Enabled = true;
                btnBanLe.Enabled = true;
                btnVelletixDoanh.Enabled = true;
                lblDangNhap.Text = "Đăng xuất";
            }
            else
            {
                btnHeThong.Enabled = false;
                btnMaVach.Enabled = false;
                btnBanLe.Enabled = false;
                btnVelletixDoanh.Enabled = false;
                lblDangNhap.Text = "Đăng nhập";
            }
        }
        /// <summary>
        /// If the marker file exists in the startup folder and the user answers Yes, the
        /// create-database dialog runs, the marker is deleted and the method returns without
        /// checking the licence. Answering No keeps the marker, so the question comes back on the
        /// next start. After that it opens the database and, when the licence has expired, starts
        /// the hourly reminder and asks for a licence file.
        /// </summary>
        private void FirstInstall()
        {
            string licenceFile = Application.StartupPath + "\\First.lorlarex";
            if (System.IO.File.Exists(licenceFile) &&
                MessageBox.Show("Phần mềm mới được cài đặt.\nBạn có muốn tạo CSDL mới?", "Thông tin cài đặt lần đầu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                FrmCreateDatabase f = new FrmCreateDatabase();
                f.ShowDialog();
                System.IO.File.Delete(licenceFile);
                return;
            }
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                if (CheckLicence() == false)
                {
                    // Started only on expiry; it keeps running for the rest of the session.
                    timerHanSuDung.Enabled = true;
                    timerHanSuDung.Interval = 3600000; //1 hour
                    timerHanSuDung.Start();
                    try
                    {
                        MessageBox.Show("Phần mềm đã hết hạn sử dụng.\nBạn cần nhập key mới.");
                        OpenFileDialog od = new OpenFileDialog();
                        od.Filter = "DAT file|*.license;*.LICENSE";
                        if (od.ShowDialog() == DialogResult.OK)
                        {
                            string path = od.FileName;
                            // An empty result is reported as an already-used key, since a
                            // successfully applied key file is overwritten with empty text below.
                            string licenseKey = LocalSettings.LoadFromFileDATToText(path);
                            if (licenseKey != "")
                            {
                                Lists.Store DanhMuc = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                                string storeName = CommonLib.Decrypt(licenseKey, true);
                                // The decrypted key splits on '/' into day, month, year and a
                                // store-name fragment. It is accepted when the store name contains
                                // the fragment, or when the fragment is the literal that matches
                                // any store.
                                string[] arr = storeName.Split('/');
                                if (DanhMuc.Ten.ToUpper().Contains(arr[3].ToUpper())
                                    || arr[3].ToUpper() == "LORLAREX")
                                {
                                    // The key is stored still encrypted; CheckLicence decrypts it
                                    // on the next start.
                                    Config.HanSuDung = licenseKey;
                                    MessageBox.Show(string.Format("Phần mềm đã được gia hạn đến: {0}/{1}/{2}", arr[0], arr[1], arr[2]));
                                    try
                                    {
                                        // Overwrites the key file with empty text so the same file
                                        // reads as used next time; if that fails, the file is
                                        // deleted.
                                        LocalSettings.EncryptTextToLicenseFile(path, "");
                                    }
                                    catch (Exception ex)
                                    {
                                        System.IO.File.Delete(path);
                                    }
                                    MessageBox.Show("Phần mềm sẽ phải khởi động lại.");
                                    // Restarts so that the new licence is checked from scratch.
                                    Application.Restart();
                                    Close();
                                }
                                else
                                    MessageBox.Show("Key không phù hợp với CSDL. Phần mềm chưa được gia hạn");
                            }
                            else MessageBox.Show("Key này đã được sử dụng.");
                        }
                        else
                        {
                            // When no file is chosen, the store with exactly this upper-cased name
                            // exits. Other stores only see a warning and run on with the hourly
                            // reminder.
                            if (Lists.DanhMucStore.Instance.StoreNameUpper() == "QUARATIA")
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
            }
            catch (System.Exception ex)
            {
                // Failing to open the database shows the configuration dialog, and anything other
                // than OK exits the application.
                MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập");
                FrmCauHinhCoSoDuLieu f = new FrmCauHinhCoSoDuLieu();
                if (f.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Fills LocalSettings.ListDatabaseInServer from the '#'-separated Ten of the database-list
        /// record, trimming entries and skipping blanks. For example, "db1# db2##" gives ["db1",
        /// "db2"]. A missing or empty record leaves the list empty, and so does any error.
        /// </summary>
        private void ReadListDBToLocalSettings()
        {
            Int32 index = 0;
            LocalSettings.ListDatabaseInServer.Clear();
            try
            {
                Lists.Store DBList = Lists.DanhMucStore.Instance.GetDanhSachCSDL();
                if (DBList == null || DBList.Ten == "") return;
                string[] arrString = DBList.Ten.Split('#');
                foreach (string s in arrString)
                {
                    if (s.Trim() != "")
                        LocalSettings.ListDatabaseInServer.Add(s.Trim());
                    index++;
                }
            }
            catch (Exception ex)
            {
                LocalSettings.ListDatabaseInServer.Clear();
                index = 0;
            }
        }
        /// <summary>
        /// Fires once an hour after FirstInstall found the licence expired, repeating the renewal
        /// reminder.
        /// </summary>
        private void timerHanSuDung_Tick(object sender, EventArgs e)
        {
            MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");
        }
        /// <summary>
        /// Lets the user pick files and converts each one to a DAT file through LocalSettings with
        /// a fixed key. A cancelled dialog leaves FileNames empty, so nothing is written.
        /// </summary>
        private void EncryptFile()
        {
            OpenFileDialog f = new OpenFileDialog();
            f.ShowDialog();
            if (f.FileNames.Length > 0)
            {
                foreach (string s in f.FileNames)
                {
                    LocalSettings.EncryptTextFromOneFileToDATFile(s, "ENCRYPTION_KEY_PLACEHOLDER");
                }
            }
        }
        /// <summary>
        /// Form-wide hotkeys: F1 opens help for this form, Ctrl+D or Ctrl+L logs in or out, and
        /// Ctrl+Alt+Shift with C, A or E opens database settings, developer parameters or file
        /// encryption. Every key is still passed to the base handler afterwards. An exception is
        /// logged and the key is reported as unhandled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        CommonLib.ShowHelp(this.Name);
                        break;
                    case Keys.Control | Keys.D:
                    case Keys.Control | Keys.L:
                        LoginLogout();
                        break;
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.C:
                        FrmCauHinhCoSoDuLieu f = new FrmCauHinhCoSoDuLieu();
                        f.Show();
                        break;
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.A:
                        FrmEditThongSoAnChoDeveloper f0 = new FrmEditThongSoAnChoDeveloper();
                        f0.Show();
                        break;
                    case Keys.Alt | Keys.Control | Keys.Shift | Keys.E:
                        EncryptFile();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Opens the barcode form non-modally, one new instance per click.
        /// </summary>
        private void btnMaVach_Click(object sender, EventArgs e)
        {
            BarCode.FrmBarCode f = new BarCode.FrmBarCode();
            f.Show();
        }

        /// <summary>
        /// Ctrl alone opens the retail invoice list, and a plain click opens the retail invoice
        /// editor named in btnBanLe.Tag. Either path requires a right other than None. The editor
        /// is also refused while a purchase form is open. ModifierKeys must equal Control exactly,
        /// so Ctrl+Shift takes the editor path.
        /// </summary>
        private void btnBanLe_Click(object sender, EventArgs e)
        {
            try
            {
                if (ModifierKeys == Keys.Control) 
                {
                    Right rt = CustomSecurity.User.CurUser.GetRight("FrmDanhSachHoaDonBanLe");
                    // Every early return happens before StartShowProgress, so no progress form is
                    // left showing.
                    if (rt == CustomSecurity.Right.None) return;
                    FrmProgressBar.StartShowProgress();
                    BanLe.FrmDanhSachHoaDonBanLe f = new BanLe.FrmDanhSachHoaDonBanLe();
                    f.Show(); 
                }
                else 
                {
                    Right rt = CustomSecurity.User.CurUser.GetRight(btnBanLe.Tag.ToString());
                    if (rt == CustomSecurity.Right.None) return;
                    if (CommonLib.CheckFormMuaHangDangMo())
                    {
                        MessageBox.Show("Form MUA HÀNG đang mở, bạn cần tắt đi để có thể mở Form Bán lẻ");
                        return;
                    }
                    FrmProgressBar.StartShowProgress();
                    BanLe.FrmEditHoaDonBanLe f = new BanLe.FrmEditHoaDonBanLe();
                    f.Show();
                }
            }
            catch { }
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Shows the form through CommonLib.ShowToFront with the progress form up. Afterwards it
        /// always hides the progress and reloads the database list into LocalSettings.
        /// </summary>
        private void btnVelletixDoanh_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmVelletixDoanh f = new FrmVelletixDoanh();
                CommonLib.ShowToFront(f);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
                try
                {
                    ReadListDBToLocalSettings();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Closing goes through FrmPortal_FormClosing, which cancels it while a retail sales screen
        /// is open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnConfigDatabase_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refuses to log in or out while any open form's upper-cased name contains the retail
        /// editor's name. Otherwise it toggles the session and hides the progress form if it is
        /// still showing.
        /// </summary>
        private void lblDangNhap_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name.ToString().ToUpper().Contains("FRMEDITHOADONBANLE"))
                    {
                        MessageBox.Show("Có màn hình bán lẻ đang mở, không thể đóng phần mềm.");
                        return;
                    }
                }
                LoginLogout();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            if (FrmProgressBar.ShowProgressBar)
                FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Clears the current user name and password from the saved settings. If someone is still
        /// logged in, it logs the exit with this computer's number and name, which stays empty when
        /// the computer is not registered.
        /// </summary>
        private void FrmPortal_FormClosed(object sender, FormClosedEventArgs e)
        {
            LocalSettings.HeThong.TenTruyCapHienTai = "";
            LocalSettings.HeThong.PasswordHienTai = "";
            LocalSettings.HeThong.Save2File();
            Lists.MayTinh mtx = Lists.DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
            string computerName = "";
            if (mtx != null)
                computerName = mtx.GetSoMay() + " - " + mtx.Ten;
            if (CustomSecurity.User.CurUser != null)
                Lists.NhatKySuDung.Insert2DB("Thoát", string.Format("chương trình từ máy tính: {0}", computerName));
        }
        /// <summary>
        /// Acts only when invoice credentials are configured: it copies them into LocalSettings and
        /// opens an invoice form. A store-name check picks which editor class is used, and Ctrl
        /// alone opens the invoice list instead.
        /// </summary>
        private void btnHeThong_Click(object sender, EventArgs e)
        {
            if (Config.UserNameInvoice != "" && Config.PasswordInvoice != "")
            {
                LocalSettings.UserNameInvoice = Config.UserNameInvoice;
                LocalSettings.PasswordInvoice = Config.PasswordInvoice;
                LocalSettings.KyHieuHoaDonMacDinh = Config.KyHieuHoaDonMacDinh;
                if (Lists.DanhMucStore.CheckStoreName("BKAVINVOICE"))
                {
                    if (ModifierKeys == Keys.Control)
                    {
                        BanLe.FrmDanhSachHoaDonBanLe_Invoice f = new BanLe.FrmDanhSachHoaDonBanLe_Invoice();
                        f.Show();
                    }
                    else
                    {
                        BanLe.FrmEditHoaDonBanLe_BkavInvoice f = new BanLe.FrmEditHoaDonBanLe_BkavInvoice();
                        f.Show();
                    }
                }
                else
                {
                    if (ModifierKeys == Keys.Control)
                    {
                        BanLe.FrmDanhSachHoaDonBanLe_Invoice f = new BanLe.FrmDanhSachHoaDonBanLe_Invoice();
                        f.Show();
                    }
                    else
                    {
                        BanLe.FrmEditHoaDonBanLe_MInvoice f = new BanLe.FrmEditHoaDonBanLe_MInvoice();
                        f.Show();
                    }
                }
            }
        }
        private void timerPostInvoice_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets e.Cancel whenever an open form's upper-cased name contains the retail editor's
        /// name, so the close button and other close requests are refused while a sale is open. The
        /// loop does not stop at the first match, so the message appears once for each matching
        /// form.
        /// </summary>
        private void FrmPortal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name.ToString().ToUpper().Contains("FRMEDITHOADONBANLE"))
                    {
                        MessageBox.Show("Có màn hình bán lẻ đang mở, không thể đóng phần mềm.");
                        e.Cancel = true;
                    }

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// At the marked store, while the link text shows a user is logged in, stamps that user's
        /// LastLoginTime every timeLoginChecking milliseconds. This keeps the single-session check
        /// on other machines seeing the account as active.
        /// </summary>
        private void timerUpdateLogin_Tick(object sender, EventArgs e)
        {
            try
            {
                // Config.StoreID must be positive before the current store name is read.
                if (Config.StoreID > 0 && Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
                {
                    if(lblDangNhap.Text == "Đăng xuất")
                    {
                        // Single quotes in the ID are doubled before it is placed in the SQL text.
                        // The stamp uses the database server's GETDATE(), while the login check
                        // compares it with the local DateTime.Now.
                        string quy = string.Format("UPDATE [User] SET LastLoginTime = GETDATE() WHERE ID = '{0}' " , CustomSecurity.User.CurUser.ID.ToString().Replace("'", "''"));
                        CommonLib.RunSQLNonQueryNoShowError(quy);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
