// Job: the stock and purchase-sale report screens whose typed DataSets (ReportTemplates) lacked the columns their
// code fills. Today a purchase invoice from a new supplier (RT-G1 10, consignment goods RT-KG 6) and a sales invoice
// (RT-G1 4, RT-KG 2) are posted in the program's own editors; then, opened as the main window's CallFunction opens
// them and viewed for "Hôm nay", the purchase-sale statistic (FrmThongKeMuaBanHang, for the supplier), the stock
// statistic and the in-out-stock summary of KHO01 (FrmThamSoThongKeHangTon, FrmThamSoTongHopNhapXuatTon) and the
// consignment summary for the supplier (FrmThamSoBaoCaoTongHopHangKyGui) each show their header and goods rows.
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
    public class ReportTemplateDataTests
    {
        /// <summary>Enters a voucher in its editor: the partner, the lines (goods, quantity), "Lưu" if "Ghi sổ" is not yet enabled, then "Ghi sổ".</summary>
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
            Program.UseStandIn();
            User.CurUser = User.Login("admin", "admin");
            Config.NamTaiChinh = DateTime.Now.Year;
            Func<string, int, int, Guid> doiTuong = (ma, laKhach, laNcc) =>
            {
                Guid id = Guid.NewGuid();
                Db.Scalar("INSERT INTO DoiTuongNghiepVu (ID, Ma, Ten, DiaChi, MaSoThue, LaKhachHang, LaNhaCungCap, LaNhanVien, LaNganHang, LaPhongBan) VALUES (@ID, @Ma, @Ma, '', '', @K, @N, 0, 0, 0)",
                    "@ID", id, "@Ma", ma + "-" + id.ToString("N").Substring(0, 6), "@K", laKhach, "@N", laNcc);
                return id;
            };
            Guid ncc = doiTuong("RT-NCC", 0, 1), khach = doiTuong("RT-KH", 1, 0);
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            Func<string, string, Guid> hang = (ma, nhom) =>
            {
                Guid id = Guid.NewGuid();
                Db.Scalar("INSERT INTO VatTuHangHoa (ID, Ma, Ten, DonViTinh, NhomVatTuHangHoaID, TrangThai, GiaBia, GiaBanHienTai) SELECT @ID, @Ma, @Ma, N'Cuốn', ID, 1, 20000, 20000 FROM NhomVatTuHangHoa WHERE Ma = @Nhom",
                    "@ID", id, "@Ma", ma + "-" + suffix, "@Nhom", nhom);
                return id;
            };
            Guid g1 = hang("RT-G1", "HH"), kg = hang("RT-KG", "KYGUI"); // KYGUI: the consignment group the consignment summary lists
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            Post("HoaDonMuaHang", c => new MuaHang.FrmEditHoaDonMuaHang(c), ncc, new object[] { g1, 10m }, new object[] { kg, 6m });
            Post("HoaDonBanHang", c => new BanHang.FrmEditHoaDonBanHang(c), khach, new object[] { g1, 4m }, new object[] { kg, 2m });
            Guid kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            string G1 = "RT-G1-" + suffix, KG = "RT-KG-" + suffix, tenNcc = DanhMucDoiTuongNghiepVu.Instance.GetByID(ncc).Ten;

            DataSet muaBan = View(new ReportGenerators.BanHang.FrmThongKeMuaBanHang(), "cmbDoiTuong", ncc);
            DataRow header = muaBan.Tables["ChiTietThongKeBanMuaHang"].Rows[0];
            Assert.Equal("Hôm nay " + tenNcc, header["KyBaoCao"] + " " + header["DoiTuongNghiepVu"]);
            Assert.Equal(new[] { G1 + " SoLuongMua=10 SoLuongBan=4", KG + " SoLuongMua=6 SoLuongBan=2" }, Rows(muaBan, "KhoanMucThongKeBanMuaHang", "Ma", suffix, "SoLuongMua", "SoLuongBan"));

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
