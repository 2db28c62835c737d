/*
 * Extends the generic voucher list with a search condition fixed to the stock-count voucher type,
 * and checks privileges before creating or opening a voucher. CreateNew and Edit both hand a
 * FrmEditPhieuKiemKe to CommonLib.ShowToFront. Each handler subscribes frm_RequestAddNew to the
 * editor's RequestAddNew, so an editor's request for another voucher runs CreateNew again,
 * including its ADD check. Errors are passed to FrmExceptionNotifier.ShowAndLog instead of
 * propagating.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using GeneralLibs;
using Lists;

namespace KiemKe
{
    /// <summary>
    /// List screen for stock-count vouchers (type "PhieuKiemKe"); opens FrmEditPhieuKiemKe on a new
    /// voucher or on each selected one, and wires each editor back so it can ask for another new
    /// voucher.
    /// </summary>
    public class FrmDanhSachPhieuKiemKe : FrmDanhSachChungTu
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhSachPhieuKiemKe()
        {
            InitializeComponent();
            // The type is looked up once; CreateNew passes this same LoaiChungTu to
            // _DanhSachChungTu.CreateNew, so the list filter and new vouchers share one type.
            _DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("PhieuKiemKe");
        }

        private void frm_RequestAddNew()
        {
            CreateNew();
        }

        public override void CreateNew()
        {
            // Adding needs the ADD right on "FrmEditPhieuKiemKe", and the check runs before any
            // voucher is created.
            if (!User.CurUser.CheckPrivilege("FrmEditPhieuKiemKe", CustomSecurity.Right.ADD))
            {
                MessageBox.Show("Bạn không có quyền thêm phiếu kiểm kê");
                return;
            }

            try
            {
                FrmEditPhieuKiemKe frm = new FrmEditPhieuKiemKe(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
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
            if (!User.CurUser.CheckPrivilege("FrmEditPhieuKiemKe", CustomSecurity.Right.View))
            {
                MessageBox.Show("Bạn không có quyền đọc phiếu này");
                return;
            }

            try
            {
                base.Edit();
                // When base.Edit leaves _ChungTuOpend true, the loop below is skipped and no
                // editor is opened here.
                if (_ChungTuOpend)
                    return;

                // Opens one editor per selected row. Negative handles are DevExpress group rows,
                // which have no data row, so they are skipped.
                foreach (int rowHandle in gridViewDsChungTu.GetSelectedRows())
                {
                    if (rowHandle < 0) continue;
                    FrmEditPhieuKiemKe frm = new FrmEditPhieuKiemKe(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(rowHandle)));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(658, 421);
            this.Name = "FrmDanhSachPhieuKiemKe";
            this.Text = "Danh sách phiếu kiểm kê";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
