// Job: the login panel (Portal1.PhanHe.UcDangNhap) after "Thiết lập", which lists the databases the user owns by
// running USE [db] and sp_helpuser in each one on pooled connections: admin/admin then logs in at the first try,
// because a pooled connection taken again is back in the database of its login.
using System.Windows.Forms;
using CustomSecurity;
using Portal1.PhanHe;
using Xunit;

namespace Tests
{
    public class ConnectionResetTests
    {
        [Fact]
        public void LoginAfterThietLapSucceedsAtTheFirstTry()
        {
            Program.UseStandIn();
            User.CurUser = null;
            using (var form = new Form())
            {
                var uc = new UcDangNhap();
                form.Controls.Add(uc);
                form.Show();
                Ui.Press(uc, "btnShowThietLap");
                Ui.Type(uc, "txtUserName", "admin");
                Ui.Type(uc, "txtPassword", "admin");
                Assert.Empty(Ui.Press(uc, "btnLoginLogout"));
                Assert.Equal("admin", User.CurUser.UserName);
            }
        }
    }
}
