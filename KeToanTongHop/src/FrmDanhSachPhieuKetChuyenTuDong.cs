/*
 * Lists one document type and opens editors for it. The constructor sets the search filter's
 * document type by code and shows the copy command. New, edit and copy each build an
 * FrmEditPhieuKetChuyenTuDong editor and subscribe it to frm_RequestAddNew, so asking for another
 * document from any open editor opens a further blank one. Edit and copy open nothing while
 * _ChungTuOpend is set.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using Lists;

namespace KeToanTongHop
{

    public class FrmDanhSachPhieuKetChuyenTuDong : FrmDanhSachChungTu
    {
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private System.ComponentModel.IContainer components = null;

        public FrmDanhSachPhieuKetChuyenTuDong()
        {
            InitializeComponent();

            // CreateNew and the add-new handler create documents of this type, so it is set here
            // before any editor can open.
            _DieuKienTimKiem.LoaiChungTu =DanhMucLoaiChungTu.Instance.GetByMa("PhieuKetChuyenTuDong");
            this.barSaoChepPhieu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        private void frm_RequestAddNew()
        {
            try
            {
                FrmEditPhieuKetChuyenTuDong frm = new FrmEditPhieuKetChuyenTuDong(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                // Each new editor gets the same handler, so add-new requests can chain from editor
                // to editor. Exceptions here are dropped without notice, unlike in CreateNew.
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                frm.Show();
            }
            catch (Exception) { }
        }

        public override void CreateNew()
        {
            try
            {
                FrmEditPhieuKetChuyenTuDong frm = new FrmEditPhieuKetChuyenTuDong(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                frm.Show();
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

                // The flag is checked after base.Edit has run; when it is set, this form opens no
                // editors.
                if (_ChungTuOpend)
                    return;

                // One editor opens per selected row; negative grid handles, used for group rows,
                // are skipped.
                foreach (int index in gridViewDsChungTu.GetSelectedRows())
                {
                    if (index < 0)
                        continue;

                    FrmEditPhieuKetChuyenTuDong frm = new FrmEditPhieuKetChuyenTuDong(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(index)));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }



        protected override void CopyChungTu()
        {
            try
            {
                if (_ChungTuOpend)
                    return;

                foreach (int index in gridViewDsChungTu.GetSelectedRows())
                {
                    if (index < 0)
                        continue;

                    // The editor gets the selected source document plus a fresh document of the
                    // same type to fill, and is brought to the front.
                    FrmEditPhieuKetChuyenTuDong frm = new FrmEditPhieuKetChuyenTuDong(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(index)), _DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    GeneralLibs.CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components exist only when components is non-null, and only explicit
            // disposal releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // FrmDanhSachPhieuKetChuyenTuDong
            // 
            this.ClientSize = new System.Drawing.Size(592, 436);
            this.Name = "FrmDanhSachPhieuKetChuyenTuDong";
            this.Text = "Danh sách phiếu kết chuyển cuối tháng";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
