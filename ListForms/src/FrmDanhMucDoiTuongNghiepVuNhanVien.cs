/*
 * Lists in a grid the DoiTuongNghiepVuNhanVien records tied to the DoiTuongNghiepVu ID passed to
 * the constructor. LoadData reloads the shared DanhMucDoiTuongNghiepVuNhanVien list and then binds
 * only the rows for that ID. The constructor subscribes to the list's Change event so each change
 * reruns LoadData, and Dispose removes the handler. Create and edit open
 * FrmEditDoiTuongNghiepVuNhanVien as a dialog with the same ID and do not reload the grid
 * themselves. Delete asks for confirmation, removes the record and writes a log entry.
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
    public class FrmDanhMucDoiTuongNghiepVuNhanVien : FrmBaseListForm
    {
        /// <summary>
        /// Filters the grid in LoadData and is handed to every edit dialog, so new records are
        /// created under this ID.
        /// </summary>
        private Guid _DoiTuongNghiepVuID = Guid.Empty;
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucDoiTuongNghiepVuNhanVien(Guid doiTuongNghiepVuID)
        {
            InitializeComponent();
            _DoiTuongNghiepVuID = doiTuongNghiepVuID;
            DanhMucDoiTuongNghiepVuNhanVien.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            this.WindowState = FormWindowState.Normal;

        }

        void Instance_Change()
        {
            LoadData();
        }


        /// <summary>
        /// j gives the three columns the display positions 0, 1 and 2 in the order they are added.
        /// </summary>
        public override void InitGridColumns()
        {
            int j = 0;

            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Tên nhân viên", "Ten", 250, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Yêu cầu khi làm việc", "YeuCauKhiLamViec", 650, true, true, j++);
            FrmBase.AddColumnToGridView(gridViewDsDoiTuong, "Nghỉ việc", "Disable", 100, true, j++);

        }

        /// <summary>
        /// The reload and the filtered query are both inside the try, so a failure in either is
        /// shown and logged by FrmExceptionNotifier instead of reaching the caller.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DanhMucDoiTuongNghiepVuNhanVien.Instance.LoadFromDB();
                gridDSDoiTuong.DataSource = DanhMucDoiTuongNghiepVuNhanVien.GetAllDanhMucNhanVienByDoiTuongNghiepVuID(_DoiTuongNghiepVuID) ;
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
                FrmEditDoiTuongNghiepVuNhanVien frm = new FrmEditDoiTuongNghiepVuNhanVien(null,_DoiTuongNghiepVuID);
                frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Uses only the first selected row and reads its key from column 0 of the DataRowView, so
        /// the bound view must have the Guid ID first. Any error, such as a failed cast, is
        /// ignored.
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
                        FrmEditDoiTuongNghiepVuNhanVien frm = new FrmEditDoiTuongNghiepVuNhanVien(DanhMucDoiTuongNghiepVuNhanVien.Instance.GetByID(key), _DoiTuongNghiepVuID);
                        frm.ShowDialog();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Finds the row the same way as Edit. The name is read before DeleteFromDB so the log
        /// entry can still use it, and answering No ends with no change.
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
                        DoiTuongNghiepVuNhanVien dt = DanhMucDoiTuongNghiepVuNhanVien.Instance.GetByID(key);
                        if (dt != null)
                        {
                            string strTen = dt.Ten;
                            if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                            dt.DeleteFromDB();
                            NhatKySuDung.Insert2DB("Xóa", string.Format("nhân viên trực thuộc khách hàng - Tên: {0}", strTen));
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
        /// Detaches from the static list so it no longer calls into or holds this form after
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                DanhMucDoiTuongNghiepVuNhanVien.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucDoiTuongNghiepVuNhanVien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(984, 462);
            this.Name = "FrmDanhMucDoiTuongNghiepVuNhanVien";
            this.Text = "Danh sách nhân viên trực thuộc khách hàng";
            this.ResumeLayout(false);

        }
    }
}
