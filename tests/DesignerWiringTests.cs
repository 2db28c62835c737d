// Jobs of buttons and menus whose handlers the forms' written layouts connect: the retail counter's "Xuất Excel"
// (BanLe.FrmEditHoaDonBanLe, as the main window opens it) offers its two exports after a sale and each writes its
// .xls; the sales invoice's "Tính giá xuất kho" (BanHang.FrmEditHoaDonBanHang) puts the goods' purchase cost on
// its lines.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using NPOI.SS.UserModel;
using Vouchers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Both tests log in, create their own goods with zero discounts so prices stay as given, and
    /// reload the catalogs before opening a form.
    /// </summary>
    public class DesignerWiringTests
    {
        /// <summary>The codes of the cells of the first sheet of the .xls.</summary>
        static string[] Cells(string xls)
        {
            using (var fs = File.OpenRead(xls))
            {
                // WorkbookFactory picks the workbook format from the file contents.
                ISheet sheet = WorkbookFactory.Create(fs).GetSheetAt(0);
                // Missing rows are skipped, and only string cells count. Numeric cells such as
                // prices are left out.
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                    .SelectMany(r => r.Cells).Where(c => c.CellType == CellType.String).Select(c => c.StringCellValue).ToArray();
            }
        }

        [Fact]
        public void RetailCounterExcelMenuOffersBothExportsAndEachWritesItsFile()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("DW01", "Vitamin C xuất Excel", 120000m, "GiaBanHienTai", 120000m, "ChietKhauBanLe", 0m, "ChietKhauBan", 0m, "ChietKhauMua", 0m);
            Db.NewGoods("DW02", "Khẩu trang xuất Excel", 80000m, "GiaBanHienTai", 80000m, "ChietKhauBanLe", 0m, "ChietKhauBan", 0m, "ChietKhauMua", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid kho = LocalSettings.HeThong.KhoID;
            // The warehouse setting is switched to KHO01 for the sale. The finally block puts the
            // previous id back even when an assertion fails.
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            try
            {
                var f = new BanLe.FrmEditHoaDonBanLe();
                Ui.Answer(f.Show);
                Ui.Settle(f, 12, 100);
                foreach (string ma in new[] { "DW01", "DW02" })
                    Ui.Answer(() => Ui.Scan(f, ma));
                Ui.Settle(f, 12, 100);
                // The amount paid, 200000, equals the two prices 120000 + 80000.
                Ui.Type(f, "txtSoTienKhachDua", "200000");
                Ui.Answer(() => Ui.Press(f, "btnSave"));
                Ui.Settle(f, 12, 100);

                // "Xuất Excel" opens its menu with both exports
                Assert.Empty(Ui.Press(f, "btnExportToExcel"));
                var menu = Ui.Field<ContextMenuStrip>(f, "contextMenuStripExportExcel");
                Assert.True(menu.Visible);
                // The item texts must match exactly and in this order. Item 0 writes files[0] and
                // item 1 writes files[1].
                Assert.Equal(new[] { "Danh sách hàng hóa trong hóa đơn", "Mẫu nhập excel của phần mềm" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                string dir = Path.Combine(Path.GetTempPath(), "dw-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string[] files = { Path.Combine(dir, "danhsach.xls"), Path.Combine(dir, "mau.xls") };
                // Each export is answered with its file name, then No to the question that
                // follows. The answered texts end up in told, which also serves as the failure
                // message.
                for (int i = 0; i < 2; i++)
                {
                    var told = Ui.Answer(menu.Items[i].PerformClick, files[i], DialogResult.No);
                    Assert.True(File.Exists(files[i]), string.Join(" | ", told));
                    Assert.Contains(told, t => t.StartsWith("Xuất ra file excel thành công"));
                    string[] cells = Cells(files[i]);
                    Assert.Contains("DW01", cells);
                    Assert.Contains("DW02", cells);
                }
                menu.Close();
                Ui.Answer(f.Close, DialogResult.No);
            }
            finally { LocalSettings.HeThong.KhoID = kho; }
        }

        [Fact]
        public void SalesInvoiceCostButtonPutsThePurchaseCostOnItsLines()
        {
            Program.LogInAsAdministrator();
            Guid ncc = Db.NewSupplier("NCCDW", "Công ty Giá Vốn");
            Guid para = Db.NewGoods("DW-PARA", "Paracetamol giá vốn", 25000m, "GiaBanHienTai", 25000m, "ChietKhauBanLe", 0m, "ChietKhauBan", 0m, "ChietKhauMua", 0m);
            Guid amox = Db.NewGoods("DW-AMOX", "Amoxicillin giá vốn", 40000m, "GiaBanHienTai", 40000m, "ChietKhauBanLe", 0m, "ChietKhauBan", 0m, "ChietKhauMua", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // The walk-in customer is the sale's partner.
            Guid khachLe = Db.WalkInCustomer();

            // the sale is entered before the goods' purchase: its lines have no cost yet
            using (var f = new BanHang.FrmEditHoaDonBanHang(Program.NewVoucher("HoaDonBanHang")))
            {
                Ui.Answer(f.Show);
                Ui.Settle(f);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                GridView view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                // The sale has 4 of the first good and 2 of the second, without discount.
                Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", para, "Value1", 4m, "Value8", 0m));
                Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", amox, "Value1", 2m, "Value8", 0m));
                Ui.Settle(f);

                // then bought: 10 x 25000 less 20 % and 5 x 40000 less 25 %, so they cost 20000 and 30000
                ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
                using (var m = new MuaHang.FrmEditHoaDonMuaHang(mua))
                {
                    Ui.Answer(m.Show);
                    Ui.Settle(m);
                    m.cmbDoiTuong.EditValue = ncc;
                    Ui.AddLine(m.customGridKhoanMuc.gridViewKhoanMuc, "VatTuHangHoa1ID", para, "Value1", 10m, "Value8", 20m);
                    Ui.AddLine(m.customGridKhoanMuc.gridViewKhoanMuc, "VatTuHangHoa1ID", amox, "Value1", 5m, "Value8", 25m);
                    var bought = Ui.Press(m, "btnSaveLedger");
                    // ChungTuID stays empty unless the purchase was saved. The messages from the
                    // save are shown on failure.
                    Assert.True(mua.ChungTuID != Guid.Empty, string.Join(" | ", bought));
                }

                // the sale dated after the purchase, "Tính giá xuất kho" puts the cost on its lines
                Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateNgay").DateTime = DateTime.Now;
                // The grid's DataTable is kept, so the same lines can be read before and after the
                // button.
                DataTable lines = (DataTable)Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").DataSource;
                // Before the button, the first good's line must not yet carry its 20000 cost.
                Assert.NotEqual(20000m, lines.Select("VatTuHangHoa1ID = '" + para + "'").Single()["Value2"]);
                var told = Ui.Press(f, "btnTinhGiaXuatKho");
                Ui.Settle(f);
                // The cost calculation must bring up no message.
                Assert.Empty(told);
                Assert.Equal(20000m, lines.Select("VatTuHangHoa1ID = '" + para + "'").Single()["Value2"]);
                Assert.Equal(30000m, lines.Select("VatTuHangHoa1ID = '" + amox + "'").Single()["Value2"]);
                // The sale is closed with No to the question it asks, so nothing more is saved.
                Ui.Answer(f.Close, DialogResult.No);
            }
        }
    }
}
