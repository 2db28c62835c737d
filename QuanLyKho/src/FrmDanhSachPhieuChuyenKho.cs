/*
 * Lists stock-transfer vouchers by narrowing the inherited search condition to one voucher type in
 * the constructor. CreateNew and the private handler build a fresh voucher of that type through
 * _DanhSachChungTu and open it in FrmEditPhieuChuyenKho. Each editor's RequestAddNew event is
 * wired back to the handler, so any open editor can chain another new voucher. Edit lets the base
 * class act first and then opens one editor per selected grid row. Each of the three entry points
 * checks the user's ADD privilege first and passes exceptions to FrmExceptionNotifier.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using BasicForms;
using CustomSecurity;

namespace QuanLyKho
{
    /// <summary>
    /// List screen for stock-transfer vouchers; the filter is fixed to the "PhieuChuyenKho" voucher
    /// type, and each editor it opens is wired back so the editor can ask for another new voucher.
    /// </summary>
    public class FrmDanhSachPhieuChuyenKho : FrmDanhSachChungTu
    {
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private IContainer components = null;

        public FrmDanhSachPhieuChuyenKho()
        {
            InitializeComponent();

            // This runs after InitializeComponent, and CreateNew and the handler read this type,
            // so it must be set before any voucher is created.
            _DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho");
        }

        /// <summary>
        /// The handler repeats CreateNew's steps and subscribes itself to each editor it opens, so
        /// add-new in any editor of the chain opens the next one.
        /// </summary>
        private void frm_RequestAddNew()
        {
            // The privilege is checked by the editor form's name with the ADD right; on failure a
            // message box is shown and nothing opens.
            if (!User.CurUser.CheckPrivilege("FrmEditPhieuChuyenKho", CustomSecurity.Right.ADD))
            {
                MessageBox.Show("Bạn không có quyền đọc phiếu này");
                return;
            }
            
            try
            {
                FrmEditPhieuChuyenKho frm =
                    new FrmEditPhieuChuyenKho(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                // Without this subscription, the new editor's add-new request would reach no
                // handler.
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public override void CreateNew()
        {
            if (!User.CurUser.CheckPrivilege("FrmEditPhieuChuyenKho", CustomSecurity.Right.ADD))
            {
                MessageBox.Show("Bạn không có quyền đọc phiếu này");
                return;
            }
            
            try
            {
                FrmEditPhieuChuyenKho frm =
                    new FrmEditPhieuChuyenKho(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frm);

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Edit also requires the ADD right on the editor form's name.
        /// </summary>
        protected override void Edit()
        {
            if (!User.CurUser.CheckPrivilege("FrmEditPhieuChuyenKho", CustomSecurity.Right.ADD))
            {
                MessageBox.Show("Bạn không có quyền đọc phiếu này");
                return;
            }
            
            try
            {
                base.Edit();
                // When _ChungTuOpend is true after the base call, no editor is opened here.
                if (_ChungTuOpend)
                    return;

                int[] indexs = gridViewDsChungTu.GetSelectedRows();
                for (int i = 0; i < indexs.Length; i++)
                {
                    int rowIndex = indexs[i];
                    // Negative row handles are skipped, so only data rows open an editor; with
                    // three data rows selected, three editors open.
                    if (rowIndex >= 0)
                    {
                        FrmEditPhieuChuyenKho frm =
                            new FrmEditPhieuChuyenKho(
                                _DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(rowIndex)));
                        frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                        CommonLib.ShowToFront(frm);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure stops the loop, and editors already shown stay open.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Clear the resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Số";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ngày";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Chuyển cho";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Tổng giá trị";
            this.columnHeader4.Width = 200;
            // 
            // FrmDanhSachPhieuChuyenKho
            // 
            this.ClientSize = new System.Drawing.Size(658, 421);
            this.Name = "FrmDanhSachPhieuChuyenKho";
            this.Text = "Danh sách phiếu chuyển kho";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
