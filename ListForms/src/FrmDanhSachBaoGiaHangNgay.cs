using System.Windows.Forms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh sách báo giá hàng ngày: the quotations of this kind, newest first; adding and opening go through FrmEditBaoGiaHangNgay.
    /// </summary>
    public class FrmDanhSachBaoGiaHangNgay : FrmDanhSachBaoGiaTheoLoai
    {
        public FrmDanhSachBaoGiaHangNgay()
        {
            this._LoaiBaoGia = LoaiBaoGia.NhaCungCap_HangNgay;
            this.Name = "FrmDanhSachBaoGiaHangNgay";
            this.Text = "Danh sách báo giá hàng ngày";
        }

        protected override Form TaoFormEdit(BaoGia baoGia)
        {
            return new FrmEditBaoGiaHangNgay(baoGia);
        }
    }
}
