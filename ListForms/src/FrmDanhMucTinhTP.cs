/*
 * List screen for provinces and cities, backed by the shared Lists.DanhMucTinhThanh instance. It
 * reloads that instance into the grid on load and whenever the instance raises Change. It opens
 * FrmEditTinhTP for a new or selected row, and it deletes a selected row after confirmation and
 * writes a usage-log entry.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ListForms
{
    public partial class FrmDanhMucTinhTP : FrmBaseListForm
    {
        public FrmDanhMucTinhTP()
        {
            InitializeComponent();

            // The singleton holds this handler, so it is removed on Disposed. A new delegate for
            // the same method and target compares equal, so the -= removes the one added here.
            // Without it, a closed form would stay referenced and keep reloading.
            Lists.DanhMucTinhThanh.Instance.Change += new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
            this.Disposed += delegate
            {
                Lists.DanhMucTinhThanh.Instance.Change -= new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
            };
        }

        private void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            int ivt = 0;
            // ivt++ passes 0 and then 1, so Mã and Tên are placed in that order, bound to the Ma
            // and Ten fields.
            AddColumnToGridView(this.gridViewDsDoiTuong, "Mã", "Ma", 0, true, ivt++);
            AddColumnToGridView(this.gridViewDsDoiTuong, "Tên", "Ten", 0, true, ivt++);
        }

        public override void LoadData()
        {
            try
            {
                // Reloads from the database before rebinding, so each F5, Load or Change reads
                // fresh rows.
                Lists.DanhMucTinhThanh.Instance.LoadFromDB();
                this.gridDSDoiTuong.DataSource = Lists.DanhMucTinhThanh.Instance.DataView;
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
                // null is passed instead of an existing item; exceptions here and in Edit are
                // discarded by the empty catch.
                FrmEditTinhTP frm = new FrmEditTinhTP(null);
                frm.ShowDialog();
            }
            catch
            {
            }
        }

        protected override void Edit()
        {
            try
            {
                int[] iRows = gridViewDsDoiTuong.GetSelectedRows();
                if (iRows != null && iRows.Length > 0)
                {
                    // Only the first selected row is used, and its column 0 must hold the Guid id;
                    // otherwise the cast throws and nothing opens.
                    int iCurRow = iRows[0];
                    object row = gridViewDsDoiTuong.GetRow(iCurRow);
                    if (row != null && row is DataRowView)
                    {
                        Guid id = (Guid)((DataRowView)row)[0];
                        FrmEditTinhTP frm = new FrmEditTinhTP(Lists.DanhMucTinhThanh.Instance.GetByID(id));
                        frm.ShowDialog();
                    }
                }
            }
            catch
            { 
            }
        }

        protected override void Delete()
        {
            try
            {
                int[] iRows = gridViewDsDoiTuong.GetSelectedRows();
                if (iRows != null && iRows.Length > 0)
                {
                    int iCurRow = iRows[0];
                    object row = gridViewDsDoiTuong.GetRow(iCurRow);
                    if (row != null && row is DataRowView)
                    {
                        Guid id = (Guid)((DataRowView)row)[0];
                        Lists.TinhThanh item = Lists.DanhMucTinhThanh.Instance.GetByID(id);
                        if (item != null)
                        {
                            // The code is read before DeleteFromDB so the log entry can still name
                            // the removed item.
                            string ma = item.Ma;
                            if (MessageBox.Show("Bạn có thực sự muốn xóa?", 
                                "Xác nhận", 
                                MessageBoxButtons.YesNo) == DialogResult.No) 
                                return;

                            item.DeleteFromDB();

                            //ghi nhật ký sử dụng 
                            Lists.NhatKySuDung.Insert2DB("Xóa", string.Format("tỉnh thành - mã: {0}", ma));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
