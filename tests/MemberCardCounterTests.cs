// Job: a retail sale at the member-card counters (BanLe.FrmEditHoaDonBanLe_TheThanhVien and its copies): the screens
// open on a machine whose culture reads dates month-first, and goods scanned under a chosen tax rate get their price
// before tax worked out once (the two price handlers must agree, or they rewrite each other until the program crashes);
// a new sale to a chosen customer, here and at the retail and M-Invoice counters, is saved with that customer's code on
// its goods issue, and on the invoice where the invoice keeps a code (those two keep the typed name and phone there);
// a sale the customer pays short is saved where the settings allow saving with short payment, and refused where not;
// where the code box is a plain text box, goods made at the till for a code not in the catalogue are then sold by their code.
using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Xunit;

namespace Tests
{
    public class MemberCardCounterTests
    {
        /// <summary>
        /// Each InlineData row runs the test once with that form type; the form is only constructed
        /// and disposed, never shown, so the test checks only what its constructor does under the
        /// changed culture.
        /// </summary>
        [Theory]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_HoiChoSG))]
        public void TheCardCounterOpensOnAMonthFirstMachine(Type counter)
        {
            // The login runs before the culture switch, so only the form's construction happens
            // under en-US.
            Program.LogInAsAdministrator();
            CultureInfo cu = Thread.CurrentThread.CurrentCulture;
            // en-US reads short dates month-first, so a day-first string such as 25/12 has no 25th
            // month; a constructor that parses such a date throws here and fails the row.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                ((Form)Activator.CreateInstance(counter)).Dispose();
            }
            finally
            {
                // CurrentCulture belongs to the thread; restoring it in finally keeps later tests
                // on this thread from running month-first even when construction throws.
                Thread.CurrentThread.CurrentCulture = cu;
            }
        }

        [Fact]
        public void GoodsScannedAtTheCardCounterUnderTenPercentTaxGetTheirPriceBeforeTax()
        {
            Program.LogInAsAdministrator();
            // Goods with list price 110000, which the test expects to be the price including tax;
            // the extra pair sets column ChietKhauBanLe to 0.
            Db.NewGoods("TTV-VAT", "Nước muối sinh lý 500ml", 110000m, "ChietKhauBanLe", 0m);
            // The catalogue caches are reloaded so the form's code lookup finds the goods just
            // inserted.
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            // The cast to Guid throws if no warehouse coded KHO01 exists, so the test stops before
            // any form opens.
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            var f = new BanLe.FrmEditHoaDonBanLe_TheThanhVien();
            try
            {
                // The form must open without raising any message that Ui.Answer collects.
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                var thueSuat = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbThueSuat");
                Assert.True(thueSuat.Enabled);
                // The tax rate is chosen by the ID of the rate coded "10", as picking it in the
                // dropdown would; the settle after it lets the rate's handlers finish before the
                // scan.
                thueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "10").ID;
                Ui.Settle(f, 12, 100);

                Assert.Empty(Ui.Answer(() => Ui.Scan(f, "TTV-VAT")));
                Ui.Settle(f, 12, 100);
                GridView view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                // Exactly one row shows that the scan added one line and the two price handlers
                // settled rather than adding or rewriting lines.
                Assert.Equal(1, view.DataRowCount);
                Assert.Equal(110000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value6")));
                // Worked figure: 110000 including 10 % tax is 110000 / 1.1 = 100000 before tax,
                // while Value6 keeps the scanned 110000.
                Assert.Equal(100000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value4")));
            }
            finally
            {
                // Any question raised on closing is answered No, so the unsaved sale is not
                // stored; the warehouse goes back after the form is gone.
                Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        /// <summary>
        /// The bool says whether the invoice row itself must carry the customer's code; the goods
        /// issue is checked for every row.
        /// </summary>
        [Theory]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Offline), true)]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau), true)]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY), true)]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem), true)]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_HoiChoSG), true)]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe), false)]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_MInvoice), false)]
        public void ANewSaleToAChosenCustomerIsSavedWithThatCustomersCode(Type counter, bool invoiceCarriesCode)
        {
            Program.LogInAsAdministratorThisYear();
            // Six hex characters from a new Guid make the goods and customer codes unique, so
            // repeated theory rows and reruns against the shared database never collide on a code.
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.NewGoods("TK" + k, "Dầu gió xanh", 45000m, "ChietKhauBanLe", 0m);
            Guid khach = Db.NewCustomer("KH" + k, "Trần Văn Minh");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            // the e-invoice counter asks the e-invoice service (its stand-in) for its series
            string link = Config.LinkAPIINvoice;
            // The link is restored in finally together with the warehouse.
            Config.LinkAPIINvoice = MInvoiceStandIn.Shared.Url;
            var f = (Form)Activator.CreateInstance(counter);
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                // Setting EditValue to the customer's ID selects that customer as a pick in the
                // dropdown would.
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khach;
                Ui.Settle(f, 12, 100);
                var told = Ui.Answer(() => Ui.Scan(f, "TK" + k));
                // When messages appear, joining them with " | " puts every text in the failure
                // output.
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Settle(f, 12, 100);
                // 50000 paid against the 45000 price keeps the short-payment check out of this
                // test.
                Ui.Type(f, "txtSoTienKhachDua", "50000");
                // The voucher number is read from the form before saving and is the key used to
                // find the stored invoice.
                string so = Ui.Find<Control>(f, "txtSo").Text;
                told = Ui.Press(f, "btnSave");
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Settle(f, 12, 100);

                // the invoice and its goods issue
                Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So AND LoaiChungTuID = @Loai",
                    "@So", so, "@Loai", DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID);
                // The invoice is found by that number within the retail-invoice voucher type,
                // since numbers alone may repeat across types.
                if (invoiceCarriesCode) Assert.Equal("KH" + k, Db.Scalar("SELECT MaDoiTuongNghiepVu1 FROM ChungTu WHERE ChungTuID = @ID", "@ID", id));
                // The goods issue is the ChungTu whose ChungTuGocID points at the invoice; its
                // code column must hold the customer's code in every row.
                Assert.Equal("KH" + k, Db.Scalar("SELECT MaDoiTuongNghiepVu1 FROM ChungTu WHERE ChungTuGocID = @ID", "@ID", id));
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
                Config.LinkAPIINvoice = link;
            }
        }

        [Theory]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Offline))]
        public void AShortPaidSaleIsSavedOnlyWhereTheSettingsAllowIt(Type counter)
        {
            Program.LogInAsAdministratorThisYear();
            // The setting is a private static field read by reflection; if the name does not
            // match, GetField returns null and the next line throws.
            FieldInfo setting = typeof(Config).GetField("_DuocLuuHDBLKhiKhahDuaThieuTien", BindingFlags.Static | BindingFlags.NonPublic);
            // The value is kept whole, as an object, so finally restores exactly what was there.
            object before = setting.GetValue(null);
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            try
            {
                // Allowed runs first, then refused; each pass makes its own goods code, so the
                // count below sees only that pass's sale.
                foreach (bool allowed in new[] { true, false })
                {
                    setting.SetValue(null, allowed ? DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.DuocPhep : DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep);
                    string ma = "TT" + Guid.NewGuid().ToString("N").Substring(0, 6);
                    Db.NewGoods(ma, "Gel rửa tay khô", 45000m, "ChietKhauBanLe", 0m);
                    DanhMucDoiTuong.ReloadAllDanhMuc();
                    var f = (Form)Activator.CreateInstance(counter);
                    try
                    {
                        Assert.Empty(Ui.Answer(f.Show));
                        Ui.Settle(f, 12, 100);
                        // The walk-in customer "KL" from the shipped data is the buyer.
                        Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = Db.WalkInCustomer();
                        Ui.Settle(f, 12, 100);
                        var told = Ui.Answer(() => Ui.Scan(f, ma));
                        Assert.True(told.Count == 0, string.Join(" | ", told));
                        Ui.Settle(f, 12, 100);
                        // the customer pays 20 000 of 45 000
                        Ui.Type(f, "txtSoTienKhachDua", "20000");
                        // Messages are not asserted yet; what counts as right depends on the pass.
                        told = Ui.Press(f, "btnSave");
                        Ui.Settle(f, 12, 100);
                        // The query counts lines for this goods code on any voucher that points at
                        // another voucher through ChungTuGocID: 1 means the short-paid sale
                        // reached the database with its goods issue, 0 means nothing with this
                        // code was stored.
                        object saved = Db.Scalar("SELECT COUNT(*) FROM ChungTu x JOIN ChungTu p ON p.ChungTuGocID = x.ChungTuID JOIN KhoanMucChungTu k ON k.ChungTuID = p.ChungTuID JOIN VatTuHangHoa h ON h.ID = k.VatTuHangHoa1ID WHERE h.Ma = @Ma", "@Ma", ma);
                        if (allowed)
                        {
                            Assert.True(told.Count == 0, string.Join(" | ", told));
                            Assert.Equal(1, Convert.ToInt32(saved));
                        }
                        else
                        {
                            // When refused, the save must show the underpayment message.
                            Assert.Contains(told, t => t.Contains("Tiền khách đưa chưa đủ"));
                            Assert.Equal(0, Convert.ToInt32(saved));
                        }
                    }
                    finally
                    {
                        // Each pass closes its form before the next pass opens a fresh one.
                        Ui.Answer(f.Close, DialogResult.No);
                    }
                }
            }
            finally
            {
                setting.SetValue(null, before);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        [Fact]
        public void GoodsMadeAtTheTillForAnUnknownCodeAreThenSoldByTheirCode()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            // This is another private static Config field switched by reflection; its earlier
            // value is restored in finally.
            FieldInfo setting = typeof(Config).GetField("_DuocPhepTaoHangMoiBanLe", BindingFlags.Static | BindingFlags.NonPublic);
            object before = setting.GetValue(null);
            // The current store object is renamed in place, and its old name is put back in
            // finally.
            Store store = DanhMucStore.CurrentStore();
            string tenCu = store.Ten;
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            // the store whose till has a plain code box and may make new goods, where the settings allow it
            store.Ten = tenCu + " THENAME VALRAREL";
            setting.SetValue(null, DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep);
            var f = new BanLe.FrmEditHoaDonBanLe_TheThanhVien();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                var box = Ui.Find<DevExpress.XtraEditors.TextEdit>(f, "txtMaHang");
                // a mistyped code: "make new goods?" yes, and the cashier puts the right code in the new goods
                box.Text = "NK" + k + "X";
                // Focus goes to the inner MaskBox so the Enter sent below lands in the code box.
                box.MaskBox.Focus();
                // The handler works around the modal loops that Enter starts. Every 50 ms it looks
                // for the first open modal form not yet answered and stops the timer while acting,
                // so no tick re-enters during Ui.Type or Ui.Press. The goods editor gets the code
                // without the trailing X and is saved; any other modal, the "make new goods?"
                // question, gets Yes. The timer then restarts to catch the next dialog.
                timer.Tick += delegate
                {
                    foreach (Form d in Application.OpenForms)
                    {
                        // Non-modal forms and dialogs already given a result are skipped.
                        if (!d.Modal || d.DialogResult != DialogResult.None) continue;
                        timer.Stop();
                        if (d is ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe)
                        {
                            Ui.Type(d, "txtMa", "NK" + k);
                            Ui.Type(d, "txtTen", "Bông tẩy trang " + k);
                            Ui.Find<CustomControls.MultiSearchDropDown>(d, "cmbNhomVatTuHangHoa").EditValue = Db.Scalar("SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'HH'");
                            Ui.Type(d, "cmbDonViTinh", "Gói");
                            Ui.Press(d, "btnSave");
                        }
                        else d.DialogResult = DialogResult.Yes;
                        timer.Start();
                        return;
                    }
                };
                timer.Start();
                // Keyboard.Key returns only after the dialogs it opened are closed by the ticks;
                // the timer is stopped right after.
                Keyboard.Key(f, Keys.Enter);
                timer.Stop();
                Ui.Settle(f, 12, 100);
                // The cast throws if no goods row has code "NK" + k, so reaching the next step
                // proves the goods were made under the corrected code.
                Guid hang = (Guid)Db.Scalar("SELECT ID FROM VatTuHangHoa WHERE Ma = @Ma", "@Ma", "NK" + k);

                // Enter again in the code box sells them
                var told = Ui.Answer(() => Keyboard.Key(f, Keys.Enter), DialogResult.No);
                // The second Enter uses the corrected code now in the box; any question it raises
                // is answered No and must not be a message.
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Settle(f, 12, 100);
                // Assert.Single requires exactly one grid line with goods, and that line must be
                // the new goods.
                DataRow line = Assert.Single(((System.Data.DataTable)Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").DataSource).Select("VatTuHangHoa1ID IS NOT NULL"));
                Assert.Equal(hang, line["VatTuHangHoa1ID"]);
            }
            finally
            {
                // The timer is disposed before closing so no tick can answer the closing question
                // in place of Ui.Answer.
                timer.Dispose();
                Ui.Answer(f.Close, DialogResult.No);
                store.Ten = tenCu;
                setting.SetValue(null, before);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }
    }
}
