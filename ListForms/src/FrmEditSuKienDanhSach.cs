using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Base of the event's detail lists that the event editor (FrmEditSuKien) opens: hotel
    /// bookings, resources, staff, equipment, meals and files. A grid shows the event's rows of one
    /// table (loaded by the derived form into the event's list); new rows typed into the grid get
    /// the event's ID. Save (F5) writes the added and changed rows, the Delete key removes the
    /// focused row from the database after confirmation. A closed event is read-only.
    /// </summary>
    public class FrmEditSuKienDanhSach : FrmBaseEditForm
    {
        protected SuKien _SuKien = null;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;

        public FrmEditSuKienDanhSach()
        {
            InitializeComponent();
        }

        protected FrmEditSuKienDanhSach(SuKien suKien)
            : this()
        {
            _SuKien = suKien;
        }

        /// <summary>
        /// The event's list shown in the grid, loaded by the derived form.
        /// </summary>
        protected virtual DanhMucDoiTuong DanhSach
        {
            get { return null; }
        }

        /// <summary>
        /// The catalog object over a grid row, written with InsertOrUpdate.
        /// </summary>
        protected virtual DoiTuong NewDoiTuong(DataRow row)
        {
            return null;
        }

        /// <summary>
        /// Rows of the list this form shows (all of them unless the derived form filters).
        /// </summary>
        protected virtual string RowFilter
        {
            get { return ""; }
        }

        protected virtual string TieuDe
        {
            get { return ""; }
        }

        protected GridColumn AddColumn(string fieldName, string caption, int width)
        {
            GridColumn col = new GridColumn();
            col.FieldName = fieldName;
            col.Caption = caption;
            col.Name = "col" + fieldName;
            col.Width = width;
            col.Visible = true;
            col.VisibleIndex = gridView.Columns.Count;
            gridView.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// A column choosing a row of a catalog table: the cell keeps the ID, the grid shows the name.
        /// </summary>
        protected GridColumn AddLookUpColumn(string fieldName, string caption, int width, DataView source, string displayMember)
        {
            GridColumn col = AddColumn(fieldName, caption, width);
            RepositoryItemLookUpEdit r = new RepositoryItemLookUpEdit();
            r.DataSource = source;
            r.ValueMember = "ID";
            r.DisplayMember = displayMember;
            r.NullText = "";
            r.TextEditStyle = TextEditStyles.Standard;
            r.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(displayMember, caption) });
            col.ColumnEdit = r;
            return col;
        }

        protected DataTable DataTable
        {
            get { return DanhSach.DataTable; }
        }

        protected override void FillData()
        {
            lblTitle.Text = TieuDe + " - sự kiện: " + _SuKien.Ma;
            this.Text = TieuDe;
            DataView view = new DataView(DataTable);
            view.RowFilter = RowFilter;
            gridControl.DataSource = view;
            DataTable.TableNewRow += DataTable_TableNewRow;
            _EditState = EditState.Modifying;
            if (_SuKien.DaDong)
            {
                gridView.OptionsBehavior.Editable = false;
                btnSave.Enabled = false;
            }
        }

        private void DataTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["ID"] = CustomGuid.NewSequentialId();
            e.Row["SuKienID"] = _SuKien.ID;
        }

        /// <summary>
        /// Writes the grid's added and changed rows; deleted rows already left the database.
        /// </summary>
        protected override void Save()
        {
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                {
                    r["SuKienID"] = _SuKien.ID;
                    NewDoiTuong(r).InsertOrUpdate();
                }
            }
            DataTable.AcceptChanges();
            NhatKySuDung.Insert2DB("Sửa", string.Format("{0} - sự kiện: mã {1} - tên: {2}", TieuDe, _SuKien.Ma, _SuKien.Ten));
            this.DialogResult = DialogResult.OK;
        }

        private void Delete()
        {
            DataRow row = gridView.GetFocusedDataRow();
            if (row == null || !gridView.OptionsBehavior.Editable) return;
            if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            if (row.RowState != DataRowState.Added)
            {
                NewDoiTuong(row).DeleteFromDBTrucTiep();
                NhatKySuDung.Insert2DB("Xóa", string.Format("{0} - sự kiện: mã {1} - tên: {2}", TieuDe, _SuKien.Ma, _SuKien.Ten));
            }
            row.Delete();
            if (row.RowState != DataRowState.Detached)
                row.AcceptChanges();
        }

        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                    Delete();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(900, 480);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(6, 30);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(888, 388);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            // 
            // FrmEditSuKienDanhSach: one save button, the base's "save and add" is not used
            // 
            this.btnLuuThem.Visible = false;
            this.btnSave.Location = new System.Drawing.Point(738, 445);
            this.btnClose.Location = new System.Drawing.Point(819, 445);
            this.divBottom.Location = new System.Drawing.Point(-3, 424);
            this.divBottom.Size = new System.Drawing.Size(906, 15);
            this.Controls.Add(this.gridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FrmEditSuKienDanhSach";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
