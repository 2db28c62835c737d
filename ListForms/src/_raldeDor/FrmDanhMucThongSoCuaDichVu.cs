/*
 * A list form that shows the service-parameter catalog in a DevExpress grid grouped by service,
 * opens an edit form to create or change an entry, and deletes the selected entry after
 * confirmation. The constructor subscribes to the catalog singleton's Change event, which rebinds
 * the grid through LoadData, and Dispose removes that handler. When an edit form closes with OK,
 * the catalog is reloaded from the database. Delete writes a usage-log entry after the row is
 * removed and turns database errors into CustomException.
 */
using System;
using System.Data;
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

using GeneralLibs;
using Lists;


using System.Windows.Forms;
using BasicForms;
using System.Data.SqlClient;

namespace ListForms._raldeDor
{
    public class FrmDanhMucThongSoCuaDichVu : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucThongSoCuaDichVu()
        {
            InitializeComponent();
            // The singleton keeps a reference to this form through this handler until Dispose
            // removes it, so the subscription and the removal must stay paired.
            DanhMucThongSoCuaDichVu.Instance.Change += Instance_Change;
        }
        void Instance_Change()
        {
            LoadData();
        }
        public override void InitGridColumns()
        {
            // Running counter that gives each column its VisibleIndex, so the on-screen order
            // follows the order of the blocks below, not the AddRange order.
            int _iCols = 0;
            GridColumn colMa = new GridColumn {
                Caption = "Mã", 
                FieldName = "Ma", 
                Name = "colMa",
                Width = 45};
            colMa.Visible = true;
            colMa.VisibleIndex = _iCols;
            _iCols++;
            // Counting the Ma field gives the total number of rows in the grid footer.
            colMa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            colMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            DevExpress.XtraEditors.Controls.LookUpColumnInfo LookUpColumnInfo
               = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tên", 20);

            // The lookup editor stores the row's DichVuID but shows the matching Ten from the
            // service catalog, matching on its ID column.
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit
                = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemLookUpEdit.Columns.Add(LookUpColumnInfo);
            repositoryItemLookUpEdit.ValueMember = "ID";
            repositoryItemLookUpEdit.DisplayMember = "Ten";
            repositoryItemLookUpEdit.DataSource = DanhMucDichVu.Instance.DataView;

            GridColumn colDichVu = new GridColumn {
                Caption = "Dịch vụ", 
                FieldName = "DichVuID", 
                Name = "colDichVu",
                ColumnEdit = repositoryItemLookUpEdit };
            colDichVu.Visible = true;
            colDichVu.VisibleIndex = _iCols;
            _iCols++;
            colDichVu.Width = 100;
            colDichVu.VisibleIndex = _iCols;
            _iCols++;
            // Filtering on display text lets the user filter by the visible service name instead
            // of the stored ID value.
            colDichVu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            GridColumn colTen = new GridColumn {
                Caption = "Tên thông số", 
                FieldName = "Ten", 
                Name = "colTen",
                Width = 200
            };
            colTen.Visible = true;
            colTen.VisibleIndex = _iCols;
            _iCols++;

            GridColumn colChiSoMacDinh = new GridColumn {
                Caption = "Chỉ số thông thường", 
                FieldName = "ChiSoMacDinh", 
                Name = "colChiSoMacDinh",
                Width = 100
            };
            colChiSoMacDinh.Visible = true;
            colChiSoMacDinh.VisibleIndex = _iCols;
            _iCols++;

            GridColumn colMoTa = new GridColumn {
                Caption = "Kết luận mặc định (khi tạo phiếu Cận lâm sàng)", 
                FieldName = "MoTa", 
                Name = "colMoTa",
                Width = 300};
            colMoTa.Visible = true;
            colMoTa.VisibleIndex = _iCols;
            _iCols++;

            gridViewDsDoiTuong.OptionsView.ShowGroupPanel = true;
            gridViewDsDoiTuong.OptionsCustomization.AllowGroup = true;
            gridViewDsDoiTuong.OptionsBehavior.AutoExpandAllGroups = true;
            // Rows are grouped by service, and groups are sorted by service in ascending order.
            colDichVu.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            colDichVu.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            colDichVu.Group();
            // Clearing first leaves this per-group row count as the only group summary.
            gridViewDsDoiTuong.GroupSummary.Clear();
            gridViewDsDoiTuong.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
            DevExpress.XtraGrid.GridGroupSummaryItem item1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
            item1.FieldName = "Ma";
            item1.SummaryType = DevExpress.Data.SummaryItemType.Count;
            item1.DisplayFormat = " (Tổng số ={0:### ### ### ###})";
            // The tag is set here but not read anywhere in this form.
            item1.Tag = "GiaTri";
            gridViewDsDoiTuong.GroupSummary.Add(item1);

            gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                    colMa,
                    colTen,
                    colDichVu,
                    colChiSoMacDinh,
                    colMoTa});

        }
        public override void LoadData()
        {
            try
            {
                // Binds to the catalog's shared DataView, so any reload of the catalog shows up in
                // the grid; any exception here is ignored silently.
                gridDSDoiTuong.DataSource = DanhMucThongSoCuaDichVu.Instance.DataView;
            }
            catch { }
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null opens the edit form with an empty record, which creates a new
                // entry.
                FrmEditThongSoCuaDichVu frm = new FrmEditThongSoCuaDichVu(null);
                frm.FormClosed += (object sender2, FormClosedEventArgs e2) =>
                {
                    try
                    {
                        // The catalog is reloaded only when the user confirmed with OK; a
                        // cancelled form leaves the data unchanged.
                        if (frm.DialogResult == DialogResult.OK)
                            DanhMucThongSoCuaDichVu.Instance.LoadFromDB();
                    }
                    catch (Exception exc)
                    {
                        BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
                    }
                };
                CommonLib.ShowToFront(frm);
            }
            catch { }
        }

        protected override void Edit()
        {
            try
            {
                int[] _selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (_selectedRows != null && _selectedRows.Length > 0)
                {
                    // Only the first selected row is used. A negative handle in a DevExpress grid
                    // is a group row, which has no record to edit, so the method returns.
                    int irow = _selectedRows[0];
                    if (irow < 0) return;
                    object objrow = gridViewDsDoiTuong.GetRow(irow);
                    if (objrow != null && objrow is DataRowView)
                    {
                        // The ID is read from the first column of the bound row and cast to Guid;
                        // if that column holds any other type, the cast throws and the outer catch
                        // ignores it.
                        Guid ID = (Guid)((DataRowView)objrow)[0];
                        // The edit form receives the catalog object found by ID, which may be null
                        // if the ID is no longer in the catalog.
                        FrmEditThongSoCuaDichVu frm = new FrmEditThongSoCuaDichVu(Lists.DanhMucThongSoCuaDichVu.Instance.GetByID(ID));
                        frm.FormClosed += (object sender2, FormClosedEventArgs e2) =>
                        {
                            try
                            {
                                if (frm.DialogResult == DialogResult.OK)
                                    DanhMucThongSoCuaDichVu.Instance.LoadFromDB();
                            }
                            catch (Exception exc)
                            {
                                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
                            }
                        };
                        CommonLib.ShowToFront(frm);
                    }
                }
            }
            catch (Exception) { }
        }

        protected override void Delete()
        {
            try
            {
                int[] _selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (_selectedRows != null && _selectedRows.Length > 0)
                {
                    // Only the first selected row is taken for deletion.
                    int irow = _selectedRows[0];

                    object objrow = gridViewDsDoiTuong.GetRow(irow);
                    if (objrow != null && objrow is DataRowView)
                    {
                        Guid ID = (Guid)((DataRowView)objrow)[0];
                        ThongSoCuaDichVu mdc = Lists.DanhMucThongSoCuaDichVu.Instance.GetByID(ID);
                        if (mdc != null)
                        {
                            // Answering No leaves the record in place; only Yes goes on to the
                            // delete.
                            if (System.Windows.Forms.MessageBox.Show("Bạn có thực sự muốn xóa thông số dịch vụ", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            // The log text is built from the record's code and name before
                            // DeleteFromDB runs.
                            string nhatKySuDung = string.Format("Thông số của dịch vụ: {0} - {1}", mdc.Ma, mdc.Ten);
                            mdc.DeleteFromDB();
                            // The log entry is written only if DeleteFromDB returns without
                            // throwing.
                            NhatKySuDung.Insert2DB("Xóa", nhatKySuDung);
                        }
                    }
                }
            }
            catch (SqlException exp)
            {
                // SQL errors are turned into a CustomException whose message comes from
                // GetSqlExceptionMessage and are passed on to the caller.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                // A CustomException is rethrown as it is. Any other exception is replaced by a
                // plain Exception that keeps only the message.
                if (exp is CustomException) throw exp;
                throw new Exception(exp.Message);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhMucThongSoCuaDichVu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Name = "FrmDanhMucThongSoCuaDichVu";
            this.Text = "Danh mục thông số dịch vụ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            // Removing the Change handler here stops the singleton from calling LoadData on a
            // disposed form.
            if (disposing)
                DanhMucThongSoCuaDichVu.Instance.Change -= Instance_Change;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
