// Job: two report parameter screens over vouchers entered in the program's own editors. A purchase
// invoice of 2.5 boxes, dated (as a date-only invoice is) at the very start of today, is summed by "Tổng hợp hàng
// nhập mua" (FrmThamSoTongHopHangNhapMua) for "Hôm nay" with its fractional quantity; the stock card
// (FrmThamSoTheKho) run with goods but no warehouse asks for the warehouse.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class PurchaseSummaryAndStockCardTests
    {
        [Fact]
        public void PurchaseSummaryCountsAnInvoiceAtThePeriodStartWithItsFractionalQuantity()
        {
            Program.LogInAsAdministratorThisYear();
            // The random suffix keeps codes unique when the test runs again on the same database.
            // The summary row is later picked out by the same code, "TH-G-" plus this suffix.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("TH-NCC-" + suffix, "TH-NCC-" + suffix);
            Guid g = Db.NewGoods("TH-G-" + suffix, "TH-G-" + suffix, 20000m, "GiaBanHienTai", 20000m);
            // Both catalogs are reloaded so that the editor's drop-downs and the report see the
            // supplier and goods just written to the database.
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc },
                new object[] { "VatTuHangHoa1ID", g, "Value1", 2.5m, "Value8", 0m });
            // Ngay is overwritten with DateTime.Today, which is midnight, after the invoice is
            // posted. The invoice then sits exactly on the first instant of the "Hôm nay" period,
            // so the test checks that the period's lower edge is inclusive.
            Db.Scalar("UPDATE ChungTu SET Ngay = @Ngay WHERE ChungTuID = @ID", "@Ngay", DateTime.Today, "@ID", mua.ChungTuID);

            using (var f = new ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua())
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = ncc;
                Ui.Find<ComboBoxEdit>(f, "cmbKyBaoCao").SelectedItem = "Hôm nay";
                // Open forms are recorded before Preview so that the report viewer it opens can be
                // picked out as the single new FrmPrintReport.
                var before = Application.OpenForms.Cast<Form>().ToList();
                List<string> told = Ui.Press(f, "btnPreview");
                Ui.Settle(f, 5);
                Assert.True(told.Count == 0, string.Join(" | ", told));
                using (Form viewer = Application.OpenForms.OfType<ReportTemplates.FrmPrintReport>().Single(x => !before.Contains(x)))
                {
                    // The check reads the DataSet the Crystal report was fed, taken from its
                    // "_data" field, rather than the rendered page.
                    DataSet ds = Ui.Field<DataSet>(Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource, "_data");
                    // Exactly one row of 2.5 is expected. A quantity rounded or cut to a whole
                    // number would show as 2 or 3, and a second matching row would also fail the
                    // check.
                    Assert.Equal(new[] { 2.5m }, ds.Tables["KhoanMucTongHopHangNhapMua"].Rows.Cast<DataRow>()
                        .Where(r => (string)r["MaVatTuHangHoa"] == "TH-G-" + suffix).Select(r => (decimal)r["SoLuong"]));
                }
            }
        }

        [Fact]
        public void StockCardWithGoodsButNoWarehouseAsksForTheWarehouse()
        {
            Program.LogInAsAdministratorThisYear();
            // Only goods are needed for this test, since the warehouse check is the one under
            // test.
            Guid g = Db.NewGoods("TH-TK-" + Guid.NewGuid().ToString("N").Substring(0, 6), "Hàng thẻ kho", 20000m);
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            using (var f = new ReportGenerators.QuanLyKho.FrmThamSoTheKho())
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbVatTuHangHoa").EditValue = g;
                var before = Application.OpenForms.Cast<Form>().ToList();
                // The only message expected is the missing-warehouse warning.
                Assert.Equal(new[] { "Chưa chọn kho" }, Ui.Press(f, "btnPreview"));
                // No new form may appear, so no report viewer opens when the warning is given.
                Assert.Empty(Application.OpenForms.Cast<Form>().Where(x => !before.Contains(x)));
            }
        }
    }
}
