/*
 * Lists vouchers of one document type, set by MaLoaiChungTu, and opens them in FrmEditGiayBaoNo
 * editors built through the virtual CreateEditForm overloads. The constructor stores that type in
 * the inherited search condition. CreateNew, Edit and CopyChungTu then create vouchers of that
 * type, or look up the selected grid rows in _DanhSachChungTu. Every editor opened here has its
 * RequestAddNew event wired to frm_RequestAddNew, so asking an editor for a new voucher opens
 * another blank editor, which is wired the same way. Exceptions in these actions are shown and
 * logged instead of being passed to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using Lists;
using GeneralLibs;

namespace QuanLyQuy
{
    public class FrmDanhSachGiayBaoNo : BasicForms.FrmDanhSachChungTu
    {
        #region Form designer variables

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;

        #endregion

        #region Constructors and form cleaners

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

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
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// FrmDanhSachGiayBaoNo
			// 
			this.ClientSize = new System.Drawing.Size(643, 421);
			this.Name = "FrmDanhSachGiayBaoNo";
			this.Text = "Danh sách giấy báo nợ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
        #endregion

        #region FrmDanhSachGiayBaoNo Members
        public FrmDanhSachGiayBaoNo()
        {
            InitializeComponent();
            // The virtual MaLoaiChungTu is read inside the constructor, and C# dispatches to the
            // most derived override even during construction. A subclass therefore gets its own
            // document type here, as long as its override does not depend on state that its own
            // constructor sets.
            _DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa(MaLoaiChungTu);
            barSaoChepPhieu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }
        #endregion

        // The credit-note list (FrmDanhSachGiayBaoCo) overrides these: its document type and editor.
        protected virtual string MaLoaiChungTu { get { return "GiayBaoNo"; } }
        protected virtual FrmEditGiayBaoNo CreateEditForm(Vouchers.ChungTu chungTu) { return new FrmEditGiayBaoNo(chungTu); }
        protected virtual FrmEditGiayBaoNo CreateEditForm(Vouchers.ChungTu chungTuGoc, Vouchers.ChungTu chungTuNew) { return new FrmEditGiayBaoNo(chungTuGoc, chungTuNew); }

        /// <summary>
        /// Handles an editor's RequestAddNew event and does the same work as CreateNew, so each
        /// add-new request in a chain opens a fresh editor for a new voucher.
        /// </summary>
        void frm_RequestAddNew()
        {
            try
            {
                FrmEditGiayBaoNo frm = CreateEditForm(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                GeneralLibs.CommonLib.ShowToFront(frm);
            }
            catch (Exception er)
            {
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }

        public override void CreateNew()
        {
            try
            {
                FrmEditGiayBaoNo frm = CreateEditForm(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                GeneralLibs.CommonLib.ShowToFront(frm);
            }
            catch (Exception er)
            {
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }

        protected override void Edit()
        {
            try
            {
                base.Edit();

                // Returns when _ChungTuOpend is set after the base Edit call, so in that case no
                // further editors are opened here.
                if (_ChungTuOpend) return;

                // One editor is opened for each selected row, so a multi-row selection opens
                // several windows at once.
                int[] indices = gridViewDsChungTu.GetSelectedRows();
                for (int i = 0; i < indices.Length; i++)
                {
                    int index = indices[i];
                    FrmEditGiayBaoNo frm = CreateEditForm(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(index)));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    GeneralLibs.CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception er)
            {
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }
        protected override void CopyChungTu()
        {
            try
            {
                if (_ChungTuOpend) return;

                int[] indices = gridViewDsChungTu.GetSelectedRows();
                for (int i = 0; i < indices.Length; i++)
                {
                    int index = indices[i];
                    // Negative row handles are skipped. In DevExpress grids these identify group
                    // rows rather than data rows, so there is no voucher to copy for them.
                    if (index >= 0)
                    {
                        // The editor receives the selected voucher as the source and a newly
                        // created voucher of the same type as the target to fill from it.
                        FrmEditGiayBaoNo frm = CreateEditForm(
                        _DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(index)),
                        _DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                        frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                        GeneralLibs.CommonLib.ShowToFront(frm);
                    }
                }
            }
            catch (Exception er)
            {
                FrmExceptionNotifier.ShowAndLog(er);
            }
        }
    }
}
