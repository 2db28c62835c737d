// Jobs: a saved retail sale edited at the counter (BanLe.FrmEditHoaDonBanLe: "Sửa", one more unit scanned, "Lưu")
// is updated and posted again, and its goods issue takes the extra unit from stock; a purchase line typed with the
// keyboard (MuaHang.FrmEditHoaDonMuaHang) is worth its quantity times its price at 0 % discount, and the goods then
// cost that price in a later sale (BanHang.FrmEditHoaDonBanHang).
using System;
using System.Reflection;
using System.Windows.Forms;
using CustomSecurity;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class EditAndAmountsTests
    {
        static Guid Goods(string ma, string ten, decimal gia)
        {
            Guid id = Guid.NewGuid();
            Db.Scalar("INSERT INTO VatTuHangHoa (ID, Ma, Ten, DonViTinh, NhomVatTuHangHoaID, TrangThai, GiaBia, GiaBanHienTai, ChietKhauBanLe) VALUES (@ID, @Ma, @Ten, N'Hộp', @Nhom, 1, @Gia, @Gia, 0)",
                "@ID", id, "@Ma", ma, "@Ten", ten, "@Nhom", new Guid("3CF8E5A3-D082-5E30-AF31-B3CE789CB05D"), "@Gia", gia);
            return id;
        }

        static decimal Stock(Guid hang)
        {
            return TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime.Now.AddHours(1), hang).SoLuong;
        }

        // A barcode scanner types the code's characters into the till's code box, then Enter.
        static void Scan(Form f, string code)
        {
            TextBox box = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbMaHang").popupList.MaskBox;
            box.Focus();
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char c in code + "\r")
            {
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero) });
                Application.DoEvents();
            }
        }

        [Fact]
        public void SavedRetailSaleEditedFromTwoToThreeUnitsIsUpdatedAndPostedAgain()
        {
            Program.UseStandIn();
            User.CurUser = User.Login("admin", "admin");
            Guid p8a = Goods("EA-P8A", "Siro ho P8A", 40000m);
            Goods("EA-P8B", "Gạc P8B", 25000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            try
            {
                var f = new BanLe.FrmEditHoaDonBanLe();
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                foreach (string ma in new[] { "EA-P8A", "EA-P8B", "EA-P8A" })
                    Assert.Empty(Ui.Answer(() => Scan(f, ma)));
                Ui.Settle(f, 12, 100);
                Assert.Equal(105000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTongSoTien").EditValue));
                Ui.Type(f, "txtSoTienKhachDua", "200000");
                string so = Ui.Find<Control>(f, "txtSo").Text;
                Assert.Empty(Ui.Press(f, "btnSave"));
                Ui.Settle(f, 12, 100);
                Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So AND GhiSo = 1", "@So", so);
                Assert.Equal(105000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
                decimal stock = Stock(p8a);

                // "Sửa", one more P8A scanned (the line goes from 2 to 3), "Lưu"
                Assert.Empty(Ui.Press(f, "btnEdit"));
                Ui.Settle(f, 12, 100);
                Assert.Empty(Ui.Answer(() => Scan(f, "EA-P8A")));
                Ui.Settle(f, 12, 100);
                Assert.Equal(145000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTongSoTien").EditValue));
                Assert.Empty(Ui.Press(f, "btnSave"));
                Ui.Settle(f, 12, 100);
                Assert.Empty(Ui.Answer(f.Close));

                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ChungTu WHERE So = @So", "@So", so)));
                Assert.Equal(145000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", id)));
                Assert.Equal(3m, Convert.ToDecimal(Db.Scalar("SELECT k.Value1 FROM ChungTu x JOIN KhoanMucChungTu k ON k.ChungTuID = x.ChungTuID WHERE x.ChungTuGocID = @ID AND k.VatTuHangHoa1ID = @H",
                    "@ID", id, "@H", p8a)));
                Assert.Equal(stock - 1, Stock(p8a));
            }
            finally
            {
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }

        [Fact]
        public void PurchaseLineTypedAtNoDiscountIsWorthItsQuantityAndCostsItsPriceInALaterSale()
        {
            Program.UseStandIn();
            User.CurUser = User.Login("admin", "admin");
            Guid ncc = Guid.NewGuid();
            Db.Scalar("INSERT INTO DoiTuongNghiepVu (ID, Ma, Ten, DiaChi, MaSoThue, LaKhachHang, LaNhaCungCap, LaNhanVien, LaNganHang, LaPhongBan) VALUES (@ID, 'NCCEA', N'Công ty Dược Số Lượng', '', '', 0, 1, 0, 0, 0)", "@ID", ncc);
            Guid hang = Goods("EA-PARA", "Paracetamol số lượng", 25000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();

            ChungTu hoaDon = ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID);
            using (var f = new MuaHang.FrmEditHoaDonMuaHang(hoaDon))
            {
                Ui.Answer(f.Show);
                Ui.Settle(f);
                f.cmbDoiTuong.EditValue = ncc;
                Ui.Type(f, "txtSo", "EA-HDM-0001");
                Ui.Type(f, "txtSoPhieu", "EA-PNK-0001");
                f.customGridKhoanMuc.gridControlKhoanMuc.Focus();
                // goods code, lot, expiry, quantity, list price; the discount is left at 0 %
                Keyboard.Key(f, Keys.Down);
                Keyboard.Cells(f, "EA-PARA", "", "", "4", "", "");
                var told = Ui.Press(f, "btnSaveLedger");
                Assert.True(hoaDon.ChungTuID != Guid.Empty, string.Join(" | ", told));
            }
            Assert.Equal(100000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", hoaDon.ChungTuID)));
            Assert.Equal(100000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(k.Value7) FROM KhoanMucChungTu k JOIN ChungTu c ON c.ChungTuID = k.ChungTuID WHERE c.ChungTuGocID = @ID", "@ID", hoaDon.ChungTuID)));
            Assert.Equal(100000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(GiaTriQuyDoi) FROM ButToan WHERE ChungTuID = @ID", "@ID", hoaDon.ChungTuID)));

            // a later sale of 2: cost of goods 2 x 25000
            Guid khachLe = (Guid)DanhMucDoiTuongNghiepVu.GetAll().DataView.Table.Select("Ma = 'KL'")[0]["ID"];
            ChungTu banHang = ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang").ID);
            using (var f = new BanHang.FrmEditHoaDonBanHang(banHang))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                Ui.Settle(f);
                Ui.AddLine(Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc, "VatTuHangHoa1ID", hang, "Value1", 2m, "Value8", 0m);
                Ui.Settle(f);
                var told = Ui.Press(f, "btnSave");
                Ui.Settle(f);
                told.AddRange(Ui.Press(f, "btnSaveLedger"));
                Assert.True(banHang.ChungTuID != Guid.Empty, string.Join(" | ", told));
            }
            Assert.Equal(50000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(b.GiaTriQuyDoi) FROM ButToan b JOIN TaiKhoan n ON n.ID = b.TaiKhoanNoID WHERE b.ChungTuID = @ID AND n.SoHieu LIKE '632%'",
                "@ID", banHang.ChungTuID)));
        }
    }
}
