// Job: report screens over today's vouchers, with the period each screen starts with. A purchase invoice
// (two goods, 10 and 5) and two sales invoices to one customer (4 + 2, then 3) are posted today in the program's
// own editors; then, as the home panel opens them: "Sổ chi tiết công nợ - theo hàng" (FrmCongNoChiTiet_DalviLin,
// period "Hôm nay") lists the customer's three sold lines; "Thống kê hàng cần nhập từ Phiếu giao hàng" shows what
// was delivered, the stock and what is to be bought; "Thống kê hàng mới theo nhà cung cấp", with the supplier, a
// customer who has had none of these goods and a warehouse, lists both goods with their stock.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class ReportPeriodTests
    {
        static Guid ncc, khach, khachMoi, g1, g2, kho;

        /// <summary>Logs in; the first time, enters the partners, goods and today's vouchers the three tests read.</summary>
        static void Start()
        {
            Program.LogInAsAdministratorThisYear();
            if (kho != Guid.Empty) return;
            ncc = Db.NewSupplier("RP-NCC", "Công ty Sách Phương Nam");
            khach = Db.NewCustomer("RP-KH", "Nhà sách Hòa Bình");
            khachMoi = Db.NewCustomer("RP-KH2", "Nhà sách Tân Định");
            g1 = Db.NewGoods("RP-G1", "Từ điển Anh Việt", 50000m, "GiaBanHienTai", 50000m, "DonViTinh", "Cuốn");
            g2 = Db.NewGoods("RP-G2", "Atlas Việt Nam", 50000m, "GiaBanHienTai", 50000m, "DonViTinh", "Cuốn");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc },
                new object[] { "VatTuHangHoa1ID", g1, "Value1", 10m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", g2, "Value1", 5m, "Value8", 0m });
            ChungTu ban1 = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(ban1, new BanHang.FrmEditHoaDonBanHang(ban1), new object[] { "cmbDoiTuong", khach },
                new object[] { "VatTuHangHoa1ID", g1, "Value1", 4m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", g2, "Value1", 2m, "Value8", 0m });
            ChungTu ban2 = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(ban2, new BanHang.FrmEditHoaDonBanHang(ban2), new object[] { "cmbDoiTuong", khach }, new object[] { "VatTuHangHoa1ID", g1, "Value1", 3m, "Value8", 0m });
            kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
        }

        [Fact]
        public void DebtDetailByGoodsShowsTodaysInvoicesWithItsDefaultPeriod()
        {
            Start();
            using (var f = new ReportGenerators.CongNo.FrmCongNoChiTiet_DalviLin())
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Assert.Equal("Hôm nay", Ui.Find<ComboBoxEdit>(f, "cmbKyBaoCao").Text);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbNCC").EditValue = khach;
                Assert.Empty(Ui.Press(f, "btnLoad"));
                Ui.Settle(f);
                var rows = ((DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl").DataSource).Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { "RP-G1", "RP-G1", "RP-G2" }, rows.Select(r => (string)r["MaHang"]).OrderBy(m => m));
                Assert.Equal(9m, rows.Sum(r => (decimal)r["SoLuong"]));
            }
        }

        [Fact]
        public void GoodsToBuyFromDeliveriesShowsDeliveredStockAndToBuy()
        {
            Start();
            using (var f = new ReportGenerators.BanHang.FrmThongKeTongHopHangCanMuaTuPhieuGiaoHang())
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khach;
                var before = Application.OpenForms.Cast<Form>().ToList();
                Assert.Empty(Ui.Press(f, "btnPreview"));
                var ketQua = Application.OpenForms.OfType<ReportGenerators.FrmKetQuaBaoCao>().Single(x => !before.Contains(x));
                var shown = ketQua.KetQua.Rows.Cast<DataRow>().Select(r => string.Format("{0} {1:0.##} {2:0.##} {3:0.##}", r["Mã hàng"], r["Số lượng giao"], r["Tồn kho"], r["Cần mua"]));
                Assert.Equal(new[] { "RP-G1 7 3 4", "RP-G2 2 3 0" }, shown);
                ketQua.Close();
            }
        }

        [Fact]
        public void NewGoodsBySupplierListsTheGoodsWithTheirStockInTheWarehouse()
        {
            Start();
            using (var f = new ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.FrmThongKeHangMoiTheoNhaCungCap())
            {
                Assert.Empty(Ui.Answer(f.Show));
                var ds = Ui.Field<ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.DsThongKeHangMoiTheoNhaCungCap>(f, "dsThongKeHangMoiTheoNhaCungCap");
                var nhaCungCap = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridViewDsDoiTac");
                nhaCungCap.SetRowCellValue(nhaCungCap.GetRowHandle(ds.DoiTuongNghiepVu.Rows.IndexOf(ds.DoiTuongNghiepVu.Rows.Find(ncc))), "Choose", true);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKhachHang").EditValue = khachMoi;
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue = kho;
                Assert.Empty(Ui.Press(f, "btnLoad"));
                var rows = ((DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl").DataSource).Rows.Cast<DataRow>();
                Assert.Equal(new[] { "RP-G1 3", "RP-G2 3" }, rows.Select(r => string.Format("{0} {1:0.##}", r["MaHangHoa"], r["SoLuongTon"])).OrderBy(s => s));
            }
        }
    }
}
