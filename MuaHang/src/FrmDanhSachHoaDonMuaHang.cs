/*
 * Lists vouchers of the type found under the code "HoaDonMuaHang" and opens an
 * FrmEditHoaDonMuaHang form to create, edit or copy them. CreateNew, Edit and CopyChungTu do
 * nothing while CommonLib.CheckFormBanLeDangMo reports true. Each edit form they open is
 * subscribed to frm_RequestAddNew, so it can ask this list for another new voucher. Errors are
 * shown and logged rather than thrown. On load, a row-style handler is attached that colours
 * unpaid rows near their payment deadline.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using Vouchers;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace MuaHang
{
    public partial class FrmDanhSachHoaDonMuaHang : FrmDanhSachChungTu
    {
        #region Khởi tạo
         public FrmDanhSachHoaDonMuaHang() :base()
        {
            InitializeComponent();
            // The search condition's voucher type is set once here, and every CreateNew call below
            // reuses it as the type of the new voucher.
            _DieuKienTimKiem.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang");
            barSaoChepPhieu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }
        #endregion

        #region Xử lý sự kiện
        /// <summary>
        /// Runs when an open edit form raises RequestAddNew. It subscribes itself to the form it
        /// creates, so each new form can in turn request another.
        /// </summary>
        private void frm_RequestAddNew()
        {
           if (CommonLib.CheckFormBanLeDangMo())
            {               
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                return;
            }
            try
            {
                FrmEditHoaDonMuaHang frm = new FrmEditHoaDonMuaHang(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                // Without this subscription, the new form's add-new request would reach no handler
                // in this list.
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Phương thức
        public override void CreateNew()
        {
            if (CommonLib.CheckFormBanLeDangMo())
            {
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                return;
            }
            try
            {
                FrmEditHoaDonMuaHang frm = new FrmEditHoaDonMuaHang(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        

        protected override void Edit()
        {
            if (CommonLib.CheckFormBanLeDangMo())
            {
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                return;
            }
            try
            {
                // base.Edit may already handle the selection and set _ChungTuOpend; when that flag
                // is true, no form is opened here.
                base.Edit();
                if (_ChungTuOpend)
                    return;
                // One edit form is opened for each selected row, so selecting three rows opens
                // three forms.
                int[] rows = gridViewDsChungTu.GetSelectedRows();
                foreach (int selectedRowHandle in rows)
                {
                    // In DevExpress grids, negative row handles mark group or special rows, not
                    // data rows, so they have no voucher to open.
                    if (selectedRowHandle < 0)
                        continue;
                    FrmEditHoaDonMuaHang frm = new FrmEditHoaDonMuaHang(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(selectedRowHandle)));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion
        private void FrmDanhSachHoaDonMuaHang_Load(object sender, EventArgs e)
        {
            // The handler is attached on each Load, and from then on the grid calls it for every
            // row it draws.
            gridViewDsChungTu.RowStyle += new RowStyleEventHandler(gridViewDsChungTu_RowStyle);
        }
        void gridViewDsChungTu_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                // Negative handles are not data rows, so they keep the default style.
                if (e.RowHandle < 0)
                    return;
                GridView view = sender as GridView;
                int deadlineDays = CommonLib.convertInt(view.GetRowCellDisplayText(e.RowHandle, view.Columns["SoNgayThanhToan"]));
                bool _DaThanhToan = CommonLib.ConvertToBool(view.GetRowCellDisplayText(e.RowHandle, view.Columns["DaThanhToan"]));
                // A row with zero or negative payment days is never highlighted.
                if (deadlineDays > 0)
                {
                    string ngay = view.GetRowCellDisplayText(e.RowHandle, view.Columns["Ngay"]);
                    DateTime date = CommonLib.ConvertToDate(ngay);
                    // The highlight starts two days before the due date. For example, an invoice
                    // dated the 1st with 30 payment days gives a deadline of the 1st plus 28 days,
                    // the 29th of a 31-day month. From that moment the row is coloured if it is
                    // still unpaid.
                    deadlineDays -= 2;
                    DateTime deadline = date.AddDays(deadlineDays);
                    if (now >= deadline && !_DaThanhToan)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Salmon;
                        e.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Passes both the selected voucher and a fresh voucher of the list's type to the edit
        /// form. Unlike Edit, this method does not call the base method before it checks
        /// _ChungTuOpend.
        /// </summary>
        protected override void CopyChungTu()
        {
            if (CommonLib.CheckFormBanLeDangMo())
            {
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                return;
            }
            try
            {
                if (_ChungTuOpend)
                    return;
                int[] rows = gridViewDsChungTu.GetSelectedRows();
                foreach (int selectedRowHandle in rows)
                {
                    if (selectedRowHandle < 0)
                        continue;
                    FrmEditHoaDonMuaHang frm = new FrmEditHoaDonMuaHang(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(selectedRowHandle))
                        , _DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
