using System.Data;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using GeneralLibs;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThue
    {
        /// <summary>
        /// Phím F3: xóa dòng hàng đang chọn trên lưới của hóa đơn đang nhập (cần mật khẩu khi cấu
        /// hình không cho xóa hàng đã quét, trừ quản trị).
        /// </summary>
        private void Delete()
        {
            if (!(_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)) return;
            DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetFocusedDataRow();
            if (row == null) return;
            if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep
                && !(CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin"))
            {
                FrmVerifiedPassword ff = new FrmVerifiedPassword();
                if (ff.ShowDialog() != DialogResult.OK) return;
            }
            row.Delete();
        }
    }
}
