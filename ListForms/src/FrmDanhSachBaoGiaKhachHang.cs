using System.Windows.Forms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh sách báo giá khách hàng: the quotations of this kind, newest first; adding and opening go through FrmEditBaoGiaKhachHang.
    /// </summary>
    public class FrmDanhSachBaoGiaKhachHang : FrmDanhSachBaoGiaTheoLoai
    {
        public FrmDanhSachBaoGiaKhachHang()
        {
            this._LoaiBaoGia = LoaiBaoGia.KhachHang;
            this.Name = "FrmDanhSachBaoGiaKhachHang";
            this.Text = "Danh sách báo giá khách hàng";
        }

        protected override Form TaoFormEdit(BaoGia baoGia)
        {
            return new FrmEditBaoGiaKhachHang(baoGia);
        }
    }
}
