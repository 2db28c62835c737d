// Job: the program's login (CustomSecurity.User.Login, which the login panel calls) against the
// database made from Database/: the administrator logs in with his roles, a wrong password is refused.
using System.Linq;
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
    }
}
