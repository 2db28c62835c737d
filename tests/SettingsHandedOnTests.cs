// Jobs that rest on settings and catalogs the program hands on: the retail counter opened from Portal1's main window
// after its login costs the goods from stock by the stock valuation method the database holds (the login also hands
// the e-invoice account on); a VAT rate entered in percent in its editor (from the "Thuế suất" list) is stored as
// the fraction the invoices read and taxes a sale by it; an account is added under a shipped one and edited in the
// account editor (from the "Tài khoản" list), whose nature drop-down offers the shipped natures, and the new account
// posts; a pricing choice made in the general settings (BasicForms.FrmGeneralSettings) and left with Cancel does not
// reach the voucher types.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Three of the four tests change shared state (static settings, catalog rows or database rows)
    /// and put it back in a finally block, so a failing assertion does not carry the change into
    /// later tests on the same database.
    /// </summary>
    public class SettingsHandedOnTests
    {
        [Fact]
        public void RetailCounterOpenedFromPortal1CostsTheGoodsFromStock()
        {
            Program.LogInAsAdministrator();
            // Both goods sell at their current price with no retail discount, so the till's total
            // comes only from the scanned quantities and those prices.
            Guid a = Db.NewGoods("SHA01", "Siro ho Prospan", 120000m, "GiaBanHienTai", 120000m, "ChietKhauBanLe", 0m);
            Guid b = Db.NewGoods("SHB01", "Gạc y tế", 80000m, "GiaBanHienTai", 80000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            // The stock is received into KHO01 at 70000 and 50000 a unit, below the sale prices,
            // so the final check can tell a cost from a sale price on the goods issue lines.
            Guid kho = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            ChungTu nhap = Program.NewVoucher("PhieuNhapKho");
            // The receipt kind is looked up by its code in the catalog's table; indexing [0]
            // throws if no row has that code.
            Assert.Empty(Ui.Post(nhap, new QuanLyKho.FrmEditPhieuNhapKho(nhap),
                new object[] { "cmbDoiTuong", Db.WalkInCustomer(), "cmbKho", kho, "cmbDangNhap", (Guid)DanhMucDangNhap.GetAll().DataView.Table.Select("Ma = 'NhapMua'")[0]["ID"] },
                new object[] { "VatTuHangHoa1ID", a, "Value1", 10m, "Value2", 70000m }, new object[] { "VatTuHangHoa1ID", b, "Value1", 10m, "Value2", 50000m }));

            // the program as it starts: nothing handed on yet; its login hands the database's setting on
            GeneralLibs.PhuongPhapTinhGiaTonKho truoc = LocalSettings.PhuongPhapTinhGiaTonKho;
            // With the method reset to ChuaXacDinh, any valuation the till uses must come from the
            // login; the old value in truoc is put back in finally.
            LocalSettings.PhuongPhapTinhGiaTonKho = GeneralLibs.PhuongPhapTinhGiaTonKho.ChuaXacDinh;
            string user = Config.UserNameInvoice, pass = Config.PasswordInvoice; // and the e-invoice account
            Config.UserNameInvoice = "hddt-thungan";
            Config.PasswordInvoice = "hddt-matkhau";
            // Emptying the local copies lets the check after login show that the values were
            // copied from Config, not left over from an earlier run.
            LocalSettings.UserNameInvoice = LocalSettings.PasswordInvoice = "";
            // With auto-login off and no current user, the main window starts logged out, so the
            // typed login below is what runs.
            LocalSettings.HeThong.AutoLogin = false;
            User.CurUser = null;
            var main = new Portal1.FrmVelletixDoanh();
            try
            {
                Assert.Empty(Ui.Answer(main.Show));
                Ui.Type(main, "txtUserName", "admin");
                Ui.Type(main, "txtPassword", "admin");
                Assert.Empty(Ui.Press(main, "btnLoginLogout"));
                Assert.Equal(new[] { "hddt-thungan", "hddt-matkhau" }, new[] { LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice });
                // The till's warehouse is set to the one that received the stock, so the sale
                // draws on those goods.
                LocalSettings.HeThong.KhoID = kho; // the till's warehouse
                // Ui.Answer collects the texts of any messages shown; an empty result means the
                // editor opened without one.
                Assert.Empty(Ui.Answer(() => main.CallFunction("FrmEditHoaDonBanLe")));
                var f = Application.OpenForms.OfType<BanLe.FrmEditHoaDonBanLe>().Last();
                Ui.Settle(f, 12, 100);
                // SHA01 is scanned twice, giving 2 × 120000 + 1 × 80000 = 320000, the amount typed
                // next as tendered.
                foreach (string ma in new[] { "SHA01", "SHB01", "SHA01" })
                    Assert.Empty(Ui.Answer(() => Ui.Scan(f, ma)));
                Ui.Settle(f, 12, 100);
                Ui.Type(f, "txtSoTienKhachDua", "320000");
                // The number is read before saving because the saved sale is found by this number,
                // its voucher type and GhiSo = 1.
                string so = Ui.Find<Control>(f, "txtSo").Text;
                Assert.Empty(Ui.Press(f, "btnSave"));
                Ui.Settle(f, 12, 100);
                // Any question the editor asks on closing is answered No.
                Ui.Answer(f.Close, DialogResult.No);

                // Unboxing the scalar to Guid throws if no posted sale matches, which fails the
                // test there.
                Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So AND LoaiChungTuID = @Loai AND GhiSo = 1",
                    "@So", so, "@Loai", DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID);
                // the sale's goods issue costs each line at what the goods were received for
                foreach (var hang in new[] { Tuple.Create(a, 70000m), Tuple.Create(b, 50000m) })
                    Assert.Equal(hang.Item2, Convert.ToDecimal(Db.Scalar("SELECT k.Value2 FROM ChungTu x JOIN KhoanMucChungTu k ON k.ChungTuID = x.ChungTuID " +
                        "WHERE x.ChungTuGocID = @ID AND k.VatTuHangHoa1ID = @Hang", "@ID", id, "@Hang", hang.Item1)));
            }
            finally
            {
                // The main window is disposed before the settings and e-invoice account are
                // restored.
                main.Dispose();
                LocalSettings.PhuongPhapTinhGiaTonKho = truoc;
                Config.UserNameInvoice = user;
                Config.PasswordInvoice = pass;
            }
        }

        [Fact]
        public void VatRateEnteredInPercentIsStoredAsAFractionAndTaxesASale()
        {
            Program.LogInAsAdministrator();
            using (var list = new ListForms.FrmDanhMucThueSuat())
            {
                list.Show();
                Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), f =>
                {
                    Ui.Type(f, "txtMa", "SH7");
                    Ui.Type(f, "txtTen", "Thuế suất 7%");
                    // The rate is typed as a percentage; the checks below show it stored as 0.07
                    // and shown again as 7 when reopened.
                    Ui.Type(f, "txtMucThueSuat", "7");
                    Ui.Find<CheckEdit>(f, "txtSuDungKhiBanHang").Checked = true;
                    Assert.Empty(Ui.Press(f, "btnSave"));
                });
            }
            Guid thueSuat = (Guid)Db.Scalar("SELECT ID FROM ThueSuat WHERE Ma = 'SH7'");
            Assert.Equal(0.07m, Convert.ToDecimal(Db.Scalar("SELECT MucThueSuat FROM ThueSuat WHERE ID = @ID", "@ID", thueSuat)));
            using (var f = new ListForms.FrmEditThueSuat(DanhMucThueSuat.Instance.GetByID(thueSuat)))
            {
                f.Show();
                Assert.Equal(7m, Ui.Find<SpinEdit>(f, "txtMucThueSuat").Value);
            }

            // The sale price 107000 includes VAT: 107000 / 1.07 gives 100000 of goods and 7000 of
            // tax, the two totals asserted below.
            Guid hang = Db.NewGoods("SH-VAT", "Máy đo huyết áp", 107000m, "GiaBanHienTai", 107000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            using (var f = new BanHang.FrmEditHoaDonBanHang(Program.NewVoucher("HoaDonBanHang")))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = Db.WalkInCustomer();
                // Customer and tax rate are set before the line is added, so the line's amounts
                // are worked out with the 7% rate.
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbThueSuat").EditValue = thueSuat;
                Ui.Settle(f);
                Assert.Empty(Ui.Answer(() => Ui.AddLine(Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc, "VatTuHangHoa1ID", hang, "Value1", 1m, "Value8", 0m)));
                Ui.Settle(f);
                Assert.Equal(7000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTienVatNT").EditValue));
                Assert.Equal(100000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTienHangNT").EditValue));
            }
        }

        [Fact]
        public void AccountIsAddedUnderAShippedOneAndPostedAndAShippedAccountIsRenamed()
        {
            Program.LogInAsAdministrator();
            Guid tk138 = Db.Account("138");
            string ten1388 = DanhMucTaiKhoan.Instance.GetBySoHieu("1388").Ten;
            // Filled inside the editor callback and used afterwards in the query that finds the
            // new account.
            Guid tinhChat = Guid.Empty;
            try
            {
                using (var list = new ListForms.FrmDanhMucTaiKhoan())
                {
                    list.Show();
                    Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemNew"), f =>
                    {
                        Ui.Type(f, "txtMa", "1385");
                        Ui.Type(f, "txtTen", "Phải thu về cổ phần hóa");
                        Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbTaiKhoanCha").EditValue = tk138;
                        var cmb = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbTinhChatTaiKhoan");
                        // The nature is picked by its code from the drop-down's own rows; Single
                        // throws unless exactly one offered nature has that code.
                        tinhChat = (Guid)((DataView)cmb.DataSource).Cast<DataRowView>().Single(r => (string)r["Ma"] == "PhaiThuKhac")["ID"];
                        cmb.EditValue = tinhChat;
                        Assert.Empty(Ui.Press(f, "btnSave"));
                    });

                    // a shipped account, opened from its row
                    var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(list, "gridDSDoiTuong").MainView;
                    // The grid row of account 1388 is found by scanning every data row; focusing
                    // and selecting it gives the Open button that row.
                    int row = Enumerable.Range(0, view.DataRowCount).Single(h => (string)view.GetRowCellValue(h, "SoHieu") == "1388");
                    view.FocusedRowHandle = row;
                    view.SelectRow(row);
                    Ui.FillEditorOpenedBy(Ui.BarButton(list, "barButtonItemOpen"), f =>
                    {
                        Assert.Equal(ten1388, Ui.Find<Control>(f, "txtTen").Text);
                        Ui.Type(f, "txtTen", "Phải thu khác của cá nhân");
                        Assert.Empty(Ui.Press(f, "btnSave"));
                    });
                }
                Assert.Equal("Phải thu khác của cá nhân", Db.Scalar("SELECT Ten FROM TaiKhoan WHERE SoHieu = '1388'"));
                // Unboxing fails unless the new account was stored with its code, its parent 138
                // and the chosen nature together.
                Guid tk1385 = (Guid)Db.Scalar("SELECT ID FROM TaiKhoan WHERE SoHieu = '1385' AND TaiKhoanChaID = @Cha AND TinhChatTaiKhoanID = @TC", "@Cha", tk138, "@TC", tinhChat);

                ChungTu phieu = Program.NewVoucher("PhieuKeToan");
                Assert.Empty(Ui.Post(phieu, new KeToanTongHop.FrmEditPhieuKeToan(phieu), new object[] { "cmbDoiTuong", Db.WalkInCustomer(), "cmbLyDo", "Tạm ứng cổ phần hóa" },
                    new object[] { "TaiKhoan1ID", tk1385, "TaiKhoan2ID", Db.Account("1111"), "Value1", 15000m }));
                Assert.Equal(15000m, Convert.ToDecimal(Db.Scalar("SELECT GiaTriQuyDoi FROM ButToan WHERE ChungTuID = @ID AND TaiKhoanNoID = @TK", "@ID", phieu.ChungTuID, "@TK", tk1385)));
            }
            finally
            {
                // The shipped name is written back and the cached account list reloaded, so later
                // tests see the original name.
                Db.Scalar("UPDATE TaiKhoan SET Ten = @Ten WHERE SoHieu = '1388'", "@Ten", ten1388);
                DanhMucTaiKhoan.Instance.LoadFromDB();
            }
        }

        [Fact]
        public void PricingChoiceLeftWithCancelDoesNotReachTheVoucherTypes()
        {
            Program.LogInAsAdministrator();
            var nhoGia = new DataTable();
            // A snapshot of every voucher type's flag, used in finally to restore each row to its
            // own value.
            new System.Data.SqlClient.SqlDataAdapter("SELECT ID, NhoGiaMuaBanNhapXuat FROM LoaiChungTu", LocalSettings.ConnectString).Fill(nhoGia);
            try
            {
                // All types are flagged first, so any write by the settings form would show as
                // fewer flagged rows.
                Db.Scalar("UPDATE LoaiChungTu SET NhoGiaMuaBanNhapXuat = 1");
                using (var f = new BasicForms.FrmGeneralSettings())
                {
                    Assert.Empty(Ui.Answer(f.Show));
                    // The first pricing choice is selected, then dropped with Cancel.
                    Ui.Find<ComboBoxEdit>(f, "cmbCachTinhGiaMuaBanBuon").SelectedIndex = 0; // "Lấy trực tiếp từ danh mục"
                    Assert.Empty(Ui.Press(f, "btnCancel"));
                }
                // The snapshot's row count is the number of voucher types, so equality means
                // Cancel left every type still flagged.
                Assert.Equal(nhoGia.Rows.Count, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM LoaiChungTu WHERE NhoGiaMuaBanNhapXuat = 1")));
            }
            finally
            {
                // Each type is restored by ID rather than with a single UPDATE, since their values
                // may have differed.
                foreach (DataRow r in nhoGia.Rows)
                    Db.Scalar("UPDATE LoaiChungTu SET NhoGiaMuaBanNhapXuat = @V WHERE ID = @ID", "@V", r["NhoGiaMuaBanNhapXuat"], "@ID", r["ID"]);
            }
        }
    }
}
