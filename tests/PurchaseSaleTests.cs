// Job: a purchase invoice (MuaHang.FrmEditHoaDonMuaHang, as the main window opens it) of two goods lines is refused
// without a supplier, then posted with "Ghi sổ": the invoice, its dependent goods receipt, the lines, the postings
// and the stock are in the database; reopened by its ID (as the program opens a voucher) it shows the same lines,
// and it prints. Then a sales invoice (BanHang.FrmEditHoaDonBanHang) of two lines of the same goods is posted: its
// goods issue, postings and the lowered stock are in the database. Then one purchased line is returned to the
// supplier (MuaHang.FrmEditHangMuaTraLai) and one sold line is brought back by the customer
// (BanHang.FrmEditHangBanTraLai): the postings and stock of each return reverse that part. A purchase invoice whose
// goods receipt was deleted reopens in each edition of the editor with the user told so and an empty receipt in its grid.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class PurchaseSaleTests
    {
        /// <summary>What the voucher posted from the accounts matching debit to those matching credit (LIKE patterns).</summary>
        static decimal Posted(Guid chungTu, string no, string co)
        {
            return Convert.ToDecimal(Db.Scalar("SELECT SUM(b.GiaTriQuyDoi) FROM ButToan b JOIN TaiKhoan n ON n.ID = b.TaiKhoanNoID JOIN TaiKhoan c ON c.ID = b.TaiKhoanCoID " +
                "WHERE b.ChungTuID = @ID AND n.SoHieu LIKE @No AND c.SoHieu LIKE @Co", "@ID", chungTu, "@No", no, "@Co", co));
        }

        [Fact]
        public void PurchaseAndSalesInvoicesArePostedReopenedPrintedAndEachReturnReversesItsLine()
        {
            Program.LogInAsAdministrator();
            // the supplier and two goods the invoices need (the catalogs start empty)
            Guid ncc = Db.NewSupplier("NCCPS", "Công ty Dược An Phát");
            Guid para = Db.NewGoods("PS-PARA", "Paracetamol 500mg", 25000m, "GiaBanHienTai", 25000m), amox = Db.NewGoods("PS-AMOX", "Amoxicillin 250mg", 40000m, "GiaBanHienTai", 40000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();

            // purchase: 10 x 25000 less 20 % and 5 x 40000 less 25 % (lines are bought by quantity and discount off the list price)
            ChungTu hoaDon = Program.NewVoucher("HoaDonMuaHang");
            string so;
            using (var f = new MuaHang.FrmEditHoaDonMuaHang(hoaDon))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                GridView view = f.customGridKhoanMuc.gridViewKhoanMuc;
                Ui.AddLine(view, "VatTuHangHoa1ID", para, "Value1", 10m, "Value8", 20m);
                Ui.AddLine(view, "VatTuHangHoa1ID", amox, "Value1", 5m, "Value8", 25m);
                Assert.Contains(Ui.Press(f, "btnSaveLedger"), t => t.Contains("Hãy chọn nhà cung cấp"));
                Assert.Equal(Guid.Empty, hoaDon.ChungTuID);
                Ui.Settle(f);
                f.cmbDoiTuong.EditValue = ncc;
                var told = Ui.Press(f, "btnSaveLedger");
                Assert.True(hoaDon.ChungTuID != Guid.Empty, string.Join(" | ", told));
                so = Ui.Find<Control>(f, "txtSo").Text;
            }
            Guid id = hoaDon.ChungTuID;
            Assert.Equal(350000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", id)));
            Guid phieuNhap = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = @ID AND LoaiChungTuID = @Loai", "@ID", id, "@Loai", DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID);
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu WHERE ChungTuID = @ID", "@ID", phieuNhap)));
            Assert.Equal(350000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(GiaTriQuyDoi) FROM ButToan WHERE ChungTuID = @ID", "@ID", id)));
            Assert.Equal(10m, Db.Stock(para));
            Assert.Equal(5m, Db.Stock(amox));

            // reopened as the program opens a voucher by its ID (ReportGenerators.OpenFormChungTu)
            var danhSach = new DanhSachChungTu();
            danhSach.LoadOneFromDB(id);
            using (var f = new MuaHang.FrmEditHoaDonMuaHang(danhSach.GetByChungTuID(id)))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Assert.Equal(so, Ui.Find<Control>(f, "txtSo").Text);
                DataView shown = ((DataTable)f.customGridKhoanMuc.DataSource).DefaultView;
                Assert.Equal(2, shown.Count);
                Assert.Equal(new[] { 10m, 5m }, shown.Cast<DataRowView>().Select(r => (decimal)r["Value1"]).OrderByDescending(x => x));
                Assert.Equal(ncc, f.cmbDoiTuong.EditValue);
                var before = new ArrayList(Application.OpenForms);
                Assert.Empty(Ui.Press(f, "btnPrint").Where(t => t.Contains("Lỗi") || t.Contains("Exception") || t.Contains("lỗi")));
                foreach (Form shownForm in Application.OpenForms.Cast<Form>().Where(x => !before.Contains(x)).ToList())
                    shownForm.Close();
            }

            // sale to the walk-in customer: 4 x 25000 and 2 x 40000 less 10 %
            Guid khachLe = Db.WalkInCustomer();
            ChungTu banHang = Program.NewVoucher("HoaDonBanHang");
            // on a new sales invoice "Ghi sổ" is enabled only once it is saved ("Lưu")
            Ui.Post(banHang, new BanHang.FrmEditHoaDonBanHang(banHang), new object[] { "cmbDoiTuong", khachLe },
                new object[] { "VatTuHangHoa1ID", para, "Value1", 4m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", amox, "Value1", 2m, "Value8", 10m });
            Assert.Equal(172000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", banHang.ChungTuID)));
            Guid phieuXuat = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = @ID AND LoaiChungTuID = @Loai", "@ID", banHang.ChungTuID, "@Loai", DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID);
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu WHERE ChungTuID = @ID", "@ID", phieuXuat)));
            // revenue at the sale price, cost of goods at the purchase price (4 x 20000 + 2 x 30000)
            Assert.Equal(172000m, Posted(banHang.ChungTuID, "%", "511%"));
            Assert.Equal(140000m, Posted(banHang.ChungTuID, "632%", "%"));
            Assert.Equal(6m, Db.Stock(para));
            Assert.Equal(3m, Db.Stock(amox));

            // one line returned to the supplier (MuaHang.FrmEditHangMuaTraLai): 2 x Paracetamol at the bought price
            ChungTu traLai = Program.NewVoucher("HangMuaTraLai");
            Ui.Post(traLai, new MuaHang.FrmEditHangMuaTraLai(traLai), new object[] { "cmbDoiTuong", ncc }, new object[] { "VatTuHangHoa1ID", para, "Value1", 2m, "Value8", 20m });
            // the returned part is reversed: payable 331 debited, stock 156x credited by 2 x 20000, stock of that line down by 2
            Assert.Equal(40000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", traLai.ChungTuID)));
            Assert.Equal(40000m, Posted(traLai.ChungTuID, "331", "156%"));
            Assert.Equal(4m, Db.Stock(para));
            Assert.Equal(3m, Db.Stock(amox));

            // one sold line brought back by the customer (BanHang.FrmEditHangBanTraLai, as the menu opens it): 1 x Amoxicillin less 10 %
            ChungTu banTraLai = Program.NewVoucher("HangBanTraLai");
            Ui.Post(banTraLai, new BanHang.FrmEditHangBanTraLai(banTraLai), new object[] { "cmbDoiTuong", khachLe }, new object[] { "VatTuHangHoa1ID", amox, "Value1", 1m, "Value8", 10m });
            // the returned part is reversed: the sale of 36000 undone (511 debited, 131 credited), the goods back in stock at their cost (30000: 156x debited, 632 credited)
            Assert.Equal(36000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", banTraLai.ChungTuID)));
            Assert.Equal(36000m, Posted(banTraLai.ChungTuID, "511%", "131"));
            Assert.Equal(30000m, Posted(banTraLai.ChungTuID, "156%", "632%"));
            Assert.Equal(4m, Db.Stock(para));
            Assert.Equal(4m, Db.Stock(amox));
        }

        [Fact]
        public void PurchaseInvoiceWhoseGoodsReceiptWasDeletedOpensInEachEditionWithAnEmptyReceipt()
        {
            Program.LogInAsAdministratorThisYear();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("XN-NCC" + k, "Công ty Dược Hòa Bình");
            Guid hang = Db.NewGoods("XN-H" + k, "Vitamin B1", 10000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            var editions = new Tuple<string, Func<ChungTu, Form>>[] {
                Tuple.Create<string, Func<ChungTu, Form>>("HoaDonMuaHang", c => new MuaHang.FrmEditHoaDonMuaHang(c)),
                Tuple.Create<string, Func<ChungTu, Form>>("HoaDonMuaHang", c => new MuaHang.FrmEditHoaDonMuaHang_Invoice(c)),
                Tuple.Create<string, Func<ChungTu, Form>>("HoaDonMuaHang", c => new MuaHang.FrmEditHoaDonMuaHang_TinhThue(c)),
                Tuple.Create<string, Func<ChungTu, Form>>("PhieuMuaNoiBo", c => new MuaHang.FrmEditHoaDonMuaHang_NoiBo(c)) };
            foreach (var edition in editions)
            {
                ChungTu hoaDon = Program.NewVoucher(edition.Item1);
                Ui.Post(hoaDon, edition.Item2(hoaDon), new object[] { "cmbDoiTuong", ncc, "cmbPhuongThucThanhToan", DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa("CONGNO").ID,
                    "cmbThueSuat", ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID },
                    new object[] { "VatTuHangHoa1ID", hang, "Value1", 3m, "Value8", 0m });
                // its goods receipt deleted, as "Xóa" of the receipt list deletes it
                hoaDon.LoadDanhSachChungTuPhuThuoc();
                hoaDon.DanhSachChungTuPhuThuoc[0].DeleteFromDB();

                // reopened: the user is told the receipt is missing, and the form is set up with an empty one
                var danhSach = new DanhSachChungTu();
                danhSach.LoadOneFromDB(hoaDon.ChungTuID);
                Form f = null;
                var told = Ui.Answer(() => { f = edition.Item2(danhSach.GetByChungTuID(hoaDon.ChungTuID)); f.Show(); });
                using (f)
                {
                    Ui.Settle(f);
                    Assert.All(told, t => Assert.Contains("Phiếu nhập kho không tìm thấy hàng hóa", t));
                    var grid = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc");
                    Assert.Equal(0, Assert.IsType<DataTable>(grid.DataSource).Rows.Count);
                    Assert.True(grid.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"));
                }
            }
        }
    }
}
