/*
 * Shows the records from DanhMucTienTe in a grid with three columns (Ma, Ten, TyGia) and lets the
 * user add, edit or delete them through the overridden CreateNew, Edit and Delete methods. The
 * constructor subscribes to the singleton's Change event, so any change it reports calls LoadData,
 * which rebinds the grid to a fresh DataView from DanhMucTienTe.GetAll. Dispose removes that
 * subscription. Edit and Delete convert SqlException into CustomException with a readable message
 * and pass other errors on.
 */
using BasicForms;
using CustomSecurity;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lists;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using ReportTemplates;

namespace ListForms
{
    /// <summary>
    /// Grid columns are built in InitGridColumns rather than in the designer, so
    /// InitializeComponent only sets the window size and title.
    /// </summary>
    public class FrmDanhMucTienTe : FrmBaseListForm
    {
        #region Fields
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn colTyGiaHachToan;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public FrmDanhMucTienTe()
        {
            InitializeComponent();
            // This handler must be removed in Dispose, or the singleton keeps a reference to the
            // closed form and still calls LoadData on it.
            DanhMucTienTe.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }
        #endregion

        #region Methods
        private void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            #region column Ma
            colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            colMa.Caption = "Mã";
            colMa.FieldName = "Ma";
            colMa.Name = "colMa";
            colMa.Visible = true;
            colMa.VisibleIndex = 0;
            #endregion
            #region column Ten
            colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            colTen.Caption = "Tên";
            colTen.FieldName = "Ten";
            colTen.Name = "colTen";
            colTen.Visible = true;
            colTen.VisibleIndex = 1;
            #endregion
            #region column TyGiaHachToan
            colTyGiaHachToan = new DevExpress.XtraGrid.Columns.GridColumn();
            colTyGiaHachToan.Caption = "Tỷ giá hạch toán";
            // FieldName must match a column in the DataView from GetAll, or the cells stay empty.
            colTyGiaHachToan.FieldName = "TyGia";
            colTyGiaHachToan.Name = "colDienGiai";
            colTyGiaHachToan.Visible = true;
            colTyGiaHachToan.VisibleIndex = 2;
            #endregion
            // Column order on screen comes from VisibleIndex 0, 1 and 2, not from the order in
            // this array.
            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colMa, colTen, colTyGiaHachToan });
        }

        public override void LoadData()
        {
            try
            {
                // Any exception while loading is caught and ignored below, so on failure the grid
                // keeps its previous data source.
                gridDSDoiTuong.DataSource = DanhMucTienTe.GetAll().DataView;
                FormatNumberInGridView(gridViewDsDoiTuong);
            }
            catch { }
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null opens the edit dialog with no existing record. This method does not
                // reload the grid itself.
                FrmEditTienTe frm = new FrmEditTienTe(null);
                frm.ShowDialog();
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                // Only the message is kept. The new Exception carries no inner exception.
                throw new Exception(ex.Message);
            }
        }

        protected override void Edit()
        {
            try
            {
                int[] rows = gridViewDsDoiTuong.GetSelectedRows();
                if (rows != null && rows.Length > 0)
                {
                    // With several rows selected, only the first is used. For example, if the
                    // selection is {3, 7}, row 3 is edited.
                    int rChon = rows[0];
                    DataRowView row = gridViewDsDoiTuong.GetRow(rChon) as DataRowView;
                    if (row != null)
                    {
                        // Assumes the first column of the bound row holds the record's Guid.
                        // Another type makes the cast throw InvalidCastException, which is
                        // rethrown as a plain Exception.
                        Guid id = (Guid)row[0];
                        FrmEditTienTe frm = new FrmEditTienTe(DanhMucTienTe.Instance.GetByID(id));
                        frm.ShowDialog();
                    }
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        protected override void Delete()
        {
            try
            {
                int[] rows = gridViewDsDoiTuong.GetSelectedRows();
                if (rows != null && rows.Length > 0)
                {
                    int rChon = rows[0];
                    DataRowView row = gridViewDsDoiTuong.GetRow(rChon) as DataRowView;
                    if (row != null)
                    {
                        Guid id = (Guid)row[0];
                        // If GetByID returns null, nothing happens and no prompt is shown.
                        TienTe tienTe = DanhMucTienTe.Instance.GetByID(id);
                        if (tienTe != null)
                        {
                            // Answering No returns before DeleteFromDB, so nothing is deleted.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa tiền tệ", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            tienTe.DeleteFromDB();
                        }
                    }
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DanhMucTienTe.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucTienTe
            // 
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Name = "FrmDanhMucTienTe";
            this.Text = "Danh sách tiền tệ";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
