/*
 * Shows the shared-list entries stored under the code "DiaChiKhachHang" as a grid of address text,
 * and lets the user add, edit or delete them through FrmEditDiaChi. The grid reloads whenever the
 * shared list raises Change, after an edit dialog closes, and after a delete. Edit and Delete act
 * only on the first selected row and read that row's first column as the entry's Guid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using BasicForms;
using GeneralLibs;
using Lists;
using System.Data.Common;

namespace ListForms
{
    public partial class FrmDanhMucDiaChi : FrmBaseListForm
    {        
        DevExpress.XtraGrid.Columns.GridColumn colMa;
        DevExpress.XtraGrid.Columns.GridColumn colTen;
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucDiaChi()
        {
            InitializeComponent();
            // The shared list raises Change whenever it is altered, and each change reloads this
            // grid; the subscription is removed when the form is disposed.
            Lists.DanhMucDanhMucDungChung.Instance.Change += new Lists.DanhMucDanhMucDungChung.ChangeHandler(Instance_Change);
            this.Disposed += new EventHandler(FrmDanhMucDiaChi_Disposed);
        }

        /// <summary>
        /// Removing the handler here stops the shared list's Change event from calling LoadData on
        /// a form that has already been disposed.
        /// </summary>
        private void FrmDanhMucDiaChi_Disposed(object sender, EventArgs e)
        {
            Lists.DanhMucDanhMucDungChung.Instance.Change -= new Lists.DanhMucDanhMucDungChung.ChangeHandler(Instance_Change);
        }
       
        private void Instance_Change()
        {
            LoadData();
        }               

        /// <summary>
        /// Adds just one column, bound to the entry's ValueText, at visible index 1.
        /// </summary>
        public override void InitGridColumns()
        {
            colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            colTen.Caption = "Địa chỉ";
            colTen.FieldName = "ValueText";
            colTen.Name = "colValueText";
            colTen.Visible = true;
            colTen.VisibleIndex = 1;
            this.gridViewDsDoiTuong.Columns.Add(colTen);
        }
       
        /// <summary>
        /// GetByMa's result is cast with "as" to reach its DataView. If the lookup fails or the
        /// cast gives null, the exception is swallowed and the grid keeps its previous data source.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                this.gridDSDoiTuong.DataSource  =(Lists.DanhMucDanhMucDungChung.GetByMa("DiaChiKhachHang") as Lists.DanhMucDanhMucDungChung).DataView;                
            }
            catch
            {
            }            
        }

        /// <summary>
        /// Passing null puts FrmEditDiaChi into create mode, where its FillData builds a fresh
        /// entry.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                FrmEditDiaChi f = new FrmEditDiaChi(null);
                f.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Column 0 of the selected row must hold the entry's Guid, or the cast throws and the
        /// exception is swallowed. The grid reloads after the dialog closes whatever its result,
        /// and it also reloads when nothing is selected.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                int[] ids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (ids != null && ids.Length > 0)
                {
                    int index = ids[0];
                    object row = this.gridViewDsDoiTuong.GetRow(index);
                    if (row != null && row is DataRowView)
                    {
                        Guid ID = (Guid)(row as DataRowView)[0];
                        FrmEditDiaChi f = new FrmEditDiaChi(Lists.DanhMucDanhMucDungChung.Instance.GetByID(ID));
                        f.ShowDialog();
                    }
                }
                LoadData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Answering No returns before the reload. Answering Yes deletes through DeleteFromDB and
        /// then reloads the grid. Unlike in Edit, errors here are shown and logged.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] ids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (ids != null && ids.Length > 0)
                {
                    int index = ids[0];
                    object r = this.gridViewDsDoiTuong.GetRow(index);
                    if (r != null && r is DataRowView)
                    {
                        Guid ID = (Guid)(r as DataRowView)[0];
                        DanhMucDungChung doiTuong = Lists.DanhMucDanhMucDungChung.Instance.GetByID(ID);
                        if (doiTuong != null)
                        {
                            if (MessageBox.Show("Bạn có thực sự muốn xóa địa chỉ", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;

                            doiTuong.DeleteFromDB();
                        }
                    }
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
