/*
 * Shows the warehouse (Kho) catalogue in a grid on top of FrmBaseListForm. LoadData binds the grid
 * to DanhMucKho.GetAll().DataView, and the constructor subscribes to DanhMucKho.Instance.Change so
 * that each change notification reloads the grid. CreateNew and Edit open FrmEditKho, either empty
 * or with a Kho looked up by the selected row's ID, and Delete removes the selected Kho after a
 * confirmation. ImportFromExcel reads spreadsheet rows through Excel interop and inserts
 * warehouses whose code is not yet in the catalogue. LoadData, CreateNew and Edit swallow all
 * errors silently.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using CustomSecurity;
using Excel = Microsoft.Office.Interop.Excel;
using MessageBox = System.Windows.Forms.MessageBox;

namespace ListForms
{
    public partial class FrmDanhMucKho : FrmBaseListForm
    {
        #region Constructors

        public FrmDanhMucKho()
        {
            InitializeComponent();
            DanhMucKho.Instance.Change += Instance_Change;
            // The singleton's Change event would otherwise keep a reference to this form and keep
            // calling LoadData after the form is disposed.
            this.Disposed += delegate { DanhMucKho.Instance.Change -= Instance_Change; };
            barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        /// <summary>
        /// Reloads the whole list rather than patching individual rows.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        #endregion

        #region Public Methods

        public override void InitGridColumns()
        {
            GridColumn columnMa = new GridColumn();
            columnMa.Caption = "Mã";
            columnMa.FieldName = "Ma";
            columnMa.Name = "colMa";
            columnMa.Visible = true;
            columnMa.VisibleIndex = 0;
            GridColumn columnTen = new GridColumn();
            columnTen.Caption = "Tên";
            columnTen.FieldName = "Ten";
            columnTen.Name = "colTen";
            columnTen.Visible = true;
            columnTen.VisibleIndex = 1;
            GridColumn columnDiaChi = new GridColumn();
            columnDiaChi.Caption = "Địa chỉ";
            columnDiaChi.FieldName = "DiaChi";
            columnDiaChi.Name = "colDiaChi";
            columnDiaChi.Visible = true;
            columnDiaChi.VisibleIndex = 2;
            // Each FieldName must match a column name in the DataView bound by LoadData, or that
            // column shows empty.
            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { columnMa, columnTen, columnDiaChi });
        }

        public override void LoadData()
        {
            try
            {
                // If GetAll throws, the previous DataSource stays in place and no message is
                // shown.
                gridDSDoiTuong.DataSource=DanhMucKho.GetAll().DataView;
            }
            catch
            {}
        }

        public override void CreateNew()
        {
            try
            {
                // Does nothing unless LoadData has already bound a DataView.
                if (gridDSDoiTuong.DataSource is DataView)
                {
                    int count=0;
                    try
                    {
                        count = (gridDSDoiTuong.DataSource as DataView).Count;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    // A negative limit means unlimited. Otherwise creation is blocked once the
                    // listed row count reaches the limit; for example, a limit of 5 with 5 rows
                    // shows the message.
                    if (Config.NumberOfKhoLimit>=0 && Config.NumberOfKhoLimit <= count)
                    {
                        MessageBox.Show("Số lượng kho đã bị giới hạn. Hãy liên hệ với Đơn vị cung cấp phần mềm để được tư vấn");
                        return;
                    }
                    // Passing null opens the editor for a new warehouse.
                    FrmEditKho form = new FrmEditKho(null);
                    form.ShowDialog();
                }
            }
            catch
            {}
        }

        protected override void Edit()
        {
            try
            {
                int[] selectedRows =gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    // Only the first selected row is used, even when several are selected.
                    int index = selectedRows[0];
                    object row = gridViewDsDoiTuong.GetRow(index);
                    if (row != null && row is DataRowView)
                    {
                        // The Kho is fetched from the singleton by its key so the editor works on
                        // a catalogue object, not on the grid row.
                        Guid id = (Guid)(row as DataRowView)["ID"];
                        Kho item = DanhMucKho.Instance.GetByID(id);
                        FrmEditKho form = new FrmEditKho(item);
                        form.ShowDialog();
                    }
                }
            }
            catch
            {}
        }

        protected override void Delete()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    int index = selectedRows[0];
                    object row = gridViewDsDoiTuong.GetRow(index);
                    if (row != null && row is DataRowView)
                    {
                        // The key is read by position, so the view's first column must hold the
                        // Guid ID. Any other type throws an InvalidCastException, which the catch
                        // below rewraps as a plain Exception.
                        Guid id = (Guid) (row as DataRowView)[0];
                        Kho kho = DanhMucKho.Instance.GetByID(id);
                        if (kho != null)
                        {
                            // Answering No returns before any database call is made.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa kho", "Xác nhận", MessageBoxButtons.YesNo) ==
                                DialogResult.No)
                                return;
                            kho.DeleteFromDB();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Turns database errors into a CustomException whose message comes from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged, while any other exception is
                // replaced by a new Exception carrying only its message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        protected override void ImportFromExcel()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // Accepts both .xlsx and .xls workbooks.
                openFileDialog.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;
                    //Lay du lieu tu file excel
                    Excel.Application excelApp = new Excel.Application();
                    Excel.Workbook wBook = null;
                    try
                    {
                    // The third argument opens the workbook read-only.
                    wBook = excelApp.Workbooks.Open(filename, 0, true, 5, "", "", true,
                        Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Excel.Worksheet wSheet = (Excel.Worksheet)wBook.ActiveSheet;
                    // Cells[i, j] below is 1-based and relative to the top-left cell of this used
                    // range.
                    Excel.Range cellRange = wSheet.UsedRange;
                    FrmProgressBar.StartShowProgress();
                    #region Xu ly du lieu tu file
                    // Sheets with fewer than three used columns are skipped entirely.
                    if (cellRange.Columns.Count >= 3)
                    {

                        #region Nhap DM kho
                        // Counts inserted rows for the progress text, starting at 1.
                        int count = 1;
                        //Bo qua dong dau tien, vi la tieu de cua bang
                        for (int i = 2; i <= cellRange.Rows.Count; i++)
                        {
                            try
                            {
                                string ma = "";
                                string ten = "";
                                string diachi = "";
                                Kho.ThuocTinhKho thuocTinh = default(Kho.ThuocTinhKho);
                                #region Lay gia tri
                                try
                                {
                                    // Expected layout: column 2 holds the code, 3 the name, 4 the
                                    // address, and 5 an integer ThuocTinh. All four reads share
                                    // one try block, so a blank cell (null Value2) stops the reads
                                    // there and leaves the remaining fields at their defaults. For
                                    // example, a blank address leaves thuocTinh at 0, and that row
                                    // is then skipped.
                                    ma = (cellRange.Cells[i, 2] as Excel.Range).Value2.ToString();
                                    ten = (cellRange.Cells[i, 3] as Excel.Range).Value2.ToString();
                                    diachi = (cellRange.Cells[i, 4] as Excel.Range).Value2.ToString();
                                    thuocTinh = (Kho.ThuocTinhKho)Convert.ToInt32((cellRange.Cells[i, 5] as Excel.Range).Value2.ToString());
                                }
                                catch (Exception)
                                {
                                }
                                #endregion

                                Kho dm = DanhMucKho.Instance.GetByProperty("Ma", ma);
                                // Inserts only when the code is new, non-empty and has a non-zero
                                // ThuocTinh. Rows whose code already exists are neither updated
                                // nor counted.
                                if (dm == null && ma != "" && thuocTinh != 0)
                                {
                                    dm = (Kho)DanhMucKho.Instance.NewDoiTuong();
                                    dm.Ma = ma;
                                    dm.Ten = ten;
                                    dm.DiaChi = diachi;
                                    dm.ThuocTinh = thuocTinh;
                                    dm.InsertToDB();
                                    FrmProgressBar.Status = "Đã xử lý " + count + " nhóm thuốc ";
                                    count++;
                                }
                            }
                            catch (SqlException ex)
                            {
                                // A database error on any row aborts the whole loop. Rows inserted
                                // before it stay in the database, and the outer catch reports the
                                // error.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException)
                                    throw ex;
                                throw new Exception(ex.Message);
                            }
                        }
                        #endregion
                    }
                    #endregion
                    }
                    finally
                    {
                        //Giai phong tai nguyen
                        if (wBook != null)
                            wBook.Close(false, filename, true);
                        // Placed in finally so the Excel process is closed even when reading
                        // fails. The workbook is closed without saving.
                        excelApp.Quit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every import error ends here and is shown and logged instead of being
                // propagated.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            // Runs whether the import succeeded, failed or was cancelled in the file dialog.
            FrmProgressBar.FinishShowProgress();
        }

        #endregion
    }
}
