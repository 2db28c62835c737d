// Jobs of the 2016 retail counter (BanLe.FrmEditHoaDonBanLe_2016): a new sale to a chosen customer is saved with
// that customer's code beside the customer's ID, not the code of no customer or of the previous one; in a shop
// whose tax rate box is locked ("MINH" in its name), goods scanned at the till get their price before tax from the
// rate they were bought at, not the price with tax.
using System;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Both tests change shared settings (the till's warehouse, and in the second test the store
    /// name), so each keeps the old value first and puts it back in its finally block, even when an
    /// assertion fails.
    /// </summary>
    public class RetailCounter2016Tests
    {
        [Fact]
        public void NewSaleAtThe2016CounterIsSavedWithTheChosenCustomersCode()
        {
            Program.LogInAsAdministratorThisYear();
            // Six hex characters of a new GUID make this run's goods and customer codes unlikely
            // to clash with rows left by earlier runs.
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.NewGoods("BK" + k, "Siro ho Prospan", 95000m, "ChietKhauBanLe", 0m);
            Guid khach = Db.NewCustomer("KH" + k, "Nguyễn Thị Lan");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            // The counter works against this warehouse; the unboxing cast throws at once if no
            // warehouse has code KHO01.
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            // Left null until the form is built, so the finally block closes only a form that
            // exists.
            BanLe.FrmEditHoaDonBanLe_2016 f = null;
            try
            {
                f = new BanLe.FrmEditHoaDonBanLe_2016();
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khach;
                Ui.Settle(f, 12, 100);
                // The collection Ui.Answer returns must be empty; it is joined into the failure
                // text, so anything it holds is shown when the check fails.
                var told = Ui.Answer(() => Ui.Scan(f, "BK" + k));
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Settle(f, 12, 100);
                Ui.Type(f, "txtSoTienKhachDua", "100000");
                // The number is read before saving, because it is the key used to find the saved
                // sale in the database below.
                string so = Ui.Find<Control>(f, "txtSo").Text;
                told = Ui.Press(f, "btnSave");
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Settle(f, 12, 100);

                object[] saved = null;
                using (var cn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    cn.Open();
                    // The number is matched together with the retail-invoice type, so a document
                    // of another type with the same number cannot be read instead.
                    var cmd = new System.Data.SqlClient.SqlCommand("SELECT DoiTuongNghiepVu1ID, MaDoiTuongNghiepVu1 FROM ChungTu WHERE So = @So AND LoaiChungTuID = @Loai", cn);
                    cmd.Parameters.AddWithValue("@So", so);
                    cmd.Parameters.AddWithValue("@Loai", DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID);
                    using (var r = cmd.ExecuteReader())
                    {
                        Assert.True(r.Read(), "the sale " + so + " is not in the database");
                        saved = new object[] { r[0], r[1] };
                    }
                }
                // Both columns are checked, because the ID can be right while the code beside it
                // is empty or belongs to another customer.
                Assert.Equal(khach, saved[0]);
                Assert.Equal("KH" + k, saved[1]);
            }
            finally
            {
                // Any question asked on closing is answered No.
                if (f != null) Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        [Fact]
        public void GoodsBoughtAtTenPercentGetTheirPriceBeforeTaxAtTheLockedRate2016Counter()
        {
            Program.LogInAsAdministratorThisYear();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid hang = Db.NewGoods("BT" + k, "Men vi sinh Biogaia", 110000m, "ChietKhauBanLe", 0m);
            Guid ncc = Db.NewSupplier("NCC" + k, "Dược phẩm Trung ương");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            Store store = DanhMucStore.CurrentStore();
            string tenCu = store.Ten;
            BanLe.FrmEditHoaDonBanLe_2016 f = null;
            try
            {
                // bought into the till's warehouse at 10 % VAT
                Vouchers.ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
                // The purchase from the new supplier books 10 units at 80000 under the 10 % rate
                // into the till's warehouse; the counter later takes its rate from this purchase.
                Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc, "cmbThueSuat", DanhMucThueSuat.Instance.GetByProperty("Ma", "10").ID },
                    new object[] { "VatTuHangHoa1ID", hang, "Value1", 10m, "Value4", 80000m });
                // The purchase rate is checked before the counter opens, so a failure further down
                // points at the counter and not at the purchase.
                Assert.Equal(0.1m, VatTuHangHoa.CalculateThueNhapKhoByHangHoa(hang, LocalSettings.HeThong.KhoID));

                // With " MINH" appended to the store name, the tax rate box is locked, as the next
                // check on cmbThueSuat confirms.
                store.Ten = tenCu + " MINH";
                f = new BanLe.FrmEditHoaDonBanLe_2016();
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                Assert.False(Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbThueSuat").Enabled);
                var told = Ui.Answer(() => Ui.Scan(f, "BT" + k));
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Settle(f, 12, 100);
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                Assert.Equal(1, view.DataRowCount);
                // Worked example: the list price 110000 stays as the price with tax, and the price
                // before tax is 110000 / (1 + 0.1) = 100000, at the 10 % rate of the purchase.
                Assert.Equal(110000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value6")));
                Assert.Equal(100000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value4")));
            }
            finally
            {
                if (f != null) Ui.Answer(f.Close, DialogResult.No);
                // The old name is restored so that later tests open the counter with the tax rate
                // box unlocked.
                store.Ten = tenCu;
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }
    }
}
