// Job: a sale at the member till (BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien, as FrmEditHoaDonBanLe1366x768
// opens it for its store) where the customer pays partly with reward points, each point worth
// Config.SoTienDuoc1Diem: the points count as cash in the underpayment check and in the change shown, and
// deselecting the member takes the points off the sale again. At the offline member till
// (FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline) a card code typed into the member box is looked up. A new sale
// at the member till is saved.
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Xunit;

namespace Tests
{
    public class MemberTill1366x768Tests
    {
        [Fact]
        public void RedeemedPointsCountAsCashAtTheMemberTillAndGoWithTheMember()
        {
            Program.LogInAsAdministrator();
            decimal moiDiem = Config.SoTienDuoc1Diem;
            Config.SoTienDuoc1Diem = 1000m;
            var f = new BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                // the member picked has 50 points
                typeof(BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien).GetField("_DiemTichLuy", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, 50m);
                var tong = Ui.Find<TextEdit>(f, "txtTongSoTien");
                var tra = Ui.Find<TextEdit>(f, "txtSoTienTraLai");
                var nhan = Ui.Find<Control>(f, "lblTienThua");
                tong.EditValue = 100000m;
                Ui.Find<TextEdit>(f, "txtSoTienKhachDua").EditValue = 80000m;
                Ui.Find<CheckBox>(f, "chkTruDiem").Checked = true;
                Assert.Empty(Ui.Answer(() => Ui.Find<TextEdit>(f, "txtDiemTruThuong").EditValue = 20m));

                // 80000 in cash and 20 points of 1000 pay 100000 in full
                var check = typeof(BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien).GetMethod("CheckTienThuaThieu", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True((bool)check.Invoke(f, null));

                // the total drops to 90000: 10000 change
                tong.EditValue = 90000m;
                Assert.Equal("Tiền thừa", nhan.Text.Trim());
                Assert.Equal(10000m, Convert.ToDecimal(tra.EditValue));

                // the member is deselected: the points go, 10000 is still owed
                Assert.Empty(Ui.Answer(Ui.Find<Button>(f, "btnBoChon").PerformClick));
                Assert.False(Ui.Find<CheckBox>(f, "chkTruDiem").Checked);
                Assert.Equal(0m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtDiemTruThuong").EditValue));
                Assert.Equal("Tiền thiếu", nhan.Text.Trim());
                Assert.Equal(10000m, Convert.ToDecimal(tra.EditValue));
                Assert.False((bool)check.Invoke(f, null));
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
                Config.SoTienDuoc1Diem = moiDiem;
            }
        }

        [Fact]
        public void NewSaleAtTheMemberTillIsSaved()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("TVM-01", "Trà xanh", 50000m, "ChietKhauBanLe", 0m);
            Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            var f = new BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                Assert.Empty(Ui.Answer(() => Ui.Scan(f, "TVM-01")));
                Ui.Settle(f, 12, 100);
                Ui.Type(f, "txtSoTienKhachDua", "50000");
                string so = Ui.Find<Control>(f, "txtSo").Text;
                Assert.Empty(Ui.Press(f, "btnSave"));
                Assert.Equal(50000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE So = @So AND LoaiChungTuID = @Loai",
                    "@So", so, "@Loai", Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID)));
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
            }
        }

        [Fact]
        public void CardCodeTypedAtTheOfflineMemberTillFindsTheMember()
        {
            Program.LogInAsAdministrator();
            Guid hang = Guid.NewGuid();
            Db.Scalar("INSERT INTO A0_DMHangThe (ID, PhanTramCK, Ma, Ten) VALUES (@ID, 5, 'TVB', N'Thẻ bạc')", "@ID", hang);
            Db.Scalar("INSERT INTO A0_DMThanhVien (HangTheID, MaThe, HoTen, DienThoai) VALUES (@H, 'TVB-001', N'Trần Thị Bích', '0912000001')", "@H", hang);
            var f = new BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                Ui.Field<Control>(Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbTheThanhVien"), "popupList").Text = "TVB-001";
                Assert.Empty(Ui.Press(f, "btnTimTheThanhVien"));
                Assert.Equal("Mã thẻ: TVB-001", Ui.Find<Control>(f, "lblMaThe").Text);
                Assert.Equal("Họ tên: Trần Thị Bích", Ui.Find<Control>(f, "lblHoTen").Text);
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
            }
        }
    }
}
