/*
 * Reloads the shared DanhMucVatTuHangHoa instance from the database and declares a parameterless
 * delegate type that fits that reload helper.
 */
using System.Windows.Forms;
using BanLe.Properties;
using BasicForms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GeneralLibs;
using KhuyenMai;
using Lists;
using ListForms;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau : FrmBase
    {


        #region Constructor

        /// <summary>
        /// Static, so it reads no form state; the whole reload is done by the shared instance.
        /// </summary>
        static void InitDanhMucVatTuHangHoa()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }

        /// <summary>
        /// No arguments and no result, so InitDanhMucVatTuHangHoa fits this signature.
        /// </summary>
        private delegate void dlReloadDanhMuc();
        #endregion
    }
}
