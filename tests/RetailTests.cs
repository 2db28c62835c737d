// Job: a retail sale at the counter (BanLe.FrmEditHoaDonBanLe, as the main window's CallFunction
// "FrmEditHoaDonBanLe" opens it). A promotion on one of two goods is set up first (FrmEditKhuyenMaiTheoThoiGian,
// as the promotion list opens it); the goods are scanned by code into the code box (keys as a scanner sends
// them), cash is typed in and the sale saved: the invoice, its goods issue with the discounted line and the
// promotion on it are in the database. Printed, the receipt carries the VietQR code of the shop's account for
// the amount; the sale is found in the retail invoice list (FrmDanhSachHoaDonBanLe) and reopened from there.
// First, a sale with no goods is refused. A cashier (no administrator) may change a new sale's date only where the
// settings allow editing invoice dates, and may reopen a sale of the day where the settings allow edits on the day only.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Xunit;

namespace Tests
{
    public class RetailTests
    {
        [Fact]
        public void RetailSaleOfTwoScannedGoodsWithAPromotionIsSavedPrintedListedAndReopened()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("BL01", "Vitamin C 500mg", 120000m, "ChietKhauBanLe", 0m);
            Db.NewGoods("BL02", "Khẩu trang y tế", 80000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // the till's settings: its warehouse and the shop's bank account for the receipt's VietQR
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            LocalSettings.HeThong.NganHangBIN = "970415";
            LocalSettings.HeThong.SoTaiKhoan = "0123456789";

            // the promotion: 10 % off BL01 for every customer, from now for half a day
            var km = new KhuyenMai.FrmEditKhuyenMaiTheoThoiGian(Guid.Empty);
            km.Show();
            Application.DoEvents();
            GridView hang = Ui.Field<GridView>(km, "gridViewHangHoaKhuyenMai");
            hang.FocusedRowHandle = hang.LocateByValue("MaHangHoa", "BL01");
            hang.SetFocusedRowCellValue("ChietKhauKhuyenMai", 10m);
            hang.UpdateCurrentRow();
            Ui.Field<CheckBox>(km, "chkChooseAll").Checked = true;
            Ui.Find<DateEdit>(km, "ngayBatDau").DateTime = Ui.Find<DateEdit>(km, "ngayTao").DateTime;
            Ui.Find<DateEdit>(km, "ngayKetthuc").DateTime = DateTime.Now.AddHours(12);
            Ui.Type(km, "txtDienGiai", "Giảm 10% Vitamin C");
            string maKM = Ui.Find<Control>(km, "txtMa").Text;
            Assert.Empty(Ui.Press(km, "btnSave"));
            km.Close();
            Guid khuyenMai = (Guid)Db.Scalar("SELECT ID FROM ChuongTrinhKhuyenMai WHERE Ma = @Ma", "@Ma", maKM);

            // the retail counter, as the main window opens it
            var f = new BanLe.FrmEditHoaDonBanLe();
            Assert.Empty(Ui.Answer(f.Show));
            Ui.Settle(f, 12, 100);
            // mistake: a sale with no goods
            Assert.Contains(Ui.Press(f, "btnSave"), t => t.Contains("Hãy chọn mặt hàng cho hóa đơn"));
            Ui.Settle(f, 12, 100);
            // the till looks for the customer's promotion on its timer (first after a second) and shows it
            var lblKhuyenMai = Ui.Find<Control>(f, "lblKhuyenMai");
            Assert.Empty(Ui.Answer(() =>
            {
                for (int i = 0; i < 150 && !lblKhuyenMai.Visible; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            }));
            Assert.Contains(maKM, lblKhuyenMai.Text);
            foreach (string ma in new[] { "BL01", "BL02", "BL01" })
            {
                var told = Ui.Answer(() => Ui.Scan(f, ma));
                Assert.True(told.Count == 0, string.Join(" | ", told));
            }
            Ui.Settle(f, 12, 100);
            Assert.Equal(296000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTongSoTien").EditValue));
            Ui.Type(f, "txtSoTienKhachDua", "300000");
            Assert.Equal(4000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtSoTienTraLai").EditValue));
            string so = Ui.Find<Control>(f, "txtSo").Text;
            Assert.Empty(Ui.Press(f, "btnSave"));
            Ui.Settle(f, 12, 100);

            Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So AND LoaiChungTuID = @Loai AND GhiSo = 1",
                "@So", so, "@Loai", DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID);
            Assert.Equal(296000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
            Assert.Equal(300000m, Convert.ToDecimal(Db.Scalar("SELECT Value2 FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
            var lines = new DataTable();
            using (var cn = new SqlConnection(LocalSettings.ConnectString))
            {
                var cmd = new SqlCommand(@"SELECT h.Ma, k.Value1, k.Value6, k.Value8, k.ChuongTrinhKhuyenMaiID FROM ChungTu x
JOIN KhoanMucChungTu k ON k.ChungTuID = x.ChungTuID JOIN VatTuHangHoa h ON h.ID = k.VatTuHangHoa1ID WHERE x.ChungTuGocID = @ID ORDER BY h.Ma", cn);
                cmd.Parameters.AddWithValue("@ID", id);
                new SqlDataAdapter(cmd).Fill(lines);
            }
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(2m, lines.Rows[0]["Value1"]);
            Assert.Equal(108000m, lines.Rows[0]["Value6"]);
            Assert.Equal(khuyenMai, lines.Rows[0]["ChuongTrinhKhuyenMaiID"]);
            Assert.Equal(1m, lines.Rows[1]["Value1"]);
            Assert.Equal(80000m, lines.Rows[1]["Value6"]);

            // the receipt: its QR is the VietQR of the shop's account for the amount
            var before = new ArrayList(Application.OpenForms);
            Assert.Empty(Ui.Press(f, "btnPrint"));
            Form receipt = Application.OpenForms.Cast<Form>().Single(x => !before.Contains(x) && x.Name == "FrmPrintReport");
            object report = Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(receipt, "crystalReportViewer1").ReportSource;
            var data = (DataSet)report.GetType().GetProperty("Data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
            DataRow master = data.Tables["Master_HoaDonBanLe"].Rows[0];
            Assert.Equal(so, master["So"]);
            string qr;
            using (var bmp = new Bitmap(new MemoryStream((byte[])master["QRCode"])))
                qr = new ZXing.BarcodeReader().Decode(bmp).Text;
            Assert.Contains("0006970415" + "01100123456789", qr);
            Assert.Contains("5406296000", qr);
            receipt.Close();
            Assert.Empty(Ui.Answer(f.Close));

            // found in the retail invoice list and reopened from it (double-click on its row)
            using (var list = new BanLe.FrmDanhSachHoaDonBanLe())
            {
                Assert.Empty(Ui.Answer(list.Show));
                var grid = Ui.Find<DevExpress.XtraGrid.GridControl>(list, "gridControlDsChungTu");
                var view = (GridView)grid.MainView;
                int row = Enumerable.Range(0, view.DataRowCount).Single(h => (string)view.GetRowCellValue(h, "So") == so);
                view.FocusedRowHandle = row;
                view.SelectRow(row);
                Assert.Empty(Ui.Answer(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty })));
                var reopened = Application.OpenForms.OfType<BanLe.FrmEditHoaDonBanLe>().Last();
                Ui.Settle(reopened, 12, 100);
                Assert.Equal(so, Ui.Find<Control>(reopened, "txtSo").Text);
                Assert.Equal(2, Ui.Find<CustomControls.CustomGrid>(reopened, "customGridKhoanMuc").gridViewKhoanMuc.DataRowCount);
                Assert.Equal(296000m, Convert.ToDecimal(Ui.Find<TextEdit>(reopened, "txtTongSoTien").EditValue));
                // closing a reopened invoice, the till asks whether to post it again: no
                Assert.Contains(Ui.Answer(reopened.Close, DialogResult.No), t => t.Contains("ghi sổ"));
            }
        }

        /// <summary>Logs in as a new cashier, a user with no role.</summary>
        static void LogInAsCashier()
        {
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.Scalar("INSERT INTO [User] (ID, UserName, Password, FullName, Disable) VALUES (@ID, @U, N'tn', N'Thu ngân Lan', 0)", "@ID", Guid.NewGuid(), "@U", "tn" + k);
            // the user list is read again, as the user editor does after saving a user
            CustomSecurity.UserList.Instance.LoadFromDB();
            CustomSecurity.User.CurUser = CustomSecurity.User.Login("tn" + k, "tn");
        }

        [Fact]
        public void ACashiersNewSaleDateIsEditableOnlyWhereTheSettingsAllowIt()
        {
            Program.LogInAsAdministrator();
            FieldInfo setting = typeof(Config).GetField("_DuocPhepSuaNgayHoaDon", BindingFlags.Static | BindingFlags.NonPublic);
            object before = setting.GetValue(null);
            try
            {
                LogInAsCashier();
                foreach (var allowed in new[] { DuocPhepSuaNgayHoaDonHayKhong.DuocPhep, DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep })
                {
                    setting.SetValue(null, allowed);
                    using (var f = new BanLe.FrmEditHoaDonBanLe())
                    {
                        Ui.Answer(f.Show);
                        Ui.Settle(f, 12, 100);
                        Assert.Equal(allowed == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep, Ui.Find<DateEdit>(f, "dateNgay").Properties.ReadOnly);
                        Ui.Answer(f.Close, DialogResult.No);
                    }
                }
            }
            finally
            {
                setting.SetValue(null, before);
                Program.LogInAsAdministrator();
            }
        }

        [Fact]
        public void ACashierReopensHerSaleOfTheDayWhereEditsAreAllowedOnTheDayOnly()
        {
            Program.LogInAsAdministratorThisYear();
            string ma = "SN" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.NewGoods(ma, "Băng keo cá nhân", 15000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            int soNgay = Config.SoNgayDuocPhepSuaHoaDon;
            LogInAsCashier();
            Form f = new BanLe.FrmEditHoaDonBanLe_AlmeTia();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = Db.WalkInCustomer();
                var told = Ui.Answer(() => Ui.Scan(f, ma));
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Settle(f, 12, 100);
                Ui.Type(f, "txtSoTienKhachDua", "20000");
                string so = Ui.Find<Control>(f, "txtSo").Text;
                told = Ui.Press(f, "btnSave");
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Ui.Answer(f.Close, DialogResult.No);
                // a sale made in the first hour of the day keeps the day's date as picked, at 00:00
                Guid id = (Guid)Db.Scalar("SELECT ChungTuID FROM ChungTu WHERE So = @So", "@So", so);
                Db.Scalar("UPDATE ChungTu SET Ngay = @Ngay WHERE ChungTuID = @ID OR ChungTuGocID = @ID", "@Ngay", DateTime.Today, "@ID", id);
                var ds = new Vouchers.DanhSachChungTu();
                ds.LoadOneFromDB(id);

                // reopened the same day, where edits are allowed on the invoice's own day only ("0 days")
                Config.SoNgayDuocPhepSuaHoaDon = 0;
                f = new BanLe.FrmEditHoaDonBanLe_AlmeTia(ds.GetByChungTuID(id));
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                Assert.False(Ui.Find<Control>(f, "btnSave").Enabled);
                told = Ui.Press(f, "btnEdit");
                Assert.True(told.Count == 0, string.Join(" | ", told));
                Assert.True(Ui.Find<Control>(f, "btnSave").Enabled);
            }
            finally
            {
                Config.SoNgayDuocPhepSuaHoaDon = soNgay;
                Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
                Program.LogInAsAdministrator();
            }
        }
    }
}
