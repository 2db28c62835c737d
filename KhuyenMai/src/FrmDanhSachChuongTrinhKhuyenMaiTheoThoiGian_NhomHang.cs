/*
 * Specialises the promotion-program list form for time-based product-group promotions. It sets the
 * promotion kind, hides the two total-amount date columns, and opens
 * FrmEditKhuyenMaiTheoThoiGian_NhomHang editors for new or selected programs. Each editor it opens
 * has its RequestAddNew event wired back to frm_RequestAddNew. When an editor asks for another new
 * program, a further blank editor opens and gets the same wiring.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using BasicForms;
using GeneralLibs;

namespace KhuyenMai
{
    public class FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang : KhuyenMai.FrmDanhSachChuongTrinhKhuyenMai
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor duy nhất của form này.
        /// </summary>
        public FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the inherited columns below already exist
            // when they are hidden.
            _KieuKhuyenMai = GeneralLibs.KieuKhuyenMai.TheoThoiGianNhomHang;

            colNgayBatDauTinhTongTien.Visible = false;
            colNgayKetThucTinhTongTien.Visible = false;
        }

        /// <summary>
        /// Passes Guid.Empty where Edit passes an existing program, so the editor starts blank. The
        /// handler subscribes itself to the new editor as well, which lets repeated requests keep
        /// opening editors. Errors are shown and logged here rather than thrown back into the
        /// raising editor.
        /// </summary>
        private void frm_RequestAddNew()
        {
            try
            {
                FrmEditKhuyenMaiTheoThoiGian_NhomHang newFrm;
                newFrm = new KhuyenMai.FrmEditKhuyenMaiTheoThoiGian_NhomHang(Guid.Empty);
                newFrm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(newFrm);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Does the same as frm_RequestAddNew, but is reached from the base list form.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                FrmEditKhuyenMaiTheoThoiGian_NhomHang newFrm;
                newFrm = new KhuyenMai.FrmEditKhuyenMaiTheoThoiGian_NhomHang(Guid.Empty);
                newFrm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(newFrm);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Mở Form Khuyến mại của dòng đang hiển thị
        /// </summary>
        protected override void Edit()
        {
            // Selected rows are first turned into programs and then one editor opens per program.
            // With no rows selected, nothing opens. Grid repainting is held between BeginUpdate
            // and EndUpdate while the editors open.
            try
            {
                ArrayList alChuongTrinhKhuyenMai = new ArrayList();
                foreach (int rowHandle in gridViewDsChuongTrinhKhuyenMai.GetSelectedRows())
                {
                    alChuongTrinhKhuyenMai.Add(_DanhSachChuongTrinhKhuyenMai.GetByDataRow(gridViewDsChuongTrinhKhuyenMai.GetDataRow(rowHandle)));
                }

                gridViewDsChuongTrinhKhuyenMai.BeginUpdate();
                foreach (ChuongTrinhKhuyenMai oCt in alChuongTrinhKhuyenMai)
                {
                    FrmEditKhuyenMaiTheoThoiGian_NhomHang newFrm;
                    newFrm = new KhuyenMai.FrmEditKhuyenMaiTheoThoiGian_NhomHang(oCt);
                    newFrm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(newFrm);
                }
                gridViewDsChuongTrinhKhuyenMai.EndUpdate();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <param disposing="true">là một khi gổi phương thức Dispose(), 
        /// and false là khi bộ sưu tập rác gọi phương thức Finalizer</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 470);
            this.Name = "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang";
            this.Text = "Danh sách chương trình khuyến mại Nhóm hàng theo thời gian"; 
            this.ResumeLayout(false);
        }

        #endregion
    }
}
