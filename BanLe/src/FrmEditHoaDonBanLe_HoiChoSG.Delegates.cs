/*
 * Declares delegate types for add-new requests and voucher changes, a parameterless reload
 * delegate, and a static method that calls LoadFromDB on DanhMucVatTuHangHoa.Instance.
 */
using System.Windows.Forms;

using Vouchers;
using Lists;
using GeneralLibs;
using BasicForms;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        public delegate void OnRequestAddNew();
        public delegate void OnVoucherChanged(ChungTu chungTu);

        private delegate void dlReloadDanhMuc();
        private static void an()
        {
            ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).LoadFromDB();
        }
    }
}
