/*
 * Declares three delegate types nested in this partial form class: two event signatures and one
 * callback signature that receives a progress-bar form.
 */
using System.Windows.Forms;
using Vouchers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Models;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using CustomControls;
using System.Data.SqlClient;
using System.Windows.Forms.VisualStyles;
using BasicForms;
using DevExpress.Data;
using KhuyenMai;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.Mvp.Native;
using CustomSecurity;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraPrinting.BarCode;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_AlmeTia : BasicForms.FrmBase
    {

        #region Event
        /// <summary>
        /// Handlers of this signature take no arguments and return nothing, so they get no details
        /// about the request.
        /// </summary>
        public delegate void OnRequestAddNew();
        /// <summary>
        /// Passes the affected voucher object to the handler.
        /// </summary>
        public delegate void OnVoucherChanged(ChungTu chungTu);

        #endregion
        #region Update AdvMenuAction item

        /// <summary>
        /// Takes the FrmProgressBar instance as its only argument and returns nothing.
        /// </summary>
        private delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);
        #endregion
    }
}
