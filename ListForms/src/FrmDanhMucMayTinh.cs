/*
 * Lists the registered computers sorted by machine number and edits one at a time in
 * FrmEditMayTinh, a small dialog built in code. Edit opens the selected computer and Delete logs
 * and removes it. Both reload the shared DanhMucMayTinh instance afterwards. FrmEditMayTinh
 * receives its object in the constructor and overrides the base edit form's FillData,
 * CheckFullInfo and SetDoiTuongProperties hooks. These fill the boxes, require a name, and copy
 * the name, bank BIN and account number back onto the same MayTinh.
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
    /// Computers that use the program, with the machine number each one puts in document
    /// numbers. A computer registers itself when it first logs in, so this list only renames,
    /// sets the bank account shown on its receipts, or removes one.
    /// </summary>
    public class FrmDanhMucMayTinh : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucMayTinh()
        {
            InitializeComponent();
            // Only the New button is hidden; opening and deleting stay available.
            this.barButtonItemNew.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// LoadData finds the OrderNumber column through this FieldName, so renaming it here would
        /// break the sort step there.
        /// </summary>
        public override void InitGridColumns()
        {
            GridColumn colSoMay = new GridColumn() { Caption = "Số máy", FieldName = "OrderNumber", Name = "colSoMay", Visible = true, VisibleIndex = 0 };
            GridColumn colTen = new GridColumn() { Caption = "Tên máy", FieldName = "Ten", Name = "colTen", Visible = true, VisibleIndex = 1 };
            GridColumn colHardwareID = new GridColumn() { Caption = "Mã phần cứng", FieldName = "HardwareID", Name = "colHardwareID", Visible = true, VisibleIndex = 2 };
            GridColumn colNganHang = new GridColumn() { Caption = "Ngân hàng (BIN)", FieldName = "NganHangBIN", Name = "colNganHang", Visible = true, VisibleIndex = 3 };
            GridColumn colSTK = new GridColumn() { Caption = "Số tài khoản", FieldName = "STK", Name = "colSTK", Visible = true, VisibleIndex = 4 };
            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colSoMay, colTen, colHardwareID, colNganHang, colSTK });
        }

        public override void LoadData()
        {
            DanhMucMayTinh.Instance.LoadFromDB();
            gridDSDoiTuong.DataSource = DanhMucMayTinh.Instance.DataView;
            // The sort is set again on each load: ascending by machine number.
            gridViewDsDoiTuong.Columns["OrderNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// Same lookup as the other lists: take the first selected row, convert its ID to a Guid,
        /// then call DanhMucMayTinh.Instance.GetByID. Returns null when nothing usable is selected.
        /// </summary>
        private MayTinh GetSelected()
        {
            int[] rows = gridViewDsDoiTuong.GetSelectedRows();
            if (rows == null || rows.Length == 0) return null;
            DataRowView row = gridViewDsDoiTuong.GetRow(rows[0]) as DataRowView;
            if (row == null) return null;
            return DanhMucMayTinh.Instance.GetByID(CommonLib.ConvertToGuid(row["ID"]));
        }

        protected override void Edit()
        {
            MayTinh mayTinh = GetSelected();
            if (mayTinh == null) return;
            // The dialog changes this MayTinh object in place; LoadData then reads the database
            // again whether the user saved or just closed.
            FrmEditMayTinh frm = new FrmEditMayTinh(mayTinh);
            frm.ShowDialog();
            LoadData();
        }

        protected override void Delete()
        {
            try
            {
                MayTinh mayTinh = GetSelected();
                if (mayTinh == null) return;
                // The prompt names the machine by GetSoMay(); answering No returns before anything
                // is logged or deleted.
                if (MessageBox.Show("Bạn có thực sự muốn xóa máy " + mayTinh.GetSoMay(), "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                // The log entry carries the machine number and name and is written before the
                // delete.
                NhatKySuDung.Insert2DB("Xóa", string.Format("máy tính: {0} - {1}", mayTinh.GetSoMay(), CommonLib.ConvertToString(mayTinh.DataRow["Ten"])));
                mayTinh.DeleteFromDB();
                LoadData();
            }
            catch (SqlException sqlException)
            {
                // SQL errors are turned into a CustomException carrying the text from
                // GetSqlExceptionMessage.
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucMayTinh";
            this.Text = "Danh mục máy tính";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Editor of a registered computer: its name and the bank account shown on its receipts.
    /// The machine number and hardware ID are shown but not changed here.
    /// </summary>
    public class FrmEditMayTinh : FrmBaseEditForm
    {
        /// <summary>
        /// Created by AddRow in InitializeComponent; txtSoMay is made read-only there.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSoMay;
        private DevExpress.XtraEditors.TextEdit txtTen;
        private DevExpress.XtraEditors.TextEdit txtNganHangBIN;
        private DevExpress.XtraEditors.TextEdit txtSTK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the computer in the base's _DoiTuong; this editor is only ever constructed with
        /// an existing MayTinh.
        /// </summary>
        public FrmEditMayTinh(MayTinh mayTinh)
        {
            InitializeComponent();
            this._DoiTuong = mayTinh;
        }

        protected override void FillData()
        {
            MayTinh mayTinh = this._DoiTuong as MayTinh;
            this.Text = "Sửa thông tin máy tính";
            this.lblTitle.Text = this.Text;
            // OrderNumber is shown through GetSoMay only when the row holds an int; DBNull or any
            // other type leaves the box empty.
            txtSoMay.Text = mayTinh.DataRow["OrderNumber"] is int ? mayTinh.GetSoMay() : "";
            txtTen.Text = CommonLib.ConvertToString(mayTinh.DataRow["Ten"]);
            txtNganHangBIN.Text = mayTinh.NganHangBIN;
            txtSTK.Text = mayTinh.STK;
            // Marked Modifying after filling, because this editor never creates a computer.
            this._EditState = EditState.Modifying;
            txtTen.Select();
        }

        /// <summary>
        /// Only the name is required; BIN and account number may stay empty. Focus moves to the
        /// name box before the throw, so the user lands on the missing field.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (txtTen.Text.Trim() == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên máy", ExceptionType.LackOfInputInfo);
            }
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            MayTinh mayTinh = this._DoiTuong as MayTinh;
            // Values are trimmed before being stored; machine number and hardware ID are never
            // written back.
            mayTinh.Ten = txtTen.Text.Trim();
            mayTinh.NganHangBIN = txtNganHangBIN.Text.Trim();
            mayTinh.STK = txtSTK.Text.Trim();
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
        /// Builds one row of a label and a text box. The label sits at x 12, 3 px lower than the
        /// box so it lines up with the box's text; the box sits at x 110 and is 278 wide. For
        /// example, y 63 puts the name label at (12, 66) and its box at (110, 63).
        /// </summary>
        private DevExpress.XtraEditors.TextEdit AddRow(string name, string caption, int y, int tabIndex)
        {
            DevExpress.XtraEditors.LabelControl lbl = new DevExpress.XtraEditors.LabelControl();
            lbl.Location = new System.Drawing.Point(12, y + 3);
            lbl.Name = "lbl" + name;
            lbl.Text = caption;
            DevExpress.XtraEditors.TextEdit txt = new DevExpress.XtraEditors.TextEdit();
            txt.Location = new System.Drawing.Point(110, y);
            txt.Name = "txt" + name;
            txt.Size = new System.Drawing.Size(278, 20);
            txt.TabIndex = tabIndex;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Rows are 26 px apart starting at y 37, so the last box ends at 135 and the divider at
        /// 145 and the buttons at 166 sit below it. lblTitle, divBottom and the buttons are
        /// inherited.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblTitle.Size = new System.Drawing.Size(400, 24);
            this.txtSoMay = AddRow("SoMay", "Số máy", 37, 0);
            this.txtSoMay.Properties.ReadOnly = true;
            this.txtTen = AddRow("Ten", "Tên máy", 63, 1);
            this.txtNganHangBIN = AddRow("NganHangBIN", "Ngân hàng (BIN)", 89, 2);
            this.txtSTK = AddRow("STK", "Số tài khoản", 115, 3);
            this.divBottom.Location = new System.Drawing.Point(-3, 145);
            this.divBottom.Size = new System.Drawing.Size(406, 15);
            this.btnSave.Location = new System.Drawing.Point(232, 166);
            this.btnLuuThem.Visible = false;
            this.btnClose.Location = new System.Drawing.Point(313, 166);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 201);
            this.Name = "FrmEditMayTinh";
            this.Text = "Thông tin máy tính";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
