// Job: goods are bought and a sales invoice (BanHang.FrmEditHoaDonBanHang) of two lines is posted. Its goods issue,
// opened in the warehouse editor (QuanLyKho.FrmEditPhieuXuatKho) of a company whose name asks for it, prints the
// secondary sales invoice with the invoice's two lines. The invoice, reopened and unposted ("Ghi sổ" pressed on a
// posted invoice), leaves its goods issue unposted as well, with no postings left.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class SalesGoodsIssueTests
    {
        /// <summary>Buys 10 of each of two new goods, then posts a sale of 4 and 2 of them; returns the sales invoice.</summary>
        static ChungTu PostSale(string suffix)
        {
            Program.LogInAsAdministrator();
            Guid ncc = Db.NewSupplier("MAUPHU-NCC" + suffix, "Công ty Dược Phiếu Phụ " + suffix);
            Guid para = Db.NewGoods("MAUPHU-PARA" + suffix, "Paracetamol phiếu phụ " + suffix, 25000m, "GiaBanHienTai", 25000m);
            Guid amox = Db.NewGoods("MAUPHU-AMOX" + suffix, "Amoxicillin phiếu phụ " + suffix, 40000m, "GiaBanHienTai", 40000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc },
                new object[] { "VatTuHangHoa1ID", para, "Value1", 10m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", amox, "Value1", 10m, "Value8", 0m });
            ChungTu banHang = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(banHang, new BanHang.FrmEditHoaDonBanHang(banHang), new object[] { "cmbDoiTuong", Db.WalkInCustomer() },
                new object[] { "VatTuHangHoa1ID", para, "Value1", 4m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", amox, "Value1", 2m, "Value8", 0m });
            return banHang;
        }

        static Guid GoodsIssueOf(ChungTu banHang)
        {
            return (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = @ID AND LoaiChungTuID = @Loai",
                "@ID", banHang.ChungTuID, "@Loai", DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID);
        }

        static ChungTu Reopened(Guid id)
        {
            var danhSach = new DanhSachChungTu();
            danhSach.LoadOneFromDB(id);
            return danhSach.GetByChungTuID(id);
        }

        [Fact]
        public void SecondarySalesInvoicePrintedFromItsGoodsIssueListsTheInvoiceLines()
        {
            ChungTu banHang = PostSale(Guid.NewGuid().ToString("N").Substring(0, 5));
            Guid phieuXuat = GoodsIssueOf(banHang);

            // the company name that shows the warehouse editor's "secondary sales invoice" button
            FieldInfo tenDoanhNghiep = typeof(Config).GetField("_TenDoanhNghiep", BindingFlags.Static | BindingFlags.NonPublic);
            object ten = tenDoanhNghiep.GetValue(null);
            tenDoanhNghiep.SetValue(null, "Nhà thuốc Huy Hoàng");
            try
            {
                using (var f = new QuanLyKho.FrmEditPhieuXuatKho(Reopened(phieuXuat)))
                {
                    Assert.Empty(Ui.Answer(f.Show));
                    Ui.Settle(f);
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    List<string> told = Ui.Press(f, "btnPrintHoaDonMauPhu");
                    Ui.Settle(f, 5);
                    Assert.True(told.Count == 0, string.Join(" | ", told));
                    using (Form viewer = Application.OpenForms.OfType<ReportTemplates.FrmPrintReport>().Single(x => !before.Contains(x)))
                    {
                        DataSet ds = Ui.Field<DataSet>(Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource, "_data");
                        Assert.Equal(new[] { 2m, 4m }, ds.Tables["KhoanMucHoaDonBanHang"].Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["SoLuong"])).OrderBy(x => x));
                    }
                }
            }
            finally
            {
                tenDoanhNghiep.SetValue(null, ten);
            }
        }

        [Fact]
        public void UnpostingASalesInvoiceUnpostsItsGoodsIssue()
        {
            ChungTu banHang = PostSale(Guid.NewGuid().ToString("N").Substring(0, 5));
            Guid id = banHang.ChungTuID, phieuXuat = GoodsIssueOf(banHang);
            Assert.True(Convert.ToBoolean(Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", phieuXuat)));

            using (var f = new BanHang.FrmEditHoaDonBanHang(Reopened(id)))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Ui.Press(f, "btnSaveLedger");
                Ui.Settle(f);
            }
            Assert.False(Convert.ToBoolean(Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ButToan WHERE ChungTuID IN (@ID, @PX)", "@ID", id, "@PX", phieuXuat)));
            // the goods issue, whose postings are gone, is no longer flagged as posted
            Assert.False(Convert.ToBoolean(Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", phieuXuat)));
        }
    }
}
