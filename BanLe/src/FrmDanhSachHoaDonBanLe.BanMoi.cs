using System.Windows.Forms;

namespace BanLe
{
    public partial class FrmDanhSachHoaDonBanLe
    {
        /// <summary>
        /// Đặt khi người dùng yêu cầu tạo hóa đơn bán lẻ mới trong lúc danh sách mở dạng hộp thoại
        /// từ màn hình chính: khi danh sách đóng, màn hình chính mở một danh sách mới và giữ cửa
        /// sổ chính (đã khóa) trong window.
        /// </summary>
        public bool newSale = false;

        /// <summary>
        /// Cửa sổ chính bị khóa trong lúc danh sách này mở; khi danh sách đóng, cửa sổ đó được mở
        /// khóa và hiện lại.
        /// </summary>
        public Form window = null;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (window != null)
            {
                window.Enabled = true;
                window.Show();
            }
        }
    }
}
