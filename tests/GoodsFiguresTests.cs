// Figures of the goods that Lists gives the screens: the days of stock left at the average daily sales
// (DanhMucVatTuHangHoa.DuTinhSoNgayConHangTuSoLuongBanRaTrungBinh) for goods in stock but not yet sold, and the
// latest cost of goods sold from a given warehouse (VatTuHangHoa.GetGiaVonBanRaGanNhatByID, which gives the retail
// return its unit price) when the goods are sold from two warehouses.
using System;
using Lists;
using Xunit;

namespace Tests
{
    public class GoodsFiguresTests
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

        [Fact]
        public void LatestCostOfGoodsSoldIsTheCostOfTheWarehouseAskedFor()
        {
            Program.LogInAsAdministrator();
            Guid hang = Db.NewGoods("GV-KHO", "Men vi sinh", 90000m), khoChinh = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'"), khoHai = Guid.NewGuid();
            Db.Scalar("INSERT INTO Kho (ID, Ma, Ten, DiaChi, ThuocTinh, Disable) VALUES (@ID, 'KHO03', N'Kho hai', '', 0, 0)", "@ID", khoHai);
            // sold from the main warehouse at a cost of 50000, a day later from the second at 70000 (before the
            // books' first closing point, so no list, stock or report of the other jobs takes these vouchers)
            Sold(hang, khoChinh, "GV-HD1", new DateTime(1999, 12, 1), 50000m);
            Sold(hang, khoHai, "GV-HD2", new DateTime(1999, 12, 2), 70000m);
            Assert.Equal(50000m, VatTuHangHoa.GetGiaVonBanRaGanNhatByID(hang, khoChinh, DateTime.Now));
            Assert.Equal(70000m, VatTuHangHoa.GetGiaVonBanRaGanNhatByID(hang, khoHai, DateTime.Now));
        }

        /// <summary>A sale invoice from the warehouse and its goods issue, whose one line costs the goods at giaVon.</summary>
        static void Sold(Guid hang, Guid kho, string so, DateTime ngay, decimal giaVon)
        {
            Guid hoaDon = Guid.NewGuid(), phieuXuat = Guid.NewGuid();
            Db.Scalar("INSERT INTO ChungTu (ChungTuID, LoaiChungTuID, So, Ngay, Kho1ID) SELECT @ID, ID, @So, @Ngay, @Kho FROM LoaiChungTu WHERE Ma = 'HoaDonBanHang'", "@ID", hoaDon, "@So", so, "@Ngay", ngay, "@Kho", kho);
            Db.Scalar("INSERT INTO ChungTu (ChungTuID, ChungTuGocID, LoaiChungTuID, So, Ngay, Kho1ID) SELECT @ID, @Goc, ID, @So, @Ngay, @Kho FROM LoaiChungTu WHERE Ma = 'PhieuXuatKho'", "@ID", phieuXuat, "@Goc", hoaDon, "@So", so + "-PX", "@Ngay", ngay, "@Kho", kho);
            Db.Scalar("INSERT INTO KhoanMucChungTu (ChungTuID, VatTuHangHoa1ID, Kho1ID, Value1, Value2) VALUES (@ID, @Hang, @Kho, 1, @GiaVon)", "@ID", phieuXuat, "@Hang", hang, "@Kho", kho, "@GiaVon", giaVon);
        }
    }
}
