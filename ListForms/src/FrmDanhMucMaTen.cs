/*
 * Lists a catalog of items that each have a code (Ma) and a name (Ten), and passes adding and
 * editing to FrmEditMaTen along with the catalog, a factory for new items and the item word.
 * LoadData reloads the catalog and binds the grid to its DataView. CreateNew, Edit and Delete each
 * call LoadData afterwards, so the grid shows what the dialog or the delete wrote. The base
 * members return null, so this list loads nothing and Edit and Delete stop early until a derived
 * list overrides them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// List of a small code-and-name catalog; adding and opening go through FrmEditMaTen. The
    /// derived list names the catalog, how a new object is made and what the items are called.
    /// </summary>
    public class FrmDanhMucMaTen : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucMaTen()
        {
            InitializeComponent();
        }

        /// <summary>The catalog shown; null in the designer.</summary>
        protected virtual DanhMucDoiTuong DanhMuc
        {
            get { return null; }
        }

        /// <summary>
        /// Passed to FrmEditMaTen as a method group (a delegate) and not called here; the base
        /// returns null.
        /// </summary>
        protected virtual DoiTuong TaoMoi()
        {
            return null;
        }

        /// <summary>
        /// A null result makes Edit and Delete return without doing anything.
        /// </summary>
        protected virtual DoiTuong GetByID(Guid id)
        {
            return null;
        }

        /// <summary>What one item is called, e.g. "lý do đăng nhập".</summary>
        protected virtual string TenLoai
        {
            get { return "đối tượng"; }
        }

        public override void InitGridColumns()
        {
            GridColumn colMa = new GridColumn() { Caption = "Mã", FieldName = "Ma", Name = "colMa", Visible = true, VisibleIndex = 0 };
            GridColumn colTen = new GridColumn() { Caption = "Tên", FieldName = "Ten", Name = "colTen", Visible = true, VisibleIndex = 1 };
            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colMa, colTen });
        }

        /// <summary>
        /// LoadFromDB runs on every refresh, so changes made by the dialogs and by Delete show up
        /// in the grid.
        /// </summary>
        public override void LoadData()
        {
            // Guard for the designer and the base class, whose DanhMuc is null.
            if (DanhMuc == null) return;
            DanhMuc.LoadFromDB();
            gridDSDoiTuong.DataSource = DanhMuc.DataView;
        }

        /// <summary>
        /// Only the first selected row counts; returns null when nothing is selected or the row is
        /// not a DataRowView.
        /// </summary>
        private DoiTuong GetSelected()
        {
            int[] rows = gridViewDsDoiTuong.GetSelectedRows();
            if (rows == null || rows.Length == 0) return null;
            DataRowView row = gridViewDsDoiTuong.GetRow(rows[0]) as DataRowView;
            if (row == null) return null;
            // The ID column is converted to a Guid and resolved through the overridable GetByID.
            return GetByID(CommonLib.ConvertToGuid(row["ID"]));
        }

        public override void CreateNew()
        {
            // A null first argument means a new item; Edit passes the selected one instead.
            FrmEditMaTen frm = new FrmEditMaTen(null, DanhMuc, TaoMoi, TenLoai);
            frm.ShowDialog();
            LoadData();
        }

        protected override void Edit()
        {
            DoiTuong doiTuong = GetSelected();
            if (doiTuong == null) return;
            FrmEditMaTen frm = new FrmEditMaTen(doiTuong, DanhMuc, TaoMoi, TenLoai);
            frm.ShowDialog();
            LoadData();
        }

        protected override void Delete()
        {
            try
            {
                DoiTuong doiTuong = GetSelected();
                if (doiTuong == null) return;
                DataRow r = doiTuong.DataRow;
                // Rows flagged IsBuiltInRecord cannot be deleted; the Contains check lets catalogs
                // without that column skip the rule.
                if (r.Table.Columns.Contains("IsBuiltInRecord") && CommonLib.ConvertToBoolean(r["IsBuiltInRecord"]))
                    throw new CustomException("Không được xóa " + TenLoai + " có sẵn của chương trình", ExceptionType.GeneralUserError);
                if (MessageBox.Show("Bạn có thực sự muốn xóa " + TenLoai, "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                // The log entry, with the item word and its code, is written before DeleteFromDB
                // runs.
                NhatKySuDung.Insert2DB("Xóa", string.Format("{0}: {1}", TenLoai, CommonLib.ConvertToString(r["Ma"])));
                doiTuong.DeleteFromDB();
                LoadData();
            }
            catch (SqlException sqlException)
            {
                // An SqlException from logging, deleting or reloading becomes a CustomException
                // worded by GetSqlExceptionMessage; the built-in-record CustomException is not
                // caught here and passes through unchanged.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only size, name and caption; the grid and the bar come from FrmBaseListForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucMaTen";
            this.Text = "Danh mục";
            this.ResumeLayout(false);
        }
    }
}
