/*
 * Handles the retail invoice form's grid, Excel import, member-card and payment events. Excel rows
 * are matched to products by code and merged into the line items of the first dependent voucher.
 * Codes that are unknown or skipped go into a table built by PreparingTable, which the user can
 * export afterwards. A member card is read from A0_DMThanhVien by ID or card code, and its
 * spending tier sets _PhanTramCK and the tier label. Typing into the card password box is timed,
 * and Enter runs the lookup only when 13 characters arrived quickly enough. Discount edits rewrite
 * Value8 on the grid rows, and totals are then recomputed through FillTongCong.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

using GeneralLibs;
using Vouchers;
using Lists;
using CustomControls;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using BasicForms;
using CustomSecurity;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY : FrmBase
    {
        #region Event handlers
        /// <summary>
        /// Runs when a line item is removed from the grid. It writes a usage-log entry first and
        /// only then deletes the row from the database, so a logging failure skips the delete and
        /// is shown to the user instead.
        /// </summary>
        void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuHangHoaID = Guid.Empty;
                Guid kyKeThueSuatID = Guid.Empty;
                // A row without a product keeps Guid.Empty, and the lookup below is then expected
                // to give null, which selects the shorter log text.
                if (row["VatTuHangHoa1ID"] is Guid) vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty) kyKeThueSuatID = (Guid)cmbKho.EditValue;
                VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                string s = "";
                try
                {
                    if(vatTuHangHoa != null)
                    {
                        // The quantity is logged through Convert.ToInt32, so a fractional quantity
                        // shows rounded to a whole number in the log.
                        s = String.Format("Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}",
                                            vatTuHangHoa.Ma,
                                            vatTuHangHoa.GiaBia,
                                            Convert.ToInt32(row["Value1"]),
                                            txtSo.Text);
                    }
                    else
                    {
                        // Without a product, the log names the line item's own ID and takes the
                        // voucher number from _ChungTu rather than from the form's number box.
                        s = String.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}",
                                            row["KhoanMucChungTuID"],
                                            _ChungTu.So);
                    }
                    NhatKySuDung.Insert2DB("Xóa", s);
                }
                catch (SqlException exc)
                {
                    // SQL errors are turned into a CustomException carrying the readable database
                    // message. Any other error is rethrown as a plain Exception with only its
                    // message kept, and the outer catch then shows it.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                }
                catch (Exception exc)
                {
                    if (exc is CustomException) throw exc;
                    throw new Exception(exc.Message);
                }
                // Reached only after the log entry was written.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }


        /// <summary>
        /// Shows stock for the product under the cursor in the grid. Nothing happens until a
        /// warehouse is chosen in cmbKho.
        /// </summary>
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                // Stock is computed for the chosen warehouse at the invoice date, and the result
                // goes into lblThongTinTonKho, placed by the form's current width and height.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion

        /// <summary>
        /// Same stock display as the grid handler, raised from the product-code box instead.
        /// </summary>
        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// When the tax rate changes during editing, every grid row's discount is rewritten.
        /// Nothing runs before the form is loaded, after saving, or while no rate is chosen.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.Undefined
                    || _EditState == EditState.Saved) return;
                if (!(cmbThueSuat.EditValue is Guid) ||
                    (Guid)cmbThueSuat.EditValue == Guid.Empty) return;


                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                

                // Each Value8 is parsed and written back unchanged. The write still goes through
                // the DataRow setter, so whatever listens to the table's column-change events runs
                // for every row. An unparsable value throws, and only the log records it.
                foreach (DataRow r in _GridDataSouce.Rows)
                {
                    decimal value8 = Convert.ToDecimal(r["Value8"].ToString());
                    r["Value8"] = value8;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.Log(exc);
            }
            finally
            {
                // The progress bar is closed on every path, including the early returns above,
                // which leave through this finally.
                FrmProgressBar.FinishShowProgress();
            }
        }

        void cmbTimKiemHangHoa_RequireHideThongTinTonKho(object sender)
        {
        }

        #region Grid functions
        /// <summary>
        /// Chú ý: Mỗi lần thay đổi kiểu dữ liệu cột khác thì phải sửa lại function này
        /// </summary>
        private DataTable PreparingTable()
        {
            // Builds the layout of the table of rows that failed to import: code, quantity, price,
            // discount, and for stores whose name contains VALRAREL, a note column. exRow[0] to
            // exRow[4] in the import rely on this column order.
            DataTable newTable = new DataTable();
            try
            {
                newTable.Columns.Add("Mã", typeof(string));
                newTable.Columns.Add("Số lượng", typeof(decimal));
                newTable.Columns.Add("Giá bán", typeof(decimal));
                newTable.Columns.Add("Chiết khấu", typeof(int));
                
                // The note column is added under the same store-name test the import uses before
                // writing exRow[4].
                if (_Store.Ten.ToUpper().Contains("VALRAREL")) newTable.Columns.Add("Ghi chú", typeof(string));

            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                throw new Exception(exc.Message);
            }
            return newTable;
        }
        #endregion

        /// <summary>
        /// Imports line items from an Excel sheet. Row 1 is taken as a header. Columns 2 to 6 hold
        /// code, quantity, amount, discount and note, and column 1 is not read. Any error inside a
        /// row rethrows and ends the whole import.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object selectDoiTuongId = cmbDoiTuong.EditValue;
            // A customer must be chosen first; the warning says this is needed to store remembered
            // prices.
            if (!(selectDoiTuongId is Guid) || (Guid)selectDoiTuongId == Guid.Empty) 
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }
            bool hasException = false;
            // The failure table is built with the same columns as the export, including the note
            // column for stores whose name contains VALRAREL, so exRow[4] exists only under that
            // same condition.
            DataTable tableTrackException = PreparingTable();
            Microsoft.Office.Interop.Excel.ApplicationClass excel = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string fileName = openFileDialog.FileName;
                    excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The workbook is opened read-only, so the file on disk is never changed by
                    // the import.
                    wb = excel.Workbooks.Open(fileName, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range range = sheet.UsedRange;

                    // Sheets whose used range has fewer than 4 columns are skipped without a
                    // message, but the workbook is still closed and totals refreshed below.
                    if (range.Columns.Count >= 4)
                    {
                        Hashtable hashtable = new Hashtable();
                        // These three flags hold the user's single answer about duplicate codes.
                        // They stay null until the first duplicate, and the answer then applies to
                        // every later duplicate in the file.
                        bool? abortAll = null;
                        bool? retryAll = null;
                        bool? ignoreAll = null;
                        for (int i = 2; i <= range.Rows.Count; i++)
                        {
                            try
                            {
                                string ma = "";
                                // Each cell is read in its own try, so an empty or unparsable cell
                                // leaves its default ("" or 0) instead of stopping the row.
                                try { ma = ((range.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim(); }
                                catch (Exception exc) { }

                                decimal soLuong = 0;
                                try { soLuong = Convert.ToDecimal(((range.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); }
                                catch (Exception exc) { }

                                decimal thanhTien = 0;
                                try { thanhTien = decimal.Parse(((range.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); }
                                catch (Exception exc) { }

                                decimal chietKhau = 0;
                                try { chietKhau = decimal.Parse(((range.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()); }
                                catch (Exception exc) { }

                                string ghichu = "";
                                try { ghichu = ((range.Cells[i, 6] as Microsoft.Office.Interop.Excel.Range).Value2).ToString(); }
                                catch (Exception exc) { }
                                // A row with no code but a nonzero quantity and amount is reported
                                // and skipped. A fully blank row falls through, finds no code, and
                                // is ignored without a message.
                                if (ma == "" && soLuong != 0 && thanhTien != 0)
                                {
                                    // The row number shown is i - 2, so sheet row 5 is reported as
                                    // 3.
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                }
                                else
                                {
                                    
                                        #region Kiem tra mã hàng này trong danh mục đi có không
                                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                        #endregion

                                        #region Nếu không có trong db rồi thì add mới. Có rồi thì cộng dồn số lượng thôi
                                        // Items are merged into the first dependent voucher's
                                        // line-item table, not directly into _ChungTu's own list.
                                        Vouchers.ChungTu chungTuChinh = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                                        if (ma != "" && vatTuHangHoa != null)
                                        {

                                            // The search also finds rows added earlier in this
                                            // same import, so a code repeated within the file
                                            // counts as a duplicate and gets the overwrite,
                                            // accumulate or skip choice.
                                            DataRow[] rows = chungTuChinh.DanhSachKhoanMuc.DataTable
                                                                    .Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTuHangHoa.ID));
                                            if (rows.Length == 0)
                                            {

                                                DataRow newRow = chungTuChinh.DanhSachKhoanMuc.DataTable.NewRow();
                                                newRow["VatTuHangHoa1ID"] = (Guid)vatTuHangHoa.ID;
                                                // The unit price is always taken from the product's
                                                // list price, GiaBia; the file's amount column is
                                                // kept only for the failure table.
                                                newRow["Value12"] = vatTuHangHoa.GiaBia;
                                                newRow["Value1"] = soLuong;
                                                newRow["Value8"] = chietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL")) newRow["Text1"] = ghichu;
                                               
                                                chungTuChinh.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                            }
                                            else
                                            {

                                                // The custom captions are registered before each
                                                // prompt so that Abort, Retry and Ignore read as
                                                // overwrite, accumulate and skip.
                                                MessageBoxManager.Abort = "Ghi đè";
                                                MessageBoxManager.Retry = "Cộng dồn";
                                                MessageBoxManager.Ignore = "Bỏ qua";
                                                MessageBoxManager.Register();

                                                // Only asked while no choice has been made yet.
                                                // Closing the box without Abort or Retry counts as
                                                // skip for the rest of the file.
                                                if (!abortAll.HasValue && !retryAll.HasValue && !ignoreAll.HasValue)
                                                {
                                                    switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vatTuHangHoa.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                                    {
                                                        case DialogResult.Abort: abortAll = true; retryAll = false; ignoreAll = false; break;
                                                        case DialogResult.Retry: abortAll = false; retryAll = true; ignoreAll = false; break;
                                                        default: abortAll = false; retryAll = false; ignoreAll = true; break;
                                                    }
                                                }

                                                // Overwrite replaces quantity, discount and note.
                                                // For example, a stored quantity of 3 and a file
                                                // quantity of 2 give 2.
                                                if (abortAll == true)
                                                {
                                                    rows[0]["VatTuHangHoa1ID"] = (Guid)vatTuHangHoa.ID;
                                                    rows[0]["Value12"] = vatTuHangHoa.GiaBia;
                                                    rows[0]["Value1"] = soLuong;
                                                    rows[0]["Value8"] = chietKhau;
                                                    if (_Store.Ten.ToUpper().Contains("VALRAREL")) rows[0]["Text1"] = ghichu;
                                                }
                                                else if (retryAll == true)
                                                {
                                                    // Accumulate adds the quantity: a stored 3 plus 2
                                                    // from the file gives 5. Discount and note are still
                                                    // replaced by the file's values. A non-decimal
                                                    // stored quantity is simply replaced.
                                                    rows[0]["VatTuHangHoa1ID"] = (Guid)vatTuHangHoa.ID;
                                                    rows[0]["Value12"] = vatTuHangHoa.GiaBia;
                                                    if (rows[0]["Value1"] is decimal) rows[0]["Value1"] = ((decimal)rows[0]["Value1"]) + soLuong;
                                                    else rows[0]["Value1"] = soLuong;
                                                    rows[0]["Value8"] = chietKhau;
                                                    if (_Store.Ten.ToUpper().Contains("VALRAREL")) rows[0]["Text1"] = ghichu;
                                                }
                                                else
                                                {
                                                    // Skipped duplicates are recorded as failures so
                                                    // they can be exported with the unknown codes.
                                                    hasException = true;
                                                    DataRow exRow = tableTrackException.NewRow();
                                                    if (ma != "")
                                                    {
                                                        exRow[0] = ma;
                                                        exRow[1] = soLuong;
                                                        exRow[2] = thanhTien;
                                                        exRow[3] = chietKhau;
                                                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) exRow[4] = ghichu;
                                                        tableTrackException.Rows.Add(exRow);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A code not found in the product list is recorded as
                                            // a failure. An empty code reaches this branch too,
                                            // but adds nothing.
                                            if (ma != "")
                                            {
                                                hasException = true;
                                                DataRow exRow = tableTrackException.NewRow();
                                                exRow[0] = ma;
                                                exRow[1] = soLuong;
                                                exRow[2] = thanhTien;
                                                exRow[3] = chietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL")) exRow[4] = ghichu;
                                                tableTrackException.Rows.Add(exRow);
                                            }
                                            // Hashtable.Add throws on a duplicate key, so an
                                            // unknown code is added only the first time it
                                            // appears in the file.
                                            if (ma != "" && !hashtable.ContainsKey(ma)) hashtable.Add(ma, null);
                                        }
                                        #endregion
                                    
                                }
                            }
                            catch (SqlException exc)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                            }
                            catch (Exception exc)
                            {
                                if (exc is CustomException) throw exc;
                                throw new Exception(exc.Message);
                            }
                        }
                    }

                    // Closing here without saving and nulling wb stops the finally block from
                    // closing the workbook a second time.
                    wb.Close(false, fileName, true);
                    wb = null;
                    // Totals are recomputed once after all rows are merged.
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();
                    if (hasException)
                    {
                        if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The export is offered only when at least one row was skipped or had
                            // an unknown code.
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", tableTrackException);
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // Excel is quit on every path, also after an error, so no hidden Excel stays.
                if (wb != null) wb.Close(false, Type.Missing, Type.Missing);
                // Quit runs whenever the Excel application was created, even if the dialog was
                // cancelled or an error occurred.
                if (excel != null) excel.Quit();
                FrmProgressBar.FinishShowProgress();            }
        }

        /// <summary>
        /// While the invoice is being edited, paying by card sets the amount the customer gave to
        /// the invoice total, and unticking sets it to 0. Outside editing, the flag is stored in
        /// TrueFalse1 and saved at once.
        /// </summary>
        private void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (chkThanhToanQuaThe.Checked)
                    txtSoTienKhachDua.EditValue = txtTongSoTien.EditValue;
                else
                {
                    txtSoTienKhachDua.EditValue = 0;
                }
            }

            if (_EditState == EditState.Saved || _EditState == EditState.Undefined)
            {
                _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                // Writes only when the form is not in an editing state, so the change is kept
                // without going through Save.
                _ChungTu.Update2DB();
            }
        }

        /// <summary>
        /// Ctrl+click opens the loyal-customer list. A plain click opens a blank customer editor,
        /// and on OK the new customer is selected in cmbDoiTuong.
        /// </summary>
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                {
                    ListForms.FrmDanhMucKhachHangThanThiet f = new ListForms.FrmDanhMucKhachHangThanThiet();
                    f.ShowDialog();
                    return;
                }

                ListForms.FrmEditKhachHangThanThiet frm = new ListForms.FrmEditKhachHangThanThiet(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu dt = (DoiTuongNghiepVu)frm.DoiTuong;

                    // Setting the value raises cmbDoiTuong_EditValueChanged_1 for the new
                    // customer.
                    cmbDoiTuong.EditValue = dt.ID;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.Log(exc);
            }
        }

        /// <summary>
        /// Opens a non-modal return form for a new voucher of type HangBanTraLai, then pushes it in
        /// front of this form.
        /// </summary>
        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            try
            {
                Form frmTraLai = null;
                    frmTraLai = new BanHang.FrmEditHangBanTraLaiBanLe(Vouchers.ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai")).ID));

                if (frmTraLai != null)
                {
                    frmTraLai.Show();
                    frmTraLai.BringToFront();
                    // If the new form still lacks focus after this, this form is sent back and
                    // focus is forced onto the return form.
                    Application.OpenForms[frmTraLai.Name].Focus();
                    if (!frmTraLai.Focused)
                    {
                        this.SendToBack();
                        frmTraLai.BringToFront();
                        frmTraLai.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.Log(exc);
            }
        }

        /// <summary>
        /// Runs on customer change and ignores an empty selection. For customers other than the
        /// walk-in customer, it reads their sales total from the customer list.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
                DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);
                if (doiTuong != null)
                {
                    if (doiTuong.Ten.Trim() != "Khách lẻ")
                    {
                        decimal doanhSo = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(doiTuong.ID);
                        string soDu = String.Format("{0:### ### ### ### ###}", doanhSo);
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.Log(exc);
            }
        }

        /// <summary>
        /// Spreads a typed total discount amount as one percentage over all grid rows. For example,
        /// a total discount of 50,000 on a list-price total of 1,000,000 gives 5 in each row's
        /// Value8.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Totals recalculation is held off while every row's Value8 changes, then run once
                // in the finally block.
                _PreventFillTongCong = true;
                decimal chietKhau = 0;
                decimal tongChietKhau = 0;
                decimal tongGiaBia = 0;
                decimal tongSoTien = 0;
                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    tongChietKhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tongGiaBia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongSoTien = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                // With a list-price total of 0, no rows are changed, which avoids division by
                // zero.
                if (tongGiaBia != 0)
                {
                    chietKhau = tongChietKhau * 100 / tongGiaBia;
                    foreach (DataRow r in _GridDataSouce.Rows)
                    {
                        r["Value8"] = chietKhau;
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }
        #region Thẻ thành viên
        /// <summary>
        /// Looks up a member card and fills the four card labels. It clears them first, so a failed
        /// lookup never leaves a previous card's data shown.
        /// </summary>
        private void TimThongTinTheThanhVien()
        {
            lblMaThe.Text = "";
            lblHoTen.Text = "";
            lblDienThoai.Text = "";
            lblHangThe.Text = "";

            string password = "";
            // In combo mode the lookup needs a Guid value and non-empty text. Otherwise the value
            // typed in txtTheThanhVienPassword is used.
            if (_ShowTheThanhVienCombo)
            {
                if (cmbTheThanhVien == null || !(cmbTheThanhVien.EditValue is Guid) || cmbTheThanhVien.Text.Trim() == "") return;
                if (cmbTheThanhVien.EditValue.ToString() != "0")
                    password = cmbTheThanhVien.EditValue.ToString();
                else
                    password = cmbTheThanhVien.Text.Trim();
            }
            else
            {
                if (txtTheThanhVienPassword.Text == "") return;
                password = txtTheThanhVienPassword.Text.Trim();
            }

            // The connection opened here is closed in the finally block on every path.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                con.Open();
                SqlDataAdapter ad = new SqlDataAdapter();
                DataTable dataSource = new DataTable();

                // cmd is a field shared with other code of the form, and its parameters are
                // cleared before reuse.
                cmd = con.CreateCommand();
                cmd.Parameters.Clear();
                if (_ShowTheThanhVienCombo)
                {
                    // A Guid value is matched against the member ID, and other input is matched
                    // against the card code. The value is passed as a parameter, not spliced into
                    // the SQL.
                    if (cmbTheThanhVien.EditValue is Guid)
                        cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE ID = @Password";
                    else cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE MaThe = @Password";
                }
                else
                {
                    cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE MaThe = @Password";
                }
                cmd.Parameters.AddWithValue("@Password", password);

                cmd.CommandType = CommandType.Text;
                ad.SelectCommand = cmd;
                ad.Fill(dataSource);
                // Starts from the combo's value, and is replaced by the found row's ID when the
                // query returns a row.
                Guid thanhVienID = CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue);
                
                if (dataSource != null && dataSource.Rows.Count > 0)
                {
                    // Only the first matching row is used. Label fields that are NULL in the
                    // database stay empty.
                    DataRow row = dataSource.Rows[0];
                    thanhVienID = CommonLib.ConvertToGuid(row["ID"]);
                    if (row["MaThe"] is string) lblMaThe.Text = "Mã thẻ: " + ((string)row["MaThe"]);
                    if (row["HoTen"] is string) lblHoTen.Text = "Họ tên: " + ((string)row["HoTen"]);
                    if (row["DienThoai"] is string) lblDienThoai.Text = "SĐT: " + ((string)row["DienThoai"]);
                }
                else
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                }

                // The tier lookup uses the ID of the card found, or the combo's value when no
                // card is found. It covers the last 365 days, and only the first entry
                // of the result sets the discount percentage and the tier label.
                Dictionary<decimal, string> hangThe = TheoDoiDiemLib.GetHangTheDoanhSoText(thanhVienID, DateTime.Now, 365);
                // The tier lookup uses the ID of the card found, or the combo's value when no card
                // is found, over the last 365 days. Only the first entry of the result sets the
                // discount percentage and the tier label.
                _PhanTramCK = CommonLib.ConvertToDecimal(hangThe.First().Key);
                lblHangThe.Text = CommonLib.ConvertToString(hangThe.First().Value);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Creates a member through the customer editor, adds its row to the combo's table, selects
        /// it and refreshes the card labels.
        /// </summary>
        private void btnNewTheThanhVien_Click(object sender, EventArgs e)
        {
            ListForms.FrmEditKhachHangThanThiet frm = new ListForms.FrmEditKhachHangThanThiet(null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ThanhVien thanhVienMoi = (ThanhVien)frm.DoiTuong;
                try
                {
                    // ImportRow can throw when the member is already in the table, and that error
                    // is ignored, so selecting the member still goes ahead.
                    _TableTheThanhVien.ImportRow(thanhVienMoi.DataRow);
                }
                catch (Exception exc) { /* nếu đã có rùi thì nó báo lỗi, nhưng kệ nó */}
                cmbTheThanhVien.EditValue = thanhVienMoi.ID;
                btnTimTheThanhVien_Click(null,null);
            }
        }

        private void btnTimTheThanhVien_Click(object sender, EventArgs e)
        {
            try
            {
                TimThongTinTheThanhVien();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Clearing the combo text clears the labels. Any other value triggers a fresh lookup.
        /// </summary>
        private void cmbTheThanhVien_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblHangThe.Text = "";
            }
            else 
            {
                TimThongTinTheThanhVien();
            }
        }
        #endregion
        #region Máy quét mã vạch
        /// <summary>
        /// Times the typing in the password box. The first character starts the clock, and reaching
        /// 13 characters stops it and marks the entry finished, for the check done on Enter.
        /// </summary>
        private void txtTheThanhVienPassword_TextChanged(object sender, EventArgs e)
        {
            if (txtTheThanhVienPassword.Text.Length == 1)
            {
                _TimeStart = DateTime.Now;
                _Finished = false;
            }

            if (txtTheThanhVienPassword.Text.Length == 13)
            {
                _TimeEnd = DateTime.Now;
                _Finished = true;                
            }

            // This tests the combo's text, not this box, so the labels clear only when the combo
            // is empty.
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblHangThe.Text = "";
            }
        }

        /// <summary>
        /// Returns true only when 13 characters were reached and the Seconds part of the time
        /// between the first and the 13th character is below 1. Otherwise it writes the not-found
        /// message and returns false.
        /// </summary>
        private bool CheckNhapPassTuMayQuetMaVach(DateTime timeStart, DateTime timeEnd, bool finished)
        {
            try
            {
                if (!finished)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }
                TimeSpan songuyhai = timeEnd - timeStart;
                if (songuyhai.Seconds >= 1)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private void txtTheThanhVienPassword_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 13 is Enter. The text is selected afterwards so the next entry
                // replaces it.
                if (e.KeyValue == 13)
                {
                    if (CheckNhapPassTuMayQuetMaVach(_TimeStart, _TimeEnd, _Finished))
                        TimThongTinTheThanhVien();
                    txtTheThanhVienPassword.SelectAll();
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion
        /// <summary>
        /// With a form given, that form is shown off-screen and hidden, runs its own edit then
        /// save, and is closed, so the voucher is re-posted through the normal save path. Without a
        /// form, this form's voucher reloads its line items and dependent vouchers and posts its
        /// entries through the given command.
        /// </summary>
        public void GhiSoLaiChungTu(FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY frm, SqlCommand cmd)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (frm != null)
                {
                    #region PHiên bản MÌNH viết
                    // The form is shrunk to zero size, moved far off-screen and kept off the
                    // taskbar, so showing it does not flash on screen before it is hidden.
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new System.Drawing.Point(-10000, -10000);
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        frm.btnEdit_Click(null, null);
                        frm.btnSave_Click(null, null);
                    }
                    catch (Exception exc)
                    {
                        // A failed edit or save shows its message in a box that closes after 4000
                        // ms, and the form is still closed.
                        MessageBoxEx.Show(exc.Message, 4000);
                    }
                    frm.Close();
                    #endregion
                }
                #region Phiên bản copy bên hóa đơn bán hàng để xử  lý cho hóa đơn bán lẻ
                else
                {
                    this._ChungTu.LoadKhoanMuc(cmd);
                    this._ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
                #endregion
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // The form's shared connection is closed on every path, including after an error.
                con.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Fills an empty bill number with a generated voucher number using prefix BLV for the
        /// retail-invoice type. It then stores that number as the voucher's description and opens
        /// the payment form for the total.
        /// </summary>
        private void btnThanhToanVNPAY_Click(object sender, EventArgs e)
        {
            if (txtBillNumberVNPAY.Text.Trim() == "")	txtBillNumberVNPAY.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, "BLV", "ChungTu", "So");
            string strThanhToanVNPAYBillNumberKey = txtBillNumberVNPAY.Text.Trim();
            _ChungTu.DienGiai = strThanhToanVNPAYBillNumberKey;

            // Spaces are stripped from the displayed total because it is shown with spaces between
            // digit groups. The amount is passed to the payment form as text.
            BanLe.VNPAY.FrmEditThanhToanVNPAY f = new VNPAY.FrmEditThanhToanVNPAY(txtTongSoTien.Text.Trim().Replace(" ", ""), strThanhToanVNPAYBillNumberKey, dateNgay.DateTime);
            f.Show();
        }

        /// <summary>
        /// Releases the designer's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
