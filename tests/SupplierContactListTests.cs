// Job: the list of supplier contacts (FrmDanhSachNhaCungUng, "Danh sách nhà cung ứng"; Portal1 has its handler but no
// ribbon item carries it, so the test opens it directly): "Thêm mới" makes the grid editable, a contact is typed in
// and "Lưu" saves it; edited again in the same window and saved again, the change is saved too. A sheet of contacts
// read twice ("Đọc từ Excel") updates the contacts the first reading added, by the company's name; a contact typed in
// before a sheet is read is still saved, once, with the sheet's contact.
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ListForms.NhaCungUng;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    public class SupplierContactListTests
    {
        [Fact]
        public void ContactAddedThenEditedInTheSameWindowIsSaved()
        {
            Program.LogInAsAdministrator();
            string ten = "Công ty " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var f = new FrmDanhSachNhaCungUng())
            {
                Ui.Answer(f.Show);
                GridView view = Ui.Field<GridView>(f, "gridViewDs");
                Ui.Press(f, "btnCreateNew");
                Ui.AddLine(view, "TenCongTy", ten, "SDT", "0901");
                Assert.Empty(Ui.Press(f, "btnSaveLedger"));
                Ui.Press(f, "btnCreateNew");
                view.FocusedRowHandle = view.LocateByValue("TenCongTy", ten);
                view.SetFocusedRowCellValue("SDT", "0902");
                view.UpdateCurrentRow();
                Assert.Empty(Ui.Press(f, "btnSaveLedger"));
                Assert.Empty(Ui.Answer(f.Close, DialogResult.No));
            }
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM NhaCungUng WHERE TenCongTy = @t", "@t", ten));
            Assert.Equal("0902", Db.Scalar("SELECT SDT FROM NhaCungUng WHERE TenCongTy = @t", "@t", ten));
        }

        [Fact]
        public void SheetReadTwiceUpdatesTheContactsItAdded()
        {
            Program.LogInAsAdministrator();
            string ten = "Công ty " + Guid.NewGuid().ToString("N").Substring(0, 6);
            foreach (string sdt in new[] { "0911", "0922" })
            {
                using (var f = new FrmDanhSachNhaCungUng())
                {
                    Ui.Answer(f.Show);
                    Ui.Answer(Ui.Find<Button>(f, "btnImportExcel").PerformClick, Sheet(ten, sdt));
                }
            }
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM NhaCungUng WHERE TenCongTy = @t", "@t", ten));
            Assert.Equal("0922", Db.Scalar("SELECT SDT FROM NhaCungUng WHERE TenCongTy = @t", "@t", ten));
        }

        [Fact]
        public void ContactTypedInBeforeASheetIsReadIsStillSaved()
        {
            Program.LogInAsAdministrator();
            string ten = "Công ty " + Guid.NewGuid().ToString("N").Substring(0, 6), tenExcel = ten + " Excel";
            using (var f = new FrmDanhSachNhaCungUng())
            {
                Ui.Answer(f.Show);
                GridView view = Ui.Field<GridView>(f, "gridViewDs");
                Ui.Press(f, "btnCreateNew");
                Ui.AddLine(view, "TenCongTy", ten, "SDT", "0931");
                Ui.Answer(Ui.Find<Button>(f, "btnImportExcel").PerformClick, Sheet(tenExcel, "0932"));
                Assert.Empty(Ui.Press(f, "btnSaveLedger"));
                Assert.Empty(Ui.Answer(f.Close, DialogResult.No));
            }
            Assert.Equal("0931", Db.Scalar("SELECT SDT FROM NhaCungUng WHERE TenCongTy = @t", "@t", ten));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM NhaCungUng WHERE TenCongTy = @t", "@t", tenExcel));
        }

        /// <summary>A sheet of one contact; columns: no., company, contact, phone, price, discount, note.</summary>
        static string Sheet(string ten, string sdt)
        {
            string sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            var book = new HSSFWorkbook();
            IRow header = book.CreateSheet("NCU").CreateRow(0), line = book.GetSheet("NCU").CreateRow(1);
            string[] cells = { "STT", "Tên công ty", "Người liên hệ", "SĐT", "Đơn giá", "Chiết khấu", "Ghi chú" };
            for (int c = 0; c < cells.Length; c++) header.CreateCell(c).SetCellValue(cells[c]);
            string[] values = { "1", ten, "Chị Lan", sdt, "12000", "5", "" };
            for (int c = 0; c < values.Length; c++) line.CreateCell(c).SetCellValue(values[c]);
            using (var file = File.Create(sheet)) book.Write(file);
            return sheet;
        }
    }
}
