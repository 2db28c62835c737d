/*
 * Lists customers in the inherited grid, bound to the DataView that
 * DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang returns after the shared DanhMucDoiTuongNghiepVu
 * list is reloaded. A Change from that list reruns LoadData, so create and edit do not reload the
 * grid themselves. Both open FrmEditKhachHang as a dialog. Delete asks for confirmation, removes
 * the record and logs its Ma.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using Lists;
using CustomSecurity;
namespace ListForms
{
    public class FrmDanhMucKhachHang : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucKhachHang()
        {
            InitializeComponent();
            // The handler is attached for the form's lifetime and detached in Dispose, so the
            // instance stops referencing this form once it is disposed.
            DanhMucDoiTuongNghiepVu.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);

        }

        void Instance_Change()
        {
            LoadData();
        }


        /// <summary>
        /// j gives the seven columns the display positions 0 to 6 in the order they are added;
        /// every column passes width 0.
        /// </summary>
        public override void InitGridColumns()
        {
            int j = 0;
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Nhóm", "Nhom", 0, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Mã", "Ma", 0, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Tên", "TenCongTy", 0, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Tên người liên hệ", "TenNguoiLienHe", 0, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Điện thoại", "DienThoai", 0, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Email", "Email", 0, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Yêu cầu khi làm việc", "YeuCauKhiLamViec", 0, true, j++);

        }

        /// <summary>
        /// Errors from the reload or from the binding are shown and logged rather than thrown to
        /// the caller.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DanhMucDoiTuongNghiepVu.Instance.LoadFromDB();
                gridDSDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Passing null opens the dialog for a new customer; errors are ignored, and the grid
        /// changes only through Instance_Change.
        /// </summary>
        public override void CreateNew()
        {

            try
            {
                FrmEditKhachHang frm = new FrmEditKhachHang(null);
                frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Takes the first selected row and reads its Guid key from column 0 of the DataRowView.
        /// With no selection nothing happens, and any error is ignored.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                int[] intRowHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (intRowHandles != null && intRowHandles.Length > 0)
                {
                    int intRowHandle = intRowHandles[0];
                    object rowObj = gridViewDsDoiTuong.GetRow(intRowHandle);
                    if (rowObj != null && rowObj is DataRowView)
                    {
                        Guid key = (Guid)((DataRowView)rowObj)[0];
                        FrmEditKhachHang frm = new FrmEditKhachHang(DanhMucDoiTuongNghiepVu.Instance.GetByID(key));
                        frm.ShowDialog();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ma is read before DeleteFromDB so the log entry can still name the deleted customer, and
        /// answering No leaves the record untouched.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] intRowHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (intRowHandles != null && intRowHandles.Length > 0)
                {
                    int intRowHandle = intRowHandles[0];
                    object rowObj = gridViewDsDoiTuong.GetRow(intRowHandle);
                    if (rowObj != null && rowObj is DataRowView)
                    {
                        Guid key = (Guid)((DataRowView)rowObj)[0];
                        DoiTuongNghiepVu dt = DanhMucDoiTuongNghiepVu.Instance.GetByID(key);
                        if (dt != null)
                        {
                            string strMaDT = dt.Ma;
                            if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                            dt.DeleteFromDB();
                            NhatKySuDung.Insert2DB("Xóa", string.Format("khách hàng - mã: {0}", strMaDT));
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

        }


        /// <summary>
        /// The Change handler is removed before the components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) DanhMucDoiTuongNghiepVu.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucKhachHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucKhachHang";
            this.Text = "Danh sách khách hàng";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
