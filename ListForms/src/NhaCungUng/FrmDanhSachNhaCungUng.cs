/*
 * Lists suppliers in a DevExpress grid bound to the DanhMucNhaCungUng catalog table, and writes
 * grid edits back through the catalog's objects. Load fills the catalog from the database, binds
 * its DataTable and marks every row unchanged, so the row states Added and Modified later mark
 * exactly what the user entered. Thêm makes the grid editable and shows a new-item row, Lưu runs
 * Save to insert added rows and update modified ones, the Delete key removes selected records
 * after one confirmation per record, and closing the form offers to save pending rows. A separate
 * import reads an Excel sheet row by row and inserts or updates suppliers matched by company name.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace ListForms.NhaCungUng
{
    public partial class FrmDanhSachNhaCungUng : FrmSupportPrintableComponents
    {
        private DevExpress.XtraGrid.GridControl gridControlDs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDs;
        protected DevExpress.XtraEditors.SimpleButton btnSaveLedger;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        private DevExpress.XtraEditors.SimpleButton btnImportExcel;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colTenCongTy;
        private DevExpress.XtraGrid.Columns.GridColumn colTenNguoiLienHe;
        private DevExpress.XtraGrid.Columns.GridColumn colSDT;
        private DevExpress.XtraGrid.Columns.GridColumn colTenThuoc;
        private DevExpress.XtraGrid.Columns.GridColumn colDonGia;
        private DevExpress.XtraGrid.Columns.GridColumn colPhanTramChietKhau;
        private DevExpress.XtraGrid.Columns.GridColumn colGhiChu;
        private DevExpress.XtraGrid.Columns.GridColumn colNgayNhap;
        /// <summary>
        /// Last state handed to SetEditState; that method is the only place here that assigns it.
        /// </summary>
        public EditState _EditState;

        public FrmDanhSachNhaCungUng()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Intercepts the Delete key at form level to run Delete. After Delete, and after any
        /// error, the key still goes on to the base handling through the final return. Every other
        /// key returns from the default branch directly.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Delete:
                        this.Delete();
                        break;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Thiết lập trạng thái của các control trên Form
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                this._EditState = editState;
                // The base form's SetEditState runs first. This method declares a new one of the
                // same name, so a call made through a base-class reference reaches only the base
                // version.
                base.SetEditState(editState);
                // Only CreatingNew and Saved change controls; any other state leaves grid
                // editability and the buttons as they were. In CreatingNew the close button stays
                // disabled until a save returns the form to Saved.
                switch (editState)
                {
                    case EditState.CreatingNew:
                        this.gridViewDs.OptionsBehavior.Editable = true;
                        this.btnCreateNew.Enabled = false;
                        this.btnClose.Enabled = false;
                        this.btnSaveLedger.Enabled = true;
                        break;
                    case EditState.Saved:
                        this.gridViewDs.OptionsBehavior.Editable = false;
                        this.btnCreateNew.Enabled = true;
                        this.btnClose.Enabled = true;
                        this.btnSaveLedger.Enabled = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lấy về DataTable của grid
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                // Returns the bound table itself when the source is a DataTable, which is what
                // Load binds. For a DataView it returns the new copy made by ToTable, and for any
                // other source null, which then throws in the callers and is reported by their
                // catch blocks.
                if (this.gridControlDs.DataSource is DataTable table) return table;
                return (this.gridControlDs.DataSource is DataView view) ? view.ToTable() : null;
            }
        }

        private void FrmDanhSachNhaCungUng_Load(object sender, EventArgs e)
        {
            try
            {
                // The catalog is refreshed from the database and its own DataTable is then bound,
                // so grid edits change the catalog's table directly.
                DanhMucNhaCungUng.Instance.LoadFromDB();
                this.gridControlDs.DataSource = DanhMucNhaCungUng.Instance.DataTable;
                FrmBase.FormatNumberInGridView(this.gridViewDs);

                //Phải thực hiện lệnh này, nếu không khi thêm mới sang mode Inspect luôn hiện hỏi lưu lại dữ liệu
                this._GridDataSouce.AcceptChanges();
                // The form starts read-only: Saved makes the grid non-editable, enables Thêm and
                // close, and disables Lưu.
                this.SetEditState(EditState.Saved);
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                // CreatingNew makes every row editable, not only the new-item row, so Save later
                // has to handle Modified rows as well as Added ones.
                this.SetEditState(EditState.CreatingNew);
                // Entries are typed into the new-item row at the bottom; each row added there
                // raises InitNewRow and becomes an Added row.
                this.gridViewDs.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;

                //Phải thực hiện lệnh này, nếu không khi thêm mới sang mode Inspect luôn hiện hỏi lưu lại dữ liệu
                this._GridDataSouce.AcceptChanges();
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSaveLedger_Click(object sender, EventArgs e)
        {
            try
            {
                // If Save throws, the state change below is skipped too, so the form stays
                // editable in CreatingNew with close still disabled.
                this.Save();
                this.SetEditState(EditState.Saved);
                // Hiding the new-item row again matches the read-only Saved state.
                this.gridViewDs.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

                //Phải thực hiện lệnh này, nếu không khi thêm mới sang mode Inspect luôn hiện hỏi lưu lại dữ liệu
                this._GridDataSouce.AcceptChanges();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lưu lại toàn bộ
        /// </summary>
        private void Save()
        {
            try
            {
                // Only Added and Modified rows are written; Unchanged and Deleted rows fall
                // through both branches.
                foreach (var row in this._GridDataSouce.Rows)
                {
                    if (row is DataRow newRow && newRow.RowState == DataRowState.Added)
                    {
                        // Each new row goes through a fresh catalog object. A field is copied only
                        // when the cell holds the expected type, so a DBNull cell leaves the
                        // object's own default in place.
                        var doiTuong = DanhMucNhaCungUng.Instance.NewDoiTuong();
                        if (((DataRow)row)["TenCongTy"] is string TenCongTy)
                            doiTuong.TenCongTy = TenCongTy;
                        if (((DataRow)row)["TenNguoiLienHe"] is string TenNguoiLienHe)
                            doiTuong.TenNguoiLienHe = TenNguoiLienHe;
                        if (((DataRow)row)["SDT"] is string SDT)
                            doiTuong.SDT = SDT;
                        if (((DataRow)row)["TenThuoc"] is string TenThuoc)
                            doiTuong.TenThuoc = TenThuoc;
                        if (((DataRow)row)["GhiChu"] is string GhiChu)
                            doiTuong.GhiChu = GhiChu;
                        // Price and discount are copied only when the cell already holds a
                        // decimal; the value is then turned into text and parsed back, both in the
                        // current culture, so it arrives unchanged.
                        if (((DataRow)row)["DonGia"] is decimal DonGia)
                            doiTuong.DonGia = Convert.ToDecimal(((DataRow)row)["DonGia"].ToString());
                        if (((DataRow)row)["PhanTramChietKhau"] is decimal PhanTramChietKhau)
                            doiTuong.PhanTramChietKhau = Convert.ToDecimal(((DataRow)row)["PhanTramChietKhau"].ToString());
                        // The entry date is always the system time at saving, replacing the
                        // DateTime.Today that InitNewRow put into the grid.
                        doiTuong.NgayNhap = CommonLib.GetSystemDateTime();
                        doiTuong.InsertToDBTrucTiep();
                        // The grid row takes the stored ID, so it can be edited again in this window.
                        newRow["ID"] = doiTuong.ID;
                        // Accepting the row turns it Unchanged, so a later save or the closing
                        // check does not insert it a second time.
                        newRow.AcceptChanges();
                    }
                    else if (((DataRow)row).RowState == DataRowState.Modified)
                    {
                        // Modified rows are found in the catalog by their ID. A row whose ID has
                        // no catalog object is skipped and stays Modified, so the closing check
                        // still sees it as unsaved.
                        var doiTuong = DanhMucNhaCungUng.Instance.GetByID((Guid)((DataRow)row)["ID"]);
                        if (doiTuong == null) continue;
                        if (((DataRow)row)["TenCongTy"] is string TenCongTy)
                            doiTuong.TenCongTy = TenCongTy;
                        if (((DataRow)row)["TenNguoiLienHe"] is string TenNguoiLienHe)
                            doiTuong.TenNguoiLienHe = TenNguoiLienHe;
                        if (((DataRow)row)["SDT"] is string SDT)
                            doiTuong.SDT = SDT;
                        if (((DataRow)row)["TenThuoc"] is string TenThuoc)
                            doiTuong.TenThuoc = TenThuoc;
                        if (((DataRow)row)["GhiChu"] is string GhiChu)
                            doiTuong.GhiChu = GhiChu;
                        if (((DataRow)row)["DonGia"] is decimal DonGia)
                            doiTuong.DonGia = Convert.ToDecimal(((DataRow)row)["DonGia"].ToString());
                        if (((DataRow)row)["PhanTramChietKhau"] is decimal PhanTramChietKhau)
                            doiTuong.PhanTramChietKhau = Convert.ToDecimal(((DataRow)row)["PhanTramChietKhau"].ToString());
                        // The object is written first and the grid row accepted only afterwards,
                        // so a failed write leaves the row Modified.
                        doiTuong.UpdateToDB();
                        ((DataRow)row).AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Each row written is accepted above; on an error the callers show it and skip
                // AcceptChanges, so the rows not yet written stay to be saved again.
                throw;
            }
        }

        /// <summary>
        /// Xóa bản ghi.
        /// </summary>
        private void Delete()
        {
            try
            {
                // Runs from the Delete key. Selected records are collected first, then confirmed
                // and deleted one at a time.
                ArrayList selectedRowList = new ArrayList();
                // Negative handles belong to the grid's group rows and special rows such as the
                // new-item row, so only data rows are looked up.
                foreach (int rowHandle in this.gridViewDs.GetSelectedRows())
                {
                    // A row whose ID cast or lookup throws is skipped without notice; a lookup
                    // that finds nothing adds null to the list.
                    try
                    {
                        if (rowHandle >= 0)
                        {
                            selectedRowList.Add(
                                DanhMucNhaCungUng.Instance.GetByID((Guid)this.gridViewDs.GetDataRow(rowHandle)["ID"]));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                foreach (Lists.NhaCungUng doiTuong in selectedRowList)
                {
                    // The first null entry ends the whole method, so records after it are neither
                    // asked about nor deleted.
                    if (doiTuong == null) return;
                    // Each record gets its own confirmation with No as the default button;
                    // answering No skips only that record.
                    if (MessageBox.Show("Bạn có chắc chắn xóa bản ghi này", "Xác nhận", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // DeleteFromDB runs between BeginUpdate and EndUpdate so the grid holds
                        // off redrawing while the record is deleted.
                        this.gridViewDs.BeginUpdate();
                        doiTuong.DeleteFromDB();
                        this.gridViewDs.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Đọc danh sách nhà cung ứng từ file Excel
        /// </summary>
        protected void ImportFromExcel()
        {
            try
            {
                // The dialog accepts .xlsx and .xls files; cancelling it ends the import with
                // nothing read.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var _TableLedger = DanhMucNhaCungUng.Instance.DataTable.Clone();
                    string pathName = openFileDialog.FileName;
                    // Each import starts its own Excel instance through COM interop.
                    Excel.Application excelApp = new Excel.Application();
                    Excel.Workbook workbook = null;
                    try
                    {
                    // The file is opened read-only, so the import never changes the workbook.
                    workbook = excelApp.Workbooks.Open(pathName, 0, true, 5, "", "", true,
                        Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Excel._Worksheet sheet = (Excel._Worksheet)workbook.ActiveSheet;
                    // UsedRange covers the cells holding data on the active sheet. Cell indexes
                    // below are relative to this range, so column 2 is column B only when the
                    // range starts in column A.
                    Excel.Range range = sheet.UsedRange;
                    FrmProgressBar.StartShowProgress();
                    // A sheet whose used range has fewer than three columns is passed over without
                    // any message.
                    if (range.Columns.Count >= 3)
                    {
                        Hashtable htZoneOutletUserCode = new Hashtable();
                        int count = 1;

                        int EmptyRowCount = 0;
                        _TableLedger.Clear();
                        // Row 1 is taken as the header, and data is read from row 2 to the last
                        // used row. Column 1 is never read and no column feeds TenThuoc, so it is
                        // always stored as empty text.
                        for (int rowIndex = 2; rowIndex <= range.Rows.Count; rowIndex++)
                        {
                            string TenCongTy = "";
                            string TenNguoiLienHe = "";
                            string SDT = "";
                            string TenThuoc = "";
                            decimal DonGia = 0;
                            decimal PhanTramChietKhau = 0;
                            string GhiChu = "";
                            DateTime? NgayNhap = null;

                            // The company name is read from the cell's displayed Text, the other
                            // columns from Value2. Every read sits in its own try, so an empty
                            // cell (null Value2) or text that does not parse leaves the default
                            // set above: empty text, 0, or null for the date.
                            try
                            {
                                TenCongTy = (range.Cells[rowIndex, 2] as Excel.Range).Text.ToString().Trim();
                            }
                            catch (Exception )
                            {
                            }

                            try
                            {
                                TenNguoiLienHe = (range.Cells[rowIndex, 3] as Excel.Range).Value2.ToString().Trim();
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                SDT = (range.Cells[rowIndex, 4] as Excel.Range).Value2.ToString().Trim();
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                DonGia = decimal.Parse((range.Cells[rowIndex, 5] as Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                PhanTramChietKhau = decimal.Parse((range.Cells[rowIndex, 6] as Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                GhiChu = (range.Cells[rowIndex, 7] as Excel.Range).Value2.ToString().Trim();
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                // Value2 gives a date-formatted cell as a serial number, which
                                // DateTime.Parse rejects; only cells holding date text yield a
                                // date here, otherwise NgayNhap stays null.
                                NgayNhap = DateTime.Parse((range.Cells[rowIndex, 8] as Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }

                            Lists.NhaCungUng doiTuong = null;
                            // EmptyRowCount is only ever incremented, so blank rows count whether
                            // or not they are consecutive. Once 21 have been counted anywhere in
                            // the sheet, 21 > 20 holds and every following row asks whether to
                            // stop.
                            if (EmptyRowCount > 20)
                            {
                                if (MessageBox.Show("Bạn có muốn dừng đọc file excel do quá 20 dòng không có dữ liệu? ",
                                        "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    // Yes stops reading at once; rows written before this point
                                    // stay in the database.
                                    break;
                                }

                                try
                                {
                                    // Existing suppliers are matched by the company name; a miss
                                    // creates a new record.
                                    doiTuong = DanhMucNhaCungUng.Instance.GetByProperty("TenCongTy", TenCongTy);
                                    if (doiTuong == null)
                                    {
                                        // In this branch a blank company name neither creates nor
                                        // updates a record; the row only counts as empty.
                                        if (TenCongTy != "")
                                        {
                                            doiTuong = DanhMucNhaCungUng.Instance.NewDoiTuong();
                                            //Load dữ liệu từ excel
                                            doiTuong.TenCongTy = TenCongTy;
                                            doiTuong.TenNguoiLienHe = TenNguoiLienHe;
                                            doiTuong.SDT = SDT;
                                            doiTuong.TenThuoc = TenThuoc;
                                            doiTuong.DonGia = DonGia;
                                            doiTuong.PhanTramChietKhau = PhanTramChietKhau;
                                            doiTuong.GhiChu = GhiChu;
                                            // A new record takes the file's date when one was
                                            // parsed, otherwise the system time.
                                            if (NgayNhap != null)
                                                doiTuong.NgayNhap = NgayNhap ;
                                            else
                                                doiTuong.NgayNhap = CommonLib.GetSystemDateTime();
                                            //Ghi vào DB
                                            doiTuong.InsertToDB();
                                            // Accepting after the write leaves the object's
                                            // DataRow Unchanged instead of pending as Added.
                                            doiTuong.DataRow.AcceptChanges();
                                        }
                                    }
                                    else
                                    {
                                        // Here a matched record is updated only when the name is
                                        // not blank; the branch below updates any match.
                                        if (TenCongTy != "")
                                        {
                                            //Load dữ liệu từ excel
                                            doiTuong.TenCongTy = TenCongTy;
                                            doiTuong.TenNguoiLienHe = TenNguoiLienHe;
                                            doiTuong.SDT = SDT;
                                            doiTuong.TenThuoc = TenThuoc;
                                            doiTuong.DonGia = DonGia;
                                            doiTuong.PhanTramChietKhau = PhanTramChietKhau;
                                            doiTuong.GhiChu = GhiChu;
                                            // An existing record keeps its stored NgayNhap unless
                                            // the file supplied a date.
                                            if (NgayNhap != null) doiTuong.NgayNhap = NgayNhap;
                                            //Ghi vào DB
                                            doiTuong.UpdateToDB();
                                            doiTuong.DataRow.AcceptChanges();
                                        }
                                    }

                                    // A row counts as empty only when its company name is blank
                                    // and no record matched it.
                                    if (doiTuong == null && TenCongTy == "")
                                    {
                                        EmptyRowCount++;
                                    }

                                    FrmProgressBar.Status = "Đã xử lý " + count + " dòng";
                                    count++;
                                }
                                catch (Exception ex)
                                {
                                    // An error on one row is shown for five seconds and reading
                                    // goes on with the next row.
                                    MessageBoxEx.Show(ex.Message, 5 /*seconds*/);
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Here the lookup runs even for a blank name; if it finds a
                                    // record, that record is updated from the row and the row is
                                    // not counted as empty.
                                    doiTuong = DanhMucNhaCungUng.Instance.GetByProperty("TenCongTy", TenCongTy);
                                    if (doiTuong == null)
                                    {
                                        if (TenCongTy != "")
                                        {
                                            doiTuong = DanhMucNhaCungUng.Instance.NewDoiTuong();
                                            //Load dữ liệu từ excel
                                            doiTuong.TenCongTy = TenCongTy;
                                            doiTuong.TenNguoiLienHe = TenNguoiLienHe;
                                            doiTuong.SDT = SDT;
                                            doiTuong.TenThuoc = TenThuoc;
                                            doiTuong.DonGia = DonGia;
                                            doiTuong.PhanTramChietKhau = PhanTramChietKhau;
                                            doiTuong.GhiChu = GhiChu;
                                            if (NgayNhap != null)
                                                doiTuong.NgayNhap = NgayNhap;
                                            else
                                                doiTuong.NgayNhap = CommonLib.GetSystemDateTime();
                                            //Ghi vào DB
                                            doiTuong.InsertToDB();
                                            doiTuong.DataRow.AcceptChanges();
                                        }
                                    }
                                    else
                                    {
                                        //Load dữ liệu từ excel
                                        doiTuong.TenCongTy = TenCongTy;
                                        doiTuong.TenNguoiLienHe = TenNguoiLienHe;
                                        doiTuong.SDT = SDT;
                                        doiTuong.TenThuoc = TenThuoc;
                                        doiTuong.DonGia = DonGia;
                                        doiTuong.PhanTramChietKhau = PhanTramChietKhau;
                                        doiTuong.GhiChu = GhiChu;
                                        if (NgayNhap != null) doiTuong.NgayNhap = NgayNhap;
                                        //Ghi vào DB
                                        doiTuong.UpdateToDB();
                                        doiTuong.DataRow.AcceptChanges();
                                    }

                                    if (doiTuong == null && TenCongTy == "")
                                    {
                                        EmptyRowCount++;
                                    }

                                    FrmProgressBar.Status = "Đã xử lý " + count + " dòng";
                                    count++;
                                }
                                catch (Exception ex)
                                {
                                    MessageBoxEx.Show(ex.Message, 5 /*seconds*/);
                                }

                                FrmProgressBar.Status = "Đã xử lý " + count + " dòng";
                                count++;
                            }
                        }
                    }

                    }
                    finally
                    {
                    // The workbook is closed without saving, and Excel quit and released, also when
                    // reading fails.
                    if (workbook != null)
                        ((Excel._Workbook)workbook).Close(false, pathName, true);
                    excelApp.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excelApp))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    }
                    // The progress display started before the row loop is closed once Excel has
                    // been released.
                    FrmProgressBar.FinishShowProgress();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is printed with the title "Danh sách quản lý nhà cung ứng" through the
                // base form's PrintWithHeader.
                base.PrintWithHeader(true, this.gridControlDs, true, true, "Danh sách quản lý nhà cung ứng", "");

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // ImportFromExcel already catches and reports its own errors, so this handler only
                // wraps the call.
                ImportFromExcel();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void gridViewDs_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                // NgayNhap is filled with today's date on each new grid row because that column is
                // not editable; Save later replaces it with the system time.
                view.SetRowCellValue(e.RowHandle, view.Columns["NgayNhap"], DateTime.Today);

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmDanhSachNhaCungUng_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The first Added or Modified row triggers a single question and the loop stops
                // there; rows in other states do not count.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    if (row.RowState == DataRowState.Added|| row.RowState == DataRowState.Modified)
                    {
                        // Either answer lets the form close, since the event is never cancelled;
                        // if Save fails, the error is shown and logged and the form still closes.
                        if (MessageBox.Show("Bạn chưa lưu các thay đổi. Bạn có muốn lưu lại không", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Save();
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
