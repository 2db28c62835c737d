/*
 * A fixed-size login dialog laid out in code that prefills the user name from
 * LocalSettings.HeThong.TenTruyCap and, on Đăng nhập or Enter, passes both boxes to User.Login. A
 * successful login stores the returned user in User.CurUser and sets DialogResult to OK. A
 * CustomException keeps the dialog open for a new password, and any other error goes to
 * FrmExceptionNotifier.ShowAndLog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomSecurity;
using GeneralLibs;

namespace SOPStandard
{
    /// <summary>
    /// Hộp đăng nhập: User.Login(tên, mật khẩu) và gán User.CurUser như màn hình đăng nhập của chương trình chính.
    /// </summary>
    public class FrmDangNhap : Form
    {
        private readonly TextBox txtTenTruyCap = new TextBox();
        private readonly TextBox txtMatKhau = new TextBox();
        private readonly Button btnDangNhap = new Button();
        private readonly Button btnThoat = new Button();

        public FrmDangNhap()
        {
            Text = "Đăng nhập - Sổ SOP";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 120);

            Controls.Add(new Label { Text = "Tên truy cập", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Mật khẩu", Location = new Point(12, 45), AutoSize = true });
            txtTenTruyCap.Name = "txtTenTruyCap";
            txtTenTruyCap.SetBounds(100, 12, 185, 20);
            txtMatKhau.Name = "txtMatKhau";
            txtMatKhau.SetBounds(100, 42, 185, 20);
            txtMatKhau.UseSystemPasswordChar = true;
            btnDangNhap.Name = "btnDangNhap";
            btnDangNhap.Text = "Đăng nhập";
            btnDangNhap.SetBounds(100, 80, 90, 25);
            btnDangNhap.Click += btnDangNhap_Click;
            btnThoat.Text = "Thoát";
            btnThoat.SetBounds(195, 80, 90, 25);
            // Thoát and Esc (through CancelButton below) set Cancel without any handler, which
            // ends a modal ShowDialog.
            btnThoat.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtTenTruyCap, txtMatKhau, btnDangNhap, btnThoat });
            AcceptButton = btnDangNhap;
            CancelButton = btnThoat;

            // Only the user name is prefilled; the password box always starts empty.
            txtTenTruyCap.Text = LocalSettings.HeThong.TenTruyCap;
        }

        private void btnDangNhap_Click(object sender, EventArgs e)
        {
            try
            {
                // User.CurUser changes only if Login returns without throwing, and OK is set after
                // that, so a failed login leaves the dialog open.
                User.CurUser = User.Login(txtTenTruyCap.Text, txtMatKhau.Text);
                DialogResult = DialogResult.OK;
            }
            catch (CustomException ex)
            {
                MessageBox.Show(ex.Message, "Đăng nhập");
                // Selecting the password lets the user type straight over it.
                txtMatKhau.SelectAll();
                txtMatKhau.Focus();
            }
            catch (Exception ex)
            {
                // The dialog stays open, and CurUser keeps whatever it held before.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
