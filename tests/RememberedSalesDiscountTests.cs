// Job: a saved sales invoice (BanHang.FrmEditHoaDonBanHang) of a voucher type that remembers prices is edited
// ("Sửa") and one of its lines is deleted with the Delete key: the customer's remembered discount for that goods is
// rebuilt from the history left after the line is gone, so the deleted line's discount is not remembered.
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class RememberedSalesDiscountTests
    {
        [Fact]
        public void DeletedSalesLineLeavesNoRememberedDiscountBehind()
        {
            Program.LogInAsAdministrator();
            Guid khach = Db.NewCustomer("NG-KH", "Nhà thuốc Nhớ Giá");
            Guid para = Db.NewGoods("NG-PARA", "Paracetamol nhớ giá", 25000m, "GiaBanHienTai", 25000m);
            Guid amox = Db.NewGoods("NG-AMOX", "Amoxicillin nhớ giá", 40000m, "GiaBanHienTai", 40000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();

            ChungTu banHang = Program.NewVoucher("HoaDonBanHang");
            LoaiChungTu loai = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang");
            bool nhoGia = loai.NhoGiaMuaBanNhapXuat;
            try
            {
                using (var f = new BanHang.FrmEditHoaDonBanHang(banHang))
                {
                    // saved ("Lưu") with two lines, the first at 10 % discount
                    Assert.Empty(Ui.Answer(f.Show));
                    Ui.Settle(f);
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khach;
                    Ui.Settle(f);
                    GridView view = f.customGridKhoanMuc.gridViewKhoanMuc;
                    Assert.Empty(Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", para, "Value1", 2m, "Value8", 10m)));
                    Assert.Empty(Ui.Answer(() => Ui.AddLine(view, "VatTuHangHoa1ID", amox, "Value1", 1m, "Value8", 0m)));
                    Ui.Settle(f);
                    var told = Ui.Press(f, "btnSave");
                    Assert.True(banHang.ChungTuID != Guid.Empty, string.Join(" | ", told));
                    Ui.Settle(f);

                    // the voucher type remembers prices; "Sửa", the first line deleted with the Delete key, "Yes"
                    loai.NhoGiaMuaBanNhapXuat = true;
                    Assert.Empty(Ui.Press(f, "btnEdit"));
                    Ui.Settle(f);
                    view.ClearSelection();
                    view.FocusedRowHandle = view.LocateByValue("VatTuHangHoa1ID", para);
                    view.SelectRow(view.FocusedRowHandle);
                    MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
                    told = Ui.Answer(() => onKeyUp.Invoke(f.customGridKhoanMuc.gridControlKhoanMuc, new object[] { new KeyEventArgs(Keys.Delete) }), DialogResult.Yes);
                    Ui.Settle(f);
                    Assert.Equal(1, view.RowCount);
                }
            }
            finally
            {
                loai.NhoGiaMuaBanNhapXuat = nhoGia;
            }

            // the line is gone from the database, and no other sale gives this customer a discount on it
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu k JOIN ChungTu c ON c.ChungTuID = k.ChungTuID WHERE c.ChungTuGocID = @ID AND k.VatTuHangHoa1ID = @H",
                "@ID", banHang.ChungTuID, "@H", para)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM NhoGiaMuaBanNhapXuat WHERE DoiTuongNghiepVuID = @K AND VatTuHangHoaID = @H",
                "@K", khach, "@H", para)));
        }
    }
}
