// Job: the automatic closing of a day (KeToanTongHop.FrmEditPhieuKetChuyenTuDong, from the list the ribbon's
// "Phiếu kết chuyển" opens, its "Thêm" button). Today a purchase and a sale of goods (cost of goods posted by
// the program on 632, which has the child 6321) and a journal voucher of an expense are posted; the closing
// voucher then closes every balance the closing rules name, wherever the postings sit, into 911 and the result
// into 4212, with converted amounts: afterwards those accounts hold nothing and 4212 holds the result. The
// other jobs of the day post too, so what is expected is worked out from the balances before the closing.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class ClosingEntriesTests
    {
        // The accounts the shipped closing rules (KetChuyen) close, parents and children.
        static readonly string[] Closed = { "511", "5111", "5112", "5113", "515", "521", "5211", "5212", "5213", "632", "6321", "635", "641", "642", "711", "811", "821", "911" };

        /// <summary>Debit minus credit of the account itself at the end of today, by the program's balance routine.</summary>
        static decimal Balance(string soHieu)
        {
            using (var cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SoDuTaiKhoan sd = SoDuTaiKhoan.CalculateSoDuTheoTungTaiKhoanSauBuTru(cn.CreateCommand(), DateTime.Today.AddDays(1).AddSeconds(-1), Db.Account(soHieu));
                return sd.DuNo - sd.DuCo;
            }
        }

        [Fact]
        public void AutomaticClosingOfTheDayClosesRevenueCostOfGoodsAndExpensesIntoTheResult()
        {
            Program.LogInAsAdministratorThisYear();
            Guid ncc = Db.NewSupplier("KC-NCC", "Công ty Dược Kết Chuyển"), hang = Db.NewGoods("KC-HANG", "Vitamin E 400", 110000m, "GiaBanHienTai", 110000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khachLe = Db.WalkInCustomer();

            // 5 bought at 110000 less 20 % (88000), 3 sold at 110000: revenue 330000, cost of goods 264000 on 632
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang"), ban = Program.NewVoucher("HoaDonBanHang"), keToan = Program.NewVoucher("PhieuKeToan");
            Assert.Empty(Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc }, new object[] { "VatTuHangHoa1ID", hang, "Value1", 5m, "Value8", 20m }));
            Assert.Empty(Ui.Post(ban, new BanHang.FrmEditHoaDonBanHang(ban), new object[] { "cmbDoiTuong", khachLe }, new object[] { "VatTuHangHoa1ID", hang, "Value1", 3m, "Value8", 0m }));
            Assert.Empty(Ui.Post(keToan, new KeToanTongHop.FrmEditPhieuKeToan(keToan), new object[] { "cmbDoiTuong", khachLe, "cmbLyDo", "Chi phí văn phòng" },
                new object[] { "TaiKhoan1ID", Db.Account("642"), "TaiKhoan2ID", Db.Account("1111"), "Value1", 45000m }));
            Assert.Equal(264000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(GiaTriQuyDoi) FROM ButToan WHERE ChungTuID = @ID AND TaiKhoanNoID = @TK",
                "@ID", ban.ChungTuID, "@TK", Db.Account("632"))));

            Dictionary<string, decimal> before = Closed.Concat(new[] { "4212" }).ToDictionary(a => a, Balance);

            // the list, "Thêm": the new voucher works out its lines when it opens; "Lưu" posts it
            KeToanTongHop.FrmEditPhieuKetChuyenTuDong f;
            using (var list = new KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong())
            {
                Assert.Empty(Ui.Answer(list.Show));
                Assert.Empty(Ui.Answer(Ui.BarButton(list, "barButtonItemNew").PerformClick));
                f = Application.OpenForms.OfType<KeToanTongHop.FrmEditPhieuKetChuyenTuDong>().Last();
            }
            using (f)
            {
                Ui.Settle(f);
                Assert.Empty(Ui.Press(f, "btnSaveLedger"));
            }
            Guid id = Ui.Field<ChungTu>(f, "_ChungTu").ChungTuID;
            Assert.NotEqual(Guid.Empty, id);

            // each line converted at the booking currency's rate; nothing is left on the closed accounts, 632 too
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM ButToan WHERE ChungTuID = @ID AND (TyGia <> 1 OR GiaTriQuyDoi <> GiaTri)", "@ID", id));
            foreach (string a in Closed)
                Assert.True(Balance(a) == 0m, a + " still holds " + Balance(a));
            // the result: what the top accounts held (a balance takes in the accounts under it)
            Assert.Equal(before["4212"] + Closed.Where(a => DanhMucTaiKhoan.Instance.GetBySoHieu(a).TaiKhoanCha == null).Sum(a => before[a]), Balance("4212"));
        }
    }
}
