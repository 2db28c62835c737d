// Job: a new sales invoice in the tax-calculating editor (BanHang.FrmEditHoaDonBanHang_TinhThue, the one
// FrmEditHoaDonBanHang opens for a store whose name asks for it). Its date can be changed where the general settings
// allow editing invoice dates ("Được phép sửa ngày hóa đơn"), and is read-only where they don't; goods beyond their
// stock are posted where the settings allow negative stock, and refused where they don't.
using System;
using System.Reflection;
using System.Windows.Forms;
using GeneralLibs;
using Xunit;

namespace Tests
{
    public class TaxSalesInvoiceTests
    {
        [Fact]
        public void TaxSalesInvoiceDateIsEditableOnlyWhereTheSettingsAllowIt()
        {
            Program.LogInAsAdministrator();
            FieldInfo setting = typeof(Config).GetField("_DuocPhepSuaNgayHoaDon", BindingFlags.Static | BindingFlags.NonPublic);
            object before = setting.GetValue(null);
            try
            {
                foreach (var allowed in new[] { DuocPhepSuaNgayHoaDonHayKhong.DuocPhep, DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep })
                {
                    setting.SetValue(null, allowed);
                    using (var f = new BanHang.FrmEditHoaDonBanHang_TinhThue(Program.NewVoucher("HoaDonBanHang")))
                    {
                        Ui.Answer(f.Show);
                        Ui.Settle(f);
                        Assert.Equal(allowed == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep, Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateNgay").Properties.ReadOnly);
                        Ui.Answer(f.Close, DialogResult.No);
                    }
                }
            }
            finally
            {
                setting.SetValue(null, before);
            }
        }

        [Fact]
        public void GoodsBeyondStockArePostedOnlyWhereNegativeStockIsAllowed()
        {
            Program.LogInAsAdministratorThisYear();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid khach = Db.NewCustomer("TT-KH-" + k, "TT-KH-" + k), hang = Db.NewGoods("TT-H-" + k, "TT-H-" + k, 10000m);
            Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
            try
            {
                // allowed (as in a new database), then not: the goods have no stock
                foreach (bool allowed in new[] { true, false })
                {
                    Config.DuocPhepXuatHangAm = allowed ? DuocPhepXuatHangAmHayKhong.DuocPhep : DuocPhepXuatHangAmHayKhong.KhongDuocPhep;
                    Vouchers.ChungTu ban = Program.NewVoucher("HoaDonBanHang");
                    string told = string.Join(" | ", Ui.Post(ban, new BanHang.FrmEditHoaDonBanHang_TinhThue(ban),
                        new object[] { "cmbDoiTuong", khach, "cmbTaiKhoanNo", Db.Scalar("SELECT ID FROM TaiKhoan WHERE SoHieu = '131'") },
                        new object[] { "VatTuHangHoa1ID", hang, "Value1", 3m, "Value8", 0m }));
                    Assert.Equal(allowed ? 1 : 0, Db.Scalar("SELECT COUNT(*) FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", ban.ChungTuID));
                    Assert.Equal(!allowed, told.Contains("Không đủ hàng để xuất"));
                }
            }
            finally
            {
                Config.DuocPhepXuatHangAm = DuocPhepXuatHangAmHayKhong.DuocPhep;
            }
        }
    }
}
