// Job: the goods receipt's (QuanLyKho.FrmEditPhieuNhapKho) "Danh sách hàng hóa trong hóa đơn" export, of a receipt
// holding an item without a list price and a line without a note after a line with one, writes every line with its
// own note.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lists;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Builds an unsaved goods receipt with two lines, a goods line with a note and then a goods
    /// line priced at 0 without one, exports it through the first item of the export menu to a
    /// temporary .xls file, and reads that file back with NPOI to check that the note appears only
    /// on the row of the goods it belongs to.
    /// </summary>
    public class GoodsReceiptExportTests
    {
        [Fact]
        public void GoodsReceiptFullExportWritesEveryLineWithItsOwnNote()
        {
            Program.LogInAsAdministratorThisYear();
            Guid para = Db.NewGoods("NKX-PARA", "Paracetamol 500mg", 12000m);
            Guid tang = Db.NewGoods("NKX-TANG", "Hàng tặng kèm", 0m);
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            Guid kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            // A new GUID in the name keeps each run's export file apart from earlier ones.
            string file = Path.Combine(Path.GetTempPath(), "nkx-" + Guid.NewGuid().ToString("N") + ".xls");
            using (var f = new QuanLyKho.FrmEditPhieuNhapKho(Program.NewVoucher("PhieuNhapKho")))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = Db.WalkInCustomer();
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue = kho;
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                Assert.Empty(Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", para, "Value1", 10m, "Text1", "Giao sáng")));
                // This line has no Text1, and it comes after the noted line, which is the order
                // under test.
                Assert.Empty(Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", tang, "Value1", 2m)));
                Ui.Settle(f);

                Assert.Empty(Ui.Press(f, "btnExportToExcel"));
                var menu = Ui.Field<ContextMenuStrip>(f, "contextMenuStripExportExcel");
                // The file path and a No are handed to the dialogs this click raises; the texts
                // they showed are collected and reported if no file appears.
                var told = Ui.Answer(menu.Items[0].PerformClick, file, DialogResult.No);
                menu.Close();
                Assert.True(File.Exists(file), string.Join(" | ", told));
                Ui.Answer(f.Close, DialogResult.No);
            }
            using (var fs = File.OpenRead(file))
            {
                ISheet sheet = WorkbookFactory.Create(fs).GetSheetAt(0);
                // Missing rows come back null and are dropped, and each remaining row is cut down
                // to its text cells.
                var rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                    .Select(r => r.Cells.Where(c => c.CellType == CellType.String).Select(c => c.StringCellValue).ToArray()).ToList();
                // Single fails unless exactly one row holds the goods code.
                Assert.Contains("Giao sáng", rows.Single(r => r.Contains("NKX-PARA")));
                Assert.DoesNotContain("Giao sáng", rows.Single(r => r.Contains("NKX-TANG")));
            }
        }
    }
}
