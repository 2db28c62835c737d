// Job: the goods search box of the retail counter (CustomControls.MultiSearchDropDown, cmbMaHang of
// BanLe.FrmEditHoaDonBanLe). Text typed into it filters the goods list that drops down; once the focused goods
// row has stayed put, the box looks up that goods' stock. Typed text that finds no goods leaves no row to look
// up: the look-up is then no longer due, instead of being tried again on every tick of the box's timer.
using System;
using System.Windows.Forms;
using Lists;
using Xunit;

namespace Tests
{
    public class GoodsSearchBoxTests
    {
        /// <summary>Types text into the search box and waits, as a user does, for the search and the stock look-up (333 ms each).</summary>
        static void TypeAndWait(CustomControls.MultiSearchDropDown box, string text)
        {
            box.popupList.Focus();
            box.popupList.Text = text;
            for (int i = 0; i < 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void TextThatFindsNoGoodsLeavesNoStockLookUpDue()
        {
            Program.LogInAsAdministratorThisYear();
            Db.NewGoods("TKHH01", "Hàng tìm kiếm một", 1000m);
            Db.NewGoods("TKHH02", "Hàng tìm kiếm hai", 1000m);
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            using (var f = new BanLe.FrmEditHoaDonBanLe())
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f, 12, 100);
                var box = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbMaHang");
                Assert.Empty(Ui.Answer(() => TypeAndWait(box, "TKHH")));
                Assert.Equal(2, box.gridView.DataRowCount);
                Assert.Empty(Ui.Answer(() => TypeAndWait(box, "TKHH-KHONG-CO")));
                Assert.Equal(0, box.gridView.DataRowCount);
                Assert.False(Ui.Field<bool>(box, "_RequireShowTonKho"), "the stock look-up of a row that is gone is still due, tried again on every tick");
            }
        }
    }
}
