// Jobs: a saved retail sale edited at the counter (BanLe.FrmEditHoaDonBanLe: "Sửa", one more unit scanned, "Lưu")
// is updated and posted again, and its goods issue takes the extra unit from stock; a purchase line typed with the
// keyboard (MuaHang.FrmEditHoaDonMuaHang) is worth its quantity times its price at 0 % discount, and the goods then
// cost that price in a later sale (BanHang.FrmEditHoaDonBanHang); a posted cash receipt (QuanLyQuy.FrmEditPhieuThu)
// reopened from its list is unposted ("Bỏ ghi") by the administrator, but not by another user without the right; that
// user's new receipt is posted also where vouchers may be edited on their own day only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class EditAndAmountsTests
    {
        [Fact]
        public void SavedRetailSaleEditedFromTwoToThreeUnitsIsUpdatedAndPostedAgain()
        {
            Program.LogInAsAdministrator();
            Guid siro = Db.NewGoods("EA-S1A", "Siro ho người lớn", 40000m, "GiaBanHienTai", 40000m, "ChietKhauBanLe", 0m);
            Db.NewGoods("EA-G1B", "Gạc cuộn", 25000m, "GiaBanHienTai", 25000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            try
            {
                var f = new BanLe.FrmEditHoaDonBanLe();
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                foreach (string ma in new[] { "EA-S1A", "EA-G1B", "EA-S1A" })
                    Assert.Empty(Ui.Answer(() => Ui.Scan(f, ma)));
                Ui.Settle(f, 12, 100);
                Assert.Equal(105000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTongSoTien").EditValue));
                Ui.Type(f, "txtSoTienKhachDua", "200000");
                string so = Ui.Find<Control>(f, "txtSo").Text;
                Assert.Empty(Ui.Press(f, "btnSave"));
                Ui.Settle(f, 12, 100);
                Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So AND GhiSo = 1", "@So", so);
                Assert.Equal(105000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
                decimal stock = Db.Stock(siro);

                // "Sửa", one more syrup scanned (the line goes from 2 to 3), "Lưu"
                Assert.Empty(Ui.Press(f, "btnEdit"));
                Ui.Settle(f, 12, 100);
                Assert.Empty(Ui.Answer(() => Ui.Scan(f, "EA-S1A")));
                Ui.Settle(f, 12, 100);
                Assert.Equal(145000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTongSoTien").EditValue));
                Assert.Empty(Ui.Press(f, "btnSave"));
                Ui.Settle(f, 12, 100);
                Assert.Empty(Ui.Answer(f.Close));

                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ChungTu WHERE So = @So", "@So", so)));
                Assert.Equal(145000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", id)));
                Assert.Equal(3m, Convert.ToDecimal(Db.Scalar("SELECT k.Value1 FROM ChungTu x JOIN KhoanMucChungTu k ON k.ChungTuID = x.ChungTuID WHERE x.ChungTuGocID = @ID AND k.VatTuHangHoa1ID = @H",
                    "@ID", id, "@H", siro)));
                Assert.Equal(stock - 1, Db.Stock(siro));
            }
            finally
            {
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        [Fact]
        public void PurchaseLineTypedAtNoDiscountIsWorthItsQuantityAndCostsItsPriceInALaterSale()
        {
            Program.LogInAsAdministrator();
            Guid ncc = Db.NewSupplier("NCCEA", "Công ty Dược Số Lượng");
            Guid hang = Db.NewGoods("EA-PARA", "Paracetamol số lượng", 25000m, "GiaBanHienTai", 25000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();

            // goods code, lot, expiry, quantity, list price; the discount is left at 0 %
            ChungTu hoaDon = Ui.TypePurchaseInvoice(ncc, "EA-HDM-0001", "EA-PNK-0001", new[] { "EA-PARA", "", "", "4", "", "" });
            Assert.Equal(100000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", hoaDon.ChungTuID)));
            Assert.Equal(100000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(k.Value7) FROM KhoanMucChungTu k JOIN ChungTu c ON c.ChungTuID = k.ChungTuID WHERE c.ChungTuGocID = @ID", "@ID", hoaDon.ChungTuID)));
            Assert.Equal(100000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(GiaTriQuyDoi) FROM ButToan WHERE ChungTuID = @ID", "@ID", hoaDon.ChungTuID)));

            // a later sale of 2: cost of goods 2 x 25000
            ChungTu banHang = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(banHang, new BanHang.FrmEditHoaDonBanHang(banHang), new object[] { "cmbDoiTuong", Db.WalkInCustomer() }, new object[] { "VatTuHangHoa1ID", hang, "Value1", 2m, "Value8", 0m });
            Assert.Equal(50000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(b.GiaTriQuyDoi) FROM ButToan b JOIN TaiKhoan n ON n.ID = b.TaiKhoanNoID WHERE b.ChungTuID = @ID AND n.SoHieu LIKE '632%'",
                "@ID", banHang.ChungTuID)));
        }

        [Fact]
        public void AnotherUsersReceiptIsUnpostedByTheAdministratorOnlyNotByAUserWhoseNameHoldsAdmin()
        {
            Program.LogInAsAdministratorThisYear();
            // a cashier with every right but delete on every function, whose login name happens to hold "admin"
            Guid role = Guid.NewGuid(), nv = Guid.NewGuid();
            Db.Scalar("INSERT INTO [Role] (ID, Name, Description) VALUES (@ID, N'Thu ngân EA', N'')", "@ID", role);
            Db.Scalar("INSERT INTO Role_Function (RoleID, FunctionID, [Right]) SELECT @R, ID, 55 FROM [Function]", "@R", role);
            Db.Scalar("INSERT INTO [User] (ID, UserName, Password, FullName, Disable) VALUES (@ID, N'nvadmin', N'nv', N'Nhân viên Văn', 0)", "@ID", nv);
            Db.Scalar("INSERT INTO User_Role (UserID, RoleID) VALUES (@U, @R)", "@U", nv, "@R", role);
            ChungTu phieu = Program.NewVoucher("PhieuThu");
            Ui.Post(phieu, new QuanLyQuy.FrmEditPhieuThu(phieu), new object[] { "cmbDoiTuong", Db.WalkInCustomer(), "cmbLyDo", "Khách lẻ trả nợ" },
                new object[] { "TaiKhoan1ID", Db.Account("131"), "Value1", 150000m });
            string so = (string)Db.Scalar("SELECT So FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", phieu.ChungTuID);
            Func<List<string>> unpost = () =>
            {
                using (var list = new QuanLyQuy.FrmDanhSachPhieuThu())
                {
                    Assert.Empty(Ui.Answer(list.Show));
                    var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(list, "gridControlDsChungTu").MainView;
                    view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).Single(h => (string)view.GetRowCellValue(h, "So") == so);
                    view.SelectRow(view.FocusedRowHandle);
                    Ui.Answer(Ui.BarButton(list, "barButtonItemOpen").PerformClick);
                    using (var f = Application.OpenForms.OfType<QuanLyQuy.FrmEditPhieuThu>().Last())
                        return Ui.Press(f, "btnSaveLedger");
                }
            };
            try
            {
                // logged in as the login panel does: a save logs in again with the login it keeps
                CustomSecurity.User.CurUser = CustomSecurity.User.Login("nvadmin", "nv");
                LocalSettings.HeThong.TenTruyCapHienTai = "nvadmin";
                LocalSettings.HeThong.PasswordHienTai = "nv";
                // a receipt of his own is posted at once ("Ghi sổ" on a new voucher, within the days allowed for edits)
                ChungTu cuaMinh = Program.NewVoucher("PhieuThu");
                Ui.Post(cuaMinh, new QuanLyQuy.FrmEditPhieuThu(cuaMinh), new object[] { "cmbDoiTuong", Db.WalkInCustomer(), "cmbLyDo", "Khách lẻ trả nợ" },
                    new object[] { "TaiKhoan1ID", Db.Account("131"), "Value1", 20000m });
                Assert.Equal(true, Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", cuaMinh.ChungTuID));
                // where vouchers may be edited on their own day only (0 days), a new receipt of his is posted too
                Config.SoNgayDuocPhepSuaHoaDon = 0;
                ChungTu homNay = Program.NewVoucher("PhieuThu");
                Ui.Post(homNay, new QuanLyQuy.FrmEditPhieuThu(homNay), new object[] { "cmbDoiTuong", Db.WalkInCustomer(), "cmbLyDo", "Khách lẻ trả nợ" },
                    new object[] { "TaiKhoan1ID", Db.Account("131"), "Value1", 30000m });
                Assert.Equal(true, Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", homNay.ChungTuID));
                Config.SoNgayDuocPhepSuaHoaDon = 3650;
                Assert.Contains(unpost(), t => t.Contains("không có quyền sửa hóa đơn - chứng từ do"));
                Assert.Equal(true, Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", phieu.ChungTuID));

                // the administrator unposts a receipt the cashier made
                Db.Scalar("UPDATE ChungTu SET UserID = @U WHERE ChungTuID = @ID", "@U", nv, "@ID", phieu.ChungTuID);
                LocalSettings.HeThong.TenTruyCapHienTai = LocalSettings.HeThong.PasswordHienTai = "";
                Program.LogInAsAdministratorThisYear();
                Assert.Empty(unpost());
                Assert.Equal(false, Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", phieu.ChungTuID));
            }
            finally
            {
                LocalSettings.HeThong.TenTruyCapHienTai = LocalSettings.HeThong.PasswordHienTai = "";
                Config.SoNgayDuocPhepSuaHoaDon = 3650;
                Program.LogInAsAdministratorThisYear();
            }
        }
    }
}
