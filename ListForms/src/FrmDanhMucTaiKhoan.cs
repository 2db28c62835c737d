/*
 * Shows the chart of accounts from a SQL self-join that adds each account's parent number.
 * Selection, creation, editing and deletion go through the shared DanhMucTaiKhoan instance and
 * FrmEditTaiKhoan. The form subscribes to that instance's Change event in the constructor and
 * unsubscribes in Dispose, so a change raised by the catalog reloads the grid. Each action also
 * reloads explicitly after its dialog or delete.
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
    /// Chart of accounts: account number, name, English name and parent account. Adding and
    /// opening go through FrmEditTaiKhoan.
    /// </summary>
    public class FrmDanhMucTaiKhoan : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucTaiKhoan()
        {
            InitializeComponent();
            // The shared instance outlives this form, so the handler must be removed in Dispose or
            // the instance would keep calling LoadData on a closed form.
            DanhMucTaiKhoan.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        private void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            GridColumn colSoHieu = new GridColumn() { Caption = "Số hiệu", FieldName = "SoHieu", Name = "colSoHieu", Visible = true, VisibleIndex = 0 };
            GridColumn colTen = new GridColumn() { Caption = "Tên tài khoản", FieldName = "Ten", Name = "colTen", Visible = true, VisibleIndex = 1 };
            GridColumn colTenTiengAnh = new GridColumn() { Caption = "Tên tiếng Anh", FieldName = "TenTiengAnh", Name = "colTenTiengAnh", Visible = true, VisibleIndex = 2 };
            GridColumn colTaiKhoanCha = new GridColumn() { Caption = "Tài khoản cha", FieldName = "SoHieuCha", Name = "colTaiKhoanCha", Visible = true, VisibleIndex = 3 };
            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colSoHieu, colTen, colTenTiengAnh, colTaiKhoanCha });
        }

        public override void LoadData()
        {
            try
            {
                DanhMucTaiKhoan.Instance.LoadFromDB();
                // The grid binds to this query's result, not to the catalog's DataView. LoadFromDB
                // refreshes the in-memory catalog that GetSelected and Delete resolve against. The
                // LEFT JOIN keeps top-level accounts, whose SoHieuCha comes back null.
                string sql = "SELECT A.ID, A.SoHieu, A.Ten, A.TenTiengAnh, B.SoHieu SoHieuCha FROM TaiKhoan A LEFT JOIN TaiKhoan B ON A.TaiKhoanChaID = B.ID ORDER BY A.SoHieu";
                gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(sql);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The ID from the query row is resolved in DanhMucTaiKhoan.Instance, which LoadData
        /// reloaded first.
        /// </summary>
        private Lists.TaiKhoan GetSelected()
        {
            int[] rows = gridViewDsDoiTuong.GetSelectedRows();
            if (rows == null || rows.Length == 0) return null;
            DataRowView row = gridViewDsDoiTuong.GetRow(rows[0]) as DataRowView;
            if (row == null) return null;
            return DanhMucTaiKhoan.Instance.GetByID(CommonLib.ConvertToGuid(row["ID"]));
        }

        public override void CreateNew()
        {
            // A null argument opens the editor for a new account.
            FrmEditTaiKhoan frm = new FrmEditTaiKhoan(null);
            frm.ShowDialog();
            LoadData();
        }

        protected override void Edit()
        {
            Lists.TaiKhoan taiKhoan = GetSelected();
            if (taiKhoan == null) return;
            FrmEditTaiKhoan frm = new FrmEditTaiKhoan(taiKhoan);
            frm.ShowDialog();
            LoadData();
        }

        protected override void Delete()
        {
            try
            {
                Lists.TaiKhoan taiKhoan = GetSelected();
                if (taiKhoan == null) return;
                // An account that still has child accounts is refused before the confirmation
                // appears; GetByParent is called with this account's ID.
                if (DanhMucTaiKhoan.GetByParent(taiKhoan.ID).Count > 0)
                    throw new CustomException("Tài khoản này có tài khoản con, không xóa được", ExceptionType.GeneralUserError);
                if (MessageBox.Show("Bạn có thực sự muốn xóa tài khoản " + taiKhoan.SoHieu, "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                // The log entry, with the account number, is written before the delete.
                NhatKySuDung.Insert2DB("Xóa", string.Format("tài khoản: {0}", taiKhoan.SoHieu));
                taiKhoan.DeleteFromDB();
                LoadData();
            }
            catch (SqlException sqlException)
            {
                // SQL errors become a CustomException with the text from GetSqlExceptionMessage;
                // the child-account CustomException passes through untouched.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DanhMucTaiKhoan.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucTaiKhoan";
            this.Text = "Hệ thống tài khoản";
            this.ResumeLayout(false);
        }
    }
}
