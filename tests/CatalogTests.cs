// Jobs of the catalog screens the main window opens (CallFunction "FrmDanhMucVatTuHangHoa" and
// "FrmDanhMucDoiTuongNghiepVu"): the list form's "new" bar button opens the editor, the user fills it and
// saves; reopened, the list shows the new rows and the database holds them. Once the goods editor is saved
// with an empty code, which it refuses. The goods list also reads goods from an Excel sheet and writes them
// out again to a new one.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using ListForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test logs in as administrator first and checks its result twice: in the database
    /// through Db.Scalar, and in a freshly opened list form.
    /// </summary>
    public class CatalogTests
    {
        /// <summary>
        /// Goods group id given to both goods the first test creates. It is put straight into the
        /// drop-down's EditValue as a Guid, not typed as text.
        /// </summary>
        static readonly Guid NhomHangHoa = new Guid("3CF8E5A3-D082-5E30-AF31-B3CE789CB05D");

        [Fact]
        public void GoodsCatalogTakesTwoNewGoodsAndRefusesAnEmptyCode()
        {
            Program.LogInAsAdministrator();
            // Holds the messages returned by the first, refused save, so they can be checked after
            // the list form is disposed.
            var refused = new List<string>();
            using (var list = new FrmDanhMucVatTuHangHoa())
            {
                list.Show();
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), delegate (Form f)
                {
                    // The code is left empty on purpose, while name, group and unit are filled, so
                    // that the empty code is the only thing the save can object to.
                    Ui.Type(f, "txtMa", "");
                    Ui.Type(f, "txtTen", "Paracetamol 500mg");
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbNhomVatTuHangHoa").EditValue = NhomHangHoa;
                    Ui.Type(f, "cmbDonViTinh", "Viên");
                    refused = Ui.Press(f, "btnSave");
                    // The refused editor must still be open. That is what allows the same form to
                    // take a code on the next line and be saved again.
                    Assert.True(f.Visible);
                    Ui.Type(f, "txtMa", "PARA500");
                    Ui.Press(f, "btnSave");
                });
                // A second editor comes from the same list's new button, so one list instance
                // serves both inserts.
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), delegate (Form f)
                {
                    Ui.Type(f, "txtMa", "AMOX250");
                    Ui.Type(f, "txtTen", "Amoxicillin 250mg");
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbNhomVatTuHangHoa").EditValue = NhomHangHoa;
                    // This editor also fills the active ingredient and price fields, which the
                    // first one leaves blank.
                    Ui.Type(f, "txtHoatChat", "Amoxicillin");
                    Ui.Type(f, "txtGiaBia", "15000");
                    Ui.Press(f, "btnSave");
                });
            }
            Assert.Contains(refused, t => t.Contains("Chưa điền mã"));
            // Both codes are stored exactly once between them. The first good is stored only
            // because of the second, coded save.
            Assert.Equal(2, Db.Scalar("SELECT COUNT(*) FROM VatTuHangHoa WHERE Ma IN ('PARA500', 'AMOX250')"));
            Assert.Equal("Amoxicillin 250mg", Db.Scalar("SELECT Ten FROM VatTuHangHoa WHERE Ma = 'AMOX250'"));
            // The refused attempt must leave no row with that name and an empty code.
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM VatTuHangHoa WHERE Ten = N'Paracetamol 500mg' AND Ma = ''"));

            // A new list form is built after the first is disposed. What it shows therefore comes
            // from its own load, not from the form that saved.
            using (var list = new FrmDanhMucVatTuHangHoa())
            {
                list.Show();
                // Assert.Subset takes the superset first. The grid may hold other goods too, but
                // must include both new codes.
                Assert.Subset(Shown(list, "Ma"), new HashSet<object> { "PARA500", "AMOX250" });
            }
        }

        [Fact]
        public void PartnersCatalogTakesACustomerAndASupplier()
        {
            Program.LogInAsAdministrator();
            using (var list = new FrmDanhMucDoiTuongNghiepVu())
            {
                list.Show();
                ShowPartners(list);
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), delegate (Form f)
                {
                    Ui.Type(f, "txtMa", "KH_AN");
                    Ui.Type(f, "txtTen", "Phòng khám An Bình");
                    Ui.Type(f, "txtDiaChi", "5 Hùng Vương, Huế");
                    Ui.Find<DevExpress.XtraEditors.CheckEdit>(f, "chkKhachHang").Checked = true;
                    Ui.Press(f, "btnSave");
                });
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), delegate (Form f)
                {
                    Ui.Type(f, "txtMa", "NCC_DL");
                    Ui.Type(f, "txtTen", "Công ty Dược Đà Lạt");
                    Ui.Type(f, "txtMaSoThue", "5800123456");
                    Ui.Find<DevExpress.XtraEditors.CheckEdit>(f, "chkNhaCungCap").Checked = true;
                    Ui.Press(f, "btnSave");
                });
            }
            Assert.Equal(true, Db.Scalar("SELECT LaKhachHang FROM DoiTuongNghiepVu WHERE Ma = 'KH_AN'"));
            Assert.Equal(true, Db.Scalar("SELECT LaNhaCungCap FROM DoiTuongNghiepVu WHERE Ma = 'NCC_DL'"));

            using (var list = new FrmDanhMucDoiTuongNghiepVu())
            {
                list.Show();
                ShowPartners(list);
                Assert.Subset(Shown(list, "Ma"), new HashSet<object> { "KH_AN", "NCC_DL" });
            }
        }

        [Fact]
        public void GoodsAreImportedFromAnExcelSheetAndExportedAgain()
        {
            Program.LogInAsAdministrator();
            // Both files share a fresh GUID name in the temp folder. Path.ChangeExtension turns
            // "x.xls" into "x.again.xls", so the export lands beside the source without
            // overwriting it.
            string sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls"), again = Path.ChangeExtension(sheet, ".again.xls");
            var book = new HSSFWorkbook();
            ISheet rows = book.CreateSheet("Thuoc");
            // The layout is a header row at index 0, an empty row at index 1, and goods from index
            // 2. The later import test writes its sheet the same way.
            string[][] cells =
            {
                new[] { "STT", "Mã", "Mã nhóm", "Tên", "Giá bán" },
                new[] { "", "", "", "", "" },
                new[] { "1", "CEF500", "HH", "Cefuroxim 500mg", "12000" },
                new[] { "2", "VITC", "HH", "Vitamin C 500mg", "800" },
            };
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = rows.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++) row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            // The workbook is written and the file closed before the form opens it.
            using (var f = File.Create(sheet)) book.Write(f);

            using (var list = new FrmDanhMucVatTuHangHoa())
            {
                list.Show();
                // the file to read, "export again?" yes, the file to write, "open its folder?" no
                Ui.Answer(Ui.BarButton(list, "barButtonImportFromExcel").PerformClick,
                    sheet, DialogResult.Yes, again, DialogResult.No);
                // The list grid must show the imported codes right after the dialogs finish,
                // without reopening.
                Assert.Subset(Shown(list, "Ma"), new HashSet<object> { "CEF500", "VITC" });
            }
            Assert.Equal(12000m, Db.Scalar("SELECT GiaBia FROM VatTuHangHoa WHERE Ma = 'CEF500'"));
            Assert.Equal("Vitamin C 500mg", Db.Scalar("SELECT Ten FROM VatTuHangHoa WHERE Ma = 'VITC'"));
            using (var f = File.OpenRead(again))
            {
                ISheet exported = new HSSFWorkbook(f).GetSheetAt(0);
                // Collects the text of every cell of every row from 0 to LastRowNum on the
                // exported sheet's first page.
                var texts = Enumerable.Range(0, exported.LastRowNum + 1).SelectMany(r => exported.GetRow(r).Cells).Select(c => c.ToString());
                // Only presence is checked: the code of one good and the name of the other must
                // each appear somewhere in the export.
                Assert.Subset(new HashSet<string>(texts), new HashSet<string> { "CEF500", "Vitamin C 500mg" });
            }
        }

        /// <summary>
        /// Flattens the item links of all nav bar groups and clicks the first one whose item is
        /// named iDoiTac. First throws when there is none, which fails the calling test.
        /// </summary>
        static void ShowPartners(Form list)
        {
            var nav = Ui.Find<DevExpress.XtraNavBar.NavBarControl>(list, "navBarControl1");
            nav.Groups.Cast<DevExpress.XtraNavBar.NavBarGroup>().SelectMany(g => g.ItemLinks)
                .First(l => l.Item.Name == "iDoiTac").PerformClick();
        }

        /// <summary>
        /// Both list forms keep their grid under the name gridDSDoiTuong. The values of the field
        /// for rows 0 to RowCount−1 go into a set, so duplicates and order are lost.
        /// </summary>
        static HashSet<object> Shown(Form list, string field)
        {
            var view = (GridView)Ui.Find<GridControl>(list, "gridDSDoiTuong").MainView;
            return new HashSet<object>(Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellValue(r, field)));
        }

        [Fact]
        public void BaseCurrencyStaysTheBaseCurrencyWhenItIsEditedAndSaved()
        {
            Program.LogInAsAdministrator();
            using (var list = new FrmDanhMucTienTe())
            {
                list.Show();
                var view = (GridView)Ui.Find<GridControl>(list, "gridDSDoiTuong").MainView;
                // Single throws unless exactly one grid row has code VND.
                int vnd = Enumerable.Range(0, view.RowCount).Single(r => (string)view.GetRowCellValue(r, "Ma") == "VND");
                view.FocusedRowHandle = vnd;
                // The row is both focused and selected before the open button is pressed, so the
                // editor opens on VND.
                view.SelectRow(vnd);
                // The editor is saved without any change. The flag must then still be set in the
                // database.
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemOpen"), f => Ui.Press(f, "btnSave"));
            }
            Assert.Equal(true, Db.Scalar("SELECT LaTienHoachToan FROM TienTe WHERE Ma = 'VND'"));
        }

        [Fact]
        public void GoodsImportedAgainKeepTheirStockLimitAndTakeTheStockCountFlag()
        {
            Program.LogInAsAdministrator();
            // The code is "HM" plus 8 hex characters of a new GUID. Each run therefore imports
            // onto its own row.
            string ma = "HM" + Guid.NewGuid().ToString("N").Substring(0, 8), sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // Db.NewGoods takes column/value pairs after the price. This row starts with a stock
            // limit of 25 and the KhongHienKhiKiemTra flag false.
            Db.NewGoods(ma, "Siro ho", 30000m, "HanMucTonKho", 25m, "KhongHienKhiKiemTra", false);
            // The row was inserted directly into the database. The in-memory goods list is
            // reloaded so the import sees the row as existing goods.
            Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();
            var book = new HSSFWorkbook();
            ISheet rows = book.CreateSheet("Thuoc");
            rows.CreateRow(0).CreateCell(0).SetCellValue("STT");
            rows.CreateRow(1).CreateCell(0).SetCellValue("");
            IRow line = rows.CreateRow(2);
            // 19 cells for the goods line. "Chai" at index 9 is expected in DonViTinh.
            string[] cells = { "1", ma, "HH", "Siro ho", "30000", "0", "0", "0", "1", "Chai", "", "", "", "", "", "", "1", "1", "" };
            for (int c = 0; c < cells.Length; c++) line.CreateCell(c).SetCellValue(cells[c]);
            using (var f = File.Create(sheet)) book.Write(f);

            using (var list = new FrmDanhMucVatTuHangHoa())
            {
                list.Show();
                // the file to read, "export again?" no
                Ui.Answer(Ui.BarButton(list, "barButtonImportFromExcel").PerformClick, sheet, DialogResult.No);
            }
            Assert.Equal("Chai", Db.Scalar("SELECT DonViTinh FROM VatTuHangHoa WHERE Ma = @ma", "@ma", ma));
            Assert.Equal(25m, Db.Scalar("SELECT HanMucTonKho FROM VatTuHangHoa WHERE Ma = @ma", "@ma", ma));
            Assert.Equal(true, Db.Scalar("SELECT KhongHienKhiKiemTra FROM VatTuHangHoa WHERE Ma = @ma", "@ma", ma));
        }
    }
}
