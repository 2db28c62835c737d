/*
 * Lists the Benh catalogue held by DanhMucBenh.Instance in a grid and adds create, edit, delete
 * and Excel import to the base list form. The grid is bound to the catalogue's shared DataView.
 * The constructor subscribes to the catalogue's Change event so that each change rebinds the grid,
 * and Dispose removes that handler. Create and import call LoadFromDB afterwards to refresh the
 * catalogue, while edit and delete look up the selected Benh by its Guid and pass it to the editor
 * or to DeleteFromDB. Import reads rows from an Excel workbook through Office interop and writes
 * inserts or updates through one SqlCommand bound to a single transaction, which is committed
 * after the last row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using Lists;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Office.Interop.Excel;
using DataColumn = System.Data.DataColumn;
using System.Data.SqlClient;
using GeneralLibs;
using System.Runtime.InteropServices;

namespace ListForms._raldeDor
{
    public class FrmDanhMucBenh : ListForms.FrmBaseListForm
    {
        /// <summary>
        /// Designer container that Dispose releases; InitializeComponent adds nothing to it, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucBenh()
        {
            InitializeComponent();
            // Every Change raised by DanhMucBenh.Instance reloads this grid for as long as the
            // handler stays attached.
            DanhMucBenh.Instance.Change += Instance_Change;
        }

        /// <summary>
        /// Rebinds the grid to the catalogue's current DataView each time the catalogue reports a
        /// change.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        #region Overrides
        /// <summary>
        /// Khởi tạo các cột trên lưới
        /// </summary>
        public override void InitGridColumns()
        {
            // Incremented as each column is built, so Ma, Ten and MoTa get visible positions 0, 1
            // and 2 in that order.
            int visibleIndex = 0;
            GridColumn colMa = new GridColumn()
            {
                Caption = "Mã",
                FieldName = "Ma",
                Name = "colMa",
                Width = 45,
                Visible = true,
                VisibleIndex = visibleIndex++
            };

            GridColumn colTen = new GridColumn()
            {
                Caption = "Tên",
                FieldName = "Ten",
                Name = "colTen",
                SortIndex = 1,
                Width = 110,
                Visible = true,
                VisibleIndex = visibleIndex++
            };

            GridColumn colMoTa = new GridColumn()
            {
                Caption = "Mô tả",
                FieldName = "MoTa",
                Name = "colMoTa",
                Width = 100,
                Visible = true,
                VisibleIndex = visibleIndex++
            };
            // The footer under the Ma column shows a count of the grid's rows, formatted with the
            // given pattern.
            colMa.SummaryItem.SummaryType = SummaryItemType.Count;
            colMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            // Each FieldName must match a column of the DataView bound in LoadData, or that grid
            // column shows no values.
            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colMa, colTen, colMoTa });
        }

        public override void LoadData()
        {
            try
            {
                // Binds the grid directly to the catalogue's shared DataView, so the grid shows
                // whatever that view holds; any exception is swallowed and the grid keeps its
                // previous source.
                gridDSDoiTuong.DataSource = DanhMucBenh.Instance.DataView;
            }
            catch {  }
        }

        public override void CreateNew()
        {
            try
            {
                // The editor receives null instead of an existing Benh, and only an OK result
                // reloads the catalogue from the database.
                FrmEditBenh form = new FrmEditBenh(null);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    DanhMucBenh.Instance.LoadFromDB();
                }
            }
            catch {  }
        }

        protected override void Edit()
        {
            try
            {
                // Only the first selected row is used, even when several are selected; an empty
                // selection makes the method do nothing.
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length != 0)
                {
                    int rowHandler;
                    object row;
                    rowHandler = selectedRows[0];
                    row = gridViewDsDoiTuong.GetRow(rowHandler);
                    if (row != null && row is DataRowView)
                    {
                        // The first field of the bound row must hold the item's Guid. Any other
                        // type makes the cast throw, and the empty catch then drops the edit
                        // without a message.
                        Guid id = (Guid)((DataRowView)row)[0];
                        FrmEditBenh form = new FrmEditBenh(DanhMucBenh.Instance.GetByID(id));
                        // The dialog result is ignored, and unlike CreateNew this method requests
                        // no reload.
                        form.ShowDialog();
                    }
                }
            }
            catch (Exception) { }
        }

        protected override void Delete()
        {
            try
            {
                int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length != 0)
                {
                    int rowHandler;
                    object row;
                    rowHandler = selectedRows[0];                  
                    row = gridViewDsDoiTuong.GetRow(rowHandler);
                    if (row != null && row is DataRowView)
                    {                       
                        Guid id = (Guid)((DataRowView)row)[0];
                        // Resolves the Guid back to the catalogue's Benh object. If no object is
                        // found, nothing is deleted and no question is asked.
                        Benh benh = DanhMucBenh.Instance.GetByID(id);
                        if (benh != null)
                        {
                            // Answering No leaves the item untouched; only Yes reaches
                            // DeleteFromDB.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa bệnh", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            benh.DeleteFromDB();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // A SQL error is turned into a CustomException whose text comes from
                // GetSqlExceptionMessage, so the caller sees that message instead of the raw SQL
                // error.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception ex)
            {
                // A CustomException passes through unchanged. Any other error is rethrown as a
                // plain Exception that carries only the original message, so the caller loses its
                // type and stack trace.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        private void FrmDanhMucBenh_Load(object sender, EventArgs e)
        {
            // Shows the Excel import bar button on this form.
            barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        protected override void ImportFromExcel()
        {
            // The connection and transaction are opened before the file dialog appears. Even a
            // cancelled dialog therefore passes through the finally block, which closes the
            // connection, hides the progress bar and reloads the catalogue.
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tran = null;
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                tran = cn.BeginTransaction();

                // Every InsertToDB and UpdateToDB call below receives this same command, so all
                // rows of one file share the single transaction committed after the loop.
                cmd.Transaction = tran;
                OpenFileDialog filedialog = new OpenFileDialog();
                filedialog.Filter = "Excel file|*.xlsx;*.xls";
                if (filedialog.ShowDialog() == DialogResult.OK)
                {
                    string path = filedialog.FileName;
                    //Excel
                    var excel = new Microsoft.Office.Interop.Excel.Application();
                    // Opens the chosen file read-only; the active sheet's UsedRange determines
                    // which rows and columns are read.
                    Workbook excelWb = excel.Workbooks.Open(path, 0, true, 5, "", "", true, XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Worksheet excelSheet = (Worksheet)excelWb.ActiveSheet;
                    Range excelRange = excelSheet.UsedRange;

                    FrmProgressBar.StartShowProgress();
                    if (excelRange.Columns.Count >= 3)//Đủ 3 cột bắt đầu đọc
                    {
                        Hashtable lvPhongBanHash = new Hashtable();
                        int idxmaDv = 1;
                        // Nothing resets this counter when a row holds data. It therefore counts
                        // all blank rows seen so far, not a consecutive run.
                        int RowSkip = 0; //Dùng để đếm số dòng không có dữ liệu
                        // Reading starts at row 2 of the used range, so the range's first row is
                        // treated as a header and never imported.
                        for (int RowIndex = 2; RowIndex <= excelRange.Rows.Count; RowIndex++)
                        {
                            try
                            {
                                string ma = "";
                                string ten = "";
                                string moTa = "";

                                try
                                {
                                    // Cells are addressed relative to the used range, so its first
                                    // column is skipped and columns 2, 3 and 4 give Ma, Ten and
                                    // MoTa. An empty cell has a null Value2, which makes ToString
                                    // throw, and the catch leaves the field as an empty string;
                                    // the same holds for the two fields below.
                                    ma = (excelRange.Cells[RowIndex, 2] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim();
                                }
                                catch (Exception) { }

                                try
                                {
                                    ten = (excelRange.Cells[RowIndex, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim();
                                }
                                catch (Exception) { }

                                try
                                {
                                    moTa = (excelRange.Cells[RowIndex, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim();
                                }
                                catch (Exception) { }

                                Benh benh = null;

                                // Once more than 20 blank rows have been counted, the question
                                // appears before every later row, including rows that hold data.
                                // Example: after the 21st blank row, answering Yes breaks out of
                                // the loop, and the Commit below still runs, saving every row read
                                // so far.
                                if (RowSkip > 20)
                                {
                                    if (MessageBox.Show("Bạn có muốn dừng đọc file excel do quá 20 dòng không có dữ liệu? ", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // Answering No processes the row the same way as the else
                                        // branch below.
                                        benh = DanhMucBenh.Instance.GetByMa(ma);
                                        // A blank row is counted and skipped. A row with an empty
                                        // code but other data ends the whole import at once.
                                        // The commit below is never reached, but the finally block
                                        // still closes the connection and reloads the list.
                                        if (ma == "")
                                        {
                                            if (ten == "" && moTa == "")
                                            {
                                                RowSkip++;
                                                continue;
                                            }
                                            MessageBox.Show("Dòng: " + RowIndex.ToString() + "có Mã không đúng. Phần mềm không thể nhập vào CSDL.");
                                            return;
                                        }
                                        else
                                        {
                                            // A code not found by GetByMa becomes a new insert.
                                            // For a known code, the name and description are
                                            // overwritten through an update.
                                            if (benh == null)
                                            {
                                                benh = DanhMucBenh.Instance.NewDoiTuong();
                                                benh.Ma = ma;
                                                benh.Ten = ten;
                                                benh.MoTa = moTa;
                                                benh.InsertToDB(cmd);
                                            }
                                            else
                                            {
                                                benh.Ma = ma;
                                                benh.Ten = ten;
                                                benh.MoTa = moTa;
                                                benh.UpdateToDB(cmd);
                                            }
                                            if (benh == null && ten == "")
                                            {
                                                RowSkip++;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The ordinary path while 20 or fewer blank rows have been
                                    // counted; it applies the same blank, bad-code, insert and
                                    // update rules as the branch above.
                                    benh = DanhMucBenh.Instance.GetByMa(ma);
                                    if (ma == "")
                                    {
                                        if (ten == "" && moTa == "")
                                        {
                                            RowSkip++;
                                            continue;
                                        }
                                        MessageBox.Show("Dòng: " + RowIndex.ToString() + "có Mã không đúng. Phần mềm không thể nhập vào CSDL.");
                                        return;
                                    }
                                    else
                                    {
                                        if (benh == null)
                                        {
                                            benh = DanhMucBenh.Instance.NewDoiTuong();
                                            benh.Ma = ma;
                                            benh.Ten = ten;
                                            benh.MoTa = moTa;
                                            benh.InsertToDB(cmd);
                                        }
                                        else
                                        {
                                            benh.Ma = ma;
                                            benh.Ten = ten;
                                            benh.MoTa = moTa;
                                            benh.UpdateToDB(cmd);
                                        }
                                        if (benh == null && ten == "")
                                        {
                                            RowSkip++;
                                        }
                                    }
                                }
                            }
                            catch (SqlException ex)
                            {
                                // Any failure on a row leaves the loop through an exception. The
                                // outer catch then rolls back the transaction, so no row from this
                                // file is saved.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (System.Exception ex)
                            {
                                if (ex is CustomException)
                                    throw ex;
                                else
                                    throw new Exception(ex.Message);
                            }
                        }
                        // Reached when the loop runs past the last used row or the user chooses to
                        // stop reading.
                        tran.Commit();
                    }
                    // Closes the workbook without saving changes to it.
                    excelWb.Close(false, path, true);
                }
            }
            catch (System.Exception exc)
            {
                // tran is still null only if the failure happened before BeginTransaction, for
                // example when the connection could not be opened.
                if (tran != null)
                    tran.Rollback();
                // Errors are shown and logged here instead of being thrown to the caller, unlike
                // in Delete.
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // Runs on every path, including the early returns for a bad code, so the progress
                // bar is hidden and the catalogue reloaded even when nothing was committed.
                cn.Close();
                FrmProgressBar.FinishShowProgress();
                DanhMucBenh.Instance.LoadFromDB();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in the constructor. Without this, the catalogue would keep
            // a reference to this form and call LoadData on it after it is disposed.
            if (disposing)
                DanhMucBenh.Instance.Change -= Instance_Change;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the size, title and Load handler; the grid, view and bar button used above are
        /// inherited from FrmBaseListForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Name = "FrmDanhMucBenh";
            this.Text = "Danh mục bệnh";
            this.Load += new System.EventHandler(this.FrmDanhMucBenh_Load);
            this.ResumeLayout(false);
        }
    }
}
