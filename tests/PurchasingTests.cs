// Jobs of the purchasing screens the main window opens from its "Nghiệp vụ" page, done as the administrator:
// a purchase order (MuaHang.FrmEditPhieuDatHang, from the order list "Phiếu đặt hàng" › "Thêm") is saved, listed,
// reopened and printed with its prices, total and supplier; the ordering tool ("Công cụ đặt hàng") turns its
// proposal into a saved order; a purchase list of goods bought from individuals ("Bảng kê mua hàng") raises
// the stock of its goods; a retail return ("Nhận lại hàng bán lẻ") brings its goods back into stock. And the
// developer's Function catalog (Ctrl+Alt+Shift+A › "Cấu hình bảng Function") adds, opens and deletes a function.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class PurchasingTests
    {
        /// <summary>Presses a bar button, answering the dialogs it opens; returns the form of type T it opened.</summary>
        static T Opened<T>(Action press) where T : Form
        {
            // The open forms are taken before the press so that the form it opens can be singled
            // out afterwards. Dialogs raised during the press must be none, or the assert fails.
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Assert.Empty(Ui.Answer(press));
            // DoEvents lets the new form finish showing before the search. Single then fails if
            // the press opened no form of type T, or more than one.
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Single(f => !before.Contains(f));
        }

        static GridView Lines(Form f)
        {
            // Every editor driven here keeps its voucher lines in a CustomGrid named
            // customGridKhoanMuc, so this one lookup serves all the forms.
            return Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
        }

        /// <summary>The data the printed report was given, from the print viewer the Print button opened.</summary>
        static DataSet Printed(Form f)
        {
            // The viewer is found as the one form that was not open before Print. Its ReportSource
            // is read before the viewer is closed, and the report's "_data" DataSet is returned.
            var before = new ArrayList(Application.OpenForms);
            Assert.Empty(Ui.Press(f, "btnPrint"));
            Form shown = Application.OpenForms.Cast<Form>().Single(x => !before.Contains(x));
            var report = Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(shown, "crystalReportViewer1").ReportSource;
            shown.Close();
            return Ui.Field<DataSet>(report, "_data");
        }

        [Fact]
        public void PurchaseOrderOfTwoGoodsIsSavedListedReopenedAndPrintedWithItsPricesTotalAndSupplier()
        {
            Program.LogInAsAdministratorThisYear();
            Guid ncc = Db.NewSupplier("DH-NCC", "Công ty Dược Phúc Hưng");
            Guid para = Db.NewGoods("DH-PARA", "Paracetamol 500mg", 25000m), amox = Db.NewGoods("DH-AMOX", "Amoxicillin 250mg", 40000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            string so;
            using (var list = new MuaHang.FrmDanhSachPhieuDatHang())
            {
                Assert.Empty(Ui.Answer(list.Show));
                Assert.True(Ui.BarButton(list, "barButtonItemNew").Enabled);
                // 10 x 25000 less 20 % and 5 x 40000: the price comes from the goods' list price
                using (var f = Opened<MuaHang.FrmEditPhieuDatHang>(Ui.BarButton(list, "barButtonItemNew").PerformClick))
                {
                    // Value1 is the quantity and Value8 the discount percent. 10 × 25000 less 20 %
                    // gives 200000, and 5 × 40000 gives 200000, so the order totals 400000.
                    Ui.AddLine(Lines(f), "VatTuHangHoa1ID", para, "Value1", 10m, "Value8", 20m);
                    Ui.AddLine(Lines(f), "VatTuHangHoa1ID", amox, "Value1", 5m);
                    // The first save is refused because no supplier is chosen. The supplier is set
                    // only after this check.
                    Assert.Contains(Ui.Press(f, "btnSave"), t => t.Contains("Chưa nhập Nhà cung cấp"));
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = ncc;
                    Assert.Empty(Ui.Press(f, "btnSave"));
                    so = Ui.Find<Control>(f, "txtSo").Text;
                }
                // The saved order is located by its number and supplier together, since the number
                // alone may repeat across runs.
                Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So AND DoiTuongNghiepVu1ID = @NCC", "@So", so, "@NCC", ncc);
                Assert.Equal(400000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienQD FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
                Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu WHERE ChungTuID = @ID", "@ID", id)));

                // listed, and reopened from the list
                Ui.Answer(Ui.BarButton(list, "barButtonItemRefresh").PerformClick);
                var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(list, "gridControlDsChungTu").MainView;
                // Single fails if the refreshed list shows the order's number on no data row or on
                // several.
                view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).Single(h => (string)view.GetRowCellValue(h, "So") == so);
                // The row is both focused and selected before Open is pressed, as a user's click
                // would leave it.
                view.SelectRow(view.FocusedRowHandle);
                using (var f = Opened<MuaHang.FrmEditPhieuDatHang>(Ui.BarButton(list, "barButtonItemOpen").PerformClick))
                {
                    Assert.Equal(ncc, Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue);
                    Assert.Equal(2, Lines(f).DataRowCount);
                    // the grid shows the price and amount the order keeps and prints
                    var shown = Lines(f).Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(c => c.Visible).ToDictionary(c => c.Caption, c => c.FieldName);
                    // The visible columns are mapped caption to field, so these asserts pin the
                    // price to Value6 and the amount to Value7.
                    Assert.Equal("Value6", shown["Đơn giá"]);
                    Assert.Equal("Value7", shown["Thành tiền"]);
                    DataSet printed = Printed(f);
                    DataRow head = printed.Tables["ChiTietPhieuDatHang"].Rows[0];
                    Assert.Equal("Công ty Dược Phúc Hưng", head["TenDoiTuong"]);
                    Assert.Equal(400000m, Convert.ToDecimal(head["SoTienQD"]));
                    // Lines are ordered by code, and "DH-AMOX" sorts before "DH-PARA". The printed
                    // Paracetamol price is 20000, which is 25000 less 20 %, so the discount is
                    // carried into the unit price. Both line amounts come to 200000.
                    var lines = printed.Tables["KhoanMucPhieuDatHang"].Rows.Cast<DataRow>().OrderBy(r => (string)r["Ma"]).ToList();
                    Assert.Equal(new[] { 40000m, 20000m }, lines.Select(r => Convert.ToDecimal(r["DonGia"])));
                    Assert.Equal(new[] { 200000m, 200000m }, lines.Select(r => Convert.ToDecimal(r["ThanhTienThanhToan"])));
                }
            }
        }

        [Fact]
        public void OrderingToolProposalBecomesASavedOrder()
        {
            // The posted sale of 3 Paracetamol and 2 Amoxicillin is the sales history the ordering
            // tool computes from.
            Program.LogInAsAdministratorThisYear();
            Guid ncc = Db.NewSupplier("CC-NCC", "Công ty Dược Minh Tâm");
            Guid para = Db.NewGoods("CC-PARA", "Paracetamol 500mg", 25000m), amox = Db.NewGoods("CC-AMOX", "Amoxicillin 250mg", 40000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // what was sold: a sales invoice of 3 and 2 to the walk-in customer
            Guid khachLe = Db.WalkInCustomer();
            ChungTu banHang = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(banHang, new BanHang.FrmEditHoaDonBanHang(banHang), new object[] { "cmbDoiTuong", khachLe },
                new object[] { "VatTuHangHoa1ID", para, "Value1", 3m }, new object[] { "VatTuHangHoa1ID", amox, "Value1", 2m });

            using (var tool = new MuaHang.CongCuDatHang.FrmCongCuDatHang())
            {
                Assert.Empty(Ui.Answer(tool.Show));
                // "btnTinh" fills gridHangHoa with the proposal. Only the rows of the two goods
                // made here are taken from it.
                Assert.Empty(Ui.Press(tool, "btnTinh"));
                var proposed = ((DataTable)Ui.Find<DataGridView>(tool, "gridHangHoa").DataSource).Rows.Cast<DataRow>()
                    .Where(r => (Guid)r["ID"] == para || (Guid)r["ID"] == amox).ToDictionary(r => (Guid)r["ID"], r => Convert.ToDecimal(r["SoLuongDat"]));
                Assert.Equal(2, proposed.Count);
                // The exact proposed quantities are not asserted, only that both goods are
                // proposed with a positive quantity.
                Assert.True(proposed.Values.All(q => q > 0));
                Ui.Find<ComboBox>(tool, "cmbNhaCungCap").SelectedValue = ncc;
                using (var f = Opened<MuaHang.FrmEditPhieuDatHang>(Ui.Find<Button>(tool, "btnTaoPhieuDatHang").PerformClick))
                {
                    Assert.Equal(ncc, Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue);
                    Assert.Empty(Ui.Press(f, "btnSave"));
                    Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So AND DoiTuongNghiepVu1ID = @NCC", "@So", Ui.Find<Control>(f, "txtSo").Text, "@NCC", ncc);
                    // Each proposed quantity must reappear as Value1 on the saved order's line for
                    // the same goods.
                    foreach (var p in proposed)
                        Assert.Equal(p.Value, Convert.ToDecimal(Db.Scalar("SELECT Value1 FROM KhoanMucChungTu WHERE ChungTuID = @ID AND VatTuHangHoa1ID = @Hang", "@ID", id, "@Hang", p.Key)));
                }
            }
        }

        [Fact]
        public void PurchaseListOfTwoLinesRaisesTheStockOfBothGoods()
        {
            Program.LogInAsAdministratorThisYear();
            Guid nguoiBan = Db.NewSupplier("BK-NB", "Bà Nguyễn Thị Lan");
            Guid para = Db.NewGoods("BK-PARA", "Paracetamol 500mg", 10000m), amox = Db.NewGoods("BK-AMOX", "Amoxicillin 250mg", 25000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // The warehouse with code KHO01 is taken from the catalog, and indexing at [0] fails
            // if it is absent.
            Guid kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            using (var list = new MuaHang.FrmDanhSachBangKeThuMua())
            {
                Assert.Empty(Ui.Answer(list.Show));
                using (var f = Opened<MuaHang.FrmEditBangKeThuMua>(Ui.BarButton(list, "barButtonItemNew").PerformClick))
                {
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = nguoiBan;
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue = kho;
                    // 10 x 10000 less 20 % and 4 x 25000: 180000
                    Ui.AddLine(Lines(f), "VatTuHangHoa1ID", para, "Value1", 10m, "Value8", 20m);
                    Ui.AddLine(Lines(f), "VatTuHangHoa1ID", amox, "Value1", 4m);
                    Ui.Settle(f);
                    // The list is first saved and then posted with "Ghi sổ". The messages of both
                    // presses are gathered, so a failing assert shows every one of them.
                    var told = Ui.Press(f, "btnSave");
                    Ui.Settle(f);
                    told.AddRange(Ui.Press(f, "btnSaveLedger"));
                    // The voucher is read from the form's "_ChungTu" field, because no ChungTu
                    // object is passed in when the form comes from the list's New button.
                    Assert.True(Ui.Field<ChungTu>(f, "_ChungTu").ChungTuID != Guid.Empty, string.Join(" | ", told));
                    Assert.Equal(180000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", Ui.Field<ChungTu>(f, "_ChungTu").ChungTuID)));
                }
            }
            // Stock is checked after the form is disposed. The goods start with none, so the stock
            // equals the quantity on each line.
            Assert.Equal(10m, Db.Stock(para));
            Assert.Equal(4m, Db.Stock(amox));
        }

        [Fact]
        public void RetailReturnOfOneLineIsSavedAndBringsItsStockBack()
        {
            Program.LogInAsAdministratorThisYear();
            Guid hang = Db.NewGoods("TL-VITC", "Vitamin C 500mg", 30000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khachLe = Db.WalkInCustomer();
            using (var list = new BanHang.FrmDanhSachHangBanTraLaiBanLe())
            {
                Assert.Empty(Ui.Answer(list.Show));
                using (var f = Opened<BanHang.FrmEditHangBanTraLaiBanLe>(Ui.BarButton(list, "barButtonItemNew").PerformClick))
                {
                    // Settle is called between the steps so that events raised by choosing the
                    // customer and adding the line run before the next action.
                    Ui.Settle(f);
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                    Ui.Settle(f);
                    Ui.AddLine(Lines(f), "VatTuHangHoa1ID", hang, "Value1", 2m);
                    Ui.Settle(f);
                    var told = Ui.Press(f, "btnSave");
                    Ui.Settle(f);
                    told.AddRange(Ui.Press(f, "btnSaveLedger"));
                    Assert.True(Ui.Field<ChungTu>(f, "_ChungTu").ChungTuID != Guid.Empty, string.Join(" | ", told));
                }
            }
            // No sale precedes the return, so the stock of the goods rises from zero to the 2
            // returned.
            Assert.Equal(2m, Db.Stock(hang));
        }

        [Fact]
        public void FunctionCatalogAddsOpensAndDeletesAFunctionForTheAdministrator()
        {
            Program.LogInAsAdministratorThisYear();
            using (var dev = new Portal1.FrmEditThongSoAnChoDeveloper())
            {
                dev.Show();
                var link = Ui.Find<LinkLabel>(dev, "linkLblCauHinhFunction");
                // LinkLabel raises LinkClicked only from its protected OnLinkClicked, so that
                // method is invoked through reflection with the label's first link.
                var list = Opened<ListForms.FrmDanhMucFunction>(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                using (list)
                {
                    // All four list buttons must be enabled for the administrator, and the failing
                    // button's name goes into the message.
                    foreach (string b in new[] { "barButtonItemNew", "barButtonItemOpen", "barButtonItemDelete", "barButtonItemRefresh" })
                        Assert.True(Ui.BarButton(list, b).Enabled, b + " is disabled");
                    var refused = new List<string>();
                    // The first Save, with a description but no name, is captured as refused. The
                    // second Save, after the name is typed, is expected to store the function.
                    Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), delegate (Form f)
                    {
                        Ui.Type(f, "txtDescription", "Chức năng thử mua hàng");
                        refused = Ui.Press(f, "btnSave");
                        Ui.Type(f, "txtName", "FrmPurchasingTestFunction");
                        Ui.Press(f, "btnSave");
                    });
                    Assert.Contains(refused, t => t.Contains("Chưa điền tên (form)"));
                    // Exactly one row must exist with this name, so a repeated insert would fail
                    // the count as well.
                    Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM [Function] WHERE Name = N'FrmPurchasingTestFunction'")));

                    var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(list, "gridDSDoiTuong").MainView;
                    // The row is located by Name again before each action instead of reusing an
                    // old handle, since the grid may reorder between edits.
                    Action select = delegate
                    {
                        int h = view.LocateByValue("Name", "FrmPurchasingTestFunction");
                        view.FocusedRowHandle = h;
                        view.SelectRow(h);
                    };
                    select();
                    Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemOpen"), delegate (Form f)
                    {
                        Assert.Equal("FrmPurchasingTestFunction", Ui.Find<Control>(f, "txtName").Text);
                        Ui.Type(f, "txtDescription", "Chức năng thử, đã sửa");
                        Ui.Press(f, "btnSave");
                    });
                    Assert.Equal("Chức năng thử, đã sửa", Db.Scalar("SELECT Description FROM [Function] WHERE Name = N'FrmPurchasingTestFunction'"));
                    // The edited description must show in the list grid as well as in the
                    // database, without Refresh being pressed.
                    Assert.Contains("Chức năng thử, đã sửa", Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellValue(r, "Description")));

                    select();
                    // The delete confirmation is answered Yes, and the row must then be gone from
                    // the [Function] table.
                    Ui.Answer(Ui.BarButton(list, "barButtonItemDelete").PerformClick, DialogResult.Yes);
                    Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM [Function] WHERE Name = N'FrmPurchasingTestFunction'")));
                }
            }
        }
    }
}
