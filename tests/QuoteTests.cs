// Jobs of the quotes ("Báo giá NCC / KH / hàng ngày", table A0_BaoGia with its lines and partners). No ribbon item,
// tile or menu of the main window carries the names Portal1's CallFunction opens them by (FrmDanhSachBaoGia*), so the
// tests open the quote list and the editors themselves: a supplier quote with two prices is saved from its list,
// reopened there and one price taken out; a stored quote opened by its ID shows its own header; a line of a grid
// quote edited after saving stays one line, and each save is written to the user log.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using ListForms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test logs in as administrator and creates any catalog rows it needs (supplier,
    /// customer, goods) before building an editor, and reloads the catalogs after those inserts so
    /// the editors see them.
    /// </summary>
    public class QuoteTests
    {
        /// <summary>
        /// Start is tomorrow at 07:00 and end is twenty days on at 17:00. The reopened quotes are
        /// compared with these exact values, so a save that dropped the hour would fail the date
        /// assertions.
        /// </summary>
        static readonly DateTime BatDau = DateTime.Today.AddDays(1).AddHours(7), KetThuc = DateTime.Today.AddDays(20).AddHours(17);

        [Fact]
        public void SupplierQuoteWithTwoPricesIsSavedAndReopenedFromItsList()
        {
            Program.LogInAsAdministrator();
            Guid ncc = Db.NewSupplier("NCC_BG1", "Công ty Báo Giá Một");
            Guid a = Db.NewGoods("BG1_A", "Hàng báo giá A", 10000), b = Db.NewGoods("BG1_B", "Hàng báo giá B", 20000);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // The list window is disposed when the test ends, and that covers both editors opened
            // from its bar buttons.
            using (var list = new FrmDanhSachBaoGiaNhaCungCap())
            {
                list.Show();
                Ui.Settle(list);
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), delegate (Form f)
                {
                    Header(f, "Báo giá NCC tháng này");
                    // Cell fails the test when a goods row is missing from gridControlHangHoa, so
                    // both new goods must be listed there before their prices are typed.
                    Ui.Find<CheckBox>(f, "chkChooseAll").Checked = true;
                    Cell(f, "gridControlHangHoa", "VatTuHangHoaID", a, "Gia", 9000m);
                    Cell(f, "gridControlHangHoa", "VatTuHangHoaID", b, "Gia", 18500m);
                    Assert.Empty(Ui.Press(f, "btnSave"));
                });
                // The new quote is found by its description and kind rather than by an ID, because
                // the editor opened from the list is not held by the test.
                Guid id = (Guid)Db.Scalar("SELECT ID FROM A0_BaoGia WHERE DienGiai = N'Báo giá NCC tháng này' AND LoaiBaoGia = 1");
                // 9000 + 18500 = 27500, which shows that both priced lines were stored under this
                // quote.
                Assert.Equal(27500m, Db.Scalar("SELECT SUM(Gia) FROM A0_ChiTietBaoGiaNhaCungCap WHERE BaoGiaID = @id", "@id", id));
                // Exactly one link row is expected between this quote and the new supplier.
                Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM A0_BaoGiaDoiTuong WHERE BaoGiaID = @id AND DoiTuongNghiepVuID = @ncc", "@id", id, "@ncc", ncc));

                // The selection is cleared and the saved quote's row is focused, so the row in
                // focus is this quote when Open is pressed.
                GridView shown = Ui.Field<GridView>(list, "gridViewDs");
                shown.ClearSelection();
                shown.FocusedRowHandle = shown.LocateByValue("ID", id);
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemOpen"), delegate (Form f)
                {
                    Assert.Equal("Báo giá NCC tháng này", Ui.Find<TextEdit>(f, "txtDienGiai").EditValue);
                    // This compares the full DateTime, so the 07:00 start must survive the round
                    // trip through A0_BaoGia.
                    Assert.Equal(BatDau, Ui.Find<DateEdit>(f, "ngayBatDau").DateTime);
                    GridView hang = View(f, "gridControlHangHoa");
                    Assert.Equal(9000m, hang.GetRowCellValue(hang.LocateByValue("VatTuHangHoaID", a), "Gia"));
                    Assert.Equal(18500m, hang.GetRowCellValue(hang.LocateByValue("VatTuHangHoaID", b), "Gia"));
                    // a price set to 0 takes the goods out of the quote
                    Assert.Empty(Ui.Press(f, "btnEdit"));
                    Cell(f, "gridControlHangHoa", "VatTuHangHoaID", b, "Gia", 0m);
                    Assert.Empty(Ui.Press(f, "btnSave"));
                });
                // Only A's 9000 remains; B's 18500 line is gone after its price was set to 0.
                Assert.Equal(9000m, Db.Scalar("SELECT SUM(Gia) FROM A0_ChiTietBaoGiaNhaCungCap WHERE BaoGiaID = @id", "@id", id));
            }
        }

        [Fact]
        public void StoredQuoteOpenedByItsIdShowsItsOwnHeader()
        {
            Program.LogInAsAdministrator();
            // All six quote editors are built from a stored ID, one after another, on the same
            // kind of header row.
            var editors = new Func<Guid, Form>[]
            {
                id => new FrmEditBaoGiaHangNgay_DangGrid(id), id => new FrmEditBaoGiaKhachHang(id), id => new FrmEditBaoGiaHangNgay(id),
                id => new FrmEditBaoGiaNhaCungCap(id), id => new FrmEditBaoGiaNhaCungCap_DangGrid(id), id => new FrmEditBaoGiaKhachHang_DangGrid(id),
            };
            // Three days ago at 09:00 is used because it differs from both the start and the end.
            // That way each date field is checked against its own column.
            DateTime taoLuc = DateTime.Today.AddDays(-3).AddHours(9);
            foreach (var editor in editors)
            {
                Guid id = Guid.NewGuid();
                // The header is inserted directly, with no lines and no partners, so only the
                // header fields are under test.
                Db.Scalar("INSERT INTO A0_BaoGia (ID, DienGiai, LoaiBaoGia, NgayTao, NgayBatDau, NgayKetThuc) VALUES (@id, N'Báo giá đã lưu', 1, @tao, @bd, @kt)",
                    "@id", id, "@tao", taoLuc, "@bd", BatDau, "@kt", KetThuc);
                // The quote catalog is reloaded after each insert, before the editor is built from
                // the new ID.
                DanhMucBaoGia.Instance.LoadFromDB();
                using (Form f = editor(id))
                {
                    Show(f);
                    // The editor's type name is the assertion message, so a failure names the
                    // editor that showed the wrong header.
                    string which = f.GetType().Name;
                    Assert.True("Báo giá đã lưu".Equals(Ui.Find<TextEdit>(f, "txtDienGiai").EditValue), which);
                    Assert.True(BatDau == Ui.Find<DateEdit>(f, "ngayBatDau").DateTime, which);
                    Assert.True(KetThuc == Ui.Find<DateEdit>(f, "ngayKetthuc").DateTime, which);
                    Assert.True(taoLuc == Ui.Find<DateEdit>(f, "ngayTao").DateTime, which);
                }
            }
        }

        [Fact]
        public void GridQuoteLineEditedAfterSavingStaysOneLineAndBothSavesAreLogged()
        {
            Program.LogInAsAdministrator();
            Guid hang = Db.NewGoods("BG3_A", "Hàng báo giá lưới", 12000);
            Guid ncc = Db.NewSupplier("NCC_BG3", "Công ty Báo Giá Ba"), kh = Db.NewCustomer("KH_BG3", "Khách Báo Giá Ba");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // Every editor starts from a null BaoGia, that is, a new quote. Each case also carries
            // its detail table, the partner the line takes, and the quote kind that its log lines
            // name.
            var cases = new[]
            {
                Tuple.Create<Form, string, Guid, string>(new FrmEditBaoGiaKhachHang_DangGrid((BaoGia)null), "A0_ChiTietBaoGiaKhachHang", kh, "báo giá khách hàng"),
                Tuple.Create<Form, string, Guid, string>(new FrmEditBaoGiaNhaCungCap_DangGrid((BaoGia)null), "A0_ChiTietBaoGiaNhaCungCap", ncc, "báo giá nhà cung cấp"),
                Tuple.Create<Form, string, Guid, string>(new FrmEditBaoGiaHangNgay_DangGrid((BaoGia)null), "A0_ChiTietBaoGiaHangNgay", ncc, "báo giá HÀNG NGÀY"),
            };
            foreach (var c in cases)
            {
                using (Form f = c.Item1)
                {
                    Show(f);
                    string which = f.GetType().Name;
                    // The ID is read before saving, and later the lines are counted by it. The
                    // editor must therefore save under the ID it already holds.
                    Guid id = Ui.Field<Guid>(f, "_BaoGiaID");
                    // The daily grid quote ends on its start day at 17:00, so tomorrow 07:00 to
                    // 17:00. The other two end at KetThuc.
                    Header(f, "Báo giá lưới " + which, f is FrmEditBaoGiaHangNgay_DangGrid ? BatDau.Date.AddHours(17) : KetThuc);
                    GridView view = Ui.Find<CustomControls.CustomGridBaoGia>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                    Assert.Empty(Ui.Answer(() => Ui.AddLine(view, "VatTuHanghoaID", hang, "DoiTuongNghiepVuID", c.Item3, "Gia", 5000m)));
                    // The log is counted before saving, so each comparison checks exactly one new
                    // line per save, whatever earlier runs left in NhatKySuDung.
                    int tao = Logged("Tạo", c.Item4), luuSua = Logged("Lưu sửa", c.Item4);
                    Assert.Empty(Ui.Press(f, "btnSave"));
                    Assert.True(Logged("Tạo", c.Item4) == tao + 1, which + ": the new quote is not logged");

                    Assert.Empty(Ui.Press(f, "btnEdit"));
                    // Row 0 is the only line. UpdateCurrentRow commits the edited price before
                    // Save is pressed.
                    view.SetRowCellValue(0, "Gia", 5500m);
                    view.UpdateCurrentRow();
                    Assert.Empty(Ui.Press(f, "btnSave"));
                    // The table name comes from the fixed strings in cases. A count of 2 would
                    // mean the edited line was inserted again instead of updated.
                    Assert.True(1 == (int)Db.Scalar("SELECT COUNT(*) FROM " + c.Item2 + " WHERE BaoGiaID = @id", "@id", id), which + ": the edited line was saved twice");
                    Assert.Equal(5500m, Db.Scalar("SELECT Gia FROM " + c.Item2 + " WHERE BaoGiaID = @id", "@id", id));
                    Assert.True(Logged("Lưu sửa", c.Item4) == luuSua + 1, which + ": the saved change is not logged");
                }
            }
        }

        /// <summary>How many lines of the user log have the verb and name a quote of this kind.</summary>
        static int Logged(string verb, string kind)
        {
            // The verb is matched as a prefix, and the object text must begin with the kind and
            // then " tạo ngày:". For example, kind "báo giá khách hàng" matches "báo giá khách
            // hàng tạo ngày:" followed by anything.
            return (int)Db.Scalar("SELECT COUNT(*) FROM NhatKySuDung WHERE DongTu LIKE @v + '%' AND TanNgu LIKE @k + ' tạo ngày:%'", "@v", verb, "@k", kind);
        }

        /// <summary>Shows the editor, which must tell the user nothing while it loads.</summary>
        static void Show(Form f)
        {
            var told = Ui.Answer(f.Show);
            // Any message raised during Show is joined into the failure text, with the editor's
            // type name in front.
            Assert.True(told.Count == 0, f.GetType().Name + ": " + string.Join(" | ", told));
            Ui.Settle(f);
        }

        /// <summary>The start, the end (a daily quote ends on the day it starts) and the description of the quote, as a user types them.</summary>
        static void Header(Form f, string dienGiai, DateTime? ketThuc = null)
        {
            // An empty ketThuc falls back to KetThuc, so only the daily grid quote passes its own
            // end.
            Ui.Find<DateEdit>(f, "ngayBatDau").EditValue = BatDau;
            Ui.Find<DateEdit>(f, "ngayKetthuc").EditValue = ketThuc ?? KetThuc;
            Ui.Find<TextEdit>(f, "txtDienGiai").EditValue = dienGiai;
        }

        static GridView View(Form f, string grid)
        {
            return (GridView)Ui.Find<GridControl>(f, grid).MainView;
        }

        /// <summary>In the grid's row whose key field holds key, the field takes the value, and the row is taken.</summary>
        static void Cell(Form f, string grid, string keyField, object key, string field, object value)
        {
            GridView view = View(f, grid);
            int row = view.LocateByValue(keyField, key);
            // LocateByValue returns a negative handle when no row holds the key. The check stops
            // the test there, before a value is written to a missing row.
            Assert.True(row >= 0, key + " is not in " + grid);
            view.FocusedRowHandle = row;
            // The row is focused first, so the UpdateCurrentRow that follows commits this row's
            // new value.
            view.SetRowCellValue(row, field, value);
            view.UpdateCurrentRow();
        }

        [Fact]
        public void QuoteColumnSettingsAreSavedAfterAGridQuoteLaidOutItsColumns()
        {
            Program.LogInAsAdministrator();
            var giaoDien = new GeneralLibs.GiaoDienChungTuBaoGia();
            // This takes the interface rows of the first voucher type listed in
            // GiaoDienNhapChungTu, and renames its first row in memory only. dv[0] needs at least
            // one row.
            DataView dv = giaoDien.Filter((Guid)Db.Scalar("SELECT TOP 1 LoaiChungTuID FROM GiaoDienNhapChungTu"));
            dv[0]["TenHienThi"] = "Cột đã đổi";
            // A grid quote editor is shown and disposed between the rename and the write.
            using (Form f = new FrmEditBaoGiaHangNgay_DangGrid((BaoGia)null))
                Show(f);
            giaoDien.Update2DB(dv);
            // Exactly one stored row must carry the new name after Update2DB writes the view.
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM GiaoDienNhapChungTu WHERE TenHienThi = N'Cột đã đổi'"));
        }
    }
}
