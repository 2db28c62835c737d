// Job: the stock and purchase-sale report screens, whose typed DataSets (ReportTemplates) hold the columns their
// code fills. Today a purchase invoice from a new supplier (RT-G1 10, consignment goods RT-KG 6) and a sales invoice
// (RT-G1 4, RT-KG 2) are posted in the program's own editors; then, opened as the main window's CallFunction opens
// them and viewed for "Hôm nay", the purchase-sale statistic (FrmThongKeMuaBanHang, for the supplier, for no
// supplier chosen with each goods row once, and for another supplier with none), the stock statistic and the
// in-out-stock summary of KHO01 (FrmThamSoThongKeHangTon, FrmThamSoTongHopNhapXuatTon) and the consignment summary
// for the supplier (FrmThamSoBaoCaoTongHopHangKyGui) each show their header and goods rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class ReportTemplateDataTests
    {
        /// <summary>Opens the report screen, picks the drop-downs given and the period "Hôm nay", presses "Xem"; returns the tables the report viewer shows.</summary>
        static DataSet View(BasicForms.FrmThamSoBaoCao f, params object[] dropDowns)
        {
            using (f)
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Settle(f);
                for (int i = 0; i < dropDowns.Length; i += 2)
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, (string)dropDowns[i]).EditValue = dropDowns[i + 1];
                Ui.Find<ComboBoxEdit>(f, "cmbKyBaoCao").SelectedItem = "Hôm nay";
                var before = Application.OpenForms.Cast<Form>().ToList();
                List<string> told = Ui.Press(f, "btnPreview");
                Ui.Settle(f, 5);
                Assert.True(told.Count == 0, f.Name + ": " + string.Join(" | ", told));
                using (Form viewer = Application.OpenForms.OfType<ReportTemplates.FrmPrintReport>().Single(x => !before.Contains(x)))
                    return Ui.Field<DataSet>(Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource, "_data");
            }
        }

        /// <summary>The rows of this test's goods (codes ending in suffix) in the table as "code column=value ...", ordered by code.</summary>
        static string[] Rows(DataSet ds, string table, string code, string suffix, params string[] columns)
        {
            return ds.Tables[table].Rows.Cast<DataRow>().Where(r => r[code].ToString().EndsWith(suffix)).OrderBy(r => r[code].ToString())
                .Select(r => r[code] + string.Concat(columns.Select(c => string.Format(" {0}={1:0.##}", c, r[c])))).ToArray();
        }

        [Fact]
        public void StockAndPurchaseSaleScreensShowTheirHeaderAndGoodsRows()
        {
            Program.LogInAsAdministratorThisYear();
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("RT-NCC-" + suffix, "RT-NCC-" + suffix), khach = Db.NewCustomer("RT-KH-" + suffix, "RT-KH-" + suffix);
            Guid ncc2 = Db.NewSupplier("RT-NCC2-" + suffix, "RT-NCC2-" + suffix);
            Guid g1 = Db.NewGoods("RT-G1-" + suffix, "RT-G1-" + suffix, 20000m, "GiaBanHienTai", 20000m, "DonViTinh", "Cuốn");
            // KYGUI: the consignment group the consignment summary lists
            Guid kg = Db.NewGoods("RT-KG-" + suffix, "RT-KG-" + suffix, 20000m, "GiaBanHienTai", 20000m, "DonViTinh", "Cuốn", "NhomVatTuHangHoaID", Db.Scalar("SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'KYGUI'"));
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            ChungTu mua = Program.NewVoucher("HoaDonMuaHang");
            Ui.Post(mua, new MuaHang.FrmEditHoaDonMuaHang(mua), new object[] { "cmbDoiTuong", ncc },
                new object[] { "VatTuHangHoa1ID", g1, "Value1", 10m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", kg, "Value1", 6m, "Value8", 0m });
            ChungTu ban = Program.NewVoucher("HoaDonBanHang");
            Ui.Post(ban, new BanHang.FrmEditHoaDonBanHang(ban), new object[] { "cmbDoiTuong", khach },
                new object[] { "VatTuHangHoa1ID", g1, "Value1", 4m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", kg, "Value1", 2m, "Value8", 0m });
            Guid kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            string G1 = "RT-G1-" + suffix, KG = "RT-KG-" + suffix, tenNcc = DanhMucDoiTuongNghiepVu.Instance.GetByID(ncc).Ten;

            DataSet muaBan = View(new ReportGenerators.BanHang.FrmThongKeMuaBanHang(), "cmbDoiTuong", ncc);
            DataRow header = muaBan.Tables["ChiTietThongKeBanMuaHang"].Rows[0];
            Assert.Equal("Hôm nay " + tenNcc, header["KyBaoCao"] + " " + header["DoiTuongNghiepVu"]);
            Assert.Equal(new[] { G1 + " SoLuongMua=10 SoLuongBan=4", KG + " SoLuongMua=6 SoLuongBan=2" }, Rows(muaBan, "KhoanMucThongKeBanMuaHang", "Ma", suffix, "SoLuongMua", "SoLuongBan"));
            // no supplier chosen: each goods row once, however many suppliers there are
            DataSet muaBanTatCa = View(new ReportGenerators.BanHang.FrmThongKeMuaBanHang());
            Assert.Equal(new[] { G1 + " SoLuongMua=10 SoLuongBan=4", KG + " SoLuongMua=6 SoLuongBan=2" }, Rows(muaBanTatCa, "KhoanMucThongKeBanMuaHang", "Ma", suffix, "SoLuongMua", "SoLuongBan"));
            // the other supplier sold us none of them
            Assert.Empty(Rows(View(new ReportGenerators.BanHang.FrmThongKeMuaBanHang(), "cmbDoiTuong", ncc2), "KhoanMucThongKeBanMuaHang", "Ma", suffix));

            DataSet hangTon = View(new ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon(), "cmbKho", kho);
            Assert.Equal(DanhMucKho.Instance.GetByID(kho).Ten, hangTon.Tables["ChiTietThongKeHangTon"].Rows[0]["TenKho"]);
            Assert.Equal(new[] { G1 + " SoLuongCuoiKy=6 GiaTriCuoiKy=120000", KG + " SoLuongCuoiKy=4 GiaTriCuoiKy=80000" }, Rows(hangTon, "KhoanMucThongKeHangTon", "MaVatTuHangHoa", suffix, "SoLuongCuoiKy", "GiaTriCuoiKy"));

            DataSet nxt = View(new ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon(), "cmbKho", kho);
            Assert.Equal("Hôm nay", nxt.Tables["ChiTietTongHopNhapXuatTon"].Rows[0]["KyBaoCao"]);
            Assert.Equal(new[] { G1 + " SoLuongDauKy=0 SoLuongNhap=10 SoLuongXuat=4 SoLuongCuoiKy=6", KG + " SoLuongDauKy=0 SoLuongNhap=6 SoLuongXuat=2 SoLuongCuoiKy=4" },
                Rows(nxt, "KhoanMucTongHopNhapXuatTon", "MaVatTuHangHoa", suffix, "SoLuongDauKy", "SoLuongNhap", "SoLuongXuat", "SoLuongCuoiKy"));

            DataSet kyGui = View(new ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui(), "cmbDoiTuongNghiepVu", ncc);
            Assert.Equal(tenNcc, kyGui.Tables["ChiTietBaoCaoTongHopHangKyGui"].Rows[0]["TenNhaCungCap"]);
            Assert.Equal(new[] { KG + " SoLuongNhap=6 SoLuongXuat=2 SoLuongXuatTra=0 SoLuongCuoiKy=4" },
                Rows(kyGui, "KhoanMucBaoCaoTongHopHangKyGui", "MaVatTuHangHoa", suffix, "SoLuongNhap", "SoLuongXuat", "SoLuongXuatTra", "SoLuongCuoiKy"));
        }
    }
}
