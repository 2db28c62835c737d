/*
 * Lists receipt vouchers and opens a FrmEditPhieuThu window for each one the user creates, edits
 * or copies. The constructor fixes the search condition's voucher type to the entry looked up by
 * the code "PhieuThu". CreateNew, Edit and CopyChungTu then build editors from _DanhSachChungTu,
 * using either that type or the selected grid rows. Each editor's RequestAddNew is wired back to
 * frm_RequestAddNew, so a new blank receipt can be started from inside any editor. Failures are
 * shown and logged rather than propagated.
 */
namespace QuanLyQuy
{
    using BasicForms;
    using Lists;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FrmDanhSachPhieuThu : FrmDanhSachChungTu
    {
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private IContainer components = null;

        public FrmDanhSachPhieuThu()
        {
            this.InitializeComponent();
            // This must be set before any CreateNew call, because every new voucher is created
            // from _DieuKienTimKiem.LoaiChungTu.
            this._DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu");
            this.barSaoChepPhieu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        /// <summary>
        /// Runs when an open editor raises RequestAddNew. The new editor subscribes to the same
        /// handler, so an add-new request from any editor in the chain opens another blank receipt.
        /// </summary>
        private void frm_RequestAddNew()
        {
            FrmEditPhieuThu frm;
            try
            {
                frm = new FrmEditPhieuThu(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                GeneralLibs.CommonLib.ShowToFront(frm);
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        public override void CreateNew()
        {
            FrmEditPhieuThu frm;
            try
            {
                frm = new FrmEditPhieuThu(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                GeneralLibs.CommonLib.ShowToFront(frm);
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void Edit()
        {
            int[] selectedRows;
            int i;
            FrmEditPhieuThu frm;
            try
            {
                // The _ChungTuOpend flag is read after base.Edit returns, so whatever base.Edit
                // leaves in it decides whether any editors open here.
                base.Edit();
                if (!this._ChungTuOpend)
                {
                    selectedRows = this.gridViewDsChungTu.GetSelectedRows();
                    // One editor opens per selected row; for example, three selected rows open
                    // three separate windows.
                    for (i = 0; i < selectedRows.Length; i++)
                    {
                        frm = new FrmEditPhieuThu(this._DanhSachChungTu.GetByDataRow(this.gridViewDsChungTu.GetDataRow(selectedRows[i])));
                        frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                        GeneralLibs.CommonLib.ShowToFront(frm);
                    }
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        protected override void CopyChungTu()
        {
            int[] selectedRows;
            int i;
            FrmEditPhieuThu frm;
            try
            {
                if (!this._ChungTuOpend)
                {
                    selectedRows = this.gridViewDsChungTu.GetSelectedRows();
                    for (i = 0; i < selectedRows.Length; i++)
                    {
                        // Negative row handles are skipped here, so only handles of zero or above
                        // are turned into data rows.
                        if (selectedRows[i] >= 0)
                        {
                            // The editor receives the selected voucher as the source and a freshly
                            // created voucher of the same type as the copy target.
                            frm = new FrmEditPhieuThu(this._DanhSachChungTu.GetByDataRow(this.gridViewDsChungTu.GetDataRow(selectedRows[i])), this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
                            frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                            GeneralLibs.CommonLib.ShowToFront(frm);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }


        private void InitializeComponent()
        {
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            base.SuspendLayout();
            base.ClientSize = new System.Drawing.Size(643, 0x1a5);
            base.Name = "FrmDanhSachPhieuThu";
            this.Text = "Danh sách phiếu thu";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
