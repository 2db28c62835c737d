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
using CustomSecurity;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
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

        static Guid Account(string soHieu)
        {
            return DanhMucTaiKhoan.Instance.GetBySoHieu(soHieu).ID;
        }

        /// <summary>Debit minus credit of the account itself at the end of today, by the program's balance routine.</summary>
        static decimal Balance(string soHieu)
        {
            using (var cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SoDuTaiKhoan sd = SoDuTaiKhoan.CalculateSoDuTheoTungTaiKhoanSauBuTru(cn.CreateCommand(), DateTime.Today.AddDays(1).AddSeconds(-1), Account(soHieu));
                return sd.DuNo - sd.DuCo;
            }
        }

        /// <summary>Enters a voucher in its form as a user does: the drop-downs and texts named, the lines; then "Lưu"
        /// if "Ghi sổ" is not yet enabled, and "Ghi sổ". Nothing may be told to the user.</summary>
        internal static void Post(ChungTu chungTu, Form f, object[] fields, params object[][] lines)
        {
            using (f)
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                for (int i = 0; i < fields.Length; i += 2)
                {
                    if (fields[i + 1] is string) Ui.Type(f, (string)fields[i], (string)fields[i + 1]);
                    else Ui.Find<CustomControls.MultiSearchDropDown>(f, (string)fields[i]).EditValue = fields[i + 1];
                    Ui.Settle(f);
                }
                GridView view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                foreach (object[] line in lines) Assert.Empty(Ui.Answer(() => Ui.AddLine(view, line)));
                Ui.Settle(f);
                var told = Ui.Find<Control>(f, "btnSaveLedger").Enabled ? new List<string>() : Ui.Press(f, "btnSave");
                Ui.Settle(f);
                told.AddRange(Ui.Press(f, "btnSaveLedger"));
                Assert.True(chungTu.ChungTuID != Guid.Empty && told.Count == 0, f.Name + ": " + string.Join(" | ", told));
            }
        }

        static ChungTu New(string loai)
        {
            return ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa(loai).ID);
        }

        [Fact]
        public void AutomaticClosingOfTheDayClosesRevenueCostOfGoodsAndExpensesIntoTheResult()
        {
            Program.UseStandIn();
            User.CurUser = User.Login("admin", "admin");
            Config.NamTaiChinh = DateTime.Now.Year;
            Guid ncc = Guid.NewGuid(), hang = Guid.NewGuid();
            Db.Scalar("INSERT INTO DoiTuongNghiepVu (ID, Ma, Ten, DiaChi, MaSoThue, LaKhachHang, LaNhaCungCap, LaNhanVien, LaNganHang, LaPhongBan) VALUES (@ID, N'KC-NCC', N'Công ty Dược Kết Chuyển', '', '', 0, 1, 0, 0, 0)", "@ID", ncc);
            Db.Scalar("INSERT INTO VatTuHangHoa (ID, Ma, Ten, DonViTinh, NhomVatTuHangHoaID, TrangThai, GiaBia, GiaBanHienTai) SELECT @ID, N'KC-HANG', N'Vitamin E 400', N'Hộp', ID, 1, 110000, 110000 FROM NhomVatTuHangHoa WHERE Ma = 'HH'", "@ID", hang);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khachLe = (Guid)DanhMucDoiTuongNghiepVu.GetAll().DataView.Table.Select("Ma = 'KL'")[0]["ID"];

            // 5 bought at 110000 less 20 % (88000), 3 sold at 110000: revenue 330000, cost of goods 264000 on 632
            ChungTu mua = New("HoaDonMuaHang"), ban = New("HoaDonBanHang"), keToan = New("PhieuKeToan");
            Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc }, new object[] { "VatTuHangHoa1ID", hang, "Value1", 5m, "Value8", 20m });
            Post(ban, new BanHang.FrmEditHoaDonBanHang(ban), new object[] { "cmbDoiTuong", khachLe }, new object[] { "VatTuHangHoa1ID", hang, "Value1", 3m, "Value8", 0m });
            Post(keToan, new KeToanTongHop.FrmEditPhieuKeToan(keToan), new object[] { "cmbDoiTuong", khachLe, "cmbLyDo", "Chi phí văn phòng" },
                new object[] { "TaiKhoan1ID", Account("642"), "TaiKhoan2ID", Account("1111"), "Value1", 45000m });
            Assert.Equal(264000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(GiaTriQuyDoi) FROM ButToan WHERE ChungTuID = @ID AND TaiKhoanNoID = @TK",
                "@ID", ban.ChungTuID, "@TK", Account("632"))));

            Dictionary<string, decimal> before = Closed.Concat(new[] { "4212" }).ToDictionary(a => a, Balance);

            // the list, "Thêm": the new voucher works out its lines when it opens; "Lưu" posts it
            KeToanTongHop.FrmEditPhieuKetChuyenTuDong f;
            using (var list = new KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong())
            {
                Assert.Empty(Ui.Answer(list.Show));
                BarManager bars = list.Controls.OfType<BarDockControl>().Select(d => d.Manager).First(m => m != null);
                Assert.Empty(Ui.Answer(bars.Items.Cast<BarItem>().Single(i => i.Name == "barButtonItemNew").PerformClick));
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
