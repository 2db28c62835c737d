// Job: a purchase list (MuaHang.FrmEditBangKeThuMua, opened by "Thêm" of its list screen) of a voucher type that
// remembers prices gets two lines with discounts and is closed unsaved: every line's remembered discount is rebuilt
// from the purchase history, which has none, so neither is remembered.
// And a purchase invoice (MuaHang.FrmEditHoaDonMuaHang, and its invoice and internal editions) under wholesale pricing,
// where each supplier's price is remembered: a line at the supplier's price whose goods' list price rises before "Lưu"
// is saved at the supplier's price.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class RememberedPurchaseDiscountTests
    {
        [Fact]
        public void PurchaseListClosedUnsavedLeavesNoRememberedDiscountForAnyLine()
        {
            Program.LogInAsAdministratorThisYear();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid nguoiBan = Db.NewSupplier("NB" + k, "Ông Trần Văn Bình");
            Guid para = Db.NewGoods("PA" + k, "Paracetamol nhớ giá", 10000m), amox = Db.NewGoods("AM" + k, "Amoxicillin nhớ giá", 25000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            LoaiChungTu loai = null;
            bool nhoGia = false;
            try
            {
                using (var list = new MuaHang.FrmDanhSachBangKeThuMua())
                {
                    Assert.Empty(Ui.Answer(list.Show));
                    var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                    Assert.Empty(Ui.Answer(Ui.BarButton(list, "barButtonItemNew").PerformClick));
                    Application.DoEvents();
                    var f = Application.OpenForms.OfType<MuaHang.FrmEditBangKeThuMua>().Single(x => !before.Contains(x));
                    loai = DanhMucLoaiChungTu.Instance.GetByID(Ui.Field<ChungTu>(f, "_ChungTu").LoaiChungTuID);
                    nhoGia = loai.NhoGiaMuaBanNhapXuat;
                    loai.NhoGiaMuaBanNhapXuat = true;
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = nguoiBan;
                    Ui.Settle(f);
                    var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                    Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", para, "Value1", 10m, "Value8", 20m), DialogResult.No);
                    Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", amox, "Value1", 4m, "Value8", 15m), DialogResult.No);
                    Ui.Settle(f);
                    Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM NhoGiaMuaBanNhapXuat WHERE DoiTuongNghiepVuID = @N", "@N", nguoiBan)));
                    // closed without "Lưu"; a question about unsaved changes is answered "No"
                    Ui.Answer(f.Close, DialogResult.No);
                    f.Dispose();
                }
            }
            finally
            {
                if (loai != null) loai.NhoGiaMuaBanNhapXuat = nhoGia;
            }

            // nothing was bought from this seller, so no discount is remembered for either goods
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM NhoGiaMuaBanNhapXuat WHERE DoiTuongNghiepVuID = @N", "@N", nguoiBan)));
        }

        [Fact]
        public void WholesalePriceRememberedForTheSupplierStaysOnALineWhoseListPriceRoseBeforeSaving()
        {
            Program.LogInAsAdministratorThisYear();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid ncc = Db.NewSupplier("GS" + k, "Công ty Dược Sao Mai");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            CachTinhGiaMuaBanBuon cach = Config.CachTinhGiaMuaBanBuon;
            LoaiChungTu hoaDonMua = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang");
            bool nhoGia = hoaDonMua.NhoGiaMuaBanNhapXuat;
            var editions = new Tuple<string, Func<ChungTu, Form>>[] {
                Tuple.Create<string, Func<ChungTu, Form>>("HoaDonMuaHang", c => new MuaHang.FrmEditHoaDonMuaHang(c)),
                Tuple.Create<string, Func<ChungTu, Form>>("HoaDonMuaHang", c => new MuaHang.FrmEditHoaDonMuaHang_Invoice(c)),
                Tuple.Create<string, Func<ChungTu, Form>>("PhieuMuaNoiBo", c => new MuaHang.FrmEditHoaDonMuaHang_NoiBo(c)) };
            try
            {
                // wholesale pricing: each supplier's own price is remembered
                Config.CachTinhGiaMuaBanBuon = CachTinhGiaMuaBanBuon.GiaTheoKhachHang;
                hoaDonMua.NhoGiaMuaBanNhapXuat = true;
                foreach (var edition in editions)
                {
                    Guid hang = Db.NewGoods("GS" + Guid.NewGuid().ToString("N").Substring(0, 6), "Siro ho giá sỉ", 10000m);
                    DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    ChungTu hoaDon = Program.NewVoucher(edition.Item1);
                    using (Form f = edition.Item2(hoaDon))
                    {
                        Assert.Empty(Ui.Answer(f.Show));
                        Ui.Settle(f);
                        Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = ncc;
                        Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbPhuongThucThanhToan").EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa("CONGNO").ID;
                        Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbThueSuat").EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
                        Ui.Settle(f);
                        // 2 at the agreed price of 8000, remembered for the supplier
                        var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                        Assert.Empty(Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", hang, "Value1", 2m, "Value6", 8000m)));
                        Ui.Settle(f);
                        // meanwhile the goods' list price rises to 12000
                        Db.Scalar("UPDATE VatTuHangHoa SET GiaBia = 12000 WHERE ID = @ID", "@ID", hang);
                        DanhMucVatTuHangHoa.Instance.LoadFromDB();
                        var told = Ui.Press(f, "btnSave");
                        Assert.True(hoaDon.ChungTuID != Guid.Empty, string.Join(" | ", told));
                    }
                    // the line is saved at the supplier's price, against the new list price
                    Assert.Equal(8000m, Convert.ToDecimal(Db.Scalar("SELECT k.Value6 FROM KhoanMucChungTu k JOIN ChungTu c ON c.ChungTuID = k.ChungTuID WHERE c.ChungTuGocID = @ID", "@ID", hoaDon.ChungTuID)));
                }
            }
            finally
            {
                Config.CachTinhGiaMuaBanBuon = cach;
                hoaDonMua.NhoGiaMuaBanNhapXuat = nhoGia;
            }
        }
    }
}
