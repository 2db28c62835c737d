// Job: a retail sale at the member-card counters (BanLe.FrmEditHoaDonBanLe_TheThanhVien and its copies): the screens
// open on a machine whose culture reads dates month-first, and goods scanned under a chosen tax rate get their price
// before tax worked out once (the two price handlers must agree, or they rewrite each other until the program crashes).
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Xunit;

namespace Tests
{
    public class MemberCardCounterTests
    {
        [Theory]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe_HoiChoSG))]
        public void TheCardCounterOpensOnAMonthFirstMachine(Type counter)
        {
            Program.LogInAsAdministrator();
            CultureInfo cu = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                ((Form)Activator.CreateInstance(counter)).Dispose();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cu;
            }
        }

        [Fact]
        public void GoodsScannedAtTheCardCounterUnderTenPercentTaxGetTheirPriceBeforeTax()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("TTV-VAT", "Nước muối sinh lý 500ml", 110000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            var f = new BanLe.FrmEditHoaDonBanLe_TheThanhVien();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                var thueSuat = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbThueSuat");
                Assert.True(thueSuat.Enabled);
                thueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "10").ID;
                Ui.Settle(f, 12, 100);

                Assert.Empty(Ui.Answer(() => Ui.Scan(f, "TTV-VAT")));
                Ui.Settle(f, 12, 100);
                GridView view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                Assert.Equal(1, view.DataRowCount);
                Assert.Equal(110000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value6")));
                Assert.Equal(100000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value4")));
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }
    }
}
