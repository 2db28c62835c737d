// Job: the program's login (CustomSecurity.User.Login, which the login panel calls) against the
// database made from Database/: the administrator logs in with his roles, a wrong password is refused.
// In the login panel's connection settings, a server name pasted with Ctrl+V is pasted once.
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CustomSecurity;
using GeneralLibs;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void AdministratorLogsInAndAWrongPasswordIsRefused()
        {
            Program.UseStandIn();
            User user = User.Login("admin", "admin");
            Assert.Equal("admin", user.UserName);
            Assert.Contains(user.RoleList.Values.Cast<Role>(), r => r.Name == "Admin");

            CustomException refused = Assert.Throws<CustomException>(() => User.Login("admin", "wrong"));
            Assert.Equal(ExceptionType.InvalidInputInfo, refused.ExceptionType);
        }

        [Fact]
        public void ServerNamePastedWithCtrlVIsPastedOnce()
        {
            Program.UseStandIn();
            using (var f = new Form { Width = 500, Height = 400 })
            {
                f.Controls.Add(new Portal1.PhanHe.UcDangNhap());
                f.Show();
                Ui.Settle(f, 5);
                Ui.Press(f, "btnShowThietLap");
                Ui.Settle(f, 5);
                var box = Ui.Find<TextBox>(f, "tbxSQLServer");
                box.Text = "";
                box.Focus();
                Clipboard.SetText("SRV01");
                // Ctrl+V pressed on the X server's keyboard, V let go before Ctrl
                foreach (string keys in new[] { "windowfocus --sync " + f.Handle, "keydown ctrl keydown v keyup v keyup ctrl" })
                    for (var p = Process.Start("xdotool", keys); !p.HasExited; ) Ui.Settle(f, 1);
                Ui.Settle(f, 20);
                Assert.Equal("SRV01", box.Text);
            }
        }
    }
}
