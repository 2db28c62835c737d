/*
 * Edits the opening debit and credit balances of one account, split across business
 * counterparties. The constructor keeps the account balance and the caller's balance table; Load
 * then fills dsSoDu.SoDuTheoDoiTuong with one row per counterparty, choosing the list by
 * account-code prefix and reading each stored balance from the database. Once loading is done, any
 * cell edit re-sums both columns into the two total boxes. OK saves every row, the account totals
 * and the rolled-up parent accounts in one SQL transaction, then updates the caller's table. The
 * Excel import overwrites matching rows and then saves through the OK handler.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Repository;
using KeToanTongHop.SoDuBanDau;
using Lists;
using GeneralLibs;
using BasicForms;

namespace KeToanTongHop
{
    public partial class FrmEditSoDuTheoDoiTuong : BasicForms.FrmOKCancel
    {
        #region Khai báo và khởi tạo giá trị ban đầu

        /// <summary>
        /// Account balance being split. Its TaiKhoanID and ThoiDiemKhoaSoID key every row loaded
        /// and saved, and its DuNo/DuCo are overwritten with the totals on OK.
        /// </summary>
        SoDuTaiKhoan _SoDuTaiKhoan = null;
        /// <summary>
        /// Caller's table, passed to FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet after each balance is
        /// written so the calling view shows the new figures.
        /// </summary>
        DsSoDu.SoDuTaiKhoanDataTable _DtSoDuTaiKhoan = null;

        public FrmEditSoDuTheoDoiTuong(DsSoDu.SoDuTaiKhoanDataTable dt, SoDuTaiKhoan soDuTaiKhoan)
        {
            InitializeComponent();

            _SoDuTaiKhoan = soDuTaiKhoan;
            _DtSoDuTaiKhoan = dt;
            // The title shows the account's SoHieu, so soDuTaiKhoan must not be null when the form
            // is built.
            this.Text = string.Format("Số dư tài khoản {0} theo từng đối tượng", DanhMucTaiKhoan.Instance.GetByID(_SoDuTaiKhoan.TaiKhoanID).SoHieu);

            // Binds the grid to the table itself rather than to the whole dataset set in the
            // designer, so the main view lists the SoDuTheoDoiTuong rows.
            grdSoDuTheoDoiTuong.DataSource = dsSoDu.SoDuTheoDoiTuong;
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in gridViewSoDuTheoDoiTuong.Columns)
            {
                // The auto-filter row matches on Contains. Because the columns filter on display
                // text, typing part of a code or name matches, not the underlying ID.
                c.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
        }

        private void FrmEditSoDuTheoDoiTuong_Load(object sender, EventArgs e)
        {
            // Skips all database work when the form is hosted by the designer.
            if (this.DesignMode)
                return;

            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();

                    // Both lookups use the full counterparty list, so a code and name resolve for
                    // any ID, whichever subset is loaded below.
                    rItemGridLookUpMaDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;
                    rItemGridLookUpTenDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;

                    // Clearing first stops a repeated load from duplicating rows.
                    dsSoDu.SoDuTheoDoiTuong.Clear();
                    DanhMucDoiTuongNghiepVu ltDoiTuongNghiepVu = null;
                    // The prefix picks the list. For example, account "1311" starts with "131" and
                    // gets the customer list, "136…" gets departments, "331…" gets suppliers, and
                    // any other code gets every counterparty.
                    if (DanhMucTaiKhoan.Instance.GetByID(_SoDuTaiKhoan.TaiKhoanID).SoHieu.StartsWith("131"))
                    {//Là tài khoản phải thu khách hàng
                        ltDoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang();
                    }
                    else if (DanhMucTaiKhoan.Instance.GetByID(_SoDuTaiKhoan.TaiKhoanID).SoHieu.StartsWith("136"))
                    {
                        ltDoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan();
                    }
                    else if (DanhMucTaiKhoan.Instance.GetByID(_SoDuTaiKhoan.TaiKhoanID).SoHieu.StartsWith("331"))
                    {//Là tài khoản nhà cung cấp
                        ltDoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap();
                    }
                    else
                    {//Các tài khoản khác
                        ltDoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance;
                    }
                    foreach (DoiTuongNghiepVu doiTuongNghiepVu in ltDoiTuongNghiepVu)
                    {
                        DataRow row = dsSoDu.SoDuTheoDoiTuong.NewRow();
                        // One query per counterparty on the same open connection, so the grid gets
                        // one row for each member of the chosen list.
                        SoDuTheoDoiTuong soDuTheoDT = SoDuTheoDoiTuong.GetFromDB(cmd, _SoDuTaiKhoan.ThoiDiemKhoaSoID,
                            _SoDuTaiKhoan.TaiKhoanID, doiTuongNghiepVu.ID);
                        try
                        {
                            row["ThoiDiemKhoaSoID"] = soDuTheoDT.ThoiDiemKhoaSoID;
                            row["TaiKhoanID"] = _SoDuTaiKhoan.TaiKhoanID;
                            row["DoiTuongNghiepVuID"] = soDuTheoDT.DoiTuongNghiepVuID;
                            // The same ID is stored twice because the code column and the name
                            // column each need their own field to drive a separate lookup.
                            row["DoiTuongNghiepVu1ID"] = soDuTheoDT.DoiTuongNghiepVuID;

                            row["DuNo"] = soDuTheoDT.DuNo;
                            row["DuCo"] = soDuTheoDT.DuCo;
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException)
                                throw ex;
                            else
                                throw new Exception(ex.Message);
                        }
                        // The row is added only after all its fields are set.
                        dsSoDu.SoDuTheoDoiTuong.Rows.Add(row);
                    }
                }
                catch (Exception ex)
                {
                    // Any load failure is shown and logged. Rows added before it stay in the grid,
                    // and the setup below still runs.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally { cnn.Close(); }
            }

            // The starting totals come from the stored account balance, not from the rows. They
            // are replaced by row sums only after the first cell change.
            txtTongDuNo.EditValue = _SoDuTaiKhoan.DuNo;
            txtTongDuCo.EditValue = _SoDuTaiKhoan.DuCo;
            // Subscribing after the load keeps row filling from triggering a recalculation for
            // every cell.
            dsSoDu.SoDuTheoDoiTuong.ColumnChanged += new DataColumnChangeEventHandler(SoDuTheoDoiTuong_ColumnChanged);

            grdSoDuTheoDoiTuong.BeginInit();
            grdSoDuTheoDoiTuong.EndInit();
            FrmBase.FormatTextEdit(txtTongDuNo, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtTongDuCo, TextFormatType.Money);
            FrmBase.FormatNumberInGridView(gridViewSoDuTheoDoiTuong);
        }
        #endregion
        /// <summary>
        /// Any change to any column re-sums every row. Every DuNo and DuCo must hold a decimal,
        /// because DBNull fails the cast. For example, debits of 100 and 250 give a total of 350.
        /// suDung collects debits and dauKy collects credits.
        /// </summary>
        void SoDuTheoDoiTuong_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            decimal suDung = 0;
            decimal dauKy = 0;
            foreach (DataRow row in dsSoDu.SoDuTheoDoiTuong.Rows)
            {
                suDung = suDung + (decimal)row["DuNo"];
                dauKy = dauKy + (decimal)row["DuCo"];
            }
            txtTongDuNo.EditValue = suDung;
            txtTongDuCo.EditValue = dauKy;
        }

        #region DataGridView events

        /// <summary>
        /// Writes every row, whether edited or not, then the account totals, then each ancestor
        /// account, all on one command inside one transaction.
        /// </summary>
        private void btnOK_Click_1(object sender, EventArgs e)
        {
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                SqlTransaction transaction = null;
                try
                {
                    cnn.Open();
                    transaction = cnn.BeginTransaction();
                    SqlCommand cmd = cnn.CreateCommand();
                    // Attaching the transaction lets every InsertOrUpdate2DB and
                    // TongHopTuTieuKhoan call see, and roll back with, the others' writes.
                    cmd.Transaction = transaction;

                    foreach (DataRow dataRow in dsSoDu.SoDuTheoDoiTuong.Rows)
                    {
                        SoDuTheoDoiTuong soDu = new SoDuTheoDoiTuong();
                        soDu.ThoiDiemKhoaSoID = _SoDuTaiKhoan.ThoiDiemKhoaSoID;
                        soDu.TaiKhoanID = (Guid)dataRow["TaiKhoanID"];
                        soDu.DoiTuongNghiepVuID = (Guid)dataRow["DoiTuongNghiepVuID"];
                        soDu.DuNo = (decimal)dataRow["DuNo"];
                        soDu.DuCo = (decimal)dataRow["DuCo"];
                        soDu.InsertOrUpdate2DB(cmd);
                    }
                    // Totals are taken from the text boxes, so each EditValue must still hold a
                    // decimal.
                    _SoDuTaiKhoan.DuNo = (decimal)txtTongDuNo.EditValue;
                    _SoDuTaiKhoan.DuCo = (decimal)txtTongDuCo.EditValue;
                    _SoDuTaiKhoan.InsertOrUpdate2DB(cmd);
                    // The caller's table is updated as each balance is written, before the commit.
                    FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, _SoDuTaiKhoan);
                    //Tổng hợp số dư để lưu vào các tài khoản cha
                    for (TaiKhoan act = DanhMucTaiKhoan.Instance.GetByID(_SoDuTaiKhoan.TaiKhoanID); act.TaiKhoanCha != null; act = act.TaiKhoanCha)
                    {
                        SoDuTaiKhoan soDu = new SoDuTaiKhoan();
                        soDu.TaiKhoanID = act.TaiKhoanCha.ID;
                        soDu.ThoiDiemKhoaSoID = _SoDuTaiKhoan.ThoiDiemKhoaSoID;
                        soDu.TongHopTuTieuKhoan(cmd);
                        soDu.InsertOrUpdate2DB(cmd);
                        FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, soDu);
                    }
                    // Commits, then closes the form with OK.
                    transaction.Commit();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (SqlException ex)
                {
                    // Only SqlException is handled here. Other exceptions leave the method after
                    // the connection closes; when the call comes from the Excel import, they reach
                    // that handler's catch.
                    if (transaction != null)
                        transaction.Rollback();
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally { cnn.Close(); }
            }
        }

        /// <summary>
        /// Imports balances from the active sheet: the code in column 2, debit in column 3 and
        /// credit in column 4. Row 1 is treated as headers.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            bool hasExceptionRow = false;
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Filter = "Excel file|*.xlsx;*.xls";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string file = openDialog.FileName;
                    Microsoft.Office.Interop.Excel.ApplicationClass exApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The third argument opens the workbook read-only.
                    Microsoft.Office.Interop.Excel.Workbook wb = exApp.Workbooks.Open(file, 0, true, 5,
                                "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel.Worksheet sheet = wb.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

                    Microsoft.Office.Interop.Excel.Range r = sheet.UsedRange;

                    Hashtable ltException = new Hashtable();
                    // With three or fewer used columns nothing is imported, but the save below
                    // still runs.
                    if (r.Columns.Count > 3)
                    {
                        for (int row = 2; row <= r.Rows.Count; row++)
                        {//bắt đầu từ dòng thứ 2 vì dòng thứ 1 chứa tên của các cột
                            try
                            {
                                string ma = "";
                                decimal duNo = 0, duCo = 0;
                                DoiTuongNghiepVu DoiTuongNghiepVu = null;

                                // Each cell is read in its own try, so an unreadable or
                                // non-numeric cell leaves its default: "" for the code, 0 for the
                                // amounts.
                                try { ma = ((r.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim(); }
                                catch (Exception) { }
                                try { duNo = Convert.ToDecimal(((r.Cells[row, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); }
                                catch (Exception) { }
                                try { duCo = decimal.Parse(((r.Cells[row, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); }
                                catch (Exception) { }
                                if (ma == "" && duNo == 0 && duCo == 0)
                                {
                                    // The reported number is row - 2, so sheet row 5 is shown as
                                    // 3. Yes stops reading and No skips the row.
                                    if (MessageBox.Show(string.Format("Mã đối tác, Dư nợ, Dư có ở dòng số {0} đều trống.\nCó thể đã hết dòng có dữ liệu.\nBạn có muốn dừng đọc tại dòng này không?", row - 2), "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    { break; }
                                    else { continue; }
                                }
                                // Looks up the code in the full counterparty list.
                                DoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByProperty("Ma", ma);
                                if (ma != "" && DoiTuongNghiepVu != null)
                                {
                                    // Only rows already loaded for this account can match. A valid
                                    // code outside, say, the customer list is therefore recorded
                                    // as a failed row.
                                    DataRow[] filterRows = dsSoDu.SoDuTheoDoiTuong.Select(string.Format("DoiTuongNghiepVuID = '{0}'", DoiTuongNghiepVu.ID));
                                    if (filterRows.Length > 0)
                                    {
                                        // If the sheet repeats a code, the later row's amounts
                                        // overwrite the earlier ones.
                                        foreach (DataRow filterRow in filterRows)
                                        {
                                            filterRow["DuNo"] = duNo;
                                            filterRow["DuCo"] = duCo;
                                        }
                                    }
                                    else
                                    {
                                        hasExceptionRow = true;
                                        // Failed rows are keyed by code, keeping the sheet row of
                                        // the first occurrence.
                                        if (!ltException.ContainsKey(ma)) ltException.Add(ma, row);
                                    }
                                }
                                else
                                {
                                    hasExceptionRow = true;
                                    // Reached for an unknown code, or for an empty code that has
                                    // non-zero amounts.
                                    if (!ltException.ContainsKey(ma)) ltException.Add(ma, row); 
                                }
                            }
                            catch (SqlException ex)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException)
                                    throw ex;
                                else
                                    throw new Exception(ex.Message);
                            }
                        }
                    }
                    // Closes the workbook without saving it.
                    wb.Close(false, file, true);
                    // Saves at once through the OK handler, which closes the form with OK on
                    // success.
                    btnOK_Click_1(null, null);

                    FrmProgressBar.FinishShowProgress();
                    // Offers to export the codes that failed, with their sheet rows.
                    if (ltException.Count > 0 && MessageBox.Show("Bạn có muốn đưa ra excel những dòng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel(ltException);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the progress display on every path, including after an error.
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Previews the grid as currently filtered and sorted.
            grdSoDuTheoDoiTuong.ShowPrintPreview();
        }
        #endregion
    }
}
