// Job: two tills sell at once. Both open on the same next invoice number; the first saves it, so the second's
// "Lưu và in" meets a taken number: its sale is saved under a new number and its receipt is printed. Once at the
// retail counter (BanLe.FrmEditHoaDonBanLe, as the main window opens it), once at the e-invoice counter
// (BanLe.FrmEditHoaDonBanLe_MInvoice, opened by "Thống kê" of the retail counter, against the e-invoice service
// stand-in, whose settings are restored after).
using System;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Xunit;

namespace Tests
{
    public class TakenSaleNumberTests
    {
        [Fact]
        public void AtTheRetailCounterASaleWhoseNumberAnotherTillTookIsSavedAnewAndPrinted()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("TRUNGSO-01", "Bông y tế", 50000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            var f1 = new BanLe.FrmEditHoaDonBanLe();
            var f2 = new BanLe.FrmEditHoaDonBanLe();
            try
            {
                Assert.Empty(Ui.Answer(f1.Show));
                Assert.Empty(Ui.Answer(f2.Show));
                Ui.Settle(f1, 12, 100);
                Ui.Settle(f2, 12, 100);
                SaleIsSavedAnewAndPrinted(f1, f2, "TRUNGSO-01");
            }
            finally
            {
                Ui.Answer(f1.Close, DialogResult.No);
                Ui.Answer(f2.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        [Fact]
        public void AtTheEInvoiceCounterASaleWhoseNumberAnotherTillTookIsSavedAnewAndPrinted()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("TRUNGSO-02", "Gạc vô trùng", 30000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            string link = Config.LinkAPIINvoice, user = LocalSettings.UserNameInvoice, pass = LocalSettings.PasswordInvoice;
            string unit = LocalSettings.HeThong.MaDonViInvoice;
            var counter = new BanLe.FrmEditHoaDonBanLe();
            try
            {
                Config.LinkAPIINvoice = MInvoiceStandIn.Shared.Url;
                LocalSettings.UserNameInvoice = "thungan01";
                LocalSettings.PasswordInvoice = "matkhau";
                LocalSettings.HeThong.MaDonViInvoice = "EINV-TEST";
                Assert.Empty(Ui.Answer(counter.Show));
                Ui.Settle(counter, 12, 100);
                Ui.Press(counter, "btnThongKe");
                Ui.Press(counter, "btnThongKe");
                var tills = Application.OpenForms.OfType<BanLe.FrmEditHoaDonBanLe_MInvoice>().ToArray();
                Assert.Equal(2, tills.Length);
                Ui.Settle(tills[0], 12, 100);
                Ui.Settle(tills[1], 12, 100);
                SaleIsSavedAnewAndPrinted(tills[0], tills[1], "TRUNGSO-02");
            }
            finally
            {
                foreach (var till in Application.OpenForms.OfType<BanLe.FrmEditHoaDonBanLe_MInvoice>().ToArray())
                    Ui.Answer(till.Close, DialogResult.No);
                Ui.Answer(counter.Close, DialogResult.No);
                Config.LinkAPIINvoice = link;
                LocalSettings.UserNameInvoice = user;
                LocalSettings.PasswordInvoice = pass;
                LocalSettings.HeThong.MaDonViInvoice = unit;
                LocalSettings.TokenMInvoice = "";
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        // The first till saves its sale; the second, on the same number, saves and prints its own.
        static void SaleIsSavedAnewAndPrinted(Form first, Form second, string code)
        {
            string so = Ui.Find<Control>(first, "txtSo").Text;
            Assert.Equal(so, Ui.Find<Control>(second, "txtSo").Text);
            Assert.Empty(Ui.Answer(() => Ui.Scan(first, code)));
            Ui.Settle(first, 12, 100);
            Assert.Empty(Ui.Press(first, "btnSave"));
            Ui.Settle(first, 12, 100);

            Assert.Empty(Ui.Answer(() => Ui.Scan(second, code)));
            Ui.Settle(second, 12, 100);
            // the receipt goes to the printer; where none is installed the till says it could not print it
            var told = Ui.Press(second, "btnSaveAndPrint");
            Ui.Settle(second, 12, 100);
            if (new System.Drawing.Printing.PrinterSettings().IsValid) Assert.Empty(told);
            else Assert.StartsWith("Lỗi khi in hóa đơn bán lẻ", Assert.Single(told));
            string soMoi = Ui.Find<Control>(second, "txtSo").Text;
            Assert.NotEqual(so, soMoi);
            Guid loai = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID;
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ChungTu WHERE So = @So AND LoaiChungTuID = @Loai", "@So", so, "@Loai", loai)));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ChungTu WHERE So = @So AND LoaiChungTuID = @Loai", "@So", soMoi, "@Loai", loai)));
        }
    }
}
