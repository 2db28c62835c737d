/*
 * A list form for documents of type "PhieuChi", built on FrmDanhSachChungTu, which opens
 * FrmEditPhieuChi editors for new documents, for documents selected in the grid, or for copies of
 * them. Every editor it opens has its RequestAddNew event wired to frm_RequestAddNew, so an editor
 * can ask for another blank document. That new editor is wired the same way, so the chain can go
 * on. Exceptions are shown and logged, not rethrown.
 */
namespace QuanLyQuy
{
    using Lists;
    using BasicForms;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Base;
    using GeneralLibs;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmDanhSachPhieuChi : FrmDanhSachChungTu
    {
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private IContainer components = null;

        public FrmDanhSachPhieuChi()
        {
            this.InitializeComponent();
            // The type looked up by code "PhieuChi" becomes the search filter. It is also the type
            // passed to CreateNew, so every new or copied document gets this type.
            this._DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("PhieuChi");
            this.barSaoChepPhieu.Visibility = BarItemVisibility.Always;
        }


        /// <summary>
        /// Handler for an editor's RequestAddNew event, with the same steps as CreateNew.
        /// </summary>
        private void frm_RequestAddNew()
        {
            try
            {
                FrmEditPhieuChi child = new FrmEditPhieuChi(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
                child.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                CommonLib.ShowToFront(child);
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        public override void CreateNew()
        {
            try
            {
                FrmEditPhieuChi child = new FrmEditPhieuChi(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
                child.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                CommonLib.ShowToFront(child);
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Equivalent to disposing && components != null.
            if (!(!disposing || (this.components == null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void Edit()
        {
            try
            {
                base.Edit();
                // Editors are opened only if _ChungTuOpend is false once base.Edit() has run.
                if (!this._ChungTuOpend)
                {
                    int[] selectedRows = this.gridViewDsChungTu.GetSelectedRows();
                    // One editor is opened per selected row, each holding the document that
                    // matches that row's DataRow.
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        int rowHandle = selectedRows[i];
                        FrmEditPhieuChi child = new FrmEditPhieuChi(this._DanhSachChungTu.GetByDataRow(this.gridViewDsChungTu.GetDataRow(rowHandle)));
                        child.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                        CommonLib.ShowToFront(child);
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
            try
            {
                if (!this._ChungTuOpend)
                {
                    int[] selectedRows = this.gridViewDsChungTu.GetSelectedRows();
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        int rowHandle = selectedRows[i];
                        // Negative row handles, which the grid uses for non-data rows such as
                        // group rows, are skipped.
                        if (rowHandle >= 0)
                        {
                            // The editor gets the existing document as the source and a freshly
                            // created document of the same type to copy into.
                            FrmEditPhieuChi child = new FrmEditPhieuChi(this._DanhSachChungTu.GetByDataRow(this.gridViewDsChungTu.GetDataRow(rowHandle)), this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
                            child.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(this.frm_RequestAddNew);
                            CommonLib.ShowToFront(child);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// The client area is 692 by 0x1eb, which is 491 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            base.SuspendLayout();
            this.columnHeader1.Text = "Số";
            this.columnHeader1.Width = 80;
            this.columnHeader2.Text = "Ngày";
            this.columnHeader2.Width = 100;
            this.columnHeader3.Text = "Đối tượng";
            this.columnHeader3.Width = 170;
            this.columnHeader4.Text = "Số tiền";
            this.columnHeader4.Width = 90;
            this.columnHeader5.Text = "Lý do";
            this.columnHeader5.Width = 190;
            this.ClientSize = new Size(692, 0x1eb);
            base.Name = "FrmDanhSachPhieuChi";
            this.Text = "Danh sách phiếu chi";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
