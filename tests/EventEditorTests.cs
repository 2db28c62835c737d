// Job: the event editor (FrmEditSuKien, "Thêm mới sự kiện"; opened from the event calendar of another version of the
// main window, so the test opens it directly): a user with view rights on the meal, vehicle, flight, file, equipment
// and resource screens finds their buttons off on a new event, which has no saved ID yet.
using System;
using System.Windows.Forms;
using CustomSecurity;
using ListForms;
using Xunit;

namespace Tests
{
    public class EventEditorTests
    {
        static readonly string[] DetailButtons = { "btnBuaAn", "btnLichXe", "btnLichMayBay", "btnUploadFile", "btnTrangThietBiSuDung", "btnNguonLuc" };

        [Fact]
        public void NewEventKeepsItsDetailButtonsOffForAUserWithViewRights()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            // a user whose role may view the event's screens
            Guid role = Guid.NewGuid(), nv = Guid.NewGuid();
            Db.Scalar("INSERT INTO [Role] (ID, Name, Description) VALUES (@ID, @N, N'')", "@ID", role, "@N", "Sự kiện " + k);
            foreach (string ten in new[] { "FrmEditBuaAn", "FrmEditLichXe", "FrmEditLichMayBay", "FrmEditUploadFile", "FrmEditTrangThietBiSuDung", "FrmEditNguonLuc" })
                if (Db.Scalar("SELECT ID FROM [Function] WHERE Name = @N", "@N", ten) == null)
                    Db.Scalar("INSERT INTO [Function] (ID, Name, Description, PosibleRight) VALUES (@ID, @N, @N, 63)", "@ID", Guid.NewGuid(), "@N", ten);
            Db.Scalar("INSERT INTO Role_Function (RoleID, FunctionID, [Right]) SELECT @R, ID, 4 FROM [Function]", "@R", role);
            Db.Scalar("INSERT INTO [User] (ID, UserName, Password, FullName, Disable) VALUES (@ID, @U, N'sk', N'Nhân viên sự kiện', 0)", "@ID", nv, "@U", "sk" + k);
            Db.Scalar("INSERT INTO User_Role (UserID, RoleID) VALUES (@U, @R)", "@U", nv, "@R", role);
            FunctionList.All.LoadFromDB();
            try
            {
                User.CurUser = User.Login("sk" + k, "sk");
                using (var f = new FrmEditSuKien(null, false))
                {
                    Assert.Empty(Ui.Answer(f.Show));
                    foreach (string b in DetailButtons)
                        Assert.False(Ui.Find<Control>(f, b).Enabled, b);
                }
            }
            finally
            {
                Program.LogInAsAdministrator();
            }
        }
    }
}
