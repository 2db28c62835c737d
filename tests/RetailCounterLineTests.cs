// Jobs of two retail counters: at the VAT counter (BanLe.FrmEditHoaDonBanLe1366x768_KhaiThueVAT) a
// line's quantity set to zero is taken without an error; at the member-card counter
// (BanLe.FrmEditHoaDonBanLe_TheThanhVien_Offline) lines read from a spreadsheet ("Đọc từ Excel") after an unknown
// code that appears twice are still imported, and the import ends without an error. At the counters that load their
// goods box themselves, digits typed into it search the goods only where the general settings allow number search.
// Goods with no stock are taken where the general settings allow negative stock, and refused where they don't; at the
// Bkav e-invoice counter a line scanned with no discount yet is priced without an error.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test logs in as administrator, builds its own goods under a code made unique from a
    /// GUID, opens a counter form, drives it through Ui helpers and checks the grid's rows, the
    /// messages shown, or both; every setting it changes is put back in a finally block.
    /// </summary>
    public class RetailCounterLineTests
    {
        [Fact]
        public void VatCounterTakesALineQuantitySetToZero()
        {
            Program.LogInAsAdministrator();
            // Six hex characters of a new GUID keep the code unique, so repeated runs against one
            // database never collide.
            string ma = "KTV" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // List price 50000 with a zero retail discount, so the scanned line's Value7 is
            // expected to be exactly 50000.
            Db.NewGoods(ma, "Siro ho trẻ em", 50000m, "ChietKhauBanLe", 0m);
            Guid ncc = Db.NewSupplier("N" + ma, "Dược phẩm Hậu Giang");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // the counter sells what is in stock: 10 bought first
            Ui.TypePurchaseInvoice(ncc, ma + "-HDM", ma + "-PNK", new[] { ma, "", "", "10", "", "30000" });
            Guid khoCu = LocalSettings.HeThong.KhoID;
            // The counter works against warehouse KHO01; the previous warehouse is kept in khoCu
            // and restored in the finally block.
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            var f = new BanLe.FrmEditHoaDonBanLe1366x768_KhaiThueVAT();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                Assert.Empty(Ui.Answer(() => Ui.Scan(f, ma)));
                Ui.Settle(f, 12, 100);
                // Only rows with a goods ID are lines; Single fails if the scan added none or more
                // than one.
                DataRow line = ((DataTable)Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").DataSource).Select("VatTuHangHoa1ID IS NOT NULL").Single();
                Assert.Equal(50000m, Convert.ToDecimal(line["Value7"]));

                // Setting Value1 straight on the DataRow fires the grid's handlers; Ui.Answer
                // returns the messages they show, and none are expected.
                Assert.Empty(Ui.Answer(() => line["Value1"] = 0m));
                // With the quantity at 0, Value7 falls from 50000 to 0 while the unit price Value6
                // stays 50000.
                Assert.Equal(0m, Convert.ToDecimal(line["Value7"]));
                Assert.Equal(50000m, Convert.ToDecimal(line["Value6"]));
            }
            finally
            {
                // The sale was never saved; closing answers No and leaves it unsaved.
                Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        [Theory]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_WelleRen))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_MInvoice))]
        public void DigitsTypedInTheGoodsBoxSearchOnlyWhereTheSettingsAllowIt(Type counter)
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("8935" + Guid.NewGuid().ToString("N").Substring(0, 6), "Sữa tắm trẻ em", 90000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // the e-invoice counter asks the e-invoice service (its stand-in) for its series
            string link = Config.LinkAPIINvoice;
            Config.LinkAPIINvoice = MInvoiceStandIn.Shared.Url;
            try
            {
                // allowed, then not (left so: off, as in a new database)
                foreach (var allowed in new[] { SuDungSearchWithNumberChoCombo.DuocPhep, SuDungSearchWithNumberChoCombo.KhongDuocPhep })
                {
                    // The setting is changed before the form is created, so each pass opens a
                    // fresh counter with it already in place.
                    Config.SuDungSearchWithNumberChoCombo = allowed;
                    // Activator.CreateInstance calls each counter type's parameterless
                    // constructor.
                    var f = (Form)Activator.CreateInstance(counter);
                    try
                    {
                        Assert.Empty(Ui.Answer(f.Show));
                        Ui.Settle(f, 12, 100);
                        // The text goes into the drop-down's inner popupList, whose IsPopupOpen
                        // shows whether a search ran.
                        var box = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbMaHang").popupList;
                        box.Focus();
                        box.Text = "8935";
                        Ui.Settle(f, 40, 40);
                        // The popup must be open when number search is allowed (DuocPhep) and
                        // closed when it is not.
                        Assert.Equal(allowed == SuDungSearchWithNumberChoCombo.DuocPhep, box.IsPopupOpen);
                    }
                    finally
                    {
                        Ui.Answer(f.Close, DialogResult.No);
                    }
                }
            }
            finally
            {
                Config.LinkAPIINvoice = link;
            }
        }

        [Theory]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_AlmeTia))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_KhaiThueVAT))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_BkavInvoice))]
        public void GoodsOutOfStockAreTakenOnlyWhereNegativeStockIsAllowed(Type counter)
        {
            Program.LogInAsAdministrator();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            try
            {
                // allowed (as in a new database), then not
                foreach (bool allowed in new[] { true, false })
                {
                    // Each pass sets the rule before creating its goods and form.
                    Config.DuocPhepXuatHangAm = allowed ? DuocPhepXuatHangAmHayKhong.DuocPhep : DuocPhepXuatHangAmHayKhong.KhongDuocPhep;
                    // A fresh code each pass gives goods that were never bought, so their stock is
                    // zero.
                    string ma = "XA" + Guid.NewGuid().ToString("N").Substring(0, 6);
                    Db.NewGoods(ma, "Gạc y tế", 50000m, "ChietKhauBanLe", 0m);
                    // The lists are reloaded so the counter can find the goods just inserted.
                    DanhMucDoiTuong.ReloadAllDanhMuc();
                    var f = (Form)Activator.CreateInstance(counter);
                    try
                    {
                        // The messages shown on opening are not checked here, since counters such
                        // as the Bkav one may show their own.
                        Ui.Answer(f.Show);
                        Ui.Settle(f, 12, 100);
                        var told = Ui.Answer(() => Ui.Scan(f, ma));
                        Ui.Settle(f, 12, 100);
                        DataRow[] lines = ((DataTable)Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").DataSource).Select("VatTuHangHoa1ID IS NOT NULL");
                        // Allowed: no message and one line. Refused: exactly one message
                        // containing " để xuất" and no line in the grid.
                        if (allowed)
                        {
                            Assert.Empty(told);
                            Assert.Single(lines);
                        }
                        else
                        {
                            Assert.Contains(" để xuất", Assert.Single(told));
                            Assert.Empty(lines);
                        }
                    }
                    finally
                    {
                        Ui.Answer(f.Close, DialogResult.No);
                    }
                }
            }
            finally
            {
                // The rule is reset to allowed rather than to the value read before, matching a
                // new database.
                Config.DuocPhepXuatHangAm = DuocPhepXuatHangAmHayKhong.DuocPhep;
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        [Fact]
        public void MemberCounterImportGoesOnAfterARepeatedUnknownCode()
        {
            Program.LogInAsAdministrator();
            // One suffix is shared by KA, KB and KX; no goods are created for KX, so that code is
            // unknown.
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid a = Db.NewGoods("KA" + k, "Khăn giấy ướt", 20000m, "ChietKhauBanLe", 0m), b = Db.NewGoods("KB" + k, "Nước rửa tay", 35000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // STT, code, quantity, price, discount: a known item, an unknown code twice, another known item
            string sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            string[][] cells =
            {
                new[] { "STT", "Mã", "Số lượng", "Giá bán", "Chiết khấu" },
                new[] { "1", "KA" + k, "2", "20000", "0" },
                new[] { "2", "KX" + k, "1", "1000", "0" },
                new[] { "3", "KX" + k, "1", "1000", "0" },
                new[] { "4", "KB" + k, "3", "35000", "0" },
            };
            // HSSFWorkbook writes the old binary .xls format, which matches the file's extension.
            var book = new HSSFWorkbook();
            ISheet rows = book.CreateSheet("Hang");
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = rows.CreateRow(r);
                // Every cell, quantities and prices included, is written as a string, so the
                // import must read numbers from text.
                for (int c = 0; c < cells[r].Length; c++) row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            // The stream is closed before the counter opens the file.
            using (var s = File.Create(sheet)) book.Write(s);

            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            var f = new BanLe.FrmEditHoaDonBanLe_TheThanhVien_Offline();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                // A customer is chosen first, using the walk-in customer from the database.
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = Db.WalkInCustomer();
                Ui.Settle(f);
                // the file to read; "export the rows not imported?" no
                var told = Ui.Answer(Ui.Find<DevExpress.XtraEditors.SimpleButton>(f, "btnCreateHangHoaAndReadFromExcelFile").PerformClick, sheet, DialogResult.No);
                Ui.Settle(f);
                // The only message is the closing question, so neither occurrence of KX raised an
                // error box.
                Assert.Equal(new[] { "Bạn có muốn đưa ra excel những hàng không nhập thành công?" }, told);
                DataRow[] lines = ((DataTable)Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").DataSource).Select("VatTuHangHoa1ID IS NOT NULL");
                // The known goods keep their sheet quantities, 2 for KA and 3 for KB, though their
                // rows lie on either side of the two KX rows.
                Assert.Equal(2m, lines.Single(r => (Guid)r["VatTuHangHoa1ID"] == a)["Value1"]);
                Assert.Equal(3m, lines.Single(r => (Guid)r["VatTuHangHoa1ID"] == b)["Value1"]);
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }
    }
}
