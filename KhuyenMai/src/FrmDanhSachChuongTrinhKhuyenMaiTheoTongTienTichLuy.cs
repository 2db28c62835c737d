/*
 * Sets the inherited _KieuKhuyenMai to TheoTongTienTichLuy and opens
 * FrmEditKhuyenMaiTheoTongTienTichLuy windows to create or edit promotions. A new promotion gets
 * an edit form built with Guid.Empty, and an edit gets one form per selected grid row. Each form's
 * RequestAddNew is wired to open another blank form. Errors are shown and logged through
 * FrmExceptionNotifier instead of propagating.
 */
using GeneralLibs;
using System;
using System.Collections;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using BasicForms;
using CustomControls;

namespace KhuyenMai
{
    public partial class FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy : FrmDanhSachChuongTrinhKhuyenMai
    {
        public FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy()
        {
            InitializeComponent();

            _KieuKhuyenMai = KieuKhuyenMai.TheoTongTienTichLuy;
        }

        private void frm_RequestAddNew()
        {
            try
            {
                var frm = new FrmEditKhuyenMaiTheoTongTienTichLuy(Guid.Empty);
                // The handler subscribes itself to each form it opens, so every blank form can ask
                // for yet another one.
                frm.RequestAddNew += frm_RequestAddNew;

                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public override void CreateNew()
        {
            try
            {
                var frm = new FrmEditKhuyenMaiTheoTongTienTichLuy(Guid.Empty);
                frm.RequestAddNew += frm_RequestAddNew;

                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Edit()
        {
            try
            {
                // All selected grid rows are turned into cached ChuongTrinhKhuyenMai objects
                // through GetByDataRow before any form opens.
                ArrayList selectedCtkms = new ArrayList();
                foreach (int row in gridViewDsChuongTrinhKhuyenMai.GetSelectedRows())
                {
                    selectedCtkms.Add(_DanhSachChuongTrinhKhuyenMai.GetByDataRow(gridViewDsChuongTrinhKhuyenMai.GetDataRow(row)));
                }

                // Grid repainting is held off while the edit forms open and resumes at EndUpdate.
                gridViewDsChuongTrinhKhuyenMai.BeginUpdate();
                FrmEditKhuyenMaiTheoTongTienTichLuy frm;
                foreach (ChuongTrinhKhuyenMai selectedCtkm in selectedCtkms)
                {
                    frm = new FrmEditKhuyenMaiTheoTongTienTichLuy(selectedCtkm);
                    frm.RequestAddNew += frm_RequestAddNew;

                    CommonLib.ShowToFront(frm);
                }
                gridViewDsChuongTrinhKhuyenMai.EndUpdate();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
