/*
 * Lists retail invoice vouchers and opens the tax-declaration edit form for a new voucher or for
 * each selected one. The constructor fills the inherited _DieuKienTimKiem search condition.
 * CreateNew and Edit both build an FrmEditHoaDonBanLe1366x768_KhaiThue and hook its RequestAddNew
 * event to frm_RequestAddNew, so an open edit form can ask this list for another fresh voucher.
 * Exceptions are shown and logged, not rethrown.
 */
using System;
using System.Collections;
using BasicForms;
using GeneralLibs;
using Vouchers;
using Lists;
using DevExpress.XtraGrid.Views.Base;

namespace BanLe
{
    public partial class FrmDanhSachHoaDonBanLe_KhaiThue : FrmDanhSachChungTu
    {
        public FrmDanhSachHoaDonBanLe_KhaiThue()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The voucher type is looked up by its code; CreateNew and frm_RequestAddNew later
            // pass it to _DanhSachChungTu.CreateNew.
            _DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa( "HoaDonBanLe" );
            DateTime tuNgay = DateTime.Now.AddDays( -5 );
            // The range starts five days back at 00:00:01, replacing the time part of Now; on the
            // 3rd of a month, AddDays(-5) rolls into the previous month.
            _DieuKienTimKiem.TuNgay = new NullableDate( new DateTime( tuNgay.Year, tuNgay.Month, tuNgay.Day, 0, 0, 1 ) );
            // The upper bound is the last second of the year from CommonLib.GetSystemDateTime, not
            // from the local clock used for the lower bound.
            _DieuKienTimKiem.DenNgay = new NullableDate( new DateTime( CommonLib.GetSystemDateTime().Date.Year, 12, 31, 23, 59, 59 ) );
            //Lọc phiếu mới nhất
            _DieuKienTimKiem.ASC = false;
        }

        private void frm_RequestAddNew()
        {
            try
            {
                FrmEditHoaDonBanLe1366x768_KhaiThue frm = new FrmEditHoaDonBanLe1366x768_KhaiThue(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                // Each new form subscribes again, so a chain of edit forms can keep requesting
                // fresh vouchers through this handler.
                frm.RequestAddNew += new FrmEditHoaDonBanLe1366x768_KhaiThue.OnRequestAddNew(frm_RequestAddNew);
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
                FrmEditHoaDonBanLe1366x768_KhaiThue frm = new FrmEditHoaDonBanLe1366x768_KhaiThue(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditHoaDonBanLe1366x768_KhaiThue.OnRequestAddNew(frm_RequestAddNew);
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
                base.Edit();
                // If _ChungTuOpend is set after base.Edit, return so the voucher is not opened a
                // second time.
                if (_ChungTuOpend) return;

                // Selected rows are turned into vouchers before any form opens, while the grid is
                // held between BeginUpdate and EndUpdate.
                ArrayList chungTus = new ArrayList();
                foreach (int index in gridViewDsChungTu.GetSelectedRows())
                    chungTus.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(index)));
                gridViewDsChungTu.BeginUpdate();
                foreach (ChungTu ct in chungTus)
                {
                    int Scrheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                    int Scrwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

                        try
                        {
                            
                                FrmEditHoaDonBanLe1366x768_KhaiThue frm = new FrmEditHoaDonBanLe1366x768_KhaiThue(ct);
                                frm.RequestAddNew += new FrmEditHoaDonBanLe1366x768_KhaiThue.OnRequestAddNew(frm_RequestAddNew);
                                CommonLib.ShowToFront(frm);

                        }
                        catch (Exception)
                        {
                        }

                    FrmProgressBar.FinishShowProgress();
                }
                gridViewDsChungTu.EndUpdate();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmDanhSachHoaDonBanLe_KhaiThue_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

        }
    }
}
