using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Hộp đăng nhập: nhập tên truy cập và mật khẩu; người gọi đăng nhập bằng UserName, Password
    /// khi hộp trả về DialogResult.OK. Tên truy cập được nhớ lại nếu chọn Ghi nhớ.
    /// </summary>
    public partial class FrmLogin : FrmOKCancel
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        public string UserName
        {
            get { return txtUserName.Text.Trim(); }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            LocalSettings ht = LocalSettings.HeThong;
            chkGhiNho.Checked = ht.RememberIDPass;
            if (ht.RememberIDPass)
                txtUserName.Text = ht.TenTruyCap ?? "";
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtUserName.Text.Trim() == "")
                {
                    FrmWarning.Show("Thông báo", "Tên truy cập không được để trống");
                    txtUserName.Focus();
                    return;
                }
                LocalSettings ht = LocalSettings.HeThong;
                ht.RememberIDPass = chkGhiNho.Checked;
                ht.TenTruyCap = chkGhiNho.Checked ? txtUserName.Text.Trim() : "";
                ht.Save2File();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
