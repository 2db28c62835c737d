/*
 * Declares the delegate types this form exposes and uses internally, plus a static helper that
 * reloads DanhMucVatTuHangHoa from the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.Data;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using Microsoft.Office.Interop.Excel;
using Vouchers;
using DataTable = System.Data.DataTable;
using Exception = System.Exception;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768 : FrmBase
    {
        public delegate void OnRequestAddNew();

        public delegate void OnVoucherChanged(ChungTu chungTu);

        private delegate void dlReloadDanhMuc();

        /// <summary>
        /// Static, so it needs no form instance; the cast throws InvalidCastException if Instance
        /// is not a DanhMucDoiTuong.
        /// </summary>
        private static void LoadDanhMucVatTuHangHoa()
        {
            ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).LoadFromDB();
        }

        /// <summary>
        /// Callback signature that receives the FrmProgressBar the reload is tied to.
        /// </summary>
        private delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);
    }
}
