/*
 * Shows a picker for clinic services: a group list on the left filters a tickable service list on
 * the right, and the IDs of ticked services come back in _TableDichVuSelecting. The constructor
 * builds both grids' columns and keeps the caller's already-ordered table. Load then makes sure
 * the service table has its CheckRow column, binds the grids through LoadData and resets the
 * result table. Focus changes in the group grid and the "show ticked" box only set filter strings
 * on the service view, so ticks survive a change of group. Clicking the select button or closing
 * the window runs SelectedDichVu, which reads the ticked rows from the bound table and leaves
 * DialogResult as OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using GeneralLibs;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using Lists;
using BasicForms;
using DevExpress.XtraEditors.Controls;
using CustomSecurity;
using DevExpress.XtraEditors.Repository;
using CustomControls;

namespace ClinicManagement
{
    /// <summary>
    /// Picks services for a patient order. It hands the chosen service IDs back to the caller in
    /// _TableDichVuSelecting, which has one Guid column, DichVuID.
    /// </summary>
    public class FrmSelectDichVu : BasicForms.FrmBase
    {
        /// <summary>
        /// dtSelected holds services already ordered, keyed by DichVuID. LoadData leaves them out
        /// of the list, and null or empty leaves the list unfiltered.
        /// </summary>
        public FrmSelectDichVu(DataTable dtSelected)
        {
            // InitializeComponent has to come first because it creates gridViewDsDoiTuong and
            // gridViewNhom, which InitGridColumns and the filter loop below use.
            InitializeComponent();

            // Columns are added first so the Contains auto-filter loop below reaches every column,
            // the tick column included.
            InitGridColumns();

            foreach (GridColumn col in gridViewDsDoiTuong.Columns)
            {
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }

            // Called again at the end of Load, after data has been bound.
            BasicForms.FrmBase.FormatNumberInGridView(gridViewDsDoiTuong);

            // Only stored here. LoadData reads it during Load, so a caller can still replace the
            // public field before the form is shown, and that table is the one used for exclusion.
            _TableDichVuSelected = dtSelected;
        }

        /// <summary>
        /// Builds the result table's shape. Callers read the DichVuID column by name.
        /// </summary>
        private DataTable InitTableDichVuSelected()
        {
            // Starts empty with just the Guid column. SelectedDichVu fills it with values from
            // CommonLib.ConvertToGuid.
            DataTable table = new DataTable();
            table.Columns.Add("DichVuID", typeof(Guid));

            return table;
        }

        #region Functions only

        /// <summary>
        /// Sets up both grids. The view starts read-only from the designer, so editing is switched
        /// on here and then allowed only on the CheckRow column.
        /// </summary>
        public void InitGridColumns()
        {
            // Shared counter that fixes the left-to-right order: CheckRow gets 0, Ten 1, DonViTinh
            // 2, GiaDichVu 3, GiaBHYT 4 and the group lookup 5.
            int colVisibleIndex = 0;

            // The tick column binds to the CheckRow field that Load adds to Clinic_DichVu. It has
            // no ColumnEdit, so its editor follows the bound column's type.
            GridColumn colCheckRow = new GridColumn();
            colCheckRow.Caption = "Chọn";
            colCheckRow.FieldName = "CheckRow";
            colCheckRow.Name = "colCheckRow";
            colCheckRow.Width = 90;
            gridViewDsDoiTuong.Columns.Add(colCheckRow);
            colCheckRow.Visible = true;
            colCheckRow.VisibleIndex = colVisibleIndex++;

            GridColumn colID = new GridColumn();
            colID.Caption = "Tên dịch vụ chỉ định";
            colID.FieldName = "Ten";
            colID.Name = "colTen";
            colID.Visible = true;
            colID.Width = 200;
            colID.VisibleIndex = colVisibleIndex++;
            // The count appears in the footer, which the designer turns on. With "#" placeholders,
            // a count of zero prints no digits after "Tổng số = ".
            colID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // DisplayText filtering, with the Contains condition set in the constructor, means
            // typing "ab" in the auto-filter row keeps every service whose shown name contains
            // "ab".
            colID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            colID.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";
            gridViewDsDoiTuong.Columns.Add(colID);

            GridColumn colDVT = new GridColumn();
            colDVT.Caption = "Đơn vị tính";
            colDVT.FieldName = "DonViTinh";
            colDVT.Name = "colDVT";
            colDVT.Visible = true;
            colDVT.Width = 60;
            colDVT.VisibleIndex = colVisibleIndex++;
            gridViewDsDoiTuong.Columns.Add(colDVT);
            colDVT.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            GridColumn colGiaDichVu = new GridColumn();
            colGiaDichVu.Caption = "Giá dịch vụ";
            colGiaDichVu.FieldName = "GiaDichVu";
            colGiaDichVu.Name = "colGiaDichVu";
            colGiaDichVu.Visible = true;
            colGiaDichVu.Width = 60;
            colGiaDichVu.VisibleIndex = colVisibleIndex++;
            gridViewDsDoiTuong.Columns.Add(colGiaDichVu);
            colGiaDichVu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            GridColumn colGiaBHYT = new GridColumn();
            colGiaBHYT.Caption = "Giá bảo hiểm";
            colGiaBHYT.FieldName = "GiaBHYT";
            colGiaBHYT.Name = "colGiaBHYT";
            colGiaBHYT.Visible = true;
            colGiaBHYT.Width = 60;
            colGiaBHYT.VisibleIndex = colVisibleIndex++;
            gridViewDsDoiTuong.Columns.Add(colGiaBHYT);
            colGiaBHYT.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;


            // The group column shows the group's Ten through a lookup on ID. An ID with no match
            // shows as blank because NullText is "".
            LookUpColumnInfo lookup = new LookUpColumnInfo("Ten", "Tên", 20);
            RepositoryItemLookUpEdit ri = new RepositoryItemLookUpEdit();
            ri.Columns.Add(lookup);
            ri.ValueMember = "ID";
            ri.DisplayMember = "Ten";
            ri.NullText = "";
            ri.DataSource = DanhMucNhomDichVu.Instance.DataView;
            GridColumn colNhomDichVu = new GridColumn();
            colNhomDichVu.ColumnEdit = ri;
            colNhomDichVu.Caption = "Nhóm dịch vụ";
            colNhomDichVu.FieldName = "NhomDichVuID";
            colNhomDichVu.Name = "colNhomDichVu";
            colNhomDichVu.Visible = true;
            colNhomDichVu.Width = 90;
            colNhomDichVu.VisibleIndex = colVisibleIndex++;
            gridViewDsDoiTuong.Columns.Add(colNhomDichVu);
            // For this lookup column, DisplayText means the auto-filter matches the group name
            // shown, not the NhomDichVuID Guid stored in the row.
            colNhomDichVu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            //On read-write properties
            gridViewDsDoiTuong.OptionsBehavior.Editable = true;

            // Only CheckRow stays editable, so staff can tick rows but not change service data.
            foreach (GridColumn gc in gridViewDsDoiTuong.Columns)
            {
                if (gc.FieldName == "CheckRow")
                    gc.OptionsColumn.AllowEdit = true;
                else
                    gc.OptionsColumn.AllowEdit = false;
            }

            // Keeps the same service focused when its row is updated, for instance after its tick
            // is set.
            gridViewDsDoiTuong.OptionsBehavior.KeepFocusedRowOnUpdate = true;


            ////Grid NHóm

            colVisibleIndex = 0;

            GridColumn cotTen = new GridColumn();
            cotTen.Caption = "Tên nhóm";
            cotTen.FieldName = "Ten";
            cotTen.Name = "colTen";
            cotTen.Visible = true;
            cotTen.Width = 200;
            cotTen.VisibleIndex = colVisibleIndex++;
            cotTen.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            cotTen.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            cotTen.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";
            gridViewNhom.Columns.Add(cotTen);

            gridViewNhom.OptionsBehavior.Editable = true;
            // The group grid has no CheckRow column, so every column there ends up read-only.
            foreach (GridColumn gc in gridViewNhom.Columns)
            {
                if (gc.FieldName == "CheckRow")
                    gc.OptionsColumn.AllowEdit = true;
                else
                    gc.OptionsColumn.AllowEdit = false;
            }

            gridViewNhom.OptionsBehavior.KeepFocusedRowOnUpdate = true;
        }

        /// <summary>
        /// Reloads both grids from the database. Rebinding the service grid replaces its table, so
        /// ticks made on the old table are not carried over. On an exception the error is shown and
        /// logged, and the grids keep whatever the steps before the failure set.
        /// </summary>
        public virtual void LoadData()
        {
            try
            {
                // query is "1=1" at this point, so the {0} slot adds no condition and only
                // queryWhereNotIn narrows the list.
                string query = "1=1";
                string queryWhereNotIn = "1=1";
                // Builds the exclusion clause from the IDs already chosen. Two rows give "ID NOT
                // IN('a', 'b')". The trailing ", " left by the loop is cut before the ")" is
                // added. With no chosen rows the clause stays "1=1", which matches everything.
                if (_TableDichVuSelected != null && _TableDichVuSelected.Rows.Count > 0)
                {
                    queryWhereNotIn = "ID NOT IN(";
                    foreach (DataRow dr in _TableDichVuSelected.Rows)
                    {
                        queryWhereNotIn += string.Format("'{0}', ", CommonLib.ConvertToGuid(dr["DichVuID"]));
                    }

                    if (queryWhereNotIn.EndsWith(", ")) queryWhereNotIn = queryWhereNotIn.Substring(0, queryWhereNotIn.Length - 2) + ")";
                }

                // Lists only top-level services, where the parent ID is null or the all-zero Guid.
                // They must also be active (TrangThai 1 or null) and not part of a package
                // (ApDungGoi null or 0).
                string sqlDSDoiTuong = string.Format("SELECT * FROM Clinic_DichVu \nWHERE (DichVuChaID IS NULL OR DichVuChaID = '00000000-0000-0000-0000-000000000000') " +
                            "\n   AND (TrangThai = 1 OR TrangThai IS NULL)  AND ISNULL(ApDungGoi, 0) = 0 "
                            + "\n   AND {0} AND {1}", query, queryWhereNotIn);
                // GetDataBySql gives a DataTable here, as the group result below is used as one.
                // So _GridDataSouce returns this same table, and the ticks made in the grid are
                // what SelectedDichVu selects from.
                gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(sqlDSDoiTuong);

                // Sorted by name. The all-groups row added below still comes first because it is
                // inserted at index 0 after the sort.
                string sqlNhom = string.Format("SELECT * FROM Clinic_NhomDichVu ORDER BY Ten ");
                var table = CommonLib.GetDataBySql(sqlNhom);
                // Puts an "all groups" row at index 0 of the group list.
                // gridViewNhom_FocusedRowChanged clears the filter when it sees that name, and
                // chkShowSelected_CheckedChanged moves focus to this row.
                DataRow row = table.NewRow();
                // This fixed ID only has to differ from real group IDs. The handlers recognise the
                // row by its Ten or by its position, not by this ID.
                row["ID"] = new Guid("314A11CB-8B9C-4C89-B135-12056BD6B695");
                row["Ten"] = "--TẤT CẢ--";
                table.Rows.InsertAt(row, 0);

                gridControlNhom.DataSource = table;

               
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion
        
        #region Events

        /// <summary>
        /// The drop-down is created hidden in InitializeComponent, so filtering normally goes
        /// through the group grid; this handler sets the same ActiveFilterString on the service
        /// view. The null test runs first, so the Guid cast only sees a value, and a value of
        /// another type makes the cast throw, which the catch shows and logs.
        /// </summary>
        private void cmbNhomDichVu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbNhomDichVu.EditValue == null || (Guid)cmbNhomDichVu.EditValue == Guid.Empty || cmbNhomDichVu.Text.Trim() == "")
                {
                    this.gridViewDsDoiTuong.ActiveFilterString = "";
                    this.gridViewDsDoiTuong.ActiveFilter.Clear();
                }
                else
                {
                    string filter = string.Format("NhomDichVuID = '{0}'", cmbNhomDichVu.Text);
                    this.gridViewDsDoiTuong.ActiveFilterString = filter;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected void FrmSelectDichVu_Load(object sender, EventArgs e)
        {
            // In the designer the form is built without running the database steps below.
            if (DesignMode) return;

            // Runs on every load and makes sure the service table has a CheckRow bit column for
            // the tick grid to bind to.
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE Clinic_DichVu ADD CheckRow bit");
            // Gives rows with no tick value 0, so the "CheckRow = 1" selection and the "CheckRow =
            // true" filter treat them as unticked rather than null.
            CommonLib.RunSQLNonQueryNoShowError("UPDATE Clinic_DichVu SET CheckRow = 0 WHERE CheckRow IS NULL");

            try
            {
                // Fills the hidden group drop-down from Clinic_NhomDichVu, showing Ten and using
                // ID as the value. Its popup lists Ma and Ten.
                cmbNhomDichVu.DataSource = CommonLib.GetDataBySql("SELECT * FROM Clinic_NhomDichVu").DefaultView;
                cmbNhomDichVu.DisplayColumn = "Ten";
                cmbNhomDichVu.ValueColumn = "ID";
                cmbNhomDichVu.PopupWidth = 500;
                cmbNhomDichVu.AddVisibleColumn("Ma", "Mã", 110, DevExpress.Utils.HorzAlignment.Near);
                cmbNhomDichVu.AddVisibleColumn("Ten", "Tên", 130, DevExpress.Utils.HorzAlignment.Center);

                // Runs after the first group list is bound. _TableDichVuSelecting is rebuilt after
                // it, so any result from an earlier use is dropped.
                LoadData();

                // Replaces the field initialiser's table, which has no columns, with one that has
                // DichVuID, so SelectedDichVu can write to that column.
                _TableDichVuSelecting = InitTableDichVuSelected();

                // Paints a whole row pink when its NgayConLai value equals true. The condition is
                // added to the view once, on Load.
                _StyleCondition.Appearance.BackColor = Color.Pink;
                _StyleCondition.Appearance.Options.UseBackColor = true;
                _StyleCondition.Column = gridViewDsDoiTuong.Columns["NgayConLai"];
                _StyleCondition.Condition = FormatConditionEnum.Equal;
                _StyleCondition.Value1 = true;
                _StyleCondition.ApplyToRow = true;
                gridViewDsDoiTuong.FormatConditions.Add(_StyleCondition);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            // Runs even when the try block above failed, so the number formatting is still
            // applied.
            BasicForms.FrmBase.FormatNumberInGridView(gridViewDsDoiTuong);
        }


        /// <summary>
        /// The caller reads it after the dialog closes. Load replaces it, and SelectedDichVu clears
        /// and refills it.
        /// </summary>
        public DataTable _TableDichVuSelecting = new DataTable();
        public DataTable _TableDichVuSelected = null;
        /// <summary>
        /// A DataView source is returned as a copy made by ToTable, so rows read from it carry the
        /// ticks but writing to them does not reach the grid.
        /// </summary>
        DataTable _GridDataSouce { get { if (gridDSDoiTuong.DataSource is DataTable) return gridDSDoiTuong.DataSource as DataTable; else if (gridDSDoiTuong.DataSource is DataView) return (gridDSDoiTuong.DataSource as DataView).ToTable(); else return null; } }
        protected CustomSecurity.Right _Right = CustomSecurity.Right.None;
        /// <summary>
        /// One condition object per form, set up and added to the service view in Load.
        /// </summary>
        StyleFormatCondition _StyleCondition = new StyleFormatCondition();


        /// <summary>
        /// The close is never cancelled, so the form closes once the collection finishes or fails.
        /// </summary>
        private void FrmSelectDichVu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, including the window's close box, collects the ticked rows and sets
            // DialogResult to OK.
            SelectedDichVu(true);
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            SelectedDichVu(false);
        }

        /// <summary>
        /// Fills _TableDichVuSelecting with the ID of every ticked row. The finally block sets
        /// DialogResult to OK even when collecting fails, so the caller always gets OK.
        /// </summary>
        private void SelectedDichVu(bool isCloseEvent)
        {
            try
            {
                // Close raises FormClosing, which runs this same collection first. The rows are
                // then collected again here.
                if (!isCloseEvent) this.Close();
                
                // Clearing first keeps the result from holding each ID twice when this method runs
                // more than once.
                _TableDichVuSelecting.Clear();
                // Select works on the bound table, not on the filtered view, so rows hidden by a
                // group or tick filter are still returned. For example, tick two services in one
                // group, focus another group, and both IDs still come back.
                DataRow[] _Rows = _GridDataSouce.Select(string.Format("CheckRow = 1"));
                if (_Rows.Length > 0)
                {
                    foreach (DataRow r in _Rows)
                    {
                        DataRow _Row = _TableDichVuSelecting.NewRow();
                        // Copies the service's own ID, the same column that LoadData's NOT IN
                        // clause compares on. A table returned here has the DichVuID shape the
                        // constructor expects for dtSelected.
                        _Row["DichVuID"] = CommonLib.ConvertToGuid(r["ID"]);
                        _TableDichVuSelecting.Rows.Add(_Row);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// Narrows the service view to the focused group by setting its filter string. The service
        /// data itself is not reloaded.
        /// </summary>
        private void gridViewNhom_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // A handle with no data row, such as the auto-filter row, gives null and leaves
                // the current filter as it is.
                DataRow row = gridViewNhom.GetDataRow(e.FocusedRowHandle);
                if (row == null) return;
                string value = CommonLib.ConvertToString(row["Ten"]);
                // An empty name or the "all groups" row placed first by LoadData removes the group
                // filter.
                if(value=="" || value == "--TẤT CẢ--")
                {
                    // Assigning or clearing the filter string replaces the whole view filter,
                    // including any text typed in the service grid's auto-filter row.
                    gridViewDsDoiTuong.ActiveFilterString = "";
                    gridViewDsDoiTuong.ActiveFilter.Clear();
                }
                else
                {
                    // For a group with ID g the filter reads "NhomDichVuID = 'g'", matching the
                    // lookup column's stored value.
                    string filter = string.Format("NhomDichVuID = '{0}'", CommonLib.ConvertToGuid(row["ID"]));
                    gridViewDsDoiTuong.ActiveFilterString = filter;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Toggling the box in either direction ends with the all-groups row focused.
        /// </summary>
        private void chkShowSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Focus moves to the "all groups" row first, so its focus-change handler clears any
            // group filter before the tick filter below is set. If that row already has focus, no
            // focus-change event is raised.
            gridViewNhom.FocusedRowHandle = 0;
            if (chkShowSelected.Checked)
            {
                // Shows only ticked rows across all groups. Unticking a row while this filter is
                // on hides that row.
                string filter = string.Format("CheckRow = true");
                gridViewDsDoiTuong.ActiveFilterString = filter;
            }
            else
            {
                // Unticking the box leaves no filter at all, not the group filter that was in
                // place before.
                gridViewDsDoiTuong.ActiveFilterString = "";
                gridViewDsDoiTuong.ActiveFilter.Clear();
            }
        }

        #region Designer

        /// <summary>
        /// Holds the tooltip, bar manager and image collection created in InitializeComponent, and
        /// is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components only when called through Dispose(), then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The group grid and the service grid sit in the split container's two
        /// panels, and both views start read-only. The group drop-down and its label start hidden,
        /// and Load and FormClosing are wired to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectDichVu));
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemDieuKienLocChungTu = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonExportToExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImportFromExcel = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridDSDoiTuong = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsDoiTuong = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbNhomDichVu = new CustomControls.MultiSearchDropDown();
            this.btnSelected = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlNhom = new DevExpress.XtraGrid.GridControl();
            this.gridViewNhom = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkShowSelected = new System.Windows.Forms.CheckBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNhom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNhom)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollectionToolbar;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemDelete,
            this.barButtonItemOpen,
            this.barButtonItemRefresh,
            this.barButtonItemClose,
            this.barStaticItemDieuKienLocChungTu,
            this.barButtonExportToExcel,
            this.barButtonImportFromExcel});
            this.barManager1.MaxItemId = 18;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1008, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 562);
            this.barDockControlBottom.Size = new System.Drawing.Size(1008, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 562);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1008, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 562);
            // 
            // imageCollectionToolbar
            // 
            this.imageCollectionToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionToolbar.ImageStream")));
            this.imageCollectionToolbar.Images.SetKeyName(32, "1284652961_Arzo Icons Icon 96 2.png");
            this.imageCollectionToolbar.Images.SetKeyName(33, "1284652990_Microsoft Office Excel.png");
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "&Thêm";
            this.barButtonItemNew.Hint = "F2";
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.ImageIndex = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "&Xóa";
            this.barButtonItemDelete.Hint = "F8";
            this.barButtonItemDelete.Id = 1;
            this.barButtonItemDelete.ImageIndex = 2;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Mở";
            this.barButtonItemOpen.Hint = "F3";
            this.barButtonItemOpen.Id = 2;
            this.barButtonItemOpen.ImageIndex = 1;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "&Nạp lại";
            this.barButtonItemRefresh.Hint = "F5";
            this.barButtonItemRefresh.Id = 5;
            this.barButtonItemRefresh.ImageIndex = 5;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Đ&óng";
            this.barButtonItemClose.Hint = "Esc";
            this.barButtonItemClose.Id = 10;
            this.barButtonItemClose.ImageIndex = 9;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItemDieuKienLocChungTu
            // 
            this.barStaticItemDieuKienLocChungTu.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.barStaticItemDieuKienLocChungTu.Caption = "Điều kiện lọc chứng từ";
            this.barStaticItemDieuKienLocChungTu.Id = 15;
            this.barStaticItemDieuKienLocChungTu.Name = "barStaticItemDieuKienLocChungTu";
            this.barStaticItemDieuKienLocChungTu.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonExportToExcel
            // 
            this.barButtonExportToExcel.Caption = "Xuất ra Excel";
            this.barButtonExportToExcel.Id = 16;
            this.barButtonExportToExcel.ImageIndex = 33;
            this.barButtonExportToExcel.Name = "barButtonExportToExcel";
            // 
            // barButtonImportFromExcel
            // 
            this.barButtonImportFromExcel.Caption = "Nhập từ Excel";
            this.barButtonImportFromExcel.Id = 17;
            this.barButtonImportFromExcel.ImageIndex = 32;
            this.barButtonImportFromExcel.Name = "barButtonImportFromExcel";
            this.barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridDSDoiTuong
            // 
            this.gridDSDoiTuong.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridDSDoiTuong.Location = new System.Drawing.Point(0, 28);
            this.gridDSDoiTuong.MainView = this.gridViewDsDoiTuong;
            this.gridDSDoiTuong.Name = "gridDSDoiTuong";
            this.gridDSDoiTuong.Size = new System.Drawing.Size(784, 452);
            this.gridDSDoiTuong.TabIndex = 18;
            this.gridDSDoiTuong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsDoiTuong});
            // 
            // gridViewDsDoiTuong
            // 
            this.gridViewDsDoiTuong.GridControl = this.gridDSDoiTuong;
            this.gridViewDsDoiTuong.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsDoiTuong.Name = "gridViewDsDoiTuong";
            this.gridViewDsDoiTuong.OptionsBehavior.Editable = false;
            this.gridViewDsDoiTuong.OptionsCustomization.AllowGroup = false;
            this.gridViewDsDoiTuong.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsDoiTuong.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsDoiTuong.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewDsDoiTuong.OptionsView.ShowFooter = true;
            this.gridViewDsDoiTuong.OptionsView.ShowGroupPanel = false;
            this.gridViewDsDoiTuong.OptionsView.ShowIndicator = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 543);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 10032;
            this.label1.Text = "Tìm theo nhóm dịch vụ";
            this.label1.Visible = false;
            // 
            // cmbNhomDichVu
            // 
            this.cmbNhomDichVu.DataSource = null;
            this.cmbNhomDichVu.DisplayColumn = null;
            this.cmbNhomDichVu.EditValue = null;
            this.cmbNhomDichVu.Location = new System.Drawing.Point(132, 539);
            this.cmbNhomDichVu.Name = "cmbNhomDichVu";
            this.cmbNhomDichVu.PopupHeight = 293;
            this.cmbNhomDichVu.PopupWidth = 328;
            this.cmbNhomDichVu.SearchWithNumber = true;
            this.cmbNhomDichVu.ShouldSkipChangingEnterToTab = false;
            this.cmbNhomDichVu.ShowAddButton = false;
            this.cmbNhomDichVu.Size = new System.Drawing.Size(268, 20);
            this.cmbNhomDichVu.SortColumn = "";
            this.cmbNhomDichVu.TabIndex = 10033;
            this.cmbNhomDichVu.TabStop = false;
            this.cmbNhomDichVu.ValueColumn = null;
            this.cmbNhomDichVu.Visible = false;
            this.cmbNhomDichVu.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNhomDichVu_EditValueChanged);
            // 
            // btnSelected
            // 
            this.btnSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelected.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnSelected.Appearance.Options.UseFont = true;
            this.btnSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnSelected.Image")));
            this.btnSelected.Location = new System.Drawing.Point(873, 517);
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new System.Drawing.Size(131, 38);
            this.btnSelected.TabIndex = 10038;
            this.btnSelected.TabStop = false;
            this.btnSelected.Text = "&Chọn";
            this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(7, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(548, 16);
            this.labelControl1.TabIndex = 10043;
            this.labelControl1.Text = "Các dịch vụ đã chọn sẽ không hiển thị nữa, để tránh 1 dịch vụ được chỉ định nhiều lần";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(7, 31);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labelControl2);
            this.splitContainer1.Panel1.Controls.Add(this.gridControlNhom);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.chkShowSelected);
            this.splitContainer1.Panel2.Controls.Add(this.labelControl3);
            this.splitContainer1.Panel2.Controls.Add(this.gridDSDoiTuong);
            this.splitContainer1.Size = new System.Drawing.Size(997, 480);
            this.splitContainer1.SplitterDistance = 209;
            this.splitContainer1.TabIndex = 10048;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Location = new System.Drawing.Point(0, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(145, 16);
            this.labelControl2.TabIndex = 10044;
            this.labelControl2.Text = "Lọc theo Nhóm dịch vụ";
            // 
            // gridControlNhom
            // 
            this.gridControlNhom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControlNhom.Location = new System.Drawing.Point(0, 28);
            this.gridControlNhom.MainView = this.gridViewNhom;
            this.gridControlNhom.Name = "gridControlNhom";
            this.gridControlNhom.Size = new System.Drawing.Size(209, 452);
            this.gridControlNhom.TabIndex = 19;
            this.gridControlNhom.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNhom});
            // 
            // gridViewNhom
            // 
            this.gridViewNhom.GridControl = this.gridControlNhom;
            this.gridViewNhom.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewNhom.Name = "gridViewNhom";
            this.gridViewNhom.OptionsBehavior.Editable = false;
            this.gridViewNhom.OptionsCustomization.AllowGroup = false;
            this.gridViewNhom.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewNhom.OptionsView.ShowAutoFilterRow = true;
            this.gridViewNhom.OptionsView.ShowFooter = true;
            this.gridViewNhom.OptionsView.ShowGroupPanel = false;
            this.gridViewNhom.OptionsView.ShowIndicator = false;
            this.gridViewNhom.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewNhom_FocusedRowChanged);
            // 
            // chkShowSelected
            // 
            this.chkShowSelected.AutoSize = true;
            this.chkShowSelected.Location = new System.Drawing.Point(3, 54);
            this.chkShowSelected.Name = "chkShowSelected";
            this.chkShowSelected.Size = new System.Drawing.Size(118, 17);
            this.chkShowSelected.TabIndex = 10053;
            this.chkShowSelected.Text = "Lọc các DV đã chọn";
            this.chkShowSelected.UseVisualStyleBackColor = true;
            this.chkShowSelected.CheckedChanged += new System.EventHandler(this.chkShowSelected_CheckedChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl3.Location = new System.Drawing.Point(359, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(109, 16);
            this.labelControl3.TabIndex = 10045;
            this.labelControl3.Text = "Lựa chọn dịch vụ";
            // 
            // FrmSelectDichVu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnSelected);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbNhomDichVu);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmSelectDichVu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chọn dịch vụ nhanh";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectDichVu_FormClosing);
            this.Load += new System.EventHandler(this.FrmSelectDichVu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlNhom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNhom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.ToolTip toolTipShortCut;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.Utils.ImageCollection imageCollectionToolbar;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDieuKienLocChungTu;
        private DevExpress.XtraBars.BarButtonItem barButtonExportToExcel;
        /// <summary>
        /// Public, like the group grid and the drop-down. Its main view is gridViewDsDoiTuong, the
        /// view that every filter in this form is set on.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridDSDoiTuong;
        public DevExpress.XtraBars.BarButtonItem barButtonImportFromExcel;
        public DevExpress.XtraEditors.LabelControl label1;
        public CustomControls.MultiSearchDropDown cmbNhomDichVu;
        protected DevExpress.XtraEditors.SimpleButton btnSelected;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        protected DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraGrid.GridControl gridControlNhom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNhom;
        protected DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDsDoiTuong;
        /// <summary>
        /// Its CheckedChanged handler switches the service view between a tick filter and no
        /// filter.
        /// </summary>
        private System.Windows.Forms.CheckBox chkShowSelected;

        #endregion
    }
}
