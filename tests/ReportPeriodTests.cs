// Job: report screens over today's vouchers, with the period each screen starts with. A purchase invoice
// (two goods, 10 and 5) and two sales invoices to one customer (4 + 2, then 3) are posted today in the program's
// own editors; then, as the home panel opens them: "Sổ chi tiết công nợ - theo hàng" (FrmCongNoChiTiet_DalviLin,
// period "Hôm nay") lists the customer's three sold lines; "Thống kê hàng cần nhập từ Phiếu giao hàng" shows what
// was delivered, the stock and what is to be bought; "Thống kê hàng mới theo nhà cung cấp", with the supplier, a
// customer who has had none of these goods and a warehouse, lists both goods with their stock.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CustomSecurity;
using DevExpress.XtraEditors;
using GeneralLibs;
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
            Program.UseStandIn();
            User.CurUser = User.Login("admin", "admin");
            Config.NamTaiChinh = DateTime.Now.Year;
            if (kho != Guid.Empty) return;
            Func<string, string, int, int, Guid> doiTuong = (ma, ten, laKhach, laNcc) =>
            {
                Guid id = Guid.NewGuid();
                Db.Scalar("INSERT INTO DoiTuongNghiepVu (ID, Ma, Ten, DiaChi, MaSoThue, LaKhachHang, LaNhaCungCap, LaNhanVien, LaNganHang, LaPhongBan) VALUES (@ID, @Ma, @Ten, '', '', @K, @N, 0, 0, 0)",
                    "@ID", id, "@Ma", ma, "@Ten", ten, "@K", laKhach, "@N", laNcc);
                return id;
            };
            ncc = doiTuong("RP-NCC", "Công ty Sách Phương Nam", 0, 1);
            khach = doiTuong("RP-KH", "Nhà sách Hòa Bình", 1, 0);
            khachMoi = doiTuong("RP-KH2", "Nhà sách Tân Định", 1, 0);
            Func<string, string, Guid> hang = (ma, ten) =>
            {
                Guid id = Guid.NewGuid();
                Db.Scalar("INSERT INTO VatTuHangHoa (ID, Ma, Ten, DonViTinh, NhomVatTuHangHoaID, TrangThai, GiaBia, GiaBanHienTai) SELECT @ID, @Ma, @Ten, N'Cuốn', ID, 1, 50000, 50000 FROM NhomVatTuHangHoa WHERE Ma = 'HH'",
                    "@ID", id, "@Ma", ma, "@Ten", ten);
                return id;
            };
            g1 = hang("RP-G1", "Từ điển Anh Việt");
            g2 = hang("RP-G2", "Atlas Việt Nam");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            Post("HoaDonMuaHang", c => new MuaHang.FrmEditHoaDonMuaHang(c), ncc, new object[] { g1, 10m }, new object[] { g2, 5m });
            Post("HoaDonBanHang", c => new BanHang.FrmEditHoaDonBanHang(c), khach, new object[] { g1, 4m }, new object[] { g2, 2m });
            Post("HoaDonBanHang", c => new BanHang.FrmEditHoaDonBanHang(c), khach, new object[] { g1, 3m });
            kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
        }

        /// <summary>Enters a voucher in its editor: the partner, the lines (goods, quantity), "Lưu" while "Ghi sổ" is not yet enabled, then "Ghi sổ".</summary>
        static void Post(string loai, Func<ChungTu, Form> editor, Guid doiTuong, params object[][] lines)
        {
            ChungTu chungTu = ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa(loai).ID);
            using (Form f = editor(chungTu))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = doiTuong;
                Ui.Settle(f);
                foreach (object[] line in lines)
                    Ui.AddLine(Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc, "VatTuHangHoa1ID", line[0], "Value1", line[1], "Value8", 0m);
                Ui.Settle(f);
                var told = Ui.Find<Control>(f, "btnSaveLedger").Enabled ? new List<string>() : Ui.Press(f, "btnSave");
                Ui.Settle(f);
                told.AddRange(Ui.Press(f, "btnSaveLedger"));
                Assert.True(chungTu.ChungTuID != Guid.Empty, string.Join(" | ", told));
            }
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
