// Job: a sales invoice (BanHang.FrmEditHoaDonBanHang) in a foreign currency stores its goods issue slip's converted
// amount at the exchange rate; the receipt the tax-declaring sales screen makes from it ("Tao Phieu Thu") prints its
// converted amount at that rate too.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class ForeignCurrencySaleTests
    {
        /// <summary>
        /// Posts a purchase in the base currency, then a sale of the same goods in a new currency
        /// at rate 23000, and checks the converted amounts on the goods issue slip and on the
        /// receipt printed from the sale.
        /// </summary>
        [Fact]
        public void ForeignCurrencySalesInvoiceStoresTheIssueSlipsConvertedAmountAtTheRate()
        {
            Program.LogInAsAdministrator();
            // Six hex characters make the supplier, customer, goods and currency codes unique, so
            // repeated runs don't reuse a code.
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("NCC" + k, "Global Books Ltd"), khach = Db.NewCustomer("KH" + k, "Oxford Bookshop");
            Guid sach = Db.NewGoods("FB" + k, "Oxford Dictionary", 20m, "GiaBanHienTai", 20m);
            Guid usd = Guid.NewGuid();
            // The new currency takes its PhuongPhapTinhGiaTonKhoID from the row coded VND, so it
            // is added only if that row exists.
            Db.Scalar("INSERT INTO TienTe (ID, Ma, Ten, TyGia, LaTienHoachToan, PhuongPhapTinhGiaTonKhoID) " +
                "SELECT @ID, @Ma, N'Đô la Mỹ', 23000, 0, PhuongPhapTinhGiaTonKhoID FROM TienTe WHERE Ma = 'VND'", "@ID", usd, "@Ma", "U" + k);
            // Reloading the lists lets the forms find the new supplier, customer and currency.
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucTienTe.Instance.LoadFromDB();

            // Buying 5 puts the goods in stock before 2 of them are sold.
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc }, new object[] { "VatTuHangHoa1ID", sach, "Value1", 5m, "Value8", 0m });
            ChungTu ban = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(ban, new BanHang.FrmEditHoaDonBanHang(ban), new object[] { "cmbDoiTuong", khach, "cmbTienTe", usd },
                new object[] { "VatTuHangHoa1ID", sach, "Value1", 2m, "Value8", 0m });
            object[] phieuXuat = null;
            using (var cn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString))
            {
                cn.Open();
                // The issue slip is the voucher of type PhieuXuatKho whose ChungTuGocID is the
                // sale; only its first row is read.
                var cmd = new System.Data.SqlClient.SqlCommand("SELECT SoTienNT, SoTienQD, TyGiaThucTe FROM ChungTu WHERE ChungTuGocID = @ID AND LoaiChungTuID = @Loai", cn);
                cmd.Parameters.AddWithValue("@ID", ban.ChungTuID);
                cmd.Parameters.AddWithValue("@Loai", DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    phieuXuat = new object[] { r[0], r[1], r[2] };
                }
            }
            Assert.Equal(23000m, Convert.ToDecimal(phieuXuat[2]));
            // A zero amount would pass the product check below trivially, since 0 × 23000 is 0.
            Assert.NotEqual(0m, Convert.ToDecimal(phieuXuat[0]));
            // For example, an SoTienNT of 2 must give an SoTienQD of 46000.
            Assert.Equal(Convert.ToDecimal(phieuXuat[0]) * 23000m, Convert.ToDecimal(phieuXuat[1]));

            using (var f = new BanHang.FrmEditHoaDonBanHang_KhaiThue_ONline(ban))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                // Forms already open are listed first, so Single finds exactly one new print
                // viewer, or throws.
                var before = Application.OpenForms.Cast<Form>().ToList();
                Assert.Empty(Ui.Press(f, "btnTaoPhieuThu"));
                using (Form viewer = Application.OpenForms.OfType<ReportTemplates.FrmPrintReport>().Single(x => !before.Contains(x)))
                {
                    // The report's DataSet sits in the report source's private _data field, and
                    // the receipt line is the first row of ChiTietPhieuThu.
                    DataRow thu = Ui.Field<DataSet>(Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource, "_data").Tables["ChiTietPhieuThu"].Rows[0];
                    Assert.NotEqual(0m, (decimal)thu["SoTienNT"]);
                    Assert.Equal((decimal)thu["SoTienNT"] * 23000m, (decimal)thu["SoTienQD"]);
                }
            }
        }
    }
}
