/*
 * Lists records and opens editor windows for them, on top of a base list form. The constructor
 * fixes the search filter's document type and shows the copy button. Each action opens
 * FrmEditPhieuKeToan windows and wires each window's RequestAddNew back to frm_RequestAddNew.
 * Exceptions are shown and logged instead of rethrown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;

namespace KeToanTongHop
{
    public partial class FrmDanhSachPhieuKeToan : BasicForms.FrmDanhSachChungTu
    {
        public FrmDanhSachPhieuKeToan()
        {
            InitializeComponent();
            // The type is looked up by the code "PhieuKeToan"; CreateNew and CopyChungTu create
            // their new records with this same type.
            _DieuKienTimKiem.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuKeToan");
            barSaoChepPhieu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        private void frm_RequestAddNew()
        {
            try
            {
                FrmEditPhieuKeToan view = new FrmEditPhieuKeToan(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                // Each editor opened here subscribes this same handler, so a request from any
                // editor opens a further blank editor, without limit.
                view.RequestAddNew += frm_RequestAddNew;
                view.Show();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public override void CreateNew()
        {
            try
            {
                FrmEditPhieuKeToan view = new FrmEditPhieuKeToan(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                view.RequestAddNew += frm_RequestAddNew;
                view.Show();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Edit()
        {
            try
            {
                base.Edit();
                // base.Edit runs first; if _ChungTuOpend is true afterwards, this override opens
                // nothing.
                if (_ChungTuOpend) return;
                
                int[] selections = gridViewDsChungTu.GetSelectedRows();
                
                // One editor opens per selected row, and none opens when nothing is selected.
                foreach (int m in selections)
                {
                    FrmEditPhieuKeToan view = new FrmEditPhieuKeToan(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(m)));
                    view.RequestAddNew += frm_RequestAddNew;
                    view.Show();
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        
        protected override void CopyChungTu()
        {
            try
            {
                if (_ChungTuOpend) return;
                int[] selections = gridViewDsChungTu.GetSelectedRows();
                
                foreach (int m in selections)
                {
                    // Negative handles in a DevExpress grid are group rows, which have no data
                    // row, so they are skipped.
                    if (m < 0) continue;
                    // The editor gets the selected record and a fresh record of the same type.
                    FrmEditPhieuKeToan view = new FrmEditPhieuKeToan(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(m)), _DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    view.RequestAddNew += frm_RequestAddNew;
                    CommonLib.ShowToFront(view);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
