/*
 * Kitchen (bếp) list window that fills the inherited grid with A0_Bep rows joined to the name of
 * their linked DoiTuongNghiepVu record, and opens FrmEditBep to add or change an entry.
 * DanhMucBep.Instance acts as a cache that is refreshed on every load and searched by ID. It also
 * acts as a change notifier whose Change event triggers a reload. Edit and Delete act on the first
 * selected grid row, and completed adds, edits and deletes end by reloading the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Lists;
using BasicForms;
using GeneralLibs;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Imaging;
using System.Resources;
using CustomSecurity;
using DevExpress.XtraBars;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace ListForms
{
    public class FrmDanhMucBep : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        
        public FrmDanhMucBep()
        {                        
            InitializeComponent();
            // The subscription lets the singleton hold a reference to this form, which is why
            // Dispose removes it; any change announced by the catalogue reloads the grid.
            DanhMucBep.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            barButtonImportFromExcel.Visibility = BarItemVisibility.Always;
        }

        void Instance_Change()
        {
            LoadData();
        }
        #endregion
        #region Public interfaces

        /// <summary>
        /// Khởi tạo các cột của grid view
        /// </summary>
        public override void InitGridColumns()
        {            
            GridColumn colMa = new GridColumn() {Caption="Mã", FieldName="Ma", Name="colMa", Visible = true, VisibleIndex = 0};
            GridColumn colTen = new GridColumn() {Caption="Tên" , FieldName="Ten", Name="colTen", Visible = true, VisibleIndex = 1};
            // The address columns show the generic Text1 and Text2 fields, and TenDoiTac comes
            // from the alias in the LoadData query; a FieldName that matches no result column
            // leaves that column empty.
            GridColumn colDiaChi = new GridColumn() {Caption="Địa chỉ", FieldName="Text1", Name="colDiaChi", Visible = true, VisibleIndex = 2 };
            GridColumn colDiaChiNhanHang = new GridColumn() { Caption = "Địa chỉ nhận hàng", FieldName = "Text2", Name = "colDiaChiNhanHang", Visible = true, VisibleIndex = 3 };
            GridColumn colTenDoiTac = new GridColumn() { Caption = "Tên khách hàng", FieldName = "TenDoiTac", Name = "colTenDoiTac", Visible = true, VisibleIndex = 4 };
            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[]{colMa, colTen, colDiaChi, colDiaChiNhanHang,colTenDoiTac});
        }

        /// <summary>
        /// Tải danh sách
        /// </summary>
        public override void LoadData()
        {
            // Any exception is swallowed, so a failed load leaves the grid with its previous data
            // and shows no message.
            try
            {
                // Refreshes the in-memory catalogue first so that GetByID in Edit and Delete can
                // find the rows the grid is about to show.
                DanhMucBep.Instance.LoadFromDB();
                string sqlQuerry =
                    string.Format("SELECT A.*, B.Ten TenDoiTac FROM A0_Bep A INNER JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVuID = B.ID ");
                gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(sqlQuerry);


            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Tạo bếp mới
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                // Passing null opens the editor for a new kitchen; the list reloads after the
                // dialog closes, whatever result it returned.
                FrmEditBep frm = new FrmEditBep(null);
                frm.ShowDialog();
                LoadData();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Chỉnh sửa
        /// </summary>
        protected override void Edit()
        {
            try
            {
                int[] selectedRow = this.gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRow != null && selectedRow.Length > 0)
                {
                    // Only the first selected row is used even if several are selected; the ID
                    // column is read by name and unboxed as a Guid.
                    int row = selectedRow[0];
                    object obj = this.gridViewDsDoiTuong.GetRow(row);
                    if (obj != null && obj is DataRowView)
                    {
                        Guid ID = (Guid)((DataRowView)obj)["ID"];
                        Bep item = DanhMucBep.Instance.GetByID(ID);
                        FrmEditBep frm = new FrmEditBep(item);
                        frm.ShowDialog();
                    }
                    LoadData();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Xóa
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] selectedRow = this.gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRow != null && selectedRow.Length > 0)
                {
                    int row = selectedRow[0];
                    object obj = this.gridViewDsDoiTuong.GetRow(row);
                    if (obj != null && obj is DataRowView)
                    {
                        // Unlike Edit, this reads the ID by position: column 0, which with SELECT
                        // A.* is the first column of A0_Bep.
                        Guid ID = (Guid)((DataRowView)obj)[0];
                        Bep item = DanhMucBep.Instance.GetByID(ID);
                        if (item != null)
                        {
                            // Answering No returns before LoadData, so the grid is not reloaded.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa bếp", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;

                            // The usage log entry is written before DeleteFromDB, so it is
                            // recorded even if the delete then fails.
                            NhatKySuDung.Insert2DB("Xóa", string.Format("bếp: {0}", item.Ten));
                            item.DeleteFromDB();                            
                        }
                    }
                }
                LoadData();
            }
            catch (SqlException sqlException)
            {
                // Unlike the other overrides here, errors are rethrown to the caller; database
                // errors become a CustomException carrying the text from GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Nhập bếp từ excel
        /// </summary>
        protected override void ImportFromExcel()
        {
            try
            {
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion

        



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removing a newly built delegate works because delegates to the same method on the
            // same instance compare equal; without this, the singleton would keep calling LoadData
            // on a disposed form.
            if (disposing)
                DanhMucBep.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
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
            // FrmDanhMucBep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucBep";
            this.Text = "Danh sách bếp";
            this.ResumeLayout(false);

        }


        #endregion
    }
}
