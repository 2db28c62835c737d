/*
 * Provides a login panel with a hidden database settings group. Login reads the user name and
 * password boxes and saves or clears remembered credentials in LocalSettings.HeThong. It then
 * opens LocalSettings.ConnectString and calls User.Login. On success it raises AcceptLoginSuccess
 * and may show FrmChonKhoLogin. The same button logs out while User.CurUser is set, and SetGUI
 * relabels it from that shared static. The settings group lists databases where the typed account
 * is db_owner, tests the typed values with a five-second connection and saves them before offering
 * a restart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using GeneralLibs;
using DevExpress.XtraEditors;

using CustomControls;
using CustomSecurity;
using Lists;
using BasicForms;

namespace Portal1.PhanHe
{
	/// <summary>
	/// Summary description for UcDangNhap.
	/// </summary>
	public class UcDangNhap : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised from Login only after User.Login returns a non-null user, and before any
		/// FrmChonKhoLogin dialog; the handler receives User.CurUser.
		/// </summary>
		public delegate void OnAcceptLoginSuccessHandler(User user);
		public event OnAcceptLoginSuccessHandler AcceptLoginSuccess;

		/// <summary>
		/// Flipped after every exception from User.Login. Starting true, the first failure shows a
		/// message and sets it false, the second shows nothing and sets it true, and the third
		/// shows a message again.
		/// </summary>
		private bool _ShowError = true;

		private DevExpress.XtraEditors.SimpleButton btnLoginLogout;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private DevExpress.XtraEditors.SimpleButton btnShowThietLap;
		private DevExpress.XtraEditors.CheckEdit chkRememberIDPass;
		private DevExpress.XtraEditors.CheckEdit chkAutoLogin;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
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
		public System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtPassword;

		
		public UcDangNhap()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Login passes this and Password straight to User.Login, so a caller can set both from
		/// code and call Login without anything being typed.
		/// </summary>
		public string UserName
		{
			get
			{
				return txtUserName.Text;
			}
			set
			{
				txtUserName.Text = value;
			}
		}
		public string Password
		{
			get
			{
				return txtPassword.Text;
			}
			set
			{
				txtPassword.Text = value;
			}
		}
		/// <summary>
		/// Ctrl+L and Ctrl+D call Login directly. Return goes through btnLoginLogout_Click, so it
		/// logs out when a user is already set and also closes the progress bar. Every key, handled
		/// or not, still reaches base.ProcessCmdKey. An exception is logged and the key is reported
		/// as unhandled by returning false.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				switch (keyData)
				{
					case Keys.L | Keys.Control:
					case Keys.D | Keys.Control:
						Login();
						break;
					case Keys.Return:
						btnLoginLogout_Click(null, null);
						break;
					case Keys.F1:
						CommonLib.ShowHelp(this.Name);
						break;
					case Keys.A | Keys.Alt | Keys.Control | Keys.Shift://Mở form chỉnh sửa lưới động cho developer
						FrmEditThongSoAnChoDeveloper frmEditThongSoAn = new FrmEditThongSoAnChoDeveloper();
						frmEditThongSoAn.Show();
						break;
					case Keys.C | Keys.Shift | Keys.Control | Keys.Alt://Mở form cấu hình database
						BasicForms.FrmCauHinhCoSoDuLieu frmCauHinhDatabase = new BasicForms.FrmCauHinhCoSoDuLieu();
						frmCauHinhDatabase.Show();
						break;
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
				return false;
			}
		}
		#region Event Handlers

		/// <summary>
		/// Saved credentials are restored only when HeThong exists and RememberIDPass is true;
		/// AutoLogin is copied from the file only in that case.
		/// </summary>
		private void UcDangNhap_Load(object sender, System.EventArgs e)
		{
			grpThongSo.Visible = false;
			if (LocalSettings.HeThong!=null&&LocalSettings.HeThong.RememberIDPass==true)
			{
				txtPassword.Text = LocalSettings.HeThong.Password;
				txtUserName.Text = LocalSettings.HeThong.TenTruyCap;
				chkRememberIDPass.Checked = true;
				chkAutoLogin.Checked = LocalSettings.HeThong.AutoLogin;
			}
			txtUserName.Focus();
			btnLoginLogout.Focus(); //do phải xử lý sự kiện KeyPress cho sUserName và sPassword nên khi đang tập trung đó vào bắt enter sẽ lỗi => enter sẽ bị ăn
		}

		private void txtUserName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

		}

		private void txtPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

		}

		/// <summary>
		/// Auto login is available only while credentials are remembered: unchecking remember also
		/// clears and disables it.
		/// </summary>
		private void chkRememberIDPass_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!chkRememberIDPass.Checked)
				chkAutoLogin.Checked = false;
			chkAutoLogin.Enabled = chkRememberIDPass.Checked;
		}


		/// <summary>
		/// Opening the group reloads the database list from the current LocalSettings.ConnectString
		/// each time; closing it just hides it.
		/// </summary>
		private void btnShowThietLap_Click(object sender, System.EventArgs e)
		{
			if (grpThongSo.Visible)
				grpThongSo.Visible = false;
			else
			{
				grpThongSo.Visible = true;
				FillDBListToCombo(LocalSettings.ConnectString);
			}
		}

		/// <summary>
		/// With a user set, the button clears User.CurUser, relabels itself and returns without
		/// calling Login.
		/// </summary>
		private void btnLoginLogout_Click(object sender, System.EventArgs e)
		{
			if (User.CurUser != null)
			{
				User.CurUser = null;
				SetGUI();
				return;
			}
			Login();
			// Closes a progress bar that is still showing, checked through
			// FrmProgressBar.ShowProgressBar.
			if (BasicForms.FrmProgressBar.ShowProgressBar)
				BasicForms.FrmProgressBar.FinishShowProgress();
		}

		/// <summary>
		/// Runs on every repaint. It creates HeThong if it is missing. Otherwise it fills the boxes
		/// from HeThong only while the server, database and account boxes are all empty, so values
		/// the user has typed survive later repaints.
		/// </summary>
		private void grpThongSo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		    SqlConnection con = new SqlConnection(LocalSettings.ConnectString);

		    if (LocalSettings.HeThong == null)
		    {
		        LocalSettings.HeThong = new LocalSettings();
		    }
		    else
		    {
			    if (tbxSQLServer.Text == "" && cmbTenCSDL.Text == "" && tbxDBUserName.Text == "")
			    {
				    cmbTenCSDL.EditValue = LocalSettings.HeThong.DB_Name;
				    tbxDBPassword.Text = LocalSettings.HeThong.DB_PASS;
				    tbxDBUserName.Text = LocalSettings.HeThong.DB_UID;
				    tbxSQLServer.Text  = LocalSettings.HeThong.DB_Server;
				    txtConnString.Text = LocalSettings.HeThong.DB_ConnectionString;
			    }
		    }
		}

		/// <summary>
		/// Typed settings are saved only after CauHinhOK opens a connection with them. They are
		/// written to file before the restart prompt, so they are kept even if the user answers No.
		/// </summary>
		private void btnCheckConnectionInfo_Click(object sender, System.EventArgs e)
		{
			//Kiểm tra để đảm bảo cấu hình đúng
			if (CauHinhOK())
			{
				//Set value
				LocalSettings.HeThong.DB_Name = cmbTenCSDL.Text.Trim();
				LocalSettings.HeThong.DB_PASS = tbxDBPassword.Text;
				LocalSettings.HeThong.DB_UID = tbxDBUserName.Text.Trim();
				LocalSettings.HeThong.DB_Server = tbxSQLServer.Text.Trim();
				LocalSettings.HeThong.DB_ConnectionString = txtConnString.Text;
				LocalSettings.HeThong.Save2File();
                if (MessageBox.Show("Kết nối thành công đến cơ sở dữ liệu.\n" +
					"Phần mềm cần khởi động lại để kết nối với thông số vừa thay đổi\n" +
					".Bạn có muốn khởi động lại không?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					//Restart the applicatiion
					Application.Restart();
					grpThongSo.Visible = false;
				}
			}
            else
                MessageBox.Show("Không thể tạo kết nối tới cơ sở dữ liệu. Bạn hãy xem lại những thông tin hệ thống.");
        }
		/// <summary>
		/// Builds the connection string from the boxes, adding an initial catalog only when a
		/// database is chosen, and returns whether Open succeeds. Example: server " srv ", database
		/// "db" and account "u1" give "Data Source=srv;initial catalog=db;User
		/// ID=u1;PWD=…;Connection Timeout=5". The progress bar is closed on both the true and false
		/// paths.
		/// </summary>
		private bool CauHinhOK()
		{
			BasicForms.FrmProgressBar.StartShowProgress();
			using (SqlConnection sqlConn = new SqlConnection())
			{

				if (cmbTenCSDL.Text != "")
					sqlConn.ConnectionString = "Data Source=" + tbxSQLServer.Text.Trim() +
                        ";initial catalog=" + cmbTenCSDL.Text.Trim() + ";User ID=" + tbxDBUserName.Text.Trim() + ";PWD=" + tbxDBPassword.Text;
				else
					sqlConn.ConnectionString = "Data Source=" + tbxSQLServer.Text.Trim() + ";User ID=" + tbxDBUserName.Text.Trim() + ";PWD=" + tbxDBPassword.Text;


				// A five-second limit keeps an unreachable server from holding the UI for the
				// default wait.
				sqlConn.ConnectionString += ";Connection Timeout=5";
				try
				{

					sqlConn.Open();

				}
				catch (Exception)
				{
					BasicForms.FrmProgressBar.FinishShowProgress();
					return false;
				}
				finally
				{
					// The finally block runs even after return false, and closes only a connection
					// that actually opened.
					if (sqlConn.State == ConnectionState.Open) sqlConn.Close();
				}
			}
			BasicForms.FrmProgressBar.FinishShowProgress();
			return true;
		}

	    /// <summary>
	    /// Loops until the stored SerialKey matches one of two keys built with CommonLib.MaHoaMD5,
	    /// or until the user does not confirm FrmSerial. The key ending in "C" is built from the
	    /// machine's MAC-based ID and is accepted without a date check. The key ending in "B" is
	    /// built from Config.TenDoanhNghiep and is accepted only while CommonLib.GetSystemDateTime
	    /// is not past HeThong.HanSuDung. HeThong.SerialKey is reread on each pass.
	    /// </summary>
	    private bool CheckLicence()
	    {
	        try
	        {
	            while (true)
	            {
                    string SerialKey = LocalSettings.HeThong.SerialKey;

                    //Active vô hạn
                    string SerialKeyMaxActive = CommonLib.MaHoaMD5("Accounting" + CommonLib.MaHoaMD5("Accounting" + CommonLib.GetMacAddressID())) + "C";
                    if (SerialKey == SerialKeyMaxActive) return true;

                    //Active check theo hạn sử dụng
                    string SerialKeyDeadLine = CommonLib.MaHoaMD5("Accounting" + Config.TenDoanhNghiep) + "B";
			
				    if (SerialKey == SerialKeyDeadLine)
				    {
					    if (CommonLib.GetSystemDateTime() > LocalSettings.HeThong.HanSuDung)
					    {
						    MessageBox.Show("Sản phẩm đã hết hạn sử dụng");
						    return false;
					    }
					    else
						    return true;
				    }

				    BasicForms.FrmSerial frmSerial = new BasicForms.FrmSerial();
				    if (frmSerial.ShowDialog() != DialogResult.OK)
					    return false;
			    }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
	    }
        /// <summary>
        /// Hàm public để có thể gọi hàm Login từ ngoài vì 1 số form cần login trong code, get permission ko tác dụng với những khu vực như đại lý
        /// </summary>
	    public void Login()
		{
			// With a user already logged in, only the button label is refreshed. Otherwise an
			// empty user name stops early. Credentials are saved before connecting, and a failure
			// while saving is logged without stopping the login.
			try
			{
				if (User.CurUser == null)
				{
					if (txtUserName.Text == "")
					{
						MessageBox.Show("Tên truy cập không được để trống");
						txtUserName.Focus();
						return;
					}
					try
					{
                      
						//Lưu Tên truy cập và mật khẩu vào file config để xử dụng cho lần truy cập sau
						if (chkRememberIDPass.Checked)
						{
							// When remembered, the name and password are stored both as saved
							// credentials and as the current ones.
							LocalSettings.HeThong.TenTruyCap = txtUserName.Text.Trim();
							LocalSettings.HeThong.Password = txtPassword.Text;
							LocalSettings.HeThong.TenTruyCapHienTai = txtUserName.Text.Trim();
							LocalSettings.HeThong.PasswordHienTai = txtPassword.Text;
                            
							LocalSettings.HeThong.RememberIDPass = true;
							LocalSettings.HeThong.AutoLogin = chkAutoLogin.Checked;
							LocalSettings.HeThong.Save2File();
                      
						}
						else
						{
							// When not remembered, the saved credentials are blanked, but the
							// current name and password are still kept in HeThong and written to
							// file.
							LocalSettings.HeThong.TenTruyCap = "";
							LocalSettings.HeThong.Password = "";
							LocalSettings.HeThong.TenTruyCapHienTai = txtUserName.Text.Trim();
							LocalSettings.HeThong.PasswordHienTai = txtPassword.Text;
							LocalSettings.HeThong.RememberIDPass = false;
							LocalSettings.HeThong.AutoLogin = false;
							LocalSettings.HeThong.Save2File();
						}
						LocalSettings.CreateConnectionFile();
					}
					catch (Exception ex)
					{
						BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
					}
					try
					{
						SqlConnection sqlConn = new SqlConnection(LocalSettings.ConnectString);
					
						try
						{
							if (sqlConn.State == ConnectionState.Open) sqlConn.Close();
							// Opening the connection first separates a database failure, reported
							// as a connection error, from a failed User.Login, reported with its
							// own message.
							sqlConn.Open();
							Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
							try{
								// The result becomes the shared current user. A null result leaves
								// nobody logged in and shows no message here.
								User.CurUser = User.Login(UserName, Password);

								if (User.CurUser != null)
								{
									if(AcceptLoginSuccess!= null)
										AcceptLoginSuccess(User.CurUser);
	                                // When Config requires it, the user picks from
	                                // FrmChonKhoLogin. Cancelling leaves KhoIDSelected and
	                                // AllowChangeKho unchanged.
	                                if (Config.BatBuocChonKhoKhiLogin == BatBuocChonKhoKhiLogin.DuocPhep )
									{
	                                    FrmChonKhoLogin frm = new FrmChonKhoLogin();
	                                    if (frm.ShowDialog() == DialogResult.OK)
	                                    {
	                                        Guid khoIDSelected = frm._KhoIDSelected;
	                                        LocalSettings.KhoIDSelected = khoIDSelected;
	                                        LocalSettings.AllowChangeKho = false;
	                                    }
									}
								}
							}
							catch (Exception ex)
							{
								if (_ShowError) MessageBox.Show(ex.Message, "Lỗi đăng nhập");
								_ShowError = !_ShowError;
							}
						}
						catch (Exception)
						{
							MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu",@"Lỗi đăng nhập");
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, @"Lỗi đăng nhập");
					}
				}
				// The button is relabelled only while the control is visible. Calling Login from
				// code on a hidden control leaves the label unchanged until SetGUI runs again.
				if (Visible) SetGUI();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		/// <summary>
		/// The label follows User.CurUser, the same value btnLoginLogout_Click checks to decide
		/// between logging in and out.
		/// </summary>
		private void SetGUI()
		{
			if (User.CurUser != null)
			{
				btnLoginLogout.Text = @"Đăng xuất";
			}
			else
			{
				btnLoginLogout.Text = @"Đăng nhập";
			}
		}
		/// <summary>
		/// Each mouse press relists databases using the server and account boxes without an initial
		/// catalog. Failures are swallowed, so the box keeps its previous list.
		/// </summary>
		private void cmbTenCSDL_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			using (SqlConnection sqlConn = new SqlConnection())
			{
				sqlConn.ConnectionString = "Data Source=" + tbxSQLServer.Text.Trim() + ";User ID=" + tbxDBUserName.Text.Trim() + ";PWD=" + tbxDBPassword.Text;

				sqlConn.ConnectionString += ";Connection Timeout=5";
				try
				{
					FillDBListToCombo(sqlConn.ConnectionString);
				}
				catch (Exception)
				{
				}
				finally
				{
					if (sqlConn.State == ConnectionState.Open) sqlConn.Close();
				}
			}
		}

		private void tbxSQLServer_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The box pastes Ctrl+V by itself unless its shortcuts are off
			if (e.KeyData == (Keys.Control | Keys.V) && !(sender as TextBox).ShortcutsEnabled)
				(sender as TextBox).Paste();
		}
		
		/// <summary>
		/// Lists every database on the server and runs sp_helpuser in each one. It tags the
		/// returned rows with the database name and keeps the rows where the account is db_owner. A
		/// database whose sp_helpuser fails is skipped. Any other failure leaves the combo
		/// unchanged, including no matching rows, where CopyToDataTable throws. The progress bar is
		/// closed in every case.
		/// </summary>
		private void FillDBListToCombo(string connection)
		{
			SqlConnection conn = new SqlConnection(connection);
			try
			{
				conn.Open();
				SqlCommand cmd = conn.CreateCommand();

				string userName = "";
				#region Lấy tên tài khoản
				try
				{
					// A blank account box falls back to the saved DB_UID, so the filter still has
					// an account to match.
					if (tbxDBUserName.Text.Trim() != "")
						userName = tbxDBUserName.Text.Trim();
					else
						userName = LocalSettings.HeThong.DB_UID;
				}
				catch (Exception)
				{
				}
				#endregion

				#region Lấy list tên CSDL mà user đó vào được

				DataTable dtLoginInfo = new DataTable();
				DataTable dtDatabase = CommonLib.GetDataBySql("SELECT Name DBName FROM master.dbo.sysdatabases ORDER BY Name", connection);
				foreach (DataRow drDatabase in dtDatabase.Rows)
				{
					// Closing brackets are doubled so the name stays inside the brackets: a
					// database named "a]b" becomes "[a]]b]".
					string sSQL = string.Format("USE [{0}] \nExecute sp_helpuser ", drDatabase["DBName"].ToString().Replace("]", "]]"));
					try
					{
						DataTable dt = CommonLib.GetDataBySql(sSQL, connection);

						dt.Columns.Add("DBName", typeof(string));
						foreach (DataRow drInfo in dt.Rows)
						{
							drInfo["DBName"] = drDatabase["DBName"].ToString();
						}
						// Merge appends each database's rows to one table, and that table is what
						// the filter below searches.
						dtLoginInfo.Merge(dt);
					}
					catch (Exception)
					{
					}
				}
				// Quotes are doubled for the DataTable filter syntax, so an account "a'b" is
				// matched as 'a''b'.
				string sWhere = string.Format("LoginName = '{0}' AND RoleName = 'db_owner' ", (userName ?? "").Replace("'", "''"));
				DataRow[] dr = dtLoginInfo.Select(sWhere);

				cmbTenCSDL.DataSource = dr.CopyToDataTable().DefaultView;
				cmbTenCSDL.ValueColumn = "DBName";
				cmbTenCSDL.AddVisibleColumn("DBName", "Tên CSDL");
				cmbTenCSDL.DisplayColumn = "DBName";
				// Cleared so no database is preselected after the list is reloaded.
				cmbTenCSDL.EditValue = null;
				#endregion
			}
			catch(Exception)
			{
			}
			finally
			{
				BasicForms.FrmProgressBar.FinishShowProgress();
				if (conn.State == ConnectionState.Open) conn.Close();
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Builds the layout. grpThongSo is created visible here, and UcDangNhap_Load hides it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDangNhap));
			this.btnLoginLogout = new DevExpress.XtraEditors.SimpleButton();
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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.panelNotUseConString.SuspendLayout();
			this.panelUseConString.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkRememberIDPass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoLogin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpThongSo)).BeginInit();
			this.grpThongSo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnLoginLogout
			// 
			this.btnLoginLogout.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnLoginLogout.Location = new System.Drawing.Point(402, 338);
			this.btnLoginLogout.Name = "btnLoginLogout";
			this.btnLoginLogout.Size = new System.Drawing.Size(75, 23);
			this.btnLoginLogout.TabIndex = 109;
			this.btnLoginLogout.TabStop = false;
			this.btnLoginLogout.Text = "Đăng &nhập";
			this.btnLoginLogout.Click += new System.EventHandler(this.btnLoginLogout_Click);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(399, 197);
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
			this.label3.Location = new System.Drawing.Point(399, 244);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 16);
			this.label3.TabIndex = 104;
			this.label3.Text = "Mật khẩu";
			// 
			// btnShowThietLap
			// 
			this.btnShowThietLap.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnShowThietLap.Location = new System.Drawing.Point(543, 338);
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
			this.cmbTenCSDL.TabIndex = 115;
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
			this.tbxSQLServer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxSQLServer_KeyUp);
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
			this.chkRememberIDPass.Location = new System.Drawing.Point(402, 290);
			this.chkRememberIDPass.Name = "chkRememberIDPass";
			this.chkRememberIDPass.Properties.Caption = "Lưu tài khoản";
			this.chkRememberIDPass.Size = new System.Drawing.Size(140, 19);
			this.chkRememberIDPass.TabIndex = 107;
			this.chkRememberIDPass.CheckedChanged += new System.EventHandler(this.chkRememberIDPass_CheckedChanged);
			// 
			// chkAutoLogin
			// 
			this.chkAutoLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.chkAutoLogin.Location = new System.Drawing.Point(402, 313);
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
			this.grpThongSo.Location = new System.Drawing.Point(360, 372);
			this.grpThongSo.Name = "grpThongSo";
			this.grpThongSo.Size = new System.Drawing.Size(305, 180);
			this.grpThongSo.TabIndex = 111;
			this.grpThongSo.Text = "Thông số kết nối";
			this.grpThongSo.Paint += new System.Windows.Forms.PaintEventHandler(this.grpThongSo_Paint);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(362, 91);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(305, 82);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 113;
			this.pictureBox1.TabStop = false;
			// 
			// txtUserName
			// 
			this.txtUserName.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtUserName.Location = new System.Drawing.Point(402, 218);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(216, 20);
			this.txtUserName.TabIndex = 105;
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtPassword.Location = new System.Drawing.Point(402, 264);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '●';
			this.txtPassword.Size = new System.Drawing.Size(216, 20);
			this.txtPassword.TabIndex = 106;
			// 
			// UcDangNhap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.chkAutoLogin);
			this.Controls.Add(this.chkRememberIDPass);
			this.Controls.Add(this.btnShowThietLap);
			this.Controls.Add(this.btnLoginLogout);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.grpThongSo);
			this.Name = "UcDangNhap";
			this.Size = new System.Drawing.Size(1024, 587);
			this.Load += new System.EventHandler(this.UcDangNhap_Load);
			this.panelNotUseConString.ResumeLayout(false);
			this.panelNotUseConString.PerformLayout();
			this.panelUseConString.ResumeLayout(false);
			this.panelUseConString.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkRememberIDPass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoLogin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpThongSo)).EndInit();
			this.grpThongSo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

	}
}
