// Job: the consignment summary for a supplier (FrmThamSoBaoCaoTongHopHangKyGui) counts stock held before the period
// in its closing stock: today a purchase invoice (consignment goods 6) and a sales invoice (2) are posted in the
// program's own editors; the summary viewed for tomorrow, with every goods shown, has no movement and a closing
// stock of 4. The summary of goods sold (FrmThamSoTongHopHangXuatBan) viewed for "Hôm nay" counts a sales invoice
// dated today with the date picker (midnight, the period's first moment). In the retail statistic (FrmThongKeBanLe),
// "Tính lại VAT" for today, over goods bought at 10% and sold with no VAT, stores each line's pre-tax amount from
// its new pre-tax price; a sale made at the retail counter, loaded ("Load") and double-clicked, opens that sale;
// its goods merged over their sales, double-clicked, open nothing and tell nothing.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test drives the program's own screens through the Ui helpers, then checks what a report
    /// shows or what the database stores. Codes carry a random six-character suffix, so that
    /// filtering on `EndsWith(suffix)` keeps only the rows this test made.
    /// </summary>
    public class ConsignmentAndSalesReportTests
    {
        /// <summary>Opens the report screen, lets pick set its choices, presses "Xem"; returns the tables the report viewer shows.</summary>
        static DataSet View(BasicForms.FrmThamSoBaoCao f, Action<Form> pick)
        {
            // Disposing `f` here also covers the `return` inside the inner `using`, so the
            // parameter screen is closed however the method leaves.
            using (f)
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                pick(f);
                // The open forms are noted before "Xem", so the report viewer is found as the one
                // new form. `Single` fails if no viewer opens, or if more than one does.
                var before = Application.OpenForms.Cast<Form>().ToList();
                var told = Ui.Press(f, "btnPreview");
                Ui.Settle(f, 5);
                // `told` holds the messages the button raised. Joining them into the failure text
                // shows what the screen said when the assertion fails.
                Assert.True(told.Count == 0, string.Join(" | ", told));
                // The viewer is disposed once the `DataSet` is taken. `_data` is a non-public
                // field of the report source, so it is read through `Ui.Field`.
                using (Form viewer = Application.OpenForms.OfType<ReportTemplates.FrmPrintReport>().Single(x => !before.Contains(x)))
                    return Ui.Field<DataSet>(Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource, "_data");
            }
        }

        [Fact]
        public void ConsignmentSummaryClosingStockCountsStockFromBeforeThePeriod()
        {
            Program.LogInAsAdministratorThisYear();
            // With the "N" format a `Guid` is 32 hexadecimal digits with no hyphens, so the suffix
            // is six of them.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("TH-NCC-" + suffix, "TH-NCC-" + suffix), khach = Db.NewCustomer("TH-KH-" + suffix, "TH-KH-" + suffix);
            // The goods go into the goods group whose `Ma` is 'KYGUI', which is what makes them
            // count in the consignment summary.
            Guid kg = Db.NewGoods("TH-KG-" + suffix, "TH-KG-" + suffix, 20000m, "GiaBanHienTai", 20000m, "DonViTinh", "Cuốn", "NhomVatTuHangHoaID", Db.Scalar("SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'KYGUI'"));
            // The cached partner and goods lists are reloaded, so the editors opened below can
            // pick the rows just inserted.
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc }, new object[] { "VatTuHangHoa1ID", kg, "Value1", 6m, "Value8", 0m });
            ChungTu ban = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(ban, new BanHang.FrmEditHoaDonBanHang(ban), new object[] { "cmbDoiTuong", khach }, new object[] { "VatTuHangHoa1ID", kg, "Value1", 2m, "Value8", 0m });

            // Both invoices are dated today and the period is all of tomorrow, ending at 23:59:59.
            // So the expected row has no movement and a closing stock of 6 − 2 = 4, worth 4 ×
            // 20000 = 80000.
            DataSet ds = View(new ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui(), f =>
            {
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuongNghiepVu").EditValue = ncc;
                // Unchecking the stock-only box lists every goods, not just those with stock on
                // hand.
                Ui.Find<CheckEdit>(f, "chkChiHienThiHangTon").Checked = false;
                // Only the custom period ("Tùy chọn") takes the dates set on the two pickers
                // below.
                Ui.Find<ComboBoxEdit>(f, "cmbKyBaoCao").SelectedItem = "Tùy chọn";
                Ui.Find<DateEdit>(f, "dtNgayBatDau").DateTime = DateTime.Today.AddDays(1);
                Ui.Find<DateEdit>(f, "dtNgayKetThuc").DateTime = DateTime.Today.AddDays(2).AddSeconds(-1);
            });
            // The `0.##` format drops trailing zeros, so a stored 4.00 prints as "4" and 80000.00
            // as "80000".
            var rows = ds.Tables["KhoanMucBaoCaoTongHopHangKyGui"].Rows.Cast<DataRow>().Where(r => r["MaVatTuHangHoa"].ToString().EndsWith(suffix))
                .Select(r => string.Format("{0:0.##} {1:0.##} {2:0.##} {3:0.##} {4:0.##}", r["SoLuongNhap"], r["SoLuongXuat"], r["SoLuongXuatTra"], r["SoLuongCuoiKy"], r["GiaTriCuoiKy"]));
            Assert.Equal(new[] { "0 0 0 4 80000" }, rows);
        }

        [Fact]
        public void GoodsSoldSummaryCountsAnInvoiceDatedAtThePeriodStart()
        {
            Program.LogInAsAdministratorThisYear();
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("TH-NCC-" + suffix, "TH-NCC-" + suffix), khach = Db.NewCustomer("TH-KH-" + suffix, "TH-KH-" + suffix);
            Guid g = Db.NewGoods("TH-G-" + suffix, "TH-G-" + suffix, 20000m, "GiaBanHienTai", 20000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc }, new object[] { "VatTuHangHoa1ID", g, "Value1", 5m, "Value8", 0m });
            ChungTu ban = Program.NewVoucher("HoaDonBanHang");
            // This sale is entered step by step rather than through `Ui.Post`, so that its date
            // can be set from the picker.
            using (var f = new BanHang.FrmEditHoaDonBanHang(ban))
            {
                // the date picked in the calendar: today, with no time of day
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                // `DateTime.Today` has no time of day, so the invoice sits at the very first
                // moment of the "Hôm nay" period.
                Ui.Find<DateEdit>(f, "dateNgay").DateTime = DateTime.Today;
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khach;
                Ui.Settle(f);
                Assert.Empty(Ui.Answer(() => Ui.AddLine(Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc, "VatTuHangHoa1ID", g, "Value1", 3m, "Value8", 0m)));
                Ui.Settle(f);
                // When "Lưu sổ" is not yet enabled, "Lưu" is pressed first; otherwise the message
                // list starts empty. The messages from both presses end up in the failure text.
                var told = Ui.Find<Control>(f, "btnSaveLedger").Enabled ? new System.Collections.Generic.List<string>() : Ui.Press(f, "btnSave");
                Ui.Settle(f);
                told.AddRange(Ui.Press(f, "btnSaveLedger"));
                Assert.True(ban.ChungTuID != Guid.Empty, string.Join(" | ", told));
            }
            // The stored date must still be exactly midnight; a time added on save would move the
            // invoice inside the period and prove nothing.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Db.Scalar("SELECT Ngay FROM ChungTu WHERE ChungTuID = @ID", "@ID", ban.ChungTuID)));

            DataSet ds = View(new ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan(), f =>
            {
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKhachHang").EditValue = khach;
                Ui.Find<ComboBoxEdit>(f, "cmbKyBaoCao").SelectedItem = "Hôm nay";
            });
            var rows = ds.Tables["KhoanMucTongHopHangXuatBan"].Rows.Cast<DataRow>().Where(r => r["MaVatTuHangHoa"].ToString().EndsWith(suffix))
                .Select(r => string.Format("{0} {1:0.##}", r["MaVatTuHangHoa"], r["SoLuong"]));
            // Exactly one row is expected, with the 3 sold. The 5 bought do not count in a summary
            // of goods sold.
            Assert.Equal(new[] { "TH-G-" + suffix + " 3" }, rows);
        }

        [Fact]
        public void RetailStatisticVatRecalculationStoresTheAmountOfTheNewNetPrice()
        {
            Program.LogInAsAdministratorThisYear();
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("TH-NCC-" + suffix, "TH-NCC-" + suffix), khach = Db.NewCustomer("TH-KH-" + suffix, "TH-KH-" + suffix);
            Guid g = Db.NewGoods("TH-V-" + suffix, "TH-V-" + suffix, 22000m, "GiaBanHienTai", 22000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            // The purchase takes the VAT rate whose `Ma` is '10', while the sale below carries no
            // VAT.
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc, "cmbThueSuat", Db.Scalar("SELECT ID FROM ThueSuat WHERE Ma = '10'") },
                new object[] { "VatTuHangHoa1ID", g, "Value1", 5m, "Value8", 0m });
            ChungTu ban = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(ban, new BanHang.FrmEditHoaDonBanHang(ban), new object[] { "cmbDoiTuong", khach }, new object[] { "VatTuHangHoa1ID", g, "Value1", 3m, "Value8", 0m });

            using (var f = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe())
            {
                Ui.Answer(f.Show);
                Ui.Settle(f);
                // The retail statistic is expected to open on "Hôm nay", so the recalculation
                // covers today's sale.
                Assert.Equal("Hôm nay", Ui.Find<ComboBoxEdit>(f, "cmbKyBaoCao").Text);
                // "Tính lại VAT" asks for confirmation; the question is answered Yes.
                Ui.Press(f, "btnTinhLaiThue", DialogResult.Yes);
                Ui.Settle(f);
            }
            // The recalculated lines are read from vouchers whose `ChungTuGocID` is the sale,
            // taking quantity (Value1), pre-tax price (Value4), payable price (Value6) and pre-tax
            // amount (Value5) as the test names them.
            string line = "SELECT {0} FROM KhoanMucChungTu WHERE VatTuHangHoa1ID = @G AND ChungTuID IN (SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = @ID)";
            decimal soLuong = Convert.ToDecimal(Db.Scalar(string.Format(line, "Value1"), "@G", g, "@ID", ban.ChungTuID));
            decimal giaTruocThue = Convert.ToDecimal(Db.Scalar(string.Format(line, "Value4"), "@G", g, "@ID", ban.ChungTuID));
            decimal giaThanhToan = Convert.ToDecimal(Db.Scalar(string.Format(line, "Value6"), "@G", g, "@ID", ban.ChungTuID));
            decimal tienTruocThue = Convert.ToDecimal(Db.Scalar(string.Format(line, "Value5"), "@G", g, "@ID", ban.ChungTuID));
            // At 10 %, a payable price of 22000 gives a pre-tax price of 20000, and 3 of them give
            // 60000. Rounding both sides keeps decimal fractions from failing the checks.
            Assert.Equal(Math.Round(giaThanhToan / 1.1m), Math.Round(giaTruocThue));
            Assert.Equal(Math.Round(soLuong * giaTruocThue), Math.Round(tienTruocThue));
        }

        [Fact]
        public void RetailStatisticRowDoubleClickedOpensItsSale()
        {
            Program.LogInAsAdministratorThisYear();
            string ma = "TH-BL-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.NewGoods(ma, ma, 30000m, "GiaBanHienTai", 30000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // The counter sells from the warehouse `KHO01`. The previous warehouse is restored in
            // `finally` even when a step fails.
            Guid khoCu = GeneralLibs.LocalSettings.HeThong.KhoID;
            GeneralLibs.LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            string so;
            try
            {
                var counter = new BanLe.FrmEditHoaDonBanLe();
                Assert.Empty(Ui.Answer(counter.Show));
                Ui.Settle(counter, 12, 100);
                Assert.Empty(Ui.Answer(() => Ui.Scan(counter, ma)));
                Ui.Settle(counter, 12, 100);
                // The customer hands over 50000 against a price of 30000.
                Ui.Type(counter, "txtSoTienKhachDua", "50000");
                // The sale's number is read before saving; the sale reopened from the statistic
                // must show the same number.
                so = Ui.Find<Control>(counter, "txtSo").Text;
                Assert.Empty(Ui.Press(counter, "btnSave"));
                Ui.Settle(counter, 12, 100);
                Assert.Empty(Ui.Answer(counter.Close));
            }
            finally
            {
                GeneralLibs.LocalSettings.HeThong.KhoID = khoCu;
            }

            using (var f = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe())
            {
                Ui.Answer(f.Show);
                Ui.Settle(f);
                Assert.Empty(Ui.Press(f, "btnLoad"));
                Ui.Settle(f);
                var grid = Ui.Find<DevExpress.XtraGrid.GridControl>(f, "gridControlThongKeBanLe");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                // The row of this goods code is found, focused and selected, then the grid's
                // protected `OnDoubleClick` is raised through reflection, as a double-click would.
                // `Single` fails if the code is missing or appears in more than one row.
                Action doubleClick = () =>
                {
                    int row = Enumerable.Range(0, view.DataRowCount).Single(h => (string)view.GetRowCellValue(h, "MaHangHoa") == ma);
                    view.FocusedRowHandle = row;
                    view.SelectRow(row);
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
                };
                var before = Application.OpenForms.Cast<Form>().ToList();
                Assert.Empty(Ui.Answer(doubleClick));
                // The sale is the one counter form that was not open before the double-click.
                var opened = Application.OpenForms.OfType<BanLe.FrmEditHoaDonBanLe>().Single(x => !before.Contains(x));
                Ui.Settle(opened, 12, 100);
                Assert.Equal(so, Ui.Find<Control>(opened, "txtSo").Text);
                // Closing the reopened sale answers No to any question the form asks.
                Ui.Answer(opened.Close, DialogResult.No);

                // the goods merged over their sales ("Tổng SL các hàng trùng nhau") are no one sale: nothing opens, nothing is told
                Assert.Empty(Ui.Press(f, "btnTongSLCacHangTrungNhau"));
                Ui.Settle(f);
                before = Application.OpenForms.Cast<Form>().ToList();
                Assert.Empty(Ui.Answer(doubleClick));
                // No new counter form may open, and `Ui.Answer` must collect no message.
                Assert.Empty(Application.OpenForms.OfType<BanLe.FrmEditHoaDonBanLe>().Where(x => !before.Contains(x)));
            }
        }
    }
}
