// Job: a retail sale at the counter (BanLe.FrmEditHoaDonBanLe, as the main window opens it) under a chosen tax
// rate: goods scanned at the till take their list price as the price with tax, and the price before tax is worked
// out from it once (the two price handlers must agree, or they rewrite each other until the program crashes).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Xunit;

namespace Tests
{
    public class RetailCounterTaxTests
    {
        [Fact]
        public void GoodsScannedAtTheCounterUnderTenPercentTaxGetTheirPriceBeforeTax()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("BLT-VAT", "Nước muối sinh lý 0,9%", 110000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            var f = new BanLe.FrmEditHoaDonBanLe();
            try
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                var thueSuat = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbThueSuat");
                Assert.True(thueSuat.Enabled);
                thueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "10").ID;
                Ui.Settle(f, 12, 100);

                Assert.Empty(Ui.Answer(() => Ui.Scan(f, "BLT-VAT")));
                Ui.Settle(f, 12, 100);
                GridView view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                Assert.Equal(1, view.DataRowCount);
                Assert.Equal(110000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value6")));
                Assert.Equal(100000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value4")));
                Assert.Equal(110000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTongSoTien").EditValue));
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }
    }
}
