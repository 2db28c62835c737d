/*
 * Declares delegates for add-new requests, voucher changes and a reload callback given a
 * FrmProgressBar, plus a static helper that reloads the shared DanhMucVatTuHangHoa instance from
 * the database.
 */
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using GeneralLibs;
using Vouchers;
using Oracle.DataAccess.Client;
using Lists;
using KhuyenMai;
using DevExpress.XtraGrid.Columns;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien : FrmBase
    {
        public delegate void OnRequestAddNew();
        public delegate void OnVoucherChanged(ChungTu chungTu);
        private delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);

        /// <summary>
        /// Static and uses no form state, so it needs no form instance.
        /// </summary>
        private static void LoadDanhMucVatTuHangHoa()
        {
            Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }
    }
}
