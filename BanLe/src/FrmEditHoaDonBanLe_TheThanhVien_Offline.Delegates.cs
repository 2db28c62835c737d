/*
 * Declares three delegate types for this form and a static helper that reloads a shared list
 * instance from the database.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using Vouchers;

namespace BanLe {
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase {
        /// <summary>
        /// The explicit cast throws InvalidCastException if Instance is not a DanhMucDoiTuong.
        /// </summary>
        private static void m() { ((Lists.DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.Instance).LoadFromDB(); }

        public delegate void OnRequestAddNew();
        public delegate void OnVoucherChanged(ChungTu chungTu);
        private delegate void dlReloadDanhMuc();
    }
}
