// Job: a purchase list (MuaHang.FrmEditBangKeThuMua, opened by "Thêm" of its list screen) of a voucher type that
// remembers prices gets two lines with discounts and is closed unsaved: every line's remembered discount is rebuilt
// from the purchase history, which has none, so neither is remembered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
    }
}
