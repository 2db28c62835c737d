// Job: the date of a new sales invoice in the tax-calculating editor (BanHang.FrmEditHoaDonBanHang_TinhThue, the one
// FrmEditHoaDonBanHang opens for a store whose name asks for it) can be changed where the general settings allow
// editing invoice dates ("Được phép sửa ngày hóa đơn"), and is read-only where they don't.
using System.Reflection;
using System.Windows.Forms;
using GeneralLibs;
using Xunit;

namespace Tests
{
    public class SalesInvoiceDateTests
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
    }
}
