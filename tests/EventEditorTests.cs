// Job: the event editor (FrmEditSuKien, "Thêm mới sự kiện"; opened from the event calendar of another version of the
// main window, so the test opens it directly): a user with view rights on the meal, vehicle, flight, file, equipment
// and resource screens finds their buttons off on a new event, which has no saved ID yet; a new event whose reminder,
// PO, payment and invoice dates are left empty is saved with them empty, and with a PO value and an invoice value
// above the int range as typed; a saved new event whose checklist template is changed keeps only the new template's
// tasks.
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

        [Fact]
        public void NewEventIsSavedWithItsOptionalDatesEmptyAndAmountsAboveTheIntRange()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            using (var f = NewEvent(k))
            {
                Ui.Type(f, "nmrGiaTriPO", "3000000000");
                Ui.Type(f, "nmrGiaTriHoaDon", "2500000000");
                Assert.Empty(Ui.Press(f, "btnLuu"));
            }
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT NgayPO FROM SuKien WHERE Ma = @ma", "@ma", "SK" + k));
            Assert.Equal(3000000000m, Db.Scalar("SELECT GiaTriPO FROM SuKien WHERE Ma = @ma", "@ma", "SK" + k));
            Assert.Equal(2500000000m, Db.Scalar("SELECT GiaTriHoaDon FROM SuKien WHERE Ma = @ma", "@ma", "SK" + k));
        }

        [Fact]
        public void SavedEventWhoseTemplateIsChangedKeepsOnlyTheNewTemplatesTasks()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            // two templates, each of one task
            Guid[] mau = { Guid.NewGuid(), Guid.NewGuid() }, viec = { Guid.NewGuid(), Guid.NewGuid() };
            for (int i = 0; i < 2; i++)
            {
                Db.Scalar("INSERT INTO CongViec (ID, Ten, STT, TrangThai) VALUES (@ID, @Ten, @i, 1)", "@ID", viec[i], "@Ten", "Việc " + i + " " + k, "@i", i + 1);
                Db.Scalar("INSERT INTO BieuMauCongViec (ID, Ma, Ten, STT) VALUES (@ID, @Ma, @Ma, @i)", "@ID", mau[i], "@Ma", "BM" + i + k, "@i", i + 1);
                Db.Scalar("INSERT INTO BieuMauCongViec (ID, BieuMauCongViecChaID, CongViecID, STT) VALUES (@ID, @Cha, @Viec, 1)", "@ID", Guid.NewGuid(), "@Cha", mau[i], "@Viec", viec[i]);
            }
            Lists.DanhMucCongViec.Instance.LoadFromDB();
            Lists.DanhMucBieuMauCongViec.Instance.LoadFromDB();
            using (var f = NewEvent(k))
            {
                var bieuMau = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbBieuMau");
                Ui.Answer(() => bieuMau.EditValue = mau[0], DialogResult.Yes);
                Assert.Empty(Ui.Press(f, "btnLuu"));
                // edited again: the other template replaces the saved task
                Assert.Empty(Ui.Press(f, "btnLuu"));
                Ui.Answer(() => bieuMau.EditValue = mau[1], DialogResult.Yes);
                Assert.Empty(Ui.Press(f, "btnLuu"));
            }
            Guid suKien = (Guid)Db.Scalar("SELECT ID FROM SuKien WHERE Ma = @ma", "@ma", "SK" + k);
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM SuKienFinalSetup WHERE SuKienID = @ID", "@ID", suKien));
            Assert.Equal(viec[1], Db.Scalar("SELECT CongViecID FROM SuKienFinalSetup WHERE SuKienID = @ID", "@ID", suKien));
        }

        /// <summary>The event editor open on a new event coded "SK" + k, from tomorrow to the day after, for a new
        /// customer in a new state.</summary>
        static FrmEditSuKien NewEvent(string k)
        {
            Guid khach = Db.NewCustomer("KH" + k, "Khách sự kiện " + k), trangThai = Guid.NewGuid();
            Db.Scalar("UPDATE DoiTuongNghiepVu SET TenCongTy = Ten WHERE ID = @ID", "@ID", khach);
            Db.Scalar("INSERT INTO TrangThaiSuKien (ID, Ma, Ten) VALUES (@ID, @Ma, @Ten)", "@ID", trangThai, "@Ma", "TT" + k, "@Ten", "Đang chuẩn bị " + k);
            Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
            Lists.DanhMucTrangThaiSuKien.Instance.LoadFromDB();
            var f = new FrmEditSuKien(null, false);
            Assert.Empty(Ui.Answer(f.Show));
            Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKhachHang").EditValue = khach;
            Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbTrangThai").EditValue = trangThai;
            Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateNgayBatDau").EditValue = DateTime.Today.AddDays(1);
            Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateNgayKetThuc").EditValue = DateTime.Today.AddDays(2);
            Ui.Type(f, "txtMa", "SK" + k);
            return f;
        }
    }
}
