// Goods routines of Lists the screens ask for figures: the days of stock left at the average daily sales
// (DanhMucVatTuHangHoa.DuTinhSoNgayConHangTuSoLuongBanRaTrungBinh) for goods in stock but not yet sold.
using System;
using Lists;
using Xunit;

namespace Tests
{
    public class ListsAndSearchTests
    {
        [Fact]
        public void GoodsInStockButNotYetSoldGiveNoEstimateOfDaysOfStockLeft()
        {
            Program.LogInAsAdministrator();
            Guid hang = Db.NewGoods("DT-HANG", "Kẽm gluconat", 40000m);
            // 6 in stock at the books' latest closing point, none received or issued since
            Db.Scalar("INSERT INTO TonKho (VatTuHangHoaID, KhoID, ThoiDiemKhoaSoID, SoLuong, DonGia, ThanhTien) SELECT TOP 1 @Hang, K.ID, T.ID, 6, 30000, 180000 FROM ThoiDiemKhoaSo T CROSS JOIN Kho K WHERE K.Ma = 'KHO01' AND T.ThoiDiem <= GETDATE() ORDER BY T.ThoiDiem DESC", "@Hang", hang);
            Assert.Equal(6m, Db.Stock(hang));
            Assert.Equal(0m, DanhMucVatTuHangHoa.DuTinhSoNgayConHangTuSoLuongBanRaTrungBinh(hang));
        }
    }
}
