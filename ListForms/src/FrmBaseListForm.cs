/*
 * Base window for list screens: a toolbar and a read-only grid whose create, edit, delete, reload
 * and import actions are virtual hooks that derived forms fill in. On load it reads the current
 * user's rights for the form's Name, enables the toolbar buttons from them and calls LoadData.
 * Keyboard shortcuts and grid double-click check the same rights before calling the hooks. Each
 * entry point passes exceptions to FrmExceptionNotifier.ShowAndLog, so one failed action does not
 * close the form. Export writes the grid to an .xls file when it has a data source and otherwise
 * raises ExportExcel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using CustomSecurity;
using System.Data.SqlClient;
using System.Data.OleDb;
using Lists;

namespace ListForms
{
    public partial class FrmBaseListForm : BasicForms.FrmBase
    {
        /// <summary>
        /// Flag set from CustomSecurity that stays None until the Load handler fills it, so
        /// shortcuts pressed before Load do nothing. Each check masks one flag; for example (Edit |
        /// View) &amp; Edit is non-zero, so F2 is allowed.
        /// </summary>
        protected Right _Right = CustomSecurity.Right.None;

        /// <summary>
        /// Slip type and date range of the clinic lists. The dates start empty, so a list shows
        /// every slip of its type until a bound is set; _OrderBy, when not empty, is the SQL
        /// ORDER BY that replaces the grid's own sort.
        /// </summary>
        protected LoaiPhieu _LoaiPhieu = null;
        protected GeneralLibs.NullableDate _TuNgay = new GeneralLibs.NullableDate();
        protected GeneralLibs.NullableDate _DenNgay = new GeneralLibs.NullableDate();
        protected string _OrderBy = "";

        public FrmBaseListForm()
        {
            InitializeComponent();
            // InitGridColumns is virtual, so a derived override runs here before the derived
            // constructor body. It can use gridViewDsDoiTuong because InitializeComponent has
            // already created it. The filter loop comes after it, so every column it adds gets the
            // Contains condition.
            InitGridColumns();
            foreach (GridColumn gridCol in gridViewDsDoiTuong.Columns)
                gridCol.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            BasicForms.FrmBase.FormatNumberInGridView(gridViewDsDoiTuong);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        this.Close();
                        break;
                    case Keys.F2:
                        // F2 and Ctrl+N both create, and Return and F3 both edit; each is gated on
                        // the Edit flag.
                        if ((_Right & CustomSecurity.Right.Edit) > 0)
                            this.CreateNew();
                        break;
                    case Keys.Return:
                    case Keys.F3:
                        if ((_Right & CustomSecurity.Right.Edit) > 0)
                            this.Edit();
                        break;
                    case Keys.F5:
                        if ((_Right & CustomSecurity.Right.View) > 0)
                            this.LoadData();
                        break;
                    case Keys.F8:
                    case Keys.Delete:
                        // F8 deletes whenever the Delete right is set. The Delete key does so only
                        // when no cell editor is open and focus is not on the auto-filter row, so
                        // pressing Delete while typing a filter does not remove a record.
                        if ((_Right & CustomSecurity.Right.DELETE) > 0 && (keyData == Keys.F8 || (!gridViewDsDoiTuong.IsEditing
                            && gridViewDsDoiTuong.FocusedRowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)))
                            this.Delete();
                        break;
                    case Keys.Control | Keys.N: //Insert
                        if ((_Right & CustomSecurity.Right.Edit) > 0)
                            this.CreateNew();
                        return true;
                    case Keys.Control | Keys.Q:
                        this.Close();
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                // Errors from a hook are shown and logged here, and the key is then still passed
                // to the base handler.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected void lvChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.Edit) > 0)
                    this.Edit();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        protected void FrmBaseListForm_Load(object sender, EventArgs e)
        {
            //Nếu là desgin view
            if (this.DesignMode) return;

            try
            {
                // Rights are keyed by Name, which a derived designer overwrites with its own form
                // name, so each list screen gets its own rights.
                _Right = CustomSecurity.User.CurUser.GetRight(this.Name);
                this.barButtonItemNew.Enabled = ((_Right & CustomSecurity.Right.Edit) > 0);
                this.barButtonItemOpen.Enabled = ((_Right & CustomSecurity.Right.Edit) > 0);
                this.barButtonItemDelete.Enabled = ((_Right & CustomSecurity.Right.DELETE) > 0);
                this.barButtonItemRefresh.Enabled = ((_Right & CustomSecurity.Right.View) > 0);

                // The toolbar handlers below call the hooks without checking rights; they rely on
                // the Enabled states set just above.
                this.LoadData();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public virtual void InitGridColumns()
        {
        }

        /// <summary>
        /// Derived forms override this to fill the grid; the override in FrmDanhMucTinhTP does not
        /// call this base version.
        /// </summary>
        public virtual void LoadData()
        {
            DanhMucDoiTuong.ReloadAllDanhMuc();
        }

        public virtual void CreateNew()
        {
        }
        protected virtual void Edit()
        {
        }
        protected virtual void Delete()
        {
        }
        protected virtual void LoadFromDB()
        {
        }

        private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.CreateNew();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.Edit();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.Delete();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.LoadData();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Closing from the toolbar returns OK to a caller that used ShowDialog, whereas
                // Esc and Ctrl+Q close without setting it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Applies the same Edit check as the shortcuts, because double-click reaches Edit
        /// directly.
        /// </summary>
        private void gridDSDoiTuong_DoubleClick(object sender, EventArgs e)
        {
            if ((_Right & CustomSecurity.Right.Edit) > 0)
                this.Edit();
        }

        private void gridDSDoiTuong_Click(object sender, EventArgs e)
        {
        }

        private void barButtonExportToExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {                
                // When the grid has no DataSource there is nothing to export from it, so the work
                // goes to whatever ExportExcel subscriber a derived or owning form attached.
                if(gridDSDoiTuong.DataSource != null)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Title = "Chọn tên file excel để xuất (*.xls)...";
                    saveFileDialog.Filter = "Excel file|*.xls";

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        BasicForms.FrmProgressBar.StartShowProgress();
                        gridDSDoiTuong.ExportToXls(saveFileDialog.FileName);
                    }
                }
                else
                {
                    this.ExportExcel();
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            // Placed outside the try so the progress display is finished on every path, including
            // a cancelled dialog or an exception.
            BasicForms.FrmProgressBar.FinishShowProgress();
        }

        private void barButtonImportFromExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The designer hides the import button (Visibility Never), so a derived form has to
            // show it before this hook can be reached by mouse.
            this.ImportFromExcel();
        }

        protected virtual void ImportFromExcel()
        {
        }

        /// <summary>
        /// Raised by the export button when the grid has no DataSource.
        /// </summary>
        public delegate void OnExportExcel();
        public event OnExportExcel ExportExcel;
    }
}
