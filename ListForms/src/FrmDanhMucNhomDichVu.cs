/*
 * A list form for service groups. It builds four grid columns, two of them lookups that show an
 * account's SoHieu for the stored ID. It fills the grid with the DanhMucNhomVatTuHangHoa rows
 * whose LienQuanDenKho is 0. The constructor subscribes to the catalogue singleton's Change event
 * so that any change reloads the grid, and Dispose removes that subscription. Edit and delete act
 * on the first selected row, reading its Guid from column 0; most failures are swallowed, while
 * delete rethrows them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;

using Lists;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;

namespace ListForms
{
    public class FrmDanhMucNhomDichVu : FrmBaseListForm
    {
        protected override void Dispose(bool disposing)
        {
            // The singleton outlives this form, so the handler must be removed here; otherwise the
            // singleton keeps the disposed form alive and still calls LoadData on it.
            if (disposing)
                DanhMucNhomVatTuHangHoa.Instance.Change -= new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "FrmDanhMucNhomDichVu";
            this.Text = "Danh sách nhóm dịch vụ";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucNhomDichVu()
        {
            InitializeComponent();
            // Pairs with the removal in Dispose; each form instance adds exactly one handler.
            DanhMucNhomVatTuHangHoa.Instance.Change += new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        /// <summary>
        /// Reloads the whole grid on every catalogue change rather than patching single rows.
        /// </summary>
        void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            GridColumn clmMa = new GridColumn();
            clmMa.Caption = "Mã";
            clmMa.FieldName = "Ma";
            clmMa.Name = "colMa";
            clmMa.Visible = true;
            clmMa.VisibleIndex = 0;
            GridColumn clmTen = new GridColumn();
            clmTen.Caption = "Tên";
            clmTen.FieldName = "Ten";
            clmTen.Name = "colTen";
            clmTen.Visible = true;
            clmTen.VisibleIndex = 1;

            // The lookup stores the account ID in TaiKhoanKhoID and displays its SoHieu; its list
            // holds only accounts of type TaiKhoanCapThapNhat.
            LookUpColumnInfo lkpTK = new LookUpColumnInfo("SoHieu", "Số hiệu", 20);
            RepositoryItemLookUpEdit izlDMTK = new RepositoryItemLookUpEdit();
            izlDMTK.Columns.Add(lkpTK);
            izlDMTK.ValueMember = "ID";
            izlDMTK.DisplayMember = "SoHieu";
            izlDMTK.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;

            GridColumn clmDMTKKho = new GridColumn();
            clmDMTKKho.Caption = "Tài khoản kho";
            clmDMTKKho.FieldName = "TaiKhoanKhoID";
            clmDMTKKho.Name = "colTaiKhoanKho";
            clmDMTKKho.ColumnEdit = izlDMTK;
            clmDMTKKho.Visible = true;
            clmDMTKKho.VisibleIndex = 2;


            // A second, separate editor and a separately fetched DataView for the TaiKhoanGiaVonID
            // column.
            LookUpColumnInfo lkpTK1 = new LookUpColumnInfo("SoHieu", "Số hiệu", 20);
            RepositoryItemLookUpEdit izlDMTK1 = new RepositoryItemLookUpEdit();
            izlDMTK1.Columns.Add(lkpTK1);
            izlDMTK1.ValueMember = "ID";
            izlDMTK1.DisplayMember = "SoHieu";
            izlDMTK1.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;

            GridColumn clmDMTKHangHoa = new GridColumn();
            clmDMTKHangHoa.Caption = "Tài khoản giá vốn";
            clmDMTKHangHoa.FieldName = "TaiKhoanGiaVonID";
            clmDMTKHangHoa.Name = "colTaiKhoanGiaVon";
            clmDMTKHangHoa.ColumnEdit = izlDMTK1;
            clmDMTKHangHoa.Visible = true;
            clmDMTKHangHoa.VisibleIndex = 3;


            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { clmMa, clmTen, clmDMTKKho, clmDMTKHangHoa });
            gridDSDoiTuong.RepositoryItems.AddRange(new RepositoryItem[] { izlDMTK });
        }

        public override void LoadData()
        {
            try
            {
                // If the query throws, the empty catch leaves the grid bound to whatever data
                // source it had before.
                gridDSDoiTuong.DataSource = DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 0").DataView;
            }
            catch { };
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null opens the dialog for a new group. The grid is not reloaded here; it
                // refreshes only when the catalogue raises Change.
                FrmEditNhomDichVu frm = new FrmEditNhomDichVu(null);
                frm.ShowDialog();
            }
            catch { }
        }

        protected override void Edit()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    // Only the first selected row is used, even when several rows are selected.
                    int selectedRow = selectedRows[0];
                    object obj = gridViewDsDoiTuong.GetRow(selectedRow);
                    if (obj != null && obj is DataRowView)
                    {
                        // Assumes the row's first column holds a Guid; a DBNull or other type
                        // makes the cast throw, and the empty catch below hides it.
                        Guid ID = (Guid)((DataRowView)obj)[0];
                        FrmEditNhomDichVu frm = new FrmEditNhomDichVu(DanhMucNhomVatTuHangHoa.Instance.GetByID(ID));
                        frm.ShowDialog();
                    }
                }
            }
            catch { }
        }

        protected override void Delete()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    int selectedRow = selectedRows[0];
                    object obj = gridViewDsDoiTuong.GetRow(selectedRow);
                    if (obj != null && obj is DataRowView)
                    {
                        Guid ID = (Guid)((DataRowView)obj)[0];
                        NhomVatTuHangHoa nhomDV = DanhMucNhomVatTuHangHoa.Instance.GetByID(ID);
                        if (nhomDV != null)
                        {
                            // Answering No returns before anything is deleted; Yes falls through
                            // to DeleteFromDB.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa NhomDichVu", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                            nhomDV.DeleteFromDB();
                        }
                    }
                }

            }
            catch (SqlException sqlEx)
            {
                // SQL errors are turned into a readable message by GetSqlExceptionMessage before
                // reaching the caller.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is rewrapped as
                // a plain Exception that keeps only its message, losing its type and inner
                // details.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
