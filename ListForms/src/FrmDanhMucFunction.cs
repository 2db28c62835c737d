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
    /// The program's functions (screens) that rights are granted on: name (the form's Name),
    /// description, parent function and which rights make sense on it. For the developer settings
    /// screen.
    /// </summary>
    public class FrmDanhMucFunction : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucFunction()
        {
            InitializeComponent();
        }

        public override void InitGridColumns()
        {
            GridColumn colName = new GridColumn() { Caption = "Tên chức năng (form)", FieldName = "Name", Name = "colName", Visible = true, VisibleIndex = 0 };
            GridColumn colDescription = new GridColumn() { Caption = "Mô tả", FieldName = "Description", Name = "colDescription", Visible = true, VisibleIndex = 1 };
            GridColumn colParent = new GridColumn() { Caption = "Chức năng cha", FieldName = "TenCha", Name = "colParent", Visible = true, VisibleIndex = 2 };
            GridColumn colPosibleRight = new GridColumn() { Caption = "Quyền có thể gán", FieldName = "PosibleRight", Name = "colPosibleRight", Visible = true, VisibleIndex = 3 };
            this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colName, colDescription, colParent, colPosibleRight });
        }

        public override void LoadData()
        {
            DanhMucFunctionForEdit.Instance.LoadFromDB();
            gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(
                "SELECT A.ID, A.Name, A.Description, A.PosibleRight, B.Description TenCha FROM [Function] A LEFT JOIN [Function] B ON A.ParentFunctionID = B.ID ORDER BY A.Name");
        }

        private FunctionForEdit GetSelected()
        {
            int[] rows = gridViewDsDoiTuong.GetSelectedRows();
            if (rows == null || rows.Length == 0) return null;
            DataRowView row = gridViewDsDoiTuong.GetRow(rows[0]) as DataRowView;
            if (row == null) return null;
            return DanhMucFunctionForEdit.Instance.GetByFunctionForEditID(CommonLib.ConvertToGuid(row["ID"]));
        }

        public override void CreateNew()
        {
            new FrmEditFunction(null).ShowDialog();
            LoadData();
        }

        protected override void Edit()
        {
            FunctionForEdit function = GetSelected();
            if (function == null) return;
            new FrmEditFunction(function).ShowDialog();
            LoadData();
        }

        protected override void Delete()
        {
            try
            {
                FunctionForEdit function = GetSelected();
                if (function == null) return;
                if (MessageBox.Show("Bạn có thực sự muốn xóa chức năng " + CommonLib.ConvertToString(function.DataRow["Name"]), "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                NhatKySuDung.Insert2DB("Xóa", "chức năng " + CommonLib.ConvertToString(function.DataRow["Name"]));
                function.DeleteFromDB();
                LoadData();
            }
            catch (SqlException sqlException)
            {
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
            this.Name = "FrmDanhMucFunction";
            this.Text = "Danh mục chức năng";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Editor of one function: form name, description, parent and possible rights (sum of
    /// Thêm 1, Sửa 2, Xem 4, Xóa 8, In 16, Thực hiện 32).
    /// </summary>
    public class FrmEditFunction : FrmEditDanhMucTheoCot
    {
        public FrmEditFunction(FunctionForEdit function)
        {
            Init(function, DanhMucFunctionForEdit.Instance, () => DanhMucFunctionForEdit.Instance.NewDoiTuong(), "chức năng");
            AddText("Name", "Tên (form)", true);
            AddText("Description", "Mô tả", true);
            AddLookup("ParentFunctionID", "Chức năng cha", false, new DataView(DanhMucFunctionForEdit.Instance.DataTable), "Description", "Mô tả");
            AddNumber("PosibleRight", "Quyền có thể gán", false);
            this.Name = "FrmEditFunction";
        }

        protected override void NewDefaults(DataRow row)
        {
            row["PosibleRight"] = 63;
        }

        protected override void FillData()
        {
            base.FillData();
            if (_EditState == GeneralLibs.EditState.CreatingNew)
            {
                System.Windows.Forms.Control txt = this.Controls["txtPosibleRight"];
                if (txt is DevExpress.XtraEditors.SpinEdit) (txt as DevExpress.XtraEditors.SpinEdit).EditValue = 63m;
            }
        }
    }
}
