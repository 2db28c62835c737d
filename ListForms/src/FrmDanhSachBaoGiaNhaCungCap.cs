using System.Windows.Forms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh sách báo giá nhà cung cấp: the quotations of this kind, newest first; adding and opening go through FrmEditBaoGiaNhaCungCap.
    /// </summary>
    public class FrmDanhSachBaoGiaNhaCungCap : FrmDanhSachBaoGiaTheoLoai
    {
        public FrmDanhSachBaoGiaNhaCungCap()
        {
            this._LoaiBaoGia = LoaiBaoGia.NhaCungCap;
            this.Name = "FrmDanhSachBaoGiaNhaCungCap";
            this.Text = "Danh sách báo giá nhà cung cấp";
        }

        protected override Form TaoFormEdit(BaoGia baoGia)
        {
            return new FrmEditBaoGiaNhaCungCap(baoGia);
        }
    }
}
