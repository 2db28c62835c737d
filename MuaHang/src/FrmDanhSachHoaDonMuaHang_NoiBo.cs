/*
 * A list screen for internal purchase vouchers. The constructor narrows the search filter to the
 * voucher type looked up by the code "PhieuMuaNoiBo". Creating or editing opens
 * FrmEditHoaDonMuaHang_NoiBo windows over vouchers taken from _DanhSachChungTu. Each of those
 * paths first stops with a message while CommonLib.CheckFormBanLeDangMo reports the retail screen
 * open. Each edit form's RequestAddNew is wired back to frm_RequestAddNew, so new vouchers can be
 * started from inside an edit form. On load, a RowStyle handler tints unpaid rows whose payment
 * deadline is near or past.
 */
#region Using Directives

using System;
using BasicForms;
using GeneralLibs;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;

#endregion
namespace MuaHang
{

    public class FrmDanhSachHoaDonMuaHang_NoiBo : FrmDanhSachChungTu
    {
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.ComponentModel.IContainer components = null;

        public FrmDanhSachHoaDonMuaHang_NoiBo()
        {
            InitializeComponent();
            // Both creation paths pass this filter's LoaiChungTu to _DanhSachChungTu.CreateNew, so
            // it must be set before any voucher is created.
            _DieuKienTimKiem.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuMuaNoiBo");
        }

        /// <summary>
        /// Runs when an open edit form raises RequestAddNew. It repeats CreateNew's steps and
        /// subscribes itself to the new form as well, so every form in a chain can start another
        /// voucher.
        /// </summary>
        private void frm_RequestAddNew()
        {

            if (CommonLib.CheckFormBanLeDangMo())
            {
                System.Windows.Forms.MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                return;
            }
            try
            {
                FrmEditHoaDonMuaHang_NoiBo frmEdit = new FrmEditHoaDonMuaHang_NoiBo(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frmEdit.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frmEdit);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        public override void CreateNew()
        {
            if (CommonLib.CheckFormBanLeDangMo())
            {
                System.Windows.Forms.MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                return;
            }
            try
            {
                FrmEditHoaDonMuaHang_NoiBo frmEdit = new FrmEditHoaDonMuaHang_NoiBo(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frmEdit.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frmEdit);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        protected override void Edit()
        {
            if (CommonLib.CheckFormBanLeDangMo())
            {
                System.Windows.Forms.MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                return;
            }

            try
            {
                // The base list handles the selection first; when it sets _ChungTuOpend, the loop
                // below is skipped and no further form is opened.
                base.Edit();
                if (_ChungTuOpend)
                    return;
                // One edit form opens for each selected row. Negative handles, which XtraGrid uses
                // for group rows, carry no voucher and are skipped.
                foreach (int		i_iLoop in gridViewDsChungTu.GetSelectedRows())
                {
                    if (i_iLoop >= 0)
                    {
                        FrmEditHoaDonMuaHang_NoiBo frmEdit = new FrmEditHoaDonMuaHang_NoiBo(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(i_iLoop)));
                        frmEdit.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                        CommonLib.ShowToFront(frmEdit);
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }	//end function Edit()






        private void FrmDanhSachHoaDonMuaHang_NoiBo_Load(object sender, EventArgs e)
        {
            // Once attached, the handler runs for every row the grid paints, so the deadline check
            // repeats on each redraw.
            gridViewDsChungTu.RowStyle += new RowStyleEventHandler(gridViewDsChungTu_RowStyle);
        }

        void gridViewDsChungTu_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                DateTime dtNow = System.DateTime.Now;
                GridView view = sender as GridView;
                if (e.RowHandle >= 0)
                {
                    // The values are read as display text and converted, so they follow the grid's
                    // formatting rather than the raw row data.
                    var SoNgayThanhToan = CommonLib.convertInt(view.GetRowCellDisplayText(e.RowHandle, ((GridView)view).Columns["SoNgayThanhToan"]));

                    bool DaThanhToan = CommonLib.ConvertToBool(view.GetRowCellDisplayText(e.RowHandle, ((GridView)view).Columns["DaThanhToan"]));
                    // Rows with zero or negative payment days are never tinted.
                    if (SoNgayThanhToan > 0)
                    {
                        String columnNgayHD = view.GetRowCellDisplayText(e.RowHandle, ((GridView)view).Columns["Ngay"]);
                        DateTime dNgayHD = CommonLib.ConvertToDate(columnNgayHD);
                        // Highlighting starts two days before the due date. For example, an
                        // invoice dated 1 March with 30 payment days gives dtday3 = 1 March + 28
                        // days = 29 March.
                        SoNgayThanhToan = SoNgayThanhToan - 2;
                        DateTime dtday3 = dNgayHD.AddDays(SoNgayThanhToan);
                        // The comparison uses the current time of day. Once the threshold is
                        // reached, the row stays tinted until DaThanhToan reads true.
                        if (dtNow >= dtday3 && DaThanhToan == false)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Salmon;
                            e.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
                        }
                    }
                }
            }
            catch (Exception ez)
            {
                FrmExceptionNotifier.ShowAndLog(ez);
            }




        }




        #region Member Proxy

        /// <summary>
        ///Dispose of member components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed whether or not disposing is true; only the local
            // container depends on it.
            base.Dispose(disposing);
        }



        /// <summary>
        /// Sets the window size and caption and hooks Load, which installs the row styling.
        /// </summary>
        private void InitializeComponent()
        {
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();

            // 
            // FrmDanhSachHoaDonMuaHangKhongXuat2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1352, 470);
            this.Name = "FrmDanhSachHoaDonMuaHangKhongXuat2";
            this.Text = "Danh sách chứng từ \"Phiếu mua nội bộ\"";
            this.Load += new EventHandler(FrmDanhSachHoaDonMuaHang_NoiBo_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
