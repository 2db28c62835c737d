// Jobs of the purchase invoice (MuaHang.FrmEditHoaDonMuaHang): lines read from a spreadsheet ("Đọc từ Excel") after
// an item that is already on the invoice and skipped, and after an unknown code that appears twice, are still
// imported; an invoice in a foreign currency stores its goods receipt's converted amount at the exchange rate, in
// this editor and in the edition it opens for a store whose name asks for it (FrmEditHoaDonMuaHang_Invoice).
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lists;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Vouchers;
using Xunit;

namespace Tests
{
    public class PurchaseImportAndCurrencyTests
    {
        [Fact]
        public void PurchaseInvoiceImportGoesOnAfterASkippedItemAndARepeatedUnknownCode()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("NCC" + k, "Nhà sách Hồng Hà");
            Guid daCo = Db.NewGoods("IA" + k, "Vở ô ly 96 trang", 12000m), moi = Db.NewGoods("IB" + k, "Bút bi Thiên Long", 5000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // STT, code, quantity, price, discount: the item already on the invoice, an unknown code twice, a new item
            string sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            string[][] cells =
            {
                new[] { "STT", "Mã", "Số lượng", "Giá nhập", "Chiết khấu" },
                new[] { "1", "IA" + k, "2", "0", "10" },
                new[] { "2", "IX" + k, "1", "1000", "0" },
                new[] { "3", "IX" + k, "1", "1000", "0" },
                new[] { "4", "IB" + k, "3", "0", "20" },
            };
            var book = new HSSFWorkbook();
            ISheet rows = book.CreateSheet("Hang");
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = rows.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++) row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            using (var f = File.Create(sheet)) book.Write(f);

            using (var f = new MuaHang.FrmEditHoaDonMuaHang(Program.NewVoucher("HoaDonMuaHang")))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                f.cmbDoiTuong.EditValue = ncc;
                Ui.Settle(f);
                Ui.AddLine(f.customGridKhoanMuc.gridViewKhoanMuc, "VatTuHangHoa1ID", daCo, "Value1", 10m, "Value8", 20m);
                // the file to read, "skip" for the item already there ("Bỏ qua"), "export the rows not imported?" no
                Ui.Answer(Ui.Find<Button>(f, "btnReadFromExcel").PerformClick, sheet, DialogResult.Ignore, DialogResult.No);
                Ui.Settle(f);
                DataRow[] lines = ((DataTable)f.customGridKhoanMuc.DataSource).Select("VatTuHangHoa1ID IS NOT NULL");
                Assert.Equal(10m, lines.Single(r => (Guid)r["VatTuHangHoa1ID"] == daCo)["Value1"]);
                Assert.Equal(3m, lines.Single(r => (Guid)r["VatTuHangHoa1ID"] == moi)["Value1"]);
            }
        }

        [Fact]
        public void ForeignCurrencyPurchaseInvoiceStoresTheReceiptsConvertedAmountAtTheRate()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("NCC" + k, "Global Books Ltd");
            Guid sach = Db.NewGoods("FA" + k, "Oxford Dictionary", 20m);
            Guid usd = Guid.NewGuid();
            Db.Scalar("INSERT INTO TienTe (ID, Ma, Ten, TyGia, LaTienHoachToan, PhuongPhapTinhGiaTonKhoID) " +
                "SELECT @ID, @Ma, N'Đô la Mỹ', 23000, 0, PhuongPhapTinhGiaTonKhoID FROM TienTe WHERE Ma = 'VND'", "@ID", usd, "@Ma", "U" + k);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucTienTe.Instance.LoadFromDB();

            // the purchase invoice, and its edition for a store whose name asks for it
            foreach (Func<ChungTu, Form> editor in new Func<ChungTu, Form>[] { c => new MuaHang.FrmEditHoaDonMuaHang(c), c => new MuaHang.FrmEditHoaDonMuaHang_Invoice(c) })
            {
                ChungTu hoaDon = Program.NewVoucher("HoaDonMuaHang");
                Ui.Post(hoaDon, editor(hoaDon), new object[] { "cmbDoiTuong", ncc, "cmbTienTe", usd },
                    new object[] { "VatTuHangHoa1ID", sach, "Value1", 5m, "Value8", 0m });
                object[] phieuNhap = null;
                using (var cn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString))
                {
                    cn.Open();
                    var cmd = new System.Data.SqlClient.SqlCommand("SELECT SoTienNT, SoTienQD, TyGiaThucTe FROM ChungTu WHERE ChungTuGocID = @ID", cn);
                    cmd.Parameters.AddWithValue("@ID", hoaDon.ChungTuID);
                    using (var r = cmd.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        phieuNhap = new object[] { r[0], r[1], r[2] };
                    }
                }
                Assert.Equal(23000m, Convert.ToDecimal(phieuNhap[2]));
                Assert.NotEqual(0m, Convert.ToDecimal(phieuNhap[0]));
                Assert.Equal(Convert.ToDecimal(phieuNhap[0]) * 23000m, Convert.ToDecimal(phieuNhap[1]));
            }
        }
    }
}
