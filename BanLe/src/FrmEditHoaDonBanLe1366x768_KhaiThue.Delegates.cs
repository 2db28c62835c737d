/*
 * Declares callback delegate types for the retail invoice edit form, and a static helper that
 * reloads the goods catalog from the database.
 */
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;
using Vouchers;
using CustomControls;
using ComboBox=System.Windows.Forms.ComboBox;

namespace BanLe
{
    /// <summary>
    /// Nghiệp vụ bán lẻ với XuatTu kho bãi
    /// </summary>
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThue : BasicForms.FrmBase
    {


        private delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);
        private delegate void dlReloadDanhMuc();
        /// <summary>
        /// Casts the catalog singleton to DanhMucDoiTuong before calling LoadFromDB.
        /// </summary>
        private static void ap()
        {
            ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).LoadFromDB();
        }
    }
}
