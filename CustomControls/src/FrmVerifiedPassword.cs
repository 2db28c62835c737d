using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Password confirmation asked by the retail screens before a protected action (removing
    /// lines, discarding a bill). The typed password is checked against the stored password of
    /// the logged-in user (CustomSecurity.User.CurUser); the dialog closes with DialogResult.OK
    /// only when it matches, and with Cancel when the user gives up.
    /// </summary>
    public partial class FrmVerifiedPassword : DevExpress.XtraEditors.XtraForm
    {
        public FrmVerifiedPassword()
        {
            InitializeComponent();
        }

        private void FrmVerifiedPassword_Load(object sender, EventArgs e)
        {
            CustomSecurity.User curUser = CustomSecurity.User.CurUser;
            if (curUser != null)
                lblNguoiDung.Text = "Người dùng: " + curUser.UserName;
            txtMatKhau.Focus();
        }

        /// <summary>
        /// Reads the current user's stored password from table [User] and compares it with the
        /// typed one (the table keeps the password as typed, as User.Login compares it).
        /// </summary>
        private bool KiemTraMatKhau(string matKhau)
        {
            CustomSecurity.User curUser = CustomSecurity.User.CurUser;
            if (curUser == null)
                return false;
            using (SqlConnection sqlConnection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString))
            {
                sqlConnection.Open();
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = "SELECT Password FROM [User] WHERE ID = @ID";
                cmd.Parameters.AddWithValue("@ID", curUser.ID);
                object storedPassword = cmd.ExecuteScalar();
                string matKhauLuu = storedPassword is string ? (string)storedPassword : "";
                return string.Equals(matKhauLuu, matKhau ?? "", StringComparison.Ordinal);
            }
        }

        private void btnDongY_Click(object sender, EventArgs e)
        {
            try
            {
                if (KiemTraMatKhau(txtMatKhau.Text))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("Mật khẩu không đúng.", "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMatKhau.Text = "";
                    txtMatKhau.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnHuy_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
