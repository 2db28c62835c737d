// Job: a posted purchase invoice reopened in the editions of the purchase invoice editor (MuaHang.FrmEditHoaDonMuaHang_Invoice,
// the one FrmEditHoaDonMuaHang opens for a store whose name asks for it, and MuaHang.FrmEditHoaDonMuaHang_TinhThue), after
// a later sale has taken more of its goods than there are: "Sửa", and a line's quantity changed. Where the general
// settings allow negative stock the new quantity is taken; where they don't, the user is warned that it would make
// other invoices issue goods not in stock and the quantity goes back to what it was.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class PurchaseInvoiceNegativeStockTests
    {
        [Fact]
        public void QuantityOfAReopenedPurchaseInvoiceIsPutBackOnlyWhereNegativeStockIsNotAllowed()
        {
            Program.LogInAsAdministratorThisYear();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("AM-NCC" + k, "Công ty Dược Bình An");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khachLe = Db.WalkInCustomer();
            try
            {
                foreach (Func<ChungTu, Form> editor in new Func<ChungTu, Form>[] { c => new MuaHang.FrmEditHoaDonMuaHang_Invoice(c), c => new MuaHang.FrmEditHoaDonMuaHang_TinhThue(c) })
                {
                    // bought 5, then 20 sold while negative stock is allowed (as in a new database)
                    Config.DuocPhepXuatHangAm = DuocPhepXuatHangAmHayKhong.DuocPhep;
                    Guid hang = Db.NewGoods("AM-H" + Guid.NewGuid().ToString("N").Substring(0, 6), "Siro ho Prospan", 10000m);
                    DanhMucDoiTuong.ReloadAllDanhMuc();
                    ChungTu hoaDon = Program.NewVoucher("HoaDonMuaHang");
                    Ui.Post(hoaDon, editor(hoaDon), new object[] { "cmbDoiTuong", ncc }, new object[] { "VatTuHangHoa1ID", hang, "Value1", 5m, "Value8", 0m });
                    // the sale a moment later: the check reads the stock history from a second after the invoice
                    System.Threading.Thread.Sleep(1100);
                    ChungTu ban = Program.NewVoucher("HoaDonBanHang");
                    Ui.Post(ban, new BanHang.FrmEditHoaDonBanHang(ban), new object[] { "cmbDoiTuong", khachLe }, new object[] { "VatTuHangHoa1ID", hang, "Value1", 20m, "Value8", 0m });

                    foreach (bool allowed in new[] { true, false })
                    {
                        Config.DuocPhepXuatHangAm = allowed ? DuocPhepXuatHangAmHayKhong.DuocPhep : DuocPhepXuatHangAmHayKhong.KhongDuocPhep;
                        var danhSach = new DanhSachChungTu();
                        danhSach.LoadOneFromDB(hoaDon.ChungTuID);
                        using (Form f = editor(danhSach.GetByChungTuID(hoaDon.ChungTuID)))
                        {
                            Assert.Empty(Ui.Answer(f.Show));
                            Ui.Settle(f);
                            Assert.Empty(Ui.Press(f, "btnEdit"));
                            Ui.Settle(f);
                            GridView view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                            int line = view.LocateByValue("VatTuHangHoa1ID", hang);
                            string told = string.Join(" | ", Ui.Answer(() => view.SetRowCellValue(line, "Value1", 6m)));
                            Assert.Equal(!allowed, told.Contains("Số lượng vừa nhập vào sẽ gây xuất"));
                            Assert.Equal(allowed ? 6m : 5m, Convert.ToDecimal(view.GetRowCellValue(line, "Value1")));
                            Ui.Answer(f.Close, DialogResult.No);
                        }
                    }
                }
            }
            finally
            {
                Config.DuocPhepXuatHangAm = DuocPhepXuatHangAmHayKhong.DuocPhep;
            }
        }
    }
}
